/*
 * Builds a fixed catalogue of word lists once, in the static constructor, and lets each instance
 * pick a subset of it into mSelKnownVFs. Each instance constructor walks the catalogue in order
 * and asks every cKnownVF whether it matches a version plus, depending on the overload, a kind, a
 * product or a publisher, and a language. cKnownVF in turn asks its cKnownVFProduct entries
 * whether their inclusive version ranges cover the requested version. Instances only read the
 * shared catalogue, and the runtime fills it before any instance constructor runs.
 */
using Vok.Core.Lang;
using Vok.Core.VF;
using gIO = Vok.Core.gIO;
using gM = Vok.Core.gM;
using gVersion = Vok.Core.gM.nVersion;

namespace Vok.Core.Tools
{
	/// <summary>
	/// Static catalogue of all bundled word lists plus, per instance, the subset chosen by one of
	/// the filtering constructors.
	/// </summary>
	internal class cKnownVFs
	{
        /// <summary>
        /// Shared by all instances and only read after the static constructor has filled it.
        /// </summary>
        private static System.Collections.Generic.List<cKnownVF> mKnownVFs;

        /// <summary>
        /// Entry order matters: AddProduct always attaches to the most recently added list, so each
        /// AddProduct call must directly follow the Add it extends.
        /// </summary>
        static cKnownVFs()
        {
            // Must exist before the first Add, since Add and AddProduct both work on this list.
            mKnownVFs = new System.Collections.Generic.List<cKnownVF>();

            // Every entry passes 1 as the lemma language, so the language filter compares the
            // requested language against the first language given, here German.
            Add(new cKnownVF("Deutsch", "Konjugationen", cKnownVF.nType.Verbs, cIsoLang.German, cIsoLang.German, 1, cInstallInfo.nProduct.ConjDe, gVersion.V4, gVersion.V4));

            // With version V6, nType.None and English, this entry fails because V6 lies above V5,
            // while the next two pass because their V6 to V6 range is inclusive.
            Add(new cKnownVF("Englisch", "Grundwortschatz", cKnownVF.nType.GruWo, cIsoLang.English, cIsoLang.German, 1, cInstallInfo.nProduct.VocEn, gVersion.V2, gVersion.V5));
            Add(new cKnownVF("Englisch", "Grundwortschatz 2009", cKnownVF.nType.GruWo2009, cIsoLang.English, cIsoLang.German, 1, cInstallInfo.nProduct.VocEn, gVersion.V6, gVersion.V6));
            Add(new cKnownVF("Englisch", "Grund- und Aufbauwortschatz", cKnownVF.nType.GruWo2012, cIsoLang.English, cIsoLang.German, 1, cInstallInfo.nProduct.VocEn, gVersion.V6, gVersion.V6));

            Add(new cKnownVF("Englisch", "Der Englisch-Kurs", cKnownVF.nType.NSL, cIsoLang.English, cIsoLang.German, 1, cInstallInfo.nProduct.VocEn, gVersion.V2, gVersion.V6));
            // As an RLW list this has LevelCount 3, and its entries are assigned to levels by
            // chapter references that start with B1., B2. or B3.
            Add(new cKnownVF("Englisch", "Network", cKnownVF.nType.RLW, cIsoLang.English, cIsoLang.German, 1, cInstallInfo.nProduct.VocEn, gVersion.V3, gVersion.V6));
            Add(new cKnownVF("Englisch", "Redensarten", cKnownVF.nType.Idioms, cIsoLang.English, cIsoLang.German, 1, cInstallInfo.nProduct.VocEn, gVersion.V3, gVersion.V6));

            // After the two AddProduct calls this list holds three products and passes the version
            // filter if any of their ranges covers the version. For V5, both the VocEn and VocBu
            // ranges do.
            Add(new cKnownVF("Englisch", "Konjugationen", cKnownVF.nType.Verbs, cIsoLang.English, cIsoLang.German, 1, cInstallInfo.nProduct.VocEn, gVersion.V4, gVersion.V6));
            // These two products also ship the English verb list added just above, besides VocEn.
            AddProduct(new cKnownVFProduct(cInstallInfo.nProduct.VocBu, gVersion.V4, gVersion.V6));

            // Attaches to the English verb list and not to the Business list, because the Add on
            // the line below has not yet run.
            AddProduct(new cKnownVFProduct(cInstallInfo.nProduct.ConjEn, gVersion.V4, gVersion.V4));

            Add(new cKnownVF("Englisch", "Business English", cKnownVF.nType.Bu_GruWo, cIsoLang.English, cIsoLang.German, 1, cInstallInfo.nProduct.VocBu, gVersion.V2, gVersion.V6));
            Add(new cKnownVF("Englisch", "Der Business-English-Kurs", cKnownVF.nType.Bu_NSL, cIsoLang.English, cIsoLang.German, 1, cInstallInfo.nProduct.VocBu, gVersion.V3, gVersion.V6));

            Add(new cKnownVF("Französisch", "Grundwortschatz", cKnownVF.nType.GruWo, cIsoLang.French, cIsoLang.German, 1, cInstallInfo.nProduct.VocEn, gVersion.V2, gVersion.V5));
            Add(new cKnownVF("Französisch", "Grundwortschatz 2009", cKnownVF.nType.GruWo2009, cIsoLang.French, cIsoLang.German, 1, cInstallInfo.nProduct.VocFr, gVersion.V6, gVersion.V6));
            Add(new cKnownVF("Französisch", "Grund- und Aufbauwortschatz", cKnownVF.nType.GruWo2012, cIsoLang.French, cIsoLang.German, 1, cInstallInfo.nProduct.VocFr, gVersion.V6, gVersion.V6));
            Add(new cKnownVF("Französisch", "Der Französisch-Kurs", cKnownVF.nType.NSL, cIsoLang.French, cIsoLang.German, 1, cInstallInfo.nProduct.VocFr, gVersion.V2, gVersion.V6));
            Add(new cKnownVF("Französisch", "Couleurs de France", cKnownVF.nType.RLW, cIsoLang.French, cIsoLang.German, 1, cInstallInfo.nProduct.VocFr, gVersion.V3, gVersion.V6));
            Add(new cKnownVF("Französisch", "Konjugationen", cKnownVF.nType.Verbs, cIsoLang.French, cIsoLang.German, 1, cInstallInfo.nProduct.VocFr, gVersion.V4, gVersion.V6));
            // Each language's verb list gets its own conjugation product here, with a range
            // limited to V4.
            AddProduct(new cKnownVFProduct(cInstallInfo.nProduct.ConjFr, gVersion.V4, gVersion.V4));

            Add(new cKnownVF("Italienisch", "Grundwortschatz", cKnownVF.nType.GruWo, cIsoLang.Italian, cIsoLang.German, 1, cInstallInfo.nProduct.VocIt, gVersion.V2, gVersion.V5));
            Add(new cKnownVF("Italienisch", "Grundwortschatz 2009", cKnownVF.nType.GruWo2009, cIsoLang.Italian, cIsoLang.German, 1, cInstallInfo.nProduct.VocIt, gVersion.V6, gVersion.V6));
            Add(new cKnownVF("Italienisch", "Grund- und Aufbauwortschatz", cKnownVF.nType.GruWo2012, cIsoLang.Italian, cIsoLang.German, 1, cInstallInfo.nProduct.VocIt, gVersion.V6, gVersion.V6));
            Add(new cKnownVF("Italienisch", "Der Italienisch-Kurs", cKnownVF.nType.NSL, cIsoLang.Italian, cIsoLang.German, 1, cInstallInfo.nProduct.VocIt, gVersion.V2, gVersion.V6));
            Add(new cKnownVF("Italienisch", "Allora, andiamo!", cKnownVF.nType.RLW, cIsoLang.Italian, cIsoLang.German, 1, cInstallInfo.nProduct.VocIt, gVersion.V3, gVersion.V6));
            Add(new cKnownVF("Italienisch", "Konjugationen", cKnownVF.nType.Verbs, cIsoLang.Italian, cIsoLang.German, 1, cInstallInfo.nProduct.VocIt, gVersion.V4, gVersion.V6));
            AddProduct(new cKnownVFProduct(cInstallInfo.nProduct.ConjIt, gVersion.V4, gVersion.V4));

            Add(new cKnownVF("Spanisch", "Grundwortschatz", cKnownVF.nType.GruWo, cIsoLang.Spanish, cIsoLang.German, 1, cInstallInfo.nProduct.VocSp, gVersion.V2, gVersion.V5));
            Add(new cKnownVF("Spanisch", "Grundwortschatz 2009", cKnownVF.nType.GruWo2009, cIsoLang.Spanish, cIsoLang.German, 1, cInstallInfo.nProduct.VocSp, gVersion.V6, gVersion.V6));
            Add(new cKnownVF("Spanisch", "Grund- und Aufbauwortschatz", cKnownVF.nType.GruWo2012, cIsoLang.Spanish, cIsoLang.German, 1, cInstallInfo.nProduct.VocSp, gVersion.V6, gVersion.V6));
            Add(new cKnownVF("Spanisch", "Der Spanisch-Kurs", cKnownVF.nType.NSL, cIsoLang.Spanish, cIsoLang.German, 1, cInstallInfo.nProduct.VocSp, gVersion.V2, gVersion.V6));
            Add(new cKnownVF("Spanisch", "El Nuevo Curso", cKnownVF.nType.RLW, cIsoLang.Spanish, cIsoLang.German, 1, cInstallInfo.nProduct.VocSp, gVersion.V3, gVersion.V6));
            Add(new cKnownVF("Spanisch", "Konjugationen", cKnownVF.nType.Verbs, cIsoLang.Spanish, cIsoLang.German, 1, cInstallInfo.nProduct.VocSp, gVersion.V4, gVersion.V6));
            AddProduct(new cKnownVFProduct(cInstallInfo.nProduct.ConjSp, gVersion.V4, gVersion.V4));

            // The Latin lists below are sold by WELRONOR; the following block by FenraRel (VocTh).
            Add(new cKnownVF("Latein", "Grundwortschatz", cKnownVF.nType.GruWo, cIsoLang.Latin, cIsoLang.German, 1, cInstallInfo.nProduct.VocLa_LKG, gVersion.V6, gVersion.V6));
            Add(new cKnownVF("Latein", "Grund- und Aufbauwortschatz", cKnownVF.nType.GruWo2012, cIsoLang.Latin, cIsoLang.German, 1, cInstallInfo.nProduct.VocLa_LKG, gVersion.V6, gVersion.V6));
            Add(new cKnownVF("Latein", "Konjugationen", cKnownVF.nType.Verbs, cIsoLang.Latin, cIsoLang.German, 1, cInstallInfo.nProduct.VocLa_LKG, gVersion.V6, gVersion.V6));
            // Gives the Latin verb list a V4 range as well, so a V4 request can select it even
            // though its first product covers only V6.
            AddProduct(new cKnownVFProduct(cInstallInfo.nProduct.ConjLa, gVersion.V4, gVersion.V4));

            // Its product maps to the other publisher in PublisherOfProduct, so the publisher
            // filter keeps it apart from the Latin lists above, which share its language and kind.
            Add(new cKnownVF("Latein", "Compendium Vocabulorum", cKnownVF.nType.GruWo, cIsoLang.Latin, cIsoLang.German, 1, cInstallInfo.nProduct.VocTh, gVersion.V2, gVersion.V6));
            // Greek and Hebrew are each listed twice under different folder names, split by
            // version range: V2–V3 and V4–V6.
            Add(new cKnownVF("Griechisch", "Rehkopf", cKnownVF.nType.GruWo, cIsoLang.OldGreek, cIsoLang.German, 1, cInstallInfo.nProduct.VocTh, gVersion.V2, gVersion.V3));
            // The two ranges do not overlap, so a single version selects only one of the two Greek
            // entries, and Pth then resolves to the folder that belongs to that version.
            Add(new cKnownVF("Altgriechisch", "Rehkopf", cKnownVF.nType.GruWo, cIsoLang.OldGreek, cIsoLang.German, 1, cInstallInfo.nProduct.VocTh, gVersion.V4, gVersion.V6));
            Add(new cKnownVF("Hebräisch", "Stähli", cKnownVF.nType.GruWo, cIsoLang.OldHebrew, cIsoLang.German, 1, cInstallInfo.nProduct.VocTh, gVersion.V2, gVersion.V3));
            Add(new cKnownVF("Althebräisch", "Stähli", cKnownVF.nType.GruWo, cIsoLang.OldHebrew, cIsoLang.German, 1, cInstallInfo.nProduct.VocTh, gVersion.V4, gVersion.V6));

        }

