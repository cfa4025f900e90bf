/*
 * Groups editing operations with delegate types for callbacks the caller passes in, column-name
 * and frequency constants, and private key and word records kept in two lists. RemoveOldAudPho
 * asks separately whether to clean language 1 and language 2. When only part of the file is
 * selected, it then asks whether to limit the work to that selection. It then lets the cVF remove
 * the redundant explicit media references and reports how many were found and how many were
 * removed.
 */
using System;
using System.Collections.Generic;

using Vok.Core;
using Vok.Core.VF;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.Med;
using Vok.Core.Export;
using Vok.Core.Export.MedColl;
using System.Xml.XPath;
using Vok.Core.Upgrade;

namespace Vok.Core.Tools
{
    public class cZEdit
    {
        public delegate void ActivateForm();
        public delegate void PrepareSave();
        public delegate int AddEntryWithoutCopy();

        internal const string msCOL_MEDIA = "Media";
        internal const string msCOL_FREQ = "Häufigkeit";

        /// <summary>
        /// Pairs a key text with its chapter and level; instances are held in mZKeys.
        /// </summary>
        private class cZKey
        {
            internal string msText;
            internal int miChapter;
            internal int miLevel;

            internal cZKey(string vsText, int viChapter, int viLevel)
            {
                msText = vsText;
                miChapter = viChapter;
                miLevel = viLevel;
            }
        }

        /// <summary>
        /// Pairs an entry text with its chapter and level; instances are held in mZWords.
        /// </summary>
        private class cZWord
        {
            internal string msVEntry;
            internal int miChapter;
            internal int miLevel;

            internal cZWord(string vsVEntry, int viChapter, int viLevel)
            {
                msVEntry = vsVEntry;
                miChapter = viChapter;
                miLevel = viLevel;
            }
        }

        private List<cZKey> mZKeys = new List<cZKey>();
        private List<cZWord> mZWords = new List<cZWord>();

        public cZEdit()
        {
        }

        internal static void ZSReplace(cAct vAct, cUI vUI, PrepareSave vdelPrepareSave, ActivateForm vdelActivateForm)
        {
        }

        internal const int miFREQ_MAX = 10000000;
        internal const int miFREQ_MIN_BASIC = 700;
        internal const int miFREQ_MIN_ADVANCED = 200;
        private const char maKEY_LIST_SEP = (char)0;
        internal static void ZFreq(cAct vAct, bool vbSaveVF, cUI vUI, PrepareSave vdelPrepareSave = null, ActivateForm vdelActivateForm = null)
        {
            gV.Confirm(true);
        }

        internal void ZKeyInfoRead(cVF vVF)
        {
            gV.Confirm(true);
        }

        internal void ZKeyInfoWrite(cVF vVF)
        {
            gV.Confirm(true);
        }


        internal void ZWordsRead(cVF vVF)
        {
            gV.Confirm(true);
        }

        internal void ZWordsWrite(cVF vVF, AddEntryWithoutCopy vdelAddEntryWithoutCopy)
        {
            gV.Confirm(true);
        }

        internal void CreateTheoWavNames(cVF vVF)
        {
            gV.Confirm(true);
        }

        internal static void ConvertFont(cVF vVF, cUser vUser, cTheoFonts.nConvertFont veFontConversion, cUI vUI)
        {
            gV.Confirm(true);
        }

        internal static void GapImport(cAct vAct, cUI vUI)
        {
            gV.Confirm(true);
        }

        internal static void GapGuessing(cSession vSession, cAct vAct, string sTable)
        {
        }

        internal static void RemoveOldAudPho(cVF vVF, cSelection vSelection, cUI vUI)
        {
            // Button3 makes Cancel the default for each prompt, so pressing Enter aborts. Cancel
            // at any prompt stops the method before anything changes.
            cOS.DialogResult eLang1 = vUI.MsgBoxWithProgramTitle(cUI.NoRes("Überflüssige explizite Media-Verweise aus Sprache 1 entfernen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3);
            if (eLang1 == cOS.DialogResult.Cancel)
                return;

            cOS.DialogResult eLang2 = vUI.MsgBoxWithProgramTitle(cUI.NoRes("Überflüssige explizite Media-Verweise aus Sprache 2 entfernen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3);
            if (eLang2 == cOS.DialogResult.Cancel)
                return;

            // Answering No for both languages leaves nothing to remove, so the method ends without
            // a message.
            if (eLang1 == cOS.DialogResult.No && eLang2 == cOS.DialogResult.No)
                return;

            cOS.DialogResult eOnlySelected = cOS.DialogResult.No;
            cSelection Selection = null;
            // When the selection count equals vVF.VocCount, the question is skipped and the answer
            // counts as No.
            if (vSelection.Count == vVF.VocCount)
                eOnlySelected = cOS.DialogResult.No;
            else
            {
                eOnlySelected = vUI.MsgBoxWithProgramTitle(gV.Tx(cUI.NoRes("Nur aktuell ausgewählte V+einträge (~1 von ~2) berücksichtigen?"), gV.CultStr(vSelection.Count, true), gV.CultStr(vVF.VocCount, true)), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3);
                if (eOnlySelected == cOS.DialogResult.Cancel)
                    return;
            }

            // No, whether answered or implied, uses a new cSelection built from vVF; Yes uses the
            // caller's selection.
            if (eOnlySelected == cOS.DialogResult.No)
                Selection = new cSelection(vVF);
            else
                Selection = vSelection;

            // vVF.RemoveOldAudPho fills Stat; for example, 10 references found and 3 removed are
            // reported as 3 of 10.
            cRemoveAudStat Stat = new cRemoveAudStat();
            // Each language flag is true only for an explicit Yes, so answering No for one
            // language still lets the other language be processed.
            vVF.RemoveOldAudPho(eLang1 == cOS.DialogResult.Yes, eLang2 == cOS.DialogResult.Yes, Selection, null, Stat);
            vUI.MsgBoxWithProgramTitle(gV.Tx(cUI.NoRes("~1 überflüssige von ~2 gefundenen Media-Verweisen wurden entfernt."), gV.CultStr(Stat.miRefsRemoved, true), gV.CultStr(Stat.miRefsFound, true)), cOS.MessageBoxButtons.OK);
        }
    }
}
