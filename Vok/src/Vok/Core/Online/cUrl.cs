/*
 * Builds the web addresses, file names and contact strings the program uses online, choosing each
 * from the publisher, access type, product group or test product held in gM.mAccess and from the
 * requested program version. Most addresses start at cUK.URL, either directly or through
 * DeveloperMain, which adds a publisher-specific sub-folder. The path template and the version's
 * integer value, passed through gV.DataStr, then go to gV.Tx. File-name helpers such as
 * DownloadIndexFile, SubmitStatFile and the UpdateIndexFile group supply the last segment that
 * DownloadIndex, SubmitStat and UpdateIndex append to a folder address. Combinations a switch does
 * not cover call gM.UnexpectedCase and return an empty string, or, for several vendor links, the
 * PublisherOrder address. The class holds no state of its own; every property and method is static
 * and reads the shared gM.mAccess at call time, so results follow whatever access settings are
 * current.
 */
using System;

using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Lang;

namespace Vok.Core.Online {
    public class cUrl {
        /// <summary>
        /// The private constructor means the class is never instantiated; every member is reached
        /// through the class name.
        /// </summary>
        private cUrl() {
        }

        /// <summary>
        /// Root of the publisher's own pages. LKG gets cUK.URL unchanged, while BrVR and VR share
        /// the "/altesprachen" sub-folder. DeveloperOrder, PublisherOrder, VersionHistory,
        /// SubmitStat, UpdateIndex, DenyList, UpdatePage and RedirectFolder all build on this
        /// value, so changing it moves all of those addresses together for that publisher.
        /// </summary>
        internal static string DeveloperMain {
            get {
                switch (gM.mAccess.Publisher) {
                case gM.nPublisher.LKG:
                    return cUK.URL + "";
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    return cUK.URL + "/altesprachen";
                default:
                    gM.UnexpectedCase();
                    return ""; // fake
                }
            } // get
        } // DeveloperMain


        /// <summary>
        /// Unlike DeveloperMain, this ignores the publisher and returns cUK.URL even for BrVR and
        /// VR, so it never carries the "/altesprachen" sub-folder.
        /// </summary>
        internal static string DeveloperMainFromWiki {
            get {
                return cUK.URL;
            } // get
        } // DeveloperMainFromWiki

