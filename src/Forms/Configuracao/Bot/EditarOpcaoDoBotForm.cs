/*
 * Edits one stored chat-menu option: the constructor builds a read-only list of where the option
 * sits among parent options, then Carregar fills the controls from the stored record. The save
 * handler writes the edited message, phone, URL and choice number back through the repository. It
 * then rebuilds the cached option list for the current license and calls Carregar again, so the
 * screen shows the stored result. Closing the screen opens a new OpcaoDeEscolhaDoBotForm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BootWhats.DB.Repository;
using System.ComponentModel;
using BootWhats.Model;
using BootWhats.Handlers.Uteis;

namespace BootWhats.Forms.Configuracao.Bot;

public class EditarOpcaoDoBotForm : Form
{
    private Guid _opcaoId;
    public Label label2;

    private TextBox textBoxTelefoneDoContato;

    public Label label1;

    private TextBox textBoxUrl;

    public Label label11;

    public ComboBox comboBoxOpcaoDeEscolha;

    public RichTextBox richTextBoxMensagem;

    private Label label4;

    private NumericUpDown numericNumeroDaEscolha;

    private Button buttonSalvar;

    private Label labelOpcaoPai;

    public ComboBox comboBoxOpcaoPai;

    private readonly int _nivelDaOpcao;

    private IContainer components = null;

    /// <summary>
    /// InitializeComponent must run first because every later step touches controls it creates; the
    /// choice number is disabled here and stays so.
    /// </summary>
    public EditarOpcaoDoBotForm(Guid opcaoId)
    {
        InitializeComponent();
        _opcaoId = opcaoId;
        numericNumeroDaEscolha.Enabled = false;
        // Only options of the current license whose action is Opcao are candidates for the parent
        // list.
        var listOpcoes = OpcaoDeEscolhaDoChatRepository.GetListAll().Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId &&
                                                                                x.AcaoOpcaoDeEscolhaDoChat == BootWhats.Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat.Opcao.ToString())
                                                                                .OrderBy(x => x.NivelOpcaoDaEscolha);
        // The list starts with a "Nenhuma" entry, then adds each root option followed by its
        // descendants up to three levels, joined with " > ". For example, root "Vendas" with child
        // "Novos" and grandchild "Planos" yields "Vendas", "Vendas > Novos", "Vendas > Novos >
        // Planos".
        var dataSource = new BindingList<OpcaoDeEscolhaDoChat>();
        dataSource.Add(new OpcaoDeEscolhaDoChat() { Id = new Guid(), Mensagem = $"Nenhuma" });
        foreach (var opcao in listOpcoes.Where(x => x.IdOpcaoDeEscolhaPai == new Guid()))
        {           
            dataSource.Add(new OpcaoDeEscolhaDoChat() { Id = opcao.Id, Mensagem = opcao.Mensagem });
            var subopcoes = listOpcoes.Where(x => x.IdOpcaoDeEscolhaPai == opcao.Id);
            foreach (var Subopcao in subopcoes)
            {
                string mensagem = $"{opcao.Mensagem} > {Subopcao.Mensagem}";
                dataSource.Add(new OpcaoDeEscolhaDoChat() { Id = Subopcao.Id, Mensagem = mensagem });
                foreach (var subopcao in listOpcoes.Where(x => x.IdOpcaoDeEscolhaPai == Subopcao.Id))
                {
                    string messagem3 = $"{opcao.Mensagem} > {Subopcao.Mensagem} > {subopcao.Mensagem}";
                    dataSource.Add(new OpcaoDeEscolhaDoChat() { Id = subopcao.Id, Mensagem = messagem3 });
                }
            }
        }

        comboBoxOpcaoPai.ValueMember = "Id";
        comboBoxOpcaoPai.DisplayMember = "Mensagem";
        comboBoxOpcaoPai.DataSource = dataSource;
        if(dataSource.Count > 0)
        {
            comboBoxOpcaoPai.SelectedIndex = 0;
            this._nivelDaOpcao = 0;
        }
        Carregar();
    }

    /// <summary>
    /// Reloads the record by id and overwrites only the editable fields, so other stored fields
    /// stay as loaded.
    /// </summary>
    private void buttonSalvar_Click(object sender, EventArgs e)
    {
        var opcao = OpcaoDeEscolhaDoChatRepository.GetById(_opcaoId);
        try
        {
            var ddd = MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString();
            // The phone is passed with false here and with true in Carregar, so saving and loading
            // use different modes of the same helper.
            var telefone = Util.Tratartelefone(this.textBoxTelefoneDoContato.Text, ddd, false);
            // Each newline is stored as the literal four-character text \r\n, which Carregar
            // splits on to restore the lines.
            opcao.Mensagem = this.richTextBoxMensagem.Text.Replace("\n", @"\r\n");
            opcao.Contato = telefone;
            opcao.Escolha = Convert.ToInt32(this.numericNumeroDaEscolha.Value);
            opcao.Url = this.textBoxUrl.Text;
            opcao.AcaoOpcaoDeEscolhaDoChat = this.comboBoxOpcaoDeEscolha.SelectedValue.ToString();
            opcao.LicencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId;
            OpcaoDeEscolhaDoChatRepository.Update(opcao);
        }
        catch (Exception ex)
        {

            MessageBox.Show($"Ocorreu um erro: {ex.Message}");
        }

        MessageBox.Show($"Opção atualizado com sucesso");
        // The shared cache is replaced with every option of the current license, ordered by choice
        // number, not only the Opcao-type ones listed in the constructor.
        var listaCompleta = OpcaoDeEscolhaDoChatRepository.GetListAll()
               .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId)
               .OrderBy(x => x.Escolha)
               .ToList();

        MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat = listaCompleta;
        Carregar();
    }

    /// <summary>
    /// Runs at construction and after every save, so it rebinds the type list each time and always
    /// reads the stored record rather than the controls.
    /// </summary>
    private void Carregar()
    {
        var opcao = OpcaoDeEscolhaDoChatRepository.GetById(_opcaoId);

        comboBoxOpcaoDeEscolha.DataSource =
            (from Enum value in Enum.GetValues(typeof(BootWhats.Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat))
             select new
             {
                 // Each enum member is shown by its Description attribute; a member without one
                 // gets a null description.
                 Description = ((System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()),
                                     typeof(System.ComponentModel.DescriptionAttribute)))?.Description,
                 value = value
             }).OrderBy(item => item.value).ToList();
        comboBoxOpcaoDeEscolha.DisplayMember = "Description";
        comboBoxOpcaoDeEscolha.ValueMember = "value";

        numericNumeroDaEscolha.Value = (decimal)opcao.Escolha;

        var ddd = MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString();
        var telefone = Util.Tratartelefone(opcao.Contato, ddd, true);
        textBoxTelefoneDoContato.Text = telefone;

        string[] params2 = opcao.Mensagem.Split(new string[] { @"\r\n" }, StringSplitOptions.None);
        this.richTextBoxMensagem.Lines = params2;

        this.textBoxUrl.Text = opcao.Url;
        comboBoxOpcaoDeEscolha.SelectedValue = Enum.Parse(typeof(BootWhats.Handlers.Enum.EAcaoOpcaoDeEscolhaDoChat), opcao.AcaoOpcaoDeEscolhaDoChat);

        // Parent and type are display-only here; with the choice number disabled, only message,
        // phone and URL can be edited.
        this.comboBoxOpcaoPai.Enabled = false;
        this.comboBoxOpcaoDeEscolha.Enabled = false;

    }

    private void EditarOpcaoDoBotForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        var frm = new OpcaoDeEscolhaDoBotForm();
        frm.Show();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The Items added to both combo boxes here are replaced once their DataSource is assigned in
    /// the constructor and Carregar.
    /// </summary>
    private void InitializeComponent()
    {
        label2 = new System.Windows.Forms.Label();
        textBoxTelefoneDoContato = new System.Windows.Forms.TextBox();
        label1 = new System.Windows.Forms.Label();
        textBoxUrl = new System.Windows.Forms.TextBox();
        label11 = new System.Windows.Forms.Label();
        comboBoxOpcaoDeEscolha = new System.Windows.Forms.ComboBox();
        richTextBoxMensagem = new System.Windows.Forms.RichTextBox();
        label4 = new System.Windows.Forms.Label();
        numericNumeroDaEscolha = new System.Windows.Forms.NumericUpDown();
        buttonSalvar = new System.Windows.Forms.Button();
        labelOpcaoPai = new System.Windows.Forms.Label();
        comboBoxOpcaoPai = new System.Windows.Forms.ComboBox();
        ((System.ComponentModel.ISupportInitialize)numericNumeroDaEscolha).BeginInit();
        SuspendLayout();
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(316, 62);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(103, 13);
        label2.TabIndex = 94;
        label2.Text = "Telefone do contato";
        // 
        // textBoxTelefoneDoContato
        // 
        textBoxTelefoneDoContato.Location = new System.Drawing.Point(319, 79);
        textBoxTelefoneDoContato.Name = "textBoxTelefoneDoContato";
        textBoxTelefoneDoContato.Size = new System.Drawing.Size(175, 20);
        textBoxTelefoneDoContato.TabIndex = 93;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(17, 199);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(20, 13);
        label1.TabIndex = 92;
        label1.Text = "Url";
        // 
        // textBoxUrl
        // 
        textBoxUrl.Location = new System.Drawing.Point(17, 215);
        textBoxUrl.Name = "textBoxUrl";
        textBoxUrl.Size = new System.Drawing.Size(473, 20);
        textBoxUrl.TabIndex = 91;
        // 
        // label11
        // 
        label11.AutoSize = true;
        label11.Location = new System.Drawing.Point(131, 62);
        label11.Name = "label11";
        label11.Size = new System.Drawing.Size(78, 13);
        label11.TabIndex = 90;
        label11.Text = "Tipo da Opção";
        // 
        // comboBoxOpcaoDeEscolha
        // 
        comboBoxOpcaoDeEscolha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxOpcaoDeEscolha.FormattingEnabled = true;
        comboBoxOpcaoDeEscolha.Items.AddRange(new object[] { "Favor Selecione", "Envio Geral", "Aniversariante", "Agendamento" });
        comboBoxOpcaoDeEscolha.Location = new System.Drawing.Point(131, 78);
        comboBoxOpcaoDeEscolha.Name = "comboBoxOpcaoDeEscolha";
        comboBoxOpcaoDeEscolha.Size = new System.Drawing.Size(174, 21);
        comboBoxOpcaoDeEscolha.TabIndex = 89;
        // 
        // richTextBoxMensagem
        // 
        richTextBoxMensagem.Location = new System.Drawing.Point(17, 118);
        richTextBoxMensagem.Name = "richTextBoxMensagem";
        richTextBoxMensagem.Size = new System.Drawing.Size(477, 78);
        richTextBoxMensagem.TabIndex = 88;
        richTextBoxMensagem.Text = "";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        label4.Location = new System.Drawing.Point(17, 62);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(108, 13);
        label4.TabIndex = 87;
        label4.Text = "Numero para escolha";
        // 
        // numericNumeroDaEscolha
        // 
        numericNumeroDaEscolha.Location = new System.Drawing.Point(20, 79);
        numericNumeroDaEscolha.Name = "numericNumeroDaEscolha";
        numericNumeroDaEscolha.Size = new System.Drawing.Size(105, 20);
        numericNumeroDaEscolha.TabIndex = 86;
        // 
        // buttonSalvar
        // 
        buttonSalvar.Location = new System.Drawing.Point(378, 241);
        buttonSalvar.Name = "buttonSalvar";
        buttonSalvar.Size = new System.Drawing.Size(112, 23);
        buttonSalvar.TabIndex = 85;
        buttonSalvar.Text = "Salvar";
        buttonSalvar.UseVisualStyleBackColor = true;
        buttonSalvar.Click += new System.EventHandler(buttonSalvar_Click);
        // 
        // labelOpcaoPai
        // 
        labelOpcaoPai.AutoSize = true;
        labelOpcaoPai.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        labelOpcaoPai.Location = new System.Drawing.Point(26, 9);
        labelOpcaoPai.Name = "labelOpcaoPai";
        labelOpcaoPai.Size = new System.Drawing.Size(56, 13);
        labelOpcaoPai.TabIndex = 96;
        labelOpcaoPai.Text = "Opção pai";
        // 
        // comboBoxOpcaoPai
        // 
        comboBoxOpcaoPai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxOpcaoPai.FormattingEnabled = true;
        comboBoxOpcaoPai.Items.AddRange(new object[] { "Favor Selecione", "Envio Geral", "Aniversariante", "Agendamento" });
        comboBoxOpcaoPai.Location = new System.Drawing.Point(20, 23);
        comboBoxOpcaoPai.Name = "comboBoxOpcaoPai";
        comboBoxOpcaoPai.Size = new System.Drawing.Size(470, 21);
        comboBoxOpcaoPai.TabIndex = 95;
        // 
        // EditarOpcaoDoBotForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(509, 285);
        Controls.Add(labelOpcaoPai);
        Controls.Add(comboBoxOpcaoPai);
        Controls.Add(label2);
        Controls.Add(textBoxTelefoneDoContato);
        Controls.Add(label1);
        Controls.Add(textBoxUrl);
        Controls.Add(label11);
        Controls.Add(comboBoxOpcaoDeEscolha);
        Controls.Add(richTextBoxMensagem);
        Controls.Add(label4);
        Controls.Add(numericNumeroDaEscolha);
        Controls.Add(buttonSalvar);
        Name = "EditarOpcaoDoBotForm";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Editar Opcao Do Bot";
        FormClosed += new System.Windows.Forms.FormClosedEventHandler(EditarOpcaoDoBotForm_FormClosed);
        ((System.ComponentModel.ISupportInitialize)numericNumeroDaEscolha).EndInit();
        ResumeLayout(false);
        PerformLayout();

    }
}
