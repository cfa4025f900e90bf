/*
 * Holds the playfield data of a brick-breaking game: per-row character grids, timed tasks that
 * change balls, bats, walls and players, transmitter and wall rectangles, and double and integer
 * 2D vectors. A screen schedules cTask objects through AddTask, and Execute is called with the
 * current time. Punctual tasks act once their start time is reached. Continuous tasks compute a
 * value from elapsed time, either by straight interpolation or along a sine wave, and push it into
 * bats, balls, walls or scores. Rows, walls and transmitters persist through cDataReader and
 * cDataWriter, and each Load must read fields in the same order the matching Save writes them.
 */
using System;
using System.Drawing;
using System.Text;

namespace Vok.Core.Training.BreakOut
{
    /// <summary>
    /// One row of the playfield as two parallel character arrays of equal length, maField and
    /// maFieldSimple, plus a highlight array that is only allocated through ReDimHighlight.
    /// </summary>
    class cScreenRow
    {
        internal const Int32 miREQ_VERSION = 40000;
        internal Char[] maField;
        internal Char[] maFieldSimple;
        internal Int16[] mhHighlight;

        internal cScreenRow(Int32 viSizeX)
        {
            Init(viSizeX);
        }
        /// <summary>
        /// Builds the row and copies vsFieldLine into maField from index 0. The string must be no
        /// longer than viSizeX or the copy runs past the array, and any positions beyond its length
        /// keep the default '\0' character.
        /// </summary>
        internal cScreenRow(Int32 viSizeX, String vsFieldLine)
        {
            Init(viSizeX);
            FromString(vsFieldLine);
        }
        private void Init(Int32 viSizeX)
        {
            maField = new Char[viSizeX];
            maFieldSimple = new Char[viSizeX];
        }
        private void FromString(String vsFieldLine) // does not do field simple since this is constructed in real time
        {
            for (Int32 i = 0; i < vsFieldLine.Length; i++)
            {
                this.maField[i] = vsFieldLine[i];
            }

        }
        internal void Dispose()
        {
            maField = null;
            maFieldSimple = null;
            if (gV.Confirm(false))
            {
                mhHighlight = null;
            }
        }
        /// <summary>
        /// Array.Resize keeps existing characters up to the new length and pads growth with '\0',
        /// so both arrays stay the same size and aligned.
        /// </summary>
        internal void ReDimField(Int32 viSizeX)
        {
            Array.Resize(ref maField, viSizeX);
            Array.Resize(ref maFieldSimple, viSizeX);
        }
        /// <summary>
        /// Allocates a fresh zero-filled array on each call, so any earlier highlight values are
        /// dropped rather than resized.
        /// </summary>
        internal void ReDimHighlight(Int32 viSizeX)
        {
            mhHighlight = new Int16[viSizeX];
        }

