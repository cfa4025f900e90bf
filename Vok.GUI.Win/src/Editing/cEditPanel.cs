/*
 * Manages one editing panel of rows for words, phrases or additional elements, chosen by meType;
 * each row is a caption label, a separator text box and a rich text box. The constructor takes the
 * first row's controls and wires their events. Move lays out the panel, adds rows up to the type's
 * maximum while the height allows, and hides rows that no longer fit. Initialize supplies the view
 * file and current entry, which the handlers read and write through; handlers that test
 * Initialized do nothing until it has run. Text typed into a row is read back into the entry's
 * focused line or element, then the part is saved and the view refreshed through mwEdit.
 */
using System;
using System.Collections.Generic;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.GUI.Win.VEntry;

namespace Vok.GUI.Win.Editing {
    public class cEditPanel {
        /// <summary>
        /// Upper bounds on rows per panel type, read through MaxControlCount. Move never creates a
        /// row index at or past this count, so each row list holds at most this many controls.
        /// </summary>
        private const int miMAX_WRD_CONTROL_COUNT = 8;
        private const int miMAX_PHR_CONTROL_COUNT = 8;
        private const int miMAX_ADD_CONTROL_COUNT = 10;

        /// <summary>
        /// Calls go out through mwEdit for saving, view refresh, key navigation, special-character
        /// insertion and the style combo. muEdit supplies special characters by index.
        /// </summary>
        internal IwEdit mwEdit;
        internal Core.Editing.IuEdit muEdit;
        /// <summary>
        /// mVF stays null until Initialize runs. Dispose clears it together with mSession and
        /// mCurEntry.
        /// </summary>
        private Core.cSession mSession;
        private Core.VF.cVF mVF;

        /// <summary>
        /// Current entry that maps rows to lines and holds focus and scroll offsets. Its presence
        /// is what Initialized tests.
        /// </summary>
        private cCurEntryWin mCurEntry;

        /// <summary>
        /// Part index passed to SaveEntry and to key navigation. miLang is set to mjPart + 1 and
        /// selects the language in the mVF lookups.
        /// </summary>
        internal int mjPart;
        internal int miLang;

        /// <summary>
        /// Panel kind. It chooses the handler set, the control name base and the row maximum. Wrd
        /// and Phr share most handlers, while Add has its own set.
        /// </summary>
        internal enum nType : int {
            Wrd = 0,
            Phr = 1,
            Add = 2
        }

        internal nType meType;

        internal System.Windows.Forms.Panel mpnlNN;
        internal System.Windows.Forms.Label mlblTitle;
        internal System.Windows.Forms.Label mlblWarning;
        /// <summary>
        /// Parallel per-row lists: index i in each list belongs to row i. Entry 0 comes from the
        /// constructor, and Move appends to all three lists at once, so each holds miMControl
        /// items.
        /// </summary>
        internal List<System.Windows.Forms.Label> mlblCapts = new List<System.Windows.Forms.Label>();
        internal List<System.Windows.Forms.TextBox> mtxtSeps = new List<System.Windows.Forms.TextBox>();
        internal List<System.Windows.Forms.RichTextBox> mrtfTexts = new List<System.Windows.Forms.RichTextBox>();
        internal System.Windows.Forms.VScrollBar mvscNN;
        internal System.Windows.Forms.Label mlblNum;
        internal System.Windows.Forms.HScrollBar mhscNN;
        /// <summary>
        /// Move keeps 1 &lt;= miNControl &lt;= miMControl. Rows past miNControl are hidden but
        /// kept, so miMControl never decreases.
        /// </summary>
        private int miNControl; // visible
        private int miMControl; // total
        /// <summary>
        /// One shared key-press helper serves every rich text box row of this panel.
        /// </summary>
        private Core.VEntry.cRtfUI mRtf = new Core.VEntry.cRtfUI();

        /// <summary>
        /// Only the first row's controls are passed in; Move builds the rest. The vertical bar gets
        /// the offset handler that matches veType. The horizontal bar is optional, but when it is
        /// given vlblNum must be given too, because Move sets mlblNum.Top whenever mhscNN exists.
        /// Both row counts start at 1.
        /// </summary>
        internal cEditPanel(Core.cSession vSession, IwEdit vwEdit, Core.Editing.IuEdit vuEdit, nType veType, int vjPart, System.Windows.Forms.Panel vpnlNN, System.Windows.Forms.Label vlblTitle, System.Windows.Forms.Label vlblWarning, System.Windows.Forms.Label vlblCapt1, System.Windows.Forms.TextBox vtxtSep1, System.Windows.Forms.RichTextBox vrtfText1, System.Windows.Forms.VScrollBar vvscNN, System.Windows.Forms.Label vlblNum = null, System.Windows.Forms.HScrollBar vhscNN = null) {
            mSession = vSession;
            mwEdit = vwEdit;
            muEdit = vuEdit;
            meType = veType;
            mjPart = vjPart;
            miLang = vjPart + 1;
            mpnlNN = vpnlNN;
            mlblTitle = vlblTitle;
            mlblWarning = vlblWarning;
            mlblCapts.Add(vlblCapt1);
            AddHandlerLblCapt(vlblCapt1);
            mtxtSeps.Add(vtxtSep1);
            AddHandlerTxtSep(vtxtSep1);
            mrtfTexts.Add(vrtfText1);
            AddHandlerRtfText(vrtfText1);
            mvscNN = vvscNN;
            switch (meType) {
                case nType.Wrd:
                    mvscNN.ValueChanged += vscWrd_ValueChanged;

                    break;
                case nType.Phr:
                    mvscNN.ValueChanged += vscPhr_ValueChanged;

                    break;
                case nType.Add:
                    mvscNN.ValueChanged += vscAdd_ValueChanged;

                    break;
                default:
                    Core.gM.UnexpectedCase("");

                    break;
            }

            mlblNum = vlblNum;
            mhscNN = vhscNN;
            if (mhscNN is object) {
                mhscNN.ValueChanged += hscAdd_ValueChanged;
            }
            miNControl = 1;
            miMControl = 1;
        }

        /// <summary>
        /// Supplies mCurEntry, which makes Initialized true. Handlers that test Initialized return
        /// early until this has run.
        /// </summary>
        internal void Initialize(Core.VF.cVF vVF, cCurEntryWin vCurEntry)
        {
            mVF = vVF;
            mCurEntry = vCurEntry;
        }

        /// <summary>
        /// Drops the session, view file and entry references, so Initialized is false again and
        /// handlers that test it do nothing. The controls and their event subscriptions are left as
        /// they are.
        /// </summary>
        internal void Dispose()
        {
            mSession = null;
            mVF = null;
            mCurEntry = null;
        }

