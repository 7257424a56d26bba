// The accounting helper screens (ACCHLP) are not in this tree. frmMain names three of them as
// types (the bookkeeping dialog, the carry-forward and the standard switch); these classes hold
// only what frmMain uses of them, which FormBase gives: ShowAssignBill and StartResult.
// They show nothing: their Name is empty, so OpenForm opens none of them.
using ACCBase;

namespace ACCHLP
{
    public class frmHLP100 : FormBase
    {
    }

    public class frmHLP110 : FormBase
    {
    }

    public class frmHLP150 : FormBase
    {
    }
}
