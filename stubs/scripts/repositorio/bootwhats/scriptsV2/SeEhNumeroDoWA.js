// Stand-in for the number check of the API (SeNumeroEhWhtasAppController; the program fills in the digits
// of the number, without @c.us): {status: '200', jid: '<id>'} when it is on WhatsApp, {status: '404'} if not.
(function () {
    var encontrado = WPP.contact.queryExists('_id_us_@c.us');
    return encontrado ? { status: '200', jid: encontrado.jid } : { status: '404', jid: null };
})();
