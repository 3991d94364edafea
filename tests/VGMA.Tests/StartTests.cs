/*
 * Checks the window as it first shows, plus the about box text and the save prompt on exit, with
 * dialogs answered through Ui.Answer.
 */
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
            // A new window shows only the digitizer tab, and the zoom box starts at 1.
            var tabs = Ui.Get<TabControl>(form, "tabControl1");
            Assert.Equal(new[] { "tpDigitizer" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
            Assert.Equal("1", Ui.Get<TextBox>(form, "tbZoom1").Text);
        });
    }

    [Fact]
    public void AboutShowsTheProgramsMessage()
    {
        Ui.Run(form =>
        {
            Ui.Answer("OK");
            Ui.Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "Vector GMA v.0.2.2 alpha\nby D.S. Telvefen" }, Ui.Messages);
        });
    }

    [Fact]
    public void ExitAsksToSaveAndClosesOnNoButNotOnCancel()
    {
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            var exit = Ui.Get<ToolStripMenuItem>(form, "exitToolStripMenuItem");
            // Cancel on the save prompt keeps the window open; No closes and disposes it without
            // saving, and the same prompt text is recorded both times.
            Ui.Answer("Cancel");
            exit.PerformClick();
            Assert.False(form.IsDisposed);
            Ui.Answer("No");
            exit.PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal(new[] { "Do you want to save current dataset?", "Do you want to save current dataset?" }, Ui.Messages);
        });
    }
}
