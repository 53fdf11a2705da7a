/*
 * Prepares the two embedded Firebird database files at start-up. A missing main file gets every
 * table script. An existing one instead gets column-addition scripts plus two table scripts whose
 * failures are ignored. The bot file is checked on its own and receives only table scripts when
 * missing. Creating either file sets MasterForm.InformacaoDoSistema.BaseDeDadosCriada to true.
 */
using System.IO;

namespace BootWhats.DB.FireBird
{
    public class BaseFireBird
    {
        public void VerificarSeBaseExiste()
        {
            // The file's presence alone decides between the full create path and the upgrade path.
            bool existe = File.Exists(Handlers.Uteis.CaminhoLocal.Mapear("C:\\EvnoVex\\BootWhats\\Db\\BOOTWHTAS.FDB"));

            if (existe == false)
            {
                Firebird firebird = new Firebird();

                firebird.OpenDatabase("C:\\EvnoVex\\BootWhats\\Db\\BOOTWHTAS.FDB", false);

                // These scripts run one by one on the same open Firebird object, in the order
                // listed.
                firebird.ExecuteNonQuery(Query.CampanhaQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.ConfiguracaoBasicaQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.ContabilidadeContaDoWhatsAppQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.ContaDoWhatsAppQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.ContatoDaListaDeEnvioQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.ContatoQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.EmailDaContaDoGmailQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.EnderecoPessoaQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.LicencaDeProdutoQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.ListaDeEnvioQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.MensagemProcessadaQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.MensagemSolicitadaQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.ListaSalvaQueryEstruturaTabelaVerificar.Executar);
                firebird.ExecuteNonQuery(Query.ContatoSalvoQueryEstruturaTabelaVerificar.Executar);

                // The flag is set only after the last table script in this branch has run.
                MasterForm.InformacaoDoSistema.BaseDeDadosCriada = true;
            }
            else
            {
                Firebird firebird = new Firebird();

                firebird.OpenDatabase("C:\\EvnoVex\\BootWhats\\Db\\BOOTWHTAS.FDB", false);

                // These column scripts run on every start against an existing main database, so
                // they run again each time.
                firebird.ExecuteNonQuery(Query.ContatoDaListaDeEnvioAddColunaQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.MensagemSolicitadaColunaQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.MensagemSolicitadaColunaQueryEstruturaTabelaFileBase64.Executar);
               
                // Any exception from these two scripts is caught and discarded, so start-up
                // continues into the bot database check.
                try { firebird.ExecuteNonQuery(Query.ListaSalvaQueryEstruturaTabela.Executar); } catch (System.Exception) { }
                try { firebird.ExecuteNonQuery(Query.ContatoSalvoQueryEstruturaTabela.Executar); } catch (System.Exception) { }
            }

            // An existing bot database gets no upgrade scripts; this block runs only when its file
            // is missing.
            bool existeBotBase = File.Exists(Handlers.Uteis.CaminhoLocal.Mapear("C:\\EvnoVex\\BootWhats\\Db\\BOOTWHTASBOT.FDB"));

            if (existeBotBase == false)
            {
                Firebird firebird = new Firebird();

                firebird.OpenDatabase("C:\\EvnoVex\\BootWhats\\Db\\BOOTWHTASBOT.FDB", false);

                firebird.ExecuteNonQuery(Query.OpcaoDeEscolhaDoChatQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.ConfiguracaoDoBotQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.ConversaDoWhatsAppQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.MensagemDaConversaDoWhatsAppQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.WaChatQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.WaContatoDaMensagemQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.WaMensagemDoChatQueryEstruturaTabela.Executar);
                firebird.ExecuteNonQuery(Query.WaMidiaDaMensagemQueryEstruturaTabela.Executar);


                // The same flag is set here, so it becomes true if either database was created.
                MasterForm.InformacaoDoSistema.BaseDeDadosCriada = true;
            }
        }
    }
}
