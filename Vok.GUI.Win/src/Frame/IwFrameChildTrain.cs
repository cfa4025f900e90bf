/*
 * Training child contract adding symbol clicks, timer pausing, and calls before and after output.
 */
namespace Vok.GUI.Win.Frame
{
	internal interface IwFrameChildTrain : IwFrameChildTrainOrEdit
	{
		bool SymbolClicked(Core.Frame.cFrame.nGen veGen);
		void PreOutputFrame(Core.VF.cSelection vSelection);
		void PostOutputFrame();
		void PauseTimers();
	}
}
