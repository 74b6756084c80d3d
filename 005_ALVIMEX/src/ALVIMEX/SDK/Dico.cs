using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ALVIMEX.SDK
{
    //== ALVIMEX.SDK.Dico
    [ComVisible(true), GuidAttribute("FB6694D4-40AC-49C2-9BF8-0FB4D38462A7")]
    public partial class Dico : SessionHolder
    {

    };
}
