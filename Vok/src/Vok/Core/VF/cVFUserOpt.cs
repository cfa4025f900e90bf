/*
 * Keeps the user options for one vocabulary file, spread over plain fields and sub-objects for
 * editing, filtering, media, preview, twins and the tutor, and maps them onto the base cOpt's
 * numbered slot arrays mbX, mhX, miX, mfX and msX. ReadFromArrays and WriteToArrays copy between
 * fields and slots at fixed indices, while SetObjects registers the unit option objects in mOpt.
 * LoadOrCreate clears, loads and then either refreshes file details from the VF or builds
 * defaults. UpgradeFrom brings older files forward through version-gated steps, and SetPrefs runs
 * most of the same steps for new files. mbActive links these paths to Save, which writes only
 * after loading, the three-argument SetPrefs or an upgrade has activated the options.
 */
using System;
using Vok.Core.Training;

namespace Vok.Core.VF
{
    /// <summary>
    /// Each option lives twice: as a field or sub-object member here, and as a numbered slot in a
    /// base array. ReadFromArrays and WriteToArrays use the same index for each option, so any slot
    /// added to one must be added at the same index in the other. mbActive is cleared by Clear and
    /// set here by LoadOrCreate, the three-argument SetPrefs and UpgradeFrom.
    /// </summary>
    public class cVFUserOpt : cOpt
    {
        /// <summary>
        /// Four-state mode from older files. It is still read from and written to mhX[1], and
        /// UpgradeFrom splits it into meSelectionForm and meSelectionMode_Frame for files older
        /// than 40124.
        /// </summary>
        private enum nFilterMode_OLD : short
        {
            FilterToc = 0,
            FilterCrit = 1,
            TutToc = 2,
            TutCrit = 3
        }

        /// <summary>
        /// Which of the two selection surfaces applies. It is stored as its integer value in
        /// miX[28], and UpgradeFrom assigns 0 and 1 directly, so these numeric values must stay as
        /// they are.
        /// </summary>
        internal enum nSelectionForm
        {
            Filter = 0,
            Tut = 1
        }

        /// <summary>
        /// Save reports an unexpected case and returns 0 without saving while this is false.
        /// </summary>
        internal bool mbActive;
        public bool mbAdaptColWidth;
        public bool mbApplyFilter;

        // mbApplyChange wurde nur bei Program-Start ausgelesen und danach  gumgeschaltet.
        // Erst die regelmäßige Optionen-Revision hat die Option direkt abgerufen.
        // Der Inhalt wird nach wie vor nur bei Program-Start ausgelesen und danach umgeschaltet,
        // aber die Optionen-Revision ändert alle [mW].mbApplyChange auf mbApplyChange.
        internal bool mbApplyChange;
        public bool mbTutActive;
        /// <summary>
        /// Filled from mhX[1] and only used here for the 40124 conversion in UpgradeFrom.
        /// </summary>
        private nFilterMode_OLD mehFilterMode_OLD;
        private nSelectionForm meSelectionForm; // WinOpt.mFilterOpt.Mode, Tut_Mode und Selections_Mode nicht in diesem File, die sind nur temporär in VF.

        // Die Folgenden sind über alle Oberfächen hinweg geltend, also auch für WinTutStart;
        // Deshalb wird bei Tut_Start_Mode an der Änderung z.B. von roFilter.Mode auch schon Frame_Mode umgeschaltet.
        // Das VokFeed wird hingegen erst in VF.Refresh eingerichtet, und da wird dann auch roStart.Mode auf FilterMode_Frame umgesetzt
        // (denn roStart.Mode dient dort ja dann der BearbeitungsCrit-Anzeige,
        // und ob roStart.Mode auch von Frame mitgeändert wird ist ja letztlich egal).
        // Filteroberfläche:
        internal uFilter.nSelectionMode meSelectionMode_Frame; // WinOpt.mFilterOpt.Mode

        // Toc-Board (also auch WinOutp_...)
        internal uFilter.nSelectionMode meSelectionMode_OutputFrame;
        // Edit-Board
        internal uFilter.nSelectionMode meSelectionMode_Edit;

        // Tut-Start-Dialog
        internal uFilter.nSelectionMode meSelectionMode_TutStart;

        /// <summary>
        /// Stored in mhX[11] as its value plus one and read back through gM.ValidTrainType after
        /// subtracting one. For example, a value of 2 is written as 3 and read back as 3 - 1 = 2.
        /// </summary>
        internal gM.nTT meCurTrainType;


        internal int miSessionOfLastTutRemark;
        internal int miFiltered;
        /// <summary>
        /// Set from vVF.VocCount in RefreshVFInfo and kept in miX[18].
        /// </summary>
        internal int miNVoc; // nur für Info-Datei
        /// <summary>
        /// Defaults to 1 for new files and for files older than 40038.
        /// </summary>
        public int miPrintCardHeaderNum;

        /// <summary>
        /// Set in RefreshVFInfo from the action's folder, or from the VF folder caption when the
        /// action folder is null or empty.
        /// </summary>
        internal string msFolder;
        internal string msDiry_UNUSED; 
        internal string msFileBase;  // ohne Diry UND Folder, nur um das Folder für einen weiteren Diry abzuspeichern

        internal string msChapLevel;
        internal string msChapOpen;
        internal string msChapSelect;
        internal string msChapVisib;
        public string msEditColWidth;
        internal string msPrintCrossPref;
        internal string msExportVFPref;
        internal string msCompileMediaPref;
        internal string msExportSwapPref;
        internal string msPrintDocResultsPref;
        /// <summary>
        /// Emptied for new files and for files older than 40141. It sits in msX[89], the highest
        /// string slot used.
        /// </summary>
        internal string msEditNotes;

