/*
 * Turns one run of dictionary-XML tags, from a start tag through a last tag, into vocabulary lines
 * for a cEntryBuilder. EnterToVoc walks the tags in order and builds styled text in parallel text
 * and style strings. It finds the lemma and any part-of-speech label, splits gender pairs such as
 * "Lehrer(in) m(f)" into two lines, and inserts a German, French, Italian or Spanish article or an
 * English "to". It also moves or restyles bracketed "<...>" notes according to the dictionary
 * options, then writes the main line, extra info and extra lines to the builder.
 * EnterToVocInferPOS and the gender split store part of speech, gender and number in instance
 * fields. EnterToVocInsertArticleOrTo reads those fields, so inference must happen before the
 * article is inserted. The static sorted tables are read-only lookups for POS labels, grammar
 * hints and French words starting with h.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.Dictionary
{
  /// <summary>
  /// One line range inside a parent block. It covers the tags from mStartTag up to and including
  /// mLastTag, plus the grammatical facts inferred while entering it.
  /// </summary>
  internal class cDictEntryXmlLin
  {
    /// <summary>
    /// Combined values describe nouns with more than one gender. "Brack" marks a second gender in
    /// parentheses: EnterToVocInferPOS maps "m(f)" to Masc_Brack_Fem and "m/f" to Masc_Fem.
    /// </summary>
    internal enum nGender { Unknown = -1, Masc, Masc_Fem, Masc_Brack_Fem, Masc_Neut, Fem, Fem_Masc, Fem_Brack_Masc, Fem_Neut, Neut, Neut_Masc, Masc_Fem_Neut }
    internal enum nNumber { Unknown = -1, Sg, Pl }
    internal enum nPOS { Unknown = -1, Noun, Verb, AdjOrAdv, Other, Phrase }

    /// <summary>
    /// Supplies the language index (LangInDict) and the block kind (Wrd or Phr), and through
    /// mParentEntry the dictionary entry, language data and options.
    /// </summary>
    internal cDictEntryXmlBlock mParentBlock;
    internal cDictEntryXmlTag mStartTag;
    /// <summary>
    /// Inclusive end of the range; every walk in this class stops after handling this tag.
    /// </summary>
    internal cDictEntryXmlTag mLastTag;
    /// <summary>
    /// Index into the vbChoice array passed to EnterToVoc; -1 means the line is entered regardless
    /// of choices.
    /// </summary>
    internal int miChoiceItem;
    internal int miPhrNum;
    /// <summary>
    /// Exact POS label text last matched or derived, such as "m" or "v/t". It is later compared
    /// with the text at the POS position so the label can be removed once an article shows the
    /// gender.
    /// </summary>
    internal string msPOS;
    internal nPOS mePOS;
    internal nGender meGender;
    internal nNumber meNumber;

    /// <summary>
    /// Lookup tables built once when the type loads; none of the initializers depends on another
    /// field.
    /// </summary>
    internal static cSortedStringArray mssaGrammarHint = InitGrammarHint();
    internal static cSortedStringArray mssaPOS = InitPOS();
    internal static cSortedStringArray mssaFrenchQuietHWord = InitFrenchQuitHWord();
    internal static cSortedStringArray mssaFrenchAudibleHPrefix = InitFrenchAudibleHPrefix();
    internal static cSortedStringArray mssaFrenchAudibleHWord = InitFrenchAudibleHWord();

    private static cSortedStringArray InitGrammarHint()
    {
      // A bracketed element counts as a grammar hint only if every comma- or semicolon-separated
      // piece of it appears in this table. One unknown piece turns the element into a Form.
      string[] saPrefix = new string[] {
        "a dat", "acc", "acc das", "acc de du", "acc den", "acc die", "acc sans article", "dat", "dat", "dat de du", 
        "dat dem", "dat den", "dat der", "dat et acc de ihr", "gén", "gén de du", "gén de ich", "gén der", "gén ou dat", 
        "h", "h ou sn", "h\u00A0ou südd sn", "h\u00A0ou südd, österr, schweiz sn", "inv", "irr ou régulier", "rarement dat", 
        "pas de ge-", "sans article", "sans article ni pl", "sans g", "sans ge", "séparable ou inséparable", "sn", "sn ou h", 
        "souvent sans article", "(h)", "(h, sn)", "(sn)", "+Richtungsangabe s.", "→ A", "Akk", "Akk das", "Akk den", "Akk die", 
        "Dat", "Dat", "Dat dem", "Dat der", "Gen", "Gen", "Gen", "Gen des", "Gen oder Dat", "h.", "h. oder s.", "h. oder Südd s.",
        "insep", "insep o sep", "inv", "irr", "irr oder regelm", "n", "Nom", "ohne Art", "ohne Art und Pl", 
        "ohne artículo ni plural", "ohne ge", "regelm", "s.", "s. oder h.", "sep", "Südd, Österr, Schweiz s.", "untrennbar", 
        "-ay- oder -ai-",
        "f inv", "inv", "mit adj f/pl", "mit ne\u00A0beim Verb", "nur inf", "nur f", "nur m", "nur pl", "nur sg", "ohne Artikel", 
        "ohne Artikel m sg", "pl inv", "pl inv", "sin art"
      };
      // All five tables are built with the same constructor flags.
      return new cSortedStringArray(true, saPrefix, true);
    }

    private static cSortedStringArray InitPOS()
    {
      // Labels matched as the longest prefix in EnterToVocInferPOS. A label added here also needs
      // a case in that method's switch; otherwise the default branch reports an unexpected case.
      string[] saPrefix = new string[] {
        "Abk", "abbr", "abr", "Adj", "adj", "adj/dém", "adj/ind", "adj/int", "adj/poss", "Adj, Adv", "Adj und Adv", "Adv und Adj",
        "Adj präd und Adv", "Adv und Konj", "adjt", "Adv", "adv", "adv/adj", "advt", "conj", 
        "f", "f.", "f,m", "f/m", "f, m", "f oder m", "f(m)", "f, n", "f oder n", "f/pl", "fpl", "f Pl", "f, Pl", 
        "Int", "int", "Interj", "Konj", "konj", 
        "m", "m.", "mf", "m,f", "m/f", "m, f", "m oder f", "m(f)", "m/f(m)", "m, f, n", "m,n", "m/n", "m, n", "m oder n", "m/pl", "mpl", "m Pl", "m, Pl", 
        "n", "n.", "n,m", "n/m", "n, m", "n oder m", "n/pl", "npl", "n Pl", "n, Pl", 
        "Num", "num/c", "num/o", "Pl", "Pl.", "pl", "pr rel", "Präp", "präp", "prép", "pr/dém", "pr/ind", "pr/int", "pr/pers", "pr/poss", "pr/rel", "pr dem", "pr indef", "pr int", "pr pers", "pr pos", "pr rel", 
        "Pron", "pron", "Pron und Adj", "Pron und Inf", "Pron und s", "Possessivpron", "Relativpron", "Interrogativpron", "Reflexivpron", "Personalpron", "Indefinitpron", 
        "s", "s Sg", "s Pl", "s, Pl", 
        "v/aux", "v/hilf", "v/i", "v/i, v/t", "v/i & v/t", "v/i et v/t", "v/i und v/t", "v/i und v/refl", "v/i und v/unpers", "v/imp", "v/modal", "v/pr", "v/r", "v/refl", "v/t", "v/t, v/i", "v/t, v/i und v/unpers", "v/t, v/i und v/refl", "v/t & v/i", "v/t et v/i", "v/t und v/i", "v/t und v/refl", "v/t/indir", "v/unpers", "vi", "vr", "vt",  "vti", "vtr"
      };
      return new cSortedStringArray(true, saPrefix, true);
    }

    private static cSortedStringArray InitFrenchQuitHWord()
    {
      // French words starting with h that take the elided article "l'"; this check wins over both
      // audible-h tables.
      string[] saPrefix = new string[] { "haïti", "harpagon", "hard rock", "hiéroglyphe", "hurluberlu" };
      return new cSortedStringArray(true, saPrefix, true);
    }
    private static cSortedStringArray InitFrenchAudibleHPrefix()
    {
      // Prefixes of French h-words that keep the full article. A lemma starting with one of them
      // gets no "l'" unless it is in the quiet list.
      string[] saPrefix = new string[] { "hâb", "hac", "had", "hag", "hai", "haï", "hâl", "hala", "halèt", "halte", "hamb", "hamm", "hamp", "hams", "han", "hap", "hara", "harc", "hard", "hare", "harg", "hari", "hark", "harn", "haro", "harp", "has", "hât", "hau", "hav", "hâv", "hay", "henn", "héris", "hern", "hers", "hess", "hêtr", "heurt", "hid", "hié", "hi-", "hip-", "hiss", "hit-", "hob", "hoc", "holà", "hold", "holl", "homa", "home", "hond", "hong", "hont", "hoqu", "hord", "hors", "hot-", "hott", "hou", "hov", "hub", "huc", "hue", "hué", "hugu", "huit", "hul", "hup", "hur", "hus", "hut" };
      return new cSortedStringArray(true, saPrefix, true);
    }
    private static cSortedStringArray InitFrenchAudibleHWord()
    {
      // Whole French words that keep the full article. Like the quiet list, this table is queried
      // with true as the second argument of MaxMatchPrefixLen, while the prefix table is queried
      // with false.
      string[] saWord = new string[] { "h.e.c.", "ha", "haler", "haletant", "haleter", "hall", "halle", "halo", "hamac", "hameau", "hé", "hec", "hein", "hélas", "héler", "hep", "héraut", "hère", "héron", "héros", "heu", "hezbollah", "hibou", "hic", "hindi", "hippie", "hiroshima", "hiv", "hô", "honnir", "hop", "horions", "hormis", "horn", "hs", "huis", "hum", "humer", "huns" };
      return new cSortedStringArray(true, saWord, true);
    }

    internal cDictEntryXmlLin(cDictEntryXmlBlock vParentBlock, cDictEntryXmlTag vStartTag)
    {
      // The range starts as a single tag; callers widen it through LastTag.
      mParentBlock = vParentBlock;
      mStartTag = vStartTag;
      mLastTag = vStartTag;
      miChoiceItem = -1;
      miPhrNum = vStartTag.miPhrNum;
      // meNumber is not assigned here, so it keeps the enum's default value 0, which is Sg, not
      // Unknown.
      msPOS = ""; mePOS = nPOS.Unknown; meGender = nGender.Unknown;
    }

    /// <summary>
    /// Moves the inclusive end of the range as further tags are collected.
    /// </summary>
    internal cDictEntryXmlTag LastTag { set { mLastTag = value; } }

    /// <summary>
    /// True when the range holds only layout elements (sep, num.i, num.1, num.a, br) and text tags;
    /// the first other element makes it false.
    /// </summary>
    internal bool IsEmpty
    {
      get
      {
        bool bIsEmpty = true;
        for (cDictEntryXmlTag Tag = mStartTag; Tag != null; Tag = Tag.NextTagDict)
        {
          if (Tag.IsTextTag == false)
          { //Is element ?
            string msELTName = Tag.msName;
            if (msELTName == "sep" || msELTName == "num.i" || msELTName == "num.1" || msELTName == "num.a" || msELTName == "br")
            {
              //nothing
            }
            else
            {
              bIsEmpty = false;
              break;
            }
          }
          // Checked after handling the tag, so mLastTag itself is examined. A null NextTagDict
          // also ends the walk.
          if (Tag == mLastTag) break;
        }
        return bIsEmpty;
      }
    }

    /// <summary>
    /// Both lookups go through the parent chain and are handed to every UnicodeTextDict call.
    /// </summary>
    private cEDict EDict { get { return this.mParentBlock.mParentEntry.mParentDictEntry.EDict; } }
    private cDict Dict { get { return this.mParentBlock.mParentEntry.mParentDictEntry.Dict; } }

    /// <summary>
    /// Builds a plain caption for the range. Leading sep tags are dropped unless vbIncludeAllSeps
    /// is set, and the children of hom.num tags are skipped. The result is trimmed and double
    /// spaces become single.
    /// </summary>
    internal string ChoiceCapt(bool vbIncludeAllSeps)
    {
      StringBuilder Phrase = new StringBuilder();
      for (cDictEntryXmlTag Tag = mStartTag; Tag != null; )
      {
        // A sep tag is kept if all separators are wanted or if caption text has already started;
        // only separators before any text are dropped.
        if (vbIncludeAllSeps || Phrase.Length > 0 || Tag.msName != "sep")
        {
          Phrase.Append(Tag.UnicodeTextDict(true, mStartTag, true, true, EDict, Dict));
        }
        if (Tag == mLastTag) break;

        if (vbIncludeAllSeps == false && Phrase.Length == 0 && Tag.msName == "sep")
        {
          // A dropped leading separator is skipped together with its subtree, so its child text
          // does not reach the caption.
          Tag = Tag.NextBrotherTagDict();
        }
        else if (Tag.msName == "hom.num")
        {
          // The hom.num tag's own text was appended above; its children are skipped. If its first
          // child is the last tag, jumping to the brother would overrun the range, so the walk
          // stops.
          if (Tag.ChildTagCount > 0 && Tag.ChildTagDict(0) == mLastTag) break;
          Tag = Tag.NextBrotherTagDict();
        }
        else
        {
          Tag = Tag.NextTagDict;
        }
      }
      return gV.SReplace(Phrase.ToString().Trim(), "  ", " ", false);
    }

    /// <summary>
    /// Enters the range into vEntryBuilder. Returns false only when the line belongs to a choice
    /// item that is not ticked in vbChoice, and true otherwise. With vbAppendToLastLin, the text is
    /// merged into the builder's last line instead of starting a new one.
    /// </summary>
    internal bool EnterToVoc(cEntryBuilder vEntryBuilder, cDictOpt vDictOpt, bool vbAppendToLastLin, bool[] vbChoice = null)
    {
      if (miChoiceItem >= 0 && vbChoice != null)
      {
        // vbChoice must have at least miChoiceItem + 1 entries.
        if (vbChoice[miChoiceItem] == false) { return false; }
      }

      cStys StysCommon = vEntryBuilder.mAct.mVF.StysCommon;
      int kStyDefault = cStys.StyIndOfStandardSty();
      // Shortcut lookups yield -1 when the shared styles have no "f" or "k" style; later steps
      // test kStyForm >= 0 before using it.
      int kStyForm = StysCommon.StyIndOfShortcut("f", -1);
      int kStyGrammar = StysCommon.StyIndOfShortcut("k", -1);
      // Sep collects the separator placed before a new line. Rtf collects the line content and is
      // used directly in append mode.
      cVBits Sep = new cVBits();
      cRtfBuilder Rtf = new cRtfBuilder();

      // Offsets into Rtf. kLemmaStart is where an article goes, kPOSTextStart is the first upright
      // normal-size text, and kPOSStart is the first character of the POS label; -1 means not
      // found yet.
      int kLemmaStart = -1;
      int kPOSTextStart = -1;
      int kPOSStart = -1;
      cVLin LastVLin = null;
      // Append mode needs an existing last line. Its content is loaded into Rtf and cleared in the
      // entry, because AppendToLastLinN writes the merged text back at the end.
      if (vbAppendToLastLin)
      {
        cRtf RtfLastLin = new cRtf();
        LastVLin = vEntryBuilder.LastLinN(mParentBlock.LangInDict, mParentBlock.Block);
        RtfLastLin.FromVocFormat(LastVLin.mCont, 0, true, true, false, StysCommon);
        Rtf.Append(RtfLastLin);
        LastVLin.mCont.Clear();
        // The lemma of the old line starts at its first character not in grammar style. For
        // example, if its first three characters carry kStyGrammar, kLemmaStart and kPOSTextStart
        // become 3.
        for (int k = 0; k < RtfLastLin.msText.Length; k++)
        {
          if (RtfLastLin.msSty[k] != kStyGrammar)
          {
            kLemmaStart = k;
            kPOSTextStart = k;
            break;
          }
        }
        RtfLastLin.Dispose();
      }
      else
      {
        LastVLin = null;
      }

      cIsoLang DictLang = this.mParentBlock.mParentEntry.mParentDictEntry.mLangInDict[this.mParentBlock.LangInDict].IsoLang;
      cVLin.nType eLineType = cVLin.nType.Normal;

      //Vollzug
      cDictEntryXmlTag Tag = this.mStartTag;
      // Stays true until the first content text is appended. Until then, leading punctuation is
      // split off and separator tags open a separator region.
      bool bStartAfterElement = true;
      // Set to the next brother of a leading sep or num tag. While it is non-null, the text of
      // that tag's descendants is treated as separator text, and it is reset once the walk reaches
      // that brother.
      cDictEntryXmlTag TagAfterSep = null;
      while (Tag != null)
      {
        switch (Tag.msName)
        {
          case "sep":
          case "num.i":
          case "num.1":
          case "num.a":
            if (bStartAfterElement)
            {
              TagAfterSep = Tag.NextBrotherTagDict();
            }
            break;
          default:
            if (TagAfterSep != null && Tag == TagAfterSep)
            {
              TagAfterSep = null;
            }
            break;
        }
        // Skips the hom.num tag and all its descendants by walking NextTagDict up to its next
        // brother. If the last tag lies inside, or the tags run out, the whole walk ends.
        if (Tag.msName == "hom.num")
        {
          bool bReachedLastTag = false;
          for (cDictEntryXmlTag NextBrother = Tag.NextBrotherTagDict(); Tag != NextBrother; Tag = Tag.NextTagDict)
          {
            if (Tag == mLastTag || Tag == null)
            {
              bReachedLastTag = true;
              break;
            }
          }
          if (bReachedLastTag) break;
          continue;
        }
        string sTag = Tag.UnicodeTextDict(true, mStartTag, true, true, EDict, Dict);
        // Tags without text are only stepped over; the range end still applies.
        if (string.IsNullOrEmpty(sTag))
        {
          if (Tag == this.mLastTag) { break; }
          Tag = Tag.NextTagDict;
        }
        else
        {
          if (TagAfterSep == null)
          {
            //Apply Indentation
            int kStyIndent = -1;
            cDictEntryXmlStyle mStyle = Tag.Style;
            if (mStyle != null)
            {
              // The style shortcut depends on whether this is language index 2. An unknown
              // shortcut falls back to the standard style.
              string sShortcut = mStyle.StyleShortcut(this.mParentBlock.LangInDict == 2);
              kStyIndent = StysCommon.StyIndOfShortcut(sShortcut, -1);
            }
            if (kStyIndent < 0) { kStyIndent = kStyDefault; }

            int k1 = 0;
            int k2 = sTag.Length;
            // Leading spaces, commas, semicolons and colons of the first content piece go to the
            // separator. For example ", Haus" gives k1 = 2, so ", " becomes separator and "Haus"
            // the lemma.
            if (bStartAfterElement && gV.StrHasContent(sTag))
            {
              while (k1 < sTag.Length && " ,;:".IndexOf(sTag[k1]) >= 0) { k1++; }
            }
            // A trailing colon is dropped when a word-block tag is followed by a phrase-block tag,
            // so "gehen:" enters as "gehen".
            if (Tag.NextTagDict != null && mParentBlock.Block == gM.nBlock.Wrd && Tag.NextTagDict.meBlock == gM.nBlock.Phr && gV.StrEndsWithB(sTag, ":"))
            {
              k2--;
            }

            if (k1 >= 1)
            {
              if (vbAppendToLastLin)
              {
                Rtf.Append(sTag.Substring(0, k1), kStyIndent, 0, cRtf.nMeta.None);
              }
              else
              {
                Sep.AddOrAppendText(sTag.Substring(0, k1), "0");
              }
            }

            string sLemma = sTag.Substring(k1, k2 - k1);
            int kPOSTextStartMod = -1;
            bool HasChars = false;
            // Offsets are taken only when the piece has a letter or digit. kPOSTextStartMod is the
            // first character that is neither a space nor a no-break space.
            for (int i = 0; i < sLemma.Length; i++)
            {
              if (char.IsLetterOrDigit(sLemma[i]))
              {
                HasChars = true;
                break;
              }
            }
            if (HasChars)
            {
              for (int i = 0; i < sLemma.Length; i++)
              {
                switch (sLemma[i])
                {
                  case ' ': continue;
                  case '\u00A0': continue;
                  default:
                    kPOSTextStartMod = i;
                    break;
                }
                if (kPOSTextStartMod >= 0) break;
              }
              if (kPOSTextStartMod >= 0)
              {
                // The first "lemma" tag fixes where an article will be inserted; later lemma tags
                // do not move it.
                if (kLemmaStart < 0 && Tag.msName == "lemma")
                {
                  kLemmaStart = Rtf.Length + kPOSTextStartMod;
                }

                if (kPOSTextStart < 0)
                {
                  // Normal text inside lem.formnorm in language index 2 does not count as the
                  // start of upright text.
                  if (Tag.HasParent() && Tag.ParentTagDict.msName == "lem.formnorm" && this.mParentBlock.LangInDict == 2) { }
                  else
                  {
                    if (mStyle.mbItalic == false && mStyle.meSize == cDictEntryXmlStyle.nSize.Normal)
                    {
                      kPOSTextStart = Rtf.Length + kPOSTextStartMod;
                    }
                  }
                }
              }
            }

            // Italic text in a word block, seen while the POS is still unknown, is read as a
            // grammar label. It is parsed for a POS only after some upright text has appeared.
            if (Tag.meBlock == gM.nBlock.Wrd && mStyle.mbItalic && this.mePOS == nPOS.Unknown)
            {
              if (kPOSTextStart >= 0)
              {
                // Passes the current kPOSStart so only the first label's position is recorded. The
                // offset is the Rtf length before this piece is appended, minus one.
                kPOSStart = EnterToVocInferPOS(sLemma, vEntryBuilder, kPOSStart, Rtf.Length - 1);
              }
              else if (vbAppendToLastLin == false && vEntryBuilder.LastLinN(mParentBlock.LangInDict, mParentBlock.Block) != null)
              {
                // Without preceding upright text, these labels mark a past-tense, participle or
                // plural form of the previous line. This line then becomes a Form line, introduced
                // by a paragraph and a tab.
                sTag = sTag.Trim();
                if (sTag == "Prät" || sTag == "Pret" || sTag == "Part Perf" || sTag == "Prät, Part Perf" || sTag == "Pret, Part Perf" || sTag == "Vb: Prät, Part Perf" || sTag == "Prät und Part Perf" || sTag == "Pl")
                {
                  eLineType = cVLin.nType.Form;
                  Sep.Clear();
                  Sep.AddSpecial(cVBit.nSpecial.Par);
                  Sep.AddSpecial(cVBit.nSpecial.Tab);
                }
              }
            }
            Rtf.Append(sLemma, kStyIndent, 0, cRtf.nMeta.None);
            bStartAfterElement = false;

            if (gV.Confirm(false) && (mStyle.mbItalic || mStyle.meSize == cDictEntryXmlStyle.nSize.SmallCaps))
            {
              EnterToVocInferSubjArea_DEV(sLemma, vEntryBuilder);
            }
          }
          else //TagAfterSep
          {
            // Names which numbering tag separates POS sections in this dictionary. It decides
            // whether a number is turned into a space or into a semicolon.
            string sSep = this.mParentBlock.mParentEntry.mParentDictEntry.msPOSSeparatingNum;
            string sSepUnicode = sTag;

            switch (sSepUnicode.Trim())
            {
              case "I":
              case "II":
              case "III":
              case "IV":
              case "V":
              case "VI":
              case "VII":
              case "VIII":
              case "IX":
              case "X":
                // Roman numerals: if they are the POS separator, they shrink to one space when
                // padded, or to nothing when not padded; otherwise they become "; ".
                if (sSep == "num.i")
                {
                  sSepUnicode = (gV.StrBeginsWithB(sSepUnicode, " ") || gV.StrEndsWithB(sSepUnicode, " ")) ? " " : "";
                }
                else
                {
                  sSepUnicode = "; ";
                }
                break;
              case "a)":
              case "b)":
              case "c)":
              case "d)":
              case "e)":
              case "f)":
              case "g)":
              case "h)":
              case "i)":
              case "j)":
              case "k)":
              case "l)":
              case "m)":
              case "n)":
              case "o)":
              case "p)":
              case "q)":
              case "r)":
              case "s)":
              case "t)":
              case "u)":
              case "v)":
              case "w)":
              case "x)":
              case "y)":
              case "z)":
                sSepUnicode = "; ";
                break;
              default:
                // Text that is not a positive number keeps its form. For " 2. ", when num.1 is not
                // the POS separator, "2." becomes ";", giving " ; ", and " ;" then becomes ";", so
                // the result is "; ".
                int iNum = gV.DataInt(gV.SReplace(sSepUnicode, ".", "", false).Trim(), 0);
                if (iNum > 0)
                {
                  if (sSep == "num.1")
                  {
                    sSepUnicode = " ";
                  }
                  else
                  {
                    sSepUnicode = gV.SReplace(sSepUnicode, gV.DataStr(iNum) + ".", ";", false);
                    sSepUnicode = gV.SReplace(sSepUnicode, gV.DataStr(iNum), ";", false);
                    sSepUnicode = gV.SReplace(sSepUnicode, " ;", ";", false);
                  }
                }
                break;
            }

            if (vbAppendToLastLin)
            {
              Rtf.Append(sSepUnicode, kStyDefault, 0, cRtf.nMeta.None);
            }
            else
            {
              Sep.AddOrAppendText(sSepUnicode, "0");
            }
          }
          // The range is inclusive, so the last tag is handled before the walk ends.
          if (Tag == this.mLastTag) { break; }
          Tag = Tag.NextTagDict;
        }
      }

      // RtfMod is the working copy for all later steps. msSty holds one style-index character per
      // text character.
      cRtf RtfMod = new cRtf(Rtf);

      if (mParentBlock.Block == gM.nBlock.Wrd)
      {
        // Word lines with no form style anywhere have their standard-style characters switched to
        // the form style.
        if (kStyForm >= 0 && gV.StrContains(RtfMod.msSty, ((char)kStyForm)) == false)
        {
          RtfMod.msSty = gV.SReplace(RtfMod.msSty, ((char)kStyDefault).ToString(), ((char)kStyForm).ToString(), false);
        }
      }
      else if (mParentBlock.Block == gM.nBlock.Phr)
      {
        // Phrase lines with no standard style anywhere get the reverse switch, from form style
        // back to standard.
        if (kStyForm >= 0 && gV.StrContains(RtfMod.msSty, ((char)kStyDefault)) == false)
        {
          RtfMod.msSty = gV.SReplace(RtfMod.msSty, ((char)kStyForm).ToString(), ((char)kStyDefault).ToString(), false);
        }
      }

      //Moves

      for (int i = 1; i <= 6; i++)
      {
        // Each pass tests one ordered gender pair, for example Masc then Fem, against text ending
        // in a pattern such as ") m(f)" built from the two captions.
        nGender Genus; nGender GenusOther;
        switch (i)
        {
          case 1: Genus = nGender.Masc; GenusOther = nGender.Fem; break;
          case 2: Genus = nGender.Fem; GenusOther = nGender.Masc; break;
          case 3: Genus = nGender.Masc; GenusOther = nGender.Neut; break;
          case 4: Genus = nGender.Neut; GenusOther = nGender.Masc; break;
          case 5: Genus = nGender.Fem; GenusOther = nGender.Neut; break;
          case 6: Genus = nGender.Neut; GenusOther = nGender.Fem; break;
          default:
            gM.UnexpectedCase("");
            continue;
        }

        string sGenus = EnterToVocGenusCaption(Genus);
        string sGenusOther = EnterToVocGenusCaption(GenusOther);
        if (!string.IsNullOrEmpty(sGenus) && !string.IsNullOrEmpty(sGenusOther))
        {
          string sPat = gV.Tx(") ~1(~2)", sGenus, sGenusOther);
          if (gV.StrEndsWithB(RtfMod.msText, sPat))
          {
            // k skips leading grammar-styled characters and spaces, so the search for the
            // parenthesis starts at the word itself.
            int k = 0;
            while (k < RtfMod.msText.Length)
            {
              if (RtfMod.msSty[k] == kStyGrammar) { k++; }
              else
              {
                if (RtfMod.msText[k] == ' ') { k++; }
                else
                {
                  break;
                }
              }
            }

            bool bParGiven = true;
            string sPar = " (";
            // " (" means the second word is written out in full, as in "Lehrer (Lehrerin) m(f)". A
            // bare "(" means a suffix, as in "Lehrer(in) m(f)".
            int Par = RtfMod.msText.IndexOf(sPar, k, StringComparison.Ordinal);
            if (Par < 0)
            {
              bParGiven = false;
              sPar = "(";
              Par = RtfMod.msText.IndexOf(sPar, k, StringComparison.Ordinal);
            }
            int fOther = Par + sPar.Length;
            int tOther = RtfMod.msText.IndexOf(sPat, k, StringComparison.Ordinal);

            // Both words must be single tokens: no space before the parenthesis, and no space
            // inside it before the pattern. A suffix starting with "-" is excluded.
            if (Par >= 0 && tOther >= 0 && RtfMod.msText.IndexOf(' ', k) >= Par && RtfMod.msText.IndexOf(' ', fOther) >= tOther && gV.StrContainsAtB(RtfMod.msText, fOther, "-") == false)
            {
              // A bare suffix starting with an uppercase letter is not treated as a feminine or
              // other-gender ending.
              if (bParGiven || !char.IsUpper(RtfMod.msText, fOther))
              {
                // Only done for the first word line of this language. The first noun goes out at
                // once as its own line, and the second stays in RtfMod for the rest of the method.
                if (mParentBlock.Block == gM.nBlock.Wrd && vEntryBuilder.mVEntry[mParentBlock.LangInDict].HasWrd == false)
                {
                  // For "Lehrer(in) m(f)", Par = 6, so the first line is "Lehrer" plus " m", with
                  // kPOSStart = 7 and an article inserted for Masc.
                  cRtf RtfCopy = new cRtf(RtfMod, 0, Par);

                  RtfCopy.Append(" " + sGenus, kStyGrammar, 0, cRtf.nMeta.None);

                  kLemmaStart = k;
                  kPOSStart = RtfCopy.Length - sGenus.Length;

                  mePOS = nPOS.Noun;
                  this.meGender = Genus;
                  this.meNumber = nNumber.Sg;
                  this.msPOS = sGenus;

                  EnterToVocInsertArticleOrTo(RtfCopy, kLemmaStart, kPOSStart, vDictOpt, DictLang);

                  vEntryBuilder.AddLin(mParentBlock.LangInDict, mParentBlock.Block, cVLin.nType.Normal, new cVBits(), RtfCopy.ToVBits(StysCommon, true, false, null));

                  // The second noun follows the first on the same line, separated by ", ".
                  Sep.Clear();
                  Sep.AddOrAppendText(", ", "0");

                  cRtf RtfOther = null;
                  if (bParGiven) { RtfOther = new cRtf(RtfMod, fOther, tOther - fOther); }
                  else
                  {
                    // In suffix form the second noun is stem plus suffix: text[0..6) "Lehrer" plus
                    // text[7..9) "in" gives "Lehrerin", followed by " f".
                    RtfOther = new cRtf(RtfMod, k, Par - k);
                    RtfOther.Append(RtfMod, fOther, tOther - fOther, false, false);
                  }
                  RtfOther.Append(" " + sGenusOther, kStyGrammar, 0, cRtf.nMeta.None);

                  kLemmaStart = 0;
                  kPOSStart = RtfOther.Length - sGenusOther.Length;
                  this.mePOS = nPOS.Noun;
                  this.meGender = GenusOther;
                  this.meNumber = nNumber.Sg;
                  this.msPOS = sGenusOther;
                  RtfMod = RtfOther;
                }
              }
            }
          }
        }
      }

      // Without a lemma tag, the article goes before the first upright text.
      if (kLemmaStart < 0) kLemmaStart = kPOSTextStart;

      if (vDictOpt.mbEnterEnglishTo && DictLang.IsEnglish && mePOS == nPOS.Verb && eLineType == cVLin.nType.Form)
      {
        // An English verb form line moves its text from kPOSStart onto the previous line, and "to
        // " is inserted at the start of that line. The moved part is then removed from this line.
        int LenOfMove = RtfMod.msText.Length - kPOSStart;
        cVLin LastVLinEN = vEntryBuilder.LastLinN(mParentBlock.LangInDict, mParentBlock.Block);
        if (LastVLinEN != null)
        {
          cRtf LastRtfEN = new cRtf();
          LastRtfEN.FromVocFormat(LastVLinEN.mCont, 0, true, true, false, StysCommon);
          int PosText = LastRtfEN.msText.Length + 1;
          LastRtfEN.Append(RtfMod, kPOSStart, LenOfMove, true, false);
          EnterToVocInsertArticleOrTo(LastRtfEN, 0, PosText, vDictOpt, DictLang);
          LastVLinEN.mCont.Clear();
          vEntryBuilder.AppendToLastLinN(mParentBlock.LangInDict, mParentBlock.Block, cVLin.nType.Normal, new cVBits(), LastRtfEN.ToVBits(StysCommon, true, false, null));
          RtfMod.Remove(kPOSStart, LenOfMove);
        }
      }
      else
      {
        EnterToVocInsertArticleOrTo(RtfMod, kLemmaStart, kPOSStart, vDictOpt, DictLang);
      }

      //Extract Choice Continuations

      cRtfBuilder RtfChoiceCont = new cRtfBuilder();
      // Each "<...>" element is classified and handled. If empty, it is removed. If it starts with
      // a digit, or with "→" in TW_FRA_DEU_5, it is a conjugation pattern. If it starts with "-"
      // or "→" otherwise, it is a grammar hint. Otherwise it is a hint only if all its pieces are
      // known: "<acc, dat>" is a hint and "<Häuser>" is a form.
      List<cExtraLine> ExtraLines = new List<cExtraLine>();
      int kElement = -1;
      while (true)
      {
        // The search restarts after kElement, which each branch below adjusts to account for text
        // it removed or restyled.
        kElement = RtfMod.msText.IndexOf('<', kElement + 1);
        if (kElement < 0) break;
        int kStart = kElement + 1;
        int kEnd = RtfMod.msText.IndexOf('>', kStart);
        if (kEnd < 0) break;

        cRtf RtfElement = RtfMod.SubString(kStart, kEnd - kStart);

        string sPointed = gV.SReplace(RtfElement.msText, '\u00A0', ' ', false);
        sPointed = sPointed.Trim();

        nPointedType PointedType = nPointedType.Empty;
        if (string.IsNullOrEmpty(sPointed))
        {
          PointedType = nPointedType.Empty;
        }
        else if (char.IsDigit(sPointed[0]))
        {
          PointedType = nPointedType.ConjPattern;
        }
        else if (gV.StrBeginsWithB(sPointed, "→"))
        {
          if (this.mParentBlock.mParentEntry.mParentDictEntry.IsDictType(cDict.nType.TW_FRA_DEU_5))
          {
            PointedType = nPointedType.ConjPattern;
          }
          else
          {
            PointedType = nPointedType.GrammarHint;
          }
        }
        else if (gV.StrBeginsWithB(sPointed, "-") && gV.StrEndsWithB(sPointed, "-"))
        {
          PointedType = nPointedType.GrammarHint;
        }
        else if (gV.StrBeginsWithB(sPointed, "-"))
        {
          PointedType = nPointedType.GrammarHint;
        }
        else
        {
          PointedType = nPointedType.GrammarHint;
          string[] TestHints = gV.SReplace(sPointed, ";", ",", false).Split(',');
          foreach (string sHint in TestHints)
          {
            string sPhrTrim = sHint.Trim();
            if (!string.IsNullOrEmpty(sPhrTrim))
            {
              if (mssaGrammarHint.Contains(sPhrTrim) == false)
              {
                PointedType = nPointedType.Form;
                break;
              }
            }
          }
        }

        // Options map each type to an action. 0 removes it, 1 moves it to the line's extra info,
        // and 2 keeps it in place in grammar style. Forms use 2 and 3 for separate form or normal
        // lines instead. Values outside these ranges report an unexpected case and leave None.
        nPointedAction mePointedAction = nPointedAction.None;
        switch (PointedType)
        {
          case nPointedType.Empty:
            mePointedAction = nPointedAction.Remove;
            break;
          case nPointedType.ConjPattern:
            switch (vDictOpt.miEnterConjPatterns)
            {
              case 0: mePointedAction = nPointedAction.Remove; break;
              case 1: mePointedAction = nPointedAction.MoveToAddInf; break;
              case 2: mePointedAction = nPointedAction.UseStyK; break;
              default: gM.UnexpectedCase(""); break;
            }
            break;
          case nPointedType.GrammarHint:
            switch (vDictOpt.miEnterGrammarHints)
            {
              case 0: mePointedAction = nPointedAction.Remove; break;
              case 1: mePointedAction = nPointedAction.MoveToAddInf; break;
              case 2: mePointedAction = nPointedAction.UseStyK; break;
              default: gM.UnexpectedCase(""); break;
            }
            break;
          case nPointedType.Form:
            switch (vDictOpt.miEnterForms)
            {
              case 0: mePointedAction = nPointedAction.Remove; break;
              case 1: mePointedAction = nPointedAction.MoveToAddInf; break;
              case 2: mePointedAction = nPointedAction.MoveToLinF; break;
              case 3: mePointedAction = nPointedAction.MoveToLinN; break;
              default: gM.UnexpectedCase(""); break;
            }
            break;
          default:
            gM.UnexpectedCase(""); break;
        }
        // Separate lines are not made in append mode, for phrase blocks, or for language index 2;
        // such forms go to the extra info instead.
        if (vbAppendToLastLin || mParentBlock.Block == gM.nBlock.Phr || mParentBlock.LangInDict == 2)
        {
          switch (mePointedAction)
          {
            case nPointedAction.Remove: break;
            case nPointedAction.MoveToAddInf: break;
            case nPointedAction.UseStyK: break;
            case nPointedAction.MoveToLinF: mePointedAction = nPointedAction.MoveToAddInf; break;
            case nPointedAction.MoveToLinN: mePointedAction = nPointedAction.MoveToAddInf; break;
            default: break;
          }
        }

        RtfElement.RemovePrefixB(", "); //When extracting to next line, remove comma before.

        // The brackets stay in the text, and they and the content take the grammar style. kElement
        // moves past the element so the search continues after it.
        if (mePointedAction == nPointedAction.UseStyK)
        {
          RtfMod.SetStyle(kElement, 1, kStyGrammar);
          RtfMod.SetStyle(kEnd, 1, kStyGrammar);
          RtfMod.ReplaceInRtf(kStart, kEnd - kStart, RtfElement.msText, kStyGrammar, 0, cRtf.nMeta.None);
          kElement += (RtfElement.Length - 1);
        }
        else
        {
          //Remove space and <
          if (gV.StrContainsAtB(RtfMod.msText, kElement - 1, " "))
          {
            kElement--;
          }
          RtfMod.Remove(kElement, kEnd + 1 - kElement);
          kElement--; //Make kElement point to next element

          //Append RtfElement
          switch (mePointedAction)
          {
            case nPointedAction.Remove:
              //nothing
              break;
            case nPointedAction.MoveToAddInf:
              // Several extra-info elements are joined with "; ".
              if (RtfChoiceCont.IsEmpty == false) RtfChoiceCont.Append("; ", kStyDefault, 0, cRtf.nMeta.None);
              RtfChoiceCont.Append(RtfElement);
              break;
            case nPointedAction.UseStyK:
              //nothing
              break;
            case nPointedAction.MoveToLinF:
              cRtf[] RtfFormsF;
              // Semicolons take priority as the form delimiter, so "a, b; c" yields the two forms
              // "a, b" and "c". Each form becomes its own Form line, introduced by a paragraph and
              // a tab.
              if (gV.StrContains(RtfElement.msText, ';')) RtfFormsF = RtfElement.Split(";"); else RtfFormsF = RtfElement.Split(",");
              foreach (cRtf RtfForm in RtfFormsF)
              {
                cVBits SepForm = new cVBits();
                SepForm.AddSpecial(cVBit.nSpecial.Par);
                SepForm.AddSpecial(cVBit.nSpecial.Tab);
                ExtraLines.Add(new cExtraLine(cVLin.nType.Form, SepForm, RtfForm));
              }
              break;
            case nPointedAction.MoveToLinN:
              // The whole element becomes one normal line in parentheses, separated by a space.
              cRtfBuilder RtfForms = new cRtfBuilder();
              RtfForms.Append("(", kStyDefault, 0, cRtf.nMeta.None);
              RtfForms.Append(RtfElement);
              RtfForms.Append(")", kStyDefault, 0, cRtf.nMeta.None);
              ExtraLines.Add(new cExtraLine(cVLin.nType.Normal, new cVBits(" ", "0"), new cRtf(RtfForms)));
              break;
            default:
              gM.UnexpectedCase("");
              break;
          }
        }
      }

      // Reflexive verbs are only simplified for French and German, each with its own label and
      // pronouns.
      if (DictLang.IsFrench)
      {
        RtfMod = EnterToVocSimplifyReflexive("v/pr ", new string[] { "s'", "s’", "se " }, RtfMod, Sep, vbAppendToLastLin, vEntryBuilder, kStyDefault, kStyGrammar);
      }
      else if (DictLang.IsGerman)
      {
        RtfMod = EnterToVocSimplifyReflexive("v/r ", new string[] { "sich " }, RtfMod, Sep, vbAppendToLastLin, vEntryBuilder, kStyDefault, kStyGrammar);
      }

      //Standardize Styles
      RtfMod.Standardize(kStyGrammar);

      // After the styles are standardized, the line is written. Append mode merges it into the
      // builder's last line. Phrase blocks always start a new paragraph and ignore Sep. Word
      // blocks use Sep, adjusted below.
      cVBits VBitsMod = RtfMod.ToVBits(StysCommon, true, false, null);

      //Transfer to VEntry
      if (vbAppendToLastLin)
      {
        vEntryBuilder.AppendToLastLinN(mParentBlock.LangInDict, mParentBlock.Block, cVLin.nType.Normal, Sep, VBitsMod);
      }
      else
      {
        if (mParentBlock.Block == gM.nBlock.Phr)
        {
          cVBits mSep4 = new cVBits(cVBit.nSpecial.Par);
          vEntryBuilder.AddLin(mParentBlock.LangInDict, mParentBlock.Block, eLineType, mSep4, VBitsMod);
        }
        else
        {
          cVLin LastVLinOfWrd = vEntryBuilder.mVEntry[mParentBlock.LangInDict].LastVLinOfWrd();
          // A line after a form line always starts a new paragraph, with a tab if it is itself a
          // form.
          if (LastVLinOfWrd != null && LastVLinOfWrd.meType == cVLin.nType.Form)
          {
            Sep.Clear();
            Sep.AddSpecial(cVBit.nSpecial.Par);
            if (eLineType == cVLin.nType.Form) Sep.AddSpecial(cVBit.nSpecial.Tab);
          }
          else if (Sep.Contains(cVBit.nSpecial.Par) == false)
          {
            // Options can turn "; " or ", " separators into paragraph breaks, but only when Sep
            // has no paragraph break yet.
            if (vDictOpt.mbSepParForSemicolon) Sep.ReplaceText("; ", cVBit.nSpecial.Par);
            if (vDictOpt.mbSepParForComma) Sep.ReplaceText(", ", cVBit.nSpecial.Par);
          }
          vEntryBuilder.AddLin(mParentBlock.LangInDict, mParentBlock.Block, eLineType, Sep, VBitsMod);
        }
      }

      //Save Extra Lines
      if (RtfChoiceCont.IsEmpty == false)
      {
        // The collected extra info is attached to the builder's last line, which is the line just
        // written.
        cRtf RtfInf = new cRtf(RtfChoiceCont);
        cVBits SepInf = RtfInf.ToVBits(StysCommon, false, false, null);
        vEntryBuilder.AddInfToLastLin(this.mParentBlock.LangInDict, this.mParentBlock.Block, SepInf);
      }
      if (ExtraLines.Count > 0)
      {
        // Extra lines are added after the main line in the order their elements appeared; empty
        // ones are skipped.
        foreach (cExtraLine ExtraLine in ExtraLines)
        {
          cRtf RtfForm = ExtraLine.mRtf;
          if (RtfForm != null && RtfForm.IsEmpty == false)
          {
            RtfForm.Standardize(kStyGrammar);
            vEntryBuilder.AddLin(mParentBlock.LangInDict, mParentBlock.Block, ExtraLine.meType, ExtraLine.mSep, RtfForm.ToVBits(StysCommon, true, false, null));
          }
        }
      }
      return true;
    }

    /// <summary>
    /// In append mode, reorders "inf v/r sich inf" into "sich inf v/r" (or the French "se", "s'"
    /// equivalent) and clears the separator. Any mismatch returns vRtf unchanged.
    /// </summary>
    private static cRtf EnterToVocSimplifyReflexive(string vsReflPOS, string[] vsReflPronoun, cRtf vRtf, cVBits vSep, bool vbAppendToLastLin, cEntryBuilder vEntryBuilder, int viStyTextNormal, int viStyGrammar)
    {
      int kOfPOS = vRtf.msText.IndexOf(vsReflPOS, StringComparison.Ordinal);
      if (kOfPOS < 0) return vRtf;
      if (vbAppendToLastLin == false) return vRtf;
      string sReflPronoun = "";
      int kOfPOSStart = kOfPOS + vsReflPOS.Length;
      foreach (string sPronoun in vsReflPronoun)
      {
        // A typographic apostrophe is normalized in the found pronoun; it has the same length as
        // the straight one.
        if (gV.StrContainsAtB(vRtf.msText, kOfPOSStart, sPronoun)) { sReflPronoun = gV.SReplace(sPronoun, '’', '\'', false); break; }
      }
      if (string.IsNullOrEmpty(sReflPronoun)) return vRtf;
      string sInf = vRtf.msText.Substring(kOfPOSStart + sReflPronoun.Length);
      if (string.IsNullOrEmpty(sInf)) return vRtf;
      // The text after the pronoun must equal the trimmed text before the label. For "waschen v/r
      // sich waschen", kOfPOS = 8, kOfPOSStart = 12 and sInf = "waschen", which matches, so the
      // result is "sich waschen v/r".
      if (sInf != vRtf.msText.Substring(0, kOfPOS).Trim()) return vRtf;
      cRtf RtfMod = new cRtf(vRtf, kOfPOSStart, sReflPronoun.Length + sInf.Length);
      RtfMod.InsertSort(sReflPronoun.Length, viStyTextNormal);
      RtfMod.Append(" " + vsReflPOS.Trim(), viStyGrammar, 0, cRtf.nMeta.None);
      vSep.Clear();
      return RtfMod;
    }

    /// <summary>
    /// Returns the one-letter caption for the three simple genders. Any other value reports an
    /// unexpected case and returns "", which makes the gender-pair loop skip that pair.
    /// </summary>
    private static string EnterToVocGenusCaption(nGender veGenus)
    {
      switch (veGenus)
      {
        case nGender.Masc: return "m";
        case nGender.Fem: return "f";
        case nGender.Neut: return "n";
        default:
          gM.UnexpectedCase("");
          return "";
      }
    }

    /// <summary>
    /// A line queued by bracket extraction and added after the main line, with its type, separator
    /// and content.
    /// </summary>
    private class cExtraLine
    {
      internal cVLin.nType meType;
      internal cVBits mSep;
      internal cRtf mRtf;
      internal cExtraLine(cVLin.nType veType, cVBits vSep, cRtf vRtf) { this.meType = veType; this.mSep = vSep; this.mRtf = vRtf; }
    }

    private enum nPointedType { Empty, ConjPattern, GrammarHint, Form }
    /// <summary>
    /// Remove drops the element, MoveToAddInf moves it to the line's extra info, and UseStyK keeps
    /// it in grammar style. MoveToLinF adds one Form line per piece, and MoveToLinN adds one normal
    /// line in parentheses.
    /// </summary>
    private enum nPointedAction { None = -1, Remove, MoveToAddInf, UseStyK, MoveToLinF, MoveToLinN }

    /// <summary>Return position of first POS-Char</summary>
    private int EnterToVocInferPOS(string vsGrammar, cEntryBuilder vEntryBuilder, int vkPOSStart, int vkPOSStartOffset)
    {
      // Finds the first POS label by dropping leading words until a table prefix matches. It
      // records POS, gender and number, then stops after that one match. kPOSStart is returned
      // unchanged if it was already set.
      bool DetectedPOSIsFirst = false;
      vsGrammar = gV.SReplace(vsGrammar, '\u00A0', ' ', false);
      while (gV.StrHasContent(vsGrammar))
      {
        StringBuilder POS = new StringBuilder();
        cBoxedInteger PriorityOfFoundElt = new cBoxedInteger();
        int PrefixLength = mssaPOS.MaxMatchPrefixLen(vsGrammar, true, true, false, false, POS, PriorityOfFoundElt);

        if (POS.Length == 0)
        {
          // With no label at the start, the first word is dropped; the loop ends when no space is
          // left.
          int L2 = vsGrammar.IndexOf(' ');
          if (L2 < 0) break;
          vsGrammar = vsGrammar.Substring(L2 + 1);
          continue;
        }

        // The position is the caller's offset plus the value MaxMatchPrefixLen returned in
        // PriorityOfFoundElt.
        if (vkPOSStart < 0) vkPOSStart = vkPOSStartOffset + PriorityOfFoundElt.miValue;

        this.msPOS = POS.ToString();
        switch (msPOS)
        {
          case "m": case "m.": mePOS = nPOS.Noun; meGender = nGender.Masc; meNumber = nNumber.Sg; break;
          // For example "m/pl" gives Noun, Masc, Pl. Labels such as "Pl" and "s" set only the
          // number and leave gender unchanged.
          case "m/pl": case "mpl": case "m Pl": case "m, Pl": mePOS = nPOS.Noun; meGender = nGender.Masc; meNumber = nNumber.Pl; break;
          case "f": case "f.": mePOS = nPOS.Noun; meGender = nGender.Fem; meNumber = nNumber.Sg; break;
          case "f/pl": case "fpl": case "f Pl": case "f, Pl": mePOS = nPOS.Noun; meGender = nGender.Fem; meNumber = nNumber.Pl; break;
          case "n": case "n.": mePOS = nPOS.Noun; meGender = nGender.Neut; meNumber = nNumber.Sg; break;
          case "n/pl": case "npl": case "n Pl": case "n, Pl": mePOS = nPOS.Noun; meGender = nGender.Neut; meNumber = nNumber.Pl; break;
          case "m,f": case "m/f": case "m, f": case "mf": case "m oder f": mePOS = nPOS.Noun; meGender = nGender.Masc_Fem; meNumber = nNumber.Sg; break;
          case "m(f)": mePOS = nPOS.Noun; meGender = nGender.Masc_Brack_Fem; meNumber = nNumber.Sg; break;
          case "m/f(m)": mePOS = nPOS.Noun; meGender = nGender.Masc_Fem; meNumber = nNumber.Sg; break;
          case "f,m": case "f/m": case "f, m": case "f oder m": mePOS = nPOS.Noun; meGender = nGender.Fem_Masc; meNumber = nNumber.Sg; break;
          case "f(m)": mePOS = nPOS.Noun; meGender = nGender.Fem_Brack_Masc; meNumber = nNumber.Sg; break;
          case "m,n": case "m, n": case "m/n": case "m oder n": mePOS = nPOS.Noun; meGender = nGender.Masc_Neut; meNumber = nNumber.Sg; break;
          case "n,m": case "n, m": case "n/m": case "n oder m": mePOS = nPOS.Noun; meGender = nGender.Neut_Masc; meNumber = nNumber.Sg; break;
          case "f, n": case "f oder n": mePOS = nPOS.Noun; meGender = nGender.Fem_Neut; meNumber = nNumber.Sg; break;
          case "m, f, n": mePOS = nPOS.Noun; meGender = nGender.Masc_Fem_Neut; meNumber = nNumber.Sg; break;
          case "Pl": case "pl": case "Pl.": mePOS = nPOS.Noun; meNumber = nNumber.Pl; break;
          case "s": case "s Sg": mePOS = nPOS.Noun; meNumber = nNumber.Sg; break;
          case "s Pl": case "s, Pl": mePOS = nPOS.Noun; meNumber = nNumber.Pl; break;
          case "v/aux": case "v/hilf": case "v/i": case "v/imp": case "v/pr": case "v/r": case "v/t": case "v/i, v/t":
          case "v/i & v/t": case "v/i et v/t": case "v/i und v/t": case "v/modal": case "v/refl": case "v/t, v/i":
          case "v/t & v/i": case "v/t et v/i": case "v/t und v/i": case "v/t/indir": case "vi": case "vr": case "vt":
          case "vti": case "vtr": case "v/unpers": case "v/t und v/refl":
          case "v/i und v/refl": case "v/i und v/unpers": case "v/t, v/i und v/unpers": case "v/t, v/i und v/refl":
            mePOS = nPOS.Verb; break;
          case "Adj": case "adj": case "Adj, Adv": case "adjt": case "Adv": case "adv": case "Adj und Adv": case "Adv und Adj":
          case "Adj präd und Adv": case "Adv und Konj":
          case "adj/dém": case "adj/ind": case "adj/int": case "adj/poss":
          case "advt":
          case "adv/adj":
            mePOS = nPOS.AdjOrAdv; break;
          // Abbreviation labels may set the builder's POS from any language index, not just index
          // 1.
          case "Abk": case "abr": case "abbr": mePOS = nPOS.Other; DetectedPOSIsFirst = true; break;
          case "conj": case "Konj": case "konj": mePOS = nPOS.Other; break;
          case "Int": case "int": case "Interj": mePOS = nPOS.Other; break;
          case "Num": case "num/c": case "num/o": mePOS = nPOS.Other; break;
          case "pr rel": mePOS = nPOS.Other; break;
          case "Präp": case "präp": case "prép": mePOS = nPOS.Other; break;
          case "pr/dém": case "pr/ind": case "pr/int": case "pr/pers": case "pr/poss": case "pr/rel":
          case "pr dem": case "pr indef": case "pr int": case "pr pers": case "pr pos":
          case "Pron": case "pron": case "Pron und Adj": case "Pron und Inf": case "Pron und s":
          case "Possessivpron": case "Relativpron": case "Interrogativpron": case "Reflexivpron": case "Personalpron": case "Indefinitpron":
            mePOS = nPOS.Other; break;
          default:
            gM.UnexpectedCase("");
            break;
        }
        vsGrammar = vsGrammar.Substring(PrefixLength);
        break;
      }
      // The builder's POS is filled only while it is still unknown, so the first qualifying line
      // sets it.
      if ((this.mParentBlock.LangInDict == 1 | DetectedPOSIsFirst) && vEntryBuilder.mePOS == nPOS.Unknown)
      {
        vEntryBuilder.mePOS = mePOS; vEntryBuilder.msPOS = msPOS;
      }
      return vkPOSStart;
    }

    /// <summary>
    /// Collects subject-area labels from the text into the builder's set, each wrapped in quotes.
    /// Words that match no label are dropped one at a time.
    /// </summary>
    private static void EnterToVocInferSubjArea_DEV(string vsText, cEntryBuilder vEntryBuilder)
    {
      if (gV.Confirm(true)) return;
      vsText = vsText.Trim();
      vsText = gV.SReplace(vsText, '\u00A0', ' ', false);
      while (gV.StrHasContent(vsText))
      {
        StringBuilder SubjArea = new StringBuilder();
        // On a match, the returned length is the part of the text consumed by the label, so the
        // scan continues after it.
        int kTagEndOrOther = cDictEntryXmlTag.mssaSubjArea.MaxMatchPrefixLen(vsText, true, true, false, false, SubjArea, null);
        if (SubjArea.Length == 0)
        {
          int Len1 = vsText.IndexOf(' ');
          if (Len1 < 0) break;
          vsText = vsText.Substring(Len1 + " ".Length);
          continue;
        }
        vEntryBuilder.mssaSubjArea.Add("\"" + SubjArea.ToString() + "\"", false);
        vsText = vsText.Substring(kTagEndOrOther);
      }
    }

    /// <summary>
    /// Puts an article (or English "to ") in front of the lemma at vkLemmaStart, based on mePOS,
    /// meGender and meNumber. When the article shows the gender, it removes the gender label at
    /// vkPOSStart. Only word blocks with language index above 0 and a valid lemma start are
    /// changed.
    /// </summary>
    private void EnterToVocInsertArticleOrTo(cRtf vRtf, int vkLemmaStart, int vkPOSStart, cDictOpt vDictOpt, cIsoLang vIsoLang)
    {
      if (mParentBlock.Block != gM.nBlock.Wrd) return;
      if (vkLemmaStart < 0) return;
      if (vkLemmaStart >= vRtf.Length) { gM.UnexpectedCase(""); return; }
      if (mParentBlock.LangInDict <= 0) return;

      // Lowercased first lemma character, used by the French and Italian spelling rules.
      char LemmaStart = char.ToLower(vRtf.msText[vkLemmaStart]);

      bool InsertArticleLengthened = false;
      string sInsert = "";

      if (vIsoLang != null)
      {
        // German nouns: the article follows the gender. Plural gets "die" only for a single
        // gender.
        if (vDictOpt.mbEnterGermanArticles && vIsoLang.IsGerman && mePOS == nPOS.Noun)
        {
          switch (meNumber)
          {
            case nNumber.Sg:
              switch (this.meGender)
              {
                case nGender.Masc: sInsert = "der "; break;
                case nGender.Masc_Fem: sInsert = "der/die "; break;
                case nGender.Masc_Brack_Fem: sInsert = "der (die) "; break;
                case nGender.Masc_Fem_Neut: sInsert = "der/die/das "; break;
                case nGender.Masc_Neut: sInsert = "der/das "; break;
                case nGender.Fem: sInsert = "die "; break;
                case nGender.Fem_Brack_Masc: sInsert = "die (der) "; break;
                case nGender.Fem_Masc: sInsert = "die/der "; break;
                case nGender.Fem_Neut: sInsert = "die/das "; break;
                case nGender.Neut: sInsert = "das "; break;
                case nGender.Neut_Masc: sInsert = "das/der "; break;
              }

              // Singular German articles show the gender, so the label can be removed later.
              if (gV.StrHasContent(sInsert)) { InsertArticleLengthened = true; }
              break;
            case nNumber.Pl:
              switch (this.meGender)
              {
                case nGender.Masc:
                case nGender.Fem:
                case nGender.Neut:
                  sInsert = "die "; break;
              }
              break;
          }
          // A lowercase German lemma gets no article.
          if (char.IsLower(vRtf.msText[vkLemmaStart])) sInsert = "";
        }
        else if (vDictOpt.mbEnterEnglishTo && vIsoLang.IsEnglish)
        {
          // "to " is added for English verbs. An unknown POS whose lemma already starts with "to "
          // leads only to restyling further down.
          if (mePOS == nPOS.Verb)
          {
            sInsert = "to ";
          }
          else if (mePOS == nPOS.Unknown && gV.StrContainsAtB(vRtf.msText, vkLemmaStart, "to "))
          {
            sInsert = "to ";
          }
        }
        else if (vDictOpt.mbEnterRomanceArticles && vIsoLang.IsFrench && mePOS == nPOS.Noun)
        {
          switch (meNumber)
          {
            case nNumber.Sg:
              switch (this.meGender)
              {
                case nGender.Masc: sInsert = "le "; break;
                case nGender.Masc_Fem: sInsert = "le/la "; break;
                case nGender.Masc_Brack_Fem: sInsert = "le (la) "; break;
                case nGender.Fem: sInsert = "la "; break;
                case nGender.Fem_Masc: sInsert = "la/le "; break;
                case nGender.Fem_Brack_Masc: sInsert = "la (le) "; break;
                case nGender.Unknown: break;
                default: gM.UnexpectedCase(""); break;
              }

              // Elision applies whatever the gender. A lemma starting with a listed vowel gets
              // "l'", so even an unknown gender yields "l'".
              switch (LemmaStart)
              {
                case 'a':
                case 'â':
                case 'e':
                case 'é':
                case 'i':
                case 'î':
                case 'o':
                case 'œ':
                case 'u':
                  sInsert = "l'";
                  break;
                // An opening single quotation mark directly before "h" is deleted, and no article
                // is set for that lemma.
                case '\u2018':
                  if (vRtf.msText[vkLemmaStart + 1] == 'h')
                  {
                    vRtf.Remove(vkLemmaStart, 1);
                  }
                  break;
                case 'h':
                  string TestRtf = vRtf.msText.Substring(vkLemmaStart).ToLower();
                  // Not in the quiet list, the lemma still elides unless an audible-h prefix or
                  // word matches. "homme" matches no listed prefix and gets "l'"; "hibou" is in
                  // the word list and keeps the full article.
                  if (mssaFrenchQuietHWord.MaxMatchPrefixLen(TestRtf, true, false, false, false, null, null) > 0)
                  {
                    sInsert = "l'";
                  }
                  else
                  {
                    if (mssaFrenchAudibleHPrefix.MaxMatchPrefixLen(TestRtf, false, false, false, false, null, null) <= 0 && mssaFrenchAudibleHWord.MaxMatchPrefixLen(TestRtf, true, false, false, false, null, null) <= 0)
                    {
                      sInsert = "l'";
                    }
                  }
                  break;
              }
              // A lemma already starting with "l'" (either apostrophe) gets nothing added.
              if (gV.StrContainsAtB(vRtf.msText, vkLemmaStart, "l'") || gV.StrContainsAtB(vRtf.msText, vkLemmaStart, "l’")) { sInsert = ""; }

              // "l'" does not show gender, so the gender label is kept.
              if (gV.StrHasContent(sInsert) && sInsert != "l'") { InsertArticleLengthened = true; }
              break;
            case nNumber.Pl:
              switch (this.meGender)
              {
                case nGender.Unknown: break;
                case nGender.Masc:
                case nGender.Masc_Fem:
                case nGender.Fem:
                case nGender.Fem_Masc:
                  sInsert = "les "; break;
                default: gM.UnexpectedCase(""); break;
              }
              break;
          }
        }
        else if (vDictOpt.mbEnterRomanceArticles && vIsoLang.IsItalian && mePOS == nPOS.Noun)
        {
          // Decides the Italian article form. A vowel start selects "l'" or "gli". A "z" start, or
          // "s" followed by a consonant, selects "lo" or "gli". For example "studente m" gives "lo
          // ", "amico m" gives "l'", and "libro m" gives "il ".
          bool LemmaStartHas_LO = false;
          bool LemmaStartHas_L_VOWEL = false;
          if ("aeiouáéíóúàèìòùâêîôûy".IndexOf(LemmaStart) >= 0)
          {
            LemmaStartHas_L_VOWEL = true;
          }
          else if (LemmaStart == 'z')
          {
            LemmaStartHas_LO = true;
          }
          else if (LemmaStart == 's' && vkLemmaStart + 2 <= vRtf.Length && "aeiouáéíóúàèìòùâêîôûy".IndexOf(char.ToLower(vRtf.msText[vkLemmaStart + 1])) < 0)
          {
            LemmaStartHas_LO = true;
          }

          switch (meNumber)
          {
            case nNumber.Sg:
              switch (this.meGender)
              {
                case nGender.Masc:
                  if (LemmaStartHas_L_VOWEL)
                  {
                    sInsert = "l'";
                  }
                  else if (LemmaStartHas_LO)
                  {
                    sInsert = "lo ";
                  }
                  else
                  {
                    sInsert = "il ";
                  }
                  break;
                case nGender.Masc_Fem:
                  if (LemmaStartHas_L_VOWEL)
                  {
                    sInsert = "l'";
                  }
                  else if (LemmaStartHas_LO)
                  {
                    sInsert = "lo/la ";
                  }
                  else
                  {
                    sInsert = "il/la ";
                  }
                  break;
                case nGender.Masc_Brack_Fem:
                  if (LemmaStartHas_L_VOWEL)
                  {
                    sInsert = "l'";
                  }
                  else if (LemmaStartHas_LO)
                  {
                    sInsert = "lo (la) ";
                  }
                  else
                  {
                    sInsert = "il (la) ";
                  }
                  break;
                case nGender.Fem:
                  if (LemmaStartHas_L_VOWEL)
                  {
                    sInsert = "l'";
                  }
                  else
                  {
                    sInsert = "la ";
                  }
                  break;
                case nGender.Fem_Masc:
                  if (LemmaStartHas_L_VOWEL)
                  {
                    sInsert = "l'";
                  }
                  else if (LemmaStartHas_LO)
                  {
                    sInsert = "la/lo ";
                  }
                  else
                  {
                    sInsert = "la/il ";
                  }
                  break;
                case nGender.Fem_Brack_Masc:
                  if (LemmaStartHas_L_VOWEL)
                  {
                    sInsert = "l'";
                  }
                  else if (LemmaStartHas_LO)
                  {
                    sInsert = "la (lo) ";
                  }
                  else
                  {
                    sInsert = "la (il) ";
                  }
                  break;
                case nGender.Unknown:
                  break;
                default:
                  gM.UnexpectedCase("");
                  break;
              }
              // Singular "l'" hides the gender, so only the other singular forms allow the label
              // to be removed.
              if (gV.StrHasContent(sInsert) && sInsert != "l'") { InsertArticleLengthened = true; }
              break;
            case nNumber.Pl:
              switch (this.meGender)
              {
                case nGender.Masc:
                  if (LemmaStartHas_L_VOWEL || LemmaStartHas_LO)
                  {
                    sInsert = "gli ";
                  }
                  else
                  {
                    sInsert = "i ";
                  }
                  break;
                case nGender.Masc_Fem:
                  if (LemmaStartHas_L_VOWEL || LemmaStartHas_LO)
                  {
                    sInsert = "gli/le ";
                  }
                  else
                  {
                    sInsert = "i/le ";
                  }
                  break;
                case nGender.Masc_Brack_Fem:
                  if (LemmaStartHas_L_VOWEL || LemmaStartHas_LO)
                  {
                    sInsert = "gli (le) ";
                  }
                  else
                  {
                    sInsert = "i (le) ";
                  }
                  break;
                case nGender.Fem:
                  sInsert = "le ";
                  break;
                case nGender.Fem_Masc:
                  if (LemmaStartHas_L_VOWEL || LemmaStartHas_LO)
                  {
                    sInsert = "le/gli ";
                  }
                  else
                  {
                    sInsert = "le/i ";
                  }
                  break;
                case nGender.Fem_Brack_Masc:
                  if (LemmaStartHas_L_VOWEL || LemmaStartHas_LO)
                  {
                    sInsert = "le (gli) ";
                  }
                  else
                  {
                    sInsert = "le (i) ";
                  }
                  break;
                case nGender.Unknown:
                  break;
                default:
                  gM.UnexpectedCase("");
                  break;
              }
              // Plural articles always show the gender here, so any non-empty one allows the label
              // to be removed.
              if (gV.StrHasContent(sInsert)) { InsertArticleLengthened = true; }
              break;
          }
        }
        else if (vDictOpt.mbEnterRomanceArticles && vIsoLang.IsSpanish && mePOS == nPOS.Noun)
        {
          // Spanish nouns: the article depends only on gender and number, with no spelling rules.
          switch (meNumber)
          {
            case nNumber.Sg:
              switch (this.meGender)
              {
                case nGender.Masc: sInsert = "el "; break;
                case nGender.Masc_Fem: sInsert = "el/la "; break;
                case nGender.Masc_Brack_Fem: sInsert = "el (la) "; break;
                case nGender.Fem: sInsert = "la "; break;
                case nGender.Fem_Masc: sInsert = "la/el "; break;
                case nGender.Fem_Brack_Masc: sInsert = "la (el) "; break;
                case nGender.Unknown: break;
                default: gM.UnexpectedCase(""); break;
              }
              if (gV.StrHasContent(sInsert)) { InsertArticleLengthened = true; }
              break;
            case nNumber.Pl:
              switch (this.meGender)
              {
                case nGender.Masc: sInsert = "los "; break;
                case nGender.Masc_Fem: sInsert = "los/las "; break;
                case nGender.Masc_Brack_Fem: sInsert = "los (las) "; break;
                case nGender.Fem: sInsert = "las "; break;
                case nGender.Fem_Masc: sInsert = "las/los "; break;
                case nGender.Fem_Brack_Masc: sInsert = "las (los) "; break;
                case nGender.Unknown: break;
                default: gM.UnexpectedCase(""); break;
              }
              if (gV.StrHasContent(sInsert)) { InsertArticleLengthened = true; }
              break;
          }
        }
      }

      // Without an article, a sort mark in standard style still goes at the lemma start, unless
      // the lemma is at position 0.
      if (string.IsNullOrEmpty(sInsert))
      {
        if (vkLemmaStart >= 1)
        { vRtf.InsertSort(vkLemmaStart, cStys.StyIndOfStandardSty()); }
      }
      else
      {
        // If the text already starts with the article, it is only restyled to the standard style,
        // and the sort mark goes after it. For "to go", the first three style characters become
        // standard and the mark goes at 3.
        if (gV.StrContainsAtB(vRtf.msText, vkLemmaStart, sInsert))
        {
          vRtf.msSty = vRtf.msSty.Substring(0, vkLemmaStart) + new string((char)cStys.StyIndOfStandardSty(), sInsert.Length) + vRtf.msSty.Substring(vkLemmaStart + sInsert.Length);
          vRtf.InsertSort(vkLemmaStart + sInsert.Length, cStys.StyIndOfStandardSty());
          return;
        }

        int kStyIndArticle = cStys.StyIndOfStandardSty();
        // The sort mark is inserted first and the article at the same index, so the article ends
        // up in front of the mark.
        vRtf.InsertSort(vkLemmaStart, kStyIndArticle);
        vRtf.Insert(vkLemmaStart, sInsert, kStyIndArticle, -1, cRtf.nMeta.None);

        if (InsertArticleLengthened)
        {
          // The label position shifts by the article length plus one character for the mark. For
          // "Haus n" with kPOSStart 5 and "das ", it becomes 10.
          if (vkPOSStart > vkLemmaStart) vkPOSStart += ("°".Length + sInsert.Length);
          if (gV.StrContainsAtB(vRtf.msText, vkPOSStart, msPOS))
          {
            switch (msPOS)
            {
              case "m": case "m.": case "f": case "f.": case "n": case "n.":
              case "f,m": case "f, m": case "f/m": case "f oder m": case "m,f": case "m, f": case "m/f": case "m oder f":
              case "f,n": case "f, n": case "f/n": case "f oder n": case "n,f": case "n, f": case "n/f": case "n oder f":
              case "m,n": case "m, n": case "m/n": case "m oder n": case "n,m": case "n, m": case "n/m": case "n oder m":
                // Only plain gender labels are removed, together with the space before them, so
                // "das Haus n" ends as "das Haus". Plural or bracketed labels stay.
                if (vkPOSStart >= 1 && vRtf.msText[vkPOSStart - 1] == ' ')
                {
                  vRtf.Remove(vkPOSStart - 1, 1 + msPOS.Length); return;
                }
                else
                { vRtf.Remove(vkPOSStart, msPOS.Length); }
                break;
            }
          }
        }
      }
    }
  }
}