        private bool Initialized => mCurEntry is object;
        private bool mbPnlVisible;
        /// <summary>
        /// The getter returns the stored flag, not mpnlNN.Visible, so it reflects the requested
        /// state even when a parent control is hidden. ClearFields relies on this flag.
        /// </summary>
        internal bool PnlVisible { get => mbPnlVisible; set => mpnlNN.Visible = (mbPnlVisible = value); }

        private string BaseName // for control names
        {
            get {
                switch (meType) {
                    case nType.Wrd:
                        return "Wrd";
                    case nType.Phr:
                        return "Phr";
                    case nType.Add:
                        return "Add";
                    default:
                        Core.gM.UnexpectedCase("");
                        return "";
                }
            }
        }

        private int MaxControlCount {
            get {
                switch (meType) {
                    case nType.Wrd:
                        return miMAX_WRD_CONTROL_COUNT;
                    case nType.Phr:
                        return miMAX_PHR_CONTROL_COUNT;
                    case nType.Add:
                        return miMAX_ADD_CONTROL_COUNT;
                    default:
                        Core.gM.UnexpectedCase("");
                        return 0;
                }
            }
        }

        /// <summary>
        /// Extra room below the last row. It is larger when a horizontal bar must fit under the
        /// rows, since Move places that bar Pix(6) below the last visible row.
        /// </summary>
        private int BottomGap => mhscNN is object ? Core.cOS.Pix(25) : Core.cOS.Pix(4);

        /// <summary>
        /// Row height is Pix(24) scaled by the edit window's RtfHeightFac. Move and RequiredHeight
        /// both add RtfGap_px to it to get the row pitch.
        /// </summary>
        internal int RtfHeight => Convert.ToInt32(Core.cOS.Pix(24) * mwEdit.RtfHeightFac);

        /// <summary>
        /// Places the panel in the given rectangle and fits the row count to its height. Rows are
        /// restacked if the row height changed, every row gets the new width and height, then a
        /// loop adds rows while one more fits and hides rows that overflow. The text of every row
        /// is cleared at the end, so fields must be filled again after each call.
        /// </summary>
        internal void Move(int viFL_Px, int viFT_Px, int viFW_Px, int viFH_Px, bool vbShowSep)
        {
            int FH;
            // row height in pixels
            int piFH = RtfHeight;
            int L;

            int iRtf;
            // FH is the vertical distance from one row's top to the next row's top.
            FH = piFH + mwEdit.RtfGap_px;
            mpnlNN.SetBounds(viFL_Px, viFT_Px, viFW_Px, viFH_Px);
            mlblTitle.Width = mpnlNN.Width - mlblTitle.Left - Core.cOS.Pix(2);
            // If FH has changed, move elements
            if (miMControl > 1 && mrtfTexts[0].Height != piFH) {
                for (iRtf = 1; iRtf < miMControl; iRtf++) {
                    mrtfTexts[iRtf].Visible = true;
                    gF.SetBoundsLocation(mtxtSeps[iRtf], mtxtSeps[iRtf - 1].Left, mtxtSeps[iRtf - 1].Top + FH);
                    gF.SetBoundsLocation(mlblCapts[iRtf], mlblCapts[iRtf - 1].Left, mlblCapts[iRtf - 1].Top + FH);
                    gF.SetBoundsLocation(mrtfTexts[iRtf], mrtfTexts[iRtf - 1].Left, mrtfTexts[iRtf - 1].Top + FH);
                }
            }

            // With separators shown, the text starts Pix(1) past the separator's right edge.
            // Otherwise the text box takes over the separator's left position, and the separator
            // is hidden further down.
            if (vbShowSep) {
                L = mtxtSeps[0].Right + Core.cOS.Pix(1);
            }
            else {
                L = mtxtSeps[0].Left;
            }

            for (iRtf = 0; iRtf < miMControl; iRtf++) {
                // The text box ends Pix(32) short of the panel width, which keeps it left of the
                // vertical bar placed Pix(25) from the right edge.
                mrtfTexts[iRtf].SetBounds(L, mrtfTexts[iRtf].Top, viFW_Px - L - Core.cOS.Pix(32), piFH);
                SetTxtHeight(mtxtSeps[iRtf], piFH);
            }
            mvscNN.Left = viFW_Px - Core.cOS.Pix(25);
            // The loop starts from the last created row with every row counted as visible. Growing
            // example: row 0 ends at 44, with FH 26, BottomGap 4 and height 100. Since 44+26+4 =
            // 74 < 100, row 1 is created. If row 1 ends at 70, then 70+26+4 = 100 is not below
            // 100, and growth stops.
            iRtf = miMControl - 1;
            miNControl = miMControl;
            bool stMore = false;
            do {
                stMore = false;
                if (iRtf + 1 < MaxControlCount && mrtfTexts[iRtf].Bottom + FH + BottomGap < viFH_Px) {
                    // This is reached once the loop has hidden a row in this call. The next index
                    // already has controls, so the loop stops instead of building a second set for
                    // that row.
                    if (iRtf + 1 < miMControl) {
                        break;
                    }
                    iRtf += 1;
                    stMore = true;
                    // A position code made of the part and the row index gives each new control a
                    // distinct name in the panel. Each new control is passed the first row's
                    // control, the previous row's control and FH, and gets the same handlers as
                    // row 0.
                    string ssPosCode = Core.gV.DataStr(mjPart) + "_" + Core.gV.DataStr(iRtf);
                    System.Windows.Forms.Label lblNew = gF.NewLbl("lbl" + BaseName + ssPosCode, mlblCapts[0], mpnlNN, mlblCapts[iRtf - 1], 0, FH, true);
                    AddHandlerLblCapt(lblNew);
                    mlblCapts.Add(lblNew);
                    System.Windows.Forms.TextBox txtNew = gF.NewTxt("txt" + BaseName + "Sep" + ssPosCode, mtxtSeps[0], mpnlNN, mtxtSeps[iRtf - 1], 0, FH, true);
                    AddHandlerTxtSep(txtNew);
                    SetTxtHeight(txtNew, piFH);
                    mtxtSeps.Add(txtNew);
                    System.Windows.Forms.RichTextBox rtfNew = gF.NewRtf("rtf" + BaseName + ssPosCode, mrtfTexts[0], mpnlNN, mrtfTexts[iRtf - 1], 0, FH, true);
                    AddHandlerRtfText(rtfNew);
                    mrtfTexts.Add(rtfNew);
                    // Both counts advance together because the new row is visible.
                    miMControl = iRtf + 1;
                    miNControl = iRtf + 1;
                }

                // Shrinking example: rows end at 44, 70, 96 and 122, with BottomGap 4 and height
                // 80. Both 122+4 and 96+4 exceed 80, so two rows are hidden and miNControl falls
                // from 4 to 2. Then 70+4 fits and the loop stops. Row 0 is never hidden.
                if (iRtf > 0 && mrtfTexts[iRtf].Bottom + BottomGap > viFH_Px) {
                    iRtf -= 1;
                    stMore = true;
                    miNControl = iRtf + 1;
                }
            }
            while (stMore);

            // Runs over every created row, so hidden rows are emptied as well. Separators show
            // only for visible rows, and only when vbShowSep is set.
            for (iRtf = 0; iRtf < miMControl; iRtf++) {
                mtxtSeps[iRtf].Text = "";
                mtxtSeps[iRtf].Visible = iRtf < miNControl & vbShowSep;
                mlblCapts[iRtf].Text = "";
                mlblCapts[iRtf].Visible = iRtf < miNControl;
                mrtfTexts[iRtf].Visible = iRtf < miNControl;
                cMonoProblemWin.RTF_Rtf_set(mrtfTexts[iRtf], "");
            }
            // Without a horizontal bar, the vertical bar spans exactly the visible rows. With one,
            // that bar sits Pix(6) under the last visible row and matches the text width. mlblNum
            // is aligned with its top, and the vertical bar is stretched down to its bottom.
            if (mhscNN is null) {
                mvscNN.Height = mrtfTexts[miNControl - 1].Top - mrtfTexts[0].Top + mrtfTexts[0].Height;
                mpnlNN.Height = mrtfTexts[miNControl - 1].Bottom + Core.cOS.Pix(miMAX_ADD_CONTROL_COUNT);
            }
            else {
                mhscNN.Top = mrtfTexts[miNControl - 1].Bottom + Core.cOS.Pix(6);
                mhscNN.Width = mrtfTexts[0].Width;
                mlblNum.Top = mhscNN.Top;
                mvscNN.Height = mhscNN.Bottom - mvscNN.Top;
                mpnlNN.Height = mrtfTexts[miNControl - 1].Bottom + Core.cOS.Pix(33);
            }
        }

