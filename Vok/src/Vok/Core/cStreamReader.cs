/*
 * Reads typed values from a line-based text source: each read takes one line from ReadLine, which
 * subclasses supply, and converts it with a gV helper, passing zero as the second argument for the
 * numeric types; strings pass through gIO.IOTextRestore.
 */
using System;

namespace Vok.Core
{
	public abstract class cStreamReader:cDataReader
	{
		internal double ReadDoubleReplacingComma()
		{
			return gV.DataDbl(ReadLine(), true);
		}

		protected cStreamReader(string vsPth)
			: base(vsPth)
		{
		}

		internal override System.Drawing.Color ReadColor()
		{
			return gV.DataCol(ReadLine());
		}

		internal override DateTime ReadDtm()
		{
			return gV.DataDtm(ReadLine());
		}

		protected internal override bool ReadBool()
		{
			return gV.DataBln(ReadLine());
		}

		protected internal override byte ReadByte()
		{
			return gV.DataByt(ReadLine(), 0);
		}

		protected internal override short ReadInt16()
		{
			return gV.DataSho(ReadLine(), 0);
		}

		protected internal override int ReadInt32()
		{
			return gV.DataInt(ReadLine(), 0);
		}

		protected internal override long ReadInt64()
		{
			return gV.DataLng(ReadLine(), 0L);
		}

		protected internal override float ReadSingle()
		{
			return gV.DataSng(ReadLine(), 0f);
		}

		protected internal override double ReadDouble()
		{
			return gV.DataDbl(ReadLine(), 0d);
		}

		protected internal override decimal ReadDecimal()
		{
			return gV.DataDec(ReadLine(), decimal.Zero);
		}

		protected internal override char ReadChar()
		{
			return gV.DataChr(ReadLine());
		}

		protected internal override String ReadString()
		{
			return gIO.IOTextRestore(ReadLine());
		}

		/// <summary>
		/// Each typed read consumes exactly one line, so values must be read in the order they were
		/// written.
		/// </summary>
		protected abstract String ReadLine();
	}
}
