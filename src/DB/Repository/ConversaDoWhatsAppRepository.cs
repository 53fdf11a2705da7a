/*
 * Stores and loads ConversaDoWhatsApp records in a Firebird table of the same name, through static
 * methods that read one row by Id, read a filtered list, insert, update and delete. Each static
 * method gets the shared instance from GetInstancia, asks it for a fresh connection, opens it,
 * runs one command and closes it in finally, so no connection is kept between calls. Firebird
 * errors are shown in a message box and swallowed: the read methods then return null, and the
 * write methods just return. Boolean fields are stored as 1/0, and an unset DateTime is written as
 * 01/01/1900.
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
    public class ConversaDoWhatsAppRepository
    {
        /// <summary>
        /// Created once when the type is initialised. Every static method in this class reaches the
        /// connection factory through this instance via GetInstancia.
        /// </summary>
        private static readonly ConversaDoWhatsAppRepository InstanciaFireBird = new ConversaDoWhatsAppRepository();

        internal ConversaDoWhatsAppRepository()
        {
        }

        public static ConversaDoWhatsAppRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Builds a new, unopened connection from the ConnectionLocalBot entry of the application
        /// config on each call. The caller owns it and must open and dispose it. If that entry is
        /// absent, the indexer yields null and ToString throws.
        /// </summary>
        public FbConnection GetConexao()
        {
            var strConn = ConfigurationManager.ConnectionStrings["ConnectionLocalBot"].ToString();
            var conexao = new FbConnection(strConn);
            return conexao;
        }

        /// <summary>
        /// Returns the matching row mapped to a ConversaDoWhatsApp. If no row matches, the object
        /// made by the parameterless constructor is returned instead of null, so a miss has to be
        /// detected from its fields. Null comes back only after a Firebird error.
        /// </summary>
        public static ConversaDoWhatsApp GetById(Guid id)
        {
            var conversadowhatsapp = new ConversaDoWhatsApp();

            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    string queryString = "Select * from ConversaDoWhatsApp where Id = @Id";
                    var cmd = new FbCommand(queryString, conexao);
                    // The Id is bound here as its string form, while Add, Update and Remove bind
                    // the Guid value itself.
                    cmd.Parameters.Add("@Id", id.ToString());
                    var reader = cmd.ExecuteReader();

                    // If more than one row carries the Id, each overwrites the previous result, so
                    // the last row read is the one returned.
                    while (reader.Read())
                    {
                        var conversadowhatsappTmp = new ConversaDoWhatsApp();
                        // Guid columns are rebuilt from their text. A null or malformed value
                        // makes the Guid constructor throw a FormatException, which is not an
                        // FbException and so passes through the catch below.
                        conversadowhatsappTmp.Id = new Guid(reader["Id"].ToString());
                        conversadowhatsappTmp.EmpresaId = new Guid(reader["EmpresaId"].ToString());
                        conversadowhatsappTmp.UsuarioId = new Guid(reader["UsuarioId"].ToString());
                        conversadowhatsappTmp.TelefoneDoDestinatario = reader["TelefoneDoDestinatario"].ToString();
                        // Dates are parsed from the reader's string with Convert.ToDateTime under
                        // the current culture. An unset date that Add or Update stored as
                        // 1900-01-01 therefore comes back as 1900-01-01, not as DateTime.MinValue.
                        conversadowhatsappTmp.DataDoIncioDoAtendimento = Convert.ToDateTime(reader["DataDoIncioDoAtendimento"].ToString());
                        conversadowhatsappTmp.DataDoFimDoAtendimento = Convert.ToDateTime(reader["DataDoFimDoAtendimento"].ToString());
                        // Only the text "1" maps to true; 0, null or any other value maps to
                        // false.
                        conversadowhatsappTmp.AtendimentoFinalizado = reader["AtendimentoFinalizado"].ToString() == "1";

                        conversadowhatsapp = conversadowhatsappTmp;
                    }

                    return conversadowhatsapp;
                }
                catch (FbException ex)
                {
                    // The error is shown to the user and the method returns null; the finally
                    // block still runs after this return.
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
        /// The query argument is appended after "Select * from ConversaDoWhatsApp ", so it must be
        /// a trailing clause such as "where AtendimentoFinalizado = 0" or "order by
        /// DataDoIncioDoAtendimento". An empty string selects every row. No matching rows gives an
        /// empty list; a Firebird error gives null.
        /// </summary>
        public static List<ConversaDoWhatsApp> GetListAll(string query = "")
        {
            var conversadowhatsapplist = new List<ConversaDoWhatsApp>();
            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    string queryString = query != "" ? "Select * from ConversaDoWhatsApp " + query : "Select* from  ConversaDoWhatsApp";
                    var cmd = new FbCommand(queryString, conexao);
                    var reader = cmd.ExecuteReader();

                    // Each row becomes a new object with the same column mapping as GetById, added
                    // in the order the database returns rows.
                    while (reader.Read())
                    {
                        var conversadowhatsapp = new ConversaDoWhatsApp();
                        conversadowhatsapp.Id = new Guid(reader["Id"].ToString());
                        conversadowhatsapp.EmpresaId = new Guid(reader["EmpresaId"].ToString());
                        conversadowhatsapp.UsuarioId = new Guid(reader["UsuarioId"].ToString());
                        conversadowhatsapp.TelefoneDoDestinatario = reader["TelefoneDoDestinatario"].ToString();
                        conversadowhatsapp.DataDoIncioDoAtendimento = Convert.ToDateTime(reader["DataDoIncioDoAtendimento"].ToString());
                        conversadowhatsapp.DataDoFimDoAtendimento = Convert.ToDateTime(reader["DataDoFimDoAtendimento"].ToString());
                        conversadowhatsapp.AtendimentoFinalizado = reader["AtendimentoFinalizado"].ToString() == "1";

                        conversadowhatsapplist.Add(conversadowhatsapp);
                    }

                    return conversadowhatsapplist;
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
        /// Inserts one row with every column taken from the object as given, including Id, which
        /// the caller must already have set. Any Firebird error is shown in a message box and the
        /// method returns normally, so the caller gets no signal that nothing was stored.
        /// </summary>
        public static void Add(ConversaDoWhatsApp conversadowhatsapp)
        {
            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    var cmd = new FbCommand("insert into ConversaDoWhatsApp (Id, EmpresaId, UsuarioId, TelefoneDoDestinatario, DataDoIncioDoAtendimento, DataDoFimDoAtendimento, AtendimentoFinalizado) values (@Id, @EmpresaId, @UsuarioId, @TelefoneDoDestinatario, @DataDoIncioDoAtendimento, @DataDoFimDoAtendimento, @AtendimentoFinalizado) ;", conexao)
                    {
                        CommandType = CommandType.Text,
                    };

                    cmd.Parameters.Add("@Id", conversadowhatsapp.Id);
                    cmd.Parameters.Add("@EmpresaId", conversadowhatsapp.EmpresaId);
                    cmd.Parameters.Add("@UsuarioId", conversadowhatsapp.UsuarioId);
                    cmd.Parameters.Add("@TelefoneDoDestinatario", conversadowhatsapp.TelefoneDoDestinatario);
                    // An unset DateTime (01/01/0001, DateTime.MinValue) is replaced by 01/01/1900
                    // before binding. For example, a conversation with no end date yet is stored
                    // with DataDoFimDoAtendimento = 1900-01-01.
                    cmd.Parameters.Add("@DataDoIncioDoAtendimento", conversadowhatsapp.DataDoIncioDoAtendimento == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : conversadowhatsapp.DataDoIncioDoAtendimento);
                    cmd.Parameters.Add("@DataDoFimDoAtendimento", conversadowhatsapp.DataDoFimDoAtendimento == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : conversadowhatsapp.DataDoFimDoAtendimento);
                    // Written as 1 or 0 to match the "1" test used when rows are read back.
                    cmd.Parameters.Add("@AtendimentoFinalizado", conversadowhatsapp.AtendimentoFinalizado ? 1 : 0);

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
        /// Overwrites every column except Id on the row whose Id matches, so any field left at its
        /// default on the object replaces the stored value. If no row has that Id, nothing changes
        /// and no error is raised.
        /// </summary>
        public static void Update(ConversaDoWhatsApp conversadowhatsapp)
        {
            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    var cmd = new FbCommand("Update ConversaDoWhatsApp set " +
            " EmpresaId = @EmpresaId, " +
            " UsuarioId = @UsuarioId, " +
            " TelefoneDoDestinatario = @TelefoneDoDestinatario, " +
            " DataDoIncioDoAtendimento = @DataDoIncioDoAtendimento, " +
            " DataDoFimDoAtendimento = @DataDoFimDoAtendimento, " +
            " AtendimentoFinalizado = @AtendimentoFinalizado" +
            " WHERE Id = @Id;", conexao)
                    {
                        CommandType = CommandType.Text
                    };

                    cmd.Parameters.Add("@Id", conversadowhatsapp.Id);
                    cmd.Parameters.Add("@EmpresaId", conversadowhatsapp.EmpresaId);
                    cmd.Parameters.Add("@UsuarioId", conversadowhatsapp.UsuarioId);
                    cmd.Parameters.Add("@TelefoneDoDestinatario", conversadowhatsapp.TelefoneDoDestinatario);
                    // Uses the same substitution as Add, so 01/01/0001 is never written;
                    // 01/01/1900 goes to the database instead.
                    cmd.Parameters.Add("@DataDoIncioDoAtendimento", conversadowhatsapp.DataDoIncioDoAtendimento == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : conversadowhatsapp.DataDoIncioDoAtendimento);
                    cmd.Parameters.Add("@DataDoFimDoAtendimento", conversadowhatsapp.DataDoFimDoAtendimento == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : conversadowhatsapp.DataDoFimDoAtendimento);
                    cmd.Parameters.Add("@AtendimentoFinalizado", conversadowhatsapp.AtendimentoFinalizado ? 1 : 0);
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
        /// Deletes the row with the given Id. An Id that matches no row deletes nothing and raises
        /// no error, and Firebird errors are shown and swallowed as in Add.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (var conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    var cmd = new FbCommand("DELETE FROM ConversaDoWhatsApp WHERE Id = @Id; ", conexao)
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
