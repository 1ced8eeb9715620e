/*
 * Takes the journal folder from the first argument, else the current directory, initialises
 * JournalHandler, then runs the main window.
 */
namespace EDExpedition
{
    using EDExpedition.Handlers;
    using System;
    using System.IO;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            StaticData.JournalPathMain = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
            JournalHandler.Init();
            Application.Run(new FormMain());
        }
    }
}
