/*
 * Works out, per block (0 = words, 1 = sentences), which view and ask controls are shown, and the
 * texts on them. It then decides the visibility of the whole view tab. Captions and checkbox flags
 * are set first, and the closing loop combines them with block visibility and authorisation into
 * each block's two panel flags. The tab is shown when any of those four panel flags is true.
 */
using System;
using Vok.Core.Access;
using Vok.Core.VEntry;

namespace Vok.Core.Training
{
    /// <summary>
    /// Holds the flags and texts for one block. The A flags only reflect block visibility and
    /// authorisation, and the B flags also need at least one visible control inside the panel.
    /// </summary>
    public class cUnitShowViewBlock
    {
        public string msShowFormsText;

        public bool mbChkShowFormsVis;
        public bool mbChkShowOtherBlockVis;
        public bool mbChkShowOtherBlockFVis;

        public bool mbLblShowAddVis;

        public bool mbChkAskSeplyVis;
        public bool mbChkShowRestVis;
        public bool mbLimitUseVis;
        public bool mbChkLimitFirstVis;
        public string msChkLimitFirstText;

        public bool mbLblAskVis;

        internal bool mbPnlShowAddVisA;
        internal bool mbPnlAskVisA;

        public bool mbLblModVis;

        public bool mbPnlAskVisB;
        public bool mbPnlShowAddVisB;
    }

    public class cUnitShowView
    {
        public bool mbLblDispSentVis;
        public bool mbTpgViewVis;
        /// <summary>
        /// Index 0 is the word block and 1 the sentence block. The constructor fills both before
        /// anything else reads them.
        /// </summary>
        public cUnitShowViewBlock[] mBlock = new cUnitShowViewBlock[2];

        /// <summary>
        /// mBlock must already hold both entries, because this writes into them directly.
        /// </summary>
        private void SetShowFormsText(string vsText0, string vsText1)
        {
            mBlock[0].msShowFormsText = vsText0;
            mBlock[1].msShowFormsText = vsText1;
        }

