using System.Data.SqlClient;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using DecimalText;
using DorneVexDataGridView;
using IFMessageBoxModule;
using IFFPSQLModule.ADOUtil;
using Infragistics.Win.UltraWinCombo;

using MiscFunc;
using RHTools;
using KeyAttr;
using ACCBase.BaseClass;
using ACCProject;
using ACCDAL.Commit;
using ACCPub.Billing;
using ACCPub.Information;
using ACCPub.SPSetup.UIClass;
using ACCBase;
using ACCDAL;
using ACCDAL.DataSource.Process;
using static ACCProject.ProjectController.ProjectData.FormVisit;
using Infragistics.Win;
using ACCVOU.PublicClass;
using ACCPub;
using ACCPub.PaidForm.Entity.StatePayment;
using ACCPub.Client;
using ACCPub.CheckOut;
using System.Transactions;
using ACCDAL.DataSource.Saving;
using ACCPub.PaidForm.Entity.Public;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromRSBPR2 : frmTrunVouSourceBaseForm
    {
        /// <summary>
        /// Per-voucher totals, one VouAmountItem per category. Every property is get-only with an
        /// initializer, so each item exists from construction and is never null. A category can't
        /// be swapped for another instance, only changed through its own members. Being private and
        /// nested, the class is usable only inside frmFromRSBPR2.
        /// </summary>
        private class VouAmount
        {
            /// <summary>
            /// Total is its own item; nothing in this class keeps it equal to the categories below.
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
            public VouAmountItem OverPrepB { get; } = new VouAmountItem();
        }
    }
}
