/*
 * Runs a memory card game over vocabulary entries: the player turns two cards, and if both belong
 * to the same entry the pair is scored and taken out. uMemo keeps two halves, each with a full and
 * a mini view, plus two display controls; TurnCard fills the next free half through TurnCardText,
 * CalcVP and CalcVPMini, and NextPlayer2 clears the halves again. Calls must come in order:
 * constructor, New2, then PrepareShow before any game call, and EndShow drops the session
 * references again. Scoring, player login and logout, pauses and the cancel path share the
 * turned-half counter, the cheat and repeat-player flags and a question stop watch.
 */
using System;
using System.Drawing;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.Med.Play;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.VP;


namespace Vok.Core.Training.Memo
{

  public class uMemo : IuFrameChildTrainOrEdit
  {

    /// <summary>
    /// Measures the current player's turn; NextPlayer2 adds its reading to that player's time and
    /// restarts it, and PauseBegin/PauseEnd stop and resume it around dialogs.
    /// </summary>
    cStopWatch StopWatchQA = new cStopWatch();
    cMemoWmfs mWmfs;
    public cMemoWmfs Wmfs
    {
      get
      {
        return mWmfs;
      }
    }

    /// <summary>
    /// The two turned card halves, indexed by mjHALF_A and mjHALF_B; only the first
    /// miHalvesTurnedCount of them hold a turned card.
    /// </summary>
    cHalfMemo[] Half = new cHalfMemo[miHALF_COUNT];
    /// <summary>
    /// Shortcut returned by the login dialog for a player without a user record; Login treats it as
    /// a guest and allows it more than once.
    /// </summary>
    internal const string msUNREGISTERED_USER = "*";
    const int miHALF_COUNT = 2;
    public const int mjHALF_A = 0;
    public const int mjHALF_B = 1;
    /// <summary>
    /// Indexes into VDisps for the first and second turned card, used when colouring both displays
    /// after a pair is found.
    /// </summary>
    const int miPIC_1 = 0;
    const int miPIC_2 = 1;
    cUI mUI;
    /// <summary>
    /// Optional callback that redraws a single card on the board; every call site checks it for
    /// null first.
    /// </summary>
    DrawOrInvalidateCard mdelDrawOrInvalidateCard;

    /// <summary>
    /// Display controls for the two halves, set in New2; VDisp(i) reads from here without a range
    /// check, so i must be 0 or 1.
    /// </summary>
    cVDispUI[] VDisps = new cVDispUI[miHALF_COUNT];

    public bool HasImagesForQAndA
    {
      get
      {
        return ((mWmfs != null) && mWmfs.HasQAndAImage);
      }
    }

    public bool SuggestHatch
    {
      get
      {
        // True when the picture collection has no files but the game data has a question/answer
        // image; reads mWmfs without a null check, so it needs PrepareShow first.
        return (!HasImages && mWmfs.HasQAndAImage);
      }
    }

    public bool GameStarted
    {
      get
      {
        return ((mWmfs != null) && mWmfs.mbGameStarted);
      }
    }

    public int RemainingPairsCount
    {
      get
      {
        return mCards.miNPairs;
      }
    }

    public string RemainingPairsText
    {
      get
      {
        return mUnitOpt.RemainingPairsText(mUI);
      }
    }

    cVPLayoutScale mVPLayoutScale = new cVPLayoutScale();
    cVPLayoutArgs mSmVPLayoutArgs = new cVPLayoutArgs(gM.nCT.QU);
    cVPLayoutScale mSmVPLayoutScale = new cVPLayoutScale();
    cSession mSession;
    cMemoCards mCards;
    cMemoPlayers mPlayers;
    cMemoPlayerUI[] mPlayerUIs;
    public cMemoCards Cards
    {
      get
      {
        return mCards;
      }
    }

    public bool IsTextVisible
    {
      set
      {
        mbTextVisible = value;
      }
    }

    cControlBlock mControlBlock;
    /// <summary>
    /// Count of halves turned this turn, 0 to 2; TurnCard raises it and NextPlayer2, CalcGame2 and
    /// a continued unit reset it to 0.
    /// </summary>
    int miHalvesTurnedCount; // Für Anzahl der geöffneten Bilder
    /// <summary>
    /// Set when a pair is found without cheating so NextPlayer2 keeps the same player; cleared on a
    /// miss or when the current player logs out.
    /// </summary>
    bool mbRepeatPlayer;
    /// <summary>
    /// Set by CmdCheat just before it turns the partner card, so TurnCard marks that pair as found
    /// by cheating and gives no points.
    /// </summary>
    bool mbCheating;
    /// <summary>
    /// Becomes true once the second half is turned; passed on so the answer-side info and sentence
    /// controls can be enabled.
    /// </summary>
    bool mbAnswerVisible;
    DateTime mtPauseBeginDate;
    bool mbTextVisible;


    /// <summary>
    /// Binds the two display controls to the full views of Half[0] and Half[1], question layout on
    /// the left and answer layout on the right; it reads Half, so it must run after the
    /// constructor.
    /// </summary>
    public void New2(cControlBlock vControlBlock, cVDispUI vVDisp1, cVDispUI vVDisp2, cMemoPlayerUI[] vPlayerUIs)
    {
      mControlBlock = vControlBlock;

      vVDisp1.VP = Half[0].mVP;
      vVDisp1.LayoutArgs = new cVPLayoutArgs(gM.nCT.QU);
      vVDisp1.LayoutArgs.SetInsetMemo();
      VDisps[0] = vVDisp1;

      vVDisp2.VP = Half[1].mVP;
      vVDisp2.LayoutArgs = new cVPLayoutArgs(gM.nCT.AN);
      vVDisp2.LayoutArgs.SetInsetMemo();
      VDisps[1] = vVDisp2;

      mPlayerUIs = vPlayerUIs;
    }


    public class cShowArgs : cShowArgsFrameChildTrain
    {
      internal cShowArgs(IuTrainFrame vuFrame, bool vbContinueUnit) : base(vuFrame, vbContinueUnit)
      {
      }
    }

    cShowArgs mShowArgs;

    cAct mAct;
    cVF mVF;

    cUnitMemo mUnitOpt;
    cAbfs mAbfs;


    /// <summary>
    /// Creates both halves with their control side and sets the small inset for the mini views
    /// painted onto cards; session objects are only fetched later in PrepareShow.
    /// </summary>
    public uMemo(cSession vSession, DrawOrInvalidateCard vdelDrawOrInvalidateCard)
    {
      mSession = vSession;
      mUI = mSession.mUI;
      mdelDrawOrInvalidateCard = vdelDrawOrInvalidateCard;

      Half[0] = new cHalfMemo(cHalf.nControls.Left);
      Half[1] = new cHalfMemo(cHalf.nControls.Right);
      mSmVPLayoutArgs.SetInsetMemoSmall();
    }


    /// <summary>
    /// Caches the session's current unit parts (cards, players, entries, images) for the game calls
    /// that follow, then disables the info, sentence and audio controls and clears the media replay
    /// stacks so no earlier turn can be replayed.
    /// </summary>
    public void PrepareShow(cShowArgs vArgs)
    {
      mShowArgs = vArgs;

      mAct = mSession.Act;
      mVF = mAct.mVF;
      mUnitOpt = (cUnitMemo)mSession.UnitOpt;
      mAbfs = mUnitOpt.mAbfs;
      mCards = mUnitOpt.mCards;
      mPlayers = mUnitOpt.mPlayers;
      mWmfs = mUnitOpt.mWmfs;

      mSession.RefreshHelpOnVF();
      mControlBlock.DisableInfo();
      mControlBlock.DisableSent();
      mControlBlock.DisableAudio(mSession.mTrainOpt);
      cMedia.ClearReplayStacks();
    }


    public void EndShow()
    {
      mShowArgs = null;

      mAct = null;
      mVF = null;
      mUnitOpt = null;
      mAbfs = null;
      mCards = null;
      mPlayers = null;
      mWmfs = null;
    }


    /// <summary>
    /// Starts the game in the player list and fills slot 0 from the logged-in user; the loop
    /// assumes four player UI slots and clears their pair and point counters, then sets the
    /// remaining pairs to the number of entries in the unit.
    /// </summary>
    public void InitPlayers()
    {
      int i;

      mPlayers.StartGame();
      mPlayers.Player(0).Init(mSession.mUser.Shortcut, mSession.mUser.msName);
      mPlayerUIs[0].FromPlayer(mPlayers.Player(0));
      for (i = 0; i < 4; i++)
      {
        cMemoPlayerUI gPlayerUI = mPlayerUIs[i];
        gPlayerUI.PairsFound = 0;
        gPlayerUI.Points = 0;
      }
      mCards.miNPairs = mAbfs.Count;
    }