        public cUnitShowView(cVDataTypes vDataTypes, gM.nTT veTrainType, gM.nAbfCont veCont, bool[] vbBlockVis, cUnitOptEach vOptEach, cUI vUI, cShow vShow)
        {
            mBlock[0] = new cUnitShowViewBlock();
            mBlock[1] = new cUnitShowViewBlock();

            // Typing training uses different "type along" captions; the pair depends on whether
            // the content is translation or form/gap.
            if (veTrainType == gM.nTT.Type)
            {
                if (veCont == gM.nAbfCont.Translation)
                {
                    SetShowFormsText(vUI.Res(3973, "Formen mittippen"), vUI.Res(3974, "Lücken mittippen"));
                }
                else
                {
                    SetShowFormsText(vUI.Res(3975, "V+n{{keywords}} mittippen"), vUI.Res(3976, "Beispielsätze mittippen"));
                }
            }
            else if (veCont == gM.nAbfCont.Translation)
            {
                SetShowFormsText(vUI.Res(3977, "Formen"), vUI.Res(3978, "Lückentexte"));
            }
            else
            {
                SetShowFormsText(vUI.Res(3979, "V+n{{keywords}}"), vUI.Res(3980, "Beispielsätze"));
            }

            // For translation, the extra-display checkbox needs form or gap data in the block; for
            // form/gap content, it needs translation data.
            if (veCont == gM.nAbfCont.Translation)
            {
                mBlock[0].mbChkShowFormsVis = vDataTypes.mbHasWrdF || vDataTypes.mbHasWrdGap;
                mBlock[1].mbChkShowFormsVis = vDataTypes.mbHasPhrF || vDataTypes.mbHasPhrGap;
            }
            else
            {
                mBlock[0].mbChkShowFormsVis = vDataTypes.mbHasWrdN;
                mBlock[1].mbChkShowFormsVis = vDataTypes.mbHasPhrN;
            }

            // Each block can show the other block's content (block 0 shows phrases, block 1
            // words), except in typing training.
            mBlock[0].mbChkShowOtherBlockVis = vDataTypes.mbHasPhrNF && !(veTrainType == gM.nTT.Type);
            mBlock[1].mbChkShowOtherBlockVis = vDataTypes.mbHasWrdNF && !(veTrainType == gM.nTT.Type);

            // The forms of the other block need that block's form data, its checkbox to be
            // visible, and the option to show it to be on.
            mBlock[0].mbChkShowOtherBlockFVis = vDataTypes.mbHasPhrF && mBlock[0].mbChkShowOtherBlockVis && vOptEach.mbShowOther[0];
            mBlock[1].mbChkShowOtherBlockFVis = vDataTypes.mbHasWrdF && mBlock[1].mbChkShowOtherBlockVis && vOptEach.mbShowOther[1];

            for (int i = 0; i <= 1; i++)
            {
                cUnitShowViewBlock vBlock = mBlock[i];
                vBlock.mbLblShowAddVis =
                    vBlock.mbChkShowFormsVis ||
                    vBlock.mbChkShowOtherBlockVis ||
                    vDataTypes.mbHasPhrF && vBlock.mbChkShowOtherBlockVis && vOptEach.mbShowOther[i];
            }

            mbLblDispSentVis = mBlock[0].mbChkShowOtherBlockVis && vOptEach.mbShowOther[0];

            // Typing shows no ask controls, and puzzles only "show rest" for block 0 with form/gap
            // content. In the other types, && binds tighter than ||, so block 1 shows "show rest"
            // whenever it is asked separately.
            switch (veTrainType)
            {
                case gM.nTT.Type:
                    mBlock[0].mbChkAskSeplyVis = false;
                    mBlock[1].mbChkAskSeplyVis = false;
                    mBlock[0].mbChkShowRestVis = false;
                    mBlock[1].mbChkShowRestVis = false;
                    break;
                case gM.nTT.Search:
                case gM.nTT.Cross:
                    mBlock[0].mbChkAskSeplyVis = false;
                    mBlock[1].mbChkAskSeplyVis = false;
                    mBlock[0].mbChkShowRestVis = veCont == gM.nAbfCont.FormOrGap;
                    mBlock[1].mbChkShowRestVis = false;
                    break;
                case gM.nTT.Speak:
                default:
                    mBlock[0].mbChkAskSeplyVis = veCont == gM.nAbfCont.FormOrGap;
                    mBlock[1].mbChkAskSeplyVis = true;
                    mBlock[0].mbChkShowRestVis = (veCont == gM.nAbfCont.FormOrGap) && (vOptEach.mbAskSeply[0] || vOptEach.mbLimitUse[0]);
                    mBlock[1].mbChkShowRestVis = vOptEach.mbAskSeply[1] || (veCont == gM.nAbfCont.FormOrGap) && vOptEach.mbLimitUse[1];
                    break;
            }

            // Block 0 can only be limited for form/gap content; block 1 always can.
            mBlock[0].mbLimitUseVis = (veCont == gM.nAbfCont.FormOrGap);
            mBlock[1].mbLimitUseVis = true;

            mBlock[0].mbChkLimitFirstVis = (mBlock[0].mbLimitUseVis && vOptEach.mbLimitUse[0]);
            mBlock[1].mbChkLimitFirstVis = (mBlock[1].mbLimitUseVis && vOptEach.mbLimitUse[1]);

            // The text gets the singular and plural resources and the block's limit count; block
            // 1's wording depends on the content.
            mBlock[0].msChkLimitFirstText = gV.SingOrPl(
                vUI.Res(3981, "die erste {{V+=keyword}}"),
                vUI.Res(3982, "die ersten {{X V+n=keywords}}"),
                vOptEach.mhLimit[0]);
            if (veCont == gM.nAbfCont.Translation)
            {
                mBlock[1].msChkLimitFirstText = gV.SingOrPl(
                    vUI.Res(3983, "den ersten {{Satz}}"),
                    vUI.Res(3984, "die ersten {{X Sätze}}"),
                    vOptEach.mhLimit[1]);
            }
            else
            {
                mBlock[1].msChkLimitFirstText = gV.SingOrPl(
                    vUI.Res(3985, "die erste {{Form / Lücke}}"),
                    vUI.Res(3986, "die ersten {{X Formen / Lücken}}"),
                    vOptEach.mhLimit[1]);
            }

            for (int i = 0; i <= 1; i++)
            {
                cUnitShowViewBlock vBlock = mBlock[i];
                // Block 1 always gets the ask label, because its limit control is always visible.
                vBlock.mbLblAskVis = vBlock.mbLimitUseVis || vBlock.mbChkAskSeplyVis || vBlock.mbChkShowRestVis;

                vBlock.mbPnlShowAddVisA = vbBlockVis[i] && vShow.Unit_ShowAdd;
                vBlock.mbPnlAskVisA = vbBlockVis[i] && vShow.Unit_Ask;

                vBlock.mbLblModVis = vBlock.mbPnlShowAddVisA || vBlock.mbPnlAskVisA;

                // Example: block 0 with translation content in Train has no limit, ask or rest
                // control visible, so mbPnlAskVisB is false even when the block is visible.
                vBlock.mbPnlShowAddVisB =
                    vBlock.mbPnlShowAddVisA &&
                    (vBlock.mbChkShowFormsVis || vBlock.mbChkShowOtherBlockVis || vBlock.mbChkShowOtherBlockFVis);

                vBlock.mbPnlAskVisB =
                    vBlock.mbPnlAskVisA &&
                    (vBlock.mbLimitUseVis || vBlock.mbChkAskSeplyVis || vBlock.mbChkShowRestVis);
            }

            mbTpgViewVis =
                mBlock[0].mbPnlShowAddVisB ||
                mBlock[1].mbPnlShowAddVisB ||
                mBlock[0].mbPnlAskVisB ||
                mBlock[1].mbPnlAskVisB;
        }
    }
}
