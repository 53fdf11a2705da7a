/*
 * Web API controller with two GET actions. The first checks the caller's key against ApiUser and
 * normalizes both phone numbers with Tratartelefone and the default DDD. It then stores a
 * MensagemSolicitada under a new Guid and echoes the request back. The second takes that Guid and
 * looks for it first among pending requests, then among processed messages. Every outcome, errors
 * included, is returned as HTTP 200 with a JSON Resultado, and the Status text tells success from
 * failure.
 */
using BootWhats.Handlers.Uteis;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Microsoft.Web.WebView2.Core;
using System.Data.SqlTypes;
using System.Windows;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using System.Web.Mvc;
using BootWhats.Classes.Model;
using Newtonsoft.Json;
using BootWhats.Model;

namespace BootWhats.Handlers.Controllers
{
    public class MensagemController : ApiController
    {
        //Ok 13/06/2020
        [System.Web.Http.HttpGet]
        public HttpResponseMessage Get(
            string key,
            string nomedestinario,
            string telefonedestinatario,
            string quemenviara,
            string mensagem,
            string imagem,
            string dataenvio)
        {
            // Each newline becomes the literal characters backslash-r-backslash-n, so the stored
            // text and every echoed Resultado hold that escaped form. This line runs before the
            // try, so a null mensagem throws here rather than producing an error Resultado.
            mensagem = mensagem.Replace("\n", "\\r\\n");
            // A key mismatch is still answered with HTTP 200, carrying an error Status, and
            // nothing is stored.
            if (MasterForm.InformacaoDoSistema.ApiUser != key)
            {
                // new Guid() is Guid.Empty, so a rejected request returns no usable id.
                var resutato = new Resultado()
                {
                    Id = new Guid(),
                    Status = "Erro: Key inválido",
                    DataDeSolicitado = DateTime.Now,
                    Mensagem = mensagem,
                    TelefoneDoDestinatario = "",
                    NumeroDoWhatsAppParaEnvio = ""
                };
                return Request.CreateResponse(HttpStatusCode.OK, resutato, Configuration.Formatters.JsonFormatter);
            }
            else
            {
                try
                {
                    // The same id keys the stored request and is returned to the caller, who
                    // passes it to Get(string id) to poll its state.
                    Guid id = Guid.NewGuid();
                    // The configured default DDD is passed to every Tratartelefone call, for
                    // recipient and sender alike.
                    string ddd = MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString();
                    // A missing dataenvio schedules the message for now. An unparseable value
                    // makes Convert.ToDateTime throw, and the catch turns that into an error
                    // Resultado.
                    DateTime dataEnvio = dataenvio == null ? DateTime.Now : Convert.ToDateTime(dataenvio);
                    // Any non-null imagem, even an empty string, marks the message as having an
                    // attachment, so it is not flagged as text-only.
                    bool imagemanexo = imagem != null;
                    bool somentetexto = !imagemanexo;
                    // Every API request is filed under the CampanhaWebServiceId campaign and is
                    // released for sending immediately.
                    var mensagemSolicitada = new MensagemSolicitada()
                    {
                        Id = id,
                        CampanhaId = MasterForm.InformacaoDoSistema.CampanhaWebServiceId,
                        TelefoneDoDestinatario = Tratar.Tratartelefone(telefonedestinatario, ddd, false),
                        NomeDoDestinatario = nomedestinario,
                        Mensagem = mensagem,
                        ImagemEmAnexo = imagemanexo ,
                        CaminhoDaImagem = imagem ?? "",
                        NumeroDoWhatsAppParaEnvio = Tratar.Tratartelefone(quemenviara, ddd, false),
                        DataDeSolicitado = DateTime.Now,
                        DataParaEnvio = dataEnvio,
                        EnvioLiberado = true,
                        SomenteTexto = somentetexto
                    };
                    // The success Resultado is built only after the add returns; an exception from
                    // the repository goes to the catch.
                    BootWhats.DB.Repository.MensagemSolicitadaRepository.Add(mensagemSolicitada);

                    // The phones are normalized again with the same arguments, so the response
                    // shows the form that was stored.
                    var resultado = new Resultado()
                    {
                        Id = id,
                        Status = "Mensagem Solicitada",
                        DataDeSolicitado = DateTime.Now,
                        DataParaEnvio = dataEnvio,
                        Mensagem = mensagem,
                        TelefoneDoDestinatario = Tratar.Tratartelefone(telefonedestinatario, ddd, false),
                        NumeroDoWhatsAppParaEnvio = Tratar.Tratartelefone(quemenviara, ddd, false)
                    };
                    return Request.CreateResponse(HttpStatusCode.OK, resultado, Configuration.Formatters.JsonFormatter);
                }
                catch (Exception ex)
                {
                    // The exception message is placed in Status, and the id is Guid.Empty.
                    var resutato = new Resultado()
                    {
                        Id = new Guid(),
                        Status = "Erro: " + ex.Message,
                        DataDeSolicitado = DateTime.Now,
                        Mensagem = mensagem,
                        TelefoneDoDestinatario = "",
                        NumeroDoWhatsAppParaEnvio = ""
                    };
                    return Request.CreateResponse(HttpStatusCode.OK, resutato, Configuration.Formatters.JsonFormatter);
                }
            }
        }

