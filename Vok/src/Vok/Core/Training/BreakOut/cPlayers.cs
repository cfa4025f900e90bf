/*
 * Holds the players of a breakout session, their shared lives, and the painting of an info strip.
 * A subclass supplies the picture through the abstract PicInfo members and the key texts through
 * KeyInfos. Both cPlayer objects are always created, and miNPlayer decides how many of them take
 * part in loops, saving and painting. Score and life changes flow through GivePoints and
 * DecreaseLives into each cPlayer, which calls RefreshInfo; that call only invalidates the
 * picture. Info_Paint then redraws the player-count cells, the score cells, the lives and the key
 * hints, and stores pixel spans and a tooltip text in fields.
 */
namespace Vok.Core.Training.BreakOut {
    using System;
    using System.Drawing;
    using System.Text;
    using Vok.Core.UI;

    public abstract class cPlayers {

        protected internal const int miN_PLAYER_MAX = 2;

        internal const int miN_PLAYER_START = 1;

        internal const int miLIVES_START = 3;

        internal const bool mbSHOW_NAME = false;

        /// <summary>
        /// This penalty is applied to each affected player when a life is lost. It passes through
        /// cPlayer.GivePoints, so double score doubles it and the score still cannot drop below
        /// zero.
        /// </summary>
        internal const double miPOINTS_FOR_LOSS_OF_LIFE = -1000;

        protected internal const string msKEYS_EQUAL = " = ";

        /// <summary>
        /// A life is drawn as a bat 6 px wide with 1 px between bats, so each life takes a 7 px
        /// slot.
        /// </summary>
        private const int miLIVE_WIDTH_px = 6;

        private const int miGAP_LIVE_px = 1;

        internal double mdFPS;

        /// <summary>
        /// The array always has two entries, created in the constructor, and only the first
        /// miNPlayer of them take part.
        /// </summary>
        internal cPlayer[] mPlayer = new cPlayer[2];
        internal static int miREQ_VERSION = gV.MaxInt(new[] { 30000, cPlayer.miREQ_VERSION });
        private static readonly Color moInfo = Color.Black;

        internal static Pen mpenCurNPlayer = new Pen(moInfo);
        private string msReactionTime;

        protected internal int miNPlayer;
        internal int miLives;

        protected internal int miInfoKeysLeft_px;

        protected internal int miInfoKeysRight_px;

        /// <summary>
        /// These hold the left and right x of the two player-count cells painted by Info_Paint: [5,
        /// 65] for the first cell and [68, 128] for the second.
        /// </summary>
        protected internal int[] miInfoLeft_px = new int[2];

        protected internal int[] miInfoRight_px = new int[2];

        protected internal string msInfoKeysToolTip;

        private static readonly Font mfntNPlayerSel = gV.NewSecureFont("Arial", 8.25F, FontStyle.Bold);
        private static readonly Font mfntNPlayerNotSel = gV.NewSecureFont("Arial", 8.25F);
        private static readonly Font mfntName = gV.NewSecureFont("Arial", 8.25F, FontStyle.Bold);
        private static readonly Font mfntScore = gV.NewSecureFont("Arial", 8.25F, FontStyle.Bold);
        private static readonly Font mfntKeys = gV.NewSecureFont("Arial", 8.25F, FontStyle.Bold);

        private static cTextRenderer mTextRendererNPlayerSel = new cTextRenderer(mfntNPlayerSel, 1F, 1F);
        private static cTextRenderer mTextRendererNPlayerNotSel = new cTextRenderer(mfntNPlayerNotSel, 1F, 1F);
        private static cTextRenderer mTextRendererName = new cTextRenderer(mfntName, 1F, 1F);
        private static cTextRenderer mTextRendererScore = new cTextRenderer(mfntScore, 1F, 1F);
        private static cTextRenderer mTextRendererKeys = new cTextRenderer(mfntKeys, 1F, 1F);

        private static readonly Color moInfoCDev = Color.DarkGray;
        private static readonly Font mfntFPS = gV.NewSecureFont("Arial", 8.25F);
        private static cTextRenderer mTextRendererFPS = new cTextRenderer(mfntFPS, 1F, 1F);

