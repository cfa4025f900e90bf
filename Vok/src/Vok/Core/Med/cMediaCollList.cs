/*
 * Collects descriptions of media collections by scanning directories for index files. It then
 * builds a sorted list of their languages for display, summaries and combo items. Both
 * constructors fill mItems first and call CreateLangList afterwards, because the language list is
 * derived from the items. Select filters the collected items by media type, language, location and
 * source.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Lang;
using Vok.Core.User;

namespace Vok.Core.Med {
  public class cMediaCollList {
    protected gM.nVersion meVersion;
    protected cSortedArray<string, cLanguage> msoaLang;


    internal void Dispose_UNUSED() {
      mItems.Clear();
      msoaLang.Dispose();
    }

    protected List<cMediaCollInfo> mItems = new List<cMediaCollInfo>();
    /// <summary>
    /// Scans only the single directory vsDiry, tagging each found collection with veLocation.
    /// </summary>
    internal cMediaCollList(cLangInfos vLangInfos, cFile.nLocation veLocation,
      string vsDiry, cUI vUI, gM.nVersion veVersion,
      gM.ShowStatus vdelShowStatus = null) {
      meVersion = veVersion;
      mItems.Clear();
      AddDiry(veLocation, vsDiry, vUI, vdelShowStatus);
      CreateLangList(vLangInfos, vUI);
    }

    // Adds the MediaCollections of all locations.
    // if vbAllowInstalled == false Mediacolls from the Installed location will not be added
    internal cMediaCollList(cInstallInfo vInstallInfo, cLangInfos vLangInfos,
      cUser vUser, cUI vUI, gM.nVersion veVersion, 
      gM.ShowStatus vdelShowStatus = null, bool vbAllowInstalled = true) {
      // Each location in cFile.meLOCATIONS is scanned in turn. Its media folder comes from
      // gM.mInstallInfo.Diry, and the Installed location is skipped when vbAllowInstalled is
      // false.
      meVersion = veVersion;
      mItems.Clear();
      foreach (cFile.nLocation eLocation in cFile.meLOCATIONS) {
        if (eLocation != cFile.nLocation.Installed || vbAllowInstalled) {
          string sDiry = gM.mInstallInfo.Diry(eLocation, cFile.nFolder.Media, vUser);
          AddDiry(eLocation, sDiry, vUI, vdelShowStatus);
        }
      }
      CreateLangList(vLangInfos, vUI);
    }

    /// <summary>
    /// One language entry is added per collection. The display name falls back to the uppercase ISO
    /// code when no language info is found.
    /// </summary>
    private void CreateLangList(cLangInfos vLangInfos, cUI vUI) {
      msoaLang = new cSortedArray<string, cLanguage>(cSortedArrayComparer.Text);
      foreach (cMediaCollInfo oInfo in mItems) {
        cIsoLang oLang = oInfo.mIsoLang;
        cLangInfo oLangInfo = vLangInfos.LangInfo(oLang, true);
        if (oLangInfo != null)
          msoaLang.Add(new cLanguage(oLangInfo.FirstName(cLangInfo.nDisplayLang.Current, true, vUI), oLang), false);
        else
          msoaLang.Add(new cLanguage(oLang.CodeUCase(true), oLang), false);
      }
    }

    private void AddDiry(cFile.nLocation veLocation, string vsDiry, cUI vUI, 
      gM.ShowStatus vdelShowStatus = null) {
      // The search pattern is the version's index suffix, so only index files of meVersion are
      // picked up.
      string[] os = gIO.SecureGetFiles(vsDiry, "*" + gM.msSUFFIX_MI(meVersion), false);
      if (os == null || os.Length == 0) return;
      foreach (string s in os) {
        // A file whose info cannot be built is skipped silently, and the status callback reports
        // only files that were added.
        try {
          cMediaCollInfo oinfo = new cMediaCollInfo(meVersion, vsDiry, 
            gIO.NoExtension(gIO.FileOf(s), gM.msSUFFIX_MI(meVersion)), veLocation);
          mItems.Add(oinfo);
          if (vdelShowStatus != null)
            vdelShowStatus(gV.Tx(vUI.Res(7643, "Media-Sammlungen einlesen: ~1 {{Statusanzeige}}"), oinfo.ToString()), true);
        } catch {
        }
      }
    }
    internal void AddUnsortedTo(cSortedArray<string, cIsoLangCboItem> vsoaIsoLangCboItem) {
      // Items are handed over unsorted, leaving the sorting to the target array's build step.
      for (int i = 0; i < msoaLang.ItemCount; i++)
        vsoaIsoLangCboItem.BuildAddUnsorted(new cIsoLangCboItem(msoaLang.ItemAtPosUnsorted(i),
          cIsoLangCboItem.nPurpose.Other));
    }

    internal string Summary(cUI vUI) {
      // The singular text is used for exactly one collection; zero or several use the plural text
      // with both counts.
      if (mItems.Count == 1)
        return gV.Tx(vUI.Res(7644, "Insgesamt ~1 Sprachen in 1 Media-Sammlung"),
          gV.CultStr(msoaLang.ItemCount));
      else
        return gV.Tx(vUI.Res(7645, "Insgesamt ~1 Sprachen in ~2 Media-Sammlungen"),
          gV.CultStr(msoaLang.ItemCount),
        gV.CultStr(mItems.Count));
    }

    internal List<cMediaCollInfo> Items {
      get { return mItems; }
    }

    internal cLanguage[] ToLangList {
      get { return msoaLang.ToItemArray(); }
    }

    internal cIsoLangCboItem[] ToIsoLangCboItems(cIsoLangCboItem.nPurpose vePurpose) {
      // Both null and an empty language list yield null rather than an empty array, so callers
      // must check for null.
      cLanguage[] aLangList = this.ToLangList;
      if (aLangList == null) return null;
      int iLength = aLangList.Length;
      if (iLength == 0) return null;
      cIsoLangCboItem[] aReturn = new cIsoLangCboItem[iLength];
      for (int i = 0; i < iLength; i++)
        aReturn[i] = new cIsoLangCboItem(aLangList[i], vePurpose);
      return aReturn;
    }

    /// <summary>
    /// All four conditions must hold. Unknown as the type matches any type. A null vIsoLang matches
    /// every language unless vbSelectAllIsoLangIsEmpty is false, in which case the result is empty.
    /// </summary>
    internal List<cMediaCollInfo> Select(gM.nMT veMedType, cIsoLang vIsoLang,
      bool vbAllowInstalled = true, bool vbOnlyUserGenerated = false,
      bool vbSelectAllIsoLangIsEmpty = true) {
      List<cMediaCollInfo> oReturn = new List<cMediaCollInfo>();
      // An empty list of items returns an empty list, never null.
      if (mItems.Count == 0) return oReturn;
      if (vIsoLang == null && !vbSelectAllIsoLangIsEmpty) return oReturn;
      foreach (cMediaCollInfo oInfo in mItems) {
        if (veMedType == gM.nMT.Unknown || oInfo.meMedType == veMedType)
          if (vIsoLang == null || oInfo.HasLang(vIsoLang))
            if (vbAllowInstalled || oInfo.meLocation != cFile.nLocation.Installed)
              if (!vbOnlyUserGenerated || oInfo.meSource == cMediaCollInfo.nSource.User)
                oReturn.Add(oInfo);
      }
      return oReturn;
    }

  }
}
