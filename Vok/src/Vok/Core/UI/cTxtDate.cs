/*
 * Edits a date as text, clamped to a minimum and maximum, with stepping keys and a default for
 * text that cannot be read. Reading goes through the private Value property, which converts Text
 * and clamps it. Writing formats the date back into Text, while the public setters clamp first.
 */
using System;

namespace Vok.Core.UI {

  public abstract class cTxtDate : cTxtBase {

    private DateTime mtMinValue, mtMaxValue;
    private int miSmallStep, miLargeStep;
    protected DateTime mtDefaultValue;
    private bool mbDateWithoutTime;

    private cTxtDate() : base() { } // コンストラクタのアクセスを制限する

    /// <param name="viSmallStep">＋－ ボタンを押すと加算される値</param>
    /// <param name="viLargeStep">PgUp PgDn ボタンを押すと加算される値</param>
    /// <param name="vsPrefix">接頭語 p110 = "多音節 "</param>
    /// <param name="vsSuffix">接尾語 p110 = " (thema)"</param>
    protected internal cTxtDate(DateTime vtMinValue, DateTime vtMaxValue, int viSmallStep, int viLargeStep, DateTime vtDefaultValue, bool vbDateWithoutTime, string vsPrefix = "", string vsSuffix = "") : base() {
      mtMinValue = vtMinValue;
      mtMaxValue = vtMaxValue;
      miSmallStep = viSmallStep;
      miLargeStep = viLargeStep;
      mtDefaultValue = vtDefaultValue;
      mbDateWithoutTime = vbDateWithoutTime;
    }

    /// <summary>
    /// Steps only the date part and returns false when the clamped result is unchanged, for example
    /// when stepping past the maximum; if anything throws, the text is reset to the default date
    /// and Enter still runs.
    /// </summary>
    protected internal override bool KeyDown(nKey veKey) {
      if (veKey == nKey.None) return false;
      try {
        DateTime ltOldDateValue = Value.Date;
        DateTime ltNewDateValue = gV.MinMaxDtm(NewValue(ltOldDateValue, veKey), mtMinValue, mtMaxValue);
        if (ltNewDateValue == ltOldDateValue) return false;

        DateValue = ltNewDateValue;
      } catch {
        Value = mtDefaultValue.Date;
      }

      Enter();
      return true;
    }

    /// <summary>
    /// Small steps count days and large steps count months: with a large step of 1, Jan 31 goes to
    /// Feb 28 or 29 under DateTime.AddMonths.
    /// </summary>
    private DateTime NewValue(DateTime vtOldValue, nKey veKey) {
      switch (veKey) {
        case nKey.MinValue:
          return mtMinValue;
        case nKey.SubLargeStep:
          return vtOldValue.AddMonths(-miLargeStep);
        case nKey.SubSmallStep:
          return vtOldValue.AddDays(-miSmallStep);
        case nKey.AddSmallStep:
          return vtOldValue.AddDays(miSmallStep);
        case nKey.AddLargeStep:
          return vtOldValue.AddMonths(miLargeStep);
        case nKey.MaxValue:
          return mtMaxValue;
        default:
          gM.UnexpectedCase("");
          return vtOldValue;
      }
    }

    /// <summary>
    /// Text that is not a date, or that fails to convert, is replaced by the default date, so the
    /// callback always sees a valid value.
    /// </summary>
    public override void Validating() {
      try {
        if (gV.IsDate(Text))
          DateValue = gV.CultDtm(Text).Date;
        else
          DateValue = mtDefaultValue.Date;
      } catch {
        DateValue = mtDefaultValue.Date;
      }

      ValidatingDone();
    }

    /// <summary>
    /// Unlike IntValueUnguarded, this setter clamps before writing.
    /// </summary>
    public DateTime DateValue {
      get {
        try {
          return Value;
        } catch {
          return mtDefaultValue;
        }
      }
      set {
        Value = gV.MinMaxDtm(value, mtMinValue, mtMaxValue);
      }
    }

    /// <summary>
    /// Converts through gV's integer date form and falls back to the default on any failure.
    /// </summary>
    internal int IntValue {
      get {
        try {
          return gV.IntOfDtm(Value);
        } catch {
          return gV.IntOfDtm(mtDefaultValue);
        }
      }
      set {
        DateValue = gV.DtmOfInt(value);
      }
    }

    /// <summary>
    /// Writes without clamping, although later reads through Value still clamp.
    /// </summary>
    public int IntValueUnguarded {
      set {
        Value = gV.DtmOfInt(value);
      }
    }

    internal double DblValue_UNUSED {
      get {
        try {
          return gV.DblOfDtm(mbDateWithoutTime ? Value.Date : Value);
        } catch {
          return gV.DblOfDtm(mbDateWithoutTime ? mtDefaultValue.Date : mtDefaultValue);
        }
      }
    }

    /// <summary>
    /// The getter converts Text with gV.CultDtm, passing mtDefaultValue, and clamps the result, so
    /// reads stay in range even if the text does not.
    /// </summary>
    private DateTime Value {
      get {
        return gV.MinMaxDtm(gV.CultDtm(Text, mtDefaultValue), mtMinValue, mtMaxValue);
      }
      set {
        // gV.CultStr receives the inverse of mbDateWithoutTime, and the result is trimmed before
        // it is stored.
        Text = gV.CultStr(value, !mbDateWithoutTime).Trim();
      }
    }

    public DateTime MinValue {
      get { return mtMinValue; }
      set { mtMinValue = value; }
    }

    public DateTime MaxValue {
      get { return mtMaxValue; }
      set { mtMaxValue = value; }
    }

    public DateTime DefaultValue {
      get { return mtDefaultValue; }
      set { mtDefaultValue = value; }
    }
  }
}
