/*
 * Holds one entry of a file list: its path, its location and whether it is the standard file, and
 * turns these into a display caption. The caption is built from the path's file name, with a
 * version suffix and the parent list's prefix removed, and the location prefix added in front. The
 * static helpers work the other way on caption text, reading the location or removing the location
 * prefix or the standard suffix.
 */
namespace Vok.Core.Settings
{
    public class cFileListElem
    {
        private cFileList mParentFileList;
        private string msPth;
        private cFile.nLocation meLocation;
        private bool mbIsStandard;
        #region Construction + Destruction

        internal cFileListElem(cFileList vParentFileList, string vsPth, cFile.nLocation veLocation, string vsStandardFileCaption)
        {
            mParentFileList = vParentFileList;
            msPth = vsPth;
            meLocation = veLocation;
            // This must come after the three assignments above, because CaptionWithoutStandard
            // reads msPth, meLocation and the parent list's prefix.
            mbIsStandard = vsStandardFileCaption == CaptionWithoutStandard;
        }

        #endregion
        internal string Pth
        {
            get
            {
                return msPth;
            }
        }
        internal string CaptionWithoutStandard
        {
            get
            {
                string sCaption = gIO.FileOf(msPth);
                // Removes the version-specific file suffix before the list prefix is stripped.
                sCaption = gIO.NoExtension(sCaption, gM.msSUFFIX_SE(gM.nVersion.V6));

                sCaption = gV.NoPrefixT(sCaption, mParentFileList.FilePrefix);
                return cFile.Prefix(meLocation) + sCaption; ;
            }
        }
        private static string StandardFileSuffix(cUI vUI)
        {
            // A non-breaking space joins the localized suffix to the caption; resource 5915 falls
            // back to the given text.
            return "\u00A0" + vUI.Res(5915, "(Standard)");
        }
        public string CaptionWithStandard(cUI vUI)
        {
            if (mbIsStandard)
            {
                return CaptionWithoutStandard + StandardFileSuffix(vUI);
            }
            else { return CaptionWithoutStandard; }
        }
        internal static cFile.nLocation LocationOfCaption(string vsText)
        {
            // The location prefix at the start of the caption text decides the location.
            return cFile.LocationOfPrefix(vsText).meLocation;
        }
        public static bool CaptionHasStandardSuffix(string vsText, cUI vUI)
        {
            return gV.StrEndsWithB(vsText, StandardFileSuffix(vUI));
        }
        public static string NoLocationPrefix(string vsText)
        {
            return cFile.LocationOfPrefix(vsText).msFileBase;

        }
        public static string NoStandardSuffix(string vsText, cUI vUI)
        {
            // Reuses the extension-stripping helper to cut the standard suffix off the end of the
            // text.
            return gIO.NoExtension(vsText, StandardFileSuffix(vUI));

        }
    }
}
