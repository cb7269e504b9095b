using System;
using System.Web.Security;

/// <summary>
/// Common/LogOut.aspx: ends the session and the forms authentication, and sends the user to the
/// login page (with LogOut.aspx as ReturnUrl, which FormLogin reads to skip the automatic login).
/// </summary>
public partial class Common_LogOut : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Session.Abandon();
        FormsAuthentication.SignOut();
        FormsAuthentication.RedirectToLoginPage();
    }
}
