/*
 * Turns raster images and SVG path text into G-code for a laser or spindle machine driven by
 * M03/M4 on and M05 off. Each generator builds a fresh StringBuilder that starts with G21
 * (millimetres) and G90 (absolute coordinates). The pixel generators walk the bitmap from its last
 * row upward, placing image row Height-1 at Y=0, and read brightness from the red channel alone.
 * Each pixel is one step of `unit` in X and Y, and coordinates are written with three decimals.
 * GetGrayPicture makes an image with R=G=B, so its red channel equals its grey level.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Bitmap2Gcode
{
    /// <summary>
    /// Holds only static methods with no shared fields, so every call is independent of the others.
    /// </summary>
    class GcodeGenerator
    {

        /// <summary>
        /// Emits one timed dot per pure-black pixel, scanning every row left to right from X=0.
        /// After the last dot it returns to X0 Y0 and switches the output off.
        /// </summary>
        public static StringBuilder GenDot(Bitmap src, string delayTime, float unit)
        {
            StringBuilder line = new StringBuilder();
            PointF point = new PointF(0, 0);
            // Millimetre and absolute modes come first, then a rapid move to the origin and the $H
            // homing cycle, before any pixel coordinates.
            line.AppendLine("G21");
            line.AppendLine("G90");
            line.AppendLine("G0 X0 Y0 F2500");
            line.AppendLine("$H");
            for (var j = src.Height - 1; j >= 0; j--)
            {
                for (var i = 0; i < src.Width; i++)
                {
                    Color pixel = src.GetPixel(i, j);

                    // Only a red value of exactly 0 fires a dot; any other value, even 1, is
                    // skipped.
                    if (pixel.R == 0)
                    {
                        line.AppendLine("G0 X" + point.X.ToString("0.000") + " Y" + point.Y.ToString("0.000"));
                        line.AppendLine("M03 S1000");
                        // delayTime goes into the dwell text unchanged, so its units and format
                        // are whatever the caller passes.
                        line.AppendLine("G4 P" + delayTime);
                        line.AppendLine("M05");
                    }
                    // X grows for every pixel, drawn or not, so a dot lands at X = i*unit; with
                    // unit 0.1 and i=3 that gives X0.300.
                    point.X += unit;
                }
                point.Y += unit;
                point.X = 0;
            }
            line.AppendLine("G0 X0 Y0 F2500");
            line.AppendLine("M05");
            return line;
        }

        /// <summary>
        /// Dithers a grey image into dots along a serpentine path. Each row spends a darkness
        /// budget, and a dot fires whenever the budget drops below zero. Each dot's dwell is scaled
        /// by how dark its pixel is.
        /// </summary>
        public static StringBuilder GenGrayDot(Bitmap src, string delayTime, float unit)
        {
            StringBuilder line = new StringBuilder();
            PointF point = new PointF(0, 0);
            line.AppendLine("G21");
            line.AppendLine("G90");
            line.AppendLine("G0 X0 Y0 F2500");
            line.AppendLine("$H");
            // The pixel step in both directions; at 1 every pixel is visited, and the same step
            // scales the X and Y moves.
            int inter = 1;
            for (var j = src.Height - 1; j >= 0; j -= inter)
            {
                // The budget restarts at 255 on every row, so darkness never carries from one row
                // into the next; 255/inter is integer division.
                float limt = 255 / inter;
                // Odd row indices run right to left and even ones left to right, which keeps the
                // head from returning to X=0 on every row.
                if (j % 2 != 0)//奇数
                {
                    // Right-to-left rows start on column Width-1, X = (Width-1)*unit, whatever
                    // row came before.
                    point.X = unit * (src.Width - 1);
                    for (var i = src.Width - 1; i >= 0; i -= inter)
                    {
                        Color pixel = src.GetPixel(i, j);
                        float value = pixel.R;
                        if (value > 125)
                        {
                            // Light pixels (R>125) count half their darkness. A black pixel takes
                            // 255: the first leaves the budget at 0 and the second makes it -255,
                            // so solid black gets a dot on every second pixel. With R=200 each
                            // pixel takes 27.5, so the tenth pixel brings 255 to -20 and fires.
                            limt -= (255 - value) / 2;
                        }
                        else
                            limt -= (255 - value);
                        if (limt < 0)//画点
                        {
                            line.AppendLine("G0 X" + point.X.ToString("0.000") + " Y" + point.Y.ToString("0.000"));
                            line.AppendLine("M03 S1000");
                            // The dwell is delayTime times (255-R)/255; with R=0 it is the full
                            // delayTime, and with R=200 it is about 0.216 of it.
                            line.AppendLine("G4 P" + (255d - value) / 255d * float.Parse(delayTime));
                            line.AppendLine("M05");
                            limt = 255;
                        }
                        point.X -= unit * inter;
                    }
                    point.Y += unit * inter;
                }
                else
                {
                    point.X = 0;
                    for (var i = 0; i < src.Width; i += inter)
                    {
                        Color pixel = src.GetPixel(i, j);
                        float value = pixel.R;
                        if (value > 125)
                        {
                            limt -= (255 - value) / 2;
                        }
                        else
                            limt -= (255 - value);
                        if (limt < 0)//画点
                        {
                            line.AppendLine("G0 X" + point.X.ToString("0.000") + " Y" + point.Y.ToString("0.000"));
                            line.AppendLine("M03 S1000");
                            line.AppendLine("G4 P" + (255d - value) / 255d * float.Parse(delayTime));
                            line.AppendLine("M05");
                            limt = 255;
                        }
                        point.X += unit * inter;
                    }
                    point.Y += unit * inter;
                }

            }
            line.AppendLine("G0 X0 Y0 F2500");
            line.AppendLine("M05");
            return line;
        }

        /// <summary>
        /// Burns each horizontal run of pure-black pixels as one line instead of separate dots.
        /// Even rows go left to right, odd rows right to left, and Y steps by unit after every row.
        /// </summary>
        public static StringBuilder GenBin(Bitmap pic, string feedrate, float unit, bool shortMode)
        {
            StringBuilder line = new StringBuilder();
            int height = pic.Height;
            int width = pic.Width;
            PointF point = new PointF(0, 0);
            line.AppendLine("G21");
            line.AppendLine("G90");
            // feedrate is text pasted straight into the F word, so it must already be a valid
            // number.
            line.AppendLine("G0 X0 Y0 F" + feedrate + " S1000");
            // shortMode leaves out the $H homing line and the extra move line after each run.
            if (shortMode)
            {

                line.AppendLine("G0 X0 Y0 F2500");
                line.AppendLine("M4 X0 Y0 F" + feedrate + " S1000");
            }
            else
            {
                line.AppendLine("$H");
                line.AppendLine("G0 X0 Y0 F2500");
            }
            for (int y = pic.Height - 1; y >= 0; y--)
            {
                if (y % 2 == 0) //行
                {
                    point.X = 0;
                    for (int x = 0; x < width;)
                    {
                        // At the start of a run the code moves to the run's first pixel and issues
                        // M4. It then walks X past every consecutive black pixel, re-issues M03
                        // and moves to the run's end.
                        if (pic.GetPixel(x, y).R == 0)
                        {
                            line.AppendLine("G0 X" + point.X.ToString("0.000") + " Y" + point.Y.ToString("0.000"));
                            line.AppendLine("M4 F" + feedrate + " S1000");
                            // The x < width test stops a run that reaches the edge before GetPixel
                            // is read outside the image.
                            while (x < width && pic.GetPixel(x, y).R == 0)
                            {
                                point.X += unit;
                                x++;
                            }
                            line.AppendLine("M03 S1000");
                            line.AppendLine("G0 X" + point.X.ToString("0.000") + " Y" + point.Y.ToString("0.000"));
                            line.AppendLine("M05");
                            if (!shortMode) line.AppendLine("G0 X0 Y0 F2500");
                            line.AppendLine("G0 X0 Y0 F2500");
                        }
                        // After a run, x points at the first non-black pixel, and this step skips
                        // it. That pixel would draw nothing anyway, and point.X stays equal to
                        // x*unit. With unit 0.5 and black pixels at x=1,2, the line runs from
                        // X0.500 to X1.500.
                        point.X += unit;
                        x++;
                    }
                    point.Y += unit;
                }
                else
                {
                    // Reverse rows start at X = width*unit and count down from there.
                    point.X = unit * width;
                    for (int x = width - 1; x >= 0;)
                    {
                        if (pic.GetPixel(x, y).R == 0)
                        {
                            line.AppendLine("G0 X" + point.X.ToString("0.000") + " Y" + point.Y.ToString("0.000"));
                            line.AppendLine("M4 F" + feedrate + " S1000");
                            while (x >= 0 && pic.GetPixel(x, y).R == 0)
                            {
                                point.X -= unit;
                                x--;
                            }
                            line.AppendLine("M03 S1000");
                            line.AppendLine("G0 X" + point.X.ToString("0.000") + " Y" + point.Y.ToString("0.000"));
                            line.AppendLine("M05");
                            if (!shortMode) line.AppendLine("G0 X0 Y0 F2500");
                            line.AppendLine("G0 X0 Y0 F2500");
                        }
                        point.X -= unit;
                        x--;
                    }
                    point.Y += unit;
                }
            }
            if (shortMode)
                line.AppendLine("G0 X0 Y0 F2500");
            line.AppendLine("M05");
            return line;
        }


        /// <summary>
        /// Converts an absolute SVG path made of M, L and C commands into G-code, scaling X and Y
        /// separately. Each cubic curve is split into n straight moves. A non-empty Z adds lift and
        /// plunge moves around each M, and SuDu is the feed rate.
        /// </summary>
        public static StringBuilder GenFromSVG(string s, int n, string Z, float scaleX, float scaleY,int SuDu)
        {
            StringBuilder line = new StringBuilder();
            // Each match runs from a command letter up to the next M, L or C, so the numbers
            // between letters belong to one command.
            Regex regex = new Regex(@"M[^MLC]+|L[^MLC]+|C[^MLC]+");
            MatchCollection mc = regex.Matches(s);
            double x0 = 0, y0 = 0;
            line.AppendLine("G21");
            line.AppendLine("G90");

            for (int i = 0; i < mc.Count; i++)
            {
                string[] p;
                switch (mc[i].Value[0])
                {
                    case 'M':
                        // The numbers must follow the letter separated by single spaces with no
                        // leading space, because p[0] is read as the first coordinate.
                        p = mc[i].Value.Substring(1).Split(' ');
                        // M uses double.Parse, which throws on bad text, while L and C use
                        // TryParse, which leaves 0 when parsing fails.
                        x0 = double.Parse(p[0]);
                        y0 = double.Parse(p[1]);
                        // When Z is set, the tool rises to Z0, moves to the start point, then
                        // descends to depth Z.
                        if (Z != string.Empty) line.AppendLine("G0 Z0");
                        line.AppendLine("G0 X" + (scaleX * x0).ToString("0.000") + " Y" + (scaleY * y0).ToString("0.000"));
                        if (Z != string.Empty) line.AppendLine("G01 Z" + Z);

                        line.AppendLine("G1 F" + SuDu.ToString() + " S1000");
                        break;
                    case 'L':
                        p = mc[i].Value.Substring(1).Split(' ');
                        double.TryParse(p[0], out x0);
                        double.TryParse(p[1], out y0);
                        line.AppendLine("G0 X" + (scaleX * x0).ToString("0.000") + " Y" + (scaleY * y0).ToString("0.000"));
                        break;
                    case 'C':
                        p = mc[i].Value.Substring(1).Split(' ');
                        // The four control points are the current pen position followed by the
                        // curve's three coordinate pairs.
                        double[] x = new double[4], y = new double[4];
                        x[0] = x0; y[0] = y0;
                        double.TryParse(p[0], out x[1]);
                        double.TryParse(p[1], out y[1]);
                        double.TryParse(p[2], out x[2]);
                        double.TryParse(p[3], out y[2]);
                        double.TryParse(p[4], out x[3]);
                        double.TryParse(p[5], out y[3]);
                        // Samples run from t=1/n to t=1, leaving out t=0 because the pen is
                        // already there; n=4 gives t = 0.25, 0.5, 0.75, 1. With n of 0 or less no
                        // points are written, but the pen position still moves to the curve's end.
                        for (int j = 1; j <= n; j++)
                        {
                            string tx = (scaleX * Bezier(x, (double)j / n)).ToString("0.000"),
                                    ty = (scaleY * Bezier(y, (double)j / n)).ToString("0.000");
                            line.AppendLine("G0 X" + tx + " Y" + ty);
                        }

                        // The pen position is kept unscaled, because scaling is applied only when
                        // a coordinate is written out.
                        x0 = x[3]; y0 = y[3];
                        break;
                    default:
                        throw new Exception("Svg解析发生异常;未知的路径命令(未扩展为绝对路径?)");

                }

            }
            // The program ends by switching the output off, restating the feed, raising Z when
            // depth moves were used, and returning to X0 Y0.
            line.AppendLine("M05");


            line.AppendLine("G1 F" + SuDu.ToString() + " S1000");
            if (Z != string.Empty)
                line.AppendLine("G0 Z0");
            line.AppendLine("G0 X0 Y0 F2500");
            return line;
        }

        //贝塞尔曲线方程
        static double Bezier(double[] P, double t)
        {
            // These are the cubic Bernstein weights. At t=0.5 they are 1/8, 3/8, 3/8 and 1/8, so P
            // = {0, 0, 10, 10} gives 0 + 0 + 3.75 + 1.25 = 5.
            double P0 = P[0] * (1 - t) * (1 - t) * (1 - t);
            double P1 = 3 * P[1] * t * (1 - t) * (1 - t);
            double P2 = 3 * P[2] * t * t * (1 - t);
            double P3 = P[3] * t * t * t;
            return P0 + P1 + P2 + P3;
        }

        //gcode展示
        public static Bitmap drawGcode(string[] cmd, Size p)
        {
            Bitmap img = new Bitmap(p.Width, p.Height);
            foreach (string line in cmd)
            {
                if (line[0] == 'G')
                {
                    if (line[1] == '1')
                    {

                    }
                    else if (line[1] == '0')
                    {

                    }
                }
            }
            return img;
        }




        #region 图片预处理


        /// <summary>
        /// Loads an image file and replaces each pixel with the plain average of its three colour
        /// bytes, working on a raw byte copy for speed. The result is returned as an Image.
        /// </summary>
        public static Image GetGrayPicture(string PicPath)
       {
           Bitmap pic = new Bitmap(PicPath);
           Rectangle rec = new Rectangle(0, 0, pic.Width, pic.Height);
           // Locking as Format24bppRgb gives three bytes per pixel whatever the file's own format
           // is.
           BitmapData dpic = pic.LockBits(rec, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

           int stride = dpic.Stride; 
           IntPtr iptr = dpic.Scan0; 
           // Stride can be larger than Width*3 because of row padding, so both the buffer size and
           // each row offset use stride.
           int bytes = stride * pic.Height;
           byte[] Buffer= new byte[bytes]; 
           Marshal.Copy(iptr, Buffer, 0, bytes); 
               for (int i = 0; i < dpic.Height; i++)
               {
                   for (int j = 0; j < dpic.Width; j++)
                   {
                       int point = stride * i + j * 3; //计算像素点索引位置（这里不能直接使用*4，因为一个点有3个字节，所以一个点的起始位索引和它一维索引之间的差值为3）

                       // The sum is at most 765, so the integer average never exceeds 255 and fits
                       // a byte; (30, 60, 90) becomes 60.
                       byte tem = (byte)((Buffer[point + 0] + Buffer[point + 1] + Buffer[point + 2]) / 3);

                       Buffer[point + 0] = tem;
                       Buffer[point + 1] = tem;
                       Buffer[point + 2] = tem;

                   }
               }
           // The edited bytes must be copied back before UnlockBits, or the bitmap keeps its
           // original colours.
           Marshal.Copy(Buffer, 0, iptr, Buffer.Length); 
           pic.UnlockBits(dpic); 
           return pic;
       }


        #endregion

    }
}
