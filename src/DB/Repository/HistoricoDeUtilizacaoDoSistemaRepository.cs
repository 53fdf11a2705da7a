/*
 * Reads and writes rows of the HistoricoDeUtilizacaoDoSistema table in a Firebird database through
 * static methods, using the connection string named DefaultConnection. Each static operation asks
 * the one shared instance for a brand-new FbConnection, opens it, runs a single command and closes
 * it in a finally block, so no connection or transaction is kept between calls. Reads map each
 * column by name into a HistoricoDeUtilizacaoDoSistema object, and writes bind the object's
 * properties as named parameters. Firebird errors are shown in a message box instead of being
 * thrown, so reads then return null and writes return normally.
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
    /// <summary>
    /// Holds no data besides the shared instance; every CRUD method is static and reaches the
    /// database only through GetInstancia().GetConexao().
    /// </summary>
    public class HistoricoDeUtilizacaoDoSistemaRepository
    {
        /// <summary>
        /// Created once, when the type is first used; GetInstancia hands out this same object, and
        /// it is only used to call GetConexao.
        /// </summary>
        private static readonly HistoricoDeUtilizacaoDoSistemaRepository InstanciaFireBird = new HistoricoDeUtilizacaoDoSistemaRepository();

        internal HistoricoDeUtilizacaoDoSistemaRepository() { }

        public static HistoricoDeUtilizacaoDoSistemaRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Returns a new, unopened connection on each call; the caller owns it and must open and
        /// dispose it, as each method here does with a using block. If the configuration has no
        /// DefaultConnection entry, the indexer yields null and ToString throws
        /// NullReferenceException.
        /// </summary>
        public FbConnection GetConexao()
        {
            // This repository reads DefaultConnection, while the other two repositories read
            // ConnectionLocal, so their tables can be in different databases.
            var connectionString = ConfigurationManager.ConnectionStrings["DefaultConnection"].ToString(); ;
            return new FbConnection(connectionString);
        }

        /// <summary>
        /// Returns the matching row, or the freshly built object from the first line when no row
        /// matches; null comes back only after a Firebird error.
        /// </summary>
        public static HistoricoDeUtilizacaoDoSistema GetById(Guid id)
        {
            // Kept as the fallback result, so a missing Id yields this new object rather than
            // null; callers must inspect its contents to detect not found.
            var historicodeutilizacaodosistema = new HistoricoDeUtilizacaoDoSistema();

            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    // The Guid is placed in the SQL as a quoted literal in its 36-character
                    // hyphenated text form, so the match works when the Id column stores that same
                    // text.
                    string query = string.Format("Select * from HistoricoDeUtilizacaoDoSistema where Id = '{0}'", id);
                    var consulta = new FbCommand(query, conecta);
                    var dados = consulta.ExecuteReader();
                    // If several rows share the Id, each overwrites the previous one and the last
                    // row read is returned. Every column goes through ToString and is parsed
                    // again: a NULL Id, date or quantity becomes an empty string, on which new
                    // Guid or Convert throws FormatException, and that exception is not caught
                    // here.
                    while (dados.Read())
                    {
                        HistoricoDeUtilizacaoDoSistema objhistoricodeutilizacaodosistema = new HistoricoDeUtilizacaoDoSistema()
                        {
                            Id = new Guid(dados["Id"].ToString()),
                            LicencaDeProdutoId = new Guid(dados["LicencaDeProdutoId"].ToString()),
                            Data = Convert.ToDateTime(dados["Data"].ToString()),
                            Log = dados["Log"].ToString(),
                            TipoDoLog = dados["TipoDoLog"].ToString(),
                            Quantidade = Convert.ToInt32(dados["Quantidade"].ToString()),
                        };
                        historicodeutilizacaodosistema = objhistoricodeutilizacaodosistema;
                    }
                    // Returning inside try still runs finally, so the connection is closed before
                    // the caller receives the object.
                    return historicodeutilizacaodosistema;
                }
                catch (FbException fe)
                {
                    // Only FbException is handled: the user sees its message and the method
                    // returns null; any other exception propagates after finally closes the
                    // connection.
                    MessageBox.Show("Erro: " + fe.Message);
                    conecta.Close();
                    return null;
                }
                finally
                {
                    conecta.Close();
                }
            }
        }

        /// <summary>
        /// The query argument is appended after the table name, so it must be a clause such as
        /// WHERE or ORDER BY, and it is sent as plain SQL text with no parameters.
        /// </summary>
        public static List<HistoricoDeUtilizacaoDoSistema> GetListAll(string query = "")
        {
            var listaDehistoricodeutilizacaodosistema = new List<HistoricoDeUtilizacaoDoSistema>();

            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();

                    // Example: GetListAll("where Quantidade > 5") runs Select * from
                    // HistoricoDeUtilizacaoDoSistema where Quantidade > 5, and the default empty
                    // string selects every row. A null query also passes the != "" test and
                    // concatenates as nothing, so it too selects every row.
                    string sql = query != "" ? "Select * from HistoricoDeUtilizacaoDoSistema " + query : "Select* from  HistoricoDeUtilizacaoDoSistema";

                    var consulta = new FbCommand(sql, conecta);
                    var dados = consulta.ExecuteReader();
                    // Rows are added in reader order; without an ORDER BY in query, the SQL leaves
                    // that order undefined.
                    while (dados.Read())
                    {
                        HistoricoDeUtilizacaoDoSistema objhistoricodeutilizacaodosistema = new HistoricoDeUtilizacaoDoSistema()
                        {
                            Id = new Guid(dados["Id"].ToString()),
                            LicencaDeProdutoId = new Guid(dados["LicencaDeProdutoId"].ToString()),
                            Data = Convert.ToDateTime(dados["Data"].ToString()),
                            Log = dados["Log"].ToString(),
                            TipoDoLog = dados["TipoDoLog"].ToString(),
                            Quantidade = Convert.ToInt32(dados["Quantidade"].ToString()),
                        };
                        listaDehistoricodeutilizacaodosistema.Add(objhistoricodeutilizacaodosistema);
                    }
                    // An empty table or a filter matching nothing gives an empty list; null only
                    // signals a Firebird error that was already shown.
                    return listaDehistoricodeutilizacaodosistema;
                }
                catch (FbException fe)
                {
                    MessageBox.Show("Erro: " + fe.Message);
                    conecta.Close();
                    return null;
                }
                finally
                {
                    conecta.Close();
                }
            }
        }

        /// <summary>
        /// Inserts one row from the object's properties; the caller must supply Id, since nothing
        /// here generates it. On a Firebird error such as a duplicate key the user sees a message
        /// box and the method returns normally, so the caller cannot tell success from failure.
        /// </summary>
        public static void Add(HistoricoDeUtilizacaoDoSistema historicodeutilizacaodosistema)
        {
            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    // Each @name in this text must get a parameter with the same name below, or
                    // the command fails.
                    var consulta = new FbCommand("insert into HistoricoDeUtilizacaoDoSistema (Id, LicencaDeProdutoId, Data, Log, TipoDoLog, Quantidade) values (@Id, @LicencaDeProdutoId, @Data, @Log, @TipoDoLog, @Quantidade) ;", conecta)
                    {
                        CommandType = CommandType.Text
                    };

                    consulta.Parameters.Add("@Id", historicodeutilizacaodosistema.Id);
                    consulta.Parameters.Add("@LicencaDeProdutoId", historicodeutilizacaodosistema.LicencaDeProdutoId);
                    // A Data still at the DateTime default (1 January of year 1) is stored as 1
                    // January 1900; any other date is stored unchanged. Both literals are parsed
                    // with the current culture, and 01/01 reads the same in day-first and
                    // month-first formats.
                    consulta.Parameters.Add("@Data", historicodeutilizacaodosistema.Data == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : historicodeutilizacaodosistema.Data);
                    consulta.Parameters.Add("@Log", historicodeutilizacaodosistema.Log);
                    consulta.Parameters.Add("@TipoDoLog", historicodeutilizacaodosistema.TipoDoLog);
                    consulta.Parameters.Add("@Quantidade", historicodeutilizacaodosistema.Quantidade);

                    // The affected-row count returned here is discarded.
                    consulta.ExecuteNonQuery();
                }
                catch (FbException fe)
                {
                    MessageBox.Show("Erro: " + fe.Message);
                }
                finally
                {
                    conecta.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites every non-key column of the row with the given Id, so properties left unset
        /// on the object replace the stored values with their defaults. If no row has that Id,
        /// nothing changes and no error is raised.
        /// </summary>
        public static void Update(HistoricoDeUtilizacaoDoSistema historicodeutilizacaodosistema)
        {
            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    var consulta = new FbCommand("Update HistoricoDeUtilizacaoDoSistema set  LicencaDeProdutoId = @LicencaDeProdutoId,  Data = @Data,  Log = @Log,  TipoDoLog = @TipoDoLog,  Quantidade = @Quantidade WHERE Id = @Id;", conecta)
                    {
                        CommandType = CommandType.Text
                    };

                    consulta.Parameters.Add("@Id", historicodeutilizacaodosistema.Id);
                    consulta.Parameters.Add("@LicencaDeProdutoId", historicodeutilizacaodosistema.LicencaDeProdutoId);
                    // Same default-date substitution as Add, so a row saved with an unset Data
                    // reads back as 1 January 1900.
                    consulta.Parameters.Add("@Data", historicodeutilizacaodosistema.Data == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : historicodeutilizacaodosistema.Data);
                    consulta.Parameters.Add("@Log", historicodeutilizacaodosistema.Log);
                    consulta.Parameters.Add("@TipoDoLog", historicodeutilizacaodosistema.TipoDoLog);
                    consulta.Parameters.Add("@Quantidade", historicodeutilizacaodosistema.Quantidade);

                    // The updated-row count is discarded, so a missing Id looks the same as
                    // success.
                    consulta.ExecuteNonQuery();
                }
                catch (FbException fe)
                {
                    MessageBox.Show("Erro: " + fe.Message);
                }
                finally
                {
                    conecta.Close();
                }
            }
        }

        /// <summary>
        /// Deletes by Id; a missing Id deletes nothing and reports nothing, and Firebird errors
        /// such as a constraint violation are only shown in a message box.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    var consulta = new FbCommand("DELETE FROM HistoricoDeUtilizacaoDoSistema WHERE Id = @Id; ", conecta)
                    {
                        CommandType = CommandType.Text
                    };

                    consulta.Parameters.Add("@Id", id);

                    consulta.ExecuteNonQuery();
                }
                catch (FbException fe)
                {
                    MessageBox.Show("Erro: " + fe.Message);
                }
                finally
                {
                    conecta.Close();
                }
            }
        }

    }
}
