/*
 * Client of the online queue of requested messages (appSettings EnderecoServicoOnline): messages an
 * outside system handed to the vendor for this installation. MasterForm's intake timer reads them
 * and then deletes the ones it took. Only when conf ConsultarMensagemSolicitadaOnline is on; a
 * failure never throws, since the timer handler calls both methods unguarded.
 */
using BootWhats.Handlers.ApiServico.ApiBootWhatsService;
using System;
using System.Collections.Generic;

namespace BootWhats.Handlers
{
    // Kept out of namespace BootWhats.Handlers.ApiServico: a type there may not share its name with
    // the namespace ApiBootWhatsService below, which MensagemSolicitadaServico imports.
    public static class ApiBootWhatsService
    {
        /// <summary>
        /// The queued messages; an empty list when the switch is off or the service fails.
        /// </summary>
        public static List<MensagensSolicitadasResponse> GetMensagemSolicitada()
        {
            if (MasterForm.InformacaoDoSistema.ConfiguracaoAdicional == null || !MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.ConsultarMensagemSolicitadaOnline)
                return new List<MensagensSolicitadasResponse>();
            try
            {
                return ApiServico.ApiServico.Get<List<MensagensSolicitadasResponse>>("api/MensagemSolicitada") ?? new List<MensagensSolicitadasResponse>();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao consultar mensagens solicitadas: " + ex.Message);
                return new List<MensagensSolicitadasResponse>();
            }
        }

        /// <summary>
        /// Removes from the queue one message equal to each of the given ones.
        /// </summary>
        public static void ApagarMensagens(List<MensagensSolicitadasResponse> mensagens)
        {
            if (mensagens == null || mensagens.Count == 0)
                return;
            try
            {
                ApiServico.ApiServico.Post("api/MensagemSolicitada/Apagar", mensagens);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao apagar mensagens solicitadas: " + ex.Message);
            }
        }
    }
}

namespace BootWhats.Handlers.ApiServico.ApiBootWhatsService
{
    public class MensagensSolicitadasResponse
    {
        public string NumeroTelefone { get; set; }
        public string Texto { get; set; }
        public string FileBase64 { get; set; }
    }
}
