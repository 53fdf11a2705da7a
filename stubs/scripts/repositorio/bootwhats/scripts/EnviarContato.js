// Stand-in for the contact-card sender of the bot (BotServico.EnviarContato; the program fills in the chat
// id and the id of the contact to send).
WPP.chat.sendVCardContactMessage('_to_', { id: '_contact_' });
