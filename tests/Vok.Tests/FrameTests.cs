using System;
using System.IO;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.VF;
using Vok.GUI.Win;
using Vok.GUI.Win.Frame;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class FrameTests
  {
    /// <summary>
    /// The frame of a session made as Main makes it: a user leaves the entry editor of an open
    /// file for the chapter screen, and MenuEnable enables the File menu items that need an open
    /// file.
    /// </summary>
    [Fact]
    public void FileMenuItemsNeedingAFileAreEnabledOnTheChapterScreen()
    {
      cUI oUI = new cUI();
      string sPth = Path.Combine(Path.GetTempPath(), "VokFrame_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      try
      {
        cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
        wFrame oFrame = oSession.W.WFrame;
        cAct oAct = new cAct(null, cFile.nLocation.Personal, sPth, new cLanguage("Test", "eng"), null, "Test",
          new cLanguage("Deutsch", "deu"), new cLanguage("English", "eng"), true, oUI);

        oFrame.MenuEnable(cForms.nForm.Edit, uFrame.nMenuStep.S6_Edit, oAct);
        oFrame.MenuEnable(cForms.nForm.Filter_Normal, uFrame.nMenuStep.S3_SelectChapter, oAct);

        ToolStripItemCollection oFileItems = ((ToolStripMenuItem)((MenuStrip)oFrame.Controls.Find("mnsMain", true)[0]).Items["mmuFile"]).DropDownItems;
        foreach (string sItem in new[] { "mmuClose", "mmuSaveAs", "mmuPrintCards", "mmuPrintList", "mmuExport" })
        {
          Assert.True(oFileItems[sItem].Enabled, sItem);
        }
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// The entry editor shown in the frame takes the frame's File menu away, so its own menus fit
    /// and Vokabeldatei / Schließen cannot be chosen while it is open.
    /// </summary>
    [Fact]
    public void FileMenuIsHiddenWhileTheEditorIsShown()
    {
      cUI oUI = new cUI();
      string sPth = Path.Combine(Path.GetTempPath(), "VokFrame_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      try
      {
        cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
        wFrame oFrame = oSession.W.WFrame;
        oSession.SetAct(new cAct(null, cFile.nLocation.Personal, sPth, new cLanguage("Test", "eng"), null, "Test",
          new cLanguage("Deutsch", "deu"), new cLanguage("English", "eng"), true, oUI));

        oFrame.mU.PrepareForChildForm(cForms.nForm.Filter_Normal);
        Assert.True(oFrame.mU.PrepareForChildForm(cForms.nForm.Edit));
        oFrame.mU.ShowUserControl2(cForms.nForm.Edit, null);
        oFrame.mU.ChildFormShown(cForms.nForm.Edit);

        Assert.False(((MenuStrip)oFrame.Controls.Find("mnsMain", true)[0]).Items["mmuFile"].Available);
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// A session as Main makes it, with a user and the file at vsPth (one entry) opened.
    /// </summary>
    private static cSessionWin SessionWithFile(string vsPth)
    {
      cUI oUI = new cUI();
      cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
      oSession.User = new Core.User.cUser(gM.mInstallInfo);
      cAct oAct = new cAct(oSession.User, cFile.nLocation.Personal, vsPth, new cLanguage("Test", "eng"), null, "Test",
        new cLanguage("Deutsch", "deu"), new cLanguage("English", "eng"), true, oUI);
      cVoc oVoc = oAct.mVF.NewVoc();
      oVoc.SetVEntries("{+Haus", "{+house");
      oAct.mVF.AddVoc(oVoc);
      oAct.LoadFilterSorts(oUI);
      oSession.SetAct(oAct);
      return oSession;
    }

    /// <summary>
    /// The chapter screen shown again for the same file, as after Bearbeiten / Schriftstile, keeps
    /// the chapters chosen with "alles" ("Aktuelle Auswahl" stays at the entry count).
    /// </summary>
    [Fact]
    public void ChapterChoiceSurvivesTheChapterScreenShownAgain()
    {
      string sPth = Path.Combine(Path.GetTempPath(), "VokFrame_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      try
      {
        cSessionWin oSession = SessionWithFile(sPth);
        wFrame oFrame = oSession.W.WFrame;

        oFrame.mU.SetMenuStep(uFrame.nMenuStep.S3_SelectChapter);
        oSession.W.WFilter_Normal.SelAll();
        oFrame.mU.SetMenuStep(uFrame.nMenuStep.S3_SelectChapter);

        Assert.Equal("1", oSession.W.WFilter_Normal.Controls.Find("lblSel", true)[0].Text);
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// A unit ended with its evaluation (whose OK marks the chapter trees out of date, so their
    /// statistics are made anew) goes back to a chapter screen that keeps the chapters chosen
    /// with "alles".
    /// </summary>
    [Fact]
    public void ChapterChoiceSurvivesAnEvaluatedUnit()
    {
      string sPth = Path.Combine(Path.GetTempPath(), "VokFrame_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      try
      {
        cSessionWin oSession = SessionWithFile(sPth);
        wFrame oFrame = oSession.W.WFrame;

        oFrame.mU.SetMenuStep(uFrame.nMenuStep.S3_SelectChapter);
        oSession.W.WFilter_Normal.SelAll();
        cToc.InvalidateAll(cToc.nType.Chapters);
        oFrame.mU.ReturnFromUnit(cUnitOpt.Create(gM.nTT.Train), false, true, oSession.Act, false);

        Assert.Equal("1", oSession.W.WFilter_Normal.Controls.Find("lblSel", true)[0].Text);
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// Drucken / Kreuzworträtsel from a crossword unit shows the hatch density stored with the file
    /// (here the third, "Dicht"), which it prints and stores again.
    /// </summary>
    [Fact]
    public void PrintCrossShowsTheStoredHatchDensity()
    {
      string sPth = Path.Combine(Path.GetTempPath(), "VokFrame_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      try
      {
        cSessionWin oSession = SessionWithFile(sPth);
        oSession.SetUnitOpt(cUnitOpt.Create(gM.nTT.Cross));
        var oOpt = new Core.Export.Printing.cPrintCrossOpt();
        oOpt.miHatchLines = 2;
        oSession.Act.mOpt.msPrintCrossPref = oOpt.ToStringV();
        int jShown = -1;
        Timer oTimer = new Timer { Interval = 200 };
        oTimer.Tick += (s, e) =>
        {
          oTimer.Stop();
          jShown = ((ComboBox)oSession.W.WPrintCross.Controls.Find("cboHatchLines", true)[0]).SelectedIndex;
          oSession.W.WOutputFrame.CloseForm();
        };
        oTimer.Start();

        oSession.W.WFrame.ShowOutputFrame2(cTaskOutput.nType.PrintCross);

        Assert.Equal(2, jShown);
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// Anwender / Anderer Anwender on the chapter screen closes the file as Vokabeldatei /
    /// Schließen does: the chapter screen, which paints the user's results, is gone while the
    /// login asks for the next user.
    /// </summary>
    [Fact]
    public void ChangeUserLeavesTheChapterScreenBeforeTheLogin()
    {
      string sPth = Path.Combine(Path.GetTempPath(), "VokFrame_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      try
      {
        cSessionWin oSession = SessionWithFile(sPth);
        wFrame oFrame = oSession.W.WFrame;
        oFrame.mU.SetMenuStep(uFrame.nMenuStep.S3_SelectChapter);
        cForms.nForm eChildAtLogin = cForms.nForm.Filter_Normal;
        Timer oTimer = new Timer { Interval = 200 };
        oTimer.Tick += (s, e) =>
        {
          oTimer.Stop();
          eChildAtLogin = oFrame.mU.ChildForm;
          oSession.W.WLogin.Controls.Find("cboUser", true)[0].Text = "anonym";
          ((Button)oSession.W.WLogin.Controls.Find("cmdOK", true)[0]).PerformClick();
        };
        oTimer.Start();

        oFrame.mU.MmuChangeUser();

        Assert.Equal(cForms.nForm.Title, eChildAtLogin);
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// The frame settings loaded with the user at the login (here: Statuszeile anzeigen switched
    /// off) take effect when the login is completed.
    /// </summary>
    [Fact]
    public void UsersFrameSettingsTakeEffectAtTheLogin()
    {
      cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
      wFrame oFrame = oSession.W.WFrame;
      oSession.User = new Core.User.cUser(gM.mInstallInfo);
      oSession.mWinOpt.mFrame.mbMdiStatusShow = false;

      oFrame.mU.LoginCompleted();

      ToolStripMenuItem oSettings = (ToolStripMenuItem)((MenuStrip)oFrame.Controls.Find("mnsMain", true)[0]).Items["mmuSettings"];
      Assert.False(((ToolStripMenuItem)oSettings.DropDownItems["mmuSettingsStatus"]).Checked);
    }
  }
}