        /// <summary>
        /// Created in the constructor and registered as mOpt[1] in SetObjects. Files older than
        /// miREQ_VERSION_OBJECTS instead supply it as text in msX[30].
        /// </summary>
        internal cUnitOptOnce mUnitOptOnce;
        // Das ist für Filter, das EndeDatum, und nicht im LernSys
        public cVFUserOptEdit mEdit = new cVFUserOptEdit();
        internal cVFUserOptEditTwins mEditTwins = new cVFUserOptEditTwins();
        public cVFUserOptFilter mFilter = new cVFUserOptFilter();
        internal cVFUserOptMedia mMedia = new cVFUserOptMedia();
        internal cVFUserOptPreview mPreview = new cVFUserOptPreview();
        internal cVFUserOptTut_VT2 mTut_VT2 = new cVFUserOptTut_VT2();


        // Damit das nicht als VokFeeds-Eigenschaft abgelegt wird.
        // Erst beim Auslesen aus [mW].VF sind die Sprachen nun mal explizit da!
        // Und da wird es ja auch in the Dateiname mit einkalkuliert
        internal string[] msLang = new string[2 + 1];
        /// <summary>
        /// Replaced by a new list in ReadFromArrays rather than updated in place. It is parsed
        /// either as a ';'-separated list or in the older format, and written back through ToText
        /// to msX[7].
        /// </summary>
        internal cVFFieldList mFieldsKnown = new cVFFieldList();
        /// <summary>
        /// Holds the sort, tutor sort, Toc and three edit field lists, which use msX[8] to msX[10]
        /// and msX[13] to msX[15]. Slots 11 and 12 between them are always written empty.
        /// </summary>
        public cVFFieldLists mFieldListsSet = new cVFFieldLists(cVFFieldLists.nType.Set_);

        // Das sollten immer 20 Units sein. Wenn es mehr gibt, hat man einfach Pech. Wenn es weniger gibt (vor allem muss man dann die Daten auch neu angucken),
        // können auch nicht irgendwelche belegten Wörter mit belegten Units (die vielleicht gerade gehört haben) abgefragt werden, falls
        // das Va-Format ein Hinzufügen in c:/vfNew/Alpha.Va zuließe.
        internal cUnitOptEach[,] mUnitOptEach = new cUnitOptEach[20, 2];


        /// <summary>
        /// The base arguments 52, 33, 29, 5 and 89 equal the highest mbX, mhX, miX, mfX and msX
        /// indices used below. Only rows 0 to 9 of the 20-row mUnitOptEach are created, each with
        /// the row cast to gM.nTT and the column to gM.nAbfCont. Rows 10 to 19 stay null, and every
        /// loop over the table in this class stops at row 9.
        /// </summary>
        internal cVFUserOpt() : base(cOpt.nSepLevel_OLD.L1, 52, 0, 33, 29, 0, 0, 5, 0, 0, 0, 0, 89, 0, 41, cOpt.nLoadPreparation.Clear, gM.nVersion.V3, true)
        {
            int i, j;
            mUnitOptOnce = new cUnitOptOnce();

            for (i = 0; i <= 10 - 1; i++)
            {
                for (j = 0; j <= 2 - 1; j++)
                {
                    mUnitOptEach[i, j] = new cUnitOptEach((gM.nTT)i, (gM.nAbfCont)j);
                }
            }
        }

        /// <summary>
        /// Clears the base state and marks the options inactive, so Save refuses until they are
        /// loaded, defaulted or upgraded again.
        /// </summary>
        internal override void Clear()
        {
            base.Clear();
            mbActive = false;
        }

        /// <summary>
        /// Registers the unit option objects in the base mOpt slots: mUnitOptOnce goes to slot 1
        /// and mUnitOptEach[i, j] to slot 2 + 2 * i + j. For example, row 3, column 1 lands in slot
        /// 9, so the ten rows fill slots 2 to 21.
        /// </summary>
        protected override void SetObjects()
        {
            int i, j;

            mOpt[1] = mUnitOptOnce;

            for (i = 0; i <= 10 - 1; i++)
            {
                for (j = 0; j <= 2 - 1; j++)
                {
                    mOpt[2 + 2 * i + j] = mUnitOptEach[i, j];
                }
            }
        }

