/*
 * Holds the grid of map cells for the breakout training, along with the game screens created on
 * it, and moves the player between them. The constructor sizes both grids. SetPrefs then marks
 * which cells exist and how they link by parsing a fixed text layout. Load can replace all of that
 * from a stream that Save wrote in the same field order. InitScreen and the Move methods create
 * cScreen objects lazily and keep miCurMapPosX/Y on the current cell, which CurMapScreen and Paint
 * read. Links can wrap around the edges, joining the first and last column or the top and bottom
 * row.
 */
using System;

namespace Vok.Core.Training.BreakOut
{
    public class cMap {
        /// <summary>
        /// Stream version this map needs: 40035, the format whose Load starts reading a name,
        /// combined through gV.MaxInt with the versions cMapScreen and cScreen require.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { 40035, cMapScreen.miREQ_VERSION, cScreen.miREQ_VERSION });

        /// <summary>
        /// Per-cell layout and progress flags, indexed [x, y]; the constructor and Load fill every
        /// slot.
        /// </summary>
        internal cMapScreen[,] mMapScreen;
       
        /// <summary>
        /// Characters SetLink reads: a screen, a horizontal link and a vertical link; any other
        /// character, such as a space, is skipped.
        /// </summary>
        private const char maSCREEN = 'o';
        private const char maLINK_X = '-';
        private const char maLINK_Y = '|';

        internal string msName = "";
        // The grid takes the size of the layout that SetPrefs feeds in: 8 by 8 screens for the
        // sixteen-column one, 4 by 4 for the eight-column one.
        internal int miSIZE_X = gV.Confirm(true) ? 4 : 8;
        internal int miSIZE_Y = gV.Confirm(true) ? 4 : 8;

        /// <summary>
        /// Game screens, one per cell, null until InitScreen or MoveTo first creates one there.
        /// </summary>
        internal cScreen[,] mScreen;
        /// <summary>
        /// Current cell; both start at 0, so CurMapScreen is [0, 0] until InitScreen sets them.
        /// </summary>
        internal int miCurMapPosX;
        internal int miCurMapPosY;

        internal DateTime mtCreated;

        internal cMap() {
            // Both grids take the sizes from the field initialisers; mScreen stays all null here.
            mMapScreen = new cMapScreen[miSIZE_X, miSIZE_Y];
            mScreen = new cScreen[miSIZE_X, miSIZE_Y];
            for (int lp = 0; lp < miSIZE_X; lp++) {
                for (int lq = 0; lq < miSIZE_Y; lq++) {
                    mMapScreen[lp, lq] = new cMapScreen(this, lp, lq);
                }
            }

            // Must follow the loop above, because SetLink writes its flags into the cMapScreen
            // objects created there.
            SetPrefs();

            mtCreated = DateTime.Now;
        }

        /// <summary>
        /// Builds the default layout first, then Load replaces name, size, cells and position with
        /// the stored ones.
        /// </summary>
        internal cMap(cDataReader vDrd) : this()
        {
            Load(vDrd);
        }

        internal void Dispose()
        {
            for (int lp = 0; lp < miSIZE_X; lp++) {
                for (int lq = 0; lq < miSIZE_Y; lq++) {
                    if (mMapScreen[lp, lq] != null) { mMapScreen[lp, lq].Dispose(); }
                    if (mScreen[lp, lq] != null) { mScreen[lp, lq].Dispose(); }
                }
            }
        }

        /// <summary>
        /// Writes the name and size, then for each x and within it each y the cell flags, a
        /// presence flag and the screen if present, then the current position and creation time.
        /// Load reads in exactly this order, so the two must change together.
        /// </summary>
        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(msName);

