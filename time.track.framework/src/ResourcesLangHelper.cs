using System;
using System.Data;
using System.Globalization;
using System.IO;
using time.track.utils.Shared;

namespace time.track.framework
{
    /// <summary>
    /// Texts of the screens that keep their own language table: an XML table shipped in this assembly
    /// (Resources\&lt;table&gt;.xml), one row per Key and one column per language (PT, EN, FR, ES).
    /// </summary>
    public static class ResourcesLangHelper
    {
        #region Tables

        /// <summary>
        /// The table of the Active Directory login screen.
        /// </summary>
        public static string SecurityLoginSelFileTableName
        {
            get { return "SecurityLoginSel"; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads a language table. A table that isn't shipped gives an empty table (every key then
        /// shows as itself).
        /// </summary>
        public static DataTable GetLanguageResourcesDataTable(string tableName)
        {
            DataSet dataSet = new DataSet();
            using (Stream stream = typeof(ResourcesLangHelper).Assembly.GetManifestResourceStream("time.track.framework.Resources." + tableName + ".xml"))
            {
                if (stream == null)
                {
                    Log.Warn("Language table not found: " + tableName);
                    DataTable empty = new DataTable(tableName);
                    empty.Columns.Add("Key", typeof(string));
                    return empty;
                }
                dataSet.ReadXml(stream);
            }
            DataTable table = dataSet.Tables[0];
            dataSet.Tables.Remove(table);
            return table;
        }

        /// <summary>
        /// The key's text in the current UI language.
        /// </summary>
        public static string GetResourceValueForCurrentLang(DataTable dataTable, string key)
        {
            return GetResourceValue(dataTable, key, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// The key's text read straight from the table, in the given culture (the current UI culture
        /// when null).
        /// </summary>
        public static string GetResourceValueFromResFile(string tableName, string key, CultureInfo culture)
        {
            DataTable dataTable = GetLanguageResourcesDataTable(tableName);
            try
            {
                return GetResourceValue(dataTable, key, culture ?? CultureInfo.CurrentUICulture);
            }
            finally
            {
                ClearDataTableResources(dataTable);
            }
        }

        public static void ClearDataTableResources(DataTable dataTable)
        {
            if (dataTable != null)
            {
                dataTable.Clear();
                dataTable.Dispose();
            }
        }

        /// <summary>
        /// The language's column, else English, else the key itself.
        /// </summary>
        private static string GetResourceValue(DataTable dataTable, string key, CultureInfo culture)
        {
            string language = culture.TwoLetterISOLanguageName.ToUpperInvariant();
            foreach (DataRow row in dataTable.Rows)
            {
                if (!string.Equals(row["Key"].ToString(), key, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                foreach (string column in new[] { language, "EN" })
                {
                    if (dataTable.Columns.Contains(column) && row[column].ToString() != "")
                    {
                        return row[column].ToString();
                    }
                }
            }
            return key;
        }

        #endregion
    }
}
