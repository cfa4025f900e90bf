/*
 * Carries the data for a remark panel about a tutorial: a title, a text and a picture. The control
 * keeps only the session and its UI, and New2 and PrepareShow do nothing. cShowArgs resolves the
 * picture in one of two ways. A TutPic starting with "$" gives a path to the user's own picture.
 * Any non-empty name can also be looked up in the shared tutorial picture collection.
 */
using Vok.Core.Med.Pic;
using Vok.Core.User;

namespace Vok.Core.Tutorial
{
	//--------------
	public class uTutRemark
	{
		cSession mSession;
		cUI mUI;
		//--------------
		public uTutRemark(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
		}
		//--------
		public void New2()
		{

		}
		//--------------
		public void PrepareShow(cShowArgs vArgs)
		{

		}

		//--------------
		public class cShowArgs
		{
			internal cTutorial mTutorial {
				get;
				private set;
			}
			public string RemarkTitle {
				get;
				private set;
			}
			public string Remark {
				get;
				private set;
			}
			//--------
			internal cShowArgs(cTutorial vTutorial, string vsRemarkTitle, string vsRemark)
			{
				mTutorial = vTutorial;
				RemarkTitle = vsRemarkTitle;
				Remark = vsRemark;
			}
			public string OwnTutPicPth(cUser vUser)
			{
				// If the name starts with "$", that sign is cut off before the lookup, so "$a.png"
				// passes "a.png". Names without "$", and empty or null names, give null.
				string sFile = mTutorial.TutPic;
				if (string.IsNullOrEmpty(sFile))
					return null;
				if (gV.StrBeginsWithB(sFile, "$"))
					return cTutor.TutOwnPicPth(gM.mInstallInfo, vUser, sFile.Substring("$".Length));
				else
					return null;
			}
			//------------
			public cPicColl PicColl {
				// A global collection, so every instance returns the same object.
				get { return gM.mPicColls.mPicCollTut; }
			}

			public cPicCollFile PicCollFile {
				get {
					// The name is passed on unchanged, including any "$" sign. An empty or null
					// name gives null.
					string sFile = mTutorial.TutPic;
					if (!string.IsNullOrEmpty(sFile))
						return PicColl.PicFileOfName(sFile);
					else
						return null;
				}
			}
		}

	}
}
