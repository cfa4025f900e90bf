




/*
 * A language entry pairs a display caption with an ISO language object. Some constructors take
 * both directly, one derives the ISO part from the caption through a lookup, and others derive the
 * caption from the ISO code. The caption doubles as the sort key and as the ToString text. Save
 * writes the caption and then the ISO code (empty when there is none), and Load reads them back in
 * that order, handling older files that stored only the caption.
 */
namespace Vok.Core.Lang {
  public class cLanguage : ISortedArrayItem<string> {
    private string msCaption;
    private cIsoLang mIsoLang;

    public cLanguage() {
    }

    /// <summary>
    /// Builds a new cIsoLang from the model's rather than reusing the model's instance.
    /// </summary>
    internal cLanguage(cLanguage vModel) {
      msCaption = vModel.msCaption;
      mIsoLang = new cIsoLang(vModel.mIsoLang);
    }
    public cLanguage(string vsCaption, string vsIsoCode) {
      msCaption = vsCaption;
      mIsoLang = new cIsoLang(vsIsoCode);
    }
    public cLanguage(string vsCaption, cLangInfos vLangInfos, cUI vUI) {
      msCaption = vsCaption;
      mIsoLang = vLangInfos.IsoLang(msCaption, vUI);
    }
    internal cLanguage(cIsoLang vIsoLang, cLangInfos vLangInfos, cLangInfo.nDisplayLang veDisplayLang, bool vbEnglishIfEmpty, cUI vUI) {
      mIsoLang = vIsoLang;
      msCaption = vLangInfos.FirstName(vIsoLang, veDisplayLang, vbEnglishIfEmpty, vUI);
    }

    internal cLanguage(string vsIsoCode, cLangInfos vLangInfos, cLangInfo.nDisplayLang veDisplayLang, bool vbEnglishIfEmpty, cUI vUI) {
      mIsoLang = new cIsoLang(vsIsoCode);
      msCaption = vLangInfos.FirstName(mIsoLang, veDisplayLang, vbEnglishIfEmpty, vUI);
    }

    public cLanguage(string vsCaption, cIsoLang vIsoLang) {
      msCaption = vsCaption;
      mIsoLang = vIsoLang;
    }


    public cLanguage(cDataReader vDrd) {
      Load(vDrd);
    }

    /// <summary>
    /// Caption and sort key are one field, so writing SortValue also renames the caption.
    /// </summary>
    public string SortValue {
      get {
        return msCaption;
      }
      set {
        msCaption = value;
      }
    }

    public override string ToString() {
      return msCaption;
    }

    internal string TrainFilePrefix() {
      return gV.SecureLeft(msCaption, 3);
    }

    public string Caption {
      get {
        return msCaption;
      }
    }
    internal string CaptionTranslated(cLangInfo.nDisplayLang veDisplayLang, bool vbEnglishIfEmpty, cUI vUI) {
      string lsTranslated = gM.mLangInfos.FirstName(mIsoLang, veDisplayLang, vbEnglishIfEmpty, vUI);
      // Falls back to the stored caption when the lookup yields null or an empty string.
      return string.IsNullOrEmpty(lsTranslated) ? msCaption : lsTranslated;
    }
    public cIsoLang IsoLang {
      get {
        return mIsoLang;
      }
    }
    internal bool IsEqual(cLanguage vComp) {
      if (msCaption != vComp.msCaption) {
        return false;
      }
      // Captions must match first. The ISO parts then count as equal when both are null, and
      // unequal when only one is null. Otherwise they are compared through IsEqual with true.
      return mIsoLang == null && vComp.mIsoLang == null
        ? true
        : mIsoLang == null
        ? false
        : vComp.mIsoLang == null ? false : mIsoLang.IsEqual(vComp.mIsoLang, true);
    }
    internal string IsoLangCodeOrEmpty {
      get {
        return mIsoLang != null ? mIsoLang.Code(true) : "";
      }
    }
    internal string IsoLangCodeOrCaption {
      get {
        return mIsoLang != null ? mIsoLang.Code(true) : msCaption;
      }
    }
    internal bool HasValidIsoLang {
      get {
        return mIsoLang != null && mIsoLang.IsValid;
      }
    }

    public void Save(cDataWriter vDwr) {
      vDwr.Write(msCaption);
      vDwr.Write(IsoLangCodeOrEmpty);
    }
    public void Load(cDataReader vDrd) {
      // Files older than version 30907 hold only the caption, so the ISO language is looked up
      // from it. Newer files store the code right after the caption, matching Save's order.
      if (vDrd.FileVersion < 30907) {
        msCaption = vDrd.ReadString();
        mIsoLang = gM.mLangInfos.IsoLang(msCaption, null);
      } else {
        msCaption = vDrd.ReadString();
        mIsoLang = new cIsoLang(vDrd.ReadString());
      }
    }
  }
} // namespace Vok.Core.Lang
