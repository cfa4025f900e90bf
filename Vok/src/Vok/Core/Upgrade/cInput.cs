/*
 * Declares the abstract reader that upgrade code uses to pull typed values from an old-format file
 * in a fixed order. The concrete reader comes from a factory (gM.OS.CreateInput), and the static
 * Close helper lets catch blocks close a reader that may never have been created.
 */
namespace Vok.Core.Upgrade {
  using System;

  public abstract class cInput {

    protected internal abstract void Close();
    protected internal abstract bool ReadBlnDirectly();
    protected internal abstract bool ReadBlnOfSho();
    protected internal abstract bool ReadBlnOfStr();
    protected internal abstract short ReadSho();
    protected internal abstract int ReadInt();
    protected internal abstract long ReadLng();
    protected internal abstract decimal ReadDec();
    protected internal abstract float ReadSng();
    protected internal abstract double ReadDbl();
    protected internal abstract DateTime ReadDtmOfDbl();
    protected internal abstract DateTime ReadDtmOfIntAndInt();
    protected internal abstract String ReadStrAndRestore();
    protected internal abstract String ReadStrWithoutRestore();
    protected internal abstract bool EndOfFile { get; }


    /// <summary>
    /// This base constructor does not use or store the path.
    /// </summary>
    protected cInput(string vsPth) {
    }


    /// <summary>
    /// A null argument is ignored, so cleanup code can call this even when creating the reader
    /// failed.
    /// </summary>
    internal static void Close(cInput vInput) {
      if (vInput != null) { vInput.Close(); }
    }


  } //- cInput.
} //- Vok.Core.Upgrade.
