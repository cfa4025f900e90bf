/*
 * Parses one dictionary record of XML or EDict text into a lemma entry plus any entries split off
 * at POS-number tags, each holding blocks of lines per language and block kind. The constructor
 * walks the tag chain once: a tag that starts a new language, block or number group opens a line,
 * and the tags after it in the same group extend that line. ToCheckedList lists these entries for
 * choosing and EnterToVoc writes them into a vocabulary, both taking the lemma first and then the
 * split-off entries in order.
 */
using System.Collections.Generic;

namespace Vok.Core.Dictionary
{
  internal class cDictEntryXml : cDictEntry
  {
    internal Vok.Core.Lang.cLanguage[] mLangInDict = new Vok.Core.Lang.cLanguage[3];

    private List<cDictEntryXmlEntry> mPosNumEntries = new System.Collections.Generic.List<cDictEntryXmlEntry>(); // can be empty, if no POS-Num tags occur
    private cDictEntryXmlEntry mLemmaEntry;
    private cDictEntryXmlTag mXmlTag;
    private cEDict mEDict;
    private cDict mDict;
    internal string msPOSSeparatingNum;

    internal cDictEntryXml(string vsText, cDicts.nDataType veTextDataType, cEDict vEDict, cDict vDict)
    { // no leading and trailing tag in vsText -> see Voc_DLLDict.DictReader. ReadDictFolders
      mEDict = vEDict;
      if (mEDict != null)
      {
        mLangInDict[1] = mEDict.Lang1;
        mLangInDict[2] = mEDict.Lang2;
      }
      mDict = vDict;
      // When both sources are given, the cDict languages replace those just taken from the cEDict.
      if (mDict != null)
      {
        mLangInDict[1] = mDict.mLang1;
        mLangInDict[2] = mDict.mLang2;
      }
      this.mLemmaEntry = new cDictEntryXmlEntry(true, this);

      this.msPOSSeparatingNum = "num.i";
      this.msPOSSeparatingNum = cEDict.PosSeparatingNum(vEDict);


      // Other data types stop here, leaving XmlTag null and the lemma entry without lines.
      if ((veTextDataType != cDicts.nDataType.Xml) && (veTextDataType != cDicts.nDataType.EDict))
      {
        gM.UnexpectedCase("");
        return;
      }
      this.mXmlTag = new cDictEntryXmlTag(vsText, vEDict, vDict);
      cDictEntryXmlTag vXmlTag = this.mXmlTag;
      // Only the first two tags are checked for "entry"; otherwise construction stops with no
      // lines.
      if (vXmlTag.msName != "entry")
      {
        vXmlTag = vXmlTag.NextTagDict;
        if (vXmlTag.msName != "entry")
        {
          gM.UnexpectedCase("");
          return;
        }
      }

      // <x> attributes may include some POS-s like in ~/Calrozo/Data/Dict/eDict-EngGer/eDict_EngGer.xml
      vXmlTag.PrepareEnterToVoc(vsText, vEDict);

      // include phrasesets
      cDictEntryXmlTag vXmlTagPrevLine = vXmlTag;

      this.mPosNumEntries.Clear();
      cDictEntryXmlEntry vDictEntryXmlEntry = this.mLemmaEntry;
      do
      {
        // Block returns null when no block fits the tag's language and kind; the tag then gets no
        // line but is still stepped over.
        cDictEntryXmlBlock vBlockLang = vDictEntryXmlEntry.Block(vXmlTag.miLang, vXmlTag.meBlock);
        cDictEntryXmlLin vDictLin = null;
        if (vBlockLang != null)
        {
          vDictLin = new cDictEntryXmlLin(vBlockLang, vXmlTag);
          vBlockLang.Add(vDictLin);
        }
        else
        {
          vDictLin = null;
        }

        vXmlTagPrevLine = vXmlTag;
        // A POS-number tag opens a new entry that receives all lines from then on, and the outer
        // pass handles that tag itself. A tag of another language, block or number ends the line,
        // and any other tag becomes the line's last tag.
        do
        {
          vXmlTag = vXmlTag.NextTagDict;
          if (vXmlTag == null) break;
          if (vXmlTag.msName == msPOSSeparatingNum)
          {
            vDictEntryXmlEntry = new cDictEntryXmlEntry(false, this);
            mPosNumEntries.Add(vDictEntryXmlEntry);
            break;
          }
          else if (!vXmlTag.IsSameLangBlockNumAs(vXmlTagPrevLine))
          {
            break;
          }
          else
          {
            if (vDictLin != null) vDictLin.LastTag = vXmlTag;
          }
        } while (true);
        // Drops trailing empty lines, so a group that produced nothing leaves no line behind.
        if (vBlockLang != null) vBlockLang.RemoveLastLinIfEmpty();
      } while (vXmlTag != null);

    }
    internal void Dispose()
    {
      mXmlTag = null;
      mEDict = null;
      mDict = null;
    }

    internal cDictEntryXmlTag XmlTag { get { return mXmlTag; } }
    internal cEDict EDict { get { return mEDict; } }
    internal cDict Dict { get { return mDict; } }
    internal string POSSeparatingNum { get { return msPOSSeparatingNum; } }

    internal bool IsDictType(cDict.nType veType)
    {
      return (mDict != null) && (mDict.meType == veType);
    }

    internal override Vok.Core.UI.cCheckedList<string> ToCheckedList(cDictOpt vDictOpt)
    { // an XML dict entry 
      Vok.Core.UI.cCheckedList<string> vCheckedList = new Vok.Core.UI.cCheckedList<string>(-1);

      this.mLemmaEntry.ToCheckedList(vCheckedList, vDictOpt);
      foreach (cDictEntryXmlEntry vAccompEntry in this.mPosNumEntries)
      {
        // Each split-off entry is preceded by an unchecked phrase separator item.
        vCheckedList.AddItem(cDictEntry.msCHOICE_PHR_SEP, false);
        vAccompEntry.ToCheckedList(vCheckedList, vDictOpt);
      }
      return vCheckedList;
    }


    internal void EnterToVoc(cSession vSession, bool[] vbChoice, cDictOpt vDictOpt, cDictNewEntry vNewEntry, Vok.Core.VF.cAct vActDest)
    {
      cEntryBuilder vEntryBuilder = new cEntryBuilder(vNewEntry, vActDest.mVF, vActDest, vSession.mUser);

      // With split-off entries, each is entered with the lemma passed along instead of the lemma
      // alone; all share one builder.
      if (this.mPosNumEntries.Count == 0)
      {
        this.mLemmaEntry.EnterToVoc(vSession, vEntryBuilder, vbChoice, vDictOpt, null);
      }
      else
      {
        foreach (cDictEntryXmlEntry vAccompEntry in this.mPosNumEntries)
        {
          vAccompEntry.EnterToVoc(vSession, vEntryBuilder, vbChoice, vDictOpt, this.mLemmaEntry);
        }
      }

      vEntryBuilder.Dispose();
    }
  } // class cDictEntryXml

}
