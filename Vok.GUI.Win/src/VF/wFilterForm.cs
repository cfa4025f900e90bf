/*
 * A modal dialog that hosts the session's shared filter control, docked to fill the form. The
 * constructor runs designer setup, resolves colors, then adds that control. Shown notifies the
 * control and sets the help topic, and Escape presses are passed to it. The Size and ClientSize
 * setters go through a scaling helper that is told whether construction has finished.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.UI;
using Microsoft.VisualBasic.CompilerServices;

namespace Vok.GUI.Win.VF
{
	internal class wFilterForm : System.Windows.Forms.Form
	{

		private bool mbInitializeDone;

		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.FilterForm, false);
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
				// The last argument is true here because InitializeComponent sets AutoScaleMode to
				// Dpi before it assigns ClientSize.
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.FilterForm, AutoScaleMode == AutoScaleMode.Dpi);
				base.ClientSize = value;
			}
		}

		private cSessionWin mSession;

		private IContainer components;

		internal wFilterForm(cSessionWin vSession)
		{
			mSession = vSession;

			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);

			// Fügen Sie Initialisierungen nach dem InitializeComponent()-Aufruf hinzu.

			mSession.W.ResolveColors(this, nForm.FilterForm);
			// The filter control belongs to the session rather than this form, so it is added here
			// instead of being created in InitializeComponent.
			Controls.Add(mSession.W.WFilter_Modal);
			mSession.W.WFilter_Modal.Dock = DockStyle.Fill;

			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			// From this point on, Size and ClientSize changes reach the helper as
			// post-construction changes.
			mbInitializeDone = true;
		}

		private void Form_Activated(object sender, EventArgs e)
		{
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			mSession.W.WFilter_Modal.FormShown();
			mSession.SetHelpTopic(this, cHelp.nTopic.Filter);
		}
		
		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			// Cancelling keeps the form out of its built-in context-help mode after the hint is
			// shown.
			e.Cancel = true;
		}

		private void wFilterForm_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 27 is Escape. KeyPreview lets the form see it first, and it is forwarded
			// only while the filter control is still on this form.
			if (e.KeyChar == (char)27 && Controls.Contains(mSession.W.WFilter_Modal))
			{
				mSession.W.WFilter_Modal.Form_KeyPress(sender, e);
				e.Handled = true;
			}
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(681, 530);
			HelpButton = true;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "wFilterForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			Activated += new EventHandler(Form_Activated);
			Shown += new EventHandler(Form_Shown);
			HelpButtonClicked += new CancelEventHandler(Form_HelpButtonClicked);
			KeyPress += new KeyPressEventHandler(wFilterForm_KeyPress);
		}
	}
}
