/*
 * Draws every specimen's aligned shape into one large grid of square cells each time the window is
 * activated, reading samples and vectors from the owning Form1. Each 1000-pixel cell gets a grey
 * cross at its centre, then landmark circles, then black lines for vectors. Coordinates are added
 * to the cell centre as pixel offsets, with y growing downward.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System;
using System.Linq;



namespace VGMA_v._0._2
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Activated(object sender, EventArgs e)
        {

            // Owner must be a Form1 that holds samples; otherwise nothing is drawn and the picture
            // keeps its previous image.
            Form1 MyForm = Owner as Form1;

            if (MyForm != null && MyForm.Sample.Count > 0)
            {

                int numI = MyForm.Sample.Count;

                // Columns are the rounded-up square root and rows the rounded-up quotient: 10
                // samples give 4 columns and 3 rows, leaving two empty cells.
                int numC = Convert.ToInt32(Math.Ceiling(Math.Sqrt(Convert.ToDouble(numI))));

                int numR = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(numI) / Convert.ToDouble(numC)));

                Bitmap bitmap = new Bitmap(1000 * numC, 1000 * numR);

                Graphics graphics = Graphics.FromImage(bitmap);

                graphics.Clear(Color.White);

                Pen penR = new Pen(Color.Red, 5);
                Pen penLG = new Pen(Color.LightGray, 5);
                Pen penG = new Pen(Color.Gray, 1);
                Pen penB = new Pen(Color.Black, 3);
                Pen penB1 = new Pen(Color.Black, 1);

                int currentSample;

                for (int r = 0; r < numR; r++)
                {
                    for (int c = 0; c < numC; c++)
                    {
                        // Row-major index; cells past the last sample are skipped by the check
                        // below.
                        currentSample = r * numC + c;

                        if (currentSample < numI)
                        {
                            int xC = 500 + 1000 * c;
                            int yR = 500 + 1000 * r;

                            // Cross arms reach 400 pixels either side of the centre, inside the
                            // 1000-pixel cell.
                            graphics.DrawLine(penG, -400 + xC, (yR), 400 + xC, (yR));
                            graphics.DrawLine(penG, xC, -400 + yR, xC, 400 + yR);

                            for (int l = 0; l < MyForm.Sample[currentSample].Xshape.Count; l++)
                            {
                                // Missing and inapplicable landmarks are still drawn at their
                                // stored coordinates, only in light grey instead of red; the
                                // 10-pixel circle is shifted by 5 to centre it.
                                if (MyForm.Sample[currentSample].missing[l] == false && MyForm.Sample[currentSample].inapplicable[l] == false)
                                {
                                    graphics.DrawEllipse(penR, Convert.ToInt32(MyForm.Sample[currentSample].Xshape[l]) + xC - 5, Convert.ToInt32(MyForm.Sample[currentSample].Yshape[l]) + yR - 5, 10, 10);
                                }
                                else
                                {
                                    graphics.DrawEllipse(penLG, Convert.ToInt32(MyForm.Sample[currentSample].Xshape[l]) + xC - 5, Convert.ToInt32(MyForm.Sample[currentSample].Yshape[l]) + yR - 5, 10, 10);
                                }
                            }

                            for (int i = 0; i < MyForm.Vector.Count; i++)
                            {
                                // Vector lists hold sample indices, so a vector is dropped for
                                // this specimen when its index appears in either list; lm1 and lm2
                                // index the landmark lists.
                                if (!MyForm.Vector[i].missing.Contains(currentSample) && !MyForm.Vector[i].inapplicable.Contains(currentSample))
                                {

                                    double x1 = MyForm.Sample[currentSample].Xshape[MyForm.Vector[i].lm1];
                                    double y1 = MyForm.Sample[currentSample].Yshape[MyForm.Vector[i].lm1];
                                    double x2 = MyForm.Sample[currentSample].Xshape[MyForm.Vector[i].lm2];
                                    double y2 = MyForm.Sample[currentSample].Yshape[MyForm.Vector[i].lm2];
                                    graphics.DrawLine(penB, xC + Convert.ToInt32(x1), yR + Convert.ToInt32(y1), xC + Convert.ToInt32(x2), yR + Convert.ToInt32(y2));
                                }
                            }
                        }

                    }
                }

                if (this.pictureBox1.Image != null)
                    this.pictureBox1.Image.Dispose();
                // The picture box receives a copy of the drawing, and AutoSize grows it to the
                // full grid so the docked panel can scroll over it.
                this.pictureBox1.Image = new Bitmap(bitmap);
                this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
                graphics.Dispose();
                bitmap.Dispose();
                penR.Dispose();
                penLG.Dispose();
                penG.Dispose();
                penB.Dispose();
                penB1.Dispose();
            }
        }

        private void Form2_Load(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }
    }
}
