/*
 * Represents one text in an audio list, together with its instances (the places where it occurs),
 * four gate positions in samples, and an editing range of wav bits. Clear sets all of these
 * markers to -1. cAudioList creates items through the constructors, adds instances to them, and
 * saves and loads them through Save and Load, which must keep the same field order. ToText renders
 * an item as one tab-separated line.
 */
using System.Collections.Generic;
using System.Text;
using Vok.Core.Med;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Tools.Audio {

    internal class cAudioListItem {

        /// <summary>
        /// Folded into cAudioList.miREQ_VERSION, the version the list file is written with.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { 30000, 30000 });




        internal string msText;
        internal List<cAudioListInstance> mInstances = new List<cAudioListInstance>();

        /// <summary>
        /// -1 means the gate position has not been set; Save writes all four after the instances.
        /// </summary>
        internal int miGateOpenBegin_smp;
        internal int miGateOpenEnd_smp;
        internal int miGateCloseBegin_smp;
        internal int miGateCloseEnd_smp;
        

        //Editing
        internal int mjWavBitMin = -1;
        internal int mjWavBitMax = -1;
        internal int mjItemID;

        //Calculated Items
        internal int mjCurRow = -1;


        #region "New"
        internal cAudioListItem(string vsText) {
            Clear();
            msText = vsText;
        }
        internal cAudioListItem(string vsText, cAudioListInstance vInstance) {
            Clear();
            msText = vsText;
            AddInstance(vInstance);
        }

        /// <summary>
        /// mjItemID is assigned after Load because Clear has just reset it to -1; the caller passes
        /// the item's position in the file.
        /// </summary>
        internal cAudioListItem(gM.nVersion veVersion, cDataReader vDrd, int vjItemID) {
            Clear();
            Load(veVersion, vDrd);

            mjItemID = vjItemID;
        }

        private void Clear() {
            miGateOpenBegin_smp = -1;
            miGateOpenEnd_smp = -1;
            miGateCloseBegin_smp = -1;
            miGateCloseEnd_smp = -1;

            ClearWavBitRefs();

            mjCurRow = -1;
            mjItemID = -1;
        }




        #endregion
        internal void ClearWavBitRefs() {
            mjWavBitMin = -1;
            mjWavBitMax = -1;
        }
        internal void AddInstance(cAudioListInstance vInstance) {
            mInstances.Add(vInstance);
        }

        #region "IO"
        internal void Save(cDataWriter vDwr) {
            vDwr.Write(msText);
            vDwr.Write(mInstances.Count);
            foreach (cAudioListInstance instance in mInstances) {
                instance.Save(vDwr);
            }


            vDwr.Write(miGateOpenBegin_smp);
            vDwr.Write(miGateOpenEnd_smp);
            vDwr.Write(miGateCloseBegin_smp);
            vDwr.Write(miGateCloseEnd_smp);
        }
        private void Load(gM.nVersion veVersion, cDataReader vDrd) {
            msText = vDrd.ReadString();
            int iCount = vDrd.ReadInt32();
            mInstances.Clear();
            // A count of zero or less reads no instances, so the four gate values follow directly.
            if (iCount > 0) {
                for (int i = 0; i < iCount; i++) {
                    mInstances.Add(new cAudioListInstance(veVersion, vDrd));
                }
            }
            miGateOpenBegin_smp = vDrd.ReadInt32();
            miGateOpenEnd_smp = vDrd.ReadInt32();
            miGateCloseBegin_smp = vDrd.ReadInt32();
            miGateCloseEnd_smp = vDrd.ReadInt32();
        }

        /// <summary>
        /// Produces the text, a tab and the instance count, then a tab that is written even when
        /// instances are left out, then the instances joined by ';' if requested, and the four gate
        /// positions, each preceded by a tab.
        /// </summary>
        internal string ToText(bool vbIncludeInstances, bool vbIncludeGatePosition) {
            StringBuilder bui = new StringBuilder();
            bui.Append(msText);
            bui.Append('\t').Append(mInstances.Count.ToString());
            bui.Append('\t');
            if (vbIncludeInstances) {
                foreach (cAudioListInstance instance in mInstances) {
                    // Comparing by reference with the first instance puts a ';' before every later
                    // instance.
                    if (!object.ReferenceEquals(instance, mInstances[0])) {
                        bui.Append(";");
                    }
                    bui.Append(instance.ToText());
                }
            }
            if (vbIncludeGatePosition) {
                bui.Append('\t').Append(miGateOpenBegin_smp.ToString());
                bui.Append('\t').Append(miGateOpenEnd_smp.ToString());
                bui.Append('\t').Append(miGateCloseBegin_smp.ToString());
                bui.Append('\t').Append(miGateCloseEnd_smp.ToString());
            }
            return bui.ToString();
        }
        #endregion

        /// <summary>
        /// Shows the range one-based: min 2 and max 4 give "3-5", equal bounds give a single
        /// number, and a min below 0 gives an empty string.
        /// </summary>
        internal string WavBitCaption() {
            if (mjWavBitMin < 0) {
                return "";
            }
            if (mjWavBitMax == mjWavBitMin) {
                return gV.CultStr(mjWavBitMin + 1, true);
            }
            return gV.CultStr(mjWavBitMin + 1, true) + "-" + gV.CultStr(mjWavBitMax + 1, true);
        }

        /// <summary>
        /// One-based, so an mjItemID of 0 is shown as item 1.
        /// </summary>
        internal string ItemID() {
            return gV.DataStrDigits(mjItemID + 1, 4, true);
        }

        internal bool TextIsSent_UNUSED() {
            return cMediaCollKeyRef.TextIsTSent(msText);
        }

    } //cAudioListItem
}
