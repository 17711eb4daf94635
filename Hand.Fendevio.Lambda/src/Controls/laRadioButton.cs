using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>A choice of a laRadioGroup.</summary>
    public class laRadioButton : RadioButton
    {
    }
}
