/*
 * Holds a border's pixel width and colour, both set once in the constructor.
 */
using System.Drawing;
namespace Vok.Core.VP
{
	public class cVPPaintBorderArgs
	{
		internal int miBorderWidth_px;
		internal Color moColor;
		internal cVPPaintBorderArgs(int viWidth_px, Color voColor) {miBorderWidth_px = viWidth_px; moColor = voColor;}
	}
}
