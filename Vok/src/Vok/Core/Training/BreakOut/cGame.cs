/*
 * Runs a breakout game on top of drawing and timer hooks that a subclass supplies through the
 * abstract members. Show restores a saved mission or starts a new map, picks the current screen
 * and launches a ball. TimerTick then advances that screen one frame at a time. When a screen
 * finishes it switches to the map view; when every screen is done it collects highscores and
 * restarts. Bonus hits are passed to the AskNextVoc delegate, and StartTimer resumes play after a
 * pause or a bonus question. KeyDown and KeyUp either feed player keys to the current screen or
 * move around the map. Dispose saves the mission before it releases players and map.
 */
using System;
using System.Drawing;
using Vok.Core.UI;

namespace Vok.Core.Training.BreakOut
{
    public abstract class cGame
    {
        internal const bool mbUSE_PHOTOS = false;
        internal const double mdMAX_REFRESH_RATE = 200;
        internal const int miREFRESH_FPS_RATE = 10;

        /// <summary>
        /// SaveMission passes this value to CreateDataWriter as the version for the mission file.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { 30000 });

        protected cSession mSession;
        /// <summary>
        /// Called from TimerTick with true when the current screen reports a bonus hit. Play stays
        /// in a bonus state until StartTimer is called.
        /// </summary>
        private cGame.AskNextVoc mdelAskNextVoc;

        private cHighscore mHighscore;

        internal string msMissionPth;

        /// <summary>
        /// Counts frames in the current FPS window. Together with mtRefreshFPSStart it gives the
        /// frame rate every miREFRESH_FPS_RATE ticks.
        /// </summary>
        internal int miIRefreshFPS;
        internal DateTime mtRefreshFPSStart;

        protected internal cPlayers mPlayers;

        protected internal bool mbShowMap;
        protected internal cMap mMap;

        protected internal cScreen mCurScreen;

        protected internal cPaintArgs mPaintArgs;

        /// <summary>
        /// Set and cleared by the CHEAT key in KeyDown and KeyUp. Cheat checks it.
        /// </summary>
        private bool mbCheatKeyDown;
        /// <summary>
        /// Guards against re-entry. A tick that arrives while a frame is still being computed
        /// returns at once.
        /// </summary>
        private bool mbTimNextFrameBusy;

        protected internal abstract void PicScreenInvalidate();
        protected internal abstract void PicScreenInvalidate(Rectangle vrecRegion);
        protected internal abstract Size PicScreenClientSize { get; }
        protected internal abstract Color PicScreenBackColor { get; }

        protected internal abstract void PicInfoInvalidate();

        protected internal abstract void EnableTimer(bool vbEnabled);

        protected internal abstract void BringToFront();

        protected internal abstract void SendToBack();

        protected abstract void SetPaintFac();

        /// <summary>
        /// Seconds after mCurScreen.mtPaused during which KeyLock reports keys as locked in the
        /// bonus states. SetOptions overwrites the value.
        /// </summary>
        internal double mdBONUS_BAT_COLLISION_KEY_LOCK_s = 1;
        /// <summary>
        /// SetOptions overwrites this value from the training options.
        /// </summary>
        internal double mdBONUS_HANDLED_SLEEP_s = 0.5;

        /// <summary>
        /// Players are not set here; Init must supply them before Show, KeyDown or KeyUp can do
        /// anything useful.
        /// </summary>
        protected internal cGame(cSession vSession, cGame.AskNextVoc vdelAskNextVoc)
        {
            this.mSession = vSession;
            this.mdelAskNextVoc = vdelAskNextVoc;
            this.mPaintArgs = new cPaintArgs(this, 1, 1);

            this.mbShowMap = false;
            this.mCurScreen = null;
        }

        protected void Init(cPlayers vPlayers)
        {
            this.mPlayers = vPlayers;
        }