        /// <summary>
        /// Reads one string written by SaveField and copies its first viSizeX characters. The
        /// string must be at least viSizeX long, and maField must already have that size.
        /// </summary>
        internal void LoadField(cDataReader vDrd, Int32 viSizeX)
        {
            String zs = vDrd.ReadString();
            for (Int32 i = 1 - 1; i < viSizeX; i++)
            {
                this.maField[i] = zs[i];
            }
        }
        /// <summary>
        /// Same as LoadField but for maFieldSimple. Callers must invoke the two loaders in the
        /// order the savers were called, because each one consumes the next string from the reader.
        /// </summary>
        internal void LoadFieldSimple(cDataReader vDrd, Int32 viSizeX)
        {
            String zs = vDrd.ReadString();
            for (Int32 i = 1 - 1; i < viSizeX; i++)
            {
                this.maFieldSimple[i] = zs[i];
            }
        }
        /// <summary>
        /// Writes exactly viSizeX characters as one string, so LoadField with the same size reads
        /// it back position for position.
        /// </summary>
        internal void SaveField(cDataWriter vDwr, Int32 viSizeX)
        {
            StringBuilder sb = new StringBuilder();
            for (Int32 i = 1 - 1; i < viSizeX; i++)
            {
                sb.Append(this.maField[i]);
            }
            vDwr.Write(sb.ToString());
        }
        internal void SaveFieldSimple(cDataWriter vDwr, Int32 viSizeX)
        {
            StringBuilder sb = new StringBuilder();
            for (Int32 i = 1 - 1; i < viSizeX; i++)
            {
                sb.Append(this.maFieldSimple[i]);
            }
            vDwr.Write(sb.ToString());
        }
        /// <summary>
        /// Sets the inclusive column range miFieldXMin..miFieldXMax to '∙' in both arrays; for
        /// example, min 3 and max 5 clears columns 3, 4 and 5.
        /// </summary>
        internal void DeleteFields(cRectangle vRectangle)
        {
            for (Int32 i = vRectangle.miFieldXMin; i <= vRectangle.miFieldXMax; i++)
            {
                this.maField[i] = '∙';
                this.maFieldSimple[i] = '∙';
            }
        }
        /// <summary>
        /// Fills only the simple array over the inclusive range, leaving maField untouched.
        /// </summary>
        internal void SetFieldSimple(Int32 viFieldXMin, Int32 viFieldXMax, Char vaChar)
        {
            for (Int32 i = viFieldXMin; i <= viFieldXMax; i++)
            {
                this.maFieldSimple[i] = vaChar;
            }
        }
    }
    /// <summary>
    /// A scheduled game effect. meType picks what Execute changes, and meExtent records whether the
    /// effect is a one-off action, a linear ramp between two values, or a sine pulse between a
    /// minimum and a maximum.
    /// </summary>
    class cTask
    {
        internal enum nType
        {
            Balls_Speed_Normalize,
            Balls_Visible,
            Balls_Stop_Rotate,
            Balls_Radius_Change,
            Balls_Radius_Pulse,
            Balls_Serpents,
            Bat_Unparalyse,
            Bat_Length_Change,
            Bat_Length_Pulse,
            Bat_Stop_Invert_Direction,
            Bat_Stop_Weaken_Balls,
            Bat_NoGlue,
            Bat_Speed_Normalize,
            Player_Double_Score,
            Player_Double_Score_Stop,
            Swap_Players,
            TrapToWall,
            NewBall,
            FinishLevel,
            NewLevel
        }
        internal enum nExtent
        {
            Punctual,
            ContinuousLinear,
            ContinuousSinus
        }
        internal cGame mParentGame;
        internal cScreen mParentScreen;
        internal DateTime mtStart;
        internal DateTime mtComplete;
        internal nExtent meExtent;
        internal nType meType;

        internal cBat mBat;
        internal cBall mBall;
        internal Int32 miPlayer;

        internal Double mdValueStart;
        internal Double mdValueEnd;
        internal Boolean mbCompleted;

        // for continuous sinus only
        internal Double mdValueMin;
        internal Double mdValueMax;
        internal Double mdWaveLength_s;