        /// <summary>
        /// Mirror of WriteToArrays. viFileVersion chooses between the current and the older text
        /// formats for field lists and unit options, and veVersion is passed only to the older unit
        /// option reader.
        /// </summary>
        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
        {
            int i, j;

            // Ja Bool:
            mbAdaptColWidth = mbX[1];
            mbApplyFilter = mbX[2];
            mbApplyChange = mbX[3];
            mbTutActive = mbX[4];

            // Members ending in _OLD still occupy their slots and are copied in both directions.
            mEdit.mbApplyFilter = mbX[5];
            mEdit.mbEmpty = mbX[6];
            mEdit.mbWrd1 = mbX[7];
            mEdit.mbVok2_OLD = mbX[8];
            mEdit.mbAdd1 = mbX[9];
            mEdit.mbAdd2_OLD = mbX[10];
            mEdit.mbView1 = mbX[11];
            mEdit.mbView2_OLD = mbX[12];
            mEdit.mbMed1 = mbX[13];
            mEdit.mbMed2_OLD = mbX[14];
            mEdit.mbTab = mbX[15];
            mEdit.mbSearch = mbX[16];
            mEdit.mbAutoComma = mbX[17];

            mFilter.mbShowFilter = mbX[18];
            mFilter.mbShowTocFields = mbX[19];

            mMedia.mbMarkLang1 = mbX[20];
            mMedia.mbMarkLang2 = mbX[21];
            mMedia.mbMarkWrd = mbX[22];
            mMedia.mbMarkPhr = mbX[23];
            mMedia.mbMarkGap = mbX[24];
            mMedia.mbMarkRig = mbX[25];
            mMedia.mbMarkWro = mbX[26];
            mMedia.mbMarkInf = mbX[27];

            mEdit.mbSortByUserOrder = mbX[28];

            mEdit.mbSearchCase = mbX[29];
            mEdit.mbSearchFullWord = mbX[30];
            mEdit.mbSearchWrd = mbX[31];
            mEdit.mbSearchPhr = mbX[32];
            mEdit.mbSearchAdd = mbX[33];
            mEdit.mbSearchMed = mbX[34];
            mEdit.mbSearchLang_1 = mbX[35];
            mEdit.mbSearchLang_2 = mbX[36];
            mEdit.mbSearchTab = mbX[37];

            mMedia.mbDestMedCollAsked = mbX[38];

            mEdit.mbStudio = mbX[39];
            mEdit.mbPhr1 = mbX[40];
            mEdit.mbShowSep = mbX[41];

            mEditTwins.mbField1 = mbX[42];
            mEditTwins.mbField2 = mbX[43];
            mEditTwins.mbWrd = mbX[44];
            mEditTwins.mbPhr = mbX[45];
            mEditTwins.mbSep = mbX[46];
            mEditTwins.mbSty = mbX[47];
            mEditTwins.mbMed = mbX[48];
            mEditTwins.mbAdd = mbX[49];
            mEditTwins.mbGap = mbX[50];
            mEditTwins.mbCaseSensitive = mbX[51];
            mEditTwins.mbSetBook = mbX[52];


            // Shortint:
            try
            {
                // If reading this slot throws, FilterToc is used instead.
                mehFilterMode_OLD = (nFilterMode_OLD)mhX[1];
            }
            catch
            {
                mehFilterMode_OLD = nFilterMode_OLD.FilterToc;
            }

            mTut_VT2.mhNDay = mhX[2];
            mTut_VT2.mhNTrait = mhX[3];
            mTut_VT2.mhVocsPerDayInd = mhX[4];
            mTut_VT2.mhStrictInd = mhX[5];
            mTut_VT2.mhAccept = mhX[6];
            // mhRefuseMin starts at slot 7 and mhRefuseMax at slot 9, so this layout fits two
            // entries in each before the next fixed slots at 9 and 11.
            for (i = 0; i <= mTut_VT2.mhRefuseMin.Length - 1; i++)
                mTut_VT2.mhRefuseMin[i] = mhX[7 + i];
            for (i = 0; i <= mTut_VT2.mhRefuseMax.Length - 1; i++)
                mTut_VT2.mhRefuseMax[i] = mhX[9 + i];

            // The stored value is one higher than the enum; gM.ValidTrainType receives the
            // decremented value together with true.
            meCurTrainType = gM.ValidTrainType(mhX[11] - 1, true);

            // With two entries each, the pages use slots 12 and 13 and the zooms 14 and 15, before
            // mhFrontBack at 16.
            for (i = 0; i <= mPreview.mhPage.Length - 1; i++)
                mPreview.mhPage[i] = mhX[12 + i];
            for (i = 0; i <= mPreview.mhZoom.Length - 1; i++)
                mPreview.mhZoom[i] = mhX[14 + i];
            mPreview.mhFrontBack = mhX[16];
            mEdit.mhWrdLines = mhX[17];
            mEdit.mhAddLines = mhX[18];
            mEdit.mhTabLines = mhX[19];

            mFilter.mhVal = mhX[20];
            mFilter.mhAge = mhX[21];
            mFilter.mhValFrom = mhX[22];
            mFilter.mhValTo = mhX[23];
            mFilter.mhAgeFrom = mhX[24];
            mFilter.mhAgeTo = mhX[25];
            mFilter.mhLimitMode = mhX[26];
            mFilter.mhUnitCount = mhX[27];
            mFilter.mhUnitCountFrom = mhX[28];
            mFilter.mhUnitCountTo = mhX[29];

            mPreview.mhZoomCrossField = mhX[30];
            mPreview.mhZoomCrossQuestions = mhX[31];

            mEdit.mhPhrLines = mhX[32];
            mPreview.mhZoomDocResults = mhX[33];

            // Integer:
            mTut_VT2.miNVoc = miX[1];

            mTut_VT2.miNextRegDate = miX[2];
            mTut_VT2.miNextNecDate = miX[3];
            mTut_VT2.miNextNecPerc = miX[4];
            mTut_VT2.miStartDate = miX[5];
            mTut_VT2.miEndDate = miX[6];
            mTut_VT2.miLastDate = miX[7];
            mTut_VT2.miLastDone = miX[8];
            mTut_VT2.miLastPlan = miX[9];
            mTut_VT2.miTutPos = miX[10];
            mTut_VT2.miVocsPerDay = miX[11];
            mTut_VT2.miNUnit = miX[12];
            mTut_VT2.miNPoint = miX[13];

            miSessionOfLastTutRemark = miX[14];
            miFiltered = miX[15];

            mEdit.miLastVocId = miX[16];
            mFilter.miLimit = miX[17];
            miNVoc = miX[18]; // wurde allerdings auch extern in die miX-Objekte geschrieben
            mTut_VT2.miSysIndex = miX[19];
            mMedia.miMarkFilter = miX[20];

            mEdit.miSearchFont = miX[21];
            mEdit.miSearchDirec = miX[22];
            try
            {
                // If reading these three slots throws, all three get the same values SetPrefs uses
                // as defaults.
                meSelectionMode_OutputFrame = (uFilter.nSelectionMode)miX[23];
                meSelectionMode_Edit = (uFilter.nSelectionMode)miX[24];
                meSelectionMode_TutStart = (uFilter.nSelectionMode)miX[25];
            }
            catch
            {
                meSelectionMode_OutputFrame = uFilter.nSelectionMode.TocSimple;
                meSelectionMode_Edit = uFilter.nSelectionMode.Crit;
                meSelectionMode_TutStart = uFilter.nSelectionMode.TocSimple;
            }

            miPrintCardHeaderNum = miX[26];
            mEditTwins.miSetBook = miX[27];

            try
            {
                // On failure these two fall back to the defaults SetPrefs sets, Filter and
                // TocSimple.
                meSelectionForm = (nSelectionForm)miX[28];
                // Das ist nur für WinFilter (die wohl Auflösung des Fiflines auf das Va-Format von 07.03.2012)
                meSelectionMode_Frame = (uFilter.nSelectionMode)miX[29];
            }
            catch
            {
                meSelectionForm = nSelectionForm.Filter;
                meSelectionMode_Frame = uFilter.nSelectionMode.TocSimple;
            }

            // Double:
            mTut_VT2.mfCurve0 = mfX[1];
            mTut_VT2.mfCurve1 = mfX[2];
            mTut_VT2.mfCurve2 = mfX[3];

            mEdit.mfDisplaySizeFac = mfX[4];
            mEdit.mfRtfHeightFac = mfX[5];

            // String:
            msFolder = msX[1];
            msDiry_UNUSED = msX[2];
            msFileBase = msX[3];
            // msLang has three entries, so slots 4 to 6 are read even though RefreshVFInfo only
            // fills entries 1 and 2.
            for (i = 0; i <= msLang.Length - 1; i++)
                msLang[i] = msX[4 + i];

            // Files at or above miREQ_VERSION_OBJECTS hold the known fields as a ';'-separated
            // list and the other lists in the current format. Older files go through the VT4
            // reader, which is also handed the known-fields text from msX[7].
            if (viFileVersion >= miREQ_VERSION_OBJECTS)
            {
                mFieldsKnown = new cVFFieldList(msX[7], viFileVersion,";");
                mFieldListsSet.FromString(msX[8], msX[9], msX[10], msX[13], msX[14], msX[15], viFileVersion);
            }
            else
            {
                string TxtField = msX[7];
                mFieldsKnown = new cVFFieldList(TxtField, TxtField, true, viFileVersion);
                mFieldListsSet.FromStringVT4(msX[8], msX[9], msX[10], msX[13], msX[14], msX[15], viFileVersion, TxtField);
            }
            // der Bemerkungs-Bereich mit msX(11) und msX(12) lass ich mal heraus, da ich den
            // Format-Unterschied(e) nicht kenne!
            msChapLevel = msX[16];
            msChapOpen = msX[17];
            msChapSelect = msX[18];
            msChapVisib = msX[19];
            msPrintCrossPref = msX[20];
            mTut_VT2.msTraitOn = msX[21];
            mTut_VT2.msDayIntensity = msX[22];
            mTut_VT2.msDayPlan = msX[23];
            mTut_VT2.msDayDone = msX[24];
            mTut_VT2.msTutor = msX[25];
            mTut_VT2.msSysOld = msX[26];
            mTut_VT2.msBoxVoc = msX[27];
            mTut_VT2.msPicFile = msX[28];
            mTut_VT2.msTutPosDone = msX[29];

            // Only older files carry unit options as strings, in msX[30] and msX[31 + 2 * i + j].
            // For example, row 9, column 1 is slot 50. For newer files these slots are not read
            // here.
            if (viFileVersion < miREQ_VERSION_OBJECTS)
            {
                mUnitOptOnce.FromStringV(veVersion, msX[30], null);
                for (i = 0; i <= 10 - 1; i++)
                {
                    for (j = 0; j <= 2 - 1; j++)
                        mUnitOptEach[i, j].FromStringV(veVersion, msX[31 + 2 * i + j], null);
                }
            }

            // The media import folders start at slot 71; WriteToArrays uses the same base index.
            for (i = 0; i <= mMedia.msMedImportDiry.Length - 1; i++)
                mMedia.msMedImportDiry[i] = msX[71 + i];

            msEditColWidth = msX[82];
            mTut_VT2.msSysNew = msX[83];
            msExportVFPref = msX[84];
            msCompileMediaPref = msX[85];
            msExportSwapPref = msX[86];
            msPrintDocResultsPref = msX[87];
            mEditTwins.msFields = msX[88];
            msEditNotes = msX[89];
        }

