// Stand-in for DevExpress: the older name DevExpress.XtraEditors.VertAlignment that 016's FrmKDGJOrderPrintData designer
// writes for its bar labels, written from that call. It is internal and shown to DRARELOR.KDGJPrint alone, so that the
// files of the other parts that import both DevExpress.Utils and DevExpress.XtraEditors keep a single bare VertAlignment.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DRARELOR.KDGJPrint")]

namespace DevExpress.XtraEditors
{
    internal static class VertAlignment
    {
        public const Utils.VertAlignment Default = Utils.VertAlignment.Default;
        public const Utils.VertAlignment Top = Utils.VertAlignment.Top;
        public const Utils.VertAlignment Center = Utils.VertAlignment.Center;
        public const Utils.VertAlignment Bottom = Utils.VertAlignment.Bottom;
    }
}