        /// <summary>
        /// Precondition: mPlayers is set through Init. The new-game path calls mPlayers.NewGame,
        /// and later steps call RefreshInfo.
        /// </summary>
        internal void Show(string vsMissionPth, bool vbLoadMissionIfExists, cHighscore vHighscore)
        {
            this.msMissionPth = vsMissionPth;
            this.mHighscore = vHighscore;

            bool mbFromFile = false;

            // LoadMission returns 0 only on success. A missing file, a version error or an
            // exception all fall back to a new map.
            if (vbLoadMissionIfExists && gV.StrHasContent(vsMissionPth))
            {
                mbFromFile = (this.LoadMission(gM.nVersion.V6, vsMissionPth) == 0);
            }

            // The map and the player state are reset together, so a new map never keeps the scores
            // of an earlier game.
            if (!mbFromFile)
            {
                this.mMap = new cMap();
                this.mPlayers.NewGame();
            }

            // After a successful load, LoadMission has already chosen the current screen.
            // Otherwise the map's InitScreen supplies it.
            if (this.mCurScreen == null)
            {
                this.SetCurScreen(this.mMap.InitScreen());
            }

            if (mbFromFile)
            {
                this.mCurScreen.SetPhotoPos();
            }

            this.mPlayers.RefreshInfo();
            this.SetPaintFac();

            // A restored mission whose current screen is already finished opens on the map view
            // and gets no ball. The player has to pick another screen.
            if (this.mCurScreen.meState == cScreen.nState.Finished)
            {
                this.mbShowMap = true;
                return;
            }

            this.mCurScreen.NewBall(this.mPlayers, this.mPaintArgs);
        }

        protected void Cheat()
        {
            // Continues only when gV.Confirm(false) returns true or the cheat key is being held
            // down.
            if (!gV.Confirm(false) && !this.mbCheatKeyDown) return;

            // Finishing the screen is enough. The next TimerTick sees the Finished state and marks
            // the map screen completed.
            if (!this.mbShowMap && this.mCurScreen != null)
            {
                this.mCurScreen.Finish();
            }
        }

        /// <summary>
        /// Order per tick: leave early if there is no screen or a frame is still busy, handle a
        /// finished screen, apply the 5 ms throttle, update the FPS value, refresh the screen, then
        /// pass on a bonus hit.
        /// </summary>
        protected void TimerTick()
        {
            if (this.mCurScreen == null) return;

            if (this.mbTimNextFrameBusy) return;

            // The !mbShowMap check makes this branch run once per finished screen. Once the map is
            // shown, later ticks skip it.
            if (this.mCurScreen.meState == cScreen.nState.Finished && !this.mbShowMap)
            {
                this.mMap.CurMapScreen.mbCompleted = true;
                this.mbShowMap = true;

                // Game over. A highscore entry is added for each player who scored, the save file
                // is deleted and a fresh game starts with no load attempt.
                if (this.mMap.AllScreensCompleted)
                {
                    // All of this run's entries share this single finish time.
                    DateTime runDate = DateTime.Now;

                    this.PicScreenInvalidate();

                    if (this.mHighscore != null)
                    {
                        for (int i = 0; i < this.mPlayers.miNPlayer; i++)
                        {
                            cPlayer mPlayer = this.mPlayers.mPlayer[i];

                            // Wenn User nie gescoret hat, keinen Eintrag.
                            if (mPlayer.mdScore > 0)
                            {
                                // The player's name is replaced by whatever the input box returns,
                                // and that value is also stored in the highscore entry.
                                string msPlayerName = gM.OS.InputBox(
                                    gV.Tx(this.mSession.mUI.Res(9542, "Herzlichen Glückwunsch, ~1! Bitte geben Sie Ihren Namen für die Highscore-Liste ein:"), new string[] { mPlayer.msName }),
                                    this.mSession.mUI.Res(9543, "Spiel beendet"), mPlayer.msDefaultUserName, -1, -1);
                                mPlayer.msName = msPlayerName;

                                this.mHighscore.Add(new cHighscoreEntry(this.mMap.msName, this.mMap.ScreenCount, msPlayerName, mPlayer.mdScore, this.mMap.mtCreated, runDate));
                            }
                        }
                    }

                    // Deleted before restarting, so the finished mission cannot be loaded again.
                    gIO.SecureKill(this.msMissionPth);
                    this.EnableTimer(false);
                    // Clearing the screen first makes Show take the new-map path and call
                    // InitScreen for the current screen.
                    this.SetCurScreen(null);
                    this.mbShowMap = false;
                    this.mMap = null;
                    // Passing false skips loading. Show then builds a new map, resets the players
                    // and launches a ball; StartTimer(0) switches the timer back on.
                    this.Show(this.msMissionPth, false, this.mHighscore);
                    this.StartTimer(0);

                    return;
                }
            }

            // Also covers a finished screen that is not the last one: the code falls through to
            // here and keeps refreshing the current screen.
            if (DateTime.Now.Subtract(this.mCurScreen.mtLastRefresh).TotalSeconds < 0.005) return;   // REFR_RATE max 200/s.

            // Stays set until the end of the frame, so a timer event during Refresh or during the
            // delegate call returns early.
            this.mbTimNextFrameBusy = true;


            // Worked example: 10 ticks that take 0.25 s give mdFPS = 10 / 0.25 = 40. The first
            // window is only timed, because mtRefreshFPSStart is not yet later than
            // gV.DtmMinValue.
            this.miIRefreshFPS += 1;
            if (this.miIRefreshFPS >= miREFRESH_FPS_RATE)
            {
                if (this.mtRefreshFPSStart > gV.DtmMinValue && gV.Confirm(false))
                {
                    this.mPlayers.mdFPS = miREFRESH_FPS_RATE / DateTime.Now.Subtract(this.mtRefreshFPSStart).TotalSeconds;
                    this.PicInfoInvalidate();
                }
                this.miIRefreshFPS = 0;
                this.mtRefreshFPSStart = DateTime.Now;
            }


            this.mCurScreen.Refresh(this.mPaintArgs, this);


            // Moving to BonusWaiting before calling the delegate means the hit is passed on only
            // once. Clearing the keys drops any keys held at the moment of the hit.
            if (this.mCurScreen.meState == cScreen.nState.BonusHit)
            {
                this.mCurScreen.meState = cScreen.nState.BonusWaiting;
                this.mCurScreen.mKeys.Clear();
                this.mdelAskNextVoc(true);
            }


            this.mbTimNextFrameBusy = false;
        }


