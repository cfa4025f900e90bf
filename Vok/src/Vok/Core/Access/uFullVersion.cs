using Vok.Core.Online;
using Vok.Core.UI;

namespace Vok.Core.Access
{
    /// <summary>
    /// Screen logic for the full-version advisory (wFullVersion): which kind of notice it is, its
    /// texts and its links. Plain stand-in for a purchase advisory whose offer texts are not in
    /// the sources: it shows the program title, the order link and, where cUrl knows them, the
    /// order contacts, and opens the order pages the program names elsewhere. It unlocks nothing
    /// and changes no access state.
    /// </summary>
    public class uFullVersion
    {
        public class cShowArgs
        {
            internal cText.nType meType;
            internal bool mbHasExpired;

            internal cShowArgs(cText.nType veType, bool vbHasExpired)
            {
                meType = veType;
                mbHasExpired = vbHasExpired;
            }
        }

        /// <summary>
        /// The texts of one notice. Empty texts hide their labels.
        /// </summary>
        public class cText
        {
            public enum nType
            {
                FullVersion,
                SpecOffer,
                SpecOffer_Limited,
                Reduced,
                Permanent,
                Timetrial,
                UserLevel
            }

            public nType Type { get; internal set; }
            public bool HasExpired { get; internal set; }
            public string Address { get; internal set; } = "";
            public string Par1 { get; internal set; } = "";
            public string FullVersion { get; internal set; } = "";
            public string Par2 { get; internal set; } = "";
            public string Wellerel { get; internal set; } = "";
            public string Par3 { get; internal set; } = "";
            public string ContactName { get; internal set; } = "";
            public string ContactTel { get; internal set; } = "";
            public string ContactFax { get; internal set; } = "";
            public string ContactEmail { get; internal set; } = "";
            public string ContactUrl { get; internal set; } = "";
            public bool HasContactInfo { get; internal set; }
        }

        private cSession mSession;
        private cUI mUI;

        public uFullVersion(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2()
        {
        }

        public cText PrepareShow(cShowArgs vArgs)
        {
            cText lText = new cText();
            lText.Type = vArgs.meType;
            lText.HasExpired = vArgs.mbHasExpired;
            lText.Address = gM.mInstallInfo.ProgramTitle(true, true, gM.mAccess, mUI);
            lText.FullVersion = mUI.Res(6418, "Vollversion bestellen");
            // The dictionary link exists only for the publisher that has a dictionary download.
            if (gM.mAccess.Publisher == gM.nPublisher.LKG)
                lText.Wellerel = mUI.Res(8074, "Hinweis: Wenn Sie ein Wellerel e-Wörterbuch erwerben und auf diesem Computer installieren, steht dieses Wörterbuch automatisch auch im+V+trainer zur Verfügung.");
            // cUrl has order mail, phone and fax only for this access type.
            lText.HasContactInfo = gM.mAccess.Publisher == gM.nPublisher.LKG && gM.mAccess.Type == cAccess.nType.Test_LogischUSA_10Days;
            if (lText.HasContactInfo)
            {
                lText.ContactTel = cUrl.OrderTel;
                lText.ContactFax = cUrl.OrderFax;
                lText.ContactEmail = cUrl.OrderEMail(false);
                lText.ContactUrl = cUrl.PublisherMain(mUI);
            }
            return lText;
        }

        public void LblFullVersion_Click()
        {
            cUrl.Show(cUrl.PublisherOrder(gM.nVersion.V6, mUI));
        }

        public void LblWellerel_Click()
        {
            if (gM.mAccess.Publisher == gM.nPublisher.LKG)
                cUrl.Show(cUrl.RedirectPage_DictDownloadDefault());
        }

        public void LblContactEmail_Click()
        {
            cUrl.Show(cUrl.OrderEMail(true));
        }

        public void LblContactUrl_Click()
        {
            cUrl.Show(cUrl.PublisherMain(mUI));
        }
    }
}
