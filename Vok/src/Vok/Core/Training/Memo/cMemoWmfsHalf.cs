/*
 * Keeps an ordered list of up to six picture file names for one side of the memory game. Names are
 * resolved on demand through the global picture collection, so a name that no longer resolves
 * counts as a lost file. The list can be built from a '\0'-separated string and turned back into
 * one with ToWinOpt. It is also stored by Save and Load, and copied for editing.
 */
namespace Vok.Core.Training.Memo {
	using System;
	using System.Text;
	using Vok.Core.Med.Pic;
	using Vok.Core.Upgrade;

public class cMemoWmfsHalf {
	internal const int miREQ_VERSION = 30000;
	public const int miFILE_COUNT_MAX = 6;
	const char maWIN_OPT_SEP = '\0';
	int miNFile;
	string[] msFileName = new string[miFILE_COUNT_MAX];

	internal cMemoWmfsHalf () {
		}

	public cMemoWmfsHalf (string vsWinOpt) {
		if (string.IsNullOrEmpty(vsWinOpt)) return;
		// Empty entries are dropped, so the trailing separator that ToWinOpt adds is harmless:
		// "a\0b\0" gives the two names "a" and "b".
		string[] saFile = vsWinOpt.Split(new char[] {maWIN_OPT_SEP}, StringSplitOptions.RemoveEmptyEntries);
		if (saFile == null) return;
		foreach (string sFileName in saFile)
			Add(sFileName);
		}

	public cMemoWmfsHalf(cMemoWmfsHalf vModel) {
		miNFile = vModel.miNFile;
		for (int j = 0; j < miNFile; ++j)
			msFileName[j] = vModel.msFileName[j];
		}

	internal void Save (cDataWriter vDwr) {
		vDwr.Write(miNFile);
		if (miNFile <= 0) return;
		for (int j = 0; j < miNFile; ++j)
			vDwr.Write(msFileName[j]);
		}

	internal void LoadVT2(cInput vInput) {
		// The stored entries are read only to advance past them; the count is then set to 0, so
		// this half always ends up with no images.
		int iCount = vInput.ReadSho();
		if (iCount > 0)
			for (int j = 1; j <= iCount; ++j) {
				vInput.ReadInt();
				vInput.ReadInt();
				}
		miNFile = 0;
		}

	internal void Load(cDataReader vDrd) {
		miNFile = vDrd.ReadInt32();
		if (miNFile > 0)
			for (int j = 0; j < miNFile; ++j) {
				// Files below version 40102 store two integers per entry instead of a name; these
				// are skipped, and the count is reset to 0 once the loop ends.
				if (vDrd.FileVersion < 40102) {
					vDrd.ReadInt32();
					vDrd.ReadInt32();
					msFileName[j] = "";
					}
				else {
					msFileName[j] = vDrd.ReadString();
					}
				}
		if (vDrd.FileVersion < 40102) miNFile = 0;
		}

	internal bool HasImage {
		get {
			return miNFile > 0;
			}
		}

	internal int ImageCount {
		get {
			return miNFile;
			}
		}

	internal bool IsFull {
		get {
			return miNFile >= miFILE_COUNT_MAX;
			}
		}

	internal float RatioSum {
		get {
			float fSum = 0f;
			for (int j = 0; j < miNFile; ++j) {
				// Names that do not resolve to a collection file add nothing to the sum.
				cPicCollFile file = gM.mPicColls.mPicCollMem.PicFileOfName(msFileName[j]);
				if (file != null) fSum += file.Ratio;
				}
			return fSum;
			}
		}

	internal cPicCollFile PicCollFile(int vjIndex) {
		if (vjIndex < miNFile) return gM.mPicColls.mPicCollMem.PicFileOfName(msFileName[vjIndex]);
		return null;
		}

	void Add (string vsFileName) {
		// Extra names beyond six are dropped without notice here, unlike the public Add, which
		// reports the case.
		if (IsFull) return;
		msFileName[miNFile] = vsFileName;
		++miNFile;
		}

	internal void Add (cPicCollFile vFile) {
		if (IsFull) {
			gM.UnexpectedCase("");
			return;
			}
		msFileName[miNFile] = vFile.msFileName;
		++miNFile;
		}

	internal void RemoveLostFiles () {
		// Walks backwards, so the left shift in RemoveAt never moves an unchecked name into an
		// index that has already been checked.
		for (int j = miNFile - 1; j >= 0; --j)
			if (PicCollFile(j) == null) RemoveAt(j);
		}

	void RemoveAt (int vjIndex) {
		if (vjIndex < 0 || vjIndex >= miNFile) return;
		// Shifts later names one slot left and blanks the freed last slot. Example: removing index
		// 1 from [a,b,c] gives [a,c,""] with a count of 2.
		while (vjIndex + 1 < miNFile) {
			msFileName[vjIndex] = msFileName[vjIndex + 1];
			++vjIndex;
			}
		msFileName[miNFile - 1] = "";
		--miNFile;
		}

	internal void RemoveLast() {
		RemoveAt(miNFile - 1);
		}

	#region public
	public string ToWinOpt() {
		StringBuilder sb = new StringBuilder();
		for (int j = 0; j < miNFile; ++j) {
			sb.Append(msFileName[j]);
			sb.Append(maWIN_OPT_SEP);
			}
		return sb.ToString();
		}
	#endregion public
	}
}
