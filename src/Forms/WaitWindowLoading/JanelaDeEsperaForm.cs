using System;
using System.Windows.Forms;

namespace BootWhats.Forms.WaitWindowLoading
{
    public partial class JanelaDeEsperaForm : Form
    {
        private string _mensagem;
        private bool _terminado;

        public JanelaDeEsperaForm(string mensagem)
        {
            InitializeComponent();
            _mensagem = mensagem;
            labelMensagem.Text = mensagem;
        }

        /// <summary>
        /// Texto mostrado na janela; pode ser trocado de qualquer thread.
        /// </summary>
        public string Message
        {
            get { return _mensagem; }
            set
            {
                _mensagem = value;
                try
                {
                    if (InvokeRequired)
                        BeginInvoke(new Action(() => labelMensagem.Text = _mensagem));
                    else
                        labelMensagem.Text = value;
                }
                catch (InvalidOperationException)
                {
                    // A janela já foi fechada: não há mais onde mostrar o texto.
                }
            }
        }

        /// <summary>
        /// Chamado pela thread do trabalho quando ele acaba: fecha a janela na thread dela.
        /// </summary>
        internal void Terminar()
        {
            _terminado = true;
            try
            {
                BeginInvoke(new Action(Close));
            }
            catch (InvalidOperationException)
            {
                // A janela já foi fechada.
            }
        }

        private void JanelaDeEsperaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Enquanto o trabalho roda, o usuário não fecha a janela.
            if (Modal && !_terminado && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }
    }
}
