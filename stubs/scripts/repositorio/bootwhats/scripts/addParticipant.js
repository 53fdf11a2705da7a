// Stand-in for adding a participant through the API (GrupoAddParticipanteController; the program fills in
// the group, by name or id, and the participant id).
(function () {
    var grupo = WPP.group.getAllGroups().filter(function (g) { return g.name === `_name_` || g.id === `_name_`; })[0];
    return grupo ? WPP.group.addParticipants(grupo.id, ['_id_us_']) : null;
})();
