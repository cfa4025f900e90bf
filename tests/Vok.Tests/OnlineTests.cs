using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.Online;
using Vok.Core.Online.Wiki;
using Vok.Core.User;
using Vok.Core.VF;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class OnlineTests
  {
    /// <summary>
    /// "Aus dem Internet laden" against the stand-in server (stubs/VokServer, started here on a
    /// free port, with VOK_SERVER_URL pointing at it): the download index that the program loads
    /// from cUrl.DownloadIndex lists the server's vocabulary file, and the download manager's pack
    /// download, with the address the import builds from the index, puts it into the demo folder,
    /// where it opens with its entries.
    /// </summary>
    [Fact]
    public void DownloadFromTheServerPutsTheFileIntoTheDemoFolder()
    {
      cUI oUI = new cUI();
      string sServerDiry = Path.Combine(Path.GetTempPath(), "VokServer_" + Guid.NewGuid().ToString("N"));
      string sServerVocPth = Path.Combine(sServerDiry, "voc", "Demo", "Online" + gM.msSUFFIX_VT());
      Directory.CreateDirectory(Path.GetDirectoryName(sServerVocPth));
      cAct oAct = new cAct(null, cFile.nLocation.Personal, sServerVocPth, new cLanguage("Test", "eng"), null, "Test",
        new cLanguage("Deutsch", "deu"), new cLanguage("English", "eng"), true, oUI);
      cVoc oVoc = oAct.mVF.NewVoc();
      oVoc.SetVEntries("{+Haus", "{+house");
      oAct.mVF.AddVoc(oVoc);
      oVoc = oAct.mVF.NewVoc();
      oVoc.SetVEntries("{+Baum", "{+tree");
      oAct.mVF.AddVoc(oVoc);
      oAct.SaveVF(oUI);
      oAct.Dispose();

      int iPort = FreePort();
      string sOldUrl = Environment.GetEnvironmentVariable("VOK_SERVER_URL");
      Process oServer = StartServer(iPort, sServerDiry);
      try
      {
        Environment.SetEnvironmentVariable("VOK_SERVER_URL", "http://127.0.0.1:" + iPort);
        string sIndexPth = Path.Combine(sServerDiry, "DownloadIndex.tmp");
        Assert.True(new cDownload().DownloadFile(cUrl.DownloadIndex(gM.nVersion.V6), sIndexPth) > 0);
        cWebDir oWebDir = new cWebDir("");
        Assert.True(oWebDir.Load(gM.nVersion.V6, sIndexPth, oUI));
        cWebDirFile oFile = oWebDir.mFiles.Find(f => f.msFile == "Online");
        Assert.NotNull(oFile);
        Assert.Equal("Demo", oFile.msFolder);
        Assert.Equal(2, oFile.miVocCount);

        cUser oUser = new cUser(gM.mInstallInfo);
        oUser.Shortcut = "OnlineTests";
        var oDownload = new cDownloadManagerFile(new cDownloadManager(1), cDownloadManagerFile.nType.VFDataPack,
          oWebDir.msLocation + oFile.msUrlDownload, Path.Combine(oUser.TempDiry, "DownloadComp.tmp"),
          gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc), false, oFile.msFolder + " - " + oFile.msFile, oFile.mlSizeCompr);
        oDownload.Download(oUI, oUser);
        Assert.Equal(cDownloadManagerFile.nLoadStatus.LoadedNew, oDownload.meLoadStatus);

        // cVF.Load reports a missing file in a message box, which would wait for a click here.
        string sVocPth = Path.Combine(gM.mInstallInfo.DiryCommonVoc("Demo"), oFile.msNewFile);
        Assert.True(File.Exists(sVocPth), sVocPth);
        cVF oVF = gM.Data.CreateVF();
        Assert.Equal(gM.nVFOpenError.None, oVF.Load(sVocPth, false, false, null, oUI));
        Assert.Equal(2, oVF.VocCount);
        Assert.Equal("{+Haus", oVF.VocOfIndex(0).VEntry(1));
        Assert.Equal("{+tree", oVF.VocOfIndex(1).VEntry(2));
        oVF.Dispose();
      }
      finally
      {
        Environment.SetEnvironmentVariable("VOK_SERVER_URL", sOldUrl);
        if (!oServer.HasExited) oServer.Kill();
        oServer.WaitForExit();
        try { Directory.Delete(sServerDiry, true); } catch (IOException) { }
      }
    }

    /// <summary>
    /// A wiki user writes a row of the language index with its cells on one line ("| a || b"), as
    /// wiki syntax allows: cWiki.Import, which the download manager calls for the index page,
    /// reads it as it reads the program's own rows with a line per cell.
    /// </summary>
    [Fact]
    public void WikiIndexRowWithItsCellsOnOneLineIsImported()
    {
      cWikiIndex1 oIndex = new cWikiIndex1();
      cWikiIndex1Item oItem = oIndex.Item("DEU:Index", null);
      oItem.msNativeCaption = "Deutsch";
      oItem.miNForeign = 3;
      oItem.miEntryCount = 120;
      string sWT = cWiki.Export(oIndex, new cWikiPageNames("deu", "", ""), false);
      int jRow = sWT.LastIndexOf(cWiki.msWIKI_NEW_LINE) + cWiki.msWIKI_NEW_LINE.Length;
      int jEnd = sWT.LastIndexOf(cWiki.msWIKI_TABLE_END);
      sWT = sWT.Substring(0, jRow) + "\r\n" + sWT.Substring(jRow + 2, jEnd - jRow - 2).Replace(cWiki.msWIKI_NEW_CELL, " || ") + sWT.Substring(jEnd);

      cWikiIndex1 oRead = new cWikiIndex1();
      cWiki.Import(oRead, sWT, new cUI());

      cWikiIndex1Item oReadItem = Assert.Single(oRead.Items);
      Assert.Equal("DEU:Index", oReadItem.msIndex2Link);
      Assert.Equal(3, oReadItem.miNForeign);
      Assert.Equal(120, oReadItem.miEntryCount);
    }

    private static int FreePort()
    {
      var oListener = new TcpListener(IPAddress.Loopback, 0);
      oListener.Start();
      int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
      oListener.Stop();
      return iPort;
    }

    /// <summary>
    /// VokServer.exe comes with the project reference beside this assembly; under Mono it runs
    /// through mono. Returns once the server says that it listens.
    /// </summary>
    private static Process StartServer(int viPort, string vsDiry)
    {
      string sExe = Path.Combine(Path.GetDirectoryName(typeof(OnlineTests).Assembly.Location), "VokServer.exe");
      string sArgs = viPort + " \"" + vsDiry + "\"";
      bool bMono = Type.GetType("Mono.Runtime") != null;
      var oInfo = new ProcessStartInfo(bMono ? "mono" : sExe, bMono ? "\"" + sExe + "\" " + sArgs : sArgs);
      oInfo.UseShellExecute = false;
      oInfo.RedirectStandardOutput = true;
      var oListening = new ManualResetEvent(false);
      var oServer = new Process { StartInfo = oInfo };
      oServer.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("VokServer:")) oListening.Set(); };
      oServer.Start();
      oServer.BeginOutputReadLine();
      Assert.True(oListening.WaitOne(TimeSpan.FromSeconds(60)), "VokServer did not start");
      return oServer;
    }
  }
}
