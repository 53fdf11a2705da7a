/*
 * Handles a GET request that runs the AddParticipant script in the hosted WhatsApp page, filling
 * in a group name and a contact id. A key that differs from ApiUser gets a
 * GrupoCriarController.Resultado carrying an error Status. Otherwise the name and the id plus
 * "@c.us" are JS-escaped into the template, and the script is executed with a blocking wait. The
 * request then returns an empty JSON string whatever the script produced.
 */
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Mvc;

namespace BootWhats.Handlers.Controllers
{
    public class GrupoAddParticipanteController : ApiController
    {
        //Ok 13/06/2020 Adicionado para criar um grupo
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage Get(
            string key, string nomedogrupo, string contactsId)
        {
            if (MasterForm.InformacaoDoSistema.ApiUser != key)
            {
                // The error body reuses the nested Resultado type from GrupoCriarController, so
                // both group endpoints return the same error shape, still with HTTP 200.
                var resutato = new GrupoCriarController.Resultado()
                {
                    Id = new Guid(),
                    Status = "Erro: Key inválido",
                    DataDeSolicitado = DateTime.Now,
                    Mensagem = "",
                    TelefoneDoDestinatario = "",
                    NumeroDoWhatsAppParaEnvio = ""
                };
                return Request.CreateResponse(HttpStatusCode.OK, resutato, Configuration.Formatters.JsonFormatter);
            }
            else
            {
                string script = MasterForm.ScriptDoWhatsApp.AddParticipant;
                script = script.Replace("_name_", EscaparTextoJs(nomedogrupo)).Replace("_id_us_", EscaparTextoJs(contactsId + "@c.us"));
                Task<CoreWebView2ExecuteScriptResult> resultado;
                resultado = ContaWhatsApp01.ExecutarScriptNoNavegador(script);
                // Wait blocks the request thread until the script completes, so the response is
                // sent only after the page has run it.
                resultado.Wait();
                if (resultado.Result != null)
                {

                }

                return Request.CreateResponse(HttpStatusCode.OK, "", Configuration.Formatters.JsonFormatter);
            }
        }

        /// <summary>
        /// Escapes character by character into a builder sized to the input. Because each char is
        /// handled once, the backslash case cannot double-escape other replacements. Null input
        /// returns null, and String.Replace with a null replacement removes the placeholder from
        /// the script.
        /// </summary>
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
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\u2028': sb.Append("\\u2028"); break;
                    case '\u2029': sb.Append("\\u2029"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Response shape with a status, request and send timestamps, and delivery flags. It
        /// mirrors GrupoCriarController.Resultado field for field.
        /// </summary>
        public class Resultado
        {
            public string Status { get; set; }
            public Guid Id { get; set; }
            public DateTime DataDeSolicitado { get; set; }
            public DateTime DataParaEnvio { get; set; }
            public DateTime DataDoEnvio { get; set; }
            public string Mensagem { get; set; }
            public string TelefoneDoDestinatario { get; set; }
            public string NumeroDoWhatsAppParaEnvio { get; set; }
            public string TelefoneQueEnviouMensagem { get; set; }
            public string NomeDoDestinatario { get; set; }
            public bool NumeroEhWhatsApp { get; set; }
            public bool EnviadoComSucesso { get; set; }
            public bool MensagemEntregue { get; set; }
            public bool MensagemLida { get; set; }
        }
    }
}
