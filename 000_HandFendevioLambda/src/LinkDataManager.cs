using System.ComponentModel;

namespace Hand.Fendevio.MyNumberAPI
{
    /// <summary>The client of the My Number cloud service: sign-in state and the data exchanged with it.</summary>
    public partial class LinkDataManager : Component
    {
        public bool IsLogin { get; set; }
    }
}
