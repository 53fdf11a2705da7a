// Stand-in for the WhatsApp Web automation library the panel injects first. The stand-in page
// (stubs/WebView2) already has its WPP object, so this file does nothing but answer whether WPP is there.
typeof WPP !== 'undefined';
