/*
 * Runs the settings dialog for starting or changing a tutorial: it moves values between its
 * controls, the stored window options and a temporary tutorial held by the uTutStart object mU,
 * which does the planning and estimating. Show() fills the controls either from saved options (new
 * tutorial) or from that temporary tutorial (existing one), blocks in a modal loop, and returns
 * mU.Result once OK or Cancel has hidden the form. Almost every edit ends in Estimate(), which
 * first copies all controls back into the temporary tutorial through ToTutorial and then refreshes
 * the estimate labels. The flags mbInitializeDone and mbAllowEstimate, and the mbChanging* flags,
 * keep event handlers quiet while code itself sets controls. Without them, handlers would call
 * each other in loops or would overwrite half-filled state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Med;
using Vok.Core.Med.Pic;
using Vok.Core.Settings;
using Vok.Core.Training;
using Vok.Core.Training.Sys;
using Vok.Core.Tutorial;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.Training.Sys;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.Med.Pic;
using nForm = Vok.Core.cForms.nForm;

namespace Vok.GUI.Win.Tutorial
{
    internal partial class wTutStart : Form
    {
        #region Fields

        /// <summary>
        /// Number of intensity buttons; the constructor asserts that cmdIntensity holds exactly
        /// this many, because a button's array index is used as its intensity level.
        /// </summary>
        private const int miINTENSITY_COUNT = 6;

        private uTutStart mU;
        /// <summary>
        /// False while the constructor builds the form; most handlers return at once until it is
        /// true, so setting up the controls does not start estimates or list loads.
        /// </summary>
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        
        /// <summary>
        /// Arguments of the Show call that is running; set in Show and reset to null after the
        /// modal loop, and read by ShowControls, Cancel and OK.
        /// </summary>
        private uTutStart.cShowArgs mShowArgs;
        /// <summary>
        /// Intensity buttons ordered by level, so that Array.IndexOf(cmdIntensity, sender) gives
        /// the level 0..5 directly.
        /// </summary>
        private Button[] cmdIntensity;
        private cTxtDate mTxtEndDate;
        private cTxtNum mTxtAccept;
        private cTxtNum mTxtRefuseMin;
        private cTxtNum mTxtRefuseMax;
        private cTxtNum mTxtVocsPerDay;
        private cTxtNum mTxtNewVocsPerDayMin;
        private cTxtNum mTxtNewVocsPerDayMax;
        private cTxtNum mTxtMoveUp;
        private cTxtNum mTxtMoveDown;
        /// <summary>
        /// Stays false while Show fills the controls. Estimate writes every control into the
        /// temporary tutorial, so an earlier run would push half-set values into it.
        /// </summary>
        private bool mbAllowEstimate;
        
        /// <summary>
        /// The four mbChanging* flags are set around code-driven changes of one control, so its
        /// change handler, or Estimate, skips the work the user's own change would cause.
        /// </summary>
        private bool mbChangingCboStrict;
        private bool mbChangingCboTutSys;
        private bool mbChangingCboVocsPerDay;
        private bool mbChangingOpt;
        /// <summary>
        /// Set while a strictness preset writes its values into the accept and refuse fields, so
        /// their TextChanged handlers do not map the values back to a preset index one field at a
        /// time.
        /// </summary>
        private bool mbChangingTxtStrict;
        /// <summary>
        /// Designer bounds of the tutor picture, captured before any relayout; they are passed to
        /// every ShowPicFile call so that each picture is fitted into the same original box.
        /// </summary>
        private Rectangle mrecPicTutPicBounds;
        
        #endregion // Fields
        
        #region Constructor

        internal wTutStart(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            // The logic object is created before InitializeComponent, so it already exists when
            // designer code fires the first events.
            mU = new uTutStart(mSession);

            this.InitializeComponent();

            // Second initialization step; the flag is then taken from
            // cMonoProblemWin.EarlyInitializeDone rather than plain false.
            cMonoProblemWin.InitializeComponent2(this);
             
            cmdIntensity = new[] { cmdIntensity_0, cmdIntensity_1, cmdIntensity_2, cmdIntensity_3, cmdIntensity_4, cmdIntensity_5 };
            gM.AssertTrue(cmdIntensity.Length == miINTENSITY_COUNT);

            // Each text box gets a typed wrapper; from here on the numeric and date values are
            // read and written through these wrappers instead of the raw Text.
            mTxtEndDate     = new cTxtDateWin(txtEndDate, true, true, false, "1.1.2000".CultDtm(), "1.1.2000".CultDtm(), 1, 1, "1.1.2000".CultDtm(), true, "", "");
            mTxtAccept      = new cTxtNumWin(txtAccept, true, true, true,   0, 100,  1, 10,  80, false, "", "%");
            mTxtRefuseMin   = new cTxtNumWin(txtRefuseMin, true, true, true, 0,  40,  1, 10,  15, false, "", "");
            mTxtRefuseMax   = new cTxtNumWin(txtRefuseMax, true, true, true, 0, 100,  1, 10,  30, false, "", "");
            mTxtVocsPerDay  = new cTxtNumWin(txtVocsPerDay, true, false, true,5, 250,  1, 10,  25, false, "", "");
            mTxtNewVocsPerDayMin = new cTxtNumWin(txtNewVocsPerDayMin, true, true, true, 0, 250, 1, 10, 5, false, "", "");
            mTxtNewVocsPerDayMax = new cTxtNumWin(txtNewVocsPerDayMax, true, true, true, 0, 250, 1, 10, 25, false, "", "");
            mTxtMoveUp      = new cTxtNumWin(txtMoveUp, true, true, true,   0, 365,  1,  7,   7, false, "", "");
            mTxtMoveDown    = new cTxtNumWin(txtMoveDown, true, true, true, 0, 365,  1,  7,   7, false, "", "");
            mrecPicTutPicBounds = picTutPic.Bounds;

            // cmdOK is passed as the form's main button to the skin helper; the empty array means
            // there are no further buttons.
            mControlsV7 = new cControlsV7Win(this, cmdOK, new Button[0]);
           
            cUIWin.Res(mSession, this, ToolTip1, nForm.TutStart, 
                mUI.Res(3691, @"Einstellungen zum Tutorium"));

            lblFilterCapt.Text =    
                mUI.Res(3693, @"Hinweis: Wählen Sie bitte für ein Tutorium eine große Anzahl von V+einträgen aus: Der Lernstoff eines Tutoriums wird automatisch auf mehrere Wochen oder Monate verteilt.");
            
            lblStrictCapt.Text =    
                mUI.Res(3695, @"Der Tutor wertet jede Lektion automatisch aus und sorgt dafür, dass V+einträge, die schlecht bewertet werden, 'zurückgestuft' und in Kürze wiederholt werden.");
            
            lblSysCapt.Text =       
                mUI.Res(3696, @"Je nachdem, wie gründlich Sie die V+n{{vocabulary}} im Verlauf des Tutoriums lernen möchten, wählen Sie bitte ein Tutorsystem aus:");
            
            lblCurveInfo.Text = mUI.Res(3697, @"Wenn Sie gerade begonnen haben, diese Sprache zu lernen, ist es ratsam, die Menge des Lernstoffs für den Anfang des Tutoriums etwas herabzusetzen.") + " " + 
                                mUI.Res(3698, @"In der Mitte des Tutoriums werden Sie dann in der Lage sein, mehr Lernstoff aufzunehmen.");
            
            ToolTip1.SetToolTip(optTodayPlanKeep, 
                mUI.Res(3699, @"Mit dieser Option wird der Vorsprung bzw. der Rückstand, den Sie gegenüber dem bisherigen Zeitplan hatten, auch im neuen Zeitplan beibehalten."));
            ToolTip1.SetToolTip(optTodayPlanAdapt,   
                mUI.Res(3700, @"Mit dieser Option werden die 'Sollwerte' so angepasst, dass Sie heute wieder genau im Zeitplan sind.") + " " + 
                mUI.Res(3701, @"Der bisherige Vorsprung bzw. Rückstand wird auf den verbleibenden Zeitraum verteilt."));
            
            ToolTip1.SetToolTip(lblTodayPlanAdaptInfo, 
                mUI.Res(3702, @"Diese Maßnahme ist erforderlich, wenn Sie ein Tutorsystem mit einer anderen Flächenzahl einstellen oder wenn der bisherige Zeitplan überschritten wurde."));
            
            // The resource string holds the three combo entries separated by '#'; their order must
            // match the nUnitSizeSuggestMode values, because UnitSizeSuggestMode casts the
            // selected index straight to that enum.
            gF.CboFill(cboTutUnitSizeSuggestMode, 
                mUI.Res(3850, "Planmäßig vorgesehene Vokabelzahl#Zur Erfüllung des Zeitplans notwendige Vokabelzahl#Zuletzt eingestellte Vokabelzahl"), 
                -2);

            mSession.W.ResolveColors(this, nForm.TutStart);

            lblSelectionWarning.BackColor = mSession.mColors.Col(cColors.nType.Warning);
            lblSelectionWarning.ForeColor = mSession.mColors.Col(cColors.nType.WarningText);

            // Both combos start at the default index cTutor gives; FromWinOpt or FromTutorial in
            // Show may later replace that selection.
            gF.CboFill(cboVocsPerDay, cTutor.UnitSizeCaptions(mUI), cTutor.UnitSizeDefaultIndex);
            gF.CboFill(cboStrict, cTutor.StrictCaptions(mUI), cTutor.StrictDefaultIndex);

            // Handlers fired by the calendar setup below are blocked or allowed according to this
            // flag; the last constructor line sets it to true for good.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

            //Tabelle initialisieren
            float sngColumnWidth = (float) dgvCalendar.Width / 19f;
            
            dgvCalendar.ColumnHeadersBorderStyle       = DataGridViewHeaderBorderStyle.None;
            dgvCalendar.EnableHeadersVisualStyles      = false;
            dgvCalendar.RowHeadersBorderStyle          = DataGridViewHeaderBorderStyle.None;
            // The grid width is split into 19 units: 4 for the row headers and 2 for each of the 7
            // day columns, 18 in all. With a width of 360 a unit is about 18.9, so the header gets
            // 76 and each column 38 before cOS.Pix adjusts them.
            dgvCalendar.RowHeadersWidth                = cOS.Pix(Convert.ToInt32(4f * sngColumnWidth));
            dgvCalendar.RowHeadersDefaultCellStyle.Alignment   = DataGridViewContentAlignment.BottomLeft;
            dgvCalendar.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;

            // With the V7 skin a shared helper styles the cells; otherwise the calendar's own
            // colour types are used. Header colours below are set in both cases.
            if (gM.Skin.V7)
            {
                cColorsWin.InitDataGridViewDefaultCellStyle(dgvCalendar, mSession.mColors);
            }
            else
            {
                dgvCalendar.DefaultCellStyle.BackColor          = mSession.mColors.Col(cColors.nType.TutCalendar);
                dgvCalendar.DefaultCellStyle.ForeColor          = mSession.mColors.Col(cColors.nType.TutCalendarText);
                dgvCalendar.DefaultCellStyle.SelectionBackColor = mSession.mColors.Col(cColors.nType.TutCalendarSel);
                dgvCalendar.DefaultCellStyle.SelectionForeColor = mSession.mColors.Col(cColors.nType.TutCalendarSelText);
            }

            dgvCalendar.RowHeadersDefaultCellStyle.BackColor          = mSession.mColors.Col(cColors.nType.TutCalendarHeader);
            dgvCalendar.RowHeadersDefaultCellStyle.ForeColor          = mSession.mColors.Col(cColors.nType.TutCalendarHeaderText);
            dgvCalendar.RowHeadersDefaultCellStyle.SelectionBackColor = mSession.mColors.Col(cColors.nType.TutCalendarHeaderSel);
            dgvCalendar.RowHeadersDefaultCellStyle.SelectionForeColor = mSession.mColors.Col(cColors.nType.TutCalendarHeaderSelText);
            dgvCalendar.ColumnHeadersDefaultCellStyle.BackColor          = mSession.mColors.Col(cColors.nType.TutCalendarHeader);
            dgvCalendar.ColumnHeadersDefaultCellStyle.ForeColor          = mSession.mColors.Col(cColors.nType.TutCalendarHeaderText);
            dgvCalendar.ColumnHeadersDefaultCellStyle.SelectionBackColor = mSession.mColors.Col(cColors.nType.TutCalendarHeaderSel);
            dgvCalendar.ColumnHeadersDefaultCellStyle.SelectionForeColor = mSession.mColors.Col(cColors.nType.TutCalendarHeaderSelText);

            string[] arrWeekDay = new[]
            {
                mUI.Res(3704, "Mo{{ntag}}"),
                mUI.Res(3705, "Di{{enstag}}"),
                mUI.Res(3706, "Mi{{ttwoch}}"),
                mUI.Res(3707, "Do{{nnerstag}}"),
                mUI.Res(3708, "Fr{{eitag}}"),
                mUI.Res(3709, "Sa{{mstag}}"),
                mUI.Res(3710, "So{{nntag}}"), 
            };

            // Seven columns, Monday first, named "A" to "G" from character codes 65+i; sorting is
            // set to programmatic so that a header click does not reorder the rows.
            for (int i = 0; i <= 6; i++)
            {
                DataGridViewColumn col = new DataGridViewColumn(new DataGridViewTextBoxCell());
                col.Name = (Convert.ToChar(65 + i)).ToString();
                col.HeaderText = arrWeekDay[i];
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
                col.Width = cOS.Pix(Convert.ToInt32(2f * sngColumnWidth));
                dgvCalendar.Columns.Add(col);
            }

            // The graph drawn in picBox is built here and handed to mU; picBox_Paint then only
            // asks mU to draw it for the current tutor system.
            cGraphWinBase grafics = cSkinWin.CreateGraph(picBox, ToolTip1, mSession.mColors.Col(cColors.nType.TrainPicSys), cGraphWinBase.nContentAlignX.Center);

            mU.New2(grafics);

            mbInitializeDone = true;
        }

        #endregion // Constructor

        #region Public interface

        /// <summary>
        /// Fills the dialog for one run, shows it modally and returns the result mU recorded. The
        /// order matters: the selection options come first, then the tutor system list, then the
        /// values, then the calendar, and Estimate runs only once everything is set.
        /// </summary>
        internal uTutStart.nResult Show(uTutStart.cShowArgs vArgs)
        {
            mbAllowEstimate = false;
            mShowArgs = vArgs;
            mU.PrepareShow(vArgs);
            
            cFormsWin.SetFrmTitle(this, nForm.TutStart, vArgs.Title(mUI));
            bool bTutNew = vArgs.IsNewTut;
            cmdAddToSelection.Visible = !bTutNew;
            cmdNewSelection.Visible = !bTutNew;
            lblFilterCapt.Visible = bTutNew;
            
            lblSortCapt.Text = vArgs.SortCapt(mUI);            

            // Setting the radio button fires optVARIOUS_CheckedChanged; the flag stops that
            // handler so the selection info is refreshed just once, on the next line.
            mbChangingOpt = true;
            if (bTutNew) optSelectionAll.Checked = true; else optSelectionOld.Checked = true;
            mbChangingOpt = false;
            RefreshSelectionInfo();
            
            cboTutSys.Items.Clear();
            // The list must be filled before FromWinOpt or FromTutorial select an index in it.
            cboTutSys.Items.AddRange(vArgs.TutSystems(mSession, mUI).ToArray());
            cTutorial tutTemp = mU.TutorialTemp;
            
            // New tutorial: the trait list is rebuilt unchecked, the controls are loaded from the
            // saved window options, and these are then copied into the temporary tutorial. Simple
            // settings, if present, change that tutorial, and the controls are reloaded from it.
            // Existing tutorial: the controls are loaded straight from it, and the last tutor
            // system entry is selected.
            if (vArgs.IsNewTut)
            {
                lstTrait.Items.Clear();
                for (int i = 0; i < tutTemp.TraitUsedCount; i++)
                {
                    lstTrait.Items.Add(mUI.Res(cTutor.mTraits[i].mCaption), false);
                }

                FromWinOpt(mSession.mWinOpt.mTutStart, mSession.mWinOpt.mTutUnitOpt, vArgs.OldModel);
                ToTutorial(tutTemp);

                if (vArgs.HasSimpleSettings)
                {
                    vArgs.InitTutorialWithSimpleSettings(tutTemp);
                    FromTutorial(tutTemp, false);
                }
            }
            else
                FromTutorial(tutTemp, true);

            // The calendar is prepared from the selection state and the throw-back box as they now
            // stand, so this must follow the value loading above.
            mU.PrepareCalendar(CurGraphState, chkThrowBack.Checked);

            ShowModel(vArgs.OldModel);
            ShowControls();
            
            // Limits and default of the end date field come from the temporary tutorial; the
            // unguarded setter writes the stored date even before the limits are applied.
            mTxtEndDate.MinValue = tutTemp.EndDateMin;
            mTxtEndDate.MaxValue = tutTemp.EndDateMax;
            mTxtEndDate.DefaultValue = tutTemp.EndDate;
            mTxtEndDate.IntValueUnguarded = tutTemp.EndDateInt;
            
            WriteGrid();
            picCurve.Invalidate();
            TutPicRefresh();
            // Estimation is allowed only now; this direct call is the first one that copies the
            // controls into the temporary tutorial.
            mbAllowEstimate = true;
            Estimate();
            // Index 1 is the second tab page added by the designer, the unit size page.
            gF.SetTab(tabTutor, 1);
            // Blocks until OK or Cancel hides the form; EndShow and clearing mShowArgs happen
            // after the user has finished.
            mSession.W.ShowModalForm(nForm.TutStart, this);
            
            mU.EndShow();
            mShowArgs = null;
            
            return mU.Result;
        }

        /// <summary>
        /// Hides Form.Size so that the auto-scale mode is adjusted before each resize; it applies
        /// only when the property is reached through a wTutStart reference.
        /// </summary>
        public new Size Size
        {
            get { return base.Size; }
            set
            {
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.TutStart, false);
                base.Size = value;
            }
        }

        public new Size ClientSize
        {
            get { return base.ClientSize; }
            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.TutStart, false);
                base.ClientSize = value;
            }
        }

        #endregion // Public interface
        #region Events and methods connected to events
        
        private void Form_Activated(object sender, EventArgs e) { cFormsWin.FormActivated(this, nForm.TutStart); }

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, nForm.TutStart);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.TutStart);            
        }
        
        /// <summary>
        /// Shows or hides controls whose visibility depends on the tutor system and the model. The
        /// random trait button appears only with more than two traits. The two plan options appear
        /// only for a running end-date tutorial whose plan may be adapted. If it may not, the info
        /// label shows in their place.
        /// </summary>
        private void ShowControls()
        {
            bool bTodayPlanAdapt = mU.MayAdaptPlan(CurTutSys);
            cmdRandomTrait.Visible = (lstTrait.Items.Count > 2);

            if (mShowArgs.IsRunningModelEndDate)
            {
                lblTodayPlanAdaptInfo.Visible = !bTodayPlanAdapt;
                optTodayPlanKeep.Visible = bTodayPlanAdapt;
                optTodayPlanAdapt.Visible = bTodayPlanAdapt;
            }
            else
            {
                lblTodayPlanAdaptInfo.Visible = false;
                optTodayPlanKeep.Visible = false;
                optTodayPlanAdapt.Visible = false;
            }
        }
        
        private void cboStrict_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone || mbChangingCboStrict) return;
            // mU maps the combo index to a preset; for an index with no preset it returns null and
            // the text fields keep their values.
            cTutorStrict tutStrict = mU.TutorStrict(cboStrict.SelectedIndex);
            if (tutStrict != null)
            {
                // The three fields are written while the flag is set, so their handlers neither
                // map back to a combo index nor estimate; Estimate then runs once. The refuse
                // limits are taken from element 1 of the preset arrays.
                mbChangingTxtStrict = true;
                mTxtAccept.ShoValue    = tutStrict.mhAccept;
                mTxtRefuseMin.IntValue = tutStrict.miRefuseMin[1];
                mTxtRefuseMax.IntValue = tutStrict.miRefuseMax[1];
                mbChangingTxtStrict    = false;
                Estimate();
            }
        }

        private void cboTutSys_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone || mbChangingCboTutSys) return;
            
            // Separator entries cannot stay selected: the selection moves to the next index with
            // the flag set. The code below then works with the entry that follows the separator.
            if (cSysList.ListIndexIsSep(gM.nSysType.Tut, cboTutSys.SelectedIndex))
            {
                mbChangingCboTutSys = true;
                gF.SetCbo(cboTutSys, cboTutSys.SelectedIndex + 1);
                mbChangingCboTutSys = false;
            }

            // cboTutSys.Text already reflects any separator skip; mU returns the tooltip caption
            // for the chosen system.
            string strCaption = mU.CboTutSys_SelectedIndexChanged(cboTutSys.Text, CboTutSysLastItemSelected);
            
            ToolTip1.SetToolTip(cboTutSys, strCaption);
            ShowControls();
            Estimate();
        }

        /// <summary>
        /// Up and Down are routed through mU, so arrow keys can step to entries other than the
        /// direct neighbours. A negative result leaves the key to the combo's default handling.
        /// </summary>
        private void cboTutSys_KeyDown(object sender, KeyEventArgs e)
        {
            int newIndex = -1;
            if (e.KeyCode == Keys.Up) newIndex = mU.CboTutSysPreviousListIndex(cboTutSys.SelectedIndex);
            else if (e.KeyCode == Keys.Down) newIndex = mU.CboTutSysNextListIndex(cboTutSys.SelectedIndex);
            else return;
            if (newIndex >= 0)
            {
                gF.SetCbo(cboTutSys, newIndex);
                e.Handled = true;
            }
        }

        private void cboTutPic_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone) return;

            lstTutPic.Items.Clear();
            string[] strNames = mU.CalcTutPicNames(cboTutPic.Text);
            // A null result leaves the list empty and the current picture as it was; otherwise the
            // list is filled, nothing is selected, and the picture is cleared until an item is
            // picked.
            if (strNames == null) return;
            
            if (strNames.Length > 0)
                lstTutPic.Items.AddRange(strNames);

            gF.SetLst(lstTutPic, -1);
            picTutPic.Image = null;
        }

        private void cboTutUnitSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone) return;
            if (cboVocsPerDay.SelectedIndex < 0) return;
            // Copies the preset size for the chosen index into the text box. That fires
            // txtVocsPerDay_TextChanged, which does the estimating.
            txtVocsPerDay.Text = cTutor.miUnitSizes[cboVocsPerDay.SelectedIndex].CultStr();
        }

        private void cmdCancel_Click(object sender, EventArgs e) { Cancel(); }

        private void cmdSort_Click(object sender, EventArgs e) { lblSortCapt.Text = mU.CmdSort(); }

        /// <summary>
        /// After confirmation, puts three combos at fixed indices and resets the unit options to
        /// their preference defaults. Each combo change fires its own handler.
        /// </summary>
        private void cmdStandard_Click(object sender, EventArgs e) 
        {
            if (!mU.ConfirmSetStandard()) return;
            gF.SetCbo(cboVocsPerDay, 2);
            gF.SetCbo(cboStrict, 2);
            gF.SetCbo(cboTutSys, 9);
            cWinOptTutUnitOpt opr = new cWinOptTutUnitOpt();
            opr.SetPrefs();
            FromWinOpt(opr); 
        }

        private void cmdTutOwnPic_Click(object sender, EventArgs e)
        {
            if (mU.CmdTutOwnPic())
                TutPicRefresh();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Esc (27) and Enter before the focused control: Esc
        /// cancels, Enter runs OK.
        /// </summary>
        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                Cancel();
                e.Handled = true;
                return;
            }
            
            if (e.KeyChar == '\r')
            {
                OK();
                e.Handled = true;
            }
        }

        /// <summary>
        /// A close by the user is turned into Cancel, which only hides the form, and the real close
        /// is stopped.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                Cancel();
                e.Cancel = true;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e) { OK(); }
        
        private void lstTutPic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The picture is loaded only while the picture tab is shown;
            // tabTutor_SelectedIndexChanged loads it when the tab is opened.
            if (mbInitializeDone && tabTutor.SelectedTab == tpgTutPic) LstTutPicSelectedIndexChanged();
        }

        private void lstTutPic_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete without modifiers: the picture is cleared first. If mU reports that the entry
            // is gone, the whole picture area is rebuilt; otherwise the current item is loaded
            // again.
            if (e.KeyCode == Keys.Delete && !e.Shift && !e.Control && !e.Alt)
            {
                picTutPic.Image = null;

                if (mU.LstTutPic_DeleteKeyDown(cboTutPic.Text, lstTutPic.Text))
                    TutPicRefresh();
                else
                    LstTutPicSelectedIndexChanged();
            }
        }

        private void optVARIOUS_CheckedChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone || mbChangingOpt) return;
            // Checking one radio button unchecks another, and both raise this event; only the
            // newly checked one does the work, so it runs once per switch.
            if (((RadioButton) sender).Checked)
            {
                RefreshSelectionInfo();                     
                Estimate();
                FillLstRepetition();
            }
        }

        private void tabTutor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone && tabTutor.SelectedTab == tpgTutPic)
                LstTutPicSelectedIndexChanged();
        }

        /// <summary>
        /// Loads the picture for the selected group and item. Own pictures come from a file path;
        /// all others come from the tutor picture collection through a temp folder. Either way mU
        /// is told whether loading worked. Any exception is swallowed, so a failed load leaves the
        /// picture as it was.
        /// </summary>
        private void LstTutPicSelectedIndexChanged()
        {
            try
            {
                string groupName = cboTutPic.Text;
                string itemName = lstTutPic.Text;
                if (string.IsNullOrEmpty(itemName)) return;

                if (mU.IsOwnTutPicGroup(groupName))
                {
                    bool bSuccess = cPicCollWin.ShowPicFile(mU.OwnTutPicPth(itemName), picTutPic, mrecPicTutPicBounds);
                    mU.OwnTutPicChanged(itemName, bSuccess);
                }
                else
                {
                    cPicCollFile pfPicFile = gM.mPicColls.mPicCollTut.PicFileOfDescription(mUI, mU.TutPicDescription(groupName, itemName));
                    string strTempFolder = mSession.mUser.MergeTempPth;
                    bool bSuccess = cPicCollWin.ShowPicFile(gM.mPicColls.mPicCollTut, pfPicFile, mUI, strTempFolder, picTutPic, mrecPicTutPicBounds);
                    mU.TutPicChanged(pfPicFile, bSuccess);
                }
            }
            catch { }
        }
        
        private void txtAccept_TextChanged(object sender, EventArgs e) 
        {
            // Unlike the refuse fields, a change here only updates the strictness combo and does
            // not call Estimate.
            if (mbInitializeDone && !mbChangingTxtStrict) 
                CboStrictRefreshValue();
        }

        private void txtRefuseMax_TextChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone && !mbChangingTxtStrict)
            {
                Estimate();
                CboStrictRefreshValue();
            }
        }

        private void txtRefuseMin_TextChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone && !mbChangingTxtStrict)
            {
                Estimate();
                CboStrictRefreshValue();
            }
        }

        private void txtVocsPerDay_TextChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone) return;
            
            Estimate();

            // In the VocsPerDay model the size combo follows the typed value; the flag keeps the
            // combo change from counting as a user choice in Estimate.
            if (mU.Model == cTutorial.nModel.VocsPerDay)
            {
                mbChangingCboVocsPerDay = true;
                gF.SetCbo(cboVocsPerDay, cTutor.UnitSizeIndex(mTxtVocsPerDay.IntValue));
                mbChangingCboVocsPerDay = false;
            }
        }

        private void txtNewVocsPerDayMINMAX_TextChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone) return;
            Estimate();
        }

        private void picBox_Paint(object sender, PaintEventArgs e)
        {
            mU.PicBox_Paint(e.Graphics, CurTutSys);
        }

        private void picCurve_MouseDown(object sender, MouseEventArgs e)
        {
            // The mouse position is passed as fractions of the client area: a click at x 100 in a
            // 200-wide area gives 0.5. mU works apart from pixel sizes, and Invalidate then
            // repaints the curve.
            mU.PicCurve_MouseDown((double) e.X / (double) picCurve.ClientRectangle.Width, (double) e.Y / (double) picCurve.ClientRectangle.Height);
            picCurve.Invalidate();
        }

        private void picCurve_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging changes the curve only while the left button is held; plain moves are
            // ignored.
            if (e.Button == MouseButtons.Left)
            {
                mU.PicCurve_MouseMove((double) e.X / (double) picCurve.ClientRectangle.Width, (double) e.Y / (double) picCurve.ClientRectangle.Height);
                picCurve.Invalidate();
            }
        }

        private void txtEndDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the date at once and moves the focus to the calendar, whose rows may
            // change with the new date.
            if (e.KeyChar == '\r')
            {
                TxtEndDateValidating();
                gF.SecureSetFocus(dgvCalendar);
                e.Handled = true;
            }
        }

        private void txtEndDate_Validating(object sender, CancelEventArgs e)
        {
            TxtEndDateValidating();
        }

        private void TxtEndDateValidating()
        {
            // If mU accepts the text, the field gets the date stored in the temporary tutorial and
            // the calendar and estimate are redrawn. If mU rejects it, the whole dialog is
            // cancelled.
            if (mU.TxtEndDate_Validating(txtEndDate.Text))
            {
                mTxtEndDate.DateValue = mU.TutorialTemp.EndDate;
                WriteGrid();
                Estimate();
            }
            else
                Cancel();
        }

        private void picCurve_Paint(object sender, PaintEventArgs e)
        {
            mU.TutorialTemp.PaintCurve(mSession.mColors, e.Graphics, 
                picCurve.ClientSize.Width, picCurve.ClientSize.Height, picCurve.BackColor);
        }

        private void dgvCalendar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A digit key is turned into an intensity by subtracting '0' (48); '3' (51) gives 3.
            // Only the lower bound is checked here.
            int key = e.KeyChar;
            if (key >= 48) SetIntensityToSelection((short) (key - 48));
        }

        /// <summary>
        /// The clicked button's position in cmdIntensity is its level, e.g. cmdIntensity_4 gives 4.
        /// </summary>
        private void cmdIntensity_Click(object sender, EventArgs e)
        {
            SetIntensityToSelection((short) Array.IndexOf(cmdIntensity, sender));
        }

        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession, false);
            // Shows the program's own hint; cancelling the event stops the default help-cursor
            // mode.
            e.Cancel = true;
        }

        private void cmdRandomTrait_Click(object sender, EventArgs e)
        {
            // Each trait is checked on its own with the probability mU gives, so the number
            // checked varies from click to click.
            if (lstTrait.Items.Count == 0) return;
            double dblFreq = mU.RandomTraitProbability;

            for (int i = 0; i < lstTrait.Items.Count; i++)
                lstTrait.SetItemChecked(i, gV.RndBool(dblFreq));
        }

        private void cmdAddToSelection_Click(object sender, EventArgs e) { NewSelection(true); }

        private void cmdNewSelection_Click(object sender, EventArgs e) { NewSelection(false); }

        /// <summary>
        /// Opens the filter dialog; on Cancel nothing changes. Otherwise mU takes over the new or
        /// added selection. Checking optSelectionNew normally fires optVARIOUS_CheckedChanged as
        /// well, and the info and repetition list are refreshed once more here.
        /// </summary>
        private void NewSelection(bool vbAddToOldSelection)
        {
            if (mSession.W.ShowWFilter_Modal(mU.WFilterShowArgs(vbAddToOldSelection)).meDialogResult == cOS.DialogResult.Cancel)
                return;
            mU.RefreshSelection(vbAddToOldSelection);
            optSelectionNew.Checked = true;
            RefreshSelectionInfo();
            FillLstRepetition();
        }

        private void cmdChangeModel_Click(object sender, EventArgs e)
        {
            // Opens the model dialog. After a change, mU records the model and the model panels,
            // the controls and the estimate are all updated.
            var res = mSession.W.WTutModel.Show(mU.WTutModelShowArgs());
            if (res.Cancel) return;
            mU.ModelChanged(res.SelectedModel);
            ShowModel(res.SelectedModel);
            ShowControls();
            Estimate();
        }

        private void cmdMoveDown_Click(object sender, EventArgs e) 
        { 
            // Moves the planned repetitions by the number of days in the field next to the button;
            // the list is then reloaded from mU.
            mU.CmdMoveDown(mTxtMoveDown.IntValue);
            FillLstRepetition();
        }

        private void cmdMoveUp_Click(object sender, EventArgs e)
        {
            mU.CmdMoveUp(mTxtMoveUp.IntValue);
            FillLstRepetition();
        }

        private void chkThrowBack_CheckedChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone) Estimate();
        }

        #endregion  // ... to events
        #region Private details

        // ToWinOpt liest aus dem Fenster, FromWinOpt schreibt in das Fenster.
        private void FromWinOpt(cWinOptTutStart vOptTutStart, cWinOptTutUnitOpt vOptTutUnit, cTutorial.nModel veModel)
        {
            // A stored value of zero or less means "use the preset": the combo index is set and
            // its handler fills the fields. A positive value is written straight into the field.
            // Any exception is swallowed, so loading stops at the failing step and the controls
            // keep what was already set.
            try
            {
                if (vOptTutStart.mhVocsPerDay <= 0) 
                    gF.SetCbo(cboVocsPerDay, (int) vOptTutStart.mhVocsPerDayInd);
                else 
                    mTxtVocsPerDay.ShoValue = vOptTutStart.mhVocsPerDay; 

                if (vOptTutStart.mhAccept <= 0) 
                    gF.SetCbo(cboStrict, (int) vOptTutStart.mhAcceptInd); 
                else
                {
                    mTxtAccept.ShoValue = vOptTutStart.mhAccept;
                    mTxtRefuseMin.ShoValue = vOptTutStart.mhRefuseMin;
                    mTxtRefuseMax.ShoValue = vOptTutStart.mhRefuseMax;
                }

                gF.SetCbo(cboTutSys, (int) vOptTutStart.mhSys);
                gF.SetCbo(cboTutPic, (int) vOptTutStart.mhCboTutPic);
                gF.SetLst(lstTutPic, (int) vOptTutStart.mhLstTutPic);
                optTodayPlanKeep.Checked = vOptTutStart.mbTodayPlanKeep;
                optTodayPlanAdapt.Checked = !vOptTutStart.mbTodayPlanKeep;

                // Throw-back is stored apart for each model, so each model keeps its own choice.
                switch (veModel)
                {
                    case cTutorial.nModel.EndDate: 
                        chkThrowBack.Checked = vOptTutStart.mbThrowBackEndDate;
                        break;
                    case cTutorial.nModel.VocsPerDay: 
                        chkThrowBack.Checked = vOptTutStart.mbThrowBackVocsPerDay;
                        break;
                    case cTutorial.nModel.Leitner: 
                        chkThrowBack.Checked = vOptTutStart.mbThrowBackLeitner;
                        break;
                }

                FromWinOpt(vOptTutUnit);
            }
            catch { }
        }

        private void FromWinOpt(cWinOptTutUnitOpt vOptTutUnit)
        {
            gF.SetCbo(cboTutUnitSizeSuggestMode, (int) vOptTutUnit.meUnitSizeSuggestMode);
            chkIncludeNewVocs.Checked =    vOptTutUnit.mbIncludeNewVocs;
            chkSetLearnSys.Checked =       vOptTutUnit.mbSetLearnSys;
            chkFillWithLearnedVocs.Checked = vOptTutUnit.mbFillWithLearnedVocs;
        }

        /// <summary>
        /// Stores the current control values into the window options after a successful OK. Both
        /// the preset index and the explicit values are saved; FromWinOpt later picks one of them.
        /// Exceptions are swallowed.
        /// </summary>
        private void ToWinOpt(cWinOptTutStart vOptTutStart, cWinOptTutUnitOpt vOptTutUnit, cTutorial.nModel veModel, bool vbIsNewTut)
        {
            try
            {
                vOptTutStart.mhVocsPerDayInd = (short) cboVocsPerDay.SelectedIndex;
                vOptTutStart.mhVocsPerDay = mTxtVocsPerDay.ShoValue;
                vOptTutStart.mhAcceptInd = (short) cboStrict.SelectedIndex;
                vOptTutStart.mhAccept = mTxtAccept.ShoValue;
                vOptTutStart.mhRefuseMin = mTxtRefuseMin.ShoValue;
                vOptTutStart.mhRefuseMax = mTxtRefuseMax.ShoValue;
                
                // Bei Maßnahmen wie Auswertemodus für alle Tutoriumsläufe setzen nicht das Tutorsystem überschreiben.
                if (vbIsNewTut || (cboTutSys.SelectedIndex + 1) < cboTutSys.Items.Count)
                    vOptTutStart.mhSys = (short) cboTutSys.SelectedIndex;
                
                vOptTutStart.mhCboTutPic = (short)cboTutPic.SelectedIndex;
                vOptTutStart.mhLstTutPic = (short)lstTutPic.SelectedIndex;
                vOptTutStart.mbTodayPlanKeep = optTodayPlanKeep.Checked;
                // Only the throw-back field of the model in use is overwritten.
                switch (veModel)
                {
                    case cTutorial.nModel.EndDate:      
                        vOptTutStart.mbThrowBackEndDate = chkThrowBack.Checked; 
                        break;
                    case cTutorial.nModel.VocsPerDay:   
                        vOptTutStart.mbThrowBackVocsPerDay = chkThrowBack.Checked; 
                        break;
                    case cTutorial.nModel.Leitner: 
                        vOptTutStart.mbThrowBackLeitner = chkThrowBack.Checked; 
                        break;
                }

                vOptTutUnit.meUnitSizeSuggestMode = UnitSizeSuggestMode;
                vOptTutUnit.mbIncludeNewVocs = chkIncludeNewVocs.Checked;
                vOptTutUnit.mbSetLearnSys = chkSetLearnSys.Checked;
                vOptTutUnit.mbFillWithLearnedVocs = chkFillWithLearnedVocs.Checked;
            }
            catch { }
        }

        /// <summary>
        /// Loads the controls from a tutorial. With vbSetTutSys the last tutor system entry, the
        /// one CboTutSysLastItemSelected checks for, is selected. The trait list is rebuilt with
        /// each trait's checked state.
        /// </summary>
        private void FromTutorial(cTutorial vOpt, bool vbSetTutSys)
        {
            if (vbSetTutSys) gF.SetCbo(cboTutSys, cboTutSys.Items.Count - 1);
            mTxtVocsPerDay.IntValue = vOpt.VocsPerDayStart;
            mTxtAccept.ShoValue = vOpt.AcceptValue;
            mTxtRefuseMin.IntValue = vOpt.RefuseMin;
            mTxtRefuseMax.IntValue = vOpt.RefuseMax;
            mTxtNewVocsPerDayMin.IntValue = vOpt.NewVocsPerDayMin;
            mTxtNewVocsPerDayMax.IntValue = vOpt.NewVocsPerDayMax;
            chkThrowBack.Checked = vOpt.ThrowBack; 

            lstTrait.Items.Clear();
            for (int i = 0; i < vOpt.TraitUsedCount; i++)
                lstTrait.Items.Add(mUI.Res(cTutor.mTraits[i].mCaption), vOpt.TraitOn(i));

            optTodayPlanKeep.Checked = vOpt.TodayPlanKeep;
            optTodayPlanAdapt.Checked = !vOpt.TodayPlanKeep;
            gF.SetCbo(cboTutUnitSizeSuggestMode, (int) vOpt.UnitSizeSuggestMode);
            chkIncludeNewVocs.Checked =    vOpt.IncludeNewVocs;
            chkSetLearnSys.Checked =       vOpt.SetLearnSys;
            chkFillWithLearnedVocs.Checked = vOpt.FillWithLearnedVocs;
        }

        /// <summary>
        /// Copies every setting control into the given tutorial. Estimate calls it with the
        /// temporary tutorial, and OK2 gets it as a delegate. The traits are read by index, so
        /// lstTrait must hold at least TraitUsedCount items.
        /// </summary>
        private void ToTutorial(cTutorial vOpt)
        {            
            vOpt.InitSys(cboTutSys.SelectedIndex, CurTutSys, chkSetLearnSys.Checked);
            // The size combo index is passed plus one, so no selection (-1) arrives as 0.
            vOpt.InitVocsPerDay(mTxtVocsPerDay.IntValue, cboVocsPerDay.SelectedIndex + 1, 
                mTxtNewVocsPerDayMin.IntValue, mTxtNewVocsPerDayMax.IntValue);
            vOpt.InitStrictAndRefuse(cboStrict.SelectedIndex, mTxtAccept.ShoValue, mTxtRefuseMin.IntValue, 
                mTxtRefuseMax.IntValue, chkThrowBack.Checked);
            vOpt.InitUnitOpt(UnitSizeSuggestMode, chkIncludeNewVocs.Checked, chkFillWithLearnedVocs.Checked);
            
            for (int i = 0; i < vOpt.TraitUsedCount; i++)
                vOpt.InitTrait(i, lstTrait.GetItemChecked(i));
            
            vOpt.InitPlanKeep(optTodayPlanKeep.Checked);
        }

        private cTutorial.nUnitSizeSuggestMode UnitSizeSuggestMode
        {
            get
            {
                try 
                {
                    // A cast from int to an enum does not check the value, so no selection arrives
                    // as -1. The catch, which reports and falls back to DueToday, only handles
                    // exceptions from reading the index.
                    return (cTutorial.nUnitSizeSuggestMode)cboTutUnitSizeSuggestMode.SelectedIndex; 
                } 
                catch 
                {
                    gM.UnexpectedCase(""); 
                    return cTutorial.nUnitSizeSuggestMode.DueToday;
                }
            }
        }

        private void HideForm() { mSession.W.FormHide(this, nForm.TutStart, true); }

        /// <summary>
        /// Sets captions and panel visibility for the model. In EndDate the user types the end date
        /// and works with the calendar and curve. In VocsPerDay the daily amount field is shown. In
        /// Leitner the new-entries range is shown, and repetitions only when mU allows it. The last
        /// two display the estimated end date.
        /// </summary>
        private void ShowModel(cTutorial.nModel veModel)
        {
            switch (veModel)
            {
                case cTutorial.nModel.EndDate:
                    lblModel.Text = mUI.Res(3728, @"Modell: festes Zieldatum");
                    lblVocsPerDayInfo.Text = mUI.Res(3729, @"Bei aktivierter Zeitplanung errechnet der Tutor automatisch für Sie, wie viele V+einträge Sie an einem Lerntag (in ein oder mehreren Tutoriumslektionen) trainieren müssen, um im Zeitplan zu bleiben.");
                    pnlVocsPerDay.Visible = false;
                    pnlNewVocsPerDay.Visible = false;

                    lblDateInfo.Text = mUI.Res(3730, @"Angestrebtes &Ende des Tutoriums:");
                    lblDateInfo.Visible = true;
                    txtEndDate.Visible = true;
                    lblEndDate.Visible = false;

                    lblEstimatedVocSumCapt.Text = mUI.Res(3731, @"Geschätztes mittleres Tagespensum:");
                    lblRemainingLearnDaysCapt.Text = mUI.Res(3732, @"Verbleibende, im Kalender markierte Lerntage:");
                    
                    pnlCalendar.Visible = true;
                    pnlRepetition.Visible = false;
                    pnlCurve.Visible = true;
                    break;

                case cTutorial.nModel.VocsPerDay:
                    lblModel.Text = mUI.Res(3733, @"Modell: festes Tagespensum");
                    lblVocsPerDayInfo.Text = mUI.Res(10367, @"Bitte stellen Sie ein, wie viele V+einträge Sie durchschnittlich an einem Lerntag trainieren möchten:");
                    pnlVocsPerDay.Visible = true;
                    pnlNewVocsPerDay.Visible = false;

                    lblDateInfo.Text = mUI.Res(3735, @"Geschätztes &Ende des Tutoriums:");
                    lblDateInfo.Visible = true;
                    lblEndDate.Visible = true;
                    txtEndDate.Visible = false;
                    lblRemainingLearnDaysCapt.Text = mUI.Res(3736, @"Anzahl der Lerntage bei täglichem Lernen:");
                    lblEstimatedVocSumCapt.Text = mUI.Res(3737, @"Vorgegebenes Tagespensum:");

                    pnlCalendar.Visible = false;
                    pnlRepetition.Visible = false;
                    pnlCurve.Visible = false;
                    break;

                case cTutorial.nModel.Leitner:
                    lblModel.Text = mUI.Res(3738, @"Modell: feste Abfrageintervalle");
                    lblVocsPerDayInfo.Text = mUI.Res(3739, @"Bitte geben Sie ein, wie viele V+einträge Sie an jedem Lerntag ganz neu ins Tutorsystem aufnehmen möchten (die Wiederholungen werden dann automatisch vom Tutorsystem vorgegeben).");
                    pnlVocsPerDay.Visible = false;
                    pnlNewVocsPerDay.Visible = true;

                    lblDateInfo.Text = mUI.Res(3740, @"Geschätztes &Ende des Tutoriums:");
                    lblDateInfo.Visible = true;
                    lblEndDate.Visible = true; 
                    txtEndDate.Visible = false;
                    lblRemainingLearnDaysCapt.Text = mUI.Res(3741, @"Anzahl der Lerntage bei täglichem Lernen:");
                    lblEstimatedVocSumCapt.Text = mUI.Res(3742, @"Geschätztes mittleres Tagespensum:");

                    pnlCalendar.Visible = false;
                    pnlCurve.Visible = false;

                    if (mU.RepetitionVisible)
                    {
                        pnlRepetition.Visible = true;
                        FillLstRepetition();
                    }
                    else
                    {
                        pnlRepetition.Visible = false;
                    }
                    break;

                default:
                    gM.UnexpectedCase("");
                    break;
            }
        }

        private bool CboTutSysLastItemSelected => cboTutSys.SelectedIndex == cboTutSys.Items.Count - 1;

        /// <summary>
        /// Selects the preset that matches the three values. The flag keeps
        /// cboStrict_SelectedIndexChanged from writing the preset's values back over what the user
        /// typed.
        /// </summary>
        private void CboStrictRefreshValue()
        {
            mbChangingCboStrict = true;
            gF.SetCbo(cboStrict, cTutor.StrictIndex(mTxtAccept.ShoValue, mTxtRefuseMin.IntValue, mTxtRefuseMax.IntValue));
            mbChangingCboStrict = false;
        }

        /// <summary>
        /// Stacks the picture controls from top to bottom. With pictures, the own-picture button
        /// goes 8 pixels under the list; without, 24 under the caption. The trait list fills the
        /// space down to 4 pixels above the random button.
        /// </summary>
        private void ShowControlsTutPic(bool vbPicsFound)
        {
            if (vbPicsFound)
            {
                lblTutPic.Text = mUI.Res(3765, @"Bitte geben Sie Ihrem T&utor ein Gesicht und bestimmen Sie seinen Charakter:");
                cboTutPic.Visible = true;
                lstTutPic.Visible = true;
                picTutPic.Visible = true;
                cmdTutOwnPic.Top = lstTutPic.Bottom + cOS.Pix(8);
                lstTrait.Top = cmdTutOwnPic.Bottom + cOS.Pix(8); 
                lstTrait.Height = cmdRandomTrait.Top - lstTrait.Top - cOS.Pix(4); 
            }
            else
            {
                lblTutPic.Text = mUI.Res(3764, @"Bitte bestimmen Sie den Charakter Ihres Tutors:");
                cboTutPic.Visible = false;
                cboTutPic.Items.Clear();
                lstTutPic.Visible = false;
                lstTutPic.Items.Clear();
                picTutPic.Visible = false;
                cmdTutOwnPic.Top = lblTutPic.Top + cOS.Pix(24);
                lstTrait.Top = cmdTutOwnPic.Bottom + cOS.Pix(8);
                lstTrait.Height = cmdRandomTrait.Top - lstTrait.Top - cOS.Pix(4);
            }
        }

        private void SetIntensityToSelection(short vhIntensity)
        {
            // New values come from mU for each selected cell, given its row, column, the level and
            // the old text. The current cell is restored afterwards and one estimate runs for the
            // whole change.
            DataGridViewCell cellStashCurrent = dgvCalendar.CurrentCell;
            foreach (DataGridViewCell cell in dgvCalendar.SelectedCells)
                cell.Value = mU.SetIntensityToCell(cell.RowIndex, cell.ColumnIndex, vhIntensity,
                    gV.ObjStr(cell.Value));
            dgvCalendar.CurrentCell = cellStashCurrent;
            Estimate();
        }

        /// <summary>
        /// Re-estimates from the controls. It returns early during construction, during any
        /// code-driven combo or option change, and before Show has loaded the values. The controls
        /// are first written into the temporary tutorial, then mU estimates and the labels show its
        /// captions.
        /// </summary>
        private void Estimate()
        {
            if (!mbInitializeDone) return;
            if (mbChangingOpt || mbChangingCboTutSys || mbChangingCboStrict || mbChangingCboVocsPerDay) return;
            if (!mbAllowEstimate) return;
            ToTutorial(mU.TutorialTemp);
            cEstimateResult res = mU.Estimate2(CurTutSys, CurGraphState, mTxtRefuseMin.SngValue, mTxtRefuseMax.SngValue, 
                chkThrowBack.Checked, mTxtVocsPerDay.IntValue, mTxtNewVocsPerDayMin.IntValue, mTxtNewVocsPerDayMax.IntValue);
            lblRemainingLearnDays.Text      = res.RemainingDaysCaption(mUI);
            lblRemainingLearnDaysUnit.Text  = res.RemainingDaysUnit(mUI);
            lblEstimatedVocSum.Text         = res.VocsPerDayCaption(mUI);
            lblEstimatedVocSumUnit.Text     = res.VocsPerDayUnit(mUI);
            lblEstimatedNewVocs.Text        = res.NewVocsPerDayCaption(mUI);
            lblEstimatedNewVocsUnit.Text    = res.NewVocsPerDayUnit(mUI);
            lblEstimatedRepeatVocs.Text     = res.RepeatVocsPerDayCaption(mUI);
            lblEstimatedRepeatVocsUnit.Text = res.RepeatVocsPerDayUnit(mUI);
            // In the EndDate model the date is typed in txtEndDate, so the estimated end date
            // label is set only for the other models.
            if (res.Model != cTutorial.nModel.EndDate) lblEndDate.Text = res.EndDateCaption(mUI);
        }

        private void txtEndDate_TextChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone || mSession == null || mTxtEndDate == null) return;
            // A date before today is shown in red; other dates use the normal control text colour.
            txtEndDate.ForeColor = (mTxtEndDate.DateValue < DateTime.Now.Date)
                ? Color.Red : mSession.mColors.Col(cColors.nType.SystemControlText);
        }

        private string VocCountCapt(int viVocCount)
        {
            // One entry gets its own singular text; any other count, zero included, fills the "~1"
            // placeholder, e.g. 12 gives "12 V+einträge".
            if (viVocCount == 1) return mUI.Res(10498, "1 V+eintrag");
            return mUI.Res(10499, "~1 V+einträge").Tx(viVocCount.CultStr(true));
        }
        
        /// <summary>
        /// Relabels the selection options with counts for the selection type now checked. A new
        /// tutorial hides the "new selection" option. A running one enables it only when that
        /// selection holds entries. The warning label shows only when mU reports a warning.
        /// </summary>
        private void RefreshSelectionInfo()
        {
            uTutStart.cSelectionInfo info = mU.CalcSelectionInfo(CurSelectionType);
            optSelectionAll.Text = mUI.Res(10500, "Alle (~1)").Tx(VocCountCapt(info.VocCountAll));
            
            if (info.IsNewTut)
            {
                optSelectionOld.Text = mUI.Res(10501, "Auswahl (~1)").Tx(VocCountCapt(info.VocCountOld));
                optSelectionNew.Visible = false;
            }
            else
            {
                optSelectionOld.Text = mUI.Res(10502, "Bisherige Auswahl (~1)").Tx(VocCountCapt(info.VocCountOld));
                optSelectionNew.Text = mUI.Res(10503, "Neue Auswahl (~1)").Tx(VocCountCapt(info.VocCountNew));
                optSelectionNew.Visible = true;
                optSelectionNew.Enabled = (info.VocCountNew > 0);
            }
            
            lblSelected.Text = mUI.Res(10504, "V+auswahl: ~1").Tx(VocCountCapt(info.VocCountSelected));
            lblSelectionWarning.Text = info.Warning;
            lblSelectionWarning.Visible = info.HasWarning;
        }

        /// <summary>
        /// Rebuilds the calendar rows from mU. The loop keeps the grid one row ahead of the index:
        /// for i = 0 it adds rows until there are 2, so a calendar of 3 rows ends with 4 grid rows.
        /// Each added row takes the height of the first row.
        /// </summary>
        private void WriteGrid()
        {
            uTutStart.cCalendar cal = mU.WriteGrid2();

            dgvCalendar.Rows.Clear();
            int iMaxRowHeight = 0;

            for (int i = 0; i < cal.Rows.Count; i++)
            {
                while (i >= dgvCalendar.Rows.Count - 1)
                {
                    dgvCalendar.Rows.Add();
                    
                    if (i == 0) 
                        iMaxRowHeight = dgvCalendar.Rows[0].Height; 
                    else
                        dgvCalendar.Rows[dgvCalendar.Rows.Count - 1].Height = iMaxRowHeight;
                }
                
                uTutStart.cCalendarRow row = cal.Rows[i];
                dgvCalendar.Rows[i].HeaderCell.Value = row.Header;
                for (int j = 0; j < 7; j++) dgvCalendar.Rows[i].Cells[j].Value = row.Cells[j];
            }

            // Everything is selected afterwards, so an intensity key or button applies to the
            // whole calendar until the user picks cells.
            dgvCalendar.SelectAll();
        }
        
        /// <summary>
        /// Resolved fresh on each read from the current combo state, so callers always see the
        /// selection as it is now.
        /// </summary>
        private cSys CurTutSys => mU.TutSys(cboTutSys.SelectedIndex, CboTutSysLastItemSelected);
        private cGraphState CurGraphState => mU.CalcGraphState(CurSelectionType);

        private uTutStart.nSelectionType CurSelectionType
        {
            get
            {
                if (optSelectionAll.Checked) return uTutStart.nSelectionType.All;
                if (optSelectionOld.Checked) return uTutStart.nSelectionType.Old;
                // One of the three options is always expected to be checked; if neither of the
                // first two is, New is assumed after the assertion.
                gM.AssertTrue(optSelectionNew.Checked); 
                return uTutStart.nSelectionType.New;
            }
        }

        /// <summary>
        /// For a new tutorial the selection option is set back to All with its handler stopped, so
        /// the next Show starts from there. mU then discards its state and the form is hidden
        /// rather than closed.
        /// </summary>
        private void Cancel()
        {
            if (mShowArgs.IsNewTut)
            {
                mbChangingOpt = true;
                optSelectionAll.Checked = true;
                mbChangingOpt = false;
            }
            mU.Cancel2();
            HideForm();
        }

        private void OK()
        {
            // Steps stop early if the calendar is rejected or no selection can be built; in the
            // second case the selection tab is brought to the front.
            if (!mU.ValidateCalendar()) return;
            gM.OS.CursorSetHourglass();
            cSelection sel = mU.MakeSelection(CurSelectionType);
            if (sel == null)
            {
                tabTutor.SelectedTab = tpgSelAndSort;
                return;
            }
            RefreshSelectionInfo();

            // OK2 receives ToTutorial as a callback, so it can write the final control values into
            // the tutorial it saves. Only on success are the window options stored and the form
            // hidden; on failure the dialog is cancelled.
            if (mU.OK2(sel, CurSelectionType, CurTutSys, optTodayPlanKeep.Checked, chkThrowBack.Checked, ToTutorial))
            {
                ToWinOpt(mSession.mWinOpt.mTutStart, mSession.mWinOpt.mTutUnitOpt, mU.Model, mShowArgs.IsNewTut);
                HideForm();
            }
            else
                Cancel();
        }

        /// <summary>
        /// Rebuilds the picture groups. With no pictures the picture controls are hidden and
        /// cleared. Otherwise the group selection is cleared first, then set to the first group, or
        /// to the default group if there is one. Only when that group is found is the default item
        /// selected, matched case-insensitively.
        /// </summary>
        private void TutPicRefresh()
        {
            uTutStart.cTutPics pics = mU.CalcTutPics();
            bool bPicsFound = (pics != null);
            ShowControlsTutPic(bPicsFound);
            if (!bPicsFound) return;

            cboTutPic.Items.Clear();
            cboTutPic.Items.AddRange(pics.Groups);
            lstTutPic.Items.Clear();
            gF.SetCbo(cboTutPic, -1);

            if (!pics.HasDefaultGroup)
            {
                gF.SetCbo(cboTutPic, 0);
                return;
            }
            if (gF.SetCbo(cboTutPic, pics.DefaultGroup, false))
                gF.SetLstCaseInsensitive(lstTutPic, pics.DefaultItem);
        }

        private void FillLstRepetition()
        {
            // A null result from mU leaves the list as it is; otherwise its entries replace the
            // old list.
            string[] strRepetition = mU.FillLstRepetition2(CurSelectionType);
            if (strRepetition == null) return;

            lstRepetition.Items.Clear();
            lstRepetition.Items.AddRange(strRepetition);
        }

        #endregion // Private details
    }
}
