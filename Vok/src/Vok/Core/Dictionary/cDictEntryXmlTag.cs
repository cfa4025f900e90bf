/*
 * Turns one dictionary entry written as inline markup into a tree of tags, then labels that tree's
 * children for building vocabulary. PreProcess rewrites a raw entry line with ordered string
 * substitutions that split punctuation, parentheses, escaped angle brackets and grammar labels
 * into runs of their own. The NewTag overrides make the parser build nodes of this class.
 * PrepareEnterToVoc, called on the entry tag, renames children by their neighbours and then fills
 * meBlock, miNum, miLang and miPhrNum in passes that each read what earlier passes wrote.
 * UnicodeTextDict and TextTagSep then read text and separators from the labelled tree, and two
 * static sorted label lists back the grammar and subject tests.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using Vok.Core;
using Vok.Core.Med;
using Style = Vok.Core.Dictionary.cDictEntryXmlStyle;

namespace Vok.Core.Dictionary {
  /// <summary>
  /// A node of a parsed dictionary entry: the base tag plus the block, segment, language and phrase
  /// numbers that PrepareEnterToVoc assigns. The typed navigation wrappers cast base results to
  /// this class.
  /// </summary>
  internal class cDictEntryXmlTag : cXmlTag {
    /// <summary>
    /// Tag names of the three numbering levels. PrepareEnterToVoc treats all three as breaks
    /// between parts, and TextTagSep gives num.1 and num.a their own separators.
    /// </summary>
    internal const string               msTAG_NUM_III      = "num.i";
    internal const string               msTAG_NUM_123      = "num.1";
    internal const string               msTAG_NUM_ABC      = "num.a";

    /// <summary>
    /// Whether the tag lies in a headword part (Wrd) or a phrase part (Phr). SetBlock sets it
    /// during PrepareEnterToVoc.
    /// </summary>
    internal gM.nBlock                  meBlock;
    /// <summary>
    /// Inside PrepareEnterToVoc a positive value marks the start of a new segment. Its final walk
    /// replaces the mark with a running segment index, so tags before the first mark end with 0.
    /// The private constructors start it at -1.
    /// </summary>
    internal int                        miNum;
    /// <summary>
    /// Phrase index set by the last walk of PrepareEnterToVoc: 0 for Wrd tags, otherwise a count
    /// that grows with each new phrase.
    /// </summary>
    internal int                        miPhrNum;
    /// <summary>
    /// Language of the tag's text, 1 or 2 once PrepareEnterToVoc has run. A value of -1 means
    /// unset, and the final walk then gives the tag the language of the tag before it.
    /// </summary>
    internal int                        miLang;
    /// <summary>
    /// Built from InitSubjArea's list of gender, part-of-speech, case and inflection labels such as
    /// "m", "Adj" and "v/t". PreProcess uses it to split italic runs, and TagContainsGrammar tests
    /// against it. Static initializers run in textual order, but both Init methods use only locals,
    /// so neither list depends on the other.
    /// </summary>
    internal static cSortedStringArray  mssaGrammar = InitSubjArea();

    /// <summary>
    /// Built from InitGrammar's list of abbreviations such as "MED", "JUR" and "ZOOL".
    /// TagContainsSubjArea tests each comma-separated part of an italic run against it.
    /// </summary>
    internal static cSortedStringArray  mssaSubjArea = InitGrammar();

    /// <summary>
    /// Returns the abbreviation list stored in mssaSubjArea. Several entries repeat across its
    /// rows, for example "ASTR" and "AGR", and they are passed on unchanged with the same flags as
    /// the other list.
    /// </summary>
    static private cSortedStringArray InitGrammar() {
      string[]                        v;

      v = new string[] {
      "ANTIKE", "ASTR", "BIBEL", "BUCHDRUCK", "COMPUTER",
      "FOTO", "FUNKVERKEHR", "IT", "KERNPHYSIK", "KUNST",
      "KYBERNETIK", "LANDW", "LITERATUR", "MALEREI", "MATHE",
      "MOT", "PED", "POST", "PRESSE", "RUNDFUNK",
      "SCHIFF", "THEAT", "THEATER", "UNI", "WIRTSCH",
      "ADMIN", "ARCHIT", "ARTE", "BAU", "D",
      "DICHTUNG", "ELEC", "ESSEN", "FINANZ", "FUSSB",
      "GARTEN", "HAND", "HANDEL", "HERALD", "INDUSTRIE",
      "ING", "KARTEN", "KIRCHE", "KOCH", "LANDV",
      "NATURW", "NUKL", "SCHACH", "SEEF", "SKI",
      "SOZIALW", "TELEK", "THEOL", "US", "ZAHN",
      "ZOO", "AGR", "ANAT", "ARCH", "ARCHÄOL",
      "ASTR", "ASTROL", "AUT", "BAHN", "BERGB",
      "BIOL", "BOT", "BRD", "CHEM", "DENT",
      "ELEK", "EU", "FIN", "FISCH", "FLUG",
      "FOT", "GASTR", "GB", "GEOG", "GEOL",
      "GNT", "GRAM", "HER", "HIST", "INFORM",
      "JAGD", "JUR", "KIRCHL", "LING", "LIT",
      "MAL", "MATH", "MECH", "MED", "MET",
      "METAL", "MIL", "MINER", "MUS", "MYTH",
      "NAUT", "ÖKO", "ÖKON", "OPT", "ORN",
      "P.P.", "PÄD", "PARL", "PHARM", "PHIL",
      "PHON", "PHYS", "PHYSIOL", "POL", "PSYCH",
      "R.C.", "RAD", "RAUMF", "REL", "RHET",
      "SKULP", "SOZIOL", "SPORT", "TECH", "TEL",
      "THEA", "TM", "TV", "TYP", "UNIV",
      "USA", "V.", "VERK", "VET", "ZOOL",
      "ADM", "AGR", "ANAT", "ARCH", "ASTR",
      "AUTO", "AVIAT", "BIBL", "BIOL", "BOT",
      "CATH", "CH", "CH DE FER", "CHIM", "CIN",
      "COMM", "CONSTR", "COUT", "CUIS", "DIPL",
      "ÉCOL", "ÉCON", "ÉGL", "ÉLECT", "ÉLECTRON",
      "FIN", "FORTIF", "GÉOGR", "GÉOL", "GR",
      "HIST", "INFORM", "JARD", "JUR", "LING",
      "MAR", "MATH", "MÉD", "MÉTALL", "MÉTÉO",
      "MIL", "MINÉR", "MUS", "MYTH", "NUCL",
      "OPT", "PÉD", "PEINT", "PHARM", "PHILOS",
      "PHON", "PHOT", "PHYS", "PHYSIOL", "POL",
      "PROT", "PSYCH", "RAD", "REL", "RHÉT",
      "SCULP", "TECH", "TÉL", "TÉLÉCOMM", "TEXT",
      "THÉ", "TV", "TYPO", "VÉT", "VIT",
      "ZO", "ABBIGL.", "ACUST.", "AER.", "AGR.",
      "ALCH.", "ALIM.", "ALLEV.", "ALP.", "AMM.",
      "ANAT.", "ANT.", "ANTROP.", "ARALD.", "ARCH.",
      "ARCHEOL.", "ARM.", "ARRED.", "ART.", "ARTIG.",
      "ASTR.", "ASTROL.", "AUSTR.", "AUT.", "BANC.",
      "BIBL.", "BIBLIOT.", "BIOL.", "BOT.", "BUROCR.",
      "CART.", "CH", "CHIM.", "CHIR.", "CINEM.",
      "COLLOQ.", "COMM.", "COREOGR.", "COSMET.", "DIPL.",
      "DIR.", "ECCL.", "ECON.", "EDIL.", "EDIT.",
      "EL.", "ELETTRON.", "ENOL.", "ENTOM.", "EQUIT.",
      "ESTENS.", "ETNOL.", "EUFEM.", "EX-RDT", "FAL.",
      "FAM.", "FARM.", "FERR.", "FIG.", "FILOL.",
      "FILOS.", "FIS.", "FISIOL.", "FON.", "FOT.",
      "GASTR.", "GEOGR.", "GEOL.", "GEOM.", "GERG.",
      "GINN.", "GIOC.", "GIORN.", "GRAMM.", "IDR.",
      "IND.", "INFANT.", "INFORM.", "ING.", "INTRAD.",
      "IRON.", "ITTIOL.", "LETT.", "LING.", "LIT.",
      "MAR.", "MAT.", "MECC.", "MED.", "METALL.",
      "METEOR.", "METR.", "METROL.", "MIL.", "MIN.",
      "MINER.", "MITOL.", "MOT.", "MUS.", "NUCL.",
      "NUMISM.", "ORNIT.", "OROL.", "OTT.", "PALEOGR.",
      "PALEONT.", "PED.", "PESC.", "PITT.", "POL.",
      "PROV.", "PSIC.", "RAD.", "RAR.", "REGION.",
      "RELIG.", "RET.", "RFT", "SART.", "SCHERZ.",
      "SCOL.", "SCULT.", "SOCIOL.", "SPORT", "SPREG.",
      "STATIST.", "STOR.", "STRAD.", "SVIZZ.", "TEATR.",
      "TECN.", "TEL.", "TELEV.", "TEOL.", "TESS.",
      "TIP.", "TOPOGR.", "UNIV.", "VENAT.", "VETER.",
      "VEZZ.", "VOLG.", "ZOOL.", "ADM", "AGR",
      "ANAT", "ARCHÄOL", "ARCHI", "ARQUEO", "ARQUIT",
      "ASTROL", "ASTRON", "AUTO", "AVIA", "BAHN",
      "BANCA", "BANK", "BAUW", "BERGB", "BIOL",
      "BÖRSE", "BOT", "CAT", "CAZA", "CHEM",
      "CHIR", "CINE", "CR", "COM", "CONSTR",
      "CORREOS", "DEP", "ECOL", "ECON", "ELECTR",
      "ELEKTR", "EQUIT", "ESCUL", "ETNOL", "FARM",
      "FERR", "FIL", "FILM", "FÍS", "FISIOL",
      "FLUG", "FON", "FONO", "FORST", "FOT",
      "GAST", "GEOGR", "GEOL", "GEOM", "GRAM",
      "HIST", "INFORM", "JAGD", "JUR", "KATH",
      "LING", "LIT", "LÓG", "MAL", "MAR",
      "MAT", "MATH", "MEC", "MED", "MED POP",
      "METALL", "METEO", "MIL", "MIN", "MINER",
      "MIT", "MODE", "MUS", "MÚS", "MYTH",
      "NUCL", "ODONT", "ÖKOL", "OPT", "ÓPT",
      "ORN", "PHARM", "PHIL", "PHON", "PHYS",
      "PHYSIOL", "PINT", "POL", "POSTW", "PREHIST",
      "PROT", "PSIC", "PSYCH", "QUÍM", "RADIO",
      "REL", "RET", "RFA", "RHET", "SCHULE",
      "SID", "SILV", "SKULP", "SOC", "SOZ",
      "SPORT", "STIERK", "TAUR", "TEA", "TEC",
      "TECH", "TEL", "TEX", "THEA", "TIPO",
      "TONTECH", "TRANSP", "TYPO", "UNIV", "URB",
      "VERKEHR", "VERS", "VERW", "VET", "ZAHNMED",
      "ZO", "arch.", "astr.", "chr.", "dcht.",
      "geom.", "jur.", "math.", "med.", "meton.",
      "mil.", "mus.", "myth.", "naut.", "pol.",
      "publ.", "relig.", "rhet.", "Apul.", "AT",
      "C.", "Ca.", "Ci.", "Com.", "Cu.",
      "Eutr.", "Ge.", "Ho.", "Ju.", "Li.",
      "Lu.", "Ma.", "Ne.", "NT", "Ov.",
      "Pe.", "Pers.", "Ph.", "Plaut.", "Pli.",
      "Prud.", "Qu.", "Sa.", "Se.", "Suet.",
      "Ta.", "Te.", "Tert.", "Ti.", "Ve.",
      "Vi.", "belg.", "dt.", "etrusk.", "gall.",
      "germ.", "griech.", "hebr.", "iber.", "kelt.",
      "orient.", "patriz.", "pers.", "pleb.", "röm."
      };
      return new cSortedStringArray(true, v, true);
    }
    /// <summary>
    /// Returns the label list stored in mssaGrammar. It holds gender markers, verb and adjective
    /// labels, case labels and noun inflection endings such as "-(e)s, -e". Entries such as "m" and
    /// "n" occur more than once.
    /// </summary>
    static private cSortedStringArray InitSubjArea() {
      string[]                        v;

      v = new string[] {
      "m", "f", "n", "mf", "m, f", "f, m",
      "m(f)", "f(m)", "m oder n", "oder n", "m, n",
      "n, m", "m (Gen)", "f (Gen)", "m.", "f.",
      "n.", "f, n", "m, f, n", "s", "v/i",
      "vi", "v/t", "vt", "vti", "vtr",
      "vr", "v/i, v/t", "v/t, v/i", "v/t und v/i", "v/t et v/i",
      "v/t & v/i", "v/i und v/t", "v/i et v/t", "v/i & v/t", "vi +Obj",
      "vt trennb", "v/t (unreg)", "v/i (unreg)", "unreg", "v/hilf",
      "v/unpers", "refl", "v/refl", "v/hilf (unreg)", "(unreg)",
      "v/t und v/refl", "v/i und v/refl", "v/i und v/unpers", "v/t, v/i und v/unpers", "v/t, v/i und v/refl",
      "Adj", "Adj (+er)", "Adv", "Adj, Adv", "Adj präd",
      "Adj präd, Adv", "Adj attr", "Präp", "Interj", "Inf",
      "Imp", "Int", "Ger", "(Ger)", "Konj",
      "Adj und Adv", "Adv und Adj", "Eigenn Pl", "Eigenn", "Adj präd und Adv",
      "Adv und Konj", "Adv fragend", "Adv relativisch", "Adv fragend und relativisch", "substantivisch",
      "adjektivisch", "Pron", "pron", "Pron und Adj", "Pron und Inf",
      "Pron und s", "Possessivpron", "Relativpron", "Interrogativpron", "Reflexivpron",
      "Personalpron", "Indefinitpron", "Abk", "Abk von", "Abk =",
      "abbr von", "abbr of", "contr von", "contr of", "Komp",
      "Koll", "präd", "s Sg", "s Pl", "s, Pl",
      "s, kein Pl", "Pl", "Pl.", "kein Pl", "kein Pl.",
      "Sg", "Sg.", "meist Sg.", "nur Sg.", "m Pl",
      "m, Pl", "f Pl", "f, Pl", "n Pl", "n, Pl",
      "s Koll", "n und Pl", "Sg konstr", "s Pl (meist Sg konstruiert)", "s Pl (oft Sg konstruiert)",
      "s Pl (a. Sg konstruiert)", "Pl (meist Sg konstruiert)", "(meist Sg konstruiert)", "Pl (a. Sg konstruiert)", "Pl (oft Sg konstruiert)",
      "mit Sg konstruiert", "(meist mit Sg konstruiert)", "f kein Pl", "n kein Pl", "kein Pl",
      "Nom", "Gen", "Dat", "Akk", "Nom.",
      "Gen.", "Dat.", "Akk.", "(Nom)", "(Gen)",
      "(Dat)", "(Akk)", "(Nom.)", "(Gen.)", "(Dat.)",
      "(Akk.)", "+Gen", "+Dat", "+Akk", "(+Nom)",
      "(+Gen)", "(+Dat)", "(+Akk)", "Akk, Dat", "(Akk, Dat)",
      "Dat, Akk", "(Dat, Akk)", "Präp", "in Zssgn", "meist in Zssgn",
      "oft in Zssgn", "(a. fig)", "(fig)", "(fig umg)", "(sl)",
      "(umg)", "(ugs)", "a.", "Am", "auch",
      "bes", "Br", "eng. S.", "euph", "fig",
      "hist", "hum", "humor", "iron", "irisch",
      "ironisch", "oder", "pej", "poet", "südd",
      "südd.", "schott.", "österr", "österr.", "schweiz.",
      "sl", "ugs", "und", "unpers", "veralt",
      "vulg", "weit. S.", "(Aus)", "(dated)", "(dial)",
      "(dial inf)", "(esp US)", "(form)", "(geh)", "(hum, inf)",
      "(hum, pej)", "(inf)", "(lit, fig)", "(old)", "(rare)",
      "(Sw)", "(US)", "+gen", "+dat", "adj",
      "adv", "attr", "decl as", "in cpds", "interj",
      "inv", "konj", "n", "no pl", "num",
      "or", "pl", "präp", "pred", "prep",
      "ptp", "sing", "usu pl", "f -", "f -, -en",
      "f -, -n", "f -, -nen", "f -, -s", "f -, -se", "m -, -se", "m", "m -en, -en", "m -es, -e", "m -(es), -e",
      "m -(e)s, -e", "m -(e)s, ÷e", "m -(e)s, ÷e or (hum, inf) ÷er", "m -(e)s, -s", "m -(e)s, -s or -e",
      "m -n, -n", "m -s, -", "m -s, ÷", "m -s, ÷e", "m -s, -e",
      "m -s, -s", "m (S Ger)", "nt", "nt -", "nt - -s",
      "nt -s", "nt -(s)", "nt -s, -", "nt -s, -e", "nt -s, ÷er",
      "nt -s, -s", "nt -(s), -(s)", "nt", "-s", "vi sep irreg",
      "vt", "-(e)n", "-(e)s", "-(e)s oder -en", "-(e)s oder -en, -e(n)",
      "-(e)s, -e", "-(e)s, -s", "-, -", "-, -en", "-, kein Pl.",
      "-, -n", "-, -nen", "-, -s", "-, -se", "-en, -en",
      "-es, -e", "-(es), -e", "-n, -n", "-s", "-s, -",
      "-s, - oder fam. -s", "-s, -e", "-s, -en", "-s, -er", "-s, -ien",
      "-s, kein Pl.", "-s, -s", "-(s), -(s)", "(-)", "(-,-)",
      "(-,-en)", "(-,-n)", "(-,-nen)", "(-,-s)", "(-,-se)",
      "(-en,-en)", "(-es,-e)", "(-[e]s, -e)", "(-n,-n)", "(-s)",
      "(-[s])", "(-s,-)", "(-s, e)", "(-s,-e)", "(-s,-en)",
      "(-s,-er)", "(-s,-ien)", "(-s,-s)", "(-ses,-se)", "(trennb., -ge-)",
      "(trennb., hat)", "(trennb., ist)", "(trennb., hat -ge-)", "(trennb., ist -ge-)",
      "(unreg., trennb., -ge-)", "(unreg., trennb., hat)", "(unreg., trennb., ist)", "(unreg., trennb., hat -ge-)", "(unreg., trennb., ist -ge-)",
      "(unreg., trennb., hat -ge)", "a.", "abbr.", "abgek.", "Abk.",
      "acc.", "adj.", "Adj.", "adv.", "Adv.",
      "Akk.", "allg.", "altm.", "Am.", "amer.",
      "Amtsspr.", "antiq.", "Arab.", "art.", "Art.",
      "attr.", "Austral.", "b.s.", "Bergsteigen", "best.",
      "bibl.", "Brit.", "brit.", "bzw.", "cj.",
      "coll.", "comp.", "contp.", "Dat.", "dat.",
      "dem.", "Dem.", "dem.pron.", "dial.", "Dial.",
      "Dim.", "engS.", "etc.", "euph.", "euphem.",
      "ev.", "f", "fachspr.", "fam.", "fig.",
      "förm.", "Fr.", "frz.", "geh.", "Gen.",
      "gen.", "ger.", "Ger.", "gespr.", "Ggs.",
      "Hilfsv.", "hum.", "humor.", "Id.", "Imperf.",
      "impers.", "in Zssgn", "ind.", "indekl.", "inf.",
      "Inf.", "Interj.", "Interr.", "interrog.", "intr.",
      "Ir.", "iro.", "irr.", "ital.", "Jugendspr.",
      "kath.", "Kinderspr.", "Koll.", "Komp.", "Konj.",
      "konkr.", "konstr.", "Kurzf.", "Landvermessung", "Lat.",
      "m", "Modalv.", "n", "neg.", "neg. rel. pron.",
      "neg.!", "nom.", "Nom.", "nordd.", "npr.",
      "o.s.", "Obj.", "obs.", "ostd.", "österr.",
      "Österr.", "östr.", "p.p.", "p.pr.", "Part.",
      "pass.", "pej.", "Perf.", "pers.", "pers. pron.",
      "pl.", "Pl.", "poet.", "Poss.", "poss. pron.",
      "Poss. Pron.", "Postwesen", "präd.", "Präp.", "Präs.",
      "pred.", "pres.", "pres. p.", "pret.", "pron.",
      "Pron.", "pron. (interrog.)", "pron. (relativ)", "pron. interrog.", "pron. rel.",
      "prp.", "Redew.", "refl.", "refl. pron.", "reg.",
      "reg.adv.", "Rel.", "rel. pron.", "Russ.", "s.",
      "s.o.", "s.th.", "schw.", "schweiz.", "Scot.",
      "sg.", "Sg.", "Sl.", "Sprichw.", "subj.",
      "subst.", "Subst.", "südd.", "sup.", "Sup.",
      "trennb.", "unbest.", "undekl.", "unpers.", "unreg.",
      "untr.", "v/aux.", "v/i", "v/i.", "v/i. (ist)",
      "v/refl", "v/refl.", "v/t", "v/t.", "v/t. (hat)",
      "v/t., v/i. und v/refl.", "vgl.", "vt/i", "vt/i.", "vulg.",
      "weitS.", "wörtl.", "z. B.", "Zahlw.", "®",
      "abr", "abs", "abus", "acc", "adj",
      "adj/dém", "adj/ind", "adj/int", "adj/poss", "adjt",
      "adv", "advt", "arg", "coll", "comp",
      "conj", "dat", "déf", "Dep.", "enf",
      "etc", "f", "f/pl", "fam", "fig",
      "frz", "gén", "ind", "inf", "int",
      "inv", "iron", "j", "litt", "loc",
      "loc/adj", "loc/adv", "loc/conj", "loc/prép", "m",
      "m/pl", "n", "n/pl", "n/pr", "→ n/pr",
      "nordd", "num/c", "num/o", "obj/dir", "obj/indir",
      "od", "österr", "p/fort", "p/p", "p/pr",
      "par ext", "partic", "péj", "pl", "plais",
      "poét", "pop", "pr", "pr/dém", "pr/ind",
      "pr/int", "pr/pers", "pr/poss", "pr/rel", "pr dem",
      "pr indef", "pr int", "pr pers", "pr pos", "pr rel",
      "prép", "prov", "qc", "qn", "sc",
      "schweiz", "sg", "st/s", "subj", "subst",
      "südd", "sup", "t/t", "v/aux", "v/i",
      "v/imp", "v/pr", "v/t", "v/t/indir", "vulg",
      "a", "®", "acc", "accorc", "agg",
      "agg inv", "artc", "artc det", "artc indet", "aus.",
      "avv", "avv pron", "compar", "condiz", "cong",
      "congiunt", "congiunt pass", "dat", "dimostr", "enfat",
      "etw.", "f", "f/m", "fut", "gen",
      "ger", "imper", "imperf", "impers", "indef",
      "inf", "interiez", "interrog", "inv.", "jd",
      "jdm", "jdn", "jds", "m", "m/f",
      "n", "nom", "p/pass", "p/pres", "part.at.",
      "pass rem", "pers", "pl", "poss", "prep",
      "pres", "pret", "pron", "pron dimostr", "qcn.",
      "qcs.", "rafforz", "rel", "rif", "s",
      "sg", "spec", "u.", "v/i", "v/m",
      "v/pr", "v/r", "v/t", "(A)", "(D)",
      "(G)", "ac", "adv", "al.d.N", "al.d.S",
      "allg", "antig", "art", "bes", "cj",
      "col", "comp", "concr", "corresp. a", "cult",
      "dat", "desp", "dim", "drog", "espec",
      "etc", "etw", "euf", "f", "fam",
      "fig", "f/pl", "frec", "Gaunerspr", "geh",
      "gen", "gener", "ger", "Ggs", "hum",
      "i. e. S", "imp", "impers", "impf", "incorr",
      "ind", "indef", "inf", "int", "interr",
      "inv", "iron", "irón", "irr", "i. w. S",
      "jerga h", "jerga mil", "Jugendspr", "Kinderspr", "koll",
      "leng. inf", "leng. juv", "lit", "loc", "m",
      "m,f", "m,n", "m/pl", "mst", "n",
      "neg!", "nom", "n/pl", "n/pr", "num",
      "o", "od", "onom", "part", "p. ej",
      "p. ext", "pl", "poet", "poét", "pop",
      "p/p", "p/prs", "pr/dem", "pr/indef", "pr/int",
      "pr/pers", "pr/pos", "pr/ref", "pref", "pret",
      "pron", "prov", "prp", "prs", "reg",
      "resp", "subj", "sup", "sust", "tb",
      "t/t", "tv", "u", "v.", "v/aux",
      "v/i", "v/imp", "v/modal", "v/r", "v/t",
      "vulg", "y", "z. B.", "Zssgn", "austr",
      "helv", "nordd", "österr", "schweiz", "südd",
      "Am.", "Am. Cent", "Am. Mer", "Am. reg", "Am. trop",
      "Arg", "Bol", "BRD", "C. Rica", "Chile",
      "Col", "Cuba", "Ec", "Esp", "Guat",
      "Guay", "Hond", "Mex", "Méx", "Nic",
      "Pan", "Par", "Perú", "Peru", "P. Rico",
      "Rpl", "S. Dgo", "Salv", "Span", "Ur",
      "Ven", "Am Centr", "Am Mer", "Am reg", "Am süd",
      "Am zentr", "andal", "Austr", "Brit", "Nordd",
      "RPl", "schott", "Schweiz", "Sp", "span",
      "Südd", "Suiza", "(förml)", "mpl", "adj/adv",
      "adv/adj", "N", "nw.", "nö.", "O",
      "ö.", "S", "sö.", "sw.", "W",
      "w.", "abgek", "Abl.", "abl. abs.", "abs.",
      "Abstr.", "abstr.", "AcI.", "adj.", "adv.",
      "advers.", "akt.", "altl.", "Appos.", "Bed.",
      "bsd.", "ca.", "cm", "d. h.", "Dat.",
      "Defekt.", "Demin.", "Dempr.", "Denom.", "Desid.",
      "Determpr.", "dir.", "distr.", "dopp.", "erg.",
      "evtl.", "fdl.", "fin.", "Fins.", "frdl.",
      "Frequ.", "Frgs.", "Fut.", "fut.", "Fut. ex.",
      "Fw.", "g", "geb.", "Gen.", "Gen. obi.",
      "Gen. subi.", "gest.", "gramm.", "h.", "Hdschr.",
      "Imp.", "Impf.", "Ind.", "indef.", "indir.",
      "indir. Frgs.", "Indpr.", "inf.", "Inkoh.", "Inschr.",
      "Intens.", "Interrogpr.", "iron.", "Iterat.", "jd.",
      "jdm.", "jdn.", "jds.", "Jh.", "kaus.",
      "kg", "Kjtn.", "Kjtv.", "KL", "klass.",
      "km", "konsek.", "Konseks.", "konz.", "Konzs.",
      "l", "lat.", "Ldsch.", "lit.", "log.",
      "Lw.", "MA", "mdl.", "metr.", "mlat.",
      "mod.", "n", "n. Chr.", "Nbs.", "NcI.",
      "Neg.", "neg.", "nkl.", "nlat.", "Num.", "Num. adv.",
      "Num. card.", "Num. distr.", "Num. ord.", "od.", "örtl.",
      "P.", "p.", "P.P.P.", "Part. Perf.", "Part. Präs.",
      "pejor.", "persön.", "Philos.", "philos.", "Plqpf.",
      "Pos.", "pos.", "Posspr.", "Präd.", "Präf.",
      "Prop.", "qual.", "quant.", "räuml.", "Reflpr.",
      "rel.", "Rels.", "scherzh.", "schriftl.", "sog.",
      "spätl.", "Subj.", "subst.", "Supl.", "Synon.",
      "synon.", "trans.", "übh.", "unkl.", "unpersön.",
      "urspr.", "v. Chr.", "Vf.", "vkl.", "Vok.",
      "z. Zt.", "zeitl.", "zw.", "a/c", "abk",
      "acus", "advl", "akk", "Akk Obj", "alg",
      "Art", "av", "best", "bzw", "Dat Obj",
      "dem", "dem Pr", "dem pr", "demonstr", "Demonstrativpron",
      "dial", "emph", "es", "fachspr", "Fachw",
      "form", "förml", "fpl", "fsg", "h",
      "(h)", "(h, sn)", "Imperf", "Ind", "indef Pr",
      "insep", "int Pr", "Kindspr", "komp", "Kompos",
      "konjkt", "kop", "leng inf", "leng juv", "liter",
      "m/n", "msg", "n/f", "n/m", "npl",
      "nsg", "Num", "Obj", "p. ej.", "Part",
      "Part Perf", "Part Präs", "pers Pr", "poss Pr", "poss pr",
      "pp", "PPerf", "pperf", "Präf", "präf",
      "Präs", "Prät", "prät", "Rel", "rel Pr",
      "rel pr", "sb", "selten", "sep", "Sl",
      "sn", "(sn)", "Sprichw", "sth", "Subj",
      "Subst", "Suffix", "Sup", "trennb", "umg",
      "unbest", "unbest Artikel", "untr", "unv", "v",
      "v/mod", "Vb", "vtir", "wörtl"
      };
      return new cSortedStringArray(true, v, true);
    }
    static private void InitializeISA() {
    }

    /// <summary>
    /// Builds the tag from entry text. The base constructor gets nType.Dict and no source path.
    /// </summary>
    internal cDictEntryXmlTag(string vsText, cEDict vEDict, cDict vDict)
    : base(vsText, cXmlTag.nType.Dict, null, vEDict, vDict) {
    }
    /// <summary>
    /// Same as the constructor above, but takes a source path and an error log instead of the text.
    /// </summary>
    internal cDictEntryXmlTag(string vsSourcePth, cXmlErrorLog vErrorLog, cEDict vEDict, cDict vDict)
    : base(cXmlTag.nType.Dict, vsSourcePth, vErrorLog, vEDict, vDict) {
    }
    /// <summary>
    /// Rewrites one raw entry line and returns it. The steps run in a fixed order because later
    /// patterns match the output of earlier ones. First come empty and space-only normal runs, then
    /// punctuation moved into sep tags and grammar-label splits in italic runs. Lone parentheses
    /// and escaped angle brackets are then put into runs of their own. The rules for the Latin and
    /// German-French dictionary types come last.
    /// </summary>
    protected override string PreProcess(string vsLine, cXmlErrorLog vErrorLog, cEDict vEDict = null, cDict vDict = null) {
      int                             i, j, k, n;
      string                          s, s2, s3, s4;
      string                          sTagB, sTagE;
      int                             iTag;

      if (gV.Confirm(false)) {
        InitializeISA();
      }
      // Empty normal runs go first so that none of the patterns below ever sees one.
      vsLine = gV.SReplace(vsLine, "<normal></normal>", "", true);
      // A trailing space before the entry close is dropped. This must run before the general space
      // rule two lines down, which would otherwise turn that space into a sep.space.
      vsLine = gV.SReplace(vsLine, "<normal> </normal></entry>", "</entry>", true);
      // A space run followed by a comma run becomes a single sep ", ". This too has to precede the
      // general space rule.
      vsLine = gV.SReplace(vsLine, "<normal> </normal><normal>, </normal>", "<sep>, </sep>", true);
      vsLine = gV.SReplace(vsLine, "<normal> </normal>", "<sep.space> </sep.space>", true);
      vsLine = gV.SReplace(vsLine, "<normal>  </normal>", "<sep.space> </sep.space>", true);
      // Works on the output of the space rule: a comma at the end of a lemma moves out into a sep,
      // so "<lemma>Haus,</lemma><sep.space> </sep.space>" becomes "<lemma>Haus</lemma><sep>,
      // </sep>".
      vsLine = gV.SReplace(vsLine, ",</lemma><sep.space> </sep.space>", "</lemma><sep>, </sep>", true);
      // Closing parentheses are split from the text or punctuation after them, so "<normal>) foo"
      // becomes "<normal>)</normal><normal> foo". A ")" followed by a colon ends up as a
      // sep.colon.
      vsLine = gV.SReplace(vsLine, "<normal>) ", "<normal>)</normal><normal> ", true);
      vsLine = gV.SReplace(vsLine, "<normal>),</normal>", "<normal>)</normal><normal>,</normal>", true);
      vsLine = gV.SReplace(vsLine, "], </normal>", "]</normal><normal>, </normal>", true);
      vsLine = gV.SReplace(vsLine, "<normal>);</normal>", "<normal>)</normal><normal>;</normal>", true);
      vsLine = gV.SReplace(vsLine, "<normal>):</normal>", "<normal>)</normal><sep.colon>:</sep.colon>", true);
      vsLine = gV.SReplace(vsLine, "<normal>)</normal><normal>:</normal>", "<normal>)</normal><sep.colon>:</sep.colon>", true);
      // Inserts an explicit space separator between the abr label after the lemma and the variant
      // that follows it.
      vsLine = gV.SReplace(vsLine, "</lemma><italic> abr</italic><lem.var> ", "</lemma><italic> abr</italic><sep> </sep><lem.var>", true);

      // Four passes, one for each tag that may follow a semicolon at the end of a normal run. Each
      // pass moves that semicolon into a sep, so "<normal>foo;</normal><italic>" becomes
      // "<normal>foo</normal><sep>;</sep><italic>".
      for (iTag = 1; iTag <= 4; iTag++) {
        sTagB = "";
        sTagE = "";
        switch (iTag) {
        case 1:
          sTagB = ";</normal><italic>";
          sTagE = "</normal><sep>;</sep><italic>";
          break;
        case 2:
          sTagB = ";</normal><example>";
          sTagE = "</normal><sep>;</sep><example>";
          break;
        case 3:
          sTagB = ";</normal><num.1>";
          sTagE = "</normal><sep>;</sep><num.1>";
          break;
        case 4:
          sTagB = ";</normal><lem.var>";
          sTagE = "</normal><sep>;</sep><lem.var>";
          break;
        // Not reached, as iTag runs only from 1 to 4.
        default:
          gM.UnexpectedCase("");
          break;
        }
        i = 0;
        do {
          // A semicolon that ends an escaped character (such as &lt;) is not a separator and is
          // stepped over.
          i = vsLine.IndexOf(sTagB, i, System.StringComparison.Ordinal);
          if (i < 0) {
            break;
          }
          if (gV.SemicolonIsEndOfIsoChar(vsLine, i)) {
            i += sTagB.Length;
            continue;
          }
          // After the splice, i moves past the inserted text so the new "</normal>" is not scanned
          // again. The loop ends when no match remains or i reaches the end of the line.
          vsLine = vsLine.Substring(0, i) + sTagE + vsLine.Substring(i + sTagB.Length);
          i += sTagE.Length;
        } while (i < vsLine.Length);
      }
      // Commas get the same treatment without the escape test, since an escaped character such as
      // &lt; ends with a semicolon and never with a comma.
      vsLine = gV.SReplace(vsLine, ",</normal><italic>", "</normal><sep>,</sep><italic>", true);
      vsLine = gV.SReplace(vsLine, ",</normal><example>", "</normal><sep>,</sep><example>", true);
      vsLine = gV.SReplace(vsLine, ",</normal><num.1>", "</normal><sep>,</sep><num.1>", true);
      vsLine = gV.SReplace(vsLine, ",</normal><lem.var>", "</normal><sep>,</sep><lem.var>", true);

      // Splits italic runs that start with a grammar label but carry more text. k is the prefix
      // length mssaGrammar.MaxMatchPrefixLen reports for the run's text. When 0 < k < length,
      // "</italic><italic>" is inserted after it, so "<italic>Adj foo</italic>" with k = 3 becomes
      // "<italic>Adj</italic><italic> foo</italic>". The next search finds the inserted "<italic>"
      // and tests the remainder the same way.
      i = 0;
      for (; ; ) {
        i = vsLine.IndexOf("<italic>", i + 1, System.StringComparison.Ordinal);
        if (i < 0) {
          break;
        }
        i += "<italic>".Length;
        j = vsLine.IndexOf("</italic>", i, System.StringComparison.Ordinal);
        // An opening tag without a closing tag is reported and ends the scan, leaving the rest of
        // the line as it is.
        if (j < 0) {
          gM.UnexpectedCase("");
          break;
        }
        k = mssaGrammar.MaxMatchPrefixLen(vsLine.Substring(i, j - i), true, true, true, true, null, null);
        if (k > 0) {
          if (k < j - i) {
            vsLine = vsLine.Insert(i + k, "</italic><italic>");
          }
        }
      }

      // A colon after an italic label becomes a sep.colon. The pattern with the trailing space
      // goes first, so that space lands in the sep.colon rather than in the normal run.
      vsLine = gV.SReplace(vsLine, "</italic><normal>: ", "</italic><sep.colon>: </sep.colon><normal>", true);
      vsLine = gV.SReplace(vsLine, "</italic><normal>:", "</italic><sep.colon>:</sep.colon><normal>", true);
      // A colon before an example group moves out of the normal run. The example.gp wrappers
      // themselves are removed a few lines below.
      vsLine = gV.SReplace(vsLine, ":</normal><example.gp>", "</normal><sep.colon>:</sep.colon><example.gp>", true);
      // A trailing " \x95 " marker inside a normal run and a run holding only the arrow both
      // become a sep "; ".
      vsLine = gV.SReplace(vsLine, " \x95 </normal>", "</normal><sep>; </sep>", true);
      vsLine = gV.SReplace(vsLine, "<normal>⇒ </normal>", "<sep>; </sep>", true);
      // Moves " Abk von" at the end of an italic run into an italic tag of its own. If the run
      // held nothing else, the empty-italic removal on the next line cleans up.
      vsLine = gV.SReplace(vsLine, " Abk von</italic>", "</italic><italic> Abk von</italic>", true);
      vsLine = gV.SReplace(vsLine, "<italic></italic>", "", true);
      vsLine = gV.SReplace(vsLine, ">&yen;", ">", true);
      // Gives the labels "s" and "Pl" italic runs of their own with a comma sep between them, and
      // puts a space sep before the "Prät" labels so they start their own italic run.
      vsLine = gV.SReplace(vsLine, "<italic> s, Pl</italic>", "<italic> s</italic><sep>, </sep><italic>Pl</italic>", true);
      vsLine = gV.SReplace(vsLine, "<italic> Prät</italic>", "<sep> </sep><italic>Prät</italic>", true);
      vsLine = gV.SReplace(vsLine, "<italic> Prät, Part Perf</italic>", "<sep> </sep><italic>Prät, Part Perf</italic>", true);
      vsLine = gV.SReplace(vsLine, "<italic> Vb: Prät, Part Perf</italic>", "<sep> </sep><italic>Vb: Prät, Part Perf</italic>", true);
      vsLine = gV.SReplace(vsLine, "<normal></normal>", "", true);
      // Splits combined usage labels into one usage tag per word. The three-word pattern must come
      // before "fam fig", which it contains.
      vsLine = gV.SReplace(vsLine, "<usage> fam fig fam</usage>", "<usage> fam</usage><usage> fig</usage><usage> fam</usage>", true);
      vsLine = gV.SReplace(vsLine, "<usage> fam fig</usage>", "<usage> fam</usage><usage> fig</usage>", true);
      vsLine = gV.SReplace(vsLine, "<usage> fam péj</usage>", "<usage> fam</usage><usage> péj</usage>", true);
      // A trailing space separator before the entry close is dropped, just as the trailing space
      // run was earlier.
      vsLine = gV.SReplace(vsLine, "<sep.space> </sep.space></entry>", "</entry>");
      vsLine = gV.SReplace(vsLine, "<sep.colon>:</sep.colon><example.gp>", "<sep.colon>:</sep.colon>");
      // All example.gp wrappers are removed, and their contents stay in place.
      vsLine = gV.SReplace(vsLine, "<example.gp>", "");
      vsLine = gV.SReplace(vsLine, "</example.gp>", "");
      // Cross-reference runs are treated as plain normal and italic runs from here on.
      vsLine = gV.SReplace(vsLine, "<ref.x.normal>", "<normal>");
      vsLine = gV.SReplace(vsLine, "</ref.x.normal>", "</normal>");
      vsLine = gV.SReplace(vsLine, "<ref.x.italic>", "<italic>");
      vsLine = gV.SReplace(vsLine, "</ref.x.italic>", "</italic>");
      // Escaped angle-bracket groups get runs of their own, first in normal runs and then in
      // italic runs. The bracket renaming in PrepareEnterToVoc looks only at whole runs.
      vsLine = PreProcessIsolatePointedBrackets(vsLine, "<normal>", "</normal>");
      vsLine = PreProcessIsolatePointedBrackets(vsLine, "<italic>", "</italic>");

      // Isolates a lone parenthesis. A normal run with exactly one "(" and no ")", or the reverse,
      // is split so that the parenthesis sits in its own normal run: "<normal>foo (bar</normal>"
      // becomes "<normal>foo </normal><normal>(</normal><normal>bar</normal>". Runs holding only
      // "(" or ")" (at most two characters) are skipped, and so are runs with balanced or repeated
      // parentheses.
      i = -1;
      for (; ; ) {
        i = vsLine.IndexOf("<normal>", i + 1, System.StringComparison.Ordinal);
        if (i < 0) {
          break;
        }
        i += "<normal>".Length;
        j = vsLine.IndexOf("</normal>", i, System.StringComparison.Ordinal);
        if (j < 0) {
          gM.UnexpectedCase("");
          break;
        }
        if (j - i <= 2) {
          s = vsLine.Substring(i, j - i).Trim();
          if (s == "(") {
            continue;
          }
          if (s == ")") {
            continue;
          }
        }
        int nOpen = gV.InstrCount(vsLine, "(", i, j);
        int nClose = gV.InstrCount(vsLine, ")", i, j);
        s = null;
        // When the run begins with " (", the space moves into the new run together with the
        // parenthesis; otherwise only "(" moves. The closing case chooses between ") " and ")" by
        // the test at j.
        if (nOpen == 1 && nClose == 0) {
          if (gV.StrContainsAtB(vsLine, i, " (")) {
            s = " (";
          } else {
            s = "(";
          }
        } else if (nOpen == 0 && nClose == 1) {
          if (gV.StrContainsAtB(vsLine, j, ") ")) {
            s = ") ";
          } else {
            s = ")";
          }
        } else {
          continue;
        }
        s2 = "</normal><normal>" + s + "</normal><normal>";
        // k is the first occurrence of s in the run. If it is missing or lies beyond j, the case
        // is reported and the run is left alone.
        k = vsLine.IndexOf(s, i, System.StringComparison.Ordinal);
        if (k < 0 || k > j) {
          gM.UnexpectedCase("");
          continue;
        }
        vsLine = vsLine.Substring(0, k) + s2 + vsLine.Substring(k + s.Length);
        // j still holds the old position of "</normal>". Adding the growth s2.Length - s.Length
        // lands i on that closing tag, so the next search starts after the run just split.
        i = j - s.Length + s2.Length;
      }
      // Splitting a run that began or ended with the parenthesis leaves an empty normal run, which
      // is removed here.
      vsLine = gV.SReplace(vsLine, "<normal></normal>", "");

      // For the TW_ENG_DEU_5 dictionary only, a leading "●" or "◊●" right after the first lemma
      // opening tag is removed. The loop body runs once, and each break just leaves the block.
      if (vDict != null && vDict.meType == cDict.nType.TW_ENG_DEU_5) {
        for (; ; ) { // LOOP DUMMY
          i = vsLine.IndexOf("<lemma", System.StringComparison.Ordinal);
          if (i < 0) {
            break;
          }
          i = vsLine.IndexOf('>', i);
          if (i < 0) {
            break;
          }
          i++;
          if (gV.StrContainsAtB(vsLine, i, '●')) {
            vsLine = vsLine.Remove(i, 1);
            break;
          }
          if (!gV.StrContainsAtB(vsLine, i, "◊●")) {
            break;
          }
          vsLine = vsLine.Remove(i, 2);
          break;
        }
      }
      // Rules for the Latin-German types. && binds tighter than ||, so this holds for a
      // GSW_LAT_DEU dictionary or an HW_LAT_DEU edict. The nested loops try four separator forms
      // (",", ", ", ", Gen." and homograph 1 with a comma). Each form is tried after a lemma,
      // lem.var or example close that is followed by an example.
      if (vDict != null && vDict.meType == cDict.nType.GSW_LAT_DEU || vEDict != null && vEDict.Type() == cEDict.nType.HW_LAT_DEU) {
        for (n = 1; n <= 4; n++) {
          s = "";
          s2 = "";
          switch (n) {
          case 1:
            s2 = "<sep>,</sep>";
            s = ",";
            break;
          case 2:
            s2 = "<sep>, </sep>";
            s = ", ";
            break;
          case 3:
            s2 = "<sep>,</sep><italic> Gen.</italic>";
            s = ", Gen.";
            break;
          case 4:
            s2 = "<hom.num>1</hom.num><sep>,</sep>";
            s = "1,";
            break;
          }
          for (k = 1; k <= 3; k++) {
            s3 = "";
            bool bVar = false;
            switch (k) {
            case 1:
              s3 = "lemma";
              bVar = true;
              break;
            case 2:
              s3 = "lem.var";
              bVar = true;
              break;
            case 3:
              s3 = "example";
              bVar = false;
              break;
            }
            // s4 looks like "</lemma><sep>, </sep><example>". After a lemma or lem.var, the
            // following example is renamed lem.form and the separator is kept. After an example,
            // the separator collapses into plain text, so
            // "<example>A</example><sep>,</sep><example>B</example>" becomes
            // "<example>A,B</example>". Because the search resumes just after i, a chain of such
            // examples merges into one.
            s4 = gV.Tx("</~1>~2<example>", s3, s2);
            string s4bis = "</example>";
            i = -1;
            for (; ; ) {
              i = vsLine.IndexOf(s4, i + 1, System.StringComparison.Ordinal);
              if (i < 0) {
                break;
              }
              j = i + s4.Length;
              // With no closing example tag after the match, the scan for this pattern ends.
              int z1 = vsLine.IndexOf(s4bis, j, System.StringComparison.Ordinal);
              if (z1 < 0) {
                break;
              }
              if (bVar) {
                vsLine = vsLine.Substring(0, i) + gV.Tx("</~1>~2<lem.form>", s3, s2) + vsLine.Substring(j, z1 - j) + "</lem.form>" + vsLine.Substring(z1 + s4bis.Length);
              } else {
                vsLine = vsLine.Substring(0, i) + s + vsLine.Substring(j, z1 - j) + gV.Tx("</~1>", s3) + vsLine.Substring(z1 + s4bis.Length);
              }
            }
          }
        }

        // The head part is everything before the first num.i, or else the first num.1, or else the
        // first "&gt;". Examples in the head part are renamed lem.var. If none of the three is
        // present, nothing is renamed.
        i = vsLine.IndexOf("<num.i>", System.StringComparison.Ordinal);
        if (i < 0) {
          i = vsLine.IndexOf("<num.1>", System.StringComparison.Ordinal);
        }
        if (i < 0) {
          i = vsLine.IndexOf("&gt;", System.StringComparison.Ordinal);
        }
        if (i >= 0) {
          vsLine = gV.SReplace(gV.SReplace(vsLine.Substring(0, i), "<example>", "<lem.var>"), "</example>", "</lem.var>") + vsLine.Substring(i);
        }

        // A period right before the entry close is dropped, together with up to two spaces after
        // it inside a normal run.
        vsLine = gV.SReplace(vsLine, ".</italic></entry>", "</italic></entry>");
        vsLine = gV.SReplace(vsLine, ".</normal></entry>", "</normal></entry>");
        vsLine = gV.SReplace(vsLine, ". </normal></entry>", "</normal></entry>");
        vsLine = gV.SReplace(vsLine, ".  </normal></entry>", "</normal></entry>");
      }
      // For the two Latin types and the HW_DEU_FRA edict, every escaped "<" or ">" that
      // gV.TagsEmbrace places inside a normal run is moved into a normal run of its own.
      if (vDict != null && vDict.meType == cDict.nType.GSW_LAT_DEU
       || vEDict != null && vEDict.Type() == cEDict.nType.HW_LAT_DEU || vEDict != null && vEDict.Type() == cEDict.nType.HW_DEU_FRA) {
        for (n = 1; n <= 2; n++) {
          s = "";
          switch (n) {
          case 1:
            s = "&lt;";
            break;
          case 2:
            s = "&gt;";
            break;
          }
          for (i = -1; ; ) {
            i = vsLine.IndexOf(s, i + 1, System.StringComparison.Ordinal);
            if (i < 0) {
              break;
            }
            if (gV.TagsEmbrace(vsLine, i, "<normal>", "</normal>")) {
              s2 = "</normal><normal>" + s + "</normal><normal>";
              vsLine = vsLine.Substring(0, i) + s2 + vsLine.Substring(i + s.Length);
              // Adding s2.Length - 1 here, plus the +1 in the next search, resumes the scan right
              // after the inserted tags, so the same escape is not found twice.
              i += s2.Length - 1;
            }
          }
        }
        // Escapes at the edge of a run leave empty normal runs, which are removed here.
        vsLine = gV.SReplace(vsLine, "<normal></normal>", "", true);
      }
      return vsLine;
    }
    /// <summary>
    /// Splits every run between vsTagB and vsTagE so that each "&amp;lt;...&amp;gt;" group forms a
    /// run of its own. It inserts vsTagE + vsTagB before the "&amp;lt;" and after the first
    /// "&amp;gt;" that follows. No split is made before a group at the run start or after one
    /// leading space, nor after a group at the run end or before one trailing space. Example:
    /// "&lt;normal&gt;a &amp;lt;x&amp;gt; b&lt;/normal&gt;" becomes "&lt;normal&gt;a
    /// &lt;/normal&gt;&lt;normal&gt;&amp;lt;x&amp;gt;&lt;/normal&gt;&lt;normal&gt;
    /// b&lt;/normal&gt;".
    /// </summary>
    static private string PreProcessIsolatePointedBrackets(string vsLine, string vsTagB, string vsTagE) {
      int         i, j, k, n;
      string      s;

      s = vsTagE + vsTagB;

      i = -1;
      for (; ; ) {
        i = vsLine.IndexOf(vsTagB, i + 1, System.StringComparison.Ordinal);
        if (i < 0) {
          break;
        }
        i += vsTagB.Length;
        j = vsLine.IndexOf(vsTagE, i, System.StringComparison.Ordinal);
        if (j < 0) {
          gM.UnexpectedCase("");
          break;
        }
        for (;;) {
          // Bed spies <normal>&lt;die Bedspionage&gt;</normal>
          k = gV.InstrCount(vsLine, "&lt;", i, j);
          if (k == 0) {
            break;
          }
          // The counts limit the test to the run between i and j. k and n are then the first
          // "&lt;" and the first "&gt;" after it, and n is moved past the "&gt;". A "&lt;" with no
          // later "&gt;" in the run ends work on that run.
          k = vsLine.IndexOf("&lt;", i, System.StringComparison.Ordinal);
          n = gV.InstrCount(vsLine, "&gt;", k, j);
          if (n == 0) {
            break;
          }
          n = vsLine.IndexOf("&gt;", k, System.StringComparison.Ordinal);
          n += "&gt;".Length;
          // Each insert shifts later positions, so n and j move by s.Length and i is set to the
          // start of the group.
          if (k != i) {
            if (k != i + 1 || !gV.StrContainsAtB(vsLine, i, ' ')) {
              vsLine = vsLine.Insert(k, s);
              i = k + s.Length;
              n += s.Length;
              j += s.Length;
            }
          }
          // When the group reaches the run end, possibly with one space left over, the run is
          // done. Otherwise the split after the group leaves i at the remaining text, and the loop
          // looks for the next group there.
          if (n == j || (n + 1 == j && gV.StrContainsAtB(vsLine, j - 1, ' '))) {
            break;
          }
          vsLine = vsLine.Insert(n, s);
          i = n + s.Length;
          j += s.Length;
        }
        // The next search starts after this run's closing tag.
        i = j;
      }
      return vsLine;
    }
    /// <summary>
    /// Constructors used by NewTag while the tree is built. Each new node starts with no block and
    /// with miNum and miLang at -1.
    /// </summary>
    private cDictEntryXmlTag(cXmlTag vParentTag, cXmlTag vPrevTag, string vsText, cXmlErrorLog vErrorLog)
    : base(vParentTag, vPrevTag, vsText, vErrorLog) {
      meBlock = gM.nBlock.None;
      miNum = -1;
      miLang = -1;
    }
    private cDictEntryXmlTag(cXmlTag vParentTag, cXmlTag vPrevTag, string vsName, string vsAttributes, bool vbSingle, cXmlErrorLog vErrorLog)
    : base(vParentTag, vPrevTag, vsName, vsAttributes, vbSingle, vErrorLog) {
      meBlock = gM.nBlock.None;
      miNum = -1;
      miLang = -1;
    }

    /// <summary>
    /// Factory overrides, so that nodes created through NewTag are of this class. The casts in the
    /// typed accessors below need this, as a node of another type would make them throw
    /// InvalidCastException.
    /// </summary>
    protected override cXmlTag NewTag(cXmlTag vParentTag, cXmlTag vPrevTag, string vsText, cXmlErrorLog vErrorLog) {
      return new cDictEntryXmlTag(vParentTag, vPrevTag, vsText, vErrorLog);
    }
    protected override cXmlTag NewTag(cXmlTag vParentTag, cXmlTag vPrevTag, string vsName, string vsAttributes, bool vbSingle, cXmlErrorLog vErrorLog) {
      return new cDictEntryXmlTag(vParentTag, vPrevTag, vsName, vsAttributes, vbSingle, vErrorLog);
    }

    /// <summary>
    /// Typed wrappers over the base navigation. A null result from the base stays null after the
    /// cast.
    /// </summary>
    internal cDictEntryXmlTag ChildTagDict(int viIndex) {
      return (cDictEntryXmlTag)ChildTag(viIndex);
    }
    internal cDictEntryXmlTag ChildTagDict_UNUSED(string vsName) {
      return (cDictEntryXmlTag)ChildTag(vsName);
    }
    internal cDictEntryXmlTag PrevBrotherTagDict() {
      return (cDictEntryXmlTag)PrevBrotherTag();
    }
    internal cDictEntryXmlTag PrevBrotherTagDict_UNUSED(string vsName) {
      return (cDictEntryXmlTag)PrevBrotherTag_UNUSED(vsName);
    }
    internal cDictEntryXmlTag NextBrotherTagDict() {
      return (cDictEntryXmlTag)NextBrotherTag();
    }
    internal cDictEntryXmlTag NextBrotherTagDict_UNUSED(string vsName) {
      return (cDictEntryXmlTag)NextBrotherTag(vsName);
    }

    internal cDictEntryXmlTag ParentTagDict {
      get {
        return (cDictEntryXmlTag)ParentTag();
      }
    }
    internal cDictEntryXmlTag PrevTagDict {
      get {
        return (cDictEntryXmlTag)PrevTag;
      }
    }
    internal cDictEntryXmlTag NextTagDict {
      get {
        return (cDictEntryXmlTag)NextTag;
      }
    }
    internal cDictEntryXmlTag SkipTagDict {
      get {
        return (cDictEntryXmlTag)SkipTag;
      }
    }

    internal string IsoTextDict {
      get {
        return IsoText;
      }
    }
    /// <summary>
    /// Returns the display text of a text tag, or "" for any other tag. With vbSimplifyAccents, the
    /// IPA caption form is used and several marker symbols are mapped or removed. When the edict's
    /// first language is Latin, vowels with a combining overline also become precomposed macron
    /// vowels. With vbRemoveSquareBrackContent, bracketed text is dropped, including text whose
    /// bracket opened in an earlier tag back to vFirstTag.
    /// </summary>
    internal string UnicodeTextDict(bool vbRemoveSquareBrackContent, cDictEntryXmlTag vFirstTag, bool vbRemoveAccents, bool vbSimplifyAccents, cEDict vEDict, cDict vDict) {
      string                          s;
      int                             i;
      cDictEntryXmlTag                Tag;

      if (!IsTextTag) {
        return "";
      }
      s = UnicodeText(vbRemoveAccents, vEDict, vDict);
      if (vbSimplifyAccents) {
        s = cIpa.CaptionOfIpa(s);
        s = gV.SReplace(s, '\x92', '\'');
        s = gV.SReplace(s, "⇒", "∙");
        s = gV.SReplace(s, "\x95", "•");
        s = gV.SReplace(s, "◇", "");
        s = gV.SReplace(s, "◿", "");
        s = gV.SReplace(s, "♦", "");
        s = gV.SReplace(s, "◊", "");
        if (vEDict != null && vEDict.Lang1 != null && vEDict.Lang1.HasValidIsoLang && vEDict.Lang1.IsoLang.IsLatin) {
          s = gV.SReplace(s, "a̅", "ā");
          s = gV.SReplace(s, "e̅", "ē");
          s = gV.SReplace(s, "ī", "ī");
          s = gV.SReplace(s, "o̅", "ō");
          s = gV.SReplace(s, "u̅", "ū");
          s = gV.SReplace(s, "y̅", "y");
        }
      }
      s = Style.Text(s);
      // Without bracket removal, the simplified text is returned as it is.
      if (!vbRemoveSquareBrackContent) {
        return s;
      }
      // An italic parent holding a full bracket pair keeps its text unchanged.
      if (ParentTagDict != null && ParentTagDict.msName == "italic" && gV.StrContains(s, '[') && gV.StrContains(s, ']')) {
        return s;
      }
      // Handles brackets in the tag's own text. Matched pairs go through gV.RemoveTagCont, then
      // text up to a stray "]" (a bracket opened in an earlier tag) and from a stray "[" (one
      // closed later) is cut. With no matched pair, "ab] cd [ef" becomes " cd ".
      if (gV.StrContains(s, '[') || gV.StrContains(s, ']')) {
        s = gV.RemoveTagCont(s, '[', ']');
        i = s.IndexOf(']');
        if (i >= 0) {
          s = s.Substring(i + "]".Length);
        }
        i = s.LastIndexOf('[');
        if (i >= 0) {
          // Keeps only the text before the [.
          s = s.Substring(0, i);
        }
        return s;
      }
      // With no bracket in the tag itself, earlier tags are walked back to the nearest one with a
      // bracket; vFirstTag is checked too. If that tag's last "[" comes after its last "]", the
      // bracket is still open and the result is empty. If a "]" closes it, the walk ends and the
      // text is kept. Tags with null IsoText are passed over.
      Tag = this;
      while (Tag != vFirstTag) {
        Tag = Tag.PrevTagDict;
        if (Tag == null) {
          break;
        }
        if (Tag.IsoTextDict != null) {
          i = Tag.IsoTextDict.LastIndexOf('[');
          int lastClosedSquareBrack = Tag.IsoTextDict.LastIndexOf(']');
          if (i >= 0) {
            if (lastClosedSquareBrack < 0 || lastClosedSquareBrack < i) {
              s = "";
              break;
            }
          }
          if (lastClosedSquareBrack >= 0) {
            break;
          }
        }
      }
      return s;
    }

    /// <summary>
    /// Writes the tag tree with developer markup: &lt;wrd&gt; and &lt;phr&gt; around block runs,
    /// &lt;lin-...&gt; around each numbered language segment, and a comment line before each entry.
    /// It writes nothing when gV.Confirm(true) returns true. Opening markers compare with the
    /// previous tag; closing ones compare with the next sibling, or with SkipTag when there is
    /// none.
    /// </summary>
    internal void Save_DEV(cPlainTextWriter vSwr) {
      if (gV.Confirm(true)) {
        return;
      }

      gM.nBlock                       eBlockPrev;
      int                             iNumPrev;
      int                             iLangPrev;

      gM.nBlock                       eBlockNext;
      int                             iNumNext;
      int                             iLangNext;
      bool                            bNextInBlock;
      bool                            bNumNext;
      bool                            bLangNext;
      cDictEntryXmlTag                Tag;

      eBlockPrev = gM.nBlock.None;
      iNumPrev = -1;
      iLangPrev = -1;
      if (HasPrevTag) {
        eBlockPrev = PrevTagDict.meBlock;
        iNumPrev = PrevTagDict.miNum;
        iLangPrev = PrevTagDict.miLang;
      }

      // The block opening is written only where the block differs from the previous tag's. The
      // indentation is miDepth * 3 - 2 spaces, so tags in Wrd and Phr blocks need miDepth of at
      // least 1, as new string throws on a negative count.
      if (eBlockPrev != meBlock) {
        switch (meBlock) {
        case gM.nBlock.None:
          break;
        case gM.nBlock.Wrd:
          vSwr.WriteLinePlain("");
          vSwr.WriteLinePlain("");
          vSwr.WritePlain(new string(' ', miDepth * 3 - 2));
          vSwr.WritePlain("<wrd>");
          break;
        case gM.nBlock.Phr:
          vSwr.WriteLinePlain("");
          vSwr.WriteLinePlain("");
          vSwr.WritePlain(new string(' ', miDepth * 3 - 2));
          vSwr.WritePlain("<phr>");
          break;
        }
      }
      // A language marker opens when the segment number or the language differs from the previous
      // tag's. Language-1 segments in a phrase block get an extra blank line, and language 1 uses
      // a different marker name from all other languages.
      if (miNum > 0 && miLang > 0) {
        if (iNumPrev != miNum || iLangPrev != miLang) {
          vSwr.WriteLinePlain("");
          if (meBlock == gM.nBlock.Phr && miLang == 1) {
            vSwr.WriteLinePlain("");
          }
          vSwr.WritePlain(new string(' ', miDepth * 3 - 1));
          vSwr.WritePlain(gV.Tx("<lin-~1>", miLang == 1 ? "AAAAAAAAAA" : "B"));
        }
      }
      // Inline formatting tags stay on the current line. Every other non-text tag starts a new
      // indented line.
      switch (msName) {
      case "sub":
        break;
      case "sup":
        break;
      case "meta":
        break;
      case "emph":
        break;
      case "b":
        break;
      case "i":
        break;
      case "u":
        break;
      default:
        if (!IsTextTag) {
          vSwr.WriteLinePlain("");
          if (msName == "entry") {
            vSwr.WritePlain(new string(' ', miDepth * 3) + "<!-- ------------------------------------- -->");
          }
          vSwr.WritePlain(new string(' ', miDepth * 3));
        }
        break;
      }
      base.Save(vSwr);

      eBlockNext = gM.nBlock.None;
      iNumNext = -1;
      iLangNext = -1;

      bNextInBlock = true;
      bNumNext = true;
      bLangNext = true;

      // With no next sibling, SkipTag supplies the following values. If the parent shares this
      // tag's block, or its segment number and language, the matching closing marker is not
      // written at this level.
      Tag = NextBrotherTagDict();
      if (Tag != null) {
        eBlockNext = Tag.meBlock;
        iNumNext = Tag.miNum;
        iLangNext = Tag.miLang;
      } else {
        Tag = SkipTagDict;
        if (Tag != null) {
          eBlockNext = Tag.meBlock;
          iNumNext = Tag.miNum;
          iLangNext = Tag.miLang;
        }
        if (ParentTagDict != null) {
          if (ParentTagDict.meBlock == meBlock) {
            bNextInBlock = false;
          }
          if (ParentTagDict.miNum == miNum && ParentTagDict.miLang == miLang) {
            bLangNext = false;
          }
        }
      }

      if (bLangNext && miNum > 0 && miLang > 0) {
        if (iNumNext != miNum || iLangNext != miLang) {
          vSwr.WriteLinePlain("");
          vSwr.WritePlain(new string(' ', miDepth * 3 - 1));
          vSwr.WritePlain(gV.Tx("</lin-~1>", miLang == 1 ? "AAAAAAAAAA" : "B"));
        }
      }

      if (bNextInBlock && eBlockNext != meBlock) {
        switch (meBlock) {
        case gM.nBlock.None:
          break;
        case gM.nBlock.Wrd:
          vSwr.WriteLinePlain("");
          vSwr.WritePlain(new string(' ', miDepth * 3 - 2));
          vSwr.WritePlain("</wrd>");
          break;
        case gM.nBlock.Phr:
          vSwr.WriteLinePlain("");
          vSwr.WritePlain(new string(' ', miDepth * 3 - 2));
          vSwr.WritePlain("</phr>");
          break;
        }
      }
    }
    /// <summary>
    /// Sets the block of this tag and, when vbIncludeChildren is true, of all its descendants.
    /// </summary>
    internal void SetBlock(gM.nBlock veBlock, bool vbIncludeChildren) {
      meBlock = veBlock;
      if (vbIncludeChildren && ChildTagCount > 0) {
        for (int i = 0; i < ChildTagCount; i++) {
          ChildTagDict(i).SetBlock(veBlock, vbIncludeChildren);
        }
      }
    }
    /// <summary>
    /// Labels the children of an entry tag for vocabulary use. It must be called on a tag named
    /// entry; any other tag is reported and left unchanged. The passes run in order. First come
    /// renames from neighbour patterns (sep, lem.form, bracket, lem.conj, lem.formnorm, lem.var,
    /// phon, hom.num.ref), then bracket nesting, block assignment and language-start marks. Last
    /// come two walks over all descendants that turn the marks into segment and phrase numbers.
    /// </summary>
    internal void PrepareEnterToVoc(string vsEDictText, cEDict vEDict) {
      cDictEntryXmlTag                Tag, Tag1, Tag2, TagOpen;
      int                             i, j, n;
      bool                            b;
      string                          s;
      // A child whose text has none of these strings counts as lying inside whatever bracket is
      // open; see the nesting pass below.
      string[]                        vsaForbidden = new string[] { "(", ")", "[", "]", "&lt;", "&gt;" };
      bool                            bPhr;

      // msTAG_SEP is the tag name cEDict.PosSeparatingNum returns for this edict. The block and
      // language passes compare tag names with it.
      string                          msTAG_SEP              = cEDict.PosSeparatingNum(vEDict);
      cEDict.nType                    nDictType = cEDict.Type(vEDict);

      if (msName != "entry") {
        gM.UnexpectedCase("");
        return;
      }

      // Walks all descendants in document order. A text of only "," or ";", with one optional
      // trailing space, turns its normal parent into a sep. Sep, italic and lemma parents stay as
      // they are, and any other parent is reported.
      Tag = this;
      do {
        if (!Tag.IsTextTag) {
          Tag = Tag.NextTagDict;
          continue;
        }
        s = Tag.IsoTextDict;
        if (s == "," || s == ";" || s == ", " || s == "; ") {
          s = Tag.ParentTagDict.msName;
          switch (s) {
          case "sep":
            break;
          case "italic":
            break;
          case "lemma":
            break;
          case "normal":
            Tag.ParentTagDict.msName = "sep";
            break;
          default:
            gM.UnexpectedCase("");
            break;
          }
        }
        Tag = Tag.NextTagDict;
      } while (Tag != null && Tag.HasParent(this));


      Tag1 = null;
      Tag2 = null;

      // A form label in italics, such as "Pl" or "Prät", turns the following example into
      // lem.form. If an italic "oder" and another example follow, that example becomes lem.form
      // too.
      for (i = 0; i < ChildTagCount; i++) {
        Tag2 = ChildTagDict(i);
        if (Tag2.msName != "italic") {
          continue;
        }
        s = Tag2.TextSum().Trim();
        bool bIsFormLabel = false;
        switch (s) {
        case "s, Pl":
        case "Vb: Prät, Part Perf":
        case "Prät, Part Perf":
        case "Prät":
        case "Pret, Part Perf":
        case "Pret":
        case "Part Perf":
        case "unbest Artikel, vor Vokal":
        case "Prät und Part Perf":
        case "Pl":
          bIsFormLabel = true;
          break;
        default:
          break;
        }
        if (!bIsFormLabel) {
          continue;
        }

        Tag1 = Tag2.NextBrotherTagDict();
        if (Tag1 == null) {
          continue;
        }
        if (Tag1.msName != "example") {
          continue;
        }
        Tag1.msName = "lem.form";

        Tag1 = Tag1.NextBrotherTagDict();
        if (Tag1 == null) {
          continue;
        }
        if (Tag1.msName != "italic") {
          continue;
        }
        if (Tag1.TextSum().Trim() != "oder") {
          continue;
        }

        Tag1 = Tag1.NextBrotherTagDict();
        if (Tag1 == null) {
          continue;
        }
        if (Tag1.msName != "example") {
          continue;
        }
        Tag1.msName = "lem.form";
      }

      // Pairs normal runs that are exactly "&lt;" and "&gt;" into bracket tags. A "&gt;" with no
      // open partner is ignored, and a second "&lt;" before any "&gt;" replaces the first as the
      // open one.
      TagOpen = null;
      for (i = 0; i < ChildTagCount; i++) {
        Tag2 = ChildTagDict(i);
        if (Tag2.msName != "normal") {
          continue;
        }
        s = Tag2.TextSum().Trim();
        if (s == "&lt;") {
          TagOpen = Tag2;
          continue;
        }
        if (s != "&gt;") {
          continue;
        }
        if (TagOpen == null) {
          continue;
        }
        TagOpen.msName = "bracket";
        Tag2.msName = "bracket";
        TagOpen = null;
      }

      // Normal text that starts and ends with an escaped < (only "&lt;" alone is left out) is
      // shown in round brackets and named lem.conj; text is rewritten only when the tag has
      // exactly one child.
      for (i = 0; i < ChildTagCount; i++) {
        Tag2 = ChildTagDict(i);
        if (Tag2.msName != "normal") {
          continue;
        }
        string sAll = Tag2.TextSum();
        s = sAll.Trim();
        if (s == "&lt;") {
          continue;
        }
        if (!gV.StrBeginsWithB(s, "&lt;")) {
          continue;
        }
        if (gV.StrEndsWithB(s, "&gt;")) {
          continue;
        }
        if (!gV.StrEndsWithB(s, "&lt;")) {
          continue;
        }
        // For example, the run " &lt;oder&lt;" keeps its leading space, so its only child's text
        // becomes " (oder)".
        if (Tag2.ChildTagCount == 1) {
          Tag2.ChildTag(0).IsoText = (gV.StrBeginsWithB(sAll, ' ') ? " " : "") + "(" + gV.SReplace(s, "&lt;", "") + ")" + (gV.StrEndsWithB(sAll, ' ') ? " " : "");
        }
        Tag2.msName = "lem.conj";
      }


      // Normal or italic runs that start with "&lt;" and end with "&gt;", like the groups
      // PreProcess split out, become lem.formnorm.
      for (i = 0; i < ChildTagCount; i++) {
        Tag2 = ChildTagDict(i);
        if (Tag2.msName != "normal" && Tag2.msName != "italic") {
          continue;
        }
        s = Tag2.TextSum().Trim();
        if (!gV.StrBeginsWithB(s, "&lt;")) {
          continue;
        }
        if (!gV.StrEndsWithB(s, "&gt;")) {
          continue;
        }
        Tag2.msName = "lem.formnorm";
      }

      // After a leading lemma, an optional sep.space and an italic label are passed over. An
      // example right after the following sep is then taken as a variant of the headword.
      Tag2 = ChildTagDict(0);
      if (Tag2.msName == "lemma") {
        Tag1 = Tag2.NextBrotherTagDict();
        if (Tag1 != null) {
          if (Tag1.msName == "sep.space") {
            Tag1 = Tag1.NextBrotherTagDict();
          }
        }
        if (Tag1 != null) {
          if (Tag1.msName == "italic") {
            Tag1 = Tag1.NextBrotherTagDict();
          }
        }
        if (Tag1 != null) {
          if (Tag1.msName == "sep") {
            Tag1 = Tag1.NextBrotherTagDict();
            if (Tag1 != null && Tag1.msName == "example") {
              Tag1.msName = "lem.var";
            }
          }
        }
      }

      // A normal run wrapped in square brackets becomes phon when what comes before it, past an
      // optional sep and one single-space run, is a lemma, an example, a lem.* tag, a ")" run or
      // nothing. The continue statements inside the switch act on the for loop, so after any other
      // predecessor the run keeps its name.
      for (i = 0; i < ChildTagCount; i++) {
        Tag2 = ChildTagDict(i);
        if (Tag2.msName != "normal") {
          continue;
        }
        s = Tag2.TextSum().Trim();
        if (gV.StrBeginsWithB(s, '[')) {
          if (gV.StrEndsWithB(s, ']')) {
            Tag1 = Tag2.PrevBrotherTagDict();
            if (Tag1 != null) {
              if (Tag1.msName == "sep") {
                Tag1 = Tag1.PrevBrotherTagDict();
              }
            }
            if (Tag1 != null) {
              if (Tag1.msName == "normal") {
                if (Tag1.TextSum() == " ") {
                  Tag1 = Tag1.PrevBrotherTagDict();
                }
              }
            }
            if (Tag1 != null) {
              switch (Tag1.msName) {
              case "lemma":
                break;
              case "example":
              case "lem.form":
              case "lem.formnorm":
              case "lem.var":
              case "lem.conj":
                break;
              case "normal":
                if (Tag1.TextSum().Trim() != ")") {
                  continue;
                }
                break;
              default:
                continue;
              }
            }
            Tag2.msName = "phon";
          }
        }
      }
      // A second look after the lemma, now that phon tags exist. Past a phon and then a sep, a
      // sep.space or an italic starting " Prät,", an optional variant and its phon are skipped.
      // Each following example is then renamed, optionally after an " oder" tag or an abbreviation
      // or region label. It becomes lem.var, unless it is the last child, which becomes normal.
      Tag2 = ChildTagDict(0);
      if (Tag2.msName == "lemma") {

        Tag1 = Tag2.NextBrotherTagDict();
        if (Tag1 != null) {
          if (Tag1.msName == "phon") {
            Tag1 = Tag1.NextBrotherTagDict();
          }
        }

        if (Tag1 != null) {
          // && binds tighter than ||, so only the italic needs the " Prät," prefix.
          if (Tag1.msName == "sep" || Tag1.msName == "sep.space" || Tag1.msName == "italic" && gV.StrBeginsWithB(Tag1.TextSum(), " Prät,")) {
            Tag1 = Tag1.NextBrotherTagDict();
            if (Tag1 != null) {
              if (Tag1.msName == "lem.var") {
                Tag1 = Tag1.NextBrotherTagDict();
                if (Tag1 != null) {
                  if (Tag1.msName == "phon") {
                    Tag1 = Tag1.NextBrotherTagDict();
                  }
                }
              }
            }
            for (; ; ) { // LOOP DUMMY
              if (Tag1 != null) {
                if (gV.StrBeginsWithB(Tag1.TextSum(), " oder")) {
                  Tag1 = Tag1.NextBrotherTagDict();
                }
              }
              if (Tag1 != null) {
                if (Tag1.msName == "italic") {
                  s = Tag1.TextSum().Trim();
                  if (s == "abbr of" || s == "abbr von" || s == "(US)" || s == "(Scot, US)") {
                    Tag1 = Tag1.NextBrotherTagDict();
                  }
                }
              }
              if (Tag1 == null || Tag1.msName != "example") {
                break;
              }
              if (Tag1.NextBrotherTagDict() == null) {
                Tag1.msName = "normal";
              } else {
                Tag1.msName = "lem.var";
              }
              Tag1 = Tag1.NextBrotherTagDict();
            }
          }
        }
      }

      // After a ref tag or an italic "siehe", a normal run may become hom.num.ref. The run must
      // hold only digits, spaces, commas, hyphens, periods, the letters I, V and X, and single
      // lowercase letters. "2 a, 3" passes; "ab" fails because two lowercase letters follow each
      // other; any other character fails at once.
      for (i = 0; i < ChildTagCount; i++) {
        Tag2 = ChildTagDict(i);
        if (Tag2.msName != "ref" && (Tag2.msName != "italic" || Tag2.TextSum().Trim() != "siehe")) {
          continue;
        }
        Tag1 = Tag2.NextBrotherTagDict();
        if (Tag1 == null) {
          continue;
        }
        if (Tag1.msName != "normal") {
          continue;
        }
        s = Tag1.TextSum();
        if (s == "" || s == null) {
          continue;
        }
        b = true;
        bool bWasLetter = false;
        foreach (char v in s) {
          if (gV.StrContains("0123456789 ,-IVX.", v)) {
            bWasLetter = false;
          } else if (char.IsLetter(v) && char.IsLower(v)) {
            if (bWasLetter) {
              b = false;
              break;
            }
            bWasLetter = true;
          } else {
            b = false;
            break;
          }
        }

        if (b) {
          Tag1.msName = "hom.num.ref";
        }
      }

      // Lone round parentheses become bracket tags, like the pointed ones above.
      for (i = 0; i < ChildTagCount; i++) {
        Tag2 = ChildTagDict(i);
        if (Tag2.msName != "normal") {
          continue;
        }
        s = Tag2.TextSum().Trim();
        if (s == "(" || s == ")") {
          Tag2.msName = "bracket";
        }
      }

      // Nesting pass. For each child, iaBracketBeg holds the index of the child where the
      // enclosing bracket opened, or -1. The two flag arrays, indexed by that start, record
      // whether a normal or an example run lies inside. i1 and i2 count open round and square
      // brackets, and iPointedBracketDepth counts escaped angle brackets in bracket tags.
      int[]                           iaBracketBeg = new int[ChildTagCount];
      bool[]                          baNormalInBracket = new bool[ChildTagCount];
      bool[]                          baExampleInBracket = new bool[ChildTagCount];

      int iPointedBracketDepth = 0;
      int iOpenBracketStartPos = -1;
      int iOpenSqubrackOrHyperref = -1;
      int iOpenSqubrack = -1;
      int i1 = 0;
      int i2 = 0;
      string s2;

      for (i = 0; i < ChildTagCount; i++) {
        iaBracketBeg[i] = -1;
        Tag2 = ChildTagDict(i);
        s = Tag2.TextSum();
        bool bCandidate = false;
        // Numbering tags and homograph references reset the round and square counts, so those
        // brackets never span numbered parts. The pointed-bracket depth is not reset.
        if (gV.StrBeginsWithB(Tag2.msName, "num.") || Tag2.msName == "hom.num.ref") {
          i1 = 0;
          i2 = 0;
          iOpenBracketStartPos = -1;
          iOpenSqubrackOrHyperref = -1;
        } else {
          // A child without bracket characters is a candidate. A child with them is a candidate
          // only if a bracket was already open before it, because the test runs before the counts
          // are updated. So an opening tag is never marked, and a closing tag is marked only if
          // brackets stay open after it.
          if (string.IsNullOrEmpty(gV.FirstInstr(s, vsaForbidden).msText)) {
            bCandidate = true;
          } else {
            bCandidate = iPointedBracketDepth > 0 || i1 > 0 || i2 > 0;
            if (iOpenBracketStartPos < 0) {
              iOpenBracketStartPos = i;
            }
            i1 += gV.InstrCount(s, '(') - gV.InstrCount(s, ')');
            if (i1 == 0) {
              iOpenBracketStartPos = -1;
            }
            if (iOpenSqubrackOrHyperref < 0) {
              iOpenSqubrackOrHyperref = i;
            }
            i2 += gV.InstrCount(s, '[') - gV.InstrCount(s, ']');
            if (i2 == 0) {
              iOpenSqubrackOrHyperref = -1;
            }
            if (Tag2.msName == "bracket") {
              if (iOpenSqubrack < 0) {
                iOpenSqubrack = i;
              }
              iPointedBracketDepth += gV.InstrCount(s, "&lt;") - gV.InstrCount(s, "&gt;");
              if (iPointedBracketDepth == 0) {
                iOpenSqubrack = -1;
              }
            }
          }
          if (bCandidate && (i1 > 0 || i2 > 0 || iPointedBracketDepth > 0)) {
            // Trace for [lemma, sep, "(", example, ")"]. Child 2 sets i1 to 1 with its start at 2.
            // Child 3 is a candidate with i1 = 1, so iaBracketBeg[3] is 2, the only start still
            // open; it becomes example.br and baExampleInBracket[2] is set. Child 4 brings i1 back
            // to 0 and stays unmarked.
            iaBracketBeg[i] = gV.MinIntPositive(iOpenBracketStartPos, iOpenSqubrackOrHyperref, iOpenSqubrack);
            s2 = Tag2.msName;
            switch (s2) {
            case "example":
              Tag2.msName = "example.br";
              if (iaBracketBeg[i] >= 0) {
                baExampleInBracket[iaBracketBeg[i]] = true;
              }
              break;
            case "normal":
              // A normal run whose bracket start is the pointed-bracket tag becomes lem.formnorm;
              // other bracketed normal runs become normal.br.
              if (iaBracketBeg[i] == iOpenSqubrack) {
                Tag2.msName = "lem.formnorm";
              } else {
                Tag2.msName = "normal.br";
              }
              if (iaBracketBeg[i] >= 0) {
                baNormalInBracket[iaBracketBeg[i]] = true;
              }
              break;
            default:
              break;
            }
          }
        }
      }

      // Block pass: each child, with its descendants, is set to Wrd or Phr. cSepMatch is worked
      // out once per stretch up to the next sep or numbering tag: 'y' if an example comes first,
      // else 'x'. Numbering tags reset it.
      bPhr = false;
      bool bPhraseAlreadyThere = false;
      char cSepMatch = '\0';
      for (i = 0; i < ChildTagCount; i++) {

        if (cSepMatch == '\0') {
          cSepMatch = 'x';
          for (i2 = i; i2 < ChildTagCount; i2++) {
            s2 = ChildTagDict(i2).msName;
            if (s2 == "sep" || s2 == msTAG_NUM_III || s2 == msTAG_NUM_123 || s2 == msTAG_NUM_ABC) {
              break;
            }
            if (s2 == "example") {
              cSepMatch = 'y';
              break;
            }
          }
        }
        Tag2 = ChildTagDict(i);
        s2 = Tag2.msName;
        switch (s2) {
        case "example":
        case "example.br": {
            Tag1 = null;
            // An example inside brackets starts a phrase only in a stretch that also has a plain
            // example. The phrase then begins at the tag where the bracket opened.
            if (Tag2.msName == "example.br") {
              if (cSepMatch == 'y') {
                bPhr = true;
                Tag1 = ChildTagDict(iaBracketBeg[i]);
                Tag1.SetBlock(gM.nBlock.Phr, true);
              }
            } else {
              // A plain example starts a phrase unless it is a variant. A variant follows an
              // italic label (past an empty sep) that sits right after the msTAG_SEP tag. After
              // the example come an optional usage, an optional br and then a num.1 tag.
              bool bVar = false;
              Tag1 = Tag2.PrevBrotherTagDict();
              if (Tag1 != null) {
                if (Tag1.msName == "sep") {
                  if (string.IsNullOrEmpty(Tag1.TextSum())) {
                    Tag1 = Tag1.PrevBrotherTagDict();
                  }
                }
              }
              if (Tag1 != null) {
                if (Tag1.msName == "italic") {
                  Tag1 = Tag1.PrevBrotherTagDict();
                  if (Tag1 != null) {
                    if (Tag1.msName == msTAG_SEP) {
                      Tag1 = Tag2.NextBrotherTagDict();
                      if (Tag1 != null) {
                        if (Tag1.msName == "usage") {
                          Tag1 = Tag1.NextBrotherTagDict();
                        }
                        if (Tag1 != null) {
                          if (Tag1.msName == "br") {
                            Tag1 = Tag1.NextBrotherTagDict();
                          }
                        }
                        if (Tag1 != null) {
                          if (Tag1.msName == msTAG_NUM_123) {
                            bVar = true;
                          }
                        }
                      }
                    }
                  }
                }
              }
              if (bVar) {
                Tag1 = null;
              } else {
                bPhr = true;
                Tag1 = Tag2;
              }
            }
            // Moves earlier tags into the phrase block even though the loop has already passed
            // them. This covers the separator before the phrase start, or a usage, italic or
            // subjarea label together with the sep, num.1 or num.a before it.
            if (Tag1 != null) {
              if (Tag1.HasPrevBrotherTag()) {
                s2 = Tag1.PrevBrotherTagDict().msName;
                switch (s2) {
                case "br":
                case "sep":
                case "sep.colon":
                  Tag1.PrevBrotherTagDict().SetBlock(gM.nBlock.Phr, true);
                  break;
                case "usage":
                case "italic":
                case "subjarea":
                  if (Tag1.PrevBrotherTagDict().HasPrevBrotherTag()) {
                    s2 = Tag1.PrevBrotherTagDict().PrevBrotherTagDict().msName;
                    if (s2 == "sep" || s2 == msTAG_NUM_123 || s2 == msTAG_NUM_ABC) {
                      Tag1.PrevBrotherTagDict().PrevBrotherTagDict().SetBlock(gM.nBlock.Phr, true);
                      Tag1.PrevBrotherTagDict().SetBlock(gM.nBlock.Phr, true);
                    }
                  }
                  break;
                }
              }
            }
            break;
          }
        case msTAG_NUM_III:
        case msTAG_NUM_123:
        case msTAG_NUM_ABC: {
            // A numbering tag ends phrase mode, and the sep, br or sep.colon before it goes back
            // to Wrd.
            bPhr = false;
            cSepMatch = '\0';
            if (Tag2.HasPrevBrotherTag()) {
              s2 = Tag2.PrevBrotherTagDict().msName;
              switch (s2) {
              case "sep":
              case "br":
              case "sep.colon":
                Tag2.PrevBrotherTagDict().SetBlock(gM.nBlock.Wrd, true);
                break;
              default:
                break;
              }
            }
            break;
          }
        default:
          break;
        }
        // The child itself takes the current mode, so a phrase runs from its first example up to
        // the next numbering tag.
        if (bPhr) {
          bPhraseAlreadyThere = true;
          Tag2.SetBlock(gM.nBlock.Phr, true);
        } else {
          Tag2.SetBlock(gM.nBlock.Wrd, true);
        }
      }

      // Finds the leading Wrd run of the entry. The first child, and every child that starts a new
      // block, is marked as a segment start. Within that run, iBeginOfGrammar is the last
      // lemma-like or phon tag seen before a second numbering tag. iBeginOfSubjarea is the last
      // index of the run.
      int iBeginOfSubjarea = -1;
      int iBeginOfGrammar = -1;
      bool bIsFormative = true;
      n = 0;
      for (i = 0; i < ChildTagCount; i++) {
        Tag2 = ChildTagDict(i);
        if (i == 0 || Tag2.meBlock != ChildTagDict(i - 1).meBlock) {
          Tag2.miNum = 1;
        }
        if (!bIsFormative) {
          continue;
        }
        if (Tag2.meBlock != gM.nBlock.Wrd) {
          bIsFormative = false;
          continue;
        }
        switch (Tag2.msName) {
        case "lemma":
        case "lem.conj":
        case "lem.var":
        case "lem.add":
        case "lem.form":
        case "lem.formnorm":
        case "phon":
          if (n <= 1) {
            iBeginOfGrammar = i;
          }
          break;
        case msTAG_NUM_III:
        case msTAG_NUM_123:
        case msTAG_NUM_ABC:
          n++;
          break;
        default:
          break;
        }
        iBeginOfSubjarea = i;
      }

      // Looks for where the second language begins in that run, after the last headword tag. The
      // usage labels fam, vulg and enf seen up to that tag are noted, so that a repeat after it
      // counts as the start. The first match is marked miNum 1 and miLang 2, which ends the scan;
      // a numbering tag ends it with nothing marked.
      if (iBeginOfGrammar >= 0 && iBeginOfSubjarea >= 0) {
        bool bHasOccurred_fam = false;
        bool bHasOccurred_enf = false;
        bool bHasOccurred_vulg = false;
        for (i = 1; i <= iBeginOfGrammar; i++) {
          Tag2 = ChildTagDict(i);
          if (Tag2.msName != "usage") {
            continue;
          }
          s2 = Tag2.TextSum().Trim();
          switch (s2) {
          case "fam":
          case "fam.":
            bHasOccurred_fam = true;
            break;
          case "vulg":
          case "vulg.":
            bHasOccurred_vulg = true;
            break;
          case "enf":
            bHasOccurred_enf = true;
            break;
          default:
            continue;
          }
        }

        bool bFound = false;
        for (i = iBeginOfGrammar + 1; i <= iBeginOfSubjarea; i++) {
          Tag2 = ChildTagDict(i);
          s2 = Tag2.msName;
          switch (s2) {
          case "normal":
            // Space and colon runs are passed over. Otherwise an italic just before the run, past
            // an optional sep.colon, takes the mark when it is a subject label or not a grammar
            // label.
            if (Tag2.TextSum() == " " || Tag2.TextSum().Trim() == ":") {
              continue;
            }
            if (i > iBeginOfGrammar + 1) {
              Tag1 = Tag2.PrevBrotherTagDict();
              if (Tag1 != null) {
                if (Tag1.msName == "sep.colon") {
                  Tag1 = Tag1.PrevBrotherTagDict();
                }
              }
              // For [lemma "Haus", sep.space, italic "n", normal "house"], "n" is in mssaGrammar
              // and not in mssaSubjArea, so the normal run itself is marked.
              if (Tag1 != null) {
                if (Tag1.msName == "italic") {
                  if (TagContainsSubjArea(Tag1)) {
                    Tag2 = Tag1;
                  } else if (!TagContainsGrammar(Tag1)) {
                    Tag2 = Tag1;
                  }
                }
              }
            }
            Tag2.miNum = 1;
            Tag2.miLang = 2;
            bFound = true;
            break;
          // Inside brackets, the mark goes to the tag where the bracket opened.
          case "normal.br":
            Tag1 = ChildTagDict(iaBracketBeg[i]);
            Tag1.miNum = 1;
            Tag1.miLang = 2;
            bFound = true;
            break;
          case "subjarea":
            // A subject label right before a numbering tag belongs to that numbered part and is
            // passed over. One inside brackets marks the bracket start, and one after an italic
            // "besonders" marks that italic instead.
            if (Tag2.HasNextBrotherTag() && gV.StrBeginsWithB(Tag2.NextBrotherTagDict().msName, "num.")) {
              continue;
            }
            if (iaBracketBeg[i] > 0) {
              Tag1 = ChildTagDict(iaBracketBeg[i]);
              Tag1.miNum = 1;
              Tag1.miLang = 2;
              bFound = true;
              break;
            }
            if (Tag2.HasPrevBrotherTag()) {
              if (Tag2.PrevBrotherTagDict().msName == "italic") {
                if (Tag2.PrevBrotherTagDict().TextSum().Trim() == "besonders") {
                  Tag2 = Tag2.PrevBrotherTagDict();
                }
              }
            }
            Tag2.miNum = 1;
            Tag2.miLang = 2;
            bFound = true;
            break;
          case msTAG_NUM_III:
          case msTAG_NUM_123:
          case msTAG_NUM_ABC:
            bFound = true;
            break;
          case "usage":
            bool bRepeated = false;
            s2 = Tag2.TextSum().Trim();
            switch (s2) {
            case "fam":
            case "fam.":
              if (bHasOccurred_fam) {
                bRepeated = true;
              } else {
                bHasOccurred_fam = true;
              }
              break;
            case "vulg":
            case "vulg.":
              if (bHasOccurred_vulg) {
                bRepeated = true;
              } else {
                bHasOccurred_vulg = true;
              }
              break;
            case "enf":
              if (bHasOccurred_enf) {
                bRepeated = true;
              } else {
                bHasOccurred_enf = true;
              }
              break;
            }
            if (bRepeated) {
              Tag2.miNum = 1;
              Tag2.miLang = 2;
              bFound = true;
            }
            break;
          default:
            continue;
          }
          // The break inside the switch only leaves the switch; this pair of statements then ends
          // the for loop at the first match.
          if (!bFound) {
            continue;
          }
          break;
        }
        // With no match, the last tag of the run is marked, but only if it is an italic that is
        // not a grammar label and the entry has no phrase.
        if (!bFound) {
          Tag2 = ChildTagDict(iBeginOfSubjarea);
          if (Tag2.msName == "italic") {
            if (!bPhraseAlreadyThere) {
              if (!TagContainsGrammar(Tag2)) {
                Tag2.miNum = 1;
                Tag2.miLang = 2;
              }
            }
          }
        }
      }

      // Language pass over all children. b is set after a language-1 example and stays set until
      // the start of its translation is marked. j is the last language seen; it is used to skip
      // bracketed examples and reference labels right after a language-2 start.
      b = false;
      j = -1;
      for (i = 0; i < ChildTagCount; i++) {
        Tag2 = ChildTagDict(i);
        s2 = Tag2.msName;
        switch (s2) {
        case "bracket":
          // An opening "(" in a phrase starts the translation when its bracket holds neither
          // normal nor example text.
          if (b) {
            if (Tag2.meBlock == gM.nBlock.Phr) {
              if (Tag2.TextSum().Trim() == "(") {
                n = 0;
                if (iaBracketBeg[i] > 0) {
                  n = iaBracketBeg[i];
                } else {
                  n = i;
                }
                if (!baNormalInBracket[n]) {
                  if (!baExampleInBracket[n]) {
                    Tag2.miLang = 2;
                    Tag2.miNum = 1;
                    b = false;
                  }
                }
              }
            }
          }
          break;
        case "example":
        case "example.br": {
            if (Tag2.msName == "example.br") {
              if (j == 2) {
                break;
              }
            }
            Tag1 = null;
            if (Tag2.msName == "example.br") {
              Tag1 = ChildTagDict(iaBracketBeg[i]);
            } else {
              Tag1 = Tag2;
            }
            // An example starts language 1, and a usage, italic or subjarea label right before it
            // is taken in. Then the sep before that gets language 1, or, after num.1 or num.a, the
            // label or example itself does.
            b = true;
            Tag1.miLang = 1;
            if (Tag1.HasPrevBrotherTag()) {
              if (Tag1.PrevBrotherTagDict().msName == "usage" || Tag1.PrevBrotherTagDict().msName == "italic"
                || Tag1.PrevBrotherTagDict().msName == "subjarea") {
                Tag1 = Tag1.PrevBrotherTagDict();
              }
            }
            if (Tag1.HasPrevBrotherTag()) {
              if (Tag1.PrevBrotherTagDict().msName == "sep") {
                Tag1.PrevBrotherTagDict().miLang = 1;
              } else if (Tag1.PrevBrotherTagDict().msName == msTAG_NUM_123 || Tag1.PrevBrotherTagDict().msName == msTAG_NUM_ABC) {
                Tag1.miLang = 1;
              }
            }
            break;
          }
        case "normal.br":
          if (!b) {
            break;
          }
          if (Tag2.meBlock == gM.nBlock.Phr) {
            Tag1 = ChildTagDict(iaBracketBeg[i]);
            Tag1.miLang = 2;
            Tag1.miNum = 1;
            b = false;
          }
          break;
        case "normal":
        case "subjarea":
          // In a phrase, the first normal or subjarea run after an example starts language 2. The
          // italic before it takes the mark instead under the same label rule as above.
          if (b && Tag2.meBlock == gM.nBlock.Phr) {
            if (i > 0) {
              Tag1 = Tag2.PrevBrotherTagDict();
              if (Tag1 != null) {
                if (Tag1.msName == "sep.colon") {
                  Tag1 = Tag1.PrevBrotherTagDict();
                }
              }
              if (Tag1 != null) {
                if (Tag1.msName == "italic") {
                  if (TagContainsSubjArea(Tag1)) {
                    Tag2 = Tag1;
                  } else if (!TagContainsGrammar(Tag1)) {
                    Tag2 = Tag1;
                  }
                }
              }
            }
            Tag2.miLang = 2;
            Tag2.miNum = 1;
            b = false;
            break;
          }
          // In a headword block, the run needs at least one italic or usage label right before it.
          // Before those labels, past an example for HW_LAT_DEU or a phon otherwise, must come the
          // msTAG_SEP tag or a lem.var. The run, or its italic neighbour, then starts language 2.
          if (Tag2.meBlock != gM.nBlock.Wrd) {
            break;
          }
          bool bItalicSkippedAtLeastOnce = false;
          Tag1 = Tag2.PrevBrotherTagDict();
          while (Tag1 != null && (Tag1.msName == "italic" || Tag1.msName == "usage")) {
            bItalicSkippedAtLeastOnce = true;
            Tag1 = Tag1.PrevBrotherTagDict();
          }
          if (!bItalicSkippedAtLeastOnce) {
            break;
          }
          if (nDictType == cEDict.nType.HW_LAT_DEU) {
            if (Tag1 != null) {
              if (Tag1.msName == "example") {
                Tag1 = Tag1.PrevBrotherTagDict();
              }
            }
          } else if (Tag1 != null) {
            if (Tag1.msName == "phon") {
              Tag1 = Tag1.PrevBrotherTagDict();
            }
          }
          if (Tag1 == null || (Tag1.msName != msTAG_SEP && Tag1.msName != "lem.var")) {
            break;
          }
          Tag1 = Tag2.PrevBrotherTagDict();
          if (Tag1 != null) {
            if (Tag1.msName == "italic") {
              if (TagContainsSubjArea(Tag1)) {
                Tag2 = Tag1;
              } else if (!TagContainsGrammar(Tag1)) {
                Tag2 = Tag1;
              }
            }
          }
          Tag2.miLang = 2;
          Tag2.miNum = 1;
          b = false;
          break;
        case "sep":
          // A sep outside brackets starts a new segment. Its language is 1 when an example follows
          // directly.
          if (iaBracketBeg[i] >= 0) {
            break;
          }
          Tag2.miNum = 1;
          if (i < ChildTagCount - 1 && ChildTagDict(i + 1).msName == "example") {
            Tag2.miLang = 1;
          }
          break;
        case msTAG_NUM_III:
        case msTAG_NUM_123:
        case msTAG_NUM_ABC:
          // A numbering tag, or the br or sep before it, starts a segment: language 1 when the tag
          // is the msTAG_SEP tag, else 2. j records this language, so that after a language-2
          // start the following reference labels and bracketed examples are not marked.
          Tag1 = Tag2;
          if (Tag1.HasPrevBrotherTag()) {
            s2 = Tag1.PrevBrotherTagDict().msName;
            if (s2 == "br" || s2 == "sep") {
              Tag1 = Tag1.PrevBrotherTagDict();
            }
          }
          Tag1.miLang = Tag2.msName == msTAG_SEP ? 1 : 2;
          Tag1.miNum = 1;
          j = Tag1.miLang;
          break;
        case "italic":
          s2 = Tag2.TextSum().Trim();
          switch (s2) {
          case "abbr von":
          case "abbr of":
          case "Abk =":
          case "Abk von":
          case "contr von":
          case "contr of":
          // Reference labels such as "siehe" start language 2, unless language 2 is already
          // current.
          case "siehe": {
              if (j == 2) {
                break;
              }
              Tag2.miNum = 1;
              Tag2.miLang = 2;
              break;
            }
          default:
            // Another italic in a phrase, outside brackets and after an example, starts language 2
            // when the next sibling is not in the phrase block.
            if (b) {
              if (Tag2.meBlock == gM.nBlock.Phr) {
                Tag1 = Tag2.NextBrotherTagDict();
                if (iaBracketBeg[i] < 0) {
                  if (Tag1 == null || Tag1.meBlock != gM.nBlock.Phr) {
                    Tag2.miLang = 2;
                    Tag2.miNum = 1;
                    b = false;
                  }
                }
              }
            }
            break;
          }
          break;
        default:
          break;
        }
        // j follows the language just set; when the mark moved to a label, it is the label's.
        if (Tag2.miLang > 0) {
          j = Tag2.miLang;
        }
      }

      // Turns the marks into numbers over all descendants in document order. The counter grows at
      // each tag with a positive miNum or a change of language, and every tag gets the counter and
      // the current language, which is 1 before any mark. Marks (-1,-1), (1,1), (-1,-1), (1,2)
      // give (0,1), (1,1), (1,1), (2,2).
      int miNumAutoIncrementer = 0;
      j = 1; // default langNr.
      Tag = NextTagDict;
      for (; Tag != null && Tag.HasParent(this); Tag = Tag.NextTagDict) {
        if (Tag.miNum > 0 || (Tag.miLang > 0 && Tag.miLang != j)) {
          miNumAutoIncrementer++;
        }
        if (Tag.miLang > 0) {
          j = Tag.miLang;
        }
        Tag.miNum = miNumAutoIncrementer;
        Tag.miLang = j;
      }

      // Phrase numbers. Wrd tags get 0, and a tag in a phrase block starts a new phrase after any
      // Wrd tag or when its language turns to 1 from another. Blocks Wrd, Phr lang 1, Phr lang 2,
      // Phr lang 1 give 0, 1, 1, 2.
      n = 0;
      Tag = NextTagDict;
      j = -1;
      bool bPhraseOccurredAtSeveralTags = false;
      for (; Tag != null && Tag.HasParent(this); Tag = Tag.NextTagDict) {
        if (Tag.meBlock == gM.nBlock.Wrd) {
          Tag.miPhrNum = 0;
          bPhraseOccurredAtSeveralTags = true;
          continue;
        }
        if (bPhraseOccurredAtSeveralTags || (Tag.miLang == 1 && j != 1)) {
          n++;
          bPhraseOccurredAtSeveralTags = false;
        }
        if (Tag.miLang > 0) {
          j = Tag.miLang;
        }
        Tag.miPhrNum = n;
      }

      // When gV.Confirm(false) returns true, Save_DEV writes the labelled tree to memory. That
      // text is put on the clipboard after the edict text and a line of 80 '#' characters.
      if (gV.Confirm(false)) {
        System.IO.MemoryStream           oStream = new System.IO.MemoryStream();
        cPlainTextWriter               swr = gM.Data.CreatePlainTextWriter(oStream, gM.mencIO);

        Save_DEV(swr);
        swr.Flush();
        string ss = vsEDictText + "\r\n\r\n" + new string('#', 80) + "\r\n\r\n" + System.Text.Encoding.UTF8.GetString(oStream.ToArray());
        cData.SecureClose(swr);
        gM.OS.ClipboardSetText(ss);
      }
    }
    /// <summary>
    /// True when the trimmed text is itself in mssaGrammar, or when the prefix length
    /// mssaGrammar.MaxMatchPrefixLen reports covers the whole text.
    /// </summary>
    static private bool TagContainsGrammar(cDictEntryXmlTag vTag) {
      string                          s;
      bool                            b;

      s = vTag.TextSum().Trim();
      b = false;
      if (mssaGrammar.Contains(s)) {
        b = true;
      } else if (mssaGrammar.MaxMatchPrefixLen(s, true, true, true, true) == s.Length) {
        b = true;
      }
      return b;
    }
    /// <summary>
    /// True only when every part of the trimmed text is in mssaSubjArea. A trailing colon goes
    /// first and " und " counts as a comma. Each part then loses a trailing '.' or ':', a leading
    /// '(' and a trailing ')' and is trimmed, so "MED und PHARM:" is tested as "MED" and "PHARM".
    /// Text that is empty after the first step gives false.
    /// </summary>
    static private bool TagContainsSubjArea(cDictEntryXmlTag vTag) {
      string                          s;
      bool                            b;
      string[]                        vs;

      s = vTag.TextSum().Trim();
      s = gV.NoSuffixB(s, ':');
      if (string.IsNullOrEmpty(s)) {
        return false;
      }
      s = gV.SReplace(s, " und ", ", ");
      vs = s.Split(new char[] { ',' });
      b = true;
      foreach (string s2 in vs) {
        s = s2;
        s = gV.NoSuffixB(s, '.');
        s = gV.NoSuffixB(s, ':');
        s = gV.NoPrefixB(s, '(');
        s = gV.NoSuffixB(s, ')');
        if (!mssaSubjArea.Contains(s.Trim())) {
          b = false;
          break;
        }
      }
      return b;
    }
    /// <summary>
    /// True when both tags share language, block and segment number; false for null. After
    /// PrepareEnterToVoc this tells whether two tags lie in one segment.
    /// </summary>
    internal bool IsSameLangBlockNumAs(cDictEntryXmlTag vTag) {
      return vTag != null && miLang == vTag.miLang && meBlock == vTag.meBlock && miNum == vTag.miNum;
    }
    internal bool IsSameLangBlockPhrNumAs_UNUSED(cDictEntryXmlTag vTag) {
      return vTag != null && miLang == vTag.miLang && meBlock == vTag.meBlock && miPhrNum == vTag.miPhrNum;
    }
    /// <summary>
    /// Returns a new style object bound to this tag on every access.
    /// </summary>
    internal cDictEntryXmlStyle Style {
      get {
        return new cDictEntryXmlStyle(this);
      }
    }

    /// <summary>
    /// Separator text to put before this text tag, chosen by its parent's name. The POS-separating
    /// tag gives a blank line and num.1 a line break. num.a gives two spaces when the parent
    /// follows a br tag and one space otherwise; any other parent gives nothing. The POS tag is
    /// tested first, so if vsPOSSeparatingNum is num.1 the blank line wins. The tag needs a parent,
    /// as the parent's name is read before any check.
    /// </summary>
    internal string TextTagSep(string vsPOSSeparatingNum) {
      string                   s;

      s = ParentTagDict.msName;
         if (s == vsPOSSeparatingNum) return "\r\n\r\n";
    else if (s == msTAG_NUM_123) return "\r\n";
    else if (s == msTAG_NUM_ABC) {
        if (HasParent() && ParentTagDict.HasPrevBrotherTag()) {
            if (ParentTagDict.PrevBrotherTagDict().msName == "br") return "  ";
        }
        return " ";
    } else return "";
    }
  }
}
