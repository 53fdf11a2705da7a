/*
 * Records the outcome of a queued message once the sender has handled it. Both methods build the
 * final text by substituting the contact's fields into the template, save a MensagemProcessada
 * that reuses the request's Id, and then delete the pending MensagemSolicitada so it is not loaded
 * for sending again. Only the successful path also updates the per-number daily send counter in
 * ContabilidadeContaDoWhatsApp. The non-WhatsApp path marks the record as neither sent nor a
 * WhatsApp number and leaves the counter alone.
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BootWhats.Handlers.MensagemProcessadaServico
{
    public class MensagemProcessadaServico
    {
        /// <summary>
        /// The daily counter is matched on telefoneQueEnviouMensagem by exact string equality, so
        /// the same account written two different ways yields two separate counters.
        /// </summary>
        public static void InserirMensagemProcessada(MensagemSolicitada mensagemEmProcessamento, string telefoneQueEnviouMensagem)
        {
            var nomeDoDestinatario = "";
            // The capitalised name is used only for placeholder substitution; the stored
            // NomeDoDestinatario below keeps the name exactly as it was queued.
            if (MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula == true)
            {
                nomeDoDestinatario = Tratar.ConverterPrimeiraLetraDoNomeParaMaiuscula(mensagemEmProcessamento.NomeDoDestinatario);
            }
            else
            {
                nomeDoDestinatario = mensagemEmProcessamento.NomeDoDestinatario;
            }
            // Every contact field carried by the request, plus its scheduled date, goes into the
            // substitution, so the saved Mensagem is the text filled in for this recipient rather
            // than the raw template.
            var mensagem                     = Tratar.SubstituirVariaveisDaMensagem(mensagemEmProcessamento.Mensagem                            , mensagemEmProcessamento.Tratamento, nomeDoDestinatario, mensagemEmProcessamento.Cognome, mensagemEmProcessamento.Conjuge, mensagemEmProcessamento.Variavel1,  mensagemEmProcessamento.Variavel2,  mensagemEmProcessamento.Variavel3, mensagemEmProcessamento.Variavel4, mensagemEmProcessamento.Variavel5, mensagemEmProcessamento.Variavel6, mensagemEmProcessamento.Variavel7, mensagemEmProcessamento.Variavel8, mensagemEmProcessamento.Variavel9, mensagemEmProcessamento.Variavel10, mensagemEmProcessamento.DataParaEnvio);

            // Reusing the request's Id links the processed record to the request that is deleted
            // just below; DataDoEnvio is the local clock at recording time.
            MensagemProcessada mensagemProcessada = new MensagemProcessada()
            {
                Id = mensagemEmProcessamento.Id,
                CampanhaId = mensagemEmProcessamento.CampanhaId,
                TelefoneQueEnviouMensagem = telefoneQueEnviouMensagem,
                TelefoneDoDestinatario = mensagemEmProcessamento.TelefoneDoDestinatario,
                NomeDoDestinatario = mensagemEmProcessamento.NomeDoDestinatario,
                Mensagem = mensagem,
                ImagemEmAnexo = mensagemEmProcessamento.ImagemEmAnexo,
                DocumentoEmAnexo = mensagemEmProcessamento.DocumentoEmAnexo,
                DocumentoNome = mensagemEmProcessamento.DocumentoNome,
                ContatoEmAnexo = mensagemEmProcessamento.ContatoEmAnexo,
                NumeroDoContatoEmAnexo = mensagemEmProcessamento.NumeroDoContatoEmAnexo,
                DataDeSolicitado = mensagemEmProcessamento.DataDeSolicitado,
                EnviadoComSucesso = true,
                NumeroEhWhatsApp = true,
                DataDoEnvio = DateTime.Now,

            };

            MensagemProcessadaRepository.Add(mensagemProcessada);

            // The request is read again before removal, so a row that is already gone is skipped
            // instead of being removed twice.
            var mensagemsSolicitada = MensagemSolicitadaRepository.GetById(mensagemEmProcessamento.Id);

            if (mensagemsSolicitada != null)
            {
                MensagemSolicitadaRepository.Remove(mensagemsSolicitada.Id);
            }

            // Loads every counter row and filters in memory for this number on today's calendar
            // date; time of day is ignored because .Date is applied on both sides.
            var contabilidadeContaDoWhatsApp = ContabilidadeContaDoWhatsAppRepository.GetListAll().Where(x => x.NumeroDoWhatsApp == telefoneQueEnviouMensagem && x.DataParaContabilidade.Date == DateTime.Now.Date).ToList();

            // The first send of the day for this number starts a new counter row at 1, stamped
            // with the current entity and license.
            if (contabilidadeContaDoWhatsApp.Any() == false)
            {
                var contabilidadeContaDoWhatsAppNew = new ContabilidadeContaDoWhatsApp()
                {
                    Id = Guid.NewGuid(),
                    EntidadeId = MasterForm.InformacaoDoSistema.EntidadeId,
                    LicencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                    NumeroDoWhatsApp = telefoneQueEnviouMensagem,
                    DataParaContabilidade = DateTime.Now.Date,
                    QuandidadeEnviada = 1
                };
                ContabilidadeContaDoWhatsAppRepository.Add(contabilidadeContaDoWhatsAppNew);
            }
            else
            {
                // Only the first matching row is incremented; for example, a count of 2 becomes 3
                // on the third send of the day. If more than one row exists for the same day, the
                // others stay untouched.
                var quantidade = contabilidadeContaDoWhatsApp[0].QuandidadeEnviada;
                contabilidadeContaDoWhatsApp[0].QuandidadeEnviada = quantidade + 1;
                var contabilidadeContaDoWhatsAppUpdate = contabilidadeContaDoWhatsApp[0];
                ContabilidadeContaDoWhatsAppRepository.Update(contabilidadeContaDoWhatsAppUpdate);
            }

        }

        /// <summary>
        /// Used when the target number is not on WhatsApp. The record is saved with both flags
        /// false and the pending request is removed, but no daily counter is touched, so these
        /// deliveries never count toward an account's daily total.
        /// </summary>
        public static void InserirMensagemProcessadaNaoWhatsApp(MensagemSolicitada mensagemEmProcessamento, string telefoneQueEnviouMensagem)
        {
            var nomeDoDestinatario = "";
            if (MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula == true)
            {
                nomeDoDestinatario = Tratar.ConverterPrimeiraLetraDoNomeParaMaiuscula(mensagemEmProcessamento.NomeDoDestinatario);
            }
            else
            {
                nomeDoDestinatario = mensagemEmProcessamento.NomeDoDestinatario;
            }
            var mensagem                     = Tratar.SubstituirVariaveisDaMensagem(mensagemEmProcessamento.Mensagem                            , mensagemEmProcessamento.Tratamento, nomeDoDestinatario, mensagemEmProcessamento.Cognome, mensagemEmProcessamento.Conjuge, mensagemEmProcessamento.Variavel1,  mensagemEmProcessamento.Variavel2,  mensagemEmProcessamento.Variavel3, mensagemEmProcessamento.Variavel4, mensagemEmProcessamento.Variavel5, mensagemEmProcessamento.Variavel6, mensagemEmProcessamento.Variavel7, mensagemEmProcessamento.Variavel8, mensagemEmProcessamento.Variavel9, mensagemEmProcessamento.Variavel10, mensagemEmProcessamento.DataParaEnvio);

            MensagemProcessada mensagemProcessada = new MensagemProcessada()
            {
                Id = mensagemEmProcessamento.Id,
                CampanhaId = mensagemEmProcessamento.CampanhaId,
                TelefoneQueEnviouMensagem = telefoneQueEnviouMensagem,
                TelefoneDoDestinatario = mensagemEmProcessamento.TelefoneDoDestinatario,
                NomeDoDestinatario = mensagemEmProcessamento.NomeDoDestinatario,
                Mensagem = mensagem,
                ImagemEmAnexo = mensagemEmProcessamento.ImagemEmAnexo,
                DocumentoEmAnexo = mensagemEmProcessamento.DocumentoEmAnexo,
                DocumentoNome = mensagemEmProcessamento.DocumentoNome,
                ContatoEmAnexo = mensagemEmProcessamento.ContatoEmAnexo,
                NumeroDoContatoEmAnexo = mensagemEmProcessamento.NumeroDoContatoEmAnexo,
                DataDeSolicitado = mensagemEmProcessamento.DataDeSolicitado,
                NumeroEhWhatsApp = false,
                EnviadoComSucesso = false,
                DataDoEnvio = DateTime.Now,
            };

            MensagemProcessadaRepository.Add(mensagemProcessada);

            var mensagemSolicitada = MensagemSolicitadaRepository.GetById(mensagemEmProcessamento.Id);

            if (mensagemSolicitada != null)
            {
                MensagemSolicitadaRepository.Remove(mensagemSolicitada.Id);
            }
        }
    }
}
