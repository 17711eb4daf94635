using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// The program's calculations: every form's ICalculate, in an order in which each reads the results it
    /// depends on; forms that read each other settle through the repeated passes of DataManager.Recalculate.
    /// </summary>
    public static class CalculateMain
    {
        /// <summary>Attaches the calculations to the data set and recalculates all of it.</summary>
        public static void AllExecute(DataManager dm, EventArgs e)
        {
            Attach(dm);
            dm.Recalculate(e);
        }

        /// <summary>
        /// Gives the data set its detail-row tables (DB) and its calculations, so that a changed field recalculates
        /// (DataManager.AllCalculate). The basic information is KYOTEI for an interim return by the prior
        /// period's actual, K01000 for every other kind.
        /// </summary>
        public static void Attach(DataManager dm)
        {
            var schema = new DB();
            foreach (DataTable table in new List<DataTable>(schema.Tables.Cast<DataTable>()))
            {
                if (dm.T.Tables.Contains(table.TableName)) continue;
                schema.Tables.Remove(table);
                dm.T.Tables.Add(table);
            }
            ICalculate kihon = UtilityShohi.GetShinkokuKubun(dm) == ShinkokuKubunCD.Yotei ? (ICalculate)new CalculateKYOTEI() : new CalculateK01000();
            dm.Calculations = new List<ICalculate>
            {
                kihon, new CalculateKZKIHO(), new CalculateKZDAIR(), new CalculateKZTMP1(), new CalculateKZTMP2(), new CalculateDKIHON(),
                // 参考計算書: the purchase and sales worksheets feed M01000/M01001.
                new CalculateM08000(), new CalculateM09000(), new CalculateM10000(), new CalculateM11000(), new CalculateM12000(),
                new CalculateM13000(), new CalculateM14000(), new CalculateM01000(),
                new CalculateM21000(), new CalculateM22000(), new CalculateM23000(), new CalculateM24000(), new CalculateM01001(),
                new CalculateM00381(), new CalculateM00391(),
                // 一般課税の付表 (H02200 and M02000, H02100 and H02222 read each other).
                new CalculateM02000(), new CalculateH02200(), new CalculateM02001(), new CalculateH02100(), new CalculateH02222(),
                new CalculateH01000(), new CalculateH01100(),
                // 簡易課税の付表 (H04000 and H05200, H04100, H05100 and H05222 read each other).
                new CalculateM03000(), new CalculateM03001(), new CalculateH05000(), new CalculateH04000(), new CalculateH05200_1(),
                new CalculateH04100(), new CalculateH05100(), new CalculateH05222(),
                // 申告書.
                new CalculateS01500(), new CalculateS01000(), new CalculateS32000(), new CalculateS31000(), new CalculateS33000(),
                new CalculateS03000(), new CalculateM16000(), new CalculateDSOUFU(),
                // 届出書.
                new CalculateT01000(), new CalculateT02000(), new CalculateT03000(), new CalculateT03002(), new CalculateT04000(),
                new CalculateT05000(), new CalculateT06000(), new CalculateT07000(), new CalculateT08000(), new CalculateT10200(),
                new CalculateT10300(), new CalculateT11000(), new CalculateT12000(), new CalculateT13000(), new CalculateT14000(),
                new CalculateT22000(), new CalculateT23000(), new CalculateT24000(), new CalculateT25000(), new CalculateT26002(),
                new CalculateT26003(), new CalculateT29000(), new CalculateT30000(), new CalculateT31000(), new CalculateT31002(),
                new CalculateT32000(), new CalculateT33000(), new CalculateT34000(),
            };
        }
    }
}
