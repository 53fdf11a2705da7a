    /*
     * Form that lets the user pick one of the Google accounts linked to the running company and
     * license, and imports that account's contacts. A click reads the chosen email, fetches the
     * people list inside a loading dialog, then runs the per-contact import inside a progress
     * window and closes. The fetched list sits in a field shared by the fetch step and the
     * progress worker. The modal dialog call makes the fetch finish before the import reads that
     * list.
     */
    using BootWhats.DB.Repository;
    using BootWhats.Forms.WaitWindowLoading;
    using BootWhats.Handlers.ContatoDoGooleServico;
    using BootWhats.Handlers.ContatoDoGooleServico.Dto;
    using BootWhats.Handlers.Uteis;
    using BootWhats.Model;
    using Google.Apis.PeopleService.v1.Data;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    namespace BootWhats.Forms.Contatos.Importacao
    {
        public partial class ImportarContatoDoGoogleForm : Form
        {
            /// <summary>
            /// Filled by CarregarContatos and read by ProgressWorkerMethod. It starts empty, so the
            /// worker loops zero times if nothing was fetched.
            /// </summary>
            List<Person> _contatosDaContaDoGoogle = new List<Person>();
            List<Contato> _contatosParaBaseLocal = new List<Contato>();

            /// <summary>
            /// Set from the combo box text at click time. It is used both as the account to fetch
            /// from and as the account stamped on each added contact.
            /// </summary>
            public string EmailParaImportacao = "";

            public ImportarContatoDoGoogleForm()
            {
                InitializeComponent();

                // Only accounts whose company and user match the system's entity and license in
                // use are offered.
                var email = EmailDaContaDoGmailRepository.GetListAll("").Where(x => x.EmpresaId == MasterForm.InformacaoDoSistema.EntidadeId && x.UsuarioId == MasterForm.InformacaoDoSistema.LicencaEmUsoId);
                BindingList<EmailDaContaDoGmail> email2 = new BindingList<EmailDaContaDoGmail>();
                foreach (var i in email)
                {
                    // Only Id and Email are copied, which is all the combo box needs to display.
                    email2.Add(new EmailDaContaDoGmail { Id = i.Id, Email = i.Email });
                }

                this.comboBoxEmailDoGoogle.ValueMember = null;
                this.comboBoxEmailDoGoogle.DisplayMember = "Email";
                this.comboBoxEmailDoGoogle.DataSource = email2;
                // Index 0 is selected only when at least one linked account exists.
                if (email2.Count > 0)
                    this.comboBoxEmailDoGoogle.SelectedIndex = 0;
            }

            private void buttonIniciar_Click(object sender, EventArgs e)
            {
                // Stays disabled so a second click cannot start another import; the form closes at
                // the end instead of re-enabling it.
                this.buttonIniciar.Enabled = false;
                EmailParaImportacao = comboBoxEmailDoGoogle.Text;
                _contatosParaBaseLocal = new List<Contato>();
                // ShowDialog is modal, so IniciarImportacao runs only after the loading dialog
                // closes.
                using (var funcForm = new LoadingForm(CarregarContatos))
                    funcForm.ShowDialog(this);

                IniciarImportacao();
            }
            protected void CarregarContatos()
            {

                _contatosDaContaDoGoogle = ContatoDoGooleServico.ListarContatoDaContaGoogle(EmailParaImportacao);
            }

            void IniciarImportacao()
            {
                // The worker gets the wait window through its event args and updates its message
                // per contact. The completion box and Close follow once the worker returns.
                WaitWindow.Show(ProgressWorkerMethod, "Please wait...   0%");
                MessageBox.Show("Importação Completa");
                this.Close();
            }

            private void ImportarContatoDoGoogleForm_FormClosed(object sender, FormClosedEventArgs e)
            {
            }

            void ProgressWorkerMethod(object sender, WaitWindowEventArgs e)
            {
                string _dddPadrao = MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString();

                var lstContatoDoGmailParaImportacao = _contatosDaContaDoGoogle.Count;

                int cadastroAtual;
                int cadastroNovo;

                cadastroAtual = 0;
                cadastroNovo = 0;

                DateTime horaLocal = DateTime.Now;
                DateTime horaBrasil = TimeZoneServico.Brasil();
                // The offset is Brazil time minus local time. For example, local 10:00 and Brazil
                // 13:00 give +3 h, which the handler adds to each registration date.
                TimeSpan dateTimeCorrecao = Convert.ToDateTime(horaBrasil) - Convert.ToDateTime(horaLocal);

                string email = EmailParaImportacao;

                foreach (Person person in this._contatosDaContaDoGoogle)
                {
                    string nameContato = "";
                    if (person.Names != null)
                    {
                        // Only the first name entry's given name is used, and only for the
                        // progress text.
                        nameContato = person.Names[0].GivenName;

                    }


                    // The position shown counts contacts the handler returned as non-null so far,
                    // not the loop index.
                    e.Window.Message = String.Format(string.Format(" Processando {0} de {1} - {2}", cadastroAtual, lstContatoDoGmailParaImportacao, nameContato));

                    try
                    {
                        var contatoParaImportBase = ImportarContatoDoGoogleHandler
                            .ContatoParaAdicionarABaseDedos(person, MasterForm.InformacaoDoSistema.EntidadeId, MasterForm.InformacaoDoSistema.LicencaEmUsoId, email, _dddPadrao, dateTimeCorrecao);



                        // The handler returns null only when its lookup or update threw.
                        if (contatoParaImportBase != null)
                        {
                            // Only contacts carrying a Google resource name are added to the
                            // repository.
                            if (contatoParaImportBase.ContatoGooglepersonid != null)
                            {
                                contatoParaImportBase.EmailContatoEstaCadastado = EmailParaImportacao;
                                ContatoRepository.Add(contatoParaImportBase);
                                cadastroNovo++;
                            }

                            cadastroAtual++;
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Erro no contato: " + nameContato + ex.Message);
                        // The first failing contact stops the whole loop; contacts already added
                        // stay stored.
                        break;
                    }
                }
                // If the wait window was given arguments, the first one becomes the result;
                // otherwise the result reports the cadastroNovo count.
                if (e.Arguments.Count > 0)
                {
                    e.Result = e.Arguments[0].ToString();
                }
                else
                {
                    e.Result = string.Format("{0} cadastro(s) feito(s)", cadastroNovo);
                }
            }
        }
    }
