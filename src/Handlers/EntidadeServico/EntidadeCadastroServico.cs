/*
 * Turns the registration data into an entity and sends it to the online service, and also
 * validates that data beforehand. The validation runs its checks in a fixed order and stops at the
 * first failure, showing one message and returning false. The user therefore fixes one field per
 * attempt.
 */
using BootWhats.Handlers.ApiServico;
using BootWhats.Handlers.LicencaServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using System;
using System.Windows.Forms;

namespace BootWhats.Handlers.EntidadeServico
{
    public class EntidadeCadastroServico
    {
        #region CadastrarEntidade
        public static bool CadastrarEntidade(EntidadeParaCadastro entidade)
        {
            try
            {
                // NomeRazao fills both the full name and the trade name, and the entity is marked
                // active and dated now; the phone is sent exactly as typed.
                Entidade E1 = new Entidade
                {
                    Id = entidade.Id,
                    CPFCNPJ = entidade.CpfCnpj,
                    NomeCompletoRazaoSocial = entidade.NomeRazao,
                    NomeFantasia = entidade.NomeRazao,
                    TelefoneCelular01 = entidade.NumeroTelefonico,
                    Ativo = true,
                    Cidade = entidade.Cidade,
                    Estado = entidade.Estado,
                    Email = entidade.Email,

                    DataCadastro = DateTime.Now
                };
                ApiServico.ApiServico apiServico = new ApiServico.ApiServico();
                apiServico.InserirEntidade(E1);
                return true;
            }
            catch (Exception ex)
            {
                // Any API failure is shown and turned into false, which makes the caller stop
                // before a licence is created.
                MessageBox.Show("Erro ao cadastrar nova licença: " + ex.Message);
                return false;
            }
        }
        #endregion CadastrarEntidade

        #region VerificarPreenchimentoDeCampos
        public static bool VerificarPreenchimentoDeCampos(EntidadeParaCadastro entidade)
        {
            if (entidade.NomeRazao == "")
            {
                MessageBox.Show("O nome/Razão Social é obrigatório");
                return false;
            }

            if (entidade.CpfCnpj == "")
            {
                MessageBox.Show("O CPF / CNPJ é obrigatório");
                return false;
            }
            // Spaces, slashes, dashes and dots are removed before the length is counted. For
            // example, 123.456.789-09 becomes 11 characters and is checked as a CPF, 14 characters
            // are checked as a CNPJ, and any other length is rejected.
            var retornoDoCpfCnpjTratado = entidade.CpfCnpj.Replace(" ", "").Replace("/", "").Replace("-", "").Replace(".", "");

            if (retornoDoCpfCnpjTratado.Length == 11)
            {
                if (!Util.ValidaCPF(retornoDoCpfCnpjTratado))
                {
                    MessageBox.Show("O CPF inválido");
                    return false;
                }
            }
            else
            {
                if (retornoDoCpfCnpjTratado.Length == 14)//se for Cnpj
                {
                    if (!Util.ValidaCNPJ(retornoDoCpfCnpjTratado))
                    {
                        MessageBox.Show("O CNPJ inválido");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("O CPF / CNPJ inválido");
                    return false;
                }
            }
            ApiServico.ApiServico apiServico = new ApiServico.ApiServico();

            // The duplicate lookup uses the stripped number, and it calls the online service
            // before city, state and phone are checked.
            if (apiServico.SeCpfCnpjEstaCadstrado(retornoDoCpfCnpjTratado))
            {
                MessageBox.Show("O CPF / CNPJ Já está cadastrado em nossa base de dados");
                return false;
            }

            if (entidade.Cidade == "")
            {
                MessageBox.Show("A Cidade é obrigatório");
                return false;
            }
            // Estado 
            if (entidade.Estado == "")
            {
                MessageBox.Show("O estado é obrigatório");
                return false;
            }
            //Numero de telefone
            if (entidade.NumeroTelefonico == "")
            {
                MessageBox.Show("O telefone é obrigatório");
                return false;
            }
            // The area code passed to Tratartelefone is the two characters after the first, so
            // (11) 91234-5678 gives 11. A number under three characters is marked Inválido before
            // Substring can throw.
            var retornoDaVAlidacaoDoTelefone = entidade.NumeroTelefonico.Length < 3
                ? "Inválido"
                : Util.Tratartelefone(entidade.NumeroTelefonico, entidade.NumeroTelefonico.Substring(1, 2), false);
            if (retornoDaVAlidacaoDoTelefone == "Inválido")
            {
                MessageBox.Show("O telefone é invalido! Informe o telefone com DDD sem o zero e com o nono dígito");
                return false;
            }


            return true;

        }

        #endregion
    }
}
