/*
 * Reads one wiki-markup table from a page's text lines into a header row and data rows, works out
 * what kind of table it is from its column types, and imports its rows into a category (cCat) or
 * as vocabulary entries in a cVF. The constructor collects the section titles above the table and
 * the text before it, then splits the lines between "|-" markers into cWikiTableRow objects.
 * CalcCols must run next: it creates one cWikiTableCol per cell position, settles meType in two
 * passes, checks that the required columns exist, and sets mbIsValid and meRefFT. For vocabulary
 * tables, MatchRefCols then links each reference column to a matching category table in the parent
 * page's mCatTables. ImportCatCont or ImportVocCont reads the rows, and ImportTreatBlock and its
 * static helpers turn each cell's wiki text into separators, gaps, styles and footnotes. Problems
 * found in the wiki text are written to the cWikiLog passed in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core;
using Vok.Core.VF;
using Vok.Core.VEntry;


namespace Vok.Core.Online.Wiki
{

   // ---------------------
   // HANDLING OF VOC TABLE

   // Headers must be in the top row of the table.


   internal class cWikiTable
 {
  /// <summary>
  /// Highest title level tracked; mTitle has one more slot than this so it can be indexed directly
  /// by levels 0 to miM_TITLE.
  /// </summary>
  private const int miM_TITLE = 7;

  internal cUI mUI;
  /// <summary>
  /// Page that owns this table; its mTitles, mCatTables and Cat() are used during construction,
  /// reference matching and import.
  /// </summary>
  internal cWikiPage mParentPage;
  /// <summary>
  /// Line index of the "{|" line; used as log position for table-level errors and for columns that
  /// have no header cell.
  /// </summary>
  internal int miFirstLine;
  /// <summary>
  /// Index of the last title in the parent page's mTitles when the table was built; the title
  /// search walks backwards from here.
  /// </summary>
  internal int mjITitle;
  /// <summary>
  /// Text found between the description start and the table start; stays null when the table starts
  /// on the same line as the description.
  /// </summary>
  internal string msDescription;
  /// <summary>
  /// Ends up as the title with the lowest level found by the backward walk, i.e. the outermost
  /// section containing the table.
  /// </summary>
  internal cWikiTitle mTopTitle; // topmost title above the table

  /// <summary>
  /// Indexed by title level; each filled slot holds the nearest preceding title of that level that
  /// is still above every deeper title already taken.
  /// </summary>
  internal cWikiTitle[] mTitle = new cWikiTitle[cWikiTable.miM_TITLE + 1];
  /// <summary>
  /// Text of mTopTitle; MatchRefCols compares it, ignoring case, with a reference column's
  /// msRefTable, and category import log lines show it.
  /// </summary>
  internal string msTitle;
  /// <summary>
  /// First row read, if its cells are header cells; otherwise null and columns are created without
  /// captions.
  /// </summary>
  internal cWikiTableRow mHeader;
  internal List<cWikiTableRow> mRows = new List<cWikiTableRow>();
  internal List<cWikiTableCol> mCols = new List<cWikiTableCol>();
  /// <summary>
  /// Columns of type Voc_Ref, filled in pass 2 of CalcCols; unlike other column types a table may
  /// have several, one per referenced table name.
  /// </summary>
  private List<cWikiTableCol> mColRefs = new List<cWikiTableCol>();
  /// <summary>
  /// Indexed by (int)cWikiTableCol.nType; holds at most one column per type and never a Voc_Ref
  /// column. The size 35 is repeated in the reset loop of CalcCols and must stay in step with it.
  /// </summary>
  private cWikiTableCol[] mColOfType = new cWikiTableCol[35];
  /// <summary>
  /// Cell count of the widest row, header included; CalcCols creates exactly this many columns.
  /// </summary>
  internal int miCellCountMax;

  internal cWikiTable.nType meType;
  // Used when reading the header. Determines the format of the content table(s).
  internal gM.nFT meRefFT;
  /// <summary>
  /// Target category for ImportCatCont and ImportCatContVT4, which both call mCat.Add, so it must
  /// be set before either runs.
  /// </summary>
  internal cCat mCat;
  /// <summary>
  /// True after construction when there is a header or at least one data row; CalcCols can only
  /// clear it, never set it again.
  /// </summary>
  private bool mbIsValid;

  /// <summary>
  /// Parameters: vsWTLine holds all page lines, viTextStartLine and vkTextStartChar mark where the
  /// description text starts, viTableStart is the "{|" line and viTableEnd the closing line, which
  /// also acts as the end marker of the last row.
  /// </summary>
  internal cWikiTable(cWikiPage vParentPage, string[] vsWTLine, int viTextStartLine, int vkTextStartChar, int viTableStart, int viTableEnd, cUI vUI, cWikiLog vLog)
  {
   // - - - - - - - - - -
   //                     | text  | text as given in wiki page
   //                     |       | ...

   // ?                  <noinclude>
   // ?                  <div style="background-color:#FFFD82"> ... </div>
   //                     | text | text prior to the table
   //                     |      | 
   //                     |      |
   // start of table      {| class=wikitable
   //  | class="erste" | Task-o-l\*g\*ia

   //  ! Aufgabe
   //  ! Bezeichnung

   //  |
   //  | Planung des Projektablaufs, insbesondere Terminplanung
   //  | Berechnung der für das Projekt notwendigen Arbeitszeit aller Projektmitarbeiter
   //  | Einsatz von Software für das IT-Projektmanagement bzw. Eignungsbewertung solcher Software

   //  | Kennzeichnung der Kritikalität von Risiken
   //  | Initiierung von Massnahmen für die Risikovermeidung
   //  | Management der bei der Risikovermeidung beteiligten Mitarbeiter
   // end of table                   }

   mParentPage = vParentPage;
   this.miFirstLine = viTableStart;
   this.meType = cWikiTable.nType.Unknown;
   // Count - 1 means the walk starts from the latest title; with an empty title list this is -1
   // and the loop below does not run.
   mjITitle = mParentPage.mTitles.Count - 1;
   mUI = vUI;

   // find titles
   int jLevel = cWikiTable.miM_TITLE + 1;
   int jLevelOfPreviousTitle = jLevel;
   mTopTitle = null;
   msTitle = "";
   // Example: titles at indices 1 to 4 with levels 1, 2, 3, 3. The walk takes index 4 (level 3 <
   // 8), skips index 3 (3 is not < 3), takes index 2 (level 2) and index 1 (level 1), which
   // becomes mTopTitle. Index 0 is never visited.
   for (int j = mjITitle; j >= 1; j -= 1)
   {
    cWikiTitle oTitle = mParentPage.mTitles[j];
    if (oTitle.miLevel < jLevelOfPreviousTitle)
    {
     jLevelOfPreviousTitle = oTitle.miLevel;
     mTitle[jLevelOfPreviousTitle] = oTitle;
     mTopTitle = oTitle;
     msTitle = oTitle.msText;
    }
   }

   StringBuilder sbText = new StringBuilder();
   // Only the first description line is cut at vkTextStartChar and kept as is; the following lines
   // pass through cWiki.ReadText.
   if (viTextStartLine < viTableStart)
   {
    sbText.AppendLine(vsWTLine[viTextStartLine].Substring(vkTextStartChar));
    for (int jLine = viTextStartLine + 1; jLine < viTableStart; jLine++)
    {
     sbText.AppendLine(cWiki.ReadText(vsWTLine[jLine], false, false));
    }
    msDescription = sbText.ToString();
   }

   // - - - - - - - - - - READ TABLE ROWS
   int iLineStart = -1;
   // iLineStart stays -1 until the first "|-" is seen, so lines between the "{|" line and the
   // first "|-" never form a row. Reaching viTableEnd closes the last row at viTableEnd - 1.
   for (int i = viTableStart + 1; i <= viTableEnd; i++)
   {
    if (i >= viTableEnd || gV.StrBeginsWithB(vsWTLine[i], "|-"))
    {
     if (i <= iLineStart)
     {// empty line
      vLog.AppendLine(cWikiLog.nType.Warning, iLineStart, mUI.Res((int)gM.nResMsg.DTB_TableLineIsEmpty, "Leere Tabellenzeile"));
      iLineStart = i + 1;
     }
     else
     {
      if (iLineStart < 0)
      {
       iLineStart = i + 1;
      }
      else
      {
       // The row constructor reports through this box whether the row consists of header cells.
       cBoxedBoolean oIsHeader = new cBoxedBoolean();
       cWikiTableRow oRow = new cWikiTableRow(this, vsWTLine, iLineStart, i - 1, oIsHeader, vLog);
       if (!oRow.IsValid)
       {
        // error should have been logged by constructor
        vLog.AppendLine(cWikiLog.nType.Err, iLineStart, mUI.Res((int)gM.nResMsg.DTB_TableLineIsEmptyOrInvalid, "Leere oder ungültige Tabellenzeile"));
       }
       else
       {
        // A header row counts as the header only while no data row has been added; a later header
        // row that arrives before any data row replaces mHeader, and one after data rows is kept
        // as a data row with a warning.
        if (mRows.Count == 0 && oIsHeader.mbValue)
        {
         mHeader = oRow;
        }
        else
        {
         if (oIsHeader.mbValue)
         {
          vLog.AppendLine(cWikiLog.nType.Warning, iLineStart, mUI.Res((int)gM.nResMsg.DTB_OnlyTopTableRowMayHaveHeadings, "Tabellenüberschriften sind nur in der obersten Tabellenzeile erlaubt"));
         }
         mRows.Add(oRow);
        }
       }
       iLineStart = i + 1;
      }
     }
    }
   }

   // Rows may have different cell counts; the maximum decides how many columns CalcCols creates,
   // so short rows simply lack the trailing cells.
   miCellCountMax = 0;
   if (mHeader != null)
   {
    miCellCountMax = System.Math.Max(miCellCountMax, mHeader.mCells.Count);
   }
   foreach (cWikiTableRow oRow in mRows)
   {
    miCellCountMax = System.Math.Max(miCellCountMax, oRow.mCells.Count);
   }

   // Validity here only means the table has content; column and type checks in CalcCols can still
   // clear it.
   mbIsValid = (mHeader != null) || (mRows.Count > 0);
  }

  /// <summary>
  /// Disposes every data row and every column; the entries of mColRefs come from mCols, so they are
  /// disposed through mCols.
  /// </summary>
  internal void Dispose()
  {
   foreach (cWikiTableRow oRow in mRows)
   {
    oRow.Dispose();
   }
   mRows.Clear();
   foreach (cWikiTableCol oCol in mCols)
   {
    oCol.Dispose();
   }
   mCols.Clear();
   mUI = null;
  }

  /// <summary>
  /// Builds the column list from the header and decides the table type. Pass 1 lets columns with a
  /// known type vote on meType, then asks every column to derive its type from its caption given
  /// that tentative table type. Pass 2 repeats the vote with the refined column types, logs columns
  /// still unknown, and collects Voc_Ref columns. The required columns for the resulting type are
  /// then checked and meRefFT is set. Must run after the constructor and before MatchRefCols or any
  /// import.
  /// </summary>
  internal void CalcCols(cWikiLog vLog, cWikiPage.nType vePageType, cUI vUI)
  {
   // create cols
   cWikiTableRow oHeader = mHeader;

   mCols.Clear();
   // A column gets the header cell at its position and that cell's line; columns past the header's
   // last cell, or all columns when there is no header, get a null caption and the table's first
   // line.
   for (int jCol = 0; jCol < miCellCountMax; jCol++)
   {
    if (oHeader == null)
    {
     mCols.Add(new cWikiTableCol(vUI, this, jCol, miFirstLine, vLog, vePageType, null));
    }
    else
    {
     if (jCol >= oHeader.mCells.Count)
     {
      mCols.Add(new cWikiTableCol(vUI, this, jCol, miFirstLine, vLog, vePageType, null));
     }
     else
     {
      mCols.Add(new cWikiTableCol(vUI, this, jCol, oHeader.mCells[jCol].miFirstLine, vLog, vePageType, oHeader.mCells[jCol]));
     }
    }
   }

   // meType is reset only before pass 1, so pass 2 starts from the type found in pass 1; errors
   // set in pass 1 also stay in force.
   meType = cWikiTable.nType.Unknown;
   for (int iPass = 1; iPass <= 2; iPass++)
   {
    // mColOfType is rebuilt in each pass because column types can change between passes.
    for (int j = 0; j < 35; j++)
    {
     mColOfType[j] = null;
    }

    foreach (cWikiTableCol oCol in mCols)
    {
     if (oCol.meType == cWikiTableCol.nType.Unknown)
     {
      // Unknown columns are only reported in pass 2, after RetrieveTypeFromCaption has had its
      // chance.
      if (iPass == 2)
      {
       vLog.AppendLine(cWikiLog.nType.Err, oCol.miFirstLine, mUI.Res((int)gM.nResMsg.DTB_ColTypeCantbIdentified, "Spaltentyp konnte nicht identifiziert werden. Bitte kennzeichnen Sie diese Spalte mit einem Spaltentyp!"));
      }
     }
     else
     {
      nType oColTableType = oCol.TableType;
      if (this.meType == nType.Unknown)
      {
       this.meType = oColTableType;
      }
      else
      {
       if (this.meType != oColTableType)
       {
        bool bIsError = true;

        // VF_Cat_X acts as a placeholder that agrees with any concrete category type. Example:
        // meType is VF_Cat_X and a VF_CatScope column arrives, so meType becomes VF_CatScope; a
        // later VF_Cat_X column then passes without changing it. Two different concrete types,
        // e.g. VF_CatScope and OLD_VF_CatRef, or any other mismatch, give an error.
        switch (oColTableType)
        {
         case nType.VF_CatScope:
         case nType.OLD_VF_CatRef:
         case nType.OLD_VF_CatAttr:
         case nType.OLD_VF_CatNum:
         case nType.OLD_VF_CatText:
          if (meType == nType.VF_Cat_X)
          {
           meType = oColTableType;
           bIsError = false;
          }
          break;
         case nType.VF_Cat_X:
          switch (meType)
          {
           case nType.VF_CatScope:
           case nType.OLD_VF_CatRef:
           case nType.OLD_VF_CatAttr:
           case nType.OLD_VF_CatNum:
           case nType.OLD_VF_CatText:
            bIsError = false;
            break;
          }
          break;
        }


        if (bIsError)
        {
         vLog.AppendLine(cWikiLog.nType.Err, oCol.miFirstLine, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_TabltypeCantContainColtype, "Tabellen vom Typ '~1' können keine Spalten vom Typ '~2' enthalten!"), cWikiTable.NameOfType(this.meType, mUI), oCol.Key(mUI)));
         this.mbIsValid = false;
        }
       }
      }

      // Voc_Ref columns never enter mColOfType and are only collected in pass 2, so a table may
      // hold several of them.
      if (oCol.meType == cWikiTableCol.nType.Voc_Ref)
      {
       if (iPass == 2)
       {
        bool bColIsDoubled = false;

        // Duplicates are detected by msRefTable ignoring case; a column with an empty msRefTable
        // is never counted as a duplicate and is still added to mColRefs.
        if (gV.StrHasContent(oCol.msRefTable))
        {
         foreach (cWikiTableCol oDoubleCol in mColRefs)
         {
          if (oDoubleCol.msRefTable.ToUpper() == oCol.msRefTable.ToUpper())
          {
           bColIsDoubled = true;
          }
         }
        }

        if (bColIsDoubled)
        {
         vLog.AppendLine(cWikiLog.nType.Err, oCol.miFirstLine, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_ColumnTitle1DoubledBecauseOfThat, "Spaltentitel '~1': Diese Spalte ist doppelt!"), oCol.msRefTable));
         // A duplicate reference column is disabled but, unlike a duplicate of another column
         // type, does not invalidate the table.
         oCol.IsValid = false;
        }
        else
        {
         mColRefs.Add(oCol);
        }
       }
      }
      else if (mColOfType[(int)oCol.meType] == null)
      {
       // The first column of a type wins the slot; any further column of that type logs an error
       // and invalidates the table.
       mColOfType[(int)oCol.meType] = oCol;
      }
      else
      {
       vLog.AppendLine(cWikiLog.nType.Err, oCol.miFirstLine, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_TablemayContainOnly1Coltype, "Die Tabelle darf nur eine Spalte des Typs '~1' enthalten!"), oCol.Key(mUI)));
       this.mbIsValid = false;
      }
     }
    }

    if (iPass == 1)
    {
     foreach (cWikiTableCol oCol in mCols)
     {
      // Columns interpret their captions in the light of the table type found so far, which is why
      // a second pass is needed.
      oCol.RetrieveTypeFromCaption(vLog, this.meType, vePageType, vUI);
     }
    }
   }

   // check col types
   if (!mbIsValid)
   {
    return;
   }
   else if (this.meType == nType.VF_Cat_X)
   {
    // VF_Cat_X alone is never a usable type: only category columns that fit any category table
    // were found.
    vLog.AppendLine(cWikiLog.nType.Err, miFirstLine, mUI.Res((int)gM.nResMsg.DTB_TabletypeUnclear, "Tabellentyp unklar! Mindestens eine Spalte fehlt in dieser Tabelle bzw. ist falsch gekennzeichnet!"));
    this.mbIsValid = false;
    return;
   }
   else if (this.meType == nType.Unknown)
   {
    vLog.AppendLine(cWikiLog.nType.Err, miFirstLine, mUI.Res((int)gM.nResMsg.DTB_TabletypeCantbIdentified, "Tabellentyp konnte nicht identifiziert werden. Bitte kennzeichnen Sie die Spalten dieser Tabelle mit einem Spaltentyp!"));
    this.mbIsValid = false;
    return;
   }
   else
   {
    // Each case lists the columns the table type requires. The compound &= evaluates CheckCol
    // every time, so every missing column is logged, not just the first.
    switch (this.meType)
    {
     case cWikiTable.nType.Index1Natives:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index1_CpM, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index1_Foreign, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index1_Native, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index1_PageCount, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index1_EntryCount, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index1_LastUpdated, vLog);
      break;

     case cWikiTable.nType.Index2Pairs:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index2_CpM, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index2_Pair, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index2_PageCount, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index2_EntryCount, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index2_LastUpdated, vLog);
      break;

     case cWikiTable.nType.Index3Files:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index3_CpM, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index3_Name, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index3_Contents, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Index3_Changed, vLog);
      break;

     case cWikiTable.nType.VF_Voc:
      // A vocabulary table needs at least one of the Voc_W1, Voc_W2, Voc_S1 or Voc_S2 columns; the
      // error text names only the two word column markers as hints.
      bool bCol = this.HasColOfType(cWikiTableCol.nType.Voc_W1) || this.HasColOfType(cWikiTableCol.nType.Voc_W2);
      bool bSent = this.HasColOfType(cWikiTableCol.nType.Voc_S1) || this.HasColOfType(cWikiTableCol.nType.Voc_S2);
      if (!bCol && !bSent)
      {
       vLog.AppendLine(cWikiLog.nType.Err, miFirstLine, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_TabletypeVocclustAtLeast1Contcoltype, "V+tabellen müssen mindestens eine Spalte mit V+n{{keywords}} oder Sätzen enthalten! Bitte ergänzen Sie eine Spalte bzw. kennzeichnen die Spalten dieser Tabelle mit dem Spaltentyp '~1', '~2' etc.!"), cWikiTableCol.CommOfType(cWikiTableCol.nType.Voc_W1), cWikiTableCol.CommOfType(cWikiTableCol.nType.Voc_W2)));
       this.mbIsValid = false;
      }
      break;

     case cWikiTable.nType.VF_CatScope:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Cat_Scope, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Cat_Caption, vLog);
      break;

     case cWikiTable.nType.OLD_VF_CatRef:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.OLD_Cat_ID, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Cat_Caption, vLog);
      break;

     case cWikiTable.nType.OLD_VF_CatAttr:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.OLD_Cat_Alias, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Cat_Caption, vLog);
      break;

     case cWikiTable.nType.OLD_VF_CatNum:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.OLD_Cat_Num_Min, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.OLD_Cat_Num_Max, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Cat_Caption, vLog);
      break;

     case cWikiTable.nType.OLD_VF_CatText:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.OLD_Cat_Text_Min, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.OLD_Cat_Text_Max, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Cat_Caption, vLog);
      break;

     case cWikiTable.nType.VF_Info:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Info_Key, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Info_Value, vLog);
      break;

     case cWikiTable.nType.VF_Abbrevs:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Abbrev_Short, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Abbrev_Long, vLog);
      break;

     case cWikiTable.nType.VF_ComplexData:
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Complex_Key, vLog);
      this.mbIsValid &= this.CheckCol(cWikiTableCol.nType.Complex_Value, vLog);
      break;

     default:
      // Unknown and VF_Cat_X returned above and every other named type has a case, so only a value
      // outside the enum reaches this.
      gM.UnexpectedCase("");
      break;
    }
   }
   if (!this.mbIsValid)
   {
    return;
   }
   // Only category table types get a reference format; every other type maps to gM.nFT.Unknown,
   // which MatchRefCols treats as not referenceable.
   switch (this.meType)
   {
    default:
     this.meRefFT = gM.nFT.Unknown;
     break;
    case cWikiTable.nType.VF_CatScope:
     this.meRefFT = gM.nFT.CatRef;
     break;
    case cWikiTable.nType.OLD_VF_CatRef:
     this.meRefFT = gM.nFT.OLD_SelRef;
     break;
    case cWikiTable.nType.OLD_VF_CatAttr:
     this.meRefFT = gM.nFT.OLD_SelAttr;
     break;
    case cWikiTable.nType.OLD_VF_CatNum:
     this.meRefFT = gM.nFT.OLD_SelNum;
     break;
    case cWikiTable.nType.OLD_VF_CatText:
     this.meRefFT = gM.nFT.OLD_SelText;
     break;
   }
  }

  /// <summary>
  /// Links each reference column of a valid vocabulary table to a category. A column is disabled
  /// when its msRefTable is empty or the page has no category tables at all. Otherwise the first
  /// valid category table whose msTitle matches msRefTable, ignoring case, decides: an Unknown
  /// format or a name rejected by cVF.CheckCatName disables the column, an accepted name loads the
  /// category in that table's format. When no table matches, the column is handled as an old-style
  /// reference whose values are taken from this table's own cells.
  /// </summary>
  internal void MatchRefCols(cWikiLog vLog)
  {
   // V+tabellen setzen voraus, daß vor ihnen mindestens ein anderer Tabellentyp existiert hat
   if (this.meType != nType.VF_Voc)
   {
    return;
   }

   if (!mbIsValid)
   {
    return;
   }

   foreach (cWikiTableCol oColRef in mColRefs)
   {
    if (string.IsNullOrEmpty(oColRef.msRefTable))
    {
     oColRef.IsValid = false;
    }
    else if (mParentPage.mCatTables.Count == 0)
    {
     oColRef.IsValid = false;
    }
    else
    {
     bool bSearchInCatData = false;
     foreach (cWikiTable oCatTable in mParentPage.mCatTables)
     {
      // Only the first matching table is looked at; every branch below leaves the loop.
      if (oCatTable.mbIsValid && (oCatTable.msTitle.ToUpper() == oColRef.msRefTable.ToUpper()))
      {
       oColRef.mFirstRefTable = oCatTable;
       oColRef.meRefFT = oCatTable.meRefFT;
       if (oColRef.meRefFT == gM.nFT.Unknown)
       {
        oColRef.IsValid = false;
        break;
       }

       cVF.cCheckCatNameResult oCheckName = cVF.CheckCatName(oColRef.msRefTable, mUI);
       if (oCheckName.mbNameAllowed)
       {
        bSearchInCatData = true;
        break;
       }
       else
       {
        vLog.AppendLineVoc(cWikiLog.nType.Err, mHeader, oColRef, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_ColumnTitle1nameNot, "Spaltentitel '~1': ~2 Die Spalte konnte nicht eingelesen werden!"), oColRef.msRefTable, oCheckName.msErrorMsg));
        oColRef.IsValid = false;
        break;
       }
      }
     }

     if (bSearchInCatData)
     {
      // The category comes from the parent page in the format of the matched category table.
      oColRef.mCat = mParentPage.Cat(oColRef.msRefTable, true, oColRef.meRefFT);
     }
     else if (oColRef.IsValid)
     {
      // No category table found.
      // But it's an old style voc table.
      // Seach for the reference in the voc tables.

      oColRef.mCat = this.mParentPage.Cat(oColRef.msRefTable, true, gM.nFT.OLD_SelAttr);
      // Old-style path: the category uses the OLD_SelAttr format and is filled from the values
      // found in this column.
      ImportCatContFromRefs(oColRef.mjIndex, oColRef.mCat, vLog);
     }
    }
   }
  }

  /// <summary>
  /// Fills vDestCat from the cells of column vjColIndex in every data row. Each cell is read as
  /// plain text and split at "; " and ", ", each trimmed piece becomes an item whose caption and
  /// scope are the same text, and pieces already present as keys are skipped. Example: cells "red;
  /// blue" and "blue, green" add "red", "blue" and "green" once each.
  /// </summary>
  private void ImportCatContFromRefs(int vjColIndex, cCat vDestCat, cWikiLog vLog)
  {
   // find entries in voc cells
   // old style v+ pages: atributes must be listed in voc table.
   // we import these attributes to the category if they're not found there

   string[] oListStySep = new string[2];
   oListStySep[0] = "; ";
   oListStySep[1] = ", ";

   foreach (cWikiTableRow oRow in this.mRows)
   {
    string sContent = cWiki.ReadText(oRow.mCells[vjColIndex].msWT, false, false);
    if (!string.IsNullOrEmpty(sContent))
    {
     // StringSplitOptions.None keeps empty pieces, such as the piece after a trailing "; "; the
     // StrHasContent check below drops them.
     string[] sElem = sContent.Split(oListStySep, StringSplitOptions.None);
     if (sElem != null)
     {
      if (sElem.Length > 0)
      {
       foreach (string sAttrRaw in sElem)
       {
        string sAttr = sAttrRaw.Trim();
        if (gV.StrHasContent(sAttr))
        {
         if (!vDestCat.ContainsKey(sAttr))
         {
          vDestCat.Add(sAttr, sAttr, "");
         }
        }
       }
      }
     }
    }
   }
  }

  /// <summary>
  /// Returns false and logs an error when the table has no column of veType; the message names the
  /// table type, the column type key and the marker text CommOfType gives for adding that column.
  /// </summary>
  private bool CheckCol(cWikiTableCol.nType veType, cWikiLog vLog)
  {
   if (!HasColOfType(veType))
   {
    vLog.AppendLine(cWikiLog.nType.Err, miFirstLine, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_TabletypeNeedsColtypeCol, "Tabellen des Typs '~1' benötigen eine Spalte vom Typ '~2'. Bitte ergänzen Sie diese Spalte bzw. kennzeichnen eine der Spalten dieser Tabelle mit dem Zusatz '~3'!"), cWikiTable.NameOfType(meType, mUI), cWikiTableCol.KeyOfType(veType, mUI), cWikiTableCol.CommOfType(veType)));
    return false;
   }
   return true;
  }

  /// <summary>
  /// Voc_Ref columns are looked up in mColRefs, every other type in mColOfType.
  /// </summary>
  internal bool HasColOfType(cWikiTableCol.nType veType)
  {
   if (veType == cWikiTableCol.nType.Voc_Ref)
   {
    return mColRefs.Count > 0;
   }
   else
   {
    return mColOfType[(int)veType] != null;
   }
  }

  /// <summary>
  /// Returns null when no column of that type exists, which the import methods use to skip that
  /// column. Voc_Ref has no single column and is reported as an unexpected case.
  /// </summary>
  internal cWikiTableCol ColOfType(cWikiTableCol.nType veType)
  {
   if (veType == cWikiTableCol.nType.Voc_Ref)
   {
    gM.UnexpectedCase("");
    return null;
   }
   else
   {
    return mColOfType[(int)veType];
   }
  }

  internal bool IsValid
  {
   get
   {
    return mbIsValid;
   }
  }

  /// <summary>
  /// Localised display name of a table type for log messages. VF_CatScope and VF_Cat_X share one
  /// name, and VF_ComplexData puts "COMPLEX_DATA" into the ~1 placeholder through gV.Tx.
  /// </summary>
  internal static string NameOfType(cWikiTable.nType veType, cUI vUI)
  {
   switch (veType)
   {
    case nType.VF_Voc:
     return vUI.Res((int)gM.nResMsg.Category0ExtraVoc, "V+tabelle");
    case nType.VF_CatScope:
    case nType.VF_Cat_X:
     return vUI.Res((int)gM.nResMsg.Category0ExtraCat, "Zusatzkategorie");
    case nType.OLD_VF_CatRef:
     return vUI.Res((int)gM.nResMsg.DTB_TableTreatCatRef, "Zusatzkategorie, eindeutige Zuordnung");
    case nType.OLD_VF_CatAttr:
     return vUI.Res((int)gM.nResMsg.DTB_TableTreatCatAttr, "Zusatzkategorie, Stichwortliste");
    case nType.OLD_VF_CatNum:
     return vUI.Res((int)gM.nResMsg.DTB_TableTreatCatNum, "Zusatzkategorie, Zahlenbereich");
    case nType.OLD_VF_CatText:
     return vUI.Res((int)gM.nResMsg.DTB_TableTreatCatText, "Zusatzkategorie, Textbereich");
    case nType.VF_Info:
     return vUI.Res((int)gM.nResMsg.Category0ExtraInfo, "{{Zusatz-}}Info");
    case nType.VF_Abbrevs:
     return vUI.Res((int)gM.nResMsg.TableTreatAbbrev, "Abkürzungen");
    case nType.VF_ComplexData:
     return gV.Tx(vUI.Res((int)gM.nResMsg.TableTreatcomplexdata, "~1-Datentabelle"), "COMPLEX_DATA");
    case nType.Unknown:
     return vUI.Res((int)gM.nResMsg.TableTypeUnknown, "(unbekannt)");
    case nType.Index1Natives:
     return vUI.Res((int)gM.nResMsg.DTB_TableTreatindex1, "Liste der Muttersprachen");
    case nType.Index2Pairs:
     return vUI.Res((int)gM.nResMsg.DTB_TableTreatindex2, "Liste der Sprachpaare");
    case nType.Index3Files:
     return vUI.Res((int)gM.nResMsg.TableTreatindex3, "Wortschatz{{vocabulary}}liste");
    default:
     gM.UnexpectedCase("");
     return "";
   }
  }

  /// <summary>
  /// Tables with a Cat_Scope column (the newer format, marked VT5 below) add one item per data row
  /// with the cell texts as caption and scope, with no check for empty or repeated values. Tables
  /// without one go to ImportCatContVT4.
  /// </summary>
  internal void ImportCatCont(cUI vUI, cWikiLog vLog)
  {
   if (!HasColOfType(cWikiTableCol.nType.Cat_Scope))
   {
    ImportCatContVT4(vUI, vLog);
    return;
   }

   cWikiTableCol oColScope = ColOfType(cWikiTableCol.nType.Cat_Scope);
   cWikiTableCol oColCaption = ColOfType(cWikiTableCol.nType.Cat_Caption);

   // VT5:
   foreach (cWikiTableRow oRow in mRows)
   {
    // oColScope is not null here because of the HasColOfType check above, but the guard keeps both
    // reads symmetrical.
    string sScope = oColScope == null ? "" : cWiki.ReadText(oRow.WTItem(cWikiTableCol.nType.Cat_Scope), false, false);
    string sCaption = oColCaption == null ? "" : cWiki.ReadText(oRow.WTItem(cWikiTableCol.nType.Cat_Caption), false, false);

    mCat.Add(sCaption, sScope, "");
   }
  }

  /// <summary>
  /// Older category formats: the scope of each row is derived from the table type. OLD_VF_CatRef
  /// uses a positive ID or a free scope, OLD_VF_CatAttr uses the alias, and the number and text
  /// range types use their min and max cells. Rows that fail a check are skipped with an error; the
  /// others are added with the caption cell text.
  /// </summary>
  internal void ImportCatContVT4(cUI vUI, cWikiLog vLog)
  {
   cWikiTableCol oColID = ColOfType(cWikiTableCol.nType.OLD_Cat_ID);
   cWikiTableCol oColCaption = ColOfType(cWikiTableCol.nType.Cat_Caption);

   // VT4:
   foreach (cWikiTableRow oRow in mRows)
   {
    string sCaption = oColCaption == null ? "" : cWiki.ReadText(oRow.WTItem(cWikiTableCol.nType.Cat_Caption), false, false);
    string sScope = "";

    switch (this.meType)
    {
     case nType.OLD_VF_CatRef:
      if (oColID == null)
      {
       // Without an ID column each row gets the next free scope of the category.
       sScope = mCat.GetFreeScope();
      }
      else
      {
       int iID = cWiki.ReadInt(oRow.WTItem(cWikiTableCol.nType.OLD_Cat_ID), -1, -1);
       // Any ID of zero or below skips the row with an error.
       if (iID <= 0)
       {
        vLog.AppendLineCat(cWikiLog.nType.Err, msTitle, oRow, oColID, vUI.Res((int)gM.nResMsg.DTB_TableTreatCatRefValueIssues, "Null oder negative Werte sind in dieser Spalte nicht zulässig! Diese Zeile konnte nicht eingelesen werden."));
        continue;
       }
       else
       {
        sScope = cCatItem.ScopeFromInt(iID);
        // A scope already in the category means an earlier row had the same ID; only the first row
        // with that ID is imported. Example: ID 3 in the second and fifth rows keeps the second
        // and logs the fifth.
        if (mCat.ContainsKey(sScope))
        {
         vLog.AppendLineCat(cWikiLog.nType.Err, msTitle, oRow, oColID, gV.Tx(vUI.Res((int)gM.nResMsg.DTB_TableTreatCatRefValueIssues2, "Der Wert ~1 kommt in dieser Spalte mehrfach vor! Nur die erste Zeile mit diesem Wert konnte eingelesen werden."), gV.CultStr(iID)));
         continue;
        }
       }
      }
      break;
     case nType.OLD_VF_CatAttr:
      string sAttr = "";
      if (HasColOfType(cWikiTableCol.nType.OLD_Cat_Alias))
      {
       sAttr = cWiki.ReadText(oRow.WTItem(cWikiTableCol.nType.OLD_Cat_Alias), false, false);
      }
      // A missing alias column gives an empty alias, which ScopeFromAlias then turns into the
      // scope.
      sScope = cCatItem.ScopeFromAlias(sAttr);
      break;
     // Missing min or max columns count as 0.
     case nType.OLD_VF_CatNum:
      float fMin = 0;
      if (HasColOfType(cWikiTableCol.nType.OLD_Cat_Num_Min))
      {
       fMin = cWiki.ReadSng(oRow.WTItem(cWikiTableCol.nType.OLD_Cat_Num_Min), 0, 0);
      }
      float fMax = 0;
      if (HasColOfType(cWikiTableCol.nType.OLD_Cat_Num_Max))
      {
       fMax = cWiki.ReadSng(oRow.WTItem(cWikiTableCol.nType.OLD_Cat_Num_Max), 0, 0);
      }
      sScope = cCatItem.ScopeFromRange(fMin, fMax);
      break;
     case nType.OLD_VF_CatText:
      string sMin = "";
      if (HasColOfType(cWikiTableCol.nType.OLD_Cat_Text_Min))
      {
       sMin = cWiki.ReadText(oRow.WTItem(cWikiTableCol.nType.OLD_Cat_Text_Min), false, false);
      }
      string sMax = "";
      if (HasColOfType(cWikiTableCol.nType.OLD_Cat_Text_Max))
      {
       sMax = cWiki.ReadText(oRow.WTItem(cWikiTableCol.nType.OLD_Cat_Text_Max), false, false);
      }
      sScope = cCatItem.ScopeFromRange(sMin, sMax);
      break;
     // Any other table type has no old category format, so each of its rows is skipped after
     // reporting.
     default:
      gM.UnexpectedCase("");
      sScope = null;
      continue;
    }

    mCat.Add(sCaption, sScope, "");
   }
  }

  /// <summary>
  /// Turns each valid data row into a cVoc added to vVF, unless the row continues the previous one.
  /// Pass 1 of the inner loop combines the Voc_W1 and Voc_S1 columns into entry 1, pass 2 combines
  /// Voc_W2 and Voc_S2 into entry 2. The Voc_Info cell serves as footnote text for both passes.
  /// Reference columns set the voc's category references, and vtSetDate becomes both its creation
  /// and change time.
  /// </summary>
  internal void ImportVocCont(cVF vVF, cWikiLog vLog, cWikiOpt vOpt, DateTime vtSetDate)
  {
   // oColMainW/oColMainS hold the Voc_W1 and Voc_W2 columns and oColAddW/oColAddS the Voc_S1 and
   // Voc_S2 columns; the pass loop pairs them by index.
   cWikiTableCol oColMainW = ColOfType(cWikiTableCol.nType.Voc_W1);
   cWikiTableCol oColMainS = ColOfType(cWikiTableCol.nType.Voc_W2);
   cWikiTableCol oColAddW = ColOfType(cWikiTableCol.nType.Voc_S1);
   cWikiTableCol oColAddS = ColOfType(cWikiTableCol.nType.Voc_S2);
   cWikiTableCol oColInfo = ColOfType(cWikiTableCol.nType.Voc_Info);

   // Treat lines
   cVoc oVocLast = null;
   foreach (cWikiTableRow oRow in this.mRows)
   {
    if (oRow.IsValid)
    {
     // A row joins the previous voc only if one exists, a main and an added column are present, at
     // least one added cell has text, and both main cells are exactly "~" after trimming. Example:
     // after a row "house | Haus", a row "~ | ~" with sentence cells adds those sentences to the
     // same voc instead of creating a new one.
     bool bJoinSense = false;
     if (oVocLast == null)
     {
      bJoinSense = false;
     }
     else if (oColMainW == null && oColMainS == null)
     {
      bJoinSense = false;
     }
     else if (oColAddW == null && oColAddS == null)
     {
      bJoinSense = false;
     }
     else if (string.IsNullOrEmpty(gV.ObjStr(oRow.WTItem(oColAddW), "", "").Trim()) && string.IsNullOrEmpty(gV.ObjStr(oRow.WTItem(oColAddS), "", "").Trim()))
     {
      bJoinSense = false;
     }
     else
     {
      string sCheckMainW = gV.ObjStr(oRow.WTItem(oColMainW), "", "").Trim();
      string sCheckMainS = gV.ObjStr(oRow.WTItem(oColMainS), "", "").Trim();
      bJoinSense = ((sCheckMainW == "~") && (sCheckMainS == "~"));
     }

     if (!bJoinSense)
     {
      // References are only set for a new voc; a joined row keeps the previous voc's references.
      oVocLast = vVF.NewVoc();
      foreach (cWikiTableCol oColRef in mColRefs)
      {
       if (oColRef.IsValid)
       {
        switch (oColRef.meRefFT)
        {
         case gM.nFT.CatRef:
          oVocLast.SetRef(oColRef.msRefTable, cWiki.ReadText(oRow.WTItem(oColRef), false, false).Trim());
          break;
         // A numeric cell becomes a scope directly. A non-numeric cell is looked up by item name;
         // when it is not found, an item is added with a free scope and an error is logged so the
         // reference still resolves. A negative number logs an error and stores an empty scope.
         case gM.nFT.OLD_SelRef:
          {
           string sRef = cWiki.ReadText(oRow.WTItem(oColRef), false, false).Trim();
           int iReference = cWiki.ReadInt(sRef, int.MinValue, int.MinValue);
           string sScope = "";
           if (iReference == int.MinValue || !gV.StrIsInt(sRef))
           {
            string sValue = sRef;
            cCatItem o = oColRef.mCat.FindItemOfName(sValue);
            if (o != null)
            {
             sScope = o.SuggestedRef;
            }
            else
            {
             sScope = oColRef.mCat.GetFreeScope();
             oColRef.mCat.Add(sValue, sScope, "");
             vLog.AppendLineVoc(cWikiLog.nType.Err, oRow, oColRef, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_TableTreatCatRefValueMissing, "Dieser Eintrag fehlt in der Zusatztabelle '~1'! Er wurde automatisch ergänzt."), oColRef.msRefTable));
            }
           }
           else if (iReference < 0)
           {
            vLog.AppendLineVoc(cWikiLog.nType.Err, oRow, oColRef, mUI.Res((int)gM.nResMsg.PositiveIntegerOrZeroExpected, "Positive Ganzzahl oder Null erwartet!"));
            sScope = "";
           }
           else
           {
            sScope = cCatItem.ScopeFromInt(iReference);
           }
           oVocLast.SetRef(oColRef.msRefTable, sScope);
           break;
          }
         case gM.nFT.OLD_SelNum:
          // float.MinValue doubles as the parse-failure value; such cells log an error and store
          // 0.
          float fValue = cWiki.ReadSng(oRow.WTItem(oColRef), float.MinValue, float.MinValue);
          if (fValue == float.MinValue)
          {
           vLog.AppendLineVoc(cWikiLog.nType.Err, oRow, oColRef, mUI.Res((int)gM.nResMsg.DTB_TableTreatCatNumValueIssues, "Zahlenwert erwartet! Der gegenwärtige Zelleninhalt konnte nicht in eine Zahl umgewandelt werden."));
           fValue = 0;
          }
          oVocLast.SetRef(oColRef.msRefTable, fValue);
          break;
         case gM.nFT.OLD_SelText:
         case gM.nFT.OLD_SelAttr:
          oVocLast.SetRef(oColRef.msRefTable, cWiki.ReadText(oRow.WTItem(oColRef), false, false).Trim());
          break;
        }
       }
      }
     }

     for (int iPass = 1; iPass <= 2; iPass++)
     {
      cWikiTableCol oColMain = null;
      cWikiTableCol oColAdd = null;
      if (iPass == 1)
      {
       oColMain = oColMainW;
       oColAdd = oColAddW;
      }
      else
      {
       oColMain = oColMainS;
       oColAdd = oColAddS;
      }
      string sComm = "";
      if (oColInfo != null)
      {
       sComm = gV.ObjStr(oRow.WTItem(oColInfo), "", "").Trim();
      }

      // For a joined row the entry starts from the previous voc's entry for this pass, so the new
      // sentences are added to it.
      cVEntry oCurEntry = null;
      if (bJoinSense)
      {
       oCurEntry = new cVEntry(iPass, oVocLast.VEntry(iPass), false, false, false, false, null, -1, false, "");
      }
      else
      {
       oCurEntry = new cVEntry(iPass);
      }
      bool bTreatedBit = false;
      // The main cell of a joined row only holds "~", so it is not parsed; only the added cell
      // contributes.
      if (oColMain != null)
      {
       if (!bJoinSense)
       {
        string sMain = gV.ObjStr(oRow.WTItem(oColMain), "", "").Trim();
        if (ImportTreatBlock(vVF, oCurEntry, sMain, sComm, false, oRow, oColMain, oColInfo, vLog, vOpt))
        {
         bTreatedBit = true;
        }
       }
      }
      if (oColAdd != null)
      {
       string sAdd = gV.ObjStr(oRow.WTItem(oColAdd), "", "").Trim();
       // Added cells are parsed with vbIsPhr true, so their units are split with the phrase
       // separators and start on new lines.
       if (ImportTreatBlock(vVF, oCurEntry, sAdd, sComm, true, oRow, oColAdd, oColInfo, vLog, vOpt))
       {
        bTreatedBit = true;
       }
      }
      // With nothing parsed, a new voc gets an empty entry text in the default word style; a
      // joined voc keeps its existing entry.
      if (!bTreatedBit)
      {
       vLog.AppendLineVoc(cWikiLog.nType.Warning, oRow, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_SenseUnitContainsNoWords, "Dieser Eintrag enthält in Sprache ~1 weder Stichwörter noch Sätze!"), gV.CultStr(iPass)));
       if (!bJoinSense)
       {
        oVocLast.SetVEntry(iPass, cVData.EmptyEntryText(vVF.DefStySC(iPass, gM.nDefStyContext.Wrd)));
       }
      }
      else
      {
       oVocLast.SetVEntry(iPass, oCurEntry.ToStringV(false));
      }
     }
     // Only new vocs are stamped and added; a joined row has changed oVocLast, which was added
     // already.
     if (!bJoinSense)
     {
      oVocLast.mtCreated = vtSetDate;
      oVocLast.mtChanged = vtSetDate;
      vVF.AddVoc(oVocLast, -1);
     }
    }
   }
  }

  /// <summary>
  /// Splits one cell's wiki text into sense units and adds each as a line to vVEntry. Each unit
  /// carries the separator in front of it. For each unit the separator is normalised, then the code
  /// handles a leading &lt;FORM&gt;, strips trailing footnote references "(n)", protects escaped
  /// separators and "{[ ]}" brackets, splits out [gaps] and applies bold/italic/tag styles.
  /// Footnote text is looked up in vsWTAdd, which ImportVocCont fills from the Voc_Info cell, with
  /// vColAdd as the info column. Returns true when at least one unit had content.
  /// </summary>
  private bool ImportTreatBlock(cVF vVF, cVEntry vVEntry, string vsWTMain, string vsWTAdd, bool vbIsPhr, cWikiTableRow vRow, cWikiTableCol vColMain, cWikiTableCol vColAdd, cWikiLog vLog, cWikiOpt vOpt)
  {
   // One style state serves all units of the block, so a bold or italic toggle left open carries
   // into the next unit.
   cWikiStyle curStyle = new cWikiStyle();
   bool bHasTreatedWords = false;
   int i1NextBlock = 0;
   // Three cases per step: no separator left, so the rest is content; a separator right at the
   // current position, so it becomes this unit's separator and content runs to the next separator;
   // or a separator further on, so the content before it forms a unit with no separator and the
   // next step starts at that separator. Example: with a separator S of length 2 at index 1 in
   // "xSSy", the first step yields content "x", the second yields separator "SS" and content "y".
   while (i1NextBlock < vsWTMain.Length)
   {
    cIncRange oRange = cWikiTable.ImportFindNextSepText(i1NextBlock, vsWTMain, vbIsPhr, vLog);
    string sWTSep = null;
    string sWTCont = null;
    if (oRange.mkStart == -1)
    {
     sWTSep = "";
     sWTCont = vsWTMain.Substring(i1NextBlock);
     i1NextBlock = vsWTMain.Length;
    }
    else if (oRange.mkStart == i1NextBlock)
    {
     // mkEnd already points past the separator and any special separators that follow it.
     int icharContBegin = oRange.mkEnd;
     sWTSep = vsWTMain.Substring(i1NextBlock, icharContBegin - i1NextBlock);
     oRange = cWikiTable.ImportFindNextSepText(oRange.mkEnd, vsWTMain, vbIsPhr, vLog);
     if (oRange.mkStart < 0)
     {
      sWTCont = vsWTMain.Substring(icharContBegin);
      i1NextBlock = vsWTMain.Length;
     }
     else
     {
      sWTCont = vsWTMain.Substring(icharContBegin, oRange.mkStart - icharContBegin);
      i1NextBlock = oRange.mkStart;
     }
    }
    else
    {
     sWTSep = "";
     sWTCont = vsWTMain.Substring(i1NextBlock, oRange.mkStart - i1NextBlock);
     i1NextBlock = oRange.mkStart;
    }

    if (gV.StrHasContent(sWTCont))
    {
     // Everything up to and including the last msSEP_TAB and then the last "<br/>" inside the
     // content moves into the separator. Example: content "foo<br/>bar" leaves "bar" as content
     // and appends "foo<br/>" to the separator.
     int iLastInstrOfSep = sWTCont.LastIndexOf(cWiki.msSEP_TAB, System.StringComparison.Ordinal);
     if (iLastInstrOfSep >= 0)
     {
      iLastInstrOfSep += cWiki.msSEP_TAB.Length;
      sWTSep += sWTCont.Substring(0, iLastInstrOfSep);
      sWTCont = sWTCont.Substring(iLastInstrOfSep);
     }

     iLastInstrOfSep = sWTCont.LastIndexOf("<br/>", System.StringComparison.Ordinal);
     if (iLastInstrOfSep >= 0)
     {
      iLastInstrOfSep += "<br/>".Length;
      sWTSep += sWTCont.Substring(0, iLastInstrOfSep);
      sWTCont = sWTCont.Substring(iLastInstrOfSep);
     }
    }
    sWTCont = sWTCont.Trim();
    // A separator with no content after it is only a warning; no line is built.
    if (string.IsNullOrEmpty(sWTCont))
    {
     if (gV.StrHasContent(sWTSep))
     {
      vLog.AppendLineVoc(cWikiLog.nType.Warning, vRow, vColMain, mUI.Res((int)gM.nResMsg.DTB_OnlySeparator, "Leere Sinneinheit bzw. überzähliger Trenntext!"));
     }
    }
    else
    {
     // adjust separator e.g. "(still)xyz" --> "<br/>(still)xyz"
     if (vbIsPhr)
     {
      // Sentences always start a new line: no separator, " // " and "// " all become "<br/>", and
      // any other separator is kept but logged.
      switch (sWTSep)
      {
       case "":
       case " // ":
       case "// ":
        sWTSep = "<br/>";
        break;
       default:
        vLog.AppendLineVoc(cWikiLog.nType.Warning, vRow, vColMain, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_UnexpectedSeperatorPhr, "Unerwarteter Trenntext '~1'! Bitte trennen Sie Sätze ausschließlich mit '~2'."), sWTSep, " // "));
        break;
      }
     }
     else if (vOpt.mbSeparateWrdByPar && (sWTSep == "; "))
     {
      // With this option word units separated by "; " also start a new line.
      sWTSep = "<br/>";
     }

     // Any remaining leading "//" marker is dropped, keeping the rest of the separator text.
     if (gV.StrBeginsWithB(sWTSep, " // "))
     {
      sWTSep = sWTSep.Substring(" // ".Length);
     }
     else if (gV.StrBeginsWithB(sWTSep, "// "))
     {
      sWTSep = sWTSep.Substring("// ".Length);
     }

     cVBits sSep = new cVBits();
     if (gV.StrHasContent(sWTSep))
     {
      // The separator is stored as tagged text in style "0", with "<br/>" and msSEP_TAB recognised
      // as tags.
      sSep.AddOrAppendTaggedText(cWiki.ReadText(sWTSep, false, false), "0", "<br/>", "", cWiki.msSEP_TAB);
     }

     // Form
     cVLin.nType meCurLinType = cVLin.nType.Normal;
     // <FORM> is only honoured at the start of a unit; elsewhere it is logged and left in the
     // text.
     if (gV.StrBeginsWithB(sWTCont, "<FORM>"))
     {
      meCurLinType = cVLin.nType.Form;
      sWTCont = sWTCont.Substring("<FORM>".Length);
     }
     if (sWTCont.Contains("<FORM>"))
     {
      vLog.AppendLineVoc(cWikiLog.nType.Err, vRow, vColMain, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_OnlySenseUnitStart, "'~1' darf nur am Anfang einer Sinneinheit stehen!"), "<FORM>"));
     }

     // Fußnote
     int iLastSearch = sWTCont.Length;
     // Footnote numbers are collected from right to left, so the list is in reverse reading order.
     List<int> oGFootRef = new List<int>();
     while (gV.StrHasContent(sWTCont) && (iLastSearch > 0))
     {
      // Scans for "(" backwards from the end. A parenthesised text that reads as a positive
      // integer is recorded and removed; other parentheses stay and the scan moves further left.
      // Example: "Haus (1)(2)" records 2 and becomes "Haus (1)", then records 1 and becomes
      // "Haus", so the list is [2, 1].
      iLastSearch = sWTCont.LastIndexOf("(", Math.Min(iLastSearch, sWTCont.Length) - 1, System.StringComparison.Ordinal);
      if (iLastSearch < 0)
      {
       break;
      }
      else
      {
       int jEndA = sWTCont.IndexOf(")", iLastSearch, System.StringComparison.Ordinal);
       if (jEndA >= 0)
       {
        int jBeginZ = iLastSearch + "(".Length;
        string sNum = sWTCont.Substring(jBeginZ, jEndA - jBeginZ);
        int iNum = cWiki.ReadInt(sNum, int.MinValue, int.MinValue);
        if (iNum > 0)
        {
         oGFootRef.Add(iNum);
         if (jEndA + ")".Length == sWTCont.Length)
         {
          sWTCont = sWTCont.Substring(0, iLastSearch).Trim();
         }
         else
         {
          // A reference that is not at the end is still taken, but logged and cut out with the
          // text after it joined on.
          vLog.AppendLineVoc(cWikiLog.nType.Err, vRow, vColMain, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_FootnoteRefMisplaced, "Der Fußnotenverweis '~1' steht nicht am Ende einer Sinneinheit! Bitte überprüfen Sie, ob hinter dem Verweis ggf. ein Trennzeichen stehen sollte."), "(" + sNum + ")"));
          sWTCont = sWTCont.Substring(0, iLastSearch).Trim() + sWTCont.Substring(jEndA + ")".Length);
         }
        }
       }
      }
     }

     // {[ -> Platzhalter einsetzen; das ist der einzige Ort wo der Klammer-{-Operator funktioniert
     sWTCont = ImportTreatProtectedSep(sWTCont);
     // Both replacements must come after the unit split so that escaped separators no longer act
     // as separators, and "{[" and "]}" must become placeholder characters before ImportTreatGap
     // so they are not read as gap brackets; ImportAddBit turns them back into "[" and "]".
     sWTCont = cWikiTable.ImportTreatBrack1(sWTCont);


     // The gap step can change the line type to Comment or Form, so its result replaces
     // meCurLinType.
     cImportTreatGapResult oGapTreatResult = ImportTreatGap(sWTCont, meCurLinType, vRow, vColMain, mUI, vLog);
     meCurLinType = oGapTreatResult.meCurLinType;

     cVBits sContMainTemp = new cVBits();
     ImportTreatSty(oGapTreatResult.msWTBits.ToArray(), oGapTreatResult.mjGap.ToArray(), sContMainTemp, vRow, vColMain, vLog, curStyle);

     // Each "°" in the text becomes the Sort special bit.
     sContMainTemp.ReplaceText("°", cVBit.nSpecial.Sort);
     if (vOpt.mbUseDefaultStyFInWrd && !vbIsPhr)
     {
      // For word units this option turns the default style "0" into "f".
      sContMainTemp.ReplaceStyleSc("0", "f");
     }

     // - - - - - - - - - BuildAddLin
     cVLin oLin = vVEntry.BuildAddLin(vbIsPhr, meCurLinType, sSep, sContMainTemp);
     if (oGFootRef.Count > 0)
     {
      // Walking the reversed list backwards adds the notes in reading order, e.g. [2, 1] adds note
      // 1, then note 2.
      for (int jFoot = oGFootRef.Count - 1; jFoot >= 0; jFoot += -1)
      {
       ImportTreatAdd(vsWTAdd, oGFootRef[jFoot], oLin.mVAdds, oLin.mVMeds, vRow, vColAdd, vLog);
      }
     }
     bHasTreatedWords = true;
    }
   }

   return bHasTreatedWords;
  }

  /// <summary>
  /// Finds footnote viIAdd in vsWTAdd and adds its elements to the line's adds or meds. The note
  /// starts after "(n)" at the very start or after "; (n)", and ends before the next "; (m)" where
  /// m reads as a positive integer, or at the end. Example: in "(1) X; (2) Y", note 1 is "X" and
  /// note 2 is "Y". Each element of the note may begin with an add caption or a med caption and
  /// ends at the next "; " followed by any caption.
  /// </summary>
  private void ImportTreatAdd(string vsWTAdd, int viIAdd, cVAdds vVAdds, cVMeds vVMeds, cWikiTableRow vRow, cWikiTableCol vColAdd, cWikiLog vLog)
  {
   string sFootSearch = "(" + cWiki.WikiInt(viIAdd) + ")";
   int jSearchA = vsWTAdd.IndexOf(sFootSearch, StringComparison.Ordinal);
   // A "(n)" found somewhere other than the start is only accepted when it is preceded by "; ";
   // that second search decides.
   if (jSearchA == 0)
   {
    jSearchA += sFootSearch.Length;
   }
   else
   {
    // or ; (xyz) ----> ! Substring muss nachher genau hinter ')' enden
    jSearchA = vsWTAdd.IndexOf("; " + sFootSearch, System.StringComparison.Ordinal);
    if (jSearchA < 0)
    {
     vLog.AppendLineVoc(cWikiLog.nType.Err, vRow, vColAdd, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_FootnoteRefNotFound, "Fußnotenverweis '~1' nicht gefunden!"), sFootSearch));
     return;
    }
    jSearchA += "; ".Length + sFootSearch.Length;
   }

   int jSearchZ = jSearchA;
   int jSrchLook = 0;
   int jSrchLookEnd = 0;
   // Skips "; (" occurrences whose parenthesised text is not a positive integer, so they stay part
   // of the note.
   do
   {
    jSearchZ = vsWTAdd.IndexOf("; (", Math.Min(jSearchZ + 1, vsWTAdd.Length), System.StringComparison.Ordinal);
    if (jSearchZ < 0)
    {
     jSearchZ = vsWTAdd.Length;
     break;
    }
    else
    {
     jSrchLook = jSearchZ + "; ".Length + "(".Length;
     jSrchLookEnd = vsWTAdd.IndexOf(")", jSrchLook, System.StringComparison.Ordinal);
     if (jSrchLookEnd < 0)
     {
      jSearchZ = vsWTAdd.Length;
      break;
     }
    }
   } while (cWiki.ReadInt(vsWTAdd.Substring(jSrchLook, jSrchLookEnd - jSrchLook), 0, 0) <= 0);
   string sNoteContent = vsWTAdd.Substring(jSearchA, jSearchZ - jSearchA).Trim();

   // One style state for all elements of this note.
   cWikiStyle curStyle = new cWikiStyle();
   // Start of the current element inside sNoteContent; moves past the caption when one matches and
   // past "; " after each element.
   int jSchrittchenRemarkEndAndEntryBegin = 0;
   do
   {
    // search for major match
    gV.Confirm(false);
    gM.nAddType eAtype = gM.nAddType.None;
    bool bSCatIsDefinite = false;
    bool bSCatIsMed = false;

    // Each element of a note may start with an add caption; the index of the matching caption is
    // cast to gM.nAddType, so the order of cWiki.msCAPT_ADD must match that enum.
    for (int j = 0; j < 5; j++)
    {
     string sCandidate = cWiki.msCAPT_ADD[j];
     if (gV.StrHasContent(sCandidate))
     {
      if (gV.StrContainsAtB(sNoteContent, jSchrittchenRemarkEndAndEntryBegin, sCandidate))
      {
       bSCatIsDefinite = true;
       eAtype = (gM.nAddType)j;
       jSchrittchenRemarkEndAndEntryBegin += sCandidate.Length;
       break;
      }
     }
    }

    gM.nMT eMtype = gM.nMT.Unknown;
    if (!bSCatIsDefinite)
    {
     // Med captions are only tried when no add caption matched.
     for (int j = 0; j < 5; j++)
     {
      string sCandidate = cWiki.msCAPT_MED[j];
      if (gV.StrContainsAtB(sNoteContent, jSchrittchenRemarkEndAndEntryBegin, sCandidate))
      {
       bSCatIsMed = true;
       eMtype = (gM.nMT)j;
       jSchrittchenRemarkEndAndEntryBegin += sCandidate.Length;
       break;
      }
     }
    }

    int iCurEntrySepEnd = sNoteContent.Length;
    for (int j = 0; j < 5; j += 1)
    {
     // An element ends at the earliest "; " followed by any caption. If an add caption is empty,
     // "; " + "" matches the next plain "; ".
     int iSearchSCat = sNoteContent.IndexOf("; " + cWiki.msCAPT_ADD[j], jSchrittchenRemarkEndAndEntryBegin, System.StringComparison.Ordinal);
     if (iSearchSCat >= 0)
     {
      if (iSearchSCat < iCurEntrySepEnd)
      {
       iCurEntrySepEnd = iSearchSCat;
      }
     }
    }
    for (int j = 0; j < 5; j += 1)
    {
     int iSearchSCat = sNoteContent.IndexOf("; " + cWiki.msCAPT_MED[j], jSchrittchenRemarkEndAndEntryBegin, System.StringComparison.Ordinal);
     if (iSearchSCat >= 0)
     {
      if (iSearchSCat < iCurEntrySepEnd)
      {
       iCurEntrySepEnd = iSearchSCat;
      }
     }
    }

    if (!bSCatIsDefinite && !bSCatIsMed)
    {
     // An unmarked element counts as info only when the info caption is empty; otherwise it is
     // logged and skipped up to the next separator.
     if (string.IsNullOrEmpty(cWiki.msCAPT_ADD[3]))
     {
      bSCatIsDefinite = true;
      eAtype = gM.nAddType.Inf; // Std: Info
     }
     else
     {
      vLog.AppendLineVoc(cWikiLog.nType.Warning, vRow, vColAdd, gV.Tx(mUI.Res((int)gM.nResMsg.DTB_UnknownElement, "Element unbekannt! Bitte trennen Sie die einzelnen Elemente einer Fußnote mit '; ' und kennzeichnen Sie den Typ des Elements (z.B. '~1...' oder '~2...' oder '~3...')!"), cWiki.msCAPT_ADD[3], cWiki.msCAPT_ADD[1], cWiki.msCAPT_MED[3]));
      jSchrittchenRemarkEndAndEntryBegin = iCurEntrySepEnd + "; ".Length;
      continue;
     }
    }

    {
     string sAddWT = null;
     {
      // Each element gets the same separator protection and bracket placeholders as main text
      // before its styles are read.
      sAddWT = sNoteContent.Substring(jSchrittchenRemarkEndAndEntryBegin, iCurEntrySepEnd - jSchrittchenRemarkEndAndEntryBegin).Trim();
      sAddWT = cWikiTable.ImportTreatProtectedSep(sAddWT);
      sAddWT = cWikiTable.ImportTreatBrack1(sAddWT);
     }

     cVBits sAddTreat = new cVBits();
     ImportTreatSty(new string[] { sAddWT }, null, sAddTreat, vRow, vColAdd, vLog, curStyle);

     if (bSCatIsDefinite)
     {
      cVBits sRemTreat = new cVBits();
      // Elements of the same add type are joined with "; " in style "0".
      if (vVAdds.Type(eAtype).HasElem)
      {
       sRemTreat.AddOrAppendText("; ", "0", -1);
      }
      vVAdds.Type(eAtype).AddElem(sRemTreat, sAddTreat);
     }
     else if (bSCatIsMed)
     {
      // Med elements are stored as plain text; their styles are dropped.
      vVMeds.Type(eMtype).AddElem(sAddTreat.TextSum(cVBits.nControlStyle.Ignore), false);
     }
     else
     {
      gM.UnexpectedCase("");
     }
    }

    jSchrittchenRemarkEndAndEntryBegin = iCurEntrySepEnd + "; ".Length;
   } while (jSchrittchenRemarkEndAndEntryBegin < sNoteContent.Length);
  }

  /// <summary>
  /// Converts wiki text bits into styled cVBits appended to vCont. Plain text between markers is
  /// added with the current style code; "'''" toggles bold and "''" toggles italic in vCurStyle; a
  /// tag in angle brackets is consumed when TreatStyleTag accepts it as a style change and
  /// otherwise added as literal text. viGap gives each bit's gap index, and a null viGap gives -1
  /// to every bit.
  /// </summary>
  private static void ImportTreatSty(string[] vsWTBits, int[] viGap, cVBits vCont, cWikiTableRow vRow, cWikiTableCol vColCur, cWikiLog vLog, cWikiStyle vCurStyle)
  {
   // WT inside function is pure wiki text, e.g. {{Nobr|}} is contained
   if ((vsWTBits == null) || (vsWTBits.Length == 0))
   {
    return; 
   }
   // Starts at "0" for every call even when vCurStyle carries a style from an earlier call; it is
   // updated from vCurStyle after each marker.
   string sCurStySC = "0";
   // These characters are *sensitive*
   string[] sChar = new string[] { "<", "'''", "''" };

   // --------------- Extract from `wiki text line` --> general cVBit (login in for e.g. bold tags)
   for (int j = 0; j < vsWTBits.Length; j++)
   {
    string sWTLine = vsWTBits[j];
    int iNextI = 0;
    int iGap = -1;
    if (viGap != null)
    {
     iGap = viGap[j];
    }

    while (true)
    {
     gV.cInstrResult oReplInstr = gV.FirstInstr(iNextI, sWTLine, sChar);

     if (!oReplInstr.Found)
     {
      // No more markers: the rest of the bit is added and the next bit starts.
      ImportAddBit(sWTLine.Substring(iNextI), sCurStySC, iGap, vCont);
      break;
     }
     else
     {
      ImportAddBit(sWTLine.Substring(iNextI, oReplInstr.mkStart - iNextI), sCurStySC, iGap, vCont);

      iNextI = oReplInstr.mkStart;
      int iCharNext = oReplInstr.NextChar;

      int iRight = -1;
      bool bTagUnclosed = false;

      switch (oReplInstr.msText)
      {
       case "'''":
        vCurStyle.mbBold = !vCurStyle.mbBold;
        iRight = iCharNext;
        break;
       case "''":
        vCurStyle.mbItalic = !vCurStyle.mbItalic;
        iRight = iCharNext;
        break;
       case "<":
        // A "<" without a later ">" ends this bit; text from the "<" on is not added.
        iRight = sWTLine.IndexOf(">", iCharNext, StringComparison.Ordinal);
        if (iRight < 0)
        {
         bTagUnclosed = true;
        }
        else
        {
         gV.nTriState eTreatTag = vCurStyle.TreatStyleTag(sWTLine.Substring(iCharNext, iRight - iCharNext));
         if (eTreatTag == gV.nTriState.True)
         {
          iRight += ">".Length;
         }
         else
         {
          // A tag that is not a style change is kept as text, including its brackets, without
          // changing the current style.
          iRight += ">".Length;
          ImportAddBit(sWTLine.Substring(iNextI, iRight - iNextI), sCurStySC, iGap, vCont);

          iNextI = iRight;
          continue;
         }
        }

        break;
       default:
        gM.UnexpectedCase("");
        break;
      }

      if (bTagUnclosed)
      {
       break;
      }

      // After a toggle or an accepted tag the style code is recomputed before the following text
      // is added.
      sCurStySC = vCurStyle.CurVocStySC();
      iNextI = iRight;
     }
    }
   }
  }

  /// <summary>
  /// Reads the wiki bit as plain text, turns the protected-bracket placeholders back into "[" and
  /// "]", then appends it with the given style code and gap index.
  /// </summary>
  private static void ImportAddBit(string vsWTBit, string vsStySC, int viGap, cVBits vCont)
  {
   string sText = cWiki.ReadText(vsWTBit, false, false);
   sText = cWikiTable.ImportTreatBrack2(sText);
   vCont.AddOrAppendText(sText, vsStySC, viGap);
  }

  /// <summary>
  /// Splits a unit into bits outside and inside "[...]". Outside bits get gap index -1; gaps are
  /// numbered 0, 1, 2 in order. Example: "a [b] c" gives ("a ", -1), ("b", 0), (" c", -1). A unit
  /// wrapped in &lt;!&gt;...&lt;/!&gt;, ignoring style tags, becomes a Comment line with those tags
  /// removed. When the line type passed in is Form, Comment or GeneralComment, any "[" is logged
  /// and the text is kept as one plain bit.
  /// </summary>
  private static cImportTreatGapResult ImportTreatGap(string vsWT, cVLin.nType veCurLinType, cWikiTableRow vRow, cWikiTableCol vColMain, cUI vUI, cWikiLog vLog)
  {
   // interpret content in this line
   string sBrackStart = "[";
   string sBrackEnd = "]";

   cWikiTable.cImportTreatGapResult oRes = new cWikiTable.cImportTreatGapResult(veCurLinType);

   // remark
   {
    // Only a marker pair around the whole unit makes a comment; other "<!>" occurrences are left
    // as they are.
    if (vsWT.Contains("<!>"))
    {
     string sNoStyTags = cWikiStyle.NoStyRefs(vsWT);
     if (gV.StrBeginsWithB(sNoStyTags, "<!>") && gV.StrEndsWithB(sNoStyTags, "</!>"))
     {
      oRes.meCurLinType = cVLin.nType.Comment;
      vsWT = gV.SReplace(vsWT, "<!>", "", false);
      vsWT = gV.SReplace(vsWT, "</!>", "", false);
     }
    }
   }

   // Initialize
   int jBrackIndex = 0;
   int jCharNextToLook = 0;

   // find brackets
   while (true)
   {
    // A missing "[" takes the same path as a forbidden gap: the rest of the text becomes a final
    // plain bit, which may be empty.
    int jBrackStart = vsWT.IndexOf(sBrackStart, jCharNextToLook, StringComparison.Ordinal);
    bool bIsError = false;
    if (jBrackStart < 0)
    {
     bIsError = true;
    }
    else
    {
     switch (veCurLinType)
     {
      case cVLin.nType.Form:
       vLog.AppendLineVoc(cWikiLog.nType.Err, vRow, vColMain, gV.Tx(vUI.Res((int)gM.nResMsg.DTB_UnexpectedGapTags, "Sinneinheiten, die mit ~1 als Formen gekennzeichnet sind, können keine Lücken (~2...~3) enthalten!"), "<FORM>", "[", "]"));
       bIsError = true;
       break;
      case cVLin.nType.Comment:
      case cVLin.nType.GeneralComment:
       vLog.AppendLineVoc(cWikiLog.nType.Err, vRow, vColMain, gV.Tx(vUI.Res((int)gM.nResMsg.DTB_UnexpectedGapTags2, "Sinneinheiten, die mit ~1...~2 als Kommentare gekennzeichnet sind, können keine Lücken (~2...~3) enthalten!"), "<!>", "</!>", "[", "]"));
       bIsError = true;
       break;
     }
    }

    if (bIsError)
    {
     oRes.AddBit(vsWT.Substring(jCharNextToLook), -1);
     break;
    }

    int jGapStart = jBrackStart + sBrackStart.Length;
    int jBrackEnd = vsWT.IndexOf(sBrackEnd, jGapStart, StringComparison.Ordinal);
    // An unclosed "[" is a warning and the rest, "[" included, stays plain text.
    if (jBrackEnd < 0)
    {
     vLog.AppendLineVoc(cWikiLog.nType.Warning, vRow, vColMain, gV.Tx(vUI.Res((int)gM.nResMsg.DTB_TagForGapEndNotFound, "Markierung des Lückenendes '~1' fehlt!"), "]"));
     oRes.AddBit(vsWT.Substring(jCharNextToLook), -1);
     break;
    }

    // append match without bracket expressions
    if (jBrackStart > jCharNextToLook)
    {
     oRes.AddBit(vsWT.Substring(jCharNextToLook, jBrackStart - jCharNextToLook), -1);
    }

    // check for misc seps after and before
    if (gV.StrContains(msDISALLOWED_SEPS_AFTER_GAP_B, vsWT[jGapStart]))
    {
     // Warns when the gap starts with punctuation or a blank, or ends with one, since gap markers
     // should sit directly against a word.
     vLog.AppendLineVoc(cWikiLog.nType.Warning, vRow, vColMain, gV.Tx(vUI.Res((int)gM.nResMsg.DTB_SeperatorAfterGapBegin, "Trennzeichen nach Lückenanfang: '~1...'. Die Markierung des Lückenanfangs sollte unmittelbar vor einem Wort stehen."), vsWT.Substring(jBrackStart, 2)));
    }
    if (gV.StrContains(msDISALLOWED_SEPS_BEFORE_GAP_E, vsWT[jBrackEnd - 1]))
    {
     vLog.AppendLineVoc(cWikiLog.nType.Warning, vRow, vColMain, gV.Tx(vUI.Res((int)gM.nResMsg.DTB_SeperatorBeforeGapEnd, "Trennzeichen vor Lückenende: '...~1'. Die Markierung des Lückenendes sollte unmittelbar hinter einem Wort stehen."), vsWT.Substring(jBrackEnd - 1, 2)));
    }

    // add bit + remark
    oRes.AddBit(vsWT.Substring(jGapStart, jBrackEnd - jGapStart), jBrackIndex);
    jBrackIndex += 1;

    // The search continues after the "]", so gaps never nest.
    jCharNextToLook = jBrackEnd + sBrackEnd.Length;
   }

   // is it a form line?
   if (veCurLinType == cVLin.nType.Normal)
   {
    // A normal line whose only bit is a gap is a form line, and that bit loses its gap index.
    if (oRes.ConsistsOfOneGapOnly())
    {
     oRes.meCurLinType = cVLin.nType.Form;
     oRes.mjGap[0] = -1;
    }
   }

   return oRes;
  }

  /// <summary>
  /// Underscore forms let a separator be written without splitting the unit: ",_" becomes ", ",
  /// ";_" becomes "; " and "_/_" becomes " / ". This only works because it runs after the unit
  /// split.
  /// </summary>
  private static string ImportTreatProtectedSep(string vsWT)
  {
   // Protect redundant seperators = auto. resolve.
   // Very specific seperators may be protected, too!
   vsWT = gV.SReplace(vsWT, ",_", ", ", false);
   vsWT = gV.SReplace(vsWT, ";_", "; ", false);
   vsWT = gV.SReplace(vsWT, "_/_", " / ", false);
   return vsWT;
  }

  /// <summary>
  /// "{[" and "]}" stand for literal brackets that must not open or close a gap, so they become
  /// placeholder characters until ImportAddBit restores them.
  /// </summary>
  private static string ImportTreatBrack1(string vsWT)
  {
   // Import-Klammer ersetzen
   vsWT = gV.SReplace(vsWT, "{[", cWikiTable.maNOGAP_BR1_TEMP.ToString(), false);
   vsWT = gV.SReplace(vsWT, "]}", cWikiTable.maNOGAP_BR2_TEMP.ToString(), false);
   return vsWT;
  }

  private static string ImportTreatBrack2(string vsWT)
  {
   vsWT = gV.SReplace(vsWT, cWikiTable.maNOGAP_BR1_TEMP.ToString(), "[", false);
   vsWT = gV.SReplace(vsWT, cWikiTable.maNOGAP_BR2_TEMP.ToString(), "]", false);
   return vsWT;
  }

  /// <summary>
  /// Returns the next separator from vkStart: mkStart is its start, which ImportTreatBlock treats
  /// as "none found" when it is -1, and mkEnd is where the content begins. "// " counts as a
  /// separator only at the very start of the block; elsewhere the phrase or word separator group is
  /// searched. Special separators that follow are skipped repeatedly and added to the separator, so
  /// content never starts with one.
  /// </summary>
  private static cIncRange ImportFindNextSepText(int vkStart, string vsWTBlock, bool vbIsPhr, cWikiLog vLog)
  {
   gV.cInstrResult oOuterInstrSep = null;
   if (vkStart == 0 && gV.StrBeginsWithB(vsWTBlock, "// "))
   {
    oOuterInstrSep = new gV.cInstrResult("// ", 0);
   }
   else if (vbIsPhr)
   {
    oOuterInstrSep = gV.FirstInstr(vkStart, vsWTBlock, cWiki.msSEP_GROUP_PHR);
   }
   else
   {
    oOuterInstrSep = gV.FirstInstr(vkStart, vsWTBlock, cWiki.msSEP_GROUP_WRD);
   }

   int kCharCont = -1;
   if (oOuterInstrSep.Found)
   {
    kCharCont = oOuterInstrSep.NextChar;
   }
   else
   {
    // Without a separator, special separators are still skipped from vkStart, but callers only use
    // mkEnd when a separator was found.
    kCharCont = vkStart;
   }

   // forbidden seps before Sense
   bool bSeekMore;
   do
   {
    bSeekMore = false;
    foreach (string sFail in cWiki.msSEP_SPECIAL)
    {
     if (gV.StrContainsAtB(vsWTBlock, kCharCont, sFail))
     {
      kCharCont += sFail.Length;
      bSeekMore = true;
      break;
     }
    }
   } while (bSeekMore);

   return new cIncRange(oOuterInstrSep.mkStart, kCharCont);
  }

  // returns the error value unless the text consists only of digits, signs, separators and blanks
  internal static int CultIntFast_UNUSED(string vsText, int viErrorVal)
  {
   // Empty or null text gives the error value straight away.
   if (string.IsNullOrEmpty(vsText))
   {
    return viErrorVal;
   }

   bool bContainsOnlyDigits = true;
   string sText = vsText;
   for (int i = 0; i < sText.Length; i++)
   {
    char c = sText[i];
    // Allowed are blank, digits, "+", "-", "," and "."; e.g. "1.234" passes this filter and "12a"
    // returns viErrorVal.
    if (!gV.StrContains(" 0123456789+-,.", c))
    {
     bContainsOnlyDigits = false;
     break;
    }
   }
   if (!bContainsOnlyDigits)
   {
    return viErrorVal;
   }
   return gV.CultInt(vsText, viErrorVal);
  }


  // special temp chars for replacement
  private static char maBR1_TEMP = (char)1;
  /// <summary>
  /// Placeholder characters below the printable range, so they do not clash with normal text; the
  /// NOGAP pair stands for brackets written as "{[" and "]}".
  /// </summary>
  private static char maBR2_TEMP = (char)2;
  private static char maNOGAP_BR1_TEMP = (char)4;
  private static char maNOGAP_BR2_TEMP = (char)5;
  /// <summary>
  /// Characters not allowed right after "[": blanks, punctuation, closing brackets and the closing
  /// placeholders. The set for before "]" mirrors it with the opening brackets.
  /// </summary>
  private static string msDISALLOWED_SEPS_AFTER_GAP_B = " :,;\"§$%&/\\*…=«».¡!¿?)" + maBR2_TEMP.ToString() + maNOGAP_BR2_TEMP.ToString();
  private static string msDISALLOWED_SEPS_BEFORE_GAP_E = " :,;\"§$%&/\\*…=«».¡!¿?(" + maBR1_TEMP.ToString() + maNOGAP_BR1_TEMP.ToString();

  /// <summary>
  /// Numeric values of the table types; CalcCols resolves VF_Cat_X together with the category
  /// types, and NameOfType gives each value its display name.
  /// </summary>
  internal enum nType
  {
   // natives = global index pages (language list) 
   Unknown = 0,
   Index1Natives = 1,
   Index2Pairs = 2,
   Index3Files = 3,
   VF_Voc = 4,
   VF_CatScope = 5, // replacement for OldVF_CatRef, OldVF_CatAttr, OldVF_CatNum (and others)
   VF_Cat_X = 6, // no valid type by itself (alone on page)
   OLD_VF_CatRef = 7,
   OLD_VF_CatAttr = 8,
   OLD_VF_CatNum = 9,
   OLD_VF_CatText = 10,
   VF_Info = 11, // this contains the former 'remark'
   VF_Abbrevs = 12,
   VF_ComplexData = 13
  }

  /// <summary>
  /// Result of ImportTreatGap: parallel lists of bit texts and gap indices plus the line type,
  /// which may differ from the one passed in.
  /// </summary>
  private class cImportTreatGapResult
  {
   internal List<string> msWTBits;
   /// <summary>
   /// -1 for plain text, otherwise the gap's number within the unit.
   /// </summary>
   internal List<int> mjGap;
   internal cVLin.nType meCurLinType;

   internal cImportTreatGapResult(cVLin.nType veCurLinType)
   {
    this.meCurLinType = veCurLinType;
   }

   /// <summary>
   /// Both lists are created on the first bit, so they are null when no bit was added.
   /// </summary>
   internal void AddBit(string vsWT, int vjGap)
   {
    if (msWTBits == null)
    {
     msWTBits = new List<string>();
     mjGap = new List<int>();
    }
    msWTBits.Add(vsWT);
    mjGap.Add(vjGap);
   }

   internal bool ConsistsOfOneGapOnly()
   {
    // True only for exactly one bit that is a gap.
    return mjGap != null && mjGap.Count == 1 && (mjGap[0] != -1);
   }

  }

 }

}
