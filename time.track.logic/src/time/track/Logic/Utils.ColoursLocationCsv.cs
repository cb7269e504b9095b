using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using time.track.utils.Shared;

namespace time.track.logic
{
    /// <summary>
    /// The rest of Utils used by the portal's pages: the colours a user picks, the street of a
    /// movement's coordinates and the text files the imports read.
    /// </summary>
    public static partial class Utils
    {
        #region Colours

        /// <summary>
        /// The names of the colours offered in the colour combos (schedules, services, reasons,
        /// vacations): the named web colours, without the system (theme) colours and Transparent.
        /// Color.FromName turns each name back into its colour.
        /// </summary>
        public static List<string> FinalColorList()
        {
            List<string> colors = new List<string>();
            foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(knownColor);
                if (!color.IsSystemColor && color.A == 255 && !colors.Contains(color.Name))
                {
                    colors.Add(color.Name);
                }
            }
            return colors;
        }

        #endregion

        #region Location

        /// <summary>
        /// The address of a movement's coordinates (latitude and longitude in dot notation), from
        /// the reverse-geocoding service whose URL the setting ReverseGeocodingUrl gives ({0} the
        /// latitude, {1} the longitude; the answer is JSON with the address in "display_name").
        /// Empty when no service is set or it gives no address, so the movement keeps no street.
        /// </summary>
        public static string GetResult(string latitude, string longitude)
        {
            string url = ConfigurationManager.AppSettings["ReverseGeocodingUrl"];
            if (string.IsNullOrEmpty(url))
            {
                return "";
            }

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.UserAgent] = "time.track";
                    string answer = client.DownloadString(string.Format(CultureInfo.InvariantCulture, url, latitude, longitude));
                    JToken address = JObject.Parse(answer)["display_name"];
                    return address == null ? "" : address.ToString();
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetResult " + latitude + "," + longitude, ex);
                return "";
            }
        }

        #endregion

        #region Text files

        /// <summary>
        /// The lines of a text (CSV or fixed-width) file, blank lines left out. The encoding is
        /// taken from the file's byte-order mark, UTF-8 without one.
        /// </summary>
        public static ArrayList readCSVText(string path)
        {
            ArrayList lines = new ArrayList();
            using (StreamReader reader = new StreamReader(path, Encoding.UTF8, true))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim() != "")
                    {
                        lines.Add(line);
                    }
                }
            }
            return lines;
        }

        /// <summary>
        /// The CSV lines as a table: the line number headerLine (1 for the first line) holds the
        /// column names, the lines above it are titles and are skipped, every line below it is a
        /// row. The separator is ';', or ',' when the names line has no ';'. A row with fewer
        /// fields leaves the last columns empty; fields past the last column are dropped.
        /// </summary>
        public static DataTable GetCsvData(ArrayList lines, int headerLine)
        {
            DataTable table = new DataTable();
            if (lines == null || lines.Count < headerLine || headerLine < 1)
            {
                return table;
            }

            string header = lines[headerLine - 1].ToString();
            char separator = header.Contains(";") ? ';' : ',';

            foreach (string name in header.Split(separator))
            {
                string columnName = name.Trim().Trim('"');
                if (columnName == "" || table.Columns.Contains(columnName))
                {
                    columnName = "Column" + table.Columns.Count;
                }
                table.Columns.Add(columnName, typeof(string));
            }

            for (int i = headerLine; i < lines.Count; i++)
            {
                string[] fields = lines[i].ToString().Split(separator);
                DataRow row = table.NewRow();
                for (int c = 0; c < table.Columns.Count && c < fields.Length; c++)
                {
                    row[c] = fields[c].Trim().Trim('"');
                }
                table.Rows.Add(row);
            }
            return table;
        }

        #endregion
    }
}
