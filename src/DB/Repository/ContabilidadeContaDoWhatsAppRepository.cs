/*
 * Reads and writes rows of the Firebird table ContabilidadeContaDoWhatsApp, each holding an Id,
 * EntidadeId, LicencaId, a WhatsApp number, QuandidadeEnviada and DataParaContabilidade. It
 * follows the same pattern as ContaDoWhatsAppRepository: each static method gets a fresh
 * connection from the shared instance's GetConexao, opens it, runs one command and closes it in
 * finally. Firebird errors are shown in a message box and not rethrown, so reads return null and
 * writes return normally. An unset DataParaContabilidade is written as 01/01/1900.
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
    public class ContabilidadeContaDoWhatsAppRepository
    {

        /// <summary>
        /// Single instance created at type initialization; the internal constructor still lets
        /// other code in the assembly create more, but the static methods use only this one.
        /// </summary>
        static readonly ContabilidadeContaDoWhatsAppRepository InstanciaFireBird = new ContabilidadeContaDoWhatsAppRepository();
        internal ContabilidadeContaDoWhatsAppRepository() { }
        public static ContabilidadeContaDoWhatsAppRepository GetInstancia() { return InstanciaFireBird; }

        #region Metodos
        /// <summary>
        /// Returns a new, unopened connection for the same "ConnectionLocal" config entry the
        /// account repository uses; the caller opens and disposes it.
        /// </summary>
        public FbConnection GetConexao()
        {
            var connectionString = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
            var conectaBD = new FbConnection(connectionString);
            return conectaBD;
        }

        /// <summary>
        /// Returns the matching row, or a default-constructed ContabilidadeContaDoWhatsApp when
        /// none matches; null means a Firebird error was already shown to the user.
        /// </summary>
        public static ContabilidadeContaDoWhatsApp GetById(Guid id)
        {
            ContabilidadeContaDoWhatsApp contabilidadecontadowhatsapp = new ContabilidadeContaDoWhatsApp();
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    // The Guid is formatted into the SQL text in its default hyphenated form
                    // between quotes instead of being passed as a parameter.
                    string query = string.Format("Select * from ContabilidadeContaDoWhatsApp where Id = '{0}'", id);
                    FbCommand command = new FbCommand(query, conexao);
                    FbDataReader obj = command.ExecuteReader();

                    while (obj.Read())
                    {
                        // NULL columns read as empty strings. A NULL Id, EntidadeId, LicencaId,
                        // QuandidadeEnviada or DataParaContabilidade therefore throws
                        // FormatException, which is not caught here, while NumeroDoWhatsApp simply
                        // becomes "". The date is parsed with the current culture.
                        ContabilidadeContaDoWhatsApp objContabilidadeContaDoWhatsApp = new ContabilidadeContaDoWhatsApp
                        {
                            Id = new Guid(obj["Id"].ToString()), //Guid
                            EntidadeId = new Guid(obj["EntidadeId"].ToString()), //Guid
                            LicencaId = new Guid(obj["LicencaId"].ToString()), //Guid
                            NumeroDoWhatsApp = (obj["NumeroDoWhatsApp"].ToString()), //string
                            QuandidadeEnviada = Convert.ToInt32(obj["QuandidadeEnviada"].ToString()), //int
                            DataParaContabilidade = Convert.ToDateTime(obj["DataParaContabilidade"].ToString()),// DateTime

                        };
                        // With duplicate Ids the last row read replaces earlier ones.
                        contabilidadecontadowhatsapp = objContabilidadeContaDoWhatsApp;
                    }
                    return contabilidadecontadowhatsapp;

                }
                catch (FbException exFb)
                {
                    // Only FbException is handled here; the message is shown and null returned.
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
        /// query is appended verbatim after the table name, e.g. "order by DataParaContabilidade"
        /// gives "Select * from ContabilidadeContaDoWhatsApp order by DataParaContabilidade". Empty
        /// or null selects all rows. No matches gives an empty list, and a Firebird error gives
        /// null.
        /// </summary>
        public static List<ContabilidadeContaDoWhatsApp> GetListAll(string query = "")
        {
            List<ContabilidadeContaDoWhatsApp> listaDeContabilidadeContaDoWhatsApps = new List<ContabilidadeContaDoWhatsApp>();


            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();

                    // Both branches name the same table; the second carries no filter and differs
                    // otherwise only in spacing.
                    string command = query != "" ? $@"Select * from ContabilidadeContaDoWhatsApp {query}" : @"Select* from  ContabilidadeContaDoWhatsApp";
                    FbCommand fbCommand = new FbCommand(command, conexao);

                    FbDataReader obj = fbCommand.ExecuteReader();

                    // Each row is mapped as in GetById, so one row that fails to convert ends the
                    // read with an uncaught exception.
                    while (obj.Read())
                    {

                        ContabilidadeContaDoWhatsApp contabilidadecontadowhatsapp = new ContabilidadeContaDoWhatsApp
                        {
                            Id = new Guid(obj["Id"].ToString()), //Guid
                            EntidadeId = new Guid(obj["EntidadeId"].ToString()), //Guid
                            LicencaId = new Guid(obj["LicencaId"].ToString()), //Guid
                            NumeroDoWhatsApp = (obj["NumeroDoWhatsApp"].ToString()), //string
                            QuandidadeEnviada = Convert.ToInt32(obj["QuandidadeEnviada"].ToString()), //int
                            DataParaContabilidade = Convert.ToDateTime(obj["DataParaContabilidade"].ToString()),// DateTime

                        };
                        listaDeContabilidadeContaDoWhatsApps.Add(contabilidadecontadowhatsapp);
                    }

                    return listaDeContabilidadeContaDoWhatsApps;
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
        /// Inserts one row from the object as given, including its Id. A Firebird error is shown to
        /// the user and the method still returns normally, so the caller cannot tell whether the
        /// row was written.
        /// </summary>
        public static void Add(ContabilidadeContaDoWhatsApp contabilidadecontadowhatsapp)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand fbCommand = new FbCommand($"insert into ContabilidadeContaDoWhatsApp (Id, EntidadeId, LicencaId, NumeroDoWhatsApp, QuandidadeEnviada, DataParaContabilidade) " +
                      $"values (@Id, @EntidadeId, @LicencaId, @NumeroDoWhatsApp, @QuandidadeEnviada, @DataParaContabilidade) ;", conexao);
                    fbCommand.CommandType = System.Data.CommandType.Text;

                    fbCommand.Parameters.Add("@Id", contabilidadecontadowhatsapp.Id);
                    fbCommand.Parameters.Add("@EntidadeId", contabilidadecontadowhatsapp.EntidadeId);
                    fbCommand.Parameters.Add("@LicencaId", contabilidadecontadowhatsapp.LicencaId);
                    fbCommand.Parameters.Add("@NumeroDoWhatsApp", contabilidadecontadowhatsapp.NumeroDoWhatsApp);
                    fbCommand.Parameters.Add("@QuandidadeEnviada", contabilidadecontadowhatsapp.QuandidadeEnviada);
                    // DateTime.MinValue (01/01/0001) is stored as 01/01/1900, so a later GetById
                    // returns 1900 rather than MinValue; both literals read the same in either
                    // day/month order.
                    fbCommand.Parameters.Add("@DataParaContabilidade", contabilidadecontadowhatsapp.DataParaContabilidade == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contabilidadecontadowhatsapp.DataParaContabilidade);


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
        /// Rewrites all non-key columns of the row with the object's Id; when no row has that Id
        /// the update affects nothing and reports nothing.
        /// </summary>
        public static void Update(ContabilidadeContaDoWhatsApp contabilidadecontadowhatsapp)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand fbCommand = new FbCommand($"Update ContabilidadeContaDoWhatsApp " +
                        $"set  EntidadeId = @EntidadeId, " +
                        $" LicencaId = @LicencaId, " +
                        $" NumeroDoWhatsApp = @NumeroDoWhatsApp, " +
                        $" QuandidadeEnviada = @QuandidadeEnviada, " +
                        $" DataParaContabilidade = @DataParaContabilidade" +
                        $" WHERE Id = @Id;", conexao);
                    fbCommand.CommandType = System.Data.CommandType.Text;

                    fbCommand.Parameters.Add("@Id", contabilidadecontadowhatsapp.Id);
                    fbCommand.Parameters.Add("@EntidadeId", contabilidadecontadowhatsapp.EntidadeId);
                    fbCommand.Parameters.Add("@LicencaId", contabilidadecontadowhatsapp.LicencaId);
                    fbCommand.Parameters.Add("@NumeroDoWhatsApp", contabilidadecontadowhatsapp.NumeroDoWhatsApp);
                    fbCommand.Parameters.Add("@QuandidadeEnviada", contabilidadecontadowhatsapp.QuandidadeEnviada);
                    // Same MinValue to 01/01/1900 substitution as Add, so updated and inserted
                    // rows store an unset date the same way.
                    fbCommand.Parameters.Add("@DataParaContabilidade", contabilidadecontadowhatsapp.DataParaContabilidade == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : contabilidadecontadowhatsapp.DataParaContabilidade);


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
        /// Deletes by Id; a missing Id deletes nothing without error, and a Firebird error is only
        /// shown in a message box.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand fbCommand = new FbCommand($"DELETE FROM ContabilidadeContaDoWhatsApp " +
                        $"WHERE Id = @Id; ", conexao);

                    fbCommand.CommandType = System.Data.CommandType.Text;

                    fbCommand.Parameters.Add("@Id", id);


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



        #endregion


    }
}