        /// <summary>
        /// Add panels get no caption click handler, so LblCapt_Click only receives word or phrase
        /// captions.
        /// </summary>
        private void AddHandlerLblCapt(System.Windows.Forms.Label lblNew)
        {
            switch (meType) {
                case nType.Wrd:
                case nType.Phr: {
                        lblNew.Click += LblCapt_Click;

                        break;
                    }

                case nType.Add: {
                        break;
                    }

                default:
                    Core.gM.UnexpectedCase("");

                    break;
            }
        }

        /// <summary>
        /// Word and phrase separators differ only in Click and Enter, which tell the current entry
        /// which kind of separator gained focus. The key, mouse and validation handlers are shared.
        /// </summary>
        private void AddHandlerTxtSep(System.Windows.Forms.TextBox txtNew)
        {
            switch (meType) {
                case nType.Wrd: {
                        txtNew.Click += TxtWrdSep_Click;
                        txtNew.Enter += TxtWrdSep_Enter;
                        txtNew.KeyDown += TxtWrdOrPhrSep_KeyDown;
                        txtNew.KeyPress += TxtWrdOrPhrSep_KeyPress;
                        txtNew.KeyUp += TxtWrdOrPhrSep_KeyUp;
                        txtNew.MouseUp += TxtWrdOrPhrSep_MouseUp;
                        txtNew.Validating += TxtWrdOrPhrSep_Validating;

                        break;
                    }

                case nType.Phr: {
                        txtNew.Click += TxtPhrSep_Click;
                        txtNew.Enter += TxtPhrSep_Enter;
                        txtNew.KeyDown += TxtWrdOrPhrSep_KeyDown;
                        txtNew.KeyPress += TxtWrdOrPhrSep_KeyPress;
                        txtNew.KeyUp += TxtWrdOrPhrSep_KeyUp;
                        txtNew.MouseUp += TxtWrdOrPhrSep_MouseUp;
                        txtNew.Validating += TxtWrdOrPhrSep_Validating;

                        break;
                    }

                case nType.Add: {
                        txtNew.Click += TxtAddSep_Click;
                        txtNew.Enter += TxtAddSep_Enter;
                        txtNew.KeyDown += TxtAddSep_KeyDown;
                        txtNew.KeyPress += TxtAddSep_KeyPress;
                        txtNew.KeyUp += TxtAddSep_KeyUp;
                        txtNew.MouseUp += TxtAddSep_MouseUp;
                        txtNew.Validating += TxtAddSep_Validating;

                        break;
                    }

                default:
                    Core.gM.UnexpectedCase("");

                    break;
            }
        }

        /// <summary>
        /// Same split as for separators: Wrd and Phr differ only in Click and Enter. Add rows get
        /// their own handler set, and those handlers test Initialized first.
        /// </summary>
        private void AddHandlerRtfText(System.Windows.Forms.RichTextBox rtfNew)
        {
            switch (meType) {
                case nType.Wrd: {
                        rtfNew.Click += RtfWrd_Click;
                        rtfNew.DragDrop += RtfWrdOrPhr_DragDrop;
                        rtfNew.DragOver += RtfWrdOrPhr_DragOver;
                        rtfNew.Enter += RtfWrd_Enter;
                        rtfNew.KeyDown += RtfWrdOrPhr_KeyDown;
                        rtfNew.KeyPress += RtfWrdOrPhr_KeyPress;
                        rtfNew.KeyUp += RtfWrdOrPhr_KeyUp;
                        rtfNew.MouseUp += RtfWrdOrPhr_MouseUp;
                        rtfNew.Validating += RtfWrdOrPhr_Validating;

                        break;
                    }

                case nType.Phr: {
                        rtfNew.Click += RtfPhr_Click;
                        rtfNew.DragDrop += RtfWrdOrPhr_DragDrop;
                        rtfNew.DragOver += RtfWrdOrPhr_DragOver;
                        rtfNew.Enter += RtfPhr_Enter;
                        rtfNew.KeyDown += RtfWrdOrPhr_KeyDown;
                        rtfNew.KeyPress += RtfWrdOrPhr_KeyPress;
                        rtfNew.KeyUp += RtfWrdOrPhr_KeyUp;
                        rtfNew.MouseUp += RtfWrdOrPhr_MouseUp;
                        rtfNew.Validating += RtfWrdOrPhr_Validating;

                        break;
                    }

                case nType.Add: {
                        rtfNew.Click += RtfAdd_Click;
                        rtfNew.DragDrop += RtfAdd_DragDrop;
                        rtfNew.DragOver += RtfAdd_DragOver;
                        rtfNew.Enter += RtfAdd_Enter;
                        rtfNew.KeyDown += RtfAdd_KeyDown;
                        rtfNew.KeyPress += RtfAdd_KeyPress;
                        rtfNew.KeyUp += RtfAdd_KeyUp;
                        rtfNew.MouseUp += RtfAdd_MouseUp;
                        rtfNew.Validating += RtfAdd_Validating;

                        break;
                    }

                default:
                    Core.gM.UnexpectedCase("");

                    break;
            }
        }

