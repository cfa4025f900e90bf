/*
 * Converts a search string typed with caret escapes into an internal pattern and runs it over a
 * 1-based array of cPrePrin text elements, returning the first hit as a cSearchResult. cSearchArgs
 * holds the pattern and filters: the constructor sets the text, language and area flags, and
 * SetFilter sets style, case, whole-word and direction. FindMatch walks the elements one character
 * at a time, giving each character a running position ID. It uses SelStart and the full-word
 * helpers to place and check a hit. cSearchResult keeps references to the entry objects of the hit
 * and can re-resolve them by index in a new cVEntry. cSearchResultPos stores a copy of the
 * arguments with the voc ID so a later search can tell whether the stored position still applies.
 */
using System;


namespace Vok.Core.Editing {
    // !!! cSearchArgs und cSearchResult p t dynamisch nach vEntry.odt
    public class cSearchArgs {
        // vVokEditingUI - layEditSearch


        // ########  Joker binr der Datei  ############

        private const string msEXP = "^";

        public const string msJOKER_PAR = msEXP + "a";
        public const string msJOKER_TAB = msEXP + "t";
        public const string msJOKER_ANY_CHAR = msEXP + "?";
        public const string msJOKER_ANY_NUMBER = msEXP + "#";
        public const string msJOKER_ANY_LETTER = msEXP + "$";
        public const string msJOKER_NBSP = msEXP + "_";
        public const string msJOKER_EXP = msEXP + msEXP;


        // ########  Joker im Memory  ############

        static private char maJOKER_PAR = (char)1;
        static private char maJOKER_TAB = (char)2;
        static private char maJOKER_ANY_CHAR = (char)3;
        static private char maJOKER_ANY_NUMBER = (char)4;
        static private char maJOKER_ANY_LETTER = (char)5;
        static private char maJOKER_NBSP = (char)160;


        // ########  bin / memory  ###########

        static private char maJOKER_EXP_TEMP = (char)6;



        // Members und Zeugs

        private string msSearchText;
        /// <summary>
        /// Style index that every search character except the paragraph and tab wildcards must
        /// match; only a negative value turns the style filter off, so the default 0 is a real
        /// filter.
        /// </summary>
        private int mjSty;
        private bool mbCaseSensitive;
        private bool mbFullWord;
        /// <summary>
        /// Indexed by language number 1 or 2; slot 0 is never read or written here.
        /// </summary>
        private bool[] mbInLang = new bool[3];
        private bool mbSearchUp;

        private bool mbInWrd;
        private bool mbInPhr;
        private bool mbInAdd;
        private bool mbInMed;
        private bool mbInCat;


        // Properties und Get-Funktionen

        public string SearchText {
            get { return msSearchText; }
        }
        public bool SearchUp {
            get { return mbSearchUp; }
        }


        /// <summary>
        /// Accepts only language numbers 1 and 2; any other number, including 0, gives false
        /// without touching the array.
        /// </summary>
        internal bool SearchInLang(int viILang) {
            if ((viILang == 1 || viILang == 2)) {
                return mbInLang[viILang];
            }
            return false;
        }


        // Construction


        public cSearchArgs(string vsSearchText, bool vbInLang1, bool vbInLang2, bool vbInWrd, bool vbInPhr, bool vbInAdd, bool vbInMed, bool vbInCat) {

            vsSearchText = gV.SReplace(vsSearchText, msJOKER_EXP, maJOKER_EXP_TEMP.ToString(), false);

            vsSearchText = gV.SReplace(vsSearchText, msJOKER_PAR, maJOKER_PAR.ToString(), false);
            vsSearchText = gV.SReplace(vsSearchText, msJOKER_TAB, maJOKER_TAB.ToString(), false);
            vsSearchText = gV.SReplace(vsSearchText, msJOKER_ANY_CHAR, maJOKER_ANY_CHAR.ToString(), false);
            vsSearchText = gV.SReplace(vsSearchText, msJOKER_ANY_NUMBER, maJOKER_ANY_NUMBER.ToString(), false);
            vsSearchText = gV.SReplace(vsSearchText, msJOKER_ANY_LETTER, maJOKER_ANY_LETTER.ToString(), false);
            vsSearchText = gV.SReplace(vsSearchText, msJOKER_NBSP, maJOKER_NBSP.ToString(), false);

            // Restores each hidden "^^" as a single literal caret once all escapes are converted,
            // so "a^^b" is stored as "a^b".
            vsSearchText = gV.SReplace(vsSearchText, maJOKER_EXP_TEMP.ToString(), msEXP, false);

            msSearchText = vsSearchText;
            mbInLang[1] = vbInLang1;
            mbInLang[2] = vbInLang2;
            mbInWrd = vbInWrd;
            mbInPhr = vbInPhr;
            mbInAdd = vbInAdd;
            mbInMed = vbInMed;
            mbInCat = vbInCat;
        }

