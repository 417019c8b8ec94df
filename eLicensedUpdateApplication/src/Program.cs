using System;
using System.Windows.Forms;

namespace eLicensedUpdateApplication
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The data layer reads its provider from the configuration before the form creates its
            // web-service proxy, which on Mono replaces the configuration system.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDSMAN.Classes.DMLService).TypeHandle);
            Application.Run(new UpdateApplication.SysUpdateApplicationNew());
        }
    }
}
