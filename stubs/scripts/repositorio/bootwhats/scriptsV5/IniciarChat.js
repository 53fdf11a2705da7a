// Stand-in for the script that starts a chat with a number (loaded, not run by the program): the chat
// starts with the first message sent, so it only answers whether the number is on WhatsApp.
WPP.contact.queryExists('_id_us_') !== null;
