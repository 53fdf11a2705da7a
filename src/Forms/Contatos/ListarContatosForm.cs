/*
 * Shows the stored contacts of the current entity and license in a read-only grid and narrows them
 * as the user types or picks an e-mail. The contacts are copied into a five-column DataTable bound
 * to the grid. Each filter event wraps the grid's current source in a new BindingSource and sets a
 * row-filter string built from escaped LIKE clauses. The field below keeps the unfiltered count,
 * so the label can show "shown of total".
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers;
using BootWhats.Handlers.ContatoServico;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BootWhats.Forms.Contatos
{
    public partial class ListarContatosForm : Form
    {

        /// <summary>
        /// Number of contacts from the last load; both filter handlers use it as the "total" in the
        /// count label.
        /// </summary>
        private int _quantidadeTotalDeCadastro = 0;

        public ListarContatosForm()
        {
            InitializeComponent();
            CarregarContatosDaBaseDeDados();

            // The e-mail filter offers "Todos E-mails" first, then the Google accounts of the
            // entity and license in use.
            comboBoxEmailDoGoogle.Items.Add("Todos E-mails");
            foreach (var conta in EmailDaContaDoGmailRepository.GetListAll("").Where(x => x.EmpresaId == MasterForm.InformacaoDoSistema.EntidadeId && x.UsuarioId == MasterForm.InformacaoDoSistema.LicencaEmUsoId))
                comboBoxEmailDoGoogle.Items.Add(conta.Email);
            comboBoxEmailDoGoogle.SelectedIndex = 0;
        }


        private void CarregarContatosDaBaseDeDados()
        {

            DataTable dt = new DataTable();
            dt.Columns.Add("Id");
            dt.Columns.Add("NomeCompleto");
            dt.Columns.Add("Telefone01");
            dt.Columns.Add("EmailQueContatoEstaCadastado");
            // Hidden from the grid, whose columns are made again at each filter, but read by the filter.
            dt.Columns.Add("NomeCompletoSemAcento").ColumnMapping = MappingType.Hidden;

            // Fetches every contact, then keeps in memory only those whose entity and license
            // match the ones the system has in use.
            List<Contato> result = ContatoRepository.GetListAll("").Where(x => x.EntidadeId == MasterForm.InformacaoDoSistema.EntidadeId && x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId  ).ToList();

            foreach (var item in result)
            {
                DataRow dr = dt.NewRow();

                dr[0] = item.Id;
                // Each pair of spaces becomes one and trailing spaces are removed, so "Ana
                // Silva " (four spaces) is shown as "Ana  Silva".
                dr[1] = item.NomeCompleto.Replace("  "," ").TrimEnd();
                dr[2] = item.Telefone01 ;
                dr[3] = item.EmailContatoEstaCadastado ;
                dr[4] = RemoveDiacritics(dr[1].ToString());

                dt.Rows.Add(dr);

            }

            _quantidadeTotalDeCadastro = result.Count;

            // The column settings below must follow this bind, because the grid creates its
            // columns from the DataTable's column names when the source is set.
            dataGridViewContatos.DataSource = dt;
            labelQuantidadeDeContatos.Text = string.Format("{0} contatos de um total de {1}", _quantidadeTotalDeCadastro, _quantidadeTotalDeCadastro);

            dataGridViewContatos.Columns["Id"].Visible = false;
            dataGridViewContatos.Columns["NomeCompleto"].HeaderText = "Nome Completo";
            dataGridViewContatos.Columns["NomeCompleto"].Width = 350;
            dataGridViewContatos.Columns["Telefone01"].HeaderText = "Telefone 01";
            dataGridViewContatos.Columns["Telefone01"].Width = 130;
            dataGridViewContatos.Columns["EmailQueContatoEstaCadastado"].HeaderText = "Email Contato que pertence";
            dataGridViewContatos.Columns["EmailQueContatoEstaCadastado"].Width =300;
            dataGridViewContatos.RowHeadersVisible = false;

        }

        private void textBoxBusca_TextChanged(object sender, EventArgs e)
        {


            List<string> listAnd = new List<string>();
            // Accent marks are stripped from the typed text, which is then split on single spaces;
            // consecutive spaces give empty words, and the check below skips them.
            string[] words =  RemoveDiacritics(textBoxBusca.Text).Split(' ');

           
            foreach (var word in words)
            {
                if (word != "")
                {
                    // Each word must appear somewhere in the unaccented name, so "ana silva" gives
                    // "[NomeCompletoSemAcento] LIKE'%ana%' AND [NomeCompletoSemAcento] LIKE'%silva%'". With blank
                    // text the list stays empty and the name filter is empty.
                    listAnd.Add("[NomeCompletoSemAcento] LIKE'%" + EscaparValorDoFiltro(word) + "%'");
                }
                

            }

            string queryAndOr = String.Join(" AND ", listAnd);

            BindingSource bindingSource = new BindingSource();

            // The table itself is wrapped, not an earlier filter's BindingSource: under Mono a filter
            // set on a BindingSource over another BindingSource is not applied.
            bindingSource.DataSource = (dataGridViewContatos.DataSource as BindingSource)?.DataSource ?? dataGridViewContatos.DataSource;

            if(comboBoxEmailDoGoogle.Text == "Todos E-mails")
            {
                
                bindingSource.Filter = queryAndOr;
            }
            else
            {
                
                bindingSource.Filter = "[EmailQueContatoEstaCadastado] LIKE'%" + EscaparValorDoFiltro(comboBoxEmailDoGoogle.Text) + "%'" + (queryAndOr != "" ? " AND " + queryAndOr : "");
            }

            dataGridViewContatos.Refresh();

            dataGridViewContatos.DataSource = bindingSource;

            labelQuantidadeDeContatos.Text = string.Format("{0} contatos de um total de {1}", bindingSource.Count, _quantidadeTotalDeCadastro);

        }


        /// <summary>
        /// Decomposes each character into its base letter plus combining marks, drops the marks and
        /// recomposes, so "João" becomes "Joao". Characters with no decomposition pass through
        /// unchanged.
        /// </summary>
        private static string RemoveDiacritics(string text)
        {
            string formD = text.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();

            foreach (char ch in formD)
            {
                UnicodeCategory uc = CharUnicodeInfo.GetUnicodeCategory(ch);
                if (uc != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(ch);
                }
            }

            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Makes a user value literal inside a row-filter LIKE pattern. The wildcards and brackets
        /// are wrapped in brackets and a single quote is doubled, so "O'Neil 50%" becomes "O''Neil
        /// 50[%]".
        /// </summary>
        private static string EscaparValorDoFiltro(string valor)
        {
            StringBuilder sb = new StringBuilder();

            foreach (char ch in valor)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                {
                    sb.Append('[').Append(ch).Append(']');
                }
                else if (ch == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(ch);
                }
            }

            return sb.ToString();
        }
      

        private void comboBoxEmailDoGoogle_SelectedValueChanged(object sender, EventArgs e)
        {
            BindingSource s = new BindingSource();

            s.DataSource = (dataGridViewContatos.DataSource as BindingSource)?.DataSource ?? dataGridViewContatos.DataSource;

            // Unlike the search handler, this one builds the filter from the e-mail choice alone;
            // the search box text is not included.
            if (comboBoxEmailDoGoogle.Text == "Todos E-mails" )
            {
                s.Filter = "";
                dataGridViewContatos.Refresh();

                dataGridViewContatos.DataSource = s;

                labelQuantidadeDeContatos.Text = string.Format("{0} contatos de um total de {1}", s.Count, _quantidadeTotalDeCadastro);

            }
            else
            {

                s.Filter = "[EmailQueContatoEstaCadastado] LIKE'%" + EscaparValorDoFiltro(comboBoxEmailDoGoogle.Text) + "%'  ";
                dataGridViewContatos.Refresh();

                dataGridViewContatos.DataSource = s;

                labelQuantidadeDeContatos.Text = string.Format("{0} contatos de um total de {1}", s.Count, _quantidadeTotalDeCadastro);

            }

           

        }

        private void buttonLimpar_Click(object sender, EventArgs e)
        {
            ContatoRepository.RemoveAll();
        }
    }
}
