/*
 * Exercises the campaign list form and the main form's periodic refresh against the repositories
 * that Ambiente.Preparar sets up. Each test seeds its own campaigns through CriarCampanha, which
 * stores one campaign plus a given number of requested and processed messages, so the expected
 * remaining counts, totals and percentages are known in advance. Form actions run by selecting a
 * grid row with Selecionar and invoking a private click handler through reflection. Results are
 * then read from the form's DataTables through Linha, or from the repository through Liberadas.
 * Confirmation boxes are answered by Mensagens.Responder, which also counts how many opened.
 */
using BootWhats.DB.Repository;
using BootWhats.DB.Repository.Extension;
using BootWhats.Forms.Campanha;
using BootWhats.Handlers.CampanhaServico;
using BootWhats.Model;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>
    /// ListarCampanhasForm (load, pause, resume, delete) and MotorTimer (refreshing the
    /// main panel's labels and campaign grid).
    /// </summary>
    public class CampanhaListarTests
    {
        public CampanhaListarTests()
        {
            // xUnit builds a new instance of the class for every test, so this setup call runs
            // once before each test method.
            Ambiente.Preparar();
        }

        /// <summary>A campaign of this licence, stored as CriarCampanhaForm stores one, with its own sending number.</summary>
        private static Campanha CriarCampanha(int solicitadas, int processadas)
        {
            var campanha = new Campanha
            {
                Id = Guid.NewGuid(),
                EmpresaId = Ambiente.EntidadeId,
                UsuarioId = Ambiente.LicencaId,
                NumeroDoWhatsAppParaEnvio = "(63) 9" + new Random().Next(1000, 9999) + "-" + new Random().Next(1000, 9999),
                NomeDaLista = "",
                Titulo = "Campanha " + Guid.NewGuid().ToString("N").Substring(0, 6),
                Mensagem = "Olá",
                DataDeCriacao = DateTime.Now,
                DataParaEnvio = DateTime.Now
            };
            // The campaign is stored first, because the messages below point to it through
            // campanha.Id.
            CampanhaRepository.Add(campanha);
            // Requested messages start as released (EnvioLiberado = true), and the index appended
            // to the phone keeps recipients distinct. For example, solicitadas = 3 gives 3
            // remaining messages and a Liberadas of 3.
            for (int i = 0; i < solicitadas; i++)
                MensagemSolicitadaRepository.Add(new MensagemSolicitada { Id = Guid.NewGuid(), CampanhaId = campanha.Id, EnvioLiberado = true, SomenteTexto = true, TelefoneDoDestinatario = "6399990000" + i, NumeroDoWhatsAppParaEnvio = campanha.NumeroDoWhatsAppParaEnvio, Mensagem = "Olá", DataDeSolicitado = DateTime.Now, DataParaEnvio = DateTime.Now });
            // Processed messages are marked as sent. CriarCampanha(2, 1) therefore shows as 1 sent
            // out of 3 on the main panel.
            for (int i = 0; i < processadas; i++)
                MensagemProcessadaRepository.Add(new MensagemProcessada { Id = Guid.NewGuid(), CampanhaId = campanha.Id, TelefoneQueEnviouMensagem = campanha.NumeroDoWhatsAppParaEnvio, TelefoneDoDestinatario = "6399991000" + i, Mensagem = "Olá", NumeroEhWhatsApp = true, EnviadoComSucesso = true, DataDeSolicitado = DateTime.Now, DataDoEnvio = DateTime.Now });
            return campanha;
        }

        private static void Clicar(Form form, string handler)
        {
            // The handler gets a null sender and EventArgs.Empty. A misspelt handler name makes
            // GetMethod return null, so the Invoke throws.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static void Selecionar(ListarCampanhasForm form, Guid campanhaId)
        {
            var grid = form.dataGridViewCampanhasEmAndamento;
            // Setting CurrentCell moves the selection to the campaign's row, which is the row the
            // handlers then act on. Single throws if the id is missing from the grid or appears
            // twice.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (Guid)r.Cells["Id"].Value == campanhaId).Cells["Titulo"];
        }

        private static DataRow Linha(DataTable tabela, Guid campanhaId)
        {
            // SingleOrDefault returns null when the table has no row for the campaign, which is
            // how the tests assert that a campaign is absent.
            return tabela.Rows.Cast<DataRow>().SingleOrDefault(r => (Guid)r["Id"] == campanhaId);
        }

        private static int Liberadas(Campanha campanha)
        {
            // Counts the released requested messages for the campaign's sending number. In the
            // first test this is 0 after pausing and 3 after resuming.
            return MensagemSolicitadaRepository.GetInstancia().MensagemSolicitadaParaEnvioDeNumeroEspecifico(campanha.NumeroDoWhatsAppParaEnvio).Count;
        }

        [Fact]
        public void ListaMostraCadaCampanhaNaSuaGradeEPausaEDaAndamento()
        {
            // With 3 remaining messages this campaign is expected in dtLista. The (0, 2) campaign
            // has none left, so it is expected only in dtListaConcluida.
            var emAndamento = CriarCampanha(3, 1);
            var concluida = CriarCampanha(0, 2);

            using (var form = new ListarCampanhasForm())
            {
                form.Show();
                Assert.Equal(3, Linha(form.dtLista, emAndamento.Id)["QuantidadeMensagemRestante"]);
                Assert.Equal("Processando", Linha(form.dtLista, emAndamento.Id)["Status"]);
                Assert.Equal(2, Linha(form.dtListaConcluida, concluida.Id)["QuantidadeMensagemTotal"]);
                Assert.Null(Linha(form.dtLista, concluida.Id));
                // Equal counts show that the in-progress grid holds exactly the rows of dtLista.
                Assert.Equal(form.dtLista.Rows.Count, form.dataGridViewCampanhasEmAndamento.Rows.Count);

                Selecionar(form, emAndamento.Id);
                // Pausing clears the release of all three requested messages.
                Clicar(form, "buttonPausar_Click");
                Assert.Equal("Em pausa", Linha(form.dtLista, emAndamento.Id)["Status"]);
                Assert.Equal(0, Liberadas(emAndamento));
                // The same paused state reads "Em pausa" in the list form but "Pausado" on the
                // main panel's grid.
                Assert.Equal("Pausado", CampanhaServico.PopularGridCampanhaTelaPrincipal().Single(c => c.CampanhaId == emAndamento.Id).StatusDoEnvio);

                Selecionar(form, emAndamento.Id);
                Clicar(form, "buttonDarAndamento_Click");
                Assert.Equal("Processando", Linha(form.dtLista, emAndamento.Id)["Status"]);
                Assert.Equal(3, Liberadas(emAndamento));
            }
        }

        [Fact]
        public void ExcluirApagaACampanhaESuasMensagens()
        {
            var campanha = CriarCampanha(2, 1);

            using (var form = new ListarCampanhasForm())
            {
                form.Show();
                Selecionar(form, campanha.Id);
                // The action is expected to open exactly one confirmation box. Answering Yes lets
                // the deletion go ahead.
                Assert.Equal(1, Mensagens.Responder(DialogResult.Yes, () => Clicar(form, "buttonExcluir_Click")));

                Assert.Null(Linha(form.dtLista, campanha.Id));
                Assert.DoesNotContain(CampanhaRepository.GetListAll(""), c => c.Id == campanha.Id);
                // The requested and processed messages are removed along with the campaign.
                Assert.Equal(0, MensagemSolicitadaRepository.GetInstancia().QuantidadeMensagemRestantePorCampanha(campanha.Id));
                Assert.Equal(0, MensagemProcessadaRepository.GetInstancia().QuantidadeProcessadaPorCampanha(campanha.Id));
            }
        }

        /// <summary>
        /// Processed over processed plus remaining, rounded; a campaign with no messages at all shows
        /// 100, and a finished one the short "Enviado n mensagens." text.
        /// </summary>
        [Fact]
        public void GradeDoPainelCalculaAPorcentagemDeCadaCampanha()
        {
            var umDeTres = CriarCampanha(2, 1);
            var concluida = CriarCampanha(0, 2);
            var vazia = CriarCampanha(0, 0);

            // No form is opened here; the service builds the panel's rows directly.
            var grade = CampanhaServico.PopularGridCampanhaTelaPrincipal();

            // One processed and two remaining gives 1 / 3 = 33.3, which is rounded to 33.
            Assert.Equal(33, grade.Single(c => c.CampanhaId == umDeTres.Id).ProgressFront);
            Assert.Equal("Enviado 1 de 3 msg.", grade.Single(c => c.CampanhaId == umDeTres.Id).QuantidadeProcessada);
            Assert.Equal(100, grade.Single(c => c.CampanhaId == concluida.Id).ProgressFront);
            Assert.Equal("Enviado 2 mensagens.", grade.Single(c => c.CampanhaId == concluida.Id).QuantidadeProcessada);
            // The campaign with zero processed and zero remaining messages reports 100 rather than
            // dividing by zero.
            Assert.Equal(100, grade.Single(c => c.CampanhaId == vazia.Id).ProgressFront);
        }

        /// <summary>
        /// MotorTimer's handler runs on a thread-pool thread: the labels and the grid are written on
        /// the form's thread, and a paused campaign's row reads "Pausado" and is painted yellow.
        /// </summary>
        [Fact]
        public void MotorTimerAtualizaRotulosEGradeDoPainel()
        {
            var campanha = CriarCampanha(1, 1);
            // The pause goes through the repository, so the panel has to pick it up from stored
            // data.
            CampanhaRepository.GetInstancia().PausarCampanha(campanha.Id);
            // The handler builds the labels from this static account state, for example "Conectado
            // Enviados 12 de 200" from these status, sent and limit values.
            MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado = "(63) 9****-1234";
            MasterForm.ContaDoWhatsApp01.Status = "Conectado";
            MasterForm.ContaDoWhatsApp01.QuantidadeEnviadaNoDia = 12;
            MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia = 200;

            var masterForm = new MasterForm();
            try
            {
                // Reading Handle creates the window handle, which Control.Invoke needs before the
                // handler can marshal writes to this form's thread.
                var handle = masterForm.Handle;
                var elapsed = typeof(MasterForm).GetMethod("MotorTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance);
                // The handler is invoked on a pool thread, as its timer would run it.
                var tarefa = Task.Run(() => elapsed.Invoke(masterForm, new object[] { null, null }));
                // The UI message loop is pumped while waiting. Blocking this thread on Wait
                // instead would stop marshalled writes to the form from ever running.
                while (!tarefa.IsCompleted)
                    Application.DoEvents();
                // Stopping the static timer keeps further ticks from touching the form while the
                // asserts run.
                MasterForm.MotorTimer.Stop();
                // Wait rethrows any exception from the handler, wrapped in an AggregateException.
                tarefa.Wait();

                Assert.Equal("(63) 9****-1234", masterForm.labelNumeroDoWhatsApp01Conectado.Text);
                Assert.Equal("Conectado Enviados 12 de 200", masterForm.labelStatusCanalWhatsApp01.Text);
                var linha = masterForm.dataGridViewCampanhas.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString().Contains(campanha.Titulo));
                Assert.Contains("Pausado", linha.Cells[0].Value.ToString());
                // One processed and one remaining gives 50.
                Assert.Equal(50, linha.Cells[1].Value);
                var formatado = linha.Cells[0].FormattedValue;
                Assert.Equal(Color.Yellow, linha.DefaultCellStyle.BackColor);
            }
            finally
            {
                // Static account state and the timer are reset so that later tests start from the
                // same values.
                MasterForm.MotorTimer.Stop();
                MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecatoTratado = null;
                MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia = 0;
                masterForm.Dispose();
            }
        }
    }

    /// <summary>
    /// Answers the message boxes an action opens (under Mono a MessageBox is a modal form that
    /// Application.OpenForms lists) and counts them.
    /// </summary>
    internal static class Mensagens
    {
        /// <summary>
        /// While acao blocks inside a modal loop, that loop keeps pumping messages, so this
        /// WinForms Timer still ticks every 100 ms and closes each modal form by setting its
        /// DialogResult. The HashSet counts a box seen on several ticks only once. If no box opens,
        /// the method returns 0.
        /// </summary>
        public static int Responder(DialogResult resposta, Action acao)
        {
            var respondidas = new System.Collections.Generic.HashSet<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a copy first, because closing forms changes
                    // Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        form.DialogResult = resposta;
                        respondidas.Add(form);
                    }
                };
                timer.Start();
                acao();
            }
            return respondidas.Count;
        }
    }
}
