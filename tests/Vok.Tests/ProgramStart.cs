using System;
using System.IO;
using System.Windows.Forms;
using Vok.AudioVideo.Win;
using Vok.Core;
using Vok.Core.UI;
using Vok.Data.Win;
using Vok.GUI.Win;
using Xunit;

// Mono's GDI+ is not safe across threads: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vok.Tests
{
  /// <summary>
  /// Starts gM once for the tests of the "gM" collection, with the call of cFormsWin.Main. The
  /// start folder is a new temp folder; its Redirect.txt, which cInstallInfo reads, puts the
  /// shared, user and licence folders below it, so a test run leaves the machine's folders alone.
  /// </summary>
  public class ProgramStart : IDisposable
  {
    internal readonly string msStartupDiry = Path.Combine(Path.GetTempPath(), "VokTests_" + Guid.NewGuid().ToString("N"));

    public ProgramStart()
    {
      Directory.CreateDirectory(msStartupDiry);
      File.WriteAllLines(Path.Combine(msStartupDiry, "Redirect.txt"), new[] {
        "ALLUSER_PATH=" + Path.Combine(msStartupDiry, "Common"),
        "PRIVATE_PATH=" + Path.Combine(msStartupDiry, "User"),
        "LICENCE_PATH=" + Path.Combine(msStartupDiry, "Licence") });
      gM.Initialize(new cOSWin(), new cDataWin(), new cAudioVideoWin(), new cSkin(gM.nVersion.V6), msStartupDiry, Application.CompanyName, true);
    }

    public void Dispose()
    {
      try { Directory.Delete(msStartupDiry, true); } catch (IOException) { }
    }
  }

  [CollectionDefinition("gM")]
  public class ProgramStartCollection : ICollectionFixture<ProgramStart> { }

  [Collection("gM")]
  public class ProgramStartTests
  {
    private readonly ProgramStart mStart;

    public ProgramStartTests(ProgramStart vStart)
    {
      mStart = vStart;
    }

    /// <summary>
    /// On a machine where the program has never run, the start makes the shared, user and
    /// licence folders with the shared data folders and the program ID file, and runs through to
    /// its last step, the address settings.
    /// </summary>
    [Fact]
    public void StartMakesTheFoldersOfANewInstallation()
    {
      string sCommon = Path.Combine(mStart.msStartupDiry, "Common");

      Assert.True(Directory.Exists(Path.Combine(mStart.msStartupDiry, "User")));
      Assert.True(Directory.Exists(Path.Combine(mStart.msStartupDiry, "Licence")));
      Assert.True(Directory.Exists(gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Cfg)));
      Assert.True(Directory.Exists(gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc)));
      Assert.StartsWith(sCommon, gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc));
      Assert.True(gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.PrgID, null, false).Exists);
      Assert.NotNull(gM.mUrlConfig);
    }
  }
}