        protected internal cPlayers(cPaintArgs vPaintArgs, string vsDefaultUserName, cUI vUI) {
            miLives = miLIVES_START;
            // Both players are created even though play starts with one, so raising miNPlayer
            // needs no new objects.
            for (int i = 0; i < 2; i++) {
                mPlayer[i] = new cPlayer(this, i, gV.Tx(vUI.Res(9544, "Spieler ~1"), gV.DataStr(i + 1)), vsDefaultUserName, vPaintArgs);
            }
            miNPlayer = miN_PLAYER_START;
        }

        protected internal virtual void Dispose() {
            for (int i = 0; i < miNPlayer; i++) {
                mPlayer[i].Dispose();
            }
        }

        /// <summary>
        /// Stream layout: the player count, then the name and score of each active player, then the
        /// lives. Load must read in the same order.
        /// </summary>
        internal void Save(cDataWriter vDwr) {
            vDwr.Write(miNPlayer);
            for (int i = 0; i < miNPlayer; i++) {
                mPlayer[i].Save(vDwr);
            }
            vDwr.Write(miLives);
        }

        internal void Load(cDataReader vDrd) {
            miNPlayer = vDrd.ReadInt32();
            // Players beyond the loaded count keep their current name and score.
            for (int i = 0; i < miNPlayer; i++) {
                mPlayer[i].Load(vDrd);
            }
            miLives = vDrd.ReadInt32();
        }

        internal void NewGame() {
            miLives = miLIVES_START;
            for (int i = 0; i < miNPlayer; i++) {
                mPlayer[i].NewGame(true);
            }
        }

        internal void NewBall(cPaintArgs vArgs) {
            for (int i = 0; i < miNPlayer; i++) {
                mPlayer[i].NewBall(vArgs);
            }
        }

        /// <summary>
        /// With a trap given, each player who protected it causes a penalty to the player
        /// viPlayerSwap places further on, modulo the count. For example, with two players and
        /// viPlayerSwap 1, protection by player 0 penalises player 1. If nobody protected the trap,
        /// every active player is penalised. Without a trap no points change. In all cases lives
        /// drop by one but never below zero.
        /// </summary>
        internal void DecreaseLives(cWall vLastTrap, int viPlayerSwap) {
            if (vLastTrap != null) {
                bool bAtLeastOneProtected = false;
                for (int i = 0; i < miNPlayer; i++) {
                    if (vLastTrap.mbProtectedByPlayer[i]) {
                        int j = (i + viPlayerSwap) % miNPlayer;
                        mPlayer[j].GivePoints(miPOINTS_FOR_LOSS_OF_LIFE);    
                        bAtLeastOneProtected = true;
                    }
                }
                if (!bAtLeastOneProtected) {
                    for (int i = 0; i < miNPlayer; i++) {
                        mPlayer[i].GivePoints(miPOINTS_FOR_LOSS_OF_LIFE);
                    }
                }
            }
            miLives = Math.Max(miLives - 1, 0);
            RefreshInfo();
        }

        internal void IncreaseLives() {
            miLives += 1;
            RefreshInfo();
        }

        /// <summary>
        /// This only invalidates the picture; the redrawing itself is left to Info_Paint.
        /// </summary>
        protected internal void RefreshInfo() {
            PicInfoInvalidate();
        }

        protected internal abstract bool PicInfoIsDefined { get; }

        protected internal abstract void PicInfoInvalidate();
        protected internal abstract Size PicInfoClientSize { get; }

        protected internal abstract Color PicInfoBackColor { get; }

        protected internal abstract string[] KeyInfos(int viPlayerCount, cUI vUI);

        /// <summary>
        /// A negative viPlayerToCredit splits the points evenly, so 100 points with two players
        /// gives each player 50. Otherwise only the player with that index is credited, and an
        /// index at or above miNPlayer credits nobody.
        /// </summary>
        internal void GivePoints(int viPoints, int viPlayerToCredit) {
            for (int i = 0; i < miNPlayer; i++) {
                if (viPlayerToCredit < 0) {
                    mPlayer[i].GivePoints(1.0 * viPoints / miNPlayer);
                } else if (viPlayerToCredit == i) {
                    mPlayer[i].GivePoints(viPoints);
                }
            }
        }

