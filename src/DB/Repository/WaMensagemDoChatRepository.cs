/*
 * Reads and writes WaMensagemDoChat rows in the Firebird database named by the ConnectionLocalBot
 * config entry, mapping each row to a WaMensagemDoChat object column by column. A single static
 * instance supplies a fresh, unopened FbConnection per call. Every static data method takes one of
 * these connections, opens it, runs one statement and closes it in finally. Boolean properties
 * travel as 1 and 0, and a default DateTime is stored as 1 January 1900. An FbException is shown
 * in a MessageBox and swallowed, so on database errors reads return null and writes return
 * normally.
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
    public class WaMensagemDoChatRepository
    {
        /// <summary>
        /// Internal, so instances can be created only inside this assembly; InstanciaFireBird is
        /// the one the static methods use.
        /// </summary>
        internal WaMensagemDoChatRepository() { }

        /// <summary>
        /// Created once during type initialization. The class has no instance fields, so this
        /// object serves only as the receiver for GetConexao.
        /// </summary>
        private static readonly WaMensagemDoChatRepository InstanciaFireBird =
           new WaMensagemDoChatRepository();

        public static WaMensagemDoChatRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Returns a new, unopened connection on every call. The caller owns it and must open and
        /// dispose it, as the methods here do with using. A missing ConnectionLocalBot entry makes
        /// the indexer yield null, and ToString then throws.
        /// </summary>
        public FbConnection GetConexao()
        {
            string Conexao = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionLocalBot"].ToString();

            FbConnection conn = new FbConnection(Conexao);

            return conn;
        }

        /// <summary>
        /// Loads one message by Id. When no row matches, the result is the WaMensagemDoChat created
        /// up front rather than null, so a miss still returns an object. Null signals only that an
        /// FbException occurred.
        /// </summary>
        public static WaMensagemDoChat GetById(Guid id)
        {
            WaMensagemDoChat resultadoConsulta = new WaMensagemDoChat();
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string selectQuery = "Select * from WaMensagemDoChat where Id = @Id";
                    FbCommand cmdLoadQueryNotes = new FbCommand(selectQuery, conn);
                    cmdLoadQueryNotes.Parameters.Add("@Id", id);
                    FbDataReader readerLoadNotes = cmdLoadQueryNotes.ExecuteReader();
                    // If several rows share the Id, each overwrites the previous one and the last
                    // row read wins.
                    while (readerLoadNotes.Read())
                    {
                        WaMensagemDoChat waMensagemDoChat = new WaMensagemDoChat();
                        // Guid columns are rebuilt from their text. A null value becomes an empty
                        // string, and new Guid then throws FormatException, which escapes the
                        // FbException handler.
                        waMensagemDoChat.Id = new Guid(readerLoadNotes["Id"].ToString());
      waMensagemDoChat.LicencaId = new Guid(readerLoadNotes["LicencaId"].ToString());
          waMensagemDoChat.IdSerializedDoBot = readerLoadNotes["IdSerializedDoBot"].ToString();
                        waMensagemDoChat.Ack = readerLoadNotes["Ack"].ToString();
       // Flags are stored as integers, so only a column whose text is exactly "1" reads as true;
       // 0, null or any other value reads as false.
       waMensagemDoChat.IsMyContact = readerLoadNotes["IsMyContact"].ToString() == "1";
        waMensagemDoChat.IsBusiness = readerLoadNotes["IsBusiness"].ToString() == "1";
             waMensagemDoChat.Body = readerLoadNotes["Body"].ToString();
    waMensagemDoChat.Content = readerLoadNotes["Content"].ToString();
   waMensagemDoChat.FromIdSerialized = readerLoadNotes["FromIdSerialized"].ToString();
        waMensagemDoChat.MensagemId = readerLoadNotes["MensagemId"].ToString();
      waMensagemDoChat.ChatIdSerialized = readerLoadNotes["ChatIdSerialized"].ToString();
              waMensagemDoChat.UrlFotoContato = readerLoadNotes["UrlFotoContato"].ToString();
         waMensagemDoChat.SenderIdSerialized = readerLoadNotes["SenderIdSerialized"].ToString();
 waMensagemDoChat.Type = readerLoadNotes["Type"].ToString();
          // Data is parsed from its text with Convert.ToDateTime under the current culture, so a
          // row that Add stored as 1900-01-01 comes back as that date.
          waMensagemDoChat.Data = Convert.ToDateTime(readerLoadNotes["Data"].ToString());
 waMensagemDoChat.ProcessadaPeloBot = readerLoadNotes["ProcessadaPeloBot"].ToString() == "1";

                        resultadoConsulta = waMensagemDoChat;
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
        /// Returns every row, or only the rows picked by a SQL tail appended after the table name.
        /// For example, query "where ProcessadaPeloBot = 0" runs Select * from WaMensagemDoChat
        /// where ProcessadaPeloBot = 0. The tail enters the SQL text as given, with no parameters,
        /// so it must be complete, valid Firebird syntax.
        /// </summary>
        public static List<WaMensagemDoChat> GetListAll(string query = "")
        {
            List<WaMensagemDoChat> resultadoConsulta = new List<WaMensagemDoChat>();
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    // A null query is not equal to "" and concatenates as nothing, so it also
                    // selects all rows.
                    string selectQuery = (query != "") ? "Select * from WaMensagemDoChat " + query : "Select* from  WaMensagemDoChat";

                    FbCommand cmdLoadQueryNotes = new FbCommand(selectQuery, conn);
                    FbDataReader readerLoadNotes = cmdLoadQueryNotes.ExecuteReader();
                    while (readerLoadNotes.Read())
                    {
                        WaMensagemDoChat waMensagemDoChat = new WaMensagemDoChat();
                        waMensagemDoChat.Id = new Guid(readerLoadNotes["Id"].ToString());
  waMensagemDoChat.LicencaId = new Guid(readerLoadNotes["LicencaId"].ToString());
    waMensagemDoChat.IdSerializedDoBot = readerLoadNotes["IdSerializedDoBot"].ToString();
        waMensagemDoChat.Ack = readerLoadNotes["Ack"].ToString();
        waMensagemDoChat.IsMyContact = readerLoadNotes["IsMyContact"].ToString() == "1";
        waMensagemDoChat.IsBusiness = readerLoadNotes["IsBusiness"].ToString() == "1";
        waMensagemDoChat.Body = readerLoadNotes["Body"].ToString();
        waMensagemDoChat.Content = readerLoadNotes["Content"].ToString();
    waMensagemDoChat.FromIdSerialized = readerLoadNotes["FromIdSerialized"].ToString();
    waMensagemDoChat.MensagemId = readerLoadNotes["MensagemId"].ToString();
         waMensagemDoChat.ChatIdSerialized = readerLoadNotes["ChatIdSerialized"].ToString();
         waMensagemDoChat.UrlFotoContato = readerLoadNotes["UrlFotoContato"].ToString();
        waMensagemDoChat.SenderIdSerialized = readerLoadNotes["SenderIdSerialized"].ToString();
    waMensagemDoChat.Type = readerLoadNotes["Type"].ToString();
    waMensagemDoChat.Data = Convert.ToDateTime(readerLoadNotes["Data"].ToString());
  waMensagemDoChat.ProcessadaPeloBot = readerLoadNotes["ProcessadaPeloBot"].ToString() == "1";

                        // Rows are mapped exactly as in GetById and added in the order the
                        // database returns them. Without an ORDER BY in query, that order is
                        // unspecified.
                        resultadoConsulta.Add(waMensagemDoChat);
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
        /// Inserts one message with all sixteen columns, using the Id the caller supplies. Any
        /// FbException, such as a constraint violation, is shown and swallowed, so the caller
        /// cannot tell whether the row was stored.
        /// </summary>
        public static void Add(WaMensagemDoChat wamensagemdochat)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {

                    conn.Open();
                    FbCommand addCmd = new FbCommand("insert into WaMensagemDoChat (Id, LicencaId, IdSerializedDoBot, Ack, IsMyContact, IsBusiness, Body, Content, FromIdSerialized, MensagemId, ChatIdSerialized, UrlFotoContato, SenderIdSerialized, Type, Data, ProcessadaPeloBot) values (@Id, @LicencaId, @IdSerializedDoBot, @Ack, @IsMyContact, @IsBusiness, @Body, @Content, @FromIdSerialized, @MensagemId, @ChatIdSerialized, @UrlFotoContato, @SenderIdSerialized, @Type, @Data, @ProcessadaPeloBot) ;", conn);
                    addCmd.CommandType = CommandType.Text;

                    addCmd.Parameters.Add("@Id", wamensagemdochat.Id);
                    addCmd.Parameters.Add("@LicencaId", wamensagemdochat.LicencaId);
                    addCmd.Parameters.Add("@IdSerializedDoBot", wamensagemdochat.IdSerializedDoBot);
                    addCmd.Parameters.Add("@Ack", wamensagemdochat.Ack);
                    // Booleans are written as 1 or 0, matching the == "1" test used when reading.
                    addCmd.Parameters.Add("@IsMyContact", wamensagemdochat.IsMyContact ? 1 : 0);
                    addCmd.Parameters.Add("@IsBusiness", wamensagemdochat.IsBusiness ? 1 : 0);
                    addCmd.Parameters.Add("@Body", wamensagemdochat.Body);
                    addCmd.Parameters.Add("@Content", wamensagemdochat.Content);
       addCmd.Parameters.Add("@FromIdSerialized", wamensagemdochat.FromIdSerialized);
                    addCmd.Parameters.Add("@MensagemId", wamensagemdochat.MensagemId);
         addCmd.Parameters.Add("@ChatIdSerialized", wamensagemdochat.ChatIdSerialized);
      addCmd.Parameters.Add("@UrlFotoContato", wamensagemdochat.UrlFotoContato);
              addCmd.Parameters.Add("@SenderIdSerialized", wamensagemdochat.SenderIdSerialized);
                    addCmd.Parameters.Add("@Type", wamensagemdochat.Type);
                    // An unset Data (DateTime.MinValue, 01/01/0001) is replaced by 01/01/1900, so
                    // such a message reads back with Data in 1900, not MinValue. Both literals
                    // have day and month equal to 1, so they parse the same under day-first and
                    // month-first cultures.
                    addCmd.Parameters.Add("@Data", wamensagemdochat.Data == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : wamensagemdochat.Data);
            addCmd.Parameters.Add("@ProcessadaPeloBot", wamensagemdochat.ProcessadaPeloBot ? 1 : 0);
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
        /// Overwrites every column except Id on the row whose Id matches. An Id with no row updates
        /// nothing and raises no error. Uses the same 1/0 and 1900 conversions as Add.
        /// </summary>
        public static void Update(WaMensagemDoChat wamensagemdochat)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {

                    conn.Open();
                    FbCommand updateCmd = new FbCommand("Update WaMensagemDoChat set  LicencaId = @LicencaId,  IdSerializedDoBot = @IdSerializedDoBot,  Ack = @Ack,  IsMyContact = @IsMyContact,  IsBusiness = @IsBusiness,  Body = @Body,  Content = @Content,  FromIdSerialized = @FromIdSerialized,  MensagemId = @MensagemId,  ChatIdSerialized = @ChatIdSerialized,  UrlFotoContato = @UrlFotoContato,  SenderIdSerialized = @SenderIdSerialized,  Type = @Type,  Data = @Data,  ProcessadaPeloBot = @ProcessadaPeloBot WHERE Id = @Id;", conn);
                    updateCmd.CommandType = CommandType.Text;
                    updateCmd.Parameters.Add("@Id", wamensagemdochat.Id);
                    updateCmd.Parameters.Add("@LicencaId", wamensagemdochat.LicencaId);
                    updateCmd.Parameters.Add("@IdSerializedDoBot", wamensagemdochat.IdSerializedDoBot);
                    updateCmd.Parameters.Add("@Ack", wamensagemdochat.Ack);
                    updateCmd.Parameters.Add("@IsMyContact", wamensagemdochat.IsMyContact ? 1 : 0);
                    updateCmd.Parameters.Add("@IsBusiness", wamensagemdochat.IsBusiness ? 1 : 0);
                    updateCmd.Parameters.Add("@Body", wamensagemdochat.Body);
                    updateCmd.Parameters.Add("@Content", wamensagemdochat.Content);
                    updateCmd.Parameters.Add("@FromIdSerialized", wamensagemdochat.FromIdSerialized);
                    updateCmd.Parameters.Add("@MensagemId", wamensagemdochat.MensagemId);
                    updateCmd.Parameters.Add("@ChatIdSerialized", wamensagemdochat.ChatIdSerialized);
                    updateCmd.Parameters.Add("@UrlFotoContato", wamensagemdochat.UrlFotoContato);
                    updateCmd.Parameters.Add("@SenderIdSerialized", wamensagemdochat.SenderIdSerialized);
                    updateCmd.Parameters.Add("@Type", wamensagemdochat.Type);
                    updateCmd.Parameters.Add("@Data", wamensagemdochat.Data == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : wamensagemdochat.Data);
                    updateCmd.Parameters.Add("@ProcessadaPeloBot", wamensagemdochat.ProcessadaPeloBot ? 1 : 0);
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
        /// Deletes the message row by Id. A missing Id is a silent no-op, and the statement touches
        /// only WaMensagemDoChat.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {

                    conn.Open();
                    FbCommand removeCmd = new FbCommand("DELETE FROM WaMensagemDoChat WHERE Id = @Id; ", conn);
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
