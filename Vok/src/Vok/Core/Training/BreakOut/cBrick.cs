/*
 * Defines a rectangular brick with a hit counter and the points it yields. Its type sets how many
 * touches it takes: one for soft, the given count for multiple, unbounded for hard. Scoring reads
 * fixed tables, indexed by palette for soft deletion and hard touches and by the maximum touch
 * count for multiple bricks. Paint fills and borders the brick by type, overlays photo sections on
 * soft bricks and disposes the brushes and pens it gets from cPaintArgs. Save and Load extend the
 * base rectangle's record with type and counters.
 */
namespace Vok.Core.Training.BreakOut
{
    using System.Drawing;

    internal class cBrick : cRectangle
    {
        internal enum nType { Soft = 0, Multiple = 1, Hard = 2 }

        /// <summary>
        /// The soft deletion table has ten entries, so soft bricks need palette 0..9; the other
        /// tables have eleven, so hard palettes and multiple maximum touches must be 0..10, or
        /// indexing throws IndexOutOfRangeException.
        /// </summary>
        internal static int[] miPOINTS_FOR_TOUCH_HARD = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        internal static int[] miPOINTS_FOR_TOUCH_MULTIPLE = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        internal static int[] miPOINTS_FOR_DELETION_SOFT = new int[] { 5, 10, 30, 50, 70, 90, 110, 130, 150, 170 };
        internal static int[] miPOINTS_FOR_DELETION_MULTIPLE = new int[] { 0, 25, 75, 125, 175, 225, 275, 325, 375, 425, 475 };

        internal nType meType;
        /// <summary>
        /// Touches the brick can take before it goes.
        /// </summary>
        internal int miMaxTouches;
        /// <summary>
        /// Touches taken so far, reset to zero by NewBall.
        /// </summary>
        internal int miTouches;

        internal cBrick(int viXMin, int viXMax, int viYMin, int viYMax, nType veType, int viPalette, int viMaxTouches = 0)
            : base( viXMin, viXMax, viYMin, viYMax, viPalette, cRectangle.nOrientation.Irrelevant)
        {
            meType = veType;
            switch (meType)
            {
                case nType.Hard:
                    // No realistic touch count reaches int.MaxValue, so a hard brick is never used
                    // up.
                    miMaxTouches = int.MaxValue;
                    break;
                case nType.Soft:
                    miMaxTouches = 1;
                    break;
                case nType.Multiple:
                    // Only multiple bricks use the argument; its default 0 gives zero points per
                    // touch and on deletion.
                    miMaxTouches = viMaxTouches;
                    break;
                default: gM.UnexpectedCase(""); break;
            }
            NewBall();
        }

        internal cBrick(cDataReader vDrd)
            : base(vDrd)
        {
            Load(vDrd);
        }

        /// <summary>
        /// The base record is written first; the reading constructor runs base(vDrd) before Load,
        /// so the three fields follow in the same order.
        /// </summary>
        internal override void Save(cDataWriter vDwr)
        {
            base.Save(vDwr);
            vDwr.Write((int)meType);
            vDwr.Write(miMaxTouches);
            vDwr.Write(miTouches);
        }

        private void Load(cDataReader vDrd)
        {
            meType = (nType)vDrd.ReadInt32();
            miMaxTouches = vDrd.ReadInt32();
            miTouches = vDrd.ReadInt32();
        }

        internal void NewBall()
        {
            miTouches = 0;
        }

