/*
 * Choice child contract adding tutorial activation and giving up.
 */
namespace Vok.GUI.Win.Frame
{
	internal interface IwFrameChildChoiceTut : IwFrameChildChoice, IwFrameChildHideable
	{
		void ActivateForm(Core.VF.cAct vActWithChangedTutorial, bool vbNextUnit);
		void GiveUp();
	}
}
