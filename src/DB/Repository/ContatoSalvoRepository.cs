/*
 * Stores ContatoSalvo rows in the Firebird table ContatoSalvo; each row holds a name and two phone
 * numbers and points to a list through ListaSalvaId. The code follows the same pattern as
 * ContatoRepository: a singleton supplies GetConexao, and each static method opens its own
 * connection from the ConnectionLocal entry, runs one command and closes it. On an FbException the
 * user sees a message box, the read methods return null and the write methods return normally.
 * RemovePorListaId deletes all rows of one list in a single statement.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;

namespace BootWhats.DB.Repository
{
public class ContatoSalvoRepository
    {
        /// <summary>
        /// The one instance; the static methods use it only to call GetConexao, and it holds no
        /// state.
        /// </summary>
        private static readonly ContatoSalvoRepository InstanciaFireBird = new ContatoSalvoRepository();

        /// <summary>
        /// Internal, so code in the same assembly can create more instances, which behave
        /// identically.
        /// </summary>
        internal ContatoSalvoRepository() { }

        public static ContatoSalvoRepository GetInstancia()
        {
            return InstanciaFireBird;
        }

        /// <summary>
        /// Returns a new, unopened connection on each call; the caller must open and dispose it.
        /// </summary>
        public FbConnection GetConexao()
        {
            var connectionstring = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();
            return new FbConnection(connectionstring);
        }

        /// <summary>
        /// Returns the matching ContatoSalvo, the instance constructed at the top when no row has
        /// this Id, or null after a database error.
        /// </summary>
        public static ContatoSalvo GetById(Guid id)
        {
            ContatoSalvo contatosalvo = new ContatoSalvo();

            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    string strQuery = "Select * from ContatoSalvo where Id = @Id";
                    FbCommand cmd = new FbCommand(strQuery, conexao);
                    cmd.Parameters.Add("@Id", id);
                    FbDataReader dr = cmd.ExecuteReader();

                    // Each row read replaces contatosalvo, so with several matches only the last
                    // row read is returned.
                    while (dr.Read())
                        {                                
                        // The Guid columns are parsed from their text. A NULL there becomes an
                        // empty string, which the Guid constructor rejects with a FormatException
                        // that the FbException handler does not catch. NULL text columns become
                        // empty strings.
                        ContatoSalvo contatosalvo1 = new ContatoSalvo()
                        {
                            Id = new Guid(dr["Id"].ToString()),
                            ListaSalvaId = new Guid(dr["ListaSalvaId"].ToString()),
                            NomeCompleto = dr["NomeCompleto"].ToString(),
                            Telefone1 = dr["Telefone1"].ToString(),
                            Telefone2 = dr["Telefone2"].ToString()
                        };
                        contatosalvo = contatosalvo1;
                    }
                    return contatosalvo;
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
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
        /// Appends query verbatim after the table name. For example, "order by NomeCompleto" gives
        /// "Select * from ContatoSalvo order by NomeCompleto", and the empty default reads every
        /// row. No rows yields an empty list, while an error yields null.
        /// </summary>
        public static List<ContatoSalvo> GetListAll(string query = "")
        {
            List<ContatoSalvo> listContatoSalvo = new List<ContatoSalvo>();

            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    string strQuery = query != "" ? "Select * from ContatoSalvo " + query : "Select* from  ContatoSalvo";
                    FbCommand cmd = new FbCommand(strQuery, conexao);
                    FbDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        // This mapping has to stay in step with GetById and with the column lists
                        // in Add and Update.
                        ContatoSalvo contatosalvo = new ContatoSalvo()
                        {
                            Id = new Guid(dr["Id"].ToString()),
                            ListaSalvaId = new Guid(dr["ListaSalvaId"].ToString()),
                            NomeCompleto = dr["NomeCompleto"].ToString(),
                            Telefone1 = dr["Telefone1"].ToString(),
                            Telefone2 = dr["Telefone2"].ToString()
                        };
                        listContatoSalvo.Add(contatosalvo);
                    }
                    return listContatoSalvo;
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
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
        /// Inserts the five columns exactly as the model holds them, so Id and ListaSalvaId must be
        /// set beforehand. Errors are shown and swallowed, so a failed insert still returns
        /// normally.
        /// </summary>
        public static void Add(ContatoSalvo contatosalvo)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand cmd = new FbCommand("insert into ContatoSalvo (Id, ListaSalvaId, NomeCompleto, Telefone1, Telefone2) values (@Id, @ListaSalvaId, @NomeCompleto, @Telefone1, @Telefone2) ;", conexao)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.Add("@Id", contatosalvo.Id);
                    cmd.Parameters.Add("@ListaSalvaId", contatosalvo.ListaSalvaId);
                    cmd.Parameters.Add("@NomeCompleto", contatosalvo.NomeCompleto);
                    cmd.Parameters.Add("@Telefone1", contatosalvo.Telefone1);
                    cmd.Parameters.Add("@Telefone2", contatosalvo.Telefone2);
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
				}
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites ListaSalvaId, NomeCompleto and both phone numbers in the row matching
        /// contatosalvo.Id. Changing ListaSalvaId moves the contact to another list. An Id with no
        /// matching row changes nothing and raises no error.
        /// </summary>
        public static void Update(ContatoSalvo contatosalvo)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand cmd = new FbCommand("Update ContatoSalvo set "
                        + " ListaSalvaId = @ListaSalvaId, "
                        + " NomeCompleto = @NomeCompleto, "
                        + " Telefone1 = @Telefone1, "
                        + " Telefone2 = @Telefone2 WHERE Id = @Id;", conexao)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.Add("@Id", contatosalvo.Id);
                    cmd.Parameters.Add("@ListaSalvaId", contatosalvo.ListaSalvaId);
                    cmd.Parameters.Add("@NomeCompleto", contatosalvo.NomeCompleto);
                    cmd.Parameters.Add("@Telefone1", contatosalvo.Telefone1);
                    cmd.Parameters.Add("@Telefone2", contatosalvo.Telefone2);
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
				}
                finally
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Deletes one row by Id; an unknown Id deletes nothing without any error.
        /// </summary>
        public static void Remove(Guid id)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand cmd = new FbCommand("DELETE FROM ContatoSalvo WHERE Id = @Id; ", conexao)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.Add("@Id", id);
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
				}
                finally
                {
                    conexao.Close();
                }
            }
        }
        
        /// <summary>
        /// Removes every contact of the given list in one statement; a list with no contacts
        /// deletes nothing and raises no error. Deleting from ContatoSalvo by id one row at a time
        /// would need a GetListAll query first, which this avoids.
        /// </summary>
        public static void RemovePorListaId(Guid ListaSalvaId)
        {
            using (FbConnection conexao = GetInstancia().GetConexao())
            {
                try
                {
                    conexao.Open();
                    FbCommand cmd = new FbCommand("DELETE FROM ContatoSalvo WHERE ListaSalvaId = @ListaSalvaId; ", conexao)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.Add("@ListaSalvaId", ListaSalvaId);
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
					MessageBox.Show("Erro: " + ex.Message);
				}
                finally
                {
                    conexao.Close();
                }
            }
        }

    }
}
