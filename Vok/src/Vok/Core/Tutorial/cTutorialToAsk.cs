// -------------------------------
// One of the elements of the cTutorialBox.mToAsk* arrays which store which vocs should be asked
//
// VocID = 0: no voc to ask in this entry
// VocID = -2147483648: entry is blocked as VocID already appears elsewhere in mToAsk...

namespace Vok.Core.Tutorial {
	/// <summary>
	/// One slot of the ask list: 0 means free, int.MinValue means blocked because the voc already
	/// sits elsewhere in the list, and positive values are voc IDs.
	/// </summary>
	internal class cTutorialToAsk
	{
		internal int miVocID;
		internal int miBox;
		internal const int miREQ_VERSION = 30000;
		//major version; upward compatible
		private const int miENTRY_BLOCKED = int.MinValue;
		private const int miENTRY_FREE = 0;

		internal cTutorialToAsk()
		{
			miVocID = miENTRY_FREE;
		}

		internal cTutorialToAsk(int viVocID, int viBox)
		{
			miVocID = viVocID;
			miBox = viBox;
		}

		internal cTutorialToAsk(cTutorialToAsk vModel)
		{
			miVocID = vModel.miVocID;
			miBox = vModel.miBox;
		}

		internal cTutorialToAsk(gM.nVersion veVersion, cDataReader vDrd)
		{
			Load(veVersion, vDrd);
		}

		internal void Clear()
		{
			miVocID = 0;
			miBox = 0;
		}

		internal void BlockEntry()
		{
			miVocID = miENTRY_BLOCKED;
		}

		internal bool HasVocID
		{
			get
			{
				// Blocked entries are negative, so HasVocID is false for both free and blocked
				// entries.
				return (miVocID > miENTRY_FREE);
			}
		}

		internal bool IsFree
		{
			get
			{
				return (miVocID == miENTRY_FREE);
			}
		}

		internal bool IsBlocked
		{
			get
			{
				return (miVocID == miENTRY_BLOCKED);
			}
		}


		internal void LoadVT2(Upgrade.cInput vInput)
		{
			if (! gM.AssertTrue(true))
			{
				return;
			}
			miVocID = vInput.ReadInt();
			miBox = vInput.ReadInt();
		}


		private void Load(gM.nVersion veVersion, cDataReader vDrd)
		{
			if (! gM.AssertTrue(veVersion >= gM.nVersion.V3))
			{
				return;
			}
			miVocID = vDrd.ReadInt32();
			miBox = vDrd.ReadInt32();
		}


		/// <summary>
		/// Written as two Int32 values in the same order Load reads them.
		/// </summary>
		internal void Save(cDataWriter vDwr)
		{
			vDwr.Write(miVocID);
			vDwr.Write(miBox);
		}
	}
}
