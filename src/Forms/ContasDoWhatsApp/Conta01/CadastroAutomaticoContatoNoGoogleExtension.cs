/*
 * Adds the queued recipients of chat account 01 to the contact store, tagged with the e-mail
 * registered on that account, while a wait window shows progress. Each queued phone is first
 * checked against that e-mail, and recipients already known only update the message. New
 * recipients are counted, and after ten the loop sleeps about eight seconds before counting
 * resumes. Everything runs synchronously with Thread.Sleep, so the calling thread is blocked
 * throughout.
 */
using BootWhats.Forms.WaitWindowLoading;
using BootWhats.Handlers.ContatoServico;
using BootWhats.Handlers.ContaDoWhatsAppServico;
using BootWhats.Handlers.Enum;
using BootWhats.Model;
using System.Threading;
using BootWhats.Handlers.Uteis;

namespace BootWhats.Forms.ContasDoWhatsApp.Conta01
{
    public static class CadastroAutomaticoContatoNoGoogleExtension
    {
        public static void CadastrarNoGoogle(this ContaWhatsApp01 contaWhatsApp, object sender, WaitWindowEventArgs e)
        {

            // E-mail linked to account 01. It tags every new contact and is the key for the
            // already-registered check.
            string emailCadastradoNoGoogle = ContaDoWhatsAppServico.EmailCadastradoNaContaDoWhatsApp(EContasDoWhatsApp.ContasDoWhatsApp01);
            int count = 0;
            int countSeconds = 0;

           
                // The count is read once; this loop neither adds to nor removes from the list.
                for (int i = 0, cont = MasterForm.ContaDoWhatsApp01.MensagemSolicitadas.Count; i < cont; i++)
                {

                    bool seJaEstaCadastrado = ContatoServico.SeContatoEstaCadastrado(emailCadastradoNoGoogle, MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[i].TelefoneDoDestinatario);

                    if (!seJaEstaCadastrado)
                    {
                        // count tracks new recipients since the last pause; after ten, the next
                        // new one enters the pause branch.
                        if (count < 10)
                        {
                            if (MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[i].NomeDoDestinatario != null & MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[i].TelefoneDoDestinatario != null)
                            {
                               
                                    // i is zero-based, so the first recipient of 50 shows as "0 de
                                    // 50".
                                    e.Window.Message = string.Format("Cadastrando {0} de {1} -> {2} {3} na agenda telefonica", i, cont, MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[i].NomeDoDestinatario, MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[i].TelefoneDoDestinatario);

                                    contaWhatsApp.PopularListViewLog("Cadastando contatos");
                                    Contato contato = new Contato()
                                    {
                                        Id = System.Guid.NewGuid(),
                                        Telefone01 = MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[i].TelefoneDoDestinatario,
                                        NomeCompleto = MasterForm.ContaDoWhatsApp01.MensagemSolicitadas[i].NomeDoDestinatario,
                                        EmailContatoEstaCadastado = emailCadastradoNoGoogle,

                                    };

                                   string dddPadrao = MasterForm.InformacaoDoSistema.Configuracao.DddPadrao.ToString();

                                Thread.Sleep(200);
                                // After a 200 ms pause, the contact goes into the in-memory list
                                // of the system's data and into the repository.
                                MasterForm.BaseDeDadosDoSistema.ContatosCadastrados.Add(contato);

                                DB.Repository.ContatoRepository.Add(contato);

                                  
                                }

                            
                        }
                        else
                        {

                            count = 0;

                            // The recipient that reached the limit is handled again after the pause.
                            i--;

                            bool cancelarSoliicitacao = true;

                            // Each pass sleeps 200 ms, and countSeconds runs from 0 until it
                            // exceeds 40. The pause is therefore 41 passes, about 8.2 seconds, and
                            // the counter starts from 0 for the next pause.
                            while (cancelarSoliicitacao)
                            {
                                e.Window.Message = "Aguarde " + countSeconds;

                                contaWhatsApp.PopularListViewLog( "Cadastando contatos");
                                Thread.Sleep(200);

                                countSeconds++;

                                if (countSeconds > 40)
                                {
                                    countSeconds = 0;
                                    cancelarSoliicitacao = false;
                                    break;
                                }

                            }
                        }

                        // This also runs after a pause, so count restarts at 1 rather than 0.
                        count++;
                    }
                    else
                    {
                        e.Window.Message = string.Format("Cadastrando {0} de {1} ", i, MasterForm.ContaDoWhatsApp01.MensagemSolicitadas.Count);
                        contaWhatsApp.PopularListViewLog( "Cadastando contatos");

                    }

                }

            
           
        }


    }
}
