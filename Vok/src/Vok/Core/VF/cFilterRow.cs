/*
 * Holds one row of a field filter: a field type with its caption, the user's search and change
 * values, and a range caption. Switches over the field type classify the row as read-only, date,
 * numeric or important, and decide whether it gets a cFilterRange. The msCOL_ constants equal the
 * names of the matching public properties.
 */
using System;
namespace Vok.Core.VF {
public class cFilterRow {
   public const string msCOL_FIELD_CAPTION = "FieldCaption";
   public const string msCOL_SEARCH_VALUE  = "SearchValue";
   public const string msCOL_RANGE_CAPTION = "RangeCaption";
   public const string msCOL_CHANGE_VALUE  = "ChangeValue";

   /// <summary>
   /// Reset methods write these markers back, and the IsEmpty checks compare trimmed text against
   /// them.
   /// </summary>
   internal const string msEMPTY_SEARCH_VALUE = "";
   internal const string msEMPTY_CHANGE_VALUE = "";

   /// <summary>
   /// Static, so a field type can be tested without a row; IsReadOnly delegates here. IDs, both
   /// entries, both captions, base sort, category name and tutorial box count as read-only.
   /// </summary>
   internal static bool IsFieldReadOnly(gM.nFT veFT) {
      switch(veFT) {
         case gM.nFT.VocID:
         case gM.nFT.VocEntry1:
         case gM.nFT.VocEntry2:
         case gM.nFT.VocCapt1:
         case gM.nFT.VocCapt2:
         case gM.nFT.VocBaseSort:
         case gM.nFT.CatName:
         case gM.nFT.TutBox:
            return true;
      }
      return false;
   }

   internal gM.nFT  FieldType { get; private set; }
   internal string CatTableName { get; private set; }
   public string FieldCaption { get; internal set; }
   public string SearchValue  { get; set; }
   public string RangeCaption { get; internal set; }
   public string ChangeValue  { get; set; }

   internal cFilterRange    mRange;

   internal cFilterRow(gM.nFT veFT, string vsCatTableName,string vsFieldCaption) {
      FieldType = veFT;
      CatTableName = vsCatTableName;
      FieldCaption = vsFieldCaption;
      SearchValue = msEMPTY_SEARCH_VALUE;
      RangeCaption = "";
      ChangeValue = msEMPTY_CHANGE_VALUE;

      // Only the four entry and caption field types get no range; for those, mRange stays null.
      if( UsesFilterRange )
         mRange = new cFilterRange(veFT,vsCatTableName);
   }

   /// <summary>
   /// Null gives an empty string rather than throwing; ChangeValueTrim below works the same way.
   /// </summary>
   internal string SearchValueTrim { get {
      return SearchValue !=null ? SearchValue.Trim() : "";
   }}

   internal string ChangeValueTrim { get {
      return ChangeValue !=null ? ChangeValue.Trim() : "";
   }}

   /// <summary>
   /// This list differs from IsFieldReadOnly: ID, base sort, category name and tutorial box are
   /// read-only but still use a range.
   /// </summary>
   internal bool UsesFilterRange { get {
      switch( FieldType ) {
         case gM.nFT.VocEntry1:    case gM.nFT.VocEntry2:
         case gM.nFT.VocCapt1:     case gM.nFT.VocCapt2:
            return false;
         default:
            return true;
      }
   }}

   /// <summary>
   /// True for the created and changed dates and for the first and last learned dates.
   /// </summary>
   internal bool IsDate {
      get {
         switch( FieldType ) {
            case gM.nFT.VocCreated:
            case gM.nFT.VocChanged:
            case gM.nFT.ResultsFirstLearned:
            case gM.nFT.ResultsLastLearned:
               return true;
            default:
               return false;
         }
      }
   }

   /// <summary>
   /// True for the user book, sort and filter fields and for the age, units and value result
   /// fields.
   /// </summary>
   internal bool IsNumeric {
      get {
         switch( FieldType ) {
            case gM.nFT.UserBook:
            case gM.nFT.UserSort:
            case gM.nFT.UserFilter:
            case gM.nFT.ResultsAge:
            case gM.nFT.ResultsUnits:
            case gM.nFT.ResultsValue:
               return true;
            default:
               return false;
         }
      }
   }

   internal void ResetSearchValue() {
      SearchValue = cFilterRow.msEMPTY_SEARCH_VALUE;
   }
   internal void ResetChangeValue() {
      ChangeValue = cFilterRow.msEMPTY_CHANGE_VALUE;
   }

   internal void ResetRangeCaption() {
      RangeCaption = "";
   }

   /// <summary>
   /// Null, empty, or a value whose trimmed text equals the marker all count as empty.
   /// IsChangeValueEmpty follows the same rule.
   /// </summary>
   internal bool IsSearchValueEmpty { get {
      return string.IsNullOrEmpty(SearchValue) || SearchValue.Trim() == cFilterRow.msEMPTY_SEARCH_VALUE;
   }}

   internal bool IsChangeValueEmpty { get {
      return string.IsNullOrEmpty(ChangeValue) || ChangeValue.Trim() == cFilterRow.msEMPTY_CHANGE_VALUE;
   }}

   /// <summary>
   /// True for the two caption fields and the base sort field.
   /// </summary>
   public bool IsImportant { get {
      switch( FieldType ) {
         case gM.nFT.VocCapt1:               case gM.nFT.VocCapt2:
         case gM.nFT.VocBaseSort:
            return true;
         default:
            return false;
      }
   }}

   public bool IsReadOnly { get {
      return IsFieldReadOnly(FieldType);
   }}
} // cFilterRow
} // Vok.Core.VF
