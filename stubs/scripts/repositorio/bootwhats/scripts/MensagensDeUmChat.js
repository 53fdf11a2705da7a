// Stand-in for the listing of one chat's messages loaded as MensagensDeUmChat (not run by the program).
WPP.chat.getMessages('_id_', { count: -1 });
