/*
 * Renders a dictionary entry's linked chain of XML tags into a control as styled text runs. The
 * control is cleared first, and the selection is moved to the start when rendering ends. ToControl
 * walks the chain through NextTagDict and tracks the first tag of each language block. It hands
 * each text tag to TreatTag, which builds the string from the tag's style and appends it with that
 * style's font, color and character offset.
 */
using System.Drawing;

namespace Vok.Core.Dictionary {
    internal class cDictEntryXmlRenderer : cDictEntryRenderer {
        private cDictEntryXml mDictEntryXml;
        private float mfFontSize;
        internal cDictEntryXmlRenderer(cDictEntryXml vDictEntryXml, float vfFontSize) {
            mDictEntryXml = vDictEntryXml;
            mfFontSize = vfFontSize;
        }
        protected internal override void Dispose() {
            mDictEntryXml = null;
        }
        public override void ToControl(cControl vControl) {
            vControl.ClearText();

            // An entry with no tags appends one empty italic run instead of walking the chain.
            if (mDictEntryXml.XmlTag == null) {
                vControl.AppendText("", gV.NewSecureFont("Arial", 12, FontStyle.Italic, GraphicsUnit.Point, 0));
                return;
            }

            cBoxedBoolean bIsSquareBrack = new cBoxedBoolean();
            cDictEntryXmlTag vTag = mDictEntryXml.XmlTag;

            // The marker starts at the head tag, so the first language block is measured against
            // its own first tag.
            cDictEntryXmlTag vFirstLinTag = mDictEntryXml.XmlTag;

            while (vTag != null) {

                // Once a tag begins a new language block, it becomes the reference tag passed to
                // text conversion for the tags after it.
                if (!vTag.IsSameLangBlockNumAs(vFirstLinTag)) {
                    vFirstLinTag = vTag;
                }

                if (vTag.IsTextTag) {
                    TreatTag(vControl, vTag, bIsSquareBrack, vFirstLinTag);
                }
                vTag = vTag.NextTagDict;
            }

            vControl.SelectTextStart();
        }
        private void TreatTag(
                cControl vControl,
                cDictEntryXmlTag vTag,
                cBoxedBoolean vSquareBracket,
                cDictEntryXmlTag vFirstLinTag) {

            cDictEntryXmlStyle vDictEntryStyle = vTag.Style;

            string sGestText = vDictEntryStyle.Text(
                vTag.UnicodeTextDict(
                    true, vFirstLinTag, false, true, mDictEntryXml.EDict, mDictEntryXml.Dict));

            if (vTag.IsTextTag) {
                string sSep = vTag.TextTagSep(mDictEntryXml.POSSeparatingNum);

                // The separator is prefixed only when it has content. A text that is still empty
                // after this step appends nothing.
                if (gV.StrHasContent(sSep)) {
                    sGestText = sSep + sGestText;
                }
            }

            if (string.IsNullOrEmpty(sGestText)) return;

            vControl.AppendText(sGestText, vDictEntryStyle.Font(mfFontSize),
                vDictEntryStyle.ForeColor(), vDictEntryStyle.CharOffset(mfFontSize));
        }
    }
}
