// Stand-in for the script server's text sender EnviarNoChatScript (loaded, not run by the program):
// sends the message text to the chat id, as EnviarTextoScript does.
WPP.chat.sendTextMessage('_id_us_', `_mensagem_`, { createChat: true });
