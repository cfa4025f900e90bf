/*
 * Decides whether the speech-output panel and the dialect chooser are shown, and builds a summary
 * of the speech languages in use. The constructor first gathers which of the two vocabulary files
 * have a supported speech language. It then asks HapiVisible whether the training setup could use
 * speech at all. Only then does it adjust the summary for the selected dialect. On every early
 * exit both flags are false and the summary is empty.
 */
using Vok.Core.Access;
using Vok.Core.Training.Hapi;
using Vok.Core.VEntry;

namespace Vok.Core.Training
{
    public class cUnitShowHapi
    {
        public bool mbPnlHapiVis;
        public bool mbCboDialectVis;

        public string msHapiInitSum_HAPI;

        public cUnitShowHapi(
            gM.nTT veTrainType, gM.nLearnMode veLearnMode,
            cVDataTypes vDataTypes,
            bool vbChkHapiUseChecked, bool[] vbBlockVis,
            bool vbDialectUK,
            cUnitDirec.nType veDirecType0,
            cUnitDirec.nType veDirecType1,
            gM.nHapiLang[] veVFHapiLang,
            cShow vShow)
        {
            // When gV.Confirm(false) returns true, all other checks are skipped and everything is
            // hidden.
            if (gV.Confirm(false))
            {
                mbPnlHapiVis = false;
                mbCboDialectVis = false;
                msHapiInitSum_HAPI = "";
                return;
            }

            // Slots 1 and 2 stand for the two vocabulary files; slot 0 is never used. veVFHapiLang
            // must therefore have at least three entries.
            bool[] bFileUsesHapi = new bool[3];
            bFileUsesHapi[1] = false;
            bFileUsesHapi[2] = false;
            bool bHasDialect = false;
            string sHapiInitSum = "";
            // Each supported language adds its name plus "/" to the summary. For example, names A
            // for file 1 and B for file 2 give "A/B/"; a file without support adds nothing.
            for (short iVF = 1; iVF <= 2; iVF++)
            {
                gM.nHapiLang eLang = veVFHapiLang[iVF];
                if (gM.mHapi.HasLang(eLang))
                {
                    sHapiInitSum = sHapiInitSum + cHapi.HapiLangName(eLang) + "/";
                    bFileUsesHapi[iVF] = true;
                    if (eLang == gM.nHapiLang.UK || eLang == gM.nHapiLang.US)
                    {
                        bHasDialect = true;
                    }
                }
            }

            if (!HapiVisible(veTrainType, veLearnMode, vDataTypes, bFileUsesHapi, vbBlockVis, veDirecType0, veDirecType1, vShow))
            {
                mbPnlHapiVis = false;
                mbCboDialectVis = false;
                msHapiInitSum_HAPI = "";
                return;
            }

            // When both dialects are already in use (in either order), the dialect chooser would
            // have nothing to decide, so it is dropped and the summary stays as built.
            if (sHapiInitSum == cHapi.HapiLangName(gM.nHapiLang.US) + "/" + cHapi.HapiLangName(gM.nHapiLang.UK) + "/" ||
                sHapiInitSum == cHapi.HapiLangName(gM.nHapiLang.UK) + "/" + cHapi.HapiLangName(gM.nHapiLang.US) + "/")
            {
                //"UK/US" or "US/UK"
                bHasDialect = false;
            }
            else if (vbDialectUK)
            {
                // A single dialect in the summary is replaced by the selected one, so the text
                // shows the dialect that will actually be spoken.
                sHapiInitSum = gV.SReplace(sHapiInitSum, cHapi.HapiLangName(gM.nHapiLang.US), cHapi.HapiLangName(gM.nHapiLang.UK), false);
            }
            else
            {
                sHapiInitSum = gV.SReplace(sHapiInitSum, cHapi.HapiLangName(gM.nHapiLang.UK), cHapi.HapiLangName(gM.nHapiLang.US), false);
            }

            mbPnlHapiVis = true;
            // The chooser needs the speech checkbox to be ticked as well as a dialect language.
            mbCboDialectVis = vbChkHapiUseChecked && bHasDialect;
            msHapiInitSum_HAPI = sHapiInitSum;
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns false at the first one that fails:
        /// authorisation, at least one speech-capable file, not exam mode, and a visible block with
        /// speech media. It then applies a rule that depends on the training type; types not
        /// handled here get false.
        /// </summary>
        private static bool HapiVisible(
            gM.nTT veTrainType, gM.nLearnMode veLearnMode,
            cVDataTypes vDataTypes,
            bool[] vbFileUsesHapi, bool[] vbBlockVis,
            cUnitDirec.nType veDirecType0, cUnitDirec.nType veDirecType1,
            cShow vShow)
        {
            if (!vShow.Unit_Hapi)
            {
                //Insufficient authorisation, HAPI not available:
                return false;
            }
            if (!vbFileUsesHapi[1] && !vbFileUsesHapi[2])
            {
                //There are no HAPI files (or all are disabled):
                return false;
            }
            if (veLearnMode == gM.nLearnMode.Exam)
            {
                //No proper use:
                return false;
            }
            // Passes only if block 0 is visible with word speech media, or block 1 is visible with
            // phrase speech media.
            if (!vbBlockVis[0] || !vDataTypes.mbHasWrdMedPho)
            {
                if (!vbBlockVis[1] || !vDataTypes.mbHasPhrMedPho)
                {
                    //Neither block visible or none of the visible blocks has AVG:
                    return false;
                }
            }

            switch (veTrainType)
            {
                case gM.nTT.Connect:
                    // Connect shows both sides, so both files must support speech.
                    return vbFileUsesHapi[1] && vbFileUsesHapi[2];
                case gM.nTT.Train:
                case gM.nTT.MChoice:
                case gM.nTT.Speak:

                    bool bHapiForVisibleBlock = false;
                    for (int iBlock = 0; iBlock <= 1; iBlock++)
                    {
                        if (vbBlockVis[iBlock])
                        {
                            // The block's direction decides which file's text is presented, and
                            // that file must support speech.
                            cUnitDirec.nType eDirecType = (iBlock == 0 ? veDirecType0 : veDirecType1);
                            switch (eDirecType)
                            {
                                case cUnitDirec.nType.L1_To_L2:
                                    {
                                        // For L1_To_L2, speaking training presents file 1 while
                                        // the other types present file 2; L2_To_L1 swaps this.
                                        int iVFShown = (veTrainType == gM.nTT.Speak ? 1 : 2);
                                        // continue skips to the next block, while break only
                                        // leaves the switch; both end this block's check.
                                        if (!vbFileUsesHapi[iVFShown]) { continue; }
                                        bHapiForVisibleBlock = true;
                                        break;
                                    }
                                case cUnitDirec.nType.L2_To_L1:
                                    {
                                        int iVFShown = (veTrainType == gM.nTT.Speak ? 2 : 1);
                                        if (!vbFileUsesHapi[iVFShown]) { continue; }
                                        bHapiForVisibleBlock = true;
                                        break;
                                    }
                                // Random and both-way directions present both files over time, so
                                // they count without a file check.
                                case cUnitDirec.nType.L1_Or_L2:
                                case cUnitDirec.nType.L1_And_L2:
                                    {
                                        bHapiForVisibleBlock = true;
                                        break;
                                    }
                            }
                        }
                    }
                    return bHapiForVisibleBlock;
                default:
                    return false;
            }
        }
    }
}
