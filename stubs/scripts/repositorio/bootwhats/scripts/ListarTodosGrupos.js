// Stand-in for the group listing of the API (GrupoInformacaoController, read as a list of groups):
// each group with its participants.
WPP.group.getAllGroups().map(function (grupo) {
    return { id: grupo.id, name: grupo.name, groupMetadata: { participants: WPP.group.getParticipants(grupo.id) } };
});
