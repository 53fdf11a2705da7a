/*
 * Saves a chat seen for the first time. Its messages are fetched from the browser first, then the
 * chat row is created with a new Guid, and only then are the messages stored. This order lets the
 * monitor, which loads the chat by idSerialized, find it for each message.
 */
using BootWhats.Classes.Model.WhatsApp;
using BootWhats.DB.Repository;
using BootWhats.Handlers.WhatsAppServico;
using BootWhats.Model;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using static BootWhats.MasterForm;

namespace BootWhats.Handlers.BotServico.WaChatServico
{
    public class WaSalvarNovosChatsServico
    {

        public static void Executar(WebView2 browser, string idSerialized)
        {
            List<messages> messages = WhatsAppServico.WhatsAppServico.RetornarTodasMensagensDeUmChat(browser, idSerialized).ToList();

            var idChat = Guid.NewGuid();

            WaSalavarChatNaBaseDeDadosServico.Executar(idChat, idSerialized);

            WaMensagemServico.WaSalvarMensagemNoChatServico.Executar(messages, idSerialized, browser);

        }
    }
}
