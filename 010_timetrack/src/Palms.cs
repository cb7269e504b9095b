using System;
using System.Collections;
using System.Data;

namespace time.track
{
    /// <summary>
    /// Holds one palm template with its index and employee id; the fields are readonly, so their
    /// values come only from a constructor.
    /// </summary>
    public class Palms
    {
        private readonly int _index;
        private readonly string _templateStr;
        private readonly string _idEmployee;
    
        public string TemplateStr
        {
            get { return _templateStr; }
        }

        public string IdEmployee
        {
            get
            {
                return _idEmployee;
            }
        }

        public int Index
        {
            get
            {
                return _index;
            }
        }
        /// <summary>
        /// Leaves Index at 0 and both strings null.
        /// </summary>
        public Palms()
        {
        }

        public Palms(int index, string templateStr, string idEmployee)
        {
        }

        public string AddPalm(string idEmployee, int index, string template)
        {
            return null;
        }

        public ArrayList BuildPalmsList(string idEmployee, DataTable dtPalms)
        {
            return null;
        }

        public string AddPalmToDB()
        {
            return null;
        }

        public int UpdateFaceToDB(string idPalm)
        {
            return 0;
        }

        public int DeleteAllEmployeePalm(string idEmployee)
        {
            return 0;
        }

        /// <summary>
        /// Takes raw bytes, while TemplateStr holds a string.
        /// </summary>
        public static bool IsEmptyTemplate(byte[] template)
        {
            return true;
        }

        public static bool HasValidPalms(DataTable dtPalms)
        {
            return true;
        }
    }
}
