// Stand-in for the listing of one chat's messages (WhatsAppServico.RetornarTodasMensagensDeUmChat, read as
// a list of messages; the program fills in the chat id).
WPP.chat.getMessages('_id_', { count: -1 });
