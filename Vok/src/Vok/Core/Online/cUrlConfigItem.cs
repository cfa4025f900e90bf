/*
 * Wraps a cUrlConfig with a caption taken once from its ToText; ToString returns that stored
 * caption even after the config changes.
 */
namespace Vok.Core.Online
{
	public class cUrlConfigItem
	{
		private cUrlConfig mUrlConfig;
		private string msCaption;
		public cUrlConfigItem( cUrlConfig vUrlConfig, cUI vUI )
		{
			mUrlConfig = vUrlConfig;
			msCaption = mUrlConfig.ToText( vUI );
		}
		public override string ToString()
		{
			return msCaption;
		}

		public cUrlConfig UrlConfig
		{
			get { return mUrlConfig; }
		}
	}

}
