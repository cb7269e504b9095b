// Stand-in for DevExpress XtraReports (report geometry in DevExpress.Utils): the float point the layouts use, written from the project's callers.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>A point in report units, used for the location of report controls.</summary>
    public struct PointFloat
    {
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }

        public static implicit operator PointF(PointFloat p)
        {
            return new PointF(p.X, p.Y);
        }

        public override string ToString()
        {
            return X.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + Y.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
