using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void NewWindowShowsTheDigitizerTabAloneAtZoomOne()
    {
        Ui.Run(form =>
        {
            var tabs = Ui.Get<TabControl>(form, "tabControl1");
            Assert.Equal(new[] { "tpDigitizer" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
            Assert.Equal("1", Ui.Get<TextBox>(form, "tbZoom1").Text);
        });
    }
}
