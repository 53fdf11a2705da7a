/*
 * Returns the list of WhatsApp groups read from the hosted page. After the key check against
 * ApiUser, the ListarTodosGrupos script runs in the browser. Its JSON result is deserialized into
 * GruposDoWa items, and that list is serialized back as the response body.
 */
using BootWhats.Classes.Model;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Mvc;
using static BootWhats.Handlers.Controllers.GrupoCriarController;

namespace BootWhats.Handlers.Controllers
{
    public class GrupoInformacaoController : ApiController
    {
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage Get(
            string key)
        {
            if (MasterForm.InformacaoDoSistema.ApiUser != key)
            {
                // This Resultado is the class nested below, not the one imported through using
                // static from GrupoCriarController, because C# finds members of the enclosing
                // class before using-static imports.
                var resutato = new Resultado()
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
                string script = MasterForm.ScriptDoWhatsApp.ListarTodosGrupos;
                Task<CoreWebView2ExecuteScriptResult> resultado;
                resultado = ContaWhatsApp01.ExecutarScriptNoNavegador(script);
                // Reading Result blocks until the script finishes. ResultAsJson carries the
                // script's return value as JSON, and it must be an array for the List<GruposDoWa>
                // deserialization below to succeed.
                var js = resultado.Result.ResultAsJson;
                List< GruposDoWa > cidades = JsonConvert.DeserializeObject<List<GruposDoWa>>(js);
                return Request.CreateResponse(HttpStatusCode.OK, cidades, Configuration.Formatters.JsonFormatter);
            }
        }

        /// <summary>
        /// Error response shape for a wrong key. Only Status, Id, DataDeSolicitado and three empty
        /// strings are filled, and the remaining fields keep their defaults.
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
