/*
 * Client of the vendor's online service at appSettings EnderecoServicoOnline: the licence and
 * registration look-ups and inserts, and the usage history. Every call is JSON over WebClient. A
 * refused or failed call throws with the service's text, which the callers catch and show; the
 * usage history is called unguarded (FormClosed), so it reports failures on the console only.
 */
using BootWhats.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace BootWhats.Handlers.ApiServico
{
    public class ApiServico
    {
        #region Licença e cadastro
        /// <summary>
        /// E-mail of the registration linked to these MACs (joined as A|B|) and CPU; "" when the
        /// machine is unknown.
        /// </summary>
        public string EmailPorMacAdressCpuDoComputador(string macAdressDoComputador, string cpuDoComputador)
        {
            return Get<string>("api/Licenca/EmailPorMacAdressCpu?macs=" + Uri.EscapeDataString(macAdressDoComputador ?? "") + "&cpu=" + Uri.EscapeDataString(cpuDoComputador ?? "")) ?? "";
        }

        /// <summary>
        /// Id of the entity registered with this e-mail; an empty Guid when there is none.
        /// </summary>
        public Guid? IdEntidadePorEmail(string email)
        {
            return Get<Guid?>("api/Entidade/IdPorEmail?email=" + Uri.EscapeDataString(email ?? "")) ?? new Guid();
        }

        public List<LicencaDeProduto> LicencaPorEmal(string email)
        {
            return Get<List<LicencaDeProduto>>("api/Licenca/PorEmail?email=" + Uri.EscapeDataString(email ?? "")) ?? new List<LicencaDeProduto>();
        }

        public LicencaDeProduto LicencasPorId(Guid id)
        {
            return Get<LicencaDeProduto>("api/Licenca/" + id);
        }

        public void InserirEntidade(Entidade entidade)
        {
            Post("api/Entidade", entidade);
        }

        public void InserirLicencaDeProduto(LicencaDeProduto licencaDeProduto)
        {
            Post("api/Licenca", licencaDeProduto);
        }

        public bool SeCpfCnpjEstaCadstrado(string cpfCnpj)
        {
            return Get<bool>("api/Entidade/CpfCnpjCadastrado?cpfCnpj=" + Uri.EscapeDataString(cpfCnpj ?? ""));
        }
        #endregion

        #region Histórico de utilização
        public void InserirHistoricoDeUtilizacaoDoSistema(HistoricoDeUtilizacaoDoSistema historicoDeUtilizacaoDoSistema)
        {
            try
            {
                Post("api/HistoricoDeUtilizacaoDoSistema", historicoDeUtilizacaoDoSistema);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao registrar o histórico de utilização: " + ex.Message);
            }
        }
        #endregion

        #region Chamadas
        internal static string Endereco(string caminho)
        {
            string baseDoServico = ConfigurationManager.AppSettings["EnderecoServicoOnline"] ?? "http://127.0.0.1:5057/";
            return baseDoServico.TrimEnd('/') + "/" + caminho;
        }

        internal static T Get<T>(string caminho)
        {
            return JsonConvert.DeserializeObject<T>(Chamar(caminho, null, null));
        }

        internal static string Post(string caminho, object corpo)
        {
            return Chamar(caminho, "POST", JsonConvert.SerializeObject(corpo));
        }

        /// <summary>
        /// A GET when metodo is null. An answer other than 2xx throws with the text the service
        /// sent (for example "Cadastro recusado: ..."), so the caller's message shows it.
        /// </summary>
        private static string Chamar(string caminho, string metodo, string json)
        {
            using (var webClient = new WebClient())
            {
                webClient.Encoding = Encoding.UTF8;
                webClient.Headers[HttpRequestHeader.Accept] = "application/json";
                try
                {
                    if (metodo == null)
                        return webClient.DownloadString(Endereco(caminho));

                    webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    return webClient.UploadString(Endereco(caminho), metodo, json);
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    string resposta;
                    using (var leitor = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                        resposta = leitor.ReadToEnd();
                    throw new Exception(string.IsNullOrWhiteSpace(resposta) ? ex.Message : resposta, ex);
                }
            }
        }
        #endregion
    }
}
