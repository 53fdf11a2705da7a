using System;
using System.Globalization;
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
        }
    }
}
