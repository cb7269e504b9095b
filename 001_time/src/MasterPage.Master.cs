using System;

/// <summary>
/// Master page Common/MasterPage.Master of the portal's pages: header, menu and the client alert
/// functions.
/// </summary>
public partial class MasterPage : System.Web.UI.MasterPage
{
}
