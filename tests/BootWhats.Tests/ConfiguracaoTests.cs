/*
 * Tests the basic settings editor, the WhatsApp account slots and the about form. Private controls
 * are reached through Campo, which reads non-public fields by reflection, and private save
 * handlers are run through Clicar. Each effect is checked in three places: MasterForm's static
 * information, the repositories, and a reopened form. Tests that change shared rows or static
 * state save the originals and restore them in finally, because later tests read the same objects.
 */
using BootWhats.DB.Repository;
using BootWhats.Forms.Configuracao;
using BootWhats.Forms.Configuracao.ContaDoWhatsApp;
using BootWhats.Handlers.Uteis;
using BootWhats.Handlers.ConfigurcacaoServico;
using BootWhats.Handlers.ContaDoWhatsAppServico;
using BootWhats.Handlers.Enum;
using BootWhats.Model;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>The basic settings, the WhatsApp account slots and the about form.</summary>
    public class ConfiguracaoTests
    {
        public ConfiguracaoTests()
        {
            // Runs before each test, since xUnit creates one instance per test.
            Ambiente.Preparar();
        }

        private static T Campo<T>(Form form, string nome)
        {
            // A wrong field name makes GetField return null and GetValue throw. A field of another
            // type makes the cast throw.
            return (T)form.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Clicar(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The licence's row, created with the start's defaults when no other test made it, then
        /// loaded by the start's own ConfigurcacaoServico.Verificar.
        /// </summary>
        private static void GarantirConfiguracaoBasica()
        {
            // The Any check means repeated calls never insert a second settings row for the
            // licence.
            if (!ConfiguracaoBasicaRepository.GetListAll("").Any(x => x.LicencaId == Ambiente.LicencaId))
                ConfiguracaoBasicaRepository.Add(new ConfiguracaoBasica { Id = Guid.NewGuid(), LicencaId = Ambiente.LicencaId, DddPadrao = 63, CiclosDeEnvioEntrePausaLonga = 15, HoraDeIncioDeEnvio = 7, HoraMaximaParaEnvio = 21, PausaEmSegundosEntreEnvio = 120, PausaEmSegundosEntrePausaLonga = 300 });
            // Verificar has to succeed, so that MasterForm.InformacaoDoSistema.Configuracao is
            // loaded before the test keeps it as the original.
            Assert.True(ConfigurcacaoServico.Verificar());
        }

        [Fact]
        public void ConfiguracaoGeralSalvaEValeParaOHorarioDeEnvioEAsOpcoes()
        {
            GarantirConfiguracaoBasica();
            // The reference is kept so that finally can write the earlier settings back to the
            // repository and to the static information.
            var original = MasterForm.InformacaoDoSistema.Configuracao;
            try
            {
                using (var form = new ConfiguracaobasicaEditarForm())
                {
                    form.Show();
                    // With both the start and the maximum hour at 0, the test expects the
                    // sending-window check to report outside.
                    Campo<NumericUpDown>(form, "numericUpDownHoraDeInicio").Value = 0;
                    Campo<NumericUpDown>(form, "numericUpDownHoraMaxima").Value = 0;
                    Campo<NumericUpDown>(form, "numericUpDownPausaEntreEnvio").Value = 45;
                    // This option is saved to the local configuration, where it is read back as
                    // the string "True".
                    Campo<CheckBox>(form, "checkBoxPrimeiraLetraMaiuscula").Checked = true;
                    Clicar(form, "buttonSalvar_Click");
                }

                Assert.False(Util.SeDentroDoHorarioDeEnvio());
                Assert.Equal(45, MasterForm.InformacaoDoSistema.Configuracao.PausaEmSegundosEntreEnvio);
                Assert.True(MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula);
                Assert.Equal("True", ConfigurcacaoServico.LerConfiguracaoLocal(EConfiguracao.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula));
                // The form is not shown here, so the stored values have to be loaded when it is
                // constructed.
                using (var reaberto = new ConfiguracaobasicaEditarForm())
                {
                    Assert.Equal(45, Campo<NumericUpDown>(reaberto, "numericUpDownPausaEntreEnvio").Value);
                    Assert.True(Campo<CheckBox>(reaberto, "checkBoxPrimeiraLetraMaiuscula").Checked);
                }
            }
            finally
            {
                // The row, the static settings and the local flag are restored, and
                // LerConfiguracaoAdicional rereads the flag so that ConfiguracaoAdicional matches
                // it again.
                ConfiguracaoBasicaRepository.Update(original);
                MasterForm.InformacaoDoSistema.Configuracao = original;
                ConfigurcacaoServico.GravarConfiguracaoLocal(EConfiguracao.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula, "False");
                ConfigurcacaoServico.LerConfiguracaoAdicional();
            }
        }

        [Fact]
        public void ContasDoWhatsAppSalvaOsCincoSlots()
        {
            // The five initial accounts are created only when the licence has none.
            if (!ContaDoWhatsAppRepository.GetListAll("").Any(x => x.LicencaId == Ambiente.LicencaId))
                ContaDoWhatsAppServico.CriarContasIniciaisDoWhatsApp();
            // Single requires exactly one slot numbered 1 for the licence.
            var original = ContaDoWhatsAppRepository.GetListAll("").Single(x => x.LicencaId == Ambiente.LicencaId && x.NumeroDaConta == 1);
            // The panel of account 01 has already read its limit.
            MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia = original.LimiteDeEnvioPorDia;
            try
            {
                using (var form = new ListarContasDoWhatsAppForm())
                {
                    form.Show();
                    var grid = Campo<DataGridView>(form, "dataGridViewContas");
                    // The grid lists the five slots in the order 1 to 5.
                    Assert.Equal(new[] { 1, 2, 3, 4, 5 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["NumeroDaConta"].Value));
                    var linha = grid.Rows[0];
                    linha.Cells["NomeDaConta"].Value = "Vendas";
                    linha.Cells["LimiteDeEnvioPorDia"].Value = 50;
                    linha.Cells["Habilitado"].Value = false;
                    Clicar(form, "buttonSalvar_Click");
                }

                var salva = ContaDoWhatsAppRepository.GetById(original.Id);
                Assert.Equal("Vendas", salva.NomeDaConta);
                Assert.Equal(50, salva.LimiteDeEnvioPorDia);
                Assert.False(salva.Habilitado);
                // Saving also copies the new limit of slot 1 into panel 01's static account state.
                Assert.Equal(50, MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia);
                using (var reaberto = new ListarContasDoWhatsAppForm())
                    Assert.Equal("Vendas", Campo<DataGridView>(reaberto, "dataGridViewContas").Rows[0].Cells["NomeDaConta"].Value);
            }
            finally
            {
                // The stored account and the static limit are put back for later tests.
                ContaDoWhatsAppRepository.Update(original);
                MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia = 0;
            }
        }

        [Fact]
        public void SobreOSistemaMostraVersaoELicenca()
        {
            using (var form = new SobreOSistemaForm())
            {
                // The expected version is read from the assembly that holds MasterForm.
                Assert.Equal("Versão: " + typeof(MasterForm).Assembly.GetName().Version, Campo<Label>(form, "labelVersao").Text);
                Assert.Equal("Licença: " + Ambiente.LicencaId, Campo<Label>(form, "labelLicenca").Text);
            }
        }
    }
}
