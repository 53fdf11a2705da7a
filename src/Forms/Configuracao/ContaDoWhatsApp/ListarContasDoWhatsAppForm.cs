/*
 * Lists the five WhatsApp account slots of the current company and licence in a grid where the
 * name, daily limit, enabled flag and Google e-mail can be edited. Saving writes each row back
 * through ContaDoWhatsAppRepository.Update. Account 01's limit, once its panel has loaded it, is
 * refreshed at once, since the panel reads it only while it is still 0.
 */
using BootWhats.DB.Repository;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.Configuracao.ContaDoWhatsApp
{
    public partial class ListarContasDoWhatsAppForm : Form
    {
        public ListarContasDoWhatsAppForm()
        {
            InitializeComponent();
            Carregar();
        }

        private void Carregar()
        {
            var contas = ContaDoWhatsAppRepository.GetListAll("")
                .Where(x => x.EntidadeId == MasterForm.InformacaoDoSistema.EntidadeId && x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId)
                .OrderBy(x => x.NumeroDaConta)
                .ToList();

            // The column names match the DataPropertyName of the designer columns.
            var dataTable = new DataTable();
            dataTable.Columns.Add("Id", typeof(Guid));
            dataTable.Columns.Add("NumeroDaConta", typeof(int));
            dataTable.Columns.Add("NumeroDoWhatsApp", typeof(string));
            dataTable.Columns.Add("NomeDaConta", typeof(string));
            dataTable.Columns.Add("LimiteDeEnvioPorDia", typeof(int));
            dataTable.Columns.Add("Habilitado", typeof(bool));
            dataTable.Columns.Add("EmailDaContaDoGoogle", typeof(string));

            foreach (var conta in contas)
            {
                dataTable.Rows.Add(conta.Id, conta.NumeroDaConta, conta.NumeroDoWhatsApp, conta.NomeDaConta, conta.LimiteDeEnvioPorDia, conta.Habilitado, conta.EmailDaContaDoGoogle);
            }

            dataGridViewContas.DataSource = dataTable;
            dataGridViewContas.RowHeadersVisible = false;
        }

        private void buttonSalvar_Click(object sender, EventArgs e)
        {
            dataGridViewContas.EndEdit();
            foreach (DataRow linha in ((DataTable)dataGridViewContas.DataSource).Rows)
            {
                var conta = ContaDoWhatsAppRepository.GetById((Guid)linha["Id"]);
                conta.NomeDaConta = linha["NomeDaConta"].ToString();
                conta.LimiteDeEnvioPorDia = (int)linha["LimiteDeEnvioPorDia"];
                conta.Habilitado = (bool)linha["Habilitado"];
                conta.EmailDaContaDoGoogle = linha["EmailDaContaDoGoogle"].ToString();
                ContaDoWhatsAppRepository.Update(conta);

                if (conta.NumeroDaConta == 1 && MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia != 0)
                    MasterForm.ContaDoWhatsApp01.LimiteDeEnvioPorDia = conta.LimiteDeEnvioPorDia;
            }

            Close();
        }
    }
}
