/*
 * Builds the absolute folder and file paths used by the development tooling from three roots: a
 * tree under the user's personal documents folder, a fixed development drive folder and a fixed
 * audio folder. Version-specific paths add a subfolder made by passing the version's integer
 * value, formatted by gV.DataStr, to gV.Tx with a template. Some results are passed through
 * gIO.WithDirSep and others are not, so callers must know which form each member returns. The root
 * fields are static initializers, and the later ones depend on the earlier ones.
 */
using System;

namespace Vok.Core {
    public static class cDevDiry {
        /// <summary>
        /// Also appended by VokSetupVxFiles, so the setup tree keeps the same folder name wherever
        /// this constant is used.
        /// </summary>
        internal const string msFOLDER_FILES = "Files";
        internal const string msFOLDER_FONTS = "Fonts";

        /// <summary>
        /// The result ends with a directory separator, so a file name can be added directly.
        /// </summary>
        public static string Temp(string vsFolder) {
            // Temp sits directly under the drive root, not under the development folder that most
            // other members use.
            return gIO.WithDirSep(gIO.DiryCombine(msDIRY_A1, "Temp", vsFolder));
        }
        
        internal static string ProgramsHtmlHelpWorkshopExe {
            get {
                // The Program Files folder that the Environment API returns depends on the process
                // bitness, so a 32-bit process on a 64-bit system gets the x86 folder.
                return gIO.PthCombine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "HTML Help Workshop", "hhc.exe");
            }
        }

        private static string VokCode(gM.nVersion veVersion) {
            // Only V7 code lives in the personal documents tree; all other versions use the
            // development folder.
            return gIO.DiryCombine(veVersion == gM.nVersion.V7 ? msDIRY_A0_VOC : msDIRY_A1_VOC_DEV, "Arbeit");
        }
        /// <summary>
        /// Shared by the setup and source members below, so they all resolve under the same
        /// versioned code folder.
        /// </summary>
        internal static string VokCodeVx(gM.nVersion veVersion) {
            return gIO.DiryCombine(VokCode(veVersion), gV.Tx("V~1", gV.DataStr((int)veVersion)));
        }
        internal static string VokCodeVxSetup(gM.nVersion veVersion) {
            return gIO.DiryCombine(VokCodeVx(veVersion), "Setup");
        }
        internal static string VokCodeVxSource(gM.nVersion veVersion) {
            return gIO.DiryCombine(VokCodeVx(veVersion), "Source");
        }

        /// <summary>
        /// The version argument is not used, so every version shares the same content root.
        /// </summary>
        private static string VokContent(gM.nVersion veVersion) {
            return gIO.DiryCombine(msDIRY_A1_VOC_DEV, "Inhalte");
        }
        /// <summary>
        /// Because VokContent ignores the version, only this added subfolder separates one
        /// version's content from another's.
        /// </summary>
        internal static string VokContentVx(gM.nVersion veVersion) {
            return gIO.DiryCombine(VokContent(veVersion), gV.Tx("V~1", gV.DataStr((int)veVersion)));
        }
        internal static string VokContentVxAudio(gM.nVersion veVersion) {
            return gIO.WithDirSep(gIO.DiryCombine(VokContentVx(veVersion), "Vertonungen"));
        }
        internal static string VokContentVxTranscriptions(gM.nVersion veVersion) {
            return gIO.WithDirSep(gIO.DiryCombine(VokContentVx(veVersion), "Transkriptionen"));
        }
        internal static string VokContentVxVocabulary(gM.nVersion veVersion) {
            return gIO.WithDirSep(gIO.DiryCombine(VokContentVx(veVersion), "Wortschätze"));
        }

        internal static string VokGraphics(string vsFolder) {
            return gIO.WithDirSep(gIO.DiryCombine(msDIRY_A1_VOC_DEV, "Grafik", vsFolder));
        }

        internal static string VokHelpXml {
            get {
                return gIO.WithDirSep(gIO.DiryCombine(msDIRY_A1_VOC_DEV, "Hilfetext", "XML"));
            }
        }

