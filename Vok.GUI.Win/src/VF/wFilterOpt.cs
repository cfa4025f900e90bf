/*
 * Modal dialog that edits the chapter-selection display options kept in
 * mSession.mWinOpt.mFilterOpt. The constructor fills every combo box from '#'-separated resource
 * lists and then calls mU.New2. Show lets mU prepare with the caller's arguments, copies the
 * stored options into the controls through FromWinOpt, and then opens the form modally. OK writes
 * the controls back through ToWinOpt and hides the form. Cancel and Escape only hide it, so the
 * stored options stay as they were. The colour-scale preview is painted from the scroll bar's
 * current value.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Microsoft.VisualBasic;

namespace Vok.GUI.Win.VF
{
	internal partial class wFilterOpt : Form
	{
		
		
		/// <summary>
		/// Form identifier handed to every session and form helper call made by this dialog.
		/// </summary>
		private const Vok.Core.cForms.nForm meForm = Core.cForms.nForm.FilterOpt;
		private Vok.Core.VF.uFilterOpt mU;
		/// <summary>
		/// Stays false while InitializeComponent runs, so the designer's initial scroll-bar value
		/// does not trigger a repaint. It also tells the size setters whether construction is still
		/// in progress.
		/// </summary>
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private Vok.Core.cUI mUI;
		private cControlsV7Win mControlsV7;
		
		internal wFilterOpt(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new Vok.Core.VF.uFilterOpt(mSession);
			
			//Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
			
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			
			// Built with no parent and an empty button array.
			mControlsV7 = new cControlsV7Win(this, null, new Button[0]);
			
			
			cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(1644, "Optionen für die Kapitelauswahl"));
			mSession.W.ResolveColors(this, meForm);
			
			// The first column offers two choices and the other five offer four. ToWinOpt casts
			// each SelectedIndex straight to nStatColType, so the list order must match that enum.
			gF.CboFill(cboStats_0, mUI.Res(1645, "Nicht anzeigen#Anzeigen"));
			string sNoView = mUI.Res(1646, "Nicht anzeigen#Als Zahl anzeigen#Als Farbe anzeigen#Als Zahl und Farbe anzeigen");
			gF.CboFill(cboStats_1, sNoView);
			gF.CboFill(cboStats_2, sNoView);
			gF.CboFill(cboStats_3, sNoView);
			gF.CboFill(cboStats_4, sNoView);
			gF.CboFill(cboStats_5, sNoView);
			gF.CboFill(cboPreFilter, mUI.Res(1647, "Grob einstellbar (Auswahlliste)#Genau einstellbar (Zahlen)"));
			gF.CboFill(cboTocStyleSizeAdd, mUI.Res(1648, "Kleine Schrift#Große Schrift"), 0);
			
			mU.New2();
			
			mbInitializeDone = true;
		}
		/// <summary>
		/// mU is prepared first, then the controls are loaded from the stored options, and only
		/// then is the form shown modally.
		/// </summary>
		internal void Show(Vok.Core.VF.uFilterOpt.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			
			FromWinOpt(mSession.mWinOpt.mFilterOpt);
			mSession.W.ShowModalForm(meForm, this);
		}
		
		
		
		
		/// <summary>
		/// The setter lets cFormsWin adjust the auto-scale mode before the base size is applied.
		/// </summary>
		public Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
				base.Size = value;
			} // Size
		}
		
		public Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
				base.ClientSize = value;
			} // ClientSize
		}
		
		private void Form_Activated(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}
		
		private void Form_Shown(Object eventSender, System.EventArgs eventArgs)
		{
			cFormsWin.FormShown(this, meForm);
			
			Core.gM.OS.CursorSetDefault();
			
			mSession.SetHelpTopic(this, Core.Info.cHelp.nTopic.FilterSettings);
		}
		
		/// <summary>
		/// The scroll bar runs from 0 to 10 (Maximum 10, LargeChange 1), and that value is passed
		/// through to PaintColorScale.
		/// </summary>
		private void picColSc_Paint(Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			mSession.mTocStyles.PaintColorScale(e.Graphics, picColSc.ClientSize, hscColorScale.Value, mSession.mColors);
		}
		
		
		/// <summary>
		/// Writes straight into the session's shared options object before hiding, so callers see
		/// the new values once the modal call returns.
		/// </summary>
		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			ToWinOpt(mSession.mWinOpt.mFilterOpt);
			
			HideForm();
		}
		
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			Cancel();
		}
		
		/// <summary>
		/// Setting Cancel stops the form's built-in context-help mode, so only the session hint is
		/// shown.
		/// </summary>
		private void Form_HelpButtonClicked(Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			mSession.mHelp.ShowHint(mSession, false);
			eventArgs.Cancel = true;
		}
		
		/// <summary>
		/// The guard skips the repaint while the constructor is still running.
		/// </summary>
		private void hscColorScale_ValueChanged(Object eventSender, System.EventArgs eventArgs)
		{
			if (mbInitializeDone)
			{
				picColSc.Invalidate();
			}
		}
		
		/// <summary>
		/// 27 is the Escape character. The designer sets KeyPreview, so the form gets the key
		/// before the focused control does.
		/// </summary>
		private void Form_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (eventArgs.KeyChar == 27)
			{ //ESC
				Cancel();
				eventArgs.Handled = true;
			}
		}
		
		/// <summary>
		/// Each combo index equals the enum value stored for that column.
		/// </summary>
		private void FromWinOpt(Vok.Core.Settings.cWinOptFilterOpt vOpt)
		{
			gF.SetCbo(cboStats_0, (int) (vOpt.meStatColType[0]));
			gF.SetCbo(cboStats_1, (int) (vOpt.meStatColType[1]));
			gF.SetCbo(cboStats_2, (int) (vOpt.meStatColType[2]));
			gF.SetCbo(cboStats_3, (int) (vOpt.meStatColType[3]));
			gF.SetCbo(cboStats_4, (int) (vOpt.meStatColType[4]));
			gF.SetCbo(cboStats_5, (int) (vOpt.meStatColType[5]));
			chkShowBookmarks.Checked = vOpt.mbShowBookmarksAlways;
			chkStatsLeft.Checked = vOpt.mbStatsLeft;
			chkValFromLearned.Checked = vOpt.mbValFromLearned;
			chkChapUnderline.Checked = vOpt.mbChapUnderline;
			chkShowID.Checked = vOpt.mbShowId;
			gF.SetCbo(cboPreFilter, vOpt.miPreFilter);
			gF.SetCbo(cboTocStyleSizeAdd, vOpt.mhTocStyleSizeAdd);
			gF.SetHsc(hscColorScale, vOpt.mhColorScale);
			
			//vorher Values hscColorScale setzen!
			picColSc.Invalidate();
		} // FromWinOpt
		
		/// <summary>
		/// Every control maps one to one back onto the options object. The two short fields take
		/// the index or scroll value unchanged, for example a scroll value of 7 is stored as 7.
		/// </summary>
		private void ToWinOpt(Vok.Core.Settings.cWinOptFilterOpt vOpt)
		{
			vOpt.meStatColType[0] = (Vok.Core.VF.cToc.nStatColType) (cboStats_0.SelectedIndex);
			vOpt.meStatColType[1] = (Vok.Core.VF.cToc.nStatColType) (cboStats_1.SelectedIndex);
			vOpt.meStatColType[2] = (Vok.Core.VF.cToc.nStatColType) (cboStats_2.SelectedIndex);
			vOpt.meStatColType[3] = (Vok.Core.VF.cToc.nStatColType) (cboStats_3.SelectedIndex);
			vOpt.meStatColType[4] = (Vok.Core.VF.cToc.nStatColType) (cboStats_4.SelectedIndex);
			vOpt.meStatColType[5] = (Vok.Core.VF.cToc.nStatColType) (cboStats_5.SelectedIndex);
			vOpt.mbShowBookmarksAlways = chkShowBookmarks.Checked;
			vOpt.mbStatsLeft = chkStatsLeft.Checked;
			vOpt.mbValFromLearned = chkValFromLearned.Checked;
			vOpt.mbChapUnderline = chkChapUnderline.Checked;
			vOpt.mbShowId = chkShowID.Checked;
			vOpt.miPreFilter = cboPreFilter.SelectedIndex;
			vOpt.mhTocStyleSizeAdd = (short) (cboTocStyleSizeAdd.SelectedIndex);
			vOpt.mhColorScale = (short) (hscColorScale.Value);
		} // ToWinOpt
		
		
		
		
		/// <summary>
		/// Nothing is written back, so any edits are dropped, and the next Show reloads the
		/// controls from the stored options.
		/// </summary>
		private void Cancel()
		{
			HideForm();
		}
		
		private void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}
	} // wFilterOpt
}
