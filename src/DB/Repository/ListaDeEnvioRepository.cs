/*
 * Reads and writes rows of the ListaDeEnvio table in a Firebird database, using the connection
 * string named ConnectionLocal, the same entry LicencaDeProdutoRepository uses. Each static method
 * gets a new connection from the single shared instance, runs one command and closes the
 * connection in finally. Rows map onto ListaDeEnvio objects with three Guid columns, three text
 * columns and a creation date, and writes bind those properties as named parameters. Firebird
 * errors end in a message box: reads then return null, writes return normally.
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
    /// Apart from the shared instance there is no state; all data access goes through the static
    /// methods.
    /// </summary>
    public class ListaDeEnvioRepository
    {
        private static readonly ListaDeEnvioRepository InstanciaFireBird = new ListaDeEnvioRepository();

        internal ListaDeEnvioRepository() { }

        public static ListaDeEnvioRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Each call returns a separate unopened connection that the caller must dispose; a missing
        /// ConnectionLocal entry ends in NullReferenceException from ToString.
        /// </summary>
        public FbConnection GetConexao()
        {
            var connectionString = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString(); ;
            return new FbConnection(connectionString);
        }

        /// <summary>
        /// Returns the row with this Id, the new empty object from the next line if none exists, or
        /// null after a Firebird error.
        /// </summary>
        public static ListaDeEnvio GetById(Guid id)
        {
            // Because this object is returned when nothing matches, a null check does not detect a
            // missing list; callers must look at its fields.
            var listadeenvio = new ListaDeEnvio();

            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    // The Guid is embedded as quoted hyphenated text, so it matches only an Id
                    // column that stores the Guid in that form.
                    string query = string.Format("Select * from ListaDeEnvio where Id = '{0}'", id);
                    var consulta = new FbCommand(query, conecta);
                    var dados = consulta.ExecuteReader();
                    // With duplicate Ids the last row read is returned. Entidade and LicencaId are
                    // parsed as Guids, so a NULL or non-Guid value in either column throws
                    // FormatException, as does a NULL DataDeCriado, and this method does not catch
                    // it.
                    while (dados.Read())
                    {
                        ListaDeEnvio objlistadeenvio = new ListaDeEnvio()
                        {
                            Id = new Guid(dados["Id"].ToString()),
                            Entidade = new Guid(dados["Entidade"].ToString()),
                            LicencaId = new Guid(dados["LicencaId"].ToString()),
                            TipoDaLista = dados["TipoDaLista"].ToString(),
                            NomeDaLista = dados["NomeDaLista"].ToString(),
                            NumeroDoWhatsAppParaEnviar = dados["NumeroDoWhatsAppParaEnviar"].ToString(),
                            DataDeCriado = Convert.ToDateTime(dados["DataDeCriado"].ToString()),
                        };
                        listadeenvio = objlistadeenvio;
                    }
                    // Returning here still runs finally, closing the connection before the caller
                    // gets the object.
                    return listadeenvio;
                }
                catch (FbException fe)
                {
                    // Only FbException is turned into a message and a null result; other
                    // exceptions propagate.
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
        /// The query argument is appended verbatim after the table name as plain SQL text, so it
        /// must be a clause like WHERE or ORDER BY.
        /// </summary>
        public static List<ListaDeEnvio> GetListAll(string query = "")
        {
            var listaDelistadeenvio = new List<ListaDeEnvio>();

            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();

                    // Example: GetListAll("order by DataDeCriado") runs Select * from ListaDeEnvio
                    // order by DataDeCriado, while an empty or null query selects every row.
                    string sql = query != "" ? "Select * from ListaDeEnvio " + query : "Select* from  ListaDeEnvio";

                    var consulta = new FbCommand(sql, conecta);
                    var dados = consulta.ExecuteReader();
                    // Builds one ListaDeEnvio per row with the same mapping as GetById, adding
                    // them in the reader's order.
                    while (dados.Read())
                    {
                        ListaDeEnvio objlistadeenvio = new ListaDeEnvio()
                        {
                            Id = new Guid(dados["Id"].ToString()),
                            Entidade = new Guid(dados["Entidade"].ToString()),
                            LicencaId = new Guid(dados["LicencaId"].ToString()),
                            TipoDaLista = dados["TipoDaLista"].ToString(),
                            NomeDaLista = dados["NomeDaLista"].ToString(),
                            NumeroDoWhatsAppParaEnviar = dados["NumeroDoWhatsAppParaEnviar"].ToString(),
                            DataDeCriado = Convert.ToDateTime(dados["DataDeCriado"].ToString()),
                        };
                        listaDelistadeenvio.Add(objlistadeenvio);
                    }
                    // No rows gives an empty list; null only follows a Firebird error.
                    return listaDelistadeenvio;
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
        /// Inserts a row with the Id already set on the object; nothing here creates one. A
        /// Firebird error is shown to the user and swallowed, so the caller cannot tell whether the
        /// insert happened.
        /// </summary>
        public static void Add(ListaDeEnvio listadeenvio)
        {
            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    // Each @name in this statement must have a matching parameter added below.
                    var consulta = new FbCommand("insert into ListaDeEnvio (Id, Entidade, LicencaId, TipoDaLista, NomeDaLista, NumeroDoWhatsAppParaEnviar, DataDeCriado) values (@Id, @Entidade, @LicencaId, @TipoDaLista, @NomeDaLista, @NumeroDoWhatsAppParaEnviar, @DataDeCriado) ;", conecta)
                    {
                        CommandType = CommandType.Text
                    };

                    consulta.Parameters.Add("@Id", listadeenvio.Id);
                    consulta.Parameters.Add("@Entidade", listadeenvio.Entidade);
                    consulta.Parameters.Add("@LicencaId", listadeenvio.LicencaId);
                    consulta.Parameters.Add("@TipoDaLista", listadeenvio.TipoDaLista);
                    consulta.Parameters.Add("@NomeDaLista", listadeenvio.NomeDaLista);
                    consulta.Parameters.Add("@NumeroDoWhatsAppParaEnviar", listadeenvio.NumeroDoWhatsAppParaEnviar);
                    // A DataDeCriado still at the DateTime default (1 January of year 1) is stored
                    // as 1 January 1900; other dates pass through unchanged.
                    consulta.Parameters.Add("@DataDeCriado", listadeenvio.DataDeCriado == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : listadeenvio.DataDeCriado);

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
        /// Replaces every column except Id in the row whose Id matches the object's; properties
        /// left unset overwrite stored data with their defaults. With no matching row nothing
        /// changes and nothing is reported.
        /// </summary>
        public static void Update(ListaDeEnvio listadeenvio)
        {
            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    var consulta = new FbCommand("Update ListaDeEnvio set  Entidade = @Entidade,  LicencaId = @LicencaId,  TipoDaLista = @TipoDaLista,  NomeDaLista = @NomeDaLista,  NumeroDoWhatsAppParaEnviar = @NumeroDoWhatsAppParaEnviar,  DataDeCriado = @DataDeCriado WHERE Id = @Id;", conecta)
                    {
                        CommandType = CommandType.Text
                    };

                    consulta.Parameters.Add("@Id", listadeenvio.Id);
                    consulta.Parameters.Add("@Entidade", listadeenvio.Entidade);
                    consulta.Parameters.Add("@LicencaId", listadeenvio.LicencaId);
                    consulta.Parameters.Add("@TipoDaLista", listadeenvio.TipoDaLista);
                    consulta.Parameters.Add("@NomeDaLista", listadeenvio.NomeDaLista);
                    consulta.Parameters.Add("@NumeroDoWhatsAppParaEnviar", listadeenvio.NumeroDoWhatsAppParaEnviar);
                    // Same default-date substitution as Add, so an unset DataDeCriado reads back
                    // as 1 January 1900.
                    consulta.Parameters.Add("@DataDeCriado", listadeenvio.DataDeCriado == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : listadeenvio.DataDeCriado);

                    // The number of updated rows is discarded.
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
        /// Deletes the list with this Id; an unknown Id removes nothing without any error, and
        /// Firebird failures are only shown in a message box.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    var consulta = new FbCommand("DELETE FROM ListaDeEnvio WHERE Id = @Id; ", conecta)
                    {
                        CommandType = CommandType.Text
                    };

                    consulta.Parameters.Add("@Id", id);

                    // The deleted-row count is ignored, so callers cannot learn whether a row was
                    // removed.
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