        /// <summary>
        /// Height needed for viNControl rows at the current row height. Example: first text top 20,
        /// RtfHeight 24, gap 2, three rows and BottomGap 4 give 20 + 3*26 + 4 = 102.
        /// </summary>
        internal int RequiredHeight(int viNControl)
        {
            return mrtfTexts[0].Top + viNControl * (RtfHeight + mwEdit.RtfGap_px) + BottomGap;
        }

        private static void SetTxtHeight(System.Windows.Forms.TextBox txt, int viHeight)
        {
            // need to turn multiline on/off to get single line textbox required_height/height
            if (txt.Height != viHeight) {
                // A box that is already multiline takes the height directly.
                if (txt.Multiline) {
                    txt.Height = viHeight;
                }
                else {
                    txt.Multiline = true;
                    txt.Height = viHeight;
                    // MinimumSize is set before Multiline goes back off, so the box keeps this
                    // height instead of sizing itself to its font as a single-line box does.
                    txt.MinimumSize = new System.Drawing.Size(0, viHeight);
                    txt.Multiline = false;
                }
            }
        }

        /// <summary>
        /// Empties the separator and text of visible rows only. It does nothing while the panel is
        /// flagged hidden, and Move empties every created row anyway.
        /// </summary>
        internal void ClearFields()
        {
            int iRtf;
            if (!mbPnlVisible)
                return;
            for (iRtf = 0; iRtf < miNControl; iRtf++) {
                mtxtSeps[iRtf].Text = "";
                cMonoProblemWin.RTF_Rtf_set(mrtfTexts[iRtf], "");
            }
        }

        /// <summary>
        /// Clears one row's caption, separator and text. Each control is emptied and repainted only
        /// when it holds content. vjControl must be below miMControl, or the list index throws.
        /// </summary>
        internal void ClearLine(int vjControl)
        {
            if ((mlblCapts[vjControl] is object) && Core.gV.StrHasContent(mlblCapts[vjControl].Text)) {
                mlblCapts[vjControl].Text = "";
                mlblCapts[vjControl].Refresh();
            }
            if (Core.gV.StrHasContent(mtxtSeps[vjControl].Text)) {
                mtxtSeps[vjControl].Text = "";
                mtxtSeps[vjControl].Refresh();
            }
            if ((mrtfTexts[vjControl] is object) && Core.gV.StrHasContent(mrtfTexts[vjControl].Text)) {
                mrtfTexts[vjControl].Text = "";
                mrtfTexts[vjControl].Refresh();
            }
        }

        /// <summary>
        /// Covers every created row, including hidden ones, so a row that Move shows later already
        /// has the font.
        /// </summary>
        internal void SetTxtSepFont(System.Drawing.Font vfntNew)
        {
            int i;

            for (i = 0; i < miMControl; i++) {
                mtxtSeps[i].Font = vfntNew;
            }
        }

        /// <summary>
        /// Number of visible rows, not the number of created rows.
        /// </summary>
        internal int ControlCount => miNControl;

        /// <summary>
        /// Colours the panel, the title, the warning label, the first caption and, when present,
        /// the number label. The warning foreground comes from the session's TextWrong colour
        /// instead of voFore.
        /// </summary>
        internal void SetColor(System.Drawing.Color voBack, System.Drawing.Color voFore, System.Drawing.Color voTitleFore)
        {
            SetColor(mpnlNN, voBack, voFore);
            SetColor(mlblTitle, voBack, voTitleFore);
            SetColor(mlblWarning, voBack, mSession.mColors.Col(cColors.nType.TextWrong));
            SetColor(mlblCapts[0], voBack, voFore);
            if (mlblNum is object) {
                SetColor(mlblNum, voBack, voFore);
            }
        }

        internal static void SetColor(System.Windows.Forms.Control vctrControl, System.Drawing.Color voBackColor, System.Drawing.Color voForeColor)
        {
            vctrControl.BackColor = voBackColor;
            vctrControl.ForeColor = voForeColor;
        }

        /// <summary>
        /// Overload resolution picks this version for Label arguments; it sets the same two
        /// properties as the Control version.
        /// </summary>
        internal static void SetColor(System.Windows.Forms.Label vlbl, System.Drawing.Color voBackColor, System.Drawing.Color voForeColor)
        {
            vlbl.BackColor = voBackColor;
            vlbl.ForeColor = voForeColor;
        }

        /// <summary>
        /// Assigns two consecutive tab indexes per visible row, separator first, and returns the
        /// next free index. Starting at 10 with three visible rows gives indexes 10 to 15 and
        /// returns 16. Hidden rows get no new index.
        /// </summary>
        internal int SetTabIndex(int vjTabIndex)
        {
            int iRtf;
            for (iRtf = 0; iRtf < miNControl; iRtf++) {
                mtxtSeps[iRtf].TabIndex = vjTabIndex;
                vjTabIndex += 1;
                mrtfTexts[iRtf].TabIndex = vjTabIndex;
                vjTabIndex += 1;
            }
            return vjTabIndex;
        }

