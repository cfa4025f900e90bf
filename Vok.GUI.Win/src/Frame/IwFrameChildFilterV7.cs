/*
 * Choice child contract adding DirToc refresh, invalidation and menu step changes.
 */
using Vok.Core.Frame;

namespace Vok.GUI.Win.Frame
{
	internal interface IwFrameChildFilterV7 : IwFrameChildChoice
	{
		void RefreshDirToc();
		void InvalidateDirToc();
		void MenuStepChanged();
	}
}
