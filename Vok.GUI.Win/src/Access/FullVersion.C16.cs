/*
 * Shows an advisory dialog whose texts and layout variant come from a uFullVersion object, while
 * the form itself only places controls and forwards clicks. The constructor wires resources,
 * colours and the two image buttons, then calls mU.New2. Show asks mU.PrepareShow for a text set,
 * fills the labels, hides optional ones with empty text and rearranges lblPar1 and the links panel
 * per text type before handing the form to the session for modal display. Link and button clicks
 * go to mU, and a user close is turned into a hide.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Info;
using Vok.Core.UI;
using static Vok.Core.cForms;

namespace Vok.GUI.Win.Access
{
	internal partial class wFullVersion : Form
	{
		
		private const nForm meForm = nForm.FullVersion;
		
		// Ex/Imp:
		// - AutoScaleMode property of form must be "Dpi" and of controls "Inherit" *)
		// Form-specific:
		// - Form is for: a) UserLevel Advisory, or b) NonUser-FullVersion Advisory, or c) User-FullVersion Advisory
		private uFullVersion mU;
		/// <summary>
		/// Starts from cMonoProblemWin.EarlyInitializeDone after InitializeComponent2 and becomes
		/// true at the end of the constructor. The Size and ClientSize setters pass it on, so
		/// sizing done while the designer code runs can be told apart from later sizing.
		/// </summary>
		private bool mbInitializeDone;
		
		// ============================================================
		// STANDARD FORM MEMBERS
		// ============================================================
		
		// SETUP
		private cSessionWin mSession;
		private cUI mUI;
		// UI
		private cControlsV7Win mControlsV7;
		private cImageButtonWin mImageButtonL3;
		private cImageButtonWin mImageButtonDict;
		
		internal wFullVersion(cSessionWin vSession)
		{
			
			this.mSession = vSession;
			this.mUI = mSession.mUI;
			mU = new uFullVersion(mSession);
			InitializeComponent();
			
			cMonoProblemWin.InitializeComponent2(this);
			this.mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			
			// UI & CC-MDL: Init Ctrls: 1/1
			mControlsV7 = new cControlsV7Win(this, cmdOK);
			cUIWin.Res(mSession, this, ToolTip1, nForm.FullVersion, "");
			
			mSession.W.ResolveColors(this, nForm.FullVersion);
			
			mImageButtonL3 = new cImageButtonWin(cmdUserLevel_3, null, ToolTip1, 
				cResources.nButton.V4_Frame_Button_UserLevel3, false);
			// Only LKG gets its own dictionary image. BrVR, VR and any unexpected publisher use
			// the default image, and the default branch reports the unexpected case first.
			switch ( gM.mAccess.Publisher )
			{
				case gM.nPublisher.LKG:
					mImageButtonDict = new cImageButtonWin(cmdDict, null, ToolTip1, 
						cResources.nButton.V4_Frame_Button_Dictionary_LKG, false);
					break;
					
				case gM.nPublisher.BrVR:
				case gM.nPublisher.VR:
					mImageButtonDict = new cImageButtonWin(cmdDict, null, ToolTip1, 
						cResources.nButton.V4_Frame_Button_Dictionary, false);
					break;
					
				default:
					gM.UnexpectedCase("");
					mImageButtonDict = new cImageButtonWin(cmdDict, null, ToolTip1, 
						cResources.nButton.V4_Frame_Button_Dictionary, false);
					break;
			}
			
			// UI & CC-MDL: Init Ctrls: 2/2
			cmdUserLevel_3.Enabled = true;
			cmdDict.Enabled = true;
			mU.New2();
			
			this.mbInitializeDone = true;
		}
		
		internal void Show(uFullVersion.cShowArgs vShowArgs)
		{
			// Par2, Wellerel and Par3 are hidden when their text has no content. The contact panel
			// is shown only when HasContactInfo is set, and it sits at the same designer location
			// as pnlLinks.
			uFullVersion.cText lShowTexts = mU.PrepareShow(vShowArgs);
			this.lblAddress.Text = lShowTexts.Address;
			this.lblPar1.Text = lShowTexts.Par1;
			this.lblFullVersion.Text = lShowTexts.FullVersion;
			this.lblPar2.Text = lShowTexts.Par2;
			this.lblPar2.Visible = gV.StrHasContent(lShowTexts.Par2);
			this.lblWellerel.Text = lShowTexts.Wellerel;
			this.lblWellerel.Visible = gV.StrHasContent(lShowTexts.Wellerel);
			this.lblPar3.Text = lShowTexts.Par3;
			this.lblPar3.Visible = gV.StrHasContent(lShowTexts.Par3);
			this.lblContactName.Text = lShowTexts.ContactName;
			this.lblContactTel.Text = lShowTexts.ContactTel;
			this.lblContactFax.Text = lShowTexts.ContactFax;
			this.lblContactEmail.Text = lShowTexts.ContactEmail;
			this.lblContactUrl.Text = lShowTexts.ContactUrl;
			this.pnlContact.Visible = lShowTexts.HasContactInfo;
			
			// Each type sets lblPar1's height first and then places pnlLinks below lblPar1's new
			// bottom. For example, a non-expired FullVersion gives lblPar1 a height of Pix(144)
			// from top 56, with the panel at that bottom plus Pix(24); an expired one uses
			// Pix(104) instead.
			switch ( lShowTexts.Type )
			{
				case uFullVersion.cText.nType.FullVersion:
					this.lblPar1.Height = cOS.Pix(lShowTexts.HasExpired ? 104 : 144);
					this.pnlLinks.Top = this.lblPar1.Bottom + cOS.Pix(24);
					this.lblPar2.Top = this.lblFullVersion.Bottom + cOS.Pix(32);
					this.pnlLinks.Visible = true;
					break;
					
				case uFullVersion.cText.nType.SpecOffer:
					this.lblPar1.Height = cOS.Pix(80);
					this.pnlLinks.Top = this.lblPar1.Bottom + cOS.Pix(16);
					this.pnlLinks.Visible = true;
					break;
					
				// pnlLinks keeps its designer state of Visible = false here, so only lblPar1 and
				// possibly the contact panel appear.
				case uFullVersion.cText.nType.SpecOffer_Limited:
					this.lblPar1.Height = cOS.Pix(120);
					break;
					// ~~> No pnlLinks
					
				case uFullVersion.cText.nType.Reduced:
					this.lblPar1.Height = cOS.Pix(lShowTexts.HasExpired ? 104 : 120);
					this.pnlLinks.Top = lblPar1.Bottom + cOS.Pix(16);
					this.lblPar2.Top = lblFullVersion.Bottom + cOS.Pix(24);
					this.lblWellerel.Top = lblPar2.Bottom + cOS.Pix(8);
					this.pnlLinks.Visible = true;
					break;
					
				case uFullVersion.cText.nType.Permanent:
					this.lblPar1.Height = cOS.Pix(128);
					this.pnlLinks.Top = lblPar1.Bottom;
					this.lblPar2.Top = lblFullVersion.Bottom + cOS.Pix(24);
					this.pnlLinks.Visible = true;
					break;
					
				case uFullVersion.cText.nType.Timetrial:
					this.lblPar1.Height = cOS.Pix(lShowTexts.HasExpired ? 104 : 128);
					this.pnlLinks.Top = lblPar1.Bottom + cOS.Pix(16);
					this.lblPar2.Top = lblFullVersion.Bottom + cOS.Pix(24);
					this.lblWellerel.Top = lblPar2.Bottom + cOS.Pix(8);
					this.pnlLinks.Visible = true;
					break;
					
				// lblFullVersion moves to the right edge of cmdUserLevel_3, and the button's top
				// is offset by half the height difference so it is centred on the label. cmdDict
				// is treated the same way against lblWellerel further down.
				case uFullVersion.cText.nType.UserLevel:
					this.lblPar1.Height = cOS.Pix(136);
					this.pnlLinks.Top = lblPar1.Bottom + cOS.Pix(4);
					this.lblFullVersion.Left = cmdUserLevel_3.Right;
					this.cmdUserLevel_3.Top = lblFullVersion.Top + 
						gV.HalfFloor(lblFullVersion.Height - cmdUserLevel_3.Height);
					this.cmdUserLevel_3.Visible = true;
					this.lblPar2.Top = lblFullVersion.Bottom + cOS.Pix(28); // Teaser
					// lblWellerel must be placed before cmdDict, whose top is centred on it, and
					// after lblPar2, whose bottom it follows.
					gF.SetBoundsLocation(this.lblWellerel, cmdDict.Right + cOS.Pix(12), lblPar2.Bottom + cOS.Pix(8)); // Comain 
					this.cmdDict.Top = lblWellerel.Top + 
						gV.HalfFloor(lblWellerel.Height - cmdDict.Height);
					this.cmdDict.Visible = true;
					this.pnlLinks.Visible = true;
					
					break;
					
				default:
					gM.UnexpectedCase("");
					break;
			}
			
			mSession.W.ShowModalForm(nForm.FullVersion, this);
			
			this.Icon = mSession.W.WFrame.Icon;
			cFormsWin.SetFrmTitle(this, nForm.FullVersion, gM.mInstallInfo.ProgramTitle(false,
				true, gM.mAccess, mUI));
			
			// Colors
			this.lblFullVersion.ForeColor = this.mSession.mColors.Col(cColors.nType.Url);
			this.lblWellerel.ForeColor = this.mSession.mColors.Col(cColors.nType.Url);
			this.lblContactEmail.ForeColor = this.mSession.mColors.Col(cColors.nType.Url);
			this.lblContactUrl.ForeColor = this.mSession.mColors.Col(cColors.nType.Url);
			
			// Hiding both image buttons and resetting both link labels to left Pix(48) undoes the
			// UserLevel placement, so a later Show with another type starts from the usual
			// positions.
			this.cmdUserLevel_3.Visible = false;
			this.cmdDict.Visible = false;
			
			// UI position
			this.lblFullVersion.Left = cOS.Pix(48);
			this.lblWellerel.Left = cOS.Pix(48);
			
		}
		
		/// <summary>
		/// Because of `new`, this setter runs only when the form is used through a wFullVersion
		/// reference; through a Form reference the base property is set directly. cFormsWin adjusts
		/// the auto-scale handling before the base size is assigned.
		/// </summary>
		new public Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				
				cFormsWin.SetAutoScaleModeOfSize(this, value, this.mbInitializeDone, nForm.FullVersion);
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
				
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, this.mbInitializeDone, nForm.FullVersion);
				base.ClientSize = value;
			}
		}
		
		private void Form_Activated(Object sender, System.EventArgs e)
		{
			// ----- FORM.EVENTS
			cFormsWin.FormActivated(this, nForm.FullVersion);
		}
		
		private void Form_Shown(Object sender, System.EventArgs e)
		{
			
			// ----- FORM.EVENTS
			cFormsWin.FormShown(this, nForm.FullVersion);
			
			gM.OS.CursorSetDefault();
			
			mSession.SetHelpTopic(this, cHelp.nTopic.Unknown);
			gF.SecureSetFocus(cmdOK);
		}
		
		/// <summary>
		/// Only closes started by the user are intercepted: controls are validated, the form is
		/// hidden through OK, and the close is cancelled so the form is not disposed. Other close
		/// reasons pass through unchanged.
		/// </summary>
		private void Form_FormClosing(Object sender, FormClosingEventArgs e)
		{
			if ( gF.UserIsClosing(e) )
			{
				gF.ValidateControls(this);
				OK();
				e.Cancel = true;
			}
		}
		
		/// <summary>
		/// Cancelling keeps WinForms from entering its own help mode after the session's hint has
		/// been shown.
		/// </summary>
		private void Form_HelpButtonClicked(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			e.Cancel = true;
		}
		
		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			OK();
		}
		
		private void lblFullVersion_Click(Object sender, System.EventArgs e)
		{
			mU.LblFullVersion_Click();
		}
		
		/// <summary>
		/// The user-level button does the same thing as clicking the full-version label.
		/// </summary>
		private void cmdUserLevel3_Click(Object sender, System.EventArgs e)
		{
			mU.LblFullVersion_Click();
		}
		
		private void lblWellerel_Click(Object sender, System.EventArgs e)
		{
			mU.LblWellerel_Click();
		}
		
		/// <summary>
		/// The dictionary button does the same thing as clicking the Wellerel label.
		/// </summary>
		private void cmdDict_Click(Object sender, System.EventArgs e)
		{
			mU.LblWellerel_Click();
		}
		
		private void lblContactEmail_Click(Object sender, System.EventArgs e)
		{
			mU.LblContactEmail_Click();
		}
		
		private void lblContactUrl_Click(Object sender, System.EventArgs e)
		{
			mU.LblContactUrl_Click();
		}
		
		/// <summary>
		/// The designer wires this handler to only the link-style labels, so the cast to Label
		/// holds. Leaving the label restores the normal URL colour that Show applies.
		/// </summary>
		private void lblMISC_MouseEnter(Object sender, System.EventArgs e)
		{
			((Label)sender).ForeColor = this.mSession.mColors.Col(cColors.nType.UrlMouseOver);
		}
		
		private void lblMISC_MouseLeave(Object sender, System.EventArgs e)
		{
			((Label)sender).ForeColor = this.mSession.mColors.Col(cColors.nType.Url);
		}
		
		public void HideForm()
		{
			
			mSession.W.FormHide(this, nForm.FullVersion, false);
			
		}
		
		private void OK()
		{
			// Also called on Esc or when srf [x] pressed
			
			HideForm();
			
		}
		
	}
}
