using System.Windows.Forms;

namespace BootWhats.Forms.Configuracao
{
    /// <summary>
    /// Diálogo do cadastro do cliente na primeira licença. Devolve OK ou Cancel; quem abriu lê os
    /// campos e faz a conferência (EntidadeCadastroServico.VerificarPreenchimentoDeCampos).
    /// </summary>
    public partial class CadastroInicial : Form
    {
        public CadastroInicial(string email, string nomeRazao, string numeroTelefonico, string cpfCnpj, string estado, string cidade)
        {
            InitializeComponent();
            textBoxEmail.Text = email;
            textBoxNomeRazao.Text = nomeRazao;
            maskedTextBoxTelefone.Text = numeroTelefonico;
            textBoxCpfCnpj.Text = cpfCnpj;
            textBoxEstado.Text = estado;
            textBoxCidade.Text = cidade;
        }

        public string NomeRazao
        {
            get { return textBoxNomeRazao.Text.Trim(); }
        }

        /// <summary>
        /// No formato "(DD) 99999-9999"; vazio quando nada foi digitado.
        /// </summary>
        public string NumeroTelefonico
        {
            get { return maskedTextBoxTelefone.MaskedTextProvider.AssignedEditPositionCount == 0 ? "" : maskedTextBoxTelefone.Text; }
        }

        public string CpfCnpj
        {
            get { return textBoxCpfCnpj.Text.Trim(); }
        }

        public string Estado
        {
            get { return textBoxEstado.Text.Trim(); }
        }

        public string Cidade
        {
            get { return textBoxCidade.Text.Trim(); }
        }
    }
}
