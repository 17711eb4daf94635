/*
 * Works out, field by field, how the pages of one print form are laid out and which values appear,
 * using keyed values held in a DataManager. PrintShinkoku chooses which DrawShinkoku pages to
 * register from the form id. Each DrawShinkoku attaches three handlers to base-class events and
 * overrides one base hook. JyokenPrint edits an output record's text, box, font or IsPrint flag.
 * Zero answers a yes/no question per field from a partner value. The two MyNumber members decide
 * whether a number field is shown, masked or hidden, and supply its text. All of them read the
 * DataManager given at construction, so the keys they read must hold their values by the time the
 * base class calls them.
 */
using System;
using System.Linq;
using Hand.Fendevio.Shohi31;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Print job for one form id; its only work is filling the base class's drawClasses list with
    /// the DrawShinkoku pages for that id.
    /// </summary>
    class PrintShinkoku : Hand.Fendevio.Lambda.Print.PrintClass
    {
        /// <summary>
        /// Builds the page list from the form id. H05200 and H05201 are split into two named pages,
        /// _1 and _2, and get no page named by id_ itself. Every other id gets a page with its own
        /// id first. For example, id M04001 yields pages M04001 and then M04001_1, while H05200
        /// yields only H05200_1 and H05200_2.
        /// </summary>
        public PrintShinkoku(String id_, DataManager dm_) :
            base(id_, dm_)
        {
            // Exact string comparison, so an id differing only in case or with extra characters
            // falls to the else branch and gets a single page named after itself.
            if (id_ == "H05200")
            {
                drawClasses.Add(new DrawShinkoku("H05200_1", PrintShohi.PRINTDATADLL, dm_));
                drawClasses.Add(new DrawShinkoku("H05200_2", PrintShohi.PRINTDATADLL, dm_));
            }
            else if (id_ == "H05201")
            {
                drawClasses.Add(new DrawShinkoku("H05201_1", PrintShohi.PRINTDATADLL, dm_));
                drawClasses.Add(new DrawShinkoku("H05201_2", PrintShohi.PRINTDATADLL, dm_));
            }
            else
            {
                // The page id is passed on unchanged, so the id-based switches in DrawShinkoku see
                // the form id itself for every form except H05200 and H05201.
                drawClasses.Add(new DrawShinkoku(id_, PrintShohi.PRINTDATADLL, dm_));
            }
            // A separate chain that runs after the first one. None of these four ids is H05200 or
            // H05201, so each already has its own page from the else branch and only gains the
            // extra _1 page here.
            if (id_ == "M04001")
            {
                drawClasses.Add(new DrawShinkoku("M04001_1", PrintShohi.PRINTDATADLL, dm_));
            }
            else if (id_ == "M05001")
            {
                drawClasses.Add(new DrawShinkoku("M05001_1", PrintShohi.PRINTDATADLL, dm_));
            }
            else if (id_ == "H05100")
            {
                drawClasses.Add(new DrawShinkoku("H05100_1", PrintShohi.PRINTDATADLL, dm_));
            }
            else if (id_ == "H05222")
            {
                drawClasses.Add(new DrawShinkoku("H05222_1", PrintShohi.PRINTDATADLL, dm_));
            }
        }

        /// <summary>
        /// Draws one page. Its behaviour is chosen by its page id, read back as base.ID, and by the
        /// field name of each output record it is handed.
        /// </summary>
        public class DrawShinkoku : Hand.Fendevio.Lambda.Print.DrawClass
        {
            /// <summary>
            /// Defaults to true. JyokenPrint copies it into IsPrint for a fixed group of S-form
            /// fields, so setting it false hides that whole group on this page.
            /// </summary>
            public bool IsChukanNofu
            {
                get { return isChukanNofu; }
                set { isChukanNofu = value; }
            }
            private bool isChukanNofu = true;
            /// <summary>
            /// Defaults to true. It is copied into IsPrint for K01000_T_1_1_14 after the code there
            /// has been turned into a label, so false hides the label whatever the code is.
            /// </summary>
            public bool IsKubun
            {
                get { return isKubun; }
                set { isKubun = value; }
            }
            private bool isKubun = true;

            /// <summary>
            /// Attaches the three handlers before anything is drawn, because the base class can
            /// only call what is attached here. It then adjusts the margin for a set of page ids.
            /// </summary>
            public DrawShinkoku(String id_, String printdll_, DataManager dm_) :
                base(id_, printdll_, dm_)
            {
                this.onJyokenZero += new JyokenZero(Zero);
                this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
                this.onGetMynumber += new InvokeGetMynumber(GetMynumber);
                // Only the ids listed get a Margin of (-1, 0). Any other id keeps the Margin the
                // base class gave it; for example, S02000_1 is not in this list.
                switch (id_)
                {
                    case "S01000":
                    case "S01000_1":
                    case "S02000":
                    case "S02000_2":
                    case "S02001":
                    case "S01001":
                    case "S01500":
                    case "S02002":
                    case "S01002":
                    case "S02003":
                        Margin = new PointF(-1, 0);
                        break;
                }
            }

            /// <summary>
            /// Handles one output record and edits it in place through ref. It works in stages.
            /// First comes a check on the tag name that never returns. Then a switch on the full
            /// field name, whose cases return and so skip everything below. Then a switch on the
            /// record's judgement element, a comma rule, and a last rule for TargetFlags 8. Fields
            /// not named in the second switch go through every later stage. A case that does not
            /// set IsPrint leaves the value the record arrived with.
            /// </summary>
            private void JyokenPrint(ref Hand.Fendevio.Lambda.Print.OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // For tag M04001 or M05001, when the judgement element contains the tag text it is
                // used as a key: a value of 1 hides the record and any other value shows it.
                // Control then goes on into the next switch, which can override this.
                switch (outrec_.FieldName.タグ名)
                {
                    case "M04001":
                        if (outrec_.Jyoken.個別判定要素.IndexOf("M04001") >= 0)
                            outrec_.IsPrint = dm_[outrec_.Jyoken.個別判定要素].I == 1 ? false : true;
                        break;
                    case "M05001":
                        if (outrec_.Jyoken.個別判定要素.IndexOf("M05001") >= 0)
                            outrec_.IsPrint = dm_[outrec_.Jyoken.個別判定要素].I == 1 ? false : true;
                        break;
                }
                // The full field name picks a rule. Nearly every case here returns, so later
                // stages apply only to names that are not listed.
                switch (outrec_.FieldName.ToString())
                {
                    case "X_NOZEISHANM":
                        // When K01000_T_1_1_28 holds 1, the box moves right by three and a half
                        // font sizes, with Y, width and height kept. With a font size of 3, X
                        // grows by 10.5.
                        if (dm_["K01000_T_1_1_28"].I.Equals(1))
                        {
                            outrec_.Range = new System.Drawing.RectangleF(
                                outrec_.Range.X + outrec_.Font.Size * 3.5F,
                                outrec_.Range.Y,
                                outrec_.Range.Width,
                                outrec_.Range.Height);
                        }
                        return;
                    //--------------------------------------------------
                    //--- 共通
                    //--------------------------------------------------
                    //区分
                    case "K01000_T_1_1_14":
                        // Turns the code into a label. Codes 1, 2 and 3 each get their own label.
                        // Any other text, including 0 or an empty string, falls to the default
                        // label.
                        switch (outrec_.Text[0])
                        {
                            case "1":
                                outrec_.Text[0] = "中間";
                                break;
                            case "2":
                                outrec_.Text[0] = "修正確定";
                                break;
                            case "3":
                                outrec_.Text[0] = "修正中間";
                                break;
                            default:
                                outrec_.Text[0] = "確定";
                                break;
                        }
                        // This is set after the mapping, so IsKubun alone decides whether the
                        // label prints, overriding any earlier IsPrint.
                        outrec_.IsPrint = IsKubun;
                        return;
                    case "K01000_T_1_1_11":
                        switch (base.ID)
                        {
                            case "S01000":
                            case "S01000_1":
                            case "S01001":
                            case "S01002":
                                outrec_.IsPrint = dm_["S01000_T_7_1_6"].I.Equals(0);
                                break;
                            case "S02000":
                            case "S02000_1":
                            case "S02001":
                            case "S02002":
                            case "S02003":
                                outrec_.IsPrint = dm_["S02000_T_7_1_6"].I.Equals(0);
                                break;
                            case "S31000":
                            case "S31001":
                                outrec_.IsPrint = dm_["S31000_T_7_1_6"].I.Equals(0);
                                break;
                            case "S33000":
                            case "S33001":
                                outrec_.IsPrint = dm_["S33000_T_7_1_6"].I.Equals(0);
                                break;
                        }
                        return;
                    case "K01000_T_1_1_12":
                        // Same per-family pattern as the field above, but on the flags ending
                        // T_7_1_1.
                        switch (base.ID)
                        {
                            case "S01000":
                            case "S01000_1":
                            case "S01001":
                            case "S01002":
                                outrec_.IsPrint = dm_["S01000_T_7_1_1"].I.Equals(0);
                                break;
                            case "S02000":
                            case "S02000_1":
                            case "S02001":
                            case "S02002":
                            case "S02003":
                                outrec_.IsPrint = dm_["S02000_T_7_1_1"].I.Equals(0);
                                break;
                            case "S31000":
                            case "S31001":
                                outrec_.IsPrint = dm_["S31000_T_7_1_1"].I.Equals(0);
                                break;
                            case "S33000":
                            case "S33001":
                                outrec_.IsPrint = dm_["S33000_T_7_1_1"].I.Equals(0);
                                break;
                        }
                        return;
                    case "K01000_T_4_1_2":
                        // Applies only on S32000 and S32001 pages, where the field prints only
                        // when K01000_T_4_1_1 holds 1. Every other page leaves IsPrint unchanged.
                        switch (base.ID)
                        {
                            case "S32000":
                            case "S32001":
                                outrec_.IsPrint = dm_["K01000_T_4_1_1"].I.Equals(1);
                                break;
                        }
                        return;
                    case "X_ZEIRISHIJIMUSYONM":
                        // Reads the per-family flags ending T_7_1_5. S03001 reads S03000_T_1_1_29
                        // instead, and S03000 is not listed, so an S03000 page keeps its earlier
                        // IsPrint here.
                        switch (base.ID)
                        {
                            case "S01000":
                            case "S01000_1":
                            case "S01001":
                            case "S01002":
                                outrec_.IsPrint = dm_["S01000_T_7_1_5"].I.Equals(0);
                                break;
                            case "S02000":
                            case "S02000_1":
                            case "S02001":
                            case "S02002":
                            case "S02003":
                                outrec_.IsPrint = dm_["S02000_T_7_1_5"].I.Equals(0);
                                break;
                            case "S31000":
                            case "S31001":
                                outrec_.IsPrint = dm_["S31000_T_7_1_5"].I.Equals(0);
                                break;
                            case "S33000":
                            case "S33001":
                                outrec_.IsPrint = dm_["S33000_T_7_1_5"].I.Equals(0);
                                break;
                            case "S03001":
                                outrec_.IsPrint = dm_["S03000_T_1_1_29"].I.Equals(0);
                                break;
                        }
                        return;
                    case "X_ZEIRISHIKATAGAKI":
                        // Each family reads its flag ending T_7_1_3; S03000 and S03001 read
                        // S03000_T_1_1_30. Whenever X_ZEIRISHIJIMUSYONM is empty, the line is also
                        // centred vertically in its box.
                        switch (base.ID)
                        {
                            case "S01000":
                            case "S01000_1":
                            case "S01001":
                            case "S01002":
                                outrec_.IsPrint = dm_["S01000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                break;
                            case "S02000":
                            case "S02000_1":
                            case "S02001":
                            case "S02002":
                            case "S02003":
                                outrec_.IsPrint = dm_["S02000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                break;
                            case "S31000":
                            case "S31001":
                                outrec_.IsPrint = dm_["S31000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                break;
                            case "S33000":
                            case "S33001":
                                outrec_.IsPrint = dm_["S33000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                break;
                            case "S03000":
                            case "S03001":
                                outrec_.IsPrint = dm_["S03000_T_1_1_30"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                break;
                        }
                        return;
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        // Uses the same flags and the same centring as the field above. The
                        // horizontal shifts are applied only on the S01000, S02000 and S03000
                        // families; S31 and S33 pages get the flag and centring only.
                        switch (base.ID)
                        {
                            case "S01000":
                            case "S01000_1":
                            case "S01001":
                            case "S01002":
                                outrec_.IsPrint = dm_["S01000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                // The two shift conditions differ only in whether
                                // X_ZEIRISHIJIMUSYONM is empty, so at most one fires. Both need
                                // X_ZEIRISHIKATAGAKI empty and X_ZEIRISHINM filled. A filled
                                // X_ZEIRISHIJIMUSYONM moves the box left by 4.5 font sizes, an
                                // empty one by 3.9; at font size 2 that is 9 against 7.8.
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S) &&
                                   !string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                   !string.IsNullOrEmpty(dm_["X_ZEIRISHINM"].S))
                                {
                                    outrec_.Range = new System.Drawing.RectangleF(((outrec_.Range.X - (outrec_.Font.Size * 4.5F))), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                                }
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S) &&
                                    string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                    !string.IsNullOrEmpty(dm_["X_ZEIRISHINM"].S))
                                {
                                    outrec_.Range = new System.Drawing.RectangleF(((outrec_.Range.X - (outrec_.Font.Size * 3.9F))), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                                }
                                break;
                            case "S02000":
                            case "S02000_1":
                            case "S02001":
                            case "S02002":
                            case "S02003":
                                outrec_.IsPrint = dm_["S02000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                // The S02000 family gets the same pair of mutually exclusive left
                                // shifts, measured from the record's current font size.
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S) &&
                                   !string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                   !string.IsNullOrEmpty(dm_["X_ZEIRISHINM"].S))
                                {
                                    outrec_.Range = new System.Drawing.RectangleF(((outrec_.Range.X - (outrec_.Font.Size * 4.5F))), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                                }
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S) &&
                                    string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                    !string.IsNullOrEmpty(dm_["X_ZEIRISHINM"].S))
                                {
                                    outrec_.Range = new System.Drawing.RectangleF(((outrec_.Range.X - (outrec_.Font.Size * 3.9F))), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                                }
                                break;
                            case "S31000":
                            case "S31001":
                                outrec_.IsPrint = dm_["S31000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                break;
                            case "S33000":
                            case "S33001":
                                outrec_.IsPrint = dm_["S33000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                break;
                            case "S03000":
                            case "S03001":
                                outrec_.IsPrint = dm_["S03000_T_1_1_30"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                // S03000 and S03001 also get the two shifts, after their own flag
                                // S03000_T_1_1_30 has been applied.
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S) &&
                                   !string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                   !string.IsNullOrEmpty(dm_["X_ZEIRISHINM"].S))
                                {
                                    outrec_.Range = new System.Drawing.RectangleF(((outrec_.Range.X - (outrec_.Font.Size * 4.5F))), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                                }
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S) &&
                                    string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                    !string.IsNullOrEmpty(dm_["X_ZEIRISHINM"].S))
                                {
                                    outrec_.Range = new System.Drawing.RectangleF(((outrec_.Range.X - (outrec_.Font.Size * 3.9F))), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                                }
                                break;
                        }
                        return;
                    case "X_ZEIRISHINM":
                        // Sets the flag and centring as for the fields above. When
                        // X_ZEIRISHIJIMUSYONM and X_ZEIRISHIKATAGAKI are both empty, the font is
                        // rebuilt in millimetre units at 1.1 times its current numeric size,
                        // keeping its name and style.
                        switch (base.ID)
                        {
                            case "S01000":
                            case "S01000_1":
                            case "S01001":
                            case "S01002":
                                outrec_.IsPrint = dm_["S01000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                    string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S))
                                {
                                    outrec_.Font = new System.Drawing.Font(outrec_.Font.Name,
                                        outrec_.Font.Size * 1.1F,
                                        outrec_.Font.Style,
                                        GraphicsUnit.Millimeter);
                                }
                                break;
                            case "S02000":
                            case "S02000_1":
                            case "S02001":
                            case "S02002":
                            case "S02003":
                                outrec_.IsPrint = dm_["S02000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                    string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S))
                                {
                                    outrec_.Font = new System.Drawing.Font(outrec_.Font.Name,
                                        outrec_.Font.Size * 1.1F,
                                        outrec_.Font.Style,
                                        GraphicsUnit.Millimeter);
                                }
                                break;
                            case "S31000":
                            case "S31001":
                                outrec_.IsPrint = dm_["S31000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                // S31 pages handle the same empty case differently. The box moves
                                // 5.7 right and 1 down, and the font is set to a fixed 4 in
                                // millimetre units instead of being scaled.
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                    string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S))
                                {
                                    outrec_.Range = new System.Drawing.RectangleF((
                                        outrec_.Range.X + 5.7F),
                                        outrec_.Range.Y + 1F,
                                        outrec_.Range.Width,
                                        outrec_.Range.Height);
                                    outrec_.Font = new System.Drawing.Font(outrec_.Font.Name,
                                        4F,
                                        outrec_.Font.Style,
                                        GraphicsUnit.Millimeter);
                                }
                                break;
                            case "S33000":
                            case "S33001":
                                outrec_.IsPrint = dm_["S33000_T_7_1_3"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                    string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S))
                                {
                                    outrec_.Font = new System.Drawing.Font(outrec_.Font.Name,
                                        outrec_.Font.Size * 1.1F,
                                        outrec_.Font.Style,
                                        GraphicsUnit.Millimeter);
                                }
                                break;
                            case "S03000":
                            case "S03001":
                                outrec_.IsPrint = dm_["S03000_T_1_1_30"].I.Equals(0);
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S)) outrec_.Position.LineAlignment = StringAlignment.Center;
                                if (string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
                                    string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S))
                                {
                                    outrec_.Font = new System.Drawing.Font(outrec_.Font.Name,
                                        outrec_.Font.Size * 1.1F,
                                        outrec_.Font.Style,
                                        GraphicsUnit.Millimeter);
                                }
                                break;
                        }
                        // Runs after the switch for every page id, listed or not. The shift reads
                        // the font as changed above. A size 3 font scaled to 3.3 moves the box
                        // left by 14.85 rather than 13.5. On an S31 page, the fixed size 4 gives
                        // 18 left after the 5.7 move right, a net move of 12.3 left.
                        if (string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S)) outrec_.Range = new System.Drawing.RectangleF(((outrec_.Range.X - (outrec_.Font.Size * 4.5F))), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                        return;
                    case "KZKIHO_T_1_1_9":
                    case "KZKIHO_T_1_1_10":
                        // The record prints only when its judgement element equals the field text.
                        // For example, element 2 prints for text 2 and hides for text 1.
                        outrec_.IsPrint = outrec_.Jyoken.個別判定要素.Equals(outrec_.Text[0]);
                        return;
                    case "S01000_T_1_1_10":
                    case "S01000_T_2_1_5":
                    case "S02000_T_1_1_10":
                    case "S02000_T_2_1_5":
                    case "S31000_T_1_1_10":
                    case "S31000_T_1_1_21":
                    case "S33000_T_1_1_10":
                    case "S33000_T_1_1_21":
                        // Every field in this group follows the IsChukanNofu switch of the page,
                        // overriding any IsPrint set earlier.
                        outrec_.IsPrint = IsChukanNofu;
                        return;
                    case "S02000_T_4_2_1":
                    case "S02000_T_4_2_2":
                    case "S02000_T_4_2_3":
                    case "S02000_T_4_2_4":
                    case "S02000_T_4_2_5":
                    case "S02000_T_4_2_6":
                    case "S33000_T_4_2_1":
                    case "S33000_T_4_2_2":
                    case "S33000_T_4_2_3":
                    case "S33000_T_4_2_4":
                    case "S33000_T_4_2_5":
                    case "S33000_T_4_2_6":
                        // With no decimal places in the output format, the text is rebuilt from
                        // the field's C passed through Utility.RoundDown with 0 digits, then
                        // right-aligned to width 3; a result of 7 becomes two spaces then 7.
                        // Otherwise only the last character of the formatted text is kept, so 12.5
                        // keeps 5. This needs at least one character of text.
                        if (outrec_.OutFormat.小数以下桁数.Equals(0))
                        {
                            outrec_.Text[0] = string.Format("{0,3}", Utility.RoundDown(dm_[outrec_.FieldName.ToString()].C, 0));
                        }
                        else
                        {
                            outrec_.Text[0] = outrec_.Text[0].Substring(outrec_.Text[0].Length - 1);
                        }
                        return;
                    case "S02000_T_4_3_1":
                    case "S02000_T_4_3_2":
                    case "S33000_T_4_3_1":
                    case "S33000_T_4_3_2":
                        // IsPrint is replaced outright, so a field whose A is anything but
                        // FieldAttribute.Input is hidden even if an earlier stage showed it.
                        outrec_.IsPrint = dm_[outrec_.FieldName.ToString()].A.Equals(FieldAttribute.Input);
                        return;
                    case "S01000_T_6_1_2":
                    case "S01000_T_6_1_3":
                    case "S01000_T_6_1_5":
                    case "S01000_T_6_1_6":
                    case "S01000_T_6_1_8":
                    case "S01000_T_6_1_10":
                    case "S01000_T_6_1_11":
                    case "S01000_T_6_1_12":
                    case "S01000_T_6_1_13":
                        // All nine S01000 fields print only while S01000_T_2_1_10 is below zero.
                        // Zero or any positive value hides the whole group.
                        outrec_.IsPrint = dm_["S01000_T_2_1_10"].C < 0;
                        return;
                    case "S02000_T_6_1_2":
                    case "S02000_T_6_1_3":
                    case "S02000_T_6_1_5":
                    case "S02000_T_6_1_6":
                    case "S02000_T_6_1_8":
                    case "S02000_T_6_1_10":
                    case "S02000_T_6_1_11":
                    case "S02000_T_6_1_12":
                    case "S02000_T_6_1_13":
                        // The S02000 group tests S02000_T_2_1_10 the same way.
                        outrec_.IsPrint = dm_["S02000_T_2_1_10"].C < 0;
                        return;
                    case "S31000_T_6_1_2":
                    case "S31000_T_6_1_3":
                    case "S31000_T_6_1_5":
                    case "S31000_T_6_1_6":
                    case "S31000_T_6_1_8":
                    case "S31000_T_6_1_10":
                    case "S31000_T_6_1_11":
                    case "S31000_T_6_1_12":
                    case "S31000_T_6_1_13":
                        // The S31 and S33 groups test T_1_1_26 of their own family instead of
                        // T_2_1_10.
                        outrec_.IsPrint = dm_["S31000_T_1_1_26"].C < 0;
                        return;
                    case "S33000_T_6_1_2":
                    case "S33000_T_6_1_3":
                    case "S33000_T_6_1_5":
                    case "S33000_T_6_1_6":
                    case "S33000_T_6_1_8":
                    case "S33000_T_6_1_10":
                    case "S33000_T_6_1_11":
                    case "S33000_T_6_1_12":
                    case "S33000_T_6_1_13":
                        outrec_.IsPrint = dm_["S33000_T_1_1_26"].C < 0;
                        return;
                    //--------------------------------------------------
                    //--- 条件
                    //--------------------------------------------------
                    case "M01000_T_1_1_1":
                    case "M01001_T_1_1_1":
                    case "M03000_T_1_1_1":
                    case "M03001_T_1_1_1":
                        // Only the exact text 1 gives the first label. 0, empty or any other text
                        // gives the second.
                        outrec_.Text[0] = outrec_.Text[0].Equals("1") ? "税抜" : "税込";
                        return;
                    case "M02000_T_1_1_1":
                    case "M02001_T_1_1_1":
                        // Same two-way rule: exact 1 selects the first label, everything else the
                        // second.
                        outrec_.Text[0] = outrec_.Text[0].Equals("1") ? "一括比例配分" : "個別対応";
                        return;
                    case "M04001_T_2_1_1":
                    case "M04001_T_4_1_1":
                    case "M04001_T_4_1_2":
                    case "M04001_T_5_1_1":
                    case "M04001_T_6_1_1":
                    case "M05001_T_2_1_1":
                    case "M05001_T_4_1_1":
                    case "M05001_T_5_1_1":
                    case "M05001_T_6_1_1":
                        // Pairs records by their judgement element. Text 1 shows only records
                        // whose element is 1; any other text shows only records whose element is
                        // not 1. With text 0, a record with element 1 hides and one with element 2
                        // prints.
                        if (outrec_.Text[0].Equals("1"))
                        {
                            outrec_.IsPrint = outrec_.Jyoken.個別判定要素.Equals("1");
                        }
                        else
                        {
                            outrec_.IsPrint = !outrec_.Jyoken.個別判定要素.Equals("1");
                        }
                        return;
                    case "M05000_T_2_1_1":
                        // The record prints only when its element equals the field text, as for
                        // the KZKIHO fields above.
                        outrec_.IsPrint = outrec_.Jyoken.個別判定要素.Equals(outrec_.Text[0]);
                        return;
                    case "H05000_T_2_1_1":
                    case "H05000_T_2_1_2":
                        outrec_.IsPrint = outrec_.Jyoken.個別判定要素.Equals(outrec_.Text[0]);
                        return;
                    case "H05100_T_1_5_7":
                    case "H05100_T_1_5_8":
                    case "H05100_T_1_5_9":
                    case "H05100_T_1_5_10":
                    case "H05100_T_1_5_11":
                    case "H05100_T_1_5_12":
                        // The text is parsed with Convert.ToDecimal, so 0 and 0.00 both hide the
                        // record and any non-zero value shows it. The text must parse as a number.
                        outrec_.IsPrint = Convert.ToDecimal(outrec_.Text[0]) == 0 ? false : true;
                        return;
                    case "H05200_T_3_2_1":
                    case "H05200_T_3_2_2":
                    case "H05200_T_3_2_3":
                    case "H05200_T_3_2_4":
                    case "H05200_T_3_2_5":
                    case "H05200_T_3_2_6":
                        // This rule can only hide. A zero C sets IsPrint false; a non-zero one
                        // leaves the earlier setting in place.
                        if (dm_[outrec_.FieldName.ToString()].C.Equals(0))
                            outrec_.IsPrint = false;
                        return;
                }
                // Reached only by field names the previous switch did not return for. The
                // judgement element selects a text conversion or a visibility rule.
                switch (outrec_.Jyoken.個別判定要素)
                {
                    case "元号":
                        // Codes 1 to 4 become era labels. Any other text, including empty, hides
                        // the record rather than printing the raw code.
                        switch (outrec_.Text[0])
                        {
                            case "1":
                                outrec_.Text[0] = "明治";
                                break;
                            case "2":
                                outrec_.Text[0] = "大正";
                                break;
                            case "3":
                                outrec_.Text[0] = "昭和";
                                break;
                            case "4":
                                outrec_.Text[0] = "平成";
                                break;
                            default:
                                outrec_.IsPrint = false;
                                break;
                        }
                        break;
                    case "確定":
                        // Prints when the code in K01000_T_1_1_14 is even, which covers code 0
                        // (the default label above) and code 2; code 3 hides. On the M02000,
                        // M03000, M02001 and M03001 pages, the text of fields 60 and 61 is also
                        // passed through Utility.GengoFromShort.
                        outrec_.IsPrint = dm_["K01000_T_1_1_14"].I % 2 == 0;
                        if (base.ID == "M02000" || base.ID == "M03000" || base.ID == "M02001" || base.ID == "M03001")
                        {
                            switch (outrec_.FieldName.ToString())
                            {
                                case "K01000_T_1_1_60":
                                case "K01000_T_1_1_61":
                                    outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);
                                    break;
                            }
                        }
                        break;
                    case "中間":
                        // The opposite parity: odd codes such as 1 and 3 print and even ones hide.
                        // A negative odd code leaves a remainder of -1 in C#, which is not 0, so
                        // it also prints. On the same four M pages, fields 62 and 63 get the text
                        // conversion.
                        outrec_.IsPrint = dm_["K01000_T_1_1_14"].I % 2 == 0 ? false : true;
                        if (base.ID == "M02000" || base.ID == "M03000" || base.ID == "M02001" || base.ID == "M03001")
                        {
                            switch (outrec_.FieldName.ToString())
                            {
                                case "K01000_T_1_1_62":
                                case "K01000_T_1_1_63":
                                    outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);
                                    break;
                            }
                        }
                        break;
                    case "申告区分":
                        if (outrec_.FieldName.タグ名 == "M16000")
                        {
                            if (dm_["M16000_T_1_" + outrec_.FieldName.要素２ + "_8"].C == 0)
                            {
                                if (dm_["M16000_T_1_" + outrec_.FieldName.要素２ + "_1"].I == 0)
                                {
                                    outrec_.IsPrint = false;
                                }
                                else
                                {
                                    outrec_.Text[0] = dm_[outrec_.FieldName.ToString()].I == 0 ? "前年度実績" : "仮決算";
                                }
                            }
                            else
                            {
                                // A non-zero _8 value picks the label without consulting column 1,
                                // so such a row is never hidden by this rule.
                                outrec_.Text[0] = dm_[outrec_.FieldName.ToString()].I == 0 ? "前年度実績" : "仮決算";
                            }
                        }
                        break;
                    case "年号":
                        // Unlike the 確定 and 中間 cases, this conversion applies on every page, not
                        // just the four M pages.
                        outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);
                        break;
                }
                // When the output format truncates in units of 1000 and the element asks for a
                // comma, a comma is appended to non-empty text, so 123 becomes "123,". Empty text
                // stays empty, so no comma appears on its own.
                if (outrec_.OutFormat.切捨単位.Equals(1000))
                {
                    if (outrec_.Jyoken.個別判定要素.Equals("カンマ"))
                        outrec_.Text[0] += string.IsNullOrEmpty(outrec_.Text[0]) ? "" : ",";
                }
                // Last rule, only when TargetFlags equals 8 and only for five page ids. Fields 60
                // to 63 are hidden when the flag ending T_7_1_8 of the mapped family holds 1.
                if (base.TargetFlags == 8)
                {
                    if (base.ID == "S01001" || base.ID == "S01002" || base.ID == "S01500" || base.ID == "S02002" || base.ID == "S02003")
                    {
                        switch (outrec_.FieldName.ToString())
                        {
                            case "K01000_T_1_1_60":
                            case "K01000_T_1_1_61":
                            case "K01000_T_1_1_62":
                            case "K01000_T_1_1_63":
                                // Maps the page id to the family whose flag is read: S01001 and
                                // S01002 read S01000, S02002 and S02003 read S02000, and S01500
                                // reads its own. The id check above admits only these five ids, so
                                // staID is always set before it is used.
                                string staID = "";
                                switch (base.ID)
                                {
                                    case "S01001":
                                    case "S01002":
                                        staID = "S01000";
                                        break;
                                    case "S01500":
                                        staID = "S01500";
                                        break;
                                    case "S02002":
                                    case "S02003":
                                        staID = "S02000";
                                        break;
                                }
                                // Only a C of exactly 1 hides; any other value keeps the
                                // visibility decided by the earlier stages.
                                if (dm_[staID + "_T_7_1_8"].C == 1)
                                {
                                    outrec_.IsPrint = false;
                                }
                                break;
                        }
                    }
                }
            }

            /// <summary>
            /// Answers the base class's zero hook for one field, reading only DataManager values;
            /// recno_ is not read. Most cases return whether a partner field's C is non-zero.
            /// </summary>
            private Boolean Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "S02000_T_4_2_1":
                    case "S02000_T_4_2_2":
                    case "S02000_T_4_2_3":
                    case "S02000_T_4_2_4":
                    case "S02000_T_4_2_5":
                    case "S02000_T_4_2_6":
                    case "S33000_T_4_2_1":
                    case "S33000_T_4_2_2":
                    case "S33000_T_4_2_3":
                    case "S33000_T_4_2_4":
                    case "S33000_T_4_2_5":
                    case "S33000_T_4_2_6":
                        // These fields test their own C. They are the same fields whose text
                        // JyokenPrint reformats.
                        return dm_[fieldname_.ToString()].C != 0;
                    case "M04001_T_4_3_1":
                    case "M04001_T_4_3_2":
                    case "M04001_T_4_3_3":
                    case "M04001_T_4_3_4":
                    case "M04001_T_4_3_5":
                    case "M04001_T_4_3_6":
                    case "M04001_T_4_3_7":
                    case "M04001_T_4_3_8":
                    case "M04001_T_4_3_9":
                    case "M04001_T_4_4_1":
                    case "M04001_T_4_4_2":
                    case "M04001_T_4_4_3":
                    case "M04001_T_4_4_4":
                    case "M04001_T_4_4_5":
                    case "M04001_T_4_4_6":
                    case "M04001_T_4_4_7":
                    case "M04001_T_4_4_8":
                    case "M04001_T_4_4_9":
                        // The partner key is built from 要素３, so M04001_T_4_3_7 and M04001_T_4_4_7
                        // both read M04001_T_4_2_7. M04001 lists columns 1 to 9; M05001 below goes
                        // up to 11.
                        return dm_["M04001_T_4_2_" + fieldname_.要素３.ToString()].C != 0;
                    case "M05001_T_4_3_1":
                    case "M05001_T_4_3_2":
                    case "M05001_T_4_3_3":
                    case "M05001_T_4_3_4":
                    case "M05001_T_4_3_5":
                    case "M05001_T_4_3_6":
                    case "M05001_T_4_3_7":
                    case "M05001_T_4_3_8":
                    case "M05001_T_4_3_9":
                    case "M05001_T_4_3_10":
                    case "M05001_T_4_3_11":
                    case "M05001_T_4_4_1":
                    case "M05001_T_4_4_2":
                    case "M05001_T_4_4_3":
                    case "M05001_T_4_4_4":
                    case "M05001_T_4_4_5":
                    case "M05001_T_4_4_6":
                    case "M05001_T_4_4_7":
                    case "M05001_T_4_4_8":
                    case "M05001_T_4_4_9":
                    case "M05001_T_4_4_10":
                    case "M05001_T_4_4_11":
                        return dm_["M05001_T_4_2_" + fieldname_.要素３.ToString()].C != 0;
                    case "H01000_T_1_3_14":
                    case "H01000_T_1_3_17":
                    case "H01000_T_1_3_20":
                        // From here each field reads a fixed partner in the same form; for
                        // example, all three H01000 fields depend on H01000_T_1_3_12.
                        return dm_["H01000_T_1_3_12"].C != 0 ? true : false;
                    case "H01100_T_1_4_10":
                    case "H01100_T_1_4_13":
                    case "H01100_T_1_4_16":
                        return dm_["H01100_T_1_4_8"].C != 0 ? true : false;
                    case "H01200_T_1_4_13":
                        return dm_["H01200_T_1_4_8"].C != 0 ? true : false;
                    case "H04000_T_1_3_14":
                    case "H04000_T_1_3_17":
                    case "H04000_T_1_3_20":
                        return dm_["H04000_T_1_3_12"].C != 0 ? true : false;
                    case "H04100_T_1_4_10":
                    case "H04100_T_1_4_13":
                    case "H04100_T_1_4_16":
                        return dm_["H04100_T_1_4_8"].C != 0 ? true : false;
                    case "H04200_T_1_4_13":
                        return dm_["H04200_T_1_4_8"].C != 0 ? true : false;
                    case "H05100_T_1_1_4":
                        // In each H05100 row, column 4 reads column 3 of that row.
                        return dm_["H05100_T_1_1_3"].C != 0 ? true : false;
                    case "H05100_T_1_2_4":
                        return dm_["H05100_T_1_2_3"].C != 0 ? true : false;
                    case "H05100_T_1_3_4":
                        return dm_["H05100_T_1_3_3"].C != 0 ? true : false;
                    case "H05100_T_1_4_4":
                        return dm_["H05100_T_1_4_3"].C != 0 ? true : false;
                    case "H05100_T_1_1_14":
                        // In H05100 rows, columns 14 to 19 read columns 7 to 12 of the same row,
                        // seven lower; for example, H05100_T_1_2_16 reads H05100_T_1_2_9.
                        return dm_["H05100_T_1_1_7"].C != 0 ? true : false;
                    case "H05100_T_1_1_15":
                        return dm_["H05100_T_1_1_8"].C != 0 ? true : false;
                    case "H05100_T_1_1_16":
                        return dm_["H05100_T_1_1_9"].C != 0 ? true : false;
                    case "H05100_T_1_1_17":
                        return dm_["H05100_T_1_1_10"].C != 0 ? true : false;
                    case "H05100_T_1_1_18":
                        return dm_["H05100_T_1_1_11"].C != 0 ? true : false;
                    case "H05100_T_1_1_19":
                        return dm_["H05100_T_1_1_12"].C != 0 ? true : false;
                    case "H05100_T_1_2_14":
                        return dm_["H05100_T_1_2_7"].C != 0 ? true : false;
                    case "H05100_T_1_2_15":
                        return dm_["H05100_T_1_2_8"].C != 0 ? true : false;
                    case "H05100_T_1_2_16":
                        return dm_["H05100_T_1_2_9"].C != 0 ? true : false;
                    case "H05100_T_1_2_17":
                        return dm_["H05100_T_1_2_10"].C != 0 ? true : false;
                    case "H05100_T_1_2_18":
                        return dm_["H05100_T_1_2_11"].C != 0 ? true : false;
                    case "H05100_T_1_2_19":
                        return dm_["H05100_T_1_2_12"].C != 0 ? true : false;
                    case "H05100_T_1_3_14":
                        return dm_["H05100_T_1_3_7"].C != 0 ? true : false;
                    case "H05100_T_1_3_15":
                        return dm_["H05100_T_1_3_8"].C != 0 ? true : false;
                    case "H05100_T_1_3_16":
                        return dm_["H05100_T_1_3_9"].C != 0 ? true : false;
                    case "H05100_T_1_3_17":
                        return dm_["H05100_T_1_3_10"].C != 0 ? true : false;
                    case "H05100_T_1_3_18":
                        return dm_["H05100_T_1_3_11"].C != 0 ? true : false;
                    case "H05100_T_1_3_19":
                        return dm_["H05100_T_1_3_12"].C != 0 ? true : false;
                    case "H05200_T_1_3_4":
                        return dm_["H05200_T_1_3_3"].C != 0 ? true : false;
                    case "H05200_T_1_2_4":
                        return dm_["H05200_T_1_2_3"].C != 0 ? true : false;
                    case "H05200_T_1_4_4":
                        return dm_["H05200_T_1_4_3"].C != 0 ? true : false;
                    case "H05200_T_1_1_4":
                        return dm_["H05200_T_1_1_3"].C != 0 ? true : false;
                    case "H05200_T_3_9_2":
                        // In section 3 of H05200, row 9 is paired with row 7, row 6 with row 3 and
                        // row 10 with row 8 in the same column, for columns 2 to 7.
                        return dm_["H05200_T_3_7_2"].C != 0 ? true : false;
                    case "H05200_T_3_6_2":
                        return dm_["H05200_T_3_3_2"].C != 0 ? true : false;
                    case "H05200_T_3_10_2":
                        return dm_["H05200_T_3_8_2"].C != 0 ? true : false;
                    case "H05200_T_3_9_3":
                        return dm_["H05200_T_3_7_3"].C != 0 ? true : false;
                    case "H05200_T_3_6_3":
                        return dm_["H05200_T_3_3_3"].C != 0 ? true : false;
                    case "H05200_T_3_10_3":
                        return dm_["H05200_T_3_8_3"].C != 0 ? true : false;
                    case "H05200_T_3_9_4":
                        return dm_["H05200_T_3_7_4"].C != 0 ? true : false;
                    case "H05200_T_3_6_4":
                        return dm_["H05200_T_3_3_4"].C != 0 ? true : false;
                    case "H05200_T_3_10_4":
                        return dm_["H05200_T_3_8_4"].C != 0 ? true : false;
                    case "H05200_T_3_9_5":
                        return dm_["H05200_T_3_7_5"].C != 0 ? true : false;
                    case "H05200_T_3_6_5":
                        return dm_["H05200_T_3_3_5"].C != 0 ? true : false;
                    case "H05200_T_3_10_5":
                        return dm_["H05200_T_3_8_5"].C != 0 ? true : false;
                    case "H05200_T_3_9_6":
                        return dm_["H05200_T_3_7_6"].C != 0 ? true : false;
                    case "H05200_T_3_6_6":
                        return dm_["H05200_T_3_3_6"].C != 0 ? true : false;
                    case "H05200_T_3_10_6":
                        return dm_["H05200_T_3_8_6"].C != 0 ? true : false;
                    case "H05200_T_3_9_7":
                        return dm_["H05200_T_3_7_7"].C != 0 ? true : false;
                    case "H05200_T_3_6_7":
                        return dm_["H05200_T_3_3_7"].C != 0 ? true : false;
                    case "H05200_T_3_10_7":
                        return dm_["H05200_T_3_8_7"].C != 0 ? true : false;
                    case "H05222_T_1_1_4":
                        // H05222 uses the same column 4 and column 14 to 19 pairings as H05100,
                        // for rows 1 to 3.
                        return dm_["H05222_T_1_1_3"].C != 0 ? true : false;
                    case "H05222_T_1_2_4":
                        return dm_["H05222_T_1_2_3"].C != 0 ? true : false;
                    case "H05222_T_1_3_4":
                        return dm_["H05222_T_1_3_3"].C != 0 ? true : false;
                    case "H05222_T_1_4_4":
                        return dm_["H05222_T_1_4_3"].C != 0 ? true : false;
                    case "H05222_T_1_1_14":
                        return dm_["H05222_T_1_1_7"].C != 0 ? true : false;
                    case "H05222_T_1_1_15":
                        return dm_["H05222_T_1_1_8"].C != 0 ? true : false;
                    case "H05222_T_1_1_16":
                        return dm_["H05222_T_1_1_9"].C != 0 ? true : false;
                    case "H05222_T_1_1_17":
                        return dm_["H05222_T_1_1_10"].C != 0 ? true : false;
                    case "H05222_T_1_1_18":
                        return dm_["H05222_T_1_1_11"].C != 0 ? true : false;
                    case "H05222_T_1_1_19":
                        return dm_["H05222_T_1_1_12"].C != 0 ? true : false;
                    case "H05222_T_1_2_14":
                        return dm_["H05222_T_1_2_7"].C != 0 ? true : false;
                    case "H05222_T_1_2_15":
                        return dm_["H05222_T_1_2_8"].C != 0 ? true : false;
                    case "H05222_T_1_2_16":
                        return dm_["H05222_T_1_2_9"].C != 0 ? true : false;
                    case "H05222_T_1_2_17":
                        return dm_["H05222_T_1_2_10"].C != 0 ? true : false;
                    case "H05222_T_1_2_18":
                        return dm_["H05222_T_1_2_11"].C != 0 ? true : false;
                    case "H05222_T_1_2_19":
                        return dm_["H05222_T_1_2_12"].C != 0 ? true : false;
                    case "H05222_T_1_3_14":
                        return dm_["H05222_T_1_3_7"].C != 0 ? true : false;
                    case "H05222_T_1_3_15":
                        return dm_["H05222_T_1_3_8"].C != 0 ? true : false;
                    case "H05222_T_1_3_16":
                        return dm_["H05222_T_1_3_9"].C != 0 ? true : false;
                    case "H05222_T_1_3_17":
                        return dm_["H05222_T_1_3_10"].C != 0 ? true : false;
                    case "H05222_T_1_3_18":
                        return dm_["H05222_T_1_3_11"].C != 0 ? true : false;
                    case "H05222_T_1_3_19":
                        return dm_["H05222_T_1_3_12"].C != 0 ? true : false;
                    case "M16000_T_1_1_8":
                    case "M16000_T_1_1_9":
                    case "M16000_T_1_1_10":
                        return dm_["M16000_T_1_1_1"].I == 0 ? false : true;
                    case "M16000_T_1_2_8":
                    case "M16000_T_1_2_9":
                    case "M16000_T_1_2_10":
                        return dm_["M16000_T_1_2_1"].I == 0 ? false : true;
                    case "M16000_T_1_3_8":
                    case "M16000_T_1_3_9":
                    case "M16000_T_1_3_10":
                        return dm_["M16000_T_1_3_1"].I == 0 ? false : true;
                    case "M16000_T_1_4_8":
                    case "M16000_T_1_4_9":
                    case "M16000_T_1_4_10":
                        return dm_["M16000_T_1_4_1"].I == 0 ? false : true;
                    case "M16000_T_1_5_8":
                    case "M16000_T_1_5_9":
                    case "M16000_T_1_5_10":
                        return dm_["M16000_T_1_5_1"].I == 0 ? false : true;
                    case "M16000_T_1_6_8":
                    case "M16000_T_1_6_9":
                    case "M16000_T_1_6_10":
                        return dm_["M16000_T_1_6_1"].I == 0 ? false : true;
                    case "M16000_T_1_7_8":
                    case "M16000_T_1_7_9":
                    case "M16000_T_1_7_10":
                        return dm_["M16000_T_1_7_1"].I == 0 ? false : true;
                    case "M16000_T_1_8_8":
                    case "M16000_T_1_8_9":
                    case "M16000_T_1_8_10":
                        return dm_["M16000_T_1_8_1"].I == 0 ? false : true;
                    case "M16000_T_1_9_8":
                    case "M16000_T_1_9_9":
                    case "M16000_T_1_9_10":
                        return dm_["M16000_T_1_9_1"].I == 0 ? false : true;
                    case "M16000_T_1_10_8":
                    case "M16000_T_1_10_9":
                    case "M16000_T_1_10_10":
                        return dm_["M16000_T_1_10_1"].I == 0 ? false : true;
                    case "M16000_T_1_11_8":
                    case "M16000_T_1_11_9":
                    case "M16000_T_1_11_10":
                        return dm_["M16000_T_1_11_1"].I == 0 ? false : true;
                    case "M06000_T_2_2_33":
                        // The remaining fields each read one partner from the same form and row
                        // group.
                        return dm_["M06000_T_2_2_1"].C != 0;
                    case "M07000_T_2_2_33":
                        return dm_["M07000_T_2_2_1"].C != 0;
                    case "M08000_T_2_2_15":
                        return dm_["M08000_T_2_2_4"].C != 0;
                    case "M09000_T_2_2_15":
                        return dm_["M09000_T_2_2_4"].C != 0;
                    case "M10000_T_2_2_37":
                        return dm_["M10000_T_2_2_8"].C != 0;
                    case "M10001_T_2_2_37":
                        return dm_["M10001_T_2_2_8"].C != 0;
                    case "M21000_T_1_1_34":
                        return dm_["M21000_T_1_1_1"].C != 0;
                    case "M22000_T_1_1_15":
                        return dm_["M22000_T_1_1_4"].C != 0;
                    case "M23000_T_1_1_36":
                        return dm_["M23000_T_1_1_7"].C != 0;
                }
                // Any field not listed returns false.
                return false;
            }

            /// <summary>
            /// Decides visibility and masking for the three number fields 42, 43 and 47; other
            /// fields pass through unchanged, and str_ and recno_ are not read. Any exception
            /// inside is caught and dropped, so the record keeps whatever was set before it was
            /// raised.
            /// </summary>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, String str_, int recno_)
            {
                try
                {
                    // e starts at 0 and is assigned only on the branches where
                    // X_SHINKOKUKBNkubunCD is not 27.
                    var e = new int();
                    switch (outrec_.FieldName.ToString())
                    {
                        case "K01000_T_1_1_42":
                            // Field 42 is handled only when K01000_T_1_1_28 is 0; otherwise the
                            // record is left as it arrived.
                            if (base.DataManager["K01000_T_1_1_28"].I != 0) break;
                            // When X_SHINKOKUKBNkubunCD holds 27, the setting comes from
                            // S03000_T_1_1_28. 0 prints the number, 1 prints a mask if a value is
                            // stored, and 2 hides. Any other value leaves IsPrint alone.
                            if (base.DataManager["X_SHINKOKUKBNkubunCD"].I == 27)
                            {
                                switch (base.DataManager["S03000_T_1_1_28"].I)
                                {
                                    case 0:
                                        outrec_.IsPrint = true;
                                        break;
                                    case 1:
                                        // Masking replaces the OCR font with a fixed 4-point font;
                                        // the two-argument Font constructor uses points. It moves
                                        // the box 0.4 left and widens it by 1.1, so the right edge
                                        // ends 0.7 further right, and it replaces the text with 13
                                        // full-width asterisks. An empty stored value hides the
                                        // field instead.
                                        if (base.DataManager[outrec_.FieldName.ToString()].S != string.Empty)
                                        {
                                            outrec_.IsPrint = true;
                                            outrec_.IsOCRFont = false;
                                            outrec_.Font = new System.Drawing.Font("ＭＳ 明朝", 4F);
                                            outrec_.Range = new System.Drawing.RectangleF(
                                                (outrec_.Range.X - 0.4F),
                                                outrec_.Range.Y,
                                                (outrec_.Range.Width + 1.1F),
                                                outrec_.Range.Height);
                                            outrec_.Text[0] = "＊＊＊＊＊＊＊＊＊＊＊＊＊";
                                        }
                                        else
                                        {
                                            outrec_.IsPrint = false;
                                        }
                                        break;
                                    case 2:
                                        outrec_.IsPrint = false;
                                        break;
                                }
                                break;
                            }
                            else
                            {
                                // Picks the flag from four forms using two switches. With
                                // K01000_T_1_1_26 and K01000_T_4_1_4 both 0 it reads
                                // S01000_T_7_1_7. 0 then non-zero reads S31000, non-zero then 0
                                // reads S02000, and both non-zero reads S33000.
                                e = (base.DataManager["K01000_T_1_1_26"].I == 0 ?
                                    (base.DataManager["K01000_T_4_1_4"].I == 0 ?
                                    base.DataManager["S01000_T_7_1_7"].I :
                                    base.DataManager["S31000_T_7_1_7"].I) :
                                    (base.DataManager["K01000_T_4_1_4"].I == 0 ?
                                    base.DataManager["S02000_T_7_1_7"].I :
                                    base.DataManager["S33000_T_7_1_7"].I));
                                // The selected flag has the same meaning as on the code 27 branch:
                                // 0 print, 1 mask when stored, 2 hide, other values unchanged.
                                switch (e)
                                {
                                    case 0:
                                        outrec_.IsPrint = true;
                                        break;
                                    case 1:
                                        if (base.DataManager[outrec_.FieldName.ToString()].S != string.Empty)
                                        {
                                            outrec_.IsPrint = true;
                                            outrec_.IsOCRFont = false;
                                            outrec_.Font = new System.Drawing.Font("ＭＳ 明朝", 4F);
                                            outrec_.Range = new System.Drawing.RectangleF(
                                                (outrec_.Range.X - 0.4F),
                                                outrec_.Range.Y,
                                                (outrec_.Range.Width + 1.1F),
                                                outrec_.Range.Height);
                                            outrec_.Text[0] = "＊＊＊＊＊＊＊＊＊＊＊＊＊";
                                        }
                                        else
                                        {
                                            outrec_.IsPrint = false;
                                        }
                                        break;
                                    case 2:
                                        outrec_.IsPrint = false;
                                        break;
                                }

                                break;
                            }
                        case "K01000_T_1_1_43":
                        case "K01000_T_1_1_47":
                            // Fields 43 and 47 are handled only when K01000_T_1_1_28 is 1, the
                            // opposite of field 42. A given data set therefore takes at most one
                            // of the two paths.
                            if (base.DataManager["K01000_T_1_1_28"].I != 1) break;
                            if (base.DataManager["X_SHINKOKUKBNkubunCD"].I == 27)
                            {
                                switch (base.DataManager["S03000_T_1_1_28"].I)
                                {
                                    case 0:
                                        outrec_.IsPrint = true;
                                        break;
                                    case 1:
                                        if (base.DataManager[outrec_.FieldName.ToString()].S != string.Empty)
                                        {
                                            outrec_.IsPrint = true;
                                            outrec_.IsOCRFont = false;
                                            outrec_.Font = new System.Drawing.Font("ＭＳ 明朝", 4F);
                                            outrec_.Range = new System.Drawing.RectangleF(
                                                (outrec_.Range.X - 0.4F),
                                                outrec_.Range.Y,
                                                (outrec_.Range.Width + 1.1F),
                                                outrec_.Range.Height);
                                            // Same masking and box change as for field 42, but
                                            // with 12 asterisks.
                                            outrec_.Text[0] = "＊＊＊＊＊＊＊＊＊＊＊＊";
                                        }
                                        else
                                        {
                                            outrec_.IsPrint = false;
                                        }
                                        break;
                                    case 2:
                                        outrec_.IsPrint = false;
                                        break;
                                }
                                break;
                            }
                            else
                            {
                                // Same four-way flag selection as for field 42.
                                e = (base.DataManager["K01000_T_1_1_26"].I == 0 ?
                                    (base.DataManager["K01000_T_4_1_4"].I == 0 ?
                                    base.DataManager["S01000_T_7_1_7"].I :
                                    base.DataManager["S31000_T_7_1_7"].I) :
                                    (base.DataManager["K01000_T_4_1_4"].I == 0 ?
                                    base.DataManager["S02000_T_7_1_7"].I :
                                    base.DataManager["S33000_T_7_1_7"].I));
                                switch (e)
                                {
                                    case 0:
                                        outrec_.IsPrint = true;
                                        break;
                                    case 1:
                                        if (base.DataManager[outrec_.FieldName.ToString()].S != string.Empty)
                                        {
                                            outrec_.IsPrint = true;
                                            outrec_.IsOCRFont = false;
                                            outrec_.Font = new System.Drawing.Font("ＭＳ 明朝", 4F);
                                            outrec_.Range = new System.Drawing.RectangleF(
                                                (outrec_.Range.X - 0.4F),
                                                outrec_.Range.Y,
                                                (outrec_.Range.Width + 1.1F),
                                                outrec_.Range.Height);
                                            outrec_.Text[0] = "＊＊＊＊＊＊＊＊＊＊＊＊";
                                        }
                                        else
                                        {
                                            outrec_.IsPrint = false;
                                        }
                                        break;
                                    case 2:
                                        outrec_.IsPrint = false;
                                        break;
                                }

                                break;
                            }
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Supplies the number text for fields 42, 43 and 47, and hides the record when that
            /// field's condition fails. Any other field returns an empty string with IsPrint
            /// untouched. The conditions on K01000_T_1_1_28 match onMyNumberPrintIsPrintSetting,
            /// and X_Cloud chooses between 43 and 47.
            /// </summary>
            private String GetMynumber(ref OutRecClass outrec_, String id_, CipherDataManager cipherD_)
            {
                String mynumber=String.Empty;
                switch (outrec_.FieldName.ToString())
                {
                    case "K01000_T_1_1_42":
                        // Field 42 is read straight from the DataManager when K01000_T_1_1_28 is
                        // 0. Any other value hides it and returns an empty string.
                        if (base.DataManager["K01000_T_1_1_28"].I == 0)
                        {
                            mynumber = base.DataManager["K01000_T_1_1_42"].S;
                        }
                        else
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "K01000_T_1_1_43":                        
                        // Field 43 needs X_Cloud 0 and K01000_T_1_1_28 1, and its value is looked
                        // up by id_ in the NUMBER1 table.
                        if ((base.DataManager["X_Cloud"].I == 0) && 
                            (base.DataManager["K01000_T_1_1_28"].I == 1))
                        {
                            // The guard checks the DataManager's CipherD for the table, while the
                            // query below runs on cipherD_, so both must carry a NUMBER1 table for
                            // a lookup to happen. An empty id_ skips the lookup and returns an
                            // empty string, with the record still printable.
                            if ((base.DataManager.CipherD != null) 
                                && (null != base.DataManager.CipherD.T.Tables["NUMBER1"])
                                && (id_!=String.Empty))
                            {                                
                                // Single quotes in id_ are doubled so the id stays one literal in
                                // the DataTable filter; ab'c becomes 'ab''c'.
                                System.Data.DataRow[] rows = cipherD_.T.Tables["NUMBER1"].Select("mynumber_id = '" + id_.Replace("'", "''") + "'");
                                if (rows.Length > 0)
                                {
                                    // When several rows match, the first one is used. No match
                                    // leaves the result empty.
                                    mynumber = rows[0]["mynumber"].ToString();
                                }
                            }
                            break;
                        }
                        else
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "K01000_T_1_1_47":
                        // Field 47 needs X_Cloud 1 and K01000_T_1_1_28 1. It reads the first
                        // element stored under id_ in myHash, and an id that is not present gives
                        // an empty string.
                        if ((base.DataManager["X_Cloud"].I == 1) &&
                            (base.DataManager["K01000_T_1_1_28"].I == 1))
                        {
                            if (id_ != String.Empty)
                            {
                                String[] mynumber_arr = new String[0];
                                mynumber = (base.DataManager.myHash.TryGetValue(id_, out mynumber_arr)) ? mynumber_arr[0] : "";
                            }
                            break;
                        }
                        else
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                }
                // Empty unless one of the lookups above found a value, including every case where
                // the record was hidden.
                return mynumber;
            }
        }
    }
}
