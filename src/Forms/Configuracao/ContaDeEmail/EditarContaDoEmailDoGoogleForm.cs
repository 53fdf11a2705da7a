/*
 * Edits the Principal and Habilitado flags of the Google mail account whose id the account list put
 * in MasterForm.InformacaoDoSistema.ContaDeEmailDoGoogleIdParaVisualizar. The address itself is
 * only shown. Saving writes the record back and opens the account list again, which closed itself
 * when this form opened.
 */
using System;
using System.Windows.Forms;
using BootWhats.DB.Repository;
using BootWhats.Model;

namespace BootWhats.Forms.Configuracao.ContaDeEmail
{
    public partial class EditarContaDoEmailDoGoogleForm : Form
    {
        private readonly EmailDaContaDoGmail _contaDeEmail;

        public EditarContaDoEmailDoGoogleForm()
        {
            InitializeComponent();

            _contaDeEmail = EmailDaContaDoGmailRepository.GetById(MasterForm.InformacaoDoSistema.ContaDeEmailDoGoogleIdParaVisualizar);

            labelEmailDaConta.Text = _contaDeEmail.Email;
            checkBoxPrincipal.Checked = _contaDeEmail.Principal;
            checkBoxHabilitado.Checked = _contaDeEmail.Habilitado;
        }

        private void buttonSalvar_Click(object sender, EventArgs e)
        {
            _contaDeEmail.Principal = checkBoxPrincipal.Checked;
            _contaDeEmail.Habilitado = checkBoxHabilitado.Checked;

            EmailDaContaDoGmailRepository.Update(_contaDeEmail);

            new ListarContasDeEmailDoGoogleForm().Show();
            Close();
        }
    }
}
