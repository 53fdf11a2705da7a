/*
 * Reads and writes rows of the Firebird table Entidade, mapping each column to the Entidade
 * property of the same name. Each call follows the same open, run, close pattern as
 * EnderecoPessoaRepository. Two kinds of value are converted along the way. Ativo is stored as 1
 * or 0 and read back as true only for "1". The two date columns are parsed from text on read, and
 * DateTime's default value is replaced by 1 January 1900 on write. CadastroPessoaId and
 * EnderecoPessoaId are stored as plain Guid columns; no method here loads or checks the rows they
 * point to. FbException is shown in a message box, after which readers return null and writers
 * return normally.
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
    /// Has no instance state apart from the shared instance, which exists here only to supply
    /// connections to the static methods.
    /// </summary>
    public class EntidadeRepository
    { 
           
            /// <summary>
            /// Built once, when the class is first used, and returned unchanged by every
            /// GetInstancia call.
            /// </summary>
            private static readonly EntidadeRepository InstanciaFireBird = new EntidadeRepository();

            /// <summary>
            /// Internal, so code in the same assembly can still create further instances alongside
            /// the shared one.
            /// </summary>
            internal EntidadeRepository() { }

            public static EntidadeRepository GetInstancia()
            {
                return InstanciaFireBird;
            }

            /// <summary>
            /// Builds a new, closed connection from "ConnectionLocal" on each call. The calling
            /// method opens it and disposes it; a missing entry makes ToString throw
            /// NullReferenceException.
            /// </summary>
            public FbConnection GetConexao()
            {
                string strCon = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
                return new FbConnection(strCon);
            }


            /// <summary>
            /// Returns the Entidade with the given Id. With no match it returns the blank object
            /// made below, not null, and with duplicate Ids it returns the last row read. Null is
            /// returned only after an FbException.
            /// </summary>
            public static Entidade GetById(Guid id)
            {
                // This blank instance is the result when the query finds no row, so callers can
                // tell "not found" only by inspecting its properties.
                Entidade entidade = new Entidade();

                using (FbConnection con = GetInstancia().GetConexao())
                {
                    try
                    {
                        con.Open();
                        // The Guid is placed in the SQL text as a quoted string in its
                        // Guid.ToString() form, so the Id column is matched against that text.
                        string strSql = $"Select * from Entidade where Id = '{id}'";

                        FbCommand cmd = new FbCommand(strSql, con);
                        FbDataReader dr = cmd.ExecuteReader();
                        // Every row read overwrites entidade, which is why the last of several
                        // matching rows is the one returned.
                        while (dr.Read())
                        {
                            // Ativo is true only for the exact text "1"; 0, NULL (read as an empty
                            // string) or any other value gives false. The dates go through
                            // ToString and then Convert.ToDateTime, both using the current
                            // culture, so the text round-trips on the same machine. A NULL date,
                            // or a NULL CadastroPessoaId or EnderecoPessoaId, becomes "", and
                            // parsing "" throws FormatException. That exception is not
                            // FbException, so it escapes the catch and reaches the caller.
                            var obj = new Entidade()
                            {
                                Id = new Guid(dr["Id"].ToString()),
                                NomeCompletoRazaoSocial = dr["NomeCompletoRazaoSocial"].ToString(),
                                NomeFantasia = dr["NomeFantasia"].ToString(),
                                CPFCNPJ = dr["CPFCNPJ"].ToString(),
                                Ativo = dr["Ativo"].ToString() == "1" ? true : false,
                                TelefoneCelular01 = dr["TelefoneCelular01"].ToString(),
                                TelefoneCelular02 = dr["TelefoneCelular02"].ToString(),
                                Email = dr["Email"].ToString(),
                                TelefoneFixo01 = dr["TelefoneFixo01"].ToString(),
                                TelefoneFixoComplemento01 = dr["TelefoneFixoComplemento01"].ToString(),
                                TelefoneFixo02 = dr["TelefoneFixo02"].ToString(),
                                TelefoneFixoComplemento02 = dr["TelefoneFixoComplemento02"].ToString(),
                                DataCadastro = Convert.ToDateTime(dr["DataCadastro"].ToString()),
                                CadastroPessoaId = new Guid(dr["CadastroPessoaId"].ToString()),
                                AtualizacaoData = Convert.ToDateTime(dr["AtualizacaoData"].ToString()),
                                EnderecoPessoaId = new Guid(dr["EnderecoPessoaId"].ToString()),
                                Anotacoes = dr["Anotacoes"].ToString()
                            };
                            entidade = obj;
                        }
                        return entidade;
                    }
                    catch (FbException error)
                    {
                        // The user sees the Firebird message and the method returns null, so
                        // callers must check for null as well as for a blank object.
                        MessageBox.Show("Erro: " + error.Message);
                        con.Close();
                        return null;
                    }
                    finally
                    {
                        // Runs after either return above, so the connection is closed on every way
                        // out of the try before using disposes it.
                        con.Close();
                    }
                }
            }


             /// <summary>
             /// Returns all Entidade rows, or the subset chosen by query, raw SQL placed after the
             /// table name. For example, "where Ativo = 1" yields "Select * from Entidade where
             /// Ativo = 1", the rows Add and Update saved with Ativo true. An empty query reads the
             /// whole table.
             /// </summary>
             public static List<Entidade> GetListAll(string query = "")
            {
                var ListaEntidade = new List<Entidade>();

                using (FbConnection con = GetInstancia().GetConexao())
                {
                    try
                    {
                        con.Open();
                        // A null query differs from "", so it becomes "Select * from Entidade "
                        // and returns every row as well.
                        string strSql = query != "" ? $"Select * from Entidade {query}" : "Select* from  Entidade";

                        FbCommand cmd = new FbCommand(strSql, con);
                        FbDataReader dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            // This mapping applies the same conversions and NULL rules as GetById;
                            // one row that fails to parse throws out of the loop, and the rows
                            // read before it are lost with the list.
                            var obj = new Entidade()
                            {
                                Id = new Guid(dr["Id"].ToString()),
                                NomeCompletoRazaoSocial = dr["NomeCompletoRazaoSocial"].ToString(),
                                NomeFantasia = dr["NomeFantasia"].ToString(),
                                CPFCNPJ = dr["CPFCNPJ"].ToString(),
                                Ativo = dr["Ativo"].ToString() == "1" ? true : false,
                                TelefoneCelular01 = dr["TelefoneCelular01"].ToString(),
                                TelefoneCelular02 = dr["TelefoneCelular02"].ToString(),
                                Email = dr["Email"].ToString(),
                                TelefoneFixo01 = dr["TelefoneFixo01"].ToString(),
                                TelefoneFixoComplemento01 = dr["TelefoneFixoComplemento01"].ToString(),
                                TelefoneFixo02 = dr["TelefoneFixo02"].ToString(),
                                TelefoneFixoComplemento02 = dr["TelefoneFixoComplemento02"].ToString(),
                                DataCadastro = Convert.ToDateTime(dr["DataCadastro"].ToString()),
                                CadastroPessoaId = new Guid(dr["CadastroPessoaId"].ToString()),
                                AtualizacaoData = Convert.ToDateTime(dr["AtualizacaoData"].ToString()),
                                EnderecoPessoaId = new Guid(dr["EnderecoPessoaId"].ToString()),
                                Anotacoes = dr["Anotacoes"].ToString()
                            };
                            ListaEntidade.Add(obj);
                        }
                        // No matching rows give an empty list; null is only returned when
                        // FbException is caught.
                        return ListaEntidade;
                    }
                    catch (FbException error)
                    {
                        MessageBox.Show("Erro: " + error.Message);
                        con.Close();
                        // Failure is reported to the caller only through this null, after the
                        // message box is closed.
                        return null;
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }

            /// <summary>
            /// Inserts a new row with all seventeen columns bound by name. The caller supplies Id
            /// and both linked Guids; nothing here generates or checks them.
            /// </summary>
            public static void Add(Entidade entidade)
            {
                string strInsert = "insert into Entidade (Id, NomeCompletoRazaoSocial, NomeFantasia, CPFCNPJ, Ativo, TelefoneCelular01, TelefoneCelular02, Email, TelefoneFixo01, TelefoneFixoComplemento01, TelefoneFixo02, TelefoneFixoComplemento02, DataCadastro, CadastroPessoaId, AtualizacaoData, EnderecoPessoaId, Anotacoes) values (@Id, @NomeCompletoRazaoSocial, @NomeFantasia, @CPFCNPJ, @Ativo, @TelefoneCelular01, @TelefoneCelular02, @Email, @TelefoneFixo01, @TelefoneFixoComplemento01, @TelefoneFixo02, @TelefoneFixoComplemento02, @DataCadastro, @CadastroPessoaId, @AtualizacaoData, @EnderecoPessoaId, @Anotacoes) ;";
                using (FbConnection con = GetInstancia().GetConexao())
                {
                    try
                    {
                        con.Open();
                        FbCommand cmd = new FbCommand(strInsert, con)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        cmd.Parameters.Add("@Id", entidade.Id);
                        cmd.Parameters.Add("@NomeCompletoRazaoSocial", entidade.NomeCompletoRazaoSocial);
                        cmd.Parameters.Add("@NomeFantasia", entidade.NomeFantasia);
                        cmd.Parameters.Add("@CPFCNPJ", entidade.CPFCNPJ);
                        // The bool is sent as 1 or 0, matching the read side, where only "1"
                        // becomes true.
                        cmd.Parameters.Add("@Ativo", entidade.Ativo ? 1:0);
                        cmd.Parameters.Add("@TelefoneCelular01", entidade.TelefoneCelular01);
                        cmd.Parameters.Add("@TelefoneCelular02", entidade.TelefoneCelular02);
                        cmd.Parameters.Add("@Email", entidade.Email);
                        cmd.Parameters.Add("@TelefoneFixo01", entidade.TelefoneFixo01);
                        cmd.Parameters.Add("@TelefoneFixoComplemento01", entidade.TelefoneFixoComplemento01);
                        cmd.Parameters.Add("@TelefoneFixo02", entidade.TelefoneFixo02);
                        cmd.Parameters.Add("@TelefoneFixoComplemento02", entidade.TelefoneFixoComplemento02);
                        // An unset DataCadastro holds DateTime's default, 01/01/0001 00:00, and is
                        // sent as 01/01/1900 instead. Such a row is read back later as 1900-01-01,
                        // not as the default. Because both day and month are 01, the parse gives
                        // the same date whether the culture reads dd/MM or MM/dd.
                        cmd.Parameters.Add("@DataCadastro", entidade.DataCadastro == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : entidade.DataCadastro);
                        cmd.Parameters.Add("@CadastroPessoaId", entidade.CadastroPessoaId);
                        // Same substitution for AtualizacaoData. The test compares exact values,
                        // so 01/01/0001 08:00, for instance, is not replaced and is sent as it is.
                        cmd.Parameters.Add("@AtualizacaoData", entidade.AtualizacaoData == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : entidade.AtualizacaoData);
                        cmd.Parameters.Add("@EnderecoPessoaId", entidade.EnderecoPessoaId);
                        cmd.Parameters.Add("@Anotacoes", entidade.Anotacoes);

                        // Errors reach only the message box below. Add returns normally whether or
                        // not the row was written.
                        cmd.ExecuteNonQuery();
                    }
                    catch (FbException error)
                    {
                        // Only FbException is caught here; other exceptions from binding or
                        // executing propagate to the caller after finally closes the connection.
                        MessageBox.Show("Erro: " + error.Message);
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
            /// <summary>
            /// Rewrites every non-key column of the row matching entidade.Id from the object's
            /// current values, so the caller must pass a fully loaded object. Otherwise its blank
            /// properties replace stored data; unset dates, for example, become 1900-01-01.
            /// </summary>
            public static void Update(Entidade entidade)
            {
                string strUpdate = "Update Entidade set  NomeCompletoRazaoSocial = @NomeCompletoRazaoSocial,  NomeFantasia = @NomeFantasia,  CPFCNPJ = @CPFCNPJ,  Ativo = @Ativo,  TelefoneCelular01 = @TelefoneCelular01,  TelefoneCelular02 = @TelefoneCelular02,  Email = @Email,  TelefoneFixo01 = @TelefoneFixo01,  TelefoneFixoComplemento01 = @TelefoneFixoComplemento01,  TelefoneFixo02 = @TelefoneFixo02,  TelefoneFixoComplemento02 = @TelefoneFixoComplemento02,  DataCadastro = @DataCadastro,  CadastroPessoaId = @CadastroPessoaId,  AtualizacaoData = @AtualizacaoData,  EnderecoPessoaId = @EnderecoPessoaId,  Anotacoes = @Anotacoes WHERE Id = @Id;";

                using (FbConnection con = GetInstancia().GetConexao())
                {
                    try
                    {
                        con.Open();
                        FbCommand cmd = new FbCommand(strUpdate, con)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        cmd.Parameters.Add("@Id", entidade.Id);
                        cmd.Parameters.Add("@NomeCompletoRazaoSocial", entidade.NomeCompletoRazaoSocial);
                        cmd.Parameters.Add("@NomeFantasia", entidade.NomeFantasia);
                        cmd.Parameters.Add("@CPFCNPJ", entidade.CPFCNPJ);
                        // Stored as 1 or 0, as in Add.
                        cmd.Parameters.Add("@Ativo", entidade.Ativo ? 1 :0);
                        cmd.Parameters.Add("@TelefoneCelular01", entidade.TelefoneCelular01);
                        cmd.Parameters.Add("@TelefoneCelular02", entidade.TelefoneCelular02);
                        cmd.Parameters.Add("@Email", entidade.Email);
                        cmd.Parameters.Add("@TelefoneFixo01", entidade.TelefoneFixo01);
                        cmd.Parameters.Add("@TelefoneFixoComplemento01", entidade.TelefoneFixoComplemento01);
                        cmd.Parameters.Add("@TelefoneFixo02", entidade.TelefoneFixo02);
                        cmd.Parameters.Add("@TelefoneFixoComplemento02", entidade.TelefoneFixoComplemento02);
                        // The 0001-to-1900 swap also applies on update, so an object built without
                        // a DataCadastro overwrites the stored date with 01/01/1900.
                        cmd.Parameters.Add("@DataCadastro", entidade.DataCadastro == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : entidade.DataCadastro);
                        cmd.Parameters.Add("@CadastroPessoaId", entidade.CadastroPessoaId);
                        cmd.Parameters.Add("@AtualizacaoData", entidade.AtualizacaoData == Convert.ToDateTime("01/01/0001") ? Convert.ToDateTime("01/01/1900") : entidade.AtualizacaoData);
                        cmd.Parameters.Add("@EnderecoPessoaId", entidade.EnderecoPessoaId);
                        cmd.Parameters.Add("@Anotacoes", entidade.Anotacoes);

                        // The affected-row count is ignored. An Id with no stored row changes
                        // nothing and shows no message.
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
            /// Deletes the Entidade with the given Id, bound as a parameter. Linked EnderecoPessoa
            /// rows are not touched by this method.
            /// </summary>
            public static void Remove(Guid id)
            {
                string strDelete = "DELETE FROM Entidade WHERE Id = @Id; ";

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
                        // When no row has this Id the delete affects nothing, and since the count
                        // is discarded the caller cannot tell this apart from a real delete.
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
