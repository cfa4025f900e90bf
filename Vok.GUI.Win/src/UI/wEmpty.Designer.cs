using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.UI;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.UI
{
	internal partial class wEmpty : Form
	{
		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
					components.Dispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		// Required by the Windows Form Designer

		private IContainer components;
		private ToolTip ToolTip1;
		private Button cmdCancel;
		private Button cmdOK;
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new Container();
			ToolTip1 = new ToolTip(components);
			cmdCancel = new Button();
			cmdOK = new Button();
			SuspendLayout();
			cmdCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			cmdCancel.BackColor = SystemColors.Highlight;
			cmdCancel.Cursor = Cursors.Default;
			cmdCancel.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			cmdCancel.ForeColor = SystemColors.HighlightText;
			cmdCancel.Location = new Point(674, 494);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = RightToLeft.No;
			cmdCancel.Size = new Size(96, 25);
			cmdCancel.TabIndex = 18;
			cmdCancel.Text = "&Abbrechen§07083§";
			cmdCancel.UseVisualStyleBackColor = false;
			cmdOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			cmdOK.BackColor = SystemColors.Highlight;
			cmdOK.Cursor = Cursors.Default;
			cmdOK.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			cmdOK.ForeColor = SystemColors.HighlightText;
			cmdOK.Location = new Point(570, 494);
			cmdOK.Name = "cmdOK";
			cmdOK.RightToLeft = RightToLeft.No;
			cmdOK.Size = new Size(96, 25);
			cmdOK.TabIndex = 19;
			cmdOK.Text = "&OK§07084§";
			cmdOK.UseVisualStyleBackColor = false;
			AutoScaleDimensions = new SizeF(96.0f, 96.0f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = SystemColors.Highlight;
			ClientSize = new Size(794, 540);
			Controls.Add(cmdCancel);
			Controls.Add(cmdOK);
			ForeColor = SystemColors.HighlightText;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			HelpButton = true;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "wEmpty";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			Activated += new EventHandler(Form_Activated);
			Shown += new EventHandler(Form_Shown);
			KeyPress += new KeyPressEventHandler(Form_KeyPress);
			HelpButtonClicked += new CancelEventHandler(Form_HelpButtonClicked);
			FormClosing += new FormClosingEventHandler(Form_FormClosing);
			cmdCancel.Click += new EventHandler(cmdCancel_Click);
			cmdOK.Click += new EventHandler(cmdOK_Click);
		}
	}
}
