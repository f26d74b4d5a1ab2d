/*
 * Opens the settings dialog modally for one session built on default settings.
 */
using System;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var cfg = new AppSettings();
            new FrmMiracasaEsSetting(new AppSession("miracasa", "Miracasa.es", cfg)).ShowDialog();
        }
    }
}
