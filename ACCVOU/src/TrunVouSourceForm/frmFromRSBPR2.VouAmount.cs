/*
 * Groups sixteen separately named amount slots for the form into one private nested holder, and
 * every slot exists from construction onward.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using DecimalText;

using RHTools;
using ACCBase;
using ACCDAL;
using Infragistics.Win;
using ACCPub;
using System.Transactions;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromRSBPR2 : frmTrunVouSourceBaseForm
    {
        /// <summary>
        /// Each property is a get-only auto-property with an initializer, so every VouAmount gets
        /// its own sixteen VouAmountItem instances and callers cannot replace or null any slot.
        /// </summary>
        private class VouAmount
        {
            /// <summary>
            /// Total is not computed from the other slots here; it is just another independent
            /// item.
            /// </summary>
            public VouAmountItem Total { get; } = new VouAmountItem();
            public VouAmountItem Repair { get; } = new VouAmountItem();
            public VouAmountItem ReturnFee { get; } = new VouAmountItem();
            public VouAmountItem Tax { get; } = new VouAmountItem();
            public VouAmountItem Amount { get; } = new VouAmountItem();
            public VouAmountItem Cash { get; } = new VouAmountItem();
            public VouAmountItem Check { get; } = new VouAmountItem();
            public VouAmountItem Discount { get; } = new VouAmountItem();
            public VouAmountItem Remittance { get; } = new VouAmountItem();
            public VouAmountItem Else { get; } = new VouAmountItem();
            public VouAmountItem SBPAmount { get; } = new VouAmountItem();
            public VouAmountItem RSBPAmount { get; } = new VouAmountItem();
            public VouAmountItem PrepA { get; } = new VouAmountItem();
            public VouAmountItem PrepB { get; } = new VouAmountItem();
            public VouAmountItem PrepC { get; } = new VouAmountItem();
            /// <summary>
            /// OverPrepB sits beside PrepB as its own slot, and nothing in this class links their
            /// values.
            /// </summary>
            public VouAmountItem OverPrepB { get; } = new VouAmountItem();
        }
    }
}
