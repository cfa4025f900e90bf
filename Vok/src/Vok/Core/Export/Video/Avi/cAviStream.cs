/*
 * Base for an AVI stream that subclasses export to a file; closing releases the compressed stream
 * first, when one is written, then whichever stream StreamPointer returns.
 */
namespace Vok.Core.Export.Video.Avi
{
    internal abstract class cAviStream
    {
        protected int miAviFile;
        protected nint mptrAviStream;
        protected nint mptrCompressedStream;
        protected bool mbWriteCompressed;

        internal abstract void ExportStream(string vsFileName);

        protected internal virtual nint StreamPointer()
        {
            return mptrAviStream;
        }

        protected internal virtual void Close()
        {
            if (mbWriteCompressed)
            {
                cAvi.AVIStreamRelease(mptrCompressedStream);
            }

            cAvi.AVIStreamRelease(this.StreamPointer());
        }
    }
}
