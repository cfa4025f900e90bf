/*
 * A modal dialog for the tutorial lesson options. Each Show loads the stored options from
 * mSession.mWinOpt.mTutUnitOpt into nine check boxes and one combo. OK writes the controls back
 * before hiding the form, while Cancel and Escape only hide it. The constructor has a set order:
 * create the controls, apply the texts and colors, fill the combo, call mU.New2, and then mark
 * setup as done. The hidden Size and ClientSize properties pass every size change, together with
 * that setup flag, to the auto-scale helpers before applying it.
 */
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.Tutorial;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Tutorial
{
    // ################################################################

    internal class wTutUnitOpt : Form
    {
        // ################################################################
        private const cForms.nForm meForm = cForms.nForm.TutUnitOpt;

        // ################################################################

        private uTutUnitOpt mU;

        /// <summary>
        /// The session supplies the UI resources, the window helper W, the stored options in
        /// mWinOpt and the help service, so every other part of the form depends on it.
        /// </summary>
        private cSessionWin mSession;
        private cUI mUI;

        /// <summary>
        /// Has three stages, all set in the constructor: false while InitializeComponent runs, then
        /// EarlyInitializeDone, then true.
        /// </summary>
        private bool mbInitializeDone = false;
        private cControlsV7Win mControlsV7;

        // ################################################################

        private IContainer components;
        private Button cmdOK;
        private Button cmdCancel;
        /// <summary>
        /// The combo uses the DropDownList style, so only the five filled entries can be picked,
        /// and its SelectedIndex is the value stored in miTocOpen.
        /// </summary>
        private ComboBox cboTocOpen;
        private Label lblTocOpen;
        private ToolTip ToolTip1;
        /// <summary>
        /// Is bound to mbShowRemarksAutomatically, a name that differs from the control's, in both
        /// FromWinOpt and ToWinOpt.
        /// </summary>
        private CheckBox chkShowRemarks;
        private CheckBox chkShowBlinkingNames;
        private CheckBox chkShowPlanDif;
        private CheckBox chkShowRemainingDays;
        private CheckBox chkShowStatus;
        private Label lblShow;
        private CheckBox chkGroupByTutBox;
        private CheckBox chkGroupByChapters;
        private Label lblMainControls;
        private CheckBox chkShowToc;
        private CheckBox chkShowTutSys;
        private Label label1;

        // ################################################################

        internal wTutUnitOpt(cSessionWin vSession)
        {
            // mSession has to be assigned first because the next two lines read mUI from it and
            // build mU with it.
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uTutUnitOpt(mSession);

            // Creates every control that the rest of the constructor uses, so it must run before
            // the text, color and combo steps.
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);

            // Until the constructor finishes, the flag stays at the early-init state, so the Size
            // and ClientSize setters run by InitializeComponent and InitializeComponent2 are told
            // that setup is still under way.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            // Comes after InitializeComponent because it is given cmdOK, which exists only once
            // that method has run.
            mControlsV7 = new cControlsV7Win(this, cmdOK);

            // ----------------------------------------------------------------
            // Initialisiere die Texte, die Schriftgrößen und -farben und alle übrigen Optionen
            // ----------------------------------------------------------------
            // Me
            cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(3848, "Optionen für die Tutoriumslektion"));

            mSession.W.ResolveColors(this, meForm);

            // ----------------------------------------------------------------
            // Fülle die Combo mit den Optionen für die Anzahl im Inhaltsverzeichnis zu öffnender Kapitelebenen
            // ----------------------------------------------------------------

            gF.CboFill(cboTocOpen, mUI.Res(3849, "Nur die oberste Kapitelebene#Zwei Kapitelebenen#Drei Kapitelebenen#Alle Kapitelebenen, aber keine V+einträge#Alle Kapitelebenen und V+einträge"), -2);

            // Runs while mbInitializeDone still holds the early-init value, so any size change it
            // causes is handled as part of setup.
            mU.New2();

            // Only from here on do size changes reach the auto-scale helpers as changes made after
            // initialisation.
            mbInitializeDone = true;
        }

        // ################################################################

        internal void Show(uTutUnitOpt.cShowArgs vArgs)
        {
            // The arguments for this opening go to mU before the controls are filled and before
            // the modal display starts.
            mU.PrepareShow(vArgs);

            // The controls are reloaded from the stored options on every Show, so edits left
            // behind by Cancel or Escape never carry over to the next opening.
            FromWinOpt(mSession.mWinOpt.mTutUnitOpt);

            // Because OK and Cancel only hide the form, this same instance can be shown again, and
            // each new Show reloads the controls first.
            mSession.W.ShowModalForm(meForm, this);
        }

        // ################################################################

        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // The 'new' keyword hides the base property without overriding it, so this hook
                // runs only when the caller's reference has the type wTutUnitOpt; a Form reference
                // goes straight to base.Size.
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                // The helper gets the new size and the setup flag before base.Size applies it.
                base.Size = value;
            }
        }

        // ################################################################

        public new Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }
            set
            {
                // InitializeComponent sets this.ClientSize to 394x457, and that call comes through
                // here while mbInitializeDone is still false.
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                base.ClientSize = value;
            }
        }

        // ################################################################

        private void Form_Activated(object sender, EventArgs e)
        {
            // The form itself only passes this event on to the shared handler, with its form id.
            cFormsWin.FormActivated(this, meForm);
        }

        // ################################################################

        private void Form_Shown(object sender, EventArgs e)
        {
            // The shared shown handling runs first, then the cursor is reset and the help topic is
            // registered.
            cFormsWin.FormShown(this, meForm);

            gM.OS.CursorSetDefault();

            // Ties the dialog to the TutUnitSettings topic for help requests while it is open.
            mSession.SetHelpTopic(this, cHelp.nTopic.TutUnitSettings);
        }

        // ################################################################

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Only OK writes the controls back to the stored options. Cancel and Escape just hide
            // the form.
            ToWinOpt(mSession.mWinOpt.mTutUnitOpt);
            HideForm();
        }

        // ################################################################

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button and the Escape key share one path, and neither of them calls
            // ToWinOpt.
            Cancel();
        }

        // ################################################################

        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Gives the help service only the session, with no form or form id.
            mSession.mHelp.ShowHint(mSession); // Ohne Formular, ohne mFormID
            // Cancelling the event stops Windows Forms from entering its default context-help mode
            // after the hint is shown.
            e.Cancel = true;
        }

        // ################################################################

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key char 27 is Escape. The form sees it before the focused control because
            // KeyPreview is set to true.
            if ((int)e.KeyChar == 27)
            {
                Cancel();
                // Marking the key as handled stops the Escape character from reaching the focused
                // control.
                e.Handled = true;
            }
        }

        // ################################################################
        // bei Fehler nichts tun

        private void FromWinOpt(cWinOptTutUnitOpt vOpt)
        {
            // The bare catch swallows any exception, so a failed load leaves the dialog open with
            // partly updated controls.
            try
            {
                // If one assignment throws, the controls before it already show the stored values
                // and the rest keep their old state.
                chkShowTutSys.Checked = vOpt.mbShowTutSys;
                chkShowToc.Checked = vOpt.mbShowToc;
                chkGroupByTutBox.Checked = vOpt.mbGroupByTutBox;
                chkGroupByChapters.Checked = vOpt.mbGroupByChapters;
                // Receives the stored index that ToWinOpt writes from SelectedIndex, so the two
                // methods pass the same number back and forth.
                gF.SetCbo(cboTocOpen, vOpt.miTocOpen);
                chkShowStatus.Checked = vOpt.mbShowStatus;
                chkShowPlanDif.Checked = vOpt.mbShowPlanDif;
                chkShowRemainingDays.Checked = vOpt.mbShowRemainingDays;
                chkShowRemarks.Checked = vOpt.mbShowRemarksAutomatically;
                chkShowBlinkingNames.Checked = vOpt.mbShowBlinkingNames;
            }
            catch
            {
            }
        }

        // ################################################################

        private void ToWinOpt(cWinOptTutUnitOpt vOpt)
        {
            // ----------------------------------------------------------------
            // bei Fehler nichts tun

            try
            {
                // If an assignment throws, the fields written before it stay changed. The saved
                // options can then mix new and old values.
                vOpt.mbShowTutSys = (chkShowTutSys.Checked);
                // Writes fields in the same order FromWinOpt reads them, so the two methods stay
                // easy to compare.
                vOpt.mbShowToc = (chkShowToc.Checked);
                vOpt.mbGroupByTutBox = (chkGroupByTutBox.Checked);
                vOpt.mbGroupByChapters = (chkGroupByChapters.Checked);
                // SelectedIndex is saved exactly as it is: 0 to 4 for the five combo entries, or
                // -1 when nothing is selected.
                vOpt.miTocOpen = cboTocOpen.SelectedIndex;
                // The five display settings below follow the combo in the same order as the
                // controls on the form.
                vOpt.mbShowStatus = (chkShowStatus.Checked);
                vOpt.mbShowPlanDif = (chkShowPlanDif.Checked);
                vOpt.mbShowRemainingDays = (chkShowRemainingDays.Checked);
                vOpt.mbShowRemarksAutomatically = (chkShowRemarks.Checked);
                vOpt.mbShowBlinkingNames = (chkShowBlinkingNames.Checked);
            }
            catch
            {
            }
        }

        // ################################################################

        private void Cancel()
        {
            // No edited state is undone here, because the next Show reloads every control from the
            // stored options.
            HideForm();
        }

        // ################################################################

        private void HideForm()
        {
            // Both the OK path and the Cancel path end in this call.
            mSession.W.FormHide(this, meForm, false);
        }

        // ################################################################

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent has run. It owns ToolTip1, so disposing
            // it also releases the tooltip.
            if (disposing && components != null)
            {
                // Disposing components also releases ToolTip1, the only item created with
                // components in InitializeComponent.
                components.Dispose();
            }
            // Always runs, whether or not components was set, so the base Form releases its own
            // resources.
            base.Dispose(disposing);
        }

        // ################################################################

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            cmdOK = new Button();
            cmdCancel = new Button();
            cboTocOpen = new ComboBox();
            lblTocOpen = new Label();
            ToolTip1 = new ToolTip(components);
            chkShowRemarks = new CheckBox();
            chkShowBlinkingNames = new CheckBox();
            chkShowPlanDif = new CheckBox();
            chkShowRemainingDays = new CheckBox();
            chkShowStatus = new CheckBox();
            lblShow = new Label();
            chkGroupByTutBox = new CheckBox();
            chkGroupByChapters = new CheckBox();
            lblMainControls = new Label();
            chkShowToc = new CheckBox();
            chkShowTutSys = new CheckBox();
            label1 = new Label();
            this.SuspendLayout();
            //
            // cmdOK
            //
            cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdOK.Cursor = Cursors.Default;
            cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cmdOK.Location = new Point(169, 419);
            cmdOK.Name = "cmdOK";
            cmdOK.RightToLeft = RightToLeft.No;
            cmdOK.Size = new Size(97, 24);
            cmdOK.TabIndex = 16;
            cmdOK.Text = "OK§03829§";
            cmdOK.UseVisualStyleBackColor = false;
            cmdOK.Click += new EventHandler(cmdOK_Click);
            //
            // cmdCancel
            //
            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdCancel.Cursor = Cursors.Default;
            cmdCancel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cmdCancel.Location = new Point(273, 419);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.RightToLeft = RightToLeft.No;
            cmdCancel.Size = new Size(97, 24);
            cmdCancel.TabIndex = 17;
            cmdCancel.Text = "Abbrechen§03830§";
            cmdCancel.UseVisualStyleBackColor = false;
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            //
            // cboTocOpen
            //
            cboTocOpen.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboTocOpen.BackColor = SystemColors.Window;
            cboTocOpen.Cursor = Cursors.Default;
            cboTocOpen.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTocOpen.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cboTocOpen.ForeColor = SystemColors.WindowText;
            cboTocOpen.FormattingEnabled = true;
            cboTocOpen.Location = new Point(24, 172);
            cboTocOpen.Name = "cboTocOpen";
            cboTocOpen.RightToLeft = RightToLeft.No;
            cboTocOpen.Size = new Size(346, 22);
            cboTocOpen.TabIndex = 3;
            //
            // lblTocOpen
            //
            lblTocOpen.AutoSize = true;
            lblTocOpen.Cursor = Cursors.Default;
            lblTocOpen.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            lblTocOpen.Location = new Point(21, 100);
            lblTocOpen.Name = "lblTocOpen";
            lblTocOpen.RightToLeft = RightToLeft.No;
            lblTocOpen.Size = new Size(301, 16);
            lblTocOpen.TabIndex = 0;
            lblTocOpen.Text = "Anzeige der ausgewählten V+einträge§03833§";
            //
            // chkShowRemarks
            //
            chkShowRemarks.AutoSize = true;
            chkShowRemarks.Cursor = Cursors.Default;
            chkShowRemarks.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkShowRemarks.Location = new Point(24, 300);
            chkShowRemarks.Name = "chkShowRemarks";
            chkShowRemarks.RightToLeft = RightToLeft.No;
            chkShowRemarks.Size = new Size(326, 18);
            chkShowRemarks.TabIndex = 8;
            chkShowRemarks.Text = "Sprüche des Tutors &kommentieren den Lernfortschritt§03834§";
            chkShowRemarks.UseVisualStyleBackColor = false;
            //
            // chkShowBlinkingNames
            //
            chkShowBlinkingNames.AutoSize = true;
            chkShowBlinkingNames.Cursor = Cursors.Default;
            chkShowBlinkingNames.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkShowBlinkingNames.Location = new Point(24, 320);
            chkShowBlinkingNames.Name = "chkShowBlinkingNames";
            chkShowBlinkingNames.RightToLeft = RightToLeft.No;
            chkShowBlinkingNames.Size = new Size(330, 18);
            chkShowBlinkingNames.TabIndex = 9;
            chkShowBlinkingNames.Text = "Dateinamen blinken, wenn heute gelernt werden muss§03836§";
            chkShowBlinkingNames.UseVisualStyleBackColor = false;
            //
            // chkShowPlanDif
            //
            chkShowPlanDif.AutoSize = true;
            chkShowPlanDif.Cursor = Cursors.Default;
            chkShowPlanDif.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkShowPlanDif.Location = new Point(24, 260);
            chkShowPlanDif.Name = "chkShowPlanDif";
            chkShowPlanDif.RightToLeft = RightToLeft.No;
            chkShowPlanDif.Size = new Size(360, 18);
            chkShowPlanDif.TabIndex = 6;
            chkShowPlanDif.Text = "Vorsprung und Rückstand gegenüber dem Zeitplan anzeigen§03838§";
            chkShowPlanDif.UseVisualStyleBackColor = false;
            //
            // chkShowRemainingDays
            //
            chkShowRemainingDays.AutoSize = true;
            chkShowRemainingDays.Cursor = Cursors.Default;
            chkShowRemainingDays.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkShowRemainingDays.Location = new Point(24, 280);
            chkShowRemainingDays.Name = "chkShowRemainingDays";
            chkShowRemainingDays.RightToLeft = RightToLeft.No;
            chkShowRemainingDays.Size = new Size(285, 18);
            chkShowRemainingDays.TabIndex = 7;
            chkShowRemainingDays.Text = "Anzahl der verbleibenden Lerntage anzeigen§03839§";
            chkShowRemainingDays.UseVisualStyleBackColor = false;
            //
            // chkShowStatus
            //
            chkShowStatus.AutoSize = true;
            chkShowStatus.Cursor = Cursors.Default;
            chkShowStatus.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkShowStatus.Location = new Point(24, 240);
            chkShowStatus.Name = "chkShowStatus";
            chkShowStatus.RightToLeft = RightToLeft.No;
            chkShowStatus.Size = new Size(206, 18);
            chkShowStatus.TabIndex = 5;
            chkShowStatus.Text = "Fortschritts-Balken anzeigen§03841§";
            chkShowStatus.UseVisualStyleBackColor = false;
            //
            // lblShow
            //
            lblShow.AutoSize = true;
            lblShow.Cursor = Cursors.Default;
            lblShow.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lblShow.Location = new Point(21, 212);
            lblShow.Name = "lblShow";
            lblShow.RightToLeft = RightToLeft.No;
            lblShow.Size = new Size(394, 16);
            lblShow.TabIndex = 4;
            lblShow.Text = "Weitere Anzeigeelemente bei aktivierter Zeitplanung§03842§";
            //
            // chkGroupByTutBox
            //
            chkGroupByTutBox.AutoSize = true;
            chkGroupByTutBox.Cursor = Cursors.Default;
            chkGroupByTutBox.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkGroupByTutBox.Location = new Point(24, 128);
            chkGroupByTutBox.Name = "chkGroupByTutBox";
            chkGroupByTutBox.RightToLeft = RightToLeft.No;
            chkGroupByTutBox.Size = new Size(367, 18);
            chkGroupByTutBox.TabIndex = 1;
            chkGroupByTutBox.Text = "Nach Position im Tutorsystem gruppieren (Vorrat, Fläche 1, ...)§03843§";
            chkGroupByTutBox.UseVisualStyleBackColor = false;
            //
            // chkGroupByChapters
            //
            chkGroupByChapters.AutoSize = true;
            chkGroupByChapters.Cursor = Cursors.Default;
            chkGroupByChapters.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkGroupByChapters.Location = new Point(24, 148);
            chkGroupByChapters.Name = "chkGroupByChapters";
            chkGroupByChapters.RightToLeft = RightToLeft.No;
            chkGroupByChapters.Size = new Size(325, 18);
            chkGroupByChapters.TabIndex = 2;
            chkGroupByChapters.Text = "Nach Kapiteln gruppieren (wie in der Kapitelauswahl)§03844§";
            chkGroupByChapters.UseVisualStyleBackColor = false;
            //
            // lblMainControls
            //
            lblMainControls.AutoSize = true;
            lblMainControls.Cursor = Cursors.Default;
            lblMainControls.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            lblMainControls.Location = new Point(21, 20);
            lblMainControls.Name = "lblMainControls";
            lblMainControls.RightToLeft = RightToLeft.No;
            lblMainControls.Size = new Size(210, 16);
            lblMainControls.TabIndex = 18;
            lblMainControls.Text = "Haupt-Anzeigeelemente§03845§";
            //
            // chkShowToc
            //
            chkShowToc.AutoSize = true;
            chkShowToc.Cursor = Cursors.Default;
            chkShowToc.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkShowToc.Location = new Point(24, 68);
            chkShowToc.Name = "chkShowToc";
            chkShowToc.RightToLeft = RightToLeft.No;
            chkShowToc.Size = new Size(238, 18);
            chkShowToc.TabIndex = 20;
            chkShowToc.Text = "Liste der ausgewählten V+einträge§03846§";
            chkShowToc.UseVisualStyleBackColor = false;
            //
            // chkShowTutSys
            //
            chkShowTutSys.AutoSize = true;
            chkShowTutSys.Cursor = Cursors.Default;
            chkShowTutSys.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkShowTutSys.Location = new Point(24, 48);
            chkShowTutSys.Name = "chkShowTutSys";
            chkShowTutSys.RightToLeft = RightToLeft.No;
            chkShowTutSys.Size = new Size(216, 18);
            chkShowTutSys.TabIndex = 19;
            chkShowTutSys.Text = "Tutorsystem (Kärtchen-Grafik)§03847§";
            chkShowTutSys.UseVisualStyleBackColor = false;
            //
            // label1
            //
            label1.Cursor = Cursors.Default;
            label1.Font = new Font("Arial", 8.25F);
            label1.Location = new Point(21, 357);
            label1.Name = "label1";
            label1.RightToLeft = RightToLeft.No;
            label1.Size = new Size(361, 50);
            label1.TabIndex = 21;
            label1.Text = "Hinweis: Weitere Einstellungen zur V+auswahl und zu Lernsystemen finden Sie, wenn Sie auf 'Tutor/Zeitplan...' klicken.";
            //
            // wTutUnitOpt
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new Size(394, 457);
            this.Controls.Add(label1);
            this.Controls.Add(chkShowToc);
            this.Controls.Add(chkShowTutSys);
            this.Controls.Add(lblMainControls);
            this.Controls.Add(chkGroupByChapters);
            this.Controls.Add(chkGroupByTutBox);
            this.Controls.Add(lblShow);
            this.Controls.Add(chkShowStatus);
            this.Controls.Add(chkShowRemainingDays);
            this.Controls.Add(chkShowPlanDif);
            this.Controls.Add(chkShowRemarks);
            this.Controls.Add(chkShowBlinkingNames);
            this.Controls.Add(cmdOK);
            this.Controls.Add(cmdCancel);
            this.Controls.Add(cboTocOpen);
            this.Controls.Add(lblTocOpen);
            this.ForeColor = SystemColors.HighlightText;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wTutUnitOpt";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.HelpButtonClicked += new CancelEventHandler(Form_HelpButtonClicked);
            this.Activated += new EventHandler(Form_Activated);
            this.Shown += new EventHandler(Form_Shown);
            this.KeyPress += new KeyPressEventHandler(Form_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // ################################################################
    }

    // ################################################################
}
