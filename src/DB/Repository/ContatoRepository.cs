/*
 * Reads and writes rows of the Firebird table Contato, copying the table's nineteen columns
 * one-to-one onto the Contato model's properties. Each static method gets a new FbConnection
 * through the singleton's GetConexao, opens it, runs one command and closes it, so no connection
 * or transaction is shared between calls. When an FbException occurs, the user sees its message in
 * a message box instead of the exception being thrown: the read methods then return null, and the
 * write methods return normally. Unset dates are written as 01/01/1900 rather than as DateTime's
 * default value.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;

namespace BootWhats.DB.Repository
{
    public class ContatoRepository
    {
        /// <summary>
        /// The one instance, created when the type is initialized. The static methods use it only
        /// to reach GetConexao, so it holds no state of its own.
        /// </summary>
        private static readonly ContatoRepository InstanciaFireBird = new ContatoRepository();

        /// <summary>
        /// Internal rather than private, so other code in the same assembly can still create
        /// instances; they behave the same, since the class keeps no per-instance state.
        /// </summary>
        internal ContatoRepository() { }

        public static ContatoRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Builds a new, unopened connection on each call from the ConnectionLocal entry of the
        /// application configuration; the caller owns it and must open and dispose it. If that
        /// entry is missing, the indexer returns null and the ToString call throws.
        /// </summary>
        public FbConnection GetConexao()
        {
            var connectionstring = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
            return new FbConnection(connectionstring);
        }

        /// <summary>
        /// Returns the matching Contato when a row has this Id. When no row matches, it returns the
        /// Contato constructed at the top. After a database error it returns null, so callers have
        /// three outcomes to handle.
        /// </summary>
        public static Contato GetById(Guid id)
        {
            Contato contato = new Contato();

            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    string strQuery = "Select * from Contato where Id = @Id";
                    FbCommand cmd = new FbCommand(strQuery, conexao);
                    // The id is sent as a command parameter, so its value is never spliced into
                    // the SQL text.
                    cmd.Parameters.Add("@Id", id);
                    FbDataReader dr = cmd.ExecuteReader();

                    // Each row read replaces contato, so if more than one row matched, only the
                    // last row read is returned.
                    while (dr.Read())
                        {                                
                        // Every column is read as text and then converted: Guid columns through
                        // the Guid string constructor and dates through Convert.ToDateTime in the
                        // current culture. A NULL column becomes an empty string, which both
                        // conversions reject with a FormatException; the FbException handler below
                        // does not catch it, so it reaches the caller.
                        Contato contato1 = new Contato()
                        {
                            Id = new Guid(dr["Id"].ToString()),
                            EntidadeId = new Guid(dr["EntidadeId"].ToString()),
                            LicencaId = new Guid(dr["LicencaId"].ToString()),
                            EmailContatoEstaCadastado = dr["EmailContatoEstaCadastado"].ToString(),
                            ContatoGooglepersonid = dr["ContatoGooglepersonid"].ToString(),
                            Etag = dr["Etag"].ToString(),
                            Tratamento = dr["Tratamento"].ToString(),
                            NomeCompleto = dr["NomeCompleto"].ToString(),
                            Cognome = dr["Cognome"].ToString(),
                            Telefone01 = dr["Telefone01"].ToString(),
                            Telefone01Tipo = dr["Telefone01Tipo"].ToString(),
                            Telefone02 = dr["Telefone02"].ToString(),
                            Telefone02Tipo = dr["Telefone02Tipo"].ToString(),
                            Telefone03 = dr["Telefone03"].ToString(),
                            Telefone03Tipo = dr["Telefone03Tipo"].ToString(),
                            Telefone04 = dr["Telefone04"].ToString(),
                            Telefone04Tipo = dr["Telefone04Tipo"].ToString(),
                            DataCadastro = Convert.ToDateTime(dr["DataCadastro"].ToString()),
                            AtualizacaoData = Convert.ToDateTime(dr["AtualizacaoData"].ToString()),
                        };
                        contato = contato1;
                    }
                    return contato;
                }
                catch (FbException ex)
                {
					// The user sees the driver's message, while the caller only receives null.
					MessageBox.Show("Erro: " + ex.Message);
					conexao.Close();
                    return null;
                }
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Returns every row of Contato, or only the rows chosen by query, which is appended
        /// verbatim after the table name and so must start with a clause such as WHERE or ORDER BY.
        /// No matching rows gives an empty list and a database error gives null, so callers must
        /// tell the two apart.
        /// </summary>
        public static List<Contato> GetListAll(string query = "")
        {
            List<Contato> listContato = new List<Contato>();

            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    // Example: query "order by NomeCompleto" yields "Select * from Contato order
                    // by NomeCompleto", while the empty default reads the whole table. Any values
                    // written inside query become part of the SQL text rather than parameters.
                    string strQuery = query != "" ? "Select * from Contato " + query : "Select* from  Contato";
                    FbCommand cmd = new FbCommand(strQuery, conexao);
                    FbDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        // This is the same column-to-property mapping as in GetById. A column
                        // added to the table has to be added there, here, and in the column lists
                        // of Add and Update.
                        Contato contato = new Contato()
                        {
                            Id = new Guid(dr["Id"].ToString()),
                            EntidadeId = new Guid(dr["EntidadeId"].ToString()),
                            LicencaId = new Guid(dr["LicencaId"].ToString()),
                            EmailContatoEstaCadastado = dr["EmailContatoEstaCadastado"].ToString(),
                            ContatoGooglepersonid = dr["ContatoGooglepersonid"].ToString(),
                            Etag = dr["Etag"].ToString(),
                            Tratamento = dr["Tratamento"].ToString(),
                            NomeCompleto = dr["NomeCompleto"].ToString(),
                            Cognome = dr["Cognome"].ToString(),
                            Telefone01 = dr["Telefone01"].ToString(),
                            Telefone01Tipo = dr["Telefone01Tipo"].ToString(),
                            Telefone02 = dr["Telefone02"].ToString(),
                            Telefone02Tipo = dr["Telefone02Tipo"].ToString(),
                            Telefone03 = dr["Telefone03"].ToString(),
                            Telefone03Tipo = dr["Telefone03Tipo"].ToString(),
                            Telefone04 = dr["Telefone04"].ToString(),
                            Telefone04Tipo = dr["Telefone04Tipo"].ToString(),
                            DataCadastro = Convert.ToDateTime(dr["DataCadastro"].ToString()),
                            AtualizacaoData = Convert.ToDateTime(dr["AtualizacaoData"].ToString()),
                        };
                        // Rows are added in the order the reader returns them, which is only
                        // defined when query includes an ORDER BY.
                        listContato.Add(contato);
                    }
                    return listContato;
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
					conexao.Close();
                    return null;
                }
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Inserts one row from all nineteen properties, including the Id exactly as the model
        /// holds it, so the caller must assign the Id first. An FbException is shown in a message
        /// box and swallowed, so the method returns normally whether or not the row was written.
        /// </summary>
        public static void Add(Contato contato)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand cmd = new FbCommand("insert into Contato (Id, EntidadeId, LicencaId, EmailContatoEstaCadastado, ContatoGooglepersonid, Etag, Tratamento, NomeCompleto, Cognome, Telefone01, Telefone01Tipo, Telefone02, Telefone02Tipo, Telefone03, Telefone03Tipo, Telefone04, Telefone04Tipo, DataCadastro, AtualizacaoData) values (@Id, @EntidadeId, @LicencaId, @EmailContatoEstaCadastado, @ContatoGooglepersonid, @Etag, @Tratamento, @NomeCompleto, @Cognome, @Telefone01, @Telefone01Tipo, @Telefone02, @Telefone02Tipo, @Telefone03, @Telefone03Tipo, @Telefone04, @Telefone04Tipo, @DataCadastro, @AtualizacaoData) ;", conexao)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.Add("@Id", contato.Id);
                    cmd.Parameters.Add("@EntidadeId", contato.EntidadeId);
                    cmd.Parameters.Add("@LicencaId", contato.LicencaId);
                    cmd.Parameters.Add("@EmailContatoEstaCadastado", contato.EmailContatoEstaCadastado);
                    cmd.Parameters.Add("@ContatoGooglepersonid", contato.ContatoGooglepersonid);
                    cmd.Parameters.Add("@Etag", contato.Etag);
                    cmd.Parameters.Add("@Tratamento", contato.Tratamento);
                    cmd.Parameters.Add("@NomeCompleto", contato.NomeCompleto);
                    cmd.Parameters.Add("@Cognome", contato.Cognome);
                    cmd.Parameters.Add("@Telefone01", contato.Telefone01);
                    cmd.Parameters.Add("@Telefone01Tipo", contato.Telefone01Tipo);
                    cmd.Parameters.Add("@Telefone02", contato.Telefone02);
                    cmd.Parameters.Add("@Telefone02Tipo", contato.Telefone02Tipo);
                    cmd.Parameters.Add("@Telefone03", contato.Telefone03);
                    cmd.Parameters.Add("@Telefone03Tipo", contato.Telefone03Tipo);
                    cmd.Parameters.Add("@Telefone04", contato.Telefone04);
                    cmd.Parameters.Add("@Telefone04Tipo", contato.Telefone04Tipo);
                    // A DateTime left at its default value (midnight, 01/01/0001) is replaced by
                    // 01/01/1900; any other value is written unchanged. Both the day and the month
                    // are 01, so the literal parses to the same date in day-first and month-first
                    // cultures. Example: an unset DataCadastro is stored as 1900-01-01, and a
                    // later GetById returns that date, not the default.
                    cmd.Parameters.Add("@DataCadastro", contato.DataCadastro == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contato.DataCadastro);
                    // Applies the same default-date substitution to AtualizacaoData.
                    cmd.Parameters.Add("@AtualizacaoData", contato.AtualizacaoData == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contato.AtualizacaoData);
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
				}
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites every column except Id in the row whose Id equals contato.Id, so properties
        /// the caller left unset also replace the stored values. If no row has that Id, the
        /// statement changes nothing and no error is raised.
        /// </summary>
        public static void Update(Contato contato)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand cmd = new FbCommand("Update Contato set "
                        + " EntidadeId = @EntidadeId, "
                        + " LicencaId = @LicencaId, "
                        + " EmailContatoEstaCadastado = @EmailContatoEstaCadastado, "
                        + " ContatoGooglepersonid = @ContatoGooglepersonid, "
                        + " Etag = @Etag, "
                        + " Tratamento = @Tratamento, "
                        + " NomeCompleto = @NomeCompleto, "
                        + " Cognome = @Cognome, "
                        + " Telefone01 = @Telefone01, "
                        + " Telefone01Tipo = @Telefone01Tipo, "
                        + " Telefone02 = @Telefone02, "
                        + " Telefone02Tipo = @Telefone02Tipo, "
                        + " Telefone03 = @Telefone03, "
                        + " Telefone03Tipo = @Telefone03Tipo, "
                        + " Telefone04 = @Telefone04, "
                        + " Telefone04Tipo = @Telefone04Tipo, "
                        + " DataCadastro = @DataCadastro, "
                        + " AtualizacaoData = @AtualizacaoData WHERE Id = @Id;", conexao)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.Add("@Id", contato.Id);
                    cmd.Parameters.Add("@EntidadeId", contato.EntidadeId);
                    cmd.Parameters.Add("@LicencaId", contato.LicencaId);
                    cmd.Parameters.Add("@EmailContatoEstaCadastado", contato.EmailContatoEstaCadastado);
                    cmd.Parameters.Add("@ContatoGooglepersonid", contato.ContatoGooglepersonid);
                    cmd.Parameters.Add("@Etag", contato.Etag);
                    cmd.Parameters.Add("@Tratamento", contato.Tratamento);
                    cmd.Parameters.Add("@NomeCompleto", contato.NomeCompleto);
                    cmd.Parameters.Add("@Cognome", contato.Cognome);
                    cmd.Parameters.Add("@Telefone01", contato.Telefone01);
                    cmd.Parameters.Add("@Telefone01Tipo", contato.Telefone01Tipo);
                    cmd.Parameters.Add("@Telefone02", contato.Telefone02);
                    cmd.Parameters.Add("@Telefone02Tipo", contato.Telefone02Tipo);
                    cmd.Parameters.Add("@Telefone03", contato.Telefone03);
                    cmd.Parameters.Add("@Telefone03Tipo", contato.Telefone03Tipo);
                    cmd.Parameters.Add("@Telefone04", contato.Telefone04);
                    cmd.Parameters.Add("@Telefone04Tipo", contato.Telefone04Tipo);
                    // Same substitution as in Add: an unset date replaces the stored date with
                    // 01/01/1900.
                    cmd.Parameters.Add("@DataCadastro", contato.DataCadastro == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contato.DataCadastro);
                    cmd.Parameters.Add("@AtualizacaoData", contato.AtualizacaoData == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contato.AtualizacaoData);
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
				}
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the row with this Id. An unknown Id deletes nothing and is not reported to the
        /// caller.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand cmd = new FbCommand("DELETE FROM Contato WHERE Id = @Id; ", conexao)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.Add("@Id", id);
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
				}
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Deletes every row of Contato, since the statement has no WHERE clause. An FbException is
        /// only shown in a message box, so the caller cannot tell whether the rows were removed.
        /// </summary>
        public static void RemoveAll()
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand cmd = new FbCommand("DELETE FROM Contato ", conexao)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
				}
                finally
                {
                    conexao.Close();
                }
            }
        }

    }
}