        /// <summary>
        /// No duplicate check is made, and the order of calls here becomes the order of every
        /// selection.
        /// </summary>
        private static void Add(cKnownVF vNewKnownVF) {
            mKnownVFs.Add(vNewKnownVF);
        }
        /// <summary>
        /// Throws if called before any Add, since there is no last entry.
        /// </summary>
        private static void AddProduct(cKnownVFProduct vNewProduct) {
            // Index Count - 1 is the entry from the most recent Add.
            mKnownVFs[mKnownVFs.Count - 1].AddProduct(vNewProduct);
        }

        /// <summary>
        /// Filled once by the constructor in catalogue order; may be empty when nothing matches.
        /// </summary>
        internal System.Collections.Generic.List<cKnownVF> mSelKnownVFs = new System.Collections.Generic.List<cKnownVF>();

		/// <summary>
		/// Filters by version alone and ignores kind, product and language.
		/// </summary>
		internal cKnownVFs(gVersion veVersion)
		{
            foreach (cKnownVF oKnownVF in mKnownVFs)
			{
				if (oKnownVF.Matches_UNUSED(veVersion))
				{
					AddToSel(oKnownVF);
				}
			}
        }

        /// <summary>
        /// Passing nType.None or a null language leaves that filter open.
        /// </summary>
        internal cKnownVFs(gVersion veVersion, cKnownVF.nType veType, cIsoLang vIsoLang)
        {
            foreach (cKnownVF oKnownVF in mKnownVFs) {
                // Example: V6, nType.Verbs and a null language select five lists, namely the
                // English, French, Italian, Spanish and Latin verb lists. The German one is left
                // out because its only range is V4 to V4.
                if (oKnownVF.Matches(veVersion, veType, vIsoLang)) {
                    AddToSel(oKnownVF);
                }
            }
        }

