/*
 * Loads and displays the digitizing project: a saved .vgm text file or a newly picked photo
 * becomes entries in the shared Sample, Vector, group and Guideline lists. The current sample is
 * chosen by sel, and all drawing code reads Sample[sel]. Loading and image insertion both finish
 * with the same chain: Refresh_lbSample, then FindInapplicableVectors (which ends in
 * Refresh_lbVectors), then a redraw through RefreshImage1 or SelChanged. The vector status lists
 * that FindInapplicableVectors rebuilds are what the vector list labels and the vector colours on
 * the canvas depend on. FindNearestLM and FindNearestVector turn a click in unscaled image
 * coordinates into an index, or -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VGMA_v._0._2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads a .vgm project chosen by the user. The first line is a version tag and picks one
        /// of three line-by-line layouts; any other first line is rejected with a message. Each
        /// value sits on its own line, in a fixed order.
        /// </summary>
        public void OpenFile()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // Only files with a .vgm extension are listed unless the user switches to the
                // second, catch-all filter.
                ofd.Filter = "VGMA v.0.2 files (*.vgm)|*.vgm|All files (*.*)|*.*";
                ofd.FilterIndex = 0;
                ofd.RestoreDirectory = true;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    currentFileName = ofd.FileName;
                    // Stripping the bare file name from the full path leaves the folder with its
                    // trailing separator, so "C:\proj\a.vgm" gives "C:\proj\". Image names can
                    // then be appended directly, as dirpath + imagefile does below.
                    currentFileDir = currentFileName.Replace(ofd.SafeFileName, "");

                    string dirpath = ofd.FileName.Replace(ofd.SafeFileName, "");

                    // The reader is closed once the switch below has read the file, so that it can
                    // be saved over.
                    StreamReader sr = new StreamReader(ofd.FileName);
                    // ReadLine returns null on an empty file, which matches no case and falls to
                    // the default message.
                    string VGMAVer = sr.ReadLine();

                    switch (VGMAVer)
                    {
                        // v0.2 layout: sample count; then for each sample its name, image path,
                        // image file name, four scale-bar coordinates, scale-bar length, zoom,
                        // horizontal and vertical scroll, and landmark count followed by four
                        // lines per landmark; then the vector count and each vector's name, two
                        // landmark indices, and forced-inapplicable count with that many sample
                        // indices.
                        case "#VGMA_v.0.2":                            
                                try
                                {
                                    // Convert.ToInt32 on a null string returns 0, so a file that
                                    // ends early does not throw here; the loops just read fewer
                                    // items.
                                    int spNum = Convert.ToInt32(sr.ReadLine());
                                    // Every sample object is created before any is filled, so
                                    // Sample[i] below refers to entries that already exist.
                                    for (int i = 0; i < spNum; i++)
                                    {
                                        Sample.Add(new SampleClass());
                                    }
                                    for (int i = 0; i < spNum; i++)
                                    {
                                        Sample[i].name = sr.ReadLine();

                                        // Try to open image from specified path (usually in project folder)
                                        // if not working, try to look in project folder
                                        // and if not working, no photo.
                                        
                                        string path = sr.ReadLine();
                                        string imagefile = sr.ReadLine();
                                        // File.Exists returns false for a null or invalid path
                                        // rather than throwing, so a missing line simply falls
                                        // through to the next case.
                                        if (File.Exists(path))
                                        {                                            
                                            Sample[i].path = path;
                                            Sample[i].imageFileName = imagefile;
                                        }
                                        else if (File.Exists(dirpath + imagefile))
                                        {
                                            // Fallback for a project folder that has been moved:
                                            // the stored bare file name is looked up next to the
                                            // .vgm file.
                                            Sample[i].path = dirpath + imagefile;
                                            Sample[i].imageFileName = imagefile;
                                        }
                                        else
                                        {
                                            // With a null path, RefreshImage1 draws on a blank
                                            // canvas sized from the landmarks. The file name is
                                            // kept anyway, so it is still available after loading.
                                            Sample[i].path = null;
                                            Sample[i].imageFileName = imagefile;
                                        }
                                        // Every floating-point field is parsed with the nfi format
                                        // provider, so the decimal separator in the file must
                                        // match it.
                                        Sample[i].ScalebarX1 = Convert.ToDouble(sr.ReadLine(), nfi);
                                        Sample[i].ScalebarY1 = Convert.ToDouble(sr.ReadLine(), nfi);
                                        Sample[i].ScalebarX2 = Convert.ToDouble(sr.ReadLine(), nfi);
                                        Sample[i].ScalebarY2 = Convert.ToDouble(sr.ReadLine(), nfi);
                                        Sample[i].ScalebarLength = Convert.ToDouble(sr.ReadLine(), nfi);
                                        Sample[i].Panel1Zoom = Convert.ToDouble(sr.ReadLine(), nfi);
                                        Sample[i].Panel1HorScroll = Convert.ToInt32(sr.ReadLine(), nfi);
                                        Sample[i].Panel1VerScroll = Convert.ToInt32(sr.ReadLine(), nfi);
                                        // Landmark indices are zero-based here; the canvas and
                                        // list show them as i + 1.
                                        int lmNum = Convert.ToInt32(sr.ReadLine());
                                        for (int j = 0; j < lmNum; j++)
                                        {
                                            // The four per-landmark lists grow together, so index
                                            // j means the same landmark in Xdig, Ydig, missing and
                                            // inapplicable. Drawing and vector checks index all
                                            // four with one number.
                                            Sample[i].Xdig.Add(0);
                                            Sample[i].Ydig.Add(0);
                                            Sample[i].missing.Add(false);
                                            Sample[i].inapplicable.Add(false);
                                            Sample[i].Xdig[j] = Convert.ToDouble(sr.ReadLine(), nfi);
                                            Sample[i].Ydig[j] = Convert.ToDouble(sr.ReadLine(), nfi);
                                            // Convert.ToBoolean accepts the text "True" or "False"
                                            // in any letter case; any other text throws and ends
                                            // the load in the catch.
                                            Sample[i].missing[j] = Convert.ToBoolean(sr.ReadLine(), nfi);
                                            Sample[i].inapplicable[j] = Convert.ToBoolean(sr.ReadLine(), nfi);
                                        }
                                    }
                                    int vectorNum = Convert.ToInt32(sr.ReadLine());
                                    for (int i = 0; i < vectorNum; i++)
                                    {
                                        // Vector[i] and Vector[Vector.Count - 1] both name the
                                        // vector just added only while the list started empty.
                                        Vector.Add(new VectorClass());
                                        Vector[i].name = sr.ReadLine();
                                        Vector[i].lm1 = Convert.ToInt32(sr.ReadLine());
                                        Vector[i].lm2 = Convert.ToInt32(sr.ReadLine());
                                        int inappllmNum = Convert.ToInt32(sr.ReadLine());
                                        for (int j = 0; j < inappllmNum; j++)
                                        {
                                            Vector[Vector.Count - 1].forcedInappl.Add(0);
                                            // forcedInappl holds sample indices. OpenImage shifts
                                            // them when a sample is inserted, and
                                            // FindInapplicableVectors copies them into the
                                            // inapplicable list.
                                            Vector[Vector.Count - 1].forcedInappl[Vector[Vector.Count - 1].forcedInappl.Count - 1] = Convert.ToInt32(sr.ReadLine());
                                        }
                                    }
                                    // Order matters here. Refresh_lbSample selects index 0.
                                    // FindInapplicableVectors must fill the vectors' missing and
                                    // inapplicable lists before RefreshImage1 reads them to colour
                                    // vectors.
                                    vectorSel = 0;
                                    sel = 0;
                                    Refresh_lbSample();
                                    FindInapplicableVectors();
                                    RefreshImage1();
                                    toolStripStatusLabel1.Text = DateTime.Now.ToString() + ": VGMA v.0.2 file loaded successfully";    
                                }
                                catch (Exception)
                                {
                                    // A parse failure stops reading at that point. Objects already
                                    // added to Sample or Vector stay in their lists.
                                    MessageBox.Show("Error reading VGMA v.0.2 file!");
                                }
                            break;
                        // v0.2.1 puts a group block before the samples (a count, then a name and a
                        // colour for each group). It also stores each sample's group index right
                        // after the image file name; everything else matches v0.2.
                        case "#VGMA_v.0.2.1":
                            try
                            {
                                // This version has SampleGroupClass information
                                int groupNum = Convert.ToInt32(sr.ReadLine());
                                for (int i = 0; i < groupNum; i++)
                                {
                                    group.Add(new SampleGroupClass());
                                    group[i].name = sr.ReadLine();
                                    // The colour is stored as one signed 32-bit ARGB integer,
                                    // which Color.FromArgb unpacks. For example, -65536 is opaque
                                    // red.
                                    group[i].color = Color.FromArgb(Convert.ToInt32(sr.ReadLine()));
                                }

                                int spNum = Convert.ToInt32(sr.ReadLine());
                                for (int i = 0; i < spNum; i++)
                                {
                                    Sample.Add(new SampleClass());
                                }
                                for (int i = 0; i < spNum; i++)
                                {
                                    Sample[i].name = sr.ReadLine();

                                    // Try to open image from specified path (usually in project folder)
                                    // if not working, try to look in project folder
                                    // and if not working, no photo.

                                    string path = sr.ReadLine();
                                    string imagefile = sr.ReadLine();
                                    if (File.Exists(path))
                                    {
                                        Sample[i].path = path;
                                        Sample[i].imageFileName = imagefile;
                                    }
                                    else if (File.Exists(dirpath + imagefile))
                                    {
                                        Sample[i].path = dirpath + imagefile;
                                        Sample[i].imageFileName = imagefile;
                                    }
                                    else
                                    {
                                        Sample[i].path = null;
                                        Sample[i].imageFileName = imagefile;
                                    }

                                    // Reading group of specimen group and actual data
                                    Sample[i].group = Convert.ToInt32(sr.ReadLine());
                                    Sample[i].ScalebarX1 = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].ScalebarY1 = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].ScalebarX2 = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].ScalebarY2 = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].ScalebarLength = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].Panel1Zoom = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].Panel1HorScroll = Convert.ToInt32(sr.ReadLine(), nfi);
                                    Sample[i].Panel1VerScroll = Convert.ToInt32(sr.ReadLine(), nfi);
                                    int lmNum = Convert.ToInt32(sr.ReadLine());
                                    for (int j = 0; j < lmNum; j++)
                                    {
                                        Sample[i].Xdig.Add(0);
                                        Sample[i].Ydig.Add(0);
                                        Sample[i].missing.Add(false);
                                        Sample[i].inapplicable.Add(false);
                                        Sample[i].Xdig[j] = Convert.ToDouble(sr.ReadLine(), nfi);
                                        Sample[i].Ydig[j] = Convert.ToDouble(sr.ReadLine(), nfi);
                                        Sample[i].missing[j] = Convert.ToBoolean(sr.ReadLine(), nfi);
                                        Sample[i].inapplicable[j] = Convert.ToBoolean(sr.ReadLine(), nfi);
                                    }
                                }
                                // Reading vectors
                                int vectorNum = Convert.ToInt32(sr.ReadLine());
                                for (int i = 0; i < vectorNum; i++)
                                {
                                    Vector.Add(new VectorClass());
                                    Vector[i].name = sr.ReadLine();
                                    Vector[i].lm1 = Convert.ToInt32(sr.ReadLine());
                                    Vector[i].lm2 = Convert.ToInt32(sr.ReadLine());
                                    int inappllmNum = Convert.ToInt32(sr.ReadLine());
                                    for (int j = 0; j < inappllmNum; j++)
                                    {
                                        Vector[Vector.Count - 1].forcedInappl.Add(0);
                                        Vector[Vector.Count - 1].forcedInappl[Vector[Vector.Count - 1].forcedInappl.Count - 1] = Convert.ToInt32(sr.ReadLine());
                                    }
                                }
                                vectorSel = 0;
                                sel = 0;
                                Refresh_lbSample();
                                FindInapplicableVectors();
                                RefreshImage1();
                                toolStripStatusLabel1.Text = DateTime.Now.ToString() + ": VGMA v.0.2.1 file loaded successfully";
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Error reading VGMA v.0.2.1 file!");
                            }

                            break;
                        // v0.2.2 is v0.2.1 plus a guideline block after the vectors: a count, then
                        // for each guideline two landmark indices and a step count.
                        case "#VGMA_v.0.2.2":
                            try
                            {
                                // This version has SampleGroupClass information
                                int groupNum = Convert.ToInt32(sr.ReadLine());
                                for (int i = 0; i < groupNum; i++)
                                {
                                    group.Add(new SampleGroupClass());
                                    group[i].name = sr.ReadLine();
                                    group[i].color = Color.FromArgb(Convert.ToInt32(sr.ReadLine()));
                                }

                                int spNum = Convert.ToInt32(sr.ReadLine());
                                for (int i = 0; i < spNum; i++)
                                {
                                    Sample.Add(new SampleClass());
                                }
                                for (int i = 0; i < spNum; i++)
                                {
                                    Sample[i].name = sr.ReadLine();

                                    // Try to open image from specified path (usually in project folder)
                                    // if not working, try to look in project folder
                                    // and if not working, no photo.

                                    string path = sr.ReadLine();
                                    string imagefile = sr.ReadLine();
                                    if (File.Exists(path))
                                    {
                                        Sample[i].path = path;
                                        Sample[i].imageFileName = imagefile;
                                    }
                                    else if (File.Exists(dirpath + imagefile))
                                    {
                                        Sample[i].path = dirpath + imagefile;
                                        Sample[i].imageFileName = imagefile;
                                    }
                                    else
                                    {
                                        Sample[i].path = null;
                                        Sample[i].imageFileName = imagefile;
                                    }

                                    // Reading group of specimen group and actual data
                                    Sample[i].group = Convert.ToInt32(sr.ReadLine());
                                    Sample[i].ScalebarX1 = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].ScalebarY1 = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].ScalebarX2 = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].ScalebarY2 = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].ScalebarLength = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].Panel1Zoom = Convert.ToDouble(sr.ReadLine(), nfi);
                                    Sample[i].Panel1HorScroll = Convert.ToInt32(sr.ReadLine(), nfi);
                                    Sample[i].Panel1VerScroll = Convert.ToInt32(sr.ReadLine(), nfi);
                                    int lmNum = Convert.ToInt32(sr.ReadLine());
                                    for (int j = 0; j < lmNum; j++)
                                    {
                                        Sample[i].Xdig.Add(0);
                                        Sample[i].Ydig.Add(0);
                                        Sample[i].missing.Add(false);
                                        Sample[i].inapplicable.Add(false);
                                        Sample[i].Xdig[j] = Convert.ToDouble(sr.ReadLine(), nfi);
                                        Sample[i].Ydig[j] = Convert.ToDouble(sr.ReadLine(), nfi);
                                        Sample[i].missing[j] = Convert.ToBoolean(sr.ReadLine(), nfi);
                                        Sample[i].inapplicable[j] = Convert.ToBoolean(sr.ReadLine(), nfi);
                                    }
                                }
                                // Reading vectors
                                int vectorNum = Convert.ToInt32(sr.ReadLine());
                                for (int i = 0; i < vectorNum; i++)
                                {
                                    Vector.Add(new VectorClass());
                                    Vector[i].name = sr.ReadLine();
                                    Vector[i].lm1 = Convert.ToInt32(sr.ReadLine());
                                    Vector[i].lm2 = Convert.ToInt32(sr.ReadLine());
                                    int inappllmNum = Convert.ToInt32(sr.ReadLine());
                                    for (int j = 0; j < inappllmNum; j++)
                                    {
                                        Vector[Vector.Count - 1].forcedInappl.Add(0);
                                        Vector[Vector.Count - 1].forcedInappl[Vector[Vector.Count - 1].forcedInappl.Count - 1] = Convert.ToInt32(sr.ReadLine());
                                    }
                                }
                                // Older versions never reach this block, so their projects load
                                // with no guidelines added.
                                int guidelineNum = Convert.ToInt32(sr.ReadLine());
                                for (int i = 0; i < guidelineNum; i++)
                                {
                                    Guideline.Add(new GuidelineClass());
                                    Guideline[i].lm1 = Convert.ToInt32(sr.ReadLine());
                                    Guideline[i].lm2 = Convert.ToInt32(sr.ReadLine());
                                    // steps is the number of crossbars drawn between the two
                                    // landmarks; zero or less draws only the connecting line.
                                    Guideline[i].steps = Convert.ToInt32(sr.ReadLine());
                                }
                                // Same refresh order as the other versions; the guidelines just
                                // loaded are drawn by RefreshImage1 when cbGuidelines is checked.
                                vectorSel = 0;
                                sel = 0;
                                Refresh_lbSample();
                                FindInapplicableVectors();
                                RefreshImage1();
                                toolStripStatusLabel1.Text = DateTime.Now.ToString() + ": VGMA v.0.2.2 file loaded successfully";
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Error reading VGMA v.0.2.2 file!");
                            }
                            break;
                        default:
                            // Only the three exact version tags are accepted; a file with any
                            // other first line loads nothing.
                            MessageBox.Show("File is not #VGMA data file!");
                            break;
                    }
                    sr.Close();
                    
                }
            }
        }
        /// <summary>
        /// Adds a photo as a new sample directly after the current one and makes it current. The
        /// landmark lists of the new sample start empty.
        /// </summary>
        public void OpenImage()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "JPEG files (*.jpg)|*.jpg|All files (*.*)|*.*";
                ofd.FilterIndex = 0;
                ofd.RestoreDirectory = true;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Inserting at sel + 1 places the sample after the current one. When sel is -1
                    // it goes to index 0.
                    Sample.Insert(sel + 1, new SampleClass());
                    // Image.FromFile keeps the picture as sourceImage, while path is what
                    // RefreshImage1 reloads the picture from.
                    Sample[sel + 1].sourceImage = Image.FromFile(ofd.FileName);
                    Sample[sel + 1].path = ofd.FileName;
                    Sample[sel + 1].name = ofd.SafeFileName;
                    Sample[sel + 1].imageFileName = ofd.SafeFileName;
                    // Samples after the insertion point move up by one, so stored sample indices
                    // must move too. With sel = 2 the new sample is 3, a forced entry of 3 becomes
                    // 4, and an entry of 2 stays.
                    for (int i = 0; i < Vector.Count; i++)
                    {
                        for (int j = 0; j < Vector[i].forcedInappl.Count; j++)
                        {
                            if (Vector[i].forcedInappl[j] >= (sel + 1))
                            {
                                Vector[i].forcedInappl[j] += 1;
                            }
                        }
                    }
                    // The view of the sample being left is saved before sel moves; when sel is -1
                    // there is no such sample and the step is skipped.
                    if (sel >= 0)
                    {
                        Sample[sel].Panel1Zoom = zoom;
                        Sample[sel].Panel1HorScroll = panelTab1Main.HorizontalScroll.Value;
                        Sample[sel].Panel1VerScroll = panelTab1Main.VerticalScroll.Value;
                    }
                    // sel now points at the new sample, and the drawing mode switches to placing
                    // landmarks on it.
                    sel += 1;
                    DrawingMode = "PlotLM";
                    // The vector lists are recomputed because every stored sample index after the
                    // insertion point has changed.
                    Refresh_lbSample();
                    FindInapplicableVectors();
                    SelChanged();
                    DrawingModeChanged();

                }
            }
        }
        
        // Refresh image in pbDigitizer, on the 1st tab
        public void RefreshImage1()
        {
            // Each redraw allocates a new bitmap and the previous one is left to the collector, so
            // collection is forced here to limit memory growth.
            GC.Collect();
            // With no samples, a 1x1 bitmap clears the picture box; sel is not read in this
            // branch.
            if (Sample.Count < 1)
            {
                Image image1 = new Bitmap(1, 1);
                Graphics draw = Graphics.FromImage(image1);
                pbDigitizer.Image = image1;
            }
            else
            {   // Create empty image for unscaled vectorized image
                Image image1;
                if (Sample[sel].path != null)
                {
                    // The source file is opened only for scaling and disposed right after, so it
                    // is not held open between redraws. With zoom 0.5, a 2000x1500 photo becomes a
                    // 1000x750 bitmap.
                    using (Image source = Image.FromFile(Sample[sel].path))
                        image1 = new Bitmap(source, Convert.ToInt32(source.Width * zoom), Convert.ToInt32(source.Height * zoom));
                }
                else
                {
                    // Without an image file, the canvas is sized to fit the largest landmark
                    // coordinates plus a 30-pixel margin, or the margin alone with no landmarks.
                    image1 = new Bitmap(Convert.ToInt32(Sample[sel].Xdig.DefaultIfEmpty().Max() * zoom) + 30, Convert.ToInt32(Sample[sel].Ydig.DefaultIfEmpty().Max() * zoom) + 30);
                }

                // All coordinates below are stored unscaled and multiplied by zoom when drawn, so
                // the file data does not depend on the view.
                Graphics draw =Graphics.FromImage(image1);
                draw.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;


                // When cbPict is unchecked, the scaled photo is painted over with white, leaving
                // only the drawn marks visible.
                if (!cbPict.Checked)
                {
                    draw.Clear(Color.White);
                }
                // Colour scheme: red for normal items, gray for missing ones, light gray for
                // inapplicable ones, coral for the selected vector, orange for click highlights, a
                // thick red line for the scale bar, and thin black for guidelines.
                Pen p = new Pen(Color.Red, 3);
                Pen pgray = new Pen(Color.Gray, 2);
                Pen plgray = new Pen(Color.LightGray, 2);
                Pen pyellow = new Pen(Color.Orange, 5);
                Pen pred = new Pen(Color.Coral, 3);
                Pen pscalebar = new Pen(Color.Red, 8);
                Pen pguide = new Pen(Color.Black, 1);

                Font f = new Font(FontFamily.GenericSansSerif, 12);
                SolidBrush s = new SolidBrush(Color.Red);
                SolidBrush sdark = new SolidBrush(Color.Gray);
                SolidBrush slgray = new SolidBrush(Color.LightGray);

                // Draws landmarks (LMs) as small circles centered on the LM, with their numbers to the right
                for (int i = 0; i < Sample[sel].Xdig.Count; i++)
                {
                    // Missing is tested before inapplicable, so a landmark flagged both ways is
                    // drawn gray.
                    if (cbLand.Checked)
                    {
                        if (!Sample[sel].inapplicable[i] && !Sample[sel].missing[i])
                        {
                            // The 8x8 box is offset by 4 so the circle is centred on the point.
                            // For Xdig = 100 at zoom 2, the centre is 200 and the box spans 196 to
                            // 204.
                            draw.DrawEllipse(p, Convert.ToInt32(Sample[sel].Xdig[i] * zoom) - 4, Convert.ToInt32(Sample[sel].Ydig[i] * zoom) - 4, 8, 8);
                        }
                        else if (Sample[sel].missing[i])
                        {
                            draw.DrawEllipse(pgray, Convert.ToInt32(Sample[sel].Xdig[i] * zoom) - 4, Convert.ToInt32(Sample[sel].Ydig[i] * zoom) - 4, 8, 8);
                        }
                        else if (Sample[sel].inapplicable[i])
                        {
                            draw.DrawEllipse(plgray, Convert.ToInt32(Sample[sel].Xdig[i] * zoom) - 4, Convert.ToInt32(Sample[sel].Ydig[i] * zoom) - 4, 8, 8);
                        }
                    }
                    if (cbNumb.Checked)
                    {
                        if (!Sample[sel].inapplicable[i] && !Sample[sel].missing[i])
                        {
                            // Labels are one-based and sit 10 pixels right of and 10 pixels above
                            // the scaled landmark. The offset does not change with zoom.
                            draw.DrawString(Convert.ToString(i + 1), f, s, Convert.ToInt32(Sample[sel].Xdig[i] * zoom) + 10, Convert.ToInt32(Sample[sel].Ydig[i] * zoom) - 10);
                        }
                        else if (Sample[sel].missing[i])
                        {
                            draw.DrawString(Convert.ToString(i + 1), f, sdark, Convert.ToInt32(Sample[sel].Xdig[i] * zoom) + 10, Convert.ToInt32(Sample[sel].Ydig[i] * zoom) - 10);
                        }
                        else if (Sample[sel].inapplicable[i])
                        {
                            draw.DrawString(Convert.ToString(i + 1), f, slgray, Convert.ToInt32(Sample[sel].Xdig[i] * zoom) + 10, Convert.ToInt32(Sample[sel].Ydig[i] * zoom) - 10);
                        }
                    }
                }

                // Draw vectors - lines between two LM
                if (cbVect.Checked)
                {
                    for (int i = 0; i < Vector.Count; i++)
                    {
                        // A vector whose landmark index is beyond this sample's landmark count
                        // throws on the list access, and the empty catch skips just that vector.
                        try
                        {
                            // The selected vector is always drawn in coral. Other vectors are red
                            // when usable for this sample, light gray when inapplicable, and not
                            // drawn at all when only missing.
                            if (i == vectorSel)
                            {
                                draw.DrawLine(pred, Convert.ToInt32(Sample[sel].Xdig[Vector[i].lm1] * zoom),
                                    Convert.ToInt32(Sample[sel].Ydig[Vector[i].lm1] * zoom), Convert.ToInt32((Sample[sel].Xdig[Vector[i].lm2]) * zoom),
                                    Convert.ToInt32((Sample[sel].Ydig[Vector[i].lm2]) * zoom));
                            }
                            else if (!Vector[i].missing.Contains(sel) && !Vector[i].inapplicable.Contains(sel))
                            {
                                draw.DrawLine(p, Convert.ToInt32(Sample[sel].Xdig[Vector[i].lm1] * zoom),
                                    Convert.ToInt32(Sample[sel].Ydig[Vector[i].lm1] * zoom), Convert.ToInt32((Sample[sel].Xdig[Vector[i].lm2]) * zoom),
                                    Convert.ToInt32((Sample[sel].Ydig[Vector[i].lm2]) * zoom));
                            }
                            else if (Vector[i].inapplicable.Contains(sel))
                            {
                                draw.DrawLine(plgray, Convert.ToInt32(Sample[sel].Xdig[Vector[i].lm1] * zoom),
                                    Convert.ToInt32(Sample[sel].Ydig[Vector[i].lm1] * zoom), Convert.ToInt32((Sample[sel].Xdig[Vector[i].lm2]) * zoom),
                                    Convert.ToInt32((Sample[sel].Ydig[Vector[i].lm2]) * zoom));
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // Draw guidelines across the line between two LM
                if (cbGuidelines.Checked)
                {
                    // Each guideline draws the line from lm1 to lm2 and then steps crossbars
                    // perpendicular to it, evenly spaced between the two ends.
                    for (int i = 0; i < Guideline.Count; i++)
                    {
                        try
                        {
                            // l is a squared length, so each offset below has length sqrt(1000),
                            // about 31.62 image units, on each side of the line.
                            double l = 1000; // operates with SQRT, so this corresponds to length=31.62 pixels
                            double x0, y0, x1, y1, x2, y2, xA, yA, x4, y4, x5, y5;
                            x0 = Sample[sel].Xdig[Guideline[i].lm1];    // 1st point of main line
                            y0 = Sample[sel].Ydig[Guideline[i].lm1];    // 1st point of main line
                            x1 = Sample[sel].Xdig[Guideline[i].lm2];    // 2nd point of main line
                            y1 = Sample[sel].Ydig[Guideline[i].lm2];    // 2nd point of main line

                            // Draw main line between LM1 and LM2
                            draw.DrawLine(pguide, Convert.ToInt32(x0 * zoom), Convert.ToInt32(y0 * zoom),
                                Convert.ToInt32(x1 * zoom), Convert.ToInt32(y1 * zoom));

                            // Main line coordinates differentials
                            double dX = (x0 - x1);
                            double dY = (y0 - y1);
                            double dXb = (x1 - x0);
                            double dYb = (y1 - y0);

                            // Counting offsets of guidelines: -30 & +30 Left and Right of main line
                            double dXL30 = 0; double dYL30 = 0; double dXR30 = 0; double dYR30 = 0;
                            double dXLn30 = 0; double dYLn30 = 0; double dXRn30 = 0; double dYRn30 = 0;
                            // The two square roots give |dYb|/len and |dXb|/len times 31.62, a
                            // vector of that length at a right angle to the line once signs are
                            // set. The branch sets the signs: when dXb and dYb have opposite signs
                            // both components are positive, otherwise the second is negated.
                            // Either way the dot product with (dXb, dYb) is zero.
                            if (dXb * dYb < 0)
                            {
                                dXL30 = Math.Sqrt(l / (Math.Pow((dXb / dYb), 2) + 1));
                                dXR30 = Math.Sqrt(l / (Math.Pow((dYb / dXb), 2) + 1));
                                dXLn30 = -1 * Math.Sqrt(l / (Math.Pow((dXb / dYb), 2) + 1));
                                dXRn30 = -1 * Math.Sqrt(l / (Math.Pow((dYb / dXb), 2) + 1));
                                dYL30 = Math.Sqrt(l / (Math.Pow((dX / dY), 2) + 1));
                                dYR30 = Math.Sqrt(l / (Math.Pow((dY / dX), 2) + 1));
                                dYLn30 = -1 * Math.Sqrt(l / (Math.Pow((dX / dY), 2) + 1));
                                dYRn30 = -1 * Math.Sqrt(l / (Math.Pow((dY / dX), 2) + 1));
                            }
                            else
                            {
                                // A horizontal line also lands here. From (0,0) to (100,0), 100/0
                                // is infinity, so the first offset is 0 and the second is -31.62,
                                // pointing straight up or down. When both landmarks coincide, 0/0
                                // gives NaN, the conversion in the drawing call throws, and the
                                // catch skips the crossbars.
                                dXL30 = Math.Sqrt(l / (Math.Pow((dXb / dYb), 2) + 1));
                                dXR30 = -1 * Math.Sqrt(l / (Math.Pow((dYb / dXb), 2) + 1));
                                dXLn30 = -1 * Math.Sqrt(l / (Math.Pow((dXb / dYb), 2) + 1));
                                dXRn30 = Math.Sqrt(l / (Math.Pow((dYb / dXb), 2) + 1));
                                dYL30 = Math.Sqrt(l / (Math.Pow((dX / dY), 2) + 1));
                                dYR30 = -1 * Math.Sqrt(l / (Math.Pow((dY / dX), 2) + 1));
                                dYLn30 = -1 * Math.Sqrt(l / (Math.Pow((dX / dY), 2) + 1));
                                dYRn30 = Math.Sqrt(l / (Math.Pow((dY / dX), 2) + 1));
                            }

                            // Each side of guide has two points: at starting LM, and at the end LM (at distance specified as sqrt or pixels)
                            x2 = dXL30 + x0;
                            y2 = dXR30 + y0;
                            xA = dXLn30 + x0;
                            yA = dXRn30 + y0;
                            x4 = dYL30 + x1;
                            y4 = dYR30 + y1;
                            x5 = dYLn30 + x1;
                            y5 = dYRn30 + y1;
                            
                            // For i-th guide line, repeat this k-times, where k = number of guidelines between LM1 and LM2
                            for (int j = 0; j < Guideline[i].steps; j++)
                            {
                                // Crossbar j joins the two shifted lines at fraction (j +
                                // 1)/(steps + 1) of their length. With steps = 3 that gives 1/4,
                                // 1/2 and 3/4, so neither landmark itself gets a bar.
                                double x2a = x2 + ((x4 - x2) / (Guideline[i].steps + 1)) * (j + 1);
                                double y2a = y2 + ((y4 - y2) / (Guideline[i].steps + 1)) * (j + 1);
                                double xAa = xA + ((x5 - xA) / (Guideline[i].steps + 1)) * (j + 1);
                                double yAa = yA + ((y5 - yA) / (Guideline[i].steps + 1)) * (j + 1);
                                draw.DrawLine(pguide, Convert.ToInt32(x2a * zoom), Convert.ToInt32(y2a * zoom), Convert.ToInt32(xAa * zoom), Convert.ToInt32(yAa * zoom));
                            }                            
                        }
                        catch (Exception)
                        {
                        }
                    }

                }

                // Draw landmark, inside which mouse click occured
                for (int i = 0; i < highlightLM.Count; i++)
                {
                    draw.DrawEllipse(pyellow, Convert.ToInt32(Sample[sel].Xdig[highlightLM[i]] * zoom) - 4, Convert.ToInt32(Sample[sel].Ydig[highlightLM[i]] * zoom) - 4, 8, 8);

                }
                // Draw vector, inside which mouse click occured
                for (int i = 0; i < highlightVectors.Count; i++)
                {
                    // highlightVectors holds indices into Vector. Unlike the main vector loop,
                    // this loop has no try, so each index must be valid for this sample.
                    draw.DrawLine(pyellow, Convert.ToInt32(Sample[sel].Xdig[Vector[highlightVectors[i]].lm1] * zoom),
                                    Convert.ToInt32(Sample[sel].Ydig[Vector[highlightVectors[i]].lm1] * zoom), Convert.ToInt32((Sample[sel].Xdig[Vector[highlightVectors[i]].lm2]) * zoom),
                                    Convert.ToInt32((Sample[sel].Ydig[Vector[highlightVectors[i]].lm2]) * zoom));
                }
                // Draw scale-bar, which is bold line between 2 points
                if (Sample[sel].ScalebarX1 != 0 && Sample[sel].ScalebarY1 != 0 && Sample[sel].ScalebarX2 != 0 && Sample[sel].ScalebarY2 != 0)
                {
                    draw.DrawLine(pscalebar, Convert.ToInt32(Sample[sel].ScalebarX1 * zoom),
                                    Convert.ToInt32(Sample[sel].ScalebarY1 * zoom), Convert.ToInt32((Sample[sel].ScalebarX2) * zoom),
                                    Convert.ToInt32((Sample[sel].ScalebarY2) * zoom));
                }
                // The pens, brushes, font and Graphics are released here, but image1 is not,
                // because it becomes the picture box's image.
                draw.Dispose();
                p.Dispose();
                pgray.Dispose();
                plgray.Dispose();
                pyellow.Dispose();
                pred.Dispose();
                pscalebar.Dispose();
                pguide.Dispose();
                f.Dispose();
                s.Dispose();
                sdark.Dispose();
                slgray.Dispose();

                // Show drawing inside PictureBox
                pbDigitizer.Image = image1;
                // AutoSize resizes the picture box to the bitmap, so the surrounding panel can
                // scroll over a zoomed image.
                pbDigitizer.SizeMode = PictureBoxSizeMode.AutoSize;
            }
        }
        // Refreshes the specimen list, showing number of LM of each specimen
        public void Refresh_lbSample()
        {
            // resets item names and number of LM
            lbSample1.Items.Clear();
            // With no samples the list stays empty and no index is selected.
            if (Sample.Count > 0)
            {
                for (int i = 0; i < Sample.Count; i++)
                {
                    lbSample1.Items.Add(string.Format("{0} LM: {1}", Sample[i].Xdig.Count, Sample[i].name));
                }

                // sel must be a valid index here; both loaders and OpenImage set it before calling
                // this method.
                lbSample1.SelectedIndex = sel;
            }
        }

        /// <summary>
        /// Lists vectors with their status for the current sample. Missing takes precedence over
        /// inapplicable, the same order RefreshImage1 uses for landmarks.
        /// </summary>
        public void Refresh_lbVectors()
        {
            lbVectors.Items.Clear();
            for (int i = 0; i < Vector.Count; i++)
            {
                if (Vector[i].missing.Contains(sel))
                {
                    lbVectors.Items.Add(Vector[i].name + ": Missing");
                }
                else if (Vector[i].inapplicable.Contains(sel))
                {
                    lbVectors.Items.Add(Vector[i].name + ": Inapplicable");
                }
                else
                {
                    lbVectors.Items.Add(Vector[i].name);
                }
            }
            // With no vectors, or with vectorSel out of range, the indexer throws and the name box
            // and selection keep their previous contents.
            try
            {
                tbVectorName.Text = Vector[vectorSel].name;
                lbVectors.SelectedIndex = vectorSel;
            }
            catch (Exception)
            {
            }
        }
        // found next closest landmark to mouse click. Uses scalar length: sqrt((x2-x1)^2+(y2-y1)^2)
        public int FindNearestLM(double x, double y)
        {
            List<double> l = new List<double>();
            l.Clear();
            for (int i = 0; i < Sample[sel].Xdig.Count; i++)
            {
                l.Add(0);
                l[i] = ScalarLength(x, y, Sample[sel].Xdig[i], Sample[sel].Ydig[i]);
            }
            try
            {
                // The limit is 30/zoom image units, which is always 30 screen pixels. At zoom 2 it
                // is 15 units. On a tie, IndexOf returns the lower index. With no landmarks, Min
                // throws and the catch returns -1.
                if (l.Min() < (15.0 / zoom) * 2) return l.IndexOf(l.Min());
                else return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        // Finds vector that is closest to mouse click, by projecting click point onto vector line. 
        // If click point is either pre-line, or post-line, the vector is not returned.
        // Distance between vector and point is found on a triangle, with known vector coordinates.
        public int FindNearestVector(double x, double y)
        {
            List<double> d = new List<double>();
            for (int i = 0; i < Vector.Count; i++)
            {
                // x0 and y0 is clicked point relative to vector's first LM. dx and dy are vector's X and Y length.
                double x0 = x - Sample[sel].Xdig[Vector[i].lm1];
                double y0 = y - Sample[sel].Ydig[Vector[i].lm1];
                double dx = Sample[sel].Xdig[Vector[i].lm2] - Sample[sel].Xdig[Vector[i].lm1];
                double dy = Sample[sel].Ydig[Vector[i].lm2] - Sample[sel].Ydig[Vector[i].lm1];

                // a - distance between line and point, proj - sum of distances from point to both vector ends
                double a = Math.Abs(dx * y0 - x0 * dy) / Hypotenuse(dx, dy);
                // The second term measures from the click to lm2, since (dx,dy) is lm2 in the same
                // relative frame.
                double proj = ScalarLength(0, 0, x0, y0) + ScalarLength(x0, y0, dx, dy);
                // ac is the distance sum for a point at distance a standing exactly above one end.
                // Smaller sums lie between the ends. For (0,0)-(10,0): a click at (5,3) sums 11.66
                // against 13.44 and is kept, while (15,3) sums 21.13 and is rejected.
                double ac = a + Hypotenuse(a, ScalarLength(0, 0, dx, dy));
                if (proj <= ac)
                {
                    d.Add(a);
                }
                else
                {
                    // A value near the largest double stands for a rejected vector, so it can
                    // never be the minimum below the limit.
                    d.Add(1.7e+308);
                }
            }
            // Unlike FindNearestLM, this 30-unit limit is in image units and is not divided by
            // zoom.
            if (d.Min() < 30)
            {
                return d.IndexOf(d.Min());
            }
            else { return -1; }
        }
        /// <summary>
        /// Rebuilds every vector's missing and inapplicable lists of sample indices from the
        /// landmark flags. A vector takes on a sample's status when either of its two landmarks
        /// carries that flag there.
        /// </summary>
        public void FindInapplicableVectors()
        {
            for (int j = 0; j < Vector.Count; j++)
            {
                Vector[j].missing.Clear();
                Vector[j].inapplicable.Clear();
                for (var i = 0; i < Sample.Count; i++)
                {
                    for (int k = 0; k < Sample[i].missing.Count; k++)
                    {
                        // Landmark index k is compared with lm1 and lm2 directly, so vector
                        // landmark numbers are zero-based. A sample whose two endpoints are both
                        // missing is added twice; the Contains checks elsewhere are unaffected by
                        // this.
                        if (Sample[i].missing[k] && (Vector[j].lm1 == k || Vector[j].lm2 == k))
                        {
                            Vector[j].missing.Add(0);
                            Vector[j].missing[Vector[j].missing.Count - 1] = i;
                        }
                        if (Sample[i].inapplicable[k] && (Vector[j].lm1 == k || Vector[j].lm2 == k))
                        {
                            Vector[j].inapplicable.Add(0);
                            Vector[j].inapplicable[Vector[j].inapplicable.Count - 1] = i;
                        }
                    }
                }
                // Forced entries are merged in after the flag scan and skipped when already
                // present. A vector stays inapplicable for those samples even when its landmarks
                // are fine. For example, lm1 = 0, lm2 = 3 and forcedInappl = {2} make sample 2
                // inapplicable with no flags set.
                for (int i = 0; i < Vector[j].forcedInappl.Count; i++)
                {
                    if (!Vector[j].inapplicable.Contains(Vector[j].forcedInappl[i]))
                    {
                        Vector[j].inapplicable.Add(0);
                        Vector[j].inapplicable[Vector[j].inapplicable.Count - 1] = Vector[j].forcedInappl[i];
                    }
                }
            }
            // The list labels read the lists just rebuilt, so this refresh must run last.
            Refresh_lbVectors();
        }
    }
}
