using System.Linq;
using System.Windows.Forms;
using C1.C1Report;
using Xunit;

namespace ReportDesigner.Tests
{
    public class ReportDesignerTests
    {
        [Fact]
        public void NewReportAddsALayoutWithItsSections()
        {
            Ui.Run(() =>
            {
                var form = new frmReportDesigner();
                form.Show();
                Ui.Click(Ui.Get<object>(form, "CommandLinkNewReport"));
                var list = Ui.Get<ListBox>(form, "lstReports");
                Assert.Single(list.Items);
                var report = ((ReportHolder)list.Items[0]).Report;
                Assert.Equal("New Report", report.ReportName);
                Assert.True(report.Sections[SectionTypeEnum.PageFooter].Visible);
                Assert.Equal(new[] { "titleLbl", "ftrLeft", "ftrRight" }, report.Fields.Cast<Field>().Select(f => f.Name).OrderBy(n => n == "titleLbl" ? 0 : 1).ToArray());
            });
        }
    }
}
