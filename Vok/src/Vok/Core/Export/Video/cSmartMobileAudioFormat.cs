/*
 * Wraps one audio encoding choice for the export with a caption looked up once in the constructor.
 * ToString returns that caption so an instance can be shown directly as a list item, and Matches
 * finds the entry whose type equals a stored setting.
 */
#region ========== Using ========================================================


#endregion

namespace Vok.Core.Export.Video {
    public class cSmartMobileAudioFormat {

      // ---------- Definition -----------------------------------------------------------

        public enum nType {
            PCM_44100_16 = 0, //\ 16 Bit, 44 kHz)
            PCM_22050_16,   //\ 16 Bit, 22 kHz)
            PCM_11025_16,   //\ 16 Bit, 11 kHz)
            PCM_11025_8,   //\ 8 Bit, 11 kHz)
            MP3   //\ MP3
        }
        /// <summary>
        /// Both defaults are 16-bit PCM at 44.1 kHz; cSmartMobileOpt uses them in SetPrefs, and
        /// ToExec uses the stream default for formats other than VideoAndAudio and VideoPlusAudio.
        /// </summary>
        public const cSmartMobileAudioFormat.nType meDEFAULT_AUDIO_FORMAT_AS_STREAM = cSmartMobileAudioFormat.nType.PCM_44100_16;

        public const cSmartMobileAudioFormat.nType meDEFAULT_AUDIO_FORMAT_AS_FILE = cSmartMobileAudioFormat.nType.PCM_44100_16;


      // ---------- Fields ---------------------------------------------------------------

        public   nType meType;
        private string msCaption;

        /// <summary>
        /// The caption depends on the cUI passed here and is not refreshed if the public meType is
        /// changed later.
        /// </summary>
        public cSmartMobileAudioFormat (nType veType, cUI vUI) {
            meType = veType;
            msCaption = Caption(vUI);
        }

        private string Caption (cUI vUI) {
            switch (meType) {
                case nType.PCM_44100_16:
                    return vUI.Res(9378, "Hoch (PCM 44 kHz, 16 Bit)"); //\ High quality (PCM 44 kHz, 16 Bit)
                case nType.PCM_22050_16:
                    return vUI.Res(9379, "Mittel (PCM 22 kHz, 16 Bit)"); //\ Medium quality (PCM 22 kHz, 16 Bit)
                case nType.PCM_11025_16:
                    return vUI.Res(9380, "Gering (PCM 11 kHz, 16 Bit)"); //\ Low quality (PCM 11 kHz, 16 Bit)
                case nType.PCM_11025_8:
                    return vUI.Res(9381, "Sehr gering (PCM 11 kHz, 8 Bit)"); //\ Very low quality (PCM 11 kHz, 8 Bit)
                case nType.MP3:
                    return vUI.Res(9382, "MP3"); //\ MP3
                // A value outside the five members reports UnexpectedCase and yields an empty
                // caption.
                default:
                    gM.UnexpectedCase();
                    return "";
            }
        }


      // ---------- Methods --------------------------------------------------------------

        public override string ToString() {
            return msCaption;
        }

        public bool Matches (nType veType) {
            return meType == veType;
        }
    }
}
