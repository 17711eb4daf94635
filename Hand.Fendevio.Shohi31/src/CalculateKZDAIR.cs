/*
 * Fills the fields of a consumption tax form in a shared DataManager: Calculate reads taxpayer,
 * tax accountant and tax-period items and writes the form items derived from them back into the
 * same store. Each checkbox pair is mirrored so that a nonzero source sets the target to 5, and
 * otherwise to 0. The taxpayer name is built by GetIraishaSimei. The period dates are either
 * copied or cleared, depending on a flag. Era numbers come from era text through Utility.GengoNo.
 * Order matters because the period text items are written before GengoNo reads them, and items
 * whose attribute is Msg keep their values.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    ///消費税簡易課税選択届出書　計算クラス
    /// </summary>
    public class CalculateKZDAIR : ICalculate{
        /// <summary>
        /// 依頼者氏名（納税者の氏名）を取得する
        /// </summary>
        public static string GetIraishaSimei(DataManager D) {

            // Ret stays empty if any step below throws, so the caller receives an empty string
            // instead of an exception.
            string Ret = string.Empty;

            // The bare catch swallows every exception, whether it comes from the item lookups or
            // from the length check.
            try{
                Row Row = new Row();

                // This Cell only carries the length limit that is handed to LimitInputCheckStr.
                Cell Cell = new Cell();
                Cell.MaxInt = 60;   //  半角換算で６０バイトまで

                //納税者の氏名して全角スペースを連結
                Ret = Row.LimitInputCheckStr(Cell,
                    D["X_NOZEISHANM"].S +
                    "　" + D["X_DAIHYONM"].S);

            } catch {
                //例外無視
            }
            return Ret;
        }


        /// <summary>
        /// フォーム名を取得
        /// </summary>
        public string FormName { get { return "KZDAIR"; } }

        /// <summary>
        /// チェックボックスのＯＮ/ＯＦＦを制御
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_){

            //チェックボックスのＯＮ/ＯＦＦ制御
            D["KZDAIR_T_1_1_1"].C = (D["KZDAIR_T_1_1_2"].C != 0) ? 5 : 0;

            //１．提出先
            // 提出年月日,
            // 税務署長
            D["KZDAIR_T_1_1_5"].S = D["X_ZEIMUSHOzeimushoNM"].S + "税務署長";

            // (住所(居所)又は納税地
            //  法人、団体の場合)
            D["KZDAIR_T_1_1_6"].S = D["X_ZEIRISHIKBN"].C == 0 ? D["X_ZEIRISHINM"].S : D["X_ZEIRISHIJIMUSYONM"].S;

            // 上記内容
            // 法人の場合
            // 事務所名
            D["KZDAIR_T_1_1_7"].S = D["X_ZEIRISHIJIMUSYONM"].S;
            // 住所
            D["KZDAIR_T_1_1_8"].S = D["X_ZEIRISHIADR"].S;
            // 電話番号
            D["KZDAIR_T_1_1_9"].S = D["X_ZEIRISHITELtel1"].S;
            // The phone number is stored in three parts, and each part is copied to its own form
            // item.
            D["KZDAIR_T_1_1_10"].S = D["X_ZEIRISHITELtel2"].S;
            D["KZDAIR_T_1_1_11"].S = D["X_ZEIRISHITELtel3"].S;
            // 納税地の所属
            // 税務署		署
            D["KZDAIR_T_1_1_16"].S = D["X_ZEIRISHISYOZOKU"].S;
            // 出張所		出張所
            D["KZDAIR_T_1_1_17"].S = D["X_ZEIRISHISHIBU"].S;
            // 個人番号又は法人番号
            D["KZDAIR_T_1_1_18"].S = D["X_ZEIRISHIKBN"].C == 0 ? D["X_ZEIRISHINumber"].S : D["X_ZEIRISHIHOJINNumber"].S;

            //２．納税者
            // （代理人に依頼する場合の記入欄）
            //チェックボックスのＯＮ/ＯＦＦ制御
            D["KZDAIR_T_2_1_2"].C = (D["KZDAIR_T_2_1_3"].C != 0) ? 5 : 0;

            // 上記の代理人
            // 上記代理人氏名又は名称
            //納税者が法人である場合には、括弧してその法人の代表者の氏名
            //代表者の氏名欄は利用しない
            D["KZDAIR_T_2_1_6"].S = GetIraishaSimei(D);
            // 所在地(住所)
            D["KZDAIR_T_2_1_7"].S = D["X_NOZEISHAADR"].S;
            // 電話番号
            D["KZDAIR_T_2_1_8"].S = D["X_NOZEISHATELte11"].S;
            // The taxpayer phone number is copied the same way, one item per part.
            D["KZDAIR_T_2_1_9"].S = D["X_NOZEISHATELte12"].S;
            D["KZDAIR_T_2_1_10"].S = D["X_NOZEISHATELte13"].S;

            //３．該当届出書
            // (1) 消費税簡易課税制度選択届出書
            //適用開始課税期間
            D["KZDAIR_T_5_3_102"].S = D["KZDAIR_T_5_3_1"].C == 1 ? D["K01000_T_1_1_60"].S : "";
            // The date items test the flag through I, while the text line above tests it through
            // C; both compare with 1. When the flag is 1, year, month and day come from the start
            // of the tax period; otherwise they are set to 0.
            if (D["KZDAIR_T_5_3_1"].I == 1){
                // An item whose attribute is Msg is skipped in both branches, so it keeps its
                // current value.
                if (D["KZDAIR_T_5_3_3"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_3"].I = D["X_KAZEIKIKANFROMyy"].I;
                if (D["KZDAIR_T_5_3_4"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_4"].I = D["X_KAZEIKIKANFROMmm"].I;
                if (D["KZDAIR_T_5_3_5"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_5"].I = D["X_KAZEIKIKANFROMdd"].I;
            }else{
                if (D["KZDAIR_T_5_3_3"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_3"].I = 0;
                if (D["KZDAIR_T_5_3_4"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_4"].I = 0;
                if (D["KZDAIR_T_5_3_5"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_5"].I = 0;
            }
            //適用終了課税期間
            D["KZDAIR_T_5_3_106"].S = D["KZDAIR_T_5_3_1"].C == 1 ? D["K01000_T_1_1_61"].S : "";
            // The end date follows the same rule as the start date, copying from the end of the
            // tax period or clearing to 0.
            if (D["KZDAIR_T_5_3_1"].I == 1){
                if (D["KZDAIR_T_5_3_7"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_7"].I = D["X_KAZEIKIKANTOyy"].I;
                if (D["KZDAIR_T_5_3_8"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_8"].I = D["X_KAZEIKIKANTOmm"].I;
                if (D["KZDAIR_T_5_3_9"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_9"].I = D["X_KAZEIKIKANTOdd"].I;
            }else{
                if (D["KZDAIR_T_5_3_7"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_7"].I = 0;
                if (D["KZDAIR_T_5_3_8"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_8"].I = 0;
                if (D["KZDAIR_T_5_3_9"].A != FieldAttribute.Msg)
                    D["KZDAIR_T_5_3_9"].I = 0;
            }

            //これ以前

            //事業年度開始 元号Ｎｏ（西暦、大正...）
            D["KZDAIR_T_5_1_2"].C = Utility.GengoNo(D["KZDAIR_T_5_1_102"].S);

            //これまで
            D["KZDAIR_T_5_2_2"].C = Utility.GengoNo(D["KZDAIR_T_5_2_102"].S);

            // GengoNo turns each era text item into a number that is stored in the paired item's
            // C.
            D["KZDAIR_T_5_2_6"].C = Utility.GengoNo(D["KZDAIR_T_5_2_106"].S);

            //２．適用を受けようとする課税期間
            D["KZDAIR_T_5_3_2"].C = Utility.GengoNo(D["KZDAIR_T_5_3_102"].S);
            // This reads T_5_3_106, which is set earlier in this method, so it must stay after
            // that assignment to reflect the same pass.
            D["KZDAIR_T_5_3_6"].C = Utility.GengoNo(D["KZDAIR_T_5_3_106"].S);

            //３(2) 消費税簡易課税制度不適用届出書
            D["KZDAIR_T_5_4_2"].C = Utility.GengoNo(D["KZDAIR_T_5_4_102"].S);
            D["KZDAIR_T_5_4_6"].C = Utility.GengoNo(D["KZDAIR_T_5_4_106"].S);
        }

        /// <summary>
        /// Applies an attribute with one exception: an item already marked Msg is not changed to
        /// Nyuryoku. Every other combination overwrites the attribute, including setting Msg.
        /// </summary>
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_) {
            if (Item_.A == FieldAttribute.Msg && Value_ == FieldAttribute.Nyuryoku) {
                // Returning early here keeps the Msg attribute on the item.
                return;
            }
            Item_.A = Value_;
        }
    }
}
