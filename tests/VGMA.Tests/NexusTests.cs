/*
 * Exports the five-sample test dataset as NEXUS through the Nexus tab and checks the written text.
 * The checks cover the taxa and character counts, the taxon labels, and the character number
 * header. They also cover the coded matrix rows, with ? for missing and - for inapplicable, and
 * the closing weight or MrBayes blocks. Export opens the data, presses bAnalyze before any export
 * button, and returns the written lines; Codes pulls one taxon's codes out of them.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VGMA_v._0._2;
using Xunit;

public class NexusTests
{
    /// <summary>
    /// The optional callback sets options on the Nexus tab before the export button is pressed; the
    /// save dialog is answered with a temporary path named after the button.
    /// </summary>
    static string[] Export(string button, System.Action<Form1> choose = null)
    {
        var path = Ui.Temp(button + ".nex");
        Ui.Run(form =>
        {
            Data.Open(form, Data.Five());
            Ui.Click(form, "bAnalyze");
            Ui.Get<TabControl>(form, "tabControl1").SelectedTab = Ui.Get<TabPage>(form, "tpNexus");
            if (choose != null) choose(form);
            Ui.Answer("Save|" + path);
            Ui.Click(form, button);
        });
        return File.ReadAllLines(path);
    }

    static string[] Codes(string[] lines, string taxon)
    {
        // Takes the last line that starts with the taxon name and drops the label, leaving one
        // code per character.
        return lines.Last(l => l.StartsWith(taxon)).Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
    }

    [Fact]
    public void PaupExportWritesTaxaMatrixAndWeights()
    {
        var lines = Export("bNexusPAUP");
        Assert.Contains("dimensions ntax=5;", lines);
        Assert.Contains("dimensions nchar=18;", lines);
        // Labels are padded with underscores to five characters, so beta and eps come out as beta_
        // and eps__.
        var labels = lines.SkipWhile(l => l != "TaxLabels").Skip(1).TakeWhile(l => l != ";");
        Assert.Equal(new[] { "alpha", "beta_", "gamma", "delta", "eps__" }, labels);
        // The two bracketed header lines give the tens and units digits of character numbers 1 to
        // 18.
        var header = lines.SkipWhile(l => l != "Matrix").Skip(1).Take(2).Select(l => l.Trim('[', ']').Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)).ToArray();
        Assert.Equal("000000000111111111", string.Concat(header[0]));
        Assert.Equal("123456789012345678", string.Concat(header[1]));
        // delta misses landmark 4, so vector 3 - 4 and every pair with it are "?"; eps's
        // landmark 3 is inapplicable, so vectors 2 - 3 and 3 - 4 are "-".
        var delta = Codes(lines, "delta");
        var eps = Codes(lines, "eps");
        Assert.Equal(18, delta.Length);
        Assert.Equal(new[] { "0", "0", "?" }, delta.Take(3));
        Assert.Equal(new[] { "0", "1", "1" }, eps.Take(3));
        Assert.Equal("?", delta[5]);
        Assert.Equal(new[] { "-", "-" }, eps.Skip(4).Take(2));
        Assert.Equal(new[] { "-", "-", "-" }, eps.Skip(9).Take(3));
        Assert.Equal(new[] { "?", "?" }, delta.Skip(10).Take(2));
        // Method 2 codes each vector's length from its shortest (0) to its longest (9).
        var rows = new[] { "alpha", "beta_", "gamma", "delta", "eps__" }.Select(t => Codes(lines, t)).ToArray();
        Assert.Equal(new[] { "0", "9" }, new[] { rows.Min(r => r[3]), rows.Max(r => r[3]) });
        Assert.Equal(rows[0][3], rows[1][3]);
        // Characters 1 to 3 keep weight 1, and each later block of three gets 0.11111.
        Assert.Contains("wtset *mywts = 1:1-3, 0.11111:4-6, 0.11111:7-9, 0.11111:10-12, 0.11111:13-15, 0.11111:16-18;", lines);
        Assert.Equal("end;", lines.Last());
    }

    [Fact]
    public void MrBayesExportWritesTheDataAndMrBayesBlocksForTheChosenGroups()
    {
        // Unchecking cbSingAngl leaves 15 characters instead of 18.
        var lines = Export("bNexusMrBayes", form => Ui.Get<CheckBox>(form, "cbSingAngl").Checked = false);
        Assert.Contains("dimensions ntax=5 nchar=15;", lines);
        Assert.Contains("format datatype=standard missing=? gap=-;", lines);
        Assert.Equal(15, Codes(lines, "gamma").Length);
        Assert.Equal(new[] { "0", "1", "1" }, Codes(lines, "eps").Take(3));
        Assert.Equal("?", Codes(lines, "delta")[5]);
        Assert.Contains("charset morphology = 1-15;", lines);
        Assert.Contains("ctype ordered: morph_ordered;", lines);
    }
}
