/*
 * Lays out and persists a memory game unit. It searches for a card grid that fits the client area,
 * gives each cell a side (part 0 or part 1) and a picture index, and deals task numbers so every
 * task appears once per side. Later it works out each card's frame and picture rectangle for
 * drawing. The Save/Load overrides keep pictures, cards and players in one fixed order, and
 * progress comes from the pairs left in mCards against the task count in mAbfs. CalcGame must run
 * before CalcCardBounds, which reads the grid size and card positions it sets.
 */
using System;
using Vok.Core.Med.Pic;

namespace Vok.Core.Training.Memo
{
	internal class cUnitMemo : cUnitOpt
	{
		/// <summary>
		/// The gap is 10% of the column width, capped at miDIST_MAX_px; e.g. width 400 with 4
		/// columns gives 0.1 * 100 = 10, capped to 4.
		/// </summary>
		private const float mfDIST_FAC = 1.1F;
		private const int miDIST_MAX_px = 4;

		/// <summary>
		/// The read order must match the order the legacy data was written in; a tutorial unit
		/// reads its extra data last.
		/// </summary>
		protected override void LoadVT2Specific(Vok.Core.Upgrade.cInput vInput, int viDataVersionDummy, Vok.Core.Tutorial.cTutorial vTutorial)
        {
            if (!gM.AssertTrue(true)) return;

			mWmfs.LoadVT2(vInput);
			mCards.LoadVT2(vInput);
			mPlayers.LoadVT2(vInput);

			if (mbIsTutUnit) vTutorial.LoadVT2Unit(vInput);
		}

		/// <summary>
		/// Same order as LoadSpecific; changing one requires changing the other.
		/// </summary>
		protected override void SaveSpecific(cDataWriter vDwr)
		{
			mWmfs.Save(vDwr);
			mCards.Save(vDwr);
			mPlayers.Save(vDwr);
		}

		protected override void LoadSpecific(cDataReader vDrd)
		{
			mWmfs.Load(vDrd);
			mCards.Load(vDrd);
			mPlayers.Load(vDrd);
		}

		internal override void CalcProgress()
		{
			// Example: 10 tasks with 3 pairs left gives 100 - 3/10*100 = 70%; a unit with no tasks
			// reports 0.
			mfProgress = mAbfs.Count <= 0 ? 0F : gV.MinMaxSng(100F - Convert.ToSingle(mCards.miNPairs) / Convert.ToSingle(mAbfs.Count) * 100F, 0F, 100F);
			miTimeSum_cs = mPlayers.TimeSum();
		}

