using System;
using System.Collections.Generic;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.UI;

namespace Vok.Core.VP
{

    /// <summary>
    /// class to hold all info for a displayed row of the layout
    /// </summary>
    internal class cVPComposeFormatLin
    {
        internal bool mbEnforce;
        internal cVBits mPre = new cVBits();        // preceding text
        internal cVBits mMid = new cVBits();          // the separator
        internal cVBits mPost = new cVBits();      // the ending text
        internal List<cVPComposeFormatType> mTypes = new List<cVPComposeFormatType>();  //the ComposeFormat. data for def, wrd, rig, wro, inf, puz, med should all be included
        internal int miPrePos1 = 0;      //position of begin of text within mPre, else (if mPre has 0 length) = -1
        internal int mjPrePos1Par = -1;	//position of begin of text within mPre, else (if mPre has 0 length) = -1
        internal int mjPrePos1Col = -1;	//position of begin of text within mPre
        internal int miPrePos2 = 0;     //position of end of text within mPre, else (if mPre has 0 length) = -1
        internal int miLoopPos1 = 0;      //position of begin of text within mPre, else (if mPre has 0 length) = -1
        internal int miLoopPos2 = 0;     //position of end of text within mPre, else (if mPre has 0 length) = -1
        internal int miMidPos1 = 0;      //position of begin of text within mPre, else (if mPre has 0 length) = -1
        internal int mjMidPos1Par = -1;	//position of begin of text within mPre, else (if mPre has 0 length) = -1
        internal int mjMidPos1Col = -1;	//position of begin of text within mPre
        internal int miMidPos2 = 0;     //position of end of text within mPre, else (if mPre has 0 length) = -1

        // ================ Subs ==================

        /// <summary>
        /// Clears the object
        /// </summary>
        internal void Clear()
        {
            mbEnforce = false;
            mPre.Clear();
            mMid.Clear();
            mPost.Clear();
            mTypes.Clear();
            miPrePos1 = 0;
            mjPrePos1Par = -1;
            mjPrePos1Col = -1;
            miPrePos2 = 0;
            miLoopPos1 = 0;
            miLoopPos2 = 0;
            miMidPos1 = 0;
            mjMidPos1Par = -1;
            mjMidPos1Col = -1;
            miMidPos2 = 0;
        }

        /// <summary>
        /// Copies all from another object
        /// </summary>  
        internal void CopyFrom(cVPComposeFormatLin vSource)
        {
            mbEnforce = vSource.mbEnforce;
            mPre.CopyFrom(vSource.mPre);
            mMid.CopyFrom(vSource.mMid);
            mPost.CopyFrom(vSource.mPost);
            mTypes.Clear();
            foreach (cVPComposeFormatType vType in vSource.mTypes)
            {
                mTypes.Add(new cVPComposeFormatType(vType));

            }
        }


        /// <summary>
        /// Replaces all by generic ADD- settings, no food units (to be used for Edit)
        /// </summary>  
        internal void SetLinAddForEdit(bool vbShowRig, bool vbShowWro, bool vbShowInf, bool vbShowPuz, cStys.nComposeFormat veComposeFormatInf, cUI vUI)
        {
            // Nothing changes when no extra field is shown, so the row keeps its previous
            // brackets, separators and types.
            if (!(   vbShowRig
                    || vbShowWro
                    || vbShowInf
                    || vbShowPuz))
            {
                return;
            }
            //preW.txt, rig5,7,9,11,13, w2,4,6,8,10,12, inf3, atypBef2,4,6,8,10,12, illFrm1,3,5,7,9,11, puz24,25,26,27,28,29, med2,4,6,8
            SetValues(false, veComposeFormatInf, "; ", false);
            // The wrong answers, hints and puzzle fields are added after the correct answer, so
            // they follow it in mTypes; each covers occurrences 1 to 1000000, which in practice
            // means all.
            if (vbShowRig) { AddType(gM.nAddType.Rig, false, true, "= ", true, "", true, "", 1, 1000000); }
            // The label for wrong answers comes from resource 5808, with the German text as
            // fallback, followed by a space before the first item.
            if (vbShowWro) { AddType(gM.nAddType.Wro, false, true, cUI.TryRes(5808, "nicht:", vUI) + " ", true, ", ", false, "", 1, 1000000); }
            if (vbShowInf) { AddType(gM.nAddType.Inf, false, true, "", true, "", true, "", 1, 1000000); }
            if (vbShowPuz) { AddType(gM.nAddType.Puz, false, true, "# ", true, ", ", false, "", 1, 1000000); }
        }

