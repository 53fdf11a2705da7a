/*
 * Works on the MensagemSolicitada queue: it lists the ids of released messages, rewrites a
 * campaign's message text and target number, counts what is still queued for a campaign, and
 * deletes a campaign's queue. Every method opens and closes its own connection from GetConexao.
 * Only the id listing lets exceptions through; the others show Firebird errors in a message box
 * and carry on.
 */
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BootWhats.DB.Repository.Extension
{
    public static class MensagemSolicitadaRepositoryExtend
    {

        public static List<Guid> MensagemSolicitadaParaEnvioDeNumeroEspecifico(this MensagemSolicitadaRepository mensagemSolicitadaRepository, string numeroDoWhatsAppParaEnvio)
        {

            List<Guid> ListaId = new List<Guid>();

            DateTime dataAtual = DateTime.Now;
            string sql = "";

            // An empty number means no filter, and every id with EnvioLiberado = '1' is returned
            // whatever number it targets; any other value also needs an exact match on
            // NumeroDoWhatsAppParaEnvio. A null argument is not equal to "", so it takes the
            // filtered branch, and a comparison with NULL in SQL matches no row.
            if (numeroDoWhatsAppParaEnvio == "") 
            {


                sql = "SELECT DISTINCT MensagemSolicitada.Id\r\n" +
                     "                        FROM MensagemSolicitada\r\n" +
                     "                        WHERE \r\n" +
                     "                        MensagemSolicitada.EnvioLiberado = '1'  ";

            }
            else 
            {

                sql = "SELECT DISTINCT MensagemSolicitada.Id\r\n" +
                     "                        FROM MensagemSolicitada\r\n" + 
                     "                        WHERE MensagemSolicitada.EnvioLiberado = '1' \r\n" +
                     "                        AND MensagemSolicitada.NumeroDoWhatsAppParaEnvio = @NumeroDoWhatsAppParaEnvio";

            }

            

            using (FbConnection db = mensagemSolicitadaRepository.GetConexao())
            {
                db.Open();
                string queryString = sql;
                FbCommand command = new FbCommand(queryString, db);
                // The parameter is added only on the filtered branch, the only SQL that names
                // @NumeroDoWhatsAppParaEnvio, so this check has to stay in step with the branch
                // above.
                if (numeroDoWhatsAppParaEnvio != "")
                {
                    command.Parameters.Add("@NumeroDoWhatsAppParaEnvio", numeroDoWhatsAppParaEnvio);
                }
                FbDataReader dr = command.ExecuteReader();

                while (dr.Read())
                {

                    // Each Id must be GUID text; an empty or malformed value throws, and no list
                    // is returned at all.
                    ListaId.Add(new Guid(dr["Id"].ToString()));

                }

            }
            return ListaId;
        }



        public static void AtualizarMensagem(this MensagemSolicitadaRepository mensagemSolicitadaRepository, string mensagem, string numeroDoWhatsAppParaEnvio, Guid campanhaId)
        {

            using (FbConnection db = mensagemSolicitadaRepository.GetConexao())
            {
                try
                {
                    db.Open();

                    // The WHERE covers every queued row of the campaign, so all of its pending
                    // messages get the same text and target number at once.
                    FbCommand command = new FbCommand("Update MensagemSolicitada set NumeroDoWhatsAppParaEnvio = @NumeroDoWhatsAppParaEnvio, Mensagem = @Mensagem WHERE CampanhaId = @CampanhaId;", db);
                    command.CommandType = CommandType.Text;
                    command.Parameters.Add("@CampanhaId", campanhaId);
                    command.Parameters.Add("@NumeroDoWhatsAppParaEnvio", numeroDoWhatsAppParaEnvio);
                    command.Parameters.Add("@Mensagem", mensagem);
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


        public static int QuantidadeMensagemRestantePorCampanha(this MensagemSolicitadaRepository mensagemSolicitadaRepository, Guid campanhaId)
        {

            int resultado = 0;
            using (FbConnection db = mensagemSolicitadaRepository.GetConexao())
            {
                try
                {
                    db.Open();

                    // The campaign GUID is inlined as quoted hyphenated text; the result is the
                    // number of rows still queued for the campaign.
                    string sql = "SELECT count(Id) as resultado FROM MensagemSolicitada "+
                        string.Format("where CampanhaId = '{0}'", campanhaId);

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
                    // Returning 0 here looks the same as a campaign whose queue is empty.
                    return 0;
                }
                finally
                {
                    db.Close();

                }
            }
        }


        public static void ExcluirMensagensPorCampanhaId(this MensagemSolicitadaRepository mensagemSolicitadaRepository,Guid campanhaId)
        {

            using (FbConnection db = mensagemSolicitadaRepository.GetConexao())
            {
                try
                {
                    db.Open();
                    // This DELETE touches only MensagemSolicitada; the campaign's processed rows
                    // go through the method of the same name on MensagemProcessadaRepository.
                    FbCommand command = new FbCommand("DELETE FROM MensagemSolicitada WHERE CampanhaId = @CampanhaId", db);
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
