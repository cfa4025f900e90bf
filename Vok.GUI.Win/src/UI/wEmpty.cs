/*
 * Modal dialog with only an OK and a Cancel button, whose logic lives in uEmpty. The constructor
 * builds the controls, applies resources and colours, and then calls mU.New2. Show wraps the modal
 * display between mU.PrepareShow and mU.EndShow. OK, Cancel, Escape and the window's close box all
 * end in HideForm, which hands the form to mSession.W.FormHide instead of closing it.
 */
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.UI
{
	internal partial class wEmpty
	{
		private const nForm meForm = nForm.Empty;
		private uEmpty mU;
		/// <summary>
		/// Starts with the early value from cMonoProblemWin and becomes true at the end of the
		/// constructor. The Size and ClientSize setters pass it on, so resizing during setup can be
		/// treated apart.
		/// </summary>
		private bool mbInitializeDone;

		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;

		internal wEmpty(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uEmpty(mSession);

			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			// start unskinnable controls

			mControlsV7 = new cControlsV7Win(this, cmdOK);


			// start normal controls
			cUIWin.Res(mSession, this, ToolTip1, meForm, cUI.NoRes(""));
			mSession.W.ResolveColors(this, meForm);

			mU.New2();
			mbInitializeDone = true;
		}

		internal void Show(uEmpty.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);

			// mU.EndShow runs only once ShowModalForm returns.
			mSession.W.ShowModalForm(meForm, this);

			mU.EndShow();
		}

		public new Size Size
		{
			get
			{
				return base.Size;
			}

			set
			{
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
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
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}


		private void Form_Activated(object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.Unknown);
		}

		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is set in the designer, so Escape reaches the form before the focused
			// button. It counts as Cancel only while cmdCancel is clickable.
			if (e.KeyChar == (char)Keys.Escape)
			{
				if (gF.IsClickable(cmdCancel))
				{ Cancel(); e.Handled = true; }
			}
		}

		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			e.Cancel = true;
		}

		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (gF.UserIsClosing(e))
			{
				if (gF.IsClickable(cmdCancel)) { Cancel(); }
				else
				{ HideForm(); }
				// Cancelling the event keeps the form alive after a user close; it is only hidden,
				// through Cancel or HideForm.
				e.Cancel = true;
			}
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			Cancel();
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			OK();
		}

		private void Cancel()
		{
			HideForm();
		}

		private void OK()
		{
			HideForm();
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}
	}
}
