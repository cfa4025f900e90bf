using System;

namespace Vok.Core.Access
{
	/// <summary>
	/// The usage limits of the test products, one cLimitsOfVersion per program version. The
	/// install info keeps the Common set, each user the User set; both are saved with their file.
	/// </summary>
	internal class cLimits
	{
		internal enum nType
		{
			Common,
			User
		}

		/// <summary>
		/// The test products; the value is the slot of the product in cLimitsOfVersion.mLimit.
		/// </summary>
		internal enum nProduct
		{
			None = 0,
			Softwareload_En,
			Softwareload_Fr,
			Softwareload_It,
			Softwareload_Sp,
			COM_En,
			COM_Fr,
			COM_It,
			COM_Sp,
			COM_Bu,
			FAZ_Bu,
			PCWelt_En,
			PCWelt_Fr,
			PCWelt_It,
			PCWelt_Sp,
			PCWelt_Bu,
			Babla_En,
			Babla_Bu
		}

		private const int miN_LIMIT = 20;

		internal static int miREQ_VERSION = cLimitsOfVersion.miREQ_VERSION;

		internal readonly nType meType;
		private readonly cLimitsOfVersion[] mLimitsOfVersion;

		internal cLimits(nType veType)
		{
			meType = veType;
			mLimitsOfVersion = new cLimitsOfVersion[(int)gM.nVersion.V7 + 1];
			for (int v = (int)gM.nVersion.V3; v <= (int)gM.nVersion.V7; v++)
			{
				mLimitsOfVersion[v] = new cLimitsOfVersion(this, v, miN_LIMIT);
			}
			Reset();
		}

		/// <summary>
		/// The limit of the product under test in the running version, or null when the access
		/// tests no product.
		/// </summary>
		internal cLimit LimitOfTestProduct
		{
			get
			{
				if (gM.mAccess == null || gM.mAccess.TestProduct == nProduct.None)
				{
					return null;
				}
				return mLimitsOfVersion[(int)gM.mAccess.Version].mLimit[(int)gM.mAccess.TestProduct];
			}
		}

		internal void Reset()
		{
			for (int v = (int)gM.nVersion.V3; v <= (int)gM.nVersion.V7; v++)
			{
				mLimitsOfVersion[v].Reset();
			}
		}

		/// <summary>
		/// Writes the version count and the limit count before the limits, so Load can read files
		/// written with other counts.
		/// </summary>
		internal void Save(cDataWriter vDwr)
		{
			vDwr.Write((int)gM.nVersion.V7);
			vDwr.Write(miN_LIMIT);
			for (int v = (int)gM.nVersion.V3; v <= (int)gM.nVersion.V7; v++)
			{
				mLimitsOfVersion[v].Save(vDwr);
			}
		}

		internal void Load(cDataReader vDrd)
		{
			Reset();
			int iMaxVersion = vDrd.ReadInt32();
			int iNLimit = vDrd.ReadInt32();
			if (iMaxVersion > (int)gM.nVersion.V7 || iNLimit > miN_LIMIT)
			{
				throw new Exception("cLimits.Load: unknown format");
			}
			for (int v = (int)gM.nVersion.V3; v <= iMaxVersion; v++)
			{
				mLimitsOfVersion[v].Load(vDrd, iNLimit);
			}
		}

		/// <summary>
		/// The licence language a test product is limited to.
		/// </summary>
		internal static cLicence.nLicLang LicLangOfProduct(nProduct veProduct)
		{
			switch (veProduct)
			{
				case nProduct.Softwareload_En:
				case nProduct.COM_En:
				case nProduct.PCWelt_En:
				case nProduct.Babla_En:
					return cLicence.nLicLang.Eng;
				case nProduct.Softwareload_Fr:
				case nProduct.COM_Fr:
				case nProduct.PCWelt_Fr:
					return cLicence.nLicLang.Fra;
				case nProduct.Softwareload_It:
				case nProduct.COM_It:
				case nProduct.PCWelt_It:
					return cLicence.nLicLang.Ita;
				case nProduct.Softwareload_Sp:
				case nProduct.COM_Sp:
				case nProduct.PCWelt_Sp:
					return cLicence.nLicLang.Spa;
				case nProduct.COM_Bu:
				case nProduct.FAZ_Bu:
				case nProduct.PCWelt_Bu:
				case nProduct.Babla_Bu:
					return cLicence.nLicLang.Bus;
				default:
					return cLicence.nLicLang.None;
			}
		}
	}
}