		internal void CalcGame(double vdMidRatio, int viNForQ, int viNForA, int viClientWidth, int viClientHeight, Int16 vhBlocks, Int16 vhOrder)
		{
			int iWBlock = 1;
			int iHBlock = 1;

			// A negative vhBlocks gives 1x1 blocks; n >= 0 gives blocks of (n+1)x(n+1) cells that
			// share one part and picture.
			if (vhBlocks >= 0)
			{
				iWBlock = vhBlocks + 1;
				iHBlock = vhBlocks + 1;
			}

			mWmfs.mbGameStarted = false;

			mCards.miXCards = 0;

			int[] hRand;
			Int16 hPart1;
			Int16 hPart2;

			// Each pass tries one more column, sizes the cards, counts the rows that fit, and
			// keeps the grid only once each part has enough cards.
			while (true)
			{
				mCards.miXCards++;

                // Example: width 400, 4 columns, gap 4, vdMidRatio 1: DivRound(400 - 12, 4) = 97,
                // plus gap = pitch 101, card width 97.
                int iDist_px = Math.Min(Convert.ToInt32((mfDIST_FAC - 1F) * ((double)viClientWidth / mCards.miXCards)), miDIST_MAX_px);
				int iCW_px = Convert.ToInt32(Math.Floor((gV.DivRound((viClientWidth - (mCards.miXCards - 1) * iDist_px), mCards.miXCards) + iDist_px) * vdMidRatio));
				int iW_px = iCW_px - iDist_px;

				// Rows grow while another pitch plus one card fits; with pitch 101, card 97 and
				// height 300: 198 < 300 gives 2, 299 < 300 gives 3, 400 stops at 3 rows.
				mCards.miYCards = 1;

				while ((mCards.miYCards * iCW_px + iW_px) < viClientHeight) mCards.miYCards++;

				mCards.miXYCards = mCards.miXCards * mCards.miYCards;

				// At least two cells per task are needed before a layout is even tried.
				if (mCards.miXYCards >= 2 * mAbfs.Count)
				{
					mCards.ReDimCard(mCards.miXYCards);

					// Order 0 picks a random part per block and a random picture from that part's
					// range.
					if (vhOrder == 0)
					{
						for (int y = 0; y < mCards.miYCards; y += iHBlock)
                        {
							for (int x = 0; x < mCards.miXCards; x += iWBlock)
                            {
								cMemoCard oCard = mCards[mCards.miXCards * y + x];

								if (gV.RndBool(0.5F))
								{
									oCard.mjPart = 0;
									oCard.mjWmfNum = gV.RndInt(0, viNForQ - 1);
								}
								else
								{
									oCard.mjPart = 1;
									oCard.mjWmfNum = gV.RndInt(0, viNForA - 1);
								}

								CalcGameFillBlocks(x, y, iWBlock, iHBlock, oCard);
							}
						}
					}
					else {
						// Other orders alternate parts from block to block like a checkerboard,
						// with the row parity choosing the starting part and per-part counters
						// cycling the picture indices.
						Int16 jNextQuick = 0;
						Int16 jNextSling = 0;
						Int16 jActXTyp = 0;
						Int16 jYi = 0; while (jYi < mCards.miYCards)
                        {
							jActXTyp = (Int16)(gV.DivFloor(jYi, iHBlock) % 2);

							if (jActXTyp > 0)
                            {
								jNextQuick = Convert.ToInt16((jNextQuick + 1) % viNForQ);
							}
							else {
								jNextSling = Convert.ToInt16((jNextSling + 1) % viNForA);
							}
						
							Int16 jNextXQuick = jNextQuick;
                            Int16 jNextXSling = jNextSling;

							Int16 jXi = 0; while (jXi < mCards.miXCards)
                            {
								if (jActXTyp == 0)
								{
									jNextXQuick = Convert.ToInt16((jNextXQuick + 1) % viNForQ);
								}
								else
                                {
									jNextXSling = Convert.ToInt16((jNextXSling + 1) % viNForA);
								}

                                cMemoCard oCard = mCards[mCards.miXCards * jYi + jXi];

								if (jActXTyp == 0)
                                {
									oCard.mjPart = 0;
									oCard.mjWmfNum = jNextXQuick;
								}
								else {
									oCard.mjPart = 1;
									oCard.mjWmfNum = jNextXSling;
								}

								CalcGameFillBlocks(jXi, jYi, iWBlock, iHBlock, oCard);

								// Flipping after each block makes neighbours in a row alternate
								// parts.
								jActXTyp = (Int16)(1 - jActXTyp);

								jXi += Convert.ToInt16(iWBlock);
							}

							jYi += Convert.ToInt16(iHBlock);
						}
					}

					// This pass sets positions, clears task numbers and hides all cards while
					// counting cells per part. The grid is accepted only if both counts reach the
					// task count; otherwise the outer loop adds a column.
					Int16 jCount1 = 0;
                    Int16 jCount2 = 0;

					for (int YPos = 0; YPos < mCards.miYCards; YPos++)
					{
						for (int XPos = 0; XPos < mCards.miXCards; XPos++)
						{
							cMemoCard oCard = mCards[YPos * mCards.miXCards + XPos];

							oCard.mjPosX = Convert.ToInt16(XPos);
							oCard.mjPosY = Convert.ToInt16(YPos);

							oCard.miTry = 0;
							oCard.miAbfNum = 0;
							oCard.meState = cMemoCard.nState.Invisible;

							if (oCard.mjPart == 0) jCount1++; else jCount2++;
						}
					}

					if (jCount1 >= mAbfs.Count && jCount2 >= mAbfs.Count) break; // Fertig ausgelegt
				}
			}

			// hRand holds task numbers 1..Count, shuffled by swapping each slot with a random one.
			hRand = new int[mAbfs.Count+1]; // 1-based
			for (int i = 1; i <= mAbfs.Count; i++) { hRand[i] = i; }

			for (int i = 1; i <= mAbfs.Count; i++)
			{
				int j = gV.RndInt(1, mAbfs.Count);

				int hHelp = hRand[i];
				hRand[i] = hRand[j];
				hRand[j] = hHelp;
			}

			hPart1 = 0;
			// The first Count part-0 cards in array order get task numbers 1..Count in sequence
			// and become Normal; extra part-0 cards keep number 0.
			foreach (cMemoCard oCard in mCards.mCards)
			{
				if (oCard.mjPart == 0)
				{
					hPart1++;

					if (hPart1 <= mAbfs.Count)
					{
						oCard.miAbfNum = hPart1;
						oCard.meState = cMemoCard.nState.Normal;
					}
				}
			}

			// Reshuffled so the second side's numbers land in a different order.
			for (int i = 1; i <= mAbfs.Count; i++)
			{
				int j = gV.RndInt(1, mAbfs.Count);

				int hHelp = hRand[i];
				hRand[i] = hRand[j];
				hRand[j] = hHelp;
			}

			hPart2 = 0;
			// Every card still without a number, including extra part-0 cards, becomes part 1. The
			// first Count of them get the shuffled numbers, and any beyond that stay invisible.
			foreach (cMemoCard oCard in mCards.mCards)
			{
				if (oCard.miAbfNum == 0)
				{
					oCard.mjPart = 1;

					hPart2++;

					if (hPart2 <= mAbfs.Count)
					{
						oCard.miAbfNum = hRand[hPart2];
						oCard.meState = cMemoCard.nState.Normal;
					}
				}
			}
		}

