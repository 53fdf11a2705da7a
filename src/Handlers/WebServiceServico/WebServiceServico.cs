/*
 * Builds the list of HTTP base addresses for a local service on a given port. The machine's host
 * name comes first, then every IPv4 address that host name resolves to, and finally localhost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace BootWhats.Handlers.WebServiceServico
{
    public class WebServiceServico
    {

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
