/*
 * Activates network licences for each language. ActivateNewLicence2 first checks that a licence is
 * required. It then cleans and validates the customer ID and password, and decrypts the password,
 * which holds the customer ID, a NUL, then three-character entries of language index and licence
 * count. For the BrVR and VR publishers, an ID not starting with '#' must first pass Deny, which
 * sends install and user data to a web deny list and reads back the IDs listed there. Accepted
 * counts go into gM.mLicence's language table, which is then saved and reloaded. TableItems reads
 * the same table for display after PrepareShow has loaded it.
 */
using Vok.Core.VF;
using Vok.Core.UI;
using Vok.Core.Online;
using System;

namespace Vok.Core.Access
{
    public class uNetLicence
    {
        /// <summary>
        /// Outcome of ActivateNewLicence2. Every value except NoLicenceRequired comes with a
        /// message. Success carries the collected per-language lines, which are empty if the
        /// password held no entries.
        /// </summary>
        public enum nNewLicenceResult
        {
            NoLicenceRequired,
            EnterCustomerID,
            EnterPassword,
            NoWriteAccess,
            InvalidEntry,
            OnlineActivationCancelled,
            OnlineActivationFailed,
            OnlineActivationDenied,
            Success
        }

        /// <summary>
        /// Read-only outside this assembly, since both setters are private and the constructor is
        /// internal.
        /// </summary>
        public class cNewLicenceResult
        {
            public nNewLicenceResult Type { get; private set; }
            public string Message { get; private set; }

            /// <summary>
            /// Message defaults to an empty string when omitted, as for NoLicenceRequired.
            /// </summary>
            internal cNewLicenceResult(nNewLicenceResult veType, string vsMessage = "")
            {
                Type = veType;
                Message = vsMessage;
            }
        }

        /// <summary>
        /// One row of the licence table. IsSum marks the total row, which TableItems builds from
        /// mLang[0].
        /// </summary>
        public class cItem
        {
            public string Language { get; private set; }
            public int Count { get; private set; }
            public bool IsSum { get; private set; }

            internal cItem(string vsLanguage, int viCount, bool vbIsSum)
            {
                Language = vsLanguage;
                Count = viCount;
                IsSum = vbIsSum;
            }
        }

        /// <summary>
        /// Carries no data; the internal constructor keeps creation inside this assembly.
        /// </summary>
        public class cShowArgs
        {
            internal cShowArgs() { }
        }

		/// <summary>
		/// Deny's outcome. Allowed means the ID is absent from a complete list. Denied means the ID
		/// is listed. Failed covers transfer, read or exception problems and a list without its end
		/// marker.
		/// </summary>
		private enum nDenyResult
		{
			ActivationAllowed,
			ActivationFailed,
			ActivationDenied
		}

        private cSession mSession;
        private cUI mUI;

        /// <summary>
        /// The cached UI supplies every resource string and is passed to the licence table calls.
        /// </summary>
        public uNetLicence(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2()
        {
        }

        /// <summary>
        /// Loads the V6 language table so that TableItems reads current counts.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            gM.mLicence.LoadLangTable(gM.nVersion.V6, mUI);
        }

        /// <summary>
        /// Walks language slots 1 to 15, then a sixteenth pass mapped to slot 0 and flagged as the
        /// sum, so the total row comes last. For example, iLang 16 gives bIsSum true and reads
        /// mLang[0]. A row is added when its language is visible or already has licences.
        /// </summary>
        public cItem[] TableItems()
        {
            var oItem_List = new System.Collections.Generic.List<cItem>();

            for (int iLang = 1; iLang <= 16; iLang++)
            {
                bool bIsSum = iLang > 15;
                cLicenceLang oLang = bIsSum ? gM.mLicence.mLang[0] : gM.mLicence.mLang[iLang];
                if (oLang.mbVisible || oLang.miNLicence > 0)
                {
                    // RequiresLicence is asked for every row with false as its second argument.
                    // When it returns false, the row shows 0 instead of the stored count.
                    int iCount = gM.mAccess.RequiresLicence(gM.mInstallInfo, false, mUI) ? oLang.miNLicence : 0;
                    oItem_List.Add(new cItem(oLang.LangCaption(mUI), iCount, bIsSum));
                }
            }

            return oItem_List.ToArray();
        }

