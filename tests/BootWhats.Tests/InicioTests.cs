using BootWhats.Forms.Configuracao;
using BootWhats.Handlers.ConfigurcacaoServico;
using BootWhats.Handlers.Uteis;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>
    /// The start as Program.Main runs it (MasterForm shown, its Load runs the wait window:
    /// folders, conf.txt, databases, licence). With no licence the stand-in refuses, the user gives
    /// up at the registration dialog and the program closes.
    /// </summary>
    public class InicioTests
    {
        public InicioTests()
        {
            Ambiente.Preparar();
        }

        /// <summary>
        /// On a new machine: a working folder of its own (the connection strings are relative to
        /// it), so the start creates the folders, conf.txt and both databases itself.
        /// </summary>
        [Fact]
        public void SemLicencaOInicioFechaOPrograma()
        {
            var (diretorio, raiz) = (Environment.CurrentDirectory, CaminhoLocal.Raiz);
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Ambiente.Pasta, "maquina-nova")).FullName;
            CaminhoLocal.Raiz = Path.GetFullPath("EvnoVex");
            FbConnection.ClearAllPools();
            // A new process: no restart asked by an earlier test (the refusal would start the test host again).
            MasterForm.InformacaoDoSistema.ReiniciarSistema = false;
            try
            {
                var vistos = new List<string>();
                var masterForm = new MasterForm();
                Dialogos.Responder(form =>
                {
                    vistos.Add(form is CadastroInicial ? "CadastroInicial" : Dialogos.Texto(form));
                    if (form.GetType() == typeof(Form))
                        form.Controls.OfType<TextBox>().Single().Text = form.Text == "Confirme o email da licença" ? "cliente@example.com" : "63";
                    return form is CadastroInicial ? DialogResult.Cancel : DialogResult.OK;
                }, () => { masterForm.Show(); return 0; });

                Assert.True(masterForm.IsDisposed);
                Assert.Equal(new[] { "Confirme o email da licença", "CadastroInicial" }, vistos.Take(2));
                foreach (var arquivo in new[] { "conf.txt", @"Db\BOOTWHTAS.FDB", @"Db\BOOTWHTASBOT.FDB" })
                    Assert.True(File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BootWhats\" + arquivo)), arquivo);
            }
            finally
            {
                FbConnection.ClearAllPools();
                (Environment.CurrentDirectory, CaminhoLocal.Raiz) = (diretorio, raiz);
                ConfigurcacaoServico.LerConfiguracaoAdicional();
            }
        }
    }
}
