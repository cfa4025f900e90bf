/*
 * Lays out and updates the main frame window, handling both the V4To6 skin (side panels around
 * pnlClient) and the V7 skin (left column and top strip), and hosts the current child user control
 * in pnlClient. The panel setup methods (SetFrame, SetFrame7, SetFrame7Top) place pnlClient from
 * the panels they show, and layout events keep the symbol button groups sized to their panels.
 * Child views are shown with ShowUserControl, which stores mwChild and moves the child's menu
 * items into mnsMain; HideUserControl moves them back. The Child region forwards frame requests to
 * mwChild through casts to its interfaces.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Frame;
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.User;
using Vok.Core.UI;
using Vok.Core.Tutorial;
using Vok.Core.VF;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.Med.Pic;
using Vok.Core.Med.Pic;
using static Vok.Core.cForms;

namespace Vok.GUI.Win.Frame {
  partial class wFrame : Form, IwFrame {

    /// <summary>
    /// Centres frm on this frame while the frame is visible, otherwise on the primary screen's
    /// working area; it only sets the location through SetBoundsLocation, not the size.
    /// </summary>
    internal void ModalFormCentre(Form frm) {
      if (this != null && this.Visible)
        gF.SetBoundsLocation(frm, Left + gV.HalfFloor(Width - frm.Width), Top + gV.HalfFloor(Height - frm.Height));
      else
        gF.SetBoundsLocation(frm, gV.HalfFloor(Screen.PrimaryScreen.WorkingArea.Width - frm.Width), gV.HalfFloor(Screen.PrimaryScreen.WorkingArea.Height - frm.Height));
      }

    /// <summary>
    /// The rest of the form's bounds come from the parameters, so callers pass all four values even
    /// when only moving.
    /// </summary>
    internal void SecureMoveFrm(Form frm, int viL_Px, int viT_Px, int viW_Px, int viH_Px, Boolean vbInsideScreen) {

      // Moves and resizes the form on the screen.

      // If this fails, form is not moved and not resized.

      // If vbInsideScreen=true, it is made sure, that form is not moved outside of visible areas of screen.


      try {

        // A width or height at or below Pix(8) is treated as not given, and the form's current
        // size is used in its place.
        if (viW_Px <= cOS.Pix(8) || viH_Px <= cOS.Pix(8)) {
          viW_Px = frm.Width;
          viH_Px = frm.Height;
          viW_Px = frm.Width;
          viT_Px = frm.Top;
          }

        // The clamp area depends on the form's owner: an MDI child is kept within this frame's
        // client area, any other form within the primary screen bounds.
        if (vbInsideScreen) {

          if (frm.MdiParent != null) {
            // Any position inside the range passed to MinMaxInt, from Pix(8) minus the width up to
            // the client width minus Pix(8), keeps at least Pix(8) pixels of the form inside the
            // area.
            viL_Px = gV.MinMaxInt(viL_Px, cOS.Pix(8) - viW_Px, this.ClientWidth - cOS.Pix(8));
            viT_Px = gV.MinMaxInt(viT_Px, cOS.Pix(8) - viH_Px, this.ClientHeight - cOS.Pix(8));
            }
          else {
            viL_Px = gV.MinMaxInt(viL_Px, cOS.Pix(8) - viW_Px, Screen.PrimaryScreen.Bounds.Width - cOS.Pix(8));
            viT_Px = gV.MinMaxInt(viT_Px, cOS.Pix(8) - viH_Px, Screen.PrimaryScreen.Bounds.Height - cOS.Pix(8));
            }

          }
        // Only reached if nothing above threw; on an exception the catch reports it and frm keeps
        // its old bounds.
        frm.SetBounds(viL_Px, viT_Px, viW_Px, viH_Px);

        }
      catch (Exception ex) {
        gM.ErrorMsgDev(ex);
        }

      }

    /// <summary>
    /// Shows the picture named by the tutorial's TutPic in picTutPic, or hides picTutPic when there
    /// is none, then resizes picTask to fit the space left.
    /// </summary>
    public void ShowTutPic(cTutorial vTutorial) {
      try {
        // The old image is cleared first so that a hidden or failed picture never leaves a stale
        // image behind.
        picTutPic.Image = null;
        if (vTutorial == null) {
          picTutPic.Visible = false;
          return;
          }
        string sPicName = vTutorial.TutPic;
        if (String.IsNullOrEmpty(sPicName)) {
          picTutPic.Visible = false;
          return;
          }
        // A leading "$" marks a user's own picture: "$intro.png" becomes "intro.png" and is
        // resolved through TutOwnPicPth for the current user.
        if (gV.StrBeginsWithB(sPicName, "$"))
         {
          cPicCollWin.ShowPicFile(cTutor.TutOwnPicPth(gM.mInstallInfo, mSession.mUser, sPicName.Substring("$".Length)), picTutPic, mrecPicTutPicBounds);
         }
        else
        {
          // Any other name is looked up in the tutorial picture collection and drawn through the
          // user's merge temp path.
          cPicCollFile oPicFile = gM.mPicColls.mPicCollTut.PicFileOfName(sPicName);
          cPicCollWin.ShowPicFile(gM.mPicColls.mPicCollTut, oPicFile, mUI, mSession.mUser.MergeTempPth, picTutPic, mrecPicTutPicBounds);
         }
        picTutPic.Visible = true;
        // Sent to the back so controls overlapping the picture area stay on top of it.
        picTutPic.SendToBack();
        }
      catch { }
      // Runs after the try even when the picture failed, so picTask's height always follows
      // picTutPic.Visible.
      SetPicTaskHeight();
      }

    /// <summary>
    /// Computes the 4:3 tutorial picture rectangle at the bottom of pnlTrain and the two picTask
    /// heights that SetPicTaskHeight chooses between; it must run before those fields are read.
    /// </summary>
    private void TutPicGetBorders() {
      int wC7 = Math.Max(pnlTrain.Width - cOS.Pix(24), cOS.Pix(8));
      // Example with Pix leaving values unchanged: pnlTrain 424 wide gives wC7 = 400 and hC9 =
      // 300.
      int hC9 = Convert.ToInt32(wC7 * 0.75);
      // Continuing the example with pnlTrain 600 high: the rectangle is (12, 294, 400, 300),
      // ending 6 pixels above the panel's bottom.
      this.mrecPicTutPicBounds = new Rectangle(cOS.Pix(12), (pnlTrain.Height - cOS.Pix(6)) - hC9, wC7, hC9);

      // With picTask.Top = 50 this gives 600 - 6 - 50 = 544 without the picture, and 544 - 300 - 6
      // = 238 with it.
      this.miPicTaskHeightWithoutTutPic = (pnlTrain.Height - 6) - picTask.Top;
      this.miPicTaskHeightWithTutPic = (this.miPicTaskHeightWithoutTutPic - hC9) - 6;
      }

    internal void SetPicTaskHeight() {
      // Reads the heights stored by TutPicGetBorders, so it depends on that method having run
      // since pnlTrain last changed size.
      int i = picTutPic.Visible ? this.miPicTaskHeightWithTutPic : this.miPicTaskHeightWithoutTutPic;
      ((cTasksWin)mU.mTasks).SetHeight(i);

      }

    /// <summary>
    /// V7 layout: hides every V4To6 panel, shows the V7 left column and top strip as asked, and
    /// fits pnlClient into the remaining client area.
    /// </summary>
    public void SetFrame7(bool vbShowFrame7Left, bool vbShowFrame7Top, bool vbMayReduceFrame7Top = false, bool vbShowMenuStrip = true) {
      // Shows exactly the frames and controls that we need.
      // Moves frames and controls to where they belong.

      gM.AssertTrue(gM.Skin.V7);

      gF.SetCtrVisible(pnlFrameNW, false);
      gF.SetCtrVisible(pnlFrameN, false);
      gF.SetCtrVisible(pnlFrameNE, false);
      gF.SetCtrVisible(pnlFile, false);
      gF.SetCtrVisible(pnlTrain, false);
      gF.SetCtrVisible(pnlBottom, false);

      // The reduced flag is kept so the mouse handlers below can restore it after the top strip
      // was expanded on hover.
      mbPnlFrame7TopIsReduced = vbMayReduceFrame7Top;
      // Called before the visibility of pnlFrame7Left is set below, so the pnlFrame7Left.Visible
      // it reads is the value from before this call.
      SetFrame7Top(mbPnlFrame7TopIsReduced);

      gF.SetCtrVisible(pnlFrame7Left, vbShowFrame7Left);
      gF.SetCtrVisible(pnlFrame7Top, vbShowFrame7Top);
      gF.SetCtrVisible(pnlFrame7TopLeft, vbShowFrame7Left || vbShowFrame7Top);

      // pnlClient starts right of the left column when it is shown, otherwise at the left edge.
      int iLeft_Px = vbShowFrame7Left ? pnlFrame7Left.Right : cOS.Pix(0);

      int iTop_Px = 0;
      // Example: with the left column or top strip shown, pnlClient begins below the top strip;
      // with neither but a menu strip or reducible top, it begins where the top strip would start;
      // otherwise at 0.
      if (vbShowFrame7Left || vbShowFrame7Top)
        iTop_Px = pnlFrame7Top.Bottom;
      else if (vbMayReduceFrame7Top || vbShowMenuStrip)
        iTop_Px = pnlFrame7Top.Top;
      else
        iTop_Px = 0;

      // A reduced top strip is only Pix(15) high: beside the left column pnlClient then starts at
      // its top, without the left column below its bottom.
      if (vbShowFrame7Top && mbPnlFrame7TopIsReduced) {
        iTop_Px = vbShowFrame7Left ? pnlFrame7Top.Top : pnlFrame7Top.Bottom;
        }

      // Width and height are what remains of the client rectangle after the left and top offsets.
      pnlClient.SetBounds(iLeft_Px, iTop_Px, this.ClientRectangle.Width - iLeft_Px, this.ClientRectangle.Height - iTop_Px);
      }

    /// <summary>
    /// Hovering these controls always expands the top strip, whatever the stored reduced state is.
    /// </summary>
    private void ctrMISC_MouseEnter(System.Object sender, System.EventArgs e) {
      SetFrame7Top(false);
      }

    /// <summary>
    /// Leaving the toolbar, or entering the left column below, returns the top strip to the state
    /// stored by SetFrame7.
    /// </summary>
    private void tlsTop_MouseLeave(System.Object sender, System.EventArgs e) {
      SetFrame7Top(mbPnlFrame7TopIsReduced);

      }

    private void pnlFrame7Left_MouseEnter(System.Object sender, System.EventArgs e) {
      SetFrame7Top(mbPnlFrame7TopIsReduced);
      }

    /// <summary>
    /// The top-left corner only shrinks when the left column is hidden, because it sits above that
    /// column; the top strip itself follows vbReduced directly.
    /// </summary>
    private void SetFrame7Top(bool vbReduced) {
      bool bFinalReduced = vbReduced && !pnlFrame7Left.Visible;
      // Heights switch between Pix(15) and Pix(60); the logo and dark background only appear at
      // full height.
      pnlFrame7TopLeft.Height = bFinalReduced ? cOS.Pix(15) : cOS.Pix(60);

          
      picLogo7.Visible = !bFinalReduced;
      pnlFrame7TopLeft.BackColor = bFinalReduced ? cSkinWin.moCONTENT_BACK : cSkinWin.moDARK_GRAY_BACKGROUND;

      pnlFrame7Top.Height = vbReduced ? cOS.Pix(15) : cOS.Pix(60);
      tlsTop.BackColor = vbReduced ? cSkinWin.moCONTENT_BACK : cSkinWin.moLIGHT_GRAY_BACKGROUND;


      }

    /// <summary>
    /// V4To6 layout: hides the V7 panels, shows the file column and training column as asked, and
    /// aligns the three centre panels between them.
    /// </summary>
    public void SetFrame(bool vbShowPicFile, bool vbShowPicTrain) {
      // Shows exactly the frames and controls that we need.
      // Moves frames and controls to where they belong.

      gM.AssertTrue(gM.Skin.V4To6);

      gF.SetCtrVisible(pnlFrame7Left, false);
      gF.SetCtrVisible(pnlFrame7Top, false);
      gF.SetCtrVisible(pnlFrame7TopLeft, false);

      gF.SetCtrVisible(pnlFrameNW, vbShowPicFile);
      gF.SetCtrVisible(pnlFile, vbShowPicFile);
      gF.SetCtrVisible(pnlFrameSW, vbShowPicFile);
      gF.SetCtrVisible(pnlFrameNE, vbShowPicTrain);
      gF.SetCtrVisible(pnlTrain, vbShowPicTrain);
      gF.SetCtrVisible(pnlFrameSE, vbShowPicTrain);



      int iFirstColRight_Px = vbShowPicFile ? pnlFile.Right : cOS.Pix(0);
      // Starts from the training column's right edge, as corrected by CorrectLocation against the
      // client width, and subtracts the width of each side column that is shown.
      int iLastColRight_Px = cMonoProblemWin.CorrectLocation(pnlTrain.Right, this.ClientRectangle.Width);
      if (vbShowPicFile)
        iLastColRight_Px -= pnlFile.Width;
      if (vbShowPicTrain)
        iLastColRight_Px -= pnlTrain.Width;

      // The same two values go to pnlFrameN, pnlClient and pnlFrameS so the north, client and
      // south panels stay aligned in one column.
      gF.SetBoundsXAndWidth(pnlFrameN, iFirstColRight_Px, iLastColRight_Px);

      gF.SetBoundsXAndWidth(pnlClient, iFirstColRight_Px, iLastColRight_Px);

      gF.SetBoundsXAndWidth(pnlFrameS, iFirstColRight_Px, iLastColRight_Px);

      }

    /// <summary>
    /// Gives focus back to ActiveChildControl; without one, focus is taken from every control by
    /// clearing ActiveControl.
    /// </summary>
    public void ResetFocus() {
      if (ActiveChildControl != null)
        gF.SecureSetFocus(ActiveChildControl);
      else
        this.ActiveControl = null;
      }

    /// <summary>
    /// Returns a screen point for the login dialog, derived from pnlFrameS, pnlFile and picLogo;
    /// only valid for the V4To6 layout, as the assertion checks.
    /// </summary>
    internal Point LoginPosition() {
      int x, y;

      gM.AssertFalse(gM.Skin.V7);

      x = Left + gV.HalfFloor(Width - this.pnlFrameS.Width) + this.pnlFile.Width + cOS.Pix(32);

      y = this.Bottom - this.pnlFrameS.Height - this.pnlFile.Height + this.picLogo.Top - cOS.Pix(12);
      return new Point(x, y);

      }


    public bool MmuTutUnitEnabled
    {
      get {
        // True only when the unit menu is visible and the item itself is enabled; either being off
        // gives false.
        return mmuUnit.Visible && mmuTutUnit.Enabled;
        }
      }

    public bool MmuTutNewEnabled
    {
      get {
        return mmuUnit.Visible && mmuTutNew.Enabled;
        }
      }

    internal bool PnlClientIs(Control vctrControl) {
      return this.pnlClient == vctrControl;
      }



    public bool CmdInfoVisible {
      set {
        cmdInfo.Visible = value;
        }
      }

    /// <summary>
    /// vjIndex must be a valid index into mmuLoadLast; null is handled like "".
    /// </summary>
    public void MmuLoadLastShow(int vjIndex, string vsText) {

      // vsText = "" for "visible = false"

      if (string.IsNullOrEmpty(vsText)) {
        mmuLoadLast[vjIndex].Visible = false;
        return;
        }

      mmuLoadLast[vjIndex].Text = vsText;
      mmuLoadLast[vjIndex].Visible = true;
      }

    public void MmuSepLoadLastShow(bool vbVisible) {
      mmuSepLoadLast.Visible = vbVisible;
      }


    /// <summary>
    /// Redraws the controls of pnlBottom, but only when FramePicSouthProblem is set; otherwise
    /// nothing is invalidated.
    /// </summary>
    private void InvalidateCmdGen(Rectangle vrecInvalidatedArea) {
      if (!cMonoProblemWin.FramePicSouthProblem)
        return;


      foreach (Control oControl in this.pnlBottom.Controls) {

        // Wenn invalidated Area angegeben, wird nur dieses Control invalidiert, wenn das Control überlappt wird

        if (vrecInvalidatedArea != new Rectangle(0, 0, 0, 0))
          if (!oControl.Bounds.IntersectsWith(vrecInvalidatedArea))
            continue;

        // With an all-zero rectangle every control in pnlBottom reaches this line; with any other
        // rectangle, only those whose bounds intersect it.
        oControl.Invalidate();

        }

      }

    internal void DrawFileTocBackgroundImage(Graphics g, cTocStyles vTocStyles) {
      gF.DrawBackgroundImage(g, pnlFile, picFileDir, vTocStyles.moBackground);
      }

    internal void MmuInfoMusicShow(bool vbVisible) {
      mmuInfoMusic.Visible = vbVisible;
      }

    internal void LblStatusShow() {
      lblStatus.Visible = mmuSettingsStatus.Checked;
      }

    public bool TmrBlinkEnabled
    {
      set {
        tmrBlink.Enabled = value;
        }
      }


    /// <summary>
    /// Hosts a child view in pnlClient: the control is hidden, docked and sized before being added,
    /// so it first appears with its final layout at Show.
    /// </summary>
    internal void ShowUserControl(ContainerControl vw, nForm veForm, IuFrameChild vuChild, IwFrameChild vwChild) {

      vw.Visible = false;
      vw.Dock = DockStyle.Fill;
      vw.Size = pnlClient.Size;

      // mwChild is set before ShowUserControl2, so the Child region's methods reach the new child
      // from that point on.
      mwChild = vwChild;
      mU.ShowUserControl2(veForm, vuChild);

      pnlClient.Controls.Add(vw);
      vw.BringToFront();

      // The child's menu items are merged into the main menu; mmuChild must be empty here, as a
      // second merge before HideUserControl is reported as unexpected.
      MenuStrip oMnsChild = vwChild.MainMenuStrip;
      if (oMnsChild != null && oMnsChild.Items.Count > 0) {
        if (mmuChild != null && mmuChild.Length != 0)
          gM.UnexpectedCase("");
        // The items are copied into an array first, because adding a ToolStripItem to mnsMain
        // takes it out of the child's own Items collection and would shift the indices of a loop
        // over that collection.
        mmuChild = new ToolStripItem[oMnsChild.Items.Count];
        for (int j = 0; j <= mmuChild.Length - 1; j++) {
          mmuChild[j] = oMnsChild.Items[j];
          }
        // The anchor starts at 0 and grows by one per item, so child items A, B, C land at
        // positions 0, 1, 2, ahead of the frame's own menus and in their original order.
        int iAnchorIndex = 0;
        for (int j = 0; j <= mmuChild.Length - 1; j++) {
          if (iAnchorIndex < 0)
            mnsMain.Items.Add(mmuChild[j]);
          else {
            mnsMain.Items.Insert(iAnchorIndex, mmuChild[j]);
            iAnchorIndex += 1;
            }
          }
        }

      vw.Show();
      }

    /// <summary>
    /// Undoes the menu merge of ShowUserControl, then lets ShowUserControl2's counterpart finish
    /// hiding the child.
    /// </summary>
    internal void HideUserControl(nForm veForm) {


      MenuStrip oMnsChild = mwChild.MainMenuStrip;
      if (oMnsChild != null) {
        if (mmuChild != null) {
          for (int j = 0; j <= mmuChild.Length - 1; j++) {
            // Each item is taken off mnsMain before it goes back into the child's own MenuStrip:
            // under Mono, adding it there does not remove it from mnsMain.
            mnsMain.Items.Remove(mmuChild[j]);
            // Added in array order, so the child's own MenuStrip gets its items back in their
            // original order.
            oMnsChild.Items.Add(mmuChild[j]);
            }
          // Clearing mmuChild lets the next ShowUserControl merge without reporting an unexpected
          // case.
          mmuChild = null;
          }
        }

      mU.HideUserControl2();
      }


    #region  controlTest


    /// <summary>
    /// Walks the control tree recursively, adding the handler to every nested control, not just the
    /// direct children of vctr.
    /// </summary>
    private void AddControlTest(Control vctr) {

      // The controls inside vctr get a KeyDown handler for the control test.

      if (gV.Confirm(true))
        return;

      if (gV.Confirm(false)) {
        if (vctr.Controls == null)
          return;

        foreach (Control oCtrlF in vctr.Controls) {

          oCtrlF.KeyDown += new KeyEventHandler(Control_KeyDown);

          this.AddControlTest(oCtrlF);

          }
        }

      }



    private void Control_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
      // KeyDown recieved means: Key pressed down, release is the KeyUp event.

      if (gV.Confirm(false)) {
        DateTime dtNow = DateTime.Now;
        // Shows in the frame title the time of the key press, with the millisecond part formatted
        // by DataStrDigits to 3 digits, and the name of the control that received it.
        this.FrmText = dtNow.ToLongTimeString() + "." + gV.DataStrDigits(dtNow.Millisecond, 3, true) + ": " + ((Control)sender).Name + "_KeyDown";
        }
      }

    #endregion


    /// <summary>
    /// Decides which symbol buttons are shown, then lays all symbol groups out again for their
    /// panel sizes; it also runs on every relevant layout of pnlBottom.
    /// </summary>
    public void ShowCmdGen(bool vbHideBookAndCorrect) {

      if (!gM.mInstallInfo.mbIpaCharsSupported) {
        HideSymbol(cImageButtonUI.nType.FrameIpaQU);
        HideSymbol(cImageButtonUI.nType.FrameIpaAN);
        }

      if (vbHideBookAndCorrect) {
        HideSymbol(cImageButtonUI.nType.FrameBookmark);
        HideSymbol(cImageButtonUI.nType.FrameCorrect);
        }

      if (mSession.mUser != null) {
        // The program level is clamped to a state between 0 and 3 before it selects the user level
        // symbol's image state.
        mSymbolsRight.Symbol(cImageButtonUI.nType.FrameUserLevel).State = gV.MinMaxInt((int)mSession.mUser.meProgramLevel, 0, 3);
        if (gM.mAccess.UserLevelSymbolAndMenu)
          ShowSymbol(cImageButtonUI.nType.FrameUserLevel);
        }

      int iW = pnlBottom.Width;
      int iH = pnlBottom.Height;
      // The left, right and general groups all lay out in pnlBottom, the V7 group in the left
      // column, so each refresh gets its own panel size.
      mSymbolsLeft.Refresh(iW, iH);
      mSymbolsRight.Refresh(iW, iH);
      mSymbolsGen.Refresh(iW, iH);
      mSymbolsV7.Refresh(pnlFrame7Left.Width, pnlFrame7Left.Height);
      // Runs after the groups refresh, so the status is placed against the symbol positions just
      // computed.
      MoveStatus();

      mSession.ShowStatus();

      }

    #region  Help-Browser, Hilfe, Pic, Tooltips


    public void PicFileTocInvalidate() {
      picFileDir.Invalidate();
      }

    void HintTopicChanged() {
      mSession.W.WHint.TopicChanged();
      }

    void ShowHint() {
      mSession.W.ShowWHint(new uHint.cShowArgs());
      }

    private string PicFileTocGetToolTip() {
      return PicFileTocToolTip;
      }

    private void PicFileTocSetToolTip(string vsToolTip) {
      this.PicFileTocToolTip = vsToolTip;
      }

    /// <summary>
    /// Stored in ToolTip1 against picFileDir rather than in a field, so the getter reads back
    /// whatever was last set there.
    /// </summary>
    public string PicFileTocToolTip {
      get {
        return ToolTip1.GetToolTip(this.picFileDir);
        }
      set {
        ToolTip1.SetToolTip(this.picFileDir, value);
        }
      }

    private string PicTaskGetToolTip() {
      return PicTaskToolTip;
      }

    private void PicTaskSetToolTip(string vsToolTip) {
      this.PicTaskToolTip = vsToolTip;
      }


    internal string PicTaskToolTip {
      get {
        return ToolTip1.GetToolTip(this.picTask);
        }
      set {
        ToolTip1.SetToolTip(this.picTask, value);
        }
      }

    private string PicTaskNewContGetToolTip() {
      return PicTaskNewContToolTip;
      }

    private void PicTaskNewContSetToolTip(string vsToolTip) {
      this.PicTaskNewContToolTip = vsToolTip;
      }


    internal string PicTaskNewContToolTip {
      get {
        return ToolTip1.GetToolTip(this.picTaskNewCont);
        }
      set {
        ToolTip1.SetToolTip(this.picTaskNewCont, value);
        }
      }

    #endregion

    #region  MousePointerRecording
    internal void MousePointerRecording() {
      Cursor.Current = Cursors.PanEast;
      }
    #endregion

    #region  Hilfe-Fenster
    public void HelpShowGlossary(cUser vUser) {
      mSession.Help.ShowGlossary(vUser, this);
      }


    public void HelpShowTableOfContents(cUser vUser) {
      mSession.Help.ShowTableOfContents(vUser, this);
      }

    public void HelpShowCurTopic(cUser vUser) {
      mSession.Help.ShowCurTopic(vUser, this);
      }

    public void HelpShowIndex(cUser vUser) {
      mSession.Help.ShowIndex(vUser, this);
      }
    #endregion

    #region  Symbols
    /// <summary>
    /// Show, Hide and Symbol all route through SymbolsOf, so a symbol type always goes to the same
    /// group for the current skin.
    /// </summary>
    public void ShowSymbol(cImageButtonUI.nType veType, bool vbRefresh = false) {
      SymbolsOf(veType).Show(veType, vbRefresh);
      }

    public void HideSymbol(cImageButtonUI.nType veType, bool vbRefresh = false) {
      SymbolsOf(veType).Hide(veType, vbRefresh);
      }

    public cImageButtonUI Symbol(cImageButtonUI.nType veType) {
      return SymbolsOf(veType).Symbol(veType);
      }

    /// <summary>
    /// Under the V7 skin the first switch wins, so types listed in both switches use the V7 group:
    /// FrameBookmark goes to mSymbolsV7 under V7 and to mSymbolsRight otherwise.
    /// </summary>
    private cFrameSymbols SymbolsOf(cImageButtonUI.nType veType) {

      if (gM.Skin.V7) {
        switch (veType) {
          case cImageButtonUI.nType.FrameSettingsV7:
          case cImageButtonUI.nType.FrameBookmark:
          case cImageButtonUI.nType.FrameCorrect:
          case cImageButtonUI.nType.FrameTextQU:
          case cImageButtonUI.nType.FrameTextAN:
          case cImageButtonUI.nType.FrameIpaQU:
          case cImageButtonUI.nType.FrameIpaAN:
          case cImageButtonUI.nType.FramePrint:
          case cImageButtonUI.nType.FramePause:
          case cImageButtonUI.nType.FrameDict:
            return mSymbolsV7;
          }
        }

      switch (veType) {
        case cImageButtonUI.nType.TaskSettingsOn:
        case cImageButtonUI.nType.FrameSettingsV7:
        case cImageButtonUI.nType.FrameInfo:
        case cImageButtonUI.nType.FrameDict:
        case cImageButtonUI.nType.FrameCorrect:
        case cImageButtonUI.nType.FrameEdit:
        case cImageButtonUI.nType.TaskSettingsOff:
          return this.mSymbolsLeft;

        case cImageButtonUI.nType.FrameInput:
        case cImageButtonUI.nType.FrameBack:
        case cImageButtonUI.nType.FrameStat:
        case cImageButtonUI.nType.FrameTranslation:
        case cImageButtonUI.nType.FrameOK:
        case cImageButtonUI.nType.FrameCont:
        case cImageButtonUI.nType.FrameTextQU:
        case cImageButtonUI.nType.FrameSolve:
        case cImageButtonUI.nType.FrameTipp:
        case cImageButtonUI.nType.FrameTipps:
        case cImageButtonUI.nType.FrameTextAN:
        case cImageButtonUI.nType.FrameTrazFullScreen:
        case cImageButtonUI.nType.FrameIpaQU:
        case cImageButtonUI.nType.FrameIpaAN:
        case cImageButtonUI.nType.FramePrint:
        case cImageButtonUI.nType.FramePause:
        case cImageButtonUI.nType.FrameUpload:
        case cImageButtonUI.nType.FrameRefresh:
          return this.mSymbolsGen;

        case cImageButtonUI.nType.CorrectType:
        case cImageButtonUI.nType.FrameBookmark:
        case cImageButtonUI.nType.FrameFullScreen:
        case cImageButtonUI.nType.FrameUserLevel:
          return this.mSymbolsRight;

        default:
          // Unknown types are reported and then served by mSymbolsGen, so callers never receive
          // null.
          gM.UnexpectedCase("");
          return this.mSymbolsGen; // So cannot be empty
        }

      }
    #endregion

    #region  Sprache, Wortschatz
    public string TsbUserText {
      set {
        tsbUser.Text = value;
        // Clearing the tooltip keeps the button from showing text other than the new user name.
        tsbUser.ToolTipText = "";
        }
      }

    private void tsmChangeUser_Click(object sender, System.EventArgs e) {
      mU.MmuChangeUser();
      }

    private void tsmUserSettings_Click(object sender, EventArgs e) {
      mU.MmuUserSettings();
      }

    private void tsmUserInfo_Click(object sender, EventArgs e) {
      mU.MmuUserInfo();
      }

    private void tsbUser_ButtonClick(System.Object sender, System.EventArgs e) {
      tsbUser.ShowDropDown();
      }

    /// <summary>
    /// Fills the V7 top strip from the current activity; an empty user, file or training type hides
    /// the matching button.
    /// </summary>
    private void ShowStatusV7(string vsTitle, string vsUser = "", cLanguage vLanguage = null, string vsFile = "", string vsFileDescription = "", string vsTrainType = "", bool vbTutUnit = false) {

      // Title
      tslTitle.Text = vsTitle;
      // The title text is set but the label is hidden, so the language separator below depends
      // only on whether a language is given.
      tslTitle.Visible = false;

      // User
      tsbUser.Text = vsUser;
      tsbUser.Visible = gV.StrHasContent(vsUser);

      // Language
      bool bCanBack = mU.CanUserJumpToActivity || vLanguage != null;
      // The back button appears when the user may jump to another activity or a language is shown.
      tsbBack.Visible = bCanBack;
      tssLang.Visible = bCanBack && (tslTitle.Visible || vLanguage != null);

      string sLangTitle = vLanguage == null? "": vLanguage.Caption;

      if (vLanguage != null) {
        Image vImgLang = null;

        if (vLanguage.IsoLang != null) {
          // A language without an ISO code or without a matching flag gets no image, and the
          // button then falls back to showing its caption as text.
          cTocFlag oFlag = cToc.mFlags.Flag(vLanguage.IsoLang);
          if (oFlag != null)
            vImgLang = oFlag.mimgImage;
          }

        tsbLang.Image = vImgLang;
        tsbLang.Text = sLangTitle;

        string sLangTip = sLangTitle;

        if (this.mU.CanUserJumpToLanguageSelection)
          sLangTip += "\r\n" + mUI.Res(10150, "(Klick = andere Sprache auswählen und neue Aktivität starten)");

        tsbLang.ToolTipText = sLangTip;

        tsbLang.DisplayStyle = vImgLang == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
        }

      // Enabled and Visible are set even without a language, so a previous language button is
      // hidden and never left clickable.
      tsbLang.Enabled = mU.CanUserJumpToLanguageSelection;
      tsbLang.Visible = vLanguage != null;


      // File
      bool bShowFile = gV.StrHasContent(vsFile);
      tsbFile.Text = vsFile;
      tsbFile.Enabled = mU.CanUserJumpToVFSelection;
      if (bShowFile && mU.CanUserJumpToVFSelection) {
        // The hint line is only added when a file is shown and may be changed; Tx receives the
        // language caption for the ~1 placeholder.
        vsFileDescription += "\r\n" + gV.Tx(mUI.Res(10151, "(Klick = anderen ~1-Wortschatz auswählen und neue Aktivität starten)"), sLangTitle);
        }
      tsbFile.ToolTipText = vsFileDescription;
      tsbFile.Visible = bShowFile;

      // Training Type
      bool bShowTrainType = gV.StrHasContent(vsTrainType);
      tsbTrainType.Text = vsTrainType;
      tsbTrainType.Visible = bShowTrainType;
      if (bShowTrainType) {
        // The activity icon tells tutorial units apart from other units.
        tsbTrainType.Image = vbTutUnit ? Properties.Resources.V7_Activity_TypeTut : Properties.Resources.V7_Activity_TypeUnit;
        string sToolTip = gV.Tx(mUI.Res(10152, "Trainingsform '~1'"), vsTrainType);
        if (mU.CanUserJumpToTrainTypeSelection)
          sToolTip += "\r\n" + mUI.Res(10153, "(Klick = andere Trainingsform auswählen)");
        tsbTrainType.ToolTipText = sToolTip;
        }

      }

    private void picLogo7_Click(object sender, EventArgs e) {
      if (mU.CanUserJumpToActivity)
        mU.PicLogoClick();
      }

    private void tsbBack_Click(object sender, EventArgs e) {
      mU.ActionButton(cFrame.nAction.Back);
      }

    private void tsbLang_Click(object sender, EventArgs e) {
      mU.TsbLang();
      }

    private void tsbFile_Click(object sender, EventArgs e) {
      mU.TsbFile();
      }

    private void tsbTrainType_ButtonClick(object sender, EventArgs e) {
      mU.TsbTrainType();
      }
    #endregion

    #region  Other V7

    private void tsmSaveAndExit_Click(object sender, EventArgs e) {
      mU.MmuExit();
      }

    private void picNavSettings_Click(object sender, EventArgs e) {
      }
    #endregion

    #region  OnLayout

    /// <summary>
    /// Skips layouts before initialisation and layouts that don't affect pnlBottom; exceptions from
    /// the redraw are swallowed so a layout pass never fails.
    /// </summary>
    private void pnlBottom_Layout(object sender, LayoutEventArgs e) {
      if (!(mbInitializeDone && gF.LayoutAffectsControl(e, pnlBottom)))
        return;

      try {
        ShowCmdGen(false);
        }
      catch { }
      }

    private void pnlFrame7Left_Layout(System.Object sender, System.Windows.Forms.LayoutEventArgs e) {
      // mSymbolsV7 may still be null during early layouts, so that is checked along with
      // initialisation.
      if (!mbInitializeDone || mSymbolsV7 == null)
        return;

      try {
        mSymbolsV7.Refresh(pnlFrame7Left.Width, pnlFrame7Left.Height);
        }
      catch { }
      }
    #endregion

    #region  From wTitle
    public void RefreshWTitle() {
      mSession.W.WTitle.ShowControls();
      }
    #endregion

    #region  ctrStatus
    #region  UnitStat
    public cUnitStat UnitStatV7 {
      get {
        return mUnitStatV7;
        }
      }
    #endregion
    #endregion



    /// <summary>
    /// Only starts the timer; ExitProgram runs on its tick, after the current call and its event
    /// handler have returned.
    /// </summary>
    public void Exit() {
      // Schließt das Programm.
      tmrExit.Enabled = true;
      }

    private void tmrExit_Tick(System.Object sender, System.EventArgs e) {
      gM.ExitProgram();
      }

    #region  Child
    public void ShowWFullVersion() {
      mSession.W.WFullVersion.Show(mU.WFullVersionShowArgs());
      }

    /// <summary>
    /// Only children implementing IwFrameChildHideable can be hidden; any other child is reported
    /// as unexpected and stays shown.
    /// </summary>
    public void HideChild() {
      if (mwChild is IwFrameChildHideable)
        ((IwFrameChildHideable)mwChild).HideUserControl();
      else
        gM.UnexpectedCase("");
      }

    public void CancelChild(bool vbEndProgram = false) {
      mwChild.Cancel(vbEndProgram);
      }

    /// <summary>
    /// Returns false, after reporting it, when the child is not a choice form.
    /// </summary>
    public bool MakeSelection(bool vbSelectAllIfEmpty, bool vbShowErrorIfEmpty) {
      if (mwChild is IwFrameChildChoice)
        return ((IwFrameChildChoice)mwChild).MakeSelection(vbSelectAllIfEmpty, vbShowErrorIfEmpty);
      else {
        gM.UnexpectedCase("");
        return false;
        }
      }

    public void ProgramLevelChanged() {
      if (mwChild is IwFrameChildChoice)
        ((IwFrameChildChoice)mwChild).ProgramLevelChanged();
      else
        gM.UnexpectedCase("");
      }


    public void ActivateWTutUnit() {
      if (mwChild is IwFrameChildChoiceTut)
        ((IwFrameChildChoiceTut)mwChild).ActivateForm(mSession.Act, true);
      else
        gM.UnexpectedCase("");
      }

    public void InvalidateFileTocPic() {
      // Under V4To6 the table of contents is picFileDir on the frame; under V7 it lives in the
      // filter child, and only while that child is shown.
      if (gM.Skin.V4To6)
        PicFileTocInvalidate(); // picFileDir
      else if (gM.Skin.V7 && mU.ChildForm == nForm.FilterV7)
        ((IwFrameChildFilterV7)mwChild).InvalidateDirToc();
      }

    public void RefreshDirToc() {
      if (gM.Skin.V7 && mU.ChildForm == nForm.FilterV7)
        ((IwFrameChildFilterV7)mwChild).RefreshDirToc();
      }

    /// <summary>
    /// An already open filter child is told the menu step changed; otherwise the filter view is
    /// shown anew.
    /// </summary>
    public void ShowOrRefreshFilterV7() {
      if (mU.ChildForm == nForm.FilterV7)
        ((IwFrameChildFilterV7)mwChild).MenuStepChanged();
      else
        mSession.W.WFilterV7.Show(mU.WFilterV7ShowArgs());
      }

    public void TrainResultsChanged() {
      // Unlike the methods above, a missing or other kind of child is ignored here without a
      // report.
      if (mwChild != null && mwChild is IwFrameChildChoice)
        ((IwFrameChildChoice)mwChild).TrainResultsChanged();
      }

    public bool SymbolClicked(cFrame.nGen veGen) {
      // Returns false, after reporting it, unless the current child is a training form.
      if (!(mwChild is IwFrameChildTrain)) {
        gM.UnexpectedCase("");
        return false;
        }
      return ((IwFrameChildTrain)mwChild).SymbolClicked(veGen);
      }

    /// <summary>
    /// Requires mwChild to implement IwFrameChildTrainOrEdit; the cast throws otherwise.
    /// </summary>
    public void CancelAndContinue(cFrameAction vNextAction) {
      ((IwFrameChildTrainOrEdit)mwChild).CancelAndContinue(vNextAction);
      }

    /// <summary>
    /// Requires mwChild to implement IwFrameChildTrain; the cast throws otherwise.
    /// </summary>
    public void PauseTimers() {
      ((IwFrameChildTrain)mwChild).PauseTimers();
      }

    #endregion

    }

}
