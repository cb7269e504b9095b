/*
 * Builds the data for a telework movement dashboard. Page_Load sets the language and calls
 * updateGraphs, which has buildDataSourceMoviments turn the latest movements, at most maxMovs of
 * them, into JSON objects in dataSourceMoviments for the page's script. For each movement it picks
 * localized type text and a colour, saves the employee's picture and the movement's last captured
 * photo to the pictures folder when needed, and adds links to both. A failure that reaches
 * updateGraphs empties dataSourceMoviments, so the page gets no movements instead of a half-built
 * list.
 */
using DevExpress.Web;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.IO;
using DevExpress.XtraReports.UI;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources;
using ClosedXML.Excel;

namespace time.track_portal.Telework
{
    public partial class DashTeleworkSource : BasePage
    {
        protected string _result;
        protected string dataSourceMoviments;
        protected string dataSourceTime;
        protected int dataSourceTimeValueYear;
        protected int dataSourceTimeValueMonth;
        protected int dataSourceTimeValueDay;
        protected int dataSourceTimeSelectedValueStartHour;
        protected int dataSourceTimeSelectedValueStartMin;
        protected int dataSourceTimeSelectedValueStartSec;
        protected int dataSourceTimeSelectedValueEndHour;
        protected int dataSourceTimeSelectedValueEndMin;
        protected int dataSourceTimeSelectedValueEndSec;
        /// <summary>
        /// This field is set inside the row loop, so after the loop it holds the last row's value.
        /// Each JSON object has already copied its own value.
        /// </summary>
        protected string classDivMovimentType;
        /// <summary>
        /// The upper bound on movements fetched per load, passed to GetTable.
        /// </summary>
        private const int maxMovs = 40;

        /// <summary>
        /// Runs on every request, postbacks included, so the movement list is rebuilt and the
        /// picture files are rechecked each time.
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
                Shared.Log.Error("PageLoad error: " + ex.Message, ex);
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();
        }

        /// <summary>
        /// The catch resets the string because an exception partway through leaves it half built.
        /// </summary>
        public void updateGraphs()
        {
            try
            {
                buildDataSourceMoviments();
            }
            catch (Exception exc)
            {
                dataSourceMoviments = "";
                Shared.Log.Error("buildDataSourceMoviments error: " + exc.Message, exc);
            }
            Shared.Log.Debug("dataSourceMoviments: " + dataSourceMoviments);
        }

