/*
 * Builds and fills the two tables behind a campaign listing form: one for campaigns still sending
 * and one for finished ones. SetarValoresIniciais defines the columns of both tables. The two grid
 * setup methods then rename, size or hide those same columns by name, so they only work on grids
 * that already show these columns. PopulardataGridViews loads every campaign and keeps only the
 * current company's. For each campaign it asks three repositories for counts, and those counts
 * decide which table gets the row and what status it shows.
 */
using BootWhats.DB.Repository;
using BootWhats.DB.Repository.Extension;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.Campanha.Extension
{
    public static class ListarCampanhasExtend
    {
        /// <summary>
        /// Defines the columns once for each table. Calling it a second time would throw
        /// DuplicateNameException, since the column names would repeat. The order set here must
        /// match the order of values in the rows that PopulardataGridViews adds.
        /// </summary>
        public static void SetarValoresIniciais(this ListarCampanhasForm listarCampanhasForm)
        {
            listarCampanhasForm.dtLista.Columns.Add("Id", typeof(Guid));
            listarCampanhasForm.dtLista.Columns.Add("DataDeCriacao", typeof(DateTime));
            listarCampanhasForm.dtLista.Columns.Add("Titulo", typeof(string));
            listarCampanhasForm.dtLista.Columns.Add("NomeDaLista", typeof(string));
            listarCampanhasForm.dtLista.Columns.Add("Mensagem", typeof(string));
            // Only the running table has a remaining count and a status. The finished table ends
            // with a total count instead.
            listarCampanhasForm.dtLista.Columns.Add("QuantidadeMensagemRestante", typeof(int));
            listarCampanhasForm.dtLista.Columns.Add("Status", typeof(string));

            listarCampanhasForm.dtListaConcluida.Columns.Add("Id", typeof(Guid));
            listarCampanhasForm.dtListaConcluida.Columns.Add("DataDeCriacao", typeof(DateTime));
            listarCampanhasForm.dtListaConcluida.Columns.Add("Titulo", typeof(string));
            listarCampanhasForm.dtListaConcluida.Columns.Add("NomeDaLista", typeof(string));
            listarCampanhasForm.dtListaConcluida.Columns.Add("Mensagem", typeof(string));
            listarCampanhasForm.dtListaConcluida.Columns.Add("QuantidadeMensagemTotal", typeof(int));
        }

        /// <summary>
        /// Each Columns["..."] lookup returns null when the grid has no column of that name, so a
        /// missing column fails here with a NullReferenceException. Id is hidden but still stays in
        /// the row data.
        /// </summary>
        public static void SetardataGridViewCampanhasEmAndamento(this ListarCampanhasForm listarCampanhasForm)
        {
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["Id"].Visible = false;
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["DataDeCriacao"].HeaderText = "Data de criação";
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["DataDeCriacao"].Width = 140;
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["Titulo"].HeaderText = "Nome da campanha";
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["Titulo"].Width = 180;
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["NomeDaLista"].HeaderText = "Nome Da Lista";
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["NomeDaLista"].Width = 160;
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["Mensagem"].HeaderText = "Mensagem";
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["Mensagem"].Width = 220;
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["QuantidadeMensagemRestante"].HeaderText = "Restam";
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["QuantidadeMensagemRestante"].Width = 80;
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["Status"].HeaderText = "Status";
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.Columns["Status"].Width = 80;
            listarCampanhasForm.dataGridViewCampanhasEmAndamento.RowHeadersVisible = false;
        }

        /// <summary>
        /// Title and message are wider here than in the running grid, because this grid has no
        /// Status column.
        /// </summary>
        public static void SetardataGridViewCampanhasConcluidas(this ListarCampanhasForm listarCampanhasForm)
        {
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["Id"].Visible = false;
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["DataDeCriacao"].HeaderText = "Data de criação";
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["DataDeCriacao"].Width = 140;
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["Titulo"].HeaderText = "Nome da campanha";
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["Titulo"].Width = 220;
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["NomeDaLista"].HeaderText = "Nome Da Lista";
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["NomeDaLista"].Width = 160;
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["Mensagem"].HeaderText = "Mensagem";
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["Mensagem"].Width = 260;
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["QuantidadeMensagemTotal"].HeaderText = "Total de mesagens";
            listarCampanhasForm.dataGridViewCampanhasConcluidas.Columns["QuantidadeMensagemTotal"].Width = 80;
            listarCampanhasForm.dataGridViewCampanhasConcluidas.RowHeadersVisible = false;
        }

        /// <summary>
        /// Adds rows to both tables without clearing them first, so a repeated call duplicates
        /// every campaign. Rows go in ascending order of creation date.
        /// </summary>
        public static void PopulardataGridViews(this ListarCampanhasForm listarCampanhasForm)
        {
            // Every campaign is loaded and then filtered in memory by the company id held in
            // MasterForm.InformacaoDoSistema.
            var listaDeCampanhas = (CampanhaRepository.GetListAll("")).Where(x => x.EmpresaId == MasterForm.InformacaoDoSistema.EntidadeId).OrderBy(x => x.DataDeCriacao).ToList();
            foreach (var campanha in listaDeCampanhas)
            {
                string status = "";
                var MensagemSolicitadaRepository = new MensagemSolicitadaRepository();
                // The count of requested messages still remaining decides whether the campaign
                // counts as running or finished.
                var quantidadeMenssagemSolicitadaRestante = MensagemSolicitadaRepository.QuantidadeMensagemRestantePorCampanha(campanha.Id);
                var CampanhaRepository = new CampanhaRepository();
                // This form field is overwritten on each pass, so after the loop it holds the
                // value for the last campaign only.
                listarCampanhasForm._quantidadeMensagemEmPausa = CampanhaRepository.QuantidadeMensagemEmPausa(campanha.Id);
                var MensagemProcessadaRepository = new MensagemProcessadaRepository();
                var quantidadeMenssagemProcessada = MensagemProcessadaRepository.QuantidadeProcessadaPorCampanha(campanha.Id);
                // Any count below 1, including a negative one, counts as finished. For example, 0
                // remaining sends the row to the finished table with its processed count. 5
                // remaining with 2 paused shows "Em pausa", and 5 remaining with 0 paused shows
                // "Processando".
                if (quantidadeMenssagemSolicitadaRestante < 1)
                {
                    listarCampanhasForm.dtListaConcluida.Rows.Add(new object[] { campanha.Id, campanha.DataDeCriacao, campanha.Titulo, campanha.NomeDaLista, campanha.Mensagem, quantidadeMenssagemProcessada });
                }
                else
                {
                    status = "Processando";
                    // A campaign with messages still remaining is shown as paused as soon as any
                    // of its messages are paused.
                    if (quantidadeMenssagemSolicitadaRestante > 0 && listarCampanhasForm._quantidadeMensagemEmPausa > 0)
                    {
                        status = "Em pausa";
                    }
                    // The values follow the column order defined in SetarValoresIniciais, with the
                    // remaining count placed before the status.
                    listarCampanhasForm.dtLista.Rows.Add(new object[] { campanha.Id, campanha.DataDeCriacao, campanha.Titulo, campanha.NomeDaLista, campanha.Mensagem, quantidadeMenssagemSolicitadaRestante, status });
                }
            }
        }
    }
}
