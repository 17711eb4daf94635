// Stand-in for the Infragistics control suite: Infragistics.Win.UltraWinEditors. The program only imports this
// namespace (no editor type is used), so it holds one plain text editor on a TextBox.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox
    {
    }
}
