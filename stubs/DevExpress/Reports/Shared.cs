// Stand-in for DevExpress Utils/Export (shared with the WinForms stand-in): the small types the report and printing callers name, written from the project's callers.
// shared: move to Win at merge
namespace DevExpress.Utils
{
    /// <summary>A three-state switch (true, false, or the default of the owner).</summary>
    public enum DefaultBoolean
    {
        True = 0,
        False = 1,
        Default = 2
    }
}

namespace DevExpress.Export
{
    /// <summary>How a grid export lays out its data: as the data itself, or as it is shown.</summary>
    public enum ExportType
    {
        Default = 0,
        DataAware = 1,
        WYSIWYG = 2
    }
}