        internal void ShowReactionTime_DEV(string vsText) {
            // The text is stored and the picture invalidated only when gV.Confirm(false) holds.
            if (gV.Confirm(false)) {
                msReactionTime = vsText;
                PicInfoInvalidate();
            }
        }

        private enum nAlign {
            Left = 0,
            Centre = 1,
            Right = 2
        }

        /// <summary>
        /// Does nothing unless the subclass has a picture and a session is given. Layout from the
        /// left: the two player-count cells, then the centred block of score cells and lives, then
        /// the key hints drawn leftward from the right edge.
        /// </summary>
        public void Info_Paint(cSession vSession, Graphics g, cPaintArgs vArgs) {
            if (PicInfoIsDefined) {
                if (vSession != null) {
                    g.Clear(PicInfoBackColor);
                    cUI UI = vSession.mUI;
                    Size sizClient = PicInfoClientSize;
                    // The count cells are 60 px wide with a 3 px gap, a step of 63, starting at x
                    // = 5.
                    int x = 5;
                    for (int n = 0; n < 2; n++) {
                        string NString = null;
                        if (n == 0) {
                            NString = UI.Res(9253, "1 Spieler");
                        } else {
                            NString = gV.Tx(UI.Res(9254, "~1 Spieler {{Plural!}}"), gV.CultStr(n + 1, true));
                        }
                        miInfoLeft_px[n] = x;
                        miInfoRight_px[n] = x + 60;
                        cTextRenderer _TextRenderer = null;
                        // The cell for the current player count gets bold text and an outline.
                        // DrawRectangle with width 59 covers all 60 px of the cell.
                        if (n + 1 == miNPlayer) {
                            _TextRenderer = mTextRendererNPlayerSel;
                        } else {
                            _TextRenderer = mTextRendererNPlayerNotSel;
                        }
                        _TextRenderer.Text = NString;
                        _TextRenderer.DrawText(g, x + gV.HalfFloor(60 - _TextRenderer.Width()), gV.HalfFloor(sizClient.Height - _TextRenderer.Height()), moInfo);
                        if (n + 1 == miNPlayer) {
                            g.DrawRectangle(mpenCurNPlayer, x, 0, 59, sizClient.Height - 1);
                        }
                        x += 63;
                    }
                    if (gV.Confirm(false)) {
                        if (gV.StrHasContent(msReactionTime)) {
                            mTextRendererFPS.Text = msReactionTime;
                            mTextRendererFPS.DrawText(g, x, gV.HalfFloor(sizClient.Height - mTextRendererFPS.Height()), moInfoCDev);
                        }
                    }

                    // The score block is centred. Each player takes 73 (name) + 11 (gap) + 72
                    // (score) + 5, plus 50 for the lives. So one player needs 211 px and two need
                    // 372, and the block starts at half the width minus half of that.
                    int xScore = gV.HalfFloor(sizClient.Width);
                    int wPlayerAndScore = 50 + miNPlayer * (73 + 11 + 72 + 5);
                    x = xScore - gV.HalfFloor(wPlayerAndScore);
                    for (int i = 0; i < 2; i++) {
                        if (i + 1 <= miNPlayer) {
                            cPlayer popPlayer = mPlayer[i];
                            if (popPlayer != null) {
                                int j;
                                for (j = 1; j <= 2; j++) {
                                    // Player 1 is drawn name then score, and player 2 score then
                                    // name, so both score cells sit next to the lives area in the
                                    // middle.
                                    bool bName = i == 0 ? j == 1 : j == 2;
                                    int cellWidth = 0;
                                    Color backColor = default(Color);
                                    cTextRenderer _TextRenderer = null;
                                    nAlign alignment = nAlign.Left;
                                    if (bName) {

                                        cellWidth = 73;
                                        // When this holds, the name cell is skipped but its width,
                                        // and the 11 px gap when it comes first, is still added,
                                        // so the score cells keep their positions.
                                        if (gV.Confirm(!mbSHOW_NAME)) {
                                            x += cellWidth;
                                            if (j >= 2) {
                                                continue;
                                            } else {
                                                x += 11;
                                                continue;
                                            }
                                        }
                                        backColor = popPlayer.moNameBackColor;
                                        _TextRenderer = mTextRendererName;
                                        _TextRenderer.Text = popPlayer.msName;
                                        alignment = nAlign.Centre;

                                    } else {

                                        cellWidth = 72;
                                        backColor = popPlayer.moScoreBackColor;
                                        _TextRenderer = mTextRendererScore;
                                        // The score is shown as a whole number through
                                        // Convert.ToInt32, which rounds to the nearest integer.
                                        _TextRenderer.Text = gV.CultStr(Convert.ToInt32(popPlayer.mdScore), true);
                                        alignment = nAlign.Centre;

                                    }
                                    SolidBrush soBrush = new SolidBrush(backColor);
                                    g.FillRectangle(soBrush, x, 0, cellWidth, sizClient.Height);
                                    soBrush.Dispose();
                                    int textY = gV.HalfFloor(sizClient.Height - _TextRenderer.Height());
                                    int textX = 0;
                                    switch (alignment) {
                                        case nAlign.Left:
                                            textX = 2;
                                            break;
                                        case nAlign.Centre:
                                            textX = gV.HalfFloor(cellWidth - _TextRenderer.Width());
                                            break;
                                        case nAlign.Right:
                                            textX = cellWidth - 2 - _TextRenderer.Width();
                                            break;
                                    }
                                    _TextRenderer.DrawText(g, x + textX, textY, moInfo);
                                    x += cellWidth;
                                    if (j < 2) {
                                        x += 11;
                                    }
                                }
                                x += 5;
                                if (i == 0) {
                                    // Lives are capped at gV.DivFloor(50, 7) slots. The row of n
                                    // bats, n*6 + (n-1)*1 px wide (20 px for three lives), is
                                    // centred in the 50 px area and drawn with the first player's
                                    // bat brushes.
                                    int iMaxLives = Math.Min(miLives, gV.DivFloor(50, miLIVE_WIDTH_px + miGAP_LIVE_px));
                                    int wLives = iMaxLives * miLIVE_WIDTH_px + (iMaxLives - 1) * miGAP_LIVE_px;
                                    int xLives = x + gV.HalfFloor(50 - wLives);
                                    for (j = 0; j < iMaxLives; j++) {
                                        PaintBat(g, sizClient, xLives, 1, vArgs);
                                        xLives += miLIVE_WIDTH_px + miGAP_LIVE_px;
                                    }
                                    // These 5 px after the lives match the 5 px added before them.
                                    x += 5 + 50;
                                }
                            }
                        } else {
                            break;
                        }
                    }
                    string cursorText = "↑/↓/←/→";
                    string[] keyInfos = KeyInfos(miNPlayer, UI);
                    // The tooltip text is rebuilt on every paint, whether or not the key hints are
                    // shown.
                    StringBuilder msbTooltip = new StringBuilder();
                    // xMin is the right end of the score block, and key texts are shortened so
                    // they do not extend left of it.
                    int xMin = x;
                    x = sizClient.Width - 5;
                    miInfoKeysRight_px = x;
                    msbTooltip.AppendLine(UI.Res(9284, "Tastaturbelegung oben/unten/links/rechts/Feuer:"));
                    for (int p = 0; p < miNPlayer; p++) {
                        if (miNPlayer > 1) {
                            msbTooltip.Append("* ");
                            msbTooltip.Append(gV.Tx(UI.Res(9285, "Spieler ~1:"), gV.CultStr(p + 1, true)));
                            msbTooltip.Append(" ");
                        }
                        // In the tooltip, key texts that start with the arrow symbols get the
                        // resource word for cursor keys in front of them.
                        if (gV.StrBeginsWithB(keyInfos[p], cursorText)) {
                            msbTooltip.Append(UI.Res(9286, "Cursortasten") + " ");
                        }
                        msbTooltip.AppendLine(keyInfos[p]);
                    }
                    msbTooltip.Append(UI.Res(9287, "Mausklick = Tastaturbelegung ein/ausblenden"));
                    if (vSession.mTrainOpt != null && vSession.mTrainOpt.mbTrazShowKeys) {
                        // Keys are painted right to left, starting with the last player, so the
                        // first player's hints end up leftmost, with 12 px between players.
                        for (int p = miNPlayer - 1; p >= 0; p -= 1) {
                            x = PaintBatAndText(g, sizClient, x, p + 1, keyInfos[p], vArgs, xMin);
                            if (p > 0) {
                                x -= 12;
                            }
                        }
                    } else {
                        // When key hints are hidden, a framed label is drawn at the right edge
                        // instead.
                        mTextRendererKeys.Text = " " + UI.Res(9288, "Tasten") + " ";
                        mTextRendererKeys.DrawText(g, x - mTextRendererKeys.Width(), gV.HalfFloor(sizClient.Height - mTextRendererKeys.Height()), moInfo);
                        x -= mTextRendererKeys.Width();
                        g.DrawRectangle(mpenCurNPlayer, x, 0, mTextRendererKeys.Width() - 1, sizClient.Height - 1);
                    }
                    // After this, miInfoKeysLeft_px and miInfoKeysRight_px span whichever key area
                    // was drawn.
                    miInfoKeysLeft_px = x;
                    msInfoKeysToolTip = msbTooltip.ToString();
                    if (gV.Confirm(false)) {
                        // The frame rate is drawn 8 px left of the key area, under the same
                        // gV.Confirm(false) test.
                        mTextRendererFPS.Text = gV.Tx("~1 fps", gV.CultStr(mdFPS, 0, true, false));
                        mTextRendererFPS.DrawText(g, x - 8 - mTextRendererFPS.Width(), gV.HalfFloor(sizClient.Height - mTextRendererFPS.Height()), moInfoCDev);
                    }
                }
            }
        }

