using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The screen of one form (an MDI child): the form's fields in a Row, bound to the DataManager.</summary>
    public partial class FormMDIBase : Form
    {
    }
}
