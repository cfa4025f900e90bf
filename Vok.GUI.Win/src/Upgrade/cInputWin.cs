/*
 * Reads values one at a time from a text file opened through the Visual Basic file-number API, for
 * the base class's import logic. The constructor takes a free file number and opens the path for
 * reading, and Close releases that number. Each Read method reads the next field into a typed
 * variable, and some then convert it with gV2, gV or gIO helpers. Every call moves the same file
 * position forward, so fields must be read in the order they were written.
 */
using System;
using Microsoft.VisualBasic;
using Vok.Core.Upgrade;

using Vok.Core;
using Vok.GUI;
using Vok.GUI.Win;

namespace Vok.GUI.Win.Upgrade
{
internal class cInputWin : cInput
{
	int miNFile;

	public cInputWin(string vsPth) : base(vsPth)
	{
		miNFile = FileSystem.FreeFile();
		// OpenShare.LockWrite lets other processes read the file but not write to it while it is
		// open.
		FileSystem.FileOpen(miNFile, vsPth, OpenMode.Input, OpenAccess.Read, OpenShare.LockWrite);
	}

	protected override void Close()
	{
		FileSystem.FileClose(miNFile);
	}

	protected override bool ReadBlnDirectly()
	{
		bool StrOBln = false;
		FileSystem.Input(miNFile, ref StrOBln);
		return StrOBln;
	}

	protected override bool ReadBlnOfSho()
	{
		short StrOSho = 0;
		FileSystem.Input(miNFile, ref StrOSho);
		return gV2.BlnOfShoVT2(StrOSho);
	}

	protected override bool ReadBlnOfStr()
	{
		string StrOStr = "";
		FileSystem.Input(miNFile, ref StrOStr);
		return gV2.BlnOfStrVT2(StrOStr);
	}

	protected override short ReadSho()
	{
		short StrOSho = 0;
		FileSystem.Input(miNFile, ref StrOSho);
		return StrOSho;
	}

	protected override int ReadInt()
	{
		int StrOInt = 0;
		FileSystem.Input(miNFile, ref StrOInt);
		return StrOInt;
	}

	protected override long ReadLng()
	{
		long StrOLng = 0;
		FileSystem.Input(miNFile, ref StrOLng);
		return StrOLng;
	}

	protected override decimal ReadDec()
	{
		decimal StrODec = new decimal();
		FileSystem.Input(miNFile, ref StrODec);
		return StrODec;
	}

	protected override float ReadSng()
	{
		float StrOSng = 0f;
		FileSystem.Input(miNFile, ref StrOSng);
		return StrOSng;
	}

	protected override double ReadDbl()
	{
		double StrODbl = 0;
		FileSystem.Input(miNFile, ref StrODbl);
		return StrODbl;
	}

	protected override DateTime ReadDtmOfDbl()
	{
		double StrODbl = 0;
		FileSystem.Input(miNFile, ref StrODbl);
		// A stored zero becomes gV.DtmMinValue instead of being passed to gV.DtmOfDbl.
		return Convert.ToDateTime(StrODbl != 0d ? gV.DtmOfDbl(StrODbl) : gV.DtmMinValue);
	}

	protected override DateTime ReadDtmOfIntAndInt()
	{
		int StrODay = 0;
		int StrOSec = 0;
		FileSystem.Input(miNFile, ref StrODay);
		FileSystem.Input(miNFile, ref StrOSec);
		// The seconds become a fraction of a 86400-second day. For example, 10 days and 43200
		// seconds give 10.5. Dividing by 86400.0 keeps the fraction, where integer division would
		// drop it.
		return gV.DtmOfDbl(StrODay + StrOSec / 86400.0);
	}

	protected override string ReadStrAndRestore()
	{
		string StrOStr = "";
		FileSystem.Input(miNFile, ref StrOStr);
		return gIO.IOTextVT2Restore(StrOStr);
	}

	protected override string ReadStrWithoutRestore()
	{
		string StrOStr = "";
		FileSystem.Input(miNFile, ref StrOStr);
		return StrOStr;
	}

	/// <summary>
	/// Tells callers whether the file position has reached the end, so they can stop before the
	/// next read.
	/// </summary>
	protected override bool EndOfFile {
	get {
		return FileSystem.EOF(miNFile);
	}
	}
}
}
