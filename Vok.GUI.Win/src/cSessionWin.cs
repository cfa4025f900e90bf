 
/*
 * Windows specialisation of cSession. It keeps a typed reference to the cFormsWin it was built
 * with and exposes the help object cast to Info.cHelpWin.
 */
using System.Windows.Forms;
 
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.Info;

namespace Vok.GUI.Win
	{
	internal class cSessionWin  : cSession
		{
		private cFormsWin mForms;


		/// <summary>
		/// vForms.Init runs after the base constructor but before mForms is assigned, so anything
		/// Init triggers that reads W gets null.
		/// </summary>
		internal cSessionWin(gM.nVersion veVersion, cIsoLang vUIDefaultIsoLang, gM.nPublisher vePublisher, cFormsWin vForms, Info.cHelpWin vHelp, string[] vsCommandLineArgs = null) 
			: base(veVersion, vUIDefaultIsoLang, vePublisher, vForms, vHelp, vsCommandLineArgs)
			{
			vForms.Init(this);
			mForms = vForms;

			}

		

		internal void SetHelpTopic(ContainerControl frm, cHelp.nTopic veTopic)
			{
			((Info.cHelpWin)mHelp).SetTopic(this,  frm, veTopic);
			}

		/// <summary>
		/// The cast assumes mHelp is still the Info.cHelpWin given to the constructor. Any other
		/// type would throw InvalidCastException.
		/// </summary>
		internal Info.cHelpWin Help { get { return (Info.cHelpWin)mHelp; } }

		internal cFormsWin W { get { return mForms; } }
		}
	}
