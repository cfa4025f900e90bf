/*
 * Abstract base that connects one language's settings to UI controls supplied by a derived class.
 * The derived class fills lists through the abstract Init methods and exposes selected positions
 * through the abstract index properties. This class loads those lists with localized items and
 * converts the positions to typed values: char set codes, booleans, enums and the Hapi language.
 * It also holds the language selector, one selector per media type, four auto-text controls and a
 * colour set. The auto-text controls and colours must be stored through InitAutoText before
 * FromAutoText, ToAutoText or AutoTextSetLangPrefs run.
 */
using Vok.Core.Lang;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.Core.VP;
using Vok.Core.VEntry;
using Vok.Core.Training.Hapi;

namespace Vok.Core.VF {
/// <summary>Datei mit Language1 and Language2</summary>
public abstract class cFileInfoLangUI {

  // für AutoText
  cAutoTextUI mAutoWrdRig, mAutoWrdAud, mAutoPhrRig, mAutoPhrAud;
  /// <summary>
  /// Stored only by InitAutoText and read only by AutoTextSetReadOnly.
  /// </summary>
  cColors mColors;

  /// <summary>
  /// These abstract hooks are the only contact with the concrete controls; the internal properties
  /// below translate their indexes into typed values.
  /// </summary>
  protected abstract bool HapiLangVisible { set; }
  protected abstract void InitHapiLang(string[] vsItems);
  protected abstract void InitImeSupport(string[] vsItems);
  protected abstract void InitAlignMirror(string[] vsItems);
  protected abstract void InitAddInfSymbol(string[] vsItems);
  protected abstract void InitVocCaptForm(string[] vsItems);
  protected abstract void InitVocCaptComment(string[] vsItems);
  protected abstract void InitVocCaptAddInf(string[] vsItems);
  protected abstract void InitVocCaptPhr(string[] vsItems);
  protected abstract void InitAutoRigUseInf(string[] vsItems);
  protected internal abstract void InitMainCS(string[] vsItems);
  protected internal abstract void InitCommonCS(string[] vsItems);
  protected internal abstract void InitDefaultStyWrd(string[] vsItems);
  protected internal abstract void InitDefaultStyPhr(string[] vsItems);
  protected internal abstract void InitDefaultStyAddInf(string[] vsItems);
  protected internal abstract int DefaultStyWrd { get; set; }
  protected internal abstract int DefaultStyPhr { get; set; }
  protected internal abstract int DefaultStyAddInf { get; set; }
  protected abstract int MainCSIndex { get; set; }
  protected abstract int CommonCSIndex { get; set; }
  protected internal abstract string SpecialChars { get; set; }
  protected abstract int ImeSupportIndex { get; set; } // 0 .. nein, 1 .. ja
  protected abstract int AlignMirrorIndex { get; set; } // 0 .. nein, 1 .. ja
  protected abstract int AddInfSymbolIndex { get; set; }
  protected abstract int VocCaptFormIndex { get; set; }
  protected abstract int VocCaptCommentIndex { get; set; }
  protected abstract int VocCaptAddInfIndex { get; set; }
  protected abstract int VocCaptPhrIndex { get; set; }
  protected abstract int AutoRigUseInf { get; set; }
  protected abstract int HapiLangIndex { get; set; }
  protected internal abstract string LangCaption { get; set; }
  protected internal abstract void SetSpecialCharFont(string vsName, short vhCharSet);

  /// <summary>Language</summary>
  internal cIsoLangSelUI mLang { get; private set; }
  /// <summary>
  /// Sized by gM.nMT.cnxMT and indexed by casting a gM.nMT value to int.
  /// </summary>
  private cIsoLangSelUI[] mUseMediaColls = new cIsoLangSelUI[(int)gM.nMT.cnxMT];

