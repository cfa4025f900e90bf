/*
 * Describes one column of the virtual vocabulary grid and converts between grid cell values and
 * the stored data for its field type. The field type given to the constructor decides three
 * things: which backing field holds the edit buffer (integer, boolean or string), where Value
 * reads and SetValue writes, and whether the column counts as read-only. Value and SetValue first
 * branch on the data source. That source is either the act's tutor results, the act's per-user
 * filter/sort/bookmark records, or the vocabulary entry found by ID, whose training results are
 * looked up by the entry's hash. Both methods catch any exception and report it instead of
 * throwing.
 */
using System;
using Vok.Core.Training.Sys;

namespace Vok.Core.Editing
{
    public class cVirtualDgvVocColumn
    {
        /// <summary>
        /// Name the owning collection uses to find this column, compared exactly in ColumnOfName.
        /// </summary>
        public string GridColumnName { get; private set; }
        public gM.nFT FieldType { get; private set; }
        /// <summary>
        /// Category table name; it is empty for columns not tied to a category.
        /// </summary>
        public string CatTableName { get; private set; }
        /// <summary>
        /// Set by the owning collection's Add to the column's position in its list.
        /// </summary>
        public int DisplayIndex { get; internal set; }
        public bool RightAlign { get; private set; }


        /// <summary>
        /// Builds a field descriptor carrying the sort direction. The table-name overload is used
        /// only when CatTableName is non-empty; otherwise the descriptor carries just the field
        /// type.
        /// </summary>
        internal VF.cVFField ToVFField(bool vbDescending = false)
        {
            if (!string.IsNullOrEmpty(CatTableName))
            {
                return new VF.cVFField(CatTableName, FieldType, vbDescending);
            }
            else
            {
                return new VF.cVFField(FieldType, vbDescending);
            }
        }

        /// <summary>
        /// Selects which of the three edit buffers EditValue reads and writes. It is fixed by the
        /// constructor and never changed afterwards.
        /// </summary>
        private nValueType meValueType;
        internal enum nValueType
        {
            TypeString = 0,
            TypeInteger = 1,
            TypeBoolean = 2
        }

        public cVirtualDgvVocColumn(
            string vsGridColumnName,
            gM.nFT veFT,
            string vsCatTableName = "",
            bool vbRightAlign = false)
        {
            GridColumnName = vsGridColumnName;
            FieldType = veFT;
            CatTableName = vsCatTableName;
            RightAlign = vbRightAlign;

            // Only CatName columns buffer an integer (a drop-down index), and only UserBook and
            // UserFilter buffer a boolean. Every other field type, including numeric and date
            // ones, is buffered as text.
            switch (FieldType)
            {
                case gM.nFT.CatName:
                    meValueType = nValueType.TypeInteger;
                    break;
                case gM.nFT.UserBook:
                case gM.nFT.UserFilter:
                    meValueType = nValueType.TypeBoolean;
                    break;
                default:
                    meValueType = nValueType.TypeString;
                    break;
            }
        }

        /// <summary>
        /// Edit buffers. Only the one matching meValueType is exposed through EditValue; the other
        /// two stay at their cleared values.
        /// </summary>
        private string msEditValue;
        private int miEditValue;
        private bool mbEditValue;

        internal void ClearEditValue(cGraphStyle vGraphStyleTut)
        {
            // All three buffers are zeroed first, and the switch below then overrides the one that
            // matters for fields whose blank shows something other than empty. Field types without
            // a case keep "", 0 and false. The graph style argument is not used here.
            miEditValue = 0;
            mbEditValue = false;
            msEditValue = "";
            switch (FieldType)
            {
                case gM.nFT.CatName:
                    miEditValue = -1; // = Auswahl Keine
                    break;
                case gM.nFT.ResultsFirstLearned:
                    // Result and tutor box columns start with the same default captions that Value
                    // returns when no record exists. A new row therefore looks like an existing
                    // one without results.
                    msEditValue = VF.cTrainResult.FirstLearnedDefaultCaption;
                    break;
                case gM.nFT.ResultsLastLearned:
                    msEditValue = VF.cTrainResult.LastLearnedDefaultCaption;
                    break;
                case gM.nFT.ResultsAge:
                    msEditValue = VF.cTrainResult.AgeDefaultCaption;
                    break;
                case gM.nFT.TutBox:
                    msEditValue = VF.cTutResult.TutBoxDefaultCaption;
                    break;
            }
        }

