/*
 * Draws a sortable, scrollable activity list in WinForms on two picture boxes: a header strip with
 * column titles and sort triangles, and a canvas with one row per activity, split into columns.
 * Column geometry comes from the canvas width on each layout. Refresh stacks the rows into
 * vertical offsets, sizes the scroll bar and reports the total height. Paint then draws the rows
 * shifted by the scroll value, and a detail panel for the selected activity's type is placed just
 * under its row. Mouse handlers share the hover fields set by GetMousePos and repaint only when
 * these change. Clicks sort the list or open and close rows, and keys move the selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static Vok.Core.VF.cToc;
using static Vok.Core.gM;
using static Vok.Core.UI.cSkin;
using static Vok.Core.User.cActivitiesUI;
using static Vok.Core.User.cActivityUI;
using Vok.Core;
using Vok.Core.Tutorial;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.Core.VF;
using Vok.GUI.Win.Properties;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.User {
  /// <summary>
  /// The base list holds the rows that CreateActivityUI builds, so every cast of a row to
  /// cActivityWin in this class relies on that override.
  /// </summary>
  internal class cActivitiesWin:cActivitiesUI {

    /// <summary>
    /// Called by Refresh with the sum of the TotalHeight of all activities.
    /// </summary>
    internal delegate void ActivitiesTotalHeightChanged(int viTotalHeight_px);

    /// <summary>
    /// One horizontal slice of the canvas, in pixels from the canvas's left edge; fixed once built,
    /// because CreateColumns replaces the whole list instead of editing it.
    /// </summary>
    private class cColumn {
      internal nColumn Type {get;private set;}
      internal int Left      {get;private set;}
      internal int Width     {get;private set;}
      internal cColumn(nColumn veColumn,int viLeft_px,int viWidth_px) {
        Type=veColumn;
        Left=viLeft_px;
        Width=viWidth_px;
      }/*New*/
      /// <summary>
      /// Hit tests treat Right as inside the column. With a zero gap, Right is also the next
      /// column's Left, and the earlier column in the list wins.
      /// </summary>
      internal int Right {
        get {return (Left+Width);}
      }/*Right*/
    }/*cColumn*/

    /// <summary>
    /// Runs once before first use. With the mark column switched off, CreateColumns never adds
    /// nColumn.Mark, so ColumnOfType(nColumn.Mark) returns null.
    /// </summary>
    static cActivitiesWin() { // Static constructor, fill static fields
      mbUSE_MARK_COLUMN=false;
      //
     moCANVAS_BACK       =cSkinWin.moCONTENT_BACK           ;
     moCELL_BACK         =cSkinWin.moLIGHT_GRAY_BACKGROUND  ;
     moCELL_BACK_SELECTED=cSkinWin.moMEDIUM2_GRAY_BACKGROUND;
     moCELL_BACK_MOUSE_OVER
                         =cSkinWin.moMEDIUM_GRAY_BACKGROUND;
     moCELL_BACK_DUE     =moHIGHLIGHT_MEDIUM_BACKGROUND;
     moCELL_BACK_OVERDUE =moHIGHLIGHT_BACKGROUND       ;
     moMARK_BACK         =cSkinWin.moGRAY_TEXT           ;
      //
     moTEXT_WHITE        =cSkinWin.moWHITE_TEXT          ;
     moTEXT              =cSkinWin.moGRAY_TEXT           ;
     moHEADER_TEXT       =cSkinWin.moGRAY_TEXT           ;
     moHEADER_TEXT_MOUSE_MOVE
                         =cSkinWin.moGRAY_TEXT_MOUSE_OVER;
      //
      mfntNORMAL          =gV.NewSecureFont ("Arial",9f,FontStyle.Regular);
      mfntHIGHLIGHT       =gV.NewSecureFont ("Arial",9f,FontStyle.Bold   );
      //
      AssertTrue(mfntNORMAL.Size==mfntHIGHLIGHT.Size); // Minor feature: same maximum height
      //
      mTextRenderer=new cTextRenderer();
    }/*sctor*/
    /// <summary>
    /// Besides adding the Mark column, this switch picks the hover look: when it is false, a
    /// hovered row's cells get moCELL_BACK_MOUSE_OVER instead of a mark.
    /// </summary>
    private static bool mbUSE_MARK_COLUMN;
    //
    private static Color moCANVAS_BACK        ;
    private static Color moCELL_BACK          ;
    private static Color moCELL_BACK_SELECTED ;
    private static Color moCELL_BACK_MOUSE_OVER ;
    private static Color moCELL_BACK_DUE      ;
    private static Color moCELL_BACK_OVERDUE  ;
    private static Color moMARK_BACK          ;
    //
    private static Color moTEXT_WHITE         ;
    private static Color moTEXT               ;
    private static Color moHEADER_TEXT        ;
    private static Color moHEADER_TEXT_MOUSE_MOVE;
    //
    private static Font mfntNORMAL             ;
    private static Font mfntHIGHLIGHT          ;
    //
    private static cTextRenderer mTextRenderer;
    //
    private const int miIMAGE_BUTTON_GAP_X_px=8;
    /// <summary>
    /// Left inset for left-aligned text, used by the header, the canvas, AlignButtons and
    /// AlignControl alike, so all of them line up. Unlike the column widths, it is not passed
    /// through cOS.Pix.
    /// </summary>
    private const int miTEXT_INSET_X_px      =20;
    //
    private Panel        mpnlActivities;
    private PictureBox   mpicHeader;
    private PictureBox   mpicCanvas;
    private VScrollBar   mvscScroll;
    private Panel        mpnlTut;
    private Button       mcmdContinueTut;
    private Panel        mpnlUnit;
    private Button       mcmdContinueUnit;
    private Panel        mpnlEdit;
    private Button       mcmdContinueEdit;
    private ToolTip      mToolTip;
    private cControlsV7Win mControlsV7;
    //
    private nColumn      meMouseOverColumn;
    private cActivityWin mMouseOverActivity;
    private bool         mbMouseOverHeader;
    /// <summary>
    /// Sum of all activity heights from the last Refresh; it is also the scroll bar's Maximum.
    /// </summary>
    private int          miTotalHeight_px;
    /// <summary>
    /// Set while Refresh changes scroll bar properties, so that ValueChanged events raised
    /// meanwhile do not reach ShowPanel and the repaint.
    /// </summary>
    private bool         mbChangingVsc;
    private ActivitiesTotalHeightChanged mdelActivitiesTotalHeightChanged;
    //
    private List<cColumn> mColumns=new List<cColumn>();
    //
    internal cActivitiesWin(
      Panel               vpnlActivities
    , PictureBox          vpicHeader
    , PictureBox          vpicCanvas
    , VScrollBar          vvscScroll
    , Panel               vpnlTut
    , Button              vcmdContinueTut
    , Panel               vpnlUnit
    , Button              vcmdContinueUnit
    , Panel               vpnlEdit
    , Button              vcmdContinueEdit
    , ToolTip             vToolTip
    , cControlsV7Win      vControlsV7
    , SelectedActivityChanged vdelActivityChanged
    , ActivitiesTotalHeightChanged vdelActivitiesTotalHeightChanged)
      : base(vdelActivityChanged) {
      //
      mpnlActivities=vpnlActivities;
      mpicHeader=vpicHeader;
      mpicCanvas=vpicCanvas;
      mvscScroll=vvscScroll;
      //
      mpnlTut=vpnlTut;
      mcmdContinueTut=vcmdContinueTut;
      //
      mpnlUnit=vpnlUnit;
      mcmdContinueUnit=vcmdContinueUnit;
      //
      mpnlEdit=vpnlEdit;
      mcmdContinueEdit=vcmdContinueEdit;
      //
      mToolTip=vToolTip;
      //
      mControlsV7=vControlsV7;
      // Builds columns right away from the current width, so AlignButtons and AlignControl work
      // before the first Layout event.
      CreateColumns(mpicCanvas.ClientRectangle.Width);
      //
      mpicHeader.Paint       +=new PaintEventHandler     (mpicHeader_Paint);
      mpicHeader.MouseMove   +=new MouseEventHandler     (mpicHeader_MouseMove);
      mpicHeader.MouseDown   +=new MouseEventHandler     (mpicHeader_MouseDown);
      mpicHeader.MouseLeave  +=new EventHandler          (mpicHeader_MouseLeave);
      //
      mpicCanvas.Paint       +=new PaintEventHandler     (mpicCanvas_Paint);
      mpicCanvas.MouseMove   +=new MouseEventHandler     (mpicCanvas_MouseMove);
      mpicCanvas.MouseDown   +=new MouseEventHandler     (mpicCanvas_MouseDown);
      mpicCanvas.MouseLeave  +=new EventHandler          (mpicCanvas_MouseLeave);
      mpicCanvas.Layout      +=new LayoutEventHandler    (mpicCanvas_Layout);
      mvscScroll.ValueChanged+=new EventHandler          (mvscScroll_ValueChanged);
      //
      mdelActivitiesTotalHeightChanged=vdelActivitiesTotalHeightChanged;
      //
      ResetMouseOver();
      //
    }/*New*/
    /// <summary>
    /// Fixed columns get set widths, and the rest is split 75/25 between FileAndTopic and
    /// TrainType. At a scale where cOS.Pix returns its argument, width 800 gives fixed 285, gaps
    /// 4*2=8, rest 507, so FileAndTopic is 380 and TrainType 126. Lefts come out as 0, 62, 164,
    /// 546, 613 and 739, ending at 799; truncation loses one pixel.
    /// </summary>
    private void CreateColumns(int viClientWidth_px) {
      int jCOL0_WIDTH_px =cOS.Pix(05);
      int jCOL1_WIDTH_px =cOS.Pix(60);
      int jCOL2_WIDTH_px =cOS.Pix(100);
      float dblCOL3_SHARE=0.75f;
      int jCOL4_WIDTH_px =cOS.Pix(65);
      float dblCOL5_SHARE=0.25f;
      int jCOL6_WIDTH_px =cOS.Pix(60);
      //
      int jCOL0_GAP_px  =cOS.Pix(1);
      int jCOLX_GAP_px  =cOS.Pix(2);
      //
      int jWIDTH_px     =viClientWidth_px;
      //
      int jTOTAL_FIXED_WIDTH_px=
          (mbUSE_MARK_COLUMN?jCOL0_WIDTH_px:0)
        +                    jCOL1_WIDTH_px
        +                    jCOL2_WIDTH_px
        +                    jCOL4_WIDTH_px
        +                    jCOL6_WIDTH_px
        ;
      int jTOTAL_GAP_px=
          (mbUSE_MARK_COLUMN?jCOL0_GAP_px:0)
        +4*jCOLX_GAP_px
        ;
      // Clamped at zero, so a very narrow canvas gives zero-width flexible columns, and the fixed
      // ones run past the right edge.
      int jCOL3_PLUS_COL5_WIDTH_px=
        Math.Max(
          jWIDTH_px
          -jTOTAL_FIXED_WIDTH_px
          -jTOTAL_GAP_px
        ,0);
      //
      mColumns.Clear();
      int jLeft_px=0;
      if (mbUSE_MARK_COLUMN)
        jLeft_px=AddColumn(jLeft_px,nColumn.Mark        ,jCOL0_WIDTH_px                                                         ,jCOL0_GAP_px);
      jLeft_px=    AddColumn(jLeft_px,nColumn.Folder    ,jCOL1_WIDTH_px                                                         ,jCOLX_GAP_px);
      jLeft_px=    AddColumn(jLeft_px,nColumn.Date ,jCOL2_WIDTH_px                                                         ,jCOLX_GAP_px);
      jLeft_px=    AddColumn(jLeft_px,nColumn.FileAndTopic        ,(int)(jCOL3_PLUS_COL5_WIDTH_px*dblCOL3_SHARE)                           ,jCOLX_GAP_px);
      jLeft_px=    AddColumn(jLeft_px,nColumn.Type        ,jCOL4_WIDTH_px                                                         ,jCOLX_GAP_px);
      // TrainType and Progress have no gap, so their backgrounds touch.
      jLeft_px=    AddColumn(jLeft_px,nColumn.TrainType        ,(int)(jCOL3_PLUS_COL5_WIDTH_px*dblCOL5_SHARE)                           ,                0);
      jLeft_px=    AddColumn(jLeft_px,nColumn.Progress    ,jCOL6_WIDTH_px                                                         ,           0         );
    }/*CreateColumns*/
    /// <summary>
    /// Returns the Left of the next column, so the calls can be chained.
    /// </summary>
    private int AddColumn(int viLeft_px,nColumn veColumn,int viWidth_px,int viGap_px) {
      mColumns.Add(new cColumn(veColumn,viLeft_px,viWidth_px));
      return viLeft_px+viWidth_px+viGap_px;
    }/*AddColumn*/
    /// <summary>
    /// Called by the base class for each activity it wraps.
    /// </summary>
    protected override cActivityUI CreateActivityUI(cActivity vActivity) {
      return new cActivityWin(this,vActivity);
    }/*CreateActivityUI*/
    /// <summary>
    /// Typed view of the base selection; null when nothing is selected.
    /// </summary>
    private cActivityWin CurActivity {get {
      if (mCurActivity!=null)
        return (cActivityWin)mCurActivity;
      else
        return null;
    }}/*CurActivity*/
    /// <summary>
    /// Returns null for an index out of range instead of throwing.
    /// </summary>
    private cActivityWin Activity(int vjActivity) {
      if (vjActivity>=0 && vjActivity<Count)
        return (cActivityWin)this[vjActivity];
      else
        return null;
    }/*Activity*/
    /// <summary>
    /// A user scroll moves the detail panel along with its row and repaints the rows.
    /// </summary>
    private void mvscScroll_ValueChanged(object sender,EventArgs e) {
      if (mbChangingVsc)
        return;
      //
      ShowPanel();
      InvalidateCanvas();
    }/*mvscScroll_ValueChanged*/
    /// <summary>
    /// A width change rebuilds the columns and stretches the three detail panels to the canvas
    /// width. Refresh(-1) then recomputes heights and the scroll bar without forcing any row into
    /// view.
    /// </summary>
    private void mpicCanvas_Layout(object sender,LayoutEventArgs e) {
      int jCLIENT_WIDTH_px=mpicCanvas.ClientRectangle.Width;
      //
      CreateColumns(jCLIENT_WIDTH_px);
      //
      mpnlTut .Width=jCLIENT_WIDTH_px;
      mpnlUnit.Width=jCLIENT_WIDTH_px;
      mpnlEdit.Width=jCLIENT_WIDTH_px;
      //
      if (IsInitialized)
        Refresh(-1);            
    }/*mpicCanvas_Layout*/
    /// <summary>
    /// When the list is empty, only the background is drawn.
    /// </summary>
    private void mpicHeader_Paint(object sender,PaintEventArgs e) {
      if (!IsInitialized)
        return;
      //
      int jGAP_X_px=cOS.Pix(6);
      //
      int jHEIGHT_px=mpicHeader.ClientRectangle.Height;
      Graphics gr=e.Graphics;
      //
      gr.Clear(moCANVAS_BACK);
      if (Count==0)
        return;
      //
      foreach (cColumn c in mColumns) {
        string sTEXT=ColumnHeaderText(c.Type);
        if (!string.IsNullOrEmpty(sTEXT)) {
          bool bMOUSE_OVER     =mbMouseOverHeader && (c.Type==meMouseOverColumn);
          // The up triangle appears only for the sort column in ascending order. Every other
          // column, including one sorted descending, shows the down triangle, and the _H images
          // are used under the mouse.
          bool bSORT           =(c.Type==meSort) && mbAscending            ;
          Image imgTRIANGLE=bMOUSE_OVER
                           ?(bSORT?Resources.V7_SortUp_H:Resources.V7_SortDown_H)
                           :(bSORT?Resources.V7_SortUp_N:Resources.V7_SortDown_N);
          int jTRIANGLE_WIDTH_px=imgTRIANGLE.Width+jGAP_X_px;
          Color col          =bMOUSE_OVER
                             ?moHEADER_TEXT_MOUSE_MOVE
                             :moHEADER_TEXT                ;
          //
          mTextRenderer.Font = ((c.Type==meSort)?mfntHIGHLIGHT:mfntNORMAL);
          mTextRenderer.Text = sTEXT;
          //
          bool bTextLeftAligned=(TextAlign(c.Type)==HorizontalAlignment.Left);
          // Centered titles center text, gap and triangle together. Example: column 100, text 40,
          // triangle 10 plus gap 6 gives a left of (100-40-16)/2 = 22 within the column.
          int  jLeft_px =c.Left+(bTextLeftAligned
            ?miTEXT_INSET_X_px
            :(c.Width-mTextRenderer.Width()-jTRIANGLE_WIDTH_px)/2         );
          int  jTop_px  =(jHEIGHT_px-mTextRenderer.FontHeight)/2          ;
          mTextRenderer.DrawText(gr,jLeft_px,jTop_px,col);
          //
          jLeft_px=jLeft_px+mTextRenderer.Width()+jGAP_X_px;
          jTop_px=(jHEIGHT_px-imgTRIANGLE.Height)/2;
          
          gr.DrawImage(imgTRIANGLE,jLeft_px,jTop_px);
        }/*if sTEXT*/
      }/*for c*/
    }/*mpicHeader_Paint*/
    /// <summary>
    /// Paints only the entry strip of each row; the detail area under the selected row is covered
    /// by the detail panel control that ShowPanel places there.
    /// </summary>
    private void mpicCanvas_Paint(object sender,PaintEventArgs e) {
      if (!IsInitialized)
        return;
      //
      int jHEIGHT_px=mpicCanvas.ClientRectangle.Height;
      Graphics gr=e.Graphics;
      //
      gr.Clear(moCANVAS_BACK);
      int jScroll_px=mvscScroll.Value;
      for (int j=0;j<Count;j++) {
        cActivityWin a=Activity(j);
        // Top, Left, Right and Bottom are all independent of scrolling. Don't use Rectangle
        int jTOP_px=a.Top-jScroll_px;
        // A row is drawn if any part of its entry strip falls within the view. Example: scroll
        // 100, Top 80, EntryHeight 30 gives 110 >= 100, so it is drawn at y=-20 and clipped.
        if (a.Top+a.EntryHeight>=jScroll_px && a.Top-jScroll_px<=jHEIGHT_px) {
          foreach (cColumn c in mColumns) {
            nColumn nc=c.Type;
            Color colBACK;
            // The background is chosen in this order: Mark column, Progress (except for Edit
            // activities) colored by the fraction done, Date for priority above Normal, selected
            // row, then hover or plain.
            if (nc==nColumn.Mark)
              colBACK=(a==mMouseOverActivity)?moMARK_BACK:moCANVAS_BACK;
            else if (nc==nColumn.Progress && a.Type!=cActivity.nType.Edit)
              colBACK=ProgressColor(a.Progress_100/100.0);
            else if (nc==nColumn.Date && a.Priority>cActivity.nPriority.Normal)
              colBACK=(a.Priority==cActivity.nPriority.Overdue)?moCELL_BACK_OVERDUE:moCELL_BACK_DUE;
            else if (a==mCurActivity)
              colBACK=moCELL_BACK_SELECTED;
            else if (mbUSE_MARK_COLUMN)
              colBACK=moCELL_BACK;
            else
              colBACK=(a==mMouseOverActivity)?moCELL_BACK_MOUSE_OVER:moCELL_BACK;
            // A new brush for every cell is disposed right away, so no GDI handle is kept across
            // paints.
            SolidBrush br=new SolidBrush(colBACK);
            gr.FillRectangle(br,c.Left,jTOP_px,c.Width,a.EntryHeight);
            br.Dispose();
            //
            if (nc==nColumn.Folder) {
              a.SetToolTip(nc,a.Text(nc,mUI));
              //
              cTocFlag fl=mFlags.Flag(a.FolderIso)??mFlags.Flag(Vok.Core.Lang.cIsoLang.Undetermined);
              Image imgIMAGE=(fl==null)?null:fl.mimgImage;
              if (imgIMAGE!=null) {
                gr.DrawImage(imgIMAGE,c.Left+(c.Width-imgIMAGE.Width)/2,jTOP_px+(a.EntryHeight-imgIMAGE.Height)/2);
                continue;
              }
            }/*if nColumn.Folder*/
            else if (nc==nColumn.Type) {
              a.SetToolTip(nc,a.Text(nc,mUI));
              //
              Image imgIMAGE=ImageOfActivityType(a.Type);
              if (imgIMAGE!=null) {
                gr.DrawImage(imgIMAGE,c.Left+(c.Width-imgIMAGE.Width)/2,jTOP_px+(a.EntryHeight-imgIMAGE.Height)/2);
                continue;
              }
            }/*if nColumn.Type*/
            //
            string sTEXT=a.Text(nc,mUI);
            // Empty lines are dropped; a null or empty text clears the cell's tooltip and draws
            // nothing.
            string[] vsTEXT=sTEXT?.Split(msCR1_ARRAY,StringSplitOptions.RemoveEmptyEntries);
            const int jGAP6_WIDTH_px=miTEXT_INSET_X_px;
            if (vsTEXT==null || vsTEXT.Length==0)
              a.SetToolTip(nc,"");
            else {
              // Only FileAndTopic keeps its pieces on one line, side by side; every other column
              // stacks its lines vertically.
              bool bSEPARATE_LINES=(nc!=nColumn.FileAndTopic);
              // From the second piece on, each is prefixed with " - " when gV.StrHasContent
              // accepts the previous separator, so the pieces drawn side by side read as one
              // joined line.
              if (!bSEPARATE_LINES) {
                string sPREV_TEXT="";
                for (int j6=0;j6<vsTEXT.Length;j6++) {
                  string sLINE_TEXT=vsTEXT[j6];
                  if (!string.IsNullOrEmpty(sLINE_TEXT)) {
                    if (gV.StrHasContent(sPREV_TEXT))
                      vsTEXT[j6]=sPREV_TEXT+sLINE_TEXT;
                    sPREV_TEXT=" - ";
                  }
                }/*for j6*/
              }/*if bSEPARATE_LINES*/
              // Text from the first '@' on, '@' included, is moved into a separate entry. Example:
              // ["word@topic"] becomes ["word","@topic"], and ["a@b"," - c"] becomes ["a","@b -
              // c"]. An '@' at position 0 leaves an empty first entry, which the drawing loop
              // skips.
              if (nc==nColumn.FileAndTopic && vsTEXT.Length!=0) {
                // LineBreak on '@'
                int jAT_POS=vsTEXT[0].IndexOf("@",StringComparison.Ordinal);
                if (jAT_POS>=0) {
                  if (vsTEXT.Length==1) {
                    vsTEXT=new[] {vsTEXT[0].Remove(jAT_POS),vsTEXT[0].Substring(jAT_POS)};
                  } else {
                    vsTEXT[1]=vsTEXT[0].Substring(jAT_POS)+vsTEXT[1];
                    vsTEXT[0]=vsTEXT[0].Remove(jAT_POS);
                  }/*if ...Length...*/
                }/*if jAT_POS*/
              }/*if nColumn.FileAndTopic*/
              // Each cell starts in bold. For FileAndTopic and TrainType, every entry after the
              // first switches to the normal font, so in FileAndTopic the part before '@' stays
              // bold and the rest is normal.
              mTextRenderer.Font=mfntHIGHLIGHT;
              int jCELL_LINE_HEIGHT        =mTextRenderer.FontHeight                                ;
              // Used for vertical centering. Example: EntryHeight 40, line height 15, two stacked
              // lines gives an offset of (40-30)/2 = 5.
              int jCELL_TOTAL_TEXT_HEIGHT  =(bSEPARATE_LINES?vsTEXT.Length:1)*jCELL_LINE_HEIGHT    ;
              bool bTextLeftAligned=(TextAlign(nc)==HorizontalAlignment.Left)                        ;
              int  jTEXT_WIDTH             =bTextLeftAligned
                ?c.Width-miTEXT_INSET_X_px
                :c.Width;
              int  jTOP_px2                =jTOP_px+(a.EntryHeight-jCELL_TOTAL_TEXT_HEIGHT)/2;
              //
              string sTOOLTIP="";
              int jLeft_px=0;
              foreach (string sLINE_TEXT in vsTEXT) {
                if (!string.IsNullOrEmpty(sLINE_TEXT)) {
                  mTextRenderer.Text                      =sLINE_TEXT                                        ;
                  // CutText fits the line into the width left after earlier pieces and appends
                  // "..." when it cuts. Only cut lines go into the tooltip, joined by " - ".
                  bool bTOOLTIP_NEEDED                    =mTextRenderer.CutText(jTEXT_WIDTH-jLeft_px,"...");
                  if (bTOOLTIP_NEEDED)
                    sTOOLTIP                              =string.IsNullOrEmpty(sTOOLTIP)?sLINE_TEXT:sTOOLTIP+" - "+sLINE_TEXT;
                  // Centered text is centered on its width after cutting. Left-aligned text starts
                  // at the inset, plus the widths of the pieces drawn before it on the same line.
                  int  jCELL_CONTENT_LEFT                 =c.Left
                                                            +(bTextLeftAligned?jGAP6_WIDTH_px:(c.Width-mTextRenderer.Width())/2)
                                                            +jLeft_px;
                  // White text is used on the colored progress background.
                  Color colTEXT=(nc==nColumn.Progress)?moTEXT_WHITE:moTEXT;
                  mTextRenderer.DrawText(gr,jCELL_CONTENT_LEFT,jTOP_px2,colTEXT);
                  //
                  if (bSEPARATE_LINES)
                    jTOP_px2            +=mTextRenderer.FontHeight;
                  else
                    jLeft_px            +=mTextRenderer.Width()  ;
                  //
                  if (nc==nColumn.FileAndTopic)
                    mTextRenderer.Font   =mfntNORMAL   ;
                  else if (nc==nColumn.TrainType)
                    mTextRenderer.Font   =mfntNORMAL;
                }/*if sLINE_TEXT*/
              }/*for sLINE_TEXT*/
              // The Date tooltip is always the date details, whether or not the text was cut.
              if (nc==nColumn.Date)
                sTOOLTIP=a.DateInfo(mUI);
              a.SetToolTip(nc,sTOOLTIP);
            }/*if vsTEXT ... else*/
          }/*for c*/
        }/*if a visible*/
      }/*for a*/
    }/*mpicCanvas_Paint*/
    /// <summary>
    /// Only FileAndTopic is left-aligned. Header painting, cell painting and button alignment all
    /// ask here, so a change moves all of them together.
    /// </summary>
    private HorizontalAlignment TextAlign(nColumn veColumn) {
      if (veColumn==nColumn.FileAndTopic)
        return HorizontalAlignment.Left;
      else
        return HorizontalAlignment.Center;
    }/*TextAlign*/
    private Image ImageOfActivityType(cActivity.nType veType) {
      switch(veType) {
      case cActivity.nType.Tutorial:
        return Resources.V7_Activity_TypeTutMedium;
      case cActivity.nType.Unit:
        return Resources.V7_Activity_TypeUnitMedium;
      case cActivity.nType.Edit:
        return Resources.V7_Activity_TypeEditMedium;
      default:
        UnexpectedCase();
        return null;
      }/*caes*/
    }/*ImageOfActivityType*/
    /// <summary>
    /// Sorts by the clicked column, with the direction left to the sort's default. If a row was
    /// selected, the first row after sorting is opened; otherwise null is passed.
    /// </summary>
    private void mpicHeader_MouseDown(object sender,MouseEventArgs e) {
      GetMousePos(e.X,e.Y,vbInHeader:true);
      if (meMouseOverColumn!=nColumn.None) {
        Sort(meMouseOverColumn,gV.nTriState.UseDefault);
        OpenActivity(mCurActivity==null?null:this[0]);
      }/*if  meMouseOverColumn*/
    }/*mpicHeader_MouseDown*/
    /// <summary>
    /// The hit test includes the detail area, so a click anywhere in a row's height toggles that
    /// row.
    /// </summary>
    private void mpicCanvas_MouseDown(object sender,MouseEventArgs e) {
      GetMousePos(e.X,e.Y);
      if (mMouseOverActivity!=null)
        OpenOrCloseActivity(mMouseOverActivity);
    }/*mpicCanvas_MouseDown*/
    private void mpicHeader_MouseMove(object sender,MouseEventArgs e) {
      PicHeaderMouseMoveOrLeave(e.X,e.Y);
    }/*mpicHeader_MouseMove*/
    private void mpicHeader_MouseLeave(object sender,EventArgs e) {
      PicHeaderMouseMoveOrLeave();
    }/*mpicHeader_MouseLeave*/
    /// <summary>
    /// Repaints the header only when the hover state actually changed, not on every mouse move.
    /// </summary>
    private void PicHeaderMouseMoveOrLeave(int vjX=-1,int vjY=-1) {
      if (!GetMousePos(vjX,vjY,vbInHeader:true))
        return;
      //
      InvalidateHeader();
    }/*PicHeaderMouseMoveOrLeave*/
    private void mpicCanvas_MouseMove(object sender,MouseEventArgs e) {
      PicCanvasMouseMoveOrLeave(e.X,e.Y);
    }/*mpicCanvas_MouseMove*/
    private void mpicCanvas_MouseLeave(object sender,EventArgs e) {
      PicCanvasMouseMoveOrLeave();
    }/*mpicCanvas_MouseLeave*/
    /// <summary>
    /// The tooltip comes from what the last canvas paint stored for that activity and column.
    /// </summary>
    private void PicCanvasMouseMoveOrLeave(int vjX=-1,int vjY=-1) {
      if (!GetMousePos(vjX,vjY))
        return;
      //
      string sTOOLTIP=(mMouseOverActivity==null)?"":mMouseOverActivity.GetToolTip(meMouseOverColumn);
      mToolTip.SetToolTip(mpicCanvas,sTOOLTIP);
      InvalidateCanvas();
    }/*PicCanvasMouseMoveOrLeave*/
    /// <summary>
    /// An X of -1 means the mouse has left. In the header no activity is ever hovered. The column
    /// is resolved from X even over empty canvas. Returns true when any of the three hover fields
    /// changed.
    /// </summary>
    private bool GetMousePos(int vjX=-1,int vjY=-1,bool vbInHeader=false) {
      bool          bMouseOverHeader      =mbMouseOverHeader;
      cActivityWin            ActOfData   =mMouseOverActivity;
      nColumn                 nColAct     =meMouseOverColumn;
      mbMouseOverHeader=vbInHeader;
      mMouseOverActivity=vbInHeader||vjX<0?null:ActivityOfMousePos(vjX,vjY);
      meMouseOverColumn=vjX<0?nColumn.None:ColumnOfMousePos(vjX,vjY);
      return (mbMouseOverHeader!=bMouseOverHeader
        || mMouseOverActivity!=ActOfData
        || meMouseOverColumn!=nColAct);
    }/*GetMousePos*/
    private bool ResetMouseOver() {
      return GetMousePos();
    }/*ResetMouseOver*/
    private void InvalidateHeader() {
      if (mpicHeader!=null)
        mpicHeader.Invalidate();
    }/*InvalidateHeader*/
    private void InvalidateCanvas() {
      if (mpicCanvas!=null)
        mpicCanvas.Invalidate();
    }/*InvalidateCanvas*/
    /// <summary>
    /// Stacks the rows: with TotalHeights of 30, 30 and 150, the Tops become 0, 30 and 60 and the
    /// total is 210. Then sizes the scroll bar and scrolls the requested row into view.
    /// </summary>
    protected override void Refresh(int vjShowActivity=-1) {
      mtLastRefreshed=cTutorial.Now;
      //
      int jTotalHeight_px=0;
      for (int j=0;j<Count;j++) {
        cActivityWin a=(cActivityWin)this[j];
        a.Top = jTotalHeight_px;
        jTotalHeight_px+=a.TotalHeight;
      }/*for j*/
      //
      miTotalHeight_px=jTotalHeight_px;
      if (mdelActivitiesTotalHeightChanged!=null)
        mdelActivitiesTotalHeightChanged(miTotalHeight_px);
      //
      int jHeight_px=Math.Max(mpicCanvas.ClientRectangle.Height,cOS.Pix(1));
      bool bScroll=miTotalHeight_px>jHeight_px;
      // Setting Maximum, LargeChange or Value can raise ValueChanged; the flag makes the handler
      // ignore these events until the panel has been placed.
      mbChangingVsc=true;
      mvscScroll.Minimum=0;
      mvscScroll.Maximum=miTotalHeight_px;
      mvscScroll.LargeChange=jHeight_px;
      mvscScroll.Visible=bScroll;
      if (bScroll) {
        int jNewScroll_px=mvscScroll.Value;
        // With an empty list this gives -1, and no row is scrolled into view.
        vjShowActivity=Math.Min(vjShowActivity,Count-1);
        if (vjShowActivity>=0) {
          cActivityWin vA=(cActivityWin)this[vjShowActivity];
          int jActTop_px   =vA.Top;
          int jActBottom_px=vA.Bottom;
          // First makes the bottom visible, then makes the top visible, which overrides it.
          // Example: view 100, Top 60, Bottom 210, scroll 0 gives max(0,110)=110, then
          // min(110,60)=60.
          jNewScroll_px=Math.Max(jNewScroll_px,jActBottom_px-jHeight_px);
          jNewScroll_px=Math.Min(jNewScroll_px,jActTop_px);
        }/*iff vjShowActivity>=0*/
        // A WinForms scroll bar's highest reachable Value is Maximum-LargeChange+1, which matches
        // this upper clamp.
        jNewScroll_px=Math.Min(jNewScroll_px,miTotalHeight_px-jHeight_px+1);
        jNewScroll_px=Math.Max(jNewScroll_px,0);
        mvscScroll.Value=jNewScroll_px;
      } else
        mvscScroll.Value=0;
      //
      ShowPanel();
      mbChangingVsc=false;
      //
      InvalidateHeader();
      InvalidateCanvas();
    }/*Refresh*/
    protected override void FocusPnlActivities() {
      gF.SecureSetFocus(mpnlActivities);
    }/*FocusPnlActivities*/
    /// <summary>
    /// With no selection all three panels are hidden. Otherwise only the panel for the selected
    /// type is moved just below its entry strip, in view coordinates, and shown, and its continue
    /// button is set as the full button and focused.
    /// </summary>
    private void ShowPanel() {
      cActivityWin aCUR=CurActivity;
      if (aCUR==null) {
        mpnlTut   .Visible=false;
        mpnlUnit  .Visible=false;
        mpnlEdit.Visible=false;
      } else {
        cActivity.nType nType=aCUR.Type;
        PanelOfType(nType).Top=aCUR.Top+aCUR.EntryHeight-mvscScroll.Value;
        gF.SetCtrVisible(mpnlTut  , nType==cActivity.nType.Tutorial      );
        gF.SetCtrVisible(mpnlUnit , nType==cActivity.nType.Unit          );
        gF.SetCtrVisible(mpnlEdit , nType==cActivity.nType.Edit     );
        mControlsV7.SetFullButton(ButtonOfType(nType));
        gF.SecureSetFocus(ButtonOfType(nType));
      }/*if aACT...else*/
    }/*ShowPanel*/
    private Panel PanelOfType(cActivity.nType veType) {
      switch(veType) {
      case cActivity.nType.Tutorial:
        return    mpnlTut;
      case cActivity.nType.Unit:
        return   mpnlUnit;
      case cActivity.nType.Edit:
        return mpnlEdit;
      default:
        UnexpectedCase();
        return null;
      }/*switch*/
    }/*PanelOfType*/
    private Button ButtonOfType(cActivity.nType veType) {
      switch(veType) {
      case cActivity.nType.Tutorial:
        return    mcmdContinueTut;
      case cActivity.nType.Unit:
        return   mcmdContinueUnit;
      case cActivity.nType.Edit:
        return mcmdContinueEdit;
      default:
        UnexpectedCase();
        return null;
      }/*switch*/
    }/*ButtonOfType*/
    /// <summary>
    /// Gives the height of the detail panel for a type, or 0 after UnexpectedCase for any other
    /// type.
    /// </summary>
    internal int DetailsHeight(cActivity.nType veType) {
      switch(veType) {
      case cActivity.nType.Tutorial:
        return    mpnlTut.Height;
      case cActivity.nType.Unit:
        return   mpnlUnit.Height;
      case cActivity.nType.Edit:
        return mpnlEdit.Height;
      default:
        UnexpectedCase();
        return 0;
      }/*switch*/
    }/*DetailsHeight*/
    // === MouseOver-Functions =========
    internal cActivityWin ActivityOfMousePos(int vjX,int vjY,bool vbIncludeDetails=true) {
      if (mvscScroll==null)
        return null;
      vjY+=mvscScroll.Value;
      for (int j=0;j<Count;j++) {
        cActivityWin a=Activity(j);
        int jEND=(vbIncludeDetails?a.Bottom:a.Top+a.EntryHeight);
        if (vjY>=a.Top && vjY<=jEND)
          return a;
      }/*for j*/
      //
      return null;
    }/*ActivityOfMousePos*/
    /// <summary>
    /// X uses inclusive bounds; gaps fall through to None. With the 800-pixel layout, x=61 lies in
    /// the gap after Folder and gives None.
    /// </summary>
    internal nColumn ColumnOfMousePos(int vjX,int vjY) {
      foreach (cColumn c in mColumns) {
        if (vjX>=c.Left && vjX<=c.Right)
          return c.Type;
      }/*for c*/
      return nColumn.None;
    }/*ColumnOfMousePos*/
    /// <summary>
    /// Returns null for a column not in the current layout, such as Mark while the mark column is
    /// off.
    /// </summary>
    private cColumn ColumnOfType(nColumn veColumn) {
      foreach (cColumn c in mColumns) {
        if (c.Type==veColumn)
          return c;
      }/*for c*/
      return null;
    }/*ColumnOfType*/
    /// <summary>
    /// Lays out the visible buttons left to right with an 8-pixel gap, spanning columns min..max.
    /// Only Left is set. Example: span 546..799 with buttons 60 and 80 gives a total of 148, a
    /// start of 546+(253-148)/2=598, and the second button at 666.
    /// </summary>
    internal void AlignButtons(
      nColumn veColumnMin
     ,nColumn veColumnMax
     ,Control vctrButton1 ,bool vbButton1Visible
     ,Control vctrButton2=null,bool vbButton2Visible=false
     ,Control vctrButton3=null,bool vbButton3Visible=false
    ) {
      cColumn colAct1=ColumnOfType(veColumnMin);
      cColumn colAct2=ColumnOfType(veColumnMax);
      if (colAct1==null || colAct2==null) {
        UnexpectedCase();
        return;
      }/*if colAct12*/
      //
      const int jGAP_px=8;
      List<Control> vButtons=new List<Control>();
      //
      if (vbButton1Visible) vButtons.Add(vctrButton1);
      if (vbButton2Visible) vButtons.Add(vctrButton2);
      if (vbButton3Visible) vButtons.Add(vctrButton3);
      //
      if (vButtons.Count==0)
        return;
      //
      int jTotalWidth_px=(vButtons.Count-1)*jGAP_px;
      //
      foreach (Control ctrButton in vButtons)
        jTotalWidth_px+=ctrButton.Width;
      //
      int jMin2Left_px=Math.Min(colAct1.Left,colAct2.Left);
      int jMax2Right_px=Math.Max(colAct1.Right,colAct2.Right)
        ;
      // Only veColumnMin's alignment decides between starting at the text inset and centering in
      // the span.
      if (TextAlign(veColumnMin)==HorizontalAlignment.Left)
        jMin2Left_px+=miTEXT_INSET_X_px;
      else
        jMin2Left_px+=(jMax2Right_px-jMin2Left_px-jTotalWidth_px)/2;
      //
      foreach (Control ctrButton in vButtons) {
        ctrButton.Left=jMin2Left_px;
        jMin2Left_px+=ctrButton.Width+jGAP_px;
      }/*for ctrButton*/
    }/*AlignButtons*/
    /// <summary>
    /// Stretches the control from the span's left, plus the inset if asked and veColumnMin is
    /// left-aligned, to the span's right, so the inset also shortens the width.
    /// </summary>
    internal void AlignControl(nColumn veColumnMin,nColumn veColumnMax,Control vctr,bool vbUseTextInset=false) {
      cColumn colAct1=ColumnOfType(veColumnMin);
      cColumn colAct2=ColumnOfType(veColumnMax);
      if (colAct1==null || colAct2==null) {
        UnexpectedCase();
        return;
      }/*if colX2*/
      //
      int jMin2Left_px=Math.Min(colAct1.Left ,colAct2.Left ); if (vbUseTextInset && (TextAlign(veColumnMin)==HorizontalAlignment.Left)) jMin2Left_px+=miTEXT_INSET_X_px;
      int jMax2Right_px=Math.Max(colAct1.Right,colAct2.Right)
        ;
      // A Label is shifted left by its margin so that its text starts where the column's text
      // does.
      vctr.Left=jMin2Left_px-((vctr is Label)?vctr.Margin.Left:0);
      vctr.Width=jMax2Right_px-jMin2Left_px;
    }/*AlignControl*/
    //
    internal void KeyDown(KeyEventArgs e) {
      if (e.KeyCode==Keys.Home) {
        e.Handled=true;
        MoveToActivity(nMove.First);
      } else if (e.KeyCode==Keys.Prior || (e.Control && e.KeyCode==Keys.Up)) {
        e.Handled=true;
        MoveToActivity(nMove.Previous);
      } else if (e.KeyCode==Keys.Next || (e.Control && e.KeyCode==Keys.Down)) {
        e.Handled=true;
        MoveToActivity(nMove.Next);
      } else if (e.KeyCode==Keys.End) {
        e.Handled=true;
        MoveToActivity(nMove.Last);
      }/*if Keys.Home*/
    }/*KeyDown*/
  }/*cActivitiesWin*/
}/*namespace Vok.GUI.Win.User*/
