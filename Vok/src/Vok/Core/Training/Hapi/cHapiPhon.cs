/*
 * Wraps a native speech-recognition library and turns the phone codes it reports into readable
 * captions and example tables. cHapiCore is a set of static P/Invoke wrappers. InitRec points the
 * process at the library folder and initialises it with two language strings. After that, results
 * are read per word and per phone through 16-bit indices. cHapiPhon builds one caption table and
 * one example grid for each of GE, UK, US, FR, IT and SP in its constructor. CaptOfPhon maps a
 * phone code to its caption, and the painting method lays a language's example grid out in a
 * window area and records each cell's rectangle, so that a later mouse lookup can map a point back
 * to a phone. cHapiNet groups the phone entries of one language side, each with an optional paired
 * cHalf.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using gIO = Vok.Core.gIO;
using gM = Vok.Core.gM;
using gV = Vok.Core.gV;
using cColors = Vok.Core.UI.cColors;
using cTextRenderer = Vok.Core.UI.cTextRenderer;
using cVPhon = Vok.Core.VEntry.cVPhon;
using Vok.Core.VEntry;
using Vok.Core.UI;

namespace Vok.Core.Training.Hapi
{
    /// <summary>
    /// A col of Phon(s) with the same meaning in a given language, e.g. "a:", "aa", "ah".
    /// 
    /// Caution: an instance of cHapiNet can either represent "a" as BOTH Question and Answer, or as ONLY Question, or as ONLY Answer.
    /// </summary>
    public class cHapiNet
    {
        /// <summary>
        /// true = cHapiNet refers to the Answer side, false = to the Question side
        /// </summary>
        private bool mbIsAnswer = false;
        internal bool IsAnswer { get { return mbIsAnswer; } }


        /// <summary>
        /// = Mss.LangQuest or LangAns, dep. on mbIsAnswer
        /// </summary>
        private int miLang = 0;
        internal int Lang { get { return miLang; } }


        /// <summary>
        /// The cVPhons. They MUST all have the same HapiPhon string.
        /// 
        /// Current implementation: "a:" and "aa" can be Q and "ah" can be A.
        /// 
        /// In addition to these cVPhons, there may exist an A cVPhon that is "paired" to one of these Q cVPhons.
        /// HalfOfVPhon(vjVPhon) returns that "paired" cHalf
        /// </summary>
        internal List<cVPhon> mVPhons = new List<cVPhon>();


        /// <summary>
        /// Each cHalf in this List is the "paired" cHalf of the corresponding mVPhon entry.
        /// </summary>
        private List<cHalf> mHalfOfVPhons = new List<cHalf>();





        /// <summary>
        /// Fixes the side and the language for the instance's lifetime; neither field is assigned
        /// anywhere else, so Lang and IsAnswer never change after construction.
        /// </summary>
        internal cHapiNet(bool vbIsAnswer, int viLang)
        {
            mbIsAnswer = vbIsAnswer;
            miLang = viLang;
        }


        internal int Count { get { return mVPhons.Count; } }
        internal bool IsEmpty { get { return mVPhons.Count == 0; } }





        /// <summary>
        /// Appends a phone entry together with its paired cHalf, or null when it has none. Adding
        /// through this method keeps mVPhons and mHalfOfVPhons the same length, so index j in one
        /// list belongs to index j in the other; entries added to mVPhons directly would break that
        /// pairing.
        /// </summary>
        internal void Add(cVPhon vVPhon, cHalf vCorrespondingHalf = null)
        {
            mVPhons.Add(vVPhon);
            // Null is stored too, so a phone without a partner still takes its slot and all later
            // indices stay aligned.
            mHalfOfVPhons.Add(vCorrespondingHalf);
        }


        /// <returns>null, if no corresponding cHalf</returns>
        internal cHalf HalfOfVPhon(int vjVPhon)
        {
            // Any index outside mVPhons, including negative ones, yields null instead of throwing.
            // That is the same result as an entry added without a partner, so a caller can't tell
            // the two cases apart from the return value alone.
            if (vjVPhon < 0 || vjVPhon >= mVPhons.Count) return null;

            return mHalfOfVPhons[vjVPhon];
        }
    }


    /// <summary>
    /// Static gateway to the native recognizer. Each internal method forwards to one exported
    /// function and hands back its result. InitRec prepares the process directories first,
    /// SetWorkingDirectory adjusts its argument, and the two string accessors convert a returned
    /// native pointer into a managed string.
    /// </summary>
    internal class cHapiCore
    {
        /// <summary>
        /// Private so no instance can be created; every member is static.
        /// </summary>
        private cHapiCore()
        {
        }


        /// <summary>
        /// Older versions of LS_lingSDK2.dll seemed to require to be opened in current directory!
        /// So ATM we call .cSetDllDirectory every time we call LS_Init_Rec()
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool SetDllDirectory(string lpDiryName);


        /// <summary>
        /// ExactSpelling makes the runtime bind to exactly this decorated entry name instead of
        /// trying name variants; the same pattern holds for every import in this class.
        /// </summary>
        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_Init_Rec@8", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int LS_Init_Rec(string vsLanguage1, string vsLanguage2);
        /// <summary>
        /// Sets both the process current directory and the DLL search directory to vsHapiDllDiry
        /// before calling into LS_lingSDK2.dll. The runtime loads a P/Invoke library on its first
        /// call, so if nothing has called into it earlier, LS_Init_Rec is what triggers the load
        /// from that folder, and the library then finds files relative to that current directory.
        /// The native result code is returned unchanged.
        /// </summary>
        internal static int InitRec(string vsHapiDllDiry, string vsLanguage1, string vsLanguage2)
        {
            gIO.SecureSetCurrentDiry(vsHapiDllDiry);
            SetDllDirectory(vsHapiDllDiry);
            return LS_Init_Rec(vsLanguage1, vsLanguage2);
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_Deinit_Rec@0", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int LS_Deinit_Rec();
        /// <summary>
        /// Forwards to the native deinitialisation entry point and returns its code as is.
        /// </summary>
        internal static int DeinitRec()
        {
            return LS_Deinit_Rec();
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_Calibrate@0", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int LS_Calibrate();
        internal static int Calibrate()
        {
            return LS_Calibrate();
        }


        /// <summary>
        ///
        /// From ling.SDK2 Reference
        /// ------------------------
        /// 
        /// LS_LINGSDK_API LS_ERROR LS_Net_Change(const char * lg,
        ///    enum Net_Type net_type, const wchar_t *words,
        ///                    const wchar_t *transcription, bool garbage,
        ///                    int conf_interval_left, int conf_interval_right,
        ///                    int conf_threshold);
        ///
        /// Parameters:
        ///
        ///  lg – ISO 639 - 3 language If set to English and 'transcription'
        ///           parameter is not set, the engine will try to create
        ///           a separate transcription for each word; otherwise
        ///           only words will be used and transcription generator
        ///           will be turned off.
        ///
        ///  net_type - net type; can be filled with values from
        ///           Net_Type enumeration
        ///
        ///  words - since ling.SDK2.0 you can provide 'words'
        ///          as a part of a recognition net in
        ///          two different formats:
        ///
        ///           1. 'words' as a sequence of text
        ///                pieces separated with space symbol, e.g.:  'words1 words2 words3 words4'
        ///                it will generate a simple net with four words :
        ///                "words1" "words2" "words3" "words4";
        ///
        ///            2. 'words' as a net:
        ///            </OR  words1 words2 >  <OR words3 words4 >
        ///            will generate a net; running it on word "words1" will return word
        ///            "words1" with corresponding score.
        ///            
        /// transcription [optional] - if you want to explicitly specify word transcription,
        ///                you can do it with this parameter ( just pass an empty L""
        ///                string if you want to keep using standard transcription generator ).
        ///                
        ///garbage [default = true] - whether to use garbage model (in most of the cases it should beenabled )
        /// </summary>
        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_Net_Change@32", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int LS_Net_Change(string vsLanguage, int viNet_type, [MarshalAs(UnmanagedType.LPWStr)] string vsWords, [MarshalAs(UnmanagedType.LPWStr)] string vsTranscription, int viGarbage, int viConfIntervalLeft, int viConfIntervalRight, int viConfThreshold);
        /// <summary>
        /// Passes all eight arguments straight through. The attributes above send vsLanguage as an
        /// ANSI string and vsWords and vsTranscription as UTF-16 pointers, and the garbage flag
        /// travels as an int.
        /// </summary>
        internal static int NetChange(string vsLanguage, int viNet_type, string vsWords, string vsTranscription, int viGarbage, int viConfIntervalLeft, int viConfIntervalRight, int viConfThreshold)
        {
            return LS_Net_Change(vsLanguage, viNet_type, vsWords, vsTranscription, viGarbage, viConfIntervalLeft, viConfIntervalRight, viConfThreshold);
        }


        /// <summary>
        ///  --> Example in Reference!
        /// </summary>
        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_Recognise@4", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.BStr)]
        static extern string LS_Recognise(string vsLanguage);
        /// <summary>
        /// The marshaler turns the BSTR returned by the library into a managed string, so callers
        /// never see the native pointer.
        /// </summary>
        internal static string Recognise(string vsLanguage)
        {
            return LS_Recognise(vsLanguage);
        }


        /// <summary>
        /// FOR TESTING PURPOSES!!
        ///
        /// Only works for file format WAV (ASCII) little endian, sample rate 16K, 16 bits per sample. LS still counts the phones starting from 0. But may be = -1.
        /// </summary>
        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_Recognise_From_File@8", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.BStr)]
        static extern string LS_Recognise_From_File(string vsLanguage, string vsFilename);
        /// <summary>
        /// Same BSTR-to-string handling as Recognise, but the audio comes from the file named by
        /// vsFilename.
        /// </summary>
        internal static string RecogniseFromFile(string vsLanguage, string vsFilename)
        {
            return LS_Recognise_From_File(vsLanguage, vsFilename);
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_INT_Word_Count@0", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern short LS_Word_Count();
        /// <summary>
        /// Returned as a short, the same type every word and phone accessor below takes as its word
        /// index.
        /// </summary>
        internal static short WordCount()
        {
            return LS_Word_Count();
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_STRING_Word_String@4", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        static extern IntPtr LS_Word_String(short vhWord);
        /// <summary>
        /// The native function returns a pointer to a null-terminated string; PtrToStringAuto
        /// copies it into a managed string, reading it as UTF-16 on Windows, which matches the
        /// CharSet.Unicode declaration.
        /// </summary>
        internal static string WordString(short vhWord)
        {
            return Marshal.PtrToStringAuto(LS_Word_String(vhWord));
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_LONG_Word_Time_Start@4", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int LS_Word_Time_Start(short vhWord);
        internal static int WordTimeStart_ms(short vhWord)
        {
            return LS_Word_Time_Start(vhWord);
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_LONG_Word_Time_End@4", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int LS_Word_Time_End(short vhWord);
        internal static int WordTimeEnd_ms(short vhWord)
        {
            return LS_Word_Time_End(vhWord);
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_INT_Word_Score@4", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern Int16 LS_Word_Score(Int16 vhWord);
        /// <summary>
        /// The native 16-bit score is returned without any scaling or range check.
        /// </summary>
        internal static short WordScore(short vhWord)
        {
            return LS_Word_Score(vhWord);
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_STRING_Phone_String@8", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        static extern IntPtr LS_Phone_String(short vhWord, short vhPhone);
        /// <summary>
        /// Same pointer-to-string conversion as WordString, addressed by a word index and a phone
        /// index within that word.
        /// </summary>
        internal static string PhoneString(short vhWord, short vhPhone)
        {
            return Marshal.PtrToStringAuto(LS_Phone_String(vhWord, vhPhone));
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_INT_Phone_Count@4", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern Int16 LS_Phone_Count(Int16 vhWord);
        /// <summary>
        /// Phone count of one word; the phone index passed to the other phone accessors is relative
        /// to that same word.
        /// </summary>
        internal static short PhoneCount(Int16 vhWord)
        {
            return LS_Phone_Count(vhWord);
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_LONG_Phone_Time_Start@8", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int LS_Phone_Time_Start(short vhWord, short vhPhone);
        internal static int PhoneTimeStart_ms(short vhWord, short vhPhone)
        {
            return LS_Phone_Time_Start(vhWord, vhPhone);
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_LONG_Phone_Time_End@8", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int LS_Phone_Time_End(short vhWord, short vhPhone);
        internal static int PhoneTimeEnd_ms(Int16 vhWord, Int16 vhPhone)
        {
            return LS_Phone_Time_End(vhWord, vhPhone);
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_INT_Phone_Score@8", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern Int16 LS_Phone_Score(Int16 vhWord, Int16 vhPhone);
        internal static short PhoneScore(Int16 vhWord, Int16 vhPhone)
        {
            return LS_Phone_Score(vhWord, vhPhone);
        }


        [DllImport("LS_lingSDK2.dll", EntryPoint = "_LS_SetWorkingDirectory@4", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int LS_SetWorkingDirectory(string vsDirectory);
        internal static int SetWorkingDirectory(string vsDirectory)
        {
            // ling.SDK2r Programmier-Handbuch, v. 19.11.2016, S. 26:
            // ...mit wortabhängigen Zertifikationsdaten...
            // Nach dem Zertifikat muss unter diesem Ordner ein Unterordner
            // "Certificates" zu finden sein.
            // ...Es wird dringend davon abgeraten, diese Funktion zu nutzen.

            // If vsDirectory contains backslash at end, then LS_SetWorkingDirectory() fails(!). Seen at a notebook from rel. 2010-01-01.
            vsDirectory = gV.NoSuffixB(vsDirectory, @"\");

            return LS_SetWorkingDirectory(vsDirectory);
        }
    }


    /// <summary>
    /// Holds per-language phone captions and example grids, both built in the constructor. The grid
    /// painted last is kept in mCurPhonEx, so that a mouse position can later be mapped back to a
    /// phone of that grid.
    /// </summary>
    internal class cHapiPhon
    {
        /// <summary>
        /// Static, so every cHapiPhon instance shares one renderer. Its Font is switched between
        /// the normal and the bold font before each draw, and Width() is read right after each
        /// DrawText to move the x position on.
        /// </summary>
        private static Vok.Core.UI.cTextRenderer mTextRenderer = new Vok.Core.UI.cTextRenderer(1, 1);

        /// <summary>
        /// Indexed by (int)gM.nHapiLang. The whole array becomes null when building any one caption
        /// table throws.
        /// </summary>
        private cHapiPhonCapt[] mPhonCapts;

        /// <summary>
        /// Indexed like mPhonCapts; becomes null as a whole when building any one example grid
        /// throws.
        /// </summary>
        private cHapiPhonExamples[] mPhonExs;
        /// <summary>
        /// Set by the painting method to the grid of the painted language and read by the mouse
        /// lookup. It points into mPhonExs, which owns the grids.
        /// </summary>
        private cHapiPhonExamples mCurPhonEx;   // Dont Dispose!!!




        /// <summary>
        /// Ctor
        /// </summary>
        internal cHapiPhon(cUI vUI)
        {
            // All caption tables are built as one unit. An exception while building any of them
            // discards the whole array, and CaptOfPhon then returns every phone code unchanged.
            try
            {
                // Sized by the numeric value of SP plus one, so SP is the highest valid index;
                // slots for enum values not assigned below stay null.
                mPhonCapts = new cHapiPhonCapt[(int)gM.nHapiLang.SP + 1];
                // Each entry has the form /phone=caption. An empty caption lets the phone show as
                // itself: '/a=' followed by '/a:=' yields 'a' for 'a', while '/ax=ä'' yields ä'.
                // The list must end with a slash so that the last caption, the single space for
                // sil, is closed off. The literal is passed to vUI.Res together with a number, and
                // its result becomes the table.
                mPhonCapts[(int)gM.nHapiLang.GE] = new cHapiPhonCapt(gM.nHapiLang.GE, vUI.Res(4541, "" +
                    "/a=" +
                    "/a:=" +
                    "/ai=" +
                    "/au=" +
                    "/ax=ä'" +    // "ax" is a schwa (in German  "Gabe") that, dependent from embedding, is replaced by "ä", "e" or "u".
                    "/b=" +
                    "/d=" +
                    "/eh=ä" +
                    "/eh:=ä:" +
                    "/ey=e:" +
                    "/f=" +
                    "/g=" +
                    "/h=" +
                    "/i=" +
                    "/i:=" +
                    "/j=" +
                    "/jh=" +
                    "/k=" +
                    "/l=" +
                    "/m=" +
                    "/n=" +
                    "/ng=" +
                    "/o=" +
                    "/o:=" +
                    "/oe=ø" +
                    "/oe:=ø:" +
                    "/oy=" +
                    "/p=" +
                    "/r=" +
                    "/s=" +
                    "/sh=" +
                    "/t=" +
                    "/u=" +
                    "/u:=" +
                    "/v=w" +
                    "/w=" +
                    "/x=ch" +
                    "/y=" +
                    "/y:=" +
                    "/z=" +
                    "/zh=" +
                    "/sp= " +
                    "/sil= /" +
                    ""));
                // Same format for UK. For example, '/hh=h' shows the engine phone hh as h, while
                // '/b=' leaves b as it is.
                mPhonCapts[(int)gM.nHapiLang.UK] = new cHapiPhonCapt(gM.nHapiLang.UK, vUI.Res(4542, "" +
                    "/aa=a:" +
                    "/ae=æ" +
                    "/ah=a" +
                    "/ao=" +
                    "/aw=au" +
                    "/ax=ä" +
                    "/ay=ai" +
                    "/b=" +
                    "/ch=" +
                    "/d=" +
                    "/dh=" +
                    "/eh=e" +
                    "/er=" +
                    "/ey=" +
                    "/f=" +
                    "/g=" +
                    "/hh=h" +
                    "/ih=i" +
                    "/iy=i:" +
                    "/jh=dzh" +
                    "/k=" +
                    "/l=" +
                    "/m=" +
                    "/n=" +
                    "/ng=" +
                    "/oh=o" +
                    "/ow=ou" +
                    "/oy=oi" +
                    "/p=" +
                    "/r=" +
                    "/s=" +
                    "/sh=" +
                    "/t=" +
                    "/th=" +
                    "/uh=u" +
                    "/uw=u:" +
                    "/v=" +
                    "/w=" +
                    "/y=j" +
                    "/z=" +
                    "/zh=" +
                    "/sp= " +
                    "/sil= /" +
                    ""));
                // US list in the same format; compared with UK it has en and lacks oh.
                mPhonCapts[(int)gM.nHapiLang.US] = new cHapiPhonCapt(gM.nHapiLang.US, vUI.Res(4543, "" +
                    "/aa=a:" +
                    "/ae=æ" +
                    "/ah=a" +
                    "/ao=" +
                    "/aw=au" +
                    "/ax=ä" +
                    "/ay=ai" +
                    "/b=" +
                    "/ch=" +
                    "/d=" +
                    "/dh=" +
                    "/eh=e" +
                    "/en=" +
                    "/er=" +
                    "/ey=" +
                    "/f=" +
                    "/g=" +
                    "/hh=h" +
                    "/ih=i" +
                    "/iy=i:" +
                    "/jh=dzh" +
                    "/k=" +
                    "/l=" +
                    "/m=" +
                    "/n=" +
                    "/ng=" +
                    "/ow=ou" +
                    "/oy=oi" +
                    "/p=" +
                    "/r=" +
                    "/s=" +
                    "/sh=" +
                    "/t=" +
                    "/th=" +
                    "/uh=u" +
                    "/uw=u:" +
                    "/v=" +
                    "/w=" +
                    "/y=j" +
                    "/z=" +
                    "/zh=" +
                    "/sp= " +
                    "/sil= /" +
                    ""));
                // French captions; some carry a tilde, e.g. '/an=a~' shows an as a~.
                mPhonCapts[(int)gM.nHapiLang.FR] = new cHapiPhonCapt(gM.nHapiLang.FR, vUI.Res(4544, "" +
                    "/ae=a" +
                    "/an=a~" +
                    "/ax=ä" +
                    "/b=" +
                    "/d=" +
                    "/eh=e" +
                    "/eu=ø" +
                    "/f=" +
                    "/g=" +
                    "/gn=" +
                    "/in=i~" +
                    "/iy=i" +
                    "/k=" +
                    "/l=" +
                    "/m=" +
                    "/n=" +
                    "/ng=" +
                    "/oe=œ" +
                    "/oh=oh" +
                    "/on=o~" +
                    "/ow=o" +
                    "/p=" +
                    "/r=" +
                    "/s=" +
                    "/sh=sh" +
                    "/t=" +
                    "/uw=u" +
                    "/uy=y" +
                    "/v=" +
                    "/w=w" +
                    "/y=j" +
                    "/z=" +
                    "/zh=zh" +
                    "/sp= " +
                    "/sil= /" +
                    ""));
                // Italian list; several phones such as gl and gn keep their own code as caption.
                mPhonCapts[(int)gM.nHapiLang.IT] = new cHapiPhonCapt(gM.nHapiLang.IT, vUI.Res(4545, "" +
                    "/ae=a" +
                    "/b=" +
                    "/d=" +
                    "/dzh=" +
                    "/eh=ä" +
                    "/ey=e" +
                    "/f=" +
                    "/g=" +
                    "/gl=" +
                    "/gn=" +
                    "/iy=i" +
                    "/k=" +
                    "/l=" +
                    "/m=" +
                    "/n=" +
                    "/oh=" +
                    "/ow=o" +
                    "/p=" +
                    "/r=" +
                    "/s=" +
                    "/sh=" +
                    "/t=" +
                    "/tsh=" +
                    "/uw=u" +
                    "/v=" +
                    "/z=" +
                    "/sp= " +
                    "/sil= /" +
                    ""));
                // Spanish list; '/j=x' and '/y=j' show that the caption shown to the user can
                // differ completely from the engine code.
                mPhonCapts[(int)gM.nHapiLang.SP] = new cHapiPhonCapt(gM.nHapiLang.SP, vUI.Res(4546, "" +
                    "/a=" +
                    "/b=" +
                    "/ch=" +
                    "/d=" +
                    "/e=" +
                    "/f=" +
                    "/g=" +
                    "/i=" +
                    "/j=x" +
                    "/k=" +
                    "/l=" +
                    "/ll=" +
                    "/m=" +
                    "/n=" +
                    "/o=" +
                    "/p=" +
                    "/r=" +
                    "/rr=" +
                    "/s=" +
                    "/t=" +
                    "/u=" +
                    "/w=" +
                    "/y=j" +
                    "/z=" +
                    "/sp= " +
                    "/sil= /" +
                    ""));
            }
            catch
            {
                mPhonCapts = null;
                // ...but continue
            }


            // Examples are built apart from captions, so a failure here leaves the captions usable
            // and only disables the example grid.
            try
            {
                mPhonExs = new cHapiPhonExamples[(int)gM.nHapiLang.SP + 1];
                // 15 rows by 3 columns give 45 cells. They are filled column by column from the
                // slash-separated entries, so the first 15 entries (a through oy) form column 1.
                // An entry written as '=' makes an empty spacer cell, and square brackets mark the
                // part of the example word drawn in bold.
                mPhonExs[(int)gM.nHapiLang.GE] = new cHapiPhonExamples(gM.nHapiLang.GE, 15, 3, vUI.Res(4547, "" +
                    "a=K[a]mpf/" +
                    "a:=K[ah]n/" +
                    "ai=w[ei]t/" +
                    "au=H[au]s/" +
                    "ax=m[a]che/" +
                    "eh=w[e]nn/" +
                    "eh:=Aff[ä]re/" +
                    "ey=w[e]n/" +
                    "i=K[i]ste/" +
                    "i:=Z[i]el/" +
                    "o=[o]ffen/" +
                    "o:=[O]fen/" +
                    "oe=H[ö]lle/" +
                    "oe:=Fl[ö]sse/" +
                    "oy=Fr[eu]de/" +
                    "u=M[u]tter/" +
                    "u:=M[u]s/" +
                    "y=S[y]stem/" +
                    "y:=K[ü]bel/" +
                    "=/" +
                    "b=[B]all/" +
                    "d=[D]eutsch/" +
                    "f=[f]ern/" +
                    "g=[g]ern/" +
                    "h=[H]and/" +
                    "j=Mill[io]n/" +
                    "jh=[J]oystick/" +
                    "k=[K]ind/" +
                    "l=[l]inks/" +
                    "m=[m]att/" +
                    "n=[N]est/" +
                    "ng=la[ng]/" +
                    "p=[P]aar/" +
                    "r=[r]ennen/" +
                    "s=fa[ss]en/" +
                    "sh=[S]tein/" +
                    "t=[T]afel/" +
                    "v=[w]er/" +
                    "x=Lo[ch], mi[ch]/" +
                    "z=[s]ingen/" +
                    "zh=[g]enieren/" +
                    "=/" +
                    "sp=(kurze Pause)/" +
                    "sil=(lange Pause)/" +
                    "=/"));
                // UK also has 15 rows by 3 columns, 45 cells. An entry without brackets, such as
                // 'sh=shoe', is drawn entirely in the normal font.
                mPhonExs[(int)gM.nHapiLang.UK] = new cHapiPhonExamples(gM.nHapiLang.UK, 15, 3, vUI.Res(4548, "" +
                    "aa=b[a]lm, b[a]rn/" +
                    "ae=b[a]t/" +
                    "ah=b[u]t/" +
                    "ao=b[ou]ght/" +
                    "aw=b[ou]t/" +
                    "ax=[a]bout/" +
                    "ay=b[i]te/" +
                    "eh=b[e]t/" +
                    "er=bi[r]d/" +
                    "ey=b[ai]t/" +
                    "ih=b[i]t/" +
                    "iy=b[ee]t/" +
                    "oh=b[o]x/" +
                    "ow=b[oa]t/" +
                    "oy=b[oy]/" +
                    "uh=b[oo]k/" +
                    "uw=b[oo]t/" +
                    "=/" +
                    "b=[b]et/" +
                    "ch=[ch]eap/" +
                    "d=[d]ebt/" +
                    "dh=[th]at/" +
                    "f=[f]an/" +
                    "g=[g]et/" +
                    "hh=[h]at/" +
                    "jh=[j]eep/" +
                    "k=[c]at/" +
                    "l=[l]ed/" +
                    "m=[m]et/" +
                    "n=[n]et/" +
                    "ng=thi[ng]/" +
                    "p=[p]et/" +
                    "r=[r]ed/" +
                    "s=[s]ue/" +
                    "sh=shoe/" +
                    "t=[t]at/" +
                    "th=[th]in/" +
                    "v=[v]an/" +
                    "w=[w]ed/" +
                    "y=[y]et/" +
                    "z=[z]oo/" +
                    "zh=mea[s]ure/" +
                    "=/" +
                    "sp=(kurze Pause)/" +
                    "sil=(lange Pause)/" +
                    ""));
                // US has 16 rows by 3 columns, 48 cells. The two '=' entries after ng pad column 2
                // to its full 16 rows, so p starts at the top of column 3.
                mPhonExs[(int)gM.nHapiLang.US] = new cHapiPhonExamples(gM.nHapiLang.US, 16, 3, vUI.Res(4549, "" +
                    "aa=b[a]lm, b[o]x/" +
                    "ae=b[a]t/" +
                    "ah=b[u]t/" +
                    "ao=b[ou]ght/" +
                    "aw=b[ou]t/" +
                    "ax=[a]bout/" +
                    "ay=b[i]te/" +
                    "eh=b[e]t/" +
                    "er=b[ir]d/" +
                    "ey=b[ai]t/" +
                    "ih=b[i]t/" +
                    "iy=b[ee]t/" +
                    "ow=b[oa]t/" +
                    "oy=b[oy]/" +
                    "uh=b[oo]k/" +
                    "uw=b[oo]t/" +
                    "b=[b]et/" +
                    "ch=[ch]eap/" +
                    "d=[d]ebt/" +
                    "dh=[th]at/" +
                    "en=butto[n]/" +
                    "f=[f]an/" +
                    "g=[g]et/" +
                    "hh=[h]at/" +
                    "jh=[j]eep/" +
                    "k=[c]at/" +
                    "l=[l]ed/" +
                    "m=[m]et/" +
                    "n=[n]et/" +
                    "ng=thi[ng]/" +
                    "=/" +
                    "=/" +
                    "p=[p]et/" +
                    "r=[r]ed/" +
                    "s=[s]ue/" +
                    "sh=[sh]oe/" +
                    "t=[t]at/" +
                    "th=[th]in/" +
                    "v=[v]an/" +
                    "w=[w]ed/" +
                    "y=[y]et/" +
                    "z=[z]oo/" +
                    "zh=mea[s]ure/" +
                    "=/" +
                    "sp=(kurze Pause)/" +
                    "sil=(lange Pause)/" +
                    "=/" +
                    "=/" +
                    ""));
                // French has 13 rows by 3 columns, 39 cells; the 13 vowel entries fill column 1
                // exactly. An entry such as 'l[é]g[e]r s[e]c' holds several bold parts, which the
                // paint loop handles one after another.
                mPhonExs[(int)gM.nHapiLang.FR] = new cHapiPhonExamples(gM.nHapiLang.FR, 13, 3, vUI.Res(4550, "" +
                    "ae=p[a]tte, phr[a]se/" +
                    "an=d[a]ns, l[a]mpe/" +
                    "ax=q[ue], p[e]tit/" +
                    "eh=l[é]g[e]r s[e]c/" +
                    "eu=p[eu], no[eu]d/" +
                    "in=v[i]n, [im]pair, l[un]di/" +
                    "iy=[i]ci/" +
                    "oe=s[eu]l, co[eu]r/" +
                    "oh=p[o]che/" +
                    "on=t[o]n, p[o]mpe/" +
                    "ow=p[o]t, phot[o]/" +
                    "uw=s[ou]ci/" +
                    "uy=us[u]re, l[ui]/" +
                    "b=ro[b]e/" +
                    "d=ra[d]ar/" +
                    "f=neu[f]/" +
                    "g=[g]ant/" +
                    "gn=ga[gn]er/" +
                    "k=[c]ou/" +
                    "l=[l]ong/" +
                    "m=[m]es/" +
                    "n=[n]om/" +
                    "ng=campi[ng]/" +
                    "p=[p]ont/" +
                    "r=[r]ue/" +
                    "s=[s]on/" +
                    "sh=[ch]ou/" +
                    "t=[t]on/" +
                    "v=[v]ent/" +
                    "w=av[oi]r/" +
                    "y=b[ie]n, abeil[le]/" +
                    "z=ro[s]e/" +
                    "zh=[j]our/" +
                    "=/" +
                    "sp=(kurze Pause)/" +
                    "sil=(lange Pause)/" +
                    "=/" +
                    "=/" +
                    ""));
                // Italian uses only 2 columns of 16 rows. Column 1 holds the seven vowels, one
                // spacer and the first eight consonants.
                mPhonExs[(int)gM.nHapiLang.IT] = new cHapiPhonExamples(gM.nHapiLang.IT, 16, 2, vUI.Res(4551, "" +
                    "ae=imput[a]rsi, inabit[a]bile/" +
                    "eh=inc[e]ndio/" +
                    "ey=imputar[e], seder[e]/" +
                    "iy=imputars[i], inattendib[i]le/" +
                    "oh=inc[o]modo, acc[o]rgersi/" +
                    "ow=imputazi[o]ne, inclinazi[o]ne/" +
                    "uw=p[u]gno, imp[u]tarsi/" +
                    "=/" +
                    "b=inafferra[b]ile/" +
                    "d=impru[d]ente/" +
                    "dzh=indi[g]esto, gara[g]e/" +
                    "f=incon[f]ondibile/" +
                    "g=inda[g]are, [g]uance/" +
                    "gl=[gl]i/" +
                    "gn=pu[gn]o/" +
                    "k=in[c]arcerare/" +
                    "l=inca[l]zante/" +
                    "m=i[m]putarsi/" +
                    "n=i[n]calzante/" +
                    "p=inca[p]acità, im[p]utarsi/" +
                    "r=ince[r]to/" +
                    "s=incen[s]ar/" +
                    "sh=affa[sc]inante/" +
                    "t=impu[t]arsi/" +
                    "tsh=prati[c]i/" +
                    "v=inconsape[v]olezza/" +
                    "z=vi[s]o/" +
                    "=/" +
                    "sp=(kurze Pause)/" +
                    "sil=(lange Pause)/" +
                    "=/" +
                    "=/" +
                    ""));
                // Spanish has 11 rows by 3 columns. The five vowels plus six spacers fill column
                // 1, so the consonants start at the top of column 2.
                mPhonExs[(int)gM.nHapiLang.SP] = new cHapiPhonExamples(gM.nHapiLang.SP, 11, 3, vUI.Res(4552, "" +
                    "a=c[a]sa, est[á]/" +
                    "e=dijé, di[e]nte/" +
                    "i=v[i]no/" +
                    "o=habl[ó]/" +
                    "u=s[u]cre/" +
                    "=/" +
                    "=/" +
                    "=/" +
                    "=/" +
                    "=/" +
                    "=/" +
                    "b=[b]oca/" +
                    "ch=mu[ch]o/" +
                    "d=[d]olor/" +
                    "f=[f]ino/" +
                    "g=[g]ota/" +
                    "j=gel, debajo/" +
                    "k=[c]ama/" +
                    "l=[l]ago/" +
                    "ll=[ll]ave, desarro[ll]o/" +
                    "m=[m]ano/" +
                    "n=[n]ombre/" +
                    "p=[p]eso/" +
                    "r=a[r]o/" +
                    "rr=a[rr]oz/" +
                    "s=a[s]a/" +
                    "t=[t]echo/" +
                    "w=c[u]ello, rec[u]erdo/" +
                    "y=a[y]er, per[i]odo/" +
                    "z=a[z]ote/" +
                    "=/" +
                    "sp=(kurze Pause)/" +
                    "sil=(lange Pause)/" +
                    ""));
            }
            catch
            {
                mPhonExs = null;
                // ...but continue
            }
        }


        /// <summary>
        /// Only drops the references to both table arrays. mCurPhonEx and the static renderer are
        /// left as they are, and CaptOfPhon afterwards returns its input unchanged.
        /// </summary>
        internal void Dispose()
        {
            mPhonCapts = null;
            mPhonExs = null;
        }





        /// <summary>
        /// Falls back to the phone code itself when there is no caption array, no table for the
        /// language, or no entry for the phone. ContainsPhon is checked first because
        /// cHapiPhonCapt.CaptOfPhon returns an empty string for an unknown phone. E.g. GE with 'x'
        /// gives 'ch', and GE with 'b' gives 'b'.
        /// </summary>
        internal string CaptOfPhon(gM.nHapiLang veLang, string vsPhon)
        {
            if (mPhonCapts == null) return vsPhon;

            // veLang indexes an array sized by the count of nHapiLang languages, so it must be a real language
            // value below that count.
            cHapiPhonCapt xPhonCapt = mPhonCapts[(int)veLang];
            if ((xPhonCapt != null) && xPhonCapt.ContainsPhon(vsPhon))
            {
                return xPhonCapt.CaptOfPhon(vsPhon);
            }
            else return vsPhon;
        }





        /// <summary>
        /// Clears g, then draws the example grid of veHapiLang inside vsizClient minus margins of
        /// cOS.Pix(8) on every side. Every phone that occurs as a whole token in vsHighlight gets a
        /// coloured box: GapCur for the token under vkSelStart, GapActive for the others. Each
        /// cell's rectangle is stored in its example so that PhonExOfMousePos can hit-test it
        /// later.
        /// </summary>
        internal void PaintPhonEx_UNUSED(cColors vColors, Graphics g, Size vsizClient, Color voBack, gM.nHapiLang veHapiLang, string vsHighlight, int vkSelStart)
        {
            // Created before the try so the finally block can dispose both; they live only for
            // this call.
            Font szNorm = gV.NewSecureFont("Arial", 8, FontStyle.Regular, GraphicsUnit.Point, 0);
            Font szBold = gV.NewSecureFont("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, 0);

            Color cFore = vColors.Col(cColors.nType.SystemWindowText);

            int xiLeft = cOS.Pix(8); int xiTop = cOS.Pix(8);
            int xiRight = cOS.Pix(8); int xiBottom = cOS.Pix(8);

            // Any exception while painting is swallowed by the empty catch below, leaving on
            // screen whatever was drawn up to that point.
            try
            {
                int xiWidth = vsizClient.Width - xiLeft - xiRight;
                int xiHeight = vsizClient.Height - xiTop - xiBottom;
                // The gap between columns is a twentieth of the usable width, rounded; e.g. 600 px
                // gives 30 px.
                int xiColGap = gV.DivRound(xiWidth, 20);


                mTextRenderer.Font = szNorm;



                // Clear...
                // ========
                g.Clear(voBack);


                // Find vsPhonEx under (vkSelStart) of vsHighlight
                // ===============================================
                vsHighlight = gV.SReplace(vsHighlight, "-", " ", false);
                // Together with the dash replacement above, this turns slashes into spaces, so the
                // text becomes a list of space-separated phone tokens.
                vsHighlight = gV.SReplace(vsHighlight, '/', ' ', false);
                // The trailing space makes the last token end with a space like all the others,
                // which the scan below relies on to find the end of a token.
                vsHighlight = vsHighlight + " ";

                // Stays empty when vkSelStart is negative. Blank cells are never highlighted, so
                // then no cell gets the GapCur colour.
                string xsPhonExAtSelStart = "";
                // Worked example with vsHighlight 'a: b ' and vkSelStart 1: the forward loop stops
                // at index 2, the space after 'a:'; the backward loop steps to 1 and 0, prepends
                // ':' and 'a', and ends at index 0, giving 'a:'. A caret on that space (index 2)
                // also gives 'a:', and a caret on 'b' (index 3) gives 'b'.
                if (vkSelStart >= 0)
                {
                    // ..ensure that vkSelStart is in bounds...
                    vkSelStart = Math.Min(vkSelStart, vsHighlight.Length - 1);

                    // ...test if vsPhonEx starts at or behind vkSelStart...
                    for (; (vkSelStart >= 0) && (vkSelStart + 1 < vsHighlight.Length); vkSelStart++)
                    {
                        if (gV.StrContainsAtB(vsHighlight, vkSelStart, ' ')) break;
                    }

                    // ...get vsPhonEx starting at or behind vkSelStart...
                    while (vkSelStart > 0)
                    {
                        vkSelStart--;

                        if (gV.StrContainsAtB(vsHighlight, vkSelStart, ' ')) break;

                        xsPhonExAtSelStart = vsHighlight[vkSelStart] + xsPhonExAtSelStart;
                    }
                }


                // ...remove trailing spaces
                vsHighlight = " " + vsHighlight.Trim() + " ";


                // Paint PhonExs
                // =============
                mCurPhonEx = mPhonExs == null ? null : mPhonExs[(int)veHapiLang];
                // With no example arrays, or none for this language, only the cleared background
                // remains; the fonts are still disposed by the finally block.
                if (mCurPhonEx == null) return;

                // Column width is what remains after the gaps, split evenly and rounded down; e.g.
                // usable width 600, gap 30 and 3 columns give (600 - 2*30) / 3 = 180.
                int xiColWidth = gV.DivFloor(xiWidth - (mCurPhonEx.ColCount_UNUSED - 1) * xiColGap, mCurPhonEx.ColCount_UNUSED); //v2.29
                // The highlight box covers the first 20 percent of a column and the example text
                // starts at 30 percent; for a 180 px column that is 36 px and 54 px.
                int xiColWidthPhon = System.Convert.ToInt32(xiColWidth * 0.2);
                int xiColWidthExample = System.Convert.ToInt32(xiColWidth * 0.3);

                int xiRowGap = cOS.Pix(2);
                // Rows are split the same way with a cOS.Pix(2) gap between them, so neighbouring
                // cell rectangles never touch.
                int xiRowHeight = gV.DivFloor(xiHeight - (mCurPhonEx.RowCount_UNUSED - 1) * xiRowGap, mCurPhonEx.RowCount_UNUSED); //v2.29

                // paint PhonExSs
                for (int colE = 1; colE <= mCurPhonEx.ColCount_UNUSED; colE++)
                {
                    // Columns are 1-based, so column 1 starts right at the left margin and each
                    // further column moves by one width plus one gap.
                    int xiLeftCol = xiLeft + (colE - 1) * (xiColWidth + xiColGap);

                    for (int rowE = 1; rowE <= mCurPhonEx.RowCount_UNUSED; rowE++)
                    {
                        int xiTopRow = xiTop + (rowE - 1) * (xiRowHeight + xiRowGap);

                        // Null only for indices outside the grid; spacer cells are real examples
                        // whose phone and example text are empty.
                        cHapiPhonExample xPhonEx = mCurPhonEx.GetExample(rowE, colE);

                        if (xPhonEx != null)
                        {
                            string xsPhon = xPhonEx.Phon_UNUSED;
                            string xsExample = xPhonEx.Example_UNUSED;

                            // Recorded for spacer cells too. PhonExOfMousePos later tests against
                            // these rectangles, so its hit areas describe the layout of the last
                            // paint.
                            xPhonEx.SetPosition_UNUSED(xiLeftCol, xiLeftCol + xiColWidth, xiTopRow, xiTopRow + xiRowHeight);


                            // Phon
                            // ====
                            if (gV.StrHasContent(xsPhon.Trim()) && vsHighlight.Contains(" " + xsPhon.Trim() + " "))
                            {
                                // Getting here needs a non-blank phone that appears in vsHighlight
                                // as a whole token. The highlight text was wrapped in single
                                // spaces above, so ' a ' matches only a token 'a', never the start
                                // of 'a:'.
                                System.Drawing.Brush bBack = new SolidBrush((xsPhon == xsPhonExAtSelStart) ? vColors.Col(cColors.nType.GapCur) : vColors.Col(cColors.nType.GapActive));
                                g.FillRectangle(bBack, xiLeftCol, xiTopRow, xiColWidthPhon, xiRowHeight);
                                bBack.Dispose();
                            }

                            mTextRenderer.Font = szBold;
                            // The phone is drawn in bold with a leading space, on top of any
                            // highlight box.
                            mTextRenderer.DrawText(g, " " + xsPhon, xiLeftCol, xiTopRow, cFore);


                            // Example
                            // ======
                            mTextRenderer.Font = szNorm;
                            // The example text starts at the 30 percent mark, and each drawn piece
                            // moves xiLeftCapt on by the renderer's Width().
                            int xiLeftCapt = xiLeftCol + xiColWidthExample;
                            // Splits the example at square brackets. Text before '[' is drawn in
                            // the normal font, text up to the next ']' in bold, and the loop
                            // repeats on the rest. E.g. 'K[a]mpf' draws 'K', a bold 'a', then
                            // 'mpf'; 'l[é]g[e]r s[e]c' takes four rounds: 'l'+'é', 'g'+'e', 'r
                            // s'+'e', and finally 'c'.
                            while (true)
                            {
                                mTextRenderer.Font = szNorm;

                                const string cPrecedeBold = "[";
                                const string cFollowBold = "]";

                                int xiBold = xsExample.IndexOf(cPrecedeBold[0]);
                                if (xiBold < 0)
                                {
                                    mTextRenderer.DrawText(g, xsExample, xiLeftCapt, xiTopRow, cFore);
                                    xiLeftCapt = xiLeftCapt + mTextRenderer.Width();

                                    break;
                                }

                                mTextRenderer.DrawText(g, xsExample.Substring(0, xiBold), xiLeftCapt, xiTopRow, cFore);
                                xiLeftCapt = xiLeftCapt + mTextRenderer.Width();

                                xiBold = xiBold + cPrecedeBold.Length;

                                int xiAfterBold = xsExample.IndexOf(cFollowBold[0], xiBold);
                                if (xiAfterBold < 0) xiAfterBold = xsExample.Length;

                                mTextRenderer.Font = szBold;
                                mTextRenderer.DrawText(g, xsExample.Substring(xiBold, xiAfterBold - xiBold), xiLeftCapt, xiTopRow, cFore);
                                xiLeftCapt = xiLeftCapt + mTextRenderer.Width();

                                // Skips the closing bracket so the next round starts right after
                                // it.
                                xsExample = xsExample.Substring(xiAfterBold + cFollowBold.Length);
                            }
                        }
                    }
                }


                // paint ColSplits
                if (mCurPhonEx.ColCount_UNUSED > 1)
                {
                    System.Drawing.Pen pFore = new Pen(cFore);
                    for (int colE = 1; colE < mCurPhonEx.ColCount_UNUSED; colE++)
                    {
                        // Each separator sits in the middle of the gap after column colE; e.g.
                        // left 8, width 180 and gap 30 give 8 + 210 - 15 = 203 for the first line.
                        int xiLeftCol = xiLeft + colE * (xiColWidth + xiColGap) - gV.HalfFloor(xiColGap);
                        g.DrawLine(pFore,
                            xiLeftCol, xiTop,
                            xiLeftCol, xiTop + xiHeight - 1);
                    }
                    pFore.Dispose();
                }
            }
            catch { }
            finally
            {
                // Runs on every exit path, including the early return when mCurPhonEx is null, so
                // the two fonts don't outlive the call.
                szNorm.Dispose(); szBold.Dispose();
            }
        }

        /// <summary>
        /// Returns the phone of the first cell, scanning row by row, whose rectangle from the last
        /// paint contains the point. The result is empty when nothing has been painted yet, when
        /// the point lies outside all cells, or when it hits a spacer cell.
        /// </summary>
        internal string PhonExOfMousePos_UNUSED(int viX, int viY)
        {
            if (mCurPhonEx == null) return "";

            string xsPhon = "";
            for (int rowE = 1; rowE <= mCurPhonEx.RowCount_UNUSED; rowE++)
            {
                for (int colE = 1; colE <= mCurPhonEx.ColCount_UNUSED; colE++)
                {
                    cHapiPhonExample xPhonEx = mCurPhonEx.GetExample(rowE, colE);
                    if ((xPhonEx != null) && xPhonEx.Contains_UNUSED(viX, viY))
                    {
                        xsPhon = xPhonEx.Phon_UNUSED;

                        break;
                    }
                }

                // A spacer hit leaves xsPhon empty, so the outer loop goes on scanning the
                // remaining rows instead of stopping.
                if (gV.StrHasContent(xsPhon)) break;
            }

            return xsPhon;
        }
    }


    /// <summary>
    /// Replacement for real HAPI phone strings by something more readable
    /// </summary>
    internal class cHapiPhonCapt
    {
        private gM.nHapiLang meLang;
        /// <summary>
        /// The whole caption table as one string of /phone=caption entries; lookups search this
        /// string directly instead of splitting it.
        /// </summary>
        private string msReplace;   // no BE cStrsReplace available


        internal cHapiPhonCapt(gM.nHapiLang veLang, string vsReplace)
        {
            meLang = veLang;
            msReplace = vsReplace;
        }


        internal bool ContainsPhon(string vsPhon)
        {
            // Searching for the phone with both delimiters, '/' before and '=' after, keeps 'a'
            // from matching '/a:=' or '/ai='.
            return msReplace.Contains(@"/" + vsPhon + "=");
        }


        /// <summary>
        /// Searches vsPhon in msReplace, e.g. if vsReplace = "/a=/b=ba/" and vsPhon = "b" the return is "ba"
        /// </summary>
        /// <param name="vsPhon"></param>
        /// <returns>The replacement, e.g. if vsReplace= "/a=/b=ba/" and vsPhon = "b" then return is "ba"</returns>
        internal string CaptOfPhon(string vsPhon)
        {
            // E.g. with the GE table and 'eh': the match is at '/eh=', x moves past those 4
            // characters to the start of the caption, and the next '/' ends 'ä', so 'ä' is
            // returned; '/eh:=' is not matched because of the colon.
            int x = msReplace.IndexOf(@"/" + vsPhon + "=", StringComparison.Ordinal);
            if (x >= 0)
            {
                x += @"/".Length + vsPhon.Length + "=".Length;

                int xBehind = msReplace.IndexOf('/', x);
                // An empty caption (the next '/' directly follows '=') or a caption with no
                // closing '/' returns the phone code itself.
                if (xBehind > x) return msReplace.Substring(x, xBehind - x);
                else return vsPhon;
            }

            // Only a phone missing from the table gives an empty string, unlike the two fallbacks
            // above.
            return "";
        }


        internal gM.nHapiLang Lang { get { return meLang; } }
    }


    /// <summary>
    /// Fixed grid of miRows by miCols phone examples, parsed from a slash-separated list; cells are
    /// addressed 1-based by row and column.
    /// </summary>
    internal class cHapiPhonExamples
    {
        private gM.nHapiLang meLang;

        private int miRows;
        private int miCols;

        private cHapiPhonExample[] mExample; //The Examples 1st left (1;1) then right (1;2) etc.




        /// <summary>
        /// Reads entries column by column (all rows of column 1 first) but stores them through
        /// SetExample in row-major order, so text order and storage order differ. With 3 columns,
        /// the second entry of the text goes to row 2, column 1, which is index 3.
        /// </summary>
        internal cHapiPhonExamples(gM.nHapiLang veLang, int viRows, int viCols, string vsText)  //v1.1.1
        {
            meLang = veLang;
            miRows = viRows;
            miCols = viCols;

            // One slot per cell. The loop below assigns every slot, so once the constructor
            // completes no slot is null.
            mExample = new cHapiPhonExample[miRows * miCols];

            gV.cSplit xSplit = new gV.cSplit(vsText, '/');


            for (int colE = 1; colE <= miCols; colE++)
            {
                for (int rowE = 1; rowE <= miRows; rowE++)
                {
                    // Takes the next slash-separated piece for this cell; the text is meant to
                    // list one piece per cell in column order.
                    string xs = xSplit.NextStr();

                    // The piece is split at its first '='. A bare '=' yields an empty phone and an
                    // empty example, which the painter shows as a blank cell; 'x=Lo[ch], mi[ch]'
                    // yields 'x' and 'Lo[ch], mi[ch]'.
                    int xiEqual = xs.IndexOf('=');
                    if (xiEqual < 0) xiEqual = xs.Length;

                    string xsPhon = xs.Substring(0, xiEqual); // If "=" is not available then copy entire string til end

                    string xsExample;
                    {
                        int LenEqual = "=".Length;
                        xsExample = xs.Substring(xiEqual + LenEqual);
                    }

                    this.SetExample(rowE, colE, new cHapiPhonExample(xsPhon, xsExample));
                }
            }
        }


        internal int RowCount_UNUSED { get { return miRows; } }
        internal int ColCount_UNUSED { get { return miCols; } }
        internal gM.nHapiLang Lang_UNUSED { get { return meLang; } }




        internal cHapiPhonExample GetExample(int viRow, int viCol)
        {
            // Anything outside 1..miRows or 1..miCols returns null instead of reading a
            // neighbouring slot. E.g. with 3 columns, (2, 1) maps to index 3, while (1, 4) is
            // rejected even though index 3 exists.
            if (viRow <= 0 || viRow > miRows || viCol <= 0 || viCol > miCols)
            {
                return null;
            }
            else
            {
                return mExample[miCols * (viRow - 1) + (viCol - 1)];
            }
        }


        internal void SetExample(int viRow, int viCol, cHapiPhonExample vValue)
        {
            // Unlike GetExample there is no range check here, so the caller must pass 1-based
            // indices inside the grid.
            mExample[miCols * (viRow - 1) + (viCol - 1)] = vValue;
        }

    }


    /// <summary>
    /// ## for internal use only! ##
    /// </summary>
    internal class cHapiPhonExample
    {
        /// <summary>
        /// Phone code as parsed; empty for spacer cells.
        /// </summary>
        private string msPhon;
        /// <summary>
        /// Example text, still holding its square-bracket markup for the bold parts.
        /// </summary>
        private string msExample;

        //Painting into WinSize
        private int miXMin;
        private int miXMax;
        private int miYMin;
        private int miYMax;


        internal cHapiPhonExample(string vsPhon, string vsExample)
        {
            msPhon = vsPhon;
            msExample = vsExample;
        }


        /// <summary>
        /// Called by the painter with the cell's pixel bounds, where the right and bottom values
        /// are the start plus the column width or row height.
        /// </summary>
        internal void SetPosition_UNUSED(int viXMin, int viXMax, int viYMin, int viYMax)
        {
            miXMin = viXMin;
            miXMax = viXMax;
            miYMin = viYMin;
            miYMax = viYMax;
        }


        internal bool Contains_UNUSED(int viX, int viY)
        {
            // Inclusive on all four sides, so a point exactly on miXMax still counts. Before
            // SetPosition_UNUSED is called all four bounds are 0, and only the point (0, 0)
            // matches.
            return (viX >= this.miXMin) && (viX <= this.miXMax) && (viY >= this.miYMin) && (viY <= this.miYMax);
        }


        internal string Phon_UNUSED { get { return msPhon; } }


        internal string Example_UNUSED { get { return msExample; } }
    }
}
