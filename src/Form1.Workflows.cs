/*
 * Main window logic for a digitizing and vector analysis program: it holds the dataset as lists of
 * samples, vectors drawn between two landmark indices, pair records and groups, and ties menu,
 * timer, tab and button events to them. File commands ask whether to save when data exist, and go
 * on only when the save succeeds or is declined. Digitizer handlers change the current sample
 * index, zoom or drawing mode and then call the shared refresh methods. The pairwise section turns
 * precomputed pairVectors values into a grid in one of three modes, and draws a per-sample preview
 * and a plot for one chosen pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace VGMA_v._0._2
{
    public partial class Form1 : Form
    {
        #region variables and initialization

        //Main variables
        public List<SampleClass> Sample = new List<SampleClass>();
        /// <summary>
        /// Each entry uses its lm1 and lm2 landmark indices and keeps per-sample lists of sample
        /// indices (missing, inapplicable, forcedInappl), so the move buttons below must renumber
        /// forcedInappl when they swap two samples.
        /// </summary>
        public List<VectorClass> Vector = new List<VectorClass>();   //vector is a segment
        public List<AxisVectorClass> axisVector = new List<AxisVectorClass>();
        public List<VectorComparisonClass> vectorComparison = new List<VectorComparisonClass>();
        /// <summary>
        /// One record per vector pair: v1 and v2 index into Vector, and its per-sample arrays
        /// (scalarRatio, paA, vDiff, v1S, v2S, vDiffX, vDiffY) are indexed by sample number.
        /// </summary>
        public List<PairVectorsClass> pairVectors = new List<PairVectorsClass>();  //vector is a segment
        /// <summary>
        /// Looked up through Sample[i].group to colour plotted points; when that lookup throws, the
        /// plots fall back to dark gray.
        /// </summary>
        public List<SampleGroupClass> group = new List<SampleGroupClass>();
        public List<GuidelineClass> Guideline = new List<GuidelineClass>();
        /// <summary>
        /// RefreshCorrTable builds its tables in locals, one of them with this same name, so the
        /// code shown does not fill this field.
        /// </summary>
        public DataTable dtPairwiseVectors = new DataTable();

        //Other variables
        public NumberFormatInfo nfi = new NumberFormatInfo();
        /// <summary>
        /// Null until a file name is known; while it is null, Save falls back to Save As and
        /// autosave only prompts instead of writing.
        /// </summary>
        public string currentFileName = null;
        public string currentFileDir = null;
        /// <summary>
        /// Used unchecked as an index into Sample by the selection, move and rename handlers; the
        /// move buttons step it along with the sample so the same sample stays selected.
        /// </summary>
        public int sel = 0;                 //Current sample for panel 1
        /// <summary>
        /// Scale factor for the digitizer image: the zoom buttons multiply or divide it by 2, and
        /// it is copied into the current sample before the selection changes.
        /// </summary>
        public double zoom = 1;
        /// <summary>
        /// Mode key set by the six drawing buttons; the starting value matches the PlotLM button.
        /// </summary>
        public string DrawingMode = "PlotLM";
        public int nearestLM = -1;
        public int nearestVector = -1;
        public List<int> highlightLM = new List<int>();
        public List<int> highlightVectors = new List<int>();
        public int step = -1;
        public int bridgeLM1 = -1;          //Numbers of two landmarks used to define missed landmarks using bridge
        public int bridgeLM2 = -1;
        public int lbSample1Select = -1;
        public int lbVectorsSelect = -1;
        public int vectorSel = -1;
        public int comboBoxGroupIndex = 0;

        //Variables for Vector comparison workflow
        public int f3nCols = 0;
        public int f3Angl = 0;
        public int f3Res = 1000;
        public bool f3LM = true;
        public bool f3Vect = true;
        public bool f3Numb = true;
        public double f3Zoom = 1;
        public int f3VectWdth = 3;

        //Variables for Pairwise Analysis workflow
        public int pairwiseMode = 1;

        private System.ComponentModel.IContainer components = null;

        //Constructor and initialization
        public Form1()
        {
            // Controls must exist before the resize handler sizes them, so InitializeComponent
            // runs first; the handler is then called directly with null arguments, which it
            // ignores, to lay out the panels once before ProgramInitialization.
            this.InitializeComponent();
            this.Form1_SizeChanged(null, null);
            this.ProgramInitialization();
        }

        #endregion

        #region Main functions

        //Save
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null name means the dataset has never been saved, so Save behaves like Save As.
            if (this.currentFileName != null)
            {
                this.SaveFile(this.currentFileName);
            }
            else
            {
                this.SaveFileAs();
            }
        }

        //Open
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Data count as unsaved when there is any sample or vector. On Yes the file is opened
            // only if SaveFileAs returns true, so cancelling the save dialog keeps the current
            // dataset; Cancel in the prompt does nothing. NewFile is called before OpenFile in
            // every branch that opens.
            if (this.Sample.Count > 0 || this.Vector.Count > 0)
            {
                DialogResult dr = MessageBox.Show("Save current dataset?", "Open dataset", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    if (this.SaveFileAs() == true)
                    {
                        this.NewFile();
                        this.OpenFile();
                    }
                }
                else if (dr == System.Windows.Forms.DialogResult.No)
                {
                    this.NewFile();
                    this.OpenFile();
                }
                else
                {
                }
            }
            else
            {
                this.NewFile();
                this.OpenFile();
            }
        }

        //New Project
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same prompt rules as Open: No calls NewFile at once, Yes calls it only after a
            // successful Save As, and Cancel leaves everything as it is.
            if (this.Sample.Count > 0 || this.Vector.Count > 0)
            {
                DialogResult dr = MessageBox.Show("Save current dataset?", "New dataset", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    if (this.SaveFileAs() == true)
                    {
                        this.NewFile();
                    }
                }
                else if (dr == System.Windows.Forms.DialogResult.No)
                {
                    this.NewFile();
                }
                else
                {
                }
            }
            else
            {
                this.NewFile();
            }
        }

        //Save As
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The bool result of SaveFileAs is not used here, unlike in Open, New and closing.
            this.SaveFileAs();
        }

        //Exit
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //Autosave
        private void timerAutosave_Tick(object sender, EventArgs e)
        {
            // With a known name the timer writes a separate copy beside it, for example proj.vgm
            // gives proj.vgm_autosave.vgm, and the status bar shows when that copy was written.
            if (this.currentFileName != null)
            {
                this.SaveFile(this.currentFileName + "_autosave.vgm");
                this.toolStripStatusLabel1.Text = System.DateTime.Now.ToString() + ": Autosave complete";
            }
            else if (this.Sample.Count > 0)
            {
                // The timer is stopped while the prompt is open so further ticks cannot stack more
                // prompts. Yes and Cancel start it again, so Cancel asks again on a later tick; No
                // leaves it stopped and warns in the status bar. With no name and no samples a
                // tick does nothing.
                this.timerAutosave.Enabled = false;
                DialogResult dr = MessageBox.Show("This version of program is not stable, so autosave is strongly recommended. To enable autosave mode, just save this project. Autosave file will be updated every 60 seconds.\nDo you want to save the project now and enable autosave?", "Enable autosave?", MessageBoxButtons.YesNoCancel);
                if (dr == DialogResult.Yes)
                {
                    this.SaveFileAs();
                    this.timerAutosave.Enabled = true;
                }
                else if (dr == DialogResult.No)
                {
                    this.toolStripStatusLabel1.Text = "Warning: autosave disabled!";
                }
                else
                {
                    this.timerAutosave.Enabled = true;
                }
            }
        }

        //Tab sel changed
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switches on the tab page Name, so the case strings must match the designer names;
            // tabs not listed need no refresh here.
            switch (this.tabControl1.SelectedTab.Name)
            {
                case "tpDigitizer":
                    // Entering the digitizer tab reapplies zoom and drawing mode before the image
                    // and both lists are redrawn.
                    this.Refresh_Zoom();
                    this.DrawingModeChanged();
                    this.RefreshImage1();
                    this.Refresh_lbSample();
                    this.Refresh_lbVectors();
                    break;
                case "tpVectorComparison":
                    this.tpVectorComparisonRefresh();
                    break;
                case "tpPairwiseAnalysis":
                    this.Form1_SizeChanged(null, null);
                    // The pairwise tab is laid out again before the grid is rebuilt in the current
                    // pairwiseMode, which starts at 1.
                    this.RefreshCorrTable(this.pairwiseMode);
                    break;
            }
        }

        //Changed size
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Runs on every resize and once from the constructor; any exception, such as a
            // splitter distance the control rejects at a very small window size, is swallowed so
            // the layout step cannot stop the form.
            try
            {
                //Tab 1
                this.panelTab1Sample.Height = this.panelTab1Right.Height / 2;
                this.lbSample1.Height = this.panelLBSample.Height - 5;
                this.lbVectors.Height = this.panelLBVector.Height - 5;
                //Tab 4
                this.splitContainer1.SplitterDistance = this.splitContainer1.Height / 2;
                // The upper half of splitContainer1 is split into five equal columns, each a
                // preview box with a combo box under it. Example: a panel 1000 px wide and 400 px
                // high gives w = 200, boxes at x = 0, 200, 400, 600, 800 with width 199 and height
                // 370, and combo boxes at x + 4, width 192, y = 372.
                int w = this.splitContainer1.Panel1.Width / 5;
                int h = this.splitContainer1.Panel1.Height;
                this.pbPairDraw1.Location = new Point(0, 0);
                this.pbPairDraw2.Location = new Point(w, 0);
                this.pbPairDraw3.Location = new Point(w * 2, 0);
                this.pbPairDraw4.Location = new Point(w * 3, 0);
                this.pbPairDraw5.Location = new Point(w * 4, 0);
                this.pbPairDraw1.Width = w - 1;
                this.pbPairDraw2.Width = w - 1;
                this.pbPairDraw3.Width = w - 1;
                this.pbPairDraw4.Width = w - 1;
                this.pbPairDraw5.Width = w - 1;
                this.pbPairDraw1.Height = h - 30;
                this.pbPairDraw2.Height = h - 30;
                this.pbPairDraw3.Height = h - 30;
                this.pbPairDraw4.Height = h - 30;
                this.pbPairDraw5.Height = h - 30;
                this.comboBoxPairDraw1.Location = new Point(4, h - 28);
                this.comboBoxPairDraw2.Location = new Point(w + 4, h - 28);
                this.comboBoxPairDraw3.Location = new Point(w * 2 + 4, h - 28);
                this.comboBoxPairDraw4.Location = new Point(w * 3 + 4, h - 28);
                this.comboBoxPairDraw5.Location = new Point(w * 4 + 4, h - 28);
                this.comboBoxPairDraw1.Width = w - 8;
                this.comboBoxPairDraw2.Width = w - 8;
                this.comboBoxPairDraw3.Width = w - 8;
                this.comboBoxPairDraw4.Width = w - 8;
                this.comboBoxPairDraw5.Width = w - 8;
                // Setting the splitter to width minus height leaves the second panel about as wide
                // as the container is tall; a 900 by 300 container puts the splitter at 600.
                this.splitContainer2.SplitterDistance = this.splitContainer2.Width - this.splitContainer2.Height;
            } catch(Exception) { }
        }

        //Closing event
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only samples raise the prompt here, while Open and New also count vectors. Closing
            // is cancelled when the save dialog does not complete or the user picks Cancel; No
            // closes without saving.
            if (this.Sample.Count > 0)
            {
                DialogResult dr = MessageBox.Show("Do you want to save current dataset?", "Save before exit?", MessageBoxButtons.YesNoCancel);
                if(dr == DialogResult.Yes)
                {
                    if (this.SaveFileAs() == false) e.Cancel = true;
                }
                else if(dr == DialogResult.No)
                {

                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region Digitizing workflow

        //Add sample
        private void bAddSample_Click(object sender, EventArgs e)
        {
            // OpenImage runs first so the image, the list, the inapplicable-vector search and
            // SourceDataChanged all see the added sample.
            this.OpenImage();
            this.RefreshImage1();
            this.Refresh_lbSample();
            this.FindInapplicableVectors();
            this.SourceDataChanged();
        }

        //Zoom In
        private void bZoomIn1_Click(object sender, EventArgs e)
        {
            // Each click doubles the scale, 1 → 2 → 4; Refresh_Zoom runs before the redraw.
            this.zoom *= 2;
            this.Refresh_Zoom();
            this.RefreshImage1();
        }

        //Zoom Out
        private void bZoomOut1_Click(object sender, EventArgs e)
        {
            // Each click halves the scale, 1 → 0.5 → 0.25.
            this.zoom /= 2;
            this.Refresh_Zoom();
            this.RefreshImage1();
        }

        //LbSample Select Index Changed
        private void lbSample1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The outgoing sample's zoom and scroll positions are stored before sel moves to the
            // new index; in the other order they would be written onto the newly selected sample.
            this.Sample[this.sel].Panel1Zoom = this.zoom;
            this.Sample[this.sel].Panel1HorScroll = this.panelTab1Main.HorizontalScroll.Value;
            this.Sample[this.sel].Panel1VerScroll = this.panelTab1Main.VerticalScroll.Value;
            this.sel = this.lbSample1.SelectedIndex;
            this.SelChanged();
        }

        //Move sample up
        private void bMoveSampleUp_Click(object sender, EventArgs e)
        {
            if ((this.Sample.Count > 1) && (this.sel > 0))
            {
                // Swaps Sample[sel-1] and Sample[sel] with a placeholder insert: after the insert
                // the item above is at sel and the selected item is at sel+1, so copying sel+1
                // into the placeholder and then removing sel+1 leaves the selected sample one
                // place higher. Example: [A,B,C] with sel=1 (B) gives [_,A,B,C], then [B,A,B,C],
                // then [B,A,C].
                Sample.Insert(this.sel-1, new SampleClass());
                Sample[this.sel-1] = Sample[this.sel + 1];
                Sample.RemoveAt(this.sel + 1);
                for (int i = 0; i < this.Vector.Count; i++)
                {
                    // forcedInappl holds sample indices, so after the swap an entry naming sel
                    // must name sel-1 and the other way round. Lists holding both indices or
                    // neither are left alone, as swapping changes nothing for them.
                    if(this.Vector[i].forcedInappl.Contains(this.sel) == true && this.Vector[i].forcedInappl.Contains(this.sel-1) == false)
                    {
                        this.Vector[i].forcedInappl.Remove(this.sel);
                        this.Vector[i].forcedInappl.Add(this.sel - 1);
                    }
                    else if (this.Vector[i].forcedInappl.Contains(this.sel) == false && this.Vector[i].forcedInappl.Contains(this.sel - 1) == true)
                    {
                        this.Vector[i].forcedInappl.Remove(this.sel - 1);
                        this.Vector[i].forcedInappl.Add(this.sel);
                    }
                }
                // sel follows the moved sample, and FindInapplicableVectors runs after the
                // renumbering so it works on the new order.
                this.sel--;
                this.FindInapplicableVectors();
                this.Refresh_lbSample();
            }
        }

        //Move sample down
        private void bMoveSampleDown_Click(object sender, EventArgs e)
        {
            // Moving down needs a sample below the current one.
            if ((this.Sample.Count > 1) && (this.sel < this.Sample.Count-1))
            {
                // Placeholder swap for Sample[sel] and Sample[sel+1]: after the insert the
                // selected sample is at sel+1 and the one below at sel+2, which is copied into the
                // placeholder and then removed. Example: [A,B,C] with sel=0 gives [_,A,B,C], then
                // [B,A,B,C], then [B,A,C].
                Sample.Insert(this.sel, new SampleClass());
                Sample[this.sel] = Sample[this.sel + 2];
                Sample.RemoveAt(this.sel + 2);
                for (int i = 0; i < this.Vector.Count; i++)
                {
                    // Same renumbering as Move up, for indices sel and sel+1.
                    if (this.Vector[i].forcedInappl.Contains(this.sel) == true && this.Vector[i].forcedInappl.Contains(this.sel+1) == false)
                    {
                        this.Vector[i].forcedInappl.Remove(this.sel);
                        this.Vector[i].forcedInappl.Add(this.sel + 1);
                    }
                    else if (this.Vector[i].forcedInappl.Contains(this.sel) == false && this.Vector[i].forcedInappl.Contains(this.sel+1) == true)
                    {
                        this.Vector[i].forcedInappl.Remove(this.sel + 1);
                        this.Vector[i].forcedInappl.Add(this.sel);
                    }
                }
                this.sel++;
                this.FindInapplicableVectors();
                this.Refresh_lbSample();
            }
        }

        //Sample name changed
        private void tbSampleName_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke renames the current sample and refreshes the list so the new name
            // shows at once.
            this.Sample[this.sel].name = this.tbSampleName.Text;
            this.SelChanged();
            this.Refresh_lbSample();
        }

        //Button mode
        private void bPlotLM_Click(object sender, EventArgs e)
        {
            // Each drawing button only stores its mode string and calls DrawingModeChanged; all
            // redrawing is left to that call.
            this.DrawingMode = "PlotLM";
            this.DrawingModeChanged();
        }
        private void bMoveLM_Click(object sender, EventArgs e)
        {
            this.DrawingMode = "MoveLM";
            this.DrawingModeChanged();
        }
        private void bPlotVectors_Click(object sender, EventArgs e)
        {
            this.DrawingMode = "PlotVect";
            this.DrawingModeChanged();
        }
        private void bPlotScalebar_Click(object sender, EventArgs e)
        {
            this.DrawingMode = "PlotScalebar";
            this.DrawingModeChanged();
        }
        private void bPlotContour_Click(object sender, EventArgs e)
        {
            this.DrawingMode = "PlotContour";
            this.DrawingModeChanged();
        }
        private void bPlotGuideline_Click(object sender, EventArgs e)
        {
            this.DrawingMode = "PlotGuideline";
            this.DrawingModeChanged();
        }

        #endregion

        #region Pairwise analysis workflow

        /// <summary>
        /// Rebuilds the pairwise grid from pairVectors: mode 1 from the scalar fields, mode 2 from
        /// the angle fields in degrees, mode 3 from the vDiff fields; any other mode leaves the
        /// grid empty. The data source and columns are cleared first so no column from the previous
        /// mode remains. With cbShowAllValues checked, one extra column per sample, named by its
        /// 1-based number, holds that sample's value.
        /// </summary>
        public void RefreshCorrTable(int mode)
        {
            this.dgwPairwise.DataSource = null;
            this.dgwPairwise.Columns.Clear();

            switch (mode)
            {
                case 1:
                    // A new local table, which hides the dtPairwiseVectors field of the same name.
                    DataTable dtPairwiseVectors = new DataTable();
                    dtPairwiseVectors.Columns.Add("ID", typeof(int));
                    dtPairwiseVectors.Columns.Add("Vector 1", typeof(string));
                    dtPairwiseVectors.Columns.Add("Vector 2", typeof(string));
                    dtPairwiseVectors.Columns.Add("N", typeof(int));
                    dtPairwiseVectors.Columns.Add("Min", typeof(double));
                    dtPairwiseVectors.Columns.Add("Max", typeof(double));
                    dtPairwiseVectors.Columns.Add("Max/Min", typeof(double));
                    dtPairwiseVectors.Columns.Add("Pears", typeof(double));
                    if (this.cbShowAllValues.Checked == true)
                    {
                        for (int i = 0; i < this.Sample.Count; i++)
                        {
                            dtPairwiseVectors.Columns.Add(string.Format("{0}", i + 1), typeof(double));
                        }
                    }
                    // Mode 1 lists every pair, including those with n of 0; the row ID is the
                    // pair's 1-based position in pairVectors.
                    for (int i = 0; i < this.pairVectors.Count; i++)
                    {
                        DataRow dr = dtPairwiseVectors.NewRow();
                        dr["ID"] = i + 1;
                        dr["Vector 1"] = this.Vector[this.pairVectors[i].v1].name;
                        dr["Vector 2"] = this.Vector[this.pairVectors[i].v2].name;
                        dr["N"] = this.pairVectors[i].n;
                        dr["Min"] = DoubleRound(this.pairVectors[i].scalarRmin, 3);
                        dr["Max"] = DoubleRound(this.pairVectors[i].scalarRmax, 3);
                        // Example: scalarRmin 0.5 and scalarRmax 1.5 give 3.000. Dividing doubles
                        // by zero yields Infinity or NaN here, not an exception.
                        dr["Max/Min"] = DoubleRound(this.pairVectors[i].scalarRmax / this.pairVectors[i].scalarRmin, 3);
                        // The rounded value is passed as a string and the column converts it to
                        // its double type.
                        dr["Pears"] = string.Format("{0}", DoubleRound(this.pairVectors[i].pearsS, 3));
                        if (this.cbShowAllValues.Checked == true)
                        {
                            for (int j = 0; j < this.Sample.Count; j++)
                            {
                                // scalarRatio needs an entry for every sample index, as the loop
                                // reads all of them.
                                dr[string.Format("{0}", j + 1)] = DoubleRound(this.pairVectors[i].scalarRatio[j], 3);
                            }
                        }
                        dtPairwiseVectors.Rows.Add(dr);
                    }
                    this.dgwPairwise.DataSource = dtPairwiseVectors;
                    this.dgwPairwise.AutoResizeColumns();
                    this.dgwPairwise.AutoResizeRows();
                    break;

                case 2:
                    DataTable dtPairwiseVectors2 = new DataTable();
                    dtPairwiseVectors2.Columns.Add("ID", typeof(int));
                    dtPairwiseVectors2.Columns.Add("Vector 1", typeof(string));
                    dtPairwiseVectors2.Columns.Add("Vector 2", typeof(string));
                    dtPairwiseVectors2.Columns.Add("N", typeof(int));
                    dtPairwiseVectors2.Columns.Add("Min", typeof(double));
                    dtPairwiseVectors2.Columns.Add("Max", typeof(double));
                    dtPairwiseVectors2.Columns.Add("Rng", typeof(double));
                    dtPairwiseVectors2.Columns.Add("SD", typeof(double));
                    dtPairwiseVectors2.Columns.Add("Rng / SD", typeof(double));
                    if (this.cbShowAllValues.Checked == true)
                    {
                        for (int i = 0; i < this.Sample.Count; i++)
                        {
                            dtPairwiseVectors2.Columns.Add(string.Format("{0}", i + 1), typeof(double));
                        }
                    }
                    for (int i = 0; i < this.pairVectors.Count; i++)
                    {
                        // Pairs with n of 0 are left out in modes 2 and 3, so grid IDs can skip
                        // numbers but still point at pairVectors[ID - 1].
                        if(this.pairVectors[i].n > 0)
                        {
                            DataRow dr = dtPairwiseVectors2.NewRow();
                            dr["ID"] = i + 1;
                            dr["Vector 1"] = this.Vector[this.pairVectors[i].v1].name;
                            dr["Vector 2"] = this.Vector[this.pairVectors[i].v2].name;
                            dr["N"] = this.pairVectors[i].n;
                            // Angles are stored in radians and shown in degrees, for example
                            // 0.5236 becomes 30.000.
                            dr["Min"] = DoubleRound(this.pairVectors[i].anglMin * 180 / Math.PI, 3);
                            dr["Max"] = DoubleRound(this.pairVectors[i].anglMax * 180 / Math.PI, 3);
                            dr["Rng"] = DoubleRound(this.pairVectors[i].anglRng * 180 / Math.PI, 3);
                            dr["SD"] = DoubleRound(this.pairVectors[i].anglSD * 180 / Math.PI, 3);
                            // The ratio has no unit, so it is not converted to degrees.
                            dr["Rng / SD"] = DoubleRound(this.pairVectors[i].anglRng / this.pairVectors[i].anglSD, 3);
                            // The row is added before its per-sample cells are filled; those cells
                            // are still set on the row now held by the table.
                            dtPairwiseVectors2.Rows.Add(dr);
                            if (this.cbShowAllValues.Checked == true)
                            {
                                for (int j = 0; j < this.Sample.Count; j++)
                                {
                                    // paA values are converted to degrees like the summary
                                    // columns.
                                    dr[string.Format("{0}", j + 1)] = DoubleRound(this.pairVectors[i].paA[j] * 180 / Math.PI, 3);
                                }
                            }
                        }
                        
                    }
                    this.dgwPairwise.DataSource = dtPairwiseVectors2;
                    this.dgwPairwise.AutoResizeColumns();
                    this.dgwPairwise.AutoResizeRows();
                    break;

                case 3:
                    DataTable dtPairwiseVectors3 = new DataTable();
                    dtPairwiseVectors3.Columns.Add("ID", typeof(int));
                    dtPairwiseVectors3.Columns.Add("Vector 1", typeof(string));
                    dtPairwiseVectors3.Columns.Add("Vector 2", typeof(string));
                    dtPairwiseVectors3.Columns.Add("N", typeof(int));
                    dtPairwiseVectors3.Columns.Add("Min", typeof(double));
                    dtPairwiseVectors3.Columns.Add("Max", typeof(double));
                    dtPairwiseVectors3.Columns.Add("Rng", typeof(double));
                    dtPairwiseVectors3.Columns.Add("Max / Min", typeof(double));
                    dtPairwiseVectors3.Columns.Add("SD", typeof(double));
                    dtPairwiseVectors3.Columns.Add("Rng / SD", typeof(double));
                    dtPairwiseVectors3.Columns.Add("Max / Min / SD", typeof(double));
                    if (this.cbShowAllValues.Checked == true)
                    {
                        for (int i = 0; i < this.Sample.Count; i++)
                        {
                            dtPairwiseVectors3.Columns.Add(string.Format("{0}", i + 1), typeof(double));
                        }
                    }
                    for (int i = 0; i < this.pairVectors.Count; i++)
                    {
                        if (this.pairVectors[i].n > 0)
                        {
                            DataRow dr = dtPairwiseVectors3.NewRow();
                            dr["ID"] = i + 1;
                            dr["Vector 1"] = this.Vector[this.pairVectors[i].v1].name;
                            dr["Vector 2"] = this.Vector[this.pairVectors[i].v2].name;
                            dr["N"] = this.pairVectors[i].n;
                            dr["Min"] = DoubleRound(this.pairVectors[i].vDiffMin, 3);
                            dr["Max"] = DoubleRound(this.pairVectors[i].vDiffMax, 3);
                            dr["Rng"] = DoubleRound(this.pairVectors[i].vDiffRng, 3);
                            // Example: vDiffMax 4, vDiffMin 2 and vDiffSD 0.5 give Max / Min 2.000
                            // and Max / Min / SD 4.000.
                            dr["Max / Min"] = DoubleRound(this.pairVectors[i].vDiffMax / this.pairVectors[i].vDiffMin, 3);
                            dr["SD"] = DoubleRound(this.pairVectors[i].vDiffSD, 3);
                            dr["Rng / SD"] = DoubleRound(this.pairVectors[i].vDiffRng / this.pairVectors[i].vDiffSD, 3);
                            dr["Max / Min / SD"] = DoubleRound(this.pairVectors[i].vDiffMax / this.pairVectors[i].vDiffMin / this.pairVectors[i].vDiffSD, 3);
                            dtPairwiseVectors3.Rows.Add(dr);
                            if (this.cbShowAllValues.Checked == true)
                            {
                                for (int j = 0; j < this.Sample.Count; j++)
                                {
                                    dr[string.Format("{0}", j + 1)] = DoubleRound(this.pairVectors[i].vDiff[j], 3);
                                }
                            }
                        }
                        
                    }
                    this.dgwPairwise.DataSource = dtPairwiseVectors3;
                    this.dgwPairwise.AutoResizeColumns();
                    this.dgwPairwise.AutoResizeRows();
                    break;
            }
        }
        /// <summary>
        /// Draws one sample's vectors into a new bitmap of the given size for a preview box, with
        /// the pair's two vectors in red, the rest in gray, and their values as text in the
        /// top-left corner. The caller receives the bitmap; nothing here keeps a reference to it.
        /// </summary>
        public Image pbPairDrawRefresh(int width, int height, int sampleNo, int pair)
        {
            // A preview box with no sample chosen, as with fewer than five samples, stays empty.
            if (sampleNo < 0)
                return null;
            int centerX = width / 2;
            int centerY = height / 2;
            double kz = 1;
            // kz scales a 1000-unit frame to the longer side of the box, so a 400 × 300 box gives
            // kz = 0.4.
            if (width > height)
                kz = Convert.ToDouble(width) / 1000;
            else
                kz = Convert.ToDouble(height) / 1000;
            Image myImage = new Bitmap(width, height);
            Graphics gr = Graphics.FromImage(myImage);
            // The origin moves to the centre, so Xtrans and Ytrans values are drawn around it:
            // with kz = 0.4 a point at X = 250 lands 100 px right of centre.
            gr.TranslateTransform(centerX, centerY);
            Pen grayPen = new Pen(Color.Gray, 2);
            Pen redPen = new Pen(Color.Red, 2);
            Font drawFont = new Font(FontFamily.GenericSansSerif, 8);
            SolidBrush drawBrush = new SolidBrush(Color.Black);

            //Draw vectors
            for (int i = 0; i < this.Vector.Count; i++)
            {
                // Vectors missing or inapplicable in this sample are not drawn.
                if ((this.Vector[i].missing.Contains(sampleNo) == false) && (this.Vector[i].inapplicable.Contains(sampleNo) == false))
                {
                    if (i == this.pairVectors[pair].v1 || i == this.pairVectors[pair].v2)
                        gr.DrawLine(redPen, Convert.ToInt32(this.Sample[sampleNo].Xtrans[this.Vector[i].lm1] * kz),
                        Convert.ToInt32(this.Sample[sampleNo].Ytrans[this.Vector[i].lm1] * kz),
                        Convert.ToInt32(this.Sample[sampleNo].Xtrans[this.Vector[i].lm2] * kz),
                        Convert.ToInt32(this.Sample[sampleNo].Ytrans[this.Vector[i].lm2] * kz));
                    else
                        gr.DrawLine(grayPen, Convert.ToInt32(this.Sample[sampleNo].Xtrans[this.Vector[i].lm1] * kz),
                        Convert.ToInt32(this.Sample[sampleNo].Ytrans[this.Vector[i].lm1] * kz),
                        Convert.ToInt32(this.Sample[sampleNo].Xtrans[this.Vector[i].lm2] * kz),
                        Convert.ToInt32(this.Sample[sampleNo].Ytrans[this.Vector[i].lm2] * kz));
                }
            }
            //Draw info
            string info = "";
            // The first vector's block has three lines (name, scalar, angle); when that vector is
            // absent, three blank lines keep the second block at the same height.
            if ((this.Vector[this.pairVectors[pair].v1].missing.Contains(sampleNo) == false) && (this.Vector[this.pairVectors[pair].v1].inapplicable.Contains(sampleNo) == false))
            {
                // The angle is shown in radians and then in degrees, for example 1.571 = 90.0°.
                info += this.Vector[this.pairVectors[pair].v1].name + "\n" +
                    string.Format("Scalar: {0}\n", DoubleRound(this.Vector[this.pairVectors[pair].v1].scalar[sampleNo], 3)) +
                    string.Format("Angle:  {0} = ", DoubleRound(this.Vector[this.pairVectors[pair].v1].angle[sampleNo], 3)) +
                    string.Format("{0}°\n", DoubleRound(this.Vector[this.pairVectors[pair].v1].angle[sampleNo] * 180 / Math.PI, 1));
            }
            else
            {
                info += "\n\n\n";
            }
            if ((this.Vector[this.pairVectors[pair].v2].missing.Contains(sampleNo) == false) && (this.Vector[this.pairVectors[pair].v2].inapplicable.Contains(sampleNo) == false))
            {
                info += this.Vector[this.pairVectors[pair].v2].name + "\n" +
                string.Format("Scalar: {0}\n", DoubleRound(this.Vector[this.pairVectors[pair].v2].scalar[sampleNo], 3)) +
                string.Format("Angle:  {0} = ", DoubleRound(this.Vector[this.pairVectors[pair].v2].angle[sampleNo], 3)) +
                string.Format("{0}°\n", DoubleRound(this.Vector[this.pairVectors[pair].v2].angle[sampleNo] * 180 / Math.PI, 1));
            }
            // Text starts 1 px in from the corner, which lies at (-centerX, -centerY) after the
            // translation.
            gr.DrawString(info, drawFont, drawBrush, -centerX + 1, -centerY + 1);
            // Every drawing object made here is disposed; only the bitmap leaves the method.
            gr.Dispose();
            grayPen.Dispose();
            redPen.Dispose();
            drawFont.Dispose();
            drawBrush.Dispose();
            return myImage;
        }
        /// <summary>
        /// Draws pair p into pbPairCorrPlot in one of three modes and disposes the image it
        /// replaces. In each mode a sample is plotted only when both vectors are present and
        /// applicable for it, in its group's colour.
        /// </summary>
        public void pbPairCorrPlotRefresh(int p, int mode)
        {
            int imageWidth = this.pbPairCorrPlot.Width;
            int imageHeight = this.pbPairCorrPlot.Height;
            int v1 = this.pairVectors[p].v1;
            int v2 = this.pairVectors[p].v2;
            switch (mode)
            {
                case 1:
                    // Mode 1 plots v1S against v2S from 0 up to each maximum; both maxima must be
                    // above 0 because they divide the zone sizes, otherwise the picture is
                    // cleared.
                    if ((this.pairVectors[p].v1Smax > 0) && (this.pairVectors[p].v2Smax > 0))
                    {
                        int localOffset = 10;
                        int sideScaleYlength = 30;
                        // Example: a 400 × 300 box gives XTzone 350 (two 10 px margins and a 30 px
                        // side strip removed) and YTzone 280; with v1Smax 7, kX is 50, so a scalar
                        // of 3.5 sits at x = 10 + 175 = 185.
                        double XTzone = Convert.ToDouble(imageWidth - (2 * localOffset) - sideScaleYlength);
                        int YTzone = imageHeight - (2 * localOffset);
                        double kX = XTzone / this.pairVectors[p].v1Smax;
                        double kY = YTzone / this.pairVectors[p].v2Smax;
                        Image mdImage1 = new Bitmap(imageWidth, imageHeight);
                        Graphics gr1 = Graphics.FromImage(mdImage1);
                        Pen smallGrayPen = new Pen(Color.LightGray, 1);
                        Font drawFont1 = new Font(FontFamily.GenericSansSerif, 8);
                        SolidBrush drawBrush1 = new SolidBrush(Color.Black);
                        //Main lines
                        gr1.DrawLine(smallGrayPen,
                        (int)(localOffset + (0 * kX)), (int)(imageHeight - localOffset - (0 * kY)),
                        (int)(localOffset + (this.pairVectors[p].v1Smax * kX)), (int)(imageHeight - localOffset - (0 * kY)));
                        gr1.DrawLine(smallGrayPen,
                        (int)(localOffset + (0 * kX)), (int)(imageHeight - localOffset - (0 * kY)),
                        (int)(localOffset + (0 * kX)), (int)(imageHeight - localOffset - (this.pairVectors[p].v2Smax * kY)));
                        // Y is flipped by subtracting from imageHeight so larger v2 values plot
                        // higher; the v1 name is drawn 100 px left of the X axis end and the v2
                        // name at the top of the Y axis.
                        gr1.DrawString("0",
                        drawFont1, drawBrush1,
                        (int)(localOffset + (0 * kX) + 3), (int)(imageHeight - localOffset - (0 * kY) - 15));
                        gr1.DrawString(this.Vector[v1].name,
                        drawFont1, drawBrush1,
                        (int)(localOffset + (this.pairVectors[p].v1Smax * kX) - 100), (int)(imageHeight - localOffset - (0 * kY) - 15));
                        gr1.DrawString(this.Vector[v2].name,
                        drawFont1, drawBrush1,
                        (int)(localOffset + (0 * kX) + 3), (int)(imageHeight - localOffset - (this.pairVectors[p].v2Smax * kY)));
                        //Points
                        for (int sample = 0; sample < this.Sample.Count; sample++)
                        {
                            if ((this.Vector[v1].missing.Contains(sample) == false) && (this.Vector[v1].inapplicable.Contains(sample) == false) &&
                            (this.Vector[v2].missing.Contains(sample) == false) && (this.Vector[v2].inapplicable.Contains(sample) == false))
                            {
                                Pen grayPen1 = new Pen(Color.DarkGray, 2);
                                // When the group lookup throws, for example because the sample's
                                // group index is outside the group list, the pen stays dark gray.
                                try
                                {
                                    grayPen1.Color = this.group[this.Sample[sample].group].color;
                                }
                                catch (Exception) { }

                                double scalar1 = this.pairVectors[p].v1S[sample];
                                double scalar2 = this.pairVectors[p].v2S[sample];
                                gr1.DrawEllipse(grayPen1,
                                (int)(localOffset + (scalar1 * kX) - 2),
                                (int)(imageHeight - localOffset - (scalar2 * kY) - 2), 4, 4);
                                gr1.DrawString(Convert.ToString(sample + 1),
                                drawFont1, drawBrush1,
                                (int)(localOffset + (scalar1 * kX) + 3),
                                (int)(imageHeight - localOffset - (scalar2 * kY) + 3));
                                grayPen1.Dispose();
                            }
                        }
                        gr1.Dispose();
                        smallGrayPen.Dispose();
                        drawFont1.Dispose();
                        drawBrush1.Dispose();
                        // The old image is disposed before the new one is assigned.
                        if (this.pbPairCorrPlot.Image != null)
                            this.pbPairCorrPlot.Image.Dispose();
                        this.pbPairCorrPlot.Image = mdImage1;
                    }
                    else
                    {
                        this.pbPairCorrPlot.Image = null;
                    }
                    break;
                case 2:
                    // Mode 2 places each sample on a unit circle at the angle of v2 minus v1, and
                    // is drawn whatever the data.
                    int localOffset1 = 30;
                    double XTzone1 = Convert.ToDouble(imageWidth - 2 * localOffset1);
                    int YTzone1 = imageHeight - 2 * localOffset1;
                    // Both divisors are 2, the width of -1..1, so kX1 and kY1 map one unit to half
                    // the zone on each axis.
                    double v2Smax1 = 2;
                    double v1Smax1 = 2;
                    double kX1 = XTzone1 / v2Smax1;
                    double kY1 = YTzone1 / v1Smax1;
                    Image mdImage2 = new Bitmap(imageWidth, imageHeight);
                    Graphics gr2 = Graphics.FromImage(mdImage2);
                    Pen smallGrayPen1 = new Pen(Color.LightGray, 1);
                    Font drawFont2 = new Font(FontFamily.GenericSansSerif, 8);
                    SolidBrush drawBrush2 = new SolidBrush(Color.Black);
                    //Main lines
                    gr2.DrawLine(smallGrayPen1,
                    (int)(localOffset1 + (XTzone1 / 2) + (0 * kX1)), (int)(localOffset1 + (YTzone1 / 2) + (-1 * kY1)),
                    (int)(localOffset1 + (XTzone1 / 2) + (0 * kX1)), (int)(localOffset1 + (YTzone1 / 2) + (1 * kY1)));
                    gr2.DrawLine(smallGrayPen1,
                    (int)(localOffset1 + (XTzone1 / 2) + (-1 * kX1)), (int)(localOffset1 + (YTzone1 / 2) + (0 * kY1)),
                    (int)(localOffset1 + (XTzone1 / 2) + (1 * kX1)), (int)(localOffset1 + (YTzone1 / 2) + (0 * kY1)));
                    //Points
                    for (int sample = 0; sample < this.Sample.Count; sample++)
                    {
                        if ((this.Vector[v1].missing.Contains(sample) == false) && (this.Vector[v1].inapplicable.Contains(sample) == false) &&
                        (this.Vector[v2].missing.Contains(sample) == false) && (this.Vector[v2].inapplicable.Contains(sample) == false))
                        {
                            Pen grayPen1 = new Pen(Color.DarkGray, 2);
                            try
                            {
                                grayPen1.Color = this.group[this.Sample[sample].group].color;
                            }
                            catch (Exception) { }
                            double scalar1 = this.Vector[v1].angle[sample];
                            double scalar2 = this.Vector[v2].angle[sample];
                            // Example: a difference of π/2 gives (0, 1), drawn kY1 pixels below
                            // centre because screen Y grows downward and this mode does not flip
                            // it; the label sits 3 % further out, shifted 7 px up and left.
                            double angl = scalar2 - scalar1;
                            //Rotate coord sys
                            double XT = Math.Cos(angl);
                            double YT = Math.Sin(angl);
                            gr2.DrawEllipse(grayPen1,
                            (int)(localOffset1 + (XTzone1 / 2) + (XT * kX1) - 2),
                            (int)(localOffset1 + (YTzone1 / 2) + (YT * kY1) - 2), 4, 4);
                            gr2.DrawString(Convert.ToString(sample + 1),
                            drawFont2, drawBrush2,
                            (int)(localOffset1 + (XTzone1 / 2) + (XT * kX1 * 1.03) - 7),
                            (int)(localOffset1 + (YTzone1 / 2) + (YT * kY1 * 1.03) - 7));
                            grayPen1.Dispose();
                        }
                    }
                    gr2.Dispose();
                    smallGrayPen1.Dispose();
                    drawFont2.Dispose();
                    drawBrush2.Dispose();
                    if (this.pbPairCorrPlot.Image != null)
                        this.pbPairCorrPlot.Image.Dispose();
                    this.pbPairCorrPlot.Image = mdImage2;
                    break;
                case 3:
                    // Mode 3 plots each sample at (vDiffX, vDiffY) around an origin that the
                    // concentric circles share.
                    int localOffset2 = 30;
                    double XTzone2 = Convert.ToDouble(imageWidth - 2 * localOffset2);
                    int YTzone2 = imageHeight - 2 * localOffset2;
                    //Search X and Y min
                    double XSmin = this.pairVectors[p].vDiffXappl.Min();
                    // The bounds come from vDiffXappl and vDiffYappl, which must each hold at
                    // least one value, as Min and Max throw on an empty sequence.
                    double YSmin = this.pairVectors[p].vDiffYappl.Min();
                    double XSmax = this.pairVectors[p].vDiffXappl.Max();
                    double YSmax = this.pairVectors[p].vDiffYappl.Max();
                    // The bounds are widened to include 0 so the origin lies inside the plot; X
                    // values 5 to 25 give XSmin 0, XSmax 25 and XSrange 25.
                    if (XSmin > 0) XSmin = 0;
                    if (YSmin > 0) YSmin = 0;
                    if (XSmax < 0) XSmax = 0;
                    if (YSmax < 0) YSmax = 0;
                    double XSrange = XSmax - XSmin;
                    double YSrange = YSmax - YSmin;
                    //Calculating k values
                    double kX2 = XTzone2 / (XSrange);
                    // With a 400 px wide box, XTzone2 is 340 and a range of 25 gives kX2 = 13.6 px
                    // per unit. One circle is drawn per 10 units of the larger range, starting
                    // with a zero-size one, so a range of 25 gives radii 0, 10 and 20.
                    double kY2 = YTzone2 / (YSrange);
                    Image mdImage3 = new Bitmap(imageWidth, imageHeight);
                    Graphics gr3 = Graphics.FromImage(mdImage3);
                    Pen smallGrayPen2 = new Pen(Color.LightGray, 1);
                    Font drawFont3 = new Font(FontFamily.GenericSansSerif, 8);
                    SolidBrush drawBrush3 = new SolidBrush(Color.Black);
                    //Main concentric circles
                    for (int circle = 0; circle < Math.Max(XSrange, YSrange) / 10; circle++)
                    {
                        // Circles and points are centred at the origin, which lies -XSmin and
                        // -YSmin in from the plot zone's left and top edges.
                        gr3.DrawEllipse(smallGrayPen2, (int)(localOffset2 - (XSmin * kX2) + (-10 * circle * kX2)), (int)(localOffset2 - (YSmin * kY2) + (-10 * circle * kY2)),
                            (int)(localOffset2 - (XSmin * kX2) + (10 * circle * kX2)) - (int)(localOffset2 - (XSmin * kX2) + (-10 * circle * kX2)),
                            (int)(localOffset2 - (YSmin * kY2) + (10 * circle * kY2)) - (int)(localOffset2 - (YSmin * kY2) + (-10 * circle * kY2)));
                    }
                    //Points
                    for (int sample = 0; sample < this.Sample.Count; sample++)
                    {
                        // As in mode 2, Y is not flipped here, so positive vDiffY values plot
                        // below the origin.
                        if ((this.Vector[v1].missing.Contains(sample) == false) && (this.Vector[v1].inapplicable.Contains(sample) == false) &&
                        (this.Vector[v2].missing.Contains(sample) == false) && (this.Vector[v2].inapplicable.Contains(sample) == false))
                        {
                            Pen grayPen1 = new Pen(Color.DarkGray, 2);
                            try
                            {
                                grayPen1.Color = this.group[this.Sample[sample].group].color;
                            }
                            catch (Exception) { }
                            // Points are offset by -XSmin·kX2 and -YSmin·kY2, the same origin used
                            // for the circles, and use vDiffX and vDiffY indexed by sample.
                            gr3.DrawEllipse(grayPen1,
                            (int)(localOffset2 - (XSmin * kX2) + (this.pairVectors[p].vDiffX[sample] * kX2) - 2),
                            (int)(localOffset2 - (YSmin * kY2) + (this.pairVectors[p].vDiffY[sample] * kY2) - 2), 4, 4);
                            gr3.DrawString(Convert.ToString(sample + 1),
                            drawFont3, drawBrush3,
                            (int)(localOffset2 - (XSmin * kX2) + (this.pairVectors[p].vDiffX[sample] * kX2) + 3),
                            (int)(localOffset2 - (YSmin * kY2) + (this.pairVectors[p].vDiffY[sample] * kY2) + 3));
                            grayPen1.Dispose();
                        }
                    }
                    gr3.Dispose();
                    smallGrayPen2.Dispose();
                    drawFont3.Dispose();
                    drawBrush3.Dispose();
                    if (this.pbPairCorrPlot.Image != null)
                        this.pbPairCorrPlot.Image.Dispose();
                    this.pbPairCorrPlot.Image = mdImage3;
                    break;
            }
        }
        #endregion
    }
}
