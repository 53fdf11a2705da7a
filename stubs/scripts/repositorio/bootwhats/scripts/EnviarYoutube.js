// Stand-in for the video-link sender loaded as EnviarYoutube (not run by the program): the text with the
// link goes to the chat as a message.
WPP.chat.sendTextMessage('_id_us_', `_mensagem_`, { createChat: true });
