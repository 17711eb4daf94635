/*
 * Computes the M01000 entries held in a DataManager each time Calculate runs. It first may set the
 * SS of M01000_T_1_1_1. It then chooses an attribute for each M01000 item from flags read under
 * K01000 keys, and routes every change through SetFieldAttribute so that a Locked item is not made
 * Hidden. Next it writes the input amounts as zeros or as copies of M11000 and M12000 entries.
 * Only after that does it derive the divided, rounded and difference columns, so the input
 * assignments must stay ahead of the derivations that read them.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31 {
  public class CalculateM01000 : ICalculate {
    #region ICalculate メンバ

    /// <summary>
    /// Returns the same prefix that every key written by Calculate begins with.
    /// </summary>
    public string FormName {
      get {
        return "M01000";
      }
    }

    /// <summary>
    /// eventArgs_ is not read; every result is written back into D, so nothing is returned.
    /// </summary>
    public void Calculate(DataManager D, EventArgs eventArgs_) {
      // The "1" is written when either condition holds; otherwise M01000_T_1_1_1 keeps whatever SS
      // it already had.
      if (D["S01000_T_3_1_5"].C == 0 || D["K01000_T_1_1_29"].C == 1)
        D["M01000_T_1_1_1"].SS = "1";   // 税表示

      // When K01000_T_1_1_27 is 1, all twelve amount items in columns 1 to 4 become Protected.
      // Otherwise T_2_1_2 and T_2_1_5 follow the K28/K29 rule, three items become NoInput and the
      // remaining eight are Hidden.
      if (D["K01000_T_1_1_27"].C == 1) {
        SetFieldAttribute(D["M01000_T_2_1_1"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_2_1_3"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_2_2_1"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_2_2_3"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_2_3_1"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_2_3_3"], FieldAttribute.Protected);

        SetFieldAttribute(D["M01000_T_2_1_2"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_2_1_4"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_2_2_2"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_2_2_4"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_2_3_2"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_2_3_4"], FieldAttribute.Protected);

        // T_2_1_5 is hidden only when both K01000_T_1_1_28 and K01000_T_1_1_29 are 1; every other
        // combination makes it NoInput.
        if (D["K01000_T_1_1_28"].C == 1 && D["K01000_T_1_1_29"].C == 1)
          SetFieldAttribute(D["M01000_T_2_1_5"], FieldAttribute.Hidden);
        else
          SetFieldAttribute(D["M01000_T_2_1_5"], FieldAttribute.NoInput);
      } else {
        if (D["K01000_T_1_1_28"].C == 1 && D["K01000_T_1_1_29"].C == 1) {
          SetFieldAttribute(D["M01000_T_2_1_2"], FieldAttribute.Hidden);
          SetFieldAttribute(D["M01000_T_2_1_5"], FieldAttribute.Hidden);
        } else {
          SetFieldAttribute(D["M01000_T_2_1_2"], FieldAttribute.NoInput);
          SetFieldAttribute(D["M01000_T_2_1_5"], FieldAttribute.NoInput);
        }

        SetFieldAttribute(D["M01000_T_2_1_1"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01000_T_2_2_1"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01000_T_2_2_2"], FieldAttribute.NoInput);

        SetFieldAttribute(D["M01000_T_2_1_3"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01000_T_2_2_3"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01000_T_2_3_1"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01000_T_2_3_3"], FieldAttribute.Hidden);

        SetFieldAttribute(D["M01000_T_2_1_4"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01000_T_2_2_4"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01000_T_2_3_2"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01000_T_2_3_4"], FieldAttribute.Hidden);
      }

      // A zero flag protects both T_4 items; any nonzero value, not only 1, makes them NoInput.
      if (D["K01000_T_1_1_39"].C == 0) {
        SetFieldAttribute(D["M01000_T_4_1_1"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01000_T_4_2_1"], FieldAttribute.Protected);
      } else {
        SetFieldAttribute(D["M01000_T_4_1_1"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01000_T_4_2_1"], FieldAttribute.NoInput);
      }

      // Inputs are assigned before the derived columns below because each derivation reads them.
      // With K27 at 1, T_2_1_2 becomes 0 and T_2_1_5 takes M11000_T_2_1_17; otherwise they copy
      // M12000_T_2_3_6 and M12000_T_2_3_7.
      D["M01000_T_2_1_1"].C = 0;
      D["M01000_T_2_1_2"].C = D["K01000_T_1_1_27"].C == 1 ? 0 : D["M12000_T_2_3_6"].C;
      D["M01000_T_2_1_5"].C = D["K01000_T_1_1_27"].C == 1 ? D["M11000_T_2_1_17"].C : D["M12000_T_2_3_7"].C;

      D["M01000_T_2_2_1"].C = 0;
      D["M01000_T_2_2_2"].C = 0;

      D["M01000_T_4_1_1"].C = 0;
      D["M01000_T_4_2_1"].C = 0;

      // When M01000_T_1_1_1's C is 0, each source is divided by its divisor and passed to
      // Utility.RoundDown with 0 digits, e.g. 1080 / 1.08M = 1000 exactly; any other value copies
      // the source unchanged. T_2_2_5 is read but not assigned here, so its derived columns use
      // whatever D already holds.
      D["M01000_T_2_1_3"].C = D["M01000_T_1_1_1"].C == 0 ? Utility.RoundDown(D["M01000_T_2_1_1"].C / 1.03M, 0) : D["M01000_T_2_1_1"].C;
      D["M01000_T_2_1_4"].C = D["M01000_T_1_1_1"].C == 0 ? Utility.RoundDown(D["M01000_T_2_1_2"].C / 1.05M, 0) : D["M01000_T_2_1_2"].C;
      D["M01000_T_2_1_6"].C = D["M01000_T_1_1_1"].C == 0 ? Utility.RoundDown(D["M01000_T_2_1_5"].C / 1.08M, 0) : D["M01000_T_2_1_5"].C;
      D["M01000_T_2_2_3"].C = D["M01000_T_1_1_1"].C == 0 ? Utility.RoundDown(D["M01000_T_2_2_1"].C / 1.03M, 0) : D["M01000_T_2_2_1"].C;
      D["M01000_T_2_2_4"].C = D["M01000_T_1_1_1"].C == 0 ? Utility.RoundDown(D["M01000_T_2_2_2"].C / 1.05M, 0) : D["M01000_T_2_2_2"].C;
      D["M01000_T_2_2_6"].C = D["M01000_T_1_1_1"].C == 0 ? Utility.RoundDown(D["M01000_T_2_2_5"].C / 1.08M, 0) : D["M01000_T_2_2_5"].C;
      // Each side is rounded before subtracting, e.g. 1000 / 1.03M ≈ 970.87 and 500 / 1.03M ≈
      // 485.44 are reduced separately, so the result equals T_2_1_3 minus T_2_2_3 as computed
      // above.
      D["M01000_T_2_3_1"].C = D["M01000_T_1_1_1"].C == 0 ? Utility.RoundDown(D["M01000_T_2_1_1"].C / 1.03M, 0) - Utility.RoundDown(D["M01000_T_2_2_1"].C / 1.03M, 0) : D["M01000_T_2_1_1"].C - D["M01000_T_2_2_1"].C;
      D["M01000_T_2_3_2"].C = D["M01000_T_1_1_1"].C == 0 ? Utility.RoundDown(D["M01000_T_2_1_2"].C / 1.05M, 0) - Utility.RoundDown(D["M01000_T_2_2_2"].C / 1.05M, 0) : D["M01000_T_2_1_2"].C - D["M01000_T_2_2_2"].C;
      D["M01000_T_2_3_5"].C = D["M01000_T_1_1_1"].C == 0 ? Utility.RoundDown(D["M01000_T_2_1_5"].C / 1.08M, 0) - Utility.RoundDown(D["M01000_T_2_2_5"].C / 1.08M, 0) : D["M01000_T_2_1_5"].C - D["M01000_T_2_2_5"].C;
      D["M01000_T_2_3_3"].C = D["M01000_T_2_1_3"].C - D["M01000_T_2_2_3"].C;
      D["M01000_T_2_3_4"].C = D["M01000_T_2_1_4"].C - D["M01000_T_2_2_4"].C;
      D["M01000_T_2_3_6"].C = D["M01000_T_2_1_6"].C - D["M01000_T_2_2_6"].C;

      // Both operands were assigned 0 above, so this difference follows from those assignments.
      D["M01000_T_4_3_1"].C = D["M01000_T_4_1_1"].C - D["M01000_T_4_2_1"].C;
    }

    #endregion ICalculate メンバ

    #region private メソッド
    /// <summary>
    /// Applies Value_ to Item_.A unless the item is Locked and Value_ is Hidden, in which case it
    /// returns without change. A Locked item can still be switched to Protected or NoInput, which
    /// replaces its Locked state.
    /// </summary>
    private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_) {
      if (Item_.A == FieldAttribute.Locked && Value_ == FieldAttribute.Hidden)
        return;

      Item_.A = Value_;
    }
    #endregion private メソッド
  }
}
