/*
 * Holds one template: a name, font and language lists with check flags, a character set and a
 * table string, plus a derived active flag. Instances come from explicit values, a copy of another
 * template, the older cInput stream or a cDataReader. Save writes the fields in the same order
 * that Load reads them back. Activate must run before mbActive, msLCLang and msLCFont mean
 * anything: it marks the template active when its lowercased name appears in a delimited list, and
 * it builds lowercased, delimited font and language lists.
 */
using System;
using System.Text;
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.Upgrade;

namespace Vok.Core.Tools
{
    public class cTemplate
    {

        internal const int miREQ_VERSION = 30000;

        public string msName;
        public bool mbChkFont;
        public bool mbChkLang;
        public string msFont;
        internal System.Int16 mhCharSet;
        public string msLang;
        internal string msLCFont;
        internal string msLCLang;
        public bool mbActive;
        public string msTable;

        internal cTemplate(string vsName, bool vbChkFont, bool vbChkLang, string vsFont, System.Int16 vhCharSet, string vsLang)
        {
            this.msName = vsName;
            this.mbChkFont = vbChkFont;
            this.mbChkLang = vbChkLang;
            this.msFont = vsFont;
            this.mhCharSet = vhCharSet;
            this.msLang = vsLang;
            // Starts the table as 255 spaces when no table is supplied.
            this.msTable = new string(' ', 255);
        }

        internal cTemplate(cTemplate vSource)
        {
            CopyFrom(vSource);
        }

        internal cTemplate(cInput vInput)
        {
            if (!gM.AssertTrue(true))
                return;
            LoadVT2(vInput);
        }

        internal cTemplate(gM.nVersion veVersion, cDataReader vDrd)
        {
            Load(veVersion, vDrd);
        }

        /// <summary>
        /// Copies every field, including the derived lowercase lists and the active flag, so a copy
        /// needs no new Activate call.
        /// </summary>
        internal void CopyFrom(cTemplate vSource)
        {
            this.msName = vSource.msName;
            this.mbChkFont = vSource.mbChkFont;
            this.mbChkLang = vSource.mbChkLang;
            this.msFont = vSource.msFont;
            this.mhCharSet = vSource.mhCharSet;
            this.msLang = vSource.msLang;
            this.msLCFont = vSource.msLCFont;
            this.msLCLang = vSource.msLCLang;
            this.mbActive = vSource.mbActive;
            this.msTable = vSource.msTable;
        }

        /// <summary>
        /// Reads the same fields as Load but from the older input format; the table string passes
        /// through gV.ChrWOfAscO before it is stored.
        /// </summary>
        internal void LoadVT2(cInput vInput)
        {

            if (!gM.AssertTrue(true))
                return;

            msName = vInput.ReadStrAndRestore();
            mbChkFont = vInput.ReadBlnOfSho();
            mbChkLang = vInput.ReadBlnOfSho();
            msFont = vInput.ReadStrAndRestore();
            mhCharSet = vInput.ReadSho();
            msLang = vInput.ReadStrAndRestore();
            msTable = gV.ChrWOfAscO(vInput.ReadStrAndRestore());
        }

        /// <summary>
        /// The field order must match Load exactly. mbActive, msLCFont and msLCLang are not
        /// written, so Activate has to rebuild them after loading.
        /// </summary>
        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(msName);
            vDwr.Write(mbChkFont);
            vDwr.Write(mbChkLang);
            vDwr.Write(msFont);
            vDwr.Write(mhCharSet);
            vDwr.Write(msLang);
            vDwr.Write(msTable);
        }

        internal void Load(gM.nVersion veVersion, cDataReader vDrd)
        {
            msName = vDrd.ReadString();
            mbChkFont = vDrd.ReadBool();
            mbChkLang = vDrd.ReadBool();
            msFont = vDrd.ReadString();
            mhCharSet = vDrd.ReadInt16();
            msLang = vDrd.ReadString();
            msTable = vDrd.ReadString();
        }

        internal void Activate(string vsUseTemplates)
        {
            // vsUseTemplates must hold lowercase names, each wrapped in U+0081 on both sides, so a
            // name that is only part of another entry does not match; msName, msLang and msFont
            // must not be null here.
            mbActive = vsUseTemplates.Contains("\u0081" + msName.ToLower() + "\u0081");

            msLCLang = ActivateLCList(msLang.ToLower());
            msLCFont = ActivateLCList(msFont.ToLower());
        }

        /// <summary>
        /// Splits a comma-separated list and wraps each trimmed item in U+0081 on both sides, so
        /// callers can test membership with Contains. Example: "arial, times" gives U+0081 arial
        /// U+0081 U+0081 times U+0081 U+0081. An empty input yields three delimiters, so an empty
        /// item matches.
        /// </summary>
        private static string ActivateLCList(string vsIStr)
        {
            StringBuilder sbRet = new StringBuilder();
            sbRet.Append("\u0081");

            int jInStrStart = 0;
            while (true)
            {
                int jInStrSepa = vsIStr.IndexOf(',', jInStrStart);
                if (jInStrSepa < 0)
                {
                    sbRet.Append(vsIStr.Substring(jInStrStart).Trim() + "\u0081");
                    sbRet.Append("\u0081");
                    break;
                }

                if (jInStrSepa >= jInStrStart)
                    sbRet.Append(vsIStr.Substring(jInStrStart, jInStrSepa - jInStrStart).Trim() + "\u0081");

                sbRet.Append("\u0081");
                jInStrStart = jInStrSepa + 1;
            }
            return sbRet.ToString();
        }

        public string NameInList
        {
            get
            {
                // Inactive templates are shown in parentheses, e.g. Basic is shown as (Basic).
                if (!mbActive)
                    return "(" + msName + ")";
                else
                    return msName;
            }
        }
    }

}
