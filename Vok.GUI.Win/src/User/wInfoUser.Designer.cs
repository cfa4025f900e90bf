using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.UI;
using static Vok.Core.cForms;
using static Vok.Core.User.uInfoUser;

namespace Vok.GUI.Win.User
{
    internal class wInfoUser : System.Windows.Forms.Form
    {
        private const nForm meForm = nForm.InfoUser;
        private Vok.Core.User.uInfoUser mU;

        private bool mbInitializeDone;
        private cSessionWin mSession;
        private Vok.Core.cUI mUI;

        private cControlsV7Win mControlsV7;

        private RadioButton[] optYAxis;
        private int miChanging;

        #region "Initialize, Show, Form bez."

        internal wInfoUser(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new Vok.Core.User.uInfoUser(mSession);

            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            optYAxis = new RadioButton[] { optYAxis_0, optYAxis_1, optYAxis_2, optYAxis_3, optYAxis_4, optYAxis_5 };
            gM.AssertTrue(optYAxis.Length == 6);

            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

            cmdSubmitStat.Visible = false; // hardcoded for now

            mControlsV7 = new cControlsV7Win(this);

            cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(2077, "Anwender-Info"));
            
            lblFirstLoginCapt.Text = mUI.Res(8296, "Beginn der Arbeit mit dem+V+trainer:");
            lblSitCapt.Text = mUI.Res(8297, "Anzahl der V+trainer-Sitzungen:");

            mSession.W.ResolveColors(this, meForm);
            picDiagram.BackColor = mSession.mColors.Col(cColors.nType.DiaBg);
            picDiagram.ForeColor = mSession.mColors.Col(cColors.nType.DiaText);

            miChanging++;
            {
                gF.SetTab(tabStatistic, 1);

                // Trainingstyp
                cboTrainType.Items.Clear();
                for (int i = 0; i < 10; i++) // 10= Anz. Trainingstypen
                {
                    cboTrainType.Items.Add(mUI.NameOfTrainType((gM.nTT)i));
                }
                gF.SetCbo(cboTrainType, 0);
            }
            miChanging--;

            if (gV.Confirm(false))
                cmdCheat.Visible = true;
            else
                cmdCheat.Visible = false;

            mU.New2(picDiagram.ClientRectangle.Width);

            mbInitializeDone = true;
        }

        internal void Show(Vok.Core.User.uInfoUser.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            
            FromWinOpt(mSession.mWinOpt.mInfoUser);
            ShowUser(mSession.mUser);

            ShowControls();
            mSession.W.ShowModalForm(meForm, this);
        }


        private void ShowUser(Vok.Core.User.cUser vUser)
        {
            int iSaveChanging = miChanging;

            gM.OS.CursorSetHourglass();
            try
            {
                cFormsWin.SetFrmTitle(this, meForm, mU.Title(vUser));
                ShowUserStat(vUser, vUser.StatSum);
                if (tabStatistic.SelectedIndex == 1)
                    DiaCalc(vUser);
                mU.CalcStat(vUser);



                miChanging++;
                cboFolder.Items.Clear();
                cboFolder.Items.AddRange(mU.FolderNames());
                gF.SetCbo(cboFolder, 0);
                miChanging--;
                cboFolder_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex);
            }
            gM.OS.CursorSetDefault();

