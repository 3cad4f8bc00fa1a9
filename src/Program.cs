/*
 * Starts the application by finding the dependency folder, deriving the corpus-details folder from
 * it, and then running the main form. Both paths are stored in Globals before any form exists,
 * because file paths such as a subcorpus's frequency files are built from them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace prirofen
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //decipher where the dependency folder is - allow for the possibility it's named "dependencies"
            //if its not there
            if (Directory.Exists("dependencies/"))
            {
                // The path is relative, so it resolves against the process's current working
                // directory rather than necessarily the executable's folder.
                Globals.DependencyDir = "dependencies/";
            }
            else if (Directory.Exists("Dana Tool Dependencies/"))
            {
                Globals.DependencyDir = "Dana Tool Dependencies/";
            }
            else
            {
                // When neither folder is present, the program stops here with an unhandled
                // exception before any window opens.
                throw new Exception("Error: This tool expects a directory named 'dependencies' containing necessary files to appear in the same folder as this program, but no such directory was found. If you downloaded this tool as part of a zip file, make sure that you have unzipped the tool to a folder before attempting to run it. Instructions for installing this tool are available at https://docs.example/ (click 'Documentation' underneath the section entitled 'Shared Lexis Tool'.)");
            }
            
            // Keeps the trailing slash so callers can append file names directly.
            Globals.IniDir = Globals.DependencyDir + "prirofencorpusdetails/";


            Application.EnableVisualStyles();
            // Must be called before any window is created, as WinForms requires.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
