/*
 * Checks that dataset files are read and written through the main window's menus. Files built by
 * Data.File in each accepted format are opened, and their samples, vectors, groups and guidelines
 * are compared. Saved files are opened again and compared, or checked line by line. The autosave
 * timer's handler is called directly to see where it writes and how it prompts. Dialog answers are
 * queued with Ui.Answer before the menu item or handler that shows the dialog.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class FileTests
{
    static ToolStripMenuItem Item(VGMA_v._0._2.Form1 form, string name)
    {
        return Ui.Get<ToolStripMenuItem>(form, name);
    }

    [Theory]
    [InlineData("#VGMA_v.0.2")]
    [InlineData("#VGMA_v.0.2.1")]
    [InlineData("#VGMA_v.0.2.2")]
    public void OpenReadsEachVersion(string version)
    {
        // The base format has no group section, 0.2.1 adds groups, and 0.2.2 adds guidelines as
        // well; an absent section is passed as null.
        bool groups = version != "#VGMA_v.0.2", guidelines = version == "#VGMA_v.0.2.2";
        // Landmarks ending in m or i are missing or inapplicable. Vector 1 - 2 lists sample 1 as
        // forced inapplicable. The group's second field is its colour, which is checked to come
        // back as blue.
        var lines = Data.File(version, groups ? new[] { "Males", "-16776961" } : null,
            new[] { Data.Sample("a", groups ? (int?)0 : null, "10 20", "30.5 40 m", "50 60 i"), Data.Sample("b", groups ? (int?)-1 : null, "1 2", "3 4", "5 6") },
            new[] { Data.Vector("1 - 2", 0, 1, 1), Data.Vector("2 - 3", 1, 2) },
            guidelines ? new[] { "0", "2", "5" } : null);
        Ui.Run(form =>
        {
            Data.Open(form, lines);
            Assert.Equal(new[] { "a", "b" }, form.Sample.Select(s => s.name));
            // The status bar names the format read from the header line.
            Assert.EndsWith(version.Replace("#VGMA_", "VGMA ") + " file loaded successfully", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            Assert.Equal(30.5, form.Sample[0].Xdig[1]);
            Assert.Equal(new[] { false, true, false }, form.Sample[0].missing);
            Assert.Equal(new[] { false, false, true }, form.Sample[0].inapplicable);
            Assert.Equal(new[] { 1 }, form.Vector[0].forcedInappl);
            // Applicability is derived after loading: vector 1 - 2 misses landmark 2 in sample a.
            Assert.Equal(new[] { 0 }, form.Vector[0].missing.Distinct());
            // Vector 2 - 3 touches landmark 3, which is inapplicable in sample a, and 1 - 2 is
            // forced for b, so together the two vectors list samples 0 and 1.
            Assert.Equal(new[] { 0, 1 }, form.Vector[0].inapplicable.Concat(form.Vector[1].inapplicable).Distinct().OrderBy(i => i));
            Assert.Equal(new[] { "3 LM: a", "3 LM: b" }, Ui.Get<ListBox>(form, "lbSample1").Items.Cast<string>());
            Assert.Equal(groups ? 1 : 0, form.group.Count);
            if (groups) Assert.Equal(System.Drawing.Color.Blue.ToArgb(), form.group[0].color.ToArgb());
            if (groups) Assert.Equal(0, form.Sample[0].group);
            Assert.Equal(guidelines ? 1 : 0, form.Guideline.Count);
            if (guidelines) Assert.Equal(5, form.Guideline[0].steps);
        });
    }

    [Fact]
    public void OpenReadsASampleWithNoImageAndNoLandmarks()
    {
        // A 0.2.2 file with empty group, vector and guideline sections and one sample without
        // image or landmarks still loads, and the sample is shown as 0 LM.
        var lines = Data.File("#VGMA_v.0.2.2", new string[0], new[] { Data.Sample("a", -1) }, new string[0][], new string[0]);
        Ui.Run(form =>
        {
            Data.Open(form, lines);
            Assert.EndsWith("file loaded successfully", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            Assert.Equal(new[] { "0 LM: a" }, Ui.Get<ListBox>(form, "lbSample1").Items.Cast<string>());
        });
    }

    [Fact]
    public void OpenRefusesAFileWithAnotherFirstLine()
    {
        Ui.Run(form =>
        {
            // An unknown header is answered OK in the error box, and nothing is loaded.
            Data.Open(form, new[] { "#VGMA_v.0.3", "0", "1" }, "other.vgm", "OK");
            Assert.Contains("File is not #VGMA data file!", Ui.Messages);
            Assert.Empty(form.Sample);
        });
    }

    [Fact]
    public void NewAnsweredNoClearsTheDataset()
    {
        Ui.Run(form =>
        {
            Data.Open(form, Data.Five());
            // Answering No to the save prompt clears every list and the sample list box without
            // writing a file.
            Ui.Answer("No");
            Item(form, "newToolStripMenuItem").PerformClick();
            Assert.Contains("Save current dataset?", Ui.Messages);
            Assert.Empty(form.Sample);
            Assert.Empty(form.Vector);
            Assert.Empty(form.group);
            Assert.Empty(form.Guideline);
            Assert.Empty(Ui.Get<ListBox>(form, "lbSample1").Items);
        });
    }

    [Fact]
    public void SaveAsWritesWhatOpensBackAndSaveThenWritesTheSameFile()
    {
        string first = null, second = Ui.Temp("second.vgm");
        Ui.Run(form =>
        {
            // Opening sets currentFileName. Save as then moves the window to the second path, so
            // the later Save writes there and the first file keeps the old name.
            Data.Open(form, Data.Five(), "first.vgm");
            first = form.currentFileName;
            form.Vector[1].forcedInappl.Add(2);
            Ui.Answer("Save|" + second);
            Item(form, "saveAsToolStripMenuItem").PerformClick();
            Ui.Get<TextBox>(form, "tbSampleName").Text = "renamed";
            Item(form, "saveToolStripMenuItem").PerformClick();
        });
        Assert.Contains("renamed", File.ReadAllLines(second));
        Assert.DoesNotContain("renamed", File.ReadAllLines(first));
        Ui.Run(form =>
        {
            Ui.Answer("Open|" + second);
            Item(form, "openToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "renamed", "beta", "gamma", "delta", "eps" }, form.Sample.Select(s => s.name));
            // delta's coordinates come back as x, y pairs, and its landmark 4 is still missing.
            Assert.Equal(new[] { 90.0, 100, 310, 130, 290, 240, 130, 220 }, form.Sample[3].Xdig.Zip(form.Sample[3].Ydig, (x, y) => new[] { x, y }).SelectMany(p => p));
            Assert.True(form.Sample[3].missing[3]);
            Assert.True(form.Sample[4].inapplicable[2]);
            Assert.Equal(new[] { "1 - 2", "2 - 3", "3 - 4" }, form.Vector.Select(v => v.name));
            Assert.Equal(new[] { 2 }, form.Vector[1].forcedInappl);
            // The forced entry also appears in the derived inapplicable list once the file is
            // opened.
            Assert.Contains(2, form.Vector[1].inapplicable);
            Assert.Equal(new[] { "Males", "Females" }, form.group.Select(g => g.name));
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), form.group[1].color.ToArgb());
            Assert.Equal(new[] { 0, 0, 1, 1, -1 }, form.Sample.Select(s => s.group));
            Assert.Equal(3, form.Guideline[0].steps);
        });
    }

    /// <summary>
    /// Flattens every sample, vector, group and guideline field into one string, so that two loads
    /// of a dataset can be compared in a single assertion.
    /// </summary>
    static string Dataset(VGMA_v._0._2.Form1 form)
    {
        return string.Join("|", form.Sample.Select(s => s.name + s.group + string.Join(",", s.Xdig.Concat(s.Ydig).Concat(s.missing.Concat(s.inapplicable).Select(b => b ? 1.0 : 0))))
            .Concat(form.Vector.Select(v => v.name + v.lm1 + v.lm2 + string.Join(",", v.forcedInappl)))
            .Concat(form.group.Select(g => g.name + g.color.ToArgb()))
            .Concat(form.Guideline.Select(g => g.lm1 + "," + g.lm2 + "," + g.steps)));
    }

    [Fact]
    public void SaveRightAfterOpenWritesTheOpenedFileBack()
    {
        string path = null, opened = null;
        Ui.Run(form =>
        {
            Data.Open(form, Data.Five(), "resaved.vgm");
            path = form.currentFileName;
            opened = Dataset(form);
            // With a current file name, Save writes straight to that file without a dialog;
            // reopening must give the same dataset string.
            Item(form, "saveToolStripMenuItem").PerformClick();
        });
        Ui.Run(form =>
        {
            Ui.Answer("Open|" + path);
            Item(form, "openToolStripMenuItem").PerformClick();
            Assert.Equal(5, form.Sample.Count);
            Assert.Equal(opened, Dataset(form));
        });
    }

    [Fact]
    public void AutosaveWritesBesideTheSavedFile()
    {
        Ui.Run(form =>
        {
            Data.Open(form, Data.Five(), "auto.vgm");
            // The tick writes a copy named after the current file with _autosave.vgm appended,
            // using the 0.2.2 header and writing sample names on their own lines.
            Ui.Call(form, "timerAutosave_Tick", null, System.EventArgs.Empty);
            var lines = File.ReadAllLines(form.currentFileName + "_autosave.vgm");
            Assert.Equal("#VGMA_v.0.2.2", lines[0]);
            Assert.Contains("delta", lines);
        });
    }

    [Fact]
    public void AutosavePromptSavesAsAndThenAutosavesBesideTheChosenFile()
    {
        var path = Ui.Temp("chosen.vgm");
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            // With no file name yet, the tick asks whether to save and then shows the save dialog.
            // After that the timer runs again even though Run had stopped it, and the next tick
            // writes beside the chosen file.
            Ui.Answer("Yes", "Save|" + path);
            Ui.Call(form, "timerAutosave_Tick", null, System.EventArgs.Empty);
            Assert.True(Ui.Get<Timer>(form, "timerAutosave").Enabled);
            Ui.Call(form, "timerAutosave_Tick", null, System.EventArgs.Empty);
            Assert.True(File.Exists(path + "_autosave.vgm"));
        });
    }

    [Fact]
    public void AutosavePromptAnsweredNoStopsTheTimer()
    {
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            Ui.Get<Timer>(form, "timerAutosave").Enabled = true;
            // Declining the prompt stops the timer and puts a warning in the status bar.
            Ui.Answer("No");
            Ui.Call(form, "timerAutosave_Tick", null, System.EventArgs.Empty);
            Assert.False(Ui.Get<Timer>(form, "timerAutosave").Enabled);
            Assert.Equal("Warning: autosave disabled!", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
        });
    }
}
