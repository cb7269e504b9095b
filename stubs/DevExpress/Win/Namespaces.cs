// Stand-in for DevExpress WinForms: namespaces the code imports without calling anything of them; each holds one internal marker so the imports resolve.

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>
    /// DevExpress declares public editor registration types in this namespace, but this stub holds
    /// only an internal marker, so code that names any of those types will not compile.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraEditors.Registry
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraEditors.Drawing
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraEditors.TextEditController
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Utils.Extensions
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Utils.Drawing
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Utils.Serializing.Helpers
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Utils.Layout
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Data.Filtering
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Data.Filtering.Helpers
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Data.Linq
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Data.Linq.Helpers
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Internal
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Card
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Localization
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraFilterEditor
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraCharts
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraCharts.Native
{
    internal static class NamespaceMarker { }
}
