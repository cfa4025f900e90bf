/*
 * Empty user control shown inside the main frame instead of as a window, driven by
 * uEmptyFrameChild. The constructor builds the controls, resolves texts and colours through
 * UIChanged and ColorsChanged in their first-time mode, and then calls mU.New2. Show passes both
 * this control and mU to ShowFrameChildForm. Through IwFrameChildHideable, the frame can later
 * call HideUserControl or Cancel, and both end in HideForm.
 */
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.GUI.Win.Frame;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.UI
{
	internal partial class wEmptyFrameChild : IwFrameChildHideable
	{
		private const nForm meForm = nForm.EmptyFrameChild;
		private uEmptyFrameChild mU;
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;

		internal wEmptyFrameChild(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uEmptyFrameChild(mSession);

			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			// start unskinnable controls

			mControlsV7 = new cControlsV7Win(this);


			// start normal controls
			UIChanged();
			ColorsChanged();

			mU.New2();
			mbInitializeDone = true;
		}

		internal void Show(uEmptyFrameChild.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);

			mSession.W.ShowFrameChildForm(meForm, this, mU, this);

		}

		public new Size Size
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

		public new Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}

			set
			{
				mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}
		/// <summary>
		/// Can be called again later with another veMode. It rereads mSession.mUI first, so the
		/// resources come from the session's current cUI.
		/// </summary>
		internal void UIChanged(cUI.nResolveMode veMode = cUI.nResolveMode.FirstTime)
		{
			mUI = mSession.mUI;
			mU.UIChanged2();

			cUIWin.Res(mSession, this, ToolTip1, meForm, veMode);
		}

		internal void ColorsChanged(cColors.nResolveMode veMode = cColors.nResolveMode.FirstTime)
		{
			mSession.W.ResolveColors(this, meForm, veMode);
		}

		public void FormShown()
		{

			cFormsWin.FormShown(this, meForm);
			mSession.SetHelpTopic(this, cHelp.nTopic.Frame);
		}

		public void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys are forwarded to the frame's logic, and the value GenKeyPress returns decides
			// whether WinForms treats the key as handled.
			e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar);
		}

		public void Form_KeyDown(object sender, KeyEventArgs e)
		{
		}

		public void Form_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void Form_Layout(object sender, LayoutEventArgs e)
		{
			// Layout events raised during construction are ignored until mbInitializeDone is true.
			if (mbInitializeDone)
			{
				gF.LayoutAffectsControl(e, this);
			}

		}

		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			e.Cancel = true;
		}

		public MenuStrip MainMenuStrip
		{
			get
			{
				// The control has no menu of its own.
				return null;
			}
		}


		public void HideUserControl()
		{
			HideForm();
		}

		public void Cancel(bool vbEndProgram = false)
		{
			HideForm();
		}


		private void HideForm()
		{
			// Unlike wEmpty, mU.EndShow runs here in HideForm, before the frame hides the control,
			// and not at the end of Show.
			mU.EndShow();
			mSession.W.FormHide(this, meForm);
		}
	}
}
