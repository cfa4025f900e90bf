/*
 * Turns each typed value into one line of text and passes it to the abstract WriteLine that a
 * subclass supplies. This matches cStreamReader, which reads one line per value, so values read
 * back in the order they were written. Non-string values are formatted by gV.DataStr, and strings
 * are escaped by gIO.IOText.
 */
using System;

namespace Vok.Core
{
	public abstract class cStreamWriter:cDataWriter
	{
		protected cStreamWriter() : base()
		{
		}

		internal override void Write(System.Drawing.Color voValue)
		{
			// One value per line, in the text form cStreamReader parses back.
			WriteLine(gV.DataStr(voValue));
		}

		internal override void Write(DateTime vtValue)
		{
			WriteLine(gV.DataStr(vtValue));
		}

		protected internal override void Write(bool vbValue)
		{
			WriteLine(gV.DataStr(vbValue));
		}

		protected internal override void Write(byte vyValue)
		{
			WriteLine(gV.DataStr(vyValue));
		}

		protected internal override void Write(short vhValue)
		{
			WriteLine(gV.DataStr(vhValue));
		}

		protected internal override void Write(int viValue)
		{
			WriteLine(gV.DataStr(viValue));
		}

		protected internal override void Write(long vlValue)
		{
			WriteLine(gV.DataStr(vlValue));
		}

		protected internal override void Write(float vfValue)
		{
			WriteLine(gV.DataStr(vfValue));
		}

		protected internal override void Write(double vdValue)
		{
			// cStreamReader parses this line back with gV.DataDbl.
			WriteLine(gV.DataStr(vdValue));
		}

		protected internal override void Write(decimal vdecValue)
		{
			WriteLine(gV.DataStr(vdecValue));
		}

		protected internal override void Write(char vaValue)
		{
			WriteLine(gV.DataStr(vaValue));
		}

		protected internal override void Write(string vsValue)
		{
			// Strings are escaped so that each takes exactly one line; cStreamReader.ReadString
			// restores them.
			WriteLine(gIO.IOText(vsValue));
		}

		/// <summary>
		/// Every Write overload ends here. Each call must produce exactly one line, or the reader
		/// will get out of step.
		/// </summary>
		protected abstract void WriteLine(string vsValue);
	}
}
