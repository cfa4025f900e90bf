/*
 * Maps a help topic to a help page file name and to a localized short hint text, and decides when
 * that hint appears on its own. Callers move the current topic with SetTopic or
 * ShowHintForFirstLogin. SetTopic records a function-use event for the logged-in user and asks
 * ShowHint for an automatic display. ShowHint checks the hint options held in the session, asks
 * Hint whether the topic has any text, and updates two per-topic counter strings in those options.
 * It then fires the session's display delegate; that delegate takes no arguments, so it relies on
 * the topic left in meCurTopic, whose text CurHint returns. Site picks a page file either from a
 * small introduction-only set or from the full per-topic set, and topic numbers double as
 * positions in the counter strings, so enum values must stay stable.
 */
#region " Imports"
using System;
using System.IO;
using System.Collections.Generic;

using Vok.Core.Settings;
using Vok.Core.User;
using Vok.Core.Access;
using Vok.Core.Online;
using Vok.Core.Online.Wiki;
#endregion

namespace Vok.Core.Info
{
    public class cHelp
    {

        #region " Members"
        /// <summary>
        /// Pairs a help file path with a flag saying whether the file belongs to the
        /// introduction-only help. The constructor is internal, so only code in this assembly
        /// creates instances. msPth, however, is a public field and can be changed by any holder
        /// afterwards.
        /// </summary>
        public class cHelpFileInfo
        {
            public string msPth;
            internal bool mbIsIntroductionOnly;

            internal cHelpFileInfo(string vsPth, bool vbIsIntroductionOnly)
            { msPth = vsPth; mbIsIntroductionOnly = vbIsIntroductionOnly; }
        }

        /// <summary>
        /// Topic whose hint and page are current. It starts as Unknown and is assigned only by
        /// SetTopic, which ignores Unknown, and by ShowHintForFirstLogin. So once a real topic is
        /// set, this class never puts it back to Unknown.
        /// </summary>
        protected nTopic meCurTopic;
        /// <summary>
        /// Version fixed at construction. Site passes it, together with the current user, to the
        /// install info to choose between introduction-only and full help.
        /// </summary>
        protected gM.nVersion meVersion;

        internal const int miM_HELP = 186;


        #endregion

        #region " Constructor"
        /// <summary>
        /// Starts with no current topic. ShowHint on a fresh instance therefore sees a topic number
        /// below one and treats the topic as having no hint: silent when automatic, a message box
        /// when requested.
        /// </summary>
        public cHelp(gM.nVersion veVersion)
        {
            meCurTopic = nTopic.Unknown;
            meVersion = veVersion;
        }

        /// <summary>
        /// Each value is used three ways: as the key for the page and hint switches, as the number
        /// passed to the user's FuncUseEvent, and, minus one, as the character position in the
        /// per-topic hint counter strings. Values are assigned by hand and are not contiguous. A
        /// new topic needs a fresh number and cases in both switches of Site and in Hint; otherwise
        /// those methods fall to their default branch.
        /// </summary>
        public enum nTopic //cHelp_HelpContext_topic
        {
            /// <summary>
            /// Unknown (-1) and Hint (0) have no counter slot, because ShowHint treats any value of
            /// zero or less as having no text. SetTopic also drops Unknown without changing the
            /// current topic.
            /// </summary>
            Unknown = -1,
            //Topics in cMain:
            Main = 1, HelpOnHelp = 2, FirstSteps = 3,
            /// <summary>
            /// Main through Functions_All take the numbers 1 to 12, the same numbers the Kontext-ID
            /// notes beside the full-help cases of Site refer to.
            /// </summary>
            FirstSteps_Training = 4, FirstSteps_Tutorial = 5, FirstSteps_Printing = 6,
            FirstSteps_Dictionary = 7, FirstSteps_Editing = 8, FirstSteps_Settings = 9,
            FirstSteps_Download = 10, Functions_Main = 11, Functions_All = 12,
            //Topics in cWelcomeInfo:
            Welcome_FirstUpdateCheck = 171, Welcome_FirstUpdateAvailable = 172,
            Welcome_UpdateLoad = 173, Welcome_ConvertAvailable = 174,
            /// <summary>
            /// Members are grouped by the screen they belong to, not by number. Frame = 15 and
            /// UserLevel = 150 sit on one line, so the declaration order tells nothing about
            /// numeric order. Check the highest value before picking a new one.
            /// </summary>
            Welcome_NewUser = 177, Frame = 15, NewUser = 16, UserLevel = 150,
            NewShortcut = 19, Convert = 17, ConvertVT1 = 18, ConvertVT2 = 20, ConvertVT3 = 147, ConvertVT4 = 157,
            ConvertVT5 = 167, ConvertVT6 = 170, Welcome_UserName = 175, Welcome_UserPassword = 176,
            /// <summary>
            /// Renumbering any member moves its slot in the stored counter strings. A topic would
            /// then inherit another topic's remaining automatic showings and seen count.
            /// </summary>
            Login = 25, Title = 26, Activity = 178, Language = 179, Directory = 27, Directory2_OLD = 28, VFileSelect = 152,
            FilterV7 = 180, Filter = 29, FilterSettings = 31,
            ActivityType = 181, TrainType = 182,
            Unit = 30, Training_Overview_OLD = 35,
            Superlearning = 36, Type = 32, TypeSettings = 33, Training = 37, Dictation = 38, Connect_Overview_OLD = 39,
            View = 40, Connect = 41, MultipleChoice = 42, Speak = 61, Crossword_Overview_OLD = 43, SearchPuzzleCreate = 44, SearchPuzzle = 45,
            CrosswordCreate = 46, Crossword = 47, Memo = 48, MemoImages = 49, MedNotFound = 51, MedShow = 52, Avi_OLD = 53, Break = 54,
            Evaluate = 55, ContUnit = 56, ExamResult = 57,
            TutStartSimpleV7 = 183, TutStart = 62, TutModel = 133, Calendar_OLD = 63, TutRemark = 64, TutUnit = 65, TutUnitSettings = 67,
            TutProgress = 68, TutEnd = 66, TutStartSimple = 155,
            OutputFrame = 69, PrintCard = 70, PrintCardHeader = 168, PrintCardInfo = 71, PrintList = 72, PrintListInfo = 73, PrintCross = 84,
            PrintSearch = 85,
            PrintCrossInfo = 86, PrintDoc = 166,
            OutputStyle = 74, PrintPreview = 75,
            SmartAudio = 58, SmartAudioSeq = 59, SmartAudioInfo = 60,
            SmartMobile = 158, SmartMobileInfo = 159, SmartMobilePreview = 160,
            TextFile_OLD = 76, TextExport = 77, TextImport = 78, Export = 79, ExportInfo = 87, 
            CompileMedia = 23, CompileMediaInfo = 24,
            Download = 80, Sort = 81, SaveAs = 82, Adopt = 83, VFileCopy = 146, Extract = 153,
            CreateVF = 185,
            FileSettings_Overview_OLD = 88, FileSettings = 89, FileNew = 90,
            EditType = 184,
            Styles = 91, Styles_Pic = 108,
            Edit_Overview_OLD = 92, Edit_Table = 93, Edit_Entry = 94, EditSettings = 95, EditView = 96,
            EditCategories = 97, EditCategory = 98, EditTwins = 107, EditTable = 154,
            Media = 99, Media_Audio = 100, Media_Picture = 101, Media_Video = 102, Media_Text = 103, Media_Phonetic = 104,
            MediaOpt = 169, MediaCompose = 149, MediaEdit = 142, MediaSelect = 151, FontHelp_OLD = 106,
            WikiUpload_New = 161, WikiUpload_Refresh = 162, WikiRef_New = 163, WikiRef_Settings = 164, WikiDownload = 165,
            Options = 110, Options_Layout = 111, Options_View = 113, Options_Controls = 112, Options_Media = 123, Options_Functions = 114,
            /// <summary>
            /// GrammarInfo = 186 is the highest value in the enum. Padding in ShowHint therefore
            /// never grows the counter strings beyond 186 characters; strings that are already
            /// longer are left as they are.
            /// </summary>
            Options_Music = 115, Systems = 117, Systems_Training = 118, Systems_Tutorial = 119, GrammarInfo = 186,
            Printer = 120, Output_NOT_USED = 121, Template_NOT_USED = 122, Colors = 145,
            InfoUser = 126, SubmitStat = 124, HallOfFame = 127, Account = 129, InfoFolders = 134, NetLicence = 128,
            Dictionary = 125,
            UpdateCheck = 21, UpdateHistory = 22,
            Internet = 130, InfoSoftware = 131, Credits = 132, Glossary = 135,
            AudioMain = 136, AudioList = 137, AudioPrint = 138, AudioCut = 139, AudioCutInfo = 140, AudioCutOpt = 141,
            AudioConvert = 143, AudioConvertOpt = 144,
            AudioDatabase=148, ExportSwap = 156,
            /// <summary>
            /// Hint is 0, so it never gets a counter position, and ShowHint reports it as having no
            /// short text. Site still maps it: to HelpOnHelp.htm in introduction mode and to
            /// Hint.htm in full help.
            /// </summary>
            Hint=0
        }

        /// <summary>
        /// Current topic as its raw number; -1 until a topic has been set.
        /// </summary>
        public int CurTopicInt
        { get { return (int)meCurTopic; } }
        /// <summary>
        /// Current topic as the enum; reading it has no side effects, unlike SetTopic.
        /// </summary>
        public nTopic CurTopic
        { get { return meCurTopic; } }

