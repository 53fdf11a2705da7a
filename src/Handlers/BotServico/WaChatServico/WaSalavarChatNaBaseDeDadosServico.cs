/*
 * Adds a chat row for idSerialized with the given Id, menu level 0, every service flag off, and
 * the last message time set to now. It adds nothing when any stored chat already has that
 * idSerialized, whatever its licence or bot account, so a second call leaves the database as it
 * was.
 */
using BootWhats.Classes.Model.WhatsApp;
using BootWhats.DB.Repository;
using BootWhats.Model;
using System;
using System.Linq;
using static BootWhats.MasterForm;

namespace BootWhats.Handlers.BotServico.WaChatServico
{
    public class WaSalavarChatNaBaseDeDadosServico
    {
        public static void Executar(Guid chadId, string idSerialized)
        {
            
            var chat = WaChatRepository.GetListAll("")
                    .Where(x => x.IdSerialized == idSerialized).ToList();

            if (chat.Count < 1)
            {
                var chatSalvar = new WaChat
                {
                    Id = chadId,
                    LicencaId = InformacaoDoSistema.LicencaEmUsoId,
                    IdSerializedDoBot = ContaDoWhatsApp01.IdSerializedDoBot,
                    IdSerialized = idSerialized,
                    DataDaUltimaMensagem = DateTime.Now,
                    NivelOpcaoDaEscolhaFeita = 0,
                    EmAtendimento = false,
                    AtendiemntoPeloBot = false,
                    AtendimentoPeloUsuario = false
                };

                WaChatRepository.Add(chatSalvar);
            }
        }
    }
}
