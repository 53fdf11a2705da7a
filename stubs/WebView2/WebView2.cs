// Stand-in for Microsoft.Web.WebView2.WinForms.WebView2 (the Edge runtime control): a plain Control
// whose CoreWebView2 runs scripts in Jint against the stand-in page (see Pagina.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        private volatile CoreWebView2 _coreWebView2;
        private Task _criacao;
        private readonly object _trava = new object();

        public WebView2()
        {
            BackColor = Color.White;
        }

        [Browsable(false)]
        public CoreWebView2 CoreWebView2 => _coreWebView2;

        public Uri Source { get; set; }

        public double ZoomFactor { get; set; } = 1d;

        public bool AllowExternalDrop { get; set; } = true;

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public Color DefaultBackgroundColor
        {
            get => BackColor;
            set => BackColor = value;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Creates the page on a worker and completes later, as the real control does: an awaiting
        /// constructor goes on first and its continuation comes back through the message loop.
        /// The profile is kept in the environment's folder, or without one beside the executable
        /// ("name.exe.WebView2"), as the real control keeps it.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            lock (_trava)
            {
                var perfil = Path.Combine(environment?.PastaDoPerfil ?? Application.ExecutablePath + ".WebView2", "EBWebView");
                if (_criacao == null)
                    _criacao = Task.Run(() =>
                    {
                        Directory.CreateDirectory(perfil);
                        File.WriteAllText(Path.Combine(perfil, "Local State"), "{}");
                        _coreWebView2 = new CoreWebView2();
                    });
                return _criacao;
            }
        }

        public Task<string> ExecuteScriptAsync(string script)
        {
            var core = _coreWebView2;
            if (core == null)
                throw new InvalidOperationException("CoreWebView2 ainda não foi inicializado: chame EnsureCoreWebView2Async antes.");
            return core.ExecuteScriptAsync(script);
        }
    }
}