        /// <summary>
        /// A caller that never calls this keeps mjSty 0 (which filters on style 0),
        /// case-insensitive, not whole-word, not upward.
        /// </summary>
        public void SetFilter(int vjSty, bool vbCaseSensitive, bool vbFullWord, bool vbSearchUp) {
            mjSty = vjSty;
            mbCaseSensitive = vbCaseSensitive;
            mbFullWord = vbFullWord;
            mbSearchUp = vbSearchUp;
        }


        // Construction als Copy


        internal cSearchArgs(cSearchArgs vSource) {
            CopyFrom(vSource);
        }

        /// <summary>
        /// Copies every field, writing the two language flags element by element into this
        /// instance's own array, so the copy doesn't share mbInLang with the source.
        /// </summary>
        internal void CopyFrom(cSearchArgs vSource) {
            msSearchText = vSource.msSearchText;
            mjSty = vSource.mjSty;
            mbCaseSensitive = vSource.mbCaseSensitive;
            mbFullWord = vSource.mbFullWord;
            mbInLang[1] = vSource.mbInLang[1];
            mbInLang[2] = vSource.mbInLang[2];

            mbInWrd = vSource.mbInWrd;
            mbInPhr = vSource.mbInPhr;
            mbInAdd = vSource.mbInAdd;
            mbInMed = vSource.mbInMed;
            mbInCat = vSource.mbInCat;

            mbSearchUp = vSource.mbSearchUp;
        }

        /// <summary>
        /// Compares text, style, case, whole-word, both language flags, the five area flags and
        /// direction, one by one; cSearchResultPos uses this to decide whether a stored position
        /// still belongs to the current search.
        /// </summary>
        internal bool IsSimilarTo(cSearchArgs vArgs) {
            if ((msSearchText != vArgs.msSearchText)) {
                return false;
            }
            if ((mjSty != vArgs.mjSty)) {
                return false;
            }
            if ((mbCaseSensitive != vArgs.mbCaseSensitive)) {
                return false;
            }
            if ((mbFullWord != vArgs.mbFullWord)) {
                return false;
            }
            if (mbInLang[1] != vArgs.mbInLang[1] || mbInLang[2] != vArgs.mbInLang[2]) {
                return false;
            }

            if (mbInWrd != vArgs.mbInWrd
                    || mbInPhr != vArgs.mbInPhr
                    || mbInAdd != vArgs.mbInAdd
                    || mbInMed != vArgs.mbInMed
                    || mbInCat != vArgs.mbInCat) {
                return false;
            }

            if ((mbSearchUp != vArgs.mbSearchUp)) {
                return false;
            }
            return true;
        }


        // Search execution:


        internal Vok.Core.VP.cVPComposeFormat ComposeFormat(Vok.Core.VEntry.Sty.cStys vStys, cUI vUI) {
            // The main line is always included with the word/phrase flags, additional and media
            // lines only when their flags are set, and the media and gap styles are fixed.
            var vCF = new Vok.Core.VP.cVPComposeFormat();
            vCF.Clear();

            vCF.SetLinMainForEditSearch(mbInWrd, mbInPhr);

            if (mbInAdd) {
                vCF.SetLinAddForEditSearch(vStys, vUI);
            }
            if (mbInMed) {
                vCF.SetLinMediaForEditSearch(vStys);
            }
            vCF.SetMedStyle(true, true, Vok.Core.VP.cVP.nMedStyle.FolderFile, Vok.Core.VP.cVP.nIpaStyle.Text, true, Vok.Core.VP.cVP.nSortStyle.Delete, "");
            vCF.SetGapStyle(true, true, Vok.Core.VP.cVP.nGapCont.Solution, Vok.Core.VP.cVP.nGapStyle.NoMark, "", "");

            return vCF;
        }

