using System;
using Infragistics.Win.UltraWinGrid;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// フォーム計算クラス(KZTMP1)
    /// </summary>
    public class CalculateKZTMP1 : ICalculate
    {

        /// <summary>
        /// 計算対象とする印刷テンプレートにおけるフォームID
        /// </summary>
        public string FormName
        {
            // Every key that Calculate reads or writes for this form starts with this same KZTMP1
            // prefix.
            get { return "KZTMP1"; }
        }


        /// <summary>
        /// フォーム計算処理
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {

            try
            {



                // Each target field number is its source field number minus 100 (103 to 3, 105 to
                // 5, 109 to 9, 135 to 35), and Utility.GengoNo turns the era-name text into the
                // target's value.
                D["KZTMP1_T_1_1_3"].C = Utility.GengoNo(D["KZTMP1_T_1_1_103"].S); //文書回答日 元号.年
                D["KZTMP1_T_1_1_5"].C = Utility.GengoNo(D["KZTMP1_T_1_1_105"].S); //事業年度開始 元号.年
                D["KZTMP1_T_1_1_9"].C = Utility.GengoNo(D["KZTMP1_T_1_1_109"].S); //事業年度終了 元号.年
                D["KZTMP1_T_1_1_35"].C = Utility.GengoNo(D["KZTMP1_T_1_1_135"].S); //作成基準日 元号.年

                // Appends 税務署長 to the tax office name, so an empty name leaves only the suffix.
                D["KZTMP1_T_1_1_39"].S = D["X_ZEIMUSHOzeimushoNM"].S + "税務署長";

                // An X_ZEIRISHIKBN of 0 puts the accountant's own name here, and any other value
                // puts the office name.
                D["KZTMP1_T_1_1_14"].S =
                    ((D["X_ZEIRISHIKBN"].C == 0) ?
                    D["X_ZEIRISHINM"].S : D["X_ZEIRISHIJIMUSYONM"].S);//成果品宛先税理士法人区分

                // Fields 15 to 19 pair the address and three phone parts with the office name, and
                // fields 20 to 24 repeat them with the personal name.
                D["KZTMP1_T_1_1_15"].S = D["X_ZEIRISHIJIMUSYONM"].S;
                D["KZTMP1_T_1_1_16"].S = D["X_ZEIRISHIADR"].S;
                D["KZTMP1_T_1_1_17"].S = D["X_ZEIRISHITELtel1"].S;
                D["KZTMP1_T_1_1_18"].S = D["X_ZEIRISHITELtel2"].S;
                D["KZTMP1_T_1_1_19"].S = D["X_ZEIRISHITELtel3"].S;

                D["KZTMP1_T_1_1_20"].S = D["X_ZEIRISHINM"].S;
                D["KZTMP1_T_1_1_21"].S = D["X_ZEIRISHIADR"].S;
                D["KZTMP1_T_1_1_22"].S = D["X_ZEIRISHITELtel1"].S;
                D["KZTMP1_T_1_1_23"].S = D["X_ZEIRISHITELtel2"].S;
                D["KZTMP1_T_1_1_24"].S = D["X_ZEIRISHITELtel3"].S;
                D["KZTMP1_T_1_1_25"].S = D["X_ZEIRISHISYOZOKU"].S;
                D["KZTMP1_T_1_1_26"].S = D["X_ZEIRISHISHIBU"].S;
                D["KZTMP1_T_1_1_27"].S = D["X_ZEIRISHINumber"].S;

                // The requester name is built from the whole DataManager by
                // CalculateKZDAIR.GetIraishaSimei, so any form that calls it shows the same name.
                D["KZTMP1_T_1_1_30"].S = CalculateKZDAIR.GetIraishaSimei(D);

                D["KZTMP1_T_1_1_31"].S = D["X_NOZEISHAADR"].S;
                D["KZTMP1_T_1_1_32"].S = D["X_NOZEISHATELte11"].S;
                D["KZTMP1_T_1_1_33"].S = D["X_NOZEISHATELte12"].S;
                D["KZTMP1_T_1_1_34"].S = D["X_NOZEISHATELte13"].S;
                {
                    // Variables 1 to 3 hold a slot's three caption texts, and 4 to 7 hold its four
                    // codes.
                    string taiatarenwork__1, taiatarenwork__2, taiatarenwork__3;
                    int taiatarenwork__4, taiatarenwork__5, taiatarenwork__6, taiatarenwork__7;
                    // Slot N reads its kind from table 6+N, writes captions back to that table and
                    // writes codes to row 1+N of table 8. N = 0 uses T_6 and T_8_1, and N = 1 uses
                    // T_7 and T_8_2.
                    for (int N = 0; N <= 1; N++)
                    {

                        // The reset keeps the first slot's values from reaching the second.
                        taiatarenwork__3 = taiatarenwork__2 = taiatarenwork__1 = string.Empty;
                        taiatarenwork__7 = taiatarenwork__6 = taiatarenwork__5 = taiatarenwork__4 = default(int);
                        // The match is on the exact text, full-width digits and spaces included,
                        // so any other text, empty included, falls to default.
                        switch (D["KZTMP1_T_" + System.Convert.ToString(6 + N) + "_1_1"].S)
                        {
                            case "１　自ら作成記入した帳簿書類に記載されている事項": //添付資料

                                taiatarenwork__1 = "帳簿書類の名称";
                                taiatarenwork__2 = "作成記入の基礎となった書類等"; //備考
                                taiatarenwork__3 = "";
                                taiatarenwork__4 = 1; //添付資料チェック（１）
                                taiatarenwork__5 = 1; //添付資料内容
                                taiatarenwork__6 = 1; //添付資料備考
                                taiatarenwork__7 = 0; //内容区分（１）

                                break;
                            // From this kind through 相談 the content code is one less than the
                            // check code, because kinds 1 and 2 share content code 1.
                            case "２　提示を受けた帳簿書類（備考欄の帳簿書類を除く。）に記載されている事項":

                                taiatarenwork__1 = "帳簿書類の名称";
                                taiatarenwork__2 = "備考";
                                taiatarenwork__3 = "";
                                taiatarenwork__4 = 2; //添付資料チェック（１）
                                taiatarenwork__5 = 1; //添付資料内容
                                taiatarenwork__6 = 2; //添付資料備考
                                taiatarenwork__7 = 0; //内容区分（１）

                                break;
                            // This is the only kind that fills the third caption and sets the
                            // content-kind code to 1.
                            case "３　計算し、整理した主な事項(1)":

                                taiatarenwork__1 = "区分";
                                taiatarenwork__2 = "事項";
                                taiatarenwork__3 = "備考";
                                taiatarenwork__4 = 3; //添付資料チェック（１）
                                taiatarenwork__5 = 2; //添付資料内容
                                taiatarenwork__6 = 3; //添付資料備考
                                taiatarenwork__7 = 1; //内容区分（１）

                                break;
                            case "３　計算し、整理した主な事項(2)":

                                taiatarenwork__1 = "(1)のうち顕著な増減事" + Environment.NewLine + "項";
                                taiatarenwork__2 = "増減理由";
                                taiatarenwork__3 = "";
                                taiatarenwork__4 = 4; //添付資料チェック（１）
                                taiatarenwork__5 = 3; //添付資料内容
                                taiatarenwork__6 = 4; //添付資料備考
                                taiatarenwork__7 = 0; //内容区分（１）

                                break;
                            case "３　計算し、整理した主な事項(3)":

                                taiatarenwork__1 = "(1)のうち会計処理方法" + Environment.NewLine + "に変更等があった事項";
                                taiatarenwork__2 = "変更等の理由";
                                taiatarenwork__3 = "";
                                taiatarenwork__4 = 5; //添付資料チェック（１）
                                taiatarenwork__5 = 4; //添付資料内容
                                taiatarenwork__6 = 5; //添付資料備考
                                taiatarenwork__7 = 0; //内容区分（１）

                                break;
                            case "４　相談に応じた事項":

                                taiatarenwork__1 = "事項";
                                taiatarenwork__2 = "相談の要旨";
                                taiatarenwork__3 = "";
                                taiatarenwork__4 = 6; //添付資料チェック（１）
                                taiatarenwork__5 = 5; //添付資料内容
                                taiatarenwork__6 = 6; //添付資料備考
                                taiatarenwork__7 = 0; //内容区分（１）

                                break;
                            // The first caption stays empty and the content code is 0, while the
                            // check and remark codes are both 7.
                            case "５　その他":

                                taiatarenwork__1 = "";
                                taiatarenwork__2 = "その他";
                                taiatarenwork__3 = "";
                                taiatarenwork__4 = 7; //添付資料チェック（１）
                                taiatarenwork__5 = 0; //添付資料内容
                                taiatarenwork__6 = 7; //添付資料備考
                                taiatarenwork__7 = 0; //内容区分（１）

                                break;
                            // Unmatched text gives empty captions and four zero codes.
                            default:

                                taiatarenwork__1 = "";
                                taiatarenwork__2 = "";
                                taiatarenwork__3 = "";

                                taiatarenwork__4 = 0; /* T_8*_*_1  */
                                taiatarenwork__5 = 0; /* T_8*_*_2  */
                                taiatarenwork__6 = 0; /* T_8*_*_3  */
                                taiatarenwork__7 = 0; /* T_8*_*_4  */

                                break;
                        }

                        // Captions go to row 2 of the slot's table. For example, N = 1 writes
                        // KZTMP1_T_7_1_2, _2_2 and _3_2.
                        D["KZTMP1_T_" + System.Convert.ToString(6 + N) + "_1_2"].S = taiatarenwork__1; // 添付資料（１）
                        D["KZTMP1_T_" + System.Convert.ToString(6 + N) + "_2_2"].S = taiatarenwork__2; // 添付資料内容（１）
                        D["KZTMP1_T_" + System.Convert.ToString(6 + N) + "_3_2"].S = taiatarenwork__3; // 添付資料備考（１）

                        // For N = 0 with kind 3(1) selected, T_8_1_1 to T_8_1_4 receive 3, 2, 3
                        // and 1.
                        D["KZTMP1_T_8_" + System.Convert.ToString(1 + N) + "_1"].I = taiatarenwork__4; // 添付資料チェック（１）
                        D["KZTMP1_T_8_" + System.Convert.ToString(1 + N) + "_2"].I = taiatarenwork__5; // 添付資料内容（１）
                        D["KZTMP1_T_8_" + System.Convert.ToString(1 + N) + "_3"].I = taiatarenwork__6; // 添付資料備考（１）
                        D["KZTMP1_T_8_" + System.Convert.ToString(1 + N) + "_4"].I = taiatarenwork__7; // 内容区分（１）


                    }
                }

            }
            catch (Exception Ex)
            {

                // Fields written before a failing step are not restored here, and the exception
                // passes to the caller.
                throw Ex;
            }
        }

    }
}