        /// <summary>
        /// Punctual task: it starts at vtCurrent and records completion vdEventTimeFromNow_s
        /// seconds later, and its value fields stay zero.
        /// </summary>
        internal cTask(cGame vParentGame, cScreen vParentScreen, nType veType, DateTime vtCurrent, Double vdEventTimeFromNow_s, cBat vBat = null, cBall vBall = null)
        {
            this.mParentGame = vParentGame;
            this.mParentScreen = vParentScreen;
            this.meType = veType;
            this.mtStart = vtCurrent;
            this.mtComplete = mtStart.AddSeconds(vdEventTimeFromNow_s);
            this.meExtent = nExtent.Punctual;
            this.SetBatAndPlayer(vBat);
            this.mBall = vBall;
            this.mbCompleted = false;
        }
        /// <summary>
        /// Linear task: the ramp begins vdStartTimeFromNow_s seconds after vtCurrent and lasts
        /// vdDuration_s. For example, start 2 and duration 5 cover the span from 2 s to 7 s after
        /// now.
        /// </summary>
        internal cTask(cGame vParentGame, cScreen vParentScreen, nType veType, DateTime vtCurrent,
                        Double vdStartTimeFromNow_s, Double vdDuration_s,
                        cBat vBat, cBall vBall, Double vdValueStart, Double vdValueEnd)
        {
            this.mParentGame = vParentGame;
            this.mParentScreen = vParentScreen;
            this.meType = veType;
            this.mtStart = vtCurrent.AddSeconds(vdStartTimeFromNow_s);
            this.mtComplete = this.mtStart.AddSeconds(vdDuration_s);
            this.meExtent = nExtent.ContinuousLinear;
            this.SetBatAndPlayer(vBat);
            this.mBall = vBall;
            this.mdValueStart = vdValueStart;
            this.mdValueEnd = vdValueEnd;
            this.mbCompleted = false;
        }
        /// <summary>
        /// Sine task: it uses the same timing as the linear one. The value starts at vdValueStart,
        /// swings between vdValueMin and vdValueMax with period vdWaveLength_s, and settles on
        /// vdValueEnd.
        /// </summary>
        internal cTask(cGame vParentGame, cScreen vParentScreen, nType veType, DateTime vtCurrent,
                        Double vdStartTimeFromNow_s, Double vdDuration_s,
                        cBat vBat, cBall vBall,
                        Double vdValueStart, Double vdValueMin, Double vdValueMax, Double vdValueEnd, Double vdWaveLength_s)
        {
            this.mParentGame = vParentGame;
            this.mParentScreen = vParentScreen;
            this.meType = veType;
            this.mtStart = vtCurrent.AddSeconds(vdStartTimeFromNow_s);
            this.mtComplete = this.mtStart.AddSeconds(vdDuration_s);
            this.meExtent = nExtent.ContinuousSinus;
            this.SetBatAndPlayer(vBat);
            this.mBall = vBall;
            this.mdValueStart = vdValueStart;
            this.mdValueMin = vdValueMin;
            this.mdValueMax = vdValueMax;
            this.mdValueEnd = vdValueEnd;
            this.mdWaveLength_s = vdWaveLength_s;
            this.mbCompleted = false;
        }
        /// <summary>
        /// Without a bat the player index is -1, so task types that index the player list or use
        /// mBat (double score, bat effects, FinishLevel) need a bat.
        /// </summary>
        private void SetBatAndPlayer(cBat vBat)
        {
            this.mBat = vBat;
            this.miPlayer = vBat == null ? -1 : vBat.miPlayer;
        }
        /// <summary>
        /// Does nothing until mtStart; after that, each call reapplies the effect. Only the
        /// continuous value helpers and FinishLevel set mbCompleted, and the other cases leave it
        /// as it is.
        /// </summary>
        internal void Execute(DateTime vtCurrent, cPaintArgs vArgs)
        {
            if (mtStart > vtCurrent)
            {
                return;
            }
            switch (meType)
            {
                case nType.Balls_Speed_Normalize:
                    // A negative length tells Balls_Speed_Set to restore each ball's own normal
                    // speed.
                    Balls_Speed_Set(mParentScreen, -1);
                    break;

                case nType.Balls_Visible:
                    // cBall.mbVisible is static, so this shows every ball at once.
                    cBall.mbVisible = true;
                    break;

                case nType.Balls_Radius_Change:
                    Balls_Radius_Set(mParentScreen, CurValueLinear(vtCurrent), vArgs);
                    break;

                case nType.Balls_Radius_Pulse:
                    Balls_Radius_Set(mParentScreen, CurValueSinus(vtCurrent), vArgs);
                    break;

                case nType.Balls_Stop_Rotate:
                    Balls_Stop_Rotate(mParentScreen, vArgs, mBall);
                    break;

                case nType.Balls_Serpents:
                    Balls_Serpents(mParentScreen, CurValueSinus(vtCurrent), vArgs);
                    break;

                case nType.Bat_Unparalyse:
                    mBat.mbParalysed = false;
                    break;

                case nType.Bat_Stop_Invert_Direction:
                    mBat.mbInvertDirection = false;
                    // Invalidating the bat's region makes it repaint with the changed state.
                    mBat.InvalidateRegion(vArgs);
                    break;

                case nType.Bat_NoGlue:
                    mBat.mbGlue = false;
                    // Clears the glue flag and lets the screen release the balls held by this bat.
                    mParentScreen.Balls_NoGlue(mBat);
                    break;

                case nType.Bat_Stop_Weaken_Balls:
                    mBat.mbWeakenBalls = false;
                    mBat.InvalidateRegion(vArgs);
                    break;

                case nType.Bat_Length_Change:
                    mBat.SetHalfLength(CurValueLinear(vtCurrent), vArgs);
                    break;

                case nType.Bat_Length_Pulse:
                    mBat.SetHalfLength(CurValueSinus(vtCurrent), vArgs);
                    break;

                case nType.Bat_Speed_Normalize:
                    mBat.mdSpeedFac = 1;
                    break;

                case nType.TrapToWall:
                    TrapToWall(mParentScreen, CurValueLinear(vtCurrent), vArgs);
                    break;

                case nType.FinishLevel:
                    FinishLevel(vtCurrent, vArgs);
                    break;

                case nType.Swap_Players:
                    SwapPlayers(mParentGame, mParentScreen, vArgs, vtCurrent);
                    break;

                case nType.Player_Double_Score:
                    Player_Double_Score(CurValueSinus(vtCurrent), vArgs);
                    break;

                case nType.Player_Double_Score_Stop:
                    mParentGame.mPlayers.mPlayer[miPlayer].mbDoubleScore = false;
                    break;

                case nType.NewBall:
                case nType.NewLevel:
                    // Execute does not handle these types, so it reports them as unexpected cases.
                    gM.UnexpectedCase("");
                    break;

                default:
                    gM.UnexpectedCase("");
                    break;
            }
        }
        /// <summary>
        /// Interpolates linearly over the task span. A wrong extent is reported, but the
        /// computation still goes on. Example: values 2 to 6 over 10 s, called 2.5 s after start,
        /// give a fraction of 0.25 and return 3.
        /// </summary>
        private Double CurValueLinear(DateTime vtCurrent)
        {
            if (meExtent != nExtent.ContinuousLinear)
            {
                gM.UnexpectedCase("");
            }
            if (mtStart > vtCurrent)
            {
                return mdValueStart;
            }
            // Past completion the end value is returned and the task is marked completed.
            if (mtComplete < vtCurrent)
            {
                mbCompleted = true;
                return mdValueEnd;
            }
            // A start later than the completion time (negative duration) jumps straight to the end
            // value.
            if (mtStart > mtComplete)
            {
                mbCompleted = true;
                return mdValueEnd;
            }
            Double ld = (vtCurrent.Subtract(mtStart).TotalSeconds) / (mtComplete.Subtract(mtStart).TotalSeconds);
            return mdValueStart + (mdValueEnd - mdValueStart) * ld;
        }
        /// <summary>
        /// Three-phase sine. During the first quarter wave the value climbs from vdValueStart
        /// toward vdValueMax. In the last quarter before completion it runs from vdValueMin toward
        /// vdValueEnd. In between it oscillates across the full min..max band.
        /// </summary>
        private Double CurValueSinus(DateTime vtCurrent)
        {
            if (meExtent != nExtent.ContinuousSinus)
            {
                gM.UnexpectedCase("");
            }
            if (mtStart > vtCurrent)
            {
                return mdValueStart;
            }
            if (mtComplete < vtCurrent)
            {
                mbCompleted = true;
                return mdValueEnd;
            }
            if (mtStart > mtComplete)
            {
                mbCompleted = true;
                return mdValueEnd;
            }
            // The phase is elapsed seconds over wavelength, times 2π. With wavelength 4 s and
            // duration 12 s, sin is 1 at 1 s, -1 at 11 s and 0 at 12 s.
            Double ld = Math.Sin((vtCurrent.Subtract(mtStart).TotalSeconds) / mdWaveLength_s * 2 * Math.PI);
            if (vtCurrent.Subtract(mtStart).TotalSeconds <= mdWaveLength_s / 4)
            {
                // First quarter: at 0 s this gives vdValueStart, and at a quarter wave (sin 1) it
                // gives vdValueMax, which matches the middle formula at that instant.
                return mdValueStart + (mdValueMax - mdValueStart) * ld;
            }
            else if (mtComplete.Subtract(vtCurrent).TotalSeconds <= mdWaveLength_s / 4)
            {
                // Last quarter: in the 4 s / 12 s example, 11 s (sin -1) yields vdValueMin and 12
                // s (sin 0) yields vdValueEnd. The curve joins smoothly when the duration is a
                // whole number of wavelengths.
                return mdValueMin + (mdValueEnd - mdValueMin) * (ld + 1);
            }
            else
            {
                // (ld + 1) / 2 maps sine's -1..1 onto 0..1, so the value spans exactly min..max;
                // with min 0.5 and max 2, sin 0 gives 1.25.
                return mdValueMin + (mdValueMax - mdValueMin) * (ld + 1) / 2;
            }
        }
        /// <summary>
        /// Any negative vdSpeedLength resets every ball to its field's normal speed. Zero or a
        /// positive value sets that exact speed magnitude; direction is kept, except that SetLength
        /// zeroes the vector for zero.
        /// </summary>
        internal static void Balls_Speed_Set(cScreen vScreen, Double vdSpeedLength)
        {
            foreach (cBall lp in vScreen.mBalls)
            {
                if (vdSpeedLength < 0)
                {
                    lp.mSpeed.SetLength(lp.mdSpeedNormalOfField);
                }
                else
                {
                    lp.mSpeed.SetLength(vdSpeedLength);
                }
            }
        }
        internal static void Balls_Radius_Set(cScreen vScreen, Double vdRadius, cPaintArgs vArgs)
        {
            foreach (cBall lp in vScreen.mBalls)
            {
                lp.SetRadius(vdRadius, vArgs, vScreen);
            }
        }
        /// <summary>
        /// A null mBall applies the rotation rate to every ball on the screen; otherwise it applies
        /// only to that ball.
        /// </summary>
        internal void Balls_Serpents(cScreen vScreen, Double vdValue, cPaintArgs vArgs)
        {
            foreach (cBall lp in vScreen.mBalls)
            {
                if (mBall == null || lp == mBall)
                {
                    lp.mdRotateAnglePerSec = vdValue;
                }
            }
        }
        internal static void Balls_Stop_Rotate(cScreen vScreen, cPaintArgs vArgs, cBall vBall)
        {
            foreach (cBall lp in vScreen.mBalls)
            {
                if (vBall == null || lp == vBall)
                {
                    lp.mdRotateAnglePerSec = 0;
                }
            }
        }
        /// <summary>
        /// Sets the static cWall.mdTrapToWall shared by all walls; while it is nonzero, TreatAsTrap
        /// returns false. Only trap walls are invalidated afterwards.
        /// </summary>
        internal static void TrapToWall(cScreen vScreen, Double vdValue, cPaintArgs vArgs)
        {
            cWall.mdTrapToWall = vdValue;
            foreach (cWall lp in vScreen.mWalls)
            {
                if (lp.meType == cWall.nType.Trap)
                {
                    lp.InvalidateRegion(vArgs);
                }
            }
        }
        /// <summary>
        /// Sweeps a circle from the screen centre whose radius is the linear value times the larger
        /// screen side. For a 40 by 30 screen at value 0.5, the circle is centred at (20, 15) with
        /// radius 20.
        /// </summary>
        internal void FinishLevel(DateTime vtCurrent, cPaintArgs vArgs)
        {
            cMovingObject lMovingObject = new cMovingObject();
            lMovingObject.mCentre = new cVector(mParentScreen.miSizeX / 2d, mParentScreen.miSizeY / 2d);
            lMovingObject.mdRadius = CurValueLinear(vtCurrent) * Math.Max(mParentScreen.miSizeX, mParentScreen.miSizeY);
            lMovingObject.mSpeed = new cVector(0, 0);

            // Walking backwards keeps the indices of not-yet-visited bricks valid if DeleteBrick
            // removes entry i.
            for (Int32 i = mParentScreen.mBricks.Count - 1; i >= 0; i--)
            {
                cBrick lBrick = mParentScreen.mBricks[i];
                switch (lBrick.meType)
                {
                    // Only soft and multiple bricks are cleared. Other brick types stay in the
                    // sweep.
                    case cBrick.nType.Soft:
                    case cBrick.nType.Multiple:
                        if (lMovingObject.Touches(lBrick))
                        {
                            // Points go to the player of the task's bat, so a FinishLevel task
                            // must be created with a bat.
                            mParentScreen.DeleteBrick(i, vArgs, mParentGame, mBat.miPlayer);
                        }
                        break;
                }
            }
            // Once no bricks remain the task completes; until then, each Execute call widens the
            // sweep as the linear value grows.
            Int32 liBricksLeft = mParentScreen.CheckIfBricksLeft(vtCurrent, mParentGame);
            if (liBricksLeft <= 0)
            {
                mbCompleted = true;
            }
        }
        /// <summary>
        /// Bumps the static swap counter, then lets each bat re-pick its player and repaint. It
        /// then schedules another Swap_Players task, so swapping keeps recurring with delays drawn
        /// from gV.RndDbl(4, 45).
        /// </summary>
        internal static void SwapPlayers(cGame vGame, cScreen vScreen, cPaintArgs vArgs, DateTime vtCurrent)
        {
            cBat.miPlayerSwap++;
            foreach (cBat lBat in vScreen.mBats)
            {
                lBat.SetPlayer(vGame.mPlayers);
                lBat.InvalidateRegion(vArgs);
            }
            vScreen.AddTask(new cTask(vGame, vScreen, cTask.nType.Swap_Players, vtCurrent, gV.RndDbl(4, 45), null, null));
        }
        /// <summary>
        /// Passes the current sine value to the player's score background colour, so the colour
        /// follows the wave.
        /// </summary>
        internal void Player_Double_Score(Double vdValue, cPaintArgs vArgs)
        {
            mParentGame.mPlayers.mPlayer[miPlayer].SetScoreBackColor(vArgs, vdValue);
        }
    }
    /// <summary>
    /// A rectangle drawn as a filled area with a 3D border; it stores nothing beyond the base
    /// rectangle.
    /// </summary>
    class cTransmitter : cRectangle
    {
        internal static Boolean mbTRANSMITS_BULLETS_TOO = true;

