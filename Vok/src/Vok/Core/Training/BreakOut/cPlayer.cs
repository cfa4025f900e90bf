/*
 * Keeps one breakout player's name, score and the colours of its two info-panel cells, and sends
 * every score change back to the owning cPlayers. GivePoints may double the points and keeps the
 * score at zero or above. It can also add a life to the owner's shared miLives, and then asks the
 * owner to repaint its info panel.
 */
namespace Vok.Core.Training.BreakOut {

    using System;
    using System.Drawing;
    using Vok.Core.UI;

    internal class cPlayer {

        internal const int miREQ_VERSION = 30000;

        internal const int miBONUS_LIVE_EVERY = 10000;

        internal static Color moSCORE_BACK_COLOR_TRANSITION = Color.White;
        internal const double mdSCORE_BACK_COLOR_TRANSITION_NORMAL = 0.5;
        internal const double mdSCORE_BACK_COLOR_TRANSITION_MIN = 0.3;
        internal const double mdSCORE_BACK_COLOR_TRANSITION_MAX = 0.7;

        internal cPlayers mParentPlayers;
        internal int miIndex;
        internal string msName;
        internal string msDefaultUserName;
        internal Color moNameBackColor;
        internal Color moScoreBackColor;
        internal double mdScore;
        /// <summary>
        /// While this is set, GivePoints doubles each award or penalty. NewGame and NewBall clear
        /// it.
        /// </summary>
        internal bool mbDoubleScore;

        internal cPlayer(cPlayers vParentPlayers, int viIndex, string vsName, string vsDefaultUserName,
                         cPaintArgs vArgs) {
            mParentPlayers = vParentPlayers;
            miIndex = viIndex;
            msName = vsName;
            msDefaultUserName = vsDefaultUserName;
            // The name colour is fixed here from the bat mid colour at this player's index. The
            // score colour is recomputed by SetScoreBackColor.
            moNameBackColor = cColors.ColTransition(vArgs.moBatMid[viIndex], moSCORE_BACK_COLOR_TRANSITION,
                                                    mdSCORE_BACK_COLOR_TRANSITION_NORMAL);
            mdScore = 0;
            // NewBall calls RefreshInfo through mParentPlayers, so the parent must be assigned
            // before this call.
            NewBall(vArgs);
        }

        internal void Dispose() {
            mParentPlayers = null;
        }

        internal void NewGame(bool vbDummy) {
            mdScore = 0;
            mbDoubleScore = false;
        }

        internal void NewBall(cPaintArgs vArgs) {
            mbDoubleScore = false;
            SetScoreBackColor(vArgs, mdSCORE_BACK_COLOR_TRANSITION_NORMAL);
        }

        internal void GivePoints(double vdPoints) {
            if (mbDoubleScore) {
                vdPoints *= 2;
            }
            // Penalties cannot push the score below zero: a score of 300 plus -1000 gives 0.
            mdScore = Math.Max(mdScore + vdPoints, 0);
            // A bonus life is granted when the gV.DivFloor quotient of the new score by
            // miBONUS_LIVE_EVERY is above the same quotient for the score minus vdPoints.
            if (gV.DivFloor(Convert.ToInt32(mdScore), miBONUS_LIVE_EVERY) > gV.DivFloor(Convert.ToInt32(mdScore - vdPoints), miBONUS_LIVE_EVERY)) {
                mParentPlayers.miLives += 1;
            }
            mParentPlayers.RefreshInfo();
        }

        /// <summary>
        /// Only the name and the score are written, and Load reads them back in this order. The
        /// colours and the double flag stay as they are.
        /// </summary>
        internal void Save(cDataWriter vDwr) {
            vDwr.Write(msName);
            vDwr.Write(mdScore);
        }

        internal void Load(cDataReader vDrd) {
            msName = vDrd.ReadString();
            mdScore = vDrd.ReadDouble();
        }

        internal void SetScoreBackColor(cPaintArgs vArgs, double vdTransition) {
            moScoreBackColor = cColors.ColTransition(vArgs.moBatMid[miIndex], moSCORE_BACK_COLOR_TRANSITION, vdTransition);
            mParentPlayers.RefreshInfo();
        }

    }

}
