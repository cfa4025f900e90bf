/*
 * Shared base of training and editing children: cancel, then continue with a given action.
 */
using Vok.Core.Frame;

namespace Vok.GUI.Win.Frame
{
	internal interface IwFrameChildTrainOrEdit : IwFrameChild
	{
		void CancelAndContinue(Core.Frame.cFrameAction vNextAction);
	}
}
