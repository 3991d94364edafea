/*
 * Turns the digitized landmark samples of the active dataset into aligned shapes, derives
 * per-vector and per-pair statistics from them, and draws the vector-comparison view. CheckData
 * guards entry. ConvertToShapes centres every sample on the centroid of its usable landmarks. It
 * then scales and rotates samples one by one against those already aligned, using landmark pairs
 * matched by ID, fits the whole set so the largest absolute coordinate is 500, and calls
 * ShapeTransformation to fill the display coordinates. CompareVectors and CalculateCorrelations
 * read the aligned Xshape/Yshape values, mark missing and inapplicable samples with negative
 * sentinel values, and store results in Vector, vectorComparison and pairVectors.
 * pbVectorCompRefresh draws the selected sample from Xtrans/Ytrans and colours vectors from
 * vectorComparison, so CompareVectors must have run after the last alignment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace VGMA_v._0._2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shows a message and returns false on the first failed check: no samples, no landmarks in
        /// the first sample, or any sample whose landmark count differs from the first sample's.
        /// Later steps index every sample's landmark lists by the same positions, which is why
        /// equal counts are required.
        /// </summary>
        public bool CheckData()
        {
            if (Sample.Count < 1)
            {
                MessageBox.Show("No samples in active dataset!");
                return false;
            }
            if (Sample[0].Xdig.Count < 1)
            {
                MessageBox.Show("No landmarks in active dataset!");
                return false;
            }
            for (int i = 0; i < Sample.Count; i++)
            {
                if (Sample[i].Xdig.Count != Sample[0].Xdig.Count)
                {
                    MessageBox.Show("All samples must have the same number of landmarks!");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Aligns all samples into a common shape space. The results go into Xshape/Yshape,
        /// axisVector and each sample's resize factor, which accumulates the total scale from
        /// digitized units to shape units. The stage order matters: translation, reference choice,
        /// pair matching, scaling of every sample, rotation of every sample, global fit, then the
        /// display transform.
        /// </summary>
        public void ConvertToShapes()
        {
            //Finding inapplicable landmarks = Setting 'inapplicable' variable to 'true' for particular LMs / vectors
            FindInapplicableVectors();

            //Translating all configurations to be overlapped at (0,0)
            for (int i = 0; i < Sample.Count; i++)
            {
                // Centroid of the landmarks that are neither missing nor inapplicable; the other
                // landmarks do not pull the centre, but they are still shifted with it below.
                double m1 = 0;
                double m2 = 0;
                int n = 0;
                for (int j = 0; j < Sample[i].Xdig.Count; j++)
                {
                    if (!Sample[i].missing[j] && !Sample[i].inapplicable[j])
                    {
                        m1 = m1 + Sample[i].Xdig[j];
                        m2 = m2 + Sample[i].Ydig[j];
                        n++;
                    }
                }
                Sample[i].centerX = m1 / Convert.ToDouble(n);
                Sample[i].centerY = m2 / Convert.ToDouble(n);
                // resize restarts at 1 so later stages can multiply into it; every scale applied
                // to Xshape is applied to resize too.
                Sample[i].resize = 1;
                Sample[i].Xshape.Clear();
                Sample[i].Yshape.Clear();
                // All landmarks are shifted, including missing and inapplicable ones, so Xshape
                // keeps the same indices as Xdig.
                for (int j = 0; j < Sample[i].Xdig.Count; j++)
                {
                    Sample[i].Xshape.Add(Sample[i].Xdig[j] - Sample[i].centerX);
                    Sample[i].Yshape.Add(Sample[i].Ydig[j] - Sample[i].centerY);
                }
            }

            //Identification of the sample with the greatest number of applicable landmarks
            List<int> nl = new List<int>();
            // nl[i] counts the usable landmarks of sample i. SortListInverse turns this into a
            // list of sample indices. Its first entry, orderNigh[0], is the reference every other
            // sample is aligned to, and its order is the order in which samples are scaled and
            // rotated.
            for (int i = 0; i < Sample.Count; i++)
            {
                int n = 0;
                for (int j = 0; j < Sample[i].Xshape.Count; j++)
                {
                    if (!Sample[i].missing[j] && !Sample[i].inapplicable[j])
                    {
                        n++;
                    }
                }
                nl.Add(n);
            }
            List<int> orderNigh = SortListInverse(nl);

            //Identification of the longest Vector (set of two landmarks that are the most distant from each other)
            int i1 = -1;
            int i2 = -1;
            double ml = 0;
            // Exhaustive search over every landmark pair of the reference sample for the largest
            // distance. Only a strictly larger distance replaces the current pair, so ties keep
            // the first pair found. i1, the lower index of that pair, becomes the anchor for
            // ordering landmarks.
            for (int i = 0; i < Sample[orderNigh[0]].Xshape.Count - 1; i++)
            {
                for (int j = i + 1; j < Sample[orderNigh[0]].Xshape.Count; j++)
                {
                    double dist = ScalarLength(Sample[orderNigh[0]].Xshape[i], Sample[orderNigh[0]].Yshape[i], Sample[orderNigh[0]].Xshape[j], Sample[orderNigh[0]].Yshape[j]);
                    if (dist > ml)
                    {
                        i1 = i;
                        i2 = j;
                        ml = dist;
                    }
                }
            }

            //Generating a list of positions of other landmarks based on distance from the chosen landmark and then sorting the list
            List<double> dl = new List<double>();
            // dl[i] is the distance from anchor i1 to landmark i in the reference sample; SortList
            // turns these distances into the landmark ordering orderDist that every sample then
            // shares.
            for (int i = 0; i < Sample[orderNigh[0]].Xshape.Count; i++)
            {
                dl.Add(ScalarLength(Sample[orderNigh[0]].Xshape[i1], Sample[orderNigh[0]].Yshape[i1], Sample[orderNigh[0]].Xshape[i], Sample[orderNigh[0]].Yshape[i]));
            }
            List<int> orderDist = SortList(dl);

            //Collecting the vectors between applicable landmarks of all samples, used as axes
            axisVector.Clear();
            // axisVector[i] belongs to sample i because entries are added in sample order. Since
            // orderDist is the same for all samples, a given landmark pair gets the same ID
            // everywhere. With orderDist = [3, 0, 2, 1], landmarks 3 and 1 are always stored as
            // "3-1", with the vector pointing from 3 to 1, so IDs from different samples can be
            // matched with Contains/IndexOf.
            for (int i = 0; i < Sample.Count; i++)
            {
                axisVector.Add(new AxisVectorClass { sample = i, order = orderNigh[i] });
                for (int j = 0; j < orderDist.Count - 1; j++)
                {
                    for (int k = j + 1; k < orderDist.Count; k++)
                    {
                        // A pair is kept only when both its landmarks are usable in this sample,
                        // so different samples can hold different subsets of IDs.
                        if (!Sample[i].missing[orderDist[j]] && !Sample[i].inapplicable[orderDist[j]] && !Sample[i].missing[orderDist[k]] && !Sample[i].inapplicable[orderDist[k]])
                        {
                            axisVector[i].lm1.Add(orderDist[j]);
                            axisVector[i].lm2.Add(orderDist[k]);
                            axisVector[i].ID.Add(string.Format("{0}-{1}", orderDist[j], orderDist[k]));
                            axisVector[i].x1.Add(Sample[i].Xshape[orderDist[j]]);
                            axisVector[i].y1.Add(Sample[i].Yshape[orderDist[j]]);
                            axisVector[i].x2.Add(Sample[i].Xshape[orderDist[k]]);
                            axisVector[i].y2.Add(Sample[i].Yshape[orderDist[k]]);
                            axisVector[i].vectorX.Add(Sample[i].Xshape[orderDist[k]] - Sample[i].Xshape[orderDist[j]]);
                            axisVector[i].vectorY.Add(Sample[i].Yshape[orderDist[k]] - Sample[i].Yshape[orderDist[j]]);
                        }
                    }
                }
            }
            // Scaling
            for (int i = 1; i < Sample.Count; i++)
            {
                // The reference sample orderNigh[0] keeps scale 1. Each later sample, taken in
                // orderNigh order, is compared with all samples before it in that order, and those
                // have already been scaled.
                double ad1m = 0;
                double ad2m = 0;
                int ctr = 0;
                int index1 = orderNigh[i];
                for (int j = 0; j < i; j++)
                {
                    int index2 = orderNigh[j];
                    for (int k = 0; k < axisVector[index2].lm1.Count; k++)
                    {
                        // Each shared pair adds the length of this sample's vector to ad1m and the
                        // earlier sample's vector to ad2m; a pair shared with several earlier
                        // samples is counted once per sample.
                        if (axisVector[index1].ID.Contains(axisVector[index2].ID[k]))
                        {
                            int ind3 = axisVector[index1].ID.IndexOf(axisVector[index2].ID[k]);
                            ad1m = ad1m + ScalarLength(0, 0, axisVector[index1].vectorX[ind3], axisVector[index1].vectorY[ind3]);
                            ad2m = ad2m + ScalarLength(0, 0, axisVector[index2].vectorX[k], axisVector[index2].vectorY[k]);
                            ctr++;
                        }
                    }
                }
                // resz is the ratio of the summed lengths, since the two divisions by ctr cancel.
                // Example: matched vectors totalling 200 here against 100 in earlier samples give
                // resz = 0.5, halving this sample.
                double ad1a = ad1m / Convert.ToDouble(ctr);
                double ad2a = ad2m / Convert.ToDouble(ctr);
                double resz = ad2a / ad1a;
                Sample[index1].resize = Sample[index1].resize * resz;
                for (int j = 0; j < Sample[index1].Xshape.Count; j++)
                {
                    Sample[index1].Xshape[j] = Sample[index1].Xshape[j] * resz;
                    Sample[index1].Yshape[j] = Sample[index1].Yshape[j] * resz;
                }
                // The stored axis-vector coordinates must be refreshed from the rescaled shape
                // before the next sample compares against this one.
                for (int j = 0; j < axisVector[index1].lm1.Count; j++)
                {
                    axisVector[index1].x1[j] = Sample[index1].Xshape[axisVector[index1].lm1[j]];
                    axisVector[index1].y1[j] = Sample[index1].Yshape[axisVector[index1].lm1[j]];
                    axisVector[index1].x2[j] = Sample[index1].Xshape[axisVector[index1].lm2[j]];
                    axisVector[index1].y2[j] = Sample[index1].Yshape[axisVector[index1].lm2[j]];
                    axisVector[index1].vectorX[j] = axisVector[index1].x2[j] - axisVector[index1].x1[j];
                    axisVector[index1].vectorY[j] = axisVector[index1].y2[j] - axisVector[index1].y1[j];
                }
            }
            // Rotation
            for (int i = 1; i < Sample.Count; i++)
            {
                // Rotation starts only after every sample has been scaled. It runs again in
                // orderNigh order, so each sample turns to match the already rotated samples
                // before it, and the reference stays fixed.
                int index1 = orderNigh[i];
                double C1X = 0;
                double C1Y = 0;
                double C2X = 0;
                double C2Y = 0;
                // C1 sums this sample's shared vectors and C2 the matching earlier vectors;
                // summing before taking directions lets long vectors weigh more than short ones.
                for (int j = 0; j < i; j++)
                {
                    int index2 = orderNigh[j];
                    for (int k = 0; k < axisVector[index2].lm1.Count; k++)
                    {
                        if (axisVector[index1].ID.Contains(axisVector[index2].ID[k]))
                        {
                            int ind3 = axisVector[index1].ID.IndexOf(axisVector[index2].ID[k]);
                            C1X = C1X + axisVector[index1].vectorX[ind3];
                            C1Y = C1Y + axisVector[index1].vectorY[ind3];
                            C2X = C2X + axisVector[index2].vectorX[k];
                            C2Y = C2Y + axisVector[index2].vectorY[k];
                        }
                    }
                }
                double dltC1 = Math.Atan2(C1Y, C1X);
                double dltC2 = Math.Atan2(C2Y, C2X);
                // ang is the turn from C1's direction to C2's. Example: C1 along +x (atan2 = 0)
                // and C2 along +y (atan2 = π/2) give ang = π/2.
                double ang = dltC2 - dltC1;
                // Landmarks are rotated by RotateX/RotateY about the origin, which is where the
                // translation step put the centroid of usable landmarks.
                for (int k = 0; k < Sample[index1].Xshape.Count; k++)
                {
                    double x1 = RotateX(Sample[index1].Xshape[k], Sample[index1].Yshape[k], ang);
                    double y1 = RotateY(Sample[index1].Xshape[k], Sample[index1].Yshape[k], ang);
                    Sample[index1].Xshape[k] = x1;
                    Sample[index1].Yshape[k] = y1;
                }
                for (int j = 0; j < axisVector[index1].lm1.Count; j++)
                {
                    axisVector[index1].x1[j] = Sample[index1].Xshape[axisVector[index1].lm1[j]];
                    axisVector[index1].y1[j] = Sample[index1].Yshape[axisVector[index1].lm1[j]];
                    axisVector[index1].x2[j] = Sample[index1].Xshape[axisVector[index1].lm2[j]];
                    axisVector[index1].y2[j] = Sample[index1].Yshape[axisVector[index1].lm2[j]];
                    axisVector[index1].vectorX[j] = axisVector[index1].x2[j] - axisVector[index1].x1[j];
                    axisVector[index1].vectorY[j] = axisVector[index1].y2[j] - axisVector[index1].y1[j];
                }
            }
            // Because all four extents start at 0, the origin always lies inside the box, and
            // maxxy is the largest absolute coordinate of any landmark in any sample.
            double maxx = 0;
            double maxy = 0;
            double minx = 0;
            double miny = 0;
            for (int i = 0; i < Sample.Count; i++)
            {
                if (Sample[i].Xshape.Min() < minx)
                {
                    minx = Sample[i].Xshape.Min();
                }
                if (Sample[i].Xshape.Max() > maxx)
                {
                    maxx = Sample[i].Xshape.Max();
                }
                if (Sample[i].Yshape.Min() < miny)
                {
                    miny = Sample[i].Yshape.Min();
                }
                if (Sample[i].Yshape.Max() > maxy)
                {
                    maxy = Sample[i].Yshape.Max();
                }
            }
            double maxxy = Math.Max(Math.Max(maxx, maxy), Math.Max(Math.Abs(minx), Math.Abs(miny)));
            // rsz scales that largest absolute coordinate to 500. Example: if it is 250, rsz = 2
            // and every shape doubles, with resize doubled to match.
            double rsz = 500 / maxxy;
            for (int i = 0; i < Sample.Count; i++)
            {
                Sample[i].resize = Sample[i].resize * rsz;
                for (int j = 0; j < Sample[i].Xshape.Count; j++)
                {
                    Sample[i].Xshape[j] = Sample[i].Xshape[j] * rsz;
                    Sample[i].Yshape[j] = Sample[i].Yshape[j] * rsz;
                }
                int index1 = i;
                // Axis vectors are rebuilt once more so they stay in the same units as Xshape.
                for (int j = 0; j < axisVector[index1].lm1.Count; j++)
                {
                    axisVector[index1].x1[j] = Sample[index1].Xshape[axisVector[index1].lm1[j]];
                    axisVector[index1].y1[j] = Sample[index1].Yshape[axisVector[index1].lm1[j]];
                    axisVector[index1].x2[j] = Sample[index1].Xshape[axisVector[index1].lm2[j]];
                    axisVector[index1].y2[j] = Sample[index1].Yshape[axisVector[index1].lm2[j]];
                    axisVector[index1].vectorX[j] = axisVector[index1].x2[j] - axisVector[index1].x1[j];
                    axisVector[index1].vectorY[j] = axisVector[index1].y2[j] - axisVector[index1].y1[j];
                }
            }
            //Applying the display rotation and zoom
            ShapeTransformation();

            //debug window
            if (cbDebW.Checked)
            {
                // Form2 opens only when the debug checkbox is ticked, after all shape data is
                // final, and gets this form as Owner.
                Form2 df = new Form2();
                df.Owner = this;
                df.Show();
            }
        }

        /// <summary>
        /// For each Vector (landmark pair lm1–lm2, with lists of sample indices where it is missing
        /// or inapplicable), computes per-sample length and direction, their ranges and a circular
        /// mean angle. It then gives each sample a normalised length ratio per usable vector.
        /// Per-sample lists are indexed by sample position and use sentinels: -1/-10 for
        /// inapplicable and -2/-20 for missing.
        /// </summary>
        public void CompareVectors()
        {
            vectorComparison.Clear();
            for (int i = 0; i < Vector.Count; i++)
            {
                List<double> tmpScalar = new List<double>();
                List<double> tmpAngle = new List<double>();
                for (int j = 0; j < Sample.Count; j++)
                {
                    // Inapplicable is checked before missing, so a sample listed in both gets the
                    // inapplicable sentinels.
                    if (!Vector[i].missing.Contains(j) && !Vector[i].inapplicable.Contains(j))
                    {
                        tmpScalar.Add(ScalarLength(Sample[j].Xshape[Vector[i].lm1], Sample[j].Yshape[Vector[i].lm1], Sample[j].Xshape[Vector[i].lm2], Sample[j].Yshape[Vector[i].lm2]));
                        // Both Y coordinates are negated before Angle receives them, together with
                        // the unit x-axis (0,0)-(1,0) as its first pair.
                        tmpAngle.Add(Angle(0, 0, 1, 0, Sample[j].Xshape[Vector[i].lm1], -Sample[j].Yshape[Vector[i].lm1], Sample[j].Xshape[Vector[i].lm2], -Sample[j].Yshape[Vector[i].lm2]));
                    }
                    else if (Vector[i].inapplicable.Contains(j))
                    {
                        tmpScalar.Add(-1);
                        tmpAngle.Add(-10);
                    }
                    else
                    {
                        tmpScalar.Add(-2);
                        tmpAngle.Add(-20);
                    }
                }
                double meanBeta = 0;
                double meanAlpha = 0;
                // Circular mean: summing cosines and sines and taking Atan2 avoids the wrap at ±π,
                // where a plain mean of 3.1 and -3.1 gives 0 instead of about π. The test > -9
                // skips both sentinels, so it relies on Angle never returning values that low.
                for (int j = 0; j < tmpAngle.Count; j++)
                {
                    if (tmpAngle[j] > -9)
                    {
                        meanBeta = meanBeta + Math.Cos(tmpAngle[j]);
                        meanAlpha = meanAlpha + Math.Sin(tmpAngle[j]);
                    }
                }
                double meanAngle = Math.Atan2(meanAlpha, meanBeta);
                List<double> tmpmp = new List<double>();
                // tmpmp holds each angle's signed offset from the mean via AngleAdd; sentinels
                // stay in place so indices still match samples.
                for (int j = 0; j < tmpAngle.Count; j++)
                {
                    if (tmpAngle[j] > -9)
                    {
                        tmpmp.Add(AngleAdd(tmpAngle[j], -meanAngle));
                    }
                    else if (tmpAngle[j] == -10)
                    {
                        tmpmp.Add(-10);
                    }
                    else
                    {
                        tmpmp.Add(-20);
                    }
                }

                // Sentinels are negative, so Max returns a real value whenever at least one sample
                // is usable; the minimums go through MinPositive and MinPositiveAngle instead of
                // Min.
                Vector[i].maxS = tmpScalar.Max();
                Vector[i].minS = MinPositive(tmpScalar);
                Vector[i].scalar = tmpScalar;
                Vector[i].midA = meanAngle;
                Vector[i].minA = MinPositiveAngle(tmpmp);
                Vector[i].maxA = tmpmp.Max();
                Vector[i].rngA = tmpmp.Max() - MinPositiveAngle(tmpmp);
                Vector[i].angle = tmpAngle;
                Vector[i].angleMidA = tmpmp;
            }
            // vectorComparison[i] belongs to sample i. Its vector and ScalarRatio lists are
            // parallel and skip vectors not usable in that sample, so readers look a vector up
            // with IndexOf.
            for (int i = 0; i < Sample.Count; i++)
            {
                vectorComparison.Add(new VectorComparisonClass());
                for (int j = 0; j < Vector.Count; j++)
                {
                    if (!Vector[j].missing.Contains(i) && !Vector[j].inapplicable.Contains(i))
                    {
                        double scal = ScalarLength(Sample[i].Xshape[Vector[j].lm1], Sample[i].Yshape[Vector[j].lm1], Sample[i].Xshape[Vector[j].lm2], Sample[i].Yshape[Vector[j].lm2]);
                        // sr maps the length linearly onto 0..1 between minS and maxS, and is 0.5
                        // when the two are equal. Example: minS 10, maxS 30 and length 25 give (25
                        // - 10) / 20 = 0.75.
                        double sr = 0.5;
                        if (Vector[j].maxS != Vector[j].minS)
                        {
                            sr = (scal - Vector[j].minS) / (Vector[j].maxS - Vector[j].minS);
                        }
                        vectorComparison[i].vector.Add(j);
                        vectorComparison[i].ScalarRatio.Add(sr);
                    }
                }
            }
        }

        /// <summary>
        /// Lists every group name followed by a final "New group" entry, so ind equal to
        /// group.Count selects that entry.
        /// </summary>
        public void comboBoxGroup_Refresh(int ind)
        {
            comboBoxGroup.Items.Clear();
            for (int i = 0; i < group.Count; i++)
            {
                comboBoxGroup.Items.Add(group[i].name);
            }
            comboBoxGroup.Items.Add("New group");
            comboBoxGroup.SelectedIndex = ind;
        }

        /// <summary>
        /// Draws a 23×23 white swatch with a ring in col for the group-colour button; the previous
        /// button image is disposed before being replaced.
        /// </summary>
        public void bSelectSampleGroupColor_Draw(Color col)
        {
            Image img2 = new Bitmap(23, 23);
            Graphics g2 = Graphics.FromImage(img2);
            g2.Clear(Color.White);
            Pen p4 = new Pen(col, 3);
            g2.DrawEllipse(p4, 7, 7, 7, 7);
            g2.Dispose();
            p4.Dispose();
            if (bSelectSampleGroupColor.Image != null)
                bSelectSampleGroupColor.Image.Dispose();
            bSelectSampleGroupColor.Image = img2;
        }

        /// <summary>
        /// Same swatch, coloured from the group of the selected sample sel. Any exception in that
        /// lookup, such as an out-of-range sample or group index, is swallowed and the ring stays
        /// red.
        /// </summary>
        public void bSelectSampleGroupColor_Draw()
        {
            Image img2 = new Bitmap(23, 23);
            Graphics g2 = Graphics.FromImage(img2);
            g2.Clear(Color.White);
            Pen p4 = new Pen(Color.Red, 3);
            try
            {
                p4.Color = group[Sample[sel].group].color;
            }
            catch (Exception)
            {
            }
            g2.DrawEllipse(p4, 7, 7, 7, 7);
            g2.Dispose();
            p4.Dispose();
            if (bSelectSampleGroupColor.Image != null)
                bSelectSampleGroupColor.Image.Dispose();
            bSelectSampleGroupColor.Image = img2;
        }

        /// <summary>
        /// Builds one PairVectorsClass for every unordered pair of vectors (i &lt; j), so n vectors
        /// give n(n-1)/2 entries. Full lists hold one entry per sample with sentinels. The "appl"
        /// lists hold only samples where both vectors are usable, parallel with samp.
        /// </summary>
        public void CalculateCorrelations()
        {
            pairVectors.Clear();
            for (int i = 0; i < Vector.Count - 1; i++)
            {
                for (int j = i + 1; j < Vector.Count; j++)
                {
                    List<int> samp = new List<int>();
                    List<double> v1S = new List<double>();
                    List<double> v2S = new List<double>();
                    List<double> vrS = new List<double>();
                    List<double> v1Sappl = new List<double>();
                    List<double> v2Sappl = new List<double>();
                    List<double> vrSappl = new List<double>();
                    List<double> v1A = new List<double>();
                    List<double> v2A = new List<double>();
                    List<double> paA = new List<double>();
                    List<double> paAtoMean = new List<double>();
                    List<double> v1Aappl = new List<double>();
                    List<double> v2Aappl = new List<double>();
                    List<double> paAappl = new List<double>();
                    List<double> paAtoMeanappl = new List<double>();
                    List<double> vd = new List<double>();
                    List<double> vdVectorX = new List<double>();
                    List<double> vdVectorY = new List<double>();
                    List<double> vdappl = new List<double>();
                    List<double> vdVectorXappl = new List<double>();
                    List<double> vdVectorYappl = new List<double>();
                    for (int k = 0; k < Sample.Count; k++)
                    {
                        // A sample counts only if neither vector is missing or inapplicable in it.
                        // Vector.scalar and Vector.angle are read here by sample index, so
                        // CompareVectors must have filled them first.
                        if (!Vector[i].missing.Contains(k) && !Vector[i].inapplicable.Contains(k) && !Vector[j].missing.Contains(k) && !Vector[j].inapplicable.Contains(k))
                        {
                            samp.Add(k);
                            v1S.Add(Vector[i].scalar[k]);
                            v2S.Add(Vector[j].scalar[k]);
                            // Ratio of vector i's length to vector j's; paA is vector j's angle
                            // minus vector i's, taken through AngleAdd.
                            vrS.Add(Vector[i].scalar[k] / Vector[j].scalar[k]);
                            v1Sappl.Add(Vector[i].scalar[k]);
                            v2Sappl.Add(Vector[j].scalar[k]);
                            vrSappl.Add(Vector[i].scalar[k] / Vector[j].scalar[k]);
                            v1A.Add(Vector[i].angle[k]);
                            v2A.Add(Vector[j].angle[k]);
                            paA.Add(AngleAdd(Vector[j].angle[k], -Vector[i].angle[k]));
                            v1Aappl.Add(Vector[i].angle[k]);
                            v2Aappl.Add(Vector[j].angle[k]);
                            paAappl.Add(AngleAdd(Vector[j].angle[k], -Vector[i].angle[k]));
                            // v1 and v2 are the two vectors' components in aligned shape
                            // coordinates. ScalarLength between them as points gives the length of
                            // their difference; for example, (3,0) and (0,4) give 5.
                            double v1x = Sample[k].Xshape[Vector[i].lm2] - Sample[k].Xshape[Vector[i].lm1];
                            double v1y = Sample[k].Yshape[Vector[i].lm2] - Sample[k].Yshape[Vector[i].lm1];
                            double v2x = Sample[k].Xshape[Vector[j].lm2] - Sample[k].Xshape[Vector[j].lm1];
                            double v2y = Sample[k].Yshape[Vector[j].lm2] - Sample[k].Yshape[Vector[j].lm1];
                            vdVectorX.Add(v2x - v1x);
                            vdVectorY.Add(v2y - v1y);
                            vd.Add(ScalarLength(v1x, v1y, v2x, v2y));
                            vdVectorXappl.Add(v2x - v1x);
                            vdVectorYappl.Add(v2y - v1y);
                            vdappl.Add(ScalarLength(v1x, v1y, v2x, v2y));
                        }
                        else if (Vector[i].inapplicable.Contains(k) || Vector[j].inapplicable.Contains(k))
                        {
                            v1S.Add(-1);
                            v2S.Add(-1);
                            vrS.Add(-1);
                            v1A.Add(-10);
                            v2A.Add(-10);
                            paA.Add(-10);
                            vd.Add(-1);
                            vdVectorX.Add(-1.7e+301);
                            vdVectorY.Add(-1.7e+301);
                        }
                        else
                        {
                            v1S.Add(-2);
                            v2S.Add(-2);
                            vrS.Add(-2);
                            v1A.Add(-20);
                            v2A.Add(-20);
                            paA.Add(-20);
                            vd.Add(-2);
                            vdVectorX.Add(-1.7e+302);
                            vdVectorY.Add(-1.7e+302);
                        }
                    }
                    //Scalar variables calculations:
                    double v1Smax1 = -1;
                    // Summary values start as sentinels and keep them when no sample has both
                    // vectors usable.
                    double v2Smax1 = -1;
                    double vrSmin1 = -1;
                    double vrSmax1 = -1;
                    double meanPAr = -10;
                    double anglMin1 = -10;
                    double anglMax1 = -10;
                    double paSDr = -10;
                    double anglRng1 = -10;
                    double paAmin = -10;
                    double paAmax = -10;
                    double vDiffMin1 = -1.7e+301;
                    double vDiffMax1 = -1.7e+301;
                    double vDiffRng1 = -1.7e+301;
                    double vDiffSD1 = -1.7e+301;
                    if (samp.Count > 0)
                    {
                        v1Smax1 = v1Sappl.Max();
                        v2Smax1 = v2Sappl.Max();
                        vrSmin1 = vrSappl.Min();
                        vrSmax1 = vrSappl.Max();
                        // Offsets are measured from the circular mean of the pair angles. anglMin
                        // and anglMax add the extreme offsets back onto that mean, so the range is
                        // taken around the mean rather than across the ±π seam.
                        meanPAr = MeanAngle(paAappl);
                        for (int k = 0; k < Sample.Count; k++)
                        {
                            // paA has one entry per sample, so this loop keeps paAtoMean aligned
                            // with samples, while paAtoMeanappl takes only usable ones.
                            if (paA[k] > -9)
                            {
                                paAtoMean.Add(AngleAdd(paA[k], -meanPAr));
                                paAtoMeanappl.Add(AngleAdd(paA[k], -meanPAr));
                            }
                            else if (paA[k] == -10)
                            {
                                paAtoMean.Add(-10);
                            }
                            else
                            {
                                paAtoMean.Add(-20);
                            }
                        }
                        paAmin = paAtoMeanappl.Min();
                        paAmax = paAtoMeanappl.Max();
                        anglMin1 = AngleAdd(meanPAr, paAmin);
                        anglMax1 = AngleAdd(meanPAr, paAmax);
                        anglRng1 = paAmax - paAmin;
                        paSDr = SD(paAtoMeanappl);
                        vDiffMin1 = vdappl.Min();
                        vDiffMax1 = vdappl.Max();
                        vDiffRng1 = vdappl.Max() - vdappl.Min();
                        vDiffSD1 = SD(vdappl);
                    }
                    else
                    {
                        // With no usable samples, paA holds only sentinels, and these are copied
                        // across unchanged.
                        for (int k = 0; k < Sample.Count; k++)
                        {
                            if (paA[k] == -10)
                            {
                                paAtoMean.Add(-10);
                            }
                            else
                            {
                                paAtoMean.Add(-20);
                            }
                        }
                    }
                    // The full lists are indexed by sample; the appl lists are indexed by position
                    // in sample.
                    pairVectors.Add(new PairVectorsClass
                    {
                        v1 = i,
                        v2 = j,
                        n = samp.Count,
                        sample = samp,
                        v1S = v1S,
                        v2S = v2S,
                        scalarRatio = vrS,
                        v1Sappl = v1Sappl,
                        v2Sappl = v2Sappl,
                        scalarRatioappl = vrSappl,
                        v1Smax = v1Smax1,
                        v2Smax = v2Smax1,
                        scalarRmin = vrSmin1,
                        scalarRmax = vrSmax1,
                        pearsS = PearsonCorr(v1S, v2S),
                        v1A = v1A,
                        v2A = v2A,
                        paA = paA,
                        paAtoMean = paAtoMean,
                        v1Aappl = v1Aappl,
                        v2Aappl = v2Aappl,
                        paAappl = paAappl,
                        paAtoMeanappl = paAtoMeanappl,
                        paAmin = paAmin,
                        paAmax = paAmax,
                        anglMean = meanPAr,
                        anglMin = anglMin1,
                        anglMax = anglMax1,
                        anglRng = anglRng1,
                        anglSD = paSDr,
                        vDiff = vd,
                        vDiffX = vdVectorX,
                        vDiffY = vdVectorY,
                        vDiffappl = vdappl,
                        vDiffXappl = vdVectorXappl,
                        vDiffYappl = vdVectorYappl,
                        vDiffMin = vDiffMin1,
                        vDiffMax = vDiffMax1,
                        vDiffRng = vDiffRng1,
                        vDiffSD = vDiffSD1
                    });
                }
            }
        }

        public void tpVectorComparisonRefresh()
        {
            // The sample list is rebuilt before the picture is redrawn.
            lbSample2Refresh();
            pbVectorCompRefresh();
        }

        /// <summary>
        /// Each entry shows the landmark count and the sample name. The selection is restored to
        /// sel only when samples exist, because setting an index on an empty list throws.
        /// </summary>
        public void lbSample2Refresh()
        {
            lbSample2.Items.Clear();
            if (Sample.Count > 0)
            {
                for (int i = 0; i < Sample.Count; i++)
                {
                    lbSample2.Items.Add(string.Format("{0} LM: {1}", Sample[i].Xdig.Count, Sample[i].name));
                }
                lbSample2.SelectedIndex = sel;
            }
        }

        /// <summary>
        /// Renders the selected sample sel into pbVectorComp: landmarks, numbers, vectors coloured
        /// by length ratio, and a scale bar. It reads Xtrans/Ytrans from ShapeTransformation and
        /// vectorComparison from CompareVectors, so both must be current for sel.
        /// </summary>
        public void pbVectorCompRefresh()
        {
            // A full collection runs on every redraw to limit memory growth.
            GC.Collect();
            if (Sample.Count < 1)
            {
                // With no samples, a blank 1×1 image is shown.
                Image img = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(img);
                pbVectorComp.Image = img;
            }
            else
            {
                int centerX = pbVectorComp.Width / 2;
                int centerY = pbVectorComp.Height / 2;
                Image img = new Bitmap(pbVectorComp.Width, pbVectorComp.Height);
                Graphics g = Graphics.FromImage(img);
                // The origin moves to the picture centre, matching Xtrans/Ytrans, which are
                // centred on the shape origin.
                g.TranslateTransform(centerX, centerY);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                Pen p = new Pen(Color.Red, 3);
                Font f = new Font(FontFamily.GenericSansSerif, 12);
                SolidBrush sb = new SolidBrush(Color.Red);
                for (int i = 0; i < Sample[sel].Xtrans.Count; i++)
                {
                    // Missing and inapplicable landmarks are not drawn; landmark numbers are shown
                    // 1-based.
                    if (!Sample[sel].inapplicable[i] && !Sample[sel].missing[i])
                    {
                        if (cbLand2.Checked)
                            g.DrawEllipse(p, Convert.ToInt32(Sample[sel].Xtrans[i]) - 6, Convert.ToInt32(Sample[sel].Ytrans[i]) - 6, 12, 12);
                        if (cbNumb2.Checked)
                            g.DrawString(Convert.ToString(i + 1), f, sb, Convert.ToInt32(Sample[sel].Xtrans[i]) + 10, Convert.ToInt32(Sample[sel].Ytrans[i]) - 10);
                    }
                }
                if (cbVect2.Checked)
                {
                    for (int i = 0; i < Vector.Count; i++)
                    {
                        if (!Vector[i].missing.Contains(sel) && !Vector[i].inapplicable.Contains(sel))
                        {
                            int iR = 0;
                            int iG = 0;
                            int iB = 0;
                            // Colour ramps from pure red at ratio 0 to black at 0.5, then to pure
                            // green at 1. Example: ratio 0.2 gives red 255 - 102 = 153, and ratio
                            // 0.8 gives green 153. IndexOf assumes vectorComparison[sel] has an
                            // entry for every vector usable in sel.
                            if (vectorComparison[sel].ScalarRatio[vectorComparison[sel].vector.IndexOf(i)] < 0.5)
                            {
                                iR = Convert.ToInt32(255 - 255 * 2 * vectorComparison[sel].ScalarRatio[vectorComparison[sel].vector.IndexOf(i)]);
                            }
                            else
                            {
                                iG = Convert.ToInt32(-255 + 255 * 2 * vectorComparison[sel].ScalarRatio[vectorComparison[sel].vector.IndexOf(i)]);
                            }
                            Pen p5 = new Pen(Color.FromArgb(iR, iG, iB), f3VectWdth);
                            g.DrawLine(p5, Convert.ToInt32(Sample[sel].Xtrans[Vector[i].lm1]), Convert.ToInt32(Sample[sel].Ytrans[Vector[i].lm1]), Convert.ToInt32(Sample[sel].Xtrans[Vector[i].lm2]), Convert.ToInt32(Sample[sel].Ytrans[Vector[i].lm2]));
                            p5.Dispose();
                        }
                    }
                }
                // The scale bar is drawn only when all four digitized end coordinates are
                // non-zero.
                if (Sample[sel].ScalebarX1 != 0 && Sample[sel].ScalebarY1 != 0 && Sample[sel].ScalebarX2 != 0 && Sample[sel].ScalebarY2 != 0)
                {
                    // ratl is digitized pixels per unit of ScalebarLength. Multiplying by resize
                    // (digitized to shape units) and f3Zoom (shape to display) gives sbl, the
                    // display pixels per unit.
                    double ratl = ScalarLength(Sample[sel].ScalebarX1, Sample[sel].ScalebarY1, Sample[sel].ScalebarX2, Sample[sel].ScalebarY2) / Sample[sel].ScalebarLength;
                    double sbl = ratl * Sample[sel].resize * f3Zoom;
                    double scbv = 1;
                    // scbv is a power of ten chosen so the bar spans between 7% and 70% of the
                    // picture width. Example: with sbl = 2 and width 800, lengths 2 and 20 are
                    // below 56, so scbv rises to 100 and the bar is 200 px long, labelled 100.
                    while (sbl * scbv > Convert.ToDouble(pbVectorComp.Width) * 0.7)
                    {
                        scbv = scbv * 0.1;
                    }
                    while (sbl * scbv < Convert.ToDouble(pbVectorComp.Width) * 0.07)
                    {
                        scbv = scbv * 10;
                    }
                    Pen scbp = new Pen(Color.Black, 8);
                    SolidBrush scbsb = new SolidBrush(Color.Black);
                    Font scbf = new Font(FontFamily.GenericSansSerif, 20);
                    // These coordinates are added to the centre translation, so the bar's right
                    // end sits about 5 px from the bottom-right corner and the bar runs leftwards,
                    // with its label above its middle.
                    g.DrawLine(scbp, centerX - 5, centerY - 5, centerX - 5 - Convert.ToInt32(sbl * scbv), centerY - 5);
                    g.DrawString(Convert.ToString(scbv), scbf, scbsb, centerX - 15 - Convert.ToInt32(sbl * scbv / 2), centerY - 30);
                    scbp.Dispose();
                    scbsb.Dispose();
                    scbf.Dispose();
                }
                g.Dispose();
                p.Dispose();
                f.Dispose();
                sb.Dispose();
                // The previous image is disposed before being replaced.
                if (pbVectorComp.Image != null)
                    pbVectorComp.Image.Dispose();
                pbVectorComp.Image = img;
                pbVectorComp.SizeMode = PictureBoxSizeMode.Zoom;
            }
        }

        /// <summary>
        /// Fills Xtrans/Ytrans from Xshape/Yshape by rotating with the trackBarRotate angle and
        /// multiplying by f3Zoom. Xshape is left unchanged, so this can rerun on every slider or
        /// zoom change without rotations accumulating.
        /// </summary>
        public void ShapeTransformation()
        {
            // Slider value in degrees converted to radians; for example, 90 gives π/2.
            double ang = Convert.ToDouble(trackBarRotate.Value) / 180 * Math.PI;
            for (int i = 0; i < Sample.Count; i++)
            {
                Sample[i].Xtrans.Clear();
                Sample[i].Ytrans.Clear();
                for (int j = 0; j < Sample[i].Xshape.Count; j++)
                {
                    Sample[i].Xtrans.Add(RotateX(Sample[i].Xshape[j], Sample[i].Yshape[j], ang) * f3Zoom);
                    Sample[i].Ytrans.Add(RotateY(Sample[i].Xshape[j], Sample[i].Yshape[j], ang) * f3Zoom);
                }
            }
        }
    }
}