        /// <summary>
        /// Resumes play after a pause or a bonus question. A paused screen becomes PauseCompleted.
        /// A bonus state becomes BonusHandled, with viLastAnswerPercentage handed to the screen's
        /// bonus task. Any other state is left as it is.
        /// </summary>
        internal void StartTimer(int viLastAnswerPercentage)
        {
            this.BringToFront();
            if (this.mCurScreen != null)
            {
                switch (this.mCurScreen.meState)
                {
                    case cScreen.nState.Paused:
                        this.mCurScreen.meState = cScreen.nState.PauseCompleted;
                        break;
                    case cScreen.nState.BonusHit:
                    case cScreen.nState.BonusWaiting:
                        if (this.mCurScreen.mBonusBatCollisionTask != null)
                        {
                            this.mCurScreen.mBonusBatCollisionTask.miLastAnswerPercentage = viLastAnswerPercentage;
                        }
                        this.mCurScreen.meState = cScreen.nState.BonusHandled;
                        break;
                }
            }

            // The timer is switched on even when there is no current screen. TimerTick then
            // returns at once.
            this.EnableTimer(true);
        }

        internal void StopTimer()
        {
            this.EnableTimer(false);
        }

        /// <summary>
        /// Returns true when the key was used. In map view, direction keys of either player move
        /// the map selection, and fire or Enter return to the selected screen. Otherwise the key
        /// goes to the current screen for player 0 or player 1.
        /// </summary>
        internal bool KeyDown(cGame.nKey veKey)
        {
            if (this.mPlayers == null) return false;

            // Tracked before the map check, so the cheat flag is also set while the map is shown.
            if (veKey == nKey.CHEAT) this.mbCheatKeyDown = true;

            if (this.mbShowMap)
            {
                cScreen mScreen = null;
                if (veKey == cGame.nKey.PL1_UP || veKey == cGame.nKey.PL2_UP)
                {
                    mScreen = this.mMap.MoveUp();
                }
                else if (veKey == cGame.nKey.PL1_DOWN || veKey == cGame.nKey.PL2_DOWN)
                {
                    mScreen = this.mMap.MoveDown();
                }
                else if (veKey == cGame.nKey.PL1_LEFT || veKey == cGame.nKey.PL2_LEFT)
                {
                    mScreen = this.mMap.MoveLeft();
                }
                else if (veKey == cGame.nKey.PL1_RIGHT || veKey == cGame.nKey.PL2_RIGHT)
                {
                    mScreen = this.mMap.MoveRight();
                }
                else if (veKey == cGame.nKey.PL1_FIRE || veKey == cGame.nKey.PL2_FIRE || veKey == cGame.nKey.Enter)
                {
                    // Fire or Enter does nothing on a finished screen, so the map stays visible
                    // until an open screen is chosen.
                    if (this.mCurScreen.meState == cScreen.nState.Finished) return false;

                    this.mbShowMap = false;

                    this.mCurScreen.NewBall(this.mPlayers, this.mPaintArgs);

                    return true;
                }
                else
                {
                    return false;
                }

                // A null result leaves the selection unchanged. The key still counts as used and
                // the method returns true.
                if (mScreen != null)
                {
                    this.SetCurScreen(mScreen);
                    // A screen that is not finished is entered at once with a new ball. Moving
                    // onto a finished one only changes the map selection.
                    if (this.mCurScreen.meState != cScreen.nState.Finished)
                    {
                        this.mbShowMap = false;
                        this.mCurScreen.NewBall(this.mPlayers, this.mPaintArgs);
                    }

                    this.PicScreenInvalidate();
                }

                return true;
            }

            if (this.mCurScreen == null) return false;

            if (veKey == nKey.PL1_UP)
                this.mCurScreen.mKeys.SetKeyPressed(cKeys.nKey.Up, this.mPlayers, 0);
            else if (veKey == nKey.PL1_DOWN)
                this.mCurScreen.mKeys.SetKeyPressed(cKeys.nKey.Down, this.mPlayers, 0);
            else if (veKey == nKey.PL1_LEFT)
                this.mCurScreen.mKeys.SetKeyPressed(cKeys.nKey.Left, this.mPlayers, 0);
            else if (veKey == nKey.PL1_RIGHT)
                this.mCurScreen.mKeys.SetKeyPressed(cKeys.nKey.Right, this.mPlayers, 0);
            else if (veKey == nKey.PL1_FIRE)
                this.mCurScreen.mKeys.SetKeyPressed(cKeys.nKey.Fire, this.mPlayers, 0);
            else if (veKey == nKey.PL2_UP)
                this.mCurScreen.mKeys.SetKeyPressed(cKeys.nKey.Up, this.mPlayers, 1);
            else if (veKey == nKey.PL2_DOWN)
                this.mCurScreen.mKeys.SetKeyPressed(cKeys.nKey.Down, this.mPlayers, 1);
            else if (veKey == nKey.PL2_LEFT)
                this.mCurScreen.mKeys.SetKeyPressed(cKeys.nKey.Left, this.mPlayers, 1);
            else if (veKey == nKey.PL2_RIGHT)
                this.mCurScreen.mKeys.SetKeyPressed(cKeys.nKey.Right, this.mPlayers, 1);
            else if (veKey == nKey.PL2_FIRE)
                this.mCurScreen.mKeys.SetKeyPressed(cKeys.nKey.Fire, this.mPlayers, 1);
            else
                return false;

            return true;
        }