        /// <summary>
        /// Mirror of ReadFromArrays, slot for slot, except for a few string slots that are only
        /// ever written empty.
        /// </summary>
        protected override void WriteToArrays()
        {
            int i, j;

            // Ja Bool:
            mbX[1] = mbAdaptColWidth;
            mbX[2] = mbApplyFilter;
            mbX[3] = mbApplyChange;
            mbX[4] = mbTutActive;

            mbX[5] = mEdit.mbApplyFilter;
            mbX[6] = mEdit.mbEmpty;
            mbX[7] = mEdit.mbWrd1;
            mbX[8] = mEdit.mbVok2_OLD;
            mbX[9] = mEdit.mbAdd1;
            mbX[10] = mEdit.mbAdd2_OLD;
            mbX[11] = mEdit.mbView1;
            mbX[12] = mEdit.mbView2_OLD;
            mbX[13] = mEdit.mbMed1;
            mbX[14] = mEdit.mbMed2_OLD;
            mbX[15] = mEdit.mbTab;
            mbX[16] = mEdit.mbSearch;
            mbX[17] = mEdit.mbAutoComma;

            mbX[18] = mFilter.mbShowFilter;
            mbX[19] = mFilter.mbShowTocFields;

            mbX[20] = mMedia.mbMarkLang1;
            mbX[21] = mMedia.mbMarkLang2;
            mbX[22] = mMedia.mbMarkWrd;
            mbX[23] = mMedia.mbMarkPhr;
            mbX[24] = mMedia.mbMarkGap;
            mbX[25] = mMedia.mbMarkRig;
            mbX[26] = mMedia.mbMarkWro;
            mbX[27] = mMedia.mbMarkInf;

            mbX[28] = mEdit.mbSortByUserOrder;

            mbX[29] = mEdit.mbSearchCase;
            mbX[30] = mEdit.mbSearchFullWord;
            mbX[31] = mEdit.mbSearchWrd;
            mbX[32] = mEdit.mbSearchPhr;
            mbX[33] = mEdit.mbSearchAdd;
            mbX[34] = mEdit.mbSearchMed;
            mbX[35] = mEdit.mbSearchLang_1;
            mbX[36] = mEdit.mbSearchLang_2;
            mbX[37] = mEdit.mbSearchTab;

            mbX[38] = mMedia.mbDestMedCollAsked;

            mbX[39] = mEdit.mbStudio;
            mbX[40] = mEdit.mbPhr1;
            mbX[41] = mEdit.mbShowSep;

            mbX[42] = mEditTwins.mbField1;
            mbX[43] = mEditTwins.mbField2;
            mbX[44] = mEditTwins.mbWrd;
            mbX[45] = mEditTwins.mbPhr;
            mbX[46] = mEditTwins.mbSep;
            mbX[47] = mEditTwins.mbSty;
            mbX[48] = mEditTwins.mbMed;
            mbX[49] = mEditTwins.mbAdd;
            mbX[50] = mEditTwins.mbGap;
            mbX[51] = mEditTwins.mbCaseSensitive;
            mbX[52] = mEditTwins.mbSetBook;


            // Shortint:
            mhX[1] = (short)mehFilterMode_OLD;

            mhX[2] = mTut_VT2.mhNDay;
            mhX[3] = mTut_VT2.mhNTrait;
            mhX[4] = mTut_VT2.mhVocsPerDayInd;
            mhX[5] = mTut_VT2.mhStrictInd;
            mhX[6] = mTut_VT2.mhAccept;
            for (i = 0; i <= mTut_VT2.mhRefuseMin.Length - 1; i++)
                mhX[7 + i] = mTut_VT2.mhRefuseMin[i];
            for (i = 0; i <= mTut_VT2.mhRefuseMax.Length - 1; i++)
                mhX[9 + i] = mTut_VT2.mhRefuseMax[i];
            // Adds one to the train type; ReadFromArrays subtracts it again before validating.
            mhX[11] = (short)((int)meCurTrainType + 1);

            for (i = 0; i <= mPreview.mhPage.Length - 1; i++)
                mhX[12 + i] = mPreview.mhPage[i];
            for (i = 0; i <= mPreview.mhZoom.Length - 1; i++)
                mhX[14 + i] = mPreview.mhZoom[i];
            mhX[16] = mPreview.mhFrontBack;
            mhX[17] = mEdit.mhWrdLines;
            mhX[18] = mEdit.mhAddLines;
            mhX[19] = mEdit.mhTabLines;

            mhX[20] = mFilter.mhVal;
            mhX[21] = mFilter.mhAge;
            mhX[22] = mFilter.mhValFrom;
            mhX[23] = mFilter.mhValTo;
            mhX[24] = mFilter.mhAgeFrom;
            mhX[25] = mFilter.mhAgeTo;
            mhX[26] = mFilter.mhLimitMode;
            mhX[27] = mFilter.mhUnitCount;
            mhX[28] = mFilter.mhUnitCountFrom;
            mhX[29] = mFilter.mhUnitCountTo;

            mhX[30] = mPreview.mhZoomCrossField;
            mhX[31] = mPreview.mhZoomCrossQuestions;

            mhX[32] = mEdit.mhPhrLines;
            mhX[33] = mPreview.mhZoomDocResults;

            // Integer:
            miX[1] = mTut_VT2.miNVoc;

            miX[2] = mTut_VT2.miNextRegDate;
            miX[3] = mTut_VT2.miNextNecDate;
            miX[4] = mTut_VT2.miNextNecPerc;
            miX[5] = mTut_VT2.miStartDate;
            miX[6] = mTut_VT2.miEndDate;
            miX[7] = mTut_VT2.miLastDate;
            miX[8] = mTut_VT2.miLastDone;
            miX[9] = mTut_VT2.miLastPlan;
            miX[10] = mTut_VT2.miTutPos;
            miX[11] = mTut_VT2.miVocsPerDay;
            miX[12] = mTut_VT2.miNUnit;
            miX[13] = mTut_VT2.miNPoint;

            miX[14] = miSessionOfLastTutRemark;
            miX[15] = miFiltered;

            miX[16] = mEdit.miLastVocId;
            miX[17] = mFilter.miLimit;
            miX[18] = miNVoc;
            miX[19] = mTut_VT2.miSysIndex;
            miX[20] = mMedia.miMarkFilter;

            miX[21] = mEdit.miSearchFont;
            miX[22] = mEdit.miSearchDirec;
            miX[23] = (int)meSelectionMode_OutputFrame;
            miX[24] = (int)meSelectionMode_Edit;
            miX[25] = (int)meSelectionMode_TutStart;

            miX[26] = miPrintCardHeaderNum;
            miX[27] = mEditTwins.miSetBook;

            miX[28] = (int)meSelectionForm;
            // Das ist nur für WinFilter (die wohl Auflösung des Fiflines auf das Va-Format von 07.03.2012)
            miX[29] = (int)meSelectionMode_Frame;

            // Double:
            mfX[1] = mTut_VT2.mfCurve0;
            mfX[2] = mTut_VT2.mfCurve1;
            mfX[3] = mTut_VT2.mfCurve2;
            mfX[4] = mEdit.mfDisplaySizeFac;
            mfX[5] = mEdit.mfRtfHeightFac;

            // String:
            msX[1] = msFolder;
            msX[2] = msDiry_UNUSED;
            msX[3] = msFileBase;
            for (i = 0; i <= msLang.Length - 1; i++)
                msX[4 + i] = msLang[i];

            // Field lists are always written through ToText, whichever format they were read from.
            msX[7] = mFieldsKnown.ToText;
            msX[8] = mFieldListsSet.mSort.ToText;
            msX[9] = mFieldListsSet.mSortTut.ToText;
            msX[10] = mFieldListsSet.mToc.ToText;
            // Slots 11 and 12 are written empty and never read back.
            msX[11] = "";
            msX[12] = "";
            msX[13] = mFieldListsSet.mEditVoc.ToText;
            msX[14] = mFieldListsSet.mEditAdd.ToText;
            msX[15] = mFieldListsSet.mEditCat.ToText;
            msX[16] = msChapLevel;
            msX[17] = msChapOpen;
            msX[18] = msChapSelect;
            msX[19] = msChapVisib;
            msX[20] = msPrintCrossPref;
            msX[21] = mTut_VT2.msTraitOn;
            msX[22] = mTut_VT2.msDayIntensity;
            msX[23] = mTut_VT2.msDayPlan;
            msX[24] = mTut_VT2.msDayDone;
            msX[25] = mTut_VT2.msTutor;
            msX[26] = mTut_VT2.msSysOld;
            msX[27] = mTut_VT2.msBoxVoc;
            msX[28] = mTut_VT2.msPicFile;
            msX[29] = mTut_VT2.msTutPosDone;
            // The legacy unit option slots 30 to 70 are all written empty. This covers 20 rows,
            // while ReadFromArrays, for older files only, reads rows 0 to 9, which are slots 31 to
            // 50.
            msX[30] = "";
            for (i = 0; i <= 20 - 1; i++)
            {
                for (j = 0; j <= 2 - 1; j++)
                    msX[31 + 2 * i + j] = "";
            }
            // msX(71 .. 80)
            for (i = 0; i <= mMedia.msMedImportDiry.Length - 1; i++)
                msX[71 + i] = mMedia.msMedImportDiry[i];

            msX[82] = msEditColWidth;
            msX[83] = mTut_VT2.msSysNew;
            msX[84] = msExportVFPref;
            msX[85] = msCompileMediaPref;
            msX[86] = msExportSwapPref;
            msX[87] = msPrintDocResultsPref;
            msX[88] = mEditTwins.msFields;
            msX[89] = msEditNotes;
        }

