/*
 * Builds the list of HTTP base addresses for a local service on a given port. The machine's host
 * name comes first, then every IPv4 address that host name resolves to, and finally localhost.
 * AplicarConfiguracao opens or closes the local API (the controllers in Handlers/Controllers) as
 * conf.txt says, one self-host server per address.
 */
using BootWhats.Handlers.Enum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Web.Http;
using System.Web.Http.SelfHost;
using System.Windows.Forms;

namespace BootWhats.Handlers.WebServiceServico
{
    public class WebServiceServico
    {
        private static readonly List<HttpSelfHostServer> Servidores = new List<HttpSelfHostServer>();

        public static bool Ativa => Servidores.Count > 0;

        /// <summary>
        /// Closes the API and, when APIHabilitada is True, opens it again on PortaAPI. Returns
        /// whether it answers; a failure is shown and leaves it closed.
        /// </summary>
        public static bool AplicarConfiguracao()
        {
            try
            {
                Parar();
                if (ConfigurcacaoServico.ConfigurcacaoServico.LerConfiguracaoLocal(EConfiguracao.APIHabilitada) == "True")
                    Iniciar(Convert.ToInt32(ConfigurcacaoServico.ConfigurcacaoServico.LerConfiguracaoLocal(EConfiguracao.PortaAPI)));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao iniciar a API: " + ex.Message);
            }
            return Ativa;
        }

        /// <summary>
        /// An address already answered by an earlier one (a host name opens every interface)
        /// is skipped; only when none opens is the last error raised.
        /// </summary>
        private static void Iniciar(int porta)
        {
            Exception ultimoErro = null;
            foreach (Uri endereco in GetUriParams(porta))
            {
                try
                {
                    var configuracao = new HttpSelfHostConfiguration(endereco);
                    // Under Mono each request waiting to be received holds a pool thread; with the
                    // default (hundreds) every answer waits about a second for a new thread.
                    configuracao.MaxConcurrentRequests = 1;
                    configuracao.Routes.MapHttpRoute("API Default", "api/{controller}/{id}", new { id = RouteParameter.Optional });
                    var servidor = new HttpSelfHostServer(configuracao);
                    servidor.OpenAsync().Wait();
                    Servidores.Add(servidor);
                }
                catch (Exception ex)
                {
                    ultimoErro = ex.GetBaseException();
                }
            }
            if (!Ativa)
                throw ultimoErro;
        }

        private static void Parar()
        {
            foreach (var servidor in Servidores)
            {
                servidor.CloseAsync().Wait();
                servidor.Dispose();
            }
            Servidores.Clear();
        }

        public static Uri[] GetUriParams(int port)
        {
            List<Uri> uris = new List<Uri>();
            string hostname = Dns.GetHostName();

            string url = $"http://{Dns.GetHostName()}:{port}";
            uris.Add(new Uri(url));

            //Obtém todos unicast locais nesta máquina
            IPHostEntry host = Dns.GetHostEntry(hostname);
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    byte[] ipp = ip.GetAddressBytes();
                    string address = $"http://{ipp[0]}.{ipp[1]}.{ipp[2]}.{ipp[3]}:{port}";

                    uris.Add(new Uri(address));
                }
            }

            string localhost = $"http://localhost:{port}";

            uris.Add(new Uri(localhost));

            return uris.ToArray();
        }
    }
}
