/*
 * Reads the state of the chat page in the embedded browser and turns it into a status text, a
 * connected flag and a progress value for account 01. It then pauses or restarts sending based on
 * that flag. Each check waits synchronously on a browser query, and the checks run in a fixed
 * order, with later ones overwriting the status written by earlier ones; after the sync check,
 * a later check can only mark the account disconnected.
 */
using BootWhats.Handlers;
using Microsoft.Web.WebView2.WinForms;

namespace BootWhats.Forms.ContasDoWhatsApp.Conta01
{
    public static class MonitorExtension
    {
        public static void MonitorarConectividade(this Forms.ContasDoWhatsApp.Conta01.ContaWhatsApp01 contaWhatsApp, WebView2 browser)
        {
            #region Conectividade

            // Status is cleared first, so a state from the previous call does not linger when no
            // check matches.
            contaWhatsApp.LblStatus("");

            MasterForm.ContaDoWhatsApp01.Status = "";

            if (!ApiDoWhatsApp.VerificarSeCarregouHtml(browser).Result)
            {
                contaWhatsApp.LblStatus("Aguardando carregar WhatsApp");
                MasterForm.ContaDoWhatsApp01.Status = "Aguardando carregar WhatsApp";

                MasterForm.ContaDoWhatsApp01.Desconectado = true;
            }

            // A false sync result gives progress 80 and disconnected; a true result gives progress
            // 100 and connected.
            if (!ApiDoWhatsApp.VerificarSeEstaSincronizado(browser).Result )
            {
                contaWhatsApp.LblStatus("Sincronizado com WhatsApp");
                MasterForm.ContaDoWhatsApp01.Status = "Sincronizado com WhatsApp";
                MasterForm.ContaDoWhatsApp01.Desconectado = true;
                MasterForm.ContaDoWhatsApp01.ProgressoCarregamento = 80;
            }
            else
            {
                MasterForm.ContaDoWhatsApp01.Desconectado = false;
                MasterForm.ContaDoWhatsApp01.ProgressoCarregamento = 100;


            }


            if (ApiDoWhatsApp.VerificarSeMensagemEmEspera(browser).Result)
            {
                contaWhatsApp.LblStatus("Menagem Em Espera");
                MasterForm.ContaDoWhatsApp01.Status = "Menagem Em Espera";
                MasterForm.ContaDoWhatsApp01.Desconectado = true;
            }

            //Apos sinconizado verufica se foi desconectado da internet
            if (ApiDoWhatsApp.VerificarSeTelefoneEstaDesconectadoDaInternet(browser).Result )
            {
                contaWhatsApp.LblStatus("Telefone desconectado");
                MasterForm.ContaDoWhatsApp01.Status = "Telefone desconectado";
                MasterForm.ContaDoWhatsApp01.Desconectado = true;
            }


            if (ApiDoWhatsApp.VerificarSeComputadorEstaDesconectadoDaInternet(browser).Result )
            {
                contaWhatsApp.LblStatus("Compudador desconectado");
                MasterForm.ContaDoWhatsApp01.Status = "Compudador desconectado";
                MasterForm.ContaDoWhatsApp01.Desconectado = true;
            }

            if (ApiDoWhatsApp.VerificarConectouEmOutoLocal(browser).Result )
            {
                contaWhatsApp.LblStatus("Conectado em outro local");
                MasterForm.ContaDoWhatsApp01.Status = "Conectado em outro local";
                MasterForm.ContaDoWhatsApp01.Desconectado = true;
            }

            // With ReiniciarEnviosQuandoReConectar set, a lost connection pauses sending, and a
            // regained one starts it again and re-enables the start/stop button. Without that
            // flag, sending is left as it is.
            if (MasterForm.ContaDoWhatsApp01.Desconectado)
            {
                if (MasterForm.ContaDoWhatsApp01.ReiniciarEnviosQuandoReConectar)
                {
                    contaWhatsApp.PararEnviosTemporariamente();
                }
            }
            else
            {
                contaWhatsApp.LblStatus("Conectado ao WhatsApp");

                #region  irReiniciaOsEnvios
                if (MasterForm.ContaDoWhatsApp01.ReiniciarEnviosQuandoReConectar)//Reiniciar automatico
                {
                    contaWhatsApp.IniciarEnvios();
                    contaWhatsApp.buttonPararIniciar.Enabled = true;
                }
                #endregion

            }


            #endregion
        }
    }



}