		/// <summary>
		/// Copies the model's part and picture into every cell of the block at (vjX, vjY), clipping
		/// at the grid's right and bottom edges.
		/// </summary>
		private void CalcGameFillBlocks(int vjX, int vjY, int viXBlock, int viYBlock, cMemoCard vModel)
        {
            for (int YBPos = vjY; YBPos < vjY + viYBlock; YBPos++)
            {
                if (YBPos < mCards.miYCards)
                {
					for (int XBPos = vjX; XBPos < vjX + viXBlock; XBPos++)
                    {
						if (XBPos < mCards.miXCards)
                        {
                            cMemoCard oCard = mCards[YBPos * mCards.miXCards + XBPos];

							oCard.mjPart = vModel.mjPart;
							oCard.mjWmfNum = vModel.mjWmfNum;
						}
					}
				}
			}
		}

		internal void CalcCardBounds(int viCanvasWidth, int viCanvasHeight, bool vbHasImages, bool vbHatch)
		{
			// Without a grid from CalcGame there is nothing to place.
			if (mCards.miXCards <= 0) return;

            int iCanvas_px = viCanvasWidth - cOS.Pix(1);
            int iCanvas_py = viCanvasHeight - cOS.Pix(1);

			int iDist_px = Math.Min(Convert.ToInt32((mfDIST_FAC - 1F) * ((float)iCanvas_px / mCards.miXCards)), miDIST_MAX_px);

			foreach (cMemoCard oCard in mCards.mCards)
			{
				// Frame size and pitch are the same for every card; only the position depends on
				// mjPosX and mjPosY.
				int iFWidth_px = gV.DivFloor(iCanvas_px - (mCards.miXCards - 1) * iDist_px, mCards.miXCards);

				int iFHOffSet_px = iFWidth_px + iDist_px;

				int iFHeight_px = gV.DivFloor(iCanvas_py - (mCards.miYCards - 1) * iDist_px, mCards.miYCards);

				int iFVOffSet_px = iFHeight_px + iDist_px;

				int iFLeft_px = oCard.mjPosX * iFHOffSet_px;
				int iFTop_px = oCard.mjPosY * iFVOffSet_px;

				oCard.SetFPos(iFLeft_px, iFTop_px, iFWidth_px, iFHeight_px);

				// UI-Werte

				oCard.SetPPos(0, 0, 0, 0);

                // Innenraum (zentriert)

                iFLeft_px += cOS.Pix(2);
                iFTop_px += cOS.Pix(2);
                iFWidth_px -= cOS.Pix(4);
                iFHeight_px -= cOS.Pix(4);

				// Only dealt cards get a picture area. Hatched or imageless units fill the inner
				// frame; otherwise the picture is fitted keeping its aspect ratio.
				if (oCard.miAbfNum > 0 && oCard.mjPosX >= 0)
				{
					if (vbHatch || !vbHasImages)
					{
                        oCard.SetPPos(iFLeft_px, iFTop_px, iFWidth_px, iFHeight_px);
					}
					else {
						cPicCollFile oPic = mWmfs.PicCollFile(oCard.mjPart, oCard.mjWmfNum);

						if (oPic != null)
						{
							int iWidth_px = oPic.miWidth_px;
							int iHeight_px = oPic.miHeight_px;

							if (iWidth_px > 0 && iHeight_px > 0)
							{
								if (iFWidth_px > cOS.Pix(0) && iFHeight_px > cOS.Pix(0))
								{
									float fRatioShow = (float)iFHeight_px / iFWidth_px;
									float fRatioPic = (float)iHeight_px / iWidth_px;

									// Example: inner 100x80 (ratio 0.8) with a 200x100 picture
									// (0.5) gives height DivRound(100*100, 200) = 50, centred 15
									// px down.
									if (fRatioShow > fRatioPic)
									{
										int iWRemain_px = gV.DivRound(iFWidth_px * iHeight_px, iWidth_px);
										oCard.SetPPos(iFLeft_px, iFTop_px + gV.HalfFloor(iFHeight_px - iWRemain_px), iFWidth_px, iWRemain_px);
									}
									else
									{
										int iWRemain_px = gV.DivRound(iFHeight_px * iWidth_px, iHeight_px);
										oCard.SetPPos(iFLeft_px + gV.HalfFloor(iFWidth_px - iWRemain_px), iFTop_px, iWRemain_px, iFHeight_px);
									}
								}
							}
						}
					}
				}
			}
		}

		internal string RemainingPairsText(cUI vUI)
		{
			// Picks the end text, the singular text or the plural text with the count filled in.
			return mCards.miNPairs <= 0 ? vUI.Res(2358, "Spielende")
				: mCards.miNPairs == 1 ? vUI.Res(2356, "Noch 1 Kartenpaar {{ist übrig}}")
				: gV.Tx(vUI.Res(2357, "Noch ~1 Kartenpaare {{sind übrig}}"), gV.CultStr(mCards.miNPairs));
		}

		internal int TaskCount { get { return mAbfs.Count; } }
		internal int TasksCompletedCount { get { return mAbfs.Count - mCards.miNPairs; } }

		internal cMemoCards mCards = new cMemoCards();
		internal cMemoPlayers mPlayers = new cMemoPlayers();
		internal cMemoWmfs mWmfs = new cMemoWmfs();
	}
}
