/*
 * Wraps the speech recognizer reached through cHapiCore. It detects which language models are
 * installed and initializes the recognizer for two languages after a licence login. It builds a
 * recognition network from the expected phoneme sequences, runs recognition live or from a WAV
 * file, and turns the per-word and per-phoneme results into a cHapiResult. Static tables convert
 * IPA transcriptions into the recognizer's phoneme codes per language, while language codes,
 * combo-box indexes and enum values are mapped onto each other by array index. Instance state
 * (installed languages, the two initialized language slots, the working directory and the saved
 * music volume) is shared by the calls, so InitAndCalibrate must succeed before Record does
 * anything. A Test routine runs the same recognizer calls step by step with user prompts and
 * writes a diagnostic report to a log file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Med.Play;
using Vok.Core.Med.Wav;
using Vok.Core.Online;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Training.Hapi {
    /// <summary>
    /// Holds one recognizer session per instance, while the language codes and IPA tables are
    /// static, shared, and built once when the type is initialized.
    /// </summary>
    public class cHapi {
        /// <summary>
        /// Callback that the test steps invoke after each modal message box, so the caller can
        /// repaint its form.
        /// </summary>
        public delegate void FormRefresh();

        /// <summary>
        /// Network layout code passed as an int to cHapiCore.NetChange. Record uses Serial for a
        /// single expected entry and ParallellLoop for several, and Test uses Simple.
        /// </summary>
        internal enum nNetType
        {
            None = -1,
            Simple = 1,
            ParallellLoop = 2,
            Serial = 3
        }


        /// <summary>
        /// Phoneme code for a word boundary. FromIpa maps a space to it and appends it after each
        /// word, and every per-language phoneme list contains it.
        /// </summary>
        internal const string msHAPI_PHON_SPATIUM = "sp";
        internal const string msHAPI_PHON_SEP = "-";



        /// <summary>
        /// Result pair of CorrectPhonSequence_UNUSED: msNewTrans is the validated sequence, or
        /// empty on rejection, and msPhon is the input with dashes turned into spaces.
        /// </summary>
        internal class cPhonSequence_UNUSED
        {
            internal string msNewTrans;
            internal string msPhon;

            internal cPhonSequence_UNUSED(string vsNewTrans, string vsPhon)
            {
                msNewTrans = vsNewTrans;
                msPhon = vsPhon;
            }
        }

        /// <summary>
        /// Result pair of CorrectPho_UNUSED: the valid phonemes joined per word, and a character
        /// mask that marks invalid phonemes with 'x'.
        /// </summary>
        public class cCorrectPho_UNUSED
        {
            internal string msNewText;
            public string msRedText;

            internal cCorrectPho_UNUSED(string vsNewText, string vsRedText)
            {
                msNewText = vsNewText;
                msRedText = vsRedText;
            }
        }

        /// <summary>
        /// Result of FromIpa: Hapi holds the '-'-separated phoneme sequence, and UnknownIpa holds
        /// the input characters no table entry covered, each listed once.
        /// </summary>
        public class cHapiFromIpa
        {
            public string Hapi { get; private set; }
            public string UnknownIpa { get; private set; }

            internal cHapiFromIpa(string vsHapi, string vsUnknownIpa) {
                Hapi = vsHapi;
                UnknownIpa = vsUnknownIpa;
            }
        }

        /// <summary>
        /// Target format for files handed to the recognizer: 16000 samples per second, 16 bits,
        /// mono. TestCreateHapiWavFile and ConvertWavFormat convert to it.
        /// </summary>
        internal const int miRECFILE_SAMPLES_PER_SEC = 16000;
        internal const short mhRECFILE_BITS_PER_SAMPLE = 16;
        internal const bool mbRECFILE_STEREO = false;
        /// <summary>
        /// Marker value in the IPA tables for symbols such as stress marks, syllable dots and the
        /// glottal stop, which produce no phoneme. FromIpa skips these symbols and TestDicHapiOfIpa
        /// exempts them from its phoneme check.
        /// </summary>
        internal const string msNO_HAPI_PHON = "---";
        
        /// <summary>
        /// Language codes indexed by the numeric value of gM.nHapiLang. HapiLangOfName,
        /// HapiLangName and the recognizer calls rely on this order matching the enum. Static
        /// fields initialize in textual order, so this array is ready before the tables below.
        /// </summary>
        private static string[] msHAPI_LANG = InitHapiLang();
        /// <summary>
        /// One IPA-to-phoneme table per language, each filled once during type initialization.
        /// FromIpa picks the table by language.
        /// </summary>
        private static Dictionary<string, string> mdicHAPI_OF_IPA_GE = InitDicHapiOfIpaGE();
        private static Dictionary<string, string> mdicHAPI_OF_IPA_FR = InitDicHapiOfIpaFR();
        private static Dictionary<string, string> mdicHAPI_OF_IPA_IT = InitDicHapiOfIpaIT();
        private static Dictionary<string, string> mdicHAPI_OF_IPA_SP = InitDicHapiOfIpaSP();
        private static Dictionary<string, string> mdicHAPI_OF_IPA_UK = InitDicHapiOfIpaUK();
        private static Dictionary<string, string> mdicHAPI_OF_IPA_US = InitDicHapiOfIpaUS();

        /// <summary>
        /// Directory holding the language model files. The constructor checks it and InitRec
        /// receives it.
        /// </summary>
        private string msHapiDiry;
        private bool mbIsInitialized = false;
        /// <summary>
        /// Installed flag per language, indexed like msHAPI_LANG. It is filled in the constructor
        /// and only read afterwards.
        /// </summary>
        private bool[] mbLangInstalled = new bool[6];
        /// <summary>
        /// Set by a completed Record call, and cleared at the start of every Record and every
        /// InitAndCalibrate.
        /// </summary>
        private bool mbHasRecorded = false;
        private int miLangInstalledCount = 0;
        /// <summary>
        /// Single-slot saved directory for ChDir1/ChDir2, so a nested ChDir1 would overwrite the
        /// outer saved directory.
        /// </summary>
        private string msDirStack;
        /// <summary>
        /// Set to the user's recognizer data folder only after SetWorkingDirectory succeeds in
        /// InitAndCalibrate, and cleared when that call fails.
        /// </summary>
        private string msWorkingDiry;
        /// <summary>
        /// Languages the recognizer was initialized with, held in slots 1 and 2; slot 0 is not
        /// read. CorrectLang only returns languages found in these slots.
        /// </summary>
        private gM.nHapiLang[] meLang = new gM.nHapiLang[3]; //1-2
        /// <summary>
        /// Language of the last recognition, which Record uses to look up phoneme captions.
        /// </summary>
        private gM.nHapiLang meRecLang;
        /// <summary>
        /// Music volume saved by PreRecording and put back by PostRecording.
        /// </summary>
        private int miMusicVolume = 0;

        internal bool IsInitialized
        {
            get
            {
                return mbIsInitialized;
            }
        }

        internal bool HasRecorded
        {
            get
            {
                return mbHasRecorded;
            }
        }

        /// <summary>
        /// Rejects negative enum values before indexing mbLangInstalled.
        /// </summary>
        public bool HasLang(gM.nHapiLang veLang)
        {
            return veLang >= 0 && mbLangInstalled[(int)veLang];
        }

        /// <summary>
        /// Uses the count taken once in the constructor.
        /// </summary>
        public bool HasAnyLang
        {
            get
            {
                return miLangInstalledCount > 0;
            }
        }

        /// <summary>
        /// This order defines the enum-to-code mapping: index 0 GE, 1 UK, 2 US, 3 FR, 4 IT, 5 SP.
        /// The combo-box list uses the same order after its first item.
        /// </summary>
        private static string[] InitHapiLang()
        {
            string[] e = null;
            e = new string[6];
            e[0] = "GE";
            e[1] = "UK";
            e[2] = "US";
            e[3] = "FR";
            e[4] = "IT";
            e[5] = "SP";
            return e;
        }

        /// <summary>
        /// Keys are IPA symbols of up to three UTF-16 code units, because FromIpa only tries
        /// lengths 3, 2 and 1. A key repeated in the initializer would make Add throw during type
        /// initialization, so each key must stay unique. Values are codes from the German list
        /// checked below, or msNO_HAPI_PHON or msHAPI_PHON_SPATIUM.
        /// </summary>
        private static Dictionary<string, string> InitDicHapiOfIpaGE()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>() {
                {" ", msHAPI_PHON_SPATIUM },
                {"'", msNO_HAPI_PHON },
                {".", msNO_HAPI_PHON },
                {"a", "a" },
                {"aɪ", "ai" },
                {"aʊ", "au" },
                {"aʊː", "au" },
                {"aː", "a:" },
                {"ãː", "a:" },
                {"b", "b" },
                {"d", "d" },
                {"dʒ", "jh" },
                {"e", "eh" },
                {"eː", "ey" },
                {"f", "f" },
                {"g", "g" },
                {"h", "h" },
                {"i", "i" },
                {"iː", "i:" },
                {"j", "j" },
                {"k", "k" },
                {"l", "l" },
                {"lː", "l" },
                {"m", "m" },
                {"n", "n" },
                {"o", "o" },
                {"oː", "o:" },
                {"p", "p" },
                {"r", "r" },
                {"rː", "r" },
                {"s", "s" },
                {"t", "t" },
                {"u", "u" },
                {"uː", "u:" },
                {"v", "v" },
                {"x", "x" },
                {"y", "y" },
                {"yː", "y:" },
                {"z", "z"},
                {"zː", "z"},
                {"ç", "x" },
                {"ø", "oe" },
                {"øː", "oe:" },
                {"ŋ", "ng" },
                {"œ", "oe" },
                {"ɑ", "a" },
                {"ɑː", "a:" },
                {"ɑ̃", "a" },
                {"ɑ̃ː", "a:" },
                {"ɔ", "o" },
                {"ɔʏ", "oy" },
                {"ɔː", "o:" },
                {"ɔ̃", "o" },
                {"ə", "ax" },
                {"əː", "ax" },
                {"ɛ", "eh" },
                {"ɛː", "eh:" },
                {"ɛ̃ː", "ey" },
                {"ɡ", "g" },
                {"ɪ", "i" },
                {"ɳ", "ng" },
                {"ʃ", "sh" },
                {"ʃː", "sh"},
                {"ʊ", "u" },
                {"ʊː", "u" },
                {"ʏ", "y" },
                {"ʒ", "zh" },
                {"ˈ", msNO_HAPI_PHON },
                {"ˌ", msNO_HAPI_PHON },
                {"aɪ̆", "i" },
                {"ã", "o" },
                {"c", "x" },
                {"õ", "o" },
                {"õː", "o" },
                {"ŭ", "u" },
                {"w", "v" },
                {"æ", "eh" },
                {"ð", "d" },
                {"œː", "oe:" },
                {"œ̃", "oe" },
                {"œ̃ː", "oe" },
                {"ɒ", "o" },
                {"ɛ̃", "eh" },
                {"ɜː", "oe" },
                {"ɣ", "g" },
                {"ɥ", "y" },
                {"ɪː", "i:" },
                {"ɪ̆", "i" },
                {"ɲ", "ng" },
                {"ʀ", "r" },
                {"ʌ", "ax" },
                {"ʎ", "l" },
                {"ʏː", "y" },
                {"ʔ", msNO_HAPI_PHON },
                {"β", "v" },
                {"θ", "s" }
            };

            // The string lists every code the German table may produce, each enclosed in '#', and
            // matches the German list in CorrectPhonSequence_UNUSED and CorrectPho_UNUSED. A new
            // code added to the table must be added here as well.
            TestDicHapiOfIpa(dic, "#a#a:#ai#au#ax#b#d#eh#eh:#ey#f#g#h#i#i:#j#jh#k#l#m#n#ng#o#o:#oe#oe:#oy#p#r#s#sh#t#u#u:#v#x#y#y:#z#zh#sp#sil#");

            return dic;
        } //InitDicHapiOfIpaGE

        /// <summary>
        /// French table, in which a plain 'a' maps to ae and 'h' produces no phoneme.
        /// </summary>
        private static Dictionary<string, string> InitDicHapiOfIpaFR()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>() {
                {" ", msHAPI_PHON_SPATIUM },
                {"'", msNO_HAPI_PHON },
                {"-", msNO_HAPI_PHON },
                {".", msNO_HAPI_PHON },
                {"a", "ae" },
                {"ã", "an" },
                {"b", "b" },
                {"c", "k" },
                {"d", "d" },
                {"e", "eh" },
                {"f", "f" },
                {"g", "g" },
                {"i", "iy" },
                {"j", "y" },
                {"k", "k" },
                {"l", "l" },
                {"m", "m" },
                {"n", "n"},
                {"o", "ow" },
                {"õ", "on" },
                {"p", "p" },
                {"r", "r" },
                {"s", "s" },
                {"t", "t" },
                {"u", "uw" },
                {"v", "v" },
                {"w", "w" },
                {"y", "uy" },
                {"z", "z" },
                {"ø", "eu" },
                {"ŋ", "ng" },
                {"œ", "oe" },
                {"œ̃", "in" },
                {"ɑ", "ae" },
                {"ɑ̃", "an" },
                {"ɔ", "oh" },
                {"ɔ̃", "on" },
                {"ə", "ax" },
                {"ɛ", "eh" },
                {"ɛ̃", "in" },
                {"ɡ", "g" },
                {"ɥ", "uy" },
                {"ɲ", "gn" },
                {"ɳ", "ng" },
                {"ʀ", "r" },
                {"ʃ", "sh" },
                {"ʒ", "zh" },
                {"ˈ", msNO_HAPI_PHON },
                {"ˌ", msNO_HAPI_PHON },
                {"h", msNO_HAPI_PHON },
                {"x", "k" },
            };

            TestDicHapiOfIpa(dic, "#ae#an#ax#b#d#eh#eu#ey#f#g#gn#in#iy#k#l#m#n#ng#oe#oh#on#ow#p#r#s#sh#t#uw#uy#v#w#y#z#zh#sp#sil#");

            return dic;
        } //InitDicHapiOfIpaFR

        /// <summary>
        /// Italian table, in which long vowels and the doubled 'nː' map to the same codes as their
        /// short forms. The two-symbol key 'ʎʎ' wins over shorter matches because FromIpa tries
        /// longer keys first.
        /// </summary>
        private static Dictionary<string, string> InitDicHapiOfIpaIT()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>() {
                {" ", msHAPI_PHON_SPATIUM },
                {"'", msNO_HAPI_PHON },
                {"-", msNO_HAPI_PHON },
                {".", msNO_HAPI_PHON },
                {"a", "ae" },
                {"aː", "ae" },
                {"b", "b" },
                {"c", "k" },
                {"d", "d" },
                {"dʒ", "dzh" },
                {"e", "ey" },
                {"eː", "ey" },
                {"f", "f" },
                {"g", "g" },
                {"i", "iy" },
                {"iː", "iy" },
                {"k", "k" },
                {"l", "l" },
                {"m", "m" },
                {"n", "n"},
                {"nː", "n" },
                {"o", "ow" },
                {"oː", "ow" },
                {"p", "p" },
                {"r", "r" },
                {"s", "s" },
                {"t", "t" },
                {"tʃ", "tsh" },
                {"u", "uw" },
                {"uː", "uw" },
                {"v", "v" },
                {"z", "z" },
                {"ɑ", "ae" },
                {"ɔ", "oh" },
                {"ɔː", "oh" },
                {"ɛ", "eh" },
                {"ɛː", "eh" },
                {"ɡ", "g" },
                {"ɲ", "gn" },
                {"ɳ", "n" },
                {"ʃ", "sh" },
                {"ʎʎ", "gl" },
                {"ʒ", "dzh" },
                {"ˈ", msNO_HAPI_PHON },
                {"ˌ", msNO_HAPI_PHON },
                {"h", msNO_HAPI_PHON },
                {"j", "iy" },
                {"w", "uw" },
                {"y", "uw" },
                {"æ", "ey" },
                {"ŋ", "n" },
                {"œː", "ow" },
                {"ə", "ey" },
                {"ʀ", "r" },
                {"ʊ", "uw" },
                {"θ", "d" },
            };

            TestDicHapiOfIpa(dic, "#ae#b#d#dzh#eh#ey#f#g#gl#gn#iy#k#l#m#n#oh#ow#p#r#s#sh#t#tsh#uw#v#z#sp#sil#");

            return dic;
        } //InitDicHapiOfIpaIT

        /// <summary>
        /// Spanish table in which several keys carry combining marks and are two code units long.
        /// These keys only match when the mark directly follows its base letter in the input.
        /// </summary>
        private static Dictionary<string, string> InitDicHapiOfIpaSP()
        {
            // https://web.archive.org/web/20100708045919/http://es.wiktionary.org/wiki/Wikcionario:Chuleta_de_IPA

            Dictionary<string, string> dic = new Dictionary<string, string>() {
                {" ", msHAPI_PHON_SPATIUM },
                {"'", msNO_HAPI_PHON },
                {".", msNO_HAPI_PHON },
                {"a", "a" },
                {"a:", "a" },
                {"ã", "a" },
                {"b", "b" },
                {"c", "k" },
                {"d", "d" },
                {"e", "e" },
                {"ẽ", "e" },
                {"e̬", "e" },
                {"f", "f" },
                {"g", "g" },
                {"h", msNO_HAPI_PHON },
                {"i", "i" },
                {"ĩ", "i" },
                {"i̬", "i" },
                {"j", "y" },
                {"k", "k" },
                {"l", "l" },
                {"l̗", "l" },
                {"l̩", "l" },
                {"m", "m" },
                {"n", "n"},
                {"n̗", "n" },
                {"n̩", "n" },
                {"o", "o" },
                {"õ", "o" },
                {"p", "p" },
                {"r", "r" },
                {"rr", "rr" },
                {"s", "s" },
                {"s̬", "s" },
                {"t", "t" },
                {"tʃ", "ch" },
                {"t̗", "t" },
                {"u", "u" },
                {"ũ", "u" },
                {"ŭ", "w" },
                {"v", "b" },
                {"w", "w" },
                {"x", "j" },
                {"y", "i" },
                {"z", "s" },
                {"ð", "z" },
                {"đ", "d" },
                {"đ̬", "d" },
                {"ĭ", "i" },
                {"ĭ̆", "i" },
                {"ŋ", "n" },
                {"ƀ", "b" },
                {"ǆ", "d" },
                {"ɔ", "o" },
                {"ɔ̃", "o" },
                {"ɛ", "e" },
                {"ɡ", "g" },
                {"ɣ", "g" },
                {"ɪ", "i" },
                {"ɪ̆", "i" },
                {"ɱ", "n" },
                {"ɲ", "n" },
                {"ɳ", "n" },
                {"ʎ", "ll" },
                {"ˈ", msNO_HAPI_PHON },
                {"ˌ", msNO_HAPI_PHON },
                {"̬s", "s" },
                {"β", "b" },
                {"θ", "z" },
                {"◡", msNO_HAPI_PHON },//Konsonantenverlängerung
                {"ʃ", "ch" },
                {"ɟ", "y" }
            };

            TestDicHapiOfIpa(dic, "#a#b#ch#d#e#f#g#i#j#k#l#ll#m#n#o#p#r#rr#s#t#u#w#y#z#sp#sil#");

            return dic;
        } //InitDicHapiOfIpaSP


        /// <summary>
        /// British English table; the inline notes give English spelling hints for some codes. Keys
        /// such as 'aɪ' and 'eɪ' are matched before 'a' and 'e' because longer keys are tried
        /// first.
        /// </summary>
        private static Dictionary<string, string> InitDicHapiOfIpaUK()
        {
            // https://en.wikipedia.org/wiki/Help:Pronunciation_respelling_key

            // siehe auch US
            Dictionary<string, string> dic = new Dictionary<string, string>() {
                {" ", msHAPI_PHON_SPATIUM },
                {"'", msNO_HAPI_PHON },
                {".", msNO_HAPI_PHON },
                {"a", "ah" }, // guttural A
                {"ai", "ay" },
                {"aɪ", "ay" }, // long I
                {"aʊ", "aw" },
                {"aː", "aa" },
                {"b", "b" },
                {"d", "d" },
                {"dʒ", "jh" }, // jay
                {"e", "eh" }, // short E
                {"eə", "ey" },
                {"eɪ", "ey" }, // long A
                {"f", "f" },
                {"g", "g" },
                {"h", "hh" },
                {"i", "ih" }, // short I
                {"iː", "iy" }, // long E
                {"j", "y" },
                {"k", "k" },
                {"l", "l" },
                {"m", "m" },
                {"n", "n" },
                {"oi", "oy" },
                {"oʊ", "ow" }, // long O
                {"p", "p" },
                {"r", "r" },
                {"s", "s" },
                {"t", "t" },
                {"tʃ", "ch" }, // chair
                {"u", "uw" }, 
                {"uː", "uw" }, // long OO
                {"v", "v" },
                {"w", "w" },
                {"z", "z" },
                {"æ", "ae" },
                {"ð", "dh" },
                {"ŋ", "ng" }, // siNG
                {"ɑ", "aa" }, // short O
                {"ɑː", "aa" },
                {"ɒ", "oh" },
                {"ɔɪ", "oy" },
                {"ɔ", "oh" },
                {"ɔː", "ao" }, // long aw
                {"ə", "ax" }, // schwa
                {"əʊ", "ow" },
                {"ɜ", "er" }, // further
                {"ɜː", "er" },
                {"ɡ", "g" },
                {"ɪ", "ih" }, 
                {"ɪə", "iy" },
                {"ɪː", "iy" },
                {"ɳ", "ng" }, // siNG
                {"ʃ", "sh" },
                {"ʃː", "sh" },
                {"ʊ", "uh" },
                {"ʊə", "uw" },
                {"ʌ", "ah" },
                {"ʒ", "zh" }, // pleaSure
                {"ˈ", msNO_HAPI_PHON },
                {"ˌ", msNO_HAPI_PHON },
                {"˛", msNO_HAPI_PHON },
                {"θ", "th" },
                {"oː", "ow" }, // long O
                {"õ", "ao" },
                {"x", "k"  },

                {"ɑ̃", "ao" },
                {"ɔ̃", "ao" },
            };

            TestDicHapiOfIpa(dic, "#aa#ae#ah#ao#aw#ax#ay#b#ch#d#dh#eh#er#ey#f#g#hh#ih#iy#jh#k#l#m#n#ng#oh#ow#oy#p#r#s#sh#t#th#uh#uw#v#w#y#z#zh#sp#sil#");

            return dic;
        } //InitDicHapiOfIpaUK

        /// <summary>
        /// American English table, largely the same as the UK one. Differences include 'ɒ' to aa,
        /// 'ɔ' to ao, and the extra code en for 'tn'.
        /// </summary>
        private static Dictionary<string, string> InitDicHapiOfIpaUS()
        {
            // siehe auch UK
            Dictionary<string, string> dic = new Dictionary<string, string>() {
                {" ", msHAPI_PHON_SPATIUM },
                {"'", msNO_HAPI_PHON },
                {".", msNO_HAPI_PHON },
                {"a", "ah" }, // guttural A
                {"ai", "ay" },
                {"aɪ", "ay" }, // long I
                {"aʊ", "aw" },
                {"aː", "aa" },
                {"b", "b" },
                {"d", "d" },
                {"dʒ", "jh" }, // jay
                {"e", "eh" }, // short E
                {"eə", "ey" },
                {"eɪ", "ey" }, // long A
                {"f", "f" },
                {"g", "g" },
                {"h", "hh" },
                {"i", "ih" }, // short I
                {"iː", "iy" }, // long E
                {"j", "y" },
                {"jː", "y" },
                {"k", "k" },
                {"l", "l" },
                {"m", "m" },
                {"n", "n" },
                {"oi", "oy" },
                {"oʊ", "ow" }, // long O
                {"p", "p" },
                {"r", "r" },
                {"rː", "r" },
                {"s", "s" },
                {"t", "t" },
                {"tn", "en" },
                {"tʃ", "ch" }, // chair
                {"u", "uw" }, 
                {"uː", "uw" }, // long OO
                {"v", "v" },
                {"w", "w" },
                {"z", "z" },
                {"æ", "ae" },
                {"æː", "ae" },
                {"ð", "dh" },
                {"ŋ", "ng" }, // siNG
                {"ɑ", "aa" }, // short O
                {"ɑː", "aa" },
                {"ɑːː", "aa" },
                {"ɒ", "aa" },
                {"ɒː", "aa" },
                {"ɔ", "ao" },
                {"ɔɪ", "oy" },
                {"ɔʊ", "ow" },
                {"ɔː", "ao" }, // long aw
                {"ɖ", "d" },
                {"ə", "ax" }, // schwa
                {"əʊ", "ow" },
                {"əː", "ax" },
                {"ɚ", "ax" },
                {"ɜ", "er" }, // further
                {"ɜː", "er" },
                {"ɝ", "er" },
                {"ɡ", "g" },
                {"ɪ", "ih" }, 
                {"ɪə", "iy" },
                {"ɪː", "iy" },
                {"ɳ", "ng" }, // siNG
                {"ʃ", "sh" },
                {"ʃː", "sh" },
                {"ʊ", "uh" },
                {"ʊə", "uw" },
                {"ʌ", "ah" },
                {"ʒ", "zh" }, // pleaSure
                {"ˈ", msNO_HAPI_PHON },
                {"ˌ", msNO_HAPI_PHON },
                {"˛", msNO_HAPI_PHON },
                {"θ", "th" },
                {"oː", "ow" }, // long O
                {"x", "k"  },

                {"ɑ̃", "ao" },
                {"ɔ̃", "ao" },
            };

            TestDicHapiOfIpa(dic, "#aa#ae#ah#ao#aw#ax#ay#b#ch#d#dh#eh#en#er#ey#f#g#hh#ih#iy#jh#k#l#m#n#ng#ow#oy#p#r#s#sh#t#th#uh#uw#v#w#y#z#zh#sp#sil#");

            return dic;
        } //InitDicHapiOfIpaUS

        /// <summary>
        /// Only checks anything when gV.Confirm(false) returns true. Every table value other than
        /// msNO_HAPI_PHON must then occur as '#value#' in vsPossPho, otherwise gM.UnexpectedCase is
        /// called once per offending key. Example: the value 'ai' passes the German list because
        /// '#ai#' occurs in it.
        /// </summary>
        private static void TestDicHapiOfIpa(Dictionary<string, string> vdicHAPI_OF_IPA, string vsPossPho)
        {
            if (gV.Confirm(false))
            {
                foreach (string iKey in vdicHAPI_OF_IPA.Keys)
                {
                    string iVal = vdicHAPI_OF_IPA[iKey];
                    if (iVal != msNO_HAPI_PHON && !vsPossPho.Contains("#" + iVal + "#"))
                    {
                        gM.UnexpectedCase("");
                    }
                }
            }
        }
            
        /// <summary>
        /// Swaps UK and US when the init summary names only the other dialect; any other language,
        /// or an empty summary, passes through unchanged. Example: UK with 'GE/US' becomes US,
        /// while UK with 'UK/US' stays UK because the summary contains 'UK'.
        /// </summary>
        internal static gM.nHapiLang HapiLangDialect(gM.nHapiLang veLang, string vsHapiInitSum)
        {
            if (string.IsNullOrEmpty(vsHapiInitSum))
            {
                return veLang;
            }

            switch (veLang)
            {
                case gM.nHapiLang.UK:
                    if (!(vsHapiInitSum.Contains(msHAPI_LANG[(int)gM.nHapiLang.UK])) && vsHapiInitSum.Contains(msHAPI_LANG[(int)gM.nHapiLang.US]))
                    {
                        veLang = gM.nHapiLang.US;
                    }
                    break;
                case gM.nHapiLang.US:
                    if (!(vsHapiInitSum.Contains(msHAPI_LANG[(int)gM.nHapiLang.US])) && vsHapiInitSum.Contains(msHAPI_LANG[(int)gM.nHapiLang.UK]))
                    {
                        veLang = gM.nHapiLang.UK;
                    }
                    break;
            }
            return veLang;
        }

        /// <summary>
        /// Compares case-insensitively against msHAPI_LANG and casts the matching index straight to
        /// gM.nHapiLang. Empty input or an unknown code gives None; for example, 'us' gives US and
        /// 'xx' gives None.
        /// </summary>
        internal static gM.nHapiLang HapiLangOfName(string vsHapiLang)
        {
            gM.nHapiLang eHapiLang = gM.nHapiLang.None;

            if (gV.StrHasContent(vsHapiLang))
            {
                for (int hI = 0; hI <= 5; hI++)
                {
                    if ((msHAPI_LANG[hI]).ToUpper() == vsHapiLang.ToUpper())
                    {
                        eHapiLang = (gM.nHapiLang)hI;
                        break;
                    }
                }
            }
            return eHapiLang;
        }

        /// <summary>
        /// Checks for one model file per language in vsDiry. If one check throws, the catch
        /// swallows the exception and the later slots stay false. The count is then taken over all
        /// six slots, so HasAnyLang reflects whatever was found before the failure.
        /// </summary>
        internal cHapi(string vsDiry)
        {
            msHapiDiry = vsDiry;
            for (int i = 0; i < 6; i++)
            {
                mbLangInstalled[i] = false;
            }

            try
            {
                mbLangInstalled[0] = gIO.FileExists(msHapiDiry, "ECRL_G_WTRI.mmf");
                mbLangInstalled[1] = gIO.FileExists(msHapiDiry, "ECRL_UK_WTRI.mmf");
                mbLangInstalled[2] = gIO.FileExists(msHapiDiry, "ECRL_US_WTRI.mmf");
                mbLangInstalled[3] = gIO.FileExists(msHapiDiry, "MFCW2_FR01.mmf");
                mbLangInstalled[4] = gIO.FileExists(msHapiDiry, "EPCW1_IT02.mmf");
                mbLangInstalled[5] = gIO.FileExists(msHapiDiry, "ECRL_SP_WTRI.mmf");
            }
            catch { }

            miLangInstalledCount = 0;
            for (int i = 0; i < 6; i++)
            {
                if (mbLangInstalled[i])
                {
                    miLangInstalledCount++;
                }
            }
        }

        /// <summary>
        /// Saves the current directory and switches to the user's temp folder around recognizer
        /// calls. It must be paired with ChDir2 before ChDir1 is called again, since only one
        /// directory is saved.
        /// </summary>
        private void ChDir1(cUser vUser)
        {
            msDirStack = gIO.SecureGetCurrentDiry();
            gIO.SecureSetCurrentDiry(vUser.TempDiry);
        }

        private void ChDir2()
        {
            gIO.SecureSetCurrentDiry(msDirStack);
        }

        /// <summary>
        /// Path of tmp.wav inside the working directory, which is only set after InitAndCalibrate
        /// has succeeded.
        /// </summary>
        internal string WavPth()
        {
            return gIO.PthCombine(msWorkingDiry, "tmp.wav");
        }

        /// <summary>
        /// Maps a language caption to a language by looking for the localized language names in it,
        /// tried in the order English, French, Italian, Spanish, German; the first hit wins.
        /// English always starts as UK, and the other overload then resolves it to UK or US.
        /// Example: a caption containing 'Englisch' gives UK before that dialect correction.
        /// </summary>
        private gM.nHapiLang CorrectLang(cUI vUI, string vsLang, string vsHapiInitSum)
        {
            gM.nHapiLang eLang = gM.nHapiLang.None;

            if (vsLang.ToLower().Contains(vUI.Res(4553, "Englisch").ToLower()))
            {
                eLang = gM.nHapiLang.UK;
            }
            else if (vsLang.ToLower().Contains(vUI.Res(4554, "Französisch").ToLower()))
            {
                eLang = gM.nHapiLang.FR;
            }
            else if (vsLang.ToLower().Contains(vUI.Res(4555, "Italienisch").ToLower()))
            {
                eLang = gM.nHapiLang.IT;
            }
            else if (vsLang.ToLower().Contains(vUI.Res(4556, "Spanisch").ToLower()))
            {
                eLang = gM.nHapiLang.SP;
            }
            else if (vsLang.ToLower().Contains(vUI.Res(4557, "Deutsch").ToLower()))
            {
                eLang = gM.nHapiLang.GE;
            }

            return CorrectLang(eLang, vsHapiInitSum);
        }

        /// <summary>
        /// Resolves a language to one of the two initialized slots. For English, hN adds up the
        /// slot numbers holding UK or US: slot 1 only gives 1, slot 2 only gives 2, both give 3,
        /// and none gives 0. When both slots are English but differ, the init summary decides: US
        /// if it contains 'US', otherwise UK. Example: slots GE and US with input UK give hN = 2,
        /// so the result is US.
        /// </summary>
        private gM.nHapiLang CorrectLang(gM.nHapiLang veLang, string vsHapiInitSum)
        {
            gM.nHapiLang eLang = gM.nHapiLang.None;

            if (veLang == gM.nHapiLang.UK || veLang == gM.nHapiLang.US)
            {
                short hN = 0;
                for (short hI = 1; hI <= 2; hI++)
                {
                    gM.nHapiLang eILang = meLang[hI];
                    if (eILang == gM.nHapiLang.UK || eILang == gM.nHapiLang.US)
                    {
                        hN = (short)(hN + hI);
                    }
                }
                switch (hN)
                {
                    case 0:
                        eLang = gM.nHapiLang.None;
                        break;
                    case 1:
                    case 2:
                        eLang = meLang[hN];
                        break;
                    default:
                        if (meLang[1] == meLang[2])
                        {
                            eLang = meLang[1];
                        }
                        else
                        {
                            if (gV.StrHasContent(vsHapiInitSum) && vsHapiInitSum.Contains(HapiLangName(gM.nHapiLang.US)))
                            {
                                eLang = gM.nHapiLang.US;
                            }
                            else
                            {
                                eLang = gM.nHapiLang.UK;
                            }
                        }
                        break;
                }
            }
            else
            {
                eLang = veLang;
            }

            // Any result, English or not, must be one of the two initialized languages. For
            // example, FR with slots GE and UK returns None.
            if (eLang != meLang[1] && eLang != meLang[2])
            {
                eLang = gM.nHapiLang.None;
            }

            return eLang;
        }

        /// <summary>
        /// Validates a transcription, with words separated by ';' and phonemes by spaces or '-',
        /// against the language's allowed codes. On success msNewTrans holds the lower-cased words
        /// joined by ';', each ending in sp; on any rejection it is empty. Example for GE with no
        /// '.pho' suffix: 'h u n t' gives 'h u n t sp'.
        /// </summary>
        internal static cPhonSequence_UNUSED CorrectPhonSequence_UNUSED(gM.nHapiLang veLang, string vsPhon)
        {
            string sPhonPossible = "";//nur die Phoneme, die für die Sprache erlaubt sind, mit # getrennt an allen Rändern; in kleinen Buchstaben

            switch (veLang)
            {
                case gM.nHapiLang.GE:
                    sPhonPossible = "#a#a:#ai#au#ax#b#d#eh#eh:#ey#f#g#h#i#i:#j#jh#k#l#m#n#ng#o#o:#oe#oe:#oy#p#r#s#sh#t#u#u:#v#x#y#y:#z#zh#sp#sil#";
                    break;
                case gM.nHapiLang.UK:
                    sPhonPossible = "#aa#ae#ah#ao#aw#ax#ay#b#ch#d#dh#eh#er#ey#f#g#hh#ih#iy#jh#k#l#m#n#ng#oh#ow#oy#p#r#s#sh#t#th#uh#uw#v#w#y#z#zh#sp#sil#";
                    break;
                case gM.nHapiLang.US:
                    sPhonPossible = "#aa#ae#ah#ao#aw#ax#ay#b#ch#d#dh#eh#en#er#ey#f#g#hh#ih#iy#jh#k#l#m#n#ng#ow#oy#p#r#s#sh#t#th#uh#uw#v#w#y#z#zh#sp#sil#";
                    break;
                case gM.nHapiLang.FR:
                    sPhonPossible = "#ae#an#ax#b#d#eh#eu#ey#f#g#gn#in#iy#k#l#m#n#ng#oe#oh#on#ow#p#r#s#sh#t#uw#uy#v#w#y#z#zh#sp#sil#";
                    break;
                case gM.nHapiLang.IT:
                    sPhonPossible = "#ae#b#d#dzh#eh#ey#f#g#gl#gn#iy#k#l#m#n#oh#ow#p#r#s#sh#t#tsh#uw#v#z#sp#sil#";
                    break;
                case gM.nHapiLang.SP:
                    sPhonPossible = "#a#b#ch#d#e#f#g#i#j#k#l#ll#m#n#o#p#r#rr#s#t#u#w#y#z#sp#sil#";
                    break;
            }

            // Dashes become spaces so that both separators split phonemes the same way.
            vsPhon = vsPhon.Replace("-", " ");
            // A true bCorrect marks that the input was rejected, and it ends both loops.
            bool bCorrect = false;
            StringBuilder sbCorr = new StringBuilder();//Corrected
            int i_end = -1;
            int i_start = -1;

            do {
                i_end = vsPhon.IndexOf(';', i_end + 1);

                if (i_end < 0) {
                    i_end = vsPhon.Length;
                }

                // An empty segment rejects the whole transcription; this happens for an empty
                // input, two adjacent ';' or a trailing ';'.
                if (i_end == i_start + 1)
                {
                    bCorrect = true;
                    break;
                }

                string sWrd = vsPhon.Substring(i_start + 1, i_end - (i_start + 1)).Trim();
                // The segment is passed through gIO.NoExtension with '.pho' before the boundary
                // check.
                sWrd = gIO.NoExtension(sWrd, ".pho");

                // Each word must end in the boundary phoneme, so sp is appended when it is
                // missing.
                if (!gV.StrEndsWithB(sWrd, msHAPI_PHON_SPATIUM))
                {
                    sWrd = sWrd + " " + msHAPI_PHON_SPATIUM;
                }

                int i0_end = -1;
                int i0_start = -1;
                StringBuilder sb0Wrd = new StringBuilder();

                do {
                    i0_end = sWrd.IndexOf(' ', i0_end + 1);
                    if (i0_end < 0)
                    {
                        i0_end = sWrd.Length;
                    }

                    // Skips the empty tokens left by repeated or leading spaces, because a gap
                    // shorter than two positions holds no characters.
                    if (i0_end < i0_start + 2)
                    {
                        i0_start = i0_end;
                        continue;
                    }

                    string phon = sWrd.Substring(i0_start + 1, i0_end - (i0_start + 1));
                    
                    // A '#' inside a phoneme could match across entries of the '#'-delimited list,
                    // so such a phoneme is rejected outright.
                    if (gV.StrContains(phon, '#'))
                    {
                        bCorrect = true;
                        break;
                    }

                    if (!sPhonPossible.Contains("#" + phon.ToLower() + "#"))
                    {
                        // German input may use 'w', which is rewritten to the allowed 'v' instead
                        // of being rejected.
                        if (veLang == gM.nHapiLang.GE && phon.ToLower() == "w")
                        {
                            phon = "v";
                        }
                        else
                        {
                            bCorrect = true;
                            break;
                        }
                    }

                    if (sb0Wrd.Length > 0)
                    {
                        sb0Wrd.Append(" ");
                    }
                    sb0Wrd.Append(phon.ToLower());

                    i0_start = i0_end;
                } while (i0_end < sWrd.Length);

                if (bCorrect)
                {
                    break;
                }

                if (sbCorr.Length > 0)
                {
                    sbCorr.Append(";");
                }
                sbCorr.Append(sb0Wrd.ToString());

                i_start = i_end;
            } while (i_end < vsPhon.Length);

            // A rejection returns an empty new sequence together with the dash-free input.
            if (bCorrect)
            {
                return new cPhonSequence_UNUSED("", vsPhon);
            }
            return new cPhonSequence_UNUSED(sbCorr.ToString(), vsPhon);
        }

        /// <summary>
        /// Chooses two languages from the '/'-separated init summary, replacing unknown or
        /// uninstalled ones with the first unused installed language. It then logs in the licence
        /// for both, calls cHapiCore.InitRec with their codes, and finally sets the recognizer
        /// working directory to the user's recognizer data folder. If the instance is already
        /// initialized with the same pair, only the working-directory step runs again. Returns
        /// whether the instance ends up initialized.
        /// </summary>
        internal bool InitAndCalibrate(cSession vSession, string vsHapiInitSum, cTrainOpt vTrainOpt, gM.ShowStatus vdelShowStatus = null, string vsInitialStatusText = "", FormRefresh vdelFormRefresh = null)
        {
            cUI mUI = vSession.mUI;
            cUser mUser = vSession.mUser;

            int hUserID = mUser.miID;
            
            string sAppSub = mUser.Diry(cFile.nFolder.Data_Hapi);
            gM.nHapiLang[] iLang = new gM.nHapiLang[3];

            int i = 0;
            // Local copy of the installed flags. Each language already taken is cleared here, so
            // the fill-in below cannot pick it twice.
            bool[] bLangInstalled = new bool[6];
            mbHasRecorded = false;

            for (int j = 0; j < 6; j++)
            {
                bLangInstalled[j] = mbLangInstalled[j];
            }

            gV.cSplit xSplit = new gV.cSplit(vsHapiInitSum, '/');

            // The first two '/'-separated parts name the languages for slots 1 and 2; for example,
            // 'FR/GE' gives FR and GE.
            iLang[1] = HapiLangOfName(xSplit.NextStr());
            iLang[2] = HapiLangOfName(xSplit.NextStr());

            for (short h = 1; h <= 2; h++)
            {
                if (iLang[(int)h] == gM.nHapiLang.None)
                {
                    iLang[(int)h] = gM.nHapiLang.None;
                    continue;
                }
                // A named but uninstalled language is dropped, so the slot gets refilled below.
                if (!(mbLangInstalled[(int)iLang[(int)h]]))
                {
                    iLang[(int)h] = gM.nHapiLang.None;
                    continue;
                }
                bLangInstalled[(int)iLang[(int)h]] = false;
            }

            // When every installed language is already taken, the fallback loop runs to the end
            // without breaking and so assigns the last installed language, which can repeat a
            // slot's language. Example: with only GE installed, 'GE/FR' gives GE in both slots.
            for (short h = 1; h <= 2; h++) //Stellen, die falsch waren, werden durch die erste nicht verwendete Sprache nachbelegt
            {
                if (iLang[(int)h] == gM.nHapiLang.None)
                {
                    bool flFound = false;
                    for (int j = 0; j < 6; j++)
                    {
                        if (bLangInstalled[j])
                        {
                            iLang[(int)h] = (gM.nHapiLang)j;
                            bLangInstalled[j] = false;
                            flFound = true;
                            break;
                        }
                    }
                    if (!flFound)
                    {
                        for (int j = 0; j < 6; j++)
                        {
                            if (mbLangInstalled[j])
                            {
                                iLang[(int)h] = (gM.nHapiLang)j;
                            }
                        }
                    }
                }
            }
            
            // Slot 1 takes slot 2's language when it stayed empty, and slot 2 is then cleared.
            if (iLang[1] == gM.nHapiLang.None) {
                iLang[1] = iLang[2];
                iLang[2] = gM.nHapiLang.None;
            }

            // A different language pair requires shutting down the running recognizer and
            // releasing the licence part before a fresh InitRec.
            if (mbIsInitialized) {
                if (meLang[1] != iLang[1] || meLang[2] != iLang[2]) {
                    gM.LogLine("Deinit()", false);
                    cHapiCore.DeinitRec();
                    gM.LogLine(gV.Tx(" = ~1", i.ToString()), false);

                    mbIsInitialized = false;
                    meLang[1] = gM.nHapiLang.None;
                    meLang[2] = gM.nHapiLang.None;

                    gM.mLicence.LogoutPart(false, false, true, hUserID, mUI);
                }
            }

            if (!(mbIsInitialized))
            {
                i = 0;
                string sError = "";
                // Both slots must be set. Licence logins are tried in slot order, and the first
                // failure skips InitRec.
                if (iLang[1] == gM.nHapiLang.None || iLang[2] == gM.nHapiLang.None) {
                    i = -1;
                    sError = ": " + mUI.Res(4558, "Erforderliche Sprachdaten sind nicht installiert!");
                } else if (!(gM.mLicence.Login(cLicence.LangOfHapi(iLang[1]), true, false, false, true, hUserID, mUser, mUI))) {
                    i = -1;
                }
                else if(!(gM.mLicence.Login(cLicence.LangOfHapi(iLang[2]), true, false, false, true, hUserID, mUser, mUI))) {
                     i = -1;
                } else {
                    if (vdelShowStatus != null)
                    {
                        vdelShowStatus.Invoke(mUI.Res(4559, "Spracherkenner wird initialisiert ..."), true);
                    }
                    try
                    {
                        gM.LogLine(gV.Tx("Init('~1', '~2')", msHAPI_LANG[(int)iLang[1]], msHAPI_LANG[(int)iLang[2]]), false);

                        // InitRec returning 0 counts as success; any other value, or an exception,
                        // marks failure.
                        i = cHapiCore.InitRec(msHapiDiry, msHAPI_LANG[(int)iLang[1]], msHAPI_LANG[(int)iLang[2]]);

                        gM.LogLine(gV.Tx(" = ~1", i.ToString()), false);
                    }
                    catch
                    {
                        i = -1;
                    }
                    // sError becomes '!' after an InitRec attempt, or holds the missing-data text
                    // when a slot is empty. It stays empty after a failed licence login.
                    sError = "!";
                    if (vdelShowStatus != null)
                    {
                        vdelShowStatus.Invoke(vsInitialStatusText, false);
                    }
                }

                // Only a successful InitRec records the language pair in meLang, which Record and
                // CorrectLang later read.
                if (i == 0)
                {
                    mbIsInitialized = true;
                    meLang[1] = iLang[1];
                    meLang[2] = iLang[2];
                }
                else
                {
                    mUI.MsgBoxWithProgramTitle(mUI.Res(4560, "Initialisierung der Spracherkennung fehlgeschlagen") + sError, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    mbIsInitialized = false;
                    meLang[1] = gM.nHapiLang.None;
                    meLang[2] = gM.nHapiLang.None;
                }
            }

            // This step also runs for an instance that was already initialized with the same
            // languages.
            if (mbIsInitialized)
            {
                gIO.CreateDiry(sAppSub);
                
                gM.LogLine(gV.Tx("SetWorkingDirectory('~1')", sAppSub), false);
                
                // A negative result undoes the initialization: the recognizer is shut down, the
                // working directory cleared and the licence part logged out, so the method returns
                // false.
                i = cHapiCore.SetWorkingDirectory(sAppSub);
                
                gM.LogLine(gV.Tx(" = ~1", i.ToString()), false);
                if (i < 0)
                {
                    mUI.MsgBoxWithProgramTitle(mUI.Res(4568, "Fehler{{error}} beim Setzen des Arbeitsverzeichnisses für den Spracherkenner!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    
                    gM.LogLine("Deinit()", false);
                    int hD = cHapiCore.DeinitRec();
                    gM.LogLine(gV.Tx(" = ~1", hD.ToString()), false);
                    
                    mbIsInitialized = false;
                    msWorkingDiry = "";

                    gM.mLicence.LogoutPart(false, false, true, hUserID, mUI);
                }
                else
                {
                    msWorkingDiry = sAppSub;
                }
            }
            
            return mbIsInitialized;
        } //InitAndCalibrate


        /// <summary>
        /// Picks the recognition language for the net's vocabulary language, using the language
        /// stored in vVF.meHapiLangs if set and otherwise matching its caption. It then derives the
        /// garbage level from vhIAbfConn: 1 and 2 read per-language training options clamped to
        /// -100..100, 3 uses -100, and any other value leaves 0. When the instance is not
        /// initialized, the language stays None and the main overload returns null.
        /// </summary>
        internal cHapiResult Record(cSession vSession, cHapiNet vNet, short vhIAbfConn, bool vbReadWavFile, cVF vVF, string vsHapiInitSum, int viScaleAdd = 0, string vsRecHapiPth = "", string vsRecNormPth = "")
        {
            gM.nHapiLang eRecLang = gM.nHapiLang.None;
            int iGarbage = 0;

            if (mbIsInitialized)
            {
                // A stored per-vocabulary language takes precedence over matching the language
                // caption.
                if (vVF.meHapiLangs[vNet.Lang] != gM.nHapiLang.None)
                {
                    eRecLang = CorrectLang(vVF.meHapiLangs[vNet.Lang], vsHapiInitSum);
                }
                else
                {
                    eRecLang = CorrectLang(vSession.mUI, vVF.Lang(vNet.Lang).Caption, vsHapiInitSum);
                }
            }

            if (eRecLang != gM.nHapiLang.None) {
                switch (vhIAbfConn) {
                    case 1:
                        // Example: an option value of 150 is clamped to 100 before gV.HalfFloor is
                        // applied.
                        iGarbage = gV.HalfFloor(gV.MinMaxInt(vSession.mTrainOpt.mhHapiGarbageAbf[(int)eRecLang], -100, 100));
                        break;
                    case 2:
                        iGarbage = gV.HalfFloor(gV.MinMaxInt(vSession.mTrainOpt.mhHapiGarbageConn[(int)eRecLang], -100, 100));
                        break;
                    case 3:
                        iGarbage = gV.HalfFloor(-100);
                        break;
                }
            }

            return Record(vSession, vNet, eRecLang, iGarbage, vbReadWavFile, vsRecHapiPth, vsRecNormPth, vSession.mMusic, vSession.mTrainOpt.MusicVolumeHapi(true));
        } //Record1

        /// <summary>
        /// Builds the recognition network from vNet and sends it with cHapiCore.NetChange. It then
        /// runs recognition live or from vsRecHapiPth, reads the words and phonemes back one by one
        /// through cHapiCore, and collects them in a cHapiResult. Returns null when the net is
        /// empty, the instance is not initialized, no language is given, or NetChange fails.
        /// </summary>
        internal cHapiResult Record(cSession vSession, cHapiNet vNet, gM.nHapiLang veHapiLang, int viGarbage, bool vbReadWavFile, string vsRecHapiPth = "", string vsRecNormPth = "", cMusic vMusic = null, int viMusicVolumeHapi = 0)
        {
            // Fixed network parameters, also used by TestNetChange: beam 0, lattice 100, max path
            // 0.
            int iBeam = 0;
            int iLattice = 100;
            int iMaxpath = 0;
            cUI mUI = vSession.mUI;

            mbHasRecorded = false;
            if (vNet.Count < 1)
            {
                return null;
            }
            // Both initialized slots must be set, and meLang is only filled by a successful
            // InitAndCalibrate.
            if (meLang[1] == gM.nHapiLang.None || meLang[2] == gM.nHapiLang.None)
            {
                return null;
            }
            if (!mbIsInitialized)
            {
                return null;
            }
            if (veHapiLang == gM.nHapiLang.None)
            {
                return null;
            }

            string sTx = "";
            string sPh = "";
            nNetType eNetType = 0;

            if (vNet.Count > 0)
            {
                // A single entry becomes a serial network of its words, and the result labels then
                // refer to word and variant indexes inside that entry.
                if (vNet.Count == 1)
                {
                    eNetType = nNetType.Serial;

                    cVPhon vVPhon = vNet.mVPhons[0];
                    sPh = vVPhon.HapiPhonSequence;
                    sTx = vVPhon.HapiTextSequence(1);
                }
                else
                {
                    // Several entries become a parallel loop. For each entry, its phoneme sequence
                    // and a label built from gV.DataStr of its 1-based index and of 0 are appended
                    // with ',;', so a recognized label can be mapped back to the entry.
                    eNetType = nNetType.ParallellLoop;

                    for (int iVPhon = 0; iVPhon < vNet.Count; iVPhon++)
                    {
                        string sPhW = vNet.mVPhons[iVPhon].HapiPhonSequence1;
                        sPh = sPh + sPhW + ",;";
                        sTx = sTx + "[" + gV.DataStr(iVPhon + 1) + "." + gV.DataStr(0) + "],;";
                    }
                }
            }
            // The recognizer receives phonemes separated by spaces, so any '-' from FromIpa output
            // is converted here.
            sPh = sPh.Replace("-", " ");
            // This can only be empty when a single entry has no phoneme sequence, because parallel
            // entries always add ',;'.
            if (string.IsNullOrEmpty(sPh))
            {
                return null;
            }

            // Recognizer calls run with the user's temp folder as the current directory, and
            // ChDir2 restores the previous directory right after.
            ChDir1(vSession.mUser);

            gM.LogLine(gV.Tx("NetChange('~1', ~2, '~3', '~4', ~5, ~6, ~7, ~8)", msHAPI_LANG[(int)veHapiLang], ((int)eNetType).ToString(), sTx, sPh, viGarbage.ToString(), iBeam.ToString(), iLattice.ToString(), iMaxpath.ToString()), false);
            int i = cHapiCore.NetChange(msHAPI_LANG[(int)veHapiLang], (int)eNetType, sTx, sPh, viGarbage, iBeam, iLattice, iMaxpath);
            gM.LogLine(gV.Tx(" = ~1", i.ToString()), false);
            
            ChDir2();

            // Any non-zero NetChange result is shown to the user and aborts before recording.
            if (i != 0)
            {
                mUI.MsgBoxWithProgramTitle(mUI.Res(4569, "Fehler{{error}} bei der Spracherkennung: Netzwerkwechsel fehlgeschlagen!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return null;
            }

            // Without a file path the microphone is used, with the music lowered by PreRecording
            // for the duration; otherwise the given file is recognized. The returned string is
            // only logged, because the results are read through the word and phoneme calls below.
            if (string.IsNullOrEmpty(vsRecHapiPth))
            {
                PreRecording(vSession, vMusic, viMusicVolumeHapi);

                ChDir1(vSession.mUser);

                gM.LogLine(gV.Tx("Recognise('~1')", msHAPI_LANG[(int)veHapiLang]), false);

                string sResult = cHapiCore.Recognise(msHAPI_LANG[(int)veHapiLang]);

                gM.LogLine("Result = " + sResult, false);                

                ChDir2();

                PostRecording(vMusic);
            }
            else
            {
                ChDir1(vSession.mUser);

                gM.LogLine(gV.Tx("RecogniseFromFile('~1', '~2')", msHAPI_LANG[(int)veHapiLang], vsRecHapiPth), false);

                string sResult = cHapiCore.RecogniseFromFile(msHAPI_LANG[(int)veHapiLang], vsRecHapiPth);

                gM.LogLine("Result = " + sResult, false);

                ChDir2();
            }

            // From here on the result belongs to veHapiLang, which is used for phoneme captions
            // below.
            mbHasRecorded = true;
            meRecLang = veHapiLang;

            cHapiResult rr = new cHapiResult();

            // The audio is loaded from vsRecNormPth when given, otherwise from tmp.wav in the
            // working directory, and the file is closed once loaded.
            if (vbReadWavFile)
            {
                if (gV.StrHasContent(vsRecNormPth))
                {
                    rr.mWavFile = new cWavFile(vsRecNormPth, false, vSession.mUI, true);
                }
                else
                {
                    rr.mWavFile = new cWavFile(WavPth(), false, vSession.mUI, true);
                }
                rr.mWavFile.Close();
            }

            gM.LogLine("WordCount()", false);
            int iWrd = cHapiCore.WordCount();
            gM.LogLine(gV.Tx(" = ~1", iWrd.ToString()), false);
            // A word count of -1 yields a result with a single placeholder word and no phonemes.
            if (iWrd == -1)
            {
                rr.msText = mUI.Res(4570, "???");
                rr.AddWord(rr.msText, 0);
                return rr;
            }

            StringBuilder sbTx = new StringBuilder();
            short hWrdNo = 0;
            short hPhonStart = 0;

            // WordCount is called again on every iteration and treated as the highest word index,
            // so the loop runs WordCount + 1 times. Phonemes are handled the same way with
            // PhoneCount.
            for (short wI = 0; wI <= cHapiCore.WordCount(); wI++) {
                hWrdNo++;
                gM.LogLine(gV.Tx("WordString(~1)", wI.ToString()), false);

                // NUL characters are removed from the returned string before it is compared.
                string sWrd = gV.ObjStr(cHapiCore.WordString(wI), "", "");
                sWrd = sWrd.Replace("\0", "");

                gM.LogLine(gV.Tx(" = ~1", sWrd), false);

                int gI = -1;
                int gJ = -1;
                int gAlt = -1;
                cVPhonMatch cVPhonMatch = null;


                // A garbage hit gets placeholder text and no link back to the expected entries.
                if(sWrd == "<GARBAGE>") {
                    sWrd = mUI.Res(4571, "???");

                    gI = -1;
                    gJ = -1;
                    gAlt = -1;
                    cVPhonMatch = null;
                } else if (gV.StrBeginsWithB(sWrd, '[') && gV.StrContains(sWrd, '.') && gV.StrContains(sWrd, ']')) {
                    int hC = 1;
                    int i_p = sWrd.IndexOf('.', hC);

                    gI = gV.DataInt(sWrd.Substring(hC, i_p-hC), 0) - 1;
                    hC = i_p + ".".Length;
                    // The search for ']' starts one character after the '.', so at least one digit
                    // must follow the dot.
                    i_p = sWrd.IndexOf(']', hC + 1);
                    gJ = gV.DataInt(sWrd.Substring(hC, i_p-hC), 0) - 1;

                    hC = i_p + "]".Length;
                    if (gV.StrContainsAtB(sWrd, hC, "_alt")) {
                        hC = hC + "_alt".Length;
                        gAlt = gV.DataInt(sWrd.Substring(hC), 0);
                    } else {
                        gAlt = -1;
                    }

                    sWrd = "";

                    // In a parallel loop gI selects the entry. In a serial network gI must be 0
                    // and gJ selects the word, with gAlt choosing a variant or, when out of range,
                    // the word's msCalrozoText and the first variant's match. Out-of-range indexes
                    // leave the text empty and no match.
                    switch (eNetType) {
                        case nNetType.ParallellLoop:
                            if (gI >= 0 && gI < vNet.Count) {
                                cVPhon gVPhon = vNet.mVPhons[gI];
                                sWrd = gVPhon.msText;
                                cVPhonMatch = gVPhon.PhonMatchSum;
                            }
                            break;
                        case nNetType.Serial:
                            if (gI == 0 && gJ >= 0 && gJ < vNet.mVPhons[0].mWords.Count) {
                                cVPhonWord gWrd = vNet.mVPhons[0].mWords[gJ];
                                if (gAlt >= 0 && gAlt < gWrd.mVars.Count) {
                                    cVPhonWordVar gVar = gWrd.mVars[gAlt];
                                    sWrd = gVar.msText;
                                    cVPhonMatch = gVar.mPhonMatch;
                                } else {
                                    sWrd = gWrd.msCalrozoText;
                                    if (gWrd.mVars.Count > 0) {
                                        cVPhonMatch = gWrd.mVars[0].mPhonMatch;
                                    }
                                }
                            }
                            break;
                        default:
                            gM.UnexpectedCase("");
                            break;
                    }
                } else {
                    gI = -1;
                    gJ = -1;
                    gAlt = -1;
                    cVPhonMatch = null;
                }

                // Words are joined with '; ' for a parallel loop and with a single space for a
                // serial network.
                if (sbTx.Length > 0) {
                    switch (eNetType) {
                        case nNetType.ParallellLoop:
                            sbTx.Append("; ");
                            break;
                        case nNetType.Serial:
                            sbTx.Append(" ");
                            break;
                    }
                }
                sbTx.Append(sWrd);

                gM.LogLine(gV.Tx("WordScore(~1)", wI.ToString()), false);
                short iWrdScore = cHapiCore.WordScore(wI);
                gM.LogLine(gV.Tx(" = ~1", iWrdScore.ToString()), false);

                gM.LogLine(gV.Tx("WordTimeStart(~1)", wI.ToString()), false);
                int iWrdTimStart_ms = cHapiCore.WordTimeStart_ms(wI);
                gM.LogLine(gV.Tx(" = ~1", iWrdTimStart_ms.ToString()), false);

                gM.LogLine(gV.Tx("WordTimeEnd(~1)", wI.ToString()), false);
                int iWrtTimEnd_ms = cHapiCore.WordTimeEnd_ms(wI);
                gM.LogLine(gV.Tx(" = ~1", iWrtTimEnd_ms.ToString()), false);
                gM.LogLine(gV.Tx("PhoneCount(~1)", wI.ToString()), false);
                short iPhonCount = cHapiCore.PhoneCount(wI);
                gM.LogLine(gV.Tx(" = ~1", iPhonCount.ToString()), false);

                // AddWord receives 1-based indexes, so -1 (no link) becomes 0. The phoneme range
                // runs from hPhonStart to hPhonStart + PhoneCount inclusive. Example: a first word
                // with PhoneCount 3 covers phonemes 0 to 3, and the next word starts at 4.
                rr.AddWord(sWrd, gI + 1, gJ + 1, gAlt + 1, iWrdScore, iWrdTimStart_ms, iWrtTimEnd_ms, (int)hPhonStart, hPhonStart + iPhonCount);
                hPhonStart = (short)(hPhonStart + iPhonCount + 1);

                // The expected IPA is only kept when the match has at least as many entries as
                // there are recognized phonemes and each recognized phoneme string equals the
                // expected one at the same position. Otherwise the match is dropped and the IPA
                // stays empty.
                if (cVPhonMatch != null) {
                    if( cVPhonMatch.Count < iPhonCount + 1) {
                        cVPhonMatch = null;
                    } else {
                        for (short p0 = 0; p0 <= iPhonCount; p0++) {
                            sWrd = cHapiCore.PhoneString(wI, p0);
                            if(cVPhonMatch.Phon(p0).msPhonHapi != sWrd) {
                                cVPhonMatch = null;
                                break;
                            }
                        }
                    }
                }
                // hWrdNo was incremented before this word was processed, so its phonemes are
                // attached to a 1-based word number.
                for (short p0 = 0; p0 <= iPhonCount; p0++) {
                    gM.LogLine(gV.Tx("PhoneString(~1, ~2)", wI.ToString(), p0.ToString()), false);
                    sWrd = cHapiCore.PhoneString(wI, p0);
                    gM.LogLine(gV.Tx(" = ~1", sWrd), false);
                    
                    gM.LogLine(gV.Tx("PhoneScore(~1, ~2)", wI.ToString(), p0.ToString()), false);
                    short iPhonScore = cHapiCore.PhoneScore(wI, p0);
                    gM.LogLine(gV.Tx(" = ~1", iPhonScore.ToString()), false);

                    gM.LogLine(gV.Tx("PhoneTimeStart(~1, ~2)", wI.ToString(), p0.ToString()), false);
                    int iPhonTimStart_ms = cHapiCore.PhoneTimeStart_ms(wI, p0);
                    gM.LogLine(gV.Tx(" = ~1", iPhonTimStart_ms.ToString()), false);

                    gM.LogLine(gV.Tx("PhoneTimeEnd(~1, ~2)", wI.ToString(), p0.ToString()), false);
                    int iPhonTimEnd_ms = cHapiCore.PhoneTimeEnd_ms(wI, p0);
                    gM.LogLine(gV.Tx(" = ~1", iPhonTimEnd_ms.ToString()), false);

                    string sIpa = cVPhonMatch == null ? "" : cVPhonMatch.Phon(p0).msPhonIpa;
                    rr.AddPhon(sWrd, sIpa, mUI.HapiPhon.CaptOfPhon(this.meRecLang, sWrd.Trim()), iPhonScore, iPhonTimStart_ms, iPhonTimEnd_ms, hWrdNo);
                }
            }

            // These post-processing steps run in this order after all words are added, and msText
            // is set last from the joined word texts.
            rr.ImproveSpatiumResults();

            rr.CalcTotalQual();

            rr.InvertOff();

            rr.msText = sbTx.ToString();

            return rr;
        }

        /// <summary>
        /// Convenience overload that uses the session's music player and its recognizer music
        /// volume.
        /// </summary>
        internal void PreRecording(cSession vSession)
        {
            PreRecording(vSession, vSession.mMusic, vSession.mTrainOpt.MusicVolumeHapi(true));
        }

        /// <summary>
        /// Stores the current music volume in miMusicVolume before lowering it, and PostRecording
        /// puts that stored value back. The two calls must therefore be paired with the same
        /// player. With a null player the stored volume is left as it was.
        /// </summary>
        internal void PreRecording(cSession vSession, cMusic vMusic = null, int viMusicVolumeHapi = -1)
        {
            if (vMusic != null)
            {
                miMusicVolume = vMusic.Volume;
                vMusic.Volume = viMusicVolumeHapi;
            }

            // The recording mouse pointer is only set when gV.Confirm(false) returns true and the
            // session provides the delegate.
            if (gV.Confirm(false) && vSession.mdelSetMousePointerRecording != null)
            {
                vSession.mdelSetMousePointerRecording.Invoke();
            }
        }

        /// <summary>
        /// Always resets the cursor, then puts back the volume saved by the last PreRecording.
        /// </summary>
        internal void PostRecording(cMusic vMusic)
        {
            gM.OS.CursorSetDefault();

            if (vMusic != null)
            {
                vMusic.Volume = this.miMusicVolume;
            }
        }

        /// <summary>
        /// Item 0 is the disabled entry, and items 1 to 6 follow msHAPI_LANG order, which
        /// CboLangInd and LangOfCboIndex rely on.
        /// </summary>
        public static string[] CboLangItems(cUI vUI)
        {
            return cUI.ArrayOfItemList(vUI.Res(4572, "(Deaktiviert)#Deutsch#Englisch (UK)#Englisch (USA)#Französisch#Italienisch#Spanisch"));
        }

        /// <summary>
        /// Shifts the enum value by one to make room for the disabled item; for example, UK (1)
        /// becomes index 2 and None becomes 0.
        /// </summary>
        internal static int CboLangInd(gM.nHapiLang veLang)
        {
            if (veLang != gM.nHapiLang.None)
            {
                return (int)veLang + 1;
            }
            return 0;
        }

        /// <summary>
        /// Inverse of CboLangInd: index 0 or a negative index gives None, and index 3 gives US.
        /// </summary>
        public static gM.nHapiLang LangOfCboIndex(int vjSelectedIndex)
        {
            if (vjSelectedIndex <= 0)
            {
                return gM.nHapiLang.None;
            }
            return (gM.nHapiLang)(vjSelectedIndex - 1);
        }
        
        /// <summary>
        /// Empties and repaints the control before a recording, but nothing happens when vRtf is
        /// null.
        /// </summary>
        internal static void RecordPrepare(cRtf vRtf, cRtfControl vControl)
        {
            if (vRtf != null)
            {
                vControl.ClearText();
                vControl.Refresh();
            }
        }

        /// <summary>
        /// Shows the recognized text by wrapping msText in a cVBits, loading it into vRtf, and
        /// rendering it into vControl. Rendering uses the vocabulary's styles and the main
        /// character set of the net's language. A null result or null control leaves the display
        /// unchanged.
        /// </summary>
        internal static void RecordShowResult(cSession vSession, cHapiResult xResult, cHapiNet vNet, cVF vVF, cRtfUI vRtf = null, cRtfControl vControl = null, int viScaleAdd = 0)
        {
            if (xResult == null || vControl == null)
            {
                return;
            }

            cVBits vVBits = new cVBits(xResult.msText, "0");
            vRtf.FromVocFormat(vVBits, 0, true, true, false, vVF.Stys);
            vRtf.ToControl(vControl, 0, viScaleAdd, "", vVF.Stys, vVF.MainCS(vNet.Lang), vSession.mColors, false);
            vControl.Refresh();
        }

        /// <summary>
        /// Checks '/'-separated words, whose phonemes are separated by '-' or spaces, against the
        /// language's allowed codes. msNewText keeps each word's valid phonemes joined by '-' and
        /// ending in -sp, with words joined by '/'. msRedText is a mask as long as the input, with
        /// a space under valid phonemes and separators and an 'x' under each character of an
        /// invalid phoneme. An unsupported language marks every character.
        /// </summary>
        public static cCorrectPho_UNUSED CorrectPho_UNUSED(gM.nHapiLang veLang, string vsText)
        {
            string sPhonPotential = "";
            //nur die Phoneme, die für die Sprache erlaubt sind, mit # getrennt an allen Rändern; in kleinen Buchstaben

            switch (veLang)
            {
                case gM.nHapiLang.GE:
                    sPhonPotential = "#a#a:#ai#au#ax#b#d#eh#eh:#ey#f#g#h#i#i:#j#jh#k#l#m#n#ng#o#o:#oe#oe:#oy#p#r#s#sh#t#u#u:#v#x#y#y:#z#zh#sp#sil#";
                    break;
                case gM.nHapiLang.UK:
                    sPhonPotential = "#aa#ae#ah#ao#aw#ax#ay#b#ch#d#dh#eh#er#ey#f#g#hh#ih#iy#jh#k#l#m#n#ng#oh#ow#oy#p#r#s#sh#t#th#uh#uw#v#w#y#z#zh#sp#sil#";
                    break;
                case gM.nHapiLang.US:
                    sPhonPotential = "#aa#ae#ah#ao#aw#ax#ay#b#ch#d#dh#eh#en#er#ey#f#g#hh#ih#iy#jh#k#l#m#n#ng#ow#oy#p#r#s#sh#t#th#uh#uw#v#w#y#z#zh#sp#sil#";
                    break;
                case gM.nHapiLang.FR:
                    sPhonPotential = "#ae#an#ax#b#d#eh#eu#ey#f#g#gn#in#iy#k#l#m#n#ng#oe#oh#on#ow#p#r#s#sh#t#uw#uy#v#w#y#z#zh#sp#sil#";
                    break;
                case gM.nHapiLang.IT:
                    sPhonPotential = "#ae#b#d#dzh#eh#ey#f#g#gl#gn#iy#k#l#m#n#oh#ow#p#r#s#sh#t#tsh#uw#v#z#sp#sil#";
                    break;
                case gM.nHapiLang.SP:
                    sPhonPotential = "#a#b#ch#d#e#f#g#i#j#k#l#ll#m#n#o#p#r#rr#s#t#u#w#y#z#sp#sil#";
                    break;
                default:
                    return new cCorrectPho_UNUSED("", new string('x', vsText.Length));
            }

            // Spaces become '-' before lower-casing, so both separators split phonemes and the
            // mask stays aligned with the original characters.
            vsText = vsText.Replace(" ", "-");
            vsText = vsText.ToLower();
            StringBuilder sbText = new StringBuilder();
            StringBuilder sbRedText = new StringBuilder();
            
            do
            {
                int hV1 = vsText.IndexOf('/');

                string sWrd01 = null;
                if (hV1 < 0) {
                    sWrd01 = vsText;
                    vsText = "";
                } else {
                    sWrd01 = vsText.Substring(0, hV1);
                    vsText = vsText.Substring(hV1 + "/".Length);
                }

                StringBuilder sbWrd02 = new StringBuilder();
                StringBuilder sbWrd03 = new StringBuilder();
                do
                {
                    // Example for GE 'h-u-n-t/qq': the first word gives 'h-u-n-t-sp' and a mask of
                    // seven spaces, and the slash adds one more space. 'qq' then adds 'xx' to the
                    // mask but nothing to the text.
                    int hV2 = sWrd01.IndexOf("-", StringComparison.Ordinal);

                    string phon = null;
                    if (hV2 < 0)
                    {
                        phon = sWrd01;
                        sWrd01 = "";
                    }
                    else
                    {
                        phon = sWrd01.Substring(0, hV2);
                        sWrd01 = sWrd01.Substring(hV2 + "-".Length);
                    }

                    // Empty pieces from doubled separators add nothing themselves, but their
                    // separator still adds a space to the mask.
                    if (!string.IsNullOrEmpty(phon))
                    {
                        if (sPhonPotential.Contains("#" + phon + "#"))
                        {
                            if (sbWrd03.Length > 0)
                            {
                                sbWrd03.Append("-");
                            }
                            sbWrd03.Append(phon);
                            sbWrd02.Append(new string(' ', phon.Length));
                        }
                        else
                        {
                            sbWrd02.Append(new string('x', phon.Length));
                        }
                    }

                    if (hV2 >= 0)
                    {
                        sbWrd02.Append(" ");
                    }
                } while (gV.StrHasContent(sWrd01));

                // A word with no valid phoneme is left out of msNewText entirely, so word
                // positions there can shift relative to the input.
                if (sbWrd03.Length > 0 && !gV.StrEndsWithB(sbWrd03.ToString(), "-sp"))
                {
                    sbWrd03.Append("-sp");
                }

                if (sbWrd03.Length > 0)
                {
                    if (sbText.Length > 0)
                    {
                        sbText.Append("/");
                    }
                    sbText.Append(sbWrd03.ToString());
                }
                // The mask is extended even for words dropped from the text, which keeps it
                // aligned with the input.
                sbRedText.Append(sbWrd02.ToString());

                if (hV1 >= 0)
                {
                    sbRedText.Append(" ");
                }
            } while (gV.StrHasContent(vsText));

            return new cCorrectPho_UNUSED(sbText.ToString(), sbRedText.ToString());
        }
           
        /// <summary>
        /// Shuts the recognizer down when it is initialized, logging the call and its result.
        /// </summary>
        internal void Deinit()
        {
            if (mbIsInitialized)
            {
                gM.LogLine("Deinit()", false);

                int i = cHapiCore.DeinitRec();

                gM.LogLine(gV.Tx(" = ~1", i.ToString()), false);
            }
        }

        /// <summary>
        /// Gives the same answer as HasAnyLang, but computes it from the flags instead of the
        /// stored count.
        /// </summary>
        internal bool HasLang()
        {
            bool bHasLang = false;
            for (int i = 0; i < 6; i++)
            {
                if (mbLangInstalled[i])
                {
                    bHasLang = true;
                    break;
                }
            }
            return bHasLang;
        }

        /// <summary>
        /// Converts an IPA transcription into '-'-separated phoneme codes by greedy longest match,
        /// trying three, two and one code units at each position. Input prefixed 'HAPI:' is
        /// returned as is without the prefix, and an 'IPA:' prefix is stripped. When vVPhonMatch is
        /// given, each emitted code is added to it together with its IPA key. Example for GE
        /// 'haʊs': h, then 'aʊ' gives au, then s, producing 'h-au-s-sp'.
        /// </summary>
        internal static cHapiFromIpa FromIpa(gM.nHapiLang veHapiLang, string vsIpa, cVPhonMatch vVPhonMatch)
        {
            if (gV.StrBeginsWithB(vsIpa, "HAPI:"))
            {
                return new cHapiFromIpa(vsIpa.Substring("HAPI:".Length).Trim(), "");
            }
            if (gV.StrBeginsWithB(vsIpa, "IPA:")) 
            {
                vsIpa = vsIpa.Substring("IPA:".Length).Trim();
            }

            if (string.IsNullOrEmpty(vsIpa))
            {
                return new cHapiFromIpa("", "");
            }

            Dictionary<string, string> dic;

            switch (veHapiLang)
            {
                case gM.nHapiLang.GE:
                    dic = mdicHAPI_OF_IPA_GE;
                    break;
                case gM.nHapiLang.UK:
                    dic = mdicHAPI_OF_IPA_UK;
                    break;
                case gM.nHapiLang.US:
                    dic = mdicHAPI_OF_IPA_US;
                    break;
                case gM.nHapiLang.FR:
                    dic = mdicHAPI_OF_IPA_FR;
                    break;
                case gM.nHapiLang.IT:
                    dic = mdicHAPI_OF_IPA_IT;
                    break;
                case gM.nHapiLang.SP:
                    dic = mdicHAPI_OF_IPA_SP;
                    break;
                default:
                    return new cHapiFromIpa("", "");
            }

            string sRest = "";
            StringBuilder sbHapi = new StringBuilder();

            int i = 0;
            bool bRecentSpatium = false;
            bool bInit = true;

            string s1 = "";
            do {
                bool bFound = false;
                // Longest match first, so 'aʊ' wins over 'a', and a key longer than three code
                // units can never be found.
                int j = 3;
                do {
                    // Near the end of the string, shorter lengths are tried instead.
                    if (i + j > vsIpa.Length) {
                        j--;
                        continue;
                    }
                    s1 = vsIpa.Substring(i, j);

                    foreach (string iIpa in dic.Keys) {
                        if (iIpa.Length != j || iIpa != s1) {
                            continue;
                        }
                        bFound = true;
                        string iHapi = dic[iIpa];
                        // Dropped symbols such as stress marks still count as found and advance
                        // the position, but they emit nothing.
                        if (iHapi != msNO_HAPI_PHON) {
                            bRecentSpatium = iHapi == msHAPI_PHON_SPATIUM;
                            // A space at the start of a word is skipped instead of producing a
                            // leading sp.
                            if (bRecentSpatium && bInit) {
                                bRecentSpatium = false;
                            } else {
                                if (!bInit) {
                                    sbHapi.Append("-");
                                }
                                sbHapi.Append(iHapi);

                                if (vVPhonMatch != null) {
                                    vVPhonMatch.Add(iHapi, iIpa);
                                }

                                bInit = false;
                            }
                        }
                        // Moves to the last character of the match, and the i++ after the loop
                        // then steps past it.
                        i = i + j - 1;
                        break;
                    }
                    j--;
                } while (!bFound && j != 0);

                // A character already recorded as unknown is skipped without being added again.
                if (bFound || sRest.Contains(s1))
                {
                    i++;
                    continue;
                }
                else
                {
                    switch (s1)
                    {
                        case "'":
                            i++;
                            continue;
                        // A ';' closes the word: sp is appended unless the word already ended with
                        // one, and the next word then starts without a leading '-'. Example: 'a;b'
                        // with the GE table gives 'a-sp;b-sp'.
                        case ";":
                            if (!bRecentSpatium)
                            {
                                sbHapi.Append("-");
                                sbHapi.Append(msHAPI_PHON_SPATIUM);

                                if (vVPhonMatch != null) {
                                    vVPhonMatch.Add(msHAPI_PHON_SPATIUM, " ");
                                }
                            }
                            sbHapi.Append(";");
                            bInit = true;
                            break;
                        default:
                            // Unknown characters produce no phoneme, and each is recorded once in
                            // the returned UnknownIpa.
                            sRest = sRest + s1;
                            break;
                    }
                }
                i++;
            } while (i < vsIpa.Length);

            // The last word gets its closing sp unless it is empty or already ended with sp.
            if (!(bInit) && !(bRecentSpatium))
            {
                sbHapi.Append("-");
                sbHapi.Append(msHAPI_PHON_SPATIUM);

                if (vVPhonMatch != null) {
                    vVPhonMatch.Add(msHAPI_PHON_SPATIUM, " ");
                }
            }

            return new cHapiFromIpa(sbHapi.ToString(), sRest);
        }

        /// <summary>
        /// Runs a diagnostic sequence and writes its report to vsLogPth. The sequence covers
        /// environment and folder details, a noise measurement and a test recording. It then
        /// initializes the recognizer with German and the first other installed language,
        /// recognizes from files, calibrates, recognizes live, and shuts down. Most recognizer
        /// calls are wrapped, so their exceptions are logged and the sequence continues.
        /// </summary>
        public void Test(cSession vSession, string vsLogPth, cInstallInfo vInstallInfo, cTrainOpt vTrainOpt, FormRefresh vdelFormRefresh = null)
        {
            cUI mUI = vSession.mUI;
            cUser mUser = vSession.mUser;

            if (gV.Confirm(false)) {
                gM.UnexpectedCase("");
            }

            StringBuilder objSB = new StringBuilder();

            string sInfo = mUI.Res(8001, "Vielen Dank für Ihre Hilfe! Bitte schicken Sie diesen Testbericht an die Adresse ~1.");
            sInfo = gV.Tx(sInfo, new [] { cUrl.TestResultEMail });

            objSB.AppendLine(gV.Tx(mUI.Res(8002, "Spracherkenner-Test vom ~1"), gV.CultStr(DateTime.Now, true)));
            objSB.AppendLine(sInfo);
            objSB.AppendLine(new string('-', sInfo.Length));
            objSB.AppendLine();

            objSB.AppendLine(gV.Tx(cUI.NoRes("Vokabeltrainer-Version ~1 vom ~2"), cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSubBuild, 1), "07.06.2019"));
            objSB.AppendLine(gV.Tx(cUI.NoRes("Installationsordner: ~1"), vInstallInfo.DiryInstalled(cFile.nFolder.Data)));
            objSB.AppendLine(gV.Tx(cUI.NoRes("Öffentliche Dateien: ~1"), vInstallInfo.DiryCommon(cFile.nFolder.Data)));
            objSB.AppendLine(gV.Tx(cUI.NoRes("Persönliche Dateien: ~1"), mUser.Diry(cFile.nFolder.Data)));
            objSB.AppendLine();

            objSB.AppendLine(TestWriteAccess(vInstallInfo.DiryInstalled(cFile.nFolder.Data), cUI.NoRes("Installationsordner")));
            objSB.AppendLine(TestWriteAccess(vInstallInfo.DiryCommon(cFile.nFolder.Data), cUI.NoRes("öffentliche Dateien")));
            objSB.AppendLine(TestWriteAccess(mUser.Diry(cFile.nFolder.Data), cUI.NoRes("persönliche Dateien")));

            try {
                objSB.AppendLine();
                objSB.AppendLine(gV.Tx(cUI.NoRes("Environment.OSVersion.VersionString: ~1"), Environment.OSVersion.VersionString));
                objSB.AppendLine(gV.Tx(cUI.NoRes("Environment.ProcessorCount: ~1"), gV.CultStr(Environment.ProcessorCount, true)));
                objSB.AppendLine(gV.Tx(cUI.NoRes("Environment.UserNamey: ~1"), Environment.UserName));
            } catch { }

            TestFolder(vInstallInfo.DiryInstalled(cFile.nFolder.Data_Hapi), objSB);
            TestFolder(mUser.Diry(cFile.nFolder.Data_Hapi), objSB);

            objSB.AppendLine();
            objSB.AppendLine(gV.Tx(cUI.NoRes("Inhalt des Ordners '~1':"), mUser.Diry(cFile.nFolder.Data_Temp)));

            objSB.AppendLine(TestFileInfo(mUser.RecRawPth, true));
            objSB.AppendLine(TestFileInfo(mUser.RecHapiPth, true));

            // The header block is written in one piece without a timestamp before the interactive
            // steps start.
            TestWriteLine(vsLogPth, objSB.ToString(), 0, false);

            // The measured noise level feeds the noise gate of the test recording, and the
            // converted recording is reused for the first recognition.
            double fNoise = TestRecordNoise(mUI, vsLogPth, mUser, vTrainOpt, vdelFormRefresh);
            string sRecPth = TestWavRecord(mUI, vsLogPth, mUser, vTrainOpt, (float)fNoise, "Idee", vdelFormRefresh);

            // A running recognizer is shut down first. TestInit does not set mbIsInitialized, so
            // after the test this instance reports itself uninitialized and the next
            // InitAndCalibrate runs a full initialization.
            if (mbIsInitialized)
            {
                TestDeinit(vsLogPth);
                mbIsInitialized = false;
                meLang[1] = gM.nHapiLang.None;
                meLang[2] = gM.nHapiLang.None;
            }

            gM.nHapiLang eLang1 = gM.nHapiLang.GE;
            gM.nHapiLang eLang2 = gM.nHapiLang.None;

            // The second language is the first installed one after German.
            for (int i = 0; i < 6; i++)
            {
                if (i != 0 && mbLangInstalled[i])
                {
                    eLang2 = (gM.nHapiLang)i;
                    break;
                }
            }

            if (eLang1 == gM.nHapiLang.None)
            {
                TestWriteLine(vsLogPth, cUI.NoRes("Sprache 1 nicht installiert"), 0);
                return;
            }
            if (eLang2 == gM.nHapiLang.None)
            {
                TestWriteLine(vsLogPth, cUI.NoRes("Sprache 2 nicht installiert"), 0);
                return;
            }

            TestInit(mUI, vsLogPth, eLang1, eLang2, vdelFormRefresh);

            TestSetWorkingDirectory(vsLogPth, mUser.Diry(cFile.nFolder.Data_Hapi));

            // Net texts and phonemes end in ',;' and must not contain spaces.
            TestNetChangeAndRecognizeFromFile(vsLogPth, gM.nHapiLang.GE, "Idee", nNetType.Simple, "Idee,;", "i d ey sp,;", mUser, sRecPth, mUI);

            string sPthOrg;
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Vertonung '~1' extrahieren"), "Hund"));
            cMediaTypeSources cVoiceSources = new cMediaTypeSources((cMediaSources)null, gM.nMT.Aud);
            cVoiceSources.AddDynamicSources(null, cIsoLang.German, null, gM.mInstallInfo);

            // Looks up a German voice recording for 'Hund' in the media sources, asking for a PCM
            // file in the user's temp folder; an empty path means none was found.
            sPthOrg = cVoiceSources.GetFile("Hund", mUser.Diry(cFile.nFolder.Data_Temp), cMediaTypeSources.nAudioFormat.MustBePCM, vSession.mUser);

            if (string.IsNullOrEmpty(sPthOrg))
            {
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Vertonung in ~1 Media-Sammlungen nicht gefunden."), gV.CultStr(cVoiceSources.Count, true)));
            }
            else
            {
                TestWavFile(vsLogPth, sPthOrg, mUI);

                string sTmpPth = mUser.RecHapiPth;
                // Converts the extracted file into RecHapiPth for the report, while recognition
                // then runs on sPthOrg.
                TestCreateHapiWavFile(vsLogPth, sPthOrg, sTmpPth, mUI);

                TestNetChangeAndRecognizeFromFile(vsLogPth, gM.nHapiLang.GE, "Hund", nNetType.Simple, "Hund,;", "h u n t sp,;", mUser, sPthOrg, mUI);
            }

            TestCalibrate(vSession, vsLogPth, vdelFormRefresh);

            TestNetChangeAndRecognize(mUI, vsLogPth, gM.nHapiLang.GE, "Charakter", nNetType.Simple, "Charakter,;", "k a r a k t ax r sp,;", mUser, vdelFormRefresh);

            TestDeinit(vsLogPth);

            TestWriteLine(vsLogPth, cUI.NoRes("Test beendet."), 0);
        }

        /// <summary>
        /// Reports, as a 'Ja'/'Nein' line, whether gIO.HasWriteAccess accepts a probe file named
        /// HapiTestWriteAccess.tmp in the folder.
        /// </summary>
        private static string TestWriteAccess(string vsDiry, string vsCaption)
        {
            string sResult = null;
            if (gIO.HasWriteAccess(gIO.PthCombine(vsDiry, "HapiTestWriteAccess.tmp")))
            {
                sResult = cUI.NoRes("Ja");
            }
            else
            {
                sResult = cUI.NoRes("Nein");
            }
            return gV.Tx(cUI.NoRes("Schreibzugriff auf ~1: ~2"), vsCaption, sResult);
        }

        /// <summary>
        /// Lists each file with TestFileInfo, or writes one line saying the folder is empty when
        /// the listing is null or has no entries.
        /// </summary>
        private static void TestFolder(string vsDiry, StringBuilder vstb)
        {
            vstb.AppendLine();
            vstb.AppendLine(gV.Tx(cUI.NoRes("Inhalt des Ordners '~1':"), vsDiry));
            string[] u = gIO.SecureGetFiles(vsDiry);
            if (u != null && u.Length > 0)
            {
                foreach (string j in u)
                {
                    vstb.AppendLine(TestFileInfo(j, true));
                }
            }
            else
            {
                vstb.AppendLine(cUI.NoRes("(Ordner ist leer)"));
            }
        }

        /// <summary>
        /// Builds a one-line description: the name, then the size and the creation, write and
        /// access times. With vbSpaces the name is padded to 20 columns and the size to 10, always
        /// with at least one space; for example, 'tmp.wav' gets 13 spaces. Each timestamp is read
        /// in its own try, so one failure only replaces that field with an error text.
        /// </summary>
        private static string TestFileInfo(string vsPth, bool vbSpaces)
        {
            StringBuilder sb = new StringBuilder();
            string sName = gIO.FileOf(vsPth);
            sb.Append(sName + ": ");
            if (vbSpaces)
            {
                sb.Append(new string(' ', Math.Max(20 - sName.Length, 1)));
            }
            if (gIO.FileExists(vsPth))
            {
                string sSize = gV.CultStr(gIO.SecureFileSize(vsPth), true);
                if (vbSpaces)
                {
                    sb.Append(new string(' ', Math.Max(10 - sSize.Length, 1)));
                }
                sb.Append(gV.Tx(cUI.NoRes("~1 Bytes"), sSize));
                sb.Append(", " + cUI.NoRes("Creation:") + " ");
                try
                {
                    sb.Append(gV.ReverseDate(System.IO.File.GetCreationTime(vsPth)));
                }
                catch (Exception e)
                {
                    sb.Append(gV.Tx(cUI.NoRes("(Fehler: ~1)"), e.Message));
                }
                sb.Append(", " + cUI.NoRes("Write:") + " ");
                try
                {
                    sb.Append(gV.ReverseDate(System.IO.File.GetLastWriteTime(vsPth)));
                }
                catch (Exception e)
                {
                    sb.Append(gV.Tx(cUI.NoRes("(Fehler: ~1)"), e.Message));
                }
                sb.Append(", " + cUI.NoRes("Access:") + " ");
                try
                {
                    sb.Append(gV.ReverseDate(System.IO.File.GetLastAccessTime(vsPth)));
                }
                catch (Exception e)
                {
                    sb.Append(gV.Tx(cUI.NoRes("(Fehler: ~1)"), e.Message));
                }
            }
            else
            {
                sb.Append(cUI.NoRes("(Datei existiert nicht)"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Logs and calls DeinitRec without touching mbIsInitialized or meLang; Test resets those
        /// itself before reinitializing.
        /// </summary>
        private void TestDeinit(string vsLogPth)
        {
            TestWriteLine(vsLogPth, cUI.NoRes("Deinitialisieren"), 0);
            try
            {
                int hI = cHapiCore.DeinitRec();
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1"), gV.CultStr(hI)), 0);
            }
            catch (Exception e)
            {
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 0);
            }
        }

        /// <summary>
        /// Shows a modal prompt first, then calls InitRec with the two language codes under an
        /// hourglass cursor. It logs the result or the exception message and resets the cursor in
        /// both cases.
        /// </summary>
        private void TestInit(cUI vUI, string vsLogPth, gM.nHapiLang veLang1, gM.nHapiLang veLang2, FormRefresh vdelFormRefresh)
        {
            string s = vUI.Res(8003, "Der Spracherkenner wird initialisiert. Bitte klicken Sie auf OK und warten Sie einige Sekunden.");
            s = s + "\r\n\r\n" + vUI.Res(8004, "(Dass die Testlaufzeit dabei stehenbleibt, ist normal).");

            gM.OS.MsgBox((s), vUI.Res(8005, "3. Spracherkenner initialisieren"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            if (vdelFormRefresh != null)
            {
                vdelFormRefresh.Invoke();
            }

            gM.OS.CursorSetHourglass();
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Initialisieren: Sprachen ~1 und ~2"), msHAPI_LANG[(int)veLang1], msHAPI_LANG[(int)veLang2]), 0);
            try {
                int i = cHapiCore.InitRec(msHapiDiry, msHAPI_LANG[(int)veLang1], msHAPI_LANG[(int)veLang2]);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1"), gV.CultStr(i)), 0);
            } catch (Exception e) {
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 0);
            }

            gM.OS.CursorSetDefault();
        }

        /// <summary>
        /// Creates the folder before passing it to SetWorkingDirectory, as InitAndCalibrate does.
        /// </summary>
        private void TestSetWorkingDirectory(string vsLogPth, string vsDiry)
        {
            gIO.CreateDiry(vsDiry);

            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Arbeitsverzeichnis setzen: '~1'"), vsDiry), 0);

            try
            {
                int hI = cHapiCore.SetWorkingDirectory(vsDiry);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1"), gV.CultStr(hI)), 0);
            }
            catch (Exception e)
            {
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 0);
            }
        }

        /// <summary>
        /// Repeats calibration until cHapiCore.Calibrate returns a value from 10 to 1000, or until
        /// the user answers the retry question with anything but Yes. Example: a result of 5 asks
        /// again, while 250 ends the loop as a success. An exception ends the loop and is logged.
        /// </summary>
        private void TestCalibrate(cSession vSession, string vsLogPth, FormRefresh vdelFormRefresh)
        {
            cUI mUI = vSession.mUI;

            try
            {
                do
                {
                    string sTmp = mUI.Res(8006, "Kalibrierung: Bitte klicken Sie auf OK und sprechen Sie ca. 10 Sekunden lang in normaler Lautstärke ins Mikrofon (zählen Sie z.B. von 1 bis 15).");
                    sTmp = sTmp + "\r\n\r\n" + mUI.Res(8007, "(Dass die Testlaufzeit dabei stehenbleibt, ist normal).");

                    gM.OS.MsgBox((sTmp), mUI.Res(8008, "4. Spracherkenner kalibrieren"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    if (vdelFormRefresh != null)
                    {
                        vdelFormRefresh.Invoke();
                    }

                    TestWriteLine(vsLogPth, cUI.NoRes("REC-Mauszeiger setzen"), 0);
                    if (vSession.mdelSetMousePointerRecording != null)
                    {
                        vSession.mdelSetMousePointerRecording.Invoke();
                    }

                    TestWriteLine(vsLogPth, cUI.NoRes("Kalibrieren"), 0);

                    int hI = cHapiCore.Calibrate();

                    TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1"), gV.CultStr(hI)), 0);

                    gM.OS.CursorSetDefault();
                    if (hI >= 10 && hI <= 1000)
                    {
                        TestWriteLine(vsLogPth, cUI.NoRes("Kalibrierung erfolgreich"), 0);
                        break;
                    }
                    else if (mUI.MsgBoxWithProgramTitle(mUI.Res(8009, "Kalibrierung fehlgeschlagen. Möchten Sie noch einmal versuchen, den Spracherkenner zu kalibrieren?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes)
                    {
                        TestWriteLine(vsLogPth, cUI.NoRes("Kalibrierung fehlgeschlagen; kein neuer Versuch"), 0);
                        break;
                    }
                    TestWriteLine(vsLogPth, cUI.NoRes("Kalibrierung fehlgeschlagen; neuer Versuch"), 0);
                } while (true);
            }
            catch (Exception e)
            {
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 0);
            }
        }

        /// <summary>
        /// Runs a net change and a live recognition. It then logs a listing of the recognizer
        /// folder, details of its tmp.wav, and a dump of all words and phonemes.
        /// </summary>
        private void TestNetChangeAndRecognize(cUI vUI, string vsLogPth, gM.nHapiLang veHapiLang, string vsText, nNetType veNetType, string vsNetText, string vsNetPhon, cUser vUser, FormRefresh vdelFormRefresh)
        {
            // Spaces in the net text are reported through gM.UnexpectedCase, and the test still
            // continues.
            if (gV.StrContains(vsNetText, ' ')) {
                gM.UnexpectedCase("");
            }
            TestNetChange(vsLogPth, msHAPI_LANG[(int)veHapiLang], veNetType, vsNetText, vsNetPhon);
            TestRecognize(vUI, vsLogPth, msHAPI_LANG[(int)veHapiLang], vsText, vdelFormRefresh);

            StringBuilder objStb = new StringBuilder();
            TestFolder(vUser.Diry(cFile.nFolder.Data_Hapi), objStb);
            TestWriteLine(vsLogPth, objStb.ToString(), 0, false);

            TestWavFile(vsLogPth, gIO.PthCombine(vUser.Diry(cFile.nFolder.Data_Hapi), "tmp.wav"), vUI);

            TestRecognizeResult(vsLogPth);
        }

        /// <summary>
        /// File-based counterpart of TestNetChangeAndRecognize. When gV.Confirm(false) returns
        /// true, it also normalizes the samples of vsRecHapiPth, saves them back into that file,
        /// and repeats the recognition and the dump.
        /// </summary>
        private void TestNetChangeAndRecognizeFromFile(string vsLogPth, gM.nHapiLang veHapiLang, string vsText, nNetType veNetType, string vsNetText, string vsNetPhon, cUser vUser, string vsRecHapiPth, cUI vUI)
        {
            if(gV.StrContains(vsNetText, ' ')) { 
                gM.UnexpectedCase(""); 
            }
            TestNetChange(vsLogPth, msHAPI_LANG[(int)veHapiLang], veNetType, vsNetText, vsNetPhon);
            TestRecognizeFromFile(vsLogPth, msHAPI_LANG[(int)veHapiLang], vsText, vsRecHapiPth);

            StringBuilder objStb = new StringBuilder();
            TestFolder(vUser.Diry(cFile.nFolder.Data_Hapi), objStb);
            TestWriteLine(vsLogPth, objStb.ToString(), 0, false);

            TestWavFile(vsLogPth, gIO.PthCombine(vUser.Diry(cFile.nFolder.Data_Hapi), "tmp.wav"), vUI);

            TestRecognizeResult(vsLogPth);

            if (gV.Confirm(false))
            {
                cWavConvertOpt opt = new cWavConvertOpt();
                opt.SetPrefs();
                cWavFile x = new cWavFile(vsRecHapiPth, true, vUI, true);
                x.Normalize(opt);
                x.SaveSamples();
                x.Dispose(true);
                TestWavFile(vsLogPth, vsRecHapiPth, vUI);
                TestRecognizeFromFile(vsLogPth, msHAPI_LANG[(int)veHapiLang], vsText, vsRecHapiPth);
                TestRecognizeResult(vsLogPth);
            }
        }

        /// <summary>
        /// Word and phoneme indexes run from 0 up to the returned count inclusive, as in Record,
        /// and a count of -1 after an error skips the loop.
        /// </summary>
        private void TestRecognizeResult(string vsLogPth)
        {
            short nWord = TestWordCount(vsLogPth);
            
            for (short iWord = 0; iWord <= nWord; iWord++) {
                TestWordString(vsLogPth, iWord);
                TestWordScore(vsLogPth, iWord);
                TestWordTimeStart(vsLogPth, iWord);
                TestWordTimeEnd(vsLogPth, iWord);

                short nPhon = TestPhonCount(vsLogPth, iWord);
                for (short iPhon = 0; iPhon <= nPhon; iPhon++) {
                    TestPhonString(vsLogPth, iWord, iPhon);
                    TestPhonScore(vsLogPth, iWord, iPhon);
                    TestPhonTimeStart(vsLogPth, iWord, iPhon);
                    TestPhonTimeEnd(vsLogPth, iWord, iPhon);
                }
            }

            TestWriteLine(vsLogPth, "", 0, false);
        }

        /// <summary>
        /// Uses garbage -32 together with the same beam, lattice and max path values as Record.
        /// </summary>
        private void TestNetChange(string vsLogPth, string vsLang, nNetType veNetType, string vsNetText, string vsNetPhon)
        {           
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Netzwerkwechsel: Sprache '~1', Typ ~2, Text '~3', Lautschrift '~4', Garbage ~5"), vsLang, gV.CultStr((int)veNetType, true), vsNetText, vsNetPhon, gV.CultStr(-32, true)), 0);

            try
            {
                int hI = cHapiCore.NetChange(vsLang, (int)veNetType, vsNetText, vsNetPhon, -32, 0, 100, 0);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1"), gV.CultStr(hI)), 0);
            }
            catch (Exception e)
            {
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 0);
            }
        }

        /// <summary>
        /// The prompt is modal, so recognition starts only after the user confirms. The returned
        /// string is logged, and it is empty after an exception.
        /// </summary>
        private string TestRecognize(cUI vUI, string vsLogPth, string vsLang, string vsText, FormRefresh vdelFormRefresh)
        {
            string s = gV.Tx(vUI.Res(8010, "Bitte klicken Sie auf OK und sprechen Sie dann das Wort '~1' ins Mikrofon."), vsText);
            s = s + "\r\n\r\n" + vUI.Res(8011, "(Dass die Testlaufzeit dabei stehenbleibt, ist normal).");

            gM.OS.MsgBox((s), vUI.Res(8012, "5. Spracherkennung durchführen"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            if (vdelFormRefresh != null)
            {
                vdelFormRefresh.Invoke();
            }

            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Erkennung starten, Sprache '~1'"), vsLang), 0);

            string sResult = "";
            try
            {
                sResult = cHapiCore.Recognise(vsLang);
                TestWriteLine(vsLogPth, cUI.NoRes("Erkennung beendet"), 0);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1"), sResult), 0);
            }
            catch (Exception e)
            {
                sResult = "";
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 0);
            }

            return sResult;
        }

        /// <summary>
        /// Logs only the file name, not the full path.
        /// </summary>
        private string TestRecognizeFromFile(string vsLogPth, string vsLang, string vsText, string vsRecHapiPth)
        {
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Erkennung starten, Sprache '~1', Datei '~2'"), vsLang, gIO.FileOf(vsRecHapiPth)), 0);

            string sResult = "";
            try
            {
                sResult = cHapiCore.RecogniseFromFile(vsLang, vsRecHapiPth);
                TestWriteLine(vsLogPth, cUI.NoRes("Erkennung beendet"), 0);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1"), sResult), 0);
            }
            catch (Exception e)
            {
                sResult = "";
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 0);
            }

            return sResult;
        }

        /// <summary>
        /// Returns -1 when the recognizer call throws, which makes TestRecognizeResult skip all
        /// words.
        /// </summary>
        private short TestWordCount(string vsLogPth)
        {
            TestWriteLine(vsLogPth, cUI.NoRes("Wortzahl abfragen"), 0);

            short hN = 0;
            try
            {
                hN = cHapiCore.WordCount();
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1"), gV.CultStr(hN)), 0);
            }
            catch (Exception e)
            {
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 0);
                hN = -1;
            }

            return hN;
        }

        /// <summary>
        /// The per-word and per-phoneme getters share one pattern: log the query, call cHapiCore,
        /// and log the value. On an exception they log the message and return -1 or an empty
        /// string. Indentation of 0, 2 and 4 separates run, word and phoneme lines.
        /// </summary>
        private string TestWordString(string vsLogPth, short vhIWord)
        {
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("- Wort ~1: Text abfragen"), gV.CultStr((int)vhIWord, true)), 0);

            string sVal = "";
            try
            {
                sVal = cHapiCore.WordString(vhIWord);
                TestWriteLine(vsLogPth, cUI.NoRes("Abfrage beendet"), 2);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: '~1'"), sVal), 2);
            }
            catch (Exception e)
            {
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 2);
                sVal = "";
            }

            return sVal;
        }

        private short TestWordScore(string vsLogPth, short vhIWord)
        {
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Wort ~1: Bewertung abfragen"), gV.CultStr((int)vhIWord, true)), 2);

            short iVal = 0;
            try
            {
                iVal = cHapiCore.WordScore(vhIWord);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1%"), gV.CultStr((int)iVal, true)), 2);
            }
            catch (Exception e)
            {
                iVal = -1;
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 2);
            }

            return iVal;
        }

        private int TestWordTimeStart(string vsLogPth, short vhIWord)
        {
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Wort ~1: Anfang abfragen"), gV.CultStr((int)vhIWord, true)), 2);

            int iVal = 0;
            try
            {
                iVal = cHapiCore.WordTimeStart_ms(vhIWord);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1 ms"), gV.CultStr((int)iVal, true)), 2);
            }
            catch (Exception e)
            {
                iVal = -1;
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 2);
            }

            return iVal;
        }

        private int TestWordTimeEnd(string vsLogPth, short vhIWord)
        {
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Wort ~1: Ende abfragen"), gV.CultStr((int)vhIWord, true)), 2);

            int iVal = 0;
            try
            {
                iVal = cHapiCore.WordTimeEnd_ms(vhIWord);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1 ms"), gV.CultStr((int)iVal, true)), 2);
            }
            catch (Exception e)
            {
                iVal = -1;
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 2);
            }

            return iVal;
        }

        /// <summary>
        /// An error returns -1, so the caller's phoneme loop is skipped.
        /// </summary>
        private short TestPhonCount(string vsLogPth, short vhIWord)
        {
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Wort ~1: Phonemzahl abfragen"), gV.CultStr((int)vhIWord, true)), 2);

            short hN = 0;
            try
            {
                hN = cHapiCore.PhoneCount(vhIWord);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1"), gV.CultStr(hN)), 2);
            }
            catch (Exception e)
            {
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 2);
                hN = -1;
            }

            return hN;
        }

        private string TestPhonString(string vsLogPth, short vhIWord, short vhIPhon)
        {
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("- Wort ~1, Phonem ~2: Phonem abfragen"), gV.CultStr((int)vhIWord, true), gV.CultStr((int)vhIPhon, true)), 2);

            string sVal = "";
            try
            {
                sVal = cHapiCore.PhoneString(vhIWord, vhIPhon);
                TestWriteLine(vsLogPth, cUI.NoRes("Abfrage beendet"), 4);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: '~1'"), sVal), 4);
            }
            catch (Exception e)
            {
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 4);
                sVal = "";
            }

            return sVal;
        }

        private short TestPhonScore(string vsLogPth, short vhIWord, short vhIPhon)
        {
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Wort ~1, Phonem ~2: Bewertung abfragen"), gV.CultStr((int)vhIWord, true), gV.CultStr((int)vhIPhon, true)), 4);

            short iVal = 0;
            try
            {
                iVal = cHapiCore.PhoneScore(vhIWord, vhIPhon);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1%"), gV.CultStr((int)iVal, true)), 4);
            }
            catch (Exception e)
            {
                iVal = -1;
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 4);
            }

            return iVal;
        }

        private int TestPhonTimeStart(string vsLogPth, short vhIWord, short vhIPhon)
        {
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Wort ~1, Phonem ~2: Anfang abfragen"), gV.CultStr((int)vhIWord, true), gV.CultStr((int)vhIPhon, true)), 4);

            int iVal = 0;
            try
            {
                iVal = cHapiCore.PhoneTimeStart_ms(vhIWord, vhIPhon);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1 ms"), gV.CultStr((int)iVal, true)), 4);
            }
            catch (Exception e)
            {
                iVal = -1;
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 4);
            }

            return iVal;
        }

        private int TestPhonTimeEnd(string vsLogPth, short vhIWord, short vhIPhon)
        {
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Wort ~1, Phonem ~2: Ende abfragen"), gV.CultStr((int)vhIWord, true), gV.CultStr((int)vhIPhon, true)), 4);

            int iVal = 0;
            try
            {
                iVal = cHapiCore.PhoneTimeEnd_ms(vhIWord, vhIPhon);
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Ergebnis: ~1 ms"), gV.CultStr((int)iVal, true)), 4);
            }
            catch (Exception e)
            {
                iVal = -1;
                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Fehler: ~1"), e.Message), 4);
            }

            return iVal;
        }

        /// <summary>
        /// Opens a writer on vsLogPth for every line and closes it with cData.SecureClose, so no
        /// handle stays open between steps. With vbDateTime the line starts with gV.ReverseDate of
        /// the current time and the milliseconds padded to three digits. viOffset adds that many
        /// leading spaces.
        /// </summary>
        private static void TestWriteLine(string vsLogPth, string vsLine, int viOffset = 0, bool vbDateTime = true)
        {
            cPlainTextWriter hUTT = gM.Data.CreatePlainTextWriter(vsLogPth, Encoding.UTF8, true);

            if (vbDateTime)
            {
                DateTime now = DateTime.Now;
                hUTT.WritePlain(gV.ReverseDate(now) + "." + gV.DataStrDigits(now.Millisecond, 3) + ": ");
            }

            if (viOffset > 0)
            {
                hUTT.WritePlain(new string(' ', viOffset));
            }

            hUTT.WriteLinePlain(vsLine);

            cData.SecureClose(hUTT);
        }

        /// <summary>
        /// Measures background noise. Each pass deletes the old file, records with 3.0 as the time
        /// argument while pumping events, and takes the peak as a fraction of the maximum possible
        /// amplitude. That fraction is rounded to three decimals and kept at no less than 0.001,
        /// and above 0.1 it is replaced by cWF.Noise(0.3). Values up to 0.2 are accepted, while
        /// louder ones show a message and repeat. Example: a peak of 1638 out of a possible 32767
        /// gives 0.05, which is accepted.
        /// </summary>
        private double TestRecordNoise(cUI vUI, string vsLogPth, cUser vUser, cTrainOpt vTrainOpt, FormRefresh vdelFormRefresh)
        {
            string sRecPth = vUser.RecNoisePth;
            double fNoise = 0;

            while (true) {
                if (gIO.FileExists(sRecPth)) {
                    gIO.SecureKill(sRecPth);
                }

                string sTmp = gV.Tx(vUI.Res(8013, "Bitte klicken Sie auf OK und warten Sie ~1 Sekunden lang."), gV.CultStr(3d));
                sTmp = sTmp + " " + vUI.Res(8014, "Sprechen Sie in dieser Zeit bitte *nicht* ins Mikrofon, damit die Lautstärke der normalen Hintergrundgeräusche gemessen werden kann.");

                gM.OS.MsgBox((sTmp), vUI.Res(8015, "1. Rauschpegel messen"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                if (vdelFormRefresh != null)
                {
                    vdelFormRefresh.Invoke();
                }

                gM.OS.CursorSetHourglass();

                TestWriteLine(vsLogPth, cUI.NoRes("Rauschpegelmessung starten"), 0);

                cWavRecording cWR = gM.AudioVideo.CreateWavRecording(new cWavRecording.cCreateArgs(sRecPth, vUI, null, null, null));
                cWR.StartRecordingInTraining(vTrainOpt, 3.0);
                // Polls the recording status while letting the UI process events, so the method
                // blocks until recording stops.
                while (cWR.Status == cWavRecording.nStatus.Recording)
                {
                    gM.OS.DoEvents(cOS.nDoEventsReason.BackgroundTask);
                }

                gM.OS.CursorSetDefault();

                TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Rauschpegelmessung beendet, Länge = ~1 Sek."), gV.CultStr(cWR.RecordedSeconds, 3, true, false)), 0);

                cWR.Dispose();


                cWavFile cWF = new cWavFile(sRecPth, false, vUI, true);
                // With an unsupported format, fNoise keeps its previous value, which is 0 on the
                // first pass and passes the 0.2 check.
                if (cWF.HasSupportedFormat)
                {
                    fNoise = (double)cWF.MaxAmp(true) / (double)(cWF.MaxPossibleAmp);
                    fNoise = Math.Max(Math.Round(fNoise, 3), 0.001);
                    if(fNoise > 0.1) { 
                        fNoise = cWF.Noise(0.3);
                    }
                }
                cWF.Dispose(true);
                
                if(fNoise <= 0.2) {
                    break;
                }
                TestWriteLine(vsLogPth, cUI.NoRes("Rauschpegelmessung muss wiederholt werden"), 0);
                vUI.MsgBoxWithProgramTitle(vUI.Res(8016, "Versuch fehlgeschlagen: Aufnahme zu laut. Bitte beachten Sie, dass während der Messung des Rauschpegels nur normale Hintergrundgeräusche aufgenommen werden dürfen."
                   ), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            }
            TestWavFile(vsLogPth, sRecPth, vUI);

            return fNoise;
        }

        private void TestWavFile(string vsLogPth, string vsWavPth, cUI vUI)
        {
            TestWriteLine(vsLogPth, TestFileInfo(vsWavPth, false), 0);            
            
            if (gIO.FileExists(vsWavPth))
            {            
                cWavFile cWF = new cWavFile(vsWavPth, false, vUI, true);
                if (cWF.HasSupportedFormat)
                {
                    TestWriteLine(vsLogPth, gIO.FileOf(vsWavPth) + ": " + cWF.InfoText(vUI), 0);
                }
                else
                {
                    TestWriteLine(vsLogPth, gIO.FileOf(vsWavPth) + ": " + cUI.NoRes("Format nicht unterstützt"), 0);
                }
                cWF.Dispose(true);
            }
        }

        /// <summary>
        /// Records the test word through a noise gate whose threshold is twice the measured noise
        /// but at least 0.002; for example, 0.05 gives 0.1. Both the gate and the recording receive
        /// 44100 and 16. TestCreateHapiWavFile then converts the raw file into RecHapiPth, whose
        /// path is returned.
        /// </summary>
        private string TestWavRecord(cUI vUI, string vsLogPth, cUser vUser, cTrainOpt vTrainOpt, float vfNoise, string vsText, FormRefresh vdelFormRefresh)
        {           
            string sRawPth = vUser.RecRawPth;

            if (gIO.FileExists(sRawPth)) {
                gIO.SecureKill(sRawPth);
            }

            string sTmp = gV.Tx(vUI.Res(8017, "Bitte klicken Sie auf OK und sprechen Sie das Wort '~1' ins Mikrofon."), vsText);
            gM.OS.MsgBox((sTmp), vUI.Res(8018, "2. Sprachaufnahme durchführen"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            if (vdelFormRefresh != null) {
                vdelFormRefresh.Invoke();
            }

            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Noise Gate erstellen, Rauschpegel = ~1"), gV.CultStr(vfNoise, 6, true, false)), 0);

            cWavCutOpt cWCO = new cWavCutOpt();
            cWavNoiseGate cWNG = new cWavNoiseGate();
            float fNoise2 = Math.Max(vfNoise * 2, 0.002f);
            cWCO.SetPrefsNoiseGate(fNoise2, 300);
            cWNG.GetFromOpt(cWCO, 44100, 16, vUI);

            cWavRecording cWR = gM.AudioVideo.CreateWavRecording(new cWavRecording.cCreateArgs(sRawPth, vUI, cWNG, 44100, 16, 1, null, null, null));

            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Sprachaufnahme starten, Text = '~1'"), vsText), 0);
            cWR.StartRecordingInTraining(vTrainOpt, 10.0);
            while (cWR.Status == cWavRecording.nStatus.Recording)
            {
                gM.OS.DoEvents(cOS.nDoEventsReason.BackgroundTask);
            }

            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Sprachaufnahme beendet, Länge = ~1 Sek."), gV.CultStr(cWR.RecordedSeconds, 3, true, false)), 0);
            cWR.Dispose();
            TestWavFile(vsLogPth, sRawPth, vUI);

            string sTmpPth = vUser.RecHapiPth;
            TestCreateHapiWavFile(vsLogPth, sRawPth, sTmpPth, vUI);

            return vUser.RecHapiPth;
        }

        /// <summary>
        /// Deletes any old destination first. A source with an unsupported format or no samples
        /// therefore leaves no destination file, and the closing TestWavFile call reports it as
        /// missing.
        /// </summary>
        private void TestCreateHapiWavFile(string vsLogPth, string vsSourcePth, string vsDestPth, cUI vUI)
        {
            //Zusätzlich zur Quelldatei Erstellung einer neuen Datei mit den eingestellten technischen Daten
            TestWriteLine(vsLogPth, gV.Tx(cUI.NoRes("Datei '~1' erstellen"), gIO.FileOf(vsDestPth)), 0);
            if (gIO.FileExists(vsDestPth))
            {
                gIO.SecureKill(vsDestPth);
            }

            cWavFile cWF = new cWavFile(vsSourcePth, false, vUI, true);
            if (cWF.HasSupportedFormat && cWF.miNSample > 0)
            {
                cWF.ConvertFormat(miRECFILE_SAMPLES_PER_SEC, mhRECFILE_BITS_PER_SAMPLE, mbRECFILE_STEREO);
                cWF.Save(vsDestPth);
            }
            cWF.Dispose(true);

            TestWavFile(vsLogPth, vsDestPth, vUI);
        }

            
        /// <summary>
        /// Converts the source into the recognizer format at vsDestPth and returns the source's
        /// sample count, read before conversion; a return of 0 means nothing was written. Noise is
        /// added only when gV.Confirm(false) returns true and vfAddNoise is positive.
        /// </summary>
        internal static int ConvertWavFormat(string vsSourcePth, string vsDestPth, cUI vUI, float vfAddNoise = 0)
        {
            //Zusätzlich zur Quelldatei Erstellung einer neuen Datei mit den eingestellten technischen Daten
            cWavFile cWF = new cWavFile(vsSourcePth, false, vUI, true);
            int iResample = cWF.miNSample;
            if (iResample > 0)
            {
                cWF.ConvertFormat(miRECFILE_SAMPLES_PER_SEC, mhRECFILE_BITS_PER_SAMPLE, mbRECFILE_STEREO);
                if (gV.Confirm(false) && vfAddNoise > 0)
                {
                    cWF.AddNoise(vfAddNoise);
                }
                cWF.Save(vsDestPth);
            }
            cWF.Dispose(true);
            return iResample;
        }

        /// <summary>
        /// Returns the code for a language, for example 'US', or an empty string for None.
        /// CorrectLang uses it to search the init summary.
        /// </summary>
        internal static string HapiLangName(gM.nHapiLang veLang)
        {
            if (veLang == gM.nHapiLang.None)
            {
                return "";
            }
            return msHAPI_LANG[(int)veLang];
        }
    }
}
