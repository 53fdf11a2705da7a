/*
 * Reads and writes rows of the LicencaDeProduto table in a Firebird database, using the connection
 * string named ConnectionLocal. Static methods take a fresh connection from the single shared
 * instance, open it, run one command and close it in finally, so nothing but configuration is
 * shared between calls. Each row maps column by column onto a LicencaDeProduto: two Guid keys, a
 * series of text columns, a flag kept as 1 or 0, and a registration date. Firebird errors are
 * shown in a message box; reads then return null, while writes return as if they had finished.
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
    /// Every data method is static; the instance exists only so those methods can call GetConexao.
    /// </summary>
    public class LicencaDeProdutoRepository
    {
        /// <summary>
        /// Single instance built on first use of the type and returned by every GetInstancia call.
        /// </summary>
        private static readonly LicencaDeProdutoRepository InstanciaFireBird = new LicencaDeProdutoRepository();

        internal LicencaDeProdutoRepository() { }

        public static LicencaDeProdutoRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Builds a new unopened FbConnection per call; callers dispose it through using. A missing
        /// ConnectionLocal entry makes the indexer return null and ToString throw
        /// NullReferenceException.
        /// </summary>
        public FbConnection GetConexao()
        {
            var connectionString = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString(); ;
            return new FbConnection(connectionString);
        }

        /// <summary>
        /// Gives back the matching license, the empty object built on the next line when no row has
        /// this Id, or null after a Firebird error.
        /// </summary>
        public static LicencaDeProduto GetById(Guid id)
        {
            // Fallback result: a missing Id returns this object instead of null, so callers must
            // check its fields to know whether a license was found.
            var licencadeproduto = new LicencaDeProduto();

            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    // The Guid is written into the SQL as quoted text in hyphenated form, so it
                    // matches only when the Id column holds the same text.
                    string query = string.Format("Select * from LicencaDeProduto where Id = '{0}'", id);
                    var consulta = new FbCommand(query, conecta);
                    var dados = consulta.ExecuteReader();
                    // Duplicate Ids are not rejected; each row replaces the previous one and the
                    // last one read wins. A NULL Id, EntidadeId or DataDoRegistro becomes an empty
                    // string through ToString, and new Guid or Convert.ToDateTime then throws
                    // FormatException, which this catch does not handle.
                    while (dados.Read())
                    {
                        // ExigirSenha is true only when the column text is exactly "1"; 0, NULL
                        // (which ToString turns into an empty string) or any other value gives
                        // false. The text columns are copied as strings, and NULL arrives as an
                        // empty string rather than null.
                        LicencaDeProduto objlicencadeproduto = new LicencaDeProduto()
                        {
                            Id = new Guid(dados["Id"].ToString()),
                            EntidadeId = new Guid(dados["EntidadeId"].ToString()),
                            NomeDaLicenca = dados["NomeDaLicenca"].ToString(),
                            Senha = dados["Senha"].ToString(),
                            ExigirSenha = dados["ExigirSenha"].ToString() == "1",
                            A0001 = dados["A0001"].ToString(),
                            A0002 = dados["A0002"].ToString(),
                            A0003 = dados["A0003"].ToString(),
                            A0004 = dados["A0004"].ToString(),
                            A0005 = dados["A0005"].ToString(),
                            A0006 = dados["A0006"].ToString(),
                            A0007 = dados["A0007"].ToString(),
                            A0008 = dados["A0008"].ToString(),
                            A0009 = dados["A0009"].ToString(),
                            A00010 = dados["A00010"].ToString(),
                            DataDoRegistro = Convert.ToDateTime(dados["DataDoRegistro"].ToString()),
                        };
                        licencadeproduto = objlicencadeproduto;
                    }
                    // Returning inside try still runs finally, which closes the connection first.
                    return licencadeproduto;
                }
                catch (FbException fe)
                {
                    // Only FbException is caught; the message is shown and null returned, and
                    // other exceptions escape after finally runs.
                    MessageBox.Show("Erro: " + fe.Message);
                    conecta.Close();
                    return null;
                }
                finally
                {
                    conecta.Close();
                }
            }
        }

        /// <summary>
        /// The query argument follows "Select * from LicencaDeProduto " verbatim, so pass a clause
        /// such as a WHERE or ORDER BY; it goes into the SQL text without parameters.
        /// </summary>
        public static List<LicencaDeProduto> GetListAll(string query = "")
        {
            var listaDelicencadeproduto = new List<LicencaDeProduto>();

            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();

                    // Example: GetListAll("where ExigirSenha = 1") runs Select * from
                    // LicencaDeProduto where ExigirSenha = 1. An empty or null query loads the
                    // whole table, since null passes the != "" test but adds nothing when
                    // concatenated.
                    string sql = query != "" ? "Select * from LicencaDeProduto " + query : "Select* from  LicencaDeProduto";

                    var consulta = new FbCommand(sql, conecta);
                    var dados = consulta.ExecuteReader();
                    // One object is created per row, in the order the reader returns rows, with
                    // the same column mapping and the same FormatException on NULL Guid or date
                    // columns as GetById.
                    while (dados.Read())
                    {
                        LicencaDeProduto objlicencadeproduto = new LicencaDeProduto()
                        {
                            Id = new Guid(dados["Id"].ToString()),
                            EntidadeId = new Guid(dados["EntidadeId"].ToString()),
                            NomeDaLicenca = dados["NomeDaLicenca"].ToString(),
                            Senha = dados["Senha"].ToString(),
                            ExigirSenha = dados["ExigirSenha"].ToString() == "1",
                            A0001 = dados["A0001"].ToString(),
                            A0002 = dados["A0002"].ToString(),
                            A0003 = dados["A0003"].ToString(),
                            A0004 = dados["A0004"].ToString(),
                            A0005 = dados["A0005"].ToString(),
                            A0006 = dados["A0006"].ToString(),
                            A0007 = dados["A0007"].ToString(),
                            A0008 = dados["A0008"].ToString(),
                            A0009 = dados["A0009"].ToString(),
                            A00010 = dados["A00010"].ToString(),
                            DataDoRegistro = Convert.ToDateTime(dados["DataDoRegistro"].ToString()),
                        };
                        listaDelicencadeproduto.Add(objlicencadeproduto);
                    }
                    // No matching rows yields an empty list, never null.
                    return listaDelicencadeproduto;
                }
                catch (FbException fe)
                {
                    // Null from this method means the Firebird error was already shown to the
                    // user.
                    MessageBox.Show("Erro: " + fe.Message);
                    conecta.Close();
                    return null;
                }
                finally
                {
                    conecta.Close();
                }
            }
        }

        /// <summary>
        /// Inserts a license using the Id already set on the object. Firebird failures, for example
        /// a duplicate Id, are only shown in a message box, so the caller gets no signal that the
        /// row was not written.
        /// </summary>
        public static void Add(LicencaDeProduto licencadeproduto)
        {
            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    // Every column name here needs a parameter of the same @name below; adding or
                    // removing a column means changing the text and the parameter list together.
                    var consulta = new FbCommand("insert into LicencaDeProduto (Id, EntidadeId, NomeDaLicenca, Senha, ExigirSenha, A0001, A0002, A0003, A0004, A0005, A0006, A0007, A0008, A0009, A00010, DataDoRegistro) values (@Id, @EntidadeId, @NomeDaLicenca, @Senha, @ExigirSenha, @A0001, @A0002, @A0003, @A0004, @A0005, @A0006, @A0007, @A0008, @A0009, @A00010, @DataDoRegistro) ;", conecta)
                    {
                        CommandType = CommandType.Text
                    };

                    consulta.Parameters.Add("@Id", licencadeproduto.Id);
                    consulta.Parameters.Add("@EntidadeId", licencadeproduto.EntidadeId);
                    consulta.Parameters.Add("@NomeDaLicenca", licencadeproduto.NomeDaLicenca);
                    // Senha is bound exactly as the property holds it; this method does no
                    // conversion on it.
                    consulta.Parameters.Add("@Senha", licencadeproduto.Senha);
                    // The bool is stored as 1 or 0, the same values GetById and GetListAll turn
                    // back into true or false by checking for "1".
                    consulta.Parameters.Add("@ExigirSenha", licencadeproduto.ExigirSenha ? 1 : 0);
                    // The ten A-columns are copied one to one from the properties of the same
                    // names, including A00010.
                    consulta.Parameters.Add("@A0001", licencadeproduto.A0001);
                    consulta.Parameters.Add("@A0002", licencadeproduto.A0002);
                    consulta.Parameters.Add("@A0003", licencadeproduto.A0003);
                    consulta.Parameters.Add("@A0004", licencadeproduto.A0004);
                    consulta.Parameters.Add("@A0005", licencadeproduto.A0005);
                    consulta.Parameters.Add("@A0006", licencadeproduto.A0006);
                    consulta.Parameters.Add("@A0007", licencadeproduto.A0007);
                    consulta.Parameters.Add("@A0008", licencadeproduto.A0008);
                    consulta.Parameters.Add("@A0009", licencadeproduto.A0009);
                    consulta.Parameters.Add("@A00010", licencadeproduto.A00010);
                    // A DataDoRegistro left at the DateTime default (1 January of year 1) is saved
                    // as 1 January 1900 and reads back as that date; any other value is saved
                    // unchanged.
                    consulta.Parameters.Add("@DataDoRegistro", licencadeproduto.DataDoRegistro == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : licencadeproduto.DataDoRegistro);

                    // The inserted-row count is ignored.
                    consulta.ExecuteNonQuery();
                }
                catch (FbException fe)
                {
                    MessageBox.Show("Erro: " + fe.Message);
                }
                finally
                {
                    conecta.Close();
                }
            }
        }

        /// <summary>
        /// Rewrites every column except Id for the row matching the object's Id, so any property
        /// left unset overwrites stored data with its default. No matching row means no change and
        /// no error.
        /// </summary>
        public static void Update(LicencaDeProduto licencadeproduto)
        {
            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    var consulta = new FbCommand("Update LicencaDeProduto set  EntidadeId = @EntidadeId,  NomeDaLicenca = @NomeDaLicenca,  Senha = @Senha,  ExigirSenha = @ExigirSenha,  A0001 = @A0001,  A0002 = @A0002,  A0003 = @A0003,  A0004 = @A0004,  A0005 = @A0005,  A0006 = @A0006,  A0007 = @A0007,  A0008 = @A0008,  A0009 = @A0009,  A00010 = @A00010,  DataDoRegistro = @DataDoRegistro WHERE Id = @Id;", conecta)
                    {
                        CommandType = CommandType.Text
                    };

                    consulta.Parameters.Add("@Id", licencadeproduto.Id);
                    consulta.Parameters.Add("@EntidadeId", licencadeproduto.EntidadeId);
                    consulta.Parameters.Add("@NomeDaLicenca", licencadeproduto.NomeDaLicenca);
                    consulta.Parameters.Add("@Senha", licencadeproduto.Senha);
                    // Same 1/0 encoding as Add, so a later read gives back the same bool.
                    consulta.Parameters.Add("@ExigirSenha", licencadeproduto.ExigirSenha ? 1 : 0);
                    consulta.Parameters.Add("@A0001", licencadeproduto.A0001);
                    consulta.Parameters.Add("@A0002", licencadeproduto.A0002);
                    consulta.Parameters.Add("@A0003", licencadeproduto.A0003);
                    consulta.Parameters.Add("@A0004", licencadeproduto.A0004);
                    consulta.Parameters.Add("@A0005", licencadeproduto.A0005);
                    consulta.Parameters.Add("@A0006", licencadeproduto.A0006);
                    consulta.Parameters.Add("@A0007", licencadeproduto.A0007);
                    consulta.Parameters.Add("@A0008", licencadeproduto.A0008);
                    consulta.Parameters.Add("@A0009", licencadeproduto.A0009);
                    consulta.Parameters.Add("@A00010", licencadeproduto.A00010);
                    // Same default-date rule as Add: a default DataDoRegistro is stored as 1
                    // January 1900.
                    consulta.Parameters.Add("@DataDoRegistro", licencadeproduto.DataDoRegistro == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : licencadeproduto.DataDoRegistro);

                    // The updated-row count is discarded, so a missing Id cannot be told apart
                    // from a successful update.
                    consulta.ExecuteNonQuery();
                }
                catch (FbException fe)
                {
                    MessageBox.Show("Erro: " + fe.Message);
                }
                finally
                {
                    conecta.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the license with this Id; an unknown Id removes nothing without error, and
        /// Firebird failures such as a referencing row are only shown in a message box.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (var conecta = GetInstancia().GetConexao())
            {
                try
                {
                    conecta.Open();
                    var consulta = new FbCommand("DELETE FROM LicencaDeProduto WHERE Id = @Id; ", conecta)
                    {
                        CommandType = CommandType.Text
                    };

                    consulta.Parameters.Add("@Id", id);

                    // The deleted-row count is not returned, so callers cannot learn whether
                    // anything was removed.
                    consulta.ExecuteNonQuery();
                }
                catch (FbException fe)
                {
                    MessageBox.Show("Erro: " + fe.Message);
                }
                finally
                {
                    conecta.Close();
                }
            }
        }

    }
}
