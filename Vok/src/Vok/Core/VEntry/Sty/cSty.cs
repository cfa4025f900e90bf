/*
 * Implements a text style's behaviour: resetting and copying it, reading it from the current
 * binary format, a DataTable row or older stream and table formats, and writing it back. It also
 * compares styles and turns a style into font and print settings. The loaders read the stored
 * fields and then run the upgrade steps for data that lacks later fields. UpgradeToV3 sets the
 * auto-delete flags, UpgradeToV30017 infers the colour type by matching reference style sets, and
 * UpgradeToV40011 derives right-to-left from the reverse flag or the font name. Save and Load must
 * keep the same field order, and CopyFrom, IsEqualTo, Load and Save must stay in step when a field
 * is added.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Text;
using Vok.Core.Export.Text;
using Vok.Core.UI;
using Vok.Core.VP;

namespace Vok.Core.VEntry.Sty
{
    public partial class cSty
    {
        /// <summary>
        /// Resets every field, all fix-style flags included, to empty or false. msFontName becomes
        /// "" rather than null, so the font-name properties can call ToLower afterwards.
        /// meColorType becomes Absolute, so TextColor returns moColor, which is set to
        /// cColors.ClearColor().
        /// </summary>
        internal void Clear()
        {
            msStyleName = "";
            msShortcut = "";
            msFontName = "";
            mfSize = 0f;
            moColor = cColors.ClearColor();
            mbBold = false;
            mbItalic = false;
            mbUnderline = false;
            mbStrikeOut = false;
            mbSuperScript = false;
            mbSubScript = false;
            mbHidden = false;
            mbReverse = false;
            ClearFixStyle();
            mbAutoRigDel = false;
            mbAutoPuzDel = false;
            mbAutoAudDel = false;
            mbAutoPhoDel = false;
            meColorType = nColorType.Absolute;
            mbRightToLeft = false;
        }


        internal void ClearFixStyle()
        {
            for (int i = 0, loopTo = miFIX_STYLE_COUNT - 1; i <= loopTo; i++)
                mbFixStyle[i] = false;
        }


        /// <summary>
        /// Copies every field one by one. The fix-style flags are copied element by element into
        /// this object's own array, so a later SetFixStyle on either style does not affect the
        /// other.
        /// </summary>
        internal void CopyFrom(cSty vSource)
        {
            // !!!!!!!!!!!!!!!!!!!!! if extend, check cSty.IsEqualTo,
            // cSty.Load and cSty.Save

            msStyleName = vSource.msStyleName;
            msShortcut = vSource.msShortcut;
            msFontName = vSource.msFontName;
            mfSize = vSource.mfSize;
            moColor = vSource.moColor;
            mbBold = vSource.mbBold;
            mbItalic = vSource.mbItalic;
            mbUnderline = vSource.mbUnderline;
            mbStrikeOut = vSource.mbStrikeOut;
            mbSuperScript = vSource.mbSuperScript;
            mbSubScript = vSource.mbSubScript;
            mbHidden = vSource.mbHidden;
            mbReverse = vSource.mbReverse;
            for (int i = 0, loopTo = miFIX_STYLE_COUNT - 1; i <= loopTo; i++)
                mbFixStyle[i] = vSource.mbFixStyle[i];
            mbAutoRigDel = vSource.mbAutoRigDel;
            mbAutoPuzDel = vSource.mbAutoPuzDel;
            mbAutoAudDel = vSource.mbAutoAudDel;
            mbAutoPhoDel = vSource.mbAutoPhoDel;
            meColorType = vSource.meColorType;
            mbRightToLeft = vSource.mbRightToLeft;
        }


        internal void Dispose()
        {
        }


        /// <summary>
        /// Resolves the colour to display: the stored colour for Absolute, otherwise the colour
        /// vColors holds for meColorType, so a palette change recolours every style of that type.
        /// </summary>
        public Color TextColor(cColors vColors)
        {
            if (meColorType == nColorType.Absolute)
            {
                return moColor;
            }

            return vColors.ColSty(meColorType);
        }


        /// <summary>
        /// Writes one character per fix-style flag in nFixStyleType order; e.g. with only Name and
        /// Bold set the result is "10010000000".
        /// </summary>
        internal string FixStyleToString()
        {
            System.Text.StringBuilder oSB = new System.Text.StringBuilder();
            for (int i = 0, loopTo = miFIX_STYLE_COUNT - 1; i <= loopTo; i++)
                oSB.Append(mbFixStyle[i] ? "1" : "0");
            return oSB.ToString();
        }


        /// <summary>
        /// Inverse of FixStyleToString. Only '1' sets a flag, a string shorter than 11 characters
        /// leaves the missing flags false, and extra characters are ignored; e.g. "101" sets Name
        /// and Color only.
        /// </summary>
        internal void FixStyleFromString(string vsFixStyle)
        {
            for (int i = 0, loopTo = miFIX_STYLE_COUNT - 1; i <= loopTo; i++)
                mbFixStyle[i] = i < vsFixStyle.Length && vsFixStyle[i] == '1';
        }


        /// <summary>
        /// Maps only bold, italic, underline and strike-out; superscript, subscript, hidden and
        /// reverse have no FontStyle bit and are left out.
        /// </summary>
        internal FontStyle ToFontStyle()
        {
            FontStyle oFontStyle = FontStyle.Regular;
            if (mbBold)
                oFontStyle |= FontStyle.Bold;
            if (mbItalic)
                oFontStyle |= FontStyle.Italic;
            if (mbUnderline)
                oFontStyle |= FontStyle.Underline;
            if (mbStrikeOut)
                oFontStyle |= FontStyle.Strikeout;
            return oFontStyle;
        }


        /// <summary>
        /// Reads a style from a DataRow laid out as CreateColumns builds it, and uses viFileVersion
        /// to decide which later columns exist. For V1 and V2 it reports an unexpected case and
        /// leaves the style untouched.
        /// </summary>
        internal void LoadVT4(gM.nVersion veVersion, DataRow vdrow, int viFileVersion)
        {
            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase("");
                return;
            }

            // Clear runs first so that fields not read below start from defaults.
            Clear();
            msStyleName = gV.ObjStr(vdrow[msCOL_STR_STYLE_NAME]);
            msShortcut = gV.ObjStr(vdrow[msCOL_STR_SHORTCUT]);
            msFontName = gV.ObjStr(vdrow[msCOL_STR_FONT_NAME]);
            mfSize = gV.ObjSng(vdrow[msCOL_SNG_SIZE]);
            moColor = gV.DataCol(gV.ObjInt(vdrow[msCOL_INT_COLOR]));
            mbBold = gV.ObjBln(vdrow[msCOL_BLN_BOLD]);
            mbItalic = gV.ObjBln(vdrow[msCOL_BLN_ITALIC]);
            mbUnderline = gV.ObjBln(vdrow[msCOL_BLN_UNDERLINE]);
            mbStrikeOut = gV.ObjBln(vdrow[msCOL_BLN_STRIKE_OUT]);
            mbSuperScript = gV.ObjBln(vdrow[msCOL_BLN_SUPER_SCRIPT]);
            mbSubScript = gV.ObjBln(vdrow[msCOL_BLN_SUB_SCRIPT]);
            mbHidden = gV.ObjBln(vdrow[msCOL_BLN_HIDDEN]);
            mbReverse = gV.ObjBln(vdrow[msCOL_BLN_REVERSE]);
            FixStyleFromString(gV.ObjStr(vdrow[msCOL_STR_FIX_STYLE]));
            mbAutoRigDel = gV.ObjBln(vdrow[msCOL_BLN_AUTO_RIG_DEL]);
            mbAutoPuzDel = gV.ObjBln(vdrow[msCOL_BLN_AUTO_PUZ_DEL]);
            mbAutoAudDel = gV.ObjBln(vdrow[msCOL_BLN_AUTO_AUD_DEL]);
            mbAutoPhoDel = gV.ObjBln(vdrow[msCOL_BLN_AUTO_PHO_DEL]);
            // Files before 30017 have no ColorType column, so the type starts as Absolute and is
            // then inferred from the reference sets.
            if (viFileVersion < 30017)
            {
                meColorType = nColorType.Absolute;
                UpgradeToV30017();
            }
            else
            {
                int iColType = gV.ObjInt(vdrow[msCOL_INT_COLOR_TYPE]);
                try
                {
                    meColorType = (nColorType)iColType;
                }
                catch // ignore odd values
                {
                    meColorType = nColorType.Absolute;
                }
            }

            // Files before 40011 have no RightToLeft column, so the flag is derived from mbReverse
            // and the font name.
            if (viFileVersion < 40011)
            {
                UpgradeToV40011();
            }
            else
            {
                mbRightToLeft = gV.ObjBln(vdrow[msCOL_BLN_RIGHT_TO_LEFT]);
            }
        }


        /// <summary>
        /// Reads the older table layout, which has no auto-delete, colour-type or right-to-left
        /// columns; those values come from Clear and the two upgrade steps. The stored integer
        /// colour goes through the VT2 colour conversion. Unlike the stream loaders, this method
        /// does not call UpgradeToV3, so the auto-delete flags stay false from Clear.
        /// </summary>
        internal void LoadVT2(DataRow vdrow)
        {
            Clear();
            msStyleName = gV.ObjStr(vdrow[msCOL_STR_STYLE_NAME_VT2]);
            msShortcut = gV.ObjStr(vdrow[msCOL_STR_SHORTCUT_VT2]);
            msFontName = gV.ObjStr(vdrow[msCOL_STR_FONT_NAME_VT2]);
            mfSize = gV.ObjSng(vdrow[msCOL_SNG_SIZE_VT2]);
            moColor = Upgrade.gV2.ColOfIntVT2(gV.ObjInt(vdrow[msCOL_INT_COLOR_VT2]));
            mbBold = gV.ObjBln(vdrow[msCOL_BLN_BOLD_VT2]);
            mbItalic = gV.ObjBln(vdrow[msCOL_BLN_ITALIC_VT2]);
            mbUnderline = gV.ObjBln(vdrow[msCOL_BLN_UNDERLINE_VT2]);
            mbStrikeOut = gV.ObjBln(vdrow[msCOL_BLN_STRIKE_OUT_VT2]);
            mbSuperScript = gV.ObjBln(vdrow[msCOL_BLN_SUPER_SCRIPT_VT2]);
            mbSubScript = gV.ObjBln(vdrow[msCOL_BLN_SUB_SCRIPT_VT2]);
            mbHidden = gV.ObjBln(vdrow[msCOL_BLN_HIDDEN_VT2]);
            mbReverse = gV.ObjBln(vdrow[msCOL_BLN_BACKWARDS_VT2]);
            FixStyleFromString(gV.ObjStr(vdrow[msCOL_STR_FIX_STYLE_VT2]));
            // The colour type is inferred before right-to-left is derived. This means IsEqualTo
            // inside UpgradeToV30017 compares against mbRightToLeft as Clear left it.
            UpgradeToV30017();
            UpgradeToV40011();
        }


        /// <summary>
        /// Reads the older stream format field by field in its stored order. The colour is an OLE
        /// colour value, booleans are stored as shorts, and the fix-style flags arrive as one
        /// string parsed by FixStyleFromString.
        /// </summary>
        internal void LoadVT2(Upgrade.cInput vInput)
        {
            if (!gM.AssertTrue(true)) return;

            Clear();
            msStyleName = vInput.ReadStrAndRestore();
            msShortcut = vInput.ReadStrAndRestore();
            msFontName = vInput.ReadStrAndRestore();
            mfSize = vInput.ReadSng();
            moColor = ColorTranslator.FromOle(vInput.ReadInt());
            mbBold = vInput.ReadBlnOfSho();
            mbItalic = vInput.ReadBlnOfSho();
            mbUnderline = vInput.ReadBlnOfSho();
            mbStrikeOut = vInput.ReadBlnOfSho();
            mbSuperScript = vInput.ReadBlnOfSho();
            mbSubScript = vInput.ReadBlnOfSho();
            mbHidden = vInput.ReadBlnOfSho();
            mbReverse = vInput.ReadBlnOfSho();
            FixStyleFromString(vInput.ReadStrWithoutRestore());
            // Older streams carry no auto-delete flags, so UpgradeToV3 turns all four on before
            // the colour type and right-to-left are derived.
            UpgradeToV3();
            UpgradeToV30017();
            UpgradeToV40011();
        }


        /// <summary>
        /// Reads the oldest stream format. Here the colour integer is taken as ARGB, and the
        /// fix-style flags are stored as separate booleans rather than as a string.
        /// </summary>
        internal void LoadVT1(Upgrade.cInput vInput)
        {
            if (!gM.AssertTrue(true)) return;

            msStyleName = vInput.ReadStrWithoutRestore();
            msShortcut = vInput.ReadStrWithoutRestore();
            msFontName = vInput.ReadStrWithoutRestore();
            mfSize = vInput.ReadSng();
            moColor = Color.FromArgb(vInput.ReadInt());
            mbBold = vInput.ReadBlnOfSho();
            mbItalic = vInput.ReadBlnOfSho();
            mbUnderline = vInput.ReadBlnOfSho();
            mbStrikeOut = vInput.ReadBlnOfSho();
            mbSuperScript = vInput.ReadBlnOfSho();
            mbSubScript = vInput.ReadBlnOfSho();
            mbHidden = vInput.ReadBlnOfSho();
            mbReverse = vInput.ReadBlnOfSho();

            // Two strings and a short sit between the formatting flags and the fix-style flags;
            // they are read and discarded to keep the stream position right.
            vInput.ReadStrWithoutRestore();
            vInput.ReadStrWithoutRestore();
            vInput.ReadSho();
            for (int i = 0, loopTo = miFIX_STYLE_COUNT - 1; i <= loopTo; i++)
                mbFixStyle[i] = vInput.ReadBlnOfSho();
            UpgradeToV3();
            UpgradeToV30017();
            UpgradeToV40011();
        }


        /// <summary>
        /// Builds a font from this style's name and its bold, italic, underline and strike-out
        /// flags, but uses the caller's size in points instead of mfSize.
        /// </summary>
        internal Font ToFont(float vfNewSize)
        {
            return gV.NewSecureFont(msFontName, vfNewSize, ToFontStyle(), GraphicsUnit.Point, 0);
        }


        /// <summary>
        /// Writes all twenty values in the order Load reads them. Adding or reordering a write
        /// without changing Load shifts every later read.
        /// </summary>
        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(msStyleName);
            vDwr.Write(msShortcut);
            vDwr.Write(msFontName);
            vDwr.Write(mfSize);
            vDwr.Write(moColor);
            vDwr.Write(mbBold);
            vDwr.Write(mbItalic);
            vDwr.Write(mbUnderline);
            vDwr.Write(mbStrikeOut);
            vDwr.Write(mbSuperScript);
            vDwr.Write(mbSubScript);
            vDwr.Write(mbHidden);
            vDwr.Write(mbReverse);
            vDwr.Write(FixStyleToString());
            vDwr.Write(mbAutoRigDel);
            vDwr.Write(mbAutoPuzDel);
            vDwr.Write(mbAutoAudDel);
            vDwr.Write(mbAutoPhoDel);
            vDwr.Write((int)meColorType);
            vDwr.Write(mbRightToLeft);
        }


        /// <summary>
        /// Expects the reader to be positioned at a style written by Save. Fields added in later
        /// versions are read only when vDrd.FileVersion shows they were written; otherwise the
        /// upgrade steps derive them.
        /// </summary>
        internal void Load(cDataReader vDrd)
        {
            msStyleName = vDrd.ReadString();
            msShortcut = vDrd.ReadString();
            msFontName = vDrd.ReadString();
            mfSize = vDrd.ReadSingle();
            moColor = vDrd.ReadColor();
            mbBold = vDrd.ReadBool();
            mbItalic = vDrd.ReadBool();
            mbUnderline = vDrd.ReadBool();
            mbStrikeOut = vDrd.ReadBool();
            mbSuperScript = vDrd.ReadBool();
            mbSubScript = vDrd.ReadBool();
            mbHidden = vDrd.ReadBool();
            mbReverse = vDrd.ReadBool();
            FixStyleFromString(vDrd.ReadString());
            mbAutoRigDel = vDrd.ReadBool();
            mbAutoPuzDel = vDrd.ReadBool();
            mbAutoAudDel = vDrd.ReadBool();
            mbAutoPhoDel = vDrd.ReadBool();
            if (vDrd.FileVersion < 30017)
            {
                UpgradeToV30017();
            }
            else
            {
                int iColType = vDrd.ReadInt32();
                try
                {
                    meColorType = (nColorType)iColType;
                }
                catch // ignore odd values
                {
                    meColorType = nColorType.Absolute;
                }
            }

            if (vDrd.FileVersion < 40011)
            {
                UpgradeToV40011();
            }
            else
            {
                mbRightToLeft = vDrd.ReadBool();
            }
        }


        /// <summary>
        /// Gives pre-V3 styles all four auto-delete flags set.
        /// </summary>
        void UpgradeToV3()
        {
            SetAutoText(true, true, true, true);
        }


        /// <summary>
        /// Infers meColorType for data without one by comparing this style with five reference
        /// style sets in a fixed order. Within each set it first looks for a full match by
        /// IsEqualTo (every field except the colour type), then for a match on style name plus RGB
        /// colour. The first hit copies that reference style's colour type. If no set matches,
        /// black (except for the add shortcut), red and blue map to TextNormal, TextRed and
        /// TextBlue, and any other colour keeps the current colour type.
        /// </summary>
        void UpgradeToV30017()
        {
            for (int iStys = 1, loopTo = 5; iStys <= loopTo; iStys++)
            {
                cStys oStysCompare = null;
                switch (iStys)
                {

                    case 1:
                        {
                            oStysCompare = cStys.mStysPref_VT3;
                            break;
                        }

                    case 2:
                        {
                            oStysCompare = cStys.mStysPrefGreek_VT3;
                            break;
                        }

                    case 3:
                        {
                            oStysCompare = cStys.mStysPrefHebrew_VT3;
                            break;
                        }

                    case 4:
                        {
                            oStysCompare = cStys.mStysPref_VT2NewColors;
                            break;
                        }

                    case 5:
                        {
                            oStysCompare = cStys.mStysPref_VT2;
                            break;
                        }

                    default:
                        {
                            gM.UnexpectedCase("");
                            break;
                        }
                }

                // The full match is tried across the whole set before the looser name-and-colour
                // match in the same set. As a result, an earlier set's name match wins over a
                // later set's exact match.
                for (int iSty = 0, loopTo1 = oStysCompare.miStyCount - 1; iSty <= loopTo1; iSty++)
                {
                    var oSty = oStysCompare.mSty[iSty];
                    if (IsEqualTo(oSty))
                    {
                        meColorType = oSty.meColorType;
                        return;
                    }
                }

                for (int iSty = 0, loopTo2 = oStysCompare.miStyCount - 1; iSty <= loopTo2; iSty++)
                {
                    var oSty = oStysCompare.mSty[iSty];
                    if (msStyleName == oSty.msStyleName && cColors.RGBIsEqual(moColor, oSty.moColor))
                    {
                        meColorType = oSty.meColorType;
                        return;
                    }
                }
            }

            // These colour fallbacks apply only when no reference style matched. A black style
            // with the add shortcut matches none of the three checks and keeps its colour type.
            if (msShortcut != msSHORTCUT_STYADD && cColors.RGBIsEqual(moColor, cStys.moCOL_BLACK))
            {
                meColorType = nColorType.TextNormal;
                return;
            }

            if (cColors.RGBIsEqual(moColor, cStys.moCOL_RED))
            {
                meColorType = nColorType.TextRed;
                return;
            }

            if (cColors.RGBIsEqual(moColor, cStys.moCOL_BLUE))
            {
                meColorType = nColorType.TextBlue;
                return;
            }
        }


        /// <summary>
        /// Right-to-left follows the reverse flag. If the reverse flag is off, a font name listed
        /// here, compared in lower case, turns it on; e.g. "Shalom Old Style" becomes "shalom old
        /// style" and matches.
        /// </summary>
        void UpgradeToV40011()
        {
            mbRightToLeft = mbReverse;
            if (!mbRightToLeft)
            {
                string sFontName = msFontName.ToLower();
                switch (sFontName ?? "")
                {
                    case "bwhebb":
                        {
                            mbRightToLeft = true;
                            break;
                        }
                    case "bwhebl":
                        {
                            mbRightToLeft = true;
                            break;
                        }
                    case "shalom old style":
                        {
                            mbRightToLeft = true;
                            break;
                        }
                    case "shebrew":
                        {
                            mbRightToLeft = true;
                            break;
                        }
                }
            }
        }


        internal void SetAutoText(bool vbAutoRigDel, bool vbAutoPuzDel, bool vbAutoAudDel, bool vbAutoPhoDel)
        {
            mbAutoRigDel = vbAutoRigDel;
            mbAutoPuzDel = vbAutoPuzDel;
            mbAutoAudDel = vbAutoAudDel;
            mbAutoPhoDel = vbAutoPhoDel;
        }


        /// <summary>
        /// Adds the full current column set for a style table. LoadVT4 reads these same names, so
        /// any new field needs a column here and a version check in UpdateColumns.
        /// </summary>
        internal static void CreateColumns(DataTable vdtab)
        {
            vdtab.Columns.Add(msCOL_STR_STYLE_NAME, Type.GetType("System.String"));
            vdtab.Columns.Add(msCOL_STR_SHORTCUT, Type.GetType("System.String"));
            vdtab.Columns.Add(msCOL_STR_FONT_NAME, Type.GetType("System.String"));
            vdtab.Columns.Add(msCOL_SNG_SIZE, Type.GetType("System.Single"));
            vdtab.Columns.Add(msCOL_INT_COLOR, Type.GetType("System.Int32"));
            vdtab.Columns.Add(msCOL_BLN_BOLD, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_BLN_ITALIC, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_BLN_UNDERLINE, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_BLN_STRIKE_OUT, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_BLN_SUPER_SCRIPT, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_BLN_SUB_SCRIPT, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_BLN_HIDDEN, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_BLN_REVERSE, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_STR_FIX_STYLE, Type.GetType("System.String"));
            vdtab.Columns.Add(msCOL_BLN_AUTO_RIG_DEL, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_BLN_AUTO_PUZ_DEL, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_BLN_AUTO_AUD_DEL, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_BLN_AUTO_PHO_DEL, Type.GetType("System.Boolean"));
            vdtab.Columns.Add(msCOL_INT_COLOR_TYPE, Type.GetType("System.Int32"));
            vdtab.Columns.Add(msCOL_BLN_RIGHT_TO_LEFT, Type.GetType("System.Boolean"));
        }


        /// <summary>
        /// Adds the columns that tables from older versions lack. Each block checks Contains, so
        /// repeated calls add nothing twice. E.g. version 30010 is at least miREQ_VERSION (30000)
        /// but below 30017 and 40011, so it gets ColorType and RightToLeft added but not the
        /// auto-delete columns.
        /// </summary>
        internal static void UpdateColumns(DataTable vdtabStys, int viVersion)
        {
            if (viVersion < miREQ_VERSION && !vdtabStys.Columns.Contains(msCOL_BLN_AUTO_RIG_DEL))
            {
                vdtabStys.Columns.Add(msCOL_BLN_AUTO_RIG_DEL, Type.GetType("System.Boolean"));
                vdtabStys.Columns.Add(msCOL_BLN_AUTO_PUZ_DEL, Type.GetType("System.Boolean"));
                vdtabStys.Columns.Add(msCOL_BLN_AUTO_AUD_DEL, Type.GetType("System.Boolean"));
                vdtabStys.Columns.Add(msCOL_BLN_AUTO_PHO_DEL, Type.GetType("System.Boolean"));
            }

            if (viVersion < 30017 && !vdtabStys.Columns.Contains(msCOL_INT_COLOR_TYPE))
            {
                vdtabStys.Columns.Add(msCOL_INT_COLOR_TYPE, Type.GetType("System.Int32"));
            }

            if (viVersion < 40011 && !vdtabStys.Columns.Contains(msCOL_BLN_RIGHT_TO_LEFT))
            {
                vdtabStys.Columns.Add(msCOL_BLN_RIGHT_TO_LEFT, Type.GetType("System.Boolean"));
            }
        }


        /// <summary>
        /// Compares the fields in a fixed order and returns false at the first difference; colours
        /// are compared through cColors.RGBIsEqual. With vbOnlyCompareVT2Members the check stops
        /// after the fix-style flags, skipping the auto-delete flags and the colour type. The
        /// colour type is compared only when vbCompareColorType is set, so a default call ignores
        /// it, which suits UpgradeToV30017 while the type is still unknown.
        /// </summary>
        internal bool IsEqualTo(cSty vSource, bool vbOnlyCompareVT2Members = false, bool vbCompareColorType = false)
        {
            if (msStyleName != vSource.msStyleName)
            {
                return false;
            }

            if (msShortcut != vSource.msShortcut)
            {
                return false;
            }

            if (msFontName != vSource.msFontName)
            {
                return false;
            }

            if (mfSize != vSource.mfSize)
            {
                return false;
            }

            if (!cColors.RGBIsEqual(moColor, vSource.moColor))
            {
                return false;
            }

            if (mbBold != vSource.mbBold)
            {
                return false;
            }

            if (mbItalic != vSource.mbItalic)
            {
                return false;
            }

            if (mbUnderline != vSource.mbUnderline)
            {
                return false;
            }

            if (mbStrikeOut != vSource.mbStrikeOut)
            {
                return false;
            }

            if (mbSuperScript != vSource.mbSuperScript)
            {
                return false;
            }

            if (mbSubScript != vSource.mbSubScript)
            {
                return false;
            }

            if (mbHidden != vSource.mbHidden)
            {
                return false;
            }

            if (mbReverse != vSource.mbReverse)
            {
                return false;
            }

            if (mbRightToLeft != vSource.mbRightToLeft)
            {
                return false;
            }

            for (int i = 0, loopTo = miFIX_STYLE_COUNT - 1; i <= loopTo; i++)
            {
                if (mbFixStyle[i] != vSource.mbFixStyle[i])
                {
                    return false;
                }
            }

            if (vbOnlyCompareVT2Members)
            {
                return true;
            }

            if (mbAutoRigDel != vSource.mbAutoRigDel)
            {
                return false;
            }

            if (mbAutoPuzDel != vSource.mbAutoPuzDel)
            {
                return false;
            }

            if (mbAutoAudDel != vSource.mbAutoAudDel)
            {
                return false;
            }

            if (mbAutoPhoDel != vSource.mbAutoPhoDel)
            {
                return false;
            }

            if (!vbCompareColorType)
            {
                return true;
            }

            if (meColorType != vSource.meColorType)
            {
                return false;
            }

            return true;
        } // IsEqualTo


        /// <summary>
        /// The enum value is the array index, so a value outside nFixStyleType throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool GetFixStyle(nFixStyleType veType)
        {
            return mbFixStyle[(int)veType];
        }


        internal void SetFixStyle(nFixStyleType veType, bool vbValue)
        {
            mbFixStyle[(int)veType] = vbValue;
        }


        /// <summary>
        /// For every fix flag that is set, overrides that property of vPrinSty with this style's
        /// value and leaves the other properties as they are. A fixed size is not written to
        /// vPrinSty; it is added to the scale value that is returned. Convert.ToInt32 rounds to
        /// even: with viIScaleAdd 2, mfSize 10.5 returns 12 and mfSize 11.5 returns 14.
        /// </summary>
        internal int SetFixStyleProperties(cPrinSty vPrinSty, cColors vColors, int viIScaleAdd)
        {
            if (mbFixStyle[(int)nFixStyleType.Name])
            {
                vPrinSty.msName = msFontName;
            }

            if (mbFixStyle[(int)nFixStyleType.Size])
            {
                viIScaleAdd = viIScaleAdd + Convert.ToInt32(mfSize);
            }

            // The colour goes through TextColor, so a palette-based style passes on the current
            // palette colour rather than moColor.
            if (mbFixStyle[(int)nFixStyleType.Color])
            {
                vPrinSty.moColor = TextColor(vColors);
            }

            if (mbFixStyle[(int)nFixStyleType.Bold])
            {
                vPrinSty.mbBold = mbBold;
            }

            if (mbFixStyle[(int)nFixStyleType.Italic])
            {
                vPrinSty.mbItalic = mbItalic;
            }

            if (mbFixStyle[(int)nFixStyleType.Underline])
            {
                vPrinSty.mbUnderline = mbUnderline;
            }

            if (mbFixStyle[(int)nFixStyleType.StrikeOut])
            {
                vPrinSty.mbStrikeOut = mbStrikeOut;
            }

            if (mbFixStyle[(int)nFixStyleType.SuperScript])
            {
                vPrinSty.mbSuperScript = mbSuperScript;
            }

            if (mbFixStyle[(int)nFixStyleType.SubScript])
            {
                vPrinSty.mbSubScript = mbSubScript;
            }

            if (mbFixStyle[(int)nFixStyleType.Hidden])
            {
                vPrinSty.mbHidden = mbHidden;
            }

            if (mbFixStyle[(int)nFixStyleType.Reverse])
            {
                vPrinSty.mbReverse = mbReverse;
            }

            return viIScaleAdd;
        }


        /// <summary>
        /// True only for the two font names listed, compared in lower case.
        /// </summary>
        internal bool IsBwHeb_
        {
            get
            {
                string sFontName = msFontName.ToLower();
                switch (sFontName ?? "")
                {
                    case "bwhebb":
                    case "bwhebl":
                        {
                            return true;
                        }

                    default:
                        {
                            return false;
                        }
                }
            }
        }


        /// <summary>
        /// True only for the two font names listed, compared in lower case.
        /// </summary>
        internal bool IsBwGrk_
        {
            get
            {
                string sFontName = msFontName.ToLower();
                switch (sFontName ?? "")
                {
                    case "bwgrkl":
                    case "bwgrki":
                        {
                            return true;
                        }

                    default:
                        {
                            return false;
                        }
                }
            }
        }

        /// <summary>
        /// Each condition is a tri-state: UseDefault ignores that flag, while True or False
        /// requires the flag to be set or clear. Every given condition must hold; e.g.
        /// Matches(vtriBold: True) is true for any bold style, whatever its other flags.
        /// </summary>
        internal bool Matches(gV.nTriState vtriBold = gV.nTriState.UseDefault, gV.nTriState vtriItalic = gV.nTriState.UseDefault, gV.nTriState vtriUnderline = gV.nTriState.UseDefault, gV.nTriState vtriAutoRigDel = gV.nTriState.UseDefault, gV.nTriState vtriAutoAudDel = gV.nTriState.UseDefault)
        {
            if (!TriMatch(vtriBold, mbBold))
            {
                return false;
            }

            if (!TriMatch(vtriItalic, mbItalic))
            {
                return false;
            }

            if (!TriMatch(vtriUnderline, mbUnderline))
            {
                return false;
            }

            if (!TriMatch(vtriAutoRigDel, mbAutoRigDel))
            {
                return false;
            }

            if (!TriMatch(vtriAutoAudDel, mbAutoAudDel))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Any other tri-state value is reported as unexpected and counts as no match.
        /// </summary>
        static bool TriMatch(gV.nTriState vtriCondition, bool vbState)
        {
            switch (vtriCondition)
            {
                case gV.nTriState.UseDefault:
                    {
                        return true;
                    }
                case gV.nTriState.True:
                    {
                        return vbState;
                    }
                case gV.nTriState.False:
                    {
                        return !vbState;
                    }
                default:
                    {
                        gM.UnexpectedCase("");
                        return false;
                    }
            }
        }


        /// <summary>
        /// False for the font names listed here, compared in lower case. Any other font, including
        /// an empty name, supports round brackets.
        /// </summary>
        internal bool SupportsRoundBrackets
        {
            get
            {
                string sFontName2 = msFontName.ToLower();
                switch (sFontName2 ?? "")
                {
                    case "bwgrkl":
                    case "bwgrki":
                    case "bwhebb":
                    case "bwhebl":
                        {
                            return false;
                        }

                    case "sgreek":
                    case "shebrew":
                        {
                            return false;
                        }

                    case "shalom old style":
                        {
                            return false;
                        }

                    default:
                        {
                            return true;
                        }
                }
            }
        }


        /// <summary>
        /// Uses a shorter list than SupportsRoundBrackets, so sgreek, shebrew and shalom old style
        /// still support square brackets.
        /// </summary>
        internal bool SupportsSquareBrackets
        {
            get
            {
                string sFontName2 = msFontName.ToLower();
                if (sFontName2 == "bwgrkl" || sFontName2 == "bwgrki" || sFontName2 == "bwhebb" || sFontName2 == "bwhebl")
                {
                    return false;
                }

                return true;
            }
        }


        /// <summary>
        /// Copies one property from vStySource, except that Size takes vfNewSize rather than the
        /// source's size. Color copies moColor but not meColorType, so a palette-based target still
        /// shows its palette colour through TextColor.
        /// </summary>
        public void CopyProperty(cTextFileStyProp.nType veType, cSty vStySource, float vfNewSize)
        {
            switch (veType)
            {

                case cTextFileStyProp.nType.FontName:
                    {
                        msFontName = vStySource.msFontName;
                        break;
                    }

                case cTextFileStyProp.nType.Size:
                    {
                        mfSize = vfNewSize;
                        break;
                    }

                case cTextFileStyProp.nType.Bold:
                    {
                        mbBold = vStySource.mbBold;
                        break;
                    }

                case cTextFileStyProp.nType.Italic:
                    {
                        mbItalic = vStySource.mbItalic;
                        break;
                    }

                case cTextFileStyProp.nType.Underline:
                    {
                        mbUnderline = vStySource.mbUnderline;
                        break;
                    }

                case cTextFileStyProp.nType.StrikeOut:
                    {
                        mbStrikeOut = vStySource.mbStrikeOut;
                        break;
                    }

                case cTextFileStyProp.nType.Color:
                    {
                        moColor = vStySource.moColor;
                        break;
                    }

                default:
                    {
                        gM.UnexpectedCase("");
                        break;
                    }
            }
        }
    }
}
