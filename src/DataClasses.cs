/*
 * Plain data holders shared by the forms: per-specimen coordinates and flags, vector definitions
 * with per-sample exclusion lists, per-sample vector length ratios and pairwise vector statistics.
 * The drawing code indexes these together, so parallel lists must stay aligned by landmark index
 * or by sample index.
 */
using System.Collections.Generic;
using System.Drawing;

namespace VGMA_v._0._2
{
    /// <summary>
    /// One specimen. Its landmark-indexed lists (Xshape, Xtrans, missing, inapplicable and their Y
    /// partners) must have matching lengths, because the drawing code uses one index across them.
    /// </summary>
    public class SampleClass
    {
        public string name;

        public string path;

        public string imageFileName;

        public Image sourceImage;

        public Image image;
        public Graphics graphics;

        public double centerX;
        public double centerY;


        public double ZoomTrans;

        public string nameAligned;

        public List<double> Xdig = new List<double>();
        public List<double> Ydig = new List<double>();

        /// <summary>
        /// Zero in any endpoint means no scale bar, since the plot checks all four for non-zero;
        /// ScalebarLength defaults to 1 because the plot divides the bar's pixel length by it.
        /// </summary>
        public double ScalebarX1 = 0;
        public double ScalebarY1 = 0;
        public double ScalebarX2 = 0;
        public double ScalebarY2 = 0;
        public double ScalebarLength = 1;

        public List<bool> missing = new List<bool>();

        public List<bool> inapplicable = new List<bool>();

        public int group = -1;

        public double Panel1Zoom = 1;
        public int Panel1HorScroll = 0;
        public int Panel1VerScroll = 0;

        /// <summary>
        /// Drawn as pixel offsets from the centre of a 1000-pixel grid cell.
        /// </summary>
        public List<double> Xshape = new List<double>();
        public List<double> Yshape = new List<double>();

        /// <summary>
        /// Multiplies the scale bar length when plotting, together with the plot zoom.
        /// </summary>
        public double resize = 1;

        /// <summary>
        /// Also on a 1000-pixel cell scale; the plot grid rescales them to its own cell size.
        /// </summary>
        public List<double> Xtrans = new List<double>();
        public List<double> Ytrans = new List<double>();

    };

    public class SampleGroupClass  //store information about color and name for each group
    {
        public string name;

        /// <summary>
        /// Every new group starts red until changed.
        /// </summary>
        public Color color = Color.FromArgb(255, 0, 0);
    };

    public class VectorClass
    {
        public string name;
        /// <summary>
        /// Indices into a sample's landmark lists; the vector runs from lm1 to lm2.
        /// </summary>
        public int lm1;
        public int lm2;
        public double minS;
        public double maxS;

        public double minA;
        public double maxA;
        public double midA;
        public double rngA;

        /// <summary>
        /// These hold sample indices, not landmark indices; plotting skips the vector for any
        /// sample listed in missing or inapplicable.
        /// </summary>
        public List<int> missing = new List<int>();
        public List<int> inapplicable = new List<int>();
        public List<int> forcedInappl = new List<int>();
        public List<double> scalar = new List<double>();
        public List<double> angle = new List<double>();
        public List<double> angleMidA = new List<double>();
    };

    public class AxisVectorClass
    {
        public int sample;
        public int order;
        public List<int> lm1 = new List<int>();
        public List<int> lm2 = new List<int>();
        public List<string> ID = new List<string>();
        public List<double> x1 = new List<double>();
        public List<double> y1 = new List<double>();
        public List<double> x2 = new List<double>();
        public List<double> y2 = new List<double>();
        public List<double> vectorX = new List<double>();
        public List<double> vectorY = new List<double>();
        public List<double> vectorScalar = new List<double>();
    }

    /// <summary>
    /// Per-sample lists: ScalarRatio[k] belongs to the vector whose index is vector[k]. The plot
    /// looks the position up with IndexOf and maps ratios from 0 to 1 onto a red-black-green scale.
    /// </summary>
    public class VectorComparisonClass
    {
        public List<int> vector = new List<int>();
        public List<double> ScalarRatio = new List<double>();
    }

    public class PairVectorsClass
    {
        public int v1;
        public int v2;
        public int n;
        public double v1Smax;
        public double v2Smax;
        public double scalarRmin;
        public double scalarRmax;
        public double pearsS;
        public double anglMean;
        public double anglMin;
        public double anglMax;
        public double anglRng;
        public double anglSD;
        public double paAmin;
        public double paAmax;
        public double vDiffMin;
        public double vDiffMax;
        public double vDiffRng;
        public double vDiffSD;
        public List<int> sample = new List<int>();
        public List<double> v1S= new List<double>();
        public List<double> v2S = new List<double>();
        public List<double> scalarRatio = new List<double>();
        public List<double> v1Sappl = new List<double>();
        public List<double> v2Sappl = new List<double>();
        public List<double> scalarRatioappl = new List<double>();
        public List<double> v1A = new List<double>();
        public List<double> v2A = new List<double>();
        public List<double> paA = new List<double>();
        public List<double> paAtoMean = new List<double>();
        public List<double> v1Aappl = new List<double>();
        public List<double> v2Aappl = new List<double>();
        public List<double> paAappl = new List<double>();
        public List<double> paAtoMeanappl = new List<double>();
        public List<double> vDiff = new List<double>();
        public List<double> vDiffappl = new List<double>();
        public List<double> vDiffX = new List<double>();
        public List<double> vDiffY = new List<double>();
        public List<double> vDiffXappl = new List<double>();
        public List<double> vDiffYappl = new List<double>();
    }

    public class GuidelineClass
    {
        public int lm1;
        public int lm2;
        public int steps;
    }

}
