using System;
using System.Diagnostics;
using System.IO;

namespace Framework.lib
{
    public class FileUtil
    {
        public ClsMessage Message = new ClsMessage();

        /// <summary>
        /// Returns 0, or -1 with the reason in Message.
        /// </summary>
        public int DeleteFile(string fileName)
        {
            try
            {
                File.Delete(fileName);
                return 0;
            }
            catch (Exception ex)
            {
                Message.AddError(ex.Message);
                return -1;
            }
        }

        public bool CopyFile(string kaynak, string hedef)
        {
            try
            {
                File.Copy(kaynak, hedef, true);
                return true;
            }
            catch (Exception ex)
            {
                Message.AddError(ex.Message);
                return false;
            }
        }

        public static void ShellExecute(string fileName, string args)
        {
            Process.Start(fileName, args);
        }
    }
}
