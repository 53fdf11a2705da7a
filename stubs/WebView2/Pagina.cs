// Stand-in for the page the WebView2 control shows (WhatsApp Web): one Jint engine per control with
// webview2-pagina.js run into it at creation, and the host functions that page needs (data file,
// outbox, incoming file). Settings: appSettings of the host program, each overridden by an
// environment variable:
//   WebView2:Numero  / WEBVIEW2_NUMERO  the connected account's own number (default: "meuNumero" of the data file)
//   WebView2:Dados   / WEBVIEW2_DADOS   contacts, groups and labels (default: webview2-dados.json next to this DLL)
//   WebView2:Saida   / WEBVIEW2_SAIDA   outbox, one JSON line per message or file sent (default: saida.jsonl in the working folder)
//   WebView2:Entrada / WEBVIEW2_ENTRADA incoming messages, one JSON line each, read and emptied before every script (default: entrada.jsonl in the working folder)
using System;
using System.Configuration;
using System.IO;
using System.Text;
using Jint;
using Jint.Native;
using Jint.Native.Json;

namespace Microsoft.Web.WebView2.Core
{
    internal class Pagina
    {
        private readonly Engine _motor;
        private readonly Anfitriao _anfitriao = new Anfitriao();
        private readonly object _trava = new object();

        public Pagina()
        {
            _motor = new Engine();
            _motor.SetValue("anfitriao", _anfitriao);
            using (var recurso = typeof(Pagina).Assembly.GetManifestResourceStream("webview2-pagina.js"))
            using (var leitor = new StreamReader(recurso, Encoding.UTF8))
                _motor.Execute(leitor.ReadToEnd());
        }

        /// <summary>
        /// Runs one script, then the promise jobs it left, and gives the JSON of its last value
        /// ("null" for undefined, a value JSON cannot hold, or a throw).
        /// </summary>
        public CoreWebView2ExecuteScriptResult Executar(string script)
        {
            lock (_trava)
            {
                if (_anfitriao.HaEntrada())
                    _motor.Evaluate("Pagina.receberEntrada()");

                JsValue valor;
                try
                {
                    valor = _motor.Evaluate(script ?? "");
                }
                catch (Exception)
                {
                    _motor.Advanced.ProcessTasks();
                    return new CoreWebView2ExecuteScriptResult(false, "null", null);
                }

                string json = "null";
                try
                {
                    var serializado = new JsonSerializer(_motor).Serialize(valor);
                    if (serializado.IsString())
                        json = serializado.AsString();
                }
                catch (Exception)
                {
                }
                _motor.Advanced.ProcessTasks();
                return new CoreWebView2ExecuteScriptResult(true, json, valor.IsString() ? valor.AsString() : null);
            }
        }
    }

    /// <summary>The host functions the page calls (as anfitriao.Nome()).</summary>
    internal class Anfitriao
    {
        private static readonly object TravaDosArquivos = new object();
        private static readonly Encoding Utf8 = new UTF8Encoding(false);

        private static string Configuracao(string chave, string variavel, string padrao)
        {
            string valor = Environment.GetEnvironmentVariable(variavel);
            if (string.IsNullOrEmpty(valor))
                valor = ConfigurationManager.AppSettings[chave];
            return string.IsNullOrEmpty(valor) ? padrao : valor;
        }

        private static string Saida => Path.GetFullPath(Configuracao("WebView2:Saida", "WEBVIEW2_SAIDA", "saida.jsonl"));

        private static string Entrada => Path.GetFullPath(Configuracao("WebView2:Entrada", "WEBVIEW2_ENTRADA", "entrada.jsonl"));

        public string MeuNumero() => Configuracao("WebView2:Numero", "WEBVIEW2_NUMERO", "");

        public string LerDados()
        {
            return File.ReadAllText(Configuracao("WebView2:Dados", "WEBVIEW2_DADOS", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webview2-dados.json")), Encoding.UTF8);
        }

        public void AnexarSaida(string linha)
        {
            lock (TravaDosArquivos)
                File.AppendAllText(Saida, linha + "\n", Utf8);
        }

        /// <summary>Size in bytes of a file given as base64, with or without a data: prefix.</summary>
        public int BytesDoConteudo(string conteudo)
        {
            conteudo = conteudo ?? "";
            int virgula = conteudo.StartsWith("data:") ? conteudo.IndexOf(',') : -1;
            try
            {
                return Convert.FromBase64String(conteudo.Substring(virgula + 1)).Length;
            }
            catch (FormatException)
            {
                return Utf8.GetByteCount(conteudo);
            }
        }

        public bool HaEntrada()
        {
            var arquivo = new FileInfo(Entrada);
            return arquivo.Exists && arquivo.Length > 0;
        }

        /// <summary>The incoming file's lines, emptying it; "" while another process holds it.</summary>
        public string LerEntrada()
        {
            lock (TravaDosArquivos)
            {
                try
                {
                    using (var fluxo = new FileStream(Entrada, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        string texto = new StreamReader(fluxo, Encoding.UTF8).ReadToEnd();
                        fluxo.SetLength(0);
                        return texto;
                    }
                }
                catch (IOException)
                {
                    return "";
                }
            }
        }
    }
}