        /// <summary>
        /// Mirrors KeyDown for key releases. While the map is shown, only the cheat flag is updated
        /// and the method returns false.
        /// </summary>
        internal bool KeyUp(cGame.nKey veKey)
        {
            if (this.mPlayers == null) return false;

            if (veKey == nKey.CHEAT) this.mbCheatKeyDown = false;

            if (this.mbShowMap || this.mCurScreen == null) return false;

            if (veKey == nKey.PL1_UP)
                this.mCurScreen.mKeys.SetKeyReleased(cKeys.nKey.Up, this.mPlayers, 0);
            else if (veKey == nKey.PL1_DOWN)
                this.mCurScreen.mKeys.SetKeyReleased(cKeys.nKey.Down, this.mPlayers, 0);
            else if (veKey == nKey.PL1_LEFT)
                this.mCurScreen.mKeys.SetKeyReleased(cKeys.nKey.Left, this.mPlayers, 0);
            else if (veKey == nKey.PL1_RIGHT)
                this.mCurScreen.mKeys.SetKeyReleased(cKeys.nKey.Right, this.mPlayers, 0);
            else if (veKey == nKey.PL1_FIRE)
                this.mCurScreen.mKeys.SetKeyReleased(cKeys.nKey.Fire, this.mPlayers, 0);
            else if (veKey == nKey.PL2_UP)
                this.mCurScreen.mKeys.SetKeyReleased(cKeys.nKey.Up, this.mPlayers, 1);
            else if (veKey == nKey.PL2_DOWN)
                this.mCurScreen.mKeys.SetKeyReleased(cKeys.nKey.Down, this.mPlayers, 1);
            else if (veKey == nKey.PL2_LEFT)
                this.mCurScreen.mKeys.SetKeyReleased(cKeys.nKey.Left, this.mPlayers, 1);
            else if (veKey == nKey.PL2_RIGHT)
                this.mCurScreen.mKeys.SetKeyReleased(cKeys.nKey.Right, this.mPlayers, 1);
            else if (veKey == nKey.PL2_FIRE)
                this.mCurScreen.mKeys.SetKeyReleased(cKeys.nKey.Fire, this.mPlayers, 1);
            else
                return false;

            return true;
        }

