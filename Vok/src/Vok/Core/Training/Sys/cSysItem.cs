/*
 * Pairs a cSys with a display caption, either its translated name or a given string, and returns
 * that caption from ToString so list controls show it.
 */
namespace Vok.Core.Training.Sys {

    internal class cSysItem {
        private cSys mSys;
        private string msCaption;

        internal cSysItem(cSys vSys, cUI vUI) {
            mSys = vSys;
            msCaption = vSys.NameTranslated(vUI);
        }

        internal cSysItem(cSys vSys, string vsCaption) {
            mSys = vSys;
            msCaption = vsCaption;
        }

        internal cSys Sys {
            get { return mSys; }
        }

        public override string ToString() {
            return msCaption;
        }
    } // cSysItem
}