        /// <summary>
        /// Orientation is fixed to Irrelevant for transmitters.
        /// </summary>
        internal cTransmitter(Int32 viXMin, Int32 viXMax, Int32 viYMin, Int32 viYMax, Int32 viPalette)
            : base(viXMin, viXMax, viYMin, viYMax, viPalette, nOrientation.Irrelevant)
        {
            NewBall();
        }
        internal cTransmitter(cDataReader vDrd)
        : base(vDrd)
        {
            Load(vDrd);
        }
        /// <summary>
        /// Only base data is written, which matches Load reading nothing extra.
        /// </summary>
        internal override void Save(cDataWriter vDwr)
        {
            base.Save(vDwr);
        }
        private void Load(cDataReader vDrd)
        {
        }
        internal void NewBall()
        {

        }
        /// <summary>
        /// Fills the rectangle, then draws light and shadow edges. Each brush and pen is released
        /// with cPaintArgs.DisposeObj after use.
        /// </summary>
        internal void Paint(Graphics g, cPaintArgs vArgs)
        {
            Brush lBru = vArgs.BruTransmitter(this);
            g.FillRectangle(lBru, vArgs.RectangleOfEdges(mEdgeTL, mEdgeBR, true, false));
            cPaintArgs.DisposeObj(lBru);

            Pen lPenLight = vArgs.PenTransmitterLight(this);
            Pen lPenShadow = vArgs.PenTransmitterShadow(this);
            vArgs.Draw3dBorder(g, mEdgeTL, mEdgeBR, lPenLight, lPenShadow);
            cPaintArgs.DisposeObj(lPenLight);
            cPaintArgs.DisposeObj(lPenShadow);
        }
    }
    /// <summary>
    /// Mutable 2D double vector. Add, Subtract and Multiply return new instances, while Move,
    /// SetLength and Invert change this one in place.
    /// </summary>
    class cVector
    {
        internal Double mdX;
        internal Double mdY;

