/*
 * Creates a one-day licence for this computer in two places that share the same licence and entity
 * ids. The online copy keeps its expiry and identity fields in plain text, while the local copy
 * encrypts every filled field. Both methods read only the first MAC address of the list, and both
 * report any failure in a message box and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BootWhats.DB.Repository;
using BootWhats.Handlers.ApiServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;



namespace BootWhats.Handlers.LicencaServico
{
    public class LicencaCadastroServico
    {
        #region CadastrarLicencaOnline
        /// <summary>
        /// Builds a pre-sale licence that expires one day after now, formatted as dd/MM/yyyy
        /// HH:mm:ss, and sends it through the API; of the filled fields only the registration
        /// moment is encrypted.
        /// </summary>
        public static bool CadastrarLicencaOnline(Guid idDaNovalicenca, Guid entidadeId, List<string> macAdressDoComputador, string cpuDoComputador)
        {
            try
            {
                LicencaDeProduto L1 = new LicencaDeProduto
                {
                    Id = idDaNovalicenca,
                    EntidadeId = entidadeId,
                    PreVenda = true,
                    DataDoRegistro = DateTime.Now,
                    Senha = "",
                    ExigirSenha = false,
                    NomeDaLicenca = "",
                    A0001 = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy HH:mm:ss"),//Termino da licença
                    A0002 = "BootWhtas-Smart",
                    A0003 = Environment.MachineName,
                    A0004 = macAdressDoComputador[0],
                    A0005 = cpuDoComputador,
                    A0006 = Criptografia.Criptografa(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")),//dia que foi preenchido os dados
                    A0007 = "",
                    A0008 = "",
                    A0009 = "",
                    A00010 = "",
                };

                // Success means only that InserirLicencaDeProduto returned without throwing; an
                // empty MAC list throws at the index above and ends in the catch with false.
                ApiServico.ApiServico apiServico = new ApiServico.ApiServico();
                apiServico.InserirLicencaDeProduto(L1);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao cadastrar nova licença: " + ex.Message);
                return false;
            }
        }
        #endregion CadastrarLicencaOnline

        #region CadastrarLicencaLocal
        /// <summary>
        /// Builds the local copy without PreVenda, and writes both date fields as day/month/year
        /// without zero padding and without a time, before encrypting them.
        /// </summary>
        public static bool CadastrarLicencaLocal(Guid idDaNovalicenca, Guid entidadeId, List<string> macAdressDoComputador, string cpuDoComputador)
        {
            try
            {
                LicencaDeProduto L1 = new LicencaDeProduto
                {
                    Id = idDaNovalicenca,
                    EntidadeId = entidadeId,                    
                    DataDoRegistro = DateTime.Now,
                    Senha = "",
                    ExigirSenha = false,
                    NomeDaLicenca = "",
                    A0001 = Criptografia.Criptografa($"{DateTime.Now.AddDays(1).Day}/{DateTime.Now.Month}/{DateTime.Now.Year}"),//Termino da licença
                    A0002 = Criptografia.Criptografa("BootWhtas-Smart"),
                    A0003 = Criptografia.Criptografa(Environment.MachineName),
                    A0004 = Criptografia.Criptografa(macAdressDoComputador[0]),
                    A0005 = Criptografia.Criptografa(cpuDoComputador),
                    A0006 = Criptografia.Criptografa($"{DateTime.Now.Day}/{DateTime.Now.Month}/{DateTime.Now.Year}"), //dia que foi preenchido os dados
                    A0007 = "",
                    A0008 = "",
                    A0009 = "",
                    A00010 = ""
                };

               

                // The record goes to the local database through LicencaDeProdutoRepository, and a
                // repository failure is reported in the same way as an API failure.
                LicencaDeProdutoRepository.Add(L1);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao cadastrar nova licença: " + ex.Message);
                return false;
            }
        }
        #endregion CadastrarLicencaLocal


    }
}
