// Stand-in for the script that clicks the page's send button (botaoEnviar, which nothing calls): the
// stand-in page sends at once on WPP.chat calls, so there is nothing to click.
true;