        /// <summary>
        /// Scans vPrePrin[1..viNPrePrin] and returns null when nothing matches. Each character gets
        /// a running position ID starting at 1, and characters whose ID is below
        /// viStartFromSearchPosID are only counted, not compared, so a caller can resume after an
        /// earlier hit.
        /// </summary>
        internal cSearchResult FindMatch(int viNPrePrin, Vok.Core.VP.cPrePrin[] vPrePrin, int viStartFromSearchPosID) {
            int jchSearch = 0;
            bool bUseSameChar = false;
            var chPrePrin = "";
            int jiPrePrin = 1;
            int jchPrePrin = -1;
            int iSearchPosID = 0;
            cSearchResult vSearchResult = null;
            int jfirstMatchiPrePrin = 0;
            int jfirstMatchchPrePrin = 0;
            int iSearchPosIDOfFM = 0;

            while (true) {

                // A paragraph or tab wildcard matches the boundary before a character without
                // consuming it; bUseSameChar keeps that character for the next search character.
                // Elements with empty text are skipped, and running past viNPrePrin ends the scan.
                if (bUseSameChar) {
                    bUseSameChar = false;
                } else {
                    // naechstes Zeichen suchen
                    while (jiPrePrin <= viNPrePrin) {
                        jchPrePrin++;
                        chPrePrin = vPrePrin[jiPrePrin].msText;
                        if (gV.StrHasContent(chPrePrin) && jchPrePrin < chPrePrin.Length) {
                            break;
                        }
                        jiPrePrin++;
                        jchPrePrin = -1;
                    }
                    if (jiPrePrin > viNPrePrin) {
                        break;
                    }
                    iSearchPosID++;
                }

                if (iSearchPosID >= viStartFromSearchPosID) {
                    char cPrePrin = chPrePrin[jchPrePrin];
                    char cSearch = msSearchText[jchSearch];

                    bool bMatch = true;
                    bUseSameChar = false;

                    // The paragraph wildcard matches only at the first character of an element
                    // whose mjPar differs from the previous element's; element 1 has no
                    // predecessor and never matches.
                    if (cSearch == maJOKER_PAR) {
                        if (jchPrePrin > 0) {
                            bMatch = false;
                        } else if (jiPrePrin == 1) {
                            bMatch = false;
                        } else if (vPrePrin[jiPrePrin].mjPar == vPrePrin[jiPrePrin - 1].mjPar) {
                            bMatch = false;
                        } else {
                            bMatch = true;
                            bUseSameChar = true;
                        }

                    } else if (cSearch == maJOKER_TAB) {
                        // The tab wildcard matches only at an element's first character. The
                        // element must be in a column (mjCol >= 0), and within the same table its
                        // column must be greater than the previous element's: columns 1 then 2
                        // match, 2 then 2 don't.
                        if (jchPrePrin > 0) {
                            bMatch = false;
                        } else if (jiPrePrin == 1) {
                            // jiPrePrin   ist die VPSelektion (bzw. jiVPSelected)
                            bMatch = (vPrePrin[jiPrePrin].mjCol >= 0);
                        } else if (vPrePrin[jiPrePrin].mjTable == vPrePrin[jiPrePrin - 1].mjTable) {
                            // beide sind gltig
                            bMatch = (vPrePrin[jiPrePrin].mjCol > vPrePrin[jiPrePrin - 1].mjCol);
                        } else {
                            bMatch = (vPrePrin[jiPrePrin].mjCol >= 0);
                        }
                        bUseSameChar = bMatch;

                    } else if (mjSty >= 0 && mjSty != vPrePrin[jiPrePrin].miISty) {
                        // Placed after the two boundary wildcards so they ignore style; every
                        // other search character, the other wildcards included, fails on an
                        // element of another style.
                        bMatch = false;

                    } else if (cSearch == maJOKER_ANY_CHAR) {
                        bMatch = true;

                    } else if (cSearch == maJOKER_ANY_NUMBER) {
                        bMatch = gV.StrContains("0123456789", cPrePrin);

                    } else if (cSearch == maJOKER_ANY_LETTER) {
                        // A character counts as a letter when its upper- and lower-case forms
                        // differ: 'a' gives "A" and "a" and matches, '7' gives "7" twice and
                        // doesn't.
                        bMatch = (cPrePrin.ToString().ToUpper() != cPrePrin.ToString().ToLower());
                        // das finden auch noch andere Zeichen

                    } else if (mbCaseSensitive) {
                        bMatch = cPrePrin == cSearch;
                    } else {
                        bMatch = String.Compare(cPrePrin.ToString(), cSearch.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0;
                    }

                    if (bMatch) {
                        // Remembers where this attempt began (element, character, position ID), so
                        // a mismatch can rewind there and the result can point at it.
                        if (jchSearch == 0) {
                            // das Suchwort beginnt neu
                            jfirstMatchiPrePrin = jiPrePrin;
                            jfirstMatchchPrePrin = jchPrePrin;
                            iSearchPosIDOfFM = iSearchPosID;
                        }

                        if (jchSearch + 1 < msSearchText.Length) {
                            jchSearch += 1;
                        } else {
                            // Runs only once the last search character has matched; both the
                            // character before the first match and the one after the last must be
                            // word separators or boundaries.
                            if (mbFullWord) {
                                // zusatzprfung fr mbFullWord

                                if (!CharIsStartOfFullWord(viNPrePrin, vPrePrin, jfirstMatchiPrePrin, jfirstMatchchPrePrin)
                                        || !CharIsEndOfFullWord(viNPrePrin, vPrePrin, jiPrePrin, jchPrePrin)) {
                                    bMatch = false;
                                }
                            }

                            if (bMatch) {
                                var kSelStart = SelStart(viNPrePrin, vPrePrin, jfirstMatchiPrePrin, jfirstMatchchPrePrin);
                                // The length is that of the converted text, so "^#x" becomes two
                                // characters and gives length 2; the offset comes from SelStart
                                // for the first matched character.
                                vSearchResult = new cSearchResult(vPrePrin[jfirstMatchiPrePrin], kSelStart, msSearchText.Length, iSearchPosIDOfFM);
                                break;
                            }
                        }
                    }

                    // match reset
                    if (!bMatch) {
                        // Rewinds to the first matched character; with bUseSameChar false the next
                        // pass moves one past it, so overlapping starts are tried. Searching "aab"
                        // in "aaab" fails at the third 'a', restarts at the second and hits with
                        // position ID 2.
                        if (jchSearch > 0) {
                            // da nichts passendes gefunden wurde, wird auch die letzte Pos (im buchstabierten Suchwort) verworfen
                            jiPrePrin = jfirstMatchiPrePrin;
                            jchPrePrin = jfirstMatchchPrePrin;
                            iSearchPosID = iSearchPosIDOfFM;
                            jchSearch = 0;
                        }
                        // Also cleared when the failed character was a boundary wildcard, so the
                        // loop advances instead of retrying that character.
                        bUseSameChar = false;
                        // falls letzter Platzhalter gewesen

                    }
                }

            }
            return vSearchResult;
        }

        /// <summary>
        /// Turns an element index and a character index into an offset within the surrounding text
        /// by adding the lengths of earlier elements in the same container. For example, earlier
        /// elements "ab" and "cde" in the same line and vkI 1 give 1 + 3 + 2 = 6.
        /// </summary>
        private static int SelStart(int viNPrePrin, Vok.Core.VP.cPrePrin[] vPrePrin, int viIPrePrin, int vkI) {
            var jchActPrePrin = vkI;
            var vActPP = vPrePrin[viIPrePrin];
            var jiPrePrin = viIPrePrin;
            // Media and additional elements stop at the first earlier element outside their own
            // element or content type. Plain line text doesn't stop: it checks every earlier
            // element down to index 1 and adds only those in the same line and content type with
            // neither add nor media element.
            while (jiPrePrin > 1) {
                jiPrePrin -= 1;
                var bValidPrev = false;
                var vPrev = vPrePrin[jiPrePrin];
                if (vActPP.mVMedElem != null) {
                    if (((object)vActPP.mVMedElem != (object)vPrev.mVMedElem) || (vActPP.meCont != vPrev.meCont)) {
                        // nur text in selben VMedElem zaehlen
                        break; // loop while
                    } else {
                        bValidPrev = true;
                    }
                } else if (vActPP.mVAddElem != null) {
                    if (((object)vActPP.mVAddElem != (object)vPrev.mVAddElem) || (vActPP.meCont != vPrev.meCont) || (vPrev.mVMedElem != null)) {
                        // nur text in selben VAddElem-ohne-VMed
                        break;
                    } else {
                        bValidPrev = true;
                    }
                } else if ((object)vActPP.mVLin == (object)vPrev.mVLin && vActPP.meCont == vPrev.meCont && vPrev.mVAddElem == null && vPrev.mVMedElem == null) {
                    // jede Art von Text im selben Lin ausser AddElem oder MedElem
                    bValidPrev = true;
                }

                if (bValidPrev) {
                    var ss = vPrev.msText;
                    if (gV.StrHasContent(ss)) {
                        jchActPrePrin += ss.Length;
                    }
                }
            }
            return jchActPrePrin;
        }


        /// <summary>
        /// A match start counts as a word start at the very first character, after a separator
        /// inside the same element, at a layout boundary, or when no earlier character exists.
        /// </summary>
        private bool CharIsStartOfFullWord(int viNPrePrin, Vok.Core.VP.cPrePrin[] vPrePrin, int viIPrePrin, int vkI) {
            if (viIPrePrin == 1 && vkI == 0) {
                return true;
            }

            if (vkI > 0) {
                return CharIsSepChar(vPrePrin[viIPrePrin].msText[vkI - 1]);

            }

            // akt-VPelem beginnt neues W senden
            // vorheriges wirds beenden

            var vAktVPP = vPrePrin[viIPrePrin];
            var vPrevVPP = vPrePrin[viIPrePrin - 1];

            // A new paragraph, a later column in the same table, or a different table counts as a
            // separator, whatever character came before.
            if (vAktVPP.mjPar > vPrevVPP.mjPar) {
                return true;
            }
            if (vAktVPP.mjTable == vPrevVPP.mjTable) {
                if (vAktVPP.mjCol > vPrevVPP.mjCol) {
                    return true;
                }
            } else {
                return true;
            }

            // letztes chars
            var bFound = true;
            // Walks back to the last character of the nearest earlier element with text: vkI drops
            // to -1, the element index steps back, and an empty element sets vkI to 0 so the next
            // pass drops it to -1 again.
            while (true) {
                vkI -= 1;
                // wird bei vkI=-1 nicht ausgewertet
                if (vkI >= 0) {
                    break;
                }
                viIPrePrin -= 1;
                if (viIPrePrin <= 0) {
                    bFound = false;
                    break;
                }
                if (gV.StrHasContent(vPrePrin[viIPrePrin].msText)) {
                    vkI = vPrePrin[viIPrePrin].msText.Length - 1;
                    break;
                }
                vkI = 0;
            }
            if (!bFound) {
                return true;
            }
            return CharIsSepChar(vPrePrin[viIPrePrin].msText[vkI]);
        }

        // private

        private bool CharIsEndOfFullWord(int viNPrePrin, Vok.Core.VP.cPrePrin[] vPrePrin, int viIPrePrin, int vkI) {
            // Mirror of CharIsStartOfFullWord: true at the last character of the last element,
            // otherwise decided by the next character, a layout boundary, or the end of the
            // elements.
            if (viIPrePrin == viNPrePrin && gV.StrHasContent(vPrePrin[viIPrePrin].msText) && vPrePrin[viIPrePrin].msText.Length - 1 == vkI) {
                return true;
            }

            if (gV.StrHasContent(vPrePrin[viIPrePrin].msText) && vPrePrin[viIPrePrin].msText.Length > (vkI + 1)) {
                return CharIsSepChar(vPrePrin[viIPrePrin].msText[vkI + 1]);
            } else {


                // akt-VPelem endet, neues W wird nur beendet
                // im folgenden VPelem gehts weiter

                var vAktVPP = vPrePrin[viIPrePrin];
                // A later paragraph, a later column in the same table, or a different table ends
                // the word.
                var vNextVPP = vPrePrin[viIPrePrin + 1];

                if (vAktVPP.mjPar < vNextVPP.mjPar) {
                    return true;
                }
                if (vAktVPP.mjTable == vNextVPP.mjTable) {
                    if (vAktVPP.mjCol < vNextVPP.mjCol) {
                        return true;
                    }
                } else {
                    return true;
                }

                // erstes chars
                var bFound = true;
                // Walks forward to the first character of the next element with text: vkI is set
                // to -1 for each new element so the increment lands on index 0; running past
                // viNPrePrin counts as the word's end.
                while (true) {
                    vkI += 1;
                    if (gV.StrHasContent(vPrePrin[viIPrePrin].msText) && vkI < vPrePrin[viIPrePrin].msText.Length) {
                        break;
                    }
                    viIPrePrin += 1;
                    if (viIPrePrin > viNPrePrin) {
                        bFound = false;
                        break;
                    }
                    vkI = -1;
                }
                if (!bFound) {
                    return true;
                }
                return CharIsSepChar(vPrePrin[viIPrePrin].msText[vkI]);
            }
        }

        /// <summary>
        /// Case letters are never separators; any other character except ß is. Digits and other
        /// symbols therefore also end words: "abc" is found as a whole word in "abc1".
        /// </summary>
        private static bool CharIsSepChar(char vaChar) {
            if (char.ToUpper(vaChar) != char.ToLower(vaChar)) {
                return false;
            }
            if (gV.StrContains(" ,.;:-!?/\\\"(){}[]", vaChar)) {
                return true;
            }
            // ß is not caught by the case test above, so it is excluded here to keep it inside
            // words.
            if (gV.StrContains("ß", vaChar)) {
                // ß trennt keine Woerter
                return false;
            }
            return true;
        }



        /// <summary>
        /// Text for the wildcard combo box, fetched as resource 701 with a default and split on
        /// '#'. Entry 0 is a heading, and entries 1 to 7 line up with the indices of
        /// CboSpecialCharValue.
        /// </summary>
        public static string[] CboSpecialCharItems(cUI vUI) {

            // 701=(Platzhalter und Sonstiges:#Absatzmarke / Zeilenvorschub
            const string sX = "(Platzhalter und Sonstiges:)#Absatzmarke / Zeilenvorschub#Tabstoppzeichen / Tabulator#Beliebiges Zeichen#Beliebige Ziffer#Beliebiger Buchstabe#Geschütztes Leerzeichen#Caret-Zeichen{{-}}";
            return vUI.Res(701, sX).Split('#');
        }

        /// <summary>
        /// Maps a combo index to the escape to insert into the search text; index 7 gives "^^",
        /// which the constructor turns into a literal caret, and the heading or any other index
        /// gives "".
        /// </summary>
        public static string CboSpecialCharValue(int vjSelectedIndex) {
            switch (vjSelectedIndex) {
            case 1:
                return msJOKER_PAR;
            case 2:
                return msJOKER_TAB;
            case 3:
                return msJOKER_ANY_CHAR;
            case 4:
                return msJOKER_ANY_NUMBER;
            case 5:
                return msJOKER_ANY_LETTER;
            case 6:
                return msJOKER_NBSP;
            case 7:
                return msJOKER_EXP;
            default:
                return "";
            }
        }

    }


