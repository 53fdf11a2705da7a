/*
 * Fills account 01's in-memory send queue from pending requests. It runs only when the account has
 * a connected number, and it adds messages only when the queue is empty, so a new batch is loaded
 * only after the previous one has been drained. Loading a batch also sets
 * VerificarCadastroDosContatos to true.
 */
using BootWhats.Handlers.MensagemSolicitadaServico;
using System.Linq;

namespace BootWhats.Handlers.Extension.MasterFormExtension
{
    public static class ProcessarCampanhaExtension
    {
        public static void CarregarMensagensSolicitadaParaContaDoWhatsApp01(this MasterForm masterForm)
        {
            var mensagemSolicitadaServico = new MensagemSolicitadaServico.MensagemSolicitadaServico();

            // A null number is turned into an empty string, so the check below treats a number
            // that was never set like a disconnected one.
            if(MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado == null)
            {
                MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado = "";
            }

            if (MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado != null && MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado != "")
            {
                var listaTratadasParaCanal01 = mensagemSolicitadaServico.CarregarMensagensParaSerEnviada(1, 0, MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado).ToList();

                // When nothing came back for the connected number, the query is repeated with an
                // empty number.
                if (listaTratadasParaCanal01.Count == 0)
                {
                    listaTratadasParaCanal01 = mensagemSolicitadaServico.CarregarMensagensParaSerEnviada(1, 0, "").ToList();
                }

                if (MasterForm.ContaDoWhatsApp01.MensagemSolicitadas.Count == 0)
                {
                    if (listaTratadasParaCanal01.Count > 0)
                    {
                        foreach (var mensagemParaContaDoWa01 in listaTratadasParaCanal01)
                        {                            
                            // Each request Id is added only once, so duplicates within the loaded
                            // list are skipped.
                            if (!MasterForm.ContaDoWhatsApp01.MensagemSolicitadas.Exists(x => x.Id == mensagemParaContaDoWa01.Id))
                                MasterForm.ContaDoWhatsApp01.MensagemSolicitadas.Add(mensagemParaContaDoWa01);
                        }

                        MasterForm.ContaDoWhatsApp01.VerificarCadastroDosContatos = true;
                    }
                }
            }
        }

        public static void CarregarMensagensSolicitadaParaContaDoWhatsApp02(this MasterForm masterForm)
        {
            var mensagemSolicitadaServico = new MensagemSolicitadaServico.MensagemSolicitadaServico();
        }
    }
}