        internal void Paint(Graphics g, cPaintArgs vArgs, cScreen vScreen)
        {
            Brush bruCenter = null, bruMid = null;
            Pen penLight = null, penShadow = null;
            
            switch(meType)
            {
                case nType.Soft:
                    bruCenter = vArgs.BruBrickSoft(this);
                    g.FillRectangle(bruCenter, vArgs.RectangleOfEdges(mEdgeTL, mEdgeBR, true, false));
                    cPaintArgs.DisposeObj(bruCenter);
                    bool bBorderLightOnFlight = false;
                    // Each valid photo position overlapping the brick draws its matching part of
                    // the photo over the fill; any overlap switches the border to the photo pens.
                    foreach (cPhotoPos photoPos in vScreen.mPhotoPositions)
                    {
                        if (photoPos.IsValid && photoPos.Touches(this))
                        {
                            g.DrawImage(photoPos.PhotoBitmap,
                                        vArgs.RectangleOfEdges(mEdgeTL, mEdgeBR, true, false),
                                        photoPos.SourceRectangle(this),
                                        GraphicsUnit.Pixel);
                            bBorderLightOnFlight = true;
                        }
                    }
                    if (bBorderLightOnFlight)
                    {
                        penLight = cPaintArgs.PenBrickSoftPhotoBorderLight(this);
                        penShadow = cPaintArgs.PenBrickSoftPhotoBorderShadow(this);
                    } 
                    else
                    {
                        penLight = vArgs.PenBrickSoftBorderLight(this);
                        penShadow = vArgs.PenBrickSoftBorderShadow(this);
                    }
                    vArgs.Draw3dBorder(g, mEdgeTL, mEdgeBR, penLight, penShadow);
                    break;
                case nType.Hard:
                    // The mid rectangle is inset by 20% of width and height on each side. Example:
                    // a 2 × 1 brick gets a 1.2 × 0.6 centre.
                    double dhDist = mEdgeBR.mdX - mEdgeTL.mdX;
                    double dvDist = mEdgeBR.mdY - mEdgeTL.mdY;
                    bruCenter = vArgs.BruBrickHard(this);
                    bruMid = vArgs.BruBrickHardMid(this);
                    g.FillRectangle(bruCenter, vArgs.RectangleOfEdges(mEdgeTL, mEdgeBR, true, false));
                    g.FillRectangle(bruMid, vArgs.RectangleOfEdges(
                                                            mEdgeTL.Add(dhDist * 0.2, dvDist * 0.2), 
                                                            mEdgeBR.Subtract(dhDist * 0.2, dvDist * 0.2), 
                                                            true, false));
                    penLight = vArgs.PenBrickHardBorderLight(this);
                    penShadow = vArgs.PenBrickHardBorderShadow(this);
                    vArgs.Draw3dBorder(g, mEdgeTL, mEdgeBR, penLight, penShadow);
                    break;
                case nType.Multiple:
                    bruCenter = vArgs.BruBrickMultiple(this);
                    g.FillRectangle(bruCenter, vArgs.RectangleOfEdges(mEdgeTL, mEdgeBR, true, false));
                    penLight = vArgs.PenBrickMultipleBorderLight(this);
                    penShadow = vArgs.PenBrickMultipleBorderShadow(this);
                    vArgs.Draw3dBorder(g, mEdgeTL, mEdgeBR, penLight, penShadow);
                    break;
                default: gM.UnexpectedCase(""); return;
            }
            // Brushes and pens from cPaintArgs are released after drawing; slots a type did not
            // use stay null.
            cPaintArgs.DisposeObj(bruCenter);
            cPaintArgs.DisposeObj(bruMid);
            cPaintArgs.DisposeObj(penLight);
            cPaintArgs.DisposeObj(penShadow);
        }

        /// <summary>
        /// Example: a multiple brick with 3 maximum touches gives 125 on deletion and 3 per touch,
        /// and a soft brick of palette 2 gives 30.
        /// </summary>
        internal int PointsForDeletion
        {
            get
            {
                switch (meType)
                {
                    case nType.Soft:
                        return miPOINTS_FOR_DELETION_SOFT[miPalette];
                    case nType.Multiple:
                        return miPOINTS_FOR_DELETION_MULTIPLE[miMaxTouches];
                    case nType.Hard:
                        return 0;
                    default: gM.UnexpectedCase(""); return 0;
                }
            }
        }

        /// <summary>
        /// Soft bricks score only on deletion and hard bricks only per touch, where palette 4 gives
        /// 4 points.
        /// </summary>
        internal int PointsForTouch
        {
            get
            {
                switch(meType)
                {
                    case nType.Soft:
                        return 0;
                    case nType.Multiple:
                        return miPOINTS_FOR_TOUCH_MULTIPLE[miMaxTouches];
                    case nType.Hard:
                        return miPOINTS_FOR_TOUCH_HARD[miPalette];
                    default: gM.UnexpectedCase(""); return 0;
                }
            }
        }
    }
}