    /// <summary>
    /// Position of a hit: the content type and entry objects of the element where the match starts,
    /// the offset and length of the selection, and the position ID FindMatch gave that character.
    /// </summary>
    public class cSearchResult {


        // nach diesem Vorkommen des sSearchText wird im VPC als nchstes gesucht
        // es werden die ID der verschiedenen Obj breitgehalten, um spter die
        // erwnschte Selektion im VocExt zu ermglichen

        // bei Cat-&Voc-Bereich werden lediglich die IDs angegeben, das Lin muss nach dem Laden des gewnschten voc bestimmt werden
        // (und nach Edits ist es auch noch ntig, dafr wday aber die jilinCur bernomen)


        internal Vok.Core.VP.cVP.nCont meCont;
        internal Vok.Core.VEntry.cVLin mVLin;
        internal Vok.Core.VEntry.cVGap mVGap;
        internal Vok.Core.VEntry.cVAddElem mVAddElem;
        internal Vok.Core.VEntry.cVMedElem mVMedElem;
        private int mkSelStart;
        private int miSelLength;
        internal int miSearchPosID;

        /// <summary>
        /// Negative stored values are reported as 0.
        /// </summary>
        public int ValidSelStart {
            get { return Math.Max(mkSelStart, 0); }
        }
        public int ValidSelLength {
            get { return Math.Max(miSelLength, 0); }
        }


