
/*
 * Records a preview file's name and start offset within the total preview. Its duration starts at
 * zero and grows by each element's duration as elements are added.
 */
namespace Vok.Core.Export.Audio {
    internal class cSmartAudioPreviewFile {
        
        internal string msName;
        
        internal double mdStartTimeInTotal_sec;
        
        internal double mdDuration_sec;
        
        internal cSmartAudioPreviewFile(string vsName, double vdStartTimeInTotal_sec) {
            this.msName = vsName;
            this.mdStartTimeInTotal_sec = vdStartTimeInTotal_sec;
            this.mdDuration_sec = 0;
        }
        
        internal void Add(cSmartAudioPreviewElem vElem) {
            this.mdDuration_sec = (this.mdDuration_sec + vElem.mdDuration_sec);
        }
    }
}
