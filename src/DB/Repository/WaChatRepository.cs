/*
 * Stores and loads WaChat records in the WaChat table of the Firebird database named by the
 * ConnectionLocalBot connection string. Each static method opens, uses and closes its own
 * connection, obtained through the shared instance. Reads map each row column by column: Guid
 * columns are parsed from text, flags are true only when the stored text is "1", and the
 * last-message date is parsed from its text form. Writes store flags as 1 or 0 and replace an
 * unset date with a fixed substitute before binding. FbException is displayed in a message box and
 * absorbed, so reads return null and writes return silently.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using FirebirdSql.Data.FirebirdClient;
using BootWhats.Model;


namespace BootWhats.DB.Repository

{
    public class WaChatRepository
    {
        /// <summary>
        /// Created once at type initialization and carrying no state; the static methods use it
        /// only to reach GetConexao.
        /// </summary>
        private static readonly WaChatRepository InstanciaFireBird = new WaChatRepository();

        internal WaChatRepository()
        { }

        public static WaChatRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Each call builds a separate unopened connection, so no connection is shared between
        /// calls.
        /// </summary>
        public FbConnection GetConexao()
        {
            // A missing ConnectionLocalBot entry makes the indexer return null, and ToString then
            // throws outside any try block.
            string strConn = ConfigurationManager.ConnectionStrings["ConnectionLocalBot"].ToString();

            return new FbConnection(strConn);
        }

        /// <summary>
        /// A missing Id yields a new, empty WaChat rather than null; null is returned only after an
        /// FbException.
        /// </summary>
        public static WaChat GetById(Guid id)
        {
            WaChat WaChat = new WaChat();

            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string strsql = "Select * from WaChat where Id = @Id";

                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.Parameters.Add("@Id", id);
                    FbDataReader dr = cmd.ExecuteReader();

                    // Only the last row read survives the loop.
                    while (dr.Read())
                    {
                        WaChat novoWaChat = new WaChat();
                        novoWaChat.Id = new Guid(dr["Id"].ToString());
                        novoWaChat.LicencaId = new Guid(dr["LicencaId"].ToString());
                        novoWaChat.IdSerializedDoBot = dr["IdSerializedDoBot"].ToString();
                        novoWaChat.IdSerialized = dr["IdSerialized"].ToString();
                        // The timestamp goes through its default text form and back, using the
                        // current culture both ways; that format has no fractions of a second, so
                        // they are lost. A NULL date becomes "", which Convert.ToDateTime rejects
                        // with FormatException, and that is not caught here.
                        novoWaChat.DataDaUltimaMensagem = Convert.ToDateTime(dr["DataDaUltimaMensagem"].ToString());
                        // Only the exact text "1" reads as true; 0, NULL (an empty string) or any
                        // other value reads as false.
                        novoWaChat.EmAtendimento = dr["EmAtendimento"].ToString() == "1";
                        novoWaChat.NivelOpcaoDaEscolhaFeita = Convert.ToInt32(dr["NivelOpcaoDaEscolhaFeita"].ToString());
                        // A NULL or malformed OpcaoDaEscolhaAtualId throws FormatException, which
                        // the FbException handler does not catch.
                        novoWaChat.OpcaoDaEscolhaAtualId = new Guid(dr["OpcaoDaEscolhaAtualId"].ToString());
                        novoWaChat.AtendiemntoPeloBot = dr["AtendiemntoPeloBot"].ToString() == "1";
                        novoWaChat.AtendimentoPeloUsuario = dr["AtendimentoPeloUsuario"].ToString() == "1";
                       
                        WaChat = novoWaChat;
                    }

                    return WaChat;
                }
                catch (FbException ex)
                {
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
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
        /// The query is appended after "Select * from WaChat ", so a caller passes a clause such as
        /// "where LicencaId = ..."; an empty or null query returns all rows.
        /// </summary>
        public static List<WaChat> GetListAll(string query = "")
        {
            List<WaChat> WaChats = new List<WaChat>();

            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();

                    string strsql = query != "" ? "Select * from WaChat " + query : "Select* from  WaChat";

                    FbCommand cmd = new FbCommand(strsql, conn);
                    FbDataReader dr = cmd.ExecuteReader();

                    // Mapping follows the same rules as GetById, including the "1" test for flags
                    // and the text round trip for the date.
                    while (dr.Read())
                    {
                        WaChat novoWaChat = new WaChat();
                        
                        novoWaChat.Id = new Guid(dr["Id"].ToString());
                        novoWaChat.LicencaId = new Guid(dr["LicencaId"].ToString());
                        novoWaChat.IdSerializedDoBot = dr["IdSerializedDoBot"].ToString();
                        novoWaChat.IdSerialized = dr["IdSerialized"].ToString();
                        novoWaChat.DataDaUltimaMensagem = Convert.ToDateTime(dr["DataDaUltimaMensagem"].ToString());
                        novoWaChat.EmAtendimento = dr["EmAtendimento"].ToString() == "1";
                        novoWaChat.NivelOpcaoDaEscolhaFeita = Convert.ToInt32(dr["NivelOpcaoDaEscolhaFeita"].ToString());
                        novoWaChat.OpcaoDaEscolhaAtualId = new Guid(dr["OpcaoDaEscolhaAtualId"].ToString());
                        novoWaChat.AtendiemntoPeloBot = dr["AtendiemntoPeloBot"].ToString() == "1";
                        novoWaChat.AtendimentoPeloUsuario = dr["AtendimentoPeloUsuario"].ToString() == "1";
                        
                        WaChats.Add(novoWaChat);
                    }

                    // No matching rows gives an empty list; null is kept for a database error.
                    return WaChats;
                }
                catch (FbException ex)
                {
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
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
        /// The caller must set Id, since none is generated; a duplicate key fails inside Firebird
        /// and is only shown in a message box.
        /// </summary>
        public static void Add(WaChat wachat)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string strsql = "insert into WaChat (Id, LicencaId, IdSerializedDoBot, IdSerialized, DataDaUltimaMensagem, EmAtendimento, NivelOpcaoDaEscolhaFeita, OpcaoDaEscolhaAtualId, AtendiemntoPeloBot, AtendimentoPeloUsuario) values (@Id, @LicencaId, @IdSerializedDoBot, @IdSerialized, @DataDaUltimaMensagem, @EmAtendimento, @NivelOpcaoDaEscolhaFeita, @OpcaoDaEscolhaAtualId, @AtendiemntoPeloBot, @AtendimentoPeloUsuario) ;";
                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@Id", wachat.Id);
                    cmd.Parameters.Add("@LicencaId", wachat.LicencaId);
                    cmd.Parameters.Add("@IdSerializedDoBot", wachat.IdSerializedDoBot);
                    cmd.Parameters.Add("@IdSerialized", wachat.IdSerialized);
                    // Both parts of "01/01/0001" are 01, so it parses to the year-1 default
                    // whether the culture puts day or month first. A never-set date is therefore
                    // written as the fixed substitute, and any other value passes unchanged. After
                    // a later read the field holds the substitute, not the default, so tests for
                    // the default no longer match.
                    cmd.Parameters.Add("@DataDaUltimaMensagem", wachat.DataDaUltimaMensagem == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : wachat.DataDaUltimaMensagem);
                    // Flags are written as 1 or 0 to match the "1" comparison used when reading.
                    cmd.Parameters.Add("@EmAtendimento", wachat.EmAtendimento ? 1 : 0);
                    cmd.Parameters.Add("@NivelOpcaoDaEscolhaFeita", wachat.NivelOpcaoDaEscolhaFeita);
                    cmd.Parameters.Add("@OpcaoDaEscolhaAtualId", wachat.OpcaoDaEscolhaAtualId);
                    cmd.Parameters.Add("@AtendiemntoPeloBot", wachat.AtendiemntoPeloBot ? 1 : 0);
                    cmd.Parameters.Add("@AtendimentoPeloUsuario", wachat.AtendimentoPeloUsuario ? 1 : 0);
                    cmd.ExecuteNonQuery();

                }
                catch (FirebirdSql.Data.FirebirdClient.FbException ex)
                {
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Rewrites all non-key columns of the row with the object's Id; an unknown Id changes no
        /// row and raises no error.
        /// </summary>
        public static void Update(WaChat wachat)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string strsql = "Update WaChat set  LicencaId = @LicencaId,  IdSerializedDoBot = @IdSerializedDoBot,  IdSerialized = @IdSerialized,  DataDaUltimaMensagem = @DataDaUltimaMensagem,  EmAtendimento = @EmAtendimento,  NivelOpcaoDaEscolhaFeita = @NivelOpcaoDaEscolhaFeita,  OpcaoDaEscolhaAtualId = @OpcaoDaEscolhaAtualId,  AtendiemntoPeloBot = @AtendiemntoPeloBot,  AtendimentoPeloUsuario = @AtendimentoPeloUsuario WHERE Id = @Id;";
                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@Id", wachat.Id);
                    cmd.Parameters.Add("@LicencaId", wachat.LicencaId);
                    cmd.Parameters.Add("@IdSerializedDoBot", wachat.IdSerializedDoBot);
                    cmd.Parameters.Add("@IdSerialized", wachat.IdSerialized);
                    // Applies the same unset-date substitution as Add, so both write paths store
                    // the same value for a date that was never set.
                    cmd.Parameters.Add("@DataDaUltimaMensagem", wachat.DataDaUltimaMensagem == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : wachat.DataDaUltimaMensagem);
                    cmd.Parameters.Add("@EmAtendimento", wachat.EmAtendimento ? 1 : 0);
                    cmd.Parameters.Add("@NivelOpcaoDaEscolhaFeita", wachat.NivelOpcaoDaEscolhaFeita);
                    cmd.Parameters.Add("@OpcaoDaEscolhaAtualId", wachat.OpcaoDaEscolhaAtualId);
                    cmd.Parameters.Add("@AtendiemntoPeloBot", wachat.AtendiemntoPeloBot ? 1 : 0);
                    cmd.Parameters.Add("@AtendimentoPeloUsuario", wachat.AtendimentoPeloUsuario ? 1 : 0);
                    cmd.ExecuteNonQuery();

                }
                catch (FirebirdSql.Data.FirebirdClient.FbException ex)
                {
                    // The failure is absorbed here, so the caller cannot tell a failed update from
                    // a successful one.
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes by primary key; a missing Id deletes nothing, and database errors are shown but
        /// not passed on.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string strsql = "DELETE FROM WaChat WHERE Id = @Id; ";
                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@Id", id);
                    cmd.ExecuteNonQuery();
                }
                catch (FirebirdSql.Data.FirebirdClient.FbException ex)
                {
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        
        
    }
}
