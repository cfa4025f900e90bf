/*
 * Code-behind for a user control that edits the settings of one text-file import or text-file
 * export and then runs it. The constructor wraps the number boxes, fills the fixed combo boxes and
 * the style-property lists, and sets mbInitializeDone last. Show stores the output frame and
 * arguments, configures the controls for the task, and loads options into the controls through
 * mU.InitOptions and FromOpt. Start, ShowPreview and SilentTextExport read the controls back
 * through ToTextImport or ToTextExport into a fresh cTextImport or cTextExport object and hand it
 * to mU. LoadSettings and SaveSettings move option files between disk and the controls through
 * FromOpt and ToOpt. Every entry point after Show depends on mShowArgs, and the event handlers
 * depend on mbInitializeDone.
 */
namespace Vok.GUI.Win.Export.Text
{
    partial class wTextFile
    {
        /// <summary>
        /// Form identifier passed to the resource, color, size, hide and help calls, so that they
        /// all act on the text-file form.
        /// </summary>
        private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.TextFile;
        /// <summary>
        /// Holds the uTextFile created once in the constructor; nearly every decision below is
        /// delegated to it.
        /// </summary>
        private Vok.Core.Export.Text.uTextFile mU;
        /// <summary>
        /// Guard around creating mU; a new instance starts with false, so the block in the
        /// constructor runs exactly once.
        /// </summary>
        private bool InstanceFieldsInitialized;
        /// <summary>
        /// The event handlers test this so that check, radio and combo events raised during
        /// construction do not call ShowSettings or ShowControls too early; the Size and ClientSize
        /// setters also pass it on.
        /// </summary>
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private Vok.Core.cUI mUI;
        private cControlsV7Win mControlsV7;
        /// <summary>
        /// Upper bound handed to the preview-length number box: one million characters.
        /// </summary>
        private const int miMAX_PREVIEW_LEN = 1000000;
        /// <summary>
        /// Set by Show and possibly null; every use below checks for null first.
        /// </summary>
        private IwOutputFrame mwOutputFrame;
        /// <summary>
        /// Set by Show. cmdStandard_Click, ToOpt, LoadSettings, SaveSettings, ToTextImport and
        /// Start read it, so none of them may run before Show.
        /// </summary>
        private Vok.Core.Export.Text.uTextFile.cShowArgs mShowArgs;
        /// <summary>
        /// Number wrapper around txtNum; ToOpt and ToTextExport read its IntValue instead of
        /// parsing the text box.
        /// </summary>
        private Vok.Core.UI.cTxtNum mTxtNum;
        private Vok.Core.UI.cTxtNum mTxtPreviewChar;
        /// <summary>
        /// Both option objects live as long as the control and are reused by Show, the
        /// standard-settings button, LoadSettings and SaveSettings.
        /// </summary>
        private Vok.Core.Export.Text.cTextExportOpt mTextExportOpt = new Vok.Core.Export.Text.cTextExportOpt();
        private Vok.Core.Export.Text.cTextImportOpt mTextImportOpt = new Vok.Core.Export.Text.cTextImportOpt();

        /// <summary>
        /// The order matters: mU must exist before StyleImportProps is called, and
        /// InitializeComponent must run before the text boxes are wrapped and the texts are set.
        /// </summary>
        internal wTextFile(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            if (!InstanceFieldsInitialized)
            {
                mU = new Vok.Core.Export.Text.uTextFile(mSession);
                InstanceFieldsInitialized = true;
            }
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            // The constructor arguments of cTxtNumWin are passed as they stand. The preview box
            // below receives miMAX_PREVIEW_LEN.
            mTxtNum = new cTxtNumWin(txtNum, true, true, true, -1000000000, 1000000000, 1, 10, 1, false, "", "");
            mTxtPreviewChar = new cTxtNumWin(txtPreviewChar, true, true, true, 100, miMAX_PREVIEW_LEN, 100, 1000, 1000, false, "", "");
            // Until the end of the constructor, the handlers act only if
            // cMonoProblemWin.EarlyInitializeDone allows it.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, null, new System.Windows.Forms.Button[0]);
            // General resource resolution runs first, so the explicit Res assignments that follow
            // are the texts that remain on these labels.
            cUIWin.Res(mSession, this, ToolTip1, meForm, Vok.Core.cUI.nResolveMode.FirstTime, null);
            lblWarning.Text = mUI.Res(3385, "WARNUNG: Die Einstellung 'In bestehende V+einträge hineinschreiben' überschreibt bestehende V+einträge. Sie sollten diese Option nur wählen, wenn Sie ihre Funktionsweise genau kennen!");
            lblStyleImportInfo.Text = mUI.Res(9822, "Bitte bestimmen Sie, welche Schriftstile für den importierten Text verwendet werden sollen und welche Stilmerkmale übereinstimmen müssen, damit ein Schriftstil zugeordnet werden kann:");
            lblStyleExportInfo.Text = mUI.Res(9823, "Bitte bestimmen Sie, welche Stilmerkmale der Schriftstile in den exportierten Text übertragen werden sollen:");
            // The caption joins a resource string with cTextImport.SepProtectedCaption() through
            // gV.Tx.
            chkSepProtectedSpace.Text = Vok.Core.gV.Tx("~1 ~2", new string[] { mUI.Res(9941, "Bei Unterstrichen nicht trennen:"), Vok.Core.Export.Text.cTextImport.SepProtectedCaption() });
            string loadHead = mUI.Res(10122, "Bitte geben Sie den Aufbau der Textdatei an.");
            string saveHead = mUI.Res(10123, "Bitte geben Sie ein, wie die Textdatei aufgebaut sein soll.");
            // The second sentence of each heading depends on the skin: V4To6 names the toolbar
            // symbols, the other skins name the Import and Export buttons.
            if (Vok.Core.gM.Skin.V4To6)
            {
                loadHead = loadHead + " " + mUI.Res(10124, "Klicken Sie anschließend auf das Textblatt-Symbol, um den Text einzulesen.");
                saveHead = saveHead + " " + mUI.Res(10125, "Klicken Sie anschließend auf das Disketten-Symbol, um die Datei zu speichern.");
            }
            else
            {
                loadHead = loadHead + " " + mUI.Res(10126, "Klicken Sie anschließend auf 'Importieren', um den Text einzulesen.");
                saveHead = saveHead + " " + mUI.Res(10127, "Klicken Sie anschließend auf 'Exportieren', um die Datei zu speichern.");
            }
            lblLoadHead.Text = loadHead;
            lblSaveHead.Text = saveHead;
            // Colors are resolved for the whole form first; the warning label's colors are then
            // set explicitly so that the resolution does not leave them with the form colors.
            mSession.W.ResolveColors(this, meForm, Vok.Core.UI.cColors.nResolveMode.FirstTime);
            lblWarning.BackColor = mSession.mColors.Col(Vok.Core.UI.cColors.nType.Warning);
            lblWarning.ForeColor = mSession.mColors.Col(Vok.Core.UI.cColors.nType.WarningText);
            if (Vok.Core.gM.Skin.V7)
            {
                this.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
            }
            // Three '#'-separated entries: index 0 for entering text, index 1 for underscores,
            // index 2 for dots. ToTextExport casts this index straight to cTextExport.nGapStyle,
            // so the entry order must match that enum.
            gF.CboFill(cboGapStyle, Vok.Core.gV.Tx("~1#~2 ___#~3 ...", new string[] { mUI.Res(3386, "Text eintragen"), mUI.Res(3387, "Unterstrich"), mUI.Res(3388, "{{Auslassungs-}}Punkte{{dots}}") }), 0);
            gF.CboFill(cboMedStyle, mUI.Res(3393, "Dateinamen#Dateinamen mit Kurzpfad#Dateinamen mit vollem Pfad"), 1);
            // One mark-style list fills three combos; only the last argument differs (2, 1, 0).
            gF.CboFill(cboGapMarkStyle, Vok.Core.Export.Text.cTextFile.MarkStyles(mUI), 2);
            gF.CboFill(cboMedMarkStyle, Vok.Core.Export.Text.cTextFile.MarkStyles(mUI), 1);
            gF.CboFill(cboAddMarkStyle, Vok.Core.Export.Text.cTextFile.MarkStyles(mUI), 0);
            // Each property is added checked or unchecked by its CheckByDefault. FromOpt and ToOpt
            // later address the first seven items of both lists by position through mbStyProp, so
            // the order of these lists must match the order of that array.
            Vok.Core.Export.Text.cTextFileStyProp[] importProps = mU.StyleImportProps();
            lstStyleImportProps.Items.Clear();
            foreach (Vok.Core.Export.Text.cTextFileStyProp prop in importProps)
            {
                lstStyleImportProps.Items.Add(prop, prop.CheckByDefault);
            }
            Vok.Core.Export.Text.cTextFileStyProp[] exportProps = mU.StyleExportProps();
            lstStyleExportProps.Items.Clear();
            foreach (Vok.Core.Export.Text.cTextFileStyProp prop in exportProps)
            {
                lstStyleExportProps.Items.Add(prop, prop.CheckByDefault);
            }
            // mbInitializeDone becomes true only after mU.New2, so from here on the handlers react
            // to control changes.
            mU.New2();
            mbInitializeDone = true;
        }

