using System.Windows.Forms;

namespace ReportDesigner
{
    public partial class frmReportDesigner
    {
        /// <summary>
        /// Shared unsaved-changes flag of the designer and its preview: true once the layout has
        /// changed since it was last loaded or saved.
        /// </summary>
        public static bool saveUpdate;
        /// <summary>
        /// The reports that may be chosen as a sub-report of the current one; the sub-report
        /// editor of the property grid lists them.
        /// </summary>
        public static ListBox subreportName = new ListBox();
        /// <summary>
        /// 1 while the selection is being shown, so the sub-report converter shows subReportNm;
        /// 0 once an item is picked in the sub-report editor.
        /// </summary>
        public static int subReportFalg;
    }
}