        /// <summary>
        /// The getter boxes the active buffer. The setter converts the incoming object to that
        /// buffer's type, so the string "3" stored into a CatName column becomes the integer 3.
        /// Convert.ToInt32 and Convert.ToBoolean turn null into 0 or false and throw on text they
        /// cannot parse.
        /// </summary>
        public object EditValue
        {
            get
            {
                switch (meValueType)
                {
                    case nValueType.TypeString:
                        return msEditValue;
                    case nValueType.TypeInteger:
                        return miEditValue;
                    case nValueType.TypeBoolean:
                        return mbEditValue;
                }
                // Reached only if meValueType holds a value outside the three enum members.
                gM.UnexpectedCase("");
                return null;
            }
            set
            {
                switch (meValueType)
                {
                    case nValueType.TypeString:
                        msEditValue = gV.ObjStr(value);
                        break;
                    case nValueType.TypeInteger:
                        miEditValue = Convert.ToInt32(value);
                        break;
                    case nValueType.TypeBoolean:
                        mbEditValue = Convert.ToBoolean(value);
                        break;
                    default:
                        gM.UnexpectedCase("");
                        break;
                }
            }
        }

        internal object Value(
            VF.cVF vVF,
            VF.cAct vAct,
            cHashItems<VF.cTrainResult> vTrainResults,
            int viVocID,
            Training.Sys.cGraphStyle vGraphStyleTut,
            bool vbForEditValue,
            cUI vUI)
        {
            // Returns the cell content for one vocabulary ID. Tutor box captions and user
            // filter/sort/bookmark values come from the act; everything else comes from the
            // vocabulary entry. A missing per-user or result record gives the class default
            // caption, an unknown vocabulary ID gives null, and any exception is reported and
            // turns into null.
            try
            {
                object zobjRetVal;
                switch (FieldType)
                {
                    case gM.nFT.TutBox:
                        VF.cTutResult zTutResult = null;
                        // A null tutor result list is allowed; the cell then shows the default
                        // caption.
                        if (vAct.mTutResults != null)
                        {
                            // Called with false here and with true in SetValue; a null result is
                            // handled by the fallback below.
                            zTutResult = vAct.mTutResults.ItemOfVocID(viVocID, false);
                        }
                        switch (FieldType)
                        {
                            case gM.nFT.TutBox:
                                zobjRetVal = zTutResult == null ? VF.cTutResult.TutBoxDefaultCaption : zTutResult.GetTutBoxCaption(vGraphStyleTut, vUI);
                                break;
                            default:
                                gM.UnexpectedCase("");
                                zobjRetVal = null;
                                break;
                        }
                        break;

                    case gM.nFT.UserFilter:
                    case gM.nFT.UserSort:
                    case gM.nFT.UserBook:
                        // Unlike mTutResults, mFilterSorts is used without a null check. A missing
                        // record for this ID falls back to the class defaults.
                        VF.cFilterSort zFilterSort = vAct.mFilterSorts.ItemOfVocID(viVocID, false);
                        switch (FieldType)
                        {
                            case gM.nFT.UserFilter:
                                zobjRetVal = zFilterSort == null ? VF.cFilterSort.FilterDefault : zFilterSort.Filter;
                                break;
                            case gM.nFT.UserSort:
                                zobjRetVal = zFilterSort == null ? VF.cFilterSort.SortDefaultCaption : zFilterSort.SortCaption;
                                break;
                            case gM.nFT.UserBook:
                                zobjRetVal = zFilterSort == null ? VF.cFilterSort.BookmarkDefault : zFilterSort.Bookmark;
                                break;
                            default:
                                gM.UnexpectedCase("");
                                zobjRetVal = null;
                                break;
                        }
                        break;

                    default:
                        // Entry lookup by ID. For result fields, the training result is then keyed
                        // by the entry's hash, not its ID.
                        VF.cVoc zVoc = vVF.VocOfID(viVocID);
                        if (zVoc == null)
                        {
                            zobjRetVal = null;
                            break;
                        }
                        switch (FieldType)
                        {
                            case gM.nFT.ResultsValue:
                            case gM.nFT.ResultsLastLearned:
                            case gM.nFT.ResultsFirstLearned:
                            case gM.nFT.ResultsAge:
                            case gM.nFT.ResultsUnits:
                                long zlVocHash = zVoc.Hash;
                                // Each result field below returns the record's caption, or the
                                // matching default caption when the entry has no training result
                                // yet.
                                VF.cTrainResult zTrainResult = vTrainResults.ItemOfHash(zlVocHash, false);
                                switch (FieldType)
                                {
                                    case gM.nFT.ResultsValue:
                                        zobjRetVal = zTrainResult == null ? VF.cTrainResult.ValueDefaultCaption : zTrainResult.ValueCaption;
                                        break;
                                    case gM.nFT.ResultsAge:
                                        zobjRetVal = zTrainResult == null ? VF.cTrainResult.AgeDefaultCaption : zTrainResult.AgeCaption;
                                        break;
                                    case gM.nFT.ResultsFirstLearned:
                                        zobjRetVal = zTrainResult == null ? VF.cTrainResult.FirstLearnedDefaultCaption : zTrainResult.FirstLearnedCaption;
                                        break;
                                    case gM.nFT.ResultsLastLearned:
                                        zobjRetVal = zTrainResult == null ? VF.cTrainResult.LastLearnedDefaultCaption : zTrainResult.LastLearnedCaption;
                                        break;
                                    case gM.nFT.ResultsUnits:
                                        zobjRetVal = zTrainResult == null ? VF.cTrainResult.UnitsDefaultCaption : zTrainResult.UnitCountCaption;
                                        break;
                                    default:
                                        gM.UnexpectedCase("");
                                        zobjRetVal = null;
                                        break;
                                }
                                break;
                            default:
                                switch (FieldType)
                                {
                                    case gM.nFT.VocID:
                                        // ID, base sort number and dates are returned as strings,
                                        // matching the text edit buffer these field types use.
                                        zobjRetVal = gV.CultStr(zVoc.ID);
                                        break;
                                    case gM.nFT.VocBaseSort:
                                        zobjRetVal = gV.CultStr(zVoc.BaseSort1);
                                        break;
                                    case gM.nFT.VocCreated:
                                        // Both date columns are formatted through gV.CultStr with
                                        // false as second argument, and SetValue parses them back
                                        // with gV.CultDtm.
                                        zobjRetVal = gV.CultStr(zVoc.mtCreated, false);
                                        break;
                                    case gM.nFT.VocChanged:
                                        zobjRetVal = gV.CultStr(zVoc.mtChanged, false);
                                        break;
                                    // The raw entry fields are reported as unexpected and give
                                    // null. The grid shows entries through the caption columns
                                    // VocCapt1 and VocCapt2.
                                    case gM.nFT.VocEntry1:
                                    case gM.nFT.VocEntry2:
                                        gM.UnexpectedCase("");
                                        zobjRetVal = null;
                                        break;
                                    case gM.nFT.VocCapt1:
                                        zobjRetVal = zVoc.Caption(1);
                                        break;
                                    case gM.nFT.VocCapt2:
                                        zobjRetVal = zVoc.Caption(2);
                                        break;
                                    // bei den Spalten der folgenden Art ist zu prüfen, ob die Spalte geschrieben wird oder nicht
                                    case gM.nFT.CatRef:
                                        // vbForEditValue only matters here. Edit mode gets the
                                        // reference text in its edit and export form, while
                                        // display mode gets the reference text with the category
                                        // names.
                                        zobjRetVal = vbForEditValue ? zVoc.RefTextForDisplayEditAndExport(CatTableName) : zVoc.RefTextAndCatNameList(CatTableName);
                                        break;
                                    case gM.nFT.CatName:
                                        // Category name cells always read -1, the same value
                                        // ClearEditValue puts into a category name buffer. Changes
                                        // go through SetCatRef instead.
                                        zobjRetVal = -1;
                                        break;
                                    default:
                                        gM.UnexpectedCase("");
                                        zobjRetVal = null;
                                        break;
                                }
                                break;
                        }

                        break;
                } // FieldType
                return zobjRetVal;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev((ex), "", "");
                return null;
            }
        }