        /// <summary>
        /// Sets the values (without changing meWordGiven, meComposeFormat)
        /// </summary> 
        internal void SetValues(bool vbEnforce, string vsPrePlainText = "", string vsMidPlainText = "", string vsPostPlainText = "")
        {
            mbEnforce = vbEnforce;

            //remove everything
            mPre.Dispose();
            mMid.Dispose();
            mPost.Dispose();

            mPre = cVPComposeFormat.VBitsOfTaggedText(vsPrePlainText);
            mMid = cVPComposeFormat.VBitsOfTaggedText(vsMidPlainText);
            mPost = cVPComposeFormat.VBitsOfTaggedText(vsPostPlainText);
        }

        /// <summary>
        /// Sets the values (without changing eComposeFormat)
        /// </summary> 
        internal void SetValues(bool vbEnforce, cStys.nComposeFormat veStysComposeFormat, string vsMidPlainText = "; ", bool vbSquareBracks = false)
        {
            mbEnforce = vbEnforce;

            //clear pre and post
            mPre.Clear();
            mPost.Clear();

            //***BasicSettings
            switch (veStysComposeFormat)
            {
                case cStys.nComposeFormat.Bracks:
                    // (pho) (---) (ipa) (exa) (=rig) (>wro)   für Lin (in aufZei und umbTex), ohne Zw.raum am AnfZei und nach letzter LinSpt
                    if (vbSquareBracks)
                    {
                        // The leading space separates the bracket from the text before it;
                        // LfBracks uses a line feed instead and so needs no space.
                        mPre.AddOrAppendText(" [");
                        mPost.AddOrAppendText("]"); //current lang coln is use current style ok
                    }
                    else
                    {
                        mPre.AddOrAppendText(" (");
                        mPost.AddOrAppendText(")"); //current lang coln is use current style ok
                    }
                    break;
                case cStys.nComposeFormat.LfBracks:
                    //(pho) (---) (ipa) (exa)   für Def und atypA, oben Zw.raum, unten ohne, umbTex
                    mPre.AddSpecial(cVBit.nSpecial.Lf);
                    if (vbSquareBracks)
                    {
                        mPre.AddOrAppendText("[");
                        mPost.AddOrAppendText("]"); //current lang coln is use current style ok
                    }
                    else
                    {
                        mPre.AddOrAppendText("(");
                        mPost.AddOrAppendText(")"); //current lang coln is use current style ok
                    }
                    break;
                case cStys.nComposeFormat.NoBracks:
                    //pho --- ipa exa  // für altSch
                    mPre.AddOrAppendText(" "); // pho here Or exa   ok
                    break;
                case cStys.nComposeFormat.ParNoBracks:
                    //pho --- ipa exa
                    mPre.AddSpecial(cVBit.nSpecial.Par);
                    break;
                default:
                    if (vbSquareBracks)
                    {
                        // Unlike the other branches this replaces the objects instead of
                        // appending, so the previous mPre and mPost are dropped without Dispose.
                        mPre = cVPComposeFormat.VBitsOfTaggedText(" [");
                        mPost = cVPComposeFormat.VBitsOfTaggedText("]");
                    }
                    else
                    {
                        mPre.AddOrAppendText(" (");
                        mPost.AddOrAppendText(")"); //current lang coln is use current style ok
                    }
                    // Unknown formats are reported, but the row still gets round brackets or
                    // square brackets, so layout continues.
                    gM.UnexpectedCase("");
                    break;
            }

            // The separator is always rebuilt from vsMidPlainText, also in the default case; the
            // old object is disposed first.
            mMid.Dispose();
            mMid = cVPComposeFormat.VBitsOfTaggedText(vsMidPlainText); // mMid changed!
        }

