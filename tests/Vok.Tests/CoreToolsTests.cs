using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Online.Wiki;
using Vok.Core.Tools;
using Vok.Core.Tools.Audio;
using Vok.GUI.Win;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class CoreToolsTests
  {
    // Wiki upload names a vocabulary file's page from target group, folder and file base; wiki
    // download reads the page name back into folder and file base. '#' in a file base stands for
    // the target group separator '*' of the page name, both ways.
    [Fact]
    public void WikiPageNameOfFileReadsBackToSameFolderAndFileBase()
    {
      var oNames = new cWikiPageNames("en", "Basics", "Verbs#Fr");
      Assert.Equal("EN:Basics:Verbs*Fr", oNames.PageNameVF);
      Assert.Equal("EN:Index", oNames.PageNameIndex2);
      Assert.Equal("EN:Basics:Index", oNames.PageNameIndex3);

      var oRead = new cWikiPageNames(oNames.PageNameVF);
      Assert.Equal("Basics", oRead.VFFolder);
      Assert.Equal("Verbs#Fr", oRead.VFFileBase);
      Assert.Equal(oNames.PageNameVF, oRead.PageNameVF);
    }

    // The keyboard templates read from their file replace the ones held before, so a list read
    // again from the file it was saved to holds each template once.
    [Fact]
    public void TemplatesReadAgainReplaceTheOnesHeld()
    {
      cTemplates oTemplates = new cTemplates();
      oTemplates.AddNew(-1);
      cFile oFile = new cFile(gM.mInstallInfo, cFile.nLocation.Common, cFile.nType.Templates, null, true);
      try
      {
        oTemplates.Save(oFile.Pth);
        oTemplates.Load(gM.nVersion.V6, false, oFile, new cUI());
        Assert.Single(oTemplates.mTemplates);
      }
      finally
      {
        File.Delete(oFile.Pth);
      }
    }

    // Tools / Setup-Konfigurationsdateien erstellen opens the setup URL configurations: a shop
    // added there and named (internal and shown name) is saved with OK and listed when the
    // window is opened again.
    [Fact]
    public void SetupConfigurationsKeepAShopAddedInTheWindow()
    {
      cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
      ToolStripItem oItem = ((ToolStripMenuItem)((MenuStrip)oSession.W.WFrame.Controls.Find("mnsMain", true)[0]).Items["mmuTools"]).DropDownItems["mmuToolsUrlConfigs"];
      Func<string, Control> oCtl = (sName) => oSession.W.WZUrlConfig.Controls.Find(sName, true)[0];
      string[] sListed = null;
      EventHandler oAdd = null, oRead = null;
      oAdd = (s, e) => { Application.Idle -= oAdd; try { ((Button)oCtl("cmdAddUrlConfig")).PerformClick(); oCtl("txtInternalName").Text = "ShopA"; oCtl("txtShopName").Text = "Shop A"; } finally { ((Button)oCtl("cmdOK")).PerformClick(); } };
      oRead = (s, e) => { Application.Idle -= oRead; try { sListed = ((ListBox)oCtl("lstUrlConfigs")).Items.Cast<object>().Select(o => o.ToString()).ToArray(); } finally { ((Button)oCtl("cmdOK")).PerformClick(); } };
      try
      {
        Application.Idle += oAdd;
        oItem.PerformClick();
        Application.Idle += oRead;
        oItem.PerformClick();
      }
      finally
      {
        Application.Idle -= oAdd;
        Application.Idle -= oRead;
      }
      Assert.Equal(new[] { "ShopA (0 Links)" }, sListed);
    }

    // In the setup URL configurations a link of the type "Upgrade ... herunterladen bei ~1" uses
    // placeholder 1 only, so of the placeholder boxes only the first one is shown.
    [Fact]
    public void SetupConfigurationsShowTheBoxOfThePlaceholderTheLinkUses()
    {
      cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
      ToolStripItem oItem = ((ToolStripMenuItem)((MenuStrip)oSession.W.WFrame.Controls.Find("mnsMain", true)[0]).Items["mmuTools"]).DropDownItems["mmuToolsUrlConfigs"];
      Func<string, Control> oCtl = (sName) => oSession.W.WZUrlConfig.Controls.Find(sName, true)[0];
      bool[] bShown = null;
      EventHandler oLink = null;
      oLink = (s, e) => { Application.Idle -= oLink; try { ((Button)oCtl("cmdAddUrlConfig")).PerformClick(); ((Button)oCtl("cmdAddLink")).PerformClick(); ((ComboBox)oCtl("cboLinkType")).SelectedIndex = 1; bShown = new[] { oCtl("txtLinkVar1").Visible, oCtl("txtLinkVar2").Visible, oCtl("txtLinkVar3").Visible }; } finally { oSession.W.FormHide(oSession.W.WZUrlConfig, cForms.nForm.ZUrlConfig); } };
      try
      {
        Application.Idle += oLink;
        oItem.PerformClick();
      }
      finally
      {
        Application.Idle -= oLink;
      }
      Assert.Equal(new[] { true, false, false }, bShown);
    }

    // Tools / Vertonungsliste erstellen from a source without any "SoundFile<Tab>Category<Tab>Word"
    // line writes a complete list of no records: the 28-byte header with count 0, the index of
    // the name block alone (0 and its end, 1) and the name block "/", whose end closes the data.
    [Fact]
    public void WavListOfASourceWithoutRecordsIsWrittenWhole()
    {
      string sDiry = Path.Combine(Path.GetTempPath(), "VokWavList_" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(sDiry);
      string sSrcPth = Path.Combine(sDiry, "Source.txt"), sDestPth = Path.Combine(sDiry, "List.bin");
      File.WriteAllText(sSrcPth, "");
      cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
      gM.ShowStatus oShow = (s, b) => { };

      new uZWavList(oSession).CmdStart(sSrcPth, sDestPth, oShow, oShow, oShow);

      byte[] aBytes = File.ReadAllBytes(sDestPth);
      Directory.Delete(sDiry, true);
      Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0, 29, 0, 0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 38, 0, 0, 0, 0, 0, 0, 0, 1, (byte)'/' },
        aBytes.Skip(8).ToArray());
    }
  }
}
