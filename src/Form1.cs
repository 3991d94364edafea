/*
 * Holds the main window's control fields, along with geometry, angle, sorting and statistics
 * helpers. It also has routines that update the controls to match the drawing mode and the
 * selected sample, and a plain-text writer for the project file. Angles are in radians within
 * [-pi, pi]: Angle measures signed turns between vectors using Hypotenuse, and AngleAdd,
 * AngleBetween and MeanAngle keep their results in that range. Several helpers report empty or
 * mismatched input with out-of-range sentinel values (-1, -10, -2000000) instead of throwing.
 * NewFile clears every shared collection and then runs ProgramInitialization, which sets the
 * period decimal separator that SaveFile relies on and detaches the analysis tab pages. SaveFileAs
 * and SaveFile first copy the current zoom and scroll position into the selected sample so they
 * are written with it.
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
        //Controls
        private TabControl tabControl1;
        private TabPage tpDigitizer;
        private PictureBox pbDigitizer;
        private Panel panelTab1Right;
        private Button bAddSample;
        private ListBox lbSample1;
        private TabPage tpVectorComparison;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Panel panelTab1Main;
        private Panel panel3;
        private TextBox tbZoom1;
        private Button bZoomOut1;
        private Button bZoomIn1;
        private Button bPlotScalebar;
        private Button bPlotVectors;
        private Button bMoveLM;
        private Button bPlotLM;
        private ContextMenuStrip cmsDigitizerPB;
        private ToolStripMenuItem missingToolStripMenuItem;
        private ToolStripMenuItem normalToolStripMenuItem;
        private ToolStripMenuItem inapplicableToolStripMenuItem;
        private ContextMenuStrip cmsDigitizerPBVector;
        private ToolStripMenuItem inapplicableToolStripMenuItem1;
        private ToolStripMenuItem removeVectorToolStripMenuItem;
        private ListBox lbVectors;
        private ToolStripMenuItem removeToolStripMenuItem;
        private TextBox tbScale;
        private ContextMenuStrip cmsLBSample1;
        private ToolStripMenuItem importInapplicablesToolStripMenuItem;
        private ToolStripMenuItem removeSampleToolStripMenuItem;
        private Button bAnalyze;
        private Panel panel6;
        private Panel panel5;
        private Panel panelTab2Right;
        private ListBox lbSample2;
        private PictureBox pbVectorComp;
        private TextBox tbPlotAllCols;
        private Button bPlotAll;
        private TabPage tpPairwiseAnalysis;
        private DataGridView dgwPairwise;
        private TextBox tbSampleName;
        private CheckBox cbNumb;
        private CheckBox cbLand;
        private CheckBox cbVect;
        private CheckBox cbPict;
        private ContextMenuStrip cmsLBVectors1;
        private ToolStripMenuItem normalToolStripMenuItem1;
        private ToolStripMenuItem inapplicableToolStripMenuItem2;
        private ToolStripMenuItem removeToolStripMenuItem1;
        private CheckBox cbDebW;
        private TextBox tbVectorName;
        private PictureBox pbPairCorrPlot;
        private PictureBox pbPairDraw1;
        private TabPage tpNexus;
        private Button bNexusPAUP;
        private Panel panel10;
        private RadioButton rbMethodPairAngl3;
        private RadioButton rbMethodPairAngl2;
        private RadioButton rbMethodPairAngl1;
        private Panel panel9;
        private RadioButton rbMethodScalRat3;
        private RadioButton rbMethodScalRat2;
        private RadioButton rbMethodScalRat1;
        private Panel panel8;
        private RadioButton rbMethodSingAngl3;
        private RadioButton rbMethodSingAngl2;
        private RadioButton rbMethodSingAngl1;
        private Panel panel7;
        private RadioButton rbMethodSingScal3;
        private RadioButton rbMethodSingScal2;
        private RadioButton rbMethodSingScal1;
        private Label label1;
        private TextBox tbWeightPairAngl;
        private TextBox tbWeightScalRat;
        private TextBox tbWeightSingAngl;
        private TextBox tbWeightSingScal;
        private TextBox tbWeightVectAppl;
        private CheckBox cbPairAngl;
        private CheckBox cbScalRat;
        private CheckBox cbSingAngl;
        private CheckBox cbSingScal;
        private CheckBox cbVectApplicabl;
        private Label label2;
        private Panel panel11;
        private RadioButton rbMethodVectDiff3;
        private RadioButton rbMethodVectDiff2;
        private RadioButton rbMethodVectDiff1;
        private TextBox tbWeightVectDiff;
        private CheckBox cbVectDiff;
        private Button bMoveSampleDown;
        private Button bMoveSampleUp;
        private Panel panel12;
        private Panel panelTab1Vectors;
        private Panel panelTab1Sample;
        private Panel panel15;
        private Panel panel14;
        private Panel panel16;
        private Panel panel13;
        private Panel panelLBVector;
        private Panel panelLBSample;
        private Panel panel2;
        private TextBox tbNCharPVec;
        private TextBox tbNCharPAng;
        private TextBox tbNCharPSca;
        private TextBox tbNCharSAng;
        private TextBox tbNCharSSca;
        private TextBox tbNCharAppl;
        private Label label3;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Timer timerAutosave;
        private Panel panel1;
        private Panel panel4;
        private TrackBar trackBarRotate;
        private CheckBox cbVect2;
        private CheckBox cbLand2;
        private CheckBox cbNumb2;
        private TextBox tbResolution;
        private Label label5;
        private TrackBar trackBarZoom;
        private Label label4;
        private Label label6;
        private TextBox tbLineWdth;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private ComboBox comboBoxPairDraw5;
        private ComboBox comboBoxPairDraw4;
        private ComboBox comboBoxPairDraw3;
        private ComboBox comboBoxPairDraw2;
        private ComboBox comboBoxPairDraw1;
        private PictureBox pbPairDraw5;
        private PictureBox pbPairDraw4;
        private PictureBox pbPairDraw3;
        private PictureBox pbPairDraw2;
        private Label label7;
        private ComboBox comboBoxGroup;
        private Button bSelectSampleGroupColor;
        private ColorDialog colorDialogSampleGroup;
        private Button bPlotContour;
        private Panel panel17;
        private Button bPairwiseVectors;
        private Button bPairwiseAngles;
        private Button bPairwiseScalars;
        private CheckBox cbShowAllValues;
        private TextBox tbPlotGuideline;
        private Button bPlotGuideline;
        private CheckBox cbGuidelines;
        private Button bNexusMrBayes;
        private ToolTip toolTip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;

        //Formulas
        public double ScalarLength(double x1, double y1, double x2, double y2)
        {
            // Euclidean distance between (x1, y1) and (x2, y2); for example, (0, 0) to (3, 4)
            // gives 5.
            return Math.Sqrt(Math.Pow((x1 - x2), 2) + Math.Pow((y1 - y2), 2));
        }
        /// <summary>
        /// Integer overload of the same distance; each difference is converted to double before
        /// squaring, so the square itself cannot overflow int.
        /// </summary>
        public double ScalarLength(int x1, int y1, int x2, int y2)
        {
            return Math.Sqrt(Math.Pow(System.Convert.ToDouble(x1 - x2), 2) + Math.Pow(System.Convert.ToDouble(y1 - y2), 2));
        }

        /// <summary>
        /// Signed angle in radians from vector A, (x1A, y1A) to (x2A, y2A), to vector B, (x1B, y1B)
        /// to (x2B, y2B), in [-pi, pi]. The cosine from the dot product gives the size and the sign
        /// of the cross product gives the direction. Example: A from (0,0) to (1,0) and B from
        /// (0,0) to (0,1) give cosine 0, acos pi/2 and cross 1, so +pi/2. With B pointing to
        /// (0,-1), the cross is -1 and the result is -pi/2.
        /// </summary>
        public double Angle(double x1A, double y1A, double x2A, double y2A, double x1B, double y1B, double x2B, double y2B)
        {
            double vAX, vAY, vBX, vBY, num, cross;

            vAX = x2A - x1A;
            vAY = y2A - y1A;
            vBX = x2B - x1B;
            vBY = y2B - y1B;

            // A zero-length vector makes the denominator zero, so the value becomes NaN and stays
            // NaN through the clamp and Acos.
            num = (vAX * vBX + vAY * vBY) / (Hypotenuse(vAX, vAY) * Hypotenuse(vBX, vBY));
            // Rounding can push the cosine of parallel vectors just past 1 or -1.
            num = Math.Max(-1, Math.Min(1, num));

            cross = vAX * vBY - vAY * vBX; //z coordinate of the cross product

            // A zero cross product (parallel or opposite vectors) takes the positive branch, so
            // opposite vectors give +pi, never -pi.
            if (cross >= 0) return Math.Acos(num);
            else return -Math.Acos(num);
        }

        /// <summary>
        /// Same signed angle for two vectors already given as components from the origin, first
        /// (x1, y1) then (x2, y2); AngleBetween passes it unit vectors.
        /// </summary>
        public double Angle(double x1, double y1, double x2, double y2)
        {
            double num, cross;

            num = (x1 * x2 + y1 * y2) / (Hypotenuse(x1, y1) * Hypotenuse(x2, y2));
            num = Math.Max(-1, Math.Min(1, num));

            cross = x1 * y2 - y1 * x2; //z coordinate of the cross product

            if (cross >= 0) return Math.Acos(num);
            else return -Math.Acos(num);
        }

        /// <summary>
        /// Sum of two angles, brought back into [-pi, pi] by adding or removing whole turns.
        /// Example: 3 + 1 = 4, which is above pi, so one 2*pi is removed, giving about -2.283.
        /// </summary>
        public double AngleAdd(double a1, double a2)
        {
            double num = a1 + a2;

            while (num > Math.PI) num -= 2 * Math.PI;
            while (num < -Math.PI) num += 2 * Math.PI;

            return num;
        }

        /// <summary>
        /// Circular mean: each angle becomes a unit vector, the vectors are summed, and Atan2 gives
        /// the direction of the sum. Example: 3.0 and -3.0 sum to about (-1.98, 0), so the mean is
        /// pi, where the plain average would be 0. An empty list returns -10, which lies outside
        /// [-pi, pi]. If the vectors cancel exactly to (0, 0), Atan2 returns 0.
        /// </summary>
        public double MeanAngle(List<double> a)
        {
            if (a.Count > 0)
            {
                double x = 0, y = 0;
                for (int i = 0; i < a.Count; i++)
                {
                    x += Math.Cos(a[i]);
                    y += Math.Sin(a[i]);
                }
                return Math.Atan2(y, x);
            }
            else return -10;
        }

        /// <summary>
        /// Signed difference from direction a1 to direction a2 in [-pi, pi]. Both are turned into
        /// unit vectors and measured with Angle, so wrap-around is handled. Example: a1 = 3 and a2
        /// = -3 give about +0.283 rather than -6.
        /// </summary>
        public double AngleBetween(double a1, double a2)
        {
            double x1 = Math.Cos(a1);
            double x2 = Math.Cos(a2);
            double y1 = Math.Sin(a1);
            double y2 = Math.Sin(a2);

            return Angle(x1, y1, x2, y2);
        }

        /// <summary>
        /// Returns the indices of list in ascending order of value, leaving list itself unchanged.
        /// Each pass takes the index of the current minimum and overwrites that entry in the copy
        /// with Int32.MaxValue so later passes skip it. IndexOf finds the first match, so equal
        /// values keep their original order. Example: [5, 2, 9] gives [1, 0, 2].
        /// </summary>
        public List<int> SortList(List<int> list)
        {
            List<int> list2 = new List<int>();
            List<int> sortList = new List<int>();

            // Works on a copy because the loop below overwrites each entry it picks.
            for (int i = 0; i < list.Count; i++) list2.Add(list[i]);

            for (int x = 0; x < list2.Count; x++)
            {
                sortList.Add(list2.IndexOf(list2.Min()));
                list2[list2.IndexOf(list2.Min())] = Int32.MaxValue;
            }

            return sortList;
        }

        /// <summary>
        /// Same ascending index order for doubles, using Int32.MaxValue (converted to double) as
        /// the marker for entries already taken.
        /// </summary>
        public List<int> SortList(List<double> list)
        {
            List<double> list2 = new List<double>();
            List<int> sortList = new List<int>();

            for (int i = 0; i < list.Count; i++) list2.Add(list[i]);

            for (int x = 0; x < list2.Count; x++)
            {
                sortList.Add(list2.IndexOf(list2.Min()));
                list2[list2.IndexOf(list2.Min())] = Int32.MaxValue;
            }

            return sortList;
        }
        
        /// <summary>
        /// Indices in descending order of value; each picked maximum is overwritten with
        /// -(Int32.MaxValue - 1) so it is not picked again. Example: [5, 2, 9] gives [2, 0, 1].
        /// </summary>
        public List<int> SortListInverse(List<int> list)
        {
            List<int> list2 = new List<int>();
            List<int> sortList = new List<int>();

            for (int i = 0; i < list.Count; i++) list2.Add(list[i]);

            for (int x = 0; x < list2.Count; x++)
            {
                sortList.Add(list2.IndexOf(list2.Max()));
                list2[list2.IndexOf(list2.Max())] = -(Int32.MaxValue - 1);
            }

            return sortList;
        }

        /// <summary>
        /// Arithmetic mean; an empty list gives 0 / 0, which is NaN for doubles.
        /// </summary>
        public double Mean(List<double> list)
        {
            double sum = 0;
            for (int i = 0; i < list.Count; i++) sum += list[i];
            return sum / list.Count;
        }

        /// <summary>
        /// X coordinate of point (x, y) after rotating it by a radians about the origin. The point
        /// is put in polar form, a is added to its angle and the radius is kept. RotateY with the
        /// same arguments gives the matching Y. Example: (1, 0) rotated by pi/2 gives X of about 0
        /// and Y of 1.
        /// </summary>
        public double RotateX(double x, double y, double a)
        {
            double alpha = Math.Atan2(y, x);
            double beta = alpha + a;
            double r;

            r = ScalarLength(0, 0, x, y);

            return r * Math.Cos(beta);
        }

        /// <summary>
        /// Y coordinate of the same polar rotation that RotateX uses for X.
        /// </summary>
        public double RotateY(double x, double y, double a)
        {
            double alpha = Math.Atan2(y, x);
            double beta = alpha + a;
            double r;

            r = ScalarLength(0, 0, x, y);

            return r * Math.Sin(beta);
        }

        /// <summary>
        /// Population standard deviation, dividing by n rather than n - 1; an empty list returns
        /// -1. Example: [2, 4] has mean 3 and squared deviations summing to 2; 2 / 2 = 1, so the
        /// result is 1.
        /// </summary>
        public double SD(List<double> list)
        {
            if (list.Count > 0)
            {
                double var = 0;
                double n = Convert.ToDouble(list.Count);
                double avg = list.Average();

                for (int i = 0; i < list.Count; i++) var += Math.Pow((list[i] - avg), 2);

                return Math.Sqrt(var / n);
            }
            else return -1;
        }

        /// <summary>
        /// Pearson correlation coefficient of paired values; lists of different length return the
        /// sentinel -2000000. If either list is constant, the numerator and denominator are both 0
        /// and the result is NaN.
        /// </summary>
        public double PearsonCorr(List<double> x, List<double> y)
        {
            if (x.Count != y.Count) return -2000000;

            double meanx, meany;
            double part1 = 0, part2 = 0, part3 = 0;

            meanx = Mean(x);
            meany = Mean(y);

            for (int i = 0; i < x.Count; i++)
            {
                part1 += (x[i] - meanx) * (y[i] - meany);
                part2 += Math.Pow((x[i] - meanx), 2);
                part3 += Math.Pow((y[i] - meany), 2);
            }
            return part1 / Math.Sqrt(part2 * part3);
        }

        /// <summary>
        /// Smallest value that is zero or greater; returns -1 when there is none. The first loop
        /// seeds min with the first such value, and setting i to x.Count ends that loop early.
        /// Example: [-3, 4, 1] seeds 4 and then finds 1.
        /// </summary>
        public double MinPositive(List<double> x)
        {
            double min = -1;

            for (int i = 0; i < x.Count; i++)
                if (x[i] >= 0)
                {
                    min = x[i];
                    i = x.Count;
                }

            for (int i = 0; i < x.Count; i++)
                if (x[i] >= 0 && x[i] < min) min = x[i];

            return min;
        }

        /// <summary>
        /// Smallest value not below -pi, so entries such as the -10 that MeanAngle returns are
        /// skipped. Returns -10 when every entry is below -pi or the list is empty. Uses the same
        /// seed-then-scan pattern as MinPositive.
        /// </summary>
        public double MinPositiveAngle(List<double> x)
        {
            double min = -10;

            for (int i = 0; i < x.Count; i++)
                if (x[i] >= -Math.PI)
                {
                    min = x[i];
                    i = x.Count;
                }

            for (int i = 0; i < x.Count; i++)
                if (x[i] >= -Math.PI && x[i] < min) min = x[i];

            return min;
        }

        /// <summary>
        /// Rounds x to a decimal places by scaling, rounding and scaling back. Math.Round without a
        /// mode rounds halves to even: 1.25 with a = 1 scales to 12.5, rounds to 12 and returns
        /// 1.2.
        /// </summary>
        public double DoubleRound(double x, int a)
        {
            double num = x * Math.Pow(10, a);
            num = Math.Round(num);
            num = num / Math.Pow(10, a);

            return num;
        }

        /// <summary>
        /// Returns the smallest integer strictly greater than x. For 2.3, Round gives 2 and x is
        /// not below it, so the result is 3. For 2.7, Round gives 3 and x is below it, so the
        /// result is 3. A whole 2.0 is not below 2, so it becomes 3.
        /// </summary>
        public int RoundUp(double x)
        {
            double i = Math.Round(x);
            if (x < i) return Convert.ToInt32(i);
            else return Convert.ToInt32(i + 1);
        }

        /// <summary>
        /// Maps val to a code using min and max by one of three methods; any other method returns
        /// -1. Each case scales to a percentage, rounds that to the nearest int, then divides by 10
        /// with integer division. A full 100 percent would give 10, which is capped to 9.
        /// </summary>
        public int MatrixCode(double val, double min, double max, int method)
        {
            switch (method)
            {
                // Method 1: difference between the tenths of val and of min, both measured as
                // fractions of max. Example: val 5, min 2, max 10 give 50 / 10 = 5 and 20 / 10 =
                // 2, so the code is 3.
                case 1:
                    int y = Convert.ToInt32(val / max * 100) / 10;
                    if (y == 10) y = 9;
                    int x = Convert.ToInt32(min / max * 100) / 10;
                    if (x == 10) x = 9;
                    return y - x;
                // Method 2: position of val between min and max in tenths, from 0 to 9; equal min
                // and max return the middle code 5. Example: val 7, min 2, max 12 give 50 percent,
                // so 5; val equal to max gives 10, capped to 9.
                case 2:
                    if (min == max) return 5;
                    int y2 = Convert.ToInt32((val - min) / (max - min) * 100) / 10;
                    if (y2 == 10) y2 = 9;
                    return y2;
                // Method 3: the same position on a log10 scale, so all three values must be
                // positive. A zero or negative value gives an infinite or NaN ratio, which
                // Convert.ToInt32 rejects with an OverflowException. Example: min 1, max 100, val
                // 10 give logs 0, 2 and 1, so 50 percent and code 5.
                case 3:
                    if (min == max) return 5;
                    double min2 = Math.Log10(min);
                    double max2 = Math.Log10(max);
                    double val2 = Math.Log10(val);
                    int y3 = Convert.ToInt32((val2 - min2) / (max2 - min2) * 100) / 10;
                    if (y3 == 10) y3 = 9;
                    return y3;
                default:
                    return -1;
            }

        }

        /// <summary>
        /// Length of a vector with components a and b; Angle uses it to normalise the dot product.
        /// </summary>
        public double Hypotenuse(double a, double b)
        {
            return Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2));
        }

        public void dtPairwiseVectorsInit()
        {
        }

        //Program initialization:
        public void ProgramInitialization()
        {
            // Resets the window to an empty state. The period decimal separator on nfi is set
            // first, so SaveFile writes the same numbers whatever the system culture.
            nfi.NumberDecimalSeparator = ".";

            Refresh_Zoom();

            DrawingModeChanged();

            RefreshImage1();

            Refresh_lbSample();
            Refresh_lbVectors();

            // Detaches the three analysis tab pages from their tab control.
            SourceDataChanged();

            currentFileName = null;

            // -1 marks that no sample is selected; SelChanged uses sel to index Sample.
            sel = -1;

            // Selects the first group entry and paints the colour button red, the same red
            // SelChanged shows for a sample with no group.
            comboBoxGroup_Refresh(0);

            bSelectSampleGroupColor_Draw(Color.Red);
        }

        /// <summary>
        /// Loads the view state of Sample[sel] into the controls: its stored zoom, the list
        /// selection, the vector list, the image, and then its saved scroll position. Any
        /// exception, such as sel being -1 or past the end of Sample, is swallowed, and the steps
        /// that ran before it stay applied.
        /// </summary>
        public void SelChanged()
        {
            try
            {
                zoom = Sample[sel].Panel1Zoom;
                lbSample1.SelectedIndex = sel;
                Refresh_lbVectors();
                RefreshImage1();
                // The scroll range is the new image's only once it is drawn.
                panelTab1Main.HorizontalScroll.Value = Sample[sel].Panel1HorScroll;
                panelTab1Main.VerticalScroll.Value = Sample[sel].Panel1VerScroll;
                // step goes back to -1, as DrawingModeChanged also does after a mode switch.
                step = -1;
                tbScale.Text = Convert.ToString(Sample[sel].ScalebarLength);
                tbZoom1.Text = Convert.ToString(zoom);
                tbSampleName.Text = Sample[sel].name;
                tbScale.Text = Convert.ToString(Sample[sel].ScalebarLength);
                // A group of -1 or less means the sample has no group, so the last combo entry and
                // red are shown instead of the sample's group.
                if (Sample[sel].group > -1)
                {
                    comboBoxGroup_Refresh(Sample[sel].group);
                    bSelectSampleGroupColor_Draw();
                }
                else
                {
                    comboBoxGroup_Refresh(comboBoxGroup.Items.Count - 1);
                    bSelectSampleGroupColor_Draw(Color.Red);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Marks the button for the current DrawingMode in DarkGray and sets the other five to
        /// Transparent. An unknown mode string shows an error box and leaves the colours unchanged.
        /// step is reset to -1 in every case, including the unknown one.
        /// </summary>
        public void DrawingModeChanged()
        {
            switch (DrawingMode)
            {
                case "PlotLM":
                    bPlotLM.BackColor = Color.DarkGray;
                    bMoveLM.BackColor = Color.Transparent;
                    bPlotVectors.BackColor = Color.Transparent;
                    bPlotScalebar.BackColor = Color.Transparent;
                    bPlotContour.BackColor = Color.Transparent;
                    bPlotGuideline.BackColor = Color.Transparent;
                    break;
                case "MoveLM":
                    bPlotLM.BackColor = Color.Transparent;
                    bMoveLM.BackColor = Color.DarkGray;
                    bPlotVectors.BackColor = Color.Transparent;
                    bPlotScalebar.BackColor = Color.Transparent;
                    bPlotContour.BackColor = Color.Transparent;
                    bPlotGuideline.BackColor = Color.Transparent;
                    break;
                case "PlotVect":
                    bPlotLM.BackColor = Color.Transparent;
                    bMoveLM.BackColor = Color.Transparent;
                    bPlotVectors.BackColor = Color.DarkGray;
                    bPlotScalebar.BackColor = Color.Transparent;
                    bPlotContour.BackColor = Color.Transparent;
                    bPlotGuideline.BackColor = Color.Transparent;
                    break;
                case "PlotScalebar":
                    bPlotLM.BackColor = Color.Transparent;
                    bMoveLM.BackColor = Color.Transparent;
                    bPlotVectors.BackColor = Color.Transparent;
                    bPlotScalebar.BackColor = Color.DarkGray;
                    bPlotContour.BackColor = Color.Transparent;
                    bPlotGuideline.BackColor = Color.Transparent;
                    break;
                case "PlotContour":
                    bPlotLM.BackColor = Color.Transparent;
                    bMoveLM.BackColor = Color.Transparent;
                    bPlotVectors.BackColor = Color.Transparent;
                    bPlotScalebar.BackColor = Color.Transparent;
                    bPlotContour.BackColor = Color.DarkGray;
                    bPlotGuideline.BackColor = Color.Transparent;
                    break;
                case "PlotGuideline":
                    bPlotLM.BackColor = Color.Transparent;
                    bMoveLM.BackColor = Color.Transparent;
                    bPlotVectors.BackColor = Color.Transparent;
                    bPlotScalebar.BackColor = Color.Transparent;
                    bPlotContour.BackColor = Color.Transparent;
                    bPlotGuideline.BackColor = Color.DarkGray;
                    break;
                default:
                    MessageBox.Show("Error!");
                    break;
            }
            step = -1;
        }

        /// <summary>
        /// Highlights the scalar, angle or vector button for pairwiseMode 1, 2 or 3; any other
        /// value leaves all three colours as they are.
        /// </summary>
        public void PairwiseModeChanged()
        {
            switch (pairwiseMode)
            {
                case 1:
                    bPairwiseScalars.BackColor = Color.DarkGray;
                    bPairwiseAngles.BackColor = Color.Transparent;
                    bPairwiseVectors.BackColor = Color.Transparent;
                    break;
                case 2:
                    bPairwiseScalars.BackColor = Color.Transparent;
                    bPairwiseAngles.BackColor = Color.DarkGray;
                    bPairwiseVectors.BackColor = Color.Transparent;
                    break;
                case 3:
                    bPairwiseScalars.BackColor = Color.Transparent;
                    bPairwiseAngles.BackColor = Color.Transparent;
                    bPairwiseVectors.BackColor = Color.DarkGray;
                    break;
                default:
                    break;
            }
        }

        public void Refresh_Zoom()
        {
            tbZoom1.Text = Convert.ToString(zoom);
        }

        /// <summary>
        /// Setting Parent to null removes each analysis tab page from its tab control, hiding it
        /// while the page object and its controls still exist.
        /// </summary>
        public void SourceDataChanged()
        {
            tpVectorComparison.Parent = null;
            tpPairwiseAnalysis.Parent = null;
            tpNexus.Parent = null;
        }

        /// <summary>
        /// Empties every shared collection and resets zoom, drawing mode and landmark highlight
        /// state before ProgramInitialization refreshes the controls. ProgramInitialization then
        /// sets sel to -1 and clears currentFileName, replacing the sel = 0 set here.
        /// </summary>
        public void NewFile()
        {
            Sample.Clear();
            Vector.Clear();
            axisVector.Clear();
            vectorComparison.Clear();
            pairVectors.Clear();
            group.Clear();
            Guideline.Clear();

            sel = 0;
            zoom = 1;
            DrawingMode = "PlotLM";
            nearestLM = -1;
            highlightLM.Clear();
            step = -1;

            ProgramInitialization();
        }

        /// <summary>
        /// Asks for a file name and writes the project through SaveFile; currentFileName changes
        /// only when the write succeeds. Cancelling the dialog returns false without writing.
        /// </summary>
        public bool SaveFileAs()
        {
            // The selected sample's zoom and scroll offsets are copied in first so they go into
            // the file; with no samples, sel is not used.
            if (Sample.Count > 0)
            {
                Sample[sel].Panel1Zoom = zoom;
                Sample[sel].Panel1HorScroll = panelTab1Main.HorizontalScroll.Value;
                Sample[sel].Panel1VerScroll = panelTab1Main.VerticalScroll.Value;
            }
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "VGMA v.0.2.2 files (*.vgm)|*.vgm|All files (*.*)|*.*";
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.RestoreDirectory = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (SaveFile(saveFileDialog1.FileName))
                    {
                        currentFileName = saveFileDialog1.FileName;
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (Exception)
            {
                // An exception from the dialog itself ends up here; SaveFile catches its own
                // failures and reports them by returning false.
                MessageBox.Show("Save file error :(\nMake any changes to the dataset and try to save it again\nI really have no idea what is " +
                    "causing this error, but the suggested method helps...");
                return false;
            }
        }

        /// <summary>
        /// Writes the whole project with one value per line, so a reader must take lines in exactly
        /// this order: a header line, then groups, samples, vectors and guidelines, each section
        /// led by its count. Returns true on success, or false after showing a message on any
        /// exception.
        /// </summary>
        public bool SaveFile(string fileName)
        {
            if (Sample.Count > 0)
            {
                Sample[sel].Panel1Zoom = zoom;
                Sample[sel].Panel1HorScroll = panelTab1Main.HorizontalScroll.Value;
                Sample[sel].Panel1VerScroll = panelTab1Main.VerticalScroll.Value;
            }
            StreamWriter sw = null;
            try
            {
                #region writing serialization
                // StreamWriter(fileName) creates the file or overwrites an existing one.
                sw = new StreamWriter(fileName);
                //version control
                sw.WriteLine("#VGMA_v." + "0.2.2");

                //Group
                sw.WriteLine(group.Count + "");
                // Each group takes two lines: its name, then its colour as a signed ARGB integer.
                for (int i = 0; i < group.Count; i++)
                {
                    sw.WriteLine(group[i].name);
                    sw.WriteLine(Convert.ToString(group[i].color.ToArgb()));
                }

                //Sample
                sw.WriteLine(Sample.Count + "");
                // Each sample takes twelve fixed lines: name, path, image file name, group, the
                // four scalebar coordinates, scalebar length, zoom and the two scroll offsets.
                // Then come its landmark count and four lines per landmark.
                for (int i = 0; i < Sample.Count; i++)
                {
                    // Null strings are written as empty lines so each sample keeps the same number
                    // of lines.
                    sw.WriteLine(Sample[i].name ?? "");
                    sw.WriteLine(Sample[i].path ?? "");
                    sw.WriteLine(Sample[i].imageFileName ?? "");
                    sw.WriteLine(Convert.ToString(Sample[i].group) ?? "");
                    // Numbers are formatted with nfi so the decimal separator is always a period.
                    sw.WriteLine(Convert.ToString(Sample[i].ScalebarX1, nfi) ?? "");
                    sw.WriteLine(Convert.ToString(Sample[i].ScalebarY1, nfi) ?? "");
                    sw.WriteLine(Convert.ToString(Sample[i].ScalebarX2, nfi) ?? "");
                    sw.WriteLine(Convert.ToString(Sample[i].ScalebarY2, nfi) ?? "");
                    sw.WriteLine(Convert.ToString(Sample[i].ScalebarLength, nfi) ?? "");
                    sw.WriteLine(Convert.ToString(Sample[i].Panel1Zoom, nfi) ?? "");
                    sw.WriteLine(Convert.ToString(Sample[i].Panel1HorScroll, nfi) ?? "");
                    sw.WriteLine(Convert.ToString(Sample[i].Panel1VerScroll, nfi) ?? "");
                    sw.WriteLine(Convert.ToString(Sample[i].Xdig.Count) ?? "");
                    // Ydig, missing and inapplicable are read with the same index j, so each needs
                    // at least Xdig.Count entries, or the write stops in the catch block.
                    for (int j = 0; j < Sample[i].Xdig.Count; j++)
                    {
                        sw.WriteLine(Convert.ToString(Sample[i].Xdig[j], nfi) ?? "");
                        sw.WriteLine(Convert.ToString(Sample[i].Ydig[j], nfi) ?? "");
                        sw.WriteLine(Convert.ToString(Sample[i].missing[j], nfi) ?? "");
                        sw.WriteLine(Convert.ToString(Sample[i].inapplicable[j], nfi) ?? "");
                    }
                }

                //Vector
                sw.WriteLine(Convert.ToString(Vector.Count) ?? "");
                // Each vector takes its name, its two landmark indices, a count and then that many
                // forcedInappl entries.
                for (int i = 0; i < Vector.Count; i++)
                {
                    sw.WriteLine(Vector[i].name ?? "");
                    sw.WriteLine(Convert.ToString(Vector[i].lm1) ?? "");
                    sw.WriteLine(Convert.ToString(Vector[i].lm2) ?? "");
                    sw.WriteLine(Convert.ToString(Vector[i].forcedInappl.Count) ?? "");
                    for (int j = 0; j < Vector[i].forcedInappl.Count; j++)
                    {
                        sw.WriteLine(Convert.ToString(Vector[i].forcedInappl[j]) ?? "");
                    }
                }

                //Guideline
                sw.WriteLine(Convert.ToString(Guideline.Count) ?? "");
                // Each guideline takes three lines: lm1, lm2 and steps.
                for (int i = 0; i < Guideline.Count; i++)
                {
                    sw.WriteLine(Convert.ToString(Guideline[i].lm1) ?? "");
                    sw.WriteLine(Convert.ToString(Guideline[i].lm2) ?? "");
                    sw.WriteLine(Convert.ToString(Guideline[i].steps) ?? "");
                }

                // Close flushes the buffered text to the file before success is reported.
                sw.Close();
                toolStripStatusLabel1.Text = DateTime.Now.ToString() + ": File saved successfully";
                return true;
                #endregion
            }
            catch (Exception)
            {
                // sw is still null when the constructor itself threw, so Close is called only on a
                // writer that was opened.
                if (sw != null)
                    sw.Close();
                MessageBox.Show("Save file error :(\nMake any changes to the dataset and try to save it again\nI really have no idea what is " +
                    "causing this error, but the suggested method helps...");
                return false;
            }
        }
    }
}
