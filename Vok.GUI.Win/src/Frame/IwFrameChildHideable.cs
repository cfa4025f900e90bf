/*
 * Frame child contract adding the ability to hide its user control.
 */
namespace Vok.GUI.Win.Frame
{
	internal interface IwFrameChildHideable : IwFrameChild
	{
		void HideUserControl();
	}
}
