/*
 * Pairs a cUrlConfigLink with a caption fixed at construction from its ToText, which ToString
 * returns unchanged even after the link is edited.
 */
namespace Vok.Core.Online
{
	public class cUrlConfigLinkItem
	{
		private cUrlConfigLink mUrlConfigLink;
		private string msCaption;
		public cUrlConfigLinkItem( cUrlConfigLink vUrlConfigLink, cUI vUI )
		{
			mUrlConfigLink = vUrlConfigLink;
			msCaption = mUrlConfigLink.ToText( vUI );
		}
		public override string ToString()
		{
			return msCaption;
		}

		public cUrlConfigLink UrlConfigLink
		{
			get { return mUrlConfigLink; }
		}
	}

}