        /// <summary>
        /// Switches the shared controls between import and export use. The encoding lists differ:
        /// on import, index 0 is automatic detection and ANSI is index 1; on export, ANSI is index
        /// 0. Start casts the import index to cTextImport.nEncoding and ToTextExport casts the
        /// export index to cTextExport.nEncoding, so each enum has to follow its own list.
        /// </summary>
        private void InitControls(bool vbImport, Vok.Core.VEntry.Sty.cStys vVFStys)
        {
            if (vbImport)
            {
                gF.CboFill(cboControls, mUI.Res(8160, "Kompletten Text importieren#Ausschnitt des Textes importieren"), 0);
                gF.CboFill(cboEncoding, mUI.Res(3398, "(Automatisch erkennen)#ANSI#Unicode#Unicode Big Endian#UTF-8"), 0);
                ToolTip1.SetToolTip(txtFirst, mUI.Res(3412, "Text unmittelbar vor dem Hauptteil. Kein Text = Hauptteil beginnt am Dateianfang"));
                ToolTip1.SetToolTip(txtLast, mUI.Res(3413, "Text signalisiert Ende des Hauptteils. Kein Text = Hauptteil endet mit dem Dateiende"));
                lblFirstText.Text = mUI.Res(3414, "&Vorlaufender Text:");
                LblWarningShow();
                // Append is selected before the style list is reset. The FromOpt call made later
                // by Show can still switch the radio pair to overwrite.
                optAppend.Checked = true;
                LstStyleImportReset(vVFStys);
            }
            else
            {
                gF.CboFill(cboControls, mUI.Res(8161, "Nur Hauptteil exportieren#Mit Titel und abschließendem Text"), 0);
                gF.CboFill(cboEncoding, mUI.Res(3399, "ANSI#Unicode (empfohlen)#Unicode Big Endian#UTF-8"), 1);
                ToolTip1.SetToolTip(txtFirst, mUI.Res(3416, "Text am Beginn der Datei"));
                ToolTip1.SetToolTip(txtLast, mUI.Res(3417, "Text am Ende der Datei"));
                lblFirstText.Text = mUI.Res(3418, "Tite&l:");
                lblWarning.Visible = false;
            }
            // The two headings share one position, so exactly one of them is visible.
            lblLoadHead.Visible = vbImport;
            lblSaveHead.Visible = !vbImport;
            cmdTipp.Visible = vbImport && mSession.mShow.TextFile_ImportTipp;
            lblNumCapt.Visible = !vbImport;
            txtNum.Visible = !vbImport;
            lblGapStyle.Visible = !vbImport;
            cboGapStyle.Visible = !vbImport;
            chkGapLen.Visible = !vbImport;
            pnlLoadMode.Visible = vbImport;
            // Shown only when the separator tab is not available; with that access
            // ToTextImportMain forces mbUseSep to true regardless of this box.
            chkUseSep.Visible = vbImport && !Vok.Core.gM.mAccess.ImportTextFileSep;
            lblPreview.Visible = !vbImport;
            txtPreviewChar.Visible = !vbImport;
            lblPreviewChar.Visible = !vbImport;
        }

        /// <summary>
        /// Clears all pages and re-adds them, so repeated Show calls always start with the content
        /// page first and the other pages in a fixed order, each only if its flag is set.
        /// </summary>
        private void InitTab(bool vbSettings, bool vbSep, bool vbStyleImport, bool vbStyleExport)
        {
            tabText.TabPages.Clear();
            tabText.TabPages.Add(tpgCont);
            if (vbSettings)
            {
                tabText.TabPages.Add(tpgSettings);
            }
            if (vbSep)
            {
                tabText.TabPages.Add(tpgSep);
            }
            if (vbStyleImport)
            {
                tabText.TabPages.Add(tpgStyleImport);
            }
            if (vbStyleExport)
            {
                tabText.TabPages.Add(tpgStyleExport);
            }
            gF.SetTab(tabText, tpgCont);
        }

        /// <summary>
        /// Prepares the control for one import or export and returns whether the form is displayed.
        /// If vArgs.FormVisible is false and gV.Confirm(true) returns true, it returns false at
        /// once. In that case mwOutputFrame and mShowArgs are already replaced but none of the
        /// controls are prepared.
        /// </summary>
        internal bool Show(IwOutputFrame vwOutputFrame, Vok.Core.Export.Text.uTextFile.cShowArgs vArgs)
        {
            mwOutputFrame = vwOutputFrame;
            mShowArgs = vArgs;
            if (!vArgs.FormVisible && Vok.Core.gV.Confirm(true))
            {
                return false;
            }
            // The file list receives LoadSettings and SaveSettings as callbacks, so option files
            // chosen there flow through FromOpt and ToOpt of the current task.
            if (vArgs.mFileList != null)
            {
                Vok.Core.Settings.cFileList.nType listType = vArgs.Task == Vok.Core.Export.Text.cTextFile.nTask.ImportText ? Vok.Core.Settings.cFileList.nType.ImportText : Vok.Core.Settings.cFileList.nType.ExportText;
                vArgs.mFileList.Initialize(mSession, listType, new Vok.Core.Settings.cFileList.LoadSettings(LoadSettings), new Vok.Core.Settings.cFileList.SaveSettings(SaveSettings));
            }
            // cboCont works as an insert menu: its items come from mU.PrepareShow and it is left
            // with index -1.
            object[] contItems = mU.PrepareShow(vArgs);
            cboCont.Items.Clear();
            cboCont.Items.AddRange(contItems);
            gF.SetCbo(cboCont, -1);
            // Import sequence: switch the controls, apply the visibility rules once, let mU fill
            // the option object, then copy it into the controls. FromOpt raises change events that
            // run ShowSettings and ShowControls again. The explicit ShowControls afterwards covers
            // the case where no value changed.
            if (vArgs.Task == Vok.Core.Export.Text.cTextFile.nTask.ImportText)
            {
                InitControls(true, vArgs.Act.mVF.Stys);
                ShowSettings();
                mU.InitOptions(mTextImportOpt);
                FromOpt(mTextImportOpt, vArgs.Act.mVF.Stys, vArgs.Act.mVF);
                ShowControls();
                // Import never gets the export style page. The separator and import-style pages
                // depend only on access rights, the settings page on a display preference.
                InitTab(mSession.mShow.TextFile_ImportSettings, Vok.Core.gM.mAccess.ImportTextFileSep, Vok.Core.gM.mAccess.ImportTextFileSty, false);
            }
            else
            {
                InitControls(false, null);
                ShowSettings();
                mU.InitOptions(mTextExportOpt);
                FromOpt(mTextExportOpt, vArgs.Act.mVF);
                ShowControls();
                InitTab(mSession.mShow.TextFile_ExportSettings, false, false, Vok.Core.gM.mAccess.ExportTextFileSty);
            }
            // mU.EndShow runs on both paths, whether or not the export form was shown.
            if (vArgs.FormVisible)
            {
                mSession.W.ShowExportForm(meForm, this, mU, this);
            }
            mU.EndShow();
            return vArgs.FormVisible;
        }

