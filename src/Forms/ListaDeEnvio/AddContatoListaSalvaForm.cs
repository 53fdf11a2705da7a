/*
 * "Add de Lista Salva": lists the saved lists of the licence in use and hands the chosen one's
 * contacts to CriarCampanhaForm through CriarListaParaEnvioImediatoForm.ListaDeEnviosRetorno and
 * TipoDeLista.
 */
using BootWhats.Classes;
using BootWhats.DB.Repository;
using BootWhats.Model;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.ListaDeEnvio
{
    public partial class AddContatoListaSalvaForm : Form
    {
        public AddContatoListaSalvaForm()
        {
            InitializeComponent();

            // Keeps only the saved lists of the licence in use, newest first.
            var listasSalvas = ListaSalvaRepository.GetListAll()
                .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId)
                .OrderByDescending(x => x.DataCriacao);
            foreach (var listaSalva in listasSalvas)
            {
                // Value holds the list's Id, which the click handler casts back to Guid.
                listBoxListasSalvas.Items.Add(new ComboboxItem { Text = $"{listaSalva.NomeDaLista} ({listaSalva.DataCriacao:dd/MM/yyyy})", Value = listaSalva.Id });
            }
        }

        /// <summary>
        /// Runs for both the button's Click and the list's DoubleClick, so a double-click adds the
        /// list at once.
        /// </summary>
        private void buttonAdicionar_Click(object sender, EventArgs e)
        {
            // With nothing selected the dialog stays open and no shared state changes.
            if (!(listBoxListasSalvas.SelectedItem is ComboboxItem item)) { MessageBox.Show("Selecione uma lista."); return; }

            var listaSalvaId = (Guid)item.Value;
            // This replaces the shared static list; only Id, name and two phones are copied, so
            // other contact fields keep their defaults.
            CriarListaParaEnvioImediatoForm.ListaDeEnviosRetorno = ContatoSalvoRepository.GetListAll()
                .Where(x => x.ListaSalvaId == listaSalvaId)
                .Select(x => new ContatoDaListaDeEnvio { Id = x.Id, NomeCompleto = x.NomeCompleto, Telefone1 = x.Telefone1, Telefone2 = x.Telefone2 })
                .ToList();
            // The type is always "Uso Geral" here, whatever the saved list holds.
            CriarListaParaEnvioImediatoForm.TipoDeLista = "Uso Geral";
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
