// Stand-in for the listing of chats with unread messages (WhatsAppServico.ListarChatsComNovasMensagemDoWa,
// read as a list of chats): each one listed is then marked read, so the next call lists only newer ones.
(function () {
    var chats = WPP.chat.list({ onlyWithUnreadMessage: true });
    chats.forEach(function (chat) { WPP.chat.markIsRead(chat.id._serialized); });
    return chats;
})();
