/*
 * Holds the unit options for each train type and maps them to and from the base class's slot
 * arrays: bools in mbX, shorts in mhX, ints in miX and the category match text in msX.
 * ReadFromArrays and WriteToArrays use one shared slot layout, and the sizes passed to the base
 * constructor must cover it. SetPrefs fills every field with a default and then marks the object
 * active; SetPrefs2 starts from SetPrefs and changes only the content per train type and the learn
 * mixing. Options that exist once per puzzle are kept in two-element arrays and are reached
 * through PuzzleIndex.
 */
using System;

namespace Vok.Core.Training
{
    /// <summary>
    /// Unit options shared by both contents of a train type: the content chosen per train type and
    /// the settings of view, super, train (gaps), connect, multiple choice and the two puzzles.
    /// Kept per act, vocabulary file, user and in the training defaults; uUnit copies the first
    /// active one. A new object is inactive until SetPrefs or a load makes it active.
    /// </summary>
    public class cUnitOptOnce : cOpt
    {
        /// <summary>
        /// Passed to SetPrefs2, where VerbTables turns off mixing for learning.
        /// </summary>
        public enum nSpecialVF
        {
            None = 0,
            VerbTables = 1
        }

        /// <summary>
        /// One slot per gM.nTT value from 0 through Type; meCont uses this size, and so do the mhX
        /// slots from 22 onward that store it.
        /// </summary>
        private const int miTT_COUNT = (int)gM.nTT.Type + 1;
        private const int miGAP_PERC_COUNT = 3;
        private const int miSUPER_TIME_COUNT = 6;

        /// <summary>
        /// Indexed by (int)gM.nTT and stored in mhX as shorts.
        /// </summary>
        public gM.nAbfCont[] meCont = new gM.nAbfCont[miTT_COUNT];
        public short mhUkus;
        public bool mbMixAbfLearn;
        public bool mbMixAbfExam;
        public short mhViewPairs;
        public bool mbSuperKeepQu;
        /// <summary>
        /// In hundredths of a second, one per cUnitOpt.nSuperTimeType.
        /// </summary>
        public short[] mhSuperTime = new short[miSUPER_TIME_COUNT];
        /// <summary>
        /// Shares of gaps answered by keyboard, short choice and long choice.
        /// </summary>
        public short[] mhGapPerc = new short[miGAP_PERC_COUNT];
        public bool mbGapFixAltNumUse;
        public bool mbGapAddWrongUse;
        public bool mbGapMisGenUse;
        public bool mbGapMisGenIfNec;
        public short mhGapFixAltNum;
        public short mhGapAddWrong;
        /// <summary>
        /// Connect settings indexed by gM.nAbfCont.
        /// </summary>
        public bool[] mbConOnlyOne = new bool[2];
        public short[] mhConPairs = new short[2];
        public short[] mhConWrongL = new short[2];
        public short[] mhConWrongR = new short[2];
        public bool mbConAltWrong;
        public bool mbConAltMisGen;
        public bool mbConAltOtherEntries;
        public bool mbConAltThisUnit_OLD;
        public bool mbConAltIfNec;
        public bool mbMcAltWrong;
        public bool mbMcAltMisGen;
        public bool mbMcAltOtherEntries;
        public bool mbMcAltThisUnit_OLD;
        public bool mbMcAltIfNec;
        /// <summary>
        /// Indexed by gM.nAbfCont.
        /// </summary>
        public short[] mhMCnAlt = new short[2];
        public VF.cVFTableList mMcCatMatch = new VF.cVFTableList();
        /// <summary>
        /// Puzzle settings indexed by PuzzleIndex: 0 crossword, 1 search puzzle.
        /// </summary>
        public Puzzle.cCrossField.nType[] mePuzzleFieldForm = new Puzzle.cCrossField.nType[2];
        public int[] miPuzzleFieldSizeX = new int[2];
        public int[] miPuzzleFieldSizeY = new int[2];
        public bool[] mbPuzzleUseAll = new bool[2];
        public bool[] mbPuzzleCapitals = new bool[2];
        public bool[] mbPuzzleReverse = new bool[2];
        public bool[] mbPuzzleStyleSens = new bool[2];
        public bool[] mbPuzzleAllowTwins = new bool[2];
        public bool[] mbPuzzleCutComma = new bool[2];

