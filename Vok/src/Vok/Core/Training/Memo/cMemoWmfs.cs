/*
 * Groups the image lists for the question side and the answer side of the memory game, together
 * with two game flags. Save and both Load variants handle the flags first and then the question
 * half before the answer half, so this order must match between writing and reading. MidRatio
 * averages the ratio of all images of both halves, and PicCollFile picks a half by card part.
 */
namespace Vok.Core.Training.Memo {
	using Vok.Core.Med.Pic;
	using Vok.Core.Upgrade;

public class cMemoWmfs {
	public bool mbMmuCardsHatchChecked;
	internal bool mbGameStarted;
	public cMemoWmfsHalf mHalfQU = new cMemoWmfsHalf();
	public cMemoWmfsHalf mHalfAN = new cMemoWmfsHalf();
	internal static int miREQ_VERSION = gV.MaxInt(cMemoWmfsHalf.miREQ_VERSION);

	internal bool HasQAndAImage {
		get {
			return (mHalfQU.HasImage && mHalfAN.HasImage);
			}
		}

	public int ImageCountForQ {
		get {
			return mHalfQU.ImageCount;
			}
		}

	public int ImageCountForA {
		get {
			return mHalfAN.ImageCount;
			}
		}

	internal void Save (cDataWriter vDwr) {
		vDwr.Write(mbMmuCardsHatchChecked);
		vDwr.Write(mbGameStarted);
		mHalfQU.Save(vDwr);
		mHalfAN.Save(vDwr);
		}

	internal void LoadVT2(cInput vInput) {
		if (!gM.AssertTrue(true)) return;
		mbMmuCardsHatchChecked = vInput.ReadBlnOfStr();
		mbGameStarted = vInput.ReadBlnOfStr();
		mHalfQU.LoadVT2(vInput);
		mHalfAN.LoadVT2(vInput);
		}

	internal void Load(cDataReader vDrd) {
		mbMmuCardsHatchChecked = vDrd.ReadBool();
		mbGameStarted = vDrd.ReadBool();
		mHalfQU.Load(vDrd);
		mHalfAN.Load(vDrd);
		}

	public float MidRatio {
		get {
			if (mHalfQU.ImageCount + mHalfAN.ImageCount == 0) return 0f;
			// Mean over both halves. Example: question images summing to 3.0 over 2 images and an
			// answer image of 1.5 give 4.5 / 3 = 1.5. Images that can no longer be found add
			// nothing to the sum but are still counted.
			return (float)(mHalfQU.RatioSum + mHalfAN.RatioSum) / (mHalfQU.ImageCount + mHalfAN.ImageCount);
			}
		}

	internal cPicCollFile PicCollFile(int vjPart, int vjWmfNum) {
		// Part 0 selects the question half; any other part selects the answer half.
		if (vjPart == 0)
			return mHalfQU.PicCollFile(vjWmfNum);
		else
			return mHalfAN.PicCollFile(vjWmfNum);
		}
	}
}
