using System;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.UI;
using Vok.GUI.Win.UI;


namespace Vok.GUI.Win.Info
{

	//***************************************************************************	
	
	sealed class wSplashScreen : Form
	{
		///<summary>--> wPublic</summary>
		internal wSplashScreen(cSession vSession) : base()
		{
			// Creates the labels and attaches the Load and Paint handlers, so it has to run before
			// the form is shown.
			InitializeComponent();
		}

		

        //===============================================================================

        private void SplashScreen_Load(System.Object sender, System.EventArgs e)
		{
			// Colors are applied at load time and override the designer's defaults.
			BackColor = cColors.SplashScreenBackColor;
			lblTitle.ForeColor = cColors.SplashScreenTitle;
			
			//Licences
			string tDirPic =gIO.DiryCombine(Application.StartupPath, cInstallInfo.FolderNameData(gM.nVersion.V6), cInstallInfo.FolderNamePic(gM.nVersion.V6));
			// The first matching data folder decides the title, so "in mind pro" must be tested
			// before "in mind"; both Portfolio folders give the same title.
			if (gIO.DiryExists(tDirPic, "in mind pro"))
			{
				lblTitle.Text =  "in mind pro";
			}
			else if (gIO.DiryExists(tDirPic,"in mind" ))
			{
				lblTitle.Text = "in mind";
			}
			else if (gIO.DiryExists(tDirPic,"Portfolio Deutsch" ) ||gIO.DiryExists(tDirPic, "Portfolio Deutsch A2"))
			{
				lblTitle.Text =  "Portfolio Deutsch Vocabulary Trainer";
			}
			else if (gIO.DiryExists(tDirPic,"Premium-Grundwortschatz" ))
			{
				lblTitle.Text =  "Wortschatztrainer";
			}
			else
			{
				// Without a known edition folder, the product name is used, and the executable's
				// file name only when that name is empty.
				if (gV.StrHasContent(Application.ProductName))
				{
					lblTitle.Text = Application.ProductName;
				}
				else
				{
					lblTitle.Text = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
				}

				
			}
			
			//Version
			lblVersion.Text = "Version " + cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.Version, 1);
			
			//Copyright
			try
			{
				lblCopyright.Text =  ((AssemblyCopyrightAttribute) (Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof (AssemblyCopyrightAttribute), false))).Copyright;
			}
			catch (Exception)
			{
				lblCopyright.Text = "";
			}

		}
		
		
		private void wSplashScreen_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Only passes the current DPI and primary screen sizes on to gM on every repaint;
			// nothing is drawn here.
			gM.GetPaintEventInfo(e.Graphics.DpiX, e.Graphics.DpiY, Screen.PrimaryScreen.Bounds.Size, Screen.PrimaryScreen.WorkingArea.Size);
		}



        //===============================================================================
        #region "New objects"
        
		#region "Objects"

		#region "Local variable(s) of New Form"
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally makes sure base.Dispose runs even when disposing the container throws.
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
		
		/// <summary>
		/// Sizes assume 96 DPI and are rescaled by AutoScaleMode.Dpi; the initial label texts are
		/// placeholders that Load overwrites.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			//
			//lblVersion
			//
			this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblVersion.AutoSize = true;
			this.lblVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblVersion.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblVersion.Location = new System.Drawing.Point(200, 216);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(86, 14);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "Version§03173§";
			//
			//lblCopyright
			//
			this.lblCopyright.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
			this.lblCopyright.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblCopyright.Location = new System.Drawing.Point(200, 240);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(248, 48);
			this.lblCopyright.TabIndex = 2;
			this.lblCopyright.Text = "Copyright§03174§";
			this.lblCopyright.UseMnemonic = false;
			//
			//lblTitle
			//
			this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(192, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(304, 200);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "#";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//wSplashScreen
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(496, 303);
			this.ControlBox = false;
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.lblTitle);
			this.Cursor = System.Windows.Forms.Cursors.AppStarting;
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wSplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(SplashScreen_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(wSplashScreen_Paint);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion "New Form"

		#region "Variables"
	
		/// <summary>
		/// Bottom-left alignment keeps a title of any length resting just above the version label.
		/// </summary>
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblCopyright;
		

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created with the components container, so Dispose releases it along with the container.
		/// </summary>
		private System.Windows.Forms.ToolTip ToolTip1;

		#endregion "Variables"

		#endregion "Objects"

        #endregion "New objects"
    }
	
}
