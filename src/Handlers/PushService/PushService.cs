/*
 * Opens a SignalR hub connection that identifies this installation, then lets callers invoke the
 * hub's SendNotificationMessageWhatApp method for a target client id. StartConnection looks up the
 * public IP through ipify and its location through ipinfo.io, passes the license id, coordinates
 * and city as request headers, and stores the connection in a static field.
 * SendNotificationMessageWhatApp reads that same field, so it only reaches the hub after
 * StartConnection has connected.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Threading.Tasks;
using BootWhats.Handlers.Uteis;
using System.Configuration;
using System.Text.Json;
using System.Net.Http;


namespace BootWhats.Handlers.PushService
{
    public static class PushService
    {
        /// <summary>
        /// Assigned by StartConnection and checked by SendNotificationMessageWhatApp; each later
        /// StartConnection call replaces it with a new connection.
        /// </summary>
        private static HubConnection _connection;
        private static string _clientId = "";

        public static async Task StartConnection()
        {
            var url = ConfigurationManager.ConnectionStrings["PushBootWhats"].ToString();

            // These lookups sit outside the try block, so a network error or non-success status
            // from either service escapes StartConnection and no connection is built.
            var ip = await GetPublicIPAsync();
            var getLocation = await GetLocationFromIPAsync(ip);

            _clientId = MasterForm.InformacaoDoSistema.LicencaEmUsoId.ToString();

            _connection = new HubConnectionBuilder()
                .WithUrl(url, options =>
                {
                    options.Headers.Add("Client-ID", _clientId);
                    options.Headers.Add("Client-loc", getLocation.loc);
                    // Percent-escaping keeps accented names in ASCII, so São Paulo is sent as
                    // S%C3%A3o%20Paulo.
                    options.Headers.Add("Client-city", Uri.EscapeDataString(getLocation.city));
                })
                .WithAutomaticReconnect()  // Adiciona reconexão automática
                .Build();

            _connection.On<string>("ReceiveMessage", (message) =>
            {
                var newMessage = message;
            });

            try
            {
                // A failed start is caught and dropped, so StartConnection still completes while
                // the connection stays Disconnected.
                await _connection.StartAsync();
            }
            catch (Exception)
            {
            }
        }

        private static async Task<string> GetPublicIPAsync()
        {
            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage response = await client.GetAsync(CaminhoLocal.Endereco("https://api.ipify.org"));
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
        }

        /// <summary>
        /// Lowercase names match the JSON keys, since System.Text.Json matches names
        /// case-sensitively by default; keys missing from the reply leave their property null.
        /// </summary>
        public class GetLocationResponse
        {
            public string city { get; set; }
            public string region { get; set; }
            public string loc { get; set; }
            public string ip { get; set; }
        }

        private static async Task<GetLocationResponse> GetLocationFromIPAsync(string ip)
        {
            using (HttpClient client = new HttpClient())
            {
                string url = $"https://ipinfo.io/{ip}?token=YOUR_IPINFO_TOKEN"; // Token do ipinfo.io
                HttpResponseMessage response = await client.GetAsync(CaminhoLocal.Endereco(url));
                response.EnsureSuccessStatusCode();

                string json = await response.Content.ReadAsStringAsync();
                GetLocationResponse ipInfo = JsonSerializer.Deserialize<GetLocationResponse>(json);

                return ipInfo;
            }
        }

        public static async Task SendNotificationMessageWhatApp(string targetClientId)
        {
            // Before StartConnection has run, the null-conditional yields null, which is not
            // Connected, so the method logs instead of throwing; Connecting and Reconnecting
            // states also land in the else branch.
            if (_connection?.State == HubConnectionState.Connected)
            {
                try
                {
                    await _connection.InvokeAsync("SendNotificationMessageWhatApp", targetClientId);
                    Console.WriteLine("Mensagem enviada para " + targetClientId);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Erro ao enviar mensagem: " + ex.Message);
                }
            }
            else
            {
                Console.WriteLine("Conexão com o servidor não está ativa.");
            }
        }
    }
}
