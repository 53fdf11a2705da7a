/*
 * Maps rows of the Firebird table ContaDoWhatsApp to ContaDoWhatsApp objects and back. It reads
 * one row by Id or a filtered list, and inserts, updates or deletes by Id. Every static method
 * takes the shared instance from GetInstancia and gets a fresh connection from the
 * "ConnectionLocal" config entry. It opens that connection, runs one command and closes it in
 * finally, so no connection or transaction outlives a call. Booleans travel as 1/0 and an unset
 * date is written as 01/01/1900. Firebird errors are shown in a message box and not rethrown, so
 * reads then return null and writes return normally.
 */
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace BootWhats.DB.Repository
{
    public class ContaDoWhatsAppRepository
    {

        /// <summary>
        /// Created once at type initialization and returned by GetInstancia; the static methods
        /// reach GetConexao only through this instance.
        /// </summary>
        static readonly ContaDoWhatsAppRepository InstanciaFireBird = new ContaDoWhatsAppRepository();
        internal ContaDoWhatsAppRepository() { }
        public static ContaDoWhatsAppRepository GetInstancia() { return InstanciaFireBird; }

        #region Metodos
        /// <summary>
        /// Builds a new, unopened connection on every call; the caller owns it and must open and
        /// dispose it. If the "ConnectionLocal" entry is missing from the config, the indexer
        /// yields null and ToString throws before any connection exists.
        /// </summary>
        public FbConnection GetConexao()
        {
            var connectionString = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
            var conectaBD = new FbConnection(connectionString);
            return conectaBD;
        }

        /// <summary>
        /// Returns the account whose Id matches, or a default-constructed ContaDoWhatsApp when no
        /// row matches, so "not found" cannot be detected by testing for null. Null comes back only
        /// after a Firebird error has been shown. Conversion errors from the column parsing are not
        /// caught and propagate after the connection is closed.
        /// </summary>
        public static ContaDoWhatsApp GetById(Guid id)
        {
            // Starting value, returned unchanged when the reader yields no row.
            ContaDoWhatsApp contadowhatsapp = new ContaDoWhatsApp();
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    // The Guid is formatted into the SQL text in its default hyphenated
                    // 36-character form between quotes, instead of being sent as a parameter.
                    string query = string.Format("Select * from ContaDoWhatsApp where Id = '{0}'", id);
                    FbCommand command = new FbCommand(query, conexao);
                    FbDataReader obj = command.ExecuteReader();

                    // If several rows share the Id, each one overwrites the previous and the last
                    // row read wins.
                    while (obj.Read())
                    {
                        // Each column is read as text and converted. A NULL column reads as an
                        // empty string, which makes the Guid, Convert.ToInt32 and
                        // Convert.ToDateTime conversions throw FormatException. Boolean columns
                        // count as true only when their text is exactly "1", so NULL or any other
                        // value reads as false. Dates are parsed with the current culture.
                        ContaDoWhatsApp objContaDoWhatsApp = new ContaDoWhatsApp
                        {
                            Id = new Guid(obj["Id"].ToString()), //Guid
                            EntidadeId = new Guid(obj["EntidadeId"].ToString()), //Guid
                            LicencaId = new Guid(obj["LicencaId"].ToString()), //Guid
                            NumeroDaConta = Convert.ToInt32(obj["NumeroDaConta"].ToString()), //int
                            EmailDaContaDoGoogle = (obj["EmailDaContaDoGoogle"].ToString()), //string
                            PastaDoCookies = (obj["PastaDoCookies"].ToString()), //string
                            NumeroDoWhatsApp = (obj["NumeroDoWhatsApp"].ToString()), //string
                            NomeDaConta = (obj["NomeDaConta"].ToString()), //string
                            LimiteDeEnvioPorDia = Convert.ToInt32(obj["LimiteDeEnvioPorDia"].ToString()), //int
                            EmUso = obj["EmUso"].ToString() == "1", //bool
                            Habilitado = obj["Habilitado"].ToString() == "1", //bool
                            LimiteDeEnvioAtingido = obj["LimiteDeEnvioAtingido"].ToString() == "1", //bool
                            DataLimiteDeEnvioAtingido = Convert.ToDateTime(obj["DataLimiteDeEnvioAtingido"].ToString()),// DateTime

                        };
                        contadowhatsapp = objContaDoWhatsApp;
                    }
                    return contadowhatsapp;

                }
                catch (FbException exFb)
                {
                    // The exception is not rethrown: the user sees the message and the caller
                    // receives null.
                    MessageBox.Show("Erro: " + exFb.Message);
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
        /// query is raw SQL appended after the table name, e.g. "where Habilitado = 1" produces
        /// "Select * from ContaDoWhatsApp where Habilitado = 1". An empty string selects every row.
        /// Returns an empty list when nothing matches and null only after a Firebird error.
        /// </summary>
        public static List<ContaDoWhatsApp> GetListAll(string query = "")
        {
            List<ContaDoWhatsApp> listaDeContasDoWhatsApps = new List<ContaDoWhatsApp>();


            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();

                    // A null argument also takes the first branch and interpolates to nothing, so
                    // it too selects all rows.
                    string command = query != "" ? $@"Select * from ContaDoWhatsApp {query}" : @"Select* from  ContaDoWhatsApp";
                    FbCommand fbCommand = new FbCommand(command, conexao);

                    FbDataReader obj = fbCommand.ExecuteReader();

                    // Rows are converted the same way as in GetById, so one unparsable row aborts
                    // the whole read with an exception that is not caught here.
                    while (obj.Read())
                    {

                        ContaDoWhatsApp contadowhatsapp = new ContaDoWhatsApp
                        {
                            Id = new Guid(obj["Id"].ToString()), //Guid
                            EntidadeId = new Guid(obj["EntidadeId"].ToString()), //Guid
                            LicencaId = new Guid(obj["LicencaId"].ToString()), //Guid
                            NumeroDaConta = Convert.ToInt32(obj["NumeroDaConta"].ToString()), //int
                            EmailDaContaDoGoogle = (obj["EmailDaContaDoGoogle"].ToString()), //string
                            PastaDoCookies = (obj["PastaDoCookies"].ToString()), //string
                            NumeroDoWhatsApp = (obj["NumeroDoWhatsApp"].ToString()), //string
                            NomeDaConta = (obj["NomeDaConta"].ToString()), //string
                            LimiteDeEnvioPorDia = Convert.ToInt32(obj["LimiteDeEnvioPorDia"].ToString()), //int
                            EmUso = obj["EmUso"].ToString() == "1", //bool
                            Habilitado = obj["Habilitado"].ToString() == "1", //bool
                            LimiteDeEnvioAtingido = obj["LimiteDeEnvioAtingido"].ToString() == "1", //bool
                            DataLimiteDeEnvioAtingido = Convert.ToDateTime(obj["DataLimiteDeEnvioAtingido"].ToString()),// DateTime

                        };
                        listaDeContasDoWhatsApps.Add(contadowhatsapp);
                    }

                    return listaDeContasDoWhatsApps;
                }
                catch (FbException exFb)
                {
                    MessageBox.Show("Erro: " + exFb.Message);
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
        /// Inserts one row with all thirteen columns taken from the object. Id is not generated
        /// here, so the caller must set it, and Guid.Empty is inserted as given. On a Firebird
        /// error the message is shown and the method returns normally, so the caller cannot tell
        /// whether the row was written.
        /// </summary>
        public static void Add(ContaDoWhatsApp contadowhatsapp)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand fbCommand = new FbCommand($"insert into ContaDoWhatsApp " +
                      $"(Id, EntidadeId, LicencaId, NumeroDaConta, EmailDaContaDoGoogle, " +
                      $"PastaDoCookies, NumeroDoWhatsApp, NomeDaConta, LimiteDeEnvioPorDia, EmUso, Habilitado, LimiteDeEnvioAtingido, DataLimiteDeEnvioAtingido) " +
                      $"values " +
                      $"(@Id, @EntidadeId, @LicencaId, @NumeroDaConta, @EmailDaContaDoGoogle, " +
                      $"@PastaDoCookies, @NumeroDoWhatsApp, @NomeDaConta, @LimiteDeEnvioPorDia, @EmUso, @Habilitado, @LimiteDeEnvioAtingido, @DataLimiteDeEnvioAtingido) ;", conexao);


                    fbCommand.CommandType = System.Data.CommandType.Text;

                    // Values go through named parameters, so text such as an account name
                    // containing a quote needs no escaping.
                    fbCommand.Parameters.Add("@Id", contadowhatsapp.Id);
                    fbCommand.Parameters.Add("@EntidadeId", contadowhatsapp.EntidadeId);
                    fbCommand.Parameters.Add("@LicencaId", contadowhatsapp.LicencaId);
                    fbCommand.Parameters.Add("@NumeroDaConta", contadowhatsapp.NumeroDaConta);
                    fbCommand.Parameters.Add("@EmailDaContaDoGoogle", contadowhatsapp.EmailDaContaDoGoogle);
                    fbCommand.Parameters.Add("@PastaDoCookies", contadowhatsapp.PastaDoCookies);
                    fbCommand.Parameters.Add("@NumeroDoWhatsApp", contadowhatsapp.NumeroDoWhatsApp);
                    fbCommand.Parameters.Add("@NomeDaConta", contadowhatsapp.NomeDaConta);
                    fbCommand.Parameters.Add("@LimiteDeEnvioPorDia", contadowhatsapp.LimiteDeEnvioPorDia);
                    // Booleans are stored as 1/0, matching the readers, which treat only "1" as
                    // true.
                    fbCommand.Parameters.Add("@EmUso", contadowhatsapp.EmUso ? 1 : 0);
                    fbCommand.Parameters.Add("@Habilitado", contadowhatsapp.Habilitado ? 1 :0);
                    fbCommand.Parameters.Add("@LimiteDeEnvioAtingido", contadowhatsapp.LimiteDeEnvioAtingido ? 1 : 0);
                    // An unset DateTime (DateTime.MinValue, 01/01/0001) is replaced by 01/01/1900
                    // before storing; any other value is stored as is. Reading the row back
                    // therefore gives 01/01/1900, not MinValue. Both literals have day and month
                    // 01, so the culture used by Convert.ToDateTime does not change their meaning.
                    fbCommand.Parameters.Add("@DataLimiteDeEnvioAtingido", contadowhatsapp.DataLimiteDeEnvioAtingido == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contadowhatsapp.DataLimiteDeEnvioAtingido);


                    fbCommand.ExecuteNonQuery();
                }
                catch (FbException exFb)
                {
                    MessageBox.Show("Erro: " + exFb.Message);
                }
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites every column except Id on the row whose Id matches the object's Id; if no row
        /// matches, nothing changes and no error is raised.
        /// </summary>
        public static void Update(ContaDoWhatsApp contadowhatsapp)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    // The SET list names every non-key column, so any field left at its default in
                    // the object overwrites the stored value.
                    FbCommand fbCommand = new FbCommand($"Update ContaDoWhatsApp " +
                        $"set  EntidadeId = @EntidadeId, " +
                        $" LicencaId = @LicencaId, " +
                        $" NumeroDaConta = @NumeroDaConta, " +
                        $" EmailDaContaDoGoogle = @EmailDaContaDoGoogle, " +
                        $" PastaDoCookies = @PastaDoCookies, " +
                        $" NumeroDoWhatsApp = @NumeroDoWhatsApp, " +
                        $" NomeDaConta = @NomeDaConta, " +
                        $" LimiteDeEnvioPorDia = @LimiteDeEnvioPorDia, " +
                        $" EmUso = @EmUso, " +
                        $" Habilitado = @Habilitado, " +
                        $" LimiteDeEnvioAtingido = @LimiteDeEnvioAtingido, " +
                        $" DataLimiteDeEnvioAtingido = @DataLimiteDeEnvioAtingido " +
                        $" WHERE Id = @Id;", conexao);
                    fbCommand.CommandType = System.Data.CommandType.Text;

                    fbCommand.Parameters.Add("@Id", contadowhatsapp.Id);
                    fbCommand.Parameters.Add("@EntidadeId", contadowhatsapp.EntidadeId);
                    fbCommand.Parameters.Add("@LicencaId", contadowhatsapp.LicencaId);
                    fbCommand.Parameters.Add("@NumeroDaConta", contadowhatsapp.NumeroDaConta);
                    fbCommand.Parameters.Add("@EmailDaContaDoGoogle", contadowhatsapp.EmailDaContaDoGoogle);
                    fbCommand.Parameters.Add("@PastaDoCookies", contadowhatsapp.PastaDoCookies);
                    fbCommand.Parameters.Add("@NumeroDoWhatsApp", contadowhatsapp.NumeroDoWhatsApp);
                    fbCommand.Parameters.Add("@NomeDaConta", contadowhatsapp.NomeDaConta);
                    fbCommand.Parameters.Add("@LimiteDeEnvioPorDia", contadowhatsapp.LimiteDeEnvioPorDia);
                    fbCommand.Parameters.Add("@EmUso", contadowhatsapp.EmUso ? 1 : 0);
                    fbCommand.Parameters.Add("@Habilitado", contadowhatsapp.Habilitado ? 1 : 0);
                    fbCommand.Parameters.Add("@LimiteDeEnvioAtingido", contadowhatsapp.LimiteDeEnvioAtingido ? 1 : 0);
                    // Same MinValue to 01/01/1900 substitution as Add, so inserted and updated
                    // rows store an unset date the same way.
                    fbCommand.Parameters.Add("@DataLimiteDeEnvioAtingido", contadowhatsapp.DataLimiteDeEnvioAtingido == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contadowhatsapp.DataLimiteDeEnvioAtingido);


                    fbCommand.ExecuteNonQuery();
                }
                catch (FbException exFb)
                {
                    MessageBox.Show("Erro: " + exFb.Message);
                }
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the row with the given Id; an Id with no row deletes nothing and raises no
        /// error.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand fbCommand = new FbCommand($"DELETE FROM ContaDoWhatsApp " +
                        $"WHERE Id = @Id; ", conexao);

                    fbCommand.CommandType = System.Data.CommandType.Text;

                    fbCommand.Parameters.Add("@Id", id);


                    fbCommand.ExecuteNonQuery();
                }
                catch (FbException exFb)
                {
                    // As in Add and Update, the failure is reported only to the user; the caller
                    // cannot tell whether the row was removed.
                    MessageBox.Show("Erro: " + exFb.Message);
                }
                finally
                {
                    conexao.Close();
                }
            }
        }



        #endregion


    }
}
