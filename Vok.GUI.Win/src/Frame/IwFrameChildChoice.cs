/*
 * Declares the base contract for frame children and the contract for choice children, which add
 * selection, output-frame preparation and level or result change notifications.
 */
namespace Vok.GUI.Win.Frame
{
	/// <summary>
	/// Every frame child handles cancelling, being shown and the key events passed on from the
	/// hosting form, and exposes its menu strip.
	/// </summary>
	internal interface IwFrameChild
	{
		/// <summary>
		/// Callers that omit the argument pass false for vbEndProgram.
		/// </summary>
		void Cancel(bool vbEndProgram = false);
		void FormShown();
		void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e);
		void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e);
		void Form_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e);
		System.Windows.Forms.MenuStrip MainMenuStrip { get; }
	}
	/// <summary>
	/// To simplfy DEV: the 2 childs share the same interface!
	/// </summary>
	internal interface IwFrameChildChoice : IwFrameChildHideable
	{
		void PreOutputFrame(Core.VF.cSelection vSelection);
		bool MakeSelection(bool vbSelectAllIfEmpty, bool vbShowErrorIfEmpty);
		void ProgramLevelChanged();
		void TrainResultsChanged();
	}
}
