using System.Collections.Generic;

namespace Hand.Fendevio.Lambda
{
    public partial class DataManager
    {
        /// <summary>Individual numbers fetched from the My Number cloud service, by cloud id (the number first).</summary>
        public Dictionary<string, string[]> myHash { get; set; } = new Dictionary<string, string[]>();
    }
}
