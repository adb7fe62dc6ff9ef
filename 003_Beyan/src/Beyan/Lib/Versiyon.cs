/*
 * Program and database versions. The database's version is kept in SYS_PARAM (VERSIYON / DBVER);
 * UpdateDBVer runs the update scripts shipped beside the schema (db\update_<n>.sql).
 */
using System;
using System.IO;
using System.Reflection;
using Framework.lib;

namespace Beyan.Lib
{
    public class Versiyon
    {
        // The database version this build brings the database to.
        public const int BuildDBVer = 4;

        public int ProgVer;
        public int SonProgVer;
        public int DBVer;
        public int SonDBVer = BuildDBVer;
        public string HataMesaji = "";

        // Full version text of the running program, shown on the login screen.
        public static string TamVersiyon
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public Versiyon()
        {
            ProgVer = Assembly.GetExecutingAssembly().GetName().Version.Major;
            SonProgVer = ProgVer;
            try
            {
                DBVer = DataUtil.zeroOrInt(SysParam.GetValue("VERSIYON", "DBVER"));
            }
            catch (Exception ex)
            {
                HataMesaji = ex.Message;
            }
        }

        public void SetVer(int dbVer, int sonDBVer)
        {
            DBVer = dbVer;
            SonDBVer = sonDBVer;
        }

        // Runs update_<n>.sql for each version after fromVer up to toVer and records toVer.
        // Returns toVer, or -1 when a script is missing or fails.
        public int UpdateDBVer(int fromVer, int toVer)
        {
            for (int v = fromVer + 1; v <= toVer; v++)
            {
                string dosya = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db"), "update_" + v + ".sql");
                if (!File.Exists(dosya))
                {
                    HataMesaji = dosya + " bulunamadı";
                    return -1;
                }
                if (DBObject.DB.Execute(File.ReadAllText(dosya)) < 0)
                {
                    HataMesaji = dosya + " çalıştırılamadı";
                    return -1;
                }
            }
            SysParam p = new SysParam();
            p.FindBySectionKey("VERSIYON", "DBVER");
            p.Section = "VERSIYON";
            p.Key = "DBVER";
            p.Value = toVer.ToString();
            if (p.Save() < 0)
                return -1;
            DBVer = toVer;
            return toVer;
        }
    }
}
