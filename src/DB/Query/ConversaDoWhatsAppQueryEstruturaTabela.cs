/*
 * Holds the DDL for ConversaDoWhatsApp, one attendance per recipient phone with start and end
 * timestamps and a one-character finished flag.
 */
namespace BootWhats.DB.Query
{
    public static class ConversaDoWhatsAppQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE ConversaDoWhatsApp (Id CHAR(38) NOT NULL primary key,EmpresaId CHAR(38),UsuarioId CHAR(38),TelefoneDoDestinatario VARCHAR(30),DataDoIncioDoAtendimento TIMESTAMP,DataDoFimDoAtendimento TIMESTAMP,AtendimentoFinalizado CHAR(1))";
    }
}
