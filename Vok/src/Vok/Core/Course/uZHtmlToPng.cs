/*
 * Collects per-run settings and output paths for a batch that turns each file of a source folder
 * into an image file. PrepareShow stores the cShowArgs and allocates one result slot per source
 * file. AddToResult fills a slot by file index, and Result returns the array. EndShow drops the
 * arguments but keeps the results, so Result stays readable after the run. cShowArgs maps a file
 * index to its source path and to its destination path, which keeps the source file name and
 * appends the destination suffix.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Xsl;
using System.Xml.Schema;
using Vok.Core;

namespace Vok.Core.Course
{
  public class uZHtmlToPng
  {
    private cSession mSession;
    private cUI mUI;
    private cShowArgs mShowArgs;
    /// <summary>
    /// One destination path per source file, at the same index as in cShowArgs; slots not yet
    /// filled stay null.
    /// </summary>
    private string[] msResultPths;

    // *************************************************************
    public uZHtmlToPng(cSession vSession)
    // *************************************************************
    {
      mSession = vSession;
      mUI = mSession.mUI;
    } // New

    // *************************************************************
    public void New2()
    // *************************************************************
    {
    } // New2

    public void PrepareShow(cShowArgs vArgs)
    {
      mShowArgs = vArgs;
      // A new array each run, so results from an earlier run are not carried over.
      msResultPths = new string[mShowArgs.FileCount];
    } // PrepareShow

    // ***************************************************************************
    public void EndShow()
    // ***************************************************************************
    {
      mShowArgs = null;
    } // EndShow


    // ***************************************************************************
    public string[] Result {
      get { return msResultPths; }
      }
    // ---------------------------------------------------------------------------

    // ***************************************************************************
    public void AddToResult(int vjFile, string vsDestPth)
    // ***************************************************************************
    {
      // vjFile must lie within 0..FileCount-1 of the arguments given to PrepareShow.
      msResultPths[vjFile] = vsDestPth;
    } // AddToResult


    // #########################################################################

    // ***************************************************************************
    public static bool ColorIsNotWhite(Color voPixel)
    // ***************************************************************************
    {
      // Alpha is ignored: a fully transparent pixel with white channels still counts as white.
      return voPixel.R != 255 || voPixel.G != 255 || voPixel.B != 255;
    } // ColorIsNotWhite


    // =============================================================================
    public class cShowArgs
    {
      private string msSourceDiry; // with dir Seps
      private string[] msSourceFolderFiles;
      private string msDestDiry;
      public ImageFormat DestFormat { get; private set; }
      private string msDestSuffix; // with .*
      public double Wait_s { get; private set; }
      public bool CutWhiteRims { get; private set; }

      // ***************************************************************************
      internal cShowArgs( string vsSourceDiry, string [] vsSourceFolderFiles,
        string vsDestDiry, ImageFormat veDestFormat, string vsDestSuffix, double vdWait_s, bool vbCutWhiteRims )
      // ***************************************************************************
      {
        // The source folder is stored with a trailing separator; the destination folder is kept as
        // given.
        msSourceDiry = gIO.WithDirSep(vsSourceDiry);
        msSourceFolderFiles = vsSourceFolderFiles;
        msDestDiry = vsDestDiry;
        DestFormat = veDestFormat;
        msDestSuffix = vsDestSuffix;
        Wait_s = vdWait_s;
        CutWhiteRims = vbCutWhiteRims;
      } // New

      // ***************************************************************************
      public int FileCount { get { return msSourceFolderFiles.Length; } }

      // ***************************************************************************
      public string SourcePth(int vjFile)
      // ***************************************************************************
      {
        return gIO.PthCombine(msSourceDiry, msSourceFolderFiles[vjFile]);
      } // SourcePth

      // ***************************************************************************
      public string DestPth(int vjFile)
      // ***************************************************************************
      {
        // The suffix is appended to the whole source name, so 'page.htm' with '.png' yields
        // 'page.htm.png'.
        return gIO.PthCombine(msDestDiry, msSourceFolderFiles[vjFile] + msDestSuffix);
      } // DestPth

    } // cShowArgs
  } // uZHtmlToPng

} //namespace
