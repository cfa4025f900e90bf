using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using nForm = Vok.Core.cForms.nForm;

namespace Vok.GUI.Win.Online.Wiki
{
	internal class wWikiDownload : Form
	{
		private const nForm meForm = nForm.WikiDownload;
		private Vok.Core.Online.Wiki.uWikiDownload mU;
		private bool InstanceFieldsInitialized;
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private Vok.Core.cUI mUI;
		private cControlsV7Win mControlsV7;
		private System.ComponentModel.BackgroundWorker mbgwDownload;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblLocalVFCapt;
		private System.Windows.Forms.Label lblWikiPageCapt;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Label lblWikiUrl;
		private System.Windows.Forms.Label lblWikiPage;
		private System.Windows.Forms.Label lblLocalVF;
		private System.Windows.Forms.Label lblTimeStamp;
		private System.Windows.Forms.Label lblWikiPageTouched;
		private System.Windows.Forms.Label lblLocalTimeStamp;
		private System.Windows.Forms.Label lblWikiPageEntries;
		private System.Windows.Forms.Label lblLocalEntries;
		private System.Windows.Forms.Label lblEntries;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblLinHorizontal;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Timer tmrTime;

		internal wWikiDownload(cSessionWin vSession) : base()
		{
			mSession = vSession;
			mUI = mSession.mUI;
			if (!InstanceFieldsInitialized)
			{
				mU = new Vok.Core.Online.Wiki.uWikiDownload(mSession);
				InstanceFieldsInitialized = true;
			}
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			Button[] vButtons = new Button[0];
			mControlsV7 = new cControlsV7Win(this, null, vButtons);
			cUIWin.Res(mSession, this, ToolTip1, nForm.WikiDownload, mUI.Res(8844, "V+datei aktualisieren"), Vok.Core.cUI.nResolveMode.FirstTime, null);
			mSession.W.ResolveColors(this, nForm.WikiDownload, Vok.Core.UI.cColors.nResolveMode.FirstTime);
			LblWikiUrlForeColor = false;
			mU.New2();
			mbInitializeDone = true;
		}

		internal Vok.Core.Online.Wiki.cWikiDownload.nResult Show(Vok.Core.Online.Wiki.uWikiDownload.cShowArgs vArgs)
		{
			Vok.Core.Online.Wiki.cWikiDownload.nResult Result;
			if (mU.MayShow(vArgs))
			{
				Vok.Core.Online.Wiki.cWikiDownload vAct = mU.PrepareShow(vArgs);
				cmdOK.Enabled = false;
				lblTime.Text = "";
				cFormsWin.SetFrmTitle(this, nForm.WikiDownload, vArgs.Title(mUI));
				lblLocalVF.Text = vArgs.LocalVFName;
				lblWikiPage.Text = vArgs.WikiPageName;
				lblWikiUrl.Text = vArgs.WikiPageUrl;
				lblLocalTimeStamp.Text = vArgs.LocalTimeStamp;
				lblWikiPageTouched.Text = "";
				lblLocalEntries.Text = Conversions.ToString(Vok.Core.gV.CultStr(vArgs.LocalVFVocCount, true));
				lblWikiPageEntries.Text = "";
				this.mbgwDownload = new System.ComponentModel.BackgroundWorker();
				this.mbgwDownload.WorkerReportsProgress = true;
				this.mbgwDownload.WorkerSupportsCancellation = true;
				this.mbgwDownload.DoWork += vAct.bgwDownload_DoWork;
				this.mbgwDownload.ProgressChanged += bgwDownload_ProgressChanged;
				this.mbgwDownload.RunWorkerCompleted += bgwDownload_RunWorkerCompleted;
				mSession.W.ShowModalForm(nForm.WikiDownload, this);
				mU.EndShow();
				Result = mU.Result;

			}
			else
			{
				Result = mU.Result;
			}
			return Result;
		}

