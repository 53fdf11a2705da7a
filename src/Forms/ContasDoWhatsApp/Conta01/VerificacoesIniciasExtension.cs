/*
 * Runs one account panel's start-up as a repeating check driven by the TimerVerificacoesInicias
 * timer. Each call first stops that timer, does the step the current state allows, and then
 * restarts it in most branches, so the next tick calls this method again. Until CarregouHtml is
 * set, it only requests a load check. After that, it reads and masks the connected number, saves
 * it and the daily limit, and injects the script on the first loaded pass. Once the account is
 * marked connected, it swaps the start-up timer for the monitor timer and, if sending is paused,
 * enables the start button.
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers.ContaDoWhatsAppServico;
using BootWhats.Handlers.Enum;
using BootWhats.Handlers.Uteis;
using BootWhats.Handlers;
using BootWhats.Model;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BootWhats.Forms.ContasDoWhatsApp.Conta01
{
    //Data 07/02/2026
    // Extensões da classe ContaWhatsApp01

    public static class VerificacoesIniciasExtension
    {
        /// <summary>
        /// Declared async void, so callers cannot await it or see its exceptions; progress is
        /// reported only through the label, the log and ProgressoCarregamento.
        /// </summary>
        public static async void VerificacoesInicias(this ContaWhatsApp01 contaWhatsApp, WebView2 browser)
        {


            //Para o timer TimerVerificacoesInicias
            contaWhatsApp.TimerVerificacoesInicias(EtimerAcao.Stop);

            //Caso html carregado
            if (MasterForm.ContaDoWhatsApp01.CarregouHtml)
            {
                // Clears any earlier status text once the page is known to be loaded.
                contaWhatsApp.labelStatus.Text = "";


                //Verificar se o número de telefone foi identificado
                if (ContaDoWhatsAppServico
                     .SeNumeroDoWhatAppEmUsoFoiIdentificado(EContasDoWhatsApp.ContasDoWhatsApp01))
                {
                    contaWhatsApp.labelMeuNumeroTelefonico.Text = Util.TratarEMascarartelefone(MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato);


                    //Tratar e Exibir o número de telefone
                    string numero = Util.TratarEMascarartelefone(MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato);
                    // The window title shows the masked number, or the Inválido result, followed
                    // by the panel label.
                    contaWhatsApp.Text = numero + " Painel 01";

                    // Stored on the shared account object before the validity check, so an
                    // Inválido result is kept there as well.
                    MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado = numero;


                    contaWhatsApp.PopularListViewLog("");

                    // For Inválido, Desconectado is left as it was and the timer restarts, so the
                    // next tick reads the number again.
                    if (numero == "Inválido")
                    {
                        //Caso número Inválido inicia o timer de verificações

                        contaWhatsApp.TimerVerificacoesInicias(EtimerAcao.Start);



                    }
                    else
                    {


                        //Para o timer TimerVerificacoesInicias
                        contaWhatsApp.TimerVerificacoesInicias(EtimerAcao.Stop);

                        //Define como conectado 
                        MasterForm.ContaDoWhatsApp01.Desconectado = false;

                        //Caso o número de telefone válido
                        //Atualizar o número Na base
                        ContaDoWhatsAppServico
                        .AtualizarInformacoesDaContaDoWhatsApp(1, numero);

                        //Inicia o TimerVerificacoesInicias
                        contaWhatsApp.TimerVerificacoesInicias(EtimerAcao.Start);



                        //Caso seja a primeira vez que conectou
                        //Pegar a configuração de quantidade a ser enviado por contato
                        if (MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia == 0)
                        {
                            // Zero means the limit has not been loaded yet, so this lookup runs
                            // only until a stored value replaces it. It takes the first account
                            // whose masked number matches, so a stored account with this number
                            // must exist at this point.
                            var limiteDiario = ContaDoWhatsAppRepository
                                .GetListAll()
                                .Where(x => x.NumeroDoWhatsApp == Util.TratarEMascarartelefone(numero.ToString()))
                                .ToList();



                            MasterForm
                             .ContaDoWhatsApp01.LimiteDeEnvioPorDia = limiteDiario[0].LimiteDeEnvioPorDia;

                        }

                    }




                }


                //Injetar a API caso ainda não tenha sido aplicada
                if (!contaWhatsApp.InjectionJsAplicado)
                {
                    // InjectionJsAplicado is set only after the await completes, so the script is
                    // injected once per panel and later passes take the else branch.
                    contaWhatsApp.LblStatus("Injetar API");
                    await PrincipaisServico
                        .InjetarJsAsync(contaWhatsApp, browser);

                    contaWhatsApp.InjectionJsAplicado = true;
                    contaWhatsApp.LblStatus("API Injetada");
                    // Progress moves through 20 while waiting for the HTML, 60 after injection and
                    // 80 once the script is running.
                    MasterForm.ContaDoWhatsApp01.ProgressoCarregamento = 60;

                    //Inicia o timer de verificações
                    //Criar Timer de verificações
                    contaWhatsApp.TimerVerificacoesInicias(EtimerAcao.Start);




                    contaWhatsApp.LblStatus("Iniciando API");





                }
                else
                {

                    //Pegando o número de telefone do dispositivo para inserir no label Meu número telefonico
                    ContaDoWhatsAppServico.CarregarNumeroWhatsAppConectadoEmUso(contaWhatsApp, browser, EContasDoWhatsApp.ContasDoWhatsApp01);


                    // Appending the current second makes the status label visibly change on each
                    // tick while waiting.
                    MasterForm.ContaDoWhatsApp01.ProgressoCarregamento = 80;
                    contaWhatsApp.LblStatus($"API OK Aguarde...{DateTime.Now.Second}");
                    //Inicia o timer de verificações
                    //Criar Timer de verificações
                    contaWhatsApp.TimerVerificacoesInicias(EtimerAcao.Start);


                    // Both message lists are replaced with empty ones on every pass after
                    // injection, discarding any requested or processed messages held until then.
                    MasterForm
                         .ContaDoWhatsApp01
                         .MensagemSolicitadas = new List<MensagemSolicitada>();

                    MasterForm
                    .ContaDoWhatsApp01
                    .MensagemProcessadas = new List<MensagemProcessada>();



                }


            }
            else
            {
                //Caso o html não esteja carregado


                //Chamar procediemnto que verifica se o html foi carregado
                ContaDoWhatsAppServico
                    .VerificarSeCarregouHtml(contaWhatsApp, browser, EContasDoWhatsApp.ContasDoWhatsApp01);

                contaWhatsApp.PopularListViewLog("Conectando ao WhatsApp, aguarde...");
                MasterForm.ContaDoWhatsApp01.Status = "Conectando ao WhatsApp, aguarde...";

                //Informar o estado no label status
                contaWhatsApp.LblStatus("Conectando ao WhatsApp, aguarde.");
                MasterForm.ContaDoWhatsApp01.ProgressoCarregamento = 20;

                //Inicia o timer de verificações
                //Criar Timer de verificações
                contaWhatsApp.TimerVerificacoesInicias(EtimerAcao.Start);

            }


            //Caso conectado.

            if (!MasterForm.ContaDoWhatsApp01.Desconectado)
            {
                //Desligar o Timer de verificações inicias.
                contaWhatsApp.TimerVerificacoesInicias(EtimerAcao.Stop);

                //Inicia os timers de Monitor
                contaWhatsApp.TimerMonitor(EtimerAcao.Start);


                //Caso o envio esteja pausado habilitar o botão Iniciar envios.





                if (MasterForm.ContaDoWhatsApp01.EnvioParado)
                {
                    // Reached only when the account is connected and sending is paused; the button
                    // is then green and enabled. Otherwise its state is left untouched by this
                    // method.
                    contaWhatsApp.buttonPararIniciar.Text = "Iniciar envios";
                    contaWhatsApp.buttonPararIniciar.ForeColor = Color.White;
                    contaWhatsApp.buttonPararIniciar.BackColor = Color.Green;
                    contaWhatsApp.buttonPararIniciar.Enabled = true;
                    return;
                }



            }
        }



    }
}
