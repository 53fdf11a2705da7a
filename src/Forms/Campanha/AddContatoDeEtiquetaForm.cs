/*
 * "De Etiquetas": lists the labels of the account open in panel 01; the contacts of the chosen
 * labels, each once, stay in ContatosDoWaSelecionado for CriarCampanhaForm.
 */
using BootWhats.Classes.Model;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.Campanha
{
    public partial class AddContatoDeEtiquetaForm : Form
    {
        public static List<ContatosDaAgenda> ContatosDoWaSelecionado = new List<ContatosDaAgenda>();

        /// <summary>
        /// The labels are read while the dialog is built, so a failure reaches the caller's
        /// message about labels.
        /// </summary>
        public AddContatoDeEtiquetaForm()
        {
            InitializeComponent();

            foreach (var etiqueta in ContaWhatsApp01.ListarTodasEtiquetas())
            {
                checkedListBoxEtiquetas.Items.Add(new ItemDeEtiqueta { Etiqueta = etiqueta });
            }
        }

        private void buttonAdicionar_Click(object sender, EventArgs e)
        {
            if (checkedListBoxEtiquetas.CheckedItems.Count == 0) { MessageBox.Show("Selecione ao menos uma etiqueta."); return; }

            var contatos = new List<ContatosDaAgenda>();
            foreach (ItemDeEtiqueta item in checkedListBoxEtiquetas.CheckedItems)
            {
                foreach (var contato in ContaWhatsApp01.CarregarContatosDaAgendaLabel(Convert.ToInt32(item.Etiqueta.id)))
                {
                    if (!contatos.Exists(x => x._serialized == contato._serialized)) contatos.Add(contato);
                }
            }
            ContatosDoWaSelecionado = contatos;
            DialogResult = DialogResult.OK;
            Close();
        }

        private class ItemDeEtiqueta
        {
            public LabelWA Etiqueta;

            public override string ToString()
            {
                return $"{Etiqueta.name} ({Etiqueta.count})";
            }
        }
    }
}
