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

        public FileREWR()
        {
        }

        public bool writeText(ArrayList text)
        {
            return default(bool);
        }

        public ArrayList readText()
        {
            return default(ArrayList);
        }

        public string getParamValue(ArrayList read, string paramName)
        {
            return default(string);
        }

        public bool setParamValue(ArrayList read, string paramName, string value)
        {
            return default(bool);
        }
    }
}
