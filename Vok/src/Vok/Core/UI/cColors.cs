/*
 * Holds a colour scheme: one Color per nType slot in a per-instance array, plus static tables that
 * give each slot a category, a stable internal name, a localised label and any legacy German
 * labels. These tables are filled once per process. The first instance built with the flag
 * constructor fills those tables. SetPrefs then writes defaults in a fixed order: plain values,
 * copies of earlier slots, system-colour mode, then the new control design. Col returns a slot,
 * swapping some for skin colours unless the skin is flagged V4To6. Save writes a count and one
 * record per slot. Load resets the defaults, then matches each record by internal name, current
 * label or legacy label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Vok.Core.Access;
using Vok.Core.User;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.UI
{
    /// <summary>
    /// Bundles all colors used in vok-trainer
    /// </summary>
    public class cColors
    {
        /// <summary>
        /// Stamped into every file Save writes. Load reads the internal-name field only when the
        /// file version is at least 30016, and Save always writes that field. This value therefore
        /// has to stay at 30016 or higher, or records read back would be one string out of step
        /// from the first record on.
        /// </summary>
        internal const int miREQ_VERSION = 30017;

        /// <summary>
        /// Save passes this format to the writer and Load passes the same constant to the reader.
        /// Changing it would also change how files already on disk are read, not only how new files
        /// are written.
        /// </summary>
        private const cData.nFormat meDATA_FORMAT = cData.nFormat.Stream;

        private const bool mbUseSameColorsForTheo = true;

        /// <summary>
        /// Prefix that marks a record holding a named system colour. Save writes it in front of
        /// Color.Name, giving for example "SystemColors.Window". Load finds it, cuts it off and
        /// hands "Window" to Color.FromName. The prefix is 13 characters long, including the dot.
        /// </summary>
        internal const string msSYSTEM_COLORS = "SystemColors.";

        #region "Colors"

        /// <summary>
        /// Slot 0 is never used: nType and nCategory start at 1, so both arrays get one extra
        /// element. Every nType value from 1 up to miN_COLOR must get a cColorInfo from Init. The
        /// checks below flag any gap.
        /// </summary>
        private static cColorInfo[] mColorInfo = new cColorInfo[miN_COLOR + 1];
        /// <summary>
        /// Indexed by the nCategory value, so Frame (1) to Info (29) fill slots 1 to 29.
        /// nCategory.None is -1 and can never be used as an index into this array.
        /// </summary>
        private static cColorCategoryInfo[] mCategoryInfo = new cColorCategoryInfo[miN_CATEGORY + 1];

        /// <summary>
        /// Maps the stable internal name stored in files to the colour index. Keys must be unique,
        /// because Add throws on duplicates.
        /// </summary>
        private static Dictionary<string, int> mdicColIndexOfInternalName = new Dictionary<string, int>();
        /// <summary>
        /// Maps legacy lower-case German labels of older files to the colour index. More than one
        /// label may lead to the same colour.
        /// </summary>
        private static Dictionary<string, int> mdicColIndexOfOldName = new Dictionary<string, int>();

        /// <summary>
        /// Metadata for one colour slot. There is one object per nType value, shared by all cColors
        /// instances. InitializeName writes these objects, and Name, Category, CurrentlyUsed, Save
        /// and the label dictionary only read them afterwards.
        /// </summary>
        private class cColorInfo
        {
            /// <summary>
            /// Category returned by Category for this slot. It is None for the one slot registered
            /// without a category.
            /// </summary>
            internal nCategory meCategory;
            /// <summary>
            /// Key written as the first field of each saved record, and the first key LoadSetColor
            /// looks up when reading a record back.
            /// </summary>
            internal string msInternalName;
            /// <summary>
            /// Label code resolved through cUI.Res. The resolved text is the second field of each
            /// record and the second lookup key on load, so it depends on the current UI language.
            /// </summary>
            internal cUI.cCode mName;
            /// <summary>
            /// Read only by CurrentlyUsed. Save, Load and SetPrefs treat slots the same way
            /// whatever this flag holds.
            /// </summary>
            internal bool mbCurrentlyUsed;

            private cColorInfo()
            {
                this.meCategory = nCategory.None;
                this.msInternalName = "";
                this.mName = new cUI.cCode(-1, "");
                this.mbCurrentlyUsed = false;
            }

            internal cColorInfo(nCategory veCategory, string vsInternalName, cUI.cCode vName, bool vbCurrentlyUsed)
            {
                this.meCategory = veCategory;
                this.msInternalName = vsInternalName;
                this.mName = vName;
                this.mbCurrentlyUsed = vbCurrentlyUsed;
            }
        }

        /// <summary>
        /// Holds the label of one category. CategoryName resolves mName through cUI.Res.
        /// </summary>
        private class cColorCategoryInfo
        {
            internal cUI.cCode mName;
            private bool mbCurrentlyUsed;

            internal cColorCategoryInfo(cUI.cCode vName, bool vbCurrentlyUsed)
            {
                this.mName = vName;
                this.mbCurrentlyUsed = vbCurrentlyUsed;
            }
        }

        internal static Color moIML_GEN_TRANSPARENT = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// Default value of the FrameSymbolBlue slot, assigned in SetPrefs.
        /// </summary>
        internal static Color moFRAME_SYMBOL_BLUE = Color.FromArgb(1, 132, 187);

        /// <summary>
        /// Default value of the FrameSymbolYellow slot, assigned in SetPrefs.
        /// </summary>
        internal static Color moFRAME_SYMBOL_YELLOW = Color.FromArgb(243, 230, 181);

        public enum nResolveMode
        {
            FirstTime,
            FirstTimeStoreColors,
            RefreshFromTag,
        }

        /// <summary>
        /// Fills the static tables: legacy labels, category labels, then per-colour category,
        /// internal name and label. It runs once per process, because it writes into static
        /// dictionaries with Add.
        /// </summary>
        private void InitializeName()
        {
            // Decides whether the Title category is registered as in use. One publisher value sets
            // it false and two set it true. For any other publisher the default branch reports the
            // case, and the flag keeps its false start value.
            bool vbForWelronor = false;
            switch (gM.mAccess.Publisher)
            {
                case gM.nPublisher.LKG:
                    vbForWelronor = false;
                    break;
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    vbForWelronor = true;
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }

            // Legacy labels come first. Their keys differ from the internal names, so they cannot
            // clash with the table built further down.
            Init(nType.SystemControlCmd, "normales fenster: schaltflächen");
            // The labels are matched exactly as written, in lower case. The dictionary uses the
            // default string comparer, which is case-sensitive and ordinal, so a label differing
            // only in case would not match.
            Init(nType.SystemHighlightCmd, "registerkarten: schaltflächen");
            Init(nType.FramePicTrain, "rahmenfenster: linker streifen");
            Init(nType.FramePicSymbol, "rahmenfenster: unterer streifen");
            Init(nType.FramePicFile, "rahmenfenster: rechter streifen");

            // Old files may name the memory-card colours with these labels. A match stores the
            // colour in the Memo slots, for example in MemoCardBorder, slot 178.
            Init(nType.MemoCard1, "memory-karten: hintergrund 1");
            Init(nType.MemoCard2, "memory-karten: hintergrund 2");
            Init(nType.MemoCardBorder, "memory-karten: rahmen");
            Init(nType.MemoCardHatch, "memory-karten: schraffur");
            Init(nType.MemoCardRight, "memory-karten: richtig aufgedeckt");

            Init(nType.PrintListRowSelElem, "liste drucken: ausgewähltes element");

            // A second legacy label for SystemHighlightCmd. Both keys lead to the same index, so
            // either spelling found in an old file sets that slot. The keys themselves differ, so
            // Add does not throw.
            Init(nType.SystemHighlightCmd, "registerkarten: schaltfläche: hintergrundn");

            Init(nType.TableCellFix, "tabellen-hintergrund: titel");
            Init(nType.TableCell, "tabellen-hintergrund: zellen");
            Init(nType.GapInactive, "lücken-hintergrund: inaktive lücke");
            Init(nType.GapActive, "lücken-hintergrund: aktive lücke");
            Init(nType.GapCur, "lücken-hintergrund: aktuelle lücke");

            Init(nType.CrossField, "kreuzworträtsel: hintergrundfarbe");
            Init(nType.CrossBlockCursor, "kreuzworträtsel: cursor auf blöcken");

            Init(nType.TrainStatLine, "bewertung: linien");
            Init(nType.TrainStatActionRight, "bewertung: angenommen");
            Init(nType.TrainStatActionWrong, "bewertung: abgelehnt");
            // The four grading labels map to ResultPerfect through ResultBad, not to the Result_1
            // to Result_5 slots that the chapter view uses.
            Init(nType.ResultPerfect, "bewertung: genau richtig");
            Init(nType.ResultGood, "bewertung: richtig");
            Init(nType.ResultMedium, "bewertung: teilweise richtig");
            Init(nType.ResultBad, "bewertung: falsch");

            Init(nType.LearnTextBelowBase, "lernsystem: text: nummer der fläche");
            Init(nType.LearnTextBelowBaseSelected, "lernsystem: text: hervorhebung");
            Init(nType.TutTextBelowBase, "tutorsystem: text: nummer der fläche");
            Init(nType.TutTextBelowBaseSelected, "tutorsystem: text: hervorhebung");
            Init(nType.DiaLineAvg, "auswertung: skalierung");

            // Category labels are stored in mCategoryInfo under the nCategory value. This overload
            // writes an array slot and touches no dictionary, so a second call for the same
            // category would replace the first entry rather than throw.
            Init(nCategory.Frame,
                new cUI.cCode(6532, "Rahmenfenster"),
                true);
            // The title category counts as in use only for the FenraRel and VR publishers.
            Init(nCategory.Title,
                new cUI.cCode(6533, "Titelbild"),
                vbForWelronor);
            Init(nCategory.System, new cUI.cCode(6534, "Normales Fenster und Registerkarten"),
                true);
            Init(nCategory.TocChapters,
                new cUI.cCode(6535, "Kapitelauswahl"),
                true);
            Init(nCategory.TocFiles,
                new cUI.cCode(6536, "Sprach- und Dateiwahl"),
                true);
            Init(nCategory.VEntry, new cUI.cCode(6537, "V+einträge"), true);
            Init(nCategory.Style, new cUI.cCode(6538, "Schriftstile"), true);
            Init(nCategory.Train, new cUI.cCode(6539, "V+training: Steuerelemente"),
                true);
            Init(nCategory.Result, new cUI.cCode(6540, "V+training: Bewertung"),
                true);
            Init(nCategory.Hapi, new cUI.cCode(6541, "Spracherkennung"), true);
            Init(nCategory.Wav, new cUI.cCode(6542, "Audio-Aufnahme"), true);
            Init(nCategory.Connect, new cUI.cCode(6543, "Trainingstyp Zuordnen"), true);
            Init(nCategory.MChoice, new cUI.cCode(6544, "Trainingstyp Multiple Choice"), true);
            Init(nCategory.Cross, new cUI.cCode(6545, "Trainingstyp Kreuzworträtsel"), true);
            Init(nCategory.Memo, new cUI.cCode(6546, "Trainingstyp Memo"), true);
            Init(nCategory.LearnSys, new cUI.cCode(6547, "Lernsystem"), true);
            Init(nCategory.TutSys, new cUI.cCode(6548, "Tutorsystem"), true);
            Init(nCategory.Exam, new cUI.cCode(6549, "Prüfung"), true);
            Init(nCategory.Dia, new cUI.cCode(6550, "Auswertung"), true);
            Init(nCategory.TutCalendar, new cUI.cCode(6551, "Tutorium: Kalender"), true);
            Init(nCategory.TutUnit, new cUI.cCode(6552, "Tutorium: Lektion"), true);
            Init(nCategory.PrintCardDraft, new cUI.cCode(6553, "Kärtchen drucken: Layout-Vorschau"), true);
            Init(nCategory.PrintListDraft, new cUI.cCode(6554, "Liste drucken: Layout-Vorschau"), true);
            Init(nCategory.PrintListRow, new cUI.cCode(6555, "Liste drucken: Musterzeile"), true);
            Init(nCategory.Preview, new cUI.cCode(6556, "Druckvorschau"), true);
            Init(nCategory.Dict, new cUI.cCode(6557, "Wörterbuch"), true);
            Init(nCategory.Edit, new cUI.cCode(6558, "V+n{{vocabulary}} eingeben"), true);
            Init(nCategory.IpaExamples, new cUI.cCode(6559, "Lautschrift-Tabelle"), true);
            Init(nCategory.Info, new cUI.cCode(6560, "Info"), true);

            // Confirm mode checks that every category from 1 to miN_CATEGORY got a label.
            if (gV.Confirm(false))
            {
                // Starts at 1 because slot 0 is never filled. A category that got no Init call
                // leaves its slot null, and the member access in the check then throws instead of
                // reaching UnexpectedCase.
                for (int vjCateg = 1; vjCateg <= miN_CATEGORY; vjCateg++)
                {
                    if (string.IsNullOrEmpty((mCategoryInfo[vjCateg].mName.msRawText)))
                    {
                        gM.UnexpectedCase("");
                    }
                }
            }


            // Entries marked !vbCurrentlyUsed are still saved, loaded and given defaults. Only
            // CurrentlyUsed reports them as unused.
            const bool vbCurrentlyUsed = true;
            // From here on each colour slot gets its category, internal name and label. The
            // internal name also goes into mdicColIndexOfInternalName, so it must differ from
            // every internal name registered before it.
            Init(nCategory.Frame, nType.FramePicFile, "FramePicFile",
                new cUI.cCode(6561, "Rahmenfenster: Dateiwahl-Leiste"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FramePicTrain, "FramePicTrain",
                new cUI.cCode(6562, "Rahmenfenster: Trainingstyp-Leiste"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FramePicSymbol, "FramePicSymbol",
                new cUI.cCode(6563, "Rahmenfenster: Symbol-Leiste"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameTextNorm, "FrameTextNorm",
                new cUI.cCode(6564, "Rahmenfenster: Text: Nicht gewählt"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameTextMove, "FrameTextMove",
                new cUI.cCode(6565, "Rahmenfenster: Text: Mausbewegung"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameTextSel, "FrameTextSel",
                new cUI.cCode(6566, "Rahmenfenster: Text: Ausgewählt"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameTextInactive, "FrameTextInactive",
                new cUI.cCode(6567, "Rahmenfenster: Text: Deaktiviert"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameSymbolNorm, "FrameSymbolNorm",
                new cUI.cCode(6568, "Rahmenfenster: Symbol-Schaltflächen: Normalzustand"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameSymbolMove, "FrameSymbolMove",
                new cUI.cCode(6569, "Rahmenfenster: Symbol-Schaltflächen: Mausbewegung"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameSymbolDown, "FrameSymbolDown",
                new cUI.cCode(6570, "Rahmenfenster: Symbol-Schaltflächen: Mausklick"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameSymbolSel, "FrameSymbolSel",
                new cUI.cCode(6571, "Rahmenfenster: Symbol-Schaltflächen: Ausgewählt"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameSymbolInactive, "FrameSymbolInactive",
                new cUI.cCode(6572, "Rahmenfenster: Symbol-Schaltflächen: Deaktiviert"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameSymbolBlue, "FrameSymbolBlue",
                new cUI.cCode(6573, "Rahmenfenster: Symbol-Schaltflächen: blaue Symbole"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameSymbolYellow, "FrameSymbolYellow",
                new cUI.cCode(6574, "Rahmenfenster: Symbol-Schaltflächen: gelbe Symbole"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameDot, "FrameDot",
                new cUI.cCode(6575, "Rahmenfenster: Markierungspunkt für Trainingstyp"),
                !vbCurrentlyUsed);
            Init(nCategory.Frame, nType.FrameLine, "FrameLine",
                new cUI.cCode(6576, "Rahmenfenster: Linienfarbe"), !vbCurrentlyUsed);
            // The literal true used from here on has the same value as vbCurrentlyUsed. Only the
            // negated form registers a colour as not in use.
            Init(nCategory.Frame, nType.FrameMenu, "FrameMenu",
                new cUI.cCode(7706, "Rahmenfenster: Menüzeile: Hintergrund"),
                true);
            Init(nCategory.Frame, nType.FrameMenuText, "FrameMenuText",
                new cUI.cCode(7707, "Rahmenfenster: Menüzeile: Text"), true);
            Init(nCategory.Frame, nType.FrameMenuLine, "FrameMenuLine",
                new cUI.cCode(7708, "Rahmenfenster: Menüzeile: Linien"),
                true);
            // FrameMenuTitle is registered as not in use, although the menu-bar entries on either
            // side of it are in use.
            Init(nCategory.Frame, nType.FrameMenuTitle, "FrameMenuTitle",
                new cUI.cCode(7709, "Rahmenfenster: Menüzeile: Programmtitel"),
                !vbCurrentlyUsed);
            // The internal name stays "FrameFileDir" while the type is FrameFileToc. This string
            // is the key written to files, so changing it would break matching of older saved
            // files.
            Init(nCategory.Frame, nType.FrameFileToc, "FrameFileDir",
                new cUI.cCode(7710, "Rahmenfenster: Sprach- und Dateiwahl-Leiste: Hintergrund"),
                true);
            Init(nCategory.Frame, nType.FrameTask, "FrameTask",
                new cUI.cCode(7711, "Rahmenfenster: Trainingstyp-Leiste: Hintergrund"),
                true);
            Init(nCategory.Frame, nType.FrameTaskGroupText, "FrameTaskGroupText",
                new cUI.cCode(7712, "Rahmenfenster: Trainingstyp-Leiste: Gruppen: Text"),
                true);
            Init(nCategory.Frame, nType.FrameTaskTextNorm, "FrameTaskTextNorm",
                new cUI.cCode(7713, "Rahmenfenster: Trainingstyp-Leiste: Text: Nicht gewählt"),
                true);
            Init(nCategory.Frame, nType.FrameTaskTextMove, "FrameTaskTextMove",
                new cUI.cCode(7714, "Rahmenfenster: Trainingstyp-Leiste: Text: Mausbewegung"),
                true);
            Init(nCategory.Frame, nType.FrameTaskTextSel, "FrameTaskTextSel",
                new cUI.cCode(7715, "Rahmenfenster: Trainingstyp-Leiste: Text: Ausgewählt"),
                true);
            Init(nCategory.Frame, nType.FrameTaskTextInactive, "FrameTaskTextInactive",
                new cUI.cCode(7716, "Rahmenfenster: Schaltflächen: Text: Deaktiviert"),
                true);
            Init(nCategory.Frame, nType.FrameStatus, "FrameStatus",
                new cUI.cCode(7717, "Rahmenfenster: Statuszeile: Hintergrund"),
                vbCurrentlyUsed);
            // Title colours are registered as in use even when the Title category is flagged false
            // for the publisher. The category flag and the per-colour flag are stored separately
            // and are not combined anywhere here.
            Init(nCategory.Title, nType.TitleText, "TitleText", new cUI.cCode(6577, "Titelbild: Schriftzug"),
                true);
            Init(nCategory.Title, nType.TitleShadow, "TitleShadow", new cUI.cCode(6578, "Titelbild: Schatten"),
                true);
            // These System entries are the targets NewColor maps SystemColors values to, and the
            // slots ColCmd reads for the button variants.
            Init(nCategory.System, nType.SystemControl, "SystemControl",
                new cUI.cCode(6579, "Normales Fenster: Hintergrund"), true);
            Init(nCategory.System, nType.SystemControlText, "SystemControlText",
                new cUI.cCode(6580, "Normales Fenster: Textfarbe"), true);
            Init(nCategory.System, nType.SystemControlCmd, "SystemControlCmd",
                new cUI.cCode(6581, "Normales Fenster: Schaltflächen: Hintergrund"), true);
            Init(nCategory.System, nType.SystemControlTextCmd, "SystemControlTextCmd",
                new cUI.cCode(6582, "Normales Fenster: Schaltflächen: Textfarbe"), true);
            Init(nCategory.System, nType.SystemControlCmdHighlight, "SystemControlCmdHighlight",
                new cUI.cCode(6583, "Normales Fenster: Schaltflächen: Hintergrund: hervorgehoben"),
                true);
            Init(nCategory.System, nType.SystemControlDark, "SystemControlDark",
                new cUI.cCode(6584, "Normales Fenster: Schaltflächen: Schatten"), true);
            Init(nCategory.System, nType.SystemControlDarkDark, "SystemControlDarkDark",
                new cUI.cCode(6585, "Normales Fenster: Schaltflächen: dunkler Schatten"), true);
            Init(nCategory.System, nType.SystemHighlight, "SystemHighlight",
                new cUI.cCode(6586, "Registerkarten: Hintergrund"), true);
            Init(nCategory.System, nType.SystemHighlightText, "SystemHighlightText",
                new cUI.cCode(6587, "Registerkarten: Textfarbe"), true);
            Init(nCategory.System, nType.SystemHighlightCmd, "SystemHighlightCmd",
                new cUI.cCode(6588, "Registerkarten: Schaltfläche: Hintergrund"), true);
            Init(nCategory.System, nType.SystemHighlightTextCmd, "SystemHighlightTextCmd",
                new cUI.cCode(6589, "Registerkarten: Schaltflächen: Textfarbe"), true);
            Init(nCategory.System, nType.SystemWindow, "SystemWindow",
                new cUI.cCode(6590, "Eingabefelder: Hintergrund"), true);
            Init(nCategory.System, nType.SystemWindowText, "SystemWindowText",
                new cUI.cCode(6591, "Eingabefelder: Textfarbe"), true);
            Init(nCategory.System, nType.Warning, "Warning", new cUI.cCode(6592, "Warnungen: Hintergrund"),
                true);
            Init(nCategory.System, nType.WarningText, "WarningText",
                new cUI.cCode(6593, "Warnungen: Textfarbe"), true);
            // The "ChapDir..." and "FileDir..." internal names are file keys and differ from the
            // Toc type names. Renaming them would stop older files from matching by internal name.
            Init(nCategory.TocChapters, nType.Toc, "ChapDir", new cUI.cCode(6594, "Kapitelauswahl: Hintergrund"),
                true);
            Init(nCategory.TocChapters, nType.TocFolderHigh, "ChapDirFolderHigh",
                new cUI.cCode(6595, "Kapitelauswahl: oberste Kapitelebene: Hintergrund"), true);
            Init(nCategory.TocChapters, nType.TocFolderLow, "ChapDirFolderLow",
                new cUI.cCode(6596, "Kapitelauswahl: niedrigste Kapitelebene: Hintergrund"), true);
            Init(nCategory.TocChapters, nType.TocFolderSel, "ChapDirFolderSel",
                new cUI.cCode(6597, "Kapitelauswahl: Kapitel: Textmarker"), true);
            Init(nCategory.TocChapters, nType.TocFolderSelPart, "ChapDirFolderSelPart",
                new cUI.cCode(6598, "Kapitelauswahl: Kapitel: Teil-Markierung"), true);
            Init(nCategory.TocChapters, nType.TocText, "ChapDirText",
                new cUI.cCode(6599, "Kapitelauswahl: Textfarbe"), true);
            Init(nCategory.TocChapters, nType.TocTextSel, "ChapDirTextSel",
                new cUI.cCode(6600, "Kapitelauswahl: Textfarbe: bei Markierung"), true);
            Init(nCategory.TocChapters, nType.TocTextStat, "ChapDirTextStat",
                new cUI.cCode(6601, "Kapitelauswahl: Textfarbe: Statistik"), true);
            Init(nCategory.TocChapters, nType.TocTableLines, "ChapDirTableLines",
                new cUI.cCode(6602, "Kapitelauswahl: Linien"), true);
            Init(nCategory.TocChapters, nType.TocMouseLine, "ChapDirMouseLine",
                new cUI.cCode(6603, "Kapitelauswahl: Mauslinie"), true);
            Init(nCategory.TocChapters, nType.TocEntry, "ChapDirEntry",
                new cUI.cCode(6604, "Kapitelauswahl: V+einträge: Hintergrund"), true);
            Init(nCategory.TocChapters, nType.TocEntrySel, "ChapDirEntrySel",
                new cUI.cCode(6605, "Kapitelauswahl: V+einträge: Markierung"), true);
            // Result_1 to Result_5 are the five grade colours ColResult returns on skins not
            // flagged V7. Grade 1 reads Result_1 and grade 5 reads Result_5.
            Init(nCategory.TocChapters, nType.Result_1, "Result_1",
                new cUI.cCode(6606, "Kapitelauswahl: sehr gut gelernt"), true);
            Init(nCategory.TocChapters, nType.Result_2, "Result_2",
                new cUI.cCode(6607, "Kapitelauswahl: gut gelernt"), true);
            Init(nCategory.TocChapters, nType.Result_3, "Result_3",
                new cUI.cCode(6608, "Kapitelauswahl: befriedigend gelernt"), true);
            Init(nCategory.TocChapters, nType.Result_4, "Result_4",
                new cUI.cCode(6609, "Kapitelauswahl: ausreichend gelernt"), true);
            Init(nCategory.TocChapters, nType.Result_5, "Result_5",
                new cUI.cCode(6610, "Kapitelauswahl: mangelhaft gelernt"), true);
            Init(nCategory.TocChapters, nType.ResultSkal, "ResultSkal",
                new cUI.cCode(6611, "Kapitelauswahl: Skalenstriche"), true);
            // Of the seven FileToc entries, these first five are registered as not in use. The two
            // OnImages entries after them are registered as in use.
            Init(nCategory.TocFiles, nType.FileToc, "FileDir",
                new cUI.cCode(6612, "Sprach- und Dateiwahl: Hintergrund"),
                !vbCurrentlyUsed);
            Init(nCategory.TocFiles, nType.FileTocSel, "FileDirSel",
                new cUI.cCode(6613, "Sprach- und Dateiwahl: Markierung"),
                !vbCurrentlyUsed);
            Init(nCategory.TocFiles, nType.FileTocText, "FileDirText",
                new cUI.cCode(6614, "Sprach- und Dateiwahl: Textfarbe"),
                !vbCurrentlyUsed);
            Init(nCategory.TocFiles, nType.FileTocTextSel, "FileDirTextSel",
                new cUI.cCode(6615, "Sprach- und Dateiwahl: Textfarbe: bei Markierung"),
                !vbCurrentlyUsed);
            Init(nCategory.TocFiles, nType.FileTocMouseLine, "FileDirMouseLine",
                new cUI.cCode(6616, "Sprach- und Dateiwahl: Mauslinie"),
                !vbCurrentlyUsed);
            Init(nCategory.TocFiles, nType.FileTocTextOnImages, "FileDirTextOnImages",
                new cUI.cCode(7718, "Sprach- und Dateiwahl: Textfarbe 1"),
                true);
            Init(nCategory.TocFiles, nType.FileTocTextSelOnImages, "FileDirTextSelOnImages",
                new cUI.cCode(7719, "Sprach- und Dateiwahl: Textfarbe 2"),
                true);
            // TableCell and the Gap entries use their type names as internal names. Their legacy
            // labels, registered earlier, live in the other dictionary, so the two sets of keys
            // never collide.
            Init(nCategory.VEntry, nType.TableCell, "TableCell",
                new cUI.cCode(6617, "V+einträge: Tabellen-Hintergrund: Zellen"), true);
            Init(nCategory.VEntry, nType.TableCellFix, "TableCellFix",
                new cUI.cCode(6618, "V+einträge: Tabellen-Hintergrund: Titel"), true);
            Init(nCategory.VEntry, nType.GapInactive, "GapInactive",
                new cUI.cCode(6619, "V+einträge: Lücken-Hintergrund: Inaktive Lücke"), true);
            Init(nCategory.VEntry, nType.GapActive, "GapActive",
                new cUI.cCode(6620, "V+einträge: Lücken-Hintergrund: Aktive Lücke"), true);
            Init(nCategory.VEntry, nType.GapCur, "GapCur",
                new cUI.cCode(6621, "V+einträge: Lücken-Hintergrund: Aktuelle Lücke"), true);
            // The internal name is "GapCurRTF" with upper-case RTF, while the type is GapCurRtf.
            // The lookup is case-sensitive, so a file must carry exactly this spelling to match by
            // internal name.
            Init(nCategory.VEntry, nType.GapCurRtf, "GapCurRTF",
                new cUI.cCode(6622, "V+einträge: Eingabefeld: Hintergrund"), true);
            Init(nCategory.VEntry, nType.TextMark, "TextMark",
                new cUI.cCode(6623, "V+einträge: Textmarker"), true);
            Init(nCategory.VEntry, nType.TextMarkMedia, "TextMarkMedia",
                new cUI.cCode(6624, "V+einträge: Media-Marker"), true);
            Init(nCategory.VEntry, nType.TextMarkMediaGap, "TextMarkMediaGap",
                new cUI.cCode(6625, "V+einträge: Media-Marker: auf Lücken"), true);
            Init(nCategory.VEntry, nType.TextWrong, "TextWrong",
                new cUI.cCode(6626, "Korrekturfarbe für Text"), true);
            Init(nCategory.VEntry, nType.PicCanvas, "PicCanvas",
                new cUI.cCode(6627, "V+einträge: Bilder: Hintergrund"), true);
            Init(nCategory.VEntry, nType.PicBorder, "PicBorder",
                new cUI.cCode(6628, "V+einträge: Bilder: Rahmen"), true);
            // The Sty* slots are the ones ColSty reads, one for each cSty.nColorType value except
            // Absolute.
            Init(nCategory.Style, nType.StyTextNormal, "StyTextNormal",
                new cUI.cCode(6629, "Schriftstile: Standardfarbe: Text normal"), true);
            Init(nCategory.Style, nType.StyTextBold, "StyTextBold",
                new cUI.cCode(6630, "Schriftstile: Standardfarbe: Text fett"), true);
            Init(nCategory.Style, nType.StyTextItalic, "StyTextItalic",
                new cUI.cCode(6631, "Schriftstile: Standardfarbe: Text kursiv"), true);
            Init(nCategory.Style, nType.StyTextUnderline, "StyTextUnderline",
                new cUI.cCode(6632, "Schriftstile: Standardfarbe: Text unterstrichen"), true);
            Init(nCategory.Style, nType.StyGrammarNormal, "StyGrammarNormal",
                new cUI.cCode(6633, "Schriftstile: Standardfarbe: Grammatik normal"), true);
            Init(nCategory.Style, nType.StyGrammarBold, "StyGrammarBold",
                new cUI.cCode(6634, "Schriftstile: Standardfarbe: Grammatik fett"), true);
            Init(nCategory.Style, nType.StyGrammarUnderline, "StyGrammarUnderline",
                new cUI.cCode(6635, "Schriftstile: Standardfarbe: Grammatik unterstrichen"),
                true);
            Init(nCategory.Style, nType.StyTextRed, "StyTextRed",
                new cUI.cCode(6636, "Schriftstile: Standardfarbe: Text rot"), true);
            Init(nCategory.Style, nType.StyTextOrange, "StyTextOrange",
                new cUI.cCode(6637, "Schriftstile: Standardfarbe: Text orange"), true);
            Init(nCategory.Style, nType.StyTextYellow, "StyTextYellow",
                new cUI.cCode(6638, "Schriftstile: Standardfarbe: Text gelb"), true);
            Init(nCategory.Style, nType.StyTextGreen, "StyTextGreen",
                new cUI.cCode(6639, "Schriftstile: Standardfarbe: Text grün"), true);
            Init(nCategory.Style, nType.StyTextBlue, "StyTextBlue",
                new cUI.cCode(6640, "Schriftstile: Standardfarbe: Text blau"), true);
            Init(nCategory.Style, nType.StyTextDarkRed, "StyTextDarkRed",
                new cUI.cCode(6641, "Schriftstile: Standardfarbe: Text dunkelrot"), true);
            Init(nCategory.Style, nType.StyTextDarkOrange, "StyTextDarkOrange",
                new cUI.cCode(6642, "Schriftstile: Standardfarbe: Text dunkelorange"), true);
            Init(nCategory.Style, nType.StyTextDarkYellow, "StyTextDarkYellow",
                new cUI.cCode(6643, "Schriftstile: Standardfarbe: Text dunkelgelb"), true);
            Init(nCategory.Style, nType.StyTextDarkGreen, "StyTextDarkGreen",
                new cUI.cCode(6644, "Schriftstile: Standardfarbe: Text dunkelgrün"), true);
            Init(nCategory.Style, nType.StyTextDarkBlue, "StyTextDarkBlue",
                new cUI.cCode(6645, "Schriftstile: Standardfarbe: Text dunkelblau"), true);
            Init(nCategory.Style, nType.StyAddWrd, "StyAddWrd",
                new cUI.cCode(6646, "Schriftstile: Standardfarbe: Textart: V+{{keyword}}"), true);
            Init(nCategory.Style, nType.StyAddPhr, "StyAddPhr",
                new cUI.cCode(6647, "Schriftstile: Standardfarbe: Textart: Satz"), true);
            Init(nCategory.Style, nType.StyAddGap, "StyAddGap",
                new cUI.cCode(6648, "Schriftstile: Standardfarbe: Textart: Lücke"), true);
            Init(nCategory.Style, nType.StyAddGiv, "StyAddGiv",
                new cUI.cCode(6649, "Schriftstile: Standardfarbe: Textart: Vorgegeben"), true);
            Init(nCategory.Style, nType.StyAddRig, "StyAddRig",
                new cUI.cCode(6650, "Schriftstile: Standardfarbe: Textart: Richtig"), true);
            Init(nCategory.Style, nType.StyAddWro, "StyAddWro",
                new cUI.cCode(6651, "Schriftstile: Standardfarbe: Textart: Falsch"), true);
            Init(nCategory.Style, nType.StyAddInf, "StyAddInf",
                new cUI.cCode(6652, "Schriftstile: Standardfarbe: Textart: Lernhilfe"), true);
            Init(nCategory.Style, nType.StyAddPuz, "StyAddPuz",
                new cUI.cCode(6653, "Schriftstile: Standardfarbe: Textart: Rätsel"), true);
            Init(nCategory.Style, nType.StyAddSep, "StyAddSep",
                new cUI.cCode(6654, "Schriftstile: Standardfarbe: Textart: Trenntext"), true);
            Init(nCategory.Style, nType.StyAddMed, "StyAddMed",
                new cUI.cCode(6655, "Schriftstile: Standardfarbe: Textart: Media-Pfad"), true);
            Init(nCategory.Style, nType.StyAddIpa, "StyAddIpa",
                new cUI.cCode(6656, "Schriftstile: Standardfarbe: Textart: Lautschrift"), true);
            Init(nCategory.Train, nType.TrainTextQU, "TrainTextQU",
                new cUI.cCode(6657, "V+training: Fragefeld: Hintergrund"), true);
            Init(nCategory.Train, nType.TrainTextAN, "TrainTextAN",
                new cUI.cCode(6658, "V+training: Antwortfeld: Hintergrund"), true);
            Init(nCategory.Train, nType.TrainRtfInput, "TrainRtfInput",
                new cUI.cCode(6659, "V+training: Eingabefeld: Hintergrund"), true);
            Init(nCategory.Train, nType.TrainTextMC, "TrainTextMC",
                new cUI.cCode(6660, "V+training: Auswahlfeld: Hintergrund"), true);
            Init(nCategory.Train, nType.TrainPicSys, "TrainPicSys",
                new cUI.cCode(6661, "V+training: Kärtchen-Grafik: Hintergrund"), true);
            Init(nCategory.Train, nType.TrainStat, "TrainStat",
                new cUI.cCode(6662, "V+training: Statistik: Hintergrund"), true);
            Init(nCategory.Train, nType.TrainStatLine, "TrainStatLine",
                new cUI.cCode(6663, "V+training: Statistik: Linien"), true);
            Init(nCategory.Train, nType.TrainStatTimeOutText, "TrainStatTimeOutText",
                new cUI.cCode(6664, "V+training: Statistik: Zeit abgelaufen: Textfarbe"), true);

            Init(nCategory.Result, nType.ResultPerfect, "ResultPerfect",
                new cUI.cCode(6665, "V+training: Bewertung: Genau richtig"), true);
            Init(nCategory.Result, nType.ResultGood, "ResultGood",
                new cUI.cCode(6666, "V+training: Bewertung: Richtig"), true);
            Init(nCategory.Result, nType.ResultMedium, "ResultMedium",
                new cUI.cCode(6667, "V+training: Bewertung: Teilweise richtig"), true);
            Init(nCategory.Result, nType.ResultBad, "ResultBad",
                new cUI.cCode(6668, "V+training: Bewertung: Falsch"), true);
            Init(nCategory.Result, nType.ResultBorderRight, "ResultBorderRight",
                new cUI.cCode(8321, "V+training: Bewertungsrahmen: Richtig"), true);
            Init(nCategory.Result, nType.ResultBorderWrong, "ResultBorderWrong",
                new cUI.cCode(8322, "V+training: Bewertungsrahmen: Falsch"), true);
            Init(nCategory.Result, nType.TrainStatActionRight, "TrainStatActionRight",
                new cUI.cCode(6669, "V+training: Bewertung: Angenommen"), true);
            Init(nCategory.Result, nType.TrainStatActionWrong, "TrainStatActionWrong",
                new cUI.cCode(6670, "V+training: Bewertung: Abgelehnt"), true);
            // The internal names in this group begin with upper-case "HAPI", unlike the type
            // names. Because the lookup is case-sensitive, only that spelling matches on load.
            Init(nCategory.Hapi, nType.Hapi, "HAPI", new cUI.cCode(6671, "Spracherkennung: Hintergrund"),
                true);
            Init(nCategory.Hapi, nType.HapiGraph, "HAPIGraph",
                new cUI.cCode(6672, "Spracherkennung: Schwingungskurve"), true);
            Init(nCategory.Hapi, nType.HapiText, "HAPIText", new cUI.cCode(6673, "Spracherkennung: Phoneme"),
                true);
            Init(nCategory.Hapi, nType.HapiTextErr, "HAPITextErr",
                new cUI.cCode(6674, "Spracherkennung: fehlgeschlagen"), true);
            Init(nCategory.Hapi, nType.HapiRate_1, "HAPIRate_1",
                new cUI.cCode(6675, "Spracherkennung: Bewertung sehr gut"), true);
            Init(nCategory.Hapi, nType.HapiRate_2, "HAPIRate_2",
                new cUI.cCode(6676, "Spracherkennung: Bewertung gut"), true);
            Init(nCategory.Hapi, nType.HapiRate_3, "HAPIRate_3",
                new cUI.cCode(6677, "Spracherkennung: Bewertung befriedigend"), true);
            Init(nCategory.Hapi, nType.HapiRate_4, "HAPIRate_4",
                new cUI.cCode(6678, "Spracherkennung: Bewertung ausreichend"), true);
            Init(nCategory.Hapi, nType.HapiRate_5, "HAPIRate_5",
                new cUI.cCode(6679, "Spracherkennung: Bewertung ungenügend"), true);
            Init(nCategory.Wav, nType.WavDesk, "WavDesk", new cUI.cCode(6680, "Audio-Aufnahme: Hintergrund"),
                true);
            Init(nCategory.Wav, nType.WavCurve, "WavCurve", new cUI.cCode(6681, "Audio-Aufnahme: Graph"),
                true);
            Init(nCategory.Wav, nType.WavCurveInvert, "WavCurveInvert",
                new cUI.cCode(6682, "Audio-Aufnahme: invertierter Graph"), true);
            Init(nCategory.Wav, nType.WavText, "WavText", new cUI.cCode(6683, "Audio-Aufnahme: Textfarbe"),
                true);
            Init(nCategory.Wav, nType.WavPeakDesk, "WavPeakDesk",
                new cUI.cCode(6684, "Audio-Aufnahme: Amplitudenverteilung: Hintergrund"), true);
            Init(nCategory.Wav, nType.WavPeakCurve, "WavPeakCurve",
                new cUI.cCode(6685, "Audio-Aufnahme: Amplitudenverteilung: Graph"), true);
            Init(nCategory.Wav, nType.WavPeakMinMax, "WavPeakMinMax",
                new cUI.cCode(6686, "Audio-Aufnahme: Amplitudenverteilung: Extreme"), true);
            Init(nCategory.Wav, nType.WavPeakSkal, "WavPeakSkal",
                new cUI.cCode(6687, "Audio-Aufnahme: Amplitudenverteilung: Koordinaten"), true);
            // ConnectLin_1 to ConnectLin_8 are read through ColConnectLin with the zero-based
            // indexes 0 to 7.
            Init(nCategory.Connect, nType.ConnectLin_1, "ConnectLin_1", new cUI.cCode(6688, "Zuordnen: Linienfarbe 1"),
                true);
            Init(nCategory.Connect, nType.ConnectLin_2, "ConnectLin_2",
                new cUI.cCode(6689, "Zuordnen: Linienfarbe 2"), true);
            Init(nCategory.Connect, nType.ConnectLin_3, "ConnectLin_3",
                new cUI.cCode(6690, "Zuordnen: Linienfarbe 3"), true);
            Init(nCategory.Connect, nType.ConnectLin_4, "ConnectLin_4",
                new cUI.cCode(6691, "Zuordnen: Linienfarbe 4"), true);
            Init(nCategory.Connect, nType.ConnectLin_5, "ConnectLin_5",
                new cUI.cCode(6692, "Zuordnen: Linienfarbe 5"), true);
            Init(nCategory.Connect, nType.ConnectLin_6, "ConnectLin_6",
                new cUI.cCode(6693, "Zuordnen: Linienfarbe 6"), true);
            Init(nCategory.Connect, nType.ConnectLin_7, "ConnectLin_7",
                new cUI.cCode(6694, "Zuordnen: Linienfarbe 7"), true);
            Init(nCategory.Connect, nType.ConnectLin_8, "ConnectLin_8",
                new cUI.cCode(6695, "Zuordnen: Linienfarbe 8"), true);
            Init(nCategory.Connect, nType.ConnectLinMove, "ConnectLinMove",
                new cUI.cCode(6696, "Zuordnen: Linienfarbe beim Ziehen"), true);
            Init(nCategory.Connect, nType.ConnectDotMove, "ConnectDotMove",
                new cUI.cCode(6697, "Zuordnen: Textfeld-Markierung 1"), true);
            Init(nCategory.Connect, nType.ConnectDotDown, "ConnectDotDown",
                new cUI.cCode(6698, "Zuordnen: Textfeld-Markierung 2"), true);
            Init(nCategory.MChoice, nType.MChoiceSelected, "MChoiceSelected",
                new cUI.cCode(6699, "Multiple Choice: ausgewählte Antwort: Rahmen"), true);
            Init(nCategory.MChoice, nType.MChoiceRight, "MChoiceRight",
                new cUI.cCode(6700, "Multiple Choice: richtige Antwort: Rahmen"), true);
            Init(nCategory.MChoice, nType.MChoiceWrong, "MChoiceWrong",
                new cUI.cCode(6701, "Multiple Choice: falsche Antwort: Rahmen"), true);
            Init(nCategory.MChoice, nType.MChoiceCorrected, "MChoiceCorrected",
                new cUI.cCode(6702, "Multiple Choice: vorgesagte Antwort: Rahmen"), true);
            Init(nCategory.Cross, nType.CrossDesk_4, "CrossDesk_4",
                new cUI.cCode(6703, "Kreuzworträtsel: quadratisch: Hintergrund"), true);
            Init(nCategory.Cross, nType.CrossDesk_6, "CrossDesk_6",
                new cUI.cCode(6704, "Kreuzworträtsel: sechseckig: Hintergrund"), true);
            Init(nCategory.Cross, nType.CrossDesk_8, "CrossDesk_8",
                new cUI.cCode(6705, "Kreuzworträtsel: achteckig: Hintergrund"), true);
            Init(nCategory.Cross, nType.CrossField, "CrossField",
                new cUI.cCode(6706, "Kreuzworträtsel: Eingabefelder: Hintergrund"), true);
            Init(nCategory.Cross, nType.CrossFieldCursor, "CrossFieldCursor",
                new cUI.cCode(6707, "Kreuzworträtsel: Eingabefelder: Cursor"), true);
            Init(nCategory.Cross, nType.CrossFieldHighlight, "CrossFieldHighlight",
                new cUI.cCode(6708, "Kreuzworträtsel: Eingabefelder: Markierung"), true);
            Init(nCategory.Cross, nType.CrossFieldText, "CrossFieldText",
                new cUI.cCode(6709, "Kreuzworträtsel: Eingabefelder: Textfarbe"), true);
            Init(nCategory.Cross, nType.CrossFieldTextMis, "CrossFieldTextMis",
                new cUI.cCode(6710, "Kreuzworträtsel: Eingabefelder: Korrekturfarbe"), true);
            Init(nCategory.Cross, nType.CrossBlock, "CrossBlock", new cUI.cCode(6711, "Kreuzworträtsel: Blöcke"),
                true);
            Init(nCategory.Cross, nType.CrossBlockCursor, "CrossBlockCursor",
                new cUI.cCode(6712, "Kreuzworträtsel: Blöcke: Cursor"), true);
            Init(nCategory.Cross, nType.CrossBlockShadowL, "CrossBlockShadowL",
                new cUI.cCode(6713, "Kreuzworträtsel: Blöcke: heller Schatten"), true);
            Init(nCategory.Cross, nType.CrossBlockShadowD, "CrossBlockShadowD",
                new cUI.cCode(6714, "Kreuzworträtsel: Blöcke: dunkler Schatten"), true);
            Init(nCategory.Cross, nType.CrossWall, "CrossWall", new cUI.cCode(6715, "Kreuzworträtsel: Trennwand"),
                true);
            Init(nCategory.Cross, nType.CrossWallPrint, "CrossWallPrint",
                new cUI.cCode(6716, "Kreuzworträtsel: Trennwand: bei Druckerausgabe"), true);
            Init(nCategory.Cross, nType.CrossGapEmpty, "CrossGapEmpty",
                new cUI.cCode(6717, "Kreuzworträtsel: Verbindung"), true);
            Init(nCategory.Cross, nType.CrossGapFull, "CrossGapFull",
                new cUI.cCode(6718, "Kreuzworträtsel: keine Verbindung"), true);
            Init(nCategory.Memo, nType.MemoDesk, "MemoDesk", new cUI.cCode(6719, "Memo: Hintergrund"), true);
            Init(nCategory.Memo, nType.MemoCard1, "MemoCard1",
                new cUI.cCode(6720, "Memo-Karten: Hintergrund 1"), true);
            Init(nCategory.Memo, nType.MemoCard2, "MemoCard2",
                new cUI.cCode(6721, "Memo-Karten: Hintergrund 2"), true);
            Init(nCategory.Memo, nType.MemoCardBorder, "MemoCardBorder",
                new cUI.cCode(6722, "Memo-Karten: Rahmen"), true);
            Init(nCategory.Memo, nType.MemoCardHatch, "MemoCardHatch",
                new cUI.cCode(6723, "Memo-Karten: Schraffur"), true);
            Init(nCategory.Memo, nType.MemoCardRight, "MemoCardRight",
                new cUI.cCode(6724, "Memo-Karten: richtig aufgedeckt"), true);
            Init(nCategory.LearnSys, nType.LearnCardNormalTop, "LearnCardNormalTop",
                new cUI.cCode(6725, "Lernsystem: Kärtchen: Oberseite"), true);
            Init(nCategory.LearnSys, nType.LearnCardNormalSide, "LearnCardNormalSide",
                new cUI.cCode(6726, "Lernsystem: Kärtchen: Linker Rand"), true);
            Init(nCategory.LearnSys, nType.LearnCardNormalFront, "LearnCardNormalFront",
                new cUI.cCode(6727, "Lernsystem: Kärtchen: Vorderer Rand"), true);
            Init(nCategory.LearnSys, nType.LearnCardMarkTop, "LearnCardMarkTop",
                new cUI.cCode(6728, "Lernsystem: markierte Kärtchen: Oberseite"), true);
            Init(nCategory.LearnSys, nType.LearnCardMarkSide, "LearnCardMarkSide",
                new cUI.cCode(6729, "Lernsystem: markierte Kärtchen: Linker Rand"), true);
            Init(nCategory.LearnSys, nType.LearnCardMarkFront, "LearnCardMarkFront",
                new cUI.cCode(6730, "Lernsystem: markierte Kärtchen: Vorderer Rand"), true);
            Init(nCategory.LearnSys, nType.LearnBaseTop_0, "LearnBaseTop_0",
                new cUI.cCode(6731, "Lernsystem: Vorrat: Oberseite"), true);
            Init(nCategory.LearnSys, nType.LearnBaseSide_0, "LearnBaseSide_0",
                new cUI.cCode(6732, "Lernsystem: Vorrat: Linker Rand"), true);
            Init(nCategory.LearnSys, nType.LearnBaseFront_0, "LearnBaseFront_0",
                new cUI.cCode(6733, "Lernsystem: Vorrat: Vorderer Rand"), true);
            Init(nCategory.LearnSys, nType.LearnBaseTop_1, "LearnBaseTop_1",
                new cUI.cCode(6734, "Lernsystem: Fläche: Oberseite"), true);
            Init(nCategory.LearnSys, nType.LearnBaseSide_1, "LearnBaseSide_1",
                new cUI.cCode(6735, "Lernsystem: Fläche: Linker Rand"), true);
            Init(nCategory.LearnSys, nType.LearnBaseFront_1, "LearnBaseFront_1",
                new cUI.cCode(6736, "Lernsystem: Fläche: Vorderer Rand"), true);
            Init(nCategory.LearnSys, nType.LearnBaseTop_2, "LearnBaseTop_2",
                new cUI.cCode(6737, "Lernsystem: Trainiert: Oberseite"), true);
            Init(nCategory.LearnSys, nType.LearnBaseSide_2, "LearnBaseSide_2",
                new cUI.cCode(6738, "Lernsystem: Trainiert: Linker Rand"), true);
            Init(nCategory.LearnSys, nType.LearnBaseFront_2, "LearnBaseFront_2",
                new cUI.cCode(6739, "Lernsystem: Trainiert: Vorderer Rand"), true);
            Init(nCategory.LearnSys, nType.LearnBaseLight, "LearnBaseLight",
                new cUI.cCode(6740, "Lernsystem: Fläche: Hervorhebung"), true);
            Init(nCategory.LearnSys, nType.LearnTextVocCount, "LearnTextVocCount",
                new cUI.cCode(6741, "Lernsystem: Text: Normal"), true);
            Init(nCategory.LearnSys, nType.LearnTextVocMarkCount, "LearnTextVocMarkCount",
                new cUI.cCode(6742, "Lernsystem: Text: Markiert"), true);
            Init(nCategory.LearnSys, nType.LearnTextBelowBase, "LearnTextBelowBase",
                new cUI.cCode(6743, "Lernsystem: Zahl unter Fläche: Textfarbe"), true);
            Init(nCategory.LearnSys, nType.LearnTextBelowBaseSelected, "LearnTextBelowBaseSelected",
                new cUI.cCode(6744, "Lernsystem: Zahl unter Fläche: hervorgehoben: Textfarbe"), true);
            Init(nCategory.LearnSys, nType.LearnTextOnBase, "LearnTextOnBase",
                new cUI.cCode(6745, "Lernsystem: Zahl auf Fläche: Textfarbe"), true);
            Init(nCategory.LearnSys, nType.LearnTextOnBaseSelected, "LearnTextOnBaseSelected",
                new cUI.cCode(6746, "Lernsystem: Zahl auf Fläche: hervorgehoben: Textfarbe"), true);
            Init(nCategory.LearnSys, nType.LearnArrow, "LearnArrow",
                new cUI.cCode(6747, "Lernsystem: Pfeil: erlaubt"), true);
            Init(nCategory.LearnSys, nType.LearnWrongArrow, "LearnWrongArrow",
                new cUI.cCode(6748, "Lernsystem: Pfeil: verboten"), true);
            Init(nCategory.TutSys, nType.TutCardNormalTop, "TutCardNormalTop",
                new cUI.cCode(6749, "Tutorsystem: Kärtchen: Oberseite"), true);
            Init(nCategory.TutSys, nType.TutCardNormalSide, "TutCardNormalSide",
                new cUI.cCode(6750, "Tutorsystem: Kärtchen: Linker Rand"), true);
            Init(nCategory.TutSys, nType.TutCardNormalFront, "TutCardNormalFront",
                new cUI.cCode(6751, "Tutorsystem: Kärtchen: Vorderer Rand"), true);
            Init(nCategory.TutSys, nType.TutCardMarkTop, "TutCardMarkTop",
                new cUI.cCode(6752, "Tutorsystem: markierte Kärtchen: Oberseite"), true);
            Init(nCategory.TutSys, nType.TutCardMarkSide, "TutCardMarkSide",
                new cUI.cCode(6753, "Tutorsystem: markierte Kärtchen: Linker Rand"), true);
            Init(nCategory.TutSys, nType.TutCardMarkFront, "TutCardMarkFront",
                new cUI.cCode(6754, "Tutorsystem: markierte Kärtchen: Vorderer Rand"), true);
            Init(nCategory.TutSys, nType.TutBaseTop_0, "TutBaseTop_0",
                new cUI.cCode(6755, "Tutorsystem: Vorrat: Oberseite"), true);
            Init(nCategory.TutSys, nType.TutBaseSide_0, "TutBaseSide_0",
                new cUI.cCode(6756, "Tutorsystem: Vorrat: Linker Rand"), true);
            Init(nCategory.TutSys, nType.TutBaseFront_0, "TutBaseFront_0",
                new cUI.cCode(6757, "Tutorsystem: Vorrat: Vorderer Rand"), true);
            Init(nCategory.TutSys, nType.TutBaseTop_1, "TutBaseTop_1",
                new cUI.cCode(6758, "Tutorsystem: Fläche: Oberseite"), true);
            Init(nCategory.TutSys, nType.TutBaseSide_1, "TutBaseSide_1",
                new cUI.cCode(6759, "Tutorsystem: Fläche: Linker Rand"), true);
            Init(nCategory.TutSys, nType.TutBaseFront_1, "TutBaseFront_1",
                new cUI.cCode(6760, "Tutorsystem: Fläche: Vorderer Rand"), true);
            Init(nCategory.TutSys, nType.TutBaseTop_2, "TutBaseTop_2",
                new cUI.cCode(6761, "Tutorsystem: Gelernt: Oberseite"), true);
            Init(nCategory.TutSys, nType.TutBaseSide_2, "TutBaseSide_2",
                new cUI.cCode(6762, "Tutorsystem: Gelernt: Linker Rand"), true);
            Init(nCategory.TutSys, nType.TutBaseFront_2, "TutBaseFront_2",
                new cUI.cCode(6763, "Tutorsystem: Gelernt: Vorderer Rand"), true);
            Init(nCategory.TutSys, nType.TutBaseLight, "TutBaseLight",
                new cUI.cCode(6764, "Tutorsystem: Fläche: Hervorhebung"), true);
            Init(nCategory.TutSys, nType.TutTextVocCount, "TutTextVocCount",
                new cUI.cCode(6765, "Tutorsystem: Text: Normal"), true);
            Init(nCategory.TutSys, nType.TutTextVocMarkCount, "TutTextVocMarkCount",
                new cUI.cCode(6766, "Tutorsystem: Text: Markiert"), true);
            Init(nCategory.TutSys, nType.TutTextBelowBase, "TutTextBelowBase",
                new cUI.cCode(6767, "Tutorsystem: Zahl unter Fläche: Textfarbe"), true);
            Init(nCategory.TutSys, nType.TutTextBelowBaseSelected, "TutTextBelowBaseSelected",
                new cUI.cCode(6768, "Tutorsystem: Zahl unter Fläche: hervorgehoben: Textfarbe"),
                true);
            Init(nCategory.TutSys, nType.TutTextOnBase, "TutTextOnBase",
                new cUI.cCode(6769, "Tutorsystem: Zahl auf Fläche: Textfarbe"), true);
            Init(nCategory.TutSys, nType.TutTextOnBaseSelected, "TutTextOnBaseSelected",
                new cUI.cCode(6770, "Tutorsystem: Zahl auf Fläche: hervorgehoben: Textfarbe"),
                true);
            Init(nCategory.TutSys, nType.TutArrow, "TutArrow", new cUI.cCode(6771, "Tutorsystem: Pfeil: erlaubt"),
                true);
            Init(nCategory.TutSys, nType.TutWrongArrow, "TutWrongArrow",
                new cUI.cCode(6772, "Tutorsystem: Pfeil: verboten"), true);
            Init(nCategory.Exam, nType.ExamDesk, "ExamDesk", new cUI.cCode(6773, "Prüfung: Arbeitsfläche"),
                true);
            Init(nCategory.Exam, nType.ExamPaper, "ExamPaper", new cUI.cCode(6774, "Prüfung: Papier"), true);
            Init(nCategory.Exam, nType.ExamPaperBorder, "ExamPaperBorder",
                new cUI.cCode(6775, "Prüfung: Papierrahmen"), true);
            Init(nCategory.Exam, nType.ExamTaskCur, "ExamTaskCur", new cUI.cCode(6776, "Prüfung: Aktuelle Aufgabe"),
                true);
            Init(nCategory.Exam, nType.ExamTaskNew, "ExamTaskNew",
                new cUI.cCode(6777, "Prüfung: Aufgabe unbearbeitet"), true);
            Init(nCategory.Exam, nType.ExamTaskStarted, "ExamTaskStarted",
                new cUI.cCode(6778, "Prüfung: Aufgabe begonnen"), true);
            Init(nCategory.Exam, nType.ExamTaskDone, "ExamTaskDone", new cUI.cCode(6779, "Prüfung: Aufgabe bearbeitet"),
                true);
            Init(nCategory.Exam, nType.ExamTaskBorder, "ExamTaskBorder",
                new cUI.cCode(6780, "Prüfung: Rahmen um Aufgabe"), true);
            Init(nCategory.Exam, nType.ExamTaskBorderCur, "ExamTaskBorderCur",
                new cUI.cCode(6781, "Prüfung: Rahmen um aktuelle Aufgabe"), true);
            Init(nCategory.Dia, nType.DiaBg, "DiaBg", new cUI.cCode(6782, "Auswertung: Hintergrund"), true);
            Init(nCategory.Dia, nType.DiaCoor, "DiaCoor", new cUI.cCode(6783, "Auswertung: Koordinaten"), true);
            Init(nCategory.Dia, nType.DiaText, "DiaText", new cUI.cCode(6784, "Auswertung: Text"), true);
            Init(nCategory.Dia, nType.DiaLineAvg, "DiaLineAvg", new cUI.cCode(6785, "Auswertung: Mittelwert-Linie"),
                true);
            Init(nCategory.Dia, nType.DiaGraphEval, "DiaGraphEval",
                new cUI.cCode(6786, "Auswertung: Balken"), true);
            Init(nCategory.Dia, nType.DiaGraphUser, "DiaGraphUser",
                new cUI.cCode(6787, "Lernstatistik: Balken"), true);
            Init(nCategory.TutCalendar, nType.TutCalendar, "TutCalendar",
                new cUI.cCode(6788, "Tutorium: Kalender: Hintergrund"), true);
            Init(nCategory.TutCalendar, nType.TutCalendarText, "TutCalendarText",
                new cUI.cCode(6789, "Tutorium: Kalender: Textfarbe"), true);
            Init(nCategory.TutCalendar, nType.TutCalendarSel, "TutCalendarSel",
                new cUI.cCode(6790, "Tutorium: Kalender: Markierung: Hintergrund"), true);
            Init(nCategory.TutCalendar, nType.TutCalendarSelText, "TutCalendarSelText",
                new cUI.cCode(6791, "Tutorium: Kalender: Markierung: Textfarbe"), true);
            Init(nCategory.TutCalendar, nType.TutCalendarHeader, "TutCalendarHeader",
                new cUI.cCode(6792, "Tutorium: Kalender: feste Zellen: Hintergrund"), true);
            Init(nCategory.TutCalendar, nType.TutCalendarHeaderText, "TutCalendarHeaderText",
                new cUI.cCode(6793, "Tutorium: Kalender: feste Zellen: Textfarbe"), true);
            Init(nCategory.TutCalendar, nType.TutCalendarHeaderSel, "TutCalendarHeaderSel",
                new cUI.cCode(6794, "Tutorium: Kalender: feste Zellen: Markierung: Hintergrund"),
                true);
            Init(nCategory.TutCalendar, nType.TutCalendarHeaderSelText, "TutCalendarHeaderSelText",
                new cUI.cCode(6795, "Tutorium: Kalender: feste Zellen: Markierung: Textfarbe"),
                true);
            Init(nCategory.TutUnit, nType.TutUnitGreen, "TutUnitGreen",
                new cUI.cCode(6796, "Tutorium: Zeitplan erfüllt"), true);
            Init(nCategory.TutUnit, nType.TutUnitYellow, "TutUnitYellow",
                new cUI.cCode(6797, "Tutorium: Zeitplan fast erfüllt"), true);
            Init(nCategory.TutUnit, nType.TutUnitRed, "TutUnitRed",
                new cUI.cCode(6798, "Tutorium: Zeitplan nicht erfüllt"), true);
            Init(nCategory.TutUnit, nType.TutUnitProgressDesk, "TutUnitProgressDesk",
                new cUI.cCode(6799, "Tutorium: Fortschrittsanzeige: Hintergrund"), true);
            Init(nCategory.TutUnit, nType.TutUnitProgressBar, "TutUnitProgressBar",
                new cUI.cCode(6800, "Tutorium: Fortschrittsanzeige: Balken"), true);
            Init(nCategory.TutUnit, nType.TutUnitProgressLine, "TutUnitProgressLine",
                new cUI.cCode(6801, "Tutorium: Fortschrittsanzeige: Linien"), true);
            Init(nCategory.TutUnit, nType.TutUnitProgressLineCur, "TutUnitProgressLineCur",
                new cUI.cCode(6802, "Tutorium: Fortschrittsanzeige: Sollstrich"), true);
            Init(nCategory.PrintCardDraft, nType.PrintCardDraftPaper, "PrintCardDraftPaper",
                new cUI.cCode(6803, "Kärtchen drucken: Layout-Vorschau: Hintergrund"), true);
            Init(nCategory.PrintCardDraft, nType.PrintCardDraftCard, "PrintCardDraftCard",
                new cUI.cCode(6804, "Kärtchen drucken: Layout-Vorschau: Kärtchen"), true);
            Init(nCategory.PrintCardDraft, nType.PrintCardDraftText, "PrintCardDraftText",
                new cUI.cCode(6805, "Kärtchen drucken: Layout-Vorschau: Text"), true);
            Init(nCategory.PrintCardDraft, nType.PrintCardDraftLines, "PrintCardDraftLines",
                new cUI.cCode(6806, "Kärtchen drucken: Layout-Vorschau: Linien"), true);
            Init(nCategory.PrintListDraft, nType.PrintListDraftBorder, "PrintListDraftBorder",
                new cUI.cCode(6807, "Liste drucken: Layout-Vorschau: Rahmen"), true);
            Init(nCategory.PrintListDraft, nType.PrintListDraftPaper, "PrintListDraftPaper",
                new cUI.cCode(6808, "Liste drucken: Layout-Vorschau: Hintergrund"), true);
            Init(nCategory.PrintListDraft, nType.PrintListDraftText, "PrintListDraftText",
                new cUI.cCode(6809, "Liste drucken: Layout-Vorschau: Text"), true);
            Init(nCategory.PrintListDraft, nType.PrintListDraftTextTooSmall, "PrintListDraftTextTooSmall",
                new cUI.cCode(6810, "Liste drucken: Layout-Vorschau: Text zu schmal"), true);
            Init(nCategory.PrintListDraft, nType.PrintListDraftLines, "PrintListDraftLines",
                new cUI.cCode(6811, "Liste drucken: Layout-Vorschau: Trennlinie"), true);
            Init(nCategory.PrintListRow, nType.PrintListRow, "PrintListRow",
                new cUI.cCode(6812, "Liste drucken: Musterzeile: Hintergrund"), true);
            Init(nCategory.PrintListRow, nType.PrintListRowElem, "PrintListRowElem",
                new cUI.cCode(6813, "Liste drucken: Musterzeile: Element"), true);
            Init(nCategory.PrintListRow, nType.PrintListRowElemText, "PrintListRowElemText",
                new cUI.cCode(6814, "Liste drucken: Musterzeile: Text"), true);
            Init(nCategory.PrintListRow, nType.PrintListRowSelElem, "PrintListRowSelElem",
                new cUI.cCode(6815, "Liste drucken: Musterzeile: ausgewähltes Element"), true);
            Init(nCategory.PrintListRow, nType.PrintListRowSelElemText, "PrintListRowSelElemText",
                new cUI.cCode(6816, "Liste drucken: Musterzeile: ausgewählter Text"), true);
            Init(nCategory.PrintListRow, nType.PrintListRowLine, "PrintListRowLine",
                new cUI.cCode(6817, "Liste drucken: Musterzeile: Linien"), true);
            Init(nCategory.Preview, nType.PreviewBg, "PreviewBg",
                new cUI.cCode(6818, "Druckvorschau: Hintergrund"), true);
            Init(nCategory.Dict, nType.DictEntryFound, "DictEntryFound",
                new cUI.cCode(6819, "Wörterbuch: Textquelle: Wort eingetragen: Textfarbe"), true);
            Init(nCategory.Edit, nType.EditDesk, "EditDesk",
                new cUI.cCode(6820, "V+n{{vocabulary}} eingeben: Hintergrund"), true);
            Init(nCategory.Edit, nType.EditDeskText, "EditDeskText",
                new cUI.cCode(6821, "V+n{{vocabulary}} eingeben: Textfarbe"), true);
            Init(nCategory.Edit, nType.EditFrame, "EditFrame",
                new cUI.cCode(6822, "V+n{{vocabulary}} eingeben: Linker Rand: Hintergrund"), true);
            Init(nCategory.Edit, nType.EditFrameText, "EditFrameText",
                new cUI.cCode(6823, "V+n{{vocabulary}} eingeben: Linker Rand: Textfarbe"), true);
            // As in the HAPI group, the stored keys begin with "IPA" while the type names begin
            // with Ipa.
            Init(nCategory.IpaExamples, nType.IpaExamplesDesk, "IPAExamplesDesk",
                new cUI.cCode(6824, "Lautschrift: Hintergrund"), true);
            Init(nCategory.IpaExamples, nType.IpaExamplesNormal, "IPAExamplesNormal",
                new cUI.cCode(6825, "Lautschrift: Markierung: Nicht verwendet"), true);
            Init(nCategory.IpaExamples, nType.IpaExamplesUsed, "IPAExamplesUsed",
                new cUI.cCode(6826, "Lautschrift: Markierung: Verwendet"), true);
            Init(nCategory.IpaExamples, nType.IpaExamplesCur, "IPAExamplesCur",
                new cUI.cCode(6827, "Lautschrift: Markierung: Aktuell"), true);
            Init(nCategory.IpaExamples, nType.IpaExamplesTextPhon, "IPAExamplesTextPhon",
                new cUI.cCode(6828, "Lautschrift: Text: Lautschrift-Zeichen"), true);
            Init(nCategory.IpaExamples, nType.IpaExamplesTextNormal, "IPAExamplesTextNormal",
                new cUI.cCode(6829, "Lautschrift: Text: Beispiel"), true);
            Init(nCategory.IpaExamples, nType.IpaExamplesTextBold, "IPAExamplesTextBold",
                new cUI.cCode(6830, "Lautschrift: Text: Beispiel hervorgehoben"), true);
            Init(nCategory.IpaExamples, nType.IpaExamplesLine, "IPAExamplesLine",
                new cUI.cCode(6831, "Lautschrift: Linien"), true);
            // ColInfoSierpinski and ColInfoMenger read these slots by the one-based indexes 1 to
            // 3.
            Init(nCategory.Info, nType.InfoSierpinski_1, "InfoSierpinski_1",
                new cUI.cCode(6832, "Info: Sierpinski-Dreieck 1"), true);
            Init(nCategory.Info, nType.InfoSierpinski_2, "InfoSierpinski_2",
                new cUI.cCode(6833, "Info: Sierpinski-Dreieck 2"), true);
            Init(nCategory.Info, nType.InfoSierpinski_3, "InfoSierpinski_3",
                new cUI.cCode(6834, "Info: Sierpinski-Dreieck 3"), true);
            Init(nCategory.Info, nType.InfoSierpinskiBlack, "InfoSierpinskiBlack",
                new cUI.cCode(6835, "Info: Sierpinski-Dreieck: Schwarz"), true);
            Init(nCategory.Info, nType.InfoSierpinskiShadow, "InfoSierpinskiShadow",
                new cUI.cCode(6836, "Info: Sierpinski-Dreieck: Schatten"), true);
            Init(nCategory.Info, nType.InfoMenger_1, "InfoMenger_1", new cUI.cCode(6837, "Info: Menger-Schwamm 1"),
                true);
            Init(nCategory.Info, nType.InfoMenger_2, "InfoMenger_2", new cUI.cCode(6838, "Info: Menger-Schwamm 2"),
                true);
            Init(nCategory.Info, nType.InfoMenger_3, "InfoMenger_3", new cUI.cCode(6839, "Info: Menger-Schwamm 3"),
                true);
            Init(nCategory.Info, nType.InfoMengerBlack, "InfoMengerBlack",
                new cUI.cCode(6840, "Info: Menger-Schwamm: Schwarz"), true);
            // The stored keys are "URL" and "URLMouseOver", in upper case. They differ from the
            // Url type names in case only, which matters for the case-sensitive lookup.
            Init(nCategory.Info, nType.Url, "URL", new cUI.cCode(6841, "Info: Link ins Internet"), true);
            Init(nCategory.Info, nType.UrlMouseOver, "URLMouseOver",
                new cUI.cCode(6842, "Info: Link bei Mausbewegung"), true);

            // Registered with category None, so Category reports None for it just as for an
            // unknown index.
            Init(nCategory.None, nType.SmartMobileTitleBg, "SmartMobileLogos",
                new cUI.cCode(9392, "Smart Mobile: Logo-Leiste: Hintergrund"), true);

            if (gV.Confirm(false))
            {
                // Confirm mode checks that every nType slot got a label. A missing Init call would
                // leave that slot null, and this loop would throw.
                for (int vjType = 1; vjType <= miN_COLOR; vjType++)
                {
                    if (string.IsNullOrEmpty((mColorInfo[vjType].mName.msRawText)))
                    {
                        gM.UnexpectedCase("");
                    }
                }
            }

            // Set only after all tables are filled and the checks have run. The flag constructor
            // reads it to skip InitializeName on every later construction.
            mbInitalizeDone = true;
        }

        /// <summary>
        /// The category value is used directly as the array index, so passing nCategory.None (-1)
        /// here would throw IndexOutOfRangeException.
        /// </summary>
        private static void Init(nCategory veCategory, cUI.cCode vCategoryName, bool vbCurrentlyUsed = true)
        {
            mCategoryInfo[(int)veCategory] = new cColorCategoryInfo(vCategoryName, vbCurrentlyUsed);
        }

        /// <summary>
        /// Each type gets exactly one call. A repeated internal name throws from Add, and a
        /// repeated type overwrites the earlier info.
        /// </summary>
        private static void Init(nCategory veCategory, nType veType, string vsInternalName, cUI.cCode vName,
            bool vbCurrentlyUsed = true)
        {
            // The enum value is the slot number. For example, FramePicFile gives 1 and
            // SmartMobileTitleBg gives 299, the last slot of the array.
            int i = (int)veType;
            mColorInfo[i] = new cColorInfo(veCategory, vsInternalName, vName, vbCurrentlyUsed);
            // A duplicate internal name makes Add throw ArgumentException. That throw leaves
            // InitializeName before mbInitalizeDone is set.
            mdicColIndexOfInternalName.Add(vsInternalName, i);
        }

        /// <summary>
        /// The legacy label is the key, so the same type may be registered under several labels.
        /// </summary>
        private static void Init(nType veType, string vsOldGermanName)
        {
            // Add throws ArgumentException if the same label text is registered twice, even when
            // both calls name the same type.
            mdicColIndexOfOldName.Add(vsOldGermanName, (int)veType);
        }

        /// <summary>
        /// Values run without gaps from 1 to 299, which equals miN_COLOR. Each value is the index
        /// into moColor and mColorInfo. A new member appended here needs miN_COLOR raised, an Init
        /// call and a SetPrefs default. In confirm mode, the checks report any slot that has no
        /// label or no default. Saved files identify records by name, never by these numbers.
        /// </summary>
        public enum nType
        {
            /// <summary>
            /// None is -1, outside the slot range. The range-checked helpers, namely Name,
            /// Category, CurrentlyUsed and Col(int), return their empty result for it.
            /// </summary>
            None = -1,
            FramePicFile = 1,
            FramePicTrain,
            FramePicSymbol,
            FrameTextNorm,
            FrameTextMove,
            FrameTextSel,
            FrameTextInactive,
            FrameSymbolNorm,
            FrameSymbolMove,
            FrameSymbolDown,
            FrameSymbolSel,
            FrameSymbolInactive,
            FrameSymbolBlue,
            FrameSymbolYellow,
            FrameDot,
            FrameLine,
            FrameMenu,
            FrameMenuText,
            FrameMenuLine,
            FrameMenuTitle,
            FrameFileToc,
            FrameTask,
            FrameTaskGroupText,
            FrameTaskTextNorm,
            FrameTaskTextMove,
            FrameTaskTextSel,
            FrameTaskTextInactive,
            FrameStatus,
            TitleText,
            TitleShadow,
            SystemControl,
            SystemControlText,
            SystemControlCmd,
            SystemControlTextCmd,
            SystemControlCmdHighlight,
            SystemControlDark,
            SystemControlDarkDark,
            SystemHighlight,
            SystemHighlightText,
            SystemHighlightCmd,
            SystemHighlightTextCmd,
            SystemWindow,
            SystemWindowText,
            Warning,
            WarningText,
            Toc,
            TocFolderHigh,
            TocFolderLow,
            TocFolderSel,
            TocFolderSelPart,
            TocText,
            TocTextSel,
            TocTextStat,
            TocTableLines,
            TocMouseLine,
            TocEntry,
            TocEntrySel,
            Result_1,
            Result_2,
            Result_3,
            Result_4,
            Result_5,
            ResultSkal,
            FileToc,
            FileTocSel,
            FileTocText,
            FileTocTextSel,
            FileTocMouseLine,
            FileTocTextOnImages,
            FileTocTextSelOnImages,
            TableCell,
            TableCellFix,
            GapInactive,
            GapActive,
            GapCur,
            GapCurRtf,
            TextMark,
            TextMarkMedia,
            TextMarkMediaGap,
            TextWrong,
            PicCanvas,
            PicBorder,
            StyTextNormal,
            StyTextBold,
            StyTextItalic,
            StyTextUnderline,
            StyGrammarNormal,
            StyGrammarBold,
            StyGrammarUnderline,
            StyTextRed,
            StyTextOrange,
            StyTextYellow,
            StyTextGreen,
            StyTextBlue,
            StyTextDarkRed,
            StyTextDarkOrange,
            StyTextDarkYellow,
            StyTextDarkGreen,
            StyTextDarkBlue,
            StyAddWrd,
            StyAddPhr,
            StyAddGap,
            StyAddGiv,
            StyAddRig,
            StyAddWro,
            StyAddInf,
            StyAddPuz,
            StyAddSep,
            StyAddMed,
            StyAddIpa,
            TrainTextQU,
            TrainTextAN,
            TrainRtfInput,
            TrainTextMC,
            TrainPicSys,
            TrainStat,
            TrainStatLine,
            TrainStatTimeOutText,
            ResultPerfect,
            ResultGood,
            ResultMedium,
            ResultBad,
            ResultBorderRight,
            ResultBorderWrong,
            TrainStatActionRight,
            TrainStatActionWrong,
            Hapi,
            HapiGraph,
            HapiText,
            HapiTextErr,
            HapiRate_1,
            HapiRate_2,
            HapiRate_3,
            HapiRate_4,
            HapiRate_5,
            WavDesk,
            WavCurve,
            WavCurveInvert,
            WavText,
            WavPeakDesk,
            WavPeakCurve,
            WavPeakMinMax,
            WavPeakSkal,
            ConnectLin_1,
            ConnectLin_2,
            ConnectLin_3,
            ConnectLin_4,
            ConnectLin_5,
            ConnectLin_6,
            ConnectLin_7,
            ConnectLin_8,
            ConnectLinMove,
            ConnectDotMove,
            ConnectDotDown,
            MChoiceSelected,
            MChoiceRight,
            MChoiceWrong,
            MChoiceCorrected,
            CrossDesk_4,
            CrossDesk_6,
            CrossDesk_8,
            CrossField,
            CrossFieldCursor,
            CrossFieldHighlight,
            CrossFieldText,
            CrossFieldTextMis,
            CrossBlock,
            CrossBlockCursor,
            CrossBlockShadowL,
            CrossBlockShadowD,
            CrossWall,
            CrossWallPrint,
            CrossGapEmpty,
            CrossGapFull,
            MemoDesk,
            MemoCard1,
            MemoCard2,
            MemoCardBorder,
            MemoCardHatch,
            MemoCardRight,
            LearnCardNormalTop,
            LearnCardNormalSide,
            LearnCardNormalFront,
            LearnCardMarkTop,
            LearnCardMarkSide,
            LearnCardMarkFront,
            LearnBaseTop_0,
            LearnBaseSide_0,
            LearnBaseFront_0,
            LearnBaseTop_1,
            LearnBaseSide_1,
            LearnBaseFront_1,
            LearnBaseTop_2,
            LearnBaseSide_2,
            LearnBaseFront_2,
            LearnBaseLight,
            LearnTextVocCount,
            LearnTextVocMarkCount,
            LearnTextBelowBase,
            LearnTextBelowBaseSelected,
            LearnTextOnBase,
            LearnTextOnBaseSelected,
            LearnArrow,
            LearnWrongArrow,
            TutCardNormalTop,
            TutCardNormalSide,
            TutCardNormalFront,
            TutCardMarkTop,
            TutCardMarkSide,
            TutCardMarkFront,
            TutBaseTop_0,
            TutBaseSide_0,
            TutBaseFront_0,
            TutBaseTop_1,
            TutBaseSide_1,
            TutBaseFront_1,
            TutBaseTop_2,
            TutBaseSide_2,
            TutBaseFront_2,
            TutBaseLight,
            TutTextVocCount,
            TutTextVocMarkCount,
            TutTextBelowBase,
            TutTextBelowBaseSelected,
            TutTextOnBase,
            TutTextOnBaseSelected,
            TutArrow,
            TutWrongArrow,
            ExamDesk,
            ExamPaper,
            ExamPaperBorder,
            ExamTaskCur,
            ExamTaskNew,
            ExamTaskStarted,
            ExamTaskDone,
            ExamTaskBorder,
            ExamTaskBorderCur,
            DiaBg,
            DiaCoor,
            DiaText,
            DiaLineAvg,
            DiaGraphEval,
            DiaGraphUser,
            TutCalendar,
            TutCalendarText,
            TutCalendarSel,
            TutCalendarSelText,
            TutCalendarHeader,
            TutCalendarHeaderText,
            TutCalendarHeaderSel,
            TutCalendarHeaderSelText,
            TutUnitGreen,
            TutUnitYellow,
            TutUnitRed,
            TutUnitProgressDesk,
            TutUnitProgressBar,
            TutUnitProgressLine,
            TutUnitProgressLineCur,
            PrintCardDraftPaper,
            PrintCardDraftCard,
            PrintCardDraftText,
            PrintCardDraftLines,
            PrintListDraftBorder,
            PrintListDraftPaper,
            PrintListDraftText,
            PrintListDraftTextTooSmall,
            PrintListDraftLines,
            PrintListRow,
            PrintListRowElem,
            PrintListRowElemText,
            PrintListRowSelElem,
            PrintListRowSelElemText,
            PrintListRowLine,
            PreviewBg,
            DictEntryFound,
            EditDesk,
            EditDeskText,
            EditFrame,
            EditFrameText,
            IpaExamplesDesk,
            IpaExamplesNormal,
            IpaExamplesUsed,
            IpaExamplesCur,
            IpaExamplesTextPhon,
            IpaExamplesTextNormal,
            IpaExamplesTextBold,
            IpaExamplesLine,
            InfoSierpinski_1,
            InfoSierpinski_2,
            InfoSierpinski_3,
            InfoSierpinskiBlack,
            InfoSierpinskiShadow,
            InfoMenger_1,
            InfoMenger_2,
            InfoMenger_3,
            InfoMengerBlack,
            Url,
            UrlMouseOver,
            SmartMobileTitleBg,
        }

        public enum nSource
        {
            None,
            ClsColors,
            IndividualSetting,
        }

        /// <summary>
        /// Values 1 to 29 index mCategoryInfo, and miN_CATEGORY must follow the last member.
        /// Category returns None for any out-of-range slot, and None is also the category
        /// registered for SmartMobileTitleBg.
        /// </summary>
        internal enum nCategory
        {
            None = -1,
            Frame = 1,
            Title,
            System,
            TocChapters,
            TocFiles,
            VEntry,
            Style,
            Train,
            Result,
            Hapi,
            Wav,
            Connect,
            MChoice,
            Cross,
            Memo,
            LearnSys,
            TutSys,
            Exam,
            Dia,
            TutCalendar,
            TutUnit,
            PrintCardDraft,
            PrintListDraft,
            PrintListRow,
            Preview,
            Dict,
            Edit,
            IpaExamples,
            Info,
        }

        #endregion

        /// <summary>
        /// Static like the tables it guards, so one run of InitializeName serves every instance
        /// built afterwards.
        /// </summary>
        private static bool mbInitalizeDone;

        /// <summary>
        /// Must equal the highest nType value. It sizes the colour arrays and sets the loop bounds
        /// for save, load and the checks.
        /// </summary>
        internal const int miN_COLOR = 299;
        /// <summary>
        /// Must equal the highest nCategory value, because it sizes the category table.
        /// </summary>
        public const int miN_CATEGORY = 29; //bei "Hinzufügen": + 1

        #region "members"

        /// <summary>
        /// Per-instance colour values, indexed by nType. Slot 0 is unused.
        /// </summary>
        private Color[] moColor = new Color[miN_COLOR + 1];

        #endregion

        /// <summary>
        /// Leaves every slot at Color.Empty and does not run InitializeName. Name, Save and the
        /// label dictionary in Load therefore rely on some earlier flag-constructor call having
        /// filled the static tables.
        /// </summary>
        internal cColors()
        {
        }

        internal void Dispose()
        {
        }

        #region "Create, init"

        /// <summary>
        /// Builds the static name tables on the first construction only, then fills this instance
        /// with the defaults for the given flags. The parameterless constructor skips both steps,
        /// so its colours stay empty until SetPrefs or Load runs.
        /// </summary>
        internal cColors(bool vbForTheo, bool vbUseSystemColors, gM.nVersion veVersion)
        {
            // The tables are static and filled with Dictionary.Add, which throws on a duplicate
            // key. A second InitializeName run would throw on its first key, so this flag keeps it
            // to one run per process.
            if (!mbInitalizeDone)
            {
                // Although this is an instance method, it writes only static fields. The first
                // flag-constructed instance therefore fills the tables for all other instances.
                InitializeName();
            }

            // Runs on every flag construction. SetPrefs fills moColor only and reads none of the
            // static tables.
            SetPrefs(vbForTheo, vbUseSystemColors, veVersion);
        }

        #endregion

        #region "Colors"

        /// <summary>
        /// Returns the localised label of a colour, or an empty string for None or any index above
        /// miN_COLOR.
        /// </summary>
        internal static string Name(nType veType, cUI vUI)
        {
            // Slot 0 is excluded along with None, because no Init call ever fills it.
            int i = (int)veType;
            if (i < 1 || i > miN_COLOR)
            {
                return "";
            }

            // The label code is resolved on every call, so the text always follows the cUI passed
            // in.
            return vUI.Res(mColorInfo[i].mName);
        }

        /// <summary>
        /// Returns the category of a colour, or None for an index outside 1 to miN_COLOR.
        /// </summary>
        internal static nCategory Category(nType veType)
        {
            int i = (int)veType;
            if (i < 1 || i > miN_COLOR)
            {
                return nCategory.None;
            }

            return mColorInfo[i].meCategory;
        }

        /// <summary>
        /// Returns false for an index outside 1 to miN_COLOR. Colours registered as not in use are
        /// still saved and loaded.
        /// </summary>
        internal static bool CurrentlyUsed(int viType)
        {
            int i = viType;
            if (i < 1 || i > miN_COLOR)
            {
                return false;
            }

            return mColorInfo[i].mbCurrentlyUsed;
        }

        /// <summary>
        /// Same lookup as Category(nType), for callers that hold a plain slot number.
        /// </summary>
        internal static nCategory Category(int viIndex)
        {
            if (viIndex < 1 || viIndex > miN_COLOR)
            {
                return nCategory.None;
            }

            return mColorInfo[viIndex].meCategory;
        }

        /// <summary>
        /// Only skins flagged V4To6 use the stored colour for every type. Other skins replace the
        /// listed types with fixed skin colours, whatever SetCol or Load stored for them.
        /// </summary>
        public Color Col(nType veType)
        {
            if (gM.Skin.V4To6)
            {
                // No bounds check here. None (-1) would throw IndexOutOfRangeException.
                return moColor[(int)veType];
            }

            // The 26 cases below are the full list of skin overrides. Several share one skin
            // colour; for example, cSkin.moBLACK_TEXT is returned for eight of them.
            switch (veType)
            {
                // The override also affects SetPrefs. Defaults derived through Col from an
                // overridden type, such as TocEntrySel from TocEntry, take the skin colour rather
                // than the stored one.
                case nType.FrameMenu:
                    return cSkin.moMENU_BACK;
                case nType.FrameMenuText:
                    return cSkin.moMENU_TEXT;
                // The whole list-row preview group is replaced here. The copies SetPrefs stores
                // for it from SystemWindow and SystemHighlight are therefore only returned on
                // V4To6 skins.
                case nType.PrintListRow:
                    return cSkin.moMEDIUM_GRAY_BACKGROUND;
                case nType.PrintListRowElem:
                    return cSkin.moCONTENT_BACK;
                case nType.PrintListRowElemText:
                    return cSkin.moBLACK_TEXT;
                case nType.PrintListRowSelElem:
                    return cSkin.moHIGHLIGHT_BACKGROUND;
                case nType.PrintListRowSelElemText:
                    return cSkin.moBLACK_TEXT;
                case nType.PrintListRowLine:
                    return cSkin.moBLACK_LINE;
                case nType.EditFrame:
                    return cSkin.moMEDIUM2_GRAY_BACKGROUND;
                case nType.EditFrameText:
                    return cSkin.moBLACK_TEXT;
                case nType.EditDesk:
                    return cSkin.moLIGHT_GRAY_BACKGROUND;
                case nType.EditDeskText:
                    return cSkin.moBLACK_TEXT;
                // TocFolderSel and TocFolderSelPart are not in this list, so the chapter selection
                // colours still come from storage on every skin.
                case nType.TocFolderHigh:
                    return cSkin.moTOC_FOLDER_BACK_HIGH;
                case nType.TocFolderLow:
                    return cSkin.moTOC_FOLDER_BACK_LOW;
                case nType.TocTableLines:
                    return cSkin.moCONTENT_BACK;
                case nType.TocMouseLine:
                    return cSkin.moPROGRESS_100;
                case nType.TocEntry:
                    return cSkin.moTOC_ENTRY_BACK;
                case nType.TocTextStat:
                    return cSkin.moBLACK_TEXT;
                case nType.TutCalendarHeader:
                    return cSkin.moLIGHT_GRAY_BACKGROUND;
                case nType.TutCalendarHeaderText:
                    return cSkin.moBLACK_TEXT;
                case nType.TutCalendarHeaderSel:
                    return cSkin.moMEDIUM2_GRAY_BACKGROUND;
                case nType.TutCalendarHeaderSelText:
                    return cSkin.moBLACK_TEXT;
                case nType.TutTextVocMarkCount:
                    return cSkin.moBLACK_TEXT;
                // TutUnitGreen shares moPROGRESS_100 with TocMouseLine, so on these skins both
                // show the same colour.
                case nType.TutUnitRed:
                    return cSkin.moHIGHLIGHT_BACKGROUND;
                case nType.TutUnitYellow:
                    return cSkin.moHIGHLIGHT_MEDIUM_BACKGROUND;
                case nType.TutUnitGreen:
                    return cSkin.moPROGRESS_100;
                default:
                    // Types not listed above fall back to the stored colour, as in the V4To6 case.
                    return moColor[(int)veType];
            }
        }

        /// <summary>
        /// Writes the stored colour without a bounds check. A type overridden in Col keeps this
        /// value in storage, but Col does not return it outside V4To6 skins.
        /// </summary>
        internal void SetCol(nType veType, Color voValue)
        {
            // Writes straight into moColor. SetPrefs makes every assignment through this method,
            // while LoadSetColor writes the array itself.
            moColor[(int)veType] = voValue;
        }

        /// <summary>
        /// Reads the stored colour directly, without the skin overrides applied by Col(nType). Out
        /// of range it returns Color.Empty instead of throwing.
        /// </summary>
        public Color Col(int viIndex)
        {
            // Checks the range, unlike Col(nType) and SetCol. new Color() is Color.Empty, whose
            // IsEmpty is true.
            if (viIndex < 1 || viIndex > miN_COLOR)
            {
                return new Color();
            }

            return moColor[viIndex];
        }

        /// <summary>
        /// Maps a style colour kind to its stored Sty* colour. The skin overrides do not apply
        /// here.
        /// </summary>
        internal Color ColSty(cSty.nColorType veStyColorType)
        {
            switch (veStyColorType)
            {
                // An absolute style colour carries its own value, so asking here is flagged as
                // unexpected and answered with black.
                case cSty.nColorType.Absolute:
                    gM.UnexpectedCase("");
                    return ClearColor();
                case cSty.nColorType.TextNormal:
                    return moColor[(int)nType.StyTextNormal];
                case cSty.nColorType.TextBold:
                    return moColor[(int)nType.StyTextBold];
                case cSty.nColorType.TextItalic:
                    return moColor[(int)nType.StyTextItalic];
                case cSty.nColorType.TextUnderline:
                    return moColor[(int)nType.StyTextUnderline];
                case cSty.nColorType.GrammarNormal:
                    return moColor[(int)nType.StyGrammarNormal];
                case cSty.nColorType.GrammarBold:
                    return moColor[(int)nType.StyGrammarBold];
                case cSty.nColorType.GrammarUnderline:
                    return moColor[(int)nType.StyGrammarUnderline];
                case cSty.nColorType.TextRed:
                    return moColor[(int)nType.StyTextRed];
                case cSty.nColorType.TextOrange:
                    return moColor[(int)nType.StyTextOrange];
                case cSty.nColorType.TextYellow:
                    return moColor[(int)nType.StyTextYellow];
                case cSty.nColorType.TextGreen:
                    return moColor[(int)nType.StyTextGreen];
                case cSty.nColorType.TextBlue:
                    return moColor[(int)nType.StyTextBlue];
                case cSty.nColorType.TextDarkRed:
                    return moColor[(int)nType.StyTextDarkRed];
                case cSty.nColorType.TextDarkOrange:
                    return moColor[(int)nType.StyTextDarkOrange];
                case cSty.nColorType.TextDarkYellow:
                    return moColor[(int)nType.StyTextDarkYellow];
                case cSty.nColorType.TextDarkGreen:
                    return moColor[(int)nType.StyTextDarkGreen];
                case cSty.nColorType.TextDarkBlue:
                    return moColor[(int)nType.StyTextDarkBlue];
                case cSty.nColorType.AddWrd:
                    return moColor[(int)nType.StyAddWrd];
                case cSty.nColorType.AddPhr:
                    return moColor[(int)nType.StyAddPhr];
                case cSty.nColorType.AddGap:
                    return moColor[(int)nType.StyAddGap];
                case cSty.nColorType.AddGiv:
                    return moColor[(int)nType.StyAddGiv];
                case cSty.nColorType.AddRig:
                    return moColor[(int)nType.StyAddRig];
                case cSty.nColorType.AddWro:
                    return moColor[(int)nType.StyAddWro];
                case cSty.nColorType.AddInf:
                    return moColor[(int)nType.StyAddInf];
                case cSty.nColorType.AddPuz:
                    return moColor[(int)nType.StyAddPuz];
                case cSty.nColorType.AddSep:
                    return moColor[(int)nType.StyAddSep];
                case cSty.nColorType.AddMed:
                    return moColor[(int)nType.StyAddMed];
                case cSty.nColorType.AddIpa:
                    return moColor[(int)nType.StyAddIpa];
                // Any nColorType value not listed above is reported and answered with black from
                // ClearColor, just like Absolute.
                default:
                    gM.UnexpectedCase("");
                    return ClearColor();
            }
        }

        /// <summary>
        /// Maps a base system colour to its button ("Cmd") counterpart. Any other type is flagged
        /// as unexpected and falls back to Col.
        /// </summary>
        public Color ColCmd(nType veType)
        {
            // Only four base types have a Cmd counterpart. The mapped results read moColor
            // directly, although none of the four Cmd types is overridden in Col anyway.
            switch (veType)
            {
                case nType.SystemHighlight:
                    return moColor[(int)nType.SystemHighlightCmd];
                case nType.SystemHighlightText:
                    return moColor[(int)nType.SystemHighlightTextCmd];
                case nType.SystemControl:
                    return moColor[(int)nType.SystemControlCmd];
                case nType.SystemControlText:
                    return moColor[(int)nType.SystemControlTextCmd];
                default:
                    gM.UnexpectedCase("");
                    // This fallback goes through Col(nType). An unexpected type that Col overrides
                    // therefore returns its skin colour rather than the stored one.
                    return Col(veType);
            }
        }

        /// <summary>
        /// Result grades run from 1 to 5. On V7 skins they are drawn from a progress gradient
        /// instead of the stored Result_n colours.
        /// </summary>
        internal Color ColResult(int viIndex)
        {
            if (gM.Skin.V7)
            {
                // The index is first clamped to 1..5, then mapped to (5 - i) / 4. Grade 1 gives
                // 1.0, grade 3 gives 0.5 and grade 5 gives 0.0, so out-of-range input never
                // reaches the gradient.
                return cSkin.ProgressColor((5 - gV.MinMaxInt(viIndex, 1, 5)) / 4.0);
            }
            else
            {
                switch (viIndex)
                {
                    case 1:
                        return moColor[(int)nType.Result_1];
                    case 2:
                        return moColor[(int)nType.Result_2];
                    case 3:
                        return moColor[(int)nType.Result_3];
                    case 4:
                        return moColor[(int)nType.Result_4];
                    case 5:
                        return moColor[(int)nType.Result_5];
                    default:
                        gM.UnexpectedCase("");
                        // Without the V7 skin there is no clamping. Any index outside 1..5 gives
                        // Color.Empty.
                        return default(Color);
                }
            }
        }

        /// <summary>
        /// Unlike the other index helpers, this one is zero-based: index 0 maps to ConnectLin_1 and
        /// index 7 to ConnectLin_8.
        /// </summary>
        internal Color ColConnectLin(int vjIndex)
        {
            // The returned colours may repeat. For two access types SetPrefs fills the eight slots
            // with only three colours, in the order 1,2,3,1,2,3,1,2.
            switch (vjIndex)
            {
                case 0:
                    return moColor[(int)nType.ConnectLin_1];
                case 1:
                    return moColor[(int)nType.ConnectLin_2];
                case 2:
                    return moColor[(int)nType.ConnectLin_3];
                case 3:
                    return moColor[(int)nType.ConnectLin_4];
                case 4:
                    return moColor[(int)nType.ConnectLin_5];
                case 5:
                    return moColor[(int)nType.ConnectLin_6];
                case 6:
                    return moColor[(int)nType.ConnectLin_7];
                case 7:
                    return moColor[(int)nType.ConnectLin_8];
                default:
                    gM.UnexpectedCase("");
                    return new Color();
            }
        }

        /// <summary>
        /// One-based, 1 to 3. Any other index is flagged and gives Color.Empty.
        /// </summary>
        internal Color ColInfoSierpinski(int viIndex)
        {
            // Neither skin overrides nor the V7 gradient apply here; the stored colour is returned
            // as it is.
            switch (viIndex)
            {
                case 1:
                    return moColor[(int)nType.InfoSierpinski_1];
                case 2:
                    return moColor[(int)nType.InfoSierpinski_2];
                case 3:
                    return moColor[(int)nType.InfoSierpinski_3];
                default:
                    gM.UnexpectedCase("");
                    return new Color();
            }
        }

        /// <summary>
        /// One-based, 1 to 3. Any other index is flagged and gives Color.Empty.
        /// </summary>
        internal Color ColInfoMenger(int viIndex)
        {
            switch (viIndex)
            {
                case 1:
                    return moColor[(int)nType.InfoMenger_1];
                case 2:
                    return moColor[(int)nType.InfoMenger_2];
                case 3:
                    return moColor[(int)nType.InfoMenger_3];
                default:
                    gM.UnexpectedCase("");
                    return new Color();
            }
        }

        /// <summary>
        /// Writes every slot of this instance in slot order, with labels in the language of vUI.
        /// The file is stamped with miREQ_VERSION and gM.nVersion.V6, whatever version the rest of
        /// the program uses.
        /// </summary>
        internal void Save(string vsPth, cUI vUI)
        {
            // Starts as null so the finally block has a value to pass on, even when the writer was
            // never created.
            cDataWriter OUT = null;
            try
            {
                gIO.CreateDiryForPth(vsPth);

                // The file is tagged with miREQ_VERSION. That value is at least 30016, so Load
                // expects the internal-name field in every record it reads back from this file.
                OUT = gM.Data.CreateDataWriter(vsPth, miREQ_VERSION, meDATA_FORMAT, gM.nVersion.V6);

                // The record count comes first. Load loops over the count it reads, not over
                // miN_COLOR, so files written with fewer or more colours still load.
                OUT.Write(miN_COLOR);

                // Slots 1 to miN_COLOR are written. Slot 0 holds no colour and has no metadata.
                for (int vjIndex = 1; vjIndex <= miN_COLOR; vjIndex++)
                {
                    // Reads moColor directly, so the stored values are saved rather than the skin
                    // colours Col would return for overridden types.
                    Color voCol = moColor[vjIndex];
                    // Needs the static table to be filled. A null entry makes the member access
                    // below throw, and the catch reports that failure.
                    cColorInfo col = mColorInfo[vjIndex];
                    // Each record holds the internal name, the localised display name, and then
                    // the colour. Load tries the names in that same order when it looks for the
                    // slot.
                    OUT.Write(col.msInternalName);
                    // The label depends on the UI language, so the same scheme saved under two
                    // languages gives files that differ in this field. Load only falls back to
                    // this field when the internal name has no match.
                    OUT.Write(vUI.Res(col.mName));
                    // A colour taken from SystemColors is stored by name, so it follows the user's
                    // system palette when read back. Any other colour is stored as RGB, and its
                    // alpha is not kept.
                    if (!(voCol.IsSystemColor))
                    {
                        // The red part is written as a string because it shares the string slot
                        // with the "SystemColors." form. Load reads that slot as a string and
                        // looks for the prefix. Only when the prefix is missing does it parse red
                        // from the string and read green and blue as two more ints.
                        OUT.Write(gV.DataStr((int)voCol.R));
                        OUT.Write((int)voCol.G);
                        OUT.Write((int)voCol.B);
                    }
                    else
                    {
                        // This gives, for example, "SystemColors.Control". Load strips the prefix
                        // and rebuilds the colour with Color.FromName.
                        OUT.Write(msSYSTEM_COLORS + voCol.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed write is reported but not rethrown. The finally block still closes the
                // writer, and the file may be left incomplete.
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
            }

            finally
            {
                cData.SecureClose(OUT);
            }
        }

        /// <summary>
        /// Reads the installation's colour file when the install info reports it as found. When the
        /// file is not found and vbSetPrefsIfNotFound is false, this instance's colours are left
        /// exactly as they were.
        /// </summary>
        internal void Load(gM.nVersion veVersion, cUI vUI, cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound)
        {
            // Looks up the colour file of the installation, not of a user.
            cFile Crit = vInstallInfo.File(cFile.nType.Colors, (cUser)null);
            // The file is read with the version stored in the install info. The defaults, used
            // when no file is found, are set with the version passed in by the caller.
            if (Crit.Found)
            {
                // The flag is passed on, but here the file was just reported found. The inner
                // overload therefore goes on to read it, unless its own existence check fails.
                Load(vInstallInfo.meVersion, vbSetPrefsIfNotFound, Crit.Pth, vUI);
            }
            else if (vbSetPrefsIfNotFound)
            {
                // Only reached when no file was found. The defaults then come from the overload
                // that picks its flags by publisher.
                SetPrefs(veVersion);
            }
        }

        /// <summary>
        /// Always returns -1. Callers cannot tell from the result whether the file was read.
        /// </summary>
        internal int Load(gM.nVersion veVersion, bool vbSetPrefsIfNotFound, string vsPth, cUI vUI)
        {
            int vjErRetTemp = -1;
            // The defaults are set before reading. Any colour the file does not contain, or whose
            // name no longer matches, keeps its default value rather than staying empty.
            SetPrefs(veVersion);
            // When vbSetPrefsIfNotFound is true, a missing file ends the load with the defaults in
            // place. When it is false, the reader is still created, and its failure is reported by
            // the catch below.
            if (vbSetPrefsIfNotFound == true)
            {
                // Returns before the label dictionary is built or any reader is opened, with the
                // defaults already in place.
                if (gIO.FileExists(vsPth) == false)
                {
                    return vjErRetTemp;
                }
            }

            // Built before reading so every record can be matched by its localised display name.
            // This requires the current UI language to give each colour a distinct name, because
            // Add throws on duplicates.
            Dictionary<string, int> dicColIndexOfUIName = CreateDictionaryForColIndexOfUIName(vUI);

            cDataReader IN = null;
            try
            {
                // Opened with the caller's version and the shared format. A failure here lands in
                // the catch, which reports it, and the defaults set above stay.
                IN = gM.Data.CreateDataReader(vsPth, veVersion, meDATA_FORMAT);

                // On a version error the method returns before reading any record. The finally
                // block still closes the reader, and the defaults set above stay in place.
                if (IN.VersionError(true, vUI))
                {
                    return vjErRetTemp;
                }

                {
                    // Loops over the count stored in the file. A newer file with extra colours, or
                    // an older one with fewer, still reads record by record.
                    int vjColor = IN.ReadInt32();
                    // A stored count of 0 or less skips the loop entirely and leaves every slot at
                    // its default.
                    for (int vjIndex = 1; vjIndex <= vjColor; vjIndex++)
                    {
                        // Stays empty for files older than 30016, so matching falls back to the
                        // display names.
                        string vsInternalColName; //just for new Versions (new format)
                        // Records from files older than 30016 have no internal-name field. Reading
                        // one here would shift every later field by one string.
                        if (IN.FileVersion >= 30016)
                        {
                            vsInternalColName = IN.ReadString();
                        }
                        else
                        {
                            vsInternalColName = "";
                        }

                        // Display name in the language that was active when the file was saved. It
                        // is matched against the current language first, then against the legacy
                        // labels.
                        string vsColName = IN.ReadString();
                        // Holds either the prefixed system-colour name or the red component as
                        // text, depending on which form Save wrote for this record.
                        string vsColDat = IN.ReadString();
                        // An ordinal search, so the result does not depend on the culture. Any
                        // occurrence of the prefix counts, not just one at the start of the
                        // string.
                        int vjPos = vsColDat.IndexOf(msSYSTEM_COLORS, StringComparison.Ordinal);
                        Color voCol = new Color();
                        // IndexOf gives -1 when the prefix is absent. Otherwise vjPos is moved
                        // past the 13 prefix characters to the start of the colour name.
                        if (vjPos >= 0)
                        {
                            vjPos += msSYSTEM_COLORS.Length;
                            // For "SystemColors.Control" the rest is "Control", and Color.FromName
                            // returns the system colour of that name with IsSystemColor true. A
                            // later Save therefore writes it by name again. An unknown name gives
                            // a colour whose ARGB parts are all 0.
                            voCol = Color.FromName(vsColDat.Substring(vjPos).Trim());
                        }
                        else
                        {
                            // A string without the prefix holds red in text form. Two int fields
                            // for green and blue follow it in the stream and must be read here to
                            // stay aligned with the next record.
                            int vjR = gV.DataInt(vsColDat, 0);
                            int vjG = IN.ReadInt32();
                            int vjB = IN.ReadInt32();
                            // Color.FromArgb throws if a component lies outside 0 to 255. The
                            // catch below then ends the whole load, and colours read before the
                            // bad record stay set.
                            voCol = Color.FromArgb(vjR, vjG, vjB);
                        }

                        // Each record is placed as soon as it is read. A later record that matches
                        // the same slot overwrites an earlier one.
                        LoadSetColor(vsInternalName: vsInternalColName, vsColName: vsColName, voColor: voCol,
                            vdicColIndexOfUIName: dicColIndexOfUIName);
                    }
                }
                // Files older than 30016 have no GapCurRtf entry, so its default is replaced by
                // the loaded GapCur. This keeps the input-field background in line with the user's
                // current-gap colour.
                if (IN.FileVersion < 30016)
                {
                    // Col, not moColor, is read here. For skins other than V4To6 this still
                    // returns the stored GapCur, because GapCur has no skin override in Col.
                    SetCol(veType: nType.GapCurRtf, voValue: Col(veType: nType.GapCur));
                }
            }
            catch (Exception ex)
            {
                // Errors are reported, not rethrown. Colours set before the failing record stay,
                // and all others keep the defaults set above.
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
            }

            finally
            {
                cData.SecureClose(IN);
            }

            return vjErRetTemp;
        }

        /// <summary>
        /// Maps each localised display name to its index for the current UI language. It is rebuilt
        /// on every load because the language can differ between runs.
        /// </summary>
        private Dictionary<string, int> CreateDictionaryForColIndexOfUIName(cUI vUI)
        {
            // Built from mColorInfo for all 299 slots, so it needs the static tables to be filled.
            Dictionary<string, int> vdicColIndexOfUIName = new Dictionary<string, int>();
            for (int vjIndex = 1; vjIndex <= miN_COLOR; vjIndex++)
            {
                cColorInfo cf = mColorInfo[vjIndex];
                vdicColIndexOfUIName.Add(vUI.Res(cf.mName), vjIndex);
            }

            return vdicColIndexOfUIName;
        }

        /// <summary>
        /// viCategory must lie between 1 and miN_CATEGORY. Slot 0 of the category table is never
        /// filled by Init.
        /// </summary>
        public static string CategoryName(int viCategory, cUI vUI)
        {
            // Slot 0 is null, so viCategory 0 throws NullReferenceException on the next line. A
            // value of -1, or of 30 and above, throws IndexOutOfRangeException here.
            cColorCategoryInfo ccf = mCategoryInfo[viCategory];
            return vUI.Res(ccf.mName);
        }

        /// <summary>
        /// Tries the stable internal name first, then the display name in the current language,
        /// then the legacy German names. A record that matches none of these is dropped.
        /// </summary>
        private void LoadSetColor(string vsInternalName, string vsColName, Color voColor,
            Dictionary<string, int> vdicColIndexOfUIName)
        {
            // Zero means "not found". TryGetValue sets the out value to 0 on a miss, and index 0
            // is never a colour slot, because nType starts at 1.
            int viIndex = 0;
            // Files older than 30016 pass an empty internal name, so they go straight to the name
            // lookups below.
            if (gV.StrHasContent(vsInternalName))
            {
                // If the key is absent, TryGetValue leaves viIndex at 0 and the label lookups run
                // next. For example, the key "FrameFileDir" gives 21, the FrameFileToc slot.
                mdicColIndexOfInternalName.TryGetValue(vsInternalName, out viIndex);
            }

            if (viIndex == 0)
            {
                // A match here needs the record's label to equal the current language's label
                // exactly. Records from a file saved under another language fall through to the
                // legacy table.
                vdicColIndexOfUIName.TryGetValue(vsColName, out viIndex);
            }

            if (viIndex == 0)
            {
                // The legacy table maps lower-case German labels of older files. Several labels
                // may point to the same colour.
                mdicColIndexOfOldName.TryGetValue(vsColName, out viIndex);
            }

            if (viIndex > 0)
            {
                // Writes moColor directly, bypassing SetCol. Slot 0 is never written, because the
                // guard requires an index above 0.
                moColor[viIndex] = voColor;
            }
        }

        #endregion

        #region "diverse Routinen zur Vereinfachung"

        /// <summary>
        /// Same RGB as the SystemHighlight default in SetPrefs, but fixed: it does not follow a
        /// loaded scheme. Each read builds a new Color.
        /// </summary>
        public static Color SplashScreenBackColor =>
            Color.FromArgb(252, 243, 183);

        /// <summary>
        /// Same RGB as the TitleText default in SetPrefs, independent of any loaded scheme.
        /// </summary>
        public static Color SplashScreenTitle => Color.FromArgb(34, 151, 200);

        #endregion

        #region "Setzen der Farben"

        /// <summary>
        /// Picks the default flags by publisher. System colours are never selected on this path,
        /// and for an unknown publisher no colour is set at all.
        /// </summary>
        internal void SetPrefs(gM.nVersion veVersion)
        {
            // Reads the same publisher value as InitializeName. Two publisher values get vbForTheo
            // true and one gets false, and every case passes vbUseSystemColors false.
            switch (gM.mAccess.Publisher)
            {
                case gM.nPublisher.LKG:
                    SetPrefs(vbForTheo: false, vbUseSystemColors: false, veVersion: veVersion);
                    break;
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    SetPrefs(vbForTheo: true, vbUseSystemColors: false, veVersion: veVersion);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
        }

        /// <summary>
        /// Compares only red, green and blue. It ignores alpha and whether a colour is a named
        /// system colour, which Color.Equals and == both take into account.
        /// </summary>
        internal static bool RGBIsEqual(Color vo1, Color vo2)
        {
            // For example, FromArgb(128, 10, 20, 30) and FromArgb(10, 20, 30) count as equal here,
            // while Color.Equals returns false for them because their alpha differs.
            return (vo1.R == vo2.R && vo1.G == vo2.G && vo1.B == vo2.B);
        }

        /// <summary>
        /// Maps colours taken from SystemColors to the scheme's own system-colour slots. vbForCmd
        /// chooses the button ("Cmd") variants.
        /// </summary>
        public Color NewColor(Color voOldCol, bool vbForCmd)
        {
            try
            {
                if (vbForCmd)
                {
                    // Color.Equals also compares the known-colour identity. Only a real
                    // SystemColors value matches here, not a plain colour that happens to have the
                    // same RGB.
                    if (voOldCol.Equals(SystemColors.Highlight))
                    {
                        // Col has no override for any System* type, so the mapped results in both
                        // branches are the stored scheme values on every skin.
                        return Col(nType.SystemHighlightCmd);
                    }

                    if (voOldCol.Equals(SystemColors.HighlightText))
                    {
                        return Col(nType.SystemHighlightTextCmd);
                    }

                    if (voOldCol.Equals(SystemColors.Control))
                    {
                        return Col(nType.SystemControlCmd);
                    }

                    if (voOldCol.Equals(SystemColors.ControlText))
                    {
                        return Col(nType.SystemControlTextCmd);
                    }

                    // Colours that are not mapped pass through unchanged.
                    return voOldCol;
                }
                else
                {
                    // The non-Cmd branch maps eight SystemColors values. ControlDark and
                    // ControlDarkDark are mapped only here and never in the Cmd branch.
                    if (voOldCol.Equals(SystemColors.Window))
                    {
                        return Col(nType.SystemWindow);
                    }

                    if (voOldCol.Equals(SystemColors.WindowText))
                    {
                        return Col(nType.SystemWindowText);
                    }

                    if (voOldCol.Equals(SystemColors.Highlight))
                    {
                        return Col(nType.SystemHighlight);
                    }

                    if (voOldCol.Equals(SystemColors.HighlightText))
                    {
                        return Col(nType.SystemHighlightText);
                    }

                    if (voOldCol.Equals(SystemColors.Control))
                    {
                        return Col(nType.SystemControl);
                    }

                    if (voOldCol.Equals(SystemColors.ControlDark))
                    {
                        return Col(nType.SystemControlDark);
                    }

                    if (voOldCol.Equals(SystemColors.ControlDarkDark))
                    {
                        return Col(nType.SystemControlDarkDark);
                    }

                    if (voOldCol.Equals(SystemColors.ControlText))
                    {
                        return Col(nType.SystemControlText);
                    }

                    return voOldCol;
                }
            }
            catch
            {
                // Any failure returns the input colour, so callers always receive a usable colour.
                return voOldCol;
            }
        }

        /// <summary>
        /// Linear blend of RGB that ignores alpha. Values of 0 or less return the first colour and
        /// values of 1 or more return the second. Convert.ToInt32 rounds halves to even. For
        /// example, (250,220,44) to (255,255,255) at 0.5 gives (252,238,150).
        /// </summary>
        public static Color ColTransition(Color voCol1, Color voCol2, float vfTrans)
        {
            // A factor of exactly 0 returns the first colour unchanged, keeping its alpha and any
            // system-colour identity. A factor strictly between 0 and 1 always gives a plain
            // opaque colour from FromArgb. A NaN factor passes both checks, and Convert.ToInt32
            // then throws OverflowException.
            if (vfTrans <= 0.0f)
            {
                return voCol1;
            }

            if (vfTrans >= 1.0f)
            {
                return voCol2;
            }

            // The cast to double keeps the difference signed when the second component is smaller
            // than the first.
            int vjR = Convert.ToInt32(voCol1.R + vfTrans * ((double)voCol2.R - voCol1.R));
            int vjG = Convert.ToInt32(voCol1.G + vfTrans * ((double)voCol2.G - voCol1.G));
            int vjB = Convert.ToInt32(voCol1.B + vfTrans * ((double)voCol2.B - voCol1.B));
            // Each blended component lies between the two input components, so FromArgb never
            // receives a value outside 0 to 255 here.
            return Color.FromArgb(vjR, vjG, vjB);
        }

        /// <summary>
        /// Same blend as the float overload. The byte differences are promoted to int, so negative
        /// steps work without a cast.
        /// </summary>
        public static Color ColTransition(Color voCol1, Color voCol2, double vdTrans)
        {
            // The same end checks as the float overload. NaN again passes both checks and makes
            // Convert.ToInt32 throw.
            if (vdTrans <= 0.0)
            {
                return voCol1;
            }

            if (vdTrans >= 1.0)
            {
                return voCol2;
            }

            // For example, a 0.5 blend from (0,0,0) to (255,255,255) gives 127.5 in each part,
            // which rounds to the even neighbour 128.
            int vjR = Convert.ToInt32(voCol1.R + vdTrans * (voCol2.R - voCol1.R));
            int vjG = Convert.ToInt32(voCol1.G + vdTrans * (voCol2.G - voCol1.G));
            int vjB = Convert.ToInt32(voCol1.B + vdTrans * (voCol2.B - voCol1.B));
            return Color.FromArgb(vjR, vjG, vjB);
        }

        /// <summary>
        /// Used as the neutral fallback colour for a style colour kind that cannot be handled.
        /// </summary>
        internal static Color ClearColor()
        {
            return Color.Black;
        }

        internal static Color PrintColorBlack()
        {
            return Color.Black;
        }

        internal static Color PrintColorWhite()
        {
            return Color.White;
        }

        /// <summary>
        /// Returns the shared pen from Pens, not a new one, so callers should neither dispose nor
        /// change it.
        /// </summary>
        internal static Pen PrintPenBlack()
        {
            return Pens.Black;
        }

        public bool FrameSymbolColorsChanged_UNUSED
        {
            get
            {
                if (Col(nType.FrameSymbolBlue) != moFRAME_SYMBOL_BLUE)
                {
                    return true;
                }

                if (Col(nType.FrameSymbolYellow) != moFRAME_SYMBOL_YELLOW)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Sets every colour to its default. The order matters: base colours first, then the
        /// system-colour overrides, then the new control design, which wins for the System* entries
        /// it sets. Derived colours copy a value at the moment they are set, so they are not
        /// updated by later overrides.
        /// </summary>
        internal void SetPrefs(bool vbForTheo, bool vbUseSystemColors, gM.nVersion veVersion)
        {
            //setzt alle Farben auf die Anfangswerte

            if (gV.Confirm(false))
            {
                // In confirm mode every colour is cleared first, so the check at the end can spot
                // any colour that no default sets.
                for (int vjColParamIndex = 1; vjColParamIndex <= miN_COLOR; vjColParamIndex++)
                {
                    moColor[vjColParamIndex] = new Color();
                }
            }

            // FrameMenu and FrameMenuText are stored here, but Col returns skin colours for them
            // unless the skin is flagged V4To6.
            SetCol(nType.FrameMenu, Color.FromArgb(177, 228, 255));
            // SystemColors.MenuText keeps its system identity. Save writes it by name, and it
            // follows the user's palette when loaded.
            SetCol(nType.FrameMenuText, SystemColors.MenuText);
            SetCol(nType.FrameMenuLine, Color.FromArgb(249, 211, 36));
            // Defaults derived through Col must come after their source colour, or they copy the
            // colour still in storage.
            SetCol(nType.FrameMenuTitle, Col(nType.FrameMenuLine));
            SetCol(nType.FrameFileToc, Color.FromArgb(5, 168, 227));
            SetCol(nType.FrameTask, Color.FromArgb(176, 231, 255));
            SetCol(nType.FrameTaskGroupText, Color.FromArgb(6, 120, 191));
            SetCol(nType.FrameTaskTextNorm, Color.FromArgb(0, 0, 0));
            SetCol(nType.FrameTaskTextMove, Color.FromArgb(21, 145, 196));
            SetCol(nType.FrameTaskTextSel, Color.FromArgb(0, 0, 0));
            SetCol(nType.FrameTaskTextInactive, Color.FromArgb(128, 128, 128));
            SetCol(nType.FrameStatus, Color.FromArgb(228, 228, 228));

            #region "cColors - nach dem Einfügen von Vorgabefarben bitte die Eigenschaft muOwnerFormCollectionFromPicture überprüfen"

            SetCol(nType.LearnCardNormalTop, Color.FromArgb(242, 246, 248));
            SetCol(nType.LearnCardNormalSide, Color.FromArgb(130, 166, 195));
            SetCol(nType.LearnCardNormalFront, Color.FromArgb(84, 104, 142));

            SetCol(nType.LearnCardMarkTop, Color.FromArgb(204, 43, 6));
            SetCol(nType.LearnCardMarkSide, Color.FromArgb(120, 36, 17));
            SetCol(nType.LearnCardMarkFront, Color.FromArgb(77, 27, 15));

            SetCol(nType.LearnBaseTop_0, Color.FromArgb(84, 108, 153));
            SetCol(nType.LearnBaseTop_1, Color.FromArgb(95, 140, 220));
            SetCol(nType.LearnBaseTop_2, Color.FromArgb(80, 107, 156));

            SetCol(nType.LearnBaseSide_0, Color.FromArgb(60, 73, 97));
            SetCol(nType.LearnBaseSide_1, Color.FromArgb(60, 73, 97));
            SetCol(nType.LearnBaseSide_2, Color.FromArgb(60, 73, 97));

            SetCol(nType.LearnBaseFront_0, Color.FromArgb(30, 42, 65));
            SetCol(nType.LearnBaseFront_1, Color.FromArgb(30, 42, 65));
            SetCol(nType.LearnBaseFront_2, Color.FromArgb(30, 42, 65));

            SetCol(nType.LearnBaseLight, Color.FromArgb(80, 107, 156));

            SetCol(nType.LearnTextVocCount, Color.FromArgb(0, 0, 0));
            // Copies LearnCardMarkSide, which was set just above, so the marked-count text starts
            // as (120,36,17).
            SetCol(nType.LearnTextVocMarkCount, Col(nType.LearnCardMarkSide));


            SetCol(nType.LearnTextBelowBase, Color.FromArgb(0, 0, 0));
            SetCol(nType.LearnTextBelowBaseSelected, Color.FromArgb(33, 148, 196));
            SetCol(nType.LearnTextOnBase, Color.FromArgb(255, 255, 255));
            SetCol(nType.LearnTextOnBaseSelected, Color.FromArgb(255, 176, 0));

            // Copies LearnTextVocCount, set a few lines above, so the allowed-move arrow starts
            // black.
            SetCol(nType.LearnArrow, Col(nType.LearnTextVocCount));
            SetCol(nType.LearnWrongArrow, Color.FromArgb(255, 0, 0));

            SetCol(nType.TutCardNormalTop, Color.FromArgb(242, 246, 248));
            SetCol(nType.TutCardNormalSide, Color.FromArgb(130, 166, 195));
            SetCol(nType.TutCardNormalFront, Color.FromArgb(84, 104, 142));

            SetCol(nType.TutCardMarkTop, Color.FromArgb(91, 124, 186));
            SetCol(nType.TutCardMarkSide, Color.FromArgb(60, 73, 97));
            SetCol(nType.TutCardMarkFront, Color.FromArgb(30, 42, 65));

            SetCol(nType.TutBaseTop_0, Color.FromArgb(242, 150, 130));
            SetCol(nType.TutBaseTop_1, Color.FromArgb(242, 150, 130));
            SetCol(nType.TutBaseTop_2, Color.FromArgb(242, 150, 130));

            SetCol(nType.TutBaseSide_0, Color.FromArgb(234, 132, 111));
            SetCol(nType.TutBaseSide_1, Color.FromArgb(234, 132, 111));
            SetCol(nType.TutBaseSide_2, Color.FromArgb(234, 132, 111));

            SetCol(nType.TutBaseFront_0, Color.FromArgb(220, 118, 97));
            SetCol(nType.TutBaseFront_1, Color.FromArgb(220, 118, 97));
            SetCol(nType.TutBaseFront_2, Color.FromArgb(220, 118, 97));

            SetCol(nType.TutBaseLight, Color.FromArgb(242, 150, 130));

            SetCol(nType.TutTextBelowBase, Color.FromArgb(0, 0, 0));
            SetCol(nType.TutTextBelowBaseSelected, Color.FromArgb(33, 148, 196));
            SetCol(nType.TutTextOnBase, Color.FromArgb(255, 255, 255));
            SetCol(nType.TutTextOnBaseSelected, Color.FromArgb(255, 176, 0));

            SetCol(nType.TutTextVocCount, Color.FromArgb(0, 0, 0));
            // Stores a copy of TutCardMarkSide, (60,73,97). Col replaces this type with the skin's
            // black text unless the skin is flagged V4To6.
            SetCol(nType.TutTextVocMarkCount, Col(nType.TutCardMarkSide));

            SetCol(nType.TutArrow, Col(nType.TutTextVocCount));
            SetCol(nType.TutWrongArrow, Color.FromArgb(255, 0, 0));

            SetCol(nType.StyTextNormal, Color.FromArgb(0, 0, 0));
            // Bold, italic and underline text start as black copies of StyTextNormal.
            SetCol(nType.StyTextBold, Col(nType.StyTextNormal));
            SetCol(nType.StyTextItalic, Col(nType.StyTextNormal));
            SetCol(nType.StyTextUnderline, Col(nType.StyTextNormal));

            SetCol(nType.StyGrammarNormal, Color.FromArgb(0, 87, 128));
            // Grammar bold and underline copy StyGrammarNormal, (0,87,128).
            SetCol(nType.StyGrammarBold, Col(nType.StyGrammarNormal));
            SetCol(nType.StyGrammarUnderline, Col(nType.StyGrammarNormal));

            SetCol(nType.StyTextRed, Color.FromArgb(225, 40, 0));
            SetCol(nType.StyTextOrange, Color.FromArgb(225, 128, 0));
            SetCol(nType.StyTextYellow, Color.FromArgb(225, 214, 0));
            SetCol(nType.StyTextGreen, Color.FromArgb(40, 170, 0));
            SetCol(nType.StyTextBlue, Color.FromArgb(12, 145, 200));
            SetCol(nType.StyTextDarkRed, Color.FromArgb(153, 28, 0));
            SetCol(nType.StyTextDarkOrange, Color.FromArgb(179, 101, 0));
            SetCol(nType.StyTextDarkYellow, Color.FromArgb(179, 170, 0));
            SetCol(nType.StyTextDarkGreen, Color.FromArgb(26, 112, 0));
            SetCol(nType.StyTextDarkBlue, Color.FromArgb(0, 77, 112));

            // The text-kind colours reuse the plain text colours set just above. Phrase and
            // learning-aid text take StyTextBlue, wrong text takes StyTextRed, and phonetic text
            // takes StyTextDarkBlue. Only StyAddRig gets its own value.
            SetCol(nType.StyAddWrd, Col(nType.StyTextNormal));
            SetCol(nType.StyAddPhr, Col(nType.StyTextBlue));
            SetCol(nType.StyAddGap, Col(nType.StyTextNormal));
            SetCol(nType.StyAddGiv, Col(nType.StyTextNormal));
            SetCol(nType.StyAddRig, Color.FromArgb(105, 175, 70));
            SetCol(nType.StyAddWro, Col(nType.StyTextRed));
            SetCol(nType.StyAddInf, Col(nType.StyTextBlue));
            SetCol(nType.StyAddPuz, Col(nType.StyTextNormal));
            SetCol(nType.StyAddSep, Col(nType.StyTextNormal));
            SetCol(nType.StyAddMed, Col(nType.StyTextNormal));
            SetCol(nType.StyAddIpa, Col(nType.StyTextDarkBlue));

            // Result_1 to Result_5 must be set before the Result*, HapiRate* and CrossFieldTextMis
            // defaults further down, because those copy them.
            SetCol(nType.Result_1, Color.FromArgb(192, 222, 255));
            SetCol(nType.Result_2, Color.FromArgb(173, 236, 120));
            SetCol(nType.Result_3, Color.FromArgb(250, 206, 120));
            SetCol(nType.Result_4, Color.FromArgb(255, 240, 155));
            SetCol(nType.Result_5, Color.FromArgb(250, 180, 166));

            SetCol(nType.FileTocTextOnImages, Color.FromArgb(0, 0, 0));
            SetCol(nType.FileTocTextSelOnImages, Color.FromArgb(0, 129, 223));

            #endregion

            // FramePicFile is later copied into FileToc and used as the first colour of the
            // FileTocSel blend. MemoCard1 and PrintListRowSelElem use the same RGB as literals.
            SetCol(nType.FramePicFile, Color.FromArgb(250, 220, 44));
            SetCol(nType.FramePicTrain, Color.FromArgb(181, 219, 234));
            SetCol(nType.FramePicSymbol, Color.FromArgb(33, 148, 196));
            SetCol(nType.FrameTextNorm, Color.FromArgb(0, 0, 0));
            SetCol(nType.FrameTextMove, Color.FromArgb(21, 145, 196));
            SetCol(nType.FrameTextSel, Color.FromArgb(4, 121, 182));
            SetCol(nType.FrameTextInactive, Color.FromArgb(128, 128, 128));
            SetCol(nType.FrameSymbolNorm, Color.FromArgb(177, 213, 204));
            SetCol(nType.FrameSymbolMove, Color.FromArgb(232, 237, 208));
            SetCol(nType.FrameSymbolDown, Color.FromArgb(80, 171, 196));
            SetCol(nType.FrameSymbolSel, Color.FromArgb(232, 237, 208));
            SetCol(nType.FrameSymbolInactive, Color.FromArgb(105, 180, 200));
            SetCol(veType: nType.FrameSymbolBlue, voValue: moFRAME_SYMBOL_BLUE);
            SetCol(veType: nType.FrameSymbolYellow, voValue: moFRAME_SYMBOL_YELLOW);

            SetCol(nType.FrameDot, Color.FromArgb(33, 148, 196));
            // FrameLine copies FrameDot, (33,148,196).
            SetCol(nType.FrameLine, Col(nType.FrameDot));

            SetCol(nType.TitleText, Color.FromArgb(34, 151, 200));
            SetCol(nType.TitleShadow, Color.FromArgb(204, 192, 118));

            // Many later entries, such as the Wav, Cross, Memo and TutCalendar colours, copy these
            // System* defaults. They do so before system-colour mode or the new control design can
            // change them.
            SetCol(nType.SystemControl, Color.FromArgb(255, 255, 255));
            SetCol(nType.SystemControlText, Color.FromArgb(0, 0, 0));
            SetCol(nType.SystemControlCmd, Color.FromArgb(245, 225, 103));
            SetCol(nType.SystemControlTextCmd, Color.FromArgb(0, 0, 0));
            SetCol(nType.SystemControlCmdHighlight, Color.FromArgb(219, 187, 10));
            // Even without system-colour mode, both shadow colours are SystemColors values, so
            // Save writes them by name.
            SetCol(nType.SystemControlDark, SystemColors.ControlDark);
            SetCol(nType.SystemControlDarkDark, SystemColors.ControlDarkDark);

            // SystemHighlight (252,243,183) feeds the training backgrounds, TutCalendarHeader and
            // PrintListRowElem copies set below.
            SetCol(nType.SystemHighlight, Color.FromArgb(252, 243, 183));
            SetCol(nType.SystemHighlightText, Color.FromArgb(0, 0, 0));
            SetCol(nType.SystemHighlightCmd, Color.FromArgb(253, 251, 233));
            SetCol(nType.SystemHighlightTextCmd, Color.FromArgb(0, 0, 0));

            SetCol(nType.SystemWindow, Color.FromArgb(255, 255, 255));
            SetCol(nType.SystemWindowText, Color.FromArgb(0, 0, 0));

            SetCol(nType.Warning, Color.FromArgb(192, 0, 0));
            SetCol(nType.WarningText, Color.FromArgb(255, 255, 255));

            SetCol(nType.Toc, Color.FromArgb(255, 255, 255));
            // TocFolderHigh, TocFolderLow, TocTableLines, TocMouseLine and TocEntry are stored
            // here, but Col replaces them on skins not flagged V4To6.
            SetCol(nType.TocFolderHigh, Color.FromArgb(224, 224, 224));
            SetCol(nType.TocFolderLow, Color.FromArgb(244, 244, 244));
            SetCol(nType.TocFolderSel, Color.FromArgb(140, 220, 255));
            SetCol(nType.TocFolderSelPart, Color.FromArgb(210, 242, 255));
            SetCol(nType.TocText, Color.FromArgb(0, 0, 0));
            // Both text colours copy TocText. System-colour mode later sets TocTextSel to
            // HighlightText and TocTextStat to WindowText.
            SetCol(nType.TocTextSel, Col(nType.TocText));
            SetCol(nType.TocTextStat, Col(nType.TocText));
            SetCol(nType.TocTableLines, Color.FromArgb(216, 216, 216));
            SetCol(nType.TocMouseLine, Color.FromArgb(115, 200, 138));
            SetCol(nType.TocEntry, Color.FromArgb(255, 255, 255));
            // TocFolderSel blended 30% toward TocEntry. Col applies the skin override of TocEntry
            // here, so on skins other than V4To6 the blend uses the skin's entry colour.
            SetCol(nType.TocEntrySel, ColTransition(Col(nType.TocFolderSel), Col(nType.TocEntry), 0.3f));
            // Copies SystemWindowText, which is black at this point.
            SetCol(nType.ResultSkal, Col(nType.SystemWindowText));

            // FileToc copies FramePicFile, (250,220,44), which is also the first colour of the
            // blend below.
            SetCol(nType.FileToc, Col(nType.FramePicFile));
            // Half-way between (250,220,44) and (255,255,255), which gives (252,238,150) with
            // half-to-even rounding.
            SetCol(nType.FileTocSel, ColTransition(Col(nType.FileToc), Col(nType.SystemControl), 0.5f));
            SetCol(nType.FileTocText, Color.FromArgb(0, 0, 0));
            SetCol(nType.FileTocTextSel, Col(nType.FileTocText));
            SetCol(nType.FileTocMouseLine, Col(nType.FrameTextNorm));

            SetCol(nType.TableCell, Color.FromArgb(134, 205, 234));
            SetCol(nType.TableCellFix, Color.FromArgb(114, 188, 219));
            SetCol(nType.GapInactive, Color.FromArgb(134, 205, 234));
            SetCol(nType.GapActive, Color.FromArgb(250, 246, 215));
            SetCol(nType.GapCur, Color.FromArgb(251, 223, 45));
            // Load copies GapCur into GapCurRtf again for files older than 30016, which have no
            // entry of their own for it.
            SetCol(nType.GapCurRtf, Col(nType.GapCur));

            SetCol(nType.TextMark, Col(nType.GapActive));
            SetCol(nType.TextMarkMedia, Col(nType.GapCur));
            // Half-way from GapCur (251,223,45) to GapInactive (134,205,234). The parts 192.5, 214
            // and 139.5 round half to even, giving (192,214,140).
            SetCol(nType.TextMarkMediaGap, ColTransition(Col(nType.GapCur), Col(nType.GapInactive), 0.5f));
            SetCol(nType.TextWrong, Color.FromArgb(230, 57, 11));
            SetCol(nType.PicCanvas, Color.White);
            SetCol(nType.PicBorder, Color.Black);

            // Copied before any system-colour or new-design override of SystemHighlight. In
            // system-colour mode these are set again below, but the new design does not update
            // them.
            SetCol(nType.TrainTextQU, Col(nType.SystemHighlight));
            SetCol(nType.TrainTextAN, Col(nType.SystemHighlight));
            // Copies GapActive (250,246,215), not SystemHighlight like its neighbours.
            SetCol(nType.TrainRtfInput, Col(nType.GapActive));
            SetCol(nType.TrainTextMC, Col(nType.SystemHighlight));
            SetCol(nType.TrainPicSys, Col(nType.SystemHighlight));
            SetCol(nType.TrainStat, Col(nType.SystemHighlight));
            SetCol(nType.TrainStatLine, Color.FromArgb(33, 148, 196));
            SetCol(nType.TrainStatTimeOutText, Color.FromArgb(225, 40, 0));

            // ResultBad takes Result_5. Result_4 has no Result* counterpart; only HapiRate_4
            // copies it.
            SetCol(nType.ResultPerfect, Col(nType.Result_1));
            SetCol(nType.ResultGood, Col(nType.Result_2));
            SetCol(nType.ResultMedium, Col(nType.Result_3));
            SetCol(nType.ResultBad, Col(nType.Result_5));
            SetCol(nType.ResultBorderRight, Color.FromArgb(111, 208, 30));
            SetCol(nType.ResultBorderWrong, Color.FromArgb(244, 102, 72));
            SetCol(nType.TrainStatActionRight, Color.FromArgb(0, 192, 0));
            SetCol(nType.TrainStatActionWrong, Color.FromArgb(192, 0, 0));

            SetCol(nType.Hapi, Color.FromArgb(255, 255, 255));
            SetCol(nType.HapiGraph, Color.FromArgb(0, 0, 0));
            SetCol(nType.HapiText, Color.FromArgb(0, 0, 0));
            SetCol(nType.HapiTextErr, Color.FromArgb(192, 0, 0));
            // The five speech-rating colours copy Result_1 to Result_5 one to one.
            SetCol(nType.HapiRate_1, Col(nType.Result_1));
            SetCol(nType.HapiRate_2, Col(nType.Result_2));
            SetCol(nType.HapiRate_3, Col(nType.Result_3));
            SetCol(nType.HapiRate_4, Col(nType.Result_4));
            SetCol(nType.HapiRate_5, Col(nType.Result_5));

            // The Wav colours copy SystemWindow and SystemWindowText. WavCurveInvert takes the
            // window colour here, while system-colour mode later gives it WindowText.
            SetCol(nType.WavDesk, Col(nType.SystemWindow));
            SetCol(nType.WavCurve, Col(nType.SystemWindowText));
            SetCol(nType.WavCurveInvert, Col(nType.SystemWindow));
            SetCol(nType.WavText, Col(nType.SystemWindowText));
            SetCol(nType.WavPeakDesk, Col(nType.SystemWindow));
            SetCol(nType.WavPeakCurve, Col(nType.SystemWindowText));
            SetCol(nType.WavPeakMinMax, Color.FromArgb(225, 40, 0));
            SetCol(nType.WavPeakSkal, Color.FromArgb(0, 0, 255));

            // Full_VerbTables and Full_SchoolGrammars use three shades of blue, repeated across
            // the eight line colours. All other access types get eight distinct colours.
            switch (gM.mAccess.Type)
            {
                case cAccess.nType.Full_VerbTables:
                case cAccess.nType.Full_SchoolGrammars:
                    SetCol(nType.ConnectLin_1, Color.FromArgb(0, 105, 220));
                    SetCol(nType.ConnectLin_2, Color.FromArgb(65, 160, 235));
                    SetCol(nType.ConnectLin_3, Color.FromArgb(80, 195, 245));
                    // Slots 4 to 8 copy slots 1 to 3 in turn, giving the order 1,2,3,1,2,3,1,2.
                    SetCol(nType.ConnectLin_4, Col(nType.ConnectLin_1));
                    SetCol(nType.ConnectLin_5, Col(nType.ConnectLin_2));
                    SetCol(nType.ConnectLin_6, Col(nType.ConnectLin_3));
                    SetCol(nType.ConnectLin_7, Col(nType.ConnectLin_1));
                    SetCol(nType.ConnectLin_8, Col(nType.ConnectLin_2));
                    break;
                default:
                    SetCol(nType.ConnectLin_1, Color.FromArgb(25, 147, 192));
                    SetCol(nType.ConnectLin_2, Color.FromArgb(197, 138, 54));
                    SetCol(nType.ConnectLin_3, Color.FromArgb(119, 78, 121));
                    SetCol(nType.ConnectLin_4, Color.FromArgb(206, 175, 68));
                    SetCol(nType.ConnectLin_5, Color.FromArgb(170, 98, 188));
                    SetCol(nType.ConnectLin_6, Color.FromArgb(111, 137, 191));
                    SetCol(nType.ConnectLin_7, Color.FromArgb(76, 159, 162));
                    SetCol(nType.ConnectLin_8, Color.FromArgb(194, 133, 73));
                    break;
            }

            SetCol(nType.ConnectLinMove, Color.FromArgb(0, 0, 0));
            SetCol(nType.ConnectDotMove, Color.FromArgb(255, 208, 64));
            SetCol(nType.ConnectDotDown, Color.FromArgb(255, 208, 0));

            SetCol(nType.MChoiceSelected, Color.FromArgb(0, 110, 180));
            // The multiple-choice frames copy the result border colours and ResultGood, all set
            // above.
            SetCol(nType.MChoiceRight, Col(nType.ResultBorderRight));
            SetCol(nType.MChoiceWrong, Col(nType.ResultBorderWrong));
            SetCol(nType.MChoiceCorrected, Col(nType.ResultGood));

            // CrossDesk_4 and CrossDesk_6 copy SystemControl while it is still white. Without
            // system-colour mode they stay white, even when the new control design later sets
            // SystemControl to (240,240,240).
            SetCol(nType.CrossDesk_4, Col(nType.SystemControl));
            SetCol(nType.CrossDesk_6, Col(nType.SystemControl));
            SetCol(nType.CrossDesk_8, Color.FromArgb(10, 110, 150));
            SetCol(nType.CrossField, Color.FromArgb(240, 240, 240));
            SetCol(nType.CrossFieldCursor, Color.FromArgb(255, 217, 40));
            SetCol(nType.CrossFieldHighlight, Color.FromArgb(248, 227, 106));
            SetCol(nType.CrossFieldText, Col(nType.SystemWindowText));
            // Copies ResultBad, which was itself copied from Result_5 above, so the order of these
            // lines matters.
            SetCol(nType.CrossFieldTextMis, Col(nType.ResultBad));
            SetCol(nType.CrossBlock, Color.FromArgb(58, 110, 165));
            SetCol(nType.CrossBlockCursor, Color.FromArgb(166, 209, 227));
            SetCol(nType.CrossBlockShadowL, Color.FromArgb(89, 135, 184));
            SetCol(nType.CrossBlockShadowD, Color.FromArgb(17, 66, 119));
            SetCol(nType.CrossWall, Color.FromArgb(200, 200, 200));
            SetCol(nType.CrossWallPrint, Color.FromArgb(200, 200, 200));
            SetCol(nType.CrossGapEmpty, Color.FromArgb(224, 224, 224));
            SetCol(nType.CrossGapFull, Color.FromArgb(48, 48, 48));

            // MemoDesk likewise copies SystemControl while it still holds the white default.
            SetCol(nType.MemoDesk, Col(nType.SystemControl));
            SetCol(nType.MemoCard1, Color.FromArgb(250, 220, 44));
            SetCol(nType.MemoCard2, Color.FromArgb(160, 210, 235));
            SetCol(nType.MemoCardBorder, Color.FromArgb(0, 70, 120));
            SetCol(nType.MemoCardHatch, Color.FromArgb(0, 70, 120));
            SetCol(nType.MemoCardRight, Color.FromArgb(152, 218, 109));

            SetCol(nType.ExamDesk, Color.FromArgb(255, 255, 255));
            SetCol(nType.ExamPaper, Color.FromArgb(255, 255, 255));
            SetCol(nType.ExamPaperBorder, Color.FromArgb(0, 0, 0));
            SetCol(nType.ExamTaskCur, Color.FromArgb(248, 234, 145));
            SetCol(nType.ExamTaskNew, Color.FromArgb(192, 192, 192));
            SetCol(nType.ExamTaskStarted, Color.FromArgb(128, 128, 128));
            SetCol(nType.ExamTaskDone, Color.FromArgb(33, 148, 196));
            SetCol(nType.ExamTaskBorder, Color.FromArgb(0, 0, 0));
            SetCol(nType.ExamTaskBorderCur, Color.FromArgb(0, 0, 0));

            SetCol(nType.DiaBg, Color.FromArgb(255, 255, 255));
            SetCol(nType.DiaCoor, Color.FromArgb(0, 0, 0));
            SetCol(nType.DiaText, Color.FromArgb(0, 0, 0));
            SetCol(nType.DiaLineAvg, Color.FromArgb(128, 128, 128));
            SetCol(nType.DiaGraphEval, Color.FromArgb(58, 110, 165));
            SetCol(nType.DiaGraphUser, Color.FromArgb(58, 110, 165));

            // The calendar colours copy the window, highlight and GapCur colours. The four Header
            // entries are stored here, but Col replaces them unless the skin is flagged V4To6.
            SetCol(nType.TutCalendar, Col(veType: nType.SystemWindow));
            SetCol(nType.TutCalendarText, Col(veType: nType.SystemWindowText));
            SetCol(nType.TutCalendarSel, Col(veType: nType.GapCur));
            SetCol(nType.TutCalendarSelText, Col(veType: nType.SystemWindowText));
            SetCol(nType.TutCalendarHeader, Col(veType: nType.SystemHighlight));
            SetCol(nType.TutCalendarHeaderText, Col(veType: nType.SystemHighlightText));
            // Copies TutCalendarSel, and therefore GapCur. Col overrides TutCalendarHeaderSel only
            // for the read, not for this stored value.
            SetCol(nType.TutCalendarHeaderSel, Col(veType: nType.TutCalendarSel));
            SetCol(nType.TutCalendarHeaderSelText, Col(veType: nType.TutCalendarSelText));

            SetCol(nType.TutUnitGreen, Color.FromArgb(106, 220, 120));
            SetCol(nType.TutUnitYellow, Color.FromArgb(255, 245, 128));
            SetCol(nType.TutUnitRed, Color.FromArgb(246, 111, 69));
            SetCol(nType.TutUnitProgressDesk, Col(nType.SystemWindow));
            SetCol(nType.TutUnitProgressBar, Color.FromArgb(21, 145, 196));
            SetCol(nType.TutUnitProgressLine, Col(nType.SystemWindowText));
            SetCol(nType.TutUnitProgressLineCur, Color.FromArgb(246, 111, 69));

            SetCol(nType.PrintCardDraftPaper, Color.FromArgb(255, 255, 255));
            SetCol(nType.PrintCardDraftCard, Color.FromArgb(208, 208, 208));
            SetCol(nType.PrintCardDraftText, Color.FromArgb(0, 0, 0));
            SetCol(nType.PrintCardDraftLines, Color.FromArgb(0, 0, 0));

            SetCol(nType.PrintListDraftBorder, Color.FromArgb(208, 208, 208));
            SetCol(nType.PrintListDraftPaper, Color.FromArgb(255, 255, 255));
            SetCol(nType.PrintListDraftText, Color.FromArgb(0, 0, 0));
            SetCol(nType.PrintListDraftTextTooSmall, Color.FromArgb(255, 0, 0));
            SetCol(nType.PrintListDraftLines, Color.FromArgb(0, 0, 0));

            SetCol(nType.PrintListRow, Col(nType.SystemWindow));
            SetCol(nType.PrintListRowElem, Col(nType.SystemHighlight));
            SetCol(nType.PrintListRowElemText, Col(nType.SystemHighlightText));
            // A fixed yellow that system-colour mode leaves unchanged, unlike the other list-row
            // entries.
            SetCol(nType.PrintListRowSelElem, Color.FromArgb(250, 220, 44));
            SetCol(nType.PrintListRowSelElemText, Col(nType.SystemHighlightText));
            SetCol(nType.PrintListRowLine, Color.FromArgb(0, 0, 0));

            SetCol(nType.PreviewBg, Color.FromArgb(255, 255, 255));

            SetCol(nType.DictEntryFound, Color.FromArgb(0, 192, 0));

            // With the stored EditDesk, the blend below moves GapActive (250,246,215) 30% toward
            // (248,234,145). The parts 249.4, 242.4 and almost exactly 194 round to (249,242,194).
            // The negative steps work because the float overload casts to double.
            SetCol(nType.EditDesk, Color.FromArgb(248, 234, 145));
            SetCol(nType.EditDeskText, Color.FromArgb(0, 0, 0));
            // GapActive blended 30% toward EditDesk. On skins other than V4To6, Col returns the
            // skin colour for EditDesk, so that colour feeds this blend.
            SetCol(nType.EditFrame, ColTransition(Col(veType: nType.GapActive), Col(veType: nType.EditDesk), 0.3f));
            SetCol(nType.EditFrameText, Color.FromArgb(0, 0, 0));

            SetCol(nType.IpaExamplesDesk, Col(nType.SystemWindow));
            // Blends white toward black by 0.08: 255 minus 20.4 gives 234.6, which rounds to 235
            // in each part, so the result is (235,235,235) with the fixed defaults.
            SetCol(nType.IpaExamplesNormal, ColTransition(Col(nType.SystemWindow), Col(nType.SystemWindowText), 0.08f));
            SetCol(nType.IpaExamplesUsed, Col(nType.GapInactive));
            SetCol(nType.IpaExamplesCur, Col(nType.GapCur));
            SetCol(nType.IpaExamplesTextPhon, Col(nType.SystemWindowText));
            SetCol(nType.IpaExamplesTextNormal, Col(nType.SystemWindowText));
            // Copies IpaExamplesTextNormal, set on the line above.
            SetCol(nType.IpaExamplesTextBold, Col(nType.IpaExamplesTextNormal));
            SetCol(nType.IpaExamplesLine, Col(nType.SystemWindowText));

            SetCol(nType.InfoSierpinski_1, Color.FromArgb(255, 255, 255));
            SetCol(nType.InfoSierpinski_2, Color.FromArgb(33, 148, 196));
            SetCol(nType.InfoSierpinski_3, Color.FromArgb(250, 220, 44));
            SetCol(nType.InfoSierpinskiBlack, Color.FromArgb(0, 0, 0));
            SetCol(nType.InfoSierpinskiShadow, Color.FromArgb(0, 0, 0));
            SetCol(nType.InfoMenger_1, Color.FromArgb(255, 255, 255));
            SetCol(nType.InfoMenger_2, Color.FromArgb(33, 148, 196));
            SetCol(nType.InfoMenger_3, Color.FromArgb(250, 220, 44));
            SetCol(nType.InfoMengerBlack, Color.FromArgb(0, 0, 0));
            SetCol(veType: nType.Url, voValue: Color.FromArgb(20, 89, 118));
            SetCol(nType.UrlMouseOver, Color.FromArgb(30, 133, 176));

            // Slot 299, the last one. System-colour mode leaves it at this fixed value.
            SetCol(nType.SmartMobileTitleBg, Color.FromArgb(156, 221, 254));

            // System-colour mode replaces most fixed colours with SystemColors values. These are
            // saved by name and follow the user's palette. Colours not listed here keep their
            // fixed defaults.
            if (vbUseSystemColors)
            {
                // Colours not named below keep the values computed above, even when they were
                // copied from a colour that changes here. For example, TrainRtfInput keeps its
                // fixed copy of GapActive while GapActive becomes SystemColors.Control.
                SetCol(nType.FramePicFile, SystemColors.Control);
                SetCol(nType.FramePicTrain, SystemColors.Control);
                SetCol(nType.FramePicSymbol, SystemColors.Control);
                SetCol(nType.FrameTextNorm, SystemColors.ControlText);
                SetCol(nType.FrameTextMove, SystemColors.GrayText);
                SetCol(nType.FrameTextSel, SystemColors.ControlText);
                SetCol(nType.FrameTextInactive, SystemColors.GrayText);
                SetCol(nType.FrameDot, SystemColors.ControlText);
                SetCol(nType.FrameLine, SystemColors.ControlText);
                SetCol(nType.TitleText, SystemColors.ControlText);
                SetCol(nType.TitleShadow, SystemColors.GrayText);

                // The plain control background uses SystemColors.Window, not Control. Only the
                // button variants below use Control.
                SetCol(nType.SystemControl, SystemColors.Window);
                SetCol(nType.SystemControlText, SystemColors.WindowText);
                SetCol(nType.SystemControlCmd, SystemColors.Control);
                SetCol(nType.SystemControlTextCmd, SystemColors.ControlText);
                SetCol(nType.SystemControlCmdHighlight, SystemColors.ControlLight);
                SetCol(nType.SystemControlDark, SystemColors.ControlDark);
                SetCol(nType.SystemControlDarkDark, SystemColors.ControlDarkDark);

                // SystemHighlight takes Control. NewColor therefore maps SystemColors.Highlight to
                // a Control-coloured slot in this mode.
                SetCol(nType.SystemHighlight, SystemColors.Control);
                SetCol(nType.SystemHighlightText, SystemColors.ControlText);
                SetCol(nType.SystemHighlightCmd, SystemColors.Control);
                SetCol(nType.SystemHighlightTextCmd, SystemColors.ControlText);

                SetCol(nType.SystemWindow, SystemColors.Window);
                SetCol(nType.SystemWindowText, SystemColors.WindowText);

                // Warnings take the system palette's selection colours.
                SetCol(nType.Warning, SystemColors.Highlight);
                SetCol(nType.WarningText, SystemColors.HighlightText);

                SetCol(nType.Toc, SystemColors.Window);
                SetCol(nType.TocFolderHigh, SystemColors.Window);
                SetCol(nType.TocFolderLow, SystemColors.Window);
                SetCol(nType.TocFolderSel, SystemColors.Highlight);
                SetCol(nType.TocFolderSelPart, SystemColors.Highlight);
                SetCol(nType.TocText, SystemColors.WindowText);
                SetCol(nType.TocTextSel, SystemColors.HighlightText);
                SetCol(nType.TocTextStat, SystemColors.WindowText);
                SetCol(nType.TocTableLines, SystemColors.WindowText);
                SetCol(nType.TocMouseLine, SystemColors.WindowText);
                SetCol(nType.TocEntry, SystemColors.Window);
                // TocEntrySel becomes Highlight outright, replacing the 30% blend computed above.
                SetCol(nType.TocEntrySel, SystemColors.Highlight);
                SetCol(nType.ResultSkal, SystemColors.WindowText);

                SetCol(nType.FileToc, SystemColors.Control);
                SetCol(nType.FileTocSel, SystemColors.Highlight);
                SetCol(nType.FileTocText, SystemColors.ControlText);
                SetCol(nType.FileTocTextSel, SystemColors.HighlightText);
                SetCol(nType.FileTocMouseLine, SystemColors.ControlText);

                SetCol(nType.TableCell, SystemColors.Control);
                SetCol(nType.TableCellFix, SystemColors.Control);
                SetCol(nType.GapInactive, SystemColors.Control);
                SetCol(nType.GapActive, SystemColors.Control);
                SetCol(nType.GapCur, SystemColors.Control);
                // GapCurRtf is set on its own, separately from GapCur, and both end up as Control.
                SetCol(nType.GapCurRtf, SystemColors.Control);
                SetCol(nType.TextMark, SystemColors.Control);
                SetCol(nType.TextMarkMedia, SystemColors.Control);
                SetCol(nType.TextMarkMediaGap, SystemColors.ControlDark);
                SetCol(nType.PicCanvas, SystemColors.Window);
                SetCol(nType.PicBorder, SystemColors.WindowText);

                SetCol(nType.TrainTextQU, SystemColors.Highlight);
                SetCol(nType.TrainTextAN, SystemColors.Highlight);
                SetCol(nType.TrainTextMC, SystemColors.Highlight);
                SetCol(nType.TrainPicSys, SystemColors.Highlight);
                SetCol(nType.TrainStat, SystemColors.Highlight);
                SetCol(nType.TrainStatLine, SystemColors.ControlText);
                // The time-out text stays at a fixed red even in system-colour mode.
                SetCol(nType.TrainStatTimeOutText, Color.FromArgb(225, 40, 0));

                SetCol(nType.Hapi, SystemColors.Window);
                SetCol(nType.HapiGraph, SystemColors.WindowText);
                SetCol(nType.HapiText, SystemColors.WindowText);

                SetCol(nType.WavDesk, SystemColors.Window);
                SetCol(nType.WavCurve, SystemColors.WindowText);
                SetCol(nType.WavCurveInvert, SystemColors.WindowText);
                SetCol(nType.WavText, SystemColors.WindowText);
                SetCol(nType.WavPeakDesk, SystemColors.Window);
                SetCol(nType.WavPeakCurve, SystemColors.WindowText);
                SetCol(nType.WavPeakMinMax, SystemColors.WindowText);
                SetCol(nType.WavPeakSkal, SystemColors.WindowText);

                SetCol(nType.CrossDesk_4, SystemColors.Control);
                SetCol(nType.CrossDesk_6, SystemColors.Control);
                SetCol(nType.CrossDesk_8, SystemColors.Control);
                SetCol(nType.CrossField, SystemColors.Window);
                // The crossword field cursor uses AppWorkspace, the only place that system colour
                // appears in the scheme.
                SetCol(nType.CrossFieldCursor, SystemColors.AppWorkspace);
                SetCol(nType.CrossFieldHighlight, SystemColors.Control);
                SetCol(nType.CrossFieldText, SystemColors.WindowText);
                SetCol(nType.CrossBlock, SystemColors.ControlLight);
                SetCol(nType.CrossBlockCursor, SystemColors.GrayText);
                SetCol(nType.CrossBlockShadowL, SystemColors.ControlLightLight);
                SetCol(nType.CrossBlockShadowD, SystemColors.ControlDarkDark);
                SetCol(nType.CrossWall, SystemColors.GrayText);
                SetCol(nType.CrossWallPrint, SystemColors.GrayText);
                SetCol(nType.CrossGapEmpty, SystemColors.Window);
                SetCol(nType.CrossGapFull, SystemColors.WindowText);

                SetCol(nType.MemoDesk, SystemColors.Control);
                // The two card backgrounds take the active and inactive caption colours.
                // MemoCardRight keeps its fixed green.
                SetCol(nType.MemoCard1, SystemColors.ActiveCaption);
                SetCol(nType.MemoCard2, SystemColors.InactiveCaption);
                SetCol(nType.MemoCardBorder, SystemColors.WindowText);
                SetCol(nType.MemoCardHatch, SystemColors.WindowText);

                // Only ExamDesk changes among the exam entries. The paper, task and border colours
                // keep their fixed values.
                SetCol(nType.ExamDesk, SystemColors.Window);

                SetCol(nType.DiaBg, SystemColors.Window);
                SetCol(nType.DiaCoor, SystemColors.WindowText);
                SetCol(nType.DiaText, SystemColors.WindowText);
                SetCol(nType.DiaLineAvg, SystemColors.GrayText);
                SetCol(nType.DiaGraphEval, SystemColors.Highlight);
                SetCol(nType.DiaGraphUser, SystemColors.Highlight);

                SetCol(veType: nType.TutCalendar, voValue: SystemColors.Window);
                SetCol(veType: nType.TutCalendarText, voValue: SystemColors.WindowText);
                SetCol(veType: nType.TutCalendarSel, voValue: SystemColors.Highlight);
                SetCol(veType: nType.TutCalendarSelText, voValue: SystemColors.HighlightText);
                SetCol(veType: nType.TutCalendarHeader, voValue: SystemColors.Control);
                SetCol(veType: nType.TutCalendarHeaderText, voValue: SystemColors.ControlText);
                SetCol(veType: nType.TutCalendarHeaderSel, voValue: SystemColors.Highlight);
                SetCol(veType: nType.TutCalendarHeaderSelText, voValue: SystemColors.HighlightText);

                SetCol(nType.TutUnitProgressDesk, SystemColors.Window);
                SetCol(nType.TutUnitProgressLine, SystemColors.WindowText);

                SetCol(nType.PrintCardDraftPaper, SystemColors.Window);
                SetCol(nType.PrintCardDraftCard, SystemColors.Control);
                SetCol(nType.PrintCardDraftText, SystemColors.WindowText);
                SetCol(nType.PrintCardDraftLines, SystemColors.WindowText);

                SetCol(nType.PrintListDraftBorder, SystemColors.GrayText);
                SetCol(nType.PrintListDraftPaper, SystemColors.Window);
                SetCol(nType.PrintListDraftText, SystemColors.WindowText);
                SetCol(nType.PrintListDraftLines, SystemColors.WindowText);

                SetCol(nType.PrintListRow, SystemColors.Window);
                SetCol(nType.PrintListRowElem, SystemColors.Highlight);
                SetCol(nType.PrintListRowElemText, SystemColors.HighlightText);
                SetCol(nType.PrintListRowSelElemText, SystemColors.HighlightText);
                SetCol(nType.PrintListRowLine, SystemColors.WindowText);

                SetCol(nType.PreviewBg, SystemColors.Window);

                // EditFrame becomes Control directly, replacing the blend computed above.
                SetCol(veType: nType.EditDesk, voValue: SystemColors.Control);
                SetCol(veType: nType.EditDeskText, voValue: SystemColors.ControlText);
                SetCol(veType: nType.EditFrame, voValue: SystemColors.Control);
                SetCol(veType: nType.EditFrameText, voValue: SystemColors.ControlText);

                SetCol(nType.IpaExamplesDesk, SystemColors.Window);
                SetCol(nType.IpaExamplesNormal, SystemColors.Control);
                SetCol(nType.IpaExamplesTextPhon, SystemColors.WindowText);
                SetCol(nType.IpaExamplesTextNormal, SystemColors.WindowText);
                SetCol(nType.IpaExamplesTextBold, SystemColors.WindowText);
                SetCol(nType.IpaExamplesLine, SystemColors.WindowText);

                SetCol(nType.InfoSierpinskiBlack, SystemColors.ControlText);
                SetCol(nType.InfoSierpinskiShadow, SystemColors.ControlText);
                SetCol(nType.InfoMengerBlack, SystemColors.ControlText);
                // Reads SystemHighlightText after it was set above to ControlText, so links use
                // the control text colour.
                SetCol(veType: nType.Url, voValue: Col(veType: nType.SystemHighlightText));
                SetCol(veType: nType.UrlMouseOver, voValue: Col(veType: nType.SystemHighlightText));
            }

            // Applied last, so for the System* entries the new control design overrides both the
            // fixed defaults and the system-colour mode.
            if (cSkin.UseNewControlDesignIn(veVersion: veVersion))
            {
                // Only the 13 System* slots change. Copies taken earlier from SystemControl,
                // SystemWindow or SystemHighlight keep the values they had when they were copied.
                SetCol(veType: nType.SystemControl, voValue: Color.FromArgb(red: 240, green: 240, blue: 240));
                SetCol(veType: nType.SystemControlText, voValue: Color.FromArgb(red: 0, green: 0, blue: 0));
                SetCol(veType: nType.SystemControlCmd, voValue: Color.FromArgb(red: 77, green: 90, blue: 98));
                SetCol(veType: nType.SystemControlTextCmd, voValue: Color.FromArgb(red: 255, green: 255, blue: 255));
                SetCol(veType: nType.SystemControlCmdHighlight, voValue: Color.FromArgb(red: 77, green: 90, blue: 98));
                SetCol(veType: nType.SystemControlDark, voValue: SystemColors.ControlDark);
                SetCol(veType: nType.SystemControlDarkDark, voValue: SystemColors.ControlDarkDark);
                SetCol(veType: nType.SystemHighlight, voValue: Color.FromArgb(red: 255, green: 255, blue: 255));
                SetCol(veType: nType.SystemHighlightText, voValue: Color.FromArgb(red: 0, green: 0, blue: 0));

                SetCol(veType: nType.SystemHighlightCmd, voValue: Color.FromArgb(red: 77, green: 90, blue: 98));
                SetCol(veType: nType.SystemHighlightTextCmd, voValue: Color.FromArgb(red: 255, green: 255, blue: 255));
                SetCol(veType: nType.SystemWindow, voValue: Color.FromArgb(red: 255, green: 255, blue: 255));
                SetCol(veType: nType.SystemWindowText, voValue: Color.FromArgb(red: 0, green: 0, blue: 0));
            }

            if (gV.Confirm(false))
            {
                for (int vjColParamIndex = 1; vjColParamIndex <= miN_COLOR; vjColParamIndex++)
                {
                    // Color.Empty marks a slot that no default assigned. The == check compares the
                    // whole Color value, so a colour set to transparent black by value does not
                    // count as empty.
                    if (moColor[vjColParamIndex] == new Color())
                    {
                        gM.UnexpectedCase("");
                    }
                }
            }
        }

        #endregion
    }
}
