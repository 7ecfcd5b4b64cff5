/*
 * Holds a read-only set of points built by pairing X and Y values at matching positions.
 */
using System.Linq;

namespace TankStructs
{
    public struct TankCoefficients
    {
        public TankCoefficients(float[] Xvalues, float[] Yvalues)
        {
            // Zip stops at the shorter array, so extra values are dropped; a null array throws.
            Points = Xvalues.Zip(Yvalues, (xval, yval) => new CommonsLib.Point(xval, yval)).ToArray();
        }

        public CommonsLib.Point[] Points { get; }
    }
}