        /// <summary>
        /// Recomputes the paint scale for the new surface size before the repaint that uses it.
        /// </summary>
        internal void Layout()
        {
            this.SetPaintFac();
            this.PicScreenInvalidate();
        }

        /// <summary>
        /// Saves the current mission to msMissionPth; it is called from Dispose. Once every screen
        /// is completed the file is deleted instead, so the next Show starts a new game.
        /// </summary>
        private void SaveMission()
        {
            string vsPth = this.msMissionPth;

            if (this.mMap.AllScreensCompleted)
            {
                // Alles erledigt: das Savegame löschen.
                gIO.SecureKill(vsPth);
                return;
            }

            cDataWriter mDwr = null;

            try
            {
                gIO.CreateDiryForPth(vsPth);

                // Players are written before the map. LoadMission reads them in the same order, so
                // the two must change together.
                mDwr = gM.Data.CreateDataWriter(vsPth, cGame.miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);

                this.mPlayers.Save(mDwr);
                this.mMap.Save(mDwr);
            }
            catch (Exception ex)
            {
                // Write errors are reported and not rethrown. The finally block still closes the
                // writer.
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth, "");
            }
            finally
            {
                cData.SecureClose(mDwr);
            }
        }

        /// <summary>
        /// Returns 0 on success and -1 when the file is missing, the version check fails or reading
        /// throws. On success it sets mMap and the current screen. On failure mPlayers may already
        /// hold partly loaded data, but Show then resets it with NewGame.
        /// </summary>
        private int LoadMission(gM.nVersion veVersion, string vsMissionPth)
        {
            if (gIO.FileExists(vsMissionPth) == false)
            {
                return -1;
            }

            int viRetVal = -1;
            cDataReader mDrd = null;

            try
            {
                mDrd = gM.Data.CreateDataReader(vsMissionPth, veVersion, cData.nFormat.InferFromVersion);
                if (mDrd.VersionError(false, null))
                {
                    // This early return still runs the finally block, which closes the reader.
                    return -1;
                }

                this.mPlayers.Load(mDrd);
                this.mMap = new cMap(mDrd);
                // The current screen is taken from the map's restored grid position, miCurMapPosX
                // and miCurMapPosY.
                this.SetCurScreen(this.mMap.mScreen[this.mMap.miCurMapPosX, this.mMap.miCurMapPosY]);

                viRetVal = 0;
            }
            catch (Exception ex1)
            {
                gM.ErrorMsgDev(ex1, "", "");
                viRetVal = -1;
            }
            finally
            {
                cData.SecureClose(mDrd);
            }

            return viRetVal;
        }

        /// <summary>
        /// Saving comes first because SaveMission needs mMap and mPlayers, which are released
        /// below. Exceptions while releasing are swallowed.
        /// </summary>
        protected internal virtual void Dispose()
        {
            this.SaveMission();

            this.EnableTimer(false);
            this.SetCurScreen(null);
            this.mbShowMap = false;
            try
            {
                this.mSession = null;

                this.mHighscore = null;
                if (this.mPlayers != null)
                {
                    this.mPlayers.Dispose();
                    this.mPlayers = null;
                }
                if (this.mMap != null)
                {
                    this.mMap.Dispose();
                    this.mMap = null;
                }
                this.mCurScreen = null;
                this.mPaintArgs = null;
            }
            catch
            {
            }
        }

