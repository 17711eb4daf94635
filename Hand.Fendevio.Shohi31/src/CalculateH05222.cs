/*
 * Recomputes the derived cells of the H05222 grid in one pass over the shared DataManager. It
 * reads inputs from H04200, H05100, M03001 and S33000 entries and writes the results back into
 * H05222 entries. Calculate first sets whether the row 1–3 cells of columns 14–19 can be edited,
 * then fills rows 1–3 and a row-4 total across columns 1 to 37. Each stage reads cells written by
 * earlier stages, so the order of the statements is their dependency order. Columns 4 and 13–19
 * feed the results in columns 20–36, and column 37 copies one of those columns. SetFieldAttribute
 * is the only helper; it changes a cell's attribute unless that would disable a PAYMENT cell.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

using Lambda = Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Implements Lambda.ICalculate and declares no fields. All state lives in the DataManager
    /// passed to Calculate, so each call recomputes from whatever inputs the DataManager holds at
    /// that moment.
    /// </summary>
    class CalculateH05222 : Lambda.ICalculate
    {
        /// <summary>
        /// Returns the fixed key H05222, which is the same prefix as the cells Calculate writes.
        /// </summary>
        public string FormName
        {
            get
            {
                return "H05222";
            }
        }

        /// <summary>
        /// eventArgs_ is never read. Every H05222 cell assigned here gets a value on each call,
        /// either unconditionally or through an else branch that writes 0. No result from an
        /// earlier call survives unless its inputs are unchanged.
        /// </summary>
        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
      // When S33000_T_3_1_5 equals 1, the row 1–3 cells of columns 14–19 are disabled. Otherwise
      // they return to NOMAL. Their values are still computed further on in both cases, and the
      // same S33000 test later decides which formula the row-4 totals of those columns use.
      if (D["S33000_T_3_1_5"].C == 1){
        // Disabling goes through SetFieldAttribute, so any of these eighteen cells already marked
        // PAYMENT keeps that attribute instead of becoming DISABLED.
        SetFieldAttribute(D["H05222_T_1_1_14"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_1_15"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_1_16"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_1_17"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_1_18"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_1_19"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_2_14"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_2_15"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_2_16"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_2_17"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_2_18"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_2_19"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_3_14"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_3_15"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_3_16"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_3_17"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_3_18"], Lambda.FieldAttribute.DISABLED);
        SetFieldAttribute(D["H05222_T_1_3_19"], Lambda.FieldAttribute.DISABLED);
      } else {
        // SetFieldAttribute passes NOMAL through without exception, so re-enabling also replaces a
        // PAYMENT attribute on these cells.
        SetFieldAttribute(D["H05222_T_1_1_14"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_1_15"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_1_16"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_1_17"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_1_18"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_1_19"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_2_14"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_2_15"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_2_16"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_2_17"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_2_18"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_2_19"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_3_14"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_3_15"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_3_16"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_3_17"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_3_18"], Lambda.FieldAttribute.NOMAL);
        SetFieldAttribute(D["H05222_T_1_3_19"], Lambda.FieldAttribute.NOMAL);
      }
      // Rows 1–4 of columns 1, 2 and 3 are copied from H04200 columns 2, 3 and 5 of the same row.
      // Row 4 is taken as stored in H04200 rather than summed from rows 1–3, so it need not equal
      // their total. Row 4 of column 2 is later part of the H05222_T_2_1_3 test.
      D["H05222_T_1_1_1"].C=D["H04200_T_1_1_2"].C; 
      D["H05222_T_1_2_1"].C=D["H04200_T_1_2_2"].C; 
      D["H05222_T_1_3_1"].C=D["H04200_T_1_3_2"].C; 
      D["H05222_T_1_4_1"].C=D["H04200_T_1_4_2"].C; 
      D["H05222_T_1_1_2"].C=D["H04200_T_1_1_3"].C; 
      D["H05222_T_1_2_2"].C=D["H04200_T_1_2_3"].C; 
      D["H05222_T_1_3_2"].C=D["H04200_T_1_3_3"].C; 
      D["H05222_T_1_4_2"].C=D["H04200_T_1_4_3"].C; 
      D["H05222_T_1_1_3"].C=D["H04200_T_1_1_5"].C; 
      D["H05222_T_1_2_3"].C=D["H04200_T_1_2_5"].C; 
      D["H05222_T_1_3_3"].C=D["H04200_T_1_3_5"].C; 
      D["H05222_T_1_4_3"].C=D["H04200_T_1_4_5"].C; 
      // Column 4 of a row is column 1 plus column 2 minus column 3, passed through NegativeToZero.
      // For example, 500 + 300 − 200 gives 600. The copies must run first. Columns 5, 20 and 21–36
      // all scale this value, so it has to be in place before any of them.
      D["H05222_T_1_1_4"].C=Lambda.Utility.NegativeToZero(D["H05222_T_1_1_1"].C+D["H05222_T_1_1_2"].C-D["H05222_T_1_1_3"].C); 
      D["H05222_T_1_2_4"].C=Lambda.Utility.NegativeToZero(D["H05222_T_1_2_1"].C+D["H05222_T_1_2_2"].C-D["H05222_T_1_2_3"].C); 
      D["H05222_T_1_3_4"].C=Lambda.Utility.NegativeToZero(D["H05222_T_1_3_1"].C+D["H05222_T_1_3_2"].C-D["H05222_T_1_3_3"].C); 
      // Unlike columns 1–3, row 4 of column 4 is the sum of the three row results and not a copy
      // from H04200.
      D["H05222_T_1_4_4"].C=D["H05222_T_1_1_4"].C+D["H05222_T_1_2_4"].C+D["H05222_T_1_3_4"].C; 

  // Convert.ToInt32 on a decimal rounds to the nearest integer and sends halves to the even one. A
  // stored 2.5 therefore selects case 2 and 3.5 selects case 4, and a value outside the int range
  // throws OverflowException. Codes 1 to 6 scale row 1's column 4 by 0.9 down to 0.4 in steps of
  // 0.1. For example, code 3 with column 4 at 1000 passes 700 to RoundDown.
  switch (System.Convert.ToInt32(D["H05100_T_2_1_1"].C)) {
  case 1:
    D["H05222_T_1_1_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.9M,0); 
    break;
  case 2:
    D["H05222_T_1_1_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.8M,0); 
    break;
  case 3:
    D["H05222_T_1_1_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.7M,0); 
    break;
  case 4:
    D["H05222_T_1_1_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.6M,0); 
    break;
  case 5:
    D["H05222_T_1_1_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.5M,0); 
    break;
  case 6:
    D["H05222_T_1_1_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.4M,0); 
    break;
  // The default covers code 0 as well as any value outside 1–6, so column 5 is 0 in exactly the
  // case where the column 6–12 copies further on are filled.
  default:
    D["H05222_T_1_1_5"].C=0M; 
    break;
  }
  // The same code table as row 1, applied to row 2's column 4. The switch reads H05100_T_2_1_1
  // again instead of reusing the earlier conversion.
  switch (System.Convert.ToInt32(D["H05100_T_2_1_1"].C)) {
  case 1:
    D["H05222_T_1_2_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.9M,0); 
    break;
  case 2:
    D["H05222_T_1_2_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.8M,0); 
    break;
  case 3:
    D["H05222_T_1_2_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.7M,0); 
    break;
  case 4:
    D["H05222_T_1_2_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.6M,0); 
    break;
  case 5:
    D["H05222_T_1_2_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.5M,0); 
    break;
  case 6:
    D["H05222_T_1_2_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.4M,0); 
    break;
  default:
    D["H05222_T_1_2_5"].C=0M; 
    break;
  }
  // The same code table applied to row 3's column 4.
  switch (System.Convert.ToInt32(D["H05100_T_2_1_1"].C)) {
  case 1:
    D["H05222_T_1_3_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.9M,0); 
    break;
  case 2:
    D["H05222_T_1_3_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.8M,0); 
    break;
  case 3:
    D["H05222_T_1_3_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.7M,0); 
    break;
  case 4:
    D["H05222_T_1_3_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.6M,0); 
    break;
  case 5:
    D["H05222_T_1_3_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.5M,0); 
    break;
  case 6:
    D["H05222_T_1_3_5"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.4M,0); 
    break;
  default:
    D["H05222_T_1_3_5"].C=0M; 
    break;
  }
  // Row 4 of column 5 is the sum of the three rounded row results. It is not row 4 of column 4
  // multiplied by the factor.
  D["H05222_T_1_4_5"].C=D["H05222_T_1_1_5"].C+D["H05222_T_1_2_5"].C+D["H05222_T_1_3_5"].C; 

  // The H05100_T_2_1_1 code is read the other way from the switch above. Only code 0 fills columns
  // 6–12 from M03001_T_2_3 entries, and any nonzero code, including the 1–6 that filled column 5,
  // sets them to 0. Row r, column c, for c from 7 to 12, reads index r + 5·(c − 7), so row 1 reads
  // indexes 1, 6, 11, 16, 21 and 26 for columns 7 to 12.
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_1_7"].C=D["M03001_T_2_3_1"].C; 
  } else {
    D["H05222_T_1_1_7"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_1_8"].C=D["M03001_T_2_3_6"].C; 
  } else {
    D["H05222_T_1_1_8"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_1_9"].C=D["M03001_T_2_3_11"].C; 
  } else {
    D["H05222_T_1_1_9"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_1_10"].C=D["M03001_T_2_3_16"].C; 
  } else {
    D["H05222_T_1_1_10"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_1_11"].C=D["M03001_T_2_3_21"].C; 
  } else {
    D["H05222_T_1_1_11"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_1_12"].C=D["M03001_T_2_3_26"].C; 
  } else {
    D["H05222_T_1_1_12"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    // Column 6 is filled last in each row, from index 30 + r, which is 31 for row 1. It follows
    // the same code-0 rule as columns 7–12.
    D["H05222_T_1_1_6"].C=D["M03001_T_2_3_31"].C; 
  } else {
    D["H05222_T_1_1_6"].C=0M; 
  }
  // Row 2 uses the same pattern shifted by one: indexes 2, 7, 12, 17, 22 and 27 for columns 7–12,
  // and 32 for column 6.
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_2_7"].C=D["M03001_T_2_3_2"].C; 
  } else {
    D["H05222_T_1_2_7"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_2_8"].C=D["M03001_T_2_3_7"].C; 
  } else {
    D["H05222_T_1_2_8"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_2_9"].C=D["M03001_T_2_3_12"].C; 
  } else {
    D["H05222_T_1_2_9"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_2_10"].C=D["M03001_T_2_3_17"].C; 
  } else {
    D["H05222_T_1_2_10"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_2_11"].C=D["M03001_T_2_3_22"].C; 
  } else {
    D["H05222_T_1_2_11"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_2_12"].C=D["M03001_T_2_3_27"].C; 
  } else {
    D["H05222_T_1_2_12"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_2_6"].C=D["M03001_T_2_3_32"].C; 
  } else {
    D["H05222_T_1_2_6"].C=0M; 
  }
  // Row 3 reads indexes 3, 8, 13, 18, 23 and 28 for columns 7–12, and 33 for column 6.
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_3_7"].C=D["M03001_T_2_3_3"].C; 
  } else {
    D["H05222_T_1_3_7"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_3_8"].C=D["M03001_T_2_3_8"].C; 
  } else {
    D["H05222_T_1_3_8"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_3_9"].C=D["M03001_T_2_3_13"].C; 
  } else {
    D["H05222_T_1_3_9"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_3_10"].C=D["M03001_T_2_3_18"].C; 
  } else {
    D["H05222_T_1_3_10"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_3_11"].C=D["M03001_T_2_3_23"].C; 
  } else {
    D["H05222_T_1_3_11"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_3_12"].C=D["M03001_T_2_3_28"].C; 
  } else {
    D["H05222_T_1_3_12"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    D["H05222_T_1_3_6"].C=D["M03001_T_2_3_33"].C; 
  } else {
    D["H05222_T_1_3_6"].C=0M; 
  }
  // Row-4 totals of columns 6–12 are plain sums of rows 1–3, so all of them are 0 whenever the
  // code is nonzero.
  D["H05222_T_1_4_7"].C=D["H05222_T_1_1_7"].C+D["H05222_T_1_2_7"].C+D["H05222_T_1_3_7"].C; 
  D["H05222_T_1_4_8"].C=D["H05222_T_1_1_8"].C+D["H05222_T_1_2_8"].C+D["H05222_T_1_3_8"].C; 
  D["H05222_T_1_4_9"].C=D["H05222_T_1_1_9"].C+D["H05222_T_1_2_9"].C+D["H05222_T_1_3_9"].C; 
  D["H05222_T_1_4_10"].C=D["H05222_T_1_1_10"].C+D["H05222_T_1_2_10"].C+D["H05222_T_1_3_10"].C; 
  D["H05222_T_1_4_11"].C=D["H05222_T_1_1_11"].C+D["H05222_T_1_2_11"].C+D["H05222_T_1_3_11"].C; 
  D["H05222_T_1_4_12"].C=D["H05222_T_1_1_12"].C+D["H05222_T_1_2_12"].C+D["H05222_T_1_3_12"].C; 
  D["H05222_T_1_4_6"].C=D["H05222_T_1_1_6"].C+D["H05222_T_1_2_6"].C+D["H05222_T_1_3_6"].C; 
  // Each cell of columns 14–19 compares two M03001 amounts, T_2_1_n and T_2_2_n. Each amount is
  // scaled and passed to RoundDown separately, and their difference goes through NegativeToZero.
  // M03001_T_1_1_1 equal to 0 selects the fraction form, which is 3/103 for row 1; any other value
  // selects the flat 0.03. Only code 0 computes a value at all.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      // The amount is multiplied before it is divided, so multiples of 103 come out exact. For
      // example, amounts 1030 and 103 give 30 − 3 = 27.
      D["H05222_T_1_1_14"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_1"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_1"].C*3M/103M,0)); 
    } else {
      // Flat form: amounts 1000 and 100 give 30 − 3 = 27 before NegativeToZero.
      D["H05222_T_1_1_14"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_1"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_1"].C*0.03M,0)); 
    }
  } else {
    // A nonzero code sets this cell to 0. Since the same holds for every cell in columns 14–19,
    // column 13 becomes 0 as well. That is what sends columns 22–36 to 0 for nonzero codes,
    // because those columns never test the code themselves.
    D["H05222_T_1_1_14"].C=0M; 
  }
  // Each later column in row 1 repeats the same rule with the M03001 index raised by 5. Column 15
  // reads n = 6, 16 reads 11, 17 reads 16, 18 reads 21 and 19 reads 26.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_1_15"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_6"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_6"].C*3M/103M,0)); 
    } else {
      D["H05222_T_1_1_15"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_6"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_6"].C*0.03M,0)); 
    }
  } else {
    D["H05222_T_1_1_15"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_1_16"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_11"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_11"].C*3M/103M,0)); 
    } else {
      D["H05222_T_1_1_16"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_11"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_11"].C*0.03M,0)); 
    }
  } else {
    D["H05222_T_1_1_16"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_1_17"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_16"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_16"].C*3M/103M,0)); 
    } else {
      D["H05222_T_1_1_17"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_16"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_16"].C*0.03M,0)); 
    }
  } else {
    D["H05222_T_1_1_17"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_1_18"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_21"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_21"].C*3M/103M,0)); 
    } else {
      D["H05222_T_1_1_18"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_21"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_21"].C*0.03M,0)); 
    }
  } else {
    D["H05222_T_1_1_18"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_1_19"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_26"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_26"].C*3M/103M,0)); 
    } else {
      D["H05222_T_1_1_19"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_26"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_26"].C*0.03M,0)); 
    }
  } else {
    D["H05222_T_1_1_19"].C=0M; 
  }
  // Column 13 is the row total of columns 14–19 and is the divisor in columns 20 and 22–36. Each
  // of those columns tests it for 0 before dividing, because decimal division by zero throws.
  D["H05222_T_1_1_13"].C=D["H05222_T_1_1_14"].C+D["H05222_T_1_1_15"].C+D["H05222_T_1_1_16"].C+D["H05222_T_1_1_17"].C+D["H05222_T_1_1_18"].C+D["H05222_T_1_1_19"].C; 
  // Row 2 uses 4/105 in the fraction form or 0.04 flat, with M03001 indexes 2, 7, 12, 17, 22 and
  // 27 for columns 14–19. For example, with the fraction form, amounts 1050 and 210 give 40 − 8 =
  // 32. With the flat form, 1000 and 200 give 40 − 8 = 32.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_2_14"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_2"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_2"].C*4M/105M,0)); 
    } else {
      D["H05222_T_1_2_14"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_2"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_2"].C*0.04M,0)); 
    }
  } else {
    D["H05222_T_1_2_14"].C=0M; 
  }
  // Column 15 of row 2 reads index 7; the columns that follow step the index by 5 as in row 1.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_2_15"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_7"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_7"].C*4M/105M,0)); 
    } else {
      D["H05222_T_1_2_15"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_7"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_7"].C*0.04M,0)); 
    }
  } else {
    D["H05222_T_1_2_15"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_2_16"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_12"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_12"].C*4M/105M,0)); 
    } else {
      D["H05222_T_1_2_16"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_12"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_12"].C*0.04M,0)); 
    }
  } else {
    D["H05222_T_1_2_16"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_2_17"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_17"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_17"].C*4M/105M,0)); 
    } else {
      D["H05222_T_1_2_17"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_17"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_17"].C*0.04M,0)); 
    }
  } else {
    D["H05222_T_1_2_17"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_2_18"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_22"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_22"].C*4M/105M,0)); 
    } else {
      D["H05222_T_1_2_18"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_22"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_22"].C*0.04M,0)); 
    }
  } else {
    D["H05222_T_1_2_18"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_2_19"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_27"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_27"].C*4M/105M,0)); 
    } else {
      D["H05222_T_1_2_19"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_27"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_27"].C*0.04M,0)); 
    }
  } else {
    D["H05222_T_1_2_19"].C=0M; 
  }
  // Row 2's total of columns 14–19, used as the row 2 divisor in columns 20 and 22–36.
  D["H05222_T_1_2_13"].C=D["H05222_T_1_2_14"].C+D["H05222_T_1_2_15"].C+D["H05222_T_1_2_16"].C+D["H05222_T_1_2_17"].C+D["H05222_T_1_2_18"].C+D["H05222_T_1_2_19"].C; 
  // Row 3 uses 6.3/108 in the fraction form or 0.063 flat, with indexes 3, 8, 13, 18, 23 and 28.
  // For example, with the fraction form, amounts 1080 and 0 give 63 − 0 = 63. With the flat form,
  // 1000 and 0 also give 63.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_3_14"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_3"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_3"].C*6.3M/108M,0)); 
    } else {
      D["H05222_T_1_3_14"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_3"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_3"].C*0.063M,0)); 
    }
  } else {
    D["H05222_T_1_3_14"].C=0M; 
  }
  // Column 15 of row 3 reads index 8; the columns that follow again step by 5.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_3_15"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_8"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_8"].C*6.3M/108M,0)); 
    } else {
      D["H05222_T_1_3_15"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_8"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_8"].C*0.063M,0)); 
    }
  } else {
    D["H05222_T_1_3_15"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_3_16"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_13"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_13"].C*6.3M/108M,0)); 
    } else {
      D["H05222_T_1_3_16"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_13"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_13"].C*0.063M,0)); 
    }
  } else {
    D["H05222_T_1_3_16"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_3_17"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_18"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_18"].C*6.3M/108M,0)); 
    } else {
      D["H05222_T_1_3_17"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_18"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_18"].C*0.063M,0)); 
    }
  } else {
    D["H05222_T_1_3_17"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_3_18"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_23"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_23"].C*6.3M/108M,0)); 
    } else {
      D["H05222_T_1_3_18"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_23"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_23"].C*0.063M,0)); 
    }
  } else {
    D["H05222_T_1_3_18"].C=0M; 
  }
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["M03001_T_1_1_1"].C == 0M) {
      D["H05222_T_1_3_19"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_28"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_28"].C*6.3M/108M,0)); 
    } else {
      D["H05222_T_1_3_19"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_28"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_28"].C*0.063M,0)); 
    }
  } else {
    D["H05222_T_1_3_19"].C=0M; 
  }
  // Row 3's divisor for columns 20 and 22–36.
  D["H05222_T_1_3_13"].C=D["H05222_T_1_3_14"].C+D["H05222_T_1_3_15"].C+D["H05222_T_1_3_16"].C+D["H05222_T_1_3_17"].C+D["H05222_T_1_3_18"].C+D["H05222_T_1_3_19"].C; 
  // H05222_T_2_1_3 becomes 1 only when none of the eighteen copied cells in columns 7–12 of rows
  // 1–3 is negative and row 4 of column 2 is 0; otherwise it is 0. Column 6 is not tested. With a
  // nonzero code all those copied cells are 0, so the flag then depends only on row 4 of column 2.
  // The flag must be set before the row-4 totals of columns 14–19 and column 37 read it.
  if (D["H05222_T_1_1_7"].C < 0M || D["H05222_T_1_1_8"].C < 0M || D["H05222_T_1_1_9"].C < 0M || D["H05222_T_1_1_10"].C < 0M || D["H05222_T_1_1_11"].C < 0M || D["H05222_T_1_1_12"].C < 0M || D["H05222_T_1_2_7"].C < 0M || D["H05222_T_1_2_8"].C < 0M || D["H05222_T_1_2_9"].C < 0M || D["H05222_T_1_2_10"].C < 0M || D["H05222_T_1_2_11"].C < 0M || D["H05222_T_1_2_12"].C < 0M || D["H05222_T_1_3_7"].C < 0M || D["H05222_T_1_3_8"].C < 0M || D["H05222_T_1_3_9"].C < 0M || D["H05222_T_1_3_10"].C < 0M || D["H05222_T_1_3_11"].C < 0M || D["H05222_T_1_3_12"].C < 0M || D["H05222_T_1_4_2"].C != 0M){
    D["H05222_T_2_1_3"].C=0M; 
  } else {
    D["H05222_T_2_1_3"].C=1M; 
  }
  // Row 4 of columns 14–19 has two forms. When S33000_T_3_1_5 is 1 and the flag is 0, the total is
  // rebuilt from the six M03001 amounts of the three rows, and NegativeToZero is applied once to
  // their combined difference. Row differences of +30, −10 and +20 are thus combined into 40
  // before it is applied. Otherwise the total is the sum of the row cells, each of which went
  // through NegativeToZero on its own.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["S33000_T_3_1_5"].C == 1 && D["H05222_T_2_1_3"].C == 0M){
      if (D["M03001_T_1_1_1"].C == 0M) {
        // Uses the same factors as the row formulas (3/103, 4/105 and 6.3/108), with rows 1, 2 and
        // 3 read from M03001 indexes 1, 2 and 3.
        D["H05222_T_1_4_14"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_1"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_1"].C*3M/103M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_2"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_2"].C*4M/105M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_3"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_3"].C*6.3M/108M,0)); 
      } else {
        // Flat counterpart, using 0.03, 0.04 and 0.063 on the same six amounts.
        D["H05222_T_1_4_14"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_1"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_1"].C*0.03M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_2"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_2"].C*0.04M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_3"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_3"].C*0.063M,0)); 
      }
    } else {
      // The row-sum form, used whenever S33000_T_3_1_5 is not 1 or the flag is 1.
      D["H05222_T_1_4_14"].C=D["H05222_T_1_1_14"].C+D["H05222_T_1_2_14"].C+D["H05222_T_1_3_14"].C; 
    }
  } else {
    // With a nonzero code the total is 0, matching the zeroed row cells.
    D["H05222_T_1_4_14"].C=0M; 
  }
  // The column 15 total repeats the rule over M03001 indexes 6, 7 and 8.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["S33000_T_3_1_5"].C == 1 && D["H05222_T_2_1_3"].C == 0M){
      if (D["M03001_T_1_1_1"].C == 0M) {
        D["H05222_T_1_4_15"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_6"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_6"].C*3M/103M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_7"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_7"].C*4M/105M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_8"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_8"].C*6.3M/108M,0)); 
      } else {
        D["H05222_T_1_4_15"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_6"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_6"].C*0.03M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_7"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_7"].C*0.04M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_8"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_8"].C*0.063M,0)); 
      }
    } else {
      D["H05222_T_1_4_15"].C=D["H05222_T_1_1_15"].C+D["H05222_T_1_2_15"].C+D["H05222_T_1_3_15"].C; 
    }
  } else {
    D["H05222_T_1_4_15"].C=0M; 
  }
  // The column 16 total uses indexes 11, 12 and 13.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["S33000_T_3_1_5"].C == 1 && D["H05222_T_2_1_3"].C == 0M){
      if (D["M03001_T_1_1_1"].C == 0M) {
        D["H05222_T_1_4_16"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_11"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_11"].C*3M/103M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_12"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_12"].C*4M/105M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_13"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_13"].C*6.3M/108M,0)); 
      } else {
        D["H05222_T_1_4_16"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_11"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_11"].C*0.03M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_12"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_12"].C*0.04M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_13"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_13"].C*0.063M,0)); 
      }
    } else {
      D["H05222_T_1_4_16"].C=D["H05222_T_1_1_16"].C+D["H05222_T_1_2_16"].C+D["H05222_T_1_3_16"].C; 
    }
  } else {
    D["H05222_T_1_4_16"].C=0M; 
  }
  // The column 17 total uses indexes 16, 17 and 18.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["S33000_T_3_1_5"].C == 1 && D["H05222_T_2_1_3"].C == 0M){
      if (D["M03001_T_1_1_1"].C == 0M) {
        D["H05222_T_1_4_17"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_16"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_16"].C*3M/103M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_17"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_17"].C*4M/105M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_18"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_18"].C*6.3M/108M,0)); 
      } else {
        D["H05222_T_1_4_17"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_16"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_16"].C*0.03M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_17"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_17"].C*0.04M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_18"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_18"].C*0.063M,0)); 
      }
    } else {
      D["H05222_T_1_4_17"].C=D["H05222_T_1_1_17"].C+D["H05222_T_1_2_17"].C+D["H05222_T_1_3_17"].C; 
    }
  } else {
    D["H05222_T_1_4_17"].C=0M; 
  }
  // The column 18 total uses indexes 21, 22 and 23.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["S33000_T_3_1_5"].C == 1 && D["H05222_T_2_1_3"].C == 0M){
      if (D["M03001_T_1_1_1"].C == 0M) {
        D["H05222_T_1_4_18"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_21"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_21"].C*3M/103M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_22"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_22"].C*4M/105M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_23"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_23"].C*6.3M/108M,0)); 
      } else {
        D["H05222_T_1_4_18"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_21"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_21"].C*0.03M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_22"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_22"].C*0.04M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_23"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_23"].C*0.063M,0)); 
      }
    } else {
      D["H05222_T_1_4_18"].C=D["H05222_T_1_1_18"].C+D["H05222_T_1_2_18"].C+D["H05222_T_1_3_18"].C; 
    }
  } else {
    D["H05222_T_1_4_18"].C=0M; 
  }
  // The column 19 total uses indexes 26, 27 and 28.
  if (D["H05100_T_2_1_1"].C == 0M){
    if (D["S33000_T_3_1_5"].C == 1 && D["H05222_T_2_1_3"].C == 0M){
      if (D["M03001_T_1_1_1"].C == 0M) {
        D["H05222_T_1_4_19"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_26"].C*3M/103M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_26"].C*3M/103M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_27"].C*4M/105M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_27"].C*4M/105M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_28"].C*6.3M/108M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_28"].C*6.3M/108M,0)); 
      } else {
        D["H05222_T_1_4_19"].C=Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_26"].C*0.03M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_26"].C*0.03M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_27"].C*0.04M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_27"].C*0.04M,0)+Lambda.Utility.RoundDown(D["M03001_T_2_1_28"].C*0.063M,0)-Lambda.Utility.RoundDown(D["M03001_T_2_2_28"].C*0.063M,0)); 
      }
    } else {
      D["H05222_T_1_4_19"].C=D["H05222_T_1_1_19"].C+D["H05222_T_1_2_19"].C+D["H05222_T_1_3_19"].C; 
    }
  } else {
    D["H05222_T_1_4_19"].C=0M; 
  }
  // Row 4 of column 13 sums the row-4 totals of columns 14–19. It follows whichever form those
  // totals took, so it can differ from the sum of the row 1–3 values of column 13.
  D["H05222_T_1_4_13"].C=D["H05222_T_1_4_14"].C+D["H05222_T_1_4_15"].C+D["H05222_T_1_4_16"].C+D["H05222_T_1_4_17"].C+D["H05222_T_1_4_18"].C+D["H05222_T_1_4_19"].C; 
      // Column 20 scales column 4 by a blend of factors. Columns 14–19 are scaled by 0.9, 0.8,
      // 0.7, 0.6, 0.5 and 0.4 respectively and each result is passed to RoundDown. Their sum is
      // then multiplied by column 4 and divided by column 13. For example, column 4 at 1000,
      // column 14 at 50, column 15 at 50, the others at 0 and column 13 at 100 give 1000 × (45 +
      // 40) / 100 = 850. A column 13 of 0 yields 0 without dividing.
      if (D["H05100_T_2_1_1"].C == 0M) {
        D["H05222_T_1_1_20"].C=D["H05222_T_1_1_13"].C==0 ? 0 : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_14"].C*0.9M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_1_15"].C*0.8M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_1_16"].C*0.7M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_1_17"].C*0.6M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_1_18"].C*0.5M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_1_19"].C*0.4M,0))/D["H05222_T_1_1_13"].C ,0); 
      } else {
        D["H05222_T_1_1_20"].C=0M; 
      }
      // The same blend for row 2. For example, column 4 at 2000, column 14 at 100, column 16 at
      // 100 and column 13 at 200 give 2000 × (90 + 70) / 200 = 1600.
      if (D["H05100_T_2_1_1"].C == 0M) {
        D["H05222_T_1_2_20"].C=D["H05222_T_1_2_13"].C==0 ? 0 : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_14"].C*0.9M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_2_15"].C*0.8M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_2_16"].C*0.7M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_2_17"].C*0.6M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_2_18"].C*0.5M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_2_19"].C*0.4M,0))/D["H05222_T_1_2_13"].C ,0); 
      } else {
        D["H05222_T_1_2_20"].C=0M; 
      }
      // The same blend for row 3.
      if (D["H05100_T_2_1_1"].C == 0M) {
        D["H05222_T_1_3_20"].C=D["H05222_T_1_3_13"].C==0 ? 0 : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_14"].C*0.9M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_3_15"].C*0.8M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_3_16"].C*0.7M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_3_17"].C*0.6M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_3_18"].C*0.5M,0)+Lambda.Utility.RoundDown(D["H05222_T_1_3_19"].C*0.4M,0))/D["H05222_T_1_3_13"].C ,0); 
      } else {
        D["H05222_T_1_3_20"].C=0M; 
      }
      // Row 4 of column 20 sums the row results instead of applying the blend to the row-4 totals.
      D["H05222_T_1_4_20"].C=D["H05222_T_1_1_20"].C+D["H05222_T_1_2_20"].C+D["H05222_T_1_3_20"].C; 
      // Column 21 uses one factor taken from an ordered scan. The first of H05100_T_1_5_7 to _12
      // that is at least 75 picks 0.9, 0.8, 0.7, 0.6, 0.5 or 0.4 in that order, and later entries
      // are ignored even if they are larger. For example, _7 at 60 and _8 at 80 select 0.8, so
      // column 4 at 1000 passes 800 to RoundDown. If no entry reaches 75, or the code is nonzero,
      // the cell is 0.
      if (D["H05100_T_2_1_1"].C == 0M){
        if (D["H05100_T_1_5_7"].C>=75M) {
          D["H05222_T_1_1_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.9M,0); 
        } else if (D["H05100_T_1_5_8"].C>=75M) {
          D["H05222_T_1_1_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.8M,0); 
        } else if (D["H05100_T_1_5_9"].C>=75M) {
          D["H05222_T_1_1_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.7M,0); 
        } else if (D["H05100_T_1_5_10"].C>=75M) {
          D["H05222_T_1_1_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.6M,0); 
        } else if (D["H05100_T_1_5_11"].C>=75M) {
          D["H05222_T_1_1_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.5M,0); 
        } else if (D["H05100_T_1_5_12"].C>=75M) {
          D["H05222_T_1_1_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*0.4M,0); 
        } else {
          D["H05222_T_1_1_21"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_21"].C=0M; 
      }
      // The same scan for row 2. The H05100 tests are repeated, so all three rows always pick the
      // same factor.
      if (D["H05100_T_2_1_1"].C == 0M){
        if (D["H05100_T_1_5_7"].C>=75M) {
          D["H05222_T_1_2_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.9M,0); 
        } else if (D["H05100_T_1_5_8"].C>=75M) {
          D["H05222_T_1_2_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.8M,0); 
        } else if (D["H05100_T_1_5_9"].C>=75M) {
          D["H05222_T_1_2_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.7M,0); 
        } else if (D["H05100_T_1_5_10"].C>=75M) {
          D["H05222_T_1_2_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.6M,0); 
        } else if (D["H05100_T_1_5_11"].C>=75M) {
          D["H05222_T_1_2_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.5M,0); 
        } else if (D["H05100_T_1_5_12"].C>=75M) {
          D["H05222_T_1_2_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*0.4M,0); 
        } else {
          D["H05222_T_1_2_21"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_21"].C=0M; 
      }
      // The same scan for row 3.
      if (D["H05100_T_2_1_1"].C == 0M){
        if (D["H05100_T_1_5_7"].C>=75M) {
          D["H05222_T_1_3_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.9M,0); 
        } else if (D["H05100_T_1_5_8"].C>=75M) {
          D["H05222_T_1_3_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.8M,0); 
        } else if (D["H05100_T_1_5_9"].C>=75M) {
          D["H05222_T_1_3_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.7M,0); 
        } else if (D["H05100_T_1_5_10"].C>=75M) {
          D["H05222_T_1_3_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.6M,0); 
        } else if (D["H05100_T_1_5_11"].C>=75M) {
          D["H05222_T_1_3_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.5M,0); 
        } else if (D["H05100_T_1_5_12"].C>=75M) {
          D["H05222_T_1_3_21"].C=Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*0.4M,0); 
        } else {
          D["H05222_T_1_3_21"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_21"].C=0M; 
      }
      // Row-4 total of column 21.
      D["H05222_T_1_4_21"].C=D["H05222_T_1_1_21"].C+D["H05222_T_1_2_21"].C+D["H05222_T_1_3_21"].C; 
      // Columns 22–36 each belong to one pair (i, j) of H05100_T_1_4 entries from 7–12, in the
      // order (7,8), (7,9) through (11,12); this column is (7,8). A pair applies when both entries
      // are nonzero, _6 is nonzero and (i + j) / _6 is at least 0.75. The nonzero tests come first
      // so that && stops before any division by zero. The inner test then requires at least one of
      // the four other entries in 7–12 to be nonzero; if the pair holds all the nonzero entries,
      // the result is 0.
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_8"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          // The column 14–19 cell that matches i (7→14, 8→15, 9→16, 10→17, 11→18) takes i's
          // factor, and the rest of column 13 takes j's factor. The factors run from 0.9 for 7
          // down to 0.4 for 12. For example, with _6 = 100, _7 = 50, _8 = 30 and _9 = 20 both
          // tests pass. Then column 4 at 1000, column 13 at 100 and column 14 at 60 give 1000 ×
          // (54 + 32) / 100 = 860.
          D["H05222_T_1_1_22"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_14"].C)*0.8M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_22"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_22"].C=0M; 
      }
      // Row 2 under the same (7,8) test. The test reads only H05100 entries, so it has the same
      // outcome for each row.
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_8"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_2_22"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_14"].C)*0.8M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_22"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_22"].C=0M; 
      }
      // Row 3 under the (7,8) test.
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_8"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_3_22"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_14"].C)*0.8M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_22"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_22"].C=0M; 
      }
      // Row-4 total of column 22. Like the other pair columns, it sums the rows instead of
      // reapplying the blend to row-4 values.
      D["H05222_T_1_4_22"].C=D["H05222_T_1_1_22"].C+D["H05222_T_1_2_22"].C+D["H05222_T_1_3_22"].C; 
      // Pair (7,9): column 14 takes 0.9 and the rest of column 13 takes 0.7. The inner test checks
      // entries 8, 10, 11 and 12.
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_1_23"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_14"].C)*0.7M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_23"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_23"].C=0M; 
      }
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_2_23"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_14"].C)*0.7M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_23"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_23"].C=0M; 
      }
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_3_23"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_14"].C)*0.7M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_23"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_23"].C=0M; 
      }
      D["H05222_T_1_4_23"].C=D["H05222_T_1_1_23"].C+D["H05222_T_1_2_23"].C+D["H05222_T_1_3_23"].C; 
      // Pair (7,10): column 14 at 0.9, with the rest of column 13 at 0.6.
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_1_24"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_14"].C)*0.6M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_24"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_24"].C=0M; 
      }
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_2_24"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_14"].C)*0.6M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_24"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_24"].C=0M; 
      }
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_3_24"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_14"].C)*0.6M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_24"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_24"].C=0M; 
      }
      D["H05222_T_1_4_24"].C=D["H05222_T_1_1_24"].C+D["H05222_T_1_2_24"].C+D["H05222_T_1_3_24"].C; 
      // Pair (7,11): column 14 at 0.9, with the rest of column 13 at 0.5.
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_1_25"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_14"].C)*0.5M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_25"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_25"].C=0M; 
      }
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_2_25"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_14"].C)*0.5M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_25"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_25"].C=0M; 
      }
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_3_25"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_14"].C)*0.5M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_25"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_25"].C=0M; 
      }
      D["H05222_T_1_4_25"].C=D["H05222_T_1_1_25"].C+D["H05222_T_1_2_25"].C+D["H05222_T_1_3_25"].C; 
      // Pair (7,12): column 14 at 0.9, with the rest of column 13 at 0.4. This closes the pairs
      // that start at 7.
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_1_26"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_14"].C)*0.4M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_26"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_26"].C=0M; 
      }
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_2_26"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_14"].C)*0.4M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_26"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_26"].C=0M; 
      }
      if (D["H05100_T_1_4_7"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_3_26"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_14"].C*0.9M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_14"].C)*0.4M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_26"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_26"].C=0M; 
      }
      D["H05222_T_1_4_26"].C=D["H05222_T_1_1_26"].C+D["H05222_T_1_2_26"].C+D["H05222_T_1_3_26"].C; 
      // Pair (8,9): from here the first cell moves to column 15, which takes 0.8, and the rest of
      // column 13 takes 0.7. Entry 7 is now one of the four others in the inner test.
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_1_27"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_15"].C)*0.7M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_27"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_27"].C=0M; 
      }
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_2_27"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_15"].C)*0.7M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_27"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_27"].C=0M; 
      }
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_3_27"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_15"].C)*0.7M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_27"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_27"].C=0M; 
      }
      D["H05222_T_1_4_27"].C=D["H05222_T_1_1_27"].C+D["H05222_T_1_2_27"].C+D["H05222_T_1_3_27"].C; 
      // Pair (8,10): column 15 at 0.8, with the rest of column 13 at 0.6.
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_1_28"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_15"].C)*0.6M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_28"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_28"].C=0M; 
      }
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_2_28"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_15"].C)*0.6M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_28"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_28"].C=0M; 
      }
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_3_28"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_15"].C)*0.6M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_28"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_28"].C=0M; 
      }
      D["H05222_T_1_4_28"].C=D["H05222_T_1_1_28"].C+D["H05222_T_1_2_28"].C+D["H05222_T_1_3_28"].C; 
      // Pair (8,11): column 15 at 0.8, with the rest of column 13 at 0.5.
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_1_29"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_15"].C)*0.5M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_29"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_29"].C=0M; 
      }
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_2_29"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_15"].C)*0.5M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_29"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_29"].C=0M; 
      }
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_3_29"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_15"].C)*0.5M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_29"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_29"].C=0M; 
      }
      D["H05222_T_1_4_29"].C=D["H05222_T_1_1_29"].C+D["H05222_T_1_2_29"].C+D["H05222_T_1_3_29"].C; 
      // Pair (8,12): column 15 at 0.8, with the rest of column 13 at 0.4.
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_1_30"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_15"].C)*0.4M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_30"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_30"].C=0M; 
      }
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_2_30"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_15"].C)*0.4M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_30"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_30"].C=0M; 
      }
      if (D["H05100_T_1_4_8"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_3_30"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_15"].C*0.8M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_15"].C)*0.4M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_30"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_30"].C=0M; 
      }
      D["H05222_T_1_4_30"].C=D["H05222_T_1_1_30"].C+D["H05222_T_1_2_30"].C+D["H05222_T_1_3_30"].C; 
      // Pair (9,10): column 16 takes 0.7 and the rest of column 13 takes 0.6. The inner test
      // checks entries 7, 8, 11 and 12.
      if (D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_1_31"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_16"].C*0.7M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_16"].C)*0.6M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_31"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_31"].C=0M; 
      }
      if (D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_2_31"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_16"].C*0.7M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_16"].C)*0.6M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_31"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_31"].C=0M; 
      }
      if (D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_11"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_3_31"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_16"].C*0.7M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_16"].C)*0.6M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_31"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_31"].C=0M; 
      }
      D["H05222_T_1_4_31"].C=D["H05222_T_1_1_31"].C+D["H05222_T_1_2_31"].C+D["H05222_T_1_3_31"].C; 
      // Pair (9,11): column 16 at 0.7, with the rest of column 13 at 0.5.
      if (D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_1_32"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_16"].C*0.7M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_16"].C)*0.5M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_32"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_32"].C=0M; 
      }
      if (D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_2_32"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_16"].C*0.7M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_16"].C)*0.5M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_32"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_32"].C=0M; 
      }
      if (D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_3_32"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_16"].C*0.7M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_16"].C)*0.5M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_32"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_32"].C=0M; 
      }
      D["H05222_T_1_4_32"].C=D["H05222_T_1_1_32"].C+D["H05222_T_1_2_32"].C+D["H05222_T_1_3_32"].C; 
      // Pair (9,12): column 16 at 0.7, with the rest of column 13 at 0.4.
      if (D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_1_33"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_16"].C*0.7M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_16"].C)*0.4M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_33"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_33"].C=0M; 
      }
      if (D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_2_33"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_16"].C*0.7M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_16"].C)*0.4M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_33"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_33"].C=0M; 
      }
      if (D["H05100_T_1_4_9"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_10"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_3_33"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_16"].C*0.7M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_16"].C)*0.4M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_33"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_33"].C=0M; 
      }
      D["H05222_T_1_4_33"].C=D["H05222_T_1_1_33"].C+D["H05222_T_1_2_33"].C+D["H05222_T_1_3_33"].C; 
      // Pair (10,11): column 17 takes 0.6 and the rest of column 13 takes 0.5.
      if (D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_1_34"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_17"].C*0.6M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_17"].C)*0.5M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_34"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_34"].C=0M; 
      }
      if (D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_2_34"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_17"].C*0.6M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_17"].C)*0.5M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_34"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_34"].C=0M; 
      }
      if (D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_12"].C!=0M){
          D["H05222_T_1_3_34"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_17"].C*0.6M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_17"].C)*0.5M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_34"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_34"].C=0M; 
      }
      D["H05222_T_1_4_34"].C=D["H05222_T_1_1_34"].C+D["H05222_T_1_2_34"].C+D["H05222_T_1_3_34"].C; 
      // Pair (10,12): column 17 at 0.6, with the rest of column 13 at 0.4.
      if (D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_1_35"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_17"].C*0.6M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_17"].C)*0.4M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_35"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_35"].C=0M; 
      }
      if (D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_2_35"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_17"].C*0.6M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_17"].C)*0.4M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_35"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_35"].C=0M; 
      }
      if (D["H05100_T_1_4_10"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_11"].C!=0M){
          D["H05222_T_1_3_35"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_17"].C*0.6M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_17"].C)*0.4M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_35"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_35"].C=0M; 
      }
      D["H05222_T_1_4_35"].C=D["H05222_T_1_1_35"].C+D["H05222_T_1_2_35"].C+D["H05222_T_1_3_35"].C; 
      // Pair (11,12): column 18 takes 0.5 and the rest of column 13 takes 0.4. Column 19 never
      // serves as the first cell and enters these columns only through the remainder.
      if (D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_11"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M){
          D["H05222_T_1_1_36"].C=D["H05222_T_1_1_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_1_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_1_18"].C*0.5M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_1_13"].C-D["H05222_T_1_1_18"].C)*0.4M,0))/D["H05222_T_1_1_13"].C,0); 
        } else {
          D["H05222_T_1_1_36"].C=0M; 
        }
      } else {
        D["H05222_T_1_1_36"].C=0M; 
      }
      if (D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_11"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M){
          D["H05222_T_1_2_36"].C=D["H05222_T_1_2_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_2_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_2_18"].C*0.5M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_2_13"].C-D["H05222_T_1_2_18"].C)*0.4M,0))/D["H05222_T_1_2_13"].C,0); 
        } else {
          D["H05222_T_1_2_36"].C=0M; 
        }
      } else {
        D["H05222_T_1_2_36"].C=0M; 
      }
      if (D["H05100_T_1_4_11"].C!=0M && D["H05100_T_1_4_12"].C!=0M && D["H05100_T_1_4_6"].C!=0M && (D["H05100_T_1_4_11"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M){
        if (D["H05100_T_1_4_7"].C!=0M || D["H05100_T_1_4_8"].C!=0M || D["H05100_T_1_4_9"].C!=0M || D["H05100_T_1_4_10"].C!=0M){
          D["H05222_T_1_3_36"].C=D["H05222_T_1_3_13"].C==0M ? 0M : Lambda.Utility.RoundDown(D["H05222_T_1_3_4"].C*(Lambda.Utility.RoundDown(D["H05222_T_1_3_18"].C*0.5M,0)+Lambda.Utility.RoundDown((D["H05222_T_1_3_13"].C-D["H05222_T_1_3_18"].C)*0.4M,0))/D["H05222_T_1_3_13"].C,0); 
        } else {
          D["H05222_T_1_3_36"].C=0M; 
        }
      } else {
        D["H05222_T_1_3_36"].C=0M; 
      }
      // Last pair total. Every column from 20 to 36 now holds this call's values in all four rows,
      // which the lookup for column 37 relies on.
      D["H05222_T_1_4_36"].C=D["H05222_T_1_1_36"].C+D["H05222_T_1_2_36"].C+D["H05222_T_1_3_36"].C; 
      // Column 37 copies the column among 20–36 whose H05100_T_1_4 entry of the same number is
      // largest. max_ starts at entry 20, and the strict < keeps the lowest number on ties, so if
      // all entries are equal column 20 is used. For example, entries 20 = 500, 25 = 800 and 30 =
      // 800, with the rest lower, select 25.
      decimal max_=           D["H05100_T_1_4_20"].C; 
      int maxNumber=20; 
      // Keys are built by appending i, so the loop reads each key from H05100_T_1_4_21 through _36
      // in turn.
      for(int i=21;i<=36;i++){ 
        if (max_ < D["H05100_T_1_4_"+i].C) {
          max_=D["H05100_T_1_4_"+i].C; 
          maxNumber=i; 
        } 
      } 
      // All three rows copy the same chosen column. The choice is made once from the H05100
      // entries, not separately for each row, so a row does not get its own largest value.
      D["H05222_T_1_1_37"].C=D["H05222_T_1_1_"+maxNumber].C; 
      D["H05222_T_1_2_37"].C=D["H05222_T_1_2_"+maxNumber].C; 
      D["H05222_T_1_3_37"].C=D["H05222_T_1_3_"+maxNumber].C; 
      // When the flag is 1, the row-4 total is rebuilt from the three copied rows. Otherwise the
      // row-4 value already stored for the chosen column is read. Row 4 of every column from 20 to
      // 36 was assigned as the sum of its rows earlier in this call.
      if (D["H05222_T_2_1_3"].C == 1){
        D["H05222_T_1_4_37"].C=D["H05222_T_1_1_37"].C+D["H05222_T_1_2_37"].C+D["H05222_T_1_3_37"].C; 
      } else {
        D["H05222_T_1_4_37"].C=D["H05222_T_1_4_"+maxNumber].C; 
      }
        }
        /// <summary>
        /// Assigns Value_ to the item's attribute, except that a request to disable is ignored for
        /// an item whose attribute is PAYMENT. Such an item keeps PAYMENT, while any other request,
        /// including NOMAL, replaces it. Item_ must not be null, since its attribute is read first.
        /// </summary>
        private void SetFieldAttribute(Lambda.DataItem Item_, Lambda.FieldAttribute Value_)
        {
            if ((Item_.A == Lambda.FieldAttribute.PAYMENT) && (Value_ == Lambda.FieldAttribute.DISABLED))
            {
                return;
            }
            Item_.A = Value_;
        }
    }
}
