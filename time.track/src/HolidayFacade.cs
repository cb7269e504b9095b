using System;
using System.Collections;
using System.Data;

namespace time.track
{
    /// <summary>
    /// A holiday as the holiday screens give it: month, day and year as text (empty when not
    /// given), fixed and half day as 0 or 1, the id of its city.
    /// </summary>
    public class HolidayElement
    {
        public int id;
        public string month;
        public string day;
        public string year;
        public int fixe;
        public string name;
        public string description;
        public int halfDay;
        public string city;

        public HolidayElement(int id, string month, string day, string year, int fixe, string name, string description, int halfDay, string city)
        {
            this.id = id;
            this.month = month;
            this.day = day;
            this.year = year;
            this.fixe = fixe;
            this.name = name;
            this.description = description;
            this.halfDay = halfDay;
            this.city = city;
        }

        private static int number(string text)
        {
            return string.IsNullOrEmpty(text) ? 0 : int.Parse(text);
        }

        /// <summary>
        /// Writes a holiday through the data layer ("Insert", or "Update" of the id given). As the
        /// facades of the screens answer: one element, the result, when it was written; two, the
        /// result and the text for the log, when it failed.
        /// </summary>
        public static ArrayList execute(string operation, string idHoliday, string month, string day, string year, int fixe, string name, string description, int halfDay, string city)
        {
            ArrayList result = new ArrayList();
            try
            {
                DataLayer.DataLayer database = FormMain.Instance.database;
                if (operation == "Update")
                {
                    int changed = database.changeHolidays(idHoliday, number(day), number(month), number(year), fixe == 1, name, description, city, halfDay == 1);
                    result.Add(changed);
                    if (changed < 0) result.Add("changeHolidays " + idHoliday);
                }
                else
                {
                    string id = database.addHolidays(number(day), number(month), number(year), fixe == 1, name, description, city, halfDay == 1);
                    result.Add(id);
                    if (id == "-1") result.Add("addHolidays " + name);
                }
            }
            catch (Exception ex)
            {
                result.Add(-1);
                result.Add(ex.Message);
            }
            return result;
        }
    }

    /// <summary>
    /// Inserts and deletes the holidays.
    /// </summary>
    public static class HolidayFacade
    {
        public static ArrayList insert(HolidayElement holiday)
        {
            return HolidayElement.execute("Insert", "", holiday.month, holiday.day, holiday.year, holiday.fixe, holiday.name, holiday.description, holiday.halfDay, holiday.city);
        }

        public static ArrayList deleteById(string idHoliday)
        {
            ArrayList result = new ArrayList();
            try
            {
                int deleted = FormMain.Instance.database.delHolidays(idHoliday);
                result.Add(deleted);
                if (deleted < 0) result.Add("delHolidays " + idHoliday);
            }
            catch (Exception ex)
            {
                result.Add(-1);
                result.Add(ex.Message);
            }
            return result;
        }
    }

    /// <summary>
    /// The cities a holiday may be of: one element each, its id and its name (City).
    /// </summary>
    public static class CityFacade
    {
        public class CityElement
        {
            public string id { get; set; }
            public string City { get; set; }
        }

        /// <summary>
        /// The cities of the program (they are the same for every department).
        /// </summary>
        public static ArrayList selectAll(string department)
        {
            ArrayList cities = new ArrayList();
            foreach (DataRow row in FormMain.Instance.database.getAllCities().Rows)
            {
                cities.Add(new CityElement { id = row["idCity"].ToString(), City = row["name"].ToString() });
            }
            return cities;
        }
    }
}
