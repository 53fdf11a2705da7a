/*
 * Holds the DDL for ContatoDaListaDeEnvio, one row per contact placed in a send list.
 */
namespace BootWhats.DB.Query
{
    public static class ContatoDaListaDeEnvioQueryEstruturaTabela
    {
        /// <summary>
        /// The columns match those read by ListarContatosPorListaDeEnvioId, and Variavel1 to
        /// Variavel10 are ten free-text columns of 250 characters. AnexoId is already included, so
        /// the add-column script finds it and does nothing.
        /// </summary>
        public static string Executar =
@"CREATE TABLE ContatoDaListaDeEnvio (Id CHAR(38) NOT NULL primary key,ListaDeEnvioId CHAR(38),EntidadeId CHAR(38),LicencaId CHAR(38),NumeroDoWhatsAppParaEnviar VARCHAR(500),EmailQueContatoEstaCadastado VARCHAR(250),Tratamento VARCHAR(250),NomeCompleto VARCHAR(250),Cognome VARCHAR(250),Conjuge VARCHAR(250),Cargo VARCHAR(250),Telefone1 VARCHAR(30),Telefone2 VARCHAR(30),Telefone3 VARCHAR(30),Telefone4 VARCHAR(30),Variavel1 VARCHAR(250),Variavel2 VARCHAR(250),Variavel3 VARCHAR(250),Variavel4 VARCHAR(250),Variavel5 VARCHAR(250),Variavel6 VARCHAR(250),Variavel7 VARCHAR(250),Variavel8 VARCHAR(250),Variavel9 VARCHAR(250),Variavel10 VARCHAR(250),AnexoId VARCHAR(250), DataDeNascimento TIMESTAMP,DataDeAgendamento TIMESTAMP)";
    }
}
