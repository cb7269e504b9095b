/*
 * Turns the temperature records returned by GetTable into one string, dataSourceMoviments, made of
 * comma-joined JSON objects with no enclosing brackets. Page_Load sets the language first and then
 * calls updateGraphs. updateGraphs calls buildDataSourceMoviments, which gets its rows from
 * GetTable. GetTable picks between two queries depending on OnlyIsData. It stores the chosen table
 * in sDtMovs and returns it. A failure while building the string leaves it empty and is logged
 * rather than thrown.
 */
using DevExpress.Web;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using time.track.logic;
using time.track.framework;
using time.track.utils.Shared;
using QRCoder;
using DevExpress.Web.ASPxTreeList;
using time.track.logic.Resources.Localization;

namespace time.track_portal.Temperature
{
    public class DashTemperatureSource : BasePage
    {
        protected string _result;
        protected string dataSourceMoviments;
        protected string dataSourceTime;
        protected int dataSourceTimeValueYear = 0;
        protected int dataSourceTimeValueMonth = 0;
        protected int dataSourceTimeValueDay = 0;
        protected int dataSourceTimeSelectedValueStartHour = 0;
        protected int dataSourceTimeSelectedValueStartMin = 0;
        protected int dataSourceTimeSelectedValueStartSec = 0;
        protected int dataSourceTimeSelectedValueEndHour = 0;
        protected int dataSourceTimeSelectedValueEndMin = 0;
        protected int dataSourceTimeSelectedValueEndSec = 0;
        protected string classDivMovimentType;
        /// <summary>
        /// Both calls sit in one try, so an error from setLanguageFromSelect skips the data build.
        /// Every exception here is logged and swallowed, so the request continues instead of
        /// failing.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                loadLanguageResources();
                updateGraphs();
            }
            catch (Exception ex)
            {
                Log.Error("PageLoad error: " + ex.Message, ex);
            }
        }
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
        }
        /// <summary>
        /// The catch resets dataSourceMoviments to empty, so a partly appended string never reaches
        /// the page. For example, a bad "elevated" value in the third row would otherwise leave two
        /// objects and a trailing separator.
        /// </summary>
        public void updateGraphs()
        {
            try
            {
                buildDataSourceMoviments();
            }
            catch (Exception ex)
            {
                dataSourceMoviments = "";
                Log.Error("buildDataSourceMoviments error: " + ex.Message, ex);
            }

            Log.Debug("dataSourceMoviments: " + dataSourceMoviments);
        }
        public void buildDataSourceMoviments()
        {
            // Starting from empty means a null table also yields an empty string rather than a
            // stale value from an earlier build.
            dataSourceMoviments = string.Empty;
            DataTable dtMoviments = GetTable();
            if (dtMoviments != null)
            {
                for (int i = 0; i < dtMoviments.Rows.Count; i++)
                {
                    // The separator goes before every object except the first, so three rows give
                    // "{...}, {...}, {...}" with no leading or trailing comma.
                    if (i != 0)
                        dataSourceMoviments += ", ";

                    string employeeClass, movimentTypeImage;
                    //add icon to moviment type and class to employee
                    if (Convert.ToBoolean(dtMoviments.Rows[i]["elevated"]))
                    {    
                        movimentTypeImage = "../images/image_moviment_type_red_temperature.png";
                        // classDivMovimentType is a field, not a local, so after the loop it still
                        // holds the value chosen for the last row.
                        classDivMovimentType = "divMovimentTypeRed";
                        employeeClass = "red";
                    }
                    else
                    {
                        movimentTypeImage = "../images/image_moviment_type_green_temperature.png";
                        classDivMovimentType = "divMovimentType";
                        employeeClass = "green";
                    }

                    // A record taken at 14:05 gives MovimentHour "14:05". Convert.ToDateTime
                    // throws on DBNull, like the elevated check above.
                    DateTime vDate = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    string movimentDate = vDate.ToString("yyyy-MM-dd");
                    string movimentHour = vDate.ToString("HH:mm");

                    // Only database text (id, temperature, device) goes through
                    // JavaScriptStringEncode. The class names, image paths and formatted dates are
                    // built here from fixed strings, so they contain no quotes to escape.
                    dataSourceMoviments += "{\"ID\": \"" + HttpUtility.JavaScriptStringEncode(dtMoviments.Rows[i]["idTemperatureRecord"].ToString()) + "\"," +
                                            "\"divMovimentType\": \"" + classDivMovimentType + "\"," +
                                            "\"EmployeeClass\": \"" + employeeClass + "\", " +
                                            "\"Temperature\": \"" + HttpUtility.JavaScriptStringEncode(dtMoviments.Rows[i]["temperature"].ToString()) +"\", " +
                                            "\"ImageMovimentType\": \"" + movimentTypeImage + "\", " +
                                            "\"MovimentDate\": \"" + movimentDate + "\", " +
                                            "\"MovimentHour\": \"" + movimentHour + "\", " +
                                            "\"Device\": \"" + HttpUtility.JavaScriptStringEncode(dtMoviments.Rows[i]["device"].ToString()) + "\" " +
                                            "}";
                }
            }
        }
        private DataTable GetTable()
        {
            // Without TimeTrackLogic no query runs, and buildDataSourceMoviments leaves the string
            // empty.
            if (TimeTrackLogic == null)
                return null;

            if (this.OnlyIsData)
            {
                // In this branch the filter argument is 0 and the start and end are both the same
                // fixed 1999-01-01 value, instead of the radio selection and today's range.
                DataTable dt1 = TimeTrackLogic.Logic.DbMethods.GetTemperatureRecord(0, new DateTime(1999, 1, 1), new DateTime(1999, 1, 1));
                sDtMovs = dt1;

                // The primary key on idTemperatureRecord is set only when rows came back, so an
                // empty table is returned without a key.
                if (sDtMovs.Rows.Count > 0)
                    dt1.PrimaryKey = new DataColumn[] { dt1.Columns["idTemperatureRecord"] };
                
                return dt1;
            }
            else
            {
                // DateTime.Now.Date is midnight today and DateTime.Now is the current moment, so
                // this asks for today's records up to now under the selected radio filter.
                DataTable dt1 = TimeTrackLogic.Logic.DbMethods.GetTemperatureRecord(radioButtonTemperatureFilterSelected, DateTime.Now.Date, DateTime.Now);
                sDtMovs = dt1;

                if (sDtMovs.Rows.Count > 0)
                    dt1.PrimaryKey = new DataColumn[] { dt1.Columns["idTemperatureRecord"] };

                return dt1;
            }
        }
    }
}