		public Size Size
		{
			get
			{
				Size Result;
				Result = base.Size;
				return Result;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfSize(this, value, this.mbInitializeDone, nForm.WikiDownload, false);
				base.Size = value;
			}
		}
		public new Size ClientSize
		{
			get
			{
				Size Result;
				Result = base.ClientSize;
				return Result;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, this.mbInitializeDone, nForm.WikiDownload, false);
				base.ClientSize = value;
			}
		}
		private void Form_Activated(object sender, EventArgs e)
		{
		    cFormsWin.FormActivated(this, nForm.WikiDownload);
		}
		private void Form_Shown(object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, nForm.WikiDownload);
			ShowControls(true);
			mbgwDownload.RunWorkerAsync(mU.GetBgwArgs());
			Vok.Core.gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.WikiDownload);
		}
		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			
			if (e.KeyChar == (char)27)
			{
				if (gF.IsClickable(cmdCancel))
				{
					Cancel();
					e.Handled = true;
				}
			}
		}
		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (gF.UserIsClosing(e))
			{
				if (gF.IsClickable(cmdCancel))
				{
					Cancel();
				}
				else
				{
					BgwDownloadCancelAsync();
					HideForm();
				}
				e.Cancel = true;
			}
		}
		private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			e.Cancel = true;
		}
		private void cmdCancel_Click(object sender, EventArgs e)
		{
		    Cancel();
		}
		private void Cancel()
		{
		    BgwDownloadCancelAsync();
		}
		private void cmdOK_Click(object sender, EventArgs e)
		{
		    HideForm();
		}
		private void HideForm()
		{
		    if (mbgwDownload != null)
		    {
		    	mbgwDownload.Dispose();
		    }
		    mbgwDownload = null;
		    mSession.W.FormHide(this, nForm.WikiDownload, false);
		}
		private void lblWikiUrl_Click(object sender, EventArgs e)
		{
		    mU.LblWikiUrl_Click(lblWikiUrl.Text);
		}
		private void lblWikiUrl_MouseEnter(object sender, EventArgs e)
		{
		    LblWikiUrlForeColor = true;
		}
		private void lblWikiUrl_MouseLeave(object sender, EventArgs e)
		{
		    LblWikiUrlForeColor = false;
		}
		private bool LblWikiUrlForeColor
		{
			set
			{
				if (value)
				{
					lblWikiUrl.ForeColor = mSession.mColors.Col(Vok.Core.UI.cColors.nType.UrlMouseOver);
				}
				else
				{
					lblWikiUrl.ForeColor = mSession.mColors.Col(Vok.Core.UI.cColors.nType.Url);
				}
			}
		}
		private void tmrTime_Tick(object sender, EventArgs e)
		{
		    lblTime.Text = this.mU.ElapsedTimeInfo;
		}
		private void bgwDownload_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			if (Visible)
			{
				if (mbgwDownload == (System.ComponentModel.BackgroundWorker)sender)
				{
					Vok.Core.Online.Wiki.cWikiDownloadBgwUserState vT = (Vok.Core.Online.Wiki.cWikiDownloadBgwUserState)e.UserState;
					switch (vT.Type)
					{
						case Vok.Core.Online.Wiki.cWikiDownloadBgwUserState.nType.ShowText:
							{
								lblStatus.Text = vT.NumAndText;
								break;
							}

						case Vok.Core.Online.Wiki.cWikiDownloadBgwUserState.nType.ShowTouched:
							{
								lblWikiPageTouched.Text = vT.WikiPageTouched;
								break;
							}

						case Vok.Core.Online.Wiki.cWikiDownloadBgwUserState.nType.ShowEntries:
							{
								lblWikiPageEntries.Text = Conversions.ToString(Vok.Core.gV.CultStr(vT.WikiPageEntries, true));
								break;
							}

						default:
							{
								Vok.Core.gM.UnexpectedCase("");
								break;
							}
					}
				}
			}
		}

		private void bgwDownload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (Visible)
			{
				if (mbgwDownload == (System.ComponentModel.BackgroundWorker)sender)
				{
					ShowControls(false);
					lblTime.Text = "";
					string vsStatus = mU.BgwDownload_RunWorkerCompleted((Vok.Core.Online.Wiki.cWikiDownloadBgwResult)e.Result);
					if (Vok.Core.gV.StrHasContent(vsStatus))
					{
						lblStatus.Text = vsStatus;
						lblStatus.Refresh();
					}
					HideForm();
				}
			}
		}

		private void BgwDownloadCancelAsync()
		{
			if (mbgwDownload != null && mbgwDownload.IsBusy)
			{
				mbgwDownload.CancelAsync();
			}
		}
		private void ShowControls(bool vbBgwRunning)
		{
			cmdCancel.Visible = vbBgwRunning;
			cmdOK.Enabled = !vbBgwRunning;
			if (vbBgwRunning)
			{
				Cursor = System.Windows.Forms.Cursors.WaitCursor;
			}
			else
			{
				Cursor = System.Windows.Forms.Cursors.Default;
			}
			tmrTime.Enabled = vbBgwRunning;
		}
		[DebuggerNonUserCode()]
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
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblLocalVFCapt = new System.Windows.Forms.Label();
			this.lblWikiPageCapt = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.lblWikiUrl = new System.Windows.Forms.Label();
			this.lblWikiPage = new System.Windows.Forms.Label();
			this.lblLocalVF = new System.Windows.Forms.Label();
			this.lblTimeStamp = new System.Windows.Forms.Label();
			this.lblWikiPageTouched = new System.Windows.Forms.Label();
			this.lblLocalTimeStamp = new System.Windows.Forms.Label();
			this.lblWikiPageEntries = new System.Windows.Forms.Label();
			this.lblLocalEntries = new System.Windows.Forms.Label();
			this.lblEntries = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblLinHorizontal = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.tmrTime = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(368, 200);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(96, 25);
			this.cmdCancel.TabIndex = 16;
			this.cmdCancel.Text = "&Abbrechen§08835§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Visible = false;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdOK.Location = new System.Drawing.Point(472, 200);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(96, 25);
			this.cmdOK.TabIndex = 17;
			this.cmdOK.Text = "S&chließen§08836§";
			this.cmdOK.UseVisualStyleBackColor = false;
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblStatus.Location = new System.Drawing.Point(24, 176);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(22, 14);
			this.lblStatus.TabIndex = 15;
			this.lblStatus.Text = "     ";
			// 
			// lblLocalVFCapt
			// 
			this.lblLocalVFCapt.AutoSize = true;
			this.lblLocalVFCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblLocalVFCapt.Location = new System.Drawing.Point(24, 88);
			this.lblLocalVFCapt.Name = "lblLocalVFCapt";
			this.lblLocalVFCapt.Size = new System.Drawing.Size(119, 14);
			this.lblLocalVFCapt.TabIndex = 5;
			this.lblLocalVFCapt.Text = "Lokale Datei:§08837§";
			// 
			// lblWikiPageCapt
			// 
			this.lblWikiPageCapt.AutoSize = true;
			this.lblWikiPageCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblWikiPageCapt.Location = new System.Drawing.Point(24, 112);
			this.lblWikiPageCapt.Name = "lblWikiPageCapt";
			this.lblWikiPageCapt.Size = new System.Drawing.Size(107, 14);
			this.lblWikiPageCapt.TabIndex = 9;
			this.lblWikiPageCapt.Text = "Wiki-Seite:§08838§";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.Label1.Location = new System.Drawing.Point(24, 144);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(100, 14);
			this.Label1.TabIndex = 13;
			this.Label1.Text = "Wiki-URL:§08839§";
			// 
			// lblWikiUrl
			// 
			this.lblWikiUrl.AutoSize = true;
			this.lblWikiUrl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblWikiUrl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblWikiUrl.Location = new System.Drawing.Point(136, 144);
			this.lblWikiUrl.Name = "lblWikiUrl";
			this.lblWikiUrl.Size = new System.Drawing.Size(0, 14);
			this.lblWikiUrl.TabIndex = 14;
			// 
			// lblWikiPage
			// 
			this.lblWikiPage.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblWikiPage.Location = new System.Drawing.Point(136, 112);
			this.lblWikiPage.Name = "lblWikiPage";
			this.lblWikiPage.Size = new System.Drawing.Size(144, 14);
			this.lblWikiPage.TabIndex = 10;
			this.lblWikiPage.Text = "          ";
			// 
			// lblLocalVF
			// 
			this.lblLocalVF.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblLocalVF.Location = new System.Drawing.Point(136, 88);
			this.lblLocalVF.Name = "lblLocalVF";
			this.lblLocalVF.Size = new System.Drawing.Size(144, 14);
			this.lblLocalVF.TabIndex = 6;
			this.lblLocalVF.Text = "          ";
			// 
			// lblTimeStamp
			// 
			this.lblTimeStamp.AutoSize = true;
			this.lblTimeStamp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblTimeStamp.Location = new System.Drawing.Point(312, 56);
			this.lblTimeStamp.Name = "lblTimeStamp";
			this.lblTimeStamp.Size = new System.Drawing.Size(116, 14);
			this.lblTimeStamp.TabIndex = 2;
			this.lblTimeStamp.Text = "Zeitsignatur§08840§";
			// 
			// lblWikiPageTouched
			// 
			this.lblWikiPageTouched.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblWikiPageTouched.Location = new System.Drawing.Point(312, 112);
			this.lblWikiPageTouched.Name = "lblWikiPageTouched";
			this.lblWikiPageTouched.Size = new System.Drawing.Size(120, 14);
			this.lblWikiPageTouched.TabIndex = 11;
			this.lblWikiPageTouched.Text = "          ";
			// 
			// lblLocalTimeStamp
			// 
			this.lblLocalTimeStamp.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblLocalTimeStamp.Location = new System.Drawing.Point(312, 88);
			this.lblLocalTimeStamp.Name = "lblLocalTimeStamp";
			this.lblLocalTimeStamp.Size = new System.Drawing.Size(120, 14);
			this.lblLocalTimeStamp.TabIndex = 7;
			this.lblLocalTimeStamp.Text = "          ";
			// 
			// lblWikiPageEntries
			// 
			this.lblWikiPageEntries.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblWikiPageEntries.Location = new System.Drawing.Point(448, 112);
			this.lblWikiPageEntries.Name = "lblWikiPageEntries";
			this.lblWikiPageEntries.Size = new System.Drawing.Size(120, 14);
			this.lblWikiPageEntries.TabIndex = 12;
			this.lblWikiPageEntries.Text = "          ";
			// 
			// lblLocalEntries
			// 
			this.lblLocalEntries.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblLocalEntries.Location = new System.Drawing.Point(448, 88);
			this.lblLocalEntries.Name = "lblLocalEntries";
			this.lblLocalEntries.Size = new System.Drawing.Size(120, 14);
			this.lblLocalEntries.TabIndex = 8;
			this.lblLocalEntries.Text = "          ";
			// 
			// lblEntries
			// 
			this.lblEntries.AutoSize = true;
			this.lblEntries.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblEntries.Location = new System.Drawing.Point(448, 56);
			this.lblEntries.Name = "lblEntries";
			this.lblEntries.Size = new System.Drawing.Size(109, 14);
			this.lblEntries.TabIndex = 3;
			this.lblEntries.Text = "V+einträge§08841§";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblName.Location = new System.Drawing.Point(136, 56);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 14);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Name§08842§";
			// 
			// lblLinHorizontal
			// 
			this.lblLinHorizontal.BackColor = System.Drawing.SystemColors.HighlightText;
			this.lblLinHorizontal.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLinHorizontal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblLinHorizontal.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblLinHorizontal.Location = new System.Drawing.Point(24, 76);
			this.lblLinHorizontal.Name = "lblLinHorizontal";
			this.lblLinHorizontal.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLinHorizontal.Size = new System.Drawing.Size(544, 1);
			this.lblLinHorizontal.TabIndex = 4;
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label2.ForeColor = System.Drawing.SystemColors.Highlight;
			this.Label2.Location = new System.Drawing.Point(120, 56);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(1, 72);
			this.Label2.TabIndex = 0;
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.Label3.Location = new System.Drawing.Point(24, 24);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(457, 14);
			this.Label3.TabIndex = 18;
			this.Label3.Text = "Der+V+trainer prüft, ob eine aktuellere Version der V+datei verfügbar ist ...§0884" +
	"3§";
			// 
			// lblTime
			// 
			this.lblTime.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblTime.Location = new System.Drawing.Point(512, 176);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(56, 14);
			this.lblTime.TabIndex = 19;
			this.lblTime.Text = "     ";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// wWikiDownload
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(585, 241);
			this.Controls.Add(this.lblWikiPage);
			this.Controls.Add(this.lblLocalVF);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.lblLinHorizontal);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblWikiPageEntries);
			this.Controls.Add(this.lblLocalEntries);
			this.Controls.Add(this.lblEntries);
			this.Controls.Add(this.lblWikiPageTouched);
			this.Controls.Add(this.lblLocalTimeStamp);
			this.Controls.Add(this.lblTimeStamp);
			this.Controls.Add(this.lblWikiUrl);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.lblWikiPageCapt);
			this.Controls.Add(this.lblLocalVFCapt);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wWikiDownload";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "";
			this.Activated += new System.EventHandler(Form_Activated);
			this.Shown += new System.EventHandler(Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form_KeyPress);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form_FormClosing);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(Form_HelpButtonClicked);
			this.cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
			this.cmdOK.Click += new System.EventHandler(cmdOK_Click);
			lblWikiUrl.Click += new System.EventHandler(lblWikiUrl_Click);
			lblWikiUrl.MouseEnter += new System.EventHandler(lblWikiUrl_MouseEnter);
			lblWikiUrl.MouseLeave += new System.EventHandler(lblWikiUrl_MouseLeave);

			this.tmrTime.Tick += new System.EventHandler(tmrTime_Tick);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
