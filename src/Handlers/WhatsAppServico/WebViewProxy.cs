/*
 * Keeps one shared host string, which stays empty until something assigns it.
 */
using Microsoft.Web.WebView2.WinForms;

namespace BootWhats.Handlers.WhatsAppServico
{
    public static class WebViewProxy
    {
        public static string BridgedObjectHost { get; set; } = string.Empty;
    }
}
