/*
 * Describes one known vocabulary file: its folder, base file name, kind, two language slots and
 * the product and version ranges it ships with. The Matches overloads first check the lemma
 * language and the kind, and then accept the file when any attached cKnownVFProduct covers the
 * version. FullName and ShortName build display and key names from the kind and a level number.
 * LevelCount gives how many levels a kind has, and EntryBelongsToLevel decides from an entry's
 * reference or category data which level it falls into.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.VF;
using gIO = Vok.Core.gIO;
using gM = Vok.Core.gM;
using gVersion = Vok.Core.gM.nVersion;

namespace Vok.Core.Tools
{
	internal class cKnownVF
	{
		internal string msFolder;
		internal string msFileBase;
        internal enum nType {
            None = -1,
            GruWo,
            Bu_GruWo,
            GruWo2009,
            GruWo2012,
            PremGruWo2009,
            NSL,
            Bu_NSL,
            RLW,
            Verbs,
            Idioms
        }
        internal nType meType;
        internal int miLemmaLang;
		/// <summary>
		/// Slots 1 and 2 hold the languages passed to the constructor and slot 0 is never set here,
		/// so miLemmaLang must be 1 or 2 for ShortName and Matches(cIsoLang) to find a language.
		/// </summary>
		internal cIsoLang[] mIsoLang = new cIsoLang[3];

        /// <summary>
        /// The constructor adds the first product and AddProduct adds more, so one file can belong
        /// to several products and version ranges.
        /// </summary>
        internal System.Collections.Generic.List<cKnownVFProduct> mProducts = new System.Collections.Generic.List<cKnownVFProduct>();

        internal cKnownVF(string vsFolder, string vsFileBase, nType veType, cIsoLang vIsoLang1, cIsoLang vIsoLang2, int viLemmaLang, cInstallInfo.nProduct veProduct, gVersion veVersionMin, gVersion veVersionMax)
		{
			this.msFolder = vsFolder;
			this.msFileBase = vsFileBase;
			this.meType= veType;
			mIsoLang[1] = vIsoLang1;
			mIsoLang[2] = vIsoLang2;
			this.miLemmaLang = viLemmaLang;
            AddProduct(new cKnownVFProduct(veProduct, veVersionMin, veVersionMax));
        }

        internal void AddProduct(cKnownVFProduct vNewProduct) {
			mProducts.Add(vNewProduct);
		}

		internal bool Matches_UNUSED(gVersion veVersion)
		{
			foreach (cKnownVFProduct poProduct in mProducts)
			{
				if (poProduct.Matches(veVersion))
				{
					return true;
				}
			}

			return false;
		}

        internal bool Matches(cIsoLang vIsoLang)
        {
            // A null language matches every file; otherwise only the lemma-side language is
            // compared.
            return vIsoLang == null || mIsoLang[miLemmaLang].IsEqual(vIsoLang, true);
        }

        internal bool Matches(nType veType)
        {
            // nType.None acts as the wildcard that matches every kind.
            return veType == nType.None || meType == veType;
        }

        /// <summary>
        /// The file matches only when a product's inclusive version range contains veVersion; with
        /// an empty product list it never matches.
        /// </summary>
        internal bool Matches(gVersion veVersion, nType veType, cIsoLang vIsoLang) {
            if (!this.Matches(vIsoLang))
            {
                return false;
            }

            if (!this.Matches(veType)) {
                return false;
            }

            foreach (cKnownVFProduct poProduct in mProducts) {
				if (poProduct.Matches(veVersion)) {
					return true;
				}
			}

			return false;
		}

		internal bool Matches_UNUSED(gVersion veVersion, cInstallInfo.nProduct veProduct, cIsoLang vIsoLang)
		{
            if (!this.Matches(vIsoLang))
            {
                return false;
            }

            foreach (cKnownVFProduct poProduct in mProducts)
			{
				if (poProduct.Matches_UNUSED(veVersion, veProduct))
				{
					return true;
				}
			}

			return false;
		}

        /// <summary>
        /// There is no kind check here: a product must have vePublisher and also cover the version.
        /// </summary>
        internal bool Matches(gVersion veVersion, cKnownVFProduct.nPublisher vePublisher, cIsoLang vIsoLang)
        {
            if (!this.Matches(vIsoLang))
            {
                return false;
            }

            foreach (cKnownVFProduct poProduct in mProducts)
            {
                if (poProduct.Matches(veVersion, vePublisher))
                {
                    return true;
                }
            }

            return false;
        }

        internal string Pth(cInstallInfo vInstallInfo)
        {
            return gIO.PthCombine(vInstallInfo.DiryInstalledVoc(msFolder), gM.WithSuffixVTCur(msFileBase));
        }

        internal string FullName(int viILevel)
		{
			string sName = null;

            // Level 1 picks the first name of each pair and any other level picks the second; for
            // example, GruWo at level 2 gives "Aufbauwortschatz". Kinds without a case use the
            // base name alone.
            switch (meType)
            {
                case nType.GruWo:
                case nType.GruWo2009:
                    sName = viILevel == 1 ? "Basiswortschatz" : "Aufbauwortschatz";
                    break;
                case nType.GruWo2012:
                    sName = viILevel == 1 ? "Grundwortschatz 2012" : "Aufbauwortschatz 2012";
                    break;
                case nType.Bu_GruWo:
                    sName = viILevel == 1 ? "Business thematisch" : "Business situativ";
                    break;
                case nType.RLW:
                    sName = gV.Tx("~1, Band ~2", msFileBase, gV.DataStr(viILevel));
                    break;
                default:
                    sName = msFileBase;
                    break;
            }

            // The folder is prefixed only when the name does not already contain it, so it is
            // never repeated.
            if (sName.Contains(msFolder)) {
                return sName;
            } else {
                return gV.Tx("~1 - ~2", msFolder, sName);
            }
		}

		internal string ShortName(int viILevel)
		{
			return ShortName(mIsoLang[miLemmaLang], meType, viILevel);
		}

        internal static string ShortName(cIsoLang vIsoLang, nType veType, int viILevel)
        {

            // For example, code XX with kind Bu_GruWo at level 1 gives "XX_Bu_GruWo_them", while
            // NSL gives only "XX_NSL" because it has no level suffix.
            string s = vIsoLang.CodeUCase(false) + "_" + veType.ToString();
			string sLevel = LevelNameShort(veType, viILevel);
			if (string.IsNullOrEmpty(sLevel))
			{
				return s;
			}

			return s + "_" + sLevel;

        }

        private static string LevelNameShort(nType veType, int viLevel)
        {

            // Bu_GruWo maps level 1 to "them" and every other level to "sit". The other kinds
            // without a case return an empty string, so ShortName adds no suffix.
            switch (veType)
			{
                case nType.GruWo:
                case nType.GruWo2009:
                case nType.GruWo2012:
					return gV.DataStr(viLevel);
                case nType.Bu_GruWo:
					if (viLevel == 1)
					{
						return "them";
					}
					else
					{
						return "sit";
					}
                case nType.RLW:
					return gV.DataStr(viLevel);
					default:
					return "";
			}
		}

		internal int LevelCount
		{
			get
			{
				// PremGruWo2009, NSL, Bu_NSL, Verbs, Idioms and None fall to one level, which
				// agrees with EntryBelongsToLevel accepting only level 1 for them.
				switch (meType)
				{
                    case nType.GruWo:
                    case nType.Bu_GruWo:
					case nType.GruWo2009:
					case nType.GruWo2012:
						return 2;
                    case nType.RLW:
						return 3;
					default:
						return 1;
				}
			}
		}

		internal bool EntryBelongsToLevel(cVoc vVoc, int viLevel, cVF vVF)
		{
			string sChap = null;
			string sPrefix = null;

			switch (meType)
			{
				case nType.GruWo:
                    // For a Latin first language, the "Wortschatz" reference is read as text, its
                    // double quotes are removed, and the result is converted; this throws when the
                    // text is not an integer.
                    if (mIsoLang[1].IsLatin)
                    {
                        return Convert.ToInt32(gV.SReplace(vVoc.RefTextInternal("Wortschatz"), "\"", "", false)) == viLevel;
                    } else
                    {
                        return vVoc.RefInt("Wortschatz") == viLevel;
                    }
                case nType.GruWo2009:
                case nType.GruWo2012:
					return Convert.ToInt32(gV.SReplace(vVoc.RefTextInternal("Wortschatz"), "\"", "", false)) == viLevel;
                case nType.Bu_GruWo:
					sPrefix = viLevel == 1 ? "Thematischer Wortschatz\\" : "Situativer Wortschatz\\";
					// Only the first "Kapitel" item is tested, and a missing item becomes an empty
					// name, which matches no level.
					cCatItem oFCI = vVoc.FirstCatItem("Kapitel");
					string sFCIName = oFCI == null ? "" : oFCI.Name;
					return gV.StrBeginsWithB(sFCIName, sPrefix);
                case nType.RLW:
					// A French first language needs the first "Lektion" name to start with, for
					// example at level 2, "Couleurs de France 2" followed by a backslash.
					if (mIsoLang[1].IsFrench)
					{
						cCatItem oFLes = vVoc.FirstCatItem("Lektion");
						string sFLes = oFLes == null ? "" : oFLes.Name;
						string sFLesPrefix = gV.Tx("Couleurs de France ~1\\", gV.DataStr(viLevel));
						return gV.StrBeginsWithB(sFLes,sFLesPrefix);
					}
					else
					{
						// Other RLW entries belong to level n when any "Kapitel" bit starts with
						// "Bn."; for example, level 3 needs "B3.". Null RefBits gives false.
						cCatRef ocrChap = vVoc.RefObj("Kapitel");
						sChap = gV.Tx("B~1.", gV.DataStr(viLevel));
						if (ocrChap.RefBits != null)
						{
                            foreach (cCatRefBit oCRB in ocrChap.RefBits)
							{
								if (gV.StrBeginsWithB(oCRB.msRef,sChap))
								{
									return true;
								}
							}
						}
					}
					return false;
				default:
						return viLevel == 1;
			}
		}
	}
}
