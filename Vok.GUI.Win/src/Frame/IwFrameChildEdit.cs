/*
 * Edit child contract adding DictPre, DictPost and OK calls.
 */
namespace Vok.GUI.Win.Frame
{
	internal interface IwFrameChildEdit : IwFrameChildTrainOrEdit
	{
		void DictPre();
		void DictPost();
		void OK();
	}
}