    /// <summary>
    /// Saves the user, hides and restyles both displays, restarts the exam time and the cheat flag,
    /// and restarts the turn stop watch at 0.
    /// </summary>
    public void InitVDisplayAndTimers()
    {
      int i;
      cVDispUI vVDispUI;

      mSession.SaveUser();
      for (i = 0; i < 2; i++)
      {
        vVDispUI = VDisp(i);
        vVDispUI.Invalidate();
        vVDispUI.AllowPaint = false;
        Half[i].mbVPMiniAllowPaint = false;
        SetPicStyle(vVDispUI);
      }

      mUnitOpt.mtExamOffsetDateTime = DateTime.Now;
      mUnitOpt.miTimeSum_cs = 0;
      mbCheating = false;
      // A continued unit resets the turned halves and answer state here; a new unit resets the
      // players' summed time instead.
      if (mShowArgs.IsContinueUnit)
      {
        mbAnswerVisible = false;
        mbRepeatPlayer = false;
        miHalvesTurnedCount = 0;
      }
      else
      {
        mPlayers.ResetTimeSum();
      }

      StopWatchQA.SWSet(0.0);
    }



    /// <summary>
    /// Reinitialises the full and mini views of both halves with the same memo/crossword picture
    /// style; OptionsSet2 calls it after options change.
    /// </summary>
    void InitializeVP()
    {
      for (int i = 0; i < 2; i++)
      {
        cHalfMemo gHalf = Half[i];
        gHalf.mVP.Initialize(mSession, mVF, mUnitOpt, gM.mSpellWrong, cPicStyle.nType.MemoCross);
        gHalf.mVPMini.Initialize(mSession, mVF, mUnitOpt, gM.mSpellWrong, cPicStyle.nType.MemoCross);
      }
    }




    /// <summary>
    /// Q ranges go to half A, all others to half B; Range2 decides whether all info is shown
    /// instead of the next step.
    /// </summary>
    public void CmdAddInfo(cControlBlock.nRange veRange)
    {
      int vjHalf;

      vjHalf = cControlBlock.RangeQ(veRange) ? mjHALF_A : mjHALF_B;
      DisplayInfo(vjHalf, cControlBlock.Range2(veRange));
    }


    /// <summary>
    /// Adds info text to the half's entry, then redraws it with the scroll bar moved to the bottom
    /// (position 1) so the new lines are visible.
    /// </summary>
    void DisplayInfo(int vjHalf, bool vbDisplayAll)
    {
      var gHalf = Half[vjHalf];

      gHalf.mVP.VEntry.DisplayInfo(vbDisplayAll, gHalf.miVisiblePhrCount);
      CalcVP(vjHalf, true, 1, false);
    }



    /// <summary>
    /// Shows more example sentences in a half and plays audio for just the new ones: with 1
    /// sentence visible before and 3 after, positions 1 to 2 are played.
    /// </summary>
    public void CmdAddSent(cControlBlock.nRange veRange)
    {
      int 
        vjHalf,
        viPhrCountBefore;
      cHalfMemo gHalf;

      vjHalf = cControlBlock.RangeQ(veRange) ? mjHALF_A : mjHALF_B;
      gHalf = Half[vjHalf];

      viPhrCountBefore = gHalf.miVisiblePhrCount;

      gHalf.AddSentInMx(cControlBlock.Range2(veRange));
      CalcVP(vjHalf, true, 1, false);

      cMedia.PlayMxPos(mSession, mAct, mVF, gHalf.mVP, gHalf.miLang, gHalf.meCT,
        false, true, viPhrCountBefore,
        gHalf.miVisiblePhrCount - 1, false, false, true, true,
        mUnitOpt, null, gHalf.meControls, mControlBlock.EnableAudio, false, null);
    }