            vDwr.Write(miSIZE_X);
            vDwr.Write(miSIZE_Y);
            for (int lp = 0; lp < miSIZE_X; lp++) {
                for (int lq = 0; lq < miSIZE_Y; lq++) {
                    mMapScreen[lp, lq].Save(vDwr);

                    vDwr.Write(mScreen[lp, lq] != null);
                    if (mScreen[lp, lq] != null) {
                        mScreen[lp, lq].Save(vDwr);
                    }
                }
            }
            vDwr.Write(miCurMapPosX);
            vDwr.Write(miCurMapPosY);
            vDwr.Write(mtCreated);
        }

        internal void Load(cDataReader vDrd)
        {
            // Streams older than 40035 carry no name, so the default is used and no string is
            // read, keeping the reader aligned.
            if (vDrd.FileVersion < 40035)
            {
                msName = DefaultName;
            }
            else
            {
                msName = vDrd.ReadString();
            }

            miSIZE_X = vDrd.ReadInt32();
            miSIZE_Y = vDrd.ReadInt32();

            // The size comes from the stream, so the cell grid is rebuilt at that size before its
            // cells are read.
            mMapScreen = new cMapScreen[miSIZE_X, miSIZE_Y];
            for (int lp = 0; lp < miSIZE_X; lp++) {
                for (int lq = 0; lq < miSIZE_Y; lq++) {
                    mMapScreen[lp, lq] = new cMapScreen(this, lp, lq, vDrd);
                    // Presence flag written by Save; a screen's data follows only when it is true.
                    if (vDrd.ReadBool()) {
                        mScreen[lp, lq] = new cScreen(lp, lq, vDrd);
                    }
                }
            }

            miCurMapPosX = vDrd.ReadInt32();
            miCurMapPosY = vDrd.ReadInt32();
            mtCreated = vDrd.ReadDtm();
        }

        internal void SetPrefs()
        {
            msName = DefaultName;

            // SetLink fills rows from the top, so the row counter must restart before the layout
            // is fed in.
            miScreenRead_Y = 0;

            // Rows containing 'o' hold screens; the rows between them hold '|' links down to the
            // next screen row. For example, the row after the first screen row sets mbUp on row 1
            // and mbDown on row 0. The leading blank row adds nothing.
            if (!gV.Confirm(true)) {
                //         1234567890123456
                SetLink("                ");
                SetLink(" o-o-o-o-o o o o");
                SetLink("   | |     | | |");
                SetLink(" o-o o o-o o-o-o");
                SetLink(" |   | | |   | |");
                SetLink(" o o o-o o-o o o");
                SetLink(" | |   |   | |  ");
                SetLink(" o-o-o o-o-o-o-o");
                SetLink("           | | |");
                SetLink(" o-o o o-o-o-o-o");
                SetLink(" | | | | |     |");
                SetLink(" o o-o-o o o-o-o");
                SetLink(" |         |    ");
                SetLink(" o-o o-o-o o-o-o");
                SetLink(" | | |         |");
                SetLink(" o o-o-o-o-o-o-o");
            } else {
                //         12345678
                SetLink("        ");
                SetLink(" o-o-o-o");
                SetLink("   | |  ");
                SetLink(" o-o o o");
                SetLink(" | | | |");
                SetLink(" o o-o-o");
                SetLink(" | |   |");
                SetLink(" o-o-o o");
            }
        }

        private static string DefaultName
        {
            get { return "Vocatraz"; }
        }

