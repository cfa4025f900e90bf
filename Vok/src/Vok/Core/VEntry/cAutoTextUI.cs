/*
 * An abstract base for a set of auto-text editing controls, whose options (delete prefix, suffix,
 * brackets or styles, and replace) are abstract properties that a concrete control set implements.
 * FromAutoText fills the controls from a cAutoText, and ToAutoText writes them back through its
 * setters. SetLangPrefs seeds the replacement text, and the prefixes when the instance is not for
 * phrases, from language info. A checkbox change goes through CheckedChanged to the parent, which
 * is expected to call SetReadOnly with the phrase instance so both sets are weighed together.
 */
using Vok.Core.VF;

namespace Vok.Core.VEntry
{
    public abstract class cAutoTextUI
    {
        readonly  cFileInfoLangUI  mParentLangUI;
        readonly  int  miLang;
        readonly  bool  mbForPhr;

        protected  abstract  bool  DelPrefix { get; set; }
        protected  abstract  bool  DelSuffix { get; set; }
        protected  abstract  bool  DelBracks { get; set; }
        protected  abstract  bool  DelStyles { get; set; }
        protected  abstract  bool  Replace   { get; set; }
        protected  abstract  string  Prefix { get; set; }
        protected  abstract  string  Suffix { get; set; }
        protected  abstract  string  Bracks { get; set; }
        protected  abstract  string  Styles { get; set; }
        protected  abstract  string  ReplaceText { get; set; }

        protected  abstract  void  SetReadOnlyPrefix(bool vbReadOnly, System.Drawing.Color voBackColor);
        protected  abstract  void  SetReadOnlySuffix(bool vbReadOnly, System.Drawing.Color voBackColor);
        protected  abstract  void  SetReadOnlyBracks(bool vbReadOnly, System.Drawing.Color voBackColor);

        protected internal cAutoTextUI(cFileInfoLangUI vParentLangUI, int viLang, bool vbForPhr) { mParentLangUI = vParentLangUI;  miLang = viLang;  mbForPhr = vbForPhr; }

        protected  void  CheckedChanged() { mParentLangUI.AutoTextSetReadOnly(); }

        internal  void  SetReadOnly(cAutoTextUI vControlsPhr, UI.cColors vColors)
        {
            // A text box stays editable if either this set or the phrase set has its delete option
            // on; e.g. DelPrefix false here but true in vControlsPhr gives lbReadOnlyPre false and
            // a window-coloured, editable prefix box.
            bool  lbReadOnlyPre = !DelPrefix  &&  !vControlsPhr.DelPrefix,
                lbReadOnlySuf = !DelSuffix  &&  !vControlsPhr.DelSuffix,
                lbReadOnlyBra = !DelBracks  &&  !vControlsPhr.DelBracks;
            SetReadOnlyPrefix(lbReadOnlyPre, TxtDelBackColor(lbReadOnlyPre, vColors));
            SetReadOnlySuffix(lbReadOnlySuf, TxtDelBackColor(lbReadOnlySuf, vColors));
            SetReadOnlyBracks(lbReadOnlyBra, TxtDelBackColor(lbReadOnlyBra, vColors));
        }

        /// <summary>
        /// Read-only boxes get the system control colour and editable ones the system window
        /// colour.
        /// </summary>
        protected  virtual  System.Drawing.Color TxtDelBackColor(bool vbReadOnly, UI.cColors vColors)
        {  return vbReadOnly ? vColors.Col(UI.cColors.nType.SystemControl) : vColors.Col(UI.cColors.nType.SystemWindow);  }

        internal void SetLangPrefs(Lang.cLangInfo vLangInfo)
        {
            // Replace is switched on exactly when the language supplies replacement text; the
            // prefix list and DelPrefix are only set for the non-phrase instance.
            ReplaceText = vLangInfo.msAutoRigPuzReplace;  Replace = gV.StrHasContent(vLangInfo.msAutoRigPuzReplace);  if (!mbForPhr) { Prefix = vLangInfo.msAutoRigPuzPrefixes; DelPrefix = gV.StrHasContent(vLangInfo.msAutoRigPuzPrefixes); }
        }

        internal void  FromAutoText(cAutoText vAutoText, cUI vUI)
        {
            DelPrefix = vAutoText.DelPrefix;  Prefix = vAutoText.Prefix;  DelSuffix = vAutoText.DelSuffix;  Suffix = vAutoText.Suffix;  DelBracks = vAutoText.DelBracks;  Bracks = vAutoText.Bracks;
            // Styles is read through vUI, while ToAutoText writes back only the DelStyles flag,
            // not the style text.
            DelStyles = vAutoText.DelStyles;  Styles = vAutoText.Styles(vUI);  Replace = vAutoText.Replace;  ReplaceText = vAutoText.ReplaceText;
        }

        internal  void  ToAutoText(cAutoText vAutoText)
        {
            vAutoText.SetPrefix(DelPrefix, Prefix);  vAutoText.SetSuffix(DelSuffix, Suffix);
            vAutoText.SetBracks(DelBracks, Bracks);  vAutoText.SetStyles(DelStyles);
            vAutoText.SetReplace(Replace, ReplaceText);
        }

    }

}
