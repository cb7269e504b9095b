/*
 * Streams an employee picture, looked up by the photoName query value, back to the browser as raw
 * image bytes. The TimeTrack object kept in session under "timeTrackLogic" supplies the database
 * call, and without it the response is left empty. If writing the bytes throws, the picture
 * fetched for "defaultMen.gif" is written instead, when one comes back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using DevExpress.Web;
using time.track.logic;
using TimeLogic;

public partial class MakeThumbnail : System.Web.UI.Page
{
    TimeTrack _timeLogic = null;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        string photoName = Request.QueryString["photoName"];
        _timeLogic = (TimeTrack)Session["timeTrackLogic"];
        if (_timeLogic == null)
            return;
        
        if (photoName != "defaultMen.gif" || photoName != "defaulWomen.gif")
        {
            byte[] picturebyte = _timeLogic.Logic.DbMethods.getEmployeePicture(photoName);
                        
            Response.ContentType = "image/bmp";
            try
            {
                Response.BinaryWrite(picturebyte);
            }
            catch
            {
                // default picture
                picturebyte = _timeLogic.Logic.DbMethods.getEmployeePicture("defaultMen.gif");
                if (picturebyte != null)
                    Response.BinaryWrite(picturebyte);
            }
        }
    }

    public bool ThumbnailCallback()
    {
        return true;
    }
}
