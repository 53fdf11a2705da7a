/*
 * Reports whether the chat of this licence and bot account with the oldest DataDaUltimaMensagem is
 * dated today, which means every such chat is. With no chat stored yet there is nothing to check
 * again, so the answer is true.
 */
using BootWhats.DB.Repository;
using System;
using System.Data.SqlClient;
using System.Linq;
using static BootWhats.MasterForm;

namespace BootWhats.Handlers.BotServico.WaMensagemServico
{
    public class WaSeTodasMensagensDosChatsForamVerificadasHojeServico
    {

        public static bool Executar()
        {
            var ultimaDataDaUltimaMensagem = WaChatRepository.GetListAll("")
                .Where(x => x.LicencaId == InformacaoDoSistema.LicencaEmUsoId
                && x.IdSerializedDoBot == ContaDoWhatsApp01.IdSerializedDoBot).OrderBy(x => x.DataDaUltimaMensagem).ToList();

            return ultimaDataDaUltimaMensagem.Count == 0 || ultimaDataDaUltimaMensagem[0].DataDaUltimaMensagem.Date == DateTime.Now.Date;
        }
    }
}
