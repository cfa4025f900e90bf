/*
 * Converts a tab-separated text file of lines (name, category, translation) into a binary indexed
 * file, reading the source twice. Pass 1 measures each usable line and collects the distinct first
 * fields into a '/'-delimited name block. Pass 2 writes a header of seven 4-byte integers, an
 * index of start offsets, the name block, and then every record with its fields joined by a zero
 * character. A missing source or a refused overwrite ends the command before the destination is
 * opened, and progress goes through the three status delegates.
 */
using System.Collections.Generic;

namespace Vok.Core.Tools.Audio {

    public class uZWavList {

        // Format of source file:
        // [SoundFile]Tab[Category]Tab[TranslatedWord]
        // order of lines determines index
        // Example:
        // enWord_001TabAnimalsTabCat

        #region WavCut - new

        internal static string msWAV_LIST_SEP = "\0";
        static System.Text.Encoding mencWAV_LIST = System.Text.Encoding.Default;

        private cSession mSession;
        private cUI mUI;
        public uZWavList(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }
        public void New2() {
        }

        public void PrepareShow(cShowArgs vArgs) {
        }
        public void CmdStart(string vsSourcePth, string vsDestPth, gM.ShowStatus vdelShowTask, gM.ShowStatus vdelShowStatus, gM.ShowStatus vdelShowPercent) {

            if (!gM.AssertTrue(true)) {
                return;
            }
            // One cWavInd per usable line, in file order; starts are offsets into the data area,
            // counted in characters.
            List<cWavInd> wavInds = new List<cWavInd>(50000);

            // Starts as "/", so every name in it is enclosed in slashes, for example
            // "/enWord_001/" after the first line. Pass 2 writes it as the first block of the data
            // area.
            string curFileName = "/";
            if (!gIO.FileExists(vsSourcePth)) {
                cUI.MsgBoxNoTitle(cUI.NoRes("Quelldatei nicht gefunden!"), cOS.MessageBoxIcon.None);
                return;
            }
            if (gIO.FileExists(vsDestPth)) {
                // Any answer other than Yes aborts; otherwise the existing file is deleted before
                // the writer is created.
                if (gM.OS.MsgBox(cUI.NoRes("Soll die Zieldatei überschrieben werden?"), cUI.NoRes("Warnung"),
                    cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) {
                    return;
                }
                gIO.SecureKill(vsDestPth);
            }
            long totalSize = gIO.SecureFileSize(vsSourcePth);

            // Opened before the passes; pass 1 writes nothing to it.
            cBinaryWriter wr = gM.Data.CreateBinaryWriter(vsDestPth, mencWAV_LIST, false);
            for (short iPass = 1; iPass <= 2; iPass++) {

                switch (iPass) {
                    case 1:
                        vdelShowTask(cUI.NoRes("Quelldatei lesen:"), true);
                        break;
                    case 2:
                        vdelShowTask(cUI.NoRes("Zieldatei schreiben:"), true);

                        // Pass 1 measured record starts from the end of the name block, whose
                        // length is only known now, so each start is shifted by that length.
                        foreach (cWavInd cwi in wavInds) {
                            cwi.miStart += curFileName.Length; //there's no leading no-file - entry!
                        }

                        // Positions are one-based: the index follows the 7 header integers (28
                        // bytes) at position 29. It holds a leading 0, one start per record and
                        // the end, which is 2 extra entries, so 2 records give iDataBegin = 29 +
                        // 16 = 45.
                        int iIndexBegin = 7 * 4 + 1; //4 = Int32 = 4 Byte - 1: wav-format starts at position 1
                        int iDataBegin = iIndexBegin + 4 * (1 + wavInds.Count + 1);
                        wr.Write(BytesOfInt(20000));
                        wr.Write(BytesOfInt(40143));
                        wr.Write(BytesOfInt(wavInds.Count));
                        wr.Write(BytesOfInt(iIndexBegin));
                        wr.Write(BytesOfInt(iDataBegin)); //VB 0-format
                        wr.Write(BytesOfInt(iDataBegin));
                        // An empty source leaves wavInds empty, so the data area then ends after
                        // the name block. The same applies to the trailing index entry below.
                        int iDataEnd = wavInds.Count == 0 ? curFileName.Length : wavInds[wavInds.Count - 1].NextStart;
                        // The header ends with the one-based end position of the data area.
                        wr.Write(BytesOfInt(iDataBegin + iDataEnd));
                        // After seven integers the stream must be at 28; a mismatch only shows a
                        // message, and writing continues.
                        if (wr.BaseStreamPosition != 4 * 7 || wr.BaseStreamPosition + 1 != iIndexBegin) {
                            cUI.MsgBoxNoTitle(cUI.NoRes("iIndexBegin falsch!"), cOS.MessageBoxIcon.None);
                        }
                        // Index entry 0 is the start of the name block.
                        wr.Write(BytesOfInt(0));
                        foreach (cWavInd cwi in wavInds) {
                            wr.Write(BytesOfInt(cwi.miStart));
                        }
                        wr.Write(BytesOfInt(iDataEnd));

                        if (wr.BaseStreamPosition + 1 != iDataBegin) {
                            cUI.MsgBoxNoTitle(cUI.NoRes("iDataBegin falsch!"), cOS.MessageBoxIcon.None);
                        }
                        wr.Write(mencWAV_LIST.GetBytes(curFileName));
                        break;

                }


                vdelShowStatus("", true);
                vdelShowPercent("0%", true);
                short iOldPercent = -1;
                //Open the source file
                cPlainTextReader reader = gM.Data.CreatePlainTextReader(vsSourcePth, System.Text.Encoding.Default);
                while (!reader.EndOfStream) {
                    //"enWord_001" + '\t' + Category + '\t' + "translatedWord"
                    string[] vfFile = reader.ReadLinePlain().Split(new char[] { '\t' });

                    //ignore empty lines
                    if (vfFile != null && vfFile.Length >= 3 && !string.IsNullOrEmpty(vfFile[0].Trim())) {

                        //Replace all "" to single "
                        for (int i = 0; i < vfFile.Length; i++) {
                            string temp = vfFile[i];
                            // A field enclosed in double quotes loses them, and doubled quotes
                            // inside become single, so "a""b" becomes a"b. This runs before pass 1
                            // measures the length, so the measured length matches what pass 2
                            // writes.
                            if (gV.StrBeginsWithB(temp, '"') && gV.StrEndsWithB(temp, '"')) {
                                temp = temp.Substring(1, temp.Length - 2);
                                vfFile[i] = gV.SReplace(temp, "\"\"", "\"", false);
                            }
                        }

                        switch (iPass) {
                            case 1:
                                int iStart = wavInds.Count == 0 ? 0 : wavInds[wavInds.Count - 1].NextStart;
                                // The length counts the three fields plus two one-character
                                // separators, matching the record from pass 2; characters equal
                                // bytes only while mencWAV_LIST writes one byte per character.
                                int iLength = vfFile[0].Length + 1 + vfFile[1].Length + 1 + vfFile[2].Length;
                                wavInds.Add(new cWavInd(iStart, iLength));

                                //collect folders (="srcWords/")
                                if (!curFileName.Contains("/" + vfFile[0] + "/")) {
                                    curFileName += vfFile[0] + "/";
                                }
                                break;
                            case 2:
                                // Records are written back to back with no delimiter between them;
                                // the index marks their boundaries.
                                wr.Write(mencWAV_LIST.GetBytes(vfFile[0] + msWAV_LIST_SEP + vfFile[1] + msWAV_LIST_SEP + vfFile[2]));
                                break;
                        }

                        // Status is updated only when the whole percentage changes.
                        short iPercent = (short)System.Math.Floor((double)reader.BaseStreamPosition / totalSize * 100);
                        if (iPercent != iOldPercent) {
                            vdelShowStatus("" + gV.CultStr(reader.BaseStreamPosition, true), true);
                            vdelShowPercent(gV.CultStr(iPercent) + "% ", true);
                            iOldPercent = iPercent;
                        }
                    }
                }  //While

                cData.SecureClose(reader);
            } //For 

            cData.SecureClose(wr);


            vdelShowTask(cUI.NoRes("Bereit."), false);
            vdelShowStatus("", false);
            vdelShowPercent("", false);

        }
        /// <summary>
        /// Start and length of one record; NextStart is where the next record begins.
        /// </summary>
        class cWavInd {
            internal int miStart;
            internal int miLength;
            internal cWavInd(int viStart, int viLength) {
                miStart = viStart;
                miLength = viLength;
            }
            internal int NextStart {
                get {
                    return miStart + miLength;
                }
            }
        }
        #endregion

        /// <summary>
        /// Takes the low 8 bits four times and fills the array from the last byte backwards, which
        /// gives big-endian order: 300 becomes 00 00 01 2C.
        /// </summary>
        private static byte[] BytesOfInt(int viNum) {
            byte[] bytes = new byte[4];
            for (int b = 0; b <= 3; b++) {
                bytes[3 - b] = (byte)(viNum & 255); //=0b11111111
                viNum = viNum / 256;  // / 2^8
            }
            return bytes;
        }


        //# Arguments
        public class cShowArgs {
            internal cShowArgs() {
            }
        }
    } //uZWavList
}
