/*
 * Reads and writes rows of the MensagemSolicitada table in a Firebird database, mapping each
 * column one for one to a property of the MensagemSolicitada model. Every static operation gets
 * the shared instance and asks it for a fresh connection built from the "ConnectionLocal"
 * connection string. It then opens that connection, runs one command and closes it in a finally
 * block, so no connection or other state outlives a call. Flags travel as 1 or 0, and dates still
 * at DateTime.MinValue are written as 1 January 1900. Database errors of type FbException are
 * shown in a message box instead of being thrown: reads then return null, and writes simply
 * return.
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
    /// Holds no state besides the shared instance, and each method works on its own connection, so
    /// the operations do not depend on one another or on the order they are called in.
    /// </summary>
    public class MensagemSolicitadaRepository
    {
        
		/// <summary>
		/// Returns the single instance created by the static field at the end of the class; the
		/// static methods use it only to reach GetConexao.
		/// </summary>
		public static MensagemSolicitadaRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Builds a new, unopened connection on every call. The caller owns it and must open and
        /// dispose it, as each method here does with a using block. If "ConnectionLocal" is missing
        /// from the configuration, the indexer yields null and ToString throws before any
        /// connection exists.
        /// </summary>
        public FbConnection GetConexao()
        {
            string nomConexao = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
            return new FbConnection(nomConexao);
        }

        /// <summary>
        /// Looks up one row by its key. On success the result is never null: if no row matches, the
        /// model constructed on the first line comes back with default values. If several rows
        /// matched, the last one read would win, because the loop overwrites the variable on each
        /// pass.
        /// </summary>
        public static MensagemSolicitada GetById(Guid id)
        {
            MensagemSolicitada mensagemsolicitada = new MensagemSolicitada();
            // The using block disposes the connection even when an exception other than
            // FbException escapes.
            using (FbConnection externalConnection1 = GetInstancia().GetConexao())
            {
                try
                {
                    // Opening can itself raise an FbException, such as a bad path or credentials,
                    // which the catch below turns into a message box and a null result.
                    externalConnection1.Open();

                    string query = "Select * from MensagemSolicitada where Id = @Id";
                    FbCommand sc = new FbCommand(query, externalConnection1);
                    // The key is bound in its string form rather than as a Guid value.
                    sc.Parameters.Add("@Id", id.ToString());
                    FbDataReader objReader = sc.ExecuteReader();

                    while (objReader.Read())
                    {
                        // Each column is read through ToString and then converted. A NULL column
                        // reads as an empty string, which new Guid, Convert.ToInt32 and
                        // Convert.ToDateTime reject with a FormatException. Only FbException is
                        // caught below, so that error reaches the caller. A flag is true only when
                        // its text is exactly "1"; 0, NULL or any other text gives false. Dates
                        // are parsed with the current culture.
                        mensagemsolicitada = new MensagemSolicitada()
                        {
                            Id = new Guid(objReader["Id"].ToString()),
                            CampanhaId = new Guid(objReader["CampanhaId"].ToString()),
                            Prioridade = Convert.ToInt32(objReader["Prioridade"].ToString()),
                            EnvioLiberado = objReader["EnvioLiberado"].ToString() == "1",
                            TelefoneDoDestinatario = objReader["TelefoneDoDestinatario"].ToString(),
                            NumeroDoWhatsAppParaEnvio = objReader["NumeroDoWhatsAppParaEnvio"].ToString(),
                            Tratamento = objReader["Tratamento"].ToString(),
                            NomeDoDestinatario = objReader["NomeDoDestinatario"].ToString(),
                            Cognome = objReader["Cognome"].ToString(),
                            Conjuge = objReader["Conjuge"].ToString(),
                            Mensagem = objReader["Mensagem"].ToString(),
                            SomenteTexto = objReader["SomenteTexto"].ToString() == "1",
                            ImagemEmAnexo = objReader["ImagemEmAnexo"].ToString() == "1",
                            CaminhoDaImagem = objReader["CaminhoDaImagem"].ToString(),
                            DocumentoEmAnexo = objReader["DocumentoEmAnexo"].ToString() == "1",
                            DocumentoNome = objReader["DocumentoNome"].ToString(),
                            ContatoEmAnexo = objReader["ContatoEmAnexo"].ToString() == "1",
                            NumeroDoContatoEmAnexo = objReader["NumeroDoContatoEmAnexo"].ToString(),
                            VideoEmAnexo = objReader["VideoEmAnexo"].ToString() == "1",
                            Variavel1 = objReader["Variavel1"].ToString(),
                            Variavel2 = objReader["Variavel2"].ToString(),
                            Variavel3 = objReader["Variavel3"].ToString(),
                            Variavel4 = objReader["Variavel4"].ToString(),
                            Variavel5 = objReader["Variavel5"].ToString(),
                            Variavel6 = objReader["Variavel6"].ToString(),
                            Variavel7 = objReader["Variavel7"].ToString(),
                            Variavel8 = objReader["Variavel8"].ToString(),
                            Variavel9 = objReader["Variavel9"].ToString(),
                            Variavel10 = objReader["Variavel10"].ToString(),
                            FileBase64 = objReader["FileBase64"].ToString(),
                            AnexoId = objReader["AnexoId"].ToString(),
                            Data1 = Convert.ToDateTime(objReader["Data1"].ToString()),
                            Data2 = Convert.ToDateTime(objReader["Data2"].ToString()),
                            DataDeSolicitado = Convert.ToDateTime(objReader["DataDeSolicitado"].ToString()),
                            DataParaEnvio = Convert.ToDateTime(objReader["DataParaEnvio"].ToString()),
                        };
                    }
                    // Returning inside try still runs the finally block, so the connection is
                    // closed before the caller gets the model.
                    return mensagemsolicitada;
                }
                catch (FbException e)
                {
                    // The error is shown and swallowed. Callers must therefore tell null, a
                    // failure, apart from a default-valued model, which means no row matched.
                    MessageBox.Show("Erro: " + e.Message);
                    externalConnection1.Close();

                    return null;
                }
                finally
                {
                    // Runs after success, after the catch and after either return, so the
                    // connection is always closed on the way out.
                    externalConnection1.Close();
                }
            }
        }
        /// <summary>
        /// Returns every row, or only those chosen by the text in query, which is appended after
        /// the table name. For example, "where EnvioLiberado = 1 order by Prioridade" gives "Select
        /// * from MensagemSolicitada where EnvioLiberado = 1 order by Prioridade". The default
        /// empty string reads the whole table. A null argument is not equal to "", but appending
        /// null adds nothing, so it reads the whole table as well.
        /// </summary>
        public static List<MensagemSolicitada> GetListAll(string query = "")
        {
            List<MensagemSolicitada> mensagemsolicitada = new List<MensagemSolicitada>();
            using (FbConnection externalConnection1 = GetInstancia().GetConexao())
            {
                try
                {
                    // Opened before the command is built; an FbException raised here produces a
                    // null result, as in GetById.
                    externalConnection1.Open();
                    
                    string sql = (query != "" ? "Select * from MensagemSolicitada " + query : "Select* from  MensagemSolicitada");
                    FbCommand sc = new FbCommand(sql, externalConnection1);
                  
                    // The reader is consumed fully inside the loop before the method returns.
                    FbDataReader objReader = sc.ExecuteReader();

                    while (objReader.Read())
                    {
                        // Uses the same column-to-property mapping and the same NULL and flag
                        // rules as GetById. A change to the table's columns must be made in both
                        // readers and in Add and Update.
                        MensagemSolicitada MensagemSolicitadaa = new MensagemSolicitada()
                        {
                            Id = new Guid(objReader["Id"].ToString()),
                            CampanhaId = new Guid(objReader["CampanhaId"].ToString()),
                            Prioridade = Convert.ToInt32(objReader["Prioridade"].ToString()),
                            EnvioLiberado = objReader["EnvioLiberado"].ToString() == "1",
                            TelefoneDoDestinatario = objReader["TelefoneDoDestinatario"].ToString(),
                            NumeroDoWhatsAppParaEnvio = objReader["NumeroDoWhatsAppParaEnvio"].ToString(),
                            Tratamento = objReader["Tratamento"].ToString(),
                            NomeDoDestinatario = objReader["NomeDoDestinatario"].ToString(),
                            Cognome = objReader["Cognome"].ToString(),
                            Conjuge = objReader["Conjuge"].ToString(),
                            Mensagem = objReader["Mensagem"].ToString(),
                            SomenteTexto = objReader["SomenteTexto"].ToString() == "1",
                            ImagemEmAnexo = objReader["ImagemEmAnexo"].ToString() == "1",
                            CaminhoDaImagem = objReader["CaminhoDaImagem"].ToString(),
                            DocumentoEmAnexo = objReader["DocumentoEmAnexo"].ToString() == "1",
                            DocumentoNome = objReader["DocumentoNome"].ToString(),
                            ContatoEmAnexo = objReader["ContatoEmAnexo"].ToString() == "1",
                            NumeroDoContatoEmAnexo = objReader["NumeroDoContatoEmAnexo"].ToString(),
                            VideoEmAnexo = objReader["VideoEmAnexo"].ToString() == "1",
                            Variavel1 = objReader["Variavel1"].ToString(),
                            Variavel2 = objReader["Variavel2"].ToString(),
                            Variavel3 = objReader["Variavel3"].ToString(),
                            Variavel4 = objReader["Variavel4"].ToString(),
                            Variavel5 = objReader["Variavel5"].ToString(),
                            Variavel6 = objReader["Variavel6"].ToString(),
                            Variavel7 = objReader["Variavel7"].ToString(),
                            Variavel8 = objReader["Variavel8"].ToString(),
                            Variavel9 = objReader["Variavel9"].ToString(),
                            Variavel10 = objReader["Variavel10"].ToString(),
                            FileBase64 = objReader["FileBase64"].ToString(),
                            AnexoId = objReader["AnexoId"].ToString(),
                            Data1 = Convert.ToDateTime(objReader["Data1"].ToString()),
                            Data2 = Convert.ToDateTime(objReader["Data2"].ToString()),
                            DataDeSolicitado = Convert.ToDateTime(objReader["DataDeSolicitado"].ToString()),
                            DataParaEnvio = Convert.ToDateTime(objReader["DataParaEnvio"].ToString()),
                        };
                        // Rows are appended in the order the reader returns them. Without an order
                        // by clause in query, SQL does not fix that order.
                        mensagemsolicitada.Add(MensagemSolicitadaa);
                    }
                    // An empty list means the query ran and matched nothing; null, returned below,
                    // means the query failed.
                    return mensagemsolicitada;
                }
                catch (FbException e)
                {
                    // Shown to the user and not rethrown, so a caller that iterates the result
                    // without checking for null fails there instead.
                    MessageBox.Show("Erro: " + e.Message);
                    externalConnection1.Close();

                    return null;
                }
                finally
                {
                    externalConnection1.Close();
                }
            }
        }

        /// <summary>
        /// Inserts one row carrying every property of the model. The Id comes from the caller and
        /// is not generated here. Errors are shown in a message box and not rethrown, so the caller
        /// cannot tell whether the insert happened.
        /// </summary>
        public static void Add(MensagemSolicitada mensagemsolicitada)
        {
            using (var externalConnection1 = GetInstancia().GetConexao())
            {
                try
                {
                    externalConnection1.Open();
                    // Parameters are bound by name, so the order of the Add calls below need not
                    // follow the column list. FileBase64 is last among the columns but is bound
                    // before AnexoId.
                    FbCommand sc = new FbCommand("insert into MensagemSolicitada (Id, CampanhaId, Prioridade, EnvioLiberado, TelefoneDoDestinatario, NumeroDoWhatsAppParaEnvio, Tratamento, NomeDoDestinatario, Cognome, Conjuge, Mensagem, SomenteTexto, ImagemEmAnexo, CaminhoDaImagem, DocumentoEmAnexo, DocumentoNome, ContatoEmAnexo, NumeroDoContatoEmAnexo, VideoEmAnexo, Variavel1, Variavel2, Variavel3, Variavel4, Variavel5, Variavel6, Variavel7, Variavel8, Variavel9, Variavel10, AnexoId, Data1, Data2, DataDeSolicitado, DataParaEnvio, FileBase64) values (@Id, @CampanhaId, @Prioridade, @EnvioLiberado, @TelefoneDoDestinatario, @NumeroDoWhatsAppParaEnvio, @Tratamento, @NomeDoDestinatario, @Cognome, @Conjuge, @Mensagem, @SomenteTexto, @ImagemEmAnexo, @CaminhoDaImagem, @DocumentoEmAnexo, @DocumentoNome, @ContatoEmAnexo, @NumeroDoContatoEmAnexo, @VideoEmAnexo, @Variavel1, @Variavel2, @Variavel3, @Variavel4, @Variavel5, @Variavel6, @Variavel7, @Variavel8, @Variavel9, @Variavel10, @AnexoId, @Data1, @Data2, @DataDeSolicitado, @DataParaEnvio, @FileBase64) ;", externalConnection1)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    // The Id is bound as a Guid value here.
                    sc.Parameters.Add("@Id", mensagemsolicitada.Id);
                    sc.Parameters.Add("@CampanhaId", mensagemsolicitada.CampanhaId);
                    sc.Parameters.Add("@Prioridade", mensagemsolicitada.Prioridade);
                    // true is stored as 1 and false as 0, the encoding both readers test with ==
                    // "1".
                    sc.Parameters.Add("@EnvioLiberado", (mensagemsolicitada.EnvioLiberado ? 1 : 0));
                    sc.Parameters.Add("@TelefoneDoDestinatario", mensagemsolicitada.TelefoneDoDestinatario);
                    sc.Parameters.Add("@NumeroDoWhatsAppParaEnvio", mensagemsolicitada.NumeroDoWhatsAppParaEnvio);
                    sc.Parameters.Add("@Tratamento", mensagemsolicitada.Tratamento);
                    sc.Parameters.Add("@NomeDoDestinatario", mensagemsolicitada.NomeDoDestinatario);
                    sc.Parameters.Add("@Cognome", mensagemsolicitada.Cognome);
                    sc.Parameters.Add("@Conjuge", mensagemsolicitada.Conjuge);
                    sc.Parameters.Add("@Mensagem", mensagemsolicitada.Mensagem);
                    sc.Parameters.Add("@SomenteTexto", (mensagemsolicitada.SomenteTexto ? 1 : 0));
                    sc.Parameters.Add("@ImagemEmAnexo", (mensagemsolicitada.ImagemEmAnexo ? 1 : 0));
                    sc.Parameters.Add("@CaminhoDaImagem", mensagemsolicitada.CaminhoDaImagem);
                    sc.Parameters.Add("@DocumentoEmAnexo", (mensagemsolicitada.DocumentoEmAnexo ? 1 : 0));
                    sc.Parameters.Add("@DocumentoNome", mensagemsolicitada.DocumentoNome);
                    sc.Parameters.Add("@ContatoEmAnexo", (mensagemsolicitada.ContatoEmAnexo ? 1 : 0));
                    sc.Parameters.Add("@NumeroDoContatoEmAnexo", mensagemsolicitada.NumeroDoContatoEmAnexo);
                    sc.Parameters.Add("@VideoEmAnexo", (mensagemsolicitada.VideoEmAnexo ? 1 : 0));
                    sc.Parameters.Add("@Variavel1", mensagemsolicitada.Variavel1);
                    sc.Parameters.Add("@Variavel2", mensagemsolicitada.Variavel2);
                    sc.Parameters.Add("@Variavel3", mensagemsolicitada.Variavel3);
                    sc.Parameters.Add("@Variavel4", mensagemsolicitada.Variavel4);
                    sc.Parameters.Add("@Variavel5", mensagemsolicitada.Variavel5);
                    sc.Parameters.Add("@Variavel6", mensagemsolicitada.Variavel6);
                    sc.Parameters.Add("@Variavel7", mensagemsolicitada.Variavel7);
                    sc.Parameters.Add("@Variavel8", mensagemsolicitada.Variavel8);
                    sc.Parameters.Add("@Variavel9", mensagemsolicitada.Variavel9);
                    sc.Parameters.Add("@Variavel10", mensagemsolicitada.Variavel10);
					sc.Parameters.Add("@FileBase64", mensagemsolicitada.FileBase64);
                    sc.Parameters.Add("@AnexoId", mensagemsolicitada.AnexoId);
                    // A date left at its default, DateTime.MinValue (1 January of year 1), is
                    // replaced with 1 January 1900; any other date is stored as it is. Day and
                    // month are both 1 in each string, so the parse does not depend on whether the
                    // culture reads day or month first. A date written this way reads back as
                    // 1900, not as MinValue.
                    sc.Parameters.Add("@Data1", (mensagemsolicitada.Data1 == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemsolicitada.Data1));
                    sc.Parameters.Add("@Data2", (mensagemsolicitada.Data2 == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemsolicitada.Data2));
                    sc.Parameters.Add("@DataDeSolicitado", (mensagemsolicitada.DataDeSolicitado == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemsolicitada.DataDeSolicitado));
                    sc.Parameters.Add("@DataParaEnvio", (mensagemsolicitada.DataParaEnvio == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemsolicitada.DataParaEnvio));
					// The count of affected rows that ExecuteNonQuery returns is discarded.
					sc.ExecuteNonQuery();
                }
                catch (FbException e)
                {
                    // The error ends the call quietly after the message; the finally block still
                    // closes the connection.
                    MessageBox.Show("Erro: " + e.Message);
                }
                finally
                {
                    externalConnection1.Close();
                }
            }
        }

        /// <summary>Edit data.</summary>
        public static void Update(MensagemSolicitada mensagemsolicitada)
        {
            // Overwrites every column of the row whose Id matches, taking all values from the
            // model. A property the caller left at its default therefore replaces whatever was
            // stored. If no row has that Id, the statement changes nothing and raises no error.
            using (var externalConnection1 = GetInstancia().GetConexao())
            {
                try
                {
                    externalConnection1.Open();

                    // Id appears only in the WHERE clause, so it selects the row and is never
                    // itself changed.
                    FbCommand sc = new FbCommand("Update MensagemSolicitada set " +
                    	" CampanhaId = @CampanhaId, " +
						" Prioridade = @Prioridade, " +
						" EnvioLiberado = @EnvioLiberado, " +
						" TelefoneDoDestinatario = @TelefoneDoDestinatario, " +
						" NumeroDoWhatsAppParaEnvio = @NumeroDoWhatsAppParaEnvio, " +
						" Tratamento = @Tratamento, " +
						" NomeDoDestinatario = @NomeDoDestinatario, " +
						" Cognome = @Cognome, " +
						" Conjuge = @Conjuge, " +
						" Mensagem = @Mensagem, " +
						" SomenteTexto = @SomenteTexto, " +
						" ImagemEmAnexo = @ImagemEmAnexo, " +
						" CaminhoDaImagem = @CaminhoDaImagem, " +
						" DocumentoEmAnexo = @DocumentoEmAnexo, " +
						" DocumentoNome = @DocumentoNome, " +
						" ContatoEmAnexo = @ContatoEmAnexo, " +
						" NumeroDoContatoEmAnexo = @NumeroDoContatoEmAnexo, " +
						" VideoEmAnexo = @VideoEmAnexo, " +
						" Variavel1 = @Variavel1, " +
						" Variavel2 = @Variavel2, " +
						" Variavel3 = @Variavel3, " +
						" Variavel4 = @Variavel4, " +
						" Variavel5 = @Variavel5,"+
						" Variavel6 = @Variavel6, " +
						" Variavel7 = @Variavel7, " +
						" Variavel8 = @Variavel8, " +
						" Variavel9 = @Variavel9, " +
						" Variavel10 = @Variavel10," +
                        " AnexoId = @AnexoId, "+
                        " FileBase64 = @FileBase64, "+
                        " Data1 = @Data1, " +
						" Data2 = @Data2, " +
						" DataDeSolicitado = @DataDeSolicitado, " +
						" DataParaEnvio = @DataParaEnvio " +
						"WHERE Id = @Id;",
                    externalConnection1)
                    {
                        CommandType = System.Data.CommandType.Text
                    };

                    // Bound first, although @Id is last in the statement text; binding by name
                    // makes the order irrelevant.
                    sc.Parameters.Add("@Id", mensagemsolicitada.Id);
                    sc.Parameters.Add("@CampanhaId", mensagemsolicitada.CampanhaId);
                    sc.Parameters.Add("@Prioridade", mensagemsolicitada.Prioridade);
                    // Same 1 or 0 encoding as Add, so an updated row reads back with the same
                    // flags.
                    sc.Parameters.Add("@EnvioLiberado", (mensagemsolicitada.EnvioLiberado ? 1 : 0));
                    sc.Parameters.Add("@TelefoneDoDestinatario", mensagemsolicitada.TelefoneDoDestinatario);
                    sc.Parameters.Add("@NumeroDoWhatsAppParaEnvio", mensagemsolicitada.NumeroDoWhatsAppParaEnvio);
                    sc.Parameters.Add("@Tratamento", mensagemsolicitada.Tratamento);
                    sc.Parameters.Add("@NomeDoDestinatario", mensagemsolicitada.NomeDoDestinatario);
                    sc.Parameters.Add("@Cognome", mensagemsolicitada.Cognome);
                    sc.Parameters.Add("@Conjuge", mensagemsolicitada.Conjuge);
                    sc.Parameters.Add("@Mensagem", mensagemsolicitada.Mensagem);
                    sc.Parameters.Add("@SomenteTexto", (mensagemsolicitada.SomenteTexto ? 1 : 0));
                    sc.Parameters.Add("@ImagemEmAnexo", (mensagemsolicitada.ImagemEmAnexo ? 1 : 0));
                    sc.Parameters.Add("@CaminhoDaImagem", mensagemsolicitada.CaminhoDaImagem);
                    sc.Parameters.Add("@DocumentoEmAnexo", (mensagemsolicitada.DocumentoEmAnexo ? 1 : 0));
                    sc.Parameters.Add("@DocumentoNome", mensagemsolicitada.DocumentoNome);
                    sc.Parameters.Add("@ContatoEmAnexo", (mensagemsolicitada.ContatoEmAnexo ? 1 : 0));
                    sc.Parameters.Add("@NumeroDoContatoEmAnexo", mensagemsolicitada.NumeroDoContatoEmAnexo);
                    sc.Parameters.Add("@VideoEmAnexo", (mensagemsolicitada.VideoEmAnexo ? 1 : 0));
                    sc.Parameters.Add("@Variavel1", mensagemsolicitada.Variavel1);
                    sc.Parameters.Add("@Variavel2", mensagemsolicitada.Variavel2);
                    sc.Parameters.Add("@Variavel3", mensagemsolicitada.Variavel3);
                    sc.Parameters.Add("@Variavel4", mensagemsolicitada.Variavel4);
                    sc.Parameters.Add("@Variavel5", mensagemsolicitada.Variavel5);
                    sc.Parameters.Add("@Variavel6", mensagemsolicitada.Variavel6);
                    sc.Parameters.Add("@Variavel7", mensagemsolicitada.Variavel7);
                    sc.Parameters.Add("@Variavel8", mensagemsolicitada.Variavel8);
                    sc.Parameters.Add("@Variavel9", mensagemsolicitada.Variavel9);
                    sc.Parameters.Add("@Variavel10", mensagemsolicitada.Variavel10);
					sc.Parameters.Add("@AnexoId", mensagemsolicitada.AnexoId);
					sc.Parameters.Add("@FileBase64", mensagemsolicitada.FileBase64);
                    // Same MinValue-to-1900 substitution as Add, so both writes store identical
                    // values for unset dates.
                    sc.Parameters.Add("@Data1", (mensagemsolicitada.Data1 == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemsolicitada.Data1));
                    sc.Parameters.Add("@Data2", (mensagemsolicitada.Data2 == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemsolicitada.Data2));
                    sc.Parameters.Add("@DataDeSolicitado", (mensagemsolicitada.DataDeSolicitado == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemsolicitada.DataDeSolicitado));
                    sc.Parameters.Add("@DataParaEnvio", (mensagemsolicitada.DataParaEnvio == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : mensagemsolicitada.DataParaEnvio));
					// The number of rows changed is not checked, which is why a missing Id goes
					// unnoticed.
					sc.ExecuteNonQuery();
                }
                catch (FbException e)
                {
					// Shown and swallowed like the other writes, leaving the caller unaware of the
					// failure.
					MessageBox.Show("Erro: " + e.Message);
                }
                finally
                {
                    externalConnection1.Close();
                }
            }
        }
        /// <summary>Delete</summary>
        public static void Remove(Guid id)
        {
            // Deletes the row with the given Id. An Id that matches nothing deletes nothing and
            // raises no error.
            using (var externalConnection1 = GetInstancia().GetConexao())
            {
                try
                {
                    externalConnection1.Open();
                    string sql  = "DELETE FROM MensagemSolicitada WHERE Id = @Id; ";
                    
                    FbCommand sc = new FbCommand(sql, externalConnection1)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    // The key is bound as a Guid value.
                    sc.Parameters.Add("@Id", id);
					sc.ExecuteNonQuery();
                }
                catch (FbException e)
                {
					// The error is shown and not rethrown; the finally block still closes the
					// connection.
					MessageBox.Show("Erro: " + e.Message);
                }
                finally
                {
                    externalConnection1.Close();
                }
            }
        }

        /// <summary>
        /// Code outside the assembly cannot create instances. The static methods use only the
        /// shared instance below.
        /// </summary>
        internal MensagemSolicitadaRepository()
        {

        }
        /// <summary>
        /// Created once when the class is first used; being static readonly, it is never replaced
        /// afterwards.
        /// </summary>
        static readonly MensagemSolicitadaRepository InstanciaFireBird = new MensagemSolicitadaRepository();
    }
}
