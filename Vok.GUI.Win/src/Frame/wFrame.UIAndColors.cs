/*
 * Applies localized texts, colors, task-panel entries and menu visibility to the main frame, and
 * routes size changes through the auto-scaling helpers. UIChanged rebuilds the task groups and
 * relabels menus from the session's current UI resources. ColorsChanged pushes the session colors
 * into the frame's controls. SetUserInterfaceLang2 and RefreshColors first refresh the dependent
 * forms and then the frame itself. LevelChanged maps the permission flags in mSession.mShow to
 * menu visibility, then hides parent menus and separators that no longer have visible items. The
 * Activated and Shown handlers use mbJustLoaded and mbActivatedCompleted to decide focus on the
 * first activation, and end the program once usage time has expired.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Vok.GUI.Win.Frame
{
  internal partial class wFrame : System.Windows.Forms.Form, Vok.Core.Frame.IwFrame
  {
    #region Größe einstellen (im Hinblick auf AutoScaling)

    /// <summary>
    /// Hides Form.Size, so the auto-scale step runs only when the property is set through a wFrame
    /// reference; a set through a Form or Control reference goes straight to the base setter.
    /// </summary>
    new public Size Size
    {
      get => base.Size;
      set
      {
        // Runs before base.Size is assigned, so the base setter applies the size under whatever
        // mode the helper chose; mbInitializeDone lets the helper's behavior depend on whether
        // initialization has finished.
        cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, Vok.Core.cForms.nForm.Frame, false);
        base.Size = value;
      }
    }

    /// <summary>
    /// Same pattern as Size, but for the client area, through its own helper.
    /// </summary>
    new public Size ClientSize
    {
      get => base.ClientSize;
      set
      {
        cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, Vok.Core.cForms.nForm.Frame, false);
        base.ClientSize = value;
      }
    }

    /// <summary>
    /// Client width left for content after visible side panels are taken away. Hidden panels are
    /// not subtracted, so hiding one widens the area. Example for the older skins: a width of 1000
    /// with pnlTrain visible at 200 and pnlFile hidden gives 800, minus Pix(0).
    /// </summary>
    private int ClientWidth
    {
      get
      {
        var l = ClientRectangle.Width;
        // The V7 skin has a single left panel; the older skins have separate training and file
        // panels on either side.
        if (Vok.Core.gM.Skin.V7)
        {
          if (pnlFrame7Left.Visible) { l -= pnlFrame7Left.Width; }
        }
        else
        {
          if (pnlTrain.Visible) { l -= pnlTrain.Width; }
          if (pnlFile.Visible) { l -= pnlFile.Width; }
        }
        return l - Vok.Core.cOS.Pix(0); //läßt einen kleinen Zwischenraum offen
      }
    }

    /// <summary>
    /// Height counterpart of ClientWidth. Example for the older skins: a height of 700 with mnsMain
    /// at 24 and pnlFrameS at 30, both visible, gives 646, minus Pix(0).
    /// </summary>
    private int ClientHeight
    {
      get
      {
        var l = ClientRectangle.Height;
        if (Vok.Core.gM.Skin.V7)
        {
          if (pnlFrame7Top.Visible) { l -= pnlFrame7Top.Height; }
        }
        else
        {
          if (mnsMain.Visible) { l -= mnsMain.Height; }
          if (pnlFrameS.Visible) { l -= pnlFrameS.Height; }
        }
        return l - Vok.Core.cOS.Pix(0); //läßt einen kleinen Zwischenraum offen
      }
    }

    #endregion

    /// <summary>
    /// Rebuilds every resource-based text on the frame for veMode. It is called again on a language
    /// switch with RefreshFromTag, so each step must be repeatable.
    /// </summary>
    public void UIChanged(Vok.Core.cUI.nResolveMode veMode)
    {
      // Must come first: every Res and NameOfTrainType call below reads the freshly taken mUI.
      mUI = mSession.mUI;
      // The parameterless UIChanged2 runs before the frame is relabeled; the overload taking
      // veMode runs at the end.
      mU.UIChanged2();

      #region Grid-Menüs (PicTask)

      // A new task grid replaces the previous one on every call, so the groups below are always
      // built from scratch. It draws into picTask with the vscTask scrollbar and sits on the right
      // side of pnlTrain.
      mU.mTasks = new cTasksWin(Vok.Core.Frame.cTasks.nType.Frame, picTask, vscTask, pnlTrain, cTasksWin.nSide.Right, PicTaskGetToolTip, PicTaskSetToolTip);

      Vok.Core.Frame.cTaskGroup lGroup;

      // Groups appear in the order they are created: Learn, Train, Play, TakeAway. Each label
      // comes from mUI.Res by number, with the German text passed alongside.
      lGroup = mU.mTasks.NewGroup(Vok.Core.Frame.cTaskGroup.nTypeFrame.Learn, mUI.Res(1675, "Lernen"));
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.View, Vok.Core.gM.nTT.View, mUI.NameOfTrainType(Vok.Core.gM.nTT.View), new cTaskMenuItemWin(mmuUnitStartView));
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Super, Vok.Core.gM.nTT.Super, mUI.NameOfTrainType(Vok.Core.gM.nTT.Super), new cTaskMenuItemWin(mmuUnitStartSuper));

      lGroup = mU.mTasks.NewGroup(Vok.Core.Frame.cTaskGroup.nTypeFrame.Train, mUI.Res(1674, "Üben"));
      // Only the Train entry passes nLearnMode.None and 0 explicitly; the other entries rely on
      // the overload's remaining parameters.
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Train, Vok.Core.gM.nTT.Train, mUI.NameOfTrainType(Vok.Core.gM.nTT.Train), new cTaskMenuItemWin(mmuUnitStartTrain), Vok.Core.gM.nLearnMode.None, 0);
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Connect, Vok.Core.gM.nTT.Connect, mUI.NameOfTrainType(Vok.Core.gM.nTT.Connect), new cTaskMenuItemWin(mmuUnitStartConnect));
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Dictation, Vok.Core.gM.nTT.Dictation, mUI.NameOfTrainType(Vok.Core.gM.nTT.Dictation), new cTaskMenuItemWin(mmuUnitStartDictation));
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.MChoice, Vok.Core.gM.nTT.MChoice, mUI.NameOfTrainType(Vok.Core.gM.nTT.MChoice), new cTaskMenuItemWin(mmuUnitStartMChoice));
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Speak, Vok.Core.gM.nTT.Speak, mUI.NameOfTrainType(Vok.Core.gM.nTT.Speak), new cTaskMenuItemWin(mmuUnitStartSpeak));

      lGroup = mU.mTasks.NewGroup(Vok.Core.Frame.cTaskGroup.nTypeFrame.Play, mUI.Res(1673, "Spielen"));
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Memo, Vok.Core.gM.nTT.Memo, mUI.NameOfTrainType(Vok.Core.gM.nTT.Memo), new cTaskMenuItemWin(mmuUnitStartMemo));
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Search, Vok.Core.gM.nTT.Search, mUI.NameOfTrainType(Vok.Core.gM.nTT.Search), new cTaskMenuItemWin(mmuUnitStartSearch));
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Cross, Vok.Core.gM.nTT.Cross, mUI.NameOfTrainType(Vok.Core.gM.nTT.Cross), new cTaskMenuItemWin(mmuUnitStartCross));
      // The game entries pass nLearnMode.Traz and belong to the external game. TrainPlay4 is its
      // own start entry, so it has no training type and takes its label from a resource instead of
      // NameOfTrainType.
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Traz, Vok.Core.gM.nTT.None, mUI.Res(9305, "Vocatraz"), new cTaskMenuItemWin(mmuUnitStartTraz), Vok.Core.gM.nLearnMode.Traz);
      // These entries reuse the Train, Connect, Dictation and MChoice training types with
      // nLearnMode.Traz. They therefore show the same names as the entries in the Train group and
      // differ only by nType, learn mode and menu item.
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Traz_Train, Vok.Core.gM.nTT.Train, mUI.NameOfTrainType(Vok.Core.gM.nTT.Train), new cTaskMenuItemWin(mmuUnitStartTrazTrain), Vok.Core.gM.nLearnMode.Traz);
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Traz_Connect, Vok.Core.gM.nTT.Connect, mUI.NameOfTrainType(Vok.Core.gM.nTT.Connect), new cTaskMenuItemWin(mmuUnitStartTrazConnect), Vok.Core.gM.nLearnMode.Traz);
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Traz_Dictation, Vok.Core.gM.nTT.Dictation, mUI.NameOfTrainType(Vok.Core.gM.nTT.Dictation), new cTaskMenuItemWin(mmuUnitStartTrazDictation), Vok.Core.gM.nLearnMode.Traz);
      lGroup.AddTaskFrameTrain(Vok.Core.Frame.cTaskFrame.nType.Traz_MChoice, Vok.Core.gM.nTT.MChoice, mUI.NameOfTrainType(Vok.Core.gM.nTT.MChoice), new cTaskMenuItemWin(mmuUnitStartTrazMChoice), Vok.Core.gM.nLearnMode.Traz);

      lGroup = mU.mTasks.NewGroup(Vok.Core.Frame.cTaskGroup.nTypeFrame.TakeAway, mUI.Res(1672, "Mitnehmen"));
      // Output entries get no menu item (null), unlike the training entries, which are each tied
      // to a menu item.
      lGroup.AddTaskFrameOutput(Vok.Core.Frame.cTaskFrame.nType.SmartAudio, mUI.Res(1769, "Smart Audio"), null);
      lGroup.AddTaskFrameOutput(Vok.Core.Frame.cTaskFrame.nType.SmartMobile, mUI.Res(8651, "Smart Mobile"), null);
      lGroup.AddTaskFrameOutput(Vok.Core.Frame.cTaskFrame.nType.PrintCard, mUI.Res(1676, "Kärtchen drucken"), null);
      lGroup.AddTaskFrameOutput(Vok.Core.Frame.cTaskFrame.nType.PrintList, mUI.Res(1677, "Liste drucken"), null);

      // Called after all groups exist, with no training type selected.
      mU.PicTrainInit(Vok.Core.gM.nTT.None);

      #endregion

      #region Grid-Menüs (PicTaskNewCont)

      // The new-content grid is built only for V4To6 skins; for other skins mTasksNewCont is not
      // assigned here.
      if (Vok.Core.gM.Skin.V4To6)
      {
        // No scrollbar is passed (null), and the grid sits on the left side of pnlFile.
        mU.mTasksNewCont = new cTasksWin(Vok.Core.Frame.cTasks.nType.NewCont, picTaskNewCont, null, pnlFile, cTasksWin.nSide.Left, PicTaskNewContGetToolTip, PicTaskNewContSetToolTip);

        lGroup = mU.mTasksNewCont.NewGroup(Vok.Core.Frame.cTaskGroup.nTypeNewCont.NewCont, mUI.Res(8127, "Lerninhalte hinzufügen"));
        lGroup.AddTaskNewCont(Vok.Core.Frame.cTaskNewCont.nType.Download, mUI.Res(8128, "Download"), new cTaskMenuItemWin(mmuImportWeb));
        // PremiumDownload is the only new-content entry without a menu item.
        lGroup.AddTaskNewCont(Vok.Core.Frame.cTaskNewCont.nType.PremiumDownload, mUI.Res(9100, "Premium-Download"), null);
        lGroup.AddTaskNewCont(Vok.Core.Frame.cTaskNewCont.nType.Dict, mUI.Res(8129, "Nachschlagen"), new cTaskMenuItemWin(mmuExtraDict));
        lGroup.AddTaskNewCont(Vok.Core.Frame.cTaskNewCont.nType.TextFile, mUI.Res(8130, "Textdatei einlesen"), new cTaskMenuItemWin(mmuImportTextFile));
        lGroup.AddTaskNewCont(Vok.Core.Frame.cTaskNewCont.nType.Edit, mUI.Res(8131, "Eintippen"), new cTaskMenuItemWin(mmuEditVoc));

        // All entries are enabled and none is selected, so the grid starts neutral after each
        // rebuild.
        mU.mTasksNewCont.EnableAll(true);
        mU.mTasksNewCont.SelectTask(null);

      }

      #endregion

      #region Kontextmenu

      // Resolves the form's own tagged texts and tooltips first, then those of the two context
      // menus, all with the same veMode.
      Vok.GUI.Win.cUIWin.Res(mSession, this, ToolTip1, Vok.Core.cForms.nForm.Frame, "", veMode);
      Vok.GUI.Win.cUIWin.Res(mSession, cmsVFile, ToolTip1, veMode);
      Vok.GUI.Win.cUIWin.Res(mSession, cmsVDiry, ToolTip1, veMode);

      #endregion

      mU.ShowTitle(Vok.Core.gM.mInstallInfo.ProgramTitle(false, true, Vok.Core.gM.mAccess, mUI));

      // V7 uses one fixed label. The older skins choose between two labels by access type: VFile
      // and VFileDictPool get one, every other type the other.
      if (Vok.Core.gM.Skin.V7)
      {
        mmuFile.Text = mUI.Res(10143, "&Wortschatz");
      }
      else
      {
        if (Vok.Core.gM.mAccess.Type == Vok.Core.Access.cAccess.nType.VFile || Vok.Core.gM.mAccess.Type == Vok.Core.Access.cAccess.nType.VFileDictPool)
        { mmuFile.Text = mUI.Res(8289, "&Datei"); }
        else
        { mmuFile.Text = mUI.Res(8290, "V+&datei"); }
      }
      mmuSettings.Text = mUI.NameOfMenu(Vok.Core.cUI.nMenu.Settings);
      mmuSettingsOptions.Text = mUI.NameOfMenu(Vok.Core.cUI.nMenu.SettingsOptions);

      // gV.Tx fills the ~1 and ~2 placeholders with the two V6 file suffixes, in that order.
      mmuImportExtract.Text = Vok.Core.gV.Tx(mUI.Res(9849, "Download-Pakete (~1/~2)"), Vok.Core.gM.msSUFFIX_LVX(Vok.Core.gM.nVersion.V6), Vok.Core.gM.msSUFFIX_VC(Vok.Core.gM.nVersion.V6));

      mmuHelpContext.Text = mUI.Res(10144, "V+trainer-&Hilfe");
      mmuOnlineInternet.Text = mUI.Res(1771, "&V+trainer im Internet");
      mmuOnlineForum.Text = mUI.Res(8291, "V+trainer-&Forum");
      mmuInfoSoftware.Text = Vok.Core.gM.Skin.V7 ? mUI.Res(10145, "Versionshinweise") : mUI.Res(1772, "Inf&o zum+V+trainer");

      // Only the LKG, BrVR and VR publishers get order-menu texts. Any other value is reported
      // through UnexpectedCase, and both texts keep their previous value.
      switch (Vok.Core.gM.mAccess.Publisher)
      {
        case Vok.Core.gM.nPublisher.LKG:
          mmuOnlineOrderFull.Text = mUI.Res(6419, "Weitere Sprachen bestellen / downloaden");
          mmuOnlineOrderDemo.Text = mUI.Res(6420, "Vollversion bestellen / downloaden");
          break;

        case Vok.Core.gM.nPublisher.BrVR:
        case Vok.Core.gM.nPublisher.VR:
          mmuOnlineOrderFull.Text = mUI.Res(6417, "Weitere Exemplare bestellen");
          mmuOnlineOrderDemo.Text = mUI.Res(6418, "Vollversion bestellen");
          break;

        default:
          Vok.Core.gM.UnexpectedCase("");
          break;
      }

      // sText stays empty for VFilePlus, VFileSpecial and every type not listed, so the order
      // label is not touched for them. VFileUpgrade sets only the label, and VFilePlus and
      // VFileSpecial set only the menu text.
      if (Vok.Core.gM.mAccess.FullVersion || Vok.Core.gM.mAccess.FrameLblFullVersion)
      {
        string sText = "";
        switch (Vok.Core.gM.mAccess.Type)
        {
          case Vok.Core.Access.cAccess.nType.VFileUpgrade:
            sText = mUI.Res(7089, "Jetzt zum Vorzugspreis bestellen!");
            break;
          case Vok.Core.Access.cAccess.nType.VFilePlus:
          case Vok.Core.Access.cAccess.nType.VFileSpecial:
            mmuOnlineOrderTest.Text = mUI.Res(7090, "Vollversion downloaden ...");
            break;
          case Vok.Core.Access.cAccess.nType.VFileNoLoginLock:
          case Vok.Core.Access.cAccess.nType.VFileNoLogin:
          case Vok.Core.Access.cAccess.nType.VFileReadOnly:
          case Vok.Core.Access.cAccess.nType.VFileTraz:
          case Vok.Core.Access.cAccess.nType.VFileGame:
            mmuOnlineOrderTest.Text = mUI.Res(7091, "Vollversion downloaden ...");
            sText = mUI.Res(7092, "Jetzt die Vollversion downloaden!");
            break;
          case Vok.Core.Access.cAccess.nType.WebPremiumLocked:
          case Vok.Core.Access.cAccess.nType.WebPremiumSingle:
            mmuOnlineOrderTest.Text = mUI.Res(9255, "Vollversion kaufen ...");
            sText = mUI.Res(9256, "Jetzt die Vollversion kaufen!");
            break;
        } //switch
        // The label is written only when there is text, so an earlier text stays in place
        // otherwise.
        if (Vok.Core.gV.StrHasContent(sText))
        {
          if (Vok.Core.gM.Skin.V7)
          {
            lblOrderFullVersion7.Text = sText;
            // Right-aligns the label to the right edge of pnlFrame7Top. Width is read after the
            // new text is set, so any width change from that text is taken into account.
            lblOrderFullVersion7.Left = pnlFrame7Top.Right - lblOrderFullVersion7.Width;
          }
          else
          {
            lblOrderFullVersion.Text = sText;
          }
        }
      } //if

      // IndirektMenüs
      if ((Vok.Core.gM.mUrlConfig != null) && Vok.Core.gM.mUrlConfig.mLinks.Count > 0)
      {
        // Labels only as many links as there are menu slots. Example: 5 links and 3 entries in
        // mmuUrlConfig label entries 0 to 2, and links 3 and 4 are skipped.
        for (int iLink = 0; iLink < Vok.Core.gM.mUrlConfig.mLinks.Count; iLink++)
        {
          if (iLink < mmuUrlConfig.Length)
          {
            mmuUrlConfig[iLink].Text = Vok.Core.gM.mUrlConfig.mLinks[iLink].Text(mUI);
          }
        }
      }

      // In ToolStrip texts "&&" shows a literal ampersand instead of marking a mnemonic key.
      tsbBack.ToolTipText = mUI.Res(10146, "Einen Schritt zurück");
      tsmChangeUser.Text = mUI.Res(10147, "Speichern && Abmelden");
      tsmSaveAndExit.Text = mUI.Res(10148, "Speichern && Beenden");

      // Runs after all frame texts are set, so whatever it does sees the relabeled frame.
      mU.UIChanged2(veMode);
    }

    /// <summary>
    /// Applies colors for veMode. Tagged control colors are resolved first, and the explicit
    /// assignments after that override them.
    /// </summary>
    private void ColorsChanged(Vok.Core.UI.cColors.nResolveMode veMode)
    {
      // alle Tools-Eigenfarben einstellen !
      mSession.W.ResolveColors(this, Vok.Core.cForms.nForm.Frame, veMode);

      // The fixed skin colors are assigned after ResolveColors, so the skin values win for these
      // controls.
      if (Vok.Core.gM.Skin.V7)
      {
        // Muss gesetzt werden, für Fenster, die nicht von WForm_V7_TB abgeleitet sind
        BackColor = Vok.GUI.Win.UI.cSkinWin.moCONTENT_BACK;
        pnlClient.BackColor = Vok.GUI.Win.UI.cSkinWin.moCONTENT_BACK;
        tslTitle.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
        tslTitle.BackColor = Vok.GUI.Win.UI.cSkinWin.moLIGHT_GRAY_BACKGROUND;
        tsbLang.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
        tsbLang.BackColor = Vok.GUI.Win.UI.cSkinWin.moLIGHT_GRAY_BACKGROUND;
        tsbFile.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
        tsbFile.BackColor = Vok.GUI.Win.UI.cSkinWin.moLIGHT_GRAY_BACKGROUND;
        tsbTrainType.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
        tsbTrainType.BackColor = Vok.GUI.Win.UI.cSkinWin.moLIGHT_GRAY_BACKGROUND;
        tslTitle.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
        tslTitle.BackColor = Vok.GUI.Win.UI.cSkinWin.moLIGHT_GRAY_BACKGROUND;
        tsbUser.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
        tsbUser.BackColor = Vok.GUI.Win.UI.cSkinWin.moLIGHT_GRAY_BACKGROUND;
        tsmChangeUser.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
        tsmSaveAndExit.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
        // The navigation colors for the left panel and the info panel come from the core skin
        // class rather than the Windows one.
        pnlFrame7Left.BackColor = Vok.Core.UI.cSkin.moFRAME_NAV_LEFT_BACK;
        pnlInfo.BackColor = Vok.Core.UI.cSkin.moFRAME_NAV_LEFT_BACK;
      }

      // Everything from here on uses the user's color set rather than fixed skin colors.
      var colors = mSession.mColors;

      // Unterfenster
      mSession.mTocStyles.SetPrefs(colors, Vok.Core.gM.nVersion.V6); // in Frame kann die eigene Level-Vertiefung ignoriert werden
      mU.mFileTocStyles.SetPrefs(colors, Vok.Core.gM.nVersion.V6);  // in Frame kann die eigene Level-Vertiefung ignoriert werden
      // Forces picTask to repaint, so the task grid is drawn in the new colors.
      picTask.Invalidate();

      // Infobereich
      lblStatus.BackColor = colors.Col(Vok.Core.UI.cColors.nType.FrameStatus);

      if (Vok.Core.gM.Skin.V7)
      {
        // On V7 the order label copies the top panel's background so it blends in. On the older
        // skins it uses the status color.
        lblOrderFullVersion7.BackColor = pnlFrame7Top.BackColor;
        lblOrderFullVersion7.ForeColor = colors.Col(Vok.Core.UI.cColors.nType.WarningText);
      }
      else
      {
        lblOrderFullVersion.BackColor = colors.Col(Vok.Core.UI.cColors.nType.FrameStatus);
        lblOrderFullVersion.ForeColor = colors.Col(Vok.Core.UI.cColors.nType.WarningText);
      }

      // Hauptmenü
      Color olBackTool = colors.Col(Vok.Core.UI.cColors.nType.FrameMenu);
      Color olForeTool = colors.Col(Vok.Core.UI.cColors.nType.FrameMenuText);
      // The menu items are recolored only when the menu strip exists.
      if (mnsMain != null)
      {
        mnsMain.BackColor = olBackTool;
        foreach (var lToolStripMenu in mnsMain.Items)
        {
          // The cast requires every top-level item of mnsMain to be a ToolStripMenuItem; any other
          // item type throws InvalidCastException here.
          var lToolStripMenuItem = (ToolStripMenuItem)lToolStripMenu;
          lToolStripMenuItem.BackColor = olBackTool;
          lToolStripMenuItem.ForeColor = olForeTool;
          lToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; // Wichtig, sonst Farbänderung wirkungslos
          // Left margin Pix(1) and the other sides Pix(0), repeated on every color refresh.
          lToolStripMenuItem.Margin = new System.Windows.Forms.Padding(Vok.Core.cOS.Pix(1), Vok.Core.cOS.Pix(0), Vok.Core.cOS.Pix(0), Vok.Core.cOS.Pix(0));
        }
      }
    }

    /// <summary>
    /// Re-resolves texts after a UI language change. Hint, login and title are always refreshed.
    /// The filter and tutoring forms are refreshed only if their UI was already resolved, since
    /// unresolved forms take the new texts when they are first resolved. The frame itself goes
    /// last.
    /// </summary>
    public void SetUserInterfaceLang2()
    {
      mSession.W.WHint.UIChanged(Vok.Core.cUI.nResolveMode.RefreshFromTag);
      mSession.W.WLogin.UIChanged(Vok.Core.cUI.nResolveMode.RefreshFromTag);
      mSession.W.WTitle.UIChanged(Vok.Core.cUI.nResolveMode.RefreshFromTag);

      if (mSession.W.IsUIResolved(Vok.Core.cForms.nForm.Filter_Normal)) mSession.W.WFilter_Normal.UIChanged(Vok.Core.cUI.nResolveMode.RefreshFromTag);
      if (mSession.W.IsUIResolved(Vok.Core.cForms.nForm.TutUnit)) mSession.W.WTutUnit.UIChanged(Vok.Core.cUI.nResolveMode.RefreshFromTag);

      UIChanged(Vok.Core.cUI.nResolveMode.RefreshFromTag);
    }

    /// <summary>
    /// vbCloseWColors is passed as the fifth flag of FormsClose, and every other flag is false.
    /// </summary>
    public void CloseForms(bool vbCloseWColors)
    {
      mSession.W.FormsClose(false, false, false, false, vbCloseWColors, false, false);
    }

    /// <summary>
    /// Closes the dependent forms without the colors form, updates the TOC styles, recolors the
    /// always-present forms and the already-resolved optional forms, then finishes with the frame.
    /// </summary>
    public void RefreshColors()
    {
      CloseForms(false);
      mSession.mTocStyles.SetPrefs(mSession.mColors, Vok.Core.gM.nVersion.V6);
      mSession.W.WHint.ColorsChanged(Vok.Core.UI.cColors.nResolveMode.RefreshFromTag);
      mSession.W.WLogin.ColorsChanged(Vok.Core.UI.cColors.nResolveMode.RefreshFromTag);
      mSession.W.WTitle.ColorsChanged(Vok.Core.UI.cColors.nResolveMode.RefreshFromTag);
      mSession.W.WNewUser.ColorsChanged(Vok.Core.UI.cColors.nResolveMode.RefreshFromTag);
      if (mSession.W.IsColorsResolved(Vok.Core.cForms.nForm.Colors)) mSession.W.WColors.ColorsChanged(Vok.Core.UI.cColors.nResolveMode.RefreshFromTag);
      if (mSession.W.IsColorsResolved(Vok.Core.cForms.nForm.Filter_Normal)) mSession.W.WFilter_Normal.ColorsChanged(Vok.Core.UI.cColors.nResolveMode.RefreshFromTag);
      if (mSession.W.IsColorsResolved(Vok.Core.cForms.nForm.TutUnit)) mSession.W.WTutUnit.ColorsChanged(Vok.Core.UI.cColors.nResolveMode.RefreshFromTag);
      ColorsChanged(Vok.Core.UI.cColors.nResolveMode.RefreshFromTag);
    }

    /// <summary>
    /// Skips painting while the application is closing. Only V4To6 skins use the custom painter,
    /// which requires mU.mMenuStrip to be a cFrameMenuStripWin.
    /// </summary>
    private void mnsMain_Paint(object sender, PaintEventArgs e)
    {
      if (Vok.Core.gM.mbClosingApplication)
      {
        return;
      }
      if (Vok.Core.gM.Skin.V4To6)
      {
        ((cFrameMenuStripWin)mU.mMenuStrip).Paint(e.Graphics, mnsMain, mSession.mColors);
      }
    }

    /// <summary>
    /// Sets menu visibility from the permissions in mSession.mShow, in part combined with access or
    /// install info. veMenuStep is not read here.
    /// </summary>
    public void LevelChanged(Vok.Core.Frame.uFrame.nMenuStep veMenuStep)
    {
      var lPerm = mSession.mShow;

      mmuSaveAs.Visible = lPerm.SaveAs;
      mmuPrintCards.Visible = lPerm.PrintCard;
      mmuPrintList.Visible = lPerm.PrintList;
      mmuImportWeb.Visible = lPerm.ImportWebMenu;
      mmuImportPremium.Visible = lPerm.PremiumDownloadLink;
      // Example: with ImportWebMenu true but InstallPackages false, the extract entry stays
      // hidden.
      mmuImportExtract.Visible = (lPerm.ImportWebMenu || lPerm.PremiumDownloadLink) && Vok.Core.gM.mAccess.InstallPackages;
      // Versions 1 to 6 are used as indices, so mmuImportVT needs at least seven elements. Index 0
      // is not touched.
      for (int iVersion = 1; iVersion <= 6; iVersion++)
      {
        mmuImportVT[iVersion].Visible = lPerm.Convert_((Vok.Core.gM.nVersion)iVersion);
      }
      mmuAdopt.Visible = lPerm.Adopt;
      mmuImportTextFile.Visible = lPerm.ImportTextFile;
      mmuSmartAudio.Visible = lPerm.SmartAudio;
      mmuSmartMobile.Visible = lPerm.SmartMobile;
      mmuExportVF.Visible = lPerm.ExportVF;
      mmuExportTextFile.Visible = lPerm.ExportTextFile;
      // Compile media is shown only when Confirm(false) is true and the permission allows it;
      // otherwise it is always hidden.
      if (Vok.Core.gV.Confirm(false))
        mmuCompileMedia.Visible = lPerm.CompileMedia;
      else
        mmuCompileMedia.Visible = false;
      mmuEditVoc.Visible = lPerm.Edit;

      mmuEditMedia.Visible = lPerm.Media;
      mmuEditStyle.Visible = lPerm.Style;
      mmuEditFileInfo.Visible = lPerm.FileInfo;

      mmuEditCreateMedColls.Visible = lPerm.CreateMediaColls;
      mmuEditMediaColls.Visible = lPerm.EditMediaColls;
      mmuEditGrammarInfo.Visible = lPerm.EditGrammarInfos;

      picTask.Invalidate();
      mmuUnitContinue.Visible = lPerm.ContUnit;
      mmuTutNew.Visible = lPerm.TutStartSimple || lPerm.TutStartComplex;
      mmuTutUnit.Visible = lPerm.TutUnit;
      // This entry is only ever hidden here. When TutUnit is allowed, it keeps its current
      // visibility.
      if (!lPerm.TutUnit) mmuTutGiveUp.Visible = false; // wird auch vom gesamten Menu verschwinden, seit es ein Zeiten-Menü gibt

      mmuSettingsOptions.Visible = lPerm.Options;
      mmuSettingsPrinter.Visible = lPerm.Printer;
      mmuSettingsOutput.Visible = false;
      mmuSettingsTemplates.Visible = false;
      mmuSettingsSysLearn.Visible = lPerm.SysLearn;
      mmuSettingsSysTut.Visible = lPerm.SysTut;
      mmuSettingsColors.Visible = lPerm.Colors;
      mmuSettingsNewCont.Visible = lPerm.PicTaskNewCont;
      mmuSettingsStatus.Visible = lPerm.Status;
      mmuSettingsUpgradeToV7.Visible = Vok.Core.gM.mAccess.OfferUpgradeToV7;
      mmuUserSettings.Visible = lPerm.UserSettings;
      mmuUserLevel.Visible = Vok.Core.gM.mAccess.UserLevelSymbolAndMenu;
      mmuUserInfo.Visible = lPerm.InfoUser;
      mmuUserHallOfFame.Visible = lPerm.HallOfFame;
      mmuUserAccount.Visible = lPerm.Account;
      mmuUserDirys.Visible = lPerm.Folders;
      mmuUserNetLicence.Visible = lPerm.NetLicence && Vok.Core.gM.mInstallInfo.AreDirysRedirected;
      mmuUserClearResults.Visible = lPerm.ClearResult;
      mmuChangeUser.Visible = true;
      mmuExtraDict.Visible = lPerm.Dict && Vok.Core.gM.mInstallInfo.mbDictInstalled;
      mmuOnlineUpdateCheck.Visible = lPerm.UpdateCheck;
      mmuOnlineUpdateHistory.Visible = lPerm.UpdateHistory;
      mmuOnlineInternet.Visible = lPerm.Internet;
      mmuOnlineForum.Visible = lPerm.HelpForum;
      mmuOnlineOrderFull.Visible = lPerm.Order && Vok.Core.gM.mAccess.OrderMore && !Vok.Core.gM.mAccess.UserLevelsRestricted;
      mmuHelpHint.Visible = lPerm.HelpHint;
      mmuHelpContext.Visible = lPerm.HelpContext;
      mmuHelpContents.Visible = lPerm.HelpContent;
      mmuHelpIndex.Visible = lPerm.HelpIndex;
      mmuHelpGlossary.Visible = lPerm.HelpGlossary;

      // These three entries are also only hidden, never shown, by this method.
      if (!lPerm.InfoVF) mmuInfoVF.Visible = false;
      if (!lPerm.InfoAbbrev) mmuInfoAbbrev.Visible = false;
      if (!lPerm.InfoMusic) mmuInfoMusic.Visible = false;
      mmuInfoSoftware.Visible = lPerm.InfoSoftware;
      mmuInfoCredits.Visible = lPerm.Credits && !Vok.Core.gM.Skin.V7;

      // Parent menus are checked after all their children are set, so AreDropDownItemsAvailable
      // sees the new visibility.
      if (Vok.Core.gM.Skin.V7)
      {
        // Elemente, die nur einmal aufrufbar sind, ein Strich-Elemen ist zu viel
        mmuPrint.Visible = Vok.GUI.Win.gF.AreDropDownItemsAvailable(mmuPrint);
        mmuDownload.Visible = Vok.GUI.Win.gF.AreDropDownItemsAvailable(mmuDownload);
      }
      mmuImport.Visible = Vok.GUI.Win.gF.AreDropDownItemsAvailable(mmuImport);
      mmuExport.Visible = Vok.GUI.Win.gF.AreDropDownItemsAvailable(mmuExport);
      // Edit, User and Extra are only hidden, never reshown, here. Import, Export and Settings are
      // assigned both ways.
      if (!Vok.GUI.Win.gF.AreDropDownItemsAvailable(mmuEdit)) mmuEdit.Visible = false;
      mmuSettings.Visible = Vok.GUI.Win.gF.AreDropDownItemsAvailable(mmuSettings);
      if (!Vok.GUI.Win.gF.AreDropDownItemsAvailable(mmuUser)) mmuUser.Visible = false;
      if (!Vok.GUI.Win.gF.AreDropDownItemsAvailable(mmuExtra)) mmuExtra.Visible = false;
      // With no drop-down items at all, the Online menu keeps its visibility unchanged.
      if (mmuOnline.DropDownItems.Count > 0) mmuOnline.Visible = Vok.GUI.Win.gF.AreDropDownItemsAvailable(mmuOnline);

      // Separators are adjusted last, once every item's visibility is final.
      Vok.GUI.Win.gF.ShowToolStripSeps(mnsMain.Items);

      if (Vok.Core.gM.Skin.V7)
      {
        picLogo7.Visible = Vok.Core.gM.mAccess.FrameLogo;
      }
      else
      {
        picLogo.Visible = Vok.Core.gM.mAccess.FrameLogo;
      }
    }

    /// <summary>
    /// The first activation after loading repaints, brings the frame to the front and focuses it,
    /// then sets mbActivatedCompleted. After that, each activation goes to cFormsWin.FormActivated.
    /// </summary>
    private void Form_Activated(object sender, System.EventArgs e)
    {
      // Wenn die Anmeldungsbenutzeroberfläche gerade aktiv ist, diese nach vorne holen
      // Wird vor allem wichtig bei AutoDiry und AutoLogin

      if (mbJustLoaded)
      {
        // These panels are repainted explicitly only for V4To6 skins.
        if (Vok.Core.gM.Skin.V4To6)
        {
          pnlFile.Refresh();
          picLogo.Refresh();
          pnlFrameS.Refresh();
        }
        // Cleared before bringing the frame to the front, so an activation triggered by that call
        // takes the other branch.
        mbJustLoaded = false;
        cMonoProblemWin.FRM_BringToFront(this);
        cMonoProblemWin.FRM_Focus(this);
        mbActivatedCompleted = true;
      }
      else
      {
        // Reached only while mbJustLoaded is false and the first activation has not completed.
        // Login, new user and convert query are checked in that priority order, and only the first
        // visible one is brought forward.
        if (!mbActivatedCompleted)
        {
          if (Vok.Core.gM.Skin.V4To6)
          {
            if (mSession.W.WLogin.Visible)
              cMonoProblemWin.FRM_BringToFront(mSession.W.WLogin);
            else if (mSession.W.WNewUser.Visible)
              cMonoProblemWin.FRM_BringToFront(mSession.W.WNewUser);
            else if (mSession.W.WAskConvert.Visible)
              cMonoProblemWin.FRM_BringToFront(mSession.W.WAskConvert);
          }
        }
        else
        {
          cFormsWin.FormActivated(this, Vok.Core.cForms.nForm.Frame); // wenn die Anwendung Programm wieder gewechselt wird, die Hinweis-Anzeige wieder holen
        }
      }
    }

    /// <summary>
    /// On expired usage time, the full-version notice is shown before ExitProgram is called.
    /// mU.Form_Shown then handles the setup that could not run earlier.
    /// </summary>
    private void Form_Shown(object sender, EventArgs e)
    {
      // Verfallszeit
      if (mU.HasUsageTimeExpired)
      {
        // Hinweismeldung ausgeben, die noch angezeigt wird, wenn WTutUnit mit Zeitanzeige schon gelöscht ist
        ShowWFullVersion();
        Vok.Core.gM.ExitProgram();
      }

      // andere Funktionen, die bereits früher aufgerufen werden sollten, dort jedoch noch nicht möglich waren
      mU.Form_Shown();
    }

  } // wFrame
} // Vok.GUI.Win.Frame
