using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Training;
using Vok.Core.Training.Hapi;
using Vok.GUI.Win;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class GuiTrainTests
  {
    /// <summary>
    /// The exam result shows a school grade for the exam mark: 95 and above the best grade, 45
    /// and below the worst, the marks in between spread over the inner grades, best first.
    /// </summary>
    [Fact]
    public void ExamMarkMapsToGradeFromBestToWorst()
    {
      var oUI = new cUI();

      Assert.Equal("1", new uExamResult.cShowArgs(null, null, 95, null).MarkCaption(oUI));
      Assert.Equal("6", new uExamResult.cShowArgs(null, null, 45, null).MarkCaption(oUI));
      // 19 grades, mark 70: floor(17 * 25 / 50) = 8, index 17 - 8 = 9, the tenth grade "3-".
      Assert.Equal("3-", new uExamResult.cShowArgs(null, null, 70, null).MarkCaption(oUI));
      // Just inside the ends the inner grades are used, never the first or last one.
      Assert.Equal("1-", new uExamResult.cShowArgs(null, null, 94, null).MarkCaption(oUI));
      Assert.Equal("5-", new uExamResult.cShowArgs(null, null, 46, null).MarkCaption(oUI));
    }

    /// <summary>
    /// The exam result shows the points the exam scored on their own, as the unit statistics' line
    /// of the same caption does: they are out of no task count (a connect exam of one screen
    /// showed "12 / 1").
    /// </summary>
    [Fact]
    public void ExamResultShowsThePointsOnTheirOwn()
    {
      cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
      cUnitConnect oUnitOpt = new cUnitConnect();
      oUnitOpt.miPoints = 12;
      Form oForm = oSession.W.WExamResult;
      string[] asTexts = null;
      Timer oTimer = new Timer { Interval = 200 };
      oTimer.Tick += (s, e) =>
      {
        oTimer.Stop();
        asTexts = oForm.Controls.OfType<Label>().Select(l => l.Text).ToArray();
        ((Button)oForm.Controls["cmdOK"]).PerformClick();
      };
      oTimer.Start();

      ((cForms)oSession.W).ShowWExamResult(new uExamResult.cShowArgs(null, oUnitOpt, 33, oUnitOpt.mScreens));

      Assert.Contains("12", asTexts);
    }

    /// <summary>
    /// The BookOff key (Strg + Minustaste) in a training clears the bookmark of the entry and,
    /// like BookOn, reports the key handled, so it does not go on to the answer box.
    /// </summary>
    [Fact]
    public void BookOffKeyInTheTrainingIsHandled()
    {
      cUI oUI = new cUI();
      string sPth = Path.Combine(Path.GetTempPath(), "VokTrain_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      try
      {
        cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
        oSession.User = new Core.User.cUser(gM.mInstallInfo);
        Core.VF.cAct oAct = new Core.VF.cAct(oSession.User, cFile.nLocation.Personal, sPth, new Core.Lang.cLanguage("Test", "eng"), null, "Test",
          new Core.Lang.cLanguage("Deutsch", "deu"), new Core.Lang.cLanguage("English", "eng"), true, oUI);
        Core.VF.cVoc oVoc = oAct.mVF.NewVoc();
        oVoc.SetVEntries("{+Haus", "{+house");
        oAct.mVF.AddVoc(oVoc);
        oAct.LoadFilterSorts(oUI);
        oSession.SetAct(oAct);
        oAct.mFilterSorts.ItemOfVocID(oVoc.ID, true).Bookmark = true;
        oSession.BookVocID = oVoc.ID;

        Assert.True(oSession.W.WTraining.Form_KeyDown(cTrainOpt.nKey.BookOff));
        Assert.False(oAct.mFilterSorts.ItemOfVocID(oVoc.ID).Bookmark);
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// With only the speech languages English (UK) and Italian installed, the options' language
    /// list holds just these two; a limit set for Italian, the second entry, is kept on OK. The
    /// screen is taken as 1280 x 1024, on which the options form fits.
    /// </summary>
    [Fact]
    public void OptionsKeepTheSpeechLimitOfTheSecondInstalledLanguage()
    {
      cHapi oHapi = gM.mHapi;
      int iScreenWidth = gM.miEFFECTIVE_SCREEN_WIDTH, iScreenHeight = gM.miEFFECTIVE_SCREEN_HEIGHT;
      string sDiry = Path.Combine(Path.GetTempPath(), "VokHapi_" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(sDiry);
      File.WriteAllText(Path.Combine(sDiry, "ECRL_UK_WTRI.mmf"), "");
      File.WriteAllText(Path.Combine(sDiry, "EPCW1_IT02.mmf"), "");
      try
      {
        gM.mHapi = new cHapi(sDiry + Path.DirectorySeparatorChar);
        gM.miEFFECTIVE_SCREEN_WIDTH = 1280;
        gM.miEFFECTIVE_SCREEN_HEIGHT = 1024;
        cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
        oSession.User = new Core.User.cUser(gM.mInstallInfo) { Shortcut = "GuiTrainTests" };
        GUI.Win.Training.wOptions oForm = oSession.W.WOptions;
        Timer oTimer = new Timer { Interval = 200 };
        oTimer.Tick += (s, e) =>
        {
          oTimer.Stop();
          oForm.cboHapiLangEdit.SelectedIndex = 1;
          oForm.txtHapiLimitAbf.Text = "55";
          oForm.ValidateChildren();
          oForm.cmdOK.PerformClick();
        };
        oTimer.Start();

        ((cForms)oSession.W).ShowWOptions(new uOptions.cShowArgs(false));

        Assert.Equal(55, oSession.mTrainOpt.mhHapiLimitAbf[(int)gM.nHapiLang.IT]);
      }
      finally
      {
        gM.mHapi = oHapi;
        gM.miEFFECTIVE_SCREEN_WIDTH = iScreenWidth;
        gM.miEFFECTIVE_SCREEN_HEIGHT = iScreenHeight;
        Directory.Delete(sDiry, true);
      }
    }
  }
}