        private int miScreenRead_Y;
        /// <summary>
        /// Parses one layout row into flags on row miScreenRead_Y, passing each character's index
        /// through gV.HalfFloor to pick the column, so screen marks and links share one string. A
        /// '-' sets mbLeft on its cell and mbRight on the cell to its left; in column 0 that
        /// partner is the last column. A '|' sets mbUp on the current row and mbDown on the row
        /// above, or on the bottom row when at row 0. Link rows come before the screen row they
        /// lead to, so the counter already points at the lower row.
        /// </summary>
        private void SetLink(string vsLine)
        {
            for (int lp = 0; lp < vsLine.Length; lp++) {
                int liX = gV.HalfFloor(lp);
                switch (vsLine[lp]) {
                case maLINK_X:
                    mMapScreen[liX, miScreenRead_Y].mbLeft = true;
                    if (liX > 0)
                    {
                        mMapScreen[liX - 1, miScreenRead_Y].mbRight = true;
                    } else {
                        mMapScreen[miSIZE_X - 1, miScreenRead_Y].mbRight = true;
                    }
                    break;
                case maLINK_Y:
                    mMapScreen[liX, miScreenRead_Y].mbUp = true;
                    if (miScreenRead_Y > 0)
                    {
                        mMapScreen[liX, miScreenRead_Y - 1].mbDown = true;
                    } else {
                        mMapScreen[liX, miSIZE_Y - 1].mbDown = true;
                    }
                    break;
                case maSCREEN:
                    mMapScreen[liX, miScreenRead_Y].mbExisting = true;
                    break;
                default:
                    break;
                }
            }
            // Only rows with a screen advance the counter, so link rows and blank rows never
            // occupy a grid row.
            if (gV.StrContains(vsLine, maSCREEN)) {
                miScreenRead_Y++;
            }
        }

