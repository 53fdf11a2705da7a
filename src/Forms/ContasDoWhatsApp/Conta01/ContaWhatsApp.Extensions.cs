/*
 * Helpers on the account-01 window that write the shared state object for that account. They mark
 * the account closed or closing, stop its three timers, append to the status log, and put every flag
 * and counter back to its starting value. The state lives on MasterForm, so any routine reading
 * MasterForm.ContaDoWhatsApp01 sees these values.
 */
using BootWhats.Handlers.ContaDoWhatsAppServico;
using BootWhats.Handlers.Enum;
using BootWhats.Handlers.Uteis;
using System;
using System.Windows.Forms;
using System.Threading;
using BootWhats;

namespace BootWhats.Forms.ContasDoWhatsApp.Conta01
{

    public static class Extension
    {
        /// <summary>
        /// fecha a janela
        /// </summary>
        /// <param name="contaWhatsApp"></param>
        public static void FecharTela(this ContaWhatsApp01 contaWhatsApp)
        {
            // Marks the account disconnected and closed before stopping the startup-check, monitor
            // and send timers. Progress then drops to 0 and the form is recorded as not open.
            MasterForm.ContaDoWhatsApp01.Desconectado = true;

            MasterForm.ContaDoWhatsApp01.Status = "Fechado";

            contaWhatsApp.TimerVerificacoesInicias(EtimerAcao.Stop);

            contaWhatsApp.TimerMonitor(EtimerAcao.Stop);
            ContaWhatsApp01.MotorDeEnvioTimer.Stop();

            MasterForm.ContaDoWhatsApp01.ProgressoCarregamento = 0;

            MasterForm.FormAberto01 = false;
        }

        /// <summary>
        /// fecha a janela
        /// </summary>
        /// <param name="contaWhatsApp"></param>
        public static void FechandoTela(this ContaWhatsApp01 contaWhatsApp)
        {
            // Same stop sequence as FecharTela, but the status is "Fechando..." and progress is
            // left at 50; FormAberto01 is not touched.
            MasterForm.ContaDoWhatsApp01.Desconectado = true;
            MasterForm.ContaDoWhatsApp01.Status = "Fechando...";
            contaWhatsApp.TimerVerificacoesInicias(EtimerAcao.Stop);

            contaWhatsApp.TimerMonitor(EtimerAcao.Stop);
            ContaWhatsApp01.MotorDeEnvioTimer.Stop();

            MasterForm.ContaDoWhatsApp01.ProgressoCarregamento = 50;

            // Blocks the calling thread for 700 ms after the timers are stopped.
            Thread.Sleep(700);
        }




        /// <summary>
        /// popula a listview de log do webbrowser
        /// </summary>
        /// <param name="contaWhatsApp"></param>
        /// <param name="log"></param>
        public static void PopularLog(this ContaWhatsApp01 contaWhatsApp, string log)
        {
            // Any exception while adding or scrolling is caught and ignored, so logging never
            // throws to the caller.
            try
            {
                // Called from the timers too: the list is written on the form's thread.
                if (contaWhatsApp.InvokeRequired)
                {
                    contaWhatsApp.Invoke(new Action(() => contaWhatsApp.PopularLog(log)));
                    return;
                }
                ListViewItem list = new ListViewItem(new[] { log });
               contaWhatsApp.listViewStatus.Items.Add(list);

                // Scrolls so the newest entry is visible.
                contaWhatsApp.listViewStatus.Items[contaWhatsApp.listViewStatus.Items.Count - 1].EnsureVisible();

                // The log is not trimmed item by item: once it passes 200 entries it is emptied,
                // so it holds at most 201 before clearing.
                if (contaWhatsApp.listViewStatus.Items.Count > 200)
                {
                    contaWhatsApp.listViewStatus.Items.Clear();

                }
                  

            }
            catch (Exception)
            {

               
            }

       
        }

        /// <summary>
        /// seta todos os valores iniciais
        /// </summary>
        /// <param name="contaWhatsApp"></param>
        public static void SetarValoreIniciasDaInformacoes(this ContaWhatsApp01 contaWhatsApp)
        {
            // Resets every counter to 0. Desconectado and EnvioParado start as true, the other
            // flags start false, and the phone numbers and status start empty.
            MasterForm.ContaDoWhatsApp01.QuantidaDeClicosEntrePausalonga = 0;
            MasterForm.ContaDoWhatsApp01.PausaEmSegundosEntreEnvioNoCiclo = 0;
            MasterForm.ContaDoWhatsApp01.ContagemDeEnvioNoClico = 0;
            MasterForm.ContaDoWhatsApp01.ContagemPausaEntreEnvio = 0;
            MasterForm.ContaDoWhatsApp01.ProgressoCarregamento = 0;
            MasterForm.ContaDoWhatsApp01.QuantidadeEnviadaNoDia = 0;
            MasterForm.ContaDoWhatsApp01.SeNumeroEhWhatsApp = false;
            MasterForm.ContaDoWhatsApp01.CarregouHtml = false;
            MasterForm.ContaDoWhatsApp01.QrCodeNaTela = false;
            MasterForm.ContaDoWhatsApp01.Desconectado = true;
            MasterForm.ContaDoWhatsApp01.ProntoParaChat = false;
            MasterForm.ContaDoWhatsApp01.TelefoneDesconectadoDaInternet = false;
            MasterForm.ContaDoWhatsApp01.NumeroNaoEhWhatsApp = false;

            MasterForm.ContaDoWhatsApp01.EnvioParado = true;
            MasterForm.ContaDoWhatsApp01.FecharPainel = false;
            MasterForm.ContaDoWhatsApp01.ReiniciarEnviosQuandoReConectar = false;
            MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato = "";
            MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado = "";

            MasterForm.ContaDoWhatsApp01.Status = "";
        }



    }

}
