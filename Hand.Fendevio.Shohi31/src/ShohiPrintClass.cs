/*
 * Customizes printed output for several forms, each through a PrintClass subclass that adds one
 * nested DrawClass built with PrintShohi.PRINTDATADLL to drawClasses. The draw classes register
 * handlers on base-class events and use them to change each output record before it is drawn: its
 * text, whether it prints, its line alignment, its rectangle and its font. PrintH06000 and the
 * three M003xx printers also set MaxPageNo from their detail-table row count and keep those rows,
 * sorted by VIEWIDX, in DataRows[0] for per-record lookups. The two handlers named for my-number
 * fields pick where a number comes from, using the X_Cloud and K01000_T_1_1_28 flags, and then
 * show it, mask it or hide it according to K01000_T_1_1_44.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;
using Microsoft.VisualBasic;
using Hand.Fendevio;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shohi31
{
	/// <summary>
	/// Printer for the form with id_; all of its field rules live in the nested DrawTodokede.
	/// </summary>
	class PrintTodokede : Lambda.Print.PrintClass
	{
		public PrintTodokede(string id_, Lambda.DataManager dm_ ) :base(id_, dm_)
		{
			// The base class works through drawClasses, so this one draw object is what applies
			// the rules below to every field.
			drawClasses.Add(new DrawTodokede(id_, PrintShohi.PRINTDATADLL, dm_));
		}
	
		private class DrawTodokede : Lambda.Print.DrawClass
		{
			/// <summary>
			/// Wires the zero rule, the per-field print rule and the my-number source to the base
			/// class events; without these lines the fields would print with no adjustment.
			/// </summary>
			public DrawTodokede(string id_, string printdll_, Lambda.DataManager dm_) : base(id_, printdll_, dm_)
			{
				this.onJyokenZero +=new JyokenZero(Zero);
				this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
                this.onGetMynumber += new InvokeGetMynumber(GetMynumber);
			}
			
			/// <summary>
			/// Called once per output record. It branches on the field name first; fields with no
			/// case of their own fall to default and are handled by the layout's 個別判定要素 value. Each
			/// branch changes outrec_ in place through the ref parameter.
			/// </summary>
			private void JyokenPrint(ref OutRecClass outrec_, Lambda.DataManager dm_, int recno_)
			{
				string fieldname_ = outrec_.FieldName.ToString();
				switch(fieldname_)
				{
					case "K01000_T_1_1_14":
						// Codes 1, 2 and 3 become fixed labels. Null or any other value becomes
						// 確定. The odd codes 1 and 3 are the 中間 labels, and that is the same
						// odd/even split the default branch uses below.
						switch(outrec_.Text[0]) 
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
						break;
					case "K01000_T_1_1_8":
						// The text is replaced only when K01000_T_1_1_28 is 1; for any other value
						// the field keeps the text it already had.
						if(!dm_["K01000_T_1_1_28"].I.Equals(1)) break;
						outrec_.Text[0] = dm_["K01000_T_1_1_11"].S;
						break;
					case "KZKIHO_T_1_1_9":
					case "KZKIHO_T_1_1_10":
						// Two layout items can share one of these fields. Each item prints only
						// when the field's text equals its own 個別判定要素, so for a value of "1" only
						// the item keyed "1" appears.
						outrec_.IsPrint = outrec_.Jyoken.個別判定要素.Equals(outrec_.Text[0]);
						break;
					case "X_ZEIRISHIKATAGAKI":
						// Printing depends on K01000_T_1_1_46 being 0. The alignment code below
						// runs either way, so it only affects how the field looks when it does
						// print.
						outrec_.IsPrint = dm_["K01000_T_1_1_46"].I.Equals(0);
						// The 三列 layout centers this line when the office name is empty. Other
						// layouts move it down (Far) when only the office name is filled, or up
						// (Near) when only the direct-appointment field is filled. When both are
						// filled, or both are empty, the alignment stays as it was.
						if(outrec_.Jyoken.個別判定要素 == "三列") 
						{
							if(string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S))
							{
								outrec_.Position.LineAlignment = StringAlignment.Center;
							}
						}
						else
						{
							if(!string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) && string.IsNullOrEmpty(dm_["X_ZEIRISHITYOKUSETUZYUNIN"].S))
							{
								outrec_.Position.LineAlignment = StringAlignment.Far; 
							}
							else if(string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) && !string.IsNullOrEmpty(dm_["X_ZEIRISHITYOKUSETUZYUNIN"].S))
							{
								outrec_.Position.LineAlignment = StringAlignment.Near; 
							}
						}
						break;
					case "X_ZEIRISHINM":
						// Same visibility rule as the title line above. The name field then also
						// moves and grows to fill the space left by whichever of the other lines
						// are empty.
						outrec_.IsPrint = dm_["K01000_T_1_1_46"].I.Equals(0);
						if(outrec_.Jyoken.個別判定要素 == "三列") 
						{
							if(string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S))
							{
								outrec_.Position.LineAlignment = StringAlignment.Center;
							}
							if(string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S))
							{
								// With no title, X moves left by 4.5 times the font size. For
								// example, a font size of 3 moves it left 13.5.
								outrec_.Range = new RectangleF(outrec_.Range.X - (outrec_.Font.Size * 4.5f), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
							}
							if(string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) && string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S))
							{
								// When the office name and the title are both empty, the font
								// grows by 20 percent (size 3 becomes 3.6) and is rebuilt in
								// millimetres whatever unit it had before.
								outrec_.Font = new Font(outrec_.Font.Name, outrec_.Font.Size * 1.2f, outrec_.Font.Style, GraphicsUnit.Millimeter);
							}
						}
						else
						{
							if(!string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) && string.IsNullOrEmpty(dm_["X_ZEIRISHITYOKUSETUZYUNIN"].S))
							{
								outrec_.Position.LineAlignment = StringAlignment.Far; 
							}
							else if(string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) && !string.IsNullOrEmpty(dm_["X_ZEIRISHITYOKUSETUZYUNIN"].S))
							{
								outrec_.Position.LineAlignment = StringAlignment.Near; 
							}
							if(string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S))
							{
								// The non-三列 shift is smaller: 4 times the font size, minus 1.
								// With size 3 that is 3*4-1 = 11 to the left.
								outrec_.Range = new RectangleF(outrec_.Range.X - (outrec_.Font.Size * 4f) + 1, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
							}
							if(string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) && string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S))
							{
								// The non-三列 layout only enlarges the font by 10 percent, for
								// example from 3 to 3.3.
								outrec_.Font = new Font(outrec_.Font.Name, outrec_.Font.Size * 1.1f, outrec_.Font.Style, GraphicsUnit.Millimeter);
							}
						}
						break;
					case "X_ZEIRISHIJIMUSYONM":
						// The office name uses its own flag, K01000_T_1_1_45. The other three
						// representative lines use K01000_T_1_1_46.
						outrec_.IsPrint = dm_["K01000_T_1_1_45"].I.Equals(0);
						// Outside 三列, the office name is centered when the direct-appointment line
						// below it is empty, so it does not sit next to a blank line.
						if(outrec_.Jyoken.個別判定要素 != "三列" && string.IsNullOrEmpty(dm_["X_ZEIRISHITYOKUSETUZYUNIN"].S))
						{
							outrec_.Position.LineAlignment = StringAlignment.Center;
						}
						break;
					case "X_ZEIRISHITYOKUSETUZYUNIN":
						outrec_.IsPrint = dm_["K01000_T_1_1_46"].I.Equals(0);
						if(string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S))
						{
							outrec_.Position.LineAlignment = StringAlignment.Center;
						}
						// Of the three conditional shifts below, at most one can apply, because
						// they need different emptiness combinations or different layouts. Each
						// shift subtracts a multiple of the font size from X.
						if(string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S) &&
							!string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
							!string.IsNullOrEmpty(dm_["X_ZEIRISHINM"].S))
						{
							// With no title but with both an office name and a representative
							// name, this line moves left by 4.5 times the font size.
							outrec_.Range = new RectangleF(outrec_.Range.X - (outrec_.Font.Size * 4.5f), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
						}
						if(string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S) &&
							string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
							!string.IsNullOrEmpty(dm_["X_ZEIRISHINM"].S) &&
							outrec_.Jyoken.個別判定要素 == "三列")
						{
							// With only the representative name filled, the 三列 layout shifts by
							// 2.1 times the font size (size 3 gives 6.3). Other layouts shift by
							// 3.7 times and also align Far.
							outrec_.Range = new RectangleF(outrec_.Range.X - (outrec_.Font.Size * 2.1f), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
						}
						if(string.IsNullOrEmpty(dm_["X_ZEIRISHIKATAGAKI"].S) &&
							string.IsNullOrEmpty(dm_["X_ZEIRISHIJIMUSYONM"].S) &&
							!string.IsNullOrEmpty(dm_["X_ZEIRISHINM"].S) &&
							outrec_.Jyoken.個別判定要素 != "三列")
						{
							outrec_.Range = new RectangleF(outrec_.Range.X - (outrec_.Font.Size * 3.7f), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
							outrec_.Position.LineAlignment = StringAlignment.Far; 
						}
						break;
					default:
						// The checks below do not exclude each other. The 元号/確定/中間/年号 chain runs
						// first. After it come the T13000-family rule and the 0判定 rule, which can
						// overwrite the IsPrint value set earlier.
						if(outrec_.Jyoken.個別判定要素.Equals("元号"))
						{
							// Era codes 1 to 4 become era names. Any other code hides the field
							// instead of printing the raw code.
							switch(outrec_.Text[0])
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
						}
						else if(outrec_.Jyoken.個別判定要素.Equals("確定"))
						{
							// 確定 items print when K01000_T_1_1_14 is even. Code 2 prints them, and
							// so do 0 and empty, if empty reads as 0. Code 1 or 3 hides them.
							outrec_.IsPrint = (int)dm_["K01000_T_1_1_14"].I % 2 == 0;
						}
						else if(outrec_.Jyoken.個別判定要素.Equals("中間"))
						{
							// This is the exact opposite of the 確定 test, so for a given
							// K01000_T_1_1_14 either the 確定 items print or the 中間 items print.
							outrec_.IsPrint = !((int)dm_["K01000_T_1_1_14"].I % 2 == 0);
						}
						else if(outrec_.Jyoken.個別判定要素.Equals("年号"))
						{
							// The text is replaced by whatever Lambda.Utility.GengoFromShort
							// returns for it.
							outrec_.Text[0] = Lambda.Utility.GengoFromShort(outrec_.Text[0]);
						}
						// Only these three form ids use the 選択/変更 pair. Both items test the same
						// six T13000_T_4_1 fields.
						if(this.ID.Equals("T13000") || this.ID.Equals("T13001") || this.ID.Equals("T13002"))
						{
							switch(outrec_.Jyoken.個別判定要素)
							{
								case "選択":
									// 選択 prints only while all six fields are 0. 変更 is its
									// negation, so exactly one of the two items prints.
									outrec_.IsPrint = (dm_["T13000_T_4_1_2"].I.Equals(0) 
										&& dm_["T13000_T_4_1_3"].I.Equals(0) 
										&& dm_["T13000_T_4_1_4"].I.Equals(0) 
										&& dm_["T13000_T_4_1_6"].I.Equals(0)
										&& dm_["T13000_T_4_1_7"].I.Equals(0)
										&& dm_["T13000_T_4_1_8"].I.Equals(0));
									break;
								case "変更":
									outrec_.IsPrint = !(dm_["T13000_T_4_1_2"].I.Equals(0) 
										&& dm_["T13000_T_4_1_3"].I.Equals(0) 					
										&& dm_["T13000_T_4_1_4"].I.Equals(0)
										&& dm_["T13000_T_4_1_6"].I.Equals(0)
										&& dm_["T13000_T_4_1_7"].I.Equals(0)
										&& dm_["T13000_T_4_1_8"].I.Equals(0));
									break;
							}
						}
						// This test runs on its own, after the rules above, so a 0判定 item shows
						// only when T10300_T_1_1_22 is non-zero.
						if(outrec_.Jyoken.個別判定要素.Equals("0判定"))
						{
							outrec_.IsPrint = !(dm_["T10300_T_1_1_22"].D == 0);
						}
						break;
				}
			}

			/// <summary>
			/// Handler for the base class's zero-condition event. Each listed field is paired with
			/// a controlling field from the same form, and the result is true when that controlling
			/// field's C value is non-zero.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, Lambda.DataManager dm_, int recno_)
			{
				switch(fieldname_.ToString())
				{
					case "T01000_T_1_1_21":
					case "T01000_T_1_1_22":
						return dm_["T01000_T_1_1_6"].C != 0;
					case "T02000_T_1_1_21":
						return dm_["T02000_T_1_1_6"].C != 0;
					case "T03000_T_1_1_21":
					case "T03000_T_1_1_22":
						return dm_["T03000_T_1_1_6"].C != 0;
					case "T03002_T_1_1_21":
					case "T03002_T_1_1_22":
					case "T03002_T_1_1_37":
						return dm_["T03002_T_1_1_6"].C != 0;
					case "T04000_T_4_1_9":
					case "T04000_T_4_1_10":
					case "T04000_T_4_1_11":
						return dm_["T04000_T_4_1_2"].C != 0;
					case "T05000_T_1_1_21":
						return dm_["T05000_T_1_1_6"].C != 0;
					case "T10300_T_1_1_31":
						return dm_["T10300_T_1_1_6"].C != 0;
					case "T24000_T_1_1_21":
						return dm_["T24000_T_1_1_6"].C != 0;
					case "T25000_T_1_1_21":
						return dm_["T25000_T_1_1_6"].C != 0;
					case "T31000_T_1_1_16":
						return dm_["T31000_T_1_1_9"].C != 0;
					case "T31002_T_1_1_16":
					case "T31002_T_1_1_27":
						return dm_["T31002_T_1_1_9"].C != 0;
					case "T33000_T_1_1_19":
						return dm_["T33000_T_1_1_12"].C != 0;
					case "T34000_T_1_1_19":
						return dm_["T34000_T_1_1_12"].C != 0;
				}
				// Unlisted fields return false.
				return false;
			}

            /// <summary>
            /// Returns the my-number text for the field and hides the field when its source does
            /// not apply. An empty string comes back when nothing is found.
            /// </summary>
            private string GetMynumber(ref OutRecClass outrec_, string id_, FendevioCipher.CipherDataManager cipherD_)
            {
                string s = "";
                switch (outrec_.FieldName.ToString())
                {
                    // Direct entry: used when K01000_T_1_1_28 is 0, and taken straight from the
                    // data manager.
                    case "K01000_T_1_1_42":
                        if (DataManager["K01000_T_1_1_28"].I == 0)
                        {
                            s = DataManager["K01000_T_1_1_42"].S;
                        }
                        else
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "K01000_T_1_1_43":
                        // The local source applies when X_Cloud is 0 and K01000_T_1_1_28 is 1. A
                        // missing cipher store, a missing NUMBER1 table or an empty id_ leaves s
                        // empty.
                        if (DataManager["X_Cloud"].I == 0 && DataManager["K01000_T_1_1_28"].I == 1)
                        {
                            if (DataManager.CipherD == null || DataManager.CipherD.T.Tables["NUMBER1"] == null || id_ == string.Empty)
                            {

                            }
                            else
                            {
                                // Single quotes in id_ are doubled so that the DataTable.Select
                                // filter literal stays well-formed. For example, O'K becomes
                                // 'O''K'. Only the first matching row is read.
                                DataRow[] drs = cipherD_.T.Tables["NUMBER1"].Select("mynumber_id = '" + (id_ ?? string.Empty).Replace("'", "''") + "'");
                                if (drs.Length > 0)
                                {
                                    s = drs[0]["mynumber"].ToString();
                                }
                            }
                        }
                        else
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "K01000_T_1_1_47":
                        // The cloud source applies when X_Cloud is 1 and K01000_T_1_1_28 is 1. The
                        // number is the first element of the myHash entry for id_, and an absent
                        // key gives an empty string.
                        if (DataManager["X_Cloud"].I == 1 && DataManager["K01000_T_1_1_28"].I == 1)
                        {
                            if (id_ != string.Empty)
                            {
                                string[] ss = null;
                                s = DataManager.myHash.TryGetValue(id_, out ss) ? ss[0] : "";
                            }
                        }
                        else
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                }
                return s;
            }

            /// <summary>
            /// Applies the display setting K01000_T_1_1_44 to the number fields: 0 shows the value,
            /// 1 masks it, 2 hides it. Any other setting leaves IsPrint unchanged. An exception
            /// thrown while this runs is caught, and outrec_ keeps whatever was set before it.
            /// </summary>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                try
                {
                    switch (outrec_.FieldName.ToString())
                    {
                        case "K01000_T_1_1_42":
                            // Only when direct entry is selected. When K01000_T_1_1_28 is 1 this
                            // field keeps the hidden state GetMynumber gave it.
                            if (DataManager["K01000_T_1_1_28"].I == 0)
                            {
                                switch (DataManager["K01000_T_1_1_44"].I)
                                {
                                    case 0:
                                        outrec_.IsPrint = true;
                                        break;
                                    case 1:
                                        // The mask is shown only when the stored value is
                                        // non-empty. An empty value hides the field, so no row of
                                        // asterisks prints for a missing number.
                                        if (DataManager[outrec_.FieldName.ToString()].S != string.Empty)
                                        {
                                            outrec_.IsPrint = true;
                                            outrec_.Text[0] = "*************";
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
                            }
                            break;
                        case "K01000_T_1_1_43":
                        case "K01000_T_1_1_47":
                            // The local and cloud fields share this rule. GetMynumber has already
                            // hidden whichever of the two does not match X_Cloud, and this setting
                            // still applies to both.
                            if (DataManager["K01000_T_1_1_28"].I == 1)
                            {
                                switch (DataManager["K01000_T_1_1_44"].I)
                                {
                                    case 0:
                                        outrec_.IsPrint = true;
                                        break;
                                    case 1:
                                        if (DataManager[outrec_.FieldName.ToString()].S != string.Empty)
                                        {
                                            outrec_.IsPrint = true;
                                            outrec_.Text[0] = "************";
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
                            }
                            break;
                    }
                }
                catch { }
            }
        }
	}

    /// <summary>
    /// Printer for form H06000. Its detail rows are read from table H060001 and spread over several
    /// pages.
    /// </summary>
    class PrintH06000 : Lambda.Print.PrintClass
    {
        public PrintH06000(string id_, Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06000(id_, PrintShohi.PRINTDATADLL, dm_));
        }

        private class DrawH06000 : Lambda.Print.DrawClass
        {
            public DrawH06000(string id_, string printdll_, Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Each page holds 4 records, so this is rounded-up division. With 5 records,
                // (5+3)/4 = 2 pages.
                MaxPageNo = (Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H060001"], "") + 3) / 4;
                // An empty table would give 0 pages; one page is kept so the form still prints.
                if (MaxPageNo == 0) MaxPageNo = 1;

                DataRows = new DataRow[1][];
                // There is a single row set, index 0, ordered by VIEWIDX. The my-number handler
                // reaches it through 要素１ minus 1 and recno_.
                DataRows[0] = dm_.T.Tables["H060001"].Select("", "VIEWIDX");

                this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
                this.onGetMynumber += new InvokeGetMynumber(GetMynumber);
            }

            private void JyokenPrint(ref OutRecClass outrec_, Lambda.DataManager dm_, int recno_)
            {
                // From page 2 on, only variable-data fields print. The cases below run after this
                // and turn chosen fields back on, so this line must stay before the switch.
                if (CurPageNo > 1) outrec_.IsPrint = (outrec_.FieldName._データ種類).Equals(DataKind.可変データ);
                switch (outrec_.FieldName.ToString())
                {
                    case "X_SEIRIBANGO":
                        outrec_.IsPrint = true;
                        // The reference number always prints, including on later pages.
                        // Strings.StrConv with Wide turns narrow characters into wide ones, so 12
                        // becomes １２.
                        outrec_.Text[0] = Strings.StrConv(outrec_.Text[0], VbStrConv.Wide, 0);
                        break;
                    default:
                        if (outrec_.Jyoken.個別判定要素.Equals("年号"))
                        {
                            // Of the 年号 fields, only these two are forced to print on every page.
                            // The others keep the page rule above, yet their text is still
                            // converted.
                            switch (outrec_.FieldName.ToString())
                            {
                                case "H06000_T_1_1_9":
                                case "H06000_T_1_1_10":
                                    outrec_.IsPrint = true;
                                    break;
                            }
                            outrec_.Text[0] = Lambda.Utility.GengoFromShort(outrec_.Text[0]);
                        }
                        break;
                }
            }

            /// <summary>
            /// Both number fields need K01000_T_1_1_28 to be 1, or they are hidden. X_Cloud then
            /// chooses between the local cipher table (C37) and the cloud hash (C38).
            /// </summary>
            private string GetMynumber(ref OutRecClass outrec_, string id_, FendevioCipher.CipherDataManager cipherD_)
            {
                string s = "";
                if (DataManager["K01000_T_1_1_28"].I == 1)
                {
                    switch (outrec_.FieldName.ToString())
                    {
                        case "H06000_D_1_C37":
                            if (DataManager["X_Cloud"].I == 0)
                            {
                                if (DataManager.CipherD == null || DataManager.CipherD.T.Tables["NUMBER1"] == null || id_ == string.Empty)
                                {

                                }
                                else
                                {
                                    DataRow[] drs = cipherD_.T.Tables["NUMBER1"].Select("mynumber_id = '" + (id_ ?? string.Empty).Replace("'", "''") + "'");
                                    if (drs.Length > 0)
                                    {
                                        s = drs[0]["mynumber"].ToString();
                                    }
                                }

                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }
                            break;
                        case "H06000_D_1_C38":
                            if (DataManager["X_Cloud"].I == 1)
                            {
                                string[] ss = null;
                                // With no myHash entry for id_, s becomes an empty string.
                                s = DataManager.myHash.TryGetValue(id_, out ss) ? ss[0] : "";
                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }
                            break;
                    }
                }
                else
                {
                    outrec_.IsPrint = false;
                }
                return s;
            }

            /// <summary>
            /// Masking for the two H06000 number fields, and only for the field that matches the
            /// current X_Cloud. For setting 1 the mask depends on that record's detail row or on
            /// the login state.
            /// </summary>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                string stt = string.Empty;
                int stt_no = 0;
                if (DataManager["X_Cloud"].I == 0 && outrec_.FieldName.ToString() == "H06000_D_1_C37" && DataManager["K01000_T_1_1_28"].I == 1)
                {
                    switch (DataManager["K01000_T_1_1_44"].I)
                    {
                        case 0:
                            outrec_.IsPrint = true;
                            break;
                        case 1:
                            // 要素１ is parsed as a one-based row-set index. Only index 0 exists
                            // here, so any value other than 1 lands outside DataRows.
                            stt_no = int.Parse(outrec_.FieldName.要素１) - 1;
                            // A recno_ past the last detail row hides the field. On the final page
                            // this blanks slots that have no record.
                            if (recno_ < DataRows[stt_no].Length)
                            {
                                // The mask is placed only when the row's C37 value is non-empty.
                                // Unlike setting 0, this path does not set IsPrint to true.
                                if (DataRows[stt_no][recno_]["C37"].ToString() != string.Empty)
                                {
                                    outrec_.Text[0] = "************";
                                }
                                else
                                {
                                    outrec_.IsPrint = false;
                                }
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
                }
                else if (DataManager["X_Cloud"].I == 1 && outrec_.FieldName.ToString() == "H06000_D_1_C38" && DataManager["K01000_T_1_1_28"].I == 1)
                {
                    switch (DataManager["K01000_T_1_1_44"].I)
                    {
                        case 0:
                            outrec_.IsPrint = true;
                            break;
                        case 1:
                            outrec_.IsPrint = true;
                            // When logged in, the decision rests on the text already on the
                            // record. Spaces are removed first, so a value made only of spaces
                            // prints as empty rather than as a mask.
                            if (DataManager.LinkD.IsLogin)
                            {
                                outrec_.Text[0] = outrec_.Text[0].Replace(" ", "").Length > 0 ? "************" : "";
                            }
                            else
                            {
                                try
                                {
                                    // Without a login, the row's own column is read instead. Any
                                    // failure while parsing or indexing leaves stt empty, which
                                    // prints as empty text.
                                    stt_no = int.Parse(outrec_.FieldName.要素１) - 1;
                                    if (recno_ < DataRows[stt_no].Length)
                                    {
                                        if (DataRows[stt_no][recno_].Table.Columns[outrec_.FieldName.Column] != null)
                                        {
                                            stt = DataRows[stt_no][recno_][outrec_.FieldName.Column].ToString();
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                outrec_.Text[0] = stt.Replace(" ", "").Length > 0 ? "************" : "";
                            }
                            break;
                        case 2:
                            outrec_.IsPrint = false;
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Printer for form M00381. It uses only the paging and row caching below, with no field rules.
    /// </summary>
    class PrintM00381 : Lambda.Print.PrintClass
    {
        public PrintM00381(string id_, Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawM00381(id_, PrintShohi.PRINTDATADLL, dm_));
        }

        private class DrawM00381 : Lambda.Print.DrawClass
        {
            public DrawM00381(string id_, string printdll_, Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Three records per page: (n+2)/3 rounds up, so 7 records give 3 pages, and 0
                // records are raised to 1 page.
                MaxPageNo = (Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["M003811"], "") + 2) / 3;
                if (MaxPageNo == 0) MaxPageNo = 1;

                DataRows = new DataRow[1][];
                // The rows are kept in VIEWIDX order so that the base class can map recno_ to a
                // row.
                DataRows[0] = dm_.T.Tables["M003811"].Select("", "VIEWIDX");
            }
        }

    }

    /// <summary>
    /// Printer for form M00382. It has only paging and row caching, read from table M003821.
    /// </summary>
    class PrintM00382 : Lambda.Print.PrintClass
    {
        public PrintM00382(string id_, Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawM00382(id_, PrintShohi.PRINTDATADLL, dm_));
        }

        private class DrawM00382 : Lambda.Print.DrawClass
        {
            public DrawM00382(string id_, string printdll_, Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Two records per page: (n+1)/2 rounds up, so 3 records give 2 pages and 4 records
                // also give 2.
                MaxPageNo = (Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["M003821"], "") + 1) / 2;
                if (MaxPageNo == 0) MaxPageNo = 1;

                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables["M003821"].Select("", "VIEWIDX");

            }
        }
    }

    /// <summary>
    /// Printer for form M00391. Its paging matches M00382 but it reads table M003911.
    /// </summary>
    class PrintM00391 : Lambda.Print.PrintClass
    {
        public PrintM00391(string id_, Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawM00391(id_, PrintShohi.PRINTDATADLL, dm_));
        }

        private class DrawM00391 : Lambda.Print.DrawClass
        {
            public DrawM00391(string id_, string printdll_, Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Two records per page, rounded up. For example, 5 records give (5+1)/2 = 3 pages,
                // and an empty table is raised to 1 page.
                MaxPageNo = (Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["M003911"], "") + 1) / 2;
                if (MaxPageNo == 0) MaxPageNo = 1;

                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables["M003911"].Select("", "VIEWIDX");

            }
        }

    }
}
