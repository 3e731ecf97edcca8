/*
 * Entry point: turns on visual styles, then runs torvirioForm as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace LandeVia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new torvirioForm());
        }
    }
}
