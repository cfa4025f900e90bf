/*
 * Lays out a fixed-size dialog centred on screen with no minimize or maximize box. It holds an
 * info label, four option check boxes (two start checked), a start button, two status labels and
 * four more buttons that start hidden. The constructor builds every control through
 * InitializeComponent, and Dispose releases the component container that owns the tooltip.
 */
using Microsoft.VisualBasic;

using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Tools.Homepage
{
	internal class wZDownload : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Label lblInfo;
		private Button cmdStart;
		private Label lblStatus;
		private Label lblFile;
		private CheckBox chkCompressAll;
		private CheckBox chkCompressCopyDate;
		private ToolTip ToolTip1;
		private CheckBox chkSetCollDate;
		private CheckBox chkCreatePreviewForAll;
		private Button cmdConvertPossSizes;

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
					// components is only created in InitializeComponent, so it stays null until
					// that has run.
					if (components != null)
					{
					// This also disposes ToolTip1, which was created inside components.
					components.Dispose();
					}
			}
			// Runs even when disposing is false, so the form still releases its window handle.
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private Button cmdTestDataPackExtractVT3;
		private Button cmdCreatePreviewVT2;
		private Button cmdCreatePreviewVT1;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblInfo = new System.Windows.Forms.Label();
			this.cmdStart = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblFile = new System.Windows.Forms.Label();
			this.chkCompressAll = new System.Windows.Forms.CheckBox();
			this.chkCompressCopyDate = new System.Windows.Forms.CheckBox();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.chkSetCollDate = new System.Windows.Forms.CheckBox();
			this.chkCreatePreviewForAll = new System.Windows.Forms.CheckBox();
			this.cmdConvertPossSizes = new System.Windows.Forms.Button();
			this.cmdTestDataPackExtractVT3 = new System.Windows.Forms.Button();
			this.cmdCreatePreviewVT2 = new System.Windows.Forms.Button();
			this.cmdCreatePreviewVT1 = new System.Windows.Forms.Button();
			this.SuspendLayout();

			//
			//lblInfo
			//
			this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblInfo.Location = new System.Drawing.Point(16, 16);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(752, 48);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "#";
			//
			//cmdStart
			//
			this.cmdStart.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cmdStart.Location = new System.Drawing.Point(16, 176);
			this.cmdStart.Name = "cmdStart";
			this.cmdStart.Size = new System.Drawing.Size(248, 24);
			this.cmdStart.TabIndex = 1;
			this.cmdStart.Text = "Download-Dateien und -Seiten erstellen§§§§";
			this.cmdStart.UseVisualStyleBackColor = true;
			//
			//lblStatus
			//
			this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblStatus.Location = new System.Drawing.Point(16, 216);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(752, 16);
			this.lblStatus.TabIndex = 2;
			this.lblStatus.Text = "Bereit.§§§§";
			//
			//lblFile
			//
			this.lblFile.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblFile.Location = new System.Drawing.Point(16, 232);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(752, 16);
			this.lblFile.TabIndex = 3;
			//
			//chkCompressAll
			//
			this.chkCompressAll.AutoSize = true;
			this.chkCompressAll.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkCompressAll.Location = new System.Drawing.Point(24, 112);
			this.chkCompressAll.Name = "chkCompressAll";
			this.chkCompressAll.Size = new System.Drawing.Size(194, 18);
			this.chkCompressAll.TabIndex = 4;
			this.chkCompressAll.Text = "Alle Dateien neu komprimieren§§§§";
			this.chkCompressAll.UseVisualStyleBackColor = true;
			//
			//chkCompressCopyDate
			//
			this.chkCompressCopyDate.AutoSize = true;
			this.chkCompressCopyDate.Checked = true;
			this.chkCompressCopyDate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCompressCopyDate.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkCompressCopyDate.Location = new System.Drawing.Point(24, 72);
			this.chkCompressCopyDate.Name = "chkCompressCopyDate";
			this.chkCompressCopyDate.Size = new System.Drawing.Size(267, 18);
			this.chkCompressCopyDate.TabIndex = 17;
			this.chkCompressCopyDate.Text = "Dateidatum in komprimierte Datei übernehmen§§§§";
			this.chkCompressCopyDate.UseVisualStyleBackColor = true;
			//
			//chkSetCollDate
			//
			this.chkSetCollDate.AutoSize = true;
			this.chkSetCollDate.Checked = true;
			this.chkSetCollDate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSetCollDate.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkSetCollDate.Location = new System.Drawing.Point(24, 92);
			this.chkSetCollDate.Name = "chkSetCollDate";
			this.chkSetCollDate.Size = new System.Drawing.Size(345, 18);
			this.chkSetCollDate.TabIndex = 18;
			this.chkSetCollDate.Text = "Sammlungen erhalten Datum der aktuellsten enthaltenen Datei§§§§";
			this.chkSetCollDate.UseVisualStyleBackColor = true;
			//
			//chkCreatePreviewForAll
			//
			this.chkCreatePreviewForAll.AutoSize = true;
			this.chkCreatePreviewForAll.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkCreatePreviewForAll.Location = new System.Drawing.Point(24, 132);
			this.chkCreatePreviewForAll.Name = "chkCreatePreviewForAll";
			this.chkCreatePreviewForAll.Size = new System.Drawing.Size(238, 18);
			this.chkCreatePreviewForAll.TabIndex = 19;
			this.chkCreatePreviewForAll.Text = "Vorschau für alle Dateien neu erstellen§§§§";
			this.chkCreatePreviewForAll.UseVisualStyleBackColor = true;
			//
			//cmdConvertPossSizes
			//
			this.cmdConvertPossSizes.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cmdConvertPossSizes.Location = new System.Drawing.Point(416, 104);
			this.cmdConvertPossSizes.Name = "cmdConvertPossSizes";
			this.cmdConvertPossSizes.Size = new System.Drawing.Size(232, 40);
			this.cmdConvertPossSizes.TabIndex = 20;
			this.cmdConvertPossSizes.Text = "Possible Sizes.txt: Download-Pfade aus Version 1 und 2 umwandeln§§§§";
			this.cmdConvertPossSizes.UseVisualStyleBackColor = true;
			this.cmdConvertPossSizes.Visible = false;
			//
			//cmdTestDataPackExtractVT3
			//
			this.cmdTestDataPackExtractVT3.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cmdTestDataPackExtractVT3.Location = new System.Drawing.Point(416, 72);
			this.cmdTestDataPackExtractVT3.Name = "cmdTestDataPackExtractVT3";
			this.cmdTestDataPackExtractVT3.Size = new System.Drawing.Size(232, 24);
			this.cmdTestDataPackExtractVT3.TabIndex = 21;
			this.cmdTestDataPackExtractVT3.Text = "clsDataPack.ExtractVT3 testen§§§§";
			this.cmdTestDataPackExtractVT3.UseVisualStyleBackColor = true;
			this.cmdTestDataPackExtractVT3.Visible = false;
			//
			//cmdCreatePreviewVT2
			//
			this.cmdCreatePreviewVT2.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cmdCreatePreviewVT2.Location = new System.Drawing.Point(416, 176);
			this.cmdCreatePreviewVT2.Name = "cmdCreatePreviewVT2";
			this.cmdCreatePreviewVT2.Size = new System.Drawing.Size(232, 24);
			this.cmdCreatePreviewVT2.TabIndex = 22;
			this.cmdCreatePreviewVT2.Text = "Vorschau-Seiten für Version 2 erstellen§§§§";
			this.cmdCreatePreviewVT2.UseVisualStyleBackColor = true;
			this.cmdCreatePreviewVT2.Visible = false;
			//
			//cmdCreatePreviewVT1
			//
			this.cmdCreatePreviewVT1.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cmdCreatePreviewVT1.Location = new System.Drawing.Point(416, 152);
			this.cmdCreatePreviewVT1.Name = "cmdCreatePreviewVT1";
			this.cmdCreatePreviewVT1.Size = new System.Drawing.Size(232, 24);
			this.cmdCreatePreviewVT1.TabIndex = 23;
			this.cmdCreatePreviewVT1.Text = "Vorschau-Seiten für Version 1 erstellen§§§§";
			this.cmdCreatePreviewVT1.UseVisualStyleBackColor = true;
			this.cmdCreatePreviewVT1.Visible = false;
			//
			//wZDownload
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(794, 288);
			this.Controls.Add(this.cmdCreatePreviewVT1);
			this.Controls.Add(this.cmdCreatePreviewVT2);
			this.Controls.Add(this.cmdTestDataPackExtractVT3);
			this.Controls.Add(this.cmdConvertPossSizes);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.cmdStart);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.chkCreatePreviewForAll);
			this.Controls.Add(this.chkSetCollDate);
			this.Controls.Add(this.chkCompressCopyDate);
			this.Controls.Add(this.chkCompressAll);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wZDownload";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public wZDownload()
		{
			// Every control field stays null until this call assigns it, so any code that touches
			// the controls has to run after it.
			InitializeComponent();
		}
	}
}
