/*
 * Reads and writes rows of the Firebird table EnderecoPessoa, mapping each column to the
 * EnderecoPessoa property of the same name. Every static operation asks the single shared instance
 * for a fresh connection built from the "ConnectionLocal" connection string. It opens that
 * connection, runs one SQL statement and closes it again, so nothing is held open between calls.
 * The two readers copy result rows into new objects, while Add, Update and Remove send the
 * object's values as named command parameters. An FbException is shown to the user in a message
 * box instead of being thrown; the readers then return null and the writers return normally.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using FirebirdSql.Data.FirebirdClient;
using BootWhats.Model;

namespace BootWhats.DB.Repository
{
    /// <summary>
    /// Carries no per-call state: its only field is the shared instance, and that instance is used
    /// here only to hand out connections.
    /// </summary>
    public class EnderecoPessoaRepository
    { 
           
            /// <summary>
            /// Created once, when the class is first used; GetInstancia returns this same object,
            /// and each static method calls GetConexao through it.
            /// </summary>
            private static readonly EnderecoPessoaRepository InstanciaFireBird = new EnderecoPessoaRepository();

            /// <summary>
            /// Internal rather than private, so other code in the same assembly can still create
            /// instances besides the shared one.
            /// </summary>
            internal EnderecoPessoaRepository() { }

            public static EnderecoPessoaRepository GetInstancia()
            {
                return InstanciaFireBird;
            }

            /// <summary>
            /// Returns a new, unopened connection on each call; the caller opens it and owns it,
            /// and each method here disposes it with a using block.
            /// </summary>
            public FbConnection GetConexao()
            {
                // If "ConnectionLocal" is missing from the configuration, the indexer yields null
                // and ToString throws NullReferenceException before any connection is created.
                string strCon = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
                return new FbConnection(strCon);
            }


            /// <summary>
            /// Looks up one address by Id. With no matching row it returns the blank object created
            /// below, so "not found" is not reported as null. With one row it returns that row, and
            /// with several it returns the last one read. Null comes back only when Firebird raises
            /// FbException.
            /// </summary>
            public static EnderecoPessoa GetById(Guid id)
            {
                EnderecoPessoa enderecopessoa = new EnderecoPessoa();

                using (FbConnection con = GetInstancia().GetConexao())
                {
                    try
                    {
                        con.Open();
                        // The Guid goes into the SQL text in its Guid.ToString() form (hex groups
                        // separated by hyphens), quoted as a string literal, so the Id column is
                        // compared with that text.
                        string strSql = $"Select * from EnderecoPessoa where Id = '{id}'";

                        FbCommand cmd = new FbCommand(strSql, con);
                        FbDataReader dr = cmd.ExecuteReader();
                        // Each matching row replaces enderecopessoa, so when Ids are duplicated
                        // the last row the reader returns wins.
                        while (dr.Read())
                        {
                            // Columns are read by name and turned into text. A NULL column becomes
                            // an empty string, which the string properties accept as it is, but
                            // new Guid throws FormatException for an empty Id or PessoaId. That
                            // exception is not an FbException, so it passes the catch below and
                            // reaches the caller after finally has closed the connection.
                            var obj = new EnderecoPessoa()
                            {
                                Id = new Guid(dr["Id"].ToString()),
                                PessoaId = new Guid(dr["PessoaId"].ToString()),
                                EnderecoTipo = dr["EnderecoTipo"].ToString(),
                                Cep = dr["Cep"].ToString(),
                                Tipo = dr["Tipo"].ToString(),
                                LogradouroNome = dr["LogradouroNome"].ToString(),
                                Logradouro = dr["Logradouro"].ToString(),
                                Numero = dr["Numero"].ToString(),
                                Bairro = dr["Bairro"].ToString(),
                                Cidade = dr["Cidade"].ToString(),
                                Estado = dr["Estado"].ToString(),
                                Complemento = dr["Complemento"].ToString(),
                                Latitude = dr["Latitude"].ToString(),
                                Longitude = dr["Longitude"].ToString(),
                                CidadeIbge = dr["CidadeIbge"].ToString(),
                                EnderecoGoogle = dr["EnderecoGoogle"].ToString()
                            };
                            enderecopessoa = obj;
                        }
                        return enderecopessoa;
                    }
                    catch (FbException error)
                    {
                        // Only FbException is handled. The user sees the message and the method
                        // signals failure by returning null, so callers must test for null before
                        // using the result.
                        MessageBox.Show("Erro: " + error.Message);
                        con.Close();
                        return null;
                    }
                    finally
                    {
                        // finally also runs after the returns in both the try and the catch, so
                        // the connection is closed on every exit path before the using block
                        // disposes it.
                        con.Close();
                    }
                }
            }


             /// <summary>
             /// Returns all EnderecoPessoa rows, or only those chosen by query, which is raw SQL
             /// placed right after the table name. For example, query "where PessoaId = '…'"
             /// produces "Select * from EnderecoPessoa where PessoaId = '…'". An "order by" clause
             /// is passed the same way. The default empty string selects the whole table.
             /// </summary>
             public static List<EnderecoPessoa> GetListAll(string query = "")
            {
                var ListaEnderecoPessoa = new List<EnderecoPessoa>();

                using (FbConnection con = GetInstancia().GetConexao())
                {
                    try
                    {
                        con.Open();
                        // A null query is not equal to "", so it takes the first branch and
                        // produces "Select * from EnderecoPessoa " with nothing after the name,
                        // which also reads every row. The spacing in the second string does not
                        // change the statement.
                        string strSql = query != "" ? $"Select * from EnderecoPessoa {query}" : "Select* from  EnderecoPessoa";

                        FbCommand cmd = new FbCommand(strSql, con);
                        FbDataReader dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            // Rows are added in the order the reader returns them. Without an
                            // ORDER BY in query, that order is whatever Firebird produces. NULL
                            // Guid columns throw here just as they do in GetById.
                            var obj = new EnderecoPessoa()
                            {
                                Id = new Guid(dr["Id"].ToString()),
                                PessoaId = new Guid(dr["PessoaId"].ToString()),
                                EnderecoTipo = dr["EnderecoTipo"].ToString(),
                                Cep = dr["Cep"].ToString(),
                                Tipo = dr["Tipo"].ToString(),
                                LogradouroNome = dr["LogradouroNome"].ToString(),
                                Logradouro = dr["Logradouro"].ToString(),
                                Numero = dr["Numero"].ToString(),
                                Bairro = dr["Bairro"].ToString(),
                                Cidade = dr["Cidade"].ToString(),
                                Estado = dr["Estado"].ToString(),
                                Complemento = dr["Complemento"].ToString(),
                                Latitude = dr["Latitude"].ToString(),
                                Longitude = dr["Longitude"].ToString(),
                                CidadeIbge = dr["CidadeIbge"].ToString(),
                                EnderecoGoogle = dr["EnderecoGoogle"].ToString()
                            };
                            ListaEnderecoPessoa.Add(obj);
                        }
                        // When no rows match, the result is an empty list, not null; null is only
                        // returned on the FbException path.
                        return ListaEnderecoPessoa;
                    }
                    catch (FbException error)
                    {
                        MessageBox.Show("Erro: " + error.Message);
                        con.Close();
                        return null;
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }

            /// <summary>
            /// Inserts the object as a new row, with all sixteen columns bound as parameters. The
            /// caller supplies the Id; nothing here generates one, so an object whose Id was never
            /// set is inserted with the Id it already holds.
            /// </summary>
            public static void Add(EnderecoPessoa enderecopessoa)
            {
                string strInsert = "insert into EnderecoPessoa (Id, PessoaId, EnderecoTipo, Cep, Tipo, LogradouroNome, Logradouro, Numero, Bairro, Cidade, Estado, Complemento, Latitude, Longitude, CidadeIbge, EnderecoGoogle) values (@Id, @PessoaId, @EnderecoTipo, @Cep, @Tipo, @LogradouroNome, @Logradouro, @Numero, @Bairro, @Cidade, @Estado, @Complemento, @Latitude, @Longitude, @CidadeIbge, @EnderecoGoogle) ;";
                using (FbConnection con = GetInstancia().GetConexao())
                {
                    try
                    {
                        con.Open();
                        FbCommand cmd = new FbCommand(strInsert, con)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        // These names must match the @ placeholders in strInsert one for one.
                        // Renaming or adding a column means changing the SQL text and this list
                        // together.
                        cmd.Parameters.Add("@Id", enderecopessoa.Id);
                        cmd.Parameters.Add("@PessoaId", enderecopessoa.PessoaId);
                        cmd.Parameters.Add("@EnderecoTipo", enderecopessoa.EnderecoTipo);
                        cmd.Parameters.Add("@Cep", enderecopessoa.Cep);
                        cmd.Parameters.Add("@Tipo", enderecopessoa.Tipo);
                        cmd.Parameters.Add("@LogradouroNome", enderecopessoa.LogradouroNome);
                        cmd.Parameters.Add("@Logradouro", enderecopessoa.Logradouro);
                        cmd.Parameters.Add("@Numero", enderecopessoa.Numero);
                        cmd.Parameters.Add("@Bairro", enderecopessoa.Bairro);
                        cmd.Parameters.Add("@Cidade", enderecopessoa.Cidade);
                        cmd.Parameters.Add("@Estado", enderecopessoa.Estado);
                        cmd.Parameters.Add("@Complemento", enderecopessoa.Complemento);
                        cmd.Parameters.Add("@Latitude", enderecopessoa.Latitude);
                        cmd.Parameters.Add("@Longitude", enderecopessoa.Longitude);
                        cmd.Parameters.Add("@CidadeIbge", enderecopessoa.CidadeIbge);
                        cmd.Parameters.Add("@EnderecoGoogle", enderecopessoa.EnderecoGoogle);

                        // A duplicate key or any other database error arrives as FbException and
                        // is only shown in a message box. Add returns normally either way, so the
                        // caller gets no sign of success or failure.
                        cmd.ExecuteNonQuery();
                    }
                    catch (FbException error)
                    {
                        MessageBox.Show("Erro: " + error.Message);
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
            /// <summary>
            /// Overwrites every non-key column of the row whose Id equals enderecopessoa.Id with
            /// the object's current values. Properties that are empty on the object are written as
            /// empty; nothing is merged with the stored row.
            /// </summary>
            public static void Update(EnderecoPessoa enderecopessoa)
            {
                string strUpdate = "Update EnderecoPessoa set  PessoaId = @PessoaId,  EnderecoTipo = @EnderecoTipo,  Cep = @Cep,  Tipo = @Tipo,  LogradouroNome = @LogradouroNome,  Logradouro = @Logradouro,  Numero = @Numero,  Bairro = @Bairro,  Cidade = @Cidade,  Estado = @Estado,  Complemento = @Complemento,  Latitude = @Latitude,  Longitude = @Longitude,  CidadeIbge = @CidadeIbge,  EnderecoGoogle = @EnderecoGoogle WHERE Id = @Id;";

                using (FbConnection con = GetInstancia().GetConexao())
                {
                    try
                    {
                        con.Open();
                        FbCommand cmd = new FbCommand(strUpdate, con)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        // @Id is bound first, although it appears last in the SQL; the
                        // placeholders are matched by name, so the order of these Add calls does
                        // not matter.
                        cmd.Parameters.Add("@Id", enderecopessoa.Id);
                        cmd.Parameters.Add("@PessoaId", enderecopessoa.PessoaId);
                        cmd.Parameters.Add("@EnderecoTipo", enderecopessoa.EnderecoTipo);
                        cmd.Parameters.Add("@Cep", enderecopessoa.Cep);
                        cmd.Parameters.Add("@Tipo", enderecopessoa.Tipo);
                        cmd.Parameters.Add("@LogradouroNome", enderecopessoa.LogradouroNome);
                        cmd.Parameters.Add("@Logradouro", enderecopessoa.Logradouro);
                        cmd.Parameters.Add("@Numero", enderecopessoa.Numero);
                        cmd.Parameters.Add("@Bairro", enderecopessoa.Bairro);
                        cmd.Parameters.Add("@Cidade", enderecopessoa.Cidade);
                        cmd.Parameters.Add("@Estado", enderecopessoa.Estado);
                        cmd.Parameters.Add("@Complemento", enderecopessoa.Complemento);
                        cmd.Parameters.Add("@Latitude", enderecopessoa.Latitude);
                        cmd.Parameters.Add("@Longitude", enderecopessoa.Longitude);
                        cmd.Parameters.Add("@CidadeIbge", enderecopessoa.CidadeIbge);
                        cmd.Parameters.Add("@EnderecoGoogle", enderecopessoa.EnderecoGoogle);

                        // The count of affected rows is discarded. An Id with no stored row
                        // updates nothing and shows no message, so to the caller it looks the same
                        // as a successful update.
                        cmd.ExecuteNonQuery();
                    }
                    catch (FbException error)
                    {
                        MessageBox.Show("Erro: " + error.Message);
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
            /// <summary>
            /// Deletes the row with the given Id, which is passed as a command parameter.
            /// </summary>
            public static void Remove(Guid id)
            {
                string strDelete = "DELETE FROM EnderecoPessoa WHERE Id = @Id; ";

                using (FbConnection con = GetInstancia().GetConexao())
                {
                    try
                    {
                        con.Open();
                        FbCommand cmd = new FbCommand(strDelete, con)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        cmd.Parameters.Add("@Id", id);
                        // An Id that matches no row deletes nothing; the affected-row count is
                        // ignored, so this case shows no message.
                        cmd.ExecuteNonQuery();
                    }
                    catch (FbException error)
                    {
                        MessageBox.Show("Erro: " + error.Message);
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }

        }
    }
