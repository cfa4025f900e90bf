/*
 * Holds a keyword record and a small hand-written XML reader. cUserInterfaceKeyword keeps a key
 * with one text per product group, and writes and reads itself through cDataWriter and cDataReader
 * in the same field order. cXmlTag reads a whole file or string line by line, lets a subclass
 * rewrite each line through PreProcess, joins the lines and then builds a tree in Init. In that
 * tree every node knows its parent and its document-order neighbours, and it learns its siblings
 * once its parent is closed. cXmlAttribute stores one lowercased name with its value, and
 * cXmlErrorLog collects parse messages with a count per kind for a summary.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Vok.Core {
  /// <summary>
  /// Keyword entry ordered by its key; msValue holds one text per product group, indexed by the
  /// numeric value of cUI.nProductGroup.
  /// </summary>
  internal class cUserInterfaceKeyword  :ISortedArrayItem<string> {
    internal const int miREQ_VERSION= 30000;
    internal string msKey;
    internal string[] msValue;
    internal bool mbUsed;
    public cUserInterfaceKeyword() {
    }
    internal cUserInterfaceKeyword(cDataReader vDrd) {
      Load(vDrd);
    }
        /// <summary>
        /// Single-value form: the array has length 1, so only the product group with value 0 (and
        /// DefaultValue) finds the text, and every other group gets an empty string.
        /// </summary>
        internal cUserInterfaceKeyword(string vsKey, string vsValue) {
            msValue= new string[1];
            msKey= vsKey;
            msValue[0]= vsValue;
        }
        internal cUserInterfaceKeyword(string vsKey, string[] vsValue) {
      msKey= vsKey;
      msValue= vsValue;
    }
    #region ISortedArrayItem<string> Members
    public string SortValue {
      get { return msKey;     }
      set { msKey= value;      }
    }
    #endregion
    public override string ToString() {
      return msKey;
    }
    /// <summary>
    /// Returns "" when msValue is null or too short for the group; e.g. with three values, group 2
    /// gets msValue[2] while group 3 gets "".
    /// </summary>
    internal string Value(cUI.nProductGroup veProductGroup) {
      if(msValue != null && msValue.Length > (int)veProductGroup)
        return msValue[(int)veProductGroup];
      else
        return "";
    }
    internal string DefaultValue() {
      if(msValue != null && msValue.Length >= 1)
        return msValue[0];
      else
        return "";
    }
    /// <summary>
    /// Layout is the key, the value count, then each value; a null array is written as count 0,
    /// which Load mirrors.
    /// </summary>
    public void Save(cDataWriter vDwr) {
      vDwr.Write(msKey);
      if(msValue == null)
        vDwr.Write(0);
      else {
        vDwr.Write(msValue.Length);
        for(int i= 0; i < msValue.Length; i++)
          vDwr.Write(msValue[i]);
      }
    }
    /// <summary>
    /// Must read fields in the order Save wrote them. A count of 0 leaves msValue null, so a saved
    /// empty array comes back as null; Value and DefaultValue treat both alike.
    /// </summary>
    public void Load(cDataReader vDrd) {
      msKey= vDrd.ReadString();
      int iLength= vDrd.ReadInt32();
      if(iLength == 0)
        msValue= null;
      else {
        msValue= new string[iLength];
        for(int i= 0; i < iLength; i++)
          msValue[i]= vDrd.ReadString();
      }
    }

    /// <summary>
    /// Accepts letters and digits plus '&amp;' and '+'; every other character, including space and
    /// '-', is rejected.
    /// </summary>
    internal static bool AllowsChar(char vaChar) {
			switch(vaChar)
			{
				case '&':
					return true;
				case '+':
					return true;
				default:return char.IsLetterOrDigit(vaChar);
			}
    }
    /// <summary>
    /// Same test as AllowsChar, except that '&amp;' is rejected.
    /// </summary>
    internal static bool CreateHelp_AllowsChar_DEV(char vaChar) {
      switch(vaChar) {
        case '&':
          return false;
				case '+':
					return true;
        default:return char.IsLetterOrDigit(vaChar);
      }
    }
  }
	/// <summary>
	/// One node of a parsed XML tree: an element, a comment (name "!") or a run of text (name
	/// null). The instance built by the public constructors is the root, with an empty name and
	/// depth 0, and the parsed content hangs below it.
	/// </summary>
	internal class cXmlTag  {
		internal enum nType {Dict, VF, WikiApiSiteInfo,WikiApiLogin,WikiApiUserInfo,WikiApiPageInfos,WikiApiEditResult }
		internal const string msTAG_NAME_REMARK= "!";
		private const string msXML_PROCESSING_INSTRUCTION= "?";
		private const string msXML_TAG_LCASE= "?xml";
		private const string msDOCTYPE_TAG_LCASE= "!doctype";
		internal int miDepth;// number of parent tags
		internal string msName;
		private List<cXmlAttribute> mAttributes;
		private List<cXmlTag> mChildTags;
		/// <summary>
		/// True for self-closing elements such as &lt;br/&gt; and for comments; Save then writes no
		/// end tag and no children.
		/// </summary>
		internal bool mbSingle;
		
		/// <summary>
		/// Text of a text node or body of a comment, kept exactly as read with no entity decoding;
		/// UnicodeText does the conversion.
		/// </summary>
		private string msIsoText;

		/// <summary>
		/// mPrevTag/mNextTag chain every node in document order as Init creates it; the brother
		/// links join the children of one parent and are filled only when that parent's end tag is
		/// read.
		/// </summary>
		private cXmlTag mParentTag, 
			mPrevTag, 
			mNextTag, 
			mPrevBrotherTag, 
			mNextBrotherTag;
		
		internal cXmlTag(nType veType, string vsSourcePth, cXmlErrorLog vErrorLog= null, Vok.Core.Dictionary.cEDict vEDict= null, Vok.Core.Dictionary.cDict vDict= null) {
			// Each line is counted in the error log before PreProcess runs, so a subclass can log
			// against the current line; the processed lines are appended with no separator before
			// Init parses the whole text.
			cPlainTextReader Rdr= gM.Data.CreatePlainTextReader(vsSourcePth, Encoding.UTF8);
			StringBuilder sbFile= new StringBuilder();
			while(!Rdr.EndOfStream) {
				if(vErrorLog != null)
					vErrorLog.CurLine++;
				string sLine= Rdr.ReadLinePlain();
				// Called from the base constructor, so a subclass override executes before that
				// subclass's own constructor body.
				sLine= PreProcess(sLine, vErrorLog, vEDict, vDict); // virtual
				sbFile.Append(sLine);
			}
			cData.SecureClose(Rdr);
			Init(veType, sbFile, vErrorLog);
		}
		
		internal cXmlTag(string vsText, nType veType, cXmlErrorLog vErrorLog= null, Vok.Core.Dictionary.cEDict vEDict= null, Vok.Core.Dictionary.cDict vDict= null) {
			StringBuilder sbFile= new StringBuilder();
			// An empty string gives no lines, and Init then builds a root with no children.
			string[] asLine= gV.StrHasContent(vsText) ? vsText.Split(gM.msCR1_ARRAY, StringSplitOptions.None) : null;
			if(asLine != null) {
				foreach(string Data in asLine) {
					if(vErrorLog != null)
						vErrorLog.CurLine++;
					string s= PreProcess(Data, vErrorLog, vEDict, vDict);
					sbFile.Append(s);
				}
			}
			Init(veType, sbFile, vErrorLog);
		}
		
		/// <summary>
		/// Single pass over the text. Each '&lt;' starts a tag, and text between tags becomes a
		/// text node under the current open element. A start tag is appended and becomes the new
		/// current parent; an end tag links its parent's children as brothers and climbs one level.
		/// CurrentPrevTag threads every new node into the document-order chain.
		/// </summary>
		internal void Init(nType veType, StringBuilder vsbFile, cXmlErrorLog vErrorLog) {
			miDepth= 0;
			msName= "";
			cXmlTag CurrentParentTag= this;
			cXmlTag CurrentPrevTag= this;
			string sFile= vsbFile.ToString();
			int Start= 0;
			while(true) {
				int iTagStart= sFile.IndexOf('<', Start);
				string sText= "";
				// Text after the last tag is taken only if anything remains; text before a tag is
				// taken only when the tag does not start right at Start.
				if(iTagStart < 0 && Start < sFile.Length)
					sText= sFile.Substring(Start);
				else if(iTagStart > Start)
					sText= sFile.Substring(Start, iTagStart - Start);
				// Text whose current parent refuses it (see MayContainText) is discarded, not
				// attached elsewhere.
				if(gV.StrHasContent(sText) && CurrentParentTag.MayContainText) {
					cXmlTag Tag= CurrentParentTag.NewTag(CurrentParentTag, CurrentPrevTag, sText, vErrorLog);
					
					if(CurrentPrevTag != null)
						CurrentPrevTag.mNextTag= Tag;
					CurrentPrevTag= Tag;
					CurrentParentTag.Add(Tag);
				}
				if(iTagStart < 0) break;
				
				bool bComplete= false;
				int iTagEnd= iTagStart; 
				// A DOCTYPE may hold an internal subset with its own '>' characters, so its end is
				// accepted only where the '[' and ']' counts in the span match.
				bool bDocType= gV.StrContainsAtT(sFile, iTagStart+1, msDOCTYPE_TAG_LCASE);
				// Comments end at "-->", so a '>' inside a comment does not close it.
				string sTerminator= gV.StrContainsAtB(sFile, iTagStart, "<!--") ? "-->" : ">";
				string sTagText= "";
				while(true) {
					// Each found terminator is a candidate end; iTagEnd is moved to the
					// terminator's last character so the next search starts after it.
					iTagEnd= sFile.IndexOf(sTerminator, iTagEnd+1, StringComparison.Ordinal);
					if(iTagEnd < 0) {
						break;
					}
					iTagEnd += sTerminator.Length - 1;
					if(bDocType && (gV.InstrCount(sFile,"[",iTagStart, iTagEnd, false) != gV.InstrCount(sFile,"]",iTagStart, iTagEnd, false)))
						continue;
					// A candidate is kept only when the span holds an even number of double
					// quotes, so a '>' inside a quoted value such as title="a>b" is passed over.
					if(bComplete || (gV.InstrCount(sFile,"\"",iTagStart, iTagEnd, false) % 2 == 0))
						break;
				}
				// A '<' with no terminator after it ends parsing, and everything from that point
				// on is ignored.
				if(iTagEnd < 0) {
					gM.UnexpectedCase("");
					break;
				}
				sTagText= sFile.Substring(iTagStart, iTagEnd - iTagStart + 1);
				bool bEndTag= sTagText[1] == '/';
				// For "<br/>" the character before '>' is '/', so the tag counts as self-closing.
				bool bEndsSingle= sTagText[sTagText.Length - 2] == '/';
				bool bIsComment= gV.StrBeginsWithB(sTagText,"<!--") && gV.StrEndsWithB(sTagText,"-->");
				string sName= null;
				string sAttributes= null;
				string sIsoText= null;
				if(bIsComment) {
					sName= "!";
					sAttributes= "";
					// Comment body without the markers; "<!-- x -->" gives " x ", and "<!---->"
					// gives an empty body, which is then not stored.
					sIsoText= sTagText.Substring("<!--".Length, sTagText.Length - "<!--".Length - "-->".Length);
					bEndsSingle= true;
				} else {
					int iTagNameStart= bEndTag ? 2 : 1;
					// Trace for <a x="1">: the name runs from index 1 to the first space at index
					// 2, giving "a", and the attributes are x="1". For a self-closing tag the span
					// stops before the '/'.
					int iTagNameEnd = bEndsSingle ? sTagText.Length - 2  : sTagText.Length - 1;
					int iFirstSpace= sTagText.IndexOf(' ');
					if(iFirstSpace < 0)									
						iFirstSpace=iTagNameEnd;
					// Names are lowercased, so lookups such as ChildTag must pass lowercase names.
					sName= System.Convert.ToString(sTagText.Substring(iTagNameStart,iFirstSpace-iTagNameStart)).ToLower();
					sAttributes= sTagText.Substring(iFirstSpace, iTagNameEnd - iFirstSpace).Trim();
					sIsoText= "";
				}
				// Processing instructions are skipped without creating a node.
				if(gV.StrBeginsWithB(sName, msXML_PROCESSING_INSTRUCTION)) {
					Start= iTagEnd + 1;
					continue;
				}
				switch(sName) {
					case msXML_TAG_LCASE: // <?xml version="1.0" encoding="utf-8" ?>
						Start= iTagEnd + 1;
						continue;
					case msDOCTYPE_TAG_LCASE:
						Start= iTagEnd + 1;
						continue;
				}
				
				// Start tags, self-closing tags and comments create a node; only an open start tag
				// becomes the parent of what follows.
				if(bEndsSingle || !bEndTag || bIsComment) {
					cXmlTag Tag= CurrentParentTag.NewTag(CurrentParentTag, CurrentPrevTag, sName, sAttributes, bEndsSingle, vErrorLog);
					if(gV.StrHasContent(sIsoText))
						Tag.msIsoText= sIsoText;
					if(CurrentPrevTag != null)
						CurrentPrevTag.mNextTag= Tag;
					CurrentPrevTag= Tag;
					CurrentParentTag.Add(Tag);
					if(!bEndsSingle)
						CurrentParentTag= Tag;
					Start= iTagEnd + 1;
				} else {
					// A mismatched end tag is reported, but the innermost open element is still
					// closed, and parsing continues from its parent.
					if(CurrentParentTag.msName != sName) {
						gM.UnexpectedCase("");
						if(vErrorLog != null)
							vErrorLog.AppendWithLinNum(cXmlErrorLog.nType.Err, gV.Tx(vErrorLog.mUI.Res(7340, "~1 erwartet statt ~2"), new string[]{gV.Tx("</~1>",new string[]{CurrentParentTag.msName}), gV.Tx("</~1>",new string[]{sName})}));
					}
					// Sibling links for the children of the element being closed; e.g. children A,
					// B and C give A.next=B, B.prev=A, B.next=C and C.prev=B.
					if(CurrentParentTag.mChildTags != null) {
						for(int i=0;i<CurrentParentTag.mChildTags.Count;i++) {
							if(i> 0)
								CurrentParentTag.mChildTags[i].mPrevBrotherTag= CurrentParentTag.mChildTags[i-1];
							if(i < CurrentParentTag.mChildTags.Count - 1 )
								CurrentParentTag.mChildTags[i].mNextBrotherTag= CurrentParentTag.mChildTags[i+1];
						}
					}
					// An end tag at root level leaves the root as the current parent, since the
					// root has no parent to climb to.
					if(CurrentParentTag != this)
						CurrentParentTag= CurrentParentTag.mParentTag;
					Start= iTagEnd + 1;
				}
			}
			// Reaching the end with an element still open reports the innermost one as missing its
			// end tag.
			if(CurrentParentTag != null && CurrentParentTag != this && vErrorLog != null) {
				vErrorLog.AppendWithLinNum(cXmlErrorLog.nType.Err,gV.Tx(vErrorLog.mUI.Res(7341, "~1 erwartet"), new string[]{gV.Tx("</~1>",new string[]{CurrentParentTag.msName})}));
			}
		}

		/// <summary>
		/// Default returns the line unchanged; overrides receive the dictionaries given to the
		/// constructor.
		/// </summary>
		protected virtual string PreProcess(string vsLine, cXmlErrorLog vErrorLog, Vok.Core.Dictionary.cEDict vEDict= null, Vok.Core.Dictionary.cDict vDict= null)  {
			return vsLine;
		}
		
		/// <summary>
		/// Factory hooks let a subclass create its own node type for every text node and element
		/// that Init builds.
		/// </summary>
		protected virtual cXmlTag NewTag(cXmlTag vParentTag, cXmlTag vPrevTag, string vsText, cXmlErrorLog vErrorLog) {
			return new cXmlTag(vParentTag, vPrevTag, vsText, vErrorLog);
		}
		
		protected virtual cXmlTag NewTag(cXmlTag vParentTag, cXmlTag vPrevTag, string vsName, string vsAttributes, bool vbSingle, cXmlErrorLog vErrorLog) {
			return new cXmlTag(vParentTag, vPrevTag, vsName, vsAttributes, vbSingle, vErrorLog);
		}
		
		/// <summary>
		/// Text-node constructor: msName stays null, which is what IsTextTag tests.
		/// </summary>
		protected cXmlTag(cXmlTag vParentTag, cXmlTag vPrevTag, string vsText, cXmlErrorLog vErrorLog) {
			miDepth= vParentTag.miDepth + 1;
			mParentTag= vParentTag;
			mPrevTag= vPrevTag;
			msName= null;
			msIsoText= vsText;
		}
		
		/// <summary>
		/// Parses name=value pairs left to right. Trace for a="1" b=2: name "a" and quoted value
		/// "1", resuming at index 5; then " b" is trimmed to "b", and the unquoted value runs to
		/// the next space or the end, giving "2". A part without '=' ends the loop, and a quoted
		/// value with no closing quote stops parsing and drops the rest.
		/// </summary>
		protected cXmlTag(cXmlTag vParentTag, cXmlTag vPrevTag,string vsName, string vsAttributes, bool vbSingle, cXmlErrorLog vErrorLog) {
			miDepth= vParentTag.miDepth + 1;
			mParentTag= vParentTag;
			mPrevTag= vPrevTag;
			msName= vsName;
			mbSingle= vbSingle;
			if(string.IsNullOrEmpty(vsAttributes))
				return;

			int iStart= 0;
			do {
				int iEqualChar= vsAttributes.IndexOf('=', iStart);
				if(iEqualChar < 0)
					break;
				string sAttrName= vsAttributes.Substring(iStart, iEqualChar - iStart).Trim();
				string sAttrValue= "";
				int iValueStart= iEqualChar + 1;
				if(gV.StrContainsAtB(vsAttributes, iValueStart, '\"')) {
					iValueStart++;
					int iDBLQuatChr= vsAttributes.IndexOf('\"', iValueStart);
					if(iDBLQuatChr < 0) {
						if(gV.Confirm(false) && vErrorLog != null)
							vErrorLog.AppendWithLinNum(cXmlErrorLog.nType.Err, vErrorLog.mUI.Res(7342, "Anführungszeichen erwartet:") + " " + gV.Tx("<~1 ~2>", new string[]{vsName, vsAttributes}));
						break;
					}
					sAttrValue= vsAttributes.Substring(iValueStart, iDBLQuatChr - iValueStart);
					iStart= iDBLQuatChr + 1;
				} else {
					int iNextSpace= vsAttributes.IndexOf(' ', iValueStart);
					if(iNextSpace < 0)
						iNextSpace= vsAttributes.Length;
					sAttrValue= vsAttributes.Substring(iValueStart, iNextSpace - iValueStart);
					iStart= iNextSpace + 1;
				}	
				// Pairs with an empty name, such as one from a leading '=', are dropped.
				if(gV.StrHasContent(sAttrName))
					AddAttribute(new cXmlAttribute(sAttrName, sAttrValue));
			} while(iStart < vsAttributes.Length);
		}

		internal bool IsTextTag	{
			get {return msName == null;}
		}

		internal void AddAttribute(cXmlAttribute vAttribute)	{
			if(mAttributes == null)
				mAttributes=new List<cXmlAttribute>(1);
			mAttributes.Add(vAttribute);
		}
    internal bool HasTag_UNUSED(string vsName) {
			return ChildTag(vsName, null) != null;
		}
		/// <summary>
		/// True when any direct child is a text node, even alongside elements.
		/// </summary>
		internal bool HasTextTag {
			get {
				if(mChildTags == null)
					return false;
				foreach(cXmlTag ChildTag in mChildTags)
					if(ChildTag.IsTextTag)
						return true;
				return false;
			}
		}
		
		internal int ChildTagCount {
			get {
				if(mChildTags != null)
					return mChildTags.Count;
				return 0;
			}
		}
		
		internal cXmlTag ChildTag(int viIndex) {
			if(mChildTags==null)					
				return null;
			if(viIndex < 0 || viIndex >= mChildTags.Count)																				
				return null;
			return mChildTags[viIndex];
		}
		
		/// <summary>
		/// Returns the first direct child with exactly this name. The error is logged only when the
		/// tag has no children at all; a miss among existing children returns null without logging.
		/// </summary>
		internal cXmlTag ChildTag(string vsName, cXmlErrorLog vErrorLog= null) {
			if(mChildTags==null) {						
				if(vErrorLog != null)
					vErrorLog.AppendError("",gV.Tx(vErrorLog.mUI.Res(8559, "Tag <~1> nicht gefunden: ~2"), new string[]{vsName, DebugInfo}));
				return null;
			}
			foreach(cXmlTag ChildTag in mChildTags)
				if(ChildTag.msName == vsName)
					return ChildTag;
			return null;
		}
		
		/// <summary>
		/// Null when the child is missing or does not hold exactly one text node; otherwise its
		/// text is converted by UnicodeText without removing accents.
		/// </summary>
		internal string ChildTagUnicodeText(string vsChildTagName, cXmlErrorLog vErrorLog) {
			cXmlTag ChildTag= this.ChildTag(vsChildTagName, vErrorLog);
			if(ChildTag == null) return null;
			if(ChildTag.TextTag() == null) return null;
			return ChildTag.TextTag().UnicodeText(false);
		}
		
		internal string ChildTagIsoText(string vsChildTagName, cXmlErrorLog vErrorLog) {
			cXmlTag ChildTag= this.ChildTag(vsChildTagName, vErrorLog);
			if(ChildTag == null) return null;
			if(ChildTag.TextTag() == null) return null;
			return ChildTag.TextTag().IsoText;
		}
		/// <summary>
		/// Returns null if not one testText-child;
		/// </summary>
		internal cXmlTag TextTag() {
			// e.g. <b>x<i/></b> has two children and gives null, although its first child is text.
			if(mChildTags == null) return null;
			if(mChildTags.Count != 1) return null;
			if(! mChildTags[0].IsTextTag) return null;
			return mChildTags[0]; 
		}
		/// <summary>
		/// Returns the first child tag that matches one of the possible names
		/// </summary>
		internal cXmlTag ChildTag(string[] vsPossibleName, cXmlErrorLog vErrorLog= null) {
			// Children are scanned in order, each against every candidate name, so the earliest
			// child wins regardless of the order of vsPossibleName; a miss logs an error when a
			// log is given.
			if(vsPossibleName==null) 							return null;
			if(mChildTags!=null) {																						
				foreach(cXmlTag Tag in mChildTags) {
					string sName= Tag.msName;
					foreach(string sPossibleName in vsPossibleName) {
						if(sPossibleName==sName) 
							return Tag;
					}
				}
			}
			if(vErrorLog != null)
				vErrorLog.AppendError("",gV.Tx(vErrorLog.mUI.Res(8560, "Tags <~1> nicht gefunden: ~2"), new string[]{string.Join("/",vsPossibleName), DebugInfo}));
			return null;
		}		
		/// <summary>
		/// Returns the first child tag that is in the tree with the parents order defined in vsNameTree
		/// </summary>
		internal cXmlTag ChildChildTag(string[] vsNameTree, cXmlErrorLog vErrorLog= null) {
			if(vsNameTree==null) 
				return null;
			// Walks one level per name, e.g. {"dict","entry"} finds the first entry inside the
			// first dict child; later dict children are not tried. A miss may log twice: once in
			// ChildTag when a step has no children, and once here for the whole path.
			cXmlTag CurrentTag= this;
			foreach(string sName in vsNameTree) {
				CurrentTag= CurrentTag.ChildTag(sName, vErrorLog);
				if(CurrentTag == null) break;
			}
			if(CurrentTag == null && vErrorLog != null)
				vErrorLog.Append(cXmlErrorLog.nType.Err, "", gV.Tx(vErrorLog.mUI.Res(9095, "Tag <~1> nicht gefunden: ~2"), new string[]{string.Join("\\",vsNameTree), DebugInfo}));
			return CurrentTag;
		}

		internal bool HasParent() {return mParentTag != null;}
    internal bool HasParent_UNUSED(string vsName) {
			return ParentTag_UNUSED(vsName) != null;
		}
		internal bool HasPrevTag {
			get { return mPrevTag != null;	}
		}
    internal bool HasNextTag_UNUSED {
			get { return mNextTag != null;	}
		}
		internal bool HasPrevBrotherTag() {
			return mPrevBrotherTag != null;
		}
    internal bool HasPrevBrotherTag_UNUSED(string vsName) {
			return PrevBrotherTag_UNUSED(vsName) != null;
		}

		internal bool HasNextBrotherTag() {
			return mNextBrotherTag != null;
		}
    internal bool HasNextBrotherTag_UNUSED(string vsName) {
			return NextBrotherTag(vsName) != null;
		}
		internal cXmlTag PrevBrotherTag() {
			return mPrevBrotherTag;
		}
    internal cXmlTag PrevBrotherTag_UNUSED(string vsName) {
			cXmlTag TestTag= this;
			cXmlTag FoundPrev= null;
			while(TestTag.HasPrevBrotherTag()) {
				TestTag= TestTag.PrevBrotherTag();
				if(TestTag.msName == vsName) {
					FoundPrev= TestTag;
						break;
				}
			}
			return FoundPrev;
		}
		internal cXmlTag NextBrotherTag() {
			return mNextBrotherTag;
		}
		/// <summary>
		/// Searches later siblings only, through the brother links, so it finds nothing until the
		/// parent's end tag has been parsed.
		/// </summary>
		internal cXmlTag NextBrotherTag(string vsName) {
			cXmlTag TestTag= this;
			cXmlTag FoundNext= null;
			while(TestTag.HasNextBrotherTag()) {
				TestTag= TestTag.NextBrotherTag();
				if(TestTag.msName == vsName) {
					FoundNext= TestTag;
						break;
				}
			}
			return FoundNext;
		}
		/// <summary>
		/// Same search, but accepting any of several names; the first later sibling matching one of
		/// them is returned.
		/// </summary>
		internal cXmlTag NextBrotherTag(string[] vsName) {
			cXmlTag TestTag= this;
			cXmlTag FoundNext= null;
			while(TestTag.HasNextBrotherTag()) {
				TestTag= TestTag.NextBrotherTag();
				foreach(string Name in vsName) {
					if(TestTag.msName == Name) {
						FoundNext= TestTag;
						break;
					}
				}
				if(FoundNext != null)
					break;
			}
			return FoundNext;
		}
		internal cXmlTag ParentTag() {
			return mParentTag;
		}

    internal cXmlTag ParentTag_UNUSED(string vsName) {
			cXmlTag TestTag= this;
			cXmlTag FoundParent= null;
			while(TestTag.HasParent()) {
				TestTag= TestTag.ParentTag();
				if(TestTag.msName == vsName) {
					FoundParent= TestTag;
						break;
				}
			}
			return FoundParent;
		}

		internal cXmlTag PrevTag {
			get {	return mPrevTag;	}
		}

		internal cXmlTag NextTag {
			get {	return mNextTag;	}
		}

		/// <summary>
		/// Next node after this subtree: the next brother, or else the nearest ancestor's next
		/// brother; null when no ancestor up to the root has one. E.g. for the last child of B in A
		/// &gt; (B, C), it returns C.
		/// </summary>
		internal cXmlTag SkipTag	{
			get	{
				cXmlTag NextTag= this;
				do {
					if(NextTag.HasNextBrotherTag()) {
						NextTag= NextTag.NextBrotherTag();
						break;
					} else {
						NextTag= NextTag.mParentTag;
					}
				} while(NextTag != null);
				return NextTag;
			}
		}

		/// <summary>
		/// Attribute names are stored lowercased, so vsAttrName must be lowercase to match.
		/// </summary>
		internal cXmlAttribute Attribute(string vsAttrName) {
			if(mAttributes == null) return null;
			foreach(cXmlAttribute Attr in mAttributes)
				if(Attr.msName == vsAttrName)
					return Attr;
			return null;
		}
		internal bool HasAttr(string vsAttrName) {return Attribute(vsAttrName)!=null;}
		
		/// <summary>
		/// A missing attribute and an attribute with an empty value both give ""; HasAttr tells
		/// them apart.
		/// </summary>
		internal string AttrValue(string vsAttrName) {
			cXmlAttribute Attr= Attribute(vsAttrName);
			if(Attr != null)
				return Attr.msValue;
			return "";
		}

		internal string IsoText {
			get {	return msIsoText;	}
			set { msIsoText= value; }
		}
		
		internal string UnicodeText(bool vbRemoveAccents) {
			return UnicodeText(vbRemoveAccents, null, null);
		}
		/// <summary>
		/// Only text nodes can be converted; any other node returns "" after reporting the
		/// unexpected case.
		/// </summary>
		internal string UnicodeText(bool vbRemoveAccents, Vok.Core.Dictionary.cEDict vEDict, Vok.Core.Dictionary.cDict vDict) {
			if(IsTextTag)
				return cIso.SReplace(msIsoText, false, Vok.Core.Dictionary.cDicts.nDataType.Xml, false, true, vbRemoveAccents, vEDict, vDict);
			gM.UnexpectedCase("");
			return "";
		}

		private void Add(cXmlTag vTag)	{
			if(mChildTags == null)
				mChildTags = new List<cXmlTag>(1);
			mChildTags.Add(vTag);
		}
		
		/// <summary>
		/// The root has name "" and so accepts text; text nodes (null name) and dict, entry and br
		/// accept none.
		/// </summary>
		internal bool MayContainText {
			get {
				if(msName==null) return false;
				switch(msName) {
					case "dict":
					case "entry":
						return false;
					case "br":
						return false;
					default:
						return true;
				}
			}
		}
		
		/// <summary>
		/// True when vTag is a strict ancestor; the tag itself does not count.
		/// </summary>
		internal bool HasParent(cXmlTag vTag) {
			bool bHasParent= false;
			for(cXmlTag Test= this; Test.mParentTag != null; Test= Test.mParentTag) {
				if(Test.mParentTag == vTag) {
					bHasParent=true;
					break;
				}
			}
			return bHasParent;
		}

		/// <summary>
		/// Writes the node back as text. Text and comment bodies are written as stored, attribute
		/// values are wrapped in double quotes without escaping, and the root, having an empty
		/// name, writes only its children.
		/// </summary>
		internal virtual void Save(cPlainTextWriter vSwr) {
			if(IsTextTag)
				vSwr.WritePlain(msIsoText);
			else if(msName==msTAG_NAME_REMARK) 
				vSwr.WritePlain("<!--" + msIsoText + "-->");
			else {
				if(!string.IsNullOrEmpty(msName)) {
					if(mAttributes==null)
						vSwr.WritePlain("<"+msName+(mbSingle ? " /" : "")+">");
					else {
						vSwr.WritePlain("<"+msName);
						foreach(cXmlAttribute Attr in mAttributes)
							Attr.Save(vSwr);
						vSwr.WritePlain((mbSingle ? " /" : "")+">");
					}
				}
				if(mbSingle) return;
				if(mChildTags!=null)
					foreach(cXmlTag ChildTag in mChildTags)
						ChildTag.Save(vSwr);
				if(!string.IsNullOrEmpty(msName))
					vSwr.WritePlain("</"+msName+">");
			}
		}
		
		/// <summary>
		/// Concatenates the stored text of every descendant text node in document order. Comments
		/// have name "!" and no children, so they add nothing; e.g.
		/// &lt;a&gt;x&lt;b&gt;y&lt;/b&gt;&lt;!--z--&gt;&lt;/a&gt; gives "xy".
		/// </summary>
		internal string TextSum() {
			if(IsTextTag)
				return msIsoText;
			if(ChildTagCount > 0) {
				StringBuilder sbReturn= new StringBuilder();
				foreach(cXmlTag ChildTag in mChildTags)
					sbReturn.Append(ChildTag.TextSum());
				return sbReturn.ToString();
			}
			return "";
		}

		internal int IndexOf(cXmlTag vChildTag) {
			if(mChildTags != null)
				return mChildTags.IndexOf(vChildTag);
			return -1;
		}

		/// <summary>
		/// Location string for messages: the ancestor path from ParentsToString, followed by the
		/// text or by the start tag with its attributes.
		/// </summary>
		internal string DebugInfo {
			get {
				if(IsTextTag)
					return ParentsToString() + msIsoText;
				StringBuilder sbBegTag= new StringBuilder();
				sbBegTag.Append("<");
				sbBegTag.Append(msName);
				if(mAttributes != null)
					foreach(cXmlAttribute Attr in mAttributes) {
						sbBegTag.Append(" ");
						sbBegTag.Append(Attr.ToString());
					}
				sbBegTag.Append(">");
				return ParentsToString() + sbBegTag.ToString();
			}
		}

		/// <summary>
		/// Recurses to the root first, so ancestors come outermost first, each with the index of
		/// the branch taken below it.
		/// </summary>
		internal string ParentsToString() {
			if(mParentTag==null) return "";
			return mParentTag.ParentsToString() + gV.Tx("<~1> ~2. ",new string[]{mParentTag.msName, gV.DataStr(mParentTag.IndexOf(this))});
		}
	}
	internal class cXmlAttribute {
		internal string msName, msValue;
		internal cXmlAttribute(string vsName,string vsValue) {
			// Names are lowercased on creation and values keep their case, so attribute lookups
			// are effectively case-insensitive only when callers pass lowercase.
			msName= vsName.ToLower();
			msValue= vsValue;						
		}
		internal void Save(cPlainTextWriter vSwr) {
			vSwr.WritePlain(" "+msName+"=\""+msValue+"\"");
		}
		/// <summary>
		/// Unlike Save, no '=' is written between name and value.
		/// </summary>
		public override string ToString() {
			return msName+"\""+msValue+"\"";
		}
	}
	
	/// <summary>
	/// Collects messages as tab-separated lines of kind, position and text, and counts entries per
	/// kind for the summary in ToText. mUI must be set for any Append or summary call.
	/// </summary>
	internal class cXmlErrorLog {
		internal enum nType { Err, Warning, Note }
		internal cUI mUI;
		
		private StringBuilder msbError= new StringBuilder();
		private int miCurLine= 0;
		/// <summary>
		/// Must equal the number of nType members, because the entry counts are indexed by the enum
		/// value.
		/// </summary>
		private const int miN_TYPE= 3;
		private int[] miEntryCountOfType= new int[miN_TYPE];
		private cXmlErrorLog() {}
		internal cXmlErrorLog(cUI vUI) {
			mUI= vUI;
		}
		/// <summary>dispose when reference to const data is no longer needed</summary>
		internal void Dispose() {
			// Afterwards Append and AppendWithLinNum throw, since TypeText and the line label both
			// read mUI.
			mUI= null;
		}
		internal int CurLine {
			get {	return this.miCurLine;	}
			set {	this.miCurLine= value;	}
		}
		/// <summary>
		/// The position is the current line counter, which the cXmlTag constructors advance once
		/// per input line.
		/// </summary>
		internal void AppendWithLinNum(cXmlErrorLog.nType veType, string vsText) {
			Append(veType, gV.Tx(mUI.Res(9529, "Zeile ~1"), new string[]{gV.DataStr(this.miCurLine)}), vsText);
		}
		internal void AppendError(string vsPosition, string vsText) {
			Append(cXmlErrorLog.nType.Err, vsPosition, vsText);
		}

		internal void AppendWarning(string vsPosition, string vsText) {
			Append(cXmlErrorLog.nType.Warning, vsPosition, vsText);
		}
		internal void AppendNote(string vsPosition, string vsText) {
			Append(cXmlErrorLog.nType.Note, vsPosition, vsText);
		}
		internal void Append(cXmlErrorLog.nType veType, string vsPosition, string vsText) {
			this.miEntryCountOfType[(int)veType]++;
			msbError.AppendLine(TypeText(veType) + "\t" + vsPosition + "\t" + vsText);
		}
		private string TypeText(cXmlErrorLog.nType veType) {
			switch(veType) {
				case cXmlErrorLog.nType.Err: return mUI.Res(9530, "Fehler{{error}} {{Singular}}");
				case cXmlErrorLog.nType.Note: return mUI.Res(9531, "Hinweis");
				case cXmlErrorLog.nType.Warning: return mUI.Res(9532, "Warnung");
				default: gM.UnexpectedCase(""); return "";
			}
		}
		private string TypeTextPlural(cXmlErrorLog.nType veType) {
			switch(veType) {
				case cXmlErrorLog.nType.Err: return mUI.Res(9533, "Fehler{{errors}} {{Plural}}");
				case cXmlErrorLog.nType.Note: return mUI.Res(9534, "Hinweise");
				case cXmlErrorLog.nType.Warning: return mUI.Res(9535, "Warnungen");
				default: gM.UnexpectedCase(""); return "";
			}
		}
		/// <summary>
		/// Summary comes first: one line per kind with a nonzero count, in enum order, with
		/// singular wording for exactly one entry. A blank line follows when any summary exists,
		/// then all entries in the order they were appended.
		/// </summary>
		internal string ToText() {
			StringBuilder sbReturn= new StringBuilder();
			for(int i= 0; i<miN_TYPE; i++) {
				cXmlErrorLog.nType Typ= (cXmlErrorLog.nType)i;
				int Hits= this.miEntryCountOfType[i];
				if(Hits != 0) {
					if(Hits == 1) {
						sbReturn.AppendLine(gV.Tx("~1 ~2", new string[]{gV.CultStr(1,true), TypeText(Typ)}));
					} else {
						sbReturn.AppendLine(gV.Tx("~1 ~2", new string[]{gV.CultStr(this.miEntryCountOfType[i],true), TypeTextPlural(Typ)}));
					}
				}
			}
			if(sbReturn.Length > 0)
				sbReturn.AppendLine();
			return sbReturn.ToString() + this.msbError.ToString();
		}
	}
}
