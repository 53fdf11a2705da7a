// Stand-in for the group creation of the API (GrupoCriarController; the program fills in the group name
// and the participant id).
WPP.group.create(`_name_`, ['_id_us_']);
