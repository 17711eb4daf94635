/*
 * Recomputes one form's values inside a shared DataManager each time Calculate runs. It first sets
 * field attributes from flag cells, then zeroes a fixed set of cells, derives row totals and
 * per-rate tax amounts, and finally applies a sales ratio read from two H02100 cells to build the
 * summary figures. Fields are addressed by string keys shaped M02001_T_table_row_column; in tables
 * 2 and 5, rows 1 to 3 are detail rows and row 4 holds their total. The steps must keep this
 * order, because each tax amount reads a base that an earlier line has just written. Row 4 bases
 * must also be summed before their tax is taken. Attribute changes in the first part go through
 * SetFieldAttribute, which keeps a Disable field from being switched to ForceProtect.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// 令和元年改正消費税計算
    /// </summary>
    class CalculateM02001 : ICalculate
    {

        /// <summary>
        /// Returns the form code, which matches the M02001 prefix of every key this class writes;
        /// K01000 and H02100 cells are only read.
        /// </summary>
        public string FormName
        {
            get
            {
                return "M02001";
            }
        }

        /// <summary>
        /// Works on D in place and returns nothing: values are read and written through .C, and
        /// attributes through .A, of items looked up by key. Later steps read cells that earlier
        /// steps wrote, so moving a block can change the results.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // 経過措置分表示欄の属性
            if (D["K01000_T_1_1_27"].C == 1)
            {
                // A flag value of 1 gives Adoption to the table 2 cells of rows 1 to 4 in columns
                // 1, 2, 3, 6, 7, 8, 11, 14, 15 and 16; any other value takes the else branch.
                this.SetFieldAttribute(D["M02001_T_2_1_1"], FieldAttribute.Adoption); // 32税率課税標準額
                this.SetFieldAttribute(D["M02001_T_2_2_1"], FieldAttribute.Adoption); // 旧軽減課税標準額
                this.SetFieldAttribute(D["M02001_T_2_3_1"], FieldAttribute.Adoption); // 31税率課税標準額
                this.SetFieldAttribute(D["M02001_T_2_4_1"], FieldAttribute.Adoption); // 課税標準額計

                this.SetFieldAttribute(D["M02001_T_2_1_6"], FieldAttribute.Adoption); // 32税率課税標準額に対する消費税額
                this.SetFieldAttribute(D["M02001_T_2_2_6"], FieldAttribute.Adoption); // 旧軽減課税標準額に対する消費税額
                this.SetFieldAttribute(D["M02001_T_2_3_6"], FieldAttribute.Adoption); // 31税率課税標準額に対する消費税額
                this.SetFieldAttribute(D["M02001_T_2_4_6"], FieldAttribute.Adoption); // 税額計

                // This includes the row 4 totals and tax cells, even though the lines further down
                // overwrite their values on every call.
                this.SetFieldAttribute(D["M02001_T_2_1_14"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_2_14"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_3_14"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_4_14"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_2_1_2"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_2_2"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_3_2"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_4_2"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_2_1_7"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_2_7"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_3_7"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_4_7"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_2_1_15"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_2_15"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_3_15"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_4_15"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_2_1_3"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_2_3"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_3_3"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_4_3"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_2_1_8"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_2_8"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_3_8"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_4_8"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_2_1_11"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_2_11"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_3_11"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_4_11"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_2_1_16"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_2_16"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_3_16"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_2_4_16"], FieldAttribute.Adoption);
            }
            else
            {
                // Otherwise the row 1 to 3 input cells get Protect, while the row 4 totals and the
                // tax cells in columns 6, 7 and 8 get ForceProtect, which SetFieldAttribute skips
                // for a field that is currently Disable.
                this.SetFieldAttribute(D["M02001_T_2_1_1"], FieldAttribute.Protect); // 32税率課税標準額
                this.SetFieldAttribute(D["M02001_T_2_2_1"], FieldAttribute.Protect); // 旧軽減課税標準額
                this.SetFieldAttribute(D["M02001_T_2_3_1"], FieldAttribute.Protect); // 31税率課税標準額

                this.SetFieldAttribute(D["M02001_T_2_1_14"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_2_14"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_3_14"], FieldAttribute.Protect);

                this.SetFieldAttribute(D["M02001_T_2_1_2"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_2_2"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_3_2"], FieldAttribute.Protect);

                this.SetFieldAttribute(D["M02001_T_2_1_15"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_2_15"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_3_15"], FieldAttribute.Protect);


                this.SetFieldAttribute(D["M02001_T_2_1_3"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_2_3"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_3_3"], FieldAttribute.Protect);

                this.SetFieldAttribute(D["M02001_T_2_1_11"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_2_11"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_3_11"], FieldAttribute.Protect);

                this.SetFieldAttribute(D["M02001_T_2_1_16"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_2_16"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_2_3_16"], FieldAttribute.Protect);

                // The ForceProtect cells are all written by this method further down (row 4 sums
                // and the tax columns 6 to 8), so any value typed into them is replaced on the
                // next call.
                this.SetFieldAttribute(D["M02001_T_2_4_1"], FieldAttribute.ForceProtect); // 課税標準額計
                this.SetFieldAttribute(D["M02001_T_2_1_6"], FieldAttribute.ForceProtect); // 32税率課税標準額に対する消費税額
                this.SetFieldAttribute(D["M02001_T_2_2_6"], FieldAttribute.ForceProtect); // 旧軽減課税標準額に対する消費税額
                this.SetFieldAttribute(D["M02001_T_2_3_6"], FieldAttribute.ForceProtect); // 31税率課税標準額に対する消費税額
                this.SetFieldAttribute(D["M02001_T_2_4_6"], FieldAttribute.ForceProtect); // 税額計

                this.SetFieldAttribute(D["M02001_T_2_4_14"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_4_2"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_1_7"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_2_7"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_3_7"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_4_7"], FieldAttribute.ForceProtect);

                this.SetFieldAttribute(D["M02001_T_2_4_15"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_4_3"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_1_8"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_2_8"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_3_8"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_4_8"], FieldAttribute.ForceProtect);

                this.SetFieldAttribute(D["M02001_T_2_4_11"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_2_4_16"], FieldAttribute.ForceProtect);
            }

            // Table 5 has three cases: K01000_T_1_1_39 equal to 0 opens all sixteen cells;
            // otherwise K01000_T_1_1_27 decides, where 0 protects every cell and any other value
            // opens columns 1 and 3 but not 2 and 4.
            if (D["K01000_T_1_1_39"].C == 0)
            {
                // Adoption here also covers the row 4 totals and the column 3 and 4 taxes, which
                // are still recomputed below.
                this.SetFieldAttribute(D["M02001_T_5_1_1"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_2_1"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_3_1"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_4_1"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_5_1_3"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_2_3"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_3_3"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_4_3"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_5_1_2"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_2_2"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_3_2"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_4_2"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_5_1_4"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_2_4"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_3_4"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_4_4"], FieldAttribute.Adoption);
            }
            else if (D["K01000_T_1_1_27"].C == 0)
            {
                // Rows 1 to 3 of columns 1 and 2 get Protect, and the row 4 totals plus the
                // computed columns 3 and 4 get ForceProtect.
                this.SetFieldAttribute(D["M02001_T_5_1_1"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_5_2_1"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_5_3_1"], FieldAttribute.Protect);

                this.SetFieldAttribute(D["M02001_T_5_1_2"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_5_2_2"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_5_3_2"], FieldAttribute.Protect);

                this.SetFieldAttribute(D["M02001_T_5_4_1"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_1_3"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_2_3"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_3_3"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_4_3"], FieldAttribute.ForceProtect);

                this.SetFieldAttribute(D["M02001_T_5_4_2"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_1_4"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_2_4"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_3_4"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_4_4"], FieldAttribute.ForceProtect);
            }
            else
            {
                // Reached only when both flags are nonzero: column 1 and its column 3 tax stay
                // open.
                this.SetFieldAttribute(D["M02001_T_5_1_1"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_2_1"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_3_1"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_4_1"], FieldAttribute.Adoption);

                this.SetFieldAttribute(D["M02001_T_5_1_3"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_2_3"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_3_3"], FieldAttribute.Adoption);
                this.SetFieldAttribute(D["M02001_T_5_4_3"], FieldAttribute.Adoption);

                // Column 2 inputs of rows 1 to 3 get Protect, but its row 4 total gets
                // ForceProtect, so only the total can keep a Disable state.
                this.SetFieldAttribute(D["M02001_T_5_1_2"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_5_2_2"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_5_3_2"], FieldAttribute.Protect);
                this.SetFieldAttribute(D["M02001_T_5_4_2"], FieldAttribute.ForceProtect);
                
                this.SetFieldAttribute(D["M02001_T_5_1_4"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_2_4"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_3_4"], FieldAttribute.ForceProtect);
                this.SetFieldAttribute(D["M02001_T_5_4_4"], FieldAttribute.ForceProtect);

            }

            // 右側の表示切替の属性処理
            if (D["M02001_T_1_1_1"].C == 1)
            {
                // Assigning .A directly bypasses SetFieldAttribute, so a Disable field is
                // overwritten here. Zeroing the value makes the test just below pick the Adoption
                // branch whenever M02001_T_1_1_1 is 1.
                D["M02001_T_4_1_1"].A = FieldAttribute.Hidden;
                D["M02001_T_4_1_1"].C = 0;
            }
            else
            {
                // The value is kept, so a nonzero entry here protects the two cells below.
                D["M02001_T_4_1_1"].A = FieldAttribute.Protect;
            }

            // Example: T_1_1_1 = 1 forces T_4_1_1 to 0, so T_4_1_2 and T_4_1_3 become Adoption;
            // T_1_1_1 = 0 with T_4_1_1 = 5 makes them Protect.
            if (D["M02001_T_4_1_1"].C == 0)
            {
                D["M02001_T_4_1_2"].A = FieldAttribute.Adoption;
                D["M02001_T_4_1_3"].A = FieldAttribute.Adoption;
            }
            else
            {
                D["M02001_T_4_1_2"].A = FieldAttribute.Protect;
                D["M02001_T_4_1_3"].A = FieldAttribute.Protect;
            }

            // 以下表示欄が属性protextなので毎回クリア
            D["M02001_T_2_1_1"].C = 0;
            // This clearing runs on every call, whatever attribute the branches above chose and
            // even when they chose Adoption, so every sum and tax below sees 0 for these cells.
            D["M02001_T_2_2_1"].C = 0;
            D["M02001_T_2_3_1"].C = 0;

            D["M02001_T_2_1_14"].C = 0;
            D["M02001_T_2_2_14"].C = 0;
            D["M02001_T_2_3_14"].C = 0;

            D["M02001_T_2_1_2"].C = 0;
            D["M02001_T_2_2_2"].C = 0;
            D["M02001_T_2_3_2"].C = 0;

            D["M02001_T_2_1_15"].C = 0;
            D["M02001_T_2_2_15"].C = 0;
            D["M02001_T_2_3_15"].C = 0;

            D["M02001_T_2_1_3"].C = 0;
            D["M02001_T_2_2_3"].C = 0;
            D["M02001_T_2_3_3"].C = 0;

            D["M02001_T_2_1_11"].C = 0;
            D["M02001_T_2_2_11"].C = 0;
            D["M02001_T_2_3_11"].C = 0;

            D["M02001_T_2_1_16"].C = 0;
            D["M02001_T_2_2_16"].C = 0;
            D["M02001_T_2_3_16"].C = 0;

            // The table 5 inputs of rows 1 to 3 in columns 1 and 2 are cleared the same way; row 4
            // and columns 3 and 4 are recomputed below.
            D["M02001_T_5_1_1"].C = 0;
            D["M02001_T_5_2_1"].C = 0;
            D["M02001_T_5_3_1"].C = 0;
            D["M02001_T_5_1_2"].C = 0;
            D["M02001_T_5_2_2"].C = 0;
            D["M02001_T_5_3_2"].C = 0;

            D["M02001_T_4_1_2"].C = 0;
            D["M02001_T_4_1_3"].C = 0;

            // Row 4 of table 2 is the sum of rows 1 to 3 for each base column, and these sums must
            // exist before the lines below derive row 4 tax from them. Columns 4 and 5 are not
            // cleared here, so their sums carry whatever the rows already hold.
            D["M02001_T_2_4_1"].C
                = D["M02001_T_2_1_1"].C + D["M02001_T_2_2_1"].C + D["M02001_T_2_3_1"].C;
            D["M02001_T_2_4_2"].C
                = D["M02001_T_2_1_2"].C + D["M02001_T_2_2_2"].C + D["M02001_T_2_3_2"].C;
            D["M02001_T_2_4_3"].C
                = D["M02001_T_2_1_3"].C + D["M02001_T_2_2_3"].C + D["M02001_T_2_3_3"].C;
            D["M02001_T_2_4_4"].C
                = D["M02001_T_2_1_4"].C + D["M02001_T_2_2_4"].C + D["M02001_T_2_3_4"].C;
            D["M02001_T_2_4_5"].C
                = D["M02001_T_2_1_5"].C + D["M02001_T_2_2_5"].C + D["M02001_T_2_3_5"].C;

            // 3％対象
            D["M02001_T_2_1_6"].C
                = Utility.RoundDown(D["M02001_T_2_1_1"].C * 3 / 103, 0);
            // Each tax cell takes base × rate ÷ (100 + rate) and passes it to Utility.RoundDown
            // with 0 as the second argument. Example: a base of 103000 gives 103000 × 3 ÷ 103 =
            // 3000.
            D["M02001_T_2_2_6"].C
                = Utility.RoundDown(D["M02001_T_2_2_1"].C * 3 / 103, 0);
            D["M02001_T_2_3_6"].C
                = Utility.RoundDown(D["M02001_T_2_3_1"].C * 3 / 103, 0);
            // Row 4 tax comes from the row 4 base, not from summing the row results, so after
            // rounding it can differ from the sum of the three row taxes.
            D["M02001_T_2_4_6"].C
                = Utility.RoundDown(D["M02001_T_2_4_1"].C * 3 / 103, 0);

            // 4％対象
            D["M02001_T_2_1_7"].C
                = Utility.RoundDown(D["M02001_T_2_1_2"].C * 4 / 105, 0);
            // Example: a base of 105000 gives 105000 × 4 ÷ 105 = 4000.
            D["M02001_T_2_2_7"].C
                = Utility.RoundDown(D["M02001_T_2_2_2"].C * 4 / 105, 0);
            D["M02001_T_2_3_7"].C
                = Utility.RoundDown(D["M02001_T_2_3_2"].C * 4 / 105, 0);
            D["M02001_T_2_4_7"].C
                = Utility.RoundDown(D["M02001_T_2_4_2"].C * 4 / 105, 0);

            // Columns 8, 9 and 10 use the rates 6.3, 6.24 and 7.8 over 108, 108 and 110; the M
            // suffix makes the literals decimal, so the math stays in decimal. Example: 108000 ×
            // 6.3 ÷ 108 = 6300.
            D["M02001_T_2_1_8"].C
                = Utility.RoundDown(D["M02001_T_2_1_3"].C * 6.3M / 108, 0);
            D["M02001_T_2_2_8"].C
                = Utility.RoundDown(D["M02001_T_2_2_3"].C * 6.3M / 108, 0);
            D["M02001_T_2_3_8"].C
                = Utility.RoundDown(D["M02001_T_2_3_3"].C * 6.3M / 108, 0);
            D["M02001_T_2_4_8"].C
                = Utility.RoundDown(D["M02001_T_2_4_3"].C * 6.3M / 108, 0);
            // Example: 108000 × 6.24 ÷ 108 = 6240.
            D["M02001_T_2_1_9"].C
                = Utility.RoundDown(D["M02001_T_2_1_4"].C * 6.24M / 108, 0);
            D["M02001_T_2_2_9"].C
                = Utility.RoundDown(D["M02001_T_2_2_4"].C * 6.24M / 108, 0);
            D["M02001_T_2_3_9"].C
                = Utility.RoundDown(D["M02001_T_2_3_4"].C * 6.24M / 108, 0);
            D["M02001_T_2_4_9"].C
                = Utility.RoundDown(D["M02001_T_2_4_4"].C * 6.24M / 108, 0);
            // Example: 110000 × 7.8 ÷ 110 = 7800.
            D["M02001_T_2_1_10"].C
                = Utility.RoundDown(D["M02001_T_2_1_5"].C * 7.8M / 110, 0);
            D["M02001_T_2_2_10"].C
                = Utility.RoundDown(D["M02001_T_2_2_5"].C * 7.8M / 110, 0);
            D["M02001_T_2_3_10"].C
                = Utility.RoundDown(D["M02001_T_2_3_5"].C * 7.8M / 110, 0);
            D["M02001_T_2_4_10"].C
                = Utility.RoundDown(D["M02001_T_2_4_5"].C * 7.8M / 110, 0);

            // Columns 11 to 18 of row 4 are plain sums of rows 1 to 3. Per-row columns 12, 13, 17
            // and 18 are neither cleared nor computed in this method, so their totals reflect
            // whatever values the rows hold.
            D["M02001_T_2_4_11"].C
                = D["M02001_T_2_1_11"].C + D["M02001_T_2_2_11"].C + D["M02001_T_2_3_11"].C;
            D["M02001_T_2_4_12"].C
                = D["M02001_T_2_1_12"].C + D["M02001_T_2_2_12"].C + D["M02001_T_2_3_12"].C;
            D["M02001_T_2_4_13"].C
                = D["M02001_T_2_1_13"].C + D["M02001_T_2_2_13"].C + D["M02001_T_2_3_13"].C;
            D["M02001_T_2_4_14"].C
                = D["M02001_T_2_1_14"].C + D["M02001_T_2_2_14"].C + D["M02001_T_2_3_14"].C;
            D["M02001_T_2_4_15"].C
                = D["M02001_T_2_1_15"].C + D["M02001_T_2_2_15"].C + D["M02001_T_2_3_15"].C;
            D["M02001_T_2_4_16"].C
                = D["M02001_T_2_1_16"].C + D["M02001_T_2_2_16"].C + D["M02001_T_2_3_16"].C;
            D["M02001_T_2_4_17"].C
                = D["M02001_T_2_1_17"].C + D["M02001_T_2_2_17"].C + D["M02001_T_2_3_17"].C;
            D["M02001_T_2_4_18"].C
                = D["M02001_T_2_1_18"].C + D["M02001_T_2_2_18"].C + D["M02001_T_2_3_18"].C;

            // Table 5 totals are summed first because the row 4 taxes at the end of this group
            // read them.
            D["M02001_T_5_4_1"].C
                = D["M02001_T_5_1_1"].C + D["M02001_T_5_2_1"].C + D["M02001_T_5_3_1"].C;
            D["M02001_T_5_4_2"].C
                = D["M02001_T_5_1_2"].C + D["M02001_T_5_2_2"].C + D["M02001_T_5_3_2"].C;

            // Table 5 applies the rate straight to the base, with no division. Example: 10000 ×
            // 0.063 = 630 and 10000 × 0.078 = 780.
            D["M02001_T_5_1_3"].C
                = Utility.RoundDown(D["M02001_T_5_1_1"].C * 0.063M, 0);
            D["M02001_T_5_1_4"].C
                = Utility.RoundDown(D["M02001_T_5_1_2"].C * 0.078M, 0);
            D["M02001_T_5_2_3"].C
                = Utility.RoundDown(D["M02001_T_5_2_1"].C * 0.063M, 0);
            D["M02001_T_5_2_4"].C
                = Utility.RoundDown(D["M02001_T_5_2_2"].C * 0.078M, 0);
            D["M02001_T_5_3_3"].C
                = Utility.RoundDown(D["M02001_T_5_3_1"].C * 0.063M, 0);
            D["M02001_T_5_3_4"].C
                = Utility.RoundDown(D["M02001_T_5_3_2"].C * 0.078M, 0);
            // As in table 2, the row 4 tax comes from the row 4 base rather than from the row
            // taxes.
            D["M02001_T_5_4_3"].C
                = Utility.RoundDown(D["M02001_T_5_4_1"].C * 0.063M, 0);
            D["M02001_T_5_4_4"].C
                = Utility.RoundDown(D["M02001_T_5_4_2"].C * 0.078M, 0);

            // Both parts of the ratio are read once and reused by every proportional step below.
            decimal dbl_課税売上割合分子 = D["H02100_T_1_4_4"].C;
            // A zero denominator is checked at each use, so no step divides by it; in that case
            // the ratio cell and every proportional term get 0. The -11 digit argument is passed
            // to RoundDown as is, and T_3_1_1 is not read again in this method.
            decimal dbl_課税売上割合分母 = D["H02100_T_1_4_7"].C;
            //課税売上割合の処理
            D["M02001_T_3_1_1"].C
                = dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(dbl_課税売上割合分子 / dbl_課税売上割合分母, -11);

            // dbl_work is reused as the running total for three results, T_3_1_2, T_3_1_3 and
            // T_4_1_4; each starts with a plain assignment that drops the earlier sum.
            decimal dbl_work = 0; // 処理中累計用のワーク

            // Row 1 amounts in every table 2 tax column, plus the table 5 row 1 taxes, count in
            // full with no ratio applied.
            dbl_work
                = D["M02001_T_2_1_6"].C
                + D["M02001_T_2_1_7"].C
                + D["M02001_T_2_1_8"].C
                + D["M02001_T_2_1_9"].C
                + D["M02001_T_2_1_10"].C
                + D["M02001_T_2_1_11"].C
                + D["M02001_T_2_1_12"].C
                + D["M02001_T_2_1_13"].C
                + D["M02001_T_2_1_14"].C
                + D["M02001_T_2_1_15"].C
                + D["M02001_T_2_1_16"].C
                + D["M02001_T_2_1_17"].C
                + D["M02001_T_2_1_18"].C
                + D["M02001_T_5_1_3"].C
                + D["M02001_T_5_1_4"].C;

            // Row 2 amounts are scaled by the ratio in five groups, one for each rate column 6 to
            // 10, and each group is rounded on its own. Example: a group sum of 1000 with a ratio
            // of 95/100 adds 1000 × 95 ÷ 100 = 950.
            dbl_work
                += dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(
                    (D["M02001_T_2_2_6"].C + D["M02001_T_2_2_14"].C)
                    * dbl_課税売上割合分子 / dbl_課税売上割合分母,
                    0);

            dbl_work
                += dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(
                    (D["M02001_T_2_2_7"].C + D["M02001_T_2_2_15"].C)
                    * dbl_課税売上割合分子 / dbl_課税売上割合分母,
                    0);
            // Columns 11 and 16 and the table 5 0.063 tax join the 6.3 column 8, while columns 12
            // and 17 join column 9, and columns 13 and 18 plus the 0.078 tax join column 10.
            dbl_work
                += dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(
                    (D["M02001_T_2_2_8"].C + D["M02001_T_2_2_11"].C + D["M02001_T_2_2_16"].C + D["M02001_T_5_2_3"].C)
                    * dbl_課税売上割合分子 / dbl_課税売上割合分母,
                    0);
            dbl_work
                += dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(
                    (D["M02001_T_2_2_9"].C + D["M02001_T_2_2_12"].C + D["M02001_T_2_2_17"].C)
                    * dbl_課税売上割合分子 / dbl_課税売上割合分母,
                    0);
            // Row 3 is not added anywhere in this sum, so T_3_1_2 reflects only rows 1 and 2.
            dbl_work
                += dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(
                    (D["M02001_T_2_2_10"].C + D["M02001_T_2_2_13"].C + D["M02001_T_2_2_18"].C + D["M02001_T_5_2_4"].C)
                    * dbl_課税売上割合分子 / dbl_課税売上割合分母,
                    0);

            D["M02001_T_3_1_2"].C = dbl_work;

            // Starting over with = keeps T_3_1_3 independent of T_3_1_2: it scales the row 4
            // totals of the same five groups by the same ratio, rounding each group on its own.
            dbl_work
                = dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(
                    (D["M02001_T_2_4_6"].C
                    + D["M02001_T_2_4_14"].C)
                    * dbl_課税売上割合分子 / dbl_課税売上割合分母,
                    0);
            dbl_work
                += dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(
                    (D["M02001_T_2_4_7"].C
                    + D["M02001_T_2_4_15"].C)
                    * dbl_課税売上割合分子 / dbl_課税売上割合分母,
                    0);
            dbl_work
                += dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(
                    (D["M02001_T_2_4_8"].C
                    + D["M02001_T_2_4_11"].C
                    + D["M02001_T_2_4_16"].C
                    + D["M02001_T_5_4_3"].C)
                    * dbl_課税売上割合分子 / dbl_課税売上割合分母,
                    0);

            dbl_work
                += dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(
                    (D["M02001_T_2_4_9"].C
                    + D["M02001_T_2_4_12"].C
                    + D["M02001_T_2_4_17"].C)
                    * dbl_課税売上割合分子 / dbl_課税売上割合分母,
                    0);
            dbl_work
                += dbl_課税売上割合分母 == 0 ? 0 : Utility.RoundDown(
                    (D["M02001_T_2_4_10"].C
                    + D["M02001_T_2_4_13"].C
                    + D["M02001_T_2_4_18"].C
                    + D["M02001_T_5_4_4"].C)
                    * dbl_課税売上割合分子 / dbl_課税売上割合分母,
                    0);

            D["M02001_T_3_1_3"].C
                = dbl_work; // 合計

            //-----------------------------------------------------
            // 納付税額/控除不足税額処理
            if (D["M02001_T_4_1_2"].C * D["M02001_T_4_1_3"].C != 0)
            {
                dbl_work
                    = D["M02001_T_2_1_6"].C
                    + D["M02001_T_2_1_7"].C
                    + D["M02001_T_2_1_8"].C
                    + D["M02001_T_2_1_9"].C
                    + D["M02001_T_2_1_10"].C
                    + D["M02001_T_2_1_11"].C
                    + D["M02001_T_2_1_12"].C
                    + D["M02001_T_2_1_13"].C
                    + D["M02001_T_2_1_14"].C
                    + D["M02001_T_2_1_15"].C
                    + D["M02001_T_2_1_16"].C
                    + D["M02001_T_2_1_17"].C
                    + D["M02001_T_2_1_18"].C
                    + D["M02001_T_5_1_3"].C
                    + D["M02001_T_5_1_4"].C;

                // Same five groups and the same per-group rounding as above, with T_4_1_2 ÷
                // T_4_1_3 as the ratio. Example: a group sum of 2000 with values 3 and 4 adds 2000
                // × 3 ÷ 4 = 1500.
                dbl_work
                    += D["M02001_T_4_1_3"].C == 0 ? 0 : Utility.RoundDown(
                        (D["M02001_T_2_2_6"].C + D["M02001_T_2_2_14"].C)
                        * D["M02001_T_4_1_2"].C
                        / D["M02001_T_4_1_3"].C,
                        0);
                dbl_work
                    += D["M02001_T_4_1_3"].C == 0 ? 0 : Utility.RoundDown(
                        (D["M02001_T_2_2_7"].C + D["M02001_T_2_2_15"].C)
                        * D["M02001_T_4_1_2"].C
                        / D["M02001_T_4_1_3"].C,
                        0);
                dbl_work
                    += D["M02001_T_4_1_3"].C == 0 ? 0 : Utility.RoundDown(
                        (D["M02001_T_2_2_8"].C + D["M02001_T_2_2_11"].C + D["M02001_T_2_2_16"].C + D["M02001_T_5_2_3"].C)
                        * D["M02001_T_4_1_2"].C
                        / D["M02001_T_4_1_3"].C,
                        0);
                dbl_work
                    += D["M02001_T_4_1_3"].C == 0 ? 0 : Utility.RoundDown(
                        (D["M02001_T_2_2_9"].C + D["M02001_T_2_2_12"].C + D["M02001_T_2_2_17"].C)
                        * D["M02001_T_4_1_2"].C
                        / D["M02001_T_4_1_3"].C,
                        0);
                dbl_work
                    += D["M02001_T_4_1_3"].C == 0 ? 0 : Utility.RoundDown(
                        (D["M02001_T_2_2_10"].C + D["M02001_T_2_2_13"].C + D["M02001_T_2_2_18"].C + D["M02001_T_5_2_4"].C)
                        * D["M02001_T_4_1_2"].C
                        / D["M02001_T_4_1_3"].C,
                        0);

                D["M02001_T_4_1_4"].C = dbl_work; // 納付税額/控除不足税額

                // Returning here skips the reset below, so T_4_1_4 keeps the computed sum.
                return;
            }

            // In every other case 0 is stored, so a sum from an earlier call does not remain.
            D["M02001_T_4_1_4"].C = 0; // 納付税額 / 控除不足税額

        }

        // 属性値を格納する．
        // ただし，もし現在非活性で，強制プロテクトが設定されようとしているならば
        // それは無視して，非活性値を保つようにする．
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_)
        {
            // Only the pair of a current Disable and a new ForceProtect is skipped. A Disable
            // field given any other value is overwritten, and ForceProtect replaces any state
            // other than Disable.
            if ((Item_.A == FieldAttribute.Disable) && (Value_ == FieldAttribute.ForceProtect))
                return; // 値を格納せず，非活性解除しないようにする．
            Item_.A = Value_;
        }

    }
}
