// Stand-in for the CsPotrace.dll tracing library that the program expects beside it. It hands the
// tracing to Debian's libpotrace (potracelib.h, package libpotrace0) through P/Invoke. Points are
// in pixel coordinates with y growing downward, as bitmap rows do.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace CsPotrace
{
    public static class Potrace
    {
        public static int turdsize = 2;
        public static double alphamax = 1.0;
        public static double opttolerance = 0.2;
        public static bool curveoptimizing = true;

        public enum CurveKind { Line, Bezier }

        public class DPoint
        {
            public double x, y;
            public DPoint(double x, double y) { this.x = x; this.y = y; }
        }

        public class Curve
        {
            public CurveKind Kind;
            public DPoint A, ControlPointA, ControlPointB, B;
        }

        /// <summary>True where a pixel's grey value (the mean of R, G and B) is below threshold.</summary>
        public static bool[,] BitMapToBinary(Bitmap bitmap, int threshold)
        {
            int[] argb = Pixels(bitmap);
            bool[,] matrix = new bool[bitmap.Width, bitmap.Height];
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                {
                    int c = argb[y * bitmap.Width + x];
                    matrix[x, y] = ((c >> 16 & 0xFF) + (c >> 8 & 0xFF) + (c & 0xFF)) / 3 < threshold;
                }
            return matrix;
        }

        /// <summary>With inkIsBlack, ink is black on white; otherwise white on black.</summary>
        public static Bitmap BinaryToBitmap(bool[,] matrix, bool inkIsBlack)
        {
            int w = matrix.GetLength(0), h = matrix.GetLength(1);
            int[] argb = new int[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    argb[y * w + x] = matrix[x, y] == inkIsBlack ? Color.Black.ToArgb() : Color.White.ToArgb();
            Bitmap bitmap = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++) Marshal.Copy(argb, y * w, data.Scan0 + y * data.Stride, w);
            bitmap.UnlockBits(data);
            return bitmap;
        }

        private static int[] Pixels(Bitmap bitmap)
        {
            int w = bitmap.Width, h = bitmap.Height;
            int[] argb = new int[w * h];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++) Marshal.Copy(data.Scan0 + y * data.Stride, argb, y * w, w);
            bitmap.UnlockBits(data);
            return argb;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct potrace_param { public int turdsize, turnpolicy; public double alphamax; public int opticurve; public double opttolerance; }

        [StructLayout(LayoutKind.Sequential)]
        private struct potrace_bitmap { public int w, h, dy; public IntPtr map; }

        [StructLayout(LayoutKind.Sequential)]
        private struct potrace_state { public int status; public IntPtr plist, priv; }

        [StructLayout(LayoutKind.Sequential)]
        private struct potrace_path { public int area, sign, n; public IntPtr tag, c, next, childlist, sibling, priv; }

        private const string Lib = "libpotrace.so.0";
        [DllImport(Lib)] private static extern IntPtr potrace_param_default();
        [DllImport(Lib)] private static extern void potrace_param_free(IntPtr p);
        [DllImport(Lib)] private static extern IntPtr potrace_trace(IntPtr param, ref potrace_bitmap bm);
        [DllImport(Lib)] private static extern void potrace_state_free(IntPtr st);

        /// <summary>
        /// Adds one ArrayList for each outer path: first its Curve[], then one Curve[] for each of
        /// its holes.
        /// </summary>
        public static void potrace_trace(bool[,] matrix, ArrayList ListOfCurveArrays)
        {
            int w = matrix.GetLength(0), h = matrix.GetLength(1), dy = (w + 63) / 64;
            long[] words = new long[dy * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    if (matrix[x, y]) words[y * dy + x / 64] |= (long)(1UL << (63 - x % 64));
            potrace_bitmap bm = new potrace_bitmap { w = w, h = h, dy = dy, map = Marshal.AllocHGlobal(Math.Max(1, words.Length) * 8) };
            IntPtr param = potrace_param_default();
            IntPtr state = IntPtr.Zero;
            try
            {
                Marshal.Copy(words, 0, bm.map, words.Length);
                potrace_param p = (potrace_param)Marshal.PtrToStructure(param, typeof(potrace_param));
                p.turdsize = turdsize;
                p.alphamax = alphamax;
                p.opticurve = curveoptimizing ? 1 : 0;
                p.opttolerance = opttolerance;
                Marshal.StructureToPtr(p, param, false);
                state = potrace_trace(param, ref bm);
                if (state == IntPtr.Zero) throw new InvalidOperationException("potrace_trace failed");
                potrace_state st = (potrace_state)Marshal.PtrToStructure(state, typeof(potrace_state));
                if (st.status == 0) AddOuterPaths(st.plist, ListOfCurveArrays);
            }
            finally
            {
                if (state != IntPtr.Zero) potrace_state_free(state);
                potrace_param_free(param);
                Marshal.FreeHGlobal(bm.map);
            }
        }

        // Walks potrace's tree: the outer paths are siblings, each one's children are its holes,
        // and a hole's children are outer paths again.
        private static void AddOuterPaths(IntPtr first, ArrayList list)
        {
            for (IntPtr outer = first; outer != IntPtr.Zero;)
            {
                potrace_path path = (potrace_path)Marshal.PtrToStructure(outer, typeof(potrace_path));
                ArrayList group = new ArrayList { ToCurves(path) };
                list.Add(group);
                for (IntPtr hole = path.childlist; hole != IntPtr.Zero;)
                {
                    potrace_path holePath = (potrace_path)Marshal.PtrToStructure(hole, typeof(potrace_path));
                    group.Add(ToCurves(holePath));
                    AddOuterPaths(holePath.childlist, list);
                    hole = holePath.sibling;
                }
                outer = path.sibling;
            }
        }

        // A POTRACE_CORNER segment becomes two lines through its corner, a POTRACE_CURVETO one a
        // Bezier. Each segment starts where the previous one ends.
        private static Curve[] ToCurves(potrace_path path)
        {
            int[] tags = new int[path.n];
            double[] c = new double[path.n * 6];
            Marshal.Copy(path.tag, tags, 0, path.n);
            Marshal.Copy(path.c, c, 0, c.Length);
            ArrayList curves = new ArrayList();
            DPoint start = new DPoint(c[(path.n - 1) * 6 + 4], c[(path.n - 1) * 6 + 5]);
            for (int i = 0; i < path.n; i++)
            {
                DPoint p0 = new DPoint(c[i * 6], c[i * 6 + 1]), p1 = new DPoint(c[i * 6 + 2], c[i * 6 + 3]);
                DPoint end = new DPoint(c[i * 6 + 4], c[i * 6 + 5]);
                if (tags[i] == 2)
                {
                    curves.Add(new Curve { Kind = CurveKind.Line, A = start, B = p1 });
                    curves.Add(new Curve { Kind = CurveKind.Line, A = p1, B = end });
                }
                else
                    curves.Add(new Curve { Kind = CurveKind.Bezier, A = start, ControlPointA = p0, ControlPointB = p1, B = end });
                start = end;
            }
            return (Curve[])curves.ToArray(typeof(Curve));
        }

        /// <summary>
        /// SVG whose path data uses absolute M, L and C only, each letter joined to its first
        /// number and every number followed by a single space.
        /// </summary>
        public static string Export2SVG(ArrayList ListOfCurveArrays, int width, int height)
        {
            StringBuilder d = new StringBuilder();
            foreach (ArrayList group in ListOfCurveArrays)
                foreach (Curve[] curves in group)
                {
                    if (curves.Length == 0) continue;
                    d.Append("M" + Num(curves[0].A));
                    foreach (Curve c in curves)
                        d.Append(c.Kind == CurveKind.Line ? "L" + Num(c.B) : "C" + Num(c.ControlPointA) + Num(c.ControlPointB) + Num(c.B));
                }
            return "<svg width=\"" + width + "\" height=\"" + height + "\" xmlns=\"http://www.w3.org/2000/svg\">\n"
                + "<path fill=\"black\" fill-rule=\"evenodd\" d=\"" + d + "\"/>\n</svg>\n";
        }

        private static string Num(DPoint p)
        {
            return p.x.ToString("0.###", CultureInfo.InvariantCulture) + " " + p.y.ToString("0.###", CultureInfo.InvariantCulture) + " ";
        }
    }
}
