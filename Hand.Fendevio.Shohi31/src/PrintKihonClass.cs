using System.Data;
using System.Linq;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>The basic information (K01000, and KYOTEI for an interim return by the prior period's actual).</summary>
    class PrintK01000 : PrintClass
    {
        public PrintK01000(string id_, DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new DrawKihon(id_, dm_));
        }
    }

    /// <summary>The tax accountant's power of attorney (KZDAIN).</summary>
    class PrintKZDAIS : PrintClass
    {
        public PrintKZDAIS(string id_, DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new DrawClass(id_, PrintShohi.PRINTDATADLL, dm_));
        }
    }

    /// <summary>The tax accountant's attached documents (KZTMP1, KZTMP2).</summary>
    class PrintKZTMP1 : PrintClass
    {
        public PrintKZTMP1(string id_, DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new DrawKihon(id_, dm_));
        }
    }

    /// <summary>The cover letter of an electronic filing (DSOUFU).</summary>
    class PrintDSOUFU : PrintClass
    {
        public PrintDSOUFU(string id_, DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new DrawKihon(id_, dm_));
        }
    }

    /// <summary>
    /// A page of the basic information (K01000, KZTMP1, DSOUFU) with its numbers, by the notifications' rules: a
    /// corporation's number (K01000_T_1_1_42) as stored, an individual's from the number file (K01000_T_1_1_43) or, in
    /// the cloud, from myHash (K01000_T_1_1_47); the print setting K01000_T_1_1_44 shows (0), masks (1) or leaves out (2).
    /// </summary>
    class DrawKihon : DrawClass
    {
        public DrawKihon(string id_, DataManager dm_) : base(id_, PrintShohi.PRINTDATADLL, dm_)
        {
            this.onGetMynumber += new InvokeGetMynumber(GetMynumber);
        }

        private string GetMynumber(ref OutRecClass outrec_, string id_, CipherDataManager cipherD_)
        {
            bool kojin = DataManager["K01000_T_1_1_28"].I == 1, cloud = DataManager["X_Cloud"].I == 1;
            string field = outrec_.FieldName.ToString();
            outrec_.IsPrint = field == "K01000_T_1_1_42" ? !kojin : kojin && cloud == (field == "K01000_T_1_1_47");
            if (!outrec_.IsPrint || !kojin || id_ == string.Empty) return id_;
            string[] number;
            if (cloud) return DataManager.myHash.TryGetValue(id_, out number) ? number[0] : "";
            DataTable numbers = cipherD_ == null ? null : cipherD_.T.Tables["NUMBER1"];
            DataRow row = numbers == null ? null : numbers.Rows.Cast<DataRow>().FirstOrDefault(r => r["mynumber_id"].ToString() == id_);
            return row == null ? "" : row["mynumber"].ToString();
        }

        protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
        {
            int setting = DataManager["K01000_T_1_1_44"].I;
            outrec_.IsPrint = setting != 2 && (setting != 1 || DataManager[outrec_.FieldName.ToString()].S != string.Empty);
            if (setting == 1) outrec_.Text[0] = new string('*', outrec_.FieldName.ToString() == "K01000_T_1_1_42" ? 13 : 12);
        }
    }

    /// <summary>The list of data sets: every row of the data set's first table.</summary>
    class PrintDATLST : PrintClass
    {
        public PrintDATLST(string id_, DataSet ds_) : base(id_, new DataManager { T = ds_ })
        {
            drawClasses.Add(new DrawClass(id_, PrintShohi.PRINTDATADLL, DataManager));
        }
    }

    /// <summary>The operation log: every row of the data set's first table.</summary>
    class PrintLOGLST : PrintClass
    {
        public PrintLOGLST(string id_, DataSet ds_) : base(id_, new DataManager { T = ds_ })
        {
            drawClasses.Add(new DrawClass(id_, PrintShohi.PRINTDATADLL, DataManager));
        }
    }
}
