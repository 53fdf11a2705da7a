/*
 * Reports whether a phone number has a WhatsApp account, answering {"Resultado": true|false}. The
 * number is first normalized, then the SeEhNumeroDoWA script runs repeatedly in the hosted page
 * and each JSON reply is parsed as CheckContato. A match is a non-404 status whose jid, before
 * '@', equals the number. If the first pass finds none, a second pass retries with a 9 inserted
 * after the first four digits, and a match there also sets
 * MasterForm.ContaDoWhatsApp01.SeNumeroEhWhatsApp. Every script run blocks the request thread.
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
    public class SeNumeroEhWhtasAppController : ApiController
    {
        //Ok 13/06/2020 Adicionado para validar se evhum mesmo WhatsApp
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage Get(string key, string telefone)
        {
            if (MasterForm.InformacaoDoSistema.ApiUser != key)
                return Request.CreateResponse(HttpStatusCode.OK, "Erro na chave", Configuration.Formatters.JsonFormatter);
            else
            {
                // Same normalization as EnviarMensagemController. With 11 or more chars,
                // "11987654321" becomes "551187654321"; a 10-char number gets 55 in front. Either
                // way the result is 12 chars.
                if (telefone.Length > 10)
                {
                    telefone = "55" + telefone.Substring(0, 2) + telefone.Substring(3, 8);
                }
                else if (telefone.Length == 10)
                {
                    telefone = "55" + telefone;
                }

                string script = MasterForm.ScriptDoWhatsApp.SeEhNumeroDoWA;
                script = script.Replace("_id_us_", EscaparTextoJs(telefone));
                // Loop state: vezes counts runs, notfound counts 404 replies, sair marks a reply
                // for a different number, and loop ends the do-while.
                string status = "";
                string[] num;
                int vezes = 0;
                bool Resultado = false;
                bool loop = true;
                bool sair = false;
                int notfound = 0;
                // vezes starts at 0, so the cap break fires on the fifth run and a pass makes at
                // most five script calls. It ends sooner after a match, or after the third 404
                // while sair is false.
                do
                {
                    Task<CoreWebView2ExecuteScriptResult> resultadoCheck;
                    resultadoCheck = ContaWhatsApp01.ExecutarScriptNoNavegador(script);
                    resultadoCheck.Wait();
                    // A null result skips parsing and leaves status from the previous run, so the
                    // exit checks below see the last parsed status.
                    if (resultadoCheck.Result != null)
                    {
                        string json = resultadoCheck.Result.ResultAsJson;
                        var Obj = JsonConvert.DeserializeObject<BootWhats.Classes.Model.CheckContato>(json);
                        status = Obj.status;
                        if (status != "404")
                        {
                            num = Obj.jid.Split('@');
                            if (num[0] == telefone)
                            {
                                Resultado = true;
                            }
                            else
                            {
                                // Once sair is set, the early-exit checks below are skipped, and
                                // the pass continues until the vezes cap.
                                sair = true;
                            }
                        }
                        else if (status == "404")
                        {
                            notfound++;
                        }
                    }
                    if (vezes > 3)
                    {
                        break;
                    }
                    else vezes++;
                    if (sair == false)
                    {
                        //Tentar Novamente primeira situação
                        if (status != "" && notfound > 2) loop = false;

                        if (Resultado) loop = false;
                    }
                } while (loop);


                //22/11/2021 voltar a verificação para o 9º dígito
                if (Resultado == false)
                {
                    //Insere o 9 no telefone se o telefone tiver 12 dígitos
                    if (telefone.Length == 12)
                    {
                        // Example: "551187654321" becomes "5511987654321". Substring(4, 8) needs
                        // exactly 12 chars, which this branch guarantees.
                        telefone = telefone.Substring(0, 4) + "9" + telefone.Substring(4, 8);
                    }
                    //Adiciona o DDI atrás de todos os números
                    else if (telefone.Length == 10) telefone = "55" + telefone;
                    script = MasterForm.ScriptDoWhatsApp.SeEhNumeroDoWA.Replace("_id_us_", EscaparTextoJs(telefone));
                    // The counters reset for the second pass but sair does not, so a mismatch seen
                    // in the first pass keeps this pass running until the vezes cap.
                    vezes = 0; notfound = 0; loop = true;
                    do
                    {
                        Task<CoreWebView2ExecuteScriptResult> resultadoCheck;
                        resultadoCheck = ContaWhatsApp01.ExecutarScriptNoNavegador(script);
                        resultadoCheck.Wait();
                        if (resultadoCheck.Result != null)
                        {
                            string json = resultadoCheck.Result.ResultAsJson;
                            var Obj = JsonConvert.DeserializeObject<BootWhats.Classes.Model.CheckContato>(json);
                            status = Obj.status;
                            if (status != "404")
                            {
                                num = Obj.jid.Split('@');
                                if (num[0] == telefone)
                                {
                                    // Only the second pass writes this flag on the shared
                                    // MasterForm.ContaDoWhatsApp01 object.
                                    MasterForm.ContaDoWhatsApp01.SeNumeroEhWhatsApp = true;
                                    Resultado = true;
                                }
                                else
                                {
                                    sair = true;
                                }
                            }
                            else if (status == "404")
                            {
                                notfound++;
                            }
                        }
                        if (vezes > 3)
                        {
                            break;
                        }
                        else vezes++;
                        if (sair == false)
                        {
                            //Tentar Novamente primeira situação
                            if (status != "" && notfound > 2) loop = false;

                            if (Resultado) loop = false;
                        }
                    } while (loop);
                }
                string Retorno = "False";
                if (Resultado) Retorno = "True";
                // Resultado passes through the "True"/"False" text and Convert.ToBoolean, so the
                // body is for example {"Resultado":true}.
                var resultado = new ResultadoVerdadeiroFalse() { Resultado = Convert.ToBoolean(Retorno) };
                return Request.CreateResponse(HttpStatusCode.OK, resultado, Configuration.Formatters.JsonFormatter);
            }
        }


        /// <summary>
        /// Null input returns null, which String.Replace treats as removing the placeholder. Each
        /// character is escaped once, so the result is valid inside single, double or backtick JS
        /// literals.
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

        private class ResultadoVerdadeiroFalse
        {
            public bool Resultado { get; set; }
        }
    }
}
