/*
 * Runs the Smart Mobile export dialog. New2 receives the picture rows, the learn-system selector
 * and the graph, and PrepareShow receives the act and its vocabulary file, so both must run before
 * most other members. CboContMasterItems offers content choices based on what the vocabulary file
 * allows. CboContMaster_SelectedIndexChanged spreads a chosen item over checked pictures, combo
 * indexes and per-picture output options, and SetCboContMaster2 reads that layout back into a
 * choice. Folder names appear in the UI with localized tag texts, can be swapped to numbered
 * tokens <1> to <7>, and are resolved against the act, the date and the time. The class also
 * supplies format items and show arguments for the info, preview and output dialogs.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using Vok.Core.Settings;
using Vok.Core.Training;
using Vok.Core.Training.Sys;
using Vok.Core.VF;

namespace Vok.Core.Export.Video
{
    public class uSmartMobile : IuExport
    {
        private cSession mSession;
        private cUI mUI;
        /// <summary>
        /// Localized tag texts loaded once in the constructor. They appear as list entries and also
        /// act as search keys in every folder-name replacement, so changing a resource text changes
        /// which text is recognized as a tag.
        /// </summary>
        public string msFOLDER_NAME_TAG_HEADER, msFOLDER_NAME_TAG_SEP;
        public string msFOLDER_NAME_TAG_NUM;
        string msFOLDER_NAME_TAG_DATE, msFOLDER_NAME_TAG_TIME;
        string msFOLDER_NAME_TAG_VF_FOLDER, msFOLDER_NAME_TAG_VF_NAME;
        public string msFOLDER_NAME_TAG_VF_SHORT;
        string msFOLDER_NAME_TAG_TUT_UNIT;

        /// <summary>
        /// Four picture rows are assumed. The loops and the fixed indexes 0 to 3 read both mPics
        /// and vOpt.mOutSimple, so each needs at least four entries.
        /// </summary>
        private const int miN_PIC = 4;
        private const int miM_PIC = 10;

        private cShowArgs mShowArgs = null;
        private cAct mAct;
        private cVF mVF;
        /// <summary>
        /// Created once and never replaced. Each learn-system selection only re-estimates and
        /// re-shows its contents.
        /// </summary>
        private readonly cGraphState mGraphState = new cGraphState();
        /// <summary>
        /// Supplied by the form through New2. Indexes 0 and 1 are the first two pictures and 2 and
        /// 3 the optional further ones.
        /// </summary>
        private List<cSmartMobilePicUI> mPics;
        private cSystemsSelUI mLearnSysSel;
        private cGraphUI mGraphUI;

        /// <summary>
        /// Resolves every tag text through the UI resources. The separator is a fixed run of 25
        /// hyphens that only divides groups in FolderNameList and is never replaced in a name.
        /// </summary>
        public uSmartMobile(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;

            msFOLDER_NAME_TAG_HEADER = mUI.Res(8708, "(Platzhalter einfügen:)");
            msFOLDER_NAME_TAG_SEP = new string('-', 25);
            msFOLDER_NAME_TAG_NUM = mUI.Res(8709, "<fortlaufende Nummer>");
            msFOLDER_NAME_TAG_DATE = mUI.Res(8710, "<Datum>");
            msFOLDER_NAME_TAG_TIME = mUI.Res(8711, "<Uhrzeit>");
            msFOLDER_NAME_TAG_VF_FOLDER = mUI.Res(8712, "<S+ordner>");
            msFOLDER_NAME_TAG_VF_NAME = mUI.Res(8713, "<V+datei>");
            msFOLDER_NAME_TAG_VF_SHORT = mUI.Res(8714, "<V+datei-Kürzel>");
            msFOLDER_NAME_TAG_TUT_UNIT = mUI.Res(8715, "<Tutoriumslektion>");
        }

        /// <summary>
        /// Must run before PrepareShow, which fills mLearnSysSel, and before any member that reads
        /// mPics or mGraphUI.
        /// </summary>
        public void New2(List<cSmartMobilePicUI> vPics, cSystemsSelUI vLearnSysSel, cGraphUI vGraphUI)
        {
            mPics = vPics;
            mLearnSysSel = vLearnSysSel;
            mGraphUI = vGraphUI;
        }
        /// <summary>
        /// Stores the act and its vocabulary file for CboContMasterItems, FolderNameResolved2 and
        /// the hint text, then refills the learn-system selector from the session on every call.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            mAct = vArgs.Act;
            mVF = vArgs.Act.mVF;
            
            mLearnSysSel.Fill(mSession.mLearnSystems.ToList(mUI, null));
        }
        /// <summary>
        /// Clears only the show arguments. mAct and mVF keep their values, so HasAct still reports
        /// true, while CboLearnSys_SelectedIndexChanged and LoadStandardOrSetPrefs treat the dialog
        /// as not shown.
        /// </summary>
        public void EndShow()
        {
            mShowArgs = null;
        }
        /// <summary>
        /// Gives each picture row both language captions for its content combo and labels it with
        /// the caption of the output option at the same index. vOpt.mOutSimple therefore needs at
        /// least as many entries as mPics.
        /// </summary>
        public void InitPicsOutSimple(cSmartMobileOpt vOpt)
        {
            string[] ssLang = { mShowArgs.Lang1Caption, mShowArgs.Lang2Caption };
            int i = 0;
            foreach (var xPic in mPics)
            {
                xPic.CboContFill(ssLang);
                xPic.LblOutSimpleText = vOpt.mOutSimple[i].Caption(mUI);
                i++;
            }
        }
        /// <summary>
        /// The load-standard request flag in the session is reset before loading, so one request
        /// triggers one load even if InitOptions runs again.
        /// </summary>
        public void InitOptions(cSmartMobileOpt vOpt)
        {
            if (!vOpt.mbInitialized) vOpt.SetPrefs();
            if (mSession.mNotify.SmartMobile_mbLoadStandard)
            {
                mSession.mNotify.SmartMobile_mbLoadStandard = false;
                LoadStandardOrSetPrefs(vOpt);
            }
        }
        /// <summary>
        /// A zero return from LoadStandard counts as success and leaves the loaded options alone.
        /// Preferences are applied instead when that call returns anything else, or when there are
        /// no show arguments or no file list.
        /// </summary>
        public void LoadStandardOrSetPrefs(cSmartMobileOpt vOpt)
        {
            if (mShowArgs != null && mShowArgs.mFileList != null && mShowArgs.mFileList.LoadStandard() == 0)
                return;
            vOpt.SetPrefs();
        }
        public void StoreOptionsToPrefs(cSmartMobileOpt vOpt)
        {
        }

        /// <summary>
        /// Uses the pictures folder and falls back to the personal documents folder when that path
        /// is empty.
        /// </summary>
        public string DefaultDiry
        {
            get
            {
                string s = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                if (String.IsNullOrEmpty(s))
                    s = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return s;
            }
        }
        /// <summary>
        /// The default pattern has two folder levels: the short vocabulary-file tag, a directory
        /// separator, then the running-number tag.
        /// </summary>
        public string DefaultFolder
        {
            get
            {
                return msFOLDER_NAME_TAG_VF_SHORT + gIO.DirSep + msFOLDER_NAME_TAG_NUM;
            }
        }

        /// <summary>
        /// Builds the choices in a fixed order: keywords, sentences, keywords plus sentences,
        /// keywords then sentences, forms, gaps, forms plus gaps, forms then gaps. Each appears
        /// once for each language direction the file allows. The last constructor argument is the
        /// four-picture flag, which is true only for the two "first ..., then ..." groups.
        /// </summary>
        public cSmartMobileCont[] CboContMasterItems(bool vbIsComplexContMaster)
        {
            string sLang1 = mVF.Lang(1).Caption;
            string sLang2 = mVF.Lang(2).Caption;
            List<cSmartMobileCont> lConts = new List<cSmartMobileCont>();

            // Only the complex master gets a leading prompt entry, and it has no block and no
            // direction.
            if (vbIsComplexContMaster)
                lConts.Add(new cSmartMobileCont(gM.nContBlock.None, gM.nDirecSel.None,
                    mUI.Res(8723, "(Bitte wählen Sie hier eine Grundeinstellung:)"),
                    false));

            // Labels fill a three-slot template with the block name, the source caption and the
            // target caption. For languages captioned English and French the first entry reads as
            // the keyword name followed by "English -> French".
            if (mVF.AllowsWrdTranslation(1))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Wrd, gM.nDirecSel.Lang1ToLang2,
                    gV.Tx("~1 ~2 -> ~3", 
                    new[] {
                        mUI.Res(8724, "V+n{{keywords}}"),
                        sLang1, sLang2}), 
                    //Keywords (1 -> 2)
                    false));
            if (mVF.AllowsWrdTranslation(2))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Wrd, gM.nDirecSel.Lang2ToLang1,
                    gV.Tx("~1 ~2 -> ~3",
                    new[] {
                        mUI.Res(8725, "V+n{{keywords}}"),
                        sLang2, sLang1}), 
                    false));

            if (mVF.AllowsPhrTranslation(1))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Phr, gM.nDirecSel.Lang1ToLang2,
                    gV.Tx("~1 ~2 -> ~3",
                    new[] {
                        mUI.Res(8726, "Sätze"),
                        sLang1, sLang2}), 
                    false));
            if (mVF.AllowsPhrTranslation(2))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Phr, gM.nDirecSel.Lang2ToLang1,
                    gV.Tx("~1 ~2 -> ~3",
                    new[] {
                        mUI.Res(8727, "Sätze"),
                        sLang2, sLang1}), 
                    false));

            // Combined entries need both abilities for the same language index, and that index
            // sets the direction.
            if (mVF.AllowsWrdTranslation(1) && mVF.AllowsPhrTranslation(1))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.WrdAndPhr, gM.nDirecSel.Lang1ToLang2,
                    gV.Tx("~1 ~2 -> ~3",
                    new[] {
                        mUI.Res(8728, "V+n{{keywords}} + Sätze"),
                        sLang1, sLang2}), 
                    false));
            if (mVF.AllowsWrdTranslation(2) && mVF.AllowsPhrTranslation(2))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.WrdAndPhr, gM.nDirecSel.Lang2ToLang1,
                    gV.Tx("~1 ~2 -> ~3",
                    new[] {
                        mUI.Res(8729, "V+n{{keywords}} + Sätze"),
                        sLang2, sLang1}), 
                    false));
            // Same block and direction as the plain keyword entry, but with the four-picture flag
            // set. In the handler this checks four pictures and gives pictures 3 and 4 sentences
            // after the keywords.
            if (mVF.AllowsWrdTranslation(1) && mVF.AllowsPhrTranslation(1))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Wrd, gM.nDirecSel.Lang1ToLang2,
                    gV.Tx("~1 ~2 -> ~3",
                    new[] {
                        mUI.Res(9367, "Erst V+n{{keywords}}, dann Sätze"),
                        sLang1, sLang2}),
                    true));
            if (mVF.AllowsWrdTranslation(2) && mVF.AllowsPhrTranslation(2))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Wrd, gM.nDirecSel.Lang2ToLang1,
                    gV.Tx("~1 ~2 -> ~3",
                    new[] {
                        mUI.Res(9368, "Erst V+n{{keywords}}, dann Sätze"),
                        sLang2, sLang1}), 
                    true));

            // Form and gap entries name only one language because the handler sets both of their
            // pictures to the same language index.
            if (mVF.AllowsWrdForms(1))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Form, gM.nDirecSel.Lang1ToLang2,
                    gV.Tx(mUI.Res(8730, "Formen in ~1"),
                    new[] { sLang1 }), false));
            if (mVF.AllowsWrdForms(2))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Form, gM.nDirecSel.Lang2ToLang1,
                    gV.Tx(mUI.Res(8731, "Formen in ~1"),
                    new[] { sLang2 }), false));

            if (mVF.AllowsPhrGaps(1))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Gap, gM.nDirecSel.Lang1ToLang2,
                    gV.Tx(mUI.Res(8732, "Lücken in ~1"),
                    new[] { sLang1 }), false));
            if (mVF.AllowsPhrGaps(2))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Gap, gM.nDirecSel.Lang2ToLang1,
                    gV.Tx(mUI.Res(8733, "Lücken in ~1"),
                    new[] { sLang2 }), false));

            if (mVF.AllowsWrdForms(1) && mVF.AllowsPhrGaps(1))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.FormAndGap, gM.nDirecSel.Lang1ToLang2,
                    gV.Tx(mUI.Res(8734, "Formen + Lücken in ~1"),
                    new[] { sLang1 }), false));
            if (mVF.AllowsWrdForms(2) && mVF.AllowsPhrGaps(2))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.FormAndGap, gM.nDirecSel.Lang2ToLang1,
                    gV.Tx(mUI.Res(8735, "Formen + Lücken in ~1"),
                    new[] { sLang2 }), false));
            // Four-picture form entries: the handler puts gaps on pictures 3 and 4 after the forms
            // on pictures 1 and 2.
            if (mVF.AllowsWrdForms(1) && mVF.AllowsPhrGaps(1))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Form, gM.nDirecSel.Lang1ToLang2,
                    gV.Tx(mUI.Res(9369, "Erst Formen, dann Lücken in ~1"),
                    new[] { sLang1 }), true));
            if (mVF.AllowsWrdForms(2) && mVF.AllowsPhrGaps(2))
                lConts.Add(new cSmartMobileCont(gM.nContBlock.Form, gM.nDirecSel.Lang2ToLang1,
                    gV.Tx(mUI.Res(9370, "Erst Formen, dann Lücken in ~1"),
                    new[] { sLang2 }), true));

            return lConts.ToArray();
        }

        /// <summary>
        /// Re-estimates the learn-system graph for the selected system and the given selection
        /// count. It returns early when controls or show arguments are missing or when no system is
        /// selected.
        /// </summary>
        public void CboLearnSys_SelectedIndexChanged(int viSelCount)
        {
            if (mLearnSysSel == null || mShowArgs == null) return;
            cSys curLd = mLearnSysSel.SelectedSys(null, true);
            if (curLd == null) return;

            // Änderung der Anzahl der Boxen?	
            mGraphState.Visible = false;
            // The graph is reinitialized only when its box count differs from the selected
            // system's. The state is marked invisible while it is re-estimated and becomes visible
            // again afterwards.
            if (!mGraphUI.Matches(curLd.miNBox))
                mGraphUI.Init(mSession, gM.nSysType.Learn, curLd.miNBox,
                    true, false, 3, false); //false - noLTM

            // The same two figures, 25 and 24, go to ToolTipText below, so the estimate and the
            // tool tip describe the same case. Change them together.
            mGraphState.Estimate(curLd,
                gM.nSysType.Learn, false, false, 25f, 24f);

            mGraphState.NoHighlight();
            mGraphState.Visible = true;
            // Supply and learned values are set from viSelCount only after Estimate, and the
            // picture is then invalidated so it repaints with them.
            mGraphState.SetSupplyAndLearned(viSelCount, mGraphUI, .4f);
            mGraphUI.PicInvalidate();
            mGraphUI.PicToolTip = cGraphState.ToolTipText(gM.nSysType.Learn, 25f, 24f, mUI);
        }
        /// <summary>
        /// Passes the session's default learn system to SelectedSys, whereas the selection handler
        /// passes null and stops on a null result.
        /// </summary>
        public void PicLearnSys_Paint(Graphics g)
        {
            if (mGraphUI != null && mGraphState != null)
            {
                var xLd = mLearnSysSel.SelectedSys(mSession.mLearnSystems.DefaultSys, false);
                mGraphUI.Paint(mSession, g, mGraphState, xLd);
            }
        }

        /// <summary>
        /// Swaps the localized tag texts for the tokens &lt;1&gt; to &lt;7&gt;, a form that does
        /// not depend on resource texts; FolderNameWithoutPlaceholders reverses it. Example: short
        /// tag, hyphen, number tag becomes "&lt;6&gt;-&lt;1&gt;". Replacements run one after
        /// another, so a tag text containing another tag text would be caught by whichever
        /// replacement comes first.
        /// </summary>
        public string FolderNameWithPlaceholders(string vsText)
        {
            vsText = gV.SReplace(vsText, msFOLDER_NAME_TAG_NUM,
                "<1>");
            vsText = gV.SReplace(vsText, msFOLDER_NAME_TAG_DATE, "<2>");
            vsText = gV.SReplace(vsText, msFOLDER_NAME_TAG_TIME, "<3>");
            vsText = gV.SReplace(vsText, msFOLDER_NAME_TAG_VF_FOLDER, "<4>");
            vsText = gV.SReplace(vsText, msFOLDER_NAME_TAG_VF_NAME, "<5>");
            vsText = gV.SReplace(vsText, msFOLDER_NAME_TAG_VF_SHORT, "<6>");
            vsText = gV.SReplace(vsText, msFOLDER_NAME_TAG_TUT_UNIT, "<7>");
            return vsText;
        }

        /// <summary>
        /// Inverse of FolderNameWithPlaceholders. A literal "&lt;1&gt;" typed by the user also
        /// turns into the number tag text.
        /// </summary>
        public string FolderNameWithoutPlaceholders(string vsText)
        {
            vsText = gV.SReplace(vsText, "<1>", msFOLDER_NAME_TAG_NUM);
            vsText = gV.SReplace(vsText, "<2>", msFOLDER_NAME_TAG_DATE);
            vsText = gV.SReplace(vsText, "<3>", msFOLDER_NAME_TAG_TIME);
            vsText = gV.SReplace(vsText, "<4>", msFOLDER_NAME_TAG_VF_FOLDER);
            vsText = gV.SReplace(vsText, "<5>", msFOLDER_NAME_TAG_VF_NAME);
            vsText = gV.SReplace(vsText, "<6>", msFOLDER_NAME_TAG_VF_SHORT);
            vsText = gV.SReplace(vsText, "<7>", msFOLDER_NAME_TAG_TUT_UNIT);
            return vsText;
        }

        /// <summary>
        /// Replaces every tag except the running number with values from the current act and the
        /// current time. It then runs the path through gIO.FileNameOfStr and leaves the number as
        /// the token &lt;1&gt; for FolderNameExample to fill. Without an act it returns an empty
        /// string.
        /// </summary>
        public string FolderNameResolved2(string vsFolderName)
        {
            if (mAct == null) return "";

            // Vorgaben ersetzen
            var t = DateTime.Now;
            string sFolderNameResolved = vsFolderName;
            // Forward slashes are turned into the platform separator before any tag is replaced,
            // so user-typed folder levels split the same way on every platform.
            sFolderNameResolved = gV.SReplace(sFolderNameResolved, '/', gIO.DirSepChar);
            sFolderNameResolved = gV.SReplace(sFolderNameResolved, msFOLDER_NAME_TAG_DATE, gV.CultStr(t, false));
            sFolderNameResolved = gV.SReplace(sFolderNameResolved, msFOLDER_NAME_TAG_TIME, gV.CultStrOfTime(t));
            sFolderNameResolved = gV.SReplace(sFolderNameResolved, msFOLDER_NAME_TAG_VF_FOLDER,
                mAct.msFolder);
            sFolderNameResolved = gV.SReplace(sFolderNameResolved, msFOLDER_NAME_TAG_VF_NAME,
                mAct.FileWithoutSuffix(false));
            // The short tag joins the first three characters of the folder name and of the file
            // name, each trimmed, with a hyphen. With SecureLeft taking the leftmost characters,
            // folder "Spanish" and file "Lesson 1" give "Spa-Les".
            sFolderNameResolved = gV.SReplace(sFolderNameResolved, msFOLDER_NAME_TAG_VF_SHORT,
                gV.SecureLeft(mAct.msFolder, 3).Trim()
                + "-" + gV.SecureLeft(mAct.FileWithoutSuffix(false), 3).Trim());
            // Without a tutorial the tutorial tag is removed instead of being left in the name.
            if (mAct.mTutorial != null)
                sFolderNameResolved = gV.SReplace(sFolderNameResolved, msFOLDER_NAME_TAG_TUT_UNIT,
                    gV.CultStr(mAct.mTutorial.TutUnit));
            else
                sFolderNameResolved = gV.SReplace(sFolderNameResolved, msFOLDER_NAME_TAG_TUT_UNIT, "");

            // mehrere Dateinummern  (erstmal nur 1 erlaubt)
            int iPosNum = sFolderNameResolved.IndexOf(msFOLDER_NAME_TAG_NUM, StringComparison.Ordinal);
            // Only the first number tag is looked for. The text before and after it is normalized
            // separately, so the token <1> between them is not passed to FileNameOfStr. The joined
            // result is trimmed, and a name without a number tag is normalized whole with a
            // different last argument.
            if (iPosNum < 0)
                sFolderNameResolved = gIO.FileNameOfStr(sFolderNameResolved, true, -1, true);
            else
                sFolderNameResolved =
                    (gIO.FileNameOfStr(
                        sFolderNameResolved.Substring(0, iPosNum), true, -1, false) + "<1>" +
                    gIO.FileNameOfStr(
                        sFolderNameResolved.Substring(iPosNum + msFOLDER_NAME_TAG_NUM.Length),
                            true, -1, false)).Trim();

            return sFolderNameResolved;
        }
        /// <summary>
        /// Cancelling the dialog returns the old directory unchanged.
        /// </summary>
        public string ChangeDiry(string vsOldDiry)
        {
            // Diry wählen
            var r = gM.OS.ShowFolderBrowserDialog(vsOldDiry, true, null);
            if (!r.OK) return vsOldDiry;
            return r.SelectedDiry;
        }
        /// <summary>
        /// Produces a sample path. The token &lt;1&gt; becomes the folder number with four-digit
        /// formatting, then a separator, the number bit built from 1 and 3, the bit for normal
        /// picture 0, and the lower-cased format as extension. With format "PNG" the sample ends in
        /// ".png".
        /// </summary>
        public string FolderNameExample(string vsFolderNameResolved, int viFolderNum, string vsCurFormat)
        {
            if (String.IsNullOrEmpty(vsFolderNameResolved))
                return mUI.Res(8736, "Beispielergebnis: (bitte fügen Sie oben Text oder Platzhalter ein)");

            string sExp = gV.SReplace(vsFolderNameResolved,
                    "<1>", gV.DataStrDigits(viFolderNum, 4, true));
            sExp = sExp + cSmartMobile.FileNameBit1Sep(sExp) + cSmartMobile.FileNameBit2Num(1, 3) +
                cSmartMobile.FileNameBit3PicNormal(0) + "." + vsCurFormat.ToLower();
            return mUI.Res(8737, "Beispielergebnis:") + " \"" + sExp + "\"";
        }
        /// <summary>
        /// Video items come first, all three with PNG pictures, and only when SmartMobileAvi access
        /// is granted. After them comes one picture item for each entry of
        /// cSmartMobileOpt.msFORMAT.
        /// </summary>
        public static cSmartMobileFormat[] FormatItems(cUI vUI)
        {
            List<cSmartMobileFormat> l = new List<cSmartMobileFormat>();
            if (gM.mAccess.SmartMobileAvi)
            {
                l.Add(new cSmartMobileFormat(cSmartMobileFormat.nType.VideoAndAudio, "PNG", vUI));
                l.Add(new cSmartMobileFormat(cSmartMobileFormat.nType.VideoPlusAudio, "PNG", vUI));
                l.Add(new cSmartMobileFormat(cSmartMobileFormat.nType.VideoOnly, "PNG", vUI));
            }
            foreach (string sPicFormat in cSmartMobileOpt.msFORMAT)
                l.Add(new cSmartMobileFormat(cSmartMobileFormat.nType.Pics, sPicFormat, vUI));
            return l.ToArray();
        }
        /// <summary>
        /// Without a selection the picture format is PNG, the same as all video items.
        /// </summary>
        public string CurFormat2(object vobjSelectedItem)
        {
            if (vobjSelectedItem == null) return "PNG";
            return ((cSmartMobileFormat) vobjSelectedItem).msPicFormat;
        }
        /// <summary>
        /// Without a selection the type is that of the first item FormatItems lists: VideoAndAudio
        /// when video access is granted, otherwise Pics.
        /// </summary>
        public cSmartMobileFormat.nType CurFormatType2(object vobjSelectedItem)
        {
            if (vobjSelectedItem != null)
                return ((cSmartMobileFormat) vobjSelectedItem).meType;
            return gM.mAccess.SmartMobileAvi 
                ? cSmartMobileFormat.nType.VideoAndAudio 
                : cSmartMobileFormat.nType.Pics;
        }

        /// <summary>
        /// Applies a content choice. It checks two or four pictures, sets what each output option
        /// shows and which combo index each picture uses, refreshes the captions, and returns a
        /// message for the user. Combo index 0 is the first language and 1 the second.
        /// </summary>
        public string CboContMaster_SelectedIndexChanged(cSmartMobileOpt vOpt, cSmartMobileCont xCont)
        {
            // Stellung der Überschriften
            for (int iPic = 0; iPic < mPics.Count; iPic++)
                if (xCont.mbFourPics)
                    mPics[iPic].ChkPicChecked = (iPic < 4);
                else
                    mPics[iPic].ChkPicChecked = (iPic < 2);
            // Pictures 1 and 2 show keywords for Wrd and Form, sentences for Phr and Gap, and both
            // for the combined blocks.
            bool bShowWrd = false, bShowPhr = false;
            switch (xCont.meCont)
            {
                case gM.nContBlock.Wrd:
                case gM.nContBlock.Form:
                    bShowWrd = true;
                    break;
                case gM.nContBlock.Phr:
                case gM.nContBlock.Gap:
                    bShowPhr = true;
                    break;
                case gM.nContBlock.WrdAndPhr:
                case gM.nContBlock.FormAndGap:
                    bShowWrd = true;
                    bShowPhr = true;
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            vOpt.mOutSimple[0].SetShowWrdAndPhr(bShowWrd, bShowPhr);
            vOpt.mOutSimple[1].SetShowWrdAndPhr(bShowWrd, bShowPhr);

            // Set only for two-picture form and gap choices. There a third picture is prepared
            // with the translation but left unchecked, and the returned text gains a hint about
            // it.
            bool bUseFurther2Pic = false;
            bool bLang1To2 = (xCont.meDirec == gM.nDirecSel.Lang1ToLang2);
            switch (xCont.meCont)
            {
                // Translation blocks put the source language on picture 1 and the target language
                // on picture 2. For example, Lang2ToLang1 gives index 1 to picture 1 and index 0
                // to picture 2. Pictures 3 and 4 repeat the same pairing.
                case gM.nContBlock.Wrd:
                case gM.nContBlock.Phr:
                case gM.nContBlock.WrdAndPhr:
                    mPics[0].SetCboContBlockingEvents(bLang1To2 ? 0 : 1);
                    mPics[1].SetCboContBlockingEvents(bLang1To2 ? 1 : 0);
                    vOpt.mOutSimple[0].SetGapContSolutionNoMark();
                    vOpt.mOutSimple[1].SetGapContSolutionNoMark();
                    mPics[2].SetCboContBlockingEvents(bLang1To2 ? 0 : 1);
                    mPics[3].SetCboContBlockingEvents(bLang1To2 ? 1 : 0);
                    // Combined blocks show both on pictures 3 and 4. Otherwise those pictures show
                    // the other kind, so Wrd leads to sentences and Phr to keywords.
                    if (bShowWrd && bShowPhr)
                    {
                        vOpt.mOutSimple[2].SetShowWrdAndPhr(bShowWrd, bShowPhr);
                        vOpt.mOutSimple[3].SetShowWrdAndPhr(bShowWrd, bShowPhr);
                    }
                    else
                    {
                        vOpt.mOutSimple[2].SetShowWrdAndPhr(!bShowWrd, !bShowPhr);
                        vOpt.mOutSimple[3].SetShowWrdAndPhr(!bShowWrd, !bShowPhr);
                    }
                    break;
                // Form and gap blocks keep both pictures in the source language. Picture 1 gets
                // empty gap content and picture 2 the solution in the block, the same pair
                // SetCboContMaster2 looks for.
                case gM.nContBlock.Form:
                case gM.nContBlock.Gap:
                case gM.nContBlock.FormAndGap:
                    mPics[0].SetCboContBlockingEvents(bLang1To2 ? 0 : 1);
                    mPics[1].SetCboContBlockingEvents(bLang1To2 ? 0 : 1);
                    vOpt.mOutSimple[0].SetGapContEmpty();
                    vOpt.mOutSimple[1].SetGapContSolutionInBlock();

                    // Four-picture form choice: pictures 3 and 4 swap keywords and sentences and
                    // repeat the empty/solution gap pairing, so Form is followed by gaps.
                    if (xCont.mbFourPics)
                    {
                        mPics[2].SetCboContBlockingEvents(bLang1To2 ? 0 : 1);
                        mPics[3].SetCboContBlockingEvents(bLang1To2 ? 0 : 1);
                        vOpt.mOutSimple[2].SetShowWrdAndPhr(!bShowWrd, !bShowPhr);
                        vOpt.mOutSimple[3].SetShowWrdAndPhr(!bShowWrd, !bShowPhr);
                        vOpt.mOutSimple[2].SetGapContEmpty();
                        vOpt.mOutSimple[3].SetGapContSolutionInBlock();
                    }
                    else
                    {
                        // Two-picture choice: picture 3 gets the other language with the same
                        // content, and the check loop above leaves it unchecked.
                        mPics[2].SetCboContBlockingEvents(bLang1To2 ? 1 : 0);
                        vOpt.mOutSimple[2].SetShowWrdAndPhr(bShowWrd, bShowPhr);
                        bUseFurther2Pic = true;
                    }
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }

            // Stellung Untertitel
            for (int i = 0; i < miN_PIC; i++)
            {
                // Captions are refreshed for all four rows, checked or not, because their options
                // may have changed above.
                cOutSimpleOpt xOpt = vOpt.mOutSimple[i];
                mPics[i].LblOutSimpleText = xOpt.Caption(mUI);
            }

            // Text zurückliefern
            string sText = gV.Tx(mUI.Res(8739, "Die Grundeinstellungen für den Lerninhalt '~1' wurden gesetzt."),
                new[] { xCont.msCaption } );
            sText += "\r\n\r\n" + mUI.Res(8740, "Falls Sie diese Einstellungen abwandeln oder verfeinern möchten, klicken Sie auf die 'Format ändern'-Schaltflächen.");
            // The hint names the target language: the second language for Lang1ToLang2, otherwise
            // the first.
            if (bUseFurther2Pic)
                sText += "\r\n\r\n" + gV.Tx(mUI.Res(8741, "Aktivieren Sie die Option '3. Bild', wenn Sie möchten, dass auch die Übersetzung (~1) mit angezeigt wird."),
                    new[] { bLang1To2 ? mVF.Lang(2).Caption : mVF.Lang(1).Caption });
            return sText;
        }

        /// <summary>
        /// Reverse of CboContMaster_SelectedIndexChanged: finds the choice that matches the current
        /// picture layout. Returns null when picture 1 or 2 is unchecked, and a choice with block
        /// None when pictures 1 and 2 do not agree.
        /// </summary>
        public cSmartMobileCont SetCboContMaster2(cSmartMobileOpt vOpt)
        {
            if (!mPics[0].ChkPicChecked || !mPics[1].ChkPicChecked) return null;

            // Direction follows picture 1's combo: index 0 means Lang1ToLang2 and any other index
            // means Lang2ToLang1.
            gM.nDirecSel meDirec = (mPics[0].CboContSelectedIndex == 0)
                ? gM.nDirecSel.Lang1ToLang2 : gM.nDirecSel.Lang2ToLang1;
            // Equal combo indexes on pictures 1 and 2 mark the form/gap layout, in which the
            // handler gives both pictures the same index. The flag is passed to each GetContBlock
            // call.
            bool bWithForms = (mPics[1].CboContSelectedIndex == mPics[0].CboContSelectedIndex);
            gM.nContBlock meCont = vOpt.mOutSimple[0].GetContBlock(bWithForms);
            if (meCont != vOpt.mOutSimple[1].GetContBlock(bWithForms))
                meCont = gM.nContBlock.None;
            // In that layout picture 1 must have empty gap content and picture 2 must not,
            // matching the pair the handler sets; any other state gives None.
            if (bWithForms)
                if ((!vOpt.mOutSimple[0].HasGapContEmpty) || vOpt.mOutSimple[1].HasGapContEmpty)
                    meCont = gM.nContBlock.None;

            // Stays false when pictures 3 and 4 are checked but do not continue the pattern, so a
            // two-picture choice is returned.
            bool bFourPics = false;
            // The four-picture variant is only reported when pictures 3 and 4 continue the
            // pattern: sentences after keywords, or gaps after forms.
            if (mPics[2].ChkPicChecked && mPics[3].ChkPicChecked)
            {
                if (meCont == gM.nContBlock.Wrd)
                {
                    if ((vOpt.mOutSimple[2].GetContBlock(false) == gM.nContBlock.Phr)
                        && (vOpt.mOutSimple[3].GetContBlock(false) == gM.nContBlock.Phr))
                        bFourPics = true;
                }
                else if (meCont == gM.nContBlock.Form)
                {
                    if ((vOpt.mOutSimple[2].GetContBlock(true) == gM.nContBlock.Gap)
                        && (vOpt.mOutSimple[3].GetContBlock(true) == gM.nContBlock.Gap))
                        bFourPics = true;
                }
            }

            return new cSmartMobileCont(meCont, meDirec, "", bFourPics);
        }

        /// <summary>
        /// The list holds a header and then the number tag, the date and time tags, the
        /// vocabulary-file tags and the tutorial tag, with groups split by the separator. Neither
        /// the header nor the separator is replaced by the folder-name methods.
        /// </summary>
        public string[] FolderNameList
        {
            get
            {
                return new[]
                {
                    msFOLDER_NAME_TAG_HEADER, //(Platzhalter einfügen:)
                    msFOLDER_NAME_TAG_NUM,
                    msFOLDER_NAME_TAG_SEP,
                    msFOLDER_NAME_TAG_DATE,
                    msFOLDER_NAME_TAG_TIME,
                    msFOLDER_NAME_TAG_SEP,
                    msFOLDER_NAME_TAG_VF_FOLDER,
                    msFOLDER_NAME_TAG_VF_NAME,
                    msFOLDER_NAME_TAG_VF_SHORT,
                    msFOLDER_NAME_TAG_SEP,
                    msFOLDER_NAME_TAG_TUT_UNIT 
                };
            }
        }

        public bool HasAct
        {
            get { return mAct != null; }
        }

        /// <summary>
        /// For each checked picture among the first four, writes "picture n: combo text and short
        /// caption". Unchecked pictures keep their old label and are skipped when comparing with
        /// the previous picture.
        /// </summary>
        public void RefreshDurationCapt(cSmartMobileOpt vOpt)
        {
            cOutSimpleOpt xPrevOpt = null;
            int iPrevCboContSelectedIndex = 0;
            for (int i = 0; i < miN_PIC; i++)
            {
                cSmartMobilePicUI xPicUI = mPics[i];
                if (xPicUI.ChkPicChecked)
                {
                    bool bWithFormsShort = false;
                    var xOpt = vOpt.mOutSimple[i];
                    int iCboContSelectedIndex = xPicUI.CboContSelectedIndex;
                    // bei abgekürzten Endungen Kürzel kürzen (z. B. "Wörter" statt "Wörter + Formen")
                    if ((xPrevOpt != null) && (iPrevCboContSelectedIndex == iCboContSelectedIndex)
                        && xPrevOpt.HasGapContEmpty && (xPrevOpt.Block == xOpt.Block))
                            bWithFormsShort = true;
                    // The short caption is used when this picture follows a checked picture with
                    // the same combo index, empty gap content and the same block, which is the
                    // second half of a form/gap pair. Picture numbers shown to the user start at
                    // 1.
                    xPicUI.LblDurationCaptText = gV.Tx(mUI.Res(9373, "Bild ~1: ~2 ~3"),
                        new[] { gV.CultStr(i + 1, true), xPicUI.CboContText, xOpt.ShortCaption(mUI, bWithFormsShort) });
                    xPrevOpt = xOpt;
                    iPrevCboContSelectedIndex = iCboContSelectedIndex;
                }
            }
        }

        public string Title
        {
            get { return mUI.Res(8707, "Smart Mobile"); }
        }

        /// <summary>
        /// Both the info and the preview show arguments carry mAct, which is still null if
        /// PrepareShow has not run.
        /// </summary>
        public uSmartMobileInfo.cShowArgs WSmartMobileInfoShowArgs(
            cSelection vSelection, cSmartMobile vSmartMobile)
        {
            return new uSmartMobileInfo.cShowArgs(mAct, vSelection, vSmartMobile);
        }

        public uSmartMobilePreview.cShowArgs WSmartMobilePreviewShowArgs(
            cSelection vSelection, cSmartMobile vSmartMobile)
        {
            return new uSmartMobilePreview.cShowArgs(mAct, vSelection, vSmartMobile);
        }
        public uOutSimple.cShowArgs WOutSimpleShowArgs(cOutSimpleOpt vOutSimple)
        {
            return new uOutSimple.cShowArgs(cOutSimpleOpt.nType.SmartMobile, vOutSimple);
        }

        /// <summary>
        /// Adds nothing to the export base arguments, and its internal constructor allows creation
        /// only within this assembly.
        /// </summary>
        public class cShowArgs : Export.cShowArgsExport
        {
            internal cShowArgs(cAct vAct, cFileList vFileList)
                :base(vAct, vFileList)
            {
            }
        }
    }
}
