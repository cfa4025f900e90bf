/*
 * Holds the grid of memory cards: the number of pairs, columns, rows and the total card count,
 * plus the card array. Save writes the four header counts and then each card in order. Load and
 * LoadVT2 read the same header, rebuild the array to the stored total with ReDimCard, and then let
 * each card read its own fields.
 */
namespace Vok.Core.Training.Memo {
	using Vok.Core.Upgrade;

public class cMemoCards {
	internal int miNPairs;
	internal int miXCards;
	internal int miYCards;
	internal int miXYCards;
	public cMemoCard[] mCards;
	internal static int miREQ_VERSION = gV.MaxInt(cMemoCard.miREQ_VERSION);

	internal cMemoCard this [int vjCard] {
		get {
			return mCards[vjCard];
			}
		}

	/// <summary>
	/// Linear search that returns the index of the first card whose rectangle contains the point,
	/// or -1 if none does; hidden cards never match, because of ContainsPos.
	/// </summary>
	public int CardOfPos (int vjX, int vjY) {
		for (int j = 0; j < miXYCards; ++j)
			if (mCards[j].ContainsPos(vjX, vjY)) return j;
		return (-1);
		}

	internal void ReDimCard (int viNewDim) {
		// Replaces the whole array with fresh, default cards, so any cards held before are
		// dropped.
		mCards = new cMemoCard[viNewDim];
		for (int j = 0; j < viNewDim; ++j) mCards[j] = new cMemoCard();
		}

	internal void Save (cDataWriter vDwr) {
		vDwr.Write(miNPairs);
		vDwr.Write(miXCards);
		vDwr.Write(miYCards);
		vDwr.Write(miXYCards);
		for (int j = 0; j < miXYCards; ++j) {
			mCards[j].Save(vDwr);
			}
		}

	internal void LoadVT2 (cInput vInput) {
		if (!gM.AssertTrue(true)) return;
		miNPairs = vInput.ReadInt();
		miXCards = vInput.ReadInt();
		miYCards = vInput.ReadInt();
		miXYCards = vInput.ReadInt();
		ReDimCard(miXYCards);
		for (int j = 0; j < miXYCards; ++j) mCards[j].LoadVT2(vInput);
		}

	internal void Load (cDataReader vDrd) {
		miNPairs = vDrd.ReadInt32();
		miXCards = vDrd.ReadInt32();
		miYCards = vDrd.ReadInt32();
		miXYCards = vDrd.ReadInt32();
		ReDimCard(miXYCards);
		for (int j = 0; j < miXYCards; ++j) mCards[j].Load(vDrd);
		}
	}
}