  // für besondere UI wird Lang mit ...
  protected internal cFileInfoLangUI(cIsoLangSelUI vCboLang, cIsoLangSelUI vCboUseMediaCollsAud, cIsoLangSelUI vCboUseMediaCollsPic, cIsoLangSelUI vCboUseMediaCollsVid, cIsoLangSelUI vCboUseMediaCollsTxt, cIsoLangSelUI vCboUseMediaCollsPho) {
    // Each media selector goes into the slot of its own type, so UseMediaColls can find it by
    // gM.nMT.
    mLang = vCboLang;
    mUseMediaColls[(int)gM.nMT.Aud] = vCboUseMediaCollsAud;
    mUseMediaColls[(int)gM.nMT.Pic] = vCboUseMediaCollsPic;
    mUseMediaColls[(int)gM.nMT.Vid] = vCboUseMediaCollsVid;
    mUseMediaColls[(int)gM.nMT.Txt] = vCboUseMediaCollsTxt;
    mUseMediaColls[(int)gM.nMT.Pho] = vCboUseMediaCollsPho;
  }

  /// <summary>
  /// Must run before the auto-text transfer methods, which use these controls without a null check.
  /// </summary>
  public void InitAutoText(cAutoTextUI vAutoWrdRig, cAutoTextUI vAutoWrdAud, cAutoTextUI vAutoPhrRig, cAutoTextUI vAutoPhrAud, cColors vColors) {
    mAutoWrdRig = vAutoWrdRig;
    mAutoWrdAud = vAutoWrdAud;
    mAutoPhrRig = vAutoPhrRig;
    mAutoPhrAud = vAutoPhrAud;
    mColors = vColors;
  }
  
  public void Init(cUI vUI) {
    // The Hapi list gets cHapi's language items when gV.Confirm(true) is true, otherwise a single
    // "(Deaktiviert)" entry.
    HapiLangVisible = true;
    if ( gV.Confirm(true) )
      InitHapiLang(cHapi.CboLangItems(vUI));
    else InitHapiLang(cUI.ArrayOfItemList(vUI.Res(1393, "(Deaktiviert)")));
    // Item order in each list fixes the index the properties read back. For example, for IME the
    // second item is index 1, which ImeSupport reads as true.
    InitImeSupport(cUI.ArrayOfItemList(vUI.Res(1395, "{{IME-Eingabemodus}} Deaktiviert#Aktiviert")));
    InitAlignMirror(cUI.ArrayOfItemList(vUI.Res(1396, "{{Textausrichtung}} Normal#Gespiegelt")));
    InitAddInfSymbol(cUI.ArrayOfItemList(vUI.Res(8282, "Glühbirne#Kanji#Chinesisch")));
    InitVocCaptForm(cUI.ArrayOfItemList(vUI.Res(8504, "(Deaktiviert)#Alle {{Formen anzeigen}}")));
    InitVocCaptComment(cUI.ArrayOfItemList(vUI.Res(8505, "(Deaktiviert)#Nur die erste {{Anmerkung anzeigen}}#Alle {{Anmerkungen anzeigen}}")));
    InitVocCaptAddInf(cUI.ArrayOfItemList(vUI.Res(8506, "(Deaktiviert)#Nur die erste {{Lernhilfe anzeigen}}#Alle {{Lernhilfen anzeigen}}")));
    InitVocCaptPhr(cUI.ArrayOfItemList(vUI.Res(8507, "(Deaktiviert)#Nur den ersten {{Satz anzeigen}}#Alle {{Sätze anzeigen}}")));
    InitAutoRigUseInf(cUI.ArrayOfItemList(vUI.Res(8283, "(Deaktiviert)#Jeweils die erste Lernhilfe{{verwenden}}#Alle Lernhilfen{{verwenden}}")));
  }

  /// <summary>füllt Combobox</summary>
  internal void InitLangLists(cIsoLangCboItem[] vLangItems, cIsoLangCboItem[] vUseMediaCollsItems) {
    // The same item array fills every media-type selector.
    mLang.Fill(vLangItems);
    for (int i = 0; i < (int)gM.nMT.cnxMT; i++)
      mUseMediaColls[i].Fill(vUseMediaCollsItems);
  }

  internal cIsoLangSelUI UseMediaColls(gM.nMT veMT) { return mUseMediaColls[(int)veMT]; }

  /// <summary>setzt bei AutoText die "Passt zu"-Kombination</summary>
  internal void AutoTextSetLangPrefs(cLangInfo vLangInfo) {
    // Only the two Rig controls receive language preferences; the Aud controls are left as they
    // are.
    mAutoWrdRig.SetLangPrefs(vLangInfo);
    mAutoPhrRig.SetLangPrefs(vLangInfo);
  }