        /// <summary>
        /// Passes the path and UI to the base loader and returns its result unchanged, unless
        /// gM.AssertTrue reports failure, in which case it returns -1.
        /// </summary>
        internal override int LoadVT2(string vsPth, cUI vUI)
        {
            if (!gM.AssertTrue(true))
                return -1;
            return base.LoadVT2(vsPth, vUI);
        }

        /// <summary>
        /// Options that were never activated are not written; the method reports an unexpected case
        /// and returns 0 without calling the base Save.
        /// </summary>
        public override int Save(string vsPth, cUI vUI)
        {
            if (!mbActive)
            {
                gM.UnexpectedCase("");
                return 0;
            }
            return base.Save(vsPth, vUI);
        }

        /// <summary>
        /// Always starts from a cleared state. A zero result from Load counts as success: the field
        /// lists are refreshed against the VF, and the languages, folder, file base and vocabulary
        /// count are taken from it. Any other result falls back to defaults built from the action,
        /// VF and window options. Either way the options end up active, so Save will write them.
        /// </summary>
        internal void LoadOrCreate(gM.nVersion veVersion, string vsPth, cAct vAct, cVF vVF, Settings.cWinOpt vWinOpt, cUI vUI)
        {
            Clear();
            if (Load(veVersion, vsPth, vUI) == 0)
            {
                mFieldListsSet.Refresh(this, vVF);
                RefreshVFInfo(vAct, vVF);
            }
            else
            {
                SetPrefs(vAct, vVF, vWinOpt);
            }
            mbActive = true;
        }

