/*
 * Describes the downloadable files on the homepage and the groups read from a vocabulary XML
 * import. A cZDownloadColl gathers cZDownloadFile objects, adds up their entry counts and builds
 * its download and preview paths from cUrl folders plus its destination file name.
 * cZDownloadDpMEntry pairs an internal name with an integer and stores it as a string followed by
 * an int, so Load reads exactly what Save writes. cZDecaleonGroup copies five attributes from one
 * XML node and derives a backslash-separated chapter path, a sub-chapter letter and a sort order
 * from the first character of its Nr attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Vok.Core.Lang;
using Vok.Core.Online;
using Vok.Core.Upgrade;

namespace Vok.Core.Tools.Homepage {

	/// <summary>
	/// One line of download (including download in several volumes).
	/// </summary>
	sealed internal class cZDownloadColl {

		internal string msCreateFileName;
		/// <summary>
		/// Used as the final part of both the download path and the preview path.
		/// </summary>
		internal string msDestFileName;
		internal nType meType;
		internal string msInternalName;
		/// <summary>
		/// Grows only through AddFile, which adds each file's miVocCount; adding the same file
		/// twice counts its entries twice.
		/// </summary>
		internal int miEntryCount;
		internal long mlFileSize;
		/// <summary>
		/// Set to -1 by the constructor until some other code assigns a value.
		/// </summary>
		internal int miDpM;
		internal List<cZDownloadFile> mFiles = new List<cZDownloadFile>();

		internal DateTime mtCurVersionDate;			// newest file of collection
		internal DateTime mtFirstVersionDate;			// oldest file of collection

		/// <summary>
		/// Equals the highest nType value, AllFiles = 4.
		/// </summary>
		internal const int miN_TYPE = 4;
		internal enum nType
		{
			SingleFile = 1,
			LangPack = 2,
			PagePack = 3,
			AllFiles = 4,		// not yet used
		}

		internal cZDownloadColl(string vsCreateFileName, string vsDestFileName, nType veType, string vsInternalName) {
			msCreateFileName = vsCreateFileName;
			msDestFileName = vsDestFileName;
			meType = veType;
			msInternalName = vsInternalName;
			miDpM = -1;
		}

		internal int FileCount {
			get {
				return mFiles.Count;
			}
		}

		/// <summary>
		/// Returns the first added file; on an empty list the assertion is hit and null is
		/// returned, so callers must handle null.
		/// </summary>
		internal cZDownloadFile FirstFile {
			get {
				gM.AssertTrue(mFiles.Count > 0);
				if (mFiles.Count == 0) {
					return null;
				}
				return mFiles[0];
			}
		}

		/// <summary>
		/// Does no duplicate check; the file is appended and its vocabulary count is added to
		/// miEntryCount.
		/// </summary>
		internal void AddFile(cZDownloadFile vFile) {
			mFiles.Add(vFile);
			miEntryCount += vFile.miVocCount;
		}

		/// <summary>
		/// Joins the folder from cUrl.DownloadSubFolder directly to msDestFileName; no separator is
		/// inserted here.
		/// </summary>
		internal string DownloadFolderFile(gM.nVersion veVersion, bool vbIncludeVersionFolder) {
			return cUrl.DownloadSubFolder(veVersion, vbIncludeVersionFolder) + msDestFileName;
		}

		internal string PreviewFolderFile(gM.nVersion veVersion, bool vbIncludeVersionFolder) {
			// The page name comes from msDestFileName through gIO.ChangeExtension, given the V6
			// vocabulary suffix and ".htm".
			return cUrl.PreviewSubFolder(veVersion, vbIncludeVersionFolder) + gIO.ChangeExtension(msDestFileName, gM.msSUFFIX_VC(gM.nVersion.V6), ".htm");
		}

		internal void CreateDataPack(string vsCreateDiry, string vsDestDiry, bool vbSetDateOfNewestFile, int viCurVersion) {
		}

		internal cWebDirFile ToWebDirFile(gM.nVersion veVersion) {
			return null;
		}
	}          //class
} //namespace

namespace Vok.Core.Tools.Homepage {

	sealed internal class cZDownloadFileDescriptions {
	}

	sealed internal class cZDownloadDpM {
	}

	sealed internal class cZDownloadDpMEntry {
		internal const int miREQ_VERSION = 30000;

		internal string msInternalName;
		internal int miDpM;

		internal cZDownloadDpMEntry(cInput vInput) {
			if (!gM.AssertTrue(true)) {		// (polyvalent)
				return;
			}

			// Fills both fields through LoadVT2_UNUSED from the input stream.
			LoadVT2_UNUSED(vInput);
		}

		internal cZDownloadDpMEntry(gM.nVersion veVersion, cDataReader vDrd) {		// (polyvalent)
			Load(veVersion, vDrd);
		}

		internal cZDownloadDpMEntry(string vsInternalName, int viDpM) {
			msInternalName = vsInternalName;
			miDpM = viDpM;
		}

		internal void LoadVT2_UNUSED(cInput vInput) {
			if (!gM.AssertTrue(true)) {		// (polyvalent)
				return;
			}

			// Reads the name first and then the number; the order must match the stream's layout.
			msInternalName = vInput.ReadStrAndRestore();
			miDpM = vInput.ReadInt();
		}

		internal void Load(gM.nVersion veVersion, cDataReader vDrd) {		// (polyvalent)
			// veVersion is not consulted; every version reads a string followed by an Int32, the
			// same order Save writes them.
			msInternalName= vDrd.ReadString();
			miDpM = vDrd.ReadInt32();
		}

		internal void Save(cDataWriter vDwr) {
			// Writes the name before the number so that Load, which reads in that order, restores
			// the entry.
			vDwr.Write(msInternalName);
			vDwr.Write(miDpM);
		}
	}

	sealed internal class cZDownloadFiles {
	}

	///<summary>Usefull information of a downloadable file.</summary>
	sealed internal class cZDownloadFile {

		private class cAttr {
			internal string msName;
			internal string msAlias;

			internal cAttr(string vsName, string vsAlias) {
				msName = vsName;
				msAlias = vsAlias;
			}
		}

		private const bool mbCOMPRESS_INDENT = true;

		private const string msCSS_FONT_SIZE_SMALL = "small";
		private const string msCSS_FONT_SIZE_MEDIUM = "medium";
		private const string msCSS_FONT_SIZE_LARGE = "large";

		private static string[] msLINK_START = new string[] { "http://", "https://", "www." };
		private static string[] msLINK_END = new string[] { " ", "\r", "\n" };

		private const string msHTTP = "http://";
		private const string msHTTPS = "https://";

		internal gM.nVersion meVFVersion;
		internal string msPthVF;
		internal string msHtmlDescription;		// (contains the complete template)
		internal string msPthCompressed;
		internal string msPthConvertedFromV1To2;

		private string msFolder;
		internal cLanguage mTargetGroup;		// all languages in the same file must belong to one target group
		private string msFileBase;
		private bool mbForDemo;
		private bool mbImeSupport;
		private gM.nAuthorType meAuthorType;		// gM.nAuthorType.Undefined = download author = creator
		internal int miVocCount;

		private DateTime mtDateTimeCreated;
		private DateTime mtDateTimeChanged;
		internal string msAuthor;
		internal string msCopyright;		// not used so far, done by HTML template only
		internal string msContent;
		internal string msComment;
		internal int miReqVersion;
		internal int miFileVersion;		// extrapolation of changed time, needed for DLL
		internal cZDownloadHtmlPage.nType meHtmlPage;		// determines file's position inside a downloadcollection

		internal long mlFileSizeVF;		// uncompressed
		internal long mlFileSizeCompressed;

		/// <summary>
		/// Holds up to three languages for the file.
		/// </summary>
		internal cLanguage[] mLang = new cLanguage[3];
		internal cWebDir.nAudience meAudience;
		private bool mbHasAddInf;
		private bool mbHasPhr;

		//---

		/// <remarks>Constructor for reading.</remarks>
		public cZDownloadFile() {
		}
	} //class
} //namespace


namespace Vok.Core.Tools.Homepage {

	sealed internal class cZDownloadHtmlPages {
	}

	sealed internal class cZDownloadHtmlPage {
		internal List<cZDownloadColl> mColls = new List<cZDownloadColl>();
		internal nType meType;

		/// <summary>
		/// Equals the highest value, Topic = 6; the negative values Unknown, Overview and
		/// Contribute lie below the range 0 to 6.
		/// </summary>
		internal const int miN_TYPE = 6;
		internal enum nType
		{
			Unknown = -1,
			Contribute = -3,
			Overview = -2,
			Collections = 0,
			German = 1,
			English = 2,
			WestEurope = 3,
			EastEurope = 4,
			World = 5,
			Topic = 6,
		}

		internal static string NameOfType(nType veType, bool vbRemoveSpecialChars) {		// single point of truth
			return "";
		}
	} //class
} //namespace

namespace Vok.Core.Tools.Homepage {

	sealed internal class cZHomepage {
	}      //class
}


namespace Vok.Core.Tools.Import {

	///<summary>One group information line of xml.</summary>
	sealed internal class cZDecaleonGroup {
		private const string msATTR_NR = "Nr";
		private const string msATTR_TYPE = "Tp";
		private const string msATTR_NAME = "Nm";
		private const string msATTR_TOPIC = "Th";
		private const string msATTR_LK = "Lk";

		private string msNr;
		private string msType;
		private string msName;
		private string msTopic;
		private string msLk;

		private int mjPositionInXmlFile;

		/// <summary>
		/// Each of the five attributes must exist, because a missing one makes the attribute
		/// indexer return null and reading .Value then throws; vjGroup is kept as the group's
		/// position.
		/// </summary>
		internal cZDecaleonGroup(XmlNode vNode, int vjGroup) {
			msNr = vNode.Attributes[msATTR_NR].Value;
			msType = vNode.Attributes[msATTR_TYPE].Value;
			msName = vNode.Attributes[msATTR_NAME].Value;
			msTopic = vNode.Attributes[msATTR_TOPIC].Value;
			msLk = vNode.Attributes[msATTR_LK].Value;

			mjPositionInXmlFile = vjGroup;
		}

		internal string Scope {
			get {
				return msNr;
			}
		}

		/// <summary>
		/// Builds "type\sub\name" or "type\name". For example, Nr "S12" with Name "haus" gives
		/// "Synonym Nomen\H\haus". A Name of "..." is replaced by "(S12)", and its sub-chapter
		/// becomes "." because that is the name's first character.
		/// </summary>
		internal string ChapterName {
			get {
				string s = DetailedType(msNr);
				string lsSubChapter = SubChapter;
				string lsName = (msName == "...") ? ("(" + msNr + ")") : msName;

				if (string.IsNullOrEmpty(lsSubChapter)) {
					return s + "\\" + lsName;
				} else {
					return s + "\\" + lsSubChapter + "\\" + lsName;
				}
			}
		}

		/// <summary>
		/// Chosen by the first character of msNr. F and S give the upper-cased first letter of the
		/// name, and X, Y and Z give it lower-cased, so "apfel" gives "A" or "a". Every other
		/// prefix, an empty name or an empty msNr gives "".
		/// </summary>
		internal string SubChapter {
			get {
				if (string.IsNullOrEmpty(msNr)) {
					return "";
				}
				char lChar = msNr[0];

				switch (lChar) {

					case 'F':
					case 'S':
						if (!string.IsNullOrEmpty(msName)) {
							lChar = msName[0];
							return lChar.ToString().ToUpperInvariant();
						} else {
							return "";
						}

					case 'H':
						return "";

					case 'K':
						return "";

					case 'X':
					case 'Y':
					case 'Z':
						if (!string.IsNullOrEmpty(msName)) {
							lChar = msName[0];
							return lChar.ToString().ToLowerInvariant();
						} else {
							return "";
						}

					case 'A':
					case 'U':
					case 'V':
					case 'W':
						return "";

					default:
						return "";
				}
			}
		}

		internal string Name {
			get {
				return msName;
			}
		}

		internal int TypeOrder {
			get {
				if (string.IsNullOrEmpty(msNr)) {
					return -1;
				}
				// The position in this string is the sort order, so 'F' gives 0, 'S' gives 3 and
				// 'A' gives 7. An empty msNr returns -1 silently, while an unknown letter is
				// reported and also returns -1.
				int li = "FKHSYZXAUVW".IndexOf(msNr[0]);

				if (li >= 0) {
					return li;
				} else {
					gM.UnexpectedCase("");
					return -1;
				}
			}
		}

		internal int PositionInXmlFile {
			get {
				return mjPositionInXmlFile;
			}
		}

		/// <summary>
		/// Maps the first character of Nr to a German category label; an unknown or empty Nr gives
		/// "", and ChapterName then starts with a backslash.
		/// </summary>
		private static string DetailedType(string vsNr) {
			if (string.IsNullOrEmpty(vsNr)) {
				return "";
			}

			switch (vsNr[0]) {
				case 'F':
					return "Wortfeld";
				case 'K':
					return "Komplement";
				case 'H':
					return "Hierarchie";
				case 'S':
					return "Synonym Nomen";
				case 'Y':
					return "Synonym Verb";
				case 'Z':
					return "Synonym Adjektiv";
				case 'X':
					return "Synonym Adverb";
				case 'A':
					return "Antonym Nomen";
				case 'U':
					return "Antonym Verb";
				case 'V':
					return "Antonym Adjektiv";
				case 'W':
					return "Antonym Adverb";
				default:
					return "";
			}
		}
	} //class
} //namespace


namespace Vok.Core.Tools.Import {

	public class uZMilon {
		public class cShowArgs {
			internal cShowArgs() {
			}
		}    //class

		private cSession mSession;
		private cUI mUI;

		/// <summary>
		/// Every text yields "(text)" and "[text]". The bare text is added only if it is one
		/// character long, contains '.', ':' or '/', or equals "pl". For example, "m" gives "m",
		/// "(m)" and "[m]", while "abc" gives only "(abc)" and "[abc]". A null element throws.
		/// </summary>
		private static List<string> InitItalics(string[] vsTexts) {
			List<string> lTexts = new List<string>();
			foreach (string lsText in vsTexts) {
				if ((lsText.Length == 1) || gV.StrContains(lsText, '.') || gV.StrContains(lsText, ':') || gV.StrContains(lsText, '/') || (lsText == "pl")) {
					lTexts.Add(lsText);
				}
				lTexts.Add("(" + lsText + ")");
				lTexts.Add("[" + lsText + "]");
			}
			return lTexts;
		}

		public uZMilon(cSession vSession) {
			mSession = vSession;
			// Reads the UI from the session, so a null session throws here.
			mUI = mSession.mUI;

		}
	}              //class

} //namespace

namespace Vok.Core.Tools.Import {

	public class uZReadVocVT3 {
		public class cShowArgs {
			internal cShowArgs() {
			}
		}

		public delegate string ReadRtfFile(string vsPth);

		private cSession mSession;
		private cUI mUI;

		public uZReadVocVT3(cSession vSession) {
			mSession = vSession;
			mUI = mSession.mUI;
		}
	}

} //namespace
