#pragma warning disable CS0108

namespace Vok.GUI.Win.VF
{

internal partial class wVFileSelect : global::System.Windows.Forms.Form
{
    
#region Windows Form Designer generated code

	[global::System.Diagnostics.DebuggerNonUserCode()]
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
	
	
	  private global::System.ComponentModel.IContainer components;
		private global::System.Windows.Forms.ToolTip ToolTip1;
		private global::System.Windows.Forms.Button cmdCancel;
		private global::System.Windows.Forms.Button cmdExistingFile;
		private global::System.Windows.Forms.Label lblInfo;
		private global::System.Windows.Forms.ListBox lstVFile;
		private global::System.Windows.Forms.ComboBox cboFolder;
		private global::System.Windows.Forms.Label lblFolder;
		private global::System.Windows.Forms.Label lblExistingVFile;
		private global::System.Windows.Forms.Button cmdNewVFile;
		private global::System.Windows.Forms.Label lblVFile;
		private global::System.Windows.Forms.Label lblTitle;
		private global::System.Windows.Forms.Label lblNewVFile;
  
	
	//HINT: Ist zur Designer-Unterstützung notwendig.
	//Kann mit Windows Form Designer verändert werden.
	//Mit Code-Editor nur verändern, wenn Windows Form Designer nicht unterstützt wird (oder DoNotInitializeComponents mitverwenden)!
	[global::System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
{
		this.components = new System.ComponentModel.Container();
		this.ToolTip1 = new System.Windows.Forms.ToolTip(components);
		cmdCancel = new System.Windows.Forms.Button();
		cmdCancel.Click += cmdCancel_Click;
		cmdExistingFile = new System.Windows.Forms.Button();
		cmdExistingFile.Click += cmdExistingFile_Click;
		lblInfo = new System.Windows.Forms.Label();
		lstVFile = new System.Windows.Forms.ListBox();
		lstVFile.SelectedIndexChanged += lstVFile_SelectedIndexChanged;
		lstVFile.DoubleClick += lstVFile_DoubleClick;
		cboFolder = new System.Windows.Forms.ComboBox();
		cboFolder.SelectedIndexChanged += cboFolder_SelectedIndexChanged;
		lblFolder = new System.Windows.Forms.Label();
		lblExistingVFile = new System.Windows.Forms.Label();
		cmdNewVFile = new System.Windows.Forms.Button();
		cmdNewVFile.Click += cmdNewVFile_Click;
		lblVFile = new System.Windows.Forms.Label();
		lblTitle = new System.Windows.Forms.Label();
		lblNewVFile = new System.Windows.Forms.Label();
		this.SuspendLayout();
		//
		//cmdCancel
		//
		this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
		this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
		this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.cmdCancel.Location = new System.Drawing.Point(24, 499);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.cmdCancel.Size = new System.Drawing.Size(104, 25);
		this.cmdCancel.TabIndex = 13;
		this.cmdCancel.Text = "&Abbrechen§08168§";
		this.cmdCancel.UseVisualStyleBackColor = false;
		//
		//cmdExistingFile
		//
		this.cmdExistingFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.cmdExistingFile.BackColor = System.Drawing.SystemColors.Highlight;
		this.cmdExistingFile.Cursor = System.Windows.Forms.Cursors.Default;
		this.cmdExistingFile.Enabled = false;
		this.cmdExistingFile.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.cmdExistingFile.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.cmdExistingFile.Location = new System.Drawing.Point(136, 499);
		this.cmdExistingFile.Name = "cmdExistingFile";
		this.cmdExistingFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.cmdExistingFile.Size = new System.Drawing.Size(176, 25);
		this.cmdExistingFile.TabIndex = 12;
		this.cmdExistingFile.Text = "Markierte V+datei ö&ffnen§08169§";
		this.cmdExistingFile.UseVisualStyleBackColor = false;
		//
		//lblInfo
		//
		this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25f);
		this.lblInfo.Location = new System.Drawing.Point(24, 56);
		this.lblInfo.Name = "lblInfo";
		this.lblInfo.Size = new System.Drawing.Size(288, 64);
		this.lblInfo.TabIndex = 23;
		this.lblInfo.Text = "Bitte bestimmen Sie, in welche (neue oder bestehende) V+datei Sie den neuen Lerning" + "halt{{-}} aufnehmen möchten:§08170§";
		//
		//lstVFile
		//
		this.lstVFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.lstVFile.Font = new System.Drawing.Font("Arial", 8.25f);
		this.lstVFile.FormattingEnabled = true;
		this.lstVFile.IntegralHeight = false;
		this.lstVFile.ItemHeight = 14;
		this.lstVFile.Location = new System.Drawing.Point(136, 264);
		this.lstVFile.Name = "lstVFile";
		this.lstVFile.Size = new System.Drawing.Size(176, 223);
		this.lstVFile.TabIndex = 18;
		//
		//cboFolder
		//
		this.cboFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.cboFolder.DropDownHeight = 480;
		this.cboFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboFolder.Font = new System.Drawing.Font("Arial", 8.25f);
		this.cboFolder.FormattingEnabled = true;
		this.cboFolder.IntegralHeight = false;
		this.cboFolder.Location = new System.Drawing.Point(136, 232);
		this.cboFolder.Name = "cboFolder";
		this.cboFolder.Size = new System.Drawing.Size(176, 22);
		this.cboFolder.TabIndex = 25;
		//
		//lblFolder
		//
		this.lblFolder.AutoSize = true;
		this.lblFolder.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblFolder.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblFolder.Font = new System.Drawing.Font("Arial", 8.25f);
		this.lblFolder.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblFolder.Location = new System.Drawing.Point(24, 232);
		this.lblFolder.Name = "lblFolder";
		this.lblFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.lblFolder.Size = new System.Drawing.Size(97, 14);
		this.lblFolder.TabIndex = 24;
		this.lblFolder.Text = "S+ordner:§08171§";
		//
		//lblExistingVFile
		//
		this.lblExistingVFile.AutoSize = true;
		this.lblExistingVFile.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblExistingVFile.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblExistingVFile.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
		this.lblExistingVFile.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblExistingVFile.Location = new System.Drawing.Point(24, 200);
		this.lblExistingVFile.Name = "lblExistingVFile";
		this.lblExistingVFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.lblExistingVFile.Size = new System.Drawing.Size(200, 16);
		this.lblExistingVFile.TabIndex = 26;
		this.lblExistingVFile.Text = "2. Bestehende V+datei§08172§";
		//
		//cmdNewVFile
		//
		this.cmdNewVFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.cmdNewVFile.BackColor = System.Drawing.SystemColors.Highlight;
		this.cmdNewVFile.Cursor = System.Windows.Forms.Cursors.Default;
		this.cmdNewVFile.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.cmdNewVFile.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.cmdNewVFile.Location = new System.Drawing.Point(24, 152);
		this.cmdNewVFile.Name = "cmdNewVFile";
		this.cmdNewVFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.cmdNewVFile.Size = new System.Drawing.Size(288, 25);
		this.cmdNewVFile.TabIndex = 27;
		this.cmdNewVFile.Text = "&Neue Vokabeldatei erstellen ...";
		this.cmdNewVFile.UseVisualStyleBackColor = false;
		//
		//lblVFile
		//
		this.lblVFile.AutoSize = true;
		this.lblVFile.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblVFile.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblVFile.Font = new System.Drawing.Font("Arial", 8.25f);
		this.lblVFile.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblVFile.Location = new System.Drawing.Point(24, 264);
		this.lblVFile.Name = "lblVFile";
		this.lblVFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.lblVFile.Size = new System.Drawing.Size(89, 14);
		this.lblVFile.TabIndex = 28;
		this.lblVFile.Text = "V+datei:§08173§";
		//
		//lblTitle
		//
		this.lblTitle.AutoSize = true;
		this.lblTitle.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
		this.lblTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblTitle.Location = new System.Drawing.Point(24, 24);
		this.lblTitle.Name = "lblTitle";
		this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.lblTitle.Size = new System.Drawing.Size(15, 16);
		this.lblTitle.TabIndex = 29;
		this.lblTitle.Text = "#";
		//
		//lblNewVFile
		//
		this.lblNewVFile.AutoSize = true;
		this.lblNewVFile.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblNewVFile.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblNewVFile.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
		this.lblNewVFile.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblNewVFile.Location = new System.Drawing.Point(24, 128);
		this.lblNewVFile.Name = "lblNewVFile";
		this.lblNewVFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.lblNewVFile.Size = new System.Drawing.Size(143, 16);
		this.lblNewVFile.TabIndex = 30;
		this.lblNewVFile.Text = "1. Neue Vokabeldatei";
		//
		//wVFileSelect
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackColor = System.Drawing.SystemColors.Highlight;
		this.ClientSize = new System.Drawing.Size(338, 540);
		this.Controls.Add(this.lblNewVFile);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.lblVFile);
		this.Controls.Add(this.cmdNewVFile);
		this.Controls.Add(this.lblExistingVFile);
		this.Controls.Add(this.cboFolder);
		this.Controls.Add(this.lblFolder);
		this.Controls.Add(this.lblInfo);
		this.Controls.Add(this.lstVFile);
		this.Controls.Add(this.cmdCancel);
		this.Controls.Add(this.cmdExistingFile);
		this.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.HelpButton = true;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "wVFileSelect";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.HelpButtonClicked += Form_HelpButtonClicked;
		this.Activated += Form_Activated;
		this.Shown += Form_Shown;
		this.KeyPress += Form_KeyPress;
		this.ResumeLayout(false);
		this.PerformLayout();
	}
#endregion
 
}
    
}
