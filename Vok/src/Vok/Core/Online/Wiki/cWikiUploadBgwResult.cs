/*
 * Carries what a finished upload reports back to the form: cancel-warning, auto-close and licence
 * flags, a hint text and which control to focus.
 */
namespace Vok.Core.Online.Wiki
{
    public class cWikiUploadBgwResult
    {
        public enum nFocus { None = -1, TxtFileName, CmdWikiRef }
        public bool SuppressCancelWarning { get; internal set; }
        public bool IsAutoCloseAllowed { get; internal set; }
        public bool DeactivateLicenceAgree { get; internal set; }
        public string Hint { get; internal set; }
        public nFocus Focus { get; internal set; }

        /// <summary>
        /// Defaults give no focus and an empty, non-null hint.
        /// </summary>
        internal cWikiUploadBgwResult()
        { Focus = nFocus.None; Hint = ""; }
    }
}
