// Stand-in for the script loaded as MeusDados (not run by the program): the connected account's id.
WPP.conn.getMyUserId();
