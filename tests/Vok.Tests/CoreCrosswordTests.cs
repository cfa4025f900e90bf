using Vok.Core;
using Vok.Core.Training;
using Vok.Core.Training.Puzzle;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class CoreCrosswordTests
  {
    /// <summary>
    /// A crossword unit as uUnit and the creation window build it (cUnitOpt.Create, the entries
    /// in cCrossAbfs, cCrossField.Calculate): the words that share letters are laid into the
    /// square field, the placed ones are moved to the end behind those that found no place, and
    /// the unit starts on the last one.
    /// </summary>
    [Fact]
    public void CrosswordFieldTakesTheWordsThatShareLetters()
    {
      string[] asWords = { "HAUS", "BAUM", "HUND", "KATZE", "WASSER" };
      var oUnit = (cUnitCross)cUnitOpt.Create(gM.nTT.Cross);
      oUnit.meTrainType = gM.nTT.Cross;
      oUnit.mePuzzleFieldForm = cCrossField.nType.Square;
      oUnit.miPuzzleFieldSizeX = 15;
      oUnit.miPuzzleFieldSizeY = 15;
      oUnit.mbPuzzleUseAll = true;
      oUnit.mbPuzzleCapitals = true;
      oUnit.mAbfs = new cAbfs();
      oUnit.mCAbfs.ReDimCAbf(asWords.Length);
      for (int i = 1; i <= asWords.Length; i++)
      {
        oUnit.mAbfs.AddNew();
        oUnit.mCAbfs.mCAbf[i] = new cCrossAbf(i, 0, asWords[i - 1], new string('\0', asWords[i - 1].Length), "", i, "");
      }
      oUnit.mCAbfs.miNCAbf = asWords.Length;

      oUnit.mField.Calculate(new cCrosswordCreateStatus(null), new cUI(), null, oUnit, oUnit.mCAbfs, 1f, 0, 0, 1000);

      int iToEnter = oUnit.mCAbfs.miToEnter;
      Assert.True(asWords.Length - iToEnter >= 2);
      for (int i = 1; i <= asWords.Length; i++)
      {
        Assert.Equal(i > iToEnter, oUnit.mCAbfs.mCAbf[i].IsUsedInField);
      }
      // The unit starts on the last entry, one that lies in the field.
      oUnit.ResetState();
      Assert.Equal(oUnit.mCAbfs.mCAbf[asWords.Length].meDirec, oUnit.mState.meCurDirec);
    }
  }
}