  /// <summary>stellt Sprachfelder clientseitig auf ReadOnly</summary>
  internal void AutoTextSetReadOnly() {
    // If InitAutoText was never called, this returns without effect.
    if ( mAutoWrdRig == null ) return;
    // Each word control is paired with its matching phrase control: WrdRig with PhrRig and WrdAud
    // with PhrAud.
    mAutoWrdRig.SetReadOnly(mAutoPhrRig, mColors);
    mAutoWrdAud.SetReadOnly(mAutoPhrAud, mColors);
  }

  internal void FromAutoText(cAutoTexts vAutoTexts, cUI vUI) {
    // user-abhängig, aber sprachunabhängig
    mAutoWrdRig.FromAutoText(vAutoTexts.mAutoWrdRig, vUI);
    mAutoWrdAud.FromAutoText(vAutoTexts.mAutoWrdAud, vUI);
    mAutoPhrRig.FromAutoText(vAutoTexts.mAutoPhrRig, vUI);
    mAutoPhrAud.FromAutoText(vAutoTexts.mAutoPhrAud, vUI);
    // The combo position comes from IndexInCbo; ToAutoText stores it back through FromCboIndex.
    AutoRigUseInf = vAutoTexts.IndexInCbo;
  }

  internal void ToAutoText(cAutoTexts vAutoTexts) {
    // user-abhängig, aber sprachunabhängig
    mAutoWrdRig.ToAutoText(vAutoTexts.mAutoWrdRig);
    mAutoWrdAud.ToAutoText(vAutoTexts.mAutoWrdAud);
    mAutoPhrRig.ToAutoText(vAutoTexts.mAutoPhrRig);
    mAutoPhrAud.ToAutoText(vAutoTexts.mAutoPhrAud);
    vAutoTexts.FromCboIndex(AutoRigUseInf);
  }

  // davon abgeleitet
  internal short MainCS {
    // The UI holds a list position, and mCharSets.GetCode and GetIndex convert between that
    // position and the char set code.
    get { return gM.mCharSets.GetCode(MainCSIndex); }
    set { MainCSIndex = gM.mCharSets.GetIndex(value); }
  }
  internal short CommonCS {
    get { return gM.mCharSets.GetCode(CommonCSIndex); }
    set { CommonCSIndex = gM.mCharSets.GetIndex(value); }
  }
  internal bool ImeSupport {
    // Any index other than 1 reads as false.
    get { return ImeSupportIndex == 1; }
    set { ImeSupportIndex = value ? 1 : 0; }
  }
  internal bool AlignMirror {
    get { return AlignMirrorIndex == 1; }
    set { AlignMirrorIndex = value ? 1 : 0; }
  }
  internal cVP.nAddInfSymbol AddInfSymbol {
    get {
      try {
        return (cVP.nAddInfSymbol)AddInfSymbolIndex;
      }
      catch {
        return cVP.nAddInfSymbol.Normal;
      }
    }
    // The setter stores the enum's int value as the list index, so the list order must follow the
    // enum order.
    set { AddInfSymbolIndex = (int)value; }
  }
  internal cVocCapt.nForm VocCaptForm {
    // Like the next three properties, the index is cast straight to the enum, so the list in Init
    // must follow the enum order.
    get { return (cVocCapt.nForm)VocCaptFormIndex; }
    set { VocCaptFormIndex = (int)value; }
  }
  internal cVocCapt.nComment VocCaptComment {
    get { return (cVocCapt.nComment)VocCaptCommentIndex; }
    set { VocCaptCommentIndex = (int)value; }
  }
  internal cVocCapt.nAddInf VocCaptAddInf {
    get { return (cVocCapt.nAddInf)VocCaptAddInfIndex; }
    set { VocCaptAddInfIndex = (int)value; }
  }
  internal cVocCapt.nPhr VocCaptPhr {
    get { return (cVocCapt.nPhr)VocCaptPhrIndex; }
    set { VocCaptPhrIndex = (int)value; }
  }

  internal gM.nHapiLang HapiLang {
    // Converted through cHapi's index mapping rather than by a cast.
    get { return cHapi.LangOfCboIndex(HapiLangIndex); }
    set { HapiLangIndex = cHapi.CboLangInd(value); }
  }
}
} // ns
