/*
 * Maps data coordinates to integer pixel positions through three linear transforms. Each transform
 * reads its scales and offsets from a parameter struct that the caller fills before drawing. Every
 * y transform subtracts from the zone height, so larger data values land higher on the image.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;  //RegEx
using System.Windows.Forms;


namespace VGMA_v._0._2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Plain transform; offset shifts both axes, so the drawing area starts at the same margin
        /// horizontally and vertically.
        /// </summary>
        struct pars           //parustructure for exporting data
        {
            public double kX;       //x scaling
            public int offset;   //x tranlations
            public double YTzone;   //height of drawing area
            public double kY;       //y scaling
        }

        struct parsA           //parustructure for exporting data for hole concept
        {
            public double kXA;       //x scaling
            public int offsetA;   //x tranlations
            public double YTzoneA;   //height of drawing area
            public double kYA;
            public double XSminV;
            public double kXV;       //x scaling
            public int offsetV;   //x tranlations
            public double YTzoneV;   //height of drawing area
            public double YSminV;
            public double kYV;      //y scaling
        }

        private static int tX(double x, ref pars a) //transforms x coordinates
        {
            return Convert.ToInt32(x * a.kX + a.offset);
        }

        private static int tY(double y, ref pars a) //transforms y coordinates
        {
            // Flips the axis: with offset 10, YTzone 400, kY 2 and y 50 the result is 10 + 400 -
            // 100 = 310.
            return Convert.ToInt32(a.offset + a.YTzone - y * a.kY);
        }

        private static int tXA(double x, ref parsA a) //transforms x coordinates
        {
            // Adds 1 first, so a value of -1 lands exactly on offsetA.
            return Convert.ToInt32((x + 1) * a.kXA + a.offsetA);
        }

        private static int tYA(double y, ref parsA a) //transforms y coordinates
        {
            return Convert.ToInt32(a.offsetA + a.YTzoneA - (y + 1) * a.kYA);
        }

        private static int tXV(double x, ref parsA a) //transforms x coordinates
        {
            // Subtracting the minimum puts XSminV at offsetV; the y version does the same with
            // YSminV.
            return Convert.ToInt32((x - a.XSminV) * a.kXV + a.offsetV);
        }

        private static int tYV(double y, ref parsA a) //transforms y coordinates
        {
            return Convert.ToInt32(a.offsetV + a.YTzoneV - (y - a.YSminV) * a.kYV);
        }
    }
}
