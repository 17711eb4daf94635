using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.MyNumberAPI;

namespace Hand.Fendevio.Lambda
{
    public partial class DataManager
    {
        /// <summary>The data set's individual numbers.</summary>
        public CipherDataManager CipherD { get; set; }

        /// <summary>The data set's link to the My Number cloud service.</summary>
        public LinkDataManager LinkD { get; set; }
    }
}
