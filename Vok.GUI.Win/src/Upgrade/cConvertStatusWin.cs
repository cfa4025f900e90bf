using Vok.Core.UI;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Compression;
using Microsoft.VisualBasic;
using Vok.Core;
using Vok.GUI;
using Vok.GUI.Win;

using Vok.Core.Upgrade;

namespace Vok.GUI.Win.Upgrade
{
/// <summary>
/// Windows Forms side of the import status display: the label shows the status text, and the
/// picture box hosts the progress bar created for the base class.
/// </summary>
internal class cConvertStatusWin : cConvertStatusUI
{
	Label mlblStatus;
	PictureBox mpicProgress;

	internal cConvertStatusWin(Label vlblStatus, PictureBox vpicProgress, ToolTip vToolTip, cColors vColors) : base(new cProgressWin(vpicProgress, true, vToolTip, vColors.Col(cColors.nType.SystemHighlight), true, false))
	{
		mlblStatus = vlblStatus;
		mpicProgress = vpicProgress;
	}

	public override bool LabelVisible {
	set {
		mlblStatus.Visible = value;
	}
	}

	protected override string LabelText {
	set {
		mlblStatus.Text = value;
	}
	}

	protected override void LabelRefresh()
	{
		// Refresh repaints at once, so new status text shows even while the calling thread is
		// still busy importing.
		mlblStatus.Refresh();
	}

	protected override bool PicVisible {
	set {
		mpicProgress.Visible = value;
	}
	}
}
}
