/*
 * Models one screen of a breakout game. SetField or Load turns a text map into walls, traps,
 * bricks, bats, glasses, transmitters and ball starts, and fills a simplified character grid
 * beside it. NewBall places the balls and resets the timers. Each Refresh moves the bats, finds
 * the earliest collision of any ball, bullet or bonus, runs the cTask effects that are due, moves
 * everything to that instant and applies the collision, repeating until the elapsed time is used
 * up. A bonus caught by a bat pauses the screen through meState until BonusHandled, when SetBonus
 * applies a random effect.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;


namespace Vok.Core.Training.BreakOut {
    /// <summary>
    /// Field cells are addressed as x from 0 to miSizeX - 1 and y from 0 to miSizeY - 1. mRow[y]
    /// holds both the full map characters (maField) and the simplified ones (maFieldSimple) for one
    /// row. Objects are kept in one list per kind. Every deletion moves the last element of its
    /// list into the freed slot, so any stored index into mBalls, mBonuses, mBullets, mBricks or
    /// mTasks can point to a different object after a deletion.
    /// </summary>
    public class cScreen : object {

        /// <summary>
        /// Takes the larger of the listed version numbers.
        /// </summary>
        static internal int miREQ_VERSION = gV.MaxInt(new int[] { 40000, 40000 });

        /// <summary>
        /// Kind of fixed object in a collision result. Refresh switches on this value together with
        /// nMovingObjType to pick the reaction. Glass and Transmitter collisions only redirect or
        /// move the moving object. Brick collisions can delete the brick. A Wall of trap type
        /// removes a ball.
        /// </summary>
        internal enum nFixObjType { None = -1, Bat = 0,
                                    Brick = 1, Wall = 2, Glass = 3, Transmitter = 4}

        /// <summary>
        /// Kind of moving object in a collision result. The moving-object index in the result
        /// points into mBalls, mBonuses or mBullets, chosen by this value.
        /// </summary>
        internal enum nMovingObjType { None = -1, Ball = 0, Bonus = 1, Bullet = 2 }

        /// <summary>
        /// Refresh treats Paused, BonusHit and BonusWaiting as frozen states. PauseCompleted and
        /// BonusHandled are resume points that return to Running. ReadyToStart and Finished are
        /// states in which only the bats move. Save writes the numeric value and Load casts it
        /// back, so renumbering the members changes what saved screens load as.
        /// </summary>
        internal enum nState { ReadyToStart = 0, Running = 1, Paused = 2, PauseCompleted = 3, BonusHit = 4, BonusWaiting = 5, BonusHandled = 6, Finished = 7 }

        /// <summary>
        /// Result of CalcSpeedFactor: the clamped ball speed factor plus the three intermediate
        /// values it was derived from. NewBall can show these in a diagnostic line.
        /// </summary>
        private class cSpeedFactor : object {
            internal double mdSpeedFactor;
            internal double mdMidDistance;
            internal double mdMidDistanceInv;
            internal double mdTrapAreaCovered;
            internal cSpeedFactor(double vdSpeedFactor, double vdMidDistance, double vdMidDistanceInv, double vdTrapAreaCovered) : base() {
                mdSpeedFactor = vdSpeedFactor;
                mdMidDistance = vdMidDistance;
                mdMidDistanceInv = vdMidDistanceInv;
                mdTrapAreaCovered = vdTrapAreaCovered;
            }
        }

        /// <summary>
        /// Remembers which bonus touched which bat while the screen waits in BonusHit. The two
        /// indices point into mBonuses and mBats. They stay valid only because Refresh moves
        /// nothing and deletes nothing while the state is frozen. miLastAnswerPercentage is handed
        /// to SetBonus as the weight for the effect draw when the state reaches BonusHandled.
        /// </summary>
        internal class cBonusBatCollisionTask : object {
            internal int mjBonusIndex;
            internal int mjBatIndex;
            internal int miLastAnswerPercentage;
            internal cBonusBatCollisionTask(int viBonusIndex, int viBatIndex) : base() {
                mjBonusIndex = viBonusIndex;
                mjBatIndex = viBatIndex;
            }
        }

        private const bool mbHIGHLIGHT_SPEED_FACTOR_RELEVANT_FIELDS = false;

        /// <summary>
        /// Probabilities for gV.RndBool when a ball breaks a brick: 12 % for a soft brick and 24 %
        /// for a multiple-hit brick. Bricks destroyed by bullets never create a bonus.
        /// </summary>
        private const double mdBONUS_PROBABILITY_SOFT_BRICK = 0.12;
        private const double mdBONUS_PROBABILITY_MULTIPLE_BRICK = 0.24;
        /// <summary>
        /// SetPhotoPos counts a grid cell only if soft bricks cover at least this fraction of it.
        /// SetBonus also uses the same 0.4 as the second component of the split vector for the
        /// BallX3 bonus.
        /// </summary>
        private const double mdPHOTO_AREA_COVERED_MIN = 0.4;
        /// <summary>
        /// If no brick has been hit for 20 s of game time, Refresh creates a bonus from a random
        /// brick and ball and restarts this timer.
        /// </summary>
        private const double mdAUTO_BONUS_AFTER_LAST_BRICK_HIT_S = 20;
        /// <summary>
        /// Bounds in seconds for the random delay of the first Swap_Players task, which Refresh
        /// queues when Fire starts the round.
        /// </summary>
        internal const double mdPLAYER_SWAP_MIN_S = 4;
        internal const double mdPLAYER_SWAP_MAX_S = 45;

        // Time span of one refresh should be at least 10 ms, higher values lead to faster speed
        // but produce jumps in the movement of the balls and bats.
        // Background: at most one collision per moving object is considered at refresh time in cScreen.Refresh();
        // subsequent collisions will be considered in one of the following loop iterations.
        private const double mdMAX_REFRESH_TIME_SPAN_S  = 0.05;  // low values will also lead to pixel holes in Refresh()

        // characters of the field definition
        internal const char maOUT                    = ' ';
        /// <summary>
        /// One-character codes of the text maps; the X and Y versions give the same element in rows
        /// and columns.
        /// </summary>
        internal const char maTRAP_X                 = '>';
        /// <summary>
        /// Pairs such as 'v' and '&gt;' differ only in which pass of ReadField picks them up: the
        /// row pass joins '&gt;' runs and the column pass joins 'v' runs.
        /// </summary>
        internal const char maTRAP_Y                 = 'v';
        internal const char maWALL_X                 = '-';
        internal const char maWALL_Y                 = '|';
        internal const char maWALL_XY                = '+';
        /// <summary>
        /// Brick letters always take the next character as their colour digit. For an X letter that
        /// is the character to the right; for a Y letter it is the character below. The brick then
        /// spans both cells.
        /// </summary>
        internal const char maBRICK_SOFT_X           = 'x';
        internal const char maBRICK_SOFT_Y           = 'y';
        internal const char maBRICK_MULTI_X          = 'X';
        internal const char maBRICK_MULTI_Y          = 'Y';
        internal const char maBRICK_HARD_X           = '=';
        internal const char maBRICK_HARD_Y           = '#';
        /// <summary>
        /// Bat characters place one bat cell each. The PL1 characters give player 0 and the PL2
        /// characters give player 1. The X or Y form sets whether the bat moves horizontally or
        /// vertically.
        /// </summary>
        internal const char maBAT_PL1_X              = '%';
        internal const char maBAT_PL1_Y              = '§';
        internal const char maBAT_PL2_X              = '&';
        internal const char maBAT_PL2_Y              = '$';
        /// <summary>
        /// Uppercase start letters anchor a block whose top-left cell is the letter, followed by a
        /// colour digit. The lowercase continuation letters only fill the rest of the block in the
        /// map. ReadField passes over them without acting.
        /// </summary>
        internal const char maGLASS_TURN_START       = 'G';
        internal const char maGLASS_TURN_CONT        = 'g';
        internal const char maGLASS_ACCELERATE_START = 'F';
        internal const char maGLASS_ACCELERATE_CONT  = 'f';
        internal const char maGLASS_SLOWDOWN_START   = 'S';
        internal const char maGLASS_SLOWDOWN_CONT    = 's';
        /// <summary>
        /// A monster is stored as a Hard brick of 3 x 3 cells. Balls cannot break it and
        /// CheckIfBricksLeft does not count it; only a super missile removes it.
        /// </summary>
        internal const char maMONSTER_START          = 'M';
        internal const char maMONSTER_CONT           = 'm';
        internal const char maTRANSMITTER_START      = 'T';
        internal const char maTRANSMITTER_CONT       = 't';
        /// <summary>
        /// Each 'o' adds one entry to mBallStarts, and NewBall creates one ball per entry. A map
        /// with two 'o' therefore starts with two balls.
        /// </summary>
        internal const char maBALL_START             = 'o';
        internal const char maEMPTY                  = '∙';

        // characters of the simplified field
        internal const char maSIMPLE_TRAP            = '>';
        /// <summary>
        /// Only these symbols are written into maFieldSimple. CalcSpeedFactor and the diagnostics
        /// read the simplified grid and do not look at the original letters.
        /// </summary>
        internal const char maSIMPLE_WALL            = '-';
        internal const char maSIMPLE_BRICK           = 'x';
        internal const char maSIMPLE_BAT             = '%';
        internal const char maSIMPLE_GLASS           = 'G';
        internal const char maSIMPLE_MONSTER         = 'M';
        internal const char maSIMPLE_TRANSMITTER     = 'T';
        internal const char maSIMPLE_BALL_START      = 'o';
        internal const char maSIMPLE_EMPTY           = '∙';

        /// <summary>
        /// Block sizes ReadField uses to expand a start letter into its rectangle. For example, 'M'
        /// at column 1 of row y covers columns 1..3 and rows y..y + 2.
        /// </summary>
        private const int miMONSTER_WIDTH            = 3;
        private const int miMONSTER_HEIGHT           = 3;
        private const int miGLASS_WIDTH              = 2;
        private const int miGLASS_HEIGHT             = 2;
        private const int miTRANSMITTER_WIDTH        = 2;
        private const int miTRANSMITTER_HEIGHT       = 2;

        //--------------- fields

        internal int miMapPosX;
        /// <summary>
        /// Map coordinates of this screen, zero-based. Name turns them into the level key used by
        /// SetField.
        /// </summary>
        internal int miMapPosY;
        /// <summary>
        /// Keyboard state for all players, created by both constructors with this screen as owner.
        /// Refresh queries it per bat player, and Finish clears it.
        /// </summary>
        internal cKeys mKeys;

        /// <summary>
        /// Width and height of the field in cells. Add sets the width to the longest map line seen,
        /// and the height to the number of lines.
        /// </summary>
        public int miSizeX;
        public int miSizeY;
        /// <summary>
        /// One cScreenRow per field row. Index y must stay below miSizeY, and each row is widened
        /// to miSizeX by Add.
        /// </summary>
        private cScreenRow[] mRow;
        /// <summary>
        /// Photo rectangles chosen by SetPhotoPos. They are saved and loaded with the screen.
        /// </summary>
        internal List<cPhotoPos> mPhotoPositions = new List<cPhotoPos>();

        /// <summary>
        /// Current phase of the screen. Refresh reads it first to decide between frozen, resuming,
        /// bat-only and full simulation.
        /// </summary>
        internal cScreen.nState meState;
        // Coordinates of ball starts marked in field by 'o'
        internal List<Point> mBallStarts = new List<Point>();

        // lists for all moving objects and their movements
        // These lists are for screen internal use only. Do not change them from other classes.
        //
        internal DateTime mtLastRefresh;
        internal int miRefreshID;   // increased at each refresh cycle to mark cGRect instances with up-to-date info
        /// <summary>
        /// When set, the next Refresh in a running state calls vArgs.InvalidateAll once and then
        /// clears the flag. NewBall, Load and Finish set it.
        /// </summary>
        internal bool mbInvalidateAll;

        /// <summary>
        /// Game time of the last brick hit. It is compared with the event time of each Refresh pass
        /// to trigger the automatic bonus after mdAUTO_BONUS_AFTER_LAST_BRICK_HIT_S.
        /// </summary>
        internal DateTime mtLastBrickHit;
        /// <summary>
        /// Fixed objects. mWalls holds both walls and traps. mBricks also holds monsters, stored as
        /// hard bricks.
        /// </summary>
        internal List<cWall> mWalls = new List<cWall>();
        internal List<cBat> mBats = new List<cBat>();
        internal List<cBrick> mBricks = new List<cBrick>();
        internal List<cGlass> mGlasses = new List<cGlass>();
        internal List<cTransmitter> mTransmitters = new List<cTransmitter>();
        /// <summary>
        /// Moving objects. They are not saved; NewBall rebuilds mBalls from mBallStarts and clears
        /// the other two lists.
        /// </summary>
        internal List<cBall> mBalls = new List<cBall>();
        internal List<cBonus> mBonuses = new List<cBonus>();
        internal List<cBullet> mBullets = new List<cBullet>();
        /// <summary>
        /// Timed effects. Refresh runs punctual tasks in order of mtComplete and runs continuous
        /// tasks on every pass. Completed tasks are removed after each pass.
        /// </summary>
        internal List<cTask> mTasks = new List<cTask>();

        /// <summary>
        /// The trap that took the last ball. It is passed to DecreaseLives when the NewBall task
        /// runs, and NewBall resets it to null.
        /// </summary>
        internal cWall mLastTrap;

        /// <summary>
        /// Start time of the current pause. On resume, Refresh adds the time since then to every
        /// task's start and end.
        /// </summary>
        internal DateTime mtPaused;
        /// <summary>
        /// Set only while a bonus touched a bat and the screen waits in a bonus state; otherwise
        /// null. Paint uses its bonus index to draw that bonus as waiting.
        /// </summary>
        internal cBonusBatCollisionTask mBonusBatCollisionTask;

        //--------------- construction / destruction

        internal cScreen(int viMapPosX, int viMapPosY) : base() {
            // Builds the screen from the built-in map whose key is Name. For example, miMapPosX 2
            // and miMapPosY 1 give "C2". mKeys is created before SetField runs.
            this.miMapPosX = viMapPosX;
            this.miMapPosY = viMapPosY;
            this.mKeys = new cKeys(this);
            this.SetField(this.Name);
        }

        /// <summary>
        /// Restores a screen written by Save. The map position is not part of the saved data and
        /// must be passed in.
        /// </summary>
        internal cScreen(int viMapPosX, int viMapPosY, cDataReader vDrd) : base() {
            this.miMapPosX = viMapPosX;
            this.miMapPosY = viMapPosY;
            this.mKeys = new cKeys(this);
            this.Load(vDrd);
        }

        //--------------- save to / load from hdd

        internal void Save(cDataWriter vDwr) {
            // Writes in this order: the size, the full map rows, the simplified rows, the state,
            // photo positions, ball starts, walls, bats, bricks, glasses and transmitters. Each
            // list is written as a count followed by its items. Load reads the same order, so both
            // methods must change together. Balls, bonuses, bullets and tasks are not written.
            vDwr.Write(this.miSizeX);
            vDwr.Write(this.miSizeY);
            for (int i = 0; i < this.miSizeY; i ++) this.mRow[i].SaveField(vDwr, this.miSizeX);
            for (int i = 0; i < this.miSizeY; i ++) this.mRow[i].SaveFieldSimple(vDwr, this.miSizeX);
            vDwr.Write((int)this.meState);
            vDwr.Write(this.mPhotoPositions.Count);
            foreach (cPhotoPos vPhotoPos in this.mPhotoPositions) vPhotoPos.Save(vDwr);
            vDwr.Write(this.mBallStarts.Count);
            foreach (Point vPoint in this.mBallStarts) {
                vDwr.Write(vPoint.X);
                vDwr.Write(vPoint.Y);
            }
            vDwr.Write(this.mWalls.Count);
            foreach (cWall vWall in this.mWalls) vWall.Save(vDwr);
            vDwr.Write(this.mBats.Count);
            foreach (cBat vBat in this.mBats) vBat.Save(vDwr);
            vDwr.Write(this.mBricks.Count);
            foreach (cBrick vBrick in this.mBricks) vBrick.Save(vDwr);
            vDwr.Write(this.mGlasses.Count);
            foreach (cGlass vGlass in this.mGlasses) vGlass.Save(vDwr);
            vDwr.Write(this.mTransmitters.Count);
            foreach (cTransmitter vTransmitter in this.mTransmitters) vTransmitter.Save(vDwr);
        }

        /// <summary>
        /// Reads the layout written by Save. Fixed objects are taken from the stream as saved and
        /// are not rebuilt from the map by ReadField. Bat objects receive this screen as their
        /// owner.
        /// </summary>
        private void Load(cDataReader vDrd) {
            this.miSizeX = vDrd.ReadInt32();
            this.miSizeY = vDrd.ReadInt32();
            // The rows are created at full width before any row data is read, because LoadField
            // and LoadFieldSimple fill existing arrays of miSizeX cells.
            this.mRow = new cScreenRow[this.miSizeY];
            for (int i = 0; i < this.miSizeY; i ++) this.mRow[i] = new cScreenRow(this.miSizeX);
            for (int i = 0; i < this.miSizeY; i ++) this.mRow[i].LoadField(vDrd, this.miSizeX);
            for (int i = 0; i < this.miSizeY; i ++) this.mRow[i].LoadFieldSimple(vDrd, this.miSizeX);
            try {
                this.meState = (cScreen.nState)vDrd.ReadInt32();
            } catch {    // compatibility for older versions
                this.meState = cScreen.nState.ReadyToStart;
            }
            this.mPhotoPositions.Clear();
            int viCount = vDrd.ReadInt32();
            this.mPhotoPositions = new List<cPhotoPos>(viCount);
            for (int i = 0; i < viCount; i ++) {
                new cPhotoPos(vDrd);
            }

            // Ball starts are read back as X, Y integer pairs, matching the order written by Save.
            int viCount2 = vDrd.ReadInt32();
            this.mBallStarts.Clear();
            for (int i = 0; i < viCount2; i ++) {
                int viX = vDrd.ReadInt32();
                int viY = vDrd.ReadInt32();
                this.mBallStarts.Add(new Point(viX, viY));
            }

            // Each object list is replaced by a new list with capacity for the saved count.
            // Objects left over from earlier use of this screen are dropped.
            int viCount3 = vDrd.ReadInt32();
            this.mWalls = new List<cWall>(viCount3);
            for (int i = 0; i < viCount3; i ++) this.mWalls.Add(new cWall(vDrd));

            int viCount4 = vDrd.ReadInt32();
            this.mBats = new List<cBat>(viCount4);
            for (int i = 0; i < viCount4; i ++) this.mBats.Add(new cBat(this, vDrd));

            int viCount5 = vDrd.ReadInt32();
            this.mBricks = new List<cBrick>(viCount5);
            for (int i = 0; i < viCount5; i ++) this.mBricks.Add(new cBrick(vDrd));

            int viCount6 = vDrd.ReadInt32();
            this.mGlasses = new List<cGlass>(viCount6);
            for (int i = 0; i < viCount6; i ++) this.mGlasses.Add(new cGlass(vDrd));

            int viCount7 = vDrd.ReadInt32();
            this.mTransmitters = new List<cTransmitter>(viCount7);
            for (int i = 0; i < viCount7; i ++) this.mTransmitters.Add(new cTransmitter(vDrd));

            // Moving objects and tasks are not saved; after loading the screen restarts without
            // balls and with fresh timers.
            this.mBalls.Clear();
            // Bonuses and bullets are cleared here. Balls were cleared just above, and tasks are
            // cleared a few lines below.
            this.mBonuses.Clear();
            this.mBullets.Clear();
            this.mtLastRefresh = DateTime.Now;
            this.miRefreshID = 0;
            // Forces a full redraw on the first running Refresh after loading.
            this.mbInvalidateAll = true;
            this.mtLastBrickHit = DateTime.Now;
            this.mTasks.Clear();
            this.mBonusBatCollisionTask = null;
        }

        /// <summary>
        /// Builds a two-character key: a letter from 'A' for the x position and a digit from '1'
        /// for the y position. For example, (0, 0) gives "A1" and (3, 3) gives "D4".
        /// </summary>
        internal string Name {
            get {
                return ((char)('A' + this.miMapPosX)).ToString() + ((char)('1' + this.miMapPosY)).ToString();
            }
        }

        //--------------- interface

        internal void Dispose() {
            // Releases everything this screen holds. Each row is disposed if it exists, and every
            // list is emptied. The screen is not usable afterwards, because mKeys becomes null.
            this.mKeys = null;
            for (int j = 0; j < this.miSizeY; j ++) 
                if (this.mRow[j] != null) this.mRow[j].Dispose();
            this.mPhotoPositions.Clear();
            this.mWalls.Clear();
            this.mBats.Clear();
            this.mBricks.Clear();
            this.mGlasses.Clear();
            this.mTransmitters.Clear();
            this.mBalls.Clear();
            this.mBonuses.Clear();
            this.mBullets.Clear();
            this.mTasks.Clear();
            this.mBonusBatCollisionTask = null;
        }

        //--------------- local functions - screen definition and level changes

        private void Add(string vsFieldLine) {
            // A null line is handed to gM.UnexpectedCase and adds no row.
            if (vsFieldLine == null) { gM.UnexpectedCase(""); return; }
            // Example: after "+--+" (4 cells), adding "|∙∙∙∙∙|" (7 cells) sets miSizeX to 7. The
            // first row is then widened to 7 cells before the new row is appended.
            this.miSizeX = System.Math.Max(this.miSizeX, vsFieldLine.Length);
            // Each new row widens all rows to the widest so far, so lines of different lengths
            // form a rectangular field.
            System.Array.Resize<cScreenRow>(ref this.mRow, this.miSizeY + 1);
            for (int j = 0; j < this.miSizeY; j ++) this.mRow[j].ReDimField(this.miSizeX);
            // The new row is created already at the current width and with its text.
            this.mRow[this.miSizeY] = new cScreenRow(this.miSizeX, vsFieldLine);
            this.miSizeY ++;
        }

        /// <summary>
        /// Appends the map rows for the given key and then derives all objects from them. A key
        /// with no matching case adds no rows, which leaves a 0 x 0 field without objects or ball
        /// starts.
        /// </summary>
        private void SetField(string vsPosition) {
            switch (vsPosition) {
                // A plain field: a top border, 23 rows of '|' plus 38 empty cells plus '|', and a
                // bottom border. That gives 25 rows of 40 cells like the named maps.
                case "": Add("+--------------------------------------+");
                         for (int iRow = 0; iRow < 23; iRow++) Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                         Add("+--------------------------------------+");
                         break;
                case "A1":
                    //             0         1         2         3         4
                    //             0123456789012345678901234567890123456789
                    Add("+--------------------------------------+");
                    // "x3" is a soft brick in colour 3 covering two cells. "=1" is a hard brick in
                    // colour 1. The hard bricks in column 19 form a vertical barrier that cannot
                    // be broken.
                    Add("|x3x3x3x3x3x3x3x3x3=1x3x3x3x3x3x3x3x3x3|");
                    Add("|x5x5x5x5x5x5x5x5x5=1x5x5x5x5x5x5x5x5x5|");
                    Add("|x8x8x8x8x8x8x8x8x8=1x8x8x8x8x8x8x8x8x8|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙=1∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙=1∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙=1∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙=1=1=1=1=1=1=1=1=1=1=1=1=1∙∙∙∙∙∙|");
                    // The 'v' cells in columns 8 and 31 stack into two vertical trap runs, one
                    // wall object each, found by the column pass.
                    Add("|∙∙∙∙∙∙=1v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v=1∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙=1v∙∙∙∙∙∙∙∙∙o∙∙∙∙∙∙∙∙∙∙v=1∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙=1v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v=1∙∙∙∙∙∙|");
                    // "T8" anchors a 2 x 2 transmitter in colour 8 whose lower half is the "tt" of
                    // the next row. '§' and '$' are vertical bats for players 0 and 1.
                    Add("|∙∙T8∙∙=1v§∙∙∙∙∙∙∙∙T8∙∙∙∙∙∙∙∙$v=1∙∙∙T8∙|");
                    Add("|∙∙tt∙∙=1v∙∙∙∙∙∙∙∙∙tt∙∙∙∙∙∙∙∙∙v=1∙∙∙tt∙|");
                    Add("|∙∙∙∙∙∙=1v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v=1∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙=1v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v=1∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙=1v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v=1∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙=1=1=1=1=1=1=1=1=1=1=1=1=1∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙=1∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙=1∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙=1∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙=1∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|x8x8x8x8x8x8x8x8x8=1x8x8x8x8x8x8x8x8x8|");
                    Add("|x5x5x5x5x5x5x5x5x5=1x5x5x5x5x5x5x5x5x5|");
                    Add("|x3x3x3x3x3x3x3x3x3=1x3x3x3x3x3x3x3x3x3|");
                    Add("+--------------------------------------+");
                    break;
                case "A2":
                    // In this map, the 'y' cells of one row take their colour from the digit
                    // directly below them in the next row. For example, "yyyyyy" over "222224"
                    // gives five soft bricks in colour 2 and one in colour 4.
                    Add("+--------------------------------------+");
                    Add("|x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4|");
                    Add("|x4yyyyyy∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙yyyyyyx4|");
                    Add("|x4222224∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙422222x4|");
                    Add("|x4yyyyy∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙yyyyyx4|");
                    Add("|x422224∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙42222x4|");
                    Add("|x4yyyy∙∙∙∙∙∙∙∙∙∙∙%∙∙∙∙∙∙∙∙∙∙∙∙∙∙yyyyx4|");
                    Add("|x42224∙∙∙∙∙∙∙>>>>>>>>>>∙∙∙∙∙∙∙∙∙4222x4|");
                    Add("|x4yyy∙∙∙∙∙∙∙∙v=7=7=7=7v∙∙∙∙∙∙∙∙∙∙yyyx4|");
                    // The '#' in column 15 is a vertical hard brick. Its colour is the '7' below
                    // it in the next row, so the brick covers both cells.
                    Add("|x4224∙∙∙∙∙∙∙∙v#∙∙∙∙∙∙#v$∙∙∙∙∙∙∙∙∙422x4|");
                    Add("|x4yyy∙∙∙∙∙∙∙∙v7∙o∙∙∙∙7v∙∙∙∙∙∙∙∙∙∙yyyx4|");
                    Add("|x4224∙∙∙∙∙∙∙§v#∙∙∙∙∙∙#v∙∙∙∙∙∙∙∙∙∙422x4|");
                    Add("|x4x4∙∙∙∙∙∙∙∙∙v7∙∙∙∙∙∙7v∙∙∙∙∙∙∙∙∙∙∙x4x4|");
                    Add("|x4yyy∙∙∙∙∙∙∙∙v#∙∙∙∙∙∙=7∙∙∙∙∙∙∙∙∙∙yyyx4|");
                    Add("|x4224∙∙∙∙∙∙∙∙v7∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙422x4|");
                    Add("|x4yyy∙∙∙∙∙∙∙∙v=7=7#∙∙∙∙∙∙∙∙∙∙∙∙∙∙yyyx4|");
                    // Worked trace of the row pass: '>' runs from column 14 to 18. At column 19
                    // the '7' differs, so AddWallX(14, 18, row, Trap) is called. The same '7' is
                    // the colour digit of the '#' above it in the column pass.
                    Add("|x4224∙∙∙∙∙∙∙∙>>>>>7∙∙∙∙∙∙∙∙∙∙∙∙∙∙422x4|");
                    Add("|x4yyyy∙∙∙∙∙∙∙∙∙&∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙yyyyx4|");
                    Add("|x42224∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙4222x4|");
                    Add("|x4yyyyy∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙yyyyyx4|");
                    Add("|x422224∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙42222x4|");
                    Add("|x4yyyyyy∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙yyyyyyx4|");
                    Add("|x4222224∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙422222x4|");
                    Add("|x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4|");
                    Add("+--------------------------------------+");
                    break;
                case "A3":
                    Add("+--------------------------------------+");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙o∙|");
                    Add("|v∙∙∙∙∙∙=1=1=1=1=1=1=1=1=1=1=1=1=1=1#∙∙|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙1∙∙|");
                    Add("|v§∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙#∙∙|");
                    Add("|v∙∙∙∙∙∙=1=1=1=1=1=1=1∙∙∙yx8x8x8x8∙∙1∙∙|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙8yx7x7x7y∙∙#∙∙|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙y7x2∙x2y8∙∙1∙∙|");
                    Add("|v∙∙∙∙∙∙=1=1=1=1=1=1=1#∙∙8x7x7x77y∙∙#∙∙|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙1∙∙x8x8x8x88∙∙1∙∙|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙#∙∙∙∙∙∙∙∙∙∙∙∙∙#∙∙|");
                    Add("|=1=1=1=1=1=1=1=1=1#∙∙1∙∙∙∙∙∙∙∙∙∙∙∙∙1∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙1∙∙=1=1=1=1#∙∙#∙∙#∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙#T2∙∙∙∙∙∙∙∙1∙∙1∙∙1∙∙|");
                    Add("|x5x5x5x5x5x5x5x5∙∙1tt∙∙∙∙∙∙∙∙#∙∙#∙∙#∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙y∙∙=1=1=1=1#∙∙1∙∙1∙∙1∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙5∙∙∙∙∙∙∙∙∙∙1∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|x6x6x6x6x6x6y∙∙y∙∙∙∙∙∙∙∙∙∙#∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙T26∙∙5x5x5x5x5∙∙1∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙tty∙∙∙∙∙∙∙∙∙∙y∙∙#∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|x3x3x3x3x3∙∙6∙∙∙∙∙∙∙∙∙∙5∙∙1∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙y∙∙x6x6x6x6y∙∙y∙∙#∙∙∙∙∙&∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙3∙∙∙∙∙∙∙∙∙∙6∙∙5∙∙1>>>>>>>>>>>|");
                    Add("+--------------------------------------+");
                    break;
                case "A4":
                    //             0         1         2         3         4
                    //             0123456789012345678901234567890123456789
                    Add("+--------------------------------------+");
                    Add("|yyyyyyyx6yyyyyy#vyyyyyyyyyyyyyyyyyyyx6|");
                    Add("|6666666T66666667v8888888888888888888x6|");
                    Add("|x8∙∙∙∙∙tt∙∙∙∙∙∙#v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x6|");
                    Add("|x8∙∙∙∙∙∙∙∙∙∙∙∙∙7v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x6|");
                    Add("|x8∙∙∙∙∙∙∙∙∙∙∙∙∙#v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙T6y|");
                    Add("|x8∙∙∙∙∙∙∙∙∙∙∙∙∙7v§∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙tt6|");
                    Add("|x8∙∙∙∙∙∙∙∙∙∙∙∙∙#v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x6|");
                    Add("|x8∙∙∙∙∙∙∙∙∙∙∙∙∙7v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x6|");
                    Add("|x8∙∙∙∙∙∙∙∙∙∙∙∙∙#v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x6|");
                    Add("|x8∙∙∙∙∙∙∙%∙∙∙∙∙7v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x6|");
                    Add("|=7>>>>>=7>>>>>=7=7=7=7=7=7=7=7=7=7=7=7|");
                    Add("|=7=7=7=7=7=7=7=7=7=7=7#>>>>>>=7>>>>>=7|");
                    Add("|x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v7∙∙∙∙∙∙&∙∙∙∙∙∙x8|");
                    Add("|x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v#∙∙∙∙∙∙∙∙∙∙∙∙∙x8|");
                    Add("|x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v7∙∙∙∙∙∙∙∙∙∙∙∙∙x8|");
                    Add("|x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v#∙∙∙∙∙∙∙∙∙∙∙∙∙x8|");
                    Add("|yT6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙§v7∙∙∙∙∙∙∙∙∙∙∙∙∙x8|");
                    Add("|6tt∙∙∙∙o∙∙∙∙∙∙∙∙∙∙∙∙∙v#∙∙∙∙∙∙∙∙∙∙∙∙∙x8|");
                    Add("|x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v7∙∙∙∙∙∙∙∙∙∙∙∙∙x8|");
                    Add("|x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v#∙∙∙∙∙∙∙∙∙∙∙∙∙x8|");
                    Add("|x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v7∙∙∙∙∙∙T6∙∙∙∙∙x8|");
                    Add("|x6yyyyyyyyyyyyyyyyyyyv#yyyyyyttyyyyyyy|");
                    Add("|x68888888888888888888v7666666x66666666|");
                    Add("+--------------------------------------+");
                    break;
                case "B1":
                    //             0         1         2         3         4
                    //             0123456789012345678901234567890123456789
                    Add("+--------------------------------------+");
                    Add("|∙∙y∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙y∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙y∙∙|");
                    Add("|∙∙6∙∙y∙∙∙∙∙∙∙∙y∙∙∙2∙∙y∙∙∙∙y∙∙∙∙∙y∙∙6∙∙|");
                    Add("|∙∙∙∙∙6∙∙∙∙∙y∙∙6∙∙∙y∙∙6∙∙∙∙6∙y∙∙∙6∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙y∙∙6∙∙∙∙∙∙2∙∙∙∙y∙∙∙∙6∙∙∙∙∙∙∙∙∙|");
                    Add("|x2x2x2∙∙6∙∙∙∙∙∙y∙∙y∙∙∙∙6∙∙∙∙∙∙∙∙x2x2x2|");
                    // Rows starting and ending with 'v' put trap cells into both side borders, so
                    // the border walls found by the column pass are broken by trap runs at these
                    // rows.
                    Add("v∙∙∙∙∙y∙∙∙∙∙∙∙∙∙6∙∙2∙∙∙∙∙∙∙∙∙∙y∙∙y∙∙∙∙∙v");
                    Add("v∙∙∙∙∙2∙∙∙∙∙∙y∙∙∙∙∙y∙∙∙∙∙∙∙∙∙∙6∙∙2∙∙∙∙∙v");
                    // Each 'G' with its digit anchors a 2 x 2 turning glass. The "gg" below
                    // completes it, and the digits between are colours of vertical bricks.
                    Add("v∙∙∙∙∙y∙∙∙∙∙∙6∙∙∙G62G6∙∙∙y∙∙∙∙∙∙∙y∙∙∙∙∙v");
                    Add("v∙∙∙∙∙2∙∙∙∙∙∙∙∙∙∙ggygg∙∙∙6∙∙∙y∙∙∙2∙∙∙∙∙v");
                    Add("v∙∙∙∙∙y∙∙∙y∙∙∙∙G6G62G6G6∙∙∙∙∙6∙∙∙y∙∙∙∙∙v");
                    // The 'o' sits inside a run of 'g' continuation cells. The row pass records it
                    // as a ball start wherever it appears.
                    Add("v∙∙∙G62∙∙∙6∙∙∙∙ggggogggg∙∙∙∙∙∙∙∙∙2G6∙∙∙v");
                    Add("v§∙∙ggy∙y∙∙∙∙y∙G6G6yG6G6∙∙y∙∙∙∙∙∙ygg∙∙$v");
                    Add("v∙∙∙∙∙2∙6∙∙∙∙6∙gggg2gggg∙∙6∙∙∙∙y∙2∙∙∙∙∙v");
                    Add("v∙∙∙∙∙y∙∙∙∙∙∙∙∙∙∙G6yG6∙∙∙∙∙∙∙∙∙6∙y∙∙∙∙∙v");
                    Add("v∙∙∙∙∙2∙∙∙∙y∙∙∙∙∙gg2gg∙y∙∙∙∙∙∙∙∙∙2∙∙∙∙∙v");
                    Add("v∙∙∙∙∙y∙∙∙∙6∙∙∙∙∙∙∙y∙∙∙6∙∙∙∙y∙∙∙∙y∙∙∙∙∙v");
                    Add("v∙∙∙∙∙2∙∙∙∙∙∙∙∙∙∙∙∙2∙∙∙∙∙∙∙∙6∙∙∙∙2∙∙∙∙∙v");
                    Add("|x2x2x2∙∙∙∙∙∙∙y∙∙∙∙y∙∙∙∙y∙∙∙∙∙∙∙∙x2x2x2|");
                    Add("|∙∙∙∙∙∙∙∙y∙∙∙∙6∙∙∙∙2∙∙∙∙6∙∙∙∙∙y∙∙∙∙∙∙∙∙|");
                    Add("|∙∙y∙∙∙∙∙6∙∙∙∙∙∙∙∙∙y∙y∙∙∙∙∙∙∙∙6∙∙∙∙∙∙∙∙|");
                    Add("|∙∙6∙∙∙∙∙∙∙y∙∙∙∙y∙∙2∙6∙∙∙∙y∙∙∙∙∙∙∙∙∙∙y∙|");
                    Add("|∙∙∙∙∙∙∙y∙∙6∙∙∙∙6∙∙y∙∙∙∙∙∙6∙∙y∙∙∙y∙∙∙6∙|");
                    Add("|∙∙∙∙∙∙∙6∙∙∙∙∙∙∙∙∙∙2∙∙∙∙∙∙∙∙∙6∙∙∙6∙∙∙∙∙|");
                    Add("+--------------------------------------+");
                    break;
                case "B2":
                    Add("+--------------------------------------+");
                    // The right border is made of 'v' cells, so the whole right side is one
                    // vertical trap run from the first to the last inner row.
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙x6x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙x6=6x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙x6x6∙∙∙x4∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙§v");
                    Add("|∙∙∙∙∙x6∙∙∙x4x4∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙∙∙∙∙x4=4x4∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙x7∙∙∙x4x4∙∙∙x3∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙x7x7∙∙∙x4∙∙∙x3x3∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙x7=7x7∙∙∙∙∙∙x3=3x3∙∙∙∙o∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙x7x7∙∙∙x5∙∙∙x3x3∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙x7∙∙∙x5x5∙∙∙x3∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙∙∙∙∙x5=5x5∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙x8∙∙∙x5x5∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙x8x8∙∙∙x5∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙$∙v");
                    Add("|∙∙∙x8=8x8∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙x8x8∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙x8∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v");
                    Add("+--------------------------------------+");
                    break;
                case "B3":
                    //             0         1         2         3         4
                    //             0123456789012345678901234567890123456789
                    Add("+--------------------------------------+");
                    // 'X' marks multiple-hit bricks that break only after several touches. The 'v'
                    // in column 0 makes the left side a trap.
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x5x3X2X2x3x5x8∙∙|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x5x3X2x3x5x8∙∙∙|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x5x3x3x5x8∙∙∙∙|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x5x3x5x8∙∙∙∙y|");
                    Add("v§∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙T3∙∙∙∙x8x5x5x8∙∙∙∙y8|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙tt∙∙∙∙∙x8x5x8∙∙∙∙y8y|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x8∙∙∙∙y8y5|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙T3∙G5∙T3∙∙∙∙x8∙∙∙∙y8y5y|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙tt∙gg∙tt∙∙∙∙∙∙∙∙∙y8y5y3|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙y8y5y3Y|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙T3∙G5∙=8∙G5∙T3∙∙∙∙y8y5y3Y2|");
                    Add("v∙∙∙∙∙∙∙∙o∙∙∙tt∙gg∙=8∙gg∙tt∙∙∙∙8y5y3y2Y|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙8y5y3y2|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙T3∙G5∙T3∙∙∙∙∙∙∙∙∙8y5y3y|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙tt∙gg∙tt∙∙∙∙x8∙∙∙∙8y5y3|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x8∙∙∙∙8y5y|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙T3∙∙∙∙∙x8x5x8∙∙∙∙8y5|");
                    Add("v∙$∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙tt∙∙∙∙x8x5x5x8∙∙∙∙8y|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x5x3x5x8∙∙∙∙8|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x5x3x3x5x8∙∙∙∙|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x5x3X2x3x5x8∙∙∙|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x5x3X2X2x3x5x8∙∙|");
                    Add("v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x8x5x3X2X1X2x3x5x8∙|");
                    Add("+--------------------------------------+");
                    break;
                case "B4":
                    //             0         1         2         3         4
                    //             0123456789012345678901234567890123456789
                    Add("+--------------------------------------+");
                    // The top row is a trap except for the hard brick "=7" in the middle. The row
                    // pass ends the first trap run at '=' and starts a new one after the '7'.
                    Add("|>>>>>>>>>>>>>>>>>>=7>>>>>>>>>>>>>>>>>>|");
                    Add("|∙∙∙∙∙∙∙%∙∙∙∙∙∙∙∙=7=7=7∙∙∙∙∙&∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙o∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x5∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|X5X5X5X5X5X5X5X5∙x5x5∙X5X5X5X5X5X5X5X5|");
                    // Glasses "G5" alternate with vertical soft bricks 'y'. The next row holds the
                    // 'y' colours and the lower halves "gg" of the glasses.
                    Add("|yG5G5G5G5G5G5G5yG5G5G5yG5G5G5G5G5G5G5y|");
                    Add("|5gggggggggggggg5gggggg5gggggggggggggg5|");
                    Add("|x5x5x5x5x5x5x5x5x5x5x5x5x5x5x5x5x5x5x5|");
                    Add("|yG4G4G4G4G4G4yG4G4G4G4G4yG4G4G4G4G4G4y|");
                    Add("|4gggggggggggg4gggggggggg4gggggggggggg4|");
                    Add("|x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4x4|");
                    Add("|yG2G2G2G2G2yG2G2G2G2G2G2G2yG2G2G2G2G2y|");
                    Add("|2gggggggggg2gggggggggggggg2gggggggggg2|");
                    Add("|x2x2x2x2x2x2x2x2x2x2x2x2x2x2x2x2x2x2x2|");
                    Add("|yG7G7G7G7yG7G7G7G7G7G7G7G7G7yG7G7G7G7y|");
                    Add("|7gggggggg7gggggggggggggggggg7gggggggg7|");
                    Add("+--------------------------------------+");
                    break;
                case "C1":
                    Add("+--------------------------------------+");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    // 'Y' is a vertical multiple-hit brick. Its colour digit is the character in
                    // the next row's same column.
                    Add("|yyyyyY∙∙∙∙∙∙∙∙∙∙∙∙∙o∙∙∙∙∙∙∙∙∙∙∙∙Yyyyyy|");
                    Add("|667755∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙557766|");
                    Add("|yyyyyY∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙Yyyyyy|");
                    Add("|627255∙∙∙∙∙∙∙∙∙∙∙∙=5∙∙∙∙∙∙∙∙∙∙∙∙552726|");
                    Add("|yyyyyy∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙yyyyyy|");
                    Add("|667755∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙557766|");
                    Add("|yyyyyY∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙Yyyyyy|");
                    Add("|627255∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙552726|");
                    Add("|yyyyyy∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙yyyyyy|");
                    Add("|667755∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙557766|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙§vv$∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|yyyyyy∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙yyyyyy|");
                    Add("|667755∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙557766|");
                    Add("|yyyyyY∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙Yyyyyy|");
                    Add("|627255∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙552726|");
                    Add("|yyyyyy∙∙∙∙∙∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙∙∙∙∙∙yyyyyy|");
                    Add("|667755∙∙∙∙∙∙∙∙∙∙∙∙=5∙∙∙∙∙∙∙∙∙∙∙∙557766|");
                    Add("|yyyyyY∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙Yyyyyy|");
                    Add("|627255∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙552726|");
                    Add("|yyyyyY∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙Yyyyyy|");
                    Add("|667755∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙557766|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("+--------------------------------------+");
                    break;
                case "C2":
                    Add("+--------------------------------------+");
                    Add("|x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3|");
                    Add("|x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3|");
                    Add("|x3∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x3|");
                    Add("|x3∙x7x7x7x7x7x7x7x7x7x7x7x7x7x7x7x7∙x3|");
                    Add("|x3∙x7∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x7∙x3|");
                    Add("|x3∙x7∙X1X2X3X4X5X6X7X6X5X4X3X2X2∙x7∙x3|");
                    Add("|x3∙x7∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x7∙x3|");
                    Add("|x3∙x7x7x7x7x7x7x7x7x7x7x7x7x7x7x7x7∙x3|");
                    Add("|x3∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x3|");
                    Add("|x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3x3|");
                    Add("|x3x3x3=3=3=3=3x3x3=3x3x3=3=3=3=3x3x3x3|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    // "M2m" anchors a 3 x 3 monster in colour 2 whose lower rows are the "mmm"
                    // cells of the next two rows.
                    Add("|M2m∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙M2m|");
                    // Two 'o' cells give two ball starts, so NewBall puts two balls into play on
                    // this screen.
                    Add("|mmm∙∙∙∙∙∙∙∙∙∙∙∙∙#∙oo∙#∙∙∙∙∙∙∙∙∙∙∙∙∙mmm|");
                    Add("|mmm∙∙∙∙∙∙∙∙∙∙∙∙∙2∙∙∙∙2∙∙∙∙∙∙∙∙∙∙∙∙∙mmm|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙=2=2=2∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙%∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙&∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>|");
                    Add("+--------------------------------------+");
                    break;
                case "C3":
                    Add("+--------------------------------------+");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙x4∙∙∙x4∙∙∙∙∙∙∙x2∙∙∙∙∙∙∙∙∙x3x3∙∙∙∙∙∙|");
                    Add("|∙∙∙∙x4∙x4∙∙∙∙∙∙∙x2x2∙∙∙∙∙x3x3x3x3x3∙∙∙|");
                    Add("|∙∙∙x4yyyx4∙∙∙∙∙x2x2x2∙∙∙yx3x3x3x3x3y∙∙|");
                    Add("|∙∙yy∙444∙yy∙∙∙x2∙x2∙x2∙∙3x3∙∙x3∙∙x33∙∙|");
                    Add("|∙y44yyyyy44y∙∙=2x2x2=2∙∙∙∙x3yx3yx3∙∙∙∙|");
                    Add("|∙4∙y44444y∙4∙∙#∙∙=2∙∙#∙∙∙∙x33∙∙3x3∙∙∙∙|");
                    Add("|∙∙∙4∙∙∙∙∙4∙∙∙∙2∙∙∙o∙∙2∙∙∙x3∙∙x3∙∙x3∙∙∙|");
                    Add("|∙∙∙∙x4∙x4∙∙∙∙∙∙=2∙∙=2∙∙∙∙∙x3∙∙∙∙x3∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙&∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙%∙∙∙∙∙∙∙∙∙∙=2∙∙∙∙∙∙∙∙∙%∙∙∙∙∙∙∙∙∙|");
                    Add("|>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>|");
                    Add("+--------------------------------------+");
                    break;
                case "C4":
                    Add("+--------------------------------------+");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙Yyyyyyyyy∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙577777777∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙Yyyyyyyy∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙57777777∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙Yyyyyyy∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙5777777∙∙∙Y∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙Yyyyyy∙∙∙∙5∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙577777∙∙∙yY∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙Yyyyy∙∙∙∙75∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙57777∙∙∙yyY∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙Yyyy∙∙∙∙775∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v§∙∙∙∙∙∙∙∙∙o∙5777∙∙∙yyyY∙∙∙∙∙∙∙∙∙∙∙∙$v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙Yyy∙∙∙∙7775∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙577∙∙∙yyyyY∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙Yy∙∙∙∙77775∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙57∙∙∙yyyyyY∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙Y∙∙∙∙777775∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙5∙∙∙yyyyyyY∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙7777775∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙yyyyyyyY∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙77777775∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙yyyyyyyyY∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙∙∙∙∙∙∙777777775∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("+--------------------------------------+");
                    break;
                case "D1":
                    //             0         1         2         3         4
                    //             0123456789012345678901234567890123456789
                    Add("+------------->>>>>>>>>>>--------------+");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙%∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x6x6x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙y∙∙∙∙y∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("v∙∙∙∙∙∙∙∙x3x3x3x36x3x36x3x3x3x3∙∙∙∙∙∙∙∙v");
                    Add("v∙∙∙∙∙∙∙∙yG1∙∙∙∙∙y∙∙∙∙y∙∙∙∙∙G1y∙∙∙∙∙∙∙∙v");
                    Add("v∙∙∙∙∙∙∙∙3gg∙∙∙∙∙6∙X2∙6∙∙∙∙∙gg3∙∙∙∙∙∙∙∙v");
                    Add("v∙∙∙∙∙∙∙∙y∙∙x6x6x6X2X2x6x6x6∙∙y∙∙∙∙∙∙∙∙v");
                    Add("v∙∙∙∙∙∙∙∙3∙∙M6m∙∙X2x2X2∙∙M6m∙∙3∙∙∙∙∙∙∙∙v");
                    Add("v§∙∙∙∙∙o∙∙∙∙mmm∙X2x2x2X2∙mmm∙∙∙∙∙∙∙∙∙∙$v");
                    Add("v∙∙∙∙∙∙∙∙y∙∙mmm∙∙X2x2X2∙∙mmm∙∙y∙∙∙∙∙∙∙∙v");
                    Add("v∙∙∙∙∙∙∙∙3∙∙x6x6x6X2X2x6x6x6∙∙3∙∙∙∙∙∙∙∙v");
                    Add("v∙∙∙∙∙∙∙∙yG1∙∙∙∙∙y∙X2∙y∙∙∙∙∙G1y∙∙∙∙∙∙∙∙v");
                    Add("v∙∙∙∙∙∙∙∙3gg∙∙∙∙∙6∙∙∙∙6∙∙∙∙∙gg3∙∙∙∙∙∙∙∙v");
                    Add("v∙∙∙∙∙∙∙∙x3x3x3x3yx3x3yx3x3x3x3∙∙∙∙∙∙∙∙v");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙6∙∙∙∙6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙x6x6x6∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙&∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    // The middle of the top and bottom borders is a trap. In the row pass, '+' and
                    // '-' form a wall run that ends at the first '>', the traps run until the next
                    // '-', and a second wall run closes at the '+'.
                    Add("+------------->>>>>>>>>>>--------------+");
                    break;
                case "D2":
                    //             0         1         2         3         4
                    //             0123456789012345678901234567890123456789
                    Add("+--------------------------------------+");
                    // A monster "M5m" at columns 20..22 sits next to a block of soft bricks, so
                    // the monster's hard area shields part of the upper right corner.
                    Add("|∙∙∙∙∙∙∙o∙∙∙∙∙∙∙∙∙∙∙M5mx2x2x2x2x2x2x2x2|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙mmmx2x2x2x2x2x2x2x2|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙mmmx2x2x2x2x2x2x2x2|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙#∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙5∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙#∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙5∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙y∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙%∙∙∙∙∙∙∙∙∙∙∙∙5∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    // "=8" hard bricks at both ends frame horizontal trap runs. The '#' at column
                    // 14 is a vertical hard brick whose colour is the '8' in the row below.
                    Add("|=8>>>>>>>>>>>>#∙∙∙=8=8=8>>>>>>>>>>>>=8|");
                    Add("|=8=8=8=8=8=8=88∙∙∙∙∙∙∙∙#=8=8=8=8=8=8=8|");
                    Add("|=8=8=8=8=8=8=8#∙∙∙x2∙∙∙8=8=8=8=8=8=8=8|");
                    Add("|=8=8=8=8=8=8=88∙∙∙∙∙∙∙∙#=8=8=8=8=8=8=8|");
                    Add("|=8>>>>>>>>>>>>=8=8=8∙∙∙8>>>>>>>>>>>>=8|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙y∙∙∙∙∙∙∙∙∙∙∙∙&∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙5∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙#∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙5∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙#∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙5∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|x2x2x2x2x2x2x2x2M5m∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|x2x2x2x2x2x2x2x2mmm∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|x2x2x2x2x2x2x2x2mmm∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("+--------------------------------------+");
                    break;
                case "D3":
                    //             0         1         2         3         4
                    //             0123456789012345678901234567890123456789
                    Add("+--------------------------------------+");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙yx7x7x7x7x7x7x7=2x7x7x7x7x7x7x7y∙∙∙|");
                    Add("|∙∙y7#=2=2x2∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙x2=2=2#7y∙∙|");
                    Add("|∙∙7#2x4x4x4∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙x4x4x42#7∙∙|");
                    Add("|∙∙y2y∙∙∙∙∙y∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙y∙∙∙∙∙y2y∙∙|");
                    Add("|∙∙7#4∙T7∙∙4o∙∙∙∙∙§vv$∙∙∙∙∙∙4∙∙T7∙4#7∙∙|");
                    Add("|∙∙y2y∙tt∙∙y∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙y∙∙tt∙y2y∙∙|");
                    Add("|∙∙7#4∙∙∙∙∙4∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙4∙∙∙∙∙4#7∙∙|");
                    Add("|∙∙y2#x4x4x4∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙x4x4x4#2y∙∙|");
                    Add("|∙∙7y2=2=2x2∙∙∙∙∙y=2=2y∙∙∙∙∙x2=2=22y7∙∙|");
                    Add("|∙∙∙7x7x7x7x7x7x77∙∙∙∙7x7x7x7x7x7x77∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("|∙∙∙yx7x7x7x7x7x7y∙∙∙∙yx7x7x7x7x7x7y∙∙∙|");
                    Add("|∙∙y7#=2=2x2∙∙∙∙∙7=2=27∙∙∙∙∙x2=2=2#7y∙∙|");
                    Add("|∙∙7#2x4x4x4∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙x4x4x42#7∙∙|");
                    Add("|∙∙y2y∙∙∙∙∙y∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙y∙∙∙∙∙y2y∙∙|");
                    Add("|∙∙7#4∙T7∙∙4∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙4∙∙T7∙4#7∙∙|");
                    Add("|∙∙y2y∙tt∙∙y∙∙∙∙∙∙$vv§∙∙∙∙∙∙y∙∙tt∙y2y∙∙|");
                    Add("|∙∙7#4∙∙∙∙∙4∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙4∙∙∙∙∙4#7∙∙|");
                    Add("|∙∙y2#x4x4x4∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙x4x4x4#2y∙∙|");
                    Add("|∙∙7y2=2=2x2∙∙∙∙∙∙∙vv∙∙∙∙∙∙∙x2=2=22y7∙∙|");
                    Add("|∙∙∙7x7x7x7x7x7x7x7=2x7x7x7x7x7x7x77∙∙∙|");
                    Add("|∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙|");
                    Add("+--------------------------------------+");
                    break;
                case "D4":
                    Add("+--------------------------------------+");
                    // This top row mixes vertical hard bricks '#', horizontal hard bricks "=8" and
                    // a trap run. The digits '8' in the next row are the colours of the '#' cells.
                    Add("|#=8=8=8=8=8#=8>>>>>>>>=8#=8=8=8=8=8=8#|");
                    Add("|8∙∙∙∙∙∙∙∙x68∙∙∙∙∙∙%∙∙∙∙∙8∙∙∙∙∙∙∙∙∙∙∙∙8|");
                    Add("|v∙∙∙∙∙∙∙∙x6#∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙x68∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙x6#∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v§∙∙∙∙∙∙∙x68∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙$v|");
                    Add("|v∙∙∙∙∙∙∙∙x6#∙∙∙∙∙∙∙∙∙∙∙∙#x6∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|v∙∙∙∙∙∙∙∙x68∙∙∙∙∙∙∙∙∙∙∙∙8x6∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|#∙∙∙∙∙∙∙∙x6#∙∙∙∙∙∙yyyyyy#x6∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|8∙∙∙∙∙∙∙∙x68∙∙∙∙∙∙6666668x6∙∙∙∙∙∙∙∙∙∙v|");
                    Add("|=8=8∙∙∙∙=8=8yy∙o∙∙=8=8=8=8=8∙∙∙∙∙∙∙∙∙v|");
                    Add("|#yyy∙∙∙∙yyy#66∙∙∙∙∙∙∙∙#x6∙∙∙∙∙∙∙∙∙∙∙∙#|");
                    Add("|8666∙∙∙∙6668=8∙∙∙∙∙∙∙∙8x6∙∙∙∙∙∙∙∙∙∙∙∙8|");
                    Add("|#∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙#x6∙∙∙∙∙∙∙=8=8=8|");
                    Add("|8∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙8=8∙∙∙∙∙∙∙yyyyy#|");
                    Add("|#∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v#∙∙∙∙∙∙∙666668|");
                    Add("|8∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙∙v8∙∙∙∙∙∙∙∙∙∙∙∙#|");
                    Add("|#∙∙∙∙∙∙∙∙∙∙#x6∙∙∙∙∙∙∙∙∙v#∙∙∙∙∙∙∙∙∙∙∙∙8|");
                    Add("|8∙∙∙∙∙∙∙∙∙∙8x6∙∙∙∙∙∙∙∙$v8∙∙∙∙∙∙∙∙∙∙∙∙#|");
                    Add("|#∙∙∙∙∙∙∙∙∙∙#x6∙∙∙∙∙∙∙∙∙v#∙∙∙∙∙∙∙∙∙∙∙∙8|");
                    Add("|8∙∙∙∙∙∙∙∙∙∙8x6∙∙∙∙∙∙∙∙∙v8∙∙∙∙∙∙∙∙∙∙∙∙#|");
                    Add("|#∙∙∙∙∙&∙∙∙∙#x6∙∙∙∙∙∙∙∙∙v#∙∙∙∙∙%∙∙∙∙∙∙8|");
                    Add("|8=8>>>>>>=88=8=8=8=8=8=88=8>>>>>>>>>=8|");
                    Add("+--------------------------------------+");
                    break;
            }
            // ReadField runs only after all rows are added, because Add may still widen earlier
            // rows. SetPhotoPos needs the bricks that ReadField creates.
            this.ReadField();
            this.SetPhotoPos();
        }

        private void SetFieldTraz_DEV_UNUSED(string vsPosition) {
            if (gV.Confirm(true)) {
            }
        }

        internal void SetPhotoPos() {
            this.mPhotoPositions.Clear();
            if (gV.Confirm(true)) return;
            // Without any photos, no positions are created and mPhotoPositions stays empty.
            if (cPhotoPos.mPhotos.Count == 0) return;
            // Pass 1 scores all six grids by how much soft-brick area their cells cover; pass 2
            // creates photo positions only for the best grid. Each cell needs at least 40 %
            // coverage to count.
            int viBestLayoutType          = 0;              // none
            double vdBestLayoutArea       = 0;
            // The photo index of the first cell is random. The cell offsets added later spread
            // consecutive photos over the grid.
            int viPhotoPosIndex           = gV.RndInt(0, cPhotoPos.mPhotos.Count - 1);
            for (int iMode = 1; iMode <= 2; iMode++) {      // 1.mode: find best; 2.mode: assign
                for (int iLayoutType = 1; iLayoutType <= 6; iLayoutType++) {
                    // In the second mode only the grid picked in the first mode is rebuilt, so
                    // cPhotoPos objects are added for a single layout.
                    if (iMode == 2 && iLayoutType != viBestLayoutType) continue;
                    int viStripesPerScreen = 0;
                    int viStripesPerScreenVertical = 0;
                    switch (iLayoutType) {
                        // Grid sizes from coarse to fine: 2 x 1, 3 x 2, 4 x 3, 5 x 3, 8 x 5 and 10
                        // x 6 cells across and down.
                        case 1: viStripesPerScreen = 2; viStripesPerScreenVertical = 1; break;
                        case 2: viStripesPerScreen = 3; viStripesPerScreenVertical = 2; break;
                        case 3: viStripesPerScreen = 4; viStripesPerScreenVertical = 3; break;
                        case 4: viStripesPerScreen = 5; viStripesPerScreenVertical = 3; break;
                        case 5: viStripesPerScreen = 8; viStripesPerScreenVertical = 5; break;
                        case 6: viStripesPerScreen = 10; viStripesPerScreenVertical = 6; break;
                        default: gM.UnexpectedCase(""); break;
                    }
                    double vdLayoutCoveredArea = 0;
                    // Cells are rounded to whole fields and centred; e.g. width 40 with 3 stripes
                    // gives width 13 and a left margin of 0 from the rest of 1.
                    int viWidth  = gV.DivRound(this.miSizeX, viStripesPerScreen);
                    int viHeight = gV.DivRound(this.miSizeY, viStripesPerScreenVertical);
                    int viStartX = gV.HalfFloor(this.miSizeX - viStripesPerScreen * viWidth);
                    int viStartY = gV.HalfFloor(this.miSizeY - viStripesPerScreenVertical * viHeight);

                    for (int iY = 0; iY < viStripesPerScreenVertical; iY++) {
                        for (int iX = 0; iX < viStripesPerScreen; iX++) {
                            cVector vTopLeftPotential     = new cVector(viStartX + viWidth * iX, viStartY + viHeight * iY);
                            cVector vBottomRightPotential = new cVector(viStartX + viWidth * (iX + 1), viStartY + viHeight * (iY + 1));
                            // Consecutive cells take consecutive photos, starting from a random
                            // index and wrapping around.
                            cPhotoPos vNewPhotoPos = new cPhotoPos((viPhotoPosIndex + iY * viStripesPerScreen + iX) % cPhotoPos.mPhotos.Count, vTopLeftPotential, vBottomRightPotential);

                            // Sums the area where soft bricks overlap this cell. Touches is a
                            // cheap test before the exact intersection. Hard and multiple-hit
                            // bricks never count.
                            double vdCovered = 0;
                            foreach (cBrick vBrick in this.mBricks) {
                                if (vBrick.meType == cBrick.nType.Soft && vNewPhotoPos.Touches(vBrick)) {
                                    RectangleF drfIntersection = RectangleF.Intersect(vBrick.ToRectangleF, vNewPhotoPos.ToRectangleF);
                                    if (!drfIntersection.IsEmpty) {
                                        vdCovered += drfIntersection.Width * drfIntersection.Height;
                                    }
                                }
                            }
                            // A cell counts only if the covered area reaches 0.4 times the cell's
                            // AreaCovered. Cells below that add nothing to the layout score, and
                            // mode 2 does not place them.
                            if (vdCovered >= vNewPhotoPos.AreaCovered * mdPHOTO_AREA_COVERED_MIN) {
                                vdLayoutCoveredArea += vdCovered;
                                if (iMode == 2) this.AddPhotoPos(vNewPhotoPos);
                            }
                        }
                    }

                    if (iMode == 1) {
                        // The first layout is always taken, so a grid is chosen even if none
                        // covers anything.
                        if (vdLayoutCoveredArea > vdBestLayoutArea || viBestLayoutType == 0) {
                            viBestLayoutType = iLayoutType;
                            vdBestLayoutArea = vdLayoutCoveredArea;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Single place where photo positions are appended.
        /// </summary>
        private void AddPhotoPos(cPhotoPos vNewPhotoPos) {
            this.mPhotoPositions.Add(vNewPhotoPos);
        }

        /// <summary>
        /// Builds the objects from the text map: the row pass takes horizontal walls, bricks and
        /// the multi-cell objects anchored at their start letter; the column pass takes vertical
        /// walls and bricks. A digit after a brick or object letter sets its colour.
        /// </summary>
        private void ReadField() {
            // Collects problems found while reading. Only the missing ball start is recorded in
            // it.
            System.Text.StringBuilder dsbError  = new System.Text.StringBuilder();
            // read horizontal screen elements
            this.mBallStarts.Clear();
            // Reading a map always restarts the screen in ReadyToStart and drops old ball starts.
            this.meState = cScreen.nState.ReadyToStart;
            // The simplified grid is first filled with the empty symbol over the whole field. The
            // Add… methods then overwrite the cells their objects cover.
            this.SetFieldSimple(0, this.miSizeX - 1, 0, this.miSizeY - 1, '∙');
            for (int iY = 0; iY < this.miSizeY; iY ++)  {
                cScreenRow dScreenRow = this.mRow[iY];
                // Starting with a blank means no object is pending at the first column of a row.
                char cCharBefore  = ' ';
                // Column where the current wall or trap run, or the current brick or block anchor,
                // began.
                int viWallXStart = 0;
                // Runs one column past the end with a blank so an object that reaches the border
                // is still closed.
                for (int iX = 0; iX <= this.miSizeX; iX ++) {
                    char cChar = '\0';
                    if (iX < this.miSizeX) {
                        cChar = dScreenRow.maField[iX];
                    } else {  // end of row reached; just do something what makes sense
                        cChar = ' ';
                    }
                    bool vbDoAnything = false;
                    switch (cCharBefore) {      // end of a wall
                        // A trap run lasts while the same '>' repeats. The first different
                        // character closes it at the previous column.
                        case maSIMPLE_TRAP: if (cChar != cCharBefore) { this.AddWallX(viWallXStart, iX - 1, iY, cWall.nType.Trap);  vbDoAnything = true; } break;
                        case '+':
                        // '+' and '-' continue the same wall run. A top border "+----+" therefore
                        // becomes one wall from its first to its last column.
                        case maSIMPLE_WALL: if (cChar != '-' && cChar != '+') { this.AddWallX(viWallXStart, iX - 1, iY, cWall.nType.Wall); vbDoAnything = true; } break;
                        // A brick or object is closed at the very next character, which is its
                        // colour digit; the anchor cell and that digit form the element.
                        case maBRICK_SOFT_X:            this.AddBrickX(viWallXStart, iX,     iY, cBrick.nType.Soft,     cChar); vbDoAnything = true; break;
                        // Example: "x3" at columns 1 and 2 reaches here at column 2 with anchor 1,
                        // giving AddBrickX(1, 2, row, Soft, '3').
                        case maBRICK_MULTI_X:           this.AddBrickX(viWallXStart, iX,     iY, cBrick.nType.Multiple, cChar); vbDoAnything = true; break;
                        case maBRICK_HARD_X:            this.AddBrickX(viWallXStart, iX,     iY, cBrick.nType.Hard,     cChar); vbDoAnything = true; break;
                        // The block rectangle is fixed by the size constants and not by the
                        // continuation letters. For example, 'M' at column 1 in row 14 gives
                        // columns 1..3 and rows 14..16.
                        case maSIMPLE_MONSTER:          this.AddMonster(viWallXStart, viWallXStart + miMONSTER_WIDTH - 1, iY, iY + miMONSTER_HEIGHT - 1, cChar); vbDoAnything = true; break;
                        case maGLASS_TURN_START:        this.AddGlass(cGlass.nType.Turn, viWallXStart, viWallXStart + miGLASS_WIDTH - 1, iY, iY + miGLASS_HEIGHT - 1, cChar); vbDoAnything = true; break;
                        case maGLASS_ACCELERATE_START:  this.AddGlass(cGlass.nType.Accelerate, viWallXStart, viWallXStart + miGLASS_WIDTH - 1, iY, iY + miGLASS_HEIGHT - 1, cChar); vbDoAnything = true; break;
                        case maGLASS_SLOWDOWN_START:    this.AddGlass(cGlass.nType.SlowDown, viWallXStart, viWallXStart + miGLASS_WIDTH - 1, iY, iY + miGLASS_HEIGHT - 1, cChar); vbDoAnything = true; break;
                        // Transmitters are 2 x 2 like glasses. The digit becomes their colour,
                        // which DestTransmitter uses to pair them.
                        case maSIMPLE_TRANSMITTER:      this.AddTransmitter(viWallXStart, viWallXStart + miTRANSMITTER_WIDTH - 1, iY, iY + miTRANSMITTER_HEIGHT - 1, cChar); vbDoAnything = true; break;
                        default: vbDoAnything = true; break;
                    }
                    // vbDoAnything stays false only while a wall or trap run goes on, so the start
                    // of the run is kept.
                    if (vbDoAnything) {                 // also end of something else - bat, ball, bonus, ...
                        switch (cChar) {
                            // A bat character only creates a bat when no wall or trap run is still
                            // open. Each bat character ends such a run anyway, since it differs
                            // from '-', '+' and '>'.
                            case maBAT_PL1_X: case maBAT_PL2_X: int viPlayer = cChar == maBAT_PL1_X ? 0 : 1; this.AddBatX(iX, iY, viPlayer); break;
                            case maBALL_START: this.AddBallStart (iX, iY); break;
                        }
                        // The current character becomes the new anchor. After a brick this is its
                        // colour digit, which then falls into the default case on the next step.
                        cCharBefore = cChar;
                        viWallXStart = iX;
                    }
                }
            }
            // read vertical screen elements
            for (int iX = 0; iX < this.miSizeX; iX ++) {
                // The column pass repeats the same scheme downward, for vertical walls, traps,
                // bricks and bats.
                char cCharBefore        = ' ';
                int viWallYStart        = 0;
                // Runs one row past the bottom with a blank so runs touching the lower border are
                // closed.
                for (int iY = 0; iY <= this.miSizeY; iY ++)  {
                    char cChar = '\0';
                    if (iY < this.miSizeY) {
                        cChar = this.mRow[iY].maField[iX];
                    } else {  // end of row reached; just do something what makes sense
                        cChar = ' ';
                    }
                    bool vbDoAnything = false;
                    switch (cCharBefore) {      // end of a wall
                        // Example: 'v' from row 8 to 15 in one column is closed at row 16, giving
                        // AddWallY(column, 8, 15, Trap).
                        case maTRAP_Y: if (cChar != cCharBefore) { this.AddWallY(iX, viWallYStart, iY - 1, cWall.nType.Trap); vbDoAnything = true; } break;
                        case '+':
                        // '|' and '+' continue a vertical wall. A side border "+", "|" … "|", "+"
                        // becomes one wall over all rows.
                        case maWALL_Y: if (cChar != '|' && cChar != '+') { this.AddWallY(iX, viWallYStart, iY - 1, cWall.nType.Wall); vbDoAnything = true; } break;
                        // A vertical brick spans its letter and the cell below. For example, 'y'
                        // at row 2 over '5' at row 3 gives AddBrickY(column, 2, 3, Soft, '5').
                        case maBRICK_SOFT_Y:            this.AddBrickY(iX, viWallYStart, iY,     cBrick.nType.Soft,     cChar); vbDoAnything = true; break;
                        case maBRICK_MULTI_Y:           this.AddBrickY(iX, viWallYStart, iY,     cBrick.nType.Multiple, cChar); vbDoAnything = true; break;
                        case maBRICK_HARD_Y:            this.AddBrickY(iX, viWallYStart, iY,     cBrick.nType.Hard,     cChar); vbDoAnything = true; break;
                        default: vbDoAnything = true; break;
                    }
                    if (vbDoAnything) {
                        // '§' gives player 0 and '$' gives player 1. Like the row pass, the bat is
                        // placed at its own cell only.
                        if (cChar == maBAT_PL2_Y || cChar == maBAT_PL1_Y) {
                            int viPlayer = cChar == maBAT_PL1_Y ? 0 : 1;
                            this.AddBatY(iX, iY, viPlayer);
                        }
                        cCharBefore = cChar;
                        viWallYStart = iY;
                    }
                }
            }

            // The message is built with gV.Tx and has the ball start symbol inserted.
            if (this.mBallStarts.Count == 0) dsbError.AppendLine(gV.Tx("Startposition des Balls ('~1') fehlt!", new string[] { maSIMPLE_BALL_START.ToString() }));
        }

        /// <summary>
        /// Dispatches by bat orientation. DeleteBrick calls this for every bat after a brick is
        /// removed.
        /// </summary>
        internal void CalcBatBorders(cBat vBat) {
            switch (vBat.meOrientation) {
                case cBat.nOrientation.Horizontal: this.CalcBatBordersHorizontal(vBat); break;
                case cBat.nOrientation.Vertical:   this.CalcBatBordersVertical(vBat); break;
            }
        }

        /// <summary>
        /// The bat may move over empty and ball-start cells on its own row; the first other
        /// character on each side bounds it.
        /// </summary>
        private void CalcBatBordersHorizontal(cBat vBat) {
            // Scans left from the bat over empty and ball start cells. The scan stops at the first
            // other character or at column 0.
            int viFieldXMin = vBat.miFieldX - 1;
            for (; viFieldXMin > 0; viFieldXMin--) {
                char cChar = this.mRow[vBat.miFieldY].maField[viFieldXMin];
                if (cChar != maSIMPLE_BALL_START && cChar != maSIMPLE_EMPTY) break;   // ball start or bat start
            }
            
            // Scans right the same way. The index of the first blocking character is the upper
            // limit.
            int viFieldXMax = vBat.miFieldX + 1;
            for (; viFieldXMax <= this.miSizeX; viFieldXMax++) {
                char cChar = this.mRow[vBat.miFieldY].maField[viFieldXMax];
                if (cChar != maSIMPLE_BALL_START && cChar != maSIMPLE_EMPTY) break;   // ball start or bat start
            }

            // The range runs from one past the left blocker to the right blocker's index. For
            // example, with blockers at columns 6 and 33 the range is 7..33. The y value stays at
            // the bat's start centre.
            vBat.mBorderMin = new cVector(viFieldXMin + 1, vBat.mStartCentre.mdY);
            vBat.mBorderMax = new cVector(viFieldXMax, vBat.mStartCentre.mdY);

            // The bullet direction is set only once; it faces the side whose nearest trap row is
            // farther away.
            if (vBat.meBulletDirection != cBat.nBulletDirection.Unknown) return;

            // strong effort regarding to orientation only if bullet direction is unknown

            int viWall;
            // Walks up row by row and checks only the columns inside the bat range for trap
            // characters. If none is found, the walk stops at row 0, so the distance equals the
            // bat's row.
            int viFieldYTop = vBat.miFieldY;
            bool vbTrapFound = false;
            while (viFieldYTop > 0 && !vbTrapFound) {
                viFieldYTop--;
                cScreenRow dRow = this.mRow[viFieldYTop];
                for (int iX = viFieldXMin + 1; iX < viFieldXMax; iX ++)  {
                    char cChar = dRow.maField[iX];
                    if (cChar == maTRAP_X || cChar == maTRAP_Y) {
                        vbTrapFound = true;
                        break;
                    }
                }
            }
            // Distance in rows from the bat to the nearest trap row above, or to the top edge.
            viWall = vBat.miFieldY - viFieldYTop;

            viFieldYTop = vBat.miFieldY;
            vbTrapFound = false;
            // Walks down the same way. Without a trap the walk ends at the last row.
            while (viFieldYTop + 1 < this.miSizeY && !vbTrapFound) {
                viFieldYTop ++;
                cScreenRow dRow = this.mRow[viFieldYTop];
                for (int iX = viFieldXMin + 1; iX < viFieldXMax; iX ++)  {
                    char cChar = dRow.maField[iX];
                    if (cChar == maTRAP_X || cChar == maTRAP_Y) {
                        vbTrapFound = true;
                        break;
                    }
                }
            }
            int viWall2 = viFieldYTop - vBat.miFieldY;

            // Worked example: a bat in row 22 with a trap row in row 24 and no trap above gives
            // viWall 22 and viWall2 2. Since 22 < 2 is false, bullets go Up, away from the trap.
            if (viWall < viWall2) vBat.meBulletDirection = cBat.nBulletDirection.Down;
            else                  vBat.meBulletDirection = cBat.nBulletDirection.Up;
        }

        /// <summary>
        /// Mirrors the horizontal case with rows and columns swapped. The variables named XMin and
        /// XMax hold row indices here.
        /// </summary>
        private void CalcBatBordersVertical(cBat vBat) {
            int viFieldXMax;
            int viFieldXMin            = vBat.miFieldY - 1;
            for (; viFieldXMin > 0; viFieldXMin --) {
                char cChar                   = this.mRow[viFieldXMin].maField[vBat.miFieldX];
                if (cChar != maSIMPLE_BALL_START && cChar != maSIMPLE_EMPTY) break;   // ball start or bat start
            }
            
            viFieldXMax = vBat.miFieldY + 1;
            for (; viFieldXMax <= this.miSizeX; viFieldXMax ++) {
                char cChar                   = this.mRow[viFieldXMax].maField[vBat.miFieldX];
                if (cChar != maSIMPLE_BALL_START && cChar != maSIMPLE_EMPTY) break;   // ball start or bat start
            }

            // The range runs along y, from one past the upper blocker to the lower blocker, at the
            // bat's start x.
            vBat.mBorderMin = new cVector(vBat.mStartCentre.mdX, viFieldXMin + 1);
            vBat.mBorderMax = new cVector(vBat.mStartCentre.mdX, viFieldXMax);

            // As for horizontal bats, the bullet direction is derived only once.
            if (vBat.meBulletDirection != cBat.nBulletDirection.Unknown) return;

            // strong effort regarding to orientation only if bullet direction is unknown

            int viWall;
            int viWall2;
            int viFieldXleft                  = vBat.miFieldX;
            bool vbTrapFound                  = false;
            // Walks left column by column over the rows of the bat range. Without a trap, the walk
            // ends at column 0.
            while (viFieldXleft > 0 && !vbTrapFound) {
                viFieldXleft--;
                for (int iY = viFieldXMin + 1; iY < viFieldXMax; iY ++)  {
                    char cChar               = this.mRow[iY].maField[viFieldXleft];
                    if (cChar == maTRAP_X || cChar == maTRAP_Y) {
                        vbTrapFound = true;
                        break;
                    }
                }
            }
            viWall                           = vBat.miFieldX - viFieldXleft;

            viFieldXleft = vBat.miFieldX;
            vbTrapFound = false;
            // Walks right, stopping at the last column if no trap is found.
            while (viFieldXleft + 1 < this.miSizeX && !vbTrapFound) {
                viFieldXleft ++;
                for (int iY = viFieldXMin + 1; iY < viFieldXMax; iY++)  {
                    char cChar               = this.mRow[iY].maField[viFieldXleft];
                    if (cChar == maTRAP_X || cChar == maTRAP_Y) {
                        vbTrapFound = true;
                        break;
                    }
                }
            }
            viWall2                          = viFieldXleft - vBat.miFieldX;

            // Example: a bat in column 1 next to a trap column 0 gives viWall 1. With no trap to
            // the right, viWall2 is 38 on a 40-wide field, so bullets fly Right.
            if (viWall < viWall2) vBat.meBulletDirection = cBat.nBulletDirection.Right;
            else                  vBat.meBulletDirection = cBat.nBulletDirection.Left;
        }

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        private void SetFieldSimple(int viFieldXMin, int viFieldXMax, int viFieldYMin, int viFieldYMax, char vaChar) {
            for (int iY = viFieldYMin; iY <= viFieldYMax; iY++) {
                this.mRow[iY].SetFieldSimple(viFieldXMin, viFieldXMax, vaChar);
            }
        }

        /// <summary>
        /// Marks the cells with the wall or trap symbol in the simplified grid and adds a
        /// horizontal wall object with the same inclusive bounds.
        /// </summary>
        internal void AddWallX(int viFieldXMin, int viFieldXMax, int viFieldY, cWall.nType veType) {
            this.SetFieldSimple(viFieldXMin, viFieldXMax,viFieldY, viFieldY, veType == cWall.nType.Wall ? maSIMPLE_WALL : maSIMPLE_TRAP);
            this.AddWall(new cWall(viFieldXMin, viFieldXMax, viFieldY, viFieldY, veType, cRectangle.nOrientation.Horizontal));
        }

        /// <summary>
        /// All brick types show as the brick symbol in the simplified grid. The colour code goes
        /// into the last argument for Multiple bricks and into the one before it otherwise, with 0
        /// in the other slot.
        /// </summary>
        internal void AddBrickX(int viFieldXMin, int viFieldXMax, int viFieldY, cBrick.nType veType, char vaColor) {
            this.SetFieldSimple(viFieldXMin, viFieldXMax,viFieldY, viFieldY, maSIMPLE_BRICK);
            if (veType == cBrick.nType.Multiple) {
                this.AddBrick(new cBrick(viFieldXMin, viFieldXMax, viFieldY, viFieldY, veType, 0, ColorCode(vaColor)));
            } else {
                this.AddBrick(new cBrick(viFieldXMin, viFieldXMax, viFieldY, viFieldY, veType, ColorCode(vaColor), 0));
            }
        }

        /// <summary>
        /// Only the bat's single start cell gets the bat symbol. Its movement range comes from
        /// CalcBatBorders.
        /// </summary>
        internal void AddBatX(int viFieldX, int viFieldY, int viPlayer) {
            this.mRow[viFieldY].maFieldSimple[viFieldX] = maSIMPLE_BAT;
            this.AddBat(new cBat(this, viFieldX, viFieldY, cBat.nOrientation.Horizontal, viPlayer));
        }

        /// <summary>
        /// Vertical counterpart of AddBatX.
        /// </summary>
        internal void AddBatY(int viFieldX, int viFieldY, int viPlayer) {
            this.mRow[viFieldY].maFieldSimple[viFieldX] = maSIMPLE_BAT;
            this.AddBat(new cBat(this, viFieldX, viFieldY, cBat.nOrientation.Vertical, viPlayer));
        }

        /// <summary>
        /// Vertical counterpart of AddWallX: one column with an inclusive y range.
        /// </summary>
        internal void AddWallY(int viFieldX, int viFieldYMin, int viFieldYMax, cWall.nType veType) {
            this.SetFieldSimple(viFieldX, viFieldX, viFieldYMin, viFieldYMax, veType == cWall.nType.Wall ? maSIMPLE_WALL : maSIMPLE_TRAP);
            this.AddWall(new cWall(viFieldX, viFieldX, viFieldYMin, viFieldYMax, veType, cRectangle.nOrientation.Vertical));
        }

        /// <summary>
        /// Vertical counterpart of AddBrickX, with the same split of the colour argument between
        /// Multiple and other types.
        /// </summary>
        internal void AddBrickY(int viFieldX, int viFieldYMin, int viFieldYMax, cBrick.nType veType, char vaColor) {
            this.SetFieldSimple(viFieldX, viFieldX, viFieldYMin, viFieldYMax, maSIMPLE_BRICK);
            if (veType == cBrick.nType.Multiple) {
                this.AddBrick(new cBrick(viFieldX, viFieldX, viFieldYMin, viFieldYMax, veType, 0, ColorCode(vaColor)));
            } else {
                this.AddBrick(new cBrick(viFieldX, viFieldX, viFieldYMin, viFieldYMax, veType, ColorCode(vaColor), 0));
            }
        }

        /// <summary>
        /// Records the start cell both in the simplified grid and in mBallStarts, which NewBall and
        /// Save use.
        /// </summary>
        internal void AddBallStart(int viFieldX, int viFieldY) {
            this.mRow[viFieldY].maFieldSimple[viFieldX] = maSIMPLE_BALL_START;
            this.mBallStarts.Add(new Point(viFieldX, viFieldY));
        }

        /// <summary>
        /// The monster rectangle is filled with the monster symbol, but the object is a Hard brick
        /// in mBricks. Ball collisions therefore treat it like any hard brick.
        /// </summary>
        internal void AddMonster(int viFieldXMin, int viFieldXMax, int viFieldYMin, int viFieldYMax, char vaColor) {
            this.SetFieldSimple(viFieldXMin, viFieldXMax, viFieldYMin, viFieldYMax, maSIMPLE_MONSTER);
            this.AddBrick(new cBrick(viFieldXMin, viFieldXMax, viFieldYMin, viFieldYMax, cBrick.nType.Hard, ColorCode(vaColor), 0));
        }

        /// <summary>
        /// Glass type, rectangle and colour go into a new cGlass. The whole rectangle is marked
        /// with the glass symbol.
        /// </summary>
        internal void AddGlass(cGlass.nType veType, int viFieldXMin, int viFieldXMax, int viFieldYMin, int viFieldYMax, char vaColor) {
            this.SetFieldSimple(viFieldXMin, viFieldXMax, viFieldYMin, viFieldYMax, maSIMPLE_GLASS);
            this.AddGlass(new cGlass(veType, viFieldXMin, viFieldXMax, viFieldYMin, viFieldYMax, ColorCode(vaColor)));
        }

        /// <summary>
        /// Like glasses, a transmitter fills its rectangle with its symbol and gets its colour from
        /// the digit.
        /// </summary>
        internal void AddTransmitter(int viFieldXMin, int viFieldXMax, int viFieldYMin, int viFieldYMax, char vaColor) {
            this.SetFieldSimple(viFieldXMin, viFieldXMax, viFieldYMin, viFieldYMax, maSIMPLE_TRANSMITTER);
            this.AddTransmitter(new cTransmitter(viFieldXMin, viFieldXMax, viFieldYMin, viFieldYMax, ColorCode(vaColor)));
        }

        /// <summary>
        /// Map digit '1'..'9' (char 49..57) gives colour 1..9; any other character gives 1.
        /// </summary>
        private static int ColorCode(char vaColor) {
            int viResult = (int)vaColor;
            // Example: '7' has code 55, giving 55 - 48 = 7. An empty cell '∙' or a letter gives
            // colour 1.
            return viResult >= 49 && viResult <= 57 ? viResult - 48 : 1;
        }

        /// <summary>
        /// These helpers are the only places that append to the object lists inside this class.
        /// </summary>
        private void AddWall(cWall vNewWall) {
            this.mWalls.Add(vNewWall);
        }

        private void AddBrick(cBrick vNewBrick) {
            this.mBricks.Add(vNewBrick);
        }

        private void AddBat(cBat vNewBat) {
            this.mBats.Add(vNewBat);
        }

        private void AddBonus(cBonus vNewBonus) {
            this.mBonuses.Add(vNewBonus);
        }

        private void AddGlass(cGlass vNewGlass) {
            this.mGlasses.Add(vNewGlass);
        }

        private void AddTransmitter(cTransmitter vNewTransmitter) {
            this.mTransmitters.Add(vNewTransmitter);
        }

        /// <summary>
        /// Order in mTasks does not decide execution. Refresh picks punctual tasks by the earliest
        /// mtComplete, and DeleteTask reorders the list.
        /// </summary>
        internal void AddTask(cTask vNewTask) {
            this.mTasks.Add(vNewTask);
        }

        private void AddBall(cBall vNewBall) {
            this.mBalls.Add(vNewBall);
        }

        private void AddBullet(cBullet vNewBullet) {
            this.mBullets.Add(vNewBullet);
        }

        //--------------- local functions - ball management

        internal void NewBall(cPlayers vPlayers, cPaintArgs vArgs) {
            // Starts a new ball round: state, tasks, fixed objects, balls and timers are reset.
            // Until Fire is pressed, only the bats can move.
            this.meState = nState.ReadyToStart;
            // Clearing all tasks also drops a pending NewBall or NewLevel; the game queues them
            // again after player changes.
            this.mTasks.Clear();    // includes task for next ball/level/screen; handled by game; may have changed for player changes
            // Any bonus waiting for an answer is dropped with the tasks.
            this.mBonusBatCollisionTask = null;
            // The factor is recomputed from the current layout on every new ball, so removed
            // bricks and changed bat ranges affect the next ball's speed.
            cScreen.cSpeedFactor vSpeedFactor = this.CalcSpeedFactor();
            // Example: a factor of 0.8 gives 0.8 times cBall.mdSPEED_NORMAL, provided that stays
            // between the slow and high speeds.
            double lvdSpeedFactor = vSpeedFactor.mdSpeedFactor;
            // Ball speed is the normal speed scaled by the layout factor, kept between the slow
            // and high speeds.
            double lvdBallSpeed = gV.MinMaxDbl(cBall.mdSPEED_NORMAL * lvdSpeedFactor, cBall.mdSPEED_SLOW, cBall.mdSPEED_HIGH);

            if (gV.Confirm(false)) vPlayers.ShowReactionTime_DEV(gV.Tx("dist ~1 / inv ~2 / area ~3 -> ~4", new string[] { gV.CultStr(vSpeedFactor.mdMidDistance, 2, true, false), gV.CultStr(vSpeedFactor.mdMidDistanceInv, 2, true, false), gV.CultStr(vSpeedFactor.mdTrapAreaCovered, 2, true, false), gV.CultStr(vSpeedFactor.mdSpeedFactor, 5, true, false) }));

            // Each fixed object resets its own per-ball state through its NewBall method.
            foreach (cWall vWall in this.mWalls) vWall.NewBall();
            // Picks at random which player starts controlling the bats for this ball.
            cBat.miPlayerSwap = gV.RndInt(0, vPlayers.miNPlayer - 1);
            // Bats reset after the starting player has been drawn, so they can read
            // cBat.miPlayerSwap.
            foreach (cBat vBat in this.mBats) vBat.NewBall(vPlayers);
            foreach (cBrick vBrick in this.mBricks) vBrick.NewBall();
            foreach (cGlass vGlass in this.mGlasses) vGlass.NewBall();
            foreach (cTransmitter vTransmitter in this.mTransmitters) vTransmitter.NewBall();
            // The ball list is replaced, and one ball is created per start cell, all with the same
            // speed.
            this.mBalls = new List<cBall>(this.mBallStarts.Count);
            for (int viBallIndex = 0; viBallIndex < this.mBallStarts.Count; viBallIndex ++) this.mBalls.Add(new cBall(this.mBallStarts[viBallIndex].X, this.mBallStarts[viBallIndex].Y, lvdBallSpeed));
            vPlayers.NewBall(vArgs);

            // Leftover bonuses and bullets from the previous ball are removed.
            this.mBonuses.Clear();
            this.mBullets.Clear();
            // Both clocks start now, so no time is simulated for the interval before this call and
            // the automatic bonus counts from here.
            mtLastRefresh = DateTime.Now;
            mtLastBrickHit = DateTime.Now;
            this.mLastTrap = null;

            this.mbInvalidateAll = true;
        }

        /// <summary>
        /// Ends the screen: only bats and walls stay active. Refresh in the Finished state moves
        /// bats but never starts the round again.
        /// </summary>
        internal void Finish() {
            this.meState = cScreen.nState.Finished;
            this.mBalls.Clear();
            this.mBonuses.Clear();
            this.mbInvalidateAll = true;
            // Stops the bats so they do not keep drifting with their last speed.
            foreach (cBat vBat in this.mBats) vBat.mSpeed = new cVector(0, 0);
            this.mKeys.Clear();
        }

        //---------------screen handling - painting

        public void Paint(Graphics g, cPaintArgs vArgs) {

            // Draw order matters: bricks first, then glasses, transmitters, bats, bullets, bonuses
            // and balls. Walls are drawn last, over everything else.
            foreach (cBrick vBrick in this.mBricks) vBrick.Paint(g, vArgs, this);
            foreach (cGlass vGlass in this.mGlasses) vGlass.Paint(g, vArgs);
            foreach (cTransmitter vTransmitter in this.mTransmitters) vTransmitter.Paint(g, vArgs);
            foreach (cBat vBat in this.mBats) vBat.Paint(g, vArgs);
            foreach (cBullet vBullet in this.mBullets) vBullet.Paint(g, vArgs);
            // Indexed loop so the bonus whose index is stored in mBonusBatCollisionTask can be
            // drawn in its waiting form.
            for (int viIndex = 0; viIndex < this.mBonuses.Count; viIndex ++) {
                bool vbIsWaitingCollision = false;
                if (this.mBonusBatCollisionTask != null) {
                    vbIsWaitingCollision = (viIndex == this.mBonusBatCollisionTask.mjBonusIndex);
                }
                this.mBonuses[viIndex].Paint(g, vArgs,vbIsWaitingCollision);
            }
            foreach (cBall vBall in this.mBalls) vBall.Paint(g, vArgs);
            foreach (cWall vWall in this.mWalls) vWall.Paint(g, vArgs);

            if (gV.Confirm(false)) {
                if (gV.Confirm(true)) return;
                if (this.mRow[0].mhHighlight == null) return;
                for (int iY = 0; iY < this.miSizeY; iY ++) {
                    cScreenRow rowY = this.mRow[iY];
                    for (int iX = 0; iX < this.miSizeX; iX++) {
                        short vhNrOfHighlights = rowY.mhHighlight[iX];
                        if (vhNrOfHighlights != 0) {
                            cRectangle dRectangle = new cRectangle(iX, iX, iY, iY, 0, cRectangle.nOrientation.Irrelevant);
                            // Highlight counts above 9 all use brush 9.
                            g.FillRectangle(vArgs.mbruTestField[Math.Min((int)vhNrOfHighlights, 9)], vArgs.RectangleOfEdges(dRectangle.mEdgeTL, dRectangle.mEdgeBR, true, false));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advances the game from mtLastRefresh to now. It handles one collision per pass of the
        /// inner loop and stops early for new balls, level ends and bonus pauses. mtLastRefresh
        /// always ends at the current time or at a time the next call continues from.
        /// </summary>
        internal void Refresh(cPaintArgs vArgs, cGame vGame) {
            // One timestamp is used for the whole call, so all passes agree on where the cycle
            // ends.
            DateTime vtCurrent = DateTime.Now;

            // The outer switch decides whether this call simulates at all.
            switch (this.meState) {
                // While paused only the bonus areas are redrawn; time does not advance, and the
                // pause length is later added to the task deadlines.
                case cScreen.nState.Paused: case cScreen.nState.BonusHit: case cScreen.nState.BonusWaiting:
                    // paused - do nothing, but invalidate surroundings of all bonuses
                    foreach (cBonus vBonus in this.mBonuses) vBonus.InvalidateRegion(vArgs);
                    break;
                case cScreen.nState.PauseCompleted: case cScreen.nState.BonusHandled:
                    // show "game is running" for a certain time but do nothing in field
                    gM.OS.WaitFor(vGame.mdBONUS_HANDLED_SLEEP_s);
                    // The pause span is measured after the wait, so the waiting time is also added
                    // to the task deadlines.
                    DateTime vtNow = DateTime.Now;
                    // The pause length is added to every task's start and end, so timed effects do
                    // not run out while the game is paused.
                    TimeSpan vPauseSpan = vtNow.Subtract(this.mtPaused);
                    double vdDiffSeconds = vPauseSpan.TotalSeconds;
                    foreach (cTask vTask in this.mTasks) {
                        vTask.mtStart = vTask.mtStart.AddSeconds(vdDiffSeconds);
                        vTask.mtComplete = vTask.mtComplete.AddSeconds(vdDiffSeconds);
                    }
                    // The bonus is applied before it is deleted, because deleting moves the last
                    // bonus into this index.
                    if (this.meState == cScreen.nState.BonusHandled && this.mBonusBatCollisionTask != null) {
                        // miLastAnswerPercentage in the stored task sets the odds for the effect
                        // drawn in SetBonus.
                        this.SetBonus(this.mBonuses[this.mBonusBatCollisionTask.mjBonusIndex], this.mBats[this.mBonusBatCollisionTask.mjBatIndex], DateTime.Now, vArgs, this.mBonusBatCollisionTask.miLastAnswerPercentage, vGame);
                        this.DeleteBonus(this.mBonusBatCollisionTask.mjBonusIndex, vArgs);
                        this.mBonusBatCollisionTask = null;
                    }
                    this.meState = cScreen.nState.Running;
                    // Resets the time base so the paused time is not simulated as movement.
                    this.mtLastRefresh = System.DateTime.Now;
                    break;
                default:

                    // The first refresh after NewBall, Load or Finish redraws the whole field
                    // once.
                    if (this.mbInvalidateAll) {
                        // The full redraw happens before any movement, so the first frame after a
                        // reset shows the whole field.
                        vArgs.InvalidateAll();
                        this.mbInvalidateAll = false;
                    }

                    // move bats according to user keyboard input
                    foreach (cBat vBat in this.mBats) {
                        // Bat speeds are set from the keys on every call, including the bat-only
                        // states. A bat without a direction key stops.
                        double vdSpeed = 0;
                        switch (vBat.meOrientation) {
                            case cBat.nOrientation.Horizontal:
                                // If Left and Right are both pressed, Left wins because Right is
                                // only checked in the else branch.
                                if (this.mKeys.GetKeyPressed(cKeys.nKey.Left, vGame.mPlayers, vBat.miPlayer)) vdSpeed = -cBat.mdSPEED_NORMAL_MAX;
                                else if (this.mKeys.GetKeyPressed(cKeys.nKey.Right, vGame.mPlayers, vBat.miPlayer)) vdSpeed = cBat.mdSPEED_NORMAL_MAX;
                                // Holding Fire speeds the bat up by 2.2x; it still needs a
                                // direction key to move.
                                if (this.mKeys.GetKeyPressed(cKeys.nKey.Fire, vGame.mPlayers, vBat.miPlayer)) vdSpeed *= 2.2;
                                // Inverted control flips the sign after the Fire boost. Example:
                                // Right, Fire and mdSpeedFac 0.5 give 2.2 × 0.5 = 1.1 times
                                // cBat.mdSPEED_NORMAL_MAX.
                                if (vBat.mbInvertDirection) vdSpeed = -vdSpeed;
                                vBat.mSpeed = new cVector(vdSpeed * vBat.mdSpeedFac, 0);
                                break;
                            case cBat.nOrientation.Vertical:
                                // For vertical bats Down is positive y, so Down gives
                                // +mdSPEED_NORMAL_MAX and Up the negative value.
                                if (this.mKeys.GetKeyPressed(cKeys.nKey.Down, vGame.mPlayers, vBat.miPlayer)) vdSpeed = cBat.mdSPEED_NORMAL_MAX;
                                else if (this.mKeys.GetKeyPressed(cKeys.nKey.Up, vGame.mPlayers, vBat.miPlayer)) vdSpeed = -cBat.mdSPEED_NORMAL_MAX;
                                if (this.mKeys.GetKeyPressed(cKeys.nKey.Fire, vGame.mPlayers, vBat.miPlayer)) vdSpeed *= 2.2;
                                if (vBat.mbInvertDirection) vdSpeed = -vdSpeed;
                                vBat.mSpeed = new cVector(0, vdSpeed * vBat.mdSpeedFac);
                                break;
                        }
                        // Fire also releases all balls glued to this bat.
                        if (vBat.mbGlue && this.mKeys.GetKeyPressed(cKeys.nKey.Fire, vGame.mPlayers, vBat.miPlayer)) this.Balls_NoGlue(vBat);
                    }

                    // check if new movement is neccessary or if screen is not running
                    double vdTimeAdd = 0;
                    // States other than ReadyToStart and Finished fall through to the full
                    // simulation below.
                    switch (this.meState) {
                        // Before the start and after the end only the bats move; the first Fire
                        // press starts the round and schedules the first random player swap
                        // between 4 and 45 s.
                        case cScreen.nState.ReadyToStart: case cScreen.nState.Finished:
                            // Bats move by the whole time since the last call. The 0.05 s clamp
                            // used later for running play does not apply here.
                            TimeSpan vTimeSpan = vtCurrent.Subtract(this.mtLastRefresh);
                            vdTimeAdd = vTimeSpan.TotalSeconds;  // time between last and current refresh call, in s
                            this.MoveBats(vdTimeAdd, vArgs);
                            this.mtLastRefresh = vtCurrent;
                            if (this.mKeys.GetKeyOfAnyPlayer(cKeys.nKey.Fire) && this.meState == cScreen.nState.ReadyToStart) {
                                this.meState = cScreen.nState.Running;
                                this.mtLastBrickHit = vtCurrent;
                                // The swap task is added after the state change, so its delay
                                // starts at the moment of the Fire press.
                                this.AddTask(new cTask(vGame, this, cTask.nType.Swap_Players, vtCurrent, gV.RndDbl(cScreen.mdPLAYER_SWAP_MIN_S, cScreen.mdPLAYER_SWAP_MAX_S), null, null));
                            }
                            return;
                    }

                    long viCount = cMovingObject.mlCollTotal;

                    // delete balls that hit a wall outside the screen
                    // and initialize all others for next round
                    for (int viBallIndex = this.mBalls.Count - 1; viBallIndex >= 0; viBallIndex--) {
                        // Walks the list backwards because DeleteBall moves the last ball into the
                        // freed slot. That ball has already been checked at its higher index.
                        if (this.MovingObjIsOutsideScreen(this.mBalls[viBallIndex])) {
                            this.DeleteBall(viBallIndex, vArgs, vGame, vtCurrent);
                        } else {
                            this.mBalls[viBallIndex].ClearSimultaneousCollisions();
                        }
                    }

                    // delete bonuses that hit a wall
                    for (int viBonusIndex = this.mBonuses.Count - 1; viBonusIndex >= 0; viBonusIndex--) {
                        // Bonuses whose centre left the field are removed. The loop runs backwards
                        // for the same swap-delete reason as the ball loop.
                        if (this.MovingObjIsOutsideScreen(this.mBonuses[viBonusIndex])) {
                            this.DeleteBonus(viBonusIndex, vArgs);
                        }
                    }

                    // check bullets firing
                    foreach (cBat vBat in this.mBats) {
                        // A bat fires at most one bullet per Refresh call, and each shot lowers
                        // its remaining ammunition by one.
                        if (vBat.MayFire(vtCurrent)) {  // last bullet at least x s ago
                            if (this.mKeys.GetKeyPressed(cKeys.nKey.Fire, vGame.mPlayers, vBat.miPlayer)) {   // shooting key pressed
                                vBat.mtLastBullet = vtCurrent;
                                vBat.miNBullet --;
                                this.AddBullet(new cBullet(vBat, vBat.meBulletType));
                            }
                        }
                    }

                    // set end of refresh for this cycle
                    TimeSpan vTimeSpan0 = vtCurrent.Subtract(this.mtLastRefresh);
                    // Clamps one refresh cycle to at most mdMAX_REFRESH_TIME_SPAN_S (0.05 s):
                    // after a stall of 2 s only the last 0.05 s is simulated, so the game slows
                    // down instead of letting balls jump through bricks in one step.
                    if (vTimeSpan0.TotalSeconds > cScreen.mdMAX_REFRESH_TIME_SPAN_S)
                        this.mtLastRefresh = vtCurrent.AddSeconds(-cScreen.mdMAX_REFRESH_TIME_SPAN_S);

                    // refresh until end of this refresh cycle is reached; subsequent refresh loop iterations contain new collisions after the end of the previous iteration
                    while (true) {
                        // Remaining time of this cycle, measured from the last event. It shrinks
                        // as each pass moves mtLastRefresh forward to a collision instant.
                        TimeSpan vTimeSpan               = vtCurrent.Subtract(this.mtLastRefresh);
                        vdTimeAdd = vTimeSpan.TotalSeconds;  // time between last and current refresh call, in s

                        // Every pass gets a fresh ID so cached geometry stamped with an older ID
                        // is recomputed; wrapping to 0 keeps the counter from overflowing.
                        this.miRefreshID ++;            // mark different instances of cGRect as valid in this refresh cycle / old (top-down token passing approach)
                        if (this.miRefreshID == int.MaxValue) this.miRefreshID = 0;     // should not happen, because refreshes are around 100 per second at most

                        // Holds the earliest collision found in this pass. Each per-object result
                        // is merged into it through Check.
                        cFirstCollision3OfScreen vFirstCollision = new cFirstCollision3OfScreen(vdTimeAdd);

                        // collect balls' first possible collisions with bats, walls and bricks
                        for (int viBallIndex = 0; viBallIndex < this.mBalls.Count; viBallIndex++) {
                            // For every ball, the earliest collision with any fixed object is
                            // gathered in vFirstBAll2OfBall. The ball's index is kept so the
                            // reaction below can find the ball again.
                            cBall vBall = this.mBalls[viBallIndex];
                            cFirstCollision2OfMovingObj vFirstBAll2OfBall = new cFirstCollision2OfMovingObj(vBall, viBallIndex, vFirstCollision.mdTestUntil_s);
                            // Bats, walls and bricks are tested with mtLastRefresh as the
                            // reference time. Glasses and transmitters take no time argument.
                            for (int viBatIndex = 0; viBatIndex < this.mBats.Count; viBatIndex++) vFirstBAll2OfBall.Check(vBall.CollisionWith(this.mBats[viBatIndex], viBatIndex, this, vFirstBAll2OfBall.mdTestUntil_s, this.mtLastRefresh));
                            for (int viWallIndex = 0; viWallIndex < this.mWalls.Count; viWallIndex++) vFirstBAll2OfBall.Check(vBall.CollisionWith(this.mWalls[viWallIndex], viWallIndex, this, vFirstBAll2OfBall.mdTestUntil_s, this.mtLastRefresh));
                            for (int viBrickIndex = 0; viBrickIndex < this.mBricks.Count; viBrickIndex++) vFirstBAll2OfBall.Check(vBall.CollisionWith(this.mBricks[viBrickIndex], viBrickIndex, this, vFirstBAll2OfBall.mdTestUntil_s, this.mtLastRefresh));
                            // Glass collisions are skipped only while the ball is still over the
                            // glass it has just passed; once it is off, the flag is cleared.
                            if (!vBall.mbIgnoreGlass || !this.BallIsOverGlass(vBall)) {
                                vBall.mbIgnoreGlass = false;
                                for (int viGlassIndex = 0; viGlassIndex < this.mGlasses.Count; viGlassIndex++) vFirstBAll2OfBall.Check(vBall.CollisionWith(this.mGlasses[viGlassIndex], viGlassIndex, this, vFirstBAll2OfBall.mdTestUntil_s));
                            }
                            if (!vBall.mbIgnoreTransmitter || !this.MovingObjectIsOverTransmitter(vBall)) {
                                vBall.mbIgnoreTransmitter = false;
                                for (int viTransmitterIndex = 0; viTransmitterIndex < this.mTransmitters.Count; viTransmitterIndex++) vFirstBAll2OfBall.Check(vBall.CollisionWith(this.mTransmitters[viTransmitterIndex], viTransmitterIndex, this, vFirstBAll2OfBall.mdTestUntil_s));
                            }
                            vFirstCollision.Check(vFirstBAll2OfBall);
                        }
                        // collect bullets' first possible collisions
                        for (int viBulletIndex = 0; viBulletIndex < this.mBullets.Count; viBulletIndex ++) {
                            // Bullets are tested against bats, walls and bricks, and against
                            // transmitters only when the flag below allows it. Glasses do not
                            // affect bullets.
                            cBullet vBullet = this.mBullets[viBulletIndex];
                            cFirstCollision2OfMovingObj vFirstBAll2OfBullet = new cFirstCollision2OfMovingObj(vBullet, viBulletIndex, vFirstCollision.mdTestUntil_s);
                            // Loop over the bats for this bullet; the bat that fired it is skipped
                            // inside.
                            for (int viBatIndex = 0; viBatIndex < this.mBats.Count; viBatIndex ++) {
                                // A bullet never hits the bat that fired it, so it does not
                                // collide as it leaves.
                                if (this.mBats[viBatIndex] != vBullet.mFiredByBat) vFirstBAll2OfBullet.Check(vBullet.CollisionWith(this.mBats[viBatIndex], viBatIndex, this, vFirstBAll2OfBullet.mdTestUntil_s, vtCurrent));
                            }
                            // Every wall, including traps, can stop a bullet.
                            for (int viWallIndex = 0; viWallIndex < this.mWalls.Count; viWallIndex ++) {
                                vFirstBAll2OfBullet.Check(vBullet.CollisionWith(this.mWalls[viWallIndex], viWallIndex, this, vFirstBAll2OfBullet.mdTestUntil_s, this.mtLastRefresh));
                            }
                            for (int viBrickIndex = 0; viBrickIndex < this.mBricks.Count; viBrickIndex ++) {
                                vFirstBAll2OfBullet.Check(vBullet.CollisionWith(this.mBricks[viBrickIndex], viBrickIndex, this, vFirstBAll2OfBullet.mdTestUntil_s, this.mtLastRefresh));
                            }
                            // Transmitters act on bullets only when
                            // cTransmitter.mbTRANSMITS_BULLETS_TOO is set.
                            if (cTransmitter.mbTRANSMITS_BULLETS_TOO) {
                                if (!vBullet.mbIgnoreTransmitter || !this.MovingObjectIsOverTransmitter(vBullet)) {
                                    vBullet.mbIgnoreTransmitter = false;
                                    for (int viTransmitterIndex = 0; viTransmitterIndex < this.mTransmitters.Count; viTransmitterIndex ++) vFirstBAll2OfBullet.Check(vBullet.CollisionWith(this.mTransmitters[viTransmitterIndex], viTransmitterIndex, this, vFirstBAll2OfBullet.mdTestUntil_s));
                                }
                            }
                            vFirstCollision.Check(vFirstBAll2OfBullet);
                        }
                        // collect bonuses' first possible collisions with bats
                        for (int viBonusIndex = 0; viBonusIndex < this.mBonuses.Count; viBonusIndex ++) {
                            // Bonuses are tested only against bats. They pass through all other
                            // objects and are removed once their centre leaves the field.
                            cBonus vBonus = this.mBonuses[viBonusIndex];
                            // Bonus index and bat index from this result are what Pause stores in
                            // cBonusBatCollisionTask.
                            cFirstCollision2OfMovingObj vFirstBAll2OfBonus = new cFirstCollision2OfMovingObj(vBonus, viBonusIndex, vFirstCollision.mdTestUntil_s);
                            for (int viBatIndex = 0; viBatIndex < this.mBats.Count; viBatIndex ++) {
                                vFirstBAll2OfBonus.Check(vBonus.CollisionWith(this.mBats[viBatIndex], viBatIndex, this, vFirstBAll2OfBonus.mdTestUntil_s, vtCurrent));
                            }
                            vFirstCollision.Check(vFirstBAll2OfBonus);
                        }

                        // Set event time for this refresh loop iteration; execute timely events
                        DateTime vtEventEnd = vFirstCollision.Time > vdTimeAdd ? vtCurrent : this.mtLastRefresh.AddSeconds(vFirstCollision.Time);
                        // Example: mtLastRefresh at t, a remaining span of 0.03 s and a collision
                        // at 0.012 s give an event end of t + 0.012 s. A collision after 0.03 s
                        // gives the current time instead.
                        cTask vTask = null;

                        // find and execute all punctual tasks between mtLastRefresh and vtEventEnd, respecting the sequence
                        while (true) {
                            // Each round picks the single punctual task with the earliest
                            // mtComplete that is strictly before the event end. Ties go to the one
                            // met first in the list.
                            vTask = null;
                            foreach (cTask vTask0 in this.mTasks) {
                                switch (vTask0.meExtent) {
                                    case cTask.nExtent.Punctual:
                                        // Tasks due exactly at the event end wait for a later
                                        // pass.
                                        if (vTask0.mtComplete < vtEventEnd && (vTask == null || vTask0.mtComplete < vTask.mtComplete)) {
                                            vTask = vTask0;
                                        }
                                        break;
                                    // Continuous tasks are skipped here and run after the movement
                                    // below.
                                    case cTask.nExtent.ContinuousLinear: break; // between last and new refresh, processed after and while cScreen.Refresh()
                                    case cTask.nExtent.ContinuousSinus: break;  // between last and new refresh, processed after and while cScreen.Refresh()
                                    default: gM.UnexpectedCase(""); break;
                                }
                            }
                            // Loop exit: all punctual tasks due before the event end have run.
                            if (vTask == null) break;           // no punctual tasks left
                            switch (vTask.meType) {
                                // NewBall and NewLevel end the whole refresh at once: the screen
                                // is rebuilt or finished, so the collision data collected above no
                                // longer applies.
                                case cTask.nType.NewBall:
                                    // Lives are decreased with the trap that took the last ball
                                    // and the player who controls the bats at that moment.
                                    vGame.mPlayers.DecreaseLives(this.mLastTrap, cBat.miPlayerSwap);
                                    this.NewBall(vGame.mPlayers, vArgs);
                                    return;
                                case cTask.nType.NewLevel:
                                    this.Finish();
                                    return;
                                default:
                                    // Punctual tasks run with the event end as their time.
                                    vTask.Execute(vtEventEnd, vArgs);
                                    // Looked up again by reference, because DeleteTask swaps the
                                    // last element into the freed slot and earlier indices are not
                                    // stable.
                                    this.DeleteTask(this.mTasks.IndexOf(vTask));
                                    break;
                            }
                        }

                        // Objects never move past the current collision time or the end of the
                        // span, whichever comes first.
                        double        vdFree     = Math.Min(vFirstCollision.Time, vdTimeAdd);

                        // move all movable objects to the collision time
                        this.MoveObjects(vdFree, vArgs);

                        // execute continuous tasks
                        foreach (cTask vTask0 in this.mTasks) {
                            // Continuous tasks run once per pass, after the objects have moved to
                            // the event time.
                            switch (vTask0.meExtent) {
                                case cTask.nExtent.ContinuousLinear: case cTask.nExtent.ContinuousSinus: vTask0.Execute(vtEventEnd, vArgs); break;
                                case cTask.nExtent.Punctual: break;
                                default: gM.UnexpectedCase(""); break;
                            }
                        }
                        // cleanup tasks after all executions
                        for (int viIndex = this.mTasks.Count - 1; viIndex >= 0; viIndex--) {
                            // Backwards loop, because DeleteTask swaps the last task into the
                            // freed index.
                            if (this.mTasks[viIndex].mbCompleted) {
                                this.DeleteTask(viIndex);
                            }
                        }

                        // after some time without any brick hit: bonus automatically
                        if (vtEventEnd > this.mtLastBrickHit.AddSeconds(cScreen.mdAUTO_BONUS_AFTER_LAST_BRICK_HIT_S)) {
                            // With no bricks or no balls, CreateBonus makes nothing, but the timer
                            // below is reset anyway.
                            this.CreateBonus(null, null);
                            // The next automatic bonus can come at the earliest 20 s after this
                            // one.
                            mtLastBrickHit = vtEventEnd;
                        }

                        // The collision found lies after the end of this cycle; it is picked up
                        // again by a later Refresh, so nothing is resolved here.
                        if (vFirstCollision.Time > vdTimeAdd)  break;   // collision(s) in next refresh loop cycle

                        // Later passes measure from the collision instant, so the remaining time
                        // is simulated only once.
                        this.mtLastRefresh = vtEventEnd;

                        // execute action according to collision type and moving object type
                        cCollision vCollision                = vFirstCollision.mCollision;
                        // The indices were valid when the collision was found, and no deletion
                        // happened between there and here in this pass.
                        int viFixObjIndex                    = vFirstCollision.mjFixObjIndex;
                        int viMovingObjIndex                 = vFirstCollision.mjMovingObjIndex;
                        cScreen.nMovingObjType veMovingObjType   = vFirstCollision.meMovingObjType;
                        cScreen.nFixObjType veFixObjType         = vFirstCollision.meFixObjType;
                        // Reaction to the collision, chosen by the kind of moving object and then
                        // by the kind of fixed object.
                        switch (veMovingObjType) {
                            case cScreen.nMovingObjType.Ball:
                                // The ball taking part in the collision, read with the index
                                // stored in the result.
                                cBall vBall = this.mBalls[viMovingObjIndex];
                                switch (veFixObjType) {
                                    case cScreen.nFixObjType.Bat:
                                        // Bat hit: the ball takes the bounce speed and remembers
                                        // the bat and its player.
                                        cBat vBat = this.mBats[viFixObjIndex];
                                        // A glued bat holds the ball; MoveObjects leaves glued
                                        // balls in place and MoveBats carries them along.
                                        if (vBat.mbGlue) vBall.mGluedToBat = vBat;
                                        // A ball hit by a weakening bat becomes weak, and a ball
                                        // hit by a normal bat loses that state. Weak balls bounce
                                        // off soft bricks without breaking them.
                                        vBall.mbWeak = vBat.mbWeakenBalls;
                                        // miHitByPlayer decides who is credited for bricks this
                                        // ball breaks later.
                                        vBall.mHitByBat = vBat;
                                        vBall.miHitByPlayer = vBat.miPlayer;
                                        vBall.mSpeed = vCollision.mNewSpeed;
                                        // SetLastCollision records the bat with the event time and
                                        // the collision time.
                                        vBall.SetLastCollision(vBat, vtEventEnd, vFirstCollision.Time);
                                        break;
                                    case cScreen.nFixObjType.Brick:
                                        // The bonus is created only after the brick has been
                                        // removed and the speed updated, so it starts from the
                                        // brick's centre in its final state.
                                        bool vbCreateBonus = false;
                                        // The brick is read before any deletion, so vBrick keeps
                                        // the object even after DeleteBrick moves another brick
                                        // into its index.
                                        cBrick vBrick = this.mBricks[viFixObjIndex];
                                        vBall.SetLastCollision(vBrick, vtEventEnd, vFirstCollision.Time);
                                        bool vbSpeedNormalized = false;
                                        switch (vBrick.meType) {
                                            // A hard brick never breaks under a ball. Each touch
                                            // gives the hitting player the touch points and a
                                            // normal bounce.
                                            case cBrick.nType.Hard:
                                                vbSpeedNormalized = true;
                                                vGame.mPlayers.GivePoints(vBrick.PointsForTouch, vBall.miHitByPlayer);
                                                break;
                                            case cBrick.nType.Soft:
                                                // A weak ball only bounces off soft bricks and does
                                                // not break them.
                                                if (vBall.mbWeak) {
                                                    vbSpeedNormalized = true;
                                                } else {
                                                    this.DeleteBrick(viFixObjIndex, vArgs, vGame, vBall.miHitByPlayer);
                                                    // The bonus draw happens only for bricks actually
                                                    // broken. A weak ball's bounce never creates a
                                                    // bonus.
                                                    vbCreateBonus = gV.RndBool(cScreen.mdBONUS_PROBABILITY_SOFT_BRICK);
                                                    // UseNewSpeed decides whether the ball also bounces;
                                                    // a ball that breaks bricks can pass straight
                                                    // through.
                                                    vbSpeedNormalized = vBall.UseNewSpeed();
                                                }
                                                // Every hit on a soft brick counts as a brick hit,
                                                // broken or not, and plays the sound.
                                                this.mtLastBrickHit = vtEventEnd;
                                                cGame.PlaySound();
                                                break;
                                            case cBrick.nType.Multiple:
                                                if (vBall.miBreakBricks > 0) {
                                                    // Each hit of a brick-breaking ball counts twice,
                                                    // capped at miMaxTouches; e.g. 3 of 4 touches plus 2
                                                    // gives 4 and the brick breaks.
                                                    vBrick.miTouches = Math.Min(vBrick.miTouches + 2, vBrick.miMaxTouches);     //2x as ball is in
                                                } else {
                                                    vBrick.miTouches ++;
                                                }
                                                this.mtLastBrickHit = vtEventEnd;
                                                // Example without the break bonus: a brick with
                                                // miMaxTouches 3 breaks on the third hit. The first
                                                // two hits redraw it and give touch points.
                                                if (vBrick.miTouches >= vBrick.miMaxTouches) {
                                                    this.DeleteBrick(viFixObjIndex, vArgs, vGame, vBall.miHitByPlayer);
                                                    vbCreateBonus = gV.RndBool(cScreen.mdBONUS_PROBABILITY_MULTIPLE_BRICK);
                                                    vbSpeedNormalized = vBall.UseNewSpeed();
                                                } else {
                                                    // An unbroken brick is redrawn so its changed touch
                                                    // state becomes visible.
                                                    vBrick.InvalidateRegion(vArgs);
                                                    vGame.mPlayers.GivePoints(vBrick.PointsForTouch, vBall.miHitByPlayer);
                                                    vbSpeedNormalized = true;
                                                }
                                                break;
                                            default: gM.UnexpectedCase(""); break;
                                        }
                                        // Called after every brick hit; when only hard bricks
                                        // remain, a NewLevel task is queued.
                                        this.CheckIfBricksLeft(vtEventEnd, vGame);
                                        // The bounce speed is applied only when the ball should
                                        // bounce. Otherwise the ball keeps its speed and passes
                                        // through.
                                        if (vbSpeedNormalized) vBall.mSpeed = vCollision.mNewSpeed;
                                        // vBrick still holds the removed brick, so the bonus
                                        // starts at its former centre.
                                        if (vbCreateBonus) this.CreateBonus(vBrick, vBall);
                                        break;
                                    case cScreen.nFixObjType.Glass:
                                        // Glass hit: the new speed from the collision replaces the
                                        // ball's speed and the glass is recorded.
                                        cGlass vGlass = this.mGlasses[viFixObjIndex];
                                        vBall.SetLastCollision(vGlass, vtEventEnd, vFirstCollision.Time);
                                        vBall.mSpeed = vCollision.mNewSpeed;
                                        // The glass is ignored until the ball has left it
                                        // completely, so a ball that starts inside it does not
                                        // collide again on the next pass.
                                        vBall.mbIgnoreGlass = true;
                                        break;
                                    case cScreen.nFixObjType.Transmitter:
                                        cTransmitter vTransmitter = this.mTransmitters[viFixObjIndex];
                                        // Picks the target transmitter, which may be the source
                                        // itself when it is the only one.
                                        cTransmitter vTransmitter2 = this.DestTransmitter(vTransmitter);
                                        // The ball keeps its offset relative to the top-left
                                        // corner: it leaves the target transmitter at the same
                                        // spot where it entered the source one.
                                        vBall.Transmit(vBall.mCentre.Subtract(vTransmitter.mEdgeTL).Add(vTransmitter2.mEdgeTL), vArgs);
                                        // The recorded collision object is the target transmitter,
                                        // not the one the ball entered.
                                        vBall.SetLastCollision(vTransmitter2, vtEventEnd, vFirstCollision.Time);
                                        // Without this flag the ball, now on top of the target
                                        // transmitter, would be sent straight back.
                                        vBall.mbIgnoreTransmitter = true;
                                        break;
                                    case cScreen.nFixObjType.Wall:
                                        cWall dWall = this.mWalls[viFixObjIndex];
                                        // TreatAsTrap can turn a trap into a wall for a time
                                        // (TrapsToWalls bonus); mLastTrap records which trap took
                                        // the ball, used when lives are decreased.
                                        if (dWall.TreatAsTrap) {
                                            // A ball lost in a trap stays recorded in mLastTrap
                                            // until the next NewBall.
                                            this.mLastTrap = dWall;
                                            this.DeleteBall(viMovingObjIndex, vArgs, vGame, vtEventEnd);
                                        } else {
                                            // Ordinary walls, and traps currently treated as
                                            // walls, reflect the ball.
                                            vBall.mSpeed = vCollision.mNewSpeed;
                                            vBall.SetLastCollision(dWall, vtEventEnd, vFirstCollision.Time);
                                        }
                                        break;
                                    default: gM.UnexpectedCase(""); break;
                                }
                                break;
                            case cScreen.nMovingObjType.Bonus:
                                switch (veFixObjType) {
                                    case cScreen.nFixObjType.Bat:
                                        // With no ball left there is nothing to pause for: the
                                        // bonus is applied at once with the answer weight at 50 %.
                                        if (this.mBalls.Count == 0) {
                                            // 50 gives equal weights for corrective and
                                            // destructive effects in SetBonus.
                                            this.SetBonus(this.mBonuses[viMovingObjIndex], this.mBats[viFixObjIndex], vtEventEnd, vArgs, 50, vGame);
                                            // The bonus is removed after it is applied, because
                                            // SetBonus reads it first.
                                            this.DeleteBonus(viMovingObjIndex, vArgs);
                                        } else {
                                            // Otherwise the screen pauses on the bonus and the
                                            // effect is applied in the BonusHandled branch once
                                            // miLastAnswerPercentage is set.
                                            this.Pause(vtEventEnd, new cScreen.cBonusBatCollisionTask(viMovingObjIndex, viFixObjIndex));
                                            // Restarting the time base here keeps the paused time
                                            // out of the movement when the game resumes.
                                            this.mtLastRefresh = vtCurrent;
                                            // Returning here skips the final update of
                                            // mtLastRefresh, and the state change freezes the
                                            // following calls.
                                            return;
                                        }
                                        break;
                                    case cScreen.nFixObjType.Wall:
                                        // Bonus meeting a wall; the reaction depends on the wall's
                                        // type.
                                        cWall vWall = this.mWalls[viFixObjIndex];
                                        // Only real walls remove a bonus; traps let it pass.
                                        if (vWall.meType == cWall.nType.Wall) this.DeleteBonus(viMovingObjIndex, vArgs);
                                        break;
                                    default: gM.UnexpectedCase(""); break;
                                }
                                break;
                            case cScreen.nMovingObjType.Bullet:
                                // The bullet taking part in the collision, read with the stored
                                // index.
                                cBullet vBullet = this.mBullets[viMovingObjIndex];
                                switch (veFixObjType) {
                                    case cScreen.nFixObjType.Bat:
                                        // The bat that caught the bullet.
                                        cBat vBat = this.mBats[viFixObjIndex];
                                        // A bat with no ammunition, or one already using the same
                                        // type, takes over the caught bullet and gains one round;
                                        // otherwise the bullet is simply absorbed.
                                        if (vBat.miNBullet == 0 || vBat.meBulletType == vBullet.meType) {    // get a bullet type as bonus regardless of recent bullet type
                                            // Examples: a bat with 5 plain bullets catches a plain
                                            // bullet and ends with 6. A bat with 0 rounds catches
                                            // a missile and gets 1 missile. A bat with 5 bullets
                                            // catching a missile gains nothing.
                                            vBat.ActivateArms(vBullet.meType, vBat.miNBullet + 1, vArgs, vtEventEnd);
                                        }
                                        // A caught bullet is always removed.
                                        this.DeleteBullet(viMovingObjIndex, vArgs);
                                        break;
                                    case cScreen.nFixObjType.Transmitter:
                                        // Bullets are moved between transmitters exactly like
                                        // balls: same offset rule, and ignored by the target
                                        // transmitter until they leave it.
                                        cTransmitter vTransmitter = this.mTransmitters[viFixObjIndex];
                                        cTransmitter vTransmitter2 = this.DestTransmitter(vTransmitter);
                                        vBullet.Transmit(vBullet.mCentre.Subtract(vTransmitter.mEdgeTL).Add(vTransmitter2.mEdgeTL), vArgs);
                                        vBullet.SetLastCollision(vTransmitter2, vtEventEnd, vFirstCollision.Time);
                                        vBullet.mbIgnoreTransmitter = true;
                                        break;
                                    case cScreen.nFixObjType.Wall:
                                        // Any wall, trap or not, ends a bullet.
                                        this.DeleteBullet(viMovingObjIndex, vArgs);
                                        break;
                                    case cScreen.nFixObjType.Brick:
                                        // Brick hit by a bullet. Bullets give only deletion points
                                        // through DeleteBrick; touches of multiple-hit bricks give
                                        // no points.
                                        cBrick vBrick = this.mBricks[viFixObjIndex];
                                        // The bullet is used up unless a case below lets it fly
                                        // on.
                                        bool vbDeleteBullet = true;
                                        // Hard bricks yield only to super missiles. Soft bricks
                                        // always break, and only plain bullets are consumed.
                                        // Multiple-hit bricks break at once for super missiles;
                                        // other shots add one touch, and a shot that breaks the
                                        // brick flies on unless it is a plain bullet.
                                        switch (vBrick.meType) {
                                            case cBrick.nType.Hard:
                                                // Other bullet types are stopped by hard bricks and
                                                // removed below.
                                                if (vBullet.meType == cBullet.nType.SuperMissile) {
                                                    this.DeleteBrick(viFixObjIndex, vArgs, vGame, vBullet.miFiredByPlayer);
                                                    this.mtLastBrickHit = vtEventEnd;
                                                    // A super missile flies on through the brick it
                                                    // destroyed.
                                                    vbDeleteBullet = false;
                                                }
                                                break;
                                            case cBrick.nType.Soft:
                                                // The brick is removed first and the bullet's fate
                                                // is decided afterwards.
                                                this.DeleteBrick(viFixObjIndex, vArgs, vGame, vBullet.miFiredByPlayer);
                                                this.mtLastBrickHit = vtEventEnd;
                                                // Only plain bullets are used up on soft bricks;
                                                // missiles fly on.
                                                if (vBullet.meType != cBullet.nType.Bullet) vbDeleteBullet = false;
                                                break;
                                            case cBrick.nType.Multiple:
                                                // Super missiles break multiple-hit bricks at once
                                                // and fly on.
                                                if (vBullet.meType == cBullet.nType.SuperMissile) {
                                                    this.DeleteBrick(viFixObjIndex, vArgs, vGame, vBullet.miFiredByPlayer);
                                                    this.mtLastBrickHit = vtEventEnd;
                                                    vbDeleteBullet = false;
                                                } else {
                                                    // A bullet counts as exactly one touch, unlike a
                                                    // brick-breaking ball.
                                                    vBrick.miTouches ++;
                                                    this.mtLastBrickHit = vtEventEnd;
                                                    if (vBrick.miTouches >= vBrick.miMaxTouches) {
                                                        this.DeleteBrick(viFixObjIndex, vArgs, vGame, vBullet.miFiredByPlayer);
                                                        if (vBullet.meType != cBullet.nType.Bullet) vbDeleteBullet = false;
                                                    } else {
                                                        vBrick.InvalidateRegion(vArgs);
                                                    }
                                                }
                                                break;
                                            default: gM.UnexpectedCase(""); break;
                                        }
                                        // The bullet is removed before the bricks-left check so
                                        // the list indices stay valid up to the end of this
                                        // branch.
                                        if (vbDeleteBullet) this.DeleteBullet(viMovingObjIndex, vArgs);
                                        this.CheckIfBricksLeft(vtEventEnd, vGame);
                                        break;
                                    default: gM.UnexpectedCase(""); break;
                                }
                                break;
                            default: gM.UnexpectedCase(""); break;
                        }
                    }
                    // all timely actions handled until end of refresh cycle was reached, finalize
                    this.mtLastRefresh = vtCurrent;
                    // The cycle ends at the current time, so the next call starts from here.
                    break;
            }
        }

        /// <summary>
        /// Returns the target for a ball entering vTransmitter: a random other transmitter of the
        /// same colour, or else any other one, or else vTransmitter itself when it is the only one.
        /// </summary>
        internal cTransmitter DestTransmitter(cTransmitter vTransmitter) {
            // The source transmitter is skipped, so at most Count - 1 slots are filled.
            cTransmitter[] vaSameColor = new cTransmitter[this.mTransmitters.Count];    // at most one less
            int viSameColorCount = 0;
            // Pass 1: find transmitters with same color other than the given one
            for (int viPass = 1; viPass <= 2; viPass++) {
                // Both passes skip the source transmitter itself.
                foreach (cTransmitter vTransmitter2 in this.mTransmitters) {
                    if (vTransmitter2 != vTransmitter) {
                        // Pass 1 takes only matching colours, pass 2 takes any. Example: colours
                        // 8, 8 and 3. Entering an 8 returns the other 8. Entering the 3 finds no
                        // match in pass 1, so pass 2 picks one of the two 8s at random.
                        if (vTransmitter2.moColor == vTransmitter.moColor || viPass > 1) {
                            vaSameColor[viSameColorCount] = vTransmitter2;
                            viSameColorCount ++;
                        }
                    }
                }
                // A second pass that accepts any colour runs only when no other transmitter shares
                // the colour.
                if (viPass == 1 && viSameColorCount > 0) break;
            }

            switch (viSameColorCount) {
                case 0: return vTransmitter;
                case 1: return vaSameColor[0];
                default: return vaSameColor[gV.RndInt(0, viSameColorCount - 1)];
            }
        }

        /// <summary>
        /// A null brick or ball means a random one; with no bricks or no balls no bonus is made.
        /// The bonus heads at a random point along a random bat's range at speed length 5.
        /// </summary>
        internal void CreateBonus (cBrick vBrick, cBall vBall) {
            // Called with a broken brick and its ball by Refresh, or with nulls for the automatic
            // bonus.
            if (vBrick == null) {
                if (this.mBricks.Count == 0) return;
                vBrick = this.mBricks[gV.RndInt(0, this.mBricks.Count - 1)];
            }
            if (vBall == null) {
                if (this.mBalls.Count == 0) return;
                vBall = this.mBalls[gV.RndInt(0, this.mBalls.Count - 1)];
            }
            // The bonus is aimed at a randomly chosen bat, independent of which bat or player
            // caused it.
            cBat vBat = this.mBats[gV.RndInt(0, this.mBats.Count- 1)];
            // Example: a bat range from (1, 23) to (39, 23) with a random factor of 0.5 gives the
            // point (20, 23). From a brick centre at (20, 3) the direction is (0, 20).
            cVector dBonusExitDirection = vBat.mBorderMin.Add(vBat.mBorderMax.Subtract(vBat.mBorderMin).Multiply(gV.RndDbl(0, 1))).Subtract(vBrick.mCentre);
            // Scaling (0, 20) to length 5 gives (0, 5), so every bonus starts with the same speed.
            dBonusExitDirection.SetLength(5);
            // The creating ball is stored in the bonus. SetBonus later applies ball-specific
            // effects to it.
            this.AddBonus(new cBonus(vBrick.mCentre, dBonusExitDirection, vBall));
        }

        internal bool MovingObjIsOutsideScreen(cMovingObject vMovingObject) {
            // A centre outside 0..miSizeX or 0..miSizeY counts as gone; the bounds are inclusive,
            // so a centre exactly on the edge stays.
            if (vMovingObject.mCentre.mdX < 0 || vMovingObject.mCentre.mdX > this.miSizeX) return true;
            if (vMovingObject.mCentre.mdY < 0 || vMovingObject.mCentre.mdY > this.miSizeY) return true;
            return false;
        }

        internal bool BallIsOverGlass(cBall vBall) {
            bool vbRetVal = false;
            foreach (cGlass vGlass in this.mGlasses) {
                // With gV.Confirm(true) the margin is 0; otherwise it is the ball radius, which
                // widens the touch test.
                double vdMarginToGlass = gV.Confirm(true) ? 0 : vBall.mdRadius;
                if (vBall.Touches(vGlass, vdMarginToGlass)) {
                    vbRetVal = true;
                    break;
                }
            }
            return vbRetVal;
        }

        internal bool MovingObjectIsOverTransmitter(cMovingObject vMovingObject) {
            bool vbRetVal = false;
            foreach (cTransmitter vTransmitter in this.mTransmitters) {
                // The object's own radius widens the test, so it counts as over a transmitter
                // while any part of it still overlaps.
                if (vMovingObject.Touches(vTransmitter, vMovingObject.mdRadius)) {
                    vbRetVal = true;
                    break;
                }
            }
            return vbRetVal;
        }

        internal bool BallIsOverTrap_UNUSED(cBall vBall) {
            foreach (cWall vWall in this.mWalls) {
                if (vWall.meType == cWall.nType.Trap) {
                    if (vBall.Touches(vWall)) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Used by DeleteBall to detect the loss of the last ball.
        /// </summary>
        internal int BallsInScreen() {
            return this.mBalls.Count;
        }

        /// <summary>
        /// Releases every ball glued to this bat; balls glued to other bats stay.
        /// </summary>
        internal void Balls_NoGlue(cBat vBat) {
            foreach (cBall vBall in this.mBalls) {
                if (vBall.mGluedToBat == vBat) vBall.mGluedToBat = null;
            }
        }

        /// <summary>
        /// Hard bricks are not counted because they cannot be cleared; when the count is 0 a
        /// NewLevel task is queued 1 s later. Each further hit may queue another.
        /// </summary>
        internal int CheckIfBricksLeft(DateTime vtCurrent, cGame vGame) {
            // Counts the soft and multiple-hit bricks.
            int viBricksLeft = 0;
            foreach (cBrick vBrick in this.mBricks) {
                if (vBrick.meType != cBrick.nType.Hard) viBricksLeft++;
            }
            // Each call that finds no countable brick queues its own NewLevel task.
            if (viBricksLeft == 0) {
                this.AddTask(new cTask(vGame, this, cTask.nType.NewLevel, vtCurrent, 1, null, null));
            }
            // The count is returned as well, though Refresh does not read it.
            return viBricksLeft;
        }

        private void DeleteBonus(int vjIndex, cPaintArgs vArgs) {
			// Removal swaps the last element into the freed slot: O(1), but the order is lost and
			// the last element takes this index.
			if (vjIndex < 0 || vjIndex >= this.mBonuses.Count) {
				gM.UnexpectedCase("");
				return;
			}
            // The region is invalidated before the element is overwritten, so the removed bonus's
            // area is redrawn. Example: [A, B, C] with index 0 removed becomes [C, B].
            this.mBonuses[vjIndex].InvalidateRegion(vArgs);
            this.mBonuses[vjIndex] = this.mBonuses[this.mBonuses.Count - 1];
            this.mBonuses.RemoveAt(this.mBonuses.Count - 1);
        }

        internal void DeleteBrick (int vjIndex, cPaintArgs vArgs, cGame vGame, int viPlayerToCredit) {
            // A second collision in the same pass can refer to a brick that is already gone; an
            // index out of range is ignored without an error.
            if (vjIndex < 0 ||vjIndex >= this.mBricks.Count) return;                                                    // drawon collision with just deleted brick
            // Points go to the given player before the brick is removed. A brick that a second
            // collision already removed gives no points, because the guard above returns first.
            vGame.mPlayers.GivePoints(this.mBricks[vjIndex].PointsForDeletion, viPlayerToCredit);
            // The brick's cells are updated in the map rows before the bat ranges are recomputed,
            // because CalcBatBorders scans those rows.
            this.DeleteFields(this.mBricks[vjIndex]);
            this.mBricks[vjIndex].InvalidateRegion(vArgs);
            this.mBricks[vjIndex] = this.mBricks[this.mBricks.Count - 1];
            this.mBricks.RemoveAt(this.mBricks.Count - 1);
            // Removing a brick can open up room for a bat, so every bat's range is recomputed.
            foreach (cBat vBat in this.mBats) {
                // Every bat is recomputed, not only those next to the brick. Bullet directions
                // stay as they were once set.
                CalcBatBorders(vBat);
            }
        }

        /// <summary>
        /// Covers the rows from miFieldYMin to miFieldYMax inclusive. Each row handles the columns
        /// of the rectangle.
        /// </summary>
        private void DeleteFields(cRectangle vRectangle) {
            for (int iY = vRectangle.miFieldYMin; iY <= vRectangle.miFieldYMax; iY ++) 
                this.mRow[iY].DeleteFields(vRectangle);
        }

        /// <summary>
        /// An index of -1, as List.IndexOf returns for a task no longer in the list, is passed to
        /// gM.UnexpectedCase and nothing is removed.
        /// </summary>
        private void DeleteTask(int vjIndex) {
            if (vjIndex < 0 || vjIndex >= this.mTasks.Count) {
                gM.UnexpectedCase("");
                return;
            }
            // Swap with the last task and drop the end: the list order changes, which the
            // earliest-first selection in Refresh does not depend on.
            this.mTasks[vjIndex] = this.mTasks[this.mTasks.Count - 1];
            this.mTasks.RemoveAt(this.mTasks.Count - 1);
        }

        /// <summary>
        /// Backwards loops are used in all DeleteTasks overloads, so the element swapped into a
        /// freed slot has already been examined.
        /// </summary>
        private void DeleteTasks(cTask.nType veType) {
            for (int viIndex = this.mTasks.Count - 1; viIndex >= 0; viIndex--) {
                if (this.mTasks[viIndex].meType == veType) {
                    this.DeleteTask(viIndex);
                }
            }
        }

        private void DeleteTasks(cTask.nType veType, cBat vBat) {
            for (int viIndex = this.mTasks.Count - 1; viIndex >= 0; viIndex--) {
                if (this.mTasks[viIndex].meType == veType) {
                    // A null bat removes the tasks of this type for every bat.
                    if (vBat == null || this.mTasks[viIndex].mBat == vBat) {
                        this.DeleteTask(viIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Same filter by ball; a null ball matches all tasks of the type.
        /// </summary>
        private void DeleteTasks(cTask.nType veType, cBall vBall) {
            for (int viIndex = this.mTasks.Count - 1; viIndex >= 0; viIndex--) {
                if (this.mTasks[viIndex].meType == veType) {
                    if (vBall == null || this.mTasks[viIndex].mBall == vBall) {
                        this.DeleteTask(viIndex);
                    }
                }
            }
        }

        private void DeleteTasks(cTask.nType veType, int viPlayer) {
            for (int viIndex = this.mTasks.Count - 1; viIndex >= 0; viIndex--) {
                if (this.mTasks[viIndex].meType == veType) {
                    // A negative player matches every player.
                    if (viPlayer < 0 || this.mTasks[viIndex].miPlayer == viPlayer) {
                        this.DeleteTask(viIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Removes one ball. Only the loss of the last one triggers the round-end handling below.
        /// </summary>
        private void DeleteBall(int vjIndex, cPaintArgs vArgs, cGame vGame, DateTime vtExecuteUntil) {
            if (vjIndex < 0 || vjIndex >= this.mBalls.Count) {
                gM.UnexpectedCase("");
                return;
            }
            this.mBalls[vjIndex].InvalidateRegion(vArgs);
            this.mBalls[vjIndex] = this.mBalls[this.mBalls.Count - 1];
            this.mBalls.RemoveAt(this.mBalls.Count - 1);

            // Only when the last ball is lost is a new ball queued (1 s later); bat lengths return
            // to the default half length 2 over 0.8 s, and trap-to-wall effects end.
            if (this.BallsInScreen() > 0) return;

            // The NewBall task starts at the time the ball was lost. Refresh runs it as a punctual
            // task and then rebuilds the round.
            this.AddTask(new cTask(vGame, this, cTask.nType.NewBall, vtExecuteUntil, 1, null, null));

            // to default bat length
            this.DeleteTasks(cTask.nType.Bat_Length_Change);
            // Any running trap-to-wall effect ends, so the next ball again meets real traps.
            this.DeleteTasks(cTask.nType.TrapToWall);
            foreach (cBat vBat in this.mBats) {
                // Bats already at half length 2 get no task.
                if (vBat.mdHalfLength != 2) this.AddTask(new cTask(vGame, this, cTask.nType.Bat_Length_Change, vtExecuteUntil, 0, 0.8, vBat, null, vBat.mdHalfLength, 2));
            }
        }

        /// <summary>
        /// Same swap-with-last removal as the other Delete methods, with the bullet's area
        /// invalidated first.
        /// </summary>
        private void DeleteBullet(int vjIndex, cPaintArgs vArgs) {
            if (vjIndex < 0 || vjIndex >= this.mBullets.Count) {
                gM.UnexpectedCase("");
                return;
            }
            this.mBullets[vjIndex].InvalidateRegion(vArgs);
            this.mBullets[vjIndex] = this.mBullets[this.mBullets.Count - 1];
            this.mBullets.RemoveAt(this.mBullets.Count- 1);
        }

        private void MoveBats(double vdTimeAdd, cPaintArgs vArgs) {
            // move bats, if necessary move glued balls
            foreach (cBat vBat in this.mBats) {
                // The displacement the bat actually made is reused to carry glued balls by the
                // same vector.
                cVector vdBatMove = vBat.Move(vdTimeAdd, vArgs);
                // A glued ball moves with the bat; if that pushes it into a wall or brick, the
                // move is undone and the ball is released.
                if (vBat.mbGlue && !vdBatMove.IsZero) {
                    // Only balls glued to this bat are carried.
                    foreach (cBall vBall in this.mBalls) {
                        if (vBall.mGluedToBat == vBat) {
                            vBall.Move(vdBatMove, vArgs);
                            bool vbTouches = false;
                            foreach (cWall vWall in this.mWalls) {
                                if (vBall.Touches(vWall)) {
                                    vbTouches = true;
                                    break;
                                }
                            }
                            if (!vbTouches) {
                                foreach (cBrick vBrick in this.mBricks) {
                                    if (vBall.Touches(vBrick)) {
                                        vbTouches = true;
                                        break;
                                    }
                                }
                            }
                            if (vbTouches) {
                                // The inverted vector moves the ball back to where it was before
                                // this step.
                                vdBatMove.Invert();
                                vBall.Move(vdBatMove, vArgs);
                                vBall.mGluedToBat = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves every moving object by the same time step. Bats go first so glued balls follow
        /// them.
        /// </summary>
        private void MoveObjects(double vdTimeAdd, cPaintArgs vArgs) {
            // MoveBats also carries glued balls, which the last loop therefore leaves out.
            this.MoveBats(vdTimeAdd, vArgs);
            foreach (cBullet vBullet in this.mBullets) vBullet.Move(vdTimeAdd, vArgs, 0);
            foreach (cBonus vBonus in this.mBonuses) vBonus.Move(vdTimeAdd, vArgs, 0);
            // Free balls move with their rotation rate. Bullets and bonuses move without rotation.
            foreach (cBall vBall in this.mBalls) if (vBall.mGluedToBat == null) vBall.Move(vdTimeAdd, vArgs, vBall.mdRotateAnglePerSec);
        }

        /// <summary>
        /// Returns -1 when the ball is no longer in the list. SetBonus uses that to detect a
        /// creating ball that is gone.
        /// </summary>
        internal int IndexOf(cBall vBall) {
            return this.mBalls.IndexOf(vBall);
        }

        /// <summary>
        /// Derives a ball speed factor in 0.6..1.5 from the layout: rays are traced from each bat
        /// towards the traps it guards, and from there fanned out at nine slopes back to the first
        /// obstacle. Short, blocked paths in front of the traps give lower speeds.
        /// </summary>
        private cSpeedFactor CalcSpeedFactor() {
            // mark fields, that the bullets can cross
            char[,] vaField = new char[this.miSizeX, this.miSizeY];
            // Number of distinct trap cells reached from behind any bat.
            int viCount = 0;
            double[] vdaCrossingFields = new double[5];
            // Straight paths count one unit per step.
            vdaCrossingFields[0] = 1;
            // Path length per step for slopes 0, 1/4, 1/2, 3/4 and 1; e.g. slope 1/2 gives
            // sqrt(1.25) ≈ 1.118.
            vdaCrossingFields[1] = Math.Sqrt(1.0 + 0.25 * 0.25);
            vdaCrossingFields[2] = Math.Sqrt(1.0 + 0.5 * 0.5);
            vdaCrossingFields[3] = Math.Sqrt(1.0 + 0.75 * 0.75);
            vdaCrossingFields[4] = Math.Sqrt(1.0 + 1.0 * 1.0);
            if (gV.Confirm(false) && gV.Confirm(false)) {
                for (int vi = 0; vi < this.miSizeY; vi ++) {
                    this.mRow[vi].ReDimHighlight(this.miSizeX);
                }
            }
            // Weighted sums over all counted paths: the total weight, the weighted lengths and the
            // weighted inverse lengths.
            double vdDiff = 0;
            double vdDiffIter = 0;
            double vdDiffInv = 0;
            // Each bat contributes rays from every cell of its movement range.
            foreach (cBat vBat in this.mBats) {

                // Direction the bat's bullets fly, as a grid step.
                cVectorInt vVector = null;
                switch (vBat.meBulletDirection) {
                    case cBat.nBulletDirection.Left: vVector = new cVectorInt(-1, 0); break;
                    case cBat.nBulletDirection.Right: vVector = new cVectorInt(1, 0); break;
                    case cBat.nBulletDirection.Up: vVector = new cVectorInt(0, -1); break;
                    case cBat.nBulletDirection.Down: vVector = new cVectorInt(0, 1); break;
                    // Bats that have no bullet direction are left out of the speed estimate.
                    case cBat.nBulletDirection.Unknown: continue;
                }
                // The opposite step points from the bat towards the trap side it guards.
                cVectorInt vDirect = vVector.Inversion();
                // prepare outer loop - horizontal bat
                cVectorInt vcvTiStart = null;
                // The start and end cells of the bat's range, and the step that walks along it.
                cVectorInt vcvTiEnd = null;
                cVectorInt vcvMainDirection = null;
                switch (vBat.meBulletDirection) {
                    case cBat.nBulletDirection.Left:
                    case cBat.nBulletDirection.Right:
                        vcvTiStart = new cVectorInt(vBat.miFieldX, Convert.ToInt32(vBat.mBorderMin.mdY));
                        vcvTiEnd = new cVectorInt(vBat.miFieldX, Convert.ToInt32(vBat.mBorderMax.mdY));
                        vcvMainDirection = new cVectorInt(0, 1);
                        break;
                    case cBat.nBulletDirection.Up:
                    case cBat.nBulletDirection.Down:
                        vcvTiStart = new cVectorInt(Convert.ToInt32(vBat.mBorderMin.mdX), vBat.miFieldY);
                        vcvTiEnd = new cVectorInt(Convert.ToInt32(vBat.mBorderMax.mdX), vBat.miFieldY);
                        vcvMainDirection = new cVectorInt(1, 0);
                        break;
                    case cBat.nBulletDirection.Unknown: continue;
                }
                // Opposite of the walking step; used for sideways drift to the other side.
                cVectorInt vMainBatDirect = vcvMainDirection.Inversion();
                cVectorInt vTi = new cVectorInt(vcvTiStart);
                // Traces one ray per cell from the range start up to the cell before its end.
                // Example: a range of 1..39 gives start cells 1..38.
                do { // while (!vTi.IsEqual(vcvTiEnd));
                    cVectorInt vTiIn = new cVectorInt(vTi);
                    // vTi moves on before tracing, so the loop condition sees the next start cell.
                    vTi.Move(vcvMainDirection);
                    cVectorInt vTo = new cVectorInt(vTiIn);
                    bool vbIsGoal = false;
                    int viIter = 0;
                    // Walks from the bat cell towards its trap side. Leaving the field or meeting
                    // a wall ends the ray without a goal; any other cell is passed.
                    while (true) {
                        vTo.Move(vDirect);
                        viIter ++;
                        // Leaving the field ends the ray without a trap.
                        if (vTo.IsOutside(this.miSizeX, this.miSizeY)) break;
                        // The simplified grid is used, so all brick, bat and block letters read as
                        // their shared symbols.
                        char vaChar = this.mRow[vTo.miY].maFieldSimple[vTo.miX];
                        switch (vaChar) {
                            case maSIMPLE_WALL:
                                break;
                            case maSIMPLE_TRAP:
                                // Each trap cell is counted once even when several bats reach it;
                                // viCount is the number of distinct trap cells.
                                if (vaField[vTo.miX, vTo.miY] != maSIMPLE_TRAP) {
                                    vaField[vTo.miX, vTo.miY] = maSIMPLE_TRAP;
                                    viCount ++;
                                }
                                // Reaching a trap makes this ray a goal, so the fan from the trap
                                // is traced.
                                vbIsGoal = true;
                                break;
                            default: continue; // while (true)
                        }
                        break;
                    }
                    if (vbIsGoal) {
                        // Finds the trap object that contains the reached cell.
                        foreach (cWall vWall in this.mWalls) {
                            if (vWall.meType != cWall.nType.Wall) {
                                if (vWall.Contains(vTo.miX, vTo.miY)) {
                                    // The trap found straight behind the bat counts as guarded by
                                    // the bat's starting player.
                                    vWall.mbProtectedByPlayer[vBat.miPlayerStart] = true;
                                    break;
                                }
                            }
                        }
                        // viStep -4..4 picks the sideways drift per step: ±4 moves one cell
                        // sideways every step (45°), ±2 every other step, ±1 every fourth step, ±3
                        // three steps out of four.
                        for (int viStep = -4; viStep <= 4; viStep++) {
                            // Starts at minus the ray length back to the trap, so viTwoSideIter
                            // ends as the number of cells walked past the bat before an obstacle;
                            // only values above 0 count.
                            int viTwoSideIter = -viIter;
                            // Stays 10 when the ray leaves the field before meeting anything.
                            int viObstacleWeigth = 10;
                            // The fan starts at the trap cell that was reached.
                            cVectorInt vOtherSide = new cVectorInt(vTo);
                            while (true) {
                                // Every step moves one cell in the bullet direction, plus a
                                // sideways cell on the steps chosen by viStep.
                                vOtherSide.Move(vVector);
                                switch (viStep) {
                                    case -4: vOtherSide.Move(vcvMainDirection); break;
                                    case -3: if ((viTwoSideIter) % 4 != 0) vOtherSide.Move(vcvMainDirection); break;
                                    case -2: if ((viTwoSideIter) % 2 == 0) vOtherSide.Move(vcvMainDirection); break;
                                    case -1: if ((viTwoSideIter) % 4 == 0) vOtherSide.Move(vcvMainDirection); break;
                                    case 1: if ((viTwoSideIter) % 4 == 0) vOtherSide.Move(vMainBatDirect); break;
                                    case 2: if ((viTwoSideIter) % 2 == 0) vOtherSide.Move(vMainBatDirect); break;
                                    case 3: if ((viTwoSideIter) % 4 != 0) vOtherSide.Move(vMainBatDirect); break;
                                    case 4: vOtherSide.Move(vMainBatDirect); break;
                                }
                                // Counts each step after the move, so hitting something on step n
                                // leaves n - viIter.
                                viTwoSideIter ++;
                                // Leaving the field ends the ray with the default weight.
                                if (vOtherSide.IsOutside(this.miSizeX, this.miSizeY)) break; // leave inner loop when out of range
                                // Bat and empty cells let the ray continue; the first other cell
                                // ends it with a weight.
                                switch (this.mRow[vOtherSide.miY].maFieldSimple[vOtherSide.miX]) {
                                    case maSIMPLE_BAT:
                                    case maSIMPLE_EMPTY:
                                        continue;   // path goes on
                                    // Walls weigh 5, traps 20, ball starts 30 and anything else
                                    // 10: the more open a trap's surroundings, the more the path
                                    // counts.
                                    case maSIMPLE_WALL: case '|': case '+':
                                        viObstacleWeigth = 5;
                                        break;
                                    case maSIMPLE_TRAP:
                                        viObstacleWeigth = 20;
                                        break;
                                    case maSIMPLE_GLASS:
                                        viObstacleWeigth = 10;
                                        break;
                                    case maSIMPLE_BALL_START:
                                        viObstacleWeigth = 30;
                                        break;
                                    default:
                                        viObstacleWeigth = 10;
                                        break;
                                }
                                break;
                            }
                            // Worked example: the trap 5 cells behind the bat and an obstacle on
                            // step 12 give 7. With viStep ±2 and weight 10, the friction is 7 ×
                            // 1.118 ≈ 7.83, adding 10, 78.3 and about 1.28 to the three sums.
                            if (viTwoSideIter > 0) {
                                // Converts cells walked past the bat into path length, using the
                                // slope factor for this drift.
                                double vdFrictionTurn = viTwoSideIter * vdaCrossingFields[Math.Abs(viStep)];
                                // obstacle weights
                                vdDiff += viObstacleWeigth;
                                // weighted crossed fields
                                vdDiffIter += vdFrictionTurn * viObstacleWeigth;
                                // weighted crossed fields inverted
                                vdDiffInv += 1 / vdFrictionTurn * viObstacleWeigth;
                                if (gV.Confirm(false) && gV.Confirm(false)) {
                                    this.mRow[vOtherSide.miY].mhHighlight[vOtherSide.miX]++;
                                }
                            }
                        }
                    }
                } while (!vTi.IsEqual(vcvTiEnd));
            }
            // Both stay 0 when no ray counted.
            double vdDiffMid = 0;
            double vdDiffInvMid = 0;
            // Weighted means: vdDiffMid is the mean path length, vdDiffInvMid the harmonic mean;
            // with no paths both are 0.
            if (vdDiff > 0) {
                vdDiffMid = vdDiffIter / vdDiff;
                vdDiffInvMid = 1 / (vdDiffInv / vdDiff);
            } else {
                vdDiffMid = 0;
                vdDiffInvMid = 0;
            }
            // Both stay 0 when no trap cell was reached.
            double vdDistPerScreen = 0;
            double vdDistPerScreenSqrt = 0;
            if (viCount > 0) {
                // Bats times 4 over the number of trap cells; e.g. 2 bats and 32 trap cells give
                // 0.25, sqrt 0.5.
                vdDistPerScreen = this.mBats.Count * 2 * 2.0 / viCount;
                // Example: 0.25 gives 0.5.
                vdDistPerScreenSqrt = Math.Pow(vdDistPerScreen, 0.5);
            }
            // E.g. harmonic mean 12 and sqrt 0.5 give 1.0; values below 1 are square-rooted and
            // values above are cube-rooted to damp the change, then clamped to 0.6..1.5.
            double vdSpeed = vdDiffInvMid * vdDistPerScreenSqrt / 6;

            // Examples: a raw value of 0.25 becomes 0.5 and is then clamped to 0.6. A raw value of
            // 3.375 becomes 1.5. With no traps reached the raw value is 0, which ends at 0.6.
            if (vdSpeed < 1) vdSpeed = Math.Sqrt(vdSpeed);
            else vdSpeed = Math.Pow(vdSpeed, 1.0 / 3.0);
            // The intermediate values are returned unclamped next to the clamped factor.
            return new cScreen.cSpeedFactor(gV.MinMaxDbl(vdSpeed, 0.6, 1.5), vdDiffMid, vdDiffInvMid, vdDistPerScreen);
        }

        /// <summary>
        /// Applies a random bonus effect; viLastAnswerPercentage (0..100) shifts the odds between
        /// corrective and destructive effects, e.g. 80 gives weights 0.8 / 0.5 / 0.2. Effects on
        /// one ball use the ball that made the bonus, or the first ball if that one is gone.
        /// </summary>
        internal void SetBonus(cBonus vBonus, cBat vBat, DateTime vtCurrent, cPaintArgs vArgs, int viLastAnswerPercentage, cGame vGame) {
            // Effects on one ball start from the ball that created the bonus.
            cBall vBall = vBonus.mCreatedByBall;
            // With balls present, a missing or removed creator is replaced by the first ball.
            if (this.mBalls.Count > 0) {
                if (vBall == null || this.IndexOf(vBall) < 0) vBall = this.mBalls[0];
            }
            // Example: 50 gives weights 0.5, 0.5 and 0.5, so no group is favoured.
            double vdWeightCorrective = viLastAnswerPercentage / 100.0;
            double vdWeightExtend = 0.5;
            double vdWeightDestructive = 1 - vdWeightCorrective;
            // The drawn type decides the effect below. Types not listed there have no effect.
            cBonus.nType veType = cBonus.RandomType(vdWeightCorrective, vdWeightExtend, vdWeightDestructive);
            switch (veType) {
                case cBonus.nType.BallsFaster:
                    // Pending normalise tasks are removed first so an older one cannot end the new
                    // speed early.
                    this.DeleteTasks(cTask.nType.Balls_Speed_Normalize);
                    // The high speed lasts until the normalise task queued 2 s later.
                    cTask.Balls_Speed_Set(this, cBall.mdSPEED_HIGH);
                    // Normalise task 2 s after the bonus.
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Speed_Normalize, vtCurrent, 2, null, null));
                    break;
                case cBonus.nType.BallsSlower:
                    this.DeleteTasks(cTask.nType.Balls_Speed_Normalize);
                    cTask.Balls_Speed_Set(this, cBall.mdSPEED_SLOW);
                    // Slow speed lasts 10 s, longer than the fast effect's 2 s.
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Speed_Normalize, vtCurrent, 10, null, null));
                    break;
                case cBonus.nType.BallX2:
                    if (vBall == null) return;
                    // The new ball and the old one get speeds turned apart by matrices built from
                    // (1, 0.5), so the two move in different directions.
                    cVector vScaleFactor = new cVector(1, 0.5);
                    // The two matrices differ only in their last argument, giving the new ball and
                    // the old ball different directions.
                    cMatrix vMatrix1 = new cMatrix(vScaleFactor, vScaleFactor.Length, false);
                    cMatrix vMatrix2 = new cMatrix(vScaleFactor, vScaleFactor.Length, true);
                    this.AddBall(new cBall(vBall, vMatrix1));
                    vBall.mSpeed = vMatrix2.Transform(vBall.mSpeed);
                    break;
                case cBonus.nType.BallX3:
                    if (vBall == null) return;
                    // Two new balls from the same original with the two matrices; the original
                    // keeps its speed.
                    cVector vScaleFactor2 = new cVector(1, cScreen.mdPHOTO_AREA_COVERED_MIN);
                    cMatrix vMatrix3 = new cMatrix(vScaleFactor2, vScaleFactor2.Length, false);
                    cMatrix vMatrix4 = new cMatrix(vScaleFactor2, vScaleFactor2.Length, true);
                    this.AddBall(new cBall(vBall, vMatrix3));
                    this.AddBall(new cBall(vBall, vMatrix4));
                    break;
                case cBonus.nType.BallX5:
                    if (vBall == null) return;
                    cVector vScaleFactor3 = new cVector(1, 0.3);
                    cMatrix vMatrix5 = new cMatrix(vScaleFactor3, vScaleFactor3.Length, false);
                    cMatrix vMatrix6 = new cMatrix(vScaleFactor3, vScaleFactor3.Length, true);
                    this.AddBall(new cBall(vBall, vMatrix5));
                    // Built from the ball just added, so each of the two extra steps turns it
                    // further out.
                    this.AddBall(new cBall(this.mBalls[this.mBalls.Count - 1], vMatrix5));
                    this.AddBall(new cBall(vBall, vMatrix6));
                    this.AddBall(new cBall(this.mBalls[this.mBalls.Count - 1], vMatrix6));
                    break;
                case cBonus.nType.BallsInvisible:
                    this.DeleteTasks(cTask.nType.Balls_Visible);
                    // Balls stay invisible for 2 s. Any earlier Balls_Visible task was removed
                    // first, so only this one restores them.
                    cBall.mbVisible = false;
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Visible, vtCurrent, 2, null, null));
                    break;
                case cBonus.nType.BatParalyze:
                    // The catching bat is paralysed for 3 s.
                    vBat.mbParalysed = true;
                    this.AddTask(new cTask(vGame, this, cTask.nType.Bat_Unparalyse, vtCurrent, 3, vBat, null));
                    break;
                case cBonus.nType.BallBreaksBricks:
                    if (vBall == null) return;
                    // The single ball gets a break count of 12; BallsBreakBricks gives every ball
                    // 8.
                    vBall.miBreakBricks = 12;
                    break;
                case cBonus.nType.BallsBreakBricks:
                    // Applies to the balls present now; balls added later start with their own
                    // count.
                    foreach (cBall vBall2 in this.mBalls) vBall2.miBreakBricks = 8;
                    break;
                case cBonus.nType.BatLarger:
                    // Two tasks: grow to half length 3 within 1 s, then shrink back to 2 over 1 s
                    // starting at 11 s.
                    this.DeleteTasks(cTask.nType.Bat_Length_Change, vBat);
                    this.AddTask(new cTask(vGame, this, cTask.nType.Bat_Length_Change, vtCurrent, 0, 1, vBat, null, vBat.mdHalfLength, 3));
                    this.AddTask(new cTask(vGame, this, cTask.nType.Bat_Length_Change, vtCurrent, 11, 1, vBat, null, 3, 2));
                    break;
                case cBonus.nType.BatSmaller:
                    // Shrinks to half length 1.3 within 1 s and returns to 2 from 8 s on,
                    // replacing earlier length tasks for this bat.
                    this.DeleteTasks(cTask.nType.Bat_Length_Change, vBat);
                    this.AddTask(new cTask(vGame, this, cTask.nType.Bat_Length_Change, vtCurrent, 0, 1, vBat, null, vBat.mdHalfLength, 1.3));
                    this.AddTask(new cTask(vGame, this, cTask.nType.Bat_Length_Change, vtCurrent, 8, 1, vBat, null, 1.3, 2));
                    break;
                case cBonus.nType.BallsLarger:
                    if (this.mBalls.Count == 0) return;
                    this.DeleteTasks(cTask.nType.Balls_Radius_Change);
                    this.DeleteTasks(cTask.nType.Balls_Radius_Pulse);
                    // Grows from the first ball's radius to 0.49 within 1 s and returns to 0.35
                    // from 11 s. Earlier radius changes and pulses are removed first.
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Radius_Change, vtCurrent, 0, 1, null, null, this.mBalls[0].mdRadius, 0.49));
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Radius_Change, vtCurrent, 11, 1, null, null, 0.49, 0.35));
                    break;
                case cBonus.nType.BallsSmaller:
                    if (this.mBalls.Count == 0) return;
                    this.DeleteTasks(cTask.nType.Balls_Radius_Change);
                    this.DeleteTasks(cTask.nType.Balls_Radius_Pulse);
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Radius_Change, vtCurrent, 0, 1, null, null, this.mBalls[0].mdRadius, 0.2));
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Radius_Change, vtCurrent, 8, 1, null, null, 0.2, 0.35));
                    break;
                case cBonus.nType.TrapsToWalls:
                    this.DeleteTasks(cTask.nType.TrapToWall);
                    // Moves from cWall.mdTrapToWall to 1 within 1 s, and back to 0 from 8 s on.
                    this.AddTask(new cTask(vGame, this, cTask.nType.TrapToWall, vtCurrent, 0, 1, null, null, cWall.mdTrapToWall, 1));
                    // DeleteBall removes both TrapToWall tasks when the last ball is lost.
                    this.AddTask(new cTask(vGame, this, cTask.nType.TrapToWall, vtCurrent, 8, 1, null, null, 1, 0));
                    break;
                case cBonus.nType.BatFiresBullets:
                    // Ammunition per bonus: 20 bullets, 3 missiles or 1 super missile. Each call
                    // replaces the bat's current weapon.
                    vBat.ActivateArms(cBullet.nType.Bullet, 20, vArgs, vtCurrent);
                    break;
                case cBonus.nType.BatFiresMissiles:
                    vBat.ActivateArms(cBullet.nType.Missile, 3, vArgs, vtCurrent);
                    break;
                case cBonus.nType.BatFiresSuperMissiles:
                    vBat.ActivateArms(cBullet.nType.SuperMissile, 1, vArgs, vtCurrent);
                    break;
                case cBonus.nType.ScreenFinish:
                    // Queues a FinishLevel task for the catching bat with a span of 3 s.
                    this.AddTask(new cTask(vGame, this, cTask.nType.FinishLevel, vtCurrent, 0, 3, vBat, null, 0, 1));
                    break;
                case cBonus.nType.BatGlues:
                    // Glue lasts 15 s. Fire releases held balls earlier through Balls_NoGlue in
                    // Refresh.
                    vBat.mbGlue = true;
                    this.DeleteTasks(cTask.nType.Bat_NoGlue, vBat);
                    // Bat_NoGlue task 15 s later, for this bat only.
                    this.AddTask(new cTask(vGame, this, cTask.nType.Bat_NoGlue, vtCurrent, 15, vBat, null));
                    break;
                case cBonus.nType.BallRotate:
                    if (vBall == null) return;
                    // Rotation of 2 to 8 per second with a random sign, stopped by a
                    // Balls_Stop_Rotate task after 7 s.
                    vBall.mdRotateAnglePerSec = gV.RndDbl(2, 8);
                    if (gV.RndBool(0.5)) vBall.mdRotateAnglePerSec = -vBall.mdRotateAnglePerSec;
                    this.DeleteTasks(cTask.nType.Balls_Stop_Rotate, vBall);
                    // The stop task is tied to this ball only.
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Stop_Rotate, vtCurrent, 7, null, vBall));
                    break;
                case cBonus.nType.BallsRotate:
                    if (this.mBalls.Count == 0) return;
                    foreach (cBall vBall2 in this.mBalls) {
                        // Each ball gets its own random rate and sign; one shared stop task ends
                        // all of them after 7 s.
                        vBall2.mdRotateAnglePerSec = gV.RndDbl(2, 8);
                        if (gV.RndBool(0.5)) vBall2.mdRotateAnglePerSec = -vBall2.mdRotateAnglePerSec;
                    }
                    this.DeleteTasks(cTask.nType.Balls_Stop_Rotate);
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Stop_Rotate, vtCurrent, 7, null, null));
                    break;
                case cBonus.nType.BallSerpents:
                    if (vBall == null) return;
                    double vdAngleSpeed = gV.RndDbl(4, 8);
                    this.DeleteTasks(cTask.nType.Balls_Serpents, vBall);
                    this.DeleteTasks(cTask.nType.Balls_Stop_Rotate, vBall);
                    // Only one serpent motion per ball: older serpent and rotation tasks for it
                    // are dropped first.
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Serpents, vtCurrent, 0, 7, null, vBall, 0, -vdAngleSpeed, vdAngleSpeed, 0, 0.7));
                    break;
                case cBonus.nType.BallsSerpents:
                    if (this.mBalls.Count == 0) return;
                    double vdAngleSpeed2 = gV.RndDbl(4, 8);
                    this.DeleteTasks(cTask.nType.Balls_Serpents);
                    this.DeleteTasks(cTask.nType.Balls_Stop_Rotate);
                    // Shared serpent motion for all balls over 7 s. Earlier serpent and rotation
                    // tasks for any ball are removed first.
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Serpents, vtCurrent, 0, 7, null, null, 0, -vdAngleSpeed2, vdAngleSpeed2, 0, 0.7));
                    break;
                case cBonus.nType.BallsRadiusPulse:
                    if (this.mBalls.Count == 0) return;
                    this.DeleteTasks(cTask.nType.Balls_Radius_Change);
                    this.DeleteTasks(cTask.nType.Balls_Radius_Pulse);
                    // Pulses over 9.6 s, starting from the first ball's radius with the values
                    // 0.2, 0.49, 0.35 and 1.2 handed to the task.
                    this.AddTask(new cTask(vGame, this, cTask.nType.Balls_Radius_Pulse, vtCurrent, 0, 9.6, null, null, this.mBalls[0].mdRadius, 0.2, 0.49, 0.35, 1.2));
                    break;
                case cBonus.nType.BatLengthPulse:
                    // Removes length tasks of every bat, not only of the catching one, before the
                    // 10 s pulse for this bat starts.
                    this.DeleteTasks(cTask.nType.Bat_Length_Change);
                    this.DeleteTasks(cTask.nType.Bat_Length_Pulse);
                    this.AddTask(new cTask(vGame, this, cTask.nType.Bat_Length_Pulse, vtCurrent, 0, 10, vBat, null, vBat.mdHalfLength, 1.3, 3, 2, 2));
                    break;
                case cBonus.nType.BatDirectionInverted:
                    this.DeleteTasks(cTask.nType.Bat_Stop_Invert_Direction, vBat);
                    // Inverted control lasts 10 s; Refresh flips the key direction while the flag
                    // is set.
                    vBat.mbInvertDirection = true;
                    vBat.InvalidateRegion(vArgs);
                    this.AddTask(new cTask(vGame, this, cTask.nType.Bat_Stop_Invert_Direction, vtCurrent, 10, vBat, null));
                    break;
                case cBonus.nType.BatWeakensBalls:
                    this.DeleteTasks(cTask.nType.Bat_Stop_Weaken_Balls, vBat);
                    // For 12 s, balls bouncing off this bat become weak; see the bat case in
                    // Refresh.
                    vBat.mbWeakenBalls = true;
                    vBat.InvalidateRegion(vArgs);
                    this.AddTask(new cTask(vGame, this, cTask.nType.Bat_Stop_Weaken_Balls, vtCurrent, 12, vBat, null));
                    break;
                case cBonus.nType.PlayersExtraLife:
                    // An extra life for the players.
                    vGame.mPlayers.IncreaseLives();
                    break;
                case cBonus.nType.PlayerDoubleScore:
                    this.DeleteTasks(cTask.nType.Player_Double_Score, vBat.miPlayer);
                    this.DeleteTasks(cTask.nType.Player_Double_Score_Stop, vBat.miPlayer);
                    // Double score for the catching bat's player, ended by the stop task after 10
                    // s.
                    vGame.mPlayers.mPlayer[vBat.miPlayer].mbDoubleScore = true;
                    this.AddTask(new cTask(vGame, this, cTask.nType.Player_Double_Score, vtCurrent, 0, 10, vBat, null, 0.5, 0.3, 0.7, 0.5, 1));
                    this.AddTask(new cTask(vGame, this, cTask.nType.Player_Double_Score_Stop, vtCurrent, 10, vBat, null));
                    break;
                case cBonus.nType.BatSlower:
                    this.DeleteTasks(cTask.nType.Bat_Speed_Normalize, vBat);
                    // The bat moves at half speed for 5 s.
                    vBat.mdSpeedFac = 0.5;
                    this.AddTask(new cTask(vGame, this, cTask.nType.Bat_Speed_Normalize, vtCurrent, 5, vBat, null));
                    break;
                // Any other bonus type has no effect.
                default: return;
            }
        }

        /// <summary>
        /// Freezes the screen without a pending bonus. Resuming through PauseCompleted shifts task
        /// times by the pause length.
        /// </summary>
        internal void Pause(DateTime vtPauseBegin) {
            this.mtPaused = vtPauseBegin;
            this.meState = cScreen.nState.Paused;
        }

        /// <summary>
        /// Freezes the screen on a bonus touch. The stored indices are used when the state reaches
        /// BonusHandled.
        /// </summary>
        internal void Pause(DateTime vtPauseBegin, cScreen.cBonusBatCollisionTask vNewBonusBatCollisionTask) {
            this.mtPaused = vtPauseBegin;
            this.mBonusBatCollisionTask = vNewBonusBatCollisionTask;
            this.meState = cScreen.nState.BonusHit;
        }
    }

}
