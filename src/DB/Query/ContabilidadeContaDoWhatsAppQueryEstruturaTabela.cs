/*
 * Holds the DDL for ContabilidadeContaDoWhatsApp, a count of sent messages per WhatsApp number
 * tied to a timestamp.
 */
namespace BootWhats.DB.Query
{
    public static class ContabilidadeContaDoWhatsAppQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE ContabilidadeContaDoWhatsApp (Id CHAR(38) NOT NULL primary key,EntidadeId CHAR(38),LicencaId CHAR(38),NumeroDoWhatsApp VARCHAR(30),QuandidadeEnviada INTEGER,DataParaContabilidade TIMESTAMP)";
    }
}