        /// <summary>
        /// Draws the map centred in the game picture. It paints the background, then draws each
        /// link where at least one end is completed. A circle marks the current cell, completed
        /// cells and cells next to a completed one; all other cells stay hidden.
        /// </summary>
        public void Paint(System.Drawing.Graphics g, cPaintArgs vArgs)
        {
            int liWidth = vArgs.mParentGame.PicScreenClientSize.Width;
            int liHeight = vArgs.mParentGame.PicScreenClientSize.Height;

            // Map extent in cell units: 1 for the margins, plus 0.7 per screen, plus 0.3 per gap.
            // With 4 screens this is 1 + 2.8 + 1.5 = 5.3 units.
            double ldSize_X = 1 + 0.7 * miSIZE_X + 0.3 * (miSIZE_X + 1);
            double ldSize_Y = 1 + 0.7 * miSIZE_Y + 0.3 * (miSIZE_Y + 1);


            // Pixels per unit, chosen so the map fills at most 90% of the tighter dimension; the
            // shifts then centre it. Example: a 530 by 300 picture with 5.3 units gives min(90,
            // about 50.9), so about 50.9.
            double ldPix1 = Math.Min(liWidth * 0.9 / ldSize_X, liHeight * 0.9 / ldSize_Y);
            int liShift_X = Convert.ToInt32((liWidth - ldSize_X * ldPix1) / 2d);
            int liShift_Y = Convert.ToInt32((liHeight - ldSize_Y * ldPix1) / 2d);

            // A link is one unit long, the same as the distance between neighbouring centres, so
            // it reaches the next circle.
            int liLinkLength_X = Convert.ToInt32(ldPix1 * 1d);
            int liLinkLength_Y = Convert.ToInt32(ldPix1 * 1d);


            g.FillRectangle(vArgs.mbruMapBackground,
                liShift_X, liShift_Y, Convert.ToInt32(ldSize_X * ldPix1), Convert.ToInt32(ldSize_Y * ldPix1));

            System.Drawing.Pen lpenMapLink = new System.Drawing.Pen(vArgs.moMapLink, (float)(0.15 * ldPix1));

            for (int lp = 0; lp < miSIZE_X; lp++) {
                for (int lq = 0; lq < miSIZE_Y; lq++) {
                    cMapScreen lMapScreen = mMapScreen[lp, lq];
                    if (lMapScreen.mbExisting) {
                        // Cell centre in units: a 0.8 margin plus 0.35. Column 0 sits at 1.15 and
                        // column 3 at 4.15.
                        double ldMap_X = 0.8 + lp * 1 + 0.35;
                        double ldMap_Y = 0.8 + lq * 1 + 0.35;
                        int liScreen_X = liShift_X + Convert.ToInt32(ldMap_X * ldPix1);
                        int liScreen_Y = liShift_Y + Convert.ToInt32(ldMap_Y * ldPix1);

                        // Wrapped links get a stub toward the left or top edge. Other left and up
                        // links are not drawn, because the neighbour's paired right or down link
                        // draws the same segment under the same condition.
                        if (lMapScreen.mbLeft && lp == 0) {
                            if (lMapScreen.mbCompleted || mMapScreen[miSIZE_X - 1, lq].mbCompleted)
                            {
                                g.DrawLine(lpenMapLink, liScreen_X - liLinkLength_X, liScreen_Y, liScreen_X, liScreen_Y);
                            }
                        }
                        if (lMapScreen.mbUp && lq == 0) {
                            if (lMapScreen.mbCompleted || mMapScreen[lp, miSIZE_Y - 1].mbCompleted)
                            {
                                g.DrawLine(lpenMapLink, liScreen_X, liScreen_Y - liLinkLength_Y, liScreen_X, liScreen_Y);
                            }
                        }
                        if (lMapScreen.mbRight) {
                            // At the last column lp + 1 is off the grid, so only this cell's state
                            // counts and the line becomes a stub toward the right edge.
                            if (lMapScreen.mbCompleted || (lp + 1 < miSIZE_X && mMapScreen[lp + 1, lq].mbCompleted))
                            {
                                g.DrawLine(lpenMapLink, liScreen_X, liScreen_Y, liScreen_X + liLinkLength_X, liScreen_Y);
                            }
                        }
                        if (lMapScreen.mbDown) {
                            if (lMapScreen.mbCompleted || (lq + 1 < miSIZE_Y && mMapScreen[lp, lq + 1].mbCompleted))
                            {
                                g.DrawLine(lpenMapLink, liScreen_X, liScreen_Y, liScreen_X, liScreen_Y + liLinkLength_Y);
                            }
                        }

                        // Circle diameter is 0.6 units, leaving a gap before the next centre one
                        // unit away.
                        int liRadius = Convert.ToInt32(0.3 * ldPix1);
                        System.Drawing.Rectangle lr = new System.Drawing.Rectangle(liScreen_X - liRadius, liScreen_Y - liRadius, 2 * liRadius, 2 * liRadius);
                        // The current cell takes precedence over completed, which takes precedence
                        // over the unknown style; a cell with none of these gets no circle.
                        if (lMapScreen == CurMapScreen)
                        {
                            g.FillEllipse(vArgs.mbruMapScreenCur, lr);
                        }
                        else if (lMapScreen.mbCompleted)
                        {
                            g.FillEllipse(vArgs.mbruMapScreenCompleted, lr);
                        }
                        else if (lMapScreen.HasCompletedNeighbour())
                        {
                            g.FillEllipse(vArgs.mbruMapScreenUnknown, lr);
                            g.DrawEllipse(vArgs.mpenMapScreenUnknown, lr);
                        }
                    }
                }
            }
        }

        internal cMapScreen CurMapScreen
        {
            get { return mMapScreen[miCurMapPosX, miCurMapPosY]; }
        }

        /// <summary>
        /// Collects the coordinates of cells with mbExisting into parallel arrays sized for the
        /// whole grid, then picks one of the first liCount entries through gV.RndInt. Returns null
        /// when no cell exists.
        /// </summary>
        internal cMapScreen RandomMapScreen()
        {
            int[] liMapPos_X = new int[miSIZE_X * miSIZE_Y];
            int[] liMapPos_Y = new int[miSIZE_X * miSIZE_Y];
            int liCount = 0;
            for (int lp = 0; lp < miSIZE_X; lp++) {
                for (int lq = 0; lq < miSIZE_Y; lq++) {
                    if (mMapScreen[lp, lq].mbExisting) {
                        liMapPos_X[liCount] = lp;
                        liMapPos_Y[liCount] = lq;
                        liCount += 1;
                    }
                }
            }

            if (liCount == 0) {
                return null;
            } else {
                int rndX = gV.RndInt(0, liCount - 1);
                return mMapScreen[liMapPos_X[rndX], liMapPos_Y[rndX]];
            }
        }

