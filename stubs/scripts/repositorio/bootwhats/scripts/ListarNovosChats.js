// Stand-in for the listing of chats with unread messages loaded as ListarNovosChats (not run by the program).
WPP.chat.list({ onlyWithUnreadMessage: true });
