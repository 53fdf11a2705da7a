// Stand-in for the helper script loaded at start as InjectionJS (no caller runs it): marks itself on the page.
var injecaoJS = true;
injecaoJS;
