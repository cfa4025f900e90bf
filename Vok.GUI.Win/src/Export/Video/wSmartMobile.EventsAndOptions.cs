/*
 * Holds the option logic of a WinForms user control that sets up a picture or video export for
 * mobile devices. FromOpt and ToOpt copy values between the controls and a cSmartMobileOpt, and
 * FromWinOpt and ToWinOpt do the same for a cWinOptSmartMobile that keeps the folder number and
 * both target directories. ShowControls works out which tabs, panels and audio boxes are visible
 * from the format type, access rights and check boxes, and most event handlers end in it or in
 * RefreshFolderNameExample. Start and ShowPreview copy the controls into mOpt and the session's
 * window options, build an executor with ToExec, validate it with FocusControl as callback, open
 * the next window and dispose the executor. Much of the code branches on
 * mSession.mShow.SmartMobileComplex, which picks the simple or the complex set of controls.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Vok;
using Vok.Core;
using Vok.Core.Export.Video;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Data.Win;
using Vok.GUI.Win.Export.Video;
using Vok.Core.Export;
using Vok.GUI.Win.Export;
using static Vok.Core.gM;

namespace Vok.GUI.Win.Export.Video
{
    internal partial class wSmartMobile : UserControl, IwExport
    {
        /// <summary>
        /// Sets the visibility of the dependent controls from the current settings. It does nothing
        /// until mbInitializeDone is set and mU.HasAct is true, so handlers that fire while the
        /// control is being filled have no effect.
        /// </summary>
        private void ShowControls()
        {
            bool bAudio;
            bool bVideo;
            int y;
            bool bShowFocusandArrows;

            if (!mbInitializeDone || !mU.HasAct)
                return;

            // show controls
            bAudio = gM.mAccess.SmartMobileAvi && cSmartMobileFormat.UsesAudio(CurFormatType);
            // When mAccess.SmartMobileAvi is false, bAudio and bVideo are both false, so the audio
            // and video parts stay hidden for every format.
            bVideo = gM.mAccess.SmartMobileAvi && cSmartMobileFormat.IsVideo(CurFormatType);
            tpgTiming.Text = (bAudio ? mUI.Res(9371, "Zeitablauf und Audio") : mUI.Res(9372, "Zeitablauf"));
            // The timing tab is inserted only in complex mode with a video format and removed only
            // for non-video formats; for a video format in simple mode the tab is left as it is.
            if (mSession.mShow.SmartMobileComplex & bVideo)
            {
                // The Contains check keeps the tab from being inserted twice when ShowControls
                // runs again.
                if (!tabSmartMobile.Contains(tpgTiming))
                    tabSmartMobile.TabPages.Insert(3, tpgTiming);
            }
            else if (!bVideo)
            {
                if (tabSmartMobile.Contains(tpgTiming))
                    tabSmartMobile.TabPages.Remove(tpgTiming);
            }
            pnlAudio.Visible = bAudio;
            // The folder-splitting panel belongs to picture output and the video-splitting panel
            // to video output, so exactly one of them is visible.
            pnlSplitFolders.Visible = !bVideo;
            pnlSplitVideos.Visible = bVideo;
            switch (CurFormatType)
            {
                // The audio format box shown depends on the format type. Audio inside the video and
                // separate audio output use different lists, and formats without audio show none.
                case cSmartMobileFormat.nType.VideoAndAudio:
                    {
                        lblAudioFormat.Visible = true;
                        cboAudioFormatAsStream.Visible = true;
                        cboAudioFormatAsFile.Visible = false;
                        break;
                    }
                case cSmartMobileFormat.nType.VideoPlusAudio:
                    {
                        lblAudioFormat.Visible = true;
                        cboAudioFormatAsStream.Visible = false;
                        cboAudioFormatAsFile.Visible = true;
                        break;
                    }
                case cSmartMobileFormat.nType.VideoOnly:
                case cSmartMobileFormat.nType.Pics:
                    {
                        lblAudioFormat.Visible = false;
                        cboAudioFormatAsStream.Visible = false;
                        cboAudioFormatAsFile.Visible = false;
                        break;
                    }
                // Any format type not listed above lands here.
                default:
                    {
                        UnexpectedCase("");
                        break;
                    }
            }

            // y starts at -1, so with no pictures, or none reporting a bottom above 0, pnlDuration
            // keeps its Top. With bottoms of 120 and 150, Top becomes 150 + cOS.Pix(2).
            y = -1;
            foreach (cSmartMobilePicUI U in mPics)
            {
                // Each picture row sets its own controls for video or picture output and reports
                // the bottom of its duration box for the layout below.
                U.ShowControls(bVideo);
                y = Math.Max(y, U.TxtDurationBottom);
            }
            if (y > 0)
                pnlDuration.Top = y + cOS.Pix(2);
            pnlDuration.Visible = bVideo;
            chkBackgroundMusic.Visible = bAudio && mSession.mShow.SmartMobile_BackgroundMusic;
            // The volume box and its unit appear only when the music check box is both visible and
            // checked.
            bShowFocusandArrows = bAudio && mSession.mShow.SmartMobile_BackgroundMusic && chkBackgroundMusic.Checked;
            txtBackgroundMusicVolume.Visible = bShowFocusandArrows;
            lblBackgroundMusicVolumeUnit.Visible = bShowFocusandArrows;
            // Mixing (chkMixAbf) hides the sort panel even when sorting is chosen.
            pnlSort.Visible = optUseSort.Checked && !chkMixAbf.Checked;
            pnlSys.Visible = optUseSys.Checked;

            // Unlike bVideo, this ignores the access right, so the directory box and button shown
            // follow the format alone.
            bool bIsVideo = cSmartMobileFormat.IsVideo(CurFormatType);
            txtDiryPIC.Visible = !bIsVideo;
            cmdDiryPIC.Visible = !bIsVideo;
            txtDiryVID.Visible = bIsVideo;
            cmdDiryVID.Visible = bIsVideo;

            bool bVideoEnab = true;
            if (mwOutputFrame != null)
                mwOutputFrame.ShowButtons(cForms.nForm.SmartMobile, bVideoEnab);

            // etc
            RefreshFolderNameExample();
            // Passes mOpt as it was last filled; ShowControls does not copy the controls into it
            // first.
            mU.RefreshDurationCapt(mOpt);
        }

        private void chkMixAbf_CheckedChanged(object sender, EventArgs e)
        {
            ShowControls();
        }

        private void optMISC_CheckedChanged(object sender, EventArgs e)
        {
            ShowControls();
        }

        /// <summary>
        /// Refreshes only after initialization, so setting the box in FromOpt does not trigger a
        /// redraw pass.
        /// </summary>
        private void chkBackgroundMusic_CheckedChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
                ShowControls();
        }

        private void picLearnSys_Paint(object sender, PaintEventArgs e)
        {
            mU.PicLearnSys_Paint(e.Graphics);
        }

        /// <summary>
        /// Inserts the text of the chosen entry from the tag list into the folder name at the
        /// caret, replacing any selected text, then resets the list so it works like a menu.
        /// </summary>
        private void cboFolderElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            int z;
            string s;

            if (cboFolderElement.SelectedIndex < 0)
                return;

            s = gV.ObjStr(cboFolderElement.SelectedItem, "", "");

            // Separator and header entries only structure the list and insert nothing.
            if (s != mU.msFOLDER_NAME_TAG_SEP && s != mU.msFOLDER_NAME_TAG_HEADER)
            {
                // Example: text "ABCD" with caret at 2, no selection and s of length 3 gives the
                // text "AB" + s + "CD", with the caret placed after s at 5.
                z = txtFolderName.SelectionStart + s.Length;
                // The left part stops at the selection start and Substring resumes after the
                // selection, so any selected text is replaced.
                txtFolderName.Text = gV.SecureLeft(txtFolderName.Text, txtFolderName.SelectionStart) + s + txtFolderName.Text.Substring(txtFolderName.SelectionStart + txtFolderName.SelectionLength);
                txtFolderName.SelectionStart = z;
                txtFolderName.SelectionLength = 0;
                gF.SecureSetFocus(txtFolderName);
            }
            // Returning to entry 0 makes the next choice raise the event again; if the index
            // changes, this handler runs again for entry 0.
            cboFolderElement.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows a directory choice seeded with the current text and writes back what mU.ChangeDiry
        /// returns.
        /// </summary>
        private void cmdDiryPIC_Click(object sender, EventArgs e)
        {
            txtDiryPIC.Text = mU.ChangeDiry(txtDiryPIC.Text);
        }

        private void cmdDiryVID_Click(object sender, EventArgs e)
        {
            txtDiryVID.Text = mU.ChangeDiry(txtDiryVID.Text);
        }

        private void txtFolderName_TextChanged(object sender, EventArgs e)
        {
            RefreshFolderNameExample();
        }

        private void txtFolderNum_TextChanged(object sender, EventArgs e)
        {
            RefreshFolderNameExample();
        }

        private void txtFolderSize_TextChanged(object sender, EventArgs e)
        {
            ShowControls();
        }

        /// <summary>
        /// Builds throw-away option objects from the controls, so mOpt and the session's window
        /// options stay unchanged, then uses an executor only to open the target folder and
        /// disposes it.
        /// </summary>
        private void cmdSimpleOpenFolder_Click(object sender, EventArgs e)
        {
            cSmartMobileOpt oOpt;
            cWinOptSmartMobile oWinOpt;
            cSmartMobile muSmartMobile;

            oOpt = new cSmartMobileOpt();
            ToOpt(oOpt);
            oWinOpt = new cWinOptSmartMobile();
            ToWinOpt(oWinOpt);
            // The folder number passed comes from the new window options, so it is the number
            // currently in mTxtFolderNum.
            muSmartMobile = oOpt.ToExec(mSession, mShowArgs.Act, mShowArgs.Act.mVF, FolderNameResolved, oWinOpt.miFileNum);
            muSmartMobile.OpenFolder();
            muSmartMobile.Dispose();
        }


        /// <summary>
        /// Applies a chosen content preset in complex mode. Changes are ignored during
        /// initialization and while SetCboContMaster selects an entry itself, which it marks with
        /// mbChangingCboContMaster.
        /// </summary>
        private void cboContMaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sErrMsg;

            if (!mbInitializeDone)
                return;
            if (mbChangingCboContMaster)
                return;
            // Entry 0 applies nothing; only a real preset changes mOpt.
            if (cboContMaster.SelectedIndex > 0)
            {
                sErrMsg = mU.CboContMaster_SelectedIndexChanged(mOpt, (cSmartMobileCont)cboContMaster.SelectedItem);
                ShowControls();
                // The message from applying the preset is shown after the controls are refreshed.
                gM.OS.MsgBox(sErrMsg, mU.Title, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            }
        }

        private void cboFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowControls();
        }

        /// <summary>
        /// Fills every control from vOpt. Picture size is written to both the simple and the
        /// complex boxes, so switching modes shows the same values.
        /// </summary>
        private void FromOpt(cSmartMobileOpt vOpt)
        {
            int i;

            // The simple preset box is matched on block, direction and four-picture flag; with no
            // match entry 0 is chosen.
            SetCboSimpleContMaster(vOpt.meSimpleContBlock, vOpt.meSimpleDirec, vOpt.mbSimpleFourPics);
            chkSimpleUseSys.Checked = !vOpt.mbUseSort;

            mTxtSimplePicSizeX.IntValue = vOpt.miPicSizeX;
            mTxtSimplePicSizeY.IntValue = vOpt.miPicSizeY;

            i = 0;
            // The position in mPics is the index of the per-picture settings inside vOpt.
            foreach (cSmartMobilePicUI pai in mPics)
            {
                pai.FromOpt(vOpt, i, mUI);
                i += 1;
            }

            // SetCboContMaster reads mOpt rather than vOpt; the two are the same object when
            // called from LoadSettings.
            SetCboContMaster();

            optUseSort.Checked = vOpt.mbUseSort;
            optUseSys.Checked = !vOpt.mbUseSort;
            chkMixAbf.Checked = vOpt.mbMixAbf;
            chkRepeatIfNew.Checked = vOpt.mbRepeatIfNew;
            chkRepeatIfLowValue.Checked = vOpt.mbRepeatIfLowValue;
            gF.SetCbo(cboLearnSys, vOpt.miLearnSys);

            // Sets both format boxes, so CurFormat gives the same answer in either mode.
            SetCurFormat(vOpt.meFormatType, vOpt.msFormat);
            CurAudioFormatAsStream = vOpt.meAudioFormatAsStream;
            CurAudioFormatAsFile = vOpt.meAudioFormatAsFile;

            mTxtPicSizeX.IntValue = vOpt.miPicSizeX;
            mTxtPicSizeY.IntValue = vOpt.miPicSizeY;
            gF.SetCbo(cboPicLayout, (int)vOpt.mePicLayout);
            mDudExpMin.SngValue = vOpt.mfExpMin;
            mDudExpMax.SngValue = vOpt.mfExpMax;
            gF.SetCbo(cboXAlign, vOpt.miXAlign);
            gF.SetCbo(cboYAlign, vOpt.miYAlign);

            // A blank saved directory keeps the text already in the box, such as a value set by
            // FromWinOpt.
            if (gV.StrHasContent(vOpt.msDiryPIC))
                txtDiryPIC.Text = vOpt.msDiryPIC;
            if (gV.StrHasContent(vOpt.msDiryVID))
                txtDiryVID.Text = vOpt.msDiryVID;

            mTxtDurationPause.SngValue = vOpt.mfDurationPause;
            mTxtAddDurationPerChar[1].SngValue = vOpt.mfAddDurationPerChar[1];
            mTxtAddDurationPerChar[2].SngValue = vOpt.mfAddDurationPerChar[2];
            mTxtVideoFrameRate.SngValue = vOpt.mfVideoFrameRate;
            // The per-language arrays are read at indexes 1 and 2 only; index 0 is not touched.
            for (i = 1; i <= 2; i++)
            {
                chkAudioWrd[i].Checked = vOpt.mbAudioWrd[i];
                chkAudioPhr[i].Checked = vOpt.mbAudioPhr[i];
                chkAudioForm[i].Checked = vOpt.mbAudioForm[i];
                chkAudioComment[i].Checked = vOpt.mbAudioComment[i];
            }
            chkBackgroundMusic.Checked = vOpt.mbBackgroundMusic;
            mTxtBackgroundMusicVolume.IntValue = vOpt.miBackgroundMusicVolume;

            FolderNameTranslatable = vOpt.msFolderName;
            optOneFolder.Checked = vOpt.mbOneFolder;
            optFolderSize.Checked = !vOpt.mbOneFolder;
            mTxtFolderSize.IntValue = vOpt.miFolderSize;
            mTxtVideoDuration_min.SngValue = vOpt.mfVideoDuration_min;
        }

        /// <summary>
        /// Selects the complex preset entry that matches the content now in mOpt, or entry 0 when
        /// mU finds none. An empty box is left alone.
        /// </summary>
        private void SetCboContMaster()
        {
            cSmartMobileCont oCont;

            if (cboContMaster.Items.Count == 0)
                return;
            oCont = mU.SetCboContMaster2(mOpt);
            if (oCont == null)
                gF.SetCbo(cboContMaster, 0);
            else
            {
                // The flag makes cboContMaster_SelectedIndexChanged ignore this programmatic
                // change, so the preset is not applied again on top of itself.
                mbChangingCboContMaster = true;
                SetCboContMaster(cboContMaster, oCont.meCont, oCont.meDirec, oCont.mbFourPics);
                mbChangingCboContMaster = false;
            }
        }

        /// <summary>
        /// Copies the controls into vOpt. Sort mode, picture size and layout are read from the
        /// complex or the simple controls depending on the mode, and the rest from shared controls.
        /// </summary>
        private void ToOpt(cSmartMobileOpt vOpt)
        {
            int i;

            vOpt.meSimpleContBlock = CurSimpleCont.meCont;
            vOpt.meSimpleDirec = CurSimpleCont.meDirec;
            vOpt.mbSimpleFourPics = CurSimpleCont.mbFourPics;

            i = 0;
            foreach (cSmartMobilePicUI par in mPics)
            {
                par.ToOpt(vOpt, i);
                i += 1;
            }

            // The simple check box means using the learning system, so its value is inverted to
            // get mbUseSort.
            if (mSession.mShow.SmartMobileComplex)
                vOpt.mbUseSort = optUseSort.Checked;
            else
                vOpt.mbUseSort = !chkSimpleUseSys.Checked;
            vOpt.mbMixAbf = chkMixAbf.Checked;
            vOpt.mbRepeatIfNew = chkRepeatIfNew.Checked;
            vOpt.mbRepeatIfLowValue = chkRepeatIfLowValue.Checked;
            // Combo box indexes are stored as they are, so a box with no selection stores -1.
            vOpt.miLearnSys = cboLearnSys.SelectedIndex;
            vOpt.meFormatType = CurFormatType;
            vOpt.msFormat = CurFormat;
            vOpt.meAudioFormatAsStream = CurAudioFormatAsStream;
            vOpt.meAudioFormatAsFile = CurAudioFormatAsFile;
            if (mSession.mShow.SmartMobileComplex)
            {
                vOpt.miPicSizeX = mTxtPicSizeX.IntValue;
                vOpt.miPicSizeY = mTxtPicSizeY.IntValue;
                // Math.Max maps a missing selection (-1) to layout 0, the value simple mode always
                // uses.
                vOpt.mePicLayout = (cSmartMobile.nPicLayout)Math.Max(cboPicLayout.SelectedIndex, 0);
            }
            else
            {
                vOpt.miPicSizeX = mTxtSimplePicSizeX.IntValue;
                vOpt.miPicSizeY = mTxtSimplePicSizeY.IntValue;
                vOpt.mePicLayout = 0;
            }
            vOpt.mfExpMin = mDudExpMin.SngValue;
            vOpt.mfExpMax = mDudExpMax.SngValue;
            vOpt.miXAlign = cboXAlign.SelectedIndex;
            vOpt.miYAlign = cboYAlign.SelectedIndex;

            vOpt.msDiryPIC = txtDiryPIC.Text;
            vOpt.msDiryVID = txtDiryVID.Text;

            vOpt.mfDurationPause = mTxtDurationPause.SngValue;
            vOpt.mfAddDurationPerChar[1] = mTxtAddDurationPerChar[1].SngValue;
            vOpt.mfAddDurationPerChar[2] = mTxtAddDurationPerChar[2].SngValue;
            vOpt.mfVideoFrameRate = mTxtVideoFrameRate.SngValue;
            for (i = 1; i <= 2; i++)
            {
                vOpt.mbAudioWrd[i] = chkAudioWrd[i].Checked;
                vOpt.mbAudioPhr[i] = chkAudioPhr[i].Checked;
                vOpt.mbAudioForm[i] = chkAudioForm[i].Checked;
                vOpt.mbAudioComment[i] = chkAudioComment[i].Checked;
            }
            vOpt.mbBackgroundMusic = chkBackgroundMusic.Checked;
            vOpt.miBackgroundMusicVolume = mTxtBackgroundMusicVolume.IntValue;

            vOpt.msFolderName = FolderNameTranslatable;
            vOpt.mbOneFolder = optOneFolder.Checked;
            vOpt.miFolderSize = mTxtFolderSize.IntValue;
            vOpt.mfVideoDuration_min = mTxtVideoDuration_min.SngValue;
            // The file description comes from the show arguments, not from a control on this page.
            vOpt.msFileDescription = mShowArgs.FileDescription;
            // Marks vOpt as filled from the controls.
            vOpt.mbInitialized = true;
        }
        /// <summary>
        /// The directories exist in both option objects; FromOpt runs after this only overwrites
        /// them with non-blank values.
        /// </summary>
        private void FromWinOpt(cWinOptSmartMobile vOpt)
        {
            mTxtFolderNum.IntValue = vOpt.miFileNum;
            txtDiryPIC.Text = vOpt.msDiryPIC;
            txtDiryVID.Text = vOpt.msDiryVID;
        }
        private void ToWinOpt(cWinOptSmartMobile vOpt)
        {
            vOpt.miFileNum = mTxtFolderNum.IntValue;
            vOpt.msDiryPIC = txtDiryPIC.Text;
            vOpt.msDiryVID = txtDiryVID.Text;
        }
        /// <summary>
        /// The text box shows the folder name without placeholders, while the options store it with
        /// placeholders; mU converts in each direction.
        /// </summary>
        private string FolderNameTranslatable
        {
            get
            {
                return mU.FolderNameWithPlaceholders(txtFolderName.Text);
            }
            set
            {
                txtFolderName.Text = mU.FolderNameWithoutPlaceholders(value);
            }
        }
        /// <summary>
        /// Shows a sample folder name built from the resolved name, the next folder number and the
        /// current format; skipped before initialization.
        /// </summary>
        private void RefreshFolderNameExample()
        {
            if (mbInitializeDone)
                lblFolderNameExample.Text = mU.FolderNameExample(FolderNameResolved, mTxtFolderNum.IntValue, CurFormat);
        }
        /// <summary>
        /// Reads the format box of the active mode; SetCurFormat keeps both boxes on the same
        /// value.
        /// </summary>
        private string CurFormat
        {
            get
            {
                if (mSession.mShow.SmartMobileComplex)
                    return mU.CurFormat2(cboFormat.SelectedItem);
                else
                    return mU.CurFormat2(cboSimpleFormat.SelectedItem);
            }
        }
        private cSmartMobileFormat.nType CurFormatType
        {
            get
            {
                if (mSession.mShow.SmartMobileComplex)
                    return mU.CurFormatType2(cboFormat.SelectedItem);
                else
                    return mU.CurFormatType2(cboSimpleFormat.SelectedItem);
            }
        }
        internal void SetCurFormat(cSmartMobileFormat.nType veType, string vsPicFormat)
        {
            SetCurFormat(cboSimpleFormat, veType, vsPicFormat);
            SetCurFormat(cboFormat, veType, vsPicFormat);
        }
        /// <summary>
        /// Selects the first entry whose format matches type and picture format, or entry 0 if none
        /// does. Every item must be a cSmartMobileFormat for the cast.
        /// </summary>
        private static void SetCurFormat(ComboBox vcbo, cSmartMobileFormat.nType veType, string vsPicFormat)
        {
            int i;
            bool b;

            b = false;
            for (i = 0; i <= vcbo.Items.Count - 1; i++)
            {
                if (((cSmartMobileFormat)vcbo.Items[i]).Matches(veType, vsPicFormat))
                {
                    gF.SetCbo(vcbo, i);
                    b = true;
                    break;
                }
            }
            if (!b)
                gF.SetCbo(vcbo, 0);
        }

        private cSmartMobileAudioFormat.nType CurAudioFormatAsStream
        {
            get
            {
                // Simple mode always reports the default stream format, whatever the box shows.
                if (mSession.mShow.SmartMobileComplex && cboAudioFormatAsStream.SelectedItem != null)
                    return ((cSmartMobileAudioFormat)cboAudioFormatAsStream.SelectedItem).meType;
                else
                    return cSmartMobileAudioFormat.meDEFAULT_AUDIO_FORMAT_AS_STREAM;
            }
            set
            {
                SetCurAudioFormat(cboAudioFormatAsStream, value);
            }
        }
        /// <summary>
        /// Like the stream property, this returns the default file format in simple mode or when
        /// nothing is selected.
        /// </summary>
        private cSmartMobileAudioFormat.nType CurAudioFormatAsFile
        {
            get
            {
                if (mSession.mShow.SmartMobileComplex && cboAudioFormatAsFile.SelectedItem != null)
                    return ((cSmartMobileAudioFormat)cboAudioFormatAsFile.SelectedItem).meType;
                else
                    return cSmartMobileAudioFormat.meDEFAULT_AUDIO_FORMAT_AS_FILE;
            }
            set
            {
                SetCurAudioFormat(cboAudioFormatAsFile, value);
            }
        }
        /// <summary>
        /// Selects the first entry matching the audio type, falling back to entry 0.
        /// </summary>
        private static void SetCurAudioFormat(ComboBox vcbo, cSmartMobileAudioFormat.nType veType)
        {
            int i;
            bool b;

            b = false;
            for (i = 0; i <= vcbo.Items.Count - 1; i++)
            {
                if (((cSmartMobileAudioFormat)vcbo.Items[i]).Matches(veType))
                {
                    gF.SetCbo(vcbo, i);
                    b = true;
                    break;
                }
            }
            if (!b)
                gF.SetCbo(vcbo, 0);
        }
        /// <summary>
        /// With no selection a placeholder with block None and direction -1 is returned, so ToOpt
        /// can always read the three fields.
        /// </summary>
        private cSmartMobileCont CurSimpleCont
        {
            get
            {
                if (cboSimpleContMaster.SelectedItem == null)
                    return new cSmartMobileCont(nContBlock.None, (nDirecSel)(-1), "", false);
                else
                    return (cSmartMobileCont)cboSimpleContMaster.SelectedItem;
            }
        }
        private void SetCboSimpleContMaster(nContBlock veCont, nDirecSel veDirec, bool vbFourPics)
        {
            SetCboContMaster(cboSimpleContMaster, veCont, veDirec, vbFourPics);
        }
        /// <summary>
        /// Selects the first preset matching all three values, or entry 0 when none matches.
        /// </summary>
        private static void SetCboContMaster(ComboBox vcbo, nContBlock veContBlock, nDirecSel veDirec, bool vbFourPics)
        {
            int i, z;

            z = 0;
            for (i = 0; i <= vcbo.Items.Count - 1; i++)
            {
                if (((cSmartMobileCont)vcbo.Items[i]).Matches(veContBlock, veDirec, vbFourPics))
                {
                    z = i;
                    break;
                }
            }
            gF.SetCbo(vcbo, z);
        }

        /// <summary>
        /// Passed to IsValid as a callback so a failed check can open the tab, and where given the
        /// field, that needs changing.
        /// </summary>
        private void FocusControl(cSmartMobile.nFocus veFocus)
        {
            switch (veFocus)
            {
                case cSmartMobile.nFocus.TpgFormat:
                    {
                        tabSmartMobile.SelectedTab = tpgFormat;
                        break;
                    }
                case cSmartMobile.nFocus.TpgFolder:
                    {
                        tabSmartMobile.SelectedTab = tpgFolder;
                        break;
                    }
                case cSmartMobile.nFocus.FolderName:
                    {
                        tabSmartMobile.SelectedTab = tpgFolder;
                        gF.SecureSetFocus(txtFolderName);
                        break;
                    }
                case cSmartMobile.nFocus.ChkPic:
                    {
                        tabSmartMobile.SelectedTab = tpgContent;
                        gF.SecureSetFocus(chkPic_1);
                        break;
                    }
                default:
                    {
                        UnexpectedCase("");
                        break;
                    }
            }
        }


        // IwExport
        public void Start(cSelection vSelection, cOutputFrame.nCmd veCmd)
        {
            cSmartMobile oSmartMobile;

            // Both option objects are filled before ToExec, so the executor sees the current
            // controls and the folder number now stored in the session.
            ToOpt(mOpt);
            ToWinOpt(mSession.mWinOpt.mSmartMobile);
            oSmartMobile = mOpt.ToExec(mSession, mShowArgs.Act, mShowArgs.Act.mVF, FolderNameResolved, mSession.mWinOpt.mSmartMobile.miFileNum);

            // Only after a successful check is the info window shown and the folder number
            // updated; otherwise just the copied options remain.
            if (oSmartMobile.IsValid(false, FocusControl))
            {
                mSession.W.WSmartMobileInfo.Show(mU.WSmartMobileInfoShowArgs(vSelection, oSmartMobile));
                // Writes the executor's next folder number back to the box and then to the
                // session, so the next export continues the numbering.
                mTxtFolderNum.IntValue = oSmartMobile.NewFolderNum;
                ToWinOpt(mSession.mWinOpt.mSmartMobile);
            }
            oSmartMobile.Dispose();
        }

        /// <summary>
        /// Prepares and checks the executor the same way as Start but passes true to IsValid where
        /// Start passes false, opens the preview, and leaves the folder number unchanged.
        /// </summary>
        public void ShowPreview(cSelection vSelection)
        {
            cSmartMobile oSmartMobile;

            ToOpt(mOpt);
            ToWinOpt(mSession.mWinOpt.mSmartMobile);
            oSmartMobile = mOpt.ToExec(mSession, mShowArgs.Act, mShowArgs.Act.mVF, FolderNameResolved, mSession.mWinOpt.mSmartMobile.miFileNum);
            if (oSmartMobile.IsValid(true, FocusControl))
                mSession.W.WSmartMobilePreview.Show(mU.WSmartMobilePreviewShowArgs(vSelection, oSmartMobile));
            oSmartMobile.Dispose();
        }
        /// <summary>
        /// Passes the selection count to mU, using 0 when there is no output frame.
        /// </summary>
        public void SelectionChanged()
        {
            int iSelCount;

            iSelCount = mwOutputFrame == null ? 0 : mwOutputFrame.CurSelectionCount;
            mU.CboLearnSys_SelectedIndexChanged(iSelCount);
        }
        /// <summary>
        /// Sort changes in the output frame need no update on this page.
        /// </summary>
        public void SortChanged()
        {
        }
        public void HideUserControl()
        {
            HideForm();
        }


        /// <summary>
        /// Loads the file into mOpt and fills the controls from it; the Load result is passed on
        /// with the stored file description.
        /// </summary>
        private cFileList.cLoadSettingsResult LoadSettings(string vsPth)
        {
            int i;

            i = mOpt.Load(vsPth, mUI);
            this.FromOpt(mOpt);
            return new cFileList.cLoadSettingsResult(i, mOpt.msFileDescription);
        }

        /// <summary>
        /// Copies the controls into mOpt first, so the saved file matches what the user sees.
        /// </summary>
        private int SaveSettings(string vsPth)
        {
            this.ToOpt(mOpt);
            return mOpt.Save(vsPth, mUI);
        }


        /// <summary>
        /// Resolved from the raw text box content, unlike FolderNameTranslatable.
        /// </summary>
        private string FolderNameResolved
        {
            get
            {
                return mU.FolderNameResolved2(txtFolderName.Text);
            }
        }
        /// <summary>
        /// Opens the output dialog for one picture row. The row's position in mPics picks the
        /// matching entry in mOpt.mOutSimple.
        /// </summary>
        public void CmdOutSimple(cSmartMobilePicUI vPic)
        {
            int i;
            cOutSimpleOpt oOpt;
            cOutSimpleOpt oOpt2;

            i = mPics.IndexOf(vPic);
            oOpt = mOpt.mOutSimple[i];
            oOpt2 = mSession.W.WOutSimple.Show(mU.WOutSimpleShowArgs(oOpt));
            // A null result leaves the entry unchanged; the caption is refreshed in either case.
            if (oOpt2 != null)
                oOpt.CopyFrom(oOpt2);
            vPic.LblOutSimpleText = oOpt.Caption(mUI);
            // The entry in mOpt has just changed, so the preset box, which SetCboContMaster2
            // computes from mOpt, and the visibility are refreshed.
            SetCboContMaster();
            ShowControls();
        }

        /// <summary>
        /// Any content change re-matches the preset box and then updates visibility, in that order.
        /// </summary>
        private void CboCont_SelectedIndexChanged()
        {
            SetCboContMaster();
            ShowControls();
        }

        /// <summary>
        /// Disposes the designer components when called from Dispose(), then lets the base class
        /// release the control.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
