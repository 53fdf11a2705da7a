/*
 * Holds one queued outgoing message: the recipient, the connected number that should send it, the
 * text and attachment flags, ten free substitution values and the scheduling dates. The class is a
 * plain data carrier with no behaviour of its own, and callers fill and read its properties.
 */
namespace BootWhats.Model
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations.Schema;


    public class MensagemSolicitada
    {
        public System.Guid Id { get; set; }
        public System.Guid CampanhaId { get; set; }
        public int Prioridade { get; set; }
        public bool EnvioLiberado { get; set; }
        public string TelefoneDoDestinatario { get; set; }
        public string NumeroDoWhatsAppParaEnvio { get; set; }
        public string Tratamento { get; set; }
        public string NomeDoDestinatario { get; set; }

        /// <summary>
        /// NotMapped keeps this property out of the column mapping, so a mapper that honours the
        /// attribute holds it only in memory and does not store it with the rest of the row.
        /// </summary>
        [NotMapped]
        public string TelefoneDoDestinatarioWid { get; set; }
        public string Cognome { get; set; }
        public string Conjuge { get; set; }
        public string Mensagem { get; set; }
        public bool SomenteTexto { get; set; }
        /// <summary>
        /// Attachment content as Base64 text. The boolean flags that follow choose the attachment
        /// kind, and nothing in this class stops more than one of them from being set.
        /// </summary>
        public string FileBase64 { get; set; }
        public bool ImagemEmAnexo { get; set; }
        public string CaminhoDaImagem { get; set; }
        public bool DocumentoEmAnexo { get; set; }
        public string DocumentoNome { get; set; }
        public bool ContatoEmAnexo { get; set; }
        public string NumeroDoContatoEmAnexo { get; set; }
        public bool VideoEmAnexo { get; set; }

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
        public string AnexoId { get; set; }

        public System.DateTime Data1 { get; set; }
        public System.DateTime Data2 { get; set; }
        public System.DateTime DataDeSolicitado { get; set; }
        public System.DateTime DataParaEnvio { get; set; }
    }
}
