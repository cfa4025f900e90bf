/*
 * Converts a spreadsheet's info sheet and vocabulary sheet into a vocabulary file. The caller
 * assigns the located DataColumns to the fields and registers category columns through AddCat.
 * ImportInfo turns key/value rows into file metadata and import options, and creates a new
 * database when asked to. ImportCont then walks each vocabulary row and builds one entry per
 * language. Each cell passes through template resolution, character normalisation, separator
 * splitting, footnote references, gaps, style tags and sort marks, and every problem is logged
 * against its row and column. The options ImportInfo writes into the cExcelOpt (templates, curly
 * brackets, bold words, paragraph separation) only affect ImportCont when ImportInfo has filled
 * them first.
 */
using System;
using System.Data;
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.VEntry;
using Vok.Core.VF;
using static Vok.Core.gV;
using static Vok.Core.gM;

namespace Vok.Core.Tools.Import {
    /// <summary>
    /// All column fields are assigned from outside. A field that stays null means the sheet has no
    /// such column, and ImportCont then treats that value as empty text.
    /// </summary>
    internal class cExcelVocColumns {

        /// <summary>
        /// A one-character marker that is appended to the set of characters not allowed directly
        /// before a closing gap mark; msBR2_TEMP plays the same part for characters after an
        /// opening mark.
        /// </summary>
        const string msBR1_TEMP = "\x0001"; // or any other string that surely won't appear
        const string msBR2_TEMP = "\x0002";

        /// <summary>
        /// Characters that trigger a warning when they directly follow an opening '#'. For example,
        /// "# word#" warns because a space follows the opening mark. The set ends with ')', while
        /// the set below ends with '(' instead.
        /// </summary>
        const string msDISALLOWED_SEPS_AFTER_GAP_B = " :,;\"§$%&/\\*…=«».¡!¿?)" + msBR2_TEMP;
        const string msDISALLOWED_SEPS_BEFORE_GAP_E = " :,;\"§$%&/\\*…=«».¡!¿?(" + msBR1_TEMP;

        /// <summary>
        /// Separator texts that split a word cell into sense units. ImportFindNextSepText takes the
        /// earliest match among them. After a bare "|" it also takes in one directly following
        /// entry of this list.
        /// </summary>
        private static string[] msSEP_TEXTS_WRD = new string[] { ", ", "; ", " / ", "|" };
        /// <summary>
        /// Phrase cells are split only at " | ". Any other leading text before a phrase is logged
        /// as unexpected in ImportTreatBlock.
        /// </summary>
        private static string[] msSEP_TEXTS_PHR = new string[] { " | " };

        /// <summary>
        /// Literal tags and a plain space that are swallowed repeatedly after a separator, so ";
        /// &lt;ENTER&gt; x" ends its separator just before "x".
        /// </summary>
        private static string[] msSEP_CHARS = new string[] { "<ENTER>", "<LF>", "<TAB>", "<SPACE>", " " };


        /// <summary>
        /// Key/value sheet read row by row in ImportInfo. When mdtabInfo is null, ImportInfo
        /// returns without touching options or metadata.
        /// </summary>
        internal System.Data.DataTable mdtabInfo = null;
        internal System.Data.DataColumn mdcolInfoKey = null;
        internal System.Data.DataColumn mdcolInfoValue = null;


        /// <summary>
        /// Vocabulary sheet. When mdcolID is null, rows are numbered 1, 2, 3… in sheet order
        /// instead of using an ID column.
        /// </summary>
        internal System.Data.DataTable mdtabVoc = null;
        internal System.Data.DataColumn mdcolID = null;

        /// <summary>
        /// Word, word-footnote and template columns for language 1 and 2. ImportCont places them in
        /// arrays indexed by the language number.
        /// </summary>
        internal System.Data.DataColumn mdcolL1Template = null;
        internal System.Data.DataColumn mdcolL1Wrd = null;
        internal System.Data.DataColumn mdcolL1WrdAdd = null;
        internal System.Data.DataColumn mdcolL2Template = null;
        internal System.Data.DataColumn mdcolL2Wrd = null;
        internal System.Data.DataColumn mdcolL2WrdAdd = null;

        internal System.Data.DataColumn mdcolL1Phr = null;
        internal System.Data.DataColumn mdcolL1PhrAdd = null;
        internal System.Data.DataColumn mdcolL2Phr = null;
        internal System.Data.DataColumn mdcolL2PhrAdd = null;

        /// <summary>
        /// Result of a separator search. mkStart is the index where the separator text begins, or
        /// -1 when none is left; mkEnd is the index after the separator and any separator
        /// characters swallowed behind it.
        /// </summary>
        class cSepPos {
            internal int mkStart;
            internal int mkEnd;

            internal cSepPos(int vkStart, int vkEnd) {
                mkStart = vkStart;
                mkEnd = vkEnd;
            }
        }

        /// <summary>
        /// One entry per category name, matched case-insensitively in AddCat. Each entry holds at
        /// most one reference column and one reference-content column.
        /// </summary>
        internal System.Collections.Generic.List<cExcelCatColumns> mCatColumns = new System.Collections.Generic.List<cExcelCatColumns>();

        internal cExcelVocColumns() {
        }
        /// <summary>
        /// Drops the column references and disposes every category column entry before emptying the
        /// list; the DataTables themselves stay referenced.
        /// </summary>
        internal void Dispose() {

            mdcolID = null;

            mdcolL1Template = null;
            mdcolL1Wrd = null;
            mdcolL1WrdAdd = null;
            mdcolL2Template = null;
            mdcolL2Wrd = null;
            mdcolL2WrdAdd = null;

            mdcolL1Phr = null;
            mdcolL1PhrAdd = null;
            mdcolL2Phr = null;
            mdcolL2PhrAdd = null;

            if (mCatColumns.Count > 0) {
                foreach (cExcelCatColumns C in mCatColumns) {
                    C.Dispose();
                }
                mCatColumns.Clear();
            }
        }

        /// <summary>
        /// Registers a category column from its header. "(REF name)" marks a column of direct
        /// references and "(REFCONT name)" a column of item names. Example: header "Topic (REF
        /// Lesson)" gives kPos1 just after "(REF ", the first ')' after that, and the name
        /// "Lesson". A header with "(REFCONT " does not match the "(REF " test, because "REF" is
        /// followed by 'C' there, not a space.
        /// </summary>
        internal void AddCat(System.Data.DataColumn vdcol, string vsHeader, cUI vUI, cToolsLog vLog) {

            nFT eFT = nFT.VocID;
            int kPos1 = 0;
            if (vsHeader.Contains(@"(REF ")) {
                eFT = nFT.CatRef;
                kPos1 = vsHeader.IndexOf(@"(REF ", StringComparison.Ordinal) + @"(REF ".Length;
            } else if (vsHeader.Contains(@"(REFCONT ")) {
                eFT = nFT.CatName;
                kPos1 = vsHeader.IndexOf(@"(REFCONT ", StringComparison.Ordinal) + @"(REFCONT ".Length;
            } else {
                UnexpectedCase(""); // should already be filtered out
            }

            // The first ')' after the marker is taken, so a ')' that appears before "(REF " is
            // ignored.
            int kPos2 = vsHeader.IndexOf(@")", kPos1, StringComparison.Ordinal);
            // Without a closing parenthesis the name cannot be cut out. The error is logged and
            // the column is not registered, so its cells are never read.
            if (kPos2 < 0) {
                vLog.AppendLineVoc(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(4442, @"Spaltentitel '~1': abschließendes Zeichen '~2' fehlt! Die Spalte konnte nicht eingelesen werden!"), new string[] { vsHeader, @")" }));
                return;
            }

            // The text between marker and ')' is taken as is, without trimming, and must pass
            // CheckCatName. A rejected name logs the returned message and skips the column.
            string sName = vsHeader.Substring(kPos1, kPos2 - kPos1);
            cVF.cCheckCatNameResult CheckNameRes = cVF.CheckCatName(sName, vUI);
            if (!CheckNameRes.mbNameAllowed) {
                vLog.AppendLineVoc(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(4443, @"Spaltentitel '~1': ~2 Die Spalte konnte nicht eingelesen werden!"), new string[] { vsHeader, CheckNameRes.msErrorMsg }));
                return;
            }

            cExcelCatColumns ExcelCatCols = null;
            // ToUpper on both sides makes "Lesson" and "LESSON" land in the same entry, so a REF
            // and a REFCONT column of one category pair up.
            for (int K = 0; K < mCatColumns.Count; K++) {
                if (mCatColumns[K].mCat.msName.ToUpper() == sName.ToUpper()) {
                    ExcelCatCols = mCatColumns[K];
                    break;
                }
            }

