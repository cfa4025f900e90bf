/*
 * Shows a modal end-of-tutorial summary dialog filled from a tutorial's results, and hides it
 * instead of closing it when dismissed. The constructor sets up the session, UI resources and a
 * uTutEnd helper, builds the controls, then applies resource texts and colors. Show passes its
 * arguments to the helper, sets the title and labels from the tutorial and hands the form to the
 * session for modal display. Enter, Escape, the close button and the X all go through OK, which
 * hides the form through the session.
 */
using System.Drawing;
using Vok.Core;
using Vok.Core.Tutorial;
using Vok.Core.Info;
using System;
using nForm = Vok.Core.cForms.nForm;

namespace Vok.GUI.Win.Tutorial
{
	internal partial class wTutEnd : System.Windows.Forms.Form
	{
		private const nForm meForm = nForm.TutEnd;
		private uTutEnd mU;
		
		internal wTutEnd(cSessionWin vSession)
		{
			
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			mSession = vSession;
			mUI = mSession.mUI;
            mU = new uTutEnd(mSession);
            InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
            // The designer's ClientSize assignment inside InitializeComponent ran while this field
            // still held its default false, so the size setters treated it as part of
            // initialization.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			
			// Initialisierungen nach Aufruf InitializeComponent() hinzufügen
			mControlsV7 = new cControlsV7Win(this, cmdOK);
			
			cUIWin.Res(mSession, this, ToolTip1, nForm.TutEnd, mUI.Res(3556, "Tutorium beenden"));
			
			mSession.W.ResolveColors(this, nForm.TutEnd);
			mSession.W.ResolveColors(this, nForm.TutEnd);
            mU.New2();
            // From here on, the Size and ClientSize setters pass true to the auto-scale helpers.
            mbInitializeDone = true;
		}

        internal void Show(uTutEnd.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			cFormsWin.SetFrmTitle(this, meForm, vArgs.Title(mUI));
			
			var tut = vArgs.Tutorial;
			
			lblFinished.Text = tut.TutEndInfo(mUI);
			lblPoints.Text = tut.TutEndPointsInfo(mUI);
			
			// The counts are formatted with gV.CultStr, and the trailing space pads the text
			// inside these right-aligned, bordered labels.
			lblAsked.Text = gV.CultStr(tut.VocsAsked, true) + " ";
			lblLearned.Text = gV.CultStr(tut.VocsLearned, true) + " ";
			
            mSession.W.ShowModalForm(meForm, this);
		}
		#region UI-Generated

        public new Size Size
        {
            get
            {
                return base.Size;
            }

            set
            {
                // The helper is told whether initialization has finished before the new size is
                // applied to the base form.
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.TutEnd);
                base.Size = value;
            }
        }

        public new Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }

            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.TutEnd);
                base.ClientSize = value;
            }
        }

        private void Form_Activated(System.Object sender, System.EventArgs e)
        {
            cFormsWin.FormActivated(this, nForm.TutEnd);
        }

        private void Form_Shown(object sender, System.EventArgs e)
        {
            cFormsWin.FormShown(this, nForm.TutEnd);
            mSession.SetHelpTopic(this, cHelp.nTopic.TutEnd);
            gF.SecureSetFocus(cmdOK);
        }

        private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // einfach nur OK druecken.
            if (e.KeyChar == '\r' | e.KeyChar == Microsoft.VisualBasic.Strings.ChrW(27))
            {
                // keypress is not processed any further.
                OK();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                // Schließen mit dem X. Wie bei allen MonoproblemForms, CML-Forms und Folienform gleich nur ausblenden
                OK();
                // Cancelling the close keeps this instance alive after OK hid it; closes not
                // started by the user are left to proceed.
                e.Cancel = true;
            }
        }

        private void cmdOK_Click(System.Object sender, System.EventArgs e)
        {
            OK();
        }

        private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession);
            // Cancelling stops the form from switching to the context-help cursor after showing
            // the hint.
            e.Cancel = true;
        }

        #endregion
        #region Fields
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        #endregion
        private void OK()
		{
			HideForm();
		}
		
		private void HideForm()
		{
			// Pending control validation runs before the session hides the form.
			gF.ValidateControls(this);
			mSession.W.FormHide(this, meForm, true);
		}
	}
}
