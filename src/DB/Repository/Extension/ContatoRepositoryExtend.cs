/*
 * Adds two operations to ContatoRepository as extension methods: deleting every contact tied to
 * one e-mail, and counting all contacts. Each call opens its own Firebird connection, runs a
 * single command and closes it in finally, so the calls share no state and need no order. A
 * Firebird error is shown in a message box instead of reaching the caller.
 */
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace BootWhats.DB.Repository.Extension
{
    public static class ContatoRepositoryExtend
    {

        public static void ExcluirContatosPorEmailQueEstaCadastrado(this ContatoRepository contatoRepository, string email)
        {

            // This connection string comes straight from the ConnectionLocal entry of the
            // application config instead of GetConexao; if that entry is absent, ToString runs on
            // null and throws before the try block.
            string conexao = ConfigurationManager.ConnectionStrings["ConnectionLocal"].ToString();

            using (FbConnection db = new FbConnection(conexao))
            {
                try
                {
                    db.Open();
                    FbCommand command = new FbCommand("DELETE FROM Contato WHERE EmailContatoEstaCadastado = @EmailQueContatoEstaCadastado; ", db);
                    command.CommandType = CommandType.Text;
                    // The e-mail is bound as a parameter and matched exactly; an empty string
                    // deletes only rows holding an empty value, never rows where the column is
                    // NULL.
                    command.Parameters.Add("@EmailQueContatoEstaCadastado", email);
                    command.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    MessageBox.Show("Erro: " + ex.Message);
                }
                finally
                {
                    db.Close();



                }
            }
        }


        public static int QuantidadeTotalDeContato(this ContatoRepository contatoRepository)
        {
            int quantidade=0;

            using (FbConnection db = contatoRepository.GetConexao())
            {
                try
                {
                    db.Open();

                    string sql = "SELECT count(Id) as resultado FROM Contato";

                    FbCommand command = new FbCommand(sql, db);
                    FbDataReader dr = command.ExecuteReader();


                    while (dr.Read())
                    {
                        // COUNT always returns exactly one row, so the loop assigns once; an empty
                        // table gives 0.
                        quantidade = Convert.ToInt32(dr["resultado"].ToString());
                    }

                    return quantidade;

                }
                catch (FbException ex)
                {
                    // On a Firebird error the user sees the message and the caller gets 0, the
                    // same value an empty table gives.
                    MessageBox.Show("Erro: " + ex.Message);
                    db.Close();
                    return 0;
                }
                finally
                {
                    db.Close();

                }
            }
        }

    }
}
