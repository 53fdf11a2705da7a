// Stand-in for Microsoft.Web.WebView2.Core (CoreWebView2, its environment and the script result):
// each CoreWebView2 owns one Jint engine holding the stand-in page; scripts from any thread run one
// at a time and the Task is already complete when it is returned, so no caller needs the UI thread.
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly Pagina _pagina = new Pagina();

        internal CoreWebView2()
        {
        }

        /// <summary>JSON of the script's last value; "null" for undefined or a throw.</summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            return Task.FromResult(_pagina.Executar(javaScript).ResultAsJson);
        }

        public Task<CoreWebView2ExecuteScriptResult> ExecuteScriptWithResultAsync(string javaScript)
        {
            return Task.FromResult(_pagina.Executar(javaScript));
        }

        public void OpenDevToolsWindow()
        {
        }
    }

    public class CoreWebView2ExecuteScriptResult
    {
        private readonly string _texto;

        internal CoreWebView2ExecuteScriptResult(bool succeeded, string resultAsJson, string texto)
        {
            Succeeded = succeeded;
            ResultAsJson = resultAsJson;
            _texto = texto;
        }

        public bool Succeeded { get; }

        public string ResultAsJson { get; }

        /// <summary>The string result and value 1 when the script gave a string; "" and 0 otherwise.</summary>
        public void TryGetResultAsString(out string stringResult, out int value)
        {
            stringResult = Succeeded && _texto != null ? _texto : "";
            value = Succeeded && _texto != null ? 1 : 0;
        }
    }

    public class CoreWebView2Environment
    {
        /// <summary>The folder the browser keeps its profile in; null for the control's default.</summary>
        internal readonly string PastaDoPerfil;

        private CoreWebView2Environment(string userDataFolder)
        {
            PastaDoPerfil = userDataFolder;
        }

        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            return Task.FromResult(new CoreWebView2Environment(userDataFolder));
        }
    }

    public class CoreWebView2EnvironmentOptions
    {
        public string AdditionalBrowserArguments { get; set; }
    }

    public class CoreWebView2CreationProperties
    {
    }
}
