/*
 * Edits a number held as text, with an optional prefix and suffix, or as a decimal when the
 * subclass supports one, clamped between a minimum and maximum. The typed properties all read
 * through the private Value property and fall back to the default on failure, and the guarded
 * setters clamp before writing. In font-size mode, the stepping keys move through the index list
 * in gM.mFontSizes instead of adding to the value.
 */
using System;

namespace Vok.Core.UI {

  public abstract class cTxtNum : cTxtBase {

    private double mdMinValue, mdMaxValue;
    private double mdSmallStep, mdLargeStep;
    protected double mdDefaultValue;
    private bool mbIsFontSize;
    /// <summary>
    /// The trimmed forms are used for stripping because the text is trimmed before they are
    /// removed.
    /// </summary>
    private string msPrefix, msPrefixTrim, msSuffix, msSuffixTrim;

    private bool mbFormatNumber;
    private int miNumDigitsAfterDecimal;
    private bool mbGroupDigits;

    private cTxtNum() : base() { } // コンストラクタのアクセスを制限する

    /// <summary>
    /// The integer form forwards with number formatting off and -1 decimal digits.
    /// </summary>
    protected cTxtNum(int viMinValue, int viMaxValue, int viSmallStep, int viLargeStep, int viDefaultValue, bool vbIsFontSize = false, string vsPrefix = "", string vsSuffix = "", Validated vdelValidated = null)
      : this(viMinValue, viMaxValue, viSmallStep, viLargeStep, viDefaultValue, vbIsFontSize, vsPrefix, vsSuffix, vdelValidated, false, -1) { }

    /// <param name="vdSmallStep">＋－ ボタンを押すと加算される値</param>
    /// <param name="vdLargeStep">PgUp PgDn ボタンを押すと加算される値</param>
    /// <param name="vsPrefix">接頭語 p110 = "多音節 "</param>
    /// <param name="vsSuffix">接尾語 p110 = " (thema)"</param>
    protected cTxtNum(double vdMinValue, double vdMaxValue, double vdSmallStep, double vdLargeStep, double vdDefaultValue, bool vbIsFontSize = false, string vsPrefix = "", string vsSuffix = "", Validated vdelValidated = null, bool vbFormatNumber = false, int viNumDigitsAfterDecimal = -1, bool vbGroupDigits = false) : base(vdelValidated) {
      mdMinValue = vdMinValue;
      mdMaxValue = vdMaxValue;
      mdSmallStep = vdSmallStep;
      mdLargeStep = vdLargeStep;
      mdDefaultValue = vdDefaultValue;
      mbIsFontSize = vbIsFontSize;
      msPrefix = vsPrefix;
      msPrefixTrim = vsPrefix.Trim();
      msSuffix = vsSuffix;
      msSuffixTrim = vsSuffix.Trim();

      mbFormatNumber = vbFormatNumber;
      miNumDigitsAfterDecimal = viNumDigitsAfterDecimal;
      mbGroupDigits = vbGroupDigits;
    }

    /// <summary>
    /// Returns false when stepping changes nothing, for example at a limit after clamping, so Enter
    /// runs only after a real change.
    /// </summary>
    protected internal override bool KeyDown(nKey veKey) {
      if (veKey == nKey.None) return false;
      double ldOldValue, ldNewValue;
      if (mbIsFontSize) {
        // In font-size mode the current size is mapped to its list index, the index is stepped,
        // and both indexes are mapped back to sizes for comparison.
        int liIOldValue = gM.mFontSizes.IndexOfSize(SngValue);
        int liINewValue = NewValueFontSize(liIOldValue, veKey);
        ldOldValue = gM.mFontSizes.Size(liIOldValue);
        ldNewValue = gM.mFontSizes.Size(liINewValue);
      } else {
        ldOldValue = DblValue;
        ldNewValue = NewValueNormal(ldOldValue, veKey);
      }
      if (ldNewValue == ldOldValue) return false;      
      DblValue = ldNewValue;
      Enter();
      return true;
    }

    private double NewValueNormal(double vdOldValue, nKey veKey) {
      switch (veKey) {
        case nKey.MinValue:
          return mdMinValue;
        case nKey.SubLargeStep:
          return vdOldValue - mdLargeStep;
        case nKey.SubSmallStep:
          return vdOldValue - mdSmallStep;
        case nKey.AddSmallStep:
          return vdOldValue + mdSmallStep;
        case nKey.AddLargeStep:
          return vdOldValue + mdLargeStep;
        case nKey.MaxValue:
          return mdMaxValue;
        default:
          gM.UnexpectedCase("");
          return vdOldValue;
      }
    }

