/*
 * Keeps EmailDaContaDoGmail records in a Firebird table of the same name. Each row holds company
 * and user Guids, an address, the Principal and Habilitado flags, and the
 * UltimaSincronizacaoContatos date. Static methods read one row, read a filtered list, insert,
 * update and delete; each takes a fresh connection from the shared instance, opens it, runs a
 * single command and closes it in finally. Firebird errors reach the user only as a message box,
 * with null returned from reads and nothing from writes. Flags are stored as 1/0, and an unset
 * date is stored as 01/01/1900.
 */
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;

namespace BootWhats.DB.Repository
{
    public class EmailDaContaDoGmailRepository
    {
        /// <summary>
        /// The one instance the static methods use, via GetInstancia, to obtain connections.
        /// </summary>
        private static readonly EmailDaContaDoGmailRepository InstanciaFireBird = new EmailDaContaDoGmailRepository();

        internal EmailDaContaDoGmailRepository()
        {
        }

        public static EmailDaContaDoGmailRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Reads the ConnectionLocal config entry, a different name from the one
        /// ConversaDoWhatsAppRepository uses, and returns a new unopened connection per call for
        /// the caller to open and dispose.
        /// </summary>
        public FbConnection GetConexao()
        {
            var strConn = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
            var conexao = new FbConnection(strConn);
            return conexao;
        }

