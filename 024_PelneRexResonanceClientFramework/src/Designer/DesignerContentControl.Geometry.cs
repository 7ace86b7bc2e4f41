/*
 * Line is a two-point segment whose Vector runs from P1 to P2 and whose Length is the magnitude of
 * that vector; Dot compares two lines by their direction vectors.
 */
using System.Windows;
namespace PelneRex.Resonance.ClientFramework.Designer
{
    public struct Line
    {
        public Point P1 { get; set; }

        public Point P2 { get; set; }

        public Vector Vector
        {
            get
            {
                return this.P2 - this.P1;
            }
        }

        public double Length
        {
            get
            {
                return (this.P1 - this.P2).Length;
            }
        }

        public Line(Point p1, Point p2)
        {
            P1 = p1;
            P2 = p2;
        }

        public double Dot(Line other)
        {
            return Line.Dot(this, other);
        }

        public static double Dot(Line l1, Line l2)
        {
            return Line.Dot(l1.Vector, l2.Vector);
        }

        /// <summary>
        /// Plain 2D dot product: (3,4) with (1,0) gives 3, and perpendicular vectors give 0.
        /// </summary>
        public static double Dot(Vector v1, Vector v2)
        {
            return v1.X * v2.X + (v1.Y * v2.Y);
        }
    }
}
