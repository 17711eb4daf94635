using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The main window (MDI parent): menus, toolbar, the forms tree and the steps around every job.</summary>
    public partial class FormMainBase : Form
    {
    }
}
