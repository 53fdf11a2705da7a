// Stand-in for the document sender of the bot (BotServico.EnviarArquivo; the program fills in the caption,
// the file name, the chat id and the PDF as a data URI).
WPP.chat.sendFileMessage('_id_us_', '_imgBase64_', { type: 'document', filename: `_filename_`, caption: `_mensagem_`, createChat: true });
