/*
 * Checks whether a phone number belongs to a contact registered under a given Google account of a
 * WhatsApp channel, searching the in-memory contact list on MasterForm.
 */
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using System.Collections.Generic;
using System.Linq;

namespace BootWhats.Handlers.ContatoServico
{
    public static class ContatoServico
    {
        /// <summary>confere se o cntato está cadastrado no sistema cadastrado</summary> 
        public static bool SeContatoEstaCadastrado(string contaDoGoogleDoCanalDoWa, string telefoneDoContato)
        {
            List<Contato> resultados = MasterForm.BaseDeDadosDoSistema.ContatosCadastrados.Where(x => x.EmailContatoEstaCadastado == contaDoGoogleDoCanalDoWa).ToList();
            // Only the stored Telefone01 has parentheses, hyphens and spaces removed, so
            // telefoneDoContato must already be bare digits: "(11) 9999-0000" matches
            // "1199990000".
            return resultados.Exists(x => x.Telefone01.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "") == telefoneDoContato);
        }

    }
}
