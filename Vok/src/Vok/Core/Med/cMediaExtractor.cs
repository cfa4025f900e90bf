/*
 * Copies media files out of media collections into a destination folder and reports what happened.
 * Input comes from one of the two Init overloads. Edit items are each looked up only in their own
 * collection. Tab-separated lines are each tried against every collection in turn. If items were
 * given, they take priority over lines. Extract resets all counters and builders, runs the chosen
 * path, and then builds ResultMessage from the counts and DetailedResult from the counts plus
 * per-file rows, each tagged with the input position kept in miCurLine.
 */
using System.Text;

namespace Vok.Core.Med
{
  internal class cMediaExtractor
  {
    /// <summary>
    /// Holds the FileBase of the first collection whose FileBase is non-empty; the constructor
    /// keeps checking later collections while it is still empty.
    /// </summary>
    private string msFirstMedCollName = "";
    private StringBuilder msbMedCollNames = new StringBuilder();
    private cMediaColl[] mMediaColls;
    private cMediaEditItem[] mItems;
    private string[] msLines;
    private string msDestDiry;
    private string msTempDiry;
    private StringBuilder msbExtracted;
    private StringBuilder msbExisted;
    private StringBuilder msbNotFound;
    private int miExtractedCount;
    private int miExistsCount;
    private int miNotFoundCount;
    private int miRenamedCount;
    private int miCurLine;
    internal string ResultMessage { get; private set; }
    internal string DetailedResult { get; private set; }

    internal cMediaExtractor(cMediaColl[] vMediaColls)
    {
      mMediaColls = vMediaColls;
      foreach (var vMediaColl in mMediaColls)
      {
        if (string.IsNullOrEmpty(msFirstMedCollName))
          msFirstMedCollName = vMediaColl.FileBase;
        // Names are joined with ", " for the report, so collections A, B and C give "A, B, C".
        if (msbMedCollNames.Length > 0)
          msbMedCollNames.Append(", ");
        msbMedCollNames.Append(vMediaColl.FileBase);
      }
    }

    /// <summary>
    /// Proposes the user's music folder, extended by a subfolder named after the first collection
    /// when one is known.
    /// </summary>
    internal string SuggestedDestDiry
    {
      get
      {
        var vsDiry = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyMusic);
        if (gV.StrHasContent(msFirstMedCollName))
          vsDiry = gIO.DiryCombine(vsDiry, msFirstMedCollName);
        return vsDiry;
      }
    }

    internal void Init(cMediaEditItem[] vItems)
    {
      mItems = vItems;
    }

    internal void Init(string[] vsItems)
    {
      msLines = vsItems;
    }

    /// <summary>
    /// Needs an Init call first, since the list path walks msLines. Every counter and builder is
    /// reset here, so the same instance can run again with new input.
    /// </summary>
    internal void Extract(string vsDestDiry, string vsTempDiry, cUI vUI)
    {
      msDestDiry = vsDestDiry;
      msTempDiry = vsTempDiry;
      msbExtracted = new StringBuilder();
      msbExisted = new StringBuilder();
      msbNotFound = new StringBuilder();
      miExtractedCount = 0;
      miExistsCount = 0;
      miNotFoundCount = 0;
      miRenamedCount = 0;
      miCurLine = 0;

      // The folder is created up front so that the moves in ExtractItem have a target.
      gIO.CreateDiry(vsDestDiry);

      if (mItems != null)
      {
        ExtractDisplayItems();
      }
      else
      {
        ExtractList();
      }

      // result:
      var vb = new StringBuilder();
      // miCurLine counts every item or line visited, including those skipped for an empty key, so
      // this is the input size rather than the number of hits.
      vb.AppendLine(gV.Tx(vUI.Res(10434, "Extrahieren von Media-Dateien zu ~1 Stichwörtern"), new[] { gV.CultStr(miCurLine, true) }));
      vb.AppendLine(gV.Tx(vUI.Res(10435, "Quell-Media-Sammlung(en): ~1"), new [] { msbMedCollNames.ToString()}));
      vb.AppendLine(gV.Tx(vUI.Res(7689, "Zielordner: ~1"), new [] { msDestDiry }));
      vb.AppendLine();
      if (miExtractedCount > 0)
        vb.AppendLine(gV.Tx(vUI.Res(10436, "~1 Dateien extrahiert"), new[] { gV.CultStr(miExtractedCount, true) }));
      if (miExistsCount > 0)
        vb.AppendLine(gV.Tx(vUI.Res(10437, "~1 Dateien bereits vorhanden"), new[] { gV.CultStr(miExistsCount, true) }));
      if (miNotFoundCount > 0)
        vb.AppendLine(gV.Tx(vUI.Res(10438, "~1 Einträge nicht gefunden"), new[] { gV.CultStr(miNotFoundCount, true) }));
      if (miRenamedCount > 0)
        vb.AppendLine(gV.Tx(vUI.Res(10439, "~1 Dateien umbenannt (siehe Zusatzspalte)"), new[] { gV.CultStr(miRenamedCount, true) }));
      vb.AppendLine();
      // ResultMessage takes only the summary. The same builder then grows with the detail
      // sections, so DetailedResult begins with that summary.
      ResultMessage = vb.ToString();

      if (miExtractedCount > 0)
      {
        vb.AppendLine("Extrahierte Dateien:");
        vb.Append(msbExtracted.ToString());
        vb.AppendLine();
      }
      if (miExistsCount > 0)
      {
        vb.AppendLine("Bereits vorhandene Dateien:");
        vb.Append(msbExisted.ToString());
        vb.AppendLine();
      }
      if (miNotFoundCount > 0)
      {
        vb.AppendLine("Nicht gefundene Einträge:");
        vb.Append(msbNotFound.ToString());
        vb.AppendLine();
      }
      DetailedResult = vb.ToString();
    }

