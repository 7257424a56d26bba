/*
 * Groups the frmFromSBPR4 form's amount fields into one private container nested in the form,
 * giving each amount, from Total through OverPre, its own VouAmountItem object.
 */
using ACCBLL;
using ACCDAL;
using ACCPub;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        /// <summary>銷貨總額欄位群組</summary>
        private class VouAmount
        {
            /// <summary>
            /// Every property is get-only with an initializer, so each VouAmount builds its own
            /// seventeen VouAmountItem objects when it is constructed; none is null, none is shared
            /// with another VouAmount, and none can be replaced afterwards, so any change must go
            /// through the item itself.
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
            public VouAmountItem Returns { get; } = new VouAmountItem();
            public VouAmountItem OverflowRevenue { get; } = new VouAmountItem();
            public VouAmountItem PrepA { get; } = new VouAmountItem();
            public VouAmountItem PrepB { get; } = new VouAmountItem();
            public VouAmountItem OverPrepB { get; } = new VouAmountItem();
            /// <summary>
            /// As with the other sixteen items, OverPre can only be read; a new VouAmount is the
            /// only way to get fresh items for every field at once.
            /// </summary>
            public VouAmountItem OverPre { get; } = new VouAmountItem();
        }
    }
}
