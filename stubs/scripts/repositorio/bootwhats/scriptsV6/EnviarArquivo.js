// Stand-in for the script that hands the page a file before WPP.chat.sendFileMessage (WhatsAppServico,
// FileBase64 messages; the program fills in the data URI and the file name): the page keeps both, and
// the send of the same data takes its file name from here.
var arquivoParaEnvio = { dados: '_sBase64_', nome: '_nome_' };
arquivoParaEnvio.nome;
