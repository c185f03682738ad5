/*
 * Reads an optional serial port name from the command line, then starts MainForm with it.
 */
using System;
using System.Windows.Forms;

namespace UPSIHIDConfig
{
    internal static class Program
    {
        private static string portNameArg = null;

        [STAThread]
        private static void Main(string[] args)
        {
            if(args.Length > 1)
            {
                if(args[0].ToUpperInvariant().Equals("--PORT"))
                {
                    // Accepts values of up to five characters that contain COM, e.g. "com3"
                    // becomes "COM3". Otherwise portNameArg stays null when passed to MainForm.
                    if (args[1].Length <= 5 && args[1].ToUpperInvariant().Contains("COM"))
                    {
                        portNameArg = args[1].ToUpperInvariant();
                    }
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(portNameArg));
        }
    }
}