        /// <summary>
        /// Hides the base Size so that the session can adjust the auto-scale mode before the size
        /// changes. Because new is not an override, this runs only when the code sets Size through
        /// a wTextFile reference, not through a Control reference.
        /// </summary>
        public new System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                base.Size = value;
            }
        }

        public new System.Drawing.Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }
            set
            {
                mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
                base.ClientSize = value;
            }
        }

        /// <summary>
        /// Sets the help topic to import or export, whichever task mU reports.
        /// </summary>
        public void FormShown()
        {
            cFormsWin.FormShown(this, meForm);
            Vok.Core.gM.OS.CursorSetDefault();
            if (mU.TaskImportText)
            {
                mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.TextImport);
                return;
            }
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.TextExport);
        }

        /// <summary>
        /// Inserts the text for the chosen element at the caret of txtCont, replacing any selection
        /// there. The combo is then reset to -1 so the same element can be chosen again. That reset
        /// raises this event again with index -1, which the check below ignores. Exceptions are
        /// reported through ErrorMsgDev and go no further.
        /// </summary>
        private void cboCont_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!mbInitializeDone)
            {
                return;
            }
            try
            {
                if (cboCont.SelectedIndex >= 0)
                {
                    string text = mU.CboContTextToWrite(cboCont.Text);
                    if (Vok.Core.gV.StrHasContent(text))
                    {
                        txtCont.SelectedText = text;
                    }
                    gF.SetCbo(cboCont, -1);
                    gF.SecureSetFocus(txtCont);
                }
            }
            catch (System.Exception ex)
            {
                Vok.Core.gM.ErrorMsgDev(ex, "", "");
            }
        }

        /// <summary>
        /// Example: choosing "Unterstrich" (index 1) or the dots (index 2) shows the gap-length
        /// checkbox; entering text (index 0) hides it.
        /// </summary>
        private void cboGapStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone)
            {
                chkGapLen.Visible = cboGapStyle.SelectedIndex > 0;
            }
        }

        /// <summary>
        /// Shared by the mark, media and additional-info checkboxes; each of them changes which
        /// dependent controls ShowSettings makes visible.
        /// </summary>
        private void chkMISC_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone)
            {
                ShowSettings();
            }
        }

        /// <summary>
        /// Does nothing when mU.CmdStandard returns false; otherwise fills the option object of the
        /// current task and copies it into the controls.
        /// </summary>
        private void cmdStandard_Click(object sender, System.EventArgs e)
        {
            if (!mU.CmdStandard())
            {
                return;
            }
            if (mShowArgs.Task == Vok.Core.Export.Text.cTextFile.nTask.ImportText)
            {
                mU.LoadStandardOrSetPrefs(mTextImportOpt);
                FromOpt(mTextImportOpt, mShowArgs.Act.mVF.Stys, mShowArgs.Act.mVF);
                return;
            }
            mU.LoadStandardOrSetPrefs(mTextExportOpt);
            FromOpt(mTextExportOpt, mShowArgs.Act.mVF);
        }

        private void cmdTipp_Click(object sender, System.EventArgs e)
        {
            mU.CmdTipp();
        }

        /// <summary>
        /// Forwards key presses to the output frame when one is attached; otherwise they are
        /// ignored.
        /// </summary>
        internal void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (mwOutputFrame != null)
            {
                mwOutputFrame.GenKeyPress(e, false);
            }
        }

        /// <summary>
        /// Switching the radio pair raises this handler and optOverwrite_CheckedChanged, so
        /// ShowControls runs twice per switch.
        /// </summary>
        private void optAppend_CheckedChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone)
            {
                ShowControls();
            }
        }

        private void optOverwrite_CheckedChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone)
            {
                ShowControls();
            }
        }

        private void txtMISC_Enter(object sender, System.EventArgs e)
        {
            gF.TxtEnter(sender, e);
        }

        /// <summary>
        /// The warning appears only on import with overwrite selected. It shares its area with the
        /// heading labels, so BringToFront keeps it on top.
        /// </summary>
        private void LblWarningShow()
        {
            lblWarning.Visible = mU.TaskImportText && optOverwrite.Checked;
            if (lblWarning.Visible)
            {
                lblWarning.BringToFront();
            }
        }

        /// <summary>
        /// Applies the mode-dependent visibility and rebuilds the vertical layout of the content
        /// page. The selection panel of the output frame shows for every export and for an import
        /// that overwrites. The avoid-duplicates box appears only for an import that appends.
        /// </summary>
        private void ShowControls()
        {
            if (mwOutputFrame != null)
            {
                mwOutputFrame.PnlSelectionVisible = !mU.TaskImportText || optOverwrite.Checked;
            }
            LblWarningShow();
            gF.SetCtrVisible(chkAvoidTwins, mU.TaskImportText && optAppend.Checked);
            cboControls.Visible = mU.FirstLastVisible;
            // The first-text and last-text boxes appear only when mU allows them and the second
            // entry of cboControls is selected.
            bool showFirstLast = mU.FirstLastVisible && cboControls.SelectedIndex == 1;
            lblFirstText.Visible = showFirstLast;
            txtFirst.Visible = showFirstLast;
            lblLastText.Visible = showFirstLast;
            txtLast.Visible = showFirstLast;
            // With the first and last texts shown, txtCont fills the space between lblCont and
            // lblLastText, but never less than Pix(8) high. Without them, lblCont moves up to
            // lblFirstText's place and txtCont stretches down to txtLast's bottom. Example, if
            // Pix(n) returns n: lblCont at 16 with height 16 gives top 40, and txtLast.Bottom 287
            // gives txtCont a height of 247.
            int top = 0;
            if (showFirstLast)
            {
                lblCont.Text = mUI.Res(8392, "&Aufbau (Hauptteil):");
                lblCont.Top = txtFirst.Bottom + Vok.Core.cOS.Pix(20);
                top = lblCont.Bottom + Vok.Core.cOS.Pix(8);
                gF.SetBoundsYAndHeight(txtCont, top, System.Math.Max(lblLastText.Top - Vok.Core.cOS.Pix(18) - top, Vok.Core.cOS.Pix(8)));
            }
            else
            {
                lblCont.Text = mUI.Res(8393, "&Aufbau:");
                lblCont.Top = lblFirstText.Top;
                top = lblCont.Bottom + Vok.Core.cOS.Pix(8);
                gF.SetBoundsYAndHeight(txtCont, top, txtLast.Bottom - top);
            }
            // The insert label and combo follow lblCont; the combo sits 2 pixels higher so it
            // lines up with the label text.
            lblContInsert.Top = lblCont.Top;
            cboCont.Top = lblCont.Top - Vok.Core.cOS.Pix(2);
        }

        private void cboControls_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ShowControls();
        }

        private void cmdStyleImportAll_Click(object sender, System.EventArgs e)
        {
            gF.LstCheck(lstStyleImport, true);
        }

        private void cmdStyleImportNone_Click(object sender, System.EventArgs e)
        {
            gF.LstCheck(lstStyleImport, false);
        }

        /// <summary>
        /// Example with three items: index 0 enables only Down, index 2 enables only Up (2 + 1 &lt;
        /// 3 is false). With no selection both buttons are disabled.
        /// </summary>
        private void lstStyleImport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lstStyleImport.SelectedIndex < 0)
            {
                cmdStyleImportUp.Enabled = false;
                cmdStyleImportDown.Enabled = false;
                return;
            }
            cmdStyleImportUp.Enabled = lstStyleImport.SelectedIndex > 0;
            cmdStyleImportDown.Enabled = lstStyleImport.SelectedIndex + 1 < lstStyleImport.Items.Count;
        }

        private void cmdStyleImportUp_Click(object sender, System.EventArgs e)
        {
            gF.LstMoveItemUp(mSession, lstStyleImport);
        }

        private void cmdStyleImportDown_Click(object sender, System.EventArgs e)
        {
            gF.LstMoveItemDown(mSession, lstStyleImport);
        }

        private void cmdStyleImportPropsAll_Click(object sender, System.EventArgs e)
        {
            gF.LstCheck(lstStyleImportProps, true);
        }

        private void cmdStyleImportPropsNone_Click(object sender, System.EventArgs e)
        {
            gF.LstCheck(lstStyleImportProps, false);
        }

        /// <summary>
        /// Rebuilds the style list from the vocabulary file's styles with no saved checks or order,
        /// discarding the user's arrangement.
        /// </summary>
        private void cmdStyleImportReset_Click(object sender, System.EventArgs e)
        {
            LstStyleImportReset(mShowArgs.Act.mVF.Stys);
        }

        private void cmdStyleExportPropsAll_Click(object sender, System.EventArgs e)
        {
            gF.LstCheck(lstStyleExportProps, true);
        }

        private void cmdStyleExportPropsNone_Click(object sender, System.EventArgs e)
        {
            gF.LstCheck(lstStyleExportProps, false);
        }

        /// <summary>
        /// Shared by the four "other" separator checkboxes; ShowSettings shows each one's free-text
        /// box only while it is checked.
        /// </summary>
        private void chkSepMISC_CheckedChanged(object sender, System.EventArgs e)
        {
            ShowSettings();
        }

        /// <summary>
        /// If the text is not one of the known mark styles (index below 0), it goes into the
        /// combo's editable Text. In ToOpt, MarkStyleOfIndex turns the pair of index and text back
        /// into one string.
        /// </summary>
        private static void SetCboMarkStyle(System.Windows.Forms.ComboBox vcboMarkStyle, string vsText)
        {
            int index = Vok.Core.Export.Text.cTextFile.MarkStyleIndex(vsText);
            gF.SetCbo(vcboMarkStyle, index);
            if (index < 0)
            {
                vcboMarkStyle.Text = vsText;
            }
        }

        /// <summary>
        /// Copies the export options into the controls. The seven-step loop sets
        /// lstStyleExportProps by position from mbStyProp.
        /// </summary>
        internal void FromOpt(Vok.Core.Export.Text.cTextExportOpt vOpt, Vok.Core.VF.cVF vVF)
        {
            chkGapMark.Checked = vOpt.mbGapMark;
            chkShowMed.Checked = vOpt.mbShowMed;
            chkMedMark.Checked = vOpt.mbMedMark;
            chkShowAddAdd.Checked = vOpt.mbShowAdd;
            chkShowAddRig.Checked = vOpt.mbShowAddRig;
            chkShowAddWro.Checked = vOpt.mbShowAddWro;
            chkShowAddInf.Checked = vOpt.mbShowAddInf;
            chkShowAddPuz.Checked = vOpt.mbShowAddPuz;
            chkAddMark.Checked = vOpt.mbAddMark;
            chkGapLen.Checked = vOpt.mbGapLen;
            for (int i = 0; i < 7; i++)
            {
                lstStyleExportProps.SetItemChecked(i, vOpt.mbStyProp[i]);
            }
            gF.SetCbo(cboMedStyle, vOpt.miMedStyle);
            // Numbers are written with gV.CultStr and read back through the cTxtNum wrappers in
            // ToOpt.
            txtNum.Text = Vok.Core.gV.CultStr(vOpt.miNum);
            gF.SetCbo(cboGapStyle, vOpt.miGapStyle);
            txtPreviewChar.Text = Vok.Core.gV.CultStr(vOpt.miPreviewChar);
            gF.SetCbo(cboEncoding, vOpt.miEncoding);
            gF.SetCbo(cboControls, vOpt.miControls);
            txtFirst.Text = vOpt.msFirst;
            txtCont.Text = vOpt.GetContText(vVF);
            txtLast.Text = vOpt.msLast;
            SetCboMarkStyle(cboGapMarkStyle, vOpt.msGapMarkStyle);
            SetCboMarkStyle(cboMedMarkStyle, vOpt.msMedMarkStyle);
            SetCboMarkStyle(cboAddMarkStyle, vOpt.msAddMarkStyle);
        }

        /// <summary>
        /// Reverse of the export FromOpt. Both the _OLD index fields and the mark-style strings are
        /// written. The strings come from MarkStyleOfIndex, so a custom text typed into a combo is
        /// kept.
        /// </summary>
        private void ToOpt(Vok.Core.Export.Text.cTextExportOpt vOpt, Vok.Core.VF.cVF vVF)
        {
            vOpt.mbGapMark = chkGapMark.Checked;
            vOpt.mbShowMed = chkShowMed.Checked;
            vOpt.mbMedMark = chkMedMark.Checked;
            vOpt.mbShowAdd = chkShowAddAdd.Checked;
            vOpt.mbShowAddRig = chkShowAddRig.Checked;
            vOpt.mbShowAddWro = chkShowAddWro.Checked;
            vOpt.mbShowAddInf = chkShowAddInf.Checked;
            vOpt.mbShowAddPuz = chkShowAddPuz.Checked;
            vOpt.mbAddMark = chkAddMark.Checked;
            vOpt.mbGapLen = chkGapLen.Checked;
            for (int i = 0; i < 7; i++)
            {
                vOpt.mbStyProp[i] = lstStyleExportProps.GetItemChecked(i);
            }
            vOpt.miGapMarkStyle_OLD = cboGapMarkStyle.SelectedIndex;
            vOpt.miMedStyle = cboMedStyle.SelectedIndex;
            vOpt.miMedMarkStyle_OLD = cboMedMarkStyle.SelectedIndex;
            vOpt.miNum = mTxtNum.IntValue;
            vOpt.miGapStyle = cboGapStyle.SelectedIndex;
            vOpt.miPreviewChar = mTxtPreviewChar.IntValue;
            vOpt.miEncoding = cboEncoding.SelectedIndex;
            vOpt.miControls = cboControls.SelectedIndex;
            vOpt.msFirst = txtFirst.Text;
            vOpt.msCont = txtCont.Text;
            vOpt.msLast = txtLast.Text;
            // The file description is taken from the show arguments, not from a control.
            vOpt.msFileDescription = mShowArgs.FileDescription;
            vOpt.msGapMarkStyle = Vok.Core.Export.Text.cTextFile.MarkStyleOfIndex(cboGapMarkStyle.SelectedIndex, cboGapMarkStyle.Text);
            vOpt.msMedMarkStyle = Vok.Core.Export.Text.cTextFile.MarkStyleOfIndex(cboMedMarkStyle.SelectedIndex, cboMedMarkStyle.Text);
            vOpt.msAddMarkStyle = Vok.Core.Export.Text.cTextFile.MarkStyleOfIndex(cboAddMarkStyle.SelectedIndex, cboAddMarkStyle.Text);
            // msCont is written and SetContText is also given the same text together with the
            // vocabulary file.
            vOpt.SetContText(txtCont.Text, vVF);
        }

        /// <summary>
        /// Copies the import options into the controls, including every separator flag and text and
        /// the order of the import styles.
        /// </summary>
        private void FromOpt(Vok.Core.Export.Text.cTextImportOpt vOpt, Vok.Core.VEntry.Sty.cStys vVFStys, Vok.Core.VF.cVF vVF)
        {
            chkGapMark.Checked = vOpt.mbGapMark;
            chkShowMed.Checked = vOpt.mbShowMed;
            chkMedMark.Checked = vOpt.mbMedMark;
            chkShowAddAdd.Checked = vOpt.mbShowAdd;
            chkShowAddRig.Checked = vOpt.mbShowAddRig;
            chkShowAddWro.Checked = vOpt.mbShowAddWro;
            chkShowAddInf.Checked = vOpt.mbShowAddInf;
            chkShowAddPuz.Checked = vOpt.mbShowAddPuz;
            chkAddMark.Checked = vOpt.mbAddMark;
            optOverwrite.Checked = vOpt.mbOverwrite;
            chkUseSep.Checked = vOpt.mbUseSep;
            chkAvoidTwins.Checked = vOpt.mbAvoidTwins;
            chkSepWrdComma.Checked = vOpt.mbSepWrdComma;
            chkSepWrdSemiColon.Checked = vOpt.mbSepWrdSemiColon;
            chkSepWrdSlash.Checked = vOpt.mbSepWrdSlash;
            chkSepWrdOther.Checked = vOpt.mbSepWrdOther;
            chkSepParSlash.Checked = vOpt.mbSepParSlash;
            chkSepParParMark.Checked = vOpt.mbSepParParMark;
            chkSepParTag.Checked = vOpt.mbSepParTag;
            chkSepParOther.Checked = vOpt.mbSepParOther;
            chkSepTabMinus.Checked = vOpt.mbSepTabMinus;
            chkSepTabFwd.Checked = vOpt.mbSepTabFwd;
            chkSepTabTag.Checked = vOpt.mbSepTabTag;
            chkSepTabOther.Checked = vOpt.mbSepTabOther;
            chkSepNum123Dot.Checked = vOpt.mbSepNum123Dot;
            chkSepNum123Brack.Checked = vOpt.mbSepNum123Brack;
            chkSepNum123Bracks.Checked = vOpt.mbSepNum123Bracks;
            chkSepNumAbcDot.Checked = vOpt.mbSepNumAbcDot;
            chkSepNumAbcBrack.Checked = vOpt.mbSepNumAbcBrack;
            chkSepNumAbcBracks.Checked = vOpt.mbSepNumAbcBracks;
            chkSepNumRomanCapDot.Checked = vOpt.mbSepNumRomanCapDot;
            chkSepNumRomanCapBrack.Checked = vOpt.mbSepNumRomanCapBrack;
            chkSepNumRomanCapBracks.Checked = vOpt.mbSepNumRomanCapBracks;
            chkSepNumRomanSmDot.Checked = vOpt.mbSepNumRomanSmDot;
            chkSepNumRomanSmBrack.Checked = vOpt.mbSepNumRomanSmBrack;
            chkSepNumRomanSmBracks.Checked = vOpt.mbSepNumRomanSmBracks;
            chkSepNumOther.Checked = vOpt.mbSepNumOther;
            chkSepNumUsePar.Checked = vOpt.mbSepNumUsePar;
            chkSepUseTrim.Checked = vOpt.mbSepUseTrim;
            chkSepUseSrt.Checked = vOpt.mbSepUseSrt;
            chkSepProtectedSpace.Checked = vOpt.mbSepProtectedSpace;
            for (int i = 0; i < 7; i++)
            {
                lstStyleImportProps.SetItemChecked(i, vOpt.mbStyProp[i]);
            }
            // These index settings are followed by SetCboMarkStyle below, so for the gap and media
            // combos the string-based mark style is what stays selected.
            gF.SetCbo(cboGapMarkStyle, vOpt.miGapMarkStyle_OLD);
            gF.SetCbo(cboMedStyle, vOpt.miMedStyle);
            gF.SetCbo(cboMedMarkStyle, vOpt.miMedMarkStyle_OLD);
            gF.SetCbo(cboEncoding, vOpt.miEncoding);
            gF.SetCbo(cboControls, vOpt.miControls);
            txtFirst.Text = vOpt.msFirst;
            txtCont.Text = vOpt.GetContText(vVF);
            txtLast.Text = vOpt.msLast;
            SetCboMarkStyle(cboGapMarkStyle, vOpt.msGapMarkStyle);
            SetCboMarkStyle(cboMedMarkStyle, vOpt.msMedMarkStyle);
            SetCboMarkStyle(cboAddMarkStyle, vOpt.msAddMarkStyle);
            txtSepWrdOther.Text = vOpt.msSepWrdOther;
            txtSepParOther.Text = vOpt.msSepParOther;
            txtSepTabOther.Text = vOpt.msSepTabOther;
            txtSepNumOther.Text = vOpt.msSepNumOther;
            // Rebuilds lstStyleImport from the file's styles, applying the saved checked shortcuts
            // and their saved order.
            cCheckedListWin<Vok.Core.VEntry.Sty.cStyItem>.ToLst(vVFStys.ToCheckedLst(vOpt.StyShortcutsChecked, vOpt.StyShortcutsOrder, mUI), lstStyleImport, true);
        }

        /// <summary>
        /// Reverse of the import FromOpt. It ends by setting mbInitialized, so an option object
        /// written here counts as initialized.
        /// </summary>
        private void ToOpt(Vok.Core.Export.Text.cTextImportOpt vOpt, Vok.Core.VF.cVF vVF)
        {
            vOpt.mbGapMark = chkGapMark.Checked;
            vOpt.mbShowMed = chkShowMed.Checked;
            vOpt.mbMedMark = chkMedMark.Checked;
            vOpt.mbShowAdd = chkShowAddAdd.Checked;
            vOpt.mbShowAddRig = chkShowAddRig.Checked;
            vOpt.mbShowAddWro = chkShowAddWro.Checked;
            vOpt.mbShowAddInf = chkShowAddInf.Checked;
            vOpt.mbShowAddPuz = chkShowAddPuz.Checked;
            vOpt.mbAddMark = chkAddMark.Checked;
            vOpt.mbOverwrite = optOverwrite.Checked;
            vOpt.mbUseSep = chkUseSep.Checked;
            vOpt.mbAvoidTwins = chkAvoidTwins.Checked;
            vOpt.mbSepWrdComma = chkSepWrdComma.Checked;
            vOpt.mbSepWrdSemiColon = chkSepWrdSemiColon.Checked;
            vOpt.mbSepWrdSlash = chkSepWrdSlash.Checked;
            vOpt.mbSepWrdOther = chkSepWrdOther.Checked;
            vOpt.mbSepParSlash = chkSepParSlash.Checked;
            vOpt.mbSepParParMark = chkSepParParMark.Checked;
            vOpt.mbSepParTag = chkSepParTag.Checked;
            vOpt.mbSepParOther = chkSepParOther.Checked;
            vOpt.mbSepTabMinus = chkSepTabMinus.Checked;
            vOpt.mbSepTabFwd = chkSepTabFwd.Checked;
            vOpt.mbSepTabTag = chkSepTabTag.Checked;
            vOpt.mbSepTabOther = chkSepTabOther.Checked;
            vOpt.mbSepNum123Dot = chkSepNum123Dot.Checked;
            vOpt.mbSepNum123Brack = chkSepNum123Brack.Checked;
            vOpt.mbSepNum123Bracks = chkSepNum123Bracks.Checked;
            vOpt.mbSepNumAbcDot = chkSepNumAbcDot.Checked;
            vOpt.mbSepNumAbcBrack = chkSepNumAbcBrack.Checked;
            vOpt.mbSepNumAbcBracks = chkSepNumAbcBracks.Checked;
            vOpt.mbSepNumRomanCapDot = chkSepNumRomanCapDot.Checked;
            vOpt.mbSepNumRomanCapBrack = chkSepNumRomanCapBrack.Checked;
            vOpt.mbSepNumRomanCapBracks = chkSepNumRomanCapBracks.Checked;
            vOpt.mbSepNumRomanSmDot = chkSepNumRomanSmDot.Checked;
            vOpt.mbSepNumRomanSmBrack = chkSepNumRomanSmBrack.Checked;
            vOpt.mbSepNumRomanSmBracks = chkSepNumRomanSmBracks.Checked;
            vOpt.mbSepNumOther = chkSepNumOther.Checked;
            vOpt.mbSepNumUsePar = chkSepNumUsePar.Checked;
            vOpt.mbSepUseTrim = chkSepUseTrim.Checked;
            vOpt.mbSepUseSrt = chkSepUseSrt.Checked;
            vOpt.mbSepProtectedSpace = chkSepProtectedSpace.Checked;
            for (int i = 0; i < 7; i++)
            {
                vOpt.mbStyProp[i] = lstStyleImportProps.GetItemChecked(i);
            }
            vOpt.miGapMarkStyle_OLD = cboGapMarkStyle.SelectedIndex;
            vOpt.miMedStyle = cboMedStyle.SelectedIndex;
            vOpt.miMedMarkStyle_OLD = cboMedMarkStyle.SelectedIndex;
            vOpt.miEncoding = cboEncoding.SelectedIndex;
            vOpt.miControls = cboControls.SelectedIndex;
            vOpt.msFirst = txtFirst.Text;
            vOpt.msCont = txtCont.Text;
            vOpt.msLast = txtLast.Text;
            vOpt.msGapMarkStyle = Vok.Core.Export.Text.cTextFile.MarkStyleOfIndex(cboGapMarkStyle.SelectedIndex, cboGapMarkStyle.Text);
            vOpt.msMedMarkStyle = Vok.Core.Export.Text.cTextFile.MarkStyleOfIndex(cboMedMarkStyle.SelectedIndex, cboMedMarkStyle.Text);
            vOpt.msAddMarkStyle = Vok.Core.Export.Text.cTextFile.MarkStyleOfIndex(cboAddMarkStyle.SelectedIndex, cboAddMarkStyle.Text);
            vOpt.msSepWrdOther = txtSepWrdOther.Text;
            vOpt.msSepParOther = txtSepParOther.Text;
            vOpt.msSepTabOther = txtSepTabOther.Text;
            vOpt.msSepNumOther = txtSepNumOther.Text;
            // The shortcuts are collected in the list's current order, so moving items up or down
            // changes the saved order.
            Vok.Core.Export.Text.cTextImportOptStyShortcutsBuilder builder = new Vok.Core.Export.Text.cTextImportOptStyShortcutsBuilder();
            for (int i = 0; i < lstStyleImport.Items.Count; i++)
            {
                Vok.Core.VEntry.Sty.cSty sty = ((Vok.Core.VEntry.Sty.cStyItem)lstStyleImport.Items[i]).Sty;
                builder.AddShortcut(sty.msShortcut, lstStyleImport.GetItemChecked(i));
            }
            vOpt.SetStyShortcuts(builder);
            vOpt.SetContText(txtCont.Text, vVF);
            vOpt.mbInitialized = true;
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, false);
        }

        /// <summary>
        /// Derives visibility from the checkboxes. The add-mark style combo needs both the
        /// additional-info box and the add-mark box checked.
        /// </summary>
        private void ShowSettings()
        {
            cboGapMarkStyle.Visible = chkGapMark.Checked;
            cboMedStyle.Visible = chkShowMed.Checked;
            cboMedMarkStyle.Visible = chkMedMark.Checked;
            bool showAdd = chkShowAddAdd.Checked;
            pnlShowAdd.Visible = showAdd;
            chkAddMark.Visible = showAdd;
            cboAddMarkStyle.Visible = showAdd && chkAddMark.Checked;
            txtSepWrdOther.Visible = chkSepWrdOther.Checked;
            txtSepParOther.Visible = chkSepParOther.Checked;
            txtSepTabOther.Visible = chkSepTabOther.Checked;
            txtSepNumOther.Visible = chkSepNumOther.Checked;
        }

        /// <summary>
        /// Builds the import object from the controls, or returns null after showing an error. The
        /// content text is checked twice: by CheckTextImportCont before anything is built, and by
        /// ToTextImport2 after the main, separator and style settings are applied in that order.
        /// </summary>
        private Vok.Core.Export.Text.cTextImport ToTextImport(Vok.Core.VF.cSelection vSelection)
        {
            string cont = txtCont.Text;
            Vok.Core.Export.Text.cTextImportError error = mU.CheckTextImportCont(cont);
            if (error != null)
            {
                ShowTextImportContError(error);
                return null;
            }
            Vok.Core.Export.Text.cTextImport textImport = new Vok.Core.Export.Text.cTextImport(new Vok.Core.Export.Text.cTextImport.CreateRichTextBox(CreateRichTextBox));
            textImport.InitActAndSelection(mShowArgs.Act, vSelection);
            ToTextImportMain(textImport);
            ToTextImportSep(textImport);
            ToTextImportStyle(textImport);
            error = mU.ToTextImport2(textImport, cont);
            if (error != null)
            {
                ShowTextImportContError(error);
                return null;
            }
            return textImport;
        }

        /// <summary>
        /// Builds the export object from the controls, or returns null after a message box and a
        /// highlight of the faulty part. The content, first and last texts all pass through
        /// cTextFile.ChangeText; the first and last texts are empty unless the second entry of
        /// cboControls is selected.
        /// </summary>
        private Vok.Core.Export.Text.cTextExport ToTextExport(Vok.Core.VF.cSelection vSelection)
        {
            string cont = Vok.Core.Export.Text.cTextFile.ChangeText(txtCont.Text);
            Vok.Core.Export.Text.cTextExportError error = mU.CheckTextExportCont(cont);
            if (error != null)
            {
                Vok.Core.gM.OS.MsgBox(error.Message, mUI.Res(3471, "Aufbaufehler im Hauptteil"), Vok.Core.cOS.MessageBoxButtons.OK, Vok.Core.cOS.MessageBoxIcon.None, Vok.Core.cOS.MessageBoxDefaultButton.Button1);
                TxtContHighlight(error.SelectionStart, error.SelectionLength);
                return null;
            }
            Vok.Core.Export.Text.cTextExport textExport = new Vok.Core.Export.Text.cTextExport(new Vok.Core.Export.Text.cTextExport.CreateRichTextBox(CreateRichTextBox));
            if (mU.FirstLastVisible && cboControls.SelectedIndex == 1)
            {
                textExport.msFirstText = Vok.Core.Export.Text.cTextFile.ChangeText(txtFirst.Text);
                textExport.msLastText = Vok.Core.Export.Text.cTextFile.ChangeText(txtLast.Text);
            }
            else
            {
                textExport.msFirstText = "";
                textExport.msLastText = "";
            }
            textExport.miNum = mTxtNum.IntValue;
            // Direct casts: the combo index must match the enum's order. An index of -1 would
            // become an undefined enum value.
            textExport.meGapStyle = (Vok.Core.Export.Text.cTextExport.nGapStyle)cboGapStyle.SelectedIndex;
            textExport.InitGapMark(MarkStyleGap());
            textExport.mbShowMed = chkShowMed.Checked;
            textExport.meMedStyle = CurMedStyle;
            textExport.InitMedMark(MarkStyleMed());
            textExport.mbGapLen = chkGapLen.Checked;
            textExport.mbShowAdd = chkShowAddAdd.Checked;
            textExport.mbShowAddRig = chkShowAddRig.Checked;
            textExport.mbShowAddWro = chkShowAddWro.Checked;
            textExport.mbShowAddInf = chkShowAddInf.Checked;
            textExport.mbShowAddPuz = chkShowAddPuz.Checked;
            textExport.InitAddMark(MarkStyleAdd());
            // The preview-length box also sets the maximum text length of every export, not only
            // of previews.
            textExport.miMaxTextLen = mTxtPreviewChar.IntValue;
            textExport.meFileEncoding = (Vok.Core.Export.Text.cTextExport.nEncoding)cboEncoding.SelectedIndex;
            mU.ToTextExport2(textExport, vSelection, cont, CurStyleExportProps);
            return textExport;
        }

        /// <summary>
        /// Maps the three media entries to File, FolderFile and Pth. Any other index, such as -1
        /// with nothing selected, reports an unexpected case and falls back to File.
        /// </summary>
        private Vok.Core.VP.cVP.nMedStyle CurMedStyle
        {
            get
            {
                switch (cboMedStyle.SelectedIndex)
                {
                    case 0:
                        return Vok.Core.VP.cVP.nMedStyle.File;
                    case 1:
                        return Vok.Core.VP.cVP.nMedStyle.FolderFile;
                    case 2:
                        return Vok.Core.VP.cVP.nMedStyle.Pth;
                    default:
                        Vok.Core.gM.UnexpectedCase("");
                        return Vok.Core.VP.cVP.nMedStyle.File;
                }
            }
        }

        /// <summary>
        /// Returns the types of the checked export properties in list order; with none checked it
        /// returns an empty array.
        /// </summary>
        private Vok.Core.Export.Text.cTextFileStyProp.nType[] CurStyleExportProps
        {
            get
            {
                System.Collections.Generic.List<Vok.Core.Export.Text.cTextFileStyProp.nType> props = new System.Collections.Generic.List<Vok.Core.Export.Text.cTextFileStyProp.nType>();
                for (int i = 0; i < lstStyleExportProps.Items.Count; i++)
                {
                    if (lstStyleExportProps.GetItemChecked(i))
                    {
                        props.Add(((Vok.Core.Export.Text.cTextFileStyProp)lstStyleExportProps.Items[i]).meType);
                    }
                }
                return props.ToArray();
            }
        }

        /// <summary>
        /// Overwrite is simply "not append". Avoiding duplicates applies only when appending: with
        /// overwrite selected, mbAvoidTwins is false even if the box stays checked.
        /// </summary>
        private void ToTextImportMain(Vok.Core.Export.Text.cTextImport vTI)
        {
            vTI.mbOverwrite = !optAppend.Checked;
            vTI.mbAvoidTwins = chkAvoidTwins.Checked && optAppend.Checked;
            if (Vok.Core.gM.mAccess.ImportTextFileSep)
            {
                vTI.mbUseSep = true;
            }
            else
            {
                vTI.mbUseSep = chkUseSep.Checked;
            }
            vTI.mbShowAddAdd = chkShowAddAdd.Checked;
            vTI.miMedMarkStyle = cboMedMarkStyle.SelectedIndex;
            if (mU.FirstLastVisible && cboControls.SelectedIndex == 1)
            {
                vTI.msFirst = Vok.Core.Export.Text.cTextFile.ChangeText(txtFirst.Text);
                vTI.msLast = Vok.Core.Export.Text.cTextFile.ChangeText(txtLast.Text);
            }
            else
            {
                vTI.msFirst = "";
                vTI.msLast = "";
            }
            vTI.InitGapMark(MarkStyleGap());
            vTI.InitMedMark(MarkStyleMed());
            vTI.InitAddMark(MarkStyleAdd());
        }

        /// <summary>
        /// Without separator access the import uses its default separators. Otherwise each checked
        /// box adds its own caption, for example "a, b", to a builder, so editing a caption changes
        /// what is passed. The main separators also take in the paragraph and tab results, so those
        /// two lists must be built first.
        /// </summary>
        private void ToTextImportSep(Vok.Core.Export.Text.cTextImport vTI)
        {
            if (!Vok.Core.gM.mAccess.ImportTextFileSep)
            {
                vTI.InitSepsDefault();
                return;
            }
            Vok.Core.Export.Text.cTextImportSepBuilder parSeps = new Vok.Core.Export.Text.cTextImportSepBuilder();
            parSeps.AddSep(chkSepParSlash.Checked, chkSepParSlash.Text);
            parSeps.AddSep(chkSepParParMark.Checked, chkSepParParMark.Text);
            parSeps.AddSep(chkSepParTag.Checked, chkSepParTag.Text);
            parSeps.AddSepOther(chkSepParOther.Checked, txtSepParOther.Text);
            vTI.msParSeps = parSeps.Result;
            Vok.Core.Export.Text.cTextImportSepBuilder tabSeps = new Vok.Core.Export.Text.cTextImportSepBuilder();
            tabSeps.AddSep(chkSepTabMinus.Checked, chkSepTabMinus.Text);
            tabSeps.AddSep(chkSepTabFwd.Checked, chkSepTabFwd.Text);
            tabSeps.AddSep(chkSepTabTag.Checked, chkSepTabTag.Text);
            tabSeps.AddSepOther(chkSepTabOther.Checked, txtSepTabOther.Text);
            vTI.msTabSeps = tabSeps.Result;
            Vok.Core.Export.Text.cTextImportSepBuilder mainSeps = new Vok.Core.Export.Text.cTextImportSepBuilder();
            mainSeps.AddSep(chkSepWrdComma.Checked, chkSepWrdComma.Text);
            mainSeps.AddSep(chkSepWrdSemiColon.Checked, chkSepWrdSemiColon.Text);
            mainSeps.AddSep(chkSepWrdSlash.Checked, chkSepWrdSlash.Text);
            mainSeps.AddSepOther(chkSepWrdOther.Checked, txtSepWrdOther.Text);
            mainSeps.AddSep(parSeps.Result);
            mainSeps.AddSep(tabSeps.Result);
            vTI.msMainTextSeps = mainSeps.Result;
            // Each numbering family gets three flags in the order dot, one bracket, two brackets,
            // matching the captions such as "1." "1)" "(1)".
            vTI.InitEnableSeps(Vok.Core.Export.Text.cTextImport.nSepType1.D123, chkSepNum123Dot.Checked, chkSepNum123Brack.Checked, chkSepNum123Bracks.Checked);
            vTI.InitEnableSeps(Vok.Core.Export.Text.cTextImport.nSepType1.Abc, chkSepNumAbcDot.Checked, chkSepNumAbcBrack.Checked, chkSepNumAbcBracks.Checked);
            vTI.InitEnableSeps(Vok.Core.Export.Text.cTextImport.nSepType1.RomanCap, chkSepNumRomanCapDot.Checked, chkSepNumRomanCapBrack.Checked, chkSepNumRomanCapBracks.Checked);
            vTI.InitEnableSeps(Vok.Core.Export.Text.cTextImport.nSepType1.RomanSm, chkSepNumRomanSmDot.Checked, chkSepNumRomanSmBrack.Checked, chkSepNumRomanSmBracks.Checked);
            Vok.Core.Export.Text.cTextImportSepBuilder numSeps = new Vok.Core.Export.Text.cTextImportSepBuilder();
            // The bullet markers are passed as literal strings, each with a trailing space,
            // instead of the checkbox captions.
            if (chkSepNumMinus.Checked)
            {
                numSeps.AddSep("- ", false);
            }
            if (chkSepNumPlus.Checked)
            {
                numSeps.AddSep("+ ", false);
            }
            if (chkSepNumAsterisk.Checked)
            {
                numSeps.AddSep("* ", false);
            }
            numSeps.AddSepOther(chkSepNumOther.Checked, txtSepNumOther.Text);
            vTI.msNumSeps = numSeps.Result;
            vTI.mbSepNumUsePar = chkSepNumUsePar.Checked;
            vTI.mbSepUseTrim = chkSepUseTrim.Checked;
            vTI.mbSepProtectedSpace = chkSepProtectedSpace.Checked;
            vTI.mbSepUseSrt = chkSepUseSrt.Checked;
        }

        /// <summary>
        /// Clears both lists with the item count as the size, then adds only the checked entries in
        /// list order, so the order of the style list carries into the import.
        /// </summary>
        private void ToTextImportStyle(Vok.Core.Export.Text.cTextImport vTI)
        {
            vTI.InitClearStyImports(lstStyleImport.Items.Count);
            for (int i = 0; i < lstStyleImport.Items.Count; i++)
            {
                if (lstStyleImport.GetItemChecked(i))
                {
                    vTI.InitAddStyImport(((Vok.Core.VEntry.Sty.cStyItem)lstStyleImport.Items[i]).Sty);
                }
            }
            vTI.InitClearStyProps(lstStyleImportProps.Items.Count);
            for (int i = 0; i < lstStyleImportProps.Items.Count; i++)
            {
                if (lstStyleImportProps.GetItemChecked(i))
                {
                    vTI.InitAddStyProp(((Vok.Core.Export.Text.cTextFileStyProp)lstStyleImportProps.Items[i]).meType);
                }
            }
        }

        /// <summary>
        /// Clamps the start to the range from 0 to the text length and the length to at least 0.
        /// Example: start 50 in a 30-character text selects from 30. Nothing happens while txtCont
        /// is hidden.
        /// </summary>
        private void TxtContHighlight(int viSelStart, int viSelLength)
        {
            if (!txtCont.Visible)
            {
                return;
            }
            txtCont.SelectionStart = Vok.Core.gV.MinMaxInt(viSelStart, 0, txtCont.Text.Length);
            txtCont.SelectionLength = System.Math.Max(viSelLength, 0);
            gF.SecureSetFocus(txtCont);
        }

        /// <summary>
        /// Repaints the control after the wiki upload dialog in Start.
        /// </summary>
        private void FrmRefresh()
        {
            this.Refresh();
        }

        /// <summary>
        /// The three mark-style getters differ only in the type, the checkbox and the combo; only
        /// the additional-info style passes true as the last argument.
        /// </summary>
        private Vok.Core.Export.Text.cTextFile.cMarkStyle MarkStyleMed()
        {
            return mU.MarkStyle(Vok.Core.Export.Text.uTextFile.nMarkType.Med, chkMedMark.Checked, cboMedMarkStyle.SelectedIndex, cboMedMarkStyle.Text, false);
        }

        private Vok.Core.Export.Text.cTextFile.cMarkStyle MarkStyleGap()
        {
            return mU.MarkStyle(Vok.Core.Export.Text.uTextFile.nMarkType.Gap, chkGapMark.Checked, cboGapMarkStyle.SelectedIndex, cboGapMarkStyle.Text, false);
        }

        private Vok.Core.Export.Text.cTextFile.cMarkStyle MarkStyleAdd()
        {
            return mU.MarkStyle(Vok.Core.Export.Text.uTextFile.nMarkType.Add, chkAddMark.Checked, cboAddMarkStyle.SelectedIndex, cboAddMarkStyle.Text, true);
        }

        /// <summary>
        /// Passing null for the checked shortcuts and for the order lets ToCheckedLst build the
        /// list without saved settings.
        /// </summary>
        private void LstStyleImportReset(Vok.Core.VEntry.Sty.cStys vStys)
        {
            cCheckedListWin<Vok.Core.VEntry.Sty.cStyItem>.ToLst(vStys.ToCheckedLst(null, null, mUI), lstStyleImport, true);
        }

        /// <summary>
        /// Passed as a delegate to cTextImport and cTextExport, so they get a Windows rich-text
        /// box.
        /// </summary>
        private Vok.Core.UI.cRichTextBoxUI CreateRichTextBox()
        {
            return new cRichTextBoxWin();
        }

        /// <summary>
        /// Highlights only when the error carries a start position; a negative SelStart means there
        /// is no position.
        /// </summary>
        private void ShowTextImportContError(Vok.Core.Export.Text.cTextImportError vError)
        {
            Vok.Core.gM.OS.MsgBox(vError.Message, mUI.Res(3458, "Aufbaufehler im Hauptteil"), Vok.Core.cOS.MessageBoxButtons.OK, Vok.Core.cOS.MessageBoxIcon.None, Vok.Core.cOS.MessageBoxDefaultButton.Button1);
            if (vError.SelStart >= 0)
            {
                TxtContHighlight(vError.SelStart, vError.SelLength);
            }
        }

        /// <summary>
        /// Returns null after the error dialog when the content check fails; otherwise returns the
        /// text produced with the RetVal destination.
        /// </summary>
        public string SilentTextExport(Vok.Core.VF.cSelection vSelection, bool vbPlainText)
        {
            Vok.Core.Export.Text.cTextExport textExport = ToTextExport(vSelection);
            if (textExport == null)
            {
                return null;
            }
            return mU.TextExport(textExport, Vok.Core.Export.Text.cTextExport.nExportDest.RetVal, vbPlainText, true);
        }

        /// <summary>
        /// Runs the task chosen in Show. On export a null result means the error has already been
        /// shown. On import the encoding comes from the import list, the optional wiki upload runs
        /// first, and then the returned task type decides between refreshing the frame status and
        /// closing the frame; any other type is reported as unexpected.
        /// </summary>
        public void Start(Vok.Core.VF.cSelection vSelection, Vok.Core.Export.cOutputFrame.nCmd veCmd)
        {
            if (mShowArgs.Task == Vok.Core.Export.Text.cTextFile.nTask.ExportText)
            {
                Vok.Core.Export.Text.cTextExport textExport = ToTextExport(vSelection);
                if (textExport != null)
                {
                    mU.TextExport(textExport, veCmd);
                }
                return;
            }
            Vok.Core.Export.Text.cTextImport textImport = ToTextImport(vSelection);
            if (textImport == null)
            {
                return;
            }
            Vok.Core.Export.Text.cTextImport.nEncoding encoding = (Vok.Core.Export.Text.cTextImport.nEncoding)cboEncoding.SelectedIndex;
            Vok.Core.Export.Text.uTextFile.cTextImportTask task = mU.TextImport(textImport, encoding, veCmd);
            if (task.UploadToWiki)
            {
                mSession.W.WWikiUpload.Show(mU.WWikiUploadShowArgs());
                FrmRefresh();
            }
            if (task.Type == Vok.Core.Export.Text.uTextFile.cTextImportTask.nType.RefreshStatus)
            {
                if (mwOutputFrame != null)
                {
                    mwOutputFrame.RefreshStatus();
                }
            }
            else if (task.Type == Vok.Core.Export.Text.uTextFile.cTextImportTask.nType.Close)
            {
                if (mwOutputFrame != null)
                {
                    mwOutputFrame.CloseForm();
                }
            }
            else
            {
                Vok.Core.gM.UnexpectedCase("");
            }
        }

        /// <summary>
        /// Builds an export from the current controls and sends it to the preview destination.
        /// Because the same builder is used, a content error shows its dialog here too.
        /// </summary>
        public void ShowPreview(Vok.Core.VF.cSelection vSelection)
        {
            Vok.Core.Export.Text.cTextExport textExport = ToTextExport(vSelection);
            if (textExport != null)
            {
                mU.TextExport(textExport, Vok.Core.Export.Text.cTextExport.nExportDest.Preview, true, false);
            }
        }

        /// <summary>
        /// Does nothing; Start and ShowPreview read the selection from their cSelection argument
        /// each time.
        /// </summary>
        public void SelectionChanged()
        {
        }

        public void SortChanged()
        {
        }

        /// <summary>
        /// Ends the show in mU before the session hides the form.
        /// </summary>
        public void HideUserControl()
        {
            mU.EndShow();
            HideForm();
        }

        /// <summary>
        /// A missing file gives -1 with an empty description. On success the options are loaded and
        /// applied to the controls, ShowSettings runs and the result is 0. Any exception is
        /// reported with the path and leaves the result at -1.
        /// </summary>
        private Vok.Core.Settings.cFileList.cLoadSettingsResult LoadSettings(string vsPth)
        {
            if (!Vok.Core.gIO.FileExists(vsPth))
            {
                return new Vok.Core.Settings.cFileList.cLoadSettingsResult(-1, "");
            }
            string description = "";
            int result = -1;
            try
            {
                if (mShowArgs.Task == Vok.Core.Export.Text.cTextFile.nTask.ImportText)
                {
                    mTextImportOpt.Load(vsPth, mUI);
                    FromOpt(mTextImportOpt, mShowArgs.Act.mVF.Stys, mShowArgs.Act.mVF);
                    description = mTextImportOpt.msFileDescription;
                }
                else
                {
                    mTextExportOpt.Load(vsPth, mUI);
                    FromOpt(mTextExportOpt, mShowArgs.Act.mVF);
                    description = mTextExportOpt.msFileDescription;
                }
                ShowSettings();
                result = 0;
            }
            catch (System.Exception ex)
            {
                Vok.Core.gM.ErrorMsg(mSession, Vok.Core.gM.nErrorLevel.High, ex, vsPth, "");
            }
            return new Vok.Core.Settings.cFileList.cLoadSettingsResult(result, description);
        }

        /// <summary>
        /// Reads the controls into the option object of the current task and returns whatever Save
        /// returns.
        /// </summary>
        private int SaveSettings(string vsPth)
        {
            if (mShowArgs.Task == Vok.Core.Export.Text.cTextFile.nTask.ImportText)
            {
                ToOpt(mTextImportOpt, mShowArgs.Act.mVF);
                return mTextImportOpt.Save(vsPth, mUI);
            }
            ToOpt(mTextExportOpt, mShowArgs.Act.mVF);
            return mTextExportOpt.Save(vsPth, mUI);
        }
    }
}
