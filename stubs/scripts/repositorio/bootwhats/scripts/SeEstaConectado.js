// Stand-in for the script loaded as SeEstaConectado (not run by the program): whether the account is logged in.
WPP.whatsapp.functions.isLoggedIn();
