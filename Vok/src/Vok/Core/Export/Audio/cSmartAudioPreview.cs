/*
 * Collects preview elements in one flat list and also adds each one's duration to the most
 * recently added file. A file must be added before the first element, because LastFile is null
 * until then.
 */
using System.Collections.Generic;

namespace Vok.Core.Export.Audio {
    
    
    
    public class cSmartAudioPreview {
        
        private List<cSmartAudioPreviewFile> mFiles = new List<cSmartAudioPreviewFile>();
        
        public List<cSmartAudioPreviewElem> mElems = new List<cSmartAudioPreviewElem>();
        
        /// <summary>
        /// Null while no file has been added.
        /// </summary>
        internal cSmartAudioPreviewFile LastFile {
            get {
                cSmartAudioPreviewFile functionReturnValue;
                if ((this.mFiles.Count == 0)) {
                    functionReturnValue = null;
                }
                else {
                    functionReturnValue = this.mFiles[(this.mFiles.Count - 1)];
                }
                return functionReturnValue;
            }
        }
        
        internal void Add(cSmartAudioPreviewFile vNewFile) {
            this.mFiles.Add(vNewFile);
        }
        
        internal void Add(cSmartAudioPreviewElem vNewElem) {
            this.mElems.Add(vNewElem);
            this.LastFile.Add(vNewElem);
        }
    }
}