        /// <summary>
        /// Reports a request's state: "Aguardando" while it is pending, "Processada" once
        /// processed, or "Mensagem não encontrada".
        /// </summary>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage Get(string id)
        {
            try
            {
                // A malformed id makes the Guid constructor throw, and the catch answers with an
                // "Erro:" status.
                Guid idMensagem = new Guid(id);
                var resultadoEnviado = BootWhats.DB.Repository.MensagemSolicitadaRepository.GetById(idMensagem);
                // A pending row counts only if its CampanhaId is non-empty; otherwise the lookup
                // falls through to the processed messages.
                if (resultadoEnviado != null && resultadoEnviado.CampanhaId != Guid.Empty)
                {
                    var retorno = new Resultado()
                    {
                        Status = "Aguardando",
                        Id = idMensagem,
                        TelefoneDoDestinatario = resultadoEnviado.TelefoneDoDestinatario,
                        NomeDoDestinatario = resultadoEnviado.NomeDoDestinatario,
                        Mensagem = resultadoEnviado.Mensagem,
                        NumeroDoWhatsAppParaEnvio = resultadoEnviado.NumeroDoWhatsAppParaEnvio,
                        DataDeSolicitado = resultadoEnviado.DataDeSolicitado,
                        DataParaEnvio = resultadoEnviado.DataParaEnvio
                    };
                    return Request.CreateResponse(HttpStatusCode.OK, retorno, Configuration.Formatters.JsonFormatter);
                }
                // Processed records expose the sending outcome (sender number, WhatsApp check,
                // success flag, send date) rather than the scheduled date.
                MensagemProcessada resultadoprocessado = BootWhats.DB.Repository.MensagemProcessadaRepository.GetById(idMensagem);
                // The processed record must also carry exactly the requested Id before it is
                // reported.
                if (resultadoprocessado != null && resultadoprocessado.Id == idMensagem)
                {
                    var retorno = new Resultado()
                    {
                        Status = "Processada",
                        Id = idMensagem,
                        TelefoneDoDestinatario = resultadoprocessado.TelefoneDoDestinatario,
                        NomeDoDestinatario = resultadoprocessado.NomeDoDestinatario,
                        Mensagem = resultadoprocessado.Mensagem,
                        TelefoneQueEnviouMensagem = resultadoprocessado.TelefoneQueEnviouMensagem,
                        DataDeSolicitado = resultadoprocessado.DataDeSolicitado,
                        NumeroEhWhatsApp = resultadoprocessado.NumeroEhWhatsApp,
                        EnviadoComSucesso = resultadoprocessado.EnviadoComSucesso,
                        DataDoEnvio = resultadoprocessado.DataDoEnvio
                    };
                    return Request.CreateResponse(HttpStatusCode.OK, retorno, Configuration.Formatters.JsonFormatter);
                }
                else
                {
                    // When neither store has the id, the answer is still HTTP 200, with an
                    // explanatory Status and the id echoed back.
                    var retorno = new Resultado()
                    {
                        Status = "Mensagem não encontrada",
                        Id = idMensagem,
                        Mensagem = ""
                    };
                    return Request.CreateResponse(HttpStatusCode.OK, retorno, Configuration.Formatters.JsonFormatter);
                }

            }
            catch (Exception ex)
            {
                // Id is not set here, so this error result serializes with Guid.Empty.
                var resultados = new Resultado()
                {
                    Status = "Erro:" + ex.Message,
                    Mensagem = ""
                };
                return Request.CreateResponse(HttpStatusCode.OK, resultados, Configuration.Formatters.JsonFormatter);
            }
        }

        /// <summary>
        /// One JSON shape is used for every response of both actions. Fields a branch leaves unset
        /// serialize as their defaults: null strings, false flags and DateTime.MinValue dates.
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
            /// <summary>
            /// NumeroEhWhatsApp and EnviadoComSucesso are filled in only for processed messages.
            /// </summary>
            public bool NumeroEhWhatsApp { get; set; }
            public bool EnviadoComSucesso { get; set; }
            public bool MensagemEntregue { get; set; }
            public bool MensagemLida { get; set; }
        }
    }
}
