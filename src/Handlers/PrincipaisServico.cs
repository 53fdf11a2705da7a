/*
 * Runs scripts in the WebView2 page on behalf of a ContaWhatsApp01 form. It injects three helper
 * scripts, then calls WPP functions in the page for the connected user id, the login state and the
 * LID migration state. Each script call is marshalled onto the form's UI thread through
 * InvokeAsync, and the JSON text that ExecuteScriptAsync returns is deserialised with
 * Newtonsoft.Json. Any failure is swallowed and gives an empty string or false.
 */
namespace BootWhats.Handlers
{
    using BootWhats.Classes.Model;
    using BootWhats.Forms.ContasDoWhatsApp.Conta01;
    using Microsoft.Web.WebView2.Core;
    using Microsoft.Web.WebView2.WinForms;
    using Newtonsoft.Json;
    using System;
    using System.Threading.Tasks;

    public static class PrincipaisServico
    {
        /// <summary>
        /// Starts InjectionJS2, InjectionJS3 and InjectionJS4 one after another and discards each
        /// result.
        /// </summary>
        public static async Task InjetarJsAsync(this ContaWhatsApp01 contaWhatsApp, WebView2 browser)
        {
            await contaWhatsApp.InvokeAsync(async () =>
            {
                await browser.CoreWebView2.ExecuteScriptAsync(MasterForm.ScriptDoWhatsApp.InjectionJS2);
            });
            await contaWhatsApp.InvokeAsync(async () =>
            {
                await browser.CoreWebView2.ExecuteScriptAsync(MasterForm.ScriptDoWhatsApp.InjectionJS3);
            });
            await contaWhatsApp.InvokeAsync(async () =>
            {
                await browser.CoreWebView2.ExecuteScriptAsync(MasterForm.ScriptDoWhatsApp.InjectionJS4);
            });
        }
        public static async Task<string> CarregarNumeroDoCelularConectadoAsync(this ContaWhatsApp01 contaWhatsApp, WebView2 browser)
        {
            var retorno = "";
            try
            {
                await contaWhatsApp.InvokeAsync(async () =>
                {
                    string _script1 = "WPP.conn.getMyUserId();";
                    string result = await browser.ExecuteScriptAsync(_script1);
                    // The result is read as a WhatsAppUserDto, and its Serialized value becomes
                    // the number. A JSON null deserialises to a null object and so gives an empty
                    // string.
                    var contato = JsonConvert.DeserializeObject<WhatsAppUserDto>(result);
                    retorno = (contato != null) ? contato.Serialized : "";
                });
            }
            catch (Exception)
            {
            }
            // Blocks the calling thread for 1.5 seconds before returning. isLoggedIn and
            // isLidMigrated pause the same way.
            System.Threading.Thread.Sleep(1500);
            return retorno;
        }
        public static async Task<bool> isLoggedIn(this ContaWhatsApp01 contaWhatsApp, WebView2 browser)
        {
            var retorno = false;
            try
            {
                await contaWhatsApp.InvokeAsync(async () =>
                {
                    string _script1 = $"WPP.whatsapp.functions.isLoggedIn();";
                    string result = await browser.ExecuteScriptAsync(_script1);
                    // A result of true or false maps straight to bool. Text that is not a boolean
                    // throws, and the catch leaves the result false.
                    retorno = JsonConvert.DeserializeObject<bool>(result);
                });
            }
            catch (Exception)
            {
            }
            System.Threading.Thread.Sleep(1500);
            return retorno;
        }
        public static async Task<bool> isLidMigrated(this ContaWhatsApp01 contaWhatsApp, WebView2 browser)
        {
            var retorno = false;
            try
            {
                await contaWhatsApp.InvokeAsync(async () =>
                {
                    string _script1 = $"WPP.whatsapp.functions.isLidMigrated();";
                    string result = await browser.ExecuteScriptAsync(_script1);
                    retorno = JsonConvert.DeserializeObject<bool>(result);
                });
            }
            catch (Exception)
            {
            }
            System.Threading.Thread.Sleep(1500);
            return retorno;
        }
        /// <summary>
        /// Runs the action on the form's UI thread. From another thread it goes through
        /// BeginInvoke, wrapped as a Task. When the caller is already on the UI thread, the action
        /// is called directly.
        /// </summary>
        private static async Task InvokeAsync(this ContaWhatsApp01 contaWhatsApp, Action action)
        {
            if (contaWhatsApp.InvokeRequired)
                await Task.Factory.FromAsync(contaWhatsApp.BeginInvoke(action), contaWhatsApp.EndInvoke);
            else
                action();
        }
        /// <summary>
        /// Runs the asynchronous action on the form's UI thread and completes when the task it
        /// returns completes, so its result and any exception reach the caller.
        /// </summary>
        internal static async Task InvokeAsync(this ContaWhatsApp01 contaWhatsApp, Func<Task> action)
        {
            if (contaWhatsApp.InvokeRequired)
                await (Task)await Task.Factory.FromAsync<object>(contaWhatsApp.BeginInvoke(action), contaWhatsApp.EndInvoke);
            else
                await action();
        }

    }
}
