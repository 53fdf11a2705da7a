/*
 * Extension methods on CampanhaRepository that hold, release and count a campaign's queued
 * MensagemSolicitada rows, and delete or list Campanha rows, in Firebird. Pausing and resuming
 * each rewrite the EnvioLiberado flag of every row carrying the given CampanhaId: '0' means held
 * and '1' means released. QuantidadeMensagemEmPausa counts the rows still at '0'. Every method
 * opens its own connection, runs one statement and closes the connection in finally. An
 * FbException is only shown in a MessageBox, so void methods return normally, the count comes back
 * as 0 and the list comes back as null.
 */
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace BootWhats.DB.Repository.Extension
{
    public static class CampanhaRepositoryExtend
    {
        public static string MyExt;

        /// <summary>
        /// Counts the campaign's held messages. The extension receiver goes unused: the connection
        /// is built straight from the ConnectionLocal config entry, whereas the other methods here
        /// get theirs from GetConexao.
        /// </summary>
        public static int QuantidadeMensagemEmPausa(this CampanhaRepository campanhaRepository, Guid campanhaId)
        {
            int resultado = 0;
            // If the ConnectionLocal entry is absent, the indexer yields null and ToString throws
            // before any connection exists.
            string conexao = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();

            using (FbConnection conn = new FbConnection(conexao))
            {
                try
                {
                    conn.Open();
                    string selectQuery = "SELECT COUNT(ID) as resultado FROM MensagemSolicitada WHERE EnvioLiberado = '0' " +
                       " and CampanhaId = @CampanhaId";

                    FbCommand cmdLoadQueryNotes = new FbCommand(selectQuery, conn);
                    cmdLoadQueryNotes.Parameters.Add("@CampanhaId", campanhaId);
                    FbDataReader readerLoadNotes = cmdLoadQueryNotes.ExecuteReader();
                    // COUNT without GROUP BY returns exactly one row, so the loop body runs once.
                    // A campaign with three held messages leaves resultado at 3, and one with none
                    // leaves it at 0.
                    while (readerLoadNotes.Read())
                    {

                        // The count is parsed from text as a 16-bit integer, so more than 32767
                        // matching rows throw OverflowException, which the FbException handler
                        // does not catch.
                        resultado = Convert.ToInt16(readerLoadNotes["resultado"].ToString());
                    }
                }
                catch (FbException erro)
                {
                    MessageBox.Show("Erro: " + erro.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
            return resultado;
        }

        /// <summary>
        /// Releases every message of the campaign for sending by setting EnvioLiberado to '1',
        /// which undoes PausarCampanha. Rows already at '1' are rewritten unchanged, and a campaign
        /// with no messages updates nothing without error.
        /// </summary>
        public static void DaAndamentoACampanha(this CampanhaRepository campanhaRepository, Guid campanhaId)
        {
            using (FbConnection conn = campanhaRepository.GetConexao())
            {
                try
                {

                    conn.Open();
                    FbCommand updateCmd = new FbCommand("UPDATE MensagemSolicitada SET EnvioLiberado =  '1' " +
                        " where CampanhaId = @CampanhaId", conn);

                    updateCmd.CommandType = CommandType.Text;
                    updateCmd.Parameters.Add("@CampanhaId", campanhaId);
                    updateCmd.ExecuteNonQuery();
                }
                catch (FbException erro)
                {
                    MessageBox.Show("Erro: " + erro.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Holds every message of the campaign by setting EnvioLiberado to '0'. They then count in
        /// QuantidadeMensagemEmPausa until DaAndamentoACampanha releases them.
        /// </summary>
        public static void PausarCampanha(this CampanhaRepository campanhaRepository, Guid campanhaId)
        {
            using (FbConnection conn = campanhaRepository.GetConexao())
            {
                try
                {

                    conn.Open();
                    FbCommand updateCmd = new FbCommand("UPDATE MensagemSolicitada SET EnvioLiberado =  '0' " +
                        " where CampanhaId = @CampanhaId", conn);

                    updateCmd.CommandType = CommandType.Text;
                    updateCmd.Parameters.Add("@CampanhaId", campanhaId);
                    updateCmd.ExecuteNonQuery();
                }
                catch (FbException erro)
                {
                    MessageBox.Show("Erro: " + erro.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the Campanha row with this Id. The statement addresses only Campanha, not the
        /// MensagemSolicitada rows carrying the same CampanhaId. An unknown Id deletes nothing and
        /// raises no error.
        /// </summary>
        public static void ExcluirCampanha(this CampanhaRepository campanhaRepository, Guid campanhaId)
        {
            using (FbConnection conn = campanhaRepository.GetConexao())
            {
                try
                {

                    conn.Open();
                    FbCommand updateCmd = new FbCommand("DELETE FROM Campanha WHERE Id = @CampanhaId", conn);

                    updateCmd.CommandType = CommandType.Text;
                    updateCmd.Parameters.Add("@CampanhaId", campanhaId);
                    updateCmd.ExecuteNonQuery();
                }
                catch (FbException erro)
                {
                    MessageBox.Show("Erro: " + erro.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }


        /// <summary>
        /// Lists up to top campaigns for one company and user, newest DataDeCriacao first. If
        /// nothing matches the result is an empty list, and an FbException gives null.
        /// </summary>
        public static List<Campanha> ListarTopPorEmpresaId(this CampanhaRepository campanhaRepository, Guid empresaId, Guid usuarioId, string top)
        {
            int quantidade;
            // A top that is not an integer leaves quantidade at 0, and only this parsed int, never
            // the raw string, enters the SQL text.
            int.TryParse(top, out quantidade);

            // The row limit is concatenated into the statement while the ids stay parameters, so
            // top "10" yields SELECT FIRST 10 * FROM Campanha where ... ORDER BY DataDeCriacao
            // DESC.
            string strope = "SELECT FIRST " + quantidade + " * FROM Campanha " +
                "where EmpresaId = @EmpresaId and usuarioId = @UsuarioId ORDER BY DataDeCriacao DESC";
            List<Campanha> resultadoConsulta = new List<Campanha>();
            using (FbConnection conn = campanhaRepository.GetConexao())
            {
                try
                {
                    conn.Open();
                    string selectQuery = strope;
                    FbCommand cmdLoadQueryNotes = new FbCommand(selectQuery, conn);
                    cmdLoadQueryNotes.Parameters.Add("@EmpresaId", empresaId);
                    cmdLoadQueryNotes.Parameters.Add("@UsuarioId", usuarioId);
                    FbDataReader readerLoadNotes = cmdLoadQueryNotes.ExecuteReader();
                    while (readerLoadNotes.Read())
                    {
                        Campanha campanha = new Campanha();
                        // Ids are rebuilt from their text with new Guid, and dates with
                        // Convert.ToDateTime under the current culture. A null column becomes an
                        // empty string, and either call then throws FormatException, which escapes
                        // the FbException handler.
                        campanha.Id = new Guid(readerLoadNotes["Id"].ToString());
                        campanha.EmpresaId = new Guid(readerLoadNotes["EmpresaId"].ToString());
                        campanha.UsuarioId = new Guid(readerLoadNotes["UsuarioId"].ToString());
                        campanha.NumeroDoWhatsAppParaEnvio = readerLoadNotes["NumeroDoWhatsAppParaEnvio"].ToString();
                        campanha.NomeDaLista = readerLoadNotes["NomeDaLista"].ToString();
                        campanha.Titulo = readerLoadNotes["Titulo"].ToString();
                        campanha.Mensagem = readerLoadNotes["Mensagem"].ToString();
                        campanha.DataDeCriacao = Convert.ToDateTime(readerLoadNotes["DataDeCriacao"].ToString());
                        campanha.DataParaEnvio = Convert.ToDateTime(readerLoadNotes["DataParaEnvio"].ToString());
                        resultadoConsulta.Add(campanha);
                    }

                    return resultadoConsulta;
                }
                catch (FbException erro)
                {
                    MessageBox.Show("Erro: " + erro.Message);
                    conn.Close();
                    return null;
                }
                finally
                {
                    conn.Close();
                }
            }

        }
    }
}
