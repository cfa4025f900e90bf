/*
 * Represents one output format choice: three AVI variants that differ in how audio is delivered,
 * or single images in a named picture format. The caption is built once at construction from
 * localized resources, with the recommended picture format marked, and ToString returns it.
 * Matches compares a stored type and picture format against an entry, while the static UsesAudio
 * and IsVideo classify a type without needing an instance.
 */
#region ========== Using ========================================================


#endregion

namespace Vok.Core.Export.Video {
    public class cSmartMobileFormat {

      // ---------- Definition -----------------------------------------------------------

        public enum nType {
            VideoAndAudio = 0   //\ Video comprises audio)
            , VideoPlusAudio    //\ Video and additional Wav-Output)
            , VideoOnly         //\ Video comprises no audio)
            , Pics              //\ Image file, Png, Jpg, and so on)
        }


      // ---------- Fields ---------------------------------------------------------------

        internal nType meType;
        internal string msPicFormat,
                        msCaption;


      // ---------- Constructor ----------------------------------------------------------

        internal cSmartMobileFormat (nType veType, string vsPicFormat, cUI vUI) {
            meType = veType;
            msPicFormat = vsPicFormat;
            msCaption = Caption(vUI);
        }


      // ---------- Properties/Methods ---------------------------------------------------

        internal bool IsRecommendedFormat {
            get {
                // The comparison with "PNG" is case-sensitive, unlike Matches, so "png" is not
                // marked as recommended.
                return msPicFormat == cSmartMobileOpt.msRECOMMENDED_FORMAT;
            }
        }

        internal string Caption (cUI vUI) {
            switch (meType) {
                case nType.VideoAndAudio:
                    return vUI.Res(9374, "AVI-Video mit Ton"); //\ AVI-Video with sound)
                case nType.VideoPlusAudio:
                    return vUI.Res(9375, "AVI-Video + Audio-Datei"); //\ AVI-Video + sound file)
                case nType.VideoOnly:
                    return vUI.Res(9376, "AVI-Video ohne Ton"); //\ AVI-Video without sound)
                case nType.Pics:
                    string vs;
                    // With SmartMobileAvi access the format name is passed through resource 9377
                    // via gV.Tx. Otherwise the bare name, such as PNG, becomes the text.
                    if (gM.mAccess.SmartMobileAvi) {
                        vs = gV.Tx(vUI.Res(9377, "Einzelbilder ~1"), msPicFormat);
                    } else {
                        vs = msPicFormat;
                    }
                    // The recommended format gets resource 8738 applied around the text built
                    // above.
                    if (IsRecommendedFormat) {
                        return gV.Tx(vUI.Res(8738, "~1 (empfohlen)"), vs);
                    } else {
                        return vs;
                    }
                default:
                    gM.UnexpectedCase();
                    return "";
            }
        }

        public override string ToString() {
            return msCaption;
        }

        /// <summary>
        /// The type must match first. For the three video types the picture format is ignored, so
        /// any entry of that type matches. Pics compares the formats case-insensitively, e.g. "png"
        /// matches "PNG", and needs a non-null vsPicFormat.
        /// </summary>
        public bool Matches (nType veType, string vsPicFormat) {
            if (veType != meType)
                return false;

            switch (meType) {
                case nType.VideoAndAudio:
                case nType.VideoPlusAudio:
                case nType.VideoOnly:
                    return true;
                case nType.Pics:
                    return msPicFormat.ToUpper() == vsPicFormat.ToUpper();
                default:
                    gM.UnexpectedCase();
                    return false;
            }
        }

        /// <summary>
        /// VideoPlusAudio counts as using audio even though its audio is written as a separate
        /// file.
        /// </summary>
        public static bool UsesAudio (nType veFormatType) {
            switch (veFormatType) {
                case nType.Pics:
                case nType.VideoOnly:
                    return false;
                case nType.VideoAndAudio:
                case nType.VideoPlusAudio:
                    return true;
                default:
                    gM.UnexpectedCase();
                    return false;
            }
        }

        /// <summary>
        /// Only Pics is not a video; unknown values report UnexpectedCase and return false.
        /// </summary>
        public static bool IsVideo (nType veFormatType) {
            switch (veFormatType) {
                case nType.Pics:
                    return false;
                case nType.VideoAndAudio:
                case nType.VideoPlusAudio:
                case nType.VideoOnly:
                    return true;
                default:
                    gM.UnexpectedCase();
                    return false;
            }
        }
    }
}