        /// <summary>
        /// Checks run in a fixed order: licence requirement, empty inputs, write access, decryption
        /// match, then the online check for some publishers. Only after all of them pass is the
        /// table changed. Every earlier return leaves the language table untouched.
        /// </summary>
        public cNewLicenceResult ActivateNewLicence2(string vsCustomerID, string vsPassword)
        {
            if (!gM.mAccess.RequiresLicence(gM.mInstallInfo, true, mUI))
            {
                return new cNewLicenceResult(nNewLicenceResult.NoLicenceRequired);
            }

            // Spaces are removed from both values. Only the password is lowercased, and it is used
            // in that form for decryption, for Deny and for SetPassword, while the ID keeps its
            // case.
            vsCustomerID = gV.SReplace(vsCustomerID, " ", "", false);
            vsPassword = gV.SReplace(vsPassword, " ", "", false).ToLower();

            if (string.IsNullOrEmpty(vsCustomerID))
            {
                return new cNewLicenceResult(nNewLicenceResult.EnterCustomerID, mUI.Res(2386, @"Bitte geben Sie eine Kundennummer ein!"));
            }

            if (string.IsNullOrEmpty(vsPassword))
            {
                return new cNewLicenceResult(nNewLicenceResult.EnterPassword, mUI.Res(2387, @"Bitte geben Sie ein Passwort ein!"));
            }

            // Write access is checked before any decryption or online transfer, because the table
            // is saved at the end. The message names the folder of LangTablePth.
            if (!gIO.HasWriteAccess(gM.mLicence.LangTablePth))
            {
                return new cNewLicenceResult(nNewLicenceResult.NoWriteAccess, gV.Tx(mUI.Res(2388, @"Schreibzugriff verweigert! Zur Freischaltung von Netzwerk-Lizenzen benötigen Sie Schreibzugriff auf den Ordner ~1."), gIO.DiryOf(gM.mLicence.LangTablePth)));
            }

            string sPasswordDecrypted = cCrypt.DeCrypt(cCrypt.nType.Licence_VT4OrHigher, vsPassword);

            // The decrypted text must begin with the ID followed by a NUL, and IDs shorter than
            // five characters are rejected even when they match. For example, ID "12345" needs
            // decrypted text starting "12345\0".
            if (vsCustomerID.Length < 5 || !gV.StrBeginsWithT(sPasswordDecrypted, vsCustomerID + '\0'))
            {
                return new cNewLicenceResult(nNewLicenceResult.InvalidEntry, mUI.Res(2389, @"Ungültige Eingabe! Bitte überprüfen Sie Kundennummer und Passwort."));
            }

            // Only BrVR and VR with an ID not beginning with '#' go online. LKG and '#'-prefixed
            // IDs go straight to applying the licences. An unknown publisher is reported through
            // UnexpectedCase and then also continues to apply.
            switch (gM.mAccess.Publisher)
            {
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    if (!gV.StrBeginsWithB(vsCustomerID, '#'))
                    {
                        string sText = mUI.Res(2390, @"Die Netzwerk-Lizenzen können erst freigeschaltet werden, nachdem folgende Informationen verschlüsselt über das Internet an den Hersteller übertragen wurden:");
                        sText += "\r\n\r\n* " + mUI.Res(2391, @"Kundennummer, Freischaltungs-Passwort und Programmversion");
                        sText += "\r\n* " + mUI.Res(2392, @"Nummer und Datum der V+trainer-Installation und -Anmeldung");
                        sText += "\r\n\r\n" + mUI.Res(2393, "Möchten Sie die Übertragung jetzt starten?");

                        // Any answer other than Yes, including No and Cancel, aborts before any
                        // data is sent.
                        if (gM.OS.MsgBox(sText, mUI.Res(2394, @"Daten an den Hersteller übertragen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes)
                        {
                            return new cNewLicenceResult(nNewLicenceResult.OnlineActivationCancelled, mUI.Res(2395, @"Freischaltungsvorgang abgebrochen."));
                        }

                        // The hourglass covers the Deny call. Deny catches every exception inside
                        // its body, so the cursor reset after it is reached.
                        gM.OS.CursorSetHourglass();

                        nDenyResult eDenyResult = this.Deny(vsCustomerID, vsPassword);

                        gM.OS.CursorSetDefault();

                        switch (eDenyResult)
                        {
                            case nDenyResult.ActivationAllowed:
                                // Only ActivationAllowed falls through to applying licences.
                                // Denied and any other value return the denied message.
                                break;
                            case nDenyResult.ActivationFailed:
                                return new cNewLicenceResult(nNewLicenceResult.OnlineActivationFailed, mUI.Res(2396, @"Freischaltung fehlgeschlagen: Daten konnten nicht oder nicht vollständig übertragen werden."));
                            case nDenyResult.ActivationDenied:
                            default:
                                return new cNewLicenceResult(nNewLicenceResult.OnlineActivationDenied, mUI.Res(2397, @"Freischaltung fehlgeschlagen. Bitte setzen Sie sich mit dem Hersteller in Verbindung."));
                        }
                    }
                    break;
                case gM.nPublisher.LKG:
                    break;
                default:
                    gM.UnexpectedCase();
                    break;
            }

            var oResultMessage = new System.Text.StringBuilder();

            // Reloads the table right before applying, so the comparison with miNLicence uses the
            // current file state.
            gM.mLicence.LoadLangTable(gM.nVersion.V6, mUI);

            // Drops the ID and its NUL. An ID of length 5 skips 6 characters, leaving only the
            // three-character entries.
            sPasswordDecrypted = gV.SecureSubstring(sPasswordDecrypted, vsCustomerID.Length + 1);

            // Each pass consumes three characters: a language index, then the high and low parts
            // of the licence count.
            while (gV.StrHasContent(sPasswordDecrypted))
            {
                int iLang = gV.SecureAscW(sPasswordDecrypted[0]);
                // Indexes above 15 are skipped as a whole triple, so they never index mLang.
                if (iLang > 15)
                {
                    sPasswordDecrypted = gV.SecureSubstring(sPasswordDecrypted, 3);
                }
                else
                {
                    cLicenceLang oLang = gM.mLicence.mLang[iLang];
                    // Count = 256 × second value + third value. For example, 0 and 25 give 25, and
                    // 1 and 4 give 260.
                    int iNLicence = 256 * gV.SecureAscW(gV.SecureSubstring(sPasswordDecrypted, 1, 1)) + gV.SecureAscW(gV.SecureSubstring(sPasswordDecrypted, 2, 1));
                    string sThisResult = null;

                    // A count equal to or higher than the stored one is written with the ID and
                    // password. A lower count leaves the language unchanged and only reports that
                    // more are already unlocked, so activation never lowers a count.
                    if (iNLicence >= oLang.miNLicence)
                    {
                        // A count of 1 picks the singular wording; every other count uses the
                        // plural text with the culture-formatted number.
                        if (iNLicence == 1)
                        {
                            sThisResult = gV.Tx(mUI.Res(2398, @"~1: 1 Lizenz freigeschaltet."), oLang.LangCaption(mUI));
                        }
                        else
                        {
                            sThisResult = gV.Tx(mUI.Res(2399, @"~1: ~2 Lizenzen freigeschaltet."), oLang.LangCaption(mUI), gV.CultStr(iNLicence));
                        }
                        oLang.SetPassword(vsCustomerID, vsPassword, iNLicence);
                    }
                    else
                    {
                        if (iNLicence == 1)
                        {
                            sThisResult = gV.Tx(mUI.Res(2400, @"~1: Es ist bereits mehr als 1 Lizenz freigeschaltet."), oLang.LangCaption(mUI));
                        }
                        else
                        {
                            sThisResult = gV.Tx(mUI.Res(2401, @"~1: Es sind bereits mehr als ~2 Lizenzen freigeschaltet."), oLang.LangCaption(mUI), gV.CultStr(iNLicence));
                        }
                    }

                    // Lines are separated by line breaks, with none before the first.
                    if (oResultMessage.Length > 0)
                    {
                        oResultMessage.AppendLine();
                    }
                    oResultMessage.Append(sThisResult);

                    sPasswordDecrypted = gV.SecureSubstring(sPasswordDecrypted, 3);
                }
            }

            // Saves, then reloads, so the in-memory table matches what was written.
            gM.mLicence.SaveLangTable(mUI);
            gM.mLicence.LoadLangTable(gM.nVersion.V6, mUI);

            return new cNewLicenceResult(nNewLicenceResult.Success, oResultMessage.ToString());
        }

        /// <summary>
        /// Sends install and user data to the deny list service and checks whether the customer ID
        /// appears in the returned list. Any exception becomes ActivationFailed.
        /// </summary>
        private nDenyResult Deny(string vsCustomerID, string vsPassword)
        {
            try
            {
                // LKG maps to 1, and BrVR and VR map to 2. Any other publisher keeps 0 after
                // UnexpectedCase. ActivateNewLicence2 calls this only for BrVR and VR.
                int iPublisherID = 0;
                switch (gM.mAccess.Publisher)
                {
                    case gM.nPublisher.LKG:
                        iPublisherID = 1;
                        break;
                    case gM.nPublisher.BrVR:
                    case gM.nPublisher.VR:
                        iPublisherID = 2;
                        break;
                    default:
                        gM.UnexpectedCase();
                        break;
                }

                // DateTime umrechnen
                double dTime = gV.DblOfDtm(gM.mInstallInfo.mtInstDateTime);
                // Splits the install timestamp into its whole part and its fraction times 8640000,
                // rounded by Convert.ToInt32. For example, a fraction of 0.25 gives 2160000. The
                // first-login time below is split the same way.
                int iDate = (int)Math.Floor(dTime);
                int iTime = Convert.ToInt32((dTime - iDate) * 8640000);
                double dTime2 = gV.DblOfDtm(mSession.mUser.mtFirstLogin);
                int iDate2 = (int)Math.Floor(dTime2);
                int iTime2 = Convert.ToInt32((dTime2 - iDate2) * 8640000);
                int iSubDirCount = gIO.SubDirCount(gM.mInstallInfo.msDiryUser);

                var oDenyInfo = new System.Text.StringBuilder();

                // Each number passes through NumToRevString in this fixed order. The ID and
                // password follow, each ended with a NUL.
                oDenyInfo.Append(gIO.NumToRevString(40143));
                oDenyInfo.Append(gIO.NumToRevString(40143));
                oDenyInfo.Append(gIO.NumToRevString(iPublisherID));
                oDenyInfo.Append(gIO.NumToRevString(iDate));
                oDenyInfo.Append(gIO.NumToRevString(iTime));
                oDenyInfo.Append(gIO.NumToRevString(gM.mInstallInfo.miInstID[1]));
                oDenyInfo.Append(gIO.NumToRevString(gM.mInstallInfo.miInstID[2]));
                oDenyInfo.Append(gIO.NumToRevString(gM.mInstallInfo.miPrgID[1]));
                oDenyInfo.Append(gIO.NumToRevString(gM.mInstallInfo.miPrgID[2]));
                oDenyInfo.Append(gIO.NumToRevString(mSession.mUser.miID));
                oDenyInfo.Append(gIO.NumToRevString(iDate2));
                oDenyInfo.Append(gIO.NumToRevString(iTime2));
                oDenyInfo.Append(gIO.NumToRevString(mSession.mUser.miSession));
                oDenyInfo.Append(gIO.NumToRevString(iSubDirCount));
                oDenyInfo.Append(vsCustomerID + '\0');
                oDenyInfo.Append(vsPassword + '\0');
                // The whole payload is encrypted with LicenceToWeb and appended to the DenyList
                // URL as the data query parameter.
                string sDenyInfo = '?' + "data" + '=' + cCrypt.Crypt(cCrypt.nType.LicenceToWeb, oDenyInfo.ToString());

                var oHttp = new cDownload();

                // The response is written to Network.tmp in the user's temp folder and deleted
                // after it is read.
                string sThisDownloadCopyPth = gIO.PthCombine(mSession.mUser.TempDiry, "Network.tmp");

                // A negative result from DownloadFile counts as failure, and any file it left is
                // removed.
                if (oHttp.DownloadFile(cUrl.DenyList(gM.nVersion.V6) + sDenyInfo, sThisDownloadCopyPth) < 0)
                {
                    gIO.SecureKill(sThisDownloadCopyPth);
                    return nDenyResult.ActivationFailed;
                }

                // DownloadCopy überprüfen
                string sCustomerID = "";
                bool bWasActivated = false;
                cDataReader oBrd = gM.Data.CreateDataReader(sThisDownloadCopyPth, gM.nVersion.V6);
                if (oBrd.VersionError(false, null))
                {
                    return nDenyResult.ActivationFailed;
                }
                // Each entry is decrypted with LicenceToWeb and compared case-insensitively with
                // the ID. Reading continues to the end, so sCustomerID ends up holding the last
                // entry.
                while (!oBrd.EndOfStream)
                {
                    sCustomerID = oBrd.ReadString();
                    sCustomerID = cCrypt.DeCrypt(cCrypt.nType.LicenceToWeb, sCustomerID);
                    if (sCustomerID.ToLower() == vsCustomerID.ToLower())
                    {
                        bWasActivated = true;
                    }
                }
                cData.SecureClose(oBrd);
                gIO.SecureKill(sThisDownloadCopyPth);

                // The last entry must be the end-of-list marker, otherwise the list is treated as
                // incomplete. This check comes before the match check, so even a matched ID
                // returns Failed.
                if (sCustomerID.ToLower() != "\0end of list\0".ToLower())
                {
                    return nDenyResult.ActivationFailed;
                }
                // An ID found in a complete list is denied.
                if (bWasActivated)
                {
                    return nDenyResult.ActivationDenied;
                }
                return nDenyResult.ActivationAllowed;
            }
            catch
            {
                return nDenyResult.ActivationFailed;
            }
        }
    }
}
