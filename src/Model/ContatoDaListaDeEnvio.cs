/*
 * One contact placed in a send list, with its phones and ten free substitution values.
 */
namespace BootWhats.Model
{
    public class ContatoDaListaDeEnvio
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// Links the contact to its ListaDeEnvio by that list's Id.
        /// </summary>
        public System.Guid ListaDeEnvioId { get; set; }
        public System.Guid EntidadeId { get; set; }
        public System.Guid LicencaId { get; set; }
        public string NumeroDoWhatsAppParaEnviar { get; set; }
        public string EmailQueContatoEstaCadastado { get; set; }
        public string Tratamento { get; set; }
        public string NomeCompleto { get; set; }
        public string Cognome { get; set; }
        public string Conjuge { get; set; }
        public string Cargo { get; set; }
        /// <summary>
        /// Unlike Contato, these four phone slots carry no type fields.
        /// </summary>
        public string Telefone1 { get; set; }
        public string Telefone2 { get; set; }
        public string Telefone3 { get; set; }
        public string Telefone4 { get; set; }
        /// <summary>
        /// Ten free text values; nothing here names or limits what each one holds.
        /// </summary>
        public string Variavel1 { get; set; }
        public string Variavel2 { get; set; }
        public string Variavel3 { get; set; }
        public string Variavel4 { get; set; }
        public string Variavel5 { get; set; }
        public string Variavel6 { get; set; }
        public string Variavel7 { get; set; }
        public string Variavel8 { get; set; }
        public string Variavel9 { get; set; }
        public string Variavel10 { get; set; }
        /// <summary>
        /// The attachment is referenced as text, not as a Guid like the other links.
        /// </summary>
        public string AnexoId { get; set; }
        /// <summary>
        /// Both dates stay DateTime.MinValue when never set.
        /// </summary>
        public System.DateTime DataDeNascimento { get; set; }
        public System.DateTime DataDeAgendamento { get; set; }
    }
}
