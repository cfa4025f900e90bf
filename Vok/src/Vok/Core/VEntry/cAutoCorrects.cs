/*
 * Loads autocorrect find/replace pairs for a locale from a binary list file in the user's
 * application-data folder. It keeps one loaded instance per locale ID and uses it to look up a
 * replacement for the word just before the cursor. FromLocaleID builds each instance once, and the
 * constructor parses the file with LoadOfficeAclToDictionary. Keys are upper-cased, so lookups
 * ignore case. GetReplacement then restores an initial capital, while GetLastWord and IsPartOfWord
 * pick out the word that ends at the selection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Vok.Core.VEntry
{
	public class cAutoCorrects
	{
		/// <summary>
		/// Cache keyed by locale ID. An instance is stored even when its file is missing or
		/// unreadable, so each locale's file is parsed at most once.
		/// </summary>
		private static Dictionary<int, cAutoCorrects> mAutoCorrectsOfLocaleID = new Dictionary<int, cAutoCorrects>();
		/// <summary>
		/// Keyed by the upper-cased Find text. Null when the file is absent or unreadable, or when
		/// it has no pairs.
		/// </summary>
		private Dictionary<string, cEntry> mAutoCorrects;

		private class cEntry
		{
			/* Klasse zur Speicherung eines einzelnen Eintrags; Ersetzung von Find durch Replace */

			private string msFind;
			private string msReplace;

			internal string Find
			{
				get {
					return msFind;
				}
			}

			internal string Replace
			{
				get {
					return msReplace;
				}
			}

			internal
				cEntry(string vsFind, string vsReplace)
			{
				msFind = vsFind;
				msReplace = vsReplace;
			}
		} // class cEntry

		private static string OfficeAclPath()
		{
			string sApp = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			return gIO.DiryCombine(sApp, "Microsoft", "Office");
		} // OfficeAclPath

		private static string OfficeAclFile(int viLocaleID)
		{
			return gV.Tx("MSO~1.acl", gV.DataStr(viLocaleID));
		} // OfficeAclFile

		private static string OfficeAclPathFile(int viLocaleID)
		{
			return gIO.PthCombine(OfficeAclPath(), OfficeAclFile(viLocaleID));
		} // OfficeAclPathFile

		public static cAutoCorrects FromLocaleID(int viLocaleID)
		{
			// Non-positive IDs are not cached, and callers receive null.
			if (viLocaleID <= 0) {
				return null;
			}
			cAutoCorrects o = null;
			mAutoCorrectsOfLocaleID.TryGetValue(viLocaleID, out o);
			if (o == null) {
				o = new cAutoCorrects(viLocaleID);
				mAutoCorrectsOfLocaleID.Add(viLocaleID, o);
			}
			return o;
		} // FromLocaleID

		public bool IsEmpty
		{
			get {
				return (mAutoCorrects == null || mAutoCorrects.Count == 0);
			}
		}

		internal
			cAutoCorrects(int viLocaleID)
		{
			mAutoCorrects = LoadOfficeAclToDictionary(viLocaleID);
		} // Konstruktor


		/// <summary>
		/// Reads a leading Int32, two more Int32s, the pair count and the exception count. Then
		/// come the pair strings, a 16-bit value, and the exception strings, which are read and
		/// discarded. Any read error or format mismatch ends in gM.UnexpectedCase and a null
		/// result.
		/// </summary>
		private static Dictionary<string, cEntry> LoadOfficeAclToDictionary(int viLocaleID)
		{
			string sFile = OfficeAclPathFile(viLocaleID);
			if (!gIO.FileExists(sFile)) {
				return null;
			}
			Dictionary<string, cEntry> d = null;
			// siehe AutoCorrectsSample.txt
			cBinaryReader brd = null;
			try {
				brd = gM.Data.CreateBinaryReader(sFile, Encoding.Unicode, false);
				brd.ReadInt32(); // 8, 1, 1, 33 !
				// BLOCK1....
				brd.ReadInt32(); // L1  
				brd.ReadInt32(); // L2
				int lKeyValuePairEntries = brd.ReadInt32();
				int lExceptionsEntries = brd.ReadInt32();
				if (lKeyValuePairEntries > 0) {
					d = new Dictionary<string, cEntry>(lKeyValuePairEntries);
					for (int i = 0; i <= (lKeyValuePairEntries - 1); i++) {
						string sFind = ReadStringFromOfficeAcl(brd);
						 if (string.IsNullOrEmpty(sFind)) {
							throw new InvalidDataException();
						}
						string sReplace = ReadStringFromOfficeAcl(brd);
						if (string.IsNullOrEmpty(sFind)) {
							throw new InvalidDataException();
						}
						string sKey = GetDictionaryKey(sFind);
						// For keys that differ only in case, such as "teh" and "TEH", the first
						// pair read is kept.
						if (!d.ContainsKey(sKey)) {
							d.Add(sKey, new cEntry(sFind, sReplace));
						}
					}
					brd.ReadInt16();
				} else {
					brd.ReadInt16();
				}
				if (lExceptionsEntries > 0) {
					List<string> exceptions = new List<string>(lExceptionsEntries);
					// Empty strings do not count, so the loop reads until that many non-empty
					// strings have been collected.
					while (true) {
						string sExc = ReadStringFromOfficeAcl(brd);
						if (!string.IsNullOrEmpty(sExc)) {
							exceptions.Add(sExc);
						}
						if (exceptions.Count >= lExceptionsEntries) {
							break;
						}
					}
					brd.ReadInt16();
				} else {
					brd.ReadInt32();
					brd.ReadInt32();
				}
				// Every byte after the lists must be zero, otherwise the whole file is rejected.
				while (!brd.EndOfStream) {
					if (brd.ReadByte() != 0) {
						throw new InvalidDataException();
					}
				}
				return d;
			} catch (Exception ex) {
				gM.UnexpectedCase();
				return null;
			} finally {
				if (brd != null) {
					brd.Close();
				}
			}
		} // LoadOfficeAclToDictionary

		private static string ReadStringFromOfficeAcl(cBinaryReader vBrd)
		{
			// The prefix is the length in 16-bit characters. A nonzero string is followed by one
			// more 16-bit value, which is skipped.
			short c = vBrd.ReadInt16();
			if (c == 0) {
				return "";
			}
			string s = new string(vBrd.ReadChars(c));
			vBrd.ReadInt16();
			return s;
		} // ReadStringFromOfficeAcl

		private static string GetDictionaryKey(string vsFind)
		{
			return vsFind.ToUpper();
		} // GetDictionaryKey


		public static bool IsPartOfWord(char vaChar)
		{
			if (char.IsLetterOrDigit(vaChar)) {
				return true;
			}
			if (vaChar == '+') {
				// += -=
				return true;
			}
			return false;
		} // IsPartOfWord


		/// <summary>
		/// Walks back from viSelStart while the preceding character is a word character. For "a
		/// teh" with viSelStart 5, it counts h, e, t (m=3), stops at i=2 and returns "teh".
		/// </summary>
		public static string GetLastWord(string vsText, int viSelStart)
		{
			int m = 0;
			int i = viSelStart;
			for (; i >= 1; i--)
			{
				if (!IsPartOfWord(vsText[i - 1])) {
					break;
				}
				m++;
			}
			return vsText.Substring(i, m);
		}


		public string GetReplacement(string vsWord)
		{
			if (string.IsNullOrEmpty(vsWord) || mAutoCorrects == null) {
				// z.B. für VokabelDemo 
				return "";
			}
			cEntry oEntry = null;
			mAutoCorrects.TryGetValue(GetDictionaryKey(vsWord), out oEntry);
			if (oEntry == null) {
				return "";
			}
			// A capitalised word matched by a lower-case entry gets a capitalised replacement. For
			// an entry "teh"→"the", the word "Teh" yields "The".
			if (char.IsUpper(vsWord[0]) && char.IsLower(oEntry.Find[0])) {
				return char.ToUpper(oEntry.Replace[0]) + oEntry.Replace.Substring(1);
			}
			return oEntry.Replace;
		} // GetReplacement


	} // cAutoCorrects
} // Vok.Core.VEntry
