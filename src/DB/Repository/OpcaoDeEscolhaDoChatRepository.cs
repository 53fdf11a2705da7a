/*
 * Maps rows of the OpcaoDeEscolhaDoChat table in a Firebird database to OpcaoDeEscolhaDoChat
 * objects and back, through static read, insert, update and delete methods. Each method takes the
 * shared instance from GetInstancia and asks it for a fresh connection built from the
 * ConnectionLocalBot connection string. It then runs one SQL statement and closes the connection
 * before returning. An FbException is shown in a message box instead of being thrown, so reads
 * return null and writes simply return. Any other exception reaches the caller, such as a parse
 * failure while mapping a row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using FirebirdSql.Data.FirebirdClient;
using BootWhats.Model;


namespace BootWhats.DB.Repository

{
    public class OpcaoDeEscolhaDoChatRepository
    {
        /// <summary>
        /// Created once when the type is initialized; it holds no fields, so its only use is to
        /// give the static methods access to GetConexao.
        /// </summary>
        private static readonly OpcaoDeEscolhaDoChatRepository InstanciaFireBird = new OpcaoDeEscolhaDoChatRepository();

        /// <summary>
        /// Internal, so code outside this assembly cannot create instances, though code inside it
        /// still can.
        /// </summary>
        internal OpcaoDeEscolhaDoChatRepository()
        { }

        public static OpcaoDeEscolhaDoChatRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Returns a new, unopened connection on every call; the caller owns it and must open and
        /// dispose it, which each method here does inside a using block.
        /// </summary>
        public FbConnection GetConexao()
        {
            // If no entry named ConnectionLocalBot exists, the indexer yields null and ToString
            // throws NullReferenceException; this runs before any try block, so it reaches the
            // caller.
            string strConn = ConfigurationManager.ConnectionStrings["ConnectionLocalBot"].ToString();

            return new FbConnection(strConn);
        }

        /// <summary>
        /// When no row matches, this returns a default-constructed object rather than null, so a
        /// caller has to inspect its fields to tell a miss from a hit. Null means only that
        /// Firebird reported an error.
        /// </summary>
        public static OpcaoDeEscolhaDoChat GetById(Guid id)
        {
            OpcaoDeEscolhaDoChat OpcaoDeEscolhaDoChat = new OpcaoDeEscolhaDoChat();

            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string strsql = "Select * from OpcaoDeEscolhaDoChat where Id = @Id";

                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.Parameters.Add("@Id", id);
                    FbDataReader dr = cmd.ExecuteReader();

                    // Each pass overwrites the result, so only the last row read is kept; a unique
                    // Id gives at most one.
                    while (dr.Read())
                    {
                        OpcaoDeEscolhaDoChat novoOpcaoDeEscolhaDoChat = new OpcaoDeEscolhaDoChat();
                        // A NULL column turns into an empty string through ToString, and the Guid
                        // constructor rejects that with FormatException. That is not an
                        // FbException, so it leaves the method uncaught, and the same holds for
                        // the integer columns below.
                        novoOpcaoDeEscolhaDoChat.Id = new Guid(dr["Id"].ToString());
                        novoOpcaoDeEscolhaDoChat.IdOpcaoDeEscolhaPai = new Guid(dr["IdOpcaoDeEscolhaPai"].ToString());
                        novoOpcaoDeEscolhaDoChat.LicencaId = new Guid(dr["LicencaId"].ToString());
                        novoOpcaoDeEscolhaDoChat.Mensagem = dr["Mensagem"].ToString();
                        // The value is read as text and parsed, so the column must hold a whole
                        // number within int range.
                        novoOpcaoDeEscolhaDoChat.Escolha = Convert.ToInt32(dr["Escolha"].ToString());
                        novoOpcaoDeEscolhaDoChat.NivelOpcaoDaEscolha = Convert.ToInt32(dr["NivelOpcaoDaEscolha"].ToString());
                        novoOpcaoDeEscolhaDoChat.AcaoOpcaoDeEscolhaDoChat = (dr["AcaoOpcaoDeEscolhaDoChat"].ToString());
                        novoOpcaoDeEscolhaDoChat.Url = dr["Url"].ToString();
                        novoOpcaoDeEscolhaDoChat.CaminhoArquivo = dr["CaminhoArquivo"].ToString();
                        novoOpcaoDeEscolhaDoChat.Contato = dr["Contato"].ToString();
                       
                        OpcaoDeEscolhaDoChat = novoOpcaoDeEscolhaDoChat;
                    }

                    return OpcaoDeEscolhaDoChat;
                }
                catch (FbException ex)
                {
                    // The error is only displayed, not rethrown; showing it needs a Windows Forms
                    // environment.
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
                    conn.Close();
                    return null;
                }
                finally
                {
                    // Runs on both the normal return and the catch path; the using block then
                    // disposes the connection as well.
                    conn.Close();
                }
            }
        }
        
        /// <summary>
        /// The query text is appended verbatim after the table name, so it must be a complete SQL
        /// tail such as a WHERE or ORDER BY clause.
        /// </summary>
        public static List<OpcaoDeEscolhaDoChat> GetListAll(string query = "")
        {
            List<OpcaoDeEscolhaDoChat> OpcaoDeEscolhaDoChats = new List<OpcaoDeEscolhaDoChat>();

            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();

                    // An empty query reads the whole table. A null query also differs from "" but
                    // concatenates as nothing, so it too reads every row.
                    string strsql = query != "" ? "Select * from OpcaoDeEscolhaDoChat " + query : "Select* from  OpcaoDeEscolhaDoChat";

                    FbCommand cmd = new FbCommand(strsql, conn);
                    FbDataReader dr = cmd.ExecuteReader();

                    // Each row is mapped with the same column rules as GetById; when nothing
                    // matches, the loop never runs and an empty list is returned.
                    while (dr.Read())
                    {
                        OpcaoDeEscolhaDoChat novoOpcaoDeEscolhaDoChat = new OpcaoDeEscolhaDoChat();
                        
                        novoOpcaoDeEscolhaDoChat.Id = new Guid(dr["Id"].ToString());
                        novoOpcaoDeEscolhaDoChat.IdOpcaoDeEscolhaPai = new Guid(dr["IdOpcaoDeEscolhaPai"].ToString());
                        novoOpcaoDeEscolhaDoChat.LicencaId = new Guid(dr["LicencaId"].ToString());
                        novoOpcaoDeEscolhaDoChat.Mensagem = dr["Mensagem"].ToString();
                        novoOpcaoDeEscolhaDoChat.Escolha = Convert.ToInt32(dr["Escolha"].ToString());
                        novoOpcaoDeEscolhaDoChat.NivelOpcaoDaEscolha = Convert.ToInt32(dr["NivelOpcaoDaEscolha"].ToString());
                        novoOpcaoDeEscolhaDoChat.AcaoOpcaoDeEscolhaDoChat = (dr["AcaoOpcaoDeEscolhaDoChat"].ToString());
                        novoOpcaoDeEscolhaDoChat.Url = dr["Url"].ToString();
                        novoOpcaoDeEscolhaDoChat.CaminhoArquivo = dr["CaminhoArquivo"].ToString();
                        novoOpcaoDeEscolhaDoChat.Contato = dr["Contato"].ToString();
                        
                        OpcaoDeEscolhaDoChats.Add(novoOpcaoDeEscolhaDoChat);
                    }

                    return OpcaoDeEscolhaDoChats;
                }
                catch (FbException ex)
                {
                    // Returning null here lets a caller tell a failed read from an empty result.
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
        /// Id is not generated here, so the caller must supply a value not already in the table. A
        /// duplicate makes the insert fail, and that failure is only reported on screen.
        /// </summary>
        public static void Add(OpcaoDeEscolhaDoChat opcaodeescolhadochat)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    // Column list and value list are in the same order; a new property has to be
                    // added to both and bound below.
                    string strsql = "insert into OpcaoDeEscolhaDoChat (Id, IdOpcaoDeEscolhaPai, LicencaId, Mensagem, Escolha, NivelOpcaoDaEscolha, AcaoOpcaoDeEscolhaDoChat, Url, CaminhoArquivo, Contato) values (@Id, @IdOpcaoDeEscolhaPai, @LicencaId, @Mensagem, @Escolha, @NivelOpcaoDaEscolha, @AcaoOpcaoDeEscolhaDoChat, @Url, @CaminhoArquivo, @Contato) ;";
                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@Id", opcaodeescolhadochat.Id);
                    cmd.Parameters.Add("@IdOpcaoDeEscolhaPai", opcaodeescolhadochat.IdOpcaoDeEscolhaPai);
                    cmd.Parameters.Add("@LicencaId", opcaodeescolhadochat.LicencaId);
                    cmd.Parameters.Add("@Mensagem", opcaodeescolhadochat.Mensagem);
                    cmd.Parameters.Add("@Escolha", opcaodeescolhadochat.Escolha);
                    cmd.Parameters.Add("@NivelOpcaoDaEscolha", opcaodeescolhadochat.NivelOpcaoDaEscolha);
                    cmd.Parameters.Add("@AcaoOpcaoDeEscolhaDoChat", opcaodeescolhadochat.AcaoOpcaoDeEscolhaDoChat);
                    cmd.Parameters.Add("@Url", opcaodeescolhadochat.Url);
                    cmd.Parameters.Add("@CaminhoArquivo", opcaodeescolhadochat.CaminhoArquivo);
                    cmd.Parameters.Add("@Contato", opcaodeescolhadochat.Contato);
                    cmd.ExecuteNonQuery();

                }
                catch (FirebirdSql.Data.FirebirdClient.FbException ex)
                {
                    // The exception is absorbed after the message, so the method returns normally
                    // even when nothing was saved.
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites every non-key column of the row whose Id equals the object's Id; if no row
        /// has that Id, nothing changes and no error is raised.
        /// </summary>
        public static void Update(OpcaoDeEscolhaDoChat opcaodeescolhadochat)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string strsql = "Update OpcaoDeEscolhaDoChat set  IdOpcaoDeEscolhaPai = @IdOpcaoDeEscolhaPai,  LicencaId = @LicencaId,  Mensagem = @Mensagem,  Escolha = @Escolha,  NivelOpcaoDaEscolha = @NivelOpcaoDaEscolha,  AcaoOpcaoDeEscolhaDoChat = @AcaoOpcaoDeEscolhaDoChat,  Url = @Url,  CaminhoArquivo = @CaminhoArquivo,  Contato = @Contato WHERE Id = @Id;";
                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@Id", opcaodeescolhadochat.Id);
                    cmd.Parameters.Add("@IdOpcaoDeEscolhaPai", opcaodeescolhadochat.IdOpcaoDeEscolhaPai);
                    cmd.Parameters.Add("@LicencaId", opcaodeescolhadochat.LicencaId);
                    cmd.Parameters.Add("@Mensagem", opcaodeescolhadochat.Mensagem);
                    cmd.Parameters.Add("@Escolha", opcaodeescolhadochat.Escolha);
                    cmd.Parameters.Add("@NivelOpcaoDaEscolha", opcaodeescolhadochat.NivelOpcaoDaEscolha);
                    cmd.Parameters.Add("@AcaoOpcaoDeEscolhaDoChat", opcaodeescolhadochat.AcaoOpcaoDeEscolhaDoChat);
                    cmd.Parameters.Add("@Url", opcaodeescolhadochat.Url);
                    cmd.Parameters.Add("@CaminhoArquivo", opcaodeescolhadochat.CaminhoArquivo);
                    cmd.Parameters.Add("@Contato", opcaodeescolhadochat.Contato);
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
        /// An Id with no matching row deletes nothing and reports nothing.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string strsql = "DELETE FROM OpcaoDeEscolhaDoChat WHERE Id = @Id; ";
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
