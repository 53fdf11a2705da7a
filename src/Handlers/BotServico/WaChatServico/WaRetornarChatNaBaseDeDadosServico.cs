/*
 * Returns the stored chat for a WhatsApp chat. A missing chat is saved together with its messages
 * by WaSalvarNovosChatsServico and then reread. For an existing chat, all its messages are fetched
 * again and handed to the save service, which stores and answers only the new ones.
 */
using BootWhats.Classes.Model.WhatsApp;
using BootWhats.DB.Repository;
using BootWhats.Handlers.WhatsAppServico;
using BootWhats.Model;
using Microsoft.Web.WebView2.WinForms;
using System.Collections.Generic;
using System.Linq;
using static BootWhats.MasterForm;

namespace BootWhats.Handlers.BotServico.WaChatServico
{
    public class WaRetornarChatNaBaseDeDadosServico
    {
        public static WaChat Retorna(WebView2 browser, chat chat)
        {
            WaChat waChatRetornar;

            var waChat = WaChatRepository.GetListAll("")
                    .Where(x => x.IdSerialized == chat.id._serialized).ToList();

            if (waChat.Any() == false)
            {
                WaSalvarNovosChatsServico.Executar(browser, chat.id._serialized);

                // The reread relies on the save above having added the row; otherwise indexing [0]
                // throws.
                waChatRetornar = WaChatRepository.GetListAll("")
                    .Where(x => x.IdSerialized == chat.id._serialized).ToList()[0];
            }
            else
            {
                waChatRetornar = waChat[0];

                //Verificar se a mensage do cliente já foi baixada para não ficar duplicando mensagem
                List<messages> messages = WhatsAppServico.WhatsAppServico.RetornarTodasMensagensDeUmChat(browser, chat.id._serialized);

                WaMensagemServico.WaSalvarMensagemNoChatServico.Executar(messages, chat.id._serialized, browser);
            }

            return waChatRetornar;
        }
    }
}
