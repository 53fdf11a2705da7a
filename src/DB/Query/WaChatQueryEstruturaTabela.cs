/*
 * Holds the DDL for WaChat, a chat the bot follows: the serialized ids of the bot and of the chat,
 * the last message time, attendance flags and the option reached in the tree.
 */
namespace BootWhats.DB.Query
{
    public static class WaChatQueryEstruturaTabela
    {
        public static string Executar =
@"CREATE TABLE WaChat (Id CHAR(38) NOT NULL primary key,LicencaId CHAR(38),IdSerializedDoBot VARCHAR(100),IdSerialized VARCHAR(100),DataDaUltimaMensagem TIMESTAMP,EmAtendimento CHAR(1),NivelOpcaoDaEscolhaFeita INTEGER,OpcaoDaEscolhaAtualId CHAR(38),AtendiemntoPeloBot CHAR(1),AtendimentoPeloUsuario CHAR(1))";
    }
}
