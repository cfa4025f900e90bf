/*
 * Holds one blink instruction for the tutorial: a folder and file pair with a blink intensity,
 * plus an optional titled remark that starts empty and is filled in later through SetRemark.
 */
namespace Vok.Core.Tutorial
{
    class cTutorBlink
    {
        internal string msFolder;
        internal string msFile;
        internal nIntensity meIntensity;
        internal string RemarkTitle { get; private set; }
        internal string Remark { get; private set; }

        internal cTutorBlink(string vsFolder,
            string vsFile,
            nIntensity veIntensity)
        {
            msFolder = vsFolder;
            msFile = vsFile;
            meIntensity = veIntensity;
            RemarkTitle = "";
            Remark = "";
        }

        internal void SetRemark(string vsRemarkTitle, string vsRemark)
        {
            this.RemarkTitle = vsRemarkTitle;
            this.Remark = vsRemark;
        }

        /// <summary>
        /// Tests only RemarkTitle, so the Remark text alone has no effect on the result.
        /// </summary>
        internal bool HasRemark
        {
            get{ return gV.StrHasContent(this.RemarkTitle);}
        }

        internal enum nIntensity
        {
            None,
            Slow,
            Fast,
            VeryFast
        }
    }
}
