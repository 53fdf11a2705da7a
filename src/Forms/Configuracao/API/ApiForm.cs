/*
 * Configuração da API HTTP local: a chave liga/desliga e a porta guardadas no conf.txt, a chave de
 * acesso que os controllers conferem (o id da licença) e os endereços em que a API atende. Salvar
 * grava o conf.txt e aplica na hora (abre, fecha ou muda a API para a nova porta).
 */
using System;
using System.Windows.Forms;
using BootWhats.Handlers.ConfigurcacaoServico;
using BootWhats.Handlers.Enum;
using BootWhats.Handlers.WebServiceServico;

namespace BootWhats.Forms.Configuracao.API
{
    public partial class ApiForm : Form
    {
        public ApiForm()
        {
            InitializeComponent();
            Carregar();
        }

        private void Carregar()
        {
            checkBoxApiHabilitada.Checked = ConfigurcacaoServico.LerConfiguracaoLocal(EConfiguracao.APIHabilitada) == "True";
            numericUpDownPorta.Value = Convert.ToInt32(ConfigurcacaoServico.LerConfiguracaoLocal(EConfiguracao.PortaAPI));
            textBoxChave.Text = MasterForm.InformacaoDoSistema.ApiUser;
            listBoxEnderecos.Items.Clear();
            foreach (var endereco in WebServiceServico.GetUriParams((int)numericUpDownPorta.Value))
                listBoxEnderecos.Items.Add(endereco + "api/");
            labelSituacao.Text = WebServiceServico.Ativa ? "API ativa" : "API desligada";
        }

        private void buttonSalvar_Click(object sender, EventArgs e)
        {
            ConfigurcacaoServico.GravarConfiguracaoLocal(EConfiguracao.APIHabilitada, checkBoxApiHabilitada.Checked.ToString());
            ConfigurcacaoServico.GravarConfiguracaoLocal(EConfiguracao.PortaAPI, ((int)numericUpDownPorta.Value).ToString());
            WebServiceServico.AplicarConfiguracao();
            Carregar();
        }
    }
}
