// Stand-in for the image sender of the bot (BotServico.EnviarArquivo; the program fills in the caption,
// the chat id and the image as a data URI).
WPP.chat.sendFileMessage('_id_us_', '_imgBase64_', { type: 'image', caption: `_mensagem_`, createChat: true });
