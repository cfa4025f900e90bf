/*
 * Drives the text import and export dialog: it builds the elements a user can insert into the
 * layout field, supplies default layouts and style options, checks layout and mark settings, and
 * runs the export or import through a background worker. PrepareShow stores the show arguments,
 * the active data set and the task, and refills mFields; most other members read these, so it must
 * run first. ToTextExport2 and ToTextImport2 pass that same mFields on, tying the offered entries
 * to the parsed layout. TextExport and TextImport ask for a path, remember its folder in the
 * window options and report the worker's message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.Med.Play;
using Vok.Core.Settings;
using Vok.Core.Online.Wiki;

namespace Vok.Core.Export.Text
{
  public class uTextFile : IuExport
  {

    /// <summary>
    /// Thirty dashes shown between groups of the element list; CboContTextToWrite maps this exact
    /// string to null, so a separator is never written into the layout.
    /// </summary>
    private static string msSEP = new string('-', 30);
    /// <summary>
    /// Session given to the constructor; mUI is read from it once there and not refreshed later.
    /// </summary>
    private cSession mSession; // = null;
    private cUI mUI; // = null;

    /// <summary>
    /// Set by PrepareShow and cleared by EndShow; LoadStandardOrSetPrefs tests it for null before
    /// reaching its file list.
    /// </summary>
    private cShowArgs mShowArgs; // = null;
    /// <summary>
    /// Active data set taken from the show arguments; it stays null until PrepareShow runs, and the
    /// layout defaults, export and import all dereference it.
    /// </summary>
    private cAct mAct = null;

    /// <summary>
    /// Chooses import or export behaviour in Title, TaskImportText, FirstLastVisible, PrepareShow
    /// and MarkStyle's callers' dialogs.
    /// </summary>
    private cTextFile.nTask meTask;
    /// <summary>
    /// Field definitions matching the entries returned by PrepareShow; handed on unchanged by
    /// ToTextExport2 and ToTextImport2.
    /// </summary>
    private cTextFileFields mFields = new cTextFileFields();

    public uTextFile(cSession vSession)
    {
      mSession = vSession;
      mUI = mSession.mUI;
    }

    public void New2()
    {
    }

    // used in TI.showcombostrings and TE.showcombostrings
    public object[] PrepareShow(cShowArgs vArgs)
    {
      // Stores the arguments first so every later call sees this dialog's data set and task, then
      // builds the entries in display order, each one coming either from a literal token, a
      // separator or the value mFields.Add returns for a new field.
      mShowArgs = vArgs;
      mAct = vArgs.Act;
      meTask = vArgs.Task;
      List<object> pStrings = new List<object>();

      // Because mFields is cleared before any Add, calling PrepareShow again leaves no stale or
      // duplicate fields from an earlier call.
      mFields.Clear(); // init it only here, so that the user may test text import/export again after changing the number of categories or marks.

      // The four control tokens are returned as plain text; CboContTextToWrite copies them into
      // the layout without brackets.
      pStrings.Add("<TAB>");
      pStrings.Add("<ENTER>");
      pStrings.Add("<CR>");
      pStrings.Add("<LF>");

      // allow the user to save words to V+.
      if (meTask == cTextFile.nTask.ImportText)
        pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.ImportEllipsis, mUI)));

      // Only an import offers the ellipsis field before this first separator; an export starts
      // directly with the language fields.
      pStrings.Add(msSEP);

      int pLan;
      // Runs for language 1 and 2: each gets a keyword field and a first-phrase field, and only an
      // export adds a field for the second and higher phrases, so import offers two entries per
      // language and export three.
      for (pLan = 1; pLan <= 2; pLan++)
      {
        gM.nFT pFT;
        cTextFile.TFieldLangPrefix(pLan, mAct.mVF);
        pFT = (pLan == 1 ? gM.nFT.VocEntry1 : gM.nFT.VocEntry2);
        pStrings.Add(mFields.Add(new cTextFileField(pFT, cTextFileField.nBlock.Wrd, meTask, mUI, mAct.mVF)));
        pStrings.Add(mFields.Add(new cTextFileField(pFT, cTextFileField.nBlock.Phr1, meTask, mUI, mAct.mVF)));
        if (meTask == cTextFile.nTask.ExportText)
          pStrings.Add(mFields.Add(new cTextFileField(pFT, cTextFileField.nBlock.Phr2OrHigher, meTask, mUI, mAct.mVF)));
      }

      pStrings.Add(msSEP);

      // Two entries per category, a reference and a name, both keyed by the category's table name;
      // with three categories this adds six entries.
      foreach (cCat pCat in mAct.mVF.Cats)
      {
        pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.CatRef, pCat.TableName, mUI)));
        pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.CatName, pCat.TableName, mUI)));
      }

      // With no categories there are no category entries, so the separator is skipped to avoid two
      // separators in a row.
      if (mAct.mVF.CatCount > 0)
        pStrings.Add(msSEP);

      // Entry data of the vocabulary item itself: base sort, creation and change time, then the
      // export number.
      pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.VocBaseSort, mUI)));
      pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.VocCreated, mUI)));
      pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.VocChanged, mUI)));
      pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.ExportNum, mUI)));

      pStrings.Add(msSEP);
      // Learning result fields, followed by the user book field, which ends the list without a
      // trailing separator.
      pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.ResultsValue, mUI)));
      pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.ResultsAge, mUI)));
      pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.ResultsFirstLearned, mUI)));
      pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.ResultsLastLearned, mUI)));
      pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.ResultsUnits, mUI)));

      pStrings.Add(mFields.Add(new cTextFileField(gM.nFT.UserBook, mUI)));

      return pStrings.ToArray();

    }

    /// <summary>
    /// Only mShowArgs is reset; mAct, meTask and mFields keep their values until the next
    /// PrepareShow.
    /// </summary>
    public void EndShow()
    {
      mShowArgs = null;
    }

    /// <summary>
    /// The session flag is consumed before loading, so defaults are applied only once each time the
    /// flag is raised.
    /// </summary>
    public void InitOptions(cTextImportOpt vOpt)
    {
      if (mSession.mNotify.TextFile_mbLoadStandardTx)
      {
        mSession.mNotify.TextFile_mbLoadStandardTx = false;
        LoadStandardOrSetPrefs(vOpt);
      }
    }

    public void InitOptions(cTextExportOpt vOpt)
    {
      if (mSession.mNotify.TextFile_mbLoadStandardTx)
      {
        mSession.mNotify.TextFile_mbLoadStandardTx = false;
        LoadStandardOrSetPrefs(vOpt);
      }
    }

    /// <summary>
    /// A file list whose LoadStandard returns 0 counts as loaded and ends here; any other result,
    /// or no show arguments or file list, falls back to preferences plus a default layout, which
    /// needs mAct from PrepareShow.
    /// </summary>
    public void LoadStandardOrSetPrefs(cTextImportOpt vOpt)
    {
      if (mShowArgs != null && mShowArgs.mFileList != null && mShowArgs.mFileList.LoadStandard()==0)
        return; // done

      vOpt.SetPrefs(); // see msPathDefaultTextImport
      // Default layout: the language 1 keyword field, a tab, the language 2 keyword field, then a
      // line end, each field name built from its language prefix plus the resource text.
      vOpt.msCont = "[" + cTextFile.TFieldLangPrefix(1, mAct.mVF) + mUI.Res(3419, "Stichwörter") + "]<TAB>[" + cTextFile.TFieldLangPrefix(2, mAct.mVF) + mUI.Res(3420, "Stichwörter") + "]<ENTER>";

    }

    /// <summary>
    /// Same fallback as the import overload, using the export preferences and resource ids.
    /// </summary>
    public void LoadStandardOrSetPrefs(cTextExportOpt vOpt)
    {
      if (mShowArgs != null && mShowArgs.mFileList != null && mShowArgs.mFileList.LoadStandard() == 0)
        return; // done

      vOpt.SetPrefs(); // see msPathDefaultTextExport
      vOpt.msCont = "[" + cTextFile.TFieldLangPrefix(1, mAct.mVF) + mUI.Res(3421, "Stichwörter") + "]<TAB>[" + cTextFile.TFieldLangPrefix(2, mAct.mVF) + mUI.Res(3422, "Stichwörter") + "]<ENTER>";

    }

    /// <summary>
    /// Nothing is stored for either option type; both overloads are empty.
    /// </summary>
    public void StoreOptionsToPrefs(cTextImportOpt vOpt)
    {
    }

    public void StoreOptionsToPrefs(cTextExportOpt vOpt)
    {
    }

    /// <summary>
    /// Seven style properties in fixed order; for import the third argument is true only for bold,
    /// italic, underline and strike-out, while StyleExportProps passes true for all seven.
    /// </summary>
    public cTextFileStyProp[] StyleImportProps()
    {
      return new List<cTextFileStyProp>(
        new cTextFileStyProp[] {
          new cTextFileStyProp(cTextFileStyProp.nType.FontName, mUI.Res(9824,"Schriftart"), false),
          new cTextFileStyProp(cTextFileStyProp.nType.Size, mUI.Res(9825,"Schriftgröße"), false),
          new cTextFileStyProp(cTextFileStyProp.nType.Bold, mUI.Res(9826,"Fett"), true),
          new cTextFileStyProp(cTextFileStyProp.nType.Italic, mUI.Res(9827,"Kursiv"), true),
          new cTextFileStyProp(cTextFileStyProp.nType.Underline, mUI.Res(9828,"Unterstrichen"), true),
          new cTextFileStyProp(cTextFileStyProp.nType.StrikeOut, mUI.Res(9829,"Durchgestrichen"), true),
          new cTextFileStyProp(cTextFileStyProp.nType.Color, mUI.Res(9830,"Farbe"), false) 
        }).ToArray();
    }

    public cTextFileStyProp[] StyleExportProps()
    {
      return new List<cTextFileStyProp>(
        new cTextFileStyProp[] {
          new cTextFileStyProp(cTextFileStyProp.nType.FontName, mUI.Res(9831,"Schriftart"), true),
          new cTextFileStyProp(cTextFileStyProp.nType.Size, mUI.Res(9832,"Schriftgröße"), true),
          new cTextFileStyProp(cTextFileStyProp.nType.Bold, mUI.Res(9833,"Fett"), true),
          new cTextFileStyProp(cTextFileStyProp.nType.Italic, mUI.Res(9834,"Kursiv"), true),
          new cTextFileStyProp(cTextFileStyProp.nType.Underline, mUI.Res(9835,"Unterstrichen"), true),
          new cTextFileStyProp(cTextFileStyProp.nType.StrikeOut, mUI.Res(9836,"Durchgestrichen"), true),
          new cTextFileStyProp(cTextFileStyProp.nType.Color, mUI.Res(9837,"Farbe"), true) 
        }).ToArray();
    }

    /// <summary>
    /// Resource text for the import or export title, chosen by meTask; TextExport and TextImport
    /// reuse it as their message title.
    /// </summary>
    public string Title
    {
      get { return (meTask == cTextFile.nTask.ImportText ? mUI.Res(3411, "V+einträge aus einer Textdatei einlesen") : mUI.Res(3415,"V+einträge als Textdatei speichern")); }
    }

    public bool TaskImportText
    {
      get { return meTask == cTextFile.nTask.ImportText; }
    }
      
    //------------------------------------------------------------

    public enum nMarkType:int {Gap=0, Med=1, Add=2}
    /// <summary>
    /// With vbMark false an empty style is returned at once; otherwise the begin and end marks are
    /// derived from the preference and text, and if either is missing the user is told which mark
    /// type is unclear, yet the incomplete style is still returned, so callers must check it
    /// themselves.
    /// </summary>
    public cTextFile.cMarkStyle MarkStyle(nMarkType veType, bool vbMark, int viMarkPref, string vsMarkText, bool vbAddLeadingSpace = false)
    {
      #region.. if...
      if (vbMark)
      {
        cTextFile.cMarkStyle pResult = cTextFile.GetCboMarkStyleBeginAndEnd(viMarkPref, vsMarkText, vbAddLeadingSpace);
        // Both begin and end must have content; a style with only one side counts as unclear.
        if (gV.StrHasContent(pResult.msMarkBegin) && gV.StrHasContent(pResult.msMarkEnd))
          return pResult;
        else
        {
          string sMsg = "";
          switch (veType)
          {
            case nMarkType.Gap:
              sMsg = gV.Tx(mUI.Res(3423,"Markierung der Lücken ~1 unklar!"), vsMarkText);
              break;

            case nMarkType.Med:
              sMsg = gV.Tx(mUI.Res(3424,"Markierung der Media-Verweise ~1 unklar!"), vsMarkText);
              break;

            case nMarkType.Add:
              sMsg = gV.Tx(mUI.Res(9942,"Markierung der Zusatzinformationen ~1 unklar!"), vsMarkText);
              break;

            default: 
              gM.UnexpectedCase("");
              break;
          } // switch
          // The hint about the X...Y input format is appended whatever the mark type was, after a
          // blank line.
          sMsg = sMsg + "\r\n\r\n" + mUI.Res(3425,"Bitte verwenden Sie eine der vorgegebenen Einstellungen oder das Format X...Y zur Eingabe der Markierungen X und Y.");
          mUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None);
          return pResult;
        } // if-else
      }
      else
        return new cTextFile.cMarkStyle(); // done
      #endregion .. if
    }

    /// <summary>
    /// Returns true only for Yes; No, Cancel (the third button is the default) or closing the box
    /// all give false.
    /// </summary>
    public bool CmdStandard()
    {
      string msg = mUI.Res(3426,"Möchten Sie die Einstellungen auf Standardwerte zurücksetzen?") + "\r\n\r\n";
      return gM.OS.MsgBox(msg, 
        mUI.Res(3427,"Standardeinstellungen"),
        cOS.MessageBoxButtons.YesNoCancel, 
        cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes;
    }

    /// <summary>
    /// Builds the tip from resource texts whose ~1 and ~2 placeholders are filled with line breaks
    /// plus a five-space indent, then adds one example layout without braces and one with braces
    /// around the repeating part.
    /// </summary>
    public void CmdTipp()
    {
      string sTab = "     ";
      string sMsg = gV.Tx(mUI.Res(3428, "Verwenden Sie im Aufbau-Feld geschweifte Klammern {...}, um Elemente einzulesen, die entweder ~1 mehrfach hintereinander auftreten oder ~2 nicht zwingend auftreten."),
        "\r\n\r\n" + sTab + "-",
        "\r\n" + sTab + "-");
      sMsg = sMsg + "\r\n\r\n" + 
        gV.Tx(mUI.Res(3429, "Beispiel: mit dem Aufbau ~1 erwartet das Programm im Anschluss an die englischen Stichwörter immer genau EINEN englischen Satz."),
        "\r\n\r\n" + sTab + mUI.Res(3430, "[Englisch: Stichwörter]<TAB>[Englisch: Satz]<ENTER>") 
        + "\r\n\r\n");
      sMsg = sMsg + " " + 
        gV.Tx(mUI.Res(3431, "Wenn Sie stattdessen als Aufbau ~1 eingeben, liest das Programm im Anschluss an die Stichwörter auch MEHRERE Sätze (oder KEINEN Satz), je nachdem, wie häufig es auf <TAB> stößt, bevor es zu <ENTER> gelangt."),
        "\r\n\r\n" + sTab + mUI.Res(3432, "[Englisch: Stichwörter]{<TAB>[Englisch: Satz]}<ENTER>") 
        + "\r\n\r\n");
      gM.OS.MsgBox(sMsg, 
        mUI.Res(3433,"Tipp zur Eingabe des Aufbaus"), 
        cOS.MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Visibility of the first/last options comes from separate session settings for import and
    /// export.
    /// </summary>
    public bool FirstLastVisible
    {
      get 
      {
        return (meTask == cTextFile.nTask.ImportText ? mSession.mShow.TextFile_ImportFirstLast : mSession.mShow.TextFile_ExportFirstLast);
      }
    }

    /// <summary>
    /// Maps the command to destination and format: ExportRichClip gives clipboard RTF, ExportClip
    /// clipboard plain text, ExportText a plain text file, and any other command an RTF file; the
    /// returned text is discarded.
    /// </summary>
    public void TextExport(cTextExport vTextExport, cOutputFrame.nCmd veCmd)
    {
      cTextExport.nExportDest pExportDest;
      bool bPlainText;

      pExportDest = (veCmd == cOutputFrame.nCmd.ExportRichClip || veCmd == cOutputFrame.nCmd.ExportClip ? cTextExport.nExportDest.Clipboard : cTextExport.nExportDest.File);
      bPlainText = (veCmd == cOutputFrame.nCmd.ExportClip || veCmd == cOutputFrame.nCmd.ExportText);
      TextExport(vTextExport, pExportDest, bPlainText);

    }

    /// <summary>
    /// Returns the exported text, or an empty string when nothing is selected, the save dialog is
    /// cancelled or the worker gives no result; vTextExport is disposed once the worker has run.
    /// </summary>
    public string TextExport(cTextExport vTextExport, cTextExport.nExportDest veExportDest, bool vbPlainText, bool vbSilent=false)
    {
      #region .. if..
      // An empty selection stops before any dialog or worker, after a message to the user.
      if (vTextExport.mSelection.IsEmpty)
      {
        mUI.MsgBoxWithProgramTitle(mUI.Res(3459,"Es sind keine V+einträge geladen oder ausgewählt!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None);
        return ""; // cancel
      }

      string sPath = "";
      cTextExport.nDestFormat pDestFormat;

      // Only a file destination asks for a path; clipboard, preview and return value keep sPath
      // empty.
      if (veExportDest == cTextExport.nExportDest.File)
      {
        string sDiry1 = null;
        string sDiry2 = mSession.mWinOpt.mTextFile.msTextExportDiry;
        // The remembered export folder is used only when it has content and still exists;
        // otherwise the dialog starts in the user's personal folder.
        if (gV.StrHasContent(sDiry2) && gIO.DiryExists(sDiry2))
          sDiry1 = sDiry2;
        else
          sDiry1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);


        #region .. set filter...
        // Plain text offers .txt first, RTF offers .rtf first; both add an all-files entry.
        string pFilter = "";
        if (vbPlainText)
          pFilter = gV.Tx(
            "~1 (*.txt)|*.txt|~2 (*.*)|*.*", 
            mUI.Res(3464, "Textdateien {{anzeigen}}"),
            mUI.Res(3465, "Alle Dateien {{anzeigen}}"));
        else
          pFilter = gV.Tx(
            "~1 (*.rtf)|*.rtf|~2 (*.*)|*.*", 
            mUI.Res(9860, "Rich-Textdateien {{anzeigen}}"),
            mUI.Res(9861, "Alle Dateien {{anzeigen}}"));
        #endregion .. set filter

        cOS.cSaveDialogResult pSaveDialogResult = gM.OS.ShowSaveDialog(
          mUI.Res(3463, "Textdatei exportieren"), // Titel
          sDiry1,   // Vorzugsverzeichnis 
          "",  // default filename
          ".txt", // default Extension
          pFilter,  // filter
          0,  // filter init index
          true,
          false,
          true);
        // A cancelled dialog or an empty file name both end the export with an empty string.
        if (!pSaveDialogResult.OK)
          return ""; // cancel
        sPath = pSaveDialogResult.FileName;
        if (String.IsNullOrEmpty(sPath))
          return ""; // done
        // The folder of the chosen path is stored so the next export dialog opens there.
        mSession.mWinOpt.mTextFile.msTextExportDiry = gIO.DiryOf(sPath);
      } // if

      pDestFormat = cTextExport.nDestFormat.PlainText;
      
      // This assignment decides the format from vbPlainText alone, for every destination.
      pDestFormat = (vbPlainText ? cTextExport.nDestFormat.PlainText : cTextExport.nDestFormat.Rtf);
      #endregion .. if

      // if ... Then .. else ..
      //--------------
      //     vbPlainText       formatiert als  Ziel            kopiere nach
      //--------------
      //     True        :     PlainText       :   RetVal      :    text
      //     True        :     PlainText       :   Clipboard   :    text
      //     True        :     PlainText       :   File        :    datei
      //     True        :     PlainText       :   Preview     :    vorschau-funktion: neu
      //     False       :     RTF             :   RetVal      :    text
      //     False       :     RTF             :   Clipboard   :    rich-text
      //     False       :     RTF             :   File        :    Datei
      //     False       :     RTF             :   Preview     :    vorschau-funktion: neu
      //-----------------

      // set destination
      vTextExport.SetDest(veExportDest, pDestFormat, sPath);
      // file: both cont & path are set ==> alles nötiges
      // clip: only cont is set ==> weiter versorgen
      // preview: neue VorschauAnzeige erzeugen 

      cTextExportBgwTask pTextExportBGW = new cTextExportBgwTask(
        vTextExport, // important: already destpath should be set!
        mSession.mUser,                     
        mAct.mFilterSorts,
        mUI);

      //--- run bgw
      #region.. cancel and okay...
      mSession.W.ShowWBackgroundWorker(new uBackgroundWorker.cShowArgs(pTextExportBGW));
      #endregion.. cancel and okay

      // The result is read after ShowWBackgroundWorker returns; a null result ends with an empty
      // string and no message.
      cTextExportResult pTextExportResult = pTextExportBGW.Result;
      // Disposed here on every path past the worker, so callers must not use this export object
      // again.
      vTextExport.Dispose();
      
      if (pTextExportResult == null)
        return ""; // done

      gM.OS.CursorSetDefault();

      // Clipboard gets Unicode text or RTF and preview opens a text or rich-text window, depending
      // on pDestFormat; file and return-value destinations have no case here.
      switch (pTextExportResult.meExportDest)
      {
        #region Case...
        case cTextExport.nExportDest.Clipboard:
          // cont, rtf or unicode
          if (pDestFormat == cTextExport.nDestFormat.PlainText)
            gM.OS.ClipboardSetText(pTextExportResult.msText, cOS.TextDataFormat.UnicodeText);
          else
            gM.OS.ClipboardSetText(pTextExportResult.msText, cOS.TextDataFormat.Rtf);
          break;

        case cTextExport.nExportDest.Preview:
          if (pDestFormat == cTextExport.nDestFormat.PlainText)
            mSession.W.ShowWMedShow(new uMedShow.cShowArgsText(pTextExportResult.msText, 
              mUI.Res(3468,"Vorschau"), 
              gV.nTriState.True, true, 0, 0, null));
          else
            mSession.W.ShowWMedShow(new uMedShow.cShowArgsRichText(pTextExportResult.msText, 
              mUI.Res(9838,"Vorschau"), 
              gV.nTriState.True, true, 0, 0));
          break;
          #endregion Case...
      } // switches

      #region.. if bsilver..   
      // In silent mode, or when the result has no message, the text is returned without any
      // message box.
      if (vbSilent || pTextExportResult == null || String.IsNullOrEmpty(pTextExportResult.msMsg))
        return pTextExportResult.msText; // works for Clippboard, File and Return-Value
      #endregion.. if bsilver.. 

      #region.. switch..
      // Shows the result message under a title that depends on the destination; preview shows
      // none, since its window is already open.
      switch (veExportDest)
      {
        #region.. case clip, retval, file, preview
        case cTextExport.nExportDest.Clipboard:
          gM.OS.MsgBox(pTextExportResult.msMsg, 
            mUI.Res(8317,"V+einträge in die Zwischenablage exportieren"), 
            cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None);
          break;

        case cTextExport.nExportDest.RetVal:
          gM.OS.MsgBox(pTextExportResult.msMsg, 
            mUI.Res(9390,"V+einträge exportieren"), 
            cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None);
          break;

        case cTextExport.nExportDest.File:
          gM.OS.MsgBox(pTextExportResult.msMsg, Title, 
            cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None);
          break;

        case cTextExport.nExportDest.Preview:
          // nothing, because dialog is already opened
          break;

        default:
          gM.UnexpectedCase("");
          break;
        #endregion.. case clip, retval, file, preview
      } // switch

      #endregion.. switch

      return pTextExportResult.msText;
    }

    /// <summary>
    /// ImportClip and ImportRichClip read from the clipboard, ImportClip and ImportText read plain
    /// text, and any other command means an RTF file.
    /// </summary>
    public cTextImportTask TextImport(cTextImport xTextImport, cTextImport.nEncoding veEncoding, cOutputFrame.nCmd veCmd)
    {
      // cOutputFrame.nCmd.ImportText or cOutputFrame.nCmd.ImportRichClip or cOutputFrame.nCmd.ImportClip

      bool bSourceClipboard;
      bool bPlainText;

      bSourceClipboard = veCmd == cOutputFrame.nCmd.ImportRichClip || veCmd == cOutputFrame.nCmd.ImportClip;
      bPlainText = (veCmd == cOutputFrame.nCmd.ImportClip || veCmd == cOutputFrame.nCmd.ImportText);
      
      string sPath = "";
      // Only a file source needs the folder choice, filter and open dialog; the clipboard skips
      // all of this.
      if (!bSourceClipboard)
      {
        #region... define pPathsAndNames...
          string sDiry1 = null;
          string sDiry2 = mSession.mWinOpt.mTextFile.msTextImportDiry;
          // The remembered import folder is used only if it has content and exists; otherwise the
          // personal folder.
          if (gV.StrHasContent(sDiry2) && gIO.DiryExists(sDiry2))
            sDiry1 = sDiry2;
          else
            sDiry1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

          #region.. set filter...
          string pFilter = "";
          if (bPlainText)
            pFilter = gV.Tx(
              "~1 (*.txt)|*.txt|~2 (*.*)|*.*", 
              mUI.Res(3449, "Textdateien {{anzeigen}}"),
              mUI.Res(3450, "Alle Dateien {{anzeigen}}"));
          else
            pFilter = gV.Tx(
              "~1 (*.rtf)|*.rtf|~2 (*.*)|*.*", 
              mUI.Res(9862, "Rich-Textdateien {{anzeigen}}"),
              mUI.Res(9863, "Alle Dateien {{anzeigen}}"));
          #endregion.. set filter...

          // Reopens the dialog until an existing file is picked; cancel or an empty name returns
          // RefreshStatus with no error and no upload.
          while (true)
          {
            cOS.cOpenFileDialogResult pOpenFileDialogResult = gM.OS.ShowOpenFileDialog(
              mUI.Res(3448, "Textdatei importieren"), // Titel
              sDiry1,   // Vorzugsverzeichnis 
              "",  // default filename
              ".txt", // default Extension
              pFilter,  // filter
              0,  // filter init index
              true,
              true,
              false);
            if (!pOpenFileDialogResult.OK)
              return new cTextImportTask(cTextImportTask.nType.RefreshStatus, null, false); // cancel
            sPath = pOpenFileDialogResult.FileName;
            if (String.IsNullOrEmpty(sPath))
              return new cTextImportTask(cTextImportTask.nType.RefreshStatus, null, false); // done
            if (gIO.FileExists(sPath))
              break; // while
            gM.OS.MsgBox(mUI.Res(3451,"Datei nicht gefunden!"), mUI.Res(3452,"Fehler{{error}}"), cOS.MessageBoxIcon.Warning);
          } // while !FileExists
        #endregion .. define pPathsAndNames 

        // Remembers the folder of the chosen file for the next import dialog.
        mSession.mWinOpt.mTextFile.msTextImportDiry = gIO.DiryOf(sPath);
      } // if no clipboard

      if (bSourceClipboard)
        xTextImport.SetSourceClipboard(bPlainText);
      else
      {
        #region.. set source import info...

        // The format follows bPlainText; the file's content is read later from the path, not here.
        cTextImport.nSourceFormat nFormat = (bPlainText ? cTextImport.nSourceFormat.PlainText : cTextImport.nSourceFormat.Rtf);

        // import info: only path is set, code below reads contents from path

        xTextImport.SetSourceFile(sPath, veEncoding, nFormat, bPlainText, mUI);

        #endregion.. set source import info...
      } // if clipboard

      //-------------- import
      if (mAct.mVF.IsWikiFile && mSession.mShow.WikiDownload)
        mSession.RefreshActFromWiki(false, true, false);
      // Without write access the import does not run and the dialog stays open via RefreshStatus.
      if (mAct.SetWriteAccess(mUI) != gM.nVFOpenError.None) 
        return new cTextImportTask(cTextImportTask.nType.RefreshStatus, null, false); // done

      #region.. do import ...
      // The worker gets the import object with its source already set, so the source must be set
      // before this line.
      cTextImportBgwTask pTextImportBGW = new cTextImportBgwTask(
        xTextImport, mSession.mUser, mUI);
      
      mSession.W.ShowWBackgroundWorker(new uBackgroundWorker.cShowArgs(pTextImportBGW));
      
      cTextImportResult pResult = pTextImportBGW.Result;
      #endregion

      // Only the local reference is cleared; the caller's variable still points at the disposed
      // object.
      if (xTextImport != null)
        xTextImport.Dispose();
      xTextImport = null;

      // If write access is still held after the import, the data and its options are saved before
      // access is set back to read.
      if (mAct.mVF.HasWriteAccess)
      {
        #region.. saveallprefs       

        mAct.SaveVF(mUI, false);

        // save to file:
        mAct.SaveVFOpt(mUI, true);
        mAct.SetReadAccess();
        #endregion.. saveallprefs 
      }
      
      if (pResult != null)
        pResult.ShowMsg(Title, mUI);

      bool wikiUploadAfterClosing;
      // An upload is flagged only for a wiki file whose session allows an upload; the flag then
      // takes the value cWikiRefs.Download returns.
      if(mAct.mVF.IsWikiFile && mSession.mShow.WikiUpload(mAct))
        wikiUploadAfterClosing = cWikiRefs.Download(mSession, true);
      else
        wikiUploadAfterClosing = false;

      gM.OS.CursorSetDefault();

      // A null result or mbHideTheForm closes the frame and carries the upload flag; otherwise
      // RefreshStatus keeps it open with no upload flag.
      if (pResult == null || pResult.mbHideTheForm)
        return new cTextImportTask(cTextImportTask.nType.Close, null, wikiUploadAfterClosing); // close the TextImportTask

      return new cTextImportTask(cTextImportTask.nType.RefreshStatus); // stay in TextImportTask 
    }

    public uWikiUpload.cShowArgs WWikiUploadShowArgs()
    {
      return new uWikiUpload.cShowArgs(mAct, true);
    }
    
    /// <summary>
    /// Tells the import frame what to do next: stay and refresh, or close and maybe upload to the
    /// wiki.
    /// </summary>
    public class cTextImportTask
    {
      // must be public because of new() later on
      public enum nType 
        {RefreshStatus, // stay in TextImport-Frame and refresh status
        Close}; // check upload to wiki and close TextImport-Frame

      public nType Type {get; private set;}
      public cTextImportError Error {get; private set;}
      public bool UploadToWiki {get; private set;}

      // called from the rest of code
      internal cTextImportTask(nType veType, cTextImportError vError = null, bool vbUploadToWiki = false)
      {
        Type = veType;
        Error = vError;
        UploadToWiki = vbUploadToWiki;
      }
    }

    /// <summary>
    /// The public constructor passes no file list and sets FormVisible false; the internal one
    /// passes its file list to the base and sets FormVisible true.
    /// </summary>
    public class cShowArgs : cShowArgsExport
    {
      public cTextFile.nTask Task { get; private set; }
      public bool FormVisible { get; private set; }

      // from cAct.WImportText - inModal
      public cShowArgs(cTextFile.nTask veTask, cAct vAct)
        : base(vAct, null)
      {
        Task = veTask;
        FormVisible = false;
      }

      // from cTextFile - !inModel
      internal cShowArgs(cTextFile.nTask veTask, cAct vAct, cFileList vFileList)
        : base(vAct, vFileList)
      {
        Task = veTask;
        FormVisible = true;
      }
    }

    #region .............. checks.. 

    /// <summary>
    /// A layout is accepted when it has content and at least one '['; for example
    /// "&lt;TAB&gt;&lt;ENTER&gt;" is rejected, and the error covers the whole text from 0 to its
    /// length.
    /// </summary>
    public cTextExportError CheckTextExportCont(string vsCont)
    {
      if  (gV.StrHasContent(vsCont) && vsCont.Contains("["))
        return null; // done
      else
        return new cTextExportError(
          mUI.Res(3460,"Bitte geben Sie an, wie die Textdatei aufgebaut sein soll, in die Sie V+einträge exportieren möchten!") + "\r\n\r\n"
          + mUI.Res(3461,"Klicken Sie dazu in das Feld 'Aufbau' in der Registerkarte 'Aufbau' und klicken Sie in der Liste 'Element einfügen' nacheinander die Elemente an, aus denen ein V+eintrag in der Textdatei bestehen soll.")  + " "
          + mUI.Res(3462,"(Z.B. erst die fremdsprachigen Stichwörter, dann ein Tabulator <TAB>, dann die deutschen Stichwörter, dann ein Zeilenvorschub <ENTER>).")
          , 0, vsCont.Length);
    }

    /// <summary>
    /// The selection must be set before the styles and data set, and InitFinish runs last with the
    /// session, mFields and layout.
    /// </summary>
    public void ToTextExport2(cTextExport vTE, cSelection vSelection, string vsCont, cTextFileStyProp.nType[] veStyProps)
    {
      vTE.mSelection = vSelection;
      vTE.InitVFAndStyles(mAct.mVF, veStyProps);
      vTE.InitFinish(mSession, mFields, vsCont);
    }

    /// <summary>
    /// Same test as for export: non-empty and containing '[', otherwise an error spanning the whole
    /// layout text.
    /// </summary>
    public cTextImportError CheckTextImportCont(string vsCont)
    {
      if  (gV.StrHasContent(vsCont) && gV.StrContains(vsCont,'['))
        return null; // okay
      else
        return new cTextImportError(
          mUI.Res(3434,"Bitte geben Sie an, wie die Textdatei aufgebaut ist, aus der Sie V+einträge importieren möchten!") + "\r\n\r\n"
          + mUI.Res(3435,"Klicken Sie dazu in das Feld 'Aufbau' in der Registerkarte 'Aufbau' und klicken Sie in der Liste 'Element einfügen' nacheinander die Elemente an, aus denen ein V+eintrag in der Textdatei aufgebaut ist.") + " "
          + mUI.Res(3436, "(Z.B. erst die fremdsprachigen Stichwörter, dann ein Tabulator <TAB>, dann die deutschen Stichwörter, dann ein Zeilenvorschub <ENTER>)")
          , 0, vsCont.Length);
    }

    /// <summary>
    /// Returns the error from InitFinish, or whatever it returns on success, after binding the
    /// layout to mFields.
    /// </summary>
    public cTextImportError ToTextImport2(cTextImport vTI, string vsCont)
    {
      return vTI.InitFinish(vsCont, mFields, mUI); // always have to initialize !!
    }

    /// <summary>
    /// Control tokens pass through unchanged, the separator gives null and any other entry is
    /// wrapped in brackets, so "X" becomes "[X]".
    /// </summary>
    public string CboContTextToWrite(string vsItem)
    {
      if (vsItem == "<TAB>" || vsItem == "<ENTER>" || vsItem == "<CR>" || vsItem == "<LF>")
        return vsItem;
      else if (vsItem == msSEP)
        return null;
      else
        return "[" + vsItem + "]";
    }

    #endregion   .. checks.. 

  } // uTextFile
}