        // Construction


        internal cSearchResult(Vok.Core.VP.cPrePrin vPrePrin, int vkSelStart, int viSelLength, int viSearchPosID) {
            meCont = vPrePrin.meCont;
            mVLin = vPrePrin.mVLin;
            mVGap = vPrePrin.mVGap;
            mVAddElem = vPrePrin.mVAddElem;
            this.mVMedElem = vPrePrin.mVMedElem;
            mkSelStart = vkSelStart;
            miSelLength = viSelLength;
            miSearchPosID = viSearchPosID;
        }

        /// <summary>
        /// Replaces each stored reference with the object at the same index path in vVEntry; any
        /// step that no longer exists gives null for that reference. The four lookups don't depend
        /// on one another.
        /// </summary>
        internal void SetRefsToNewVEntry(Vok.Core.VEntry.cVEntry vVEntry) {
            mVLin = NewVLin(vVEntry, mVLin);
            mVGap = NewVGap(vVEntry, mVGap);
            mVAddElem = NewVAddElem(vVEntry, mVAddElem);
            mVMedElem = NewVMedElem(vVEntry, mVMedElem);
        }

        /// <summary>
        /// Uses the line's index in its old entry; an index that the new entry rejects gives null.
        /// </summary>
        private static Vok.Core.VEntry.cVLin NewVLin(Vok.Core.VEntry.cVEntry vVEntry, Vok.Core.VEntry.cVLin vVLin) {
            if (vVLin == null) {
                return null;
            }
            var jiLin = vVLin.IndexInEntry;
            if (!vVEntry.IsLinIndexValid(jiLin)) {
                return null;
            }
            return vVEntry.mVLins[jiLin];
        }

