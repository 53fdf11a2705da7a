// Stand-in for the full contact look-up loaded as DadosCompletoDoContatoPeloId (not run by the program).
WPP.contact.get('_id_');
