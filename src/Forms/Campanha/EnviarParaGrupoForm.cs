/*
 * "Para um Grupo": lists the groups of the account open in panel 01; the chosen groups stay in
 * GrupoDoWaSelecionado, and CriarCampanhaForm adds each one as a single recipient.
 */
using BootWhats.Classes.Model;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.Campanha
{
    public partial class EnviarParaGrupoForm : Form
    {
        public static List<GruposDoWa> GrupoDoWaSelecionado = new List<GruposDoWa>();

        /// <summary>
        /// The groups are read while the dialog is built, after the caller's "wait" message.
        /// </summary>
        public EnviarParaGrupoForm()
        {
            InitializeComponent();

            foreach (var grupo in ContaWhatsApp01.ListarGruposEParticipantes())
            {
                checkedListBoxGrupos.Items.Add(new ItemDeGrupo { Grupo = grupo });
            }
        }

        private void buttonAdicionar_Click(object sender, EventArgs e)
        {
            if (checkedListBoxGrupos.CheckedItems.Count == 0) { MessageBox.Show("Selecione ao menos um grupo."); return; }

            GrupoDoWaSelecionado = checkedListBoxGrupos.CheckedItems.Cast<ItemDeGrupo>().Select(x => x.Grupo).ToList();
            // The page lists a group by its id; the caller sends to userGroupId.
            foreach (var grupo in GrupoDoWaSelecionado)
            {
                if (string.IsNullOrEmpty(grupo.userGroupId)) grupo.userGroupId = grupo.id;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private class ItemDeGrupo
        {
            public GruposDoWa Grupo;

            public override string ToString()
            {
                return $"{Grupo.Name} ({Grupo.groupMetadata.participants.Count} participantes)";
            }
        }
    }
}