        /// <summary>
        /// 31 bools, 32 shorts (the last 11 hold meCont), 6 ints and 1 string, in the slots used
        /// by ReadFromArrays and WriteToArrays.
        /// </summary>
        public cUnitOptOnce()
            : base(cOpt.nSepLevel_OLD.L2, 31, 0, 21 + miTT_COUNT, 6, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0,
                cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3, false)
        {
        }

        /// <summary>
        /// This class holds no child objects that need setting up.
        /// </summary>
        protected override void SetObjects()
        {
        }

        /// <summary>
        /// Must mirror WriteToArrays slot for slot, so a moved or added slot has to change both
        /// methods and the counts passed to the base constructor. Index 0 of each array is not used
        /// here.
        /// </summary>
        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
        {
            // Bool layout: slots 1 to 16 hold single flags, 17 to 30 hold the pairs and 31 holds
            // mbConAltIfNec.
            mbMixAbfLearn = mbX[1]; mbMixAbfExam = mbX[2]; mbSuperKeepQu = mbX[3];
            mbGapFixAltNumUse = mbX[4]; mbGapAddWrongUse = mbX[5]; mbGapMisGenUse = mbX[6]; mbGapMisGenIfNec = mbX[7];
            mbConAltWrong = mbX[8]; mbConAltMisGen = mbX[9]; mbConAltOtherEntries = mbX[10]; mbConAltThisUnit_OLD = mbX[11];
            mbMcAltWrong = mbX[12]; mbMcAltMisGen = mbX[13]; mbMcAltOtherEntries = mbX[14]; mbMcAltThisUnit_OLD = mbX[15];
            mbMcAltIfNec = mbX[16]; mbConAltIfNec = mbX[31];
            // Each pair takes two neighbouring slots: for i = 0 mbConOnlyOne reads mbX[17], and
            // for i = 1 it reads mbX[18]. In the same way the shorts fill 14 to 21 and the ints
            // fill 1 to 6.
            for (int i = 0; i < 2; i++)
            {
                mbConOnlyOne[i] = mbX[17 + i];
                mbPuzzleUseAll[i] = mbX[19 + i];
                mbPuzzleCapitals[i] = mbX[21 + i];
                mbPuzzleReverse[i] = mbX[23 + i];
                mbPuzzleStyleSens[i] = mbX[25 + i];
                mbPuzzleAllowTwins[i] = mbX[27 + i];
                mbPuzzleCutComma[i] = mbX[29 + i];
                mhConPairs[i] = mhX[14 + i];
                mhConWrongL[i] = mhX[16 + i];
                mhConWrongR[i] = mhX[18 + i];
                mhMCnAlt[i] = mhX[20 + i];
                mePuzzleFieldForm[i] = (Puzzle.cCrossField.nType)miX[1 + i];
                miPuzzleFieldSizeX[i] = miX[3 + i];
                miPuzzleFieldSizeY[i] = miX[5 + i];
            }
            // Short layout: 1 and 2 are single values, 3 to 8 super times, 9 to 11 gap shares, 12
            // and 13 gap counts, 14 to 21 the pairs and 22 onward meCont.
            mhUkus = mhX[1]; mhViewPairs = mhX[2];
            for (int i = 0; i < miSUPER_TIME_COUNT; i++) { mhSuperTime[i] = mhX[3 + i]; }
            for (int i = 0; i < miGAP_PERC_COUNT; i++) { mhGapPerc[i] = mhX[9 + i]; }
            mhGapFixAltNum = mhX[12]; mhGapAddWrong = mhX[13];
            // Each train type's content comes back from its short by a cast to gM.nAbfCont.
            for (int i = 0; i < miTT_COUNT; i++) { meCont[i] = (gM.nAbfCont)mhX[22 + i]; }
            // Files older than miREQ_VERSION_OBJECTS store the category match in the old text form.
            if (viFileVersion < miREQ_VERSION_OBJECTS)
            {
                mMcCatMatch = VF.cVFTableList.FromVT4CatMatch(msX[1]);
            }
            else
            {
                // Newer files parse the stored text with ";" as the separator, and the file
                // version is passed along.
                mMcCatMatch = new VF.cVFTableList(msX[1], viFileVersion, ";");
            }
        }

