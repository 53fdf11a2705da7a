/*
 * Drives WhatsApp Web inside a WebView2 control by injecting JavaScript that calls the page's WPP
 * object, as extension methods on the account form. EnviarMensagemAsync is the entry point for a
 * send. It resolves the recipient through TestarSeNumeroEhWaAsync and sends a push notification.
 * It then hands off to the text, image or document senders, and may add a PDF found in a local
 * attachments folder. The lookup and send scripts run through InvokeAsync on the form's thread,
 * with fixed Thread.Sleep pauses between calls. Media is read from local folders keyed by campaign
 * id and sent as base64 data URIs; videos are re-encoded by ffmpeg first.
 */
using BootWhats.Classes.Model.WhatsApp;
using BootWhats.Forms;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using BootWhats.Handlers.Uteis;
using BootWhats.Models;
using BootWhats.Handlers.PushService;
using BootWhats.Model;
using HtmlAgilityPack;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;

namespace BootWhats.Handlers.WhatsAppServico
{
    /// <summary>
    /// Declares no fields of its own. Settings, script templates and the account flag it reads or
    /// writes are static members of MasterForm, and any other state lives in the WebView2 page.
    /// </summary>
    public static class WhatsAppServico
    {
        public static async Task<TestarSeNumeroEhWaModel> TestarSeNumeroEhWaAsync (this ContaWhatsApp01 contaWhatsApp, MensagemSolicitada mensagem, WebView2 browser)
        {
            string numeroDetinatario = "";

            // An address that already carries "@lid" is passed to the lookup unchanged, with no
            // prefix or suffix added.
            if (mensagem.TelefoneDoDestinatario.Contains("@lid"))
            {
                numeroDetinatario = mensagem.TelefoneDoDestinatario;
            }
            else
            {
                // Group ids are treated as WhatsApp without asking the page; NumeroWid stays unset
                // in this result.
                if (mensagem.TelefoneDoDestinatario.Contains("@g.us"))
                {
                    numeroDetinatario = mensagem.TelefoneDoDestinatario;
                    TestarSeNumeroEhWaModel retornoModel = new TestarSeNumeroEhWaModel()
                    {
                        EhWhatsApp = true,
                        Numero = numeroDetinatario
                    };
                    return retornoModel;
                }
                var _Numero = mensagem.TelefoneDoDestinatario;
                // The configured default area code is passed so Tratartelefone can complete short
                // local numbers before the length rules below.
                numeroDetinatario = Tratar.Tratartelefone(_Numero, MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString(), false);
                // With eleven or more digits, the first two are kept, a literal "9" replaces the
                // third, and the next eight follow. For example "11987654321" becomes
                // "5511987654321", and any digits after the eleventh are dropped.
                if (numeroDetinatario.Length > 10)
                {
                    numeroDetinatario = "55" + numeroDetinatario.Substring(0, 2) + "9" + numeroDetinatario.Substring(3, 8);
                }
                else
                {
                    // Ten digits only get the prefix, so "1187654321" becomes "551187654321".
                    // Shorter results keep their digits and only gain the suffix below.
                    if (numeroDetinatario.Length == 10)
                    {
                        numeroDetinatario = "55" + numeroDetinatario;
                    }
                }
                // Numbers that came through the normalization above always end in "@c.us"; the
                // "@lid" passthrough never does.
                numeroDetinatario += "@c.us";
            }

            try
            {
                bool retorno = true;
                bool rodarLoop = true;
                string jidReal = null;
                UserWid userWid = new UserWid();

                // Runs the lookup in two scripts: one starts WPP.contact.queryExists and stores
                // its answer in the page variable resultwid, and the other reads that variable
                // back as JSON.
                await InvokeAsync(contaWhatsApp, async () =>
                {
                    // The inner async function assigns resultwid at page scope, which is what lets
                    // the second, separate script read it. The destination is concatenated into
                    // the JavaScript source between single quotes.
                    string scriptChatWid = @"
                     if (typeof resultwid === 'undefined') {
                         let resultwid = '';
                     }else{
                         resultwid = '';
                     }                      

                     (async function() {
                         resultwid = await WPP.contact.queryExists('" + numeroDetinatario + @"');
                         console.log(resultwid);
                     })();";

                    // The call does not wait for the promise of the inner async function, so the
                    // pause after it is what gives queryExists time to store its answer.
                    var resultExecuteWid = await browser.CoreWebView2.ExecuteScriptWithResultAsync(scriptChatWid);
                    Thread.Sleep(600);
                    string scriptChatWidResult = @"
                        function getChatWid() {
                            return JSON.stringify(resultwid);
                        }
                        getChatWid();";

                    // Returns JSON.stringify(resultwid). If the query has not finished, the value
                    // read is whatever resultwid held at this moment.
                    var chatsResult = await browser.ExecuteScriptAsync(scriptChatWidResult);
                    Thread.Sleep(500);
                    // ExecuteScriptAsync returns the JSON encoding of the value, and since
                    // getChatWid returns a string, the result is a quoted JSON string.
                    // Deserializing it to String unwraps one level, leaving the object's JSON
                    // text, or "null" when the query found nothing.
                    var resultadoJson = System.Text.Json.JsonSerializer.Deserialize<String>((String)chatsResult);

                    if (resultadoJson != "null")
                    {
                        // NullValueHandling.Ignore leaves UserWid properties at their defaults
                        // when the page sends null for them. That is why the branches below test
                        // wid and lid for null or empty.
                        userWid = JsonConvert.DeserializeObject<UserWid>(resultadoJson, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        jidReal = userWid?.lid ?? userWid?.jid;
                        rodarLoop = false;
                    }

                });


                int countLoop = 0;

                // Entered only when the lookup read back "null". Each pass without a wid waits one
                // second and counts. Once countLoop passes 5 the flag is cleared, so the wait ends
                // after about seven seconds at most.
                while (rodarLoop)
                {
                    if (countLoop > 5)
                    {
                        rodarLoop = false;
                    }
                    if (userWid.wid != null)
                        rodarLoop = false;
                    else
                    {
                        countLoop++;
                        await Task.Delay(1000);
                    }
                }


                #region // MIGRO DOS NUMEROS DO WHATSAPP

                try
                {
                    // .Result blocks until the account's LID-migration check completes. Any
                    // exception from it, wrapped in an AggregateException, is swallowed by the
                    // empty catch, and the lid-based choice below runs instead.
                    var isLidMigrated = PrincipaisServico.isLidMigrated(contaWhatsApp, browser).Result;
                    if (!isLidMigrated)
                    {
                        // On an account that is not migrated, a non-empty wid is returned at once
                        // as both Numero and NumeroWid, and the lid is ignored.
                        if (!string.IsNullOrEmpty(userWid.wid))
                        {
                            TestarSeNumeroEhWaModel retornoModel = new TestarSeNumeroEhWaModel()
                            {
                                EhWhatsApp = true,
                                Numero = userWid.wid,
                                NumeroWid = userWid.wid ?? ""
                            };
                            return retornoModel;
                        }
                    }
                }
                catch (Exception ex)
                {

                }

                #endregion

                // A non-empty lid wins: Numero becomes the lid and NumeroWid carries the wid, or
                // "" when none came back.
                if (!string.IsNullOrEmpty(userWid.lid))
                {
                    // Sets the flag on the shared MasterForm.ContaDoWhatsApp01 instance, not on
                    // the contaWhatsApp argument. Nothing in this method sets it back to false.
                    MasterForm.ContaDoWhatsApp01.SeNumeroEhWhatsApp = true;

                    string numero = "";
                    if (userWid.lid != null)
                    {
                        numero = userWid.lid;
                    }
                    else
                    {
                        numero = userWid.wid;
                    }
                    TestarSeNumeroEhWaModel retornoModel = new TestarSeNumeroEhWaModel()
                    {
                        EhWhatsApp = retorno,
                        Numero = numero,
                        NumeroWid = userWid.wid ?? ""
                    };
                    return retornoModel;
                }
                else
                {
                    // With no lid, a non-empty wid still means WhatsApp. Otherwise the result
                    // reports false but keeps the normalized address in Numero so the caller can
                    // still record it.
                    bool ehWhatsApp = false;
                    string numero = "";
                    if (!string.IsNullOrEmpty(userWid.wid))
                    {
                        ehWhatsApp = true;
                        numero = userWid.wid;
                    }
                    else
                    {
                        numero = numeroDetinatario;
                    }

                    TestarSeNumeroEhWaModel retornoModel = new TestarSeNumeroEhWaModel()
                    {
                        EhWhatsApp = ehWhatsApp,
                        Numero = numero,
                        NumeroWid = userWid.wid ?? ""
                    };
                    return retornoModel;


                }
            }
            catch (Exception ex)
            {
                // Any failure during lookup or result building reports the number as not WhatsApp.
                // Numero holds the address built above, which is the raw "@lid" text in that case.
                TestarSeNumeroEhWaModel retorno = new TestarSeNumeroEhWaModel()
                {
                    EhWhatsApp = false,
                    Numero = numeroDetinatario
                };
                return retorno;
            }

        }
        /// <summary>
        /// Personalizes the message and sends it through ProcessarEnvioMensagem, as plain text or
        /// with the FileBase64 attachment. Exceptions in the text path are swallowed. In the
        /// attachment path, invalid base64 throws a FormatException that reaches the caller.
        /// </summary>
        private static async Task EnviarTexto(this ContaWhatsApp01 contaWhatsApp, MensagemSolicitada mensagem, WebView2 browser)
        {

            string numeroDetinatario = mensagem.TelefoneDoDestinatario;

            string nomeDoContato = "";
            // The configuration flag decides whether the name is re-capitalized before it is
            // substituted into the template.
            if (MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula)
            {
                nomeDoContato = Tratar.ConverterPrimeiraLetraDoNomeParaMaiuscula(mensagem.NomeDoDestinatario);
            }
            else
            {
                nomeDoContato = mensagem.NomeDoDestinatario;
            }

            // All template variables, the contact name and DataParaEnvio are substituted in a
            // single Tratar call; its output is the text that gets sent.
            string mensgemTratada = Tratar.SubstituirVariaveisDaMensagem(mensagem.Mensagem, mensagem.Tratamento, nomeDoContato, mensagem.Cognome, mensagem.Conjuge, mensagem.Variavel1, mensagem.Variavel2,
                                                                         mensagem.Variavel3, mensagem.Variavel4, mensagem.Variavel5, mensagem.Variavel6, mensagem.Variavel7,
                                                                         mensagem.Variavel8, mensagem.Variavel9, mensagem.Variavel10, mensagem.DataParaEnvio);
            // Strips a literal " 00:00:00" that a substituted date value may carry, so a date
            // shows without a zero time.
            mensgemTratada = mensgemTratada.Replace(" 00:00:00", "");
            // Line breaks become the two-character sequences \r and \n, so the text stays on one
            // line inside the single-quoted JavaScript literal that ProcessarEnvioMensagem builds.
            mensgemTratada = mensgemTratada.Replace("\r\n", "\\r\\n").Replace("\n", "\\n");

            // A FileBase64 containing a line break, real or already escaped, is blanked, which
            // makes the message go out as text only.
            if(mensagem.FileBase64.Contains("\r\n") || mensagem.FileBase64.Contains(@"\r\n"))
                mensagem.FileBase64 = "";

            if (string.IsNullOrEmpty(mensagem.FileBase64))
            {
                try
                {
                    var script = MasterForm.ScriptDoWhatsApp.EnviarNoChatScript;
                    // numeroDetinatario is already the resolved lid, wid or group id, because
                    // EnviarMensagemAsync overwrites TelefoneDoDestinatario before calling here.
                    await ProcessarEnvioMensagem(contaWhatsApp,browser, mensgemTratada, numeroDetinatario);
                }
                catch (Exception ex)
                {

                }

            }
            else
            {
                string base64String = mensagem.FileBase64;
                // The payload is decoded only to sniff its type; the original base64 string is
                // what goes into the data URI.
                byte[] fileBytes = Convert.FromBase64String(base64String);

                // Descobre o MIME type pelo conteúdo binário
                string mimeType = GetMimeType(fileBytes);

                // Extrai extensão a partir do MIME type, ex.: "image/png" => "png"
                string extension = mimeType.Split('/')[1];

                // Monta DataUri correto
                string dataUri = $"data:{mimeType};base64,{base64String}";

                numeroDetinatario = numeroDetinatario.Replace("@c.us@c.us", "@c.us");

                // Processa envio via JS
                await ProcessarEnvioMensagem(contaWhatsApp,browser, mensgemTratada, numeroDetinatario, "arquivo." + extension, dataUri);
            }
        }


        /// <summary>
        /// Sends one or more images, returning true when no exception occurred and false on the
        /// first one. With CaminhoDaImagem empty it sends every file in the campaign's image
        /// folder. Otherwise it sends the single file named there with the caption.
        /// </summary>
        private static async Task<bool> EnviarTextoMedia(this ContaWhatsApp01 contaWhatsApp, MensagemSolicitada mensagem, WebView2 browser)
        {
            try
            {
                string numeroDetinatario = mensagem.TelefoneDoDestinatario;

                
                List<string> imagensDaMensagem = new List<string>();
                if (mensagem.CaminhoDaImagem == "")
                {
                    // A missing campaign folder makes GetFiles throw, so the method returns false
                    // before anything is sent. An empty folder sends nothing and still returns
                    // true.
                    DirectoryInfo directoryInfo = new DirectoryInfo(CaminhoLocal.Mapear($@"C:\EvnoVex\BooTWhats\imagens\campanhas\{mensagem.CampanhaId}"));

                    var arquivosDoDiretorio = directoryInfo.GetFiles("*.*"); // Obtém todos os arquivos
                    int contagemDeImegensEnviadas = 1; 

                    int quantidadedeimagens = arquivosDoDiretorio.Count();
                    foreach (FileInfo file in arquivosDoDiretorio)
                    {
                        // Only the last file in enumeration order carries the personalized
                        // caption, and the others go out with an empty one. With three files, the
                        // first two are sent bare and the third with the text.
                        if (contagemDeImegensEnviadas == quantidadedeimagens)
                        {
                            string nomeDoContato = "";
                            if (MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula)
                            {
                                nomeDoContato = Tratar.ConverterPrimeiraLetraDoNomeParaMaiuscula(mensagem.NomeDoDestinatario);
                            }
                            else
                            {
                                nomeDoContato = mensagem.NomeDoDestinatario;
                            }
                            string mensgemTratada = Tratar.SubstituirVariaveisDaMensagem(mensagem.Mensagem, mensagem.Tratamento, nomeDoContato, mensagem.Cognome, mensagem.Conjuge, mensagem.Variavel1, mensagem.Variavel2, mensagem.Variavel3, mensagem.Variavel4, mensagem.Variavel5, mensagem.Variavel6, mensagem.Variavel7, mensagem.Variavel8, mensagem.Variavel9, mensagem.Variavel10, mensagem.DataParaEnvio);
                            var script = MasterForm.ScriptDoWhatsApp.EnviarTextoImagem;
                            mensgemTratada = mensgemTratada.Replace(" 00:00:00", "");
                            string base64String = "";
                            
                            // Each file is decoded with GDI+ and saved back in its own RawFormat
                            // to get the bytes. A file that is not an image throws here, ending
                            // the loop with false after the earlier images were already sent.
                            using (Image image = Image.FromFile(file.FullName))
                            {
                                using (MemoryStream m = new MemoryStream())
                                {
                                    image.Save(m, image.RawFormat);
                                    byte[] imageBytes = m.ToArray();

                                    // Convertendo o array de bytes para base64
                                    base64String = "data:image/jpeg;base64," + Convert.ToBase64String(imageBytes);
                                }
                            }
                            // JavaScriptStringEncode escapes quotes, backslashes and line breaks,
                            // so the caption can sit inside the single-quoted JavaScript literal
                            // without the manual newline replacement that EnviarTexto uses.
                            mensgemTratada = System.Web.HttpUtility.JavaScriptStringEncode(mensgemTratada);
                            await InvokeAsync(contaWhatsApp, async () =>
                            {
                                Thread.Sleep(500);
                                var _script0 = @"(async() => {
                                    WPP.chat.sendFileMessage(
                                     '" + numeroDetinatario + @"',
                                     '" + base64String + @"',
                                     {type: 'image',
                                       caption: '" + mensgemTratada + @"', // Optional
                                       isViewOnce: false,
                                        createChat: true
                                    })            
                                    })()";

                                var resultado33 = await browser.CoreWebView2.ExecuteScriptWithResultAsync(_script0);
                                // The two-second pause after each captioned send mirrors the one
                                // after the uncaptioned sends, spacing consecutive images from
                                // this loop.
                                Thread.Sleep(2000);
                            });
                        }
                        else
                        {
                            var script = MasterForm.ScriptDoWhatsApp.EnviarTextoImagem;
                            string base64String = "";
                            
                            using (Image image = Image.FromFile(file.FullName))
                            {
                                using (MemoryStream m = new MemoryStream())
                                {
                                    image.Save(m, image.RawFormat);
                                    byte[] imageBytes = m.ToArray();

                                    // Convertendo o array de bytes para base64
                                    base64String = "data:image/jpeg;base64," + Convert.ToBase64String(imageBytes);
                                }
                            }
                            await InvokeAsync(contaWhatsApp, async () =>
                            {
                                var _script0 = @"(async() => {
                                    WPP.chat.sendFileMessage(
                                     '" + numeroDetinatario + @"',
                                     '" + base64String + @"',
                                     {type: 'image',
                                       caption: '', // Optional
                                       isViewOnce: false,
                                        createChat: true
                                     })
                                    })();";
                                var resultado33 = await browser.CoreWebView2.ExecuteScriptWithResultAsync(_script0);
                            });

                            Thread.Sleep(2000);
                        }
                        contagemDeImegensEnviadas++;
                    }
                }
                else
                {
                    // Single-image path: same personalization and encoding as the last folder
                    // image, but the file comes from CaminhoDaImagem.
                    string nomeDoContato = "";
                    if (MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula)
                    {
                        nomeDoContato = Tratar.ConverterPrimeiraLetraDoNomeParaMaiuscula(mensagem.NomeDoDestinatario);
                    }
                    else
                    {
                        nomeDoContato = mensagem.NomeDoDestinatario;
                    }
                    string mensgemTratada = Tratar.SubstituirVariaveisDaMensagem(mensagem.Mensagem, mensagem.Tratamento, nomeDoContato, mensagem.Cognome, mensagem.Conjuge, mensagem.Variavel1, mensagem.Variavel2, mensagem.Variavel3, mensagem.Variavel4, mensagem.Variavel5, mensagem.Variavel6, mensagem.Variavel7, mensagem.Variavel8, mensagem.Variavel9, mensagem.Variavel10, mensagem.DataParaEnvio);
                    var script = MasterForm.ScriptDoWhatsApp.EnviarTextoImagem;
                    string base64String = "";
                    
                    using (Image image = Image.FromFile(mensagem.CaminhoDaImagem))
                    {
                        using (MemoryStream m = new MemoryStream())
                        {
                            image.Save(m, image.RawFormat);
                            byte[] imageBytes = m.ToArray();

                            // Convertendo o array de bytes para base64
                            base64String = "data:image/jpeg;base64," + Convert.ToBase64String(imageBytes);
                        }
                    }
                    // The doubled-suffix cleanup is applied only in this single-image path; the
                    // folder path uses the address as it arrived.
                    numeroDetinatario = numeroDetinatario.Replace("@c.us@c.us", "@c.us");
                    mensgemTratada = System.Web.HttpUtility.JavaScriptStringEncode(mensgemTratada);
                    await InvokeAsync(contaWhatsApp, async () =>
                    {
                        var _script0 = @"(async() => {
                                    WPP.chat.sendFileMessage(
                                     '" + numeroDetinatario + @"',
                                     '" + base64String + @"',
                                     {type: 'image',
                                        caption: '" + mensgemTratada + @"',
                                       isViewOnce: false,
                                        createChat: true                                    
                                    });            
                                    })()";

                        var resultado33 = await browser.CoreWebView2.ExecuteScriptWithResultAsync(_script0);
                        Thread.Sleep(2000);
                    });


                }


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Sends the campaign's single document from the documents folder, picking the first of
        /// five extensions that exists. Video is re-encoded by ProcessarAsync, and audio goes out
        /// as a text message followed by the file. A PDF becomes a document, and the fallback reads
        /// a file with no extension. Returns false on any exception and true otherwise.
        /// </summary>
        private static async Task<bool> EnviarDocumento(this ContaWhatsApp01 contaWhatsApp, MensagemSolicitada mensagem, WebView2 browser)
        {
            try
            {
                string numeroDetinatario = mensagem.TelefoneDoDestinatario;
                string nomeDoContato = "";
                if (MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula)
                {
                    nomeDoContato = Tratar.ConverterPrimeiraLetraDoNomeParaMaiuscula(mensagem.NomeDoDestinatario);
                }
                else
                {
                    nomeDoContato = mensagem.NomeDoDestinatario;
                }
                string mensgemTratada = Tratar.SubstituirVariaveisDaMensagem(mensagem.Mensagem, mensagem.Tratamento, nomeDoContato, mensagem.Cognome, mensagem.Conjuge, mensagem.Variavel1, mensagem.Variavel2, mensagem.Variavel3, mensagem.Variavel4, mensagem.Variavel5, mensagem.Variavel6, mensagem.Variavel7, mensagem.Variavel8, mensagem.Variavel9, mensagem.Variavel10, mensagem.DataParaEnvio);
                mensgemTratada = System.Web.HttpUtility.JavaScriptStringEncode(mensgemTratada);
                string base64String = "";

                string fileDataType = "";
                string fileExtention = "";
                string type = "";
                // The checks run in the order pdf, ogg, m4a, mp3, mp4, and the first existing file
                // wins. A campaign with both a .pdf and an .mp4 sends only the PDF.
                if (System.IO.File.Exists(CaminhoLocal.Mapear($@"C:\EvnoVex\BootWhats\documentos\{mensagem.CampanhaId}.pdf")))
                {
                    fileDataType = "data:application/pdf;base64,";
                    fileExtention = ".pdf";
                    type = "pdf";
                }
                else if (System.IO.File.Exists(CaminhoLocal.Mapear($@"C:\EvnoVex\BootWhats\documentos\{mensagem.CampanhaId}.ogg")))
                {
                    fileDataType = "data:audio/ogg;base64,";
                    fileExtention = ".ogg";
                    type = "audio";
                }
                else if (System.IO.File.Exists(CaminhoLocal.Mapear($@"C:\EvnoVex\BootWhats\documentos\{mensagem.CampanhaId}.m4a")))
                {
                    // For the audio types fileDataType is not used later; the audio branch takes
                    // its MIME type from ConvertFileToBase64's sniffing.
                    fileDataType = "data:audio/ogg;base64,";
                    fileExtention = ".m4a";
                    type = "audio";
                }
                else if (System.IO.File.Exists(CaminhoLocal.Mapear($@"C:\EvnoVex\BootWhats\documentos\{mensagem.CampanhaId}.mp3")))
                {
                    fileDataType = "data:audio/mp3;base64,";
                    fileExtention = ".mp3";
                    type = "audio";
                }
                else if (System.IO.File.Exists(CaminhoLocal.Mapear($@"C:\EvnoVex\BootWhats\documentos\{mensagem.CampanhaId}.mp4")))
                {
                    fileDataType = "data:video/mp4;base64,";
                    fileExtention = ".mp4";
                    type = "video";
                }


                // ProcessarAsync already returns a complete "data:video/mp4;base64,…" URI, so no
                // prefix is added here. An ffmpeg failure throws and makes this method return
                // false.
                if (type == "video")
                {
                    // Processar para reduzir o tamanho e gerar Base64 (usando FFmpeg local)
                    string base64DataUri = await ProcessarAsync(CaminhoLocal.Mapear($@"C:\EvnoVex\BootWhats\documentos\{mensagem.CampanhaId}{fileExtention}"), mensagem.CampanhaId.ToString());
                    base64String = base64DataUri;
                    Thread.Sleep(1000);
                    await InvokeAsync(contaWhatsApp, async () =>
                    {
                        var _script0 = @"(async() => {
                            WPP.chat.sendFileMessage(
                             '" + numeroDetinatario + @"',
                             '" + base64String + @"',
                             {type: 'video',
                               caption: '" + mensgemTratada + @"', // Optional
                               isViewOnce: false,
                               createChat: true
                             })
                            })()";
                        var resultado33 = await browser.CoreWebView2.ExecuteScriptWithResultAsync(_script0);
                    });

                }
                else if (type == "audio")
                {
                    // The file's existence was checked above, so the data URI is built from the
                    // sniffed bytes rather than being null.
                    var base64 = ConvertFileToBase64(CaminhoLocal.Mapear($@"C:\EvnoVex\BootWhats\documentos\{mensagem.CampanhaId}{fileExtention}"));
                    await InvokeAsync(contaWhatsApp, async () =>
                    {
                        Thread.Sleep(800);
                        // The caption is sent as its own text message before the file, and the
                        // file itself goes out with an empty caption.
                        var script = @"(async() => {
                        WPP.chat.sendTextMessage('" + numeroDetinatario + @"', '" + mensgemTratada + @"', 
                        {
                            createChat: true
                        });            
                        })()";
                        var result = await browser.CoreWebView2.ExecuteScriptWithResultAsync(script);
                        Thread.Sleep(800);
                        var _script0 = @"(async() => {
                            WPP.chat.sendFileMessage(
                             '" + numeroDetinatario + @"',
                             '" + base64 + @"',
                             {type: 'audio',
                                caption: '', // Optional
                               isPtt: false,
                               createChat: true
                             })
                            })()";
                        var resultado3311 = await browser.CoreWebView2.ExecuteScriptWithResultAsync(_script0);

                        Thread.Sleep(2000);
                    });

                }
                else if (type == "pdf")
                {
                    fileDataType = "data:application/pdf;base64,";
                    fileExtention = ".pdf";

                    // Reads the whole PDF into memory and prefixes the PDF data-URI header.
                    using (Stream arqPdf = System.IO.File.OpenRead(CaminhoLocal.Mapear($@"C:\EvnoVex\BootWhats\documentos\{mensagem.CampanhaId}{fileExtention}")))
                    {
                        byte[] dadosVideo = new byte[arqPdf.Length];
                        arqPdf.Read(dadosVideo, 0, (int)arqPdf.Length);
                        arqPdf.Close();
                        base64String = fileDataType + Convert.ToBase64String(dadosVideo);
                    }
                    // Only a bare number gets "@c.us"; addresses that already contain "@", such as
                    // lid or group ids, pass unchanged.
                    if (!numeroDetinatario.Contains("@"))
                        numeroDetinatario = numeroDetinatario + "@c.us";

                    Thread.Sleep(2000);

                    await InvokeAsync(contaWhatsApp, async () =>
                    {
                        var _script0 = @"(async() => {
                            WPP.chat.sendFileMessage(
                             '" + numeroDetinatario + @"',
                             '" + base64String + @"',
                             {type: 'document',
                               caption: '" + mensgemTratada + @"', // Optional
                               isViewOnce: false,
                                 createChat: true
                             })
                            })()";
                        var resultado33 = await browser.CoreWebView2.ExecuteScriptWithResultAsync(_script0);
                    });

                }
                else
                {
                    // Reached when none of the five files exists. fileExtention is still empty, so
                    // the path has no extension, and the base64 is sent without a data-URI header.
                    // If that file is also missing, ReadAllBytes throws and the method returns
                    // false.
                    byte[] fileBytes = File.ReadAllBytes(CaminhoLocal.Mapear($@"C:\EvnoVex\BootWhats\documentos\{mensagem.CampanhaId}{fileExtention}"));
                    string base64String2 = Convert.ToBase64String(fileBytes);
                    Thread.Sleep(2000);

                    await InvokeAsync(contaWhatsApp, async () =>
                    {
                        var _script0 = @"(async() => {
                            WPP.chat.sendFileMessage(
                             '" + numeroDetinatario + @"',
                             '" + base64String2 + @"',
                             {type: 'document',
                                caption: '" + mensgemTratada + @"', // Optional
                               isViewOnce: false,
                                 createChat: true
                             })
                            })()";
                        var resultado33 = await browser.CoreWebView2.ExecuteScriptWithResultAsync(_script0);
                    });

                }


                // Every successful path ends with this two-second pause before returning true.
                Thread.Sleep(2000);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Executes the final send for EnviarTexto. With base64 set it runs the EnviarArquivo
        /// template and then sends the file through sendFileMessage. Otherwise it sends the text
        /// through sendTextMessage with createChat enabled, so a chat that does not exist yet is
        /// opened.
        /// </summary>
        private static async Task ProcessarEnvioMensagem(ContaWhatsApp01 contaWhatsApp, WebView2 browser, string mensgemTratada, string numeroDetinatario, string nomeArquivo = null, string base64 = null)
        {
            // Escapes apostrophes for the single-quoted JavaScript literal, so "It's" becomes
            // "It\'s". Line breaks were already turned into escape sequences by the caller.
            mensgemTratada = mensgemTratada.Replace("'", "\\'");

            // An empty text is replaced by whatever Tratar.CumprimentoPeriodododia returns,
            // followed by "!".
            if (string.IsNullOrEmpty(mensgemTratada))
            {
                mensgemTratada = Tratar.CumprimentoPeriodododia() + "!";
            }

            string script = MasterForm.ScriptDoWhatsApp.EnviarNoChatScript;

            // With an attachment only the file is sent, with an empty caption; the text, including
            // the greeting fallback, goes out only in the text branch.
            if (!string.IsNullOrEmpty(base64))
            {
                Thread.Sleep(1000);

                string scriptEnviarArquivo = MasterForm.ScriptDoWhatsApp.EnviarArquivo;
                await InvokeAsync(contaWhatsApp, async () =>
                {
                    // Fills the _sBase64_ and _nome_ placeholders of the EnviarArquivo template,
                    // for example with a PNG data URI and "arquivo.png", then runs it. The
                    // substitution happens inside the delegate on the form's thread.
                    scriptEnviarArquivo = scriptEnviarArquivo.Replace("_sBase64_", base64).Replace("_nome_", nomeArquivo);
                    var resultado = await browser.CoreWebView2.ExecuteScriptAsync(scriptEnviarArquivo);
                });

                // After the template script, the same data URI is sent through sendFileMessage
                // with type image.
                await InvokeAsync(contaWhatsApp, async () =>
                {
                    string scriptArquivo = @"(async() => {
                    WPP.chat.sendFileMessage(
                     '" + numeroDetinatario + @"',
                     '" + base64 + @"',
                     {type: 'image',
                       caption: '', // Optional
                       isViewOnce: false,
                       createChat: true
                    });            
                   })()";
                    var result = await browser.CoreWebView2.ExecuteScriptWithResultAsync(scriptArquivo);
                });

            }
            else
            {
                await InvokeAsync(contaWhatsApp, async () =>
                {
                    string scriptTexto = @"(async() => {
                   WPP.chat.sendTextMessage('" + numeroDetinatario + @"', '" + mensgemTratada + @"', 
                   {
                       createChat: true
                   });            
                   })()";
                    var result = await browser.CoreWebView2.ExecuteScriptWithResultAsync(scriptTexto);
                });

            }
        }
        /// <summary>
        /// Returns a "data:&lt;type&gt;;base64,…" URI for the file, or null when the file does not
        /// exist. A non-null mimeType skips sniffing, so callers can force the header.
        /// </summary>
        public static string ConvertFileToBase64(string filePath, string mimeType = null)
        {
            if (File.Exists(filePath))
            {
                // Lê o arquivo e converte para Base64
                byte[] fileBytes = File.ReadAllBytes(filePath);
                string base64String = Convert.ToBase64String(fileBytes);

                // Determina o MIME type se não fornecido
                if (mimeType == null)
                {
                    // Decodes the string back into the same bytes before handing them to
                    // GetMimeType.
                    fileBytes = Convert.FromBase64String(base64String);
                    mimeType = GetMimeType(fileBytes);
                }

                // Monta o Base64 final com o MIME type antecedendo
                string finalBase64 = $"data:{mimeType};base64,{base64String}";
                return finalBase64;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Identifies content by its bytes, not by file name. It tries a GDI+ image decode first,
        /// then the PDF, MP3, WAV and OGG signatures, and falls back to "application/octet-stream".
        /// </summary>
        public static string GetMimeType(byte[] fileBytes)
        {
            try
            {
                // Verifica assinaturas de imagem
                using (var ms = new MemoryStream(fileBytes))
                {
                    // Non-image data makes Image.FromStream throw, and the empty catch moves on.
                    // An image GDI+ can open in a format not listed below also leaves the using
                    // blocks and continues to the signature checks.
                    using (var img = Image.FromStream(ms))
                    {
                        if (ImageFormat.Jpeg.Equals(img.RawFormat)) return "image/jpeg";
                        if (ImageFormat.Png.Equals(img.RawFormat)) return "image/png";
                        if (ImageFormat.Gif.Equals(img.RawFormat)) return "image/gif";
                        if (ImageFormat.Bmp.Equals(img.RawFormat)) return "image/bmp";
                        if (ImageFormat.Tiff.Equals(img.RawFormat)) return "image/tiff";
                    }
                }
            }
            catch
            {
                // Não é imagem, segue para outras verificações
            }

            // Verifica assinatura de PDF (começa com "%PDF")
            if (fileBytes.Length >= 4 &&
                fileBytes[0] == 0x25 && fileBytes[1] == 0x50 &&
                fileBytes[2] == 0x44 && fileBytes[3] == 0x46)
            {
                return "application/pdf";
            }

            // Verifica MP3: pode começar com "ID3" (0x49 0x44 0x33) ou o sync word típico (0xFF 0xFB ou 0xFF 0xF3 etc.)
            if (fileBytes.Length >= 4)
            {
                // Checa "ID3"
                if (fileBytes[0] == 0x49 && fileBytes[1] == 0x44 && fileBytes[2] == 0x33 ||
                    // Checa o início de um frame MPEG (primeiros 11 bits = 1)
                    (fileBytes[0] == 0xFF && (fileBytes[1] & 0xE0) == 0xE0))
                {
                    // && binds tighter than ||, so this matches either the three-byte tag prefix
                    // or a frame whose first byte is all ones and whose second byte has its top
                    // three bits set.
                    return "audio/mpeg";
                }

                // Verifica WAV: "RIFF" + "WAVE"
                if (fileBytes[0] == 0x52 && fileBytes[1] == 0x49 && fileBytes[2] == 0x46 && fileBytes[3] == 0x46 &&
                    fileBytes.Length >= 12 && fileBytes[8] == 0x57 && fileBytes[9] == 0x41 &&
                    fileBytes[10] == 0x56 && fileBytes[11] == 0x45)
                {
                    // The length test for twelve bytes comes after the first four indexes, which
                    // the outer four-byte guard protects. A four-byte "RIFF" input therefore stops
                    // before reading bytes 8 to 11.
                    return "audio/wav";
                }

                // Verifica OGG: começa com "OggS"
                if (fileBytes[0] == 0x4F && fileBytes[1] == 0x67 && fileBytes[2] == 0x67 && fileBytes[3] == 0x53)
                {
                    // Inputs shorter than four bytes, including an empty array, skip every
                    // signature test and end with the generic type below.
                    return "audio/ogg";
                }
            }

            // Caso não tenha identificado, devolve um "binary" genérico
            return "application/octet-stream";
        }




        /// <summary>
        /// Re-encodes a video with ffmpeg into the output folder under the given id and returns it
        /// as an MP4 data URI. It runs synchronously despite being async, blocking until ffmpeg
        /// exits. A non-zero exit code ends in an exception.
        /// </summary>
        private static async Task<string> ProcessarAsync(string inputPath, string id)
        {
            string ffmpegPath = CaminhoLocal.Mapear(@"C:/EvnoVex/BootWhats/video/ffmpeg.exe");
            string outputPath = CaminhoLocal.Mapear(@"C:/EvnoVex/BootWhats/video/saida/" + id + ".mp4");

            // The output is keyed only by id, so an existing output file is returned as is, even
            // if the input video changed since it was made.
            if (File.Exists(outputPath))
            {
                byte[] outputBytes = File.ReadAllBytes(outputPath);

                // Convertendo para Base64
                string outputBase64 = Convert.ToBase64String(outputBytes);
                return "data:video/mp4;base64," + outputBase64;
            }

            Process myProcess = new System.Diagnostics.Process();

            // Without the bundled executable, the bare name "ffmpeg" is used, which Process.Start
            // resolves through the PATH search.
            myProcess.StartInfo.FileName = File.Exists(ffmpegPath) ? ffmpegPath : "ffmpeg";

            // H.264 video at CRF 25 and 25 fps with yuv420p, plus AAC audio at 64k. The scale
            // filter rounds each dimension down to an even number, which yuv420p needs, so a
            // 1281x721 input becomes 1280x720.
            myProcess.StartInfo.Arguments = "-i \"" + inputPath + "\"  -vcodec h264 -crf 25 -pix_fmt yuv420p -acodec aac -r 25 -b:a 64k -vf scale=trunc(iw/2)*2:trunc(ih/2)*2 -f mp4 \"" + outputPath + "\"";
            myProcess.StartInfo.UseShellExecute = false;
            myProcess.StartInfo.CreateNoWindow = false;
            myProcess.StartInfo.RedirectStandardOutput = false;

            myProcess.Start();
            // WaitForExit blocks the calling thread for the whole encode; a long video holds the
            // caller until ffmpeg finishes.
            myProcess.WaitForExit();

            if (myProcess.ExitCode == 0)
            {
                byte[] outputBytes = File.ReadAllBytes(outputPath);

                // Convertendo para Base64
                string outputBase64 = Convert.ToBase64String(outputBytes);
                return "data:video/mp4;base64," + outputBase64;
            }
            else
            {
                string errorMessage = await myProcess.StandardError.ReadToEndAsync();
                throw new Exception(errorMessage);
            }
        }







        /// <summary>
        /// Sends one solicited message and reports whether the recipient was found on WhatsApp. It
        /// cleans the name and text, resolves the recipient, then sends text, image and document
        /// content according to the message flags. A PDF whose name contains AnexoId may follow.
        /// The return value reflects only the lookup; results of the individual sends are not
        /// checked.
        /// </summary>
        public static async Task<bool> EnviarMensagemAsync(this ContaWhatsApp01 contaWhatsApp, MensagemSolicitada mensagem, WebView2 browser)
        {
            // Replace removes one space from each pair of spaces, so "Ana  Maria " becomes "Ana
            // Maria", while a run of three spaces becomes two. TrimEnd drops the trailing space.
            mensagem.NomeDoDestinatario = mensagem.NomeDoDestinatario.Replace("  ", " ").TrimEnd();
            // Stripping the zero time from the template itself complements the same strip the
            // senders apply after substitution.
            mensagem.Mensagem = mensagem.Mensagem.Replace(" 00:00:00", "");
            bool retorno = false;

            Thread.Sleep(500);
            TestarSeNumeroEhWaModel retornoTestarNumero = await contaWhatsApp.TestarSeNumeroEhWaAsync(mensagem, browser);


            Thread.Sleep(1000);
            var _clientId = MasterForm.InformacaoDoSistema.LicencaEmUsoId.ToString();
            // The notification is keyed by the license id and is sent for every message, whether
            // or not the number turned out to be WhatsApp.
            await PushService.PushService.SendNotificationMessageWhatApp(_clientId);


            Thread.Sleep(500);
            if (retornoTestarNumero.EhWhatsApp)
            {
                // PEGAR O WID
                string numeroWid = retornoTestarNumero.NumeroWid.Split('@')[0];
                numeroWid = Tratar.Tratartelefone(numeroWid, MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString(), true);
                // Overwrites the recipient with the resolved lid, wid or group id, so the senders
                // below address that instead of the original phone text.
                mensagem.TelefoneDoDestinatario = retornoTestarNumero.Numero;
                mensagem.TelefoneDoDestinatarioWid = numeroWid;

                if (mensagem.SomenteTexto)
                {
                    await EnviarTexto(contaWhatsApp, mensagem, browser);

                }
                else
                {
                    // Image and document flags are independent, so both can be sent for one
                    // message, image first; their true/false results are ignored.
                    if (mensagem.ImagemEmAnexo)
                       await EnviarTextoMedia(contaWhatsApp, mensagem, browser);
                    if(mensagem.DocumentoEmAnexo)
                      await EnviarDocumento(contaWhatsApp, mensagem, browser);


                }

                string base64String = "";
                string fileDataType = "";
                string fileExtention = "";
                // Pause between the main content and the optional attachment below.
                Thread.Sleep(2500);
                if (!string.IsNullOrEmpty(mensagem.AnexoId))
                {
                    string numeroDetinatario = mensagem.TelefoneDoDestinatario;
                    // The folder is created when missing, so GetFiles returns an empty list
                    // instead of throwing.
                    string caminhoDaPasta = CaminhoLocal.Mapear(@"C:\EvnoVex\Anexos");

                    if (!Directory.Exists(caminhoDaPasta))
                        Directory.CreateDirectory(caminhoDaPasta);

                    // Obtém todos os arquivos PDF na pasta
                    string[] arquivos = Directory.GetFiles(caminhoDaPasta, "*.pdf");
                    string caminhoAnexo = "";

                    // Percorre os arquivos e verifica se o nome contém a palavra chave
                    foreach (var arquivo in arquivos)
                    {
                        // The test runs against the full path, and a later match overwrites an
                        // earlier one. With AnexoId "A12" and files "A12.pdf" and "A123.pdf",
                        // whichever GetFiles lists last is sent.
                        if (arquivo.Contains(mensagem.AnexoId))
                        {

                            caminhoAnexo = Path.GetFileName(arquivo);
                        }
                    }

                    // With no match, caminhoAnexo is empty and the path points at the folder
                    // itself. File.Exists is false for a directory, so nothing is sent.
                    if (System.IO.File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\Anexos\" + caminhoAnexo)))
                    {
                        fileDataType = "data:application/pdf;base64,";
                        fileExtention = ".pdf";
                        numeroDetinatario = numeroDetinatario.Replace("@c.us@c.us", "@c.us");
                        using (Stream arqPdf = System.IO.File.OpenRead(CaminhoLocal.Mapear(@"C:\EvnoVex\Anexos\" + caminhoAnexo)))
                        {
                            byte[] dadosVideo = new byte[arqPdf.Length];
                            arqPdf.Read(dadosVideo, 0, (int)arqPdf.Length);
                            arqPdf.Close();
                            base64String = fileDataType + Convert.ToBase64String(dadosVideo);
                        }

                        Thread.Sleep(2000);

                        await InvokeAsync(contaWhatsApp, async () =>
                        {
                            Thread.Sleep(500);
                            // The caption is the AnexoId followed by ".pdf", so "NF123" is
                            // captioned "NF123.pdf".
                            var _script0 = @"(async() => {
                                    WPP.chat.sendFileMessage(
                                     '" + numeroDetinatario + @"',
                                     '" + base64String + @"',
                                     {type: 'document',
                                       caption: '" + mensagem.AnexoId + @".pdf', 
                                       isViewOnce: false,
                                       createChat: true
                                    })            
                                    })()";
                            var resultado33 = await browser.CoreWebView2.ExecuteScriptWithResultAsync(_script0);
                            Thread.Sleep(2000);
                        });

                        Thread.Sleep(2000);
                    }
                }

                // True means only that the lookup found WhatsApp. A failed text, image, document
                // or attachment send still returns true here.
                retorno = true;
            }
            else
            {
                // On the not-WhatsApp path, Numero is preferred over NumeroWid. Every result built
                // by TestarSeNumeroEhWaAsync sets Numero, so NumeroWid is a second choice.
                string numeroWid = "";
                if(retornoTestarNumero.Numero != null)
                {
                    numeroWid = retornoTestarNumero.Numero.Split('@')[0];
                }
                else if (retornoTestarNumero.NumeroWid != null)
                {
                    numeroWid = retornoTestarNumero.NumeroWid.Split('@')[0];
                }

                // Only TelefoneDoDestinatarioWid is updated here; TelefoneDoDestinatario keeps its
                // original value.
                numeroWid = Tratar.Tratartelefone(numeroWid, MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString(), true);
                mensagem.TelefoneDoDestinatarioWid = numeroWid;
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Runs the ClicarEnviar script on the form's thread and always returns true, whatever the
        /// script reports.
        /// </summary>
        private static async Task<bool> botaoEnviar(this ContaWhatsApp01 contaWhatsApp, WebView2 browser)
        {
            await InvokeAsync(contaWhatsApp, async () =>
            {
                var jsEnviar = MasterForm.ScriptDoWhatsApp.ClicarEnviar;
                var resultadojsEnviar = await browser.CoreWebView2.ExecuteScriptAsync(jsEnviar);
            });
            return true;
        }

        /// <summary>
        /// Returns the serialized ids of chats whose t is later than one day before now. The
        /// listing script is downloaded on every call, and the method blocks on the script result.
        /// </summary>
        public static List<string> RetornarTodosIdSerializedDosChats(WebView2 browser)
        {
            List<string> idSerializeds = new List<string>();

            // GetFileViaHttp blocks while downloading, and a network failure throws out of this
            // method.
            string newTestHandlerWHatsApp = Encoding.UTF8.GetString(GetFileViaHttp(CaminhoLocal.Endereco($"http://repositorio.example/repositorio/bootwhats/scripts/ListarTodosChats.js")));
            System.Threading.Thread.Sleep(1000);

            // .Result blocks the calling thread until the page returns the value of the script.
            var js = browser.CoreWebView2.ExecuteScriptWithResultAsync(newTestHandlerWHatsApp);



            // ResultAsJson is the JSON text of the value; an empty list comes back as "[]", which
            // the check below turns into an empty result.
            var resultadoSTR = js.Result.ResultAsJson;

            if (resultadoSTR != "[]")
            {
                if(resultadoSTR != null)
                {
                    var resultadoJson = Newtonsoft.Json.JsonConvert.DeserializeObject<List<chat>>(resultadoSTR);

                    // Each chat's t is converted with Convert.ToInt64 and compared with
                    // Util.ConvertToTimestamp of now minus one day; only later values are kept.
                    var todosChats = resultadoJson.Where(x => Convert.ToInt64(x.t) > Util.ConvertToTimestamp(DateTime.Now.AddDays(-1)));

                    foreach (var item in todosChats)
                    {
                        idSerializeds.Add(item.id._serialized);    
                    }
                }
            }

            return idSerializeds;
        }

        /// <summary>
        /// Returns the messages of one chat as listed by a downloaded script. Ids containing "g.us"
        /// are skipped and give an empty list.
        /// </summary>
        public static List<messages> RetornarTodasMensagensDeUmChat(WebView2 browser, string idSerialized)
        {
            List<messages> mensagens = new List<messages>();

            string newTestHandlerWHatsApp = Encoding.UTF8.GetString(GetFileViaHttp(CaminhoLocal.Endereco($"http://repositorio.example/repositorio/bootwhats/scripts/ConversasDeUmChat.js")));
            // The _id_ placeholder in the downloaded script is replaced with the chat id before it
            // runs.
            newTestHandlerWHatsApp = newTestHandlerWHatsApp.Replace("_id_", idSerialized);
            if(!idSerialized.Contains("g.us"))
            {
                var js = browser.CoreWebView2.ExecuteScriptWithResultAsync(newTestHandlerWHatsApp);

                var resultadoSTR = js.Result.ResultAsJson;

                // Both "[]" and "null" from the page produce an empty list instead of a
                // deserialization.
                if(resultadoSTR != "[]")
                {
                    if (resultadoSTR != "null")
                    {
                        var resultadoJson = Newtonsoft.Json.JsonConvert.DeserializeObject<List<messages>>(resultadoSTR);
                        foreach (var item in resultadoJson)
                        {
                            mensagens.Add(item);
                        }
                    }
                }
            }

            

            return mensagens;
        }
        /// <summary>
        /// Runs a synchronous action on the form's thread. Async lambdas in this class bind to the
        /// Func&lt;Task&gt; overload instead, because C# prefers the conversion whose inferred
        /// return type is Task.
        /// </summary>
        private static async Task InvokeAsync(this ContaWhatsApp01 contaWhatsApp, Action action)
        {
            if (contaWhatsApp.InvokeRequired)
            {
                // FromAsync wraps the IAsyncResult of BeginInvoke, and EndInvoke completes the
                // task, rethrowing any exception the action raised.
                await Task.Factory.FromAsync(contaWhatsApp.BeginInvoke(action), contaWhatsApp.EndInvoke);
            }
            else
                action();
        }
        /// <summary>
        /// Awaits the asynchronous action on the form's UI thread, as PrincipaisServico does.
        /// </summary>
        private static Task InvokeAsync(this ContaWhatsApp01 contaWhatsApp, Func<Task> action) => PrincipaisServico.InvokeAsync(contaWhatsApp, action);

        /// <summary>
        /// Returns the chats the MensagensNaoLidas script reports, blocking on the result; "[]" and
        /// "null" both give an empty list.
        /// </summary>
        public static List<chat> ListarChatsComNovasMensagemDoWa(WebView2 browser)
        {
            List<chat> chats = new List<chat>();

            var js = MasterForm.ScriptDoWhatsApp.MensagensNaoLidas;
            var resultadoJs = browser.CoreWebView2.ExecuteScriptWithResultAsync(js).Result;

            var resultadoSTR = resultadoJs.ResultAsJson;

            if (resultadoSTR == "[]")
                return chats;
            else
            {
                if (resultadoSTR == "null")
                    return chats;
                else
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<List<chat>>(resultadoSTR);
            }
        }

        /// <summary>
        /// Downloads the whole resource into memory synchronously. WebClient throws a WebException
        /// on failure, and the client is disposed after the call.
        /// </summary>
        public static byte[] GetFileViaHttp(string url)
        {
            using (WebClient wc = new WebClient())
            {
                return wc.DownloadData(url);
            }
        }
    }
}
