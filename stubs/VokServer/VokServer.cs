// STAND-IN for the program's online services below the root address VOK_SERVER_URL: the web site
// with its download index, vocabulary downloads, wiki references and statistics receiver, and the
// MediaWiki wiki that the references name. No package serves them and none runs on this machine.
// It listens on 127.0.0.1 with the given port, answers only what the program asks for and keeps
// everything in one folder:
// - GET v6/downloadindex.dt4: the index (cWebDir.Save) of the vocabulary files in voc/<folder>/;
//   each one is packed (cCompression.CompressFile) into v6/download/<folder>_<file>.vc4 in the
//   layout that cDataPack reads, and GET v6/download/... serves those packs and counts them.
// - GET v6/wikirefs.dt4: the wiki references (cWikiRefs.Save_DEV), whose official wiki is wiki/.
// - GET v6/submitstat.dt4?stat=...: a statistics submission; its query goes into submitstat.txt.
// - wiki/api.php, the calls of cWikiApi: site info, login, page query (info, revisions, content,
//   edit token) and edit. Pages are kept in wiki/pages/<title>/ as revisions <id>.txt with
//   <id>.inf (time, user, summary); accounts are the lines "name<TAB>password" of wiki/users.txt.
// Start: mono VokServer.exe PORT FOLDER
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Vok.AudioVideo.Win;
using Vok.Core;
using Vok.Core.Online;
using Vok.Core.Online.Wiki;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Data.Win;
using Vok.GUI.Win;

namespace VokServer
{
  internal static class gServer
  {
    private const string msV6 = "/v6/";
    private static string msDiry;
    private static cUI mUI;
    private static cWikiServer mWiki;

    private static int Main(string[] vsArgs)
    {
      int iPort;
      if (vsArgs.Length != 2 || !int.TryParse(vsArgs[0], out iPort))
      {
        Console.Error.WriteLine("usage: VokServer.exe PORT FOLDER");
        return 2;
      }
      msDiry = Path.GetFullPath(vsArgs[1]);
      // The program's writers and readers need gM; it starts in program/, whose Redirect.txt keeps
      // the program's own folders there as well.
      string sStartupDiry = Path.Combine(msDiry, "program");
      Directory.CreateDirectory(sStartupDiry);
      File.WriteAllLines(Path.Combine(sStartupDiry, "Redirect.txt"), new[] {
        "ALLUSER_PATH=" + Path.Combine(sStartupDiry, "Common"),
        "PRIVATE_PATH=" + Path.Combine(sStartupDiry, "User"),
        "LICENCE_PATH=" + Path.Combine(sStartupDiry, "Licence") });
      gM.Initialize(new cOSWin(), new cDataWin(), new cAudioVideoWin(), new cSkin(gM.nVersion.V6), sStartupDiry, Application.CompanyName, true);
      mUI = new cUI();
      mWiki = new cWikiServer(Path.Combine(msDiry, "wiki"));

      HttpListener oListener = new HttpListener();
      oListener.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
      oListener.Start();
      Console.WriteLine("VokServer: http://127.0.0.1:" + iPort + "/ serves " + msDiry);
      while (true)
      {
        HttpListenerContext oContext = oListener.GetContext();
        try
        {
          Answer(oContext.Request, oContext.Response);
        }
        catch (Exception ex)
        {
          Console.Error.WriteLine(ex);
          try { Reply(oContext.Response, 500, "text/plain", ex.Message); } catch (Exception) { }
        }
      }
    }

