/*
 * Finds a PDF reader executable by checking two fixed install paths under the 32-bit Program Files
 * folder, and prints a file by launching that reader in a hidden window. ReaderPath returns the
 * first path found on disk, or an empty string. ReaderVarmi turns that into a yes/no answer.
 * PrintPDF starts the reader for one file, waits a bounded time, then ends the process.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Framework.lib;
using Framework.lib.secure;

namespace beyan.Lib
{
    public class PdfPrint
    {
        /// <summary>
        /// Resolves the 32-bit Program Files folder. A 64-bit process (pointer size 8), or a 32-bit
        /// process under WOW64 (where PROCESSOR_ARCHITEW6432 is set), reads ProgramFiles(x86);
        /// otherwise ProgramFiles is used.
        /// </summary>
        private static string ProgramFilesx86()
        {
            if (8 == System.IntPtr.Size
                || (!String.IsNullOrEmpty(System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return System.Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            return System.Environment.GetEnvironmentVariable("ProgramFiles");
        }

        public static string ReaderPath9()
        {
            string RDpath =   ProgramFilesx86() + @"\Adobe\Reader 9.0\Reader\AcroRd32.exe";
            return RDpath;
        }

        public static string ReaderPath10()
        {
            string RDpath =   ProgramFilesx86() + @"\Adobe\Reader 10.0\Reader\AcroRd32.exe";
            return RDpath;
        }

        /// <summary>
        /// Version 9 is checked before version 10, so if both are installed the version 9 path is
        /// returned.
        /// </summary>
        public static string ReaderPath()
        {
            string RDpath = "";
            if (File.Exists(ReaderPath9()))
            {
                return ReaderPath9();
            }
            else if (File.Exists(ReaderPath10()))
            {
                return ReaderPath10();
            }
            return RDpath;
        }

        public static bool ReaderVarmi()
        {
            if (ReaderPath() == "")
            {
                return false;
            }
            return true;
        }

        private static bool Print(string FileName, bool ShowDialog)
        {
            if (!ReaderVarmi())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the file is missing; once the process has started it returns
        /// true whatever the print result.
        /// </summary>
        public static bool PrintPDF(string Filename)
        {
            if (!File.Exists(Filename))
            {
                return false;
            }

            Process prc = new Process();
            prc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            prc.StartInfo.Verb = "print";
            prc.StartInfo.FileName = ReaderPath();
            // The file name is wrapped in quotes so that a path containing spaces stays one
            // argument.
            prc.StartInfo.Arguments = "/p /h \"" + Filename + "\"";
            prc.StartInfo.UseShellExecute = false;
            prc.Start();
            prc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // A reader still running is given at most 10000 ms (10 seconds) and then killed.
            if (!prc.HasExited)
            {
                prc.WaitForExit(10000);
                prc.Kill();
            }
            prc.EnableRaisingEvents = true;
            if (!prc.HasExited)
            {
                prc.CloseMainWindow();
            }
            // Close frees the Process object's handle.
            prc.Close();
            return true;

       }
    }
}
