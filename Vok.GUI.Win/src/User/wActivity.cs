/*
 * Shows the activity plan as a scrolling list of tutorial, unit and edit rows, and moves the
 * results of the uActivity logic into the row panels. The constructor builds the designer
 * controls, applies UI texts and colours, wraps the buttons and number boxes, and creates the
 * activity list and graph objects, which it passes to uActivity through New2. After that,
 * selection changes arrive through the ActivityChanged callback from the list, and each row type
 * is filled by its own ShowTut/ShowUnit/ShowEdit path. Form_Layout re-aligns every row control to
 * the list columns each time the control is laid out. The re-entry counter miChanging and the flag
 * mbShowingTutEnd carry state between the event handlers.
 */
#region                                                                                                using Directives
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.Med.Pic;
using Vok.Core.Tutorial;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.Med.Pic;
using Vok.GUI.Win.Training;
using Vok.GUI.Win.Training.Sys;
using Vok.GUI.Win.UI;

#endregion




namespace Vok.GUI.Win.User
{
  /// <summary>
  /// Activity screen: one row per tutorial, unit or edited file, each with its own buttons and
  /// progress displays. Most logic runs in uActivity, and this class moves its results into the
  /// controls.
  /// </summary>
  internal class wActivity : System.Windows.Forms.UserControl, IwFrameChildHideable, IwFrameChild
  {
    /// <summary>
    /// Identifies this screen to the session's scaling, colour, UI-text, hide and frame calls.
    /// Every such call in this class passes it.
    /// </summary>
    const nForm meForm = nForm.Activity;
    /// <summary>
    /// Base logic for the screen. It is created before the designer controls and is only complete
    /// after New2 at the end of the constructor. Nearly every event handler delegates to it.
    /// </summary>
    private uActivity mU;

    #region                                                                                                Initialize

    /// <summary>
    /// Read by Form_Layout and by the Size and ClientSize setters. It can turn true early from
    /// cMonoProblemWin.EarlyInitializeDone, before the list exists, which is why Form_Layout also
    /// checks mActivitiesWin for null.
    /// </summary>
    private bool mbInitializeDone = false;
    private cSessionWin mSession;
    /// <summary>
    /// Copy of the session's UI object, used for resource texts. UIChanged refreshes it.
    /// </summary>
    private cUI mUI;


    /// <summary>
    /// Created with this control as parent, no auto-scroll panel and an empty button array. It is
    /// handed on to the activity list.
    /// </summary>
    private cControlsV7Win mControlsV7;
    const bool mbSHOW_PIC_EDIT_EDIT = false;
    const bool mbSHOW_TUT_SYS = false;
    /// <summary>
    /// The activity list. It owns the three row panels and their continue buttons, reports the
    /// selected row through ActivityChanged and the list height through
    /// ActivitiesTotalHeightChanged, and its Count decides between the list and the empty-plan
    /// text.
    /// </summary>
    private cActivitiesWin mActivitiesWin;
    /// <summary>
    /// Image-button wrappers over the designer picture boxes. ShowTutControls toggles the tutorial
    /// stats and settings wrappers between the normal view and the end view.
    /// </summary>
    private cImageButtonWin mIbTutStats;
    private cImageButtonWin mIbTutPrint;
    private cImageButtonWin mIbTutEdit;
    private cImageButtonWin mIbTutSettings;
    private cImageButtonWin mIbTutDelete;
    private cImageButtonWin mIbUnitStats;
    private cImageButtonWin mIbUnitPrint;
    private cImageButtonWin mIbUnitEdit;
    private cImageButtonWin mIbUnitDelete;
    private cImageButtonWin mIbEditStats;
    private cImageButtonWin mIbEditPrint;
    private cImageButtonWin mIbEditEdit;
    private cImageButtonWin mIbEditDelete;
    /// <summary>
    /// Number-box wrappers over txtSel, txtNewVocs and txtRepeatVocs. Their IntValue feeds
    /// ToNewTutUnitArgs and MakeSelection, and ShowTutState and picTutStats_Click set them from
    /// code.
    /// </summary>
    private cTxtNumWin mTxtSel;
    private cTxtNumWin mTxtNewVocs;
    private cTxtNumWin mTxtRepeatVocs;
    /// <summary>
    /// Read once from the session's show settings in the constructor. Form_Layout passes each one
    /// with its button to AlignButtons.
    /// </summary>
    private bool mbPrintVisible;
    private bool mbEditVisible;
    /// <summary>
    /// Also read once in the constructor. mbTutStatsVisible additionally restores the tutorial
    /// stats button when the row leaves the end view.
    /// </summary>
    private bool mbTutStatsVisible;
    private bool mbUnitStatsVisible;
    private bool mbEditStatsVisible;
    /// <summary>
    /// True while the tutorial row shows its end panel. It decides whether deleting shows the end
    /// statistics.
    /// </summary>
    private bool mbShowingTutEnd;
    /// <summary>
    /// Re-entry counter for the unit-size boxes. Above zero means the values are being set by code,
    /// and the box handlers then do nothing. It must go back down after every increment.
    /// </summary>
    private int miChanging;

    /// <summary>
    /// Construction order matters. Designer controls come first, then the first-time UI and colour
    /// passes, then the wrappers and visibility, then the list, and last the graph objects for
    /// mU.New2. Only then is mbInitializeDone set, so layout runs the full alignment.
    /// </summary>
    internal wActivity(cSessionWin vSession)
    {
      mSession = vSession;
      mUI = mSession.mUI;
      mU = new uActivity(mSession);

      // Wires every designer event handler. A Layout raised during this call returns early from
      // Form_Layout, because mbInitializeDone is still false.
      InitializeComponent();

      //Damit der MonoDevelop-Designer keine Probleme mit cMonoProblemW hat, müssen diese Statements 
      //hier stehen:
      cMonoProblemWin.InitializeComponent2(this);

      //Zweite, vollständige Initialisierung wegen der kurzen MonoDevelop-Initialisierung ausführen:
      mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

      mControlsV7 = new cControlsV7Win(
        this //pParent
        , null //panAutoScroll
        , new Button[] { } //pButtonArray
        );

      // The constructor passes the first-time modes, which store IDs and colours. ColorsChanged
      // then sets the fixed skin colours before the session resolves the rest.
      UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
      ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);

      // Unit size 1..1000, default 30. New and repeat counts 0..1000, default 5 and 0. A unit size
      // of zero cannot be entered.
      mTxtSel = new cTxtNumWin(txtSel, true, false, false,
        1, 1000, 1, 10, 30);
      mTxtNewVocs = new cTxtNumWin(txtNewVocs, true, false,
        false,
        0, 1000, 1, 10, 5);
      mTxtRepeatVocs = new cTxtNumWin(txtRepeatVocs, true, false,
        false,
        0, 1000, 1, 10, 0);

      // Print and edit buttons follow the session's show settings. picEditEdit stays hidden
      // regardless of mbEditVisible.
      mbPrintVisible = mSession.mShow.AnyPrintVF;
      // AnyPrintVF and AnyEdit each drive the matching buttons in all three rows at once.
      mbEditVisible = mSession.mShow.AnyEdit;
      picTutPrint.Visible = mbPrintVisible;
      picUnitPrint.Visible = mbPrintVisible;
      picEditPrint.Visible = mbPrintVisible;
      picTutEdit.Visible = mbEditVisible;
      picUnitEdit.Visible = mbEditVisible;
      picEditEdit.Visible = false;

      // Stats buttons are controlled per row type, unlike print and edit.
      mbTutStatsVisible = mSession.mShow.Activity_TutStats;
      mbUnitStatsVisible = mSession.mShow.Activity_UnitStats;
      mbEditStatsVisible = mSession.mShow.Activity_EditStats;
      picTutStats.Visible = mbTutStatsVisible;
      picUnitStats.Visible = mbUnitStatsVisible;
      picEditStats.Visible = mbEditStatsVisible;

      // All three rows use the same three button types for stats, print, edit and delete, so the
      // rows look alike. Only the tutorial row gets a settings button.
      mIbTutStats = this.CreateImageButton(picTutStats, cResources.nButton.V7_Activity_Stats);
      mIbTutPrint = this.CreateImageButton(picTutPrint, cResources.nButton.V7_Activity_Print);
      mIbTutEdit = this.CreateImageButton(picTutEdit, cResources.nButton.V7_Activity_Edit);
      mIbTutSettings = this.CreateImageButton(picTutSettings, cResources.nButton.V7_Activity_Settings);
      mIbTutDelete = this.CreateImageButton(picTutDelete, cResources.nButton.V7_Activity_Delete);
      mIbUnitStats = this.CreateImageButton(picUnitStats, cResources.nButton.V7_Activity_Stats);
      mIbUnitPrint = this.CreateImageButton(picUnitPrint, cResources.nButton.V7_Activity_Print);
      mIbUnitEdit = this.CreateImageButton(picUnitEdit, cResources.nButton.V7_Activity_Edit);
      mIbUnitDelete = this.CreateImageButton(picUnitDelete, cResources.nButton.V7_Activity_Delete);
      mIbEditStats = this.CreateImageButton(picEditStats, cResources.nButton.V7_Activity_Stats);
      mIbEditPrint = this.CreateImageButton(picEditPrint, cResources.nButton.V7_Activity_Print);
      mIbEditEdit = this.CreateImageButton(picEditEdit, cResources.nButton.V7_Activity_Edit);
      mIbEditDelete = this.CreateImageButton(picEditDelete, cResources.nButton.V7_Activity_Delete);

      // The list receives the header and list picture boxes, the scroll bar, each row panel with
      // its continue button, the shared tooltip and the controls helper, plus the two callbacks
      // into this class.
      mActivitiesWin = new cActivitiesWin(pnlActivities, picHeader, picActivities, vscActivities,
        pnlTut, cmdContinueTut, pnlUnit, cmdContinueUnit, pnlEdit, cmdContinueEdit, this.ToolTip1,
        mControlsV7,
        new cActivitiesUI.SelectedActivityChanged(ActivityChanged),
        new cActivitiesWin.ActivitiesTotalHeightChanged(ActivitiesTotalHeightChanged));

      {
        // The empty-plan text joins two resource strings with a blank line between them. Each Res
        // call gets a resource ID and a German fallback text.
        string s = mUI.Res(10174,
          "Der Aktivitätsplan gibt Ihnen eine Übersicht über Ihre Trainingsaktivitäten und die V+dateien, die Sie bearbeiten.");
        s += "\r\n\r\n" + mUI.Res(10175,
          "Ihr Aktivitätsplan ist noch leer. Bitte klicken Sie auf 'Neue Aktivität', um eine neue" +
          " Aktivität zu erstellen.");
        lblNoActivities.Text = s;
      }


      // picGraphUnit is the surface for both the unit graph and the unit progress. picGraphTutUnit
      // carries the graph, exam and progress of the running tutorial unit.
      var GraphUnit = new cGraphV7Win(picGraphUnit, ToolTip1, cSkinWin.moCUR_ACTIVITY_BACK, cGraphWinBase.nContentAlignX.Center);
      // The exam object for plain units draws on picExamUnit. The tutorial-unit exam shares
      // picGraphTutUnit with its graph and progress.
      var ExamUnit = cSkinWin.CreateExam(picExamUnit, ToolTip1);
      var UnitProgress = new cUnitProgressWin(picGraphUnit, ToolTip1);

      var GraphTut = new cGraphV7Win(picGraphTut, ToolTip1, cSkinWin.moCUR_ACTIVITY_BACK, cGraphWinBase.nContentAlignX.Center);
      var GraphTutUnit = new cGraphV7Win(picGraphTutUnit, ToolTip1, cSkinWin.moCUR_ACTIVITY_BACK, cGraphWinBase.nContentAlignX.Center);
      var ExamTutUnit = cSkinWin.CreateExam(picGraphTutUnit, ToolTip1);
      var UnitTutProgress = new cUnitProgressWin(picGraphTutUnit, ToolTip1);

      // Hands every graph, exam and progress object to the base logic. It runs after
      // mActivitiesWin exists, because New2 receives the list too.
      mU.New2(mActivitiesWin, GraphUnit, ExamUnit, UnitProgress, GraphTut, GraphTutUnit, ExamTutUnit, UnitTutProgress);

      // From here on Form_Layout and the size setters treat the control as fully built.
      mbInitializeDone = true;
    }





    private cImageButtonWin CreateImageButton(PictureBox vpicNN, cResources.nButton veButtonType)
    {
      // Every activity button is a multi-state image button sharing the form's tooltip.
      return new cImageButtonWin(vpicNN, null, ToolTip1, veButtonType, true);
    } //CreateImageButton

    #endregion

    #region                                                                                                General

    internal void Show(uActivity.cShowArgs vArgs)
    {
      // Prepare the base logic before the frame shows this control. Then pick the list or the
      // empty text from the activity count.
      mU.PrepareShow(vArgs);
      mSession.W.ShowFrameChildForm(nForm.Activity, this, mU, this);
      ShowActivitiesOrNoActivity();
    } //Show

    private void ShowActivitiesOrNoActivity()
    {
      // Exactly one of the list and the empty-plan text is visible.
      bool bCountNonZero = (mActivitiesWin.Count > 0);
      pnlActivities.Visible = bCountNonZero;
      lblNoActivities.Visible = !bCountNonZero;
    } //ShowActivitiesOrNoActivity

    /// <summary>
    /// Hides the base Size with new, so only assignments made through a wActivity reference run the
    /// scaling call. An assignment through a Control reference goes straight to the base property.
    /// </summary>
    public new Size Size
    {
      set
      {
        // Passes whether construction has finished to the scaling logic before the size is
        // applied.
        mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
        base.Size = value;
      } //Set
      get
      {
        return base.Size;
      } //Get
    } //Size
    /// <summary>
    /// Same pattern as Size, with the client-size scaling call of the session.
    /// </summary>
    public new Size ClientSize
    {
      set
      {
        mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
        base.ClientSize = value;
      } //Set
      get
      {
        return base.ClientSize;
      } //Get
    } //ClientSize