        internal void SetValue(
            VF.cVF vVF,
            VF.cAct vAct,
            cHashItems<VF.cTrainResult> vTrainResults,
            int viVocID,
            Training.Sys.cGraphStyle vGraphStyleTut,
            object vobjValue,
            cUI vUI)
        {
            // Stores one cell value for a vocabulary ID, branching by data source as Value does.
            // Per-user and result records are fetched with true as second argument and, apart from
            // tutor results, used without a null check. A change to the entry itself is followed
            // by zVoc.Update(). An unknown ID returns with nothing changed, and any exception is
            // reported and swallowed.
            try
            {
                VF.cVoc zVoc;
                switch (FieldType)
                {
                    // user-specific data cannot be saved in a vok.dat file
                    // therefore set standard flags in Editing

                    case gM.nFT.TutBox:
                        VF.cTutResult zTutResult = null;
                        if (vAct.mTutResults != null)
                        {
                            // Tutor results are written only when the act has a tutor result list
                            // and a record comes back for this ID.
                            zTutResult = vAct.mTutResults.ItemOfVocID(viVocID, true);
                        }
                        switch (FieldType)
                        {
                            case gM.nFT.TutBox:
                                if (zTutResult != null)
                                    zTutResult.SetTutBoxCaption(vGraphStyleTut, vUI, gV.ObjStr(vobjValue));
                                break;
                            default:
                                gM.UnexpectedCase("");
                                break;
                        }
                        break;

                    case gM.nFT.UserFilter:
                    case gM.nFT.UserSort:
                    case gM.nFT.UserBook:
                        VF.cFilterSort zFilterSort = vAct.mFilterSorts.ItemOfVocID(viVocID, true);
                        switch (FieldType)
                        {
                            case gM.nFT.UserFilter:
                                // Booleans go through gV.ObjBln with false as second argument;
                                // text goes through gV.ObjStr.
                                zFilterSort.Filter = gV.ObjBln(vobjValue, false);
                                break;
                            case gM.nFT.UserSort:
                                zFilterSort.SortCaption = gV.ObjStr(vobjValue);
                                break;
                            case gM.nFT.UserBook:
                                zFilterSort.Bookmark = gV.ObjBln(vobjValue, false);
                                break;
                            default:
                                gM.UnexpectedCase("");
                                break;
                        }
                        break;

                    default:
                        zVoc = vVF.VocOfID(viVocID);
                        if (zVoc == null)
                            return;
                        switch (FieldType)
                        {
                            case gM.nFT.ResultsUnits:
                            case gM.nFT.ResultsValue:
                            case gM.nFT.ResultsLastLearned:
                            case gM.nFT.ResultsFirstLearned:
                            case gM.nFT.ResultsAge:
                                long zlVocHash = zVoc.Hash;
                                // Results are keyed by the entry's hash, as in Value. All five
                                // result fields store text captions.
                                VF.cTrainResult zTrainResult = vTrainResults.ItemOfHash(zlVocHash, true);
                                switch (FieldType)
                                {
                                    case gM.nFT.ResultsValue:
                                        zTrainResult.ValueCaption = gV.ObjStr(vobjValue);
                                        break;
                                    case gM.nFT.ResultsFirstLearned:
                                        zTrainResult.FirstLearnedCaption = gV.ObjStr(vobjValue);
                                        break;
                                    case gM.nFT.ResultsLastLearned:
                                        zTrainResult.LastLearnedCaption = gV.ObjStr(vobjValue);
                                        break;
                                    case gM.nFT.ResultsAge:
                                        zTrainResult.AgeCaption = gV.ObjStr(vobjValue);
                                        break;
                                    case gM.nFT.ResultsUnits:
                                        zTrainResult.UnitCountCaption = gV.ObjStr(vobjValue);
                                        break;
                                    default:
                                        gM.UnexpectedCase("");
                                        break;
                                }
                                break;
                            default:
                                switch (FieldType)
                                {
                                    case gM.nFT.VocID:
                                        // no reaction at all!
                                        break;
                                    case gM.nFT.VocBaseSort:
                                        // no reaction at all!
                                        break;
                                    case gM.nFT.VocEntry1:
                                    case gM.nFT.VocEntry2:
                                        gM.UnexpectedCase("");
                                        break;
                                    case gM.nFT.VocCapt1:
                                    case gM.nFT.VocCapt2:
                                        // Maps the caption column to entry slot 1 or 2. The same
                                        // slot indexes VEntry, Caption and miDefStyWrd.
                                        int zi = FieldType == gM.nFT.VocCapt1 ? 1 : 2;
                                        string zs_Old_E_Entry = zVoc.VEntry(zi);
                                        string zsOld_Capt = zVoc.Caption(zi);
                                        // Decides whether the typed caption may replace the stored
                                        // entry. An empty stored entry is written, and an
                                        // unchanged caption is skipped. Otherwise the write goes
                                        // ahead only if converting the old caption with the slot's
                                        // default word style rebuilds exactly the stored entry, so
                                        // the entry holds nothing beyond plain caption text. In
                                        // every other case a message box is shown and the entry
                                        // stays untouched.
                                        bool zbSkip = false;
                                        if (string.IsNullOrEmpty(zs_Old_E_Entry))
                                            zbSkip = false; // Das ist bei neu eingefügten V-Einträgen so, normale Ausführung
                                        else if (zsOld_Capt == gV.ObjStr(vobjValue))
                                            // der veränderte Eintrag enthält nur denselben Text wie
                                            // der Haupteintrag ⇒ nichts ändern, normale Ausführung
                                            zbSkip = true;
                                        else if (vVF.StysCommon.VocEntryOfVocCapt(zsOld_Capt, vVF.miDefStyWrd[zi]) == zVoc.VEntry(zi))
                                        {
                                            // Tabellenansicht ist möglich, weil Haupteintrag = Zusatzeintrag
                                            zbSkip = false;
                                        }
                                        else
                                        {
                                            // The explanation is built from three localized
                                            // resource texts and shown in a message box with the
                                            // program title, after which the write is skipped.
                                            string zsMess = vUI.Res(5811, "Der Text dieses Eintrags kann in der Tabelle nicht bearbeitet werden, weil dadurch Informationen verlorengehen würden, die an dieser Stelle nicht angezeigt werden (Beispielsätze, Schriftstile, Zusatzinformationen, Media-Verweise, Tabellen usw.).");
                                            zsMess += "\r\n\r\n" + vUI.Res(5812, "In der Tabellenansicht können nur sehr einfach aufgebaute V+einträge eingegeben oder verändert werden.");
                                            zsMess += " " + vUI.Res(5813, "Bitte verwenden Sie zum Bearbeiten dieses V+eintrags die Registerkarte 'Eingabe'!");
                                            vUI.MsgBoxWithProgramTitle(
                                                zsMess,
                                                cOS.MessageBoxButtons.OK,
                                                cOS.MessageBoxIcon.None,
                                                cOS.MessageBoxDefaultButton.Button1);
                                            zbSkip = true;
                                        }

                                        if (!zbSkip)
                                        {
                                            // The new entry is rebuilt from the typed text with
                                            // the slot's default word style, the same conversion
                                            // used in the check above, and the vocabulary entry is
                                            // then updated.
                                            string zsNew_E_Entry = vVF.StysCommon.VocEntryOfVocCapt(gV.ObjStr(vobjValue), vVF.miDefStyWrd[zi]);
                                            zVoc.SetVEntry(zi, zsNew_E_Entry);
                                            zVoc.Update();
                                        }

                                        break;
                                    case gM.nFT.VocCreated:
                                        // gV.CultDtm receives the typed text and the existing
                                        // date. Update is called whether or not the date actually
                                        // changed.
                                        zVoc.mtCreated = gV.CultDtm(gV.ObjStr(vobjValue), zVoc.mtCreated);
                                        zVoc.Update();
                                        break;
                                    case gM.nFT.VocChanged:
                                        zVoc.mtChanged = gV.CultDtm(gV.ObjStr(vobjValue), zVoc.mtChanged);
                                        zVoc.Update();
                                        break;
                                    case gM.nFT.CatRef:
                                        // Hands the typed text to SetRef for this column's
                                        // category table, then updates the entry.
                                        zVoc.SetRef(CatTableName, gV.ObjStr(vobjValue));
                                        zVoc.Update();
                                        break;
                                    case gM.nFT.CatName:
                                        // no reaction at all (should be readonly)
                                        break;
                                    default:
                                        gM.UnexpectedCase("");
                                        break;
                                }
                                break;
                        } // FieldType
                        break;
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev((ex), "", "");
            }
        }

        #region Read-Only

        public bool IsReadOnly
        {
            get
            {
                // Lists each known field type explicitly; an unlisted type is reported as
                // unexpected and treated as read-only. TutNextDate and TutPos appear only in this
                // switch, not in Value or SetValue.
                switch (FieldType)
                {
                    case gM.nFT.VocEntry1:
                    case gM.nFT.VocEntry2:
                    case gM.nFT.VocBaseSort:
                    case gM.nFT.VocID:
                    case gM.nFT.UserSort:
                    case gM.nFT.UserFilter:
                    case gM.nFT.TutNextDate:
                    case gM.nFT.TutPos:
                        return true;
                    case gM.nFT.VocCapt1:
                    case gM.nFT.VocCapt2:
                    case gM.nFT.VocChanged:
                    case gM.nFT.VocCreated:
                    case gM.nFT.CatRef:
                    case gM.nFT.CatName:
                    case gM.nFT.UserBook:
                    case gM.nFT.ResultsUnits:
                    case gM.nFT.TutBox:
                    case gM.nFT.ResultsValue:
                    case gM.nFT.ResultsLastLearned:
                    case gM.nFT.ResultsFirstLearned:
                    case gM.nFT.ResultsAge:
                        return false;
                    default:
                        gM.UnexpectedCase("");
                        return true;
                } // switch Me.FieldType
            }
        }

        internal void DisplayReadOnlyErrorMsg(cUI vUI)
        {
            // Only the ID and base sort columns get an explanation box, each built from localized
            // resource texts. Any other field type shows nothing here, read-only or not.
            switch (FieldType)
            {
                case gM.nFT.VocID:
                    string zMess = vUI.Res(10017, "Die Vokabel-ID in dieser Spalte wird automatisch erzeugt und kann nicht von Hand eingegeben werden.");
                    zMess += " " + vUI.Res(5815, "Die diese Nummer verwendet wird, um die (separat gespeicherten) Lernergebnisse verschiedener Anwender mit diesem V+eintrag zu verknüpfen, kann eine einmal vergebene Nummer auch nicht mehr verändert werden.");
                    zMess += " " + vUI.Res(5816, "Wenn Sie die Reihenfolge der hier angezeigten V+einträge ändern möchten, verwenden Sie dazu bitte die Schaltfläche 'Sortierung' bzw. erstellen Sie Zusatzkategorien, nach denen Sie die V+einträge ordnen können.");
                    zMess += " " + vUI.Res(5817, "Um eine V+liste 'physisch' umzusortieren, können Sie die Funktion 'V+datei - Exportieren - In andere V+datei' verwenden.");
                    vUI.MsgBoxWithProgramTitle(
                        zMess,
                        cOS.MessageBoxButtons.OK,
                        cOS.MessageBoxIcon.None,
                        cOS.MessageBoxDefaultButton.Button1);
                    break;
                case gM.nFT.VocBaseSort:
                    string zMessage = vUI.Res(5814, "Die fortlaufende Nummerierung in dieser Spalte wird automatisch erzeugt und kann nicht von Hand eingegeben werden.");
                    vUI.MsgBoxWithProgramTitle(
                        zMessage,
                        cOS.MessageBoxButtons.OK,
                        cOS.MessageBoxIcon.None,
                        cOS.MessageBoxDefaultButton.Button1);
                    break;
            }
        }

        #endregion Read-Only

        /// <returns>Neuer Text für den Button.</returns>
        public string SetCatRef(VF.cVF vVF, int viVocID, object vobjValue)
        {
            // Toggles one category reference on the entry: the drop-down index selects a category
            // item, whose suggested reference is removed if the entry already holds it and added
            // otherwise. Returns the new reference text for the button. Returns null, with nothing
            // changed, when the entry, a valid index (0 or above), the category, the item or the
            // entry's reference object is missing.
            VF.cVoc zVoc = vVF.VocOfID(viVocID);
            if (zVoc == null)
                return null;
            int ziSelectedIndexInDropDownList = gV.ObjInt(vobjValue);
            if (ziSelectedIndexInDropDownList < 0)
                return null; // Nothing bedeutet "nicht initialisiert" (ergibt sich, wenn man die Cell exakt trifft, gut beob 7.4.2009)
            VF.cCat zCat = vVF.Cat(CatTableName);
            if (zCat == null)
                return null;
            VF.cCatItem zSelCatItem = zCat[ziSelectedIndexInDropDownList];
            if (zSelCatItem == null)
                return null;
            VF.cCatRef zCatRef = zVoc.RefObj(CatTableName);
            if (zCatRef == null)
                return null;
            string zsSuggestedRef = zSelCatItem.SuggestedRef;
            // For example, if the entry already holds the item's suggested reference, one call
            // removes it and a second call with the same index adds it back.
            if (zCatRef.Contains(zsSuggestedRef))
                zCatRef.RemoveRefBitIfExists(zsSuggestedRef);
            else
                zCatRef.AddRefBitIfNew(zsSuggestedRef);
            // Update runs only after an actual toggle; every early return above leaves the entry
            // unchanged.
            zVoc.Update();
            return zCatRef.RefTextForDisplayEditAndExport;
        }


    }
}
