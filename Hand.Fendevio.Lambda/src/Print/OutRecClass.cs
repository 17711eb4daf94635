using System;
using System.Drawing;
using Hand.Fendevio.FendevioCipher;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>Where a record's value comes from: the form's fields, or a row of a detail table.</summary>
    public enum DataKind
    {
        固定データ = 0,
        可変データ = 1,
    }

    /// <summary>How a document sets its paper: the printer's default, or the size of its layouts.</summary>
    public enum PrintMode
    {
        Normal,
        CustomPaperSize,
    }

    /// <summary>How a record's value is written.</summary>
    public enum 書式区分
    {
        /// <summary>An amount: zero prints only when onJyokenZero allows it.</summary>
        数値,
        /// <summary>The value as it is.</summary>
        文字,
        /// <summary>An individual number, fetched through onGetMynumber and masked per the print setting.</summary>
        マイナンバー,
        /// <summary>A choice: the value is judged, and a circle is drawn where the record prints.</summary>
        選択,
    }

    /// <summary>Returns true to print a record whose amount is zero.</summary>
    public delegate bool JyokenZero(FieldNameClass fieldname_, DataManager dm_, int recno_);

    /// <summary>Judges a record before it is drawn: may change its text, place, font or hide it.</summary>
    public delegate void judgeJyoken(ref OutRecClass outrec_, DataManager dm_, int recno_);

    /// <summary>Returns the individual number to print for the stored key id_.</summary>
    public delegate string InvokeGetMynumber(ref OutRecClass outrec_, string id_, CipherDataManager cipherD_);

    /// <summary>
    /// The name of a record's field, split at '_': "S01000_T_1_1_5" gives タグ名 S01000 and 要素 1, 1, 5;
    /// a detail column "H06000_D_1_C37" gives タグ名 H06000, 要素１ 1 (the detail table) and Column C37.
    /// </summary>
    public class FieldNameClass
    {
        private readonly string name;

        public FieldNameClass(string name)
        {
            this.name = name ?? "";
            string[] parts = this.name.Split('_');
            タグ名 = parts[0];
            要素１ = "";
            要素２ = "";
            要素３ = "";
            Column = "";
            if (parts.Length >= 4 && parts[1] == "D")
            {
                _データ種類 = DataKind.可変データ;
                要素１ = parts[2];
                Column = parts[3];
            }
            else if (parts.Length >= 5 && parts[1] == "T")
            {
                要素１ = parts[2];
                要素２ = parts[3];
                要素３ = parts[4];
            }
        }

        public string タグ名 { get; }

        public string 要素１ { get; }

        public string 要素２ { get; }

        public string 要素３ { get; }

        /// <summary>The detail table's column of a 可変データ record.</summary>
        public string Column { get; }

        public DataKind _データ種類 { get; }

        public override string ToString()
        {
            return name;
        }
    }

    public class JyokenClass
    {
        public JyokenClass(string key)
        {
            個別判定要素 = key ?? "";
        }

        /// <summary>The record's own condition key, read by the judging handlers ("確定", "元号", a flag field, ...).</summary>
        public string 個別判定要素 { get; }
    }

    public class OutFormatClass
    {
        public OutFormatClass(書式区分 kind, int decimals, int unit)
        {
            書式 = kind;
            小数以下桁数 = decimals;
            切捨単位 = unit;
        }

        public 書式区分 書式 { get; }

        public int 小数以下桁数 { get; }

        /// <summary>The amount is cut below this unit and written in it (1000: thousands).</summary>
        public int 切捨単位 { get; }
    }

    /// <summary>One record of a page as it will be drawn: what, where, in which font, and whether at all.</summary>
    public class OutRecClass
    {
        public OutRecClass(FieldNameClass fieldName, JyokenClass jyoken, OutFormatClass outFormat, RectangleF range, Font font, StringFormat position)
        {
            FieldName = fieldName;
            Jyoken = jyoken;
            OutFormat = outFormat;
            Range = range;
            Font = font;
            Position = position;
            Text = new[] { "" };
            IsPrint = true;
        }

        public FieldNameClass FieldName { get; }

        public JyokenClass Jyoken { get; }

        public OutFormatClass OutFormat { get; }

        /// <summary>The box the text is drawn in, in millimetres from the paper's top left.</summary>
        public RectangleF Range { get; set; }

        public Font Font { get; set; }

        /// <summary>The text's alignment in its box.</summary>
        public StringFormat Position { get; }

        public string[] Text { get; }

        public bool IsPrint { get; set; }

        /// <summary>Digits are drawn in the OCR font rather than in Font's face.</summary>
        public bool IsOCRFont { get; set; }

        /// <summary>The caption printed beside the box on the form image.</summary>
        public string Caption { get; set; }
    }
}
