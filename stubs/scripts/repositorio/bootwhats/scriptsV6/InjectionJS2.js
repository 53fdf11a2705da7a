// Stand-in for the helper script the panel injects after the page loads (InjetarJsAsync, result unused):
// the stand-in page needs no helper, so it only marks itself on the page.
var injecaoJS2 = true;
injecaoJS2;
