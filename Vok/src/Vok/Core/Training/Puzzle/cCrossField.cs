using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.Upgrade;

namespace Vok.Core.Training.Puzzle
{
   #region Class
#pragma warning disable IDE1006 // Naming Styles
    /// <summary>
    /// Entries are indexed from 1 and split at vCAbfs.miToEnter: indices 1..miToEnter are still
    /// pending and miToEnter+1..Count are placed. WriteWord keeps this split when it commits a
    /// word, and the closing steps of Calculate, CalcSpeakers and the bridge writing all loop over
    /// the placed range only.
    /// </summary>
    public class cCrossField
#pragma warning restore IDE1006 // Naming Styles
    {
      #region Members

        /// <summary>
        /// Data version this class needs, combined through gV.MaxInt with the value cCrossFieldSys
        /// declares.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(30000, cCrossFieldSys.miREQ_VERSION, 30000);

        #region Actually Needed
            
            /// <summary>
            /// Which of the four placement systems may receive words. Calculate always enables
            /// LeftRight and DownUp and enables the diagonals according to the field form, and
            /// FindBestPlace skips any system that is switched off.
            /// </summary>
            public bool[] mbDirec = new bool[4];
            /// <summary>
            /// The four direction systems, indexed by cDirections. While calculating, each holds
            /// the grid read along its own direction. After Calculate, LeftRight holds the
            /// solution, DownUp the user text, DUR the styles and UDR the bridges and status bits,
            /// all indexed as row y, column x.
            /// </summary>
            internal cCrossFieldSys[] mSys = new cCrossFieldSys[4];
            private const cData.nFormat meDATA_FORMAT = cData.nFormat.Stream;
                     
            /// <summary>
            /// True when the puzzle must fit a fixed field of miFieldSizeX by miFieldSizeY, the
            /// inverse of the use-all option. Candidates are then clipped to the row borders, and
            /// any overhang past them disqualifies a place.
            /// </summary>
            private bool 	    mbFillField;
            private int 		miFieldSizeX;
            private int 		miFieldSizeY;
            internal bool 		mbCapitals;
            private bool        mbReverse;
            internal bool 		mbStyleSens;
            private bool 		mbAllowTwins;
            private bool        mbCutComma;
            /// <summary>
            /// Target height-to-width ratio that the CalcBordersGet methods grow the box towards.
            /// For example, 0.75 with a width of 20 asks for a height of 15.
            /// </summary>
            private float 	    mfRatio;
            
            /// <summary>
            /// Number of sides of the cell shape (4, 6 or 8); selects the border tracing in
            /// CalcBorders and the hexagon shift in the preview.
            /// </summary>
            internal int 	    miPolygons;
           
            #region Init
                // All these fields are pre-allocated so that no further GC is required during the Crossword calculation. 
                private const int        miSIZE_X = 250;
                /// <summary>
                /// The grid is 250 wide and 200 high. miSIZE_DIM, set in the constructor to 250 +
                /// 200 − 1 = 449, is the number of diagonals: cell (x, y) lies in DUR row y + 250 −
                /// x and in UDR row x + y − 1, and both lie between 1 and 449 for every cell of the
                /// grid.
                /// </summary>
                private const int        miSIZE_Y = 200;
                private int              miSIZE_DIM;
            #endregion Init

            #region Factors
                /// <summary>
                /// Score weights for fixed-field placement: 80 per crossing letter, 5 per character
                /// of the word including its blocks when the length weight is on, and 1 per point
                /// of direction score.
                /// </summary>
                private const int miFAC_FILL_MATCH = 80;
                private const int miFAC_FILL_LEN = 5;
                private const int miFAC_FILL_DIREC = 1;
                /// <summary>
                /// Weights for free-size placement. The length and border-overhang weights are not
                /// constants here; CalculateSub draws them at random for each attempt.
                /// </summary>
                private const int miFAC_SCALE_MATCH = 80;
                private const int miFAC_SCALE_DIREC = 1;
            #endregion Factors

            #region cCrossFieldCalcStat;
                /// <summary>
                /// Record of the best attempt across CalculateSub runs: its crossings, its bordered
                /// field count and the number of words it left unplaced.
                /// </summary>
                private class cCrossFieldCalcStat
                {
                    internal int miNAttempt;
                    internal int miLeastFields;
                    internal int miMostCrossings;
                    internal int miLastToEnter;
                    internal bool mbLastAttemptUsed;

                    internal cCrossFieldCalcStat(cCrossAbfs vCAbfs)
                    {
                        // miMostCrossings starts at -1, so the first attempt always has more
                        // crossings than the record.
                        miNAttempt = 0; miMostCrossings = -1; miLeastFields = 0; miLastToEnter = vCAbfs.Count;
                    }

                    /// <summary>
                    /// Decides whether the attempt just finished beats the record. Fewer crossings
                    /// never win. Equal crossings win on fewer fields or fewer unplaced words. More
                    /// crossings win on fewer unplaced words, or when the field count stays under a
                    /// limit that grows with the gain in crossings.
                    /// </summary>
                    internal bool Update(int viCrossings, int viNFields, int viToEnter)
                    {
                        bool lbReturn = false;

                        if (viCrossings < miMostCrossings)
                        { lbReturn = false; }
                        else if (viCrossings == miMostCrossings)
                        { lbReturn = viNFields < miLeastFields || viToEnter < miLastToEnter; }
                        else
                        {
                            // With more crossings a larger field is tolerated, up to miLeastFields
                            // × (1.1 + 1.5 × (crossing ratio − 1)). Example: a record of 10
                            // crossings and 100 fields against a new attempt with 12 crossings and
                            // no fewer unplaced words gives ratio 1.2 and factor 1.4, so the
                            // attempt wins with fewer than 140 fields.
                            if (viToEnter < miLastToEnter)
                            { lbReturn = true; }
                            else if (viNFields < (double)miLeastFields * (1.1 + 1.5 * ((double)viCrossings / (double)miMostCrossings - 1.0)))
                            { lbReturn = true; }
                            else
                            { lbReturn = false; }
                        }

                        if (lbReturn)
                        {
                            // The record is stored as at least 1, so the ratio in the next Update
                            // never divides by zero; an attempt with no crossings is therefore
                            // recorded as 1.
                            miMostCrossings = Math.Max(viCrossings, 1);
                            miLastToEnter = viToEnter;
                            miLeastFields = viNFields;
                        }

                        // Calculate reads this after the loop. When the final attempt was the best
                        // one, the grid already holds it and no rebuild is needed.
                        mbLastAttemptUsed = lbReturn;
                        return lbReturn;
                    }
                }
            #endregion cCrossFieldCalcStat;

            #region Symbols
                /// <summary>
                /// Cell codes in the character grids. EMPTY marks a free cell. BLOCK marks a cell
                /// no letter may take: the cells just before and after a word, and the cells beside
                /// it when twins are avoided. Progress1 does not count SPACE as a letter.
                /// </summary>
                internal static char maFIELD_EMPTY = '\n';
                internal static char maFIELD_BLOCK = '\r';
                internal static char maFIELD_SPACE = ' ';
                internal static char maFIELD_NULL = (char)0;
                /// <summary>
                /// The low eight bits of a UDR-layer cell hold the bridge value; GetFieldBridges
                /// masks the cell with 255.
                /// </summary>
                private const int miFIELD_BRIDGES = 255;

                /// <summary>
                /// Cell status, stored in bits 8 and 9 of the UDR-layer cell.
                /// </summary>
                internal enum nStatus
                {
                    Normal = 0,
                    Highlight = 1,
                    Cursor = 2
                }

                /// <summary>
                /// Status codes as bit patterns above the bridge byte: 256, 512 and 768. The value
                /// 768 also serves as the mask covering both status bits.
                /// </summary>
                private const int miFIELD_STATUS_NORMAL = 256;
                private const int miFIELD_STATUS_HIGHLIGHT = 512;
                private const int miFIELD_STATUS_CURSOR = 768;
                private const int miFIELD_STATUS = miFIELD_STATUS_CURSOR;
                /// <summary>
                /// Complement masks: -256 equals ~255 and clears the bridge byte, and -769 equals
                /// ~768 and clears the status bits, so one part can be rewritten without touching
                /// the other. Example: cell 0x0305 set to Highlight becomes (0x0305 &amp; ~0x0300)
                /// | 0x0200 = 0x0205.
                /// </summary>
                private const int miFIELD_NO_BRIDGES = -miFIELD_BRIDGES - 1;
                private const int miFIELD_NO_STATUS = -miFIELD_STATUS - 1;

                /// <summary>
                /// Style codes for an unstyled cell and for a block in the style grids;
                /// GetFieldStyle reports both as 0.
                /// </summary>
                internal static char maSTYLE_EMPTY = 'þ';
                private static char maSTYLE_BLOCK = 'ÿ';

                /// <summary>
                /// Octagon geometry: miRimL is the length of the straight vertical sides and
                /// miRimLD the number of rows in each slanted corner. The box height, given as last
                /// row minus first, is miRimL + 2 × miRimLD − 1.
                /// </summary>
                private class cOctagonRim
                {
                    internal int miRimL;
                    internal int miRimLD;

                    internal cOctagonRim(int viRimL, int viRimLD)
                    { miRimL = viRimL; miRimLD = viRimLD; }
                }
            #endregion Symbols

            /// <summary>
            /// Bounding box of the puzzle in LeftRight coordinates: top row and left column, with
            /// width and height given as last minus first. A box 15 cells across therefore has
            /// miBrdW 14.
            /// </summary>
            internal int miBrdT;
            internal int miBrdL;    
            internal int miBrdW;
            internal int miBrdH;
            /// <summary>
            /// Cell shape chosen in the options. Calculate maps it to 4, 6 or 8 sides and to the
            /// enabled diagonals.
            /// </summary>
            public enum nType
            {
                Square = 1,
                Hexagon = 2,
                Octagon = 3
            }
            /// <summary>
            /// Which side of a printed puzzle is meant; 0 is the puzzle itself.
            /// </summary>
            public enum nFrontBack
            {
                Test = 0
            }
            /// <summary>
            /// Crossings and bordered cell count of the current attempt. WriteWordChar raises
            /// miCrossings and CalcBorders recomputes miNFields.
            /// </summary>
            private int miCrossings;
            private int miNFields;
            /// <summary>
            /// Words placed per direction and the derived preference score (0 to 10) per direction.
            /// The miCopy arrays snapshot these, together with the system extents, before a
            /// preliminary write, so UndoPrelim can restore them.
            /// </summary>
            private int[] miDirecStat = new int[4];
            private int[] miDirecScore = new int[4];
            private int[] miCopyDirecStat = new int[4];
            private int[] miCopyDirecScore = new int[4];
            private int[] miCopyCWLenMin = new int[4];
            private int[] miCopyCWLenMax = new int[4];
            private int[] miCopyCWDimMin = new int[4];
            private int[] miCopyCWDimMax = new int[4];
            /// <summary>
            /// Per-system switches for trying the reversed word and for blocking the rows beside a
            /// placed word. Calculate fills all four from the options.
            /// </summary>
            private bool[] mbRevers = new bool[4];
            private bool[] mbAvoidTwins = new bool[4];
            /// <summary>
            /// Speaker markers, one per distinct cell in front of a placed word, ordered by row and
            /// then by column.
            /// </summary>
            private List<cCrossFieldSpeaker> mSpeakers = new List<cCrossFieldSpeaker>();
            /// <summary>
            /// Undo logs of the cell values and row extents changed by a preliminary WriteWord;
            /// UndoPrelim replays them backwards.
            /// </summary>
            private List<cCrossFieldPrelimCw> mPrelimCws = new List<cCrossFieldPrelimCw>();
            private List<cCrossFieldPrelimCwFT> mPrelimCwFTs = new List<cCrossFieldPrelimCwFT>();
            /// <summary>
            /// Factor values used in place of the constants in the scoring branches guarded by
            /// gV.Confirm(false); filled by CalculateStartTest_DEV.
            /// </summary>
            private int[] miTestFac = new int[4];

            /// <summary>
            /// Best score found by the last FindBestPlace call made with vbPrelim.
            /// </summary>
            private int miPrelimScore;
            /// <summary>
            /// Number of top candidates kept per step. The value 0 selects greedy mode: entries are
            /// sorted by length, and the first word that has any fitting place is used.
            /// </summary>
            private int miDepth;
            /// <summary>
            /// 1-based pool of the equally best places of one word, reused across calls;
            /// miMTestPlace is its highest usable index.
            /// </summary>
            private cCrossFieldPlace[] mTestPlace;
            private int miMTestPlace;
            private bool mbNoBlocks;

            /// <summary>
            /// Limit on equal-scored places kept per word (0 means no limit), then the on/off
            /// length switch and the random weights drawn in CalculateSub.
            /// </summary>
            private int		miBestPosPerWordMax;
            private int 	miFacLenFac;
            private int		miFacScaleLen;
            private int 	miFacScaleStandOver;

            /// <summary>
            /// 1-based candidate list filled by FindBestPlace for all pending words and then
            /// reordered in place by CalculateSub. miNBestPlace is the number of entries in use and
            /// miMBestPlace the highest index allocated.
            /// </summary>
            private cCrossFieldCwBest[] mBestPlace;
            private int                 miNBestPlace;
            private int                 miMBestPlace;

            /// <summary>
            /// mbCancel aborts the run. mbStart ends the attempt loop early and keeps the best
            /// attempt so far. Both are set from outside through Cancel and Start.
            /// </summary>
            private bool mbCancel;
            private bool mbStart;
            private cCrosswordCreateStatus         mStatus;
            private cCrossFieldPreview                 mPreview;
            /// <summary>
            /// Work buffers for the word, with its blocks, in the reading direction being tested.
            /// They are sized to the longest grid side plus four, so no allocation happens per
            /// test.
            /// </summary>
            private char[]                      maFBPCheck;
            private char[]          maFBPStyCheck;
            private int                         miFBPMCheck;

         
        
        #endregion Actually Needed

        #endregion Members


      #region ConstructorAndDestructor

         internal cCrossField()
         {
            miMBestPlace = 1;
            // mBestPlace is 1-based, so holding one candidate needs length 2; RedimCwBest grows it
            // when FindBestPlace adds more.
            mBestPlace = new cCrossFieldCwBest[miMBestPlace + 1];
            this.ReDimTestPlace(10);
           
            int liDimDist = Math.Max(miSIZE_X, miSIZE_Y);
            miSIZE_DIM = miSIZE_X + miSIZE_Y - 1;

            // The LeftRight system is built with sizes 200 and 250, DownUp with 250 and 200, and
            // each diagonal system with 449 and 250, all with miSIZE_DIM as the third argument.
            // This matches the row per grid row, per grid column and per diagonal that
            // WriteWordChar addresses.
            mSys[(int)cDirections.LeftRight] = new cCrossFieldSys(miSIZE_Y, miSIZE_X, miSIZE_DIM);
            mSys[(int)cDirections.DownUp] = new cCrossFieldSys(miSIZE_X, miSIZE_Y, miSIZE_DIM);
            mSys[(int)cDirections.DUR] = new cCrossFieldSys(miSIZE_X + miSIZE_Y - 1, liDimDist, miSIZE_DIM);
            mSys[(int)cDirections.UDR] = new cCrossFieldSys(miSIZE_X + miSIZE_Y - 1, liDimDist, miSIZE_DIM);

            // 250 + 4 = 254, the longest side plus room for the blocks.
            miFBPMCheck = Math.Max(miSIZE_X, miSIZE_Y) + 4;
            maFBPCheck = new char[miFBPMCheck + 1];
            maFBPStyCheck = new char[miFBPMCheck + 1];
            mPreview = new cCrossFieldPreview();
         }

        internal void Dispose_UNUSED()
        {
            if (mStatus != null)
            { mStatus.Dispose_UNUSED(); }
        }
        #endregion
        #region postConstructor
        internal void ClearPreview()
        {
            mPreview.Clear();
        }

        /// <summary>
        /// Draws the outline lines and border points collected while words and borders were
        /// written.
        /// </summary>
        internal void PaintPreview(Graphics g, cColors vColors)
        {
            mPreview.Paint(g, vColors);
        }
        #endregion postConstructor

      #region Functions


        /// <summary>
        /// Runs placement attempts until viNAttemptMax attempts are done, Start or Cancel is
        /// called, or no first word fits. It then rebuilds the best attempt and converts the grids
        /// into playable layers. A preview width of 0 turns preview drawing off.
        /// </summary>
        internal void Calculate(
            cCrosswordCreateStatus vStatus, cUI vUI, cAct vAct, cUnitOpt vUnitOpt, cCrossAbfs vCAbfs, float vfRatio,
            int viPreviewWidth = 0, int viPreviewHeight = 0, int viNAttemptMax = int.MaxValue)
        {
            #region Init
            mbCancel = false;
            mbStart = false;
            mStatus = vStatus;
            gM.OS.CursorSetHourglass();

            #region Assignments

                // Fill mode is the inverse of the use-all option: when not all entries must be
                // used, the puzzle is fitted into the fixed field size.
                mbFillField = !vUnitOpt.mbPuzzleUseAll;
                miFieldSizeX = vUnitOpt.miPuzzleFieldSizeX;
                miFieldSizeY = vUnitOpt.miPuzzleFieldSizeY;
                mbCapitals = vUnitOpt.mbPuzzleCapitals;
                mbReverse = vUnitOpt.mbPuzzleReverse;
                mbStyleSens = vUnitOpt.mbPuzzleStyleSens;
                mbAllowTwins = vUnitOpt.mbPuzzleAllowTwins;
                mbCutComma = vUnitOpt.mbPuzzleCutComma;
                mfRatio = vfRatio;

                mbDirec[(int)cDirections.LeftRight] = true;
                mbDirec[(int)cDirections.DownUp] = true;

                // Square cells allow two directions, hexagons add the DUR diagonal and octagons
                // add both diagonals.
                switch (vUnitOpt.mePuzzleFieldForm)
                {
                    case nType.Square:
                        miPolygons = 4;
                        mbDirec[(int)cDirections.DUR] = false;
                        mbDirec[(int)cDirections.UDR] = false;
                        break;
                    case nType.Hexagon:
                        miPolygons = 6;
                        mbDirec[(int)cDirections.DUR] = true;
                        mbDirec[(int)cDirections.UDR] = false;
                        break;
                    case nType.Octagon:
                        miPolygons = 8;
                        mbDirec[(int)cDirections.DUR] = true;
                        mbDirec[(int)cDirections.UDR] = true;
                        break;
                }

                for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
                {
                    mbRevers[i] = mbReverse;
                    mbAvoidTwins[i] = !mbAllowTwins;
                }
            #endregion Assignments

            #region Final

                // Fresh record for this run, seeded with the entry count as the number of words
                // left.
                cCrossFieldCalcStat lStat = new cCrossFieldCalcStat(vCAbfs);

                // Depth 0 gives the first attempt the greedy mode; at most three equal places per
                // word are kept.
                miDepth = 0;
                miBestPosPerWordMax = 3;

                if (vUnitOpt.meTrainType == gM.nTT.Search)
                {
                  mbNoBlocks = false; // Training is worse with no blocks.
                }
                else
                {
                  mbNoBlocks = false;
                }

                string[] laCutChars = { ",", ";" };
                
                for (int i = 1; i <= vCAbfs.Count; i++)
                {
                    int liIAbf = vCAbfs.mCAbf[i].miIAbf;
                    if (!mbCutComma || vUnitOpt.mAbfs.mAbf[liIAbf].AsksForPhr)
                    {
                        vCAbfs.mCAbf[i].msText = gV.SReplace(vCAbfs.mCAbf[i].msText, '\u0001', '/', false);// Solution text cannot contain any commas or slashes.
                    }
                    else
                    {
                        // Example: "house, home" is cut at index 5 to "house". The style is cut
                        // the same way, and the reversed text and style keep their last 5
                        // characters, so they still read the shortened word backwards.
                        int liFirst = vCAbfs.mCAbf[i].msText.IndexOf('\u0001');
                        if (liFirst < 0) 
                        { liFirst = gV.FirstInstr(vCAbfs.mCAbf[i].msText, laCutChars).mkStart; }
                        if (liFirst >= 0)
                        {
                            cCrossAbf liCAbf = vCAbfs.mCAbf[i];
                            liCAbf.msText = liCAbf.msText.Substring(0, liFirst);
                            liCAbf.msStyle = liCAbf.msStyle.Substring(0, liFirst);
                            liCAbf.msTextR = liCAbf.msTextR.Substring(liCAbf.msTextR.Length - liFirst);
                            liCAbf.msStyleR = liCAbf.msStyleR.Substring(liCAbf.msStyleR.Length - liFirst);
                            liCAbf.miLen = liFirst;
                        }
                        
                    }
                }
                
                // Upper-casing happens after cutting and before any placement, so all matching in
                // FindBestPlace compares capitals; FindNextChar upper-cases its query to match.
                if (mbCapitals)
                {
                    for (int i = 1; i <= vCAbfs.Count; i++)
                    { vCAbfs.mCAbf[i].TextToUpper(); }
                }
               
                for (int i=0; i <= (int)cDirections.UDR; i++) // Erasing for new training.
                {
                    for (int j=0; j <= miSIZE_DIM; j++)
                    { mSys[i].mRow[j].miColMin = 0;}	    
                }
            #endregion Final
            #endregion Init

            #region Test=true, Change of Constants shall be written into a file to analyze best factors.
                // When gV.Confirm(false) returns true, the factor test run replaces the normal
                // attempts, and Calculate returns right after it without the closing steps below.
                if (gV.Confirm(false))
                {
                 CalculateStartTest_DEV(vUI, vAct, vUnitOpt, vCAbfs, viPreviewWidth, viPreviewHeight, lStat);
                 return; 
                }
            #endregion Test=true

            // Each pass is one full attempt. CalculateSub returns false only when no first word
            // can be chosen, and in that case it has already called Cancel. The loop stops at the
            // attempt limit or after Start.
            do
            {
                // --Start the Crossword calculation, --Return on error.
                if (!CalculateSub(vCAbfs, viPreviewWidth, viPreviewHeight, lStat, vUI))
                { return; }

                // --Return on cancel
                if (mbCancel)
                { return; }
            } while (lStat.miNAttempt < viNAttemptMax && !mbStart);

            gM.OS.CursorSetHourglass();

            #region Copy the best attempt to the fields

                // When the last attempt was not the best, the best one is rebuilt from the
                // positions saved by CopyPosToCPos. The grids are cleared, the fixed field borders
                // restored if needed, positions and directions copied back, and the placed entries
                // rewritten.
                if (!lStat.mbLastAttemptUsed)
                {
                    this.ClearFields(true);
                    if (mbFillField)
                    { this.CalcBorders((int)cCrosswordData.nFormat.OwnSize, false, viPreviewWidth, viPreviewHeight); }
                    vCAbfs.CopyCPosToPos();
                    vCAbfs.CalcDirecAndRev();

                    // The result of MoveUsedEntries becomes miToEnter, and the entries after that
                    // index are written. If it is 0 while entry 1 reports it is not used in the
                    // field, miToEnter becomes 1, so that entry is left out.
                    vCAbfs.miToEnter = vCAbfs.MoveUsedEntries();
                    if (vCAbfs.miToEnter == 0 && !vCAbfs.mCAbf[1].IsUsedInField)
                    { vCAbfs.miToEnter = 1; }
                    for (int i = vCAbfs.miToEnter + 1; i <= vCAbfs.Count; i++)
                    {
                        if (gV.Confirm(false)) // Flip the words horizontally
                        { vCAbfs.mCAbf[i].TurnPos(); }
                        // vbAtTheEnd writes only the LeftRight grid and skips twin blocking and
                        // list reordering; the other systems are rebuilt from LeftRight below.
                        this.WriteWord(vCAbfs, vCAbfs.mCAbf[i], i, true, false, viPreviewWidth, viPreviewHeight);
                    }

                    // The crossing count of the rebuilt layout is taken from the record, which
                    // stores at least 1.
                    miCrossings = lStat.miMostCrossings;
                }
            #endregion Copy the best attempt to the fields
            vUnitOpt.miNAbfStart = vCAbfs.Entered;

            if (vUnitOpt.meTrainType == gM.nTT.Search)
            {
                vCAbfs.ClearCPos();
            }
            // Borders shrink to the used cells, without ratio adaption, before the layers are
            // built. The row loop below then covers exactly the puzzle box, and miNFields is
            // recomputed.
            CalcBorders(
            (int)cCrosswordData.nFormat.NoFormat, false, viPreviewWidth, viPreviewHeight);

            // Get the content of the field to use it in the search-list
            String lsEntries;
            String lsStyle;
            // For a word search, the placed words are concatenated, up to 2000 characters, into
            // the pool passed to CreateInputSysSearch, and their styles are collected in step.
            // Example: words of 1500 and 800 characters add 1500 and then 500.
            if (vUnitOpt.meTrainType == gM.nTT.Search)
            {
              System.Text.StringBuilder lCW_txt = new StringBuilder();
              System.Text.StringBuilder lCW_sty = new StringBuilder();
              for (int i = vCAbfs.miToEnter + 1; i <= vCAbfs.Count; i++)
              {
                cCrossAbf laCAbf = vCAbfs.mCAbf[i];
                lCW_sty.Append(gV.SecureLeft(laCAbf.msStyle, 2000 - lCW_txt.Length));
                lCW_txt.Append(gV.SecureLeft(laCAbf.msText, 2000 - lCW_txt.Length));

                if (lCW_txt.Length >= 2000)
                { break; }
              }
              lsEntries = lCW_txt.ToString();
              lsStyle = lCW_sty.ToString();

              // With no placed words, the resource text (by default the alphabet) is used, with
              // style code 0 for every character.
              if (lsEntries == "")
              {
                lsEntries = vUI.Res(4329, "abcdefghijklmnopqrstuvwxyz");
                lsStyle = new string((char)0, lsEntries.Length);
              }
            }
            else
            {
              lsEntries = "";
              lsStyle = "";
            }
            // Converts the working systems into the final layers row by row within the box. The
            // LeftRight row becomes the solution, and each other layer is built from the LeftRight
            // row of the same index.
            for (int i = miBrdT; i <= miBrdT + miBrdH; i++)
            {
                mSys[(int)cDirections.LeftRight].mRow[i].CreateSolutionSys(mSys[(int)cDirections.LeftRight].mRow[i]);
                if (vUnitOpt.meTrainType == gM.nTT.Cross)
                { mSys[(int)cDirections.DownUp].mRow[i].CreateInputSysCross(mSys[(int)cDirections.LeftRight].mRow[i]); }
                else
                {
                  mSys[(int)cDirections.DownUp].mRow[i].CreateInputSysSearch(mSys[(int)cDirections.LeftRight].mRow[i], lsEntries, mbStyleSens, lsStyle);                  
                }
                mSys[(int)cDirections.DUR].mRow[i].CreateStySys(mSys[(int)cDirections.LeftRight].mRow[i]);
                mSys[(int)cDirections.UDR].mRow[i].CreateBridgeSys(mSys[(int)cDirections.LeftRight].mRow[i], 'Ā');
            }

            // Bridges are written for crossword training only, one per placed entry, from the
            // entries' current positions.
            if (vUnitOpt.meTrainType == gM.nTT.Cross)
            {
                for (int i = vCAbfs.miToEnter + 1; i <= vCAbfs.Count; i++)
                { this.WriteBridge(vCAbfs.mCAbf[i], false); } 
            }

            // Speakers are recomputed from the final positions.
            CalcSpeakers(vCAbfs, vUnitOpt.meTrainType);
        }
      #endregion Functions

      #region TestFunctions

        /// <summary>
        /// Repeats rounds until Start is called; each round steps through every factor combination
        /// until Cancel. The results are written to the file only after the rounds end, so nothing
        /// is written if CalculateSub returns false.
        /// </summary>
        private void CalculateStartTest_DEV(cUI vUI, cAct vAct, cUnitOpt vUnitOpt, cCrossAbfs vCAbfs, int viPreviewWidth, int viPreviewHeight, cCrossFieldCalcStat vCalcStat)
        {
          #region Description

            // New Crossword algorithm - analyzing best factors:
            //
            // Every combination of the test factors is calculated, and the crossings, fields, words and time
            // of each attempt are written into a file, so that the best factors can be determined.
            // The factors to be tested are read from a factors file, which is created with default values if it doesn't exist.

          #endregion Description
          
          #region Init

            if (gV.Confirm(true))
            { return; }

            if (gV.Confirm(true))
            { return; }

            string lsPath = cDevDiry.VokMisc("CrossWord-Optimierung");
            cZCrossFieldTest laTest = new cZCrossFieldTest();
            string lsFilesName = null;

            // The factor set depends on the mode. Free size tests four score weights. A fixed
            // field tests either depth with places per word, or three weights. Each set has its
            // own factors file.
            if (!mbFillField)
            {
              laTest.Add(new cZCrossFieldTestFac(cUI.NoRes("Match"), new[] { 5, 10, 20, 40, 80 }));
              laTest.Add(new cZCrossFieldTestFac(cUI.NoRes("Len"), new[] { 1, 3, 5, 7 }));
              laTest.Add(new cZCrossFieldTestFac(cUI.NoRes("StandOver"), new[] { 1, 3, 7, 22, 80 }));
              laTest.Add(new cZCrossFieldTestFac(cUI.NoRes("Direc"), new[] { 1, 20, 40, 70, 100 }));
              lsFilesName = gIO.DirSep + "Crossword-Factors-Scale.txt";
            }
            else
            {
              if (gV.Confirm(false))
              {
                laTest.Add(new cZCrossFieldTestFac(cUI.NoRes("Tiefe"), new[] { 0, 1, 2, 3, 4, 8, 12, 16, 24, 32, 40 }));
                laTest.Add(new cZCrossFieldTestFac(cUI.NoRes("BestPosPerWordMax"), new[] { 1, 2, 3, 5, 0 }));
                lsFilesName = gIO.DirSep + "Crossword-Factors-Depth.txt";
              }
              else
              {
                laTest.Add(new cZCrossFieldTestFac(cUI.NoRes("Match"), new[] { 5, 10, 20, 40, 80 }));
                laTest.Add(new cZCrossFieldTestFac(cUI.NoRes("Len"), new[] { 1, 3, 5, 7 }));
                laTest.Add(new cZCrossFieldTestFac(cUI.NoRes("Direc"), new[] { 1, 20, 40, 70, 100 }));
                lsFilesName = gIO.DirSep + "Crossword-Factors-Fill.txt";
              }
            }

            string lsFilesPath = gIO.PthCombine(lsPath, lsFilesName);
            // A missing factors file is created from these defaults, followed by two explanatory
            // lines. An existing file replaces the defaults, so values edited in it apply to the
            // next run.
            if (!gIO.FileExists(lsFilesPath))
            {
              cDataWriter ldwr = gM.Data.CreateDataWriter(lsFilesPath, 40102, cData.nFormat.Stream, gM.nVersion.V6);
              laTest.Save(ldwr);
              ldwr.Write(cUI.NoRes("Erster Wert: Anzahl der Faktoren"));
              ldwr.Write(cUI.NoRes("Dann jeweils: Anzahl der Werte für diesen Faktor + mögliche Werte"));
              cData.SecureClose(ldwr);
            }
            else
            {
              cDataReader ldrd = gM.Data.CreateDataReader(lsFilesPath, gM.nVersion.V6, cData.nFormat.Stream);
              laTest = new cZCrossFieldTest(ldrd);
              cData.SecureClose(ldrd);
            }

            String lsFile = "";
            int liNFile = 0;
            // Finds the first free result file name: Crossword-Test-001.txt, then 002, and so on.
            do
            {
              liNFile += 1;
              lsFile = gV.Tx("Crossword-Test-~1.txt", new[] { gV.DataStrDigits(liNFile, 3, true) });
            }
            while (gIO.FileExists(lsPath, lsFile));

            string lsFileAndSuffix = vAct == null ? "" : vAct.FileAndSuffix;
            System.Text.StringBuilder lsb = new StringBuilder();
            lsb.AppendLine(cUI.NoRes("Dateiname     =") + " " + lsFileAndSuffix + " (clsAct.FileAndSuffix)");
            lsb.AppendLine(cUI.NoRes("Vokabelzahl   =") + " " + gV.CultStr(vUnitOpt.miNAbfStart) + " (clsUnitOpt.mintNAbfStart)");
            lsb.AppendLine(cUI.NoRes("Richtungen    =") + " " + gV.CultStr(miPolygons) + " (mintPolygons)");
            lsb.AppendLine(cUI.NoRes("optFillField  =") + " " + gV.CultStr(mbFillField, false));
            lsb.AppendLine(cUI.NoRes("txtFieldSizeX =") + " " + gV.CultStr(miFieldSizeX));
            lsb.AppendLine(cUI.NoRes("txtFieldSizey =") + " " + gV.CultStr(miFieldSizeY));
            lsb.AppendLine(cUI.NoRes("chkCapitals   =") + " " + gV.CultStr(mbCapitals, false));
            lsb.AppendLine(cUI.NoRes("chkReverse    =") + " " + gV.CultStr(mbReverse, false));
            lsb.AppendLine(cUI.NoRes("chkStyleSens  =") + " " + gV.CultStr(mbStyleSens, false));
            lsb.AppendLine(cUI.NoRes("chkAllowTwins =") + " " + gV.CultStr(mbAllowTwins, false));
            lsb.AppendLine(cUI.NoRes("chkCutComma   =") + " " + gV.CultStr(mbCutComma, false));

            lsb.AppendLine("");

            // Tab-separated column header matching the values appended for each attempt.
            if (!mbFillField)
            {
              lsb.AppendLine(gV.SReplace("FacScaleMatch|FacScaleLen|FacScaleStandOver|FacScaleDirec|Crossings|Fields|Words|Time", "|", "\t", false));
            }
            else
            {
              if (gV.Confirm(false))
              {
                lsb.AppendLine(cUI.NoRes("FacFillMatch =") + " " + gV.CultStr(miFAC_FILL_MATCH));
                lsb.AppendLine(cUI.NoRes("FacFillLen   =") + " " + gV.CultStr(miFAC_FILL_LEN));
                lsb.AppendLine(cUI.NoRes("FacFillDirec =") + " " + gV.CultStr(miFAC_FILL_DIREC));

                lsb.AppendLine("");

                lsb.AppendLine(gV.SReplace("Depth|BestPosPerWordMax|Crossings|Fields|Words|Time", "|", "\t", false));
              }
              else
              {
                lsb.AppendLine(gV.SReplace("FacFillMatch|FacFillLen|FacFillDirec|Crossings|Fields|Words|Time", "|", "\t", false));
              }
            }

            int liRound = 0;
            #endregion Init

            #region Init Crossword

            do
            {
              liRound++;
              // Each round resets the factor counters and walks through all combinations via
              // NextCombination.
              laTest.ResetCounter();

              do // Next factor / calcstat set
              {
                #region Copy test facs into local vars
                if (gV.Confirm(false))
                {
                  miTestFac[0] = miFAC_FILL_MATCH;
                  miTestFac[1] = miFAC_FILL_LEN;
                  miTestFac[2] = miFAC_FILL_DIREC;

                  miDepth = laTest.CurValue(0);
                  miBestPosPerWordMax = laTest.CurValue(1);
                }
                else
                {
                  // Copies the current value of each factor; depth and places per word are fixed
                  // at 1 in this branch.
                  for (int i = 0; i < laTest.FacCount; i++)
                  { miTestFac[i] = laTest.CurValue(i); }

                  miDepth = 1;
                  miBestPosPerWordMax = 1;
                }
                #endregion Copy test facs into local vars

                #region Init Start Attempt

                System.Text.StringBuilder lsb2 = new StringBuilder();
                lsb2.Append(gV.Tx(cUI.NoRes("Runde ~1:"), new[] { gV.CultStr(liRound) }));

                if (gV.Confirm(false))
                { lsb2.Append(laTest.SummaryOfValues(", ")); }
                else
                { lsb2.Append(laTest.SummaryOfIndices(", ")); }

                mStatus.msTestInfo = lsb2.ToString();
                mStatus.Refresh(false);

                // Start time of the attempt; the time column is stored in hundredths of a second.
                DateTime ldTime = DateTime.Now;

                // --Start the Crossword calculation, --Return on error.
                if (!CalculateSub(vCAbfs, viPreviewWidth, viPreviewHeight, vCalcStat, vUI))
                { return; }
                #endregion Init Start Attempt

                if (gV.Confirm(false))
                {
                  lsb.Append(gV.DataStr(miDepth)).Append('\t').Append(gV.DataStr(miBestPosPerWordMax)).Append('\t').AppendLine();
                }
                else
                {
                  for (int liFac = 0; liFac < laTest.FacCount; liFac++)
                  { lsb.Append(gV.DataStr(miTestFac[liFac])).Append('\t').AppendLine(); }
                }

                // Words placed is the starting entry count minus the entries still pending.
                lsb.Append(gV.DataStr(miCrossings)).Append('\t').Append(gV.DataStr(miNFields)).Append('\t')
                    .Append(gV.DataStr(vUnitOpt.miNAbfStart - vCAbfs.miToEnter)).Append('\t')
                    .Append(gV.DataStr(Convert.ToInt32(DateTime.Now.Subtract(ldTime).TotalSeconds * 100))).AppendLine();

              }
              while (laTest.NextCombination() && !mbCancel);
            } while (!mbStart);

            System.IO.File.WriteAllText(gIO.PthCombine(lsPath, lsFile), lsb.ToString());
            gM.OS.CursorSetDefault();

            #endregion Init Crossword
        }
        #endregion TestFunctions

        #region Functions Calculation
        // Function calculate
        private bool CalculateSub(cCrossAbfs vCAbfs, int viPreviewWidth, int viPreviewHeight, cCrossFieldCalcStat vCalcStat, cUI vUI)
        {
            // Calculate multiple times with different starting factors and use the arrangement with the most crossings.
            // Then calculate with different factors again.
            if (miDepth > 0) gM.OS.CursorSetDefault();
            // Random weights per attempt: the length weight is 80 divided by the value from
            // gV.RndSng(3, 15), for example 80 / 5 = 16, and the border-overhang weight is set
            // equal to it.
            miFacScaleLen = Convert.ToInt32(miFAC_SCALE_MATCH / gV.RndSng(3, 15));
            miFacScaleStandOver = miFacScaleLen;

            // Only the greedy attempt sorts by length; later attempts keep the order left by
            // earlier ones.
            if (miDepth == 0) vCAbfs.SortByLen();
            // Every entry starts pending.
            vCAbfs.miToEnter = vCAbfs.Count;

            // Clears all grids and sets the borders to the whole field.
            this.ClearFields(true);

            int liDimDist = 0; // Initialization only to avoid warnings

            // Longest word allowed for the first placement: two less than the fixed width, leaving
            // room for the blocks, or 246 on the free grid.
            if (mbFillField)
            {
              this.CalcBorders(
              (int)cCrosswordData.nFormat.OwnSize, true, viPreviewWidth, viPreviewHeight);
              liDimDist = miFieldSizeX - 2;
            }
            else
            {
              liDimDist = miSIZE_X - 4; 
            }

            for (int i=0; i <= (int)cDirections.UDR; i++)
            {
              miDirecStat[i] = 0;
              miDirecScore[i] = 0;
            }

            vCAbfs.ClearPos();
            miCrossings = 0;
            mStatus.miCrossingsCur = 0;

            // --Choose the initial word, --stop if failed.
            int liStartWord = vCAbfs.ChooseFirstWord(mbFillField, liDimDist);
            // ChooseFirstWord returns 0 when no entry qualifies. The message is stored in the
            // status and the run is cancelled.
            if (liStartWord == 0)
            {
                mStatus.msResultMsg = vUI.Res(6843, "Die ausgewählten V+einträge sind zum Eintragen in das Rätselfeld ungeeignet, da sie zu lang sind, nur aus Bildern oder nur aus einem einzelnen Zeichen bestehen!");
                this.Cancel();
                return false;
            }

            // The first word goes left to right and is centred. Example: 250 columns and a
            // 6-letter word give miSysX 123, so the word covers columns 123 to 128 on the middle
            // row.
            cCrossAbf lFirstAbf = vCAbfs.mCAbf[liStartWord];
            lFirstAbf.miSystem = (int)cDirections.LeftRight;
            lFirstAbf.miSysX = gV.HalfFloor(mSys[lFirstAbf.miSystem].miNCol - lFirstAbf.miLen) + 1;
            lFirstAbf.miSysY = gV.HalfFloor(mSys[lFirstAbf.miSystem].miNRow - 1);
            lFirstAbf.mbRev = false;
            // CartPos must run before WriteWord, because WriteWord walks from miPosX/miPosY in
            // steps of miDx/miDy.
            CartPos(lFirstAbf);
            WriteWord(vCAbfs, lFirstAbf, liStartWord, false, false, viPreviewWidth, viPreviewHeight);

            int liSub, liKMax;
            // --Start main loop
            while (vCAbfs.miToEnter > 0)
            {
                // gV.RndBool receives the share of words still pending (15 of 20 gives 0.75) and
                // decides whether length counts in this step's scores.
                if (gV.RndBool(((double)vCAbfs.miToEnter) / (double)vCAbfs.Count)) miFacLenFac = 1; else miFacLenFac = 0; 
                mStatus.miEnteredCur = vCAbfs.Entered;
                mStatus.Refresh(false);
                // The candidate list is rebuilt from scratch at every step.
                miNBestPlace = 0;

                // Look for the word where the words fitted best in.
                for (liSub = 1; liSub <= vCAbfs.miToEnter; liSub++)
                {
                    // Collects the best places of each pending word. In greedy mode the scan stops
                    // at the first word that has any, and liSub remembers which one it was.
                    FindBestPlace(vCAbfs.mCAbf[liSub], liSub, false);
                    if (miDepth == 0 && miNBestPlace > 0) break;
                }

                // When no pending word fits anywhere, the attempt ends and the rest stay unplaced.
                if (miNBestPlace == 0) break;

                int liDepth, liScoreLimit = 0, liNRestore;
                cCrossFieldCwBest liRestore;
                
                int liRestoreCount = 0;
                // Ranks the candidates in place, best first, keeping liDepth of them plus any that
                // tie with the liDepth-th score. Each candidate is taken out of its slot, and the
                // ranked part never grows past the slot being read. Candidates with a score of 0
                // or less are dropped.
                liDepth = Math.Max(miDepth, 1);
                for (int i = 1; i <= miNBestPlace; i++)
                {
                    liRestore = mBestPlace[i];
                    mBestPlace[i] = null;

                    if (liRestore.miScore > 0)
                    {
                        if (liRestoreCount < liDepth || liRestore.miScore >= liScoreLimit)
                        {
                            // -- Put it to the right place into the best-array
                            int liKMin = 0;

                            liKMax = 1; // Default is last +1
                            // liKMax is the first entry with a lower score and liKMin the first
                            // with an equal score. When equals exist, the new candidate lands at a
                            // random place among them, so ties are not ordered by scan order.
                            if (liRestoreCount > 0)
                            {
                                liKMin = 0;
                                liKMax = liRestoreCount + 1;
                                for (int k = 1; k <= liRestoreCount; k++)
                                {
                                    int liScoreCwB = mBestPlace[k].miScore;
                                    if (liScoreCwB < liRestore.miScore)
                                    {
                                        liKMax = k;
                                        break;
                                    }
                                    else if (liScoreCwB == liRestore.miScore && liKMin == 0)
                                    { liKMin = k; }
                                }
                            }
                            int lj = 0; 
                            if (liKMin > 0 && liKMin < liKMax)
                            {
                                lj = gV.RndInt(liKMin, liKMax);
                            }
                            else
                            { lj = liKMax; }

                            liRestoreCount += 1;
                            if (lj < liRestoreCount)
                            {
                                for (int k = liRestoreCount; k > lj; k--)
                                { mBestPlace[k] = mBestPlace[k - 1]; }
                            }

                            mBestPlace[lj] = liRestore;

                            // Once liDepth entries exist, the liDepth-th score becomes the entry
                            // limit and trailing entries below it are dropped. Example with
                            // liDepth 2 and scores 50, 70, 50: after two candidates the list is
                            // 70, 50 with limit 50; the third 50 ties and is kept; the count is
                            // then clipped back to 2.
                            if (liRestoreCount >= liDepth)
                            {
                                liScoreLimit = mBestPlace[liDepth].miScore;
                                //  -- Remove the place with the lowest score if the maximum has been reached
                                while (mBestPlace[liRestoreCount].miScore < liScoreLimit) liRestoreCount--;
                            }
                        }
                    }
                } 

                if (liRestoreCount > liDepth) liRestoreCount = liDepth;
                if (liRestoreCount <= 0) { break; }
                cCrossAbf lCAbf = null;

                #region Recalc
                // --Recalculation of the best score of each best position for filling a complete rectangle
                if (mbFillField && miDepth > 1)
                {
                    // Look-ahead for fixed fields with depth above 1. Each candidate is written
                    // preliminarily, every other pending word gets its best score on that grid,
                    // and the grid is then restored.
                    for (int i = 1; i <= liRestoreCount; i++)
                    {
                        liRestore = mBestPlace[i];
                        lCAbf = vCAbfs.mCAbf[liRestore.miCAbf];
                        lCAbf.CopyFrom(liRestore);
                        CartPos(lCAbf);
                        WriteWord(vCAbfs, lCAbf, liRestore.miCAbf, false, true, viPreviewWidth, viPreviewHeight);

                        liScoreLimit = 0;
                        liNRestore = 0;
                        // -- Calculate past crossings
                        for (int l = 1; l <= vCAbfs.miToEnter; l++)
                        {
                            if (l != liRestore.miCAbf)
                            {
                                // In prelim mode FindBestPlace only sets miPrelimScore and adds no
                                // candidates.
                                FindBestPlace(vCAbfs.mCAbf[l], l, true);
                                if (miPrelimScore > liScoreLimit)
                                { liScoreLimit = miPrelimScore; }
                                liNRestore += miPrelimScore; 
                            }
                        }

                        // Must run before the next candidate is tried; otherwise that candidate's
                        // letters, blocks and direction stats would stay in the grid.
                        UndoPrelim();

                        // New score = 1.2 × own + best follow-up + 0.8 × average follow-up over
                        // the other pending words. Example: own 100, best 90 and a total of 300
                        // over 3 others give 120 + 90 + 80 = 290.
                        if (vCAbfs.miToEnter > 1)
                        { liRestore.miScore = Convert.ToInt32(1.2 * liRestore.miScore + liScoreLimit + 0.8 * ((double)liNRestore) / (((double)vCAbfs.miToEnter) - 1)); }
                        else
                        { liRestore.miScore = Convert.ToInt32(1.2 * liRestore.miScore + liScoreLimit); }

                        if (mbCancel || mbStart)
                        { break; }
                    }

                    // Moves only the candidates sharing the top recalculated score to the front of
                    // the list.
                    int liSaveMax = 0;
                    liScoreLimit = 0;
                    // -- Final decision: Which Cw-Position shall be taken out of all candidates?
                    for (int i = 1; i <= liRestoreCount; i++)
                    {
                        liRestore = mBestPlace[i];
                        mBestPlace[i] = null;
                        if (liRestore.miScore > liScoreLimit)
                        {
                            liSaveMax = 1;
                            liScoreLimit = liRestore.miScore;
                            mBestPlace[1] = liRestore;
                        }
                        else if (liRestore.miScore == liScoreLimit)
                        {
                            liSaveMax++;
                            mBestPlace[liSaveMax] = liRestore;
                        }
                    }

                    liRestoreCount = liSaveMax;
                }
                #endregion Recalc
                if (liRestoreCount <= 0) { break; }
                // The committed candidate is drawn by gV.RndInt(1, liRestoreCount) from the
                // candidates left at the front of the list.
                liRestore = mBestPlace[gV.RndInt(1, liRestoreCount)];
                lCAbf = vCAbfs.mCAbf[liRestore.miCAbf];
                lCAbf.CopyFrom(liRestore);
                CartPos(lCAbf);
                WriteWord(vCAbfs, lCAbf, liRestore.miCAbf, false, false, viPreviewWidth, viPreviewHeight);
                mStatus.miCrossingsCur = miCrossings;
                mStatus.miFieldCountCur = miNFields;

                // -- Move the chosen word entry to the end of the list (+ the current end array index up), 
                //    so that the other entries move one step to the start, and the word is taken out of the array
                if (miDepth == 0 && liSub > 1 && vCAbfs.miToEnter > 1)
                { vCAbfs.MoveFirstEntry(vCAbfs.miToEnter); }

                if (mbCancel || mbStart) break;
            }

            vCalcStat.miNAttempt += 1;
            int liNAttempt = vCalcStat.miNAttempt;
            if (liNAttempt == 1) miDepth = 1; // After the first attempt, the following ones calculate with depth 1.

            // Entries still pending lose their positions.
            if (vCAbfs.miToEnter > 0)
                for (int i = 1; i <= vCAbfs.miToEnter; i++)
                {
                    vCAbfs.mCAbf[i].ClearPos();
                }

            mStatus.mbShowCalcInfo = true;
            mStatus.Refresh(false);

            // In a fixed field the borders stay at the field size. Otherwise they shrink to the
            // used cells, which also sets miNFields for the comparison below.
            if (!mbFillField)
            {
                this.CalcBorders(
                (int)cCrosswordData.nFormat.NoFormat, false, viPreviewWidth, viPreviewHeight);
            }

            mStatus.miAttemptCur++;
            mStatus.miEnteredCur = 0;

            // A record of 0 fields is replaced by the current count before comparing.
            if (vCalcStat.miLeastFields == 0)
            { vCalcStat.miLeastFields = miNFields; }

            // A new best layout saves its positions into the CPos fields, which Calculate restores
            // if a later attempt is not better.
            if (vCalcStat.Update(miCrossings, miNFields, vCAbfs.miToEnter))
            {
                vCAbfs.CopyPosToCPos();
                mStatus.miAttemptBest = mStatus.miAttemptCur - 1;
                mStatus.miCrossingsBest = miCrossings;
                mStatus.miFieldCountBest = miNFields;
                mStatus.miEnteredBest = vCAbfs.Entered;
                mStatus.Refresh(false);
            }

            return true;
        }
        
        internal void Cancel()
        { mbCancel = true; }

        internal void Start() 
        { mbStart = true; }

        internal bool WasCancelled { get { return mbCancel; } }


        /// <summary>
        /// Builds one speaker per distinct cell in front of a placed word (one step before its
        /// first letter), sorted by row and then by column. When two words start behind the same
        /// cell, only the first one's correctness is kept.
        /// </summary>
        private void CalcSpeakers(cCrossAbfs vCAbfs, gM.nTT veTrainType)
        {
          this.mSpeakers.Clear();

          for (int i = vCAbfs.miToEnter + 1; i <= vCAbfs.Count; i++)
          {
            cCrossAbf laCAbf = vCAbfs.mCAbf[i];
            int liPosX = laCAbf.miPosX - laCAbf.miDx;
            int liPosY = laCAbf.miPosY - laCAbf.miDy;

            bool lbCorrect = laCAbf.WordIsCorrect(this, veTrainType);
            // Look for where to insert in the speaker-array
            if (this.mSpeakers.Count == 0)
            {
              this.mSpeakers.Add(new cCrossFieldSpeaker(liPosX, liPosY, lbCorrect));
            }
            else
            {
              bool lbFound = false;
              foreach (cCrossFieldSpeaker laSpe in this.mSpeakers)
              {
                if (laSpe.miPosX == liPosX && laSpe.miPosY == liPosY)
                {
                  lbFound = true;
                  break;
                }
              }

              if (!lbFound)
              {
                int liKMax = this.mSpeakers.Count;
                for (int j = 0; j < this.mSpeakers.Count; j++)
                {
                  cCrossFieldSpeaker laSpeak = this.mSpeakers[j];
                  // Inserts before the first speaker that lies further down, or on the same row
                  // further right.
                  if (laSpeak.miPosY > liPosY || (laSpeak.miPosY == liPosY && laSpeak.miPosX > liPosX))
                  {
                    liKMax = j;                   
                    break;
                  }
                }

                this.mSpeakers.Insert(liKMax, new cCrossFieldSpeaker(liPosX, liPosY, lbCorrect));
              }
            }          
          }
        }

        #region ReDIM
        /// <summary>
        /// Grows the 1-based pool up to index viNewDim and fills each new slot with an object, so
        /// SetValues can write into it. The pool never shrinks.
        /// </summary>
        internal void ReDimTestPlace(int viNewDim)
        {
            if (viNewDim > miMTestPlace)
            {
                Array.Resize(ref mTestPlace, viNewDim + 1);

                while (miMTestPlace < viNewDim)
                {
                    miMTestPlace += 1;
                    mTestPlace[miMTestPlace] = new cCrossFieldPlace();
                }

                miMTestPlace = viNewDim;
            }
        }
        #endregion ReDIM
        #region FindBestPlace
        /// <summary>
        /// Scans every enabled system, both reading directions and every occupied row for places
        /// where the word fits and crosses at least one letter. Each place is scored, and the
        /// places with the top score are kept. In prelim mode only the top score goes to
        /// miPrelimScore; otherwise the places, cut to miBestPosPerWordMax, are appended to
        /// mBestPlace.
        /// </summary>
        private void FindBestPlace(cCrossAbf vCAbf, int viCAbfIndex, bool vbPrelim)
        {
            int liTestCount = 0;
            int liMaxScore = -1;

            // Disqualification of one-char-words
            if (vCAbf.msText.Length < 2)
            {
                // Words shorter than two characters get score -1 and no places.
                vCAbf.miScore = -1;
                return;
            }

            string lsText, lsTextR, lsStyle, lsStyleR;
            lsStyle = null;
            lsStyleR = null;

            // The word is tested with a block on each side, so a place also needs empty or block
            // cells just before and just after the word.
            if (!mbNoBlocks)
            {
                lsText = cCrossField.maFIELD_BLOCK + vCAbf.msText + cCrossField.maFIELD_BLOCK;
                lsTextR = cCrossField.maFIELD_BLOCK + vCAbf.msTextR + cCrossField.maFIELD_BLOCK;
                if (mbStyleSens)
                {
                    lsStyle = cCrossField.maSTYLE_BLOCK + vCAbf.msStyle + cCrossField.maSTYLE_BLOCK;
                    lsStyleR = cCrossField.maSTYLE_BLOCK + vCAbf.msStyleR + cCrossField.maSTYLE_BLOCK;
                }
            }
            else // Search Training without blocks
            {
                lsText = vCAbf.msText;
                lsTextR = vCAbf.msTextR;
                if (mbStyleSens)
                {
                    lsStyle = vCAbf.msStyle;
                    lsStyleR = vCAbf.msStyleR;
                }
            }
            int liLen = lsText.Length;
            int liLen1 = liLen - 1;
            // A place where every letter is already in the grid does not count: the number of
            // crossings must stay below the letter count.
            int liNOverhangMax = vCAbf.msText.Length;

            // --Write down in the table all positions where the word could be written in
            for (int i = 0; i <= (int)cDirections.UDR; i++)
            {
                cCrossFieldSys lSys = mSys[i];
                if (mbDirec[i])
                {
                  for (int j = 0; j <= 1; j++)
                  {
                    // -- Turn the word horizontally + get instr position
                    bool lbTurn = j == 1;
                    int liPosYMin, liPosYMax;

                    // The reversed reading is tried only where mbRevers allows it.
                    if (!lbTurn || mbRevers[i])
                    {
                        if (lbTurn)
                        {
                            for (int k = 0; k < lsTextR.Length; k++)
                            { maFBPCheck[k] = lsTextR[k]; }

                            if (mbStyleSens)
                            {
                                for (int k = 0; k < lsStyleR.Length; k++)
                                { maFBPStyCheck[k] = lsStyleR[k]; }
                            }
                        }
                        else
                        {
                            for (int k = 0; k <= liLen1; k++)
                            { maFBPCheck[k] = lsText[k]; }

                            if (mbStyleSens)
                            {
                                for (int k = 0; k <= liLen1; k++)
                                { maFBPStyCheck[k] = lsStyle[k]; }
                            }
                        }

                        // Only rows that already hold letters are scanned, since a place without a
                        // crossing is never kept.
                        for (int k = lSys.miRowMin; k <= lSys.miRowMax; k++)
                        {
                            cCrossFieldSysRow lRow = lSys.mRow[k];

                            // Get the minimum instr position
                            liPosYMin = lRow.miColMin - liLen1;
                            // Start positions run from where the word's last cell reaches the
                            // row's first used cell up to the row's last used cell, clipped so the
                            // word stays inside the row. Example: used cells 100 to 110 and a word
                            // of 7 characters with its blocks (liLen1 6) give starts 94 to 110
                            // before clipping.
                            if (liPosYMin < 1)
                            { liPosYMin = 1; }
                            if (liPosYMin > lSys.miNCol)
                            { liPosYMin = lSys.miNCol; }

                            // Get the maximum instr position
                            liPosYMax = lRow.miColMax;
                            if (liPosYMax < 1)
                            { liPosYMax = 1; }
                            if (liPosYMax > lSys.miNCol - liLen1)
                            { liPosYMax = lSys.miNCol - liLen1; }

                            // In a fixed field the word, blocks included, must also lie within the
                            // row's borders.
                            if (mbFillField)
                            {
                                if (lRow.miBrdMin > liPosYMin)
                                { liPosYMin = lRow.miBrdMin; }
                                if (lRow.miBrdMax - liLen1 < liPosYMax)
                                { liPosYMax = lRow.miBrdMax - liLen1; }
                            }

                            // lbComb1 is true when the previous window held only empty cells.
                            // Shifting by one then brings in just the cell under the word's last
                            // character, so only that cell needs testing.
                            bool lbComb1 = false;
                            // -- Run through the field, --Save text position if text fits it.
                            for (int l = liPosYMin; l <= liPosYMax; l++)
                            {
                                bool lbSave = false;
                                if (lbComb1) // --Filling the word and discarding single position
                                {
                                    char lC = lRow.maCw[l + liLen1];
                                    // The new cell is still empty, so the window is still all
                                    // empty and cannot be a crossing place.
                                    if (lC == cCrossField.maFIELD_EMPTY)
                                    { continue; }
                                    else if (lC == maFBPCheck[liLen1])//'--Ganzes Wort
                                    {
                                        // The new last cell equals the word's last character. With
                                        // blocks, that character is a block and the window still
                                        // crosses no letter, so the place is saved only when there
                                        // are no blocks.
                                        lbComb1 = false;
                                        lbSave = mbNoBlocks;
                                    }
                                    else
                                    {
                                        lbSave = false; lbComb1 = false;
                                    }
                                }
                                else // --Fill position 1 and the full word
                                {
                                    // Full check of the window. Empty cells are fine and an equal
                                    // cell is a crossing or a shared block. A block under a letter
                                    // rejects the place and makes the scan jump ahead; any other
                                    // letter rejects it.
                                    lbComb1 = true;
                                    lbSave = true;

                                    for (int m = 0; m <= liLen1; m++)
                                    {
                                        char lc = lRow.maCw[l + m];
                                        if (lc == cCrossField.maFIELD_EMPTY) { continue; }
                                        if (lc == maFBPCheck[m])
                                        {
                                            lbComb1 = false;
                                        }
                                        else if (lc == cCrossField.maFIELD_BLOCK)
                                        {
                                            lbSave = false; lbComb1 = false;
                                            // After the loop increment the next start is l + m,
                                            // the block itself; every start in between would put a
                                            // letter on this block.
                                            l += m - 1;
                                            break;
                                        }
                                        else
                                        {
                                            lbSave = false; lbComb1 = false;
                                            break; 
                                        }
                                    }
                                }

                                // A place is kept only when the window fits and at least one cell
                                // matched.
                                if (lbSave == true && lbComb1 == false)
                                {
                                    // For Search-Training, check the style, too
                                    if (mbStyleSens)
                                    {
                                        // In style-sensitive mode every occupied cell must also
                                        // carry the same style code.
                                        bool lbSaveSty = true;
                                        for (int m = 0; m <= liLen1; m++)
                                        {
                                            char lc = lRow.maCwSty[l + m];
                                            if (lc != cCrossField.maSTYLE_EMPTY && lc != maFBPStyCheck[m])
                                            {
                                                lbSaveSty = false;
                                                break;
                                            }
                                        }
                                        if (!lbSaveSty) { continue; }
                                    }

                                    // -- Get the number of used chars
                                    int liNOverhang = 0;
                                    // Counts the occupied cells under the letters, i.e. the
                                    // crossings; with blocks, the two end cells are skipped.
                                    if (mbNoBlocks)
                                    {
                                        for (int m = 0; m <= liLen1; m++)
                                        {
                                            if (lRow.maCw[l + m] != cCrossField.maFIELD_EMPTY)
                                            { liNOverhang += 1; }
                                        }
                                    }
                                    else
                                    {
                                        for (int m = 1; m < liLen1; m++)
                                        {
                                            if (lRow.maCw[l + m] != cCrossField.maFIELD_EMPTY)
                                            { liNOverhang += 1; } // Word over-hang
                                        }
                                    }

                                    // Needs at least one crossing and fewer crossings than
                                    // letters.
                                    if (liNOverhang > 0 && liNOverhang < liNOverhangMax)
                                    {
                                        // -- Compute usage of the field borders
                                        int liNOverhang3 = 0;
                                        // liNOverhang3 is how many cells the window sticks out
                                        // past the row borders on the worse side. Example: start 3
                                        // with left border 5 gives 2.
                                        if (l < lRow.miBrdMin)
                                        { liNOverhang3 = lRow.miBrdMin - l; }
                                        int liNOverhang4 = l + liLen1 - lRow.miBrdMax;
                                        if (liNOverhang4 > liNOverhang3)
                                        { liNOverhang3 = liNOverhang4; }

                                        // --Calculation of the score and of the position-quality.
                                        int liTest = 0;
                                        // Fixed field: 80 per crossing, plus 5 per character
                                        // (blocks counted) when the length weight is on, plus the
                                        // direction score. Any overhang past the borders sets the
                                        // score to -1, which never passes the positive-score
                                        // filter in CalculateSub.
                                        if (mbFillField)
                                        {
                                          if (gV.Confirm(false) ) //test true
                                          {
                                            liTest = (miTestFac[0] * liNOverhang
                                                  + miTestFac[1] * liLen + miTestFac[2] * miDirecScore[i]);
                                          }
                                          else//default
                                          {
                                            liTest =
                                            (miFAC_FILL_MATCH * liNOverhang +
                                            miFacLenFac * miFAC_FILL_LEN * liLen + miFAC_FILL_DIREC * miDirecScore[i]);
                                          }
                                          

                                          if (liNOverhang3 > 0)
                                            liTest = -1;
                                        }
                                        else
                                        {
                                            if (gV.Confirm(false)) //test true
                                            {
                                                liTest =
                                                  (miTestFac[0] * liNOverhang +
                                                  miTestFac[1] * liLen
                                                  - miTestFac[2] * liNOverhang3
                                                  + miTestFac[3] * miDirecScore[i]);
                                            }
                                            else//default
                                            {
                                                // Free size: same scheme with the random weights and
                                                // a penalty per overhanging cell. Example: 2
                                                // crossings, 8 characters with length on, weights 16
                                                // and 16, overhang 3 and direction score 5 give 160
                                                // + 128 − 48 + 5 = 245.
                                                liTest =
                                                  (miFAC_SCALE_MATCH * liNOverhang +
                                                  miFacLenFac * miFacScaleLen * liLen -
                                                  miFacScaleStandOver * liNOverhang3 + miFAC_SCALE_DIREC * miDirecScore[i]);
                                            }
                                        }

                                        if (liNOverhang == liLen - 2 && !mbNoBlocks)
                                            liTest = 0; // Only 1 Blockstep avoidance, except for no-blocks-training

                                        // -- Store the position
                                        if (liTest == liMaxScore)
                                        {
                                            // The position has an equal score.
                                            liTestCount++;
                                            // Ties collect in mTestPlace, which grows to twice the
                                            // count when full; a better score restarts the pool at
                                            // slot 1.
                                            if (liTestCount > miMTestPlace)
                                            { ReDimTestPlace(liTestCount * 2); }

                                            mTestPlace[liTestCount].SetValues(i, k, l, lbTurn);
                                        }
                                        else if (liTest > liMaxScore)
                                        {
                                            // The new position has the better score.
                                            liMaxScore = liTest;
                                            liTestCount = 1;
                                            mTestPlace[liTestCount].SetValues(i, k, l, lbTurn);
                                        }
                                    }
                                }
                            }
                        }
                    }
                  }
                }
            }

            // --Save the calculation result.
            if (vbPrelim)
            {
                miPrelimScore = liMaxScore;
            }
            else
            {
                // Surplus ties are removed at random by moving the last tie over a randomly chosen
                // slot. Example: 5 ties and a limit of 3 remove two.
                if (miBestPosPerWordMax > 0)
                {
                    while (liTestCount > miBestPosPerWordMax)
                    {
                        int liCut = gV.RndInt(1, liTestCount);
                        if (liCut < liTestCount)
                        { mTestPlace[liCut].CopyFrom(mTestPlace[liTestCount]); }

                        liTestCount--;
                    }
                }

                // Makes room for all the new candidates plus 10 spare slots.
                if (miNBestPlace + liTestCount > miMBestPlace)
                { RedimCwBest(miNBestPlace + liTestCount + 10); }

                for (int l = 1; l <= liTestCount; l++)
                {
                    // Each candidate records the entry index, the shared top score and the place
                    // from mTestPlace.
                    mBestPlace[miNBestPlace + l] = new cCrossFieldCwBest(viCAbfIndex, liMaxScore, mTestPlace[l], mbNoBlocks);
                }

                miNBestPlace += liTestCount;
            }
        }

        #endregion FindBestPlace

        #region RedimCwBest
            /// <summary>
            /// Grows only. The list is 1-based, so its length is one above the highest index.
            /// </summary>
            private void RedimCwBest(int viNewDim)
            {
                if (viNewDim > miMBestPlace)
                {
                miMBestPlace = viNewDim;
                Array.Resize(ref mBestPlace, miMBestPlace + 1);
                }
            }
        #endregion

        #region WriteWord

        /// <summary>
        /// Writes a placed word, with blocks unless mbNoBlocks, into the grids and updates
        /// direction scores, borders and the pending list. vbPrelim logs every change for
        /// UndoPrelim and leaves the pending list and the crossing count alone. vbAtTheEnd writes
        /// only the LeftRight grid, for rebuilding a finished layout.
        /// </summary>
        private void WriteWord(cCrossAbfs vCAbfs, cCrossAbf vCAbf, int viCAbfIndex, bool vbAtTheEnd, bool vbPrelim, int viPreviewWidth = 0, int viPreviewHeight = 0)
        {
            vCAbf.CalcDirection();

            int liStatSum = 0;

            if (vbPrelim)
            {
                // Prelim mode starts fresh undo logs and snapshots the direction stats and system
                // extents, which WriteWordChar changes without logging them.
                this.mPrelimCws.Clear();
                this.mPrelimCwFTs.Clear();

                for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
                {
                    cCrossFieldSys lSys = mSys[i];
                    miCopyDirecStat[i] = miDirecStat[i];
                    miCopyDirecScore[i] = miDirecScore[i];
                    miCopyCWLenMin[i] = lSys.miColMin;
                    miCopyCWLenMax[i] = lSys.miColMax;
                    miCopyCWDimMin[i] = lSys.miRowMin;
                    miCopyCWDimMax[i] = lSys.miRowMax;
                }
            }


            // Direction scores favour little-used directions: score = 10 − floor(10 × share).
            // Example: counts 3, 1, 0, 0 (sum 4) give LeftRight 10 − 7 = 3, DownUp 10 − 2 = 8 and
            // 10 for each diagonal.
            miDirecStat[(int)vCAbf.meDirec] += 1;
            for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            { liStatSum += miDirecStat[i]; 
            }

            for (int i= (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            {
              miDirecScore[i] =
                 gV.MinMaxInt(
                     10 - gV.DivFloor(10 * miDirecStat[i], liStatSum),0,10);
            }

            // Words around.

            string lsText;
            string lsStyle;
            int liPosX, liPosY;
            if (mbNoBlocks)
            {
                liPosX = vCAbf.miPosX;
                liPosY = vCAbf.miPosY;
                lsText = vCAbf.msText;
                lsStyle = vCAbf.msStyle;
            }
            else
            {
                // Writing starts one step before the first letter, so the leading block lands
                // there and the trailing block lands one step after the last letter.
                liPosX = vCAbf.miPosX - vCAbf.miDx;
                liPosY = vCAbf.miPosY - vCAbf.miDy;
                lsText = cCrossField.maFIELD_BLOCK + vCAbf.msText + cCrossField.maFIELD_BLOCK;
                lsStyle = cCrossField.maSTYLE_BLOCK + vCAbf.msStyle + cCrossField.maSTYLE_BLOCK;
            }

            int liMinX = 0;
            int liMinY = 0;
            int liMaxX = 0;
            int liMaxY = 0;

            for (int i = 1; i <= lsText.Length; i++)
            {
                char laSol = lsText[i - 1];
                char laSty = (char)0;
                if (mbStyleSens && i <= lsStyle.Length)
                { laSty = lsStyle[i - 1]; }

                // Every character goes into LeftRight, which holds the solution and is where
                // crossings are counted.
                WriteWordChar((int)cDirections.LeftRight, liPosX, liPosY, laSol, laSty, vbPrelim);

                // Updating the preview.
                if (!vbPrelim && viPreviewWidth > 0)
                {
                    // Preview coordinates use two units per cell, centred in the preview; on
                    // hexagons, x is shifted by floor(row − rows / 2). liMinX/liMinY keep the
                    // first letter's point and liMaxX/liMaxY the latest, and the line is added at
                    // the last character.
                    if (laSol != cCrossField.maFIELD_BLOCK)
                    {
                        liMaxX = 2 * liPosX + gV.HalfFloor(viPreviewWidth - 2 * mSys[(int)cDirections.LeftRight].miNCol);
                        liMaxY = 2 * liPosY + gV.HalfFloor(viPreviewHeight - 2 * mSys[(int)cDirections.LeftRight].miNRow);
                        if (miPolygons == 6)
                        { liMaxX = liMaxX - (int)Math.Floor(liPosY - mSys[(int)cDirections.LeftRight].miNRow / 2d); }
                        if (liMinX == 0 && liMinY == 0)
                        {
                            liMinX = liMaxX;
                            liMinY = liMaxY;
                        }
                    }
                        if ( i==lsText.Length)
                        { mPreview.AddLine(new cCrossFieldPreview.cLine(liMinX, liMinY, liMaxX, liMaxY)); }
                }


                if (!vbAtTheEnd)
                {
                    // The same cell is mirrored into the other three systems: DownUp swaps x and
                    // y, DUR uses row y + 250 − x and UDR uses row x + y − 1, both at column x.
                    WriteWordChar((int)cDirections.DownUp, liPosY, liPosX, laSol, laSty, vbPrelim);
                    WriteWordChar((int)cDirections.DUR, liPosX, liPosY + miSIZE_X - liPosX, laSol, laSty, vbPrelim);
                    WriteWordChar((int)cDirections.UDR, liPosX, liPosY + liPosX - 1, laSol, laSty, vbPrelim);
                }

                liPosX += vCAbf.miDx;
                liPosY += vCAbf.miDy;
            }

            if (!vbPrelim && viPreviewWidth > 0) mStatus.Refresh(false);

            if (!vbAtTheEnd)
            {
                int liSys = vCAbf.miSystem;
                cCrossFieldSys lSys = mSys[liSys];
                // Twin avoidance: in the placing system, empty cells in the neighbouring rows
                // beside the word become blocks, so no other word can lie parallel right next to
                // it. On diagonal systems the neighbouring rows are offset by one column, so the
                // range is one cell wider at one end. Example: a DUR word at columns 10 to 14
                // blocks 10 to 15 in the row above and 9 to 14 in the row below.
                if (mbAvoidTwins[liSys])
                {
                    // -- Right side
                    int liPx = vCAbf.miSysX;
                    int liPy = vCAbf.miSysY;

                    if (liPy > 1)
                    {
                        cCrossFieldSysRow lRowM1 = lSys.mRow[liPy - 1];
                        int liStart =  liPx - (liSys == (int)cDirections.UDR ? 1 : 0);

                        for (int i = liPx + vCAbf.miLen - (liSys == (int)cDirections.DUR ? 0 : 1), j = liStart; j <= i; j++)
                        {
                            // Only empty cells become blocks, and prelim mode logs the old value
                            // first.
                            if (j > 0 && j <= miSIZE_DIM && lRowM1.maCw[j] == cCrossField.maFIELD_EMPTY)
                            {
                                if (mbStyleSens)
                                {
                                    if (vbPrelim) this.mPrelimCws.Add(new cCrossFieldPrelimCw(liSys, liPy - 1, j, lRowM1.maCw[j], lRowM1.maCwSty[j]));
                                    lRowM1.maCw[j] = cCrossField.maFIELD_BLOCK;
                                    lRowM1.maCwSty[j] = cCrossField.maSTYLE_BLOCK;
                                }
                                else
                                {
                                    if (vbPrelim) this.mPrelimCws.Add(new cCrossFieldPrelimCw(liSys, liPy - 1, j, lRowM1.maCw[j]));
                                    lRowM1.maCw[j] = cCrossField.maFIELD_BLOCK;
                                }
                            }
                        }
                    }

                    if (liPy < lSys.miNRow)
                    {
                        cCrossFieldSysRow lRowP1 = lSys.mRow[liPy + 1];
                        int liStart =  liPx - (liSys == (int)cDirections.DUR ? 1 : 0);

                        for (int i = liStart; i <= liPx + vCAbf.miLen - (liSys == (int)cDirections.UDR ? 0 : 1); i++)
                        {
                            if (i > 0 && i <= miSIZE_DIM && lRowP1.maCw[i] == cCrossField.maFIELD_EMPTY)
                            {
                                if (mbStyleSens)
                                {
                                    if (vbPrelim) this.mPrelimCws.Add(new cCrossFieldPrelimCw(liSys, liPy + 1, i, lRowP1.maCw[i], lRowP1.maCwSty[i]));
                                    lRowP1.maCw[i] = cCrossField.maFIELD_BLOCK;
                                    lRowP1.maCwSty[i] = cCrossField.maSTYLE_BLOCK;
                                }
                                else
                                {
                                    if (vbPrelim) this.mPrelimCws.Add(new cCrossFieldPrelimCw(liSys, liPy + 1, i, lRowP1.maCw[i]));
                                    lRowP1.maCw[i] = cCrossField.maFIELD_BLOCK;
                                }
                            }
                        }
                    }

                }

                // On the free grid the borders follow the used cells after every word.
                if (!this.mbFillField)
                    this.CalcBorders(
                    (int)cCrosswordData.nFormat.RetainFormatMoveRight, false, viPreviewWidth, viPreviewHeight);

                if (!vbPrelim)
                {
                    cCrossAbf lCAbf = null;
                    // Removes the word from the pending range. Greedy mode swaps it with the last
                    // pending entry. Otherwise the later entries move up one, keeping the order of
                    // the rest, and the word goes into the last pending slot. Decrementing
                    // miToEnter then moves it into the placed range.
                    if (this.miDepth <= 0)
                    {
                        lCAbf = vCAbfs.mCAbf[viCAbfIndex];
                        vCAbfs.mCAbf[viCAbfIndex] = vCAbfs.mCAbf[vCAbfs.miToEnter];
                        vCAbfs.mCAbf[vCAbfs.miToEnter] = lCAbf;
                    }
                    else if (viCAbfIndex != vCAbfs.miToEnter)
                    {
                        lCAbf = vCAbfs.mCAbf[viCAbfIndex];
                        for (int i = viCAbfIndex; i < vCAbfs.miToEnter; i++)
                        { vCAbfs.mCAbf[i] = vCAbfs.mCAbf[i + 1]; }

                        vCAbfs.mCAbf[vCAbfs.miToEnter] = lCAbf;
                    }

                    vCAbfs.miToEnter -= 1;
                }
            }
        }
        #endregion WriteWord
        #region UndoPrelim
        /// <summary>
        /// Restores the grid, direction stats and extents to their state before the last
        /// preliminary WriteWord.
        /// </summary>
        private void UndoPrelim()
        {        
            for (int i = 0; i <= (int)cDirections.UDR; i++)
            {
                cCrossFieldSys lSys = mSys[i];
                miDirecStat[i] = miCopyDirecStat[i];
                miDirecScore[i] = miCopyDirecScore[i];
                lSys.miColMin = miCopyCWLenMin[i];
                lSys.miColMax = miCopyCWLenMax[i];
                lSys.miRowMin = miCopyCWDimMin[i];
                lSys.miRowMax = miCopyCWDimMax[i];
            }

            if (mPrelimCws.Count > 0)
            {
                // Replayed from last to first, so a cell changed twice ends up with the value it
                // had before both changes.
                for (int i = mPrelimCws.Count - 1; i >= 0; i--)
                {
                    cCrossFieldPrelimCw lFpc = mPrelimCws[i];
                    cCrossFieldSysRow lRow = mSys[lFpc.miDim1].mRow[lFpc.miDim2];
                    lRow.maCw[lFpc.miDim3] = lFpc.maText;
                    if (mbStyleSens)
                    { lRow.maCwSty[lFpc.miDim3] = lFpc.maStyle; }
                }
            }

            if (mPrelimCwFTs.Count > 0)
            {
                for (int i = mPrelimCwFTs.Count - 1; i >= 0; i--)
                {
                    cCrossFieldPrelimCwFT lFpcFT = mPrelimCwFTs[i];
                    cCrossFieldSysRow lRow = mSys[lFpcFT.miDim1].mRow[lFpcFT.miDim2];
                    if (lFpcFT.mbFrom)
                    { lRow.miColMin = lFpcFT.miValue; }
                    else
                    { lRow.miColMax = lFpcFT.miValue; }
                }
            }
        }
        #endregion UndoPrelim
        #region WriteWordChar
        /// <summary>
        /// Writes one character into system viSys at column viWx of row viWy, and widens the row
        /// and system extents that FindBestPlace scans.
        /// </summary>
        private void WriteWordChar(int viSys, int viWx, int viWy, char vaText, char vaStyle, bool vbPrelim)
        {
            cCrossFieldSys lSys = mSys[viSys];
            cCrossFieldSysRow lRow = lSys.mRow[viWy];
            if (viSys == (int)cDirections.LeftRight && vaText != cCrossField.maFIELD_BLOCK)
            {
                // A letter landing on the same letter in the solution grid counts as a crossing;
                // blocks and prelim writes are not counted.
                if (lRow.maCw[viWx] == vaText && !vbPrelim) miCrossings += 1;
            }

            if (mbStyleSens)
            {
                if (vbPrelim) this.mPrelimCws.Add(new cCrossFieldPrelimCw(viSys, viWy, viWx, lRow.maCw[viWx], lRow.maCwSty[viWx]));
                lRow.maCw[viWx] = vaText;
                lRow.maCwSty[viWx] = vaStyle;
            }
            else
            {
                if (vbPrelim) this.mPrelimCws.Add(new cCrossFieldPrelimCw(viSys, viWy, viWx, lRow.maCw[viWx]));
                lRow.maCw[viWx] = vaText;
            }


            // Row extents are logged for undo; system extents are restored instead from the
            // snapshot taken in WriteWord.
            if (viWx < lRow.miColMin)
            {
                if (vbPrelim) this.mPrelimCwFTs.Add(new cCrossFieldPrelimCwFT(true, viSys, viWy, lRow.miColMin));
                lRow.miColMin = viWx;
            }
            if (viWx > lRow.miColMax)
            {
                if (vbPrelim) this.mPrelimCwFTs.Add(new cCrossFieldPrelimCwFT(false, viSys, viWy, lRow.miColMax));
                lRow.miColMax = viWx;
            }

            if (viWx < lSys.miColMin) lSys.miColMin = viWx;
            if (viWx > lSys.miColMax) lSys.miColMax = viWx;
            if (viWy < lSys.miRowMin) lSys.miRowMin = viWy;
            if (viWy > lSys.miRowMax) lSys.miRowMax = viWy;
        }
        #endregion WriteWordChar
        #region CartPos
        /// <summary>
        /// Converts a system position (miSystem, column miSysX, row miSysY) into the grid
        /// coordinates of the first character written and the step per character. The formulas
        /// invert the row indices that WriteWordChar uses.
        /// </summary>
        private static void CartPos(cCrossAbf vCAbf)
        {
            int liSys = vCAbf.miSystem;
            int liPx = vCAbf.miSysX;
            int liPy = vCAbf.miSysY;
            bool lbRev = vCAbf.mbRev;
            // A reversed word starts at the far end of its span and steps backwards, so its text
            // reads backwards along the row. Example: LeftRight, column 10, length 4, reversed:
            // the letters go to 13, 12, 11 and 10.
            if (lbRev == true) liPx += vCAbf.miLen - 1;

          switch(liSys)
          {
            case (int)cDirections.LeftRight:
              { vCAbf.miDx = 1; vCAbf.miDy = 0; } break;
            case (int)cDirections.DownUp:
              { vCAbf.miDx = 0; vCAbf.miDy = 1; } break;
            case (int)cDirections.DUR:
              { vCAbf.miDx = 1; vCAbf.miDy = 1; } break; 
            case (int)cDirections.UDR:
              { vCAbf.miDx = 1; vCAbf.miDy = -1; } break;
          }

          if (true == lbRev)
          {
            vCAbf.miDx = -vCAbf.miDx;
            vCAbf.miDy = -vCAbf.miDy;
          }
            int liPosX = 0;
            int liPosY = 0;

          switch(liSys)
          {
            case (int)cDirections.LeftRight:
              { liPosX = liPx; liPosY = liPy; } break;
            case (int)cDirections.DownUp:
              { liPosX = liPy; liPosY = liPx; } break;
            // DUR row r holds y = r + x − 250, and UDR row r holds y = r − x + 1. Example: UDR row
            // 30 at column 10 gives y = 21.
            case (int)cDirections.DUR:
              { liPosX = liPx;  liPosY = liPy + liPx - cCrossField.miSIZE_X; } break;
            case (int)cDirections.UDR:
              { liPosX = liPx; liPosY = liPy - liPx + 1; } break;
          }

          vCAbf.miPosX = liPosX;
          vCAbf.miPosY = liPosY;
        }
        #endregion CartPos
        #region CalcBorders
        /// <summary>
        /// Sets the bounding box and the per-row borders for the given cCrosswordData.nFormat value
        /// and cell shape, then counts the bordered cells into miNFields.
        /// </summary>
        private void CalcBorders(int viAdaptToRatio, bool vbShowInPreview, int viPreviewWidth = 0, int viPreviewHeight = 0)
        {
          // viAdaptToRatio:
          // 0 = Borders around the used fields, without adaption to the ratio.
          // 1 = Borders around the used fields, adapted to the ratio.
          // 2 = Borders around the whole field.
          // 3 = Borders according to the field size settings.

            cCrossFieldSys lSys = mSys[(int)cDirections.LeftRight];

            switch (viAdaptToRatio)
            {
                case (int)cCrosswordData.nFormat.NoFormat:
                case (int)cCrosswordData.nFormat.RetainFormatMoveRight:
                    // Bounding box of the used cells in the solution system.
                    miBrdT = lSys.miRowMin;
                    miBrdH = lSys.miRowMax - lSys.miRowMin;


                    miBrdL = lSys.miColMin;
                    miBrdW = lSys.miColMax - lSys.miColMin;
                    break;
                case (int)cCrosswordData.nFormat.FormatToFit:
                    miBrdT = 1; miBrdH = lSys.miNRow - 1;
                    miBrdL = 1; miBrdW = lSys.miNCol - 1;
                    break;
                // Fixed field centred in the grid. Example: 250 columns and size 15 give width 14
                // and a left border at HalfRound(236) = 118.
                case (int)cCrosswordData.nFormat.OwnSize:
                    miBrdW = miFieldSizeX - 1;
                    miBrdH = miFieldSizeY - 1;
                    miBrdL = gV.HalfRound(lSys.miNCol - miBrdW);
                    miBrdT = gV.HalfRound(lSys.miNRow - miBrdH);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }

            switch (viAdaptToRatio)
            {
                case (int)cCrosswordData.nFormat.NoFormat:
                case (int)cCrosswordData.nFormat.RetainFormatMoveRight:
                case (int)cCrosswordData.nFormat.OwnSize:
                    // Per-row borders are cleared before being traced again; FormatToFit leaves
                    // them as they are.
                    for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
                    { mSys[i].ResetBorders(); }
                    break;
            }

            cOctagonRim laOctaRim = new cOctagonRim(0,0);

            switch (viAdaptToRatio)
            {
                case (int)cCrosswordData.nFormat.NoFormat:
                case (int)cCrosswordData.nFormat.RetainFormatMoveRight:
                {
                    switch (miPolygons)
                    {
                        case 4: CalcBordersGetSquare(viAdaptToRatio); break;
                        case 6: CalcBordersGetHexagon(viAdaptToRatio); break;
                        case 8: laOctaRim = CalcBordersGetOctagon(viAdaptToRatio); break;
                    }
                    break;
                }
                case (int)cCrosswordData.nFormat.FormatToFit:
                case (int)cCrosswordData.nFormat.OwnSize:
                {
                    // Fixed sizes keep the box and only fit the shape: a hexagon width is made
                    // even by dropping one column, and octagon rims are derived from the height.
                    switch (miPolygons)
                    {
                        case 4:
                        { break; }
                        case 6:
                        {
                            if (miBrdW % 2 != 1) break;
                            miBrdW--;
                            break;
                        }
                        case 8:
                        {
                          laOctaRim.miRimL = 1;
                          // miRimL grows from 2 while miRimL + 2 × floor(0.707 × miRimL) stays
                          // within miBrdH − 3. Example: height 18 stops at miRimL 8 with miRimLD
                          // 5, giving the new height 8 + 10 − 1 = 17.
                          do { laOctaRim.miRimL += 1; } while (laOctaRim.miRimL + 2 * (int)Math.Floor(0.707 * laOctaRim.miRimL) <= miBrdH - 3);
                          laOctaRim.miRimLD = (int)Math.Floor(0.707 * laOctaRim.miRimL);
                          miBrdH = laOctaRim.miRimL + 2 * laOctaRim.miRimLD - 1;
                          break;
                        }
                    }
                    break;
                }
            }

            switch (miPolygons)
            {
                case 4: CalcBordersSetSquare(viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight); break;
                case 6: CalcBordersSetHexagon(viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight); break;
                case 8: CalcBordersSetOctagon(viAdaptToRatio, vbShowInPreview, laOctaRim.miRimL, laOctaRim.miRimLD, viPreviewWidth, viPreviewHeight); break;
                default: gM.UnexpectedCase(""); break;
            }


            // Counts the cells between each row's borders; rows whose right border is not beyond
            // the left one add nothing.
            miNFields = 0;
            for (int i = miBrdT; i <= miBrdT + miBrdH; i++)
            {
                cCrossFieldSysRow lRow = lSys.mRow[i];
                if (lRow.miBrdMax > lRow.miBrdMin)
                { miNFields += lRow.miBrdMax - lRow.miBrdMin + 1; }
            }
        }
        #endregion CalcBorders
        #region CalcBordersGetSquare
        /// <summary>
        /// Grows the box in one dimension to reach mfRatio (height / width), moving the top or left
        /// edge by half the growth; NoFormat leaves the box unchanged. Example: width 20, ratio
        /// 0.75 and height 10: the height grows by 5 and the top moves up by HalfRound(5).
        /// </summary>
        private void CalcBordersGetSquare(int viAdaptToRatio)
        {
            if (viAdaptToRatio == (int)cCrosswordData.nFormat.NoFormat) return;

            float lfRatio = mfRatio;

            if (miBrdH < (int)Math.Floor((double)miBrdW * lfRatio))
            {
                int liDif = (int)Math.Floor((double)miBrdW * lfRatio) - miBrdH;
                miBrdT = miBrdT - gV.HalfRound(liDif);
                miBrdH = miBrdH + liDif;
            }
            else if (miBrdW < (int)Math.Floor((double)miBrdH / lfRatio))
            {
                int liDif = (int)Math.Floor((double)miBrdH / lfRatio) - miBrdW;
                miBrdL = miBrdL - gV.HalfRound(liDif);
                miBrdW = miBrdW + liDif;
            }
        }
        #endregion CalcBordersGetSquare
        #region CalcBordersGetHexagon
        /// <summary>
        /// Fits a hexagon outline around the used cells. In grid coordinates its left side is
        /// vertical over the upper half and slants one column per row over the lower half, while
        /// the right side slants over the upper half and is vertical over the lower half. The box
        /// widens until every row's used cells fit, and is then adapted to the ratio unless
        /// NoFormat.
        /// </summary>
        private void CalcBordersGetHexagon(int viAdaptToRatio)
        {
            cCrossFieldSys lSys = mSys[(int)cDirections.LeftRight];
            float lfRatio = (float)(mfRatio * 1.2360939431396785); // Ratio is a little different in hexagonal fields

            // The height of hexagonal fields must be even
            if (miBrdH % 2 == 1) { miBrdH += 1; }

            // liMax rows make up each half. Example: height 10 gives 6, with the middle row
            // belonging to both halves.
            int liMax = gV.HalfRound(miBrdH) + 1;
            miBrdL = lSys.miNCol + 1;
            int liDif, liShift, liDim;

            // Calculate the left border
            for (int i = 0; i < liMax; i++) // Calculate the top border for every hexagon-line
            {
                cCrossFieldSysRow lRow = lSys.mRow[i + miBrdT];
                if (lRow.miColMin < miBrdL) miBrdL = lRow.miColMin;
            }

            liDif = 0;
            // Look for the hexagon row with the greatest offset
            for (int i = 0; i < liMax; i++)
            {
                // In lower-half row i the left edge sits at miBrdL + i. The largest amount by
                // which a row's first used cell lies left of that edge moves the left border out.
                int j = miBrdL + i - lSys.mRow[miBrdT + liMax - 1 + i].miColMin;
                if (j > liDif) liDif = j;
            }

            miBrdL = miBrdL - liDif;

            // Calculate the right border
            int liPosXMaxStart = -1;
            for (int i = 0; i < liMax; i++)
            {
                cCrossFieldSysRow lRow =  lSys.mRow[miBrdT + liMax - 1 + i];
                if (lRow.miColMax > liPosXMaxStart) liPosXMaxStart = lRow.miColMax;
            }

            miBrdW = liPosXMaxStart - miBrdL;
            if (miBrdW % 2 == 1) { miBrdW += 1; }
            // liDim is the length of the top edge; in upper-half row i the right edge sits at
            // miBrdL + liDim − 1 + i.
            liDim = miBrdW - liMax + 2;

            liDif = 0;
            for (int i = 0; i < liMax; i++)
            {
                int j = lSys.mRow[miBrdT + i].miColMax - (miBrdL + liDim - 1 + i);
                if (j > liDif) liDif = j;
            }

            miBrdW += liDif;
            if (miBrdW % 2 == 1) { miBrdW += 1; }

            if (viAdaptToRatio != (int)cCrosswordData.nFormat.NoFormat)
            {
                if (miBrdH < Math.Floor((double)miBrdW * lfRatio) )
                {
                    liDif = (int)Math.Floor((double)miBrdW * lfRatio) - miBrdH;
                    liDif = 2 * gV.HalfFloor(liDif);
                    // Height growth is kept even and clamped to the grid, so the height stays
                    // even.
                    miBrdT = gV.MinMaxInt(Convert.ToInt32(miBrdT - liDif / 2.0), 1, lSys.miNRow);
                    miBrdH = gV.MinMaxInt(miBrdH + liDif, 0, lSys.miNRow - miBrdT);
                    if (miBrdH % 2 == 1)
                        miBrdH -= 1;
                }
                else if (miBrdW < Math.Floor((double)miBrdH / lfRatio) )
                {
                    liDif = (int)Math.Floor((double)miBrdH / lfRatio) - miBrdW;
                    miBrdL = gV.MinMaxInt(Convert.ToInt32(miBrdL - liDif / 2.0), 1, lSys.miNCol);
                    miBrdW = gV.MinMaxInt(miBrdW + liDif, 0, lSys.miNCol - miBrdL);
                }
            }
        }
        #endregion CalcBordersGetHexagon
        #region CalcBordersGetOctagon
        /// <summary>
        /// Fits an octagon around the used cells. Rim lengths come from the height. The left and
        /// right borders come from the straight middle rows and are pushed out wherever a corner
        /// row's cells cross a slanted edge. The box is then adapted to the ratio, and the rim
        /// lengths are returned for CalcBordersSetOctagon.
        /// </summary>
        private cOctagonRim CalcBordersGetOctagon(int viAdaptToRatio)
        {
            cCrossFieldSys lSys = mSys[(int)cDirections.LeftRight];

            float lfRatio = mfRatio;           

            int liRimL = 1; int liRimLD;
            // Smallest miRimL above 1 for which miRimL + 2 × miRimLD reaches miBrdH + 1 rows.
            do { liRimL += 1; } while (liRimL + 2 * (int)Math.Floor(0.707 * liRimL) < miBrdH + 1);
            liRimLD = (int)Math.Floor(0.707 * liRimL);
            miBrdH = liRimL + 2 * liRimLD - 1;

            miBrdL = lSys.miNCol + 1;
            int liPosXMaxStart = -1;

            for (int i = 0; i < liRimL; i++)
            {
                cCrossFieldSysRow lRow = lSys.mRow[miBrdT + liRimLD + i];
                if (lRow.miColMin < miBrdL) miBrdL = lRow.miColMin;
                if (lRow.miColMax > liPosXMaxStart) liPosXMaxStart = lRow.miColMax;
            }

            int liOver1 = 0, liOver2 = 0;
            for (int i = 0; i < liRimLD; i++)
            {
                int j = miBrdL + liRimLD - i - lSys.mRow[miBrdT + i].miColMin;
                if (j > liOver1) liOver1 = j;
                j = miBrdL + i + 1 - lSys.mRow[miBrdT + liRimLD + liRimL + i].miColMin;
                if (j > liOver1) liOver1 = j;

                j = lSys.mRow[miBrdT + i].miColMax - (liPosXMaxStart - (liRimLD - i));
                if (j > liOver2) liOver2 = j;
                j = lSys.mRow[miBrdT + liRimLD + liRimL + i].miColMax - (liPosXMaxStart - i - 1);
                if (j > liOver2) liOver2 = j;
            }

            miBrdL = miBrdL - liOver1;
            liPosXMaxStart = liPosXMaxStart + liOver2;
            miBrdW = liPosXMaxStart - miBrdL;

            // Saves the values before ratio adaption, to be restored if the adapted box leaves the
            // grid; liNRows holds the saved left border.
            int liNRows = miBrdL; int liPosXMax = liPosXMaxStart;int liRimWL = miBrdW;int liRimWT = miBrdT;
            int liRimWH = miBrdH;int liRimL2 = liRimL;int liRimLD2 = liRimLD;
            if (viAdaptToRatio != (int)cCrosswordData.nFormat.NoFormat)
            {
                if (miBrdH < Math.Floor((double)miBrdW * lfRatio))
                {
                    int liDif = (int)Math.Floor((double)miBrdW * lfRatio) - miBrdH;
                    // Height growth is spread in thirds, since one more unit of both miRimL and
                    // miRimLD adds three rows. A remainder of 1 goes to miRimL and a remainder of
                    // 2 to miRimLD. Example: growth 7 gives remainder 1 and thirds 2, so miRimL
                    // grows by 3 and miRimLD by 2 (seven rows), and the top moves up 3.
                    int liLfd = liDif % 3; liDif = gV.DivFloor(liDif, 3);
                    if (liLfd == 1)
                        liRimL += 1;
                    else if (liLfd == 2)
                    {
                        liRimLD += 1; miBrdT -= 1;
                    }
                    liRimL += liDif; liRimLD += liDif;
                    miBrdT -= Convert.ToInt32(1.5 * liDif);
                    miBrdH = liRimL + 2 * liRimLD - 1;
                }
                else if (miBrdW < (int)Math.Floor((double)miBrdH / lfRatio))
                {
                    int liDif = (int)Math.Floor((double)miBrdH / lfRatio) - miBrdW;
                    miBrdL -= gV.HalfRound(liDif);
                    miBrdW += liDif;
                }
            }

            // If the box lies outside the field, it is reset to the size before the adaption
            if (miBrdL < 1 || miBrdL + miBrdW > lSys.miNCol || miBrdT < 1 || miBrdT + miBrdH > lSys.miNRow) 
            {
                miBrdL = liNRows;
                liPosXMaxStart = liPosXMax;
                miBrdW = liRimWL;
                miBrdT = liRimWT;
                miBrdH = liRimWH;
                liRimL = liRimL2;
                liRimLD = liRimLD2;
            }

            return new cOctagonRim(liRimL, liRimLD);
        }
        #endregion CalcBordersGetOctagon
        #region CalcBordersSetSquare
        /// <summary>
        /// Traces the four edges of the box; each corner is set twice.
        /// </summary>
        private void CalcBordersSetSquare(int viAdaptToRatio, bool vbShowInPreview, int viPreviewWidth = 0, int viPreviewHeight = 0)
        {
            for (int k = miBrdL; k <= miBrdL + miBrdW; k++)
            {
                CalcBordersSet(k, miBrdT, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                CalcBordersSet(k, miBrdT + miBrdH, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
            }
            for (int k = miBrdT; k <= miBrdT + miBrdH; k++)
            {
                CalcBordersSet(miBrdL, k, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                CalcBordersSet(miBrdL + miBrdW, k, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
            }
        }
        #endregion CalcBordersSetSquare
        #region CalcBordersSetHexagon
        /// <summary>
        /// Traces the hexagon: the top edge, the bottom edge shifted right by liMax − 1, and the
        /// vertical and slanted sides. FormatToFit also passes the cells one step inside each side.
        /// </summary>
        private void CalcBordersSetHexagon(int viAdaptToRatio, bool vbShowInPreview, int viPreviewWidth = 0, int viPreviewHeight = 0)
        {
            int liMax = gV.HalfRound(miBrdH) + 1; int liDim = miBrdW - liMax + 2;
            for (int i = 0; i < liDim; i++)
            {
                CalcBordersSet(miBrdL + i, miBrdT, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                CalcBordersSet(miBrdL + liMax - 1 + i, miBrdT + miBrdH, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
            }

            for (int i = 0; i < liMax; i++)
            {
                CalcBordersSet(miBrdL, miBrdT + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                CalcBordersSet(miBrdL + liDim - 1 + i, miBrdT + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);

                CalcBordersSet(miBrdL + i, miBrdT + liMax - 1 + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                CalcBordersSet(miBrdL + miBrdW, miBrdT + liMax - 1 + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);

                if (viAdaptToRatio == (int)cCrosswordData.nFormat.FormatToFit)
                {
                    CalcBordersSet(miBrdL + 1, miBrdT + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                    CalcBordersSet(miBrdL + liDim - 1 + i - 1, miBrdT + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);

                    CalcBordersSet(miBrdL + i + 1, miBrdT + liMax - 1 + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                    CalcBordersSet(miBrdL + miBrdW - 1, miBrdT + liMax - 1 + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                }
            }
        }
        #endregion CalcBordersSetHexagon
        #region CalcBordersSetOctagon
            /// <summary>
            /// Traces the octagon: the top and bottom edges between the corners, the vertical sides
            /// over miRimL rows and the four slanted corners over miRimLD rows. FormatToFit also
            /// passes the cells one step inside each side.
            /// </summary>
            private void CalcBordersSetOctagon(int viAdaptToRatio, bool vbShowInPreview, int viRimL, int viRimLD, int viPreviewWidth = 0, int viPreviewHeight = 0)
            {
                for (int i = viRimLD; i <= miBrdW - viRimLD; i++)
                {
                    CalcBordersSet(miBrdL + i, miBrdT, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                    CalcBordersSet(miBrdL + i, miBrdT + miBrdH, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                }

                for (int i = 0; i < viRimL; i++)
                {
                    CalcBordersSet(miBrdL, miBrdT + viRimLD + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                    CalcBordersSet(miBrdL + miBrdW, miBrdT + viRimLD + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);

                    if (viAdaptToRatio == (int)cCrosswordData.nFormat.FormatToFit)
                    {
                        CalcBordersSet(miBrdL + 1, miBrdT + viRimLD + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                        CalcBordersSet(miBrdL + miBrdW - 1, miBrdT + viRimLD + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                    }
                }

                for (int i = 0; i < viRimLD; i++)
                {
                    CalcBordersSet(miBrdL + viRimLD - i, miBrdT + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                    CalcBordersSet(miBrdL + miBrdW - viRimLD + i, miBrdT + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                    CalcBordersSet(miBrdL + viRimLD - i, miBrdT + miBrdH - i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                    CalcBordersSet(miBrdL + miBrdW - viRimLD + i, miBrdT + miBrdH - i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);

                    if (viAdaptToRatio == (int)cCrosswordData.nFormat.FormatToFit)
                    {
                        CalcBordersSet(miBrdL + viRimLD - i + 1, miBrdT + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                        CalcBordersSet(miBrdL + miBrdW - viRimLD + i - 1, miBrdT + i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                        CalcBordersSet(miBrdL + viRimLD - i + 1, miBrdT + miBrdH - i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                        CalcBordersSet(miBrdL + miBrdW - viRimLD + i - 1, miBrdT + miBrdH - i, viAdaptToRatio, vbShowInPreview, viPreviewWidth, viPreviewHeight);
                    }
                }
            }
        #endregion CalcBordersSetOctagon
        #region CalcBordersSet
        /// <summary>
        /// Passes the border cell (x, y) to the row containing it in each of the four systems,
        /// using the same row mapping as WriteWordChar, and adds a preview point when requested.
        /// </summary>
        private void CalcBordersSet(int viPosX, int viPosY, int viAdaptToRatio, bool vbShowInPreview, int viPreviewWidth = 0, int viPreviewHeight = 0)
        {
            mSys[(int)cDirections.LeftRight].mRow[viPosY].CalcBordersSet(viPosX, viAdaptToRatio);
            mSys[(int)cDirections.DownUp].mRow[viPosX].CalcBordersSet(viPosY, viAdaptToRatio);
            mSys[(int)cDirections.DUR].mRow[viPosY + miSIZE_X - viPosX].CalcBordersSet(viPosX, viAdaptToRatio);
            mSys[(int)cDirections.UDR].mRow[viPosY + viPosX - 1].CalcBordersSet(viPosX, viAdaptToRatio);

            if (vbShowInPreview && viPreviewWidth > 0)
            {
                int liMaxX = 2 * viPosX + gV.HalfFloor(viPreviewWidth - 2 * mSys[(int)cDirections.LeftRight].miNCol);
                int liMaxY = 2 * viPosY + gV.HalfFloor(viPreviewHeight - 2 * mSys[(int)cDirections.LeftRight].miNRow);
                if (miPolygons == 6)
                { liMaxX = liMaxX - (int)Math.Floor(viPosY - mSys[(int)cDirections.LeftRight].miNRow / 2d); }
                mPreview.AddPoint(new cCrossFieldPreview.cPoint(liMaxX, liMaxY));
            }
        }
        #endregion CalcBordersSet
        #region ClearFields
        /// <summary>
        /// Clears every system and the preview; with vbCalcBorders, the borders are also reset to
        /// the whole grid.
        /// </summary>
        private void ClearFields(bool vbCalcBorders)
        {
            for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            { mSys[i].ClearFields(vbCalcBorders, mbStyleSens); }

            if (vbCalcBorders)
                this.CalcBorders(
                (int)cCrosswordData.nFormat.FormatToFit, false, 0, 0);

            mPreview.Clear();
        }
        #endregion ClearFields
        #endregion Functions Calculation

        #region Load/Save
        /// <summary>
        /// Reads the older layer format: the box, per-system border data, then five layers, each
        /// stored as one string per row covering exactly that row's bordered cells, in the order
        /// solution, text, status, bridges, style.
        /// </summary>
        internal void LoadVT2(cInput vInput)
        {
            if (!gM.AssertTrue(true)) return;
            
            this.ClearFields(false);

            miSIZE_DIM = vInput.ReadInt();
            miBrdL = vInput.ReadInt();
            miBrdT = vInput.ReadInt();
            miBrdW = vInput.ReadInt();
            miBrdH = vInput.ReadInt();

            for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            { mSys[i].LoadVT2(vInput, miBrdT, miBrdH); }

            cCrossFieldSys lSys = mSys[(int)cDirections.LeftRight];
            for (int i = 0; i <= 4; i++)
            {
                for (int j = miBrdT; j <= miBrdT + miBrdH; j++)
                {
                  
                  cCrossFieldSysRow lRow = lSys.mRow[j];
                  string lsData = vInput.ReadStrAndRestore();
                  // A row string of the wrong length is reported and cut to the bordered width;
                  // any missing cells stay as they were.
                  if (lsData.Length != (lRow.miBrdMax - lRow.miBrdMin + 1))
                  {
                    gM.UnexpectedCase("");
                    lsData = gV.SecureLeft(lsData, Math.Max((lRow.miBrdMax - lRow.miBrdMin + 1), 0));
                  }

                  for (int k = 1; k <= lsData.Length; k++)
                  {
                    int liX = lRow.miBrdMin + k - 1;
                    switch (i)
                    {
                      case 0: SetFieldSolution(liX, j, lsData[k - 1]); break;
                      case 1: SetFieldText(liX, j, lsData[k - 1]); break;
                      case 2:
                        // A status code that fails to convert becomes Normal.
                        try
                        { SetFieldStatus(liX, j, (nStatus)gV.AscO(lsData[k - 1])); }
                        catch
                        { SetFieldStatus(liX, j, nStatus.Normal); }
                        break;
                      case 3: SetFieldBridges(liX, j, gV.AscO(lsData[k - 1])); break;
                      case 4: SetFieldStyle(liX, j, gV.AscO(lsData[k - 1])); break;
                    }
                  }
                }
            }

            // The coordinate pairs are read so that the fields after them are read from the right
            // place in the stream.
            short liCount = vInput.ReadSho();
            if (liCount > 0)
            {
                short lsCount;
                short[] liX = new short[liCount + 1];
                short[] liY = new short[liCount + 1];
                for (lsCount = 1; lsCount <= liCount; lsCount++)
                {
                    liX[lsCount] = vInput.ReadSho();
                    liY[lsCount] = vInput.ReadSho();
                }
            }

            miPolygons = vInput.ReadInt();
            for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            { mbDirec[i] = vInput.ReadBlnOfSho(); }
            mbStyleSens = vInput.ReadBlnOfSho();
            vInput.ReadInt(); // miYCount - No more necessary!
        }

        /// <summary>
        /// Reads the layout written by Save in the same order, so the two methods must change
        /// together. Speakers are rebuilt from vCAbfs.
        /// </summary>
        internal void Load(cDataReader vDrd, cCrossAbfs vCAbfs, gM.nTT veTrainType)
        {
            miPolygons = 4;
            this.ClearFields(false);

            mbFillField = vDrd.ReadBool();
            miFieldSizeX = vDrd.ReadInt32();
            miFieldSizeY = vDrd.ReadInt32();
            mbCapitals = vDrd.ReadBool();
            mbReverse = vDrd.ReadBool();
            mbStyleSens = vDrd.ReadBool();
            mbAllowTwins = vDrd.ReadBool();
            mbCutComma = vDrd.ReadBool();
            mfRatio = vDrd.ReadSingle();

            miPolygons = vDrd.ReadInt32();
            for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            {
                mbDirec[i] = vDrd.ReadBool();
            }
            // mbStyleSens is stored twice; the second value is the one kept.
            mbStyleSens = vDrd.ReadBool();

            miSIZE_DIM = vDrd.ReadInt32();
            miBrdL = vDrd.ReadInt32();
            miBrdT = vDrd.ReadInt32();
            miBrdW = vDrd.ReadInt32();
            miBrdH = vDrd.ReadInt32();

            for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            {
                mSys[i].LoadBorder(vDrd, miBrdT, miBrdH);
            }

            for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            {
                for (int j = miBrdT; j <= miBrdT + miBrdH; j++)
                {
                    // Each layer's row is loaded against the solution row of the same index.
                    mSys[i].mRow[j].LoadField(vDrd, mSys[(int)cDirections.LeftRight].mRow[j]);
                }
            }

            CalcSpeakers(vCAbfs, veTrainType);
        }

        /// <summary>
        /// Writes the options, the shape, the box and the four layers, covering only the rows of
        /// the box.
        /// </summary>
        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(mbFillField);
            vDwr.Write(miFieldSizeX);
            vDwr.Write(miFieldSizeY);
            vDwr.Write(mbCapitals);
            vDwr.Write(mbReverse);
            vDwr.Write(mbStyleSens);
            vDwr.Write(mbAllowTwins);
            vDwr.Write(mbCutComma);
            vDwr.Write(mfRatio);

            vDwr.Write(miPolygons);
            for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            { vDwr.Write(mbDirec[i]); }

            vDwr.Write(mbStyleSens);
            vDwr.Write(miSIZE_DIM);
            vDwr.Write(miBrdL);
            vDwr.Write(miBrdT);
            vDwr.Write(miBrdW);
            vDwr.Write(miBrdH);

            for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            { mSys[i].SaveBorder(vDwr, miBrdT, miBrdH); }

            for (int i = (int)cDirections.LeftRight; i <= (int)cDirections.UDR; i++)
            {
                for (int j = miBrdT; j <= miBrdT + miBrdH; j++)
                {
                    mSys[i].mRow[j].SaveField(vDwr, mSys[(int)cDirections.LeftRight].mRow[j]);
                }
            }
        }
        #endregion Load/Save

      #region Bridges
        /// <summary>
        /// Writes a word's bridges into the UDR layer, from either the saved best position (the C
        /// fields) or the current position.
        /// </summary>
        internal void WriteBridge(cCrossAbf vCAbf, bool vbUseCPos)
        {
            if (vbUseCPos)
            { mSys[(int)cDirections.UDR].WriteBridge(vCAbf.miCPosX, vCAbf.miCPosY, vCAbf.miCdx, vCAbf.miCdy, vCAbf.miCLen); }
            else
            { mSys[(int)cDirections.UDR].WriteBridge(vCAbf.miPosX, vCAbf.miPosY, vCAbf.miDx, vCAbf.miDy, vCAbf.miLen); }
        }
      #endregion Bridges

      #region Misc Functions
        internal bool PositionIsValid(cCrossPos vPos)
        { return this.PositionIsValid(vPos.X, vPos.Y); }

        /// <summary>
        /// A position is valid when its row exists and its column lies between that row's borders.
        /// </summary>
        internal bool PositionIsValid(int viPosX, int viPosY)
        {
            if (viPosY < 1 || viPosY > mSys[(int)cDirections.LeftRight].miNRow) 
                return false;
            if (viPosX < mSys[(int)cDirections.LeftRight].mRow[viPosY].miBrdMin || viPosX > mSys[(int)cDirections.LeftRight].mRow[viPosY].miBrdMax) 
                return false;

            return true;
        }

        /// <summary>
        /// The shorter grid side minus two, i.e. 198, leaving room for a block at each end.
        /// </summary>
        internal static int MaxWordLen()
        {
            return Math.Min(cCrossField.miSIZE_X, cCrossField.miSIZE_Y) - 2;
        }

        internal bool ContainsEastAsianChars
        {
            get
            {
                for (int i = 1; i <= mSys[0].miNRow; i++)
                {
                    if (mSys[(int)cDirections.LeftRight].mRow[i].ContainsEastAsianChars)
                    { return true; }
                }
                return false;
            }
        }

        // Write and read fields in the arrays
        internal char GetFieldSolution(cCrossPos vPos)
        { return mSys[(int)cDirections.LeftRight].mRow[vPos.Y].maCw[vPos.X]; }

        internal void SetFieldSolution(cCrossPos vPos, char vaValue)
        { mSys[(int)cDirections.LeftRight].mRow[vPos.Y].maCw[vPos.X] = vaValue; }

        internal char GetFieldSolution(int viPosX, int viPosY)
        { return mSys[(int)cDirections.LeftRight].mRow[viPosY].maCw[viPosX]; }

        internal void SetFieldSolution(int viPosX, int viPosY, char vaValue)
        { mSys[(int)cDirections.LeftRight].mRow[viPosY].maCw[viPosX] = vaValue; }

        #region Text
        /// <summary>
        /// After Calculate the user text lives in the DownUp layer, indexed by row y and column x
        /// like the solution.
        /// </summary>
        internal char GetFieldText(cCrossPos vPos)
        { return mSys[(int)cDirections.DownUp].mRow[vPos.Y].maCw[vPos.X]; }

        internal void SetFieldText(cCrossPos vPos, char vaValue)
        { mSys[(int)cDirections.DownUp].mRow[vPos.Y].maCw[vPos.X] = vaValue; }

        internal char GetFieldText(int viPosX, int viPosY)
        { return mSys[(int)cDirections.DownUp].mRow[viPosY].maCw[viPosX]; }

        internal void SetFieldText(int viPosX, int viPosY, char vaValue)
        { mSys[(int)cDirections.DownUp].mRow[viPosY].maCw[viPosX] = vaValue; }
        #endregion Text
        #region Style
        /// <summary>
        /// Styles live in the DUR layer.
        /// </summary>
        internal int GetFieldStyle(cCrossPos vPos)
        { return this.GetFieldStyle(vPos.X, vPos.Y); }

        internal void SetFieldStyle(cCrossPos vPos, int viValue)
        { this.SetFieldStyle(vPos.X, vPos.Y, viValue); }

        /// <summary>
        /// Blocks and unstyled cells report style 0; any other value is the style code itself.
        /// </summary>
        internal int GetFieldStyle(int viPosX, int viPosY)
        {
            if (mSys[(int)cDirections.DUR].mRow[viPosY].maCw[viPosX] == maSTYLE_BLOCK || mSys[(int)cDirections.DUR].mRow[viPosY].maCw[viPosX] == maSTYLE_EMPTY)
            { return 0; }
            else
            { return mSys[(int)cDirections.DUR].mRow[viPosY].maCw[viPosX]; }
        }

        internal void SetFieldStyle(int viPosX, int viPosY, int viValue)
        { mSys[(int)cDirections.DUR].mRow[viPosY].maCw[viPosX] = (char)viValue; }
        #endregion Style

        #region Bridges
        /// <summary>
        /// Bridges use the low byte of the UDR-layer cell.
        /// </summary>
        internal int GetFieldBridges(int viPosX, int viPosY)
        { return (mSys[(int)cDirections.UDR].mRow[viPosY].maCw[viPosX] & cCrossField.miFIELD_BRIDGES); }

        /// <summary>
        /// Replaces only the bridge byte; the status bits above it stay.
        /// </summary>
        internal void SetFieldBridges(int viPosX, int viPosY, int viValue)
        {
            cCrossFieldSysRow lRow = mSys[(int)cDirections.UDR].mRow[viPosY];
            lRow.maCw[viPosX] = (char)((lRow.maCw[viPosX] & cCrossField.miFIELD_NO_BRIDGES) | viValue);
        }
        #endregion Bridges
        #region Status
        internal nStatus GetFieldStatus(cCrossPos vPos)
        { return this.GetFieldStatus(vPos.X, vPos.Y); }

        internal void SetFieldStatus(cCrossPos vPos, nStatus veValue)
        { this.SetFieldStatus(vPos.X, vPos.Y, veValue); }

        /// <summary>
        /// Reads bits 8 and 9; a cell with neither bit set also reports Normal.
        /// </summary>
        internal nStatus GetFieldStatus(int viPosX, int viPosY)
        {
            switch (
                (mSys[(int)cDirections.UDR].mRow[viPosY].maCw[viPosX] & cCrossField.miFIELD_STATUS))
            {
                case miFIELD_STATUS_NORMAL: return cCrossField.nStatus.Normal;
                case miFIELD_STATUS_HIGHLIGHT: return cCrossField.nStatus.Highlight;
                case miFIELD_STATUS_CURSOR: return cCrossField.nStatus.Cursor;
                default: return cCrossField.nStatus.Normal;
            }
        }

        internal void SetFieldStatus(int viPosX, int viPosY, nStatus veValue)
        {
            cCrossFieldSysRow lRow = mSys[(int)cDirections.UDR].mRow[viPosY];
            switch (veValue)
            {
                case nStatus.Normal:
                    lRow.maCw[viPosX] = (char)((lRow.maCw[viPosX] & cCrossField.miFIELD_NO_STATUS) | miFIELD_STATUS_NORMAL); break;
                case nStatus.Highlight:
                    lRow.maCw[viPosX] = (char)((lRow.maCw[viPosX] & cCrossField.miFIELD_NO_STATUS) | miFIELD_STATUS_HIGHLIGHT); break;
                case nStatus.Cursor:
                    lRow.maCw[viPosX] = (char)((lRow.maCw[viPosX] & cCrossField.miFIELD_NO_STATUS) | miFIELD_STATUS_CURSOR); break;
            }
        }
        #endregion Status
        #region Symbolics

        internal static char FieldCharBlock { get { return maFIELD_BLOCK; } }
        internal static char FieldCharEmpty { get { return maFIELD_EMPTY; } }
        internal static char FieldCharSpace { get { return maFIELD_SPACE; } }

        #endregion Symbolics
        #region ClearBridges
        /// <summary>
        /// Resets the bridge byte of every bordered cell and keeps the status bits.
        /// </summary>
        internal void ClearBridges()
        {
          for (int i = this.miBrdT; i <= miBrdT + miBrdH; i++) 
          {
            for (int j = this.mSys[(int)cDirections.LeftRight].mRow[i].miBrdMin; j <= this.mSys[(int)cDirections.LeftRight].mRow[i].miBrdMax; j++)
            {
              SetFieldBridges(j, i, 0);
            }
          }
        }
        #endregion ClearBridges

      #region Solving
        /// <summary>
        /// Share of letter cells the user has filled: cells that are not block, empty or space,
        /// counted in the user layer against the solution layer within the borders. Example: 30 of
        /// 40 gives 0.75; a solution with no letters gives 0.
        /// </summary>
        internal double Progress1()
        {
            int liNSol = 0, liNUser = 0;
            for (int i = miBrdT; i <= miBrdT + miBrdH; i++)
            {
              for (int j = mSys[(int)cDirections.LeftRight].mRow[i].miBrdMin; j <= mSys[(int)cDirections.LeftRight].mRow[i].miBrdMax; j++)
              {
                if (GetFieldSolution(j, i) != maFIELD_BLOCK && GetFieldSolution(j, i) != maFIELD_EMPTY &&
                  GetFieldSolution(j, i) != maFIELD_SPACE)
                { liNSol += 1; }

                if (GetFieldText(j, i) != maFIELD_BLOCK && GetFieldText(j, i) != maFIELD_EMPTY &&
                  GetFieldText(j, i) != maFIELD_SPACE)
                { liNUser += 1; }
              }
            }

            if (liNSol > 0)
            { return ((double)liNUser / (double)liNSol); }
            else
            { return 0; }
        }

        /// <summary>
        /// Counts space cells in both the solution and user layers and returns true when the user
        /// layer has more of them.
        /// </summary>
        internal bool HasUnansweredCells()
        {
            int liNSol = 0, liNUser = 0;
            for (int i = miBrdT; i <= miBrdT + miBrdH; i++)
            {
              for (int j = mSys[(int)cDirections.LeftRight].mRow[i].miBrdMin; j <= mSys[(int)cDirections.LeftRight].mRow[i].miBrdMax; j++)
              {
              
                    if (GetFieldSolution(j, i) == maFIELD_SPACE)
                    { liNSol += 1; }
                    
                    if (GetFieldText(j, i) == maFIELD_SPACE)
                    { liNUser += 1; }
                }
            }
            return liNUser > liNSol;
        }

        /// <summary>
        /// Scans the user layer from the cell after the start, row by row within the borders,
        /// wrapping from the bottom row back to the top, for the first cell equal to vaChar. It
        /// stops on a hit, after wrapping twice, or on reaching the start again, which is thus
        /// checked last. Returns (0, 0) when nothing is found.
        /// </summary>
        internal cCrossPos FindNextChar(char vaChar, int viStartPosX, int viStartPosY)
        {
            cCrossFieldSys lSys = mSys[(int)cDirections.LeftRight];
            if (mbCapitals) vaChar = char.ToUpper(vaChar);

            // The start is clamped into the box first, so a start outside it still begins inside.
            int liCWPosY = gV.MinMaxInt(viStartPosY, miBrdT, miBrdT + miBrdH);
            cCrossFieldSysRow lRow = lSys.mRow[liCWPosY];
            int liCWPosX = gV.MinMaxInt(viStartPosX, lRow.miBrdMin, lRow.miBrdMax);

            int liSearchCount = 0;    // How many borders did the search pass?
            int liFoundCWPosX = 0, liFoundCWPosY = 0; // The result of the search.
            do // --go all the array and test whether a position in it fits.
            {
                liCWPosX += 1;

                // Border reset
                if (liCWPosX > lRow.miBrdMax)
                {
                    liCWPosY += 1;
                    if (liCWPosY > miBrdT + miBrdH) { liCWPosY = miBrdT; liSearchCount++; }

                    lRow = lSys.mRow[liCWPosY];
                    liCWPosX = lRow.miBrdMin;
                }
                if (GetFieldText(liCWPosX, liCWPosY) == vaChar)// --Position found, --Process stop.
                {
                    liFoundCWPosX = liCWPosX;
                    liFoundCWPosY = liCWPosY;
                    break;
                }
            }
            while (!(liSearchCount == 2 || (liCWPosX == viStartPosX && liCWPosY == viStartPosY)));

            return new cCrossPos(liFoundCWPosX, liFoundCWPosY);
        }

        /// <summary>
        /// Top row of the box, at that row's left border.
        /// </summary>
        internal void PositionTopLeft(cCrossPos vPos)
        {
            vPos.Y = this.miBrdT;
            vPos.X = this.mSys[(int)cDirections.LeftRight].mRow[this.miBrdT].miBrdMin;
        }

        /// <summary>
        /// Moves to the next bordered cell, or to the first cell of the next row at a row end.
        /// Returns true when it cannot move (an invalid position or the last cell of the box) and
        /// false after a move. Example: at the end of row 5 it goes to row 6's left border.
        /// </summary>
        internal bool PositionAdvance(cCrossPos vPos)
        {
            if (PositionIsValid(vPos))
            {
                if (vPos.X < this.mSys[(int)cDirections.LeftRight].mRow[vPos.Y].miBrdMax)
                { vPos.X += 1; return false; }
                else if (vPos.Y < miBrdT + miBrdH)
                {
                    vPos.Y += 1;
                    vPos.X = this.mSys[(int)cDirections.LeftRight].mRow[vPos.Y].miBrdMin;
                    return false;
                }
            }
            return true;
        }
        #endregion Solving

        #region Speaker
        internal int SpeakerCount { get { return this.mSpeakers.Count; } }
        internal IEnumerable<cCrossFieldSpeaker> Speakers { get { return this.mSpeakers; } }

        /// <summary>
        /// Returns null for an index out of range, so the position overloads give null when
        /// SpeakerIndex returns -1.
        /// </summary>
        private cCrossFieldSpeaker Speaker(int vjISpeaker)
        {
            if (vjISpeaker >= 0 && vjISpeaker < this.mSpeakers.Count)
                return this.mSpeakers[vjISpeaker];

            return null;
        }

        internal bool HasSpeakerAt(cCrossPos vPos)
        {
            return this.SpeakerIndex(vPos.X, vPos.Y) >= 0;
        }

        internal cCrossFieldSpeaker Speaker(cCrossPos vPos)
        { return this.Speaker(this.SpeakerIndex(vPos.X, vPos.Y)); }

        internal cCrossFieldSpeaker Speaker(int viPosX, int viPosY)
        { return this.Speaker(this.SpeakerIndex(viPosX, viPosY)); }

        /// <summary>
        /// Linear search; returns -1 when no speaker sits at that cell.
        /// </summary>
        internal int SpeakerIndex(int viPosX, int viPosY)
        {
            for (int i = 0; i < this.mSpeakers.Count; i++)
            {
                if (this.mSpeakers[i].miPosX == viPosX && this.mSpeakers[i].miPosY == viPosY)
                { return i; }
            }
            return -1;
        }

        #endregion Speaker
        #endregion Misc Functions
    }
}
#pragma warning restore IDE1006 // Naming Styles
#endregion Class
