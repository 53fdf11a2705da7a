/*
 * Advances the send schedule of account 01 by one step per call; the log messages count each step
 * as one second. Outside the allowed hours a call only writes a log line. Inside them, the step
 * counter runs up to a pause length between sends. The first queued message is then sent through
 * the browser, recorded and dequeued. After the configured number of sends, a long pause runs on
 * the same counter before a new cycle starts with fresh random lengths.
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers;
using BootWhats.Handlers.ContaDoWhatsAppServico;
using BootWhats.Handlers.MensagemProcessadaServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Handlers.WhatsAppServico;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BootWhats.Forms.ContasDoWhatsApp.Conta01
{
    public static class ProcessarEnvioExtension
    {

      
        public static async Task ProcessarEnvioAsync(this ContaWhatsApp01 contaWhatsApp, WebView2 browser)
        {
            if (Util.SeDentroDoHorarioDeEnvio())
            {
                // ContagemDeEnvioNoClico counts sends in the current cycle; once it reaches the
                // configured cycle size, the long-pause branch takes over.
                if (MasterForm.ContaDoWhatsApp01.ContagemDeEnvioNoClico < MasterForm.InformacaoDoSistema.Configuracao.CiclosDeEnvioEntrePausaLonga)
                {
                    #region Envio

                    // The very first cycle always waits 20 steps before its first send instead of
                    // a random pause.
                    if (MasterForm.ContaDoWhatsApp01.PrimeiroCiclo)
                    {
                        MasterForm.ContaDoWhatsApp01.PausaEmSegundosEntreEnvioNoCiclo = 20;
                        MasterForm.ContaDoWhatsApp01.PrimeiroCiclo = false;
                    }

                    // Uses <=, so a pause of 20 spends 21 calls waiting: the log counts down 20,
                    // 19, ... 0 and the send happens on the call after that.
                    if (MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio <= MasterForm.ContaDoWhatsApp01.PausaEmSegundosEntreEnvioNoCiclo)
                    {
                        int contagemDaPausa = MasterForm.ContaDoWhatsApp01.PausaEmSegundosEntreEnvioNoCiclo - MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio;
                        contaWhatsApp.PopularListViewLog(string.Format("Aguarde {0}S", contagemDaPausa));
                        MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio++;
                    }
                    else
                    {
                        if (MasterForm.ContaDoWhatsApp01.MensagemSolicitadas.Count > 0)
                        {

                            // Awaits the login check. When it is false nothing is
                            // sent, but the pause counter below is still reset, so the same
                            // message is tried only after another full pause.
                            bool isLoggedIn = await PrincipaisServico.isLoggedIn(contaWhatsApp, browser);

                            if (isLoggedIn)
                            {

                                #region Processa Envio

                                if (MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0] != null)
                                {
                                    try
                                    {

                                        // True means the message went out and is stored as
                                        // processed; false stores it as not a chat number. Either
                                        // way the persisted queue entry is then removed by Id.
                                        if (await WhatsAppServico.EnviarMensagemAsync(contaWhatsApp, MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0], browser))
                                        {
                                            contaWhatsApp.PopularListViewLogEnvio(string.Format("Processado {0}  {1} Msg Enviada", MasterForm.ContaDoWhatsApp01.ContagemDeEnvioNoClico + 1, MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0].TelefoneDoDestinatarioWid));

                                            MensagemProcessadaServico.InserirMensagemProcessada(MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0], MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato);
                                        }
                                        else
                                        {
                                            contaWhatsApp.PopularListViewLogEnvio(string.Format("Processado {0}  {1} Sem WhatsApp", MasterForm.ContaDoWhatsApp01.ContagemDeEnvioNoClico + 1, MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0].TelefoneDoDestinatarioWid));

                                            MensagemProcessadaServico.InserirMensagemProcessadaNaoWhatsApp(MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0], MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato);
                                        }


                                        MensagemSolicitadaRepository.Remove(MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0].Id);

                                    }
                                    catch (Exception e2)
                                    {
                                        // A failed send shows two message boxes, logs an error
                                        // line and is stored like a non-chat number.
                                        MessageBox.Show("Erro ao enviar mensagem: " + e2.Message);
                                        MessageBox.Show("Numero: " + MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0].TelefoneDoDestinatario);
                                        contaWhatsApp.PopularListViewLogEnvio(string.Format("{0} {1}     Erro", MasterForm.ContaDoWhatsApp01.ContagemDeEnvioNoClico + 1, MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0].TelefoneDoDestinatario));

                                        MensagemProcessadaServico.InserirMensagemProcessadaNaoWhatsApp(MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0], MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato);

                                    }

                                }

                                // The head of the in-memory queue is dropped after every attempt,
                                // whether it succeeded, failed or was null, and the attempt counts
                                // toward the cycle.
                                MasterForm.ContaDoWhatsApp01.MensagemSolicitadas.Remove(MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[0]);
                                MasterForm.ContaDoWhatsApp01.ContagemDeEnvioNoClico++;

                                #endregion
                            }
                        }
                        else
                        {
                            MasterForm.ContaDoWhatsApp01.MensagemSolicitadas = null;
                        }

                        // Every pass through this branch restarts the short pause with a new
                        // random length drawn from the configured setting.
                        MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio = 0;
                        MasterForm.ContaDoWhatsApp01.PausaEmSegundosEntreEnvioNoCiclo = Util.GetRandomNumber(MasterForm.InformacaoDoSistema.Configuracao.PausaEmSegundosEntreEnvio);

                    }



                    #endregion
                }
                else
                {
                    #region Pausa longa entre os ciclos de envio

                    // The long pause reuses ContagemPausaEntreEnvio. That counter was set to 0
                    // after the last send of the cycle, so the long pause counts from 0 up to the
                    // configured seconds.
                    if (MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio < MasterForm.InformacaoDoSistema.Configuracao.PausaEmSegundosEntrePausaLonga)
                    {
                        contaWhatsApp.PopularListViewLog(string.Format("Pausa entre cliclos de envio, {0} Segundos", MasterForm.InformacaoDoSistema.Configuracao.PausaEmSegundosEntrePausaLonga - MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio));
                        MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio++;
                    }
                    else
                    {
                        // At the end of the long pause both counters return to 0 and a new random
                        // short pause and cycle count are drawn, so the next call begins a new
                        // cycle.
                        MasterForm.ContaDoWhatsApp01.PausaEmSegundosEntreEnvioNoCiclo = Util.GetRandomNumber(MasterForm.InformacaoDoSistema.Configuracao.PausaEmSegundosEntreEnvio);
                        MasterForm.ContaDoWhatsApp01.QuantidaDeClicosEntrePausalonga = Util.GetRandomNumber(MasterForm.InformacaoDoSistema.Configuracao.CiclosDeEnvioEntrePausaLonga);
                        MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio = 0;
                        MasterForm.ContaDoWhatsApp01.ContagemDeEnvioNoClico = 0;
                    }



                    #endregion
                }
            }
            else
            {
                // Only a log line is written; the counters stay as they are, so the schedule
                // resumes where it stopped once back inside the hours.
                contaWhatsApp.PopularListViewLog("Fora do horário de envio");

            }
        }
    }
}
