// Stand-in for the text sender of the bot and the API (BotServico, EnviarMensagemController; the program
// fills in the text, with backslash-n for line breaks, and the chat id).
WPP.chat.sendTextMessage('_id_us_', `_mensagem_`, { createChat: true });
