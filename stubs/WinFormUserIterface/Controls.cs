// Stand-in for IMenuCommadImage, LabelEx and ButtonEx of the maker's WinFormUserIterface library,
// written from the code in 003: the interface has no member that the code calls, and the two
// controls are a Label and a Button that carry the id of their text (ControlID).
using System.Windows.Forms;

namespace WinFormUserIterface
{
    public interface IMenuCommadImage
    {
    }

    public class LabelEx : Label
    {
        public string ControlID { get; set; }
    }

    public class ButtonEx : Button
    {
        public string ControlID { get; set; }
    }
}