        /// <summary>
        /// Writes the same slots that ReadFromArrays reads, so a save followed by a load returns
        /// the same field values.
        /// </summary>
        protected override void WriteToArrays()
        {
            mbX[1] = mbMixAbfLearn; mbX[2] = mbMixAbfExam; mbX[3] = mbSuperKeepQu;
            mbX[4] = mbGapFixAltNumUse; mbX[5] = mbGapAddWrongUse; mbX[6] = mbGapMisGenUse; mbX[7] = mbGapMisGenIfNec;
            mbX[8] = mbConAltWrong; mbX[9] = mbConAltMisGen; mbX[10] = mbConAltOtherEntries; mbX[11] = mbConAltThisUnit_OLD;
            mbX[12] = mbMcAltWrong; mbX[13] = mbMcAltMisGen; mbX[14] = mbMcAltOtherEntries; mbX[15] = mbMcAltThisUnit_OLD;
            mbX[16] = mbMcAltIfNec; mbX[31] = mbConAltIfNec;
            for (int i = 0; i < 2; i++)
            {
                mbX[17 + i] = mbConOnlyOne[i];
                mbX[19 + i] = mbPuzzleUseAll[i];
                mbX[21 + i] = mbPuzzleCapitals[i];
                mbX[23 + i] = mbPuzzleReverse[i];
                mbX[25 + i] = mbPuzzleStyleSens[i];
                mbX[27 + i] = mbPuzzleAllowTwins[i];
                mbX[29 + i] = mbPuzzleCutComma[i];
                mhX[14 + i] = mhConPairs[i];
                mhX[16 + i] = mhConWrongL[i];
                mhX[18 + i] = mhConWrongR[i];
                mhX[20 + i] = mhMCnAlt[i];
                miX[1 + i] = (int)mePuzzleFieldForm[i];
                miX[3 + i] = miPuzzleFieldSizeX[i];
                miX[5 + i] = miPuzzleFieldSizeY[i];
            }
            mhX[1] = mhUkus; mhX[2] = mhViewPairs;
            for (int i = 0; i < miSUPER_TIME_COUNT; i++) { mhX[3 + i] = mhSuperTime[i]; }
            for (int i = 0; i < miGAP_PERC_COUNT; i++) { mhX[9 + i] = mhGapPerc[i]; }
            mhX[12] = mhGapFixAltNum; mhX[13] = mhGapAddWrong;
            // The enum goes back to its short value, which ReadFromArrays casts back to
            // gM.nAbfCont.
            for (int i = 0; i < miTT_COUNT; i++) { mhX[22 + i] = (short)meCont[i]; }
            msX[1] = mMcCatMatch.ToText;
        }

