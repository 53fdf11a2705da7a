/*
 * Decides how the bot reacts to one message that is already stored in the database. It first lets
 * the idle rule reset the chat. An incoming customer message that the bot has not yet handled goes
 * to BotServico.VerificarEscolha for a menu answer. For a message sent from the account itself, it
 * rebuilds every text the bot sends (the welcome plus each menu option). When the typed text
 * matches none of them, it sets EmAtendimento and AtendimentoPeloUsuario on the chat.
 */
using BootWhats.DB.Repository;
using BootWhats.DB;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using BootWhats.Handlers.Uteis;
using BootWhats.Classes.Model.WhatsApp;
using static BootWhats.MasterForm;
using BootWhats.Handlers.Enum;
using BootWhats.Handlers.WhatsAppServico;
using BootWhats.Model;

namespace BootWhats.Handlers.BotServico
{
    public static class MonitorarMensagemServico
    {
        public static void Executar(WebView2 browser, messages mensagen, string idSerialized, Guid mensagemId)
        {
            // Loads every chat and takes the one with this id, so the chat row must already exist;
            // on an empty list, indexing [0] throws.
            var waChat = WaChatRepository.GetListAll("").Where(x => x.IdSerialized == idSerialized).ToList()[0];
            var envioPorEnviador = true;

            // Runs before any reply, so a chat idle for over five minutes is back at menu level 0
            // and out of service; the returned chat supplies the Id that the end of this method
            // updates.
            var ultimaMensagemDoChat = StatusDeAtendimentoDoChatServico.StatusDeAtendimentoDoChat.FecharAtendimentoSeTemMaisDe5MinutosSemConversaRetornaChat(waChat);

            // Reread from the database because messages saved with a timestamp five or more
            // minutes old already carry ProcessadaPeloBot = true, so they never reach the menu
            // reply below.
            var mensagemRepository = WaMensagemDoChatRepository.GetById(mensagemId);

            // chatId equals from only when the contact wrote the message; only ack values -1 and 0
            // pass, and the three notification types are left out.
            if (mensagen.chatId._serialized == mensagen.from._serialized
                    && (mensagen.ack == "-1" || mensagen.ack == "0")
                    && mensagen.type != "broadcast_notification" && mensagen.type != "e2e_notification"
                    && mensagen.type != "notification_template"
                    && !mensagemRepository.ProcessadaPeloBot)
            {
                BotServico.VerificarEscolha(browser, mensagen.body, idSerialized, ultimaMensagemDoChat);
                return;
            }

            List<string> menssages = new List<string>();

            // The list holds the exact texts the bot sends, so a message typed by the account can
            // be compared against them.
            string MsgBoasVindas = BotServico.TratarVariavelDaMensagemBoaVindas(InformacoeDoChatBot.MensagemDeBoasVindas, waChat.NivelOpcaoDaEscolhaFeita);

            menssages.Add(RetirarQuebraDeLinha(MsgBoasVindas));

            foreach (var item in InformacoeDoChatBot.OpcaoDeEscolhaDoChat)
            {
                if (item.AcaoOpcaoDeEscolhaDoChat == EAcaoOpcaoDeEscolhaDoChat.Url.ToString())
                {
                    // The \\n here is the two-character sequence, not a newline;
                    // RetirarQuebraDeLinha strips it before the comparison.
                    var opcao = item.Mensagem + " \\n Clique no link abaixo 👇 \\n" + item.Url;
                    menssages.Add(RetirarQuebraDeLinha(opcao));
                    continue;
                }

                menssages.Add(RetirarQuebraDeLinha(item.Mensagem));

            }

            // Substring match: a bot text counts when it contains the body with line breaks
            // removed; an empty body is contained in every text, so it always matches.
            string result = menssages.FirstOrDefault(stringToCheck => stringToCheck.Contains(RetirarQuebraDeLinha(mensagen.body)));

            //Mensagem enviada pelo atendende que não tem opçãodo bot
            if (mensagen.chatId._serialized != mensagen.from._serialized)
            {
                // Only plain chat-type messages whose text appears in no bot text change the
                // chat's flags.
                if (result == null && envioPorEnviador == true && mensagen.type == "chat")
                {
                    var chatRepository = WaChatRepository.GetById(ultimaMensagemDoChat.Id);
                    chatRepository.EmAtendimento = true;
                    chatRepository.AtendimentoPeloUsuario = true;
                    WaChatRepository.Update(chatRepository);
                }
            }
        }

        /// <summary>
        /// Removes both escaped backslash-n/backslash-r pairs and real CR/LF characters, and turns
        /// null into an empty string so callers compare without null checks; for example,
        /// "Olá\\nMenu" becomes "OláMenu".
        /// </summary>
        private static string RetirarQuebraDeLinha(string texto)
        {
            if (texto == null)
                texto = "";

            string text = texto;

            text = text.Replace("\\n", "");
            text = text.Replace("\\r", "");

            text = text.Replace("\n", "");
            text = text.Replace("\r", "");

            return text;
        }
    }
}
