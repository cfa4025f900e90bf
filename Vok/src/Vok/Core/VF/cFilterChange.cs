using Vok.Core.Lang;

namespace Vok.Core.VF {
	internal class cFilterChange {
		internal enum nChangeAction {
			SetNew // doesn't care about existing value
			, Add
			, Subtract
			, Multiply
			, Divide
		}
		internal gM.nFT meFT; // field type (table field)
		// nur tutbox , result: eCatID, column, e.g. orthography
		internal string msCatTableName; // category table name - only used if single category has been selected
		internal cFilterCond.nVarType meVarType; // is derived from meFT based on a hard coded table
		internal string msCorrectedCell; // only for error message

		internal int miValInteger;
		internal string msValStr;
		internal double mdValDouble;

		internal nChangeAction meAction;

		internal cFilterChange (gM.nFT veFT, string vsCatTableName) {
			meFT = veFT;
			msCatTableName = vsCatTableName;
			meVarType = cFilterCond.VarTypeOfFT (veFT);
		}

		/// <summary>
		/// Integer overflow is not checked; Multiply and Add wrap according to the unchecked
		/// default.
		/// </summary>
		internal int ApplyToInteger (int viIInteger) {
			// changing results - internal value wise
			switch (meAction) {
				case nChangeAction.SetNew:  return this.miValInteger;
				case nChangeAction.Add:     return viIInteger + this.miValInteger;
				case nChangeAction.Subtract:return viIInteger - this.miValInteger;
				case nChangeAction.Multiply:return viIInteger * this.miValInteger;
				// Dividing by zero leaves the value unchanged instead of throwing; otherwise the
				// result is rounded by gV.DivRound rather than truncated.
				case nChangeAction.Divide:  return this.miValInteger == 0 ? viIInteger : gV.DivRound (viIInteger, this.miValInteger);
				default:                    return 0;
			}
		}

		internal double ApplyToDouble (double vdIDouble) {
			switch (meAction) {
				case nChangeAction.SetNew:  return this.mdValDouble;
				case nChangeAction.Add:     return vdIDouble + this.mdValDouble;
				case nChangeAction.Subtract:return vdIDouble - this.mdValDouble;
				case nChangeAction.Multiply:return vdIDouble * this.mdValDouble;
				// A zero divisor leaves the value unchanged, which also avoids producing infinity.
				case nChangeAction.Divide:  return this.mdValDouble == 0 ? vdIDouble : vdIDouble / this.mdValDouble;
				default:
					gM.UnexpectedCase ("");
					return 0;
			}
		}

		internal string ApplyToString (string vsIStr) {
			switch (meAction) {
				case nChangeAction.SetNew:  return this.msValStr;
				case nChangeAction.Add:     return vsIStr + this.msValStr;
				case nChangeAction.Subtract:return gV.SReplace (vsIStr, this.msValStr, "");
				// Multiply and Divide have no meaning for strings and return the input unchanged.
				default:                    return vsIStr;
			}
		}

	} // cFilterChange
} // namespace Vok.Core.VF