        // Nur noch Einführung im interaktiven Modus!
        protected string Site(nTopic veTopic, cUser vUser)
        {
            // The page set is chosen again on every call from gM.mInstallInfo, using the stored
            // version and the given user. The result can therefore differ between users of the
            // same instance. In introduction mode many topics share a few overview pages; in full
            // help nearly every topic has its own page.
            if (gM.mInstallInfo.HelpIsIntroductionOnly(meVersion, vUser))
            {
                // Introduction-only mapping: every return below is one of a dozen overview pages.
                // Adding a topic means placing it in the group whose overview page covers it.
                switch (veTopic)
                {
                    // Conversion, welcome-update, export, sorting, colour, statistics, account,
                    // software-info and update topics all send the reader to the start page
                    // index.htm in introduction mode.
                    case nTopic.Main:
                    case nTopic.Convert:
                    case nTopic.ConvertVT1:
                    case nTopic.ConvertVT2:
                    case nTopic.ConvertVT3:
                    case nTopic.ConvertVT4:
                    case nTopic.ConvertVT5:
                    case nTopic.Welcome_FirstUpdateCheck:
                    case nTopic.Welcome_FirstUpdateAvailable:
                    case nTopic.Welcome_UpdateLoad:
                    case nTopic.Welcome_ConvertAvailable:
                    case nTopic.CompileMedia:
                    case nTopic.CompileMediaInfo:
                    case nTopic.TextFile_OLD:
                    case nTopic.TextExport:
                    case nTopic.TextImport:
                    case nTopic.Export:
                    case nTopic.ExportInfo:
                    case nTopic.Sort:
                    case nTopic.SaveAs:
                    case nTopic.Adopt:
                    case nTopic.Colors:
                    case nTopic.VFileCopy:
                    case nTopic.Extract:
                    case nTopic.GrammarInfo:
                    case nTopic.SubmitStat:
                    case nTopic.InfoUser:
                    case nTopic.HallOfFame:
                    case nTopic.NetLicence:
                    case nTopic.Account:
                    case nTopic.InfoSoftware:
                    case nTopic.Credits:
                    case nTopic.InfoFolders:
                    case nTopic.Glossary:
                    case nTopic.UpdateCheck:
                    case nTopic.UpdateHistory:
                        return "index.htm";

                    //Themen sowohl in erweiterter wie in Lernversion vorhanden
                    case nTopic.Hint:
                    // Hint and HelpOnHelp share HelpOnHelp.htm here. In full help, Hint gets its
                    // own Hint.htm.
                    case nTopic.HelpOnHelp:
                        return "HelpOnHelp.htm";
                    
                    // UserLevel is grouped with FirstSteps, so choosing a user level in
                    // introduction mode opens the first-steps page rather than a page of its own.
                    case nTopic.FirstSteps:
                    case nTopic.UserLevel:
                        return "FirstSteps.htm";
                    
                    // Login, user creation, title, directory, unit and activity-selection screens
                    // reuse the training overview page. Together with the next group, they make
                    // FirstSteps_Training.htm the page reached by most topics in this switch.
                    case nTopic.Frame:
                    case nTopic.NewUser:
                    case nTopic.NewShortcut:
                    case nTopic.Login:
                    case nTopic.Title:
                    case nTopic.Directory:
                    case nTopic.Directory2_OLD:
                    case nTopic.Unit:
                    case nTopic.VFileSelect:
                    case nTopic.Welcome_UserName:
                    case nTopic.Welcome_UserPassword:
                    case nTopic.Welcome_NewUser:
                    case nTopic.FirstSteps_Training:
                    case nTopic.Activity:
                    case nTopic.Language:
                    case nTopic.ActivityType:
                    case nTopic.TrainType:
                        return "FirstSteps_Training.htm";
                    
                    // Training types, games, media display, breaks, evaluation and the training
                    // learning systems also resolve to FirstSteps_Training.htm, like the group
                    // above.
                    case nTopic.Type:
                    case nTopic.TypeSettings:
                    case nTopic.Training_Overview_OLD:
                    case nTopic.Superlearning:
                    case nTopic.Training:
                    case nTopic.Dictation:
                    case nTopic.Connect_Overview_OLD:
                    case nTopic.View:
                    case nTopic.Connect:
                    case nTopic.MultipleChoice:
                    case nTopic.Crossword_Overview_OLD:
                    case nTopic.SearchPuzzleCreate:
                    case nTopic.SearchPuzzle:
                    case nTopic.CrosswordCreate:
                    case nTopic.Crossword:
                    case nTopic.Memo:
                    case nTopic.MemoImages:
                    case nTopic.MedNotFound:
                    case nTopic.MedShow:
                    case nTopic.Avi_OLD:
                    case nTopic.Break:
                    case nTopic.Evaluate:
                    case nTopic.ContUnit:
                    case nTopic.ExamResult:
                    case nTopic.Speak:
                    case nTopic.Systems:
                    case nTopic.Systems_Training:
                        return "FirstSteps_Training.htm";
                    
                    // Every tutorial screen, including the simple start variants and the tutorial
                    // learning systems, opens the tutorial overview page.
                    case nTopic.FirstSteps_Tutorial:
                    case nTopic.TutStart:
                    case nTopic.Calendar_OLD:
                    case nTopic.TutRemark:
                    case nTopic.TutUnit:
                    case nTopic.TutEnd:
                    case nTopic.TutUnitSettings:
                    case nTopic.TutProgress:
                    case nTopic.Systems_Tutorial:
                    case nTopic.TutModel:
                    case nTopic.TutStartSimple:
                    case nTopic.TutStartSimpleV7:
                        return "FirstSteps_Tutorial.htm";

                    // Print and output topics share the printing overview page, including the two
                    // _NOT_USED members, so Site still returns a name for them.
                    case nTopic.FirstSteps_Printing:
                    case nTopic.OutputFrame:
                    case nTopic.PrintCard:
                    case nTopic.PrintCardInfo:
                    case nTopic.PrintList:
                    case nTopic.PrintListInfo:
                    case nTopic.OutputStyle:
                    case nTopic.PrintPreview:
                    case nTopic.PrintCross:
                    case nTopic.PrintSearch:
                    case nTopic.PrintCrossInfo:
                    case nTopic.Printer:
                    case nTopic.Output_NOT_USED:
                    case nTopic.Template_NOT_USED:
                    case nTopic.PrintDoc:
                    case nTopic.PrintCardHeader:
                        return "FirstSteps_Printing.htm";

                    // Smart audio and smart mobile screens share a single overview page.
                    case nTopic.SmartAudio:
                    case nTopic.SmartAudioSeq:
                    case nTopic.SmartAudioInfo:
                    case nTopic.SmartMobile:
                    case nTopic.SmartMobileInfo:
                    case nTopic.SmartMobilePreview:
                        return "FirstSteps_SmartAudio.htm"; //Smart media
                    
                    // The three chapter-filter topics share the filter overview page.
                    case nTopic.Filter:
                    case nTopic.FilterSettings:
                    case nTopic.FilterV7:
                        return "FirstSteps_Filter.htm";
                    
                    // The dictionary topic and its first-steps entry open the same page.
                    case nTopic.FirstSteps_Dictionary:
                    case nTopic.Dictionary:
                        return "FirstSteps_Dictionary.htm";
                    
                    // Editing topics are split over three case groups (file settings, audio tools,
                    // table and media editing). Every group returns FirstSteps_Editing.htm, so the
                    // split has no effect on the result.
                    case nTopic.FirstSteps_Editing:
                    case nTopic.FileSettings_Overview_OLD:
                    case nTopic.FileNew:
                    case nTopic.FileSettings:
                    case nTopic.Styles:
                    case nTopic.Edit_Overview_OLD:
                    case nTopic.EditType:
                    case nTopic.CreateVF:
                        return "FirstSteps_Editing.htm";
                    
                    // Audio tools resolve to the editing overview here. In full help each has its
                    // own page.
                    case nTopic.AudioMain:
                    case nTopic.AudioList:
                    case nTopic.AudioPrint:
                    case nTopic.AudioCut:
                    case nTopic.AudioCutInfo:
                    case nTopic.AudioCutOpt:
                    case nTopic.AudioConvert:
                    case nTopic.AudioConvertOpt:
                        return "FirstSteps_Editing.htm";
                    
                    // Table, entry, category, media and style-picture editing all fall on the
                    // editing overview page as well.
                    case nTopic.Edit_Table:
                    case nTopic.Edit_Entry:
                    case nTopic.EditSettings:
                    case nTopic.EditView:
                    case nTopic.EditCategories:
                    case nTopic.EditCategory:
                    case nTopic.Media:
                    case nTopic.Media_Audio:
                    case nTopic.Media_Picture:
                    case nTopic.Media_Video:
                    case nTopic.Media_Text:
                    case nTopic.Media_Phonetic:
                    case nTopic.FontHelp_OLD:
                    case nTopic.EditTwins:
                    case nTopic.Styles_Pic:
                    case nTopic.MediaEdit:
                    case nTopic.MediaCompose:
                    case nTopic.MediaSelect:
                    case nTopic.EditTable:
                    case nTopic.MediaOpt:
                        return "FirstSteps_Editing.htm";
                    
                    // The options window and each of its tabs open the settings overview.
                    case nTopic.FirstSteps_Settings:
                    case nTopic.Options:
                    case nTopic.Options_Layout:
                    case nTopic.Options_Controls:
                    case nTopic.Options_View:
                    case nTopic.Options_Functions:
                    case nTopic.Options_Music:
                    case nTopic.Options_Media:
                        return "FirstSteps_Settings.htm";
                    
                    // Download, internet and all wiki upload and download screens share the
                    // download overview page.
                    case nTopic.FirstSteps_Download:
                    case nTopic.Download:
                    case nTopic.Internet:
                    case nTopic.WikiUpload_New:
                    case nTopic.WikiUpload_Refresh:
                    case nTopic.WikiRef_New:
                    case nTopic.WikiRef_Settings:
                    case nTopic.WikiDownload:
                        return "FirstSteps_Download.htm";
                    
                    // Functions_Main and Functions_All keep their own pages in both modes.
                    case nTopic.Functions_Main:
                        return "Functions_Main.htm";
                    
                    case nTopic.Functions_All:
                        return "Functions_All.htm";
                    
                    // Any topic without a case in this switch lands here. It is reported through
                    // gM.UnexpectedCase and gets an empty page name, the same result several
                    // topics return explicitly in full help.
                    default:
                        gM.UnexpectedCase(""); return "";
                }
            }
            else //erweiterte Version
            {
                // Full help: one page per topic, with exceptions. A few topics share a page: the
                // two first-update welcome topics; PrintCross, PrintCrossInfo and PrintSearch;
                // Media and MediaOpt. Several others return an empty name.
                switch (veTopic)
                {
                    //Kontextsensitive Hilfe:
                    //-----------------------
                    case nTopic.Main: ////Kontext-ID: 1;
                        // The Kontext-ID notes in this block give the same numbers as the enum
                        // values, so the notes and the enum must be changed together.
                        return "index.htm";
                    
                    case nTopic.HelpOnHelp: ////Kontext-ID: 2;
                        return "HelpOnHelp.htm";
                    
                    case nTopic.FirstSteps: ////Kontext-ID: 3;
                        return "FirstSteps.htm";
                    
                    case nTopic.FirstSteps_Training: ////Kontext-ID: 4;
                        return "FirstSteps_Training.htm";
                    
                    case nTopic.FirstSteps_Tutorial: ////Kontext-ID: 5;
                        return "FirstSteps_Tutorial.htm";
                    
                    case nTopic.FirstSteps_Printing: ////Kontext-ID: 6;
                        return "FirstSteps_Printing.htm";
                    
                    case nTopic.FirstSteps_Dictionary: ////Kontext-ID: 7;
                        return "FirstSteps_Dictionary.htm";
                    
                    case nTopic.FirstSteps_Editing: ////Kontext-ID: 8;
                        return "FirstSteps_Editing.htm";
                    
                    case nTopic.FirstSteps_Settings: ////Kontext-ID: 9;
                        return "FirstSteps_Settings.htm";
                    
                    case nTopic.FirstSteps_Download: ////Kontext-ID: 10;
                        return "FirstSteps_Download.htm";
                    
                    case nTopic.Functions_Main: ////Kontext-ID: 11;
                        return "Functions_Main.htm";
                    
                    case nTopic.Functions_All: ////Kontext-ID: 12;
                        return "Functions_All.htm";

                    //cWelcomeInfo
                    case nTopic.Welcome_FirstUpdateCheck:
                    // First-update check and first-update available share one page. The separate
                    // load screen has its own page below.
                    case nTopic.Welcome_FirstUpdateAvailable:
                        return "Welcome_FirstUpdate.htm";
                    
                    case nTopic.Welcome_UpdateLoad:
                        return "Welcome_UpdateLoad.htm";

                    case nTopic.Welcome_ConvertAvailable:
                        return "Welcome_ConvertAvailable.htm";
                    
                    case nTopic.Welcome_NewUser:
                        return "Welcome_NewUser.htm";

                    case nTopic.Frame:
                        return "Frame.htm";
                    
                    case nTopic.NewUser:
                        return "NewUser.htm";
                    
                    // Page names do not always follow topic names: UserLevel opens UserMode.htm,
                    // Unit opens StartUnit.htm, MedShow opens MediaDisplay.htm, Evaluate opens
                    // Evaluation.htm. When changing a mapping, search by case, not by file name.
                    case nTopic.UserLevel:
                        return "UserMode.htm";
                    
                    case nTopic.NewShortcut:
                        return "NewShortcut.htm";

                    case nTopic.Convert:
                        return "Convert.htm";
                    
                    case nTopic.ConvertVT1:
                        return "ConvertVT1.htm";
                    
                    case nTopic.ConvertVT2:
                        return "ConvertVT2.htm";
                    
                    case nTopic.ConvertVT3:
                        return "ConvertVT3.htm";

                    case nTopic.ConvertVT4:
                        return "ConvertVT4.htm";
                    
                    case nTopic.ConvertVT5:
                        return "ConvertVT5.htm";
                    
                    case nTopic.ConvertVT6:
                        return "ConvertVT6.htm";
                    
                    // Welcome_UserName and Welcome_UserPassword share Welcome_Login.htm, while
                    // Login has its own Login.htm.
                    case nTopic.Welcome_UserName:
                    case nTopic.Welcome_UserPassword:
                        return "Welcome_Login.htm";
                    
                    case nTopic.Login:
                        return "Login.htm";
                    
                    case nTopic.Title:
                        return "Title.htm";
                    
                    case nTopic.Activity:
                        return "Activity.htm";
                    
                    case nTopic.Language:
                        return "Language.htm";
                    
                    case nTopic.Directory:
                        return "Directory.htm";
                    
                    case nTopic.Directory2_OLD:
                        return "Directory2.htm";
                    
                    // An empty page name is returned for VFileSelect, TutModel, PrintCardHeader,
                    // VFileCopy, Extract, ExportSwap and AudioDatabase. Callers of Site get no
                    // file for these topics in full help.
                    case nTopic.VFileSelect:
                        return "";
                    
                    case nTopic.FilterV7:
                        return "FilterV7.htm";
                    
                    case nTopic.Filter:
                        return "Filter.htm";
                    
                    case nTopic.FilterSettings:
                        return "FilterSettings.htm";
                    
                    case nTopic.ActivityType:
                        return "ActivityType.htm";
                    
                    case nTopic.TrainType:
                        return "TrainType.htm";
                    
                    case nTopic.Unit:
                        return "StartUnit.htm";
                    
                    case nTopic.Training_Overview_OLD:
                        return "Training_Overview.htm";
                    
                    case nTopic.Superlearning:
                        return "Superlearning.htm";
                    
                    case nTopic.Type:
                        return "Type.htm";
                    
                    case nTopic.TypeSettings:
                        return "TypeSettings.htm";
                    
                    case nTopic.Training:
                        return "Training.htm";
                    
                    case nTopic.Dictation:
                        return "Dictation.htm";
                    
                    case nTopic.Connect_Overview_OLD:
                        return "Connect_Overview.htm";
                    
                    case nTopic.View:
                        return "View.htm";
                    
                    case nTopic.Connect:
                        return "Connect.htm";
                    
                    case nTopic.MultipleChoice:
                        return "MultipleChoice.htm";

                    case nTopic.Speak:
                        return "Speak.htm";
                    
                    case nTopic.Crossword_Overview_OLD:
                        return "Crossword_Overview.htm";
                    
                    case nTopic.SearchPuzzleCreate:
                        return "SearchPuzzleCreate.htm";
                    
                    case nTopic.SearchPuzzle:
                        return "SearchPuzzle.htm";
                    
                    case nTopic.CrosswordCreate: 
                        return "CrosswordCreate.htm";
                    
                    case nTopic.Crossword: 
                        return "Crossword.htm";
                    
                    case nTopic.Memo:
                        return "Memo.htm";
                    
                    case nTopic.MemoImages:
                        return "MemoImages.htm";
                    
                    case nTopic.MedNotFound:
                        return "MedNotFound.htm";
                    
                    case nTopic.MedShow:
                        return "MediaDisplay.htm";
                    
                    case nTopic.Avi_OLD:
                        return "Video.htm";
                    
                    case nTopic.Break:
                        return "Break.htm";
                    
                    case nTopic.Evaluate:
                        return "Evaluation.htm";
                    
                    case nTopic.ContUnit:
                        return "ContinueUnit.htm";
                    
                    case nTopic.ExamResult:
                        return "ExamResult.htm";

                    case nTopic.TutStartSimpleV7:
                        return "TutStartSimpleV7.htm";
                    
                    case nTopic.TutStart:
                        return "TutStart.htm";

                    case nTopic.TutStartSimple:
                        return "TutStartSimple.htm";
                    
                    case nTopic.TutModel:
                        return "";
                    
                    case nTopic.Calendar_OLD:
                        return "TutCalendar.htm";
                    
                    case nTopic.TutRemark:
                        return "TutRemark.htm";
                    
                    case nTopic.TutUnit:
                        return "TutUnit.htm";
                    
                    case nTopic.TutUnitSettings:
                        return "TutUnitSettings.htm";
                    
                    case nTopic.TutProgress:
                        return "TutProgress.htm";

                    case nTopic.TutEnd: 
                        return "TutEnd.htm";

                    case nTopic.OutputFrame:
                        return "OutputFrame.htm";
                    
                    case nTopic.PrintCard:
                        return "PrintCard.htm";
                    
                    case nTopic.PrintCardHeader:
                        return "";

                    case nTopic.PrintCardInfo:
                        return "PrintCardInfo.htm";
                    
                    case nTopic.PrintList: 
                        return "PrintList.htm";
                    
                    case nTopic.PrintListInfo:
                        return "PrintListInfo.htm";
                    
                    case nTopic.PrintCross:
                    // The crossword print screen and its info topic share PrintCrossword.htm, and
                    // PrintSearch below returns the same name.
                    case nTopic.PrintCrossInfo:
                        return "PrintCrossword.htm";
                    
                    case nTopic.PrintSearch:
                        return "PrintCrossword.htm";

                    case nTopic.PrintDoc:
                        return "PrintDoc.htm";
                        
                    case nTopic.OutputStyle:
                        return "OutputStyle.htm";
                    
                    case nTopic.PrintPreview:
                        return "PrintPreview.htm";
                    
                    case nTopic.SmartAudio:
                        return "SmartAudio.htm";
                    
                    case nTopic.SmartAudioSeq:
                        return "SmartAudioSeq.htm";
                    
                    case nTopic.SmartAudioInfo:
                        return "SmartAudioInfo.htm";

                    case nTopic.SmartMobile:
                        return "SmartMobile.htm";

                    case nTopic.SmartMobileInfo:
                        return "SmartMobileInfo.htm";
                    
                    case nTopic.SmartMobilePreview:
                        return "SmartMobilePreview.htm";

                    case nTopic.TextFile_OLD:
                        return "TextFile.htm"; //Import und Export gemischt
                    
                    case nTopic.TextExport:
                        return "TextExport.htm";
                    
                    case nTopic.TextImport:
                        return "TextImport.htm";
                    
                    case nTopic.Export:
                        return "Export.htm";

                    case nTopic.ExportInfo:
                        return "ExportInfo.htm";

                    case nTopic.CompileMedia:
                        return "CompileMedia.htm";

                    case nTopic.CompileMediaInfo:
                        return "CompileMediaInfo.htm";

                    case nTopic.Download:
                        return "Download.htm";

                    case nTopic.Sort:
                        return "Sort.htm";
                    
                    case nTopic.SaveAs:
                        return "SaveAs.htm";
                    
                    case nTopic.Adopt:
                        return "Adopt.htm";

                    case nTopic.VFileCopy:
                        return "";

                    case nTopic.Extract:
                        return "";
                    
                    case nTopic.ExportSwap:
                        return "";

                    case nTopic.CreateVF:
                        return "CreateVf.htm";
                    
                    case nTopic.FileSettings_Overview_OLD:
                        return "FileInfo.htm";
                    
                    case nTopic.FileSettings:
                        return "FileSettings.htm";
                    
                    case nTopic.FileNew:
                        return "FileNew.htm";
                    
                    case nTopic.EditType:
                        return "EditType.htm";
                    
                    case nTopic.Styles:
                        return "Styles.htm";
                    
                    case nTopic.Edit_Overview_OLD:
                        return "Edit.htm";
                    
                    case nTopic.Edit_Table:
                        return "Edit_Table.htm";
                    
                    case nTopic.Edit_Entry:
                        return "Edit_Entry.htm";
                    
                    case nTopic.EditSettings:
                        return "EditSettings.htm";
                    
                    case nTopic.EditView:
                        return "EditView.htm";
                    
                    case nTopic.EditCategories:
                        return "EditCategories.htm";
                    
                    case nTopic.EditCategory:
                        return "EditCategory.htm";
                    
                    case nTopic.EditTwins:
                        return "EditTwins.htm";
                    
                    case nTopic.EditTable:
                        // EditTable opens Edit_Tables.htm, while Edit_Table above opens
                        // Edit_Table.htm; the two names differ by one letter.
                        return "Edit_Tables.htm";
                    
                    case nTopic.Media:
                        return "Media.htm";
                    
                    case nTopic.Media_Audio:
                        return "Media_Audio.htm";
                    
                    case nTopic.Media_Picture:
                        return "Media_Picture.htm";
                    
                    case nTopic.Media_Video:
                        return "Media_Video.htm";
                    
                    case nTopic.Media_Text:
                        return "Media_Text.htm";
                    
                    case nTopic.Media_Phonetic:
                        return "Media_Phonetic.htm";
                    
                    // MediaOpt reuses Media.htm instead of a page of its own.
                    case nTopic.MediaOpt:
                        return "Media.htm";
                    
                    case nTopic.MediaCompose:
                        return "MediaCompose.htm";
                    
                    case nTopic.MediaEdit:
                        return "MediaEdit.htm";
                    
                    case nTopic.MediaSelect:
                        return "MediaSelect.htm";
                    
                    case nTopic.FontHelp_OLD:
                        return "FontHelp.htm";
                    
                    case nTopic.Styles_Pic:
                        return "Styles_Pic.htm";

                    case nTopic.Options:
                        return "Options.htm";

                    case nTopic.Options_Layout:
                        return "Options_Layout.htm";

                    case nTopic.Options_View:
                        return "Options_View.htm";

                    case nTopic.Options_Controls:
                        return "Options_Controls.htm";

                    case nTopic.Options_Media:
                        return "Options_Media.htm";

                    case nTopic.Options_Functions:
                        return "Options_Functions.htm";

                    case nTopic.Options_Music:
                        return "Options_Music.htm";
                    
                    case nTopic.Systems:
                        return "Systems.htm";
                    
                    case nTopic.Systems_Training:
                        return "Systems_Training.htm";
                    
                    case nTopic.Systems_Tutorial:
                        return "Systems_Tutorial.htm";

                    case nTopic.GrammarInfo:
                        return "GrammarInfo.htm";
                    
                    case nTopic.Printer:
                        return "Printer.htm";

                    case nTopic.Output_NOT_USED:
                        return "Output.htm";
                    
                    case nTopic.Template_NOT_USED:
                        return "Template.htm";
                    
                    case nTopic.Colors:
                        return "Colors.htm";

                    // The user info topic opens Statistics.htm and Account opens UserAccount.htm;
                    // again the file name differs from the topic name.
                    case nTopic.InfoUser:
                        return "Statistics.htm";
                    
                    case nTopic.SubmitStat:
                        return "SubmitStats.htm";
                    
                    case nTopic.HallOfFame:
                        return "HallOfFame.htm";
                    
                    case nTopic.Account:
                        return "UserAccount.htm";
                    
                    case nTopic.InfoFolders:
                        return "Info_Folders.htm";

                    case nTopic.NetLicence:
                        return "NetworkLicence.htm";
                    
                    case nTopic.Dictionary:
                        return "Dictionary.htm";

                    case nTopic.UpdateCheck:
                        return "UpdateCheck.htm";
                    
                    case nTopic.UpdateHistory:
                        return "UpdateHistory.htm";

                    case nTopic.Internet:
                        return "Internet.htm";
                    
                    case nTopic.WikiUpload_New:
                        return "WikiUpload_New.htm";
                    
                    case nTopic.WikiUpload_Refresh:
                        return "WikiUpload_Refresh.htm";
                    
                    case nTopic.WikiRef_New:
                        return "WikiRef_New.htm";
                    
                    case nTopic.WikiRef_Settings:
                        return "WikiRef_Settings.htm";
                    
                    case nTopic.WikiDownload:
                        return "WikiDownload.htm";
                    
                    case nTopic.InfoSoftware:
                        return "InfoSoftware.htm";
                    
                    case nTopic.Credits:
                        return "Credits.htm";
                    
                    case nTopic.Glossary:
                        return "Glossary.htm";

                    case nTopic.AudioMain:
                        return "AudioMain.htm";
                    
                    case nTopic.AudioList:
                        return "AudioList.htm";
                    
                    case nTopic.AudioPrint:
                        return "AudioPrint.htm";

                    case nTopic.AudioCut:
                        return "AudioCut.htm";
                    
                    case nTopic.AudioCutInfo:
                        return "AudioCutInfo.htm";
                    
                    case nTopic.AudioCutOpt:
                        return "AudioCutOpt.htm";
                    
                    case nTopic.AudioConvert:
                        return "AudioConvert.htm";
                    
                    case nTopic.AudioConvertOpt:
                        return "AudioConvertOpt.htm";

                    case nTopic.AudioDatabase:
                        return "";
                    
                    case nTopic.Hint:
                        // Hint gets its own page here, unlike introduction mode, where it shares
                        // HelpOnHelp.htm.
                        return "Hint.htm";
                    
                    // Reached by any topic with no case above, for example Unknown. It reports
                    // through gM.UnexpectedCase and returns an empty page name.
                    default:
                        gM.UnexpectedCase(""); return "";
                }
            }
        }
        #endregion


        /// <summary>
        /// Gives the numeric value of Convert, 17, to callers that work with ints rather than with
        /// nTopic.
        /// </summary>
        internal static int AskConvertTopic() { return (int)nTopic.Convert; }

        #region " Set and get"
        /// <summary>
        /// Order matters here. The topic is stored and mdelHintTopicChanged fires before any
        /// filtering, so listeners hear of every change. The only exception is Unknown, which
        /// returns before meCurTopic or the delegate are touched.
        /// </summary>
        public void SetTopic(cSession vSession, nTopic veTopic)
        {
            if (veTopic == nTopic.Unknown) return;
            meCurTopic = veTopic;
            if (vSession.mdelHintTopicChanged != null) vSession.mdelHintTopicChanged();
            // NewUser, Convert, UpdateCheck and Login stop here: no use event and no automatic
            // hint. ShowHint displays NewUser and Login without checking any option, so reaching
            // it would pop their hint up every time the topic is set.
            switch (meCurTopic)
            {
                case nTopic.NewUser:
                case nTopic.Convert:
                case nTopic.UpdateCheck:
                case nTopic.Login:
                    return;
            }
            // With no logged-in user, nothing more happens after the topic change. With a user,
            // FuncUseEvent gets the topic number (37 for Training), and ShowHint runs with
            // vbIsAuto true, so the automatic-hint options and counters apply.
            if (vSession.mUser != null)
            {
                vSession.mUser.FuncUseEvent((int)meCurTopic);
                ShowHint(vSession, true);
            }
        }

        /// <summary>
        /// True only while the current topic is FirstSteps, which ShowHintForFirstLogin sets
        /// directly.
        /// </summary>
        protected internal bool CurTopicIsFirstSteps()
        { return meCurTopic == nTopic.FirstSteps; }