        public void buildDataSourceMoviments()
        {
            // Builds the body of a JSON array by concatenating strings, with no surrounding
            // brackets; the page markup must add them. Name, schedule and movement type text is
            // escaped with JavaScriptStringEncode.
            dataSourceMoviments = string.Empty;
            // A null table, which happens when there is no TimeTrackLogic, leaves the string
            // empty.
            DataTable tbl = GetTable(maxMovs);
            if (tbl != null)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    if (i != 0)
                    {
                        dataSourceMoviments += ", ";
                    }
                    string idMoviment = tbl.Rows[i]["idMoviments"].ToString();
                    // Line breaks and tabs are removed so the name stays on one line of text.
                    string name = tbl.Rows[i]["name"].ToString().Trim().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                    string[] names = name.Split(' ');
                    // Names with more than two space-separated parts are shortened to the first
                    // and last part, so "A B C D" becomes "A D". Consecutive spaces produce empty
                    // parts, and those still count toward the length.
                    if (names.Length > 2)
                    {
                        name = names[0] + " " + names[names.Length - 1];
                    }
                    string profile = tbl.Rows[i]["profile"].ToString().Trim().Replace("\n", "").Replace("\t", "").Replace("\r", "").Replace("\r\n", "");
                    // Known movement type ids get localized text below. Any other id keeps the
                    // mtName from the database.
                    string mtID = tbl.Rows[i]["movimentType"].ToString();
                    string movimentType = tbl.Rows[i]["mtName"].ToString();
                    if (mtID == Oids.oidMovimentsTypeEntryAfterBreak)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.EntryBreak;
                    }
                    else if (mtID == Oids.oidMovimentsTypeEntryAfterExteriorWork)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.EntryAfterWorkingAbroad;
                    }
                    else if (mtID == Oids.oidMovimentsTypeExitToExteriorWork)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.ExitExteriorWork;
                    }
                    else if (mtID == Oids.oidMovimentsTypeEntryExtraHours)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.EntryExtraHours;
                    }
                    else if (mtID == Oids.oidMovimentsTypeExitExtraHours)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.OutExtraHours;
                    }
                    else if (mtID == Oids.oidMovimentsTypeAccessAllowed)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.AccessAllowed;
                    }
                    else if (mtID == Oids.oidMovimentsTypeNotClassified)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.NotRated;
                    }
                    else if (mtID == Oids.oidMovimentsTypeExitWork)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.ExitWork;
                    }
                    else if (mtID == Oids.oidMovimentsTypeExitForBreak)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.ExitToPause;
                    }
                    else if (mtID == Oids.oidMovimentsTypeAccessDenied)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.AccessDenied;
                    }
                    else if (mtID == Oids.oidMovimentsTypeEntryWork)
                    {
                        movimentType = global::time.track.logic.Resources.Localization.Resx.EntryWork;
                    }
                    DateTime date = Convert.ToDateTime(tbl.Rows[i]["date"]);
                    string moveDate = date.ToString(@"yyyy-MM-dd");
                    string time = date.ToString(@"HH:mm");
                    string device = global::time.track.logic.Resources.Localization.Resx.Telework;
                    // Decimal commas become dots, so a value stored as 38,7 is sent as 38.7.
                    // Latitude and longitude are joined as "lat, lon".
                    string coordinates = tbl.Rows[i]["latitude"].ToString().Replace(',', '.') + ", " + tbl.Rows[i]["longitude"].ToString().Replace(',', '.');
                    string coordinatesImg = "../images/telework.png";
                    string imgEmp = "../images/defaultMen.gif";
                    string imgColor = "green";
                    string idEmployee = tbl.Rows[i]["idEmployees"].ToString();
                    string totalImages = tbl.Rows[i]["totalImages"].ToString();
                    string imgMovimentType;


                    // Only the three entry types get the green style. Every other type, including
                    // access denied and not classified, gets red.
                    if (mtID == Oids.oidMovimentsTypeEntryWork || mtID == Oids.oidMovimentsTypeEntryAfterBreak || mtID == Oids.oidMovimentsTypeEntryExtraHours)
                    {
                        imgMovimentType = "../images/image_moviment_type_green_telework.png";
                        classDivMovimentType = "divMovimentType";
                        imgColor = "green";
                    }
                    else
                    {
                        imgMovimentType = "../images/image_moviment_type_red_telework.png";
                        classDivMovimentType = "divMovimentTypeRed";
                        imgColor = "red";
                    }

                    try
                    {
                        // The stored photo value decides the picture. "defaultWomen.gif" uses the
                        // stock women image, and "defaultMen.gif" or an empty value uses the stock
                        // men image. Any other value is read from the database and written to
                        // disk.
                        if (tbl.Rows[i]["photo"].ToString() == "defaultWomen.gif")
                        {
                            imgEmp = "../images/defaultWomen.gif";
                        }
                        else
                        {
                            if (tbl.Rows[i]["photo"].ToString() == "defaultMen.gif" || tbl.Rows[i]["photo"].ToString() == "")
                            {
                                imgEmp = "../images/defaultMen.gif";
                            }
                            else
                            {
                                Bitmap bit = null;
                                try
                                {
                                    // If loading or decoding the bytes fails, imgEmp keeps the
                                    // stock picture. If saving fails after imgEmp has been
                                    // reassigned below, the link still points to the file name.
                                    bit = Bytes2Bitmap(TimeTrackLogic.Logic.DbMethods.getEmployeeProfilePicture(tbl.Rows[i]["photo"].ToString(), idEmployee, false));

                                    string dirImages = TimeTrackLogic.Logic.Parameters.PicturesLocation;
                                    imgEmp = "../images/" + tbl.Rows[i]["photo"].ToString();
                                    // In cloud mode each client gets its own subfolder, created
                                    // when missing, and the link gains the same ClientID segment.
                                    if (TimeTrackLogic.IsCloud())
                                    {
                                        dirImages = dirImages + Session["ClientID"].ToString() + "\\";
                                        if (!Directory.Exists(dirImages))
                                        {
                                            Directory.CreateDirectory(dirImages);
                                        }
                                        imgEmp = "../images/" + Session["ClientID"].ToString() + "/" + tbl.Rows[i]["photo"].ToString();
                                    }
                                    dirImages += tbl.Rows[i]["photo"].ToString();
                                    // The employee picture is saved again on every load.
                                    bit.Save(dirImages);
                                }
                                catch (Exception ex)
                                {
                                    Shared.Log.Error("Error creating pictures directory or save file!", ex);
                                }
                                finally
                                {
                                    // Disposing here releases the GDI+ bitmap even when saving
                                    // throws.
                                    if (bit != null)
                                    {
                                        bit.Dispose();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Shared.Log.Error("buildDataSourceMoviments error: " + exc.Message, exc);
                    }

                    // Imagem da última captura
                    string lastImage = "";
                    string lastImageUrl = "";
                    // This step is outside the picture try block, so its errors reach updateGraphs
                    // and empty the whole list.
                    DataTable tblPhotos = TimeTrackLogic.Logic.DbMethods.GetTeleworkPicturesByMovement(idMoviment, 0);
                    // The Telework folder, and in cloud mode the client's subfolder inside it, are
                    // created when missing before any file is written.
                    string directoryPath = TimeTrackLogic.Logic.Parameters.PicturesLocation + @"Telework\";
                    if (!Directory.Exists(directoryPath))
                    {
                        Directory.CreateDirectory(directoryPath);
                    }
                    if (TimeTrackLogic.IsCloud())
                    {
                        directoryPath = directoryPath + Session["ClientID"].ToString() + "\\";
                        if (!Directory.Exists(directoryPath))
                        {
                            Directory.CreateDirectory(directoryPath);
                        }
                    }
                    if (tblPhotos != null && tblPhotos.Rows.Count > 0)
                    {
                        // The last row of the result is taken as the capture to show.
                        DataRow row = tblPhotos.Rows[tblPhotos.Rows.Count - 1];

                        // The name comes from the capture time, the number and the image name, so
                        // the same capture always maps to the same file. An existing file is
                        // reused rather than written again.
                        string filename = Convert.ToDateTime(row["date"]).ToString(@"yyyyMMddHHmmss") + "_" + row["number"].ToString() + "_" + row["imageName"].ToString() + ".jpg";
                        string imgFileName = directoryPath + filename;
                        if (!File.Exists(imgFileName))
                        {
                            using (var bitmap = global::time.track.logic.Utils.Bytes2Bitmap((byte[])row["imageBytes"]))
                            {
                                bitmap.Save(imgFileName);
                            }
                        }
                        // A random value from a new Guid is appended as ?r= so browsers fetch the
                        // picture again instead of using a cached copy. The 16 bytes give 24
                        // Base64 characters ending in "=="; stripping '=' and '+' leaves at most
                        // 22.
                        Guid miceGuid = Guid.NewGuid();
                        string mice = Convert.ToBase64String(miceGuid.ToByteArray());
                        mice = mice.Replace("=", "");
                        mice = mice.Replace("+", "");

                        string path = "../images/Telework/" + filename + "?r=" + mice;
                        if (TimeTrackLogic.IsCloud())
                        {
                            path = "../images/Telework/" + Session["ClientID"].ToString() + "/" + filename + "?r=" + mice;
                        }
                        lastImage = path;
                        // The absolute URL drops the leading "../" and is prefixed with PortalUrl.
                        // Both links stay empty when the movement has no photos.
                        lastImageUrl = TimeTrackLogic.PortalUrl + path.Replace("../", "");
                    }

                    // Each value is written as a JSON string, TotalImages included, so the script
                    // receives text rather than numbers.
                    dataSourceMoviments += "{" +
                        "\"ID\": \"" + idMoviment + "\"," +
                        "\"idEmployee\": \"" + idEmployee + "\"," +
                        "\"divMovimentType\": \"" + classDivMovimentType + "\"," +
                        "\"EmployeeClass\": \"" + imgColor + "\", " +
                        "\"Name\": \"" + HttpUtility.JavaScriptStringEncode(name) + "\", " +
                        "\"Schedule\": \"" + HttpUtility.JavaScriptStringEncode(profile) + "\", " +
                        "\"MovimentType\": \"" + HttpUtility.JavaScriptStringEncode(movimentType) + "\", " +
                        "\"ImageMovimentType\": \"" + imgMovimentType + "\", " +
                        "\"MovimentDate\": \"" + moveDate + "\", " +
                        "\"MovimentHour\": \"" + time + "\", " +
                        "\"Device\": \"" + device + "\", " +
                        "\"Coordinates\": \"" + coordinates + "\", " +
                        "\"CoordinatesImg\": \"" + coordinatesImg + "\", " +
                        "\"EmployeePhoto\": \"" + imgEmp + "\", " +
                        "\"LastPhoto\": \"" + lastImage + "\", " +
                        "\"LastPhotoURL\": \"" + lastImageUrl + "\", " +
                        "\"TotalImages\": \"" + totalImages + "\", " +
                        "\"TitleTotalImages\": \"Capturas:\" " +
                        "}";
                }
            }
        }

        /// <summary>
        /// The Bitmap reads from the MemoryStream, which stays open because GDI+ needs the stream
        /// for the bitmap's whole lifetime. Null bytes make the MemoryStream constructor throw, and
        /// the caller's catch logs it.
        /// </summary>
        Bitmap Bytes2Bitmap(byte[] bytes)
        {
            return new Bitmap(new MemoryStream(bytes));
        }

        /// <summary>
        /// Returns null without TimeTrackLogic. When OnlyIsData is set, it fetches the logged-in
        /// employee's last nrMovs telework movements. Otherwise it queries the last nrMovs
        /// movements with the logged-in user's id, over the span from one year ago up to now.
        /// </summary>
        private DataTable GetTable(int nrMovs)
        {
            if (TimeTrackLogic != null)
            {
                if (OnlyIsData)
                {
                    return TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsTelework(loggedIdEmployees, nrMovs);
                }
                else
                {
                    return TimeTrackLogic.Logic.DbMethods.GetLastMovimentsTelework(nrMovs, loggedIdUser, DateTime.Now.AddYears(-1), DateTime.Now);
                }
            }
            return null;
        }
    }
}
