using System;
using Vok.Core.UI;

namespace Vok.Core.VEntry.Sty {
  /// <summary>
  /// The picture styles of a style set, one cPicStyle for each cPicStyle.nType from Edit to
  /// SmartMobile.
  /// </summary>
  internal class cPicStyles {
    /// <summary>
    /// Joins the styles in the text form stored before file version 40102; each style's own text
    /// uses the level 2 separator (cOpt.nSepLevel_OLD.L2).
    /// </summary>
    private const char maStyleSep_OLD = (char)0x01;
    private cPicStyle[] mPicStyle = new cPicStyle[cPicStyle.miTYPE_COUNT];

    internal cPicStyles() {
      for (int i = 0; i < cPicStyle.miTYPE_COUNT; i++) {
        mPicStyle[i] = new cPicStyle((cPicStyle.nType)i);
      }
      SetPrefs();
    }

    internal cPicStyle PicStyle(cPicStyle.nType veType) {
      return mPicStyle[(int)veType];
    }

    internal void SetPrefs() {
      foreach (cPicStyle oPicStyle in mPicStyle) {
        oPicStyle.SetPrefs();
      }
    }

    internal void CopyFrom(cPicStyles vSource, cUI vUI) {
      for (int i = 0; i < cPicStyle.miTYPE_COUNT; i++) {
        mPicStyle[i].CopyFrom(vSource.mPicStyle[i]);
      }
    }

    internal bool IsEqualTo(cPicStyles vSource) {
      for (int i = 0; i < cPicStyle.miTYPE_COUNT; i++) {
        if (!mPicStyle[i].IsEqualTo(vSource.mPicStyle[i])) return false;
      }
      return true;
    }

    internal void Dispose() {
      foreach (cPicStyle oPicStyle in mPicStyle) {
        oPicStyle.Dispose();
      }
    }

    /// <summary>
    /// The count comes first, so that Load can skip styles of types it does not know.
    /// </summary>
    internal void Save(cDataWriter vDwr) {
      vDwr.Write(cPicStyle.miTYPE_COUNT);
      foreach (cPicStyle oPicStyle in mPicStyle) {
        oPicStyle.Save(vDwr);
      }
    }

    internal void Load(cDataReader vDrd) {
      int viCount = vDrd.ReadInt32();
      for (int i = 0; i < viCount; i++) {
        if (i < cPicStyle.miTYPE_COUNT) {
          mPicStyle[i].Load(vDrd);
        } else {
          cOpt.Skip(vDrd);
        }
      }
    }

    /// <summary>
    /// Reads the text form of files before 40102. Types missing from the text get their defaults.
    /// </summary>
    internal void FromStringV(gM.nVersion veVersion, string vsPicStyles, cUI vUI) {
      string[] sPicStyle = (vsPicStyles ?? "").Split(maStyleSep_OLD);
      for (int i = 0; i < cPicStyle.miTYPE_COUNT; i++) {
        if (i < sPicStyle.Length) {
          mPicStyle[i].FromStringV(veVersion, sPicStyle[i], vUI);
        } else {
          mPicStyle[i].SetPrefs();
        }
      }
    }
  }
}
