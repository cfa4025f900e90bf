/*
 * Declares the instance state of a partial Windows Forms dialog class: a constant tying it to the
 * Options member of cForms.nForm, references to a session, a cUI object and a controls helper, one
 * cTxtNum wrapper per numeric setting, arrays that group related text boxes, combo boxes and
 * checked list boxes, an integer counter and two timestamps.
 */
using System;
using System.Windows.Forms;
using static Microsoft.VisualBasic.Constants;
using static Microsoft.VisualBasic.Conversion;
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Training;
using Vok.Core.Training.Hapi;
using Vok.Core.UI;
using Vok.GUI.Win.UI;
namespace Vok.GUI.Win.Training
{
    internal partial class wOptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Being const, this identifier is fixed at compile time and is the same for every instance
        /// of the form.
        /// </summary>
        private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.Options;

        private Vok.Core.Training.uOptions mU;
        /// <summary>
        /// Both flags start false, the default for C# bool fields, until code sets them.
        /// </summary>
        private bool InstanceFieldsInitialized;
        private bool mbInitializeDone;
        /// <summary>
        /// These references start null until assigned, so any member access through them before
        /// assignment throws a NullReferenceException.
        /// </summary>
        private cSessionWin mSession;
        private Vok.Core.cUI mUI;
        private cControlsV7Win mControlsV7;

        /// <summary>
        /// Every cTxtNum field below also starts null until a wrapper is assigned to it.
        /// </summary>
        private Vok.Core.UI.cTxtNum mTxtAutoSaveUnitMin;
        private Vok.Core.UI.cTxtNum mTxtBoxAnimLen;
        private Vok.Core.UI.cTxtNum mTxtBreakMin;
        private Vok.Core.UI.cTxtNum mTxtBreakSec;
        private Vok.Core.UI.cTxtNum mTxtDeskSizeXAbf;
        private Vok.Core.UI.cTxtNum mTxtDeskSizeXCon;
        private Vok.Core.UI.cTxtNum mTxtDeskSizeXGap;
        private Vok.Core.UI.cTxtNum mTxtDeskSizeYAbf;
        private Vok.Core.UI.cTxtNum mTxtDeskSizeYCon;
        private Vok.Core.UI.cTxtNum mTxtDeskSizeYGap;
        private Vok.Core.UI.cTxtNum mTxtExpMinAbf;
        private Vok.Core.UI.cTxtNum mTxtExpMinCon;
        private Vok.Core.UI.cTxtNum mTxtExpMinGap;
        private Vok.Core.UI.cTxtNum mTxtExpMaxAbf;
        private Vok.Core.UI.cTxtNum mTxtExpMaxCon;
        private Vok.Core.UI.cTxtNum mTxtExpMaxGap;
        private Vok.Core.UI.cTxtNum mTxtFrmMedShowSize;
        private Vok.Core.UI.cTxtNum mTxtHapiGarbageAbf_HAPI;
        private Vok.Core.UI.cTxtNum mTxtHapiGarbageConn_HAPI;
        private Vok.Core.UI.cTxtNum mTxtHapiLimitAbf_HAPI;
        private Vok.Core.UI.cTxtNum mTxtHapiLimitConn_HAPI;
        private Vok.Core.UI.cTxtNum mTxtMCSizeH;
        private Vok.Core.UI.cTxtNum mTxtSpeakHapiSize;
        private Vok.Core.UI.cTxtNum mTxtMCSizeV;
        private Vok.Core.UI.cTxtNum mTxtPlayAudioDelay;
        private Vok.Core.UI.cTxtNum mTxtPlayAudioDelayClick;
        private Vok.Core.UI.cTxtNum mTxtPlayAudioDelayBetween;
        private Vok.Core.UI.cTxtNum mTxtNoise;
        private Vok.Core.UI.cTxtNum mTxtGateCloseWidth;
        private Vok.Core.UI.cTxtNum mTxtRateLimit;
        private Vok.Core.UI.cTxtNum mTxtEnlargeButtonsX;
        private Vok.Core.UI.cTxtNum mTxtEnlargeButtonsY;
        private Vok.Core.UI.cTxtNum mTxtRtfInputFontSize;
        private Vok.Core.UI.cTxtNum mTxtSlowScrollTime;
        private Vok.Core.UI.cTxtNum mTxtSpellMisMax;
        private Vok.Core.UI.cTxtNum mTxtSpellMisMin;
        private Vok.Core.UI.cTxtNum mTxtSysChangeGoal;
        private Vok.Core.UI.cTxtNum mTxtTrazKeyLock;
        private Vok.Core.UI.cTxtNum mTxtTrazGameSleep;
        private Vok.Core.UI.cTxtNum mTxtMusicVolumeTrain;
        private Vok.Core.UI.cTxtNum mTxtMusicVolumeHapi;
        private Vok.Core.UI.cTxtNum mTxtMusicVolumeBreak;
        private Vok.Core.UI.cTxtNum mTxtMusicVolumeSession;

        /// <summary>
        /// These arrays are null until created, and once allocated their length cannot change.
        /// </summary>
        private TextBox[] txtHapiGarbage_HAPI;
        private TextBox[] txtHapiLimit_HAPI;
        private ComboBox[] cboPlayMode;
        private ComboBox[] cboAudioPlayMode;
        private CheckedListBox[] lstMusic;

        /// <summary>
        /// Starts at 0, the default for an int field.
        /// </summary>
        private int miChanging;
        /// <summary>
        /// Both timestamps hold DateTime.MinValue until assigned, so comparing against that value
        /// shows whether one was ever set.
        /// </summary>
        private DateTime mtHapiTestStart;
        private DateTime mtNoiseRecorded;
    }
}