        private void SetCurScreen(cScreen vScreen)
        {
            this.mCurScreen = vScreen;
        }

        protected void ToggleKeyInfo()
        {
            if (this.mSession.mTrainOpt != null && this.mSession.mUser != null)
            {
                this.mSession.mTrainOpt.mbTrazShowKeys = !this.mSession.mTrainOpt.mbTrazShowKeys;
                this.mSession.mTrainOpt.Save(gM.mInstallInfo, cFile.nLocation.Personal, this.mSession.mUser, this.mSession.mUI);
            }

            this.mPlayers.RefreshInfo();
        }

        /// <summary>
        /// Values of zero or less are ignored. After a change, cTask.SwapPlayers rearranges the
        /// current screen for the new count and the info display is refreshed.
        /// </summary>
        protected void SetPlayerCount(int viPlayerCount)
        {
            if (viPlayerCount <= 0) return;
            this.mPlayers.miNPlayer = viPlayerCount;

            if (this.mCurScreen != null)
            {
                cTask.SwapPlayers(this, this.mCurScreen, this.mPaintArgs, DateTime.MinValue);
            }

            this.mPlayers.RefreshInfo();
        }

        internal static void PlaySound()
        {
            gV.Confirm(false);
        }

        /// <summary>
        /// Only a Running screen can be paused, and the pause time comes from DateTime.Now.
        /// PauseEnd and StartTimer both move the state on to PauseCompleted.
        /// </summary>
        internal void PauseBegin()
        {
            if (this.mCurScreen == null) return;
            if (this.mCurScreen.meState != cScreen.nState.Running) return;
            this.mCurScreen.Pause(DateTime.Now);
        }

        internal void PauseEnd()
        {
            if (this.mCurScreen == null) return;
            if (this.mCurScreen.meState != cScreen.nState.Paused) return;

            this.mCurScreen.meState = cScreen.nState.PauseCompleted;
        }

        /// <summary>
        /// True only in BonusHit or BonusWaiting and only within mdBONUS_BAT_COLLISION_KEY_LOCK_s
        /// of mCurScreen.mtPaused. Example: with a 1 s lock, 0.4 s after the pause gives true and
        /// 1.2 s gives false.
        /// </summary>
        internal bool KeyLock()
        {
            if (this.mCurScreen == null) return false;
            switch (this.mCurScreen.meState)
            {
                case cScreen.nState.BonusHit:
                case cScreen.nState.BonusWaiting:
                    double vdSec = DateTime.Now.Subtract(this.mCurScreen.mtPaused).TotalSeconds;
                    return vdSec < mdBONUS_BAT_COLLISION_KEY_LOCK_s;
            }
            return false;
        }

        /// <summary>
        /// Optionen nach Traz übernehmen.
        /// </summary>
        internal void SetOptions(cTrainOpt vTrainOpt)
        {
            // The ball and bat speeds go through static setters, so they apply class-wide and not
            // only to this game.
            cBall.SetSpeed(vTrainOpt.miTrazBallSpeed);
            cBat.SetSpeed(vTrainOpt.miTrazBatSpeed);

            this.mdBONUS_BAT_COLLISION_KEY_LOCK_s = vTrainOpt.mdTrazKeyLock;
            this.mdBONUS_HANDLED_SLEEP_s = vTrainOpt.mdTrazGameSleep;
        }

        public delegate void AskNextVoc(bool vbFromTraz);

        /// <summary>
        /// PL1_* keys map to player index 0 and PL2_* keys to player index 1 in KeyDown and KeyUp.
        /// Enter only counts in map view.
        /// </summary>
        public enum nKey
        {
            None = -1,
            Enter = 0,
            PL1_UP = 1,
            PL1_DOWN = 2,
            PL1_LEFT = 3,
            PL1_RIGHT = 4,
            PL1_FIRE = 5,
            PL2_UP = 6,
            PL2_DOWN = 7,
            PL2_LEFT = 8,
            PL2_RIGHT = 9,
            PL2_FIRE = 10,
            CHEAT = 11
        }

        internal enum nResult
        {
            Cancelled,
            Finished
        }
    }
}
