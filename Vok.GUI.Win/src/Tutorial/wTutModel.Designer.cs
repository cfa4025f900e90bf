using Vok.Core;
using Vok.Core.UI;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.Tutorial;
using System;
#pragma warning disable 114

namespace Vok.GUI.Win.Tutorial
{
	internal class wTutModel : System.Windows.Forms.Form
	{
		const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.TutModel;
		private Vok.Core.Tutorial.uTutModel mU;
		private bool mbInitializeDone = false;
		private cSessionWin mSession;
		private Vok.Core.cUI mUI;
		private cControlsV7Win mControlsV7;

		private string msAGENT_AUTO = "  "; // NOTE: should be two spaces
		private string msAGENT_USER = ">>";
		private string msAGENT_NONE = "";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Label lblRemark;
		private System.Windows.Forms.Label lblModel;
		private System.Windows.Forms.RadioButton optModelEndDate;
		private System.Windows.Forms.RadioButton optModelVocsPerDay;
		private System.Windows.Forms.RadioButton optModelLeitner;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblEndDateInfo;
		private System.Windows.Forms.Label lblVocsPerDayInfo;
		private System.Windows.Forms.Label lblVocsPerDay;
		private System.Windows.Forms.Label lblDelayInfo;
		private System.Windows.Forms.Label lblDelay;
		private System.Windows.Forms.Label lblNewVocsInfo;
		private System.Windows.Forms.Label lblNewVocs;
		private System.Windows.Forms.Label lblCalendarInfo;
		private System.Windows.Forms.Label lblCalendar;
		private System.Windows.Forms.Label lblCategoryInfo;
		private System.Windows.Forms.Label lblModelInfo;
		private System.Windows.Forms.Label lblClickOK;
		private System.Windows.Forms.Label lblCalendarAgent;
		private System.Windows.Forms.Label lblNewVocsAgent;
		private System.Windows.Forms.Label lblDelayAgent;
		private System.Windows.Forms.Label lblVocsPerDayAgent;
		private System.Windows.Forms.Label lblEndDateAgent;
		private System.Windows.Forms.Panel pnlModel;
		private System.Windows.Forms.Label lblModelLeitnerInfo;
		private System.Windows.Forms.Label lblModelVocsPerDayInfo;
		private System.Windows.Forms.Label lblModelEndDateInfo;
		private System.Windows.Forms.Label lblModelSummary;

		internal wTutModel(cSessionWin vSession)
		{
			mSession = vSession;

			mUI = mSession.mUI;
			mU = new Vok.Core.Tutorial.uTutModel(mSession);

			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			gM.AssertTrue(msAGENT_AUTO != msAGENT_NONE);

			lblModelInfo.Text = mUI.Res(3579, "Hinweis: Das lernpsychologisch wichtige Anwachsen der Abfrageintervalle (z.B. 2 Tage -> 1 Woche -> 3 Wochen -> 2 Monate -> 6 Monate) ist durch die Verwendung von Tutorsystemen in allen drei Modellen gewährleistet!");

			mControlsV7 = new cControlsV7Win(this, cmdOK);

			cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(3578, "Tutorium: Modell auswählen"), cUI.nResolveMode.FirstTime);
			mSession.W.ResolveColors(this, meForm);

			lblRemark.Text = mUI.Res(3580, "Hinweis: Der+V+trainer bietet Ihnen drei verschiedene Modelle für langfristiges Lernen an.") + " " + mUI.Res(3581, "Bitte nehmen Sie sich etwas Zeit, das für Sie am besten geeignete Modell auszuwählen, damit der in Ihrer Situation optimale Lernerfolg erzielt werden kann!");
			mU.New2();

			mbInitializeDone = true;
		}

		internal Vok.Core.Tutorial.cTutModelResult Show(uTutModel.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			FromWinOpt(mSession.mWinOpt.mTutModel);

			if (vArgs.OverwriteWinOptModel) CurModel = vArgs.Model;

			ShowControls();

			ShowCategoryInfo(uTutModel.nCategory.None);

			mSession.W.ShowModalForm(meForm, this);

			mU.EndShow();
			return mU.Result;
		}