            // An existing entry only takes the slot that is still empty. A second REF or second
            // REFCONT column for the same name is reported as a duplicate, and the first column
            // stays in use.
            if (ExcelCatCols != null) {
                if (eFT == nFT.CatRef && ExcelCatCols.mdcolVocRef == null) {
                    ExcelCatCols.mdcolVocRef = vdcol;
                } else if (eFT == nFT.CatName && ExcelCatCols.mdcolVocRefCont == null) {
                    ExcelCatCols.mdcolVocRefCont = vdcol;
                } else {
                    vLog.AppendLineVoc(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(4444, @"Spaltentitel '~1': Diese Spalte ist doppelt!"), new string[] { vsHeader, CheckNameRes.msErrorMsg }));
                }
            } else {
                // A new entry gets the column in the slot that matches its kind and null in the
                // other slot, which AddCat may fill later.
                if (eFT == nFT.CatRef) {
                    ExcelCatCols = new cExcelCatColumns(sName, this.mdtabVoc, vdcol, null);
                } else {
                    ExcelCatCols = new cExcelCatColumns(sName, this.mdtabVoc, null, vdcol);
                }
                mCatColumns.Add(ExcelCatCols);
            }
        }

        /// <summary>
        /// Builds one vocabulary record per sheet row. The row's ID is checked first, then category
        /// references are set, then both languages are read and resolved. Each language's word and
        /// phrase blocks are turned into a V-entry, and the record is added to vVF with both
        /// timestamps set to the moment of import.
        /// </summary>
        internal void ImportCont(cVF vVF, cUI vUI, cToolsLog vLog, cExcelOpt vOpt) {

            // Size 3 so language numbers 1 and 2 can index directly; slot 0 stays null and is
            // never read by the loops below.
            System.Data.DataColumn[] aL1l2Wrd = new System.Data.DataColumn[3];
            System.Data.DataColumn[] aL1l2WrdAdd = new System.Data.DataColumn[3];
            System.Data.DataColumn[] aL1l2Phr = new System.Data.DataColumn[3];
            System.Data.DataColumn[] aL1l2PhrAdd = new System.Data.DataColumn[3];
            System.Data.DataColumn[] aL1l2Template = new System.Data.DataColumn[3];
            aL1l2Wrd[1] = mdcolL1Wrd;
            aL1l2Wrd[2] = mdcolL2Wrd;
            aL1l2WrdAdd[1] = mdcolL1WrdAdd;
            aL1l2WrdAdd[2] = mdcolL2WrdAdd;
            aL1l2Phr[1] = mdcolL1Phr;
            aL1l2Phr[2] = mdcolL2Phr;
            aL1l2PhrAdd[1] = mdcolL1PhrAdd;
            aL1l2PhrAdd[2] = mdcolL2PhrAdd;
            aL1l2Template[1] = mdcolL1Template;
            aL1l2Template[2] = mdcolL2Template;

            // A first pass finds the largest ID so that abIDDefined can be indexed by any ID from
            // these same rows. IDs at or below zero leave kMaxID at its start value 0.
            int kMaxID = 0;
            bool[] abIDDefined = null;
            if (mdcolID != null) {
                foreach (DataRow Row in mdtabVoc.Rows) {
                    int iID = ObjInt(Row[mdcolID], 0, 0);
                    kMaxID = Math.Max(kMaxID, iID);
                }
                abIDDefined = new bool[kMaxID + 1];
            }

            int id;
            // Counts every row, including rows skipped later. It gives the 1-based row number used
            // in all log entries, and the ID itself when there is no ID column.
            int iIRow = 0;
            foreach (DataRow Row in mdtabVoc.Rows) {

                iIRow++;

                if (mdcolID == null) {
                    id = iIRow;
                } else {
                    id = ObjInt(Row[mdcolID], 0, 0);
                    // Zero or negative IDs skip the row. An empty cell gets the "empty row or
                    // missing number" message, and any other content gets the "invalid number"
                    // message.
                    if (id <= 0) {
                        if (string.IsNullOrEmpty(gV.ObjStr(Row[mdcolID], "", ""))) {
                            vLog.AppendLineVoc(cToolsLog.nType.Err, iIRow, mdcolID, vUI.Res(7242, @"Leere Zeile oder fehlende V+eintrags-Nummer! Die Zeile konnte nicht eingelesen werden. Bitte löschen Sie diese Zeile bzw. ergänzen Sie eine V+eintrags-Nummer."));
                        } else {
                            vLog.AppendLineVoc(cToolsLog.nType.Err, iIRow, mdcolID, gV.Tx(vUI.Res(7243, @"Ungültige V+eintrags-Nummer '~1'! Null oder negative Werte sind in dieser Spalte nicht zulässig. Diese Zeile konnte nicht eingelesen werden."), new string[] { CultStr(id) }));
                        }
                        continue;
                    } else {
                        // The first row with a given ID wins. Later rows with the same ID are
                        // logged and skipped, so they produce no record at all.
                        if (abIDDefined[id]) {
                            vLog.AppendLineVoc(cToolsLog.nType.Err, iIRow, mdcolID, gV.Tx(vUI.Res(4445, @"Der Wert ~1 kommt in dieser Spalte mehrfach vor! Nur die erste Zeile mit diesem Wert konnte eingelesen werden."), new string[] { CultStr(id) }));
                            continue;
                        } else {
                            abIDDefined[id] = true;
                        }
                    }
                }

                // The record is only created after the ID checks passed, so skipped rows leave no
                // trace in vVF.
                cVoc Voc = vVF.NewVoc(id);

                // A REF column wins over a REFCONT column of the same category. Its trimmed cell
                // text is stored as the reference directly. A REFCONT cell is looked up as an item
                // name, and the item's SuggestedRef is stored instead. An unknown name only warns
                // and sets no reference.
                foreach (cExcelCatColumns CatCols in mCatColumns) {
                    if (CatCols.mdcolVocRef != null) {
                        Voc.SetRef(CatCols.mCat.msName, gV.ObjStr(Row[CatCols.mdcolVocRef], "", "").Trim());
                    } else if (CatCols.mdcolVocRefCont != null) {
                        string sRef = gV.ObjStr(Row[CatCols.mdcolVocRefCont], "", "").Trim();
                        cCatItem CatItem = CatCols.mCat.FindItemOfName(sRef);
                        if (CatItem == null) {
                            vLog.AppendLineVoc(cToolsLog.nType.Warning, iIRow, CatCols.mdcolVocRefCont, gV.Tx(vUI.Res(4448, @"Dieser Eintrag fehlt in der Zusatztabelle '~1'! Bitte ergänzen Sie ihn im Tabellenblatt '~1' bzw. korrigieren Sie den Eintrag, wenn er falsch ist."), new string[] { CatCols.mCat.msName }));
                        } else {
                            Voc.SetRef(CatCols.mCat.msName, CatItem.SuggestedRef);
                        }
                    }
                }

                // Raw trimmed cell texts per language, indexed 1 and 2 like the column arrays. A
                // missing column yields "".
                string[] asWrd = new string[3];
                string[] asWrdAdd = new string[3];
                string[] asPhr = new string[3];
                string[] asPhrAdd = new string[3];
                string[] asTemplate = new string[3];
                for (int L = 1; L <= 2; L++) {
                    asWrd[L] = ""; asWrdAdd[L] = ""; asPhr[L] = ""; asPhrAdd[L] = ""; asTemplate[L] = "";
                    if (aL1l2Wrd[L] != null) {
                        asWrd[L] = gV.ObjStr(Row[aL1l2Wrd[L]], "", "").Trim();
                        // Only one leading underscore is removed; "_go" becomes "go", while "__go"
                        // becomes "_go".
                        if (gV.StrBeginsWithB(asWrd[L], '_')) {
                            // Form
                            asWrd[L] = asWrd[L].Substring(1);
                        }
                    }
                    if (aL1l2WrdAdd[L] != null) {
                        asWrdAdd[L] = gV.ObjStr(Row[aL1l2WrdAdd[L]], "", "").Trim();
                    }
                    if (aL1l2Phr[L] != null) {
                        asPhr[L] = gV.ObjStr(Row[aL1l2Phr[L]], "", "").Trim();
                    }
                    if (aL1l2PhrAdd[L] != null) {
                        asPhrAdd[L] = gV.ObjStr(Row[aL1l2PhrAdd[L]], "", "").Trim();
                    }
                    if (aL1l2Template[L] != null) {
                        asTemplate[L] = gV.ObjStr(Row[aL1l2Template[L]], "", "").Trim();
                    }
                }
                // Templates are resolved in a second loop, after both languages were read, because
                // a template may pull elements from the other language. For L = 2 the language-1
                // word has already been replaced by its own template at that point.
                for (int L = 1; L <= 2; L++) {
                    int kOtherL = (L == 1) ? 2 : 1;
                    if (!string.IsNullOrEmpty(asTemplate[L])) {
                        // An unknown template name logs an error and leaves the word text
                        // untouched. A known name whose stored text is null also leaves it
                        // untouched, silently.
                        if (vOpt.mdicTemplate.ContainsKey(asTemplate[L])) {
                            string sTemplate = vOpt.mdicTemplate[asTemplate[L]];
                            if (sTemplate != null) {
                                asWrd[L] = ImportContResolveTemplate(sTemplate, asWrd[L], asWrd[kOtherL], vUI, vLog, iIRow, aL1l2Wrd[L], aL1l2Wrd[kOtherL]);
                            }
                        } else {
                            string sErrMsg = gV.Tx(vUI.Res(6846, @"Vorlage '~1' unbekannt. Bitte tragen Sie einen gültigen Namen ein bzw. ergänzen Sie im Tabellenblatt 'Info' die Vorlage '~2'!"), new string[] { asTemplate[L], "Template " + asTemplate[L] });
                            vLog.AppendLineVoc(cToolsLog.nType.Err, iIRow, aL1l2Template[L], sErrMsg);
                        }
                    }
                    // Word and phrase blocks of one language fill the same V-entry. If both add
                    // nothing, a warning is logged and the default empty-entry text in the
                    // language's word style is stored instead.
                    cVEntry vDestVEntry = new cVEntry(L);
                    ImportTreatBlock(vVF, vDestVEntry, asWrd[L], asWrdAdd[L], false, iIRow, aL1l2Wrd[L], aL1l2WrdAdd[L], vUI, vLog, vOpt);
                    ImportTreatBlock(vVF, vDestVEntry, asPhr[L], asPhrAdd[L], true, iIRow, aL1l2Phr[L], aL1l2PhrAdd[L], vUI, vLog, vOpt);
                    if (vDestVEntry.IsEmpty) {
                        vLog.AppendLineVoc(cToolsLog.nType.Warning, iIRow, gV.Tx(vUI.Res(4450, @"Dieser Eintrag enthält in Sprache ~1 weder Stichwörter noch Sätze!"), new string[] { CultStr(L) }));
                        Voc.SetVEntry(L, cVData.EmptyEntryText(vVF.DefStySC(L, nDefStyContext.Wrd)));
                    } else {
                        Voc.SetVEntry(L, vDestVEntry.ToStringV(false));
                    }
                }

                // Reading DateTime.Now once gives created and changed exactly the same value.
                DateTime DT = DateTime.Now;
                Voc.mtCreated = DT;
                Voc.mtChanged = DT;

                vVF.AddVoc(Voc, -1);

            }
        }

        /// <summary>
        /// Fills a template's bracketed indices from the word cells. Positive n takes the n-th
        /// "|"-separated element of this language, and negative n takes the n-th element of the
        /// other language. Example: template "[1] ([2])" with word "go|went" gives "go (went)".
        /// Elements that are out of range are reported with the highest index asked for. Elements
        /// that are never used but have content are warned about.
        /// </summary>
        private static string ImportContResolveTemplate(string vsTemplate, string vsWrd, string vsWrdOtherLang, cUI vUI, cToolsLog vLog, int viIRow, System.Data.DataColumn vdcol, System.Data.DataColumn vdcolOtherLang) {
                    
            string[] vasSep = new string[] { "/" };

            // Split keeps empty pieces, so "go||went" has three elements and the middle one is
            // empty.
            string[] asWrd_ = vsWrd.Split(new string[] { "|" }, StringSplitOptions.None);
            if ((asWrd_ == null) || (asWrd_.Length == 0)) {
                vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcol, vUI.Res(6847, @"Eintrag leer! Die Vorlage konnte nicht eingesetzt werden."));
                return vsWrd;
            }
            // Marks which elements a placeholder consumed, for the unused-element warning at the
            // end.
            bool[] abWrd_ = new bool[asWrd_.Length];

            string[] asWrdOtherLang_ = vsWrdOtherLang.Split(new string[] { "|" }, StringSplitOptions.None);
            bool[] abWrdOtherLang_ = null;
            if ((asWrdOtherLang_ != null) && (asWrdOtherLang_.Length != 0)) {
                abWrdOtherLang_ = new bool[asWrdOtherLang_.Length];
            }

            // These keep the highest index that was missing. Example: a template that uses [3] on
            // "go|went" reports that 3 elements are required but only 2 are present.
            int kInsufficient = 0; int kInsufficientOtherLang = 0;

            string sWrdReplaced = vsTemplate;
                
            // The string TagCont returns for "[" and "]" is split on "/" to give one tag per
            // entry; each tag is parsed as an index.
            string[] asTag = TagCont(1, vsTemplate, "[", "]", false, @"/", false, false).Split(vasSep, StringSplitOptions.None);
            foreach (string sTag in asTag) {
                if (!string.IsNullOrEmpty(sTag)) {
                    // A tag that is not a number parses to 0 and is ignored, so brackets with
                    // other text stay unchanged in the template.
                    int kInd = gV.DataInt(sTag, 0);
                    if (kInd != 0) {
                        if (kInd > 0) {
                            if (kInd > asWrd_.Length) {
                                kInsufficient = Math.Max(kInsufficient, kInd);
                            } else {
                                string sReplacement = asWrd_[kInd - 1].Trim();
                                // When the placeholder sits between the italic tag and the normal
                                // tag, each ", " in the replacement is wrapped in normal style.
                                // For "a, b" that gives "a" + normal + ", " + italic + "b", so the
                                // comma is not italicised.
                                if (vsTemplate.Contains(cExcel.msSTY_TAG_I + "[" + DataStr(kInd) + "]" + cExcel.msSTY_TAG_0)) {
                                    if (sReplacement.Contains(", ")) {
                                        sReplacement = gV.SReplace(sReplacement, ", ", cExcel.msSTY_TAG_0 + @", " + cExcel.msSTY_TAG_I, false);
                                    }
                                }
                                sWrdReplaced = gV.SReplace(sWrdReplaced, "[" + DataStr(kInd) + "]", sReplacement, false);
                                abWrd_[kInd - 1] = true;
                            }
                        } else {
                            // Elements from the other language get their separators turned into
                            // protected forms, so ImportTreatBlock does not split them into
                            // separate sense units. ImportTreatProtectedSep later turns them back
                            // into ", ", "; " and " / ".
                            int kIndOtherLang = -kInd;
                            if (asWrdOtherLang_ == null) {
                                kInsufficientOtherLang = Math.Max(kInsufficientOtherLang, kIndOtherLang);
                            } else if (kIndOtherLang > asWrdOtherLang_.Length) {
                                kInsufficientOtherLang = Math.Max(kInsufficientOtherLang, kIndOtherLang);
                            } else {
                                string sReplacement = asWrdOtherLang_[kIndOtherLang - 1].Trim();
                                sReplacement = gV.SReplace(sReplacement, ", ", ",_", false);
                                sReplacement = gV.SReplace(sReplacement, "; ", ";_", false);
                                sReplacement = gV.SReplace(sReplacement, " / ", "_/_", false);
                                sWrdReplaced = gV.SReplace(sWrdReplaced, "[" + DataStr(-kIndOtherLang) + "]", sReplacement, false);
                                abWrdOtherLang_[kIndOtherLang - 1] = true;
                            }
                        }
                        // Blanks every tag with the same index, so a placeholder that appears
                        // twice in the template is processed only once.
                        for (int K2 = 0; K2 < asTag.Length; K2++) {
                            if (gV.DataInt(asTag[K2], 0) == kInd) {
                                asTag[K2] = "";
                            }
                        }
                    }
                }
            }
            if (kInsufficient > 0) {
                vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcol, gV.Tx(vUI.Res(6848, @"Laut Vorlage muss dieser Eintrag aus ~1 Elementen bestehen (die durch '~2' voneinander getrennt werden müssen); er enthält aber nur ~3!"), new string[] { CultStr(kInsufficient, true), @"|", CultStr(asWrd_.Length, true) }));
            }
            if (kInsufficientOtherLang > 0) {
                vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolOtherLang, gV.Tx(vUI.Res(7494, @"Laut Vorlage muss dieser Eintrag aus ~1 Elementen bestehen (die durch '~2' voneinander getrennt werden müssen); er enthält aber nur ~3!"), new string[] { CultStr(kInsufficientOtherLang, true), @"|", CultStr(asWrdOtherLang_.Length, true) }));
            }

            // Empty or whitespace-only elements that no placeholder used are passed over without a
            // warning.
            for (int K = 0; K < asWrd_.Length; K++) {
                if (!abWrd_[K] && gV.StrHasContent(asWrd_[K])) {
                    vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcol, gV.Tx(vUI.Res(6849, @"Element Nr. ~1 wird von der Vorlage nicht genutzt."), new string[] { CultStr(K + 1, true) }));
                }
            }

            return sWrdReplaced;
        }
        
        /// <summary>
        /// Replaces typographic characters with keyboard ones: the ellipsis with three dots, both
        /// long dashes with '-', the no-break space with a space, and curly or angle quotes with
        /// straight ones. When a log is given, each kind of replacement adds one entry per text.
        /// Without a log the text is changed silently, which lets callers use it outside an import.
        /// </summary>
        internal static string ImportTreatBlockReplaceSpecialChars(string vsText, cUI vUI, int viIRow = 0, System.Data.DataColumn vdcolText = null, cToolsLog vLog = null) {

            string msg = null;

            // Punkte in Auslassungen sollen nicht mit dem Sonderzeichen "…", sondern mit 3 Punkten geschrieben werden, damit sie beim V+Training mit Tastatureingabe leichter einzugeben sind.
            if (vsText.Contains("…")) {
                vsText = gV.SReplace(vsText, "…", @"...", false);
                if (vLog != null) {
                    msg = gV.Tx(vUI.Res(9393, @"Auslassungszeichen sollten nicht mit dem Sonderzeichen '~1', sondern mit drei Punkten '~2' geschrieben werden, damit sie beim V+training mit Tastatureingabe leichter einzugeben sind. Das Sonderzeichen wurde ersetzt."), new string[] { "…", "..." });
                    vLog.AppendLineVoc(cToolsLog.nType.Info, viIRow, vdcolText, msg);
                }
            }
            // Dash- und Minus
            if (gV.StrContains(vsText, '–') || gV.StrContains(vsText, '—')) {
                vsText = gV.SReplace(vsText, '–', '-', false);
                vsText = gV.SReplace(vsText, '—', '-', false);
                if (vLog != null) {
                    msg = gV.Tx(vUI.Res(9505, @"Gedankenstriche sollten nicht mit dem Sonderzeichen '~1' (Halbgeviertstrich) oder '~2' (Geviertstrich), sondern mit einem Minuszeichen '~3' geschrieben werden, damit sie beim V+training mit Tastatureingabe leichter einzugeben sind. Das Sonderzeichen wurde ersetzt."), new string[] { '–'.ToString(), '—'.ToString(), '-'.ToString() });
                    vLog.AppendLineVoc(cToolsLog.nType.Info, viIRow, vdcolText, msg);
                }
            }

            // Leerzeichen
            if (gV.StrContains(vsText, '\u00A0')) { // no-break space
                vsText = gV.SReplace(vsText, '\u00A0', ' ', false);
                if (vLog != null) {
                    msg = vUI.Res(9506, @"Leerzeichen sollten nicht als geschützte Leerzeichen geschrieben werden, damit sie beim V+training mit Tastatureingabe leichter einzugeben sind. Das Sonderzeichen wurde ersetzt.");
                    vLog.AppendLineVoc(cToolsLog.nType.Info, viIRow, vdcolText, msg);
                }
            }

            // Quotationmarks
            vsText = ImportTreatBlockReplaceQuotMarks(vsText, @"‘", @"’", @"'", viIRow, vdcolText, vUI, vLog);
            vsText = ImportTreatBlockReplaceQuotMarks(vsText, @"‚", @"‛", @"'", viIRow, vdcolText, vUI, vLog);
            vsText = ImportTreatBlockReplaceQuotMarks(vsText, @"“", @"”", @"""", viIRow, vdcolText, vUI, vLog);
            vsText = ImportTreatBlockReplaceQuotMarks(vsText, @"„", @"‟", @"""", viIRow, vdcolText, vUI, vLog);
            vsText = ImportTreatBlockReplaceQuotMarks(vsText, cVF.msQUOT_MARK_DOUBLE_POINTING_ANGLE_LEFT_SPACED, cVF.msQUOT_MARK_DOUBLE_POINTING_ANGLE_RIGHT_SPACED, cVF.msQUOT_MARK_DOUBLE_CORRECT, viIRow, vdcolText, vUI, vLog, true);
            vsText = ImportTreatBlockReplaceQuotMarks(vsText, @"«", @"»", @"""", viIRow, vdcolText, vUI, vLog);
 
            return vsText;
        }

        /// <summary>
        /// With vbOnlyIfLeftBeforeRight set, nothing is replaced unless both marks occur and the
        /// first left mark comes before the first right mark. Otherwise each mark is replaced on
        /// its own, so a text with only a closing mark still gets it replaced and logs one warning.
        /// </summary>
        private static string ImportTreatBlockReplaceQuotMarks(string vsText, string vsQUOT_MARK_LEFT, string vsQUOT_MARK_RIGHT, string vsQUOT_MARK_CORRECT, int viIRow, System.Data.DataColumn vdcolText, cUI vUI, cToolsLog vLog, bool vbOnlyIfLeftBeforeRight = false) {
            if (vbOnlyIfLeftBeforeRight) {
                int kPosLeft = vsText.IndexOf(vsQUOT_MARK_LEFT, StringComparison.Ordinal);
                int kPosRight = vsText.IndexOf(vsQUOT_MARK_RIGHT, StringComparison.Ordinal);
                if (kPosLeft < 0 || kPosRight < 0 || kPosLeft > kPosRight) {
                    return vsText;
                }
            }
            if (vsText.Contains(vsQUOT_MARK_LEFT)) {
                vsText = gV.SReplace(vsText, vsQUOT_MARK_LEFT, vsQUOT_MARK_CORRECT, false);
                ImportTreatBlockReplaceQuotMarksAddWarning(vsQUOT_MARK_LEFT, viIRow, vdcolText, vUI, vLog);
            }
            if (vsText.Contains(vsQUOT_MARK_RIGHT)) {
                vsText = gV.SReplace(vsText, vsQUOT_MARK_RIGHT, vsQUOT_MARK_CORRECT, false);
                ImportTreatBlockReplaceQuotMarksAddWarning(vsQUOT_MARK_RIGHT, viIRow, vdcolText, vUI, vLog);
            }

            return vsText;
        }

        private static string ImportTreatBlockReplaceQuotMarks(string vsText, char vaQUOT_MARK_LEFT, char vaQUOT_MARK_RIGHT, char vaQUOT_MARK_CORRECT, int viIRow, System.Data.DataColumn vdcolText, cUI vUI, cToolsLog vLog, bool vbOnlyIfLeftBeforeRight = false) {
            if (vbOnlyIfLeftBeforeRight) {
                int kPosLeft = vsText.IndexOf(vaQUOT_MARK_LEFT);
                int kPosRight = vsText.IndexOf(vaQUOT_MARK_RIGHT);
                if (kPosLeft < 0 || kPosRight < 0 || kPosLeft > kPosRight) {
                    return vsText;
                }
            }
            if (gV.StrContains(vsText, vaQUOT_MARK_LEFT)) {
                vsText = gV.SReplace(vsText, vaQUOT_MARK_LEFT, vaQUOT_MARK_CORRECT, false);
                ImportTreatBlockReplaceQuotMarksAddWarning(vaQUOT_MARK_LEFT.ToString(), viIRow, vdcolText, vUI, vLog);
            }
            if (gV.StrContains(vsText, vaQUOT_MARK_RIGHT)) {
                vsText = gV.SReplace(vsText, vaQUOT_MARK_RIGHT, vaQUOT_MARK_CORRECT, false);
                ImportTreatBlockReplaceQuotMarksAddWarning(vaQUOT_MARK_RIGHT.ToString(), viIRow, vdcolText, vUI, vLog);
            }

            return vsText;
        }

        /// <summary>
        /// Quote replacements are logged as Warning, while the ellipsis, dash and space
        /// replacements are logged as Info.
        /// </summary>
        private static void ImportTreatBlockReplaceQuotMarksAddWarning(string vaQuotMark, int viIRow, System.Data.DataColumn vdcolText, cUI vUI, cToolsLog vLog) {
            string msg;
            if (vLog != null) {
                msg = gV.Tx(vUI.Res(9395, @"Anführungszeichen sollten nicht mit dem Sonderzeichen ~1 sondern als gerade Anführungszeichen geschrieben werden, damit sie beim V+training mit Tastatureingabe leichter einzugeben sind. Das Sonderzeichen wurde ersetzt."), new string[] { vaQuotMark });
                vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolText, msg);
            }
        }

        /// <summary>
        /// Turns one word or phrase cell, plus its footnote cell, into lines of vDestVEntry.
        /// Protected separators are set up first, then the cell is split into sense units at
        /// separator texts. Each unit gets its leading separator, its line type and its trailing
        /// footnote references. It then passes through gap and style parsing, and its footnotes are
        /// built through ImportTreatAdd.
        /// </summary>
        private void ImportTreatBlock(cVF vVF, cVEntry vDestVEntry, string vsMain, string vsAdd, bool vbIsPhr, int viIRow, System.Data.DataColumn vdcolMain, System.Data.DataColumn vdcolAdd, cUI vUI, cToolsLog vLog, cExcelOpt vOpt) {

            // The footnote cell is normalised here as well, before ImportTreatAdd searches it for
            // "(n)" references.
            vsMain = ImportTreatBlockReplaceSpecialChars(vsMain, vUI, viIRow, vdcolMain, vLog);
            vsAdd = ImportTreatBlockReplaceSpecialChars(vsAdd, vUI, viIRow, vdcolAdd, vLog);

            char chkBracketOpeningCapt = '(';
            char chkBracketClosingCapt = ')';
            char chkBracketOpeningExpl = '{';
            char chkBracketClosingExpl = '}';

            // Separators inside parentheses or curly braces become protected, so they do not split
            // a unit. Example: "go (up, down), come" keeps "go (up,_down)" together and still
            // splits off "come". ImportTreatProtectedSep later restores ", ".
            if (gV.StrContains(vsMain, chkBracketOpeningCapt) || gV.StrContains(vsMain, chkBracketOpeningExpl)) {
                // Alte Trennzeichen " (...), " " (...); " bzw " (...) / " durch "_(...),_" "_(...);_" bzw "_(...)_/" ersetzen, damit diese Zeichen innerhalb von Formulierungen nicht als Trenner interpretiert werden
                for (int I = 1; I <= 3; I++) {
                    string sOldSep;
                    string sNewSep;
                    switch (I) {
                        case 1: sOldSep = @", "; sNewSep = @",_"; break;
                        case 2: sOldSep = @"; "; sNewSep = @";_"; break;
                        case 3: sOldSep = @" / "; sNewSep = @"_/_"; break;
                        default: UnexpectedCase(""); sOldSep = ""; sNewSep = ""; break;
                    }
                    int kOldSepPos = -1;
                    while (true) {
                        // Searching from one past the last hit. Because each protected form has
                        // the same length as the separator it replaces, the jump below lands just
                        // behind the protected text.
                        kOldSepPos = vsMain.IndexOf(sOldSep, kOldSepPos + 1, StringComparison.Ordinal);
                        if (kOldSepPos < 0) {
                            break;
                        }
                        bool bIsCapt = TagsEmbrace(vsMain, kOldSepPos, chkBracketOpeningCapt, chkBracketClosingCapt);
                        bool bIsExpl = TagsEmbrace(vsMain, kOldSepPos, chkBracketOpeningExpl, chkBracketClosingExpl);
                        if (!bIsCapt && !bIsExpl) {
                            continue;
                        }
                        // Sep ersetzen
                        vsMain = vsMain.Substring(0, kOldSepPos) + sNewSep + vsMain.Substring(kOldSepPos + sOldSep.Length);
                        kOldSepPos = kOldSepPos + sNewSep.Length - 1; // Sprung hinter den geschützen Separator
                    }
                }
            }

            // Each pass yields one leading separator text and one plain block. Example for words
            // "go, come": first "" and "go", then ", " and "come", since the separator found at
            // kPos becomes the leading text of the next block.
            int kPos = 0;
            while (kPos < vsMain.Length) {

                cSepPos SepPos = ImportFindNextSepText(kPos, vsMain, vbIsPhr, vLog);
                string sLeadingSepText = null;
                string sPlainBlock = null;

                // No separator left, so the rest of the cell is the last block.
                if (SepPos.mkStart == -1) {
                    sLeadingSepText = "";
                    sPlainBlock = vsMain.Substring(kPos);
                    kPos = vsMain.Length;
                } else if (SepPos.mkStart == kPos) {
                    int kSepEnd = SepPos.mkEnd;
                    sLeadingSepText = vsMain.Substring(kPos, kSepEnd - kPos);
                    SepPos = ImportFindNextSepText(kSepEnd, vsMain, vbIsPhr, vLog);
                    if (SepPos.mkStart == -1) {
                        sPlainBlock = vsMain.Substring(kSepEnd);
                        kPos = vsMain.Length;
                    } else {
                        sPlainBlock = vsMain.Substring(kSepEnd, SepPos.mkStart - kSepEnd);
                        kPos = SepPos.mkStart;
                    }
                } else {
                    sLeadingSepText = "";
                    sPlainBlock = vsMain.Substring(kPos, SepPos.mkStart - kPos);
                    kPos = SepPos.mkStart;
                }
                

                // Moves everything up to and including the last "<TAB>" from the block into the
                // leading text. The same is done for "<ENTER>", "<LF>" and "<SPACE>" in that
                // order. Example: the block "<ENTER>rest" gives leading text "<ENTER>" and block
                // "rest".
                if (gV.StrHasContent(sPlainBlock)) {
                    const string sZW = "<TAB>";
                    int kP = sPlainBlock.LastIndexOf(sZW, StringComparison.Ordinal);
                    if (kP >= 0) {
                        kP = kP + sZW.Length;
                        sLeadingSepText = sLeadingSepText + sPlainBlock.Substring(0, kP);
                        sPlainBlock = sPlainBlock.Substring(kP);
                    }
                }
                if (gV.StrHasContent(sPlainBlock)) {
                    const string sZW = "<ENTER>";
                    int kP = sPlainBlock.LastIndexOf(sZW, StringComparison.Ordinal);
                    if (kP >= 0) {
                        kP = kP + sZW.Length;
                        sLeadingSepText = sLeadingSepText + sPlainBlock.Substring(0, kP);
                        sPlainBlock = sPlainBlock.Substring(kP);
                    }
                }
                if (gV.StrHasContent(sPlainBlock)) {
                    const string sZW = "<LF>";
                    int kP = sPlainBlock.LastIndexOf(sZW, StringComparison.Ordinal);
                    if (kP >= 0) {
                        kP = kP + sZW.Length;
                        sLeadingSepText = sLeadingSepText + sPlainBlock.Substring(0, kP);
                        sPlainBlock = sPlainBlock.Substring(kP);
                    }
                }
                if (gV.StrHasContent(sPlainBlock)) {
                    const string sZW = "<SPACE>";
                    int kP = sPlainBlock.LastIndexOf(sZW, StringComparison.Ordinal);
                    if (kP >= 0) {
                        kP = kP + sZW.Length;
                        sLeadingSepText = sLeadingSepText + sPlainBlock.Substring(0, kP);
                        sPlainBlock = sPlainBlock.Substring(kP);
                    }
                }

                // A block that is empty after trimming is dropped. It only warns when separator
                // text came before it, so "go, , come" warns once, while an empty cell stays
                // silent.
                sPlainBlock = sPlainBlock.Trim();
                if (string.IsNullOrEmpty(sPlainBlock)) {
                    if (gV.StrHasContent(sLeadingSepText)) {
                        vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolMain, vUI.Res(4451, @"Leere Sinneinheit bzw. überzähliger Trenntext!"));
                    }
                } else {

                    // Phrases start a new paragraph when the leading text is "", "|" or " | ". Any
                    // other leading text is warned about and kept. For words, only an exact "; "
                    // becomes a paragraph break, and only when the option is set.
                    if (vbIsPhr) {
                        switch (sLeadingSepText) {
                            case "": case "|": case " | ":
                                sLeadingSepText = "<ENTER>";
                                break;
                            default:
                                vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolMain, gV.Tx(vUI.Res(4452, @"Unerwarteter Trenntext '~1'! Bitte trennen Sie Sätze ausschließlich mit '~2'."), new string[] { sLeadingSepText, @" | " }));
                                break;
                        }
                    } else if (vOpt.mbSeparateWrdByPar) {
                        if (sLeadingSepText == @"; ") {
                            sLeadingSepText = "<ENTER>";
                        }
                    }

                    // Removes a leading "|", so "|, " leaves ", ". "<SPACE>" tags then become real
                    // spaces.
                    if (gV.StrBeginsWithB(sLeadingSepText, @"|")) {
                        sLeadingSepText = sLeadingSepText.Substring(@"|".Length);
                    }
                    sLeadingSepText = gV.SReplace(sLeadingSepText, "<SPACE>", " ", false);

                    cVBits vDestVBits = new cVBits(sLeadingSepText, "0", "<ENTER>", "<LF>", "<TAB>");

                    // "<FORM>" or "<COMMENT>" at the start sets the line type and is removed.
                    // Later occurrences are logged as errors but stay in the text.
                    Vok.Core.VEntry.cVLin.nType eType = cVLin.nType.Normal;
                    if (gV.StrBeginsWithB(sPlainBlock, "<FORM>")) {
                        eType = cVLin.nType.Form;
                        sPlainBlock = sPlainBlock.Substring("<FORM>".Length);
                    } else if (gV.StrBeginsWithB(sPlainBlock, "<COMMENT>")) {
                        eType = cVLin.nType.Comment;
                        sPlainBlock = sPlainBlock.Substring("<COMMENT>".Length);
                    }
                    if (sPlainBlock.Contains("<FORM>")) {
                        vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolMain, gV.Tx(vUI.Res(4453, @"'~1' darf nur am Anfang einer Sinneinheit stehen!"), new string[] { "<FORM>" }));
                    }
                    if (sPlainBlock.Contains("<COMMENT>")) {
                        vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolMain, gV.Tx(vUI.Res(4454, @"'~1' darf nur am Anfang einer Sinneinheit stehen!"), new string[] { "<COMMENT>" }));
                    }

                    // Footnote references are peeled off the end of the block from right to left.
                    // Example: "go (1)(2)" first yields 2, then 1, so ciAdds is [2, 1] and the
                    // block is "go". Parentheses with no positive number inside, like "(up)", are
                    // left in place.
                    System.Collections.Generic.List<int> ciAdds = new System.Collections.Generic.List<int>();

                    int kPos2 = sPlainBlock.Length;
                    while (gV.StrHasContent(sPlainBlock) && (kPos2 > 0)) {
                        kPos2 = sPlainBlock.LastIndexOf("(", Math.Min(kPos2, sPlainBlock.Length) - 1, StringComparison.Ordinal);
                        if (kPos2 < 0) {
                            break;
                        }
                        int kPos3 = sPlainBlock.IndexOf(@")", kPos2, StringComparison.Ordinal);
                        if (kPos3 >= 0) {
                            int kPos4 = kPos2 + @"(".Length;
                            string sAddIndex = sPlainBlock.Substring(kPos4, kPos3 - kPos4);
                            // int.MinValue as the error value keeps non-numeric content out of the
                            // positive check; "(0)" and "(-1)" are ignored too.
                            int iAddIndex = CultIntFast(sAddIndex, int.MinValue);
                            if (iAddIndex > 0) {
                                ciAdds.Add(iAddIndex);
                                if (kPos3 + @")".Length == sPlainBlock.Length) {
                                    sPlainBlock = sPlainBlock.Substring(0, kPos2).Trim();
                                } else {
                                    vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolMain, gV.Tx(vUI.Res(4455, @"Der Fußnotenverweis '~1' steht nicht am Ende einer Sinneinheit! Bitte überprüfen Sie, ob hinter dem Verweis ggf. ein Trennzeichen stehen sollte."), new string[] { @"(" + sAddIndex + @")" }));
                                    sPlainBlock = sPlainBlock.Substring(0, kPos2).Trim() + sPlainBlock.Substring(kPos3 + @")".Length);
                                }
                            }
                        }
                    }

                    // Protected separators become plain ones only now, after splitting, so they no
                    // longer act as unit separators.
                    sPlainBlock = ImportTreatProtectedSep(sPlainBlock, viIRow, vdcolMain, vUI, vLog);
                    cVBits VBits = ImportTreatGapsAndSty(sPlainBlock, vbIsPhr, false, eType, vVF, viIRow, vdcolMain, vUI, vLog, vOpt);

                    cVAdds DestVAdds = new cVAdds();
                    cVMeds DestVMeds = new cVMeds();
                    // Walking ciAdds backwards processes references in reading order; [2, 1]
                    // handles footnote 1 first.
                    for (int k = ciAdds.Count - 1; k >= 0; k--) {
                        ImportTreatAdd(vVF, vsAdd, vbIsPhr, ciAdds[k], DestVAdds, DestVMeds, viIRow, vdcolAdd, vUI, vLog, vOpt);
                    }

                    // Media and footnote lists are only attached when they received elements.
                    cVLin DestlinAdd = vDestVEntry.BuildAddLin(vbIsPhr, eType, vDestVBits, VBits);
                    if (!DestVMeds.IsEmpty) {
                        DestlinAdd.SetNewVMeds(DestVMeds);
                    }
                    if (!DestVAdds.IsEmpty) {
                        DestlinAdd.SetNewVAdds(DestVAdds);
                    }
                }
            }
        }

        /// <summary>
        /// Finds footnote n in the add cell and splits it into typed elements. The footnote starts
        /// at "(n)" when that is at index 0, or else after "; (n)". It ends before the next "; (m)"
        /// with a positive m, or at the end of the cell. Example: in "(1) A; (2) B", footnote 1 is
        /// "A" and footnote 2 is "B".
        /// </summary>
        private static void ImportTreatAdd(cVF vVF, string vsAdd, bool vbIsPhr, int viIAdd, cVAdds vDestVAdds, cVMeds vDestVMeds, int viIRow, System.Data.DataColumn vdcolAdd, cUI vUI, cToolsLog vLog, cExcelOpt vOpt) {
      
            string sAddRef = @"(" + DataStr(viIAdd) + @")";
            int kPos = vsAdd.IndexOf(sAddRef, StringComparison.Ordinal);
            if (kPos == 0) {
                kPos = kPos + sAddRef.Length;
            } else {
                // "(n)" that is neither at the start nor behind "; " counts as missing, so the
                // error is logged and no elements are added.
                kPos = vsAdd.IndexOf(@"; " + sAddRef, StringComparison.Ordinal);
                if (kPos < 0) {
                    vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolAdd, gV.Tx(vUI.Res(4456, @"Fußnotenverweis '~1' nicht gefunden!"), new string[] { sAddRef }));
                    return;
                }
                kPos = kPos + @"; ".Length + sAddRef.Length;
            }

            int kPos3 = kPos;
            int kPos4;
            int kPos5;
            // "; (" followed by a non-number, such as "; (see)", does not end the footnote and the
            // search goes on. A missing ')' also lets the footnote run to the end of the cell.
            do {
                kPos3 = vsAdd.IndexOf(@"; (", kPos3 + 1, StringComparison.Ordinal);
                if (kPos3 < 0) {
                    // no more lead texts
                    if (gV.StrEndsWithB(vsAdd, "; ")) {
                        kPos3 = vsAdd.Length - "; ".Length;
                        vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolAdd, gV.Tx(vUI.Res(9247, @"Trennzeichen '~1' am Ende der Fußnote wurde ignoriert."), new string[] { "; " }));
                    } else if (gV.StrEndsWithB(vsAdd, "; ".Trim())) {
                        kPos3 = vsAdd.Length - "; ".Trim().Length;
                        vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolAdd, gV.Tx(vUI.Res(9248, @"Trennzeichen '~1' am Ende der Fußnote wurde ignoriert."), new string[] { "; ".Trim() }));
                    } else {
                        kPos3 = vsAdd.Length;
                    }
                    break;
                }
                kPos4 = kPos3 + "; ".Length + "(".Length;
                kPos5 = vsAdd.IndexOf(@")", kPos4, StringComparison.Ordinal);
                if (kPos5 < 0) {
                    // no more lead texts
                    kPos3 = vsAdd.Length;
                    break;
                }
                // ist die Zahl zw. den Klammern eine Zahl? (sonst liegt die Klammer als Satzzeichen innerhalb der fu)
            }
            while (CultIntFast(vsAdd.Substring(kPos4, kPos5 - kPos4), 0) <= 0);

            string sAdd = vsAdd.Substring(kPos, kPos3 - kPos).Trim();
           
            // Each element starts with one of five footnote captions or five media captions.
            // kCursorNext2 becomes the earliest "; " plus a caption after kSubPos, or the end of
            // the text. The caption index K is cast to nAddType or nMT, so both enums must follow
            // the order of the caption arrays.
            int kSubPos = 0;
            do {
                
                int kCursorNext2 = sAdd.Length;
                for (int K = 0; K < 5; K++) {
                    int lAdd = sAdd.IndexOf(@"; " + cExcel.msCAPT_ADD[K], kSubPos, StringComparison.Ordinal);
                    if (lAdd >= 0 && lAdd < kCursorNext2) {
                        kCursorNext2 = lAdd;
                    }
                }

                for (int K = 0; K < 5; K++) {
                    int lAdd = sAdd.IndexOf(@"; " + cExcel.msCAPT_MED[K], kSubPos, StringComparison.Ordinal);
                    if (lAdd >= 0 && lAdd < kCursorNext2) {
                        kCursorNext2 = lAdd;
                    }
                }

                // Beschriftung für Applikation bzw. repräsentation lassen sich erst parsen, nachdem der nächste Cursor errechnet wurde
                bool bIsAdd = false;
                nAddType eAT = nAddType.None;
                for (int K = 0; K < 5; K++) {
                    string sAddCapt = cExcel.msCAPT_ADD[K];
                    if (StrContainsAtB(sAdd, kSubPos, sAddCapt)) {
                        bIsAdd = true;
                        eAT = (nAddType)K;
                        kSubPos = kSubPos + sAddCapt.Length;
                        break;
                    }
                }
                bool bIsMed = false;
                nMT eMT = nMT.Unknown;
                if (!bIsAdd) {
                    for (int K = 0; K < 5; K++) {
                        string sMedCapt = cExcel.msCAPT_MED[K];
                        if (StrContainsAtB(sAdd, kSubPos, sMedCapt)) {
                            bIsMed = true;
                            eMT = (nMT)K;
                            kSubPos = kSubPos + sMedCapt.Length;
                            break;
                        }
                    }
                }

                // An element without a known caption is warned about and skipped up to the next ";
                // " plus caption. At the end of the text this moves kSubPos past the length, which
                // ends the loop.
                if (!bIsAdd && !bIsMed) {
                    vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolAdd, gV.Tx(vUI.Res(4457, @"Element unbekannt! Bitte trennen Sie die einzelnen Elemente einer Fußnote mit '~1' und kennzeichnen Sie den Typ des Elements (z.B. '~2...' oder '~3...' oder '~4...')!"), new string[] { @"; ", cExcel.msCAPT_ADD[3], cExcel.msCAPT_ADD[1], cExcel.msCAPT_MED[3] }));
                    kSubPos = kCursorNext2 + @"; ".Length;
                    continue;
                }

                string sSubPlainBlock = sAdd.Substring(kSubPos, kCursorNext2 - kSubPos);
                sSubPlainBlock = sSubPlainBlock.Trim();

                sSubPlainBlock = ImportTreatProtectedSep(sSubPlainBlock, viIRow, vdcolAdd, vUI, vLog);

                // Media elements are stored as plain text, without gap or style parsing.
                if (bIsMed) {
                    // einfachen Text darstellen/übernehmen; sonstige Pseude-Kennzeichnungen wie Fettdruck verbieten, da nicht darstellbar (auch intern nicht möglich)
                    vDestVMeds.Type(eMT).AddElem(sSubPlainBlock, false);
                    kSubPos = kCursorNext2 + @"; ".Length;
                } else {

                    cVBits VBits = ImportTreatGapsAndSty(sSubPlainBlock, vbIsPhr, true, cVLin.nType.Normal, vVF, viIRow, vdcolAdd, vUI, vLog, vOpt);

                    // Only the footnote type Inf gets its page and chapter spaces made
                    // unbreakable.
                    if (eAT == nAddType.Inf) {
                        ImportTreatAddProtectSpaces(VBits);
                    }

                    // Sort marks only cause a warning and stay in the bits. Gap marks cause a
                    // warning and are removed.
                    if (VBits.Contains(cVBit.nSpecial.Sort)) {
                        vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolAdd, gV.Tx(vUI.Res(4458, @"In Zusatzinformationen sind keine Sortiermarken möglich!"), new string[] { "°°" }));
                    }

                    if (VBits.ContainsGaps) {
                        vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolAdd, gV.Tx(vUI.Res(4459, @"In Zusatzinformationen sind keine Lückenmarkierungen (~1...~2) möglich!"), new string[] { @"#", @"#" }));
                        VBits.RemoveGaps();
                    }

                    // A "; " bit in normal style goes before every element after the first of the
                    // same type, so two Inf elements read "a; b".
                    cVBits VBitsSep = new cVBits();
                    if (vDestVAdds.Type(eAT).HasElem) {
                        VBitsSep.AddOrAppendText(@"; ", "0", -1);
                    }

                    vDestVAdds.Type(eAT).AddElem(VBitsSep, VBits);
                    kSubPos = kCursorNext2 + @"; ".Length;
                }
            }
            while (kSubPos < sAdd.Length);

        }

      /// <summary>
      /// Replaces the space after "Kapitel" or "Seite" with a no-break space when a digit follows
      /// it, in every non-special bit. Example: in "Seite 12" the space at index 5 is replaced
      /// because index 6 holds '1'. The search goes on from that index for later occurrences.
      /// </summary>
      private static void ImportTreatAddProtectSpaces(cVBits vVBits) {
         // Leerzeichen zwischen festen Fragmenten (z.B. "Kapitel" oder "Seite" ) und den in Ziffern angegebenen Zahlen müssen geschützt werden, damit sie den Zeilenumbruch der Darstellung nicht beeinflussen

         char chSpace = ' ';
         char chNoBreakSpace = '\u00A0'; // U+00A0

         string[] aasFixed = { "Kapitel", "Seite" };
         foreach (string sFixed in aasFixed) {
            foreach(cVBit VBit in vVBits.mVBits) {
               if (!VBit.IsSpecial) {
                  string sText = VBit.msText;
                  int kSpacePos = 0;
                  while (true) {
                     kSpacePos = sText.IndexOf(sFixed + chSpace, kSpacePos, StringComparison.Ordinal);
                     if (kSpacePos < 0) {
                        break;
                     }
                     kSpacePos = kSpacePos + sFixed.Length;             
                     // A word followed by a space at the very end of the bit has no character
                     // after it to test, so the search for that word stops.
                     if (kSpacePos + 1 >= sText.Length) {
                        break;
                     }
                     if (Char.IsDigit(sText[kSpacePos + 1])) {
                        sText = gV.StrReplaceMid(sText, kSpacePos, chNoBreakSpace);
                     }
                  }
                  VBit.msText = sText;
               }
            } 
         }
      }

        /// <summary>
        /// Parses one unit's text into bits. When the option is set, curly braces become style
        /// tags. Text between pairs of '#' becomes numbered gaps, and style tags and sort marks are
        /// handled per segment. Word lines may finally have their normal style turned into the
        /// default bold style.
        /// </summary>
        private static cVBits ImportTreatGapsAndSty(string vsText, bool vbIsPhr, bool vbIsAdd, cVLin.nType veLinType, cVF vVF, int viIRow, System.Data.DataColumn vdcolCur, cUI vUI, cToolsLog vLog, cExcelOpt vOpt) {
            //
            // Stilsymbole "{" und "}" zwischen "<K>" und "</K>" austauschen
            //
            if (vOpt.mbCurlyBracketsForStyK) {

                // Tracks whether the last brace seen opened or closed, and logs doubled, missing
                // or early braces. The replacement below runs even after errors. Example: "a {b}
                // c" passes without errors and becomes a, the K tag, b, the normal tag, c.
                char chOpen = (char)0;
                int kPosLast = -1;
                while (true) {
                    int kPosOpen = vsText.IndexOf('{', kPosLast + 1);
                    int kPosClose = vsText.IndexOf('}', kPosLast + 1);
                    if (kPosOpen < 0 && kPosClose < 0) {
                        if (chOpen == '{') {
                            vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolCur, gV.Tx(vUI.Res(4460, @"Abschließende Klammer '~1' fehlt!"), new string[] { '}'.ToString() }));
                        }
                        break;
                    } else if (kPosOpen >= 0 && (kPosClose < 0 || kPosClose > kPosOpen)) {
                        if (chOpen == '{') {
                            vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolCur, gV.Tx(vUI.Res(4461, @"Klammer '~1' ist bereits geöffnet; das Verschachteln dieser Klammern ist nicht erlaubt!"), new string[] { '{'.ToString() }));
                        }
                        kPosLast = kPosOpen;
                        chOpen = '{';
                    } else if (kPosClose >= 0 && (kPosOpen < 0 || kPosClose < kPosOpen)) {
                        if (chOpen == '}') {
                            vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolCur, gV.Tx(vUI.Res(4462, @"Klammer '~1' ist bereits geschlossen; das Verschachteln dieser Klammern ist nicht erlaubt!"), new string[] { '}'.ToString() }));
                        } else if (chOpen == (char)0) {
                            vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolCur, gV.Tx(vUI.Res(4463, @"Klammer '~1' fehlt! Die Klammer wird geschlossen, bevor sie geöffnet wurde."), new string[] { '{'.ToString() }));
                        }
                        kPosLast = kPosClose;
                        chOpen = '}';
                    }
                }
                vsText = gV.SReplace(vsText, '{'.ToString(), cExcel.msSTY_TAG_K, false);
                vsText = gV.SReplace(vsText, '}'.ToString(), cExcel.msSTY_TAG_0, false);
            }

            //
            // (L)Gaps für den aktuellen Text lokal hochzaehlen, damit die Nummerierung an der Stelle beginnt nachdem der letztien Bit abgearbeitet wurde
            //
            int kLocalGapIndex = 0;
            //
            // GAPS
            //
            cVBits VBits = new cVBits();

            bool bIsGapEnd = false;
            // Only normal lines outside footnotes get gaps. In form or comment lines '#' is logged
            // as an error and then kept as ordinary text, and in footnote text it is kept without
            // a message.
            if (!vbIsAdd) {
                if (vsText.IndexOf('#') >= 0) {
                    if (veLinType == cVLin.nType.Normal) {
                        bIsGapEnd = true;
                    } else if (veLinType == cVLin.nType.Form) {
                        vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolCur, gV.Tx(vUI.Res(4467, @"Sinneinheiten, die mit ~1 als Formen gekennzeichnet sind, können keine Lücken (~2...~3) enthalten!"), new string[] { @"<FORM>", @"#", @"#" }));
                    } else {
                        vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolCur, gV.Tx(vUI.Res(4468, @"Sinneinheiten, die mit ~1 als Kommentare gekennzeichnet sind, können keine Lücken (~2...~3) enthalten!"), new string[] { @"<COMMENT>", @"#", @"#" }));
                    }
                }
            }

            //
            // VBit-Liste für diesen Text bilden
            //
            int kFrom = 0;
            // Example: "a #b# c #d#" gives "a " without a gap, "b" as gap 0, " c " without a gap
            // and "d" as gap 1.
            while (bIsGapEnd && kFrom < vsText.Length) {
                // grbitsGap aus Text filtern
                int kGapStart = vsText.IndexOf('#', kFrom);
                if (kGapStart < 0) {
                    break;
                }
                int kGapEnd = kGapStart + 1;
                int kEndPos = vsText.IndexOf('#', kGapEnd);
                // An unpaired '#' stops the gap search. The rest, starting at that '#', is
                // processed below as ordinary text.
                if (kEndPos < 0) {
                    vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolCur, gV.Tx(vUI.Res(4469, @"Markierung des Lückenendes '~1' fehlt!"), new string[] { @"#" }));
                    break;
                }

                // Checks the character right after the opening mark and right before the closing
                // one. An empty gap "##" triggers neither warning, because the neighbour it checks
                // is the other '#'.
                if (gV.StrContains(msDISALLOWED_SEPS_AFTER_GAP_B, vsText[kGapEnd])) {
                    vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolCur, gV.Tx(vUI.Res(4470, @"Trennzeichen nach Lückenanfang: '~1...'. Die Markierung des Lückenanfangs sollte unmittelbar vor einem Wort stehen."), new string[] { vsText.Substring(kGapStart, 2) }));
                }
                if (gV.StrContains(msDISALLOWED_SEPS_BEFORE_GAP_E, vsText[kEndPos - 1])) {
                    vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolCur, gV.Tx(vUI.Res(4471, @"Trennzeichen vor Lückenende: '...~1'. Die Markierung des Lückenendes sollte unmittelbar hinter einem Wort stehen."), new string[] { vsText.Substring(kEndPos - 1, 2) }));
                }

                
                if (kFrom < kGapStart) {
                    // grbits ohne Lücken verarbeiten
                    ImportTreatSty(VBits, vsText.Substring(kFrom, (kGapStart - kFrom)), vbIsPhr, vbIsAdd, veLinType, -1, vVF, viIRow, vdcolCur, vUI, vLog, vOpt);
                }

                ImportTreatSty(VBits, vsText.Substring(kGapEnd, kEndPos - kGapEnd), vbIsPhr, vbIsAdd, veLinType, kLocalGapIndex, vVF, viIRow, vdcolCur, vUI, vLog, vOpt);

                kLocalGapIndex = kLocalGapIndex + 1;
                kFrom = kEndPos + 1;
            }
            // grbits ohne Lücken verarbeiten
            if (kFrom < vsText.Length) {
                ImportTreatSty(VBits, vsText.Substring(kFrom, (vsText.Length - kFrom)), vbIsPhr, vbIsAdd, veLinType, -1, vVF, viIRow, vdcolCur, vUI, vLog, vOpt);
            }

            //
            // Jede Wortzeile soll mit einem fetten Stilsymbol ("0") beginnen, damit anschließende oder aufeinanderfolgende zeilen nicht plötzlich auch kursiv werden
            //
            if (vOpt.mbUseDefaultStyFInWrd) {
                if (!vbIsPhr && !vbIsAdd) {
                    switch (veLinType) {
                        case cVLin.nType.Comment: break;
                        case cVLin.nType.GeneralComment: break;
                        case cVLin.nType.Normal: case cVLin.nType.Form:
                            VBits.ReplaceStyleSc("0", "f");
                            break;
                        default:
                            UnexpectedCase("");
                            break;
                    }
                }
            }

            return VBits;
        }

        /// <summary>
        /// Splits a segment at "&lt;sc&gt;" style tags and passes each piece of text, with the
        /// style in force, to ImportTreatSort. The style starts from the last style already in
        /// vDestVBits, or "0". Unknown or empty shortcuts and a tag repeating the current style are
        /// logged and leave the style unchanged. A segment that does not end in style "0" triggers
        /// a warning.
        /// </summary>
        private static void ImportTreatSty(cVBits vDestVBits, string vsTextBit, bool vbIsPhr, bool vbIsAdd, cVLin.nType veLinType, int viIGap, cVF vVF, int viIRow, System.Data.DataColumn vdcolCur, cUI vUI, cToolsLog vLog, cExcelOpt vOpt) {
            // start with structural
            string sLastStyleSC_forSort = vDestVBits.LastStyleSc;
            if (string.IsNullOrEmpty(sLastStyleSC_forSort)) {
                sLastStyleSC_forSort = "0"; // normale Schrift
            }

            int kTextFrom = 0;
            while (kTextFrom < vsTextBit.Length) {
                int kTagStart = vsTextBit.IndexOf('<', kTextFrom);
                if (kTagStart < 0) {
                    break;
                }
                if (kTextFrom < kTagStart) {
                    ImportTreatSort(vDestVBits, vsTextBit.Substring(kTextFrom, kTagStart - kTextFrom), sLastStyleSC_forSort, viIGap);
                }
                int kCharsStart = kTagStart + @"<".Length;
                int kCharsEnd = vsTextBit.IndexOf('>', kCharsStart);
                // A '<' without a later '>' ends tag parsing; the rest after the '<' is added as
                // text below.
                if (kCharsEnd < 0) {
                    kTextFrom = kCharsStart; // Suchen nach weiteren "<" soll danach fortgesetzt werden
                    break;
                }
                string sStyleSC = vsTextBit.Substring(kCharsStart, (kCharsEnd - kCharsStart));
                if (string.IsNullOrEmpty(sStyleSC) || !vVF.StysCommon.HasShortcut(sStyleSC)) {
                    vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolCur, gV.Tx(vUI.Res(4464, @"Unbekannter Schriftstil '~1'!"), new string[] { @"<" + sStyleSC + @">" }));
                } else if (sStyleSC == sLastStyleSC_forSort) {
                    vLog.AppendLineVoc(cToolsLog.nType.Err, viIRow, vdcolCur, gV.Tx(vUI.Res(4465, @"Der Schriftstil '~1' wird zweimal hintereinander verwendet!"), new string[] { @"<" + sStyleSC + @">" }));
                } else {
                    sLastStyleSC_forSort = sStyleSC;
                }
                kTextFrom = kCharsEnd + 1; // letztes ">"
            }
            if (kTextFrom < vsTextBit.Length) {
                ImportTreatSort(vDestVBits, vsTextBit.Substring(kTextFrom), sLastStyleSC_forSort, viIGap);
            }
            if (gV.StrHasContent(sLastStyleSC_forSort) && (sLastStyleSC_forSort != "0")) {
                vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcolCur, gV.Tx(vUI.Res(4466, @"Jede Sinneinheit muss mit dem Schriftstil ~1 abschließen."), new string[] { cExcel.msSTY_TAG_0 }));
            }
        }

        /// <summary>
        /// Adds text and a sort-mark bit. Only the first "°°" is split off. Example: "ab°°cd" gives
        /// the text "ab", a Sort bit and the text "cd", all in vsStyleSC with gap index viIGap.
        /// </summary>
        private static void ImportTreatSort(cVBits vDestVBits, string vsTextBit, string vsStyleSC, int viIGap) {
            string TAG_SORT = "°°";
            int kSortPos = vsTextBit.IndexOf(TAG_SORT);
            if (kSortPos < 0) {
                vDestVBits.AddOrAppendText(vsTextBit, vsStyleSC, viIGap);
            } else {
                // bis Sort als bits mit Style hinzufügen
                if (kSortPos > 0) {
                    vDestVBits.AddOrAppendText(vsTextBit.Substring(0, kSortPos), vsStyleSC, viIGap);
                }

                // Sortiermarke als Bit hinzufügen
                vDestVBits.AddSpecial(cVBit.nSpecial.Sort, vsStyleSC, viIGap);

                // Text hinter Sortiermarke als Bits hinzufügen
                int kTextAfterSort = kSortPos + TAG_SORT.Length;
                if (kTextAfterSort < vsTextBit.Length) {
                    vDestVBits.AddOrAppendText(vsTextBit.Substring(kTextAfterSort), vsStyleSC, viIGap);
                }
            }
        }

        /// <summary>
        /// Turns protected separators back into normal ones. An extra space after a protected form
        /// is warned about and dropped, so ",_ x" becomes ", x". Because the protected forms are
        /// not separator texts, a user can type ",_" in a cell to keep a comma from splitting a
        /// word cell.
        /// </summary>
        private static string ImportTreatProtectedSep(string vsText, int viIRow, System.Data.DataColumn vdcol, cUI vUI, cToolsLog vLog) {
            if (vsText.Contains(",_ ") || vsText.Contains(";_ ") || vsText.Contains("_/_ ")) {
                vLog.AppendLineVoc(cToolsLog.nType.Warning, viIRow, vdcol, gV.Tx(vUI.Res(9396, @"Doppeltes Leerzeichen! Auf das geschützte Leerzeichen ('~1' oder '~2 oder '~3') sollte kein weiteres Leerzeichen folgen. Das überschüssige Leerzeichen wurde entfernt."), new string[] { @",_", @";_", @"_/_" }));
                vsText = gV.SReplace(vsText, ",_ ", ", ", false);
                vsText = gV.SReplace(vsText, ";_ ", "; ", false);
                vsText = gV.SReplace(vsText, "_/_ ", " / ", false);
            }
            vsText = gV.SReplace(vsText, ",_", ", ", false);
            vsText = gV.SReplace(vsText, ";_", "; ", false);
            vsText = gV.SReplace(vsText, "_/_", " / ", false);
            return vsText;
        }

        /// <summary>
        /// Looks for the earliest separator text at or after vkI and returns its start and the end
        /// of the whole separator run. Example for words "a|, b": "|" at 1 wins, the ", " behind it
        /// is taken in, and the result is (1, 4). When no separator is found, mkStart is -1 and
        /// callers ignore mkEnd.
        /// </summary>
        private static cSepPos ImportFindNextSepText(int vkI, string vsBlock, bool vbIsPhr, cToolsLog vLog) {
            int kCursorNext = -1;
            int kCursorSearchNext = vkI;
            string sNextSepText = "";
            string[] asSep = vbIsPhr ? msSEP_TEXTS_PHR : msSEP_TEXTS_WRD;
            // search next occurence of all of the possible separation strings
            foreach (string sSep in asSep) {
                int kPosLead = vsBlock.IndexOf(sSep, vkI, StringComparison.Ordinal);
                if (kPosLead >= 0) {
                    if (kCursorNext < 0 || kPosLead < kCursorNext) {
                        kCursorNext = kPosLead; // begin of seperation string
                        kCursorSearchNext = kPosLead + sSep.Length; // next char to search
                        sNextSepText = sSep;
                    }
                }
            }

            // Only for words: a bare "|" followed by another separator text, as in "|; ", is read
            // as one separator.
            if (!vbIsPhr && sNextSepText == @"|") {
                // einen unmittelbar auf "|" folgenden Trenntext mit einlesen
                foreach (string sSep in msSEP_TEXTS_WRD) {
                    if (StrContainsAtB(vsBlock, kCursorSearchNext, sSep)) {
                        kCursorSearchNext = kCursorSearchNext + sSep.Length;
                        break;
                    }
                }
            }

            // search remaining leading or trailing characters
            bool bLeadingOrTrailingSepCharFound = false;
            // The inner loop does not stop at the first match, and the outer loop repeats until a
            // pass finds nothing. That way runs like " <TAB> " are all taken in.
            do {
                bLeadingOrTrailingSepCharFound = false;
                foreach (string sSepChar in msSEP_CHARS) {
                    if (StrContainsAtB(vsBlock, kCursorSearchNext, sSepChar)) {
                        kCursorSearchNext = kCursorSearchNext + sSepChar.Length;
                        bLeadingOrTrailingSepCharFound = true;
                    }
                }
            }
            while (bLeadingOrTrailingSepCharFound);
            return new cSepPos(kCursorNext, kCursorSearchNext);
        }

        internal void ImportInfo(cVF vVF, string vsDestPth, bool vbIsNewVF, cToolsLog vLog, cExcelOpt vOpt, cBoxedString vNewFile, cLangInfos vLangInfos, cUI vUI) {

            const int icExcelDataRelease = 40143;

            if (mdtabInfo == null) {
               return;
            }
          
            string sFile = "";
            cLanguage LngFolder = null;
            cLanguage LngGroup = null;

            string sLang1 = "";
            string sLang2 = "";
            string sLang1English = "";
            string sLang2English = "";
            string sAuthor = "";
            string sCopyright = "";
            string sContents = "";
            string sComment = "";
            string sVrsnEx = "";
            string sSortIndex = "";
            string sSortTutorial = "";
            cAbbrevs Abbrevs = new cAbbrevs();
            cLangInfo[] aLangInfo = new cLangInfo[3];
            cLanguage[] aLanguage = new cLanguage[3];
            string[] asPfx = new string[3];

            int kIRow = 0;
            foreach (DataRow Row in mdtabInfo.Rows) {
                kIRow++;
                string sKey = gV.ObjStr(Row[mdcolInfoKey], "", "");
                string sValue = gV.ObjStr(Row[mdcolInfoValue], "", "").Trim();
                // " | " in a value becomes a line break, so "a | b" is stored as "a", CRLF, "b".
                sValue = gV.SReplace(sValue, @" | ", "\r\n", false); // bei Bedarf Zeilenumbruch statt " | " nutzen
                // Keys are matched exactly and case-sensitively. A repeated key overwrites the
                // earlier value.
                switch (sKey) {
                    //
                    // V-Datei
                    //
                    case "File":
                        // When FileNameOfStr returns something other than the entered name, the
                        // warning shows both names. The adjusted name is the one used.
                        sFile = gIO.FileNameOfStr(sValue, false, -1, true);
                        if (sFile != sValue) {
                            vLog.AppendLineInfo(cToolsLog.nType.Warning, kIRow, mdcolInfoValue, gV.Tx(vUI.Res(4472, @"Der Dateiname wurde von '~1' zu '~2' abgewandelt."), new string[] {sValue, sFile}));
                        }
                        break;
                    case "Folder":
                        LngFolder = new cLanguage(gIO.FileNameOfStr(sValue, false, -1, true), vLangInfos.IsoLang(sValue, vUI));
                        if (LngFolder.Caption != sValue) {
                            vLog.AppendLineInfo(cToolsLog.nType.Warning, kIRow, mdcolInfoValue, gV.Tx(vUI.Res(4473, @"Der Name des S+ordners wurde von '~1' zu '~2' abgewandelt."), new string[] {sValue, LngFolder.Caption }));
                        }
                        break;
                    case "TargetGroup":
                        LngGroup = new cLanguage(gIO.FileNameOfStr(sValue, false, -1, true), vLangInfos.IsoLang(sValue, vUI));
                        if (LngGroup.Caption != sValue) {
                            vLog.AppendLineInfo(cToolsLog.nType.Warning, kIRow, mdcolInfoValue, gV.Tx(vUI.Res(7495, @"Der Name des Zielgruppen-Sprache wurde von '~1' zu '~2' abgewandelt."), new string[] { sValue, LngGroup.Caption }));
                        }
                        break;
                    case "Language1":
                        sLang1 = cVF.NewDatabaseCorrectLangName(sValue, 1, vUI);
                        if (sLang1 != sValue) {
                            vLog.AppendLineInfo(cToolsLog.nType.Warning, kIRow, mdcolInfoValue, gV.Tx(vUI.Res(4474, @"Der Name von Sprache 1 wurde von '~1' zu '~2' abgewandelt."), new string[] {sValue, sLang1}));
                        }
                        break;
                    case "Language2":
                        sLang2 = cVF.NewDatabaseCorrectLangName(sValue, 1, vUI);
                        if (sLang2 != sValue) {
                            vLog.AppendLineInfo(cToolsLog.nType.Warning, kIRow, mdcolInfoValue, gV.Tx(vUI.Res(4475, @"Der Name von Sprache 2 wurde von '~1' zu '~2' abgewandelt."), new string[] {sValue, sLang2}));
                        }
                        break;
                    case "Language1_In_English":
                        sLang1English = sValue;
                        break;
                    case "Language2_In_English":
                        sLang2English = sValue;
                        break;
                    case "Author":
                        sAuthor = sValue;
                        break;
                    case "Copyright":
                        sCopyright = sValue;
                        break;
                    case "Contents":
                        sContents = sValue;
                        break;
                    case "Comment":
                        sComment = sValue;
                        break;
                    case "Signature":
                        sVrsnEx = sValue;
                        break;

                    //
                    // Optionen
                    //
                    case "Sort_Index":
                        sSortIndex = sValue;
                        break;
                    case "Sort_Tutorial":
                        sSortTutorial = sValue;
                        break;
                    case "StyleBoldForWords":
                        vOpt.mbUseDefaultStyFInWrd = cExcelOpt.BlnOfValue(sValue, kIRow, mdcolInfoValue, vLog, vUI);
                        break;
                    case "StyleItalicForCurlyBrackets":
                        vOpt.mbCurlyBracketsForStyK = cExcelOpt.BlnOfValue(sValue, kIRow, mdcolInfoValue, vLog, vUI);
                        break;
                    case "SeparateWordsByParagraph":
                        vOpt.mbSeparateWrdByPar = cExcelOpt.BlnOfValue(sValue, kIRow, mdcolInfoValue, vLog, vUI);
                        break;
                    case "AllowTranslation":
                        vOpt.mbAllowTranslation = cExcelOpt.BlnOfValue(sValue, kIRow, mdcolInfoValue, vLog, vUI);
                        break;
                    case "AllowDictation":
                        vOpt.mbAllowDictation = cExcelOpt.BlnOfValue(sValue, kIRow, mdcolInfoValue, vLog, vUI);
                        break;
                    case "AllowRecognizer":
                        vOpt.mbAllowRecognizer = cExcelOpt.BlnOfValue(sValue, kIRow, mdcolInfoValue, vLog, vUI);
                    break;
                    case "SpecialSettings":
                        // Reset to None first, so a later empty SpecialSettings row clears an
                        // earlier one. The name is compared case-insensitively.
                        vOpt.meSpecialSettings = cVF.nSpecialSettings.None;
                        if (gV.StrHasContent(sValue)) {
                            string sName = sValue.ToUpper();
                            if (sName == cVF.nSpecialSettings.VerbTables.ToString().ToUpper()) {
                                vOpt.meSpecialSettings = cVF.nSpecialSettings.VerbTables;
                            } else if (sName == cVF.nSpecialSettings.None.ToString().ToUpper()) {
                                vOpt.meSpecialSettings = cVF.nSpecialSettings.None;
                            } else {
                                UnexpectedCase(""); 
                            }
                        }
                        break;
                    case "PrefixesLanguage1":
                        asPfx[1] = sValue;
                        break;
                    case "PrefixesLanguage2":
                        asPfx[2] = sValue;
                        break;

                    default:
                    // "Abbrev sb" adds the abbreviation "sb" with the row's value. "Abbrev " with
                    // nothing after it logs a missing abbreviation.
                    if (gV.StrBeginsWithB(sKey, "Abbrev ")) {
                        sKey = sKey.Substring("Abbrev".Length + " ".Length).Trim();
                        if (string.IsNullOrEmpty(sKey)) {
                            vLog.AppendLineInfo(cToolsLog.nType.Err, kIRow, mdcolInfoKey, gV.Tx(vUI.Res(4476, @"Abkürzung fehlt!"), new string[] { cExcel.msINFO_KEY_SUM }));
                        } else {
                            Abbrevs.Add(sKey, sValue);
                        }
                    } else if (gV.StrBeginsWithB(sKey, "Template ")) {
                        sKey = sKey.Substring("Template".Length + " ".Length).Trim();
                        if (string.IsNullOrEmpty(sKey)) {
                            vLog.AppendLineInfo(cToolsLog.nType.Err, kIRow, mdcolInfoKey, gV.Tx(vUI.Res(6850, @"Vorlage fehlt!"), new string[] { cExcel.msINFO_KEY_SUM }));
                        } else {
                            // Turns the line breaks made above back into " | ", because templates
                            // need "|" as their element separator. Example: "[1] | [2]" is stored
                            // unchanged.
                            sValue = gV.SReplace(sValue, "\r\n", " | ", false);
                            vOpt.AddTemplate(sKey, sValue, vLog, kIRow, mdcolInfoKey, mdcolInfoValue, vUI);
                        }
                    } else {
                        vLog.AppendLineInfo(cToolsLog.nType.Err, kIRow, mdcolInfoKey, gV.Tx(vUI.Res(4477, @"Unbekannter Eintrag. In dieser Spalte können folgende Einträge stehen: ~1."), new string[] { cExcel.msINFO_KEY_SUM }));
                    }
                    break;
                }
            }

            // With an already open file, File, Folder, TargetGroup, the language names and the
            // prefixes are read but not applied; only an Info entry is logged.
            if (!vbIsNewVF) {
                // Da die V-Datei bereits geöffnet ist, sind sie ohnehin in diese Datei integriert, würden aber in dieser z.Z. aufgerufenen Funktion NewDatabase() gelöscht und durch die hier neu ermittelten Informationen ersetzt 
                vLog.AppendLineInfo(cToolsLog.nType.Info, 0, mdcolInfoValue, gV.Tx(vUI.Res(4478, @"Da die Importfunktion mit einer geöffneten V+datei aufgerufen wurde, wurden die in der Excel-Tabelle gespeicherten Informationen zu Dateiname, Standard-S+ordner und Sprachnamen ignoriert und die daraus folgenden Spracheinstellungen unverändert beibehalten."), new string[] { @"(KEY)", @"Language2" }));
            } else {

                // Collects every missing required key, so all of them are logged before the method
                // returns. Returning here also skips the metadata and sort lists below.
                bool bCorrectReleaseNumber = true;

                if (string.IsNullOrEmpty(sFile)) {
                    vLog.AppendLineInfo(cToolsLog.nType.Err, 0, mdcolInfoValue, gV.Tx(vUI.Res(4479, @"Bitte geben Sie einen Dateinamen (Spalte '~1' = '~2') an!"), new string[] { @"(KEY)", @"File" }));
                    bCorrectReleaseNumber = false;
                }
                if (LngFolder == null || string.IsNullOrEmpty(LngFolder.Caption)) {
                    vLog.AppendLineInfo(cToolsLog.nType.Err, 0, mdcolInfoValue, gV.Tx(vUI.Res(4480, @"Bitte geben Sie einen Standard-S+ordner (Spalte '~1' = '~2') an!"), new string[] { @"(KEY)", @"Folder" }));
                    bCorrectReleaseNumber = false;
                }
                if (LngGroup == null || string.IsNullOrEmpty(LngGroup.Caption)) {
                    vLog.AppendLineInfo(cToolsLog.nType.Err, 0, mdcolInfoValue, gV.Tx(vUI.Res(7496, @"Bitte geben Sie die (Mutter-)Sprache der Zielgruppe (Spalte '~1' = '~2') an!"), new string[] { @"(KEY)", @"TargetGroup" }));
                    bCorrectReleaseNumber = false;
                }
                if (string.IsNullOrEmpty(sLang1)) {
                    vLog.AppendLineInfo(cToolsLog.nType.Err, 0, mdcolInfoValue, gV.Tx(vUI.Res(4481, @"Bitte geben Sie den Namen von Sprache 1 (Spalte '~1' = '~2') an!"), new string[] { @"(KEY)", @"Language1" }));
                    bCorrectReleaseNumber = false;
                }
                if (string.IsNullOrEmpty(sLang2)) {
                    vLog.AppendLineInfo(cToolsLog.nType.Err, 0, mdcolInfoValue, gV.Tx(vUI.Res(4482, @"Bitte geben Sie den Namen von Sprache 2 (Spalte '~1' = '~2') an!"), new string[] { @"(KEY)", @"Language2" }));
                    bCorrectReleaseNumber = false;
                }
                if (!bCorrectReleaseNumber) {
                    return;
                }

                int kL = 0;
                for (kL = 1; kL <= 2; kL++) {
                    // Language index: LngIdx==1 -> kVocL1 ... LngIdx==2 -> kVocL2
                    string sLang = (kL == 1) ? sLang1 : sLang2;
                    string sLangEnglish = (kL == 1) ? sLang1English : sLang2English;
                    // The English name is tried first and the entered name second. When neither is
                    // known, the language is built from its name alone with generic defaults.
                    aLangInfo[kL] = gM.mLangInfos.LangInfo(sLangEnglish, vUI) ?? gM.mLangInfos.LangInfo(sLang, vUI);
                    if (aLangInfo[kL] == null) {
                        vLog.AppendLineInfo(cToolsLog.nType.Err, 0, mdcolInfoValue, gV.Tx(vUI.Res(4483, @"Sprachnamen '~1' und '~2' unbekannt! Die sprachspezifischen Voreinstellungen konnten nicht gesetzt werden. Falls die Sprachnamen richtig geschrieben sind, informieren Sie bitte den Entwickler der Software."), new string[] { @"(KEY)", @"Language2" }));
                        aLanguage[kL] = new cLanguage(sLang, vLangInfos, vUI); // generische Standardsprache
                    } else {
                        aLanguage[kL] = new cLanguage(sLang, aLangInfo[kL].mIsoLang);
                    }
                }

                // The file is cleared before NewDatabase, and vNewFile hands the chosen file name
                // back to the caller.
                cExcel.ClearVF(vVF);
                vVF.NewDatabase(cFile.nLocation.Personal, vsDestPth, LngFolder, LngGroup, sFile, aLanguage[1], aLanguage[2], vOpt.mbAllowDictation, sVrsnEx, vUI);
                vNewFile.msValue = sFile; // by reference

                // Wenn die Präfixe undefiniert bleiben, bleibt die Standard-Aufgaben-Verteilung an Zeile 1 bzw. 2 erhalten
                if (gV.StrHasContent(asPfx[1])) {
                    vVF.PrefixesLang1 = asPfx[1];
                }
                if (gV.StrHasContent(asPfx[2])) {
                    vVF.PrefixesLang2 = asPfx[2];
                }
            }

            // Overrule vatiables from Templated Database...
            #region

            vVF.msAuthor = sAuthor;
            vVF.msCopyright = sCopyright;
            vVF.msContents = sContents;
            vVF.msComment = sComment;

            if (sAuthor.ToUpper().Contains("Langenscheidt".ToUpper()) || sCopyright.ToUpper().Contains("Langenscheidt".ToUpper())) {
               vVF.meAuthorType = nAuthorType.Publisher;
            }

            // Replaces the file's abbreviations entirely with those from the sheet; with no Abbrev
            // rows the list is empty.
            vVF.Abbrevs = Abbrevs;

            cVFTableList VFTabValues = null;
            if (icExcelDataRelease >= 40102) {
               // The sort-index text is split on ";" and read according to the release constant
               // above.
               VFTabValues = new cVFTableList(sSortIndex, icExcelDataRelease, ";");
            } else {
               string[] asSortIndexItem = sSortIndex.Split(new char[] { ',' });
               VFTabValues = new cVFTableList();
               foreach (string sItem in asSortIndexItem) {
                  string sItemTrim = sItem.Trim();
                  if (cVFTableList.ItemIsGroupX(sItemTrim)) {
                     VFTabValues.GroupSize = cVFTableList.ItemGroupSize(sItemTrim);
                  } else if (Vok.Core.Upgrade.cVFVT4.IsIDRefColumn(sItemTrim)) {
                     VFTabValues.Add(Vok.Core.Upgrade.cVFVT4.TableOfIDRefColumn(sItemTrim));
                  } else {
                     VFTabValues.Add(sItemTrim);
                  }
               }
            }
            vVF.mFieldListsSet.mToc = VFTabValues;
            
            cVFFieldList VFFldValues = null;
            if (icExcelDataRelease >= 40102) {
               // The tutorial sort order is read the same way as the sort index, with ";" as
               // separator.
               VFFldValues = new cVFFieldList(sSortTutorial, icExcelDataRelease, ";");
            } else {
               string[] asSortTutorialItem = sSortTutorial.Split(new char[] { ',' });
               VFFldValues = new cVFFieldList();
               foreach (string sItem in asSortTutorialItem) {
                  string sItemTrim = sItem.Trim();
                  if (sItemTrim == "Nr") {
                     VFFldValues.Add(new cVFField(nFT.VocBaseSort, false));
                  } else if (sItemTrim == sLang1) {
                     VFFldValues.Add(new cVFField(nFT.VocCapt1, false));
                  } else if (sItemTrim == sLang2) {
                     VFFldValues.Add(new cVFField(nFT.VocCapt2, false));
                  } else if (Vok.Core.Upgrade.cVFVT4.IsIDRefColumn(sItemTrim)) {
                     VFFldValues.Add(new cVFField(Vok.Core.Upgrade.cVFVT4.TableOfIDRefColumn(sItemTrim), nFT.CatRef, false));
                  } else {
                     VFFldValues.Add(new cVFField(sItemTrim, nFT.CatRef, false));
                  }
               }
            }
            vVF.mFieldListsSet.mSortTut = VFFldValues;
            #endregion
        }

        /// <summary>
        /// Returns viErrorVal for empty text or any character outside space, digits, '+', '-', ','
        /// and '.', without calling CultInt. Example: "12" goes to CultInt, while "up" returns the
        /// error value at once.
        /// </summary>
        internal static int CultIntFast(string vsText, int viErrorVal) {
            if (string.IsNullOrEmpty(vsText)) {
               return viErrorVal;
            } else {
               bool bIsInteger = true;
               foreach (char ch in vsText) {
                  if (!gV.StrContains(" 0123456789+-,.", ch)) {
                     bIsInteger = false;
                     break;
                  }
               }
               if (!bIsInteger) {
                  return viErrorVal;
               }
            }
            return gV.CultInt(vsText, viErrorVal);
        }

    }

}
