// Stand-in for DevExpress namespaces that the code names only in using lines: each needs one type to exist in the assembly.
namespace DevExpress
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Data.Helpers
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Data.Summary
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Office
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Office.Utils
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Printing
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Snap.Core.API
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Snap.Core.Native.Data
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Snap.Extensions.Native
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Snap.Extensions.UI
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Snap.Forms
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Utils.Commands
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Utils.Design
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraBars.Controls
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraBars.Helpers.Docking
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraCharts
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraExport.Helpers
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Drawing
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Items
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Registrator
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Repository
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Card.ViewInfo
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Grid.EditForm.Helpers
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Grid.Handler
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Layout.Behaviors
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Layout.Customization
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Printing
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraPrinting.BarCode
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraPrinting.Control.Native
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraPrinting.Export.Pdf
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraReports
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraReports.Serialization
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraReports.Wizard
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraRichEdit.API.Layout
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraRichEdit.Import.OpenXml
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraRichEdit.Layout
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraRichEdit.Utils
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraWizard
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraWizard.Views
{
    internal static class NamespaceMarker { }
}
