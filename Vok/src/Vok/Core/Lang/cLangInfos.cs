/*
 * Holds the program's table of languages as a list of cLangInfo records and two dictionaries, one
 * keyed by ISO code and one by lowercase name. The dictionaries are handed to each cLangInfo
 * constructor, and every lookup here reads them. The table is filled either by SetPrefs from the
 * built-in entries or by Load from a file that Save wrote as a record count followed by the
 * records. Name lookups first ask the UI to map the name to a code and fall back to the name
 * dictionary. The query methods return one property of the found record, or a neutral default when
 * none matches. GetIsoLangCboItemArray turns the table into combo-box items, with optional special
 * entries first and the rest sorted.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.Lang {
    /// <summary>
    /// A new instance has an empty list and empty dictionaries, so Count is 0 and every lookup
    /// returns its default until SetPrefs or Load has run. Lookups by cIsoLang use the ISO-code
    /// dictionary. Lookups by display name go through the cUI argument and then the lowercase-name
    /// dictionary. Index lookups use the list, whose order is the order in which records were
    /// added.
    /// </summary>
    public class cLangInfos    {
    /// <summary>
    /// The lowercase German letters ä, ö, ü and ß as one string. Nothing in this class reads it.
    /// </summary>
    internal const string msSPECIAL_CHAR_GERMAN = "äöüß";

    /// <summary>
    /// Rebuilds the table from the built-in entries below. Load also calls it when a file is
    /// missing and the caller asks for this fallback. The order of the calls here becomes the list
    /// order, which sets the indexes used by LangInfo(int) and the order in which Save writes the
    /// records.
    /// </summary>
    internal void SetPrefs() {
        // Empties only the list before the entries are re-added. Without this, a second call would
        // append every built-in entry again behind the first set.
        mLangInfos.Clear();
        //CharSet (see https://msdn.microsoft.com/en-us/library/system.drawing.font.gdicharset.aspx)
        //  https://en.wikipedia.org/wiki/ISO_639-1
        AddAncient("ave", "ave", "ae", -1, "Avestan", "Avestisch/Awestisch", "avestique");
        AddAncient("chu", "chu", "cu", -1, "Church Slavic/Old Slavonic/Church Slavonic/Old Bulgarian/Old Church Slavonic", "Kirchenslawisch", "slavon d'église/vieux slave/slavon liturgique/vieux bulgare");
        // Latin is the only entry given a vsAutoRigPuzReplace string, which is a comma-separated
        // list of items. It also passes a special-character string and an extra name in
        // vsLangListOther. All other optional parameters keep their defaults.
        AddAncient("lat", "lat", "la", 0  , "Latin"                                                                      , "Latein/Lateinisch", "latin"                                      , vsSpecialChar: "æÆāēīōūăĕĭŏŭ", vsAutoRigPuzReplace: "æae, āa, ēe, īi, ōo, ūu, ăa, ĕe, ĭi, ŏo, ŭu, ÆAe, ĀA, ĒE, ĪI, ŌO, ŪU, ĂA, ĔE, ĬI, ŎO, ŬU", vsLangListOther: "latino/latín");
        AddAncient("pli", "pli", "pi", -1, "Pali", "Pali", "pali");
        // Named arguments may appear in any order, as they do across these lines; they always land
        // in the same parameter of the wrapper. Here veReqSize is Large. With the defaults 8.25
        // and 2, SuggestFontSize gives 8.25 × 1.5 = 12.375 for this language.
        AddAncient("san", "san", "sa", 0  , "Sanskrit", "Sanskrit", "Sanscrit", veReqSize: cLangInfo.nReqFontSize.Large, vsLangListItalian: "Sanscrito", vsLangListSpanish: "Sánscrito", vsLangListNative: "संस्कृत");

        // Esperanto passes a value for every name column plus a special-character string. Since
        // its charset is 0, Add sets neither of its two script flags.
        AddConstructed("epo", "epo", "eo", 0   , "Esperanto", "Esperanto", "espéranto", vsLangListItalian: "Esperanto", vsLangListSpanish: "Esperanto", vsLangListNative: "Esperanto", vsLangListOther: "Εσπηραντο/Эсперанто", vsSpecialChar: "ĉĝĥĵŝŭĈĜĤĴŜŬ");
        AddConstructed("ido", "ido", "io", -1, "Ido", "", "ido");
        AddConstructed("ile", "ile", "ie", -1, "Interlingue", "Interlingue", "interlingue");
        AddConstructed("ina", "ina", "ia", -1, "Interlingua/International Auxiliary Language Association", "Interlingua/IALA", "interlingua/langue auxiliaire internationale");
        AddConstructed("vol", "vol", "vo", -1, "Volapük", "Volapük", "volapük");

        AddLiving("aar", "aar", "aa", -1, "Afar", "Danakil-Sprache", "afar");
        AddLiving("abk", "abk", "ab", -1, "Abkhazian", "Abchasisch/Apsua", "abkhaze");
        AddLiving("afr", "afr", "af", 0  , "Afrikaans", "Afrikaans", "Afrikaans", vsLangListItalian: "Afrikaans", vsLangListSpanish: "Afrikaans", vsLangListNative: "Afrikaans", vsSpecialChar: "ëËïÏ");
        AddLiving("aka", "aka", "ak", -1, "Akan", "Volta-Comoe-Sprachen/Akan-Sprachen", "akan");
        AddLiving("amh", "amh", "am", 0  , "Amharic", "Amharisch", "amharique");
        // Charset 178 makes Add set lbArabRght for Arabic. XLarge makes SuggestFontSize return the
        // normal size times vfMaxFac, which is 8.25 × 2 = 16.5 with the defaults.
        AddLiving("ara", "ara", "ar", 178, "Arabic", "Arabisch", "Arabe", veReqSize: cLangInfo.nReqFontSize.XLarge, vsLangListItalian: "Arabo", vsLangListSpanish: "Árabe", vsLangListNative: "العربية");
        AddLiving("arg", "arg", "an", -1, "Aragonese", "Aragonesisch", "aragonais/Aragonés");
        AddLiving("asm", "asm", "as", 0  , "Assamese", "Assamesisch/Asamiya", "assamais");
        AddLiving("ava", "ava", "av", -1, "Avaric", "Awarisch/Avarisch", "avar");
        AddLiving("aym", "aym", "ay", -1, "Aymara", "Aymara-Sprache", "aymara");
        AddLiving("aze", "aze", "az", 162, "Azerbaijani/Azeri", "Aserbaidschanisch/Azerbajdzanisch", "Azéri" , vsLangListItalian: "Azero", vsLangListSpanish: "Azerí", vsLangListNative: "Azərbaycan\u00ADılı");
        AddLiving("bak", "bak", "ba", 204, "Bashkir", "Baschkirisch", "bachkir");
        AddLiving("bam", "bam", "bm", -1, "Bambara", "Bambara-Sprache", "bambara");
        AddLiving("bel", "bel", "be", 204, "Belarusian", "Belarussisch/Weißrussisch", "Biélorusse" , vsLangListItalian: "Bielorusso", vsLangListSpanish: "Bielorruso", vsLangListNative: "Беларускі", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("ben", "ben", "bn", 0  , "Bengali", "Bengali", "bengali");
        AddLiving("bis", "bis", "bi", -1, "Bislama", "Beach-la-mar", "bichlamar");
        AddLiving("bod", "bod", "bo", 0  , "Tibetan", "Tibetisch", "tibétain");
        AddLiving("bos", "bos", "bs", 204, "Bosnian", "Bosnisch", "bosniaque" , vsLangListNative: "bosanski");
        AddLiving("bre", "bre", "br", 0  , "Breton", "Bretonisch", "breton" , vsLangListNative: "brezhoneg");
        AddLiving("bul", "bul", "bg", 204, "Bulgarian", "Bulgarisch", "Bulgare"       , vsLangListItalian: "Bulgaro", vsLangListSpanish: "Búlgaro", vsLangListNative: "български", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("cat", "cat", "ca", 0  , "Catalan/Valencian", "Katalanisch", "catalan/valencien", vsLangListItalian: "Catalano", vsLangListSpanish: "Catalán"            , vsLangListNative: "català", vsSpecialChar: "çÇëËïÏ");
        AddLiving("ces", "ces", "cs", 238, "Czech", "Tschechisch", "Tchèque"                        , vsLangListItalian: "Ceco", vsLangListSpanish: "Checo"                               , vsLangListNative: "čeština", vsSpecialChar: "čďěňřšťůžČĎĚŇŘŠŤŮŽ");
        AddLiving("cha", "cha", "ch", -1, "Chamorro", "Chamorro-Sprache", "chamorro");
        AddLiving("che", "che", "ce", -1, "Chechen", "Tschetschenisch", "tchétchène");
        AddLiving("chv", "chv", "cv", -1, "Chuvash", "Tschuwaschisch", "tchouvache");
        AddLiving("cor", "cor", "kw", -1, "Cornish", "Kornisch", "cornique");
        AddLiving("cos", "cos", "co", 0  , "Corsican", "Korsisch", "corse" , vsLangListNative: "Corsu");
        AddLiving("cre", "cre", "cr", -1, "Cree", "Cree-Sprache", "cree");
        AddLiving("cym", "cym", "cy", 0  , "Welsh", "Walisisch", "gallois" , vsLangListNative: "Cymraeg");

        AddLiving("dan", "dan", "da", 0  , "Danish", "Dänisch", "Danois"          , vsLangListItalian: "Danese", vsLangListSpanish: "Danés", vsLangListNative: "dansk", vsSpecialChar: "åÅæÆøØ", vsLangListOther: "Dana/Δανικός/Danski/Duński/Dinamarquês/Датский");
        // German is one of five entries with a veHapiLang value: deu, eng, fra, ita and spa.
        // HapiLang returns None for every other language. It is also one of six entries with
        // vsAutoRigPuzPrefixes: deu, ell, eng, fra, ita and spa. Its explicit Normal size equals
        // the default.
        AddLiving("deu", "deu", "de", 0  , "German", "Deutsch", "Allemand"         , vsLangListItalian: "Tedesco", vsLangListSpanish: "Alemán", vsLangListNative: "Deutsch", veReqSize: cLangInfo.nReqFontSize.Normal, veHapiLang: gM.nHapiLang.GE, vsAutoRigPuzPrefixes: "der, die, der/die, das", vsLangListOther: "Tysk/Germana/Γερμανικός/Njemački/Niemiecki/Alemão/Немецкий");
        AddLiving("div", "div", "dv", 0  , "Divehi/Dhivehi/Maldivian", "Maledivisch/Dhivehi", "Dhivehi/maldivien", veReqSize: cLangInfo.nReqFontSize.XLarge, vsLangListItalian: "Dhivehi", vsLangListSpanish: "Dhivehi", vsLangListNative: "ދިވެހިބަސް");
        AddLiving("dzo", "dzo", "dz", -1, "Dzongkha", "Dzongkha", "dzongkha");

        // Charset 161 is neither one of the four values that set lbThaiEtc nor one of the two that
        // set lbArabRght, so both flags stay false for Greek.
        AddLiving("ell", "ell", "el", 161, "Greek/Modern Greek/Modern Greek (1453-)", "Griechisch/Neugriechisch", "Grec/grec moderne", vsLangListNative: "ελληνικά", vsLangListItalian: "Greco"         , vsLangListSpanish: "Griego"     , vsLangListOther: "Græsk/Greka/Ελληνικός/Grčki/Grecki/Grego/Греческий/Grekisk", veReqSize: cLangInfo.nReqFontSize.Large, vsAutoRigPuzPrefixes: "ο, η, το");
        AddLiving("eng", "eng", "en", 0  , "English/British/British English", "Englisch/Britisch/Englisch (UK)/Englisch (GB)/Britisches Englisch", "Anglais" , vsLangListItalian: "Inglese", vsLangListSpanish: "Inglés", vsLangListNative: "English/British/British English", veHapiLang: gM.nHapiLang.UK, vsAutoRigPuzPrefixes: "to", vsLangListOther: "Engelsk/Angla/Αγγλικός/Engleski/Angielski/Inglês/Английский/ingiliz/ingilizce/");
        AddLiving("est", "est", "et", 186, "Estonian", "Estnisch", "Estonien"       , vsLangListItalian: "Estone", vsLangListSpanish: "Estonio", vsLangListNative: "eesti");
        AddLiving("eus", "eus", "eu", 0  , "Basque", "Baskisch/Euskara", "Basque", vsLangListItalian: "Basco", vsLangListSpanish: "Vasco", vsLangListNative: "euskara");
        AddLiving("ewe", "ewe", "ee", -1, "Ewe", "Ewe-Sprache", "éwé");

        AddLiving("fao", "fao", "fo", 0  , "Faroese/Faeroese", "Färöisch/Färingisch/Färöer/Faröer/Faröisch", "Féroïen"               , vsLangListItalian: "Faroese", vsLangListSpanish: "Feroés", vsLangListNative: "føroyskt", vsSpecialChar: "æÆøØðÐýÝ");
        AddLiving("fas", "fas", "fa", 178, "Persian", "Farsi/Persisch", "Farsi/persan", vsLangListItalian: "Farsi", vsLangListSpanish: "Persa", vsLangListNative: "فارسى", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("fij", "fij", "fj", -1, "Fijian", "Fidschi-Sprache", "fidjien");
        AddLiving("fin", "fin", "fi", 0  , "Finnish", "Finnisch", "Finnois/Finlandais"      , vsLangListItalian: "Finlandese", vsLangListSpanish: "Finlandés", vsLangListNative: "suomi");
        AddLiving("fra", "fra", "fr", 0  , "French", "Französisch", "Français/Francais"    , vsLangListItalian : "Francese", vsLangListSpanish: "Francés", vsLangListNative: "français/francais", vsSpecialChar: "çÇëËïÏœŒ", veHapiLang: gM.nHapiLang.FR, vsAutoRigPuzPrefixes: "le, la, le/la, l', les", vsLangListOther: "Fransk/Franca/Γαλλικός/Francuski/Francês/Французский/fransiz");
        AddLiving("fry", "fry", "fy", 0  , "Western Frisian/Frisian", "Westfriesisch/Friesisch", "frison occidental", vsLangListNative: "Frysk", vsSpecialChar: "ëËïÏ");
        AddLiving("ful", "ful", "ff", -1, "Fulah", "Ful", "peul");

        AddLiving("gla", "gla", "gd", -1, "Gaelic/Scottish Gaelic", "Gälisch-Schottisch/Schottisch-Gälisch/Gälisch/Ersisch", "gaélique/gaélique écossais");
        AddLiving("gle", "gle", "ga", 0  , "Irish", "Irisch", "irlandais" , vsLangListNative: "Gaeilge");
        AddLiving("glg", "glg", "gl", 0, "Galician", "Galizisch/Galicisch", "Galicien", vsLangListItalian: "Galiziano", vsLangListSpanish: "Gallego", vsLangListNative: "galego");
        AddLiving("glv", "glv", "gv", -1, "Manx", "Manx", "manx/mannois");
        AddLiving("grn", "grn", "gn", -1, "Guarani", "Guaraní-Sprache", "guarani");
        AddLiving("guj", "guj", "gu", 0  , "Gujarati", "Gujarati/Gujarati-Sprache", "Gujarati", vsLangListItalian: "Gujarati", vsLangListSpanish: "Gujarati", vsLangListNative: "ગુજરાતી", veReqSize: cLangInfo.nReqFontSize.Large);

        AddLiving("hat", "hat", "ht", -1, "Haitian/Haitian Creole", "Haitisch/Haitianisch", "haïtien/créole haïtien");
        AddLiving("hau", "hau", "ha", 0  , "Hausa", "Haussa-Sprache/Haussa/Hausa", "haoussa");
        // Charset 177 sets lbArabRght in Add, just as 178 does. Among the other entries, arc and
        // hbo also pass 177, and ara, fas, uig and urd pass 178.
        AddLiving("heb", "heb", "he", 177, "Hebrew/Modern Hebrew", "Hebräisch/Modernhebräisch/Modern-Hebräisch/Ivrit/Ivrith/Iwrit/Iwrith", "Hébreu", vsLangListNative: "עברית", vsLangListItalian: "Ebraico", vsLangListSpanish: "Hebreo", veReqSize: cLangInfo.nReqFontSize.Large, vsLangListOther: "hébraïque");
        AddLiving("her", "her", "hz", -1, "Herero", "Herero-Sprache", "herero");
        AddLiving("hin", "hin", "hi", 0  , "Hindi", "Hindi", "Hindi", vsLangListItalian: "Hindi", vsLangListSpanish: "Hindi", vsLangListNative: "हिंदी", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("hmo", "hmo", "ho", -1, "Hiri Motu", "Hiri-Motu", "hiri motu");
        AddLiving("hrv", "hrv", "hr", 238, "Croatian", "Kroatisch", "Croate", vsLangListItalian: "Croato", vsLangListSpanish: "Croata", vsLangListNative: "hrvatski", vsSpecialChar: "čČćĆđĐšŠžŽ", vsLangListOther: "Kroatisk/Kroata/Κροατικός/Hrvatski/Chorwacki/Хорватский");
        AddLiving("hun", "hun", "hu", 238, "Hungarian", "Ungarisch", "Hongrois", vsLangListItalian: "Ungherese", vsLangListSpanish: "Húngaro", vsLangListNative: "magyar", vsSpecialChar: "őŐűŰ");
        AddLiving("hye", "hye", "hy", 0  , "Armenian", "Armenisch", "Arménien", vsLangListItalian: "Armeno", vsLangListSpanish: "Armenio", vsLangListNative: "Հայերեն", veReqSize: cLangInfo.nReqFontSize.Large);

        AddLiving("ibo", "ibo", "ig", 0  , "Igbo", "Ibo-Sprache", "igbo" , vsLangListNative: "Igbo");
        AddLiving("iii", "iii", "ii", 0  , "Sichuan Yi", "", "yi de Sichuan");
        AddLiving("iku", "iku", "iu", 0  , "Inuktitut", "Inuktitut", "inuktitut");
        AddLiving("ind", "ind", "id", 0  , "Indonesian", "Indonesisch", "Indonésien", vsLangListItalian: "Indonesiano", vsLangListSpanish: "Indonesio", vsLangListNative: "Bahasa Indonesia");
        AddLiving("ipk", "ipk", "ik", -1, "Inupiaq", "Inupiaq", "inupiaq");
        AddLiving("isl", "isl", "is", 0  , "Icelandic", "Isländisch", "Islandais"   , vsLangListItalian: "Islandese", vsLangListSpanish: "Islandés", vsLangListNative: "íslenska", vsSpecialChar: "æÆðÐýÝþÞ");
        AddLiving("ita", "ita", "it", 0  , "Italian", "Italienisch", "Italien"      , vsLangListItalian: "Italiano", vsLangListSpanish: "Italiano", vsLangListNative: "italiano", veHapiLang: gM.nHapiLang.IT, vsAutoRigPuzPrefixes: "il, la, il/la, l', lo, i, le, gli", vsLangListOther: "Italiensk/Itala/Ιταλικός/Talijanski/Włoski/Итальянский/italyan/italyanca");

        AddLiving("jav", "jav", "jv", -1, "Javanese", "Javanisch", "javanais");
        // Charset 128 sets lbThaiEtc in Add. kor passes 129 and zho passes 134, which set the same
        // flag. No entry in this list passes 136, the fourth value that Add checks.
        AddLiving("jpn", "jpn", "ja", 128, "Japanese", "Japanisch", "Japonais"     , vsLangListItalian: "Giapponese", vsLangListSpanish: "Japonés", vsLangListNative: "日本語", veReqSize: cLangInfo.nReqFontSize.XLarge, vsLangListOther: "japonca/japonyali");

        AddLiving("kal", "kal", "kl", 0  , "Kalaallisut/Greenlandic", "Grönländisch", "groenlandais");
        AddLiving("kan", "kan", "kn", 0  , "Kannada", "Kannada", "Kannada", vsLangListItalian: "Kannada", vsLangListSpanish: "Kannada", vsLangListNative: "ಕನ್ನಡ", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("kas", "kas", "ks", -1, "Kashmiri", "Kaschmiri", "kashmiri");
        AddLiving("kat", "kat", "ka", 0  , "Georgian", "Georgisch", "Géorgien", vsLangListItalian: "Georgiano", vsLangListSpanish: "Georgiano", vsLangListNative: "ქართული", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("kau", "kau", "kr", -1, "Kanuri", "Kanuri-Sprache", "kanouri");
        AddLiving("kaz", "kaz", "kk", 204, "Kazakh", "Kasachisch", "Kazakh" , vsLangListItalian: "Kazaco", vsLangListSpanish: "Kazajo", vsLangListNative: "Қазащb", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("khm", "khm", "km", 0  , "Central Khmer", "Kambodschanisch", "khmer central");
        AddLiving("kik", "kik", "ki", -1, "Kikuyu/Gikuyu", "Kikuyu-Sprache", "kikuyu");
        AddLiving("kin", "kin", "rw", 0  , "Kinyarwanda", "Rwanda-Sprache", "rwanda" , vsLangListNative: "Kinyarwanda");
        AddLiving("kir", "kir", "ky", 204, "Kyrgyz/Kirghiz", "Kirgisisch", "Kirghiz"  , vsLangListItalian: "Kirghiso", vsLangListSpanish: "Kirguís", vsLangListNative: "Кыргыз", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("kom", "kom", "kv", -1, "Komi", "Komi-Sprachen", "kom");
        AddLiving("kon", "kon", "kg", -1, "Kongo", "Kongo", "kongo");
        AddLiving("kor", "kor", "ko", 129, "Korean", "Koreanisch", "Coréen"        , vsLangListItalian: "Coreano", vsLangListSpanish: "Coreano", vsLangListNative: "한국어", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("kua", "kua", "kj", -1, "Kuanyama/Kwanyama", "Kwanyama", "kuanyama/kwanyama");
        AddLiving("kur", "kur", "ku", 162, "Kurdish", "Kurdisch", "kurde" , vsSpecialChar: "çÇşŞ");

        AddLiving("lao", "lao", "lo", 0  , "Lao", "Laotisch", "lao");
        AddLiving("lav", "lav", "lv", 186, "Latvian", "Lettisch", "Letton" , vsLangListItalian: "Lettone", vsLangListSpanish: "Letón", vsLangListNative: "latviešu");
        AddLiving("lim", "lim", "li", -1, "Limburgan/Limburger/Limburgish", "", "limbourgeois");
        AddLiving("lin", "lin", "ln", -1, "Lingala", "LiNgala", "lingala");
        AddLiving("lit", "lit", "lt", 186, "Lithuanian", "Litauisch", "Lituanien", vsLangListItalian: "Lituano", vsLangListSpanish: "Lituano", vsLangListNative: "lietuvių");
        AddLiving("ltz", "ltz", "lb", 0, "Luxembourgish/Letzeburgesch", "Luxemburgisch/Letzeburgisch/Letzeburgesch/Letzebuergesch", "luxembourgeois", vsLangListNative: "Lëtzebuergesch");
        AddLiving("lub", "lub", "lu", -1, "Luba-Katanga", "Luba-Sprache", "luba-katanga");
        AddLiving("lug", "lug", "lg", -1, "Ganda", "Ganda-Sprache", "ganda");

        AddLiving("mah", "mah", "mh", -1, "Marshallese", "Marschallesisch", "marshall");
        AddLiving("mal", "mal", "ml", 0  , "Malayalam", "Malayalam", "malayalam");
        AddLiving("mar", "mar", "mr", 0  , "Marathi", "Marathi", "Marathi", vsLangListItalian: "Marathi", vsLangListSpanish: "Marathi", vsLangListNative: "मराठी", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("mkd", "mkd", "mk", 204, "Macedonian", "Mazedonisch/Makedonisch", "Macédonien", vsLangListItalian   : "Macedone", vsLangListSpanish  : "Macedonio", vsLangListNative: "македонски јазик");
        AddLiving("mlg", "mlg", "mg", -1, "Malagasy", "", "malgache");
        AddLiving("mlt", "mlt", "mt", 0  , "Maltese", "Maltesisch", "maltais" , vsLangListNative: "Malti", vsSpecialChar: "ċĊġĠħĦżŻ");
        AddLiving("mol", "mol", "mo", -1, "Moldavian", "Moldauisch", "moldave");
        AddLiving("mon", "mon", "mn", 204, "Mongolian", "Mongolisch", "Mongol"     , vsLangListItalian: "Mongolo", vsLangListSpanish: "Mongol", vsLangListNative: "Монгол хэл", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("mri", "mri", "mi", 0, "Maori", "Maori-Sprache", "maori", vsLangListNative: "Reo Māori", vsSpecialChar: "āĀēĒīĪōŌūŪ");
        AddLiving("msa", "msa", "ms", 0  , "Malay/Malay (macrolanguage)", "Malaiisch/Malayisch", "Malais"       , vsLangListItalian: "Malese", vsLangListSpanish: "Malayo", vsLangListNative: "Bahasa Malaysia");
        AddLiving("mya", "mya", "my", -1, "Burmese", "Birmanisch", "birman");

        AddLiving("nau", "nau", "na", -1, "Nauru", "Nauruanisch", "nauruan");
        AddLiving("nav", "nav", "nv", -1, "Navajo/Navaho", "Navajo-Sprache", "navaho");
        AddLiving("nbl", "nbl", "nr", -1, "South Ndebele/Ndebele, South", "Ndebele-Sprache (Süd)/Süd-Ndebele-Sprache", "ndébélé du Sud");
        AddLiving("nde", "nde", "nd", -1, "North Ndebele/Ndebele, North", "Ndebele-Sprache (Nord)/Nord-Ndebele-Sprache", "ndébélé du Nord");
        AddLiving("ndo", "ndo", "ng", -1, "Ndonga", "Ndonga", "ndonga");
        AddLiving("nep", "nep", "ne", 0  , "Nepali", "Nepali", "népalais");
        AddLiving("nld", "nld", "nl", 0  , "Dutch/Flemish", "Niederländisch/Holländisch", "néerlandais/flamand/hollandais", vsLangListItalian: "Olandese", vsLangListSpanish: "Holandés", vsLangListNative: "Nederlands", vsSpecialChar: "çÇëËïÏ", vsLangListOther: "hollandali");
        AddLiving("nno", "nno", "nn", 0  , "Norwegian Nynorsk/Nynorsk, Norwegian", "Norwegisch, Nynorsk", "norvégien nynorsk/nynorsk, norvégien", vsLangListItalian: "Norvegese, Nynorsk", vsLangListSpanish: "Noruego, Nynorsk", vsLangListNative: "norsk, nynorsk");
        AddLiving("nob", "nob", "nb", 0  , "Bokmål, Norwegian/Norwegian Bokmål", "Norwegisch, Bokmål", "norvégien bokmål", vsLangListItalian: "Norvegese, Bokmål", vsLangListSpanish: "Noruego, Bokmal", vsLangListNative: "norsk, bokmål");
        AddLiving("nor", "nor", "no", 0  , "Norwegian", "Norwegisch", "Norvégien", vsLangListItalian: "Norvegese", vsLangListSpanish: "Noruego", vsLangListNative: "norsk", vsSpecialChar: "åÅæÆøØ", vsLangListOther: "norveçli");
        AddLiving("nya", "nya", "ny", -1, "Nyanja/Chichewa/Chewa", "Nyanja-Sprache", "chichewa/chewa/nyanja");

        AddLiving("oci", "oci", "oc", 0  , "Occitan/Occitan (post 1500)/Provençal", "Okzitanisch", "occitan/provençal", vsLangListNative: "Occitan");
        AddLiving("oji", "oji", "oj", -1, "Ojibwa", "Ojibwa-Sprache", "ojibwa");
        AddLiving("ori", "ori", "or", 0  , "Oriya", "Oriya-Sprache", "oriya");
        AddLiving("orm", "orm", "om", -1, "Oromo", "Galla-Sprache", "galla");
        AddLiving("oss", "oss", "os", -1, "Ossetian/Ossetic", "Ossetisch", "ossète");

        AddLiving("pan", "pan", "pa", 0  , "Punjabi/Panjabi", "Punjabi/Pandschabi-Sprache", "Pendjabi" , vsLangListItalian: "Punjabi", vsLangListSpanish: "Punjabi", vsLangListNative: "ਪੰਜਾਬੀ", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("pol", "pol", "pl", 238, "Polish", "Polnisch", "Polonais"        , vsLangListItalian: "Polacco", vsLangListSpanish: "Polaco", vsLangListNative: "polski", vsSpecialChar: "ąĄćĆęĘłŁńŃśŚźŹżŻ", vsLangListOther: "Polsk/Pola/Πολωνικός/Poljski/Polski/Польский/polonyali");
        AddLiving("por", "por", "pt", 0  , "Portuguese", "Portugiesisch", "Portugais" , vsLangListItalian: "Portoghese", vsLangListSpanish: "Portugués", vsLangListNative: "Português", vsSpecialChar: "ãÃçÇõÕ", vsLangListOther: "Portugisisk/Portugala/Πορτογαλικός/Portugalski/Portugalski/Português/Португальский/portekizli");
        AddLiving("pus", "pus", "ps", 0  , "Pushto", "Paschtu", "pachto");

        AddLiving("que", "que", "qu", -1, "Quechua", "Quechua-Sprache/Quechua/Ketschua", "quechua");

        AddLiving("roh", "roh", "rm", 0  , "Romansh", "Rätoromanisch/Romantsch", "romanche"   , vsLangListNative: "Rumantsch");
        AddLiving("ron", "ron", "ro", 238, "Romanian", "Rumänisch", "Roumain"                 , vsLangListItalian: "Rumeno", vsLangListSpanish: "Rumano" , vsSpecialChar: "ăĂşŞţŢ");
        AddLiving("run", "run", "rn", -1, "Rundi", "Rundi-Sprache", "rundi");
        AddLiving("rus", "rus", "ru", 204, "Russian", "Russisch", "Russe"                     , vsLangListItalian: "Russo", vsLangListSpanish: "Ruso", vsLangListNative: "русский", veReqSize: cLangInfo.nReqFontSize.Large, vsLangListOther: "Russisk/Rusa/Ρωσικός/Ruski/Rosyjski/Русский/Rysk/rusça");

        AddLiving("sag", "sag", "sg", -1, "Sango", "Sango-Sprache", "sango");
        AddLiving("sin", "sin", "si", 0  , "Sinhala/Sinhalese", "Singhalesisch", "singhalais");
        AddLiving("slk", "slk", "sk", 238, "Slovak", "Slowakisch", "Slovaque", vsLangListItalian: "Slovacco", vsLangListSpanish: "Eslovaco", vsLangListNative: "slovenčina", vsSpecialChar: "čďľňřšťž");
        AddLiving("slv", "slv", "sl", 238, "Slovenian", "Slowenisch", "Slovène", vsLangListItalian: "Sloveno", vsLangListSpanish: "Esloveno", vsLangListNative: "slovenski");
        AddLiving("sme", "sme", "se", 0  , "Northern Sami", "Nord-Samisch/Samisch, Nord-", "sami du Nord", vsLangListNative: "davvisámegiella");
        AddLiving("smo", "smo", "sm", -1, "Samoan", "Samoanisch", "samoan");
        AddLiving("sna", "sna", "sn", -1, "Shona", "Schona-Sprache", "shona");
        AddLiving("snd", "snd", "sd", -1, "Sindhi", "Sindhi-Sprache", "sindhi");
        AddLiving("som", "som", "so", -1, "Somali", "Somali", "somali");
        AddLiving("sot", "sot", "st", -1, "Southern Sotho/Sotho, Southern", "Sotho-Sprache (Süd)/Süd-Sotho-Sprache", "sotho du Sud");
        AddLiving("spa", "spa", "es", 0  , "Spanish", "Spanisch", "Espagnol"          , vsLangListItalian: "Spagnolo", vsLangListSpanish: "Español", vsLangListNative: "español", veHapiLang: gM.nHapiLang.SP, vsAutoRigPuzPrefixes: "el, la, el/la, los, las", vsLangListOther: "Spansk/Hispana/Ισπανικός/Španjolski/Hiszpański/Espanhol/Испанский/espanol", vsSpecialChar: "ñÑ¡¿");
        AddLiving("sqi", "sqi", "sq", 238, "Albanian", "Albanisch", "Albanais" , vsLangListItalian: "Albanese", vsLangListSpanish: "Albanés", vsLangListNative: "shqipe", vsSpecialChar: "çÇëË");
        AddLiving("srd", "srd", "sc", -1, "Sardinian", "Sardisch", "sarde");
        AddLiving("srp", "srp", "sr", 204, "Serbian", "Serbisch", "serbe" , vsLangListNative: "srpski");
        AddLiving("ssw", "ssw", "ss", -1, "Swati", "Swazi", "swati");
        AddLiving("sun", "sun", "su", -1, "Sundanese", "Sundanesisch", "soundanais");
        AddLiving("swa", "swa", "sw", 0  , "Kiswahili/Swahili/Swahili (macrolanguage)", "Suaheli/Swahili", "Swahili", vsLangListItalian: "Swahili", vsLangListSpanish: "Suajili", vsLangListNative: "Kiswahili");
        AddLiving("swe", "swe", "sv", 0  , "Swedish", "Schwedisch", "Suédois", vsLangListItalian: "Svedese", vsLangListSpanish: "Sueco", vsLangListNative: "svenska", vsSpecialChar: "åÅ", vsLangListOther: "Svensk/Sveda/Σουηδικός/Švedski/Szwedzki/Sueco/Шведский");

        AddLiving("tah", "tah", "ty", 0, "Tahitian", "Tahitianisch/Tahitisch", "tahitien");
        AddLiving("tam", "tam", "ta", 0, "Tamil", "Tamil", "Tamoul", vsLangListItalian: "Tamil", vsLangListSpanish: "Tamil", vsLangListNative: "தமிழ்", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("tat", "tat", "tt", 204, "Tatar", "Tatarisch", "Tatar", vsLangListItalian: "Tartaro", vsLangListSpanish: "Tártaro", vsLangListNative: "Татар", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("tel", "tel", "te", 0, "Telugu", "Telugu/Telugu-Sprache", "Télougou", vsLangListItalian: "Telugu", vsLangListSpanish: "Telugu", vsLangListNative: "తెలుగు", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("tgk", "tgk", "tg", 204, "Tajik", "Tadschikisch", "tadjik");
        AddLiving("tgl", "tgl", "tl", 0, "Tagalog", "Tagalog", "tagalog");
        AddLiving("tha", "tha", "th", 0, "Thai", "Thai/Thailändisch", "Thaï", vsLangListItalian: "Thai", vsLangListSpanish: "Tailandés", vsLangListNative: "ไทย", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("tir", "tir", "ti", -1, "Tigrinya", "Tigrinja-Sprache", "tigrigna");
        AddLiving("ton", "ton", "to", -1, "Tonga (Tonga Islands)", "Tongaisch", "tongan (Îles Tonga)/tongan");
        AddLiving("tsn", "tsn", "tn", 0  , "Tswana", "Tswana/Tswana-Sprache/Setswana", "tswana" , vsLangListNative: "Setswana");
        AddLiving("tso", "tso", "ts", -1, "Tsonga", "Tsonga-Sprache", "tsonga");
        AddLiving("tuk", "tuk", "tk", 238, "Turkmen", "Turkmenisch", "turkmène");
        AddLiving("tur", "tur", "tr", 162, "Turkish", "Türkisch", "Turc"             , vsLangListItalian: "Turco", vsLangListSpanish: "Turco", vsLangListNative: "Türkçe", vsSpecialChar: "çÇğĞıIiİöÖşŞüÜ");
        AddLiving("twi", "twi", "tw", -1, "Twi", "Akan-Sprache", "twi");

        AddLiving("uig", "uig", "ug", 178, "Uighur/Uyghur", "Uigurisch", "ouïgour");
        AddLiving("ukr", "ukr", "uk", 204, "Ukrainian", "Ukrainisch", "Ukrainien"   , vsLangListItalian: "Ucraino", vsLangListSpanish: "Ucraniano", vsLangListNative: "україньска");
        AddLiving("urd", "urd", "ur", 178, "Urdu", "Urdu", "Ourdou"                 , vsLangListItalian: "Urdu", vsLangListSpanish: "Urdú", vsLangListNative: "اُردو", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("uzb", "uzb", "uz", 162, "Uzbek", "Usbekisch", "Ouzbek"           , vsLangListItalian: "Uzbeco", vsLangListSpanish: "Uzbeko", vsLangListNative: "U'zbek");

        AddLiving("ven", "ven", "ve", -1, "Venda", "Venda-Sprache", "venda");
        AddLiving("vie", "vie", "vi", 0  , "Vietnamese", "Vietnamesisch", "Vietnamien" , vsLangListItalian: "Vietnamita", vsLangListSpanish: "Vietnamita", vsLangListNative: "Tiếng Việt");
        AddLiving("wln", "wln", "wa", -1, "Walloon", "Wallonisch", "wallon");
        AddLiving("wol", "wol", "wo", 0  , "Wolof", "Wolof/Wolof-Sprache/Wolof", "wolof" , vsLangListNative: "Wolof");

        AddLiving("xho", "xho", "xh", 0  , "Xhosa", "Xhosa/Xhosa-Sprache/isiXhosa", "xhosa", vsLangListNative: "isiXhosa");
        AddLiving("yid", "yid", "yi", -1, "Yiddish", "Jiddisch", "yiddish");
        AddLiving("yor", "yor", "yo", 0  , "Yoruba", "Yoruba/Yoruba-Sprache", "yoruba" , vsLangListNative: "Yoruba");

        AddLiving("zha", "zha", "za", -1, "Zhuang/Chuang", "Zhuang", "zhuang/chuang");
        // No vsLangListNative is passed for Chinese, so that name column keeps its empty-string
        // default.
        AddLiving("zho", "zho", "zh", 134, "Chinese", "Chinesisch", "chinois", vsLangListItalian: "cinese", vsLangListSpanish: "chino", veReqSize: cLangInfo.nReqFontSize.XLarge, vsSpecialChar: "āēīōūǖáéíóúǘǎěǐǒǔǚàèìòùǜ");
        AddLiving("zul", "zul", "zu", 0  , "Zulu", "Zulu", "zoulou" , vsLangListNative: "isiZulu");


        // The entries from here on do not follow the alphabetical grouping above. Many pass empty
        // strings for one or both code columns after the three-letter code.
        AddLiving("hbs", "", "sh", -1, "Serbo-Croatian", "Serbokroatisch/Serbo-Kroatisch");
        // Only the three-letter first argument reaches the cLangInfo that Add builds. An empty
        // second or third argument therefore has no effect on lookups by code.
        AddAncient("akk", "akk", "", -1, "Akkadian", "Akkadisch/Assyrisch-Babylonisch", "akkadien");
        AddAncient("arc", "arc", "", 177, "Aramaic/Official Aramaic/Official Aramaic (700-300 BCE)/Imperial Aramaic", "Aramäisch", "araméen", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddAncient("egy", "egy", "", -1, "Egyptian (Ancient)", "Altägyptisch", "égyptien");
        AddAncient("elx", "elx", "", -1, "Elamite", "Elamitisch/Elamisch", "élamite");
        AddAncient("got", "got", "", -1, "Gothic", "Gotisch", "gothique");
        AddAncient("hit", "hit", "", -1, "Hittite", "Hethitisch", "hittite");
        AddAncient("phn", "phn", "", -1, "Phoenician", "Phönikisch/Phönizisch", "phénicien", veReqSize: cLangInfo.nReqFontSize.Large);
        AddAncient("sux", "sux", "", -1, "Sumerian", "Sumerisch", "sumérien");
        AddAncient("uga", "uga", "", -1, "Ugaritic", "Ugaritisch", "ougaritique");
        AddConstructed("tlh", "tlh", "", -1, "Klingon/tlhIngan-Hol", "Klingonisch", "klingon");
        AddExtinct("cop", "cop", "", -1, "Coptic", "Koptisch", "copte");
        AddExtinct("sam", "sam", "", -1, "Samaritan Aramaic", "Samaritanisch/Samaritanisches Aramäisch", "samaritain");
        AddHistorical("ang", "ang", "", 0, "Old English/Old English (ca. 450-1100)", "Altenglisch/Alt-Englisch/Angelsächsisch", "anglo-saxon", vsSpecialChar: "æÆðÐþÞ");
        AddHistorical("dum", "dum", "", -1, "Middle Dutch/Middle Dutch (ca. 1050-1350)", "Mittelniederländisch", "néerlandais moyen");
        AddHistorical("enm", "enm", "", -1, "Middle English/Middle English (1100-1500)", "Mittelenglisch", "anglais moyen");
        AddHistorical("frm", "frm", "", -1, "Middle French/Middle French (ca. 1400-1600)", "Mittelfranzösisch", "français moyen");
        AddHistorical("fro", "fro", "", -1, "Old French (842-ca. 1400)", "Altfranzösisch", "français ancien");
        AddHistorical("gmh", "gmh", "", -1, "Middle High German/Middle High German (ca. 1050-1500)", "Mittelhochdeutsch", "allemand, moyen haut");
        AddHistorical("goh", "goh", "", -1, "Old High German/Old High German (ca. 750-1050)", "Althochdeutsch", "allemand, vieux haut");
        AddHistorical("grc", "grc", "", 161, "Ancient Greek/Old Greek/Biblical Greek/Ancient Greek (to 1453)", "Altgriechisch/Alt-Griechisch/Bibelgriechisch/Bibel-Griechisch", "grec ancien", veReqSize: cLangInfo.nReqFontSize.Large);
        AddHistorical("mga", "mga", "", -1, "Middle Irish/Middle Irish (900-1200)", "Mittelirisch", "irlandais moyen", vsLangListNative: "Meán-Ghaeilge");
        AddHistorical("ota", "ota", "", -1, "Ottoman Turkish/Ottoman Turkish (1500-1928)", "Osmanisch", "turc ottoman");
        AddHistorical("peo", "peo", "", -1, "Old Persian/Old Persian (ca. 600-400 B.C.)", "Altpersisch", "perse, vieux/vieux perse");
        AddHistorical("pro", "pro", "", -1, "Old Provençal/Old Provençal (to 1500)", "Altprovenzalisch", "provençal ancien");
        AddHistorical("sga", "sga", "", -1, "Old Irish/Old Irish (to 900)", "Altirisch", "irlandais ancien");
        AddHistorical("syc", "syc", "", -1, "Classical Syriac", "", "");
        AddLiving("ast", "ast", "", -1, "Asturian/Bable", "", "asturien/bable");
        AddLiving("awa", "awa", "", -1, "Awadhi", "Awadhi/Avadhí", "awadhi");
        AddLiving("ban", "ban", "", -1, "Balinese", "Balinesisch", "balinais");
        AddLiving("bho", "bho", "", -1, "Bhojpuri", "Bhojpuri/Bajpuri", "bhojpuri");
        AddLiving("ceb", "ceb", "", -1, "Cebuano", "Cebuano/Sebuano/Zebuano", "cebuano");
        AddLiving("dsb", "dsb", "", -1, "Lower Sorbian", "Niedersorbisch", "bas-sorabe");
        AddLiving("fil", "fil", "", 0  , "Filipino/Pilipino", "Filipino", "filipino/pilipino", vsLangListNative: "Filipino");
        AddLiving("frr", "frr", "", -1, "Northern Frisian", "Nordfriesisch", "frison septentrional");
        AddLiving("frs", "frs", "", -1, "Eastern Frisian", "Ostfriesisch", "frison oriental");
        AddLiving("fur", "fur", "", -1, "Friulian", "Friaulisch/Friulisch/Furlanisch", "frioulan");
        AddLiving("gsw", "gsw", "de-CH", 0, "Swiss German/Swiss/Alemannic", "Alemannisch/Westoberdeutsch/Deutsch (CH)/Schweizerdeutsch", "alémanique", vsLangListNative: "Schwyzerdütsch");
        AddLiving("haw", "haw", "", 0  , "Hawaiian", "Hawaiisch", "hawaïen", vsSpecialChar: "āĀēĒīĪōŌūŪ");
        AddLiving("hil", "hil", "", -1, "Hiligaynon", "Hiligaynon-Sprache", "hiligaynon");
        AddLiving("hsb", "hsb", "", -1, "Upper Sorbian", "Obersorbisch", "haut-sorabe");
        AddLiving("ilo", "ilo", "", -1, "Iloko", "Ilokano-Sprache", "ilocano");
        AddLiving("jpr", "jpr", "", -1, "Judeo-Persian", "Jüdisch-Persisch", "judéo-persan");
        AddLiving("jrb", "jrb", "", -1, "Judeo-Arabic", "Jüdisch-Arabisch", "judéo-arabe");
        AddLiving("kha", "kha", "", -1, "Khasi", "Khasi-Sprache", "khasi");
        AddLiving("kok", "kok", "", 0  , "Konkani/Konkani (macrolanguage)", "Konkani", "Konkani", vsLangListItalian: "Konkani", vsLangListSpanish: "Konkani");
        AddLiving("lad", "lad", "", -1, "Ladino", "Sephardisch/Judenspanisch", "judéo-espagnol");
        AddLiving("mad", "mad", "", -1, "Madurese", "Maduresisch", "madourais");
        AddLiving("mag", "mag", "", -1, "Magahi", "Khotta", "magahi");
        AddLiving("mai", "mai", "", -1, "Maithili", "Maithili", "maithili");
        AddLiving("min", "min", "", -1, "Minangkabau", "Minangkabau-Sprache", "minangkabau");
        AddLiving("moh", "moh", "", 0  , "Mohawk", "Mohawk-Sprache/Mohawk", "mohawk" , vsLangListNative: "Kanien'kéha");
        AddLiving("mwr", "mwr", "", -1, "Marwari", "Marwari", "marvari");
        AddLiving("nap", "nap", "", -1, "Neapolitan", "", "napolitain");
        AddLiving("nds", "nds", "", 0, "Low German/Low Saxon/German, Low/Saxon, Low", "Niederdeutsch/Plattdeutsch", "bas allemand/bas saxon/allemand, bas/saxon, bas");
        AddLiving("pap", "pap", "", 0  , "Papiamento", "Papiamento/Papiamentu", "papiamento" , vsSpecialChar: "ñÑ");
        AddLiving("scn", "scn", "", -1, "Sicilian", "Sizilianisch", "sicilien");
        AddLiving("sco", "sco", "", 0, "Scots/Scottish", "Schottisch", "écossais");
        AddLiving("sma", "sma", "", 0, "Southern Sami", "Süd-Samisch/Samisch, Süd-", "sami du Sud");
        AddLiving("smj", "smj", "", 0, "Lule Sami", "Lule-Samisch/Samisch, Lule-", "sami de Lule", vsLangListNative: "julevusámegiella");
        AddLiving("smn", "smn", "", 0, "Inari Sami", "Inari-Samisch/Samisch, Inari-", "sami d'Inari", vsLangListNative: "sämikielâ");
        AddLiving("sms", "sms", "", 0, "Skolt Sami", "Skolt-Samisch/Samisch, Skolt-", "sami skolt");
        AddLiving("srn", "srn", "", 0, "Sranan Tongo/Sranan", "Sranan Tongo", "sranan tongo");
        AddLiving("syr", "syr", "", 0, "Syriac", "Syrisch", "Syriaque", vsLangListItalian: "Siriano", vsLangListSpanish: "Sirio");
        AddLiving("zza", "zza", "", -1, "Zaza/Dimili/Dimli/Kirdki/Kirmanjki/Zazaki", "", "zaza/dimili/dimli/kirdki/kirmanjki/zazaki");
        // und, zxx and mul must be present in the table. GetIsoLangCboItemArray fetches them by
        // code to place them at the top of the combo list. A table without them returns null for
        // those lookups. mis is not treated specially and is sorted with the ordinary languages.
        AddSpecial("mis", "mis", "", -1, "Uncoded languages/Miscellaneous languages", "Verschiedene Sprachen", "langues diverses");
        AddSpecial("mul", "mul", "", -1, "Multiple languages", "Polyglott", "multilingue");
        AddSpecial("und", "und", "", -1, "Undetermined", "unbestimmt", "indéterminée");
        AddSpecial("zxx", "zxx", "", -1, "No linguistic content", "", "pas de contenu linguistique");

        // From here most entries pass only the English and sometimes the German name. Every
        // omitted trailing parameter takes the empty-string or enum default declared by the
        // wrapper.
        AddAncient("ett", "", "", -1, "Etruscan", "Etruskisch");
        AddAncient("htx", "", "", -1, "Middle Hittite", "Mittelhethitisch");
        AddAncient("lng", "", "", -1, "Langobardic", "Langobardisch");
        AddAncient("nei", "", "", -1, "Neo-Hittite", "Junghethitisch");
        AddAncient("oar", "", "", -1, "Old Aramaic/Old Aramaic (up to 700 BCE)", "Altaramäisch");
        AddAncient("obm", "", "", -1, "Moabite", "Moabitisch");
        AddAncient("oht", "", "", -1, "Old Hittite", "Althethitisch");
        AddAncient("xdm", "", "", -1, "Edomite", "Edomitisch");
        AddAncient("xga", "", "", -1, "Galatian", "Galatisch");
        AddAncient("xib", "", "", -1, "Iberian", "Iberisch");
        AddAncient("xlg", "", "", -1, "Ligurian (Ancient)", "Ligurisch");
        AddAncient("xpg", "", "", -1, "Phrygian", "Phrygisch");
        AddAncient("xpu", "", "", -1, "Punic", "Punisch");
        AddConstructed("eur", "", "", -1, "Europanto", "Europanto");
        // Only the English name is given for Interglossa. Its German and French names stay empty,
        // so a list shown in those languages depends on how cLangInfo treats an empty name.
        AddConstructed("igs", "", "", -1, "Interglossa");
        AddConstructed("lfn", "", "", -1, "Lingua Franca Nova", "Lingua Franca Nova/LFN");
        AddExtinct("prg", "", "", -1, "Prussian");
        AddHistorical("gml", "", "", -1, "Middle Low German", "Mittelniederdeutsch");
        AddHistorical("hbo", "", "", 177, "Ancient Hebrew/Old Hebrew/Biblical Hebrew", "Althebräisch/Alt-Hebräisch/Bibelhebräisch/Bibel-Hebräisch", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddHistorical("jpa", "", "", -1, "Jewish Palestinian Aramaic", "Jüdisch-Palästinisches Aramäisch", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddHistorical("odt", "", "", -1, "Old Dutch", "Altniederländisch");
        AddHistorical("ofs", "", "", -1, "Old Frisian", "Altfriesisch");
        AddHistorical("oge", "", "", -1, "Old Georgian", "Altgeorgisch");
        AddHistorical("ohu", "", "", -1, "Old Hungarian");
        AddHistorical("ojp", "", "", -1, "Old Japanese", "Altjapanisch");
        AddHistorical("orv", "", "", -1, "Old Russian", "Altrussisch");
        AddHistorical("osp", "", "", -1, "Old Spanish", "Altspanisch");
        AddHistorical("osx", "", "", -1, "Old Saxon", "Altsächsisch/Altniederdeutsch");
        AddLiving("aao", "", "", -1, "Algerian Saharan Arabic");
        AddLiving("acm", "", "ar-IQ", -1, "Mesopotamian Arabic", "Irakisch-Arabisch");
        AddLiving("aeb", "", "ar-TN", -1, "Tunisian Arabic", "Tunesisch-Arabisch/Tunesisch");
        AddLiving("aec", "", "", -1, "Saidi Arabic");
        AddLiving("afb", "", "", -1, "Gulf Arabic", "Golf-Arabisch");
        AddLiving("aln", "", "", -1, "Gheg Albanian");
        AddLiving("apc", "", "", -1, "North Levantine Arabic", "", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("apd", "", "", -1, "Sudanese Arabic", "Sudanesisch-Arabisch/Sudanesisch", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("arb", "", "", -1, "Standard Arabic", "", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("arq", "", "ar-DZ", -1, "Algerian Arabic", "Algerisch-Arabisch/Algerisch", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("ary", "", "ar-MA", -1, "Moroccan Arabic", "Marokkanisch-Arabisch/Marokkanisch", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("arz", "", "ar-EG", -1, "Egyptian Arabic", "Ägyptisch-Arabisch/Ägyptisch", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("ayl", "", "ar-LY", -1, "Libyan Arabic", "", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("azb", "", "", -1, "South Azerbaijani");
        AddLiving("bar", "", "", 0, "Bavarian", "Bairisch/Bayrisch/Bayerisch");
        AddLiving("bgc", "", "", -1, "Haryanvi");
        AddLiving("cjy", "", "", -1, "Jinyu Chinese", "", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("cmn", "", "", -1, "Mandarin Chinese", "Mandarin", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("ctg", "", "", -1, "Chittagonian");
        AddLiving("dcc", "", "", -1, "Deccan");
        AddLiving("eml", "", "", -1, "Emiliano-Romagnolo");
        AddLiving("ext", "", "", -1, "Extremaduran");
        AddLiving("frc", "", "", -1, "Cajun French");
        AddLiving("frp", "", "", -1, "Franco-Provençal", "Provenzalisch");
        AddLiving("gan", "", "", -1, "Gan Chinese", "", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("geh", "", "", -1, "Hutterite German");
        AddLiving("hak", "", "", -1, "Hakka Chinese", "", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("hne", "", "", -1, "Chhattisgarhi");
        AddLiving("hsn", "", "", -1, "Xiang Chinese", "", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
        AddLiving("hwc", "", "", -1, "Hawai'i Creole English");
        AddLiving("jut", "", "", -1, "Jutish");
        AddLiving("ksh", "", "", -1, "Kölsch", "Kölsch");
        AddLiving("lij", "", "", -1, "Ligurian");
        AddLiving("lld", "", "", -1, "Ladin", "Ladinisch");
        AddLiving("lmo", "", "", 0, "Lombard", "Lombardisch");
        AddLiving("mnp", "", "", -1, "Min Bei Chinese", "", "");
        AddLiving("nan", "", "", -1, "Min Nan Chinese", "", "");
        AddLiving("pdc", "", "", -1, "Pennsylvania German", "Pennsylvania-Deutsch/Deitsch");
        AddLiving("pdt", "", "", -1, "Plautdietsch", "Plautdietsch");
        AddLiving("pes", "", "", -1, "Western Farsi", "", "");
        AddLiving("pfl", "", "", -1, "Pfaelzisch", "Pfälzisch/Pälzisch");
        AddLiving("pms", "", "", -1, "Piemontese", "Piemontesisch");
        AddLiving("pnb", "", "", -1, "Western Panjabi");
        AddLiving("pny", "", "", -1, "Pinyin");
        AddLiving("rmc", "", "", -1, "Carpathian Romani");
        AddLiving("rme", "", "", -1, "Angloromani");
        AddLiving("rmf", "", "", -1, "Kalo Finnish Romani");
        AddLiving("rml", "", "", -1, "Baltic Romani");
        AddLiving("rmn", "", "", -1, "Balkan Romani");
        AddLiving("rmo", "", "", -1, "Sinte Romani");
        AddLiving("rmy", "", "", -1, "Vlax Romani");
        AddLiving("skr", "", "", -1, "Seraiki");
        AddLiving("src", "", "", -1, "Logudorese Sardinian");
        AddLiving("stq", "", "", -1, "Saterfriesisch", "Saterfriesisch", "", vsLangListNative: "Seeltersk");
        AddLiving("swg", "", "", 0, "Swabian", "Schwäbisch");
        AddLiving("swh", "", "", -1, "Swahili (individual language)");
        AddLiving("sxu", "", "", -1, "Upper Saxon", "Obersächsisch");
        AddLiving("szl", "", "", -1, "Silesian", "Schlesisch");
        AddLiving("tts", "", "", -1, "Northeastern Thai");
        AddLiving("uzn", "", "", -1, "Northern Uzbek");
        AddLiving("vec", "", "", -1, "Venetian", "Venetisch");
        AddLiving("vls", "", "", -1, "Vlaams", "Flämisch");
        AddLiving("vmf", "", "", -1, "Mainfränkisch", "Mainfränkisch");
        AddLiving("wep", "", "", -1, "Westphalien", "Westfälisch");
        AddLiving("wuu", "", "", -1, "Wu Chinese", "", "");
        AddLiving("ydd", "", "", -1, "Eastern Yiddish", "", "", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("yec", "", "", -1, "Yeniche", "Jenisch");
        AddLiving("yih", "", "", -1, "Western Yiddish", "Westjiddisch", "", veReqSize: cLangInfo.nReqFontSize.Large);
        AddLiving("yua", "", "", 0, "Yucatán Maya");
        AddLiving("yue", "", "", -1, "Yue Chinese", "", "", veReqSize: cLangInfo.nReqFontSize.XLarge);
    }

    #region AddType
    /// <summary>
    /// Each wrapper forwards all its arguments unchanged to Add and inserts only the fixed
    /// cLangInfo.nType value. That value goes between vsLangListOther and vsSpecialChar, matching
    /// Add's parameter order. The wrappers differ only in this type value, so
    /// IsAncientOrExtinctOrHistorical later sees Ancient, Extinct or Historical just for entries
    /// added through those three.
    /// </summary>
    internal void AddAncient  (string vsIso639_3, string vsIso639_2T, string vsCultureName, short vhCharSet, string vsLangListEnglish, string vsLangListGerman = "", string vsLangListFrench = "", string vsLangListItalian = "", string vsLangListSpanish = "", string vsLangListNative = "", string vsLangListOther = "", string vsSpecialChar = "", cLangInfo.nReqFontSize veReqSize = cLangInfo.nReqFontSize.Normal, gM.nHapiLang veHapiLang = gM.nHapiLang.None, string vsAutoRigPuzReplace = "", string vsAutoRigPuzPrefixes = "")                           {this.Add(vsIso639_3, vsIso639_2T, vsCultureName, vhCharSet, vsLangListEnglish, vsLangListGerman, vsLangListFrench, vsLangListItalian, vsLangListSpanish, vsLangListNative, vsLangListOther, cLangInfo.nType.Ancient, vsSpecialChar, veReqSize, veHapiLang, vsAutoRigPuzReplace, vsAutoRigPuzPrefixes);}
    internal void AddConstructed     (string vsIso639_3, string vsIso639_2T, string vsCultureName, short vhCharSet, string vsLangListEnglish, string vsLangListGerman = "", string vsLangListFrench = "", string vsLangListItalian = "", string vsLangListSpanish = "", string vsLangListNative = "", string vsLangListOther = "", string vsSpecialChar = "", cLangInfo.nReqFontSize veReqSize = cLangInfo.nReqFontSize.Normal, gM.nHapiLang veHapiLang = gM.nHapiLang.None, string vsAutoRigPuzReplace = "", string vsAutoRigPuzPrefixes = "")                           {this.Add(vsIso639_3, vsIso639_2T, vsCultureName, vhCharSet, vsLangListEnglish, vsLangListGerman, vsLangListFrench, vsLangListItalian, vsLangListSpanish, vsLangListNative, vsLangListOther, cLangInfo.nType.Constructed, vsSpecialChar, veReqSize, veHapiLang, vsAutoRigPuzReplace, vsAutoRigPuzPrefixes);}
    internal void AddExtinct         (string vsIso639_3, string vsIso639_2T, string vsCultureName, short vhCharSet, string vsLangListEnglish, string vsLangListGerman = "", string vsLangListFrench = "", string vsLangListItalian = "", string vsLangListSpanish = "", string vsLangListNative = "", string vsLangListOther = "", string vsSpecialChar = "", cLangInfo.nReqFontSize veReqSize = cLangInfo.nReqFontSize.Normal, gM.nHapiLang veHapiLang = gM.nHapiLang.None, string vsAutoRigPuzReplace = "", string vsAutoRigPuzPrefixes = "")                           {this.Add(vsIso639_3, vsIso639_2T, vsCultureName, vhCharSet, vsLangListEnglish, vsLangListGerman, vsLangListFrench, vsLangListItalian, vsLangListSpanish, vsLangListNative, vsLangListOther, cLangInfo.nType.Extinct, vsSpecialChar, veReqSize, veHapiLang, vsAutoRigPuzReplace, vsAutoRigPuzPrefixes);}
    internal void AddHistorical      (string vsIso639_3, string vsIso639_2T, string vsCultureName, short vhCharSet, string vsLangListEnglish, string vsLangListGerman = "", string vsLangListFrench = "", string vsLangListItalian = "", string vsLangListSpanish = "", string vsLangListNative = "", string vsLangListOther = "", string vsSpecialChar = "", cLangInfo.nReqFontSize veReqSize = cLangInfo.nReqFontSize.Normal, gM.nHapiLang veHapiLang = gM.nHapiLang.None, string vsAutoRigPuzReplace = "", string vsAutoRigPuzPrefixes = "")                           {this.Add(vsIso639_3, vsIso639_2T, vsCultureName, vhCharSet, vsLangListEnglish, vsLangListGerman, vsLangListFrench, vsLangListItalian, vsLangListSpanish, vsLangListNative, vsLangListOther, cLangInfo.nType.Historical, vsSpecialChar, veReqSize, veHapiLang, vsAutoRigPuzReplace, vsAutoRigPuzPrefixes);}
    internal void AddLiving          (string vsIso639_3, string vsIso639_2T, string vsCultureName, short vhCharSet, string vsLangListEnglish, string vsLangListGerman = "", string vsLangListFrench = "", string vsLangListItalian = "", string vsLangListSpanish = "", string vsLangListNative = "", string vsLangListOther = "", string vsSpecialChar = "", cLangInfo.nReqFontSize veReqSize = cLangInfo.nReqFontSize.Normal, gM.nHapiLang veHapiLang = gM.nHapiLang.None, string vsAutoRigPuzReplace = "", string vsAutoRigPuzPrefixes = "")                           {this.Add(vsIso639_3, vsIso639_2T, vsCultureName, vhCharSet, vsLangListEnglish, vsLangListGerman, vsLangListFrench, vsLangListItalian, vsLangListSpanish, vsLangListNative, vsLangListOther, cLangInfo.nType.Living, vsSpecialChar, veReqSize, veHapiLang, vsAutoRigPuzReplace, vsAutoRigPuzPrefixes);}
    internal void AddSpecial         (string vsIso639_3, string vsIso639_2T, string vsCultureName, short vhCharSet, string vsLangListEnglish, string vsLangListGerman = "", string vsLangListFrench = "", string vsLangListItalian = "", string vsLangListSpanish = "", string vsLangListNative = "", string vsLangListOther = "", string vsSpecialChar = "", cLangInfo.nReqFontSize veReqSize = cLangInfo.nReqFontSize.Normal, gM.nHapiLang veHapiLang = gM.nHapiLang.None, string vsAutoRigPuzReplace = "", string vsAutoRigPuzPrefixes = "")                           {this.Add(vsIso639_3, vsIso639_2T, vsCultureName, vhCharSet, vsLangListEnglish, vsLangListGerman, vsLangListFrench, vsLangListItalian, vsLangListSpanish, vsLangListNative, vsLangListOther, cLangInfo.nType.Special,    vsSpecialChar, veReqSize, veHapiLang, vsAutoRigPuzReplace, vsAutoRigPuzPrefixes);}
    #endregion
    /// <summary>
    /// Builds one cLangInfo from the arguments and appends it to the list. Before that it
    /// normalises the charset and derives two boolean flags from it. Add does not check for an
    /// existing record with the same code, so calling it twice for one code appends two list
    /// entries.
    /// </summary>
    internal void Add(string vsIso639_3, string vsIso639_2T, string vsCultureName, short vhCharSet, string vsLangListEnglish, string vsLangListGerman, string vsLangListFrench, string vsLangListItalian, string vsLangListSpanish, string vsLangListNative, string vsLangListOther, cLangInfo.nType veType, string vsSpecialChar, cLangInfo.nReqFontSize veReqFontSize, gM.nHapiLang veHapiLang, string vsAutoRigPuzReplace, string vsAutoRigPuzPrefixes) {
        // Negative charsets are stored as 0. After this, a -1 entry and a 0 entry are
        // indistinguishable, and CharSet returns 0 for both, the same value it returns for an
        // unknown language.
        if (vhCharSet < 0) {vhCharSet = 0;}
        // The flag is true only for the charset values 128, 129, 134 and 136. For example, jpn
        // passes 128, so the flag is true, while deu passes 0, so it is false.
        bool lbThaiEtc = (vhCharSet == 128 || vhCharSet == 129 || vhCharSet == 134 || vhCharSet == 136);
        // The flag is true only for 177 or 178. For example, heb passes 177 and ara passes 178, so
        // both get true; ell passes 161, so it gets false.
        bool lbArabRght = (vhCharSet == 177 || vhCharSet == 178);
        // The cIsoLang key is built from the first argument alone. The two dictionaries are passed
        // along with the record, and the lookups read them later under Code(false) and under the
        // lowercased name.
        mLangInfos.Add(new cLangInfo(
            new cIsoLang(vsIso639_3), lbThaiEtc, lbArabRght, veType, vhCharSet, vsSpecialChar, vsLangListEnglish, vsLangListGerman, vsLangListFrench, vsLangListItalian, vsLangListSpanish, vsLangListNative, vsLangListOther, mdicLangInfoOfIsoCode, mdicLangInfoOfNameLCase, veHapiLang, veReqFontSize, vsAutoRigPuzReplace, vsAutoRigPuzPrefixes));
        gV.Confirm(false);
    }

    /// <summary>
    /// Writes the whole table to the given file: first the record count, then each record in list
    /// order. Failures are reported at High error level and are not rethrown, so the caller gets no
    /// signal that the save failed.
    /// </summary>
    internal void Save(cFile vFile) {
        // Starting as null gives the finally block a defined value to pass to SecureClose even
        // when CreateDirectory-style setup or CreateDataWriter throws before a writer exists.
        cDataWriter ldwSaveLangs = null;
        try {
            // The folder is created before the writer is opened, so writing to a path whose
            // directory does not exist yet does not fail at that step.
            vFile.CreateDiry();
            // miREQ_VERSION is passed to the writer. Load later opens the file with the version
            // supplied by its caller and calls VersionError on the reader.
            ldwSaveLangs = gM.Data.CreateDataWriter(vFile.Pth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
            // The count is written before any record because Load reads it with ReadInt32 first
            // and sizes its loop by it. Changing this order on one side only would break reading.
            ldwSaveLangs.Write(mLangInfos.Count);
            foreach (cLangInfo lInfo in mLangInfos) {
                lInfo.Save(ldwSaveLangs);
            }
        } catch (Exception e) {
            gM.ErrorMsg(gM.nErrorLevel.High, e, vFile.Pth);
        } finally {
            cData.SecureClose(ldwSaveLangs);
        }
    }

    internal void Load_UNUSED(cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound, cUI vUI) {
        this.Load(vInstallInfo.meVersion, vbSetPrefsIfNotFound, vInstallInfo.File(cFile.nType.LangInfo), vUI);
    }

    /// <summary>
    /// Replaces the list with the records read from the file. It returns 0 on success and -1 in
    /// every other case. That includes the branch that fills the table from SetPrefs when the file
    /// is missing, so -1 alone does not mean the table is empty.
    /// </summary>
    internal int Load(gM.nVersion veVersion, bool vbSetPrefsIfNotFound, cFile vFile, cUI vUI) {
        int mnReturn = -1;
        // Versions below 3 fail the assertion and return -1 before the file is touched. The table
        // is left as it was.
        if (!gM.AssertTrue((int)veVersion >= 3)) {return mnReturn;}
        // Both conditions must hold: with vbSetPrefsIfNotFound false, a missing file goes on to
        // the reader. The caller then gets the reader's behaviour or the catch block.
        if (vbSetPrefsIfNotFound && !vFile.Found) {this.SetPrefs(); return mnReturn;}
        cDataReader lCSLangs = null;
        try {
            lCSLangs = gM.Data.CreateDataReader(vFile.Pth, veVersion, cData.nFormat.InferFromVersion);
            // A version mismatch reported by the reader returns -1 without changing the list. The
            // finally block still closes the reader.
            if (lCSLangs.VersionError(true, vUI)) { return mnReturn; }
            // The count read here is the one Save wrote first. A negative value makes the List
            // constructor below throw ArgumentOutOfRangeException, which the catch turns into an
            // error message and an empty list.
            int liLangCount = lCSLangs.ReadInt32();
            mLangInfos = new List<cLangInfo>(liLangCount);
            if (liLangCount > 0) {
                for (int i = 0; i < liLangCount; i++) {
                    // Each record reads itself from the reader in sequence. It receives the same
                    // two dictionaries as in Add, so loaded records are looked up the same way as
                    // built-in ones.
                    mLangInfos.Add(new cLangInfo(lCSLangs, mdicLangInfoOfIsoCode, mdicLangInfoOfNameLCase));
                }
            }
            // 0 is set only after every record has been read, so a failure part-way through still
            // returns -1.
            mnReturn = 0;
        } catch (Exception e) {
            gM.ErrorMsg(gM.nErrorLevel.High, e, vFile.Pth);
            // After an error the list is emptied rather than left holding only some of the
            // records. Count then reports 0.
            mLangInfos.Clear();
        } finally {
            // Runs on success, on the early version-error return and after an exception, so the
            // file handle is always released.
            cData.SecureClose(lCSLangs);
        }
        return mnReturn;
    }

    //--- READ PROPS ---
    //
    internal int Count {
        // Number of records in the list, including duplicates and the special und, zxx, mul and
        // mis entries when they are present.
        get { return mLangInfos.Count; }
    }

    /// <summary>
    /// Returns the record whose ISO code equals vIsoLang.Code(false). It returns null when vIsoLang
    /// is null, reports IsValid false, or has no entry in the code dictionary. The other
    /// cIsoLang-based queries below all go through this method.
    /// </summary>
    internal cLangInfo LangInfo(cIsoLang vIsoLang, bool vbIncludeAddOn) {
        if (vIsoLang == null || !vIsoLang.IsValid) { return null; }
        cLangInfo lInfo = null;
        // TryGetValue leaves lInfo null when the key is missing, so a miss needs no separate
        // branch.
        mdicLangInfoOfIsoCode.TryGetValue(vIsoLang.Code(false), out lInfo);
        return lInfo;
    }

    /// <summary>
    /// Resolves a display name in two steps. First the UI maps it to an ISO code, which is looked
    /// up in the code dictionary. If that yields nothing, the name is lowercased and looked up in
    /// the name dictionary. Null or empty names return null at once. Any other name requires a
    /// non-null vUI, since vUI is called directly.
    /// </summary>
    public cLangInfo LangInfo(string vsLangName, cUI vUI) {
        if (string.IsNullOrEmpty(vsLangName)) { return null; }
        string lsIsoCode = vUI.CodeOfLangName(vsLangName);
        // An empty code from the UI, or a code with no record, does not end the search. Control
        // falls through to the name dictionary below.
        if (gV.StrHasContent(lsIsoCode)) {
            cLangInfo lInfo = null;
            mdicLangInfoOfIsoCode.TryGetValue(lsIsoCode, out lInfo);
            if (lInfo != null) { return lInfo; }
        }
        cLangInfo lInfoLang = null;
        // ToLowerInvariant makes the lookup independent of the caller's casing and of the current
        // culture. For example, "GERMAN" and "german" both search for the key "german".
        mdicLangInfoOfNameLCase.TryGetValue(vsLangName.ToLowerInvariant(), out lInfoLang);
        return lInfoLang;
    }

    /// <summary>
    /// Index access in list order. Out-of-range indexes, including negative ones, return null
    /// rather than throwing.
    /// </summary>
    internal cLangInfo LangInfo(int viIndex) {
        if (viIndex < 0 || viIndex >= mLangInfos.Count) { return null; }
        return mLangInfos[viIndex];
    }

    /// <summary>
    /// The cIsoLang of the record found by name, or null when the name resolves to nothing.
    /// </summary>
    public cIsoLang IsoLang(string vsLangName, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        return lInfo?.mIsoLang;
    }

    internal short CharSet_UNUSED(string vsLangName, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        return lInfo?.mhCharSet ?? 0;
    }

    /// <summary>
    /// Returns the stored charset. An unknown language gives 0, the same value stored for entries
    /// added with -1 or 0. For example, lav gives 186 and deu gives 0.
    /// </summary>
    internal short CharSet(cIsoLang vIsoLang) {
        cLangInfo lInfo = this.LangInfo(vIsoLang, true);
        return lInfo?.mhCharSet ?? 0;
    }

    /// <summary>
    /// False both when the name resolves to no record and when the record's mbAlignMirror is false.
    /// </summary>
    public bool AlignMirror(string vsLangName, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        return lInfo != null && lInfo.mbAlignMirror;
    }

    /// <summary>
    /// Same rule as the name-based overload, but the lookup goes by ISO code.
    /// </summary>
    public bool AlignMirror(cIsoLang vIsoLang) {
        cLangInfo lInfo = this.LangInfo(vIsoLang, true);
        return lInfo != null && lInfo.mbAlignMirror;
    }

    internal bool ImeSupport_UNUSED(string vsLangName, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        return lInfo != null && lInfo.mbImeSupport;
    }

    /// <summary>
    /// True only for records of type Ancient, Extinct or Historical. A name that resolves to
    /// nothing gives false, as do Living, Constructed and Special records.
    /// </summary>
    internal bool IsAncientOrExtinctOrHistorical(string vsLangName, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        if (lInfo == null) {
            return false;
        }
        // Any enum value outside the listed cases also reaches the default branch and gives false.
        switch (lInfo.meType) {
            case cLangInfo.nType.Ancient:
            case cLangInfo.nType.Extinct:
            case cLangInfo.nType.Historical:
                return true;
            case cLangInfo.nType.Living:
            case cLangInfo.nType.Constructed:
            case cLangInfo.nType.Special:
            default:
                return false;
        }
    }

    internal cLangInfo.nType Type_UNUSED(string vsLangName, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        return lInfo?.meType ?? cLangInfo.nType.Unknown;
    }

    /// <summary>
    /// Delegates to the record's SpecialChar with the given target group. An empty string is
    /// returned when the name resolves to no record.
    /// </summary>
    internal string SpecialChar(string vsLangName, cUI vUI, cLanguage vTargetGroup) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        if (lInfo != null) {
            return lInfo.SpecialChar(vTargetGroup);
        }
        return "";
    }

    internal cLangInfo.nReqFontSize ReqFontSize_UNUSED(string vsLangName, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        return lInfo?.meReqFontSize ?? cLangInfo.nReqFontSize.Normal;
    }

    internal cLangInfo.nReqFontSize ReqFontSize_UNUSED(cIsoLang vIsoLang) {
        cLangInfo lInfo = this.LangInfo(vIsoLang, true);
        return lInfo?.meReqFontSize ?? cLangInfo.nReqFontSize.Normal;
    }

    /// <summary>
    /// An unknown name is treated as Normal, so the result is vfNormalSize. Otherwise the record's
    /// size class is scaled by the static overload, for example 8.25 for Normal.
    /// </summary>
    public float SuggestFontSize(string vsLangName, cUI vUI, float vfNormalSize = 8.25f, float vfMaxFac = 2f) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        if (lInfo == null) {
            return cLangInfos.SuggestFontSize(cLangInfo.nReqFontSize.Normal, vfNormalSize, vfMaxFac);
        }
        return cLangInfos.SuggestFontSize(lInfo.meReqFontSize, vfNormalSize, vfMaxFac);
    }

    /// <summary>
    /// Same scaling by ISO code. A code with no record gives vfNormalSize.
    /// </summary>
    public float SuggestFontSize(cIsoLang vIsoLang, float vfNormalSize = 8.25f, float vfMaxFac = 2.0f) {
        cLangInfo lInfo = this.LangInfo(vIsoLang, true);
        if (lInfo == null) {
            return cLangInfos.SuggestFontSize(cLangInfo.nReqFontSize.Normal, vfNormalSize, vfMaxFac);
        }
        return cLangInfos.SuggestFontSize(lInfo.meReqFontSize, vfNormalSize, vfMaxFac);
    }

    /// <summary>
    /// Maps a size class to a point size. Normal returns vfNormalSize, XLarge returns vfNormalSize
    /// × vfMaxFac, and Large lies halfway between the two. With a vfMaxFac of 1, all three give the
    /// same size.
    /// </summary>
    public static float SuggestFontSize(cLangInfo.nReqFontSize veReqSize, float vfNormalSize = 8.25f, float vfMaxFac = 2.0f) {
        switch (veReqSize) {
            case cLangInfo.nReqFontSize.Normal:
                return vfNormalSize;
            case cLangInfo.nReqFontSize.Large:
                // Halfway factor: 1 + (vfMaxFac − 1) / 2. With the defaults this is 1 + 1/2 = 1.5,
                // so 8.25 × 1.5 = 12.375. With vfMaxFac 3 it is 2, giving 16.5.
                return (vfNormalSize * (1 + (vfMaxFac - 1) / 2));
            case cLangInfo.nReqFontSize.XLarge:
                // With the defaults, 8.25 × 2 = 16.5.
                return vfNormalSize * vfMaxFac;
            default:
                // Any other enum value is reported through UnexpectedCase and then falls back to
                // the normal size instead of throwing.
                gM.UnexpectedCase();
                return vfNormalSize;
        }
    }
    
    internal string AutoRigPuzReplace_UNUSED(string vsLangName, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        return lInfo?.msAutoRigPuzReplace ?? "";
    }

    internal string AutoRigPuzReplace_UNUSED(cIsoLang vIsoLang) {
        cLangInfo lInfo = this.LangInfo(vIsoLang, true);
        return lInfo?.msAutoRigPuzReplace ?? "";
    }

    internal string AutoRigPuzPrefixes_UNUSED(string vsLangName, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        return lInfo?.msAutoRigPuzPrefixes ?? "";
    }

    internal string AutoRigPuzPrefixes_UNUSED(cIsoLang vIsoLang) {
        cLangInfo lInfo = this.LangInfo(vIsoLang, true);
        return lInfo?.msAutoRigPuzPrefixes ?? "";
    }

    #region INTERNAL
    private int IndexOfLang_UNUSED(string vsLangName, cUI vUI) {
        if (string.IsNullOrEmpty(vsLangName)) { return 0; }
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        if (lInfo == null) { return 0; }
        for (int q = 0; q < mLangInfos.Count; q++) {
            if (mLangInfos[q] == lInfo) {
                return q;
            }
        }
        return 0;
    }

    /// <summary>
    /// Builds the items for a language combo box. Requested special entries come first in the fixed
    /// order und, zxx, mul, whatever the parameter order. After them come all other languages whose
    /// names exist in the display language, merged with the optional extra lists and sorted as
    /// text. The result is a new array on each call.
    /// </summary>
    public cIsoLangCboItem[] GetIsoLangCboItemArray(cLangInfo.nDisplayLang veDisplayLang, cUI vUI, bool vbIncludeMultipleLanguages, bool vbIncludeUndetermined, bool vbIncludeNoLingCont, VF.cVFList vAddVFList = null, Vok.Core.Med.cMediaCollList vAddMediaCollList = null) {
        List<cIsoLangCboItem> lNewList = new List<cIsoLangCboItem>();
        // Each special entry is fetched by code from the current table, so it appears only if
        // SetPrefs or Load supplied that code. LangNamesToCboAdd also drops it when no name is
        // found.
        if (vbIncludeUndetermined) {
            LangNamesToCboAdd(lNewList, veDisplayLang, vUI, this.LangInfo(new cIsoLang("und"), true));
        }
        if (vbIncludeNoLingCont) {
            LangNamesToCboAdd(lNewList, veDisplayLang, vUI, this.LangInfo(new cIsoLang("zxx"), true));
        }
        if (vbIncludeMultipleLanguages) {
            LangNamesToCboAdd(lNewList, veDisplayLang, vUI, this.LangInfo(new cIsoLang("mul"), true));
        }

        // The Text comparer given here orders the collected items once BuildFinish runs.
        cSortedArray<string, cIsoLangCboItem> llSortedLangNames =
            new cSortedArray<string, cIsoLangCboItem>(cSortedArrayComparer.Text);
        foreach (cLangInfo lCurInfo in mLangInfos) {
            // Filtering through vUI.DisplayLangInCbo applies only when veDisplayLang is Current.
            // For every other display language, all records are considered.
            if (veDisplayLang != cLangInfo.nDisplayLang.Current || vUI.DisplayLangInCbo(lCurInfo.mIsoLang)) {
                // mul, und and zxx are skipped here so they never appear a second time in the
                // sorted part. When their flags were false, they are left out of the result
                // entirely.
                switch (lCurInfo.mIsoLang.Code(false)) {
                    case "mul":
                    case "und":
                    case "zxx":
                        break;
                    default:
                        {
                        cIsoLangCboItem lIsoLangCboItem = new cIsoLangCboItem(lCurInfo, veDisplayLang, vUI, cIsoLangCboItem.nPurpose.Other);
                        // Records with no name in the chosen display language are dropped, so
                        // languages without, say, a French name do not appear in a French list.
                        if (lIsoLangCboItem.LangNameFound) {
                            llSortedLangNames.BuildAddUnsorted(lIsoLangCboItem);
                        }
                        break;
                    }
                }
            }
        }
        // The extra lists receive the same sorted array before BuildFinish, so whatever they add
        // is sorted together with the language names rather than appended after them.
        if (vAddVFList != null) { vAddVFList.AddUnsortedTo(llSortedLangNames); }
        if (vAddMediaCollList != null) { vAddMediaCollList.AddUnsortedTo(llSortedLangNames); }

        // Sorting happens only here. Until then, items are collected through BuildAddUnsorted and
        // the AddUnsortedTo calls.
        llSortedLangNames.BuildFinish(true, true);
        // Items are copied in sorted position order behind the special entries already in
        // lNewList.
        for (int i = 0; i < llSortedLangNames.ItemCount; i++) {
            lNewList.Add(llSortedLangNames.ItemAtPosSorted(i));
        }

        return lNewList.ToArray();
    }

    /// <summary>
    /// Wraps one record as a combo item and appends it only if a name was found for the display
    /// language.
    /// </summary>
    private static void LangNamesToCboAdd(List<cIsoLangCboItem> vList, cLangInfo.nDisplayLang veDisplayLang, cUI vUI, cLangInfo vLangInfo) {
        cIsoLangCboItem lCurLang = new cIsoLangCboItem(vLangInfo, veDisplayLang, vUI, cIsoLangCboItem.nPurpose.Other);
        if (lCurLang.LangNameFound) {
            vList.Add(lCurLang);
        }
    }
    #endregion
    #region UNUSED
    private string FirstName_UNUSED(int vjIndex, cLangInfo.nDisplayLang veDisplayLang, bool vbEnglishIfEmpty, cUI vUI) {
        if (vjIndex < 0 || vjIndex >= mLangInfos.Count) { return ""; }
        return mLangInfos[vjIndex].FirstName(veDisplayLang, vbEnglishIfEmpty, vUI);
    }

    internal string FirstName_UNUSED(string vsLangName, cLangInfo.nDisplayLang veDisplayLang, bool vbEnglishIfEmpty, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        return lInfo != null ? lInfo.FirstName(veDisplayLang, vbEnglishIfEmpty, vUI) : "";
    }
    #endregion
    /// <summary>
    /// First name of the record in the chosen display language. vbEnglishIfEmpty is passed through
    /// to cLangInfo.FirstName. An empty string is returned when the code has no record.
    /// </summary>
    internal string FirstName(cIsoLang vIsoLang, cLangInfo.nDisplayLang veDisplayLang, bool vbEnglishIfEmpty, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vIsoLang, true);
        return lInfo != null ? lInfo.FirstName(veDisplayLang, vbEnglishIfEmpty, vUI) : "";
    }

    /// <summary>
    /// The record's veHapiLang. SetPrefs sets a value other than None only for deu, eng, fra, ita
    /// and spa, and unknown codes also give None.
    /// </summary>
    internal gM.nHapiLang HapiLang(cIsoLang vIsoLang) {
        cLangInfo lInfo = this.LangInfo(vIsoLang, true);
        return lInfo?.meHapiLang ?? gM.nHapiLang.None;
    }
    /// <summary>
    /// Same as the cIsoLang overload, but the record is found through the two-step name lookup.
    /// </summary>
    internal gM.nHapiLang HapiLang(string vsLangName, cUI vUI) {
        cLangInfo lInfo = this.LangInfo(vsLangName, vUI);
        return lInfo?.meHapiLang ?? gM.nHapiLang.None;
    }

    /// <summary>
    /// List order is the order in which Add or Load appended the records. Save writes in this
    /// order, so a save-and-load round trip keeps every index that LangInfo(int) returns.
    /// </summary>
    private List<cLangInfo> mLangInfos = new List<cLangInfo>();
    /// <summary>
    /// Read only with keys lowered by ToLowerInvariant, so a record is found by name only if it is
    /// stored under a lowercase key. Nothing in this class adds to it directly; it is passed to
    /// each cLangInfo constructor.
    /// </summary>
    private Dictionary<string, cLangInfo> mdicLangInfoOfNameLCase = new Dictionary<string, cLangInfo>();
    /// <summary>
    /// Keyed by the string that LangInfo(cIsoLang) gets from Code(false); GetIsoLangCboItemArray
    /// reads und, zxx and mul from it. Like the name dictionary, it is written only through the
    /// cLangInfo constructors that receive it.
    /// </summary>
    private Dictionary<string, cLangInfo> mdicLangInfoOfIsoCode = new Dictionary<string, cLangInfo>();

    /// <summary>
    /// Leaves the table empty. A caller must run SetPrefs or Load before any lookup can find a
    /// record.
    /// </summary>
    public cLangInfos() {
    }

    /// <summary>
    /// The version passed to the writer in Save. It is the larger of 30000 and
    /// cLangInfo.miREQ_VERSION, so raising the record's version raises the file's version too. For
    /// example, if the record version were 30100, this would be 30100.
    /// </summary>
    internal static int miREQ_VERSION = gV.MaxInt(new int[] {30000, cLangInfo.miREQ_VERSION});
}
}
