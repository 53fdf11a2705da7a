/*
 * Decides at start-up whether this computer may run. With no local licence, it either recovers the
 * online licences linked to this computer's MAC addresses and CPU, or collects the customer's
 * email and details, registers the entity and creates a matching licence online and locally. With
 * a local licence, it uses the first record, re-checks its expiry online once the stored date is
 * old enough, and accepts it only if its stored MAC is one of this computer's. The accepting paths
 * store the licence and entity ids in MasterForm.InformacaoDoSistema.
 */
using BootWhats.Forms.Configuracao;
using BootWhats.Handlers.ApiServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace BootWhats.Handlers.LicencaServico
{
    public class LicencaServico
    {


        #region VerificarLicenca
        /// <summary>
        /// Returns true when the program may continue and false otherwise, including when the user
        /// cancels the registration dialog.
        /// </summary>
        public static   bool VerificarLicenca()
        {
            List<LicencaDeProduto> ListaDeLicencas = new List<LicencaDeProduto>();
            try
            {
                ListaDeLicencas = DB.Repository.LicencaDeProdutoRepository.GetListAll("");
            }
            catch (Exception ex)
            {
                // A read failure leaves the list empty, so the method goes on as if no licence
                // existed and enters the registration path.
                MessageBox.Show("Erro LS001: " + ex.Message);
            }
            
            // Both hardware values are read before branching because the registration path and the
            // MAC checks both use them.
            var MacAdressDoComputador = InformacaoDoComputadorServico.GetMacAddress();
            var CpuDoComputador = InformacaoDoComputadorServico.InformacaoDoProcassador();

            if (!ListaDeLicencas.Any())
            {
                try
                {
                    string macAdressDoComputador = "";
                    foreach (var mac in MacAdressDoComputador)
                    {
                        // The MACs are joined with a trailing separator, so the addresses A and B
                        // are sent as A|B|.
                        macAdressDoComputador = macAdressDoComputador + mac + "|";
                    }

                    var apiServico = new ApiServico.ApiServico();
                    string emailDoUsuarioComPessoa = apiServico.EmailPorMacAdressCpuDoComputador(macAdressDoComputador, CpuDoComputador);

                    // An empty email from the lookup by MAC list and CPU starts a new
                    // registration; any other value leads to recovering existing licences further
                    // down.
                    if (emailDoUsuarioComPessoa == "")
                    {
                        string Email = Classes.Prompt.ShowDialog("Confirme o email principal do cadastro da licença", "Confirme o email da licença");
                        if (!Util.SeEmailEhValido(Email))
                        {
                            MessageBox.Show("Informe um e-mail válido");
                            return false;
                        }

                        Guid idEntidadeId = Guid.NewGuid();
                        var idEntidadeIdExistente = apiServico.IdEntidadePorEmail(Email);

                        // An empty Guid from IdEntidadePorEmail makes the code collect and
                        // register a new entity; otherwise the returned id is reused and no dialog
                        // is shown.
                        if (idEntidadeIdExistente == new Guid())
                        {
                            var entidadeParaCadastrar = new EntidadeParaCadastro();
                            string NumeroTelefonicoTratado = "";

                            idEntidadeId = Guid.NewGuid();
                            bool cadastroCorreto;

                            // The dialog repeats until VerificarPreenchimentoDeCampos accepts the
                            // data, keeping the same entity id across attempts, while Cancel ends
                            // the whole check with false and no licence.
                            do
                            {
                                cadastroCorreto = true;
                                var cadastroInicial = new CadastroInicial(Email, "", "", "", "", "");
                                var cadastroInicialResult = cadastroInicial.ShowDialog();
                                if (DialogResult.OK == cadastroInicialResult)
                                {
                                    entidadeParaCadastrar.Id = idEntidadeId;
                                    entidadeParaCadastrar.NomeRazao = cadastroInicial.NomeRazao;
                                    entidadeParaCadastrar.NumeroTelefonico = cadastroInicial.NumeroTelefonico;
                                    entidadeParaCadastrar.Email = Email;
                                    entidadeParaCadastrar.CpfCnpj = cadastroInicial.CpfCnpj;
                                    entidadeParaCadastrar.Estado = cadastroInicial.Estado;
                                    entidadeParaCadastrar.Cidade = cadastroInicial.Cidade;

                                    cadastroCorreto = EntidadeServico.EntidadeCadastroServico.VerificarPreenchimentoDeCampos(entidadeParaCadastrar);
                                    if (cadastroCorreto)
                                        NumeroTelefonicoTratado = Handlers.Uteis.Util.Tratartelefone(cadastroInicial.NumeroTelefonico, cadastroInicial.NumeroTelefonico.Substring(1, 2), false);
                                }
                                if (DialogResult.Cancel == cadastroInicialResult)
                                {
                                    cadastroInicial.Dispose();
                                    return false;
                                }

                            }
                            while (cadastroCorreto == false);

                            // The entity is sent online before any licence is created, and a
                            // failure there returns false without creating a licence.
                            if (!EntidadeServico.EntidadeCadastroServico.CadastrarEntidade(entidadeParaCadastrar)) return false;

                        }
                        else
                        {
                            idEntidadeId = (Guid)idEntidadeIdExistente;
                        }



                        // The same id is given to the online and the local licence, which lets the
                        // daily check fetch the online copy by the local record's Id.
                        Guid idDaNovalicenca = Guid.NewGuid();
                        System.Threading.Thread.Sleep(3000);//Tempo para salvar a entidade e depois registrar a licença

                        LicencaCadastroServico.CadastrarLicencaOnline(idDaNovalicenca, idEntidadeId, MacAdressDoComputador, CpuDoComputador);
                        System.Threading.Thread.Sleep(500);//Tempo para salvar a entidade Local e depois registrar a licença Local                 
                        
                        LicencaCadastroServico.CadastrarLicencaLocal(idDaNovalicenca, idEntidadeId, MacAdressDoComputador, CpuDoComputador);

                        //Atribui o Id da licença deste computador a um construtor publico dentro do forms em uso.
                        MasterForm.InformacaoDoSistema.LicencaEmUsoId = idDaNovalicenca;
                        MasterForm.InformacaoDoSistema.ApiUser = idDaNovalicenca.ToString();
                        MasterForm.InformacaoDoSistema.EntidadeId = idEntidadeId;


                        MessageBox.Show("Cadastrado com sucesso!");
                        return true;

                    }

                    // Each online licence whose decrypted MAC is among this computer's addresses
                    // is stored locally and becomes the licence in use; when several match, the
                    // last one stays in use.
                    List<LicencaDeProduto> ListaDeLicencaDeProdutoOnline = apiServico.LicencaPorEmal(emailDoUsuarioComPessoa);
                    foreach (var itemLicenca in ListaDeLicencaDeProdutoOnline)
                    {
                        string a = Criptografia.Descriptografa(itemLicenca.A0004);
                        if (MacAdressDoComputador.Contains(a))
                        {
                            DB.Repository.LicencaDeProdutoRepository.Add(itemLicenca);
                            MasterForm.InformacaoDoSistema.LicencaEmUsoId = itemLicenca.Id;
                            MasterForm.InformacaoDoSistema.ApiUser = itemLicenca.Id.ToString();
                            MasterForm.InformacaoDoSistema.EntidadeId = itemLicenca.EntidadeId;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro licença: " + ex.Message);
                    return false;
                }

            }
            else
            {
                string dataDoRegistro = "";

                #region Verificar licença
                try
                {
                    // A decrypted registration date of reservado1, in any letter case, is treated
                    // as two days ago, which is always old enough to start the online check below.
                    if (Criptografia.Descriptografa(ListaDeLicencas[0].A0006).ToLower() == "reservado1")
                    {
                        dataDoRegistro = DateTime.Now.AddDays(-2).ToString();
                    }
                    else
                    {
                        dataDoRegistro = Criptografia.Descriptografa(ListaDeLicencas[0].A0006);
                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show("Erro LS002: " + ex.Message);
                }


                DateTime dataDoRegistro2 = Convert.ToDateTime(dataDoRegistro);
                var diaDoRegistro = dataDoRegistro2.Date;

                var mais24Horas = diaDoRegistro.AddDays(1);

                // The online check runs once the registration day plus one is before today. For
                // example, a record registered on day 10 is checked on day 12 but not on day 11.
                if (mais24Horas < DateTime.Now.Date)
                {
                    // Todo dia tem que verificar se a licença ainda está valida
                    LicencaDeProduto Licenca = DB.Repository.LicencaDeProdutoRepository.GetById(ListaDeLicencas[0].Id);
                    // Stamping now as the new registration date postpones the next online check by
                    // the same window.
                    Licenca.A0006 = Criptografia.Criptografa(DateTime.Now.ToString());
                    DB.Repository.LicencaDeProdutoRepository.Update(Licenca);



                    var apiServicoo = new ApiServico.ApiServico();
                    var LicencaOnline = apiServicoo.LicencasPorId(ListaDeLicencas[0].Id);
                    // The online expiry is decrypted and then parsed by Convert.ToDateTime, so it
                    // must be in a form the current culture reads; a past expiry shows the about
                    // form and fails the check.
                    if (Convert.ToDateTime(Criptografia.Descriptografa(LicencaOnline.A0001)) < DateTime.Now)
                    {
                        MessageBox.Show("Sua licença de uso venceu");
                        SobreOSistemaForm sobreOSistemaForm = new SobreOSistemaForm();
                        sobreOSistemaForm.Show();
                        return false;
                    }

                }
                #endregion Verificar licença

                // The ids are published before the MAC comparison, so they stay set even when that
                // comparison rejects the licence.
                MasterForm.InformacaoDoSistema.LicencaEmUsoId = ListaDeLicencas[0].Id;
                MasterForm.InformacaoDoSistema.ApiUser = ListaDeLicencas[0].Id.ToString();
                MasterForm.InformacaoDoSistema.EntidadeId = ListaDeLicencas[0].EntidadeId;

                var macDoComputadorLicenca = Criptografia.Descriptografa(ListaDeLicencas[0].A0004);
                // Only the first local licence is compared, and its decrypted MAC must equal one
                // of the current addresses exactly.
                if (MacAdressDoComputador.Contains(macDoComputadorLicenca))
                    return true;
                else
                {
                    MessageBox.Show("A licença não corresponde a este computador.");
                    return false;
                }
            }
            // Reached only from the recovery path, and it returns true whether or not any online
            // licence matched this computer.
            return true;
        }
        #endregion VerificarLicenca
    }

    /// <summary>
    /// Carries the data typed into the registration dialog to the field check and to the entity
    /// registration.
    /// </summary>
    public class EntidadeParaCadastro
    {
        public Guid Id { get; set; }
        public string NomeRazao { get; set; }
        public string NumeroTelefonico { get; set; }
        public string Email { get; set; }
        public string CpfCnpj { get; set; }
        public string Estado { get; set; }
        public string Cidade { get; set; }
    }
}