        /// <summary>
        /// Sets every field, so the result does not depend on an earlier load. IsActive is set
        /// last.
        /// </summary>
        public override void SetPrefs()
        {
            for (int i = 0; i < miTT_COUNT; i++) { meCont[i] = gM.nAbfCont.Translation; }
            mhUkus = 0;
            mbMixAbfLearn = true;
            mbMixAbfExam = true;
            mhViewPairs = 4;
            mbSuperKeepQu = false;
            // 0.0, 0.5, 1.0, 1.5, 2.0, 3.0 sec
            short[] hSuperTime = { 0, 50, 100, 150, 200, 300 };
            // Copies into the existing array instead of replacing it, so any other reference to
            // mhSuperTime sees the new values.
            Array.Copy(hSuperTime, mhSuperTime, miSUPER_TIME_COUNT);
            // By default every gap is answered by keyboard and neither choice form is used.
            mhGapPerc[0] = 100; mhGapPerc[1] = 0; mhGapPerc[2] = 0;
            mbGapFixAltNumUse = false; mbGapAddWrongUse = false;
            mbGapMisGenUse = false; mbGapMisGenIfNec = false;
            mhGapFixAltNum = 3; mhGapAddWrong = 1;
            for (int i = 0; i < 2; i++)
            {
                mbConOnlyOne[i] = false;
                mhConPairs[i] = 5;
                mhConWrongL[i] = 0;
                mhConWrongR[i] = 0;
                mhMCnAlt[i] = 4;
                mePuzzleFieldForm[i] = Puzzle.cCrossField.nType.Square;
                miPuzzleFieldSizeX[i] = 15;
                miPuzzleFieldSizeY[i] = 15;
                mbPuzzleUseAll[i] = false;
                mbPuzzleCapitals[i] = true;
                mbPuzzleReverse[i] = false;
                mbPuzzleStyleSens[i] = false;
                mbPuzzleAllowTwins[i] = false;
                mbPuzzleCutComma[i] = true;
            }
            mbConAltWrong = true; mbConAltMisGen = false; mbConAltOtherEntries = true; mbConAltThisUnit_OLD = false;
            mbMcAltWrong = true; mbMcAltMisGen = false; mbMcAltOtherEntries = true; mbMcAltThisUnit_OLD = false;
            mbMcAltIfNec = false; mbConAltIfNec = false;
            // A fresh, empty list replaces any category match that was loaded before.
            mMcCatMatch = new VF.cVFTableList();
            IsActive = true;
        }

        /// <summary>
        /// Forwards to SetPrefs, so the defaults and the activation are the same.
        /// </summary>
        public void SetPrefsPublic()
        {
            SetPrefs();
        }

        /// <summary>
        /// Preferences for a file whose entries are trained as forms (or as translations), and for
        /// verb tables, whose entries stay in table order.
        /// </summary>
        internal void SetPrefs2(bool vbForForms, nSpecialVF veSpecialVF)
        {
            // SetPrefs runs first, so every other field gets its default and the object becomes
            // active. The loop below then replaces the Translation content that SetPrefs set.
            SetPrefs();
            for (int i = 0; i < miTT_COUNT; i++)
            {
                // Example: SetPrefs2(true, nSpecialVF.VerbTables) gives FormOrGap for every train
                // type and sets mbMixAbfLearn to false, while mbMixAbfExam keeps its default of
                // true. With false and None the result is the same as SetPrefs.
                meCont[i] = vbForForms ? gM.nAbfCont.FormOrGap : gM.nAbfCont.Translation;
            }
            if (veSpecialVF == nSpecialVF.VerbTables)
            {
                mbMixAbfLearn = false;
            }
        }

        /// <summary>
        /// No upgrade step is done here; older category-match text is handled in ReadFromArrays.
        /// </summary>
        protected override void UpgradeFrom(int viFileVersion)
        {
        }

        internal void CopyFrom(cUnitOptOnce vSource, cUI vUI)
        {
            base.CopyFrom(vSource);
        }

        /// <summary>
        /// The puzzle slot of a train type: 0 for the crossword, 1 for the search puzzle.
        /// </summary>
        public static int PuzzleIndex(gM.nTT veTrainType)
        {
            // Only Cross maps to 0. Every other train type, including those that are not puzzles,
            // maps to slot 1.
            return veTrainType == gM.nTT.Cross ? 0 : 1;
        }

        /// <summary>
        /// This helper and the two after it read their per-puzzle array at the slot that
        /// PuzzleIndex gives.
        /// </summary>
        internal bool PuzzleUseAll(gM.nTT veTrainType)
        {
            return mbPuzzleUseAll[PuzzleIndex(veTrainType)];
        }

        internal bool PuzzleReverse(gM.nTT veTrainType)
        {
            return mbPuzzleReverse[PuzzleIndex(veTrainType)];
        }

        internal Puzzle.cCrossField.nType PuzzleFieldForm(gM.nTT veTrainType)
        {
            return mePuzzleFieldForm[PuzzleIndex(veTrainType)];
        }

        /// <summary>
        /// The answer follows whichever list the last load or SetPrefs put into mMcCatMatch.
        /// </summary>
        public bool IsCatActiveInCatMatch(string vsCat)
        {
            return mMcCatMatch.Contains(vsCat);
        }
    }
}
