using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.GUI.Win.Frame;
using System.ComponentModel;
using System.Windows.Forms;

namespace Vok.GUI.Win.UI
{
	internal partial class wEmptyFrameChild : UserControl, IwFrameChildHideable
	{
		// UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolTip1 = new ToolTip(components);
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			AutoScaleMode = AutoScaleMode.Dpi;
			Name = "wEmptyFrameChild";
			Size = new System.Drawing.Size(840, 691);
			ResumeLayout(false);
			KeyPress += new KeyPressEventHandler(Form_KeyPress);
			KeyDown += new KeyEventHandler(Form_KeyDown);
			KeyUp += new KeyEventHandler(Form_KeyUp);
			Layout += new LayoutEventHandler(Form_Layout);
		}

		private IContainer components;
		private ToolTip ToolTip1;
	}
}