        /// <summary>
        /// Clicking a word or phrase caption steps the line's type through a cycle: Normal to
        /// Comment, Comment to Form, Form to Normal. GeneralComment also goes to Normal. Any other type is left
        /// unchanged, but the entry is still saved.
        /// </summary>
        internal void LblCapt_Click(object sender, EventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.Label lblCapt;
            int n;
            Core.VEntry.cVLin headLine = default;
            lblCapt = (System.Windows.Forms.Label)sender;
            // Row index of the clicked caption, which the current entry maps to a line. A null
            // result, meaning the row has no line, ends the click without any change.
            n = mlblCapts.IndexOf(lblCapt);

            switch (meType) {
                case nType.Wrd: {
                        headLine = mCurEntry.VLinOfWrdControl(n);

                        break;
                    }

                case nType.Phr: {
                        headLine = mCurEntry.VLinOfPhrControl(n);

                        break;
                    }

                default: {
                        Core.gM.UnexpectedCase("");
                        headLine = null;

                        break;
                    }
            }

            if (headLine is null)
                return;
            // Focus is taken off the controls before the type changes. Afterwards the warning is
            // refreshed, and focus returns to the same line, on its separator if it was there
            // before.
            mwEdit.RemoveFocus();

            switch (headLine.Type) {
                case cVLin.nType.Normal: {
                        headLine.Type = cVLin.nType.Comment;
                        break;
                    }

                case cVLin.nType.Comment: {
                        headLine.Type = cVLin.nType.Form;
                        break;
                    }

                case cVLin.nType.Form:
                case cVLin.nType.GeneralComment: {
                        headLine.Type = cVLin.nType.Normal;
                        break;
                    }
            }
            mwEdit.ShowVokWarning();
            mCurEntry.SetFocus(headLine, mCurEntry.Focus is object && mCurEntry.Focus.IsOnSep, true);
            SavePartAndRefresh();
        }

        /// <summary>
        /// Click forwards to Enter because clicking a box that already has focus raises no Enter
        /// event, yet the current entry must still learn which separator is active.
        /// </summary>
        private void TxtWrdSep_Click(object sender, EventArgs e)
        {
            if (Initialized == false)
                return;
            TxtWrdSep_Enter(sender, e);
        }

        private void TxtWrdSep_Enter(object sender, EventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.TextBox txt;
            txt = (System.Windows.Forms.TextBox)sender;
            mCurEntry.EnterWrdSep(txt);
            gF.TxtEnter(txt, null);
        }

        private void TxtPhrSep_Click(object sender, EventArgs e)
        {
            if (Initialized == false)
                return;
            TxtPhrSep_Enter(sender, e);
        }

        private void TxtPhrSep_Enter(object sender, EventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.TextBox txt;
            txt = (System.Windows.Forms.TextBox)sender;
            mCurEntry.EnterPhrSep(txt);
            gF.TxtEnter(txt, null);
        }

        private void TxtWrdOrPhrSep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Initialized == false)
                return;
            // Navigation keys go to the edit window first. Only if it leaves a key unhandled is
            // the key also checked as a special-character function key.
            switch (e.KeyCode) {
                case System.Windows.Forms.Keys.Tab:
                case System.Windows.Forms.Keys.Return:
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Down: {
                        mwEdit.VokMainOrSepKeyDown(mjPart, e, true);
                        if (e.Handled)
                            return;

                        break;
                    }
            }

