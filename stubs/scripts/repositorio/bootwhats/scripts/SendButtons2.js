// Stand-in for the button message loaded as SendButtons2 (not run by the program): the stand-in page has
// no buttons, so the text goes to the chat as a message.
WPP.chat.sendTextMessage('_id_us_', `_mensagem_`, { createChat: true });
