/*
 * Shows progress and results of an image or video export in a dialog, while uSmartMobileInfo (mU)
 * does the work on a BackgroundWorker. The constructor builds the form once, and each run then
 * goes Show, which resets the controls and opens the form modally, then Form_Shown, which starts
 * the timer and the worker. DoWork hands the worker to mU, ProgressChanged copies each
 * cSmartMobileStatus into the labels, and RunWorkerCompleted reads the outcome from mU.SmartMobile
 * and swaps Cancel for OK. The flag mbStarted is shared by Cancel and the duration timer to ignore
 * calls outside a run. OK and user closing hide the form rather than close it, so the same
 * instance serves the next Show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Vok.Core;
using Vok.Core.UI;
using Vok.Core.Info;
using Vok.Core.Settings;

using Vok.Core.Training.Sys;
using Vok.GUI.Win.Training.Sys;

using Vok.Core.Export.Video;

using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Export.Video
{

                        /// <summary>
                        /// Progress dialog for an export run. The same instance is hidden, not
                        /// closed, after each run, so Show resets every field before it is
                        /// displayed again.
                        /// </summary>
                        internal class wSmartMobileInfo : System.Windows.Forms.Form
                {
                        /// <summary>
                        /// mU holds the export logic and its state. This form forwards worker
                        /// events, painting, folder opening and timer ticks to it, and reads the
                        /// final outcome from mU.SmartMobile.
                        /// </summary>
                        private uSmartMobileInfo mU;
                        /// <summary>
                        /// Passed to the cFormsWin helpers for activation, showing and auto-scale
                        /// sizing, and to the session's show and hide calls through the equal
                        /// literal.
                        /// </summary>
                        private const cForms.nForm meForm = cForms.nForm.SmartMobileInfo;

                        /// <summary>
                        /// Passed to the auto-scale helpers by the Size and ClientSize setters, so
                        /// they can tell writes made during construction from later ones.
                        /// </summary>
                        private bool mbInitializeDone = false;
                        
                        private cSessionWin mSession;
                        private cUI mUI;
                        private cControlsV7Win mControlsV7;

                        /// <summary>
                        /// The bar drawn into picProgress. Value is written three ways: 0 in Show,
                        /// the status value in ProgressChanged, and 0 or 100 in RunWorkerCompleted.
                        /// </summary>
                        private cProgressUI mProgress;

                        /// <summary>
                        /// Read by Cancel and tmrDuration_Tick, and written by Show, Form_Shown and
                        /// RunWorkerCompleted.
                        /// </summary>
                        private bool mbStarted = false;

                        /// <summary>
                        /// Owns ToolTip1 and tmrDuration, so Dispose releases both through it. The
                        /// BackgroundWorker is created without it.
                        /// </summary>
                        private System.ComponentModel.IContainer components;
                        private System.Windows.Forms.ToolTip ToolTip1;
                        private System.Windows.Forms.Button cmdOK;
                        private System.Windows.Forms.Button cmdCancel;
                        private System.Windows.Forms.Label lblTitle;
                        private System.Windows.Forms.Label lblDiryCapt;
                        private System.Windows.Forms.Label lblFileCapt;
                        private System.Windows.Forms.Label lblEntryCapt;
                        private System.Windows.Forms.Label lblFolderLengthCapt;
                        private System.Windows.Forms.Label lblTask;
                        private System.Windows.Forms.Label lblProgress;
                        private System.Windows.Forms.TextBox txtFolder;
                        private System.Windows.Forms.TextBox txtEntry;
                        private System.Windows.Forms.TextBox txtDiry;
                        private System.Windows.Forms.PictureBox picProgress;
                        private System.Windows.Forms.Label lblTotalLengthCapt;
                        private System.Windows.Forms.Label lblFolderLength;
                        private System.Windows.Forms.Label lblTotalLength;
                        private System.Windows.Forms.PictureBox picSys;
                        private System.Windows.Forms.Label lblSysTitle;
                        private System.Windows.Forms.Label lblTotalFileCount;
                        private System.Windows.Forms.Label lblFolderFileCount;
                        private System.Windows.Forms.Label lblTotalFileCountCapt;
                        private System.Windows.Forms.Label lblFolderFileCountCapt;
                        private System.Windows.Forms.Label lblLinVert;
                        private System.Windows.Forms.Label lblDuration;
                        private System.Windows.Forms.Label lblDurationCapt;
                        private System.Windows.Forms.Button cmdOpenFolders;
                        /// <summary>
                        /// InitializeComponent turns on WorkerReportsProgress and
                        /// WorkerSupportsCancellation. mU gets this worker in DoWork and reports
                        /// through it.
                        /// </summary>
                        private System.ComponentModel.BackgroundWorker bgwSmartMobile;
                        /// <summary>
                        /// No Interval is set in InitializeComponent, so the Windows Forms default
                        /// of 100 ms applies. Its ticks run on the UI thread.
                        /// </summary>
                        private System.Windows.Forms.Timer tmrDuration;




                        /// <summary>
                        /// Runs once per instance, while the per-run reset lives in Show. mU is
                        /// created before the controls exist and receives the system graph only at
                        /// the end through New2.
                        /// </summary>
                        internal wSmartMobileInfo(cSessionWin vSession)
                        {
                                mSession = vSession;
                                mUI = mSession.mUI;
                                mU = new uSmartMobileInfo(mSession);

                // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
                                InitializeComponent();
                                cMonoProblemWin.InitializeComponent2(this);
                                // Until the end of the constructor, Size and ClientSize writes
                                // pass this flag to the auto-scale helpers. The ClientSize set
                                // inside InitializeComponent goes through the override below while
                                // the flag still holds the early value.
                                mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

                                // The bar is drawn into picProgress in the session's
                                // SystemHighlight colour, with ToolTip1 passed along.
                                mProgress = new cProgressWin(picProgress, true, ToolTip1, mSession.mColors.Col(cColors.nType.SystemHighlight), false, false);
                                // On other systems the button keeps the text set in the designer.
                                if (cMonoProblem.IsMac)  cmdOpenFolders.Text = mUI.Res(9682, "Zielordner im {{Apple-Macintosh-}}Finder öffnen");

                                mControlsV7 = new cControlsV7Win(this, null);

                                // Resolves texts for the whole form, with the window caption taken
                                // from the resource lookup. The four captions that the designer
                                // leaves as "#" are filled per run in Show.
                                cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.SmartMobileInfo, mUI.Res(8762, "Smart Mobile - Dateien erstellen"), cUI.nResolveMode.FirstTimeStoreIDs ,null);
                                mSession.W.ResolveColors(this, cForms.nForm.SmartMobileInfo);

                                // The graph is created after ResolveColors, so it receives the
                                // resolved colour. mU draws it in picSys_Paint.
                                var SysGraphWin = cSkinWin.CreateGraph( this.picSys, ToolTip1, mSession.mColors.Col(cColors.nType.TrainPicSys), cGraphWinBase.nContentAlignX.Center );
                                mU.New2( SysGraphWin );

                                // Set only after colours, resources and the graph are in place.
                                mbInitializeDone = true;
                        }


                        /// <summary>
                        /// Per-run entry point. It resets the flag, prepares mU with the arguments,
                        /// picks captions for video or image mode, clears all values, hides both
                        /// buttons and then shows the form modally through the session. The worker
                        /// is not started here.
                        /// </summary>
                        internal void Show(uSmartMobileInfo.cShowArgs vArgs)
                        {
                                // mbStarted is true only from Shown until RunWorkerCompleted.
                                // Cancel and the duration timer ignore calls outside that span.
                                mbStarted = false;

                                mU.PrepareShow(vArgs);
                                FromWinOpt( mSession.mWinOpt.mSmartMobileInfo );

                                // RunWorkerCompleted hid the title at the end of the previous run,
                                // so it has to be made visible again.
                                lblTitle.Visible = true;

                                // The same labels show durations instead of file counts in video
                                // mode, so their captions are switched here. ProgressChanged must
                                // fill them to match.
                                if (vArgs.IsVideo) {

                                        // The designer gives lblFileCapt, lblFolderFileCountCapt,
                                        // lblFolderLengthCapt and lblTotalFileCountCapt only "#",
                                        // so one of these two branches must always run before the
                                        // form is shown.
                                        lblFileCapt.Text = mUI.Res(9383, "Aktuelles Video:");
                                        lblFolderFileCountCapt.Text = mUI.Res(9384, "Dauer des aktuellen Videos:");
                                        lblFolderLengthCapt.Text = mUI.Res(9385, "Größe des aktuellen Videos:");
                                        lblTotalFileCountCapt.Text = mUI.Res(9386, "Gesamtdauer:");
                                } else {
                                        lblFileCapt.Text = mUI.Res(8747, "Aktuelle Lektion:");
                                        lblFolderFileCountCapt.Text = mUI.Res(8758, "Grafikdateien im aktuellen Ordner:");
                                        lblFolderLengthCapt.Text = mUI.Res(8749, "Größe des aktuellen Ordners:");
                                        lblTotalFileCountCapt.Text = mUI.Res(8757, "Gesamt-Dateizahl:");

                                }



                                // Values from a previous run are cleared, because the instance is
                                // reused.
                                mProgress.Value = 0;
                                mProgress.AllowPaint = true;

                                txtDiry.Text = "";
                                txtFolder.Text = "";
                                txtEntry.Text = "";
                                lblFolderFileCount.Text = "";
                                lblFolderLength.Text = "";
                                lblTotalFileCount.Text = "";
                                lblTotalLength.Text = "";
                                lblTask.Text = "";
                                // Unlike the other fields, the duration shows a formatted zero
                                // rather than an empty text. LblDurationText later compares new
                                // values against this text.
                                lblDuration.Text = gV.CultDuration(0, mUI);

                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                // Both buttons stay hidden until Shown. cmdCancel is re-enabled
                                // because a cancel in an earlier run of this instance left it
                                // disabled.
                                cmdOK.Visible = false;
                                // cmdOK and cmdCancel share the location (376, 264) and the size
                                // 104 x 26, so they are shown one at a time. Form_Shown reveals
                                // Cancel and RunWorkerCompleted swaps it for OK.
                                cmdCancel.Visible = false;
                                cmdCancel.Enabled = true;

                                // The form is shown through the session helper with its form id,
                                // not through ShowDialog directly.
                                mSession.W.ShowModalForm( cForms.nForm.SmartMobileInfo, this);
                        }



                        /// <summary>
                        /// This hides Form.Size, so only writes through a wSmartMobileInfo
                        /// reference reach the auto-scale helper. Writes through a Form reference
                        /// bypass it.
                        /// </summary>
                        public new Size Size
                        {
                                get { return base.Size; }
                                set {
                                        // The helper is called before base.Size changes, so it
                                        // sees the new value while the form still has its old
                                        // size.
                                        cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                                        base.Size = value;
                                }
                        }

                        public new Size ClientSize
                        {
                                get { return base.ClientSize; }
                                set {
                                        // Same order as in Size: the helper runs first, then the
                                        // base property is written.
                                        cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                                        base.ClientSize = value;
                                }
                        }




                        private void Form_Activated( object sender, System.EventArgs e )
                        {
                                // Activation is forwarded to the shared helper together with
                                // meForm.
                                cFormsWin.FormActivated( this, meForm );
                        }

                        private void Form_Shown( object sender, System.EventArgs e )
                        {
                                // The shared helper runs first, then the help topic is set, and
                                // only after that does the run begin.
                                cFormsWin.FormShown( this, meForm );

                                mSession.SetHelpTopic( this, cHelp.nTopic.SmartMobileInfo );


                                // Set before the timer and the worker start, so the first tick and
                                // any Cancel are accepted.
                                mbStarted = true;
                                cmdCancel.Visible = true;
                                cmdOK.Visible = false;

                                // Enabled before RunWorkerAsync, so the elapsed time starts
                                // counting as soon as the dialog appears.
                                tmrDuration.Enabled = true;

                                // Focus goes to cmdOpenFolders, the one button that stays visible
                                // both during and after the run.
                                gF.SecureSetFocus(cmdOpenFolders );

                                // The worker starts here rather than in Show, so progress reports
                                // only arrive once the dialog is on screen and mbStarted is true.
                                bgwSmartMobile.RunWorkerAsync();
                        }


                        /// <summary>
                        /// Closing by the user always cancels the close. A running export gets a
                        /// cancel request (Cancel does nothing once the worker has finished), and
                        /// the form is then hidden through OK. The instance stays alive, so
                        /// RunWorkerCompleted can still update its controls afterwards.
                        /// </summary>
                        private void Form_FormClosing( object sender, System.Windows.Forms.FormClosingEventArgs e )
                        {
                                // A close that gF.UserIsClosing does not count as user-initiated
                                // is not cancelled and proceeds as usual.
                                if (gF.UserIsClosing(e))  {
                                        Cancel();
                                        OK();
                                        e.Cancel = true;
                                }
                        }


                        private void cmdOK_Click( System.Object eventSender, System.EventArgs eventArgs )
                        {
                                // Stores the window options and hides the form. Disposal is left
                                // to the caller.
                                OK();
                        }


                        private void cmdCancel_Click( System.Object eventSender, System.EventArgs eventArgs )
                        {
                                // Goes through Cancel, so a click after the run has ended is
                                // ignored by the mbStarted check.
                                Cancel();
                        }



                        private void Cancel()
                        {
                                // Outside a run there is nothing to stop. This covers
                                // Form_FormClosing, which calls Cancel even after the run has
                                // completed.
                                if (!mbStarted)  return;

                                // Focus leaves cmdCancel before it is disabled.
                                gF.SecureSetFocus(cmdOpenFolders );

                                // This stops a second cancel request while the worker winds down.
                                // RunWorkerCompleted and Show enable the button again.
                                cmdCancel.Enabled = false;
                                lblTask.Text = mUI.Res(8763, "Vorgang wird abgebrochen...");
                                // The wait cursor stays until RunWorkerCompleted sets Default.
                                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                                // Completion is still signalled only by RunWorkerCompleted, which
                                // resets the cursor and buttons.
                                mU.Cancel();
                        }


                        /// <summary>
                        /// Saves the options before hiding. The instance remains alive for the next
                        /// Show.
                        /// </summary>
                        private void OK()
                        {
                                // The options object comes from the session, the same one that
                                // Show passes to FromWinOpt.
                                ToWinOpt( mSession.mWinOpt.mSmartMobileInfo );
                                HideForm();
                        }


                        private void Form_HelpButtonClicked( object sender, CancelEventArgs e )
                        {
                                // Shows the session's hint, not context help for a control.
                                mSession.mHelp.ShowHint( mSession );
                                // Cancelling the event stops Windows Forms from entering its
                                // context-help cursor mode.
                                e.Cancel = true;
                        }







                        private void picSys_Paint( System.Object eventSender, System.Windows.Forms.PaintEventArgs eventArgs )
                        {
                                // mU draws into the graph it received through New2 in the
                                // constructor. ProgressChanged triggers this repaint by calling
                                // Invalidate.
                                mU.PicSys_Paint(eventArgs.Graphics);
                        }



                        private void cmdOpenFolders_Click( System.Object eventSender, System.EventArgs eventArgs )
                        {
                                // mU decides which folders to open. The button is never hidden or
                                // disabled here, so this can happen during a run.
                                mU.CmdOpenFolders();
                        }



                        /// <summary>
                        /// This runs on the worker thread. The worker is passed on so mU can report
                        /// progress and check for cancellation. ProgressChanged and
                        /// RunWorkerCompleted are raised on the UI thread.
                        /// </summary>
                        private void bgwSmartMobile_DoWork( object sender, DoWorkEventArgs e )
                        {
                                // DoWorkEventArgs is not used, and neither e.Result nor e.Cancel
                                // is set. For that reason RunWorkerCompleted reads the outcome
                                // from mU.SmartMobile and not from its own arguments.
                                mU.BgwSmartMobile_DoWork(bgwSmartMobile);
                        }

                        private void bgwSmartMobile_ProgressChanged( System.Object eventSender, System.ComponentModel.ProgressChangedEventArgs eventArgs )
                        {
                                // Reports without a status object are ignored. Any other UserState
                                // type would make the cast throw.
                                if (eventArgs.UserState == null) return;


                                var I = (cSmartMobileStatus) eventArgs.UserState;
                                if (I == null)  return;

                                // mU sees each status before the controls are updated. The final
                                // Invalidate then repaints picSys from mU's updated state.
                                mU.BgwSmartMobile_ProgressChanged(I);

                                // Written straight to the bar. RunWorkerCompleted sets 100 on the
                                // same property for a finished run.
                                mProgress.Value = I.mdProgress;

                                txtDiry.Text = I.msDiry;
                                txtFolder.Text = I.msFolder;
                                txtEntry.Text = I.EntryInfo;

                                // The branch is chosen by each status's own flag, not by
                                // vArgs.IsVideo, which chose the captions in Show. The two must
                                // agree, or durations would appear under file-count captions.
                                if (I.mbIsVideo) {

                                        // In video mode the count labels show durations in seconds
                                        // formatted by gV.CultDuration.
                                        lblFolderFileCount.Text = gV.CultDuration(I.mdOutputVideoDuration_sec, mUI);
                                        lblTotalFileCount.Text = gV.CultDuration(I.mdTotalVideoDuration_sec, mUI);

                                        // The current size is video plus WAV. The total also adds
                                        // MP3, for example 40 MB + 5 MB + 3 MB shows 48 MB.
                                        lblFolderLength.Text = gV.CultFileLength(I.mlOutputVideoLength + I.mlOutputWavFileLength, mUI);
                                        lblTotalLength.Text = gV.CultFileLength(I.mlTotalVideoLength + I.mlTotalWavFileLength + I.mlTotalMP3FileLength, mUI);

                                }
                                else {
                                        // In image mode the same labels show file counts formatted
                                        // by gV.CultStr.
                                        lblFolderFileCount.Text = gV.CultStr(I.miOutputFolderFileCount, true);
                                        lblTotalFileCount.Text = gV.CultStr(I.miTotalFileCount, true);

                                        // In image mode the sizes are the current folder and the
                                        // overall total, with no WAV or MP3 parts added.
                                        lblFolderLength.Text = gV.CultFileLength(I.mlOutputFolderLength, mUI);
                                        lblTotalLength.Text = gV.CultFileLength(I.mlTotalLength, mUI);
                                }

                                // The task text comes from the worker until completion, when
                                // RunWorkerCompleted replaces it.
                                lblTask.Text = I.msTask;
                                // The system graph is repainted from mU after every report.
                                picSys.Invalidate();
                        }


                        /// <summary>
                        /// Runs on the UI thread after DoWork returns. eventArgs.Error and
                        /// eventArgs.Cancelled are not read, because the outcome is taken from
                        /// mU.SmartMobile.
                        /// </summary>
                        private void bgwSmartMobile_RunWorkerCompleted( System.Object eventSender, System.ComponentModel.RunWorkerCompletedEventArgs eventArgs )
                        {
                                mbStarted = false;
                                // The timer is stopped here, and mbStarted is cleared above, so a
                                // tick already queued cannot overwrite the final duration.
                                tmrDuration.Enabled = false;

                                this.Cursor = System.Windows.Forms.Cursors.Default;


                                // GSR carries WasCancelled, IsVideo and OneFolder, the only values
                                // that shape the final display.
                                var GSR = mU.SmartMobile;


                                // A cancelled run shows an empty bar rather than a partial one.
                                mProgress.Value = (GSR.WasCancelled ? 0 : 100);

                                // The folder stays visible only for an image export into a single
                                // folder. Otherwise no single folder describes the result.
                                if (GSR.IsVideo  ||  ! GSR.OneFolder)  txtFolder.Text = "";
                                // The per-item fields are cleared, while txtDiry, the totals and
                                // lblDuration keep their final values as the result summary.
                                txtEntry.Text = "";
                                lblFolderFileCount.Text = "";
                                lblFolderLength.Text = "";

                                // cmdOK replaces cmdCancel at the same spot. cmdCancel is enabled
                                // again because Cancel may have disabled it.
                                cmdOK.Visible = true;
                                cmdCancel.Visible = false;
                                cmdCancel.Enabled = true;

                                // Focus moves to the visible OK button, since cmdCancel is now
                                // hidden.
                                gF.SecureSetFocus(cmdOK );

                                if (GSR.WasCancelled) {
                                        lblTask.Text = mUI.Res(8764, "Vorgang abgebrochen.");
                                }
                                else {
                                        lblTask.Text = mUI.Res(8765, "Die Dateien wurden erstellt. Bitte klicken Sie auf 'Schließen'!");
                                }

                                // The title says files are being created, so it is hidden once the
                                // run ends.
                                lblTitle.Visible = false;
                        }


                        private void tmrDuration_Tick( System.Object eventSender, System.EventArgs eventArgs )
                        {
                                // Ticks already queued after RunWorkerCompleted stop here.
                                if (!mbStarted)  return;

                                // The label is updated before mU's own tick handling.
                                LblDurationText = mU.ElapsedTimeInfo;
                                // mU's own tick handling runs after the label has been updated
                                // from ElapsedTimeInfo.
                                mU.TmrDuration_Tick();
                        }




                        /// <summary>
                        /// Called by Show with the session's options object. Its body holds no
                        /// statements.
                        /// </summary>
                        private void FromWinOpt( cWinOptSmartMobileInfo vOpt )
                        {
                                // empty
                        }

                        /// <summary>
                        /// Called by OK before hiding. Its body holds no statements.
                        /// </summary>
                        private void ToWinOpt( cWinOptSmartMobileInfo vOpt )
                        {
                                // empty
                        }


                        private void HideForm()
                        {
                                // Hidden through the session helper, not closed, so the instance,
                                // its worker and its timer stay available for the next Show.
                                mSession.W.FormHide( this, cForms.nForm.SmartMobileInfo );
                        }

                        /// <summary>
                        /// The label is written and repainted only when the text changes. Refresh
                        /// paints at once instead of waiting for the message loop.
                        /// </summary>
                        private string LblDurationText
                        {
                                // The property has no getter, so reads go to lblDuration.Text
                                // directly. For example, if ElapsedTimeInfo returns the same text
                                // on two ticks, the second tick neither writes nor repaints.
                                set {
                                        if (lblDuration.Text != value) {
                                                lblDuration.Text = value;
                                                lblDuration.Refresh();
                                        }
                                }
                        }


                        [System.Diagnostics.DebuggerNonUserCode]
                        protected override void Dispose( bool disposing )
                        {
                                // Only components is disposed explicitly. Child controls in
                                // Controls are disposed by base.Dispose.
                                if (disposing && components != null) {
                                        components.Dispose();
                                }
                                base.Dispose(disposing);
                        }


                        /// <summary>
                        /// Builds and places the controls, then attaches every event handler at its
                        /// end, so no handler runs while the form is being laid out. cmdOK starts
                        /// invisible, and cmdCancel sits on the same spot.
                        /// </summary>
                        [System.Diagnostics.DebuggerStepThrough]
                        private void InitializeComponent()
                        {
                                components = new System.ComponentModel.Container();
                                ToolTip1 = new System.Windows.Forms.ToolTip(components);
                                cmdOK = new System.Windows.Forms.Button();
                                cmdCancel = new System.Windows.Forms.Button();
                                lblTitle = new System.Windows.Forms.Label();
                                lblDiryCapt = new System.Windows.Forms.Label();
                                lblFileCapt = new System.Windows.Forms.Label();
                                lblEntryCapt = new System.Windows.Forms.Label();
                                lblFolderLengthCapt = new System.Windows.Forms.Label();
                                lblTask = new System.Windows.Forms.Label();
                                lblProgress = new System.Windows.Forms.Label();
                                txtFolder = new System.Windows.Forms.TextBox();
                                txtEntry = new System.Windows.Forms.TextBox();
                                txtDiry = new System.Windows.Forms.TextBox();
                                picProgress = new System.Windows.Forms.PictureBox();
                                lblTotalLengthCapt = new System.Windows.Forms.Label();
                                lblFolderLength = new System.Windows.Forms.Label();
                                lblTotalLength = new System.Windows.Forms.Label();
                                picSys = new System.Windows.Forms.PictureBox();
                                lblSysTitle = new System.Windows.Forms.Label();
                                lblTotalFileCount = new System.Windows.Forms.Label();
                                lblFolderFileCount = new System.Windows.Forms.Label();
                                lblTotalFileCountCapt = new System.Windows.Forms.Label();
                                lblFolderFileCountCapt = new System.Windows.Forms.Label();
                                lblLinVert = new System.Windows.Forms.Label();
                                lblDuration = new System.Windows.Forms.Label();
                                lblDurationCapt = new System.Windows.Forms.Label();
                                cmdOpenFolders = new System.Windows.Forms.Button();
                                bgwSmartMobile = new System.ComponentModel.BackgroundWorker();
                                tmrDuration = new System.Windows.Forms.Timer(components);
                                ((System.ComponentModel.ISupportInitialize) picProgress).BeginInit();
                                ((System.ComponentModel.ISupportInitialize) picSys).BeginInit();
                                this.SuspendLayout();
                                //
                                // cmdOK
                                //
                                cmdOK.BackColor = SystemColors.Highlight;
                                cmdOK.Cursor = Cursors.Default;
                                cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                cmdOK.ForeColor = SystemColors.HighlightText;
                                cmdOK.Location = new Point(376, 264);
                                cmdOK.Name = "cmdOK";
                                cmdOK.RightToLeft = RightToLeft.No;
                                cmdOK.Size = new Size(104, 26);
                                cmdOK.TabIndex = 223;
                                cmdOK.Text = "S&chließen§08743§";
                                cmdOK.UseVisualStyleBackColor = false;
                                cmdOK.Visible = false;
                                //
                                // cmdCancel
                                //
                                cmdCancel.BackColor = SystemColors.Highlight;
                                cmdCancel.Cursor = Cursors.Default;
                                cmdCancel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                cmdCancel.ForeColor = SystemColors.HighlightText;
                                cmdCancel.Location = new Point(376, 264);
                                cmdCancel.Name = "cmdCancel";
                                cmdCancel.RightToLeft = RightToLeft.No;
                                cmdCancel.Size = new Size(104, 26);
                                cmdCancel.TabIndex = 222;
                                cmdCancel.Text = "Abbrechen§08744§";
                                cmdCancel.UseVisualStyleBackColor = false;
                                //
                                // lblTitle
                                //
                                lblTitle.AutoSize = true;
                                lblTitle.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                lblTitle.Location = new Point(16, 17);
                                lblTitle.Name = "lblTitle";
                                lblTitle.Size = new Size(375, 14);
                                lblTitle.TabIndex = 0;
                                lblTitle.Text = "Die Grafiken werden erstellt. Bitte haben Sie etwas Geduld!§08745§";
                                //
                                // lblDiryCapt
                                //
                                lblDiryCapt.AutoSize = true;
                                lblDiryCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblDiryCapt.Location = new Point(16, 88);
                                lblDiryCapt.Name = "lblDiryCapt";
                                lblDiryCapt.Size = new Size(101, 14);
                                lblDiryCapt.TabIndex = 3;
                                lblDiryCapt.Text = "Zielordner:§08746§";
                                //
                                // lblFileCapt
                                //
                                lblFileCapt.AutoSize = true;
                                lblFileCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblFileCapt.Location = new Point(16, 112);
                                lblFileCapt.Name = "lblFileCapt";
                                lblFileCapt.Size = new Size(13, 14);
                                lblFileCapt.TabIndex = 5;
                                lblFileCapt.Text = "#";
                                //
                                // lblEntryCapt
                                //
                                lblEntryCapt.AutoSize = true;
                                lblEntryCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblEntryCapt.Location = new Point(16, 136);
                                lblEntryCapt.Name = "lblEntryCapt";
                                lblEntryCapt.Size = new Size(130, 14);
                                lblEntryCapt.TabIndex = 7;
                                lblEntryCapt.Text = "Aktueller Eintrag:§08748§";
                                //
                                // lblFolderLengthCapt
                                //
                                lblFolderLengthCapt.AutoSize = true;
                                lblFolderLengthCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblFolderLengthCapt.Location = new Point(16, 200);
                                lblFolderLengthCapt.Name = "lblFolderLengthCapt";
                                lblFolderLengthCapt.Size = new Size(13, 14);
                                lblFolderLengthCapt.TabIndex = 11;
                                lblFolderLengthCapt.Text = "#";
                                //
                                // lblTask
                                //
                                lblTask.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                                lblTask.AutoSize = true;
                                lblTask.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                lblTask.Location = new Point(16, 270);
                                lblTask.Name = "lblTask";
                                lblTask.Size = new Size(0, 14);
                                lblTask.TabIndex = 25;
                                //
                                // lblProgress
                                //
                                lblProgress.AutoSize = true;
                                lblProgress.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                lblProgress.Location = new Point(16, 64);
                                lblProgress.Name = "lblProgress";
                                lblProgress.Size = new Size(110, 14);
                                lblProgress.TabIndex = 2;
                                lblProgress.Text = "Fortschritt:§08750§";
                                //
                                // txtFolder
                                //
                                txtFolder.BackColor = SystemColors.Control;
                                txtFolder.Font = new Font("Arial", 8.25F);
                                txtFolder.ForeColor = SystemColors.ControlText;
                                txtFolder.Location = new Point(120, 112);
                                txtFolder.Name = "txtFolder";
                                txtFolder.ReadOnly = true;
                                txtFolder.Size = new Size(360, 20);
                                txtFolder.TabIndex = 6;
                                //
                                // txtEntry
                                //
                                txtEntry.BackColor = SystemColors.Control;
                                txtEntry.Font = new Font("Arial", 8.25F);
                                txtEntry.ForeColor = SystemColors.ControlText;
                                txtEntry.Location = new Point(120, 136);
                                txtEntry.Name = "txtEntry";
                                txtEntry.ReadOnly = true;
                                txtEntry.Size = new Size(360, 20);
                                txtEntry.TabIndex = 8;
                                //
                                // txtDiry
                                //
                                txtDiry.BackColor = SystemColors.Control;
                                txtDiry.Font = new Font("Arial", 8.25F);
                                txtDiry.ForeColor = SystemColors.ControlText;
                                txtDiry.Location = new Point(120, 88);
                                txtDiry.Name = "txtDiry";
                                txtDiry.ReadOnly = true;
                                txtDiry.Size = new Size(360, 20);
                                txtDiry.TabIndex = 4;
                                //
                                // picProgress
                                //
                                picProgress.BackColor = SystemColors.Control;
                                picProgress.BorderStyle = BorderStyle.Fixed3D;
                                picProgress.Location = new Point(120, 64);
                                picProgress.Name = "picProgress";
                                picProgress.Size = new Size(360, 20);
                                picProgress.TabIndex = 237;
                                picProgress.TabStop = false;
                                //
                                // lblTotalLengthCapt
                                //
                                lblTotalLengthCapt.AutoSize = true;
                                lblTotalLengthCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblTotalLengthCapt.Location = new Point(288, 200);
                                lblTotalLengthCapt.Name = "lblTotalLengthCapt";
                                lblTotalLengthCapt.Size = new Size(118, 14);
                                lblTotalLengthCapt.TabIndex = 18;
                                lblTotalLengthCapt.Text = "Gesamtgröße:§08751§";
                                //
                                // lblFolderLength
                                //
                                lblFolderLength.BackColor = SystemColors.Control;
                                lblFolderLength.BorderStyle = BorderStyle.Fixed3D;
                                lblFolderLength.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblFolderLength.ForeColor = SystemColors.ControlText;
                                lblFolderLength.Location = new Point(184, 200);
                                lblFolderLength.Name = "lblFolderLength";
                                lblFolderLength.Size = new Size(80, 17);
                                lblFolderLength.TabIndex = 12;
                                lblFolderLength.TextAlign = ContentAlignment.TopRight;
                                //
                                // lblTotalLength
                                //
                                lblTotalLength.BackColor = SystemColors.Control;
                                lblTotalLength.BorderStyle = BorderStyle.Fixed3D;
                                lblTotalLength.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblTotalLength.ForeColor = SystemColors.ControlText;
                                lblTotalLength.Location = new Point(400, 200);
                                lblTotalLength.Name = "lblTotalLength";
                                lblTotalLength.Size = new Size(80, 17);
                                lblTotalLength.TabIndex = 19;
                                lblTotalLength.TextAlign = ContentAlignment.TopRight;
                                //
                                // picSys
                                //
                                picSys.Location = new Point(496, 40);
                                picSys.Name = "picSys";
                                picSys.Size = new Size(240, 200);
                                picSys.TabIndex = 244;
                                picSys.TabStop = false;
                                //
                                // lblSysTitle
                                //
                                lblSysTitle.AutoSize = true;
                                lblSysTitle.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                lblSysTitle.Location = new Point(496, 16);
                                lblSysTitle.Name = "lblSysTitle";
                                lblSysTitle.Size = new Size(198, 14);
                                lblSysTitle.TabIndex = 24;
                                lblSysTitle.Text = "Fortschritt im Lernsystem:§08754§";
                                //
                                // lblTotalFileCount
                                //
                                lblTotalFileCount.BackColor = SystemColors.Control;
                                lblTotalFileCount.BorderStyle = BorderStyle.Fixed3D;
                                lblTotalFileCount.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblTotalFileCount.ForeColor = SystemColors.ControlText;
                                lblTotalFileCount.Location = new Point(400, 176);
                                lblTotalFileCount.Name = "lblTotalFileCount";
                                lblTotalFileCount.Size = new Size(80, 17);
                                lblTotalFileCount.TabIndex = 17;
                                lblTotalFileCount.TextAlign = ContentAlignment.TopRight;
                                //
                                // lblFolderFileCount
                                //
                                lblFolderFileCount.BackColor = SystemColors.Control;
                                lblFolderFileCount.BorderStyle = BorderStyle.Fixed3D;
                                lblFolderFileCount.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblFolderFileCount.ForeColor = SystemColors.ControlText;
                                lblFolderFileCount.Location = new Point(184, 176);
                                lblFolderFileCount.Name = "lblFolderFileCount";
                                lblFolderFileCount.Size = new Size(80, 17);
                                lblFolderFileCount.TabIndex = 10;
                                lblFolderFileCount.TextAlign = ContentAlignment.TopRight;
                                //
                                // lblTotalFileCountCapt
                                //
                                lblTotalFileCountCapt.AutoSize = true;
                                lblTotalFileCountCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblTotalFileCountCapt.Location = new Point(288, 176);
                                lblTotalFileCountCapt.Name = "lblTotalFileCountCapt";
                                lblTotalFileCountCapt.Size = new Size(13, 14);
                                lblTotalFileCountCapt.TabIndex = 16;
                                lblTotalFileCountCapt.Text = "#";
                                //
                                // lblFolderFileCountCapt
                                //
                                lblFolderFileCountCapt.AutoSize = true;
                                lblFolderFileCountCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblFolderFileCountCapt.Location = new Point(16, 176);
                                lblFolderFileCountCapt.Name = "lblFolderFileCountCapt";
                                lblFolderFileCountCapt.Size = new Size(13, 14);
                                lblFolderFileCountCapt.TabIndex = 9;
                                lblFolderFileCountCapt.Text = "#";
                                //
                                // lblLinVert
                                //
                                lblLinVert.BackColor = SystemColors.HighlightText;
                                lblLinVert.Font = new Font("Arial", 8.25F);
                                lblLinVert.Location = new Point(276, 176);
                                lblLinVert.Name = "lblLinVert";
                                lblLinVert.Size = new Size(1, 64);
                                lblLinVert.TabIndex = 28;
                                //
                                // lblDuration
                                //
                                lblDuration.BackColor = SystemColors.Control;
                                lblDuration.BorderStyle = BorderStyle.Fixed3D;
                                lblDuration.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblDuration.ForeColor = SystemColors.ControlText;
                                lblDuration.Location = new Point(400, 224);
                                lblDuration.Name = "lblDuration";
                                lblDuration.Size = new Size(80, 17);
                                lblDuration.TabIndex = 23;
                                lblDuration.TextAlign = ContentAlignment.TopRight;
                                //
                                // lblDurationCapt
                                //
                                lblDurationCapt.AutoSize = true;
                                lblDurationCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                lblDurationCapt.Location = new Point(288, 224);
                                lblDurationCapt.Name = "lblDurationCapt";
                                lblDurationCapt.Size = new Size(145, 14);
                                lblDurationCapt.TabIndex = 22;
                                lblDurationCapt.Text = "Berechnungsdauer:§08760§";
                                //
                                // cmdOpenFolders
                                //
                                cmdOpenFolders.BackColor = SystemColors.Highlight;
                                cmdOpenFolders.Cursor = Cursors.Default;
                                cmdOpenFolders.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                cmdOpenFolders.ForeColor = SystemColors.HighlightText;
                                cmdOpenFolders.Location = new Point(488, 264);
                                cmdOpenFolders.Name = "cmdOpenFolders";
                                cmdOpenFolders.RightToLeft = RightToLeft.No;
                                cmdOpenFolders.Size = new Size(248, 26);
                                cmdOpenFolders.TabIndex = 27;
                                cmdOpenFolders.Text = "Zielordner im Windows-Explorer öffnen§08761§";
                                cmdOpenFolders.UseVisualStyleBackColor = false;
                                //
                                // bgwSmartMobile
                                //
                                bgwSmartMobile.WorkerReportsProgress = true;
                                bgwSmartMobile.WorkerSupportsCancellation = true;
                                //
                                // wSmartMobileInfo
                                //
                                this.AutoScaleDimensions = new SizeF(96F, 96F);
                                this.AutoScaleMode = AutoScaleMode.Dpi;
                                this.BackColor = SystemColors.Highlight;
                                ClientSize = new Size(751, 305);
                                this.Controls.Add(lblDuration);
                                this.Controls.Add(lblTotalFileCount);
                                this.Controls.Add(lblFolderFileCount);
                                this.Controls.Add(lblTotalLength);
                                this.Controls.Add(lblFolderLength);
                                this.Controls.Add(picProgress);
                                this.Controls.Add(txtDiry);
                                this.Controls.Add(txtEntry);
                                this.Controls.Add(txtFolder);
                                this.Controls.Add(cmdOpenFolders);
                                this.Controls.Add(lblDurationCapt);
                                this.Controls.Add(lblLinVert);
                                this.Controls.Add(lblTotalFileCountCapt);
                                this.Controls.Add(lblFolderFileCountCapt);
                                this.Controls.Add(lblSysTitle);
                                this.Controls.Add(picSys);
                                this.Controls.Add(lblTotalLengthCapt);
                                this.Controls.Add(lblProgress);
                                this.Controls.Add(lblTask);
                                this.Controls.Add(lblFolderLengthCapt);
                                this.Controls.Add(lblEntryCapt);
                                this.Controls.Add(lblFileCapt);
                                this.Controls.Add(lblDiryCapt);
                                this.Controls.Add(lblTitle);
                                this.Controls.Add(cmdCancel);
                                this.Controls.Add(cmdOK);
                                this.ForeColor = SystemColors.HighlightText;
                                FormBorderStyle = FormBorderStyle.FixedDialog;
                                HelpButton = true;
                                MaximizeBox = false;
                                MinimizeBox = false;
                                this.Name = "wSmartMobileInfo";
                                ShowIcon = false;
                                ShowInTaskbar = false;
                                StartPosition = FormStartPosition.CenterParent;
                                this.Text = "";
                                ((System.ComponentModel.ISupportInitialize) picProgress).EndInit();
                                ((System.ComponentModel.ISupportInitialize) picSys).EndInit();
                                this.ResumeLayout(false);
                                this.PerformLayout();

                                Activated += new EventHandler(Form_Activated);
                                Shown += new EventHandler(Form_Shown);
                                FormClosing += new FormClosingEventHandler(Form_FormClosing);
                                cmdOK.Click += new EventHandler(cmdOK_Click);
                                cmdCancel.Click += new EventHandler(cmdCancel_Click);
                                HelpButtonClicked += new CancelEventHandler(Form_HelpButtonClicked);
                                picSys.Paint += new PaintEventHandler(picSys_Paint);
                                cmdOpenFolders.Click += new EventHandler(cmdOpenFolders_Click);
                                bgwSmartMobile.DoWork += new DoWorkEventHandler(bgwSmartMobile_DoWork);
                                bgwSmartMobile.ProgressChanged += new ProgressChangedEventHandler(bgwSmartMobile_ProgressChanged);
                                bgwSmartMobile.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSmartMobile_RunWorkerCompleted);
                                tmrDuration.Tick += new EventHandler(tmrDuration_Tick);
                        }


                }
}
