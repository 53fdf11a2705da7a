/*
 * Brings the database in line with every chat in the WhatsApp session and reports progress on the
 * wait window. Chats whose idSerialized has no row for this licence and bot account are created,
 * and all their messages are stored, each one passing through the bot. Afterwards, if the oldest
 * chat's last message date is not today, every chat's messages are fetched again and passed to the
 * save service, which stores only the ones it has not seen before. When all chats are dated today,
 * this second pass is skipped.
 */
using BootWhats.Classes.Model.WhatsApp;
using BootWhats.DB.Repository;
using BootWhats.Forms.WaitWindowLoading;
using BootWhats.Handlers.BotServico.StatusDeAtendimentoDoChatServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Handlers.WhatsAppServico;
using BootWhats.Model;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BootWhats.Handlers.BotServico.WaChatServico
{
    //Esse serviço tem como objetivo salva todas as conversas em base de dados
    //caso elas ainda não tenham grava.
    //No banco de dados

    public static class WaSalvarSeNecessarioTodasConversasDoWhatsAppServico
    {
        public static void Executar(WebView2 browser, WaitWindowEventArgs e)
        {
            //Retornar todos os idSerialized dos chats do whatsapp
            var idsSerializedDosChatsDoWa =
                WhatsAppServico.WhatsAppServico.RetornarTodosIdSerializedDosChats(browser);

            // The list of unregistered ids is built once, before any insert, so its Count stays
            // fixed for the progress text.
            var idsSerializedDosChatsNaoCadastradosNoDB = IdSerializedDeChatsNaoCadastrados(idsSerializedDosChatsDoWa);

            int numeroCorrente = 0;
            foreach (var idSerializedChat in idsSerializedDosChatsNaoCadastradosNoDB)
            {
                numeroCorrente++;
                // The third of eight new chats, for example, shows "Carregando 3 de 8"; the same
                // text goes to the account's Status below.
                e.Window.Message = string.Format("Carregando {0} de {1}", numeroCorrente, idsSerializedDosChatsNaoCadastradosNoDB.Count);

                var chadId = Guid.NewGuid();
                // The chat row is written before its messages because the monitor loads the chat
                // by idSerialized and needs it to exist.
                SalvarChatDoWa(chadId, idSerializedChat);

                var messages = WhatsAppServico.WhatsAppServico.RetornarTodasMensagensDeUmChat(browser, idSerializedChat).ToList();

                //Salvar mensagem antigas dos chats
                WaMensagemServico.WaSalvarMensagemNoChatServico.Executar(messages, idSerializedChat, browser);

                MasterForm.ContaDoWhatsApp01.Status = string.Format("Carregando {0} de {1}", numeroCorrente, idsSerializedDosChatsNaoCadastradosNoDB.Count);


            }

            // Checked after the loop, so the chats created above, stamped with the current time,
            // count in the oldest-date test.
            var todasMensagensDosChatsForamVerificadasHoje =
                WaMensagemServico.WaSeTodasMensagensDosChatsForamVerificadasHojeServico.Executar();
            
            if (todasMensagensDosChatsForamVerificadasHoje == false)
            {
                foreach (var idSerializedDoChat in idsSerializedDosChatsDoWa)
                {
                    //Pegar se tenha alguma mensagem nova no chat, para garantir que nenhuma mensagem
                    //fique sem resposta
                    List<messages> messages =
                        WhatsAppServico.WhatsAppServico.RetornarTodasMensagensDeUmChat(browser, idSerializedDoChat).ToList();

                    WaMensagemServico.WaSalvarMensagemNoChatServico.Executar
                        (messages, idSerializedDoChat, browser);
                }
            }
        }

        /// <summary>
        /// Adds the row without checking for an existing one; within this file it only receives ids
        /// that IdSerializedDeChatsNaoCadastrados reported as missing.
        /// </summary>
        public static void SalvarChatDoWa(Guid chadId, string idSerialized)
        {
            var chatSalvar = new WaChat
            {
                Id = chadId,
                LicencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                IdSerializedDoBot = MasterForm.ContaDoWhatsApp01.IdSerializedDoBot,
                IdSerialized = idSerialized,
                DataDaUltimaMensagem = DateTime.Now,
                NivelOpcaoDaEscolhaFeita = 0,
                EmAtendimento = false,
                AtendiemntoPeloBot = false,
                AtendimentoPeloUsuario = false
            };

            WaChatRepository.Add(chatSalvar);
        }

        /// <summary>
        /// Keeps, in input order, the ids that have no row for the current licence and bot account,
        /// reading the database once per id.
        /// </summary>
        private static List<string> IdSerializedDeChatsNaoCadastrados(List<string> idSerializedDosChat)
        {
            List<string> idSerializedDeChatsNaoCadastrados = new List<string>();

            foreach (var idSerializedDoChat in idSerializedDosChat) 
            {
                //Se o idSerilizedDoChat no DB não está cadastrado ...

                var chat = WaChatRepository.GetListAll("")
               .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId
               && x.IdSerialized == idSerializedDoChat
               && x.IdSerializedDoBot == MasterForm.ContaDoWhatsApp01.IdSerializedDoBot
               ).ToList();
                
                if (chat.Count < 1) 
                {
                    idSerializedDeChatsNaoCadastrados.Add(idSerializedDoChat);
                }
            }

            return idSerializedDeChatsNaoCadastrados;
        }
    }
}