        /// <summary>
        /// Matches on the exact product, not the publisher. A list passes if one of its product
        /// entries is that product and its range covers the version.
        /// </summary>
        internal cKnownVFs(gVersion veVersion, cInstallInfo.nProduct veProduct, cIsoLang vIsoLang)
        {
            foreach (cKnownVF oKnownVF in mKnownVFs) {
                if (oKnownVF.Matches_UNUSED(veVersion, veProduct, vIsoLang)) {
                    AddToSel(oKnownVF);
                }
            }
        }

        /// <summary>
        /// Selects lists of one publisher for a version, e.g. VocTh lists for FenraRel.
        /// </summary>
        internal cKnownVFs(gVersion veVersion, cKnownVFProduct.nPublisher vePublisher, cIsoLang vIsoLang)
        {
            foreach (cKnownVF oKnownVF in mKnownVFs) {
                // Example: V3, the publisher that VocTh maps to, and a null language select three
                // entries. These are the Latin list covering V2 to V6 and the Greek and Hebrew
                // entries covering V2 to V3.
                if (oKnownVF.Matches(veVersion, vePublisher, vIsoLang)) {
                    AddToSel(oKnownVF);
                }
            }
        }

        /// <summary>
        /// Counts only the selected lists, not the whole catalogue.
        /// </summary>
        internal int Count
        {
            get { return mSelKnownVFs.Count; }
        }

		/// <summary>
		/// Each constructor visits every catalogue entry once, so a list enters the selection at
		/// most once.
		/// </summary>
		private void AddToSel(cKnownVF vKnownVF)
		{
			mSelKnownVFs.Add(vKnownVF);
		}
	}
}
