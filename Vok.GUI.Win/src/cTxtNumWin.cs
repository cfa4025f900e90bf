/*
 * Binds the platform-neutral number field cTxtNum to a WinForms control, which may be a TextBox or
 * a NumericUpDown. Four constructors cover int or double ranges, with or without a Validated
 * callback, and those taking a callback always hook Validating. Each constructor calls
 * InitControl. InitControl stores the control, notes whether it is a NumericUpDown, attaches the
 * requested event handlers and sets DblValue to the default. GetKey is the key mapping that
 * cTxtDateWin also uses.
 */
using System;
using Vok.Core.UI;
using System.Windows.Forms;
using Vok.Core;

namespace Vok.GUI.Win
	{
	internal class cTxtNumWin : cTxtNum
		{
		Control mctr;
		private bool mbSupportsDecimalValue;


		internal cTxtNumWin(Control vctr, bool vbHandleEnter, bool vbHandleKeyDown, bool vbHandleValidating, int viMinValue, int viMaxValue, int viSmallStep, int viLargeStep, int viDefaultValue, bool vbIsFontSize = false, string vsPrefix = "", string vsSuffix = "")
			: base(viMinValue, viMaxValue, viSmallStep, viLargeStep, viDefaultValue, vbIsFontSize, vsPrefix, vsSuffix, null)
			{
			InitControl(vctr, vbHandleEnter, vbHandleKeyDown, vbHandleValidating);
			}

		internal cTxtNumWin(Control vctr, bool vbHandleEnter, bool vbHandleKeyDown, bool vbHandleValidating, double vdMinValue, double vdMaxValue, double vdSmallStep, double vdLargeStep, double vdDefaultValue, bool vbIsFontSize = false, string vsPrefix = "", string vsSuffix = "", bool vbFormatNumber = false, int viNumDigitsAfterDecimal = -1, bool vbGroupDigits = false)
			: base(vdMinValue, vdMaxValue, vdSmallStep, vdLargeStep, vdDefaultValue, vbIsFontSize, vsPrefix, vsSuffix, null, vbFormatNumber, viNumDigitsAfterDecimal, vbGroupDigits)
			{
			InitControl(vctr, vbHandleEnter, vbHandleKeyDown, vbHandleValidating);
			}

		internal cTxtNumWin(Control vctr, bool vbHandleEnter, bool vbHandleKeyDown, cTxtBase.Validated vdelValidated, int viMinValue, int viMaxValue, int viSmallStep, int viLargeStep, int viDefaultValue, bool vbIsFontSize = false, string vsPrefix = "", string vsSuffix = "")
			: base(viMinValue, viMaxValue, viSmallStep, viLargeStep, viDefaultValue, vbIsFontSize, vsPrefix, vsSuffix, vdelValidated)
			{
			InitControl(vctr, vbHandleEnter, vbHandleKeyDown, true);
			}

		internal cTxtNumWin(Control vctr, bool vbHandleEnter, bool vbHandleKeyDown, cTxtBase.Validated vdelValidated, double vdMinValue, double vdMaxValue, double vdSmallStep, double vdLargeStep, double vdDefaultValue, bool vbIsFontSize = false, string vsPrefix = "", string vsSuffix = "", bool vbFormatNumber= false, int viNumDigitsAfterDecimal= -1, bool vbGroupDigits = false)
			: base(vdMinValue, vdMaxValue, vdSmallStep, vdLargeStep, vdDefaultValue, vbIsFontSize, vsPrefix, vsSuffix, vdelValidated, vbFormatNumber, viNumDigitsAfterDecimal, vbGroupDigits)
			{
			InitControl(vctr, vbHandleEnter, vbHandleKeyDown, true);
			}

		void InitControl(Control vctr, bool vbHandleEnter, bool vbHandleKeyDown, bool vbHandleValidating)
			{

			mctr = vctr;

			// Only a NumericUpDown has a decimal Value. SupportsDecimalValue reports this flag,
			// because the DecimalValue casts throw for any other control.
			mbSupportsDecimalValue = mctr is NumericUpDown;
			if (vbHandleEnter)
				mctr.Enter += new System.EventHandler((object sender, System.EventArgs e) => { Enter(); });

			if (vbHandleKeyDown)
				mctr.KeyDown += new KeyEventHandler(KeyDown);

			if (vbHandleValidating)
				mctr.Validating += new System.ComponentModel.CancelEventHandler((object sender, System.ComponentModel.CancelEventArgs e) => { Validating(); });

			// Runs last, once mctr and mbSupportsDecimalValue are in place.
			DblValue = mdDefaultValue;
			}

		/// <summary>
		/// A TextBoxBase selects all its text. An UpDownBase selects from 0 for int.MaxValue
		/// characters, which covers the whole text. Other control types get no selection.
		/// </summary>
		protected override void Enter()
			{
			try
				{
				if (mctr is System.Windows.Forms.TextBoxBase)
					(((System.Windows.Forms.TextBoxBase)mctr)).SelectAll();
				else if (mctr is System.Windows.Forms.UpDownBase)
					((System.Windows.Forms.UpDownBase)mctr).Select(0, int.MaxValue);
				}
			catch //cannot be tested - no problem
				{
				}
			}

		private void Ctr_Enter(object sender, System.EventArgs e)
			{
			Enter();
			}

		/// <summary>
		/// Compares the control text before and after KeyDown, returning true only when the key
		/// changed the displayed text.
		/// </summary>
		public bool KeyDownChange(object sender, KeyEventArgs e)
			{
			string oldText = mctr.Text;
			KeyDown(sender, e);
			return mctr.Text != oldText;
			}

		public void KeyDown(object sender, KeyEventArgs e)
			{
			e.Handled = KeyDown(GetKey(e));
			}

		/// <summary>
		/// Shift or Alt yields None. With Control, End and Home map to MaxValue and MinValue.
		/// Without Control, PageUp/PageDown map to large steps and Up/Down to small steps. Every
		/// other key ends in None.
		/// </summary>
		public static nKey GetKey(KeyEventArgs e)
			{
			if (e.Shift || e.Alt) return nKey.None;

			if (e.Control)
				{
				switch (e.KeyCode)
					{

					case Keys.End: return nKey.MaxValue;
					case Keys.Home: return nKey.MinValue;
					// Other Control keys break out and reach the final None.
					default:
						{
						}
						break;
					}
				}
			else
				{
				switch (e.KeyCode)
					{

					case Keys.PageUp: return nKey.AddLargeStep;
					case Keys.PageDown: return nKey.SubLargeStep;

					case Keys.Up: return nKey.AddSmallStep;
					case Keys.Down: return nKey.SubSmallStep;
					}
				}
			return nKey.None;
			}

		protected override bool SupportsDecimalValue { get { return mbSupportsDecimalValue; } }

		/// <summary>
		/// Valid only when mctr is a NumericUpDown, otherwise the cast throws InvalidCastException.
		/// Setting a value outside the control's Minimum to Maximum range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		protected override decimal DecimalValue
			{
			get
				{
				return ((NumericUpDown)mctr).Value;
				}
			set
				{
				((NumericUpDown)mctr).Value = value;
				}
			}


		protected override string Text
			{
			get
				{
				return mctr.Text;
				}
			set
				{
				mctr.Text = value;
				}
			}


		private void Ctr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
			{
			Validating();
			}
		}
	}
