/*
 * Gathers the current session, vocabulary file and selection into text for the main status line,
 * an optional separate status module and the window title. Callers set the presentation fields
 * (topic, training type, tutorial flag, counts, current chapter) and then call Show. Show reads
 * those fields through the private helpers and hands the finished strings to the delegates. Clear
 * resets the fields to empty or zero. mdelShowStatus and mdelShowTitle are expected to be set
 * before Show runs; mdelShowStatusV7 is optional and is only invoked when assigned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Access;
using Vok.Core.Lang;
using Vok.Core.VF;

namespace Vok.Core.UI
  {
  /// <summary>
  /// The fields are kept between calls, so a value set for one Show stays in effect until it is
  /// changed or Clear runs.
  /// </summary>
  public class cStatus
    {
    #region properties used to present overlay window
    /// <summary>
    /// msTopic is cut to 80 characters in FileDescription, but Show appends it to the status line
    /// at full length.
    /// </summary>
    internal string
      msTopic, // = "";
      msTrainType; // = "";
    /// <summary>
    /// Show marks the file as a tutorial only when msTrainType also has content.
    /// </summary>
    internal bool mbTutUnit;// = false;
    /// <summary>
    /// A value of zero or less in miSelected means no selection and picks the simpler captions in
    /// FileDescription and VocCountCaption; miNVoc is only reset here.
    /// </summary>
    internal int
      miNVoc,// = 0;
      miSelected;// = 0;
    #endregion

    //============================================================ class cStatus (public)
    internal string msCurChapter; // empty if no current chapter

    internal void Clear()
      {
      msTopic = "";
      msTrainType = "";
      mbTutUnit = false;
      miNVoc = 0;
      miSelected = 0;
      msCurChapter = "";
      }

    /// <summary>
    /// The active file's folder takes precedence over the directory's current folder. With neither
    /// present the result is empty, so Show can test it with StrHasContent.
    /// </summary>
    private string Folder(cSession vSession)
      {
      if (vSession == null)
        return "";
      if (vSession.Act != null)
        return vSession.Act.msFolder; // last actual selection
      if (vSession.Dir != null)
        return vSession.Dir.CurFolder; // just independent of activated personal or common chapter
      return "";
      }

    private string File(cAct vAct)
      {
      if (vAct != null && vAct.mVF != null)
        return vAct.FileWithoutSuffix(true);
      return "";
      }


    /// <summary>
    /// Without a selection this returns one line, "location (count)". With a selection it returns
    /// the location line, then "Auswahl: count", then ":" and the topic on a new line when a topic
    /// is set. An unknown location is reported through UnexpectedCase and leaves the location text
    /// empty.
    /// </summary>
    private string FileDescription(cAct vAct, cUI vUI)
      {
      // "Persönliche V+datei 'Folder - File'"
      if (vAct == null || vAct.mVF == null)
        return "";
      string lsFolder = vAct.msFolder;
      string lsFile = File(vAct);

      string lsLocation = "";
      switch (vAct.meLocation)
        {
        case cFile.nLocation.Personal: // file in personal directory
          lsLocation = gV.Tx(vUI.Res(10073, "Persönliche V+datei '~1 - ~2'"),
                             new string[] { lsFolder, lsFile });
          break;
        case cFile.nLocation.Common: // file in public directory
          lsLocation = gV.Tx(vUI.Res(10074, "Öffentliche V+datei '~1 - ~2'"),
                             new string[] { lsFolder, lsFile });
          break;
        case cFile.nLocation.Installed: // file installed with program
          lsLocation = gV.Tx(vUI.Res(10075, "Mitgelieferte V+datei '~1 - ~2'"),
                             new string[] { lsFolder, lsFile });
          break;
        default: // error
          gM.UnexpectedCase("");
          lsLocation = "";
          break;
        }
      string lsVocCount = VocCountCaption(vAct.mVF, vUI);

      if (miSelected <= 0) // no selection
        return gV.Tx("~1 (~2)", new string[] { lsLocation, lsVocCount });

      // restrict the length of the topic
      string lsTopic = msTopic;
      // Example: a 100-character topic keeps its first 80 characters plus "...", 83 characters in
      // all.
      const int WX = 80;
      if (lsTopic.Length > WX)
        lsTopic = lsTopic.Remove(WX) + "...";

      System.Text.StringBuilder lsb = new StringBuilder();
      lsb.AppendLine(lsLocation);
      lsb.Append(gV.Tx(vUI.Res(10076, "Auswahl: ~1"), new string[] { lsVocCount }));
      if (gV.StrHasContent(lsTopic))
        {
        lsb.AppendLine(":");
        lsb.Append(lsTopic);
        }
      return lsb.ToString();
      }  // FileDescription


    /// <summary>
    /// Example with 10 entries: no selection gives "10 V+einträge", 10 selected gives "alle 10
    /// V+einträge" and 3 selected gives "3 von 10 V+einträgen". An empty file gives "leer" whatever
    /// the selection, and CultStr formats the numbers for the culture.
    /// </summary>
    private string VocCountCaption(cVF vVF, cUI vUI)
      {
      if (vVF == null)
        return "";
      if (vVF.VocCount <= 0)
        return vUI.Res(10077, "leer");

      if (vVF.VocCount != 1) // more than 1 V+entry
        {
        if (miSelected <= 0) // no selction -> "10 V+einträge"
          return gV.Tx(vUI.Res(5504, "~1 V+einträge"), new[] { gV.CultStr(vVF.VocCount, true) });
        // with selection
        if (miSelected == vVF.VocCount) // selection = all
          return gV.Tx(vUI.Res(5505, "alle ~1 V+einträge"), new[] { gV.CultStr(vVF.VocCount, true) });
        // selection < all
        return gV.Tx(vUI.Res(5506, "~1 von ~2 V+einträgen"),
                     new[] { gV.CultStr(miSelected, true), gV.CultStr(vVF.VocCount, true) });
        }

      // only 1 entry in file
      if (miSelected <= 0) // no selection
        return vUI.Res(5507, "1 V+eintrag");

      // 1 entry file and 1 selected V+ entry
      if (miSelected == vVF.VocCount) // selection = all
        return vUI.Res(5508, "1 von 1 V+eintrag");
      return gV.Tx(vUI.Res(5509, "~1 von 1 V+eintrag"), new[] { gV.CultStr(miSelected, true) });
      }  // VocCountCaption



    /// <summary>
    /// vSession must not be null because its mUI is read at once. vAct may be null, in which case
    /// the file and count texts stay empty.
    /// </summary>
    internal void Show(cSession vSession, cAct vAct)
      {
      cUI lUI = vSession.mUI;
      cVF lVF = (vAct == null) ? null : vAct.mVF;
      StringBuilder lsb = new StringBuilder();
      // Program
      string lsProgram = gM.mInstallInfo.ProgramTitle(false, true, gM.mAccess, vSession.mUI) + " " +
                          cInstallInfo.VersionString(gM.miCUR_VERSION, cInstallInfo.nVersionFormat.VersionSub, 1);
      // User
      string lsUser = (vSession.mUser == null || !gV.StrHasContent(vSession.mUser.Shortcut)) ? "" :
                       vSession.mUser.msName;

      string lsFolder = Folder(vSession);
      string lsFile = File(vAct);
      string lsVocCount = VocCountCaption(lVF, lUI);

      // main form status
      if (gV.StrHasContent(lsUser))
        lsb.Append("[" + lsUser + "]  ");
      // The folder appears in the status line only when the directory lists at least one folder.
      if (vSession.Dir.FolderCount > 0) // there are folders
        lsb.Append(lsFolder);
      string lsTutUnit;
      if (gV.StrHasContent(msTrainType) && mbTutUnit)
        lsTutUnit = " - " + lUI.Res(5510, "Tutorium") + " ";
      else
        lsTutUnit = "";
      // A preceding user or folder is joined to the file part with " / ", e.g. "[user]  Englisch /
      // Basis  (10 V+einträge)".
      if (gV.StrHasContent(lsFile))
        {
        if (lsb.Length > 0)
          lsb.Append(" / ");
        lsb.Append(lsFile + lsTutUnit + "  (" + lsVocCount + ")");
        }
      if (gV.StrHasContent(msTrainType))
        lsb.Append(" / " + msTrainType);
      if (gV.StrHasContent(msTopic))
        lsb.Append(" / " + msTopic);

      // The assertion reports an unset delegate, while the null test still lets Show go on to
      // build the title.
      gM.AssertTrue(mdelShowStatus != null);
      if (mdelShowStatus != null)
        mdelShowStatus(lsb.ToString(), false);


      // for separate module: file description
      if (mdelShowStatusV7 != null)
        {
        // language
        cLanguage lLang = gV.StrHasContent(lsFolder) ? new cLanguage(lsFolder, gM.mLangInfos.IsoLang(lsFolder, lUI)) : null;
        // file description
        string lsFileDescript = FileDescription(vAct, lUI);
        // invoke
        mdelShowStatusV7(lsProgram, vsUser: lsUser, vLanguage: lLang, vsFile: lsFile, vsFileDescription: lsFileDescript,
                         vsTrainType: msTrainType, vbTutUnit: mbTutUnit);
        }

      // Title: program authorization - language - language method - file
      StringBuilder lsbTitle = new StringBuilder();
      lsbTitle.Append(lsProgram);

      // For the four InMind access types the folder is left out when no file is open and is joined
      // with " - ". Every other type always adds the folder after a single space.
      bool lbSkipFile = false;
      string lsSep = null;
      switch (gM.mAccess.Type)
        {
        case cAccess.nType.Full_InMind:
        case cAccess.nType.Full_InMindPro:
        case cAccess.nType.Demo_InMind:
        case cAccess.nType.Demo_InMindPro:
          lbSkipFile = string.IsNullOrEmpty(lsFile);
          lsSep = " - ";
          break;

        case cAccess.nType.Full_Logisch:
        default:
          lbSkipFile = false;
          lsSep = " ";
          break;
        }
      // The folder is skipped when it equals the full program text, so the title does not repeat
      // the same name.
      if ((lsProgram != lsFolder) && (!lbSkipFile)) // avoid double "'Englisch - Englisch - Basis'
        lsbTitle.Append(lsSep + lsFolder);
      if (gV.StrHasContent(lsFile))
        lsbTitle.Append(" - " + lsFile);

      // shorten file name in title in case of "Englisch - Business English"
      lsbTitle.Replace("Englisch - Business English", "Business English");

      // add cur chapter
      const int WX = 128; // maximum length
      // A chapter name longer than 128 characters keeps its first 128 characters plus "...",
      // placed after ": ".
      if (gV.StrHasContent(msCurChapter))
        {
        string lsCurChapt = (msCurChapter.Length <= WX) ? msCurChapter : msCurChapter.Substring(0, WX) + "...";
        lsbTitle.Append(": " + lsCurChapt); 
        }

      gM.AssertTrue(mdelShowTitle != null);
      if (mdelShowTitle != null) // invoke
        mdelShowTitle(lsbTitle.ToString());
      }  // Show


    public gM.ShowStatus mdelShowStatus;

    /// <summary>
    /// When this is null, Show neither creates the language object nor builds the file description.
    /// </summary>
    public ShowStatusV7 mdelShowStatusV7;

    public ShowTitle mdelShowTitle;
    public delegate void ShowTitle(string vsTitle);

    /// <summary>
    /// Only vsTitle is required; Show passes all the other arguments by name.
    /// </summary>
    public delegate void ShowStatusV7(
                                string vsTitle,
                                string vsUser = "",
                                cLanguage vLanguage = null,
                                string vsFile = "",
                                string vsFileDescription = "",
                                string vsTrainType = "",
                                bool vbTutUnit = false);
    }
 
  } // namespace
