/*
 * Probes the page shown in a WebView2 control for readiness and alert states. Each check reads the
 * live DOM as outerHTML through a script call, parses it with HtmlAgilityPack and reports whether
 * an XPath query matches anything. The icon checks use fixed data-icon queries, while two checks
 * read their XPath from MasterForm.ScriptDoWhatsApp. Every method returns false instead of
 * throwing when the control is not initialised or the call fails.
 */
namespace BootWhats.Handlers
{
    using HtmlAgilityPack;
    using Microsoft.Web.WebView2.WinForms;
    using System;
    using System.Threading.Tasks;

    public static class ApiDoWhatsApp
    {
        public static async Task<bool> VerificarSeCarregouHtml(WebView2 browser)
        {
            var retorno = false;
            try
            {
                if (browser.CoreWebView2 != null)
                {
                    // The parsed document is never inspected, so this returns true whenever any
                    // markup can be fetched and parsed.
                    string htmlSource = await browser.CoreWebView2.ExecuteScriptAsync("document.documentElement.outerHTML");
                    var doc = new HtmlDocument();
                    doc.LoadHtml(htmlSource);
                    retorno = true;
                }
                else
                {
                    retorno = false;
                }
            }
            catch (Exception)
            {
                retorno = false;
            }
            return retorno;
        }
        public static async Task<bool> VerificarSeEstaSincronizado(WebView2 browser)
        {
            // The readiness rule is whatever XPath this script setting holds.
            string tagHtml = MasterForm.ScriptDoWhatsApp.VerificarSeProntoParaChat;
            return await LerHtml(browser, tagHtml);
        }
        
        public static async Task<bool> VerificarConectouEmOutoLocal(WebView2 browser)
        {
            string tagHtml = MasterForm.ScriptDoWhatsApp.VerificarConectouEmOutoLocal;
            return await LerHtml(browser, tagHtml);
        }
        public static async Task<bool> VerificarSeTelefoneEstaDesconectadoDaInternet(WebView2 browser)
        {
            // contains() matches any element whose data-icon includes this text, so longer icon
            // names that contain it also count.
            string tagHtml = "//*[contains(@data-icon,'alert-phone')]";
            return await LerHtml(browser, tagHtml);
        }
        
        public static async Task<bool> VerificarSeComputadorEstaDesconectadoDaInternet(WebView2 browser)
        {
            string tagHtml = "//*[contains(@data-icon,'alert-computer')]";
            return await LerHtml(browser, tagHtml);
        }
        public static async Task<bool> VerificarSeMensagemEmEspera(WebView2 browser)
        {
            string tagHtml = "//*[contains(@data-icon,'msg-time')]";
            return await LerHtml(browser, tagHtml);
        }
        public static async Task<bool> VerificarSeTelefoneEstaComBateriaBaixa(WebView2 browser)
        {
            string tagHtml = "//*[contains(@data-icon,'alert-battery')]";
            return await LerHtml(browser, tagHtml);
        }

        /// <summary>
        /// Shared by all the checks. It returns true only when SelectNodes gives a node set;
        /// HtmlAgilityPack gives null when nothing matches. A missing CoreWebView2 or any exception
        /// leaves the result false.
        /// </summary>
        private static async Task<bool> LerHtml(WebView2 browser, string conculta)
        {
            var retorno = false;
            try
            {
                if (browser.CoreWebView2 != null)
                {
                    string htmlSource = await browser.CoreWebView2.ExecuteScriptAsync("document.documentElement.outerHTML");
                    var doc = new HtmlDocument();
                    doc.LoadHtml(htmlSource);
                    var allElementsWithClassFloat = doc.DocumentNode.SelectNodes(conculta);
                    retorno = allElementsWithClassFloat != null;
                }
                else
                {
                    return retorno;
                }
            }
            catch (Exception)
            {
            }
            return retorno;
        }
    }
}