            Core.UI.cSpecialChar schMain;
            // These flags choose the key-down set of function keys; the KeyUp handler passes the
            // opposite flags.
            schMain = SpecialCharOfFuncKey(e, true, false);
            if (schMain != null && schMain.HasChar) {
                mwEdit.InsertSpecialChar(schMain);
                e.Handled = true;
            }
        }

        private void TxtWrdOrPhrSep_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Initialized) {
                // Each typed character passes through the cTXTSep transform, which is told whether
                // no line has focus, before it reaches the box.
                e.KeyChar = cTXTSep.TransformKeyPressChar(e.KeyChar, mCurEntry.Focus.CurLin is null, true);
            }
        }

        private void TxtWrdOrPhrSep_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.TextBox txt;
            txt = (System.Windows.Forms.TextBox)sender;
            Core.UI.cSpecialChar schMain;
            // A special character found on key up is inserted, and the text is then not read.
            // Otherwise the separator text may be read back into the line.
            schMain = SpecialCharOfFuncKey(e, false, true);
            if (schMain != null && schMain.HasChar) {
                mwEdit.InsertSpecialChar(schMain);
                e.Handled = true;
                return;
            }
            TxtVokKeyUp(txt);
        }

        /// <summary>
        /// Reads on every key only when mbViewRefreshPerm is set. Otherwise the separator is read
        /// when the box is validated.
        /// </summary>
        internal void TxtVokKeyUp(System.Windows.Forms.TextBox txt)
        {
            if (mSession.mWinOpt.mEditOpt.mbViewRefreshPerm) {
                TxtWrdOrPhrSepRead(txt);
            }
        }

        /// <summary>
        /// Parses the box text as a separator, stores its bits on the focused line, then saves and
        /// refreshes. Without a focused line nothing is stored. ToVBits gets true here, while
        /// TxtAddSepRead passes false for additional elements.
        /// </summary>
        private void TxtWrdOrPhrSepRead(System.Windows.Forms.TextBox txt)
        {
            if (Initialized == false)
                return;
            Core.VEntry.cVLin curLin = mCurEntry.Focus.CurLin;
            if (curLin is null)
                return;
            cTXTSep sep = new cTXTSep(txt.Text);
            curLin.SetNewSep(sep.ToVBits(true));
            sep.Dispose();
            SavePartAndRefresh();
        }

        private void TxtWrdOrPhrSep_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Validating commits the separator when focus leaves the box, which covers the case where
        /// reading on every key is off.
        /// </summary>
        private void TxtWrdOrPhrSep_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Initialized) {
                TxtWrdOrPhrSepRead((System.Windows.Forms.TextBox)sender);
            }
        }

        private void TxtAddSep_Click(object sender, EventArgs e)
        {
            if (Initialized) {
                TxtAddSep_Enter(sender, e);
            }
        }

        /// <summary>
        /// Same flow as the word separator Enter, but it marks an additional-element separator as
        /// active through EnterAddSep.
        /// </summary>
        private void TxtAddSep_Enter(object sender, EventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.TextBox txt;
            txt = (System.Windows.Forms.TextBox)sender;
            mCurEntry.EnterAddSep(txt);
            gF.TxtEnter(txt, null);
        }

        /// <summary>
        /// Navigation keys go to AddMainOrSepKeyDown instead of the word/phrase navigation.
        /// Unhandled keys are then checked as special-character function keys.
        /// </summary>
        private void TxtAddSep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Initialized == false)
                return;
            switch (e.KeyCode) {
                case System.Windows.Forms.Keys.Tab:
                case System.Windows.Forms.Keys.Return:
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Down: {
                        mwEdit.AddMainOrSepKeyDown(mjPart, e, true);
                        if (e.Handled)
                            return;

                        break;
                    }
            }

            Core.UI.cSpecialChar schMain;
            schMain = SpecialCharOfFuncKey(e, true, false);
            if (schMain != null && schMain.HasChar) {
                mwEdit.InsertSpecialChar(schMain);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same character transform as word and phrase separators, keyed on whether a line
        /// has focus.
        /// </summary>
        private void TxtAddSep_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Initialized) {
                e.KeyChar = cTXTSep.TransformKeyPressChar(e.KeyChar, mCurEntry.Focus.CurLin is null, true);
            }
        }

        /// <summary>
        /// Same key-up order as for word separators: a special character takes priority over
        /// reading the text.
        /// </summary>
        private void TxtAddSep_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.TextBox txt;
            txt = (System.Windows.Forms.TextBox)sender;
            Core.UI.cSpecialChar schMain;
            schMain = SpecialCharOfFuncKey(e, false, true);
            if (schMain != null && schMain.HasChar) {
                mwEdit.InsertSpecialChar(schMain);
                e.Handled = true;
                return;
            }
            TxtAddKeyUp(txt);
        }

        internal void TxtAddKeyUp(System.Windows.Forms.TextBox txt)
        {
            if (mSession.mWinOpt.mEditOpt.mbViewRefreshPerm) {
                TxtAddSepRead(txt);
            }
        }

        private void TxtAddSep_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Same as TxtWrdOrPhrSepRead, but it writes to the focused additional element and calls
        /// ToVBits with false. Without a focused element nothing happens.
        /// </summary>
        private void TxtAddSepRead(System.Windows.Forms.TextBox txt)
        {
            if (!Initialized)
                return;
            Core.VEntry.cVAddElem addElem = mCurEntry.Focus.CurAddElem;
            if (addElem is null)
                return;
            cTXTSep sep = new cTXTSep(txt.Text);
            addElem.SetNewSep(sep.ToVBits(false));
            sep.Dispose();
            SavePartAndRefresh();
        }

        private void TxtAddSep_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Initialized) {
                TxtAddSepRead((System.Windows.Forms.TextBox)sender);
            }
        }

        /// <summary>
        /// Click forwards to Enter for the same reason as the separator boxes. The style combo is
        /// updated only when the entry has a focused line.
        /// </summary>
        internal void RtfWrd_Click(object sender, EventArgs e)
        {
            RtfWrd_Enter(sender, e);
        }

        internal void RtfWrd_Enter(object sender, EventArgs e)
        {
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            mCurEntry.EnterWrd(rtf);
            if (mCurEntry.Focus.CurLin is object)
                ShowStyle(rtf);
        }

        internal void RtfPhr_Click(object sender, EventArgs e)
        {
            RtfPhr_Enter(sender, e);
        }

        internal void RtfPhr_Enter(object sender, EventArgs e)
        {
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            mCurEntry.EnterPhr(rtf);
            if (mCurEntry.Focus.CurLin is object)
                ShowStyle(rtf);
        }

        internal void RtfWrdOrPhr_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        internal void RtfWrdOrPhr_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // KeyState bit 8 is the Ctrl key. A Ctrl-drag copies when the source allows copying;
            // otherwise a move is offered if allowed, and failing both no drop is allowed.
            if ((e.KeyState & 8) == 8 && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) == System.Windows.Forms.DragDropEffects.Copy) {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            else if ((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move) {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            }

            else {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        /// <summary>
        /// With IME support, key press and key up do not read the text, so a navigation key reads
        /// the row first, before the edit window moves focus.
        /// </summary>
        internal void RtfWrdOrPhr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            switch (e.KeyCode) {
                case System.Windows.Forms.Keys.Tab:
                case System.Windows.Forms.Keys.Return:
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Down: {
                        if (mVF.ImeSupport(miLang)) {
                            RtfVokKeyPressOrUp(rtf);
                        }
                        mwEdit.VokMainOrSepKeyDown(mjPart, e, false);
                        if (e.Handled)
                            return;

                        break;
                    }
            }
            RtfCommon_KeyDown(e);
        }

        /// <summary>
        /// Ctrl+V and Shift+Insert with an image on the clipboard go to PasteFromClipboard and are
        /// suppressed. Metafile content only plays the error sound. Other clipboard content falls
        /// through to the control's own paste.
        /// </summary>
        private void RtfCommon_KeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Keys ieKeyCode;
            ieKeyCode = e.KeyCode;
            switch (ieKeyCode) {
                case System.Windows.Forms.Keys.V: {
                        if (e.Control) {
                            if (System.Windows.Forms.Clipboard.ContainsImage()) {
                                mwEdit.PasteFromClipboard(true);
                                e.Handled = true;
                                return;
                            }
                            else if (System.Windows.Forms.Clipboard.ContainsData(System.Windows.Forms.DataFormats.MetafilePict) || System.Windows.Forms.Clipboard.ContainsData(System.Windows.Forms.DataFormats.EnhancedMetafile)) {
                                Core.gM.AudioVideo.PlayErrorSound(mSession);
                                e.Handled = true;
                                return;
                            }
                        }

                        break;
                    }

                case System.Windows.Forms.Keys.Insert: {
                        if (e.Shift) {
                            if (System.Windows.Forms.Clipboard.ContainsImage()) {
                                mwEdit.PasteFromClipboard(true);
                                e.Handled = true;
                                return;
                            }
                            else if (System.Windows.Forms.Clipboard.ContainsData(System.Windows.Forms.DataFormats.MetafilePict) || System.Windows.Forms.Clipboard.ContainsData(System.Windows.Forms.DataFormats.EnhancedMetafile)) {
                                Core.gM.AudioVideo.PlayErrorSound(mSession);
                                e.Handled = true;
                                return;
                            }
                        }

                        break;
                    }
            }

            Core.UI.cSpecialChar schMain;
            schMain = SpecialCharOfFuncKey(e, true, false);
            if (schMain != null && schMain.HasChar) {
                mwEdit.InsertSpecialChar(schMain);
                e.Handled = true;
            }
        }

        internal void RtfWrdOrPhr_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            // Tab and Return are swallowed so they never enter the text; KeyDown has already
            // passed them on for navigation.
            if (e.KeyChar == '\t' || e.KeyChar == '\r') {
                e.Handled = true;
                return;
            }
            // mRtf.KeyPress gets the focus state, the selected style, the display scale, the
            // styles and the language settings. A true result marks the keystroke handled, so the
            // control does not insert it.
            cRtfControlWin RR = new cRtfControlWin(rtf);
            if (mRtf.KeyPress(mSession, RR, e.KeyChar, mCurEntry.Focus.CurLin is null, mwEdit.CboStyleSelectedIndex, mwEdit.DisplaySizeFac, 0, true, mVF.Stys, mCurEntry.FocusDefStyInd, mVF.MainCS(miLang), mSession.mWinOpt.mEditOpt.mbUseOfficeAutoCorrects, mVF.Lang(miLang)?.IsoLang)) {
                e.Handled = true;
            }
            RR.Dispose();
            // Without IME support the row is read after every key press. With it, reading waits
            // for navigation keys, a Snapshot key up or validation.
            if (!mVF.ImeSupport(miLang)) {
                RtfVokKeyPressOrUp(rtf);
            }
        }

        internal void RtfWrdOrPhr_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            try {
                System.Windows.Forms.Keys ieKeyCode = e.KeyCode;
                switch (ieKeyCode) {
                    case System.Windows.Forms.Keys.Tab:
                    case System.Windows.Forms.Keys.Return:
                    case System.Windows.Forms.Keys.Up:
                    case System.Windows.Forms.Keys.Down: {
                            e.Handled = true;
                            return;
                        }
                }

                // Image pastes were already handled in KeyDown, so their key up is only consumed
                // here.
                if ((ieKeyCode == System.Windows.Forms.Keys.V && e.Control) || (ieKeyCode == System.Windows.Forms.Keys.Insert && e.Shift)) {
                    if (System.Windows.Forms.Clipboard.ContainsImage()) {
                        e.Handled = true;
                        return;
                    }
                }

                // A row with no line behind it must stay empty: any text typed into it is
                // discarded with an error sound.
                if (mCurEntry.Focus.CurLin is null) {
                    if (Core.gV.StrHasContent(rtf.Text)) {
                        Core.gM.AudioVideo.PlayErrorSound(mSession);
                        cMonoProblemWin.RTF_Rtf_set(rtf, "");
                    }
                    return;
                }

                Core.UI.cSpecialChar schMain;
                schMain = SpecialCharOfFuncKey(e, false, true);
                if (schMain != null && schMain.HasChar) {
                    mwEdit.InsertSpecialChar(schMain);
                    e.Handled = true;
                    return;
                }

                // Snapshot forces a read even with IME support.
                if (!mVF.ImeSupport(miLang) || ieKeyCode == System.Windows.Forms.Keys.Snapshot) {
                    RtfVokKeyPressOrUp(rtf);
                }
            }
            catch (Exception ex) {
                Core.gM.ErrorMsgDev(ex, "", "");
            }
        }

        /// <summary>
        /// Follow-up after typing. It updates the style combo and resets formatting when nothing is
        /// selected. It reads the text back when mbViewRefreshPerm is set or IME support is on,
        /// then calls InsertVokLineCheck and re-enters the row through EnterWrd and EnterPhr.
        /// </summary>
        internal void RtfVokKeyPressOrUp(System.Windows.Forms.RichTextBox rtf)
        {
            try {
                ShowStyle(rtf);
                if (rtf.SelectionLength == 0) {
                    NoMetaColor(rtf);
                }
                if (mSession.mWinOpt.mEditOpt.mbViewRefreshPerm || mVF.ImeSupport(miLang)) {
                    RtfVokRead();
                }
                mCurEntry.InsertVokLineCheck(rtf);
                mCurEntry.EnterWrd(rtf);
                mCurEntry.EnterPhr(rtf);
            }
            catch (Exception ex) {
                Core.gM.ErrorMsgDev(ex, "", "");
            }
        }

        internal void RtfWrdOrPhr_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            ShowStyle(rtf);
        }

        /// <summary>
        /// Saves and refreshes only when ReadFocusedRtf returns true.
        /// </summary>
        private void RtfVokRead()
        {
            if (mCurEntry.ReadFocusedRtf()) {
                SavePartAndRefresh();
            }
        }

        /// <summary>
        /// Reads the row when focus leaves. With IME support it also runs the line check that the
        /// key handlers skip.
        /// </summary>
        internal void RtfWrdOrPhr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            RtfVokRead();
            if (mVF.ImeSupport(miLang)) {
                mCurEntry.InsertVokLineCheck(rtf);
            }
        }

        private void RtfAdd_Click(object sender, EventArgs e)
        {
            if (Initialized == false)
                return;
            RtfAdd_Enter(sender, e);
        }

        private void RtfAdd_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        private void RtfAdd_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (Initialized == false)
                return;
            if ((e.KeyState & 8) == 8 && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) == System.Windows.Forms.DragDropEffects.Copy) {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            else if ((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move) {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
            else {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        /// <summary>
        /// Marks the row as the active additional element. The style combo follows only when an
        /// element has focus.
        /// </summary>
        private void RtfAdd_Enter(object sender, EventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            mCurEntry.EnterAdd(rtf);
            if (mCurEntry.Focus.CurAddElem is object)
                ShowStyle(rtf);
        }

        /// <summary>
        /// Unlike the word and phrase handler, Tab is not passed to AddMainOrSepKeyDown here; it
        /// goes straight to the common paste and special-character checks.
        /// </summary>
        private void RtfAdd_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            switch (e.KeyCode) {
                case System.Windows.Forms.Keys.Return:
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Down: {
                        if (mVF.ImeSupport(miLang)) {
                            RtfAddKeyPressOrUp(rtf);
                        }
                        mwEdit.AddMainOrSepKeyDown(mjPart, e, false);
                        if (e.Handled)
                            return;

                        break;
                    }
            }
            RtfCommon_KeyDown(e);
        }

        /// <summary>
        /// Mirrors RtfWrdOrPhr_KeyPress, but the no-focus flag is based on the focused additional
        /// element instead of the line.
        /// </summary>
        private void RtfAdd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            if (e.KeyChar == '\t' || e.KeyChar == '\r') {
                e.Handled = true;
                return;
            }
            cRtfControlWin RR = new cRtfControlWin(rtf);
            if (mRtf.KeyPress(mSession, RR, e.KeyChar, mCurEntry.Focus.CurAddElem is null, mwEdit.CboStyleSelectedIndex, mwEdit.DisplaySizeFac, 0, true, mVF.Stys, mCurEntry.FocusDefStyInd, mVF.MainCS(miLang), mSession.mWinOpt.mEditOpt.mbUseOfficeAutoCorrects, mVF.Lang(miLang)?.IsoLang)) {
                e.Handled = true;
            }
            RR.Dispose();
            if (!mVF.ImeSupport(miLang)) {
                RtfAddKeyPressOrUp(rtf);
            }
        }

        private void RtfAdd_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            try {
                System.Windows.Forms.Keys ieKeyCode = e.KeyCode;
                switch (ieKeyCode) {
                    case System.Windows.Forms.Keys.Tab:
                    case System.Windows.Forms.Keys.Return:
                    case System.Windows.Forms.Keys.Up:
                    case System.Windows.Forms.Keys.Down: {
                            e.Handled = true;
                            return;
                        }
                }

                // A row with no additional element behind it must stay empty; typed text is
                // discarded with an error sound.
                if (mCurEntry.Focus.CurAddElem is null) {
                    if (Core.gV.StrHasContent(rtf.Text)) {
                        Core.gM.AudioVideo.PlayErrorSound(mSession);
                        cMonoProblemWin.RTF_Rtf_set(rtf, "");
                    }
                    return;
                }

                Core.UI.cSpecialChar schMain;
                schMain = SpecialCharOfFuncKey(e, false, true);
                if (schMain != null && schMain.HasChar) {
                    mwEdit.InsertSpecialChar(schMain);
                    e.Handled = true;
                    return;
                }

                if (!mVF.ImeSupport(miLang) || ieKeyCode == System.Windows.Forms.Keys.Snapshot) {
                    RtfAddKeyPressOrUp(rtf);
                }
            }
            catch (Exception ex) {
                Core.gM.ErrorMsgDev(ex, "", "");
            }
        }

        /// <summary>
        /// Additional-element counterpart of RtfVokKeyPressOrUp, using InsertAddLineCheck and
        /// EnterAdd.
        /// </summary>
        internal void RtfAddKeyPressOrUp(System.Windows.Forms.RichTextBox rtf)
        {
            if (Initialized == false)
                return;
            try {
                ShowStyle(rtf);
                if (rtf.SelectionLength == 0) {
                    NoMetaColor(rtf);
                }
                if (mSession.mWinOpt.mEditOpt.mbViewRefreshPerm || mVF.ImeSupport(miLang)) {
                    RtfAddRead();
                }
                mCurEntry.InsertAddLineCheck(rtf);
                mCurEntry.EnterAdd(rtf);
            }
            catch (Exception ex) {
                Core.gM.ErrorMsgDev(ex, "", "");
            }
        }

        private void RtfAdd_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            ShowStyle(rtf);
        }

        /// <summary>
        /// Like RtfVokRead, but it also returns early before Initialize has run.
        /// </summary>
        private void RtfAddRead()
        {
            if (!Initialized)
                return;
            if (mCurEntry.ReadFocusedRtf()) {
                SavePartAndRefresh();
            }
        }

        /// <summary>
        /// Commits the row when focus leaves. With IME support it also runs the line check that key
        /// handling skips.
        /// </summary>
        private void RtfAdd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Initialized == false)
                return;
            System.Windows.Forms.RichTextBox rtf;
            rtf = (System.Windows.Forms.RichTextBox)sender;
            RtfAddRead();
            if (mVF.ImeSupport(miLang)) {
                mCurEntry.InsertAddLineCheck(rtf);
            }
        }

        /// <summary>
        /// Scroll values become the current entry's row offsets. Changes before InitializeDone, or
        /// before Initialize, are ignored.
        /// </summary>
        private void vscWrd_ValueChanged(object sender, EventArgs e)
        {
            if (!Initialized || !mwEdit.InitializeDone)
                return;
            mCurEntry.WrdOffset = mvscNN.Value;
        }

        private void vscPhr_ValueChanged(object sender, EventArgs e)
        {
            if (!Initialized || !mwEdit.InitializeDone)
                return;
            mCurEntry.PhrOffset = mvscNN.Value;
        }

        private void vscAdd_ValueChanged(object sender, EventArgs e)
        {
            if (!Initialized || !mwEdit.InitializeDone)
                return;
            mCurEntry.AddOffset = mvscNN.Value;
        }

        /// <summary>
        /// When the colour at the caret maps to a style index (StyOfCol returns 0 or more), the
        /// control's style and character settings are reapplied for that style. An empty colour or
        /// an unmatched colour leaves the control unchanged.
        /// </summary>
        private void NoMetaColor(System.Windows.Forms.RichTextBox rtf)
        {
            if (rtf.SelectionColor.IsEmpty == false) {
                int iSty = cRtfControlWin.StyOfCol(rtf.SelectionColor);
                if (iSty >= 0) {
                    cRtfControlWin RR = new cRtfControlWin(rtf);
                    cRtfUI.SetControlToStyleAndCharInfo(RR, mVF.Stys, iSty, mVF.MainCS(miLang), mwEdit.DisplaySizeFac, 0, mSession.mColors, false);
                    RR.Dispose();
                }
            }
        }

        /// <summary>
        /// The part is saved before the view refreshes, so the refresh works from the saved entry.
        /// </summary>
        private void SavePartAndRefresh()
        {
            mwEdit.SaveEntry(mjPart);
            mwEdit.RefreshView();
        }

        /// <summary>
        /// While this flag is set, hscAdd_ValueChanged ignores changes to the horizontal bar.
        /// </summary>
        internal bool mbChangingHsc;

        /// <summary>
        /// Moves the entry focus to match the horizontal bar once the edit window is initialized.
        /// </summary>
        private void hscAdd_ValueChanged(object sender, EventArgs e)
        {
            if (!mwEdit.InitializeDone || mbChangingHsc)
                return;

            mCurEntry.SetFocusOfHscAdds();
        }

        /// <summary>
        /// Mirrors the selection's style into the edit window's style combo. The index is -1 when
        /// SelectionColor is empty, as happens for a mixed-colour selection, and otherwise the
        /// style index for that colour. Any exception is swallowed, leaving the combo as it was.
        /// </summary>
        internal void ShowStyle(System.Windows.Forms.RichTextBox rtf)
        {
            try {
                if (rtf is null) {
                    Core.gM.UnexpectedCase("");
                    return;
                }
                if (rtf.Text == " ") {
                    // save space when called by GotFocus
                    rtf.SelectionStart = 0;
                    rtf.SelectionLength = 1;
                }
                if (rtf.SelectionColor.IsEmpty)
                    mwEdit.CboStyleSelectedIndex = -1;
                else
                    mwEdit.CboStyleSelectedIndex = cRtfControlWin.StyOfCol(rtf.SelectionColor);
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Maps a function key to a special-character index, then to the character, taking Shift
        /// into account. Callers insert only a non-null result that has HasChar set.
        /// </summary>
        internal Core.UI.cSpecialChar SpecialCharOfFuncKey(System.Windows.Forms.KeyEventArgs e, bool vbKeyDownChars, bool vbKeyUpChars)
        {
            int index;
            index = cSpecialCharBarWin.CharIndexOfFuncKey(e, vbKeyDownChars, vbKeyUpChars);
            return muEdit.SpecialCharOfIndex(index, e.Shift);
        }

        /// <summary>
        /// The warning label is shown only when the text has content, and hidden otherwise.
        /// </summary>
        internal void ShowWarning(string vsText)
        {
            mlblWarning.Text = vsText;
            mlblWarning.Visible = Core.gV.StrHasContent(vsText);
        }
    }
}
