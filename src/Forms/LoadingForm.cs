using System;
using System.Threading;
using System.Windows.Forms;

namespace BootWhats.Forms
{
    /// <summary>
    /// Mostrado como diálogo, roda a ação em outra thread e se fecha quando ela termina.
    /// </summary>
    public partial class LoadingForm : Form
    {
        private readonly Action _acao;

        public LoadingForm(Action acao)
        {
            InitializeComponent();
            _acao = acao;
        }

        private void LoadingForm_Load(object sender, EventArgs e)
        {
            var thread = new Thread(() =>
            {
                try
                {
                    _acao();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro: " + ex.Message);
                }
                try
                {
                    BeginInvoke(new Action(Close));
                }
                catch (InvalidOperationException)
                {
                    // A janela já foi fechada.
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
    }
}