        /// <summary>
        /// Draws vsText right-aligned at viXRight_px with a bat 7 px further left, and returns the
        /// new left edge. If text plus bat would cross viXMin_px, the text is cut before its last
        /// msKEYS_EQUAL and trimmed, repeating as needed: "A = B = C" becomes "A = B", then "A". If
        /// no separator remains and it still does not fit, nothing is drawn and viXRight_px is
        /// returned unchanged.
        /// </summary>
        private int PaintBatAndText(Graphics g, Size vsizClient, int viXRight_px, int viPlayer, string vsText, cPaintArgs vArgs, int viXMin_px) {
            mTextRendererKeys.Text = vsText;
            while (viXRight_px - mTextRendererKeys.Width() - 7 - 0 < viXMin_px) {
                int i = vsText.LastIndexOf(msKEYS_EQUAL, StringComparison.Ordinal);
                if (i < 0) {
                    return viXRight_px;
                } else {
                    vsText = vsText.Substring(0, i).Trim();
                    mTextRendererKeys.Text = vsText;
                }
            }
            mTextRendererKeys.DrawText(g, viXRight_px - mTextRendererKeys.Width(), gV.HalfFloor(vsizClient.Height - mTextRendererKeys.Height()), moInfo);
            viXRight_px -= mTextRendererKeys.Width();
            viXRight_px -= 7;
            PaintBat(g, vsizClient, viXRight_px, viPlayer, vArgs);
            return viXRight_px;
        }