    private static void Answer(HttpListenerRequest vRequest, HttpListenerResponse vResponse)
    {
      // Addresses the server hands out (download location, wiki) follow the address it was called by.
      string sRoot = vRequest.Url.GetLeftPart(UriPartial.Authority) + "/";
      string sPath = Uri.UnescapeDataString(vRequest.Url.AbsolutePath);
      Console.WriteLine(vRequest.HttpMethod + " " + vRequest.RawUrl);
      Dictionary<string, string> oParams = Params(vRequest);
      string sV6Diry = Path.Combine(msDiry, "v6");
      Directory.CreateDirectory(sV6Diry);

      if (sPath == msV6 + cUrl.DownloadIndexFile(gM.nVersion.V6))
      {
        WriteDownloadIndex(sRoot, Path.Combine(sV6Diry, cUrl.DownloadIndexFile(gM.nVersion.V6)));
        ReplyFile(vResponse, Path.Combine(sV6Diry, cUrl.DownloadIndexFile(gM.nVersion.V6)));
      }
      else if (sPath == msV6 + cUrl.WikiRefsFile(gM.nVersion.V6))
      {
        cWikiRefs.msVOKIPEDIA_BASE_URL = sRoot + "wiki/";
        new cWikiRefs().Save_DEV(Path.Combine(sV6Diry, cUrl.WikiRefsFile(gM.nVersion.V6)), gM.nVersion.V6);
        ReplyFile(vResponse, Path.Combine(sV6Diry, cUrl.WikiRefsFile(gM.nVersion.V6)));
      }
      else if (sPath.EndsWith(msV6 + cUrl.SubmitStatFile(gM.nVersion.V6)))
      {
        File.AppendAllText(Path.Combine(msDiry, "submitstat.txt"), DateTime.UtcNow.ToString("s") + "\t" + vRequest.Url.Query.TrimStart('?') + "\n");
        Reply(vResponse, 200, "text/plain", "");
      }
      else if (sPath.StartsWith(msV6 + "download/") && File.Exists(Path.Combine(sV6Diry, "download", Path.GetFileName(sPath))))
      {
        File.AppendAllText(Path.Combine(sV6Diry, "download", "downloads.txt"), DateTime.UtcNow.ToString("s") + "\t" + Path.GetFileName(sPath) + "\n");
        ReplyFile(vResponse, Path.Combine(sV6Diry, "download", Path.GetFileName(sPath)));
      }
      else if (sPath == "/wiki/api.php")
      {
        Reply(vResponse, 200, "text/xml; charset=utf-8", mWiki.Api(oParams, sRoot, vRequest, vResponse));
      }
      else
      {
        Reply(vResponse, 404, "text/plain", "not found");
      }
    }

