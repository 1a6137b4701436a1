/*
 * Runs Form1 as the main window in an STA message loop.
 */
using System;
using System.Windows.Forms;

namespace MdrData
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
