// Stand-in for the location sender loaded as EnviarLocalizacao (not run by the program): the text goes
// to the chat as a message.
WPP.chat.sendTextMessage('_id_us_', `_mensagem_`, { createChat: true });
