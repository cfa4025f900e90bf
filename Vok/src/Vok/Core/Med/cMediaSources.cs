/*
 * Holds one cMediaTypeSources for each of the 5 media types, stored at the index given by casting
 * gM.nMT to int. Each operation loops over all 5 slots and delegates to the per-type object.
 * Copying, comparing and merging therefore work type by type between two instances.
 */
using System.Collections.Generic;
using Vok.Core.Lang;
using Vok.Core.VF;

namespace Vok.Core.Med
{
  // We have 5 nMT types

  internal class cMediaSources
  {
    internal const string msSOURCES_SEP = "\x0001";

    private cMediaTypeSources[] mSourcesOfType = new cMediaTypeSources[5];
    private string msBaseDiry = "";

    internal cMediaSources() {
      for (int i = 0; i < 5; i++)
        mSourcesOfType[i] = new cMediaTypeSources(this, (gM.nMT)i);
    }

    internal void Clear() {
      for (int i = 0; i < 5; i++)
        mSourcesOfType[i].Clear();
    }

    internal void CopyFrom(cMediaSources vSource, bool vbAlsoDynamicSources) {
      for (int i = 0; i < 5; i++)
        mSourcesOfType[i].CopyFrom(vSource.mSourcesOfType[i], vbAlsoDynamicSources);
    }

    internal string BaseDiry {
      get { return msBaseDiry; }
      set { msBaseDiry = value; }
    }

    internal cMediaTypeSources SourcesOfType(gM.nMT veMedType) {
      return mSourcesOfType[(int)veMedType];
    }

    /// <summary>
    /// Stops at the first type that differs; equal means all 5 types match.
    /// </summary>
    internal bool IsEqualTo(cMediaSources vComp, bool vbAlsoDynamicSources) {
      bool bSame = true;
      for (int i = 0; i < 5; i++) {
        if (!mSourcesOfType[i].IsEqualTo(
          vComp.mSourcesOfType[i], vbAlsoDynamicSources)) {
          bSame = false; break;
        }
      }
      return bSame;
    }

    internal cMediaTypeSourceItem[] ToItemArray(cUI vUI) {
      List<cMediaTypeSourceItem> oSources = new List<cMediaTypeSourceItem>(0);
      // The result lists the sources grouped by type, in enum order from 0 to 4.
      for (int i = 0; i < 5; i++)
        mSourcesOfType[i].EnterToList(oSources, vUI);
      return oSources.ToArray();
    }

    internal bool AddSources(cMediaSources vMediaSources, bool vbAlsoDynamicSources) {
      bool bRet = false;
      for (int i = 0; i < 5; i++) {
        // Every type is merged even after one reports a change, and the result is true if any type
        // added something.
        bRet |= mSourcesOfType[i].AddSources(vMediaSources.mSourcesOfType[i], vbAlsoDynamicSources);
      }
      return bRet;
    }

    internal void AddDynamicSources(cVF vVF, int iILang, cInstallInfo vInstallInfo) {
      // The key language is the other one of the pair: 1 maps to 2, and any other value maps to 1.
      int iIKeyLang = (iILang == 1) ? 2 : 1;
      for (int i = 0; i < 5; i++) {
        gM.nMT eMT = (gM.nMT)i;
        mSourcesOfType[i].AddDynamicSources(vVF,
          vVF.GetUseMediaColls(eMT, iILang), vVF.GetUseMediaColls(eMT, iIKeyLang), vInstallInfo);
      }
    }

    internal void AddDynamicSources(cIsoLang vIsoLang, cInstallInfo vInstallInfo) {
      for (int i = 0; i < 5; i++) {
        gM.nMT eMT = (gM.nMT)i;
        // Without a vocabulary file, the sources are added for the given language only, with no
        // key language.
        mSourcesOfType[i].AddDynamicSources(null, vIsoLang, null, vInstallInfo);
      }
    }
  }


}
