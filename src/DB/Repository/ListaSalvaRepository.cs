/*
 * Reads and writes rows of the ListaSalva table in the Firebird database named by the
 * "ConnectionLocal" connection string. One shared instance exists only to hand out connections.
 * Every static method asks it for a fresh FbConnection, opens it, runs one command and closes it
 * in a finally block, so no connection outlives a call. Reads turn each column's text into Guid,
 * string and DateTime properties, while writes bind the object's properties as command parameters.
 * Firebird errors are shown in a message box instead of being thrown, so callers get null from the
 * readers and no signal at all from Add, Update and Remove.
 */
using FirebirdSql.Data.FirebirdClient;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace BootWhats.DB.Repository
{
    public class ListaSalvaRepository
    {
        /// <summary>
        /// Shared instance, created when the class is first used; the static methods reach it only
        /// through GetInstancia, and only to build connections.
        /// </summary>
        static readonly ListaSalvaRepository InstanciaFireBird = new ListaSalvaRepository();
        /// <summary>
        /// Internal, so code in the same assembly can still create extra instances; the static
        /// methods ignore those and keep using the shared one.
        /// </summary>
        internal ListaSalvaRepository()
        {

        }
        public static ListaSalvaRepository GetInstancia()
        {
            return InstanciaFireBird;
        }
        /// <summary>
        /// Builds a new, unopened connection on each call. If the "ConnectionLocal" entry is
        /// missing from the configuration, the indexer returns null and ToString throws
        /// NullReferenceException.
        /// </summary>
        public FbConnection GetConexao()
        {
            string conexao = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
            return new FbConnection(conexao);
        }
        /// <summary>
        /// Returns the matching row, or a freshly constructed ListaSalva when no row matches, so a
        /// miss is not null. Null comes back only after a Firebird error.
        /// </summary>
        public static ListaSalva GetById(Guid id)
        {
            ListaSalva listasalva = new ListaSalva();

            using (FbConnection connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    // The Guid is written in its default hyphenated text form inside quotes, so
                    // the Id column must compare equal to that text.
                    string query = string.Format("Select * from ListaSalva where Id = '{0}'", id);
                    FbCommand sql = new FbCommand(query, connection);
                    FbDataReader dtReader = sql.ExecuteReader();
                    // If several rows share the Id, each one replaces the previous one, so the
                    // last row read wins.
                    while (dtReader.Read())
                    {
                        // Every column is read as text and parsed. A NULL Guid column gives an
                        // empty string, and the resulting FormatException is not caught here.
                        // DataCriacao is parsed back using the current culture.
                        ListaSalva listasalva_ = new ListaSalva
                        {
                            Id = new Guid(dtReader["Id"].ToString()),
                            Entidade = new Guid(dtReader["Entidade"].ToString()),
                            LicencaId = new Guid(dtReader["LicencaId"].ToString()),
                            NomeDaLista = dtReader["NomeDaLista"].ToString(),
							                      DataCriacao = Convert.ToDateTime(dtReader["DataCriacao"].ToString()),
                        };
                        listasalva = listasalva_;
                    }
                    return listasalva;
                }
                catch (FbException ex)
                {
                    // Only FbException is handled. After the message the method returns null, and
                    // the finally block still runs.
                    MessageBox.Show("Erro: " + ex.Message);
                    connection.Close();
                    return null;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// The query argument is raw SQL appended after the table name. For example, "where
        /// NomeDaLista = 'X'" produces "Select * from ListaSalva where NomeDaLista = 'X'", and the
        /// empty default selects every row. Returns an empty list when nothing matches and null
        /// after a Firebird error.
        /// </summary>
        public static List<ListaSalva> GetListAll(string query = "")
        {
            List<ListaSalva> LSTListaSalva = new List<ListaSalva>();

            using (FbConnection connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    // The trailing space after the table name in the first branch keeps the
                    // appended text from running into it.
                    string consulta = query != "" ? "Select * from ListaSalva " + query : "Select* from  ListaSalva";
                    FbCommand sql = new FbCommand(consulta, connection);
                    FbDataReader dtReader = sql.ExecuteReader();
                    while (dtReader.Read())
                    {
                        ListaSalva listasalva = new ListaSalva
                        {
                            Id = new Guid(dtReader["Id"].ToString()),
                            Entidade = new Guid(dtReader["Entidade"].ToString()),
                            LicencaId = new Guid(dtReader["LicencaId"].ToString()),
                            NomeDaLista = dtReader["NomeDaLista"].ToString(),
							                      DataCriacao = Convert.ToDateTime(dtReader["DataCriacao"].ToString()),
                        };
                        LSTListaSalva.Add(listasalva);
                    }
                    return LSTListaSalva;
                }
                catch (FbException ex)
                {
                    MessageBox.Show("Erro: " + ex.Message);
                    connection.Close();
                    return null;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Inserts one row built from the object's properties. Any Firebird failure is only shown
        /// in a message box, so the caller carries on as if the insert worked.
        /// </summary>
        public static void Add(ListaSalva listasalva)
        {
            using (FbConnection connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    FbCommand command = new FbCommand("insert into ListaSalva (Id, Entidade, LicencaId, NomeDaLista, DataCriacao) values (@Id, @Entidade, @LicencaId, @NomeDaLista, @DataCriacao) ;", connection)
                    {
                        CommandType = System.Data.CommandType.Text,
                    };
                    command.Parameters.Add("@Id", listasalva.Id);
                    command.Parameters.Add("@Entidade", listasalva.Entidade);
                    command.Parameters.Add("@LicencaId", listasalva.LicencaId);
                    command.Parameters.Add("@NomeDaLista", listasalva.NomeDaLista);
                    // A DataCriacao still at DateTime's default value is replaced by the second
                    // parsed literal before binding; any other value passes unchanged. Both
                    // literals use day 1 and month 1, so the culture's day/month order does not
                    // change either result.
                    command.Parameters.Add("@DataCriacao", listasalva.DataCriacao == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : listasalva.DataCriacao);
                    command.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Overwrites every column except Id on the row with the object's Id. When no row has that
        /// Id, nothing changes and no error is raised.
        /// </summary>
        public static void Update(ListaSalva listasalva)
        {
            using (FbConnection connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    FbCommand command = new FbCommand("Update ListaSalva set  Entidade = @Entidade,  LicencaId = @LicencaId,  NomeDaLista = @NomeDaLista,  DataCriacao = @DataCriacao WHERE Id = @Id;", connection)
                    {
                        CommandType = System.Data.CommandType.Text,
                    };
                    command.Parameters.Add("@Id", listasalva.Id);
                    command.Parameters.Add("@Entidade", listasalva.Entidade);
                    command.Parameters.Add("@LicencaId", listasalva.LicencaId);
                    command.Parameters.Add("@NomeDaLista", listasalva.NomeDaLista);
                    command.Parameters.Add("@DataCriacao", listasalva.DataCriacao == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : listasalva.DataCriacao);
                    command.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Deletes by a bound Id parameter. A missing Id affects no rows and is not reported.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    FbCommand command = new FbCommand("DELETE FROM ListaSalva WHERE Id = @Id; ", connection)
                    {
                        CommandType = System.Data.CommandType.Text,
                    };
                    command.Parameters.Add("@Id", id);
                    command.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    connection.Close();
                }
            }
        }
    }
}