        /// <summary>
        /// Reads a file into a fresh instance only to inspect it, and any nonzero Load result
        /// yields null. Unlike LoadOrCreate, no VF refresh happens here and mbActive is not set by
        /// this method.
        /// </summary>
        internal static cVFUserOpt LoadInfo(gM.nVersion veVersion, string vsPth, cUI vUI)
        {
            var TxtOpt = new cVFUserOpt();

            TxtOpt.Clear();
            if (TxtOpt.Load(veVersion, vsPth, vUI) != 0)
                return null;
            return TxtOpt;
        }

        /// <summary>
        /// Each step runs when the file is older than its threshold, so an old file gets every
        /// later step in order. For example, version 30006 skips the 20030, 30000, 30005 and 30006
        /// steps but runs 30007 through 40141, including the 40124 mode split. Whatever version
        /// came in, the options end active.
        /// </summary>
        protected override void UpgradeFrom(int viFileVersion)
        {
            // Converts the tutor learning system. If msSysOld has text, it is read in a fixed
            // order: the index, then the box count, then eight pairs of mfRDelay and miLearnSys
            // values for positions 1 to 8. The text still left in the box becomes the name.
            // Otherwise msSysNew is parsed with the old reader and rewritten with ToStringV.
            if (viFileVersion < 20030)
            {
                var NewSys = new Training.Sys.cSys(gM.nSysType.Tut);
                cBoxedString BoxedTxt;

                NewSys.Clear();
                BoxedTxt = new cBoxedString(mTut_VT2.msSysOld);
                if (gV.StrHasContent(BoxedTxt.msValue))
                {
                    int SysIndex = Upgrade.gV2.NextValShoVT2(BoxedTxt);

                    NewSys.miNBox = Upgrade.gV2.NextValIntVT2(BoxedTxt);
                    for (int i = 1; i <= 8; i++)
                    {
                        NewSys.mfRDelay[i] = Upgrade.gV2.NextValSngVT2(BoxedTxt);
                        NewSys.miLearnSys[i] = Upgrade.gV2.NextValShoVT2(BoxedTxt);
                    }
                    NewSys.NameUntranslated = BoxedTxt.msValue;
                    NewSys.ConvertToNewFormat(gM.nSysType.Tut, true);
                    mTut_VT2.miSysIndex = SysIndex;
                    mTut_VT2.msSysNew = NewSys.ToStringV();
                }
                else
                {
                    NewSys.FromStringVT2(mTut_VT2.msSysNew);
                    mTut_VT2.msSysNew = NewSys.ToStringV();
                }
            }

            // mFilter.SetPrefs_30000 runs only here; SetPrefs calls mFilter.SetPrefs instead.
            if (viFileVersion < 30000)
                mFilter.SetPrefs_30000();
            
            if (viFileVersion < 30005)
                SetPrefs_30005();

            if (viFileVersion < 30006)
                SetPrefs_30006();

            if (viFileVersion < 30007)
                SetPrefs_30007();

            if (viFileVersion < 30009)
                SetPrefs_30009();

            if (viFileVersion < 40009)
                SetPrefs_40009();

            if (viFileVersion < 40012)
                SetPrefs_40012();

            if (viFileVersion < 40015)
                SetPrefs_40015();

            if (viFileVersion < 40027)
                SetPrefs_40027();

            if (viFileVersion < 40038)
                SetPrefs_40038();

            if (viFileVersion < 40041)
                SetPrefs_40041();

            if (viFileVersion < 40124)
            {
                // Splits the four old modes into two values. FilterToc and FilterCrit give form 0
                // (Filter) and the Tut modes give 1. The Toc modes give selection mode 0 and the
                // Crit modes 1. For example, TutCrit becomes form 1 and selection mode 1.
                meSelectionForm = (nSelectionForm)((mehFilterMode_OLD == cVFUserOpt.nFilterMode_OLD.FilterToc || mehFilterMode_OLD == cVFUserOpt.nFilterMode_OLD.FilterCrit) ? 0 : 1);
                meSelectionMode_Frame = (uFilter.nSelectionMode)((mehFilterMode_OLD == cVFUserOpt.nFilterMode_OLD.FilterToc || mehFilterMode_OLD == cVFUserOpt.nFilterMode_OLD.TutToc) ? 0 : 1);
            }

            if (viFileVersion < 40141)
                SetPrefs_40141();

            mbActive = true;
        }

