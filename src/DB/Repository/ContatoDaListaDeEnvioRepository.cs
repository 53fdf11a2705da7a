/*
 * Reads and writes rows of the ContatoDaListaDeEnvio table in a Firebird database, mapping each
 * row to a ContatoDaListaDeEnvio model object. Every static data method gets a fresh, unopened
 * connection from the shared instance's GetConexao, opens it, runs one command and closes it on
 * exit. GetById and GetListAll build each object field by field from a data reader, while Add,
 * Update and Remove bind the object's values as named command parameters. Firebird errors are
 * caught inside each method and shown in a message box instead of being thrown. After such an
 * error the reads return null and the writes simply return.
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
    /// Holds no per-instance data; its one shared instance only supplies connections through
    /// GetConexao.
    /// </summary>
    public class ContatoDaListaDeEnvioRepository
    {
        /// <summary>
        /// Returns the instance built once when the type is initialized, so every call gets the
        /// same object.
        /// </summary>
        public static ContatoDaListaDeEnvioRepository GetInstancia()
        {
            return InstanciaFireBird;

        }

        /// <summary>
        /// Created by the static field initializer, so it exists before GetInstancia's first call
        /// returns it.
        /// </summary>
        private static readonly ContatoDaListaDeEnvioRepository InstanciaFireBird =
            new ContatoDaListaDeEnvioRepository();
        /// <summary>
        /// Internal, so code outside this assembly cannot create further instances, while code
        /// inside it still can.
        /// </summary>
        internal ContatoDaListaDeEnvioRepository()
        {
        }

        public FbConnection GetConexao()
        {
            // Looked up in the application configuration on every call; if no entry named
            // DefaultConnection exists, the indexer yields null and ToString throws a
            // NullReferenceException.
            string connectionString = ConfigurationManager.ConnectionStrings["DefaultConnection"].ToString();
            // Returned unopened: the caller owns it, must call Open, and should dispose it, as
            // each method below does with a using block.
            return new FbConnection(connectionString);
        }


        /// <summary>
        /// Returns the row whose Id equals id, a default-constructed object when no row matches, or
        /// null when Firebird raises an error.
        /// </summary>
        public static ContatoDaListaDeEnvio GetById(Guid id)
        {
            // Starts as an empty object, so a query that matches no row returns this object
            // unchanged rather than null.
            var contatodalistadeenvio = new ContatoDaListaDeEnvio();
            // Each call opens its own connection; no connection is shared between methods or
            // between calls.
            using (FbConnection conexao = GetInstancia().GetConexao())
            {

                try
                {
                    conexao.Open();
                    // The Guid goes into the SQL text through string.Format, using Guid.ToString's
                    // default hyphenated form inside single quotes.
                    string query = string.Format("Select * from ContatoDaListaDeEnvio where Id = '{0}'", id);
                    var command = new FbCommand(query, conexao);
                    FbDataReader reader = command.ExecuteReader();
                    // If several rows matched, each one overwrites the previous result, so the
                    // last row read wins. With a unique Id this loop runs at most once.
                    while (reader.Read())
                    {
                        // Each column comes back as an object and is turned into text with
                        // ToString. The Guid and DateTime fields are then parsed back from that
                        // text, and the dates depend on the current culture. A value that cannot
                        // be parsed throws a FormatException, which this method does not catch, so
                        // it reaches the caller.
                        var valorContatoDaListaDeEnvio = new ContatoDaListaDeEnvio()
                        {
                            Id = new Guid(reader["Id"].ToString()),
                            ListaDeEnvioId = new Guid(reader["ListaDeEnvioId"].ToString()),
                            EntidadeId = new Guid(reader["EntidadeId"].ToString()),
                            LicencaId = new Guid(reader["LicencaId"].ToString()),
                            NumeroDoWhatsAppParaEnviar = reader["NumeroDoWhatsAppParaEnviar"].ToString(),
                            EmailQueContatoEstaCadastado = reader["EmailQueContatoEstaCadastado"].ToString(),
                            Tratamento = reader["Tratamento"].ToString(),
                            NomeCompleto = reader["NomeCompleto"].ToString(),
                            Cognome = reader["Cognome"].ToString(),
                            Conjuge = reader["Conjuge"].ToString(),
                            Cargo = reader["Cargo"].ToString(),
                            Telefone1 = reader["Telefone1"].ToString(),
                            Telefone2 = reader["Telefone2"].ToString(),
                            Telefone3 = reader["Telefone3"].ToString(),
                            Telefone4 = reader["Telefone4"].ToString(),
                            Variavel1 = reader["Variavel1"].ToString(),
                            Variavel2 = reader["Variavel2"].ToString(),
                            Variavel3 = reader["Variavel3"].ToString(),
                            Variavel4 = reader["Variavel4"].ToString(),
                            Variavel5 = reader["Variavel5"].ToString(),
                            Variavel6 = reader["Variavel6"].ToString(),
                            Variavel7 = reader["Variavel7"].ToString(),
                            Variavel8 = reader["Variavel8"].ToString(),
                            Variavel9 = reader["Variavel9"].ToString(),
                            Variavel10 = reader["Variavel10"].ToString(),
                            AnexoId = reader["AnexoId"].ToString(),
                            DataDeNascimento = Convert.ToDateTime(reader["DataDeNascimento"].ToString()),
                            DataDeAgendamento = Convert.ToDateTime(reader["DataDeAgendamento"].ToString()),
                        };
                        contatodalistadeenvio = valorContatoDaListaDeEnvio;

                    }
                    return contatodalistadeenvio;
                }
                catch (FbException ex)
                {
                    // Only FbException is handled here. The user sees the message and the method
                    // returns null, so callers must tell null (an error) apart from an empty
                    // object (no match).
                    MessageBox.Show("Erro: " + ex.Message);
                    conexao.Close();
                    return null;
                }
                finally
                {
                    // Runs on every exit path, including after both return statements; the using
                    // block then disposes the connection.
                    conexao.Close();
                }
            }
        }


        /// <summary>
        /// The query argument is appended after the table name, so it should hold a trailing
        /// clause. For example, "order by NomeCompleto" becomes "Select * from
        /// ContatoDaListaDeEnvio order by NomeCompleto".
        /// </summary>
        public static List<ContatoDaListaDeEnvio> GetListAll(string query = "")
        {
            var lista = new List<ContatoDaListaDeEnvio>();
            // A new connection per call, as in GetById.
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    // Only the exact empty string takes the else branch. A null argument is not
                    // equal to "" and takes the first branch, where concatenating null adds
                    // nothing after the table name.
                    if (query != "")
                    {
                        query = "Select * from ContatoDaListaDeEnvio " + query;
                    }
                    else
                    {
                        query = "Select* from  ContatoDaListaDeEnvio";
                    }
                    var command = new FbCommand(query, conexao);
                    FbDataReader reader = command.ExecuteReader();
                    // Adds one object per row, in the order the database returns them. No rows
                    // give an empty list, not null.
                    while (reader.Read())
                    {
                        // Same field mapping as GetById, so the same parse failures apply and are
                        // likewise not caught here.
                        var valorContatoDaListaDeEnvio = new ContatoDaListaDeEnvio()
                        {
                            Id = new Guid(reader["Id"].ToString()),
                            ListaDeEnvioId = new Guid(reader["ListaDeEnvioId"].ToString()),
                            EntidadeId = new Guid(reader["EntidadeId"].ToString()),
                            LicencaId = new Guid(reader["LicencaId"].ToString()),
                            NumeroDoWhatsAppParaEnviar = reader["NumeroDoWhatsAppParaEnviar"].ToString(),
                            EmailQueContatoEstaCadastado = reader["EmailQueContatoEstaCadastado"].ToString(),
                            Tratamento = reader["Tratamento"].ToString(),
                            NomeCompleto = reader["NomeCompleto"].ToString(),
                            Cognome = reader["Cognome"].ToString(),
                            Conjuge = reader["Conjuge"].ToString(),
                            Cargo = reader["Cargo"].ToString(),
                            Telefone1 = reader["Telefone1"].ToString(),
                            Telefone2 = reader["Telefone2"].ToString(),
                            Telefone3 = reader["Telefone3"].ToString(),
                            Telefone4 = reader["Telefone4"].ToString(),
                            Variavel1 = reader["Variavel1"].ToString(),
                            Variavel2 = reader["Variavel2"].ToString(),
                            Variavel3 = reader["Variavel3"].ToString(),
                            Variavel4 = reader["Variavel4"].ToString(),
                            Variavel5 = reader["Variavel5"].ToString(),
                            Variavel6 = reader["Variavel6"].ToString(),
                            Variavel7 = reader["Variavel7"].ToString(),
                            Variavel8 = reader["Variavel8"].ToString(),
                            Variavel9 = reader["Variavel9"].ToString(),
                            Variavel10 = reader["Variavel10"].ToString(),
                            AnexoId = reader["AnexoId"].ToString(),
                            DataDeNascimento = Convert.ToDateTime(reader["DataDeNascimento"].ToString()),
                            DataDeAgendamento = Convert.ToDateTime(reader["DataDeAgendamento"].ToString()),
                        };
                        lista.Add(valorContatoDaListaDeEnvio);

                    }
                    // An empty list means no rows matched, while null from the catch below means a
                    // Firebird error.
                    return lista;
                }
                catch (FbException ex)
                {
                    MessageBox.Show("Erro: " + ex.Message);
                    conexao.Close();
                    // Callers need a null check before iterating the result.
                    return null;
                }
                finally
                {
                    // Closes the connection on every path before the using block disposes it.
                    conexao.Close();
                }
            }
        }


        /// <summary>
        /// Inserts one row with all 28 columns. The Id is taken from the caller's object and is not
        /// generated here.
        /// </summary>
        public static void Add(ContatoDaListaDeEnvio contatodalistadeenvio)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    // Values are bound by parameter name, so the Parameters.Add calls need not
                    // follow the column order. Every @name in the SQL still needs a matching Add
                    // call.
                    FbCommand cmd = new FbCommand("insert into ContatoDaListaDeEnvio (Id, ListaDeEnvioId, EntidadeId, LicencaId, NumeroDoWhatsAppParaEnviar, EmailQueContatoEstaCadastado, Tratamento, NomeCompleto, Cognome, Conjuge, Cargo, Telefone1, Telefone2, Telefone3, Telefone4, Variavel1, Variavel2, Variavel3, Variavel4, Variavel5, Variavel6, Variavel7, Variavel8, Variavel9, Variavel10, AnexoId, DataDeNascimento, DataDeAgendamento) values (@Id, @ListaDeEnvioId, @EntidadeId, @LicencaId, @NumeroDoWhatsAppParaEnviar, @EmailQueContatoEstaCadastado, @Tratamento, @NomeCompleto, @Cognome, @Conjuge, @Cargo, @Telefone1, @Telefone2, @Telefone3, @Telefone4, @Variavel1, @Variavel2, @Variavel3, @Variavel4, @Variavel5, @Variavel6, @Variavel7, @Variavel8, @Variavel9, @Variavel10, @AnexoId, @DataDeNascimento, @DataDeAgendamento) ;", conexao)
                    { CommandType = CommandType.Text };
                    // The Guid fields are passed as Guid values and left to the provider to
                    // convert to the column type.
                    cmd.Parameters.Add("@Id", contatodalistadeenvio.Id);
                    cmd.Parameters.Add("@ListaDeEnvioId", contatodalistadeenvio.ListaDeEnvioId);
                    cmd.Parameters.Add("@EntidadeId", contatodalistadeenvio.EntidadeId);
                    cmd.Parameters.Add("@LicencaId", contatodalistadeenvio.LicencaId);
                    cmd.Parameters.Add("@NumeroDoWhatsAppParaEnviar", contatodalistadeenvio.NumeroDoWhatsAppParaEnviar);
                    cmd.Parameters.Add("@EmailQueContatoEstaCadastado", contatodalistadeenvio.EmailQueContatoEstaCadastado);
                    cmd.Parameters.Add("@Tratamento", contatodalistadeenvio.Tratamento);
                    cmd.Parameters.Add("@NomeCompleto", contatodalistadeenvio.NomeCompleto);
                    cmd.Parameters.Add("@Cognome", contatodalistadeenvio.Cognome);
                    cmd.Parameters.Add("@Conjuge", contatodalistadeenvio.Conjuge);
                    cmd.Parameters.Add("@Cargo", contatodalistadeenvio.Cargo);
                    cmd.Parameters.Add("@Telefone1", contatodalistadeenvio.Telefone1);
                    cmd.Parameters.Add("@Telefone2", contatodalistadeenvio.Telefone2);
                    cmd.Parameters.Add("@Telefone3", contatodalistadeenvio.Telefone3);
                    cmd.Parameters.Add("@Telefone4", contatodalistadeenvio.Telefone4);
                    cmd.Parameters.Add("@Variavel1", contatodalistadeenvio.Variavel1);
                    cmd.Parameters.Add("@Variavel2", contatodalistadeenvio.Variavel2);
                    cmd.Parameters.Add("@Variavel3", contatodalistadeenvio.Variavel3);
                    cmd.Parameters.Add("@Variavel4", contatodalistadeenvio.Variavel4);
                    cmd.Parameters.Add("@Variavel5", contatodalistadeenvio.Variavel5);
                    cmd.Parameters.Add("@Variavel6", contatodalistadeenvio.Variavel6);
                    cmd.Parameters.Add("@Variavel7", contatodalistadeenvio.Variavel7);
                    cmd.Parameters.Add("@Variavel8", contatodalistadeenvio.Variavel8);
                    cmd.Parameters.Add("@Variavel9", contatodalistadeenvio.Variavel9);
                    cmd.Parameters.Add("@Variavel10", contatodalistadeenvio.Variavel10);
                    cmd.Parameters.Add("@AnexoId", contatodalistadeenvio.AnexoId);
                    // An unset DateTime equals DateTime.MinValue, which is what the first literal
                    // parses to. In that case the fixed date parsed from the second literal is
                    // stored instead; any other value is stored as is. Both strings are parsed
                    // with the current culture on every call.
                    cmd.Parameters.Add("@DataDeNascimento", contatodalistadeenvio.DataDeNascimento == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contatodalistadeenvio.DataDeNascimento);
                    // Same substitution for the scheduling date. The read methods return the
                    // stored substitute unchanged, so a contact saved without a date reads back
                    // with that fixed date rather than the default.
                    cmd.Parameters.Add("@DataDeAgendamento", contatodalistadeenvio.DataDeAgendamento == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contatodalistadeenvio.DataDeAgendamento);
                    // The row count returned by ExecuteNonQuery is discarded.
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    // The method ends with only the message box and returns normally, so the
                    // caller cannot tell whether the insert happened.
                    MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    // Runs whether or not the insert succeeded.
                    conexao.Close();
                }

            }
        }
            /// <summary>
            /// Overwrites every column except Id in the row matching contatodalistadeenvio.Id. If
            /// no row matches, the statement affects zero rows and nothing reports it.
            /// </summary>
            public static void Update(ContatoDaListaDeEnvio contatodalistadeenvio)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand cmd = new FbCommand("Update ContatoDaListaDeEnvio set  ListaDeEnvioId = @ListaDeEnvioId,  EntidadeId = @EntidadeId,  LicencaId = @LicencaId,  NumeroDoWhatsAppParaEnviar = @NumeroDoWhatsAppParaEnviar,  EmailQueContatoEstaCadastado = @EmailQueContatoEstaCadastado,  Tratamento = @Tratamento,  NomeCompleto = @NomeCompleto,  Cognome = @Cognome,  Conjuge = @Conjuge,  Cargo = @Cargo,  Telefone1 = @Telefone1,  Telefone2 = @Telefone2,  Telefone3 = @Telefone3,  Telefone4 = @Telefone4,  Variavel1 = @Variavel1,  Variavel2 = @Variavel2,  Variavel3 = @Variavel3,  Variavel4 = @Variavel4,  Variavel5 = @Variavel5,  Variavel6 = @Variavel6,  Variavel7 = @Variavel7,  Variavel8 = @Variavel8,  Variavel9 = @Variavel9,  Variavel10 = @Variavel10,  AnexoId = @AnexoId,  DataDeNascimento = @DataDeNascimento,  DataDeAgendamento = @DataDeAgendamento WHERE Id = @Id;", conexao)
                    { CommandType = CommandType.Text };
                    // @Id appears only in the WHERE clause, where it selects the row; the other 27
                    // parameters feed the SET list.
                    cmd.Parameters.Add("@Id", contatodalistadeenvio.Id);
                    cmd.Parameters.Add("@ListaDeEnvioId", contatodalistadeenvio.ListaDeEnvioId);
                    cmd.Parameters.Add("@EntidadeId", contatodalistadeenvio.EntidadeId);
                    cmd.Parameters.Add("@LicencaId", contatodalistadeenvio.LicencaId);
                    cmd.Parameters.Add("@NumeroDoWhatsAppParaEnviar", contatodalistadeenvio.NumeroDoWhatsAppParaEnviar);
                    cmd.Parameters.Add("@EmailQueContatoEstaCadastado", contatodalistadeenvio.EmailQueContatoEstaCadastado);
                    cmd.Parameters.Add("@Tratamento", contatodalistadeenvio.Tratamento);
                    cmd.Parameters.Add("@NomeCompleto", contatodalistadeenvio.NomeCompleto);
                    cmd.Parameters.Add("@Cognome", contatodalistadeenvio.Cognome);
                    cmd.Parameters.Add("@Conjuge", contatodalistadeenvio.Conjuge);
                    cmd.Parameters.Add("@Cargo", contatodalistadeenvio.Cargo);
                    cmd.Parameters.Add("@Telefone1", contatodalistadeenvio.Telefone1);
                    cmd.Parameters.Add("@Telefone2", contatodalistadeenvio.Telefone2);
                    cmd.Parameters.Add("@Telefone3", contatodalistadeenvio.Telefone3);
                    cmd.Parameters.Add("@Telefone4", contatodalistadeenvio.Telefone4);
                    cmd.Parameters.Add("@Variavel1", contatodalistadeenvio.Variavel1);
                    cmd.Parameters.Add("@Variavel2", contatodalistadeenvio.Variavel2);
                    cmd.Parameters.Add("@Variavel3", contatodalistadeenvio.Variavel3);
                    cmd.Parameters.Add("@Variavel4", contatodalistadeenvio.Variavel4);
                    cmd.Parameters.Add("@Variavel5", contatodalistadeenvio.Variavel5);
                    cmd.Parameters.Add("@Variavel6", contatodalistadeenvio.Variavel6);
                    cmd.Parameters.Add("@Variavel7", contatodalistadeenvio.Variavel7);
                    cmd.Parameters.Add("@Variavel8", contatodalistadeenvio.Variavel8);
                    cmd.Parameters.Add("@Variavel9", contatodalistadeenvio.Variavel9);
                    cmd.Parameters.Add("@Variavel10", contatodalistadeenvio.Variavel10);
                    cmd.Parameters.Add("@AnexoId", contatodalistadeenvio.AnexoId);
                    // Same date substitution as in Add, so a row reads back the same way whichever
                    // method wrote it.
                    cmd.Parameters.Add("@DataDeNascimento", contatodalistadeenvio.DataDeNascimento == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contatodalistadeenvio.DataDeNascimento);
                    cmd.Parameters.Add("@DataDeAgendamento", contatodalistadeenvio.DataDeAgendamento == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contatodalistadeenvio.DataDeAgendamento);
                    // The affected-row count is discarded here too, so a missing row goes
                    // unnoticed.
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    // As in Add, a Firebird error is shown and then swallowed.
                    MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    conexao.Close();
                }

            }
        }
        /// <summary>
        /// Deletes the row with this Id. An Id that matches no row deletes nothing and raises no
        /// error.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand cmd = new FbCommand("DELETE FROM ContatoDaListaDeEnvio WHERE Id = @Id; ", conexao)
                    { CommandType = CommandType.Text };
                    // Bound as a command parameter, unlike GetById, which writes the id into the
                    // query text.
                    cmd.Parameters.Add("@Id", id);
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    // A failed delete ends with this message only; the caller receives no signal.
                    MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    // Closes the connection on every path before the using block disposes it.
                    conexao.Close();
                }

            }
        }

    }
}
