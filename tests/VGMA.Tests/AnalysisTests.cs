/*
 * xUnit tests that drive Form1's Analyze command and its result pages, mostly on the five-sample
 * dataset from Data.Five opened through File > Open. A test first loads data and clicks bAnalyze,
 * which fills form.Sample shapes, form.Vector values and form.pairVectors. Later steps select a
 * tab, change controls or call handlers by name, then compare drawn pixels, grid cells and stored
 * numbers with values worked out from those same fields. Ui.Answer is called before each step that
 * raises a dialog, with the reply that step needs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VGMA_v._0._2;
using Xunit;

public class AnalysisTests
{
    /// <summary>
    /// Returns the names of tabControl1's pages in order, so a test can see which result tabs
    /// Analyze added.
    /// </summary>
    static string[] Tabs(Form1 form)
    {
        return Ui.Get<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
    }

    /// <summary>
    /// Shared start for most tests, leaving Sample, Vector and pairVectors filled for the
    /// five-sample set.
    /// </summary>
    static void Analyze(Form1 form)
    {
        Data.Open(form, Data.Five());
        Ui.Click(form, "bAnalyze");
    }

    static void Show(Form1 form, string tab)
    {
        Ui.Get<TabControl>(form, "tabControl1").SelectedTab = Ui.Get<TabPage>(form, tab);
        // Lets the window messages queued by the tab change run before the test reads that page's
        // controls.
        Application.DoEvents();
    }

    [Fact]
    public void AnalyzeRefusesNoSamplesNoLandmarksAndUnequalCounts()
    {
        // The three refusals come in order: no samples, samples without landmarks, then a with two
        // points and b with one.
        Ui.Run(form =>
        {
            Ui.Answer("OK");
            Ui.Click(form, "bAnalyze");
            Ui.AddSample(form, "a.jpg");
            Ui.Answer("OK");
            Ui.Click(form, "bAnalyze");
            Ui.Landmarks(form, 20, 20, 60, 20);
            Ui.AddSample(form, "b.jpg");
            Ui.Landmarks(form, 20, 20);
            Ui.Answer("OK");
            Ui.Click(form, "bAnalyze");
            Assert.Equal(new[] { "No samples in active dataset!", "No landmarks in active dataset!", "All samples must have the same number of landmarks!" }, Ui.Messages);
            // No analysis passed its checks, so only the digitizer tab is present.
            Assert.Equal(new[] { "tpDigitizer" }, Tabs(form));
        });
    }

    [Fact]
    public void AnalyzeSuperimposesTheShapesAndShowsTheResultTabs()
    {
        Ui.Run(form =>
        {
            Analyze(form);
            Assert.Equal(new[] { "tpDigitizer", "tpVectorComparison", "tpPairwiseAnalysis", "tpNexus" }, Tabs(form));
            // beta is a turned, enlarged and moved copy of alpha: both end on one shape.
            for (int j = 0; j < 4; j++)
            {
                Assert.Equal(form.Sample[0].Xshape[j], form.Sample[1].Xshape[j], 6);
                Assert.Equal(form.Sample[0].Yshape[j], form.Sample[1].Yshape[j], 6);
            }
            // The superimposed shapes are scaled so the largest absolute coordinate over all
            // samples is 500.
            Assert.Equal(500, form.Sample.Max(s => s.Xshape.Concat(s.Yshape).Max(Math.Abs)), 6);
            var v = form.Vector[0];
            // Vector 0 joins landmarks 1 and 2, so gamma's scalar is the plain distance between
            // its first two shape points.
            Assert.Equal(Math.Sqrt(Math.Pow(form.Sample[2].Xshape[1] - form.Sample[2].Xshape[0], 2) + Math.Pow(form.Sample[2].Yshape[1] - form.Sample[2].Yshape[0], 2)), v.scalar[2], 9);
            Assert.Equal(v.scalar[0], v.scalar[1], 6);
            // Vector 2 joins landmarks 3 and 4; delta's missing landmark 4 gives scalar -2 and
            // eps's inapplicable landmark 3 gives -1.
            Assert.Equal(-2, form.Vector[2].scalar[3]);
            Assert.Equal(-1, form.Vector[2].scalar[4]);
            // Vector 1 uses eps's inapplicable landmark 3, so its angle there is -10.
            Assert.Equal(-10, form.Vector[1].angle[4]);
            Assert.Equal(v.scalar.Max(), v.maxS);
            // Three vectors give three pairs: (0,1), (0,2) and (1,2).
            Assert.Equal(3, form.pairVectors.Count);
            var pair = form.pairVectors[0];
            // Pair 0 pairs vectors 0 and 1; eps is unusable on vector 1, leaving 4 of the 5
            // samples.
            Assert.Equal(4, pair.n);
            Assert.Equal(v.scalar[2] / form.Vector[1].scalar[2], pair.scalarRatio[2], 9);
            Assert.Equal("3", Ui.Get<TextBox>(form, "tbNCharAppl").Text);
            Assert.Equal("3", Ui.Get<TextBox>(form, "tbNCharPVec").Text);
            Assert.Equal("2", Ui.Get<TextBox>(form, "tbPlotAllCols").Text);
            // A second analysis gives the same scale: beta was photographed 1.5 times larger.
            Ui.Click(form, "bAnalyze");
            // Alpha needs 1.5 times beta's scale factor to reach the common size.
            Assert.Equal(1.5, form.Sample[0].resize / form.Sample[1].resize, 9);
        });
    }

    [Fact]
    public void AnalyzeWithShowAlignedShapesOpensTheirWindow()
    {
        Ui.Run(form =>
        {
            Data.Open(form, Data.Five());
            // With cbDebW checked, Analyze also opens a Form2 window holding the aligned shapes.
            Ui.Get<CheckBox>(form, "cbDebW").Checked = true;
            Ui.Click(form, "bAnalyze");
            var shapes = Application.OpenForms.OfType<Form2>().Single();
            Ui.Call(shapes, "Form2_Activated", shapes, EventArgs.Empty);
            var image = (Bitmap)Ui.Get<PictureBox>(shapes, "pictureBox1").Image;
            Assert.Equal(new Size(3000, 2000), image.Size);
            // eps (the fifth sample, second row) has its first landmark drawn red.
            var s = form.Sample[4];
            // The drawing's origin sits at (1500, 1500), and the red pixel lies 5 px left of the
            // rounded landmark.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(1500 + (int)Math.Round(s.Xshape[0]) - 5, 1500 + (int)Math.Round(s.Yshape[0])).ToArgb());
            // The next activation frees the last drawing; with no samples left it draws none.
            Ui.Call(shapes, "Form2_Activated", shapes, EventArgs.Empty);
            // Reading Width of a disposed Bitmap throws ArgumentException, which shows the earlier
            // image was freed.
            Assert.Throws<ArgumentException>(() => image.Width);
            Ui.Answer("No");
            Ui.Get<ToolStripMenuItem>(form, "newToolStripMenuItem").PerformClick();
            // Run after New has emptied the dataset, so drawing must cope with zero samples.
            Ui.Call(shapes, "Form2_Activated", shapes, EventArgs.Empty);
            shapes.Close();
        });
    }

    [Fact]
    public void VectorComparisonRedrawsForTheChosenSampleRotationAndZoom()
    {
        Ui.Run(form =>
        {
            Analyze(form);
            Show(form, "tpVectorComparison");
            var list = Ui.Get<ListBox>(form, "lbSample2");
            var picture = Ui.Get<PictureBox>(form, "pbVectorComp");
            Assert.Equal(5, list.Items.Count);
            list.SelectedIndex = 2;
            Ui.Call(form, "lbSample2_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // The click on list item 2 makes sample 2 the selected one.
            Assert.Equal(2, form.sel);
            Assert.Equal(picture.Size, picture.Image.Size);
            var before = picture.Image;
            var rotate = Ui.Get<TrackBar>(form, "trackBarRotate");
            rotate.Value = 90;
            Ui.Call(form, "trackBarRotate_Scroll", rotate, EventArgs.Empty);
            var s = form.Sample[2];
            // A 90-degree turn maps (x, y) to (-y, x): a shape point (3, 4) becomes (-4, 3).
            Assert.Equal(-s.Yshape[1], s.Xtrans[1], 6);
            Assert.Equal(s.Xshape[1], s.Ytrans[1], 6);
            var zoom = Ui.Get<TrackBar>(form, "trackBarZoom");
            zoom.Value = 100;
            Ui.Call(form, "trackBarZoom_Scroll", zoom, EventArgs.Empty);
            // At trackbar value 100 the zoom factor is 10, applied on top of the 90-degree turn.
            Assert.Equal(10, form.f3Zoom, 9);
            Assert.Equal(-10 * s.Yshape[1], s.Xtrans[1], 6);
            // A new Image object shows the picture was redrawn rather than edited in place.
            Assert.NotSame(before, picture.Image);
            // A landmark drawn from Xtrans/Ytrans: its circle passes 6 px right of the point.
            form.f3Zoom = 0.5;
            // Setting f3Zoom directly skips the trackbar, so the transform is recomputed by
            // calling ShapeTransformation.
            Ui.Call(form, "ShapeTransformation");
            Ui.Get<CheckBox>(form, "cbVect2").Checked = false;
            var image = (Bitmap)picture.Image;
            // The image centre is the shape origin; the circle's edge lies 6 px right of the
            // landmark.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(image.Width / 2 + (int)Math.Round(s.Xtrans[0]) + 6, image.Height / 2 + (int)Math.Round(s.Ytrans[0])).ToArgb());
        });
    }

    [Fact]
    public void PlotAllDrawsOneCellPerSampleAndSavesAJpeg()
    {
        var path = Ui.Temp("all.jpg");
        Ui.Run(form =>
        {
            Analyze(form);
            Show(form, "tpVectorComparison");
            Ui.Get<TextBox>(form, "tbResolution").Text = "300";
            Ui.Get<TextBox>(form, "tbPlotAllCols").Text = "";
            Ui.Click(form, "bPlotAll");
            // An empty column count opens no plot window.
            Assert.Empty(Application.OpenForms.OfType<FormPlotAll>());
            Ui.Get<TextBox>(form, "tbPlotAllCols").Text = "3";
            Ui.Click(form, "bPlotAll");
            var plot = Application.OpenForms.OfType<FormPlotAll>().Single();
            // With no window manager on the display, the window is activated by hand.
            Ui.Call(plot, "FormPlotAll_Activated", plot, EventArgs.Empty);
            var picture = Ui.Get<PictureBox>(plot, "pictureBox1");
            // Five samples in 3 columns need 2 rows; at 300 px a cell that gives 3 x 300 by 2 x
            // 300 = 900 x 600.
            Assert.Equal(new Size(900, 600), picture.Image.Size);
            // The Save reply carries the path the save dialog should return.
            Ui.Answer("Save|" + path);
            Ui.Get<ToolStripMenuItem>(plot, "saveImageAsToolStripMenuItem").PerformClick();
            Ui.Answer("No");
            Ui.Get<ToolStripMenuItem>(form, "newToolStripMenuItem").PerformClick();
            Ui.Call(plot, "FormPlotAll_Activated", plot, EventArgs.Empty);
            plot.Close();
        });
        // The file is checked after Ui.Run returns, so the test reads only what was written to
        // disk.
        using (var saved = Image.FromFile(path))
        {
            Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg, saved.RawFormat);
            Assert.Equal(new Size(900, 600), saved.Size);
        }
    }

    [Fact]
    public void PairwiseTableFillsTheColumnsOfEachMode()
    {
        Ui.Run(form =>
        {
            Analyze(form);
            Show(form, "tpPairwiseAnalysis");
            var grid = Ui.Get<DataGridView>(form, "dgwPairwise");
            Func<string[]> columns = () => grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray();
            Assert.Equal(new[] { "ID", "Vector 1", "Vector 2", "N", "Min", "Max", "Max/Min", "Pears" }, columns());
            // One row per pair, three in all.
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(Math.Round(form.pairVectors[0].scalarRmin, 3), (double)grid.Rows[0].Cells["Min"].Value);
            Ui.Click(form, "bPairwiseAngles");
            Assert.Equal(new[] { "ID", "Vector 1", "Vector 2", "N", "Min", "Max", "Rng", "SD", "Rng / SD" }, columns());
            // anglRng is kept in radians; the grid shows degrees rounded to 3 places, so 0.1 rad
            // shows as 5.73.
            Assert.Equal(Math.Round(form.pairVectors[0].anglRng * 180 / Math.PI, 3), (double)grid.Rows[0].Cells["Rng"].Value);
            // Rng / SD uses the radian values directly, since the ratio has no unit.
            Assert.Equal(Math.Round(form.pairVectors[0].anglRng / form.pairVectors[0].anglSD, 3), (double)grid.Rows[0].Cells["Rng / SD"].Value);
            Ui.Click(form, "bPairwiseVectors");
            Assert.Equal(11, columns().Length);
            Assert.Equal("Max / Min / SD", columns()[10]);
            Ui.Get<CheckBox>(form, "cbShowAllValues").Checked = true;
            Ui.Click(form, "bPairwiseVectors");
            // cbShowAllValues adds one column per sample, named 1 to 5 after column 10.
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, columns().Skip(11));
            // Row 1 is the pair of vectors 0 and 2, and delta (column 4) keeps vector 2's
            // missing-value code -2.
            Assert.Equal(-2.0, (double)grid.Rows[1].Cells["4"].Value);
            // The active mode's button is marked dark gray.
            Assert.Equal(Color.DarkGray, Ui.Get<Button>(form, "bPairwiseVectors").BackColor);
        });
    }

    [Fact]
    public void PairPreviewDrawsTheChosenSamplesAndThePairPlotInEachMode()
    {
        Ui.Run(form =>
        {
            Analyze(form);
            Show(form, "tpPairwiseAnalysis");
            var grid = Ui.Get<DataGridView>(form, "dgwPairwise");
            var plot = Ui.Get<PictureBox>(form, "pbPairCorrPlot");
            foreach (var mode in new[] { "bPairwiseScalars", "bPairwiseAngles", "bPairwiseVectors" })
            {
                Ui.Click(form, mode);
                // Clearing the image first proves the cell click redraws the plot.
                plot.Image = null;
                // Column 1 of row 0 picks the first pair.
                Ui.Call(form, "dgwPairwise_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(1, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                Assert.Equal(plot.Size, plot.Image.Size);
                // alpha's point (red, its group's colour) lies where its values fall in the plot.
                var pair = form.pairVectors[0];
                // The plot keeps a 30 px margin on every side, hence width minus 60 and the offset
                // of 30.
                double w = plot.Width - 60, h = plot.Height - 60, x, y;
                if (mode == "bPairwiseAngles")
                {
                    double angle = form.Vector[pair.v2].angle[0] - form.Vector[pair.v1].angle[0];
                    // Angle mode places the point on an ellipse by the angle difference; a
                    // difference of 0 puts it at (w, h/2).
                    x = w / 2 * (1 + Math.Cos(angle));
                    y = h / 2 * (1 + Math.Sin(angle));
                }
                else if (mode == "bPairwiseVectors")
                {
                    // The axis ranges are widened to include zero: a minimum above 0 becomes 0 and
                    // a maximum below 0 becomes 0.
                    double xMin = Math.Min(pair.vDiffXappl.Min(), 0), yMin = Math.Min(pair.vDiffYappl.Min(), 0);
                    x = w * (pair.vDiffX[0] - xMin) / (Math.Max(pair.vDiffXappl.Max(), 0) - xMin);
                    y = h * (pair.vDiffY[0] - yMin) / (Math.Max(pair.vDiffYappl.Max(), 0) - yMin);
                }
                else continue;
                var image = (Bitmap)plot.Image;
                // A 7 x 7 window around the expected point allows for rounding in the drawing.
                Assert.Contains(Color.Red.ToArgb(), Enumerable.Range(-3, 7).SelectMany(dx => Enumerable.Range(-3, 7).Select(dy => image.GetPixel((int)(30 + x) + dx, (int)(30 + y) + dy).ToArgb())));
            }
            for (int i = 1; i <= 5; i++)
            {
                var box = Ui.Get<PictureBox>(form, "pbPairDraw" + i);
                Assert.Equal(box.Size, box.Image.Size);
                // Preview box i shows sample i - 1 by default.
                Assert.Equal(i - 1, Ui.Get<ComboBox>(form, "comboBoxPairDraw" + i).SelectedIndex);
            }
            // The pair's two vectors are drawn red, the others gray.
            var first = (Bitmap)Ui.Get<PictureBox>(form, "pbPairDraw1").Image;
            var pixels = Enumerable.Range(0, first.Width).SelectMany(x => Enumerable.Range(0, first.Height).Select(y => first.GetPixel(x, y).ToArgb())).ToList();
            Assert.Contains(Color.Red.ToArgb(), pixels);
            Assert.Contains(Color.Gray.ToArgb(), pixels);
        });
    }

    [Fact]
    public void PairPreviewWithThreeSamplesLeavesTheUnchosenBoxesEmpty()
    {
        // Three samples of three landmarks with two vectors, and empty groups and guidelines.
        var lines = Data.File("#VGMA_v.0.2.2", new string[0],
            new[] { Data.Sample("a", -1, "100 100", "300 120", "280 250"), Data.Sample("b", -1, "90 100", "310 130", "290 240"), Data.Sample("c", -1, "110 90", "290 120", "270 260") },
            new[] { Data.Vector("1 - 2", 0, 1), Data.Vector("2 - 3", 1, 2) }, new string[0]);
        Ui.Run(form =>
        {
            Data.Open(form, lines);
            Ui.Click(form, "bAnalyze");
            Show(form, "tpPairwiseAnalysis");
            var plot = Ui.Get<PictureBox>(form, "pbPairCorrPlot");
            Ui.Call(form, "dgwPairwise_CellMouseClick", Ui.Get<DataGridView>(form, "dgwPairwise"), new DataGridViewCellMouseEventArgs(1, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            Assert.Equal(plot.Size, plot.Image.Size);
            for (int i = 1; i <= 5; i++)
            {
                var box = Ui.Get<PictureBox>(form, "pbPairDraw" + i);
                // Only three samples exist, so boxes 4 and 5 stay without an image.
                if (i <= 3) Assert.Equal(box.Size, box.Image.Size);
                else Assert.Null(box.Image);
            }
        });
    }
}
