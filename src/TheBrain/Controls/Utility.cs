using System.Drawing;

namespace TheBrain.Controls
{
    /// <summary>
    /// Small drawing helpers shared by the controls: colour blending, colour inversion and shifting
    /// point arrays.
    /// </summary>
    internal static class Utility {
        // Creates a blend of 2 colors
        public static Color Fondi(Color BlendColor, Color BaseColor, byte cAlpha)
        {
            int altR = 0; // Altered Red Return Value
            int altG = 0; // Altered Green Return Value
            int altB = 0; // Altered Blue Return Value
            int iR = 0; // Initial Red Values
            int iG = 0; // Initial Green Values
            int iB = 0; // Initial Blue Values
            int bR = 0; // Base Red Values
            int bG = 0; // Base Green Values
            int bB = 0; // Base Blue Values

            iR = BlendColor.R;
            iG = BlendColor.G;
            iB = BlendColor.B;

            bR = BaseColor.R;
            bG = BaseColor.G;
            bB = BaseColor.B;

            // Alpha Transparency
            altR = System.Math.Abs((int)((iR * (cAlpha / 100f)) + (bR * (1 - (cAlpha / 100f)))));
            altG = System.Math.Abs((int)((iG * (cAlpha / 100f)) + (bG * (1 - (cAlpha / 100f)))));
            altB = System.Math.Abs((int)((iB * (cAlpha / 100f)) + (bB * (1 - (cAlpha / 100f)))));

            // The result is always fully opaque, whatever alpha the inputs had.
            return Color.FromArgb(altR, altG, altB);
        }

        // x, y offset float
        public static PointF[] PointOffSet(PointF[] Points, float x, float y)
        {
            // Returns a new array and leaves the input unchanged. An empty input gives an empty
            // result.
            PointF[] rtnPoint = new PointF[Points.Length];
            for (int i = 0; i <= Points.Length - 1; i++) {
                rtnPoint[i].X = Points[i].X + x;
                rtnPoint[i].Y = Points[i].Y + y;
            }
            return rtnPoint;
        }

        // X, Y offset
        public static Point[] PointOffSet(Point[] Points, int x, int y)
        {
            // Integer version of the float overload above. It also copies, so callers can reuse
            // their original shape.
            Point[] rtnPoint = new Point[Points.Length];
            for (int i = 0; i <= Points.Length - 1; i++) {
                rtnPoint[i].X = Points[i].X + x;
                rtnPoint[i].Y = Points[i].Y + y;
            }
            return rtnPoint;
        }

        // Returns inverse RGB
        public static Color RGBInvert(Color clr)
        {
            // Alpha is dropped here as well, so the result is opaque. For example, (10, 200, 255)
            // becomes (245, 55, 0).
            return Color.FromArgb(255 - clr.R, 255 - clr.G, 255 - clr.B);
        }
    }
}