    /// <summary>
    /// Order: refresh mUI, let the base logic update its own texts, then apply the form's resource
    /// texts to the controls and the tooltip with the given mode.
    /// </summary>
    internal void UIChanged(cUI.nResolveMode veMode)
    {
      // Re-read the UI object from the session, since the stored reference can be stale after a
      // change.
      mUI = mSession.mUI;
      mU.UIChanged2();

      cUIWin.Res(mSession, this, ToolTip1, meForm, veMode, null);
    } //UIChanged

    /// <summary>
    /// Outer panels take the content colour and the inner activity panels the current-activity
    /// colour. The session then resolves the remaining colours.
    /// </summary>
    internal void ColorsChanged(cColors.nResolveMode veMode)
    {
      this.BackColor = cSkinWin.moCONTENT_BACK;
      pnlContent.BackColor = cSkinWin.moCONTENT_BACK;
      pnlActivities.BackColor = cSkinWin.moCONTENT_BACK;
      pnlTut.BackColor = cSkinWin.moCONTENT_BACK;
      pnlTut1.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      picGraphTut.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      pnlTutEnd.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      pnlTutUnitSize.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      pnlTutUnitLeitner.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      pnlTutUnitProgress.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      picGraphTutUnit.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      pnlUnit.BackColor = cSkinWin.moCONTENT_BACK;
      pnlUnit1.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      picGraphUnit.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      picExamUnit.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      pnlEdit.BackColor = cSkinWin.moCONTENT_BACK;
      pnlEdit1.BackColor = cSkinWin.moCUR_ACTIVITY_BACK;
      lblAction.ForeColor = cSkinWin.moGRAY_TEXT;
      lblLinAction.BackColor = cSkinWin.moACTION_LINE;
      lblLinTut.BackColor = cSkinWin.moACTION_LINE;
      lblLinUnit.BackColor = cSkinWin.moACTION_LINE;
      lblLinEdit.BackColor = cSkinWin.moACTION_LINE;

      // Runs after the fixed skin colours above, with the caller's mode.
      mSession.W.ResolveColors(this, meForm, veMode);
    } //ColorsChanged

    #endregion

    #region                                                                                                Events

    /// <summary>
    /// Called by the frame once the screen is visible. It registers the Activity help topic before
    /// the base logic's own shown step.
    /// </summary>
    public void FormShown()
    {
      cFormsWin.FormShown(this, meForm);

      mSession.SetHelpTopic(this, cHelp.nTopic.Activity);

      mU.FormShown2();
    } //FormShown

