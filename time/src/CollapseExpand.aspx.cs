/// <summary>
/// Declares an empty page class with no members or logic of its own.
/// </summary>
public class Splitter_CollapseExpand : System.Web.UI.Page
{
}
