/*
 * Holds a session and its UI and defines the argument types for showing media: plain text, rich
 * text, a text file or an image. Each argument class sets all its values in its constructor and
 * exposes them through properties with private setters, so they are fixed after creation. The
 * shared base carries the title. New2 and PrepareShow have empty bodies here.
 */
#region Using

using System.Drawing;
using Vok.Core.UI;
using Vok.Core.User;

#endregion

#region Namespace

namespace Vok.Core.Med.Play
{
    #region Class

    public class uMedShow
    {
        #region Implementation

        private cSession mSession;
        private cUI mUI;

        public uMedShow(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2()
        {
        }

        public void PrepareShow(cShowArgs vArgs)
        {
        }

        #endregion

        #region Subclass

        /// <summary>
        /// Only derived classes can be constructed, and each passes its title through this
        /// constructor.
        /// </summary>
        public abstract class cShowArgs
        {
            #region New

            protected cShowArgs(string vsTitle)
            {
                msTitle = vsTitle;
            }

            #endregion

            #region Implementation

            public string msTitle { get; private set; }

            #endregion
        }



        public class cShowArgsText : cShowArgs
        {
            #region Delegate

            public delegate void TextValidated(string vsText);

            #endregion

            #region New

            public cShowArgsText(string vsText, string vsTitle,
                gV.nTriState vtriSetTextSelToStart = gV.nTriState.False, bool vbReadOnly = true,
                int viMinWidth_px = 0, int viMinHeight_px = 0, TextValidated vdelTextValidated = null)
                : base(vsTitle)
            {
                msText = vsText;
                mtriSetTextSelToStart = vtriSetTextSelToStart;
                mbReadOnly = vbReadOnly;
                miMinWidth_px = viMinWidth_px;
                miMinHeight_px = viMinHeight_px;

                // The validation callback is kept only for editable text, so mdelTextValidated is
                // always null when mbReadOnly is true.
                mdelTextValidated = vbReadOnly ? null : vdelTextValidated;
            }

            #endregion

            #region Implementation

            public string msText { get; private set; }
            public gV.nTriState mtriSetTextSelToStart { get; private set; }
            public bool mbReadOnly { get; private set; }
            public int miMinWidth_px { get; private set; }
            public int miMinHeight_px { get; private set; }
            public TextValidated mdelTextValidated { get; private set; }

            #endregion
        }



        public class cShowArgsRichText : cShowArgs
        {
            #region New

            internal cShowArgsRichText(string vsRtf, string vsTitle,
                gV.nTriState vtriSetTextSelToStart = gV.nTriState.False, bool vbReadOnly = true,
                int viMinWidth_px = 0, int viMinHeight_px = 0) : base(vsTitle)
            {
                msRtf = vsRtf;
                mtriSetTextSelToStart = vtriSetTextSelToStart;
                mbReadOnly = vbReadOnly;
                miMinWidth_px = viMinWidth_px;
                miMinHeight_px = viMinHeight_px;
            }

            #endregion

            #region Implementation

            public string msRtf { get; private set; }
            public gV.nTriState mtriSetTextSelToStart { get; private set; }
            public bool mbReadOnly { get; private set; }
            public int miMinWidth_px { get; private set; }
            public int miMinHeight_px { get; private set; }

            #endregion
        }



        public class cShowArgsTextFile : cShowArgs
        {
            #region New

            internal cShowArgsTextFile(string vsPth, string vsTitle)
                : base(vsTitle)
            {
                msPth = vsPth;
                // The suffix is lowercased and compared without a dot. For example, "Notes.TXT"
                // sets mbIsTxt. Any suffix other than txt or rtf leaves both flags false.
                string sSuffLC = gIO.SuffixOfFile(gIO.FileOf(vsPth), false).ToLower();
                mbIsTxt = (sSuffLC == "txt");
                mbIsRtf = (sSuffLC == "rtf");
            }

            #endregion

            #region Implementation

            public string msPth { get; private set; }
            public bool mbIsTxt { get; private set; }
            public bool mbIsRtf { get; private set; }

            #endregion
        }



        public class cShowArgsImage : cShowArgs
        {
            #region New

            /// <summary>
            /// Carries the image, its title and whether it should be stretched.
            /// </summary>
            internal cShowArgsImage(Image vimgImage, string vsTitle, bool vbStretch)
                : base(vsTitle)
            {
               mimgImage = vimgImage;
	            mbStretch = vbStretch;
            }

            #endregion

            #region Implementation

            public Image mimgImage { get; private set; }
            public bool mbStretch { get; private set; }

            #endregion
        }

        #endregion
    }

    #endregion
}

#endregion
