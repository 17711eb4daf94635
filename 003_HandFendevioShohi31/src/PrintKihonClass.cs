using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>The basic information (K01000, and KYOTEI for an interim return by the prior period's actual).</summary>
    class PrintK01000 : PrintClass
    {
        public PrintK01000(string id_, DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new DrawClass(id_, PrintShohi.PRINTDATADLL, dm_));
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
            drawClasses.Add(new DrawClass(id_, PrintShohi.PRINTDATADLL, dm_));
        }
    }

    /// <summary>The cover letter of an electronic filing (DSOUFU).</summary>
    class PrintDSOUFU : PrintClass
    {
        public PrintDSOUFU(string id_, DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new DrawClass(id_, PrintShohi.PRINTDATADLL, dm_));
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
