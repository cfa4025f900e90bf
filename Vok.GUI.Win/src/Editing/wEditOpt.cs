/*
 * Shows a modal dialog that loads the session's editor options into check boxes, combo boxes and
 * numeric text fields, and copies them back into the same option object when OK is clicked. The
 * constructor builds the designer layout, wraps four text boxes in cTxtNumWin objects and fills
 * the combo boxes, then calls mU.New2 and sets mbInitializeDone. Each Show call first calls
 * mU.PrepareShow, then FromWinOpt and ShowControls, and only then shows the form modally. The Size
 * and ClientSize properties hide the Form versions and pass mbInitializeDone to cFormsWin, which
 * lets it tell sizes set during construction from later ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.GUI.Win;
using Vok.Core;
using Vok.Core.Editing;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.UI;

namespace Vok.GUI.Win.Editing
{
    /// <summary>
    /// Modal options dialog for the entry editor. It edits a cWinOptEditOpt only through FromWinOpt
    /// and ToWinOpt.
    /// </summary>
    internal class wEditOpt : Form
    {
        /// <summary>
        /// Form id passed to every shared cForms, cFormsWin and session call, so those calls know
        /// which dialog is meant.
        /// </summary>
        private const cForms.nForm meForm = cForms.nForm.EditOpt;
        /// <summary>
        /// Companion object built from the same session; the constructor ends by calling its New2,
        /// and each Show begins with its PrepareShow.
        /// </summary>
        private uEditOpt mU;
        /// <summary>
        /// False while InitializeComponent runs, then copied from cMonoProblemWin, then true once
        /// New2 has run; the Size and ClientSize setters read it.
        /// </summary>
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        /// <summary>
        /// Wrappers around the four numeric text boxes; FromWinOpt and ToWinOpt go through their
        /// SngValue and IntValue rather than the raw Text.
        /// </summary>
        private cTxtNum mTxtExpMin;
        private cTxtNum mTxtExpMax;
        private cTxtNum mTxtPasteImageBorderSize;
        private cTxtNum mTxtAutoSaveMinutes;

        internal wEditOpt( cSessionWin vSession )
        {
            // The session is stored before anything else, because mU, the resource lookups and the
            // color setup below all read it.
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uEditOpt( mSession );
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2( this );
            // InitializeComponent has already run with the flag still false, so the size setters
            // treated its layout sizes as initial ones. From here on the flag comes from
            // cMonoProblemWin.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win( this, cmdOK );
            cUIWin.Res( mSession, this, ToolTip1, meForm, mUI.Res( 10577, "Einstellungen für die V+eingabe" ) );

            mSession.W.ResolveColors( this, meForm );
            // The two font size fields take gM.mFontSizes.SizeMin and SizeMax in the positions
            // where the border field passes 0 and 40 and the auto-save field passes 1 and 60.
            mTxtExpMin = new cTxtNumWin( txtExpMin, true, true, true, gM.mFontSizes.SizeMin, gM.mFontSizes.SizeMax, 1d, 3d, 16d, true );
            mTxtExpMax = new cTxtNumWin( txtExpMax, true, true, true, gM.mFontSizes.SizeMin, gM.mFontSizes.SizeMax, 1d, 3d, 16d, true );
            mTxtPasteImageBorderSize = new cTxtNumWin( txtPasteImageBorderSize, true, true, true, 0, 40, 1, 4, 8, false );
            mTxtAutoSaveMinutes = new cTxtNumWin( txtAutoSave, true, true, true, 1, 60, 1, 5, 5, false );

            // Item order here defines the indices stored by ToWinOpt and restored by SetCbo.
            gF.CboFill( cboLayoutWrd, mUI.Res( 798, "Immer nebeneinander#Möglichst untereinander#Immer untereinander" ) );
            gF.CboFill( cboLayoutPhr, mUI.Res( 8240, "Immer nebeneinander#Möglichst untereinander#Immer untereinander" ), 1 );
            gF.CboFill( cboDbgFontSize, mUI.Res( 799, "Sehr klein (8 Punkt)#Klein (10 Punkt)#Mittel (12 Punkt)#Groß (14 Punkt)#Sehr groß (18 Punkt)" ) );
            gF.CboFill( cboPasteImageName, mUI.Res( 9754, "Immer automatisch#Bei Bedarf nachfragen#Immer nachfragen" ), 1 );

            // Runs after the combo boxes and numeric fields are set up. mbInitializeDone becomes
            // true only after this.
            mU.New2();
            mbInitializeDone = true;
        }

        /// <summary>
        /// Hides Form.Show; a call through a Form reference skips PrepareShow and the option
        /// loading.
        /// </summary>
        new internal void Show( uEditOpt.cShowArgs vArgs )
        {
            // PrepareShow gets the caller's arguments before any control is reloaded.
            mU.PrepareShow( vArgs );

            // Controls are reloaded from the stored options on every Show, so edits dropped by
            // Cancel never reappear the next time.
            FromWinOpt( mSession.mWinOpt.mEditOpt, false );
            // Called explicitly because assigning Checked to an unchanged value raises no
            // CheckedChanged event. It must follow FromWinOpt, which sets the boxes it reads.
            ShowControls();
            // The modal display comes last, so the user only ever sees controls that have already
            // been filled from the stored options.
            mSession.W.ShowModalForm( meForm, this );
        }

        /// <summary>
        /// Hides Form.Size with 'new', so the scaling hook runs only when the caller's static type
        /// is wEditOpt, as in InitializeComponent's own assignments.
        /// </summary>
        new public Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // Passes whether construction has finished, so the designer's size assignments are
                // told apart from later resizes.
                cFormsWin.SetAutoScaleModeOfSize( this, value, mbInitializeDone, meForm, false );
                base.Size = value;
            }
        }

        new public Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }
            set
            {
                // Same rule as Size: ClientSize set inside InitializeComponent arrives while
                // mbInitializeDone is still false.
                cFormsWin.SetAutoScaleModeOfClientSize( this, value, mbInitializeDone, meForm, false );
                base.ClientSize = value;
            }
        }

        private void Form_Activated( object sender, EventArgs e )
        {
            // Forwards activation to the shared cFormsWin handler with this dialog's id.
            cFormsWin.FormActivated( this, meForm );
        }

        private void Form_Shown( object sender, EventArgs e )
        {
            // The shared activation and shown handling runs first, then the default cursor is
            // restored and the help topic is set for this dialog.
            cFormsWin.FormShown( this, meForm );

            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic( this, cHelp.nTopic.EditSettings );
        }

        private void cmdOK_Click( System.Object sender, System.EventArgs e )
        {
            // Writes straight into the session's option object. Only OK reaches ToWinOpt, so
            // Cancel and Escape leave the options unchanged.
            ToWinOpt( mSession.mWinOpt.mEditOpt );
            // Hiding comes after ToWinOpt, so the values are read while the controls still hold
            // the user's edits.
            HideForm();
        }

        private void cmdCancel_Click( System.Object sender, System.EventArgs e )
        {
            // Goes through the same Cancel path as the Escape key in Form_KeyPress.
            Cancel();
        }

        private void Form_HelpButtonClicked( object sender, System.ComponentModel.CancelEventArgs e )
        {
            mSession.mHelp.ShowHint( mSession );
            // Cancelling stops Windows Forms from entering its "?" context-help cursor mode after
            // the hint is shown.
            e.Cancel = true;
        }

        private void Form_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Seen here before the focused control because KeyPreview is set in
            // InitializeComponent.
            if (e.KeyChar == (char)Keys.Escape)
            {
                Cancel();
                // Marks the key as consumed so the focused control does not also receive it.
                e.Handled = true;
            }
        }

        private void chkViewWithRigWro_CheckedChanged( object sender, EventArgs e )
        {
            // Both view check boxes share ShowControls, because the dependent box is visible if
            // either of them is checked.
            ShowControls();
        }
    
        private void chkViewWithPuz_CheckedChanged( object sender, EventArgs e )
        {
            ShowControls();
        }

        private void ShowControls()
        {
            // A hidden box keeps its Checked state, and ToWinOpt still saves it.
            chkViewWithAutoTextRigPuz.Visible = chkViewWithRigWro.Checked || chkViewWithPuz.Checked;
        }

        /// <summary>
        /// With vbOnlyChkForLoad true, the two font size fields keep their current text. Show
        /// always passes false.
        /// </summary>
        private void FromWinOpt( cWinOptEditOpt vOpt, bool vbOnlyChkForLoad )
        {
            chkTransferCatEntries.Checked = vOpt.mbTransferCatRefs;
            chkUseOfficeAutoCorrects.Checked = vOpt.mbUseOfficeAutoCorrects;
            chkPlayBackRecording.Checked = vOpt.mbPlayBackRecording;
            chkNoOverwriteCheck.Checked = vOpt.mbNoOverWriteCheck;
            chkShowImmediately.Checked = vOpt.mbShowImmediately;
            // The stored value is used as a list position in the item order set up by the
            // constructor.
            gF.SetCbo( cboLayoutWrd, vOpt.mhLayoutWrd );
            gF.SetCbo( cboLayoutPhr, vOpt.mhLayoutPhr );
            chkCorrectSGreek.Checked = vOpt.mbCorrectSGreek;
            chkCorrectSHebrew.Checked = vOpt.mbCorrectSHebrew;
            chkDelEmptyEntries.Checked = vOpt.mbDelEmptyEntries;
            chkViewWithInf.Checked = vOpt.mbViewWithInf;
            // If this assignment changes the state, CheckedChanged runs ShowControls while loading
            // is still under way; Show calls it again afterwards, so the final state decides.
            chkViewWithRigWro.Checked = vOpt.mbViewWithRigWro;
            chkViewWithPuz.Checked = vOpt.mbViewWithPuz;
            chkViewWithAutoTextRigPuz.Checked = vOpt.mbViewWithAutoTextRigPuz;
            chkViewWithMed.Checked = vOpt.mbViewWithMed;
            chkViewWithIpa.Checked = vOpt.mbViewWithIpa;
            chkViewRefreshPerm.Checked = vOpt.mbViewRefreshPerm;
            chkAdjustPhrYPos.Checked = vOpt.mbAdjustPhrYPos;
            // With the flag true, the font size text the user has typed is kept while every other
            // control is reloaded.
            if (!vbOnlyChkForLoad)
            {
                mTxtExpMin.SngValue = vOpt.mfExpMin;
                mTxtExpMax.SngValue = vOpt.mfExpMax;
            }
            gF.SetCbo( cboDbgFontSize, vOpt.mhDbgFontSize );
            gF.SetCbo( cboPasteImageName, vOpt.miPasteImageName );
            chkPasteImageCutBorders.Checked = vOpt.mbPasteImageCutBorder;
            // Integer options go through IntValue and the font sizes go through SngValue, matching
            // the field types in cWinOptEditOpt.
            mTxtPasteImageBorderSize.IntValue = vOpt.miPasteImageBorderSize;
            chkAutoSave.Checked = vOpt.mbAutoSave;
            mTxtAutoSaveMinutes.IntValue = vOpt.miAutoSaveMinutes;
        }

        private void ToWinOpt( cWinOptEditOpt vOpt )
        {
            // Writes back the same fields that FromWinOpt reads, in the same order, including the
            // boxes whose Visible stays false.
            vOpt.mbTransferCatRefs = chkTransferCatEntries.Checked;
            vOpt.mbUseOfficeAutoCorrects = chkUseOfficeAutoCorrects.Checked;
            vOpt.mbPlayBackRecording = chkPlayBackRecording.Checked;
            vOpt.mbNoOverWriteCheck = chkNoOverwriteCheck.Checked;
            vOpt.mbShowImmediately = chkShowImmediately.Checked;
            // Stores the list position, so changing the item order in the resource texts filled in
            // the constructor changes what stored values mean.
            vOpt.mhLayoutWrd = (short)cboLayoutWrd.SelectedIndex;
            vOpt.mhLayoutPhr = (short)cboLayoutPhr.SelectedIndex;
            vOpt.mbCorrectSGreek = chkCorrectSGreek.Checked;
            vOpt.mbCorrectSHebrew = chkCorrectSHebrew.Checked;
            vOpt.mbDelEmptyEntries = chkDelEmptyEntries.Checked;
            vOpt.mbViewWithInf = chkViewWithInf.Checked;
            vOpt.mbViewWithRigWro = chkViewWithRigWro.Checked;
            vOpt.mbViewWithPuz = chkViewWithPuz.Checked;
            vOpt.mbViewWithAutoTextRigPuz = chkViewWithAutoTextRigPuz.Checked;
            vOpt.mbViewWithMed = chkViewWithMed.Checked;
            vOpt.mbViewWithIpa = chkViewWithIpa.Checked;
            vOpt.mbViewRefreshPerm = chkViewRefreshPerm.Checked;
            vOpt.mbAdjustPhrYPos = chkAdjustPhrYPos.Checked;
            vOpt.mfExpMin = mTxtExpMin.SngValue;
            vOpt.mfExpMax = mTxtExpMax.SngValue;
            // A combo box with no selection reports -1, and that value is stored unchanged here
            // and at the other SelectedIndex lines.
            vOpt.mhDbgFontSize = (short)cboDbgFontSize.SelectedIndex;
            vOpt.miPasteImageName = cboPasteImageName.SelectedIndex;
            vOpt.mbPasteImageCutBorder = chkPasteImageCutBorders.Checked;
            vOpt.miPasteImageBorderSize = mTxtPasteImageBorderSize.IntValue;
            vOpt.mbAutoSave = chkAutoSave.Checked;
            vOpt.miAutoSaveMinutes = mTxtAutoSaveMinutes.IntValue;
        }

        private void Cancel()
        {
            HideForm();
            if (gV.Confirm( false ))
            {
                TextBox t = new TextBox();
            }
        }

        private void HideForm()
        {
            // The OK path and the Cancel path both end here, and both use the form id meForm.
            mSession.W.FormHide( this, meForm );
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose( bool disposing )
        {
            // components owns ToolTip1, which was created with it in InitializeComponent, so
            // disposing the container also releases the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets up the designer layout, with KeyPreview on for the Escape handling and HelpButton
        /// on for Form_HelpButtonClicked. The Checked states and text box contents set here are
        /// replaced by FromWinOpt on every Show. Because this has the static type wEditOpt, the
        /// ClientSize assignment goes through the hiding property while mbInitializeDone is still
        /// false.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.ToolTip1 = new ToolTip( this.components );
            this.lblLayoutWrd = new Label();
            this.lblRecord = new Label();
            this.lblElements = new Label();
            this.lblCorrect = new Label();
            this.lblMisc = new Label();
            this.lblExpMin = new Label();
            this.lblExpMax_0 = new Label();
            this.lblDbgFontSize = new Label();
            this.chkPlayBackRecording = new CheckBox();
            this.chkNoOverwriteCheck = new CheckBox();
            this.chkShowImmediately = new CheckBox();
            this.cboLayoutWrd = new ComboBox();
            this.chkCorrectSGreek = new CheckBox();
            this.chkCorrectSHebrew = new CheckBox();
            this.chkViewWithInf = new CheckBox();
            this.chkViewWithMed = new CheckBox();
            this.chkViewWithRigWro = new CheckBox();
            this.chkViewRefreshPerm = new CheckBox();
            this.txtExpMax = new TextBox();
            this.txtExpMin = new TextBox();
            this.chkViewWithPuz = new CheckBox();
            this.cboDbgFontSize = new ComboBox();
            this.chkDelEmptyEntries = new CheckBox();
            this.chkViewWithIpa = new CheckBox();
            this.chkAdjustPhrYPos = new CheckBox();
            this.lblInput = new Label();
            this.chkTransferCatEntries = new CheckBox();
            this.cboLayoutPhr = new ComboBox();
            this.lblLayoutPhr = new Label();
            this.chkViewWithAutoTextRigPuz = new CheckBox();
            this.cboPasteImageName = new ComboBox();
            this.lblPasteImageName = new Label();
            this.chkUseOfficeAutoCorrects = new CheckBox();
            this.chkPasteImageCutBorders = new CheckBox();
            this.txtPasteImageBorderSize = new TextBox();
            this.lblAutoSave = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtAutoSave = new TextBox();
            this.chkAutoSave = new CheckBox();
            this.lblAutoSaveUnit = new Label();
            this.SuspendLayout();
            //
            // cmdOK
            //
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOK.BackColor = SystemColors.Highlight;
            this.cmdOK.Cursor = Cursors.Default;
            this.cmdOK.Font = new Font( "Arial", 8.25F, FontStyle.Bold );
            this.cmdOK.ForeColor = SystemColors.HighlightText;
            this.cmdOK.Location = new Point( 559, 378 );
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = RightToLeft.No;
            this.cmdOK.Size = new Size( 97, 24 );
            this.cmdOK.TabIndex = 35;
            this.cmdOK.Text = "OK§00774§";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new EventHandler( this.cmdOK_Click );
            //
            // cmdCancel
            //
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.BackColor = SystemColors.Highlight;
            this.cmdCancel.Cursor = Cursors.Default;
            this.cmdCancel.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.cmdCancel.ForeColor = SystemColors.HighlightText;
            this.cmdCancel.Location = new Point( 663, 378 );
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = RightToLeft.No;
            this.cmdCancel.Size = new Size( 97, 24 );
            this.cmdCancel.TabIndex = 36;
            this.cmdCancel.Text = "Abbrechen§00775§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new EventHandler( this.cmdCancel_Click );
            //
            // lblLayoutWrd
            //
            this.lblLayoutWrd.AutoSize = true;
            this.lblLayoutWrd.BackColor = SystemColors.Highlight;
            this.lblLayoutWrd.Cursor = Cursors.Default;
            this.lblLayoutWrd.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.lblLayoutWrd.ForeColor = SystemColors.HighlightText;
            this.lblLayoutWrd.Location = new Point( 21, 282 );
            this.lblLayoutWrd.Name = "lblLayoutWrd";
            this.lblLayoutWrd.RightToLeft = RightToLeft.No;
            this.lblLayoutWrd.Size = new Size( 263, 14 );
            this.lblLayoutWrd.TabIndex = 11;
            this.lblLayoutWrd.Text = "V+{{keyword}}-Eingabefelder Sprache 1 / 2:§08238§";
            //
            // lblRecord
            //
            this.lblRecord.AutoSize = true;
            this.lblRecord.BackColor = SystemColors.Highlight;
            this.lblRecord.Cursor = Cursors.Default;
            this.lblRecord.Font = new Font( "Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.lblRecord.ForeColor = SystemColors.HighlightText;
            this.lblRecord.Location = new Point( 724, 281 );
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.RightToLeft = RightToLeft.No;
            this.lblRecord.Size = new Size( 210, 16 );
            this.lblRecord.TabIndex = 40;
            this.lblRecord.Text = "Audio-Schnellaufnahme§00777§";
            this.lblRecord.Visible = false;
            //
            // lblElements
            //
            this.lblElements.AutoSize = true;
            this.lblElements.BackColor = SystemColors.Highlight;
            this.lblElements.Cursor = Cursors.Default;
            this.lblElements.Font = new Font( "Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.lblElements.ForeColor = SystemColors.HighlightText;
            this.lblElements.Location = new Point( 435, 24 );
            this.lblElements.Name = "lblElements";
            this.lblElements.RightToLeft = RightToLeft.No;
            this.lblElements.Size = new Size( 115, 16 );
            this.lblElements.TabIndex = 17;
            this.lblElements.Text = "Vorschau§00778§";
            //
            // lblCorrect
            //
            this.lblCorrect.BackColor = SystemColors.Highlight;
            this.lblCorrect.Cursor = Cursors.Default;
            this.lblCorrect.Font = new Font( "Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.lblCorrect.ForeColor = SystemColors.HighlightText;
            this.lblCorrect.Location = new Point( 724, 209 );
            this.lblCorrect.Name = "lblCorrect";
            this.lblCorrect.RightToLeft = RightToLeft.No;
            this.lblCorrect.Size = new Size( 225, 17 );
            this.lblCorrect.TabIndex = 37;
            this.lblCorrect.Text = "Auto-Korrektur§00779§";
            this.lblCorrect.Visible = false;
            //
            // lblMisc
            //
            this.lblMisc.AutoSize = true;
            this.lblMisc.BackColor = SystemColors.Highlight;
            this.lblMisc.Cursor = Cursors.Default;
            this.lblMisc.Font = new Font( "Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.lblMisc.ForeColor = SystemColors.HighlightText;
            this.lblMisc.Location = new Point( 21, 231 );
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.RightToLeft = RightToLeft.No;
            this.lblMisc.Size = new Size( 196, 16 );
            this.lblMisc.TabIndex = 9;
            this.lblMisc.Text = "Layout des Eingabefensters§10578§";
            //
            // lblExpMin
            //
            this.lblExpMin.AutoSize = true;
            this.lblExpMin.BackColor = SystemColors.Highlight;
            this.lblExpMin.Cursor = Cursors.Default;
            this.lblExpMin.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.lblExpMin.ForeColor = SystemColors.HighlightText;
            this.lblExpMin.Location = new Point( 433, 91 );
            this.lblExpMin.Name = "lblExpMin";
            this.lblExpMin.RightToLeft = RightToLeft.No;
            this.lblExpMin.Size = new Size( 161, 14 );
            this.lblExpMin.TabIndex = 20;
            this.lblExpMin.Text = "Standard-S&chriftgröße:§00781§";
            //
            // lblExpMax_0
            //
            this.lblExpMax_0.BackColor = SystemColors.Highlight;
            this.lblExpMax_0.Cursor = Cursors.Default;
            this.lblExpMax_0.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.lblExpMax_0.ForeColor = SystemColors.HighlightText;
            this.lblExpMax_0.Location = new Point( 600, 91 );
            this.lblExpMax_0.Name = "lblExpMax_0";
            this.lblExpMax_0.RightToLeft = RightToLeft.No;
            this.lblExpMax_0.Size = new Size( 33, 17 );
            this.lblExpMax_0.TabIndex = 22;
            this.lblExpMax_0.Text = "{{10 Punkt}} bis {{12 Punkt Schriftgröße}}§00782§";
            this.lblExpMax_0.TextAlign = ContentAlignment.TopCenter;
            //
            // lblDbgFontSize
            //
            this.lblDbgFontSize.AutoSize = true;
            this.lblDbgFontSize.BackColor = SystemColors.Highlight;
            this.lblDbgFontSize.Cursor = Cursors.Default;
            this.lblDbgFontSize.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.lblDbgFontSize.ForeColor = SystemColors.HighlightText;
            this.lblDbgFontSize.Location = new Point( 21, 330 );
            this.lblDbgFontSize.Name = "lblDbgFontSize";
            this.lblDbgFontSize.RightToLeft = RightToLeft.No;
            this.lblDbgFontSize.Size = new Size( 281, 14 );
            this.lblDbgFontSize.TabIndex = 15;
            this.lblDbgFontSize.Text = "Schriftgröße der V+tabellen und Zusatztabellen:§00783§";
            //
            // chkPlayBackRecording
            //
            this.chkPlayBackRecording.AutoSize = true;
            this.chkPlayBackRecording.BackColor = SystemColors.Highlight;
            this.chkPlayBackRecording.Checked = true;
            this.chkPlayBackRecording.CheckState = CheckState.Checked;
            this.chkPlayBackRecording.Cursor = Cursors.Default;
            this.chkPlayBackRecording.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkPlayBackRecording.ForeColor = SystemColors.HighlightText;
            this.chkPlayBackRecording.Location = new Point( 724, 305 );
            this.chkPlayBackRecording.Name = "chkPlayBackRecording";
            this.chkPlayBackRecording.RightToLeft = RightToLeft.No;
            this.chkPlayBackRecording.Size = new Size( 284, 18 );
            this.chkPlayBackRecording.TabIndex = 41;
            this.chkPlayBackRecording.Text = "Aufnahme nach einer Sekunde wiedergeben§00784§";
            this.chkPlayBackRecording.UseVisualStyleBackColor = false;
            this.chkPlayBackRecording.Visible = false;
            //
            // chkNoOverwriteCheck
            //
            this.chkNoOverwriteCheck.AutoSize = true;
            this.chkNoOverwriteCheck.BackColor = SystemColors.Highlight;
            this.chkNoOverwriteCheck.Checked = true;
            this.chkNoOverwriteCheck.CheckState = CheckState.Checked;
            this.chkNoOverwriteCheck.Cursor = Cursors.Default;
            this.chkNoOverwriteCheck.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkNoOverwriteCheck.ForeColor = SystemColors.HighlightText;
            this.chkNoOverwriteCheck.Location = new Point( 724, 325 );
            this.chkNoOverwriteCheck.Name = "chkNoOverwriteCheck";
            this.chkNoOverwriteCheck.RightToLeft = RightToLeft.No;
            this.chkNoOverwriteCheck.Size = new Size( 261, 18 );
            this.chkNoOverwriteCheck.TabIndex = 42;
            this.chkNoOverwriteCheck.Text = "Überschreiben ohne Sicherheitsabfrage§00785§";
            this.chkNoOverwriteCheck.UseVisualStyleBackColor = false;
            this.chkNoOverwriteCheck.Visible = false;
            //
            // chkShowImmediately
            //
            this.chkShowImmediately.AutoSize = true;
            this.chkShowImmediately.BackColor = SystemColors.Highlight;
            this.chkShowImmediately.Checked = true;
            this.chkShowImmediately.CheckState = CheckState.Checked;
            this.chkShowImmediately.Cursor = Cursors.Default;
            this.chkShowImmediately.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkShowImmediately.ForeColor = SystemColors.HighlightText;
            this.chkShowImmediately.Location = new Point( 24, 255 );
            this.chkShowImmediately.Name = "chkShowImmediately";
            this.chkShowImmediately.RightToLeft = RightToLeft.No;
            this.chkShowImmediately.Size = new Size( 216, 18 );
            this.chkShowImmediately.TabIndex = 10;
            this.chkShowImmediately.Text = "Bildelemente sofort zuschalten§00786§";
            this.chkShowImmediately.UseVisualStyleBackColor = false;
            //
            // cboLayoutWrd
            //
            this.cboLayoutWrd.BackColor = SystemColors.Window;
            this.cboLayoutWrd.Cursor = Cursors.Default;
            this.cboLayoutWrd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLayoutWrd.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.cboLayoutWrd.ForeColor = SystemColors.WindowText;
            this.cboLayoutWrd.FormattingEnabled = true;
            this.cboLayoutWrd.Location = new Point( 264, 279 );
            this.cboLayoutWrd.Name = "cboLayoutWrd";
            this.cboLayoutWrd.RightToLeft = RightToLeft.No;
            this.cboLayoutWrd.Size = new Size( 145, 22 );
            this.cboLayoutWrd.TabIndex = 12;
            //
            // chkCorrectSGreek
            //
            this.chkCorrectSGreek.BackColor = SystemColors.Highlight;
            this.chkCorrectSGreek.Cursor = Cursors.Default;
            this.chkCorrectSGreek.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkCorrectSGreek.ForeColor = SystemColors.HighlightText;
            this.chkCorrectSGreek.Location = new Point( 724, 233 );
            this.chkCorrectSGreek.Name = "chkCorrectSGreek";
            this.chkCorrectSGreek.RightToLeft = RightToLeft.No;
            this.chkCorrectSGreek.Size = new Size( 241, 17 );
            this.chkCorrectSGreek.TabIndex = 38;
            this.chkCorrectSGreek.Text = "Akzentkorrektur beim Zeichensatz SGreek§00787§";
            this.chkCorrectSGreek.UseVisualStyleBackColor = false;
            this.chkCorrectSGreek.Visible = false;
            //
            // chkCorrectSHebrew
            //
            this.chkCorrectSHebrew.BackColor = SystemColors.Highlight;
            this.chkCorrectSHebrew.Cursor = Cursors.Default;
            this.chkCorrectSHebrew.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkCorrectSHebrew.ForeColor = SystemColors.HighlightText;
            this.chkCorrectSHebrew.Location = new Point( 724, 253 );
            this.chkCorrectSHebrew.Name = "chkCorrectSHebrew";
            this.chkCorrectSHebrew.RightToLeft = RightToLeft.No;
            this.chkCorrectSHebrew.Size = new Size( 241, 17 );
            this.chkCorrectSHebrew.TabIndex = 39;
            this.chkCorrectSHebrew.Text = "Autokorrektur beim Zeichensatz SHebrew§00788§";
            this.chkCorrectSHebrew.UseVisualStyleBackColor = false;
            this.chkCorrectSHebrew.Visible = false;
            //
            // chkViewWithInf
            //
            this.chkViewWithInf.AutoSize = true;
            this.chkViewWithInf.BackColor = SystemColors.Highlight;
            this.chkViewWithInf.Checked = true;
            this.chkViewWithInf.CheckState = CheckState.Checked;
            this.chkViewWithInf.Cursor = Cursors.Default;
            this.chkViewWithInf.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkViewWithInf.ForeColor = SystemColors.HighlightText;
            this.chkViewWithInf.Location = new Point( 438, 163 );
            this.chkViewWithInf.Name = "chkViewWithInf";
            this.chkViewWithInf.RightToLeft = RightToLeft.No;
            this.chkViewWithInf.Size = new Size( 86, 18 );
            this.chkViewWithInf.TabIndex = 25;
            this.chkViewWithInf.Text = "Lernhilfen§10579§";
            this.chkViewWithInf.UseVisualStyleBackColor = false;
            //
            // chkViewWithMed
            //
            this.chkViewWithMed.AutoSize = true;
            this.chkViewWithMed.BackColor = SystemColors.Highlight;
            this.chkViewWithMed.Checked = true;
            this.chkViewWithMed.CheckState = CheckState.Checked;
            this.chkViewWithMed.Cursor = Cursors.Default;
            this.chkViewWithMed.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkViewWithMed.ForeColor = SystemColors.HighlightText;
            this.chkViewWithMed.Location = new Point( 438, 243 );
            this.chkViewWithMed.Name = "chkViewWithMed";
            this.chkViewWithMed.RightToLeft = RightToLeft.No;
            this.chkViewWithMed.Size = new Size( 111, 18 );
            this.chkViewWithMed.TabIndex = 29;
            this.chkViewWithMed.Text = "Media-Symbole§10580§";
            this.chkViewWithMed.UseVisualStyleBackColor = false;
            //
            // chkViewWithRigWro
            //
            this.chkViewWithRigWro.AutoSize = true;
            this.chkViewWithRigWro.BackColor = SystemColors.Highlight;
            this.chkViewWithRigWro.Checked = true;
            this.chkViewWithRigWro.CheckState = CheckState.Checked;
            this.chkViewWithRigWro.Cursor = Cursors.Default;
            this.chkViewWithRigWro.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkViewWithRigWro.ForeColor = SystemColors.HighlightText;
            this.chkViewWithRigWro.Location = new Point( 438, 183 );
            this.chkViewWithRigWro.Name = "chkViewWithRigWro";
            this.chkViewWithRigWro.RightToLeft = RightToLeft.No;
            this.chkViewWithRigWro.Size = new Size( 181, 18 );
            this.chkViewWithRigWro.TabIndex = 26;
            this.chkViewWithRigWro.Text = "Richtige / falsche Alternativen§10581§";
            this.chkViewWithRigWro.UseVisualStyleBackColor = false;
            this.chkViewWithRigWro.CheckedChanged += new EventHandler( this.chkViewWithRigWro_CheckedChanged );
            //
            // chkViewRefreshPerm
            //
            this.chkViewRefreshPerm.AutoSize = true;
            this.chkViewRefreshPerm.BackColor = SystemColors.Highlight;
            this.chkViewRefreshPerm.Cursor = Cursors.Default;
            this.chkViewRefreshPerm.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkViewRefreshPerm.ForeColor = SystemColors.HighlightText;
            this.chkViewRefreshPerm.Location = new Point( 438, 48 );
            this.chkViewRefreshPerm.Name = "chkViewRefreshPerm";
            this.chkViewRefreshPerm.RightToLeft = RightToLeft.No;
            this.chkViewRefreshPerm.Size = new Size( 249, 18 );
            this.chkViewRefreshPerm.TabIndex = 18;
            this.chkViewRefreshPerm.Text = "Nach jedem Tastendruck aktualisieren§00793§";
            this.chkViewRefreshPerm.UseVisualStyleBackColor = false;
            //
            // txtExpMax
            //
            this.txtExpMax.AcceptsReturn = true;
            this.txtExpMax.BackColor = SystemColors.Window;
            this.txtExpMax.Cursor = Cursors.IBeam;
            this.txtExpMax.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.txtExpMax.ForeColor = SystemColors.WindowText;
            this.txtExpMax.Location = new Point( 633, 88 );
            this.txtExpMax.MaxLength = 0;
            this.txtExpMax.Name = "txtExpMax";
            this.txtExpMax.RightToLeft = RightToLeft.No;
            this.txtExpMax.Size = new Size( 33, 20 );
            this.txtExpMax.TabIndex = 23;
            this.txtExpMax.Text = "18 ";
            this.txtExpMax.TextAlign = HorizontalAlignment.Right;
            //
            // txtExpMin
            //
            this.txtExpMin.AcceptsReturn = true;
            this.txtExpMin.BackColor = SystemColors.Window;
            this.txtExpMin.Cursor = Cursors.IBeam;
            this.txtExpMin.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.txtExpMin.ForeColor = SystemColors.WindowText;
            this.txtExpMin.Location = new Point( 566, 88 );
            this.txtExpMin.MaxLength = 0;
            this.txtExpMin.Name = "txtExpMin";
            this.txtExpMin.RightToLeft = RightToLeft.No;
            this.txtExpMin.Size = new Size( 33, 20 );
            this.txtExpMin.TabIndex = 21;
            this.txtExpMin.Text = "8 ";
            this.txtExpMin.TextAlign = HorizontalAlignment.Right;
            //
            // chkViewWithPuz
            //
            this.chkViewWithPuz.AutoSize = true;
            this.chkViewWithPuz.BackColor = SystemColors.Highlight;
            this.chkViewWithPuz.Cursor = Cursors.Default;
            this.chkViewWithPuz.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkViewWithPuz.ForeColor = SystemColors.HighlightText;
            this.chkViewWithPuz.Location = new Point( 438, 203 );
            this.chkViewWithPuz.Name = "chkViewWithPuz";
            this.chkViewWithPuz.RightToLeft = RightToLeft.No;
            this.chkViewWithPuz.Size = new Size( 92, 18 );
            this.chkViewWithPuz.TabIndex = 27;
            this.chkViewWithPuz.Text = "Rätseltexte§10582§";
            this.chkViewWithPuz.UseVisualStyleBackColor = false;
            this.chkViewWithPuz.CheckedChanged += new EventHandler( this.chkViewWithPuz_CheckedChanged );
            //
            // cboDbgFontSize
            //
            this.cboDbgFontSize.BackColor = SystemColors.Window;
            this.cboDbgFontSize.Cursor = Cursors.Default;
            this.cboDbgFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDbgFontSize.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.cboDbgFontSize.ForeColor = SystemColors.WindowText;
            this.cboDbgFontSize.FormattingEnabled = true;
            this.cboDbgFontSize.Location = new Point( 264, 327 );
            this.cboDbgFontSize.Name = "cboDbgFontSize";
            this.cboDbgFontSize.RightToLeft = RightToLeft.No;
            this.cboDbgFontSize.Size = new Size( 145, 22 );
            this.cboDbgFontSize.TabIndex = 16;
            //
            // chkDelEmptyEntries
            //
            this.chkDelEmptyEntries.AutoSize = true;
            this.chkDelEmptyEntries.BackColor = SystemColors.Highlight;
            this.chkDelEmptyEntries.Checked = true;
            this.chkDelEmptyEntries.CheckState = CheckState.Checked;
            this.chkDelEmptyEntries.Cursor = Cursors.Default;
            this.chkDelEmptyEntries.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkDelEmptyEntries.ForeColor = SystemColors.HighlightText;
            this.chkDelEmptyEntries.Location = new Point( 24, 88 );
            this.chkDelEmptyEntries.Name = "chkDelEmptyEntries";
            this.chkDelEmptyEntries.RightToLeft = RightToLeft.No;
            this.chkDelEmptyEntries.Size = new Size( 359, 18 );
            this.chkDelEmptyEntries.TabIndex = 3;
            this.chkDelEmptyEntries.Text = "Leere V+einträge am Ende der Liste beim Verlassen löschen§00795§";
            this.chkDelEmptyEntries.UseVisualStyleBackColor = false;
            //
            // chkViewWithIpa
            //
            this.chkViewWithIpa.AutoSize = true;
            this.chkViewWithIpa.BackColor = SystemColors.Highlight;
            this.chkViewWithIpa.Checked = true;
            this.chkViewWithIpa.CheckState = CheckState.Checked;
            this.chkViewWithIpa.Cursor = Cursors.Default;
            this.chkViewWithIpa.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkViewWithIpa.ForeColor = SystemColors.HighlightText;
            this.chkViewWithIpa.Location = new Point( 438, 263 );
            this.chkViewWithIpa.Name = "chkViewWithIpa";
            this.chkViewWithIpa.RightToLeft = RightToLeft.No;
            this.chkViewWithIpa.Size = new Size( 90, 18 );
            this.chkViewWithIpa.TabIndex = 30;
            this.chkViewWithIpa.Text = "Lautschrift§10583§";
            this.chkViewWithIpa.UseVisualStyleBackColor = false;
            //
            // chkAdjustPhrYPos
            //
            this.chkAdjustPhrYPos.AutoSize = true;
            this.chkAdjustPhrYPos.BackColor = SystemColors.Highlight;
            this.chkAdjustPhrYPos.Checked = true;
            this.chkAdjustPhrYPos.CheckState = CheckState.Checked;
            this.chkAdjustPhrYPos.Cursor = Cursors.Default;
            this.chkAdjustPhrYPos.Font = new Font( "Arial", 8.25F );
            this.chkAdjustPhrYPos.ForeColor = SystemColors.HighlightText;
            this.chkAdjustPhrYPos.Location = new Point( 438, 68 );
            this.chkAdjustPhrYPos.Name = "chkAdjustPhrYPos";
            this.chkAdjustPhrYPos.RightToLeft = RightToLeft.No;
            this.chkAdjustPhrYPos.Size = new Size( 368, 18 );
            this.chkAdjustPhrYPos.TabIndex = 19;
            this.chkAdjustPhrYPos.Text = "Zusammengehörige Beispielsätze auf gleicher Höhe darstellen§06381§";
            this.chkAdjustPhrYPos.UseVisualStyleBackColor = false;
            //
            // lblInput
            //
            this.lblInput.AutoSize = true;
            this.lblInput.BackColor = SystemColors.Highlight;
            this.lblInput.Cursor = Cursors.Default;
            this.lblInput.Font = new Font( "Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.lblInput.ForeColor = SystemColors.HighlightText;
            this.lblInput.Location = new Point( 21, 24 );
            this.lblInput.Name = "lblInput";
            this.lblInput.RightToLeft = RightToLeft.No;
            this.lblInput.Size = new Size( 109, 16 );
            this.lblInput.TabIndex = 0;
            this.lblInput.Text = "Eingabe§06382§";
            //
            // chkTransferCatEntries
            //
            this.chkTransferCatEntries.AutoSize = true;
            this.chkTransferCatEntries.BackColor = SystemColors.Highlight;
            this.chkTransferCatEntries.Cursor = Cursors.Default;
            this.chkTransferCatEntries.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkTransferCatEntries.ForeColor = SystemColors.HighlightText;
            this.chkTransferCatEntries.Location = new Point( 24, 48 );
            this.chkTransferCatEntries.Name = "chkTransferCatEntries";
            this.chkTransferCatEntries.RightToLeft = RightToLeft.No;
            this.chkTransferCatEntries.Size = new Size( 389, 18 );
            this.chkTransferCatEntries.TabIndex = 1;
            this.chkTransferCatEntries.Text = "Letzte Zusatzkategorie-Einstellungen in neuen Eintrag übernehmen§06383§";
            this.chkTransferCatEntries.UseVisualStyleBackColor = false;
            //
            // cboLayoutPhr
            //
            this.cboLayoutPhr.BackColor = SystemColors.Window;
            this.cboLayoutPhr.Cursor = Cursors.Default;
            this.cboLayoutPhr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLayoutPhr.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.cboLayoutPhr.ForeColor = SystemColors.WindowText;
            this.cboLayoutPhr.FormattingEnabled = true;
            this.cboLayoutPhr.Location = new Point( 264, 303 );
            this.cboLayoutPhr.Name = "cboLayoutPhr";
            this.cboLayoutPhr.RightToLeft = RightToLeft.No;
            this.cboLayoutPhr.Size = new Size( 145, 22 );
            this.cboLayoutPhr.TabIndex = 14;
            //
            // lblLayoutPhr
            //
            this.lblLayoutPhr.AutoSize = true;
            this.lblLayoutPhr.BackColor = SystemColors.Highlight;
            this.lblLayoutPhr.Cursor = Cursors.Default;
            this.lblLayoutPhr.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.lblLayoutPhr.ForeColor = SystemColors.HighlightText;
            this.lblLayoutPhr.Location = new Point( 21, 306 );
            this.lblLayoutPhr.Name = "lblLayoutPhr";
            this.lblLayoutPhr.RightToLeft = RightToLeft.No;
            this.lblLayoutPhr.Size = new Size( 212, 14 );
            this.lblLayoutPhr.TabIndex = 13;
            this.lblLayoutPhr.Text = "Satz-Eingabefelder Sprache 1 / 2:§08239§";
            //
            // chkViewWithAutoTextRigPuz
            //
            this.chkViewWithAutoTextRigPuz.AutoSize = true;
            this.chkViewWithAutoTextRigPuz.BackColor = SystemColors.Highlight;
            this.chkViewWithAutoTextRigPuz.Cursor = Cursors.Default;
            this.chkViewWithAutoTextRigPuz.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkViewWithAutoTextRigPuz.ForeColor = SystemColors.HighlightText;
            this.chkViewWithAutoTextRigPuz.Location = new Point( 438, 223 );
            this.chkViewWithAutoTextRigPuz.Name = "chkViewWithAutoTextRigPuz";
            this.chkViewWithAutoTextRigPuz.RightToLeft = RightToLeft.No;
            this.chkViewWithAutoTextRigPuz.Size = new Size( 303, 18 );
            this.chkViewWithAutoTextRigPuz.TabIndex = 28;
            this.chkViewWithAutoTextRigPuz.Text = "Automatisch erstellte Richtige Alternativen / Rätseltexte§10584§";
            this.chkViewWithAutoTextRigPuz.UseVisualStyleBackColor = false;
            this.chkViewWithAutoTextRigPuz.Visible = false;
            //
            // cboPasteImageName
            //
            this.cboPasteImageName.BackColor = SystemColors.Window;
            this.cboPasteImageName.Cursor = Cursors.Default;
            this.cboPasteImageName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPasteImageName.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.cboPasteImageName.ForeColor = SystemColors.WindowText;
            this.cboPasteImageName.FormattingEnabled = true;
            this.cboPasteImageName.Location = new Point( 264, 157 );
            this.cboPasteImageName.Name = "cboPasteImageName";
            this.cboPasteImageName.RightToLeft = RightToLeft.No;
            this.cboPasteImageName.Size = new Size( 145, 22 );
            this.cboPasteImageName.TabIndex = 6;
            //
            // lblPasteImageName
            //
            this.lblPasteImageName.AutoSize = true;
            this.lblPasteImageName.BackColor = SystemColors.Highlight;
            this.lblPasteImageName.Cursor = Cursors.Default;
            this.lblPasteImageName.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.lblPasteImageName.ForeColor = SystemColors.HighlightText;
            this.lblPasteImageName.Location = new Point( 21, 161 );
            this.lblPasteImageName.Name = "lblPasteImageName";
            this.lblPasteImageName.RightToLeft = RightToLeft.No;
            this.lblPasteImageName.Size = new Size( 235, 14 );
            this.lblPasteImageName.TabIndex = 5;
            this.lblPasteImageName.Text = "Dateinamen beim Einfügen von Bildern:§09753§";
            //
            // chkUseOfficeAutoCorrects
            //
            this.chkUseOfficeAutoCorrects.AutoSize = true;
            this.chkUseOfficeAutoCorrects.BackColor = SystemColors.Highlight;
            this.chkUseOfficeAutoCorrects.Checked = true;
            this.chkUseOfficeAutoCorrects.CheckState = CheckState.Checked;
            this.chkUseOfficeAutoCorrects.Cursor = Cursors.Default;
            this.chkUseOfficeAutoCorrects.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkUseOfficeAutoCorrects.ForeColor = SystemColors.HighlightText;
            this.chkUseOfficeAutoCorrects.Location = new Point( 24, 68 );
            this.chkUseOfficeAutoCorrects.Name = "chkUseOfficeAutoCorrects";
            this.chkUseOfficeAutoCorrects.RightToLeft = RightToLeft.No;
            this.chkUseOfficeAutoCorrects.Size = new Size( 309, 18 );
            this.chkUseOfficeAutoCorrects.TabIndex = 2;
            this.chkUseOfficeAutoCorrects.Text = "AutoKorrektur-Ersetzungen von Microsoft Office nutzen§10585§";
            this.chkUseOfficeAutoCorrects.UseVisualStyleBackColor = false;
            //
            // chkPasteImageCutBorders
            //
            this.chkPasteImageCutBorders.AutoSize = true;
            this.chkPasteImageCutBorders.BackColor = SystemColors.Highlight;
            this.chkPasteImageCutBorders.Cursor = Cursors.Default;
            this.chkPasteImageCutBorders.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkPasteImageCutBorders.ForeColor = SystemColors.HighlightText;
            this.chkPasteImageCutBorders.Location = new Point( 24, 183 );
            this.chkPasteImageCutBorders.Name = "chkPasteImageCutBorders";
            this.chkPasteImageCutBorders.RightToLeft = RightToLeft.No;
            this.chkPasteImageCutBorders.Size = new Size( 242, 18 );
            this.chkPasteImageCutBorders.TabIndex = 7;
            this.chkPasteImageCutBorders.Text = "Eingefügte Bilder zuschneiden, Randbreite§10586§";
            this.chkPasteImageCutBorders.UseVisualStyleBackColor = false;
            //
            // txtPasteImageBorderSize
            //
            this.txtPasteImageBorderSize.AcceptsReturn = true;
            this.txtPasteImageBorderSize.BackColor = SystemColors.Window;
            this.txtPasteImageBorderSize.Cursor = Cursors.IBeam;
            this.txtPasteImageBorderSize.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.txtPasteImageBorderSize.ForeColor = SystemColors.WindowText;
            this.txtPasteImageBorderSize.Location = new Point( 264, 181 );
            this.txtPasteImageBorderSize.MaxLength = 0;
            this.txtPasteImageBorderSize.Name = "txtPasteImageBorderSize";
            this.txtPasteImageBorderSize.RightToLeft = RightToLeft.No;
            this.txtPasteImageBorderSize.Size = new Size( 33, 20 );
            this.txtPasteImageBorderSize.TabIndex = 8;
            this.txtPasteImageBorderSize.Text = "8 ";
            this.txtPasteImageBorderSize.TextAlign = HorizontalAlignment.Right;
            //
            // lblAutoSave
            //
            this.lblAutoSave.AutoSize = true;
            this.lblAutoSave.BackColor = SystemColors.Highlight;
            this.lblAutoSave.Cursor = Cursors.Default;
            this.lblAutoSave.Font = new Font( "Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.lblAutoSave.ForeColor = SystemColors.HighlightText;
            this.lblAutoSave.Location = new Point( 435, 311 );
            this.lblAutoSave.Name = "lblAutoSave";
            this.lblAutoSave.RightToLeft = RightToLeft.No;
            this.lblAutoSave.Size = new Size( 118, 16 );
            this.lblAutoSave.TabIndex = 31;
            this.lblAutoSave.Text = "Sonstiges§00780§";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.BackColor = SystemColors.Highlight;
            this.label2.Cursor = Cursors.Default;
            this.label2.Font = new Font( "Arial", 9.75F, FontStyle.Bold );
            this.label2.ForeColor = SystemColors.HighlightText;
            this.label2.Location = new Point( 435, 139 );
            this.label2.Name = "label2";
            this.label2.RightToLeft = RightToLeft.No;
            this.label2.Size = new Size( 188, 16 );
            this.label2.TabIndex = 24;
            this.label2.Text = "In der Vorschau anzeigen:§10587§";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.BackColor = SystemColors.Highlight;
            this.label3.Cursor = Cursors.Default;
            this.label3.Font = new Font( "Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.label3.ForeColor = SystemColors.HighlightText;
            this.label3.Location = new Point( 21, 136 );
            this.label3.Name = "label3";
            this.label3.RightToLeft = RightToLeft.No;
            this.label3.Size = new Size( 319, 16 );
            this.label3.TabIndex = 4;
            this.label3.Text = "Einfügen von Bildern über die Zwischenablage§10588§";
            //
            // txtAutoSave
            //
            this.txtAutoSave.AcceptsReturn = true;
            this.txtAutoSave.BackColor = SystemColors.Window;
            this.txtAutoSave.Cursor = Cursors.IBeam;
            this.txtAutoSave.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.txtAutoSave.ForeColor = SystemColors.WindowText;
            this.txtAutoSave.Location = new Point( 619, 332 );
            this.txtAutoSave.MaxLength = 0;
            this.txtAutoSave.Name = "txtAutoSave";
            this.txtAutoSave.RightToLeft = RightToLeft.No;
            this.txtAutoSave.Size = new Size( 33, 20 );
            this.txtAutoSave.TabIndex = 33;
            this.txtAutoSave.Text = "5";
            this.txtAutoSave.TextAlign = HorizontalAlignment.Right;
            //
            // chkAutoSave
            //
            this.chkAutoSave.AutoSize = true;
            this.chkAutoSave.BackColor = SystemColors.Highlight;
            this.chkAutoSave.Cursor = Cursors.Default;
            this.chkAutoSave.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.chkAutoSave.ForeColor = SystemColors.HighlightText;
            this.chkAutoSave.Location = new Point( 438, 334 );
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.RightToLeft = RightToLeft.No;
            this.chkAutoSave.Size = new Size( 175, 18 );
            this.chkAutoSave.TabIndex = 32;
            this.chkAutoSave.Text = "Automatische Sicherung alle§10589§";
            this.chkAutoSave.UseVisualStyleBackColor = false;
            //
            // lblAutoSaveUnit
            //
            this.lblAutoSaveUnit.AutoSize = true;
            this.lblAutoSaveUnit.BackColor = SystemColors.Highlight;
            this.lblAutoSaveUnit.Cursor = Cursors.Default;
            this.lblAutoSaveUnit.Font = new Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.lblAutoSaveUnit.ForeColor = SystemColors.HighlightText;
            this.lblAutoSaveUnit.Location = new Point( 658, 335 );
            this.lblAutoSaveUnit.Name = "lblAutoSaveUnit";
            this.lblAutoSaveUnit.RightToLeft = RightToLeft.No;
            this.lblAutoSaveUnit.Size = new Size( 56, 14 );
            this.lblAutoSaveUnit.TabIndex = 34;
            this.lblAutoSaveUnit.Text = "Minuten§10590§";
            //
            // wEditOpt
            //
            this.AutoScaleDimensions = new SizeF( 96F, 96F );
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new Size( 784, 416 );
            this.Controls.Add( this.lblAutoSaveUnit );
            this.Controls.Add( this.txtAutoSave );
            this.Controls.Add( this.chkAutoSave );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.lblAutoSave );
            this.Controls.Add( this.txtPasteImageBorderSize );
            this.Controls.Add( this.cboPasteImageName );
            this.Controls.Add( this.cboLayoutPhr );
            this.Controls.Add( this.cboLayoutWrd );
            this.Controls.Add( this.cboDbgFontSize );
            this.Controls.Add( this.chkPasteImageCutBorders );
            this.Controls.Add( this.lblPasteImageName );
            this.Controls.Add( this.lblLayoutPhr );
            this.Controls.Add( this.lblLayoutWrd );
            this.Controls.Add( this.lblMisc );
            this.Controls.Add( this.lblDbgFontSize );
            this.Controls.Add( this.chkShowImmediately );
            this.Controls.Add( this.chkDelEmptyEntries );
            this.Controls.Add( this.chkUseOfficeAutoCorrects );
            this.Controls.Add( this.chkViewWithAutoTextRigPuz );
            this.Controls.Add( this.chkTransferCatEntries );
            this.Controls.Add( this.lblInput );
            this.Controls.Add( this.chkAdjustPhrYPos );
            this.Controls.Add( this.lblExpMax_0 );
            this.Controls.Add( this.txtExpMax );
            this.Controls.Add( this.txtExpMin );
            this.Controls.Add( this.chkViewWithIpa );
            this.Controls.Add( this.lblRecord );
            this.Controls.Add( this.lblElements );
            this.Controls.Add( this.lblCorrect );
            this.Controls.Add( this.chkPlayBackRecording );
            this.Controls.Add( this.chkNoOverwriteCheck );
            this.Controls.Add( this.chkCorrectSGreek );
            this.Controls.Add( this.chkCorrectSHebrew );
            this.Controls.Add( this.chkViewWithInf );
            this.Controls.Add( this.chkViewWithMed );
            this.Controls.Add( this.chkViewWithRigWro );
            this.Controls.Add( this.chkViewRefreshPerm );
            this.Controls.Add( this.chkViewWithPuz );
            this.Controls.Add( this.cmdOK );
            this.Controls.Add( this.cmdCancel );
            this.Controls.Add( this.lblExpMin );
            this.ForeColor = SystemColors.HighlightText;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wEditOpt";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler( this.Form_HelpButtonClicked );
            this.Activated += new EventHandler( this.Form_Activated );
            this.Shown += new EventHandler( this.Form_Shown );
            this.KeyPress += new KeyPressEventHandler( this.Form_KeyPress );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        /// <summary>
        /// Container that owns the tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button cmdOK;
        private Button cmdCancel;
        /// <summary>
        /// Passed to cUIWin.Res in the constructor together with the form and its title text.
        /// </summary>
        private ToolTip ToolTip1;
        private Label lblLayoutWrd;
        private Label lblRecord;
        private Label lblElements;
        private Label lblCorrect;
        private Label lblMisc;
        private Label lblExpMin;
        private Label lblExpMax_0;
        private Label lblDbgFontSize;
        /// <summary>
        /// This and the other check boxes created with Visible false stay hidden, since nothing in
        /// this class shows them, but their states still go through FromWinOpt and ToWinOpt.
        /// </summary>
        private CheckBox chkPlayBackRecording;
        private CheckBox chkNoOverwriteCheck;
        private CheckBox chkShowImmediately;
        private ComboBox cboLayoutWrd;
        private CheckBox chkCorrectSGreek;
        private CheckBox chkCorrectSHebrew;
        private CheckBox chkViewWithInf;
        private CheckBox chkViewWithMed;
        /// <summary>
        /// Its CheckedChanged handler runs ShowControls.
        /// </summary>
        private CheckBox chkViewWithRigWro;
        private CheckBox chkViewRefreshPerm;
        /// <summary>
        /// Wrapped by mTxtExpMax; the designer text is replaced on Show.
        /// </summary>
        private TextBox txtExpMax;
        private TextBox txtExpMin;
        /// <summary>
        /// Its CheckedChanged handler also runs ShowControls.
        /// </summary>
        private CheckBox chkViewWithPuz;
        private ComboBox cboDbgFontSize;
        private CheckBox chkDelEmptyEntries;
        private CheckBox chkViewWithIpa;
        private CheckBox chkAdjustPhrYPos;
        private Label lblInput;
        private CheckBox chkTransferCatEntries;
        private ComboBox cboLayoutPhr;
        private Label lblLayoutPhr;
        /// <summary>
        /// Starts hidden; ShowControls sets its visibility from the RigWro and Puz boxes.
        /// </summary>
        private CheckBox chkViewWithAutoTextRigPuz;
        private ComboBox cboPasteImageName;
        private Label lblPasteImageName;
        private CheckBox chkUseOfficeAutoCorrects;
        private CheckBox chkPasteImageCutBorders;
        private TextBox txtPasteImageBorderSize;
        private Label lblAutoSave;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Wrapped by mTxtAutoSaveMinutes, the field for the minute count next to chkAutoSave.
        /// </summary>
        private TextBox txtAutoSave;
        private CheckBox chkAutoSave;
        private Label lblAutoSaveUnit;
    }
}