        /// <summary>
        /// Draws a vertical bat in player viPlayer's brushes; viPlayer is 1-based and used as index
        /// viPlayer - 1. The mid rectangle spans viX_px to viX_px + 6, and the end ellipses of
        /// radius 3 sit dLength above and below mid-height. With a 20 px client height, dLength is
        /// 5, so the end centres lie at y 5 and 15.
        /// </summary>
        private void PaintBat(Graphics g, Size vsizClient, int viX_px, int viPlayer, cPaintArgs vArgs) {
            double dRadius = 3;
            double dLength = (vsizClient.Height) * 0.4 - dRadius;
            cVector vecCentre = new cVector(viX_px + dRadius, vsizClient.Height / 2.0);
            cVector vecTop = vecCentre.Subtract(0, dLength);
            cVector vecBottom = vecCentre.Add(0, dLength);
            g.FillEllipse(vArgs.mbruBatEnds[viPlayer - 1], cPaintArgs.RectangleOfCircleNoFac(vecTop, dRadius, true));
            g.FillEllipse(vArgs.mbruBatEnds[viPlayer - 1], cPaintArgs.RectangleOfCircleNoFac(vecBottom, dRadius, true));
            g.FillRectangle(vArgs.mbruBatMid[viPlayer - 1], cPaintArgs.RectangleOfEdgesNoFac(vecTop.Subtract(3, 0), vecBottom.Add(3, 0), true));
        }
    }
}
