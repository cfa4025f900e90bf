/*
 * Holds a vocabulary id and a byte bit mask recording which word, forms and phrase blocks exist.
 * Load reads, and Save writes, both in the order int then byte. IsProtected is true whenever the
 * forms or phrase bit is set.
 */
using System;



namespace Vok.Core.Access {
	internal class cVFHashTableItem : cHashItem {

		internal enum nBlocks : byte {
			None = 0,
			Wrd = 1, Forms = 2, WrdAndForms = 3,
			Phr = 4, WrdAndPhr = 5, FormsAndPhr = 6, WrdAndFormsAndPhr = 7
		}
		internal const int miFORMS_MIN = 4;
		internal int miVocID;
		nBlocks meyBlocks = nBlocks.None;



		internal override void Load(cDataReader vDrd) {


			miVocID = vDrd.ReadInt32();
			Byte vyBlkMask = vDrd.ReadByte();
			try {
				// Mask bytes above 7 are kept unchanged and reach the default branch of
				// IsProtected.
				meyBlocks = (nBlocks)vyBlkMask;
			} catch {
				meyBlocks = nBlocks.None;
			}

		}

		internal override void Save(cDataWriter vDwr) {
			vDwr.Write(miVocID);
			vDwr.Write((byte)meyBlocks);
		}

		internal void SetBlocks(bool vbHasWrd, bool vbHasForms, bool vbHasPhr) {
			int viBlkNum = 0;
			viBlkNum += vbHasWrd ? 1 : 0;
			viBlkNum += vbHasForms ? 2 : 0;
			viBlkNum += vbHasPhr ? 4 : 0;
			// Word plus phrase gives 1 + 4 = 5, which is WrdAndPhr.
			meyBlocks = (nBlocks)viBlkNum;
		}

		internal bool IsProtected {
			get {
				// Only None and Wrd, with neither forms nor phrase set, are unprotected.
				switch (meyBlocks) {
					case nBlocks.None:
					case nBlocks.Wrd:
						return false;
					case nBlocks.Forms:
					case nBlocks.WrdAndForms:
					case nBlocks.Phr:
					case nBlocks.WrdAndPhr:
					case nBlocks.FormsAndPhr:
					case nBlocks.WrdAndFormsAndPhr:
						return true;
					default:
						gM.UnexpectedCase("");
						return true;
				}
			}
		}


	}
}
