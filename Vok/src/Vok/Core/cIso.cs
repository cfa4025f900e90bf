/*
 * Turns named character entities such as "&eacute;" or "&rarr;" in dictionary text into the
 * characters they stand for, and builds such entity strings from a small enum. SReplace first runs
 * a pre-pass chosen by the text's data type. It then scans for "&name;" spans and asks a chain of
 * lookup tables in a fixed order (Latin1, Latin2, Num, Pub, Tech, Math, optionally EntLKG, then
 * Greek), taking the first non-empty answer. Each table is a case-sensitive switch that returns ""
 * for names it does not know, and that empty answer is what lets the chain fall through. Names
 * that no table knows are dropped or turned into a marker, depending on vbForEnterToVoc.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Text;

using Vok.Core.Dictionary;
#endregion
namespace Vok.Core
  {
  /// <summary>
  /// The class holds no state: every member is a constant, the enum or a static method, and the
  /// private constructor keeps callers from creating instances.
  /// </summary>
  internal class cIso
    {
    /// <summary>
    /// ReplacePub returns this for names it recognises but gives no character. SReplace compares
    /// each answer with "?" and still emits it, because a non-empty answer stops the rest of the
    /// lookup chain.
    /// </summary>
    const String msUNKNOWN = "?";
    /// <summary>
    /// Values run from 0 in declaration order, so lcub is 0 and amp is 9. Replacement maps each
    /// value to the ms constant with the same name below.
    /// </summary>
    internal enum nIso
      { lcub = 0, vert, rcub, lt, gt, rarr, ne, nbsp, quot, amp }
    /// <summary>
    /// IsEntityName rejects any name longer than this. The longest table names, such as "epsilon",
    /// "omicron", "alefsym" or "middot2" at seven characters, still pass, while "&amp;abcdefgh;" is
    /// copied to the output unchanged.
    /// </summary>
    internal const int miLONGEST_NAME = 7; // maximum length of XML Entity name, without "&" and ";"
    /// <summary>
    /// These constants are the entity names that Replacement writes. ReplaceNum uses the same
    /// constants as case labels, so if one is edited, writing and reading back change together.
    /// </summary>
    private const String msISO_LCUB = "lcub";
    private const String msISO_VERT = "vert";
    private const String msISO_RCUB = "rcub";
    private const String msISO_LT = "lt";
    private const String msISO_GT = "gt";
    private const String msISO_RARR = "rarr";
    private const String msISO_NE = "ne";
    private const String msISO_NBSP = "nbsp";
    private const String msISO_QUOT = "quot";
    private const String msISO_AMP = "amp";
    private cIso ()
      {
      // enforce noninstantiability
      }
    /// <summary>
    /// Builds the entity text for an nIso value by wrapping its name in "&amp;" and ";", so nIso.lt
    /// gives "&amp;lt;". When fed back into SReplace, every one of these names is decoded by
    /// ReplaceNum except "ne", which only ReplaceMath knows and turns into "≠".
    /// </summary>
    internal static String Replacement (nIso veIso)
      {
      // re is still empty only when the default branch is reached and execution continues past it,
      // for example with a cast value such as 10. The method then returns just "&;".
      String re = "";
      switch (veIso)
        {
        case nIso.lcub:
          re = msISO_LCUB;
          break;
        case nIso.vert:
          re = msISO_VERT;
          break;
        case nIso.rcub:
          re = msISO_RCUB;
          break;
        case nIso.lt:
          re = msISO_LT;
          break;
        case nIso.gt:
          re = msISO_GT;
          break;
        case nIso.rarr:
          re = msISO_RARR;
          break;
        case nIso.ne:
          re = msISO_NE;
          break;
        case nIso.nbsp:
          re = msISO_NBSP;
          break;
        case nIso.quot:
          re = msISO_QUOT;
          break;
        case nIso.amp:
          re = msISO_AMP;
          break;
        default:
          gM.UnexpectedCase ("");
          break;
        }
      return "&" + re + ";";
      } //Replacement

    /// <summary>
    /// Decodes every recognised "&amp;name;" entity in vsText and returns the result as a new
    /// string. The flags choose the accent pre-pass, whether the EntLKG table is asked, simplified
    /// versus typographic output, and what happens to unknown names. Data types other than Sgml,
    /// Xml and EDict skip the pre-pass and go straight to the scan.
    /// </summary>
    internal static String SReplace (String vsText, Boolean vbForEnterToVoc, Vok.Core.Dictionary.cDicts.nDataType veTextDataType
      , Boolean vbSimplify, Boolean vbIncludeEntLKG
      , Boolean vbRemoveAccents = false
      , Vok.Core.Dictionary.cEDict vEDict = null, Vok.Core.Dictionary.cDict vDict = null
      )
      // vbSimplify = true:  simplified replacements are used, e.g. for "ordf", "ordm", quotes and dashes
      //              false: typographic replacements are used
    // vsText : unmodified
      {
      // The pre-pass finishes before the entity scan starts, so the scan below only ever sees the
      // text as the pre-pass left it.
      switch (veTextDataType)
        {
        case Vok.Core.Dictionary.cDicts.nDataType.Sgml:
          // For SGML, "&amp;" is collapsed first, so a double-escaped "&amp;eacute;" becomes
          // "&eacute;" and is then decoded to "é".
          vsText = gV.SReplace (vsText, "&amp;", "&", false);
          vsText = gV.SReplace (vsText, "&box;", "reg", true);
          break;
        case Vok.Core.Dictionary.cDicts.nDataType.Xml:
        case Vok.Core.Dictionary.cDicts.nDataType.EDict:
          // Accent removal applies only to XML and EDict text and only on request; it deletes
          // marks before the scan, so "&acute;" and "&grave;" never reach ReplaceEntLKG.
          if (vbRemoveAccents)
            {
            //isafrika or French Acutes  (&iacute; isn't here, Entity is vanished, only "i" is to learn, lf 110* in Vok Itallex work higher)
            vsText = gV.SReplace (vsText, "&acute;", "", false);
            vsText = gV.SReplace (vsText, "&grave;", "", false);
  
            //isotech 
            vsText = gV.SReplace (vsText, "&middot;", "", false); // Middle dot; divides hierarchic numbers (1.1, ...)
            vsText = gV.SReplace (vsText, "&yen;", "", false);
            vsText = gV.SReplace (vsText, "·", "", false);
            vsText = gV.SReplace (vsText, "ˌ", "", false);
            vsText = gV.SReplace (vsText, "̣", "", false);
            vsText = gV.SReplace (vsText, "̲", "", false);
            // types with "|" separator
            Vok.Core.Dictionary.cEDict.nType eDictType = Vok.Core.Dictionary.cEDict.Type (vEDict);
            // Only Portugues_Deutsch has a case here; for any other EDict type the "|" character
            // is left as it is.
            switch (eDictType)
              {
              case Vok.Core.Dictionary.cEDict.nType.Portugues_Deutsch: // remove delimiter for export to EDictSGML
                vsText = gV.SReplace (vsText, "|", "", false);
                break;
              }
            // bullets, lozenges and underlining in term, translation fields
            vsText = gV.SReplace (vsText, "•", "", false);
            vsText = gV.SReplace (vsText, "<u>", "", false);
            vsText = gV.SReplace (vsText, "</u>", "", false);
            vsText = gV.SReplace (vsText, "♦", "", false);
            vsText = gV.SReplace (vsText, "◊", "", false);
  
            // language dependant accents
            switch (Vok.Core.Dictionary.cDict.Type (vDict))
              {
              case Vok.Core.Dictionary.cDict.nType.TW_DEU_ITA_5:
                vsText = gV.SReplace (vsText, "*", "", false); // asteriskos for stressed vowel in italian
                break;
              case Vok.Core.Dictionary.cDict.nType.TW_DEU_SPA_5:
                vsText = gV.SReplace (vsText, "'", "", false); // apostrophe for stressed vowel in spanish
                break;
              }
            }
          break;
        }
      // sb collects the output piece by piece, and iPos marks the first character of vsText not
      // yet copied. Every branch below either moves iPos forward by at least one or leaves the
      // loop, so the scan always ends.
      StringBuilder sb = new StringBuilder ();
      int iPos = 0;
      // The loop is left only through the two break statements: once no further "&" is found, or
      // once no ";" follows the "&".
      for (;;)
        {
        // Entities are found by scanning for "&" and the next ";" after it; the name between them
        // is looked up only if it has at most miLONGEST_NAME letters or digits, so in "a & b; c"
        // the "&" is kept as plain text.
        int iPosAmp = vsText.IndexOf ('&', iPos);
        // With no "&" left, the rest of the text from iPos is copied whole. Text that never
        // contained "&" therefore comes back equal to its pre-pass form.
        if (iPosAmp < 0)
          {
          sb.Append (vsText.Substring (iPos));
          break;
          }
        int iFirst = iPosAmp + "&".Length;
        int iP1 = vsText.IndexOf (';', iFirst);
        // With an "&" but no later ";", everything from iPos on is copied as is, including this
        // "&" and any after it. For example, "x &amp y" stays unchanged.
        if (iP1 < 0)
          {
          sb.Append (vsText.Substring (iPos));
          break;
          }
        // The name spans exactly the characters between "&" and the first ";" after it. In
        // "&lt;&gt;" the first pass sees "lt" and the second sees "gt".
        String sIsoName = vsText.Substring (iFirst, (iP1-iFirst));
        // An empty name, as in "&;", passes IsEntityName because neither the length check nor the
        // loop finds anything to reject. It then goes through the whole chain and ends in the
        // unknown-name branch.
        if (!IsEntityName (sIsoName))
          {
          // Only the text up to and including this "&" is copied, and the scan restarts right
          // after it, so a later "&" inside the rejected span can still start a real entity. In "&
          // x &lt;" the first name " x &lt" is rejected; the second pass finds "lt" and the result
          // is "& x <".
          sb.Append (vsText.Substring (iPos, (iFirst-iPos)));
          iPos = iFirst;
          continue;
          }
        // The first non-empty answer wins, so a name present in several tables takes the earlier
        // meaning. For example, "equiv" is answered by ReplaceTech ("==" when simplifying, "≡"
        // otherwise) before ReplaceMath is asked, and "middot" is answered by ReplaceNum.
        String sReplacement = ReplaceLatin1 (sIsoName);
        // A "?" answer is compared here and then kept, since it is not empty. ReplaceNum returns
        // it for "quest" and "sung", and for "middot2" when vbSimplify is false.
        if (sReplacement == "?") gM.UnexpectedCase ("");
        if (sReplacement == "")
          {
          sReplacement = ReplaceLatin2 (sIsoName, vbSimplify);
          if (sReplacement == "?") gM.UnexpectedCase ("");
          }
        if (sReplacement == "")
          {
          sReplacement = ReplaceNum (sIsoName, vbSimplify);
          if (sReplacement == "?") gM.UnexpectedCase ("");
          }
        if (sReplacement == "")
          {
          sReplacement = ReplacePub (sIsoName, vbSimplify);
          if (sReplacement == "?") gM.UnexpectedCase ("");
          }
        if (sReplacement == "")
          {
          sReplacement = ReplaceTech (sIsoName, vbSimplify);
          if (sReplacement == "?") gM.UnexpectedCase ("");
          }
        if (sReplacement == "")
          {
          sReplacement = ReplaceMath (sIsoName, vbSimplify);
          if (sReplacement == "?") gM.UnexpectedCase ("");
          }
        // ReplaceEntLKG is asked only when vbIncludeEntLKG is true, and always before
        // ReplaceGreek. With the flag off, names such as "cedil" or "bogen" fall through to the
        // unknown-name branch.
        if (vbIncludeEntLKG)
          {
          if (sReplacement == "")
            {
            sReplacement = ReplaceEntLKG (sIsoName);
            if (sReplacement == "?") gM.UnexpectedCase ("");
            }
          }
        // Greek is asked last, so only names unknown to every earlier table reach it.
        if (sReplacement == "")
          {
          sReplacement = ReplaceGreek (sIsoName);
          if (sReplacement == "?") gM.UnexpectedCase ("");
          }
        // Reached when every table returned "". What happens next depends on vbForEnterToVoc: the
        // entity is either dropped or mapped by the switch below.
        if (sReplacement == "")
          {
          if (vbForEnterToVoc)
            {
            sReplacement = ""; // preferrable for showing and editing terms in vocabulary. Entries will be separated by space type (usual space).
            // Only an unknown "box" gets this step, and iPosAmp >= 1 keeps the index iPosAmp - 1
            // inside the string. Moving iPosAmp back one makes the copy below stop one character
            // earlier. With "&" at index 2 and iPos at 0, only index 0 is copied, and the
            // character at index 1 is not emitted.
            if (iPosAmp >= 1 && sIsoName == "box" && gV.StrContainsAtB (vsText, iPosAmp - 1, ' '))
              {
              iPosAmp -= 1; // to keep a single space 
              }
            }
          else
            {
            // When vbForEnterToVoc is false, unknown names are kept visible. "d" alone yields an
            // empty string, while "box" and every other name get the same marker string.
            switch (sIsoName)
              {
              case "box":
                sReplacement = "\x81";
                break;
              case "d":
                sReplacement = "";
                break;
              default:
                sReplacement = "\x81";  // flag unknown isoName, for preventing exporting to any Goldendict word list
                break;
              }
            }
          }
        // Copies the plain text between the end of the previous entity (iPos) and this "&".
        // Nothing is copied when two entities touch, as in "&lt;&gt;".
        if (iPosAmp > iPos)
          {
          sb.Append (vsText.Substring (iPos, (iPosAmp-iPos)));
          }
        sb.Append (sReplacement);
        // Scanning resumes after the ";", so a replacement that itself contains "&" (from "amp")
        // is never parsed again. Example: "&amp;lt;" becomes "&lt;", not "<".
        iPos = iP1 + 1;
        }

      // The result is built only from the copied plain text and the replacements, so its length
      // can differ from vsText in either direction.
      return sb.ToString ();
      } // SReplace

    /// <summary>
    /// Maps Latin-1 letter entity names to their accented letters, matched case-sensitively.
    /// "Eacute" gives "É", while "EACUTE" is unknown and gives "". Unlike the other tables this one
    /// is internal, so other classes in the assembly can call it directly, and it offers no
    /// vbSimplify choice.
    /// </summary>
    internal static String ReplaceLatin1 (String vsText)
      {
      switch (vsText)
        {
        case "aacute": return "á";
        case "Aacute": return "Á";
        case "acirc": return "â";
        case "Acirc": return "Â";
        case "agrave": return "à";
        case "Agrave": return "À";
        case "aring": return "å";
        case "Aring": return "Å";
        case "atilde": return "ã";
        case "Atilde": return "Ã";
        case "auml": return "ä";
        case "Auml": return "Ä";
        case "aelig": return "æ";
        case "AElig": return "Æ";
        case "ccedil": return "ç";
        case "Ccedil": return "Ç";
        case "eth": return "ð";
        case "ETH": return "Ð";
        case "eacute": return "é";
        case "Eacute": return "É";
        case "ecirc": return "ê";
        case "Ecirc": return "Ê";
        case "egrave": return "è";
        case "Egrave": return "È";
        case "euml": return "ë";
        case "Euml": return "Ë";
        case "iacute": return "í";
        case "Iacute": return "Í";
        case "icirc": return "î";
        case "Icirc": return "Î";
        case "igrave": return "ì";
        case "Igrave": return "Ì";
        case "iuml": return "ï";
        case "Iuml": return "Ï";
        case "ntilde": return "ñ";
        case "Ntilde": return "Ñ";
        case "oacute": return "ó";
        case "Oacute": return "Ó";
        case "ocirc": return "ô";
        case "Ocirc": return "Ô";
        case "ograve": return "ò";
        case "Ograve": return "Ò";
        case "oslash": return "ø";
        case "Oslash": return "Ø";
        case "otilde": return "õ";
        case "Otilde": return "Õ";
        case "ouml": return "ö";
        case "Ouml": return "Ö";
        case "szlig": return "ß";
        case "thorn": return "þ";
        case "THORN": return "Þ";
        case "uacute": return "ú";
        case "Uacute": return "Ú";
        case "ucirc": return "û";
        case "Ucirc": return "Û";
        case "ugrave": return "ù";
        case "Ugrave": return "Ù";
        case "uuml": return "ü";
        case "Uuml": return "Ü";
        case "yacute": return "ý";
        case "Yacute": return "Ý";
        case "yuml": return "ÿ";
        default: return "";
        }
      } // ReplaceLatin1


    /// <summary>
    /// Accepts a candidate name only if it has at most miLONGEST_NAME characters and each one is a
    /// letter or digit by Char.IsLetterOrDigit. For example, "&amp;x-y;" is rejected because of the
    /// "-". Letters outside ASCII also pass, so "&amp;é;" is looked up and, being in no table,
    /// treated as unknown.
    /// </summary>
    private static Boolean IsEntityName (String vsName)
      {
      // Checking the length first means long spans between a stray "&" and a distant ";" are
      // rejected without walking every character.
      if (vsName.Length > miLONGEST_NAME) return false;
      foreach (char c in vsName)
        {
        if (!Char.IsLetterOrDigit (c)) return false;
        }
      return true;
      }

    /// <summary>
    /// Maps Latin Extended letter names. The "...macr" and "...long" spellings are synonyms for the
    /// same macron letter, so "Amacr" and "Along" both give "Ā".
    /// </summary>
    private static String ReplaceLatin2 (String vsText, Boolean vbSimplify)
      {
      switch (vsText)
        {
        case "abreve": return "ă";
        case "Abreve": return "Ă";
        case "Amacr":
        case "Along": return "Ā";
        case "amacr":
        case "along": return "ā"; // good for ISO transcription of Pali long a
        case "aogon": return "ą";
        case "Aogon": return "Ą";
        case "cacute": return "ć";
        case "Cacute": return "Ć";
        case "ccaron": return "č";
        case "Ccaron": return "Č";
        case "ccirc": return "ĉ";
        case "Ccirc": return "Ĉ";
        case "cdot": return "ċ";
        case "Cdot": return "Ċ";
        case "dcaron": return "ď";
        case "Dcaron": return "Ď";
        case "dstrok": return "đ";
        case "Dstrok": return "Đ";
        case "ecaron": return "ě";
        case "Ecaron": return "Ě";
        case "edot": return "ė";
        case "Edot": return "Ė";
        case "Emacr":
        case "Elong": return "Ē";
        case "emacr":
        case "elong": return "ē";
        case "eogon": return "ę";
        case "Eogon": return "Ę";
        case "gacute": return "ǵ";
        case "gbreve": return "ğ";
        case "Gbreve": return "Ğ";
        case "Gcedil": return "Ģ";
        case "gcirc": return "ĝ";
        case "Gcirc": return "Ĝ";
        case "gdot": return "ġ";
        case "Gdot": return "Ġ";
        case "hcirc": return "ĥ";
        case "Hcirc": return "Ĥ";
        case "hstrok": return "ħ";
        case "Hstrok": return "Ħ";
        case "Idot": return "İ";
        case "Imacr":
        case "Ilong": return "Ī";
        case "imacr":
        case "ilong": return "ī";
        case "ijlig": return "ĳ";
        case "IJlig": return "Ĳ";
        case "inodot": return "ı";
        case "iogon": return "į";
        case "Iogon": return "Į";
        case "itilde": return "ĩ";
        case "Itilde": return "Ĩ";
        case "jcirc": return "ĵ";
        case "Jcirc": return "Ĵ";
        case "kcedil": return "ķ";
        case "Kcedil": return "Ķ";
        case "kgreen": return "ĸ";
        case "lacute": return "ĺ";
        case "Lacute": return "Ĺ";
        case "lcaron": return "ľ";
        case "Lcaron": return "Ľ";
        case "lcedil": return "ļ";
        case "Lcedil": return "Ļ";
        case "lmidot": return "ŀ";
        case "Lmidot": return "Ŀ";
        case "lstrok": return "ł";
        case "Lstrok": return "Ł";
        case "nacute": return "ń";
        case "Nacute": return "Ń";
        case "eng": return "ŋ";
        case "ENG": return "Ŋ";
        // This is the only entry in the table that depends on vbSimplify; it becomes a plain
        // apostrophe when simplifying.
        case "napos": return vbSimplify ? "'" : "ŉ";
        case "ncaron": return "ň";
        case "Ncaron": return "Ň";
        case "ncedil": return "ņ";
        case "Ncedil": return "Ņ";
        case "odblac": return "ő";
        case "Odblac": return "Ő";
        case "omacr":
        case "olong": return "ō";
        case "Omacr":
        case "Olong": return "Ō";
        case "oelig": return "œ";
        case "OElig": return "Œ";
        case "racute": return "ŕ";
        case "Racute": return "Ŕ";
        case "rcaron": return "ř";
        case "Rcaron": return "Ř";
        case "rcedil": return "ŗ";
        case "Rcedil": return "Ŗ";
        case "sacute": return "ś";
        case "Sacute": return "Ś";
        case "scaron": return "š";
        case "Scaron": return "Š";
        case "scedil": return "ş";
        case "Scedil": return "Ş";
        case "scirc": return "ŝ";
        case "Scirc": return "Ŝ";
        case "tcaron": return "ť";
        case "Tcaron": return "Ť";
        case "tcedil": return "ţ";
        case "Tcedil": return "Ţ";
        case "tstrok": return "ŧ";
        case "Tstrok": return "Ŧ";
        case "ubreve": return "ŭ";
        case "Ubreve": return "Ŭ";
        case "udblac": return "ű";
        case "Udblac": return "Ű";
        case "umacr":
        case "ulong": return "ū";
        case "Umacr":
        case "Ulong": return "Ū";
        case "uogon": return "ų";
        case "Uogon": return "Ų";
        case "uring": return "ů";
        case "Uring": return "Ů";
        case "utilde": return "ũ";
        case "Utilde": return "Ũ";
        case "wcirc": return "ŵ";
        case "Wcirc": return "Ŵ";
        case "ycirc": return "ŷ";
        case "Ycirc": return "Ŷ";
        case "Ymacr":
        case "Ylong": return "Ȳ";
        case "ymacr":
        case "ylong": return "ȳ";
        case "Yuml": return "Ÿ";
        case "zacute": return "ź";
        case "Zacute": return "Ź";
        case "zcaron": return "ž";
        case "Zcaron": return "Ž";
        case "zdot": return "ż";
        case "Zdot": return "Ż";
        default: return "";
        }
      } // ReplaceLatin2

    /// <summary>
    /// Maps Greek letter names, where the case of the first letter selects the capital or small
    /// form, so "Delta" gives "Δ" and "delta" gives "δ". "epsilon", "omicron" and "upsilon" sit
    /// exactly at the seven-character limit that IsEntityName allows.
    /// </summary>
    private static String ReplaceGreek (String vsText)
      {
      switch (vsText)
        {
        case "alpha": return "α";
        case "beta": return "β";
        case "gamma": return "γ";
        case "delta": return "δ";
        case "epsilon": return "ε";
        case "zeta": return "ζ";
        case "eta": return "η";
        case "theta": return "θ";
        case "iota": return "ι";
        case "kappa": return "κ";
        case "lambda": return "λ";
        case "mu": return "μ";
        case "nu": return "ν";
        case "xi": return "ξ";
        case "omicron": return "ο";
        case "pi": return "π";
        case "rho": return "ρ";
        // Both "sigmaf" and "sigmav" fall through to the same return, so they give the same
        // letter.
        case "sigmaf": // final sigma
        case "sigmav": return "ς"; // variant sigma
        case "sigma": return "σ";
        case "tau": return "τ";
        case "upsilon": return "υ";
        case "phi": return "φ";
        case "chi": return "χ";
        case "psi": return "ψ";
        case "omega": return "ω";
        case "Alpha": return "Α";
        case "Beta": return "Β";
        case "Gamma": return "Γ";
        case "Delta": return "Δ";
        case "Epsilon": return "Ε";
        case "Zeta": return "Ζ";
        case "Eta": return "Η";
        case "Theta": return "Θ";
        case "Iota": return "Ι";
        case "Kappa": return "Κ";
        case "Lambda": return "Λ";
        case "Mu": return "Μ";
        case "Nu": return "Ν";
        case "Xi": return "Ξ";
        case "Omicron": return "Ο";
        case "Pi": return "Π";
        case "Rho": return "Ρ";
        case "Sigma": return "Σ";
        case "Tau": return "Τ";
        case "Upsilon": return "Υ";
        case "Phi": return "Φ";
        case "Chi": return "Χ";
        case "Psi": return "Ψ";
        case "Omega": return "Ω";
        default: return "";
        }
      } //ReplaceGreek

    /// <summary>
    /// Maps numbers, currency, punctuation and the names that Replacement writes. vbSimplify swaps
    /// typographic quotes, guillemets and the no-break space for ASCII forms, so "laquo" gives a
    /// straight double quote instead of «.
    /// </summary>
    private static String ReplaceNum (String vsText, Boolean vbSimplify)
      {
      switch (vsText)
        {
        case "half": return "½";
        case "frac12": return "½";
        case "frac14": return "¼";
        case "frac34": return "¾";
        case "frac18": return "⅛";
        case "frac38": return "⅜";
        case "frac58": return "⅝";
        case "frac78": return "⅞";
        case "sup1": return "¹";
        case "sup2": return "²";
        case "sup3": return "³";
        case "plus": return "+";
        case "plusmn": return "±";
        case msISO_LT: return "<";
        case "equals": return "=";
        case msISO_GT: return ">";
        case "divide": return "÷";
        case "times": return "×";
        case "curren": return "¤";
        case "pound": return "£";
        case "dollar": return "$";
        case "cent": return "¢";
        case "yen": return "¥";
        case "euro": return "€";
        case "num": return "#";
        case "percnt": return "%";
        case msISO_AMP: return "&";
        case "ast": return "*";
        case "commat": return "@";
        case "lsqb": return "[";
        case "bsol": return "\\";
        case "rsqb": return "]";
        case "horbar": return "―";
        case "verbar": return "|";
        case "micro": return "µ";
        case "ohm": return "Ω";
        case "deg": return "°";
        // "ordm" and "ordf" give their ordinal indicators only when vbSimplify is false; otherwise
        // the strings shown here are returned.
        case "ordm": return vbSimplify ? "~''~" : "º";
        case "ordf": return vbSimplify ? "ô" : "ª";
        case "sect": return "§";
        case "para": return "¶";
        case "middot": return "·";
        case "middot2": return vbSimplify ? "·" : "?";
        case "larr": return "←";
        case msISO_RARR: return "→";
        case "uarr": return "↑";
        case "darr": return "↓";
        case "copy": return "©";
        case "reg": return "®";
        case "sol": return "/";
        case "trade": return "™";
        case "brvbar": return "¦";
        case "not": return "¬";
        case "sung": return "?";
        case "excl": return "!";
        case "iexcl": return "¡";
        case msISO_QUOT: return "\"";
        case "apos": return "'";
        case "lpar": return "(";
        case "rpar": return ")";
        case "comma": return ",";
        case "lowbar": return "_";
        case "hyphen": return "-";
        case "period": return ".";
        case "colon": return ":";
        case "semi": return ";";
        case "quest": return "?";
        case "iquest": return "¿";
        case "laquo": return vbSimplify ? "\"" : "«";
        case "raquo": return vbSimplify ? "\"" : "»";
        case "lsquo": return vbSimplify ? "'" : "‘";
        case "rsquo": return vbSimplify ? "'" : "’";
        case "ldquo": return vbSimplify ? "\"" : "“";
        case "rdquo": return vbSimplify ? "\"" : "”";
        // With vbSimplify the no-break space becomes an ordinary space, otherwise U+00A0. "shy" on
        // the next line always gives the soft hyphen U+00AD.
        case msISO_NBSP: return vbSimplify ? " " : "\u00A0";
        case "shy": return "\u00AD";
        case "tilde": return "˜";
        case msISO_LCUB: return "{";
        case msISO_VERT: return "|";
        case msISO_RCUB: return "}";
        default: return "";
        }
      } // ReplaceNum

    /// <summary>
    /// Maps publishing symbols: Unicode space variants, dashes, fractions, geometric shapes, card
    /// suits and ligatures. vbSimplify turns dashes, the ellipsis, the caret and the low or
    /// reversed quotes into plainer forms, so "mdash" gives "–" rather than "—" and "hellip" gives
    /// "...".
    /// </summary>
    private static String ReplacePub (String vsText, Boolean vbSimplify)
      {
      switch (vsText)
        {
        case "emsp": return "\u2003";
        case "ensp": return "\u2002";
        case "emsp13": return "\u2004";
        case "emsp14": return "\u2005";
        case "numsp": return "\u2007";
        case "puncsp": return "\u2008";
        case "thinsp": return "\u2009";
        case "hairsp": return "\u200A";
        case "mdash": return vbSimplify ? "–" : "—";
        case "ndash": return vbSimplify ? "-" : "–";
        case "dash": return vbSimplify ? "-" : "‒"; // replacement for "hyphen" not possible in ISOpub after replacement of "horbar"
        case "blank": return "\x20"; // space
        case "hellip": return vbSimplify ? "..." : "…" ;
        case "nldr": return "‥";
        case "frac13": return "⅓";
        case "frac23": return "⅔";
        case "frac15": return "⅕";
        case "frac25": return "⅖";
        case "frac35": return "⅗";
        case "frac45": return "⅘";
        case "frac16": return "⅙";
        case "frac56": return "⅚";
        case "incare": return "℅";
        // These block and marker names, like "cross", "phone", "copysr" and "sext" further down,
        // are recognised but given msUNKNOWN. They end the lookup chain with "?" instead of
        // falling through to later tables.
        case "block": return msUNKNOWN;
        case "uhblk": return msUNKNOWN;
        case "lhblk": return msUNKNOWN;
        case "blk14": return msUNKNOWN;
        case "blk12": return msUNKNOWN;
        case "blk34": return msUNKNOWN;
        case "marker": return msUNKNOWN;
        case "cir": return "∘"; // NOT 026AC; 25CB White Circle; NO ROUND SHAPE; http://www.fileformat.info/info/unicode/char/25cb/index.htm
        case "squ": return "□"; // 25a1 WHITE SQUARE; http://www.fileformat.info/info/unicode/char/25a1/index.htm
        case "rect": return "▭";
        case "utri": return "▵"; // 25B5 white up Triangle
        case "dtri": return "▿"; // 25BF; NOT 25BE : black
        case "star": return "⋆"; // 22C6 STAR OPERATOR
        case "bull": return "•"; // U+2022
        case "squf": return "■"; // U+25A0 Black square
        case "utrif": return "▴"; // U+25B4
        case "dtrif": return "▾"; // U+25BE 
        case "ltrif": return "◂"; // U+25C2
        case "rtrif": return "▸"; // U+25B8
        case "clubs": return "♣"; // U+2663
        case "diams": return "♢"; // U+2662
        case "hearts": return "♡"; // U+2661
        case "spades": return "♠"; // U+2660
        case "malt": return "✠"; // U+2720
        case "dagger": return "†"; // U+2020
        case "Dagger": return "‡"; // U+2021
        case "check": return "✓"; // U+2713
        case "cross": return msUNKNOWN; // U+2717
        case "sharp": return "♯"; // U+266F
        case "flat": return "♭"; // U+266D;	see www.mediacollege.com/downloads/font/entities/isopub.xml
        case "male": return "♂"; // U+2642
        case "female": return "♀"; // U+2640
        case "phone": return msUNKNOWN; // U+2744 http://www.fileformat.info/info/unicode/char/2744/index.htm
        case "copysr": return msUNKNOWN; // U+2117
        case "caret": return vbSimplify ? "^" : "‸"; 
        case "lsquor": return vbSimplify ? "'" : "‘";
        case "ldquor": return vbSimplify ? "\"" : "〝";
        case "fflig": return "ﬀ";
        case "filig": return "ﬁ"; 
        case "fjlig": return "\uEAED";
        case "ffilig": return "ﬃ";
        case "ffllig": return "ﬄ";
        case "fllig": return "ﬂ";
        case "mldr": return "…";
        case "rdquor": return vbSimplify ? "\"" : "〞";
        case "rsquor": return vbSimplify ? "'" : "’";
        case "vellip": return "⋮";
        case "hybull": return "⁃";
        case "loz": return "◊";
        case "lozf": return "♦";
        case "ltri": return "◃";
        case "rtri": return "▹";
        case "starf": return "★";
        case "natur": return "♮";
        case "rx": return "℞";
        case "sext": return msUNKNOWN;
        case "target": return "⊚";
        case "dlcrop": return "⌍";
        case "drcrop": return "⌌";
        case "ulcrop": return "⌏";
        case "urcrop": return "⌎";
        default: return "";
        }
      } //ReplacePub
    /// <summary>
    /// Supplies operator symbols for names that every earlier table leaves empty, such as "int"
    /// giving "∫" or "forall" giving "∀". It is the only table that knows "ne", which Replacement
    /// can write.
    /// </summary>
    private static String ReplaceMath (String vsText, Boolean vbSimplify)
      {
      switch (vsText)
        {
        case "int": return "∫";
        case "sum": return "∑";
        case "prod": return "∏";
        case "radic": return "√";
        case "minus": return "−";
        case "plusmn": return "±";
        case "infin": return "∞";
        case "asymp": return "≈";
        case "prop": return "∝";
        case "equiv": return "≡";
        case "ne": return "≠";
        case "le": return "≤";
        case "ge": return "≥";
        case "times": return "×";
        case "middot": return "·"; // dot operator
        case "divide": return "÷";
        case "part": return "∂";
        case "prime": return "′";
        case "Prime": return "″";
        case "nabla": return "∇";
        case "permil": return "‰";
        case "deg": return "°";
        case "there4": return "∴";
        case "oslash": return "ø"; // empty set
        case "isin": return "∈";
        case "cap": return "∩";
        case "cup": return "∪";
        case "sub": return "⊂";
        case "sup": return "⊃";
        case "sube": return "⊆";
        case "supe": return "⊇";
        case "not": return "¬";
        case "and": return "∧";
        case "or": return "∨";
        case "exist": return "∃";
        case "forall": return "∀";
        case "rArr": return "⇒"; // follows
        case "hArr": return "⇔"; // follows
        case "rarr": return "→";
        case "harr": return "↔";
        case "uarr": return "↑"; // up arrow; isolated position
        case "alefsym": return "ℵ";
        case "notin": return "∉";
        default: return "";
        }
      } // ReplaceMath 
    
    /// <summary>
    /// Holds a single name whose form depends on vbSimplify: "equiv" becomes "==" or "≡". Any other
    /// name gives "", so the chain moves on to ReplaceMath.
    /// </summary>
    private static String ReplaceTech (String vsText, Boolean vbSimplify)
      {
      string re = "";
      switch (vsText)
        {
        case "equiv": re = vbSimplify ? "==" : "≡"; break;
        default: break;
        }
      return re;
      } // ReplaceTech 
    /// <summary>
    /// Holds extra names that are looked up only when SReplace is called with vbIncludeEntLKG.
    /// "cedil" and "rsaquo" both give "pop", and unknown names give "" so that ReplaceGreek is
    /// asked next.
    /// </summary>
    private static String ReplaceEntLKG (String vsText)
      {
      switch (vsText)
        {
        case "tilde": return "~";
        case "cedil": return "pop";
        case "lsaquo": return "fam";
        case "rsaquo": return "pop";
        case "acute": return "‚"; 
        case "grave": return "‛"; 
        case "bogen": return "͡"; 
        default: return "";
        }
      } //ReplaceEntLKG
    } // cIso
} // Vok.Core
