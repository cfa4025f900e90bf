/*
 * Maps every nForm value to one cForm entry that fixes its window type, host and context. The
 * Windows control behind each entry is built only when its accessor is first read. The cForms
 * overrides at the end forward each show request to those accessors. The show methods then place
 * the control in one of three ways: modal dialogs through ShowDialog, with a stack that decides
 * which window returns to the front; user controls inside Frame or the output frame; and MedShow,
 * Hint and ZConfig as modeless windows. Every show raises a shared layer counter, FormHide undoes
 * a show according to the form's type, and FormsClose shuts the resolved entries in a fixed order.
 * Static helpers size, centre and DPI-scale forms, and Main initializes gM, creates the session
 * and runs the frame's message loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Drawing;

using Vok.Core;
using Vok.Core.Dictionary;
using Vok.Core.Export;
using Vok.Core.Export.Audio;
using Vok.Core.Export.MedColl;
using Vok.Core.Export.Printing;
using Vok.Core.Export.Video;
using Vok.Core.Export.Voc;
using Vok.Core.Export.Text;
using Vok.Core.Tutorial;
using Vok.Core.Editing;
using Vok.Core.Frame;
using Vok.Core.Info;
using Vok.Core.Med;
using Vok.Core.Med.Play;
using Vok.Core.Online;
using Vok.Core.Online.Wiki;
using Vok.Core.Settings;
using Vok.Core.Tools.Audio;
using Vok.Core.Training;
using Vok.Core.Training.Memo;
using Vok.Core.Training.Puzzle;
using Vok.Core.Training.Sys;
using Vok.Core.UI;
using Vok.Core.Upgrade;
using Vok.Core.User;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Data;
using Vok.GUI.Win;
using Vok.GUI.Win.Access;
using Vok.GUI.Win.Dictionary;
using Vok.GUI.Win.Editing;
using Vok.GUI.Win.Export;
using Vok.GUI.Win.Export.Audio;
using Vok.GUI.Win.Export.MedColl;
using Vok.GUI.Win.Export.Printing;
using Vok.GUI.Win.Export.Text;
using Vok.GUI.Win.Export.Video;
using Vok.GUI.Win.Export.Voc;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.Info;
using Vok.GUI.Win.Med;
using Vok.GUI.Win.Med.Play;
using Vok.GUI.Win.Online;
using Vok.GUI.Win.Online.Wiki;
using Vok.GUI.Win.Settings;
using Vok.GUI.Win.Tools;
using Vok.GUI.Win.Tools.Audio;
using Vok.GUI.Win.Tools.Homepage;
using Vok.GUI.Win.Training;
using Vok.GUI.Win.Training.Memo;
using Vok.GUI.Win.Training.Puzzle;
using Vok.GUI.Win.Training.Sys;
using Vok.GUI.Win.Tutorial;
using Vok.GUI.Win.Upgrade;
using Vok.GUI.Win.User;
using Vok.GUI.Win.VEntry.Sty;
using Vok.GUI.Win.VF;

using Vok.Data.Win;
using Vok.AudioVideo.Win;

namespace Vok.GUI.Win
{
    /// <summary>
    /// Implements the cForms overrides for Windows Forms. Each request is answered by a control
    /// kept in the mForm slot indexed by the integer value of its nForm, so one instance per form
    /// kind lives for the whole run of this object.
    /// </summary>
    class cFormsWin : cForms
    {

        /// <summary>
        /// Main reads this only inside its gV.Confirm(false) branch. With the value None, neither
        /// the AudioCut nor the ZConfig test matches, so bVFAvailable stays true.
        /// </summary>
        internal const nForm meSTART_ZFORM_DEV = nForm.None;

        const nBringToFrontMode meBRING_TO_FRONT_MODE = nBringToFrontMode.FormStack;

        const bool mbUSE_FORM_CLOSE = true;


#region DEFINITIONS

        /// <summary>
        /// The window a form is logically opened from. ShowModalForm uses it to choose which window
        /// gets the saved help topic back. None is only the starting value in CreateForm and is
        /// replaced by every branch of its switch.
        /// </summary>
        internal enum nContext
        {
            None = -1,
            Frame,
            OutputFrame,
        }

        /// <summary>
        /// The host a form's control is placed in. HideUserControl accepts only Frame and
        /// OutputFrame, and the UserControl overload of SetAutoScaleModeOfClientSize accepts all
        /// four non-None values. None marks a standalone window.
        /// </summary>
        internal enum nParentForm
        {
            None = -1,
            Frame,
            OutputFrame,
            FilterV7,
            FilterForm
        }

        /// <summary>
        /// Decides how FormHide treats a form. Modal, MedShow and Hint entries are hidden as
        /// windows with their layer reset to 0, and UserControl entries are detached from their
        /// host through HideUserControl.
        /// </summary>
        internal enum nFormType
        {
            Modal,
            UserControl,
            MedShow,
            Hint
        }

        enum nBringToFrontMode
        {
            None,
            FormActivated,
            FormShown,
            FormStack
        }

#endregion

        /// <summary>
        /// Running counter raised by PrepareFormShow on every show. It is never lowered, so each
        /// show receives a larger layer than any show before it. FormHide writes 0 only to the
        /// hidden form's own layer.
        /// </summary>
        private int miLayer;

        /// <summary>
        /// Passed to the constructor of every control the accessors create. It stays null until
        /// Init, so an accessor read before Init hands null to the new control, and that control
        /// stays cached.
        /// </summary>
        private cSessionWin mSession;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        internal static void Main(string[] args)
        {
            // Handed to gM.Initialize. It starts as true and is cleared only in the development
            // branch below.
            bool bVFAvailable = true;
            // WinForms requires SetCompatibleTextRenderingDefault to run before the first window
            // is created, otherwise it throws InvalidOperationException. These two calls therefore
            // come first in Main.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // This branch runs only when gV.Confirm(false) returns true. Its only effect is on
            // bVFAvailable.
            if (gV.Confirm(false))
            {
                nForm eForm = meSTART_ZFORM_DEV;

                // AudioCut and ZConfig start without the vocabulary file support.
                if (eForm == nForm.AudioCut || eForm == nForm.ZConfig)
                    bVFAvailable = false;
            }

            // gM must be initialized before any form or session is created, because they read its
            // state.
            gM.Initialize(new cOSWin(), new cDataWin(), new cAudioVideoWin(), new Vok.Core.UI.cSkin(gM.nVersion.V6), Application.StartupPath, Application.CompanyName, bVFAvailable);

            // The help object is built for version V6 and handed to the session together with this
            // forms manager.
            Info.cHelpWin HelpWin = new Info.cHelpWin(gM.nVersion.V6);

            // Created without a session. The accessors pass mSession to every control they build,
            // so Init must supply the session before the first control is created.
            cFormsWin FormsWin = new cFormsWin();

            // The session receives the default UI language from the install info, the publisher
            // from the access object, this forms manager, the help object and the command-line
            // arguments.
            cSessionWin Session = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, FormsWin, HelpWin, args);
            // The frame window created by the session is the main form of the message loop. When
            // it closes, the application ends.
            Application.Run(Session.W.WFrame);
        }


        // semi-user controls
        private Stack<nForm> mFormStack = new Stack<nForm>();


        /// <summary>
        /// One slot per nForm value, all null until Form fills them. Because the enum's integer
        /// value is the index, an nForm whose value lies outside 0 to miFORM_COUNT - 1 makes Form
        /// throw IndexOutOfRangeException.
        /// </summary>
        private cForm[] mForm = new cForm[miFORM_COUNT];

        #region WINDOW

        #region STARTUP

        /// <summary>
        /// Leaves mSession and every mForm slot empty. Init supplies the session later.
        /// </summary>
        internal cFormsWin()
        {

        }


        /// <summary>
        /// Stores the session that every later control constructor receives.
        /// </summary>
        internal void Init(cSessionWin vSession)
        {
            // The session may be set only once. A second call is reported.
            if (mSession != null) gM.UnexpectedCase("");
            // The assignment runs even after gM.UnexpectedCase, so on a second call the newer
            // session replaces the first.
            mSession = vSession;



        }



        #endregion


        #region HANDLE
        /// <summary>
        /// When the appropriate cForm is inited first, then another cForm who must be child of first form is called, it is possible this another cForm is closed together with the calling cForm before the not inited cForm could be initialized
        /// <para>error message: Object reference not set to an instance of an object</para>
        /// </summary>

        private cForm Form(nForm veForm)
        {
            // The enum value doubles as the array index into mForm.
            int iNr = (int)veForm;

            // The first request for a form builds its entry. After that, the same cForm is
            // returned for the lifetime of this object, so its type, host and context never
            // change.
            if (mForm[iNr] == null)
                CreateForm(veForm);

            return mForm[iNr];
        }


        /// <summary>
        /// Fixes the type, host and context of a form for its lifetime. A form not listed is
        /// treated as a modal dialog in the Frame context.
        /// </summary>
        private void CreateForm(nForm veForm)
        {

            // These defaults are overwritten by every branch of the switch below, including the
            // default branch.
            nParentForm eParent = nParentForm.None;
            nContext eContext = nContext.None;
            nFormType eType = nFormType.Modal;

            // Example: nForm.PrintList matches the output group and gets host OutputFrame, context
            // OutputFrame and type UserControl. nForm.Options matches no group and ends as a Modal
            // window with no host in the Frame context.
            switch (veForm)
            {

                // Each form in this group is also accepted by ShowFrameChildForm, whose checks
                // require type UserControl and context Frame.
                case nForm.Activity:
                case nForm.ActivityType:
                case nForm.Connect:
                case nForm.CreateVF:
                case nForm.Crossword:
                case nForm.Edit:
                case nForm.EditType:
                case nForm.Filter_Normal:
                case nForm.FilterV7:
                case nForm.Language:
                case nForm.Memo:
                case nForm.Title:
                case nForm.Training:
                case nForm.TrainType:
                case nForm.TutStartSimpleV7:
                case nForm.TutUnit:
                case nForm.Welcome:

                    // These forms are user controls embedded in Frame rather than separate
                    // windows.
                    eParent = nParentForm.Frame;
                    eContext = nContext.Frame;
                    eType = nFormType.UserControl;
                    break;




                case nForm.CompileMedia:
                case nForm.ExportVF:
                case nForm.ExportSwap:
                case nForm.PrintCard:
                case nForm.PrintCross:
                case nForm.PrintDoc:
                case nForm.PrintList:
                case nForm.SmartAudio:
                case nForm.SmartMobile:
                case nForm.TextFile:

                    // These forms are user controls embedded in the output frame.
                    eParent = nParentForm.OutputFrame;
                    eContext = nContext.OutputFrame;
                    eType = nFormType.UserControl;
                    break;




                // ShowModalForm checks that the type is Modal, and these forms pass. Their
                // OutputFrame context decides where the help topic is restored.
                case nForm.ExportVFInfo:
                case nForm.OutSimple:
                case nForm.Preview:
                case nForm.PrintCardHeader:
                case nForm.PrintCardInfo:
                case nForm.PrintCrossInfo:
                case nForm.PrintListInfo:
                case nForm.SmartAudioInfo:
                case nForm.SmartAudioSeq:
                case nForm.SmartAudioPreview:
                case nForm.SmartMobileInfo:
                case nForm.SmartMobilePreview:
                    // These dialogs are modal and have no host, but they are opened from the
                    // output context. ShowModalForm uses that context to restore help.
                    eParent = nParentForm.None;
                    eContext = nContext.OutputFrame;
                    eType = nFormType.Modal;
                    break;




                // The modal filter is hosted by FilterForm. See ShowModalForm and FormHide.
                case nForm.Filter_Modal:
                    eParent = nParentForm.FilterForm;
                    eContext = nContext.Frame;
                    eType = nFormType.Modal;
                    break;



                // Filter_V7 differs from FilterV7. FilterV7 is itself a user control hosted by
                // Frame, while Filter_V7 is hosted by FilterV7, so its scale mode follows the
                // stored meAutoScaleModeFilterV7.
                case nForm.Filter_V7:
                    eParent = nParentForm.FilterV7;
                    eContext = nContext.Frame;
                    eType = nFormType.UserControl;
                    break;



                // MedShow gets its own type. ShowIndependentForm shows it modeless, and FormHide
                // hides it like a window without the Filter_Modal special case.
                case nForm.MedShow:
                    eParent = nParentForm.None;
                    eContext = nContext.Frame;
                    eType = nFormType.MedShow;
                    break;


                // Hint is handled like MedShow. ShowModalForm additionally hides a visible hint
                // before opening any dialog.
                case nForm.Hint:
                    eParent = nParentForm.None;
                    eContext = nContext.Frame;
                    eType = nFormType.Hint;
                    break;




                default:
                    eParent = nParentForm.None;
                    eContext = nContext.Frame;
                    eType = nFormType.Modal;

                    break;

            }

            // Forms listed here start out as UI-resolved. All others are marked through
            // SetUIResolved.
            bool bFormIsUIResolved = false;

            // The second switch sets the initial UIResolved flag independently of the type. Edit,
            // for example, is a Frame user control and UI-resolved from the start, so FormsClose
            // treats it as resolved even before SetUIResolved is called.
            switch (veForm)
            {
                case nForm.Account:
                case nForm.AudioCut:
                case nForm.Colors:
                case nForm.Dict:
                case nForm.Edit:
                case nForm.Evaluate:
                case nForm.FileInfo:
                case nForm.Filter_Modal:
                case nForm.GrammarInfo:
                case nForm.HallOfFame:
                case nForm.ImportWeb:
                case nForm.InfoUser:
                case nForm.Media:
                case nForm.MediaCompose:
                case nForm.MediaEdit:
                case nForm.Options:
                case nForm.Preview:
                case nForm.TutStart:
                case nForm.UpdateLoad:


                    bFormIsUIResolved = true;
                    break;

                default:
                    bFormIsUIResolved = false;

                    break;


            }
  

            // This is created once per form. Later calls to Form reuse it.
            mForm[(int)veForm] = new cForm(veForm, eType, bFormIsUIResolved, eParent, eContext);
        }


        #endregion

#endregion





        /// <summary>
        /// Hands an already built frame to the Frame entry through cForm.Init, the same call the
        /// WFrame accessor makes when it builds the frame itself.
        /// </summary>
        internal void SetWFrame(Frame.wFrame vwFrame)
        {
            cForm WFrame = Form(nForm.Frame);



            WFrame.Init(vwFrame);
        }

        /// <summary>
        /// Does the same for the output frame, so WOutputFrame later returns this instance instead
        /// of building its own.
        /// </summary>
        internal void SetWOutputFrame(wOutputFrame vwOutputFrame)
        {
            cForm WOutputFrame = Form(nForm.OutputFrame);



            WOutputFrame.Init(vwOutputFrame);
        }


        /// <summary>
        /// Reading the type creates the entry if it is missing, so a query about a form never shown
        /// allocates its cForm but does not build its control.
        /// </summary>
        internal bool IsFormModal(nForm veForm)
        {
            return Form(veForm).Type == nFormType.Modal;
        }

        internal bool IsUserControl(nForm veForm)
        {
            return Form(veForm).Type == nFormType.UserControl;
        }

        /// <summary>
        /// The returned host comes from CreateForm's table. For example, Filter_Modal answers
        /// FilterForm and Preview answers None.
        /// </summary>
        internal nParentForm ParentForm(nForm veForm)
        {
            return Form(veForm).ParentForm;
        }

        /// <summary>
        /// Like the other queries here, this builds only the cForm entry on first use, never the
        /// control.
        /// </summary>
        internal nContext Context(nForm veForm)
        {
            return Form(veForm).Context;
        }




        #region ALL FORMS



        /// <summary>
        /// Each accessor creates its control on first access and caches it in the form entry. Later
        /// calls return the same instance until the entry gets a new control.
        /// </summary>
        internal User.wAccount WAccount
        {
            get
            {
                // Form creates the cForm entry if needed. The control is built separately in the
                // next step, only when the entry has none.
                cForm Frm = Form(nForm.Account);

                if (Frm.ControlIsNull)
                    Frm.Init(new wAccount(mSession));

                // The cast assumes the entry holds a wAccount. Any other control in this slot
                // would throw InvalidCastException.
                return (User.wAccount)Frm.Control;
            }
        }

        /// <summary>
        /// AccountConfirm matches no group in CreateForm, so it is a Modal window in the Frame
        /// context. Its wrapper returns the control's cOS.DialogResult unchanged.
        /// </summary>
        internal User.wAccountConfirm WAccountConfirm
        {
            get
            {
                cForm Frm = Form(nForm.AccountConfirm);

                if (Frm.ControlIsNull)
                    Frm.Init(new User.wAccountConfirm(mSession));

                return (User.wAccountConfirm)Frm.Control;
            }
        }



        /// <summary>
        /// Activity is a Frame user control in CreateForm's table, so it is meant to be shown
        /// through ShowFrameChildForm rather than as a dialog.
        /// </summary>
        internal User.wActivity WActivity
        {
            get
            {
                cForm Frm = Form(nForm.Activity);

                if (Frm.ControlIsNull)
                    Frm.Init(new wActivity(mSession));

                return (User.wActivity)Frm.Control;
            }
        }


        /// <summary>
        /// ActivityType is also hosted by Frame as a user control.
        /// </summary>
        internal VF.wActivityType WActivityType
        {
            get
            {
                cForm Frm = Form(nForm.ActivityType);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wActivityType(mSession));

                return (VF.wActivityType)Frm.Control;
            }
        }





        internal Upgrade.wAskConvert WAskConvert
        {
            get
            {
                cForm Frm = Form(nForm.AskConvert);

                if (Frm.ControlIsNull)
                    Frm.Init(new wAskConvert(mSession));

                return (Upgrade.wAskConvert)Frm.Control;
            }
        }

        internal Tools.Audio.wAudioConvert WAudioConvert
        {
            get
            {
                cForm Frm = Form(nForm.AudioConvert);

                if (Frm.ControlIsNull)
                    Frm.Init(new wAudioConvert(mSession));

                return (Tools.Audio.wAudioConvert)Frm.Control;
            }
        }

        internal Tools.Audio.wAudioConvertOpt WAudioConvertOpt
        {
            get
            {
                cForm Frm = Form(nForm.AudioConvertOpt);

                if (Frm.ControlIsNull)
                    Frm.Init(new wAudioConvertOpt(mSession));

                return (Tools.Audio.wAudioConvertOpt)Frm.Control;
            }
        }

        /// <summary>
        /// AudioCut is UI-resolved from creation. When it is the development start form, Main
        /// clears bVFAvailable before gM.Initialize.
        /// </summary>
        internal Tools.Audio.wAudioCut WAudioCut
        {
            get
            {
                cForm Frm = Form(nForm.AudioCut);

                if (Frm.ControlIsNull)
                    Frm.Init(new wAudioCut(mSession));

                return (Tools.Audio.wAudioCut)Frm.Control;
            }
        }

        internal Tools.Audio.wAudioCutInfo WAudioCutInfo
        {
            get
            {
                cForm Frm = Form(nForm.AudioCutInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new wAudioCutInfo(mSession));

                return (Tools.Audio.wAudioCutInfo)Frm.Control;
            }
        }

        internal Tools.Audio.wAudioCutOpt WAudioCutOpt
        {
            get
            {
                cForm Frm = Form(nForm.AudioCutOpt);

                if (Frm.ControlIsNull)
                    Frm.Init(new wAudioCutOpt(mSession));

                return (Tools.Audio.wAudioCutOpt)Frm.Control;
            }
        }


        internal Tools.Audio.wAudioDatabase WAudioDatabase
        {
            get
            {
                cForm Frm = Form(nForm.AudioDatabase);

                if (Frm.ControlIsNull)
                    Frm.Init(new wAudioDatabase(mSession));

                return (Tools.Audio.wAudioDatabase)Frm.Control;
            }
        }

        internal Tools.Audio.wAudioList WAudioList
        {
            get
            {
                cForm Frm = Form(nForm.AudioList);

                if (Frm.ControlIsNull)
                    Frm.Init(new wAudioList(mSession));

                return (Tools.Audio.wAudioList)Frm.Control;
            }
        }

        internal Tools.Audio.wAudioMain WAudioMain
        {
            get
            {
                cForm Frm = Form(nForm.AudioMain);

                if (Frm.ControlIsNull)
                    Frm.Init(new wAudioMain(mSession));

                return (Tools.Audio.wAudioMain)Frm.Control;
            }
        }

        internal Export.Printing.wAudioPrint WAudioPrint
        {
            get
            {
                cForm Frm = Form(nForm.AudioPrint);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Printing.wAudioPrint(mSession));

                return (Export.Printing.wAudioPrint)Frm.Control;
            }
        }

        /// <summary>
        /// BackgroundWorker falls into CreateForm's default branch, which makes it a Modal window
        /// in the Frame context.
        /// </summary>
        internal UI.wBackgroundWorker WBackgroundWorker
        {
            get
            {
                cForm Frm = Form(nForm.BackgroundWorker);

                if (Frm.ControlIsNull)
                    Frm.Init(new UI.wBackgroundWorker(mSession));

                return (UI.wBackgroundWorker)Frm.Control;
            }
        }

        internal Training.wBreak WBreak
        {
            get
            {
                cForm Frm = Form(nForm.Break);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.wBreak(mSession));

                return (Training.wBreak)Frm.Control;
            }
        }

        /// <summary>
        /// Colors is UI-resolved from creation. A resolved Colors entry is closed by FormsClose
        /// only when vbCloseWColors is set.
        /// </summary>
        internal UI.wColors WColors
        {
            get
            {
                cForm Frm = Form(nForm.Colors);

                if (Frm.ControlIsNull)
                    Frm.Init(new UI.wColors(mSession));

                return (UI.wColors)Frm.Control;
            }
        }

        /// <summary>
        /// CompileMedia is a user control in the output frame. Its info dialog, CompileMediaInfo,
        /// is not listed in CreateForm and therefore becomes a Modal Frame-context window.
        /// </summary>
        internal Export.MedColl.wCompileMedia WCompileMedia
        {
            get
            {
                cForm Frm = Form(nForm.CompileMedia);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.MedColl.wCompileMedia(mSession));

                return (Export.MedColl.wCompileMedia)Frm.Control;
            }
        }

        internal Export.MedColl.wCompileMediaInfo WCompileMediaInfo
        {
            get
            {
                cForm Frm = Form(nForm.CompileMediaInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.MedColl.wCompileMediaInfo(mSession));

                return (Export.MedColl.wCompileMediaInfo)Frm.Control;
            }
        }

        /// <summary>
        /// Connect is a Frame user control. Its wrapper calls Show through the control's mU member
        /// instead of calling the control directly.
        /// </summary>
        internal Training.wConnect WConnect
        {
            get
            {
                cForm Frm = Form(nForm.Connect);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.wConnect(mSession));

                return (Training.wConnect)Frm.Control;
            }
        }

        internal Training.wContUnit WContUnit
        {
            get
            {
                cForm Frm = Form(nForm.ContUnit);

                if (Frm.ControlIsNull)
                    Frm.Init(new wContUnit(mSession));

                return (Training.wContUnit)Frm.Control;
            }
        }

        internal Upgrade.wConvertVT1 WConvertVT1
        {
            get
            {
                cForm Frm = Form(nForm.ConvertVT1);

                if (Frm.ControlIsNull)
                    Frm.Init(new wConvertVT1(mSession));

                return (Upgrade.wConvertVT1)Frm.Control;
            }
        }

        internal Upgrade.wConvertVT2 WConvertVT2
        {
            get
            {
                cForm Frm = Form(nForm.ConvertVT2);

                if (Frm.ControlIsNull)
                    Frm.Init(new wConvertVT2(mSession));

                return (Upgrade.wConvertVT2)Frm.Control;
            }
        }

        internal Upgrade.wConvertVT3 WConvertVT3
        {
            get
            {
                cForm Frm = Form(nForm.ConvertVT3);

                if (Frm.ControlIsNull)
                    Frm.Init(new wConvertVT3(mSession));

                return (Upgrade.wConvertVT3)Frm.Control;
            }
        }

        internal Upgrade.wConvertVT4 WConvertVT4
        {
            get
            {
                cForm Frm = Form(nForm.ConvertVT4);

                if (Frm.ControlIsNull)
                    Frm.Init(new wConvertVT4(mSession));

                return (Upgrade.wConvertVT4)Frm.Control;
            }
        }

        internal VF.wCreateVF WCreateVF
        {
            get
            {
                cForm Frm = Form(nForm.CreateVF);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wCreateVF(mSession));

                return (VF.wCreateVF)Frm.Control;
            }
        }

        internal Info.wCredits WCredits
        {
            get
            {
                cForm Frm = Form(nForm.Credits);

                if (Frm.ControlIsNull)
                    Frm.Init(new wCredits(mSession));

                return (Info.wCredits)Frm.Control;
            }
        }

        /// <summary>
        /// Crossword is a Frame user control. CrosswordRatio reads its PicCrosswordRatio, which
        /// builds this control if it does not exist yet.
        /// </summary>
        internal Training.Puzzle.wCrossword WCrossword
        {
            get
            {
                cForm Frm = Form(nForm.Crossword);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.Puzzle.wCrossword(mSession));

                return (Training.Puzzle.wCrossword)Frm.Control;
            }
        }

        internal Training.Puzzle.wCrosswordCreate WCrosswordCreate
        {
            get
            {
                cForm Frm = Form(nForm.CrosswordCreate);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.Puzzle.wCrosswordCreate(mSession));

                return (Training.Puzzle.wCrosswordCreate)Frm.Control;
            }
        }

        /// <summary>
        /// Dict is UI-resolved from creation. WDict2 returns this same instance through the IwDict
        /// interface.
        /// </summary>
        internal Dictionary.wDict WDict
        {
            get
            {
                cForm Frm = Form(nForm.Dict);

                if (Frm.ControlIsNull)
                    Frm.Init(new Dictionary.wDict(mSession));

                return (Dictionary.wDict)Frm.Control;
            }
        }

        internal Dictionary.wDictOpt WDictOpt
        {
            get
            {
                cForm Frm = Form(nForm.DictOpt);

                if (Frm.ControlIsNull)
                    Frm.Init(new wDictOpt(mSession));

                return (Dictionary.wDictOpt)Frm.Control;
            }
        }

        /// <summary>
        /// Edit appears in both lists in CreateForm: it is a Frame user control and is UI-resolved
        /// from the start.
        /// </summary>
        internal Editing.wEdit WEdit
        {
            get
            {
                cForm Frm = Form(nForm.Edit);

                if (Frm.ControlIsNull)
                    Frm.Init(new Editing.wEdit(mSession));

                return (Editing.wEdit)Frm.Control;
            }
        }

        internal Editing.wEditCat WEditCat
        {
            get
            {
                cForm Frm = Form(nForm.EditCat);

                if (Frm.ControlIsNull)
                    Frm.Init(new Editing.wEditCat(mSession));

                return (Editing.wEditCat)Frm.Control;
            }
        }

        internal Editing.wEditCats WEditCats
        {
            get
            {
                cForm Frm = Form(nForm.EditCats);

                if (Frm.ControlIsNull)
                    Frm.Init(new Editing.wEditCats(mSession));

                return (Editing.wEditCats)Frm.Control;
            }
        }

        internal Editing.wEditTable WEditTable
        {
            get
            {
                cForm Frm = Form(nForm.EditTable);

                if (Frm.ControlIsNull)
                    Frm.Init(new Editing.wEditTable(mSession));

                return (Editing.wEditTable)Frm.Control;
            }
        }

        internal Editing.wEditOpt WEditOpt
        {
            get
            {
                cForm Frm = Form(nForm.EditOpt);

                if (Frm.ControlIsNull)
                    Frm.Init(new Editing.wEditOpt(mSession));

                return (Editing.wEditOpt)Frm.Control;
            }
        }

        internal Editing.wEditTwins WEditTwins
        {
            get
            {
                cForm Frm = Form(nForm.EditTwins);

                if (Frm.ControlIsNull)
                    Frm.Init(new Editing.wEditTwins(mSession));

                return (Editing.wEditTwins)Frm.Control;
            }
        }

        internal Editing.wEditType WEditType
        {
            get
            {
                cForm Frm = Form(nForm.EditType);

                if (Frm.ControlIsNull)
                    Frm.Init(new Editing.wEditType(mSession));

                return (Editing.wEditType)Frm.Control;
            }
        }

        internal Editing.wEditView WEditView
        {
            get
            {
                cForm Frm = Form(nForm.EditView);

                if (Frm.ControlIsNull)
                    Frm.Init(new Editing.wEditView(mSession));

                return (Editing.wEditView)Frm.Control;
            }
        }

        internal UI.wEmpty WEmpty
        {
            get
            {
                cForm Frm = Form(nForm.Empty);

                if (Frm.ControlIsNull)
                    Frm.Init(new UI.wEmpty(mSession));

                return (UI.wEmpty)Frm.Control;
            }
        }

        internal UI.wEmptyFrameChild WEmptyFrameChild
        {
            get
            {
                cForm Frm = Form(nForm.EmptyFrameChild);

                if (Frm.ControlIsNull)
                    Frm.Init(new UI.wEmptyFrameChild(mSession));

                return (UI.wEmptyFrameChild)Frm.Control;
            }
        }

        internal Training.wEvaluate WEvaluate
        {
            get
            {
                cForm Frm = Form(nForm.Evaluate);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.wEvaluate(mSession));

                return (Training.wEvaluate)Frm.Control;
            }
        }

        internal Training.wExamResult WExamResult
        {
            get
            {
                cForm Frm = Form(nForm.ExamResult);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.wExamResult(mSession));

                return (Training.wExamResult)Frm.Control;
            }
        }

        /// <summary>
        /// ExportVF lives in the output frame, while its companion ExportVFInfo is a Modal dialog
        /// whose help topic returns to the output frame.
        /// </summary>
        internal Export.Voc.wExportVF WExportVF
        {
            get
            {
                cForm Frm = Form(nForm.ExportVF);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Voc.wExportVF(mSession));

                return (Export.Voc.wExportVF)Frm.Control;
            }
        }

        internal Export.Voc.wExportVFInfo WExportVFInfo
        {
            get
            {
                cForm Frm = Form(nForm.ExportVFInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Voc.wExportVFInfo(mSession));

                return (Export.Voc.wExportVFInfo)Frm.Control;
            }
        }

        internal wExportSwap WExportSwap
        {
            get
            {
                cForm Frm = Form(nForm.ExportSwap);

                if (Frm.ControlIsNull)
                    Frm.Init(new wExportSwap(mSession));

                return (wExportSwap)Frm.Control;
            }
        }

        internal Online.wExtract WExtract
        {
            get
            {
                cForm Frm = Form(nForm.Extract);

                if (Frm.ControlIsNull)
                    Frm.Init(new Online.wExtract(mSession));

                return (Online.wExtract)Frm.Control;
            }
        }

        internal VF.wFileInfo WFileInfo
        {
            get
            {
                cForm Frm = Form(nForm.FileInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wFileInfo(mSession));

                return (VF.wFileInfo)Frm.Control;
            }
        }

        /// <summary>
        /// FilterForm is the host window of Filter_Modal. ShowModalForm shows this form as the
        /// dialog, and FormsClose always closes it after its loop.
        /// </summary>
        internal VF.wFilterForm WFilterForm
        {
            get
            {
                cForm Frm = Form(nForm.FilterForm);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wFilterForm(mSession));

                return (VF.wFilterForm)Frm.Control;
            }
        }

        /// <summary>
        /// FilterV7 is a Frame user control that hosts Filter_V7. The scale mode it receives is
        /// stored in meAutoScaleModeFilterV7 for the control inside it.
        /// </summary>
        internal VF.wFilterV7 WFilterV7
        {
            get
            {
                cForm Frm = Form(nForm.FilterV7);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wFilterV7(mSession));

                return (VF.wFilterV7)Frm.Control;
            }
        }

        /// <summary>
        /// The same filter class is used for both entries. The constructor argument says which host
        /// it belongs to.
        /// </summary>
        internal VF.wFilter WFilter_Modal
        {
            get
            {
                cForm Frm = Form(nForm.Filter_Modal);

                // The Filter_Modal entry is Modal with FilterForm as its host. The control is told
                // the same host through the constructor argument.
                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wFilter(mSession, wFilter.nParent.FilterForm));

                return (VF.wFilter)Frm.Control;
            }
        }

        internal VF.wFilter WFilter_Normal
        {
            get
            {
                cForm Frm = Form(nForm.Filter_Normal);

                // Filter_Normal uses the same filter class, but its entry is a Frame user control.
                // FormsClose closes it only when vbCloseWFilter_Normal is set.
                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wFilter(mSession, VF.wFilter.nParent.Frame));

                return (VF.wFilter)Frm.Control;
            }
        }

        internal VF.wFilterOpt WFilterOpt
        {
            get
            {
                cForm Frm = Form(nForm.FilterOpt);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wFilterOpt(mSession));

                return (VF.wFilterOpt)Frm.Control;
            }
        }

        /// <summary>
        /// FormsClose always skips Frame. Main runs the message loop on the frame the session
        /// exposes, and ShowModalForm brings Frame to the front when the modal stack is empty.
        /// </summary>
        internal Frame.wFrame WFrame
        {
            get
            {
                cForm Frm = Form(nForm.Frame);

                // A frame is built here only when SetWFrame has not attached one to the entry
                // before.
                if (Frm.ControlIsNull)
                    Frm.Init(new Frame.wFrame(mSession));

                return (Frame.wFrame)Frm.Control;
            }
        }

        internal Access.wFullVersion WFullVersion
        {
            get
            {
                cForm Frm = Form(nForm.FullVersion);

                if (Frm.ControlIsNull)
                    Frm.Init(new wFullVersion(mSession));

                return (Access.wFullVersion)Frm.Control;
            }
        }

        internal Med.wGrammarInfo WGrammarInfo
        {
            get
            {
                cForm Frm = Form(nForm.GrammarInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new Med.wGrammarInfo(mSession));

                return (Med.wGrammarInfo)Frm.Control;
            }
        }

        internal wHallOfFame WHallOfFame
        {
            get
            {
                cForm Frm = Form(nForm.HallOfFame);

                if (Frm.ControlIsNull)
                    Frm.Init(new wHallOfFame(mSession));

                return (wHallOfFame)Frm.Control;
            }
        }

        /// <summary>
        /// Hint has its own type. FormsClose closes a resolved hint only when vbCloseWHint is set,
        /// and ShowModalForm hides it when it is visible.
        /// </summary>
        internal Info.wHint WHint
        {
            get
            {
                cForm Frm = Form(nForm.Hint);

                if (Frm.ControlIsNull)
                    Frm.Init(new wHint(mSession));

                return (Info.wHint)Frm.Control;
            }
        }

        internal Online.wImportWeb WImportWeb
        {
            get
            {
                cForm Frm = Form(nForm.ImportWeb);

                if (Frm.ControlIsNull)
                    Frm.Init(new Online.wImportWeb(mSession));

                return (Online.wImportWeb)Frm.Control;
            }
        }

        internal Info.wInfoFolders WInfoFolders
        {
            get
            {
                cForm Frm = Form(nForm.InfoFolders);

                if (Frm.ControlIsNull)
                    Frm.Init(new wInfoFolders(mSession));

                return (Info.wInfoFolders)Frm.Control;
            }
        }

        internal wInfoUser WInfoUser
        {
            get
            {
                cForm Frm = Form(nForm.InfoUser);

                if (Frm.ControlIsNull)
                    Frm.Init(new wInfoUser(mSession));

                return (User.wInfoUser)Frm.Control;
            }
        }

        internal Online.wInternet WInternet
        {
            get
            {
                cForm Frm = Form(nForm.Internet);

                if (Frm.ControlIsNull)
                    Frm.Init(new Online.wInternet(mSession));

                return (Online.wInternet)Frm.Control;
            }
        }

        internal VF.wLanguage WLanguage
        {
            get
            {
                cForm Frm = Form(nForm.Language);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wLanguage(mSession));

                return (VF.wLanguage)Frm.Control;
            }
        }

        /// <summary>
        /// A resolved Login is closed by FormsClose only when vbCloseWLogin is set. Its wrapper has
        /// two overloads with different result types.
        /// </summary>
        internal User.wLogin WLogin
        {
            get
            {
                cForm Frm = Form(nForm.Login);

                if (Frm.ControlIsNull)
                    Frm.Init(new User.wLogin(mSession));

                return (User.wLogin)Frm.Control;
            }
        }

        internal wMedia WMedia
        {
            get
            {
                cForm Frm = Form(nForm.Media);

                if (Frm.ControlIsNull)
                    Frm.Init(new wMedia(mSession));

                return (Editing.wMedia)Frm.Control;
            }
        }

        internal Export.MedColl.wMediaCompose WMediaCompose
        {
            get
            {
                cForm Frm = Form(nForm.MediaCompose);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.MedColl.wMediaCompose(mSession));

                return (Export.MedColl.wMediaCompose)Frm.Control;
            }
        }

        internal Med.wMediaEdit WMediaEdit
        {
            get
            {
                cForm Frm = Form(nForm.MediaEdit);

                if (Frm.ControlIsNull)
                    Frm.Init(new Med.wMediaEdit(mSession));

                return (Med.wMediaEdit)Frm.Control;
            }
        }

        internal Editing.wMediaOpt WMediaOpt
        {
            get
            {
                cForm Frm = Form(nForm.MediaOpt);

                if (Frm.ControlIsNull)
                    Frm.Init(new wMediaOpt(mSession));

                return (Editing.wMediaOpt)Frm.Control;
            }
        }

        internal Med.wMediaSelect WMediaSelect
        {
            get
            {
                cForm Frm = Form(nForm.MediaSelect);

                if (Frm.ControlIsNull)
                    Frm.Init(new Med.wMediaSelect(mSession));

                return (Med.wMediaSelect)Frm.Control;
            }
        }

        internal Med.wMedNotFound WMedNotFound
        {
            get
            {
                cForm Frm = Form(nForm.MedNotFound);

                if (Frm.ControlIsNull)
                    Frm.Init(new Med.wMedNotFound(mSession));

                return (Med.wMedNotFound)Frm.Control;
            }
        }

        /// <summary>
        /// The same instance backs the MedShow interface property, WMedShowMediaForm and the window
        /// layout in ShowFormMedShow.
        /// </summary>
        internal Med.Play.wMedShow WMedShow
        {
            get
            {
                cForm Frm = Form(nForm.MedShow);

                if (Frm.ControlIsNull)
                    Frm.Init(new Med.Play.wMedShow(mSession));

                return (Med.Play.wMedShow)Frm.Control;
            }
        }

        internal Training.Memo.wMemo WMemo
        {
            get
            {
                cForm Frm = Form(nForm.Memo);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.Memo.wMemo(mSession));

                return (Training.Memo.wMemo)Frm.Control;
            }
        }

        internal Training.Memo.wMemoImages WMemoImages
        {
            get
            {
                cForm Frm = Form(nForm.MemoImages);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.Memo.wMemoImages(mSession));

                return (Training.Memo.wMemoImages)Frm.Control;
            }
        }

        internal Access.wNetLicence WNetLicence
        {
            get
            {
                cForm Frm = Form(nForm.NetLicence);

                if (Frm.ControlIsNull)
                    Frm.Init(new wNetLicence(mSession));

                return (Access.wNetLicence)Frm.Control;
            }
        }

        internal Upgrade.wNewShortcut WNewShortcut
        {
            get
            {
                cForm Frm = Form(nForm.NewShortcut);

                if (Frm.ControlIsNull)
                    Frm.Init(new wNewShortcut(mSession));

                return (Upgrade.wNewShortcut)Frm.Control;
            }
        }

        /// <summary>
        /// A resolved NewUser is closed by FormsClose only when vbCloseWNewUser is set.
        /// </summary>
        internal User.wNewUser WNewUser
        {
            get
            {
                cForm Frm = Form(nForm.NewUser);

                if (Frm.ControlIsNull)
                    Frm.Init(new wNewUser(mSession));

                return (User.wNewUser)Frm.Control;
            }
        }

        internal Training.wOptions WOptions
        {
            get
            {
                cForm Frm = Form(nForm.Options);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.wOptions(mSession));

                return (Training.wOptions)Frm.Control;
            }
        }

        /// <summary>
        /// OutputFrame hosts the export user controls. FormsClose closes it only after its loop,
        /// once the children in the loop have been closed.
        /// </summary>
        internal Export.wOutputFrame WOutputFrame
        {
            get
            {
                cForm Frm = Form(nForm.OutputFrame);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.wOutputFrame(mSession));

                return (Export.wOutputFrame)Frm.Control;
            }
        }

        internal Export.wOutSimple WOutSimple
        {
            get
            {
                cForm Frm = Form(nForm.OutSimple);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.wOutSimple(mSession));

                return (Export.wOutSimple)Frm.Control;
            }
        }

        internal Training.wPause WPause
        {
            get
            {
                cForm Frm = Form(nForm.Pause);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.wPause(mSession));

                return (Training.wPause)Frm.Control;
            }
        }

        internal wPicStyle WPicStyle
        {
            get
            {
                cForm Frm = Form(nForm.PicStyle);

                if (Frm.ControlIsNull)
                    Frm.Init(new wPicStyle(mSession));

                return (Vok.GUI.Win.VEntry.Sty.wPicStyle)Frm.Control;
            }
        }

        /// <summary>
        /// Preview is UI-resolved from creation and Modal. Its OutputFrame context makes
        /// ShowModalForm hand the help topic back to the output frame.
        /// </summary>
        internal Export.Printing.wPreview WPreview
        {
            get
            {
                cForm Frm = Form(nForm.Preview);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Printing.wPreview(mSession));

                return (Export.Printing.wPreview)Frm.Control;
            }
        }

        internal Info.wPrgInfo WPrgInfo
        {
            get
            {
                cForm Frm = Form(nForm.PrgInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new Info.wPrgInfo(mSession));

                return (Info.wPrgInfo)Frm.Control;
            }
        }

        internal Export.Printing.wPrintCard WPrintCard
        {
            get
            {
                cForm Frm = Form(nForm.PrintCard);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Printing.wPrintCard(mSession));

                return (Export.Printing.wPrintCard)Frm.Control;
            }
        }

        internal Export.Printing.wPrintCardHeader WPrintCardHeader
        {
            get
            {
                cForm Frm = Form(nForm.PrintCardHeader);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Printing.wPrintCardHeader(mSession));

                return (Export.Printing.wPrintCardHeader)Frm.Control;
            }
        }

        internal Export.Printing.wPrintCardInfo WPrintCardInfo
        {
            get
            {
                cForm Frm = Form(nForm.PrintCardInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Printing.wPrintCardInfo(mSession));

                return (Export.Printing.wPrintCardInfo)Frm.Control;
            }
        }

        internal Export.Printing.wPrintCross WPrintCross
        {
            get
            {
                cForm Frm = Form(nForm.PrintCross);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Printing.wPrintCross(mSession));

                return (Export.Printing.wPrintCross)Frm.Control;
            }
        }

        internal Export.Printing.wPrintCrossInfo WPrintCrossInfo
        {
            get
            {
                cForm Frm = Form(nForm.PrintCrossInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Printing.wPrintCrossInfo(mSession));

                return (Export.Printing.wPrintCrossInfo)Frm.Control;
            }
        }


        internal Export.Printing.wPrintDoc WPrintDoc
        {
            get
            {
                cForm Frm = Form(nForm.PrintDoc);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Printing.wPrintDoc(mSession));

                return (Export.Printing.wPrintDoc)Frm.Control;
            }
        }

        internal Export.Printing.wPrinter WPrinter
        {
            get
            {
                cForm Frm = Form(nForm.Printer);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Printing.wPrinter(mSession));

                return (Export.Printing.wPrinter)Frm.Control;
            }
        }

        internal Export.Printing.wPrintList WPrintList
        {
            get
            {
                cForm Frm = Form(nForm.PrintList);

                // Same lazy creation as the other accessors, written as one line.
                if(Frm.ControlIsNull) Frm.Init(new Export.Printing.wPrintList(mSession));

                return (Export.Printing.wPrintList)Frm.Control;
            }
        }

        internal Export.Printing.wPrintListInfo WPrintListInfo
        {
            get
            {
                cForm Frm = Form(nForm.PrintListInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Printing.wPrintListInfo(mSession));

                return (Export.Printing.wPrintListInfo)Frm.Control;
            }
        }


        internal VF.wSaveAs WSaveAs
        {
            get
            {
                cForm Frm = Form(nForm.SaveAs);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wSaveAs(mSession));

                return (VF.wSaveAs)Frm.Control;
            }
        }

        internal Settings.wSaveSettings WSaveSettings
        {
            get
            {
                cForm Frm = Form(nForm.SaveSettings);

                if (Frm.ControlIsNull)
                    Frm.Init(new wSaveSettings(mSession));

                return (Settings.wSaveSettings)Frm.Control;
            }
        }

        internal Export.Audio.wSmartAudio WSmartAudio
        {
            get
            {
                cForm Frm = Form(nForm.SmartAudio);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Audio.wSmartAudio(mSession));

                return (Export.Audio.wSmartAudio)Frm.Control;
            }
        }

        internal Export.Audio.wSmartAudioInfo WSmartAudioInfo
        {
            get
            {
                cForm Frm = Form(nForm.SmartAudioInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Audio.wSmartAudioInfo(mSession));

                return (Export.Audio.wSmartAudioInfo)Frm.Control;
            }
        }

        internal Export.Audio.wSmartAudioPreview WSmartAudioPreview
        {
            get
            {
                cForm Frm = Form(nForm.SmartAudioPreview);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Audio.wSmartAudioPreview(mSession));

                return (Export.Audio.wSmartAudioPreview)Frm.Control;
            }
        }
        internal Export.Audio.wSmartAudioSeq WSmartAudioSeq
        {
            get
            {
                cForm Frm = Form(nForm.SmartAudioSeq);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Audio.wSmartAudioSeq(mSession));

                return (Export.Audio.wSmartAudioSeq)Frm.Control;
            }
        }

        internal Export.Video.wSmartMobile WSmartMobile
        {
            get
            {
                cForm Frm = Form(nForm.SmartMobile);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Video.wSmartMobile(mSession));

                return (Export.Video.wSmartMobile)Frm.Control;
            }
        }

        internal Export.Video.wSmartMobileInfo WSmartMobileInfo
        {
            get
            {
                cForm Frm = Form(nForm.SmartMobileInfo);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Video.wSmartMobileInfo(mSession));

                return (Export.Video.wSmartMobileInfo)Frm.Control;
            }
        }

        internal Export.Video.wSmartMobilePreview WSmartMobilePreview
        {
            get
            {
                cForm Frm = Form(nForm.SmartMobilePreview);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Video.wSmartMobilePreview(mSession));

                return (Export.Video.wSmartMobilePreview)Frm.Control;
            }
        }

        internal VF.wSort WSort
        {
            get
            {
                cForm Frm = Form(nForm.Sort);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wSort(mSession));

                return (VF.wSort)Frm.Control;
            }
        }

        internal Training.wSpeakTest WSpeakTest
        {
            get
            {
                cForm Frm = Form(nForm.SpeakTest);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.wSpeakTest(mSession));

                return (Training.wSpeakTest)Frm.Control;
            }
        }


        /// <summary>
        /// FormsClose never closes the splash screen, even when it is resolved.
        /// </summary>
        internal Info.wSplashScreen WSplashScreen
        {
            get
            {
                cForm Frm = Form(nForm.SplashScreen);

                if (Frm.ControlIsNull)
                    Frm.Init(new Info.wSplashScreen(mSession));

                return (Info.wSplashScreen)Frm.Control;
            }
        }

        internal wStyle WStyle
        {
            get
            {
                cForm Frm = Form(nForm.Style);

                if (Frm.ControlIsNull)
                    Frm.Init(new wStyle(mSession));

                return (Vok.GUI.Win.VEntry.Sty.wStyle)Frm.Control;
            }
        }

        internal User.wSubmitStat WSubmitStat
        {
            get
            {
                cForm Frm = Form(nForm.SubmitStat);

                if (Frm.ControlIsNull)
                    Frm.Init(new wSubmitStat(mSession));

                return (User.wSubmitStat)Frm.Control;
            }
        }

        internal Training.Sys.wSys WSys
        {
            get
            {
                cForm Frm = Form(nForm.Sys);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.Sys.wSys(mSession));

                return (Training.Sys.wSys)Frm.Control;
            }
        }

        internal Export.Text.wTextFile WTextFile
        {
            get
            {
                cForm Frm = Form(nForm.TextFile);

                if (Frm.ControlIsNull)
                    Frm.Init(new Export.Text.wTextFile(mSession));

                return (Export.Text.wTextFile)Frm.Control;
            }
        }

        /// <summary>
        /// Title is a Frame user control. When FormsClose is asked to close it, gM.UnexpectedCase
        /// is called first and the form is closed anyway.
        /// </summary>
        internal UI.wTitle WTitle
        {
            get
            {
                cForm Frm = Form(nForm.Title);

                if (Frm.ControlIsNull)
                    Frm.Init(new UI.wTitle(mSession));

                return (UI.wTitle)Frm.Control;
            }
        }

        internal Training.wTraining WTraining
        {
            get
            {
                cForm Frm = Form(nForm.Training);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.wTraining(mSession));

                return (Training.wTraining)Frm.Control;
            }
        }

        internal Training.wTrainType WTrainType
        {
            get
            {
                cForm Frm = Form(nForm.TrainType);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.wTrainType(mSession));

                return (Training.wTrainType)Frm.Control;
            }
        }


        internal Tutorial.wTutEnd WTutEnd
        {
            get
            {
                cForm Frm = Form(nForm.TutEnd);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tutorial.wTutEnd(mSession));

                return (Tutorial.wTutEnd)Frm.Control;
            }
        }

        internal Tutorial.wTutModel WTutModel
        {
            get
            {
                cForm Frm = Form(nForm.TutModel);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tutorial.wTutModel(mSession));

                return (Tutorial.wTutModel)Frm.Control;
            }
        }

        internal Tutorial.wTutProgress WTutProgress
        {
            get
            {
                cForm Frm = Form(nForm.TutProgress);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tutorial.wTutProgress(mSession));

                return (Tutorial.wTutProgress)Frm.Control;
            }
        }

        internal Tutorial.wTutRemark WTutRemark
        {
            get
            {
                cForm Frm = Form(nForm.TutRemark);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tutorial.wTutRemark(mSession));

                return (Tutorial.wTutRemark)Frm.Control;
            }
        }

        internal Tutorial.wTutStart WTutStart
        {
            get
            {
                cForm Frm = Form(nForm.TutStart);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tutorial.wTutStart(mSession));

                return (Tutorial.wTutStart)Frm.Control;
            }
        }

        internal Tutorial.wTutStartSimple WTutStartSimple
        {
            get
            {
                cForm Frm = Form(nForm.TutStartSimple);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tutorial.wTutStartSimple(mSession));

                return (Tutorial.wTutStartSimple)Frm.Control;
            }
        }

        internal Tutorial.wTutStartSimpleV7 WTutStartSimpleV7
        {
            get
            {
                cForm Frm = Form(nForm.TutStartSimpleV7);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tutorial.wTutStartSimpleV7(mSession));

                return (Tutorial.wTutStartSimpleV7)Frm.Control;
            }
        }

        internal Tutorial.wTutStats WTutStats
        {
            get
            {
                cForm Frm = Form(nForm.TutStats);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tutorial.wTutStats(mSession));

                return (Tutorial.wTutStats)Frm.Control;
            }
        }

        /// <summary>
        /// TutUnit gets the same treatment in FormsClose as Title and Filter_Normal: it is closed
        /// only on request, with gM.UnexpectedCase called before.
        /// </summary>
        internal Tutorial.wTutUnit WTutUnit
        {
            get
            {
                cForm Frm = Form(nForm.TutUnit);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tutorial.wTutUnit(mSession));

                return (Tutorial.wTutUnit)Frm.Control;
            }
        }

        internal Tutorial.wTutUnitOpt WTutUnitOpt
        {
            get
            {
                cForm Frm = Form(nForm.TutUnitOpt);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tutorial.wTutUnitOpt(mSession));

                return (Tutorial.wTutUnitOpt)Frm.Control;
            }
        }

        internal Training.wUnit WUnit
        {
            get
            {
                cForm Frm = Form(nForm.Unit);

                if (Frm.ControlIsNull)
                    Frm.Init(new Training.wUnit(mSession));

                return (Training.wUnit)Frm.Control;
            }
        }

        internal Online.wUpdateCheck WUpdateCheck
        {
            get
            {
                cForm Frm = Form(nForm.UpdateCheck);

                if (Frm.ControlIsNull)
                    Frm.Init(new Online.wUpdateCheck(mSession));

                return (Online.wUpdateCheck)Frm.Control;
            }
        }

        internal Online.wUpdateLoad WUpdateLoad
        {
            get
            {
                cForm Frm = Form(nForm.UpdateLoad);

                if (Frm.ControlIsNull)
                    Frm.Init(new Online.wUpdateLoad(mSession));

                return (Online.wUpdateLoad)Frm.Control;
            }
        }

        internal Access.wUserLevel WUserLevel
        {
            get
            {
                // Here the local variable carries the property's name but holds the cForm entry,
                // not the wUserLevel control.
                cForm WUserLevel = Form(nForm.UserLevel);

                if (WUserLevel.ControlIsNull)
                    WUserLevel.Init(new wUserLevel(mSession));

                return (Access.wUserLevel)WUserLevel.Control;
            }
        }

        internal VF.wVFileCopy WVFileCopy
        {
            get
            {
                cForm Frm = Form(nForm.VFileCopy);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wVFileCopy(mSession));

                return (VF.wVFileCopy)Frm.Control;
            }
        }

        internal VF.wVFileSelect WVFileSelect
        {
            get
            {
                cForm Frm = Form(nForm.VFileSelect);

                if (Frm.ControlIsNull)
                    Frm.Init(new VF.wVFileSelect(mSession));

                return (VF.wVFileSelect)Frm.Control;
            }
        }

        internal User.wWelcome WWelcome
        {
            get
            {
                cForm Frm = Form(nForm.Welcome);

                if (Frm.ControlIsNull)
                    Frm.Init(new wWelcome(mSession));

                return (User.wWelcome)Frm.Control;
            }
        }

        internal Online.Wiki.wWikiDownload WWikiDownload
        {
            get
            {
                cForm Frm = Form(nForm.WikiDownload);

                if (Frm.ControlIsNull)
                    Frm.Init(new Online.Wiki.wWikiDownload(mSession));

                return (Online.Wiki.wWikiDownload)Frm.Control;
            }
        }

        internal Online.Wiki.wWikiRef WWikiRef
        {
            get
            {
                cForm Frm = Form(nForm.WikiRef);

                if (Frm.ControlIsNull)
                    Frm.Init(new Vok.GUI.Win.Online.Wiki.wWikiRef(mSession));

                return (Vok.GUI.Win.Online.Wiki.wWikiRef)Frm.Control;
            }
        }

        internal Online.Wiki.wWikiUpload WWikiUpload
        {
            get
            {
                cForm Frm = Form(nForm.WikiUpload);

                if (Frm.ControlIsNull)
                    Frm.Init(new Online.Wiki.wWikiUpload(mSession));

                return (Online.Wiki.wWikiUpload)Frm.Control;
            }
        }


        /// <summary>
        /// ZConfig's entry is Modal by CreateForm's default branch, yet ShowIndependentForm accepts
        /// ZConfig and shows it with Show instead of ShowDialog.
        /// </summary>
        internal Vok.GUI.Win.Tools.wZConfig WZConfig
        {
            get
            {
                cForm Frm = Form(nForm.ZConfig);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tools.wZConfig(mSession));

                return (Tools.wZConfig)Frm.Control;
            }
        }

        internal Tools.Homepage.wZUrlConfig WZUrlConfig
        {
            get
            {
                cForm Frm = Form(nForm.ZUrlConfig);

                if (Frm.ControlIsNull)
                    Frm.Init(new wZUrlConfig(mSession));

                return (wZUrlConfig)Frm.Control;
            }
        }

        internal Tools.Audio.wZWavList WZWavList
        {
            get
            {
                cForm Frm = Form(nForm.ZWavList);

                if (Frm.ControlIsNull)
                    Frm.Init(new Tools.Audio.wZWavList(mSession));

                return (Tools.Audio.wZWavList)Frm.Control;
            }
        }

        #endregion






        protected override float CrosswordRatio
        {
            // This property creates the crossword control on first access.
            get { return WCrossword.PicCrosswordRatio; }
        }
        /// <summary>
        /// Exposes the lazily built media window through the IwMedShow interface. Reading it builds
        /// the window if needed.
        /// </summary>
        public override IwMedShow MedShow
        {
            get { return WMedShow; }
        }

        /// <summary>
        /// Reading this builds the media window if it does not exist yet, then returns its
        /// mMediaForm.
        /// </summary>
        protected override cMediaForm WMedShowMediaForm
        {
            get { return WMedShow.mMediaForm; }
        }

        /// <summary>
        /// Returns the WDict control as IwDict for the base class.
        /// </summary>
        protected override IwDict WDict2
        {
            get { return WDict; }
        }




        /// <summary>
        /// Each show gets a higher layer than every earlier one, so miLayer orders the shown forms.
        /// FormHide resets the layer to 0.
        /// </summary>
        void PrepareFormShow(cForm vForm)
        {

            // The log line is written only when gV.Confirm(false) is true.
            if (gV.Confirm(false))
                gM.LogLine("ShowForm " + vForm.Form, false);

            // Example: three shows in a row give layers 1, 2 and 3. A form shown again after being
            // hidden gets a new, higher layer rather than its old one.
            miLayer++;
            vForm.Layer = miLayer;

            // The cursor is switched to the hourglass only for entries whose
            // HourglassVisibleOnFormShow flag is set.
            if (vForm.HourglassVisibleOnFormShow)
                gM.OS.CursorSetHourglass();
        }






        /// <summary>
        /// Hides according to the form type. User controls are detached from their host instead of
        /// being hidden as windows.
        /// </summary>
        internal void FormHide(ContainerControl frm, nForm veForm, bool vbClose = false)
        {
            // frm must be the control of veForm. For Filter_Modal its Parent must not be null,
            // because Hide is called on that parent.
            cForm Frm = Form(veForm);


            switch (Frm.Type)
            {
                case nFormType.Modal:
                    {
                        // A layer of 0 marks the form as no longer shown. PrepareFormShow sets a
                        // new layer on every show.
                        Frm.Layer = 0;

                        // Filter_Modal lives inside FilterForm, so the host is hidden instead of
                        // the control itself.
                        if (veForm == nForm.Filter_Modal)  
                            frm.Parent.Hide();
                        else
                            frm.Hide();

                        break;

                    }

                // The frm argument is not used here. HideUserControl works from the control stored
                // in the entry.
                case nFormType.UserControl:
                    {
                        HideUserControl(veForm);

                        break;
                    }


                // MedShow and Hint are hidden like modal windows but without the Filter_Modal
                // special case.
                case nFormType.MedShow:
                case nFormType.Hint:
                    {
                        Frm.Layer = 0;
                        frm.Hide();
                        break;
                    }

                default:
                    gM.UnexpectedCase();

                    break;
            }

        }





        /// <summary>
        /// Returns the flag FormsClose checks. Reading it creates the entry if it is missing.
        /// </summary>
        internal bool IsUIResolved(nForm veForm)
        {
            return Form(veForm).UIResolved;
        }

        /// <summary>
        /// The flag is only ever set to true here, and nothing in this class clears it, so a
        /// resolved form stays a candidate for FormsClose.
        /// </summary>
        internal void SetUIResolved(nForm veForm)
        {
            Form(veForm).UIResolved = true;
        }


        /// <summary>
        /// This is the second flag that qualifies a form for FormsClose.
        /// </summary>
        internal bool IsColorsResolved(nForm veForm)
        {
            return Form(veForm).ColorsResolved;
        }


        /// <summary>
        /// Applies the session colours and marks the form, so that FormsClose treats it as
        /// resolved.
        /// </summary>
        internal void ResolveColors(ContainerControl frm, nForm veForm, cColors.nResolveMode veMode = cColors.nResolveMode.FirstTime)
        {
            // The colours are applied before the flag is set, so if NewColors throws, the form is
            // not marked as colour-resolved.
            cColorsWin.NewColors(mSession.mColors, frm, veMode);

            Form(veForm).ColorsResolved = true;
        }


        /// <summary>
        /// Closes all resolved forms at shutdown or on a user switch. The flags keep selected forms
        /// open.
        /// </summary>
        internal void FormsClose(bool vbCloseWHint,
                                 bool vbCloseWLogin,
                                 bool vbCloseWNewUser,
                                 bool vbCloseWTitle,
                                 bool vbCloseWColors,
                                 bool vbCloseWFilter_Normal,
                                 bool vbCloseWTutUnit)
        {
            // Collects the names of closed forms when gV.Confirm(false) is true.
            System.Text.StringBuilder SBuf = new StringBuilder();

            // Only slots already filled are visited, so Form(eForm) below returns the existing
            // entry and never creates a window during shutdown. Forms never resolved for UI or
            // colours are left untouched.
            for (int i = 0; i < miFORM_COUNT; i++)
            {

                if (mForm[i] != null)
                {
                    // The loop index maps back to the enum value that produced this slot.
                    nForm eForm = (nForm)i;
                    cForm Frm = Form(eForm);

                    // Example: a form whose colours were resolved but whose UI was not still
                    // qualifies and is closed unless a flag or a skip case keeps it.
                    if (Frm.UIResolved || Frm.ColorsResolved)
                    {
                        // Starts as false and is set by every branch of the switch that does not
                        // continue.
                        bool bClose = false;

                        // Frame, OutputFrame, the two filter hosts and Splash are skipped here.
                        // OutputFrame and the filter forms get their own close steps after the
                        // loop, so the order of closing is fixed.
                        switch (eForm)
                        {
                            // the filter forms are closed after this loop
                            case nForm.Filter_Modal:
                                continue;

                            case nForm.FilterForm:
                                continue;

                            // A.Close wörde das Programm unsauber beenden
                            // z.B. wenn ein allein stehender Menüpunkt aus dem Kontextmenü des
                            // TrayIcon aufgerufen wird (dann ist A ein Member von Frame)
                            case nForm.Frame:
                                continue;

                            // closed after this loop
                            case nForm.OutputFrame:
                                continue;

                            // because of
                            // Close throws exception
                            case nForm.SplashScreen:
                                continue;



                            // These forms are closed only when the caller asks for it through the
                            // matching flag. Every other resolved form is always closed.
                            case nForm.Hint:
                                // Example: a call with vbCloseWHint false and vbCloseWLogin true
                                // keeps a resolved hint open but closes a resolved login.
                                bClose = vbCloseWHint;
                                break;

                            case nForm.Login:
                                bClose = vbCloseWLogin;
                                break;

                            case nForm.NewUser:
                                bClose = vbCloseWNewUser;
                                break;

                            case nForm.Title:
                                bClose = vbCloseWTitle;
                                break;


                            case nForm.Colors:
                                bClose = vbCloseWColors;
                                break;

                            case nForm.Filter_Normal:
                                bClose = vbCloseWFilter_Normal;
                                break;

                            case nForm.TutUnit:
                                bClose = vbCloseWTutUnit;
                                break;

                            default:
                                bClose = true;
                                break;
                        }



                        if (bClose)
                        {


                            // These three forms are reported as unexpected when a close is
                            // requested for them, but they are still closed below.
                            switch (eForm)
                            {
                                case nForm.Filter_Normal:
                                case nForm.Title:
                                case nForm.TutUnit:
                                    gM.UnexpectedCase();
                                    break;
                            }


                            if (eForm != nForm.Filter_Modal)
                                Frm.Close();


                            // Names are appended only when gV.Confirm(false) is true.
                            if (gV.Confirm(false))
                            {
                                SBuf.AppendLine(eForm.ToString());
                            }
                        }

                    }

                }

            }

            // OutputFrame is closed only after the loop, once all its children have been closed in
            // the loop.
            cForm OutFrm = Form(nForm.OutputFrame);

            // If OutputFrame was never used, Form creates a fresh entry here with both flags
            // false, so nothing is closed.
            if (OutFrm.UIResolved || OutFrm.ColorsResolved)
            {
                Form(nForm.OutputFrame).Close();
                if (gV.Confirm(false))
                {
                    SBuf.AppendLine(nForm.OutputFrame.ToString());
                }
            }


            // The filter forms come last. Filter_Normal is closed only on request, while
            // FilterForm is always closed.
            if (vbCloseWFilter_Normal)
                    Form(nForm.Filter_Normal).Close();

            // Close is called on FilterForm regardless of the flags and of whether it was
            // resolved. Form creates the entry first if it is missing.
            Form(nForm.FilterForm).Close();


            // The Filter_Modal entry is given a null control before Close, so closing it does not
            // act on the control it hosted.
            Form(nForm.Filter_Modal).Init(null);
            Form(nForm.Filter_Modal).Close();



            gV.Confirm(false);
        }







        /// <summary>
        /// Detaches a user control from its host frame and refreshes the host's title. The layout
        /// of both the control and the parent is suspended during the change and resumed in reverse
        /// order.
        /// </summary>
        private void HideUserControl(nForm veForm)
        {
            // The entry supplies both the control and its host. Callers pass only the enum.
            cForm cFrm = Form(veForm);

            // A control that was never created, or that has no parent, only has its state marked
            // hidden. There is nothing to detach.
            if (cFrm.ControlIsNull)
            {
                cFrm.Hide();
                return;
            }

            Control p = cFrm.Control.Parent;

            if (p == null)  // e.g. AudioMain erzeugt NetLicense, wenn Sprache angefragt wird
            {
                cFrm.Hide();
                return;
            }

            // With layout suspended on both controls, the host notification, the removal and the
            // title refresh cause no layout passes until ResumeLayout.
            cFrm.Control.SuspendLayout();
            p.SuspendLayout();


            // The host is told first, while the control is still among its children. It is removed
            // from the parent only after that.
            switch (cFrm.ParentForm)
            {
                case nParentForm.Frame:
                    WFrame.HideUserControl(veForm);
                    break;
                case nParentForm.OutputFrame:
                    WOutputFrame.HideUserControl(veForm);
                    break;
                // For any other host, gM.UnexpectedCase is called, but the control is still
                // removed from its parent below.
                default:
                    gM.UnexpectedCase();
                    break;
            }


            // Removing only detaches the control. It stays in the cForm entry, so the accessor
            // returns the same instance on the next show.
            p.Controls.Remove(cFrm.Control);
            cFrm.Hide();

            // The host's title is refreshed after the removal, so it no longer reflects the
            // detached child.
            switch (cFrm.ParentForm)
            {
                case nParentForm.Frame:
                    WFrame.mU.RefreshTitle();
                    break;
                case nParentForm.OutputFrame:
                    WOutputFrame.RefreshTitle();
                    break;
                default:
                    gM.UnexpectedCase();
                    break;
            }

            // ResumeLayout without an argument performs the pending layout. The parent resumes
            // first, then the control, the reverse of the suspend order.
            p.ResumeLayout();
            cFrm.Control.ResumeLayout();


            return;
        }



        /// <summary>
        /// The title is set through cMonoProblemWin.FRM_Text_set instead of through frm.Text.
        /// </summary>
        internal static void SetFrmTitle(Form frm, nForm veForm, string vsTitle)
        {
            // necessary due to cMonoProblem
            cMonoProblemWin.FRM_Text_set(frm, vsTitle);
        }



        /// <summary>
        /// Sizes a form, scaled for DPI when it uses Dpi scaling, clamps it to the primary working
        /// area and centres it there.
        /// </summary>
        internal static void SetFrmBounds(Form frm, int viWidth_px, int viHeight_px, params Control[] vctrInvisibleAnchored)
        {
            // Collects the controls made visible only for this call. The array grows by one slot
            // per control through Array.Resize.
            Control[] cfi = null;
            int iCfi = 0;
            // Invisible controls that are not anchored Left|Top are made visible for the SetBounds
            // call, so their anchoring follows the resize. They are hidden again at the end.
            if (cMonoProblemWin.AnchorInvisibleProblem)
            {
                if (vctrInvisibleAnchored != null && vctrInvisibleAnchored.Length > 0)
                {
                    foreach (Control c in vctrInvisibleAnchored)
                    {
                        // Controls anchored exactly Left|Top are left alone, because that
                        // anchoring keeps their position and size independent of the form size.
                        if (!cMonoProblemWin.CTL_VisibleOwn(c) && c.Anchor != (AnchorStyles.Left | AnchorStyles.Top))
                        {
                            Array.Resize(ref cfi, iCfi + 1);
                            cfi[iCfi] = c;
                            c.Visible = true;
                            iCfi++;
                        }
                    }
                }
            }

            // The working area of the primary screen excludes taskbars, so the form is sized and
            // centred on the primary screen only.
            int iScWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int iScHeight = Screen.PrimaryScreen.WorkingArea.Height;

            // Example: 800x600 with a DPI factor of 1.25 in both directions becomes 1000x750. The
            // factors are applied only when both are positive.
            if (gM.mfCUR_DPI_FAC_X > 0 && gM.mfCUR_DPI_FAC_Y > 0 && frm.AutoScaleMode == AutoScaleMode.Dpi)
            {
                // Convert.ToInt32 rounds to the nearest integer, with ties going to the even
                // value. For example, 801 at a factor of 1.25 gives 1001.25 and becomes 1001.
                viWidth_px = Convert.ToInt32(viWidth_px * gM.mfCUR_DPI_FAC_X);
                viHeight_px = Convert.ToInt32(viHeight_px * gM.mfCUR_DPI_FAC_Y);
            }

            // The size is clamped to the working area. With a 1920x1040 area, a request of
            // 2200x1200 becomes 1920x1040 and the form sits at 0,0.
            viWidth_px = Math.Min(viWidth_px, iScWidth);
            viHeight_px = Math.Min(viHeight_px, iScHeight);

            // The Mac adjustment comes after clamping, so the reduced height still fits the
            // working area.
            if (cMonoProblem.IsMac)
            {
                // On Mac the height loses 16 px, scaled by the Y factor when DPI scaling applies,
                // but it never drops below 32 px.
                int iMacTask = 16;

                // Example: at a Y factor of 1.5, the 16 px deduction becomes 24 px.
                if (gM.mfCUR_DPI_FAC_X > 0 && gM.mfCUR_DPI_FAC_Y > 0 && frm.AutoScaleMode == AutoScaleMode.Dpi)
                    iMacTask = Convert.ToInt32(iMacTask * gM.mfCUR_DPI_FAC_Y);

                // Example: a clamped height of 40 px would drop to 24, but the floor keeps it at
                // 32.
                viHeight_px = Math.Max(viHeight_px - iMacTask, 32);
            }

            // The form is centred with half the free space. Example: 1920 wide area and a 1000 px
            // form give a left edge of gV.HalfFloor(920).
            frm.SetBounds(
            gV.HalfFloor(iScWidth - viWidth_px),
            gV.HalfFloor(iScHeight - viHeight_px),
            viWidth_px,
            viHeight_px);

            // iCfi above 0 guarantees that cfi is not null, so the loop can hide every control it
            // showed.
            if (cMonoProblemWin.AnchorInvisibleProblem && iCfi > 0)
            {
                foreach (Control c in cfi)
                {
                    c.Visible = false;
                }
            }
        }



        /// <summary>
        /// Example: with Frame scaled by Dpi and a factor of 1.5, a width of 400 becomes 600. In
        /// any other mode the width is returned unchanged.
        /// </summary>
        internal int NewWidth(int viWidth, bool vbInitializeDone = true)
        {
            // The mode is read from Frame, not from the form whose width is asked for. Reading
            // WFrame builds the frame if none exists.
            AutoScaleMode eMod = WFrame.AutoScaleMode;

            if (eMod == AutoScaleMode.Dpi)
                return Convert.ToInt32(viWidth * gM.mfCUR_DPI_FAC_X);

            return viWidth;
        }


        internal static int NewHeight_UNUSED(int viWidth, Form frm, bool vbInitializeDone)
        {
            AutoScaleMode eMod = frm.AutoScaleMode;

            if (eMod == AutoScaleMode.Dpi)
                return Convert.ToInt32(viWidth * gM.mfCUR_DPI_FAC_Y);

            return viWidth;
        }


        // Problem:
        // - Ctor of WFilter is doing first initializing of W.WFilter event before Size and AutoScaleMode are set properly


        static AutoScaleMode meAutoScaleModeFilterForm = AutoScaleMode.Dpi;
        /// <summary>
        /// Both stored modes start as Dpi, so a filter control configured before its host has been
        /// configured assumes a Dpi host.
        /// </summary>
        static AutoScaleMode meAutoScaleModeFilterV7 = AutoScaleMode.Dpi;

        /// <summary>
        /// The size given is passed on unchanged as the client size to the Form overload below.
        /// </summary>
        internal static void SetAutoScaleModeOfSize(Form frm, Size vsizSize, bool vbInitializeDone, nForm veForm, bool vbMsgBox = false)
        {
            SetAutoScaleModeOfClientSize(frm, vsizSize, vbInitializeDone, veForm, vbMsgBox);
        }




        /// <summary>
        /// Decides the scale mode once, before initialization is done. A form whose design size
        /// fits the effective screen scales by DPI from a 96 DPI base. A larger form is not scaled,
        /// so it cannot grow past the screen.
        /// </summary>
        internal static void SetAutoScaleModeOfClientSize(Form frm, Size vsizClientSize, bool vbInitializeDone, nForm veForm, bool vbMsgBox=false)
        {
            // Once initialization is done, the mode is never changed again, so later size changes
            // cannot rescale the form.
            if (vbInitializeDone) return;


            // Inherit is rejected, because the client size cannot be determined under that mode.
            if (frm.AutoScaleMode == AutoScaleMode.Inherit)
            {
                gM.UnexpectedCase(); // frm.ClientSize is not determinable
                return;
            }

            // Both dimensions must fit. Example: with an effective screen of 1024x768, a 1000x700
            // design scales by Dpi, while a 1100x700 design gets None.
            if (vsizClientSize.Width <= gM.miEFFECTIVE_SCREEN_WIDTH && vsizClientSize.Height <= gM.miEFFECTIVE_SCREEN_HEIGHT)
            {

                // With a base of 96 DPI, WinForms scales by the current DPI divided by 96. For
                // example, 144 DPI gives a factor of 1.5.
                frm.AutoScaleDimensions = new SizeF(96, 96);
                frm.AutoScaleMode = AutoScaleMode.Dpi;

            }
            else
            {
                // With None, the design size stays in pixels at any DPI.
                frm.AutoScaleMode = AutoScaleMode.None;
            }



            // The mode chosen for FilterForm is stored, because the filter control inside it later
            // copies its parent's mode.
            if (veForm == nForm.FilterForm)
            {
                meAutoScaleModeFilterForm = frm.AutoScaleMode;
            }





            gV.Confirm(false);
        }


        // don't re-use SetAutoScaleModeOfSize for UserControle FilterV7, because this causes wrong scaling and strange positions for FilterV7
        internal void SetAutoScaleModeOfSize(UserControl uct, Size vsizSize, bool vbInitializeDone, nForm veForm)
        {
            // A UserControl does not derive from Form, so this call resolves to the UserControl
            // overload below rather than the static Form version.
            SetAutoScaleModeOfClientSize(uct, vsizSize, vbInitializeDone, veForm);
        }


        /// <summary>
        /// A user control takes Dpi or None from its host, so control and host scale alike.
        /// FilterForm and FilterV7 hosts are looked up in the stored static modes rather than in a
        /// live form.
        /// </summary>
        internal void SetAutoScaleModeOfClientSize(UserControl uct, Size vsizClientSize, bool vbInitializeDone, nForm veForm, bool vbParentAutoScaleModeIsDpi = false)
        {
            // After initialization the mode is left as it is, so that later size changes never
            // rescale the control.
            if (vbInitializeDone) return;

            // Like the Form version, this rejects Inherit and leaves the mode unchanged.
            if (uct.AutoScaleMode == AutoScaleMode.Inherit)
            {
                gM.UnexpectedCase(); // frm.ClientSize is not determinable
                return;
            }

            // Starts as false and is set by each case below. The default case returns before the
            // mode is touched.
            bool bParentAutoScaleModeIsDpi = false;

            // The host comes from CreateForm's table. Example: Filter_Modal has host FilterForm
            // and is decided by meAutoScaleModeFilterForm, while Filter_V7 is decided by
            // meAutoScaleModeFilterV7.
            switch (Form(veForm).ParentForm)
            {
                case cFormsWin.nParentForm.Frame:
                    // Reading WFrame or WOutputFrame builds that window if it does not exist yet.
                    bParentAutoScaleModeIsDpi = (WFrame.AutoScaleMode == AutoScaleMode.Dpi);
                    break;
                case cFormsWin.nParentForm.OutputFrame:
                    bParentAutoScaleModeIsDpi = (WOutputFrame.AutoScaleMode == AutoScaleMode.Dpi);
                    break;
                case cFormsWin.nParentForm.FilterForm:
                    bParentAutoScaleModeIsDpi = (meAutoScaleModeFilterForm == AutoScaleMode.Dpi);
                    break;
                case cFormsWin.nParentForm.FilterV7:
                    bParentAutoScaleModeIsDpi = (meAutoScaleModeFilterV7 == AutoScaleMode.Dpi);
                    break;
                default:
                    gM.UnexpectedCase(); // never happen
                    return;
            }


                // Example: if FilterForm was stored with None because its size did not fit the
                // screen, the filter control inside it also gets None.
                if (bParentAutoScaleModeIsDpi)
                {
                    uct.AutoScaleDimensions = new SizeF(96, 96);
                    uct.AutoScaleMode = AutoScaleMode.Dpi;
                }
                else
                {
                    uct.AutoScaleMode = AutoScaleMode.None;
                }

            // The mode of FilterV7 is stored for the filter control it hosts.
            if (veForm == nForm.FilterV7)
            {
                meAutoScaleModeFilterV7 = uct.AutoScaleMode;
            }
        }

        // Success: Filter fills Client and has no opening animation
        internal static void FormShown(UserControl vw, nForm veForm)
        {
            // When gV.Confirm(true) is true, the control is not brought to the front. Otherwise
            // cMonoProblemWin does it.
            if (gV.Confirm(true)) return;

            cMonoProblemWin.UCT_BringToFront(vw);
        }

        internal static void FormShown(Form vw, nForm veForm)
        {
            // The Form variant follows the same rule through FRM_BringToFront.
            if (gV.Confirm(true)) return;

            cMonoProblemWin.FRM_BringToFront(vw);
        }

        internal static void FormActivated_UNUSED(UserControl vw, nForm veForm)
        {
            if (gV.Confirm(true)) return;

            cMonoProblemWin.UCT_BringToFront(vw);
        }


        /// <summary>
        /// Same rule, called on activation instead of on shown.
        /// </summary>
        internal static void FormActivated(Form vw, nForm veForm)
        {
            if (gV.Confirm(true)) return;

            cMonoProblemWin.FRM_BringToFront(vw);
        }


        /// <summary>
        /// Shows a modeless window outside the modal stack. Only MedShow, Hint and ZConfig are
        /// allowed here.
        /// </summary>
        internal void ShowIndependentForm(nForm veForm, Form vw)
        {
            // The assertion accepts only these three forms. Any other enum value fails it.
            gM.AssertTrue(veForm == nForm.MedShow || veForm == nForm.Hint || veForm == nForm.ZConfig);

            cForm Frm = Form(veForm);
            // The window takes a layer but is not pushed on mFormStack, so ShowModalForm never
            // brings it back to the front.
            PrepareFormShow(Frm);

            // Show returns at once and does not block like ShowDialog.
            vw.Show();
        }




        /// <summary>
        /// The output frame may refuse the child. In that case nothing is shown and no layer is
        /// taken.
        /// </summary>
        internal void ShowExportForm(nForm veForm, UserControl vw, Vok.Core.Export.IuExport vIuExport, Export.IwExport vIwExport)
        {
            // The type and context assertions run only when gV.Confirm(false) is true.
            cForm Frm = Form(veForm);

            if (gV.Confirm(false))
            {
                gM.AssertTrue(Frm.Type == nFormType.UserControl);
                gM.AssertTrue(Frm.Context == nContext.OutputFrame);
            }

            if (!WOutputFrame.PrepareForChildForm(veForm)) return;

            // A layer is taken only after the output frame has accepted the child.
            PrepareFormShow(Frm);

            // vIwExport must not be null, because its FormShown is called right after the control
            // is placed.
            WOutputFrame.ShowUserControl(vw, veForm, vIuExport, vIwExport);

            // The FormShown notifications follow ShowUserControl, so they see the control already
            // placed in its host.
            vIwExport.FormShown();
            WOutputFrame.ChildFormShown(veForm);

        }


        /// <summary>
        /// This works the same way as ShowExportForm, but for children hosted in Frame.
        /// </summary>
        internal void ShowFrameChildForm(nForm veForm, UserControl vw, IuFrameChild vIuFrameChild, IwFrameChild vIwFrameChild)
        {
            // This mirrors ShowExportForm, but the host and the notifications come from Frame.
            cForm Frm = Form(veForm);

            if (gV.Confirm(false))
            {
                // ATTENTION:
                // veForm may be a Control or another Form
                gM.AssertTrue(Frm.Type == nFormType.UserControl);
                gM.AssertTrue(Frm.Context == nContext.Frame);
            }

            // Frame may refuse the child. In that case the method returns before anything is
            // shown.
            if (!WFrame.mU.PrepareForChildForm(veForm)) return;

            // As in the export path, the layer is taken only after Frame agrees to host the child.
            PrepareFormShow(Frm);

            WFrame.ShowUserControl(vw, veForm, vIuFrameChild, vIwFrameChild);

            // The child's FormShown is called before Frame's ChildFormShown, so the child finishes
            // its own setup first.
            vIwFrameChild.FormShown();
            WFrame.mU.ChildFormShown(veForm);
        }


        /// <summary>
        /// Shows a modal form and blocks until it is closed. mFormStack keeps the chain of open
        /// modal forms, so the previous form can be brought back to the front afterwards.
        /// </summary>
        internal void ShowModalForm(nForm veForm, ContainerControl vw)
        {
            // The Type check below is where a non-Modal entry, such as a user control, would be
            // caught.
            cForm Frm = Form(veForm);

            if (gV.Confirm(false))
            {
                gM.AssertTrue(veForm != nForm.None);
                gM.AssertTrue(veForm != nForm.MedShow);
                gM.AssertTrue(Frm.Type == cFormsWin.nFormType.Modal);
            }


            // The help topic is read before the dialog opens, so it can be restored once the
            // dialog closes.
            cHelp.nTopic eActTopic = mSession.mHelp.CurTopic;

            // Form returns the same entry as Frm, so the layer is set on the form being shown.
            PrepareFormShow(Form(veForm));

            // A visible hint is hidden first, so it does not stay over the new modal dialog.
            if (Form(nForm.Hint).Visible)
                WHint.HideForm();


            // Mono disables the other open forms for the dialog and enables them again only when
            // the dialog ends with a result, not when FormHide hides it; so they are enabled here.
            List<Form> lwEnabled = new List<Form>();
            // The snapshot is taken before the dialog opens, so only forms that were enabled
            // before are enabled again afterwards.
            foreach (Form w in Application.OpenForms) if (w.Enabled) lwEnabled.Add(w);

            // Filter_Modal is a control hosted inside FilterForm. The host form is pushed and
            // shown as the dialog, and FormHide for Filter_Modal also hides the parent.
            if (veForm == nForm.Filter_Modal)  
            {
                // FilterForm is pushed instead of Filter_Modal, so the restore step below refers
                // to the host window. In this branch vw is not used.
                mFormStack.Push(nForm.FilterForm);
                WFilterForm.ShowDialog();
            }
            else
            {
                // Example: Options open gives the stack [Options]. Opening Colors from it gives
                // [Options, Colors]. When Colors returns, the pop leaves Options on top and brings
                // it to the front.
                mFormStack.Push(veForm);
                ((Form)vw).ShowDialog();
            }

            // ShowDialog returns when the dialog is closed or hidden, so this runs as soon as
            // FormHide hides it.
            foreach (Form w in lwEnabled) w.Enabled = true;


            // Each push above is matched by exactly one pop here. An empty stack means the
            // push/pop pairing was broken.
            if (mFormStack.Count > 0)
                mFormStack.Pop();
            else
                gM.UnexpectedCase(); // Form.ShowDialog before WFrame?

            // recover last modal form
            try
            {
                // The form now on top of the stack, or Frame when none is left, becomes the front
                // window again.
                if (mFormStack.Count > 0)
                    Form(mFormStack.Peek()).BringToFront();
                else
                    Form(nForm.Frame).BringToFront();
            }
            catch { gM.UnexpectedCase("Peek"); }


            // The help topic that was active before is given back to the window that owns the
            // dialog's context.
            switch (Frm.Context)
            {
                // Example: PrintCardInfo has the OutputFrame context, so the saved topic goes back
                // to the output frame. A Frame-context dialog such as Options hands it back to
                // Frame.
                case nContext.Frame:
                    mSession.SetHelpTopic(WFrame, eActTopic);
                    break;
                case nContext.OutputFrame:
                    mSession.SetHelpTopic(WOutputFrame, eActTopic);
                    break;
                default:
                    gM.UnexpectedCase();
                    break;
            }





            if (gV.Confirm(false))
            {
                gM.LogLine("ShowForm 2 " + veForm.ToString(), false);
            }
        }


        /// <summary>
        /// Shows the media window. When the options ask for it to be moved, the media window and
        /// Frame share one outer rectangle.
        /// </summary>
        internal void ShowFormMedShow(cTrainOpt vTrainOpt)
        {
            // With moving switched off, the media window keeps its own position and Frame is left
            // untouched.
            if (!vTrainOpt.mbFrmMedShowMove)
            {
                ShowIndependentForm(nForm.MedShow, WMedShow);
                return;
            }


            // The outer area starts as Frame's own bounds.
            Rectangle rOuter = WFrame.FrmBounds;
            wMedShow wMedShow = WMedShow;







            // If the media window is already visible, the outer area is the union of both windows,
            // so they do not keep shrinking on repeated calls.
            if (wMedShow.Visible)
            {
                // combine both rectangles
                int iLeft = Math.Min(rOuter.Left, wMedShow.Left);
                // Example: Frame at 0,200 sized 1000x600 and the media window at 0,0 sized
                // 1000x200 combine to 0,0 sized 1000x800.
                int iTop = Math.Min(rOuter.Top, wMedShow.Top);
                int iRight = Math.Max(rOuter.Right, wMedShow.Right);
                int iBottom = Math.Max(rOuter.Bottom, wMedShow.Bottom);

                rOuter = new Rectangle(iLeft, iTop, iRight - iLeft, iBottom - iTop);
            }


            // A visible media window is only activated and gets no new layer. A hidden one goes
            // through ShowIndependentForm.
            if (wMedShow.Visible)
                wMedShow.ActivateForm();
            else
                ShowIndependentForm(nForm.MedShow, WMedShow);



            // mhFrmMedShowSize is a percentage of that outer area. Example: outer height 800 and
            // size 25 give the media window 200 px (at the top for mode 0) and Frame the remaining
            // 600 px below it.
            short iPosMode = vTrainOpt.mhFrmMedShowPos;



            // 0 = top, 1 = bottom, 2 = left, 3 = right
            if (iPosMode == 0 || iPosMode == 1)
            {
                int iWidth = rOuter.Width;
                // Convert.ToInt32 rounds the share. Example: an outer height of 801 at size 25
                // gives 200.25, which becomes 200.
                int iHeight = Convert.ToInt32((rOuter.Height / 100.0 * vTrainOpt.mhFrmMedShowSize));

                // Example for mode 1: outer top 0 and height 800 at size 25 put the media window
                // at y 600 with height 200, and Frame at y 0 with height 600.
                MoveFrm(wMedShow, rOuter.Left, (iPosMode == 0 ? rOuter.Top : rOuter.Bottom - iHeight), rOuter.Width, iHeight);
                MoveFrm(WFrame, rOuter.Left, (iPosMode == 0 ? rOuter.Top + iHeight : rOuter.Top), rOuter.Width, rOuter.Height - iHeight);


            }
            else if (iPosMode == 2 || iPosMode == 3)
            {
                // For the left and right modes the width is split the same way. Example: width
                // 1200 at 30 gives 360 px to the media window and 840 px to Frame.
                int iWidth = Convert.ToInt32((rOuter.Width / 100.0 * vTrainOpt.mhFrmMedShowSize));
                // A position mode outside 0 to 3 matches neither branch, so the media window is
                // shown but neither window is moved.
                int iHeight = rOuter.Height;

                // Example for mode 3: outer left 0 and width 1200 at size 30 put the media window
                // at x 840 with width 360, and Frame at x 0 with width 840.
                MoveFrm(wMedShow, (iPosMode == 2 ? rOuter.Left : rOuter.Right - iWidth), rOuter.Top, iWidth, rOuter.Height);
                MoveFrm(WFrame, (iPosMode == 2 ? rOuter.Left + iWidth : rOuter.Left), rOuter.Top, rOuter.Width - iWidth, rOuter.Height);
            }
        }

        /// <summary>
        /// Gives Frame back the outer rectangle passed in. It is applied only when Frame is in the
        /// Normal state, so a maximized or minimized Frame keeps its state.
        /// </summary>
        internal void HideFormMedShow(Rectangle vrecOuter, cTrainOpt vTrainOpt)
        {
            // Frame is moved back only when the move option is on. The rectangle comes from the
            // caller.
            if (vTrainOpt.mbFrmMedShowMove)
            {
                // recalc rectangle because of dragging

                if (WFrame.WindowState == FormWindowState.Normal)
                    MoveFrm(WFrame, vrecOuter.Left, vrecOuter.Top, vrecOuter.Width, vrecOuter.Height);
            }
        }



        /// <summary>
        /// The window is put back to Normal first, because bounds set on a maximized or minimized
        /// window do not take effect as placed. SetBounds runs only when something actually
        /// changes.
        /// </summary>
        internal static void MoveFrm(System.Windows.Forms.Form frm, int viNewL_Px, int viNewT_Px, int viNewW_Px, int viNewH_Px)
        {
            // For example, a maximized Frame is first restored to Normal and then placed at the
            // requested bounds.
            if (frm.WindowState != FormWindowState.Normal) frm.WindowState = FormWindowState.Normal;
            if (frm.Left != viNewL_Px || frm.Top != viNewT_Px || frm.Width != viNewW_Px || frm.Height != viNewH_Px)
                frm.SetBounds(viNewL_Px, viNewT_Px, viNewW_Px, viNewH_Px);
        }


        #region CWRAPPER


        /// <summary>
        /// Each override forwards the base-class request to the matching accessor, which builds the
        /// control on first use. Any result is returned exactly as the control's Show gives it.
        /// </summary>
        protected override void ShowWAccount(Vok.Core.User.uAccount.cShowArgs vArgs) { WAccount.Show(vArgs); }
        protected override cOS.DialogResult ShowWAccountConfirm(Vok.Core.User.uAccountConfirm.cShowArgs vArgs) { return WAccountConfirm.Show(vArgs); }
        protected override void ShowWActivity(Vok.Core.User.uActivity.cShowArgs vArgs) { WActivity.Show(vArgs); }
        protected override void ShowWActivityType(Vok.Core.VF.uActivityType.cShowArgs vArgs) { WActivityType.Show(vArgs); }
        protected override Vok.Core.Upgrade.uAskConvert.nResult ShowWAskConvert(Vok.Core.Upgrade.uAskConvert.cShowArgs vArgs) { return WAskConvert.Show(vArgs); }





        protected override void ShowWAudioConvertOpt(Vok.Core.Tools.Audio.uAudioConvertOpt.cShowArgs vArgs) { WAudioConvertOpt.Show(vArgs); }




        protected override void ShowWAudioCutOpt(Vok.Core.Tools.Audio.uAudioCutOpt.cShowArgs vArgs) { WAudioCutOpt.Show(vArgs); }



        protected override void ShowWAudioMain(Vok.Core.Tools.Audio.uAudioMain.cShowArgs vArgs) { WAudioMain.Show(vArgs); }
        protected override void ShowWBackgroundWorker(Vok.Core.UI.uBackgroundWorker.cShowArgs vArgs) { WBackgroundWorker.Show(vArgs); }
        protected override void ShowWBreak(Vok.Core.Training.uBreak.cShowArgs vArgs) { WBreak.Show(vArgs); }




        protected override void ShowWColors(Vok.Core.UI.uColors.cShowArgs vArgs) { WColors.Show(vArgs); }

        /// <summary>
        /// The compile and compose argument types share one WCompileMediaInfo control. The argument
        /// type selects the Show overload.
        /// </summary>
        protected override Vok.Core.Export.MedColl.cCompileMediaInfo.nResult ShowWCompileMediaInfo(Vok.Core.Export.MedColl.uCompileMediaInfo.cShowArgsCompile vArgs) { return WCompileMediaInfo.Show(vArgs); }

        protected override Vok.Core.Export.MedColl.cCompileMediaInfo.nResult ShowWCompileMediaInfo(Vok.Core.Export.MedColl.uCompileMediaInfo.cShowArgsCompose vArgs) { return WCompileMediaInfo.Show(vArgs); }



        /// <summary>
        /// Unlike the other wrappers, this one reaches Show through the control's mU member.
        /// </summary>
        protected override void ShowWConnect(Vok.Core.Training.uConnect.cShowArgs vArgs) { WConnect.mU.Show(vArgs); }

        protected override string ShowWContUnit(Vok.Core.Training.uContUnit.cShowArgs vArgs) { return WContUnit.Show(vArgs); }
        protected override void ShowWConvertVT1(Vok.Core.Upgrade.uConvertVT1.cShowArgs vArgs) { WConvertVT1.Show(vArgs); }
        protected override void ShowWConvertVT2(Vok.Core.Upgrade.uConvertVT2.cShowArgs vArgs) { WConvertVT2.Show(vArgs); }
        protected override void ShowWConvertVT3(Vok.Core.Upgrade.uConvertVT3.cShowArgs vArgs) { WConvertVT3.Show(vArgs); }
        protected override void ShowWConvertVT4(Vok.Core.Upgrade.uConvertVT4.cShowArgs vArgs) { WConvertVT4.Show(vArgs); }
        protected override void ShowWCreateVF(Vok.Core.VF.uCreateVF.cShowArgs vArgs) { WCreateVF.Show(vArgs); }
        protected override void ShowWCredits(Vok.Core.Info.uCredits.cShowArgs vArgs) { this.WCredits.Show(vArgs); }



        protected override void ShowWCrossword(Vok.Core.Training.Puzzle.uCrossword.cShowArgs vArgs) { WCrossword.Show(vArgs); }

        protected override Vok.Core.Training.Puzzle.uCrosswordCreate.nResult ShowWCrosswordCreate(Vok.Core.Training.Puzzle.uCrosswordCreate.cShowArgs vArgs) { return WCrosswordCreate.Show(vArgs); }



        protected override void ShowWEdit(Vok.Core.Editing.uEdit.cShowArgs vArgs) { WEdit.Show(vArgs); }
        public override void ShowWEditOpt(Vok.Core.Editing.uEditOpt.cShowArgs vArgs) { WEditOpt.Show(vArgs); }
        public override void ShowWEditType(Vok.Core.Editing.uEditType.cShowArgs vArgs) { WEditType.Show(vArgs); }


        protected override void ShowWDict(Vok.Core.Dictionary.uDict.cShowArgs vArgs) { WDict.Show(vArgs); }


        protected override void ShowWEvaluate(Vok.Core.Training.uEvaluate.cShowArgs vArgs) { WEvaluate.Show(vArgs); }
        protected override void ShowWExamResult(Vok.Core.Training.uExamResult.cShowArgs vArgs) { WExamResult.Show(vArgs); }
        protected override void ShowWExtract(Vok.Core.Online.uExtract.cShowArgs vArgs) { WExtract.Show(vArgs); }




        /// <summary>
        /// The three FileInfo argument types share one control, and the argument type selects the
        /// Show overload.
        /// </summary>
        protected override Vok.Core.VF.uFileInfo.cResult ShowWFileInfo(Vok.Core.VF.uFileInfo.cShowArgsExistingFile vArgs) { return WFileInfo.Show(vArgs); }
        protected override Vok.Core.VF.uFileInfo.cResult ShowWFileInfo(Vok.Core.VF.uFileInfo.cShowArgsNewFile vArgs) { return WFileInfo.Show(vArgs); }
        protected override Vok.Core.VF.uFileInfo.cResult ShowWFileInfo(Vok.Core.VF.uFileInfo.cShowArgsNewFileCopy vArgs) { return WFileInfo.Show(vArgs); }


        /// <summary>
        /// Filter_Modal and Filter_Normal use the same filter class but separate entries. Each has
        /// its own control instance, host and result.
        /// </summary>
        public override Vok.Core.VF.uFilter.cResult ShowWFilter_Modal(Vok.Core.VF.uFilter.cShowArgs vArgs) { return WFilter_Modal.Show(vArgs); }

        protected override Vok.Core.VF.uFilter.cResult ShowWFilter_Normal(Vok.Core.VF.uFilter.cShowArgs vArgs) { return WFilter_Normal.Show(vArgs); }

        protected override void ShowWFilterV7(Vok.Core.VF.uFilterV7.cShowArgs vArgs) { WFilterV7.Show(vArgs); }
        protected override void ShowWFilterOpt(Vok.Core.VF.uFilterOpt.cShowArgs vArgs) { WFilterOpt.Show(vArgs); }
        protected override void ShowWGrammarInfo(Vok.Core.Med.uGrammarInfo.cShowArgs vArgs) { WGrammarInfo.Show(vArgs); }
        protected override void ShowWHallOfFame(Vok.Core.User.uHallOfFame.cShowArgs vArgs) { WHallOfFame.Show(vArgs); }

        public override void ShowWHint(Vok.Core.Info.uHint.cShowArgs vArgs) { WHint.Show(vArgs); }

        protected override Vok.Core.Online.uImportWeb.nResult ShowWImportWeb(Vok.Core.Online.uImportWeb.cShowArgs vArgs) { return WImportWeb.Show(vArgs); }

        protected override void ShowWInfoFolders(Vok.Core.Info.uInfoFolders.cShowArgs vArgs) { WInfoFolders.Show(vArgs); }
        protected override void ShowWInfoUser(Vok.Core.User.uInfoUser.cShowArgs vArgs) { WInfoUser.Show(vArgs); }
        protected override void ShowWInternet(Vok.Core.Online.uInternet.cShowArgs vArgs) { WInternet.Show(vArgs); }





        protected override void ShowWLanguage(Vok.Core.VF.uLanguage.cShowArgs vArgs) { WLanguage.Show(vArgs); }
        /// <summary>
        /// Both login overloads use the same control. The normal case returns an nResult, while the
        /// memo case returns a cLoginResult.
        /// </summary>
        protected override Vok.Core.User.uLogin.nResult ShowWLogin(Vok.Core.User.uLogin.cShowArgsNormal vArgs) { return WLogin.Show(vArgs); }
        protected override Vok.Core.User.uLogin.cLoginResult ShowWLogin(Vok.Core.User.uLogin.cShowArgsMemo vArgs) { return WLogin.Show(vArgs); }




        public override void ShowWMedia(Vok.Core.Editing.uMedia.cShowArgs vArgs) { WMedia.Show(vArgs); }
        protected override void ShowWMediaCompose(Vok.Core.Export.MedColl.uMediaCompose.cShowArgs vArgs) { WMediaCompose.Show(vArgs); }
        protected override void ShowWMediaEdit(Vok.Core.Med.uMediaEdit.cShowArgs vArgs) { WMediaEdit.Show(vArgs); }
        protected override void ShowWMediaEdit(Vok.Core.Med.uMediaEdit.cShowArgsTools vArgs) { WMediaEdit.Show(vArgs); }

        protected override void ShowWMediaOpt(Vok.Core.Editing.uMediaOpt.cShowArgs vArgs) { WMediaOpt.Show(vArgs); }
        public override Vok.Core.Med.cMediaCollInfoItem ShowWMediaSelect(Vok.Core.Med.uMediaSelect.cShowArgs vArgs) { return WMediaSelect.Show(vArgs); }
        protected override void ShowWMedNotFound(Vok.Core.Med.uMedNotFound.cShowArgs vArgs) { WMedNotFound.Show(vArgs); }

        /// <summary>
        /// All four MedShow argument types are shown in the single media window.
        /// </summary>
        protected override void ShowWMedShow(Vok.Core.Med.Play.uMedShow.cShowArgsText vArgs) { WMedShow.Show(vArgs); }
        protected override void ShowWMedShow(Vok.Core.Med.Play.uMedShow.cShowArgsRichText vArgs) { WMedShow.Show(vArgs); }
        protected override void ShowWMedShow(Vok.Core.Med.Play.uMedShow.cShowArgsTextFile vArgs) { WMedShow.Show(vArgs); }
        protected override void ShowWMedShow(Vok.Core.Med.Play.uMedShow.cShowArgsImage vArgs) { WMedShow.Show(vArgs); }

        protected override void ShowWMemo(Vok.Core.Training.Memo.uMemo.cShowArgs vArgs) { WMemo.Show(vArgs); }
        protected override bool ShowWMemoImages(Vok.Core.Training.Memo.uMemoImages.cShowArgs vArgs) { return WMemoImages.Show(vArgs); }
        protected override Vok.Core.User.uNewUser.nResult ShowWNewUser(Vok.Core.User.uNewUser.cShowArgs vArgs) { return WNewUser.Show(vArgs); }
        protected override void ShowWOptions(Vok.Core.Training.uOptions.cShowArgs vArgs) { WOptions.Show(vArgs); }
        /// <summary>
        /// The output frame is shown through its own Show. The export children are later placed in
        /// it by ShowExportForm.
        /// </summary>
        protected override void ShowWOutputFrame(Vok.Core.Export.uOutputFrame.cShowArgs vArgs) { WOutputFrame.Show(vArgs); }
        protected override void ShowWPause(Vok.Core.Training.uPause.cShowArgs vArgs) { WPause.Show(vArgs); }

        protected override void ShowWPreview(Vok.Core.Export.Printing.uPreview.cShowArgs vArgs) { WPreview.Show(vArgs); }




        protected override Vok.Core.Export.Printing.uPrintListInfo.StopCalcPages ShowWPrintListInfo(Vok.Core.Export.Printing.uPrintListInfo.cShowArgs vArgs) { return WPrintListInfo.Show(vArgs); }

        protected override Vok.Core.VF.uSaveAs.nResult ShowWSaveAs(Vok.Core.VF.uSaveAs.cShowArgs vArgs) { return WSaveAs.Show(vArgs); }
        public override Vok.Core.Settings.cSaveSettingsResult ShowWSaveSettings(Vok.Core.Settings.uSaveSettings.cShowArgs vArgs) { return WSaveSettings.Show(vArgs); }

        protected override void ShowWSmartMobileInfo(Vok.Core.Export.Video.uSmartMobileInfo.cShowArgs vArgs) { WSmartMobileInfo.Show(vArgs); }
        protected override void ShowWSmartMobilePreview(Vok.Core.Export.Video.uSmartMobilePreview.cShowArgs vArgs) { WSmartMobilePreview.Show(vArgs); }
        public override Vok.Core.VF.uSort.cResult ShowWSort(Vok.Core.VF.uSort.cShowArgs vArgs) { return WSort.Show(vArgs); }
        protected override void ShowWSpeakTest_UNUSED(Vok.Core.Training.uSpeakTest.cShowArgs vArgs) { WSpeakTest.Show_UNUSED(vArgs); }


        public override void ShowWStyle(Vok.Core.VEntry.Sty.uStyle.cShowArgs vArgs) { WStyle.Show(vArgs); }


        protected override void ShowWSubmitStat(Vok.Core.User.uSubmitStat.cShowArgs vArgs) { WSubmitStat.Show(vArgs); }


        protected override void ShowWSys(Vok.Core.Training.Sys.uSys.cShowArgs vArgs) { WSys.Show(vArgs); }


        protected override void ShowWTitle(Vok.Core.UI.uTitle.cShowArgs vArgs) { WTitle.Show(vArgs); }

        protected override void ShowWTraining(Vok.Core.Training.uTraining.cShowArgs vArgs) { WTraining.Show(vArgs); }
        protected override void ShowWTrainType(Vok.Core.Training.uTrainType.cShowArgs vArgs) { WTrainType.Show(vArgs); }


        protected override void ShowWTutEnd(Vok.Core.Tutorial.uTutEnd.cShowArgs vArgs) { WTutEnd.Show(vArgs); }
        protected override cTutModelResult ShowWTutModel(Vok.Core.Tutorial.uTutModel.cShowArgs vArgs) { return WTutModel.Show(vArgs); }
        protected override void ShowWTutRemark(Vok.Core.Tutorial.uTutRemark.cShowArgs vArgs) { WTutRemark.Show(vArgs); }
        protected override Vok.Core.Tutorial.uTutStart.nResult ShowWTutStart(Vok.Core.Tutorial.uTutStart.cShowArgs vArgs) { return WTutStart.Show(vArgs); }
        protected override Vok.Core.Tutorial.uTutStartSimple.nResult ShowWTutStartSimple(Vok.Core.Tutorial.uTutStartSimple.cShowArgs vArgs) { return WTutStartSimple.Show(vArgs); }
        protected override void ShowWTutStartSimpleV7(Vok.Core.Tutorial.uTutStartSimpleV7.cShowArgs vArgs) { WTutStartSimpleV7.Show(vArgs); }



        protected override void ShowWTutUnit(Vok.Core.Tutorial.uTutUnit.cShowArgs vArgs) { WTutUnit.Show(vArgs); }
        protected override void ShowWTutUnitOpt(Vok.Core.Tutorial.uTutUnitOpt.cShowArgs vArgs) { WTutUnitOpt.Show(vArgs); }

        protected override Vok.Core.Training.cUnitOpt ShowWUnit(Vok.Core.Training.uUnit.cShowArgs vArgs) { return WUnit.Show(vArgs); }


        protected override Vok.Core.Online.cUpdateInfo ShowWUpdateCheck(Vok.Core.Online.uUpdateCheck.cShowArgs vArgs) { return WUpdateCheck.Show(vArgs); }
        protected override Vok.Core.Online.uUpdateLoad.nResult ShowWUpdateLoad(Vok.Core.Online.uUpdateLoad.cShowArgs vArgs) { return WUpdateLoad.Show(vArgs); }
        /// <summary>
        /// The UserLevel result is passed through from the control, whose entry the accessor looks
        /// up by the UserLevel enum value.
        /// </summary>
        protected override Vok.Core.Access.uUserLevel.nResult ShowWUserLevel(Vok.Core.Access.uUserLevel.cShowArgs vArgs) { return WUserLevel.Show(vArgs); }


        protected override Vok.Core.VF.uVFileCopy.nResult ShowWVFileCopy(Vok.Core.VF.uVFileCopy.cShowArgs vArgs) { return WVFileCopy.Show(vArgs); }
        protected override Vok.Core.VF.cAct ShowWVFileSelect(Vok.Core.VF.uVFileSelect.cShowArgs vArgs) { return WVFileSelect.Show(vArgs); }
        protected override void ShowWWelcome(Vok.Core.User.uWelcome.cShowArgs vArgs) { WWelcome.Show(vArgs); }


        protected override Vok.Core.Online.Wiki.cWikiDownload.nResult ShowWWikiDownload(Vok.Core.Online.Wiki.uWikiDownload.cShowArgs vArgs) { return WWikiDownload.Show(vArgs); }
        protected override bool ShowWWikiRef(Vok.Core.Online.Wiki.uWikiRef.cShowArgs vArgs) { return WWikiRef.Show(vArgs); }
        public override void ShowWWikiUpload(Vok.Core.Online.Wiki.uWikiUpload.cShowArgs vArgs) { WWikiUpload.Show(vArgs); }
        protected override void ShowWZUrlConfig(Vok.Core.Tools.Homepage.uZUrlConfig.cShowArgs vArgs) { WZUrlConfig.Show(vArgs); }

#endregion




    }



}
