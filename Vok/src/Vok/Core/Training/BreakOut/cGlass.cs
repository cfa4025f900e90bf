/*
 * Holds a rectangle of glass with one of three effect types. The type is saved and loaded right
 * after the base rectangle's data, and it selects the brush used for painting. Paint fills the
 * rectangle and then draws a 3D border from a light pen and a shadow pen.
 */
using System.Drawing;

namespace Vok.Core.Training.BreakOut
{
    internal class cGlass : cRectangle
    {
        internal const double mdREFRACTION_STRENGTH = 0.5;
        internal const bool mbREFRACT_WHEN_CENTRE_TOUCHES_GLASS = true;
        internal const double mdACCELERATION_FAC = 1.03;
        internal const double mdSLOW_DOWN_FAC = 0.97;

        internal cGlass.nType meType;

        /// <summary>
        /// The palette and the bounds go to the base rectangle; the glass's orientation is always
        /// passed as Irrelevant.
        /// </summary>
        internal cGlass(cGlass.nType veType, int viXMin, int viXMax, int viYMin, int viYMax, int viPalette) : base(viXMin, viXMax, viYMin, viYMax, viPalette, cRectangle.nOrientation.Irrelevant)
        {
            this.meType = veType;
            this.NewBall();
        }

        /// <summary>
        /// The base constructor reads the rectangle's fields first, and then Load reads the type,
        /// in the order that Save writes them.
        /// </summary>
        internal cGlass(cDataReader vDrd)
            : base(vDrd)
        {
            this.Load(vDrd);
        }

        internal override void Save(cDataWriter vDwr)
        {
            base.Save(vDwr);
            vDwr.Write((int)this.meType);
        }

        private void Load(cDataReader vDrd)
        {
            // The stored int is cast back without a range check, so a value outside nType reaches
            // the default case of Paint.
            this.meType = (cGlass.nType)vDrd.ReadInt32();
        }

        internal void NewBall()
        {
        }

        /// <summary>
        /// Each brush and pen is fetched from vArgs for this glass and disposed right after use, so
        /// nothing is kept between paints.
        /// </summary>
        internal void Paint(Graphics g, cPaintArgs vArgs)
        {
            Brush mBru = null;
            switch (this.meType)
            {
                case nType.Turn:
                    mBru = vArgs.BruGlassTurn(this);
                    break;
                case nType.SlowDown:
                    mBru = vArgs.BruGlassSlowDown(this);
                    break;
                case cGlass.nType.Accelerate:
                    mBru = vArgs.BruGlassAccelerate(this);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            // The fill comes before the border, so the 3D edges are drawn on top of the colour.
            g.FillRectangle(mBru, vArgs.RectangleOfEdges(this.mEdgeTL, this.mEdgeBR, true, false));
            cPaintArgs.DisposeObj(mBru);

            Pen mPenLi = vArgs.PenGlassLight(this);
            Pen mPenSh = vArgs.PenGlassShadow(this);
            vArgs.Draw3dBorder(g, this.mEdgeTL, this.mEdgeBR, mPenLi, mPenSh);
            cPaintArgs.DisposeObj(mPenLi);
            cPaintArgs.DisposeObj(mPenSh);
        }

        internal enum nType
        {
            None = -1,
            Turn = 0,
            SlowDown = 1,
            Accelerate = 2
        }
    }
}
