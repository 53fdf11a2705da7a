/*
 * Closes the service of an idle chat. Only a chat marked EmAtendimento is touched. If its
 * DataDaUltimaMensagem is over five minutes old, the stored row is reset to level 0 with all flags
 * off and the newest message's date, and that row is returned. Otherwise the given chat comes back
 * unchanged.
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using System;
using System.Linq;

namespace BootWhats.Handlers.BotServico.StatusDeAtendimentoDoChatServico
{
    public static class StatusDeAtendimentoDoChat
    {
        public static WaChat FecharAtendimentoSeTemMaisDe5MinutosSemConversaRetornaChat(WaChat waChat)
        {
            if (waChat.EmAtendimento == true)
            {
                // Newest stored message first, read before the idle test, so the chat needs at
                // least one stored message or indexing [0] throws.
                var ultimaMensagem = WaMensagemDoChatRepository.GetListAll(" where CHATIDSERIALIZED = '" + (waChat.IdSerialized ?? "").Replace("'", "''") + "' order by Data desc").ToList()[0];

                if (waChat.DataDaUltimaMensagem < DateTime.Now.AddMinutes(-5))
                {
                    var chat = WaChatRepository.GetById(waChat.Id);
                    chat.EmAtendimento = false;
                    chat.NivelOpcaoDaEscolhaFeita = 0;
                    chat.OpcaoDaEscolhaAtualId = new Guid();
                    chat.AtendimentoPeloUsuario = false;
                    chat.AtendiemntoPeloBot = false;
                    chat.DataDaUltimaMensagem = ultimaMensagem.Data;

                    WaChatRepository.Update(chat);

                    return chat;
                }
                else
                {
                    return waChat;
                }

            }

            return waChat;
        }
    }
}
