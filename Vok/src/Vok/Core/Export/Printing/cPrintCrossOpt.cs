/*
 * Holds the print settings for a crossword or search puzzle as public fields, which
 * cPrintCrossField reads while it draws. WriteToArrays copies each field into its slot of the base
 * class arrays mbX, miX, mfX and msX, and ReadFromArrays copies them back from the same slots. The
 * constructor runs SetPrefs, so a new instance starts with the defaults. OrientationChanged must
 * be called after mbLandscape changes, because the page size is not derived anywhere else.
 */
namespace Vok.Core.Export.Printing
{
    /// <summary>
    /// Options for printing a crossword or search puzzle: the size of the field (or the whole
    /// page, with mbMaximum), what its squares show and how they are drawn, the font, columns and
    /// row distance of the question list, the page margins and the orientation. The page size
    /// follows the orientation (A4).
    /// </summary>
    public class cPrintCrossOpt : cOpt
    {
        /// <summary>
        /// A4 sides in cm, from which OrientationChanged picks the page width and height.
        /// </summary>
        private const float mfA4_SHORT_cm = 21f;
        private const float mfA4_LONG_cm = 29.7f;

        public bool mbMaximum;
        public bool mbLine;
        public bool mbLandscape;
        /// <summary>
        /// Choice indices read by cPrintCrossField.CellLook: miContent 0 prints no letters, 1
        /// correct entries, 2 all entries, 3 the solution. For miBlacks and miNumFields, a value
        /// that has no case there leaves the cell unframed and unhatched.
        /// </summary>
        public int miContent;
        public int miBlacks;
        public int miNumFields;
        public int miSearchLetters;
        public int miSearchMarks;
        /// <summary>
        /// Indexes the hatch distance table of cPrintCrossField after being clamped to 0..3 there,
        /// so 0 gives the widest spacing.
        /// </summary>
        public int miHatchLines;
        public int miSearchText;
        public int miCols;
        public float mfWidth_cm;
        public float mfHeight_cm;
        /// <summary>
        /// Line widths in 1/100 inch. A value of 0 turns that drawing step off. The solid border is
        /// drawn at twice this width around every cell and then covered inside, so the default 4
        /// leaves 4/100 inch outside the field.
        /// </summary>
        public float mfBorderSolid;
        public float mfBorderSoft;
        public float mfHatch;
        public float mfFontSize;
        public float mfRowDist_cm;
        public float mfBrdLeft_cm;
        public float mfBrdRight_cm;
        public float mfBrdTop_cm;
        public float mfBrdBottom_cm;
        /// <summary>
        /// Page size in cm for the sketch. ReadFromArrays restores the stored values without
        /// recomputing them from mbLandscape.
        /// </summary>
        public float mfPageWidth_cm;
        public float mfPageHeight_cm;
        public string msFileDescription;

        public cPrintCrossOpt() : base(nSepLevel_OLD.L2, 3, 0, 0, 8, 0, 0, 13, 0, 0, 0, 0, 1, 0, 0, nLoadPreparation.SetPrefs, gM.nVersion.V3, true)
        {
            SetPrefs();
        }

        protected override void SetObjects()
        {
        }

        public override void SetPrefs()
        {
            mbMaximum = true;
            mbLine = true;
            mbLandscape = false;
            miContent = 0;
            miBlacks = 0;
            miNumFields = 0;
            miSearchLetters = 0;
            miSearchMarks = 0;
            miHatchLines = 0;
            miSearchText = 0;
            miCols = 2;
            // The defaults agree with OrientationChanged for portrait with mbMaximum: 21 - 1.5 -
            // 1.5 = 18 and 29.7 - 1.5 - 1.5 = 26.7.
            mfWidth_cm = 18f;
            mfHeight_cm = 26.7f;
            mfBorderSolid = 4f;
            mfBorderSoft = 1f;
            mfHatch = 1f;
            mfFontSize = 10f;
            mfRowDist_cm = 0.1f;
            mfBrdLeft_cm = 1.5f;
            mfBrdRight_cm = 1.5f;
            mfBrdTop_cm = 1.5f;
            mfBrdBottom_cm = 1.5f;
            mfPageWidth_cm = 21f;
            mfPageHeight_cm = 29.7f;
            msFileDescription = "";
        }

        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
        {
            // Slots start at 1 and must match WriteToArrays one for one, so a new field has to be
            // added to both methods at the same index.
            mbMaximum = mbX[1];
            mbLine = mbX[2];
            mbLandscape = mbX[3];
            miContent = miX[1];
            miBlacks = miX[2];
            miNumFields = miX[3];
            miSearchLetters = miX[4];
            miSearchMarks = miX[5];
            miHatchLines = miX[6];
            miSearchText = miX[7];
            miCols = miX[8];
            mfWidth_cm = mfX[1];
            mfHeight_cm = mfX[2];
            mfBorderSolid = mfX[3];
            mfBorderSoft = mfX[4];
            mfHatch = mfX[5];
            mfFontSize = mfX[6];
            mfRowDist_cm = mfX[7];
            mfBrdLeft_cm = mfX[8];
            mfBrdRight_cm = mfX[9];
            mfBrdTop_cm = mfX[10];
            mfBrdBottom_cm = mfX[11];
            mfPageWidth_cm = mfX[12];
            mfPageHeight_cm = mfX[13];
            msFileDescription = msX[1];
        }

        protected override void WriteToArrays()
        {
            mbX[1] = mbMaximum;
            mbX[2] = mbLine;
            mbX[3] = mbLandscape;
            miX[1] = miContent;
            miX[2] = miBlacks;
            miX[3] = miNumFields;
            miX[4] = miSearchLetters;
            miX[5] = miSearchMarks;
            miX[6] = miHatchLines;
            miX[7] = miSearchText;
            miX[8] = miCols;
            mfX[1] = mfWidth_cm;
            mfX[2] = mfHeight_cm;
            mfX[3] = mfBorderSolid;
            mfX[4] = mfBorderSoft;
            mfX[5] = mfHatch;
            mfX[6] = mfFontSize;
            mfX[7] = mfRowDist_cm;
            mfX[8] = mfBrdLeft_cm;
            mfX[9] = mfBrdRight_cm;
            mfX[10] = mfBrdTop_cm;
            mfX[11] = mfBrdBottom_cm;
            mfX[12] = mfPageWidth_cm;
            mfX[13] = mfPageHeight_cm;
            msX[1] = msFileDescription;
        }

        protected override void UpgradeFrom(int viFileVersion)
        {
        }

        /// <summary>
        /// Sets the page size for the orientation; with mbMaximum the field takes the whole page
        /// within the margins.
        /// </summary>
        public void OrientationChanged()
        {
            // For example, landscape gives a 29.7 x 21 page, and with 1.5 cm margins mbMaximum
            // sets the field to 26.7 x 18. Without mbMaximum the field size already set is kept.
            mfPageWidth_cm = mbLandscape ? mfA4_LONG_cm : mfA4_SHORT_cm;
            mfPageHeight_cm = mbLandscape ? mfA4_SHORT_cm : mfA4_LONG_cm;
            if (mbMaximum)
            {
                mfWidth_cm = mfPageWidth_cm - mfBrdLeft_cm - mfBrdRight_cm;
                mfHeight_cm = mfPageHeight_cm - mfBrdTop_cm - mfBrdBottom_cm;
            }
        }
    }
}
