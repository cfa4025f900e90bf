using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.Training.Sys;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VP;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class CoreTrainingTests
  {
    /// <summary>
    /// A training unit set up as uUnit does (cUnitOpt.Create, one learn system of the presets as
    /// its group) with two entries that have reached the learned box: the first answered right at
    /// its only try, the second once wrong and then right. The evaluation that ends the unit
    /// counts both as learned, averages the mistakes per try and, weighing
    /// mistakes only, rates the second entry half as good as the first.
    /// </summary>
    [Fact]
    public void UnitEvaluationRatesTheEntryAnsweredWrongBelowTheOneAnsweredRight()
    {
      var oSystems = new cSystems(gM.nSysType.Learn);
      oSystems.SetPrefs();
      var oUnit = (cUnitTraining)cUnitOpt.Create(gM.nTT.Train);
      oUnit.meTrainType = gM.nTT.Train;
      oUnit.mSysGroup.FromSingleSys(oSystems.ValidSys(5), 5);
      cAbf oRight = oUnit.mAbfs.AddNew();
      oRight.miVocID = 1; oRight.mjGroup = 0; oRight.miTry = 1; oRight.miMis_100 = 0; oRight.miBox = oUnit.mSysGroup.BoxLearned;
      cAbf oWrong = oUnit.mAbfs.AddNew();
      oWrong.miVocID = 2; oWrong.mjGroup = 1; oWrong.miTry = 2; oWrong.miMis_100 = 100; oWrong.miBox = oUnit.mSysGroup.BoxLearned;

      var oEval = new uEvaluate.cShowArgs(oUnit, oUnit.mSysGroup);
      oEval.CalcAbfSumResult(100);

      Assert.Equal(2, oEval.LearnedCount);
      Assert.Equal(25f, oEval.AverageMis);
      Assert.Equal(new short[] { 100, 50 }, oEval.mAbfEvals.mAbfEvals.ConvertAll(o => o.mhResult).ToArray());
    }

    /// <summary>
    /// A misspelling list as its file keeps it (cSpellWrong.Save, then Load, which keeps the
    /// language names only): a German word misspelt for a fill-in takes the German patterns,
    /// not the general ones.
    /// </summary>
    [Fact]
    public void MisspellingListReadFromItsFileUsesTheGermanPatternsForGerman()
    {
      cUI oUI = new cUI();
      var oList = new cSpellWrong();
      cSpellWrongLang oGeneral = oList.AddLang("*generell*", "");
      cSpellWrongLang oGerman = oList.AddLang("*Deutsch*", "*deu*");
      for (int i = 0; i < cSpellWrong.miLEVEL_COUNT_MAX; i++) { oGeneral.AddLevel("a>e/"); oGerman.AddLevel("a>o/"); }
      var oFile = new cFile(gM.mInstallInfo, cFile.nLocation.Common, cFile.nType.SpellWrong, null, true);
      try
      {
        oList.Save(oFile);
        var oRead = new cSpellWrong();
        Assert.Equal(0, oRead.Load(gM.mInstallInfo.meVersion, false, oFile, oUI));
        cVBits oWrong = oRead.SpellWrongFirstResult(new cVBits("Haus"), new cLanguage("Deutsch", "deu"), 1, 1, null, oUI);
        Assert.Equal("Hous", oWrong.TextSum(cVBits.nControlStyle.Ignore));
      }
      finally
      {
        File.Delete(oFile.Pth);
      }
    }

    /// <summary>
    /// A misspelling list file that needs a newer program leaves no patterns; the first
    /// misspelling then takes the built-in ones. The version message it shows is closed.
    /// </summary>
    [Fact]
    public void MisspellingWithAListFileOfANewerVersionUsesTheBuiltInPatterns()
    {
      cUI oUI = new cUI();
      var oFile = new cFile(gM.mInstallInfo, cFile.nLocation.Common, cFile.nType.SpellWrong, null, true);
      cData.SecureClose(gM.Data.CreateDataWriter(oFile.Pth, cSpellWrong.miREQ_VERSION + 99999));
      System.EventHandler oClose = (s, e) => { foreach (Form o in Application.OpenForms.Cast<Form>().ToArray()) { if (o.Modal) o.Close(); } };
      Application.Idle += oClose;
      try
      {
        Assert.NotNull(new cSpellWrong().SpellWrongFirstResult(new cVBits("Haus"), new cLanguage("Deutsch", "deu"), 1, 1, null, oUI));
      }
      finally
      {
        Application.Idle -= oClose;
        File.Delete(oFile.Pth);
      }
    }
  }
}
