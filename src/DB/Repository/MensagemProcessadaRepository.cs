/*
 * Maps MensagemProcessada objects to rows of the MensagemProcessada table in a Firebird database
 * and back. It offers lookup by Id, listing with a caller-supplied clause, insert, full-row update
 * and delete. Every method is static and uses the single shared instance only to get a fresh
 * FbConnection built from the ConnectionLocal connection string. Each call opens and disposes its
 * own connection, so no connection or transaction is shared between calls. Flags travel as 1 and
 * 0, and unset dates are replaced before writing. Firebird errors are shown in a message box and
 * swallowed, so readers get null and writers get nothing back.
 */
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BootWhats.DB.Repository
{
    public class MensagemProcessadaRepository
    {

        /// <summary>
        /// The one instance handed out by GetInstancia. It holds no state, so its only role is to
        /// own GetConexao.
        /// </summary>
        private static readonly MensagemProcessadaRepository InstanciaFireBird = new MensagemProcessadaRepository();

        /// <summary>
        /// Internal, so other code in the same assembly can still create instances; every static
        /// method here goes through GetInstancia instead.
        /// </summary>
        internal MensagemProcessadaRepository()
        {
        }
        /// <summary>
        /// Always returns the same instance, created when the class is first used.
        /// </summary>
        public static MensagemProcessadaRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Reads the ConnectionLocal entry from the application configuration on every call and
        /// returns a new, unopened connection. The caller must open and dispose it, as each method
        /// below does with a using block. A missing entry makes the indexer return null, so
        /// ToString throws.
        /// </summary>
        public FbConnection GetConexao()
        {
            var stringConexao = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
            return new FbConnection(stringConexao);
        }

        /// <summary>
        /// Returns the row whose Id matches, or an empty MensagemProcessada with default values
        /// when no row matches, or null after a Firebird error. If several rows matched, the loop
        /// would overwrite the object each time and keep the last one.
        /// </summary>
        public static MensagemProcessada GetById(Guid id)
        {
            var mensagemprocessada = new MensagemProcessada();
            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    string sql = "Select * from MensagemProcessada where Id = @Id";
                    var command = new FbCommand(sql, conexao);
                    // The Id is sent in its string form here, whereas Add, Update and Remove pass
                    // the Guid itself.
                    command.Parameters.Add("@Id", id.ToString());
                    var dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        // A flag is true only when the column text is exactly 1, so 0, any other
                        // value and a NULL (which turns into an empty string) all read as false.
                        // Guid and date columns are parsed from text, so a NULL there raises a
                        // FormatException. That is not an FbException, so it escapes the catch
                        // below.
                        mensagemprocessada = new MensagemProcessada
                        {
                            Id = new Guid(dr["Id"].ToString()),
                            CampanhaId = new Guid(dr["CampanhaId"].ToString()),
                            TelefoneQueEnviouMensagem = dr["TelefoneQueEnviouMensagem"].ToString(),
                            TelefoneDoDestinatario = dr["TelefoneDoDestinatario"].ToString(),
                            NomeDoDestinatario = dr["NomeDoDestinatario"].ToString(),
                            Mensagem = dr["Mensagem"].ToString(),
                            NumeroEhWhatsApp = dr["NumeroEhWhatsApp"].ToString() == "1",
                            EnviadoComSucesso = dr["EnviadoComSucesso"].ToString() == "1",
                            MensagemEntrege = dr["MensagemEntrege"].ToString() == "1",
                            MensagemLida = dr["MensagemLida"].ToString() == "1",
                            ImagemEmAnexo = dr["ImagemEmAnexo"].ToString() == "1",
                            DocumentoEmAnexo = dr["DocumentoEmAnexo"].ToString() == "1",
                            DocumentoNome = dr["DocumentoNome"].ToString(),
                            ContatoEmAnexo = dr["ContatoEmAnexo"].ToString() == "1",
                            NumeroDoContatoEmAnexo = dr["NumeroDoContatoEmAnexo"].ToString(),
                            DataDeSolicitado = Convert.ToDateTime(dr["DataDeSolicitado"].ToString()),
                            DataDoEnvio = Convert.ToDateTime(dr["DataDoEnvio"].ToString()),
                        };
                    }
                    return mensagemprocessada;
                }
                catch (FbException ex)
                {
                    // The error is shown to the user and then swallowed, so callers must check for
                    // null to tell failure from success.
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
        /// Reads every row selected by the statement built below into a new list. An empty result
        /// gives an empty list, and a Firebird error gives null.
        /// </summary>
        public static List<MensagemProcessada> GetListAll(string query = "")
        {
            var lstMensagemProcessada = new List<MensagemProcessada>();
            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    // The query text is appended verbatim after the table name, so it must be a
                    // complete trailing clause with its leading keyword. For example, passing
                    // order by DataDoEnvio produces Select * from MensagemProcessada order by
                    // DataDoEnvio. An empty string selects every row, and so does null, because
                    // null differs from the empty string and concatenating null adds nothing.
                    var sql = query != "" ? "Select * from MensagemProcessada " + query : "Select* from  MensagemProcessada";
                    var command = new FbCommand(sql, conexao);
                    var dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        // Uses the same column-to-property mapping as GetById, so the same rules
                        // for flags, NULL values and parse errors apply. A change to the table's
                        // columns must be made in both places.
                        var obj = new MensagemProcessada
                        {
                            Id = new Guid(dr["Id"].ToString()),
                            CampanhaId = new Guid(dr["CampanhaId"].ToString()),
                            TelefoneQueEnviouMensagem = dr["TelefoneQueEnviouMensagem"].ToString(),
                            TelefoneDoDestinatario = dr["TelefoneDoDestinatario"].ToString(),
                            NomeDoDestinatario = dr["NomeDoDestinatario"].ToString(),
                            Mensagem = dr["Mensagem"].ToString(),
                            NumeroEhWhatsApp = dr["NumeroEhWhatsApp"].ToString() == "1",
                            EnviadoComSucesso = dr["EnviadoComSucesso"].ToString() == "1",
                            MensagemEntrege = dr["MensagemEntrege"].ToString() == "1",
                            MensagemLida = dr["MensagemLida"].ToString() == "1",
                            ImagemEmAnexo = dr["ImagemEmAnexo"].ToString() == "1",
                            DocumentoEmAnexo = dr["DocumentoEmAnexo"].ToString() == "1",
                            DocumentoNome = dr["DocumentoNome"].ToString(),
                            ContatoEmAnexo = dr["ContatoEmAnexo"].ToString() == "1",
                            NumeroDoContatoEmAnexo = dr["NumeroDoContatoEmAnexo"].ToString(),
                            DataDeSolicitado = Convert.ToDateTime(dr["DataDeSolicitado"].ToString()),
                            DataDoEnvio = Convert.ToDateTime(dr["DataDoEnvio"].ToString()),
                        };

                        lstMensagemProcessada.Add(obj);
                    }
                    return lstMensagemProcessada;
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
        /// Inserts one row with every column taken from the object, Id included, so the caller must
        /// supply the Id. Any Firebird error is shown and swallowed, leaving the caller no sign
        /// that nothing was stored.
        /// </summary>
        public static void Add(MensagemProcessada mensagemprocessada)
        {
            using (var connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    var query = "insert into MensagemProcessada (Id, CampanhaId, TelefoneQueEnviouMensagem, TelefoneDoDestinatario, NomeDoDestinatario, Mensagem, NumeroEhWhatsApp, EnviadoComSucesso, MensagemEntrege, MensagemLida, ImagemEmAnexo, DocumentoEmAnexo, DocumentoNome, ContatoEmAnexo, NumeroDoContatoEmAnexo, DataDeSolicitado, DataDoEnvio) " +
                               "values (@Id, @CampanhaId, @TelefoneQueEnviouMensagem, @TelefoneDoDestinatario, @NomeDoDestinatario, @Mensagem, @NumeroEhWhatsApp, @EnviadoComSucesso, @MensagemEntrege, @MensagemLida, @ImagemEmAnexo, @DocumentoEmAnexo, @DocumentoNome, @ContatoEmAnexo, @NumeroDoContatoEmAnexo, @DataDeSolicitado, @DataDoEnvio) " +
                               ";";

                    FbCommand cmd = new FbCommand(query, connection);
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                    };
                    cmd.Parameters.Add("@Id", mensagemprocessada.Id);
                    cmd.Parameters.Add("@CampanhaId", mensagemprocessada.CampanhaId);
                    cmd.Parameters.Add("@TelefoneQueEnviouMensagem", mensagemprocessada.TelefoneQueEnviouMensagem);
                    cmd.Parameters.Add("@TelefoneDoDestinatario", mensagemprocessada.TelefoneDoDestinatario);
                    cmd.Parameters.Add("@NomeDoDestinatario", mensagemprocessada.NomeDoDestinatario);
                    cmd.Parameters.Add("@Mensagem", mensagemprocessada.Mensagem);
                    // Flags are written as 1 or 0, the form GetById and GetListAll test for when
                    // reading them back.
                    cmd.Parameters.Add("@NumeroEhWhatsApp", mensagemprocessada.NumeroEhWhatsApp ? 1 : 0);
                    cmd.Parameters.Add("@EnviadoComSucesso", mensagemprocessada.EnviadoComSucesso ? 1 : 0);
                    cmd.Parameters.Add("@MensagemEntrege", mensagemprocessada.MensagemEntrege ? 1 : 0);
                    cmd.Parameters.Add("@MensagemLida", mensagemprocessada.MensagemLida ? 1 : 0);
                    cmd.Parameters.Add("@ImagemEmAnexo", mensagemprocessada.ImagemEmAnexo ? 1 : 0);
                    cmd.Parameters.Add("@DocumentoEmAnexo", mensagemprocessada.DocumentoEmAnexo ? 1 : 0);
                    cmd.Parameters.Add("@DocumentoNome", mensagemprocessada.DocumentoNome);
                    cmd.Parameters.Add("@ContatoEmAnexo", mensagemprocessada.ContatoEmAnexo ? 1 : 0);
                    cmd.Parameters.Add("@NumeroDoContatoEmAnexo", mensagemprocessada.NumeroDoContatoEmAnexo);
                    // An unset DateTime holds the earliest value the type allows, which is what
                    // the first literal parses to. Such a value is swapped for the fixed date in
                    // the second literal before writing, and any other date is written unchanged.
                    // Both literals are parsed with the current culture, but each has equal day
                    // and month, so the culture's day-month order does not change the result.
                    cmd.Parameters.Add("@DataDeSolicitado", mensagemprocessada.DataDeSolicitado == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemprocessada.DataDeSolicitado);
                    cmd.Parameters.Add("@DataDoEnvio", mensagemprocessada.DataDoEnvio == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemprocessada.DataDoEnvio);

                    // Runs the insert and ignores the count of affected rows.
                    cmd.ExecuteNonQuery();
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
        /// Overwrites every column except Id in the row whose Id matches the object's Id. When no
        /// row matches, the statement affects nothing and raises no error, so the record is not
        /// created.
        /// </summary>
        public static void Update(MensagemProcessada mensagemprocessada)
        {
            using (var connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    var query = "Update MensagemProcessada set " +
                                " CampanhaId = @CampanhaId, " +
                                " TelefoneQueEnviouMensagem = @TelefoneQueEnviouMensagem, " +
                                " TelefoneDoDestinatario = @TelefoneDoDestinatario, " +
                                " NomeDoDestinatario = @NomeDoDestinatario, " +
                                " Mensagem = @Mensagem, " +
                                " NumeroEhWhatsApp = @NumeroEhWhatsApp, " +
                                " EnviadoComSucesso = @EnviadoComSucesso, " +
                                " MensagemEntrege = @MensagemEntrege, " +
                                " MensagemLida = @MensagemLida, " +
                                " ImagemEmAnexo = @ImagemEmAnexo, " +
                                " DocumentoEmAnexo = @DocumentoEmAnexo, " +
                                " DocumentoNome = @DocumentoNome, " +
                                " ContatoEmAnexo = @ContatoEmAnexo, " +
                                " NumeroDoContatoEmAnexo = @NumeroDoContatoEmAnexo, " +
                                " DataDeSolicitado = @DataDeSolicitado, " +
                                " DataDoEnvio = @DataDoEnvio " +
                                "WHERE Id = @Id" +
                                ";";
                    FbCommand cmd = new FbCommand(query, connection)
                    {
                        CommandType = System.Data.CommandType.Text,
                    };
                    // Parameters are bound by name, so adding @Id first, ahead of its place at the
                    // end of the statement, does not matter.
                    cmd.Parameters.Add("@Id", mensagemprocessada.Id);
                    cmd.Parameters.Add("@CampanhaId", mensagemprocessada.CampanhaId);
                    cmd.Parameters.Add("@TelefoneQueEnviouMensagem", mensagemprocessada.TelefoneQueEnviouMensagem);
                    cmd.Parameters.Add("@TelefoneDoDestinatario", mensagemprocessada.TelefoneDoDestinatario);
                    cmd.Parameters.Add("@NomeDoDestinatario", mensagemprocessada.NomeDoDestinatario);
                    cmd.Parameters.Add("@Mensagem", mensagemprocessada.Mensagem);
                    cmd.Parameters.Add("@NumeroEhWhatsApp", mensagemprocessada.NumeroEhWhatsApp ? 1 : 0);
                    cmd.Parameters.Add("@EnviadoComSucesso", mensagemprocessada.EnviadoComSucesso ? 1 : 0);
                    cmd.Parameters.Add("@MensagemEntrege", mensagemprocessada.MensagemEntrege ? 1 : 0);
                    cmd.Parameters.Add("@MensagemLida", mensagemprocessada.MensagemLida ? 1 : 0);
                    cmd.Parameters.Add("@ImagemEmAnexo", mensagemprocessada.ImagemEmAnexo ? 1 : 0);
                    cmd.Parameters.Add("@DocumentoEmAnexo", mensagemprocessada.DocumentoEmAnexo ? 1 : 0);
                    cmd.Parameters.Add("@DocumentoNome", mensagemprocessada.DocumentoNome);
                    cmd.Parameters.Add("@ContatoEmAnexo", mensagemprocessada.ContatoEmAnexo ? 1 : 0);
                    cmd.Parameters.Add("@NumeroDoContatoEmAnexo", mensagemprocessada.NumeroDoContatoEmAnexo);
                    // Applies the same replacement of unset dates as Add, so a record read back
                    // after an update shows the fixed date rather than an unset one.
                    cmd.Parameters.Add("@DataDeSolicitado", mensagemprocessada.DataDeSolicitado == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemprocessada.DataDeSolicitado);
                    cmd.Parameters.Add("@DataDoEnvio", mensagemprocessada.DataDoEnvio == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemprocessada.DataDoEnvio);

                    // The affected row count is discarded, so the caller cannot tell an update
                    // that matched a row from one that matched none.
                    cmd.ExecuteNonQuery();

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
        /// Deletes the row with the given Id. An Id with no row is not an error, and a Firebird
        /// error is shown and swallowed as in Add and Update.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (var connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    var query = "DELETE FROM MensagemProcessada WHERE Id = @Id; ";
                    FbCommand cmd = new FbCommand(query, connection)
                    {
                        CommandType = System.Data.CommandType.Text,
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
                    connection.Close();
                }
            }
        }
    }
}
