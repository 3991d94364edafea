/*
 * Renders all specimens in a grid whose column count and cell size come from the owning Form1, and
 * lets the user save the result as a JPEG. On each activation every cell is drawn into its own
 * transparent square bitmap with the origin moved to its centre, then copied into one large image.
 * Each cell shows the specimen name and, depending on flags, landmark circles, landmark numbers
 * and vectors coloured by their length ratio. It also gets a decade-rounded scale bar when one is
 * defined.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System;

namespace VGMA_v._0._2
{
    public partial class FormPlotAll : Form
    {
        public FormPlotAll()
        {
            InitializeComponent();
        }

        private void FormPlotAll_Activated(object sender, EventArgs e)
        {
            Form1 MyForm = Owner as Form1;

            if (MyForm != null && MyForm.Sample.Count > 0)
            {
                int numI = MyForm.Sample.Count; //numer of plots integer
                // f3nCols must be at least 1, since it divides the sample count below.
                int numC = MyForm.f3nCols; //number of columns integer
                int numR = 0; //number of rows integer
                int sW = MyForm.f3Res / 2;

                // Integer ceiling: 7 samples in 3 columns give 2 full rows plus 1, so 3 rows.
                if (numI % numC == 0)
                    numR = numI / numC;
                else
                    numR = numI / numC + 1;

                Image bitmap = new Bitmap(numC * MyForm.f3Res, numR * MyForm.f3Res, PixelFormat.Format32bppPArgb);

                Graphics graphics = Graphics.FromImage(bitmap);

                graphics.Clear(Color.White);

                int currentSample;

                // Starts at -1 and is bumped for every cell, so it equals r * numC + c, the
                // row-major sample index.
                currentSample = -1;


                for (int r = 0; r < numR; r++)
                {
                    for (int c = 0; c < numC; c++)
                    {
                        currentSample++;

                        if (currentSample < numI)
                        {
                            Image bitmap1 = new Bitmap(MyForm.f3Res, MyForm.f3Res, PixelFormat.Format32bppPArgb);
                            Graphics a = Graphics.FromImage(bitmap1);
                            // Moving the origin to the cell centre lets centred coordinates be
                            // drawn directly; the name then sits at the bottom-left corner, at
                            // (-sW, sW - 30).
                            a.TranslateTransform(sW, sW);
                            a.Clear(Color.Transparent);
                            a.TextRenderingHint = TextRenderingHint.AntiAlias;

                            Pen pR = new Pen(Color.Red, 3);
                            Font f = new Font(FontFamily.GenericSansSerif, 12);
                            Font fn = new Font(FontFamily.GenericSansSerif, 20);

                            SolidBrush sR = new SolidBrush(Color.Red);
                            SolidBrush sB = new SolidBrush(Color.Black);
                            a.DrawString(MyForm.Sample[currentSample].name, fn, sB, -sW, sW - 30);

                            for (int l = 0; l < MyForm.Sample[currentSample].Xtrans.Count; l++)
                            {

                                if (MyForm.Sample[currentSample].inapplicable[l] == false && MyForm.Sample[currentSample].missing[l] == false)
                                {
                                    // Stored coordinates are on a 1000-pixel cell and are rescaled
                                    // to f3Res: with f3Res 500, an x of 200 becomes 100; the
                                    // 12-pixel circle is shifted by 6 to centre it.
                                    if (MyForm.f3LM == true)
                                        a.DrawEllipse(pR, Convert.ToInt32(MyForm.Sample[currentSample].Xtrans[l] * Convert.ToDouble(MyForm.f3Res) / 1000) - 6, Convert.ToInt32(MyForm.Sample[currentSample].Ytrans[l] * Convert.ToDouble(MyForm.f3Res) / 1000) - 6, 12, 12);

                                    // Labels are 1-based and placed 10 pixels right of and above
                                    // the landmark.
                                    if (MyForm.f3Numb == true)
                                        a.DrawString(Convert.ToString(l + 1), f, sR, Convert.ToInt32(MyForm.Sample[currentSample].Xtrans[l] * Convert.ToDouble(MyForm.f3Res) / 1000) + 10, Convert.ToInt32(MyForm.Sample[currentSample].Ytrans[l] * Convert.ToDouble(MyForm.f3Res) / 1000) - 10);
                                }
                            }

                            if (MyForm.f3Vect == true)
                            {
                                for (int i = 0; i < MyForm.Vector.Count; i++)
                                {
                                    if (!MyForm.Vector[i].missing.Contains(currentSample) && !MyForm.Vector[i].inapplicable.Contains(currentSample))
                                    {
                                        int red = 0;
                                        int green = 0;
                                        int blue = 0;

                                        // IndexOf finds this vector's position in the sample's
                                        // comparison lists, so every drawn vector must be listed
                                        // there or the -1 index throws. Ratios below 0.5 fade from
                                        // red to black and ratios above it from black to green: 0
                                        // gives red 255, 0.25 gives red 128, 0.5 gives black and 1
                                        // gives green 255. The ratio must stay within 0 to 1 for
                                        // FromArgb to accept the channel.
                                        if (MyForm.vectorComparison[currentSample].ScalarRatio[MyForm.vectorComparison[currentSample].vector.IndexOf(i)] < 0.5)
                                            red = Convert.ToInt32(255 - 510 * MyForm.vectorComparison[currentSample].ScalarRatio[MyForm.vectorComparison[currentSample].vector.IndexOf(i)]);
                                        else
                                            green = Convert.ToInt32(-255 + 510 * MyForm.vectorComparison[currentSample].ScalarRatio[MyForm.vectorComparison[currentSample].vector.IndexOf(i)]);


                                        Pen pB = new Pen(Color.FromArgb(red, green, blue), MyForm.f3VectWdth);

                                        a.DrawLine(pB, Convert.ToInt32(MyForm.Sample[currentSample].Xtrans[MyForm.Vector[i].lm1] * Convert.ToDouble(MyForm.f3Res) / 1000), Convert.ToInt32(MyForm.Sample[currentSample].Ytrans[MyForm.Vector[i].lm1] * Convert.ToDouble(MyForm.f3Res) / 1000), Convert.ToInt32(MyForm.Sample[currentSample].Xtrans[MyForm.Vector[i].lm2] * Convert.ToDouble(MyForm.f3Res) / 1000), Convert.ToInt32(MyForm.Sample[currentSample].Ytrans[MyForm.Vector[i].lm2] * Convert.ToDouble(MyForm.f3Res) / 1000));
                                        pB.Dispose();
                                    }
                                }
                            }

                            // A bar is drawn only when all four endpoint coordinates are non-zero,
                            // zero being the unset default in SampleClass.
                            if (MyForm.Sample[currentSample].ScalebarX1 != 0 && MyForm.Sample[currentSample].ScalebarY1 != 0 && MyForm.Sample[currentSample].ScalebarX2 != 0 && MyForm.Sample[currentSample].ScalebarY2 != 0)
                            {
                                // Gives pixels per unit of the digitised bar, which the next line
                                // scales by the sample's resize and the plot zoom into pixels per
                                // unit in this cell.
                                double rl = MyForm.ScalarLength(MyForm.Sample[currentSample].ScalebarX1, MyForm.Sample[currentSample].ScalebarY1, MyForm.Sample[currentSample].ScalebarX2, MyForm.Sample[currentSample].ScalebarY2) / MyForm.Sample[currentSample].ScalebarLength;

                                double l = rl * MyForm.Sample[currentSample].resize * MyForm.f3Zoom;
                                double a1 = 1;

                                // Steps a1 by powers of ten until the bar spans 7 to 70 percent of
                                // the cell: with f3Res 600 and l 2000, a1 becomes 0.1, giving a
                                // 200-pixel bar labelled 0.1.
                                while (l * a1 > Convert.ToDouble(MyForm.f3Res) * 0.7)
                                {
                                    a1 = a1 * 0.1;
                                }

                                while (l * a1 < Convert.ToDouble(MyForm.f3Res) * 0.07)
                                {
                                    a1 = a1 * 10;
                                }


                                Pen pBl = new Pen(Color.Black, 8);
                                SolidBrush sBl = new SolidBrush(Color.Black);

                                Font f1 = new Font(FontFamily.GenericSansSerif, 20);

                                // The bar runs leftwards from 5 pixels inside the bottom-right
                                // corner, with its length value printed roughly over its middle.
                                a.DrawLine(pBl, sW - 5, sW - 5, sW - 5 - Convert.ToInt32(l * a1), sW - 5);
                                a.DrawString(Convert.ToString(a1), f1, sBl, sW - 15 - Convert.ToInt32(l * a1 / 2), sW - 30);
                                pBl.Dispose();
                                sBl.Dispose();
                                f1.Dispose();
                            }

                            graphics.DrawImage(bitmap1, c * MyForm.f3Res, r * MyForm.f3Res);
                            a.Dispose();
                            bitmap1.Dispose();
                            pR.Dispose();
                            f.Dispose();
                            fn.Dispose();
                            sR.Dispose();
                            sB.Dispose();
                        }
                    }
                }

                // The box is sized to the whole grid so the auto-scrolling panel can scroll over
                // it.
                pictureBox1.Width = numC * MyForm.f3Res;
                pictureBox1.Height = numR * MyForm.f3Res;
                graphics.Dispose();
                if (pictureBox1.Image != null)
                    pictureBox1.Image.Dispose();
                pictureBox1.Image = bitmap;
                pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            }

        }

        private void saveImageAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves whatever image the box holds in JPEG format, whatever extension is typed;
                // any failure, including having no image yet, only shows a generic error box.
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Filter = "JPEG files (*.jpg)|*.jpg|All files (*.*)|*.*";
                    sfd.FilterIndex = 0;
                    sfd.RestoreDirectory = true;

                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        pictureBox1.Image.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }
            }
            catch (Exception) { MessageBox.Show("Error"); }
        }
    }
}
