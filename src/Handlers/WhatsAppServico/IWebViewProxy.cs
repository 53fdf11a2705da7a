/*
 * An async contract for running script in a web view and getting back its string result.
 */
using System.Threading.Tasks;

namespace BootWhats.Handlers.WhatsAppServico
{
    public interface IWebViewProxy
    {
        Task<string> InvokeScriptAsync(string script);
        Task InitializeEchartsEngineAsync();
    }
}
