/*
 * Builds four JSON-style strings for a proof-of-life dashboard. There is a per-employee table, a
 * pie of suspended versus regular counts, a per-day line of totals and a per-year bar of pending,
 * suspended and successful totals. Page_Load first takes startDate, endDate and optionSelected
 * from the request, defaulting to now, now and 0. It then sets the language and calls
 * updateGraphs. updateGraphs runs three DbMethods queries, each limited to the department list in
 * Parameters.AllAuxTab. Each string joins its objects with ", " and has no enclosing brackets.
 */
using DevExpress.Web;
using System;
using System.Linq;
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
    public class ProofOfLifeDashboardSource : BasePage
    {
        protected string _result;
        protected string dataSourceProofOfLife;
        protected string dataSourceProofOfLifePie;
        protected string dataSourceProofOfLifeLine;
        protected string dataSourceProofOfLifeBar;
        int optionSelected = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The defaults are assigned before parsing, so a missing or empty request value
                // leaves the current time, or 0, in place.
                startDate = DateTime.Now;
                endDate = DateTime.Now;
                optionSelected = 0;

                // All three parses share one try. A bad startDate therefore skips the endDate and
                // optionSelected parses as well, leaving them at their defaults even when those
                // values were valid.
                try
                {
                    if ((Request["startDate"] ?? "") != "")
                        startDate = DateTime.Parse(Request["startDate"] ?? "");

                    if ((Request["endDate"] ?? "") != "")
                        endDate = DateTime.Parse(Request["endDate"] ?? "");

                    if ((Request["optionSelected"] ?? "") != "")
                        optionSelected = int.Parse(Request["optionSelected"] ?? "");
                }
                catch (Exception ex)
                {
                    Log.Error("PageLoad error: " + ex.Message, ex);
                }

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
        public void updateGraphs()
        {
            // Returning here leaves all four strings as they were, which is null on a new page
            // instance, since none has been reset yet.
            if (TimeTrackLogic == null)
                return;

            dataSourceProofOfLife = string.Empty;
            // optionSelected is passed only to this query. The per-day and per-year queries below
            // use just the dates and departments, or only the departments.
            DataTable dtProofOfLife = TimeTrackLogic.Logic.DbMethods.GetEmployeesProofOfLife(optionSelected, startDate, endDate, TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments);
            if (dtProofOfLife != null)
            {
                for (int i = 0; i < dtProofOfLife.Rows.Count; i++)
                {
                    if (i != 0)
                        dataSourceProofOfLife += ", ";

                    string divClass = string.Empty;
                    string image = string.Empty;
                    // Only status 0 is treated as suspended (red). Any other number, not only 1,
                    // gets the green check image.
                    if (Convert.ToInt32(dtProofOfLife.Rows[i]["status"]) == 0)
                    {
                        image = "../images/Delete.png";
                        divClass = "proofOlLifeClassRed";
                    }
                    else
                    {
                        image = "../images/validar.png";
                        divClass = "proofOlLifeClassGreen";
                    }

                    string vDateProofOfLife = "-";
                    // A DBNull cell turns into an empty string, which fails TryParse, so a missing
                    // date is shown as "-" instead of throwing.
                    if (DateTime.TryParse(dtProofOfLife.Rows[i]["DateProofOfLife"].ToString(), out DateTime dateProofOfLife))
                        vDateProofOfLife = dateProofOfLife.ToString("yyyy-MM-dd");

                    string vDateNextProofOfLife = "-";
                    if (DateTime.TryParse(dtProofOfLife.Rows[i]["dateNextProofOfLife"].ToString(), out DateTime dateNextProofOfLife))
                        vDateNextProofOfLife = dateNextProofOfLife.ToString("yyyy-MM-dd");

                    dataSourceProofOfLife += "{" +
                                                          "\"Number\": \"" + HttpUtility.JavaScriptStringEncode(dtProofOfLife.Rows[i]["rhEmployeeNumber"].ToString()) + "\"," +
                                                          "\"Name\": \"" + HttpUtility.JavaScriptStringEncode(dtProofOfLife.Rows[i]["name"].ToString()) + "\"," +
                                                          "\"Department\": \"" + HttpUtility.JavaScriptStringEncode(dtProofOfLife.Rows[i]["department"].ToString()) + "\"," +
                                                          "\"DateProofOfLife\": \"" +  vDateProofOfLife + "\"," +
                                                          "\"DateNextProofOfLife\": \"" +  vDateNextProofOfLife + "\"," +
                                                          "\"Notes\": \"" + HttpUtility.JavaScriptStringEncode(dtProofOfLife.Rows[i]["notes"].ToString()) + "\", " +
                                                          "\"Status\": \"" + image + "\", " +
                                                          "\"divClass\": \"" + divClass + "\" " +
                                               "}";
                }

                // The pie counts rows through DataTable.Select filters. For example, 4 rows with
                // status 0 and 6 with status 1 give percent values 4 and 6, raw counts rather than
                // percentages. Rows with any other status are green in the table but counted in
                // neither slice. The pie is built only when the table query returned a table.
                dataSourceProofOfLifePie = " { \"language\": \"" + Resx.Suspended + "\", \"percent\": " + dtProofOfLife.Select("status = 0").Length.ToString() + ", \"color\": \"#E74E34\" }," +
                                            " { \"language\": \"" + Resx.Regular + "\", \"percent\": " + dtProofOfLife.Select("status = 1").Length.ToString() + ", \"color\": \"#93C949\" }";
            }

            dataSourceProofOfLifeLine = "";
            // Unlike the table query, this result is used without a null check.
            DataTable dtLineMovements = TimeTrackLogic.Logic.DbMethods.GetEmployeesProofOfLifeTotalByDay(startDate, endDate, TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments);
            foreach (DataRow row in dtLineMovements.Rows)
            {
                // An empty string marks the first item, so the separator is added only from the
                // second row on.
                dataSourceProofOfLifeLine += (dataSourceProofOfLifeLine == "") ? "" : ", ";
                // The doubled braces are literal braces in string.Format. The keys are unquoted,
                // so each item reads as a JavaScript object literal like {date: "yyyy-MM-dd",
                // total: 5} rather than strict JSON.
                dataSourceProofOfLifeLine += string.Format("{{date: \"{0:yyyy-MM-dd}\", total: {1}}}", 
                                                            Convert.ToDateTime(row["date"]), 
                                                            Convert.ToInt32(row["total"].ToString()));
            }

            dataSourceProofOfLifeBar = "";
            DataTable dtBarProofOfLife = TimeTrackLogic.Logic.DbMethods.GetEmployeesProofOfLifeByYear(TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments);
            // The bar string stays empty when the query returns null or no rows.
            if(dtBarProofOfLife != null && dtBarProofOfLife.Rows.Count > 0)
            {
                foreach (DataRow row in dtBarProofOfLife.Rows)
                {
                    dataSourceProofOfLifeBar += (dataSourceProofOfLifeBar == "") ? "" : ", ";
                    // Year is written as its ToString inside quotes. The three totals go through
                    // Convert.ToInt32, which throws on DBNull.
                    dataSourceProofOfLifeBar += string.Format("{{year: \"{0}\", totalPendent: {1}, totalSuspended: {2}, totalSuccess: {3}}}",
                                                                row["year"],
                                                                Convert.ToInt32(row["totalPendent"]),
                                                                Convert.ToInt32(row["totalSuspended"]),
                                                                Convert.ToInt32(row["totalSuccess"]));
                }
            }

            // Only the table string is logged. The pie, line and bar strings are not.
            Log.Debug("dataSourceProofOfLife: " + dataSourceProofOfLife);
        }

    }
}
