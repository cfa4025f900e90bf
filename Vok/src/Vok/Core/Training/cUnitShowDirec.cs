/*
 * Builds the direction choices for one training block from the training type, the content kind and
 * the requested direction setting (vhTrainCont). The constructor fills mbDirecPoss, then counts
 * the possible directions to decide visibility. It then makes a labelled cUnitDirec for each
 * possible direction and picks a valid current direction from the old one. Finally it picks a
 * tooltip for that direction. All results are public fields that are read after construction, and
 * each step uses the fields set by the steps before it.
 */
using System;

namespace Vok.Core.Training
{
    public class cUnitShowDirec
    {
        public bool mbDirecVis;
        public string msBlockCapt;
        /// <summary>
        /// Indexed by (int)cUnitDirec.nType. Only slots 1 to 4 are ever read or counted, so slot 0
        /// stays false and never counts.
        /// </summary>
        internal bool[] mbDirecPoss = new bool[5];
        /// <summary>
        /// Uses the same indexing as mbDirecPoss; entries for directions that are not possible stay
        /// null.
        /// </summary>
        public cUnitDirec[] mDirec = new cUnitDirec[5];
        public cUnitDirec mFirstDirec;
        public int miNDirec;
        public cUnitDirec.nType meNewDirecType;
        public string msToolTip;

