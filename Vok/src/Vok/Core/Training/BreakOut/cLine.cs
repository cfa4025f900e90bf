/*
 * Holds a line segment as two endpoint vectors, and its text form joins the two points with a
 * dash.
 */
namespace Vok.Core.Training.BreakOut
{
    internal class cLine
    {
        internal cVector mPoint1;
        internal cVector mPoint2;

        internal cLine(double vdX1, double vdY1, double vdX2, double vdY2)
        {
            this.mPoint1 = new cVector(vdX1, vdY1);
            this.mPoint2 = new cVector(vdX2, vdY2);
        }

        /// <summary>
        /// Makes new cVector instances from the given points, so the line does not hold on to the
        /// caller's objects.
        /// </summary>
        internal cLine(cVector vPoint1, cVector vPoint2)
        {
            this.mPoint1 = new cVector(vPoint1);
            this.mPoint2 = new cVector(vPoint2);
        }

        internal string ToText_UNUSED { get { return this.ToString(); } }

        public override string ToString()
        {
            return gV.Tx("~1 - ~2", new string[] { this.mPoint1.ToString(), this.mPoint2.ToString() });
        }
    }
}
