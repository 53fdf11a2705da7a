/*
 * "Add de Tipo de Empresas": asks the vendor's online service for businesses of a type in a city
 * (GET api/Negocio?tipo=..&cidade=..) and hands the checked ones to CriarCampanhaForm through
 * ListaDeEnviosRetorno and TipoDeLista.
 */
using BootWhats.Handlers.ApiServico;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.BuscarPorNegocio
{
    public partial class BuscarPorNegocioForm : Form
    {
        /// <summary>
        /// Static, so the caller reads the selection without holding the form instance. Only
        /// buttonAdicionar_Click assigns these two fields here, so a cancelled dialog leaves the
        /// values from the previous Adicionar in place.
        /// </summary>
        public static List<ContatoDaListaDeEnvio> ListaDeEnviosRetorno = new List<ContatoDaListaDeEnvio>();
        public static string TipoDeLista = "";

        public BuscarPorNegocioForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the list with the businesses found, all checked.
        /// </summary>
        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            // Cleared before the request, so a failed search leaves an empty list rather than the
            // earlier results.
            checkedListBoxNegocios.Items.Clear();
            List<Negocio> negocios;
            try
            {
                // Both inputs are escaped, so "São Paulo" is sent as S%C3%A3o%20Paulo. Any
                // exception thrown by the call is shown and ends the handler.
                negocios = ApiServico.Get<List<Negocio>>($"api/Negocio?tipo={Uri.EscapeDataString(textBoxTipo.Text)}&cidade={Uri.EscapeDataString(textBoxCidade.Text)}");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível buscar as empresas: " + ex.Message);
                return;
            }
            foreach (var negocio in negocios)
            {
                // Items are added already checked, so Adicionar takes every result unless the user
                // unchecks some.
                checkedListBoxNegocios.Items.Add(negocio, true);
            }
            labelTotal.Text = $"{negocios.Count} empresas encontradas";
        }

        private void buttonAdicionar_Click(object sender, EventArgs e)
        {
            if (checkedListBoxNegocios.CheckedItems.Count == 0) { MessageBox.Show("Selecione ao menos uma empresa."); return; }

            // Each checked business becomes a contact with a fresh Guid, Nome as NomeCompleto and
            // Telefone as Telefone1; Tipo and Cidade are dropped. A new list replaces the previous
            // return instead of extending it.
            ListaDeEnviosRetorno = checkedListBoxNegocios.CheckedItems.Cast<Negocio>()
                .Select(x => new ContatoDaListaDeEnvio { Id = Guid.NewGuid(), NomeCompleto = x.Nome, Telefone1 = x.Telefone })
                .ToList();
            TipoDeLista = "Uso Geral";
            // An OK result signals the caller to read the two static fields.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The shape that each item of the api/Negocio answer is read into.
        /// </summary>
        private class Negocio
        {
            public string Nome { get; set; }
            public string Telefone { get; set; }
            public string Tipo { get; set; }
            public string Cidade { get; set; }

            public override string ToString()
            {
                // This is the text shown for each list item, such as "Loja A - 1133334444 (Loja,
                // Recife)".
                return $"{Nome} - {Telefone} ({Tipo}, {Cidade})";
            }
        }
    }
}
