/*
 * Binds a set of WinForms controls for picture output to the cSmartMobilePicUI base, which drives
 * them through the overridden members. The constructor stores the controls, wraps the duration
 * text box in a numeric helper, and forwards checkbox, combo and button events to delegates
 * supplied by the caller. Control visibility follows the picture checkbox, and the duration
 * controls also depend on the flag passed to ShowControls.
 */
using System.Windows.Forms;

using Vok.Core.Export.Video;

namespace Vok.GUI.Win.Export.Video
{
	class cSmartMobilePicWin : cSmartMobilePicUI
	{
		private readonly CheckBox mchkPic;
		private readonly ComboBox mcboCont;
		private readonly Label mlblOutSimpleCapt;
		private readonly Label mlblOutSimple;
		private readonly Button mcmdOutSimple;
		private readonly Label mlblDurationCapt;
		private readonly TextBox mtxtDuration;
		private readonly Label mlblDurationUnit;

		private readonly Vok.Core.UI.cTxtNum mTxtDurationNum;

		internal cSmartMobilePicWin(CheckBox vchkPic,
			ComboBox vcboCont, Label vlblOutSimpleCapt, Label vlblOutSimple, Button vcmdOutSimple,
			Label vlblDurationCapt, TextBox vtxtDuration, Label vlblDurationUnit,
			ChkPic_CheckedChanged vdelChkPic_CheckedChanged, CboCont_SelectedIndexChanged vdelCboCont_SelectedIndexChanged, CmdOutSimple vdelCmdOutSimple = null)
		{
			mchkPic   = vchkPic;
			mcboCont = vcboCont;
			mlblOutSimpleCapt = vlblOutSimpleCapt;
			mlblOutSimple     = vlblOutSimple;
			mcmdOutSimple     = vcmdOutSimple;
			mlblDurationCapt = vlblDurationCapt;
			mtxtDuration = vtxtDuration;
			mlblDurationUnit = vlblDurationUnit;

			// TxtDurationValue reads and writes through this helper rather than through the text
			// box's raw text.
			mTxtDurationNum = new cTxtNumWin(vtxtDuration, true, true, true, 0.2, 300d, 1d, 10d, 4d);

			mchkPic.CheckedChanged += delegate
			{
				vdelChkPic_CheckedChanged();
			};
			mcboCont.SelectedIndexChanged += delegate
			{
				// Combo selection changes are swallowed, not forwarded, while the
				// mbCboContBlockEvents flag is set.
				if (!mbCboContBlockEvents)
					vdelCboCont_SelectedIndexChanged();
			};
			// The click handler is attached only when a delegate was given, so without one the
			// button does nothing. The delegate receives this instance.
			if (vdelCmdOutSimple != null)
				mcmdOutSimple.Click += delegate { vdelCmdOutSimple(this); };
		}

		protected override bool ChkPicChecked
		{
			get { return mchkPic.Checked; }
			set { mchkPic.Checked = value; }
		}

		protected override void CboContFill(string[] vsItems)
		{
			mcboCont.Items.Clear();
			mcboCont.Items.AddRange(vsItems);
		}
		protected override int CboContSelectedIndex
		{
			get { return mcboCont.SelectedIndex; }
			set { gF.SetCbo(mcboCont, value); }
		}
		protected override string CboContText
		{
			get { return mcboCont.Text; }
		}

		public override string LblOutSimpleText { set { mlblOutSimple.Text = value; } }

		protected override string LblDurationCaptText { set { mlblDurationCapt.Text = value; } }

		protected override float TxtDurationValue
		{
			get { return mTxtDurationNum.SngValue; }
			set { mTxtDurationNum.SngValue = value; }
		}
		public override int TxtDurationBottom
		{
			get
			{
				// Returns -1 whenever the picture checkbox is cleared, which is also when
				// ShowControls hides the duration box.
				if (!mchkPic.Checked)
					return -1;
				return mtxtDuration.Bottom;
			}
		}

		public override void ShowControls(bool vbShowDurationControls)
		{
			bool bShow = mchkPic.Checked;

			mcboCont.Visible = bShow;

			mlblOutSimpleCapt.Visible = bShow;
			mlblOutSimple.Visible = bShow;
			mcmdOutSimple.Visible = bShow;

			// Duration controls need both conditions. For example, with the box checked and a
			// false argument, the combo and output controls show while the duration controls stay
			// hidden.
			mlblDurationCapt.Visible = bShow && vbShowDurationControls;
			mtxtDuration.Visible = bShow && vbShowDurationControls;
			mlblDurationUnit.Visible = bShow && vbShowDurationControls;
		}
	}
}
