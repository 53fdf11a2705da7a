/*
 * Shows what identifies this installation: the version of the running program, the licence in use
 * and the machine identifier built by MasterForm.MachineIdentity. The licence code also opens it
 * when the licence has expired.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BootWhats.Forms.Configuracao
{
    public partial class SobreOSistemaForm : Form
    {
        public SobreOSistemaForm()
        {
            InitializeComponent();
            labelVersao.Text = "Versão: " + Assembly.GetExecutingAssembly().GetName().Version;
            labelLicenca.Text = "Licença: " + MasterForm.InformacaoDoSistema.LicencaEmUsoId;
            textBoxIdentificadorDaMaquina.Text = MasterForm.MachineIdentity.ComputeMachineId();
        }

        private void buttonFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