    private void ExtractDisplayItems()
    {
      foreach (var vItem in mItems)
      {
        // Incremented before any skip, so report rows carry the 1-based input position even past
        // blank entries.
        miCurLine++;
        var vsKey = vItem.mKeyRef.msKey;
        if (string.IsNullOrEmpty(vsKey)) continue;
        var vMediaColl = vItem.mMediaColl;
        // Only the item's own collection is searched; a miss is reported with an empty destination
        // column.
        var vMedRef = vMediaColl.GetMedRef(new cMediaCollKey(vsKey));
        if (vMedRef == null)
        {
          AddNotFound(vsKey, "");
          continue;
        }
        ExtractItem(vsKey, vMediaColl, vMedRef);
      }
    }

    private void ExtractList()
    {
      foreach (var vsLine in msLines)
      {
        miCurLine++;
        // Cell 0 is the key and cell 1 an optional destination file base; later cells are ignored.
        // For example, "Haus\thouse" gives key Haus and base house, while "Haus" alone uses the
        // key as the file name.
        var vsCells = vsLine.Split('\t');
        if (vsCells == null || vsCells.Length < 1) continue;
        var vsKey = vsCells[0].Trim();
        if (string.IsNullOrEmpty(vsKey)) continue;
        var vsExplicitDestFile = vsCells.Length < 2 ? "" : vsCells[1].Trim();
        var vMediaCollKey = new cMediaCollKey(vsKey);
        // Collections are tried in order, and the loop stops at the first one where ExtractItem
        // returns true. Each collection lacking the key adds its own not-found row, so a key
        // absent from all three of three collections counts three times. A collection whose GetMed
        // yields no file is passed over without a row.
        foreach (var vMediaColl in mMediaColls)
        {
          var vMedRef = vMediaColl.GetMedRef(vMediaCollKey);
          if (vMedRef == null)
          {
            AddNotFound(vsKey, vsExplicitDestFile);
            continue;
          }
          if (ExtractItem(vsKey, vMediaColl, vMedRef, vsExplicitDestFile))
            break;
        }
      }
    }

    /// <summary>
    /// Each row holds position, key and requested destination, separated by tabs, in the same
    /// column order as the other result lists.
    /// </summary>
    private void AddNotFound(string vsKey, string vsExplicitDestFile)
    {
      miNotFoundCount++;
      msbNotFound.AppendLine(gV.DataStr(miCurLine) + "\t" + vsKey + "\t" + vsExplicitDestFile);
    }

    /// <summary>
    /// Returns false only when the collection yields no temporary file. An already existing
    /// destination still counts as handled and returns true.
    /// </summary>
    private bool ExtractItem(string vsKey, cMediaColl vMediaColl, cMediaCollMedRef vMedRef, string vsExplicitDestFileBase = "")
    {
      var vsTempFile = vMediaColl.GetMed(vMedRef, msTempDiry);
      if (string.IsNullOrEmpty(vsTempFile)) return false;
      var vsSuffix = gIO.SuffixOfFile(vsTempFile, true).ToLowerInvariant();

      var vbHasExplicitDestFileBase = gV.StrHasContent(vsExplicitDestFileBase);
      var vsRequestedBase = vbHasExplicitDestFileBase ? vsExplicitDestFileBase : vsKey;
      var vsValidBase = gIO.ValidFileNameOf(vsRequestedBase);
      var vsDestFile = gIO.PthCombine(msDestDiry, vsValidBase);
      // The suffix is appended unless an explicit base already ends with it. With suffix .mp3, the
      // explicit base house.mp3 stays as is, while the key Haus becomes Haus.mp3.
      if (!vbHasExplicitDestFileBase || !gV.StrEndsWithT(vsDestFile, vsSuffix))
        vsDestFile += vsSuffix;
      // The fourth column is filled only when the name had to be made valid: it holds the explicit
      // base as requested, or !! when the key itself was changed.
      var vsOut = gV.DataStr(miCurLine) + "\t" + vsKey + "\t" + gIO.FileOf(vsDestFile) + "\t";
      if (vsRequestedBase != vsValidBase)
      {
        vsOut += vbHasExplicitDestFileBase ? vsRequestedBase : "!!";
        miRenamedCount++;
      }
      // An existing destination is never overwritten, and in that case the temporary file is not
      // moved.
      if (gIO.FileExists(vsDestFile))
      {
        miExistsCount++;
        msbExisted.AppendLine(vsOut);
      }
      else
      {
        miExtractedCount++;
        gIO.SecureMoveFile(vsTempFile, vsDestFile);
        // Zero means no stored change date. Otherwise the binary DateTime from the collection
        // becomes the file's last write time.
        if (vMedRef.mlMedFileChangedDate != 0)
          gIO.SecureSetLastWriteTime(vsDestFile, System.DateTime.FromBinary(vMedRef.mlMedFileChangedDate));
        msbExtracted.AppendLine(vsOut);
      }
      return true;
    }

    /// <summary>
    /// Only drops references, including the collection name list that the summary in Extract reads.
    /// </summary>
    internal void Dispose()
    {
      msbMedCollNames = null;
      msbExtracted = null;
      msbExisted = null;
      msbNotFound = null;
      mMediaColls = null;
      mItems = null;
      msLines = null;
      ResultMessage = null;
      DetailedResult = null;
    }
  }
}