    /// <summary>
    /// The query's fields, and for a post the fields of its multipart body (the form cWebRequest
    /// sends).
    /// </summary>
    private static Dictionary<string, string> Params(HttpListenerRequest vRequest)
    {
      var oParams = new Dictionary<string, string>();
      string sQuery = vRequest.Url.Query.TrimStart('?');
      foreach (string sField in sQuery.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
      {
        int i = sField.IndexOf('=');
        if (i > 0) oParams[Uri.UnescapeDataString(sField.Substring(0, i))] = Uri.UnescapeDataString(sField.Substring(i + 1));
      }
      string sType = vRequest.ContentType ?? "";
      int iBoundary = sType.IndexOf("boundary=");
      if (vRequest.HttpMethod != "POST" || iBoundary < 0) return oParams;
      string sBody;
      using (var oReader = new StreamReader(vRequest.InputStream, Encoding.UTF8)) sBody = oReader.ReadToEnd();
      foreach (string sPart in sBody.Split(new[] { "--" + sType.Substring(iBoundary + "boundary=".Length) }, StringSplitOptions.None))
      {
        int iName = sPart.IndexOf("name=\"");
        int iValue = sPart.IndexOf("\r\n\r\n");
        if (iName < 0 || iValue < iName) continue;
        iName += "name=\"".Length;
        string sValue = sPart.Substring(iValue + 4);
        if (sValue.EndsWith("\r\n")) sValue = sValue.Substring(0, sValue.Length - 2);
        oParams[sPart.Substring(iName, sPart.IndexOf('"', iName) - iName)] = sValue;
      }
      return oParams;
    }

    internal static string Param(Dictionary<string, string> vParams, string vsName)
    {
      string s;
      return vParams.TryGetValue(vsName, out s) ? s : "";
    }

    /// <summary>
    /// Each vocabulary file of voc/&lt;folder&gt;/ as the program opens it, packed and described
    /// in the index, which points the program at this server for the packs.
    /// </summary>
    private static void WriteDownloadIndex(string vsRoot, string vsPth)
    {
      cWebDir oWebDir = new cWebDir(vsRoot);
      string sVocDiry = Path.Combine(msDiry, "voc");
      Directory.CreateDirectory(sVocDiry);
      foreach (string sFolderDiry in Directory.GetDirectories(sVocDiry))
      {
        foreach (string sPth in Directory.GetFiles(sFolderDiry, "*" + gM.msSUFFIX_VT()))
        {
          cWebDirFile oFile = WebDirFile(sPth);
          if (oFile != null) oWebDir.AddFile(oFile);
        }
      }
      oWebDir.Save(vsPth);
    }

    private static cWebDirFile WebDirFile(string vsPth)
    {
      cVF oVF = gM.Data.CreateVF();
      try
      {
        if (oVF.Load(vsPth, false, false, null, mUI) != gM.nVFOpenError.None) return null;
        string sFolder = Path.GetFileName(Path.GetDirectoryName(vsPth));
        string sFile = gM.NoSuffixVTCur(Path.GetFileName(vsPth));
        string sPack = sFolder + "_" + sFile + gM.msSUFFIX_VC();
        cWebDirFile oFile = new cWebDirFile();
        oFile.Clear();
        oFile.meAudience = cWebDir.nAudience.WELRONORAndTheo;
        oFile.msUrlDownload = cUrl.DownloadSubFolder(gM.nVersion.V6, true) + sPack;
        oFile.msGroup = sFolder;
        oFile.msFolder = sFolder;
        oFile.mTargetGroup = oVF.TargetGroup;
        oFile.msFile = sFile;
        oFile.mLang[1] = oVF.Lang(1);
        oFile.mLang[2] = oVF.Lang(2);
        oFile.msAuthor = oVF.msAuthor ?? "";
        oFile.msReferences = oVF.msCopyright ?? "";
        oFile.msContents = oVF.msContents ?? "";
        oFile.miVocCount = oVF.VocCount;
        oFile.mtDateCreated = oVF.mtDateTimeCreated;
        oFile.mtDateChanged = oVF.mtDateTimeChanged;
        oFile.mfDpM = DownloadsLast30Days(sPack);
        oFile.mlSizeExtr = new FileInfo(vsPth).Length;
        oFile.mlSizeCompr = WritePack(vsPth, sFolder, Path.Combine(msDiry, "v6", "download", sPack));
        return oFile;
      }
      finally
      {
        oVF.Dispose();
      }
    }

    private static float DownloadsLast30Days(string vsPack)
    {
      string sLog = Path.Combine(msDiry, "v6", "download", "downloads.txt");
      if (!File.Exists(sLog)) return 0;
      int iCount = 0;
      foreach (string sLine in File.ReadAllLines(sLog))
      {
        string[] s = sLine.Split('\t');
        if (s.Length == 2 && s[1] == vsPack && DateTime.Parse(s[0]) > DateTime.UtcNow.AddDays(-30)) iCount++;
      }
      return iCount;
    }

    /// <summary>
    /// A pack of one file in the layout cDataPack reads: the version fields, the entry count, per
    /// entry its folder\file, unpacked size, start of its gzip data and date, then the gzip data.
    /// The header is written again until the data start it names is its own length.
    /// </summary>
    private static long WritePack(string vsPth, string vsFolder, string vsPackPth)
    {
      string sGz = vsPackPth + ".gz";
      cCompression.CompressFile(vsPth, sGz);
      long lStart = 0;
      while (true)
      {
        cDataWriter oDwr = gM.Data.CreateDataWriter(vsPackPth, cWebDir.miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
        oDwr.Write(1);
        oDwr.Write(vsFolder + "\\" + Path.GetFileName(vsPth));
        oDwr.Write(new FileInfo(vsPth).Length);
        oDwr.Write(lStart);
        oDwr.Write(File.GetLastWriteTime(vsPth));
        cData.SecureClose(oDwr);
        long lHeader = new FileInfo(vsPackPth).Length;
        if (lHeader == lStart) break;
        lStart = lHeader;
      }
      byte[] yGz = File.ReadAllBytes(sGz);
      using (var oPack = new FileStream(vsPackPth, FileMode.Append)) oPack.Write(yGz, 0, yGz.Length);
      File.Delete(sGz);
      return new FileInfo(vsPackPth).Length;
    }

    private static void ReplyFile(HttpListenerResponse vResponse, string vsPth)
    {
      Reply(vResponse, 200, "application/octet-stream", File.ReadAllBytes(vsPth));
    }

    private static void Reply(HttpListenerResponse vResponse, int viStatus, string vsType, string vsBody)
    {
      Reply(vResponse, viStatus, vsType, Encoding.UTF8.GetBytes(vsBody));
    }

    private static void Reply(HttpListenerResponse vResponse, int viStatus, string vsType, byte[] vyBody)
    {
      vResponse.StatusCode = viStatus;
      vResponse.ContentType = vsType;
      vResponse.ContentLength64 = vyBody.Length;
      vResponse.OutputStream.Write(vyBody, 0, vyBody.Length);
      vResponse.Close();
    }
  }

  /// <summary>
  /// The wiki behind wiki/api.php, answering in MediaWiki's XML format as far as
  /// cWikiApi reads it. Logins live as long as the server runs.
  /// </summary>
  internal class cWikiServer
  {
    private const string msCOOKIE = "vokwiki_session";
    private const string msMAIN_PAGE = "Hauptseite";
    private string msDiry;
    private Dictionary<string, cLogin> mLogins = new Dictionary<string, cLogin>();

    private class cLogin
    {
      internal string msID = Guid.NewGuid().ToString("N");
      internal string msLoginToken = Guid.NewGuid().ToString("N");
      internal string msEditToken = Guid.NewGuid().ToString("N") + "+\\";
      internal string msUser;
    }

    internal cWikiServer(string vsDiry)
    {
      msDiry = vsDiry;
      Directory.CreateDirectory(Path.Combine(msDiry, "pages"));
    }

    internal string Api(Dictionary<string, string> vParams, string vsRoot, HttpListenerRequest vRequest, HttpListenerResponse vResponse)
    {
      cLogin oLogin = Login(vRequest);
      var sb = new StringBuilder("<?xml version=\"1.0\"?><api>");
      switch (gServer.Param(vParams, "action"))
      {
        case "login":
          sb.Append(ApiLogin(vParams, oLogin, vResponse));
          break;
        case "query":
          sb.Append("<query>");
          if (gServer.Param(vParams, "meta") == "siteinfo")
          {
            sb.Append(Tag("general", true, "mainpage", msMAIN_PAGE, "base", vsRoot + "wiki/index.php?title=" + msMAIN_PAGE, "sitename", "VokServer",
              "generator", "VokServer", "case", "case-sensitive", "lang", "de"));
          }
          if (gServer.Param(vParams, "titles") != "")
          {
            sb.Append("<pages>");
            foreach (string sTitle in gServer.Param(vParams, "titles").Split('|')) sb.Append(PageInfo(sTitle, vParams, oLogin));
            sb.Append("</pages>");
          }
          sb.Append("</query>");
          break;
        case "edit":
          sb.Append(Save(gServer.Param(vParams, "title"), gServer.Param(vParams, "text"), gServer.Param(vParams, "summary"),
            gServer.Param(vParams, "token"), gServer.Param(vParams, "basetimestamp"), oLogin));
          break;
        default:
          sb.Append(Tag("error", true, "code", "unknown_action", "info", "Unrecognized value for parameter 'action'"));
          break;
      }
      return sb.Append("</api>").ToString();
    }

    private cLogin Login(HttpListenerRequest vRequest)
    {
      Cookie oCookie = vRequest.Cookies[msCOOKIE];
      cLogin oLogin;
      return oCookie != null && mLogins.TryGetValue(oCookie.Value, out oLogin) ? oLogin : null;
    }

    /// <summary>
    /// MediaWiki's two steps: without a valid login token a new session and its token (NeedToken),
    /// with it the check of the account.
    /// </summary>
    private string ApiLogin(Dictionary<string, string> vParams, cLogin vLogin, HttpListenerResponse vResponse)
    {
      string sName = gServer.Param(vParams, "lgname");
      string sPassword = gServer.Param(vParams, "lgpassword");
      if (vLogin == null || gServer.Param(vParams, "lgtoken") != vLogin.msLoginToken)
      {
        vLogin = new cLogin();
        mLogins[vLogin.msID] = vLogin;
        vResponse.AppendHeader("Set-Cookie", msCOOKIE + "=" + vLogin.msID + "; path=/");
        return Tag("login", true, "result", "NeedToken", "token", vLogin.msLoginToken, "cookieprefix", "vokwiki", "sessionid", vLogin.msID);
      }
      Dictionary<string, string> oUsers = Users();
      string sResult = sName == "" ? "NoName" : !oUsers.ContainsKey(sName) ? "NotExists" : sPassword == "" ? "EmptyPass"
        : oUsers[sName] != sPassword ? "WrongPass" : "Success";
      if (sResult != "Success") return Tag("login", true, "result", sResult);
      vLogin.msUser = sName;
      return Tag("login", true, "result", sResult, "lguserid", UserID(sName), "lgusername", sName, "lgtoken", vLogin.msLoginToken,
        "cookieprefix", "vokwiki", "sessionid", vLogin.msID);
    }

    private Dictionary<string, string> Users()
    {
      var oUsers = new Dictionary<string, string>();
      string sPth = Path.Combine(msDiry, "users.txt");
      if (!File.Exists(sPth)) return oUsers;
      foreach (string sLine in File.ReadAllLines(sPth))
      {
        int i = sLine.IndexOf('\t');
        if (i > 0) oUsers[sLine.Substring(0, i)] = sLine.Substring(i + 1);
      }
      return oUsers;
    }

    private string UserID(string vsUser)
    {
      return (new List<string>(Users().Keys).IndexOf(vsUser) + 1).ToString();
    }

    /// <summary>
    /// One page of a query: its info, the edit token for intoken=edit, and the latest revision
    /// (or with rvdir=newer the first) with its text for rvprop=...|content.
    /// </summary>
    private string PageInfo(string vsTitle, Dictionary<string, string> vParams, cLogin vLogin)
    {
      var oAttrs = new List<string> { "ns", "0", "title", vsTitle };
      if (gServer.Param(vParams, "intoken") == "edit")
      {
        oAttrs.Add("edittoken");
        oAttrs.Add(vLogin != null && vLogin.msUser != null ? vLogin.msEditToken : "+\\");
      }
      List<int> iRevs = Revisions(vsTitle);
      if (iRevs.Count == 0)
      {
        oAttrs.Add("missing");
        oAttrs.Add("");
        return Tag("page", true, oAttrs.ToArray());
      }
      int iLast = iRevs[iRevs.Count - 1];
      string sLastText = Text(vsTitle, iLast);
      oAttrs.InsertRange(0, new[] { "pageid", iRevs[0].ToString() });
      oAttrs.AddRange(new[] { "touched", Info(vsTitle, iLast)[0], "lastrevid", iLast.ToString(), "length", Encoding.UTF8.GetByteCount(sLastText).ToString() });
      if (sLastText.StartsWith("#REDIRECT [[") || sLastText.StartsWith("#WEITERLEITUNG [["))
      {
        oAttrs.Add("redirect");
        oAttrs.Add("");
      }
      var sb = new StringBuilder(Tag("page", false, oAttrs.ToArray()));
      if (gServer.Param(vParams, "inprop").Contains("protection")) sb.Append("<protection />");
      if (gServer.Param(vParams, "prop").Contains("revisions"))
      {
        int j = gServer.Param(vParams, "rvdir") == "newer" ? 0 : iRevs.Count - 1;
        string[] sInfo = Info(vsTitle, iRevs[j]);
        string sText = Text(vsTitle, iRevs[j]);
        sb.Append("<revisions>");
        sb.Append(Tag("rev", false, "revid", iRevs[j].ToString(), "parentid", j == 0 ? "0" : iRevs[j - 1].ToString(), "user", sInfo[1],
          "timestamp", sInfo[0], "size", Encoding.UTF8.GetByteCount(sText).ToString(), "comment", sInfo[2]));
        if (gServer.Param(vParams, "rvprop").Contains("content")) sb.Append(Esc(sText));
        sb.Append("</rev></revisions>");
      }
      return sb.Append("</page>").ToString();
    }

    /// <summary>
    /// Stores a new revision for the session's edit token, unless the page changed since the given
    /// base time (edit conflict) or the text is the same (nochange). The text is kept as MediaWiki
    /// keeps it: line feeds only, no trailing white space.
    /// </summary>
    private string Save(string vsTitle, string vsText, string vsSummary, string vsToken, string vsBaseTime, cLogin vLogin)
    {
      if (vLogin == null || vLogin.msUser == null || vsToken != vLogin.msEditToken)
        return Tag("error", true, "code", "badtoken", "info", "Invalid token");
      if (vsTitle == "") return Tag("error", true, "code", "notitle", "info", "The title parameter must be set");
      List<int> iRevs = Revisions(vsTitle);
      int iOld = iRevs.Count == 0 ? 0 : iRevs[iRevs.Count - 1];
      if (iOld != 0 && vsBaseTime != "" && Digits(vsBaseTime) != Digits(Info(vsTitle, iOld)[0]))
        return Tag("error", true, "code", "editconflict", "info", "Edit conflict detected");
      string sText = vsText.Replace("\r\n", "\n").TrimEnd();
      string sPageID = iRevs.Count == 0 ? "" : iRevs[0].ToString();
      if (iOld != 0 && Text(vsTitle, iOld) == sText)
        return Tag("edit", true, "result", "Success", "pageid", sPageID, "title", vsTitle, "oldrevid", iOld.ToString(), "nochange", "");
      int iNew = 1;
      foreach (string sPageDiry in Directory.GetDirectories(Path.Combine(msDiry, "pages")))
        foreach (string sPth in Directory.GetFiles(sPageDiry, "*.txt")) iNew = Math.Max(iNew, int.Parse(Path.GetFileNameWithoutExtension(sPth)) + 1);
      string sTime = Now();
      Directory.CreateDirectory(PageDiry(vsTitle));
      File.WriteAllText(Path.Combine(PageDiry(vsTitle), iNew + ".txt"), sText, Encoding.UTF8);
      File.WriteAllLines(Path.Combine(PageDiry(vsTitle), iNew + ".inf"), new[] { sTime, vLogin.msUser, vsSummary.Replace("\r", " ").Replace("\n", " ") }, Encoding.UTF8);
      if (iOld == 0)
        return Tag("edit", true, "result", "Success", "pageid", iNew.ToString(), "title", vsTitle, "oldrevid", "0", "newrevid", iNew.ToString(), "newtimestamp", sTime, "new", "");
      return Tag("edit", true, "result", "Success", "pageid", sPageID, "title", vsTitle, "oldrevid", iOld.ToString(), "newrevid", iNew.ToString(), "newtimestamp", sTime);
    }

    private string PageDiry(string vsTitle)
    {
      return Path.Combine(msDiry, "pages", Uri.EscapeDataString(vsTitle));
    }

    private List<int> Revisions(string vsTitle)
    {
      var iRevs = new List<int>();
      if (Directory.Exists(PageDiry(vsTitle)))
        foreach (string sPth in Directory.GetFiles(PageDiry(vsTitle), "*.txt")) iRevs.Add(int.Parse(Path.GetFileNameWithoutExtension(sPth)));
      iRevs.Sort();
      return iRevs;
    }

    private string Text(string vsTitle, int viRev)
    {
      return File.ReadAllText(Path.Combine(PageDiry(vsTitle), viRev + ".txt"), Encoding.UTF8);
    }

    /// <summary>
    /// Time stamp, user and summary of a revision.
    /// </summary>
    private string[] Info(string vsTitle, int viRev)
    {
      return File.ReadAllLines(Path.Combine(PageDiry(vsTitle), viRev + ".inf"), Encoding.UTF8);
    }

    private static string Now()
    {
      return DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'");
    }

    private static string Digits(string vsTime)
    {
      var sb = new StringBuilder();
      foreach (char c in vsTime) if (char.IsDigit(c)) sb.Append(c);
      return sb.ToString();
    }

    private static string Esc(string vsText)
    {
      return vsText.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
    }

    /// <summary>
    /// An element with the attributes given as name, value, name, value ...; closed or open.
    /// </summary>
    private static string Tag(string vsName, bool vbClosed, params string[] vsAttrs)
    {
      var sb = new StringBuilder("<" + vsName);
      for (int i = 0; i + 1 < vsAttrs.Length; i += 2) sb.Append(" " + vsAttrs[i] + "=\"" + Esc(vsAttrs[i + 1]) + "\"");
      return sb.Append(vbClosed ? " />" : ">").ToString();
    }
  }
}
