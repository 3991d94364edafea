/*
 * Drives the main window's digitizer tab end to end through the Ui helper. Samples are added from
 * generated JPEG files, and landmarks, vectors, scale bars and guidelines are placed by simulated
 * clicks on the picture box. Context menu and list handlers are invoked by name. Each test builds
 * its state inside one Ui.Run call, then checks the window's public lists (Sample, Vector, group,
 * Guideline) and the text its controls show. Coordinates given to Ui.Landmarks and Ui.MakeVector
 * are image pixels, scaled by the current zoom before clicking.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VGMA_v._0._2;
using Xunit;

public class DigitizerTests
{
    /// <summary>A right-button press on a list item, as the list's context menu needs.</summary>
    static void RightPress(Form1 form, string list, int index)
    {
        var box = Ui.Get<ListBox>(form, list);
        // Aims 5 pixels into the item's rectangle at its vertical middle and calls the MouseDown
        // handler directly, so the handler's own hit test resolves to that index before a list
        // menu item is chosen.
        var r = box.GetItemRectangle(index);
        Ui.Call(form, list + "_MouseDown", box, new MouseEventArgs(MouseButtons.Right, 1, r.X + 5, r.Y + r.Height / 2, 0));
    }

    [Fact]
    public void AddSampleInsertsTheImageAfterTheSelectedSampleAndSelectsIt()
    {
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            Ui.Landmarks(form, 20, 20, 60, 20);
            Ui.AddSample(form, "b.jpg");
            Ui.Landmarks(form, 20, 20, 60, 20);
            // Vector 0 joins landmarks 0 and 1 and is forced inapplicable for sample 1 (b), so the
            // insertion below can be seen shifting that sample index.
            Ui.MakeVector(form, 0, 1);
            form.Vector[0].forcedInappl.Add(1);
            // With a selected, the new sample goes right after it rather than at the end of the
            // list.
            Ui.Get<ListBox>(form, "lbSample1").SelectedIndex = 0;
            Ui.AddSample(form, "c.jpg");
            Assert.Equal(new[] { "a.jpg", "c.jpg", "b.jpg" }, form.Sample.Select(s => s.name));
            Assert.Equal(1, form.sel);
            Assert.Equal(1, Ui.Get<ListBox>(form, "lbSample1").SelectedIndex);
            Assert.Equal("c.jpg", Ui.Get<TextBox>(form, "tbSampleName").Text);
            // b moved from index 1 to 2, and its forced-inapplicable entry moved with it.
            Assert.Equal(new[] { 2 }, form.Vector[0].forcedInappl);
            // The shown image is the 200 by 150 JPEG from Ui.Jpeg at zoom 1.
            Assert.Equal(new Size(200, 150), Ui.Get<PictureBox>(form, "pbDigitizer").Image.Size);
        });
    }

    [Fact]
    public void ZoomDoublesAndHalvesAndLandmarksStayInImageCoordinates()
    {
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            // Zoom in doubles from 1 to 2, so the 200 by 150 image is shown at 400 by 300.
            Ui.Click(form, "bZoomIn1");
            Assert.Equal("2", Ui.Get<TextBox>(form, "tbZoom1").Text);
            Assert.Equal(new Size(400, 300), Ui.Get<PictureBox>(form, "pbDigitizer").Image.Size);
            // With no mode button pressed, a left click still places a landmark; at zoom 2 the
            // click at (100, 60) is stored as (50, 30).
            Ui.ClickImage(form, 100, 60);
            // Two zoom outs go from 2 to 1 to 0.5.
            Ui.Click(form, "bZoomOut1");
            Ui.Click(form, "bZoomOut1");
            Assert.Equal("0.5", Ui.Get<TextBox>(form, "tbZoom1").Text);
            // At zoom 0.5 the click at (10, 40) is stored as (20, 80), so both landmarks are kept
            // in image coordinates whatever the zoom was when they were placed.
            Ui.ClickImage(form, 10, 40);
            Assert.Equal(new[] { 50.0, 20 }, form.Sample[0].Xdig);
            Assert.Equal(new[] { 30.0, 80 }, form.Sample[0].Ydig);
        });
    }

    [Fact]
    public void LandmarkMenuSetsMissingInapplicableNormalAndRemoves()
    {
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            Ui.Landmarks(form, 20, 20, 100, 40, 150, 120);
            Assert.Equal("3 LM: a.jpg", Ui.Get<ListBox>(form, "lbSample1").Items[0]);
            // (104, 43) is about 5 pixels from landmark 1 at (100, 40) and much farther from the
            // other two, so the right click picks landmark 1 as nearestLM and gives the picture
            // box the landmark menu.
            Ui.ClickImage(form, 104, 43, MouseButtons.Right);
            Assert.Equal(1, form.nearestLM);
            Assert.Same(Ui.Get<ContextMenuStrip>(form, "cmsDigitizerPB"), Ui.Get<PictureBox>(form, "pbDigitizer").ContextMenuStrip);
            // The menu acts on nearestLM only, so the flags of landmarks 0 and 2 stay false.
            Ui.Choose(form, "cmsDigitizerPB", "Missing");
            Assert.Equal(new[] { false, true, false }, form.Sample[0].missing);
            Ui.Choose(form, "cmsDigitizerPB", "Inapplicable");
            Assert.Equal(new[] { false, true, false }, form.Sample[0].inapplicable);
            // Normal clears both the missing and the inapplicable flag of the landmark.
            Ui.Choose(form, "cmsDigitizerPB", "Normal");
            Assert.False(form.Sample[0].missing[1] || form.Sample[0].inapplicable[1]);
            // Remove drops the landmark from the coordinate and flag lists alike, and the list
            // label's count goes from 3 to 2.
            Ui.Choose(form, "cmsDigitizerPB", "Remove");
            Assert.Equal(new[] { 20.0, 150 }, form.Sample[0].Xdig);
            Assert.Equal(2, form.Sample[0].missing.Count);
            Assert.Equal("2 LM: a.jpg", Ui.Get<ListBox>(form, "lbSample1").Items[0]);
        });
    }

    [Fact]
    public void MoveLandmarkTakesItToTheNextClick()
    {
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            Ui.Landmarks(form, 20, 20, 100, 40);
            // Move mode takes two clicks: the first, near landmark 1 at (100, 40), highlights it;
            // the second puts it where the click lands and clears the highlight.
            Ui.Click(form, "bMoveLM");
            Ui.ClickImage(form, 98, 42);
            Assert.Equal(new[] { 1 }, form.highlightLM);
            Ui.ClickImage(form, 150, 130);
            Assert.Equal(new[] { 20.0, 150 }, form.Sample[0].Xdig);
            Assert.Equal(new[] { 20.0, 130 }, form.Sample[0].Ydig);
            Assert.Empty(form.highlightLM);
        });
    }

    [Fact]
    public void VectorsAreMadeOnceAndTheImageMenuTogglesInapplicableAndRemoves()
    {
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            // Landmarks 0, 1 and 2 sit at (20, 20), (100, 40) and (150, 120).
            Ui.Landmarks(form, 20, 20, 100, 40, 150, 120);
            Ui.MakeVector(form, 0, 1);
            // Joining a pair that is already joined, in either order, adds nothing. Names are
            // 1-based landmark numbers in click order, so only 1 - 2 and 3 - 2 are made.
            Ui.MakeVector(form, 0, 1);
            Ui.MakeVector(form, 1, 0);
            Ui.MakeVector(form, 2, 1);
            Ui.MakeVector(form, 1, 2);
            Assert.Equal(new[] { "1 - 2", "3 - 2" }, form.Vector.Select(v => v.name));
            Assert.Equal(new[] { "1 - 2", "3 - 2" }, Ui.Get<ListBox>(form, "lbVectors").Items.Cast<string>());
            // (125, 80) lies on vector 3 - 2, halfway between landmarks 3 and 2, so the right
            // click picks vector 1.
            Ui.ClickImage(form, 125, 80, MouseButtons.Right);
            Assert.Equal(1, form.nearestVector);
            // Inapplicable toggles. The first choice adds sample 0 to the vector's forcedInappl
            // and tags its list entry; the second choice removes the entry again.
            Ui.Choose(form, "cmsDigitizerPBVector", "Inapplicable");
            Assert.Equal(new[] { 0 }, form.Vector[1].forcedInappl);
            Assert.Equal("3 - 2: Inapplicable", Ui.Get<ListBox>(form, "lbVectors").Items[1]);
            Ui.ClickImage(form, 125, 80, MouseButtons.Right);
            Ui.Choose(form, "cmsDigitizerPBVector", "Inapplicable");
            Assert.Empty(form.Vector[1].forcedInappl);
            // (60, 30) lies halfway along 1 - 2, so Remove Vector deletes vector 0 from both the
            // Vector list and lbVectors.
            Ui.ClickImage(form, 60, 30, MouseButtons.Right);
            Ui.Choose(form, "cmsDigitizerPBVector", "Remove Vector");
            Assert.Equal(new[] { "3 - 2" }, form.Vector.Select(v => v.name));
            Assert.Equal(new[] { "3 - 2" }, Ui.Get<ListBox>(form, "lbVectors").Items.Cast<string>());
        });
    }

    [Fact]
    public void ScaleBarTakesTwoClicksAndTheScaleBoxSetsItsLength()
    {
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            // Scale bar mode takes the bar's two end points from two clicks and draws the bar in
            // red; pixel (60, 140) lies midway along it.
            Ui.Click(form, "bPlotScalebar");
            Ui.ClickImage(form, 10, 140);
            Ui.ClickImage(form, 110, 140);
            var s = form.Sample[0];
            Assert.Equal(new[] { 10.0, 140, 110, 140 }, new[] { s.ScalebarX1, s.ScalebarY1, s.ScalebarX2, s.ScalebarY2 });
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Ui.Get<PictureBox>(form, "pbDigitizer").Image).GetPixel(60, 140).ToArgb());
            var box = Ui.Get<TextBox>(form, "tbScale");
            // The length is read when the box loses focus; "2,5" written with a comma is taken as
            // 2.5.
            box.Text = "2,5";
            Ui.Call(form, "tbScale_Leave", box, System.EventArgs.Empty);
            Assert.Equal(2.5, s.ScalebarLength);
            // Text that is not a number leaves the length as it was and writes the current length
            // back into the box, formatted for the current culture.
            box.Text = "two";
            Ui.Call(form, "tbScale_Leave", box, System.EventArgs.Empty);
            Assert.Equal(2.5, s.ScalebarLength);
            Assert.Equal(System.Convert.ToString(2.5), box.Text);
        });
    }

    [Fact]
    public void GuidelineJoinsTwoLandmarksWithTheCrossLineCount()
    {
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            Ui.Landmarks(form, 20, 20, 100, 40, 150, 120);
            // While the step count box is empty, guideline clicks produce no guideline.
            Ui.Get<TextBox>(form, "tbPlotGuideline").Text = "";
            // The first click picks landmark 2 at (150, 120); the second, on landmark 0, adds
            // nothing while the count box is empty.
            Ui.Click(form, "bPlotGuideline");
            Ui.ClickImage(form, 150, 120);
            Ui.ClickImage(form, 20, 20);
            Assert.Empty(form.Guideline);
            Ui.Get<TextBox>(form, "tbPlotGuideline").Text = "4";
            // The earlier pick of landmark 2 is still held, so a single click on landmark 0 now
            // completes a guideline from landmark 2 to landmark 0 with 4 steps.
            Ui.ClickImage(form, 20, 20);
            var g = form.Guideline.Single();
            Assert.Equal(new[] { 2, 0, 4 }, new[] { g.lm1, g.lm2, g.steps });
        });
    }

    [Fact]
    public void SampleListRenamesMovesImportsInapplicablesAndRemoves()
    {
        Ui.Run(form =>
        {
            // Data.Five opens samples alpha, beta, gamma, delta and eps, with vectors 1 - 2, 2 - 3
            // and 3 - 4.
            Data.Open(form, Data.Five());
            var list = Ui.Get<ListBox>(form, "lbSample1");
            // Typing a name renames the selected sample at once and refreshes its list label.
            Ui.Get<TextBox>(form, "tbSampleName").Text = "first";
            Assert.Equal("4 LM: first", list.Items[0]);
            // Vector 0 is forced inapplicable for sample 0, so that entry can be followed through
            // the moves below.
            form.Vector[0].forcedInappl.Add(0);
            list.SelectedIndex = 2;
            // Moving gamma up swaps it with beta, and the selection follows gamma to index 1.
            Ui.Click(form, "bMoveSampleUp");
            Assert.Equal(new[] { "first", "gamma", "beta" }, form.Sample.Take(3).Select(s => s.name));
            Assert.Equal(1, form.sel);
            list.SelectedIndex = 0;
            // Moving first down swaps it with gamma, and the forced entry moves from index 0 to 1
            // with it.
            Ui.Click(form, "bMoveSampleDown");
            Assert.Equal(new[] { "gamma", "first" }, form.Sample.Take(2).Select(s => s.name));
            Assert.Equal(new[] { 1 }, form.Vector[0].forcedInappl);
            // gamma takes first's forced inapplicable vectors.
            list.SelectedIndex = 0;
            // The right press picks item 1 as the source, while the selected sample at index 0
            // receives the entries.
            RightPress(form, "lbSample1", 1);
            Ui.Choose(form, "cmsLBSample1", "Import Inapplicables");
            Assert.Equal(new[] { 0, 1 }, form.Vector[0].forcedInappl.OrderBy(i => i));
            // Removing sample 1 drops its entry from forcedInappl and keeps the other samples in
            // their order.
            RightPress(form, "lbSample1", 1);
            Ui.Choose(form, "cmsLBSample1", "Remove Sample");
            Assert.Equal(new[] { "gamma", "beta", "delta", "eps" }, form.Sample.Select(s => s.name));
            Assert.Equal(new[] { 0 }, form.Vector[0].forcedInappl);
            Assert.Equal(4, list.Items.Count);
        });
    }

    [Fact]
    public void NewGroupIsAddedAssignedRenamedAndColoured()
    {
        Ui.Run(form =>
        {
            Ui.AddSample(form, "a.jpg");
            var combo = Ui.Get<ComboBox>(form, "comboBoxGroup");
            // The combo's last item is New group; committing it creates Group 1 ahead of that item
            // and assigns the selected sample to group 0.
            combo.SelectedIndex = combo.Items.Count - 1;
            Ui.Call(form, "comboBoxGroup_SelectionChangeCommitted", combo, System.EventArgs.Empty);
            Assert.Equal("Group 1", form.group.Single().name);
            Assert.Equal(new[] { "Group 1", "New group" }, combo.Items.Cast<string>());
            Assert.Equal(0, form.Sample[0].group);
            // Editing the combo text renames the selected sample's group.
            combo.Text = "Males";
            Ui.Call(form, "comboBoxGroup_TextUpdate", combo, System.EventArgs.Empty);
            Assert.Equal("Males", form.group[0].name);
            // The colour dialog is preset to blue and answered OK; the group takes that colour and
            // the button's image becomes a swatch of it.
            Ui.Get<ColorDialog>(form, "colorDialogSampleGroup").Color = Color.Blue;
            Ui.Answer("OK");
            Ui.Click(form, "bSelectSampleGroupColor");
            Assert.Equal(Color.Blue.ToArgb(), form.group[0].color.ToArgb());
            var swatch = (Bitmap)Ui.Get<Button>(form, "bSelectSampleGroupColor").Image;
            Assert.Equal(Color.Blue.ToArgb(), swatch.GetPixel(7, 10).ToArgb());
        });
    }

    [Fact]
    public void SamplesThatAreOnlySelectedStayOutOfTheNewGroup()
    {
        var path = Ui.Temp("grouped.vgm");
        // A base-format file with no group section and three samples of one landmark each.
        var lines = Data.File("#VGMA_v.0.2", null,
            new[] { Data.Sample("a", null, "10 20"), Data.Sample("b", null, "30 40"), Data.Sample("c", null, "50 60") }, new string[0][], null);
        Ui.Run(form =>
        {
            Data.Open(form, lines);
            var list = Ui.Get<ListBox>(form, "lbSample1");
            // Selecting 1, then 2, then 0 leaves only a selected when the group is made.
            list.SelectedIndex = 1;
            list.SelectedIndex = 2;
            list.SelectedIndex = 0;
            var combo = Ui.Get<ComboBox>(form, "comboBoxGroup");
            combo.SelectedIndex = combo.Items.Count - 1;
            Ui.Call(form, "comboBoxGroup_SelectionChangeCommitted", combo, System.EventArgs.Empty);
            Assert.Equal("Group 1", form.group.Single().name);
            // Save as writes the dataset to a real path, so the group indices can be read back
            // from the file.
            Ui.Answer("Save|" + path);
            Ui.Get<ToolStripMenuItem>(form, "saveAsToolStripMenuItem").PerformClick();
        });
        var saved = File.ReadAllLines(path);
        // The test reads each sample's group three lines after its name. a is in group 0, while b
        // and c stay at -1, so samples that were selected earlier did not join the group.
        Assert.Equal(new[] { "0", "-1", "-1" }, new[] { "a", "b", "c" }.Select(name => saved[Array.IndexOf(saved, name) + 3]));
    }

    [Fact]
    public void VectorListSelectsRenamesAndSetsNormalInapplicableAndRemove()
    {
        Ui.Run(form =>
        {
            Data.Open(form, Data.Five());
            var list = Ui.Get<ListBox>(form, "lbVectors");
            var name = Ui.Get<TextBox>(form, "tbVectorName");
            // Selecting a vector sets vectorSel and shows the vector's name for editing.
            list.SelectedIndex = 1;
            Assert.Equal(1, form.vectorSel);
            Assert.Equal("2 - 3", name.Text);
            // The new name is applied when the box loses focus, to both the vector and its list
            // entry.
            name.Text = "jaw";
            Ui.Call(form, "tbVectorName_Leave", name, System.EventArgs.Empty);
            Assert.Equal("jaw", form.Vector[1].name);
            Assert.Equal("jaw", list.Items[1]);
            // The vector list menu acts on the right-pressed item: Inapplicable forces it for the
            // selected sample 0, and Normal clears that entry.
            RightPress(form, "lbVectors", 2);
            Ui.Choose(form, "cmsLBVectors1", "Inapplicable");
            Assert.Equal(new[] { 0 }, form.Vector[2].forcedInappl);
            Assert.Equal("3 - 4: Inapplicable", list.Items[2]);
            RightPress(form, "lbVectors", 2);
            Ui.Choose(form, "cmsLBVectors1", "Normal");
            Assert.Empty(form.Vector[2].forcedInappl);
            // Remove on item 0 deletes 1 - 2, which leaves the renamed vector first.
            RightPress(form, "lbVectors", 0);
            Ui.Choose(form, "cmsLBVectors1", "Remove");
            Assert.Equal(new[] { "jaw", "3 - 4" }, form.Vector.Select(v => v.name));
            // A right-click below the last vector chooses none.
            Ui.Call(form, "lbVectors_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, 5, list.Height - 3, 0));
            // With no vector chosen, Remove changes nothing.
            Ui.Choose(form, "cmsLBVectors1", "Remove");
            Assert.Equal(2, form.Vector.Count);
        });
    }
}
