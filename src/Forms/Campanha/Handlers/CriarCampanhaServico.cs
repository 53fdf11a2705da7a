/*
 * Builds the data behind a campaign screen and the messages it queues. The grid table keeps only
 * the optional contact columns that at least one contact fills. The variable list turns those
 * column names into checklist entries, adding name, spouse and date/time placeholders. Each
 * selected grid row, merged with a template message, becomes a new queued message whose send date
 * and priority depend on the campaign type. The scheduled-send option helper shifts an appointment
 * date back by a chosen number of days.
 */
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.Campanha.Handlers
{
    /// <summary>
    /// Stateless helpers: every method is static and works only on its arguments.
    /// </summary>
    public class CriarCampanhaServico
    {

        /// <summary>
        /// Returns an empty DataTable whose columns are the grid layout; no rows are added here.
        /// NomeCompleto and Telefone1 are always present, and each optional column is added only
        /// when at least one contact has a value for it. Column order is the order of the Add calls
        /// and sets the grid's column order.
        /// </summary>
        public static DataTable DataTablePersonalizadoParaDataGridViewDaListaDosContatos(List<ContatoDaListaDeEnvio> contatosParaAdd)
        {
            DataTable dataTable = new DataTable();
            // Any() stops at the first match, so each check ends as soon as one filled contact is
            // found; an empty list adds only the two fixed columns.
            IEnumerable<ContatoDaListaDeEnvio> resultado1 = contatosParaAdd.Where(contato => !string.IsNullOrEmpty(contato.Tratamento));
            if (resultado1.Any()) dataTable.Columns.Add("Tratamento", typeof(string));

            // A date counts as missing when it equals 01/01/1900 or 01/01/0001; the latter is the
            // value of an unassigned DateTime. Both strings read the same as day-first or
            // month-first.
            IEnumerable<ContatoDaListaDeEnvio> resultado2 = contatosParaAdd.Where(contato => contato.DataDeNascimento != Convert.ToDateTime("01/01/1900") && contato.DataDeNascimento != Convert.ToDateTime("01/01/0001"));
            if (resultado2.Any()) dataTable.Columns.Add("DataDeNascimento", typeof(string));

            // Appointment dates use the same two missing-date markers as birth dates.
            IEnumerable<ContatoDaListaDeEnvio> resultado3 = contatosParaAdd.Where(contato => contato.DataDeAgendamento != Convert.ToDateTime("01/01/1900") && contato.DataDeAgendamento != Convert.ToDateTime("01/01/0001"));
            if (resultado3.Any())
            {
                dataTable.Columns.Add("DataDeAgendamento", typeof(string));
            }

            dataTable.Columns.Add("NomeCompleto");

            // Unlike Tratamento, these checks test "" and null directly, which excludes the same
            // values IsNullOrEmpty would.
            IEnumerable<ContatoDaListaDeEnvio> resultado4 = contatosParaAdd.Where(contato => contato.Cognome != "" && contato.Cognome != null);
            if (resultado4.Any())
            {
                dataTable.Columns.Add("Cognome", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> resultado5 = contatosParaAdd.Where(contato => contato.Conjuge != "" && contato.Conjuge != null);
            if (resultado5.Any())
            {
                dataTable.Columns.Add("Conjuge", typeof(string));
            }

            dataTable.Columns.Add("Telefone1");

            IEnumerable<ContatoDaListaDeEnvio> resultado6 = contatosParaAdd.Where(contato => contato.Telefone2 != "" && contato.Telefone2 != null);
            if (resultado6.Any())
            {
                dataTable.Columns.Add("Telefone2", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> resultado7 = contatosParaAdd.Where(contato => contato.Telefone3 != "" && contato.Telefone3 != null);
            if (resultado7.Any())
            {
                dataTable.Columns.Add("Telefone3", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> resultado8 = contatosParaAdd.Where(contato => contato.Telefone4 != "" && contato.Telefone4 != null);
            if (resultado8.Any())
            {
                dataTable.Columns.Add("Telefone4", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> resultado9 = contatosParaAdd.Where(contato => contato.Variavel1 != "" && contato.Variavel1 != null);
            if (resultado9.Any())
            {
                dataTable.Columns.Add("Variavel1", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> resultado10 = contatosParaAdd.Where(contato => contato.Variavel2 != "" && contato.Variavel2 != null);
            if (resultado10.Any())
            {
                dataTable.Columns.Add("Variavel2", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> resultado11 = contatosParaAdd.Where(contato => contato.Variavel3 != "" && contato.Variavel3 != null);
            if (resultado11.Any())
            {
                dataTable.Columns.Add("Variavel3", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> resultado12 = contatosParaAdd.Where(contato => contato.Variavel4 != "" && contato.Variavel4 != null);
            if (resultado12.Any())
            {
                dataTable.Columns.Add("Variavel4", typeof(string));
            }

            IEnumerable<ContatoDaListaDeEnvio> resultado13 = contatosParaAdd.Where(contato => contato.Variavel5 != "" && contato.Variavel5 != null);
            if (resultado13.Any())
            {
                dataTable.Columns.Add("Variavel5", typeof(string));
            }

            return dataTable;
        }

        /// <summary>
        /// Builds the checklist labels from the given column names. It drops name and phone
        /// columns, lists the remaining names, and surrounds them with fixed labels. Example: input
        /// {Tratamento, Conjuge, Telefone1} keeps [Tratamento, Conjuge], so nextIndex is 8. The
        /// result has 10 entries: Primeiro nome, Nome completo, Tratamento, Primeiro nome conjuge,
        /// Nome completo conjuge, then the five period, day, date and time labels.
        /// </summary>
        public static string[] VariaveisDisponiveisParaCheckList(string[] colunasPreenchidas)
        {
            // First pass only sizes arrayDeColunas; the second pass fills it.
            int contador = 0;
            foreach (string coluna in colunasPreenchidas)
            {
                if (coluna != "NomeCompleto" && coluna != "Telefone1" && coluna != "Telefone2" && coluna != "Telefone3" && coluna != "Telefone4")
                {
                    contador++;
                }
            }
            string[] arrayDeColunas = new string[contador];
            int index = 0;
            foreach (string coluna in colunasPreenchidas)
            {
                if (coluna != "NomeCompleto" && coluna != "Telefone1" && coluna != "Telefone2" && coluna != "Telefone3" && coluna != "Telefone4")
                {
                    arrayDeColunas[index] = coluna;
                    index++;
                }
            }

            // Seven is the count of fixed labels without a spouse: two name labels plus five time
            // labels. Each Conjuge column adds one, because it is replaced by two spouse labels
            // instead of one.
            int nextIndex = 7;
            foreach (string col in arrayDeColunas)
            {
                if (col == "Conjuge")
                {
                    nextIndex++;
                }
            }

            int count = 0;
            // The array length is the kept columns plus the fixed labels. In the spouse case this
            // comes out exact because Conjuge itself is left out while two labels are added for
            // it.
            string[] variaveisDisponiveis = new string[arrayDeColunas.Length + nextIndex];
            // Only a nextIndex of exactly 7 or 8 fills the array. Any other count leaves every
            // entry null.
            if (nextIndex == 7)
            {
                variaveisDisponiveis[0] = "Primeiro nome";
                variaveisDisponiveis[1] = "Nome completo";
                foreach (string coluna in arrayDeColunas)
                {
                    if (coluna != null)
                    {
                        variaveisDisponiveis[count + 2] = coluna;
                        count++;
                    }
                }
                // The time labels always follow the column names, starting right after the last
                // copied column.
                variaveisDisponiveis[count + 2] = "Cumprimento Período do dia";
                variaveisDisponiveis[count + 3] = "Período do dia";
                variaveisDisponiveis[count + 4] = "Dia da semana";
                variaveisDisponiveis[count + 5] = "Data";
                variaveisDisponiveis[count + 6] = "Hora";
            }

            if (nextIndex == 8)
            {
                variaveisDisponiveis[0] = "Primeiro nome";
                variaveisDisponiveis[1] = "Nome completo";
                // Conjuge is skipped here so it appears only as the two spouse labels placed after
                // the other columns.
                foreach (string coluna in arrayDeColunas)
                {
                    if (coluna != "Conjuge")
                    {
                        if (coluna != null)
                        {
                            variaveisDisponiveis[count + 2] = coluna;
                            count++;
                        }
                    }
                }
                variaveisDisponiveis[count + 2] = "Primeiro nome conjuge";
                variaveisDisponiveis[count + 3] = "Nome completo conjuge";
                variaveisDisponiveis[count + 4] = "Cumprimento Período do dia";
                variaveisDisponiveis[count + 5] = "Período do dia";
                variaveisDisponiveis[count + 6] = "Dia da semana";
                variaveisDisponiveis[count + 7] = "Data";
                variaveisDisponiveis[count + 8] = "Hora";
            }

            return variaveisDisponiveis;
        }

        /// <summary>
        /// Creates a new queued message from one grid row and a template message. Row cells supply
        /// personal variables and the recipient name. The template supplies campaign, phone, text
        /// and attachments. tipoDaCampanha picks both the send date and the priority. dataDeEnvio
        /// is used only for "Envio Geral".
        /// </summary>
        public static MensagemSolicitada MensagemSolicitadaTratada(DataGridViewRow contato, MensagemSolicitada mensagemSolicitada, string tipoDaCampanha, DateTime dataDeEnvio)
        {
            string variavel1 = ""; string variavel2 = ""; string variavel3 = ""; string variavel4 = ""; string variavel5 = ""; string variavel6 = ""; string variavel7 = ""; string variavel8 = ""; string variavel9 = ""; string variavel10 = ""; string anexoId = ""; string tratamento = ""; string cognome = ""; string conjuge = "";
            // Any of these columns may be absent from the grid or hold a null value. The indexer
            // or ToString then throws, and the catch keeps the "" default, so a missing column
            // yields an empty variable.
            try { tratamento = contato.Cells["Tratamento"].Value.ToString(); } catch (Exception e) { }
            try { variavel1 = contato.Cells["Variavel1"].Value.ToString(); } catch (Exception e) { }
            try { variavel2 = contato.Cells["Variavel2"].Value.ToString(); } catch (Exception e) { }
            try { variavel3 = contato.Cells["Variavel3"].Value.ToString(); } catch (Exception e) { }
            try { variavel4 = contato.Cells["Variavel4"].Value.ToString(); } catch (Exception e) { }
            try { variavel5 = contato.Cells["Variavel5"].Value.ToString(); } catch (Exception e) { }
            try { variavel6 = contato.Cells["Variavel6"].Value.ToString(); } catch (Exception e) { }
            try { variavel7 = contato.Cells["Variavel7"].Value.ToString(); } catch (Exception e) { }
            try { variavel8 = contato.Cells["Variavel8"].Value.ToString(); } catch (Exception e) { }
            try { variavel9 = contato.Cells["Variavel9"].Value.ToString(); } catch (Exception e) { }
            try { variavel10 = contato.Cells["Variavel10"].Value.ToString(); } catch (Exception e) { }
            try { anexoId = contato.Cells["AnexoId"].Value.ToString(); } catch (Exception e) { }
            try { cognome = contato.Cells["Cognome"].Value.ToString(); } catch (Exception e) { }
            try { conjuge = contato.Cells["Conjuge"].Value.ToString(); } catch (Exception e) { }


            //campanha comum ou aniversariante ou agendamento
            int prioridade = 1;

            string dataDeEnvioTratada = "";
            if (tipoDaCampanha == "Envio Geral")
            {
                try
                {
                    // The date is rebuilt as a year/month/day string without a time. Every branch
                    // produces this same form for the later Convert.ToDateTime call.
                    dataDeEnvioTratada = $"{dataDeEnvio.Year}/{dataDeEnvio.Month}/{dataDeEnvio.Day}";
                }
                catch (Exception e)
                {
                }
            }

            // The send date is this year's birthday, moved to next year if it has already passed
            // today. Example: a birthday on day 10 of month 3, processed on day 20 of month 3,
            // gives next year's month 3, day 10. A birthday later today or on today keeps this
            // year.
            if (tipoDaCampanha == "Aniversariante")
            {
                prioridade = 0;
                try
                {
                    // A missing or unparsable birth date lands in the catch and leaves
                    // dataDeEnvioTratada as "".
                    DateTime dataDeNascimento = Convert.ToDateTime(contato.Cells["DataDeNascimento"].Value.ToString()); 
                    DateTime aniversarioNoAno = dataDeNascimento.AddYears(DateTime.Now.Year - dataDeNascimento.Year);
                    dataDeEnvioTratada = $"{aniversarioNoAno.Year}/{aniversarioNoAno.Month}/{aniversarioNoAno.Day}";
                    DateTime dataCompletaDeEnvio = Convert.ToDateTime(dataDeEnvioTratada);
                    // The comparison uses today at midnight, so a birthday falling today is not
                    // pushed to next year.
                    if (dataCompletaDeEnvio < Convert.ToDateTime($"{DateTime.Now.Year}/{DateTime.Now.Month}/{DateTime.Now.Day}"))
                    {
                        DateTime aniversarioNoProximoAno = dataDeNascimento.AddYears(DateTime.Now.Year + 1 - dataDeNascimento.Year);
                        dataDeEnvioTratada = $"{aniversarioNoProximoAno.Year}/{aniversarioNoProximoAno.Month}/{aniversarioNoProximoAno.Day}";
                    }
                }
                catch (Exception e)
                {
                }
            }

            if (tipoDaCampanha == "Agendamento")
            {
                prioridade = 0;
                try
                {
                    // Only the date part of the appointment cell is kept. Any offset has to be
                    // applied before the value reaches the grid, for example by
                    // TratarDataDeAgendamento.
                    DateTime dataDeAgendamento = Convert.ToDateTime(contato.Cells["DataDeAgendamento"].Value.ToString());
                    dataDeEnvioTratada = $"{dataDeAgendamento.Year}/{dataDeAgendamento.Month}/{dataDeAgendamento.Day}";
                    Console.WriteLine(dataDeEnvioTratada);
                }
                catch (Exception e)
                {
                }
            }

            // A new Guid is created for every call, so repeated calls with the same template give
            // distinct messages. NomeCompleto is read with no try, so the row must have that
            // column with a value. The recipient phone comes from the template, not from the row.
            MensagemSolicitada newMensagemSolicitadaTratada = new MensagemSolicitada()
            {
                Id = Guid.NewGuid(),
                CampanhaId = mensagemSolicitada.CampanhaId,
                EnvioLiberado = true,
                NomeDoDestinatario = contato.Cells["NomeCompleto"].Value.ToString(),
                TelefoneDoDestinatario = mensagemSolicitada.TelefoneDoDestinatario,
                Mensagem = mensagemSolicitada.Mensagem,
                SomenteTexto = mensagemSolicitada.SomenteTexto,
                ImagemEmAnexo = mensagemSolicitada.ImagemEmAnexo,
                DocumentoEmAnexo = mensagemSolicitada.DocumentoEmAnexo,
                DocumentoNome = mensagemSolicitada.DocumentoNome,
                ContatoEmAnexo = false,
                NumeroDoContatoEmAnexo = "",
                NumeroDoWhatsAppParaEnvio = mensagemSolicitada.NumeroDoWhatsAppParaEnvio,
                VideoEmAnexo = false
            };

            // Formatting and reparsing the current time drops the fractional seconds, leaving
            // whole seconds.
            newMensagemSolicitadaTratada.DataDeSolicitado = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The string parsed here is the one set by the branch matching tipoDaCampanha. A type
            // matching no branch leaves it "".
            newMensagemSolicitadaTratada.DataParaEnvio = Convert.ToDateTime(dataDeEnvioTratada);
            newMensagemSolicitadaTratada.Variavel1 = variavel1;
            newMensagemSolicitadaTratada.Variavel2 = variavel2;
            newMensagemSolicitadaTratada.Variavel3 = variavel3;
            newMensagemSolicitadaTratada.Variavel4 = variavel4;
            newMensagemSolicitadaTratada.Variavel5 = variavel5;
            newMensagemSolicitadaTratada.Variavel6 = variavel6;
            newMensagemSolicitadaTratada.Variavel7 = variavel7;
            newMensagemSolicitadaTratada.Variavel8 = variavel8;
            newMensagemSolicitadaTratada.Variavel9 = variavel9;
            newMensagemSolicitadaTratada.Variavel10 = variavel10;
            newMensagemSolicitadaTratada.AnexoId = anexoId;
            newMensagemSolicitadaTratada.Tratamento = tratamento;
            newMensagemSolicitadaTratada.Cognome = cognome;
            newMensagemSolicitadaTratada.Conjuge = conjuge;
            // Data1 and Data2 get the same 01/01/1900 marker that the grid builder treats as "no
            // date".
            newMensagemSolicitadaTratada.Data1 = Convert.ToDateTime("01/01/1900");
            newMensagemSolicitadaTratada.Data2 = Convert.ToDateTime("01/01/1900");
            newMensagemSolicitadaTratada.Prioridade = prioridade;

            return newMensagemSolicitadaTratada;
        }

        /// <summary>
        /// Maps a scheduling option label to a send date: the appointment date itself, or 1 to 7
        /// days before it. The time of day is preserved. Example: "Enviar 3 dia antes da data do
        /// agendamento" applied to day 10 at 14:00 gives day 7 at 14:00. A label matching none of
        /// the options returns an unassigned DateTime (01/01/0001).
        /// </summary>
        public static DateTime TratarDataDeAgendamento(string opcaoDeAgendamento, DateTime dataDoAgentamento)
        {
            DateTime dataDeAgendamentoTratada = new DateTime();
            // Labels must match exactly, case and wording included. The options are mutually
            // exclusive, so at most one branch assigns.
            if (opcaoDeAgendamento == "Enviar na data do agendamento")
            {
                dataDeAgendamentoTratada = dataDoAgentamento;
            }
            if (opcaoDeAgendamento == "Enviar 1 dia antes da data do agendamento")
            {
                dataDeAgendamentoTratada = dataDoAgentamento.AddDays(-1);
            }
            if (opcaoDeAgendamento == "Enviar 2 dia antes da data do agendamento")
            {
                dataDeAgendamentoTratada = dataDoAgentamento.AddDays(-2);
            }
            if (opcaoDeAgendamento == "Enviar 3 dia antes da data do agendamento")
            {
                dataDeAgendamentoTratada = dataDoAgentamento.AddDays(-3);
            }
            if (opcaoDeAgendamento == "Enviar 4 dia antes da data do agendamento")
            {
                dataDeAgendamentoTratada = dataDoAgentamento.AddDays(-4);
            }
            if (opcaoDeAgendamento == "Enviar 5 dia antes da data do agendamento")
            {
                dataDeAgendamentoTratada = dataDoAgentamento.AddDays(-5);
            }
            if (opcaoDeAgendamento == "Enviar 6 dia antes da data do agendamento")
            {
                dataDeAgendamentoTratada = dataDoAgentamento.AddDays(-6);
            }
            if (opcaoDeAgendamento == "Enviar 7 dia antes da data do agendamento")
            {
                dataDeAgendamentoTratada = dataDoAgentamento.AddDays(-7);
            }

            return dataDeAgendamentoTratada;
        }
    }
}
