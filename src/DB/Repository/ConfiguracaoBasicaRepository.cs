/*
 * Persists the basic sending settings as rows of the ConfiguracaoBasica table in a Firebird
 * database reached through the ConnectionLocal connection string. Every static method gets a fresh
 * connection from the shared instance via GetConexao, opens it, runs one SQL command and closes it
 * in finally, so no connection or state lasts between calls. Reads map each row to a
 * ConfiguracaoBasica, converting integer columns through their string form and turning flag
 * columns into booleans by comparing them with "1"; writes store those flags back as 1 or 0.
 * Firebird errors are shown in a message box instead of being thrown, so reads return null and
 * writes return silently on failure.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;

namespace BootWhats.DB.Repository
{
    /// <summary>
    /// Holds no fields besides the shared instance; the data methods are static and reach the
    /// database only through that instance's GetConexao.
    /// </summary>
    public class ConfiguracaoBasicaRepository
    {
        /// <summary>
        /// Created once when the class is first used, and shared by GetById, GetListAll, Add,
        /// Update and Remove.
        /// </summary>
        private static readonly ConfiguracaoBasicaRepository InstanciaFireBird = new ConfiguracaoBasicaRepository();
        /// <summary>
        /// Internal rather than private, so code in the same assembly can still build more
        /// instances; they behave the same, since nothing here is per instance.
        /// </summary>
        internal ConfiguracaoBasicaRepository()
        {
        }

        /// <summary>
        /// Returns the same shared instance on every call.
        /// </summary>
        public static ConfiguracaoBasicaRepository GetInstancia()
        {
            return InstanciaFireBird;
        }


        /// <summary>
        /// Reads the ConnectionLocal entry from the application configuration on each call and
        /// returns a new, unopened connection, which the caller must open and dispose, as the
        /// methods below do with using. If the entry is absent the indexer yields null and ToString
        /// throws.
        /// </summary>
        public FbConnection GetConexao()
        {
            var strConexao = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
            var conexao = new FbConnection(strConexao);

            return conexao;
        }

        /// <summary>
        /// Returns the row whose Id matches. When no row matches it returns a ConfiguracaoBasica
        /// with default values, not null. When Firebird reports an error it shows a message box and
        /// returns null. Conversion errors are not caught here: they reach the caller after finally
        /// closes the connection.
        /// </summary>
        public static ConfiguracaoBasica GetById(System.Guid id)
        {
            var retorno = new ConfiguracaoBasica();
            using (var connection = InstanciaFireBird.GetConexao())
            {
                try
                {
                    connection.Open();
                    // The Guid goes into the SQL text in its default hyphenated form inside
                    // quotes, so the lookup relies on Id holding that same text.
                    var query = string.Format("Select * from ConfiguracaoBasica where Id = '{0}'", (object)id);
                    var comm = new FbCommand(query, connection);
                    var dr = comm.ExecuteReader();
                    // Each row read replaces retorno, so if several rows shared the Id the last
                    // one read would be returned.
                    while (dr.Read())
                    {
                        // A flag is true only when its column text is exactly "1". A stored 1
                        // gives true, while 0, any other value or NULL gives false. A NULL integer
                        // column turns into an empty string, which Convert.ToInt32 rejects with a
                        // FormatException.
                        var result = new ConfiguracaoBasica
                        {
                            Id = new System.Guid(dr["Id"].ToString()),
                            LicencaId = new System.Guid(dr["LicencaId"].ToString()),
                            DddPadrao = System.Convert.ToInt32(dr["DddPadrao"].ToString()),
                            PausaEmSegundosEntreEnvio = System.Convert.ToInt32(dr["PausaEmSegundosEntreEnvio"].ToString()),
                            CiclosDeEnvioEntrePausaLonga = System.Convert.ToInt32(dr["CiclosDeEnvioEntrePausaLonga"].ToString()),
                            PausaEmSegundosEntrePausaLonga = System.Convert.ToInt32(dr["PausaEmSegundosEntrePausaLonga"].ToString()),
                            HoraDeIncioDeEnvio = System.Convert.ToInt32(dr["HoraDeIncioDeEnvio"].ToString()),
                            HoraMaximaParaEnvio = System.Convert.ToInt32(dr["HoraMaximaParaEnvio"].ToString()),
                            EfetuarBkLocalAoFecharApp = dr["EfetuarBkLocalAoFecharApp"].ToString() == "1",
                            CaminhoParaBackUpLocal = dr["CaminhoParaBackUpLocal"].ToString(),
                            OferecerBkOnlineAoFecharApp = dr["OferecerBkOnlineAoFecharApp"].ToString() == "1"
                        };
                        retorno = result;
                    }

                    return retorno;
                }
                catch (FbException e)
                {
                    MessageBox.Show("Erro: " + e.Message);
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
        /// Returns every matching row, an empty list when none match, or null after a message box
        /// on a Firebird error. A null query also lists every row, because null differs from "" and
        /// concatenates as nothing.
        /// </summary>
        public static List<ConfiguracaoBasica> GetListAll(string query = "")
        {
            var retorno = new List<ConfiguracaoBasica>();
            using (var connection = InstanciaFireBird.GetConexao())
            {
                try
                {
                    connection.Open();
                    // The query text is appended after the table name, so it must be a complete
                    // trailing clause. For example "where DddPadrao = 11" gives "Select * from
                    // ConfiguracaoBasica where DddPadrao = 11", and "" selects all rows.
                    var consulta = query != "" ? "Select * from ConfiguracaoBasica " + query : "Select* from  ConfiguracaoBasica";
                    var comm = new FbCommand(consulta, connection);
                    var dr = comm.ExecuteReader();
                    while (dr.Read())
                    {
                        // Same row mapping as GetById, with the same NULL and flag rules; keep the
                        // two in step when columns change.
                        var result = new ConfiguracaoBasica
                        {
                            Id = new System.Guid(dr["Id"].ToString()),
                            LicencaId = new System.Guid(dr["LicencaId"].ToString()),
                            DddPadrao = System.Convert.ToInt32(dr["DddPadrao"].ToString()),
                            PausaEmSegundosEntreEnvio = System.Convert.ToInt32(dr["PausaEmSegundosEntreEnvio"].ToString()),
                            CiclosDeEnvioEntrePausaLonga = System.Convert.ToInt32(dr["CiclosDeEnvioEntrePausaLonga"].ToString()),
                            PausaEmSegundosEntrePausaLonga = System.Convert.ToInt32(dr["PausaEmSegundosEntrePausaLonga"].ToString()),
                            HoraDeIncioDeEnvio = System.Convert.ToInt32(dr["HoraDeIncioDeEnvio"].ToString()),
                            HoraMaximaParaEnvio = System.Convert.ToInt32(dr["HoraMaximaParaEnvio"].ToString()),
                            EfetuarBkLocalAoFecharApp = dr["EfetuarBkLocalAoFecharApp"].ToString() == "1",
                            CaminhoParaBackUpLocal = dr["CaminhoParaBackUpLocal"].ToString(),
                            OferecerBkOnlineAoFecharApp = dr["OferecerBkOnlineAoFecharApp"].ToString() == "1"
                        };
                        retorno.Add(result);
                    }

                    return retorno;
                }
                catch (FbException e)
                {
                    MessageBox.Show("Erro: " + e.Message);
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
        /// Inserts one row with every column taken from the object, including Id, so the caller
        /// supplies the key. A Firebird error is shown in a message box and swallowed, so the
        /// caller cannot tell whether the insert happened.
        /// </summary>
        public static void Add(ConfiguracaoBasica configuracaobasica)
        {
            using (var connection = InstanciaFireBird.GetConexao())
            {
                try
                {
                    connection.Open();

                    var comm = new FbCommand("insert into ConfiguracaoBasica (Id, LicencaId, DddPadrao, PausaEmSegundosEntreEnvio, CiclosDeEnvioEntrePausaLonga, PausaEmSegundosEntrePausaLonga, HoraDeIncioDeEnvio, HoraMaximaParaEnvio, EfetuarBkLocalAoFecharApp, CaminhoParaBackUpLocal, OferecerBkOnlineAoFecharApp) values (@Id, @LicencaId, @DddPadrao, @PausaEmSegundosEntreEnvio, @CiclosDeEnvioEntrePausaLonga, @PausaEmSegundosEntrePausaLonga, @HoraDeIncioDeEnvio, @HoraMaximaParaEnvio, @EfetuarBkLocalAoFecharApp, @CaminhoParaBackUpLocal, @OferecerBkOnlineAoFecharApp) ;", connection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    comm.Parameters.Add("@Id", configuracaobasica.Id);
                    comm.Parameters.Add("@LicencaId", configuracaobasica.LicencaId);
                    comm.Parameters.Add("@DddPadrao", configuracaobasica.DddPadrao);
                    comm.Parameters.Add("@PausaEmSegundosEntreEnvio", configuracaobasica.PausaEmSegundosEntreEnvio);
                    comm.Parameters.Add("@CiclosDeEnvioEntrePausaLonga", configuracaobasica.CiclosDeEnvioEntrePausaLonga);
                    comm.Parameters.Add("@PausaEmSegundosEntrePausaLonga", configuracaobasica.PausaEmSegundosEntrePausaLonga);
                    comm.Parameters.Add("@HoraDeIncioDeEnvio", configuracaobasica.HoraDeIncioDeEnvio);
                    comm.Parameters.Add("@HoraMaximaParaEnvio", configuracaobasica.HoraMaximaParaEnvio);
                    // Booleans are stored as 1 or 0, the values the readers compare against "1".
                    comm.Parameters.Add("@EfetuarBkLocalAoFecharApp", configuracaobasica.EfetuarBkLocalAoFecharApp ? (object)1 : (object)0);
                    comm.Parameters.Add("@CaminhoParaBackUpLocal", configuracaobasica.CaminhoParaBackUpLocal);
                    comm.Parameters.Add("@OferecerBkOnlineAoFecharApp", configuracaobasica.OferecerBkOnlineAoFecharApp ? (object)1 : (object)0);

                    comm.ExecuteNonQuery();

                }
                catch (FbException e)
                {
                    MessageBox.Show("Erro: " + e.Message);
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites every column except Id in the row carrying the object's Id. If no row has
        /// that Id, nothing changes and no error is raised. Errors are shown and swallowed as in
        /// Add.
        /// </summary>
        public static void Update(ConfiguracaoBasica configuracaobasica)
        {
            using (var connection = InstanciaFireBird.GetConexao())
            {
                try
                {
                    connection.Open();

                    var comm = new FbCommand("Update ConfiguracaoBasica set  LicencaId = @LicencaId,  DddPadrao = @DddPadrao,  PausaEmSegundosEntreEnvio = @PausaEmSegundosEntreEnvio,  CiclosDeEnvioEntrePausaLonga = @CiclosDeEnvioEntrePausaLonga,  PausaEmSegundosEntrePausaLonga = @PausaEmSegundosEntrePausaLonga,  HoraDeIncioDeEnvio = @HoraDeIncioDeEnvio,  HoraMaximaParaEnvio = @HoraMaximaParaEnvio,  EfetuarBkLocalAoFecharApp = @EfetuarBkLocalAoFecharApp,  CaminhoParaBackUpLocal = @CaminhoParaBackUpLocal,  OferecerBkOnlineAoFecharApp = @OferecerBkOnlineAoFecharApp WHERE Id = @Id;", connection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    // Parameters are matched by name, so @Id can be added first although it
                    // appears last in the statement.
                    comm.Parameters.Add("@Id", configuracaobasica.Id);
                    comm.Parameters.Add("@LicencaId", configuracaobasica.LicencaId);
                    comm.Parameters.Add("@DddPadrao", configuracaobasica.DddPadrao);
                    comm.Parameters.Add("@PausaEmSegundosEntreEnvio", configuracaobasica.PausaEmSegundosEntreEnvio);
                    comm.Parameters.Add("@CiclosDeEnvioEntrePausaLonga", configuracaobasica.CiclosDeEnvioEntrePausaLonga);
                    comm.Parameters.Add("@PausaEmSegundosEntrePausaLonga", configuracaobasica.PausaEmSegundosEntrePausaLonga);
                    comm.Parameters.Add("@HoraDeIncioDeEnvio", configuracaobasica.HoraDeIncioDeEnvio);
                    comm.Parameters.Add("@HoraMaximaParaEnvio", configuracaobasica.HoraMaximaParaEnvio);
                    // Same 1 or 0 encoding as Add, so rows written by either method read back
                    // identically.
                    comm.Parameters.Add("@EfetuarBkLocalAoFecharApp", configuracaobasica.EfetuarBkLocalAoFecharApp ? (object)1 : (object)0);
                    comm.Parameters.Add("@CaminhoParaBackUpLocal", configuracaobasica.CaminhoParaBackUpLocal);
                    comm.Parameters.Add("@OferecerBkOnlineAoFecharApp", configuracaobasica.OferecerBkOnlineAoFecharApp ? (object)1 : (object)0);

                    comm.ExecuteNonQuery();

                }
                catch (FbException e)
                {
                    MessageBox.Show("Erro: " + e.Message);
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the row with the given Id. An Id with no row deletes nothing and shows no
        /// message. Firebird errors are shown and swallowed as in Add.
        /// </summary>
        public static void Remove(System.Guid id)
        {
            using (var connection = InstanciaFireBird.GetConexao())
            {
                try
                {
                    connection.Open();

                    var comm = new FbCommand("DELETE FROM ConfiguracaoBasica WHERE Id = @Id; ", connection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    comm.Parameters.Add("@Id", id);


                    comm.ExecuteNonQuery();

                }
                catch (FbException e)
                {
                    MessageBox.Show("Erro: " + e.Message);
                }
                finally
                {
                    connection.Close();
                }
            }
        }
    }

}
