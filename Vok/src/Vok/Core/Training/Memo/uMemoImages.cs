/*
 * Backs an editor for the memory game's question and answer images. PrepareShow must be called
 * first: it copies both halves from the passed cMemoWmfs and removes names that no longer resolve,
 * so all edits work on copies. OK2 replaces the caller's halves with the edited copies and sets
 * Result to true, while Cancel2 leaves them untouched. Adding returns the new image's index and
 * file, and removing returns the index that was removed, so the view can update itself.
 */
namespace Vok.Core.Training.Memo {
	using Vok.Core.Med.Pic;
	using Vok.Core.UI;
	using Vok.Core.User;

public class uMemoImages {
	cSession mSession;
	cUI mUI;
	cShowArgs mShowArgs;
	cMemoWmfsHalf mHalfQU;
	cMemoWmfsHalf mHalfAN;
	bool mbResult;

	public uMemoImages (cSession vSession) {
		mSession = vSession;
		mUI = mSession.mUI;
		}

	public void New2 () {
		}

	public void PrepareShow (cShowArgs vArgs) {
		mShowArgs = vArgs;
		mbResult = false;
		// Edits work on copies so that a cancel leaves the caller's lists as they were.
		mHalfQU = new cMemoWmfsHalf(vArgs.mWmfs.mHalfQU);
		mHalfAN = new cMemoWmfsHalf(vArgs.mWmfs.mHalfAN);
		mHalfQU.RemoveLostFiles();
		mHalfAN.RemoveLostFiles();
		}

	public cPicCollFile PicFileQU (int vjIndex) {
		if (vjIndex >= mHalfQU.ImageCount) return null;
		return mHalfQU.PicCollFile(vjIndex);
		}

	public cPicCollFile PicFileAN (int vjIndex) {
		if (vjIndex >= mHalfAN.ImageCount) return null;
		return mHalfAN.PicCollFile(vjIndex);
		}

	public bool Result {
		get {
			return mbResult;
			}
		}

	public void OK2 () {
		mbResult = true;
		// The edited copies replace the caller's halves, so the caller's cMemoWmfs now holds these
		// objects.
		mShowArgs.mWmfs.mHalfQU = mHalfQU;
		mShowArgs.mWmfs.mHalfAN = mHalfAN;
		}

	public void Cancel2 () {
		mbResult = false;
		}

	/// <summary>
	/// Returns null for a null item and, after playing an error sound, when the half already holds
	/// six images. Otherwise the result carries the new last index, e.g. 2 after the third image.
	/// </summary>
	public cAddResult AddImageToQU (cPicCollFileItem vItem) {
		if (vItem == null) return null;
		if (mHalfQU.IsFull) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return null;
			}
		mHalfQU.Add(vItem.File);
		return new cAddResult(mHalfQU.ImageCount - 1, vItem.File);
		}

	public cAddResult AddImageToAN (cPicCollFileItem vItem) {
		if (vItem == null) return null;
		if (mHalfAN.IsFull) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return null;
			}
		mHalfAN.Add(vItem.File);
		return new cAddResult(mHalfAN.ImageCount - 1, vItem.File);
		}

	public int RemoveLastImageFromQU () {
		//liefert Anzeigeindex zurück
		if (!mHalfQU.HasImage) return -1;
		int iDel = mHalfQU.ImageCount - 1;
		mHalfQU.RemoveLast();
		return iDel;
		}

	public bool IsQUEmpty {
		get {
			return mHalfQU.ImageCount == 0;
			}
		}

	public bool IsANEmpty {
		get {
			return mHalfAN.ImageCount == 0;
			}
		}

	public int RemoveLastImageFromAN () {
		//liefert Anzeigeindex zurück
		if (!mHalfAN.HasImage) return -1;
		int iDel = mHalfAN.ImageCount - 1;
		mHalfAN.RemoveLast();
		return iDel;
		}

	public class cAddResult {
		public int PicIndex {get; private set;}
		public cPicCollFile File {get; private set;}

		internal cAddResult (int vjPicIndex, cPicCollFile vFile) {
			PicIndex = vjPicIndex;
			File = vFile;
			}
		}

	public class cShowArgs {
		internal cMemoWmfs mWmfs {get; private set;}

		internal cShowArgs (cMemoWmfs vWmfs) {
			mWmfs = vWmfs;
			}
		}
	}
}
