/*
 * Binds the platform-neutral date field cTxtDate to a WinForms TextBox. The constructor optionally
 * hooks the box's Enter, KeyDown and Validating events to the base-class logic, then sets
 * DateValue to the default. Text reads and writes the box directly.
 */
using System;
using System.Windows.Forms;
using Vok.Core.UI;

namespace Vok.GUI.Win
	{
	internal class cTxtDateWin : cTxtDate
		{
		TextBox mtxt;

		internal cTxtDateWin(TextBox vctr, bool vbHandleEnter, bool vbHandleKeyDown, bool vbHandleValidating, DateTime vtMinValue, DateTime vtMaxValue, int viSmallStep, int viLargeStep, DateTime vtDefaultValue, bool vbDateWithoutTime, string vsPrefix ="", string vsSuffix = "")
			: base(vtMinValue, vtMaxValue, viSmallStep, viLargeStep, vtDefaultValue, vbDateWithoutTime, vsPrefix, vsSuffix)
			{
			mtxt = vctr;

			if (vbHandleEnter)
				mtxt.Enter += new System.EventHandler((object sender, System.EventArgs e) => { Enter(); });
			
			if (vbHandleKeyDown)
				mtxt.KeyDown += new KeyEventHandler(KeyDown);

			if (vbHandleValidating)
				mtxt.Validating += new System.ComponentModel.CancelEventHandler((object sender, System.ComponentModel.CancelEventArgs e) => { Validating(); });

			DateValue = mtDefaultValue;

			}

		/// <summary>
		/// Selects the whole text on focus so typing replaces it. Any exception from SelectAll is
		/// swallowed.
		/// </summary>
		protected override void Enter()
			{
			try
				{
				mtxt.SelectAll();
				}
			catch //cannot be tested - no problem
				{
				}
			}

		private void Txt_Enter(object sender, System.EventArgs e)
			{
			Enter();
			}


		/// <summary>
		/// e.Handled takes the base result, so keys the field consumes are marked handled for the
		/// TextBox.
		/// </summary>
		public void KeyDown(object sender, KeyEventArgs e)
			{
			e.Handled = KeyDown(GetKey(e));
			}

		/// <summary>
		/// Reuses the numeric field's mapping: Up/Down give small steps, PageUp/PageDown large
		/// steps, and Ctrl+Home/End the minimum and maximum.
		/// </summary>
		public static cTxtBase.nKey GetKey(KeyEventArgs e)
			{
			return cTxtNumWin.GetKey( e);
			}

		protected override string Text
			{
			get
				{
				return mtxt.Text;
				}
			set
				{
				mtxt.Text = value;
				}
			}

		private void Txt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
			{
			Validating();
			}

		}
	}
