/*
 * Lets the user create one chat-bot menu option for the current licence and save it through
 * OpcaoDeEscolhaDoChatRepository. The constructor fills the parent picker with the licence's
 * existing submenu options, up to three levels deep. Carregar then generates the new option's id
 * and fills the type picker, and the type picker's change handler decides which inputs and the
 * save button are enabled. Attached image or document files are copied into folders named after
 * that same id before the record exists, so the id must stay fixed from Carregar until save.
 * Saving replaces the shared option list on MasterForm, and closing the dialog reopens
 * OpcaoDeEscolhaDoBotForm.
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using GhostscriptSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BootWhats.Forms.Configuracao.Bot
{
    public class AdicionarOpcaoDoBotForm : Form
    {
        private readonly int _nivelDaOpcao;
        /// <summary>
        /// Safe file name of the attached document, kept so removal can recover the extension the
        /// copy was saved under.
        /// </summary>
        private string _nomeDoDocumento = "";
        /// <summary>
        /// Id that the saved record receives and that names every attachment copied for it;
        /// Carregar generates it.
        /// </summary>
        private Guid _opcaoId;

        private System.Windows.Forms.Button buttonSalvar;
        private System.Windows.Forms.NumericUpDown numericNumeroDaEscolha;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.RichTextBox richTextBoxMensagem;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox comboBoxOpcaoDeEscolha;
        private System.Windows.Forms.TextBox textBoxUrl;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxTelefoneDoContato;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox comboBoxOpcaoPai;
        private System.Windows.Forms.Label labelOpcaoPai;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageOpcao;
        private System.Windows.Forms.TabPage tabPageArquivo;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Button buttonRemoverDocumento;
        public System.Windows.Forms.Label labelNomeDoArquivo;
        public System.Windows.Forms.PictureBox pictureBoxDocumento;
        public System.Windows.Forms.Button buttonCarregarDocumento;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Button buttonRemoverImagem;
        public System.Windows.Forms.PictureBox pictureBox00;
        public System.Windows.Forms.Button buttonCarregarImagem;
        public System.Windows.Forms.Label label5;
        private System.ComponentModel.IContainer components = null;

        public AdicionarOpcaoDoBotForm()
        {
            InitializeComponent();
            // The option-files folder must exist before either attachment handler copies into it.
            if (!Directory.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\arquivos\opcaodobot")))
            {
                Directory.CreateDirectory(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\arquivos\opcaodobot"));
            }
            // Only options whose action is Opcao can be parents, since only a submenu can hold
            // children; the query is filtered to the licence in use.
            var opcoesEscolhasDoChat = OpcaoDeEscolhaDoChatRepository.GetListAll().Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId && x.AcaoOpcaoDeEscolhaDoChat == Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat.Opcao.ToString()).OrderBy(x => x.NivelOpcaoDaEscolha);

            // The first entry, "Nenhuma", carries an empty Guid, which is the same value stored as
            // the parent id of top-level options, so choosing it means "no parent".
            var opcaoSource = new BindingList<OpcaoDeEscolhaDoChat>();
            opcaoSource.Add(new OpcaoDeEscolhaDoChat()
            {
                Id = new Guid(),
                Mensagem = "Nenhuma"
            });
            // Walks the tree three levels deep from the top-level options, building a breadcrumb
            // label for each entry, for example "Vendas > Carros > Usados". Options nested deeper
            // than the third level are not offered as parents.
            foreach (var opcao in opcoesEscolhasDoChat.Where(x => x.IdOpcaoDeEscolhaPai == new Guid()))
            {
                opcaoSource.Add(new OpcaoDeEscolhaDoChat()
                {
                    Id = opcao.Id,
                    Mensagem = opcao.Mensagem
                });

                foreach (var subOpcao in opcoesEscolhasDoChat.Where(x => x.IdOpcaoDeEscolhaPai == opcao.Id))
                {
                    string mensagem = $"{opcao.Mensagem} > {subOpcao.Mensagem}";
                    opcaoSource.Add(new OpcaoDeEscolhaDoChat()
                    {
                        Id = subOpcao.Id,
                        Mensagem = mensagem
                    });

                    foreach (var subSubOpcao in opcoesEscolhasDoChat.Where(x => x.IdOpcaoDeEscolhaPai == subOpcao.Id))
                    {
                        var mensagemFull = $"{opcao.Mensagem} > {subOpcao.Mensagem} > {subSubOpcao.Mensagem}";
                        opcaoSource.Add(new OpcaoDeEscolhaDoChat()
                        {
                            Id = subSubOpcao.Id,
                            Mensagem = mensagemFull
                        });
                    }
                }
            }

            // ValueMember is set before DataSource so that SelectedValue is already the Guid Id
            // when binding raises SelectedIndexChanged; the handler parses it with new Guid(...).
            comboBoxOpcaoPai.ValueMember = "Id";
            comboBoxOpcaoPai.DisplayMember = "Mensagem";
            // Binding replaces the designer's placeholder items and selects the first entry, which
            // runs comboBoxOpcaoPai_SelectedIndexChanged.
            comboBoxOpcaoPai.DataSource = opcaoSource;

            if (opcaoSource.Count > 0)
            {
                comboBoxOpcaoPai.SelectedIndex = 0;
                _nivelDaOpcao = 0;
            }

            // Carregar runs after the parent picker is bound, so its next number, taken across all
            // of the licence's options, replaces the one the parent handler computed for top-level
            // siblings.
            Carregar();
        }
        /// <summary>
        /// Checks the fields the chosen type needs, builds the record with its depth and parent,
        /// saves it, refreshes MasterForm's option list and closes the dialog. Each failed check
        /// shows a message and returns without saving.
        /// </summary>
        private void buttonSalvar_Click(object sender, EventArgs e)
        {
            if (richTextBoxMensagem.Text == "")
            {
                MessageBox.Show($@"O Texto da opção é obrigatório.");
            }
            else
            {
                // SelectedValue is the string name of an EAcaoOpcaoDeEscolhaDoChat member, or
                // "Selecione" for the placeholder, so each type check compares against the
                // member's ToString().
                if (comboBoxOpcaoDeEscolha.SelectedValue.ToString() == Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat.Contato.ToString())
                {
                    if (textBoxTelefoneDoContato.Text == "")
                    {
                        MessageBox.Show($@"O número do telefone do contato é obrigatório.");
                        return;
                    }
                }
                if (comboBoxOpcaoDeEscolha.SelectedValue.ToString() == Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat.Opcao.ToString())
                {
                    if (comboBoxOpcaoPai.SelectedValue != null)
                    {
                        var opcaoPai = ((OpcaoDeEscolhaDoChat)(comboBoxOpcaoPai.SelectedItem)).Mensagem;
                        if (opcaoPai == "Favor Selecione")
                        {
                            MessageBox.Show($@"É obrigatório informar a Opcão Pai");
                            return;
                        }
                    }
                }

                if (comboBoxOpcaoDeEscolha.SelectedValue.ToString() == Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat.Url.ToString())
                {
                    if (textBoxUrl.Text == "")
                    {
                        MessageBox.Show($@"A URL é obrigatório.");
                        return;
                    }
                }

                // For the file type, only the label text is checked; either attachment handler
                // sets it to "<name> em anexo" and both remove handlers clear it.
                if (comboBoxOpcaoDeEscolha.SelectedValue.ToString() == Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat.Arquivo.ToString())
                {
                    if (labelNomeDoArquivo.Text == "")
                    {
                        MessageBox.Show($@"É obrigatório informar o arquivo");
                        return;
                    }
                }

                // The verbatim string @"\r\n" is four literal characters (backslash, r, backslash,
                // n), so "Oi\nTchau" is stored with those characters instead of a newline.
                string mensagem = richTextBoxMensagem.Text.Replace("\n", @"\r\n");
                string dddpadrao = MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString();
                string telefone = textBoxTelefoneDoContato.Text;
                // Util.Tratartelefone receives the typed phone and the configured default area
                // code; the result is stored even when the type is not Contato.
                var telefoneDoConato = Util.Tratartelefone(telefone, dddpadrao, false);
                try
                {
                    OpcaoDeEscolhaDoChat opcPai = (OpcaoDeEscolhaDoChat)comboBoxOpcaoPai.SelectedItem;
                    // The parent is reloaded from the repository to read its depth, because the
                    // picker's copies carry only Id and Mensagem.
                    var opcaoPai = OpcaoDeEscolhaDoChatRepository.GetById(opcPai.Id);

                    // With "Nenhuma" the option is top level: depth 0 and an empty-Guid parent.
                    // Otherwise depth is the parent's stored depth plus one, so a child of a
                    // depth-1 option gets 2.
                    int nivelOpcaoDaEscolha = 0;
                    Guid idOpcaoDeEscolhaPai = new Guid();
                    if (opcPai.Mensagem != "Nenhuma")
                    {
                        nivelOpcaoDaEscolha = opcaoPai.NivelOpcaoDaEscolha + 1;
                        idOpcaoDeEscolhaPai = opcPai.Id;
                    }
                    // Id reuses _opcaoId, so files already copied under that id belong to this
                    // record.
                    var opcaoDaEscolha = new OpcaoDeEscolhaDoChat()
                    {
                        Id = _opcaoId,
                        LicencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                        AcaoOpcaoDeEscolhaDoChat = comboBoxOpcaoDeEscolha.SelectedValue.ToString(),
                        Mensagem = mensagem,
                        Contato = telefoneDoConato,
                        Escolha = Convert.ToInt32(numericNumeroDaEscolha.Value),
                        Url = textBoxUrl.Text,
                        NivelOpcaoDaEscolha = nivelOpcaoDaEscolha,
                        IdOpcaoDeEscolhaPai = idOpcaoDeEscolhaPai
                    };


                    OpcaoDeEscolhaDoChatRepository.Add(opcaoDaEscolha);

                }


                catch (Exception ex)
                {
                    MessageBox.Show("Ocorreu um erro: " + ex.Message);
                    return;
                }

                // Replaces the shared option list on MasterForm with the licence's options ordered
                // by choice number, so other screens see the new entry.
                var listaOpcoes = OpcaoDeEscolhaDoChatRepository.GetListAll().Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).OrderBy(x => x.Escolha).ToList();
                MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat = listaOpcoes;
                MessageBox.Show("Opção cadastrada com sucesso");


                // Closing raises FormClosed, which opens the option list form.
                this.Close();
            }
        }
        /// <summary>
        /// Resets the dialog for a new option: new id, attachment buttons in their "load" state,
        /// next choice number, and a freshly bound type picker.
        /// </summary>
        private void Carregar()
        {
            // A new Guid per call keeps attachment files from different options apart on disk.
            _opcaoId = Guid.NewGuid();
            buttonCarregarImagem.Visible = true;
            buttonRemoverImagem.Visible = false;
            buttonRemoverDocumento.Visible = false;
            buttonCarregarDocumento.Visible = true;
            labelNomeDoArquivo.Text = "";


            decimal quantidadeDeItens = 0;


            // The next number is the highest Escolha among all the licence's options plus one, or
            // 1 when there are none; with existing numbers 1, 2 and 5 the result is 6.
            List<OpcaoDeEscolhaDoChat> opcoescount = OpcaoDeEscolhaDoChatRepository.GetListAll().Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).OrderByDescending(x => x.Escolha).ToList();
            if (opcoescount.Count() == 0)
            {
                quantidadeDeItens = 1;
            }
            else
            {
                quantidadeDeItens = opcoescount[0].Escolha + 1;
            }




            // The placeholder's value "Selecione" matches no enum member, so selecting it leaves
            // saving disabled.
            var opcaoSource = new BindingList<DropAcaoEscolha>();
            opcaoSource.Add(new DropAcaoEscolha()
            {
                Description = "Favor Selecione",
                value = "Selecione"
            });
            // Each enum member is listed with the text of its DescriptionAttribute, ordered by the
            // member's underlying value. Every member must carry that attribute: a missing one
            // makes the as-cast yield null and reading Description throws.
            var enumValues = Enum.GetValues(typeof(Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat))
                   .Cast<Enum>()
                   .Select(value => new
                   {
                       (Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute))
                          as DescriptionAttribute).Description,
                       value
                   })
                  .OrderBy(item => item.value)
                  .ToList();

            foreach (var item in enumValues)
            {
                opcaoSource.Add(new DropAcaoEscolha()
                {
                    Description = item.Description,
                    value = item.value.ToString(),
                });
            }

            // DataSource is assigned before DisplayMember and ValueMember here, the reverse of the
            // parent picker.
            comboBoxOpcaoDeEscolha.DataSource = opcaoSource;
            comboBoxOpcaoDeEscolha.DisplayMember = "Description";
            comboBoxOpcaoDeEscolha.ValueMember = "value";

            numericNumeroDaEscolha.Value = quantidadeDeItens;
            textBoxTelefoneDoContato.Text = "";
            // The number is set only by code, never typed by the user; phone and URL stay disabled
            // until the type handler enables them.
            numericNumeroDaEscolha.Enabled = false;
            textBoxTelefoneDoContato.Enabled = false;
            textBoxUrl.Enabled = false;
            labelOpcaoPai.Visible = false;
        }

        /// <summary>
        /// Renumbers the new option as the next free choice under the selected parent: the highest
        /// Escolha among that parent's children plus one, or 1 if it has none. Children numbered 1,
        /// 2 and 4 give 5.
        /// </summary>
        private void comboBoxOpcaoPai_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxOpcaoPai.SelectedValue != null)
            {
                // SelectedValue is the Guid Id (ValueMember is "Id"); its string form is parsed
                // back. With "Nenhuma" it is the empty Guid, which selects the top-level options.
                Guid nivelId = new Guid(comboBoxOpcaoPai.SelectedValue.ToString());
                decimal quantidadeDeItens = 0;

                List<OpcaoDeEscolhaDoChat> opcoescount = OpcaoDeEscolhaDoChatRepository.GetListAll().Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId && x.IdOpcaoDeEscolhaPai == nivelId).OrderByDescending(x => x.Escolha).ToList();
                if (opcoescount.Count() == 0)
                {
                    quantidadeDeItens = 1;
                }
                else
                {
                    quantidadeDeItens = opcoescount[0].Escolha + 1;
                }

                numericNumeroDaEscolha.Value = quantidadeDeItens;
            }

        }

        /// <summary>
        /// Runs on every close, whether or not the option was saved, and shows a new list form.
        /// </summary>
        private void AdicionarOpcaoDoBotForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            var opcaoDeEscolhaDoBotForm = new OpcaoDeEscolhaDoBotForm();
            opcaoDeEscolhaDoBotForm.Show();
        }

        /// <summary>
        /// Row type for the type picker: Description is shown to the user, and value holds the enum
        /// member name or "Selecione".
        /// </summary>
        private class DropAcaoEscolha
        {
            public string Description { get; set; }
            public string value { get; set; }


        }

        /// <summary>
        /// Enables or disables every control on a tab page, including controls nested inside
        /// containers.
        /// </summary>
        public static void EnableTab(TabPage page, Boolean enable)
        {
            EnableControls(page.Controls, enable);
        }

        /// <summary>
        /// Recurses into each control's own Controls collection, so group boxes and their children
        /// are reached as well.
        /// </summary>
        private static void EnableControls(Control.ControlCollection ctls, Boolean enable)
        {
            foreach (Control ctl in ctls)
            {
                ctl.Enabled = enable;
                EnableControls(ctl.Controls, enable);
            }
        }

        /// <summary>
        /// First disables every type-dependent input and the save button, then re-enables only
        /// those the chosen type needs. The placeholder matches no branch and leaves everything
        /// disabled, including the message box.
        /// </summary>
        private void comboBoxOpcaoDeEscolha_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxTelefoneDoContato.Enabled = false;
            textBoxUrl.Enabled = false;
            labelOpcaoPai.Visible = false;
            labelNomeDoArquivo.Visible = false;
            richTextBoxMensagem.Enabled = false;
            buttonSalvar.Enabled = false;

            if (comboBoxOpcaoDeEscolha.SelectedValue.ToString() == Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat.Contato.ToString())
            {
                textBoxTelefoneDoContato.Enabled = true;
                richTextBoxMensagem.Enabled = true;
                buttonSalvar.Enabled = true;
            }

            if (comboBoxOpcaoDeEscolha.SelectedValue.ToString() == Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat.Opcao.ToString())
            {
                labelOpcaoPai.Visible = true;
                buttonSalvar.Enabled = true;
                richTextBoxMensagem.Enabled = true;
            }

            if (comboBoxOpcaoDeEscolha.SelectedValue.ToString() == Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat.Url.ToString())
            {
                textBoxUrl.Enabled = true;
                buttonSalvar.Enabled = true;
                richTextBoxMensagem.Enabled = true;
            }

            if (comboBoxOpcaoDeEscolha.SelectedValue.ToString() == Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat.Arquivo.ToString())
            {
                // For the file type, Select is called on the file tab page and the file-name label
                // is shown.
                tabPageArquivo.Select();
                labelNomeDoArquivo.Visible = true;
                buttonSalvar.Enabled = true;
                richTextBoxMensagem.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the picked document into the option-files folder as "&lt;option
        /// id&gt;.&lt;extension&gt;", overwriting any earlier copy. A PDF also gets a first-page
        /// JPEG thumbnail as its preview; other types show a fixed icon. Picking a document
        /// disables image loading, so an option carries only one kind of attachment.
        /// </summary>
        private void buttonCarregarDocumento_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = ("Image Files(*.pdf; *.doc; *.docx; *.xls; *.xlsx; *.txt)|*.pdf; *.doc; *.docx; *.xls; *.xlsx; *.txt");
            dialog.ShowDialog();
            // The extension is the last dot-separated piece of the file name: "relatorio.pdf"
            // yields "pdf".
            var extcomPonto = new[] { Path.GetFileNameWithoutExtension(dialog.SafeFileName), Path.GetExtension(dialog.SafeFileName).TrimStart('.') };
            // Multiselect is off, so the loop runs once per pick, and not at all when FileNames is
            // empty.
            foreach (String file in dialog.FileNames)
            {
                _nomeDoDocumento = dialog.SafeFileName;
                if (System.IO.File.Exists(CaminhoLocal.Mapear(string.Format($@"C:\EvnoVex\BooTWhats\arquivos\opcaodobot\{_opcaoId}.{extcomPonto[1]}"))))
                {
                    System.IO.File.Delete(CaminhoLocal.Mapear(string.Format($@"C:\EvnoVex\BooTWhats\arquivos\opcaodobot\{_opcaoId}.{extcomPonto[1]}")));
                }
                System.IO.File.Copy(file, CaminhoLocal.Mapear(string.Format($@"C:\EvnoVex\BooTWhats\arquivos\opcaodobot\{_opcaoId}.{extcomPonto[1]}")),true);

                if (extcomPonto[1].ToLower() == "pdf")
                {
                    // GhostscriptSharp renders page 1 of the source PDF into "<option id>.jpg"
                    // next to the copy; the preview below shows that JPEG if it exists and a PDF
                    // icon otherwise.
                    GhostscriptWrapper.GeneratePageThumb(file, CaminhoLocal.Mapear($@"C:\EvnoVex\BooTWhats\arquivos\opcaodobot\{_opcaoId}.jpg"), 1, 100, 100, 0, 0);
                }


                if (extcomPonto[1].ToLower() == "pdf")
                {
                    if (System.IO.File.Exists(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}.jpg"))))
                    {
                        pictureBoxDocumento.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                        pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}.jpg"));
                    }
                    else
                    {
                        pictureBoxDocumento.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                        pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\\Adobe-PDF-Document-icon.png");
                    }
                }
                // Extensions are lower-cased before comparison, so "TXT" and "txt" both get the
                // text icon.
                if (extcomPonto[1].ToLower() == "txt")
                {
                    pictureBoxDocumento.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                    pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\\txt-icon.png");
                }
                if (extcomPonto[1].ToLower() == "xls" || extcomPonto[1].ToLower() == "xlsx")
                {
                    pictureBoxDocumento.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                    pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\\xls-icon.png");
                }
                if (extcomPonto[1].ToLower() == "doc" || extcomPonto[1].ToLower() == "docx")
                {
                    pictureBoxDocumento.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                    pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\\ModernXP-31-Filetype-Word-icon.png");
                }

                labelNomeDoArquivo.Text = _nomeDoDocumento + " em anexo";
                buttonRemoverDocumento.Visible = true;
                buttonCarregarDocumento.Visible = false;
                buttonCarregarImagem.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the document copy and, for "pdf", its thumbnail, then restores the
        /// empty-document preview and re-enables image loading. The extension comes from
        /// _nomeDoDocumento, so it must still hold the name of the last loaded document.
        /// </summary>
        private void buttonRemoverDocumento_Click(object sender, EventArgs e)
        {
            var extcomPonto = new[] { Path.GetFileNameWithoutExtension(_nomeDoDocumento), Path.GetExtension(_nomeDoDocumento).TrimStart('.') };
            if (System.IO.File.Exists(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}.{extcomPonto[1]}"))))
            {
                System.IO.File.Delete(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}.{extcomPonto[1]}")));
            }
            if (extcomPonto[1] == "pdf")
            {
                if (System.IO.File.Exists(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}.jpg"))))
                {
                    System.IO.File.Delete(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}.jpg")));
                }
            }

            pictureBoxDocumento.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxDocumento.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\sem_doc200_2.jpg");
            buttonRemoverDocumento.Visible = false;
            buttonCarregarDocumento.Visible = true;
            labelNomeDoArquivo.Text = "";
            buttonCarregarImagem.Enabled = true;
        }

        /// <summary>
        /// Deletes the image stored as "0.jpg" in the per-option subfolder, restores the
        /// empty-image preview and re-enables document loading.
        /// </summary>
        private void buttonRemoverImagem_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}\\0.jpg"))))
            {
                System.IO.File.Delete(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}\\0.jpg")));
            }
            buttonCarregarImagem.Visible = true;
            buttonRemoverImagem.Visible = false;
            pictureBox00.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox00.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\semimagem.jpg");
            buttonCarregarDocumento.Enabled = true;
            labelNomeDoArquivo.Text = "";
        }

        /// <summary>
        /// Copies the picked JPEG into a subfolder named after the option id as "0.jpg" and
        /// previews it. Picking an image disables document loading.
        /// </summary>
        private void buttonCarregarImagem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = ("Image Files(*.jpg; *.jpeg)|*.jpg; *.jpeg");
            dialog.ShowDialog();
            foreach (String file in dialog.FileNames)
            {
                bool exists = System.IO.Directory.Exists(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}")));
                if (!exists)
                    System.IO.Directory.CreateDirectory(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}")));

                // An existing "0.jpg" is kept, not overwritten; the load button is hidden after a
                // pick and only removal shows it again.
                if (!System.IO.File.Exists(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}\\0.jpg"))))
                {
                    System.IO.File.Copy(file, CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}\\0.jpg")), true);
                }

                if (System.IO.File.Exists(CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}\\0.jpg"))))
                {
                    pictureBox00.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    pictureBox00.ImageLocation = CaminhoLocal.Mapear(string.Format($@"C:\\EvnoVex\\BooTWhats\\arquivos\\opcaodobot\\{_opcaoId}\\0.jpg"));
                }

                buttonCarregarImagem.Visible = false;
                buttonRemoverImagem.Visible = true;

                pictureBox00.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                buttonCarregarDocumento.Enabled = false;
                // Setting the label also satisfies the file-type check in buttonSalvar_Click.
                labelNomeDoArquivo.Text = dialog.SafeFileName + " em anexo";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The load and remove buttons of each attachment share one position, and
        /// the handlers toggle their visibility. The items added to both pickers here are replaced
        /// when the constructor and Carregar bind their DataSource.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdicionarOpcaoDoBotForm));
            this.buttonSalvar = new System.Windows.Forms.Button();
            this.numericNumeroDaEscolha = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.richTextBoxMensagem = new System.Windows.Forms.RichTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxOpcaoDeEscolha = new System.Windows.Forms.ComboBox();
            this.textBoxUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxTelefoneDoContato = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxOpcaoPai = new System.Windows.Forms.ComboBox();
            this.labelOpcaoPai = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageOpcao = new System.Windows.Forms.TabPage();
            this.labelNomeDoArquivo = new System.Windows.Forms.Label();
            this.tabPageArquivo = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonRemoverImagem = new System.Windows.Forms.Button();
            this.buttonCarregarImagem = new System.Windows.Forms.Button();
            this.pictureBox00 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonRemoverDocumento = new System.Windows.Forms.Button();
            this.pictureBoxDocumento = new System.Windows.Forms.PictureBox();
            this.buttonCarregarDocumento = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumeroDaEscolha)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageOpcao.SuspendLayout();
            this.tabPageArquivo.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox00)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDocumento)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSalvar
            // 
            this.buttonSalvar.Location = new System.Drawing.Point(345, 249);
            this.buttonSalvar.Name = "buttonSalvar";
            this.buttonSalvar.Size = new System.Drawing.Size(112, 23);
            this.buttonSalvar.TabIndex = 0;
            this.buttonSalvar.Text = "Salvar";
            this.buttonSalvar.UseVisualStyleBackColor = true;
            this.buttonSalvar.Click += new System.EventHandler(this.buttonSalvar_Click);
            // 
            // numericNumeroDaEscolha
            // 
            this.numericNumeroDaEscolha.Location = new System.Drawing.Point(17, 71);
            this.numericNumeroDaEscolha.Name = "numericNumeroDaEscolha";
            this.numericNumeroDaEscolha.Size = new System.Drawing.Size(105, 20);
            this.numericNumeroDaEscolha.TabIndex = 74;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(14, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 75;
            this.label4.Text = "Numero para escolha";
            // 
            // richTextBoxMensagem
            // 
            this.richTextBoxMensagem.Location = new System.Drawing.Point(14, 110);
            this.richTextBoxMensagem.Name = "richTextBoxMensagem";
            this.richTextBoxMensagem.Size = new System.Drawing.Size(443, 84);
            this.richTextBoxMensagem.TabIndex = 76;
            this.richTextBoxMensagem.Text = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(128, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 13);
            this.label11.TabIndex = 80;
            this.label11.Text = "Tipo da Opção";
            // 
            // comboBoxOpcaoDeEscolha
            // 
            this.comboBoxOpcaoDeEscolha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOpcaoDeEscolha.FormattingEnabled = true;
            this.comboBoxOpcaoDeEscolha.Items.AddRange(new object[] {
            "Favor Selecione",
            "Envio Geral",
            "Aniversariante",
            "Agendamento"});
            this.comboBoxOpcaoDeEscolha.Location = new System.Drawing.Point(128, 70);
            this.comboBoxOpcaoDeEscolha.Name = "comboBoxOpcaoDeEscolha";
            this.comboBoxOpcaoDeEscolha.Size = new System.Drawing.Size(154, 21);
            this.comboBoxOpcaoDeEscolha.TabIndex = 79;
            this.comboBoxOpcaoDeEscolha.SelectedIndexChanged += new System.EventHandler(this.comboBoxOpcaoDeEscolha_SelectedIndexChanged);
            // 
            // textBoxUrl
            // 
            this.textBoxUrl.Location = new System.Drawing.Point(14, 213);
            this.textBoxUrl.Name = "textBoxUrl";
            this.textBoxUrl.Size = new System.Drawing.Size(443, 20);
            this.textBoxUrl.TabIndex = 81;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 159);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 82;
            this.label1.Text = "Url";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(285, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 84;
            this.label2.Text = "Telefone do contato";
            // 
            // textBoxTelefoneDoContato
            // 
            this.textBoxTelefoneDoContato.Location = new System.Drawing.Point(288, 71);
            this.textBoxTelefoneDoContato.Name = "textBoxTelefoneDoContato";
            this.textBoxTelefoneDoContato.Size = new System.Drawing.Size(169, 20);
            this.textBoxTelefoneDoContato.TabIndex = 83;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 85;
            this.label3.Text = "Texto da opção";
            // 
            // comboBoxOpcaoPai
            // 
            this.comboBoxOpcaoPai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOpcaoPai.FormattingEnabled = true;
            this.comboBoxOpcaoPai.Items.AddRange(new object[] {
            "Favor Selecione",
            "Envio Geral",
            "Aniversariante",
            "Agendamento"});
            this.comboBoxOpcaoPai.Location = new System.Drawing.Point(17, 17);
            this.comboBoxOpcaoPai.Name = "comboBoxOpcaoPai";
            this.comboBoxOpcaoPai.Size = new System.Drawing.Size(443, 21);
            this.comboBoxOpcaoPai.TabIndex = 86;
            this.comboBoxOpcaoPai.SelectedIndexChanged += new System.EventHandler(this.comboBoxOpcaoPai_SelectedIndexChanged);
            // 
            // labelOpcaoPai
            // 
            this.labelOpcaoPai.AutoSize = true;
            this.labelOpcaoPai.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpcaoPai.Location = new System.Drawing.Point(23, 3);
            this.labelOpcaoPai.Name = "labelOpcaoPai";
            this.labelOpcaoPai.Size = new System.Drawing.Size(56, 13);
            this.labelOpcaoPai.TabIndex = 87;
            this.labelOpcaoPai.Text = "Opção pai";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageOpcao);
            this.tabControl1.Controls.Add(this.tabPageArquivo);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(486, 314);
            this.tabControl1.TabIndex = 89;
            // 
            // tabPageOpcao
            // 
            this.tabPageOpcao.Controls.Add(this.label5);
            this.tabPageOpcao.Controls.Add(this.numericNumeroDaEscolha);
            this.tabPageOpcao.Controls.Add(this.labelNomeDoArquivo);
            this.tabPageOpcao.Controls.Add(this.buttonSalvar);
            this.tabPageOpcao.Controls.Add(this.labelOpcaoPai);
            this.tabPageOpcao.Controls.Add(this.comboBoxOpcaoPai);
            this.tabPageOpcao.Controls.Add(this.label4);
            this.tabPageOpcao.Controls.Add(this.label3);
            this.tabPageOpcao.Controls.Add(this.richTextBoxMensagem);
            this.tabPageOpcao.Controls.Add(this.label2);
            this.tabPageOpcao.Controls.Add(this.comboBoxOpcaoDeEscolha);
            this.tabPageOpcao.Controls.Add(this.textBoxTelefoneDoContato);
            this.tabPageOpcao.Controls.Add(this.label11);
            this.tabPageOpcao.Controls.Add(this.label1);
            this.tabPageOpcao.Controls.Add(this.textBoxUrl);
            this.tabPageOpcao.Location = new System.Drawing.Point(4, 22);
            this.tabPageOpcao.Name = "tabPageOpcao";
            this.tabPageOpcao.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOpcao.Size = new System.Drawing.Size(478, 288);
            this.tabPageOpcao.TabIndex = 0;
            this.tabPageOpcao.Text = "Opção";
            this.tabPageOpcao.UseVisualStyleBackColor = true;
            // 
            // labelNomeDoArquivo
            // 
            this.labelNomeDoArquivo.AutoSize = true;
            this.labelNomeDoArquivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNomeDoArquivo.Location = new System.Drawing.Point(14, 249);
            this.labelNomeDoArquivo.Name = "labelNomeDoArquivo";
            this.labelNomeDoArquivo.Size = new System.Drawing.Size(168, 15);
            this.labelNomeDoArquivo.TabIndex = 8;
            this.labelNomeDoArquivo.Text = "labelNomeDoDocumento";
            // 
            // tabPageArquivo
            // 
            this.tabPageArquivo.Controls.Add(this.groupBox2);
            this.tabPageArquivo.Controls.Add(this.groupBox3);
            this.tabPageArquivo.Location = new System.Drawing.Point(4, 22);
            this.tabPageArquivo.Name = "tabPageArquivo";
            this.tabPageArquivo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageArquivo.Size = new System.Drawing.Size(478, 288);
            this.tabPageArquivo.TabIndex = 1;
            this.tabPageArquivo.Text = "Arquivo";
            this.tabPageArquivo.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonRemoverImagem);
            this.groupBox2.Controls.Add(this.buttonCarregarImagem);
            this.groupBox2.Controls.Add(this.pictureBox00);
            this.groupBox2.Location = new System.Drawing.Point(248, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(216, 268);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Imagem";
            // 
            // buttonRemoverImagem
            // 
            this.buttonRemoverImagem.Location = new System.Drawing.Point(6, 233);
            this.buttonRemoverImagem.Name = "buttonRemoverImagem";
            this.buttonRemoverImagem.Size = new System.Drawing.Size(200, 23);
            this.buttonRemoverImagem.TabIndex = 7;
            this.buttonRemoverImagem.Text = "Remover Imagem";
            this.buttonRemoverImagem.UseVisualStyleBackColor = true;
            this.buttonRemoverImagem.Click += new System.EventHandler(this.buttonRemoverImagem_Click);
            // 
            // buttonCarregarImagem
            // 
            this.buttonCarregarImagem.Location = new System.Drawing.Point(6, 233);
            this.buttonCarregarImagem.Name = "buttonCarregarImagem";
            this.buttonCarregarImagem.Size = new System.Drawing.Size(200, 23);
            this.buttonCarregarImagem.TabIndex = 7;
            this.buttonCarregarImagem.Text = "Carregar Imagem";
            this.buttonCarregarImagem.UseVisualStyleBackColor = true;
            this.buttonCarregarImagem.Click += new System.EventHandler(this.buttonCarregarImagem_Click);
            // 
            // pictureBox00
            // 
            this.pictureBox00.Image = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox00.InitialImage = global::BootWhats.Properties.Resources.sem_imagem200_1;
            this.pictureBox00.Location = new System.Drawing.Point(6, 23);
            this.pictureBox00.Name = "pictureBox00";
            this.pictureBox00.Size = new System.Drawing.Size(200, 200);
            this.pictureBox00.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox00.TabIndex = 6;
            this.pictureBox00.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonRemoverDocumento);
            this.groupBox3.Controls.Add(this.pictureBoxDocumento);
            this.groupBox3.Controls.Add(this.buttonCarregarDocumento);
            this.groupBox3.Location = new System.Drawing.Point(17, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(215, 264);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Documento";
            // 
            // buttonRemoverDocumento
            // 
            this.buttonRemoverDocumento.Location = new System.Drawing.Point(6, 229);
            this.buttonRemoverDocumento.Name = "buttonRemoverDocumento";
            this.buttonRemoverDocumento.Size = new System.Drawing.Size(200, 23);
            this.buttonRemoverDocumento.TabIndex = 13;
            this.buttonRemoverDocumento.Text = "Remover Documento";
            this.buttonRemoverDocumento.UseVisualStyleBackColor = true;
            this.buttonRemoverDocumento.Click += new System.EventHandler(this.buttonRemoverDocumento_Click);
            // 
            // pictureBoxDocumento
            // 
            this.pictureBoxDocumento.Image = global::BootWhats.Properties.Resources.sem_doc200_2;
            this.pictureBoxDocumento.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxDocumento.InitialImage")));
            this.pictureBoxDocumento.Location = new System.Drawing.Point(6, 19);
            this.pictureBoxDocumento.Name = "pictureBoxDocumento";
            this.pictureBoxDocumento.Size = new System.Drawing.Size(200, 200);
            this.pictureBoxDocumento.TabIndex = 6;
            this.pictureBoxDocumento.TabStop = false;
            // 
            // buttonCarregarDocumento
            // 
            this.buttonCarregarDocumento.Location = new System.Drawing.Point(6, 229);
            this.buttonCarregarDocumento.Name = "buttonCarregarDocumento";
            this.buttonCarregarDocumento.Size = new System.Drawing.Size(200, 23);
            this.buttonCarregarDocumento.TabIndex = 3;
            this.buttonCarregarDocumento.Text = "Carregar Documento";
            this.buttonCarregarDocumento.UseVisualStyleBackColor = true;
            this.buttonCarregarDocumento.Click += new System.EventHandler(this.buttonCarregarDocumento_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 197);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 93;
            this.label5.Text = "Url";
            // 
            // AdicionarOpcaoDoBotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 338);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdicionarOpcaoDoBotForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adicionar Opcao do Bot";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdicionarOpcaoDoBotForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericNumeroDaEscolha)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageOpcao.ResumeLayout(false);
            this.tabPageOpcao.PerformLayout();
            this.tabPageArquivo.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox00)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDocumento)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
