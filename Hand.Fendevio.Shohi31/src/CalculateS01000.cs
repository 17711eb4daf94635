//**********************************************
//　計算モジュール（確定申告書（第二表７行目以下、第五表）入力）
//**********************************************

using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31 {
    /// <summary>
    /// 計算モジュールクラス（S01000）
    /// </summary>
    public class CalculateS01000 : ICalculate {

        /// <summary>
        /// フォーム名
        /// </summary>
        /// <remarks>処理メニュー識別用</remarks>
        public string FormName {
            // Recomputes the S01000 return fields in the shared DataManager and sets which of them
            // the user may edit. Throughout, a 1 in K01000_T_1_1_27 picks M01000/H02000 items as
            // sources and any other value picks H01000/H02200 items. The filing category
            // X_SHINKOKUKBNkubunCD decides which refund, payment and total lines are filled or
            // zeroed. The attribute blocks at the top must run before the amounts, because the
            // editable totals S01000_T_1_1_10 and S01000_T_2_1_5 are kept or zeroed by the
            // attribute just assigned. The method ends by mapping bank-account text to numeric
            // codes and writing 要 or 非 into K01000_T_1_1_36.
            get { return "S01000"; }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="D">全データを格納したデータ管理クラス</param>
        /// <param name="eventArgs_">イベント引数</param>
        public void Calculate(DataManager D, EventArgs eventArgs_) {

            // A 1 in K01000_T_1_1_27 disables the S01000_T_5 sales and base fields and opens the
            // S01000_T_1_1 tax fields; any other value does the reverse.
            if (D["K01000_T_1_1_27"].C == 1) {//  課税標準額に対する消費税額の計算割合特例適用

                //    課税標準額に対する消費税額の計算特例を適用する場合の入力不可 
                this.SetFieldAttribute(D["S01000_T_5_2_2"], FieldAttribute.Disable);//　課税資産譲渡等の対価の額【消】B
                this.SetFieldAttribute(D["S01000_T_5_2_1"], FieldAttribute.Disable);//　課税資産譲渡等の対価の額【地】B
                this.SetFieldAttribute(D["S01000_T_5_2_5"], FieldAttribute.Disable);//　課税標準額【消】E
                this.SetFieldAttribute(D["S01000_T_5_2_4"], FieldAttribute.Disable);//　課税標準額【地】E
                this.SetFieldAttribute(D["S01000_T_5_3_1"], FieldAttribute.Disable);//　貸倒回収額


                //    課税標準額に対する消費税額の計算特例を適用する場合の入力可 
                this.SetFieldAttribute(D["S01000_T_1_1_1"], FieldAttribute.Special);//　課される消費税額の計算の基礎となる消費税額
                this.SetFieldAttribute(D["S01000_T_1_1_5"], FieldAttribute.Special);//　課税標準額に対する消費税額
                this.SetFieldAttribute(D["S01000_T_1_1_6"], FieldAttribute.Input);//　　①

                //    課税標準額に対する消費税額の計算特例を適用する場合の個人の入力 
                if (D["S01000_T_3_1_5"].C == 1) {
                    // Editability of S01000_T_1_1_2 follows S01000_T_3_1_5: 1 gives Special, 0
                    // gives Input, and any other value leaves the attribute unchanged.
                    this.SetFieldAttribute(D["S01000_T_1_1_2"], FieldAttribute.Special);//　控除対象仕入れ税額
                } else if (D["S01000_T_3_1_5"].C == 0) {
                    this.SetFieldAttribute(D["S01000_T_1_1_2"], FieldAttribute.Input);//　控除対象仕入れ税額
                }
            } else {
                //    課税標準額に対する消費税額の計算特例を適用しない場合の入力不可 
                this.SetFieldAttribute(D["S01000_T_1_1_1"], FieldAttribute.Disable);//　課される消費税額の計算の基礎となる消費税額
                this.SetFieldAttribute(D["S01000_T_1_1_2"], FieldAttribute.Disable);//　控除対象仕入れ税額
                this.SetFieldAttribute(D["S01000_T_1_1_5"], FieldAttribute.Disable);//　課税標準額に対する消費税額
                this.SetFieldAttribute(D["S01000_T_1_1_6"], FieldAttribute.Disable);//　　①

                //    課税標準額に対する消費税額の計算特例を適用しない場合の入力可 
                this.SetFieldAttribute(D["S01000_T_5_2_2"], FieldAttribute.Special);//　課税資産譲渡等の対価の額【消】B
                this.SetFieldAttribute(D["S01000_T_5_2_5"], FieldAttribute.Special);//　課税標準額【消】E
                this.SetFieldAttribute(D["S01000_T_5_2_1"], FieldAttribute.Special);//　課税資産譲渡等の対価の額【地】B
                this.SetFieldAttribute(D["S01000_T_5_2_4"], FieldAttribute.Special);//　課税標準額【地】E
                this.SetFieldAttribute(D["S01000_T_5_3_1"], FieldAttribute.Special);//　貸倒回収額

            }

            //　申告区分　＝　２（仮決算）、４（更正の請求）の場合
            if (D["X_SHINKOKUKBNkubunCD"].C == 2 || D["X_SHINKOKUKBNkubunCD"].C == 4) {

                // Categories 2 and 4 lock both totals. The keep-or-zero checks further down read
                // these attributes, so this block has to run before the amounts are computed.
                this.SetFieldAttribute(D["S01000_T_1_1_10"], FieldAttribute.Disable);//　⑧差引かれる税額の合計額
                this.SetFieldAttribute(D["S01000_T_2_1_5"], FieldAttribute.Disable);//　納付する消費税額

            } else {
                this.SetFieldAttribute(D["S01000_T_1_1_10"], FieldAttribute.Input);//　⑧差引かれる税額の合計額
                this.SetFieldAttribute(D["S01000_T_2_1_5"], FieldAttribute.Input);//　納付する消費税額

            }

            // The base amount has three sources. When K01000_T_1_1_39 is 0, it is M01000_T_2_1_6
            // under the special flag, or H01000_T_1_3_3 otherwise. When it is nonzero, it is
            // copied from S01500_T_1_1_1, so CalculateS01500's result must be current before this
            // runs. The next steps reuse this value, so it must be set first.
            if (D["K01000_T_1_1_39"].C == 0) {

                if (D["K01000_T_1_1_27"].C == 1) {
                    // 　課される消費税額の計算の基礎となる消費税額
                    D["S01000_T_1_1_1"].C = D["M01000_T_2_1_6"].C;
                    // Only this branch also rewrites the display string SS, from Utility.RoundDown
                    // with 3 as the second argument; the other branches change C alone.
                    D["S01000_T_1_1_1"].SS = Convert.ToString(Utility.RoundDown(D["S01000_T_1_1_1"].C, 3));

                } else {
                    D["S01000_T_1_1_1"].C = D["H01000_T_1_3_3"].C;

                }
            } else {
                D["S01000_T_1_1_1"].C = D["S01500_T_1_1_1"].C;
            }

            //　控除対象仕入れ税額
            D["S01000_T_1_1_2"].C = (D["K01000_T_1_1_27"].C == 1 ? D["S01000_T_1_1_1"].C * 0.063M : D["H01000_T_1_3_6"].C);

            //　返還等対価に係る税額
            D["S01000_T_1_1_3"].C = (D["K01000_T_1_1_27"].C == 1 ? D["H02000_T_1_2_15"].C + D["H02000_T_1_2_16"].C : D["H01000_T_1_3_7"].C);

            //　貸倒れに係る税額
            D["S01000_T_1_1_4"].C = (D["K01000_T_1_1_27"].C == 1 ? D["H02000_T_1_2_14"].C : D["H01000_T_1_3_8"].C);

            // When K01000_T_1_1_39 is nonzero, this tax is copied from S01500_T_1_1_4. Otherwise,
            // under the special flag, it is M01000_T_2_2_6 × 0.063 through RoundDown, so 2,000,000
            // gives 126,000.
            if (D["K01000_T_1_1_39"].C == 0) {

                //　課税標準額に対する消費税額
                D["S01000_T_1_1_5"].C = (D["K01000_T_1_1_27"].C == 1 ? Utility.RoundDown(D["M01000_T_2_2_6"].C * 0.063M, 0) : D["H01000_T_1_3_9"].C);

            } else {
                D["S01000_T_1_1_5"].C = D["S01500_T_1_1_4"].C;
            }
            //　特例計算適用時の地方消費税額
            D["S01000_T_1_1_6"].C = D["H01000_T_1_3_10"].C;


            //　控除対象仕入れ税額等の計
            D["S01000_T_1_1_7"].C = D["S01000_T_1_1_4"].C + D["S01000_T_1_1_5"].C + D["S01000_T_1_1_6"].C;

            //　控除不足還付税額
            D["S01000_T_1_1_8"].C = D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 3 ? Math.Max(D["S01000_T_1_1_7"].C - D["S01000_T_1_1_2"].C - D["S01000_T_1_1_3"].C, 0) : 0;

            //　中間納付税額
            D["S01000_T_1_1_9"].C = Utility.RoundDown(Math.Max(D["S01000_T_1_1_2"].C + D["S01000_T_1_1_3"].C - D["S01000_T_1_1_7"].C, 0), 2);

            // The refund S01000_T_1_1_8 and the interim amount S01000_T_1_1_9 above mirror each
            // other. With S01000_T_1_1_7 = 100,000 and S01000_T_1_1_2 + S01000_T_1_1_3 = 150,000,
            // the refund is 0 and the interim amount starts from 50,000. The total S01000_T_1_1_10
            // is kept only if the top block left it editable.
            if (D["S01000_T_1_1_10"].A == FieldAttribute.Input || D["S01000_T_1_1_10"].A == FieldAttribute.InputMust) {

                // The entered value stays in C; only SS is rewritten, from RoundDown of C with 2
                // as the second argument.
                D["S01000_T_1_1_10"].SS = Convert.ToString(Utility.RoundDown(D["S01000_T_1_1_10"].C, 2));

            } else {
                // A locked total becomes 0, so with S01000_T_1_1_9 at 50,000, S01000_T_1_1_11
                // becomes 50,000 and S01000_T_1_1_12 becomes 0.
                D["S01000_T_1_1_10"].C = 0;

            }

            //　差引税額
            D["S01000_T_1_1_11"].C = Math.Max(D["S01000_T_1_1_9"].C - D["S01000_T_1_1_10"].C, 0);

            //　還付税額
            D["S01000_T_1_1_12"].C = Math.Max(D["S01000_T_1_1_10"].C - D["S01000_T_1_1_9"].C, 0);

            //　納める地方消費税の特別控除を受けた消費税の納税額の合計額
            D["S01000_T_1_1_13"].C = 0;

            //　納付地方消費税額
            D["S01000_T_1_1_14"].C = D["X_SHINKOKUKBNkubunCD"].C == 3 || D["X_SHINKOKUKBNkubunCD"].C == 4 ? Utility.RoundDown(D["S01000_T_1_1_11"].C - D["S01000_T_1_1_8"].C - D["S01000_T_1_1_12"].C - D["S01000_T_1_1_13"].C, 2) : 0;

            //　中間納付譲渡割額
            D["S01000_T_1_1_15"].C = D["K01000_T_1_1_27"].C == 1 ? D["H02000_T_1_3_4"].C : D["H02200_T_1_3_4"].C;

            //　還付額
            D["S01000_T_1_1_16"].C = D["K01000_T_1_1_27"].C == 1 ? D["H02000_T_1_3_7"].C : D["H02200_T_1_3_7"].C;

            // Under the special flag, S01000_T_2_1_1 repeats the refund S01000_T_1_1_8 for
            // categories 1 and 3 and is 0 otherwise. Without the flag, it is H01000_T_1_3_17
            // negated through NegativeToZero. The 17/63 step after this reads the value, e.g.
            // 63,000 × 17 / 63 = 17,000.
            if (D["K01000_T_1_1_27"].C == 1) {

                //　地方消費税
                D["S01000_T_2_1_1"].C = (D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 3 ? D["S01000_T_1_1_8"].C : 0);

            } else {

                //　地方消費税
                D["S01000_T_2_1_1"].C = Utility.NegativeToZero(D["H01000_T_1_3_17"].C * -1);
            }

            //　基準となる消費税額
            D["S01000_T_2_1_2"].C = D["K01000_T_1_1_27"].C == 1 ? D["S01000_T_1_1_9"].C : Utility.NegativeToZero(Utility.RoundDown(D["H01000_T_1_3_17"].C, 2));
            //　納める消費税の特別控除を受けた地方消費税の納税額
            D["S01000_T_2_1_3"].C = D["K01000_T_1_1_27"].C == 1 ? Utility.RoundDown(D["S01000_T_2_1_1"].C * 17 / 63, 0) : Utility.NegativeToZero(D["H01000_T_1_3_20"].C * -1);

            //　納める地方消費税の特別控除を受けた消費税の納税額
            D["S01000_T_2_1_4"].C = D["K01000_T_1_1_27"].C == 1 ? Utility.RoundDown(D["S01000_T_2_1_2"].C * 17 / 63, 2) : Utility.NegativeToZero(Utility.RoundDown(D["H01000_T_1_3_20"].C, 2));

            // This applies the same keep-or-zero rule as S01000_T_1_1_10. With S01000_T_2_1_4 =
            // 17,000 and 5,000 entered, S01000_T_2_1_6 becomes 12,000 and S01000_T_2_1_7 becomes
            // 0. S01000_T_2_1_10 then nets these for categories 1 and 2, and otherwise sums
            // S01000_T_1_1_14 and S01000_T_2_1_9.
            if (D["S01000_T_2_1_5"].A == FieldAttribute.Input || D["S01000_T_2_1_5"].A == FieldAttribute.InputMust) {

                D["S01000_T_2_1_5"].SS = Convert.ToString(Utility.RoundDown(D["S01000_T_2_1_5"].C, 2));

            } else {
                D["S01000_T_2_1_5"].C = 0;

            }
            //　差引税額 
            D["S01000_T_2_1_6"].C = Math.Max(D["S01000_T_2_1_4"].C - D["S01000_T_2_1_5"].C, 0);
            //　納付譲渡割額 
            D["S01000_T_2_1_7"].C = Math.Max(D["S01000_T_2_1_5"].C - D["S01000_T_2_1_4"].C, 0);
            //　納める消費税の特別控除を受けた消費税の納税額の合計額 
            D["S01000_T_2_1_8"].C = 0;

            //　納付する地方消費税
            D["S01000_T_2_1_9"].C = D["X_SHINKOKUKBNkubunCD"].C == 3 || D["X_SHINKOKUKBNkubunCD"].C == 4 ? Utility.RoundDown(D["S01000_T_2_1_6"].C - D["S01000_T_2_1_3"].C - D["S01000_T_2_1_7"].C - D["S01000_T_2_1_8"].C, 2) : 0;

            //　差引納付税額
            D["S01000_T_2_1_10"].C = D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 2 ? D["S01000_T_1_1_11"].C + D["S01000_T_2_1_6"].C - D["S01000_T_1_1_8"].C - D["S01000_T_1_1_12"].C - D["S01000_T_2_1_3"].C - D["S01000_T_2_1_7"].C : D["S01000_T_1_1_14"].C + D["S01000_T_2_1_9"].C;


            // Each of the three blocks below pairs an attribute with a code in S01000_T_4_1_4 to
            // S01000_T_4_1_6. They read H02000 items under the special flag and H02200 items
            // otherwise. Disable always goes with code 1 and Optional with code 2.
            if (D["K01000_T_1_1_27"].C == 1) {

                // The lock applies only when the source _4_1_1 value is 1 and M02000_T_1_1_1 is 0;
                // every other combination gives Optional.
                if (D["H02000_T_1_4_1"].C == 1 && D["M02000_T_1_1_1"].C == 0) {

                    this.SetFieldAttribute(D["S01000_T_4_1_1"], FieldAttribute.Disable);//　口座振替
                    D["S01000_T_4_1_4"].C = 1;//　口座振替False:1,True:2

                } else {
                    this.SetFieldAttribute(D["S01000_T_4_1_1"], FieldAttribute.Optional);//　口座振替
                    D["S01000_T_4_1_4"].C = 2;//　口座振替False:1,True:2
                }
            } else {
                if (D["H02200_T_1_4_1"].C == 1 && D["M02000_T_1_1_1"].C == 0) {

                    this.SetFieldAttribute(D["S01000_T_4_1_1"], FieldAttribute.Disable);//　口座振替
                    D["S01000_T_4_1_4"].C = 1;//　口座振替False:1,True:2

                } else {
                    this.SetFieldAttribute(D["S01000_T_4_1_1"], FieldAttribute.Optional);//　口座振替
                    D["S01000_T_4_1_4"].C = 2;//　口座振替False:1,True:2
                }
            }

            // This block needs M02000_T_1_1_1 to be 1. So when the source value is 1 and
            // M02000_T_1_1_1 is 0 or 1, exactly one of S01000_T_4_1_1 and S01000_T_4_1_2 ends up
            // disabled.
            if (D["K01000_T_1_1_27"].C == 1) {
                if (D["H02000_T_1_4_1"].C == 1 && D["M02000_T_1_1_1"].C == 1) {

                    this.SetFieldAttribute(D["S01000_T_4_1_2"], FieldAttribute.Disable);//　振替依頼書提出増O
                    D["S01000_T_4_1_5"].C = 1;//　振替依頼書提出有無False:1,True:2

                } else {
                    this.SetFieldAttribute(D["S01000_T_4_1_2"], FieldAttribute.Optional);//　振替依頼書提出増O
                    D["S01000_T_4_1_5"].C = 2;//　振替依頼書提出有無False:1,True:2
                }

            } else {
                if (D["H02200_T_1_4_1"].C == 1 && D["M02000_T_1_1_1"].C == 1) {

                    this.SetFieldAttribute(D["S01000_T_4_1_2"], FieldAttribute.Disable);//　振替依頼書提出増O
                    D["S01000_T_4_1_5"].C = 1;//　振替依頼書提出有無False:1,True:2

                } else {
                    this.SetFieldAttribute(D["S01000_T_4_1_2"], FieldAttribute.Optional);//　振替依頼書提出増O
                    D["S01000_T_4_1_5"].C = 2;//　振替依頼書提出有無False:1,True:2
                }

            }

            if (D["K01000_T_1_1_27"].C == 1) {
                // This lock depends on the source value alone: 0 disables S01000_T_4_1_3 and sets
                // code 1.
                if (D["H02000_T_1_4_1"].C == 0) {

                    this.SetFieldAttribute(D["S01000_T_4_1_3"], FieldAttribute.Disable);//　振替口座ワーク
                    D["S01000_T_4_1_6"].C = 1;//　税理士関与False:1,True:2

                } else {
                    this.SetFieldAttribute(D["S01000_T_4_1_3"], FieldAttribute.Optional);//　振替口座ワーク
                    D["S01000_T_4_1_6"].C = 2;//　税理士関与False:1,True:2
                }

            } else {
                if (D["H02200_T_1_4_1"].C == 0) {

                    this.SetFieldAttribute(D["S01000_T_4_1_3"], FieldAttribute.Disable);//　振替口座ワーク
                    D["S01000_T_4_1_6"].C = 1;//　税理士関与False:1,True:2

                } else {
                    this.SetFieldAttribute(D["S01000_T_4_1_3"], FieldAttribute.Optional);//　振替口座ワーク
                    D["S01000_T_4_1_6"].C = 2;//　税理士関与False:1,True:2
                }

            }


            //　課税売上高４％適用分税込み合計額
            D["S01000_T_5_2_1"].C = (D["K01000_T_1_1_27"].C == 1 ? 0 : D["H01000_T_1_2_1"].C);

            // The value was overwritten just above. Only an InputMust field also gets SS rebuilt;
            // for other attributes SS keeps its old text.
            if (D["S01000_T_5_2_1"].A == FieldAttribute.InputMust) {
                D["S01000_T_5_2_1"].SS = Convert.ToString(Utility.RoundDown(D["S01000_T_5_2_1"].C, 3));
            }

            //　課税売上高6.3%適用分税込み合計額
            D["S01000_T_5_2_2"].C = (D["K01000_T_1_1_27"].C == 1 ? 0 : D["H01000_T_1_1_1"].C);

            if (D["S01000_T_5_2_2"].A == FieldAttribute.InputMust) {
                D["S01000_T_5_2_2"].SS = Convert.ToString(Utility.RoundDown(D["S01000_T_5_2_2"].C, 3));
            }


            //　消費税額　課税標準額に対する消費税額
            D["S01000_T_5_2_8"].C = (D["K01000_T_1_1_27"].I == 1 ? D["S01000_T_1_1_1"].C : D["H01000_T_1_4_1"].C);

            if (D["S01000_T_5_2_8"].A == FieldAttribute.InputMust) {
                D["S01000_T_5_2_8"].SS = Convert.ToString(Utility.RoundDown(D["S01000_T_5_2_8"].C, 3));
            }


            //　課税売上高4％適用分　控除税額
            D["S01000_T_5_2_4"].C = (D["K01000_T_1_1_27"].C == 1 ? 0 : D["H01000_T_1_2_3"].C);


            //　課税売上高6.3%適用分　控除税額
            D["S01000_T_5_2_5"].C = (D["K01000_T_1_1_27"].C == 1 ? 0 : D["H01000_T_1_1_3"].C);

            //　控除税額　控除対象仕入税額
            D["S01000_T_5_2_9"].C = (D["K01000_T_1_1_27"].I == 1 ? D["S01000_T_1_1_2"].C : D["H01000_T_1_4_2"].C);

            //　個人事業主用適格請求書発行事業者非該当事業者かを保存
            D["S01000_T_5_4_1"].S = (D["K01000_T_1_1_39"].C == 0 ? "無" : "有");


            //　地方消費税　課税標準額
            D["S01000_T_5_2_7"].C = Utility.RoundUp(D["K01000_T_1_1_25"].C, 3);

            //　控除不足還付税額又は納税額
            D["S01000_T_5_3_1"].C = (D["K01000_T_1_1_27"].I == 1 ? 0 : (D["X_SHINKOKUKBNkubunCD"].I == 1 || D["X_SHINKOKUKBNkubunCD"].I == 3 ? (D["H01000_T_1_2_12"].C * -1) + D["H01000_T_1_2_13"].C : D["S01000_T_2_1_2"].C == 0 ? 0 : (D["H01000_T_1_2_12"].C * -1) + D["H01000_T_1_2_13"].C));

            //　地方消費税　控除不足還付税額又は納税額
            D["S01000_T_5_3_2"].C = (D["K01000_T_1_1_27"].C == 1 ? D["S01000_T_2_1_1"].C * -1 + D["S01000_T_2_1_2"].C : (D["X_SHINKOKUKBNkubunCD"].I == 1 || D["X_SHINKOKUKBNkubunCD"].I == 3 ? (D["H01000_T_1_4_10"].C * -1) + D["H01000_T_1_4_11"].C : D["S01000_T_2_1_2"].C == 0 ? 0 : (D["H01000_T_1_4_10"].C * -1) + D["H01000_T_1_4_11"].C));

            // S01000_T_6_1_1 sets the entry mode. 0 opens the name, type and number fields and
            // locks the three code fields, and 1 does the opposite. Any other value leaves every
            // attribute as it was, and the clearing below follows whatever is set.
            if (D["S01000_T_6_1_1"].C == 0) {

                this.SetFieldAttribute(D["S01000_T_6_1_2"], FieldAttribute.Input);//　金融機関名称
                this.SetFieldAttribute(D["S01000_T_6_1_3"], FieldAttribute.Input);//　金融機関種類
                this.SetFieldAttribute(D["S01000_T_6_1_5"], FieldAttribute.Input);//　支店等名称
                this.SetFieldAttribute(D["S01000_T_6_1_6"], FieldAttribute.Input);//　支店等種類
                this.SetFieldAttribute(D["S01000_T_6_1_8"], FieldAttribute.Input);//　預金種類
                this.SetFieldAttribute(D["S01000_T_6_1_10"], FieldAttribute.Input);//　口座番号

                this.SetFieldAttribute(D["S01000_T_6_1_11"], FieldAttribute.Disable);//　金融機関番号
                this.SetFieldAttribute(D["S01000_T_6_1_12"], FieldAttribute.Disable);//　金融機関コード
                this.SetFieldAttribute(D["S01000_T_6_1_13"], FieldAttribute.Disable);//　支店コード


            } else if (D["S01000_T_6_1_1"].C == 1) {

                this.SetFieldAttribute(D["S01000_T_6_1_11"], FieldAttribute.Input);//　金融機関番号
                this.SetFieldAttribute(D["S01000_T_6_1_12"], FieldAttribute.Input);//　金融機関コード
                this.SetFieldAttribute(D["S01000_T_6_1_13"], FieldAttribute.Input);//　支店コード

                this.SetFieldAttribute(D["S01000_T_6_1_2"], FieldAttribute.Disable);//　金融機関名称
                this.SetFieldAttribute(D["S01000_T_6_1_3"], FieldAttribute.Disable);//　金融機関種類
                this.SetFieldAttribute(D["S01000_T_6_1_5"], FieldAttribute.Disable);//　支店等名称
                this.SetFieldAttribute(D["S01000_T_6_1_6"], FieldAttribute.Disable);//　支店等種類
                this.SetFieldAttribute(D["S01000_T_6_1_8"], FieldAttribute.Disable);//　預金種類
                this.SetFieldAttribute(D["S01000_T_6_1_10"], FieldAttribute.Disable);//　口座番号
            }



            // Each locked field's text is emptied before its switch, so a locked type field falls
            // into the "" case and its code becomes 0.
            if (D["S01000_T_6_1_2"].A == FieldAttribute.Disable) { D["S01000_T_6_1_2"].S = ""; }

            if (D["S01000_T_6_1_3"].A == FieldAttribute.Disable) { D["S01000_T_6_1_3"].S = ""; }
            // 銀行 to 漁協 map to 1–5. Text matching no case leaves S01000_T_6_1_4 with its earlier
            // value.
            switch (D["S01000_T_6_1_3"].S) {

                case "":
                    D["S01000_T_6_1_4"].C = 0;
                    //　空白
                    break;

                case "銀行":
                    D["S01000_T_6_1_4"].C = 1;

                    break;

                case "金庫":
                    D["S01000_T_6_1_4"].C = 2;
                    break;

                case "組合":
                    D["S01000_T_6_1_4"].C = 3;
                    break;

                case "農協":
                    D["S01000_T_6_1_4"].C = 4;
                    break;

                case "漁協":
                    D["S01000_T_6_1_4"].C = 5;
                    break;

            }


            if (D["S01000_T_6_1_5"].A == FieldAttribute.Disable) { D["S01000_T_6_1_5"].S = ""; }

            if (D["S01000_T_6_1_6"].A == FieldAttribute.Disable) { D["S01000_T_6_1_6"].S = ""; }
            // 本店 to 出張所 map to 1–5 and 上記以外 to 9; unmatched text leaves S01000_T_6_1_7 unchanged.
            switch (D["S01000_T_6_1_6"].S) {

                case "":
                    D["S01000_T_6_1_7"].C = 0;
                    break;

                case "本店":
                    D["S01000_T_6_1_7"].C = 1;
                    break;

                case "支店":
                    D["S01000_T_6_1_7"].C = 2;
                    break;

                case "本所":
                    D["S01000_T_6_1_7"].C = 3;
                    break;

                case "支所":
                    D["S01000_T_6_1_7"].C = 4;
                    break;

                case "出張所":
                    D["S01000_T_6_1_7"].C = 5;
                    break;

                case "上記以外":
                    D["S01000_T_6_1_7"].C = 9;
                    break;

            }

            if (D["S01000_T_6_1_8"].A == FieldAttribute.Disable) { D["S01000_T_6_1_8"].S = ""; }
            // 普通 to 貯蓄 map to 1–6 and その他 to 9; unmatched text leaves S01000_T_6_1_9 unchanged.
            switch (D["S01000_T_6_1_8"].S) {

                case "":
                    D["S01000_T_6_1_9"].C = 0;

                    break;

                case "普通":
                    D["S01000_T_6_1_9"].C = 1;

                    break;

                case "当座":
                    D["S01000_T_6_1_9"].C = 2;

                    break;

                case "納税準備":
                    D["S01000_T_6_1_9"].C = 3;

                    break;

                case "通知":
                    D["S01000_T_6_1_9"].C = 4;

                    break;

                case "別段":
                    D["S01000_T_6_1_9"].C = 5;

                    break;

                case "貯蓄":
                    D["S01000_T_6_1_9"].C = 6;

                    break;

                case "その他":
                    D["S01000_T_6_1_9"].C = 9;

                    break;

            }

            // These four have no code field, so locking only clears their text; switching
            // S01000_T_6_1_1 discards what was entered on the other side.
            if (D["S01000_T_6_1_10"].A == FieldAttribute.Disable) { D["S01000_T_6_1_10"].S = ""; }

            if (D["S01000_T_6_1_11"].A == FieldAttribute.Disable) { D["S01000_T_6_1_11"].S = ""; }

            if (D["S01000_T_6_1_12"].A == FieldAttribute.Disable) { D["S01000_T_6_1_12"].S = ""; }

            if (D["S01000_T_6_1_13"].A == FieldAttribute.Disable) { D["S01000_T_6_1_13"].S = ""; }

            // A 0 in K01000_T_1_1_31 gives 非 with no arithmetic. Otherwise S01000_T_1_1_9 is
            // divided by K01000_T_1_1_35 through Utility.CalcDivision.
            if (D["K01000_T_1_1_31"].I == 0) {
                D["K01000_T_1_1_36"].S = "非";
            } else {

                // The rounded quotient times 6 must exceed 240,000. A quotient of 50,000 gives
                // 300,000 and 要, while 40,000 gives exactly 240,000 and 非, since equality does not
                // count.
                if (Utility.RoundDown(Utility.CalcDivision(D["S01000_T_1_1_9"].C, D["K01000_T_1_1_35"].C), 0) * 6.0M > 240000.0M) {
                    D["K01000_T_1_1_36"].S = "要";

                } else {
                    D["K01000_T_1_1_36"].S = "非";

                }


            }
        }

        // frmMainで設定したフィールド属性を再設定する時、
        //特例を除き、必須はセット禁止中止
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_) {
            // Special never replaces InputMust, so a mandatory field stays mandatory when a block
            // asks for Special. Input, Optional and Disable still overwrite it.
            if (Item_.A == FieldAttribute.InputMust && Value_ == FieldAttribute.Special) {
                return;
            }
            Item_.A = Value_;
        }

    }

}
