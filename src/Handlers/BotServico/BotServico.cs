/*
 * Drives the chatbot's replies inside the embedded browser. For each incoming text it checks the
 * configured service hours, parses the customer's number and moves a per-chat position through a
 * tree of options. Each reply is sent by filling placeholders in a script template from
 * MasterForm.ScriptDoWhatsApp and running it in the WebView2. The chat's position lives in
 * NivelOpcaoDaEscolhaFeita and OpcaoDaEscolhaAtualId of WaChat; it is read from the object passed
 * in and written back through WaChatRepository. Option lists come mostly from the cached
 * MasterForm.InformacoeDoChatBot, and most sends block on the script task so replies and state
 * updates happen in order.
 */
using BootWhats.Handlers.BotServico.WaChatServico;
using BootWhats.Handlers.Enum;
using BootWhats.Handlers.Uteis;
using BootWhats.Handlers.WhatsAppServico;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;


namespace BootWhats.Handlers.BotServico
{
    /// <summary>
    /// Stateless entry points. Everything they need comes from the browser control, the MasterForm
    /// static settings and the repositories.
    /// </summary>
    public class BotServico
    {
        public static void SalvarSeNecessarioTodasConversasDoWhatsApp(Microsoft.Web.WebView2.WinForms.WebView2 browser, Forms.WaitWindowLoading.WaitWindowEventArgs e)
        {
            // Passes the browser and the progress event args straight through, so the wait window
            // can report on the bulk save.
            WaSalvarSeNecessarioTodasConversasDoWhatsAppServico.Executar(browser, e);
        }


        public static void VerificarSeHaNovaMensagemDoWa(Microsoft.Web.WebView2.WinForms.WebView2 browser)
        {
            // Each returned chat is stored by its serialized id. The Count check only skips the
            // loop, which would do nothing on an empty list anyway.
            var chats = WhatsAppServico.WhatsAppServico.ListarChatsComNovasMensagemDoWa(browser);
            if (chats.Count > 0)
            {
                foreach (var item in chats)
                {
                    WaSalvarNovosChatsServico.Executar(browser, item.id._serialized);
                }
            }
        }


        private static DateTime ConverterParaDataDeHoje(DateTime date)
        {
            // Keeps only the hour and minute of a configured time and puts them on today's date,
            // so they can be compared with DateTime.Now. Seconds are dropped: a stored 08:30:45
            // becomes today at 08:30. The text is parsed with the current culture, so its
            // day/month order has to match the format written here.
            return Convert.ToDateTime(String.Format("{0:dd/MM/yyy} {1}:{2}", DateTime.Now.Date, date.Hour, date.Minute));
        }