        internal cVector(Double vdX, Double vdY)
        {
            this.mdX = vdX;
            this.mdY = vdY;
        }

        internal cVector(cVector vSource)
        {
            this.mdX = vSource.mdX;
            this.mdY = vSource.mdY;
        }

        /// <summary>
        /// Gives the position after vdTime_s seconds at constant speed; position (1, 2), speed (3,
        /// -1) and 0.5 s give (2.5, 1.5).
        /// </summary>
        internal cVector(cVector vPosition, cVector vSpeed, Double vdTime_s)
        {
            mdX = vPosition.mdX + vSpeed.mdX * vdTime_s;
            mdY = vPosition.mdY + vSpeed.mdY * vdTime_s;
        }

        internal cVector(cDataReader vDrd)
        {
            Load(vDrd);
        }

        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(mdX);
            vDwr.Write(mdY);
        }

        private void Load(cDataReader vDrd)
        {
            mdX = vDrd.ReadDouble();
            mdY = vDrd.ReadDouble();
        }

        /// <summary>
        /// Scales the coordinate by the paint factor and rounds it to an int with Convert.ToInt32,
        /// which rounds halves to even.
        /// </summary>
        internal Int32 PaintX_UNUSED(cPaintArgs vArgs)
        {
            return Convert.ToInt32(mdX * vArgs.mdFacX);
        }

