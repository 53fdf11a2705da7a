/*
 * Deletes a Google mail account and the contacts registered under its address. The account is read
 * first because contacts are removed by address, and the account record is removed last.
 */
using System;
using BootWhats.DB.Repository;
using BootWhats.DB.Repository.Extension;
using BootWhats.Model;

namespace BootWhats.Forms.Configuracao.ContaDeEmail.Handlers
{
    public class ContaDeEmailHandler
    {
        public static void DeletarContaDeEmailEContatos(Guid idDoEmail)
        {
            var conta = ContaDeEmailPeloId(idDoEmail);

            ContatoRepository contatoRepository = new ContatoRepository();
            contatoRepository.ExcluirContatosPorEmailQueEstaCadastrado(conta.Email);

            EmailDaContaDoGmailRepository.Remove(idDoEmail);
        }

        /// <summary>
        /// Plain lookup by id through the repository.
        /// </summary>
        public static EmailDaContaDoGmail ContaDeEmailPeloId(Guid idDaContaDeEmail)
        {
            var contaDeEmail = EmailDaContaDoGmailRepository.GetById(idDaContaDeEmail);
            return contaDeEmail;
        }
    }
}