        internal static string VokInternet {
            get {
                return gIO.DiryCombine(msDIRY_A1_VOC_DEV, "Internet");
            }
        }
        internal static string VokInternetVokabelnDe {
            get {
                return gIO.DiryCombine(VokInternet, "wordlist.example");
            }
        }
        /// <summary>
        /// Uses a lowercase template, unlike the uppercase "V~1" used by the code, content and
        /// setup paths.
        /// </summary>
        internal static string VokInternetVokabelnDeVx(gM.nVersion veVersion) {
            return gIO.DiryCombine(VokInternetVokabelnDe, gV.Tx("v~1", gV.DataStr((int)veVersion)));
        }
        internal static string VokInternetVokabelnDeAltesprachen {
            get {
                return gIO.DiryCombine(VokInternetVokabelnDe, "altesprachen");
            }
        }
        internal static string VokInternetVokabelnDeAltesprachenVx(gM.nVersion veVersion) {
            return gIO.DiryCombine(VokInternetVokabelnDeAltesprachen, gV.Tx("v~1", gV.DataStr((int)veVersion)));
        }

        internal static string VokMisc(string vsFolder) {
            return gIO.WithDirSep(gIO.DiryCombine(msDIRY_A1_VOC_DEV, "Sonstiges", vsFolder));
        }

        internal static string VokNewVocabulary(string vsFolder) {
            return gIO.WithDirSep(gIO.DiryCombine(msDIRY_A1_VOC_DEV, "Neue Wortschätze", vsFolder));
        }

        internal static string VokSetup {
            get {
                return gIO.DiryCombine(msDIRY_A1_VOC_DEV, "Setup");
            }
        }
        /// <summary>
        /// Nested under the development root's setup folder, independent of the code tree's own
        /// setup folder from VokCodeVxSetup.
        /// </summary>
        internal static string VokSetupVx(gM.nVersion veVersion) {
            return gIO.DiryCombine(VokSetup, gV.Tx("V~1", gV.DataStr((int)veVersion)));
        }
        internal static string VokSetupVxFiles(gM.nVersion veVersion) {
            return gIO.DiryCombine(VokSetupVx(veVersion), msFOLDER_FILES);
        }

        /// <summary>
        /// The personal special folder is the user's documents folder. This root is not passed
        /// through WithDirSep.
        /// </summary>
        private static string msDIRY_A0_VOC = gIO.DiryCombine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "A0", "Vokabeltrainer");
        private static string msDIRY_A1 = gIO.ReplaceDirSep(@"D:\PELTEFEN\A1\");
        /// <summary>
        /// Static fields initialize in textual order, so this line must stay after msDIRY_A1. If it
        /// were moved above, it would combine a null root.
        /// </summary>
        private static string msDIRY_A1_VOC_DEV = gIO.WithDirSep(gIO.DiryCombine(msDIRY_A1, "Vokabeltrainer"));
        
        /// <summary>
        /// Strips whichever root matches first, checking the personal documents tree before the
        /// development folder; a path under neither is returned unchanged.
        /// </summary>
        internal static string RemoveA1VokDev(string vsDiry) {
            // Comparison is by prefix only, so the first branch that matches decides the result.
            if (gV.StrBeginsWithT(vsDiry, msDIRY_A0_VOC)) {
                return vsDiry.Substring(msDIRY_A0_VOC.Length);
            }

            if (gV.StrBeginsWithT(vsDiry, msDIRY_A1_VOC_DEV)) {
                // The development root ends with a separator, so the remaining path has no leading
                // separator.
                return vsDiry.Substring(msDIRY_A1_VOC_DEV.Length);
            }

            return vsDiry;
        }

        /// <summary>
        /// Has no trailing separator. The audio properties below each append their own subfolder
        /// and then a separator.
        /// </summary>
        private static string msDIRY_AUDIO_BASE = @"D:\PELTEFEN\CD";
        
        public static string AudioMainLKG_V3 {
            get {
                return gIO.WithDirSep(gIO.DiryCombine(msDIRY_AUDIO_BASE, "Vok-V3"));
            }
        }

        public static string AudioMainLKG {
            get {
                return gIO.WithDirSep(gIO.DiryCombine(msDIRY_AUDIO_BASE, "Vok"));
            }
        }

        public static string AudioMainTheo {
            get {
                return gIO.WithDirSep(gIO.DiryCombine(msDIRY_AUDIO_BASE, "Vok-A"));
            }
        }
    }
}
