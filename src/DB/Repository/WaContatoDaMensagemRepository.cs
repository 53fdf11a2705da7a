/*
 * Persists WaContatoDaMensagem records in the Firebird table of the same name. Each record holds
 * an Id, a Guid field MensagemDoChatDoWaId and two name strings. Static methods get a new
 * connection per call from the shared instance, run one SQL statement and close the connection in
 * a finally block. Reads map columns by name into new objects, and writes bind the four properties
 * as named parameters. An FbException shows a message box and is not rethrown, so GetById and
 * GetListAll return null and Add, Update and Remove return as if they succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using FirebirdSql.Data.FirebirdClient;
using BootWhats.Model;


namespace BootWhats.DB.Repository

{
    public class WaContatoDaMensagemRepository
    {
        /// <summary>
        /// Single instance built at type initialization; it has no fields and serves only to supply
        /// connections.
        /// </summary>
        private static readonly WaContatoDaMensagemRepository InstanciaFireBird = new WaContatoDaMensagemRepository();

        internal WaContatoDaMensagemRepository()
        { }

        public static WaContatoDaMensagemRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        public FbConnection GetConexao()
        {
            // When ConnectionLocalBot is absent from configuration, the indexer yields null and
            // ToString throws before any try block.
            string strConn = ConfigurationManager.ConnectionStrings["ConnectionLocalBot"].ToString();

            return new FbConnection(strConn);
        }

        /// <summary>
        /// With no matching row, the result is a default-constructed object, not null.
        /// </summary>
        public static WaContatoDaMensagem GetById(Guid id)
        {
            WaContatoDaMensagem WaContatoDaMensagem = new WaContatoDaMensagem();

            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string strsql = "Select * from WaContatoDaMensagem where Id = @Id";

                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.Parameters.Add("@Id", id);
                    FbDataReader dr = cmd.ExecuteReader();

                    // The loop overwrites the result on each row, so with duplicate Ids the last
                    // one read wins.
                    while (dr.Read())
                    {
                        WaContatoDaMensagem novoWaContatoDaMensagem = new WaContatoDaMensagem();
                        novoWaContatoDaMensagem.Id = new Guid(dr["Id"].ToString());
                        // A NULL here becomes "" and makes the Guid constructor throw
                        // FormatException, which escapes the FbException handler.
                        novoWaContatoDaMensagem.MensagemDoChatDoWaId = new Guid(dr["MensagemDoChatDoWaId"].ToString());
                        // NULL names come back as empty strings, so a missing name and an empty
                        // one cannot be told apart after reading.
                        novoWaContatoDaMensagem.NomeFormatado = dr["NomeFormatado"].ToString();
                        novoWaContatoDaMensagem.NomeVerificado = dr["NomeVerificado"].ToString();
                       
                        WaContatoDaMensagem = novoWaContatoDaMensagem;
                    }

                    return WaContatoDaMensagem;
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
        /// The query string is concatenated after the table name without change, so it must be
        /// valid SQL continuing "Select * from WaContatoDaMensagem ".
        /// </summary>
        public static List<WaContatoDaMensagem> GetListAll(string query = "")
        {
            List<WaContatoDaMensagem> WaContatoDaMensagems = new List<WaContatoDaMensagem>();

            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();

                    // Both "" and null select the whole table, since null adds nothing to the
                    // concatenated text.
                    string strsql = query != "" ? "Select * from WaContatoDaMensagem " + query : "Select* from  WaContatoDaMensagem";

                    FbCommand cmd = new FbCommand(strsql, conn);
                    FbDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        WaContatoDaMensagem novoWaContatoDaMensagem = new WaContatoDaMensagem();
                        
                        novoWaContatoDaMensagem.Id = new Guid(dr["Id"].ToString());
                        novoWaContatoDaMensagem.MensagemDoChatDoWaId = new Guid(dr["MensagemDoChatDoWaId"].ToString());
                        novoWaContatoDaMensagem.NomeFormatado = dr["NomeFormatado"].ToString();
                        novoWaContatoDaMensagem.NomeVerificado = dr["NomeVerificado"].ToString();
                        
                        WaContatoDaMensagems.Add(novoWaContatoDaMensagem);
                    }

                    // Empty table or filter gives an empty list; null signals a database error.
                    return WaContatoDaMensagems;
                }
                catch (FbException ex)
                {
                    // Closing here is repeated by the finally block.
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
        /// The caller supplies Id; an existing Id makes the insert fail, and that failure only
        /// appears in the message box.
        /// </summary>
        public static void Add(WaContatoDaMensagem wacontatodamensagem)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    // Columns and values are listed in the same order, each bound by name below.
                    string strsql = "insert into WaContatoDaMensagem (Id, MensagemDoChatDoWaId, NomeFormatado, NomeVerificado) values (@Id, @MensagemDoChatDoWaId, @NomeFormatado, @NomeVerificado) ;";
                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@Id", wacontatodamensagem.Id);
                    cmd.Parameters.Add("@MensagemDoChatDoWaId", wacontatodamensagem.MensagemDoChatDoWaId);
                    cmd.Parameters.Add("@NomeFormatado", wacontatodamensagem.NomeFormatado);
                    cmd.Parameters.Add("@NomeVerificado", wacontatodamensagem.NomeVerificado);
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
        /// Updates the three non-key columns of the row matching the object's Id; an unknown Id
        /// affects no row and raises nothing.
        /// </summary>
        public static void Update(WaContatoDaMensagem wacontatodamensagem)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string strsql = "Update WaContatoDaMensagem set  MensagemDoChatDoWaId = @MensagemDoChatDoWaId,  NomeFormatado = @NomeFormatado,  NomeVerificado = @NomeVerificado WHERE Id = @Id;";
                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@Id", wacontatodamensagem.Id);
                    cmd.Parameters.Add("@MensagemDoChatDoWaId", wacontatodamensagem.MensagemDoChatDoWaId);
                    cmd.Parameters.Add("@NomeFormatado", wacontatodamensagem.NomeFormatado);
                    cmd.Parameters.Add("@NomeVerificado", wacontatodamensagem.NomeVerificado);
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
        /// Removes the row with this Id; nothing is reported when no row matches.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    string strsql = "DELETE FROM WaContatoDaMensagem WHERE Id = @Id; ";
                    FbCommand cmd = new FbCommand(strsql, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@Id", id);
                    cmd.ExecuteNonQuery();
                }
                catch (FirebirdSql.Data.FirebirdClient.FbException ex)
                {
                    // The error is displayed and absorbed, so the caller sees a normal return.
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