        /// <summary>
        /// Order page inside the version folder under DeveloperMain. For LKG the folder prefix
        /// depends on the product group; BrVR and VR have no page for V1 and use the "/v" prefix
        /// for every later version.
        /// </summary>
        internal static string DeveloperOrder(gM.nVersion veVersion) {
            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                // Only the InMind product group uses the "/i" folder prefix; every other LKG
                // product group uses "/v".
                if (gM.mAccess.ProductGroup == cUI.nProductGroup.InMind) {
                    return gV.Tx(DeveloperMain + "/i~1/bestellung.htm",
                        gV.DataStr((int)veVersion));
                } else {
                    return gV.Tx(DeveloperMain + "/v~1/bestellung.htm",
                        gV.DataStr((int)veVersion));
                }
            case gM.nPublisher.BrVR:
            case gM.nPublisher.VR:
                // V1 is refused here; PublisherOrder refuses it too before it would ever reach
                // this switch.
                switch (veVersion) {
                case gM.nVersion.V1:
                    gM.UnexpectedCase();
                    return ""; // fake
                default:
                    return gV.Tx(DeveloperMain + "/v~1" + "/bestellung.htm",
                        gV.DataStr((int)veVersion));
                }
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // DeveloperOrder

        /// <summary>
        /// Main product page for the publisher. For LKG it is chosen by gM.mAccess.Type, with
        /// groups of access types sharing one address. BrVR and VR get DeveloperMain. vUI is read
        /// only in the LKG default branch, where the program title is compared.
        /// </summary>
        public static string PublisherMain(cUI vUI) {
            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                switch (gM.mAccess.Type) {
                case cAccess.nType.Full_VerbTables:
                case cAccess.nType.Full_SchoolGrammars:
                    return "https://www.wellerel.com/verbtabellen";
                case cAccess.nType.Full_InMind:
                case cAccess.nType.Full_InMindPro:
                case cAccess.nType.Demo_InMind:
                case cAccess.nType.Demo_InMindPro:
                    return "https://www.wellerel.com";
                case cAccess.nType.Full_Logisch:
                case cAccess.nType.Test_Logisch_10Days:
                    // mInstallInfo is checked for null before use. A Logisch install whose
                    // language check reports Polish gets its own page; a missing install record or
                    // any other language gets the general Logisch page.
                    if (gM.mInstallInfo != null
                        && gM.mInstallInfo.LogischLangIs(cIsoLang.Polish)) {
                        return "https://www.wellerel.pl/strefa_nauczyciela/strefa_aktualnosci/logisch____podrecznik_z_klasa.html";
                    } else {
                        return "https://www.wellerel.com/logisch";
                    }
                case cAccess.nType.Full_Logisch_USA:
                    return "http://www.wellerel-education.de/portfolio-deutsch";
                case cAccess.nType.Test_LogischUSA_10Days:
                    return "http://www.wellerel-education.de/portfolio_deutsch_1835.html";
                case cAccess.nType.Full_L0_FrCouleursA1:
                    return "https://www.wellerel.com/produkt/2291_8731/Couleurs_de_France_Neu_1-Set_aus_Buch_Beiheft_Audio-CDs_und_Vokabeltrainer/978-3-468-45448-6";
                case cAccess.nType.Full_L0_FrCouleursA2:
                    return "https://www.wellerel.com/produkt/2292_8731/Couleurs_de_France_Neu_2-Set_aus_Buch_Audio-CDs_und_Vokabeltrainer/978-3-468-45458-5";
                case cAccess.nType.Full_L0_SpEnVivoA1:
                    return "https://www.wellerel.com/produkt/4359_8731/El_curso_en_vivo_A1-Set_aus_Buch_Audio-CDs_und_Vokabeltrainer/978-3-468-48242-7";
                case cAccess.nType.Full_L0_SpEnVivoA2:
                    return "https://www.wellerel.com/produkt/4796_8731/El_curso_en_vivo_A2-Set_aus_Buch_Audio-CDs_und_Vokabeltrainer/978-3-468-48250-2";
                case cAccess.nType.Full_L0_PremGruWo:
                    return "https://www.wellerel.com/";
                default:
                    // Access types not listed above are told apart by the displayed program title.
                    // It is compared with the text vUI.Res returns for this resource entry, and a
                    // match selects the first of the two fixed pages.
                    if (gM.mInstallInfo.ProgramTitle(false, false, gM.mAccess, vUI)
                        == vUI.Res(5726, "Wortschatztrainer")) {
                        return "https://www.wellerel.com/wortschatztrainer";
                    } else {
                        return "https://www.wellerel.com/vokabeltrainer";
                    }
                }
            case gM.nPublisher.BrVR:
            case gM.nPublisher.VR:
                return cUrl.DeveloperMain;
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // PublisherMain

        /// <summary>
        /// The forum folder address already ends in "/". BrVR and VR place it under the same
        /// "/altesprachen" sub-folder that DeveloperMain uses.
        /// </summary>
        internal static string ForumMain {
            get {
                switch (gM.mAccess.Publisher) {
                case gM.nPublisher.LKG:
                    return cUK.URL + "/forum/";
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    return cUK.URL + "/altesprachen/forum/";
                default:
                    gM.UnexpectedCase();
                    return ""; // fake
                }
            } // get
        } // ForumMain

        /// <summary>
        /// For LKG the order address is the same as PublisherMain. For BrVR and VR, V2 to V4 reuse
        /// DeveloperOrder, while later versions go to a "redirect" page in the version folder.
        /// Several vendor methods below fall back to this address when the test product is not one
        /// they know.
        /// </summary>
        internal static string PublisherOrder(gM.nVersion veVersion, cUI vUI) {
            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                return PublisherMain(vUI);
            case gM.nPublisher.BrVR:
            case gM.nPublisher.VR:
                switch (veVersion) {
                case gM.nVersion.V1:
                    gM.UnexpectedCase();
                    return ""; // fake
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                    return DeveloperOrder(veVersion);
                default:
                    return gV.Tx(DeveloperMain + "/v~1" + "/redirect/bestellung.htm",
                        gV.DataStr((int)veVersion));
                }
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // PublisherOrder

        /// <summary>
        /// Only LKG has a details address; every other publisher reaches gM.UnexpectedCase.
        /// </summary>
        internal static string PublisherDetails() {
            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                return "https://www.wellerel.com/api/autotexte?autotext_id=12&headline=&&onlybody=0";
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // PublisherDetails

        /// <summary>
        /// For LKG the page name or folder prefix comes from the product group: Konjugationstrainer
        /// gets its own page name, and InMind gets the "/i" prefix. BrVR and VR have no history
        /// page for V1 or V2.
        /// </summary>
        internal static string VersionHistory(gM.nVersion veVersion) {
            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                switch (gM.mAccess.ProductGroup) {
                case cUI.nProductGroup.Konjugationstrainer:
                    return gV.Tx(DeveloperMain + "/v~1"
                        + "/versionsgeschichte-konjugationstrainer.htm",
                        gV.DataStr((int)veVersion));
                case cUI.nProductGroup.InMind:
                    return gV.Tx(DeveloperMain + "/i~1"
                        + "/versionsgeschichte.htm",
                        gV.DataStr((int)veVersion));
                default:
                    return gV.Tx(DeveloperMain + "/v~1"
                        + "/versionsgeschichte.htm",
                        gV.DataStr((int)veVersion));
                }
            case gM.nPublisher.BrVR:
            case gM.nPublisher.VR:
                switch (veVersion) {
                case gM.nVersion.V1:
                case gM.nVersion.V2:
                    gM.UnexpectedCase();
                    return ""; // fake
                default:
                    return gV.Tx(DeveloperMain + "/v~1"
                        + "/versionsgeschichte.htm",
                        gV.DataStr((int)veVersion));
                }
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // VersionHistory

        /// <summary>
        /// Ends in "/" so the relative folders from DownloadSubFolder and PreviewSubFolder, which
        /// start without a slash, join to it directly.
        /// </summary>
        internal static string DownloadRoot {
            get {
                return cUK.URL + "/";
            }
        } // DownloadRoot

        /// <summary>
        /// Returns a relative folder ending in "/". With vbIncludeVersionFolder set, the version
        /// folder template is placed in front; without it the plain "download/" segment is returned
        /// and veVersion is not read.
        /// </summary>
        internal static string DownloadSubFolder(gM.nVersion veVersion,
            bool vbIncludeVersionFolder) {
            if (vbIncludeVersionFolder) {
                return gV.Tx("v~1/" + "download/", gV.DataStr((int)veVersion));
            } else {
                return "download/";
            }
        } // DownloadSubFolder

        /// <summary>
        /// Built from cUK.URL rather than DeveloperMain, so the address is the same for every
        /// publisher and never includes the "/altesprachen" sub-folder.
        /// </summary>
        internal static string DownloadContent(gM.nVersion veVersion) {
            return gV.Tx(cUK.URL + "/v~1/redirect-buy-content.htm",
                gV.DataStr((int)veVersion));
        } // DownloadContent

        /// <summary>
        /// Same pattern as DownloadContent, with the professional redirect page in the version
        /// folder under cUK.URL.
        /// </summary>
        internal static string DownloadProfessional(gM.nVersion veVersion) {
            return gV.Tx(cUK.URL + "/v~1/redirect-buy-professional.htm",
                gV.DataStr((int)veVersion));
        } // DownloadProfessional

        /// <summary>
        /// Mirrors DownloadSubFolder for the "vorschau/" folder: the version folder is added only
        /// when vbIncludeVersionFolder is true.
        /// </summary>
        internal static string PreviewSubFolder(gM.nVersion veVersion,
            bool vbIncludeVersionFolder) {
            if (vbIncludeVersionFolder) {
                return gV.Tx("v~1/" + "vorschau/", gV.DataStr((int)veVersion));
            } else {
                return "vorschau/";
            }
        } // PreviewSubFolder

        /// <summary>
        /// V2 keeps its index file directly under cUK.URL, with no version folder. V3 and later put
        /// it inside the version folder. The file name comes from DownloadIndexFile with the same
        /// version, which also refuses V1.
        /// </summary>
        internal static string DownloadIndex(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V2:
                return gV.Tx(cUK.URL + "/~1",
                    DownloadIndexFile(veVersion));
            default:
                return gV.Tx(cUK.URL + "/v~1/~2",
                    gV.DataStr((int)veVersion), DownloadIndexFile(veVersion));
            }
        } // DownloadIndex

        /// <summary>
        /// V2 uses one fixed file name. Every later version uses "downloadindex" followed by the
        /// value of gM.msSUFFIX_DT for that version.
        /// </summary>
        internal static string DownloadIndexFile(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V2:
                return "webdir.dat";
            default:
                return "downloadindex" + gM.msSUFFIX_DT(veVersion);
            }
        } // DownloadIndexFile

        /// <summary>
        /// Base folder for the help pages, picked first by version and then by publisher. V2 and V3
        /// use the "help/de" folder, while V4 and later use "help/deu". BrVR and VR add the
        /// "/altesprachen" segment. The InMind "/i" prefix applies only to versions after V4, in
        /// the default branch. sUrl collects the branch result so the trailing-slash check below
        /// runs once for every path.
        /// </summary>
        public static string HelpBase(gM.nVersion veVersion) {
            string sUrl = null;

            switch (veVersion) {
            case gM.nVersion.V1:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V2:
            case gM.nVersion.V3:
                switch (gM.mAccess.Publisher) {
                case gM.nPublisher.LKG:
                    sUrl = gV.Tx(cUK.URL + "/v~1" + "/help/de/",
                        gV.DataStr((int)veVersion));
                    break;
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    sUrl = gV.Tx(cUK.URL + "/altesprachen/v~1" + "/help/de/",
                        gV.DataStr((int)veVersion));
                    break;
                default:
                    gM.UnexpectedCase();
                    sUrl = ""; // fake
                    break;
                }
                break;
            case gM.nVersion.V4:
                switch (gM.mAccess.Publisher) {
                case gM.nPublisher.LKG:
                    sUrl = gV.Tx(cUK.URL + "/v~1" + "/help/deu/",
                        gV.DataStr((int)veVersion));
                    break;
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    sUrl = gV.Tx(cUK.URL + "/altesprachen/v~1" + "/help/deu/",
                        gV.DataStr((int)veVersion));
                    break;
                default:
                    gM.UnexpectedCase();
                    sUrl = ""; // fake
                    break;
                }
                break;
            default:
                switch (gM.mAccess.Publisher) {
                case gM.nPublisher.LKG:
                    if (gM.mAccess.ProductGroup == cUI.nProductGroup.InMind) {
                        sUrl = gV.Tx(cUK.URL + "/i~1" + "/help/deu/",
                            gV.DataStr((int)veVersion));
                    } else {
                        sUrl = gV.Tx(cUK.URL + "/v~1" + "/help/deu/",
                            gV.DataStr((int)veVersion));
                    }
                    break;
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    sUrl = gV.Tx(cUK.URL + "/altesprachen/v~1" + "/help/deu/",
                        gV.DataStr((int)veVersion));
                    break;
                default:
                    gM.UnexpectedCase();
                    sUrl = ""; // fake
                    break;
                }
                break;
            }

            // Ensures the returned base ends in '/'. A value that already ends in '/' is returned
            // unchanged instead of getting a second slash, so relative help page names can be
            // appended to either form.
            if (gV.StrEndsWithB(sUrl, '/')) {
                return sUrl;
            } else {
                return sUrl + "/";
            }
        } // HelpBase



        /// <summary>
        /// Local-directory counterpart of HelpBase. It combines gM.msEMULATE_WEB_ACCESS_DIRY_DEV
        /// with the version's help path. The path is written with backslashes and passed through
        /// gIO.ReplaceDirSep, and it uses the "help\de" folder for every version, whereas HelpBase
        /// switches to "deu" from V4 on.
        /// </summary>
        public static string HelpBaseForEmulateWebAccess(gM.nVersion veVersion) {
            // When gV.Confirm(true) returns true, the method calls gM.UnexpectedCase and returns
            // an empty string; only the other branch builds the directory.
            if (gV.Confirm(true)) {
                gM.UnexpectedCase();
                return "";
            } else {
                return gIO.DiryCombine(gM.msEMULATE_WEB_ACCESS_DIRY_DEV,
                    gIO.ReplaceDirSep(gV.Tx("v~1\\help\\de\\",
                    gV.DataStr((int)veVersion))));
            }
        } // HelpBaseForEmulateWebAccess


        /// <summary>
        /// Both publisher branches use the same template, so the publishers differ only through
        /// DeveloperMain. The file name comes from SubmitStatFile, which refuses V1 and V2.
        /// </summary>
        internal static string SubmitStat(gM.nVersion veVersion) {
            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                return gV.Tx(DeveloperMain + "/v~1" + "/~2",
                    gV.DataStr((int)veVersion), SubmitStatFile(veVersion));
            case gM.nPublisher.BrVR:
            case gM.nPublisher.VR:
                return gV.Tx(DeveloperMain + "/v~1" + "/~2",
                    gV.DataStr((int)veVersion), SubmitStatFile(veVersion));
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // SubmitStat

        /// <summary>
        /// For V3 and later, the name is "submitstat" plus the value of gM.msSUFFIX_DT for the
        /// version.
        /// </summary>
        internal static string SubmitStatFile(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            default:
                return "submitstat" + gM.msSUFFIX_DT(veVersion);
            }
        } // SubmitStatFile

        /// <summary>
        /// Works in two steps. gM.mAccess.UpdateIndexFile first selects the file-name helper, and
        /// the Test case also passes gM.mAccess.DaysValid. The name is then placed in the version
        /// folder under DeveloperMain. Changing the nUpdateIndexFile values requires matching cases
        /// here.
        /// </summary>
        internal static string UpdateIndex(gM.nVersion veVersion) {
            string sFile = null;

            switch (gM.mAccess.UpdateIndexFile) {
            case nUpdateIndexFile.Full:
                sFile = UpdateIndexFileFull(veVersion);
                break;
            case nUpdateIndexFile.Demo:
                sFile = UpdateIndexFileDemo(veVersion);
                break;
            case nUpdateIndexFile.Test:
                sFile = UpdateIndexFileTest(veVersion, gM.mAccess.DaysValid);
                break;
            case nUpdateIndexFile.VerbTables:
                sFile = UpdateIndexFileVerbTables(veVersion);
                break;
            // None returns before the publisher switch. A product without an update index
            // therefore gets an empty string without a call to gM.UnexpectedCase.
            case nUpdateIndexFile.None:
                return "";
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }

            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                return gV.Tx(DeveloperMain + "/v~1" + "/~2",
                    gV.DataStr((int)veVersion), sFile);
            case gM.nPublisher.BrVR:
            case gM.nPublisher.VR:
                return gV.Tx(DeveloperMain + "/v~1" + "/~2",
                    gV.DataStr((int)veVersion), sFile);
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // UpdateIndex

        /// <summary>
        /// V3 has a fixed ".dat" name. V4 and later use the same base name followed by the value of
        /// gM.msSUFFIX_DT for the version. V1 and V2 have no update index.
        /// </summary>
        internal static string UpdateIndexFileFull(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V3:
                return "updateinfo.dat";
            default:
                return "updateinfo" + gM.msSUFFIX_DT(veVersion);
            }
        } // UpdateIndexFileFull

        /// <summary>
        /// Same scheme as UpdateIndexFileFull with a "-demo" base name.
        /// </summary>
        internal static string UpdateIndexFileDemo(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V3:
                return "updateinfo-demo.dat";
            default:
                return "updateinfo-demo" + gM.msSUFFIX_DT(veVersion);
            }
        } // UpdateIndexFileDemo

        /// <summary>
        /// For V3, a 30-day test keeps the unnumbered file name. Any other count, for example 10,
        /// is passed through gV.DataStr into the numbered ".dat" template. From V4 on the day count
        /// is always part of the template, even for 30, and the value of gM.msSUFFIX_DT is appended
        /// after gV.Tx.
        /// </summary>
        internal static string UpdateIndexFileTest(gM.nVersion veVersion,
            int viTestVersionDays) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V3:
                if (viTestVersionDays == 30) {
                    return "updateinfo-test.dat";
                } else {
                    return gV.Tx("updateinfo-test-~1.dat",
                        gV.DataStr(viTestVersionDays));
                }
            default:
                return gV.Tx("updateinfo-test-~1",
                    gV.DataStr(viTestVersionDays))
                    + gM.msSUFFIX_DT(veVersion);
            }
        } // UpdateIndexFileTest

