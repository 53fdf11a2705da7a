// Stand-in for the contact listing loaded as ListarTodosContatos (not run by the program).
WPP.contact.list();
