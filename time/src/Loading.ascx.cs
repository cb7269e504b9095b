using System;

/// <summary>
/// User control Common/Loading.ascx: the "please wait" panel a page shows while a post-back runs.
/// </summary>
public partial class Common_Loading : System.Web.UI.UserControl
{
}