        /// <summary>
        /// vbIsAuto separates an automatic call from SetTopic, which is limited by the options and
        /// counters in vSession.mWinOpt.mHint, from an explicit request. An explicit request always
        /// shows the hint and warns when the topic has no text.
        /// </summary>
        public void ShowHint(cSession vSession, bool vbIsAuto = false)
        {
            cWinOptHint vHintOpt = vSession.mWinOpt.mHint;
            // FirstSteps, NewUser and Login skip every check below: no blocking option, no
            // emptiness test, no counter update. The delegate fires even though Hint returns an
            // empty string for NewUser.
            switch (meCurTopic)
            {
                case nTopic.FirstSteps:
                case nTopic.NewUser:
                case nTopic.Login:
                    gM.OS.CursorSetDefault();
                    if (vSession.mdelShowHint != null) vSession.mdelShowHint();
                    return;
            }

            //Automatische Hinweise gesperrt: nur Einsteiger erhalten den Hinweis zur V+eingabe
            if (vbIsAuto && vHintOpt.mbBlockAutoHints)
            {
                // When automatic hints are blocked, only one case passes: Edit_Entry on an
                // installation whose highest available user level is 1 or less. Level 1 with
                // Edit_Entry continues; level 2 with the same topic, or level 1 with any other
                // topic, returns silently.
                bool vbBlocked = true;
                if (((int)gM.mAccess.HighestAvailableUserLevel() <= 1) && (meCurTopic == nTopic.Edit_Entry))
                    vbBlocked = false;
                if (vbBlocked) return;
            }

            bool vbHasHint;
            // Topic numbers of zero or less are treated as empty without calling Hint. For the
            // rest, the full hint text is built just to test whether it is empty, which runs all
            // of its resource lookups.
            if ((int)meCurTopic <= 0) vbHasHint = false;
            else vbHasHint = !string.IsNullOrEmpty(Hint(vSession, meCurTopic));
            if (!vbHasHint)
            {
                // Only a requested hint reports missing text, through a message box with resource
                // 4574. An automatic call returns quietly, so topics without text never interrupt
                // the user.
                if (!vbIsAuto)
                    vSession.mUI.MsgBoxWithProgramTitle(vSession.mUI.Res(4574, "Zu diesem Thema ist leider keine Kurzinformation vorhanden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return;
            }

            // Topic numbers start at 1, so the position is the number minus one: Training (37)
            // uses character index 36 in both counter strings.
            int viPos = (int)meCurTopic - 1;
            bool vbShow;
            if (vbIsAuto)
            {
                // msHintAuto stores, per topic, how many automatic showings are left, as the
                // character code at the topic's position. A null value is replaced by an empty
                // string before padding.
                string vsAuto = vHintOpt.msHintAuto;
                if (string.IsNullOrEmpty(vsAuto)) vsAuto = "";
                // Padding with U+0001 up to the topic number gives each topic not yet stored one
                // automatic showing. A 10-character string and topic 37 get 27 padding characters,
                // so index 36 exists afterwards.
                if ((int)meCurTopic > vsAuto.Length) vsAuto += new string('\u0001', (int)meCurTopic - vsAuto.Length);
                // The count at the position is read through gV.SecureAscW with 1 as its second
                // argument. A count above zero allows the showing and is stored back lowered by
                // one. With the padding default of 1, a hint appears automatically once and its
                // slot then holds 0.
                int viLeft = gV.SecureAscW(vsAuto[viPos], 1);
                vbShow = viLeft > 0;
                if (viLeft > 0) vsAuto = gV.StrReplaceMid(vsAuto, viPos, (char)(viLeft - 1));
                // The padded string is written back even when the count was already 0 and nothing
                // is shown, so the padding persists in the options.
                vHintOpt.msHintAuto = vsAuto;
            }
            else vbShow = true;
            // Past this point the hint will be displayed, either because the request was explicit
            // or because an automatic showing was left.
            if (!vbShow) return;

            // msHintSeen counts how often each topic's hint was displayed by this method, whether
            // automatic or requested. It is padded with U+0000, so topics never shown start at 0.
            string vsSeen = vHintOpt.msHintSeen;
            if (string.IsNullOrEmpty(vsSeen)) vsSeen = "";
            if ((int)meCurTopic > vsSeen.Length) vsSeen += new string('\0', (int)meCurTopic - vsSeen.Length);
            int viSeen = gV.SecureAscW(vsSeen[viPos], 0);
            // The count stops at 250: a slot at 249 becomes 250, and a slot at 250 stays there,
            // which keeps every character below code 251.
            if (viSeen < 250) vsSeen = gV.StrReplaceMid(vsSeen, viPos, (char)(viSeen + 1));
            vHintOpt.msHintSeen = vsSeen;

            // The cursor is reset before the delegate runs, as in the other two display paths. The
            // delegate gets no arguments; the topic it concerns is the one in meCurTopic.
            gM.OS.CursorSetDefault();
            if (vSession.mdelShowHint != null) vSession.mdelShowHint();
        }

        /// <summary>
        /// Bypasses SetTopic and ShowHint: no use event, no option check and no counter update.
        /// Both delegates still fire, topic change first, so listeners already see FirstSteps as
        /// current when the display delegate runs.
        /// </summary>
        internal void ShowHintForFirstLogin(cSession vSession)
        {
            gM.OS.CursorSetDefault();
            meCurTopic = nTopic.FirstSteps;
            if (vSession.mdelHintTopicChanged != null) vSession.mdelHintTopicChanged();
            if (vSession.mdelShowHint != null) vSession.mdelShowHint();
        }

        #endregion

        #region " Methods to handle topics"

        #region " Get hint"
        /// <summary>
        /// Text for whatever topic is current. It is empty when that topic has no hint, and empty
        /// with a gM.UnexpectedCase report when the topic has no case in Hint.
        /// </summary>
        internal string CurHint(cSession vSession)
        { return Hint(vSession, meCurTopic); }

        /// <summary>
        /// Every piece of text comes from vSession.mUI.Res with a numeric resource id and a German
        /// default. The defaults put a heading before the first '#', separate paragraphs with
        /// \r\n\r\n, and use ~1 placeholders that gV.Tx fills from a string array. Many sections
        /// test vSession.mShow flags, so sentences about features that flag leaves off are left
        /// out. An empty result means no hint.
        /// </summary>
        private static string Hint(cSession vSession, nTopic veTopic)
        {
            // e is the session UI, used for resources and names; g is the session's mShow, read
            // only for the feature flags below.
            cUI e = vSession.mUI;
            cShow g = vSession.mShow;
            // vs is filled before the switch for every topic, but only output-related cases append
            // it: PrintCard, PrintList, PrintCross, PrintSearch, SmartAudio, SmartMobile,
            // TextExport, TextImport and Export. When OutputFrame_Settings is off, vs stays empty
            // and those appends add nothing.
            string vs = "";
            //Sonderfall
            if (vSession.mShow.OutputFrame_Settings)
            { vs = e.Res(4575, "Hinweis: Am rechten Rand des Fensters können Sie die Einstellungen, die Sie in diesem Menü gemacht haben, abspeichern bzw. früher gespeicherte Einstellungen laden.") + " ";
                vs += e.Res(4576, "So können Sie unterschiedliche häufig benötigte Einstellungen mit einem Mausklick wiederherstellen."); }

            // Starts empty, so any case that only breaks, or whose conditions all fail, yields no
            // hint.
            string vsREturn = "";
            switch (veTopic)
            {
                // The three update-related welcome screens share one text of three sentences
                // joined with single spaces.
                case nTopic.Welcome_FirstUpdateCheck:
                case nTopic.Welcome_FirstUpdateAvailable:
                case nTopic.Welcome_UpdateLoad:
                    vsREturn = e.Res(10255, "Updates#Beim Programmstart sucht der V+trainer im Internet nach Updates.") + " ";
                    vsREturn += e.Res(10256, "Die Updates sind kostenlos und enthalten neue Funktionen und Fehlerkorrekturen.") + " ";
                    vsREturn += e.Res(10257, "Bitte installieren Sie verfügbare Updates, um den V+trainer aktuell zu halten.");
                    break;
                // Conversion offer on the welcome screen; two sentences, no version placeholder,
                // unlike the Convert cases below.
                case nTopic.Welcome_ConvertAvailable:
                    vsREturn = e.Res(10258, "Daten aus einer alten Version übernehmen#Bitte klicken Sie auf 'Jetzt importieren', wenn Sie eine alte Version des+V+trainers auf Ihrem Computer installiert haben.") + " ";
                    vsREturn += e.Res(10259, "Daten, die Sie übernehmen, werden in die neue Version des+V+trainers kopiert, d.h. die alte Version bleibt unverändert lauffähig.");
                    break;
                // Frame has no short text. An automatic call skips it quietly; a requested one
                // gets the no-information message.
                case nTopic.Frame: vsREturn =  ""; break;
                // User name and password entry on the welcome screen share one text. The last
                // sentence follows a paragraph break.
                case nTopic.Welcome_UserName:
                case nTopic.Welcome_UserPassword:
                    vsREturn = e.Res(10260, "Anwendernamen wählen#Der+V+trainer kann von beliebig vielen unterschiedlichen Anwendern genutzt werden.") + " ";
                    vsREturn += e.Res(10261, "Alle Lernergebnisse und Einstellungen werden dabei individuell gespeichert.") + " ";
                    vsREturn += e.Res(10262, "Geben Sie daher am Anfang einer V+trainer-Sitzung bitte Ihren Anwendernamen ein, um dem V+trainer mitzuteilen, welche Lernergebnisse und Einstellungen verwendet werden sollen.") + "\r\n\r\n";
                    vsREturn += e.Res(10263, "Falls Sie noch keinen eigenen Anwender angelegt haben, klicken Sie bitte auf '+ Neuer Anwender'!");
                    break;
                // Login has text here. ShowHint always displays it when asked, while SetTopic
                // returns before it can be shown automatically.
                case nTopic.Login:
                    vsREturn = e.Res(4577, "Login#Der+V+trainer kann von beliebig vielen unterschiedlichen Anwendern genutzt werden.") + " ";
                    vsREturn += e.Res(4578, "Alle Lernergebnisse und Einstellungen werden dabei individuell gespeichert.") + " ";
                    vsREturn += e.Res(4579, "Geben Sie daher am Anfang einer V+trainer-Sitzung bitte Ihr Anwender-Kürzel ein, um dem V+trainer mitzuteilen, welche Lernergebnisse und Einstellungen verwendet werden sollen.") + "\r\n\r\n";
                    vsREturn += e.Res(4580, "Falls Sie noch kein eigenes Anwender-Kürzel angelegt haben, klicken Sie bitte auf 'Neue Anwender...'!");
                    break;
                // New-user welcome text: two paragraphs, the second about the name and the menu
                // language.
                case nTopic.Welcome_NewUser:
                    vsREturn = e.Res(10264, "Neuer Anwender#Der+V+trainer kann von beliebig vielen unterschiedlichen Anwendern genutzt werden.") + " ";
                    vsREturn += e.Res(10265, "Alle Lernergebnisse und Einstellungen werden dabei individuell gespeichert.") + "\r\n\r\n";
                    vsREturn += e.Res(10266, "Um einen Anwender anzulegen, geben Sie hier bitte ein, mit welchem Namen Sie angesprochen werden möchten.") + " ";
                    vsREturn += e.Res(10267, "Außerdem können Sie wählen, in welcher Sprache die V+trainer-Menüs angezeigt werden sollen.");
                    break;

                // NewUser and UserLevel have no text. ShowHint still fires the display delegate
                // for NewUser, because it returns before the emptiness test.
                case nTopic.NewUser: vsREturn = ""; break;
                case nTopic.UserLevel: vsREturn = ""; break;
                
                // FirstSteps text: three sentences and a final sentence about the introduction.
                // The sentence about the program's size is added only when the highest available
                // user level is above 1, so at level 1 it is skipped.
                case nTopic.FirstSteps:
                    vsREturn = e.Res(7735, "Kurzinformationen und Hilfetext#Wenn Sie einen kurzen Überblick über eine Funktion des+V+trainers benötigen, klicken Sie einfach auf das Info-Symbol (i) unten links in der Symbolleiste bzw. bei kleineren Fenstern auf das ?-Symbol oben rechts in der Titelzeile.") + " ";
                    vsREturn = vsREturn + e.Res(7736, "Sie können diese Kurzinformationen auch automatisch anzeigen lassen, wenn Sie eine Funktion des+V+trainers das erste Mal aufrufen; aktivieren Sie dazu unten die Option 'Kurzinformationen zu neuen Funktionen automatisch anzeigen'.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4583, "Ausführliche, kontextbezogene Hilfe erhalten Sie mit der Funktionstaste F1 und mit dem ?-Menü!") + " ";
                    if ((int)gM.mAccess.HighestAvailableUserLevel() > 1) //Hinweis zur Komplexität des Programms für Schüler ausblenden
                    { vsREturn = vsREturn + e.Res(4584, "Der+V+trainer ist ein sehr umfangreiches und leistungsfähiges Programm; bitte nehmen Sie sich daher etwas Zeit, die vielfältigen Funktionen und Einstellungsmöglichkeiten kennenzulernen.") + "\r\n\r\n";}
                    vsREturn = vsREturn + e.Res(4585, "Wenn Sie jetzt einen Einführungstext lesen möchten, der Sie in wenigen Schritten mit den wichtigsten Funktionen des Programms vertraut macht, klicken Sie bitte unten auf 'Einführung ins Programm anzeigen'."); break;
                
                // vaVersion is declared in this case section, but C# scopes it to the whole switch
                // block. The ConvertVT cases below assign and reuse it without declaring it again,
                // and each must assign it before reading. Here it is fixed to V5, and
                // cInstallInfo.MainVersionString turns it into the text that replaces ~1.
                case nTopic.Convert:
                    gM.nVersion vaVersion = gM.nVersion.V5;
                    vsREturn = 
                    gV.Tx(e.Res(8185, "Daten aus Version ~1 übertragen#Bitte klicken Sie auf 'Daten übertragen', wenn Sie eine Version ~1.x des+V+trainers auf Ihrem Computer installiert haben."), new string[] { cInstallInfo.MainVersionString(vaVersion) }) + 
                    " " + e.Res(4587, "Daten, die Sie übertragen, werden in die neue Version des+V+trainers kopiert, d.h. die alte Version bleibt unverändert lauffähig."); break;
                // Only the first paragraph carries the version (V1); the second is a general note
                // on the options shown at the right.
                case nTopic.ConvertVT1: vaVersion = gM.nVersion.V1;
                    vsREturn = gV.Tx(e.Res(4588, "Datenimport aus Version ~1#Bitte stellen Sie zuerst den Dateiordner der alten Version des+V+trainers ein; markieren Sie dann die V+dateien, die Sie übertragen möchten, und klicken Sie auf 'Übertragung beginnen'."), 
                    new string[] { cInstallInfo.MainVersionString(vaVersion) }) + "\r\n\r\n"
                    + e.Res(4589, "Die Optionen, die an der rechten Seite erscheinen, sind - wie alle Optionen im+V+trainer - für die meisten V+dateien bereits sinnvoll eingestellt."); break;
                // ConvertVT2 and ConvertVT3 substitute their version into both paragraphs, using
                // separate resource ids with the same default texts.
                case nTopic.ConvertVT2: vaVersion = gM.nVersion.V2;
                    vsREturn = gV.Tx(e.Res(4590, "Datenimport aus Version ~1#Bitte stellen Sie zuerst den Dateiordner der alten Version des+V+trainers ein; markieren Sie dann die V+dateien, die Sie übertragen möchten, und klicken Sie auf 'Übertragung beginnen'."), new string[] { cInstallInfo.MainVersionString(vaVersion) }) + "\r\n\r\n"
                    + gV.Tx(e.Res(4591, "Die Registerkarte 'Alle Daten übertragen' sollte in der Regel nur ganz am Beginn Ihrer Arbeit mit der neuen V+trainer-Version verwendet werden, um alle öffentlichen und persönlichen Daten aus Version ~1 zu importieren."), new string[] { cInstallInfo.MainVersionString(vaVersion) }); break;
                case nTopic.ConvertVT3: vaVersion = gM.nVersion.V3;
                    vsREturn = gV.Tx(e.Res(7244, "Datenimport aus Version ~1#Bitte stellen Sie zuerst den Dateiordner der alten Version des+V+trainers ein; markieren Sie dann die V+dateien, die Sie übertragen möchten, und klicken Sie auf 'Übertragung beginnen'."), new string[] { cInstallInfo.MainVersionString(vaVersion) }) + "\r\n\r\n"
                    + gV.Tx(e.Res(7245, "Die Registerkarte 'Alle Daten übertragen' sollte in der Regel nur ganz am Beginn Ihrer Arbeit mit der neuen V+trainer-Version verwendet werden, um alle öffentlichen und persönlichen Daten aus Version ~1 zu importieren."), new string[] { cInstallInfo.MainVersionString(vaVersion) }); break;
                // One shared text for versions 4 to 6: the inner switch picks the version.
                // vaVersion is first set to the enum default only so it is assigned. The inner
                // default branch cannot be reached from these three outer cases.
                case nTopic.ConvertVT4:
                case nTopic.ConvertVT5:
                case nTopic.ConvertVT6:
                    vaVersion = default(gM.nVersion);
                    switch (veTopic)
                    {
                        case nTopic.ConvertVT4: vaVersion = gM.nVersion.V4; break;
                        case nTopic.ConvertVT5: vaVersion = gM.nVersion.V5; break;
                        case nTopic.ConvertVT6: vaVersion = gM.nVersion.V6; break;
                        default: gM.UnexpectedCase(""); break;
                    }
                    vsREturn = gV.Tx(e.Res(8793, "Datenimport aus Version ~1#Bitte stellen Sie zuerst den Dateiordner der alten Version des+V+trainers ein; markieren Sie dann die V+dateien, die Sie übertragen möchten, und klicken Sie auf 'Übertragung beginnen'."), new string[] { cInstallInfo.MainVersionString(vaVersion) }) + "\r\n\r\n"
                    + gV.Tx(e.Res(8794, "Die Registerkarte 'Alle Daten übertragen' sollte in der Regel nur ganz am Beginn Ihrer Arbeit mit der neuen V+trainer-Version verwendet werden, um alle öffentlichen und persönlichen Daten aus Version ~1 zu importieren."), new string[] { cInstallInfo.MainVersionString(vaVersion) }); break;
                // NewShortcut and Title have no text.
                case nTopic.NewShortcut: vsREturn = "";break;
                case nTopic.Title: vsREturn = "";break;
                // Activity plan text: three paragraphs, each separated by \r\n\r\n.
                case nTopic.Activity:
                    vsREturn = e.Res(10268, "Aktivitätsplan#Der Aktivitätsplan gibt Ihnen eine Übersicht über Ihre Trainingsaktivitäten und die V+dateien, die Sie bearbeiten.");
                    vsREturn += "\r\n\r\n" + e.Res(10269, "Klicken Sie auf 'Neue Aktivität', um eine neue Aktivität zu erstellen, oder wählen Sie eine vorhandene Aktivität (Tasten 'Bild auf' und 'Bild ab' = durchblättern) und klicken Sie auf 'Fortsetzen', um das Training bzw. die V+eingabe fortzusetzen.");
                    vsREturn += "\r\n\r\n" + e.Res(10270, "Mit den kleinen Symbolen können Sie die V+einträge dieser Aktivität drucken bzw. bearbeiten, detaillierte Informationen und Einstellungsmöglichkeiten zu einer Aktivität abrufen oder die Aktivität löschen.");
                    break;
                // vsREturn is still empty here, so += gives the same result as =. Later pieces are
                // joined with a space or a paragraph break.
                case nTopic.Language:
                    vsREturn += e.Res(10271, "Sprachwahl#Bitte wählen Sie die Sprache, in der Sie V+n{{vocabulary}} trainieren, eingeben oder bearbeiten möchten.");
                    vsREturn += " " + e.Res(10272, "Dazu können Sie die Maus oder die Tastatur (Pfeiltasten / Anfangsbuchstaben und Enter) verwenden.");
                    vsREturn += "\r\n\r\n" + e.Res(10273, "Klicken Sie auf 'Neuer Sprachordner', um eine weitere Sprache hinzuzufügen.");
                    vsREturn += " " + e.Res(10274, "Verwenden Sie die rechte Maustaste, um eine Sprache umzubenennen oder zu löschen.");
                    break;
                // The directory hint depends on state: no language folders, folders but none open,
                // or an open folder. Each state gets its own first paragraph.
                case nTopic.Directory:
                    bool vbShowCmu = false;
                    bool vbShowVF = true;
                    // Branch order matters: with no folders at all, the add-content text wins
                    // whatever IsFolderOpen says. Only when folders exist does the open state
                    // choose between language choice and file choice.
                    bool vbShowLang = vSession.Dir.FolderCount > 0;
                    vbShowVF = vSession.Dir.IsFolderOpen;
                    if (vbShowLang == false)
                    {
                        vsREturn = e.Res(8186, "Lerninhalte hinzufügen#Am linken Rand des Fensters sehen Sie den Abschnitt 'Lerninhalte hinzufügen'.") + " ";
                        vsREturn += e.Res(8187, "Damit können Sie jederzeit neue Lerninhalte in den+V+trainer aufnehmen.") + " ";
                        vsREturn = vsREturn + e.Res(8188, "Klicken Sie auf 'Download', um fertige V+dateien aus dem Internet zu laden und gleich mit dem Training zu beginnen.") + "\r\n\r\n";
                        vsREturn = vsREturn + e.Res(8189, "Wenn Sie eigene Lerninhalte eingeben möchten, klicken Sie zuerst auf 'Neuer S+ordner', um einen S+ordner zu erstellen (z.B. 'Englisch').") + " ";
                        vsREturn += e.Res(8190, "Klicken Sie dann auf 'Neue V+datei'.");
                    }
                    else if (vbShowVF == false)
                    { vbShowCmu = false;
                        vsREturn = e.Res(4594, "Sprach- und Dateiwahl#Am linken Rand des Fensters sehen Sie die verfügbaren Sprachen.") + " ";
                        vsREturn = vsREturn + e.Res(4595, "Bitte klicken Sie mit der linken Maustaste auf eine Sprache, um V+dateien in dieser Sprache zu öffnen und damit zu arbeiten!"); vbShowCmu = true;
                    }
                    else
                    { vbShowCmu = false;
                        vsREturn = e.Res(4596, "Sprach- und Dateiwahl#Am linken Rand des Fensters sehen Sie die verfügbaren Sprachen und V+dateien.") + " ";
                        vsREturn = vsREturn + e.Res(4597, "Bitte klicken Sie auf eine V+datei, um sie zu öffnen und damit zu arbeiten!"); vbShowCmu = true;
                    }
                    // The personal-files note is added only in the language and file states, since
                    // the add-content branch never sets vbShowCmu. The right-click sentence also
                    // needs Frame_CmuVFile or Frame_CmuVDiry.
                    if (vbShowCmu)
                    { vsREturn = vsREturn + "\r\n\r\n" + e.Res(4598, "Hinweis: V+dateien, die mit einem leeren Quadrat gekennzeichnet sind, sind 'persönliche' Dateien, die außer Ihnen keinem anderen Anwender zugänglich sind.") + "\r\n\r\n";
                        if(g.Frame_CmuVFile||g.Frame_CmuVDiry)
                        { vsREturn = vsREturn + e.Res(4599, "Anmerkung: Wenn Sie mit der rechten Maustaste auf eine Sprache oder eine V+datei klicken, können Sie diese umbenennen, löschen, verschieben usw."); }
                    } break;
                // VFileSelect has no text.
                case nTopic.VFileSelect: vsREturn = "";break;
                
                // Chapter selection in the newer layout: three paragraphs without feature checks.
                case nTopic.FilterV7:
                    vsREturn = e.Res(10275, "Kapitelauswahl#Bitte wählen Sie am linken Rand eine der vorhandenen V+dateien aus oder klicken Sie auf einen Eintrag unter 'Wortschatz hinzufügen', um eine neue V+datei zu erstellen oder aus dem Internet zu laden.");
                    vsREturn += "\r\n\r\n" + e.Res(10276, "Anschließend können Sie rechts ein oder mehrere Kapitel auswählen (+-Symbol = Unterkapitel anzeigen). Klicken Sie anschließend auf 'Weiter', um die ausgewählten V+einträge zu trainieren oder zu bearbeiten.");
                    vsREturn += "\r\n\r\n" + e.Res(10277, "Mit den kleinen Symbolen am unteren Rand können Sie die V+einträge drucken und bearbeiten oder die Ansicht zwischen vereinfachter Kapitelauswahl, komplexer Kapitelauswahl und Datenbankauswahl umschalten.");
                    break;
                // Only an open file with zero entries (ActVF set, VocCount 0) gets the add-content
                // text. With no open file (ActVF null), the chapter-selection text below is used.
                case nTopic.Filter:
                    if ((vSession.ActVF != null) && (vSession.ActVF.VocCount == 0))
                    {
                        vsREturn = e.Res(8191, "Lerninhalte hinzufügen#Sie haben eine leere V+datei erstellt und geöffnet.") + " ";
                        vsREturn = vsREturn + e.Res(8192, "Im Abschnitt 'Lerninhalte hinzufügen' sehen Sie verschiedene Möglichkeiten, um Ihre V+datei mit Inhalt zu füllen:");
                        // Each way of filling the file is described only when its feature is
                        // shown. With Dict, ImportTextFile and Edit all off, only the two intro
                        // sentences remain.
                        if (g.Dict)
                        {
                            vsREturn = vsREturn + "\r\n\r\n" + e.Res(8193, "Klicken Sie auf 'Nachschlagen', um bestehende V+einträge (aus e-Wörterbüchern, Download-V+dateien etc.) in Ihre eigene V+datei zu übernehmen.") + " ";
                            vsREturn += e.Res(8194, "So können Sie mit wenigen Klicks individuelle Lerneinheiten zusammenstellen.");
                        }
                        if (g.ImportTextFile)
                        {
                            vsREturn = vsREturn + "\r\n\r\n" + e.Res(8195, "Mit der Funktion 'Textdatei einlesen' können Sie V+einträge importieren, die Sie z.B. in ein Word- oder Excel-Dokument eingegeben haben oder die Sie aus anderen Programmen in eine Textdatei exportiert haben.");
                        }
                        if (g.Edit)
                        {
                            vsREturn = vsREturn + "\r\n\r\n" + e.Res(8196, "Klicken Sie auf 'Eintippen', um eigene V+einträge neu einzugeben oder zu bearbeiten.");
                        }
                    }
                    else
                    {
                        // AnyPrintVF only chooses between two wordings of the same sentence, one
                        // mentioning printing and one not.
                        if (g.AnyPrintVF)
                        {
                            vsREturn = e.Res(4600, "Kapitelauswahl#Bitte klicken Sie auf ein oder mehrere Kapitel, um die darin enthaltenen V+einträge fürs V+training, zum Drucken etc. auszuwählen.") + " ";
                        }
                        else //nicht "fürs Drucken"
                        {
                            vsREturn = e.Res(9662, "Kapitelauswahl#Bitte klicken Sie auf ein oder mehrere Kapitel, um die darin enthaltenen V+einträge fürs V+training auszuwählen.") + " ";
                        }
                        vsREturn = vsREturn + e.Res(4601, "Mit Hilfe der Buchsymbole können Sie Unterkapitel anzeigen lassen, die Textblatt-Symbolen blenden die V+einträge eines (Unter-)Kapitels ein und aus.") + "\r\n\r\n";
                        // With exactly one training type, the sentence names it through
                        // g.TrainTypeName. With a count of 2 or more, a generic sentence about
                        // choosing a type is used instead.
                        if (g.TrainTypeCount == 1)
                        {
                            vsREturn = vsREturn + gV.Tx(e.Res(9663, "Zum Trainieren sollten Sie etwa 20-50 V+einträge auswählen und anschließend am rechten Rand des Fensters auf '~1' klicken."), new string[] { g.TrainTypeName(vSession.mUI) }) + " ";
                        }
                        else
                        {
                            vsREturn = vsREturn + e.Res(4602, "Zum Trainieren sollten Sie etwa 20-50 V+einträge auswählen und anschließend auf einen der Trainingstypen am rechten Rand des Fensters klicken.") + " ";
                        }
                        // Each remaining sentence about limiting, levels and the filter depends on
                        // its own flag, so any mix of them may appear.
                        if (g.Filter_LimitChapter)
                        {
                            vsREturn = vsREturn + e.Res(4603, "Wenn ein Kapitel zu viele V+einträge enthält, können Sie unten die V+auswahl begrenzen (z.B. 'Aktuelle Auswahl: 80 Einträge' - 'Davon verwenden: die ersten 25 Einträge').") + "\r\n\r\n";
                        }
                        if (g.Filter_Chapter)
                        {
                            vsREturn = vsREturn + e.Res(4604, "Hinweis: Ändern Sie die Einstellungen in der Zeile 'Ebenen', um die Kapitel und Unterkapitel anders zu strukturieren.") + " ";
                        }
                        if (g.Filter_Filter)
                            vsREturn = vsREturn + e.Res(4605, "Wenn Sie bereits einige V+einträge trainiert haben, können Sie den 'Filter' aktivieren, um die Auswahl auf selten oder häufig, gut oder schlecht gelernte V+einträge zu beschränken.");
                    } break;
                // Filter options text: two paragraphs; the trailing break is kept in the result.
                case nTopic.FilterSettings:
                    vsREturn = e.Res(4606, "Optionen für die Kapitelauswahl#In diesem Menü können Sie einstellen, welche Statistikspalten bei der Kapitelauswahl sichtbar sein sollen und in welcher Form die Informationen angezeigt werden sollen (z.B. als Zahlenwert mit farbigem Hintergrund).") + "\r\n\r\n"
                    + e.Res(4607, "Verwenden Sie die Einstellung 'Filter für Lektionszahl, Wertung und Alter', um zwischen groben und genauen Filterfunktionen zu wählen.") + "\r\n\r\n"; break;

                // Activity type choice as a bulleted list: each item starts with \r\n\r\n and "*
                // ".
                case nTopic.ActivityType:
                    vsREturn = e.Res(10278, "Aktivität wählen#Bitte wählen Sie eine Aktivität für die ausgewählten V+n{{entries}}:");
                    vsREturn += "\r\n\r\n* " + e.Res(10279, "'Training' startet eine einzelne Lektion;");
                    vsREturn += "\r\n\r\n* " + e.Res(10280, "Das 'Training mit Plan' verteilt Ihren Lernstoff über mehrere Wochen und Monate und sorgt automatisch für Wiederholungen;");
                    vsREturn += "\r\n\r\n* " + e.Res(10281, "Mit 'V+n{{vocabulary}} bearbeiten' können Sie die ausgewählte V+datei bearbeiten oder neue V+n{{entries}} eingeben.");
                    vsREturn += "\r\n\r\n" + e.Res(10282, "Bewegen Sie die Maus über eine Schaltfläche, um nähere Hinweise zu erhalten.");
                    break;
                // The two sentences naming training types appear only when Super, View and Train
                // are all shown. The names come from e.NameOfTrainType, so they match the labels
                // the UI uses, with oral and written variants for Train.
                case nTopic.TrainType:
                    vsREturn = e.Res(10283, "Trainingsform wählen#Bitte wählen Sie eine Trainingsform, mit der Sie die ausgewählten V+n{{entries}} trainieren möchten!");
                    if (vSession.mShow.TrainType(gM.nTT.Super) && vSession.mShow.TrainType(gM.nTT.View) && vSession.mShow.TrainType(gM.nTT.Train))
                    {
                        vsREturn += "\r\n\r\n" + gV.Tx(e.Res(10284, "Die Trainingsformen '~1' und '~2' eignen sich zum ersten Kennenlernen neuer V+n{{vocabulary}}."), new string[] { e.NameOfTrainType(gM.nTT.View), e.NameOfTrainType(gM.nTT.Super) }); 
                        vsREturn += " " + gV.Tx(e.Res(10285, "Mit den Trainingsformen '~1' und '~2' können Sie V+n{{vocabulary}} gründlich trainieren und festigen."), new string[] { e.NameOfTrainType(gM.nTT.Train, gM.nTTVariant.Train_Oral, gM.nLearnMode.None, false), e.NameOfTrainType(gM.nTT.Train, gM.nTTVariant.Train_Written, gM.nLearnMode.None, false) });
                    }
                    // The exam sentence is appended only when Unit_Exam is shown.
                    if (vSession.mShow.Unit_Exam)  vsREturn = vsREturn + "\r\n\r\n" + e.Res(10286, "Wenn Sie eine Trainingsform im Abschnitt 'V+test starten' wählen, müssen Sie zunächst alle Abfragen beantworten, bevor Ihre Eingaben am Ende ausgewertet und korrigiert werden.");
                    break;

                // TrainTypeCount chooses the wording. A count of 1 gives the single-type first
                // paragraph plus two sentences. A count of 2 or more gives the multi-type
                // paragraph plus all four sentences, including the ones about getting to know
                // types and the window's varying look.
                case nTopic.Unit:
                    if (g.TrainTypeCount == 1)
                        vsREturn = e.Res(9664, "Einstellungen zum Trainingstyp#In diesem Fenster können Sie genaue Einstellungen zum V+training vornehmen (z.B. ob Sie einzelne V+n{{keywords}} oder ganze Sätze trainieren möchten und in welcher Sprachrichtung).") + "\r\n\r\n";
                    else vsREturn = e.Res(4608, "Einstellungen zum Trainingstyp#In diesem Fenster können Sie genaue Einstellungen zu dem Trainingstyp vornehmen, den Sie gewählt haben (z.B. ob Sie einzelne V+n{{keywords}} oder ganze Sätze trainieren möchten und in welcher Sprachrichtung).") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4609, "Wenn eine Einstellung nicht sofort verständlich ist, müssen Sie sie nicht beachten oder verändern, da stets sinnvolle Voreinstellungen gesetzt sind.") + " ";
                    if (g.TrainTypeCount > 1)
                        vsREturn = vsREturn + e.Res(4610, "Sobald Sie die verschiedenen Trainingstypen etwas kennen gelernt{{-}} haben, sind die meisten Einstellungen von alleine oder durch Ausprobieren verständlich.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4611, "Hinweis: Der+V+trainer blendet in diesem Fenster immer nur die Einstellungsmöglichkeiten ein, die gerade verwendet werden können.") + " ";
                    if (g.TrainTypeCount > 1)
                        vsREturn = vsREturn + e.Res(4612, "Daher kann dieses Fenster je nach Trainingstyp und je nach Art der ausgewählten V+einträge recht unterschiedlich aussehen."); break;

                // Superlearning text: the sentence about the statistics symbol is added only when
                // SymbolStat is shown.
                case nTopic.Superlearning:
                    vsREturn = e.Res(4613, "Superlearning#Die für diese Lektion ausgewählten V+einträge werden Ihnen nun automatisch vorgespielt.") + " ";
                    vsREturn = vsREturn + e.Res(4614, "Sie müssen bis zum Ende der Lektion keine weiteren Eingaben machen - versuchen Sie, sich nur auf die V+n{{vocabulary}} zu konzentrieren.") + " ";
                    vsREturn += e.Res(4615, "Damit Sie sich den Lernstoff besser einprägen können, werden die V+einträge mehrfach wiederholt.") + "\r\n\r\n";
                    if (g.SymbolStat)
                    {
                        vsREturn = vsREturn + e.Res(4616, "Mit dem Statistik-Symbol in der Symbolleiste können Sie die Anzeige zum Lernfortschritt ein- und ausschalten.") + "\r\n\r\n";
                    }
                    vsREturn += e.Res(4617, "Mit den Schaltflächen 'Zurück' und 'Trainiert' können Sie bei Bedarf in den Ablauf der Lektion eingreifen; solange Sie das nicht tun, ist automatisch 'Vor' eingestellt.") + "\r\n\r\n"; break;

                // Type and TypeSettings have no text.
                case nTopic.Type: vsREturn = "";break;
                case nTopic.TypeSettings: vsREturn = "";break;
                // Wording depends on UnitOpt.IsUsingHapi. When UnitOpt is null, the short-circuit
                // picks the version without the microphone, the same as when the flag is false.
                case nTopic.Training:
                    vsREturn = e.Res(4618, "Trainieren#Der+V+trainer fragt Sie nun - in automatisch bestimmter Abfolge{{-}} - jeweils einen V+eintrag ab.") + " ";
                    if ((vSession.UnitOpt != null) && vSession.UnitOpt.IsUsingHapi)
                    {
                        vsREturn = vsREturn + e.Res(4619, "Antworten Sie, indem Sie die Lösung eintippen (das Tastatur-Symbol in der Symbolleiste schaltet die Eingabezeile an und aus), ins Mikrofon einsprechen (klicken Sie zum Beginn der Aufnahme auf das Mikrofon-Symbol) oder indem Sie sich die Lösung einfach im Kopf vorstellen, sie mit der Schaltfläche 'Lösung' anzeigen lassen und dem Programm mitteilen, ob Ihre Antwort 'Richtig' oder 'Falsch' war (diese Schaltflächen können Sie auch mit den Pfeiltasten bedienen).") + "\r\n\r\n";
                    }
                    else
                    {
                        vsREturn = vsREturn + e.Res(9665, "Antworten Sie, indem Sie die Lösung eintippen (das Tastatur-Symbol in der Symbolleiste schaltet die Eingabezeile an und aus) oder indem Sie sich die Lösung einfach im Kopf vorstellen, sie mit der Schaltfläche 'Lösung' anzeigen lassen und dem Programm mitteilen, ob Ihre Antwort 'Richtig' oder 'Falsch' war (diese Schaltflächen können Sie auch mit den Pfeiltasten bedienen).") + "\r\n\r\n";
                    }
                    vsREturn += e.Res(4620, "Hinweis: Mit den Glühbirnen- und Bleistift-Symbolen können Sie zusätzliche Informationen und Beispielsätze zur V+{{keyword}} anzeigen lassen, sofern es welche gibt."); break;

                // Dictation text is a single expression of three paragraphs, with no feature
                // checks.
                case nTopic.Dictation:
                    vsREturn = e.Res(4621, "Diktat#Der+V+trainer diktiert Ihnen die für diese Lektion ausgewählten V+einträge (mit dem Lautsprecher-Symbol können Sie die Sprachausgabe wiederholen lassen).") + "\r\n\r\n"
                    + e.Res(4622, "Schreiben Sie den diktierten Text in die Eingabezeile und drücken Sie anschließend die Eingabetaste. Der+V+trainer wertet Ihre Eingabe nun aus, Fehler{{mistakes}} werden rot markiert.") + "\r\n\r\n"
                    + e.Res(4623, "Hinweis: Wenn Sie zu einem V+eintrag mehrere Textzeilen eingeben müssen, springen Sie mit der Tabulator-Taste zur nächsten Zeile."); break;

                // View training text: four sentences in three paragraphs.
                case nTopic.View:
                    vsREturn = e.Res(4624, "V+n{{vocabulary}} ansehen#Mit diesem Trainingstyp können Sie sich den ausgewählten Lernstoff in Ruhe ansehen.") + " ";
                    vsREturn = vsREturn + e.Res(4625, "Die fremdsprachige und die deutsche Hälfte eines V+eintrags stehen links und rechts nebeneinander.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4626, "Mit den Balken-Schaltflächen können Sie beide Hälften auf- und zudecken.") + " ";
                    vsREturn = vsREturn + e.Res(4627, "Wenn eine Hälfte zugedeckt ist, bewegen Sie den Mauszeiger darüber, um einzelne Felder sichtbar zu machen (sie können mit der linken Maustaste 'fixiert' werden).") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4628, "Wenn Sie auf Lautsprecher-Symbole und vertonte Textteile klicken, wird der gewählte Text vorgesprochen."); break;

                // Connect text: the audio-only tip is added only when SymbolText is shown; the
                // keyboard note always ends the text.
                case nTopic.Connect:
                    vsREturn = e.Res(4629, "V+einträge zuordnen#Verbinden Sie zusammengehörige Hälften von V+einträgen, indem Sie den Mauszeiger in der Bildschirmmitte bewegen, neben einer Hälfte die linke Maustaste drücken und bei gedrückter Maustaste eine Linie zur passenden Hälfte auf der anderen Seite ziehen!") + "\r\n\r\n"
                    + e.Res(4630, "Wenn Sie alle Hälften richtig zugeordnet haben, klicken Sie auf 'Korrektur', um Ihre Eingabe korrigieren zu lassen, und auf 'Lösung', um die richtigen Zuordnungen anzusehen!") + " "
                    + e.Res(4631, "Klicken Sie anschließend auf OK, um die nächste Aufgabe zu erhalten.") + "\r\n\r\n";
                    if (g.SymbolText)
                    vsREturn = vsREturn + e.Res(4632, "Tipp: Interessante Übungsvarianten ergeben sich, wenn Sie mit Hilfe der 'T'-Schaltflächen in der Symbolleiste alle vertonten Textteile ausblenden, um die Übung ohne Text, also mit reinem Hörverstehen durchzuführen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4633, "Hinweis: Sie können die Hälften auch mit der Tastatur verbinden, indem Sie die angegebenen Ziffern bzw. Buchstaben drücken."); break;

                // Multiple choice: the audio-only tip, gated by SymbolText, is the last sentence
                // when present.
                case nTopic.MultipleChoice:
                    vsREturn = e.Res(4634, "Multiple Choice#Geben Sie an, welches Feld zum oberen Feld gehört, indem Sie mit der linken Maustaste darauf klicken oder die richtige Ziffer auf der Tastatur drücken.") + " ";
                    vsREturn = vsREturn + e.Res(4635, "Wenn Ihre Eingabe richtig war, erscheint ein grüner Rahmen; war sie falsch, so erscheint ein roter Rahmen, und die richtige Lösung wird mit einem grünen Rahmen markiert.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4636, "Klicken Sie erneut auf das Feld (oder auf OK), um die nächste Aufgabe anzeigen zu lassen.") + "\r\n\r\n";
                    if (g.SymbolText) vsREturn = vsREturn + e.Res(4637, "Tipp: Interessante Übungsvarianten ergeben sich, wenn Sie mit Hilfe der 'T'-Schaltflächen in der Symbolleiste alle vertonten Textteile ausblenden, um die Übung ohne Text, also mit reinem Hörverstehen durchzuführen."); break;

                // Speak text: the closing sentence about phoneme scoring needs UnitOpt set and
                // IsUsingHapi true.
                case nTopic.Speak:
                    vsREturn = e.Res(8934, "Hören & Sprechen#In diesem Trainingstyp können Sie sich ganz auf die Aussprache der V+n{{keywords}} und Sätze konzentrieren.") + " ";
                    vsREturn = vsREturn + e.Res(8935, "Dazu spricht Ihnen der+V+trainer zunächst den aktuellen V+eintrag vor. Klicken Sie anschließend auf das Mikrofonsymbol, um denselben Text ins Mikrofon nachzusprechen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(8936, "Anschließend können Sie beide Aufnahmen - die des Muttersprachlers und Ihre eigene - vergleichen, indem Sie sie mit dem Lautsprecher- bzw. Kopfhörer-Symbol erneut abspielen lassen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(8937, "In der grafischen Darstellung der beiden Aufnahmen sehen Sie außerdem eine Kurve, die den Verlauf der Stimmhöhe angibt.") + " ";
                    vsREturn += e.Res(8938, "Versuchen Sie - insbesondere beim Trainieren von Sätzen - die Stimme an denselben Stellen zu heben und zu senken wie der Muttersprachler, um die 'Satzmelodie' der Fremdsprache einzuüben.");
                    if ((vSession.UnitOpt != null) && vSession.UnitOpt.IsUsingHapi)
                        vsREturn = vsREturn + "\r\n\r\n" + e.Res(8939, "Die Spracherkennung zerlegt Ihre Aufnahme in einzelne Laute (Phoneme) und bewertet sie.");
                    break;

                // The heading comes from its own resource and the '#' is added in code, unlike the
                // other cases, where it is part of the default text.
                case nTopic.SearchPuzzleCreate:
                    vsREturn = e.Res(7246, "Suchrätsel erstellen") + "#";
                    vsREturn = vsREturn + e.Res(4640, "Das Programm versucht nun, ein möglichst kompaktes Rätsel zu berechnen (und sucht dafür so lange nach immer besseren Kombinationen, bis Sie die Berechnung abbrechen).") + " ";
                    vsREturn = vsREturn + e.Res(4641, "Warten Sie daher mindestens zwei oder drei Berechnungsversuche ab und klicken Sie dann auf 'Rätsel anzeigen'."); break;

                // Search puzzle rules: five sentences in three paragraphs, no feature checks.
                case nTopic.SearchPuzzle:
                    vsREturn = e.Res(4642, "Suchrätsel lösen#In der Liste unter 'Gesucht' finden Sie alle Wörter, deren Übersetzungen in dem Buchstabenfeld versteckt sind.") + " ";
                    vsREturn = vsREturn + e.Res(4643, "Wenn Sie eine Übersetzung im Buchstabenfeld gefunden haben, markieren Sie sie (linke Maustaste gedrückt halten oder Shift + Cursortasten; unbedingt beim ersten Buchstaben des Wortes starten, nicht beim letzten!) und klicken Sie anschließend auf das passende Wort in der 'Gesucht'-Liste.") + " ";
                    vsREturn = vsREturn + e.Res(4644, "Der Computer trägt es nun unter 'Gefunden' ein.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4645, "Sollten Sie sich bei einem Wort geirrt haben, so wählen Sie es nochmals unter 'Gefunden' an und klicken Sie auf 'Zurück'.") + "\r\n\r\n";
                    vsREturn += e.Res(4646, "Wenn Sie ein Wort gar nicht finden, können Sie es in der 'Gesucht'-Liste anwählen und auf 'Vorsagen' klicken!"); break;

                // Built like SearchPuzzleCreate: separate heading resource, '#' added in code,
                // then two sentences.
                case nTopic.CrosswordCreate:
                    vsREturn = e.Res(7247, "Kreuzworträtsel erstellen") + "#";
                    vsREturn = vsREturn + e.Res(4649, "Das Programm versucht nun, ein möglichst kompaktes Rätsel zu berechnen (und sucht dafür so lange nach immer besseren Kombinationen, bis Sie die Berechnung abbrechen).") + " ";
                    vsREturn = vsREturn + e.Res(4650, "Warten Sie daher mindestens zwei oder drei Berechnungsversuche ab und klicken Sie dann auf 'Rätsel anzeigen'."); break;

                // The tip sentence needs SymbolTipp or SymbolTipps. The mistakes sentence needs
                // Crossword_ShowMistakes. The note on spaces and slashes always ends the text.
                case nTopic.Crossword:
                    vsREturn = e.Res(4651, "Kreuzworträtsel lösen#Wenn Sie mit den Pfeiltasten ein Feld im Kreuzworträtsel ansteuern oder mit der Maus darauf klicken, erscheinen am Bildrand die Fragen zu diesem Feld.") + " ";
                    vsREturn = vsREturn + e.Res(4652, "Geben Sie mit der Tastatur die Lösungsworte in das Kreuzworträtsel ein (Leertaste = Zeichen wieder löschen).") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4653, "Das umrandete Fragefeld gibt die aktuelle Schreibrichtung (waagerecht, senkrecht etc.) an.") + " ";
                    vsREturn = vsREturn + e.Res(4654, "Sie können die Schreibrichtung wechseln, indem Sie auf ein anderes Fragefeld klicken oder auf die Funktionstasten F2 und F3 drücken.") + " ";
                    vsREturn = vsREturn + e.Res(4655, "Durch wiederholtes Drücken auf die Funktionstasten können Sie alle Fragen zu einer Schreibrichtung durchblättern.") + "\r\n\r\n";
                    if (g.SymbolTipp || g.SymbolTipps)
                    { vsREturn = vsREturn + e.Res(9666, "Mit dem ?-Symbol unten in der Symbolleiste können Sie sich einen Buchstaben (bzw. mit dem ??-Symbol ein ganzes Wort) vorsagen lassen.") + "\r\n\r\n"; }
                    if (g.Crossword_ShowMistakes)
                    { vsREturn = vsREturn + e.Res(9667, "Aktivieren Sie das Menü 'Fehler / Anzeigen', um alle falschen Eintragungen rot markieren zu lassen.") + "\r\n\r\n"; }
                    vsREturn += e.Res(4657, "Hinweis: Leerzeichen und Klammern werden als eigene Felder eingegeben, z.B. 'denken (an)'; zusätzliche Lösungen werden durch Schrägstriche abgetrennt, z.B. 'setzen/stellen/legen'."); break;

                // Memo rules; the tip sentence is added only when SymbolTipp or SymbolTipps is
                // shown.
                case nTopic.Memo:
                    vsREturn = e.Res(4658, "Memo - Spielregeln#Das Spiel kann mit ein bis vier Spielern gespielt werden. Wer am Zug ist, darf zwei Memo-Karten aufdecken (linke Maustaste).") + " ";
                    vsREturn = vsREturn + e.Res(4659, "Wenn die Karten zusammenpassen, werden sie entfernt, der Spieler erhält Punkte{{points}} und darf noch einmal ziehen.") + " ";
                    vsREturn = vsREturn + e.Res(4660, "Passen die Karten nicht, so ist der nächste Spieler an der Reihe (rechte Maustaste). Spieler 2-4 können auch mitten im Spiel anfangen oder aufhören ('Exit') zu spielen.") + "\r\n\r\n";
                    if (g.SymbolTipp || g.SymbolTipps)
                    { vsREturn += e.Res(4661, "Klicken Sie auf das ?-Symbol unten in der Symbolleiste, um sich die passende Karte vorsagen zu lassen."); }
                    break;

                // The image-order sentence is added only when MemoImages_Order is shown.
                case nTopic.MemoImages:
                    vsREturn = e.Res(4662, "Memo - Bilder auswählen#Anstelle der Schraffur können Sie auf der Rückseite der Memo-Karten auch Bilder anzeigen lassen.") + " ";
                    vsREturn += e.Res(4663, "Markieren Sie dazu ein Bild in der Liste und klicken Sie auf 'Bild hinzufügen'!");
                    if (g.MemoImages_Order)
                        vsREturn += e.Res(4664, "Außerdem können Sie bestimmen, ob die Bilder zufällig angeordnet werden sollen oder blockweise, um das Wiederfinden von Karten zu erleichtern.");
                    vsREturn += e.Res(4665, "Klicken Sie anschließend auf OK."); break;

                // MedNotFound has no text.
                case nTopic.MedNotFound: vsREturn = "";break;
                
                // Media display window text: two paragraphs.
                case nTopic.MedShow:
                    vsREturn = e.Res(4666, "Media-Anzeige#Dieses Fenster zeigt Ihnen während des V+trainings zusätzliche Texte, Bilder und Videos zu den V+n{{vocabulary}} an, außerdem Informationen zu V+dateien usw.") + "\r\n\r\n";
                    vsREturn += e.Res(4667, "Sie können die Größe des Fensters ändern, indem Sie die Maus über den Rand (oder eine Ecke) des Fensters bewegen und ihn mit der linken Maustaste 'ziehen'."); break;

                // Avi_OLD has no text.
                case nTopic.Avi_OLD: vsREturn = "";break;

                // The sentence pointing to the options menu is added only when g.Options is shown.
                case nTopic.Break:
                    vsREturn = e.Res(4668, "Entspannungspause#Entspannungspausen sollen Ihnen die Gelegenheit geben, sich kurz zu erholen und den bisherigen Lernstoff etwas 'absinken' zu lassen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4669, "Wenn Sie eine Entspannungspause vorzeitig beenden möchten, klicken Sie auf 'Abbrechen'.") + "\r\n\r\n";
                    if (g.Options)
                        vsREturn += e.Res(4670, "Hinweis: Im Menü 'Einstellungen / Optionen', Registerkarte 'Funktionen' können Sie die Häufigkeit und Dauer von Entspannungspausen verändern."); break;

                // Evaluation: the single-entry tab and slider sentences each depend on their own
                // flag.
                case nTopic.Evaluate:
                    vsREturn = e.Res(4671, "Auswertung des V+trainings#Am Ende jeder Trainingslektion zeigt der+V+trainer eine statistische Auswertung der Lektion an.") + " ";
                    vsREturn = vsREturn + e.Res(4672, "Je nach Trainingstyp wird der Fehlerquotient angezeigt (d.h. wie viele V+einträge Sie wie gut gewusst haben) und die Beantwortungszeit (d.h. für wie viele V+einträge Sie wie lange überlegen mussten, um die richtige Antwort zu geben).") + "\r\n\r\n";
                    if (g.Eval_Detailed)
                        vsREturn = vsREturn + e.Res(4673, "In der Registerkarte 'Einzelauswertung' können Sie sehen, wie gut die einzelnen V+einträge bewertet wurden.") + " ";
                    if (g.Eval_Settings)
                        vsREturn += e.Res(4674, "Verwenden Sie die Schieberegler unten im Fenster u.a. um zu bestimmen, mit welchem Gewicht diese Lektion in die Gesamtbewertung der trainierten V+einträge eingeht."); break;

                // Continue-unit text: two paragraphs, no checks.
                case nTopic.ContUnit:
                    vsREturn = e.Res(4675, "Unterbrochene Lektion fortsetzen#Bitte wählen Sie aus der Liste die Lektion aus, die Sie fortsetzen möchten, und klicken Sie anschließend auf 'Lektion fortsetzen'.") + "\r\n\r\n";
                    vsREturn += e.Res(4676, "Rechts sehen Sie nähere Informationen zur jeweils ausgewählten Lektion; um eine Lektion zu löschen, wählen Sie sie in der Liste aus und klicken Sie auf 'Lektion löschen'."); break;

                // Exam result text: three sentences; the last two are appended directly one after
                // another.
                case nTopic.ExamResult:
                    vsREturn = e.Res(4677, "Prüfungsergebnis#Dieses Fenster zeigt Ihnen das Gesamtergebnis Ihrer Prüfung an. Bewegen Sie die Maus über die Gesamtnote, um einen Notenschlüssel angezeigt zu bekommen.") + "\r\n\r\n";
                    vsREturn += e.Res(4678, "Klicken Sie auf OK; anschließend können Sie noch einmal den ganzen geprüften Stoff durchgehen und Ihre vom+V+trainer korrigierten Eingaben mit den Lösungen vergleichen.");
                    vsREturn += e.Res(4679, "Klicken Sie danach in der Symbolleiste auf 'Abbrechen'."); break;

                // Planned-training model choice: an intro paragraph, then three bulleted
                // alternatives joined with \r\n\r\n and "* ".
                case nTopic.TutStartSimpleV7:
                    vsREturn = e.Res(10287, "Modell fürs Training mit Plan wählen#In einem Training mit Plan übernimmt der+V+trainer die V+auswahl automatisch für Sie, indem er den Lernstoff auf einen Zeitraum von mehreren Wochen oder Monaten verteilt und auch für Wiederholungen sorgt.");
                    vsREturn += "\r\n\r\n" + e.Res(10288, "Wählen Sie hier ein Modell für Ihr Training mit Plan, indem Sie");
                    vsREturn += "\r\n\r\n* " + e.Res(10289, "{{… indem Sie}} ein Zieldatum bestimmen, bis zu dem Sie alle V+n{{entries}} gelernt haben möchten (z.B. ein Prüfungstermin).");
                    vsREturn += " " + e.Res(10290, "Der+V+trainer berechnet dann automatisch, welches durchschnittliche Tagespensum sich aus Ihrem Zieldatum ergibt.");
                    vsREturn += "\r\n\r\n* " + e.Res(10291, "oder {{indem Sie}} ein festes Tagespensum vorgeben, das auch beibehalten wird, wenn Sie zwischendurch mehr oder weniger gelernt haben");
                    vsREturn += "\r\n\r\n* " + e.Res(10292, "oder {{indem Sie}} feste Abfrageintervalle wählen, die strikt eingehalten werden, auch wenn dadurch das tägliche Pensum schwankt.");
                    vsREturn += "\r\n\r\n" + e.Res(10293, "Klicken Sie auf 'Detail-Einstellungen', um das gewählte Modell genauer zu konfigurieren.");
                    break;
                // Full tutorial start text: five paragraphs without feature checks.
                case nTopic.TutStart:
                    vsREturn = e.Res(4680, "Tutorium beginnen#In einem Tutorium übernimmt der+V+trainer die V+auswahl automatisch für Sie, indem er den Lernstoff auf einen Zeitraum von mehreren Wochen oder Monaten verteilt und auch für Wiederholungen sorgt.") + " ";
                    vsREturn = vsREturn + e.Res(4681, "Starten Sie daher ein Tutorium mit einer V+auswahl von mehreren hundert oder tausend V+einträgen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4682, "Für ein Tutorium mit automatischer Zeitplanung stellen Sie ein, bis zu welchem Datum Sie den ausgewählten Lernstoff beherrschen möchten (z.B. bis zu einer Prüfung{{-}}).") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4683, "Im Terminkalender können Sie dann eintragen, an welchen Wochentagen Sie wie viel Zeit zum Lernen haben, indem Sie Tage im Terminkalender markieren und dann auf eine der Schaltflächen klicken. (Sie können diesen Zeitplan nachträglich ändern.)") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4684, "Stellen Sie in der Registerkarte 'Einstellungen' ein, wie gründlich Sie die V+n{{vocabulary}} durchnehmen möchten.") + " ";
                    vsREturn = vsREturn + e.Res(4685, "Bei aktivierter Zeitplanung berechnet der+V+trainer dabei automatisch, welches durchschnittliche Tagespensum sich aus Ihren Einstellungen ergibt.") + "\r\n\r\n";
                    vsREturn += e.Res(4686, "In der Registerkarte 'Tutor' können Sie Ihrem Tutor ein Gesicht und einen Charakter geben."); break;

                // Simple tutorial start: three sentences; the trailing paragraph break is kept.
                case nTopic.TutStartSimple:
                    vsREturn = e.Res(9688, "Tutorium beginnen#In einem Tutorium übernimmt der+V+trainer die V+auswahl automatisch für Sie, indem er den Lernstoff auf einen Zeitraum von mehreren Wochen oder Monaten verteilt und auch für Wiederholungen sorgt.") + " ";
                    vsREturn = vsREturn + e.Res(9689, "Wählen Sie zum Starten des Tutoriums daher eine große Anzahl von V+einträgen (bzw. alle V+einträge) aus.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(9690, "Bestimmen Sie anschließend, ob Sie die ausgewählten V+einträge bis zu einem festen Zieldatum (z.B. einem Prüfungstermin), mit einem festen Tagespensum oder mit festen Abfrageintervallen lernen möchten.") + "\r\n\r\n"; break;

                // TutModel has no text.
                case nTopic.TutModel: vsREturn = "";break;
                // Tutor remark text: three sentences joined by spaces.
                case nTopic.TutRemark:
                    vsREturn = e.Res(4687, "Ihr Tutor#Ihr Tutor begleitet und kommentiert Ihren Lernfortschritt während des Tutoriums.") + " ";
                    vsREturn = vsREturn + e.Res(4688, "Wenn Ihnen Ihr Tutor nicht mehr gefällt, können Sie das Tutorium jedoch auch von einem anderen Tutor weiterführen lassen.") + " ";
                    vsREturn += e.Res(4689, "Klicken Sie dazu auf die Schaltfläche 'Tutor und Zeitplan ändern' und geben Sie Ihrem Tutor dann in der Registerkarte 'Tutor' ein anderes Gesicht und einen anderen Charakter!"); break;

                // TutUnit mirrors the Filter logic. A TrainTypeCount of 1 names the single type
                // through g.TrainTypeName; otherwise a generic sentence is used. The
                // chapter-selection note needs FilterNormal.
                case nTopic.TutUnit:
                    vsREturn = e.Res(4690, "Tutoriums-Lektion#Ihr Tutor wählt für Sie den Lernstoff für jeden Tag aus und sorgt automatisch für die Wiederholung insbesondere von schwierigen V+einträgen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4691, "Lernen Sie jeden Tag so lange, bis die Anzeige 'Bisher bearbeitet' grün wird - dann ist Ihr Soll für den Tag erfüllt, und Sie werden pünktlich zum gewünschten Zeitpunkt den gesamten Lernstoff durchgelernt haben!") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4692, "Falls Sie Ihr Tagespensum auf mehrere kleine Lektionen verteilen möchten, können Sie die V+auswahl für die nächste Tutoriums-Lektion abändern.") + " ";
                    if (g.TrainTypeCount == 1)
                        vsREturn = vsREturn + gV.Tx(e.Res(9668, "Starten Sie die Tutoriums-Lektion, indem Sie am rechten Rand auf '~1' klicken!"), new string[] { g.TrainTypeName(vSession.mUI) }) + "\r\n\r\n";
                    else vsREturn = vsREturn + e.Res(4693, "Starten Sie die Tutoriums-Lektion, indem Sie am rechten Rand einen Trainingstyp auswählen!") + "\r\n\r\n";
                    if (g.FilterNormal)
                        vsREturn += e.Res(4694, "Hinweis: Nur wenn Sie zwischendurch einmal selbst die V+auswahl bestimmen möchten, klicken Sie auf 'Kapitelauswahl'."); break;

                // Tutorial unit options text: two paragraphs.
                case nTopic.TutUnitSettings:
                    vsREturn = e.Res(4695, "Optionen für die Tutoriumslektion#Mit diesem Menü können Sie verschiedene Elemente in der Anzeige der nächsten Tutoriumslektion ein- oder ausblenden.") + "\r\n\r\n";
                    vsREturn += e.Res(4696, "Falls Sie eine eigene V+datei erstellen und diese (z.B. kursbegleitend) laufend um neue V+einträge erweitern, sollte die Option 'Neu eingegebene V+einträge in laufende Tutorien aufnehmen' aktiviert sein."); break;

                // Tutorial progress text ends with a trailing space.
                case nTopic.TutProgress:
                    vsREturn = e.Res(4697, "Tutorium - Lernfortschritt#Diese Grafik zeigt Ihnen an, wie weit Sie in Ihrem Tutorium schon gekommen sind:") + " ";
                    vsREturn = vsREturn + e.Res(4698, "Zu Beginn des Tutoriums liegen alle V+kärtchen auf der Vorrats-Fläche; das Tutorium ist beendet, sobald alle die 'Gelernt'-Fläche erreicht haben.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4699, "Jedes Mal, wenn ein V+eintrag in einer Tutoriums-Lektion erfolgreich gelernt wurde, rückt das Kärtchen eine Fläche nach rechts; einige V+einträge werden jedoch (je nach Strenge des Tutors) auch nach links zurückgestuft, wenn sie häufigere Wiederholung benötigen.") + " "; break;

                // TutEnd and OutputFrame have no text.
                case nTopic.TutEnd: vsREturn = "";break;
                case nTopic.OutputFrame: vsREturn = "";break;

                // The card printing text ends with vs, so the note on saving settings follows only
                // when OutputFrame_Settings was on.
                case nTopic.PrintCard:
                    vsREturn = e.Res(4700, "V+kärtchen drucken#Diese Funktion druckt die zuvor ausgewählten V+einträge so auf die Vorder- und Rückseite Ihres Druckerpapiers, dass die Blätter zu Karteikarten zerschnitten werden können.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4701, "Geben Sie unter 'Layout' an, wie viele Kärtchen Sie aus einem Blatt herstellen möchten, und bestimmen Sie die Schriftgröße.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4702, "Klicken Sie in der Symbolleiste auf das 'Vorschau'-Symbol, um eine Druckvorschau auf dem Bildschirm zu sehen; klicken Sie auf das Druckersymbol, um mit dem Drucken zu beginnen.") + "\r\n\r\n";
                    vsREturn += vs; break;

                // PrintCardHeader has no text.
                case nTopic.PrintCardHeader: vsREturn = "";break;

                // One sentence on printing both sides of the sheet.
                case nTopic.PrintCardInfo:
                    vsREturn = e.Res(4703, "V+kärtchen drucken#Da die Blätter auf der Vorder- und Rückseite bedruckt werden müssen, drucken Sie zunächst die Vorderseite und legen Sie das Papier wieder in den Drucker ein, um die Rückseite bedrucken zu lassen."); break;

                // e.LangNameNative fills ~1 in the example of list elements. vs is appended at the
                // end as for the other output cases.
                case nTopic.PrintList:
                    vsREturn = gV.Tx(e.Res(4704, "V+liste drucken#Stellen Sie hier ein, wie eine Zeile Ihrer V+liste aufgebaut sein soll (z.B. eine Liste aus den vier Elementen 'Nummer' - 'Fremdsprache' - '~1' - 'Wortart'; oder ein V+test aus den zwei Elementen 'Fremdsprache' - 'Unterstrich')."), new string[] { e.LangNameNative }) + " ";
                    vsREturn = vsREturn + e.Res(4705, "Klicken Sie auf ein Element in der Zeile, um es genauer zu bearbeiten (z.B. um die Ausrichtung auf 'rechtsbündig' zu stellen).") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4706, "Verwenden Sie das 'Vorschau'-Symbol in der Symbolleiste, um sich die Wirkung der verschiedenen Einstellungen auf dem Bildschirm anzeigen zu lassen.") + " ";
                    vsREturn = vsREturn + e.Res(4707, "Wenn Sie mit den Einstellungen zufrieden sind, klicken Sie auf das Drucker-Symbol, um mit dem Drucken zu beginnen.") + "\r\n\r\n";
                    vsREturn += vs; break;

                // Page-range text for list printing: one sentence.
                case nTopic.PrintListInfo:
                    vsREturn = e.Res(4708, "V+liste drucken#Stellen Sie den Seitenbereich ein, den Sie mit den eben vorgenommenen Einstellungen drucken möchten, und klicken Sie auf 'Drucken'!"); break;

                // Crossword print text, with vs appended after its two paragraphs.
                case nTopic.PrintCross:
                    vsREturn = e.Res(4709, "Kreuzworträtsel drucken#Stellen Sie hier ein, wie Sie das Kreuzworträtsel-Feld und die zugehörigen 'Fragen' drucken möchten und klicken Sie anschließend auf das Drucker-Symbol in der Symbolleiste.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4710, "Mit der Einstellung 'Textfelder' können Sie bestimmen, ob Sie das unausgefüllte Rätsel, den aktuellen Bearbeitungsstand oder die vollständig ausgefüllte Lösung{{-}} drucken möchten.") + "\r\n\r\n";
                    vsREturn += vs; break;

                // PrintCrossInfo has no text.
                case nTopic.PrintCrossInfo: vsREturn = "";break;

                // Search puzzle print text, built like PrintCross, with vs appended.
                case nTopic.PrintSearch:
                    vsREturn = e.Res(4711, "Suchrätsel drucken#Stellen Sie hier ein, wie Sie das Suchrätsel-Feld und die zugehörigen 'Fragen' drucken möchten und klicken Sie anschließend auf das Drucker-Symbol in der Symbolleiste.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4712, "Mit der Einstellung 'Markierungen' können Sie bestimmen, ob Sie das unausgefüllte Rätsel, den aktuellen Bearbeitungsstand oder die vollständig ausgefüllte Lösung{{-}} drucken möchten.") + "\r\n\r\n";
                    vsREturn += vs; break;

                // PrintDoc has no text.
                case nTopic.PrintDoc: vsREturn = "";break;

                case nTopic.OutputStyle:
                    vsREturn = e.Res(4713, "Ausgabeformat einstellen#Mit diesem Fenster können Sie genauer einstellen, wie der fremdsprachige bzw. deutsche Teil der V+einträge gedruckt werden soll (z.B. nur Stichwörter ohne Beispielsätze usw.)."); break;

                // Print preview text: two sentences.
                case nTopic.PrintPreview:
                    vsREturn = e.Res(4714, "Druck-Vorschau#Stellen Sie die Seite ein, zu der Sie eine Vorschau sehen möchten, und bestimmen Sie die Vergrößerung (Zoom).") + " ";
                    vsREturn += e.Res(4715, "Sie können das Vorschau-Fenster auf jede beliebige Größe bringen."); break;

                // The three tab sentences need SmartAudioComplex. The save sentence and vs are
                // always appended.
                case nTopic.SmartAudio:
                    vsREturn = e.Res(4716, "Smart Audio#Mit der Smart-Audio-Funktion können Sie aus den ausgewählten V+einträgen eine 'Hörlektion' erstellen und im WAV- oder MP3-Format speichern.") + " ";
                    vsREturn = vsREturn + e.Res(4717, "Diese so erstellten Dateien lassen sich anschließend auf eine (Audio-)CD brennen oder auf einen MP3-Player, einen iPod oder ein MP3-fähiges Handy überspielen.") + "\r\n\r\n";
                    if (g.SmartAudioComplex)
                    {
                        vsREturn = vsREturn + gV.Tx(e.Res(4718, "In der Registerkarte 'Inhalt' stellen Sie zunächst ein, in welcher Abfolge die ausgewählten V+n{{keywords}} bzw. Sätze vorgesprochen werden sollen (z.B. 'Fremdsprache' -> '~1')."), new string[] { e.LangNameNative }) + " ";
                        vsREturn = vsREturn + e.Res(4719, "Klicken Sie auf 'Einstellungen', um die gewählte(n) Abfolge(n) genau einzustellen (z.B. die Länge der Pausen zum Nachsprechen, die Lautstärke zum Mitsprechen etc.).") + "\r\n\r\n";
                        vsREturn = vsREturn + e.Res(4720, "In der Registerkarte 'Wiederholungen' können Sie festlegen, wie häufig (d.h. nach welchem Lernsystem) die V+einträge innerhalb der Hörlektion wiederholt werden sollen.") + "\r\n\r\n";
                    }
                    vsREturn = vsREturn + e.Res(4721, "Wenn Sie alle Einstellungen vorgenommen haben, klicken Sie auf das Disketten-Symbol in der Symbolleiste!") + "\r\n\r\n";
                    vsREturn += vs; break;

                // Speech sequence text: three paragraphs and a closing sentence on volume.
                case nTopic.SmartAudioSeq:
                    vsREturn = e.Res(4722, "Smart Audio - Sprech-Abfolge#Dieses Menü ermöglicht Ihnen, die gewählte Sprech-Abfolge genau Ihren Vorstellungen anzupassen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4723, "Vor und nach dem Sprechen einer V+{{keyword}} können Sie Sprechpausen aktivieren, deren Länge entweder einheitlich festgelegt ist (z.B. immer 1 Sekunde), oder von der Länge der gesprochenen V+{{keyword}} abhängt, z.B. eine Pause zum Nachsprechen, die genauso lang ist wie die eben vorgesprochene V+{{keyword}} (1x Sprechdauer) oder auch doppelt so lang (2x Sprechdauer) etc.") + " ";
                    vsREturn = vsREturn + e.Res(4724, "Bitte aktivieren Sie die gewünschten Pausentypen und stellen Sie deren Dauer mit den Tasten + und - ein.") + "\r\n\r\n";
                    vsREturn += e.Res(4725, "Sie können auch die Lautstärke eines Elements reduzieren, um es beim Anhören gleichzeitig mitsprechen zu können."); break;

                case nTopic.SmartAudioInfo: vsREturn = "";break;

                // Built like SmartAudio: the tab sentences need SmartMobileComplex, then the save
                // sentence and vs.
                case nTopic.SmartMobile:
                    vsREturn = e.Res(8940, "Smart Mobile#Mit der Smart-Mobile-Funktion können Sie aus den ausgewählten V+einträgen eine 'Bildfolge' erstellen und die Bilder z.B. im PNG- oder JPG-Format speichern.") + " ";
                    vsREturn = vsREturn + e.Res(8941, "Die so erstellten Dateien können Sie anschließend z.B. auf Ihr Handy oder ein anderes Mobilgerät übertragen, um die V+einträge unterwegs anzusehen und zu lernen.") + "\r\n\r\n";
                    if (g.SmartMobileComplex)
                    {
                        vsREturn = vsREturn + gV.Tx(e.Res(8942, "In der Registerkarte 'Inhalt' stellen Sie ein, was auf den Bildern angezeigt werden soll (z.B. V+n{{keywords}} oder Sätze) und in welcher Sprachrichtung (z.B. 'Fremdsprache' -> '~1')."), new string[] { e.LangNameNative }) + " ";
                        vsREturn = vsREturn + e.Res(8943, "In der Registerkarte 'Wiederholungen' können Sie festlegen, wie häufig (d.h. nach welchem Lernsystem) die V+einträge innerhalb der Bildfolge wiederholt werden sollen.") + "\r\n\r\n";
                        vsREturn = vsREturn + e.Res(8944, "Die Registerkarte 'Ausgabeformat' ermöglicht genaue Einstellungen zum Grafikformat und zur Bildgröße. Bitte entnehmen Sie der Bedienungsanleitung Ihres Handys bzw. Mobilgeräts, welche Formate und Größen auf dem jeweiligen Gerät dargestellt werden können.") + "\r\n\r\n";
                    }
                    vsREturn = vsREturn + e.Res(8945, "Wenn Sie alle Einstellungen vorgenommen haben, klicken Sie auf das Disketten-Symbol in der Symbolleiste!") + "\r\n\r\n";
                    vsREturn += vs;
                    break;

                // SmartMobileInfo has no text.
                case nTopic.SmartMobileInfo: vsREturn = "";break;

                // Smart mobile preview text ends with a trailing space.
                case nTopic.SmartMobilePreview:
                    vsREturn = e.Res(8946, "Smart Mobile - Vorschau#In diesem Fenster können Sie an einigen Beispielen sehen, wie die Bildfolge mit den aktuellen Einstellungen aussehen wird.") + " ";
                    vsREturn = vsREturn + e.Res(8947, "Verwenden Sie die Schaltflächen unten im Fenster, um zum ersten, vorigen, nächsten oder letzten Bild zu springen.") + " "; break;

                // TextFile_ExportFirstLast chooses whether the first sentence mentions clicking
                // the main-part field. Both wordings fill ~1 with e.LangNameNative.
                case nTopic.TextExport:
                    if (g.TextFile_ExportFirstLast)
                    { vsREturn = gV.Tx(e.Res(4726, "Textdatei speichern#Klicken Sie in der Registerkarte 'Aufbau' auf das Feld 'Hauptteil' und stellen Sie mit Hilfe der Liste 'Element einfügen' eine Reihe von Elementen zusammen - z.B. [Fremdsprache: Stichwörter]<TAB>[~1: Stichwörter]<ENTER>."), new string[] { e.LangNameNative }) + "\r\n\r\n";
                    }
                    else
                    { vsREturn = gV.Tx(e.Res(9669, "Textdatei speichern#Stellen Sie in der Registerkarte 'Aufbau' mit Hilfe der Liste 'Element einfügen' eine Reihe von Elementen zusammen - z.B. [Fremdsprache: Stichwörter]<TAB>[~1: Stichwörter]<ENTER>."), new string[] { e.LangNameNative }) + "\r\n\r\n";
                    }
                    vsREturn = vsREturn + e.Res(4727, "Sie können der Textdatei so genau den Aufbau geben, den Sie benötigen.") + " ";
                    vsREturn = vsREturn + e.Res(4728, "Am unteren Rand können Sie die Sortier-Reihenfolge ändern, in der die ausgewählten V+einträge in die Textdatei geschrieben werden.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4729, "Klicken Sie auf das Disketten-Symbol in der Symbolleiste, um den Namen der Textdatei einzugeben und die Textdatei erstellen zu lassen.") + "\r\n\r\n";
                    // The settings-tab sentence needs TextFile_ExportSettings. vs is appended
                    // last.
                    if (g.TextFile_ExportSettings)
                        vsREturn = vsREturn + e.Res(4730, "In der Registerkarte 'Einstellungen' finden Sie weitere Optionen, die die Einzelheiten des Textexports regeln.") + "\r\n\r\n";
                    vsREturn += vs; break;

                // TextFile_ImportFirstLast chooses the wording of the second sentence. The two
                // sentences about import settings and encoding need TextFile_ImportSettings.
                case nTopic.TextImport:
                    vsREturn = e.Res(4731, "Textdatei importieren#Damit der+V+trainer V+einträge aus einer Textdatei einlesen kann, müssen Sie ihm den Aufbau dieser Textdatei mitteilen.") + " ";
                    if (g.TextFile_ImportFirstLast)
                        vsREturn = vsREturn + e.Res(4732, "Klicken Sie dazu in der Registerkarte 'Aufbau' auf das Feld 'Hauptteil' und geben Sie mit Hilfe der Liste 'Element einfügen' den Aufbau an.") + "\r\n\r\n";
                    else vsREturn = vsREturn + e.Res(9670, "Geben Sie dazu in der Registerkarte 'Aufbau' mit Hilfe der Liste 'Element einfügen' den Aufbau an.") + "\r\n\r\n";
                    vsREturn = vsREturn + gV.Tx(e.Res(4733, "Ein typischer Aufbau ist:  [Fremdsprache: Stichwörter]<TAB>[~1: Stichwörter]<ENTER>"), new string[] { e.LangNameNative }) + "\r\n\r\n";
                    if (g.TextFile_ImportSettings)
                    {
                        vsREturn = vsREturn + e.Res(4734, "Hinweis: In der Registerkarte 'Einstellungen' finden Sie weitere Optionen, die die Einzelheiten des Textimports regeln.") + " ";
                        vsREturn = vsREturn + e.Res(4735, "Dort lässt sich auch die Codierung bestimmen, in der die Textdatei gespeichert ist (z.B. Unicode).") + "\r\n\r\n";
                    }
                    vsREturn += vs; break;

                // Export text: two paragraphs and then vs.
                case nTopic.Export:
                    vsREturn = e.Res(4736, "V+einträge exportieren#Mit dieser Funktion können Sie aus den V+einträgen, die Sie in der aktuell geöffneten V+datei ausgewählt haben, eine neue V+datei erstellen bzw. die V+einträge einer bestehenden Datei hinzufügen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4737, "Geben Sie dazu ein oder mehrere Zieldateien an und klicken Sie auf 'V+einträge exportieren'.") + "\r\n\r\n";
                    vsREturn += vs; break;

                // ExportInfo, CompileMedia and CompileMediaInfo have no text.
                case nTopic.ExportInfo: vsREturn = ""; break;

                case nTopic.CompileMedia: vsREturn = ""; break;
                case nTopic.CompileMediaInfo: vsREturn = ""; break;

                // Download text; the sentence on sorting and filtering the list needs
                // ImportWeb_Filter or ImportWeb_Sort.
                case nTopic.Download:
                    vsREturn = e.Res(4738, "V+dateien aus dem Internet laden#Diese Funktion bietet Ihnen eine komfortable Möglichkeit, den+V+trainer mit zusätzlichen V+dateien in verschiedenen Sprachen zu erweitern.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4739, "Diese Erweiterungsdateien wurden von anderen Anwendern erstellt und stehen im Internet allen Anwendern des+V+trainers zur Verfügung.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4740, "Klicken Sie auf die (Sprach-)Kategorien, für die Sie sich interessieren, und markieren Sie in der Tabelle eine oder mehrere V+dateien, die Sie laden möchten.") + " ";
                    vsREturn = vsREturn + e.Res(4741, "(Dateien, die Sie früher bereits geladen haben, sind in der rechten Spalte mit einem Häkchen markiert.)") + " ";
                    vsREturn = vsREturn + e.Res(4742, "Klicken Sie anschließend auf das Download-Symbol, um die Dateien aus dem Internet in den+V+trainer zu importieren.") + "\r\n\r\n";
                    if (g.ImportWeb_Filter || g.ImportWeb_Sort)
                    { vsREturn = vsREturn + e.Res(4743, "Da das Angebot im Internet ständig erweitert wird, haben Sie die Möglichkeit, die Liste der verfügbaren Dateien zu sortieren und zu filtern, um schnell herauszufinden, ob in der Zwischenzeit neue V+dateien hinzugekommen sind, die Sie interessieren."); }
                    break;

                // Sort window text: four paragraphs, no checks.
                case nTopic.Sort:
                    vsREturn = e.Res(4744, "Sortierung einstellen#Mit diesem Fenster, das Sie von verschiedenen Stellen des+V+trainers aus aufrufen können, geben Sie an, in welcher Reihenfolge die V+einträge gedruckt, exportiert oder angezeigt werden sollen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4745, "Geben Sie z.B. 'Sortieren nach Kapitel_Nr, dann nach Deutsch' ein, um die V+einträge nach Kapiteln und innerhalb der Kapitel alphabetisch nach dem deutschen Stichwort zu sortieren.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4746, "Sie können die V+einträge auch nach ihren persönlichen Lernergebnissen sortieren (z.B. Wertung, Erstes / Letztes Lerndatum, Anzahl der Lektionen usw.).") + "\r\n\r\n";
                    vsREturn += e.Res(4747, "Hinweis: Bitte beachten Sie den Unterschied zwischen 'Kapitel_Nr' (das die vorgegebene Kapitelreihenfolge herstellt) und 'Kapitel' (das alphabetisch nach den Kapitelnamen sortiert)!"); break;

                // SaveAs, Adopt, VFileCopy and Extract have no text.
                case nTopic.SaveAs: vsREturn = "";break;
                case nTopic.Adopt: vsREturn = "";break;
                case nTopic.VFileCopy: vsREturn = "";break;
                case nTopic.Extract: vsREturn = "";break;

                // New file text in the newer layout: three paragraphs.
                case nTopic.CreateVF:
                    vsREturn = e.Res(10294, "Neue V+datei#Um eine neue V+datei zu erstellen, geben Sie hier deren Namen ein und die beiden Sprachen der Datei (z.B. Englisch / Deutsch).");
                    vsREturn += "\r\n\r\n" + e.Res(10295, "Klicken Sie auf 'Detail-Einstellungen', um die V+datei genauer zu konfigurieren.");
                    vsREturn += "\r\n\r\n" + e.Res(10296, "Klicken Sie auf 'OK', um mit der Eingabe oder dem Import von V+einträgen zu beginnen.");
                    break;
                // FileSettings_Overview_OLD has no text.
                case nTopic.FileSettings_Overview_OLD: vsREturn = "";break;

                // File settings text: two paragraphs.
                case nTopic.FileSettings:
                    vsREturn = e.Res(4748, "Einstellungen zur V+datei#Dieses Menü zeigt verschiedene Einstellungen zur aktuell geöffneten V+datei an: die beiden Sprachen (z.B. Englisch / Deutsch); die Media-Pfade, unter denen z.B. Vertonungen zu den V+n{{vocabulary}} gespeichert sind; die Trainingstypen, die man mit den V+n{{vocabulary}} dieser Datei verwenden kann; Angaben zum Autor, Copyright und Inhalt der Datei; eine Statistik zum Umfang der Datei usw.") + "\r\n\r\n";
                    vsREturn += e.Res(4749, "Wenn Sie Einstellungen ändern möchten, klicken Sie anschließend auf OK, um die Änderungen wirksam werden zu lassen."); break;

                // The categories-tab sentence needs FileInfo_Cat; the closing sentence is always
                // added.
                case nTopic.FileNew:
                    vsREturn = e.Res(4750, "Neue V+datei#Um eine neue V+datei zu erstellen, geben Sie hier deren Namen ein und die beiden Sprachen der Datei (z.B. Englisch / Deutsch).") + " ";
                    if (g.FileInfo_Cat)
                        vsREturn = vsREturn + e.Res(4751, "Verwenden Sie die Registerkarte 'Zusatzkategorien', wenn Sie Ihre V+datei nach Kapiteln, Wortarten, Stichwörtern oder anderen Kriterien strukturieren möchten.") + "\r\n\r\n";
                    vsREturn += e.Res(4752, "Klicken Sie dann auf OK. Sie können alle Einstellungen dieses Menüs auch nachträglich noch verändern."); break;

                // Edit type choice text: three paragraphs.
                case nTopic.EditType:
                    vsREturn = e.Res(10297, "V+n{{entries}} bearbeiten#Wählen Sie hier, auf welche Weise Sie V+n{{vocabulary}} zu Ihrer V+datei hinzufügen möchten.");
                    vsREturn += "\r\n\r\n" + e.Res(10298, "Sie können V+n{{entries}} eintippen, sie aus Wörterbüchern oder anderen V+dateien übernehmen oder sie aus einer Textdatei importieren.");
                    vsREturn += "\r\n\r\n" + e.Res(10299, "Rufen Sie die 'Eingabe' auf, um bestehende V+einträge zu bearbeiten oder nach Kapiteln zu strukturieren.");
                    break;

                // Font style text: four sentences.
                case nTopic.Styles:
                    vsREturn = e.Res(4753, "Schriftstile bearbeiten#Ein Schriftstil fasst mehrere Informationen zusammen: eine Schriftart (z.B. Arial), eine Schriftgröße (z.B. 12 Punkt), Stilmerkmale (z.B. fett, kursiv) und eine Schriftfarbe.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4754, "Mit diesem Menü bestimmen Sie die Schriftstile, die in der geöffneten V+datei verwendet werden.") + " ";
                    vsREturn = vsREturn + e.Res(4755, "Klicken Sie auf 'Hinzufügen', um einen neuen Schriftstil zu erstellen, zu benennen und seine Merkmale festzulegen.") + " ";
                    vsREturn += e.Res(4756, "Der Schriftstil kann dann bei der V+eingabe verwendet werden."); break;

                // The view sentence needs Edit_View and the categories sentence needs
                // Edit_CatCreate. Either, both or neither may follow the fixed paragraphs.
                case nTopic.Edit_Table:
                    vsREturn = e.Res(4757, "V+tabelle und Zusatzkategorien#Diese Ansicht zeigt Ihnen die V+einträge der geöffneten V+datei in einer Tabelle.") + " ";
                    vsREturn = vsREturn + e.Res(4758, "Außerdem können Sie mit den Auswahlfeldern oben im Bild zusätzliche Tabellen anzeigen lassen (z.B. eine Liste der 'Kapitel' oder der 'Wortarten').") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4759, "Klicken Sie auf die letzte Zeile der oberen Tabellen, um neue Einträge einzugeben (z.B. den Namen eines neuen Kapitels).") + " ";
                    vsREturn = vsREturn + e.Res(4760, "In der V+tabelle unten können Sie dann einzelne V+einträge mit diesen Einträgen verknüpfen, indem Sie z.B. die Kapitel_Nr des neuen Kapitels eingeben.") + "\r\n\r\n";
                    if (g.Edit_View)
                        vsREturn = vsREturn + e.Res(4761, "Klicken Sie auf 'Ansicht', um zu bestimmen, welche Spalten in der V+tabelle angezeigt werden sollen.") + " ";
                    if (g.Edit_CatCreate)
                        vsREturn += e.Res(4762, "Mit dem Menü 'Zusatzkategorien' erstellen Sie weitere Spalten und Tabellen."); break;

                // Edit_Overview_OLD and Edit_Entry share this text. Edit_Entry is also the one
                // topic ShowHint lets through for beginners when automatic hints are blocked.
                case nTopic.Edit_Overview_OLD:
                case nTopic.Edit_Entry:
                    vsREturn = e.Res(4763, "V+einträge eingeben#Mit diesem Editor können Sie eigene V+einträge eingeben, mit denen Sie alle Funktionen des+V+trainers nutzen können.") + " ";
                    vsREturn = vsREturn + e.Res(4764, "Bitte lesen Sie hierzu den ausführlichen Hilfe-Text!") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4765, "Am linken Rand finden Sie Schaltflächen, mit denen Sie z.B. V+einträge löschen und erstellen können, sowie Optionen, um verschiedene Eingabefelder für V+n{{vocabulary}}, Zusatzinformationen, Media-Verweise usw. sichtbar zu machen.") + " ";
                    if (g.Dict)
                        vsREturn += e.Res(8197, "Klicken Sie auf 'Wörterbuch', um V+einträge aus e-Wörterbüchern oder aus anderen V+dateien zu übernehmen."); break;

                // Edit settings text: two sentences.
                case nTopic.EditSettings:
                    vsREturn = e.Res(4767, "Einstellungen zur V+eingabe#Hier finden Sie einige Einstellungen, die die Eingabe von V+n{{vocabulary}} steuern.") + " ";
                    vsREturn += e.Res(4768, "Im Abschnitt 'Vorschau' legen Sie fest, welche Teile des aktuellen V+eintrags in der Vorschau (Registerkarte 'Eingabe') angezeigt werden sollen."); break;

                case nTopic.EditView:
					// One sentence; ~1 is filled with e.LangNameNative.
					vsREturn = gV.Tx(e.Res(4769, "Ansicht#Mit diesem Fenster steuern Sie, welche Spalten der V+tabelle (z.B. Fremdsprache, ~1, V+eintrag-Nr., Kapitelnummer) sichtbar und welche verborgen sind."), new string[] { e.LangNameNative }); break;

                // Category creation text: two paragraphs.
                case nTopic.EditCategories:
                    vsREturn = e.Res(4770, "Zusatzkategorien erstellen / löschen#Verwenden Sie dieses Fenster, um Zusatzkategorien zu erstellen, nach denen Sie Ihre V+einträge strukturieren können.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(10300, "Geben Sie z.B. als Name 'Kapitel' ein und klicken Sie auf 'Hinzufügen'.") + " ";
                    vsREturn += e.Res(4772, "Sie können dann eine Liste von Kapitelnamen eingeben und jeden V+eintrag einem Kapitel zuordnen."); break;
                // Category editing text: four sentences.
                case nTopic.EditCategory:
                    vsREturn = e.Res(4773, "Zusatzkategorien bearbeiten#Mit dieser Funktion können Sie die Zusatzkategorien Ihrer V+datei (z.B. die Kapitelnamen) bearbeiten.") + " ";
                    vsREturn = vsREturn + e.Res(4774, "Markieren Sie dazu ein oder mehrere Zeilen in der Tabelle und klicken Sie auf eine der Schaltflächen auf der rechten Seite, um die ausgewählten Einträge zu verschieben, zu löschen, zu kopieren, aufzuteilen etc.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4775, "Ihre Änderungen werden erst dann in die V+datei übernommen, wenn Sie auf 'Übernehmen' klicken.") + " ";
                    vsREturn += e.Res(4776, "Klicken Sie dagegen auf 'Verwerfen', um alle Änderungen rückgängig zu machen."); break;
                // Duplicate search text: three sentences.
                case nTopic.EditTwins:
                    vsREturn = e.Res(4777, "Doppelte V+einträge suchen#Mit dieser Funktion können Sie überprüfen, ob Ihre V+datei z.B. mehrere V+einträge mit denselben deutschen V+n{{keywords}} enthält.") + " ";
                    vsREturn = vsREturn + e.Res(4778, "Geben Sie hier ein, in welchen Feldern die V+einträge übereinstimmen sollen.") + " ";
                    vsREturn += e.Res(4779, "Klicken Sie anschließend auf OK; in der V+tabelle werden dann nur V+einträge angezeigt, die in allen gewählten Feldern doppelt oder mehrfach vorkommen."); break;

                // EditTable has no text.
                case nTopic.EditTable: vsREturn = ""; break;

                case nTopic.Media:

                    // Media link text: three sentences; the media sub-topics below have no text of
                    // their own.
                    vsREturn = e.Res(4780, "Media-Verweis erstellen#Mit diesem Fenster laden oder erstellen Sie eine Media-Datei (eine Vertonung, ein Bild, ein Video, einen Text) und verknüpfen sie mit einer V+{{keyword}} oder einem Satz.") + " ";
                    vsREturn = vsREturn + e.Res(4781, "Klicken Sie z.B. in der Registerkarte 'Audio' auf das Mikrofon und sprechen Sie das Wort 'Katze' ein, um die V+{{keyword}} 'Katze' zu vertonen.") + " ";
                    vsREturn += e.Res(4782, "Beim V+training wird diese Vertonung dann für den Anwender abgespielt."); break;
                // Media sub-tabs, media options, compose, edit and select all return empty, so
                // only the Media topic itself has a hint.
                case nTopic.Media_Audio: vsREturn = ""; break;
                case nTopic.Media_Picture: vsREturn = ""; break;
                case nTopic.Media_Video: vsREturn = ""; break;
                case nTopic.Media_Text: vsREturn = ""; break;
                case nTopic.Media_Phonetic: vsREturn = ""; break;
                case nTopic.MediaOpt: vsREturn = ""; break;
                case nTopic.MediaCompose: vsREturn = ""; break;
                case nTopic.MediaEdit: vsREturn = ""; break;
                case nTopic.MediaSelect: vsREturn = ""; break;

                // FontHelp_OLD keeps a one-sentence text.
                case nTopic.FontHelp_OLD: vsREturn = e.Res(4783, "Eingabehilfen#Diese Aufstellung zeigt Ihnen, wie Sie mit dem+V+trainer Sonderzeichen eingeben können."); break;

                // Picture display text as one expression: four sentences in three paragraphs.
                case nTopic.Styles_Pic: vsREturn = e.Res(6856, "Darstellung von Bildern#Wenn die V+einträge der geöffneten V+datei mit Bilddateien verknüpft sind, können Sie in diesem Fenster bestimmen, wie diese Bilder dargestellt werden sollen.") + " "
                        + e.Res(6857, "Aktivieren Sie die oberste Option, um die Bilder direkt in den V+{{vocabulary}}-Anzeigefeldern darstellen zu lassen (statt extern im Fenster 'Media-Anzeige' etc.).") + "\r\n\r\n"
                        + e.Res(6858, "Im Abschnitt 'Bildgröße' legen Sie fest, in welchen Grenzen die Bilder vergrößert oder verkleinert werden sollen, damit sie (auch bei unterschiedlichen Anzeigefeld-Größen) stets optimal angezeigt bzw. gedruckt werden.") + "\r\n\r\n"
                        + e.Res(6859, "Im Abschnitt 'Farben' können Sie Hintergrund- und Rahmenfarbe für die Bilder festlegen."); break;

                // Options text: three paragraphs; the individual tabs below have no text.
                case nTopic.Options: vsREturn = e.Res(4784, "Optionen#Dieses Fenster bietet eine Fülle von Optionen, mit denen Sie das Aussehen, die Steuerung und die Funktionsweise des V+trainings beeinflussen können.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4785, "Alle Optionen sind sinnvoll voreingestellt; Sie müssen sie also nur verändern, wenn Sie Funktionen des V+trainings in bestimmter Weise verändern möchten.") + "\r\n\r\n";
                    vsREturn += e.Res(4786, "Die Optionen beziehen sich überwiegend auf die Trainingsbereiche 'Lernen' und 'Üben' (nicht 'Spielen')."); break;

                // Every options tab returns empty, so on those tabs an automatic call shows
                // nothing and a request brings the no-information message.
                case nTopic.Options_Layout: vsREturn = ""; break;
                case nTopic.Options_View: vsREturn = ""; break;
                case nTopic.Options_Controls: vsREturn = ""; break;
                case nTopic.Options_Media: vsREturn = ""; break;
                case nTopic.Options_Functions: vsREturn = ""; break;
                case nTopic.Options_Music: vsREturn = ""; break;

                // Systems has no text; its training and tutorial sub-topics do.
                case nTopic.Systems: vsREturn = ""; break;

                // Training learning systems: the default text explains waiting times with an
                // example value of 20 intervening entries.
                case nTopic.Systems_Training:
                    vsREturn = e.Res(4787, "Lernsysteme bearbeiten#Lernsysteme steuern die Reihenfolge, in der V+einträge während einer Lektion abgefragt und wiederholt werden.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4788, "Auf einer Reihe von Flächen befinden sich die V+einträge zunächst ganz links und wandern bei jeder richtigen Antwort eine Fläche weiter nach rechts, bei jeder falschen wieder zurück.") + " ";
                    vsREturn = vsREturn + e.Res(4789, "Je weiter sie gekommen sind, desto länger 'warten' sie, bevor sie wieder abgefragt werden.") + " ";
                    vsREturn = vsREturn + e.Res(4790, "Wenn z.B. ein V+eintrag auf Fläche 2 landet und für Fläche 2 eine 'Wartezeit' von 20 eingestellt ist, so werden zwischendurch 20 andere V+einträge abgefragt, bevor er wiederholt wird.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4791, "Mit dieser Funktion können Sie die vorgegebenen Lernsysteme bearbeiten (d.h. die Anzahl der Flächen und die Wartezeiten ändern) und neue Lernsysteme eingeben.") + " ";
                    vsREturn += e.Res(4792, "Klicken Sie anschließend auf 'Änderungen übernehmen', um Ihre Eingaben abzuspeichern."); break;

                // Tutorial systems: the default text gives a waiting time of 14 learning days as
                // its example.
                case nTopic.Systems_Tutorial:
                    vsREturn = e.Res(4793, "Tutorsysteme bearbeiten#Tutorsysteme steuern die Abfolge, in der V+einträge in einem Tutorium abgefragt und wiederholt werden.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4794, "Die V+einträge bewegen sich im Laufe der Wochen oder Monate, die das Tutorium dauert, vom 'Vorrat' zur Fläche 'Gelernt', wobei besonders schwierige V+einträge auch zurückgestuft werden können.") + " ";
                    vsREturn = vsREturn + e.Res(4795, "Je weiter sie gekommen sind, desto länger 'warten' sie, bevor sie wieder abgefragt werden.") + " ";
                    vsREturn = vsREturn + e.Res(4796, "Wenn z.B. ein V+eintrag auf Fläche 3 landet und für Fläche 3 eine 'Wartezeit' von 14 eingestellt ist, so wird dieser V+eintrag erst nach 14 Lerntagen wieder abgefragt.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4797, "Mit dieser Funktion können Sie die vorgegebenen Tutorsysteme bearbeiten und neue Tutorsysteme eingeben.") + " ";
                    vsREturn += e.Res(4798, "Klicken Sie anschließend auf 'Änderungen übernehmen', um Ihre Eingaben abzuspeichern."); break;

                // Grammar speech text: one sentence.
                case nTopic.GrammarInfo:
                    vsREturn = e.Res(10301, "Grammatik vorsprechen#Mit diesem Fenster können Sie bestimmen, welche Grammatikhinweise beim V+training vorgesprochen werden sollen (z.B. kursiv geschriebene Wortartangaben wie 'adj', 'adv', 'subst' etc.).");
                    break;
                // Printer settings text: four sentences in two paragraphs.
                case nTopic.Printer:
                    vsREturn = e.Res(4799, "Drucker-Einstellungen#In diesem Fenster können Sie Einstellungen zu Ihrem Drucker vornehmen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4800, "Die Einstellung des 'nicht bedruckbaren Bereichs' ist vor allem für das beidseitige Drucken von V+kärtchen wichtig.") + " ";
                    vsREturn = vsREturn + e.Res(4801, "Bitte beachten Sie, dass damit nicht der Seitenrand (z.B. 3 cm) gemeint ist, sondern nur der Rand, auf den der Drucker nicht drucken kann (oftmals etwa 0,5 cm).") + " ";
                    vsREturn += e.Res(4802, "Klicken Sie auf 'Testseite drucken', um diesen Bereich zu messen."); break;

                // Output_NOT_USED and Template_NOT_USED have no text.
                case nTopic.Output_NOT_USED: vsREturn = ""; break;
                case nTopic.Template_NOT_USED: vsREturn = ""; break;

                // Colour scheme text: seven sentences in six paragraphs.
                case nTopic.Colors: vsREturn = e.Res(6860, "Farben einstellen#In diesem Fenster können Sie alle Farben, die im Programm verwendet werden, verändern.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(6861, "Ein kompletter Satz{{-}} von Farbeinstellungen wird 'Farbschema' genannt.") + " ";
                    vsREturn = vsREturn + e.Res(6862, "Sie können neben den Voreinstellungen beliebig viele eigene Farbschemata erstellen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(6863, "Bestimmen Sie zunächst in der Registerkarte 'Farbschema und Kategorien', von welchem Farbschema Sie ausgehen wollen, und wählen Sie ein oder mehrere Farbkategorien aus, die Sie bearbeiten möchten.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(6864, "Klicken Sie dann in der Farbliste mit der rechten Maustaste auf eine Farbe, um ihren Farbwert zu ändern.") + " ";
                    vsREturn = vsREturn + e.Res(6865, "Die Beispielgrafiken zeigen Ihnen, wie die Farbe später im Zusammenhang aussehen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(6866, "Mit der Funktion 'Import aus anderem Farbschema' können Sie ein oder mehrere Farben aus einem anderen Farbschema übertragen bzw. auf die Voreinstellungen zurücksetzen.") + "\r\n\r\n";
                    vsREturn += e.Res(6867, "Speichern Sie die Änderungen schließlich unter dem ausgewählten oder einem neuen Farbschema ab."); break;

                // Personal statistics text: three sentences.
                case nTopic.InfoUser:
                    vsREturn = e.Res(4810, "Persönliche Lernstatistik#Diese Funktion wertet Ihr bisheriges Lernen statistisch aus. In der Registerkarte 'Entwicklung' können Sie Ihre Leistungen über drei Jahre zurückverfolgen.") + " ";
                    vsREturn = vsREturn + e.Res(4811, "Dabei zeigen die 'Tagesergebnisse' nur die Ergebnisse des jeweiligen Tages an; 'Gesamtergebnis' ist dagegen ein aufsteigender Graph, der jeden Tag um die Tagesleistung steigt.") + "\r\n\r\n";
                    vsREturn += e.Res(4812, "Klicken Sie auf 'Namen und Passwort' ändern, wenn Sie nachträglich Ihren Namen ändern oder den Passwortschutz aktivieren oder deaktivieren möchten."); break;

                // SubmitStat has no text.
                case nTopic.SubmitStat: vsREturn = ""; break;

                // Ranking list text: two paragraphs.
                case nTopic.HallOfFame:
                    vsREturn = e.Res(4813, "Bestenliste#Sofern mehrere Anwender den+V+trainer auf Ihrem Computer verwenden, können Sie sich hier anzeigen lassen, wer von diesen Anwendern am Fleißigsten gelernt hat!") + "\r\n\r\n";
                    vsREturn += e.Res(4814, "Wählen Sie aus der Auswahlliste eine 'Disziplin' aus, um sich die (maximal 10) Höchstleistungen anzeigen zu lassen."); break;

                // Account export and import text: one sentence.
                case nTopic.Account:
                    vsREturn = e.Res(4817, "Benutzerkonto exportieren und importieren#Dieses Menü ermöglicht Ihnen, das Benutzerkonto mit Ihren persönlichen V+dateien, Lernergebnissen etc. von diesem Computer (aktives Benutzerkonto) auf einen anderen zu übertragen, indem Sie es z.B. auf einen USB-Stick (Kopie) exportieren und dann vom anderen Computer aus wieder importieren."); break;

                // cMonoProblem.IsMac picks the last sentence: a Finder wording on Mac and an
                // Explorer wording otherwise.
                case nTopic.InfoFolders:
                    vsREturn = e.Res(4833, "Vom Programm verwendete Dateiordner#Dieses Fenster zeigt Ihnen, an welcher Stelle auf der Festplatte bzw. im Netwerk die mitgelieferten oder von Anwendern erstellten V+trainer-Dateien gespeichert sind.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4834, "Hinweis: Die Dateien in diesen Ordnern werden vom+V+trainer verwaltet und sollten nicht verändert werden.") + " ";
                    if (cMonoProblem.IsMac) vsREturn += e.Res(9691, "Diese Informationen sind daher nur für fortgeschrittene Anwender gedacht. Klicken Sie auf 'Öffnen', um einen der Ordner im {{Apple-Macintosh-}}Finder zu öffnen.");
                    else vsREturn += e.Res(4835, "Diese Informationen sind daher nur für fortgeschrittene Anwender gedacht. Klicken Sie auf 'Öffnen', um einen der Ordner im Windows-Explorer zu öffnen."); break;

                // Network licence text ends with a trailing space.
                case nTopic.NetLicence:
                    vsREturn = e.Res(4815, "Netzwerk-Lizenz#Mit diesem Menü können Sie die gleichzeitige Nutzung des Programms durch mehrere Netzwerk-Teilnehmer freischalten.") + " ";
                    vsREturn = vsREturn + e.Res(4816, "Bitte wenden Sie sich an den Hersteller, wenn Sie ein Passwort für die Freischaltung weiterer Lizenzen erwerben möchten.") + " "; break;

                // Dictionary text: seven sentences in three paragraphs.
                case nTopic.Dictionary: vsREturn = e.Res(4803, "Wörterbuch#Um ein Wort im Wörterbuch nachzuschlagen, geben Sie es als 'Suchbegriff' ein und drücken Sie die Eingabetaste.") + " ";
                    vsREturn = vsREturn + e.Res(4804, "Klicken Sie anschließend auf einen Eintrag in der Liste der Suchergebnisse, um ihn anzeigen zu lassen.") + " ";
                    vsREturn = vsREturn + e.Res(4805, "Mit der Liste am rechten Rand können Sie nun bei Bedarf einige Einträge vor- und zurückzublättern.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(8198, "Wenn Sie die Option 'Eintrag in eine V+datei speichern' aktivieren, können Sie Wörterbucheinträge in Ihre eigene V+datei übernehmen und trainieren.") + " ";
                    vsREturn = vsREturn + e.Res(8199, "Kreuzen Sie dazu diejenigen Stichwörter und Phrasen des Eintrags an, die Sie übernehmen möchten, und klicken Sie auf 'Eintrag speichern'.") + " ";
                    vsREturn = vsREturn + e.Res(4808, "Mit Hilfe der Optionen können Sie diese Auswahl automatisch steuern.") + "\r\n\r\n";
                    vsREturn += e.Res(4809, "Hinweis: Sie können in der Registerkarte 'Wörterbücher' die Reihenfolge der Wörterbücher ändern; Wörterbücher, die weiter oben stehen, werden beim Anzeigen von Suchergebnissen bevorzugt.");
                    break;

                // Update check text ends with a trailing space.
                case nTopic.UpdateCheck: vsREturn = e.Res(4818, "Update suchen#Mit dieser Funktion können Sie überprüfen, ob ein neues Update zur V+trainer-Software verfügbar ist.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4819, "Klicken Sie dazu bitte auf die Schaltfläche 'Update suchen'.") + " ";
                    vsREturn = vsREturn + e.Res(4820, "Das Programm überprüft dann auf der Internetseite des+V+trainers, ob neue Updates vorliegen.") + " ";
                    vsREturn = vsREturn + e.Res(4821, "Dabei werden keine Daten von Ihrem Computer übertragen.") + " "; break;
                // Update history text: four sentences.
                case nTopic.UpdateHistory:
                    vsREturn = e.Res(4822, "Updates#In diesem Fenster sehen Sie die Versionsgeschichte der V+trainer-Updates.") + " ";
                    vsREturn = vsREturn + e.Res(4823, "Die Updates sind kostenlos und erscheinen in unregelmäßigen Abständen.") + " ";
                    vsREturn = vsREturn + e.Res(4824, "Sie enthalten sowohl Korrekturen von Fehlern{{errors}}, die nach der Veröffentlichung bekannt geworden sind, als auch neue Funktionen und weitere Verbesserungen.") + "\r\n\r\n";
                    vsREturn += e.Res(4825, "Wenn Sie dieses Fenster über die Funktion 'Online / Update suchen und installieren' aufgerufen haben, können Sie das aktuelle Update direkt vom Programm aus laden und die Installation des Updates starten."); break;

                // Internet text: four paragraphs.
                case nTopic.Internet: vsREturn = e.Res(4826, "V+trainer im Internet#Besuchen Sie die Internetseite des+V+trainers, um Neuigkeiten zum Programm zu erfahren, Hilfe zu häufig gestellten Fragen zu erhalten oder weitere Fragen an unseren Kundenservice zu richten!") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4827, "Zusätzliche V+dateien können Sie entweder selbst aus dem Internet laden oder dazu die (bequemere) Funktion 'V+datei / Importieren / V+dateien aus dem Internet' verwenden.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(4828, "Auch V+trainer-Updates können Sie entweder über die Internetseite oder über die Funktion 'Online / Update suchen und installieren' laden.") + "\r\n\r\n";
                    vsREturn += e.Res(4829, "Bitte schreiben Sie uns Ihre Meinung, Wünsche, Kritik und Fragen zum+V+trainer!"); break;

                // The name of the first official wiki comes from
                // cWikiRefs.FirstOfficialWikiCaption and fills ~1 in the third paragraph.
                case nTopic.WikiUpload_New:
                    vsREturn = e.Res(8948, "V+datei im Internet veröffentlichen#Mit dieser Funktion können Sie die geöffnete V+datei in eine Wiki-Seite umwandeln und im Internet veröffentlichen.") + " ";
                    vsREturn = vsREturn + e.Res(8949, "Ihre V+datei ist nach dem Hochladen sofort im Internet sichtbar und kann von anderen Anwendern und Internetnutzern verwendet und - über den+V+trainer oder über einen Internetbrowser - weiterbearbeitet werden.") + "\r\n\r\n";
                    vsREturn = vsREturn + gV.Tx( e.Res(8950, "Um Ihre V+datei zu veröffentlichen, wählen Sie bitte zunächst aus, in welches Wiki (d.h. auf welche Internetseite) die V+datei hochgeladen werden soll; neben dem vorgegebenen Wiki '~1' sind auch eigene Wikis möglich."), new string[] { cWikiRefs.FirstOfficialWikiCaption(vSession) }) + " ";
                    vsREturn = vsREturn + e.Res(8951, "Außerdem benötigen Sie zum Upload ein Benutzerkonto in diesem Wiki, das Sie mit Hilfe der Schaltfläche 'Einstellungen und Benutzerkonto' erstellen können.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(8952, "Überprüfen Sie anschließend in der Registerkarte 'Einstellungen' den Namen und die Grundinformationen zu Ihrer V+datei. Danach können Sie in der Registerkarte 'Upload' das Hochladen starten.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(8953, "WICHTIG: Sie können einen einmal erfolgten Upload nicht rückgängig machen. Bitte beachten Sie daher die Bedingungen für den Upload, die in der Registerkarte 'Upload' angezeigt werden.") + " ";
                    vsREturn += e.Res(8954, "Sie dürfen Ihre V+datei nur hochladen, wenn sie diesen Bedingungen entspricht und keine Urheberrechte verletzt!");
                    break;
                // Wiki refresh text: six sentences in three paragraphs.
                case nTopic.WikiUpload_Refresh:
                    vsREturn = e.Res(8955, "V+datei im Internet aktualisieren#Diese Funktion wird automatisch aufgerufen, nachdem Sie eine im Internet veröffentlichte V+datei bearbeitet oder erweitert haben.") + " ";
                    vsREturn = vsREturn + e.Res(8956, "Wenn Sie auf die Schaltfläche 'V+datei als Wiki-Seite hochladen' klicken, werden Ihre Änderungen ins Internet hochgeladen.") + " ";
                    vsREturn = vsREturn + e.Res(8957, "Die geänderte V+datei ist nach dem Hochladen sofort im Internet sichtbar und kann von anderen Anwendern und Internetnutzern verwendet und - über den+V+trainer oder über einen Internetbrowser - weiterbearbeitet werden.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(8958, "Um den Upload durchführen zu können, benötigen Sie ein Benutzerkonto in dem Wiki, in dem die V+datei veröffentlicht wurde. Dieses Benutzerkonto können Sie mit Hilfe der Schaltfläche 'Einstellungen und Benutzerkonto' erstellen.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(8959, "WICHTIG: Sie können einen einmal erfolgten Upload nicht rückgängig machen. Bitte beachten Sie daher die Bedingungen für den Upload, die in der Registerkarte 'Upload' angezeigt werden.") + " ";
                    vsREturn += e.Res(8960, "Sie dürfen die V+datei mit Ihren Änderungen nur hochladen, wenn Ihr Beitrag diesen Bedingungen entspricht und keine Urheberrechte verletzt!");
                    break;
                case nTopic.WikiRef_New:
                    // Both strings stay empty when the session has no mWikiRefs, and the text
                    // below handles that case.
                    string vsWiki ="";
                    string vsWikiBaseUrl = "";
                    if (vSession.mWikiRefs != null)
                    {   vsWiki = vSession.mWikiRefs.msFreeWikiSites;
                        vsWikiBaseUrl = vSession.mWikiRefs.msFreeWikiSiteBaseUrlExample; }
                    vsREturn = gV.Tx(e.Res(8961, "Neues Wiki ergänzen#Neben dem vorgegebenen Wiki '~1', das allen V+trainer-Anwendern zur Verfügung steht, können Sie auch eigene Wikis im Internet erstellen, V+dateien in diese Wikis hochladen und sie zusammen mit anderen Anwendern verwenden und weiterbearbeiten."), new string[] { cWikiRefs.FirstOfficialWikiCaption(vSession) }) + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(8962, "So können z.B. einzelne Schulklassen oder Volkshochschulkurse, Fachbereiche oder Fakultäten - oder auch ganze Schulen, Hochschulen und Unternehmen ein eigenes V+trainer-Wiki aufbauen.") + " ";
                    vsREturn = vsREturn + e.Res(8963, "Bitte beachten Sie jedoch, dass die meisten Internet-Wikis öffentlich sichtbar sind, dass Sie also ggf. eigene Maßnahmen ergreifen müssen, um Ihr Wiki vor dem Zugriff anderer zu schützen.") + "\r\n\r\n";
                    // The free-wiki sentence is added only when gV.StrHasContent accepts vsWiki.
                    // The base URL example below is always inserted, even when empty.
                    if (gV.StrHasContent(vsWiki)) vsREturn = vsREturn + gV.Tx(e.Res(8964, "Ein kostenloses eigenes Wiki lässt sich z.B. auf der Internetseite ~1 anlegen."),new string[] { vsWiki }) + " ";
                    // cUrl.MediaWikiUrl fills ~1 in the sentence on installing the MediaWiki
                    // software.
                    vsREturn = vsREturn + gV.Tx(e.Res(8965, "Auf eigenen Homepages und Servern können Sie mit Hilfe der MediaWiki-Software (~1) kostenlos ein eigenes Wiki installieren."), new string[] { cUrl.MediaWikiUrl }) + "\r\n\r\n";
                    vsREturn = vsREturn + gV.Tx(e.Res(8966, "In diesem Fenster können Sie die Grundeinstellungen Ihres Wikis eingeben, insbesondere die Basis-URL (z.B. '~1') und den Namen, den das Wiki auf Ihrem Computer erhalten soll ('Anzeigename')."), new string[] { vsWikiBaseUrl }) + "\r\n\r\n";
                    vsREturn += e.Res(8967, "Geben Sie außerdem die Anmelde-Informationen Ihres Benutzerkontos in diesem Wiki an, um neue oder veränderte V+dateien in das Wiki hochladen zu können.");

                    break;
                // Wiki settings text ends with a trailing space.
                case nTopic.WikiRef_Settings: 
                    vsREturn = e.Res(8968, "Einstellungen zum Wiki#Um V+dateien vom+V+trainer aus in ein Wiki im Internet hochladen zu können, müssen Sie in diesem Wiki zunächst online ein Benutzerkonto anlegen.") + " ";
                    vsREturn = vsREturn + e.Res(8969, "Klicken Sie dazu auf den Link 'Neues Benutzerkonto anlegen' und übertragen Sie Ihre Anmelde-Informationen anschließend in dieses Fenster.") + " ";
                    vsREturn = vsREturn + e.Res(8970, "Mit der Schaltfläche 'Anmeldung testen' können Sie überprüfen, ob die Anmeldung unter Ihrem Benutzerkonto vom+V+trainer aus möglich ist.") + " ";
                    break;
                // Wiki download text ends with a trailing space.
                case nTopic.WikiDownload: 
                    vsREturn = e.Res(8971, "V+datei aktualisieren#Da die aktuelle V+datei im Internet veröffentlicht wurde, prüft der+V+trainer, ob eine aktuellere Version der V+datei im Internet verfügbar ist.") + " ";
                    vsREturn = vsREturn + e.Res(8972, "Im Internet veröffentlichte V+dateien können von allen anderen V+trainer-Anwendern und Internetnutzern - über den+V+trainer oder über einen Internetbrowser - weiterbearbeitet werden.") + "\r\n\r\n";
                    vsREturn = vsREturn + e.Res(8973, "Das Aktualisieren der V+datei ist insbesondere dann erforderlich, wenn Sie die V+datei verändern und Ihre Änderungen anschließend wieder ins Internet hochladen möchten, da das Bearbeiten einer veralteten Version der V+datei zu einem Bearbeitungskonflikt führt und Ihre Änderungen dann nicht hochgeladen werden können.") + " ";
                    break;

                // InfoSoftware and Credits have fixed texts without feature checks.
                case nTopic.InfoSoftware: vsREturn = e.Res(4830, "Informationen zum Programm#Dieses Fenster zeigt die Copyrights des+V+trainers an und nennt eine E-Mail-Adresse für Verbesserungsvorschläge zum Programm."); break;
                case nTopic.Credits: vsREturn = e.Res(4831, "Danksagungen#Der+V+trainer besteht - wie der sog. 'Menger-Schwamm', der hier zu sehen ist - aus unzähligen kleinen Bausteinen, von denen wir eine große Zahl den Anregungen von Freunden, Bekannten, Anwendern und Beta-Testern verdanken.") + " ";
                    vsREturn += e.Res(4832, "Herzlichen Dank allen, die mit Ideen, Kritik, Ermunterung und praktischer Hilfe zum Entstehen des+V+trainers beigetragen haben!"); break;

                // Audio tools, AudioDatabase, ExportSwap and Hint have no text.
                case nTopic.AudioMain: vsREturn = ""; break;
                case nTopic.AudioList: vsREturn = ""; break;
                case nTopic.AudioPrint: vsREturn = ""; break;
                case nTopic.AudioCut: vsREturn = ""; break;
                case nTopic.AudioCutInfo: vsREturn = ""; break;
                case nTopic.AudioCutOpt: vsREturn = ""; break;
                case nTopic.AudioConvert: vsREturn = ""; break;
                case nTopic.AudioConvertOpt: vsREturn = ""; break;
                case nTopic.AudioDatabase: vsREturn = ""; break;
                case nTopic.ExportSwap: vsREturn = ""; break;
                case nTopic.Hint: vsREturn = ""; break;

                // Unknown returns empty without a gM.UnexpectedCase report. ShowHint never asks
                // for it, because of its check for zero or less, but CurHint can.
                case nTopic.Unknown: vsREturn = ""; break;

                // Any topic without a case above lands here. It is reported through
                // gM.UnexpectedCase and gets an empty string, which ShowHint treats as no hint.
                default: gM.UnexpectedCase(""); return "";
            } //switch
            // Every case that breaks, rather than returns, ends here with whatever vsREturn
            // collected.
            return vsREturn;
        }
        #endregion

        #region " Check"
        /// <summary>
        /// Static, so it needs no topic state. It joins three resource sentences with spaces and
        /// shows them in a message box with only an OK button.
        /// </summary>
        public static void ShowDateErrorHint(cUI vUI)
        {
            string vs = vUI.Res(4836, "Fehler{{error}}! Das eingestellte Datumsformat kann nicht gelesen werden.") + " ";
            vs = vs + vUI.Res(4837, "Bitte klicken Sie in der Windows-Leiste auf 'Start' und wählen Sie 'Einstellungen' / 'Systemsteuerung'.") + " ";
            vs = vs + vUI.Res(4838, "Doppelklicken Sie dann auf 'Ländereinstellungen', gehen Sie zur Registerkarte 'Datum' und stellen Sie als 'kurzes Datumsformat' ein Format ein, bei dem die Monate nur mit 'M' oder 'MM' (nicht aber mit 'MMMM') dargestellt werden.");
            vUI.MsgBoxWithProgramTitle(vs, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }
        #endregion
        #endregion

    }
}
