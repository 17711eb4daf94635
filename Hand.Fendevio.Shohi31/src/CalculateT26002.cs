/*
 * Sets field 1 of form T26002 to 5 or 0 by whether field 2's C is nonzero, and fills six numeric
 * fields from text fields 42 to 47 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT26002 : ICalculate
    {
        public String FormName { get { return "T26002"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T26002_T_1_1_1"].C = D["T26002_T_1_1_2"].C != 0 ? 5 : 0;
            // Targets step by 4 from field 5 to field 25, while inputs step by 1.
            D["T26002_T_1_1_5"].C = Utility.GengoNo(D["T26002_T_1_1_42"].S);
            D["T26002_T_1_1_9"].C = Utility.GengoNo(D["T26002_T_1_1_43"].S);
            D["T26002_T_1_1_13"].C = Utility.GengoNo(D["T26002_T_1_1_44"].S);
            D["T26002_T_1_1_17"].C = Utility.GengoNo(D["T26002_T_1_1_45"].S);
            D["T26002_T_1_1_21"].C = Utility.GengoNo(D["T26002_T_1_1_46"].S);
            D["T26002_T_1_1_25"].C = Utility.GengoNo(D["T26002_T_1_1_47"].S);
        }
    }
}
