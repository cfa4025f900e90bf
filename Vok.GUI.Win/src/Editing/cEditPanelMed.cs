/*
 * Binds a group of five media text boxes, their icon labels, two scrollbars, a number label and an
 * import button to the entry being edited, and writes edits back. The constructor keeps the boxes
 * and icons in parallel arrays ordered audio, picture, video, text, photo and wires the handlers.
 * Initialize must then supply the current entry, because the icon, text box and scrollbar handlers
 * return early until it is set and again after Dispose. Leaving a box, or releasing a key when
 * permanent view refresh is on, reads that box into the entry, rebuilds its media list, saves the
 * part and refreshes the view. Return and Shift+Return step the horizontal scrollbar, whose
 * changes go to SetFocusOfHscMeds, while the vertical scrollbar sets MedLevel.
 */
namespace Vok.GUI.Win.Editing
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using Vok;
    using Vok.Core;
    using Vok.Core.VEntry;
    using Vok.GUI.Win;
    using Vok.Core.Editing;
    using Vok.Data;

    public class cEditPanelMed
    {
        /// <summary>
        /// Editor callbacks: RemoveFocus, SaveEntry, RefreshView, MediaImport and InitializeDone
        /// come from mwEdit, while muEdit is used here only to play media.
        /// </summary>
        internal IwEdit mwEdit;
        internal IuEdit muEdit;

        /// <summary>
        /// Part index handed to SaveEntry whenever an edited box is read back.
        /// </summary>
        internal int mjPart;

        internal Panel mpnlNN;
        internal Label mlblCapt;
        /// <summary>
        /// Index i of mlblIcons belongs to index i of mtxtMeds; icon clicks and TxtMedRead rely on
        /// this shared order.
        /// </summary>
        internal Label[] mlblIcons;
        internal TextBox[] mtxtMeds;
        internal VScrollBar mvscNN;
        internal HScrollBar mhscNN;
        internal Label mlblNum;
        internal Button mcmdMed;

        private cSession mSession;
        private cCurEntryWin mCurEntry;

        /// <summary>
        /// Mirrors the panel's visibility as last set through PnlVisible; ClearFields tests this
        /// flag, not the control.
        /// </summary>
        private bool mbPnlVisible;
        /// <summary>
        /// While true, HscMed_ValueChanged ignores value changes of mhscNN.
        /// </summary>
        internal bool mbChangingHsc;
        /// <summary>
        /// Matches the five media text boxes and is what ControlCount reports.
        /// </summary>
        internal int miNControl = 5;

        internal cEditPanelMed(cSession vSession,
                IwEdit vwEdit, IuEdit vuEdit,
                int vjPart,
                Panel vpnlNN, Label vlblTitle, Label vlblWarning,
                Label vlblIconAud, Label vlblIconPic,
                Label vlblIconVid, Label vlblIconTxt, Label vlblIconPho,
                TextBox vtxtMedAud, TextBox vtxtMedPic,
                TextBox vtxtMedVid,
                TextBox vtxtMedTxt, TextBox vtxtMedPho,
                VScrollBar vvscNN, Label vlblNum, HScrollBar vhscNN,
                Button vcmdNN)
        {
            mSession = vSession;
            mwEdit = vwEdit;
            muEdit = vuEdit;
            mjPart = vjPart;

            mpnlNN = vpnlNN;
            mlblCapt = vlblTitle;

            // This order fixes each medium's index: 0 audio, 1 picture, 2 video, 3 text, 4 photo;
            // mtxtMeds below must follow the same order.
            mlblIcons = new Label[] {vlblIconAud, vlblIconPic, vlblIconVid,
                    vlblIconTxt, vlblIconPho };
            gM.AssertTrue(mlblIcons.Length == 5);
            // Each icon gets its V7 image when gM.Skin.V7 is true and its V4 image otherwise.
            mlblIcons[0].Image = gM.Skin.V7 ? Vok.GUI.Win.Properties.Resources.V7_Training_MedTypeAud16x16 : Vok.GUI.Win.Properties.Resources.V4_Training_MedTypeAud16x16;
            mlblIcons[1].Image = gM.Skin.V7 ? Vok.GUI.Win.Properties.Resources.V7_Training_MedTypePic16x16 : Vok.GUI.Win.Properties.Resources.V4_Training_MedTypePic16x16;
            mlblIcons[2].Image = gM.Skin.V7 ? Vok.GUI.Win.Properties.Resources.V7_Training_MedTypeVid16x16 : Vok.GUI.Win.Properties.Resources.V4_Training_MedTypeVid16x16;
            mlblIcons[3].Image = gM.Skin.V7 ? Vok.GUI.Win.Properties.Resources.V7_Training_MedTypeTxt16x16 : Vok.GUI.Win.Properties.Resources.V4_Training_MedTypeTxt16x16;
            mlblIcons[4].Image = gM.Skin.V7 ? Vok.GUI.Win.Properties.Resources.V7_Training_MedTypePho16x16 : Vok.GUI.Win.Properties.Resources.V4_Training_MedTypePho16x16;
            // All five labels share one handler, which finds the clicked label by its array
            // position.
            vlblIconAud.Click += LblIcon_Click;
            vlblIconPic.Click += LblIcon_Click;
            vlblIconVid.Click += LblIcon_Click;
            vlblIconTxt.Click += LblIcon_Click;
            vlblIconPho.Click += LblIcon_Click;

            mtxtMeds = new TextBox[] {vtxtMedAud, vtxtMedPic, vtxtMedVid,
                    vtxtMedTxt, vtxtMedPho };
            gM.AssertTrue(mtxtMeds.Length == 5);
            InitTxtMedHandlers(vtxtMedAud);
            InitTxtMedHandlers(vtxtMedPic);
            InitTxtMedHandlers(vtxtMedVid);
            InitTxtMedHandlers(vtxtMedTxt);
            InitTxtMedHandlers(vtxtMedPho);

            mvscNN = vvscNN;
            mvscNN.ValueChanged += VscMed_ValueChanged;
            mlblNum = vlblNum;
            mhscNN = vhscNN;
            mhscNN.ValueChanged += HscMed_ValueChanged;

            mcmdMed = vcmdNN;
            mcmdMed.Click += CmdMed_Click;
        }//New

        private void InitTxtMedHandlers(TextBox vtxtMed)
        {
            vtxtMed.Enter += TxtMed_Enter;
            vtxtMed.KeyDown += TxtMed_KeyDown;
            vtxtMed.KeyUp += TxtMed_KeyUp;
            vtxtMed.Validating += TxtMed_Validating;
        }//InitTxtMedHandlers

        internal void Initialize(cCurEntryWin vCurEntry)
        {
            mCurEntry = vCurEntry;
        }//Initialize

        internal void Dispose()
        {
            mSession = null;
            mCurEntry = null;
        }//Dispose

        /// <summary>
        /// False before Initialize and after Dispose; the icon, text box and scrollbar handlers
        /// test it first so events raised meanwhile do nothing.
        /// </summary>
        private bool Initialized
        { get { return mCurEntry != null; } }

        internal bool PnlVisible
        {
            get { return mbPnlVisible; }
            set
            {
                // Setting both keeps the flag and the panel in step; changing mpnlNN.Visible
                // directly would leave the flag stale.
                mbPnlVisible = value;
                mpnlNN.Visible = value;
            }
        }//PnlVisible

        internal int ControlCount
        { get { return miNControl; } }

        internal void SetColor(Color voBack, Color voFore, Color voTitleFore)
        {
            cEditPanel.SetColor(mpnlNN, voBack, voFore);
            cEditPanel.SetColor(mlblCapt, voBack, voTitleFore);
            // Icons take only the background colour.
            for (int i = 0; i < mlblIcons.Length; i++)
            {
                mlblIcons[i].BackColor = voBack;
            }
            cEditPanel.SetColor(mlblNum, voBack, voFore);
        }//SetColor

        internal void ClearFields()
        {
            int i;

            // A hidden panel keeps its text.
            if (!mbPnlVisible) { return; }
            for (i = 0; i < mtxtMeds.Length; i++)
            {
                mtxtMeds[i].Text = "";
            }
        }//ClearFields

        internal void ClearLine(int vjIControl)
        {
            // Text is only assigned when gV.StrHasContent reports content, but the box is redrawn
            // either way.
            if (gV.StrHasContent(mtxtMeds[vjIControl].Text))
            {
                mtxtMeds[vjIControl].Text = "";
            }
            mtxtMeds[vjIControl].Refresh();
        }//ClearLine

        /// <summary>
        /// Lays out the panel for a new width: left, top and width come from the arguments while
        /// the height stays. Boxes 2 and 3 and their icons move right by iW into a second column,
        /// the first four boxes get width iW minus a margin, the photo box spans both columns, and
        /// all five boxes are emptied.
        /// </summary>
        internal void Move(int viFL_Px, int viFT_Px, int viFW_Px, int viFH_Px)
        {
            int iW;

            mpnlNN.SetBounds(viFL_Px, viFT_Px, viFW_Px, mpnlNN.Height);
            mlblCapt.Width = mpnlNN.Width - mlblCapt.Left - cOS.Pix(2);
            iW = gV.HalfFloor(viFW_Px - cOS.Pix(30));
            mlblIcons[2].Left = cOS.Pix(4) + iW;
            mlblIcons[3].Left = cOS.Pix(4) + iW;
            mtxtMeds[2].Left = cOS.Pix(28) + iW;
            mtxtMeds[3].Left = cOS.Pix(28) + iW;
            for (int i = 0; i < mtxtMeds.Length; i++)
            {
                mtxtMeds[i].Text = "";
            }
            // The loop stops before the last box, which is sized separately to span two columns.
            for (int i = 0; i < mtxtMeds.Length - 1; i++)
            {
                mtxtMeds[i].Width = iW - cOS.Pix(30);
            }
            mtxtMeds[mtxtMeds.Length - 1].Width = iW * 2 - cOS.Pix(30);
            // Both scrollbars follow the new width: mhscNN is resized and mvscNN is placed near
            // the right edge.
            mhscNN.Width = viFW_Px - cOS.Pix(156);
            mvscNN.Left = viFW_Px - cOS.Pix(21);
        }//Move

        private void LblIcon_Click(object sender, EventArgs e)
        {
            if (!Initialized) { return; }
            try
            {
                int i;

                // Only the five icon labels are subscribed, so the index falls in 0 to 4 and
                // selects the matching text box.
                i = Array.IndexOf(mlblIcons, sender);
                // Focus is taken away, then placed on the matching box before playback starts; any
                // exception in these steps is swallowed by the empty catch.
                mwEdit.RemoveFocus();
                gF.SecureSetFocus(mtxtMeds[i]);
                muEdit.MediaPlay();
            }
            catch { }
        }//LblIcon_Click

        private void TxtMed_Enter(object sender, EventArgs e)
        {
            if (!Initialized) { return; }
            TextBox txt;
            int iPosFirstChar;
            int iPosLastChar;

            // EnterMed learns which box gained focus before the selection is set.
            txt = (TextBox)sender;
            mCurEntry.EnterMed(txt);
            if (gV.StrHasContent(txt.Text))
            {
                // Selects the file name without folder and extension. Example: "ab" + separator +
                // "song.mp3" gives first 3 and dot 7, so the 4 characters "song" are selected;
                // with no separator first is 0.
                iPosFirstChar = txt.Text.LastIndexOf(gIO.DirSepChar) + 1;
                iPosLastChar = txt.Text.LastIndexOf('.');
                // No dot, or a dot before the last separator (inside a folder name), extends the
                // selection to the end; a dot right after the separator gives length 0 through
                // Math.Max.
                if (iPosLastChar < 0 || iPosLastChar + 1 < iPosFirstChar)
                {
                    iPosLastChar = txt.Text.Length;
                }
                txt.SelectionStart = iPosFirstChar;
                txt.SelectionLength = Math.Max(iPosLastChar - iPosFirstChar, 0);
            }
        }//TxtMed_Enter

        private void TxtMed_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Initialized) { return; }
            TextBox txt;
            Keys e_KeyCode;

            txt = (TextBox)sender;
            e_KeyCode = e.KeyCode;
            // Plain Return moves mhscNN one step forward, Shift+Return one step back; combinations
            // with Control or Alt are left alone.
            if (e_KeyCode == Keys.Return)
            {
                if (!e.Shift && !e.Control && !e.Alt)
                {
                    // Without a current media element the scrollbar is not moved; focus is only
                    // taken away and put back on the box.
                    if (mCurEntry.Focus.CurMedElem == null)
                    {
                        mwEdit.RemoveFocus();
                        gF.SecureSetFocus(txt);
                    }
                    else
                    {
                        if (mhscNN.Value >= 0 || string.IsNullOrEmpty(txt.Text))
                        {
                            // Maximum - LargeChange + 1 is the highest value a user can scroll a
                            // WinForms scrollbar to. Example: Maximum 10 and LargeChange 1 give
                            // 10, so value 9 steps to 10 and value 10 stays.
                            if (mhscNN.Value < mhscNN.Maximum - mhscNN.LargeChange + 1)
                            {
                                mwEdit.RemoveFocus();
                                gF.SetHsc(mhscNN, mhscNN.Value + 1);
                                gF.SecureSetFocus(txt);
                            }
                        }
                    }
                    // Plain Return is marked handled whether or not the scrollbar moved.
                    e.Handled = true;
                }
                if (e.Shift && !e.Control && !e.Alt)
                {
                    // Steps back only above 0; at 0 the key is not marked handled.
                    if (mhscNN.Value > 0)
                    {
                        mwEdit.RemoveFocus();
                        gF.SetHsc(mhscNN, mhscNN.Value - 1);
                        gF.SecureSetFocus(txt);
                        e.Handled = true;
                    }
                }
            }
        }//TxtMed_KeyDown

        private void TxtMed_KeyUp(object sender, KeyEventArgs e)
        {
            if (!Initialized) { return; }
            // Reading on every key release happens only when mbViewRefreshPerm is set; otherwise
            // the box is read when it validates.
            if (mSession.mWinOpt.mEditOpt.mbViewRefreshPerm)
            {
                TxtMedRead((TextBox)sender);
            }
        }//TxtMed_KeyUp

        private void TxtMed_Validating(object sender, CancelEventArgs e)
        {
            if (!Initialized) { return; }
            TxtMedRead((TextBox)sender);
        }//TxtMed_Validating

        private void TxtMedRead(TextBox txt)
        {
            int iIFieldName;

            if (!Initialized) { return; }
            // The box's array position is the field index, so it depends on the constructor order
            // of mtxtMeds.
            iIFieldName = Array.IndexOf(mtxtMeds, txt);
            mCurEntry.ReadFocusedTxtMed(txt, iIFieldName);
            // The media list is rebuilt from the entry after the box is read, then the part is
            // saved before the view is refreshed.
            mCurEntry.CreateMedsList(true);
            SavePartAndRefresh();
        }//TxtMedRead

        private void HscMed_ValueChanged(object sender, EventArgs e)
        {
            // Ignored until both the editor and this panel are initialized, and while
            // mbChangingHsc is set.
            if (!mwEdit.InitializeDone || !Initialized || mbChangingHsc) { return; }
            mCurEntry.SetFocusOfHscMeds();
        }//HscMed_ValueChanged

        private void SavePartAndRefresh()
        {
            mwEdit.SaveEntry(mjPart);
            mwEdit.RefreshView();
        }//SavePartAndRefresh

        private void VscMed_ValueChanged(object sender, EventArgs e)
        {
            if (!mwEdit.InitializeDone || !Initialized) { return; }
            mCurEntry.MedLevel = mvscNN.Value;
        }//VscMed_ValueChanged

        /// <summary>
        /// Default parameters let code call the import directly without event arguments.
        /// </summary>
        internal void CmdMed_Click(object sender = null, System.EventArgs e = null)
        {
            mwEdit.MediaImport(0);
        }//CmdMed_Click
    }//cEditPanelMed
}
