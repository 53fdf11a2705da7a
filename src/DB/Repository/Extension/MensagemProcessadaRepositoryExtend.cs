/*
 * Counts and deletes rows in MensagemProcessada: how many one sending number sent today, how many
 * belong to a campaign, and removal of a campaign's rows. Each method opens its own connection
 * from GetConexao and closes it in finally. A Firebird error is shown in a message box, and a
 * count then returns 0, so callers cannot tell a failure from a real zero.
 */
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace BootWhats.DB.Repository.Extension
{
    public static class MensagemProcessadaRepositoryExtend
    {
        public static int QuantidadeProcessadaPorContaDoWhatsAppNoDia(this MensagemProcessadaRepository mensagemProcessadaRepository, string telefoneQueEnviouMensagem)
        {

            int resultado = 0;
            using (FbConnection db = mensagemProcessadaRepository.GetConexao())
            {
                try
                {
                    db.Open();

                    // The day window comes from the local clock at call time: DataDoEnvio must
                    // fall strictly after 00:00:01 and strictly before 23:59:59 of today, with the
                    // date written as year/month/day text for Firebird to convert.
                    string sql = "SELECT count(Id) as resultado FROM MensagemProcessada " +
                 "where TelefoneQueEnviouMensagem = @TelefoneQueEnviouMensagem and " +
                 string.Format("DataDoEnvio > '{0:yyyy/MM/dd 00:00:01}' and ", DateTime.Now) +
                 string.Format("DataDoEnvio < '{0:yyyy/MM/dd 23:59:59}'", DateTime.Now);

                    FbCommand command = new FbCommand(sql, db);
                    // Only the sender number is bound as a parameter; the two date bounds are
                    // already literal text inside the SQL.
                    command.Parameters.Add("@TelefoneQueEnviouMensagem", telefoneQueEnviouMensagem);
                    FbDataReader dr = command.ExecuteReader();


                    // COUNT returns a single row, so the loop assigns once; a number with no sends
                    // today gives 0.
                    while (dr.Read())
                    {
                        resultado = Convert.ToInt16(dr["resultado"].ToString());
                    }

                    return resultado;

                }
                catch (FbException ex)
                {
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

        public static int QuantidadeProcessadaPorCampanha(this MensagemProcessadaRepository mensagemProcessadaRepository, Guid campanhaId)
        {

            int resultado = 0;
            using (FbConnection db = mensagemProcessadaRepository.GetConexao())
            {
                try
                {
                    db.Open();

                    // The campaign GUID is inlined as quoted hyphenated text and compared with
                    // CampanhaId.
                    string sql = "SELECT count(Id) as resultado FROM MensagemProcessada "+
                        string.Format("where CampanhaId = '{0}' ", campanhaId);

                    FbCommand command = new FbCommand(sql, db);
                    FbDataReader dr = command.ExecuteReader();


                    while (dr.Read())
                    {
                        resultado = Convert.ToInt32(dr["resultado"].ToString());
                    }

                    return resultado;

                }
                catch (FbException ex)
                {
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

        public static void ExcluirMensagensPorCampanhaId(this MensagemProcessadaRepository mensagemProcessadaRepository, Guid campanhaId)
        {

            using (FbConnection db = mensagemProcessadaRepository.GetConexao())
            {
                try
                {
                    db.Open();
                    // One DELETE removes every processed row of the campaign; the caller is not
                    // told how many rows went, and a failure only shows a message.
                    FbCommand command = new FbCommand("DELETE FROM MensagemProcessada WHERE CampanhaId = @CampanhaId", db);
                    command.CommandType = CommandType.Text;
                    command.Parameters.Add("@CampanhaId", campanhaId);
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

    }
}
