/*
 * Runs ChamkiForm as the main window on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace Chamki
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ChamkiForm());
        }
    }
}
