/*
 * Stores and loads WhatsApp conversation messages in the MensagemDaConversaDoWhatsApp table of the
 * Firebird database named by the "ConnectionLocalBot" connection string. A single shared instance
 * only builds connections. Each static method opens its own connection, runs one statement and
 * closes it in a finally block. Reads parse each column's text into Guids, a DateTime, strings and
 * the IsMe flag. Writes bind the same properties as parameters, storing the flag as 1 or 0 so that
 * reads can compare it with "1". Firebird errors end in a message box: readers then return null,
 * and Add, Update and Remove return normally.
 */
using FirebirdSql.Data.FirebirdClient;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace BootWhats.DB.Repository
{
    public class MensagemDaConversaDoWhatsAppRepository
    {
        /// <summary>
        /// Created once when the class is first used; every static method reaches it through
        /// GetInstancia just to call GetConexao.
        /// </summary>
        static readonly MensagemDaConversaDoWhatsAppRepository InstanciaFireBird = new MensagemDaConversaDoWhatsAppRepository();
        /// <summary>
        /// Internal constructor. Instances made elsewhere in the assembly are never used by the
        /// static methods, which always take the shared one.
        /// </summary>
        internal MensagemDaConversaDoWhatsAppRepository()
        {

        }
        public static MensagemDaConversaDoWhatsAppRepository GetInstancia()
        {
            return InstanciaFireBird;
        }
        /// <summary>
        /// Returns a new, closed connection on each call, from the "ConnectionLocalBot"
        /// configuration entry. If that entry is absent, the indexer yields null and ToString
        /// throws NullReferenceException before any connection exists.
        /// </summary>
        public FbConnection GetConexao()
        {
            string conexao = ConfigurationManager.ConnectionStrings["ConnectionLocalBot"].ToString(); ;
            return new FbConnection(conexao);
        }
        /// <summary>
        /// Yields the message with this Id, a newly constructed MensagemDaConversaDoWhatsApp when
        /// no row matches, or null only when Firebird raises an error.
        /// </summary>
        public static MensagemDaConversaDoWhatsApp GetById(Guid id)
        {
            MensagemDaConversaDoWhatsApp mensagemdaconversadowhatsapp = new MensagemDaConversaDoWhatsApp();

            using (FbConnection connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    // The Id is inserted as its hyphenated Guid text between single quotes, not as
                    // a parameter, so the column is matched against that text.
                    string query = string.Format("Select * from MensagemDaConversaDoWhatsApp where Id = '{0}'", id);
                    FbCommand sql = new FbCommand(query, connection);
                    FbDataReader dtReader = sql.ExecuteReader();
                    // With more than one matching row, each overwrites the last, and the final row
                    // read is returned.
                    while (dtReader.Read())
                    {
                        // Four columns are parsed as Guids, and a NULL in any of them produces an
                        // empty string and a FormatException that escapes this method. Data goes
                        // through its text form and is parsed with the current culture. IsMe is
                        // true only when the column's text is exactly "1", so 0, NULL or any other
                        // value reads as false.
                        MensagemDaConversaDoWhatsApp mensagemdaconversadowhatsapp_ = new MensagemDaConversaDoWhatsApp
                        {
                            Id = new Guid(dtReader["Id"].ToString()),
                            ConversaDoWhatsAppId = new Guid(dtReader["ConversaDoWhatsAppId"].ToString()),
                            EmpresaId = new Guid(dtReader["EmpresaId"].ToString()),
                            UsuarioId = new Guid(dtReader["UsuarioId"].ToString()),
							Data = Convert.ToDateTime(dtReader["Data"].ToString()),
                            TelefoneDoDestinatario = dtReader["TelefoneDoDestinatario"].ToString(),
                            Mensagem = dtReader["Mensagem"].ToString(),
                            TipoDeMensagem = dtReader["TipoDeMensagem"].ToString(),
                            T = dtReader["T"].ToString(),
                            IsMe = dtReader["IsMe"].ToString()=="1",
                        };
                        mensagemdaconversadowhatsapp = mensagemdaconversadowhatsapp_;
                    }
                    return mensagemdaconversadowhatsapp;
                }
                catch (FbException ex)
                {
                    // The message box blocks the calling thread until dismissed; afterwards null
                    // is returned and the finally block closes the connection again.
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
        /// query is raw SQL placed after "Select * from MensagemDaConversaDoWhatsApp ". For
        /// example, passing "where TelefoneDoDestinatario = 'X'" filters by recipient, and the
        /// empty default returns the whole table. Rows are parsed exactly as in GetById. No match
        /// gives an empty list, and a Firebird error gives null.
        /// </summary>
        public static List<MensagemDaConversaDoWhatsApp> GetListAll(string query = "")
        {
            List<MensagemDaConversaDoWhatsApp> LSTMensagemDaConversaDoWhatsApp = new List<MensagemDaConversaDoWhatsApp>();

            using (FbConnection connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    // The branch that appends text keeps a space after the table name, so the
                    // appended clause starts as a separate word.
                    string consulta = query != "" ? "Select * from MensagemDaConversaDoWhatsApp " + query : "Select* from  MensagemDaConversaDoWhatsApp";
                    FbCommand sql = new FbCommand(consulta, connection);
                    FbDataReader dtReader = sql.ExecuteReader();
                    // Rows are added in the order the reader returns them; without an order clause
                    // in query, that order is up to the database.
                    while (dtReader.Read())
                    {
                        MensagemDaConversaDoWhatsApp mensagemdaconversadowhatsapp = new MensagemDaConversaDoWhatsApp
                        {
                            Id = new Guid(dtReader["Id"].ToString()),
                            ConversaDoWhatsAppId = new Guid(dtReader["ConversaDoWhatsAppId"].ToString()),
                            EmpresaId = new Guid(dtReader["EmpresaId"].ToString()),
                            UsuarioId = new Guid(dtReader["UsuarioId"].ToString()),
							Data = Convert.ToDateTime(dtReader["Data"].ToString()),
                            TelefoneDoDestinatario = dtReader["TelefoneDoDestinatario"].ToString(),
                            Mensagem = dtReader["Mensagem"].ToString(),
                            TipoDeMensagem = dtReader["TipoDeMensagem"].ToString(),
                            T = dtReader["T"].ToString(),
                            IsMe = dtReader["IsMe"].ToString() == "1",
                        };
                        LSTMensagemDaConversaDoWhatsApp.Add(mensagemdaconversadowhatsapp);
                    }
                    return LSTMensagemDaConversaDoWhatsApp;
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
        /// Inserts a message with all ten columns bound as parameters. A Firebird error is shown
        /// and swallowed, so the caller cannot tell whether the row was written.
        /// </summary>
        public static void Add(MensagemDaConversaDoWhatsApp mensagemdaconversadowhatsapp)
        {
            using (FbConnection connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    FbCommand command = new FbCommand("insert into MensagemDaConversaDoWhatsApp (Id, ConversaDoWhatsAppId, EmpresaId, UsuarioId, Data, TelefoneDoDestinatario, Mensagem, TipoDeMensagem, T, IsMe) values (@Id, @ConversaDoWhatsAppId, @EmpresaId, @UsuarioId, @Data, @TelefoneDoDestinatario, @Mensagem, @TipoDeMensagem, @T, @IsMe) ;", connection)
                    {
                        CommandType = System.Data.CommandType.Text,
                    };
                    command.Parameters.Add("@Id", mensagemdaconversadowhatsapp.Id);
                    command.Parameters.Add("@ConversaDoWhatsAppId", mensagemdaconversadowhatsapp.ConversaDoWhatsAppId);
                    command.Parameters.Add("@EmpresaId", mensagemdaconversadowhatsapp.EmpresaId);
                    command.Parameters.Add("@UsuarioId", mensagemdaconversadowhatsapp.UsuarioId);
                    // A Data left at DateTime's default value is swapped for the second parsed
                    // literal before binding; a real timestamp is sent unchanged. Since both
                    // literals have day and month 1, the culture's date order does not affect
                    // them.
                    command.Parameters.Add("@Data", mensagemdaconversadowhatsapp.Data == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemdaconversadowhatsapp.Data);
                    command.Parameters.Add("@TelefoneDoDestinatario", mensagemdaconversadowhatsapp.TelefoneDoDestinatario);
                    command.Parameters.Add("@Mensagem", mensagemdaconversadowhatsapp.Mensagem);
                    command.Parameters.Add("@TipoDeMensagem", mensagemdaconversadowhatsapp.TipoDeMensagem);
                    command.Parameters.Add("@T", mensagemdaconversadowhatsapp.T);
                    // The boolean is sent as 1 or 0, the same values GetById and GetListAll test
                    // with "1" when reading it back.
                    command.Parameters.Add("@IsMe", mensagemdaconversadowhatsapp.IsMe ? 1:0);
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
        /// Rewrites all columns except Id on the row matching the object's Id, with the same date
        /// replacement and flag encoding as Add. No matching row means no change and no error.
        /// </summary>
        public static void Update(MensagemDaConversaDoWhatsApp mensagemdaconversadowhatsapp)
        {
            using (FbConnection connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    FbCommand command = new FbCommand("Update MensagemDaConversaDoWhatsApp set  ConversaDoWhatsAppId = @ConversaDoWhatsAppId,  EmpresaId = @EmpresaId,  UsuarioId = @UsuarioId,  Data = @Data,  TelefoneDoDestinatario = @TelefoneDoDestinatario,  Mensagem = @Mensagem,  TipoDeMensagem = @TipoDeMensagem,  T = @T,  IsMe = @IsMe WHERE Id = @Id;", connection)
                    {
                        CommandType = System.Data.CommandType.Text,
                    };
                    command.Parameters.Add("@Id", mensagemdaconversadowhatsapp.Id);
                    command.Parameters.Add("@ConversaDoWhatsAppId", mensagemdaconversadowhatsapp.ConversaDoWhatsAppId);
                    command.Parameters.Add("@EmpresaId", mensagemdaconversadowhatsapp.EmpresaId);
                    command.Parameters.Add("@UsuarioId", mensagemdaconversadowhatsapp.UsuarioId);
                    command.Parameters.Add("@Data", mensagemdaconversadowhatsapp.Data == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemdaconversadowhatsapp.Data);
                    command.Parameters.Add("@TelefoneDoDestinatario", mensagemdaconversadowhatsapp.TelefoneDoDestinatario);
                    command.Parameters.Add("@Mensagem", mensagemdaconversadowhatsapp.Mensagem);
                    command.Parameters.Add("@TipoDeMensagem", mensagemdaconversadowhatsapp.TipoDeMensagem);
                    command.Parameters.Add("@T", mensagemdaconversadowhatsapp.T);
                    command.Parameters.Add("@IsMe", mensagemdaconversadowhatsapp.IsMe ? 1 : 0);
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
        /// Deletes the message whose Id matches the bound parameter. Deleting an Id that does not
        /// exist affects no rows, and a Firebird error is only shown in a message box.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection connection = GetInstancia().GetConexao())
            {
                try
                {
                    connection.Open();
                    FbCommand command = new FbCommand("DELETE FROM MensagemDaConversaDoWhatsApp WHERE Id = @Id; ", connection)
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
