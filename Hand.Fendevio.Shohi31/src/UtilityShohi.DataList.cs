using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public static partial class UtilityShohi
    {
        /// <summary>
        /// The tax accountant's fields, as the data list of the bulk change (税理士基本情報一括変更) shows them and
        /// writes them into the chosen data sets.
        /// </summary>
        public static List<DataListColumn> DataListSetting
        {
            get
            {
                return new List<DataListColumn>
                {
                    new DataListColumn("X_ZEIRISHINM", "税理士氏名"),
                    new DataListColumn("X_ZEIRISHIJIMUSYONM", "事務所名"),
                    new DataListColumn("X_ZEIRISHIKBN", "税理士区分"),
                    new DataListColumn("X_ZEIRISHIKATAGAKI", "肩書"),
                    new DataListColumn("X_ZEIRISHITYOKUSETUZYUNIN", "直接受任"),
                    new DataListColumn("X_ZEIRISHIADR", "所在地"),
                    new DataListColumn("X_ZEIRISHITELtel1", "電話1"),
                    new DataListColumn("X_ZEIRISHITELtel2", "電話2"),
                    new DataListColumn("X_ZEIRISHITELtel3", "電話3"),
                    new DataListColumn("X_ZEIRISHISYOZOKU", "所属税理士会"),
                    new DataListColumn("X_ZEIRISHISHIBU", "支部"),
                    new DataListColumn("X_ZEIRISHINumber", "登録番号"),
                    new DataListColumn("X_ZEIRISHIHOJINNumber", "法人番号"),
                };
            }
        }
    }
}