        /// <summary>
        /// DayOfWeek casts to 0 for Sunday through 6 for Saturday. Each day group has its own
        /// enabled flag, opening hours and optional break. The result is true only inside the
        /// opening hours and outside the break. Example: open 08:00–18:00 with a break 12:00–13:00.
        /// At 12:30 neither break test passes, so the result is false. At exactly 12:00 or 13:00
        /// the bounds are inclusive, so the result is true.
        /// </summary>
        private static bool SeEstaNoHorarioDeAtendimento()
        {
            var dataDoDia = DateTime.Now;
            var dia = (int)dataDoDia.DayOfWeek;
            if (dia == 6)
            {

                if (!MasterForm.InformacaoDoSistema.AtendimentoSabAtivo) { return false; }
                var horarioInicio = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoSabHorarioInicio);
                var horarioFim = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoSabHorarioFim);
                var intervaloInicio = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoSabIntervaInicio);
                var intervaloFim = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoSabIntervaFim);
                // Both the opening and closing bounds are inclusive, so 18:00 exactly still counts
                // as in service.
                if (dataDoDia >= horarioInicio && dataDoDia <= horarioFim)
                {
                    //Não tem intervalo
                    if (intervaloInicio.Hour == 0 && intervaloFim.Hour == 0) { return true; }
                    // Reached only when a break is configured; being at or before its start, or at
                    // or after its end, counts as served.
                    if (dataDoDia <= intervaloInicio || dataDoDia >= intervaloFim) { return true; }
                }
            }
            else if (dia == 0)
            {
                if (!MasterForm.InformacaoDoSistema.AtendimentoDomAtivo) { return false; }
                var horarioInicio = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoDomHorarioInicio);
                var horarioFim = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoDomHorarioFim);
                var intervaloInicio = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoDomIntervaInicio);
                var intervaloFim = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoDomIntervaFim);
                if (dataDoDia >= horarioInicio && dataDoDia <= horarioFim)
                {
                    //Não tem intervalo
                    if(intervaloInicio.Hour == 0 && intervaloFim.Hour == 0) { return true; }
                    if (dataDoDia <= intervaloInicio || dataDoDia >= intervaloFim) { return true; }
                }
            }
            else if (dia >= 1 && dia <= 5)
            {
                if (!MasterForm.InformacaoDoSistema.AtendimentoSegSexAtivo) { return false; }
                var horarioInicio = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoSegSexHorarioInicio);
                var horarioFim = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoSegSexHorarioFim);
                var intervaloInicio = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoSegSexIntervaInicio);
                var intervaloFim = ConverterParaDataDeHoje(MasterForm.InformacaoDoSistema.AtendimentoSegSexIntervaFim);
                if (dataDoDia >= horarioInicio && dataDoDia <= horarioFim)
                {
                    //Não tem intervalo
                    if (intervaloInicio.Hour == 0 && intervaloFim.Hour == 0) { return true; }
                    if (dataDoDia <= intervaloInicio || dataDoDia >= intervaloFim) { return true; }                        
                }
            }
            // Falls through here for a disabled day, a time outside the opening hours, or a time
            // inside the break.
            return false;
        }


        /// <summary>
        /// Main dispatcher for one incoming message. Outside service hours it only sends the
        /// out-of-hours text. Text that does not parse as an int goes to the unrecognized-input
        /// reply. "0" resets the chat to the start and resends the welcome text. Any other number
        /// is looked up among the children of the chat's current option and handled according to
        /// that option's action.
        /// </summary>
        public static void VerificarEscolha(Microsoft.Web.WebView2.WinForms.WebView2 browser, string _mensagem, string telefoneDestinatario, Model.WaChat waChat)
        {
            if (!SeEstaNoHorarioDeAtendimento())
            {
                var mensagemForaHorario = MasterForm.InformacoeDoChatBot.MensagemDeForaDeHorario;
                var script = MasterForm.ScriptDoWhatsApp.EnviarTextoScript;
                script = script.Replace("_mensagem_", mensagemForaHorario).Replace("_id_us_", telefoneDestinatario);
                var ret = browser.CoreWebView2.ExecuteScriptWithResultAsync(script);
                // Blocking here makes the out-of-hours text finish sending before the method
                // returns.
                ret.Wait();
                return;
            }
            // A null message is treated as empty. It then fails int.TryParse and gets the
            // unrecognized-input reply.
            if(_mensagem == null) { _mensagem = ""; }
            //Padronizado o tamanho pois o wa n deixa converter muitos caracteres
            if(_mensagem.Length > 180) _mensagem = _mensagem.Substring(0, 180);
            // Leading/trailing whitespace and a sign are accepted by int.TryParse, so " 2" selects
            // option 2. A value too large for int fails here and is treated as text.
            bool result = int.TryParse(_mensagem, out int number);
            if (result)
            {

                try
                {
                    // Zero is the reserved "back to start" choice. It clears the stored level and
                    // current option before building the welcome list from the updated chat.
                    if (Convert.ToInt32(_mensagem) == 0)
                    {
                        var wachatAlterado = DB.Repository.WaChatRepository.GetById(waChat.Id);
                        wachatAlterado.NivelOpcaoDaEscolhaFeita = 0;
                        wachatAlterado.OpcaoDaEscolhaAtualId = new Guid();
                        DB.Repository.WaChatRepository.Update(wachatAlterado);
                        var mensagem = MasterForm.InformacoeDoChatBot.MensagemDeBoasVindas;
                        var script = MasterForm.ScriptDoWhatsApp.EnviarTextoScript;
                        // TratarVariavelDaMensagem is given escolha 0 and the reset chat. It
                        // therefore lists the options whose parent equals the reset
                        // OpcaoDaEscolhaAtualId.
                        script = script.Replace("_mensagem_", TratarVariavelDaMensagem(mensagem, 0, wachatAlterado)).Replace("_id_us_", telefoneDestinatario);
                        var ret = browser.CoreWebView2.ExecuteScriptWithResultAsync(script);
                        ret.Wait();
                    }
                    else
                    {
                        Model.OpcaoDeEscolhaDoChat opcaoDeEscolhaDoChat = new Model.OpcaoDeEscolhaDoChat();
                        try
                        {
                            // The option must match both the number typed and the chat's current
                            // parent. The same number therefore means different options at
                            // different levels. ToList()[0] throws when nothing matches.
                            opcaoDeEscolhaDoChat = MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat.Where(x => x.IdOpcaoDeEscolhaPai == waChat.OpcaoDaEscolhaAtualId && x.Escolha == Convert.ToInt32(_mensagem)).ToList()[0];

                        }
                        catch (Exception)
                        {
                            // When the first lookup throws, the stored chat is reset to level 0
                            // and the lookup is run again among the top-level options. If that
                            // finds nothing either, the empty option gets the invalid-option reply.
                            var wachatAlterado = DB.Repository.WaChatRepository.GetById(waChat.Id);
                            wachatAlterado.NivelOpcaoDaEscolhaFeita = 0;
                            wachatAlterado.OpcaoDaEscolhaAtualId = new Guid();
                            DB.Repository.WaChatRepository.Update(wachatAlterado);
                            waChat = wachatAlterado;

                            opcaoDeEscolhaDoChat = MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat.Where(x => x.IdOpcaoDeEscolhaPai == waChat.OpcaoDaEscolhaAtualId && x.Escolha == Convert.ToInt32(_mensagem)).FirstOrDefault() ?? opcaoDeEscolhaDoChat;
                        }

                        if (opcaoDeEscolhaDoChat.Id == new Guid())
                        {
                            var mensagem = $"Desculpe opção inválida, por favor digite uma opção válida";
                            var script = MasterForm.ScriptDoWhatsApp.EnviarTextoScript;
                            script = script.Replace("_mensagem_", TratarVariavelDaMensagem(mensagem, 0, waChat)).Replace("_id_us_", telefoneDestinatario);
                            var ret = browser.CoreWebView2.ExecuteScriptWithResultAsync(script);
                            ret.Wait();
                        }
                        else
                        {
                            // "Opcao" opens a submenu. The other actions are compared with the
                            // enum member names as strings, so the stored text must match those
                            // names exactly.
                            if (opcaoDeEscolhaDoChat.AcaoOpcaoDeEscolhaDoChat == "Opcao")
                            {
                                ListaOpcaoesEscolhida(browser, telefoneDestinatario, Convert.ToInt32(_mensagem), opcaoDeEscolhaDoChat, waChat);
                            }
                            else
                            {
                                if (opcaoDeEscolhaDoChat.AcaoOpcaoDeEscolhaDoChat == EAcaoOpcaoDeEscolhaDoChat.Contato.ToString())
                                {
                                    EnviarContato(browser, telefoneDestinatario, opcaoDeEscolhaDoChat.Contato);
                                }
                                if(opcaoDeEscolhaDoChat.AcaoOpcaoDeEscolhaDoChat == EAcaoOpcaoDeEscolhaDoChat.Url.ToString())
                                {
                                    EnviarUrl(browser, telefoneDestinatario, opcaoDeEscolhaDoChat.Url, opcaoDeEscolhaDoChat.Mensagem);
                                }
                                if (opcaoDeEscolhaDoChat.AcaoOpcaoDeEscolhaDoChat == EAcaoOpcaoDeEscolhaDoChat.Arquivo.ToString())
                                {
                                    EnviarArquivo(browser, telefoneDestinatario, opcaoDeEscolhaDoChat);
                                }

                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Non-numeric input gets a menu reply chosen by the chat's current level.
                EnviarMensagemOpcoesNaoReconhecida(browser, telefoneDestinatario, waChat);
            }
        }


        private static void EnviarContato(Microsoft.Web.WebView2.WinForms.WebView2 browser, string telefoneDestinatario, string telefoneDoContatoParaEnvio)
        {
            var contact = "55" + telefoneDoContatoParaEnvio.Substring(0, 2) + telefoneDoContatoParaEnvio.Substring(3, 8) + "@c.us";
            var script = MasterForm.ScriptDoWhatsApp.EnviarContato;
            script = script.Replace("_to_", telefoneDestinatario).Replace("_contact_", contact);
            var ret = browser.CoreWebView2.ExecuteScriptWithResultAsync(script);
            ret.Wait();
        }


        private static void EnviarUrl(Microsoft.Web.WebView2.WinForms.WebView2 browser, string telefoneDestinatario, string url, string mensagem)
        {
            // The "\\n" sequences put a backslash and an n into the text. The injected JavaScript
            // reads them as line breaks, which a raw newline in a script literal would not do.
            var mensagemTratada = mensagem + " \\n Clique no link abaixo 👇 \\n" + url;
            var script = MasterForm.ScriptDoWhatsApp.EnviarTextoScript;
            script = script.Replace("_mensagem_", mensagemTratada).Replace("_id_us_", telefoneDestinatario);
            var ret = browser.CoreWebView2.ExecuteScriptWithResultAsync(script);
            ret.Wait();
        }

        /// <summary>
        /// Sends up to two attachments for the option. These are a 0.jpg image in a folder named by
        /// the option Id, and a PDF named by the Id. Each is sent only if its file exists, and the
        /// option's Mensagem is used as the caption.
        /// </summary>
        private static void EnviarArquivo(Microsoft.Web.WebView2.WinForms.WebView2 browser, string telefoneDestinatario, Model.OpcaoDeEscolhaDoChat opcaoDeEscolhaDoChat)
        {
            if (File.Exists(CaminhoLocal.Mapear($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{opcaoDeEscolhaDoChat.Id}\\0.jpg")))
            {
                var script = MasterForm.ScriptDoWhatsApp.EnviarTextoImagem;
                var fileNameImg = "";
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(CaminhoLocal.Mapear($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{opcaoDeEscolhaDoChat.Id}\\0.jpg")))
                {
                    using (MemoryStream m = new MemoryStream())
                    {
                        // Re-encodes the image in its own stored format and inlines it as a data
                        // URL. The prefix always says JPEG, whatever that format is.
                        image.Save(m, image.RawFormat);
                        byte[] imageBytes = m.ToArray();

                        // Convert byte[] to Base64 String
                        fileNameImg = "data:image/jpeg;base64," + Convert.ToBase64String(imageBytes);
                    }
                }

                //Arquivo do tipo imagem
                script = script.Replace("_mensagem_", opcaoDeEscolhaDoChat.Mensagem).Replace("_id_us_", telefoneDestinatario).Replace("_imgBase64_", fileNameImg);
                var ret = browser.CoreWebView2.ExecuteScriptWithResultAsync(script);
            }

            if (File.Exists(CaminhoLocal.Mapear($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{opcaoDeEscolhaDoChat.Id}.pdf")))
            {
                var fileNamePdf = "";
                var scriptPdf = MasterForm.ScriptDoWhatsApp.EnviarTextoDocumento;
                var bytes = File.ReadAllBytes(CaminhoLocal.Mapear($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{opcaoDeEscolhaDoChat.Id}.pdf"));
                fileNamePdf = "data:application/pdf;base64," + Convert.ToBase64String(bytes);
                // Mensagem fills both the caption and the file name of the document.
                scriptPdf = scriptPdf.Replace("_mensagem_", opcaoDeEscolhaDoChat.Mensagem).Replace("_filename_", opcaoDeEscolhaDoChat.Mensagem).Replace("_id_us_", telefoneDestinatario).Replace("_imgBase64_", fileNamePdf);
                var retPdf = browser.CoreWebView2.ExecuteScriptWithResultAsync(scriptPdf);
            }
        }


        /// <summary>
        /// Shows the submenu of the chosen option, then advances the chat one level. The order
        /// matters: TratarVariavelDaMensagem finds the chosen option under the chat's old
        /// OpcaoDaEscolhaAtualId, so the database update has to come after the send.
        /// </summary>
        private static void ListaOpcaoesEscolhida(Microsoft.Web.WebView2.WinForms.WebView2 browser, string telefoneDestinatario, int escolha, Model.OpcaoDeEscolhaDoChat opcaoDeEscolhaDoChat, Model.WaChat waChat)
        {
            var prefixo = "";
            if (opcaoDeEscolhaDoChat != null)
            {
                // The breadcrumb list reaches only three levels and only options of the licence in
                // use. An option outside it makes [0] throw, and VerificarEscolha's catch then
                // ends the call without a reply.
                var amigavel = OpcaoDeEscolhaDoChatAmigavel().Where(x => x.Id == opcaoDeEscolhaDoChat.Id).ToList()[0];
                prefixo = "*" + amigavel.Nome + "*\\n";
            }

            // In an interpolated verbatim string "{{vopcoes}}" yields the literal "{vopcoes}"
            // placeholder. "\n" stays as a backslash and an n for the script.
            var mensagem = @$"{prefixo}Por favor escolha um *número* abaixo \n👇\n{{vopcoes}}0 - Para voltar ao início";
            var script = MasterForm.ScriptDoWhatsApp.EnviarTextoScript;
            script = script.Replace("_mensagem_", TratarVariavelDaMensagem(mensagem, escolha, waChat)).Replace("_id_us_", telefoneDestinatario);
            var ret = browser.CoreWebView2.ExecuteScriptWithResultAsync(script);
            ret.Wait();


            var wachatAlterado = DB.Repository.WaChatRepository.GetById(waChat.Id);
            // The level is taken from the passed chat rather than the freshly loaded one, so it is
            // one more than the caller's copy.
            wachatAlterado.NivelOpcaoDaEscolhaFeita = waChat.NivelOpcaoDaEscolhaFeita + 1;            
            wachatAlterado.OpcaoDaEscolhaAtualId = opcaoDeEscolhaDoChat.Id;
            DB.Repository.WaChatRepository.Update(wachatAlterado);
        }


        /// <summary>
        /// Reply to text that is not a number. At level 0 the welcome text is sent with the
        /// top-level options. At any deeper level the chat is asked again for a number from its
        /// current submenu, along with the way back to the start.
        /// </summary>
        public static void EnviarMensagemOpcoesNaoReconhecida(Microsoft.Web.WebView2.WinForms.WebView2 browser, string idserialized, Model.WaChat waChat)
        {
            if (waChat.NivelOpcaoDaEscolhaFeita == 0)
            {
                var mensagem = MasterForm.InformacoeDoChatBot.MensagemDeBoasVindas;
                var script = MasterForm.ScriptDoWhatsApp.EnviarTextoScript;
                script = script.Replace("_mensagem_", TratarVariavelDaMensagemBoasVinda(mensagem)).Replace("_id_us_", idserialized);

                var ret = browser.CoreWebView2.ExecuteScriptWithResultAsync(script);
                ret.Wait();
            }
            //Se não entrar no if cai aqui e faz uma escolha de opções, divide em nivel0/zero onde pede p/ escolher uma opção pois não foi escolhida ainda
            //senão pede a opção de retorno ao inicio/menu principal
            else
            {
                var mensagem = @$"Por favor escolha um *número* abaixo \n👇\n{{vopcoes}}0 - Para voltar ao início";
                var script = MasterForm.ScriptDoWhatsApp.EnviarTextoScript;
                // Escolha 0 makes TratarVariavelDaMensagem list the children of the chat's current
                // option instead of looking up a chosen one.
                script = script.Replace("_mensagem_", TratarVariavelDaMensagem(mensagem, 0, waChat)).Replace("_id_us_", idserialized);
                var ret = browser.CoreWebView2.ExecuteScriptWithResultAsync(script);
                ret.Wait();
            }
        }


        /// <summary>
        /// Fills placeholders in a message template. {vopcoes} becomes the option list, one "number
        /// - text" per line. {vdiadasemana} becomes the Portuguese weekday name and
        /// {vcperiodododia} the greeting from Tratar. {vexpopcoes} becomes an example built from a
        /// randomly picked option. With escolha 0 the options are the children of the chat's
        /// current option. Otherwise the option numbered escolha under the current option is found
        /// first, and its children are read from the repository.
        /// </summary>
        public static string TratarVariavelDaMensagem(string mensagem, int escolha, Model.WaChat waChat)
        {
            var ret = "";
            CultureInfo br = new CultureInfo("pt-BR");
            string diaSemana = br.DateTimeFormat.GetDayName(System.DateTime.Today.DayOfWeek);
            var opcoes = "";
            List<Model.OpcaoDeEscolhaDoChat> filhoEscolhidos = new List<Model.OpcaoDeEscolhaDoChat>();
            if (escolha == 0)
            {
                filhoEscolhidos = MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat
                .Where(x => x.IdOpcaoDeEscolhaPai == waChat.OpcaoDaEscolhaAtualId)
                .ToList();
            }
            else
            {
                var idPai = MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat
                .Where(x => x.Escolha == escolha && x.IdOpcaoDeEscolhaPai == waChat.OpcaoDaEscolhaAtualId)
                .ToList()[0].Id;
                // These children come from the database rather than the cached option list, and
                // they are not filtered by licence.
                filhoEscolhidos = DB.Repository.OpcaoDeEscolhaDoChatRepository.GetListAll($"").Where(x => x.IdOpcaoDeEscolhaPai == idPai).ToList();
            }

            // Both branches append the same text. Options (1, "Vendas") and (2, "Suporte") give "1
            // - Vendas \n2 - Suporte \n", with escaped line breaks.
            foreach (var item in filhoEscolhidos)
            {
                if (opcoes == "")
                {
                    opcoes = $"{item.Escolha} - {item.Mensagem} \\n";
                }
                else
                {
                    opcoes += $"{item.Escolha} - {item.Mensagem} \\n";
                }
            }


            Random rnd = new Random();
            // Random.Next(0) returns 0, so an empty option list makes the indexing on the next
            // line throw. A new Random per call is seeded from the clock.
            int indice = rnd.Next(filhoEscolhidos.Count);
            var escolhaRandom = filhoEscolhidos[indice];
            var opcaoExemple = @$"Por exemplo: Para falar com {escolhaRandom.Mensagem} digite o número: *{escolhaRandom.Escolha}*";
            // Replace is a no-op for placeholders missing from the template. The example and
            // option text are still computed either way.
            ret = mensagem.Replace("{vopcoes}", opcoes);
            ret = ret.Replace("{vdiadasemana}", diaSemana);
            ret = ret.Replace("{vcperiodododia}", Tratar.CumprimentoPeriodododia());
            ret = ret.Replace("{vexpopcoes}", opcaoExemple);
            return ret;
        }


        /// <summary>
        /// Same placeholder filling as TratarVariavelDaMensagem, except the list is every cached
        /// option whose NivelOpcaoDaEscolha is 0. It does not depend on the chat's current
        /// position. The list must not be empty, for the same Random.Next reason.
        /// </summary>
        public static string TratarVariavelDaMensagemBoasVinda(string mensagem)
        {
            var ret = "";
            CultureInfo br = new CultureInfo("pt-BR");
            string diaSemana = br.DateTimeFormat.GetDayName(System.DateTime.Today.DayOfWeek);
            var opcoes = "";
            List<Model.OpcaoDeEscolhaDoChat> filhoEscolhidos = MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat.Where(x => x.NivelOpcaoDaEscolha == 0).ToList();
            foreach (var item in filhoEscolhidos)
            {
                if (opcoes == "")
                {
                    opcoes = $"{item.Escolha} - {item.Mensagem} \\n";
                }
                else
                {
                    opcoes += $"{item.Escolha} - {item.Mensagem} \\n";
                }
            }

            Random rnd = new Random();
            int indice = rnd.Next(filhoEscolhidos.Count);
            var escolhaRandom = filhoEscolhidos[indice];
            var opcaoExemple = @$"Por exemplo: Para falar com {escolhaRandom.Mensagem} digite o número: *{escolhaRandom.Escolha}*";
            ret = mensagem.Replace("{vopcoes}", opcoes);
            ret = ret.Replace("{vdiadasemana}", diaSemana);
            ret = ret.Replace("{vcperiodododia}", Tratar.CumprimentoPeriodododia());
            ret = ret.Replace("{vexpopcoes}", opcaoExemple);
            return ret;
        }


        /// <summary>
        /// Fills only the weekday and greeting placeholders. A null template yields an empty
        /// string, and nivel does not affect the result.
        /// </summary>
        public static string TratarVariavelDaMensagemBoaVindas(string mensagem, int nivel)
        {
            var ret = "";
            CultureInfo br = new CultureInfo("pt-BR");
            string diaSemana = br.DateTimeFormat.GetDayName(System.DateTime.Today.DayOfWeek);            
            ret = (mensagem ?? "").Replace("{vdiadasemana}", diaSemana);
            ret = ret.Replace("{vcperiodododia}", Tratar.CumprimentoPeriodododia());            
            return ret;
        }


        /// <summary>
        /// Pairs an option Id with its breadcrumb label, used as the bold heading of a submenu.
        /// </summary>
        private class NivelAmigavel
        {
            public Guid Id { get; set; }
            public string Nome { get; set; }
        }

        /// <summary>
        /// Builds breadcrumb labels for the licence's options down to three levels, such as
        /// "Suporte &gt; Redes &gt; Wi-Fi". Options whose parent is new Guid() start a chain. Each
        /// parent is followed immediately by its children, and each level is sorted by Mensagem.
        /// GetListAll runs once; each nested Where filters and re-sorts that same result again.
        /// Options below the third level get no entry.
        /// </summary>
        private static List<NivelAmigavel> OpcaoDeEscolhaDoChatAmigavel()
        {
            var ret = new List<NivelAmigavel>();
            var src = DB.Repository.OpcaoDeEscolhaDoChatRepository.GetListAll("").Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).OrderBy(x => x.Mensagem);
            
            foreach (var opcao in src.Where(x => x.IdOpcaoDeEscolhaPai == new Guid()))
            {                
                ret.Add(new NivelAmigavel { Id = opcao.Id, Nome =  opcao.Mensagem});                
                foreach (var Subopcao in src.Where(x => x.IdOpcaoDeEscolhaPai == opcao.Id))
                {                    
                    var nome = opcao.Mensagem + " > " + Subopcao.Mensagem;
                    ret.Add(new NivelAmigavel { Id = Subopcao.Id, Nome = nome });
                    foreach (var Subopcao2 in src.Where(x => x.IdOpcaoDeEscolhaPai == Subopcao.Id))
                    {
                        var nome2 = opcao.Mensagem + " > " + Subopcao.Mensagem + " > " + Subopcao2.Mensagem;
                        ret.Add(new NivelAmigavel { Id = Subopcao2.Id, Nome = nome2 });
                    }
                }
            }
            return ret;
        }
    }


    public static class HoararioAtendimentoBotServico
    {
        /// <summary>
        /// Reads the bot configuration of the licence in use; ToList()[0] throws when there is
        /// none. Returns false when today's day group (Saturday, Sunday or Monday–Friday) is
        /// switched off, and true otherwise. Opening hours are not checked here.
        /// </summary>
        public static bool SeEstaForaDoDiaDeAtendimento()
        {
            var ret = true;
            var conf = DB.Repository.ConfiguracaoDoBotRepository.GetListAll("").Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).ToList()[0];
            var dia = (int)DateTime.Now.DayOfWeek;
            if (dia == 6 && !conf.AtendiementoSabado)
            {
                return false;
            }
            else if (dia == 0 && !conf.AtendiementoDomingo)
            {
                return false;
            }
            else if (dia > 0 && dia < 6 && !conf.AtendiementoSegSex)
            {
                return false;
            }
            return ret;
        }
    }
}
