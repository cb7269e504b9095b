/*
 * Reads and writes config.txt in the program's base folder, one "name=value" line per setting.
 * Callers load all lines with readText, then look up or change entries in that list with
 * getParamValue and setParamValue. They then save the whole list back with writeText, which
 * overwrites the file.
 */
using System;
using System.Collections;
using System.IO;
using log4net;

namespace time.track
{
    public class FileREWR
    {
        private readonly FileInfo file;
        private StreamWriter sw;
        private StreamReader sr;
        private readonly string path;
        private readonly Encrypter enc;

        /// <summary>
        /// The program's settings file (lines "name=value") beside the program.
        /// </summary>
        public FileREWR()
        {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt");
            file = new FileInfo(path);
            enc = new Encrypter();
        }

        public bool writeText(ArrayList text)
        {
            try
            {
                // The false argument overwrites instead of appending, so the list passed in
                // becomes the entire file.
                using (sw = new StreamWriter(path, false))
                {
                    foreach (object line in text)
                        sw.WriteLine(line);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(FileREWR)).Error("Error writing " + path, ex);
                return false;
            }
        }

        public ArrayList readText()
        {
            ArrayList read = new ArrayList();
            // Refresh updates the cached state of the FileInfo, since the file may have been
            // created or deleted after construction.
            file.Refresh();
            // A missing file yields an empty list rather than an error. Other read errors are not
            // caught here.
            if (!file.Exists)
                return read;
            using (sr = new StreamReader(path))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                    read.Add(line);
            }
            return read;
        }

        public string getParamValue(ArrayList read, string paramName)
        {
            if (read == null)
                return null;
            foreach (object line in read)
            {
                string text = line.ToString();
                // Matching is on the prefix "name=", so "port" does not match "portal=1". The
                // first matching line wins, and the value is everything after that first "=", so a
                // value may itself contain "=".
                if (text.StartsWith(paramName + "="))
                    return text.Substring(paramName.Length + 1);
            }
            return null;
        }

        /// <summary>
        /// Sets the value of a name in the lines read (adds the line when the name is new); true when
        /// the lines changed.
        /// </summary>
        public bool setParamValue(ArrayList read, string paramName, string value)
        {
            if (read == null)
                return false;
            for (int i = 0; i < read.Count; i++)
            {
                if (read[i].ToString().StartsWith(paramName + "="))
                {
                    // An identical existing line returns false, so callers can skip writing when
                    // nothing changed.
                    if (read[i].ToString() == paramName + "=" + value)
                        return false;
                    read[i] = paramName + "=" + value;
                    return true;
                }
            }
            read.Add(paramName + "=" + value);
            return true;
        }
    }
}
