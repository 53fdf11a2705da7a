// Stand-in for the listing of all chats (WhatsAppServico.RetornarTodosIdSerializedDosChats, read as a list
// of chats with id._serialized and t).
WPP.chat.list();
