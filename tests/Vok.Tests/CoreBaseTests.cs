using System;
using System.IO;
using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Lang;
using Xunit;

namespace Vok.Tests
{
  public class CoreBaseTests
  {
    /// <summary>
    /// A missing texts file is no error: cUI then shows the raw text of each call, without its
    /// "{{...}}" clauses, and a code alone gives nothing.
    /// </summary>
    [Fact]
    public void MissingTextsFileShowsRawTextWithoutBraceClauses()
    {
      string sPth = Path.Combine(Path.GetTempPath(), "VokCoreBase_" + Guid.NewGuid().ToString("N") + ".dt6");
      var oUI = new cUI(gM.nVersion.V6, cIsoLang.German, sPth);

      Assert.Equal("Datei öffnen", oUI.Res(123, "Datei {{file}} öffnen"));
      Assert.Equal("Speichern", oUI.Res(124, "Speichern{{save}}"));
      Assert.Equal("", oUI.Res(123));
    }

    /// <summary>
    /// The user's own data reads back as written; the program's hidden values are neither
    /// written nor decoded.
    /// </summary>
    [Fact]
    public void UserDataReadsBackButHiddenProgramValuesDecodeNothing()
    {
      string sCoded = cCrypt.Crypt(cCrypt.nType.UserPassword, "Geheim 1");

      Assert.NotEqual("Geheim 1", sCoded);
      Assert.Equal("Geheim 1", cCrypt.DeCrypt(cCrypt.nType.UserPassword, sCoded));
      Assert.Equal("", cCrypt.DeCrypt(cCrypt.nType.UserCheckString, "no encoding!"));
      Assert.Equal("", cCrypt.Crypt(cCrypt.nType.UpdateUrl, "http://example.org/update"));
      Assert.Equal("", cCrypt.DeCrypt(cCrypt.nType.Licence_VT4OrHigher, sCoded));
    }

    /// <summary>
    /// A separated string without a closing separator reads field by field to its last field,
    /// and only then is done.
    /// </summary>
    [Fact]
    public void SplitReadsEveryFieldToTheLast()
    {
      var oSplit = new gV.cSplit("3/7");

      Assert.Equal(3, oSplit.NextDataInt());
      Assert.False(oSplit.Done);
      Assert.Equal(7, oSplit.NextDataInt());
      Assert.True(oSplit.Done);
    }

    /// <summary>
    /// A licence file found in the installation never counts as valid, so the access stays the
    /// demo that SetPrefsVT5OrHigher sets.
    /// </summary>
    [Fact]
    public void LicenceFileIsNeverValidAndTheDemoStays()
    {
      string sPth = Path.Combine(Path.GetTempPath(), "VokCoreBase_" + Guid.NewGuid().ToString("N") + ".hkt");
      File.WriteAllText(sPth, "Full_ 1665");
      try
      {
        var oAcc = new cAccessConstructor(gM.nVersion.V6, sPth);

        Assert.False(oAcc.IsValid);
        Assert.Equal(cAccessConstructor.nCategory.Demo, oAcc.meSetupCategory);
        Assert.Equal(cAccess.nType.Demo_, oAcc.meAccessType);
      }
      finally
      {
        File.Delete(sPth);
      }
    }
  }
}