    /// <summary>
    /// The key press is passed to the frame's general handler, whose result decides whether the key
    /// counts as handled.
    /// </summary>
    public void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      //VB6-Kompatibilität: Bewirkt, dass das Gerät nicht piept, wenn auf eine Taste gedrückt wird 
      e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar);
    } //Form_KeyPress

    public void Form_KeyDown(Object sender, KeyEventArgs e)
    {
      //Aktion nur ausführen, wenn eine Textbox nicht den Focus hat, falls ein KeyDown ausgewertet
      //wird, das bis hierher durchgereicht wird, obwohl eine Texbox den Focus hat.
      if (txtSel.Focused || txtNewVocs.Focused || txtRepeatVocs.Focused)
        return;

      // F5 asks to rebuild the activity plan. Every other key goes to the activity list.
      if (e.KeyCode == Keys.F5)
      {
        // Asks for confirmation first and returns without change unless Yes is chosen.
        RecalculateActivities();
        e.Handled = true;
      } //if
      else
        mActivitiesWin.KeyDown(e);
    } //Form_KeyDown

    /// <summary>
    /// Wired in the designer and left empty, so key-up events have no effect here.
    /// </summary>
    public void Form_KeyUp(Object sender, KeyEventArgs e)
    {
    } //Form_KeyUp

    private void Form_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
    {
      // Skip layout until construction is done and only when the layout concerns this control.
      if (!(mbInitializeDone && gF.LayoutAffectsControl(e, this)))
        return;

      // Positions the content panel before the rows are aligned inside it.
      cSkinWin.MovePnlContent(this, pnlContent);

      {
        // Layout can run after mbInitializeDone became true early but before mActivitiesWin is
        // created in the constructor.
        if (mActivitiesWin == null)
          return;

        // Print and edit buttons align to the file-and-topic column, and stats, settings and delete
        // to the type column. The Edit row has no edit button passed here.
        mActivitiesWin.AlignButtons(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.FileAndTopic,
          picTutPrint, mbPrintVisible,
          picTutEdit, mbEditVisible,
          null, false);
        // Unit row: print and edit buttons on the file-and-topic column.
        mActivitiesWin.AlignButtons(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.FileAndTopic,
          picUnitPrint, mbPrintVisible,
          picUnitEdit, mbEditVisible,
          null, false);
        // Edit row: only the print button is aligned. picEditEdit is hidden in the constructor.
        mActivitiesWin.AlignButtons(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.FileAndTopic,
          picEditPrint, mbPrintVisible,
          null, false,
          null, false);

        // Tutorial row: settings and delete are passed as visible, and stats follows its show
        // setting.
        mActivitiesWin.AlignButtons(
          cActivitiesUI.nColumn.Type,
          cActivitiesUI.nColumn.Type,
          picTutStats, mbTutStatsVisible,
          picTutSettings, true,
          picTutDelete, true);
        // Unit and edit rows pass stats and delete only. Neither row has a settings button.
        mActivitiesWin.AlignButtons(
          cActivitiesUI.nColumn.Type,
          cActivitiesUI.nColumn.Type,
          picUnitStats, mbUnitStatsVisible,
          picUnitDelete, true,
          null, false);
        mActivitiesWin.AlignButtons(
          cActivitiesUI.nColumn.Type,
          cActivitiesUI.nColumn.Type,
          picEditStats, mbEditStatsVisible,
          picEditDelete, true,
          null, false);

        // The unit exam label, unit graph and exam box all fill the file-and-topic column, since
        // ShowUnitControls shows either the graph or the exam pair.
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.FileAndTopic,
          lblUnitExamProgress, true);
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.FileAndTopic,
          picGraphUnit, true);
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.FileAndTopic,
          picExamUnit, true);
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.FileAndTopic,
          picGraphTut, true);
        // The right-hand tutorial panels reach to the progress column.
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.Progress,
          pnlTutEnd, true);
        // The three right-hand tutorial panels share one span from the type column to the progress
        // column. They overlap, and ShowTutControls shows at most one of them.
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.Type,
          cActivitiesUI.nColumn.Progress,
          pnlTutUnitSize, false);
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.Type,
          cActivitiesUI.nColumn.Progress,
          pnlTutUnitLeitner, false);
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.Type,
          cActivitiesUI.nColumn.Progress,
          pnlTutUnitProgress, false);
        // The new-tutorial text spans the date to folder columns.
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.Date,
          cActivitiesUI.nColumn.Folder, lblNewTut, false);
        // The tutorial picture and the three edit-day labels lie between the folder and date
        // columns.
        mActivitiesWin.AlignControl(cActivitiesUI.nColumn.Folder,
          cActivitiesUI.nColumn.Date, pnlTutPic, true);
        mActivitiesWin.AlignControl(cActivitiesUI.nColumn.Folder,
          cActivitiesUI.nColumn.Date, lblEditedToday, false);
        mActivitiesWin.AlignControl(cActivitiesUI.nColumn.Folder,
          cActivitiesUI.nColumn.Date, lblEditedPreviousDay, false);
        mActivitiesWin.AlignControl(cActivitiesUI.nColumn.Folder,
          cActivitiesUI.nColumn.Date, lblEditedTotal, false);
        // Today and total progress bars of the tutorial row.
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.FileAndTopic, pnlTutProgress, true);
        // The edit heading and the three edit bars reach from the file-and-topic column to the
        // mark column.
        mActivitiesWin.AlignControl(cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.Mark, lblEdited, true);
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.Mark, picEditedToday, true);
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.Mark, picEditedPreviousDay, true);
        mActivitiesWin.AlignControl(
          cActivitiesUI.nColumn.FileAndTopic,
          cActivitiesUI.nColumn.Mark, picEditedTotal, true);

        // The edit bars draw to their ClientSize, so they are repainted after every layout.
        InvalidatePicsEdited();

        // The base logic's own layout step runs last, after every row control has been aligned.
        mU.Form_Layout2();
      }
    } //Form_Layout

    private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
    {
      // The help button shows the program's hint. Cancel then keeps the default help handling from
      // running.
      Debug.Assert(!e.Cancel);
      mSession.mHelp.ShowHint(mSession);
      e.Cancel = true;
    } //Form_HelpButtonClicked

    /// <summary>
    /// Shared by HideUserControl and Cancel, so both hide the screen the same way through the
    /// session.
    /// </summary>
    private void HideForm()
    {
      mSession.W.FormHide(this, meForm);
    } //HideForm

    public MenuStrip MainMenuStrip
    {
      get
      {
        // This screen has no menu of its own.
        return null;
      } //Get
    } //MainMenuStrip

    /// <summary>
    /// Creating the activity is left to the base logic.
    /// </summary>
    private void cmdNewActivity_Click(System.Object sender, System.EventArgs e)
    {
      mU.CmdNewActivity();
    } //cmdNewActivity_Click

    /// <summary>
    /// Each row's continue button passes its row type. Only the tutorial type can be stopped by the
    /// selection check in CmdContinue.
    /// </summary>
    private void cmdContinueTut_Click(object sender, EventArgs e)
    {
      CmdContinue(cActivity.nType.Tutorial);
    } //cmdContinueTut_Click

    private void cmdContinueUnit_Click(object sender, EventArgs e)
    {
      CmdContinue(cActivity.nType.Unit);
    } //cmdContinueUnit_Click

    private void cmdContinueEdit_Click(object sender, EventArgs e)
    {
      CmdContinue(cActivity.nType.Edit);
    } //cmdContinueEdit_Click

    /// <summary>
    /// The paint handlers give the box's Graphics to the base logic, which draws the graph or exam
    /// objects passed to it in New2.
    /// </summary>
    private void picGraphTut_Paint(object sender, PaintEventArgs e)
    {
      mU.PicGraphTutPaint(e.Graphics);
    } //picGraphTut_Paint

    private void picGraphTutUnit_Paint(object sender, PaintEventArgs e)
    {
      mU.PicGraphTutUnitPaint(e.Graphics);
    } //picGraphTutUnit_Paint

    private void picGraphUnit_Paint(object sender, PaintEventArgs e)
    {
      mU.PicGraphUnitPaint(e.Graphics);
    } //picGraphUnit_Paint

    private void picExamUnit_Paint(object sender, PaintEventArgs e)
    {
      mU.PicExamUnitPaint(e.Graphics);
    } //picExamUnit_Paint

    /// <summary>
    /// Called from ActivityChanged before the next unit is planned, so NextUnit2 receives this
    /// tutorial's values from the boxes and not those of the row shown before.
    /// </summary>
    private void ShowTutState()
    {
      cTutorial.cStateLeitner TutStateLeitner;
      cTutorial.cStateNonLeitner TutStateNonLeitner;
      // The state object's type follows the model. Leitner fills the new and repeat boxes, the
      // other models fill the selection box. The cast fails if TutState does not match Model.
      if (mU.Tutorial.Model == cTutorial.nModel.Leitner)
      {
        TutStateLeitner = (cTutorial.cStateLeitner)mU.TutState;
        mTxtNewVocs.IntValue = TutStateLeitner.miNewVocs;
        mTxtRepeatVocs.IntValue = TutStateLeitner.miRepeatVocsSum;
      }
      else
      {
        TutStateNonLeitner = (cTutorial.cStateNonLeitner)mU.TutState;
        // Maximum first, then value, so the new value is never set while the previous tutorial's
        // maximum is in force.
        mTxtSel.MaxValue = TutStateNonLeitner.SelectMax;
        mTxtSel.IntValue = TutStateNonLeitner.SelectDefault;
      } //if
    } //ShowTutState

    /// <summary>
    /// Sets the tutorial row from three flags. Example: a Leitner tutorial that is not new, with no
    /// unit running and not at its end, shows pnlTutPic, pnlTutProgress, pnlTutUnitLeitner with
    /// both boxes, and the 'Fortsetzen' caption.
    /// </summary>
    private void ShowTutControls(cTutorial vTutorial, bool vbIsNewTut, bool vbTutUnitRunning,
      bool vbTutEnd)
    {
      // bShowControls is the inverse of the end flag, so the end panel and the normal controls
      // never show together.
      bool bShowControls = !vbTutEnd;
      bool bModelLeitner = (vTutorial.Model == cTutorial.nModel.Leitner);
      lblNewTut.Visible = bShowControls && vbIsNewTut;
      pnlTutEnd.Visible = vbTutEnd;
      pnlTutPic.Visible = bShowControls && !vbIsNewTut;
      pnlTutProgress.Visible = bShowControls;
      // Always false, so picGraphTut is never shown here.
      picGraphTut.Visible = false && bShowControls;
      // With controls shown, exactly one of the three right-hand panels is visible. Unit progress
      // shows while a unit is running. Otherwise the Leitner inputs or the unit-size input show,
      // by model. All three are hidden at the tutorial end.
      pnlTutUnitProgress.Visible = (bShowControls && vbTutUnitRunning);
      pnlTutUnitLeitner.Visible = (bShowControls && !vbTutUnitRunning && bModelLeitner);
      pnlTutUnitSize.Visible = (bShowControls && !vbTutUnitRunning && !bModelLeitner);
      cmdContinueTut.Visible = bShowControls;

      if (vbTutEnd)
      {
        cTutorial Tut = mU.Tutorial;
        lblTutEndTitle.Text = Tut.TutEndInfo(mUI);
        lblTutEndPoints.Text = Tut.TutEndPointsInfo(mUI);
        // The counts are culture-formatted and get a trailing space.
        lblTutEndAsked.Text = gV.CultStr(Tut.VocsAsked) + " ";
        lblTutEndLearned.Text = gV.CultStr(Tut.VocsLearned) + " ";
        mIbTutStats.Visible = false;
          // Das Tutorium ist komplett gelernt. Das Ausfüllen des Statistikformulars in diesem Fall
          // würde eine Exception werfen (keine weiteren Lektionen vorhanden!).
        mIbTutSettings.Visible = false;
           // Im Tutoriumsabschluss können keine weiteren Einstellungen vorgenommen werden.
      }
      else
      {
        // The same caption goes to whichever model's input panel is visible.
        string sNewUnitText = vbIsNewTut ? mUI.Res(10176, "Umfang der ersten Lektion:") : mUI.Res(10177, "Umfang der nächsten Lektion:");
        if (bModelLeitner)
        {
          lblLeitnerInfo.Text = sNewUnitText;
          // On the first unit of a Leitner tutorial only the new-entries box is shown.
          txtRepeatVocs.Visible = !vbIsNewTut;
          lblRepeatVocsUnit.Visible = !vbIsNewTut;
        }
        else
          lblUnitSizeInfo.Text = sNewUnitText;

        // 'Starten' only for a tutorial that has not run a unit yet.
        cmdContinueTut.Text = vbIsNewTut ? mUI.Res(10178, "Starten") : mUI.Res(10179, "Fortsetzen");

        // The progress bars read their values while painting, so they are invalidated here to show
        // the new tutorial.
        picTutProgressToday.Invalidate();
        picTutProgressTotal.Invalidate();
        // Restore the stats and settings buttons, which the end view hides.
        mIbTutStats.Visible = mbTutStatsVisible;
        mIbTutSettings.Visible = true;
        // Loaded only outside the end view. At the end pnlTutPic is hidden anyway.
        this.ShowTutPic(vTutorial.TutPic);
      } //if
    } //ShowTutControls

    private void ShowTutPic(string vsPicFile)
    {
      try
      {
        // Clear the old image first, so a missing file or a thrown error leaves no picture of a
        // previous tutorial behind. Any exception here is swallowed.
        picTutPic.Image = null;
        //Geben die Einstellungen im Tutorium keinerlei Zusatzbilder her..., ...
        if (string.IsNullOrEmpty(vsPicFile))
        {
          picTutPic.Visible = false;
          //... dann ist keine weitere Aktion erforderlich.
          return;
        } //if

        // Target area inset by Pix(2) on the top and left. Width and height are at least 1 even
        // when the panel is smaller than the inset. Example: a 122 x 89 panel with Pix(2) = 2
        // gives 2, 2, 120, 87.
        var DstR = new Rectangle(cOS.Pix(2), cOS.Pix(2), System.Math.Max(1, pnlTutPic.Width - cOS.Pix(2)),
          System.Math.Max(1, pnlTutPic.Height - cOS.Pix(2)));
        // A leading "$" marks a picture of the user's own tutor folder. The marker is stripped
        // before the path is built, so "$a.jpg" looks up "a.jpg". Without the marker the name is
        // looked up in the tutor picture collection.
        if (gV.StrBeginsWithB(vsPicFile, "$"))
          cPicCollWin.ShowPicFile(cTutor.TutOwnPicPth(gM.mInstallInfo, mSession.mUser, vsPicFile.Substring("$".Length)),
            picTutPic, DstR);
        else
        {
          // The picture is looked up by name in the tutor picture collection and shown through the
          // user's merge temp path.
          cPicCollFile PicFile = gM.mPicColls.mPicCollTut.PicFileOfName(vsPicFile);
          cPicCollWin.ShowPicFile(gM.mPicColls.mPicCollTut, PicFile, mUI,
            mSession.mUser.MergeTempPth, picTutPic, DstR);
        } //if
        // Reached only when no exception was thrown, so a failed load leaves the picture hidden or
        // cleared.
        picTutPic.Visible = true;
      }
      catch (Exception)
      { } //try
    } //ShowTutPic

    /// <summary>
    /// Either the graph or the exam display shows, never both. The exam label follows the exam box.
    /// </summary>
    private void ShowUnitControls(bool vbIsExamOrView)
    {
      picGraphUnit.Visible = !vbIsExamOrView;
      picExamUnit.Visible = vbIsExamOrView;
      lblUnitExamProgress.Visible = vbIsExamOrView;
    } //ShowUnitControls

    /// <summary>
    /// Return applies the settings at once. Every other key goes to the number-box wrapper. During
    /// code changes (miChanging above zero) nothing happens.
    /// </summary>
    private void txtSel_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (miChanging > 0)
        return;

      if (e.KeyCode == System.Windows.Forms.Keys.Return)
        TutUnitSettingsChanged();
      else
        mTxtSel.KeyDownChange(sender, e);
    } //txtSel_KeyDown

    /// <summary>
    /// Runs when focus leaves the box. The wrapper settles its value first, so
    /// TutUnitSettingsChanged reads the final number. e.Cancel is never set, so focus always moves
    /// on.
    /// </summary>
    private void txtSel_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (miChanging == 0)
      {
        mTxtSel.Validating();
        TutUnitSettingsChanged();
      } //if
    } //txtSel_Validating

    /// <summary>
    /// Same handling as txtSel, for the new-entries box of the Leitner model.
    /// </summary>
    private void txtNewVocs_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (miChanging > 0)
        return;

      if (e.KeyCode == System.Windows.Forms.Keys.Return)
        TutUnitSettingsChanged();
      else
        mTxtNewVocs.KeyDownChange(sender, e);
    } //txtNewVocs_KeyDown

    /// <summary>
    /// Same order as txtSel_Validating: settle the value, then report the change.
    /// </summary>
    private void txtNewVocs_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (miChanging == 0)
      {
        mTxtNewVocs.Validating();
        TutUnitSettingsChanged();
      } //if
    } //txtNewVocs_Validating

    /// <summary>
    /// Same handling as txtSel, for the repeat box.
    /// </summary>
    private void txtRepeatVocs_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (miChanging > 0)
        return;

      if (e.KeyCode == System.Windows.Forms.Keys.Return)
        TutUnitSettingsChanged();
      else
        mTxtRepeatVocs.KeyDownChange(sender, e);
    } //txtRepeatVocs_KeyDown

    /// <summary>
    /// Same order as txtSel_Validating, for the repeat box.
    /// </summary>
    private void txtRepeatVocs_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (miChanging == 0)
      {
        mTxtRepeatVocs.Validating();
        TutUnitSettingsChanged();
      } //if
    } //txtRepeatVocs_Validating

    /// <summary>
    /// Each image-button handler calls this first. Moving focus off a number box raises its
    /// Validating, so a typed value is applied before the button's action.
    /// </summary>
    private void FocusPnlActivities()
    {
      gF.SecureSetFocus(pnlActivities);
    } //FocusPnlActivities

    /// <summary>
    /// Shared by the print buttons of all three rows. The current activity decides what is printed.
    /// </summary>
    private void picMISCPrint_Click(object sender, EventArgs e)
    {
      FocusPnlActivities();
      mU.CmdPrint();
    } //picMISCPrint_Click

    /// <summary>
    /// The edit buttons of every row start the Edit type through CmdContinue, whatever row they sit
    /// in.
    /// </summary>
    private void picMISCEdit_Click(object sender, EventArgs e)
    {
      FocusPnlActivities();
      CmdContinue(cActivity.nType.Edit);
    } //picMISCEdit_Click

    private void picTutDelete_Click(System.Object sender, System.EventArgs e)
    {
      FocusPnlActivities();
      // Order: switch the row to its end view, show the end statistics, then kill the tutorial,
      // then remove the row. The statistics arguments are built before KillTutorial runs.
      if (mU.CmdTutDelete(mbShowingTutEnd))
      {
        // Arguments: current tutorial, not new, no unit running, end view. This hides the inputs
        // and fills the end texts before the statistics window opens.
        ShowTutControls(mU.Tutorial, false, false, true);
        // When the end panel is already shown, the end statistics are not shown a second time.
        if (!mbShowingTutEnd)
          //Falls Tutorium abgebrochen wird, bevor es regulär zu Ende war, die Abschlussstatistik zeigen:
          mSession.W.WTutEnd.Show(mU.WTutEndShowArgs());
        // The tutorial is killed only after its end statistics were built and shown, then its row
        // is removed.
        mSession.KillTutorial();
        mU.RemoveCurActivity(mU.CurActivityUI);
      } //if
    } //picTutDelete_Click

    /// <summary>
    /// Unit and edit deletion, with any confirmation, are left to the base logic.
    /// </summary>
    private void picUnitDelete_Click(System.Object sender, System.EventArgs e)
    {
      FocusPnlActivities();
      mU.CmdUnitDelete();
    } //picUnitDelete_Click

    private void picEditDelete_Click(System.Object sender, System.EventArgs e)
    {
      FocusPnlActivities();
      mU.CmdEditDelete();
    } //picEditDelete_Click

    private void picTutSettings_Click(System.Object sender, System.EventArgs e)
    {
      FocusPnlActivities();
      // Opens the settings window for the current tutorial. The row is redrawn only after Show
      // returns.
      mSession.W.WTutStart.Show(mU.WTutStartShowArgs());
      // Passing the current activity as both new and old forces the row to be rebuilt with the
      // changed settings.
      ActivityChanged(mU.CurActivityUI, mU.CurActivityUI);
        // Einstellungen im Tutorium vorgenommen, Steuerung vor dem Start am Anfang neu zeichnen
    } //picTutSettings_Click

    private void picTutStats_Click(System.Object sender, System.EventArgs e)
    {
      FocusPnlActivities();
      // The arguments are built from the current box values, so the statistics window starts from
      // what the user has entered.
      uTutStats.cShowArgs Args = mU.WTutStatsShowArgs(ToNewTutUnitArgs());
      // No arguments means there is no statistics window to show.
      if (Args == null) return;
      // Returns the unit settings chosen in the statistics window, or an object that is not valid.
      cTutUnitArgs TutUnitArgsWeiter = mSession.W.WTutStats.Show(Args);

      // Only a valid result from the statistics window overwrites the unit-size inputs.
      if (TutUnitArgsWeiter is object && TutUnitArgsWeiter.IsValid)
      {
        // Raise the counter before setting the three boxes. Their KeyDown and Validating handlers
        // return early while miChanging is above zero, so the three assignments cannot each start
        // their own TutUnitSettingsChanged. It runs once at the end, with all three values in
        // place.
        miChanging += 1;
        mTxtSel.IntValue = TutUnitArgsWeiter.miNonLeitnerUnitSize;
        mTxtNewVocs.IntValue = TutUnitArgsWeiter.miLeitnerNewVocs;
        mTxtRepeatVocs.IntValue = TutUnitArgsWeiter.miLeitnerRepeatVocs;
        // The counter is lowered before the call below, so TutUnitSettingsChanged's own box
        // updates are not blocked.
        miChanging -= 1;
        TutUnitSettingsChanged();
      } //if
    } //picTutStats_Click

    /// <summary>
    /// Called after every layout and whenever an edit row is shown, since the bars paint from
    /// counts that only the base logic knows.
    /// </summary>
    private void InvalidatePicsEdited()
    {
      picEditedToday.Invalidate();
      picEditedPreviousDay.Invalidate();
      picEditedTotal.Invalidate();
    } //InvalidatePicsEdited

    private void picEditedToday_Paint(object sender, PaintEventArgs e)
    {
      // All three edit bars share EditedCountMax as the full length, so their lengths can be
      // compared.
      cEditProgressWin.Paint(e.Graphics, picEditedToday.ClientSize, mU.EditedCountToday, mU.EditedCountMax);
    } //picEditedToday_Paint

    private void picEditedPreviousDay_Paint(object sender, PaintEventArgs e)
    {
      // Same shared maximum as the today bar.
      cEditProgressWin.Paint(e.Graphics, picEditedPreviousDay.ClientSize, mU.EditedCountPreviousDay,
        mU.EditedCountMax);
    } //picEditedPreviousDay_Paint

    private void picEditedTotal_Paint(object sender, PaintEventArgs e)
    {
      // Same shared maximum as the other two bars.
      cEditProgressWin.Paint(e.Graphics, picEditedTotal.ClientSize, mU.EditedCountTotal, mU.EditedCountMax);
    } //picEditedTotal_Paint

    private void ActivitiesTotalHeightChanged(int viTotalHeight_px)
    {
      int Border = cOS.Pix(15);
      // The button goes below the visible part of the list: the panel top plus the smaller of the
      // panel height and the list height, plus a border. It is never placed above the empty-list
      // label. Example: panel top 114, height 517, list height 300 and border 15 give 429. The
      // label limit is 240 + 15 = 255, so 429 is kept.
      int NewButtonTop = pnlActivities.Top + Math.Min(pnlActivities.Height, viTotalHeight_px) + Border;
      NewButtonTop = System.Math.Max(NewButtonTop, lblNoActivities.Bottom + Border);
      // The button is right-aligned with the header.
      cmdNewActivity.Left = picHeader.Right - cmdNewActivity.Width;
      cmdNewActivity.Top = NewButtonTop;
      // Keeps the button above the list panel where the two overlap.
      cmdNewActivity.BringToFront();
    } //ActivitiesTotalHeightChanged

    private void picTutProgressToday_Paint(object sender, PaintEventArgs e)
    {
      int EntriesTrainedToday = mU.TutEntriesTrainedToday;
      int EntriesDueToday = mU.TutEntriesDueToday;
      // The bar spans twice the amount planned for today, or the amount trained if that is larger.
      // Example: 20 due and 15 trained give a span of 40, so the due mark sits at the middle. 50
      // trained give a span of 50.
      int MaxSpanValue = Math.Max(EntriesTrainedToday, 2 * EntriesDueToday);
      // The tooltip replaces the resource's first placeholder with the culture-formatted due
      // count.
      string sTrendTooltip = gV.Tx(
        mUI.Res(10405, "Für heute geplant: ~1 Einträge"),
        new string[]{
          gV.CultStr(EntriesDueToday) });
      // A negative trained count leaves the box unpainted.
      if (EntriesTrainedToday >= 0)
        cEditProgressWin.Paint(e.Graphics, picTutProgressToday.ClientSize, EntriesTrainedToday,
          MaxSpanValue, EntriesDueToday, sTrendTooltip);
    } //picTutProgressToday_Paint

    private void picTutProgressTotal_Paint(object sender, PaintEventArgs e)
    {
      // Both values come from the base logic. The total bar is drawn only for a non-negative
      // progress value.
      float TutProgress_100 = mU.TutProgress_100;
      float TutProgressDueToday_100 = mU.TutProgressDueToday_100;
      // A negative progress value leaves the bar unpainted.
      if (TutProgress_100 >= 0)
        cEditProgressWin.Paint(e.Graphics, picTutProgressTotal.ClientSize, 
          TutProgress_100, TutProgressDueToday_100);
    } //picTutProgressTotal_Paint

    private void pnlTutProgress2_Layout(System.Object sender, System.Windows.Forms.LayoutEventArgs e)
    { } //pnlTutProgress2_Layout

    private void pnlTutPic_Layout(System.Object sender, System.Windows.Forms.LayoutEventArgs e)
    {
      // Centre the picture in its panel. Example: a 118 x 85 picture in a 122 x 89 panel lands at
      // 2, 2.
      picTutPic.Location = new Point((pnlTutPic.Width - picTutPic.Width) / 2,
        (pnlTutPic.Height - picTutPic.Height) / 2);
    } //pnlTutPic_Layout

    /// <summary>
    /// Whatever a click on the tutor picture shows is decided by the base logic.
    /// </summary>
    private void picTutPic_Click(System.Object sender, System.EventArgs e)
    {
      mU.PicTutPicClick();
    } //picTutPic_Click

    #endregion

    #region                                                                                                Methods

    /// <summary>
    /// Interface entry used by the frame to hide this child, without closing activities.
    /// </summary>
    public void HideUserControl()
    {
      HideForm();
    } //HideUserControl

    /// <summary>
    /// Unlike HideUserControl, this closes every open activity first.
    /// </summary>
    public void Cancel(bool vbEndProgram = false)
    {
      // Every open activity is closed before the screen is hidden.
      mU.CloseAllActivities();
      HideForm();
    } //Cancel

    #endregion

    #region                                                                                                Logic

    private cTutUnitArgs ToNewTutUnitArgs()
    {
      // All three boxes are passed whatever the model, and each model reads its own values.
      return new cTutUnitArgs(mTxtSel.IntValue, mTxtNewVocs.IntValue, mTxtRepeatVocs.IntValue);
    } //ToNewTutUnitArgs

    /// <summary>
    /// Asks the base logic for the next unit with the current box values. A null result is passed
    /// on unchanged, and callers treat it as "not the end".
    /// </summary>
    private cTutorial.cNextUnitResult NextUnit(bool vbTutorialJustLoaded,
      cActivityUI vCurActivityUI)
    {
      cTutorial.cNextUnitResult NextUnitResult = mU.NextUnit2(vbTutorialJustLoaded, vCurActivityUI,
        ToNewTutUnitArgs());
      if (NextUnitResult is null)
        return null;
      
      return NextUnitResult;
    } //NextUnit

    #region                                                                                                Selection

    private void TutUnitSettingsChanged()
    {
      // Replan only when the settings actually changed.
      if (mU.TutUnitSettingsChanged2())
      {
        // False because the tutorial is already loaded. ActivityChanged is the only caller that
        // passes true.
        cTutorial.cNextUnitResult NextUnitResult = NextUnit(false, mU.CurActivityUI);
        // After a settings change a non-empty next unit must exist.
        gM.AssertTrue(NextUnitResult is object && !NextUnitResult.IsEmpty);
      } //if
    } //TutUnitSettingsChanged

    private bool MakeSelection(bool vbSelectAllIfEmpty, bool vbShowErrorIfEmpty)
    {
      // Moving focus off the boxes first runs their Validating, so the typed values are taken in.
      gF.SecureSetFocus(cmdContinueTut);
      // The base logic gets the unit size and the box maximum, which ShowTutState set from
      // SelectMax for non-Leitner models.
      bool bSelectionMade = mU.MakeSelection2(vbSelectAllIfEmpty, vbShowErrorIfEmpty, mTxtSel.IntValue,
        mTxtSel.MaxValueInt);
      // The message is only shown for the Leitner model. Focus goes to the new-entries box so the
      // count can be entered at once.
      if (vbShowErrorIfEmpty && !bSelectionMade && mU.Tutorial.Model == cTutorial.nModel.Leitner)
      {
        mUI.MsgBoxWithProgramTitle(mUI.Res(10091,
          "Bitte stellen Sie ein, wie viele V+einträge Sie neu aufnehmen oder wiederholen möchten!"));
        gF.SecureSetFocus(txtNewVocs);
      } //if
      return bSelectionMade;
    } //MakeSelection

    #endregion

    #region                                                                                                Activity

    private void CmdContinue(cActivity.nType veType)
    {
      // A tutorial without a running unit needs a selection before it can continue. MakeSelection
      // does not fall back to selecting everything and reports an empty choice itself.
      if (veType == cActivity.nType.Tutorial &&
        !mU.CurActivityUI.HasTutUnit &&
        !MakeSelection(false, true))
        return;

      // Reached for units, edits, tutorials with a running unit, and tutorials whose selection
      // succeeded.
      mU.CmdContinue2(veType);
    } //CmdContinue

    /// <summary>
    /// Called by the list on every selection change, and by picTutSettings_Click with the same
    /// activity twice. The tutorial path runs in order: reset the end flag, show via the base
    /// logic, fill the boxes, plan the next unit, set the controls, refresh the graph.
    /// </summary>
    private void ActivityChanged(cActivityUI vCurActivityUI, cActivityUI vLastActivityUI)
    {
      // When the base logic reports no change, the panels are left as they are.
      if (!mU.ActivityChanged2(vCurActivityUI, vLastActivityUI))
        return;

      cActivity Activity = vCurActivityUI.Activity;
      if (Activity.IsTutorial)
      {
        // Cleared first so that a row with a running unit never shows the end panel.
        mbShowingTutEnd = false;
        cActivityUnit ActUnit = mU.ShowActivityTut(vCurActivityUI);
        // Must come before NextUnit, which reads the boxes through ToNewTutUnitArgs.
        ShowTutState();

        bool bTutorialJustLoaded = false;
        // A new unit is only planned when none is running. An empty result means nothing is left
        // to learn, so the end panel is shown instead of the unit inputs. A null result does not
        // count as the end.
        if (!vCurActivityUI.HasTutUnit)
        {
          // Only true for a tutorial that has not started yet. It drives the 'Starten' caption and
          // the first-unit text.
          bTutorialJustLoaded = mU.Tutorial.IsNewTut;
          cTutorial.cNextUnitResult NextUnitResult = this.NextUnit(true, vCurActivityUI);
          mbShowingTutEnd = NextUnitResult is object && NextUnitResult.IsEmpty;
        } //if
        // The model for the panels comes from the session's current tutorial, and the third flag
        // follows the row's running unit.
        ShowTutControls(mSession.Act.Tutorial, bTutorialJustLoaded, vCurActivityUI.HasTutUnit,
          mbShowingTutEnd);
        // ActUnit comes from ShowActivityTut, so the graph shows the unit of this tutorial row.
        mU.RefreshGraph(Activity, ActUnit);
      }
      else if (Activity.Type == cActivity.nType.Unit)
      {
        // True selects the exam display, false the unit graph.
        bool bExam = mU.ShowActivityUnit(vCurActivityUI);
        ShowUnitControls(bExam);
        mU.RefreshGraph(Activity, null);
      }
      else if (Activity.Type == cActivity.nType.Edit)
      {
        // The returned flag hides or shows the previous-day row. The label text also comes from
        // the base logic.
        bool bHasEditedPreviousDay = mU.ShowActivityEdit(vCurActivityUI);
        lblEditedPreviousDay.Text = mU.PreviousEditDayText;
        ShowControlsEditedPreviousDay(bHasEditedPreviousDay);
        // The bar lengths change with the new file's counts, so all three are repainted.
        InvalidatePicsEdited();
      } //if
    } //ActivityChanged

    private void ShowControlsEditedPreviousDay(bool vbVisible)
    {
      picEditedPreviousDay.Visible = vbVisible;
      lblEditedPreviousDay.Visible = vbVisible;
      // With the previous-day row shown, the total row goes below it with the same gap as between
      // the today and previous-day rows. Otherwise it moves up into the previous-day slot. Example
      // with designer values: labels at 32..46 and 54..68 give a gap of 8, so the total top is 76.
      // Boxes at 29..50 and 51..72 give a gap of 1, so the total top is 73.
      lblEditedTotal.Top = vbVisible ?
        lblEditedPreviousDay.Bottom + (lblEditedPreviousDay.Top - lblEditedToday.Bottom)
        : lblEditedPreviousDay.Top;
      picEditedTotal.Top = vbVisible ?
        picEditedPreviousDay.Bottom + (picEditedPreviousDay.Top - picEditedToday.Bottom)
        : picEditedPreviousDay.Top;
    } //ShowControlsEditedPreviousDay

    private void RecalculateActivities()
    {
      // Only a plain Yes rebuilds the plan. The third button is the default, so Enter alone does
      // not start it.
      if (gM.OS.MsgBox(
        mUI.Res(10507, "Möchten Sie den Aktivitätsplan anhand der gespeicherten Lektionen und Tutorien neu berechnen lassen? (Dieser Vorgang ist nur erforderlich, wenn durch Datenfehler etwas im Aktivitätsplan fehlt oder durcheinander geraten ist.)"),
        mUI.Res(10508, "Aktivitätsplan neu berechnen?"),
        cOS.MessageBoxButtons.YesNoCancel,
        cOS.MessageBoxDefaultButton.Button3)
        != cOS.DialogResult.Yes)
      {
        return;
      } //if
      // Close all open activities before the plan is rebuilt from the stored units and tutorials.
      // Then reshow the list or the empty text.
      mU.CloseAllActivities();
      mU.RecalculateActivities();
      // The rebuild can change the number of activities, so the list or the empty text is chosen
      // again.
      ShowActivitiesOrNoActivity();
    } //RecalculateActivities

    #endregion

    #endregion

    #region                                                                                                Designer

    // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
      // components holds the tooltip. It is disposed only on an explicit Dispose, not from a
      // finalizer.
      if (disposing && components is object)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    } //Dispose

    /// <summary>
    /// Container for the non-control components, here the tooltip.
    /// </summary>
    private System.ComponentModel.IContainer components;

    // Für den Windows Form-Designer ist die folgende Prozedur erforderlich
    // Sie kann mit dem Windows Form-Designer modifiziert werden.
    // Verwenden Sie nicht den Code-Editor zur Bearbeitung.
    internal global::System.Windows.Forms.ToolTip ToolTip1;
    /// <summary>
    /// Background surface of the activity list, drawn by cActivitiesWin.
    /// </summary>
    internal global::System.Windows.Forms.PictureBox picActivities;
    internal global::System.Windows.Forms.VScrollBar vscActivities;
    /// <summary>
    /// Holds the three row panels, the scroll bar and the list surface. Its Top and Height place
    /// the new-activity button.
    /// </summary>
    internal global::System.Windows.Forms.Panel pnlActivities;
    internal global::System.Windows.Forms.Label lblAction;
    internal global::System.Windows.Forms.Label lblLinAction;
    internal global::System.Windows.Forms.Button cmdNewActivity;
    internal global::System.Windows.Forms.Panel pnlContent;
    internal global::System.Windows.Forms.Panel pnlEdit;
    internal global::System.Windows.Forms.Panel pnlUnit;
    /// <summary>
    /// Template panel for tutorial rows. It starts hidden, like the unit and edit panels.
    /// </summary>
    internal global::System.Windows.Forms.Panel pnlTut;
    internal global::System.Windows.Forms.Button cmdContinueTut;
    internal global::System.Windows.Forms.Button cmdContinueEdit;
    internal global::System.Windows.Forms.Button cmdContinueUnit;
    internal global::System.Windows.Forms.PictureBox picTutDelete;
    internal global::System.Windows.Forms.PictureBox picTutSettings;
    internal global::System.Windows.Forms.PictureBox picTutStats;
    internal global::System.Windows.Forms.PictureBox picTutPrint;
    internal global::System.Windows.Forms.PictureBox picTutEdit;
    internal global::System.Windows.Forms.PictureBox picUnitDelete;
    internal global::System.Windows.Forms.PictureBox picUnitStats;
    internal global::System.Windows.Forms.PictureBox picUnitPrint;
    internal global::System.Windows.Forms.PictureBox picUnitEdit;
    internal global::System.Windows.Forms.PictureBox picEditDelete;
    internal global::System.Windows.Forms.PictureBox picEditStats;
    internal global::System.Windows.Forms.PictureBox picEditPrint;
    internal global::System.Windows.Forms.PictureBox picEditEdit;
    internal global::System.Windows.Forms.Label lblLinTut;
    internal global::System.Windows.Forms.Label lblLinEdit;
    internal global::System.Windows.Forms.Label lblLinUnit;
    /// <summary>
    /// Column header of the list. Its Right edge aligns the new-activity button.
    /// </summary>
    internal global::System.Windows.Forms.PictureBox picHeader;
    /// <summary>
    /// Empty-plan text. Its Bottom is the lowest position for the new-activity button.
    /// </summary>
    internal global::System.Windows.Forms.Label lblNoActivities;
    internal global::System.Windows.Forms.PictureBox picGraphTut;
    internal global::System.Windows.Forms.PictureBox picGraphUnit;
    /// <summary>
    /// The unit-size, Leitner and unit-progress panels share the designer position 572,7.
    /// ShowTutControls shows at most one.
    /// </summary>
    internal global::System.Windows.Forms.Panel pnlTutUnitSize;
    internal global::System.Windows.Forms.TextBox txtSel;
    internal global::System.Windows.Forms.Label lblUnitSizeInfo;
    internal global::System.Windows.Forms.Label lblSelUnit;
    internal global::System.Windows.Forms.Panel pnlTutUnitLeitner;
    internal global::System.Windows.Forms.TextBox txtRepeatVocs;
    internal global::System.Windows.Forms.TextBox txtNewVocs;
    internal global::System.Windows.Forms.Label lblLeitnerInfo;
    internal global::System.Windows.Forms.Label lblNewVocsUnit;
    internal global::System.Windows.Forms.Label lblRepeatVocsUnit;
    internal global::System.Windows.Forms.Panel pnlTutUnitProgress;
    internal global::System.Windows.Forms.PictureBox picGraphTutUnit;
    internal global::System.Windows.Forms.Label lblTutUnitProgressInfo;
    internal global::System.Windows.Forms.Label lblNewTut;
    internal global::System.Windows.Forms.PictureBox picEditedTotal;
    internal global::System.Windows.Forms.PictureBox picEditedPreviousDay;
    internal global::System.Windows.Forms.PictureBox picEditedToday;
    internal global::System.Windows.Forms.Label lblEditedTotal;
    internal global::System.Windows.Forms.Label lblEditedPreviousDay;
    internal global::System.Windows.Forms.Label lblEditedToday;
    internal global::System.Windows.Forms.Label lblEdited;
    internal global::System.Windows.Forms.Label lblUnitExamProgress;
    internal global::System.Windows.Forms.PictureBox picExamUnit;
    /// <summary>
    /// The end panel lies at the same place as picGraphTut, which ShowTutControls keeps hidden.
    /// </summary>
    internal global::System.Windows.Forms.Panel pnlTutEnd;
    internal global::System.Windows.Forms.Label lblTutEndPoints;
    internal global::System.Windows.Forms.Label lblTutEndLearned;
    internal global::System.Windows.Forms.Label lblTutEndAsked;
    internal global::System.Windows.Forms.Label lblStars;
    internal global::System.Windows.Forms.Label lblAskd;
    internal global::System.Windows.Forms.Label lblTutEndTitle;
    /// <summary>
    /// Holds the today and total bars of the tutorial row, which read their values from the base
    /// logic when painting.
    /// </summary>
    internal System.Windows.Forms.Panel pnlTutProgress;
    internal System.Windows.Forms.PictureBox picTutProgressTotal;
    internal System.Windows.Forms.PictureBox picTutProgressToday;
    internal System.Windows.Forms.Label lblTutProgress;
    internal System.Windows.Forms.Panel pnlTutPic;
    internal System.Windows.Forms.Panel pnlTut1;
    internal System.Windows.Forms.Panel pnlEdit1;
    internal System.Windows.Forms.Panel pnlUnit1;
    /// <summary>
    /// Stretched into its panel. pnlTutPic_Layout centres it and ShowTutPic fills it.
    /// </summary>
    internal System.Windows.Forms.PictureBox picTutPic;
    /// <summary>
    /// Creates, positions and wires every control. Many positions here are design-time values that
    /// Form_Layout later realigns to the list columns. All three row panels share one size and put
    /// their buttons at the same offsets, so one alignment scheme fits each row.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.picTutDelete = new System.Windows.Forms.PictureBox();
      this.picTutSettings = new System.Windows.Forms.PictureBox();
      this.picTutStats = new System.Windows.Forms.PictureBox();
      this.picTutPrint = new System.Windows.Forms.PictureBox();
      this.picTutEdit = new System.Windows.Forms.PictureBox();
      this.picEditDelete = new System.Windows.Forms.PictureBox();
      this.picEditStats = new System.Windows.Forms.PictureBox();
      this.picEditPrint = new System.Windows.Forms.PictureBox();
      this.picEditEdit = new System.Windows.Forms.PictureBox();
      this.picUnitDelete = new System.Windows.Forms.PictureBox();
      this.picUnitStats = new System.Windows.Forms.PictureBox();
      this.picUnitPrint = new System.Windows.Forms.PictureBox();
      this.picUnitEdit = new System.Windows.Forms.PictureBox();
      this.picTutPic = new System.Windows.Forms.PictureBox();
      this.vscActivities = new System.Windows.Forms.VScrollBar();
      this.pnlActivities = new System.Windows.Forms.Panel();
      this.pnlTut = new System.Windows.Forms.Panel();
      this.pnlTut1 = new System.Windows.Forms.Panel();
      this.pnlTutProgress = new System.Windows.Forms.Panel();
      this.picTutProgressTotal = new System.Windows.Forms.PictureBox();
      this.picTutProgressToday = new System.Windows.Forms.PictureBox();
      this.lblTutProgress = new System.Windows.Forms.Label();
      this.pnlTutEnd = new System.Windows.Forms.Panel();
      this.lblTutEndTitle = new System.Windows.Forms.Label();
      this.lblTutEndPoints = new System.Windows.Forms.Label();
      this.lblTutEndLearned = new System.Windows.Forms.Label();
      this.lblTutEndAsked = new System.Windows.Forms.Label();
      this.lblStars = new System.Windows.Forms.Label();
      this.lblAskd = new System.Windows.Forms.Label();
      this.picGraphTut = new System.Windows.Forms.PictureBox();
      this.pnlTutUnitSize = new System.Windows.Forms.Panel();
      this.txtSel = new System.Windows.Forms.TextBox();
      this.lblUnitSizeInfo = new System.Windows.Forms.Label();
      this.lblSelUnit = new System.Windows.Forms.Label();
      this.pnlTutUnitLeitner = new System.Windows.Forms.Panel();
      this.txtRepeatVocs = new System.Windows.Forms.TextBox();
      this.txtNewVocs = new System.Windows.Forms.TextBox();
      this.lblLeitnerInfo = new System.Windows.Forms.Label();
      this.lblNewVocsUnit = new System.Windows.Forms.Label();
      this.lblRepeatVocsUnit = new System.Windows.Forms.Label();
      this.pnlTutUnitProgress = new System.Windows.Forms.Panel();
      this.picGraphTutUnit = new System.Windows.Forms.PictureBox();
      this.lblTutUnitProgressInfo = new System.Windows.Forms.Label();
      this.pnlTutPic = new System.Windows.Forms.Panel();
      this.lblNewTut = new System.Windows.Forms.Label();
      this.lblLinTut = new System.Windows.Forms.Label();
      this.cmdContinueTut = new System.Windows.Forms.Button();
      this.pnlEdit = new System.Windows.Forms.Panel();
      this.pnlEdit1 = new System.Windows.Forms.Panel();
      this.picEditedTotal = new System.Windows.Forms.PictureBox();
      this.picEditedPreviousDay = new System.Windows.Forms.PictureBox();
      this.picEditedToday = new System.Windows.Forms.PictureBox();
      this.lblEditedTotal = new System.Windows.Forms.Label();
      this.lblEditedPreviousDay = new System.Windows.Forms.Label();
      this.lblEditedToday = new System.Windows.Forms.Label();
      this.lblEdited = new System.Windows.Forms.Label();
      this.lblLinEdit = new System.Windows.Forms.Label();
      this.cmdContinueEdit = new System.Windows.Forms.Button();
      this.pnlUnit = new System.Windows.Forms.Panel();
      this.pnlUnit1 = new System.Windows.Forms.Panel();
      this.picExamUnit = new System.Windows.Forms.PictureBox();
      this.lblUnitExamProgress = new System.Windows.Forms.Label();
      this.picGraphUnit = new System.Windows.Forms.PictureBox();
      this.lblLinUnit = new System.Windows.Forms.Label();
      this.cmdContinueUnit = new System.Windows.Forms.Button();
      this.picActivities = new System.Windows.Forms.PictureBox();
      this.lblAction = new System.Windows.Forms.Label();
      this.lblLinAction = new System.Windows.Forms.Label();
      this.cmdNewActivity = new System.Windows.Forms.Button();
      this.pnlContent = new System.Windows.Forms.Panel();
      this.lblNoActivities = new System.Windows.Forms.Label();
      this.picHeader = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.picTutDelete)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutStats)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutPrint)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditDelete)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditStats)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditPrint)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picUnitDelete)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picUnitStats)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picUnitPrint)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picUnitEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutPic)).BeginInit();
      this.pnlActivities.SuspendLayout();
      this.pnlTut.SuspendLayout();
      this.pnlTut1.SuspendLayout();
      this.pnlTutProgress.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picTutProgressTotal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutProgressToday)).BeginInit();
      this.pnlTutEnd.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picGraphTut)).BeginInit();
      this.pnlTutUnitSize.SuspendLayout();
      this.pnlTutUnitLeitner.SuspendLayout();
      this.pnlTutUnitProgress.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picGraphTutUnit)).BeginInit();
      this.pnlTutPic.SuspendLayout();
      this.pnlEdit.SuspendLayout();
      this.pnlEdit1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picEditedTotal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditedPreviousDay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditedToday)).BeginInit();
      this.pnlUnit.SuspendLayout();
      this.pnlUnit1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picExamUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picGraphUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picActivities)).BeginInit();
      this.pnlContent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picHeader)).BeginInit();
      this.SuspendLayout();
      // 
      // picTutDelete
      // 
      this.picTutDelete.Location = new System.Drawing.Point(563, 115);
      this.picTutDelete.Name = "picTutDelete";
      this.picTutDelete.Size = new System.Drawing.Size(24, 24);
      this.picTutDelete.TabIndex = 11;
      this.picTutDelete.TabStop = false;
      this.ToolTip1.SetToolTip(this.picTutDelete, "Aktivität löschen§10180§");
      this.picTutDelete.Click += new System.EventHandler(this.picTutDelete_Click);
      // 
      // picTutSettings
      // 
      this.picTutSettings.Location = new System.Drawing.Point(533, 115);
      this.picTutSettings.Name = "picTutSettings";
      this.picTutSettings.Size = new System.Drawing.Size(24, 24);
      this.picTutSettings.TabIndex = 10;
      this.picTutSettings.TabStop = false;
      this.ToolTip1.SetToolTip(this.picTutSettings, "Detaileinstellungen§10181§");
      this.picTutSettings.Click += new System.EventHandler(this.picTutSettings_Click);
      // 
      // picTutStats
      // 
      this.picTutStats.Location = new System.Drawing.Point(503, 115);
      this.picTutStats.Name = "picTutStats";
      this.picTutStats.Size = new System.Drawing.Size(24, 24);
      this.picTutStats.TabIndex = 9;
      this.picTutStats.TabStop = false;
      this.ToolTip1.SetToolTip(this.picTutStats, "Detaillierte Statistik zum Training mit Plan§10182§");
      this.picTutStats.Click += new System.EventHandler(this.picTutStats_Click);
      // 
      // picTutPrint
      // 
      this.picTutPrint.Location = new System.Drawing.Point(148, 115);
      this.picTutPrint.Name = "picTutPrint";
      this.picTutPrint.Size = new System.Drawing.Size(24, 24);
      this.picTutPrint.TabIndex = 8;
      this.picTutPrint.TabStop = false;
      this.ToolTip1.SetToolTip(this.picTutPrint, "V+einträge drucken und exportieren§10183§");
      this.picTutPrint.Click += new System.EventHandler(this.picMISCPrint_Click);
      // 
      // picTutEdit
      // 
      this.picTutEdit.Location = new System.Drawing.Point(178, 115);
      this.picTutEdit.Name = "picTutEdit";
      this.picTutEdit.Size = new System.Drawing.Size(24, 24);
      this.picTutEdit.TabIndex = 7;
      this.picTutEdit.TabStop = false;
      this.ToolTip1.SetToolTip(this.picTutEdit, "V+einträge bearbeiten und eingeben§10184§");
      this.picTutEdit.Click += new System.EventHandler(this.picMISCEdit_Click);
      // 
      // picEditDelete
      // 
      this.picEditDelete.Location = new System.Drawing.Point(563, 115);
      this.picEditDelete.Name = "picEditDelete";
      this.picEditDelete.Size = new System.Drawing.Size(24, 24);
      this.picEditDelete.TabIndex = 20;
      this.picEditDelete.TabStop = false;
      this.ToolTip1.SetToolTip(this.picEditDelete, "Aktivität löschen§10185§");
      this.picEditDelete.Click += new System.EventHandler(this.picEditDelete_Click);
      // 
      // picEditStats
      // 
      this.picEditStats.Location = new System.Drawing.Point(533, 115);
      this.picEditStats.Name = "picEditStats";
      this.picEditStats.Size = new System.Drawing.Size(24, 24);
      this.picEditStats.TabIndex = 19;
      this.picEditStats.TabStop = false;
      this.ToolTip1.SetToolTip(this.picEditStats, "Detaillierte Statistik zu dieser V+datei§10186§");
      // 
      // picEditPrint
      // 
      this.picEditPrint.Location = new System.Drawing.Point(148, 115);
      this.picEditPrint.Name = "picEditPrint";
      this.picEditPrint.Size = new System.Drawing.Size(24, 24);
      this.picEditPrint.TabIndex = 18;
      this.picEditPrint.TabStop = false;
      this.ToolTip1.SetToolTip(this.picEditPrint, "V+einträge drucken und exportieren§10187§");
      this.picEditPrint.Click += new System.EventHandler(this.picMISCPrint_Click);
      // 
      // picEditEdit
      // 
      this.picEditEdit.Location = new System.Drawing.Point(178, 115);
      this.picEditEdit.Name = "picEditEdit";
      this.picEditEdit.Size = new System.Drawing.Size(24, 24);
      this.picEditEdit.TabIndex = 17;
      this.picEditEdit.TabStop = false;
      this.ToolTip1.SetToolTip(this.picEditEdit, "V+einträge bearbeiten und eingeben§10188§");
      this.picEditEdit.Click += new System.EventHandler(this.picMISCEdit_Click);
      // 
      // picUnitDelete
      // 
      this.picUnitDelete.Location = new System.Drawing.Point(563, 115);
      this.picUnitDelete.Name = "picUnitDelete";
      this.picUnitDelete.Size = new System.Drawing.Size(24, 24);
      this.picUnitDelete.TabIndex = 16;
      this.picUnitDelete.TabStop = false;
      this.ToolTip1.SetToolTip(this.picUnitDelete, "Aktivität löschen§10189§");
      this.picUnitDelete.Click += new System.EventHandler(this.picUnitDelete_Click);
      // 
      // picUnitStats
      // 
      this.picUnitStats.Location = new System.Drawing.Point(533, 115);
      this.picUnitStats.Name = "picUnitStats";
      this.picUnitStats.Size = new System.Drawing.Size(24, 24);
      this.picUnitStats.TabIndex = 14;
      this.picUnitStats.TabStop = false;
      this.ToolTip1.SetToolTip(this.picUnitStats, "Detaillierte Statistik zu dieser Lektion§10190§");
      // 
      // picUnitPrint
      // 
      this.picUnitPrint.Location = new System.Drawing.Point(148, 115);
      this.picUnitPrint.Name = "picUnitPrint";
      this.picUnitPrint.Size = new System.Drawing.Size(24, 24);
      this.picUnitPrint.TabIndex = 13;
      this.picUnitPrint.TabStop = false;
      this.ToolTip1.SetToolTip(this.picUnitPrint, "V+einträge drucken und exportieren§10191§");
      this.picUnitPrint.Click += new System.EventHandler(this.picMISCPrint_Click);
      // 
      // picUnitEdit
      // 
      this.picUnitEdit.Location = new System.Drawing.Point(178, 115);
      this.picUnitEdit.Name = "picUnitEdit";
      this.picUnitEdit.Size = new System.Drawing.Size(24, 24);
      this.picUnitEdit.TabIndex = 12;
      this.picUnitEdit.TabStop = false;
      this.ToolTip1.SetToolTip(this.picUnitEdit, "V+einträge bearbeiten und eingeben§10192§");
      this.picUnitEdit.Click += new System.EventHandler(this.picMISCEdit_Click);
      // 
      // picTutPic
      // 
      this.picTutPic.BackColor = System.Drawing.Color.Transparent;
      this.picTutPic.Cursor = System.Windows.Forms.Cursors.Default;
      this.picTutPic.Location = new System.Drawing.Point(2, 2);
      this.picTutPic.Name = "picTutPic";
      this.picTutPic.Size = new System.Drawing.Size(118, 85);
      this.picTutPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.picTutPic.TabIndex = 64;
      this.picTutPic.TabStop = false;
      this.ToolTip1.SetToolTip(this.picTutPic, "Bitte klicken Sie auf das Bild, um eine Bemerkung Ihres Tutors zu Ihrem" +
              " aktuellen Lernfortschritt zu erhalten.§10407§");
      this.picTutPic.Visible = false;
      this.picTutPic.Click += new System.EventHandler(this.picTutPic_Click);
      // 
      // vscActivities
      // 
      this.vscActivities.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.vscActivities.Location = new System.Drawing.Point(792, 0);
      this.vscActivities.Name = "vscActivities";
      this.vscActivities.Size = new System.Drawing.Size(16, 517);
      this.vscActivities.TabIndex = 0;
      // 
      // pnlActivities
      // 
      this.pnlActivities.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.pnlActivities.Controls.Add(this.pnlTut);
      this.pnlActivities.Controls.Add(this.vscActivities);
      this.pnlActivities.Controls.Add(this.pnlEdit);
      this.pnlActivities.Controls.Add(this.pnlUnit);
      this.pnlActivities.Controls.Add(this.picActivities);
      this.pnlActivities.Location = new System.Drawing.Point(20, 114);
      this.pnlActivities.Name = "pnlActivities";
      this.pnlActivities.Size = new System.Drawing.Size(808, 517);
      this.pnlActivities.TabIndex = 2;
      // 
      // pnlTut
      // 
      this.pnlTut.BackColor = System.Drawing.SystemColors.Control;
      this.pnlTut.Controls.Add(this.pnlTut1);
      this.pnlTut.Controls.Add(this.lblLinTut);
      this.pnlTut.Controls.Add(this.picTutDelete);
      this.pnlTut.Controls.Add(this.picTutSettings);
      this.pnlTut.Controls.Add(this.picTutStats);
      this.pnlTut.Controls.Add(this.picTutPrint);
      this.pnlTut.Controls.Add(this.picTutEdit);
      this.pnlTut.Controls.Add(this.cmdContinueTut);
      this.pnlTut.Location = new System.Drawing.Point(0, 36);
      this.pnlTut.Name = "pnlTut";
      this.pnlTut.Size = new System.Drawing.Size(791, 156);
      this.pnlTut.TabIndex = 1;
      this.pnlTut.Visible = false;
      // 
      // pnlTut1
      // 
      this.pnlTut1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTut1.Controls.Add(this.pnlTutProgress);
      this.pnlTut1.Controls.Add(this.pnlTutEnd);
      this.pnlTut1.Controls.Add(this.picGraphTut);
      this.pnlTut1.Controls.Add(this.pnlTutUnitProgress);
      this.pnlTut1.Controls.Add(this.pnlTutPic);
      this.pnlTut1.Controls.Add(this.lblNewTut);
      this.pnlTut1.Controls.Add(this.pnlTutUnitSize);
      this.pnlTut1.Controls.Add(this.pnlTutUnitLeitner);
      this.pnlTut1.Location = new System.Drawing.Point(0, 0);
      this.pnlTut1.Name = "pnlTut1";
      this.pnlTut1.Size = new System.Drawing.Size(791, 99);
      this.pnlTut1.TabIndex = 0;
      // 
      // pnlTutProgress
      // 
      this.pnlTutProgress.Controls.Add(this.picTutProgressTotal);
      this.pnlTutProgress.Controls.Add(this.picTutProgressToday);
      this.pnlTutProgress.Controls.Add(this.lblTutProgress);
      this.pnlTutProgress.Font = new System.Drawing.Font("Arial", 8.25F);
      this.pnlTutProgress.Location = new System.Drawing.Point(124, 7);
      this.pnlTutProgress.Name = "pnlTutProgress";
      this.pnlTutProgress.Size = new System.Drawing.Size(431, 89);
      this.pnlTutProgress.TabIndex = 1;
      this.pnlTutProgress.Visible = false;
      // 
      // picTutProgressTotal
      // 
      this.picTutProgressTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.picTutProgressTotal.Location = new System.Drawing.Point(0, 68);
      this.picTutProgressTotal.Name = "picTutProgressTotal";
      this.picTutProgressTotal.Size = new System.Drawing.Size(431, 21);
      this.picTutProgressTotal.TabIndex = 31;
      this.picTutProgressTotal.TabStop = false;
      this.picTutProgressTotal.Visible = false;
      this.picTutProgressTotal.Paint += new System.Windows.Forms.PaintEventHandler(this.picTutProgressTotal_Paint);
      // 
      // picTutProgressToday
      // 
      this.picTutProgressToday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.picTutProgressToday.Location = new System.Drawing.Point(0, 26);
      this.picTutProgressToday.Name = "picTutProgressToday";
      this.picTutProgressToday.Size = new System.Drawing.Size(431, 41);
      this.picTutProgressToday.TabIndex = 30;
      this.picTutProgressToday.TabStop = false;
      this.picTutProgressToday.Paint += new System.Windows.Forms.PaintEventHandler(this.picTutProgressToday_Paint);
      // 
      // lblTutProgress
      // 
      this.lblTutProgress.AutoSize = true;
      this.lblTutProgress.BackColor = System.Drawing.Color.Transparent;
      this.lblTutProgress.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblTutProgress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTutProgress.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblTutProgress.Location = new System.Drawing.Point(-3, 6);
      this.lblTutProgress.Name = "lblTutProgress";
      this.lblTutProgress.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblTutProgress.Size = new System.Drawing.Size(236, 14);
      this.lblTutProgress.TabIndex = 0;
      this.lblTutProgress.Text = "Heute in Ihrem Training mit Plan gelernt:§10406§";
      // 
      // pnlTutEnd
      // 
      this.pnlTutEnd.Controls.Add(this.lblTutEndTitle);
      this.pnlTutEnd.Controls.Add(this.lblTutEndPoints);
      this.pnlTutEnd.Controls.Add(this.lblTutEndLearned);
      this.pnlTutEnd.Controls.Add(this.lblTutEndAsked);
      this.pnlTutEnd.Controls.Add(this.lblStars);
      this.pnlTutEnd.Controls.Add(this.lblAskd);
      this.pnlTutEnd.Font = new System.Drawing.Font("Arial", 8.25F);
      this.pnlTutEnd.Location = new System.Drawing.Point(128, 7);
      this.pnlTutEnd.Name = "pnlTutEnd";
      this.pnlTutEnd.Size = new System.Drawing.Size(427, 84);
      this.pnlTutEnd.TabIndex = 6;
      this.pnlTutEnd.Visible = false;
      // 
      // lblTutEndTitle
      // 
      this.lblTutEndTitle.AutoSize = true;
      this.lblTutEndTitle.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblTutEndTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblTutEndTitle.Location = new System.Drawing.Point(2, 2);
      this.lblTutEndTitle.Name = "lblTutEndTitle";
      this.lblTutEndTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblTutEndTitle.Size = new System.Drawing.Size(13, 14);
      this.lblTutEndTitle.TabIndex = 0;
      this.lblTutEndTitle.Text = "#";
      // 
      // lblTutEndPoints
      // 
      this.lblTutEndPoints.AutoSize = true;
      this.lblTutEndPoints.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblTutEndPoints.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblTutEndPoints.Location = new System.Drawing.Point(2, 64);
      this.lblTutEndPoints.Name = "lblTutEndPoints";
      this.lblTutEndPoints.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblTutEndPoints.Size = new System.Drawing.Size(13, 14);
      this.lblTutEndPoints.TabIndex = 5;
      this.lblTutEndPoints.Text = "#";
      // 
      // lblTutEndLearned
      // 
      this.lblTutEndLearned.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblTutEndLearned.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblTutEndLearned.Location = new System.Drawing.Point(0, 44);
      this.lblTutEndLearned.Name = "lblTutEndLearned";
      this.lblTutEndLearned.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblTutEndLearned.Size = new System.Drawing.Size(49, 14);
      this.lblTutEndLearned.TabIndex = 3;
      this.lblTutEndLearned.Text = "#";
      this.lblTutEndLearned.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblTutEndAsked
      // 
      this.lblTutEndAsked.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblTutEndAsked.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblTutEndAsked.Location = new System.Drawing.Point(0, 24);
      this.lblTutEndAsked.Name = "lblTutEndAsked";
      this.lblTutEndAsked.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblTutEndAsked.Size = new System.Drawing.Size(49, 14);
      this.lblTutEndAsked.TabIndex = 1;
      this.lblTutEndAsked.Text = "#";
      this.lblTutEndAsked.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblStars
      // 
      this.lblStars.AutoSize = true;
      this.lblStars.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStars.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStars.Location = new System.Drawing.Point(55, 44);
      this.lblStars.Name = "lblStars";
      this.lblStars.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStars.Size = new System.Drawing.Size(470, 14);
      this.lblStars.TabIndex = 4;
      this.lblStars.Text = "{{X V+einträge wurden abgefragt; Y}} davon haben das Tutorium komplett durchlauf" +
          "en.§10193§";
      // 
      // lblAskd
      // 
      this.lblAskd.AutoSize = true;
      this.lblAskd.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblAskd.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblAskd.Location = new System.Drawing.Point(55, 24);
      this.lblAskd.Name = "lblAskd";
      this.lblAskd.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblAskd.Size = new System.Drawing.Size(264, 14);
      this.lblAskd.TabIndex = 2;
      this.lblAskd.Text = "{{X}} V+einträge hat Sie der Tutor abgefragt;§10194§";
      // 
      // picGraphTut
      // 
      this.picGraphTut.BackColor = System.Drawing.SystemColors.Control;
      this.picGraphTut.Location = new System.Drawing.Point(128, 7);
      this.picGraphTut.Name = "picGraphTut";
      this.picGraphTut.Size = new System.Drawing.Size(427, 84);
      this.picGraphTut.TabIndex = 13;
      this.picGraphTut.TabStop = false;
      this.picGraphTut.Paint += new System.Windows.Forms.PaintEventHandler(this.picGraphTut_Paint);
      // 
      // pnlTutUnitSize
      // 
      this.pnlTutUnitSize.Controls.Add(this.txtSel);
      this.pnlTutUnitSize.Controls.Add(this.lblUnitSizeInfo);
      this.pnlTutUnitSize.Controls.Add(this.lblSelUnit);
      this.pnlTutUnitSize.Location = new System.Drawing.Point(572, 7);
      this.pnlTutUnitSize.Name = "pnlTutUnitSize";
      this.pnlTutUnitSize.Size = new System.Drawing.Size(217, 84);
      this.pnlTutUnitSize.TabIndex = 2;
      this.pnlTutUnitSize.Visible = false;
      // 
      // txtSel
      // 
      this.txtSel.AcceptsReturn = true;
      this.txtSel.BackColor = System.Drawing.SystemColors.Window;
      this.txtSel.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.txtSel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtSel.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txtSel.Location = new System.Drawing.Point(3, 34);
      this.txtSel.Margin = new System.Windows.Forms.Padding(0);
      this.txtSel.MaxLength = 0;
      this.txtSel.Name = "txtSel";
      this.txtSel.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.txtSel.Size = new System.Drawing.Size(40, 22);
      this.txtSel.TabIndex = 1;
      this.txtSel.Text = "25";
      this.txtSel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtSel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSel_KeyDown);
      this.txtSel.Validating += new System.ComponentModel.CancelEventHandler(this.txtSel_Validating);
      // 
      // lblUnitSizeInfo
      // 
      this.lblUnitSizeInfo.AutoSize = true;
      this.lblUnitSizeInfo.BackColor = System.Drawing.Color.Transparent;
      this.lblUnitSizeInfo.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblUnitSizeInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblUnitSizeInfo.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblUnitSizeInfo.Location = new System.Drawing.Point(0, 12);
      this.lblUnitSizeInfo.Name = "lblUnitSizeInfo";
      this.lblUnitSizeInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblUnitSizeInfo.Size = new System.Drawing.Size(13, 14);
      this.lblUnitSizeInfo.TabIndex = 0;
      this.lblUnitSizeInfo.Text = "#";
      // 
      // lblSelUnit
      // 
      this.lblSelUnit.AutoSize = true;
      this.lblSelUnit.BackColor = System.Drawing.Color.Transparent;
      this.lblSelUnit.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSelUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSelUnit.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblSelUnit.Location = new System.Drawing.Point(51, 37);
      this.lblSelUnit.Name = "lblSelUnit";
      this.lblSelUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSelUnit.Size = new System.Drawing.Size(102, 14);
      this.lblSelUnit.TabIndex = 2;
      this.lblSelUnit.Text = "V+einträge§10196§";
      // 
      // pnlTutUnitLeitner
      // 
      this.pnlTutUnitLeitner.Controls.Add(this.txtRepeatVocs);
      this.pnlTutUnitLeitner.Controls.Add(this.txtNewVocs);
      this.pnlTutUnitLeitner.Controls.Add(this.lblLeitnerInfo);
      this.pnlTutUnitLeitner.Controls.Add(this.lblNewVocsUnit);
      this.pnlTutUnitLeitner.Controls.Add(this.lblRepeatVocsUnit);
      this.pnlTutUnitLeitner.Location = new System.Drawing.Point(572, 7);
      this.pnlTutUnitLeitner.Name = "pnlTutUnitLeitner";
      this.pnlTutUnitLeitner.Size = new System.Drawing.Size(216, 84);
      this.pnlTutUnitLeitner.TabIndex = 3;
      this.pnlTutUnitLeitner.Visible = false;
      // 
      // txtRepeatVocs
      // 
      this.txtRepeatVocs.AcceptsReturn = true;
      this.txtRepeatVocs.BackColor = System.Drawing.SystemColors.Window;
      this.txtRepeatVocs.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.txtRepeatVocs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtRepeatVocs.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txtRepeatVocs.Location = new System.Drawing.Point(3, 52);
      this.txtRepeatVocs.Margin = new System.Windows.Forms.Padding(0);
      this.txtRepeatVocs.MaxLength = 0;
      this.txtRepeatVocs.Name = "txtRepeatVocs";
      this.txtRepeatVocs.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.txtRepeatVocs.Size = new System.Drawing.Size(40, 22);
      this.txtRepeatVocs.TabIndex = 4;
      this.txtRepeatVocs.Text = "0";
      this.txtRepeatVocs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtRepeatVocs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRepeatVocs_KeyDown);
      this.txtRepeatVocs.Validating += new System.ComponentModel.CancelEventHandler(this.txtRepeatVocs_Validating);
      // 
      // txtNewVocs
      // 
      this.txtNewVocs.AcceptsReturn = true;
      this.txtNewVocs.BackColor = System.Drawing.SystemColors.Window;
      this.txtNewVocs.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.txtNewVocs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtNewVocs.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txtNewVocs.Location = new System.Drawing.Point(3, 28);
      this.txtNewVocs.Margin = new System.Windows.Forms.Padding(0);
      this.txtNewVocs.MaxLength = 0;
      this.txtNewVocs.Name = "txtNewVocs";
      this.txtNewVocs.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.txtNewVocs.Size = new System.Drawing.Size(40, 22);
      this.txtNewVocs.TabIndex = 1;
      this.txtNewVocs.Text = "0";
      this.txtNewVocs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtNewVocs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNewVocs_KeyDown);
      this.txtNewVocs.Validating += new System.ComponentModel.CancelEventHandler(this.txtNewVocs_Validating);
      // 
      // lblLeitnerInfo
      // 
      this.lblLeitnerInfo.AutoSize = true;
      this.lblLeitnerInfo.BackColor = System.Drawing.Color.Transparent;
      this.lblLeitnerInfo.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblLeitnerInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLeitnerInfo.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblLeitnerInfo.Location = new System.Drawing.Point(0, 6);
      this.lblLeitnerInfo.Name = "lblLeitnerInfo";
      this.lblLeitnerInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblLeitnerInfo.Size = new System.Drawing.Size(13, 14);
      this.lblLeitnerInfo.TabIndex = 0;
      this.lblLeitnerInfo.Text = "#";
      // 
      // lblNewVocsUnit
      // 
      this.lblNewVocsUnit.AutoSize = true;
      this.lblNewVocsUnit.BackColor = System.Drawing.Color.Transparent;
      this.lblNewVocsUnit.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblNewVocsUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblNewVocsUnit.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblNewVocsUnit.Location = new System.Drawing.Point(51, 31);
      this.lblNewVocsUnit.Name = "lblNewVocsUnit";
      this.lblNewVocsUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblNewVocsUnit.Size = new System.Drawing.Size(129, 14);
      this.lblNewVocsUnit.TabIndex = 2;
      this.lblNewVocsUnit.Text = "neue V+einträge§10197§";
      // 
      // lblRepeatVocsUnit
      // 
      this.lblRepeatVocsUnit.AutoSize = true;
      this.lblRepeatVocsUnit.BackColor = System.Drawing.Color.Transparent;
      this.lblRepeatVocsUnit.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblRepeatVocsUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblRepeatVocsUnit.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblRepeatVocsUnit.Location = new System.Drawing.Point(51, 55);
      this.lblRepeatVocsUnit.Name = "lblRepeatVocsUnit";
      this.lblRepeatVocsUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblRepeatVocsUnit.Size = new System.Drawing.Size(178, 14);
      this.lblRepeatVocsUnit.TabIndex = 5;
      this.lblRepeatVocsUnit.Text = "{{V+einträge}}wiederholen§10198§";
      // 
      // pnlTutUnitProgress
      // 
      this.pnlTutUnitProgress.Controls.Add(this.picGraphTutUnit);
      this.pnlTutUnitProgress.Controls.Add(this.lblTutUnitProgressInfo);
      this.pnlTutUnitProgress.Location = new System.Drawing.Point(572, 7);
      this.pnlTutUnitProgress.Name = "pnlTutUnitProgress";
      this.pnlTutUnitProgress.Size = new System.Drawing.Size(216, 84);
      this.pnlTutUnitProgress.TabIndex = 2;
      this.pnlTutUnitProgress.Visible = false;
      // 
      // picGraphTutUnit
      // 
      this.picGraphTutUnit.BackColor = System.Drawing.SystemColors.Control;
      this.picGraphTutUnit.Location = new System.Drawing.Point(0, 17);
      this.picGraphTutUnit.Name = "picGraphTutUnit";
      this.picGraphTutUnit.Size = new System.Drawing.Size(216, 67);
      this.picGraphTutUnit.TabIndex = 14;
      this.picGraphTutUnit.TabStop = false;
      this.picGraphTutUnit.Paint += new System.Windows.Forms.PaintEventHandler(this.picGraphTutUnit_Paint);
      // 
      // lblTutUnitProgressInfo
      // 
      this.lblTutUnitProgressInfo.AutoSize = true;
      this.lblTutUnitProgressInfo.BackColor = System.Drawing.Color.Transparent;
      this.lblTutUnitProgressInfo.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblTutUnitProgressInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTutUnitProgressInfo.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblTutUnitProgressInfo.Location = new System.Drawing.Point(0, 0);
      this.lblTutUnitProgressInfo.Name = "lblTutUnitProgressInfo";
      this.lblTutUnitProgressInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblTutUnitProgressInfo.Size = new System.Drawing.Size(237, 14);
      this.lblTutUnitProgressInfo.TabIndex = 0;
      this.lblTutUnitProgressInfo.Text = "Fortschritt der unterbrochenen Lektion:§10199§";
      // 
      // pnlTutPic
      // 
      this.pnlTutPic.Controls.Add(this.picTutPic);
      this.pnlTutPic.Location = new System.Drawing.Point(0, 7);
      this.pnlTutPic.Name = "pnlTutPic";
      this.pnlTutPic.Size = new System.Drawing.Size(122, 89);
      this.pnlTutPic.TabIndex = 0;
      this.pnlTutPic.Visible = false;
      this.pnlTutPic.Layout += new System.Windows.Forms.LayoutEventHandler(this.pnlTutPic_Layout);
      // 
      // lblNewTut
      // 
      this.lblNewTut.Location = new System.Drawing.Point(5, 7);
      this.lblNewTut.Name = "lblNewTut";
      this.lblNewTut.Size = new System.Drawing.Size(117, 89);
      this.lblNewTut.TabIndex = 14;
      this.lblNewTut.Text = "Das Training mit Plan wurde eingerichtet. Klicken Sie auf \'Starten\', um mit d" +
          "er ersten Lektion zu beginnen!";
      this.lblNewTut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblNewTut.Visible = false;
      // 
      // lblLinTut
      // 
      this.lblLinTut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLinTut.BackColor = System.Drawing.SystemColors.WindowText;
      this.lblLinTut.Location = new System.Drawing.Point(0, 99);
      this.lblLinTut.Name = "lblLinTut";
      this.lblLinTut.Size = new System.Drawing.Size(790, 1);
      this.lblLinTut.TabIndex = 1;
      // 
      // cmdContinueTut
      // 
      this.cmdContinueTut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdContinueTut.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this.cmdContinueTut.Location = new System.Drawing.Point(670, 114);
      this.cmdContinueTut.Name = "cmdContinueTut";
      this.cmdContinueTut.Size = new System.Drawing.Size(120, 26);
      this.cmdContinueTut.TabIndex = 2;
      this.cmdContinueTut.Text = "&Fortsetzen§10195§";
      this.cmdContinueTut.UseVisualStyleBackColor = true;
      this.cmdContinueTut.Click += new System.EventHandler(this.cmdContinueTut_Click);
      // 
      // pnlEdit
      // 
      this.pnlEdit.BackColor = System.Drawing.SystemColors.Control;
      this.pnlEdit.Controls.Add(this.pnlEdit1);
      this.pnlEdit.Controls.Add(this.lblLinEdit);
      this.pnlEdit.Controls.Add(this.picEditDelete);
      this.pnlEdit.Controls.Add(this.picEditStats);
      this.pnlEdit.Controls.Add(this.picEditPrint);
      this.pnlEdit.Controls.Add(this.picEditEdit);
      this.pnlEdit.Controls.Add(this.cmdContinueEdit);
      this.pnlEdit.Location = new System.Drawing.Point(0, 372);
      this.pnlEdit.Name = "pnlEdit";
      this.pnlEdit.Size = new System.Drawing.Size(791, 156);
      this.pnlEdit.TabIndex = 3;
      this.pnlEdit.Visible = false;
      // 
      // pnlEdit1
      // 
      this.pnlEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlEdit1.Controls.Add(this.picEditedTotal);
      this.pnlEdit1.Controls.Add(this.picEditedPreviousDay);
      this.pnlEdit1.Controls.Add(this.picEditedToday);
      this.pnlEdit1.Controls.Add(this.lblEditedTotal);
      this.pnlEdit1.Controls.Add(this.lblEditedPreviousDay);
      this.pnlEdit1.Controls.Add(this.lblEditedToday);
      this.pnlEdit1.Controls.Add(this.lblEdited);
      this.pnlEdit1.Location = new System.Drawing.Point(0, 0);
      this.pnlEdit1.Name = "pnlEdit1";
      this.pnlEdit1.Size = new System.Drawing.Size(791, 99);
      this.pnlEdit1.TabIndex = 0;
      // 
      // picEditedTotal
      // 
      this.picEditedTotal.Location = new System.Drawing.Point(130, 73);
      this.picEditedTotal.Name = "picEditedTotal";
      this.picEditedTotal.Size = new System.Drawing.Size(658, 21);
      this.picEditedTotal.TabIndex = 27;
      this.picEditedTotal.TabStop = false;
      this.picEditedTotal.Paint += new System.Windows.Forms.PaintEventHandler(this.picEditedTotal_Paint);
      // 
      // picEditedPreviousDay
      // 
      this.picEditedPreviousDay.Location = new System.Drawing.Point(130, 51);
      this.picEditedPreviousDay.Name = "picEditedPreviousDay";
      this.picEditedPreviousDay.Size = new System.Drawing.Size(658, 21);
      this.picEditedPreviousDay.TabIndex = 26;
      this.picEditedPreviousDay.TabStop = false;
      this.picEditedPreviousDay.Paint += new System.Windows.Forms.PaintEventHandler(this.picEditedPreviousDay_Paint);
      // 
      // picEditedToday
      // 
      this.picEditedToday.Location = new System.Drawing.Point(130, 29);
      this.picEditedToday.Name = "picEditedToday";
      this.picEditedToday.Size = new System.Drawing.Size(658, 21);
      this.picEditedToday.TabIndex = 25;
      this.picEditedToday.TabStop = false;
      this.picEditedToday.Paint += new System.Windows.Forms.PaintEventHandler(this.picEditedToday_Paint);
      // 
      // lblEditedTotal
      // 
      this.lblEditedTotal.BackColor = System.Drawing.Color.Transparent;
      this.lblEditedTotal.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblEditedTotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblEditedTotal.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblEditedTotal.Location = new System.Drawing.Point(7, 76);
      this.lblEditedTotal.Name = "lblEditedTotal";
      this.lblEditedTotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblEditedTotal.Size = new System.Drawing.Size(117, 14);
      this.lblEditedTotal.TabIndex = 3;
      this.lblEditedTotal.Text = "Insgesamt:§10200§";
      this.lblEditedTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblEditedPreviousDay
      // 
      this.lblEditedPreviousDay.BackColor = System.Drawing.Color.Transparent;
      this.lblEditedPreviousDay.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblEditedPreviousDay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblEditedPreviousDay.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblEditedPreviousDay.Location = new System.Drawing.Point(7, 54);
      this.lblEditedPreviousDay.Name = "lblEditedPreviousDay";
      this.lblEditedPreviousDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblEditedPreviousDay.Size = new System.Drawing.Size(117, 14);
      this.lblEditedPreviousDay.TabIndex = 2;
      this.lblEditedPreviousDay.Text = "#";
      this.lblEditedPreviousDay.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblEditedToday
      // 
      this.lblEditedToday.BackColor = System.Drawing.Color.Transparent;
      this.lblEditedToday.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblEditedToday.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblEditedToday.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblEditedToday.Location = new System.Drawing.Point(7, 32);
      this.lblEditedToday.Name = "lblEditedToday";
      this.lblEditedToday.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblEditedToday.Size = new System.Drawing.Size(117, 14);
      this.lblEditedToday.TabIndex = 1;
      this.lblEditedToday.Text = "Heute:§10201§";
      this.lblEditedToday.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblEdited
      // 
      this.lblEdited.BackColor = System.Drawing.Color.Transparent;
      this.lblEdited.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblEdited.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblEdited.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblEdited.Location = new System.Drawing.Point(127, 9);
      this.lblEdited.Name = "lblEdited";
      this.lblEdited.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblEdited.Size = new System.Drawing.Size(661, 14);
      this.lblEdited.TabIndex = 0;
      this.lblEdited.Text = "V+einträge eingegeben oder bearbeitet:§10202§";
      // 
      // lblLinEdit
      // 
      this.lblLinEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLinEdit.BackColor = System.Drawing.SystemColors.WindowText;
      this.lblLinEdit.Location = new System.Drawing.Point(0, 99);
      this.lblLinEdit.Name = "lblLinEdit";
      this.lblLinEdit.Size = new System.Drawing.Size(790, 1);
      this.lblLinEdit.TabIndex = 1;
      // 
      // cmdContinueEdit
      // 
      this.cmdContinueEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdContinueEdit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this.cmdContinueEdit.Location = new System.Drawing.Point(670, 114);
      this.cmdContinueEdit.Name = "cmdContinueEdit";
      this.cmdContinueEdit.Size = new System.Drawing.Size(120, 26);
      this.cmdContinueEdit.TabIndex = 2;
      this.cmdContinueEdit.Text = "&Fortsetzen§10203§";
      this.cmdContinueEdit.UseVisualStyleBackColor = true;
      this.cmdContinueEdit.Click += new System.EventHandler(this.cmdContinueEdit_Click);
      // 
      // pnlUnit
      // 
      this.pnlUnit.BackColor = System.Drawing.SystemColors.Control;
      this.pnlUnit.Controls.Add(this.pnlUnit1);
      this.pnlUnit.Controls.Add(this.lblLinUnit);
      this.pnlUnit.Controls.Add(this.picUnitDelete);
      this.pnlUnit.Controls.Add(this.picUnitStats);
      this.pnlUnit.Controls.Add(this.picUnitPrint);
      this.pnlUnit.Controls.Add(this.picUnitEdit);
      this.pnlUnit.Controls.Add(this.cmdContinueUnit);
      this.pnlUnit.Location = new System.Drawing.Point(0, 204);
      this.pnlUnit.Name = "pnlUnit";
      this.pnlUnit.Size = new System.Drawing.Size(791, 156);
      this.pnlUnit.TabIndex = 2;
      this.pnlUnit.Visible = false;
      // 
      // pnlUnit1
      // 
      this.pnlUnit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlUnit1.Controls.Add(this.picExamUnit);
      this.pnlUnit1.Controls.Add(this.lblUnitExamProgress);
      this.pnlUnit1.Controls.Add(this.picGraphUnit);
      this.pnlUnit1.Location = new System.Drawing.Point(0, 0);
      this.pnlUnit1.Name = "pnlUnit1";
      this.pnlUnit1.Size = new System.Drawing.Size(791, 99);
      this.pnlUnit1.TabIndex = 0;
      // 
      // picExamUnit
      // 
      this.picExamUnit.BackColor = System.Drawing.SystemColors.Control;
      this.picExamUnit.Location = new System.Drawing.Point(130, 42);
      this.picExamUnit.Name = "picExamUnit";
      this.picExamUnit.Size = new System.Drawing.Size(427, 51);
      this.picExamUnit.TabIndex = 20;
      this.picExamUnit.TabStop = false;
      this.picExamUnit.Visible = false;
      this.picExamUnit.Paint += new System.Windows.Forms.PaintEventHandler(this.picExamUnit_Paint);
      // 
      // lblUnitExamProgress
      // 
      this.lblUnitExamProgress.AutoSize = true;
      this.lblUnitExamProgress.BackColor = System.Drawing.Color.Transparent;
      this.lblUnitExamProgress.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblUnitExamProgress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblUnitExamProgress.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblUnitExamProgress.Location = new System.Drawing.Point(127, 21);
      this.lblUnitExamProgress.Name = "lblUnitExamProgress";
      this.lblUnitExamProgress.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblUnitExamProgress.Size = new System.Drawing.Size(237, 14);
      this.lblUnitExamProgress.TabIndex = 0;
      this.lblUnitExamProgress.Text = "Fortschritt der unterbrochenen Lektion:§10204§";
      this.lblUnitExamProgress.Visible = false;
      // 
      // picGraphUnit
      // 
      this.picGraphUnit.BackColor = System.Drawing.SystemColors.Control;
      this.picGraphUnit.Location = new System.Drawing.Point(130, 9);
      this.picGraphUnit.Name = "picGraphUnit";
      this.picGraphUnit.Size = new System.Drawing.Size(427, 84);
      this.picGraphUnit.TabIndex = 18;
      this.picGraphUnit.TabStop = false;
      this.picGraphUnit.Visible = false;
      this.picGraphUnit.Paint += new System.Windows.Forms.PaintEventHandler(this.picGraphUnit_Paint);
      // 
      // lblLinUnit
      // 
      this.lblLinUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLinUnit.BackColor = System.Drawing.SystemColors.WindowText;
      this.lblLinUnit.Location = new System.Drawing.Point(0, 99);
      this.lblLinUnit.Name = "lblLinUnit";
      this.lblLinUnit.Size = new System.Drawing.Size(790, 1);
      this.lblLinUnit.TabIndex = 1;
      // 
      // cmdContinueUnit
      // 
      this.cmdContinueUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdContinueUnit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this.cmdContinueUnit.Location = new System.Drawing.Point(670, 114);
      this.cmdContinueUnit.Name = "cmdContinueUnit";
      this.cmdContinueUnit.Size = new System.Drawing.Size(120, 26);
      this.cmdContinueUnit.TabIndex = 2;
      this.cmdContinueUnit.Text = "&Fortsetzen§10205§";
      this.cmdContinueUnit.UseVisualStyleBackColor = true;
      this.cmdContinueUnit.Click += new System.EventHandler(this.cmdContinueUnit_Click);
      // 
      // picActivities
      // 
      this.picActivities.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.picActivities.Location = new System.Drawing.Point(0, 0);
      this.picActivities.Name = "picActivities";
      this.picActivities.Size = new System.Drawing.Size(791, 517);
      this.picActivities.TabIndex = 0;
      this.picActivities.TabStop = false;
      // 
      // lblAction
      // 
      this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblAction.BackColor = System.Drawing.Color.Transparent;
      this.lblAction.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
      this.lblAction.Location = new System.Drawing.Point(20, 28);
      this.lblAction.Name = "lblAction";
      this.lblAction.Size = new System.Drawing.Size(790, 24);
      this.lblAction.TabIndex = 0;
      this.lblAction.Text = "Wählen Sie eine Aktivität§10206§";
      this.lblAction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // lblLinAction
      // 
      this.lblLinAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLinAction.BackColor = System.Drawing.SystemColors.WindowText;
      this.lblLinAction.Location = new System.Drawing.Point(20, 60);
      this.lblLinAction.Name = "lblLinAction";
      this.lblLinAction.Size = new System.Drawing.Size(790, 1);
      this.lblLinAction.TabIndex = 1;
      // 
      // cmdNewActivity
      // 
      this.cmdNewActivity.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this.cmdNewActivity.Location = new System.Drawing.Point(629, 646);
      this.cmdNewActivity.Name = "cmdNewActivity";
      this.cmdNewActivity.Size = new System.Drawing.Size(183, 26);
      this.cmdNewActivity.TabIndex = 3;
      this.cmdNewActivity.Text = "+ &Neue Aktivität§10207§";
      this.cmdNewActivity.UseVisualStyleBackColor = true;
      this.cmdNewActivity.Click += new System.EventHandler(this.cmdNewActivity_Click);
      // 
      // pnlContent
      // 
      this.pnlContent.Controls.Add(this.pnlActivities);
      this.pnlContent.Controls.Add(this.lblNoActivities);
      this.pnlContent.Controls.Add(this.picHeader);
      this.pnlContent.Controls.Add(this.cmdNewActivity);
      this.pnlContent.Controls.Add(this.lblLinAction);
      this.pnlContent.Controls.Add(this.lblAction);
      this.pnlContent.Font = new System.Drawing.Font("Arial", 8.25F);
      this.pnlContent.Location = new System.Drawing.Point(5, 0);
      this.pnlContent.Name = "pnlContent";
      this.pnlContent.Size = new System.Drawing.Size(832, 691);
      this.pnlContent.TabIndex = 0;
      // 
      // lblNoActivities
      // 
      this.lblNoActivities.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblNoActivities.Font = new System.Drawing.Font("Arial", 12F);
      this.lblNoActivities.Location = new System.Drawing.Point(20, 120);
      this.lblNoActivities.Name = "lblNoActivities";
      this.lblNoActivities.Size = new System.Drawing.Size(790, 120);
      this.lblNoActivities.TabIndex = 6;
      this.lblNoActivities.Text = "#";
      this.lblNoActivities.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.lblNoActivities.Visible = false;
      // 
      // picHeader
      // 
      this.picHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.picHeader.Location = new System.Drawing.Point(20, 84);
      this.picHeader.Name = "picHeader";
      this.picHeader.Size = new System.Drawing.Size(791, 30);
      this.picHeader.TabIndex = 5;
      this.picHeader.TabStop = false;
      // 
      // wActivity
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.pnlContent);
      this.Name = "wActivity";
      this.Size = new System.Drawing.Size(840, 691);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form_Layout);
      ((System.ComponentModel.ISupportInitialize)(this.picTutDelete)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutStats)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutPrint)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditDelete)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditStats)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditPrint)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picUnitDelete)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picUnitStats)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picUnitPrint)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picUnitEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutPic)).EndInit();
      this.pnlActivities.ResumeLayout(false);
      this.pnlTut.ResumeLayout(false);
      this.pnlTut1.ResumeLayout(false);
      this.pnlTutProgress.ResumeLayout(false);
      this.pnlTutProgress.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picTutProgressTotal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTutProgressToday)).EndInit();
      this.pnlTutEnd.ResumeLayout(false);
      this.pnlTutEnd.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picGraphTut)).EndInit();
      this.pnlTutUnitSize.ResumeLayout(false);
      this.pnlTutUnitSize.PerformLayout();
      this.pnlTutUnitLeitner.ResumeLayout(false);
      this.pnlTutUnitLeitner.PerformLayout();
      this.pnlTutUnitProgress.ResumeLayout(false);
      this.pnlTutUnitProgress.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picGraphTutUnit)).EndInit();
      this.pnlTutPic.ResumeLayout(false);
      this.pnlEdit.ResumeLayout(false);
      this.pnlEdit1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.picEditedTotal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditedPreviousDay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEditedToday)).EndInit();
      this.pnlUnit.ResumeLayout(false);
      this.pnlUnit1.ResumeLayout(false);
      this.pnlUnit1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picExamUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picGraphUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picActivities)).EndInit();
      this.pnlContent.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.picHeader)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

  } //wActivity

} //namespace