        /// <summary>
        /// Verb-table update files exist only from V4 on; V1 to V3 are refused.
        /// </summary>
        internal static string UpdateIndexFileVerbTables(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
            case gM.nVersion.V3:
                gM.UnexpectedCase();
                return ""; // fake
            default:
                return "updateinfo-konjugationstrainer"
                    + gM.msSUFFIX_DT(veVersion);
            }
        } // UpdateIndexFileVerbTables

        /// <summary>
        /// Available from V3 on. The value of gM.msSUFFIX_DT is appended after gV.Tx has handled
        /// the template, not inside it. Both publisher branches build the same path, so only
        /// DeveloperMain tells them apart.
        /// </summary>
        internal static string DenyList(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            default:
                switch (gM.mAccess.Publisher) {
                case gM.nPublisher.LKG:
                    return gV.Tx(DeveloperMain + "/v~1" + "/update/netlicence/deny",
                        gV.DataStr((int)veVersion)) + gM.msSUFFIX_DT(veVersion);
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    return gV.Tx(DeveloperMain + "/v~1" + "/update/netlicence/deny",
                        gV.DataStr((int)veVersion)) + gM.msSUFFIX_DT(veVersion);
                default:
                    gM.UnexpectedCase();
                    return ""; // fake
                }
            }
        } // DenyList

        /// <summary>
        /// Only V3 has an address; earlier and later versions both reach gM.UnexpectedCase.
        /// </summary>
        internal static string CoBiFullVersion(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V3:
                return "http://www.wellerel.de/computerbild";
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // CoBiFullVersion

        /// <summary>
        /// V3 maps to one fixed address. V4 picks a per-product path segment for
        /// gM.mAccess.TestProduct and inserts it into one shared template, so the four V4 products
        /// differ only in that segment.
        /// </summary>
        internal static string SoftwareLoadFullVersion(gM.nVersion veVersion, cUI vUI) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V3:
                return "http://v.ppms.t-online.popularix.com/C3575/P11914/12839/A39265/6151";
            case gM.nVersion.V4:
                switch (gM.mAccess.TestProduct) {
                case cLimits.nProduct.Softwareload_En:
                    return gV.Tx("http://"
                        + "download.softwareload.de"
                        + "/Wellerel-Vokabeltrainer-~1/84541/307/95679/5",
                        "Englisch-4/58140");
                case cLimits.nProduct.Softwareload_Fr:
                    return gV.Tx("http://"
                        + "download.softwareload.de"
                        + "/Wellerel-Vokabeltrainer-~1/84541/307/95679/5",
                        "Franzoesisch-4/58159");
                case cLimits.nProduct.Softwareload_It:
                    return gV.Tx("http://"
                        + "download.softwareload.de"
                        + "/Wellerel-Vokabeltrainer-~1/84541/307/95679/5",
                        "Italienisch/58138");
                case cLimits.nProduct.Softwareload_Sp:
                    return gV.Tx("http://"
                        + "download.softwareload.de"
                        + "/Wellerel-Vokabeltrainer-~1/84541/307/95679/5",
                        "Spanisch/58139");
                default:
                    gM.UnexpectedCase();
                    // An unlisted test product returns the PublisherOrder address instead of an
                    // empty string. vUI is read only for this fallback.
                    return PublisherOrder(veVersion, vUI); // fake
                } // switch (gM.mAccess.TestProduct)
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // SoftwareLoadFullVersion

        /// <summary>
        /// Fixed addresses for V3 and V4; other versions reach gM.UnexpectedCase.
        /// </summary>
        internal static string SoftwareLoadWellerel(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V3:
                return "http://v.ppms.t-online.popularix.com/C3575/P11914/12839/A39274/6151";
            case gM.nVersion.V4:
                return "http://www.softwareload.de/wellerel#/84541/307/95679/5";
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // SoftwareLoadWellerel

        /// <summary>
        /// Only V3 is served. Each known test product supplies its own product id string to the
        /// shared template, and an unknown product falls back to PublisherOrder.
        /// </summary>
        internal static string COMFullVersion(gM.nVersion veVersion, cUI vUI) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V3:
                switch (gM.mAccess.TestProduct) {
                case cLimits.nProduct.COM_En:
                    return gV.Tx("http://pdassi.de/wellerel_com/product.php?pf=windows&prod_id=~1", "30037");
                case cLimits.nProduct.COM_Fr:
                    return gV.Tx("http://pdassi.de/wellerel_com/product.php?pf=windows&prod_id=~1", "30209");
                case cLimits.nProduct.COM_It:
                    return gV.Tx("http://pdassi.de/wellerel_com/product.php?pf=windows&prod_id=~1", "30210");
                case cLimits.nProduct.COM_Sp:
                    return gV.Tx("http://pdassi.de/wellerel_com/product.php?pf=windows&prod_id=~1", "30251");
                case cLimits.nProduct.COM_Bu:
                    return gV.Tx("http://pdassi.de/wellerel_com/product.php?pf=windows&prod_id=~1", "30040");
                default:
                    gM.UnexpectedCase();
                    return PublisherOrder(veVersion, vUI); // fake
                } // switch (gM.mAccess.TestProduct)
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // COMFullVersion

        /// <summary>
        /// Only V3 and the single FAZ_Bu product have an address; any other test product falls back
        /// to PublisherOrder.
        /// </summary>
        internal static string FAZFullVersion(gM.nVersion veVersion, cUI vUI) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V3:
                switch (gM.mAccess.TestProduct) {
                case cLimits.nProduct.FAZ_Bu:
                    return gV.Tx("http://hochschulanzeiger.wellerel.de/~1", "30040");
                default:
                    gM.UnexpectedCase();
                    return PublisherOrder(veVersion, vUI); // fake
                } // switch (gM.mAccess.TestProduct)
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // FAZFullVersion

        /// <summary>
        /// V3 and V4 use different templates and product sets: V3 covers two test products and V4
        /// covers five. A product outside the set for its version falls back to PublisherOrder.
        /// </summary>
        internal static string PCWeltFullVersion(gM.nVersion veVersion, cUI vUI) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V3:
                switch (gM.mAccess.TestProduct) {
                case cLimits.nProduct.PCWelt_It:
                    return gV.Tx("http://pcwelt.wellerel.de/~1", "30210");
                case cLimits.nProduct.PCWelt_Sp:
                    return gV.Tx("http://pcwelt.wellerel.de/~1", "30251");
                default:
                    gM.UnexpectedCase();
                    return PublisherOrder(veVersion, vUI); // fake
                } // switch (gM.mAccess.TestProduct)
            case gM.nVersion.V4:
                switch (gM.mAccess.TestProduct) {
                case cLimits.nProduct.PCWelt_En:
                    return gV.Tx("http://pcwelt.wellerel.de/product.php?pf=windows&prod_id=~1", "30037");
                case cLimits.nProduct.PCWelt_Fr:
                    return gV.Tx("http://pcwelt.wellerel.de/product.php?pf=windows&prod_id=~1", "30209");
                case cLimits.nProduct.PCWelt_It:
                    return gV.Tx("http://pcwelt.wellerel.de/product.php?pf=windows&prod_id=~1", "30210");
                case cLimits.nProduct.PCWelt_Sp:
                    return gV.Tx("http://pcwelt.wellerel.de/product.php?pf=windows&prod_id=~1", "30251");
                case cLimits.nProduct.PCWelt_Bu:
                    return gV.Tx("http://pcwelt.wellerel.de/product.php?pf=windows&prod_id=~1", "30040");
                default:
                    gM.UnexpectedCase();
                    return PublisherOrder(veVersion, vUI); // fake
                } // switch (gM.mAccess.TestProduct)
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // PCWeltFullVersion

        /// <summary>
        /// V3 and V4 share one fixed address.
        /// </summary>
        internal static string PCWeltWellerel(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V3:
            case gM.nVersion.V4:
                return "http://pcwelt.wellerel.de";
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // PCWeltWellerel

        /// <summary>
        /// Only V4 is served. For each of the two known products, gV.Tx receives both a product id
        /// and a page name for the two placeholders.
        /// </summary>
        internal static string BablaFullVersion(gM.nVersion veVersion, cUI vUI) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
            case gM.nVersion.V3:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V4:
                switch (gM.mAccess.TestProduct) {
                case cLimits.nProduct.Babla_Bu:
                    return gV.Tx("http://babla.wellerel.de" + "/~1/~2.html",
                        "30040", "Wellerel_Wortschatztrainer_Business_Englisch");
                case cLimits.nProduct.Babla_En:
                    return gV.Tx("http://babla.wellerel.de" + "/~1/~2.html",
                        "30037", "Wellerel_Vokabeltrainer_Englisch");
                default:
                    gM.UnexpectedCase();
                    return PublisherOrder(veVersion, vUI); // fake
                } // switch (gM.mAccess.TestProduct)
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // BablaFullVersion

        /// <summary>
        /// Only V4 has an address.
        /// </summary>
        internal static string BablaWellerel(gM.nVersion veVersion) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
            case gM.nVersion.V3:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V4:
                return "http://babla.wellerel.de";
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // BablaWellerel

        /// <summary>
        /// Only V5 has an address; every earlier and later version reaches gM.UnexpectedCase.
        /// </summary>
        internal static string LogischFullVersion(gM.nVersion veVersion, cUI vUI) {
            switch (veVersion) {
            case gM.nVersion.V1:
            case gM.nVersion.V2:
            case gM.nVersion.V3:
            case gM.nVersion.V4:
                gM.UnexpectedCase();
                return ""; // fake
            case gM.nVersion.V5:
                return "https://www.wellerel.com/kontakt/internationale_vertriebsadressen_287.html";
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // LogischFullVersion

        /// <summary>
        /// LKG has a single address. BrVR switches address after V4: V1 to V4 use one, and later
        /// versions use the same address as VR. Unlike most members, an unknown publisher still
        /// gets a non-empty fallback address after gM.UnexpectedCase.
        /// </summary>
        internal static string SupportEMail(gM.nVersion veVersion) {
            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                return "hotline@wellerel.com";
            case gM.nPublisher.BrVR:
                switch (veVersion) {
                case gM.nVersion.V1:
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                    return "vokabeltrainer@bellelor-verlag.de";
                default:
                    return "vokabeltrainer@classics-press.example";
                }
            case gM.nPublisher.VR:
                return "vokabeltrainer@classics-press.example";
            default:
                gM.UnexpectedCase();
                return "info@wordcoach.example";
            }
        } // SupportEMail

        /// <summary>
        /// URI scheme prefix that OrderEMail puts in front of an address when a mail link is
        /// wanted.
        /// </summary>
        private static string Mailto {
            get {
                return "mailto:";
            }
        } // Mailto

        /// <summary>
        /// Only LKG with access type Test_LogischUSA_10Days has an order address. The "mailto:"
        /// prefix is added only on that path; every other combination returns an empty string
        /// without it.
        /// </summary>
        internal static string OrderEMail(bool vbIncludeMailto) {
            string sMailto = vbIncludeMailto ? Mailto : "";
            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                switch (gM.mAccess.Type) {
                case cAccess.nType.Test_LogischUSA_10Days:
                    return sMailto + "orders@wellerel-education.com";
                default:
                    gM.UnexpectedCase();
                    return ""; // fake
                }
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // OrderEMail

        /// <summary>
        /// Same restriction as OrderEMail: only LKG with Test_LogischUSA_10Days has an order
        /// telephone number.
        /// </summary>
        internal static string OrderTel {
            get {
                switch (gM.mAccess.Publisher) {
                case gM.nPublisher.LKG:
                    switch (gM.mAccess.Type) {
                    case cAccess.nType.Test_LogischUSA_10Days:
                        return "1-800-555-0100";
                    default:
                        gM.UnexpectedCase();
                        return ""; // fake
                    }
                default:
                    gM.UnexpectedCase();
                    return ""; // fake
                }
            } // get
        } // OrderTel

        /// <summary>
        /// Matches OrderTel, returning the fax number for the same single publisher and access-type
        /// combination.
        /// </summary>
        internal static string OrderFax {
            get {
                switch (gM.mAccess.Publisher) {
                case gM.nPublisher.LKG:
                    switch (gM.mAccess.Type) {
                    case cAccess.nType.Test_LogischUSA_10Days:
                        return "1-800-555-0199";
                    default:
                        gM.UnexpectedCase();
                        return ""; // fake
                    }
                default:
                    gM.UnexpectedCase();
                    return ""; // fake
                }
            } // get
        } // OrderFax

        /// <summary>
        /// Fixed address, independent of publisher and version.
        /// </summary>
        internal static string TestResultEMail {
            get {
                return "testbericht@wordcoach.example";
            }
        } // TestResultEMail

        /// <summary>
        /// For LKG, the VerbTables and SchoolGrammars access types are tested before the product
        /// group. They get the conjugation-trainer page even if the product group is InMind. BrVR
        /// and VR share one update page in the version folder.
        /// </summary>
        internal static string UpdatePage(gM.nVersion veVersion) {
            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                if (gM.mAccess.Type == cAccess.nType.Full_VerbTables
                    || gM.mAccess.Type == cAccess.nType.Full_SchoolGrammars) {
                    return gV.Tx(DeveloperMain + "/v~1"
                        + "/update-konjugationstrainer.htm",
                        gV.DataStr((int)veVersion));
                } else if (gM.mAccess.ProductGroup == cUI.nProductGroup.InMind) {
                    return gV.Tx(DeveloperMain + "/i~1" + "/update.htm",
                        gV.DataStr((int)veVersion));
                } else {
                    return gV.Tx(DeveloperMain + "/v~1" + "/update.htm",
                        gV.DataStr((int)veVersion));
                }
            case gM.nPublisher.BrVR:
            case gM.nPublisher.VR:
                return gV.Tx(DeveloperMain + "/v~1" + "/update.htm", 
                    gV.DataStr((int)veVersion));
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // UpdatePage

        internal static string MidiSource {
            get {
                return "http://www.tunes-archive.example";
            }
        } // MidiSource

        /// <summary>
        /// The folder comes from cUK.URL rather than DeveloperMain, so it carries no publisher
        /// sub-folder. Its file name comes from WikiRefsFile, which accepts every version.
        /// </summary>
        internal static string WikiRefs(gM.nVersion veVersion) {
            return gV.Tx(cUK.URL + "/v~1/", gV.DataStr((int)veVersion))
                + WikiRefsFile(veVersion);
        } // WikiRefs

        /// <summary>
        /// "wikirefs" plus the value of gM.msSUFFIX_DT for the version; no version is refused here.
        /// </summary>
        internal static string WikiRefsFile(gM.nVersion veVersion) {
            return "wikirefs" + gM.msSUFFIX_DT(veVersion);
        } // WikiRefsFile

        internal static string LAMEMain {
            get {
                return "http://" + "www.mp3dev.org";
            }
        } // LAMEMain

        internal static string Mpg123Main {
            get {
                return "http://" + "www.mpg123.de";
            }
        } // Mpg123Main

        internal static string NoHttp(string vsUrl) {
            return gV.NoPrefixT(vsUrl, "http://");
        } // NoHttp

        internal static string WithHttp(string vsUrl) {
            if (gV.StrBeginsWithT(vsUrl, "http://")) {
                return vsUrl;
            } else if (gV.StrBeginsWithT(vsUrl, "https://")) {
                return vsUrl;
            } else {
                return "http://" + vsUrl;
            }
        } // WithHttp

        internal static string MediaWikiUrl {
            get {
                return "http://www.mediawiki.org";
            }
        } // MediaWikiUrl

        /// <summary>
        /// Defaults to V6 when no version is given. Both publisher branches use the same template,
        /// so DeveloperMain alone decides where the folder lies. The result ends in "/" so
        /// RedirectPage can append a file name directly.
        /// </summary>
        private static string RedirectFolder(gM.nVersion veVersion
            = gM.nVersion.V6) {
            switch (gM.mAccess.Publisher) {
            case gM.nPublisher.LKG:
                return gV.Tx(cUrl.DeveloperMain + "/v~1" + "/" + "redirect" + "/",
                    gV.DataStr((int)veVersion));
            case gM.nPublisher.BrVR:
            case gM.nPublisher.VR:
                return gV.Tx(cUrl.DeveloperMain + "/v~1" + "/" + "redirect" + "/",
                    gV.DataStr((int)veVersion));
            default:
                gM.UnexpectedCase();
                return ""; // fake
            }
        } // RedirectFolder

        /// <summary>
        /// The page base is passed with ".htm" through gIO.WithExtension and appended to
        /// RedirectFolder for the same version, which defaults to V6.
        /// </summary>
        public static string RedirectPage(string vsPageBase,
            gM.nVersion veVersion = gM.nVersion.V6) {
            return RedirectFolder(veVersion) + gIO.WithExtension(vsPageBase,
                ".htm");
        } // RedirectPage

        internal static string RedirectPage_PremiumDownloadDefault(
            gM.nVersion veVersion = gM.nVersion.V6) {
            // The LKG-publisher condition is passed to gM.AssertTrue before the address is built.
            // The page base comes from RedirectPageBase_PremiumDownloadDefault, and the same
            // veVersion picks the redirect folder.
            gM.AssertTrue(gM.mAccess.Publisher == gM.nPublisher.LKG);
            return RedirectPage(RedirectPageBase_PremiumDownloadDefault(veVersion),
                veVersion);
        } // RedirectPage_PremiumDownloadDefault

        internal static string RedirectPageBase_PremiumDownloadDefault(
            gM.nVersion veVersion = gM.nVersion.V6)
        {
            return "wellerel_download-shop_content";
        }

        /// <summary>
        /// A page base without extension, meant for RedirectPage, which adds the redirect folder
        /// and ".htm".
        /// </summary>
        internal static string RedirectPageBase_WrongUpdateInstallDir {
            get {
                return "wrong_update_installdir";
            }
        } // RedirectPageBase_WrongUpdateInstallDir

        internal static string RedirectPage_DictDownloadDefault(
            gM.nVersion veVersion = gM.nVersion.V6) {
            // Same pattern as the premium redirect: the LKG condition goes to gM.AssertTrue, and
            // the base name comes from RedirectPageBase_DictDownloadDefault.
            gM.AssertTrue(gM.mAccess.Publisher == gM.nPublisher.LKG);
            return RedirectPage(RedirectPageBase_DictDownloadDefault(veVersion),
                veVersion);
        } // RedirectPage_DictDownloadDefault

        internal static string RedirectPage_UpgradeToV7(
            gM.nVersion veVersion = gM.nVersion.V6) {
            // The version test compares nVersion values by their underlying order, so it holds for
            // V6 and earlier but not for V7 or later. Both this and the LKG check form a single
            // condition passed to gM.AssertTrue.
            gM.AssertTrue(veVersion < gM.nVersion.V7
                && gM.mAccess.Publisher == gM.nPublisher.LKG);
            return RedirectPage("upgrade_to_v7", veVersion);
        } // RedirectPage_UpgradeToV7
    
        internal static string RedirectPageBase_DictDownloadDefault(
            gM.nVersion veVersion = gM.nVersion.V6) {
            return "wellerel_download-shop_dictionaries";
        }

        /// <summary>
        /// The address is passed to Process.Start only when gV.StrHasContent accepts it. An input
        /// it rejects, for example the empty string that the other members return for unhandled
        /// cases, starts no process.
        /// </summary>
        public static void Show(string vsUrl) {
            if (gV.StrHasContent(vsUrl)) {
                System.Diagnostics.Process.Start(vsUrl);
            }
        } // Show

        /// <summary>
        /// Selects which update-index file name UpdateIndex builds. None is -1, apart from the four
        /// file kinds numbered 0 to 3, and makes UpdateIndex return an empty string; each other
        /// value maps to one UpdateIndexFile method.
        /// </summary>
        internal enum nUpdateIndexFile {
            None = -1,
            Full = 0,
            Demo = 1,
            Test = 2,
            VerbTables = 3,
        } // nUpdateIndexFile
    } // cUrl
} // Vok.Core.Online