        public cUnitShowDirec(
            gM.nTT veTrainType, gM.nAbfCont veCont, int viIBlock, bool vbBlockVis,
            short vhTrainCont, cUnitDirec.nType veOldType,
            string vsLang1Capt, string vsLang2Capt, cUI vUI)
        {
            // Block 0 holds keywords (Translation) or forms (FormOrGap), and block 1 holds
            // sentences or gaps; the resource text gets a trailing colon.
            if (veCont == gM.nAbfCont.Translation)
            {
                if (viIBlock == 0)
                { msBlockCapt = vUI.Res(3969, "V+n{{keywords}}") + ":"; }
                else
                { msBlockCapt = vUI.Res(3970, "Sätze") + ":"; }
            }
            else
            {
                if (viIBlock == 0)
                { msBlockCapt = vUI.Res(3971, "Formen") + ":"; }
                else
                { msBlockCapt = vUI.Res(3972, "Lücken") + ":"; }
            }

            // 1 allows only L1_To_L2 and 2 only L2_To_L1. 3 allows both of these plus L1_Or_L2,
            // and 0 allows nothing; any other value is reported through gM.UnexpectedCase and also
            // leaves no direction possible.
            switch (vhTrainCont)
            {
                case 1:
                    mbDirecPoss[(int)cUnitDirec.nType.L1_To_L2] = true;
                    break;
                case 2:
                    mbDirecPoss[(int)cUnitDirec.nType.L2_To_L1] = true;
                    break;
                case 3:
                    mbDirecPoss[(int)cUnitDirec.nType.L1_To_L2] = true;
                    mbDirecPoss[(int)cUnitDirec.nType.L2_To_L1] = true;
                    mbDirecPoss[(int)cUnitDirec.nType.L1_Or_L2] = true;
                    // L1_And_L2 is added only for Translation content, and never for Connect, Memo
                    // or Type training.
                    switch (veTrainType)
                    {
                        case gM.nTT.Connect:
                        case gM.nTT.Memo:
                        case gM.nTT.Type:
                            break;
                        default:
                            if (veCont == gM.nAbfCont.Translation)
                            {
                                mbDirecPoss[(int)cUnitDirec.nType.L1_And_L2] = true;
                                break;
                            }
                            else
                            {
                                break;
                            }
                    }
                    break;
                case 0: break;
                default: gM.UnexpectedCase(""); break;
            }

            miNDirec = 0;
            for (int i = 1; i <= 4; i++) if (mbDirecPoss[i]) { miNDirec++; }

            // Memo with Translation always hides the choice, even when directions exist. Example:
            // vhTrainCont 3 with Memo and Translation gives miNDirec 3 but mbDirecVis false.
            if (veTrainType == gM.nTT.Memo && veCont == gM.nAbfCont.Translation)
            {
                mbDirecVis = false;
            }
            else if (miNDirec > 0)
            {
                mbDirecVis = vbBlockVis;
            }
            else
            {
                mbDirecVis = false;
            }

            mFirstDirec = null;
            for (int i = 1; i <= 4; i++)
            {
                if (mbDirecPoss[i])
                {
                    cUnitDirec.nType eType = (cUnitDirec.nType)i;
                    string sDirec = "";
                    // Form/gap content, dictation and speaking are labelled with single language
                    // captions. All other cases get arrow labels built by gV.Tx from a placeholder
                    // pattern and both captions.
                    if (veCont == gM.nAbfCont.FormOrGap || veTrainType == gM.nTT.Dictation || veTrainType == gM.nTT.Speak)
                    {
                        switch (eType)
                        {
                            case cUnitDirec.nType.L1_To_L2: sDirec = vsLang1Capt; break;
                            case cUnitDirec.nType.L2_To_L1: sDirec = vsLang2Capt; break;
                            case cUnitDirec.nType.L1_Or_L2: sDirec = vUI.Res(7146, "Zufall"); break;
                            case cUnitDirec.nType.L1_And_L2: sDirec = vUI.Res(7147, "Alles in beiden Sprachen"); break;
                        }
                    }
                    else
                    {
                        switch (eType)
                        {
                            case cUnitDirec.nType.L1_To_L2: sDirec = gV.Tx(cUI.NoRes("~1 --> ~2"), vsLang1Capt, vsLang2Capt); break;
                            case cUnitDirec.nType.L2_To_L1: sDirec = gV.Tx(cUI.NoRes("~2 --> ~1"), vsLang1Capt, vsLang2Capt); break;
                            case cUnitDirec.nType.L1_Or_L2: sDirec = vUI.Res(7148, "Zufall"); break;
                            case cUnitDirec.nType.L1_And_L2: sDirec = vUI.Res(7149, "Alles in beide Richtungen"); break;
                        }
                    }
                    mDirec[i] = new cUnitDirec(sDirec, eType);
                    if (mFirstDirec == null) { mFirstDirec = mDirec[i]; }
                }
            }

            // When the old direction is not allowed, the loop does not stop at the first match, so
            // the highest-numbered possible slot wins. With no possible slot at all, the old type
            // is kept unchanged.
            meNewDirecType = veOldType;
            if (!mbDirecPoss[(int)veOldType])
            {
                for (int i = 1; i <= 4; i++)
                {
                    if (mbDirecPoss[i])
                    {
                        meNewDirecType = (cUnitDirec.nType)i;
                    }
                }
            }

            // Only L1_Or_L2 and L1_And_L2 get an explanatory tooltip; the fixed directions get an
            // empty one.
            if (veTrainType == gM.nTT.Dictation || veCont == gM.nAbfCont.FormOrGap)
            {
                msToolTip = "";
            }
            else
            {
                switch (meNewDirecType)
                {
                    case cUnitDirec.nType.L1_To_L2:
                        msToolTip = "";
                        break;
                    case cUnitDirec.nType.L2_To_L1:
                        msToolTip = "";
                        break;
                    case cUnitDirec.nType.L1_Or_L2:
                        msToolTip = vUI.Res(3996, "Für jeden V+eintrag wird per Zufallsgenerator eine der beiden Richtungen bestimmt.");
                        break;
                    case cUnitDirec.nType.L1_And_L2:
                        msToolTip = vUI.Res(3997, "Jeder V+eintrag erscheint doppelt: einmal in der einen, einmal in der anderen Richtung.");
                        break;
                    default:
                        // The kept type can only fall outside the four known directions when
                        // nothing was possible, which is what the assertion checks.
                        gM.AssertTrue(miNDirec == 0);
                        msToolTip = "";
                        break;
                }
            }
        }
    }
}