        /// <summary>
        /// Adds a new type to a deposited list of elements, and add their mode.
        /// </summary>
        internal void AddType(gM.nMTView veMTView, bool vbEnforce, bool vbStyAdd, string vsPrePlainText, string vsMidPlainText, string vsPostPlainText, bool vbAtBeginning, int viFrom = 1, int viTo = 1000000)
        {// neuer Feldtyp, der auch als Modus hinzugefügt wird
            // The element kind comes from the media table indexed by the view value, so the enum
            // order must match gM.mMedType.
            this.mTypes.Add(new cVPComposeFormatType(gM.mMedType[(int)veMTView].meVPComposeElem, vbEnforce, vbStyAdd, vsPrePlainText, false, vsMidPlainText, false, vsPostPlainText, viFrom, viTo, vbAtBeginning));
        }

        /// <summary>
        /// Adds a new type to a deposited list of elements, and add their mode.
        /// </summary>
        internal void AddTypePhoIpa(bool vbEnforce, bool vbStyAdd, bool vbForPhr, cStys.nComposeFormat veStysComposeFormat, string vsMidPlainText, bool vbAtBeginning, int viFrom = 1, int viTo = 1000000)//neuer Feldtyp, der auch als Modus hinzugefügt wird
        {
            string sPre = null;
            string sPost = null;
            switch (veStysComposeFormat)
            {
                case cStys.nComposeFormat.Bracks:
                    // (pho) (---) (ipa) (exa)   für Lin (in aufZei und umbTex), ohne Zw.raum am AnfZei und nach letzter LinSpt
                    sPre = " [";
                    sPost = "]"; //current lang col is use current style ok
                    break;
                case cStys.nComposeFormat.LfBracks:
                    //(pho) (---) (ipa) (exa)   für Def und atypA, oben Zw.raum, unten ohne, umbTex
                    sPre = "\n" + "[";    //("\n" in Rich <=> Par in Vector!) , ohne Zw.raum am AnfZei
                    sPost = "]"; //current lang col is use current style ok
                    break;
                case cStys.nComposeFormat.NoBracks:
                    //pho --- ipa exa  // für altSch
                    sPre = " "; // pho here Or exa   ok
                    sPost = "";
                    break;
                case cStys.nComposeFormat.ParNoBracks:
                    //pho --- ipa exa
                    sPre = "\r\n";
                    sPost = "";
                    break;
                default:
                    sPre = " [";
                    sPost = "]"; //current lang col is use current style ok
                    gM.UnexpectedCase("");
                    break;
            }
            // Always stored as the Pho media element, whatever IPA or phonetic variant is meant.
            this.mTypes.Add(new cVPComposeFormatType(gM.mMedType[(int)gM.nMT.Pho].meVPComposeElem, vbEnforce, vbStyAdd, sPre, false, vsMidPlainText, false, sPost, viFrom, viTo, vbAtBeginning));
        }

