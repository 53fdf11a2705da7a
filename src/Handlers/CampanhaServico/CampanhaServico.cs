/*
 * Static helpers that shape contact and campaign data for the Windows Forms screens. One builds an
 * empty DataTable whose columns depend on which optional contact fields are filled in anywhere in
 * the list. Another turns a spreadsheet's column names into the ordered list of template
 * variables, adding fixed name and date/time entries. The other two read from repositories: one
 * counts an account's messages for the day, and one summarizes the current entity and license's
 * recent campaigns with a percentage, sent-count text and pause status. No state is kept between
 * calls, so they can run in any order.
 */
using BootWhats.Classes.Model;
using BootWhats.DB.Repository;
using BootWhats.DB.Repository.Extension;
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;

namespace BootWhats.Handlers.CampanhaServico
{
    public class CampanhaServico
    {
        /// <summary>
        /// All members are static, so no instance is needed and this empty constructor sets no
        /// state.
        /// </summary>
        public CampanhaServico() { }
        /// <summary>
        /// Usado na table do Grupo de Mensagem personalizada. Só add as variáveis que foram usadas na lista personalizada.
        /// </summary>
        /// <param name="contatosParaAdd"></param>
        /// <returns></returns>
        public static DataTable DataTablePersonalizadoParaDataGridViewDaListaDosContatos(List<ContatoDaListaDeEnvio> contatosParaAdd)
        {

            // Only columns are defined here and no rows are added, so the caller must fill rows
            // using these exact column names. Column order follows the order of the Add calls
            // below.
            DataTable tabela = new DataTable();
            //Bote De acordo com a colunas da planilha do Excel Ou csv.
            var contatosComTratamento = contatosParaAdd.Where(contato => string.IsNullOrEmpty(contato.Tratamento) == false);
            if (contatosComTratamento.Any()) { tabela.Columns.Add("Tratamento", typeof(string)); };
            // Both 01/01/1900 and the DateTime default 01/01/0001 count as no date. Day and month
            // are equal, so the culture's date order cannot change how these strings parse.
            var contatosComDataDeNascimento = contatosParaAdd.Where(contato => contato.DataDeNascimento != Convert.ToDateTime("01/01/1900") && contato.DataDeNascimento != Convert.ToDateTime("01/01/0001"));
            if (contatosComDataDeNascimento.Any()) { tabela.Columns.Add("DataDeNascimento", typeof(string)); };

            var contatosComDataDeAgendamento = contatosParaAdd.Where(contato => contato.DataDeAgendamento != Convert.ToDateTime("01/01/1900") && contato.DataDeAgendamento != Convert.ToDateTime("01/01/0001"));

            if (contatosComDataDeAgendamento.Any())
            {
                tabela.Columns.Add("DataDeAgendamento", typeof(string));
            };
            // Always present and untyped, so it defaults to string, as Telefone1 does below.
            tabela.Columns.Add("NomeCompleto");
            var contatosCiomCognome = contatosParaAdd.Where(contato => contato.Cognome != "" && contato.Cognome != null);
            if (contatosCiomCognome.Any())
            {
                tabela.Columns.Add("Cognome", typeof(string));
            };
            var contatosComConjuge = contatosParaAdd.Where(contato => contato.Conjuge != "" && contato.Conjuge != null);
            if (contatosComConjuge.Any())
            {
                tabela.Columns.Add("Conjuge", typeof(string));
            };
            tabela.Columns.Add("Telefone1");
            var contatosCiomTelefone2 = contatosParaAdd.Where(contato => contato.Telefone2 != "" && contato.Telefone2 != null);
            if (contatosCiomTelefone2.Any())
            {
                tabela.Columns.Add("Telefone2", typeof(string));
            };
            var contatosCiomTelefone3 = contatosParaAdd.Where(contato => contato.Telefone3 != "" && contato.Telefone3 != null);

            if (contatosCiomTelefone3.Any())
            {
                tabela.Columns.Add("Telefone3", typeof(string));
            };
            var contatosCiomTelefone4 = contatosParaAdd.Where(contato => contato.Telefone4 != "" && contato.Telefone4 != null);

            if (contatosCiomTelefone4.Any())
            {
                tabela.Columns.Add("Telefone4", typeof(string));
            };
            var contatosCiomVariavel1 = contatosParaAdd.Where(contato => contato.Variavel1 != "" && contato.Variavel1 != null);

            if (contatosCiomVariavel1.Any())
            {
                tabela.Columns.Add("Variavel1", typeof(string));
            };
            var contatosCiomVariavel2 = contatosParaAdd.Where(contato => contato.Variavel2 != "" && contato.Variavel2 != null);
            if (contatosCiomVariavel2.Any())
            {
                tabela.Columns.Add("Variavel2", typeof(string));
            };
            var contatosCiomVariavel3 = contatosParaAdd.Where(contato => contato.Variavel3 != "" && contato.Variavel3 != null);

            if (contatosCiomVariavel3.Any())
            {
                tabela.Columns.Add("Variavel3", typeof(string));
            };
            var contatosCiomVariavel4 = contatosParaAdd.Where(contato => contato.Variavel4 != "" && contato.Variavel4 != null);

            if (contatosCiomVariavel4.Any())
            {
                tabela.Columns.Add("Variavel4", typeof(string));
            };
            var contatosCiomVariavel5 = contatosParaAdd.Where(contato => contato.Variavel5 != "" && contato.Variavel5 != null);

            if (contatosCiomVariavel5.Any())
            {
                tabela.Columns.Add("Variavel5", typeof(string));
            };
            var contatosCiomVariavel6 = contatosParaAdd.Where(contato => contato.Variavel6 != "" && contato.Variavel6 != null);

            if (contatosCiomVariavel6.Any())
            {
                tabela.Columns.Add("Variavel6", typeof(string));
            };
            var contatosCiomVariavel7 = contatosParaAdd.Where(contato => contato.Variavel7 != "" && contato.Variavel7 != null);

            if (contatosCiomVariavel7.Any())
            {
                tabela.Columns.Add("Variavel7", typeof(string));
            };
            var contatosCiomVariavel8 = contatosParaAdd.Where(contato => contato.Variavel8 != "" && contato.Variavel8 != null);

            if (contatosCiomVariavel8.Any())
            {
                tabela.Columns.Add("Variavel8", typeof(string));
            };
            var contatosCiomVariavel9 = contatosParaAdd.Where(contato => contato.Variavel9 != "" && contato.Variavel9 != null);

            if (contatosCiomVariavel9.Any())
            {
                tabela.Columns.Add("Variavel9", typeof(string));
            };
            var contatosCiomVariavel10 = contatosParaAdd.Where(contato => contato.Variavel10 != "" && contato.Variavel10 != null);
            if (contatosCiomVariavel10.Any())
            {
                tabela.Columns.Add("Variavel10", typeof(string));
            };
            var contatosCiomAnexoId = contatosParaAdd.Where(contato => contato.AnexoId != "" && contato.AnexoId != null);

            if (contatosCiomAnexoId.Any())
            {
                tabela.Columns.Add("AnexoId", typeof(string));
            };

            return tabela;
        }
        /// <summary>
        /// Todas as variáveis que estão disponíveis para customizar o seu texto com uma determinada lista de contatos. Na plataforma tem a lista de variáveis . que estão embaixo
        /// </summary>
        /// <param name="colunasPreenchidas">Usado a partir do arquivo csv ,xlsx(excell) que vai ser anexado</param>
        /// <returns>Retorna a lista com as variáveis</returns>
        public static string[] VariaveisDisponiveisParaCheckList(string[] colunasPreenchidas)
        {
            // The first pass only sizes the array. It counts the columns that are not among the
            // excluded name and phone names.
            int quantidadeColunaVariaveis = 0;
            foreach (var coluna in colunasPreenchidas)
            {
                if (coluna != "NomeDoDestinatario" && coluna != "NomeCompleto" && coluna != "Telefone1" && coluna != "Telefone2" && coluna != "Telefone3" && coluna != "Telefone4" && coluna != "Telefone5" && coluna != "Telefone6")
                {
                    quantidadeColunaVariaveis = quantidadeColunaVariaveis + 1;
                }
            }
            string[] variaveisGeradasDoArquivo = new string[quantidadeColunaVariaveis];
            int contador = 0;
            foreach (var item in colunasPreenchidas)
            {
                // The second pass copies the kept names in their original order, with the same
                // exclusions as the first, so it fills every slot.
                if (item != "NomeDoDestinatario" && item != "NomeCompleto" && item != "Telefone1" && item != "Telefone2" && item != "Telefone3" && item != "Telefone4" && item != "Telefone5" && item != "Telefone6")
                {
                    variaveisGeradasDoArquivo[contador] = item;
                    contador++;
                }
            }
            // Seven fixed entries: two for the contact's name and five for greeting, period,
            // weekday, date and time. A Conjuge column adds one more, because it is dropped and
            // replaced by two spouse name entries.
            int TamanhoDaColunaDinamica = 7;
            foreach (var item in variaveisGeradasDoArquivo)
            {
                if (item == "Conjuge")
                {
                    TamanhoDaColunaDinamica++;
                }
            }
            int contador2 = 0;
            string[] variaveis = new string[variaveisGeradasDoArquivo.Length + TamanhoDaColunaDinamica];

            // Only totals of 7 and 8 are handled. If Conjuge appears twice the total is 9, neither
            // branch runs, and every entry in the returned array is null.
            if (TamanhoDaColunaDinamica == 7)
            {
                variaveis[0] = "Primeiro nome";
                variaveis[1] = "Nome completo";
                foreach (var item in variaveisGeradasDoArquivo)
                {
                    if (item != null)
                    {
                        // The offset of 2 leaves room for the two name entries at the start.
                        variaveis[contador2 + 2] = item;
                        contador2++;
                    }
                }

                // Example: for the columns Telefone1 and Cognome, the result is Primeiro nome,
                // Nome completo, Cognome, then the five date/time entries, eight in all.
                variaveis[contador2 + 2] = "Cumprimento Período do dia";
                variaveis[contador2 + 3] = "Período do dia";
                variaveis[contador2 + 4] = "Dia da semana";
                variaveis[contador2 + 5] = "Data";
                variaveis[contador2 + 6] = "Hora";
            }
            // Caso tenha conjuge na pelanila
            if (TamanhoDaColunaDinamica == 8)
            {
                variaveis[0] = "Primeiro nome";
                variaveis[1] = "Nome completo";

                foreach (var item in variaveisGeradasDoArquivo)
                {
                    // The spouse column itself is left out here, and the two spouse entries
                    // written after the loop stand in for it.
                    if (item != "Conjuge")
                    {
                        if (item != null)
                        {
                            variaveis[contador2 + 2] = item;
                            contador2++;
                        }
                    }
                }
                // With Telefone1, Cognome and Conjuge the array has 9 slots: the two names,
                // Cognome, the two spouse entries, then the five date/time entries.
                variaveis[contador2 + 2] = "Primeiro nome conjuge";
                variaveis[contador2 + 3] = "Nome completo conjuge";
                variaveis[contador2 + 4] = "Cumprimento Período do dia";
                variaveis[contador2 + 5] = "Período do dia";
                variaveis[contador2 + 6] = "Dia da semana";
                variaveis[contador2 + 7] = "Data";
                variaveis[contador2 + 8] = "Hora";
            }
            return variaveis;
        }
        /// <summary>
        /// Quantidade de mensagem enviadas de cada conta do WhatsApp por dia.
        /// </summary>
        /// <param name="numeroContaDaContaDoWhatsApp">Número da conta do WhatsApp</param>
        /// <returns></returns>
        public static int QuantidadeMensagensEnviadasPorContaDoWhatsAppNoDia(string numeroContaDaContaDoWhatsApp)
        {
            // This only delegates to the repository, which decides which messages count and how
            // the day is bounded.
            var quantidade = 0;
            var repositoryMensagemDoWhatsApp = new MensagemProcessadaRepository();
            quantidade = repositoryMensagemDoWhatsApp.QuantidadeProcessadaPorContaDoWhatsAppNoDia(numeroContaDaContaDoWhatsApp);
            return quantidade;
        }
        /// <summary>
        /// Usado para popular o GirdView das campanhas na página inicial
        /// </summary>
        /// <returns></returns>
        public static List<CampanhaGridModel> PopularGridCampanhaTelaPrincipal()
        {
            var listaDeCampanhaGridModels = new List<CampanhaGridModel>();
            var campanhasRepository = new CampanhaRepository();
            // Entity and license come from the shared MasterForm.InformacaoDoSistema, so that must
            // be loaded before this runs. The value "20" is passed to the repository as a string.
            var listCampanha = campanhasRepository.ListarTopPorEmpresaId(MasterForm.InformacaoDoSistema.EntidadeId, MasterForm.InformacaoDoSistema.LicencaEmUsoId, "20");
            foreach (var itemCampanha in listCampanha)
            {
                string StatusDoEnvio = "";
                // Each campaign costs three repository calls: remaining, processed and paused
                // counts.
                var quantidadeDeMensagemRestante = new MensagemSolicitadaRepository();
                var quantidadeRestante = quantidadeDeMensagemRestante.QuantidadeMensagemRestantePorCampanha(itemCampanha.Id);
                var mensagemProcessadaRepository = new MensagemProcessadaRepository();
                decimal quantidadeProcessada = mensagemProcessadaRepository.QuantidadeProcessadaPorCampanha(itemCampanha.Id);
                // si is the campaign total, meaning processed plus still-remaining messages.
                decimal si = (quantidadeRestante + quantidadeProcessada);
                int valorPorcentage = 0;
                // A campaign with no messages at all shows 100 percent, which also keeps the
                // division below from dividing by zero. With nothing processed but some messages
                // remaining, it shows 0.
                if (quantidadeProcessada == Decimal.Zero && si == Decimal.Zero)
                {
                    valorPorcentage = 100;
                }
                else
                {
                    // Convert.ToInt16 rounds to the nearest value, with ties going to even. One of
                    // 3 gives 33.33 and shows 33; one of 8 gives 12.5 and shows 12.
                    valorPorcentage = Convert.ToInt16((quantidadeProcessada / si) * 100);
                }
                var pausado = campanhasRepository.QuantidadeMensagemEmPausa(itemCampanha.Id);

                string QuantidadeProcessada = "";
                // Equal counts, including both zero, give the short finished text, for example
                // Enviado 5 mensagens. Otherwise the text reads like Enviado 2 de 5 msg.
                if (quantidadeProcessada == si)
                {
                    QuantidadeProcessada = string.Format("Enviado {0} mensagens.", quantidadeProcessada);
                }
                else
                {
                    QuantidadeProcessada = string.Format("Enviado {0} de {1} msg.", quantidadeProcessada, si);
                }
                // Any paused message marks the whole campaign as Pausado; otherwise the status
                // stays empty.
                if (pausado > 0)
                {
                    StatusDoEnvio = "Pausado";
                }
                // Completion and ProgressFront carry the same percentage, and Mensagem is always
                // empty here.
                CampanhaGridModel campanhaGridModel = new CampanhaGridModel()
                {
                    CampanhaId = itemCampanha.Id,
                    Completion = valorPorcentage,
                    ProgressFront = valorPorcentage,
                    DataCriado = itemCampanha.DataDeCriacao,
                    Mensagem = "",
                    QuantidadeProcessada = QuantidadeProcessada,
                    StatusDoEnvio = StatusDoEnvio,
                    TitulodaCampanha = itemCampanha.Titulo

                };
                listaDeCampanhaGridModels.Add(campanhaGridModel);
            }
            return listaDeCampanhaGridModels;
        }
    }
}
