/*
 * Decides whether the system tab is shown: for Super training it follows authorisation alone. For
 * the other practice types listed it also needs Learn or Traz mode, and it is hidden for any other
 * type.
 */
using Vok.Core.Access;

namespace Vok.Core.Training
{
    public class cUnitShowSys
    {
        public bool mbTpgSysVis;

        public cUnitShowSys(gM.nTT veTrainType, gM.nLearnMode veLearnMode, cShow vShow)
        {
            switch (veTrainType)
            {
                case gM.nTT.Super:
                    mbTpgSysVis = vShow.Unit_Sys;
                    break;
                case gM.nTT.Train:
                case gM.nTT.Connect:
                case gM.nTT.Dictation:
                case gM.nTT.MChoice:
                case gM.nTT.Speak:
                    switch (veLearnMode)
                    {
                        case gM.nLearnMode.Learn:
                        case gM.nLearnMode.Traz:
                            mbTpgSysVis = vShow.Unit_Sys;
                            break;
                        // Exam mode always hides the tab. An unexpected mode is reported and also
                        // hides it.
                        case gM.nLearnMode.Exam:
                            mbTpgSysVis = false;
                            break;
                        default:
                            gM.UnexpectedCase("");
                            mbTpgSysVis = false;
                            break;
                    }
                    break;
                default:
                    mbTpgSysVis = false;
                    break;
            }
        }
    }
}
