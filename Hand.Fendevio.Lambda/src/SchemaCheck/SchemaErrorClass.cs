namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>One error the input check found: where it is (form, field, row) and what is wrong.</summary>
    public class SchemaErrorClass
    {
        public SchemaErrorClass(string id, string kubun, string tyohyoName, string fieldNo, string caption, int viewIdx, string message)
        {
            ID = id;
            Kubun = kubun;
            TyohyoName = tyohyoName;
            FieldNo = fieldNo;
            Caption = caption;
            ViewIdx = viewIdx;
            Message = message;
        }

        /// <summary>The form id.</summary>
        public string ID { get; private set; }

        public string Kubun { get; private set; }

        /// <summary>The form's caption (as the forms tree shows it).</summary>
        public string TyohyoName { get; private set; }

        /// <summary>The field to move to (the column name on a detail row).</summary>
        public string FieldNo { get; private set; }

        /// <summary>The item's caption.</summary>
        public string Caption { get; private set; }

        /// <summary>The row on a detail-row form, counted from 1; 0 for a field that is not on a row.</summary>
        public int ViewIdx { get; private set; }

        public string Message { get; private set; }
    }

    /// <summary>What the check is looking at when it asks the program (passed by ref to its handlers).</summary>
    public struct STargets
    {
        public string ID;
        public string Kubun;
        public string Fields;
        public int ViewIdx;
    }
}
