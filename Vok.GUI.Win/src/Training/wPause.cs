/*
 * Shows a modal pause notice and sends every way of dismissing it into one hide. The constructor
 * builds the controls, applies resources and colours through the session, and lets the uPause
 * object finish setup with New2. Show has uPause prepare its state before the session shows the
 * form modally. Button click, Enter or Escape, and a user close all call Cancel, which calls
 * HideForm. The Size and ClientSize members hide the base ones and report to a scaling helper
 * whether setup has finished.
 */
#region UsedNamespaces

using System;
using System.Windows.Forms;
using System.Diagnostics;

#endregion
namespace Vok.GUI.Win.Training
{

    /// <summary>
    /// Modal pause dialog. OK, Enter, Escape and the close box all end in Cancel, which only hides
    /// the form and never closes it.
    /// </summary>
    internal class wPause : Form
    {
        // Form wPause




        const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.Pause;
        /// <summary>
        /// Core-side object for this dialog: New2 runs once at the end of construction, and
        /// PrepareShow runs before each modal show.
        /// </summary>
        Vok.Core.Training.uPause mU;

        bool mbInitializeDone;
        cSessionWin mSession;

        Vok.Core.cUI mUI;
        /// <summary>
        /// Created only after InitializeComponent, because it is given the cmdCancel button, which
        /// exists only from then on.
        /// </summary>
        cControlsV7Win mControlsV7;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Button cmdCancel;
        private Label lblPause;


        internal wPause(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new Vok.Core.Training.uPause(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            // Until the constructor ends, the flag holds whatever cMonoProblemWin reports, and the
            // Size and ClientSize setters are passed it.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, cmdCancel);
            cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(2720, "Pause"));
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            // Set only after all setup is done, so only later size changes are seen as made after
            // initialization.
            mbInitializeDone = true;
        }
        internal void Show(Vok.Core.Training.uPause.cShowArgs vArgs)
        {
            // This runs before ShowModalForm, so uPause has its state ready by the time Activated
            // and Shown fire.
            mU.PrepareShow(vArgs);
            mSession.W.ShowModalForm(meForm, this);
        }

        /// <summary>
        /// This hides Form.Size, so only assignments made through a wPause reference go through
        /// SetAutoScaleModeOfSize first.
        /// </summary>
        public new System.Drawing.Size Size
        {
            get { return base.Size; }
            set
            {
                // The helper runs before base.Size changes, so during the call the form still
                // reports its old size.
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                base.Size = value;
            }
        }

        public new System.Drawing.Size ClientSize
        {
            get { return base.ClientSize; }
            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                base.ClientSize = value;
            }
        }


        void cmdCancel_Click(object sender, System.EventArgs e)
        {
            Cancel();
        }





        void Form_Activated(System.Object sender, System.EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        void Form_Shown(System.Object sender, System.EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            Vok.Core.gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.Break);
            // The single button gets focus once the help topic for the pause is set.
            gF.SecureSetFocus(cmdCancel);
        }


        /// <summary>
        /// KeyPreview is on, so Enter ('\r') and Escape (27) arrive here whatever control has
        /// focus.
        /// </summary>
        void Form_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' | e.KeyChar == 27)
            {
                Cancel();
                // Marking the key handled keeps it from also reaching the focused button.
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user becomes a hide and the close itself is cancelled. Closes from
            // other sources pass through unchanged.
            if (gF.UserIsClosing(e))
            {
                Cancel();
                e.Cancel = true;
            }
        }



        /// <summary>
        /// Common exit for the button, the keys and user closing; it only hides.
        /// </summary>
        void Cancel()
        {
            HideForm();
        }

        void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession, false);
            // Cancelling stops the default help-cursor mode, so the hint is shown instead.
            e.Cancel = true;
        }


        private void HideForm()
        {
            // Passes true here, where wSpeakTest.HideForm passes false.
            mSession.W.FormHide(this, meForm, true);
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ClientSize assignment here goes through the hiding ClientSize member, because this
        /// has the type wPause; mbInitializeDone is still false then. KeyPreview and HelpButton are
        /// set here, and the key and help handlers depend on them.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.cmdCancel = new Button();
            this.lblPause = new Label();
            this.SuspendLayout();
            //
            // cmdCancel
            //
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCancel.Cursor = Cursors.Default;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdCancel.Location = new System.Drawing.Point(80, 48);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(81, 25);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "&OK§02718§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            //
            // lblPause
            //
            this.lblPause.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPause.Cursor = Cursors.Default;
            this.lblPause.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPause.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPause.Location = new System.Drawing.Point(16, 8);
            this.lblPause.Name = "lblPause";
            this.lblPause.RightToLeft = RightToLeft.No;
            this.lblPause.Size = new System.Drawing.Size(217, 48);
            this.lblPause.TabIndex = 0;
            this.lblPause.Text = "Die Lektion wurde angehalten. Bitte klicken Sie auf OK, um sie fortzusetzen.§02719§";
            //
            // wPause
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(245, 84);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lblPause);
            this.Cursor = Cursors.Default;
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(3, 22);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wPause";
            this.RightToLeft = RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.ResumeLayout(false);
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
        }
    }
}
