/*
 * Computes the M01001 entries of a DataManager on each Calculate call, in ordered phases. It may
 * set M01001_T_1_1_1's SS from an S31000 flag and a K01000 flag. It then assigns attributes to the
 * T_2 and T_4 items from K01000 flags through SetFieldAttribute, which will not hide a Locked
 * item. Next it writes the input amounts, zeroing most and copying T_2_1_3 to T_2_1_5 from M24000
 * entries. Finally it derives five divided-and-rounded columns plus row differences from those
 * inputs. Each derivation reads values assigned earlier in the same call, so the phases must keep
 * this order.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31 {
  /// <summary>
  /// Declared without an access modifier, so the class is internal to its assembly.
  /// </summary>
  class CalculateM01001 : ICalculate {
    #region ICalculate メンバ

    /// <summary>
    /// Returns the same prefix that every key written by Calculate begins with.
    /// </summary>
    public string FormName {
      get {
        return "M01001";
      }
    }

    /// <summary>
    /// eventArgs_ is not read; all results are written back into D.
    /// </summary>
    public void Calculate(DataManager D, EventArgs eventArgs_) {
      if (D["S31000_T_3_1_5"].C == 0 || D["K01000_T_1_1_29"].C == 1)
        D["M01001_T_1_1_1"].SS = "1";   // 税表示

      // With K01000_T_1_1_27 at 1, the eighteen items in columns 1 to 3 and 6 to 8 of the three
      // T_2 rows become Protected, and only T_2_1_4 and T_2_1_5 are left to the K28/K29 rule.
      // Otherwise T_2_1_3 joins that rule, five input items become NoInput and twelve derived
      // items are Hidden.
      if (D["K01000_T_1_1_27"].C == 1) {
        SetFieldAttribute(D["M01001_T_2_1_1"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_1_2"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_1_3"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_1_6"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_1_7"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_1_8"], FieldAttribute.Protected);

        SetFieldAttribute(D["M01001_T_2_2_1"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_2_2"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_2_3"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_2_6"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_2_7"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_2_8"], FieldAttribute.Protected);

        SetFieldAttribute(D["M01001_T_2_3_1"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_3_2"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_3_3"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_3_6"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_3_7"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_2_3_8"], FieldAttribute.Protected);

        // Hiding requires both K01000_T_1_1_28 and K01000_T_1_1_29 at 1. SetFieldAttribute ignores
        // a Hidden request on a Locked item, so such an item stays Locked.
        if (D["K01000_T_1_1_28"].C == 1 && D["K01000_T_1_1_29"].C == 1) {
          SetFieldAttribute(D["M01001_T_2_1_4"], FieldAttribute.Hidden);
          SetFieldAttribute(D["M01001_T_2_1_5"], FieldAttribute.Hidden);
        } else {
          SetFieldAttribute(D["M01001_T_2_1_4"], FieldAttribute.NoInput);
          SetFieldAttribute(D["M01001_T_2_1_5"], FieldAttribute.NoInput);
        }
      } else {
        if (D["K01000_T_1_1_28"].C == 1 && D["K01000_T_1_1_29"].C == 1) {
          SetFieldAttribute(D["M01001_T_2_1_3"], FieldAttribute.Hidden);
          SetFieldAttribute(D["M01001_T_2_1_4"], FieldAttribute.Hidden);
          SetFieldAttribute(D["M01001_T_2_1_5"], FieldAttribute.Hidden);
        } else {
          SetFieldAttribute(D["M01001_T_2_1_3"], FieldAttribute.NoInput);
          SetFieldAttribute(D["M01001_T_2_1_4"], FieldAttribute.NoInput);
          SetFieldAttribute(D["M01001_T_2_1_5"], FieldAttribute.NoInput);
        }

        SetFieldAttribute(D["M01001_T_2_1_1"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01001_T_2_1_2"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01001_T_2_2_1"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01001_T_2_2_2"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01001_T_2_2_3"], FieldAttribute.NoInput);

        SetFieldAttribute(D["M01001_T_2_1_6"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_1_7"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_1_8"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_2_6"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_2_7"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_2_8"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_3_1"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_3_2"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_3_3"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_3_6"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_3_7"], FieldAttribute.Hidden);
        SetFieldAttribute(D["M01001_T_2_3_8"], FieldAttribute.Hidden);
      }

      // There are three cases. A zero K01000_T_1_1_39 protects all four T_4 items. A nonzero one
      // with K27 at 0 makes all four NoInput. A nonzero one with any other K27 protects the first
      // column and makes the second NoInput.
      if (D["K01000_T_1_1_39"].C == 0) {
        SetFieldAttribute(D["M01001_T_4_1_1"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_4_1_2"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_4_2_1"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_4_2_2"], FieldAttribute.Protected);
      } else if (D["K01000_T_1_1_27"].C == 0) {
        SetFieldAttribute(D["M01001_T_4_1_1"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01001_T_4_1_2"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01001_T_4_2_1"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01001_T_4_2_2"], FieldAttribute.NoInput);
      } else {
        SetFieldAttribute(D["M01001_T_4_1_1"], FieldAttribute.Protected);
        SetFieldAttribute(D["M01001_T_4_2_1"], FieldAttribute.Protected);

        SetFieldAttribute(D["M01001_T_4_1_2"], FieldAttribute.NoInput);
        SetFieldAttribute(D["M01001_T_4_2_2"], FieldAttribute.NoInput);
      }

      // Only T_2_1_3 depends on K27: it is 0 when K27 is 1 and otherwise takes M24000_T_1_3_11.
      // T_2_1_4 and T_2_1_5 always copy M24000 entries, and the other inputs here are zeroed.
      D["M01001_T_2_1_1"].C = 0;
      D["M01001_T_2_1_2"].C = 0;
      if (D["K01000_T_1_1_27"].C == 1) {
        D["M01001_T_2_1_3"].C = 0;
      } else {
        D["M01001_T_2_1_3"].C = D["M24000_T_1_3_11"].C;
      }
      D["M01001_T_2_1_4"].C = D["M24000_T_1_3_12"].C;
      D["M01001_T_2_1_5"].C = D["M24000_T_1_3_13"].C;
      D["M01001_T_2_2_1"].C = 0;
      D["M01001_T_2_2_2"].C = 0;
      D["M01001_T_2_2_3"].C = 0;
      D["M01001_T_4_1_1"].C = 0;
      D["M01001_T_4_1_2"].C = 0;
      D["M01001_T_4_2_1"].C = 0;
      D["M01001_T_4_2_2"].C = 0;

      // Each of the ten blocks below uses the same rule. With M01001_T_1_1_1's C at 0, the source
      // is divided by its column's divisor (1.03M, 1.05M, 1.08M, 1.08M and 1.1M for columns 1 to
      // 5) and passed to Utility.RoundDown with 0 digits. Otherwise the source is copied. Example:
      // 2200 / 1.1M = 2000 exactly.
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_1_6"].C = Utility.RoundDown(D["M01001_T_2_1_1"].C / 1.03M, 0);
      } else {
        D["M01001_T_2_1_6"].C = D["M01001_T_2_1_1"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_1_7"].C = Utility.RoundDown(D["M01001_T_2_1_2"].C / 1.05M, 0);
      } else {
        D["M01001_T_2_1_7"].C = D["M01001_T_2_1_2"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_1_8"].C = Utility.RoundDown(D["M01001_T_2_1_3"].C / 1.08M, 0);
      } else {
        D["M01001_T_2_1_8"].C = D["M01001_T_2_1_3"].C;
      }
      // Columns 3 and 4 share the 1.08M divisor but read different sources, T_2_1_3 and T_2_1_4,
      // and write T_2_1_8 and T_2_1_9.
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_1_9"].C = Utility.RoundDown(D["M01001_T_2_1_4"].C / 1.08M, 0);
      } else {
        D["M01001_T_2_1_9"].C = D["M01001_T_2_1_4"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_1_10"].C = Utility.RoundDown(D["M01001_T_2_1_5"].C / 1.1M, 0);
      } else {
        D["M01001_T_2_1_10"].C = D["M01001_T_2_1_5"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_2_6"].C = Utility.RoundDown(D["M01001_T_2_2_1"].C / 1.03M, 0);
      } else {
        D["M01001_T_2_2_6"].C = D["M01001_T_2_2_1"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_2_7"].C = Utility.RoundDown(D["M01001_T_2_2_2"].C / 1.05M, 0);
      } else {
        D["M01001_T_2_2_7"].C = D["M01001_T_2_2_2"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_2_8"].C = Utility.RoundDown(D["M01001_T_2_2_3"].C / 1.08M, 0);
      } else {
        D["M01001_T_2_2_8"].C = D["M01001_T_2_2_3"].C;
      }
      // T_2_2_4 and T_2_2_5 are read but never assigned in this method, so T_2_2_9 and T_2_2_10
      // derive from whatever values D already holds for them.
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_2_9"].C = Utility.RoundDown(D["M01001_T_2_2_4"].C / 1.08M, 0);
      } else {
        D["M01001_T_2_2_9"].C = D["M01001_T_2_2_4"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_2_10"].C = Utility.RoundDown(D["M01001_T_2_2_5"].C / 1.1M, 0);
      } else {
        D["M01001_T_2_2_10"].C = D["M01001_T_2_2_5"].C;
      }
      // The row-3 differences round each side before subtracting, e.g. 1000 / 1.03M ≈ 970.87 and
      // 500 / 1.03M ≈ 485.44 are reduced separately. The result therefore matches T_2_1_6 minus
      // T_2_2_6 computed earlier.
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_3_1"].C = Utility.RoundDown(D["M01001_T_2_1_1"].C / 1.03M, 0) -
                                  Utility.RoundDown(D["M01001_T_2_2_1"].C / 1.03M, 0);
      } else {
        D["M01001_T_2_3_1"].C = D["M01001_T_2_1_1"].C - D["M01001_T_2_2_1"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_3_2"].C = Utility.RoundDown(D["M01001_T_2_1_2"].C / 1.05M, 0) -
                                 Utility.RoundDown(D["M01001_T_2_2_2"].C / 1.05M, 0);
      } else {
        D["M01001_T_2_3_2"].C = D["M01001_T_2_1_2"].C - D["M01001_T_2_2_2"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_3_3"].C = Utility.RoundDown(D["M01001_T_2_1_3"].C / 1.08M, 0) -
                                  Utility.RoundDown(D["M01001_T_2_2_3"].C / 1.08M, 0);
      } else {
        D["M01001_T_2_3_3"].C = D["M01001_T_2_1_3"].C - D["M01001_T_2_2_3"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_3_4"].C = Utility.RoundDown(D["M01001_T_2_1_4"].C / 1.08M, 0) -
                                 Utility.RoundDown(D["M01001_T_2_2_4"].C / 1.08M, 0);
      } else {
        D["M01001_T_2_3_4"].C = D["M01001_T_2_1_4"].C - D["M01001_T_2_2_4"].C;
      }
      if (D["M01001_T_1_1_1"].C == 0) {
        D["M01001_T_2_3_5"].C = Utility.RoundDown(D["M01001_T_2_1_5"].C / 1.1M, 0) -
                                 Utility.RoundDown(D["M01001_T_2_2_5"].C / 1.1M, 0);
      } else {
        D["M01001_T_2_3_5"].C = D["M01001_T_2_1_5"].C - D["M01001_T_2_2_5"].C;
      }
      // These differences subtract values already divided and rounded above, so they apply no
      // further rounding. By the same arithmetic, column 6 ends up equal to T_2_3_1.
      D["M01001_T_2_3_6"].C = D["M01001_T_2_1_6"].C - D["M01001_T_2_2_6"].C;
      D["M01001_T_2_3_7"].C = D["M01001_T_2_1_7"].C - D["M01001_T_2_2_7"].C;
      D["M01001_T_2_3_8"].C = D["M01001_T_2_1_8"].C - D["M01001_T_2_2_8"].C;
      D["M01001_T_2_3_9"].C = D["M01001_T_2_1_9"].C - D["M01001_T_2_2_9"].C;
      D["M01001_T_2_3_10"].C = D["M01001_T_2_1_10"].C - D["M01001_T_2_2_10"].C;

      // All four T_4 inputs were assigned 0 above, so these differences follow from those
      // assignments.
      D["M01001_T_4_3_1"].C = D["M01001_T_4_1_1"].C - D["M01001_T_4_2_1"].C;
      D["M01001_T_4_3_2"].C = D["M01001_T_4_1_2"].C - D["M01001_T_4_2_2"].C;
    }


    #endregion ICalculate メンバ


    #region private メソッド
    /// <summary>
    /// Sets Item_.A to Value_ unless the item is currently Locked and Value_ is Hidden, in which
    /// case it returns unchanged. Protected or NoInput still replace a Locked attribute.
    /// </summary>
    private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_) {
      if (Item_.A == FieldAttribute.Locked && Value_ == FieldAttribute.Hidden)
        return;

      Item_.A = Value_;
    }
    #endregion private メソッド
  }
}
