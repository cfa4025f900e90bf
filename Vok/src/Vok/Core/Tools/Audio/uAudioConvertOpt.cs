/*
 * Holds the session and UI for the conversion options window, along with the arguments it is shown
 * with. PrepareShow stores a cShowArgs and EndShow drops it. cShowArgs only wraps the
 * cWavConvertOpt that uAudioConvert.ShowSettings hands over.
 */
using Vok.Core.Med.Wav; 

namespace Vok.Core.Tools.Audio
{
    public class uAudioConvertOpt
    {
        private cSession mSession;
        private cUI mUI;
        private cShowArgs mShowArgs;                                          
 
        public uAudioConvertOpt(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }        
        public void New2()
        {
        }
        public void PrepareShow(cShowArgs vArgs) 
        {
            mShowArgs = vArgs;
        }
        public void EndShow()
        {
           mShowArgs = null;
        }
        
        public class cShowArgs
        {   
            public cWavConvertOpt Opt { get; private set; }  
 
            internal cShowArgs(cWavConvertOpt vOpt)            
            {               
                Opt = vOpt; 
            }
        }
    }
}
