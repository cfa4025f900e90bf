/*
 * Holds a dialog's outcome, OK or Cancel, together with a file base name and a description, all
 * set in the constructor.
 */
namespace Vok.Core.Settings
{
    public class cSaveSettingsResult
    {
        internal enum nDialogResult
        {
            OK, Cancel
        }
        internal cSaveSettingsResult.nDialogResult meDialogResult;
        internal string msFileBase;
        internal string msDescription;
        internal cSaveSettingsResult(cSaveSettingsResult.nDialogResult veDialogResult, string vsFileBase, string vsDescription)
        {
            meDialogResult = veDialogResult;
            msFileBase = vsFileBase;
            msDescription = vsDescription;
        }
    }
}