        internal Int32 PaintY_UNUSED(cPaintArgs vArgs)
        {
            return Convert.ToInt32(mdY * vArgs.mdFacY);
        }

        internal Int32 PaintX_UNUSED(cPaintArgs vArgs, Double vdAdd)
        {
            return Convert.ToInt32((mdX + vdAdd) * vArgs.mdFacX);
        }

        internal Int32 PaintY_UNUSED(cPaintArgs vArgs, Double vdAdd)
        {
            return Convert.ToInt32((mdY + vdAdd) * vArgs.mdFacY);
        }

        internal cVector Add(cVector vAdd)
        {
            return new cVector(this.mdX + vAdd.mdX, this.mdY + vAdd.mdY);
        }

        internal cVector Add(cVector vSpeed, Double vdTime)
        {
            return new cVector(this.mdX + vSpeed.mdX * vdTime, this.mdY + vSpeed.mdY * vdTime);
        }

        internal cVector Add(cVector vAdd1, cVector vAdd2)
        {
            return new cVector(this.mdX + vAdd1.mdX + vAdd2.mdX, this.mdY + vAdd1.mdY + vAdd2.mdY);
        }

        internal cVector Add(Double vdAddX, Double vdAddY)
        {
            return new cVector(this.mdX + vdAddX, this.mdY + vdAddY);
        }