		public new System.Drawing.Size Size
		{get {return base.Size;}
			set
			{
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
				base.Size = value;
			}
		}

		public new System.Drawing.Size ClientSize
		{get {return base.ClientSize;}
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
				base.ClientSize = value;
			}
		}

		private void Form_Activated(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}

		private void Form_Shown(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();

			mSession.SetHelpTopic(this, cHelp.nTopic.TutModel);

			if(optModelEndDate.Checked)
			{
				gF.SecureSetFocus(optModelEndDate);
			}
			else if(optModelVocsPerDay.Checked)
			{
				gF.SecureSetFocus(optModelVocsPerDay);
			}
			else if(optModelLeitner.Checked)
			{
				gF.SecureSetFocus(optModelLeitner);
			}
		}

		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			Cancel();
		}

		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			mU.OK(CurModel);
			ToWinOpt(mSession.mWinOpt.mTutModel);
			HideForm();
		}

		private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char) System.Windows.Forms.Keys.Escape)
			{
				Cancel();
				e.Handled = true;
			}
		}

		private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(gF.UserIsClosing(e))
			{
				Cancel();
				e.Cancel = true;
			}
		}

		private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			e.Cancel = true;
		}

		private void lblEndDateMISC_MouseEnter(System.Object sender, System.EventArgs e)
		{
			ShowCategoryInfo(uTutModel.nCategory.EndDate);
		}

		private void lblVocsPerDayMISC_MouseEnter(System.Object sender, System.EventArgs e)
		{
			ShowCategoryInfo(uTutModel.nCategory.VocsPerDay);
		}

		private void lblDelayMISC_MouseEnter(System.Object sender, System.EventArgs e)
		{
			ShowCategoryInfo(uTutModel.nCategory.Delay);
		}

		private void lblNewVocsMISC_MouseEnter(System.Object sender, System.EventArgs e)
		{
			ShowCategoryInfo(uTutModel.nCategory.NewVocs);
		}

		private void lblCalendarMISC_MouseEnter(System.Object sender, System.EventArgs e)
		{
			ShowCategoryInfo(uTutModel.nCategory.Calendar);
		}

		private void lblMISC_MouseLeave(System.Object sender, System.EventArgs e)
		{
			ShowCategoryInfo(uTutModel.nCategory.None);
		}

		private void lblMISCAgent_MouseEnter(System.Object sender, System.EventArgs e)
		{
			try
			{
				lblCategoryInfo.Text = AgentInfo(((System.Windows.Forms.Label) sender).Text);
			}
			catch (Exception exc)
			{
			}
		}

		private void lblMISCAgent_MouseLeave(System.Object sender, System.EventArgs e)
		{
			ShowCategoryInfo(uTutModel.nCategory.None);
		}

		private void optMISCELLANEOUS_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ShowControls();
		}

		private void FromWinOpt(cWinOptTutModel vOpt)
		{
			try
			{
				CurModel = (Vok.Core.Tutorial.cTutorial.nModel) vOpt.meModel;
			}
			catch (Exception exc)
			{
			}
		}

		private void ToWinOpt(cWinOptTutModel vOpt)
		{
			vOpt.meModel = CurModel;
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}

		Vok.Core.Tutorial.cTutorial.nModel CurModel
		{get
			{if(optModelEndDate.Checked) return Vok.Core.Tutorial.cTutorial.nModel.EndDate;
				if(optModelVocsPerDay.Checked) return Vok.Core.Tutorial.cTutorial.nModel.VocsPerDay;
				if(optModelLeitner.Checked) return Vok.Core.Tutorial.cTutorial.nModel.Leitner;

				gM.UnexpectedCase();
				return Vok.Core.Tutorial.cTutorial.nModel.EndDate;
			}
			set
			{switch(value)
				{
					case cTutorial.nModel.EndDate:
						optModelEndDate.Checked = true;
						break;

					case cTutorial.nModel.VocsPerDay:
						optModelVocsPerDay.Checked = true;
						break;

					case cTutorial.nModel.Leitner:
						optModelLeitner.Checked = true;
						break;

					default:
						gM.UnexpectedCase();
						break;
				}
			}
		}

		private void ShowCategoryInfo(uTutModel.nCategory veCategory)
		{
			lblCategoryInfo.Text = mU.CategoryInfo(veCategory);
		}

		private string AgentText(cTutorial.nAgent veAgent)
		{
			switch(veAgent)
			{
				case cTutorial.nAgent.None:
					return msAGENT_NONE;

				case cTutorial.nAgent.User:
					return msAGENT_USER;

				case cTutorial.nAgent.Auto:
					return msAGENT_AUTO;

				default:
					gM.UnexpectedCase();
					return "";
			}
		}

		private void ShowControls()
		{
			cTutorial.nModel eModel = CurModel;

			lblInfo.Text = mU.InfoHeader(eModel);
			lblModelSummary.Text = mU.ModelSummary(eModel);

			SetAgent(lblEndDate, lblEndDateAgent, lblEndDateInfo, cTutorial.EndDateAgent(eModel), mU.EndDateInfo(eModel));
			SetAgent(lblVocsPerDay, lblVocsPerDayAgent, lblVocsPerDayInfo, cTutorial.VocsPerDayAgent(eModel), mU.VocsPerDayInfo(eModel));
			SetAgent(lblDelay, lblDelayAgent, lblDelayInfo, cTutorial.DelayAgent(eModel), mU.DelayInfo(eModel));
			SetAgent(lblNewVocs, lblNewVocsAgent, lblNewVocsInfo, cTutorial.NewVocsAgent(eModel), mU.NewVocsInfo(eModel));
			SetAgent(lblCalendar, lblCalendarAgent, lblCalendarInfo, cTutorial.CalendarAgent(eModel), mU.CalendarInfo(eModel));
		}

		private void SetAgent(System.Windows.Forms.Label vlblVar, System.Windows.Forms.Label vlblAgent, System.Windows.Forms.Label vlblInfo, cTutorial.nAgent veAgent, string vsInfo)
		{
			vlblVar.Enabled = veAgent != cTutorial.nAgent.None;
			vlblAgent.Text = AgentText(veAgent);
			vlblInfo.Enabled = veAgent != cTutorial.nAgent.None;
			vlblInfo.Text = vsInfo;
		}

		private string AgentInfo(string vsAgent)
		{
			if(vsAgent == msAGENT_AUTO)
			{
				return gV.Tx(mUI.Res(3592, "Erklärung zu '~1': Kennzeichnet Merkmale, die automatisch vom Computer festgelegt werden"), new string[] { vsAgent });
			}
			if(vsAgent == msAGENT_USER)
			{
				return gV.Tx(mUI.Res(3593, "Erklärung zu '~1': Kennzeichnet Merkmale, die von Ihnen eingestellt werden"), new string[] { vsAgent });
			}
			if(vsAgent == msAGENT_NONE)
			{
				return gV.Tx(mUI.Res(3594, "Erklärung zu '~1': Kennzeichnet Merkmale, die bei diesem Modell nicht einstellbar sind"), new string[] { vsAgent });
			}

			gM.AssertTrue(string.IsNullOrEmpty(vsAgent));
			return "";
		}

		private void Cancel()
		{
			mU.Cancel2();
			HideForm();
		}

		[System.Diagnostics.DebuggerNonUserCode]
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

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.lblRemark = new System.Windows.Forms.Label();
			this.lblModel = new System.Windows.Forms.Label();
			this.optModelEndDate = new System.Windows.Forms.RadioButton();
			this.optModelVocsPerDay = new System.Windows.Forms.RadioButton();
			this.optModelLeitner = new System.Windows.Forms.RadioButton();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblEndDateInfo = new System.Windows.Forms.Label();
			this.lblVocsPerDayInfo = new System.Windows.Forms.Label();
			this.lblVocsPerDay = new System.Windows.Forms.Label();
			this.lblDelayInfo = new System.Windows.Forms.Label();
			this.lblDelay = new System.Windows.Forms.Label();
			this.lblNewVocsInfo = new System.Windows.Forms.Label();
			this.lblNewVocs = new System.Windows.Forms.Label();
			this.lblCalendarInfo = new System.Windows.Forms.Label();
			this.lblCalendar = new System.Windows.Forms.Label();
			this.lblCategoryInfo = new System.Windows.Forms.Label();
			this.lblModelInfo = new System.Windows.Forms.Label();
			this.lblClickOK = new System.Windows.Forms.Label();
			this.lblCalendarAgent = new System.Windows.Forms.Label();
			this.lblNewVocsAgent = new System.Windows.Forms.Label();
			this.lblDelayAgent = new System.Windows.Forms.Label();
			this.lblVocsPerDayAgent = new System.Windows.Forms.Label();
			this.lblEndDateAgent = new System.Windows.Forms.Label();
			this.pnlModel = new System.Windows.Forms.Panel();
			this.lblModelLeitnerInfo = new System.Windows.Forms.Label();
			this.lblModelVocsPerDayInfo = new System.Windows.Forms.Label();
			this.lblModelEndDateInfo = new System.Windows.Forms.Label();
			this.lblModelSummary = new System.Windows.Forms.Label();
			this.pnlModel.SuspendLayout();
			this.SuspendLayout();
			//
			// cmdCancel
			//
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(576, 464);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(88, 25);
			this.cmdCancel.TabIndex = 20;
			this.cmdCancel.Text = "&Abbrechen§03561§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			//
			// cmdOK
			//
			this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdOK.Location = new System.Drawing.Point(480, 464);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(88, 25);
			this.cmdOK.TabIndex = 19;
			this.cmdOK.Text = "&OK§03562§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			//
			// lblRemark
			//
			this.lblRemark.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblRemark.Location = new System.Drawing.Point(24, 24);
			this.lblRemark.Name = "lblRemark";
			this.lblRemark.Size = new System.Drawing.Size(640, 32);
			this.lblRemark.TabIndex = 0;
			this.lblRemark.Text = "#";
			//
			// lblModel
			//
			this.lblModel.AutoSize = true;
			this.lblModel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblModel.Location = new System.Drawing.Point(24, 72);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(339, 16);
			this.lblModel.TabIndex = 1;
			this.lblModel.Text = "Bitte wählen Sie ein Modell für Ihr Tutorium:§03563§";
			//
			// optModelEndDate
			//
			this.optModelEndDate.AutoSize = true;
			this.optModelEndDate.Checked = true;
			this.optModelEndDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.optModelEndDate.Location = new System.Drawing.Point(16, 12);
			this.optModelEndDate.Name = "optModelEndDate";
			this.optModelEndDate.Size = new System.Drawing.Size(161, 18);
			this.optModelEndDate.TabIndex = 2;
			this.optModelEndDate.TabStop = true;
			this.optModelEndDate.Text = "festes Zieldatum§03564§";
			this.optModelEndDate.UseVisualStyleBackColor = true;
			this.optModelEndDate.CheckedChanged += new System.EventHandler(this.optMISCELLANEOUS_CheckedChanged);
			//
			// optModelVocsPerDay
			//
			this.optModelVocsPerDay.AutoSize = true;
			this.optModelVocsPerDay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.optModelVocsPerDay.Location = new System.Drawing.Point(16, 36);
			this.optModelVocsPerDay.Name = "optModelVocsPerDay";
			this.optModelVocsPerDay.Size = new System.Drawing.Size(185, 18);
			this.optModelVocsPerDay.TabIndex = 3;
			this.optModelVocsPerDay.Text = "festes Tagespensum§03565§";
			this.optModelVocsPerDay.UseVisualStyleBackColor = true;
			this.optModelVocsPerDay.CheckedChanged += new System.EventHandler(this.optMISCELLANEOUS_CheckedChanged);
			//
			// optModelLeitner
			//
			this.optModelLeitner.AutoSize = true;
			this.optModelLeitner.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.optModelLeitner.Location = new System.Drawing.Point(16, 60);
			this.optModelLeitner.Name = "optModelLeitner";
			this.optModelLeitner.Size = new System.Drawing.Size(194, 18);
			this.optModelLeitner.TabIndex = 4;
			this.optModelLeitner.Text = "feste Abfrageintervalle§03566§";
			this.optModelLeitner.UseVisualStyleBackColor = true;
			this.optModelLeitner.CheckedChanged += new System.EventHandler(this.optMISCELLANEOUS_CheckedChanged);
			//
			// lblInfo
			//
			this.lblInfo.AutoSize = true;
			this.lblInfo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblInfo.Location = new System.Drawing.Point(24, 208);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(274, 16);
			this.lblInfo.TabIndex = 6;
			this.lblInfo.Text = "Merkmale des gewählten Modells:§03567§";
			//
			// lblEndDate
			//
			this.lblEndDate.AutoSize = true;
			this.lblEndDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblEndDate.Location = new System.Drawing.Point(48, 288);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(107, 14);
			this.lblEndDate.TabIndex = 7;
			this.lblEndDate.Text = "Zieldatum:§03568§";
			this.lblEndDate.MouseEnter += new System.EventHandler(this.lblEndDateMISC_MouseEnter);
			this.lblEndDate.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			//
			// lblEndDateInfo
			//
			this.lblEndDateInfo.AutoSize = true;
			this.lblEndDateInfo.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblEndDateInfo.Location = new System.Drawing.Point(196, 289);
			this.lblEndDateInfo.Name = "lblEndDateInfo";
			this.lblEndDateInfo.Size = new System.Drawing.Size(13, 14);
			this.lblEndDateInfo.TabIndex = 8;
			this.lblEndDateInfo.Text = "#";
			this.lblEndDateInfo.MouseEnter += new System.EventHandler(this.lblEndDateMISC_MouseEnter);
			this.lblEndDateInfo.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			//
			// lblVocsPerDayInfo
			//
			this.lblVocsPerDayInfo.AutoSize = true;
			this.lblVocsPerDayInfo.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblVocsPerDayInfo.Location = new System.Drawing.Point(196, 312);
			this.lblVocsPerDayInfo.Name = "lblVocsPerDayInfo";
			this.lblVocsPerDayInfo.Size = new System.Drawing.Size(13, 14);
			this.lblVocsPerDayInfo.TabIndex = 10;
			this.lblVocsPerDayInfo.Text = "#";
			this.lblVocsPerDayInfo.MouseEnter += new System.EventHandler(this.lblVocsPerDayMISC_MouseEnter);
			this.lblVocsPerDayInfo.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			//
			// lblVocsPerDay
			//
			this.lblVocsPerDay.AutoSize = true;
			this.lblVocsPerDay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblVocsPerDay.Location = new System.Drawing.Point(48, 312);
			this.lblVocsPerDay.Name = "lblVocsPerDay";
			this.lblVocsPerDay.Size = new System.Drawing.Size(131, 14);
			this.lblVocsPerDay.TabIndex = 9;
			this.lblVocsPerDay.Text = "Tagespensum:§03569§";
			this.lblVocsPerDay.MouseEnter += new System.EventHandler(this.lblVocsPerDayMISC_MouseEnter);
			this.lblVocsPerDay.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			//
			// lblDelayInfo
			//
			this.lblDelayInfo.AutoSize = true;
			this.lblDelayInfo.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblDelayInfo.Location = new System.Drawing.Point(196, 336);
			this.lblDelayInfo.Name = "lblDelayInfo";
			this.lblDelayInfo.Size = new System.Drawing.Size(13, 14);
			this.lblDelayInfo.TabIndex = 12;
			this.lblDelayInfo.Text = "#";
			this.lblDelayInfo.MouseEnter += new System.EventHandler(this.lblDelayMISC_MouseEnter);
			this.lblDelayInfo.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			//
			// lblDelay
			//
			this.lblDelay.AutoSize = true;
			this.lblDelay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblDelay.Location = new System.Drawing.Point(48, 336);
			this.lblDelay.Name = "lblDelay";
			this.lblDelay.Size = new System.Drawing.Size(147, 14);
			this.lblDelay.TabIndex = 11;
			this.lblDelay.Text = "Abfrageintervalle:§03570§";
			this.lblDelay.MouseEnter += new System.EventHandler(this.lblDelayMISC_MouseEnter);
			this.lblDelay.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			//
			// lblNewVocsInfo
			//
			this.lblNewVocsInfo.AutoSize = true;
			this.lblNewVocsInfo.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblNewVocsInfo.Location = new System.Drawing.Point(196, 360);
			this.lblNewVocsInfo.Name = "lblNewVocsInfo";
			this.lblNewVocsInfo.Size = new System.Drawing.Size(13, 14);
			this.lblNewVocsInfo.TabIndex = 14;
			this.lblNewVocsInfo.Text = "#";
			this.lblNewVocsInfo.MouseEnter += new System.EventHandler(this.lblNewVocsMISC_MouseEnter);
			this.lblNewVocsInfo.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			//
			// lblNewVocs
			//
			this.lblNewVocs.AutoSize = true;
			this.lblNewVocs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblNewVocs.Location = new System.Drawing.Point(48, 360);
			this.lblNewVocs.Name = "lblNewVocs";
			this.lblNewVocs.Size = new System.Drawing.Size(128, 14);
			this.lblNewVocs.TabIndex = 13;
			this.lblNewVocs.Text = "Neuaufnahme:§03571§";
			this.lblNewVocs.MouseEnter += new System.EventHandler(this.lblNewVocsMISC_MouseEnter);
			this.lblNewVocs.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			//
			// lblCalendarInfo
			//
			this.lblCalendarInfo.AutoSize = true;
			this.lblCalendarInfo.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblCalendarInfo.Location = new System.Drawing.Point(196, 384);
			this.lblCalendarInfo.Name = "lblCalendarInfo";
			this.lblCalendarInfo.Size = new System.Drawing.Size(13, 14);
			this.lblCalendarInfo.TabIndex = 16;
			this.lblCalendarInfo.Text = "#";
			this.lblCalendarInfo.MouseEnter += new System.EventHandler(this.lblCalendarMISC_MouseEnter);
			this.lblCalendarInfo.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			//
			// lblCalendar
			//
			this.lblCalendar.AutoSize = true;
			this.lblCalendar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblCalendar.Location = new System.Drawing.Point(48, 384);
			this.lblCalendar.Name = "lblCalendar";
			this.lblCalendar.Size = new System.Drawing.Size(140, 14);
			this.lblCalendar.TabIndex = 15;
			this.lblCalendar.Text = "Terminkalender:§03572§";
			this.lblCalendar.MouseEnter += new System.EventHandler(this.lblCalendarMISC_MouseEnter);
			this.lblCalendar.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			//
			// lblCategoryInfo
			//
			this.lblCategoryInfo.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblCategoryInfo.Location = new System.Drawing.Point(24, 416);
			this.lblCategoryInfo.Name = "lblCategoryInfo";
			this.lblCategoryInfo.Size = new System.Drawing.Size(624, 48);
			this.lblCategoryInfo.TabIndex = 17;
			this.lblCategoryInfo.Text = "(Bewegen Sie die Maus über einen Begriff, um eine Erklärung anzeigen zu lassen)§03573§";
			//
			// lblModelInfo
			//
			this.lblModelInfo.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblModelInfo.Location = new System.Drawing.Point(392, 104);
			this.lblModelInfo.Name = "lblModelInfo";
			this.lblModelInfo.Size = new System.Drawing.Size(248, 80);
			this.lblModelInfo.TabIndex = 5;
			this.lblModelInfo.Text = "#";
			//
			// lblClickOK
			//
			this.lblClickOK.AutoSize = true;
			this.lblClickOK.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblClickOK.Location = new System.Drawing.Point(24, 469);
			this.lblClickOK.Name = "lblClickOK";
			this.lblClickOK.Size = new System.Drawing.Size(458, 14);
			this.lblClickOK.TabIndex = 18;
			this.lblClickOK.Text = "Klicken Sie auf OK, um weitere Einstellungen zu dem gewählten Modell vorzunehmen§03574§";
			//
			// lblCalendarAgent
			//
			this.lblCalendarAgent.AutoSize = true;
			this.lblCalendarAgent.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblCalendarAgent.Location = new System.Drawing.Point(168, 384);
			this.lblCalendarAgent.Name = "lblCalendarAgent";
			this.lblCalendarAgent.Size = new System.Drawing.Size(19, 14);
			this.lblCalendarAgent.TabIndex = 25;
			this.lblCalendarAgent.Text = ">>";
			this.lblCalendarAgent.MouseEnter += new System.EventHandler(this.lblMISCAgent_MouseEnter);
			this.lblCalendarAgent.MouseLeave += new System.EventHandler(this.lblMISCAgent_MouseLeave);
			//
			// lblNewVocsAgent
			//
			this.lblNewVocsAgent.AutoSize = true;
			this.lblNewVocsAgent.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblNewVocsAgent.Location = new System.Drawing.Point(168, 360);
			this.lblNewVocsAgent.Name = "lblNewVocsAgent";
			this.lblNewVocsAgent.Size = new System.Drawing.Size(19, 14);
			this.lblNewVocsAgent.TabIndex = 24;
			this.lblNewVocsAgent.Text = ">>";
			this.lblNewVocsAgent.MouseEnter += new System.EventHandler(this.lblMISCAgent_MouseEnter);
			this.lblNewVocsAgent.MouseLeave += new System.EventHandler(this.lblMISCAgent_MouseLeave);
			//
			// lblDelayAgent
			//
			this.lblDelayAgent.AutoSize = true;
			this.lblDelayAgent.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblDelayAgent.Location = new System.Drawing.Point(168, 336);
			this.lblDelayAgent.Name = "lblDelayAgent";
			this.lblDelayAgent.Size = new System.Drawing.Size(19, 14);
			this.lblDelayAgent.TabIndex = 23;
			this.lblDelayAgent.Text = ">>";
			this.lblDelayAgent.MouseEnter += new System.EventHandler(this.lblMISCAgent_MouseEnter);
			this.lblDelayAgent.MouseLeave += new System.EventHandler(this.lblMISCAgent_MouseLeave);
			//
			// lblVocsPerDayAgent
			//
			this.lblVocsPerDayAgent.AutoSize = true;
			this.lblVocsPerDayAgent.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblVocsPerDayAgent.Location = new System.Drawing.Point(168, 312);
			this.lblVocsPerDayAgent.Name = "lblVocsPerDayAgent";
			this.lblVocsPerDayAgent.Size = new System.Drawing.Size(19, 14);
			this.lblVocsPerDayAgent.TabIndex = 22;
			this.lblVocsPerDayAgent.Text = ">>";
			this.lblVocsPerDayAgent.MouseEnter += new System.EventHandler(this.lblMISCAgent_MouseEnter);
			this.lblVocsPerDayAgent.MouseLeave += new System.EventHandler(this.lblMISCAgent_MouseLeave);
			//
			// lblEndDateAgent
			//
			this.lblEndDateAgent.AutoSize = true;
			this.lblEndDateAgent.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblEndDateAgent.Location = new System.Drawing.Point(168, 288);
			this.lblEndDateAgent.Name = "lblEndDateAgent";
			this.lblEndDateAgent.Size = new System.Drawing.Size(19, 14);
			this.lblEndDateAgent.TabIndex = 21;
			this.lblEndDateAgent.Text = ">>";
			this.lblEndDateAgent.MouseEnter += new System.EventHandler(this.lblMISCAgent_MouseEnter);
			this.lblEndDateAgent.MouseLeave += new System.EventHandler(this.lblMISCAgent_MouseLeave);
			//
			// pnlModel
			//
			this.pnlModel.BackColor = System.Drawing.SystemColors.Control;
			this.pnlModel.Controls.Add(this.lblModelLeitnerInfo);
			this.pnlModel.Controls.Add(this.lblModelVocsPerDayInfo);
			this.pnlModel.Controls.Add(this.lblModelEndDateInfo);
			this.pnlModel.Controls.Add(this.optModelEndDate);
			this.pnlModel.Controls.Add(this.optModelVocsPerDay);
			this.pnlModel.Controls.Add(this.optModelLeitner);
			this.pnlModel.Font = new System.Drawing.Font("Arial", 8.25F);
			this.pnlModel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlModel.Location = new System.Drawing.Point(32, 96);
			this.pnlModel.Name = "pnlModel";
			this.pnlModel.Size = new System.Drawing.Size(344, 88);
			this.pnlModel.TabIndex = 26;
			//
			// lblModelLeitnerInfo
			//
			this.lblModelLeitnerInfo.AutoSize = true;
			this.lblModelLeitnerInfo.Location = new System.Drawing.Point(184, 62);
			this.lblModelLeitnerInfo.Name = "lblModelLeitnerInfo";
			this.lblModelLeitnerInfo.Size = new System.Drawing.Size(164, 14);
			this.lblModelLeitnerInfo.TabIndex = 7;
			this.lblModelLeitnerInfo.Text = "(-> streng nach Leitner)§03575§";
			//
			// lblModelVocsPerDayInfo
			//
			this.lblModelVocsPerDayInfo.AutoSize = true;
			this.lblModelVocsPerDayInfo.Location = new System.Drawing.Point(184, 38);
			this.lblModelVocsPerDayInfo.Name = "lblModelVocsPerDayInfo";
			this.lblModelVocsPerDayInfo.Size = new System.Drawing.Size(181, 14);
			this.lblModelVocsPerDayInfo.TabIndex = 6;
			this.lblModelVocsPerDayInfo.Text = "(-> kontinuierliches Lernen)§03576§";
			//
			// lblModelEndDateInfo
			//
			this.lblModelEndDateInfo.AutoSize = true;
			this.lblModelEndDateInfo.Location = new System.Drawing.Point(184, 14);
			this.lblModelEndDateInfo.Name = "lblModelEndDateInfo";
			this.lblModelEndDateInfo.Size = new System.Drawing.Size(175, 14);
			this.lblModelEndDateInfo.TabIndex = 5;
			this.lblModelEndDateInfo.Text = "(-> Prüfungsvorbereitung)§03577§";
			//
			// lblModelSummary
			//
			this.lblModelSummary.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblModelSummary.Location = new System.Drawing.Point(24, 232);
			this.lblModelSummary.Name = "lblModelSummary";
			this.lblModelSummary.Size = new System.Drawing.Size(624, 54);
			this.lblModelSummary.TabIndex = 27;
			this.lblModelSummary.Text = "#";
			//
			// wTutModel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(681, 505);
			this.Controls.Add(this.lblModelSummary);
			this.Controls.Add(this.pnlModel);
			this.Controls.Add(this.lblCalendarAgent);
			this.Controls.Add(this.lblNewVocsAgent);
			this.Controls.Add(this.lblDelayAgent);
			this.Controls.Add(this.lblVocsPerDayAgent);
			this.Controls.Add(this.lblEndDateAgent);
			this.Controls.Add(this.lblClickOK);
			this.Controls.Add(this.lblModelInfo);
			this.Controls.Add(this.lblCategoryInfo);
			this.Controls.Add(this.lblCalendarInfo);
			this.Controls.Add(this.lblCalendar);
			this.Controls.Add(this.lblNewVocsInfo);
			this.Controls.Add(this.lblNewVocs);
			this.Controls.Add(this.lblDelayInfo);
			this.Controls.Add(this.lblDelay);
			this.Controls.Add(this.lblVocsPerDayInfo);
			this.Controls.Add(this.lblVocsPerDay);
			this.Controls.Add(this.lblEndDateInfo);
			this.Controls.Add(this.lblEndDate);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.lblRemark);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wTutModel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.pnlModel.ResumeLayout(false);
			this.pnlModel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