            miChanging = iSaveChanging;
        }
        #endregion


        #region "Form Events"
        public new System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone,meForm);
                base.Size = value;
            }
        }
        public new System.Drawing.Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }
            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                base.ClientSize = value;
            }
        }


        private void Form_Activated(object sender, System.EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        private void Form_Shown(object sender, System.EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);

            DiaCalc();
            mU.FormShown2();

            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.InfoUser);
            gF.SecureSetFocus(cmdOK);
        }
        #endregion

        #region "Control Events"

        private void ShowControls()
        {
            chkWeekly.Visible = tabGraphType.SelectedIndex == 0;
        }


        private void cboFolder_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone)
            {
                ShowFolderStat(mU.UserInfoOfFolder(cboFolder.SelectedIndex, cboFolder.Text));
            }
        }

        private void cboTrainType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone && miChanging == 0)
            {
                ShowTrainTypeStat(mU.StatOfTrainType(cboTrainType.SelectedIndex));
            }
        }

        private void chkWeekly_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone)
                DiaCalc();
        }

        private void cmdCheat_Click(object sender, System.EventArgs e)
        {
            mU.CmdCheat();
            DiaCalc();
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            OK();
        }


        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                OK();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                OK();
                e.Cancel = true;
            }
        }


        private void optYAxis_CheckedChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone && ((RadioButton)sender).Checked)
                DiaCalc();
        }

        private void picDiagram_MouseMove(object sender, MouseEventArgs e)
        {
            string s = mU.PicDiagram_MouseMove(e.X, CurChartType, chkWeekly.Checked, OptYAxisValue);
            if (s != ToolTip1.GetToolTip(picDiagram))  // verhindert Flackern
                ToolTip1.SetToolTip(picDiagram, s);
        }

        private void tabGraphType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                ShowControls();
                DiaCalc();
            }
        }

        private void tabPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
                DiaCalc();
        }


        private void tabStatistic_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone && miChanging == 0)
                DiaCalc();
        }


        private void picDiagram_Paint(object sender, PaintEventArgs e)
        {
            if (miChanging == 0)
                mU.PicDiagram_Paint(e.Graphics, CurChartType, chkWeekly.Checked, picDiagram.ClientSize.Width);
        }

        private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession);

            e.Cancel = true;
        }

        private void cmdSubmitStat_Click(object sender, EventArgs e)
        {
            mU.CmdSubmitStat();
        }
        #endregion

        #region "Options"




        private void FromWinOpt(Vok.Core.Settings.cWinOptInfoUser vOpt)
        {
            miChanging++;
            {
                gF.SetTab(tabStatistic, vOpt.mhStatistic);
                if (vOpt.mhYAxis >= 0 && vOpt.mhYAxis < 6)
                    optYAxis[vOpt.mhYAxis].Checked = true;
                gF.SetTab(tabGraphType, vOpt.mhGraphType);
                gF.SetTab(tabPeriod, vOpt.mhPeriod);
                chkWeekly.Checked = vOpt.mbWeekly;
            }
            miChanging--;
        }


        private void ToWinOpt(Vok.Core.Settings.cWinOptInfoUser vOpt)
        {
            vOpt.mhStatistic = (short)tabStatistic.SelectedIndex;
            for (short i = 0; i < 6; i++)
            {
                if (optYAxis[i].Checked)
                    vOpt.mhYAxis = i;
            }
            vOpt.mhGraphType = (short)tabGraphType.SelectedIndex;
            vOpt.mhPeriod = (short)tabPeriod.SelectedIndex;
            vOpt.mbWeekly = chkWeekly.Checked;
        }

        #endregion

        #region "Helfer"




        private void ShowFolderStat(Vok.Core.User.cInfoUserStat vStat)
        {
            if (vStat is null)
                return;
            lblNVoc.Text = gV.CultStr(vStat.VocCount, true);
            lblLearned.Text = gV.CultStr(vStat.IndividualVocsLearned, true);

            bool bHasLearned = vStat.IndividualVocsLearned > 0;
            double dLearned = (double)vStat.IndividualVocsLearned;
            lblVal.Text = bHasLearned ? gV.CultStr(vStat.ValueSum / dLearned, 0) : "--";
            lblAge.Text = bHasLearned ? gV.CultStr(vStat.AgeSum / dLearned, 0) : "--";
            lblUnits.Text = bHasLearned ? gV.CultStr(vStat.UnitSum / dLearned, 2) : "--";
        }

        private void ShowTrainTypeStat(Vok.Core.User.cUserStatSum vStat)
        {
            if (vStat is null)
                return;

            lblUnit2.Text = gV.CultStr(vStat.UnitCount, true);
            lblWordsAvg2.Text = vStat.UnitCount == 0 ? "" : gV.CultStr(vStat.AverageVocsPerUnit, 2);
            lblTime2.Text = vStat.HoursAndMinutes;
        }
        
        private void ShowUserStat(Vok.Core.User.cUser vUser, Vok.Core.User.cUserStatSum vStatOfMode)
        {
            if (vUser is null || vStatOfMode is null)
                return;

            lblFirstLogin.Text = gV.CultStr(vUser.mtFirstLogin, false);
            lblSit.Text = gV.CultStr(vUser.miSession, true); // Session Count



            lblUnit.Text = gV.CultStr(vStatOfMode.UnitCount, true);
            lblWordsAvg.Text = vStatOfMode.UnitCount == 0 ? "" : gV.CultStr(vStatOfMode.AverageVocsPerUnit,2);
            lblTime.Text = vStatOfMode.HoursAndMinutes;



            lblVoc.Text = gV.CultStr(vUser.miEditVoc, true);
            lblPoints.Text = gV.CultStr(vStatOfMode.Points, true);
            lblVocPoints.Text = gV.CultStr(vUser.miEditPoints, true);
            lblPointsSum.Text = gV.CultStr(vStatOfMode.Points + vUser.miEditPoints, true);

            cboTrainType_SelectedIndexChanged(null,null);
        }


        private nChart CurChartType
        {
            get
            {
                switch (tabGraphType.SelectedIndex)
                {
                    case 0:
                        return nChart.Daily;
                    case 1:
                        return nChart.Sum_YZoom;
                    case 2:
                        return nChart.Sum_YFrom0;
                    default:
                        gM.UnexpectedCase("");
                        return nChart.Daily;
                }
            }
        }



        private void OK()
        {
            ToWinOpt(mSession.mWinOpt.mInfoUser);
            HideForm();
        }
        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, true);
        }


        private nCategory OptYAxisValue
        {

            get
            {
                if (optYAxis[0].Checked)
                    return nCategory.Points;
                else if (optYAxis[1].Checked)
                    return nCategory.StudyTime;
                else if (optYAxis[2].Checked)
                    return nCategory.VocsInUnit;
                else if (optYAxis[3].Checked)
                    return nCategory.VocsLearned;
                else if (optYAxis[4].Checked)
                    return nCategory.Value;
                else if (optYAxis[5].Checked)
                    return nCategory.VocsEdited;
                gM.UnexpectedCase("");
                return nCategory.Points;
            }
        }
        #endregion

        #region Graphics

        private void DiaCalc(Vok.Core.User.cUser vUser = null)
        {
            if (miChanging > 0 || Visible == false)
                return;

            if (vUser is null)
                vUser = mSession.mUser;

            var iRememberChanging = miChanging;
            try
            {
                miChanging++;
                {

                    mU.DiaCalc2(vUser, CurChartType, chkWeekly.Checked, tabPeriod.SelectedIndex,
                        OptYAxisValue, picDiagram.ClientSize);
                }
                miChanging--;

                picDiagram.Invalidate();
                Refresh();
            }
            catch (Exception ex)
            {
                gM.OS.CursorSetDefault();
                gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, ex, "", mUI.Res(2097, "Fehler{{error}} bei der Berechnung der Statistik"));
            }
            finally
            {
                miChanging = iRememberChanging;
            }
        }
        #endregion

        #region "Windows Form Designer generated code"

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Label lblFirstLogin;
        private System.Windows.Forms.Label lblFirstLoginCapt;
        private System.Windows.Forms.Label lblSitCapt;
        private System.Windows.Forms.Label lblSit;
        private System.Windows.Forms.Label lblUnitCapt;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblWordsAvgCapt;
        private System.Windows.Forms.Label lblWordsAvg;
        private System.Windows.Forms.Label lblTimeCapt;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblVocPointsCapt;
        private System.Windows.Forms.Label lblVocPoints;
        private System.Windows.Forms.Label lblPointsSumCapt;
        private System.Windows.Forms.Label lblPointsSum;
        private System.Windows.Forms.Label lblVocCapt;
        private System.Windows.Forms.Label lblVoc;
        private System.Windows.Forms.Label lblLearnedCapt;
        private System.Windows.Forms.Label lblLearned;
        private System.Windows.Forms.Label lblValCapt;
        private System.Windows.Forms.Label lblVal;
        private System.Windows.Forms.Label lblAgeCapt;
        private System.Windows.Forms.Label lblAge;
        private System.Windows.Forms.Label lblUnitsCapt;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Label lblNVocCapt;
        private System.Windows.Forms.Label lblNVoc;
        private System.Windows.Forms.Label lblPoints;
        private System.Windows.Forms.Label lblPointsCapt;
        private System.Windows.Forms.Label lblFolderCapt;
        private System.Windows.Forms.Label lblTimeAndPoints;
        private System.Windows.Forms.Label lblTrainType;
        private System.Windows.Forms.Label lblTime2;
        private System.Windows.Forms.Label lblTime2Capt;
        private System.Windows.Forms.Label lblWordsAvg2;
        private System.Windows.Forms.Label lblWordsAvg2Capt;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblUnit2Capt;
        private System.Windows.Forms.Label lblLinLine;
        private System.Windows.Forms.ComboBox cboFolder;
        private System.Windows.Forms.ComboBox cboTrainType;
        private System.Windows.Forms.Label lblYAxis;
        private System.Windows.Forms.TabControl tabGraphType;
        private System.Windows.Forms.TabControl tabPeriod;
        private System.Windows.Forms.PictureBox picDiagram;
        private System.Windows.Forms.RadioButton optYAxis_0;
        private System.Windows.Forms.RadioButton optYAxis_1;
        private System.Windows.Forms.RadioButton optYAxis_2;
        private System.Windows.Forms.RadioButton optYAxis_4;
        private System.Windows.Forms.RadioButton optYAxis_5;
        private System.Windows.Forms.Button cmdCheat;
        private System.Windows.Forms.CheckBox chkWeekly;
        private System.Windows.Forms.RadioButton optYAxis_3;
        private System.Windows.Forms.TabControl tabStatistic;
        private System.Windows.Forms.TabPage tpgStatistic_0;
        private System.Windows.Forms.TabPage tpgStatistic_1;
        private System.Windows.Forms.TabPage tpgGraphType_0;
        private System.Windows.Forms.TabPage tpgGraphType_1;
        private System.Windows.Forms.TabPage tpgGraphType_2;
        private System.Windows.Forms.TabPage tpgPeriod_0;
        private System.Windows.Forms.TabPage tpgPeriod_1;
        private System.Windows.Forms.TabPage tpgPeriod_2;
        private System.Windows.Forms.TabPage tpgPeriod_3;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdSubmitStat;
        private System.Windows.Forms.TabPage tpgPeriod_4;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabStatistic = new System.Windows.Forms.TabControl();
            this.tpgStatistic_0 = new System.Windows.Forms.TabPage();
            this.lblLearned = new System.Windows.Forms.Label();
            this.lblVal = new System.Windows.Forms.Label();
            this.lblAge = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.lblNVoc = new System.Windows.Forms.Label();
            this.lblTime2 = new System.Windows.Forms.Label();
            this.lblWordsAvg2 = new System.Windows.Forms.Label();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.cboFolder = new System.Windows.Forms.ComboBox();
            this.cboTrainType = new System.Windows.Forms.ComboBox();
            this.lblFirstLogin = new System.Windows.Forms.Label();
            this.lblSit = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblWordsAvg = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblVocPoints = new System.Windows.Forms.Label();
            this.lblPointsSum = new System.Windows.Forms.Label();
            this.lblVoc = new System.Windows.Forms.Label();
            this.lblPoints = new System.Windows.Forms.Label();
            this.cmdSubmitStat = new System.Windows.Forms.Button();
            this.lblFirstLoginCapt = new System.Windows.Forms.Label();
            this.lblSitCapt = new System.Windows.Forms.Label();
            this.lblUnitCapt = new System.Windows.Forms.Label();
            this.lblWordsAvgCapt = new System.Windows.Forms.Label();
            this.lblTimeCapt = new System.Windows.Forms.Label();
            this.lblVocPointsCapt = new System.Windows.Forms.Label();
            this.lblPointsSumCapt = new System.Windows.Forms.Label();
            this.lblVocCapt = new System.Windows.Forms.Label();
            this.lblLearnedCapt = new System.Windows.Forms.Label();
            this.lblValCapt = new System.Windows.Forms.Label();
            this.lblAgeCapt = new System.Windows.Forms.Label();
            this.lblUnitsCapt = new System.Windows.Forms.Label();
            this.lblNVocCapt = new System.Windows.Forms.Label();
            this.lblPointsCapt = new System.Windows.Forms.Label();
            this.lblFolderCapt = new System.Windows.Forms.Label();
            this.lblTimeAndPoints = new System.Windows.Forms.Label();
            this.lblTrainType = new System.Windows.Forms.Label();
            this.lblTime2Capt = new System.Windows.Forms.Label();
            this.lblWordsAvg2Capt = new System.Windows.Forms.Label();
            this.lblUnit2Capt = new System.Windows.Forms.Label();
            this.lblLinLine = new System.Windows.Forms.Label();
            this.tpgStatistic_1 = new System.Windows.Forms.TabPage();
            this.picDiagram = new System.Windows.Forms.PictureBox();
            this.tabGraphType = new System.Windows.Forms.TabControl();
            this.tpgGraphType_0 = new System.Windows.Forms.TabPage();
            this.tpgGraphType_1 = new System.Windows.Forms.TabPage();
            this.tpgGraphType_2 = new System.Windows.Forms.TabPage();
            this.lblYAxis = new System.Windows.Forms.Label();
            this.tabPeriod = new System.Windows.Forms.TabControl();
            this.tpgPeriod_0 = new System.Windows.Forms.TabPage();
            this.tpgPeriod_1 = new System.Windows.Forms.TabPage();
            this.tpgPeriod_2 = new System.Windows.Forms.TabPage();
            this.tpgPeriod_3 = new System.Windows.Forms.TabPage();
            this.tpgPeriod_4 = new System.Windows.Forms.TabPage();
            this.optYAxis_0 = new System.Windows.Forms.RadioButton();
            this.optYAxis_1 = new System.Windows.Forms.RadioButton();
            this.optYAxis_2 = new System.Windows.Forms.RadioButton();
            this.optYAxis_4 = new System.Windows.Forms.RadioButton();
            this.optYAxis_5 = new System.Windows.Forms.RadioButton();
            this.cmdCheat = new System.Windows.Forms.Button();
            this.chkWeekly = new System.Windows.Forms.CheckBox();
            this.optYAxis_3 = new System.Windows.Forms.RadioButton();
            this.cmdOK = new System.Windows.Forms.Button();
            this.tabStatistic.SuspendLayout();
            this.tpgStatistic_0.SuspendLayout();
            this.tpgStatistic_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiagram)).BeginInit();
            this.tabGraphType.SuspendLayout();
            this.tabPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabStatistic
            // 
            this.tabStatistic.Controls.Add(this.tpgStatistic_0);
            this.tabStatistic.Controls.Add(this.tpgStatistic_1);
            this.tabStatistic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabStatistic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabStatistic.ItemSize = new System.Drawing.Size(42, 18);
            this.tabStatistic.Location = new System.Drawing.Point(16, 16);
            this.tabStatistic.Name = "tabStatistic";
            this.tabStatistic.SelectedIndex = 1;
            this.tabStatistic.Size = new System.Drawing.Size(760, 484);
            this.tabStatistic.TabIndex = 0;
            this.tabStatistic.SelectedIndexChanged += new System.EventHandler(this.tabStatistic_SelectedIndexChanged);
            // 
            // tpgStatistic_0
            // 
            this.tpgStatistic_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgStatistic_0.Controls.Add(this.lblLearned);
            this.tpgStatistic_0.Controls.Add(this.lblVal);
            this.tpgStatistic_0.Controls.Add(this.lblAge);
            this.tpgStatistic_0.Controls.Add(this.lblUnits);
            this.tpgStatistic_0.Controls.Add(this.lblNVoc);
            this.tpgStatistic_0.Controls.Add(this.lblTime2);
            this.tpgStatistic_0.Controls.Add(this.lblWordsAvg2);
            this.tpgStatistic_0.Controls.Add(this.lblUnit2);
            this.tpgStatistic_0.Controls.Add(this.cboFolder);
            this.tpgStatistic_0.Controls.Add(this.cboTrainType);
            this.tpgStatistic_0.Controls.Add(this.lblFirstLogin);
            this.tpgStatistic_0.Controls.Add(this.lblSit);
            this.tpgStatistic_0.Controls.Add(this.lblUnit);
            this.tpgStatistic_0.Controls.Add(this.lblWordsAvg);
            this.tpgStatistic_0.Controls.Add(this.lblTime);
            this.tpgStatistic_0.Controls.Add(this.lblVocPoints);
            this.tpgStatistic_0.Controls.Add(this.lblPointsSum);
            this.tpgStatistic_0.Controls.Add(this.lblVoc);
            this.tpgStatistic_0.Controls.Add(this.lblPoints);
            this.tpgStatistic_0.Controls.Add(this.cmdSubmitStat);
            this.tpgStatistic_0.Controls.Add(this.lblFirstLoginCapt);
            this.tpgStatistic_0.Controls.Add(this.lblSitCapt);
            this.tpgStatistic_0.Controls.Add(this.lblUnitCapt);
            this.tpgStatistic_0.Controls.Add(this.lblWordsAvgCapt);
            this.tpgStatistic_0.Controls.Add(this.lblTimeCapt);
            this.tpgStatistic_0.Controls.Add(this.lblVocPointsCapt);
            this.tpgStatistic_0.Controls.Add(this.lblPointsSumCapt);
            this.tpgStatistic_0.Controls.Add(this.lblVocCapt);
            this.tpgStatistic_0.Controls.Add(this.lblLearnedCapt);
            this.tpgStatistic_0.Controls.Add(this.lblValCapt);
            this.tpgStatistic_0.Controls.Add(this.lblAgeCapt);
            this.tpgStatistic_0.Controls.Add(this.lblUnitsCapt);
            this.tpgStatistic_0.Controls.Add(this.lblNVocCapt);
            this.tpgStatistic_0.Controls.Add(this.lblPointsCapt);
            this.tpgStatistic_0.Controls.Add(this.lblFolderCapt);
            this.tpgStatistic_0.Controls.Add(this.lblTimeAndPoints);
            this.tpgStatistic_0.Controls.Add(this.lblTrainType);
            this.tpgStatistic_0.Controls.Add(this.lblTime2Capt);
            this.tpgStatistic_0.Controls.Add(this.lblWordsAvg2Capt);
            this.tpgStatistic_0.Controls.Add(this.lblUnit2Capt);
            this.tpgStatistic_0.Controls.Add(this.lblLinLine);
            this.tpgStatistic_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgStatistic_0.Location = new System.Drawing.Point(4, 22);
            this.tpgStatistic_0.Name = "tpgStatistic_0";
            this.tpgStatistic_0.Size = new System.Drawing.Size(752, 458);
            this.tpgStatistic_0.TabIndex = 0;
            this.tpgStatistic_0.Text = "&Aktueller Stand§02036§";
            // 
            // lblLearned
            // 
            this.lblLearned.BackColor = System.Drawing.SystemColors.Control;
            this.lblLearned.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLearned.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLearned.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLearned.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLearned.Location = new System.Drawing.Point(656, 100);
            this.lblLearned.Name = "lblLearned";
            this.lblLearned.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLearned.Size = new System.Drawing.Size(81, 21);
            this.lblLearned.TabIndex = 39;
            this.lblLearned.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVal
            // 
            this.lblVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVal.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVal.Location = new System.Drawing.Point(656, 128);
            this.lblVal.Name = "lblVal";
            this.lblVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVal.Size = new System.Drawing.Size(81, 21);
            this.lblVal.TabIndex = 41;
            this.lblVal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAge
            // 
            this.lblAge.BackColor = System.Drawing.SystemColors.Control;
            this.lblAge.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAge.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAge.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAge.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAge.Location = new System.Drawing.Point(656, 156);
            this.lblAge.Name = "lblAge";
            this.lblAge.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAge.Size = new System.Drawing.Size(81, 21);
            this.lblAge.TabIndex = 43;
            this.lblAge.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUnits
            // 
            this.lblUnits.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnits.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnits.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnits.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnits.Location = new System.Drawing.Point(656, 184);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnits.Size = new System.Drawing.Size(81, 21);
            this.lblUnits.TabIndex = 45;
            this.lblUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNVoc
            // 
            this.lblNVoc.BackColor = System.Drawing.SystemColors.Control;
            this.lblNVoc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNVoc.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNVoc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNVoc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNVoc.Location = new System.Drawing.Point(656, 72);
            this.lblNVoc.Name = "lblNVoc";
            this.lblNVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNVoc.Size = new System.Drawing.Size(81, 21);
            this.lblNVoc.TabIndex = 37;
            this.lblNVoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTime2
            // 
            this.lblTime2.BackColor = System.Drawing.SystemColors.Control;
            this.lblTime2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTime2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTime2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTime2.Location = new System.Drawing.Point(656, 320);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTime2.Size = new System.Drawing.Size(81, 21);
            this.lblTime2.TabIndex = 53;
            this.lblTime2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWordsAvg2
            // 
            this.lblWordsAvg2.BackColor = System.Drawing.SystemColors.Control;
            this.lblWordsAvg2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWordsAvg2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWordsAvg2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWordsAvg2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWordsAvg2.Location = new System.Drawing.Point(656, 292);
            this.lblWordsAvg2.Name = "lblWordsAvg2";
            this.lblWordsAvg2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWordsAvg2.Size = new System.Drawing.Size(81, 21);
            this.lblWordsAvg2.TabIndex = 51;
            this.lblWordsAvg2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUnit2
            // 
            this.lblUnit2.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnit2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnit2.Location = new System.Drawing.Point(656, 264);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnit2.Size = new System.Drawing.Size(81, 21);
            this.lblUnit2.TabIndex = 49;
            this.lblUnit2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboFolder
            // 
            this.cboFolder.BackColor = System.Drawing.SystemColors.Window;
            this.cboFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboFolder.DropDownHeight = 240;
            this.cboFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFolder.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFolder.FormattingEnabled = true;
            this.cboFolder.IntegralHeight = false;
            this.cboFolder.Location = new System.Drawing.Point(504, 38);
            this.cboFolder.Name = "cboFolder";
            this.cboFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboFolder.Size = new System.Drawing.Size(145, 22);
            this.cboFolder.Sorted = true;
            this.cboFolder.TabIndex = 35;
            this.cboFolder.SelectedIndexChanged += new System.EventHandler(this.cboFolder_SelectedIndexChanged);
            // 
            // cboTrainType
            // 
            this.cboTrainType.BackColor = System.Drawing.SystemColors.Window;
            this.cboTrainType.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboTrainType.DropDownHeight = 240;
            this.cboTrainType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTrainType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTrainType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTrainType.FormattingEnabled = true;
            this.cboTrainType.IntegralHeight = false;
            this.cboTrainType.Location = new System.Drawing.Point(504, 230);
            this.cboTrainType.Name = "cboTrainType";
            this.cboTrainType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboTrainType.Size = new System.Drawing.Size(145, 22);
            this.cboTrainType.TabIndex = 47;
            this.cboTrainType.SelectedIndexChanged += new System.EventHandler(this.cboTrainType_SelectedIndexChanged);
            // 
            // lblFirstLogin
            // 
            this.lblFirstLogin.BackColor = System.Drawing.SystemColors.Control;
            this.lblFirstLogin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFirstLogin.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFirstLogin.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFirstLogin.Location = new System.Drawing.Point(272, 72);
            this.lblFirstLogin.Name = "lblFirstLogin";
            this.lblFirstLogin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFirstLogin.Size = new System.Drawing.Size(81, 21);
            this.lblFirstLogin.TabIndex = 17;
            this.lblFirstLogin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSit
            // 
            this.lblSit.BackColor = System.Drawing.SystemColors.Control;
            this.lblSit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSit.Location = new System.Drawing.Point(272, 100);
            this.lblSit.Name = "lblSit";
            this.lblSit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSit.Size = new System.Drawing.Size(81, 21);
            this.lblSit.TabIndex = 19;
            this.lblSit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUnit
            // 
            this.lblUnit.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnit.Location = new System.Drawing.Point(272, 128);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnit.Size = new System.Drawing.Size(81, 21);
            this.lblUnit.TabIndex = 21;
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWordsAvg
            // 
            this.lblWordsAvg.BackColor = System.Drawing.SystemColors.Control;
            this.lblWordsAvg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWordsAvg.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWordsAvg.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWordsAvg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWordsAvg.Location = new System.Drawing.Point(272, 156);
            this.lblWordsAvg.Name = "lblWordsAvg";
            this.lblWordsAvg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWordsAvg.Size = new System.Drawing.Size(81, 21);
            this.lblWordsAvg.TabIndex = 23;
            this.lblWordsAvg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTime.Location = new System.Drawing.Point(272, 184);
            this.lblTime.Name = "lblTime";
            this.lblTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTime.Size = new System.Drawing.Size(81, 21);
            this.lblTime.TabIndex = 25;
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVocPoints
            // 
            this.lblVocPoints.BackColor = System.Drawing.SystemColors.Control;
            this.lblVocPoints.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVocPoints.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocPoints.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVocPoints.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVocPoints.Location = new System.Drawing.Point(272, 268);
            this.lblVocPoints.Name = "lblVocPoints";
            this.lblVocPoints.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocPoints.Size = new System.Drawing.Size(81, 21);
            this.lblVocPoints.TabIndex = 31;
            this.lblVocPoints.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPointsSum
            // 
            this.lblPointsSum.BackColor = System.Drawing.SystemColors.Control;
            this.lblPointsSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPointsSum.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPointsSum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPointsSum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPointsSum.Location = new System.Drawing.Point(272, 296);
            this.lblPointsSum.Name = "lblPointsSum";
            this.lblPointsSum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPointsSum.Size = new System.Drawing.Size(81, 21);
            this.lblPointsSum.TabIndex = 33;
            this.lblPointsSum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVoc
            // 
            this.lblVoc.BackColor = System.Drawing.SystemColors.Control;
            this.lblVoc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVoc.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVoc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVoc.Location = new System.Drawing.Point(272, 212);
            this.lblVoc.Name = "lblVoc";
            this.lblVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVoc.Size = new System.Drawing.Size(81, 21);
            this.lblVoc.TabIndex = 27;
            this.lblVoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPoints
            // 
            this.lblPoints.BackColor = System.Drawing.SystemColors.Control;
            this.lblPoints.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPoints.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPoints.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPoints.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPoints.Location = new System.Drawing.Point(272, 240);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPoints.Size = new System.Drawing.Size(81, 21);
            this.lblPoints.TabIndex = 29;
            this.lblPoints.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdSubmitStat
            // 
            this.cmdSubmitStat.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdSubmitStat.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSubmitStat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSubmitStat.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdSubmitStat.Location = new System.Drawing.Point(16, 412);
            this.cmdSubmitStat.Name = "cmdSubmitStat";
            this.cmdSubmitStat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSubmitStat.Size = new System.Drawing.Size(336, 25);
            this.cmdSubmitStat.TabIndex = 63;
            this.cmdSubmitStat.Text = "Nutzungs-&Statistik anonym an Entwickler übertragen ...§02037§";
            this.cmdSubmitStat.UseVisualStyleBackColor = false;
            this.cmdSubmitStat.Click += new System.EventHandler(this.cmdSubmitStat_Click);
            // 
            // lblFirstLoginCapt
            // 
            this.lblFirstLoginCapt.AutoSize = true;
            this.lblFirstLoginCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFirstLoginCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFirstLoginCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstLoginCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFirstLoginCapt.Location = new System.Drawing.Point(16, 74);
            this.lblFirstLoginCapt.Name = "lblFirstLoginCapt";
            this.lblFirstLoginCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFirstLoginCapt.Size = new System.Drawing.Size(225, 14);
            this.lblFirstLoginCapt.TabIndex = 16;
            this.lblFirstLoginCapt.Text = "Beginn der Arbeit mit dem+V+trainer:§02038§";
            // 
            // lblSitCapt
            // 
            this.lblSitCapt.AutoSize = true;
            this.lblSitCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSitCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSitCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSitCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSitCapt.Location = new System.Drawing.Point(16, 102);
            this.lblSitCapt.Name = "lblSitCapt";
            this.lblSitCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSitCapt.Size = new System.Drawing.Size(205, 14);
            this.lblSitCapt.TabIndex = 18;
            this.lblSitCapt.Text = "Anzahl der V+trainer-Sitzungen:§02039§";
            // 
            // lblUnitCapt
            // 
            this.lblUnitCapt.AutoSize = true;
            this.lblUnitCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblUnitCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblUnitCapt.Location = new System.Drawing.Point(16, 130);
            this.lblUnitCapt.Name = "lblUnitCapt";
            this.lblUnitCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnitCapt.Size = new System.Drawing.Size(249, 14);
            this.lblUnitCapt.TabIndex = 20;
            this.lblUnitCapt.Text = "Anzahl der durchgenommenen Lektionen:§02040§";
            // 
            // lblWordsAvgCapt
            // 
            this.lblWordsAvgCapt.AutoSize = true;
            this.lblWordsAvgCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblWordsAvgCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWordsAvgCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWordsAvgCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblWordsAvgCapt.Location = new System.Drawing.Point(16, 158);
            this.lblWordsAvgCapt.Name = "lblWordsAvgCapt";
            this.lblWordsAvgCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWordsAvgCapt.Size = new System.Drawing.Size(302, 14);
            this.lblWordsAvgCapt.TabIndex = 22;
            this.lblWordsAvgCapt.Text = "Durchschnittliche Anzahl der V+einträge pro Lektion:§02041§";
            // 
            // lblTimeCapt
            // 
            this.lblTimeCapt.AutoSize = true;
            this.lblTimeCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeCapt.Location = new System.Drawing.Point(16, 186);
            this.lblTimeCapt.Name = "lblTimeCapt";
            this.lblTimeCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeCapt.Size = new System.Drawing.Size(256, 14);
            this.lblTimeCapt.TabIndex = 24;
            this.lblTimeCapt.Text = "Gesamte Trainingszeit (Stunden : Minuten):§02042§";
            // 
            // lblVocPointsCapt
            // 
            this.lblVocPointsCapt.AutoSize = true;
            this.lblVocPointsCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVocPointsCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocPointsCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVocPointsCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocPointsCapt.Location = new System.Drawing.Point(16, 270);
            this.lblVocPointsCapt.Name = "lblVocPointsCapt";
            this.lblVocPointsCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocPointsCapt.Size = new System.Drawing.Size(204, 14);
            this.lblVocPointsCapt.TabIndex = 30;
            this.lblVocPointsCapt.Text = "Bonuspunkte für die V+eingabe:§02043§";
            // 
            // lblPointsSumCapt
            // 
            this.lblPointsSumCapt.AutoSize = true;
            this.lblPointsSumCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPointsSumCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPointsSumCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPointsSumCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPointsSumCapt.Location = new System.Drawing.Point(16, 298);
            this.lblPointsSumCapt.Name = "lblPointsSumCapt";
            this.lblPointsSumCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPointsSumCapt.Size = new System.Drawing.Size(255, 14);
            this.lblPointsSumCapt.TabIndex = 32;
            this.lblPointsSumCapt.Text = "Gesamtpunktzahl für Training und Eingabe:§02044§";
            // 
            // lblVocCapt
            // 
            this.lblVocCapt.AutoSize = true;
            this.lblVocCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVocCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVocCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocCapt.Location = new System.Drawing.Point(16, 214);
            this.lblVocCapt.Name = "lblVocCapt";
            this.lblVocCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocCapt.Size = new System.Drawing.Size(264, 14);
            this.lblVocCapt.TabIndex = 26;
            this.lblVocCapt.Text = "Anzahl der selbst eingegebenen V+einträge:§02045§";
            // 
            // lblLearnedCapt
            // 
            this.lblLearnedCapt.AutoSize = true;
            this.lblLearnedCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLearnedCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLearnedCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLearnedCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLearnedCapt.Location = new System.Drawing.Point(392, 102);
            this.lblLearnedCapt.Name = "lblLearnedCapt";
            this.lblLearnedCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLearnedCapt.Size = new System.Drawing.Size(209, 14);
            this.lblLearnedCapt.TabIndex = 38;
            this.lblLearnedCapt.Text = "Anzahl der gelernten V+einträge:§02046§";
            // 
            // lblValCapt
            // 
            this.lblValCapt.AutoSize = true;
            this.lblValCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblValCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblValCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblValCapt.Location = new System.Drawing.Point(392, 130);
            this.lblValCapt.Name = "lblValCapt";
            this.lblValCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblValCapt.Size = new System.Drawing.Size(291, 14);
            this.lblValCapt.TabIndex = 40;
            this.lblValCapt.Text = "Wertung der V+einträge (Durchschnitt in Prozent):§02047§";
            // 
            // lblAgeCapt
            // 
            this.lblAgeCapt.AutoSize = true;
            this.lblAgeCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAgeCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAgeCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgeCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAgeCapt.Location = new System.Drawing.Point(392, 158);
            this.lblAgeCapt.Name = "lblAgeCapt";
            this.lblAgeCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAgeCapt.Size = new System.Drawing.Size(265, 14);
            this.lblAgeCapt.TabIndex = 42;
            this.lblAgeCapt.Text = "Alter der V+einträge (Durchschnitt in Tagen):§02048§";
            // 
            // lblUnitsCapt
            // 
            this.lblUnitsCapt.AutoSize = true;
            this.lblUnitsCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblUnitsCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitsCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitsCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblUnitsCapt.Location = new System.Drawing.Point(392, 186);
            this.lblUnitsCapt.Name = "lblUnitsCapt";
            this.lblUnitsCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnitsCapt.Size = new System.Drawing.Size(250, 14);
            this.lblUnitsCapt.TabIndex = 44;
            this.lblUnitsCapt.Text = "Zahl der Trainingslektionen pro V+eintrag:§02049§";
            // 
            // lblNVocCapt
            // 
            this.lblNVocCapt.AutoSize = true;
            this.lblNVocCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblNVocCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNVocCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNVocCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblNVocCapt.Location = new System.Drawing.Point(392, 74);
            this.lblNVocCapt.Name = "lblNVocCapt";
            this.lblNVocCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNVocCapt.Size = new System.Drawing.Size(247, 14);
            this.lblNVocCapt.TabIndex = 36;
            this.lblNVocCapt.Text = "Gesamtzahl der verfügbaren V+einträge:§02050§";
            // 
            // lblPointsCapt
            // 
            this.lblPointsCapt.AutoSize = true;
            this.lblPointsCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPointsCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPointsCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPointsCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPointsCapt.Location = new System.Drawing.Point(16, 242);
            this.lblPointsCapt.Name = "lblPointsCapt";
            this.lblPointsCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPointsCapt.Size = new System.Drawing.Size(173, 14);
            this.lblPointsCapt.TabIndex = 28;
            this.lblPointsCapt.Text = "Punktzahl fürs V+training:§02051§";
            // 
            // lblFolderCapt
            // 
            this.lblFolderCapt.AutoSize = true;
            this.lblFolderCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFolderCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFolderCapt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblFolderCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFolderCapt.Location = new System.Drawing.Point(392, 42);
            this.lblFolderCapt.Name = "lblFolderCapt";
            this.lblFolderCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFolderCapt.Size = new System.Drawing.Size(120, 16);
            this.lblFolderCapt.TabIndex = 34;
            this.lblFolderCapt.Text = "Lernstand§02052§";
            // 
            // lblTimeAndPoints
            // 
            this.lblTimeAndPoints.AutoSize = true;
            this.lblTimeAndPoints.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeAndPoints.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeAndPoints.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTimeAndPoints.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeAndPoints.Location = new System.Drawing.Point(16, 42);
            this.lblTimeAndPoints.Name = "lblTimeAndPoints";
            this.lblTimeAndPoints.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeAndPoints.Size = new System.Drawing.Size(268, 16);
            this.lblTimeAndPoints.TabIndex = 15;
            this.lblTimeAndPoints.Text = "Trainingszeit und Punkte{{score}}§02053§";
            // 
            // lblTrainType
            // 
            this.lblTrainType.AutoSize = true;
            this.lblTrainType.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTrainType.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTrainType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTrainType.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTrainType.Location = new System.Drawing.Point(392, 234);
            this.lblTrainType.Name = "lblTrainType";
            this.lblTrainType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTrainType.Size = new System.Drawing.Size(134, 16);
            this.lblTrainType.TabIndex = 46;
            this.lblTrainType.Text = "Trainingstyp§02054§";
            // 
            // lblTime2Capt
            // 
            this.lblTime2Capt.AutoSize = true;
            this.lblTime2Capt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTime2Capt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTime2Capt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime2Capt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTime2Capt.Location = new System.Drawing.Point(392, 322);
            this.lblTime2Capt.Name = "lblTime2Capt";
            this.lblTime2Capt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTime2Capt.Size = new System.Drawing.Size(210, 14);
            this.lblTime2Capt.TabIndex = 52;
            this.lblTime2Capt.Text = "Trainingszeit (Stunden : Minuten):§02055§";
            // 
            // lblWordsAvg2Capt
            // 
            this.lblWordsAvg2Capt.AutoSize = true;
            this.lblWordsAvg2Capt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblWordsAvg2Capt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWordsAvg2Capt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWordsAvg2Capt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblWordsAvg2Capt.Location = new System.Drawing.Point(392, 294);
            this.lblWordsAvg2Capt.Name = "lblWordsAvg2Capt";
            this.lblWordsAvg2Capt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWordsAvg2Capt.Size = new System.Drawing.Size(302, 14);
            this.lblWordsAvg2Capt.TabIndex = 50;
            this.lblWordsAvg2Capt.Text = "Durchschnittliche Anzahl der V+einträge pro Lektion:§02056§";
            // 
            // lblUnit2Capt
            // 
            this.lblUnit2Capt.AutoSize = true;
            this.lblUnit2Capt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblUnit2Capt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnit2Capt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit2Capt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblUnit2Capt.Location = new System.Drawing.Point(392, 266);
            this.lblUnit2Capt.Name = "lblUnit2Capt";
            this.lblUnit2Capt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnit2Capt.Size = new System.Drawing.Size(249, 14);
            this.lblUnit2Capt.TabIndex = 48;
            this.lblUnit2Capt.Text = "Anzahl der durchgenommenen Lektionen:§02057§";
            // 
            // lblLinLine
            // 
            this.lblLinLine.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinLine.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinLine.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinLine.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblLinLine.Location = new System.Drawing.Point(372, 34);
            this.lblLinLine.Name = "lblLinLine";
            this.lblLinLine.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinLine.Size = new System.Drawing.Size(1, 320);
            this.lblLinLine.TabIndex = 62;
            // 
            // tpgStatistic_1
            // 
            this.tpgStatistic_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgStatistic_1.Controls.Add(this.picDiagram);
            this.tpgStatistic_1.Controls.Add(this.tabGraphType);
            this.tpgStatistic_1.Controls.Add(this.lblYAxis);
            this.tpgStatistic_1.Controls.Add(this.tabPeriod);
            this.tpgStatistic_1.Controls.Add(this.optYAxis_0);
            this.tpgStatistic_1.Controls.Add(this.optYAxis_1);
            this.tpgStatistic_1.Controls.Add(this.optYAxis_2);
            this.tpgStatistic_1.Controls.Add(this.optYAxis_4);
            this.tpgStatistic_1.Controls.Add(this.optYAxis_5);
            this.tpgStatistic_1.Controls.Add(this.cmdCheat);
            this.tpgStatistic_1.Controls.Add(this.chkWeekly);
            this.tpgStatistic_1.Controls.Add(this.optYAxis_3);
            this.tpgStatistic_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgStatistic_1.Location = new System.Drawing.Point(4, 22);
            this.tpgStatistic_1.Name = "tpgStatistic_1";
            this.tpgStatistic_1.Size = new System.Drawing.Size(752, 458);
            this.tpgStatistic_1.TabIndex = 1;
            this.tpgStatistic_1.Text = "&Entwicklung§02058§";
            // 
            // picDiagram
            // 
            this.picDiagram.BackColor = System.Drawing.SystemColors.Control;
            this.picDiagram.Cursor = System.Windows.Forms.Cursors.Default;
            this.picDiagram.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.picDiagram.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picDiagram.Location = new System.Drawing.Point(169, 35);
            this.picDiagram.Name = "picDiagram";
            this.picDiagram.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picDiagram.Size = new System.Drawing.Size(567, 388);
            this.picDiagram.TabIndex = 14;
            this.picDiagram.TabStop = false;
            this.picDiagram.Paint += new System.Windows.Forms.PaintEventHandler(this.picDiagram_Paint);
            this.picDiagram.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picDiagram_MouseMove);
            // 
            // tabGraphType
            // 
            this.tabGraphType.Controls.Add(this.tpgGraphType_0);
            this.tabGraphType.Controls.Add(this.tpgGraphType_1);
            this.tabGraphType.Controls.Add(this.tpgGraphType_2);
            this.tabGraphType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabGraphType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabGraphType.ItemSize = new System.Drawing.Size(42, 18);
            this.tabGraphType.Location = new System.Drawing.Point(168, 14);
            this.tabGraphType.Name = "tabGraphType";
            this.tabGraphType.SelectedIndex = 0;
            this.tabGraphType.Size = new System.Drawing.Size(568, 33);
            this.tabGraphType.TabIndex = 10;
            this.tabGraphType.SelectedIndexChanged += new System.EventHandler(this.tabGraphType_SelectedIndexChanged);
            // 
            // tpgGraphType_0
            // 
            this.tpgGraphType_0.Location = new System.Drawing.Point(4, 22);
            this.tpgGraphType_0.Name = "tpgGraphType_0";
            this.tpgGraphType_0.Size = new System.Drawing.Size(560, 7);
            this.tpgGraphType_0.TabIndex = 0;
            this.tpgGraphType_0.Text = "&Tagesergebnisse§02060§";
            // 
            // tpgGraphType_1
            // 
            this.tpgGraphType_1.Location = new System.Drawing.Point(4, 22);
            this.tpgGraphType_1.Name = "tpgGraphType_1";
            this.tpgGraphType_1.Size = new System.Drawing.Size(560, 7);
            this.tpgGraphType_1.TabIndex = 1;
            this.tpgGraphType_1.Text = "&Gesamtergebnis (Y-Achse frei)§02061§";
            // 
            // tpgGraphType_2
            // 
            this.tpgGraphType_2.Location = new System.Drawing.Point(4, 22);
            this.tpgGraphType_2.Name = "tpgGraphType_2";
            this.tpgGraphType_2.Size = new System.Drawing.Size(560, 7);
            this.tpgGraphType_2.TabIndex = 2;
            this.tpgGraphType_2.Text = "Gesamterge&bnis (Y-Achse ab 0)§02062§";
            // 
            // lblYAxis
            // 
            this.lblYAxis.AutoSize = true;
            this.lblYAxis.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblYAxis.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblYAxis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYAxis.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblYAxis.Location = new System.Drawing.Point(16, 38);
            this.lblYAxis.Name = "lblYAxis";
            this.lblYAxis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblYAxis.Size = new System.Drawing.Size(106, 16);
            this.lblYAxis.TabIndex = 2;
            this.lblYAxis.Text = "Y-Achse§02059§";
            // 
            // tabPeriod
            // 
            this.tabPeriod.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabPeriod.Controls.Add(this.tpgPeriod_0);
            this.tabPeriod.Controls.Add(this.tpgPeriod_1);
            this.tabPeriod.Controls.Add(this.tpgPeriod_2);
            this.tabPeriod.Controls.Add(this.tpgPeriod_3);
            this.tabPeriod.Controls.Add(this.tpgPeriod_4);
            this.tabPeriod.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPeriod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPeriod.ItemSize = new System.Drawing.Size(42, 18);
            this.tabPeriod.Location = new System.Drawing.Point(168, 34);
            this.tabPeriod.Name = "tabPeriod";
            this.tabPeriod.SelectedIndex = 0;
            this.tabPeriod.Size = new System.Drawing.Size(568, 410);
            this.tabPeriod.TabIndex = 11;
            this.tabPeriod.SelectedIndexChanged += new System.EventHandler(this.tabPeriod_SelectedIndexChanged);
            // 
            // tpgPeriod_0
            // 
            this.tpgPeriod_0.BackColor = System.Drawing.SystemColors.Control;
            this.tpgPeriod_0.Location = new System.Drawing.Point(4, 4);
            this.tpgPeriod_0.Name = "tpgPeriod_0";
            this.tpgPeriod_0.Size = new System.Drawing.Size(560, 384);
            this.tpgPeriod_0.TabIndex = 0;
            this.tpgPeriod_0.Text = "1 W&oche§02063§";
            // 
            // tpgPeriod_1
            // 
            this.tpgPeriod_1.Location = new System.Drawing.Point(4, 4);
            this.tpgPeriod_1.Name = "tpgPeriod_1";
            this.tpgPeriod_1.Size = new System.Drawing.Size(560, 384);
            this.tpgPeriod_1.TabIndex = 1;
            this.tpgPeriod_1.Text = "1 &Monat§02064§";
            this.tpgPeriod_1.UseVisualStyleBackColor = true;
            // 
            // tpgPeriod_2
            // 
            this.tpgPeriod_2.Location = new System.Drawing.Point(4, 4);
            this.tpgPeriod_2.Name = "tpgPeriod_2";
            this.tpgPeriod_2.Size = new System.Drawing.Size(560, 384);
            this.tpgPeriod_2.TabIndex = 2;
            this.tpgPeriod_2.Text = "3 Mo&nate§02065§";
            this.tpgPeriod_2.UseVisualStyleBackColor = true;
            // 
            // tpgPeriod_3
            // 
            this.tpgPeriod_3.Location = new System.Drawing.Point(4, 4);
            this.tpgPeriod_3.Name = "tpgPeriod_3";
            this.tpgPeriod_3.Size = new System.Drawing.Size(560, 384);
            this.tpgPeriod_3.TabIndex = 3;
            this.tpgPeriod_3.Text = "1 &Jahr§02066§";
            this.tpgPeriod_3.UseVisualStyleBackColor = true;
            // 
            // tpgPeriod_4
            // 
            this.tpgPeriod_4.Location = new System.Drawing.Point(4, 4);
            this.tpgPeriod_4.Name = "tpgPeriod_4";
            this.tpgPeriod_4.Size = new System.Drawing.Size(560, 384);
            this.tpgPeriod_4.TabIndex = 4;
            this.tpgPeriod_4.Text = "3 Jahre§02067§";
            this.tpgPeriod_4.UseVisualStyleBackColor = true;
            // 
            // optYAxis_0
            // 
            this.optYAxis_0.AutoSize = true;
            this.optYAxis_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.optYAxis_0.Checked = true;
            this.optYAxis_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.optYAxis_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optYAxis_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optYAxis_0.Location = new System.Drawing.Point(16, 70);
            this.optYAxis_0.Name = "optYAxis_0";
            this.optYAxis_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optYAxis_0.Size = new System.Drawing.Size(113, 18);
            this.optYAxis_0.TabIndex = 3;
            this.optYAxis_0.TabStop = true;
            this.optYAxis_0.Text = "&Punktzahl§02068§";
            this.optYAxis_0.UseVisualStyleBackColor = false;
            this.optYAxis_0.CheckedChanged += new System.EventHandler(this.optYAxis_CheckedChanged);
            // 
            // optYAxis_1
            // 
            this.optYAxis_1.AutoSize = true;
            this.optYAxis_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.optYAxis_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.optYAxis_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optYAxis_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optYAxis_1.Location = new System.Drawing.Point(16, 94);
            this.optYAxis_1.Name = "optYAxis_1";
            this.optYAxis_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optYAxis_1.Size = new System.Drawing.Size(154, 18);
            this.optYAxis_1.TabIndex = 4;
            this.optYAxis_1.Text = "&Lernzeit (Minuten)§02069§";
            this.optYAxis_1.UseVisualStyleBackColor = false;
            this.optYAxis_1.CheckedChanged += new System.EventHandler(this.optYAxis_CheckedChanged);
            // 
            // optYAxis_2
            // 
            this.optYAxis_2.AutoSize = true;
            this.optYAxis_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.optYAxis_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.optYAxis_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optYAxis_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optYAxis_2.Location = new System.Drawing.Point(16, 118);
            this.optYAxis_2.Name = "optYAxis_2";
            this.optYAxis_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optYAxis_2.Size = new System.Drawing.Size(176, 18);
            this.optYAxis_2.TabIndex = 5;
            this.optYAxis_2.Text = "Lernstoff (&V+einträge)§02070§";
            this.optYAxis_2.UseVisualStyleBackColor = false;
            this.optYAxis_2.CheckedChanged += new System.EventHandler(this.optYAxis_CheckedChanged);
            // 
            // optYAxis_4
            // 
            this.optYAxis_4.AutoSize = true;
            this.optYAxis_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.optYAxis_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.optYAxis_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optYAxis_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optYAxis_4.Location = new System.Drawing.Point(16, 166);
            this.optYAxis_4.Name = "optYAxis_4";
            this.optYAxis_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optYAxis_4.Size = new System.Drawing.Size(146, 18);
            this.optYAxis_4.TabIndex = 7;
            this.optYAxis_4.Text = "&Wertungspunkte§02071§";
            this.optYAxis_4.UseVisualStyleBackColor = false;
            this.optYAxis_4.CheckedChanged += new System.EventHandler(this.optYAxis_CheckedChanged);
            // 
            // optYAxis_5
            // 
            this.optYAxis_5.AutoSize = true;
            this.optYAxis_5.BackColor = System.Drawing.SystemColors.Highlight;
            this.optYAxis_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.optYAxis_5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optYAxis_5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optYAxis_5.Location = new System.Drawing.Point(16, 190);
            this.optYAxis_5.Name = "optYAxis_5";
            this.optYAxis_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optYAxis_5.Size = new System.Drawing.Size(185, 18);
            this.optYAxis_5.TabIndex = 8;
            this.optYAxis_5.Text = "Eingegebene V+einträge§02072§";
            this.optYAxis_5.UseVisualStyleBackColor = false;
            this.optYAxis_5.CheckedChanged += new System.EventHandler(this.optYAxis_CheckedChanged);
            // 
            // cmdCheat
            // 
            this.cmdCheat.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCheat.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCheat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCheat.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdCheat.Location = new System.Drawing.Point(16, 420);
            this.cmdCheat.Name = "cmdCheat";
            this.cmdCheat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCheat.Size = new System.Drawing.Size(137, 25);
            this.cmdCheat.TabIndex = 1;
            this.cmdCheat.Text = "Werte er&finden§02073§";
            this.cmdCheat.UseVisualStyleBackColor = false;
            this.cmdCheat.Visible = false;
            this.cmdCheat.Click += new System.EventHandler(this.cmdCheat_Click);
            // 
            // chkWeekly
            // 
            this.chkWeekly.AutoSize = true;
            this.chkWeekly.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkWeekly.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkWeekly.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWeekly.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkWeekly.Location = new System.Drawing.Point(16, 230);
            this.chkWeekly.Name = "chkWeekly";
            this.chkWeekly.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkWeekly.Size = new System.Drawing.Size(166, 18);
            this.chkWeekly.TabIndex = 9;
            this.chkWeekly.Text = "Wochen &zus.fassen§02074§";
            this.chkWeekly.UseVisualStyleBackColor = false;
            this.chkWeekly.CheckStateChanged += new System.EventHandler(this.chkWeekly_CheckStateChanged);
            // 
            // optYAxis_3
            // 
            this.optYAxis_3.AutoSize = true;
            this.optYAxis_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.optYAxis_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.optYAxis_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optYAxis_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optYAxis_3.Location = new System.Drawing.Point(16, 144);
            this.optYAxis_3.Name = "optYAxis_3";
            this.optYAxis_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optYAxis_3.Size = new System.Drawing.Size(164, 18);
            this.optYAxis_3.TabIndex = 6;
            this.optYAxis_3.Text = "Gelernte V+einträge§02075§";
            this.optYAxis_3.UseVisualStyleBackColor = false;
            this.optYAxis_3.CheckedChanged += new System.EventHandler(this.optYAxis_CheckedChanged);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(664, 504);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(112, 24);
            this.cmdOK.TabIndex = 62;
            this.cmdOK.Text = "&Schließen§02076§";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // wInfoUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(794, 540);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tabStatistic);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wInfoUser";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.tabStatistic.ResumeLayout(false);
            this.tpgStatistic_0.ResumeLayout(false);
            this.tpgStatistic_0.PerformLayout();
            this.tpgStatistic_1.ResumeLayout(false);
            this.tpgStatistic_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiagram)).EndInit();
            this.tabGraphType.ResumeLayout(false);
            this.tabPeriod.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