        internal cVector Subtract(cVector vSubtract)
        {
            return new cVector(this.mdX - vSubtract.mdX, this.mdY - vSubtract.mdY);
        }

        internal cVector Subtract(cVector vSubtract1, cVector vSubtract2)
        {
            return new cVector(this.mdX - vSubtract1.mdX - vSubtract2.mdX, this.mdY - vSubtract1.mdY - vSubtract2.mdY);
        }

        internal cVector Subtract(Double vdSubtractX, Double vdSubtractY)
        {
            return new cVector(this.mdX - vdSubtractX, this.mdY - vdSubtractY);
        }

        internal cVector Multiply(Double vdFac)
        {
            return new cVector(this.mdX * vdFac, this.mdY * vdFac);
        }

        internal void Move(cVector vSpeed, Double vdTimeElapsed_s)
        {
            this.mdX += vSpeed.mdX * vdTimeElapsed_s;
            this.mdY += vSpeed.mdY * vdTimeElapsed_s;
        }
        internal void Move(cVector vVector)
        {
            this.mdX += vVector.mdX;
            this.mdY += vVector.mdY;
        }
        internal Boolean IsZero
        {
            get
            {
                return (mdX == 0 && mdY == 0);
            }
        }
        internal Double Length
        {
            get
            {
                return Math.Sqrt(mdX * mdX + mdY * mdY);
            }
        }
        internal Double LengthSquare_UNUSED
        {
            get
            {
                return mdX * mdX + mdY * mdY;
            }
        }
        /// <summary>
        /// Rescales while keeping direction: (3, 4) has length 5, so a new length of 10 gives
        /// factor 2 and (6, 8). A zero target zeroes both parts. A zero vector cannot be scaled, so
        /// it is reported and left unchanged.
        /// </summary>
        internal void SetLength(Double vdNewLength)
        {
            if (vdNewLength == 0)
            {
                this.mdX = 0;
                this.mdY = 0;
                return;
            }
            if (Length == 0)
            {
                gM.UnexpectedCase("");
                return;
            }
            Double ldFac = vdNewLength / Length;
            // A factor of exactly 1 skips the multiplication.
            if (ldFac == 1)
            {
                return;
            }
            this.mdX *= ldFac;
            this.mdY *= ldFac;
        }
        internal String ToText_UNUSED
        {
            get
            {
                return ToString();
            }
        }
        /// <summary>
        /// Fills the "(~1 / ~2)" template through gV.Tx, with both coordinates formatted by
        /// gV.CultStr.
        /// </summary>
        public override String ToString()
        {
            return gV.Tx("(~1 / ~2)", new String[]{gV.CultStr(mdX, 5, true, false), gV.CultStr(mdY, 5, true, false) });
        }
        internal void Invert()
        {
            this.mdX = -this.mdX;
            this.mdY = -this.mdY;
        }
        internal cVector Inversion_UNUSED()
        {
            return new cVector(-mdX, -mdY);
        }
        /// <summary>
        /// Returns the squared distance without a square root, so callers can compare it with
        /// squared lengths.
        /// </summary>
        internal Double DistanceSquare(cVector vVector)
        {
            Double ldX = vVector.mdX - this.mdX;
            Double ldY = vVector.mdY - this.mdY;
            return ldX * ldX + ldY * ldY;
        }
    }
    /// <summary>
    /// Integer 2D vector; like cVector, its arithmetic returns new instances, while Move changes it
    /// in place.
    /// </summary>
    class cVectorInt
    {
        internal Int32 miX;
        internal Int32 miY;

        internal cVectorInt(Int32 viX, Int32 viY)
        {
            this.miX = viX;
            this.miY = viY;
        }

        internal cVectorInt(cVectorInt vSource)
        {
            this.miX = vSource.miX;
            this.miY = vSource.miY;
        }

        internal cVectorInt Add_UNUSED(cVectorInt vAdd)
        {
            return new cVectorInt(this.miX + vAdd.miX, this.miY + vAdd.miY);
        }

        internal cVectorInt Add_UNUSED(cVectorInt vAdd1, cVectorInt vAdd2)
        {
            return new cVectorInt(this.miX + vAdd1.miX + vAdd2.miX, this.miY + vAdd1.miY + vAdd2.miY);
        }

        internal cVectorInt Add_UNUSED(Int32 viAddX, Int32 viAddY)
        {
            return new cVectorInt(this.miX + viAddX, this.miY + viAddY);
        }

        internal cVectorInt Subtract_UNUSED(cVectorInt vSubtract)
        {
            return new cVectorInt(this.miX - vSubtract.miX, this.miY - vSubtract.miY);
        }

        internal cVectorInt Subtract_UNUSED(cVectorInt vSubtract1, cVectorInt vSubtract2)
        {
            return new cVectorInt(this.miX - vSubtract1.miX - vSubtract2.miX, this.miY - vSubtract1.miY - vSubtract2.miY);
        }

        internal cVectorInt Subtract_UNUSED(Int32 viSubtractX, Int32 viSubtractY)
        {
            return new cVectorInt(this.miX - viSubtractX, this.miY - viSubtractY);
        }

        internal cVectorInt Multiply_UNUSED(Int32 viFac)
        {
            return new cVectorInt(this.miX * viFac, this.miY * viFac);
        }

        internal void Move(cVectorInt vVector)
        {
            this.miX += vVector.miX;
            this.miY += vVector.miY;
        }
        internal Boolean IsZero_UNUSED
        {
            get
            {
                return (miX == 0 && miY == 0);
            }
        }
        internal String ToText_UNUSED
        {
            get
            {
                return ToString();
            }
        }
        public override String ToString()
        {
            return gV.Tx("(~1 / ~2)", new String[] { gV.CultStr(miX, true), gV.CultStr(miY, true) });
        }
        internal void Invert_UNUSED()
        {
            this.miX = -this.miX;
            this.miY = -this.miY;
        }
        /// <summary>
        /// Returns a negated copy and leaves this vector unchanged.
        /// </summary>
        internal cVectorInt Inversion()
        {
            return new cVectorInt(-miX, -miY);
        }
        internal Boolean IsEqual(cVectorInt vTest)
        {
            return miX == vTest.miX && miY == vTest.miY;
        }
        /// <summary>
        /// Inside means 0 &lt;= x &lt; width and 0 &lt;= y &lt; height; with width 10, x = 10
        /// counts as outside.
        /// </summary>
        internal Boolean IsOutside(Int32 viWidth, Int32 viHeight)
        {
            if (miX < 0 || miY < 0)
            {
                return true;
            }
            return (miX >= viWidth || miY >= viHeight);
        }
    }
    /// <summary>
    /// A rectangle that is either a solid wall or a trap; traps stop acting as traps while the
    /// shared mdTrapToWall is nonzero.
    /// </summary>
    class cWall : cRectangle
    {
        internal const Boolean mbOUT_WHEN_CENTRE_TOUCHES_MERIAN = true;

        internal enum nType
        {
            Wall,
            Trap,
        }
        /// <summary>
        /// Static, so one value applies to every wall at once; cTask.TrapToWall sets it and NewBall
        /// resets it to zero.
        /// </summary>
        internal static Double mdTrapToWall;
        internal nType meType;
        /// <summary>
        /// Holds two flags, indexed 0 and 1.
        /// </summary>
        internal Boolean[] mbProtectedByPlayer = new Boolean[2];

        /// <summary>
        /// Calling NewBall here resets the static mdTrapToWall, so creating any wall clears a
        /// running trap-to-wall effect.
        /// </summary>
        internal cWall(Int32 viXMin, Int32 viXMax, Int32 viYMin, Int32 viYMax, nType veType, nOrientation veOrientation)
            : base(viXMin, viXMax, viYMin, viYMax, 0, veOrientation)
        {
            meType = veType;
            NewBall();
        }
        internal cWall(cDataReader vDrd)
        : base(vDrd)
        {
            Load(vDrd);
        }
        /// <summary>
        /// Writes the type after the base data; Load reads it back from that same position.
        /// </summary>
        internal override void Save(cDataWriter vDwr)
        {
            base.Save(vDwr);
            vDwr.Write((Int32)meType);
        }
        private void Load(cDataReader vDrd)
        {
            meType = (nType)vDrd.ReadInt32();
        }
        internal void NewBall()
        {
            mdTrapToWall = 0;
        }
        /// <summary>
        /// The brush is disposed right after filling.
        /// </summary>
        internal void Paint(Graphics g, cPaintArgs vArgs)
        {
            Brush lBru = vArgs.BruWall(this);
            g.FillRectangle(lBru, vArgs.RectangleOfEdges(mEdgeTL, mEdgeBR, true, false));
            lBru.Dispose();
        }
        /// <summary>
        /// True only for trap walls while mdTrapToWall is zero.
        /// </summary>
        internal Boolean TreatAsTrap
        {
            get
            {
                return meType == nType.Trap && mdTrapToWall == 0;
            }
        }
    }
    class cZTraz
    {
        internal const Char maLINE_SEP = '/';
    }
}
