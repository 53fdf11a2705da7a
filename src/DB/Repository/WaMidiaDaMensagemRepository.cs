/*
 * Reads and writes WaMidiaDaMensagem rows in the Firebird database named by the ConnectionLocalBot
 * config entry. These rows hold file metadata such as FileName, FileHash and Mimetype, plus a
 * second Guid, MensagemDoChatDoWaId, next to their own Id. One shared instance hands out a fresh,
 * unopened FbConnection per call. Each static method opens that connection, runs one statement,
 * maps or binds the eight columns, and closes it in finally. An FbException is shown in a
 * MessageBox and swallowed, so on database errors reads return null and writes return normally.
 */
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace BootWhats.DB.Repository
{
    public class WaMidiaDaMensagemRepository
    {
        internal WaMidiaDaMensagemRepository() { }

        /// <summary>
        /// Created once during type initialization. The class has no instance fields, so this
        /// object serves only as the receiver for GetConexao.
        /// </summary>
        private static readonly WaMidiaDaMensagemRepository InstanciaFireBird =
           new WaMidiaDaMensagemRepository();

        public static WaMidiaDaMensagemRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Returns a new, unopened connection on every call, which the caller must open and
        /// dispose. A missing ConnectionLocalBot entry makes the indexer yield null, and ToString
        /// then throws.
        /// </summary>
        public FbConnection GetConexao()
        {
            string Conexao = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionLocalBot"].ToString();

            FbConnection conn = new FbConnection(Conexao);

            return conn;
        }

        /// <summary>
        /// Loads one media row by Id. When no row matches, the WaMidiaDaMensagem created up front
        /// is returned instead of null. Null means an FbException was caught.
        /// </summary>
        public static WaMidiaDaMensagem GetById(Guid id)
        {
            WaMidiaDaMensagem resultadoConsulta = new WaMidiaDaMensagem();
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string selectQuery = "Select * from WaMidiaDaMensagem where Id = @Id";
                    FbCommand cmdLoadQueryNotes = new FbCommand(selectQuery, conn);
                    cmdLoadQueryNotes.Parameters.Add("@Id", id);
                    FbDataReader readerLoadNotes = cmdLoadQueryNotes.ExecuteReader();
                    // If several rows share the Id, each overwrites the previous one and the last
                    // row read wins.
                    while (readerLoadNotes.Read())
                    {
                        WaMidiaDaMensagem waMidiaDaMensagem = new WaMidiaDaMensagem();
                        waMidiaDaMensagem.Id = new Guid(readerLoadNotes["Id"].ToString());
         // Both Guids are rebuilt from text. A null column becomes an empty string, and new Guid
         // then throws FormatException, which the FbException handler does not catch.
         waMidiaDaMensagem.MensagemDoChatDoWaId = new Guid(readerLoadNotes["MensagemDoChatDoWaId"].ToString());
            waMidiaDaMensagem.ClientUrl = readerLoadNotes["ClientUrl"].ToString();
      waMidiaDaMensagem.DirectPath = readerLoadNotes["DirectPath"].ToString();
        waMidiaDaMensagem.FileHash = readerLoadNotes["FileHash"].ToString();
    waMidiaDaMensagem.FileName = readerLoadNotes["FileName"].ToString();
         waMidiaDaMensagem.Mimetype = readerLoadNotes["Mimetype"].ToString();
        waMidiaDaMensagem.Uploadhash = readerLoadNotes["Uploadhash"].ToString();

                        resultadoConsulta = waMidiaDaMensagem;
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

        /// <summary>
        /// Returns every row, or the rows picked by a SQL tail placed after the table name. For
        /// example, query "order by FileName" runs Select * from WaMidiaDaMensagem order by
        /// FileName. The tail is inserted as raw text without parameters, so it must be valid
        /// Firebird syntax.
        /// </summary>
        public static List<WaMidiaDaMensagem> GetListAll(string query = "")
        {
            List<WaMidiaDaMensagem> resultadoConsulta = new List<WaMidiaDaMensagem>();
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    // A null query is not equal to "" and concatenates as nothing, so it also
                    // returns all rows.
                    string selectQuery = (query != "") ? "Select * from WaMidiaDaMensagem " + query : "Select* from  WaMidiaDaMensagem";

                    FbCommand cmdLoadQueryNotes = new FbCommand(selectQuery, conn);
                    FbDataReader readerLoadNotes = cmdLoadQueryNotes.ExecuteReader();
                    while (readerLoadNotes.Read())
                    {
                        WaMidiaDaMensagem waMidiaDaMensagem = new WaMidiaDaMensagem();
                        waMidiaDaMensagem.Id = new Guid(readerLoadNotes["Id"].ToString());
   waMidiaDaMensagem.MensagemDoChatDoWaId = new Guid(readerLoadNotes["MensagemDoChatDoWaId"].ToString());
        waMidiaDaMensagem.ClientUrl = readerLoadNotes["ClientUrl"].ToString();
        waMidiaDaMensagem.DirectPath = readerLoadNotes["DirectPath"].ToString();
        waMidiaDaMensagem.FileHash = readerLoadNotes["FileHash"].ToString();
        waMidiaDaMensagem.FileName = readerLoadNotes["FileName"].ToString();
        waMidiaDaMensagem.Mimetype = readerLoadNotes["Mimetype"].ToString();
           waMidiaDaMensagem.Uploadhash = readerLoadNotes["Uploadhash"].ToString();

                        resultadoConsulta.Add(waMidiaDaMensagem);
                    }

                    // An empty table, or a tail that matches nothing, gives an empty list; null
                    // comes only from the catch block.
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

        /// <summary>
        /// Inserts one row with all eight columns, using the Id the caller supplies. Any
        /// FbException, such as a constraint violation, is shown and swallowed, so the caller
        /// cannot tell whether the row was stored.
        /// </summary>
        public static void Add(WaMidiaDaMensagem wamidiadamensagem)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {

                    conn.Open();
                    FbCommand addCmd = new FbCommand("insert into WaMidiaDaMensagem (Id, MensagemDoChatDoWaId, ClientUrl, DirectPath, FileHash, FileName, Mimetype, Uploadhash) values (@Id, @MensagemDoChatDoWaId, @ClientUrl, @DirectPath, @FileHash, @FileName, @Mimetype, @Uploadhash) ;", conn);
                    addCmd.CommandType = CommandType.Text;

                    addCmd.Parameters.Add("@Id", wamidiadamensagem.Id);
                    addCmd.Parameters.Add("@MensagemDoChatDoWaId", wamidiadamensagem.MensagemDoChatDoWaId);
              addCmd.Parameters.Add("@ClientUrl", wamidiadamensagem.ClientUrl);
                    addCmd.Parameters.Add("@DirectPath", wamidiadamensagem.DirectPath);
                    addCmd.Parameters.Add("@FileHash", wamidiadamensagem.FileHash);
               addCmd.Parameters.Add("@FileName", wamidiadamensagem.FileName);
                    addCmd.Parameters.Add("@Mimetype", wamidiadamensagem.Mimetype);
             addCmd.Parameters.Add("@Uploadhash", wamidiadamensagem.Uploadhash);
                    addCmd.ExecuteNonQuery();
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
        /// Overwrites every column except Id on the row whose Id matches. An Id with no row changes
        /// nothing and raises no error.
        /// </summary>
        public static void Update(WaMidiaDaMensagem wamidiadamensagem)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {

                    conn.Open();
                    FbCommand updateCmd = new FbCommand("Update WaMidiaDaMensagem set  MensagemDoChatDoWaId = @MensagemDoChatDoWaId,  ClientUrl = @ClientUrl,  DirectPath = @DirectPath,  FileHash = @FileHash,  FileName = @FileName,  Mimetype = @Mimetype,  Uploadhash = @Uploadhash WHERE Id = @Id;", conn);
                    updateCmd.CommandType = CommandType.Text;
                    updateCmd.Parameters.Add("@Id", wamidiadamensagem.Id);
                    updateCmd.Parameters.Add("@MensagemDoChatDoWaId", wamidiadamensagem.MensagemDoChatDoWaId);
                    updateCmd.Parameters.Add("@ClientUrl", wamidiadamensagem.ClientUrl);
                    updateCmd.Parameters.Add("@DirectPath", wamidiadamensagem.DirectPath);
                    updateCmd.Parameters.Add("@FileHash", wamidiadamensagem.FileHash);
                    updateCmd.Parameters.Add("@FileName", wamidiadamensagem.FileName);
                    updateCmd.Parameters.Add("@Mimetype", wamidiadamensagem.Mimetype);
                    updateCmd.Parameters.Add("@Uploadhash", wamidiadamensagem.Uploadhash);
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
        /// Deletes the media row by Id. A missing Id is a silent no-op, and the statement touches
        /// only WaMidiaDaMensagem.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {

                    conn.Open();
                    FbCommand removeCmd = new FbCommand("DELETE FROM WaMidiaDaMensagem WHERE Id = @Id; ", conn);
                    removeCmd.CommandType = CommandType.Text;
                    removeCmd.Parameters.Add("@Id", id);

                    removeCmd.ExecuteNonQuery();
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
    }
}
