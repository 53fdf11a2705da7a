// Stand-in for the participant listing loaded as ListarParticipantesDoGrupo (not run by the program; the
// group id goes where the other scripts take an id).
WPP.group.getParticipants('_id_');
