/*
 * Adds a Google mail account for the current company and licence user. The typed address must be
 * valid; the sign-in then runs for it, which keeps the account's token in the credential folder,
 * and only after it succeeds the EmailDaContaDoGmail record is stored, enabled, and principal when
 * it is the first account of this company and user.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BootWhats.DB.Repository;
using BootWhats.Handlers.ContatoDoGooleServico;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;

namespace BootWhats.Forms.Configuracao.ContaDeEmail
{
    public partial class CadastrarContaDeEmailDoGoogleForm : Form
    {
        public CadastrarContaDeEmailDoGoogleForm()
        {
            InitializeComponent();
        }

        private void buttonCadastrar_Click(object sender, EventArgs e)
        {
            string email = textBoxEmail.Text.Trim();

            if (!Util.SeEmailEhValido(email))
            {
                MessageBox.Show("Informe um e-mail válido");
                return;
            }

            try
            {
                // The e-mail is the sign-in's user key, so the token file is named after it.
                ContatoDoGooleServico.GetClientCredential(email);

                var contas = EmailDaContaDoGmailRepository.GetListAll("")
                    .Where(x => x.EmpresaId == MasterForm.InformacaoDoSistema.EntidadeId && x.UsuarioId == MasterForm.InformacaoDoSistema.LicencaEmUsoId)
                    .ToList();

                EmailDaContaDoGmail emailDaContaDoGmail = new EmailDaContaDoGmail()
                {
                    Id = Guid.NewGuid(),
                    EmpresaId = MasterForm.InformacaoDoSistema.EntidadeId,
                    UsuarioId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                    Email = email,
                    Habilitado = true,
                    Principal = contas.Count == 0,
                    UltimaSincronizacaoContatos = DateTime.Now
                };

                EmailDaContaDoGmailRepository.Add(emailDaContaDoGmail);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao cadastrar conta do Google: " + (ex.InnerException ?? ex).Message);
                return;
            }

            MessageBox.Show("Conta do Google adicionada com sucesso.");
            Close();
        }
    }
}
