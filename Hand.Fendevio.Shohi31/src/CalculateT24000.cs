/*
 * Locks or unlocks fields 72 to 74 of form T24000 by the C value of field 71, sets field 1 to 5 or
 * 0 by whether field 2's C is nonzero, and fills nine numeric fields from text fields 62 to 70
 * through Utility.GengoNo. No later line reads what the lock step writes, so the steps are
 * independent.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT24000 : ICalculate
    {
        public String FormName { get { return "T24000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // A C of exactly 1 protects all three fields and sets their C to 0 so no earlier value
            // stays behind; any other value makes them input again but keeps their current C
            // values.
            if (D["T24000_T_1_1_71"].C == 1)
            {
                D["T24000_T_1_1_72"].A = FieldAttribute.Protected;
                D["T24000_T_1_1_72"].C = 0;
                D["T24000_T_1_1_73"].A = FieldAttribute.Protected;
                D["T24000_T_1_1_73"].C = 0;
                D["T24000_T_1_1_74"].A = FieldAttribute.Protected;
                D["T24000_T_1_1_74"].C = 0;
            }
            else
            {
                D["T24000_T_1_1_72"].A = FieldAttribute.Input;
                D["T24000_T_1_1_73"].A = FieldAttribute.Input;
                D["T24000_T_1_1_74"].A = FieldAttribute.Input;
            }
            // Worked case: a C of 3 in field 2 gives 5 here; a C of 0 gives 0.
            D["T24000_T_1_1_1"].C = D["T24000_T_1_1_2"].C != 0 ? 5 : 0;
            // Inputs 62 to 70 map in order onto fields 5, 9, 13, 17, 27, 32, 37, 42 and 46.
            D["T24000_T_1_1_5"].C = Utility.GengoNo(D["T24000_T_1_1_62"].S);
            D["T24000_T_1_1_9"].C = Utility.GengoNo(D["T24000_T_1_1_63"].S);
            D["T24000_T_1_1_13"].C = Utility.GengoNo(D["T24000_T_1_1_64"].S);
            D["T24000_T_1_1_17"].C = Utility.GengoNo(D["T24000_T_1_1_65"].S);
            D["T24000_T_1_1_27"].C = Utility.GengoNo(D["T24000_T_1_1_66"].S);
            D["T24000_T_1_1_32"].C = Utility.GengoNo(D["T24000_T_1_1_67"].S);
            D["T24000_T_1_1_37"].C = Utility.GengoNo(D["T24000_T_1_1_68"].S);
            D["T24000_T_1_1_42"].C = Utility.GengoNo(D["T24000_T_1_1_69"].S);
            D["T24000_T_1_1_46"].C = Utility.GengoNo(D["T24000_T_1_1_70"].S);
        }
    }
}
