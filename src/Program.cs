using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BootWhats
{
    static class Program
    {
        /// <summary>
        /// The program's start. Dates are read as dd/MM/yyyy throughout, so every thread runs in
        /// pt-BR.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var cultura = new CultureInfo("pt-BR");
            CultureInfo.DefaultThreadCurrentCulture = cultura;
            CultureInfo.DefaultThreadCurrentUICulture = cultura;
            System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            System.Threading.Thread.CurrentThread.CurrentUICulture = cultura;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MasterForm());
            // Embedded Firebird 3.0.11 can loop for ever while it detaches on Linux (its shared-file
            // open retries while a stale EINTR is left in errno, firebird#8416), and FirebirdClient
            // detaches every pooled connection when the process exits. Every write is committed by
            // now, so on this platform the process ends here without detaching.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                _exit(0);
        }

        [DllImport("libc")]
        private static extern void _exit(int status);
    }
}