    private int NewValueFontSize(int viOldValue, nKey veKey) {
      switch (veKey) {
        case nKey.MinValue:
          return gM.mFontSizes.IndexOfSize((float)mdMaxValue);  // ボタンが逆順
        case nKey.SubLargeStep:
          // Steps are rounded to whole list positions, so a small step of 1 moves one entry
          // through the list.
          return viOldValue - System.Convert.ToInt32(mdLargeStep);
        case nKey.SubSmallStep:
          return viOldValue - System.Convert.ToInt32(mdSmallStep);
        case nKey.AddSmallStep:
          return viOldValue + System.Convert.ToInt32(mdSmallStep);
        case nKey.AddLargeStep:
          return viOldValue + System.Convert.ToInt32(mdLargeStep);
        case nKey.MaxValue:
          return gM.mFontSizes.IndexOfSize((float)mdMinValue);  // ボタンが逆順
        default:
          gM.UnexpectedCase("");
          return viOldValue;
      }
    }

    public override void Validating() {
      try {
        // Reading parses and clamps, or yields the default when the text does not parse; writing
        // it back rewrites the text in canonical form, so "abc" becomes the default value.
        DblValue = DblValue;  // 値の範囲チェック
      } catch {
        DblValue = mdDefaultValue;
      }
      ValidatingDone();
    }

    /// <summary>
    /// Prefix and suffix are removed only when their trimmed forms have content.
    /// </summary>
    private string TextWithoutPrefixAndSuffix {
      get {
        string temp = Text.Trim();
        if (gV.StrHasContent(msPrefixTrim)) temp = gV.NoPrefixB(temp, msPrefixTrim);
        if (gV.StrHasContent(msSuffixTrim)) temp = gV.NoSuffixB(temp, msSuffixTrim);
        return temp;
      }
    }

    protected abstract bool SupportsDecimalValue { get; }
    protected abstract decimal DecimalValue { get; set; }

    /// <summary>
    /// The getter clamps on every read; the setter writes without clamping, so clamping is the job
    /// of the callers.
    /// </summary>
    private double Value {
      get {
        if (SupportsDecimalValue)
          return gV.MinMaxDbl((double)DecimalValue, mdMinValue, mdMaxValue);
        else
          return gV.MinMaxDbl(System.Convert.ToDouble(TextWithoutPrefixAndSuffix), mdMinValue, mdMaxValue);
      }
      set {
        if (SupportsDecimalValue) {
          DecimalValue = System.Convert.ToDecimal(value);
        } else if(mbFormatNumber) {
          // With formatting on, the digit count and grouping flag given at construction are
          // applied.
          Text = msPrefix + gV.CultStr(value, miNumDigitsAfterDecimal, mbGroupDigits, false) + msSuffix;
        } else {
          Text = msPrefix + gV.CultStr(value) + msSuffix;
        }
      }
    }

    public Int16 ShoValue {
      get {
        try {
          // Convert.ToInt16 rounds to the nearest integer with ties going to even, and throws on
          // overflow, which falls back to the default here.
          return System.Convert.ToInt16(Value);
        } catch {
          return System.Convert.ToInt16(mdDefaultValue);
        }
      }
      set {
        DblValue = value;
      }
    }

    public int IntValue {
      get {
        try {
          return System.Convert.ToInt32(Value);
        } catch {
          return System.Convert.ToInt32(mdDefaultValue);
        }
      }
      set {
        DblValue = value;
      }
    }

    public float SngValue {
      get {
        try {
          return (float)Value;
        } catch {
          return (float)mdDefaultValue;
        }
      }
      set {
        // The float goes through gV.DblOfDecimalSng rather than a plain cast.
        DblValue = gV.DblOfDecimalSng(value);
      }
    }

    public double DblValue {
      get {
        try {
          return Value;
        } catch {
          return mdDefaultValue;
        }
      }
      set {
        // Clamps before writing, so every guarded setter stays within the range.
        Value = gV.MinMaxDbl(value, mdMinValue, mdMaxValue);
      }
    }

    public double DblValueUnguarded {
      set {
        // Skips clamping on write; reads through Value still clamp.
        Value = value;
      }
    }

    public double MinValue {
      get { return mdMinValue; }
      set { mdMinValue = value; }
    }

    public double MaxValue {
      get { return mdMaxValue; }
      set { mdMaxValue = value; }
    }

    /// <summary>
    /// Rounds the maximum with Convert.ToInt32.
    /// </summary>
    public int MaxValueInt { get { return System.Convert.ToInt32(mdMaxValue); } }

    public double DefaultValue {
      get { return mdDefaultValue; }
      set { mdDefaultValue = value; }
    }
  }
}