        /// <summary>
        /// Re-resolves the parent line first and then takes the gap by its index in that line.
        /// </summary>
        private Vok.Core.VEntry.cVGap NewVGap(Vok.Core.VEntry.cVEntry vVEntry, Vok.Core.VEntry.cVGap vVGap) {
            if (vVGap == null) {
                return null;
            }
            var vLin = NewVLin(vVEntry, vVGap.ParentLin);
            if (vLin == null) {
                return null;
            }
            var jiGap = vVGap.IndexInLin;
            if (!vLin.IsGapIndexValid(jiGap)) {
                return null;
            }
            return vLin.VGap(jiGap);
        }

        /// <summary>
        /// The additional element is found through its owner (a line or a gap, each re-resolved),
        /// then its type, then its index within that type; a missing link anywhere gives null.
        /// </summary>
        private Vok.Core.VEntry.cVAddElem NewVAddElem(Vok.Core.VEntry.cVEntry vVEntry, Vok.Core.VEntry.cVAddElem vVAddElem) {
            if (vVAddElem == null) {
                return null;
            }

            Vok.Core.VEntry.cVAdds vAdds = null;
            if (vVAddElem.ParentAdds.BelongsToLin) {
                var vLin = NewVLin(vVEntry, vVAddElem.ParentLin);
                if (vLin == null) {
                    return null;
                }
                vAdds = vLin.mVAdds;
            } else if (vVAddElem.ParentAdds.BelongsToGap) {
                var vGap = NewVGap(vVEntry, vVAddElem.ParentGap);
                if (vGap == null) {
                    return null;
                }
                vAdds = vGap.mVAdds;
            } else {
                // An owner that is neither a line nor a gap is reported and gives null.
                gM.UnexpectedCase("");
                vAdds = null;
                return null;
            }
            if (vAdds == null) {
                return null;
            }

            var vType = vAdds.Type((vVAddElem.ParentAddType.Type));
            if (vType == null) {
                return null;
            }

            var jiElem = vVAddElem.IndexInType;
            if (vType.IsValidElemIndex(jiElem)) {
                return vType.mElems[jiElem];
            } else {
                return null;
            }
        }

