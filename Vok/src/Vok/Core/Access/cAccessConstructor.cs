using System;
using System.IO;

namespace Vok.Core.Access
{
	/// <summary>
	/// What cInstallInfo.CalcAccessConstructor finds out about the installation (the setup and the
	/// licence files in the Hapi data folder) and hands to the cAccess constructor.
	/// </summary>
	public class cAccessConstructor
	{
		internal enum nCategory
		{
			Full,
			Demo,
			Test,
			Upgrade,
			OnlyInstContent
		}

		/// <summary>
		/// Ordered: a higher level includes the tools of the lower ones.
		/// </summary>
		public enum nToolsLevel
		{
			T0_None = 0,
			Voc,
			ExportToExcel,
			ImportFromXml,
			LowLevel
		}

		internal gM.nVersion meVersion;
		internal gM.nPublisher mePublisher;
		internal cAccess.nType meAccessType;
		internal nCategory meSetupCategory;
		internal cLimits.nProduct meTestProduct;
		internal nToolsLevel meToolsLevel;
		internal int miHigherVersionRequired;
		internal string msSkinFolder;
		internal int miSetupID;
		internal DateTime mtFileCreated;
		internal bool IsValid;

		private int miAllowUpToUserLevel;

		internal cAccessConstructor()
		{
			meVersion = gM.nVersion.V6;
			mePublisher = gM.nPublisher.LKG;
			meAccessType = cAccess.nType.Demo_;
			meSetupCategory = nCategory.Demo;
			meTestProduct = cLimits.nProduct.None;
			meToolsLevel = nToolsLevel.T0_None;
			miHigherVersionRequired = 0;
			msSkinFolder = "";
			miSetupID = 0;
			mtFileCreated = gV.DtmMinValue;
			IsValid = false;
			miAllowUpToUserLevel = (int)cShow.nLevel.L3;
		}

		/// <summary>
		/// One licence file. Its content is one of the program's own hidden values, of which
		/// cCrypt decodes nothing: the file is never valid, and CalcAccessConstructor keeps the
		/// defaults of SetPrefsVT5OrHigher.
		/// </summary>
		internal cAccessConstructor(gM.nVersion veVersion, string vsLicencePth) : this()
		{
			SetPrefsVT5OrHigher(veVersion, "");
			try
			{
				mtFileCreated = File.GetCreationTime(vsLicencePth);
				IsValid = gV.StrHasContent(cCrypt.DeCrypt(cCrypt.nType.Licence_VT4OrHigher, File.ReadAllText(vsLicencePth)));
			}
			catch (Exception xs)
			{
				gM.ErrorMsgDev(xs, vsLicencePth);
				IsValid = false;
			}
		}

		internal void SetPrefsVT4()
		{
			meVersion = gM.nVersion.V4;
			miAllowUpToUserLevel = (int)cShow.nLevel.L3;
		}

		/// <summary>
		/// The defaults when no licence file is valid: the demo of the version, by the publisher
		/// whose name the application's company name carries.
		/// </summary>
		internal void SetPrefsVT5OrHigher(gM.nVersion veVersion, string vsApplicationCompanyName)
		{
			meVersion = veVersion;
			gM.nPublisher ePublisher;
			mePublisher = Enum.TryParse(vsApplicationCompanyName, true, out ePublisher) ? ePublisher : gM.nPublisher.LKG;
			meAccessType = cAccess.nType.Demo_;
			meSetupCategory = nCategory.Demo;
			meTestProduct = cLimits.nProduct.None;
			meToolsLevel = nToolsLevel.T0_None;
			miAllowUpToUserLevel = (int)cShow.nLevel.L3;
		}

		internal int AllowUpToUserLevel
		{
			set
			{
				miAllowUpToUserLevel = value;
			}
		}

		internal bool AllowsUserLevel(int viLevel)
		{
			return viLevel <= miAllowUpToUserLevel;
		}

		internal bool AllowsAllUserLevels
		{
			get
			{
				return AllowsUserLevel((int)cShow.nLevel.L3);
			}
		}

		internal void MaximizeUserLevelAccess(cAccessConstructor vOther)
		{
			miAllowUpToUserLevel = Math.Max(miAllowUpToUserLevel, vOther.miAllowUpToUserLevel);
		}

		internal void MaximizeToolsAccess(cAccessConstructor vOther)
		{
			if (vOther.meToolsLevel > meToolsLevel)
			{
				meToolsLevel = vOther.meToolsLevel;
			}
		}
	}
}
