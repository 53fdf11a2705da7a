/*
 * Runs the application's startup and post-startup loading steps as MasterForm extension methods,
 * driven by a wait window whose Message shows progress text. ProcessoDeInicializacao checks the
 * database and license, downloads the WhatsApp JavaScript snippets into MasterForm's static script
 * holders, and loads chatbot messages and options. It then creates initial accounts when the
 * database flag is set, checks extra configuration, and loads weekly service hours, creating a
 * default configuration when none can be read. ProcessoDeCarregarSistema then makes sure a
 * "WebService" campaign exists and records its Id. Most steps sit in their own try/catch that
 * shows a coded message box, so a failure in one does not stop the ones after it. All results go
 * into static MasterForm state shared with the rest of the program.
 */
using BootWhats.Classes.Model;
using BootWhats.DB.FireBird;
using BootWhats.DB.Repository;
using BootWhats.Forms.WaitWindowLoading;
using BootWhats.Handlers.ConfigurcacaoServico;
using BootWhats.Handlers.ContaDoWhatsAppServico;
using BootWhats.Handlers.LicencaServico;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace BootWhats.Handlers.Extension.MasterFormExtension
{
    public static class ExtendProcessoDeInicializacao
    {

        /// <summary>
        /// The configuration queries below filter by MasterForm.InformacaoDoSistema.LicencaEmUsoId,
        /// so they come after the license step in this sequence.
        /// </summary>
        public static void ProcessoDeInicializacao(this MasterForm masterForm, object sender, WaitWindowEventArgs e)
        {
            #region Verificar BD
            try
            {
                // Reset here so that BaseDeDadosCriada is true further down, where it gates
                // creating the initial WhatsApp accounts, only if something during this startup
                // sets it.
                MasterForm.InformacaoDoSistema.BaseDeDadosCriada = false;

                // Each short pause keeps the previous progress text on screen for a moment before
                // the next one is set.
                Thread.Sleep(100);
                e.Window.Message = $"Iniciando Banco de Dados...";

                var baseDeDados = new BaseFireBird();
                baseDeDados.VerificarSeBaseExiste();
            }
            catch (Exception ex)
            {
                // A failure is reported with a coded message and startup goes on to the license
                // step.
                MessageBox.Show("erro B001 " + ex.Message);
            }
            #endregion

            #region Verificar Licenca
            //Verificar Licenca
            try
            {
                Thread.Sleep(100);
                e.Window.Message = $"Iniciando Licença.";
                // When the license check fails, the program may relaunch itself from its own
                // executable, depending on ReiniciarSistema, before this form is closed.
                if (!LicencaServico.LicencaServico.VerificarLicenca())
                {
                    if (MasterForm.InformacaoDoSistema.ReiniciarSistema)
                    {
                        System.Diagnostics.Process.Start(Application.ExecutablePath);
                    }
                    // Close is requested here, but this method does not return, so every step
                    // below still runs in this call.
                    masterForm.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("erro B002 " + ex.Message);
            }
            #endregion

            #region CarregarScriptsDoWhatsApp

            // Each script is fetched as bytes over HTTP, decoded as UTF-8 and stored in a static
            // field. The downloads run one after another, so the first one that throws leaves that
            // script and every later one in this block unassigned by this call. The paths mix the
            // scripts, scriptsV2, scriptsV5 and scriptsV6 folders, so each field is tied to its
            // exact path.
            try
            {
                Thread.Sleep(100);
                e.Window.Message = $"Carregando 3%..";
                MasterForm.ScriptDoWhatsApp.InjectionJSV6 = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV6/wppconnect-wa_8.js"));
                MasterForm.ScriptDoWhatsApp.InjectionJS2 = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV6/InjectionJS2.js"));
                MasterForm.ScriptDoWhatsApp.InjectionJS3 = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV6/InjectionJS3.js"));
                MasterForm.ScriptDoWhatsApp.InjectionJS4 = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV6/InjectionJS4.js"));

                MasterForm.ScriptDoWhatsApp.EnviarNoChatScript = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV6/EnviarNoChatScript.js"));
                MasterForm.ScriptDoWhatsApp.EnviarArquivo = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV6/EnviarArquivo.js"));
                MasterForm.ScriptDoWhatsApp.ClicarEnviar = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV6/ClicarEnviar.js"));

                MasterForm.ScriptDoWhatsApp.ListarTodasEtiquetas = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV6/ListarTodasEtiquetas.js"));
                e.Window.Message = $"Carregando 5%..";

                MasterForm.ScriptDoWhatsApp.MensagensDeUmChat = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/MensagensDeUmChat.js"));
                MasterForm.ScriptDoWhatsApp.SeEhNumeroDoWA = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV2/SeEhNumeroDoWA.js"));
                MasterForm.ScriptDoWhatsApp.EnviarTextoScript = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV5/EnviarTextoScript.js"));
                MasterForm.ScriptDoWhatsApp.EnviarTextoImagem = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV2/EnviarTextoImagem.js"));
                MasterForm.ScriptDoWhatsApp.MensagensNaoLidas = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV5/MensagensNaoLidas.js"));
                MasterForm.ScriptDoWhatsApp.IniciarChat = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV5/IniciarChat.js"));

                e.Window.Message = $"Carregando 7%..";
                MasterForm.ScriptDoWhatsApp.ConversasDeUmChat = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/ConversasDeUmChat.js"));
                MasterForm.ScriptDoWhatsApp.EnviarLocalizacao = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/EnviarLocalizacao.js"));
                MasterForm.ScriptDoWhatsApp.EnviarTextoDocumento = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/EnviarTextoDocumento.js"));
                MasterForm.ScriptDoWhatsApp.EnviarYoutube = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/EnviarYoutube.js"));
                MasterForm.ScriptDoWhatsApp.InjectionJS = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scriptsV6/InjectionJS.js"));

                e.Window.Message = $"Carregando 9%..";
                MasterForm.ScriptDoWhatsApp.ListarNovosChats = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/ListarNovosChats.js"));
                MasterForm.ScriptDoWhatsApp.ListarTodosChats = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/ListarTodosChats.js"));
                MasterForm.ScriptDoWhatsApp.ListarTodosContatos = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/ListarTodosContatos.js"));
                MasterForm.ScriptDoWhatsApp.ListarTodosGrupos = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/ListarTodosGrupos.js"));
                MasterForm.ScriptDoWhatsApp.MeusDados = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/MeusDados.js"));
                MasterForm.ScriptDoWhatsApp.SeEstaConectado = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/SeEstaConectado.js"));

                // Goes into MasterForm.ScriptDoGoogle rather than the WhatsApp holder, but is
                // fetched the same way.
                MasterForm.ScriptDoGoogle.ClientSecret = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/ClientSecret.js"));

                MasterForm.ScriptDoWhatsApp.DadosCompletoDoContatoPeloId = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/DadosCompletoDoContatoPeloId.js"));
                MasterForm.ScriptDoWhatsApp.DadosResumidoDoContatoPeloId = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/DadosResumidoDoContatoPeloId.js"));
                MasterForm.ScriptDoWhatsApp.EnviarContato = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/EnviarContato.js"));
                MasterForm.ScriptDoWhatsApp.VerificarSeProntoParaChat = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/VerificarSeProntoParaChat.js"));
                MasterForm.ScriptDoWhatsApp.VerificarSeProntoParaChatAuternativo = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/VerificarSeProntoParaChatAuternativo.js"));
                MasterForm.ScriptDoWhatsApp.VerificarConectouEmOutoLocal = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/VerificarConectouEmOutoLocal.js"));
                MasterForm.ScriptDoWhatsApp.SendButtons2 = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/SendButtons2.js"));

                MasterForm.ScriptDoWhatsApp.AddParticipant = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/addParticipant.js"));
                MasterForm.ScriptDoWhatsApp.RemoveParticipant = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/removeParticipant.js"));
                MasterForm.ScriptDoWhatsApp.CreateGroup = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/createGroup.js"));
                MasterForm.ScriptDoWhatsApp.ListarParticipantesDoGrupo = Encoding.UTF8.GetString(GetFileViaHttp("https://scripts.example/repositorio/bootwhats/scripts/ListarParticipantesDoGrupo.js"));
            }
            catch (Exception ex)
            {
                // The user is asked to retry later. Startup continues with whatever scripts were
                // assigned before the failure.
                MessageBox.Show("erro ao carregar Script " + ex.Message + " tente abrir o programa em alguns instantes");
            }
            #endregion

            try
            {
                Thread.Sleep(100);
                e.Window.Message = $"Iniciando 12%...";
                // Reads all bot configurations and keeps only those of the license in use. When
                // several match, only the first supplies the messages.
                var configuracao = ConfiguracaoDoBotRepository.GetListAll().Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).ToList();
                // With no matching row, the chatbot fields keep their previous values. The
                // service-hours step below creates a default row in that case.
                if (configuracao.Count > 0)
                {
                    MasterForm.InformacoeDoChatBot.MensagemDeBoasVindas = configuracao[0].MensagemDeBoaVindas;
                    MasterForm.InformacoeDoChatBot.MensagemDeForaDeHorario = configuracao[0].MensagemDeForaDe;
                    // Options are sorted by Escolha, so they are kept in ascending choice order.
                    List<OpcaoDeEscolhaDoChat> lista = OpcaoDeEscolhaDoChatRepository.GetListAll().Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).OrderBy(x => x.Escolha).ToList();
                    MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat = lista;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("erro B003 " + ex.Message);
            }

            #region GoogleLogin
            try
            {
                Thread.Sleep(100);
                e.Window.Message = $"Iniciando 15%...";
                // This dereferences ConfiguracaoAdicional, which SetarValoresIniciaisComponentes
                // assigns. If it is null here, the NullReferenceException is shown as "erro B004".
                if (MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.CadastroAutomaticoContatoNoGoogle)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("erro B004 " + ex.Message);
            }
            #endregion

            // The steps from here up to the service hours have no try/catch, so an exception from
            // creating accounts or from the configuration check leaves this method.
            Thread.Sleep(100);
            e.Window.Message = $"Iniciando 70%...";

            // Runs only when the flag reset at the start was set to true during this startup.
            if (MasterForm.InformacaoDoSistema.BaseDeDadosCriada)
            {
                ContaDoWhatsAppServico.ContaDoWhatsAppServico.CriarContasIniciaisDoWhatsApp();
            }

            Thread.Sleep(200);
            e.Window.Message = $"Iniciando 80%...";

            //Verificar configuraçao do BD complementar            
            if (!ConfigurcacaoServico.ConfigurcacaoServico.Verificar())
            {
                if (MasterForm.InformacaoDoSistema.ReiniciarSistema)
                {
                    System.Diagnostics.Process.Start(Application.ExecutablePath);
                }
                masterForm.Close();
            }

            Thread.Sleep(200);
            e.Window.Message = $"Iniciando 82%";


            #region HorariDeAtendimento
            try
            {
                Thread.Sleep(100);
                e.Window.Message = $"Carregando 87%..";
                // Indexing [0] throws when no configuration exists for the license. That sends
                // control to the catch below, which creates defaults.
                var configuracao = ConfiguracaoDoBotRepository.GetListAll().Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).ToList()[0];

                e.Window.Message = $"Carregando 88%..";

                #region SegSex

                e.Window.Message = $"Carregando 89%..";
                // Each day group copies an active flag and four times: opening, closing, break
                // start and break end. Each time becomes today's date at that hour and minute.
                MasterForm.InformacaoDoSistema.AtendimentoSegSexAtivo = configuracao.AtendiementoSegSex;
                MasterForm.InformacaoDoSistema.AtendimentoSegSexHorarioInicio = ConverterHorariDeFuncionamento(configuracao.SegSexInicioHora, configuracao.SegSexInicioMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSegSexHorarioFim = ConverterHorariDeFuncionamento(configuracao.SegSexFimHora, configuracao.SegSexFimMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSegSexIntervaInicio = ConverterHorariDeFuncionamento(configuracao.SegSexInicioIntervaloHora, configuracao.SegSexInicioIntervaloMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSegSexIntervaFim = ConverterHorariDeFuncionamento(configuracao.SegSexFimIntervaloHora, configuracao.SegSexFimIntervaloMinuto);
                #endregion

                #region Sab
                Thread.Sleep(100);
                e.Window.Message = $"Carregando 90%..";
                MasterForm.InformacaoDoSistema.AtendimentoSabAtivo = configuracao.AtendiementoSabado;
                MasterForm.InformacaoDoSistema.AtendimentoSabHorarioInicio = ConverterHorariDeFuncionamento(configuracao.SabadoInicioHora, configuracao.SabadoInicioMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSabHorarioFim = ConverterHorariDeFuncionamento(configuracao.SabadoFimHora, configuracao.SabadoFimMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSabIntervaInicio = ConverterHorariDeFuncionamento(configuracao.SabadoInicioIntervaloHora, configuracao.SabadoInicioIntervaloMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSabIntervaFim = ConverterHorariDeFuncionamento(configuracao.SabadoFimIntervaloHora, configuracao.SabadoFimIntervaloMinuto);

                #endregion

                #region Dom

                Thread.Sleep(100);
                e.Window.Message = $"Carregando 91%..";
                MasterForm.InformacaoDoSistema.AtendimentoDomAtivo = configuracao.AtendiementoDomingo;
                MasterForm.InformacaoDoSistema.AtendimentoDomHorarioInicio = ConverterHorariDeFuncionamento(configuracao.DomingoInicioHora, configuracao.DomingoInicioMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoDomHorarioFim = ConverterHorariDeFuncionamento(configuracao.DomingoFimHora, configuracao.DomingoFimMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoDomIntervaInicio = ConverterHorariDeFuncionamento(configuracao.DomingoInicioIntervaloHora, configuracao.DomingoInicioIntervaloMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoDomIntervaFim = ConverterHorariDeFuncionamento(configuracao.DomingoFimIntervaloHora, configuracao.DomingoFimIntervaloMinuto);

                #endregion
            }
            catch (Exception)
            {
                // Reached when the lookup above or any conversion in the try throws. A default row
                // is built for the license with a new Guid. Monday to Friday are active 08:00 to
                // 18:00 with a break 12:00 to 14:00. Saturday is active 08:00 to 12:00 with break
                // times of 00:00. Sunday is inactive with all times at 00:00.
                ConfiguracaoDoBot configuracao = new ConfiguracaoDoBot();
                configuracao.Id = Guid.NewGuid();
                configuracao.LicencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId;
                // The placeholders in braces are stored literally in the message text.
                configuracao.MensagemDeBoaVindas = "Olá {vcperiodododia}! Para melhor atendê-lo por favor escolha uma opção abaixo digitando o número correspondente. \n 👇 \\n{vopcoes}";
                configuracao.MensagemDeForaDe = "☹ Estamos fora do horário de atendimento. Por favor, envie-nos uma mensagem no próximo dia útil.";

                configuracao.AtendiementoSegSex = true;
                configuracao.SegSexInicioHora = Convert.ToInt32(08);
                configuracao.SegSexInicioMinuto = Convert.ToInt32(00);
                configuracao.SegSexFimHora = Convert.ToInt32(18);
                configuracao.SegSexFimMinuto = Convert.ToInt32(00);
                configuracao.SegSexInicioIntervaloHora = Convert.ToInt32(12);
                configuracao.SegSexInicioIntervaloMinuto = Convert.ToInt32(00);
                configuracao.SegSexFimIntervaloHora = Convert.ToInt32(14);
                configuracao.SegSexFimIntervaloMinuto = Convert.ToInt32(00);

                configuracao.AtendiementoSabado = true;
                configuracao.SabadoInicioHora = Convert.ToInt32(08);
                configuracao.SabadoInicioMinuto = Convert.ToInt32(00);
                configuracao.SabadoFimHora = Convert.ToInt32(12);
                configuracao.SabadoFimMinuto = Convert.ToInt32(00);
                configuracao.SabadoInicioIntervaloHora = Convert.ToInt32(00);
                configuracao.SabadoInicioIntervaloMinuto = Convert.ToInt32(00);
                configuracao.SabadoFimIntervaloHora = Convert.ToInt32(00);
                configuracao.SabadoFimIntervaloMinuto = Convert.ToInt32(00);

                configuracao.AtendiementoDomingo = false;
                configuracao.DomingoInicioHora = Convert.ToInt32(00);
                configuracao.DomingoInicioMinuto = Convert.ToInt32(00);
                configuracao.DomingoFimHora = Convert.ToInt32(00);
                configuracao.DomingoFimMinuto = Convert.ToInt32(00);
                configuracao.DomingoInicioIntervaloHora = Convert.ToInt32(00);
                configuracao.DomingoInicioIntervaloMinuto = Convert.ToInt32(00);
                configuracao.DomingoFimIntervaloHora = Convert.ToInt32(00);
                configuracao.DomingoFimIntervaloMinuto = Convert.ToInt32(00);

                // The row is saved and then read back, so the values applied below come from the
                // repository rather than from this object.
                ConfiguracaoDoBotRepository.Add(configuracao);

                // If the read-back finds no row, the [0] index throws again. Since this is already
                // inside the catch, that exception leaves this method.
                var confAtualizada = ConfiguracaoDoBotRepository.GetListAll().Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).ToList()[0];

                // Same mapping as in the try block, applied to the stored defaults.
                e.Window.Message = $"Carregando 88%..";

                #region SegSex

                e.Window.Message = $"Carregando 89%..";
                MasterForm.InformacaoDoSistema.AtendimentoSegSexAtivo = confAtualizada.AtendiementoSegSex;
                MasterForm.InformacaoDoSistema.AtendimentoSegSexHorarioInicio = ConverterHorariDeFuncionamento(confAtualizada.SegSexInicioHora, confAtualizada.SegSexInicioMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSegSexHorarioFim = ConverterHorariDeFuncionamento(confAtualizada.SegSexFimHora, confAtualizada.SegSexFimMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSegSexIntervaInicio = ConverterHorariDeFuncionamento(confAtualizada.SegSexInicioIntervaloHora, confAtualizada.SegSexInicioIntervaloMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSegSexIntervaFim = ConverterHorariDeFuncionamento(confAtualizada.SegSexFimIntervaloHora, confAtualizada.SegSexFimIntervaloMinuto);
                #endregion

                #region Sab
                Thread.Sleep(100);
                e.Window.Message = $"Carregando 90%..";
                MasterForm.InformacaoDoSistema.AtendimentoSabAtivo = confAtualizada.AtendiementoSabado;
                MasterForm.InformacaoDoSistema.AtendimentoSabHorarioInicio = ConverterHorariDeFuncionamento(confAtualizada.SabadoInicioHora, confAtualizada.SabadoInicioMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSabHorarioFim = ConverterHorariDeFuncionamento(confAtualizada.SabadoFimHora, confAtualizada.SabadoFimMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSabIntervaInicio = ConverterHorariDeFuncionamento(confAtualizada.SabadoInicioIntervaloHora, confAtualizada.SabadoInicioIntervaloMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoSabIntervaFim = ConverterHorariDeFuncionamento(confAtualizada.SabadoFimIntervaloHora, confAtualizada.SabadoFimIntervaloMinuto);

                #endregion

                #region Dom

                Thread.Sleep(100);
                e.Window.Message = $"Carregando 91%..";
                MasterForm.InformacaoDoSistema.AtendimentoDomAtivo = confAtualizada.AtendiementoDomingo;
                MasterForm.InformacaoDoSistema.AtendimentoDomHorarioInicio = ConverterHorariDeFuncionamento(confAtualizada.DomingoInicioHora, confAtualizada.DomingoInicioMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoDomHorarioFim = ConverterHorariDeFuncionamento(confAtualizada.DomingoFimHora, confAtualizada.DomingoFimMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoDomIntervaInicio = ConverterHorariDeFuncionamento(confAtualizada.DomingoInicioIntervaloHora, confAtualizada.DomingoInicioIntervaloMinuto);
                MasterForm.InformacaoDoSistema.AtendimentoDomIntervaFim = ConverterHorariDeFuncionamento(confAtualizada.DomingoFimIntervaloHora, confAtualizada.DomingoFimIntervaloMinuto);

                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Returns today's date at the given hour and minute by formatting text and parsing it
        /// back. The text is the date as dd/MM/yyy (yyy gives the full year for four-digit years),
        /// then the hour, a colon, a space and the minutes, so 12 and 30 give "&lt;today&gt; 12:
        /// 30". Convert.ToDateTime parses this with the current culture, so the day/month order
        /// must match that culture for the right date to come back.
        /// </summary>
        private static DateTime ConverterHorariDeFuncionamento(int hora, int minutos)
        {
            var data = Convert.ToDateTime(string.Format("{0:dd/MM/yyy} {1}: {2}", DateTime.Now.Date, hora, minutos));
            return data;
        }

        /// <summary>
        /// Runs after startup. It ensures a campaign titled "WebService" exists and records its Id
        /// in CampanhaWebServiceId.
        /// </summary>
        public static void ProcessoDeCarregarSistema(this MasterForm masterForm, object sender, WaitWindowEventArgs e)
        {
            #region Verificar Web service

            try
            {
                // Resets BaseDeDadosCriada again, so the flag is false once this method has run.
                MasterForm.InformacaoDoSistema.BaseDeDadosCriada = false;

                Thread.Sleep(500);
                e.Window.Message = $"Iniciando 95%";

                //Carregar campanha para exportação de dados in relatorio
                var campanha = CampanhaRepository.GetListAll().Where(x => x.Titulo == "WebService").ToList();
                if (!campanha.Any())
                {
                    Guid campanhaId = Guid.NewGuid();

                    // The new campaign has an empty WhatsApp number and both dates set to now.
                    // EmpresaId comes from EntidadeId and UsuarioId from LicencaEmUsoId.
                    Campanha novaCampanha = new Campanha()
                    {
                        Id = campanhaId,
                        EmpresaId = MasterForm.InformacaoDoSistema.EntidadeId,
                        UsuarioId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                        NumeroDoWhatsAppParaEnvio = "",
                        Titulo = "WebService",
                        Mensagem = "WebService",
                        DataDeCriacao = DateTime.Now,
                        DataParaEnvio = DateTime.Now
                    };
                    CampanhaRepository.Add(novaCampanha);

                    // Reads the campaign back after Add and takes the first match. If none is
                    // found, indexing [0] throws into the catch and CampanhaWebServiceId stays
                    // unchanged.
                    var campanhaRetorno = CampanhaRepository.GetListAll().Where(x => x.Titulo == "WebService").ToList();
                    MasterForm.InformacaoDoSistema.CampanhaWebServiceId = campanhaRetorno[0].Id;

                }
                else
                {
                    MasterForm.InformacaoDoSistema.CampanhaWebServiceId = campanha[0].Id;
                }
            }
            catch (Exception ex)
            {
                // The 100% message below is still shown after this error.
                MessageBox.Show("erro ao carregar Script " + ex.Message + " tente abrir o programa em alguns instantes");
            }
            #endregion 

            e.Window.Message = $"Iniciando 100%";
        }

        /// <summary>
        /// Downloads the address returned by Uteis.CaminhoLocal.Endereco for url and returns the
        /// raw bytes. WebClient.DownloadData throws on network or HTTP errors, and the exception
        /// goes to the caller, here the script block's catch.
        /// </summary>
        public static byte[] GetFileViaHttp(string url)
        {
            // Reapplies the process-wide TLS settings before every download.
            InitiateSSLTrust();

            using (WebClient wc = new WebClient())
            {
                return wc.DownloadData(Uteis.CaminhoLocal.Endereco(url));
            }
        }
        public static void InitiateSSLTrust()
        {
            try
            {
                // Assigns TLS 1.2 alone, replacing any other protocols set on ServicePointManager
                // for the whole process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // The callback accepts a certificate exactly when no SSL policy errors were
                // reported. It applies to later connections made through ServicePointManager
                // anywhere in the process.
                ServicePointManager.ServerCertificateValidationCallback =
                    new RemoteCertificateValidationCallback(
                        (remetente, certificado, cadeia, erros) => erros == SslPolicyErrors.None
                    );
            }
            catch (Exception ex)
            {
                // A failure to set these is only written to the console, and the download is still
                // attempted.
                Console.Write(ex);
            }
        }
    }
}
