/*
 * Reports whether the chat of this licence and bot account with the oldest DataDaUltimaMensagem is
 * dated today, which means every such chat is. At least one chat must exist, since indexing [0] on
 * an empty list throws.
 */
using BootWhats.DB.Repository;
using System;
using System.Data.SqlClient;
using System.Linq;
using static MasterForm;

namespace BootWhats.Handlers.BotServico.WaMensagemServico
{
    public class WaSeTodasMensagensDosChatsForamVerificadasHojeServico
    {

        public static bool Executar()
        {
            var ultimaDataDaUltimaMensagem = WaChatRepository.GetListAll("")
                .Where(x => x.LicencaId == InformacaoDoSistema.LicencaEmUsoId
                && x.IdSerializedDoBot == ContaDoWhatsApp01.IdSerializedDoBot).OrderBy(x => x.DataDaUltimaMensagem).ToList();

            return ultimaDataDaUltimaMensagem[0].DataDaUltimaMensagem.Date == DateTime.Now.Date;
        }
    }
}
