/*
 * Reads and writes Campanha rows in the local Firebird database. Every static method takes a new
 * connection from the single shared instance through GetConexao and opens it. It closes the
 * connection in finally and shows FbException messages in a MessageBox. Reads return null on such
 * errors, while writes swallow them, so callers see no failure.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using System.Data;

namespace BootWhats.DB.Repository
{
    public class CampanhaRepository
    {
        #region Singleton
        /// <summary>
        /// The one shared instance exists only to reach GetConexao; it holds no state of its own.
        /// </summary>
        private static readonly CampanhaRepository InstanciaFireBird = new CampanhaRepository();

        internal CampanhaRepository()
        {

        }

        public static CampanhaRepository GetInstancia()
        {
            return InstanciaFireBird;
        }
        #endregion


        /// <summary>
        /// Each call returns a new, unopened FbConnection built from the "ConnectionLocal"
        /// connection string. The caller opens it and disposes it, as the using blocks below do.
        /// </summary>
        public FbConnection GetConexao()
        {
            var stream = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
            return new FbConnection(stream);
        }

        /// <summary>
        /// Returns the last row read for this Id. When no row matches, it returns the empty
        /// Campanha created below, not null, and it returns null only after an FbException.
        /// </summary>
        public static Campanha GetById(Guid id)
        {

            Campanha campanha = new Campanha();
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    // The Guid is written into the SQL text inside quotes rather than passed as a
                    // parameter.
                    var consulta = string.Format("Select * from Campanha where Id = '{0}'", id);
                    FbCommand command = new FbCommand(consulta, conn);
                    FbDataReader dr = command.ExecuteReader();

                    while (dr.Read())
                    {
                        // The Guid constructors and Convert.ToDateTime can throw FormatException
                        // on unexpected column text. That is not an FbException, so it leaves the
                        // method uncaught.
                        Campanha campanhaItem = new Campanha()
                        {
                            Id = new Guid(dr["Id"].ToString()),
                            EmpresaId = new Guid(dr["EmpresaId"].ToString()),
                            UsuarioId = new Guid(dr["UsuarioId"].ToString()),

                            NumeroDoWhatsAppParaEnvio = dr["NumeroDoWhatsAppParaEnvio"].ToString(),
                            NomeDaLista = dr["NomeDaLista"].ToString(),
                            Titulo = dr["Titulo"].ToString(),


                            Mensagem = dr["Mensagem"].ToString(), 

                            DataDeCriacao = Convert.ToDateTime(dr["DataDeCriacao"].ToString()),
                            DataParaEnvio = Convert.ToDateTime(dr["DataParaEnvio"].ToString()),                         
                        };

                        campanha = campanhaItem;
                    }
                    return campanha;
                }
                catch (FbException exception)
                {
                    MessageBox.Show("Erro: " + exception.Message);
                    conn.Close();
                    return null;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// The query argument is appended after "Select * from Campanha ", so it must be a clause
        /// such as a where or order by. For example, "where Titulo = 'x'" gives "Select * from
        /// Campanha where Titulo = 'x'". An empty string selects every row. No matching rows give
        /// an empty list, and an FbException gives null.
        /// </summary>
        public static List<Campanha> GetListAll(string query = "")
        {
            List<Campanha> campanhas = new List<Campanha>();
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    var consulta = query != "" ? "Select * from Campanha " + query : "Select* from  Campanha";
                      
                    FbCommand command = new FbCommand(consulta, conn);
                    FbDataReader dr = command.ExecuteReader();

                    while (dr.Read())
                    {
                        Campanha campanha = new Campanha()
                        {
                            Id = new Guid(dr["Id"].ToString()),
                            EmpresaId = new Guid(dr["EmpresaId"].ToString()),
                            UsuarioId = new Guid(dr["UsuarioId"].ToString()),

                            NumeroDoWhatsAppParaEnvio = dr["NumeroDoWhatsAppParaEnvio"].ToString(),

                            NomeDaLista = dr["NomeDaLista"].ToString(),
                            Titulo = dr["Titulo"].ToString(),
                            Mensagem = dr["Mensagem"].ToString(),

                            DataDeCriacao = Convert.ToDateTime(dr["DataDeCriacao"].ToString()),
                            DataParaEnvio = Convert.ToDateTime(dr["DataParaEnvio"].ToString()),

                        };
                        campanhas.Add(campanha);

                    }
                    return campanhas;
                }
                catch (FbException exception)
                {
                    MessageBox.Show("Erro: " + exception.Message);
                    conn.Close();
                    return null;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Inserts all nine columns with named parameters, so values are not spliced into the SQL
        /// text.
        /// </summary>
        public static void Add(Campanha campanha)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    FbCommand command = new FbCommand("insert into Campanha (" +
                                                     "Id, " +
                                                     "EmpresaId, " +
                                                     "UsuarioId, " +
                                                     "NumeroDoWhatsAppParaEnvio, " +
                                                     "NomeDaLista, " +
                                                     "Titulo, " +
                                                     "Mensagem, " + 
                                                     "DataDeCriacao, DataParaEnvio) " +
                                                     "values (@Id, " +
                                                     "@EmpresaId, " +
                                                     "@UsuarioId, " +
                                                     "@NumeroDoWhatsAppParaEnvio, " +
                                                     "@NomeDaLista, " +
                                                     "@Titulo, " +
                                                     "@Mensagem, " + 
                                                     "@DataDeCriacao, @DataParaEnvio) " + ";", conn);

                    command.CommandType = CommandType.Text;

                    command.Parameters.Add("@Id", campanha.Id);
                    command.Parameters.Add("@EmpresaId", campanha.EmpresaId);
                    command.Parameters.Add("@UsuarioId", campanha.UsuarioId);

                    command.Parameters.Add("@NumeroDoWhatsAppParaEnvio", campanha.NumeroDoWhatsAppParaEnvio);
                    command.Parameters.Add("@NomeDaLista", campanha.NomeDaLista);
                    command.Parameters.Add("@Titulo", campanha.Titulo);

                    command.Parameters.Add("@Mensagem", campanha.Mensagem);

                    // A date left at its default of 01/01/0001 is stored as 01/01/1900. For
                    // example, a Campanha whose DataParaEnvio was never set compares equal to the
                    // parsed "01/01/0001" and is written as 1900-01-01. Because day and month are
                    // both 01, the culture's date order does not change the parsed value.
                    command.Parameters.Add("@DataDeCriacao", campanha.DataDeCriacao == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : campanha.DataDeCriacao);
                    command.Parameters.Add("@DataParaEnvio", campanha.DataParaEnvio == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : campanha.DataParaEnvio);

                    command.ExecuteNonQuery();
                }
                catch (FbException exception)
                {
                    // The error is only shown, so the caller returns normally even when nothing
                    // was inserted.
                    MessageBox.Show("Erro: " + exception.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites every column except Id on the row matching campanha.Id. When no row matches,
        /// nothing changes and no error is raised.
        /// </summary>
        public static void Update(Campanha campanha)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    FbCommand command = new FbCommand("Update Campanha set " +
                        " EmpresaId = @EmpresaId, " +
                                                    " UsuarioId = @UsuarioId, " +
                                                    " NumeroDoWhatsAppParaEnvio = @NumeroDoWhatsAppParaEnvio, " +
                                                    " NomeDaLista = @NomeDaLista, " +
                                                    " Titulo = @Titulo, " +
                                                    " Mensagem = @Mensagem, " +
                                                    " DataDeCriacao = @DataDeCriacao, " +
                                                    " DataParaEnvio = @DataParaEnvio" +
                                                    " WHERE Id = @Id;", conn);

                    command.CommandType = CommandType.Text;

                    command.Parameters.Add("@Id", campanha.Id);
                    command.Parameters.Add("@EmpresaId", campanha.EmpresaId);
                    command.Parameters.Add("@UsuarioId", campanha.UsuarioId);

                    command.Parameters.Add("@NumeroDoWhatsAppParaEnvio", campanha.NumeroDoWhatsAppParaEnvio);

                    command.Parameters.Add("@NomeDaLista", campanha.NomeDaLista);
                    command.Parameters.Add("@Titulo", campanha.Titulo);
                    command.Parameters.Add("@Mensagem", campanha.Mensagem);

                    // Default dates are mapped to 01/01/1900 here as well, so an unset date reads
                    // back as 1900-01-01 rather than 0001-01-01.
                    command.Parameters.Add("@DataDeCriacao", campanha.DataDeCriacao == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : campanha.DataDeCriacao);
                    command.Parameters.Add("@DataParaEnvio", campanha.DataParaEnvio == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : campanha.DataParaEnvio);

                    command.ExecuteNonQuery();
                }
                catch (FbException exception)
                {
                    MessageBox.Show("Erro: " + exception.Message);
                }
                finally
                {
                    conn.Close();
                }

            }

        }

        /// <summary>
        /// Deletes the row with this Id through a parameter. A missing Id deletes nothing and
        /// raises no error.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                    conn.Open();
                    FbCommand command = new FbCommand("DELETE FROM Campanha WHERE Id = @Id; ", conn);
                    command.CommandType = CommandType.Text;
                    command.Parameters.Add("@Id", id);

                    command.ExecuteNonQuery();
                }
                catch (FbException exception)
                {
                    MessageBox.Show("Erro: " + exception.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        public static void RemoveProcessadas()
        {
            using (FbConnection conn = GetInstancia().GetConexao())
            {
                try
                {
                }
                catch (FbException exception)
                {
                    MessageBox.Show("Erro: " + exception.Message);
                }
                finally
                {
                    conn.Close();
                }

            }

        }
    }
}
