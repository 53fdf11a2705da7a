/*
 * Prepares and selects pending message requests. MensagemSolicitadaTratada turns one contact grid
 * row and a campaign template into a new request, choosing its send date and priority from the
 * campaign type. SolicitarMensagemApi turns messages received from the web service into text-only
 * requests for immediate sending. CarregarMensagensParaSerEnviada then picks, for a connected
 * account, the requests due on today's date: first those tied to its number, otherwise those
 * returned for an empty number.
 */
using BootWhats.DB.Repository;
using BootWhats.DB.Repository.Extension;
using BootWhats.Handlers.ApiServico.ApiBootWhatsService;
using BootWhats.Handlers.MensagemProcessadaServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BootWhats.Handlers.MensagemSolicitadaServico
{
    public class MensagemSolicitadaServico
    {
        public List<MensagemSolicitada> CarregarMensagensParaSerEnviada(int top, int canalDoWa, string numeroDoWhatsAppParaEnvio)
        {
            // Spaces and hyphens are stripped before the lookup, so "12 34-56" is queried as
            // "123456".
            numeroDoWhatsAppParaEnvio = numeroDoWhatsAppParaEnvio.Replace(" ", "").Replace("-", "");
            var mensagensEmEnvio = new List<MensagemSolicitada>();
            var mensagensNaoEncontradaParaEnvio = new List<MensagemSolicitada>();

            var mensagemSolicitadaRepository = new MensagemSolicitadaRepository();

            // The extension returns request ids only; each id is then loaded on its own with
            // GetById.
            var mensagensPendetesDeEnvioPorNumero = MensagemSolicitadaRepositoryExtend.MensagemSolicitadaParaEnvioDeNumeroEspecifico(mensagemSolicitadaRepository, numeroDoWhatsAppParaEnvio);


            foreach (var idMensagem in mensagensPendetesDeEnvioPorNumero)
            {
                var mensagem = MensagemSolicitadaRepository.GetById(idMensagem);

                // Keeps a request only when its DataParaEnvio falls on today's calendar date;
                // overdue requests from earlier days and future-dated ones are both left out.
                if (mensagem.DataParaEnvio.Day == DateTime.Now.Day && mensagem.DataParaEnvio.Month == DateTime.Now.Month && mensagem.DataParaEnvio.Year == DateTime.Now.Year)
                {
                    mensagensEmEnvio.Add(mensagem);
                }

            }

            // When nothing is due for this number, the same query is repeated with an empty number
            // string, and that list is returned even when it is also empty.
            if (mensagensEmEnvio.Count == 0)
            {
                var mensagemPaAtender = MensagemSolicitadaRepositoryExtend.MensagemSolicitadaParaEnvioDeNumeroEspecifico(mensagemSolicitadaRepository, "");

                foreach (var idMensagem in mensagemPaAtender)
                {
                    var mensagem = MensagemSolicitadaRepository.GetById(idMensagem);

                    if (mensagem.DataParaEnvio.Day == DateTime.Now.Day && mensagem.DataParaEnvio.Month == DateTime.Now.Month && mensagem.DataParaEnvio.Year == DateTime.Now.Year)
                    {
                        mensagensNaoEncontradaParaEnvio.Add(mensagem);
                    }
                }

                return mensagensNaoEncontradaParaEnvio;
            }
            else
            {
                return mensagensEmEnvio;
            }
        }

        /// <summary>
        /// Values from the row are copied as text, while CampanhaId, TelefoneDoDestinatario,
        /// Mensagem and the attachment fields come from mensagemSolicitada, so one template can be
        /// expanded for many rows.
        /// </summary>
        public static MensagemSolicitada MensagemSolicitadaTratada(DataGridViewRow contato, MensagemSolicitada mensagemSolicitada, string tipoDaCampanha, DateTime dataDeEnvio)
        {
            var variavel1 = "";
            var variavel2 = "";
            var variavel3 = "";
            var variavel4 = "";
            var variavel5 = "";
            var variavel6 = "";
            var variavel7 = "";
            var variavel8 = "";
            var variavel9 = "";
            var variavel10 = "";
            var anexoId = "";
            var tratamento = "";
            var cognome = "";
            var conjuge = "";

            // Each optional cell is read in its own try block, so a missing column or null value
            // leaves only that field empty and does not affect the others.
            try
            {
                tratamento = contato.Cells["Tratamento"].Value.ToString();
            }
            catch (Exception) { }

            try
            {
                variavel1 = contato.Cells["Variavel1"].Value.ToString();
            }
            catch (Exception) { }
            try
            {
                variavel2 = contato.Cells["Variavel2"].Value.ToString();
            }
            catch (Exception) { }
            try
            {
                variavel3 = contato.Cells["Variavel3"].Value.ToString();
            }
            catch (Exception) { }
            try
            {
                variavel4 = contato.Cells["Variavel4"].Value.ToString();
            }
            catch (Exception) { }
            try
            {
                variavel5 = contato.Cells["Variavel5"].Value.ToString();
            }
            catch (Exception) { }
            try
            {
                variavel6 = contato.Cells["Variavel6"].Value.ToString();
            }
            catch (Exception) { }
            try
            {
                variavel7 = contato.Cells["Variavel7"].Value.ToString();
            }
            catch (Exception) { }
            try
            {
                variavel8 = contato.Cells["Variavel8"].Value.ToString();
            }
            catch (Exception) { }
            try
            {
                variavel9 = contato.Cells["Variavel9"].Value.ToString();
            }
            catch (Exception) { }
            try
            {
                variavel10 = contato.Cells["Variavel10"].Value.ToString();
            }
            catch (Exception) { }
            try
            {
                anexoId = contato.Cells["AnexoId"].Value.ToString();
            }
            catch (Exception) { }

            try
            {
                cognome = contato.Cells["Cognome"].Value.ToString();
            }
            catch (Exception) { }

            try
            {
                conjuge = contato.Cells["Conjuge"].Value.ToString();
            }
            catch (Exception) { }

            // Priority defaults to 1 for general sends; birthday and appointment campaigns set it
            // to 0 below.
            int prioridade = 1;

            var dataDeEnvioTexto = "";

            // The date text is built as year/month/day and parsed back with Convert.ToDateTime
            // when the request is created, so only the date part of dataDeEnvio is kept.
            if (tipoDaCampanha == "Envio Geral")
            {
                try
                {
                    dataDeEnvioTexto = String.Format("{0}/{1}/{2}", dataDeEnvio.Year, dataDeEnvio.Month, dataDeEnvio.Day);
                }
                catch (Exception) { }
            }

            // Birthday campaigns are scheduled on this year's occurrence of the birth month and
            // day, or next year's if it has already passed. For instance, birth month 3 day 5 seen
            // in month 6 gives next year at month 3 day 5, while the same birthday seen in month 2
            // keeps this year.
            if (tipoDaCampanha == "Aniversariante")
            {
                prioridade = 0;
                try
                {
                    DateTime dataDeNascimento = Convert.ToDateTime(contato.Cells["DataDeNascimento"].Value.ToString());
                    int diaDoAniversario = Math.Min(dataDeNascimento.Day, DateTime.DaysInMonth(DateTime.Now.Year, dataDeNascimento.Month));
                    dataDeEnvioTexto = String.Format("{0}/{1}/{2}", DateTime.Now.Year, dataDeNascimento.Month, diaDoAniversario);
                    DateTime dataDeEnvio2 = Convert.ToDateTime(dataDeEnvioTexto);
                    // Today's date is rebuilt without its time, so a birthday falling today
                    // compares equal and is still sent today rather than moved a year ahead.
                    if (dataDeEnvio2 < Convert.ToDateTime(String.Format("{0}/{1}/{2}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)))
                    {
                        int anoSeguinte = DateTime.Now.AddYears(1).Year;
                        dataDeEnvioTexto = String.Format("{0}/{1}/{2}", anoSeguinte, dataDeNascimento.Month, Math.Min(dataDeNascimento.Day, DateTime.DaysInMonth(anoSeguinte, dataDeNascimento.Month)));
                    }                    
                }
                catch (Exception) { }
            }

            // Appointment campaigns take the date from the row's DataDeAgendamento column and drop
            // its time.
            if (tipoDaCampanha == "Agendamento")
            {
                prioridade = 0;
                try
                {
                    DateTime dataDeEnvioAgendado = Convert.ToDateTime(contato.Cells["DataDeAgendamento"].Value.ToString());
                    dataDeEnvioTexto = String.Format("{0}/{1}/{2}", dataDeEnvioAgendado.Year, dataDeEnvioAgendado.Month, dataDeEnvioAgendado.Day);
                    Console.WriteLine(dataDeEnvioTexto);
                }
                catch (Exception) { }
            }


            // Unlike the optional cells, NomeCompleto is read without a guard, so a row without
            // that value makes the method throw. DataDeSolicitado goes through a string round trip
            // that drops fractions of a second.
            var mensagemRetornada = new MensagemSolicitada()
            {
                Id = Guid.NewGuid(),
                CampanhaId = mensagemSolicitada.CampanhaId,
                EnvioLiberado = true,
                NomeDoDestinatario = contato.Cells["NomeCompleto"].Value.ToString(),
                TelefoneDoDestinatario = mensagemSolicitada.TelefoneDoDestinatario,
                Mensagem = mensagemSolicitada.Mensagem,
                SomenteTexto = mensagemSolicitada.SomenteTexto,
                ImagemEmAnexo = mensagemSolicitada.ImagemEmAnexo,
                DocumentoEmAnexo = mensagemSolicitada.DocumentoEmAnexo,
                DocumentoNome = mensagemSolicitada.DocumentoNome,
                ContatoEmAnexo = false,
                NumeroDoContatoEmAnexo = "",
                VideoEmAnexo = false,
                DataDeSolicitado = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                DataParaEnvio = Convert.ToDateTime(dataDeEnvioTexto),
                Variavel1 = variavel1,
                Variavel2 = variavel2,
                Variavel3 = variavel3,
                Variavel4 = variavel4,
                Variavel5 = variavel5,
                Variavel6 = variavel6,
                Variavel7 = variavel7,
                Variavel8 = variavel8,
                Variavel9 = variavel9,
                Variavel10 = variavel10,
                AnexoId = anexoId,
                Tratamento = tratamento,
                Cognome = cognome,
                Conjuge = conjuge,
                Prioridade = prioridade
            };

            return mensagemRetornada;
        }

        /// <summary>
        /// A null list is ignored. Every item becomes a separate text-only request under the
        /// web-service campaign, released at once with the current time as its send date and no
        /// assigned sending number.
        /// </summary>
        public static void SolicitarMensagemApi(List<MensagensSolicitadasResponse> Mensagens)
        {
            if (Mensagens != null)
            {
                foreach (var mensagemApi in Mensagens)
                {
                    Guid Id = Guid.NewGuid();
                    // The configured default area code is handed to Tratartelefone together with
                    // the received number when building the destination.
                    string ddd = MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString();
                    DateTime DataParaEnvio = DateTime.Now;

                    MensagemSolicitada mensagemUnicaSolicitada = new MensagemSolicitada()
                    {
                        Id = Id,
                        CampanhaId = MasterForm.InformacaoDoSistema.CampanhaWebServiceId,
                        TelefoneDoDestinatario = Tratar.Tratartelefone(mensagemApi.NumeroTelefone, ddd, false),
                        NomeDoDestinatario = "",
                        Mensagem = mensagemApi.Texto,
                        ImagemEmAnexo = false,
                        CaminhoDaImagem = "",
                        NumeroDoWhatsAppParaEnvio = "",
                        DataDeSolicitado = DateTime.Now,
                        DataParaEnvio = DataParaEnvio,
                        EnvioLiberado = true,
                        SomenteTexto = true,
                        FileBase64 = mensagemApi.FileBase64,
                    };

                    MensagemSolicitadaRepository.Add(mensagemUnicaSolicitada);
                }
            }
        }
    }
}
