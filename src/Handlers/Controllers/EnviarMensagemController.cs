/*
 * Exposes a GET endpoint that sends a text message to a phone number through the WhatsApp page
 * hosted in a WebView2 browser. Once the key matches MasterForm.InformacaoDoSistema.ApiUser, the
 * number is normalized, the message and chat id are JS-escaped into the EnviarTextoScript
 * template, and the script runs through ContaWhatsApp01.ExecutarScriptNoNavegador while the
 * request waits for it.
 */
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Mvc;
using Microsoft.Web.WebView2.Core;

namespace BootWhats.Handlers.Controllers
{
    public class EnviarMensagemController : ApiController
    {
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage Get(string key, string telefone, string mensagem)
        {
            // A wrong key still gets HTTP 200, and only the body text signals the failure.
            if (MasterForm.InformacaoDoSistema.ApiUser != key)
                return Request.CreateResponse(HttpStatusCode.OK, "Erro na chave", Configuration.Formatters.JsonFormatter);
            else
            {
                // Example: "11987654321" (11 chars) keeps chars 0-1 and 3-10 and drops index 2,
                // giving "551187654321". A 10-char number only gets 55 in front, and shorter
                // numbers pass unchanged.
                if (telefone.Length > 10)
                {
                    telefone = "55" + telefone.Substring(0, 2) + telefone.Substring(3, 8);
                }
                else if (telefone.Length == 10)
                {
                    telefone = "55" + telefone;
                }

                string script = MasterForm.ScriptDoWhatsApp.EnviarTextoScript;
                script = script.Replace("_mensagem_", EscaparTextoJs(mensagem)).Replace("_id_us_", EscaparTextoJs(telefone + "@c.us"));
                Task<CoreWebView2ExecuteScriptResult> resultado;
                resultado = ContaWhatsApp01.ExecutarScriptNoNavegador(script);
                // Wait blocks this request thread until the page finishes the script. The script's
                // result is not read, so "ok" only means the script ran.
                resultado.Wait();
                return Request.CreateResponse(HttpStatusCode.OK, "ok", Configuration.Formatters.JsonFormatter);
            }
        }


        private static string EscaparTextoJs(string valor)
        {
            if (valor == null) return null;
            var sb = new StringBuilder(valor.Length);
            foreach (char c in valor)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '`': sb.Append("\\`"); break;
                    case '$': sb.Append("\\$"); break;
                    // A bare line feed becomes the escaped pair \r\n, so the text arrives with
                    // CRLF breaks. Quotes, backslash, backtick and $ are escaped so the value
                    // stays inside any JS string or template literal.
                    case '\n': sb.Append("\\r\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\u2028': sb.Append("\\u2028"); break;
                    case '\u2029': sb.Append("\\u2029"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        private class ResultadoVerdadeiroFalse
        {
            public bool Resultado { get; set; }
        }        
    }
}