        /// <summary>
        /// Starts on a randomly chosen existing cell.
        /// </summary>
        internal cScreen InitScreen()
        {
            return InitScreen(RandomMapScreen());
        }

        internal cScreen InitScreen(cMapScreen vMapScreen)
        {
            return InitScreen(vMapScreen.miMapPosX, vMapScreen.miMapPosY);
        }

        internal cScreen InitScreen(int viMapPosX, int viMapPosY)
        {
            // A negative coordinate means any cell: both coordinates are then drawn at random over
            // the whole grid, without checking mbExisting.
            if (viMapPosX < 0 || viMapPosY < 0) {
                viMapPosX = gV.RndInt(0, miSIZE_X - 1);
                viMapPosY = gV.RndInt(0, miSIZE_Y - 1);
            }
            // Replaces any screen already at that cell and makes the cell current.
            mScreen[viMapPosX, viMapPosY] = new cScreen(viMapPosX, viMapPosY);
            miCurMapPosX = viMapPosX;
            miCurMapPosY = viMapPosY;

            return mScreen[viMapPosX, viMapPosY];
        }

        internal cScreen Screen_UNUSED(int viMapPosX, int viMapPosY)
        {
            return mScreen[viMapPosX, viMapPosY];
        }

        /// <summary>
        /// Returns null and leaves the position unchanged when there is no link in that direction,
        /// or when neither the current nor the target cell is completed. This means the player can
        /// only step out of or into a completed cell. Otherwise it creates the target's screen on
        /// the first visit and makes the target current.
        /// </summary>
        private cScreen MoveTo(cMapScreen vNewMapScreen)
        {
            if (vNewMapScreen == null) {
                return null;
            }
            if (!CurMapScreen.mbCompleted && !vNewMapScreen.mbCompleted) {
                return null;
            }
            if (mScreen[vNewMapScreen.miMapPosX, vNewMapScreen.miMapPosY] == null) {
                InitScreen(vNewMapScreen);
            }
            miCurMapPosX = vNewMapScreen.miMapPosX;
            miCurMapPosY = vNewMapScreen.miMapPosY;
            return mScreen[miCurMapPosX, miCurMapPosY];
        }

        /// <summary>
        /// Each direction asks the current cell for its linked neighbour, which wraps at the edges.
        /// </summary>
        internal cScreen MoveUp()
        {
            return MoveTo(CurMapScreen.TopNeighbour());
        }

        internal cScreen MoveDown()
        {
            return MoveTo(CurMapScreen.BottomNeighbour());
        }

        internal cScreen MoveLeft()
        {
            return MoveTo(CurMapScreen.LeftNeighbour());
        }

        internal cScreen MoveRight()
        {
            return MoveTo(CurMapScreen.RightNeighbour());
        }

        /// <summary>
        /// True when no non-null cell is uncompleted; cells whose mbExisting is false are checked
        /// as well.
        /// </summary>
        internal bool AllScreensCompleted
        {
            get
            {
                for (int lp = 0; lp < miSIZE_X; lp++) {
                    for (int lq = 0; lq < miSIZE_Y; lq++) {
                        if (mMapScreen[lp, lq] != null && mMapScreen[lp, lq].mbCompleted == false) {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Counts non-null slots, including cells whose mbExisting is false.
        /// </summary>
        internal int ScreenCount
        {
            get {
                int liCount = 0;
                for (int lp = 0; lp < miSIZE_X; lp++) {
                    for (int lq = 0; lq < miSIZE_Y; lq++) {
                        if (mMapScreen[lp, lq] != null) {
                            liCount += 1;
                        }
                    }
                }
                return liCount;
            }
        }
    }
}
