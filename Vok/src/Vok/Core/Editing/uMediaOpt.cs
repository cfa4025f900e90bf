/*
 * Holds media option commands for a session and keeps its UI. New2 and PrepareShow have empty
 * bodies, and CmdRecordNoise hands noise recording to cWavRecording.
 */
using Vok.Core.Med.Wav;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Editing {
    public class uMediaOpt {
        cSession mSession;
        cUI mUI;

        public uMediaOpt(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }
        public void New2() {
        }

        public void PrepareShow(cShowArgs vArgs) {
        }

        public class cShowArgs {
            /// <summary>
            /// Set only by the internal constructor.
            /// </summary>
            public bool RecordForPublisher { get; private set; }

            internal cShowArgs(bool vbRecordForPublisher) {
                RecordForPublisher = vbRecordForPublisher;
            }

        }
        /// <summary>
        /// Returns what cWavRecording.RecordNoise gives for this session, value and microphone,
        /// with false as the last argument.
        /// </summary>
        public float CmdRecordNoise(float vfCurValue, string vsMicrophone) {
            return cWavRecording.RecordNoise(mSession, vfCurValue, vsMicrophone, false);
        }
    }
}
