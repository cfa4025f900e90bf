/*
 * Two pieces of the training screen live here. cUnitStatLineUI is an abstract base for one
 * statistics line, and subclasses supply the controls that its color and visibility helpers drive.
 * uBreak runs a relaxation pause between units. PrepareShow stores the unit options, and
 * StartTimerAndPlayBreakMusic records the start time and starts break music. Repeated
 * TmrBreak_Tick calls then decide when the pause is over, and PlayTrainingMusic resumes training.
 * Cancel sets a flag that ends the tick wait at once and suppresses the closing gong.
 */
using System;
using System.Drawing;
using Vok.Core.Med.Play;
namespace Vok.Core.Training
{
    public abstract class cUnitStatLineUI
    {
        public enum nType
        {
            Time = 0,
            Progress = 1,
            Points = 2,
            PerCent = 3,
            Speed = 4,
            Mark = 5,
            TimeCopy = 6,
        }

        /// <summary>
        /// Equals the seven nType members (0 to 6), so it must be updated together with the enum.
        /// </summary>
        protected internal const Int32 miTYPE_COUNT = 7;

        protected internal abstract void InitLineStyle(Color voColor);
        protected internal abstract void Layout(Int32 viInfoWidth_Px, Color voBackColor);
        protected internal abstract void InitType(nType veType, string vsToolTipBase);
        protected internal abstract void ShowControls(Boolean vbShowSymbol);
        protected internal abstract void RefreshInfo();

        protected internal abstract string InfoText { get; set; }
        protected internal abstract string InfoToolTip { set; }
        protected internal abstract Color InfoBackColor { set; }
        protected internal abstract Color InfoForeColor { set; }
        protected internal abstract Boolean InfoAlignCenter { set; }

        /// <summary>
        /// Stores the tooltip base and marks the line visible; Hide undoes the visibility and
        /// blanks the text.
        /// </summary>
        protected void InitType(string vsToolTipBase)
        {
            msToolTipBase = vsToolTipBase;
            mbVisible = true;
        }

        protected internal void Hide()
        {
            mbVisible = false;
            InfoText = "";
        }

        /// <summary>
        /// The passed colors are used only when the skin is V4To6; otherwise the arguments are
        /// ignored and fixed skin navigation colors become the defaults. The defaults are applied
        /// right away, and alignment and tooltips are reset.
        /// </summary>
        protected internal void InitInfoStyle(Color voBackColor, Color voForeColor)
        {
            
            if (gM.Skin.V4To6)
            {            
                moDefaultBack = voBackColor;
                moDefaultFore = voForeColor;           
            }
            else
            {               
                moDefaultBack = Vok.Core.UI.cSkin.moFRAME_NAV_LEFT_BACK;
                moDefaultFore = Vok.Core.UI.cSkin.moFRAME_NAV_LEFT_STATS_FORE;
            }

            ResetInfoBackColor();
            ResetInfoForeColor();
            InfoAlignCenter = false;
            msToolTipBase = "";
            InfoToolTip = "";
        }

        /// <summary>
        /// Restores the default stored by InitInfoStyle, so that method must run first for a
        /// meaningful color.
        /// </summary>
        internal void ResetInfoBackColor()
        {
            InfoBackColor = moDefaultBack;
        }

        internal void ResetInfoForeColor()
        {
            InfoForeColor = moDefaultFore;
        }



        protected string msToolTipBase;
        protected Boolean mbVisible;

        protected Color moDefaultBack;
        protected Color moDefaultFore;
    }

 
    public class uBreak
    {
        public uBreak(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2()
        {
           
        }

        /// <summary>
        /// Must run before PlayTrainingMusic, which reads the stored unit options.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            mUnitOpt = vArgs.mUnitOpt;
        }

        public string Info
        {
            get
            {
                // The ~1 placeholder receives the break length formatted with no decimals, e.g. 30
                // seconds gives "30". The gong text wins over the music text when both options are
                // set.
                string info = gV.Tx(mUI.Res(85, "Der Trainer empfiehlt Ihnen eine Entspannungspause von ~1 Sekunden."),
                                    gV.CultStr(mSession.mTrainOpt.mfBreakSec, 0)) + " ";
                if (mSession.mTrainOpt.mbBreakGong)
                {
                    info += mUI.Res(86, "Schließen Sie Ihre Augen und entspannen Sie sich. Mit dem Gong geht es weiter.");
                }
                else if (mSession.mTrainOpt.mbMusicBreak)
                {
                    info += mUI.Res(87, "Schließen Sie Ihre Augen und entspannen Sie sich, während die Musik spielt.");
                }
                return info;
            }
        }

        /// <summary>
        /// Clears any earlier cancel and snapshots the music Done state into the session before the
        /// break music starts.
        /// </summary>
        public void StartTimerAndPlayBreakMusic()
        {        
            mbCancelled = false;
            mtStartDate = DateTime.Now;
            mSession.mbBreakMusicDone = mSession.mMusic.Done;
            mSession.mMusic.Play(mSession, cMusic.nEvent.Break, gM.nTT.None);
        }

        /// <summary>
        /// Saves the changed option to the personal settings at once, not at session end.
        /// </summary>
        public void ChkMoreBreaks_CheckStateChanged(bool vbMoreBreaks)
        {
            mSession.mTrainOpt.mbBreakOn = vbMoreBreaks;
            mSession.mTrainOpt.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser, mUI);
        }

        public void Cancel()
        {
            mbCancelled = true;
        }

        /// <summary>
        /// Returns true when the break should end. Cancel ends it immediately. Otherwise, with
        /// mfBreakSec 20, a tick at 15 seconds returns false and one at 21 returns true. The
        /// exception is when the break music must finish and has not, so the break can run longer
        /// than configured.
        /// </summary>
        public bool TmrBreak_Tick()
        {
            if (mbCancelled)
            {
                return true;
            }

            if (DateTime.Now.Subtract(mtStartDate).TotalSeconds <= mSession.mTrainOpt.mfBreakSec)
            {
                return false;
            }

            if (mSession.mTrainOpt.mbMusicBreak && mSession.mTrainOpt.mbMusicBreakFinish && !mSession.mbBreakMusicDone)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Switches back to training music for the unit's train type; the gong sounds only when
        /// enabled and the break was not cancelled.
        /// </summary>
        public void PlayTrainingMusic()
        {
           
            mSession.mMusic.Play(mSession, cMusic.nEvent.Train, mUnitOpt.meTrainType);

            if (mSession.mTrainOpt.mbBreakGong && !mbCancelled)
            {
                gM.AudioVideo.PlayBreakGong(mSession);                      
            }        
        }
        cSession mSession;
        cUI mUI;
        cUnitOpt mUnitOpt;
        DateTime mtStartDate;
        bool mbCancelled;
        
        /// <summary>
        /// Carries the unit options into PrepareShow.
        /// </summary>
        public class cShowArgs
        {
            internal cUnitOpt mUnitOpt { get; private set; }

            internal cShowArgs(cUnitOpt vUnitOpt)
            {
                mUnitOpt = vUnitOpt;
            }
        }
    }
}