        /// <summary>
        /// Same path as NewVAddElem, except that media can also belong to an additional element,
        /// which is itself re-resolved through NewVAddElem.
        /// </summary>
        private Vok.Core.VEntry.cVMedElem NewVMedElem(Vok.Core.VEntry.cVEntry vVEntry, Vok.Core.VEntry.cVMedElem vVMedElem) {
            if (vVMedElem == null) {
                return null;
            }

            Vok.Core.VEntry.cVMeds vMeds = null;
            if (vVMedElem.ParentMeds.BelongsToLin) {
                var vLin = NewVLin(vVEntry, vVMedElem.ParentMeds.ParentLin);
                if (vLin == null) {
                    return null;
                }
                vMeds = vLin.mVMeds;
            } else if (vVMedElem.ParentMeds.BelongsToGap) {
                var vGap = NewVGap(vVEntry, vVMedElem.ParentMeds.ParentGap);
                if (vGap == null) {
                    return null;
                }
                vMeds = vGap.mVMeds;
            } else if (vVMedElem.ParentMeds.BelongsToAddElem) {
                var vAddElem = NewVAddElem(vVEntry, vVMedElem.ParentMeds.ParentAddElem);
                if (vAddElem == null) {
                    return null;
                }
                vMeds = vAddElem.mVMeds;
            } else {
                gM.UnexpectedCase("");
                vMeds = null;
            }
            if (vMeds == null) {
                return null;
            }

            var vType = vMeds.Type((vVMedElem.ParentMedType.Type));
            if (vType == null) {
                return null;
            }

            var jiElem = vVMedElem.IndexInType;
            if (vType.IsValidElemIndex(jiElem)) {
                return vType.mElems[jiElem];
            } else {
                return null;
            }
        }


    }





    /// <summary>
    /// Where the last hit was, by voc ID, language and position ID, plus a copy of the search
    /// arguments that produced it.
    /// </summary>
    internal class cSearchResultPos {
        // Args dient lediglich der Verifizierung (ob die Argumente sich ndern)

        private cSearchArgs mArgs;
        private int miVocID;
        private int miLang;
        private int miSearchPosID;


        internal int VocID {
            get { return miVocID; }
        }
        internal int Lang {

            get { return miLang; }
        }
        internal int SearchPosID {
            get { return miSearchPosID; }
        }


        internal cSearchResultPos(cSearchArgs vArgs, int viVocID, int viLang, int viSearchPosID) {
            // Copying the arguments means later changes to the caller's object can't alter what
            // IsOutdated compares against.
            mArgs = new cSearchArgs(vArgs);
            miVocID = viVocID;
            miLang = viLang;
            miSearchPosID = viSearchPosID;
        }

        /// <summary>
        /// Outdated as soon as a different voc is current or any search argument differs from the
        /// stored copy.
        /// </summary>
        internal bool IsOutdated(cSearchArgs vArgs, int viCurVocID) {
            return (miVocID != viCurVocID || !mArgs.IsSimilarTo(vArgs));
        }
    }
}
