/*
 * Runs a dialog that sends either the puzzle grid or the question list to the printer through one
 * of two PrintDocuments, each wired to its own four handlers. A button click switches the form
 * into printing mode with ShowPrintControls and then calls Print. Print raises BeginPrint,
 * QueryPageSettings, PrintPage and EndPrint in turn; each handler passes its event args to mU.
 * When mU sets e.Cancel, or when EndPrint arrives, the handler calls the matching end method,
 * which brings the idle controls back through ResetControls. Both jobs share mProgress, and the
 * visibility of cmdCancelPrint serves as the "job running" state for Escape and closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export.Printing;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.GUI.Win;

namespace Vok.GUI.Win.Export.Printing
{
    /// <summary>
    /// Modal dialog that prints the puzzle grid and its questions as two separate PrintDocuments,
    /// with progress, a page counter and cancelling.
    /// </summary>
    internal class wPrintCrossInfo : Form
    {
        private const cForms.nForm meForm = cForms.nForm.PrintCrossInfo;
        /// <summary>
        /// Created once in the constructor; each print handler and each cancel path goes through
        /// this object.
        /// </summary>
        private uPrintCrossInfo mU;
        private bool InstanceFieldsInitialized;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        /// <summary>
        /// Drawn inside picStatus and shared by both documents, so it is reset to 0 both in Show
        /// and at each job start.
        /// </summary>
        private cProgressUI mProgress;

        private IContainer components;
        private ToolTip ToolTip1;
        private Label lblDataTransfer;
        private PictureBox picStatus;
        private Button cmdPrintQuestions;
        private Button cmdPrintField;
        private Label lblPagesVocsPrinted;
        private Button cmdCancelPrint;
        private Button cmdOK;
        private PrintDocument pdocQuestions;
        private PrintDocument pdocField;

        /// <summary>
        /// The order matters: mProgress, the colors and the print controllers all need controls
        /// that exist only after InitializeComponent.
        /// </summary>
        internal wPrintCrossInfo(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            if (!InstanceFieldsInitialized)
            {
                mU = new uPrintCrossInfo(mSession);
                InstanceFieldsInitialized = true;
            }
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            // This must come after InitializeComponent, because picStatus and ToolTip1 are still
            // null before it.
            mProgress = new cProgressWin(picStatus, true, ToolTip1, mSession.mColors.Col(cColors.nType.SystemHighlight), true, false);
            mControlsV7 = new cControlsV7Win(this, null);
            cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.PrintCrossInfo, mUI.Res(2936, "Rätsel / Fragen drucken"));
            mSession.W.ResolveColors(this, cForms.nForm.PrintCrossInfo, cColors.nResolveMode.FirstTime);
            // These colors are set after ResolveColors and after the designer's red and white
            // values, so they are the last values assigned.
            lblDataTransfer.BackColor = mSession.mColors.Col(cColors.nType.Warning);
            lblDataTransfer.ForeColor = mSession.mColors.Col(cColors.nType.WarningText);
            lblDataTransfer.Text = mUI.Res(2937, "Hinweis: Da zum Drucken des Rätselfeldes sehr viele Daten an den Drucker übertragen werden müssen, kann es einige Sekunden dauern, bis der Drucker anspringt.");
            // StandardPrintController replaces the default controller's status dialog, so progress
            // appears only in picStatus on this form.
            pdocField.PrintController = new StandardPrintController();                                    // Drucken ohne Drucklogo
            pdocQuestions.PrintController = new StandardPrintController();                                    // Drucken ohne Drucklogo
            mU.New2();
            // This stays false during InitializeComponent unless EarlyInitializeDone is set. The
            // Size and ClientSize setters rely on it to tell designer sizing apart from later
            // resizing.
            mbInitializeDone = true;
        }

        /// <summary>
        /// mU.PrepareShow runs before the form state is reset, and mU.EndShow runs after
        /// ShowModalForm returns.
        /// </summary>
        internal void Show(uPrintCrossInfo.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            // The form is reused across shows, so state from the last job (controls, progress,
            // warning) is reset here.
            ResetControls();
            mProgress.Value = 0d;
            lblDataTransfer.Visible = false;
            mSession.W.ShowModalForm(cForms.nForm.PrintCrossInfo, this);
            mU.EndShow();
        }

        /// <summary>
        /// Because this uses new rather than override, only assignments through a wPrintCrossInfo
        /// reference reach this setter. InitializeComponent's this.ClientSize assignment is one of
        /// them, while code holding a plain Form reference skips it.
        /// </summary>
        public new Size Size
        {
            get { return base.Size; }
            set
            {
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, cForms.nForm.PrintCrossInfo, false);
                base.Size = value;
            }
        }

        /// <summary>
        /// This runs during InitializeComponent, when the designer assigns the client size, with
        /// mbInitializeDone still false unless EarlyInitializeDone was set.
        /// </summary>
        public new Size ClientSize
        {
            get { return base.ClientSize; }
            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, cForms.nForm.PrintCrossInfo, false);
                base.ClientSize = value;
            }
        }
        #region Ereignisse

        private void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, cForms.nForm.PrintCrossInfo);
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, cForms.nForm.PrintCrossInfo);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.PrintCrossInfo);
            // Focus starts on the grid print button.
            gF.SecureSetFocus(cmdPrintField);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            HideForm();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                // cmdCancelPrint is visible only between ShowPrintControls and ResetControls, so
                // it serves as the "print running" flag. KeyPreview lets Escape reach the form
                // from any control.
                if (cmdCancelPrint.Visible)
                    mU.CancelPrint();
                else
                    HideForm();
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If this check is false, e.Cancel is left as it was and the close goes ahead
            // normally.
            if (gF.UserIsClosing(e))
            {
                // While a job runs, closing only cancels it and keeps the form open. Otherwise it
                // is hidden rather than closed, so the instance can be shown again.
                if (cmdCancelPrint.Visible)
                {
                    mU.CancelPrint();
                    e.Cancel = true;
                }
                else
                {
                    HideForm();
                    e.Cancel = true;
                }
            }
        }

        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession, false);
            // Cancelling the event keeps the form from switching to the "?" help cursor mode and
            // shows the app's own hint instead.
            e.Cancel = true;
        }

        /// <summary>
        /// CancelPrint is called even when no job is running, so it is also reached on every plain
        /// close.
        /// </summary>
        private void HideForm()
        {
            // Any running job is cancelled before hiding so that no print continues without the
            // dialog.
            mU.CancelPrint();
            mSession.W.FormHide(this, cForms.nForm.PrintCrossInfo, false);
        }

        /// <summary>
        /// Clicking the warning is one of the two ways to dismiss it; the other is starting a new
        /// job.
        /// </summary>
        private void lblDataTransfer_Click(object sender, EventArgs e)
        {
            lblDataTransfer.Visible = false;
        }

        #region Rätsel drucken
        /// <summary>
        /// The old warning is hidden before a new grid job, and EndPrintField shows it again when
        /// the job ends.
        /// </summary>
        private void cmdPrintField_Click(object sender, EventArgs e)
        {
            lblDataTransfer.Visible = false;
            try
            {
                // This runs before the print controls are shown, so if it throws, the catch
                // restores the controls that were never switched.
                mU.CmdPrintFieldWriteBridges();
                ShowPrintControls();
                // With StandardPrintController, Print runs every event on this thread and returns
                // only after EndPrint, so EndPrintField has already run by the next line.
                pdocField.Print();
            }
            catch (Exception ex)
            {
                // Every failure ends the job the same way as a normal end, which re-enables both
                // print buttons.
                gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, ex);
                EndPrintField();
            }
        }

        /// <summary>
        /// BeginPrint fires before the print controller starts the spooler job, so the name
        /// assigned here becomes the job name.
        /// </summary>
        private void pdocField_BeginPrint(object sender, PrintEventArgs e)
        {
            pdocField.DocumentName = mU.DocumentNameField;
            mU.PdocField_BeginPrint(e);
            // Cancelling in BeginPrint stops the job before any page, so the controls are restored
            // here.
            if (e.Cancel) EndPrintField();
        }

        private void pdocField_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            mU.PdocField_QueryPageSettings(e);
            if (e.Cancel) EndPrintField();
        }

        /// <summary>
        /// mProgress is passed along so the grid pages can advance the bar while Print blocks the
        /// message loop.
        /// </summary>
        private void pdocField_PrintPage(object sender, PrintPageEventArgs e)
        {
            mU.PdocField_PrintPage(e, mProgress);
            if (e.Cancel) EndPrintField();
        }

        private void pdocField_EndPrint(object sender, PrintEventArgs e)
        {
            mU.PdocField_EndPrint(e);
            EndPrintField();
        }

        /// <summary>
        /// Both the normal path through EndPrint and every cancel or exception path lead here.
        /// </summary>
        private void EndPrintField()
        {
            mU.EndPrintField2();
            // The data-transfer warning appears after each grid job ends, including failed or
            // cancelled ones, and stays until it is clicked or a new job starts.
            lblDataTransfer.Visible = true;
            ResetControls();
        }

        #endregion Rätsel drucken

        /// <summary>
        /// Unlike the grid, no preparatory mU call comes before the job, so any exception comes
        /// from ShowPrintControls or Print.
        /// </summary>
        private void cmdPrintQuestions_Click(object sender, EventArgs e)
        {
            lblDataTransfer.Visible = false;
            // This clears the count from an earlier job before the first page reports.
            lblPagesVocsPrinted.Text = "";
            lblPagesVocsPrinted.Visible = true;
            try
            {
                ShowPrintControls();
                pdocQuestions.Print();
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, ex);
                EndPrintQuestions();
            }
        }

        private void pdocQuestions_BeginPrint(object sender, PrintEventArgs e)
        {
            pdocQuestions.DocumentName = mU.DocumentNameQuestions;
            mU.PdocQuestions_BeginPrint(e);
            if (e.Cancel) EndPrintQuestions();
        }

        private void pdocQuestions_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            mU.PdocQuestions_QueryPageSettings(e);
            if (e.Cancel) EndPrintQuestions();
        }

        private void pdocQuestions_PrintPage(object sender, PrintPageEventArgs e)
        {
            // LblPagesVocsPrintedSetText is passed as a callback so the page counter can be
            // updated and repainted during printing.
            mU.PdocQuestions_PrintPage(e, mProgress, LblPagesVocsPrintedSetText);
            if (e.Cancel) EndPrintQuestions();
        }

        private void pdocQuestions_EndPrint(object sender, PrintEventArgs e)
        {
            mU.PdocQuestions_EndPrint(e);
            EndPrintQuestions();
        }

        private void cmdCancelPrint_Click(object sender, EventArgs e)
        {
            mU.CancelPrint();
        }

        /// <summary>
        /// This is the exact inverse of ShowPrintControls for the same five controls, plus a cursor
        /// reset.
        /// </summary>
        private void ResetControls()
        {
            picStatus.Visible = false;
            cmdCancelPrint.Visible = false;
            cmdPrintField.Enabled = true;
            cmdPrintQuestions.Enabled = true;
            cmdOK.Visible = true;
            gM.OS.CursorSetDefault();
        }

        private void ShowPrintControls()
        {
            mProgress.Value = 0d;
            picStatus.Visible = true;
            cmdCancelPrint.Visible = true;
            cmdCancelPrint.BringToFront();
            cmdPrintField.Enabled = false;
            cmdPrintQuestions.Enabled = false;
            // Hiding cmdOK leaves cancelling as the only way out while printing.
            cmdOK.Visible = false;
        }

        /// <summary>
        /// Callers decide when to pay for a repaint; with the default false, the new text shows
        /// only at the next normal paint.
        /// </summary>
        private void LblPagesVocsPrintedSetText(string vsText, bool vbRefresh = false)
        {
            lblPagesVocsPrinted.Text = vsText;
            // Print runs on the UI thread and blocks the message loop, so the label has to repaint
            // at once to show the page counter.
            if (vbRefresh) lblPagesVocsPrinted.Refresh();
        }

        /// <summary>
        /// Unlike EndPrintField, this leaves lblDataTransfer hidden, because the warning concerns
        /// only the grid.
        /// </summary>
        private void EndPrintQuestions()
        {
            lblPagesVocsPrinted.Visible = false;
            ResetControls();
        }
        #endregion Ereignisse

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // components holds the ToolTip; the child controls are disposed by base.Dispose
            // through the Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer texts and colors set here are placeholders that the constructor replaces.
        /// The handlers are attached only at the end, so none of them runs while the properties
        /// above are being set.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.lblDataTransfer = new Label();
            this.picStatus = new PictureBox();
            this.cmdPrintQuestions = new Button();
            this.cmdPrintField = new Button();
            this.lblPagesVocsPrinted = new Label();
            this.cmdCancelPrint = new Button();
            this.cmdOK = new Button();
            this.pdocQuestions = new PrintDocument();
            this.pdocField = new PrintDocument();
            ((ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            //
            // lblDataTransfer
            //
            this.lblDataTransfer.BackColor = Color.FromArgb(192, 0, 0);
            this.lblDataTransfer.Cursor = Cursors.Default;
            this.lblDataTransfer.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDataTransfer.ForeColor = Color.White;
            this.lblDataTransfer.Location = new Point(16, 128);
            this.lblDataTransfer.Name = "lblDataTransfer";
            this.lblDataTransfer.RightToLeft = RightToLeft.No;
            this.lblDataTransfer.Size = new Size(304, 48);
            this.lblDataTransfer.TabIndex = 4;
            this.lblDataTransfer.Text = "#";
            this.lblDataTransfer.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDataTransfer.Visible = false;
            //
            // picStatus
            //
            this.picStatus.BackColor = SystemColors.Control;
            this.picStatus.BorderStyle = BorderStyle.Fixed3D;
            this.picStatus.Cursor = Cursors.Default;
            this.picStatus.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.picStatus.ForeColor = SystemColors.ControlText;
            this.picStatus.Location = new Point(16, 64);
            this.picStatus.Name = "picStatus";
            this.picStatus.RightToLeft = RightToLeft.No;
            this.picStatus.Size = new Size(200, 25);
            this.picStatus.TabIndex = 185;
            this.picStatus.TabStop = false;
            this.picStatus.Visible = false;
            //
            // cmdPrintQuestions
            //
            this.cmdPrintQuestions.BackColor = SystemColors.Highlight;
            this.cmdPrintQuestions.Cursor = Cursors.Default;
            this.cmdPrintQuestions.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdPrintQuestions.ForeColor = SystemColors.HighlightText;
            this.cmdPrintQuestions.Location = new Point(176, 16);
            this.cmdPrintQuestions.Name = "cmdPrintQuestions";
            this.cmdPrintQuestions.RightToLeft = RightToLeft.No;
            this.cmdPrintQuestions.Size = new Size(144, 33);
            this.cmdPrintQuestions.TabIndex = 1;
            this.cmdPrintQuestions.Text = "Fragen &drucken§02932§";
            this.cmdPrintQuestions.UseVisualStyleBackColor = false;
            //
            // cmdPrintField
            //
            this.cmdPrintField.BackColor = SystemColors.Highlight;
            this.cmdPrintField.Cursor = Cursors.Default;
            this.cmdPrintField.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdPrintField.ForeColor = SystemColors.HighlightText;
            this.cmdPrintField.Location = new Point(16, 16);
            this.cmdPrintField.Name = "cmdPrintField";
            this.cmdPrintField.RightToLeft = RightToLeft.No;
            this.cmdPrintField.Size = new Size(152, 32);
            this.cmdPrintField.TabIndex = 0;
            this.cmdPrintField.Text = "&Rätsel drucken§02933§";
            this.cmdPrintField.UseVisualStyleBackColor = false;
            //
            // lblPagesVocsPrinted
            //
            this.lblPagesVocsPrinted.BackColor = SystemColors.Highlight;
            this.lblPagesVocsPrinted.Cursor = Cursors.Default;
            this.lblPagesVocsPrinted.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPagesVocsPrinted.ForeColor = SystemColors.HighlightText;
            this.lblPagesVocsPrinted.Location = new Point(16, 96);
            this.lblPagesVocsPrinted.Name = "lblPagesVocsPrinted";
            this.lblPagesVocsPrinted.RightToLeft = RightToLeft.No;
            this.lblPagesVocsPrinted.Size = new Size(200, 17);
            this.lblPagesVocsPrinted.TabIndex = 3;
            //
            // cmdCancelPrint
            //
            this.cmdCancelPrint.BackColor = SystemColors.Highlight;
            this.cmdCancelPrint.Cursor = Cursors.Default;
            this.cmdCancelPrint.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancelPrint.ForeColor = SystemColors.HighlightText;
            this.cmdCancelPrint.Location = new Point(224, 64);
            this.cmdCancelPrint.Name = "cmdCancelPrint";
            this.cmdCancelPrint.RightToLeft = RightToLeft.No;
            this.cmdCancelPrint.Size = new Size(96, 24);
            this.cmdCancelPrint.TabIndex = 2;
            this.cmdCancelPrint.Text = "&Abbrechen§02934§";
            this.cmdCancelPrint.UseVisualStyleBackColor = false;
            this.cmdCancelPrint.Visible = false;
            //
            // cmdOK
            //
            this.cmdOK.BackColor = SystemColors.Highlight;
            this.cmdOK.Cursor = Cursors.Default;
            this.cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdOK.ForeColor = SystemColors.HighlightText;
            this.cmdOK.Location = new Point(224, 96);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = RightToLeft.No;
            this.cmdOK.Size = new Size(96, 24);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "S&chließen§02935§";
            this.cmdOK.UseVisualStyleBackColor = false;
            //
            // wPrintCrossInfo
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new Size(347, 195);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblDataTransfer);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.cmdPrintQuestions);
            this.Controls.Add(this.cmdPrintField);
            this.Controls.Add(this.lblPagesVocsPrinted);
            this.Controls.Add(this.cmdCancelPrint);
            this.ForeColor = SystemColors.HighlightText;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wPrintCrossInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);

            this.Activated += new EventHandler(this.Form_Activated);
            this.Shown += new EventHandler(this.Form_Shown);
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            this.HelpButtonClicked += new CancelEventHandler(this.Form_HelpButtonClicked);
            this.lblDataTransfer.Click += new EventHandler(this.lblDataTransfer_Click);
            this.cmdPrintField.Click += new EventHandler(this.cmdPrintField_Click);
            this.cmdPrintQuestions.Click += new EventHandler(this.cmdPrintQuestions_Click);
            this.pdocField.BeginPrint += new PrintEventHandler(this.pdocField_BeginPrint);
            this.pdocField.QueryPageSettings += new QueryPageSettingsEventHandler(this.pdocField_QueryPageSettings);
            this.pdocField.PrintPage += new PrintPageEventHandler(this.pdocField_PrintPage);
            this.pdocField.EndPrint += new PrintEventHandler(this.pdocField_EndPrint);
            this.pdocQuestions.BeginPrint += new PrintEventHandler(this.pdocQuestions_BeginPrint);
            this.pdocQuestions.QueryPageSettings += new QueryPageSettingsEventHandler(this.pdocQuestions_QueryPageSettings);
            this.pdocQuestions.PrintPage += new PrintPageEventHandler(this.pdocQuestions_PrintPage);
            this.pdocQuestions.EndPrint += new PrintEventHandler(this.pdocQuestions_EndPrint);
            this.cmdCancelPrint.Click += new EventHandler(this.cmdCancelPrint_Click);
        }
    }
}
