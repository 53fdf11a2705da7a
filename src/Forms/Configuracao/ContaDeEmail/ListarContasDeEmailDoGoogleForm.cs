/*
 * Lists the Google mail accounts of the current company and licence user in a read-only grid, and
 * lets the user add, edit or delete them. Carregar filters and sorts the accounts and binds them
 * as a DataTable whose first column holds the hidden account id. A click builds a context menu
 * whose items carry the clicked row index in Tag. The delete and edit handlers find that row again
 * and read the id from its first cell. Deleting goes through ContaDeEmailHandler, then removes the
 * token file named after the address and reloads the grid.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BootWhats.DB.Repository;
using BootWhats.Forms.Configuracao.ContaDeEmail.Handlers;
using BootWhats.Handlers.Uteis;

namespace BootWhats.Forms.Configuracao.ContaDeEmail
{
    public partial class ListarContasDeEmailDoGoogleForm : Form
    {
        /// <summary>
        /// Cleared when the new-account form opens; it is only read in the FormClosed handler.
        /// </summary>
        bool _abrirListaDeContatos = true;

        public ListarContasDeEmailDoGoogleForm()
        {
            InitializeComponent();
            Carregar();
        }

        protected void Carregar()
        {
            // The repository returns every account, and the company and user filters are applied
            // here in memory. Rows sort by address first, so Principal only orders rows that share
            // an address.
            var contaEmail = EmailDaContaDoGmailRepository.GetListAll("")
                .Where(x => x.EmpresaId == MasterForm.InformacaoDoSistema.EntidadeId && x.UsuarioId == MasterForm.InformacaoDoSistema.LicencaEmUsoId)
                .OrderBy(x => x.Email)
                .ThenByDescending(x => x.Principal)
                .ThenBy(x => x.Email)
                .ToList();

            // These column names match the DataPropertyName of the designer columns, so binding
            // fills them. Id must stay first because the handlers read Cells[0] as the account id.
            var dataTable = new DataTable();

            dataTable.Columns.Add("Id");
            dataTable.Columns.Add("Email");
            dataTable.Columns.Add("Principal");
            dataTable.Columns.Add("Habilitado");

            foreach (var emailConta in contaEmail)
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow[0] = emailConta.Id;
                dataRow[1] = emailConta.Email;
                dataRow[2] = emailConta.Principal;
                dataRow[3] = emailConta.Habilitado;
          
                dataTable.Rows.Add(dataRow);
            }

            dataGridViewEmail.DataSource = dataTable;
            label1.Text = "*Para editar clique com o botão direito do mouse";

            dataGridViewEmail.Columns["Id"].Visible = false;
            dataGridViewEmail.RowHeadersVisible = false;
        }

        private void buttonNovaConta_Click(object sender, EventArgs e)
        {
            _abrirListaDeContatos = false;
            var cadConta = new CadastrarContaDeEmailDoGoogleForm();
            // Shown without blocking, so this list stays open with its current rows.
            cadConta.Show();
        }

        private void dataGridViewEmail_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A click outside any row gives index -1, so the indexer throws and the empty
                // catch shows no menu. e.Button is not checked, so any mouse button opens the
                // menu.
                int currentMouseOverRow = dataGridViewEmail.HitTest(e.X, e.Y).RowIndex;
                dataGridViewEmail.Rows[currentMouseOverRow].Selected = true;

                string idCli = dataGridViewEmail.Rows[currentMouseOverRow].Cells[0].Value.ToString();

                ContextMenu m = new ContextMenu();

                var Excluir = new MenuItem("Excluir");
                // Tag holds the row index as an int; the handlers compare it as text with each
                // row's Index.
                Excluir.Tag = currentMouseOverRow;
                Excluir.Click += new EventHandler(ExcluirContaDeEmail);

                m.MenuItems.Add(Excluir);

                var Editar = new MenuItem("Editar");
                Editar.Tag = currentMouseOverRow;
                Editar.Click += new EventHandler(EditarContaDeEmail);

                m.MenuItems.Add(Editar);
                m.Show(dataGridViewEmail, new System.Drawing.Point(e.X, e.Y));
            }
            catch (System.Exception)
            {

            }
        }

        private void ExcluirContaDeEmail(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewEmail.Rows)
            {
                var enviarMenu = sender as MenuItem;
                var teste = enviarMenu.Tag.ToString();

                var valor = row.Index.ToString();

                if (teste == valor)
                {
                    DialogResult result = MessageBox.Show("Tem certesa que deseja excluir esta conta de email? isto excluirá todos os cadatros de contatos deste email no sistema", "!!!", MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            var idOfEmail = dataGridViewEmail.Rows[row.Index].Cells[0].Value.ToString();

                            // The record is read before the handler removes it, because the token
                            // file name needs its address afterwards.
                            var contaDeEmail = EmailDaContaDoGmailRepository.GetById(new Guid(idOfEmail));

                            ContaDeEmailHandler.DeletarContaDeEmailEContatos(new Guid(idOfEmail));

                            var directory = CaminhoLocal.Mapear(Path.Combine(@"C:\EvnoVex\BooTWhats\", "credential"));

                            // The file is
                            // credential\Google.Apis.Auth.OAuth2.Responses.TokenResponse-<address>
                            // in the folder where the sign-in stores it.
                            var microsoftAccount = "Google.Apis.Auth.OAuth2.Responses.TokenResponse-" + contaDeEmail.Email;

                            File.Delete(Path.Combine(directory, microsoftAccount));

                            MessageBox.Show("Conta excluida com sucesso");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Erro ao excluir conta de email " + ex.Message);
                        }

                        // Runs whether the delete succeeded or failed, so the grid is rebuilt from
                        // what is stored.
                        Carregar();
                    }
                    // Only one row matches; stopping also keeps the loop off the rows Carregar replaced.
                    break;
                }
            }
        }
                
        private void EditarContaDeEmail(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewEmail.Rows)
            {
                var enviarMenu = sender as MenuItem;
                var teste = enviarMenu.Tag.ToString();

                var valor = row.Index.ToString();

                if (teste == valor)
                {
                    var idEmail = dataGridViewEmail.Rows[row.Index].Cells[0].Value.ToString();
                    // The chosen id is put into the shared MasterForm.InformacaoDoSistema before
                    // the edit form opens; then this list closes.
                    MasterForm.InformacaoDoSistema.ContaDeEmailDoGoogleIdParaVisualizar = new Guid(idEmail);

                    var cad = new EditarContaDoEmailDoGoogleForm();
                    cad.Show();

                    Close();
                    break;
                }
            }
        }

        private void ListarContasDeEmailDoGoogleForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_abrirListaDeContatos) { 
            }
        }
    }
}
