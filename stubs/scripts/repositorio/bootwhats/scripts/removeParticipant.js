// Stand-in for removing a participant, loaded as RemoveParticipant (not run by the program; the group, by
// name or id, and the participant id as in addParticipant).
(function () {
    var grupo = WPP.group.getAllGroups().filter(function (g) { return g.name === `_name_` || g.id === `_name_`; })[0];
    return grupo ? WPP.group.removeParticipants(grupo.id, ['_id_us_']) : null;
})();
