/*
 * Ties a vocabulary file to one product, the publisher derived from that product, and an inclusive
 * version range. cKnownVF keeps a list of these and asks each one whether it covers a requested
 * version, optionally for a given publisher.
 */
using Vok.Core.Lang;
using Vok.Core.VF;
using gIO = Vok.Core.gIO;
using gM = Vok.Core.gM;
using gVersion = Vok.Core.gM.nVersion;

namespace Vok.Core.Tools
{
	internal class cKnownVFProduct
	{
        internal cInstallInfo.nProduct meProduct;
        internal enum nPublisher
        {
            WELRONOR,
            FenraRel
        }
        internal nPublisher mePublisher;
		internal gVersion meVersionMin;
		internal gVersion meVersionMax;

		internal cKnownVFProduct(cInstallInfo.nProduct veProduct, gVersion veVersionMin, gVersion veVersionMax)
		{
			this.meProduct = veProduct;
			// The publisher is derived once here, so it stays consistent with meProduct as long as
			// neither field is reassigned.
			this.mePublisher = PublisherOfProduct(veProduct);
            this.meVersionMin = veVersionMin;
			this.meVersionMax = veVersionMax;
		}

        /// <summary>
        /// Only the VocTh product belongs to FenraRel; every other product maps to WELRONOR.
        /// </summary>
        internal static nPublisher PublisherOfProduct(cInstallInfo.nProduct veProduct) {
            if (veProduct == cInstallInfo.nProduct.VocTh) {
                return nPublisher.FenraRel;
            } else {
                return nPublisher.WELRONOR;
            }
        }

        internal bool Matches(gVersion veVersion)
		{

			// Versions compare by their integer enum values and both bounds are inclusive, so
			// equal min and max match exactly that one version.
			if ((int) veVersion < (int) meVersionMin)
			{
				return false;
			}

			if ((int) veVersion > (int) meVersionMax)
			{
				return false;
			}

			return true;
		}

		internal bool Matches_UNUSED(gVersion veVersion, cInstallInfo.nProduct veProduct)
		{
            if (meProduct != veProduct) {
                return false;
            }

            return this.Matches(veVersion);
        }

        internal bool Matches(gVersion veVersion, nPublisher vePublisher)
        {
            if (mePublisher != vePublisher)
            {
                return false;
            }

            return this.Matches(veVersion);
        }

    }
}
