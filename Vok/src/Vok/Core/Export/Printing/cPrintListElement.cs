/*
 * Stores one cell of a print list column: a content string of literal text and bracketed field
 * tags, an alignment number, a relative tab position, pixel limits for the row preview and its own
 * simple output options. ReadFromArrays and WriteToArrays map these fields to the cOpt slot
 * arrays, and for files older than miREQ_VERSION_OBJECTS they also read the output options from a
 * string slot and convert the content to the bracketed tag format. The nested cContentConverter
 * scans the content tag by tag, copies literal text into a result buffer and lets the caller
 * append a replacement for each tag. ContentCaption, SetContent and the content upgrade all work
 * through it this way.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Upgrade;
using Vok.Core.VEntry.Sty;
using Vok.Core.VP;

namespace Vok.Core.Export.Printing
{
    /// <summary> The printlist consists of such elements arranged in columns. </summary>
    class cPrintListElement : cOpt
    {

        /// <summary>
        /// Delimiters around a field tag in stored content; Tag builds tags with them and
        /// cContentConverter uses them unless given others.
        /// </summary>
        internal const string msBRACK1 = "[";
        internal const string msBRACK2 = "]";

        /// <summary>
        /// Each element owns its output options; SetObjects exposes them as child option 1, and
        /// Dispose releases them.
        /// </summary>
        internal cOutSimpleOpt mOutSimple = new cOutSimpleOpt(cOutSimpleOpt.nType.PrintList);

        /// <summary>
        /// Holds literal text mixed with bracketed field tags as built by Tag; ContentCaption turns
        /// the tags into readable captions.
        /// </summary>
        private string msContent;  // This contains the caption for a column

        /// <summary> Alignment within the cell (left, center, right). </summary>
        private short mhAlignment = 0;
        /// <summary> On demo print page: Tab position (horizontal position of a line into which words are put from single cells). </summary>
        internal float mfTabPos;
        /// <summary> This holds the left limit of the cell. </summary>
        internal int miPicXMin;
        /// <summary> This holds the right limit of the cell. </summary>
        internal int miPicXMax;
        /// <summary> This holds the x-Position of the tab on the print row. </summary>
        internal int miPicXTab;


        internal cPrintListElement() : base(nSepLevel_OLD.L2, 0, 0, 1, 3, 0, 0, 1, 0, 0, 0, 0, 2, 0, 1, cOpt.nLoadPreparation.Clear, gM.nVersion.V3, true)
        {
        }

        protected override void SetObjects()
        {
            mOpt[1] = mOutSimple;
        }

        /// <summary>
        /// Slot indices must match WriteToArrays. Files older than miREQ_VERSION_OBJECTS carried
        /// the output options as a string in msX[2] and used the old content model, so both are
        /// converted here.
        /// </summary>
        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
        {
            mhAlignment = mhX[1];
            miPicXMin = miX[1];
            miPicXMax = miX[2];
            miPicXTab = miX[3];
            mfTabPos = mfX[1];
            msContent = msX[1];

            //9 obsolete since viFileVersion 0 < miREQ_VERSION_OBJECTS
            if (viFileVersion < miREQ_VERSION_OBJECTS)
            {
                mOutSimple.FromStringV(veVersion, msX[2], null);
            }

            if (viFileVersion < miREQ_VERSION_OBJECTS)
            {
                msContent = UpgradeContentTo40102(msContent);
            }
        }


        /// <summary>
        /// msX[2] is written empty because newer files carry mOutSimple as a child option, and
        /// ReadFromArrays only reads this slot for old versions.
        /// </summary>
        protected override void WriteToArrays()
        {
            mhX[1] = mhAlignment;
            miX[1] = miPicXMin;
            miX[2] = miPicXMax;
            miX[3] = miPicXTab;
            mfX[1] = mfTabPos;
            msX[1] = msContent;

            //9 obsolete
            msX[2] = "";
        }

        public override void SetPrefs()
        {
            // An element has no defaults of its own, so this is reported as an unexpected case;
            // SetValues sets an element up instead.
            gM.UnexpectedCase("");
        }

        protected override void UpgradeFrom(int viFileVersion)
        {

            if (viFileVersion < miREQ_VERSION_OBJECTS)
            {
                msContent = UpgradeContentTo40102(msContent);
            }

        }


        /// <summary>
        /// Copies tab position, content, alignment and output options but not miPicXMin, miPicXMax
        /// or miPicXTab, which cPrintListOpt.RefreshRow recomputes; vUI is not used.
        /// </summary>
        internal void CopyFrom(cPrintListElement vModel, cUI vUI)
        {
            mfTabPos = vModel.mfTabPos;
            msContent = vModel.msContent;
            mhAlignment = vModel.mhAlignment;
            mOutSimple.CopyFrom(vModel.mOutSimple);
        }


        internal override void Dispose()
        {
            base.Dispose();
            if (mOutSimple != null)
            {
                mOutSimple.Dispose();
            }
            // Setting the field to null makes a second Dispose call skip the inner disposal.
            mOutSimple = null;
        }


        /// <summary>
        /// vbSetOutSimplePrefs resets the output options; cPrintListOpt.SetPrefs passes true for
        /// the first element only and afterwards copies element 0's options into every element.
        /// </summary>
        internal void SetValues(float vfTabPos, string vsContent, short vhAlignment, bool vbSetOutSimplePrefs)
        {
            mfTabPos = vfTabPos;
            msContent = vsContent;
            mhAlignment = vhAlignment;
            if (vbSetOutSimplePrefs)
            {
                mOutSimple.SetPrefs();
            }
        }

        // Read from input in old print list model
        internal void LoadVT2FromInput(cInput vInput, cUI vUI)
        {

            if (!gM.AssertTrue(true)) return;

            Clear();

            // Fields are read in the fixed order of the old layout; any change in order misreads
            // every later value in the stream, including the following elements. The content is
            // converted to bracketed tags at the end.
            mfTabPos = vInput.ReadSng();
            miPicXTab = vInput.ReadInt();
            msContent = vInput.ReadStrAndRestore();
            mhAlignment = vInput.ReadSho();
            miPicXMin = vInput.ReadInt();
            miPicXMax = vInput.ReadInt();
            mOutSimple.LoadVT2(vInput, vUI);

            msContent = UpgradeContentTo40102(msContent);
        }


        /// <summary>
        /// Stored alignment 0 maps to Left and 1 to Right; any other value, e.g. 2, is treated as
        /// Center.
        /// </summary>
        internal cVP.nXAlign XAlign
        {
            get
            {
                switch (mhAlignment)
                {
                    case 0: return cVP.nXAlign.Left;
                    case 1: return cVP.nXAlign.Right;
                    default: return cVP.nXAlign.Center;
                }

            }
        }


        /// <summary>
        /// Raw alignment number as set by cPrintListOpt.SetAlignmentForSelectedElement; the setter
        /// casts to short without a range check, and XAlign maps unknown values to Center.
        /// </summary>
        internal int XAlignValue
        {
            get
            {
                return(int)mhAlignment;
            }

            set
            {
                mhAlignment = (short) value;
            }
        }

        /// <summary>
        /// Wraps the column name of a field type in the bracket constants; vsCatTableName is passed
        /// through for category reference fields.
        /// </summary>
        internal static string Tag(gM.nFT veFT, string vsCatTableName = "")
        {
            return msBRACK1 + VF.cVFField.ColumnName(veFT, vsCatTableName) + msBRACK2;
        }

        // Convert old content (print list model 3) into new content (print list model 4)
        private static string UpgradeContentTo40102(string vsContent)
        {


            // The whole-content values "", "1" and "2" are handled before scanning; any other
            // string is converted tag by tag.
            switch (vsContent)
            {
                case "":
                    return "";

                case "1":
                    return Tag(gM.nFT.VocEntry1);

                case "2":
                    return Tag(gM.nFT.VocEntry2);
            }

            //2 wording of helptext is even older (as in pesivoc)
            List<string> liUnderscore = new List<string>(new []{"Unterstrich", "underscore", "guión"});
            //2 wording of helptext is even older (as in pesivoc)
            List<string> liNum = new List<string>(new[] { "Nummer", "Num", "number", "Número", "no" });

            // Literal text between tags is kept. Number words and "Nr" become ExportNum and
            // VocBaseSort tags, ID reference columns become category references to their table,
            // and other tags become category references by name. Example: "[Nummer]. [Genus]"
            // gives Tag(ExportNum) + ". " + Tag(CatRef, "Genus") if Genus is not an ID reference
            // column.
            var cc = new cContentConverter(vsContent);
            while (true)
            {
                string sTagWithoutBrackets = cc.GetNextTag();
                if (sTagWithoutBrackets == null)
                {
                    break;
                }

                // An empty tag "[]" is kept as it is.
                if (string.IsNullOrEmpty(sTagWithoutBrackets))
                {
                    cc.AppendTag("");
                }
                else if (sTagWithoutBrackets == "1")
                {
                    // Returning here makes the result just this tag; literal text and tags
                    // gathered so far are dropped. The same holds for "2" and the underscore
                    // words.
                    return Tag(gM.nFT.VocEntry1);
                }
                else if (sTagWithoutBrackets == "2")
                {
                    return Tag(gM.nFT.VocEntry2);
                }
                else if (liUnderscore.Contains(sTagWithoutBrackets))
                {
                    return Tag(gM.nFT.ExportUnderscore);
                }
                else if (liNum.Contains(sTagWithoutBrackets))
                {
                    cc.Append(Tag(gM.nFT.ExportNum));
                }
                else if (sTagWithoutBrackets == "Nr")
                {
                    cc.Append(Tag(gM.nFT.VocBaseSort));
                }
                else if (cVFVT4.IsIDRefColumn(sTagWithoutBrackets))
                {
                    cc.Append(Tag(gM.nFT.CatRef, cVFVT4.TableOfIDRefColumn(sTagWithoutBrackets)));
                }
                else
                {
                    cc.Append(Tag(gM.nFT.CatRef, sTagWithoutBrackets));
                }

            }

            return cc.Result;

        }

        // element is voc entry (either "eintrag" or "vokabel")
        internal bool IsVocEntry(int viLang)
        {
            gM.nFT eFT = viLang == 1 ? gM.nFT.VocEntry1 : gM.nFT.VocEntry2;
            return msContent == Tag(eFT);
        }


        internal bool IsUnderscore
        {
            get
            {
                return msContent == Tag(gM.nFT.ExportUnderscore);
            }
        }

        /// <summary>
        /// Each tag that cVFField.FromText recognizes is replaced by its print list caption in
        /// brackets; GetNextField keeps unrecognized tags and literal text unchanged.
        /// </summary>
        internal string ContentCaption(cUI vUI, VF.cVF vVF)
        {
            var cc = new cContentConverter(msContent);

            while (true)
            {
                VF.cVFField vfField = cc.GetNextField();
                if (vfField == null)
                {
                    break;
                }

                cc.AppendTag(VF.cVFFieldUI.GetCaption(vfField, VF.cVFFieldUI.nContext.PrintList, vUI, vVF));
            }

            return cc.Result;
        }


        /// <summary>
        /// Inverse of ContentCaption: each bracketed caption equal to the Caption of an entry in
        /// vElements becomes that entry's ToInternalText in brackets. The first match wins, null
        /// entries are skipped, and unmatched tags stay as they are.
        /// </summary>
        internal void SetContent(string vsCaption, List<VF.cVFFieldUI> vElements)
        {
            var cc = new cContentConverter(vsCaption);

            while (true)
            {
                string sTag = cc.GetNextTag();
                if (sTag == null)
                {
                    break;
                }


                // Replace tag with corresponding VF.cVFFieldUI.ToInternalText
                bool bElementOk = false;
                foreach (VF.cVFFieldUI vElement in vElements)
                {
                    if (vElement != null)
                    {
                        if (sTag == vElement.Caption)
                        {
                            cc.AppendTag(vElement.ToInternalText);
                            bElementOk = true;
                            break;
                        }
                    }
                }

                if (!bElementOk)
                {
                    cc.AppendTag(sTag);
                }

            }

            msContent = cc.Result;
        }

        internal cContentConverter CreateContentConverter()
        {
            return new cContentConverter(msContent);
        }


        /// <summary>
        /// Single-pass scanner: mkStart only moves forward, so one instance converts its text once.
        /// Callers loop over GetNextTag or GetNextField until null, append a replacement for every
        /// tag they receive and read Result afterwards; a tag that is not appended disappears from
        /// the result.
        /// </summary>
        internal class cContentConverter
        {
            /// <summary> Depends on language </summary>
            private string msBR1;
            /// <summary> Depends on language </summary>
            private string msBR2;

            private StringBuilder sbResult = new StringBuilder(); // produced content

            private string msText;  // The content being converted
            /// <summary>
            /// Index where the next search starts, just past the last closing bracket.
            /// </summary>
            private int mkStart;
            private int mkBr1;

            internal cContentConverter(string vsText, string vsBR1 = msBRACK1, string vsBR2 = msBRACK2)
            {
                msText = vsText;
                msBR1 = vsBR1;
                msBR2 = vsBR2;
            }

            /// <summary>
            /// Copies the literal text before the next opening bracket into the result and returns
            /// the text inside the bracket pair. At the end it copies the rest and returns null; an
            /// opening bracket without a closing one is copied as literal text. Example: "a[x]b"
            /// returns "x" with "a" copied, then null with "b" copied.
            /// </summary>
            internal string GetNextTag()
            {
                mkBr1 = msText.IndexOf(msBR1, mkStart, StringComparison.Ordinal);
                if (mkBr1 < 0)
                {
                    sbResult.Append(msText.Substring(mkStart));
                    return null;
                }

                if (mkBr1 > mkStart)
                {
                    sbResult.Append(msText.Substring(mkStart, mkBr1 - mkStart));
                }

                int kStartOfTag = mkBr1 + msBR1.Length;

                int kBr2 = msText.IndexOf(msBR2, mkBr1, StringComparison.Ordinal);
                if (kBr2 < 0)
                {
                    sbResult.Append(msText.Substring(mkBr1));
                    return null;
                }

                string sTagWithoutBrackets = msText.Substring(kStartOfTag, kBr2 - kStartOfTag);
                mkStart = kBr2 + msBR2.Length;
                return sTagWithoutBrackets;
            }


            /// <summary>
            /// Tags that FromText does not recognize are copied back in brackets; the first
            /// recognized field is returned, or null at the end.
            /// </summary>
            internal VF.cVFField GetNextField()
            {
                while (true)
                {
                    string sTag = GetNextTag();
                    if (sTag == null)
                    {
                        return null;
                    }

                    VF.cVFField vf = VF.cVFField.FromText(sTag);
                    if (vf != null)
                    {
                        return vf;
                    }

                    AppendTag(sTag);
                }

            }



            internal void Append(string vsText)
            {
                sbResult.Append(vsText);
            }

            internal void AppendTag(string vsTagWithoutBracks)
            {
                sbResult.Append(msBR1).Append(vsTagWithoutBracks).Append(msBR2);
            }

            internal string Result
            {
                get
                {
                    return sbResult.ToString();
                }
            }

        }

    }
}
