// Stand-in for the short contact look-up loaded as DadosResumidoDoContatoPeloId (not run by the program).
(function () {
    var contato = WPP.contact.get('_id_');
    return contato ? { id: contato.id, name: contato.name, pushname: contato.pushname } : null;
})();
