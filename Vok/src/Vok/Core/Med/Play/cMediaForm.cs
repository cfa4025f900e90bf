/*
 * Defines the abstract base for the media display forms. Subclasses implement one handler per
 * media type: picture, video and text return a bool, and TreatTypePho works on a cHapiNet. The
 * base class also owns a single video player that all instances share through a static field. A
 * form gets the player from the Video property, which creates it on that form's first access. The
 * static StopVideo can be called without an instance to halt whatever player is currently stored.
 */
#region Using

using Vok.Core.Training;
using Vok.Core.Training.Hapi;
using System.Drawing;

#endregion

#region Namespace

namespace Vok.Core.Med.Play
{
    #region Class

    public abstract class cMediaForm
    {
        #region Type

        public delegate Size GetMediaClientSize();

        #endregion

        #region Private

        /// <summary>
        /// Static, so it holds one player for all forms together. The Video getter of any instance
        /// can replace it, and StopVideo stops whichever player is stored at the time.
        /// </summary>
        private static cVideo mVideo;
        private bool mbVideoInitialized;

        #endregion

        #region New

        protected cMediaForm()
        {
        }

        #endregion

        #region Abstract

        protected internal abstract bool TreatTypePic(cSession vSession, string vsPth,
            bool vbOnFrmMedShow);

        protected internal abstract bool TreatTypeVid(cSession vSession, string vsPth,
            bool vbImgVisible, bool vbPicVisible, bool vbOnFrmMedShow);

        protected internal abstract bool TreatTypeTxt(cSession vSession, string vsPth,
            bool vbImgVisible, bool vbPicVisible, bool vbOnFrmMedShow);

        protected internal abstract void TreatTypePho(cHapiNet vHapiNet);

        #endregion

        #region Implementation

        /// <summary>
        /// Only subclasses can set this, because the setter is protected.
        /// </summary>
        public IwMedShow mwMedShow { get; protected set; }

        /// <summary>
        /// Does nothing when no player has been created yet or when the stored player is not
        /// playing.
        /// </summary>
        public static void StopVideo()
        {
            if(mVideo != null && mVideo.Playing)
                mVideo.StopPlayback();
        }

        protected cVideo Video
        {
            get
            {
                // The flag is per instance, so each form's first access creates a new player and
                // replaces the shared one; the previous player is stopped before it is replaced.
                if(!mbVideoInitialized)
                {
                    mbVideoInitialized = true;
                    StopVideo();
                    mVideo = gM.AudioVideo.CreateNewVideoPlayer();
                }

                return mVideo;
            }
        }

        #endregion
    }

    #endregion
}

#endregion
