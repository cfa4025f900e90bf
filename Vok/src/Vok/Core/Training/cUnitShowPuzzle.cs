/*
 * Sets the visibility of the puzzle field-form and field-size panels for Search and Cross
 * training. It also builds a tooltip giving how many directions words can run in. All other
 * training types get both panels hidden and an empty tooltip.
 */
using Vok.Core.Access;
using Vok.Core.Training.Puzzle;

namespace Vok.Core.Training
{
    public class cUnitShowPuzzle
    {
        public bool mbPnlPuzzleFormVis;
        public bool mbPnlPuzzleSizeVis;
        public string msPuzzleFieldFormToolTip;

        public cUnitShowPuzzle(
            gM.nTT veTrainType, cUnitOptOnce vOptCommon,
            cUI vUI, cShow vShow)
        {
            if (veTrainType != gM.nTT.Search && veTrainType != gM.nTT.Cross)
            {
                mbPnlPuzzleFormVis = false;
                mbPnlPuzzleSizeVis = false;
                msPuzzleFieldFormToolTip = "";
                return;
            }

            mbPnlPuzzleFormVis = vShow.Unit_PuzzleFieldForm;
            // The size panel is pointless when the puzzle uses all entries, so it is hidden in
            // that case as well as without authorisation.
            mbPnlPuzzleSizeVis = (!vOptCommon.PuzzleUseAll(veTrainType)) && vShow.Unit_PuzzleFieldSize;

            int iFieldForm_DirecFac = 0;
            // Square fields allow 2 word directions, hexagons 3 and octagons 4. An unknown form is
            // reported and leaves the factor at 0.
            switch (vOptCommon.PuzzleFieldForm(veTrainType))
            {
                case cCrossField.nType.Square: iFieldForm_DirecFac = 2; break;
                case cCrossField.nType.Hexagon: iFieldForm_DirecFac = 3; break;
                case cCrossField.nType.Octagon: iFieldForm_DirecFac = 4; break;
                default: gM.UnexpectedCase(""); break;
            }
            // Allowing reversed words doubles the count; for example, a hexagon with reversal
            // gives 2 × 3 = 6.
            if (vOptCommon.PuzzleReverse(veTrainType))
            {
                iFieldForm_DirecFac = 2 * iFieldForm_DirecFac;
            }

            msPuzzleFieldFormToolTip = gV.Tx(
                vUI.Res(494, "(Wörter in ~1 Richtungen)"), gV.CultStr(iFieldForm_DirecFac));
        }

        /// <summary>
        /// Lets a caller check whether the puzzle area has anything to show at all.
        /// </summary>
        public bool AnyPnlVis()
        {
            return mbPnlPuzzleFormVis || mbPnlPuzzleSizeVis;
        }
    }
}
