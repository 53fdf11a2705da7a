/*
 * Sets ProcessadaPeloBot on one stored message so the monitor's menu branch no longer applies to
 * it; the row must exist, because the result of GetById is used directly.
 */
using BootWhats.DB.Repository;
using System;

namespace BootWhats.Handlers.BotServico.WaMensagemServico
{
    public static class MarcarMensagemComoProcessadaPeloBotServico
    {
        public static void Executar(Guid mensagemId)
        {
            //Marcar como processagem pelo bot a mensagem resebida        
            var mensagem = WaMensagemDoChatRepository.GetById(mensagemId);
            mensagem.ProcessadaPeloBot = true;
            WaMensagemDoChatRepository.Update(mensagem);
        }
    }
}
