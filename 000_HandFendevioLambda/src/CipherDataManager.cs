using System.ComponentModel;
using System.Data;

namespace Hand.Fendevio.FendevioCipher
{
    /// <summary>The individual numbers (My Number) of a data set, kept encrypted in a file of their own.</summary>
    public partial class CipherDataManager : Component
    {
        public DataSet T { get; } = new DataSet("T");
    }
}