        /// <summary>
        /// Builds defaults for a new file. It ends by running each SetPrefs_ step of this class
        /// that UpgradeFrom also runs, so new and upgraded options share those values; the 20030,
        /// 30000 and 40124 conversions are not part of it.
        /// </summary>
        public override void SetPrefs()
        {
            mbAdaptColWidth = true;

            // The group size is set only when the Toc list is empty, so an existing list keeps its
            // own.
            if (mFieldListsSet.mToc.IsEmpty)
                mFieldListsSet.mToc.GroupSize = 20;

            mPreview.SetPrefs();
            miPrintCardHeaderNum = 1;
            mFilter.SetPrefs();
            meSelectionForm = nSelectionForm.Filter;
            meSelectionMode_Frame = uFilter.nSelectionMode.TocSimple;
            meSelectionMode_OutputFrame = uFilter.nSelectionMode.TocSimple;
            meSelectionMode_Edit = uFilter.nSelectionMode.Crit;
            meSelectionMode_TutStart = uFilter.nSelectionMode.TocSimple;

            mbTutActive = false;
            // Every unit option starts inactive; only rows 0 to 9 of the table exist to be reset.
            mUnitOptOnce.IsActive = false;
            for (int i = 0; i <= 10 - 1; i++)
            {
                for (int j = 0; j <= 2 - 1; j++)
                {
                    mUnitOptEach[i, j].IsActive = false;
                }
            }

            SetPrefs_30005();
            SetPrefs_30006();
            SetPrefs_30007();
            SetPrefs_30009();
            SetPrefs_40009();
            SetPrefs_40012();
            SetPrefs_40015();
            SetPrefs_40027();
            SetPrefs_40038();
            SetPrefs_40041();
            SetPrefs_40141();
        }

