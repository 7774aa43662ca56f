/*
 * Resolves file names against a data folder two levels above Application.CommonAppDataPath,
 * creating that folder whenever it is missing. ReadAllLines shows an error box and rethrows when
 * reading fails. Log writes debug lines only when a Debug.log file already exists in that folder.
 */
using System.IO;
using System.Windows.Forms;

namespace TorvaRia
{
    public class AUserFile
    {
        private static bool fIsLogFileInited = false;
        private static StreamWriter fLogFileWriter = null;

        public static string GetFullPath(string fileName)
        {
            return Path.Combine(GetBasePath(), fileName);
        }
        public static string[] ReadAllLines(string fileName)
        {
            try
            {
                fileName = GetFullPath(fileName);
                return File.ReadAllLines(fileName);
            }
            catch
            {
                // The box shows the full path, since fileName is replaced before the read.
                MessageBox.Show(string.Format("This application has not been installed correctly ({0}).", fileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }
        public static bool Exists(string fileName)
        {
            return File.Exists(GetFullPath(fileName));
        }

        public static string GetBasePath()
        {
            // clean up the path we've just constructed....
            string basePath = Path.GetFullPath(Path.Combine(Application.CommonAppDataPath, "..\\..\\Z-Fi"));
            basePath = Path.GetFullPath(basePath);
            if (!Directory.Exists(basePath)) Directory.CreateDirectory(basePath);
            return basePath;
        }

        public static void Log(string entry)
        {
            // init the log file
            if (!fIsLogFileInited)
            {
                string path = GetFullPath("Debug.log");
                // Checked only on the first call; opening with this StreamWriter constructor
                // overwrites the file's earlier contents.
                if (File.Exists(path)) fLogFileWriter = new StreamWriter(path);
                fIsLogFileInited = true;
            }

            if (null != fLogFileWriter)
            {
                fLogFileWriter.WriteLine(entry);
                // Flushed after each entry so each line reaches the file straight away.
                fLogFileWriter.Flush();
            }
        }
    }
}