    /// <summary>
    /// Needs one turned card; it then searches the board for the other card with the same entry
    /// number and turns it with the cheat flag set, so TurnCard counts the pair without points.
    /// With two halves already turned, TurnCard returns at once and nothing changes.
    /// </summary>
    public void CmdCheat()
    {
      if (miHalvesTurnedCount < 1)
      {
        gM.OS.MsgBox(mUI.Res(2352, "Bitte klicken Sie zuerst auf eines der Kärtchen!"), mUI.Res(2353, "Memo-Spiel"),
          cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return;
      }
      for (int i = 0; i < mCards.miXYCards; i++)
      {
        if ((i != Half[0].mjCard) && (mCards[i].miAbfNum == mCards[Half[0].mjCard].miAbfNum))
        {
          mbCheating = true;
          TurnCard(i);
          break;
        }
      }
    }



    /// <summary>
    /// Logs a player into the clicked slot through the login dialog. It stops on a cancelled
    /// dialog, an empty shortcut, or a registered user who is already playing; guests are set up by
    /// slot index instead of by user.
    /// </summary>
    public void Login(cMemoPlayerUI vPlayerUI)
    {
      string sUserShortcut, sUserName;
      int vjPlayer;
      cMemoPlayer gPlayer;
      bool bSame;

      uLogin.cLoginResult gLoginResult = mSession.W.ShowWLogin(new uLogin.cShowArgsMemo());
      if (gLoginResult == null)
        return;
      sUserName = gLoginResult.msUserName;
      sUserShortcut = gLoginResult.msUserShortcut;

      if (string.IsNullOrEmpty(sUserShortcut))
        return;
      if ((sUserShortcut != msUNREGISTERED_USER) && (mPlayers.Player(sUserShortcut) != null))
        return;

      vjPlayer = vPlayerUI.Index;
      gPlayer = mPlayers.Player(vjPlayer);

      // Guests ("*") are set up by slot index; registered users by their shortcut and name.
      if (sUserShortcut == msUNREGISTERED_USER)
      {
        gPlayer.Init(vjPlayer, sUserName, mUI);
      }
      else
      {
        gPlayer.Init(sUserShortcut, sUserName);
      }

      vPlayerUI.FromPlayer(gPlayer);

      // check if player with this name already exist: If yes, give this player textbox also the shortcut:
      if (sUserShortcut != msUNREGISTERED_USER)
      {
        // When another slot shows the same name, both slots get the shortcut appended in brackets,
        // so "Anna" becomes "Anna (AB)".
        bSame = false;
        for (int i = 0; i < 4; i++)
        {
          cMemoPlayerUI gPlayerUI = mPlayerUIs[i];
          if ((i != vjPlayer) && (gPlayerUI.Name == sUserName))
          {
            bSame = true;
            gPlayerUI.Name += " (" + mPlayers.Player(i).msPlayerShortcut + ")";
          }
        }
        if (bSame)
          vPlayerUI.Name = sUserName + " (" + sUserShortcut + ")";
      }

      PlayerVisible(vPlayerUI, vjPlayer, true);
      ShowPlayer(mPlayers.mjCurPlayer);
    }



    /// <summary>
    /// Frees a slot and books its pairs and points to that player first; slot 0 is never logged
    /// out. Returns true when the slot was the current player, telling the caller to move on to the
    /// next player.
    /// </summary>
    public bool Logout2(cMemoPlayerUI vPlayerUI)
    {

      int viPlayer = vPlayerUI.Index;

      if (vPlayerUI.Index > 0)
      { // first player: don't dump anything of the first player ...
        mPlayers.Player(viPlayer).GivePoints(vPlayerUI.PairsFound, vPlayerUI.Points, mUnitOpt, mUI);
        PlayerVisible(vPlayerUI, viPlayer, false);
        vPlayerUI.PairsFound = 0;
        vPlayerUI.Points = 0;
        vPlayerUI.Name = mUI.Res(2354, "Spieler") + " " + gV.CultStr(viPlayer + 1); // viPlayer-Zählung (1,)...
        mPlayers.LogoutPlayer(viPlayer);
      }
      if (mPlayers.mjCurPlayer == viPlayer)
      { // logout of current player:
        mbRepeatPlayer = false;
        return true; // = NextPlayer
      }
      else
      {
        return false; // ^= nothing to do
      }
    }



    /// <summary>
    /// Ends the current turn: books the stop watch time (reading times 100, converted to int) to
    /// the current player, turns the shown halves back on the board, clears both displays and the
    /// session's vocabulary IDs, and passes the turn on unless mbRepeatPlayer is set.
    /// </summary>
    public void NextPlayer2()
    {
      mPlayers.CurPlayer.AddTime(Convert.ToInt32(StopWatchQA.SWTime(60.0) * 100));
      if (miHalvesTurnedCount > 0)
      {
        for (int i = 0; i < miHalvesTurnedCount; i++)
        {
          // The halves are filled in order, so the first miHalvesTurnedCount entries of Half are
          // the ones to reset.
          cHalfMemo gHalf = Half[i];
          cVDispUI gVDispUI = VDisp(i);
          gVDispUI.AllowPaint = false;
          gHalf.mbVPMiniAllowPaint = false;
          gVDispUI.Invalidate();
          SetPicStyle(gVDispUI);
          cMemoCard gCard = mCards.mCards[gHalf.mjCard];
          // zugewiesendes Bild wieder öffnen:
          gCard.meState = (gCard.mjPosX < 0) ? cMemoCard.nState.TurnedAndRight : cMemoCard.nState.Turned;
          Half[i].Clear();
          if (mdelDrawOrInvalidateCard != null)
            mdelDrawOrInvalidateCard(gCard);
        }

        miHalvesTurnedCount = 0;
        mSession.BookVocID = 0;
        mSession.CorrectVocID = 0;
        mbAnswerVisible = false;
      }
      mControlBlock.DisableInfo();
      mControlBlock.DisableSent();
      mControlBlock.DisableAudio(mSession.mTrainOpt);
      cMedia.ClearReplayStacks();

      if (!mbRepeatPlayer)
      {
        mPlayers.SetNextActivePlayer();
        ShowPlayer(mPlayers.mjCurPlayer);
      }

      StopWatchQA.SWSet(0.0);
    }


    /// <summary>
    /// Books the outcome of every pair to its entry. Each pair is visited once, through its part-0
    /// card, by searching for the other card with the same entry number. It counts a pair as asked
    /// when both cards were turned at least once, and as learned when it was taken out (mjPosX &lt;
    /// 0) without cheating (mjPosY not &lt; 0).
    /// </summary>
    void EvaluateMemo()
    {
      int
        vjCard,
        vhAsked;
      cMemoCard gCard;
      cAbf gAbf;
      bool vbLearned;

      // Statistik setzen:
      mUnitOpt.miAsked = 0; // Anzahl der Paare, bei denen mind. 1 V+ gefragt wurde
      mUnitOpt.miLearned = 0; // Anzahl der nicht-falsch-gemerkten Paare
      foreach (cMemoCard loopMemoCard2 in mCards.mCards)
      {
        gCard = loopMemoCard2;
        if (gCard.miAbfNum > 0)
        {
          if (gCard.mjPart == 0)
          {
            vjCard = gCard.miAbfNum;
            gAbf = mAbfs.mAbf[vjCard];

            foreach (cMemoCard loopMemoCard in mCards.mCards)
            {
              if ((loopMemoCard.miAbfNum == vjCard) && !object.ReferenceEquals(gCard, loopMemoCard))
              {
                if ((gCard.miTry > 0) && (loopMemoCard.miTry > 0))
                  mUnitOpt.miAsked++;
                vbLearned = ((gCard.mjPosX < 0) && !(gCard.mjPosY < 0));
                // Tries beyond the first turn of each card add up: tries 3 and 4 give 1 + 2 = 3
                // before HalfFloor, and the result is never below 0.
                vhAsked = Math.Max(gV.HalfFloor(gCard.miTry - 2 + (loopMemoCard.miTry - 2)), 0);
                gAbf.EvaluateMemoOrCrossword(vhAsked + 1, vhAsked * 100, 0, vbLearned);

                if (vbLearned)
                  mUnitOpt.miLearned++;
                break;
              }
            }
          }
        }
      }
    }



    /// <summary>
    /// Composes the text of one half into its full view (vbMini false) or its mini card view.
    /// Without symbols the sentence count is forced to 0, the extra info line is left out and the
    /// info buttons are not updated. Translation halves outside dictation get empty gap blocks and
    /// fill-ins for translation; all others get gaps showing the current text for questions or the
    /// solution for answers. Both paths store the translation matrix in the half for painting.
    /// </summary>
    void CallPPP(cHalfMemo vHalf, bool vbMini, bool vbFirstTime, bool vbWithSymbols)
    {
      cVP vVP;
      cEnableSentResult gESR;
      cVPComposeFormat gF;
      bool vbHideText;

      vVP = vbMini ? vHalf.mVPMini : vHalf.mVP;
      gESR = EnableSent(vHalf);
      if (!vbWithSymbols)
        gESR.miEnableSentCount = 0;

      gF = new cVPComposeFormat();
      vbHideText = (vHalf.meCT == gM.nCT.QU) ? mUnitOpt.mbHideTextQU : mUnitOpt.mbHideTextAN;
      gF.Clear();
      gF.SetLinMainForTrain(vVP.VEntry, gESR.msWrdMx, gESR.msPhrMx);
      if (vbWithSymbols)
        gF.SetLinAddForTrain(mVF.Stys);
      // The single | binds tighter than &&, so this is true only when symbols are shown and either
      // the audio symbol option is on or the text is hidden.
      bool withPhrMed = vbWithSymbols && mSession.mTrainOpt.mbShowMedSymbolAud | vbHideText;
      gF.SetLinMediaForTrain(mUnitOpt.mbHapiUse,
        (vHalf.meCT == gM.nCT.QU) ? mUnitOpt.mbShowIpaQU : mUnitOpt.mbShowIpaAN,
        mSession.mTrainOpt.mbHideIpaPhr, withPhrMed, mVF.Stys);
      gF.SetMedStyle(true, false, cVP.nMedStyle.SmallSymbol, cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete, "");
      if (mUnitOpt.meTrainType != gM.nTT.Dictation && (vHalf.meCont == gM.nAbfCont.Translation))
      {
        gF.SetGapStyle(false, true, cVP.nGapCont.Empty, cVP.nGapStyle.Block, "", "");
        vVP.Compose(gM.nCT.Irrelevant, gF, cVP.nGapWizard.DontUse, gESR.miEnableSentCount, vHalf.meCont, vbHideText, mUI);
        vHalf.msTransMx = vVP.VEntry.TransMatrix(vHalf.msWrdMx, vHalf.msPhrMx);
        vVP.FillInForTranslation(vHalf.miLang, vHalf.meBlock, vHalf.msTransMx, mVF, mSession.mTrainOpt, 0, 0, null, "", null, "");
      }
      else
      {
        if (vHalf.meCT == gM.nCT.QU)
        {
          gF.SetGapStyle(true, true, cVP.nGapCont.Current, cVP.nGapStyle.Block, "", "");
        }
        else
        {
          gF.SetGapStyle(true, true, cVP.nGapCont.Solution, cVP.nGapStyle.Block, "", "");
        }
        cVP.nGapWizard eGW;
        eGW = cVP.nGapWizard.CreateFillIns;
        vVP.Compose(vHalf.meCT, gF, eGW, gESR.miEnableSentCount, vHalf.meCont, vbHideText, mUI);
        vHalf.msTransMx = vVP.VEntry.TransMatrix(vHalf.msWrdMx, vHalf.msPhrMx);
      }

      if (vbWithSymbols)
        EnableInfo(vHalf);
      ControlVis();
    }




    /// <summary>
    /// Works out which example sentences of a word-block half can still be added, counts them for
    /// that side's button and records the first one (1-based) as the next sentence. It returns the
    /// phrase matrix that is to be composed; the half's own matrices are not changed, because only
    /// local strings are reassigned.
    /// </summary>
    cEnableSentResult EnableSent(cHalfMemo vHalf)
    {
      var sWrdMx = vHalf.msWrdMx;
      var sPhrMx = vHalf.msPhrMx;
      if (vHalf.meControls == cHalf.nControls.Left)
      {
        mControlBlock.miNextSentQ = int.MaxValue;
      }
      else
      {
        mControlBlock.miNextSentA = int.MaxValue;
      }
      var iEnableSentCount = 0;
      if (vHalf.meBlock == gM.nBlock.Wrd)
      {
        // A visible count of -1 (sentences off) or one past the end skips the count, so the button
        // gets 0.
        if (vHalf.miVisiblePhrCount >= 0 && vHalf.miVisiblePhrCount < sPhrMx.Length)
        {
          for (var j = vHalf.miVisiblePhrCount; j < sPhrMx.Length; j++)
          {
            if (!gV.StrContainsAtB(sPhrMx, j, '0'))
            {
              if (vHalf.meControls == cHalf.nControls.Left && mControlBlock.miNextSentQ == int.MaxValue)
              {
                mControlBlock.miNextSentQ = j + 1;
              }
              if (vHalf.meControls == cHalf.nControls.Right && mControlBlock.miNextSentA == int.MaxValue)
              {
                mControlBlock.miNextSentA = j + 1;
              }
              iEnableSentCount++;
              if (mSession.mTrainOpt.mhDispSentAbf == 2)
              {
                sPhrMx = gV.StrReplaceMid(sPhrMx, j, '4');
              }
            }
          }
        }
        short vhDispSentAbf = mSession.mTrainOpt.mhDispSentAbf;
        // Display mode 0 blanks every position, mode 1 blanks those from the visible count on:
        // with a visible count of 1 and a length of 3, the first character stays and two '0'
        // follow.
        if (vhDispSentAbf == 0)
        { // hide all
          if (string.IsNullOrEmpty(sPhrMx))
          {
            sPhrMx = "";
          }
          else
          {
            sPhrMx = new string('0', sPhrMx.Length);
          }
        }
        else if (vhDispSentAbf == 1)
        { // show only visible
          var viPC = vHalf.miVisiblePhrCount;
          if (viPC >= 0 && viPC < sPhrMx.Length)
          {
            sPhrMx = sPhrMx.Substring(0, viPC) + new string('0', sPhrMx.Length - viPC);
          }
        }
      }
      if (vHalf.meControls == cHalf.nControls.Left)
      {
        mControlBlock.EnableSentQ(iEnableSentCount);
      }
      else
      {
        mControlBlock.EnableSentA(iEnableSentCount, mbAnswerVisible);
      }
      return new cEnableSentResult(iEnableSentCount, sWrdMx, sPhrMx);
    }



    /// <summary>
    /// Counts the pre-print items, 1-based from 1 to miNPrePrin, that are info symbols, and enables
    /// that many info steps on the half's side; answer-side info also depends on mbAnswerVisible.
    /// </summary>
    int EnableInfo(cHalf vHalf)
    {
      int result;

      result = 0;

      for (int i = 1; i <= vHalf.mVP.miNPrePrin; i++)
      {
        if (vHalf.mVP.mPrePrin[i].meCont == cVP.nCont.SymbolInf)
          // Prinzipiell anzuzeigende Info
          result++;
      }
      if (vHalf.meControls == cHalf.nControls.Left)
      {
        mControlBlock.EnableInfoQ(result);
      }
      else
      {
        mControlBlock.EnableInfoA(result, mbAnswerVisible);
      }

      return result;
    }



    public bool AreTwoHalvesTurned
    {
      get
      {
        return (miHalvesTurnedCount >= miHALF_COUNT);
      }
    }


    /// <summary>
    /// Recomputes both halves after a resize and keeps each scroll position (-1); halves that are
    /// not turned are only hidden.
    /// </summary>
    public void Form_Layout2()
    {
      CalcVP(0, true, -1, false);
      CalcVP(1, true, -1, false);
    }




    public enum nCancelResult
    {
      Abort,
      SaveAndHide,
      EvaluateAndHide,
      Hide
    }



    /// <summary>
    /// Ends the game. It returns Abort when the user declines, SaveAndHide when the unit is
    /// interrupted for later, EvaluateAndHide when the game is scored and at least one pair was
    /// learned, and Hide otherwise. A correction action from the frame always saves; otherwise the
    /// save question is asked only while pairs remain.
    /// </summary>
    public nCancelResult Cancel3(
      bool vbEndProgram = false,
      cFrameAction vNextAction = null)
    {
      bool bSaving;
      cMemoPlayerUI gPlayerUI;

      bSaving = false;
      if ((vNextAction != null) && vNextAction.IsTypeCorrectEntry)
      {
        bSaving = true;
        mSession.InterruptUnit(vNextAction);
      }
      else if (mCards.miNPairs > 0)
      { // Vorhandene Sitzung mit verdeckten Paaren
        switch (mUnitOpt.SaveUnitMsg(mSession, vbEndProgram))
        {
          case cOS.DialogResult.Cancel: // Memo-Sitzung soll nicht abgebrochen werden
            if (vNextAction != null)
              vNextAction.Clear();
            return nCancelResult.Abort;

          case cOS.DialogResult.Yes: // Memo-Sitzung soll unterbrochen werden
            bSaving = true;
            break;

          default: // Memo-Sitzung soll nicht unterbrochen werden
            bSaving = false;
            break;
        }
      }
      // This is decided after EvaluateMemo runs further down, so miLearned holds the value from
      // this evaluation.
      bool bEvaluateUnit = false;

      // Without saving, results are booked now: unit stats from slot 0, the summed player time,
      // the per-entry evaluation, then each active player's pairs and points.
      if (!bSaving)
      {
        // Zeitausgabe nur für Memo-Runden ohne Pause, daher hier:
        gM.OS.CursorSetHourglass();
        gPlayerUI = mPlayerUIs[0];
        // Punkte vom Rest an (aktive) Spieler vergeben:
        mUnitOpt.miAsked = gPlayerUI.PairsFound;
        mUnitOpt.miPoints = gPlayerUI.Points;
        mUnitOpt.miTimeSum_cs = mPlayers.TimeSum();
        EvaluateMemo(); // Note... muß vor Addition des restlichen Zeitanteils erfolgen
        bEvaluateUnit = (mUnitOpt.miLearned > 0);
        for (int i = 0; i < 4; i++)
        {
          cMemoPlayer gPlayer = mPlayers.Player(i);
          if (gPlayer.mbIsActive)
          {
            gPlayerUI = mPlayerUIs[i];
            gPlayer.GivePoints(gPlayerUI.PairsFound, gPlayerUI.Points, mUnitOpt, mUI);
          }
        }
      }
      // Sound-Loop stoppen, DateI schließen:
      try
      {
        cMedia.StopAudio();
        cMediaForm.StopVideo();
        mSession.Forms.MedShow.HideFormIfVisible();
        mSession.mMusic.Play(mSession, cMusic.nEvent.Session, gM.nTT.None);
      }
      catch (Exception cp)
      {
        gM.ErrorMsgDev(cp);
      }

      if (bSaving)
      {
        mAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Filter;
        return nCancelResult.SaveAndHide;
      }
      else
      {
        // The game is not being saved, so any stored copy of the unit is discarded.
        mSession.KillSavedUnit();
        if (vbEndProgram)
        {
          return nCancelResult.Hide;
        }
        else if (bEvaluateUnit)
        { // Bei bEvaluateUnit gibt es noch beim Aufrufer die Nachfrageprozedur GameEvaluate, 
          // die prüft, ob die aktuelle Unit angehakt ist (bOk = True)
          return nCancelResult.EvaluateAndHide;
        }
        else
        {
          mUnitOpt.miTimeSum_cs = 0; // wg. Memodsp
          return nCancelResult.Hide;
        }
      }
    }



    public uEvaluate.cShowArgs WEvaluateShowArgs()
    {
      return new uEvaluate.cShowArgs(mUnitOpt, null);
    }



    /// <summary>
    /// Clears all four views and refreshes the chapter display.
    /// </summary>
    public void ClearDisplay()
    {
      ClearVP();
      mVF.ShowChapter(mSession, mAct, 0, mUnitOpt.meTrainType, mUI);
    }


    /// <summary>
    /// Passes the cancel decision to the frame as two flags: saved, and evaluate.
    /// </summary>
    public void ReturnFromUnit(nCancelResult veCancelResult, bool vbEndProgram)
    {
      mShowArgs.muFrame.ReturnFromUnit(mUnitOpt,
        (veCancelResult == nCancelResult.SaveAndHide), (veCancelResult == nCancelResult.EvaluateAndHide),
        mAct, vbEndProgram);
    }




    /// <summary>
    /// Pauses the clocks and media before the options dialog; OptionsChanged must follow to
    /// recompute the layout scales and resume the clocks.
    /// </summary>
    public uOptions.cShowArgs PrepareOptions()
    {
      PauseBegin();
      gM.OS.CursorSetHourglass();
      cMedia.StopAudio();
      cMediaForm.StopVideo();
      return new uOptions.cShowArgs(false);
    }


    public void OptionsChanged()
    {
      CalcExp();
      PauseEnd();
    }



    /// <summary>
    /// Handles a click in a half's text. It first converts the click to view coordinates (remove
    /// the inset, add the scroll offset miCurTop), then tests media symbols and only after that the
    /// text. The first hit decides: info symbol adds info (all of it with Shift), sentence symbol
    /// adds one or all sentences, and the audio-all symbol plays the half; any other result goes on
    /// to the text pass.
    /// </summary>
    public void PicText_MouseDown(int vjHalf, int viX, int viY, bool vbIsMedShowButton, bool vbShiftPressed)
    {
      cHalfMemo gHalf;
      cVDispUI gVDisp;
      int viX_, viY_;

      gHalf = Half[vjHalf];
      gVDisp = VDisp(vjHalf);

      viX_ = viX - gVDisp.LayoutArgs.miInsetX_Px;
      viY_ = viY + gHalf.mVP.miCurTop - gVDisp.LayoutArgs.miInsetY_Px;

      if (gHalf.mVP.IsEmpty)
        return;

      for (int j = 1; j <= 2; j++)
      {
        cMedia.nResult eMedRes;
        cMedia.nCheckFor eCheckFor;

        // 1. Versuch Symbole ≠ Audio
        eCheckFor = (j == 1) ? cMedia.nCheckFor.Symbol : cMedia.nCheckFor.Text;
        eMedRes = cMedia.PlayMediaOrInfo(mSession, mAct, mVF, gHalf.mVP, gHalf.miLang, viX_, viY_, vbIsMedShowButton, vbShiftPressed,
          eCheckFor, null, mUnitOpt, gHalf.meControls, mControlBlock.EnableAudio);
        switch (eMedRes)
        {
          case cMedia.nResult.MediaPlayed:
            return; // gefunden und SONSTIGE Aktion ausgeführt
          case cMedia.nResult.SymbolInf:
            if (vbShiftPressed)
            {
              DisplayInfo(vjHalf, true);
            }
            else
            {
              CalcVP(vjHalf, true, -1, false);
            }
            return;
          case cMedia.nResult.SymbolPhr:
            if (vjHalf == mjHALF_A)
            {
              CmdAddSent(vbShiftPressed ? cControlBlock.nRange.Q2 : cControlBlock.nRange.Q1);
            }
            else
            {
              CmdAddSent(vbShiftPressed ? cControlBlock.nRange.A2 : cControlBlock.nRange.A1);
            }
            return;
          case cMedia.nResult.AudioAll:
            CmdAudio(vjHalf == mjHALF_A ? cControlBlock.nRange.Q2 : cControlBlock.nRange.A2);
            return;
        }
      }
    }



    /// <summary>
    /// Halves that are not turned show no hand cursor.
    /// </summary>
    public void PicText_MouseMove(int vjHalf, int viX, int viY)
    {
      if (vjHalf >= miHalvesTurnedCount)
        return;
      VDisp(vjHalf).SetCursor(viX, viY, true, mUnitOpt.mbHapiUse);
    }



    /// <summary>
    /// Lays out one half's full view. Halves that are not turned are hidden and left unpainted.
    /// vhVscPosition 0 scrolls to the top, 1 to the bottom, and any other value keeps the current
    /// scroll bar position when the view scrolls.
    /// </summary>
    void CalcVP(int vjHalf, bool vbCallPrintVoc, short vhVscPosition, bool vbFirstTime)
    {
      bool bContainsGapTexts;
      float fPos;

      var gHalf = Half[vjHalf];
      bContainsGapTexts = (gHalf.meCont == gM.nAbfCont.Translation);

      cVDispUI vVDispUI = VDisp(vjHalf);
      if (vjHalf >= miHalvesTurnedCount)
      {
        vVDispUI.AllowPaint = false;
        vVDispUI.Invalidate();
        return;
      }
      switch (vhVscPosition)
      {
        case 0: // user movement no longer allowed: back to top
          fPos = 0.0f;
          break;
        case 1: // back to bottom (so that the last lines of the translation keywords are visible)
          fPos = 1.0f;
          break;
        default:
          fPos = 0.0f;
          if (gHalf.mVP.mbUseVsc)
            fPos = (float)vVDispUI.ScrollBarPosition;
          break;
      }
      CallPPP(gHalf, false, vbFirstTime, true);
      vVDispUI.Layout(gHalf.meCT, mVPLayoutScale, !bContainsGapTexts);
      vVDispUI.InitScrollBar(fPos, true, true);
      if (vbCallPrintVoc)
      {
        vVDispUI.AllowPaint = true;
        vVDispUI.Invalidate();
      }

      mVF.ShowChapter(mSession, mAct, 0, mUnitOpt.meTrainType, mUI);
    }



    /// <summary>
    /// Builds the small text view drawn on the turned card itself, without symbols and with the
    /// small layout; vbDraw also asks the board to redraw that card. Halves that are not turned are
    /// skipped.
    /// </summary>
    void CalcVPMini(int vjHalf, bool vbDraw)
    {

      if (vjHalf < miHalvesTurnedCount)
      {
        cHalfMemo gHalf = Half[vjHalf];
        cMemoCard gCard = mCards.mCards[gHalf.mjCard];
        bool bContainsGapTexts = (gHalf.meCont == gM.nAbfCont.Translation);
        CallPPP(gHalf, true, true, false);
        gHalf.mVPMini.Layout(mSession, gHalf.meCT, gCard, mSmVPLayoutArgs, mSmVPLayoutScale, !bContainsGapTexts);
        gHalf.mbVPMiniAllowPaint = true;
        if (vbDraw && mdelDrawOrInvalidateCard != null)
          mdelDrawOrInvalidateCard(gCard);
      }
    }



    public void OptionsSet2()
    {

      InitializeVP();
      mVF.ShowChapter(mSession, mAct, 0, mUnitOpt.meTrainType, mUI);
      mControlBlock.ShowKeyShortcutsInMenu(mSession.mTrainOpt, mUI);
    }


    /// <summary>
    /// Reapplies border and background to both displays, for example after style or colour options
    /// change.
    /// </summary>
    public void SetPicStyles()
    {
      SetPicStyle(VDisp(0));
      SetPicStyle(VDisp(1));
    }


    /// <summary>
    /// Derives the look of a display from the style of its side: bit 0 adds a border, bit 1 uses
    /// the training text colour instead of the system control colour. Style 3 gives a border on the
    /// training colour; style 2 gives the training colour with no border.
    /// </summary>
    void SetPicStyle(cVDispUI vVDisp)
    {
      bool vbFirstHalf;
      short vhStyle;
      Color cTrainTextBackColor;
      bool vbBackText, vbBackBackgroundColor;

      // Setzt vVDisp-Controls, inkl. VDisp(0), VDisp(1)
      vbFirstHalf = (vVDisp == VDisp(0));
      vhStyle = vbFirstHalf ? mSession.mTrainOpt.StyleAbfQ(mVF) : mSession.mTrainOpt.StyleAbfA(mVF);
      cTrainTextBackColor = vbFirstHalf ? mSession.mColors.Col(cColors.nType.TrainTextQU) : mSession.mColors.Col(cColors.nType.TrainTextAN);
      vbBackText = ((vhStyle & 0x1) != 0);
      vbBackBackgroundColor = ((vhStyle & 0x2) == 0x2);
      vVDisp.Border = vbBackText;
      vVDisp.BackColor = vbBackBackgroundColor ? cTrainTextBackColor : mSession.mColors.Col(cColors.nType.SystemControl);
    }



    public void ShowCurPlayer()
    {
      ShowPlayer(mPlayers.mjCurPlayer);
    }


    /// <summary>
    /// Highlights the current player only when more than one player is active; -1 (after the last
    /// pair) matches no slot, so nothing is highlighted.
    /// </summary>
    void ShowPlayer(int vjCurPlayer)
    {

      for (int i = 0; i < 4; i++)
      {
        bool bHighlight = ((i == vjCurPlayer) && (mPlayers.ActivePlayerCount > 1));
        mPlayerUIs[i].Highlight(bHighlight, mSession.mColors);
      }
    }





    /// <summary>
    /// Result of a turn for the board UI: whether the remaining pair count changed, the points
    /// given (-1 when none), and the slot that received them.
    /// </summary>
    public class cTurnCardResult
    {
      public bool HasPairCountChanged { get; private set; }
      public int PointsGiven { get; private set; }
      public cMemoPlayerUI Player { get; private set; }
      internal cTurnCardResult(bool vbPairCountChanged = false, int viPointsGiven = -1, cMemoPlayerUI vPlayer = null)
      {
        HasPairCountChanged = vbPairCountChanged;
        PointsGiven = viPointsGiven;
        Player = vPlayer;
      }
    }

    public delegate void DrawOrInvalidateCard(cMemoCard vCard);

    /// <summary>
    /// Turns a card into the next free half. Returns null for a negative index, when two halves are
    /// already turned, when the card is already the first half, or on an error. A card whose
    /// vocabulary entry no longer exists removes both cards of its entry and counts as a pair gone,
    /// without a turn. On the second half a match marks both cards found, takes them off (mjPosX
    /// -1) and scores them unless cheating; a miss ends the repeat.
    /// </summary>
    public cTurnCardResult TurnCard(int vjCard)
    {
      try
      { // turn card no 'jCard' as second half card:
        if ((vjCard < 0) || (miHalvesTurnedCount >= miHALF_COUNT))
          return null;
        if (vjCard == Half[0].mjCard)
        {
          if ((miHalvesTurnedCount == 1))
          {
            mbCheating = false;
            return null; // already turned: nothing to do
          }
        }
        if (miHalvesTurnedCount > 1)
          mbCheating = false;

        // Prüfen, ob V+ noch vorhanden; wenn nein: Meldung, Kärtchen entfernen und nichts weiter:
        cMemoCard gCard = mCards[vjCard];
        if (mVF.VocOfID(mAbfs.mAbf[gCard.miAbfNum].miVocID) == null)
        { // V+ ohne Vokabelzuordnung:
          mUI.MsgBoxWithProgramTitle(mUI.Res(2359, "Der V+eintrag dieser Karte wurde gelöscht!"), cOS.MessageBoxButtons.OK,
            cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
          foreach (cMemoCard loopMemoCard in mCards.mCards)
          {
            if (loopMemoCard.miAbfNum == gCard.miAbfNum)
            {
              loopMemoCard.meState = cMemoCard.nState.Invisible;
              if (mdelDrawOrInvalidateCard != null)
                mdelDrawOrInvalidateCard(loopMemoCard);
              // sowohl 1. als auch 2.Hälfte des V+:
              loopMemoCard.mjPosX = -1; // Ziel: -1
            }
          }
          // The removed pair lowers the remaining count, so the game can still end at zero pairs.
          mCards.miNPairs--;
          return new cTurnCardResult(true);
        }

        bool bPairCountChanged = false;
        int viPointsGiven = -1;
        cMemoPlayerUI gPlayer = null;
        miHalvesTurnedCount++;
        // Half index is the new count minus one: the first turned card goes into Half[0], the
        // second into Half[1].
        Half[miHalvesTurnedCount - 1].mjCard = vjCard;
        if (miHalvesTurnedCount == miHALF_COUNT)
        {
          mbAnswerVisible = true;
          if (gCard.miAbfNum == mCards[Half[mjHALF_A].mjCard].miAbfNum)
          { // Pair found:
            Color cRight = mSession.mColors.Col(cColors.nType.MemoCardRight);
            VDisp(miPIC_1).BackColor = cRight;
            VDisp(miPIC_2).BackColor = cRight;
            mCards[Half[mjHALF_A].mjCard].meState = cMemoCard.nState.TurnedAndRight;
            mCards[Half[mjHALF_B].mjCard].meState = cMemoCard.nState.TurnedAndRight;
            TurnCardText(Half[mjHALF_A].mjCard, miPIC_1); // Text für erstes Kärtchen (jedoch bereits zweites Kärtchen)
            if (mdelDrawOrInvalidateCard != null)
            {
              mdelDrawOrInvalidateCard(mCards[Half[mjHALF_A].mjCard]);
              mdelDrawOrInvalidateCard(mCards[Half[mjHALF_B].mjCard]);
            }
            mWmfs.mbGameStarted = true;
            gCard.mjPosX = -1; // Ziel: -1
            mCards.mCards[Half[mjHALF_A].mjCard].mjPosX = -1;
            if (mbCheating)
            {
              // mjPosY -1 marks a pair found by cheating, so EvaluateMemo does not count it as
              // learned.
              gCard.mjPosY = -1;
              mCards.mCards[Half[mjHALF_A].mjCard].mjPosY = -1;
            }
            mCards.miNPairs--;
            bPairCountChanged = true;
            if (!mbCheating)
            {
              mbRepeatPlayer = true;
              gPlayer = mPlayerUIs[mPlayers.mjCurPlayer];
              gPlayer.PairsFound += 1;
              int viPoints;
              // Points are 7, plus a bonus that shrinks with the card's earlier turns (miTry held
              // between 1 and 10 and divided into 10), plus 8 times the remaining pairs divided
              // over the unit's pair count. Remaining pairs were lowered just above, so the last
              // pair gets a numerator of 0 for that last part.
              viPoints = 7;
              if (gCard.miTry > 0)
              {
                viPoints += gV.DivRound(10, gV.MinMaxInt(gCard.miTry, 1, 10));
              }
              viPoints += gV.DivRound(8 * mCards.miNPairs, mAbfs.Count); // Anspornung wg. langem Spiels
              gPlayer.Points += viPoints;
              viPointsGiven = viPoints;
            }
          }
          else
          { // no pair:
            gCard.meState = cMemoCard.nState.Turned;
            mbRepeatPlayer = false;
          }
        }
        else
        {
          gCard.meState = cMemoCard.nState.Turned;
        }

        // The try count rises after scoring, so the bonus above sees only the turns before this
        // one.
        gCard.miTry++;

        // The cheat flag lasts for one turned card only.
        mbCheating = false;
        TurnCardText(vjCard, miHalvesTurnedCount - 1);
        if (mdelDrawOrInvalidateCard != null)
          mdelDrawOrInvalidateCard(gCard);
        if (gCard.miAbfNum > 0)
        {
          mSession.BookVocID = mAbfs.mAbf[gCard.miAbfNum].miVocID;
          mSession.CorrectVocID = mAbfs.mAbf[gCard.miAbfNum].miVocID;
        }
        // Plays the first audio of the half just turned, after both displays are refreshed.
        if (miHalvesTurnedCount != 0)
        {
          VDisp(0).Refresh();
          VDisp(1).Refresh();
          cHalfMemo gHalf = Half[miHalvesTurnedCount - 1];
          cMedia.PlayFirstMx3(mSession, mAct, mVF, gHalf.mVP, gHalf.miLang, gHalf.meCT,
            gHalf.msWrdMx, gHalf.msPhrMx, true, false, true, gHalf.meCont, true, mUnitOpt, null,
            gHalf.meControls, mControlBlock.EnableAudio, gV.nTriState.UseDefault);
        }
        if (mCards.miNPairs == 0)
        {
          ShowPlayer(-1);
        }
        return new cTurnCardResult(bPairCountChanged, viPointsGiven, gPlayer);
      }
      catch (Exception cp)
      {
        gM.ErrorMsg(mSession, gM.nErrorLevel.High, cp);
        return null;
      }
    }




    /// <summary>
    /// Lets the unit compute the board for the client size and the memo window options, then starts
    /// with no halves turned and no current vocabulary.
    /// </summary>
    public void CalcGame2(double vdMidRatio, int viNForQ, int viNForA, Size vsizClient)
    {
      mUnitOpt.CalcGame(vdMidRatio, viNForQ, viNForA, vsizClient.Width, vsizClient.Height, mSession.mWinOpt.mMemo.mhBlocks, mSession.mWinOpt.mMemo.mhOrder);
      miHalvesTurnedCount = 0;
      mSession.BookVocID = 0;
      mSession.CorrectVocID = 0;
    }



    /// <summary>
    /// Fills a half from a card. The entry's direction picks the question language (Random flips a
    /// coin each time); part 0 becomes the question side, part 1 the answer side, which shows the
    /// other language only for translation outside dictation. It then builds fresh entries and
    /// fill-ins for the full and mini views and lays out both.
    /// </summary>
    void TurnCardText(int vjCard, int vjHalf)
    {
      string[] vsVText = new string[3];
      int[] vjLang = new int[3];
      cMemoCard gCard = mCards[vjCard];
      cHalfMemo gHalf = Half[vjHalf];
      cAbf gAbf;
      cVoc vVoc;

      gAbf = mAbfs.mAbf[gCard.miAbfNum];
      vVoc = mVF.VocOfID(gAbf.miVocID);

      gHalf.Clear(); // evtl. wurde die Hälfte selbst verwendet, bevor sie als Hälfte verwendet wird
      gHalf.miAbfNum = gCard.miAbfNum;
      gHalf.meBlock = gAbf.meBlock;
      gHalf.meCont = gAbf.meCont;
      if ((gAbf.meDirec == cAbf.nDirec.Lang2ToLang1) || ((gAbf.meDirec == cAbf.nDirec.Random) && gV.RndBool(0.5)))
      {
        vsVText[1] = (vVoc == null) ? cVEntry.NoMatchVText(mUI) : vVoc.VEntry2;
        vjLang[1] = 2;
        if ((gAbf.meCont == gM.nAbfCont.Translation) && (mUnitOpt.meTrainType != gM.nTT.Dictation))
        {
          vsVText[2] = (vVoc == null) ? cVEntry.NoMatchVText(mUI) : vVoc.VEntry1;
          vjLang[2] = 1;
        }
        else
        {
          vsVText[2] = vsVText[1];
          vjLang[2] = 2;
        }
      }
      else
      {
        vsVText[1] = (vVoc == null) ? cVEntry.NoMatchVText(mUI) : vVoc.VEntry1;
        vjLang[1] = 1;
        if ((gAbf.meCont == gM.nAbfCont.Translation) && (mUnitOpt.meTrainType != gM.nTT.Dictation))
        {
          vsVText[2] = (vVoc == null) ? cVEntry.NoMatchVText(mUI) : vVoc.VEntry2;
          vjLang[2] = 2;
        }
        else
        {
          vsVText[2] = vsVText[1];
          vjLang[2] = 1;
        }
      }

      if (gCard.mjPart == 0)
      {
        gHalf.msVText = vsVText[1];
        gHalf.miLang = vjLang[1];
        gHalf.meCT = gM.nCT.QU;
      }
      else
      {
        gHalf.msVText = vsVText[2];
        gHalf.miLang = vjLang[2];
        gHalf.meCT = gM.nCT.AN;
      }

      // **********************************
      // Text mit oder ohne Alternativsätze:
      if (gCard.mjPart == 0 || gAbf.meCont == gM.nAbfCont.FormOrGap)
      {
        gHalf.msWrdMx = gAbf.msQWrdMx;  // Wort-Liste übergeben...
        gHalf.msPhrMx = gAbf.msQPhrMx;  // ...und auch vollständige Satz-Liste
      }
      else
      {
        gHalf.msWrdMx = gAbf.msAWrdMx;
        gHalf.msPhrMx = gAbf.msAPhrMx;
      }

      // visible or no sentence/alternative:
      gHalf.miVisiblePhrCount = -1;
      if (gHalf.meBlock == gM.nBlock.Wrd)
      {
        if ((mSession.mTrainOpt.mhDispSentAbf == 1) || (mSession.mTrainOpt.mhDispSentAbf == 2))
        {
          gHalf.miVisiblePhrCount = 0;
        }
      }

      if ((gHalf.meCont == gM.nAbfCont.FormOrGap) && (gHalf.meCT == gM.nCT.AN))
      {
        gHalf.GapContent(cHalf.nGapContentType.OnlyKeywords);
      }

      VDisp(vjHalf).AllowPaint = false;
      gHalf.mVP.VEntry = new cVEntry(gHalf.miLang, gHalf.msVText, true, true, true, true,
        mVF, (int)mSession.mTrainOpt.mhDispInfoAbf, false, "");
      gHalf.mVP.CreateNewFillIns();
      CalcVP(vjHalf, true, -1, true);
      gHalf.mbVPMiniAllowPaint = false;
      gHalf.mVPMini.VEntry = new cVEntry(gHalf.miLang, gHalf.msVText, true, true, true, true,
                mVF, (int)mSession.mTrainOpt.mhDispInfoAbf, false, "");
      gHalf.mVPMini.CreateNewFillIns();
      CalcVPMini(vjHalf, true);
    }




    /// <summary>
    /// Shows or hides a player's controls and marks the player active to match; the logout option
    /// is passed only when hiding in multiplayer mode.
    /// </summary>
    public void PlayerVisible(cMemoPlayerUI vPlayerUI, int viPlayer, bool vbVis)
    {
      bool vbLogoutAvailable = (!vbVis && mSession.mShow.Memo_MultiPlayer);
      vPlayerUI.ShowControls(vbVis, vbLogoutAvailable);
      if (mPlayers != null) // Startup
        mPlayers.Player(viPlayer).mbIsActive = vbVis;
    }



    /// <summary>
    /// Shows the info and sentence controls, passing the negation of the text-visible flag set
    /// through IsTextVisible.
    /// </summary>
    public void ControlVis()
    {
      int iEnableControlCount;
      bool bTextVisible;

      iEnableControlCount = 3;
      bTextVisible = !mbTextVisible;
      mControlBlock.ShowInfoAndSent(mSession.mTrainOpt, iEnableControlCount, bTextVisible);
    }


    public void Pause()
    {
      PauseBegin();
      mSession.W.ShowWPause(new uPause.cShowArgs());

      PauseEnd();
    }


    /// <summary>
    /// Stops the turn watch and notes the time so PauseEnd can add the paused span to the exam
    /// offset.
    /// </summary>
    void PauseBegin()
    {
      StopWatchQA.SWPause();
      mtPauseBeginDate = DateTime.Now;
    }


    void PauseEnd()
    {
      TimeSpan oTimeSpan;

      oTimeSpan = DateTime.Now.Subtract(mtPauseBeginDate);
      // Convert.ToInt32 rounds half to even, so a pause of 2.5 s adds 2 s and 3.5 s adds 4 s.
      mUnitOpt.ExamOffsetAdd(Convert.ToInt32(oTimeSpan.TotalSeconds));
      StopWatchQA.SWResume();
    }



    /// <summary>
    /// Recomputes the layout scale and alignment of the full views and of the small card views from
    /// the current options and styles.
    /// </summary>
    public void CalcExp()
    {
      mVPLayoutScale.CalcExpAbf(mVF, mSession.mTrainOpt);
      VDisp(0).LayoutArgs.SetAlignmentAbf(mSession.mTrainOpt, mVF.Stys.GetParaFact(cStys.nParaFactType.MemoCross));
      VDisp(1).LayoutArgs.SetAlignmentAbf(mSession.mTrainOpt, mVF.Stys.GetParaFact(cStys.nParaFactType.MemoCross));
      mSmVPLayoutScale.CalcExpMemoSmall(mVF);
      mSmVPLayoutArgs.SetAlignmentMemoSmall();
    }



    public void SaveUnitLocal2()
    {
      mUnitOpt.CalcProgress();
      mSession.SaveUnit();
    }



    /// <summary>
    /// Paints a half's full view into its display, or just fills it with the back colour while
    /// painting is blocked, for example between a turn and its layout.
    /// </summary>
    public void PicText_Paint(cGraphicsUI vGraphics, int vjHalf)
    {
      var gHalf = Half[vjHalf];
      cVDispUI gVDispUI = VDisp(vjHalf);
      if (!gVDispUI.AllowPaint)
      {
        vGraphics.Clear(gVDispUI.BackColor);
        return;
      }
      int viCorrectionX = 0;
      int viCorrectionY = 0;
      cVPPaintArgs gPaintArgs = new cVPPaintArgs(gHalf.mVP, gHalf.meCT, false, vGraphics, viCorrectionX, viCorrectionY,
        gVDispUI.LayoutArgs,
        cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible, gVDispUI.ClientSize.Width, gVDispUI.ClientSize.Height,
        false, gHalf.msTransMx,
        gHalf.msTransMx,
        false, false, true, true, 1f, gVDispUI.BackColor,
        null, -1, 1f, 1f, null);
      gVDispUI.Paint(gPaintArgs);

    }



    /// <summary>
    /// Sets the card bounds for the client size (with or without images and hatching) and, when the
    /// player panel is visible, lays out both mini views without redrawing cards.
    /// </summary>
    public void PreparePaint(Graphics g, Size vsizClient, bool vbHatch, bool vbPnlPlayerVisible)
    {
      mUnitOpt.CalcCardBounds(vsizClient.Width, vsizClient.Height, HasImages, vbHatch);
      if (vbPnlPlayerVisible)
      {
        // vpmini (obenauf gezeichnet)...
        CalcVPMini(0, false);
        CalcVPMini(1, false);
      }
    }




    public void VscText_ValueChanged(int vjHalf)
    {
      cVDispUI gVDispUI = VDisp(vjHalf);
      // Scroll changes made by the code itself are flagged as ignored, so only user scrolling
      // repaints.
      if (!gVDispUI.IgnoreScrollBarValueChanged)
        gVDispUI.Invalidate();
    }


    /// <summary>
    /// Draws the mini text onto a board card when it is one of the turned halves and its mini view
    /// is ready; the text area is the card's frame less 4 scaled pixels.
    /// </summary>
    public void DrawTextOnCard(Graphics g, cMemoCard vCard)
    {
      if (!vCard.IsTextVisible || miHalvesTurnedCount <= 0)
      {
        return;
      }
      for (int i = 0; i < miHalvesTurnedCount; i++)
      {
        var gHalf = Half[i];
        if (mCards[gHalf.mjCard] == vCard && gHalf.mbVPMiniAllowPaint)
        {
          cVDispUI gVDispUI = VDisp(i);
          cVPPaintArgs gPaintArgs = new cVPPaintArgs(gHalf.mVPMini, gHalf.meCT, false,
            gM.OS.WrapGraphics(g), // Graphics
            vCard.miFLeft, vCard.miFTop,
            mSmVPLayoutArgs, // vLayoutArgs
            cVPPaintArgs.nOutOfCanvasAction.PrintIfClipable,
            vCard.miFWidth - cOS.Pix(4), vCard.miFHeight - cOS.Pix(4), // vClientWidth, vClientHeight
            false, // vbCalcScrollBar
            gHalf.msTransMx,
            gHalf.msTransMx,
            false, false, true, false,
            1f, gVDispUI.BackColor, null, -1, 1f, 1f,
            null);
          gHalf.mVPMini.Paint(mSession, gPaintArgs, mSmVPLayoutArgs, (cVPPaintBorderArgs)null, 0);
        }
      }
    }

    /// <summary>
    /// Pauses the clocks while the unit's entries are handed to an output selection;
    /// PostOutputFrame2 resumes them.
    /// </summary>
    public void PreOutputFrame2(cSelection vSelection)
    {
      PauseBegin();
      vSelection.GetFromAbfs(mVF, mAbfs);
      vSelection.msCaption = mUnitOpt.msTopic;
    }


    public void PostOutputFrame2()
    {
      PauseEnd();
    }



    void ClearVP()
    {
      Half[0].mVP.Clear();
      Half[1].mVP.Clear();
      Half[0].mVPMini.Clear();
      Half[1].mVPMini.Clear();

    }



    /// <summary>
    /// Q1/A1 replay the last audio of that side from the replay stack; Q2/A2 play the half's first
    /// media again.
    /// </summary>
    public void CmdAudio(cControlBlock.nRange veRange)
    {
      // Sprachausgabe
      cHalf.nControls eControls;
      gM.nCT eCT;
      cHalfMemo gHalf;
      eControls = (veRange == cControlBlock.nRange.Q1) || (veRange == cControlBlock.nRange.Q2) ? cHalf.nControls.Left : cHalf.nControls.Right;
      eCT = ((veRange == cControlBlock.nRange.Q1) || (veRange == cControlBlock.nRange.Q2)) ? gM.nCT.QU : gM.nCT.AN;
      switch (veRange)
      {
        case cControlBlock.nRange.Q1:
        case cControlBlock.nRange.A1:
          cMedia.ReplayFromStack(eControls);
          break;

        case cControlBlock.nRange.Q2:
        case cControlBlock.nRange.A2:
          gHalf = (eCT == gM.nCT.QU) ? Half[0] : Half[1];
          cMedia.PlayFirstMx3(mSession, mAct, mVF, gHalf.mVP, gHalf.miLang, gHalf.meCT,
            gHalf.msWrdMx, gHalf.msPhrMx, true, true, false, gHalf.meCont, true, mUnitOpt, null,
            eControls, mControlBlock.EnableAudio, gV.nTriState.True);
          break;
      }
    }



    /// <summary>
    /// Handles only key-down events. Each info, sentence or audio key acts only while its button is
    /// clickable, and returns true when it did; the book keys always go to the frame.
    /// </summary>
    public bool KeyCommand(cTrainOpt.nKey veKey, bool vbKeyDown)
    {
      if (!vbKeyDown)
        return false;

      switch (veKey)
      {
        case cTrainOpt.nKey.AddInfoQ1:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AddInfoQ1))
          {
            CmdAddInfo(cControlBlock.nRange.Q1);
            return true;
          }
          break;
        case cTrainOpt.nKey.AddInfoA1:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AddInfoA1))
          {
            CmdAddInfo(cControlBlock.nRange.A1);
            return true;
          }
          break;
        case cTrainOpt.nKey.AddSentQ1:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AddSentQ1))
          {
            CmdAddSent(cControlBlock.nRange.Q1);
            return true;
          }
          break;
        case cTrainOpt.nKey.AddSentA1:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AddSentA1))
          {
            CmdAddSent(cControlBlock.nRange.A1);
            return true;
          }
          break;
        case cTrainOpt.nKey.AddInfoQ2:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AddInfoQ2))
          {
            CmdAddInfo(cControlBlock.nRange.Q2);
            return true;
          }
          break;
        case cTrainOpt.nKey.AddInfoA2:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AddInfoA2))
          {
            CmdAddInfo(cControlBlock.nRange.A2);
            return true;
          }
          break;
        case cTrainOpt.nKey.AddSentQ2:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AddSentQ2))
          {
            CmdAddSent(cControlBlock.nRange.Q2);
            return true;
          }
          break;
        case cTrainOpt.nKey.AddSentA2:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AddSentA2))
          {
            CmdAddSent(cControlBlock.nRange.A2);
            return true;
          }
          break;
        case cTrainOpt.nKey.AudioQ1:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AudioQ1))
          {
            CmdAudio(cControlBlock.nRange.Q1);
            return true;
          }
          break;
        case cTrainOpt.nKey.AudioA1:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AudioA1))
          {
            CmdAudio(cControlBlock.nRange.A1);
            return true;
          }
          break;
        case cTrainOpt.nKey.AudioQ2:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AudioQ2))
          {
            CmdAudio(cControlBlock.nRange.Q2);
            return true;
          }
          break;
        case cTrainOpt.nKey.AudioA2:
          if (mControlBlock.IsClickable(cControlBlock.nButton.AudioA2))
          {
            CmdAudio(cControlBlock.nRange.A2);
            return true;
          }
          break;
        case cTrainOpt.nKey.BookOn:
          mShowArgs.muFrame.CmdBook(uFrame.nBookAction.BookOn);
          return true;
        case cTrainOpt.nKey.BookOff:
          mShowArgs.muFrame.CmdBook(uFrame.nBookAction.BookOff);
          return true;
      }
      return false;
    }

    public bool HasImages
    {
      get
      {
        // True when the memory picture collection has at least one file.
        return gM.mPicColls.mPicCollMem.FileCount > 0;
      }
    }


    public void PauseTimers2()
    {
    }


    public string Title
    {
      get
      {
        // Empty until PrepareShow has set the unit.
        if (mUnitOpt != null)
          return mUnitOpt.NameOfTrainType(mUI);
        else
          return "";
      }
    }


    cVDispUI VDisp(int vjHalf)
    {
      return VDisps[vjHalf];
    }


    /// <summary>
    /// Copies each of the four slot UIs back into its player before the unit is saved;
    /// RestoreSavedUnit2 does the reverse and shows the players whose login button was hidden.
    /// </summary>
    public void PrepareUnitSave2()
    {
      for (int i = 0; i < 4; i++)
      {
        cMemoPlayer gPlayer = mPlayers.Player(i);
        mPlayerUIs[i].ToPlayer(gPlayer);
      }
    }


    public void RestoreSavedUnit2()
    {
      for (int i = 0; i < 4; i++)
      {
        cMemoPlayer gPlayer = mPlayers.Player(i);
        cMemoPlayerUI gPlayerUI = mPlayerUIs[i];
        gPlayerUI.FromPlayer(gPlayer);
        PlayerVisible(gPlayerUI, i, !gPlayer.mbCmdLoginVisible);
      }
    }


    public uMemoImages.cShowArgs WMemoImagesShowArgs()
    {
      return new uMemoImages.cShowArgs(mWmfs);
    }

  }
}