        /// <summary>
        /// Adds a new type to a deposited list of elements, and add their mode.
        /// </summary>
        internal void AddType(gM.nAddType veAddType, bool vbEnforce, bool vbStyAdd, string vsPrePlainText, bool vbPreAppendExistingSep, string vsMidPlainText, bool vbMidAppendExistingSep, string vsPostPlainText, int viFrom = 1, int viTo = 1000000) //schon eine mod2 drin
        {// neuer Feldtyp, der auch als Modus hinzugefügt wird
            // mbAtBeginning is always false for added answer types; only the media overload can
            // set it.
            this.mTypes.Add(new cVPComposeFormatType(gM.mAddType[(int)veAddType].meVPComposeElem, vbEnforce, vbStyAdd, vsPrePlainText, vbPreAppendExistingSep, vsMidPlainText, vbMidAppendExistingSep, vsPostPlainText, viFrom, viTo, false));
        }
        /// <summary>
        /// Prepares for a special case: mode Inf has no own structure in comps (is neither wrd, nor phr, nor lin), and also uses a matrix instead of occurrence number.
        /// </summary>
        internal void AddType(gM.nAddType veAddType, bool vbEnforce, bool vbStyAdd, string vsPre, bool vbPreAppendExistingSep, string vsMid, bool vbMidAppendExistingSep, string vsPost, string vsMx) //for inf
        {
            // Only Inf may use a visibility matrix here; other types are reported and not added,
            // so mTypes stays unchanged.
            if (veAddType == gM.nAddType.Inf)
            {
                mTypes.Add(new cVPComposeFormatType(gM.mAddType[(int)veAddType].meVPComposeElem, vbEnforce, vbStyAdd, vsPre, vbPreAppendExistingSep, vsMid, vbMidAppendExistingSep, vsPost, vsMx));
            }
            else
            {
                gM.UnexpectedCase("");
            }
        }
        /// <summary>
        /// Adds a new type to a deposited list of elements, and add their mode.
        /// </summary>
        internal void AddType(bool vbForPhr, bool vbEnforce, bool vbStyAdd, string vsPrePlainText, bool vbPreAppendExistingSep, string vsMidPlainText, bool vbMidAppendExistingSep, string vsPostPlainText, int viFrom = 1, int viTo = 1000000)//neuer Feldtyp, der auch als Modus hinzugefügt wird
        {
            this.mTypes.Add(new cVPComposeFormatType((vbForPhr ? cVPComposeFormatType.nElem.Phr : cVPComposeFormatType.nElem.Wrd), vbEnforce, vbStyAdd, vsPrePlainText, vbPreAppendExistingSep, vsMidPlainText, vbMidAppendExistingSep, vsPostPlainText, viFrom, viTo, false));
        }

        /// <summary>
        /// Adds a new type to a deposited list of elements, and add their mode.
        /// </summary>
        internal void AddType(bool vbForPhr, bool vbEnforce, bool vbStyAdd, string vsPrePlainText, bool vbPreAppendExistingSep, string vsMidPlainText, bool vbMidAppendExistingSep, string vsPostPlainText, string vsMx, cVEntry vVEntry)    //neuer Feldtyp, der auch als Modus hinzugefügt wird
        {
            // cM is assigned but not used after the loop.
            char cM = '2';
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int iTotILinStart = 0;
            int iTotILinEnd = 0;
            if (vbForPhr)
            {
                iTotILinStart = vVEntry.miWrdCount;
                iTotILinEnd = vVEntry.LinCount - 1;
                // For phrases, word lins come before phrase lins in mVLins. They get '0' so the
                // string index stays aligned with the total lin index.
                sb.Append('0', vVEntry.miWrdCount);
            }
            else
            {
                iTotILinStart = 0;
                iTotILinEnd = vVEntry.miWrdCount - 1;
            }
            int ix = -1;
            for (int iTotILin = iTotILinStart; iTotILin <= iTotILinEnd; iTotILin++)
            {
                cVLin.nType eTyp = vVEntry.mVLins[iTotILin].Type;
                if ((int)eTyp == 0 || eTyp == cVLin.nType.Form)
                {
                    // ix only advances on a new main lin or form, so sub-lins of that lin share
                    // its matrix character.
                    ix = ix + 1;
                }
                // When vsMx runs out, the rest is padded below instead of reading past its end.
                if (ix >= vsMx.Length)
                {
                    break;
                }
                if (ix < 0)
                {
                    // Lins before the first main lin, with ix still -1, default to '2': show only
                    // if no corresponding item is already shown.
                    sb.Append('2');
                }
                else
                {
                    cM = vsMx[ix];
                    sb.Append(cM);
                }
            }
            // The result must be LinCount characters long, because LinVisibility indexes it by lin
            // number. It is padded by repeating the last character, or with '0' if it is empty.
            if (sb.Length < vVEntry.LinCount)
            {
                if (sb.Length > 0)
                {
                    sb.Append(sb.ToString()[sb.Length - 1], vVEntry.LinCount - sb.Length);
                }
                else
                {
                    sb.Append('0', vVEntry.LinCount - sb.Length);
                }
            }
            this.mTypes.Add(new cVPComposeFormatType((vbForPhr ? cVPComposeFormatType.nElem.Phr : cVPComposeFormatType.nElem.Wrd), vbEnforce, vbStyAdd, vsPrePlainText, vbPreAppendExistingSep, vsMidPlainText, vbMidAppendExistingSep, vsPostPlainText, sb.ToString()));
        }
    }
}