        /// <summary>
        /// Looks up one account row by Id. A miss returns the default-constructed object, not null,
        /// while a Firebird error returns null, so callers must treat the two cases differently.
        /// </summary>
        public static EmailDaContaDoGmail GetById(Guid id)
        {
            var emaildacontadogmail = new EmailDaContaDoGmail();

            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    string queryString = "Select * from EmailDaContaDoGmail where Id = @Id";
                    var cmd = new FbCommand(queryString, conexao);
                    // The Guid is passed as text for the comparison, whereas the write methods
                    // below pass the Guid value.
                    cmd.Parameters.Add("@Id", id.ToString());
                    var reader = cmd.ExecuteReader();

                    // When duplicate Ids exist, later rows replace earlier ones in the result,
                    // leaving the last row read.
                    while (reader.Read())
                    {
                        var emaildacontadogmailTmp = new EmailDaContaDoGmail();
                        emaildacontadogmailTmp.Id = new Guid(reader["Id"].ToString());
                        emaildacontadogmailTmp.EmpresaId = new Guid(reader["EmpresaId"].ToString());
                        emaildacontadogmailTmp.UsuarioId = new Guid(reader["UsuarioId"].ToString());
                        emaildacontadogmailTmp.Email = reader["Email"].ToString();
                        // Only a stored "1" reads as true; 0, null or anything else reads as
                        // false, and the same holds for Habilitado below.
                        emaildacontadogmailTmp.Principal = reader["Principal"].ToString() == "1";
                        // Parsed through its string with the current culture. A sync date never
                        // set before saving arrives as 1900-01-01, because Add and Update
                        // substitute that value for DateTime.MinValue.
                        emaildacontadogmailTmp.UltimaSincronizacaoContatos = Convert.ToDateTime(reader["UltimaSincronizacaoContatos"].ToString());
                        emaildacontadogmailTmp.Habilitado = reader["Habilitado"].ToString() == "1";

                        emaildacontadogmail = emaildacontadogmailTmp;
                    }

                    return emaildacontadogmail;
                }
                catch (FbException ex)
                {
                    // After showing the message, the method hands back null; finally closes the
                    // connection again regardless.
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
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
        /// Whatever is passed is concatenated after "Select * from EmailDaContaDoGmail ", so it
        /// should be a clause like "where Habilitado = 1". An empty string loads the whole table.
        /// The result is an empty list when nothing matches and null after a Firebird error.
        /// </summary>
        public static List<EmailDaContaDoGmail> GetListAll(string query = "")
        {
            var emaildacontadogmaillist = new List<EmailDaContaDoGmail>();
            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    string queryString = query != "" ? "Select * from EmailDaContaDoGmail " + query : "Select* from  EmailDaContaDoGmail";
                    var cmd = new FbCommand(queryString, conexao);
                    var reader = cmd.ExecuteReader();

                    // Rows map one-to-one into new objects with the same conversions as GetById
                    // and keep the reader's order.
                    while (reader.Read())
                    {
                        var emaildacontadogmail = new EmailDaContaDoGmail();
                        emaildacontadogmail.Id = new Guid(reader["Id"].ToString());
                        emaildacontadogmail.EmpresaId = new Guid(reader["EmpresaId"].ToString());
                        emaildacontadogmail.UsuarioId = new Guid(reader["UsuarioId"].ToString());
                        emaildacontadogmail.Email = reader["Email"].ToString();
                        emaildacontadogmail.Principal = reader["Principal"].ToString() == "1";
                        emaildacontadogmail.UltimaSincronizacaoContatos = Convert.ToDateTime(reader["UltimaSincronizacaoContatos"].ToString());
                        emaildacontadogmail.Habilitado = reader["Habilitado"].ToString() == "1";

                        emaildacontadogmaillist.Add(emaildacontadogmail);
                    }

                    return emaildacontadogmaillist;
                }
                catch (FbException ex)
                {
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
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
        /// Writes a new row from all seven fields, using the object's Id unchanged. A Firebird
        /// error, such as a rejected duplicate, is displayed and then ignored, so the method
        /// returns as if it had succeeded.
        /// </summary>
        public static void Add(EmailDaContaDoGmail emaildacontadogmail)
        {
            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    var cmd = new FbCommand("insert into EmailDaContaDoGmail (Id, EmpresaId, UsuarioId, Email, Principal, UltimaSincronizacaoContatos, Habilitado) values (@Id, @EmpresaId, @UsuarioId, @Email, @Principal, @UltimaSincronizacaoContatos, @Habilitado) ;", conexao)
                    {
                        CommandType = CommandType.Text,
                    };

                    cmd.Parameters.Add("@Id", emaildacontadogmail.Id);
                    cmd.Parameters.Add("@EmpresaId", emaildacontadogmail.EmpresaId);
                    cmd.Parameters.Add("@UsuarioId", emaildacontadogmail.UsuarioId);
                    cmd.Parameters.Add("@Email", emaildacontadogmail.Email);
                    // Booleans become 1 or 0, the values GetById and GetListAll compare against
                    // "1".
                    cmd.Parameters.Add("@Principal", emaildacontadogmail.Principal ? 1 : 0);
                    // DateTime.MinValue (01/01/0001) is stored as 01/01/1900. For example, an
                    // account whose contacts were never synchronised is written with
                    // UltimaSincronizacaoContatos = 1900-01-01.
                    cmd.Parameters.Add("@UltimaSincronizacaoContatos", emaildacontadogmail.UltimaSincronizacaoContatos == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : emaildacontadogmail.UltimaSincronizacaoContatos);
                    cmd.Parameters.Add("@Habilitado", emaildacontadogmail.Habilitado ? 1 : 0);

                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Replaces all non-key columns of the row with this Id, including Principal and
        /// Habilitado, from the object as it stands. An Id with no row updates nothing and reports
        /// nothing.
        /// </summary>
        public static void Update(EmailDaContaDoGmail emaildacontadogmail)
        {
            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    var cmd = new FbCommand("Update EmailDaContaDoGmail set " +
            " EmpresaId = @EmpresaId, " +
            " UsuarioId = @UsuarioId, " +
            " Email = @Email, " +
            " Principal = @Principal, " +
            " UltimaSincronizacaoContatos = @UltimaSincronizacaoContatos, " +
            " Habilitado = @Habilitado" +
            " WHERE Id = @Id;", conexao)
                    {
                        CommandType = CommandType.Text
                    };

                    cmd.Parameters.Add("@Id", emaildacontadogmail.Id);
                    cmd.Parameters.Add("@EmpresaId", emaildacontadogmail.EmpresaId);
                    cmd.Parameters.Add("@UsuarioId", emaildacontadogmail.UsuarioId);
                    cmd.Parameters.Add("@Email", emaildacontadogmail.Email);
                    cmd.Parameters.Add("@Principal", emaildacontadogmail.Principal ? 1 : 0);
                    // Applies the same MinValue to 1900 substitution as Add before writing.
                    cmd.Parameters.Add("@UltimaSincronizacaoContatos", emaildacontadogmail.UltimaSincronizacaoContatos == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : emaildacontadogmail.UltimaSincronizacaoContatos);
                    cmd.Parameters.Add("@Habilitado", emaildacontadogmail.Habilitado ? 1 : 0);
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Removes the row for this Id. If none exists the delete affects no rows and completes
        /// quietly, and a Firebird error only produces a message box.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    var cmd = new FbCommand("DELETE FROM EmailDaContaDoGmail WHERE Id = @Id; ", conexao)
                    {
                        CommandType = CommandType.Text
                    };

                    cmd.Parameters.Add("@Id", id);

                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    System.Windows.Forms.MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    conexao.Close();
                }
            }
        }

    }
}