        /// <summary>
        /// Order matters. The plain defaults run first, then the VF details, the VF's known fields
        /// and field lists, the window edit options, and the window filter tab and filter options
        /// overwrite parts of them. The frame selection mode set to TocSimple by SetPrefs is
        /// replaced here by the window's tab.
        /// </summary>
        internal void SetPrefs(cAct vAct, cVF vVF, Settings.cWinOpt vWinOpt)
        {
            // Das ist also für den Demo-Lauf (nach SetPrefs_30000)
            SetPrefs();
            RefreshVFInfo(vAct, vVF);
            mFieldsKnown.CopyFrom(vVF.mFieldsKnown);
            mFieldListsSet.CopyFrom(vVF.mFieldListsSet);
            mEdit.CopyFrom(vWinOpt.mEdit);
            meSelectionMode_Frame = vWinOpt.mFilter.meSelectionTab;
            mFilter.SetPrefs(vWinOpt.mFilterOpt);
            mbActive = true;
        }

        private void SetPrefs_30005()
        {
            // Zwei Optionen zu Kennzeichnung, die aber bei importierten Vok nicht gelten
            mMedia.SetPrefs();
        }

        private void SetPrefs_30006()
        {
            // Eigentlich könnte das auch Visual Vok machen.
            // Leider ist es für VFCopy aber hinderlich, wenn das vorher zurückgesetzt wird.
            mEdit.SetPrefs_30006();
        }

        /// <summary>
        /// Both preference strings are emptied before the preview defaults are applied.
        /// </summary>
        private void SetPrefs_30007()
        {
            msExportVFPref = "";
            msCompileMediaPref = "";
            // Zwei Einstellungen für visVok-Druckvorschau
            mPreview.SetPrefs_30007();
        }

        private void SetPrefs_30009()
        {
            // Das macht eigentlich Visual Vok - steht dort im Event GotFocus der Textbox
            // So ist aber VFCopy nervig
            mEdit.SetPrefs_30009();
        }

        private void SetPrefs_40009()
        {
            mEdit.SetPrefs_40009();
        }

        private void SetPrefs_40012()
        {
            mEdit.SetPrefs_40012();
        }

        private void SetPrefs_40015()
        {
            // Das macht eigentlich Visual Vok - steht dort im Event md..Click
            // So ist es aber nicht so nervig fürs VFCopy-Laden.
            msExportSwapPref = "";
        }

        /// <summary>
        /// Sets the same three selection modes as SetPrefs, so files upgraded past 40027 match new
        /// ones.
        /// </summary>
        private void SetPrefs_40027()
        {
            meSelectionMode_OutputFrame = uFilter.nSelectionMode.TocSimple;
            meSelectionMode_Edit = uFilter.nSelectionMode.Crit;
            meSelectionMode_TutStart = uFilter.nSelectionMode.TocSimple;
            mPreview.SetPrefs_40027();
        }

        /// <summary>
        /// Same card header number that SetPrefs sets.
        /// </summary>
        private void SetPrefs_40038()
        {
            miPrintCardHeaderNum = 1;
        }

        private void SetPrefs_40041()
        {
            mEditTwins.SetPrefs();
        }

        /// <summary>
        /// Notes start empty for new files and for upgraded files older than 40141.
        /// </summary>
        private void SetPrefs_40141()
        {
            msEditNotes = "";
        }

        /// <summary>
        /// These options are not turned into a single string: calling this reports an unexpected
        /// case and yields an empty string.
        /// </summary>
        internal override string ToStringV()
        {
            gM.UnexpectedCase("");
            return "";
        }

        /// <summary>
        /// Takes the two language captions, the folder, the file name without suffix and the
        /// vocabulary count from the current action and VF. A non-empty action folder wins over the
        /// VF folder caption. Entry 0 of msLang is left as it was.
        /// </summary>
        private void RefreshVFInfo(cAct vAct, cVF vVF)
        {
            msLang[1] = vVF.Lang(1).Caption;
            msLang[2] = vVF.Lang(2).Caption;
            if (string.IsNullOrEmpty(vAct.msFolder))
                msFolder = vVF.Folder.Caption;
            else
                msFolder = vAct.msFolder;
            msDiry_UNUSED = vAct.msDiry;
            msFileBase = vAct.FileWithoutSuffix(false);
            miNVoc = vVF.VocCount;
        }

        /// <summary>
        /// Backed by meSelectionForm and stored in miX[28]. Setting it does not change
        /// meSelectionMode_Frame.
        /// </summary>
        internal nSelectionForm SelectionForm
        {
            get
            {
                // Die Property Mode folgt der Tastatur-Eingabe in WinFilter und ist demnach die Kopie der beiden Toolbar-Buttons,
                // die mbStart nach WinTutStart und sonst zur Filter-Oberfläche schalten.
                return meSelectionForm;
            }

            set
            {
                // Hier ist das eine reine Property, damit VB Objekte anlegt.
                meSelectionForm = value;
            }
        }

        /// <summary>
        /// Replaces all four chapter strings, which are kept in msX[16] to msX[19].
        /// </summary>
        internal void SetChap(string vsChapOpen, string vsChapSelect, string vsChapVisib, string vsChapLevel)
        {
            msChapOpen = vsChapOpen;
            msChapSelect = vsChapSelect;
            msChapVisib = vsChapVisib;
            msChapLevel = vsChapLevel;
        }

        /// <summary>
        /// Same as the four-argument form but leaves msChapLevel unchanged.
        /// </summary>
        internal void SetChap(string vsChapOpen, string vsChapSelect, string vsChapVisib)
        {
            msChapOpen = vsChapOpen;
            msChapSelect = vsChapSelect;
            msChapVisib = vsChapVisib;
        }
    }
}
