/*
 * Declares the state and control properties of a Windows Forms screen derived from
 * ACCBase.FormBase. The constructor attaches the Load handler, fetches a VOU100 profile through
 * the static GetProfile call, and creates four data-access helpers before InitializeComponent
 * runs, so code that runs during or after control setup finds those fields already assigned. Each
 * control sits in a private field behind an internal property. Most of these properties only read
 * and write that field. The setters for bnAll0, bnAllNo0, bnAll1 and bnAllNo1 also move Click
 * subscriptions from the old button to the new one, and the two 1-suffixed buttons reuse the
 * 0-suffixed handlers. Controls come in parallel sets whose names end in 0 and in 1, and Dispose
 * releases the components container before handing off to the base form.
 */
using System;
using ACCPub;
using System.Data;
using ACCDAL;
using System.Windows.Forms;
using iFreelancerWinTools;
using System.Runtime.CompilerServices;
namespace ACCVOU
{
	public partial class frmVOU130 : ACCBase.FormBase
	{
	#region  Windows 窗体设计器生成的代码
		/// <summary>
		/// The order of steps matters: first the Load subscription, then the profile lookup and the
		/// four helper objects, and only then InitializeComponent. Anything that runs inside
		/// InitializeComponent, or later in the Load handler, therefore sees objVOU100,
		/// objDataObject, objGetData, objSetParameter and objVOU130a as non-null. Moving these
		/// assignments below InitializeComponent would leave them null for any code that runs
		/// during control setup.
		/// </summary>
		public frmVOU130() : base()
		{
			// The Load handler is attached here in code rather than through the designer. Removing
			// this line means the Load handler never runs.
			this.Load += new System.EventHandler(frmVOU130_Load);
			// The profile comes from the static GetProfile call, not from a constructor here. The
			// returned object is kept in objVOU100 for the life of this form.
			objVOU100 = ACCPub.VOU.VOU100.GetProfile();
			// Each form instance gets its own data-access objects, built with parameterless
			// constructors. The fields hold the only references this class keeps to them.
			objDataObject = new ACCDAL.ProcessDAL.DataObject();
			objGetData = new ACCDAL.ProcessDAL.GetData();
			// The field is named objSetParameter but holds an ACCDAL.ProcessDAL.AccParameter.
			// Refer to it by the field name as it stands.
			objSetParameter = new ACCDAL.ProcessDAL.AccParameter();
			// This is a single ACCDAL.VOU.VOU130 instance per form, created before any control
			// exists.
			objVOU130a = new ACCDAL.VOU.VOU130();
			//该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();
		}
		//窗体重写释放，以清理组件列表。
		protected override void Dispose( bool disposing )
		{
            // Both conditions are needed. When disposing is false (the finalizer path), managed
            // components are left alone. When components is null, the call is skipped instead of
            // throwing NullReferenceException.
            if( disposing && (!(components == null) ))
			{
				// Disposing the container disposes every component that was added to it.
				components.Dispose();
			}
			// This runs whatever the value of disposing, so the base form releases its own
			// resources on both the explicit path and the finalizer path.
			base.Dispose( disposing );
		}
	#endregion
		/// <summary>
		/// Designer container for non-visual components. It may be null, and Dispose allows for
		/// that.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set once in the constructor from VOU100.GetProfile.
		/// </summary>
		ACCPub.VOU.VOU100 objVOU100;
		ACCDAL.ProcessDAL.DataObject objDataObject;
		ACCDAL.ProcessDAL.GetData objGetData;
		ACCDAL.ProcessDAL.AccParameter objSetParameter;
		/// <summary>
		/// The constructor does not assign this DataSet, so it starts as null.
		/// </summary>
		DataSet dsData;
		
		ACCDAL.VOU.VOU130 objVOU130a;
		
	#region 程序说明
		// Function List -----------------------
		
		// Public Funciton --

		// Frm_Init            画面初始化
	#endregion
		
		private System.Windows.Forms.Label _lblDAMT91;
		/// <summary>
		/// The nine labels lblDAMT11 through lblDAMT91 form the 1-suffixed series. They match the
		/// nine labels lblDAMT10 through lblDAMT90 in the 0 set.
		/// </summary>
		internal System.Windows.Forms.Label lblDAMT91
		{
			// DebuggerStepThrough makes "step into" pass over this accessor body, so stepping
			// through code that reads the label does not stop here.
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null until the field is first assigned.
				return _lblDAMT91;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning only swaps the reference in the field. The old label is not removed
				// from its parent or disposed, and the new label is not added to any parent.
				_lblDAMT91 = value;
			}
		}
		
		private System.Windows.Forms.Label _lblDAMT41;
		/// <summary>
		/// Internal, so any type in the same assembly can read or replace this label, not just the
		/// form.
		/// </summary>
		internal System.Windows.Forms.Label lblDAMT41
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT41;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT41 = value;
			}
		}
		
		/// <summary>
		/// The same pass-through pattern as lblDAMT41. The setter attaches no handlers, so
		/// replacing the label carries no event subscriptions over.
		/// </summary>
		private System.Windows.Forms.Label _lblDAMT51;
		internal System.Windows.Forms.Label lblDAMT51
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT51;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT51 = value;
			}
		}
		
		/// <summary>
		/// One of the 1-set lblDAMT labels; its 0-set counterpart is lblDAMT60.
		/// </summary>
		private System.Windows.Forms.Label _lblDAMT61;
		internal System.Windows.Forms.Label lblDAMT61
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT61;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT61 = value;
			}
		}
		
		/// <summary>
		/// Pass-through property. Reading it has no side effects, and writing it changes only which
		/// Label instance the form refers to.
		/// </summary>
		private System.Windows.Forms.Label _lblDAMT71;
		internal System.Windows.Forms.Label lblDAMT71
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT71;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT71 = value;
			}
		}
		
		/// <summary>
		/// Paired by number with lblDAMT80 in the 0 set.
		/// </summary>
		private System.Windows.Forms.Label _lblDAMT81;
		internal System.Windows.Forms.Label lblDAMT81
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT81;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT81 = value;
			}
		}
		
		/// <summary>
		/// Unlike bnAll0 and bnAllNo0, this setter attaches no Click handler. Replacing the button
		/// through this property moves no subscriptions to the new instance.
		/// </summary>
		private MyXPButton.MyXPButton _butCust1;
		internal MyXPButton.MyXPButton butCust1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null before the button is assigned.
				return _butCust1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_butCust1 = value;
			}
		}
		
		/// <summary>
		/// Plain label holder. The setter does not touch Text, position or parent, so those stay as
		/// set on the control itself.
		/// </summary>
		private System.Windows.Forms.Label _Label64;
		internal System.Windows.Forms.Label Label64
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label64;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label64 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label63;
		internal System.Windows.Forms.Label Label63
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label63;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label63 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label53;
		internal System.Windows.Forms.Label Label53
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label53;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label53 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label52;
		internal System.Windows.Forms.Label Label52
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label52;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label52 = value;
			}
		}
		
		/// <summary>
		/// First of the 1-set lblDAMT series, which runs from 11 to 91 in steps of ten.
		/// </summary>
		private System.Windows.Forms.Label _lblDAMT11;
		internal System.Windows.Forms.Label lblDAMT11
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT11;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT11 = value;
			}
		}
		
		private System.Windows.Forms.Label _lblDAMT21;
		internal System.Windows.Forms.Label lblDAMT21
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT21;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT21 = value;
			}
		}
		
		private System.Windows.Forms.Label _lblDAMT31;
		internal System.Windows.Forms.Label lblDAMT31
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT31;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT31 = value;
			}
		}
		
		/// <summary>
		/// lblDAMT40 through lblDAMT90 and lblDAMT10 through lblDAMT30 together make up the nine
		/// 0-set labels.
		/// </summary>
		private System.Windows.Forms.Label _lblDAMT40;
		internal System.Windows.Forms.Label lblDAMT40
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT40;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT40 = value;
			}
		}
		
		private System.Windows.Forms.Label _lblDAMT50;
		internal System.Windows.Forms.Label lblDAMT50
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT50;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT50 = value;
			}
		}
		
		private System.Windows.Forms.Label _lblDAMT60;
		internal System.Windows.Forms.Label lblDAMT60
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT60;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT60 = value;
			}
		}
		
		private System.Windows.Forms.Label _lblDAMT70;
		internal System.Windows.Forms.Label lblDAMT70
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT70;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT70 = value;
			}
		}
		
		private System.Windows.Forms.Label _lblDAMT80;
		internal System.Windows.Forms.Label lblDAMT80
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT80;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT80 = value;
			}
		}
		
		private System.Windows.Forms.Label _lblDAMT90;
		internal System.Windows.Forms.Label lblDAMT90
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT90;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT90 = value;
			}
		}
		
		/// <summary>
		/// butTest1 and butTest0 form a matched pair across the two sets. Neither setter wires
		/// events.
		/// </summary>
		private MyXPButton.MyXPButton _butTest1;
		internal MyXPButton.MyXPButton butTest1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _butTest1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_butTest1 = value;
			}
		}
		
		/// <summary>
		/// The 0-set counterpart of butTest1. Its setter stores the reference only.
		/// </summary>
		private MyXPButton.MyXPButton _butTest0;
		internal MyXPButton.MyXPButton butTest0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _butTest0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_butTest0 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label26;
		internal System.Windows.Forms.Label Label26
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label26;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label26 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label25;
		internal System.Windows.Forms.Label Label25
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label25;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label25 = value;
			}
		}
		
		/// <summary>
		/// bnVou1 pairs with bnVou0. Replacing either button leaves any handler on the old instance
		/// attached to that old instance.
		/// </summary>
		private MyXPButton.MyXPButton _bnVou1;
		internal MyXPButton.MyXPButton bnVou1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnVou1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_bnVou1 = value;
			}
		}
		
		private MyXPButton.MyXPButton _bnVou0;
		internal MyXPButton.MyXPButton bnVou0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnVou0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_bnVou0 = value;
			}
		}
		
		/// <summary>
		/// Begin-date picker for the 1 set; TwEndDate1 is its end-date partner. These properties
		/// impose no order between the two dates. They only hold the controls.
		/// </summary>
		private TWDateTimePicker _TwBegDate1;
		internal TWDateTimePicker TwBegDate1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _TwBegDate1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_TwBegDate1 = value;
			}
		}
		
		/// <summary>
		/// End-date picker for the 1 set. Reading it returns the control itself, so callers take
		/// the date from the picker, not from this property.
		/// </summary>
		private TWDateTimePicker _TwEndDate1;
		internal TWDateTimePicker TwEndDate1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _TwEndDate1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_TwEndDate1 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label18;
		internal System.Windows.Forms.Label Label18
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label18;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label18 = value;
			}
		}
		
		/// <summary>
		/// Begin-date picker for the 0 set, matching TwBegDate1 in the 1 set.
		/// </summary>
		private TWDateTimePicker _TwBegDate0;
		internal TWDateTimePicker TwBegDate0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _TwBegDate0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_TwBegDate0 = value;
			}
		}
		
		/// <summary>
		/// End-date picker for the 0 set. The setter does no validation against TwBegDate0.
		/// </summary>
		private TWDateTimePicker _TwEndDate0;
		internal TWDateTimePicker TwEndDate0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _TwEndDate0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_TwEndDate0 = value;
			}
		}
		
		/// <summary>
		/// DataGridTextBoxColumn1 through DataGridTextBoxColumn13 are held as separate properties.
		/// Assigning one here does not place it in any DataGridTableStyle's GridColumnStyles; the
		/// property only keeps the reference.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn13;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn13
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn13;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn13 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label39;
		internal System.Windows.Forms.Label Label39
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label39;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label39 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label38;
		internal System.Windows.Forms.Label Label38
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label38;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label38 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label37;
		internal System.Windows.Forms.Label Label37
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label37;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label37 = value;
			}
		}
		
		/// <summary>
		/// Notes box of the 1 set, matching txNotes0.
		/// </summary>
		private System.Windows.Forms.TextBox _txNotes1;
		internal System.Windows.Forms.TextBox txNotes1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txNotes1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txNotes1 = value;
			}
		}
		
		/// <summary>
		/// Voucher ID box of the 1 set. Its 0-set twin is txVoucherID0.
		/// </summary>
		private System.Windows.Forms.TextBox _txVoucherID1;
		internal System.Windows.Forms.TextBox txVoucherID1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txVoucherID1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txVoucherID1 = value;
			}
		}
		
		/// <summary>
		/// bnYes1 pairs with bnYes0. Like most buttons here, its setter attaches no handler.
		/// </summary>
		private MyXPButton.MyXPButton _bnYes1;
		internal MyXPButton.MyXPButton bnYes1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnYes1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_bnYes1 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label36;
		internal System.Windows.Forms.Label Label36
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label36;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label36 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label35;
		internal System.Windows.Forms.Label Label35
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label35;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label35 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label34;
		internal System.Windows.Forms.Label Label34
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label34;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label34 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label12;
		internal System.Windows.Forms.Label Label12
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label12;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label12 = value;
			}
		}
		
		/// <summary>
		/// Item selection in the 1 set uses TextBox/ComboBox pairs numbered 11 through 61, which is
		/// six pairs. The 0 set has three pairs, numbered 10 through 30.
		/// </summary>
		private System.Windows.Forms.ComboBox _cboItemID11;
		internal System.Windows.Forms.ComboBox cboItemID11
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboItemID11;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboItemID11 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label11;
		internal System.Windows.Forms.Label Label11
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label11;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label11 = value;
			}
		}
		
		/// <summary>
		/// Text half of the first 1-set item pair; cboItemID11 is the ComboBox it sits beside.
		/// </summary>
		private System.Windows.Forms.TextBox _txItemID11;
		internal System.Windows.Forms.TextBox txItemID11
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txItemID11;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txItemID11 = value;
			}
		}
		
		/// <summary>
		/// Second 1-set item ComboBox. The property does not sync its selection with txItemID21.
		/// </summary>
		private System.Windows.Forms.ComboBox _cboItemID21;
		internal System.Windows.Forms.ComboBox cboItemID21
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboItemID21;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboItemID21 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txItemID21;
		internal System.Windows.Forms.TextBox txItemID21
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txItemID21;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txItemID21 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboItemID31;
		internal System.Windows.Forms.ComboBox cboItemID31
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboItemID31;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboItemID31 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txItemID31;
		internal System.Windows.Forms.TextBox txItemID31
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txItemID31;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txItemID31 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label33;
		internal System.Windows.Forms.Label Label33
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label33;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label33 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label32;
		internal System.Windows.Forms.Label Label32
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label32;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label32 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label31;
		internal System.Windows.Forms.Label Label31
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label31;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label31 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label30;
		internal System.Windows.Forms.Label Label30
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label30;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label30 = value;
			}
		}
		
		/// <summary>
		/// First of two table styles. Swapping the instance here does not change which style a
		/// DataGrid's TableStyles collection holds.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle _DataGridTableStyle1;
		internal System.Windows.Forms.DataGridTableStyle DataGridTableStyle1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTableStyle1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTableStyle1 = value;
			}
		}
		
		/// <summary>
		/// Department selection follows the same numbering as items: six TextBox/ComboBox pairs (11
		/// to 61) in the 1 set and three (10 to 30) in the 0 set.
		/// </summary>
		private System.Windows.Forms.ComboBox _cboDepNo11;
		internal System.Windows.Forms.ComboBox cboDepNo11
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboDepNo11;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboDepNo11 = value;
			}
		}
		
		/// <summary>
		/// Text half of the first 1-set department pair. Nothing in the property keeps it in step
		/// with cboDepNo11.
		/// </summary>
		private System.Windows.Forms.TextBox _txDepNo11;
		internal System.Windows.Forms.TextBox txDepNo11
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txDepNo11;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txDepNo11 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label29;
		internal System.Windows.Forms.Label Label29
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label29;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label29 = value;
			}
		}
		
		/// <summary>
		/// One of the two DataGrid references, DataGrid1 and DataGrid5. The setter does not touch
		/// DataSource or TableStyles, so a replacement grid starts with whatever binding it already
		/// had.
		/// </summary>
		private System.Windows.Forms.DataGrid _DataGrid1;
		internal System.Windows.Forms.DataGrid DataGrid1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGrid1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGrid1 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboDepNo21;
		internal System.Windows.Forms.ComboBox cboDepNo21
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboDepNo21;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboDepNo21 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label9;
		internal System.Windows.Forms.Label Label9
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label9;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label9 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txDepNo21;
		internal System.Windows.Forms.TextBox txDepNo21
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txDepNo21;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txDepNo21 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label28;
		internal System.Windows.Forms.Label Label28
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label28;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label28 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label8;
		internal System.Windows.Forms.Label Label8
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label8;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label8 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboDepNo31;
		internal System.Windows.Forms.ComboBox cboDepNo31
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboDepNo31;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboDepNo31 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txDepNo31;
		internal System.Windows.Forms.TextBox txDepNo31
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txDepNo31;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txDepNo31 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label24;
		internal System.Windows.Forms.Label Label24
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label24;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label24 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label23;
		internal System.Windows.Forms.Label Label23
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label23;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label23 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label22;
		internal System.Windows.Forms.Label Label22
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label22;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label22 = value;
			}
		}
		
		/// <summary>
		/// butSupp0 and butSupp1 are the supplier-named buttons of the two sets. The two setters
		/// are identical pass-throughs.
		/// </summary>
		private MyXPButton.MyXPButton _butSupp0;
		internal MyXPButton.MyXPButton butSupp0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _butSupp0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_butSupp0 = value;
			}
		}
		
		/// <summary>
		/// 0-set counterpart of butCust1, declared here rather than next to it. Its setter stores
		/// the reference only.
		/// </summary>
		private MyXPButton.MyXPButton _butCust0;
		internal MyXPButton.MyXPButton butCust0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _butCust0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_butCust0 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label6;
		internal System.Windows.Forms.Label Label6
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label6;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label6 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label7;
		internal System.Windows.Forms.Label Label7
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label7;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label7 = value;
			}
		}
		
		/// <summary>
		/// The only date-named label without a set suffix. It is a plain pass-through like the
		/// others.
		/// </summary>
		private System.Windows.Forms.Label _lblDate;
		internal System.Windows.Forms.Label lblDate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDate;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDate = value;
			}
		}
		
		private System.Windows.Forms.Label _Label62;
		internal System.Windows.Forms.Label Label62
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label62;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label62 = value;
			}
		}
		
		/// <summary>
		/// Virtual, so a derived form may override this property. If the override does not call
		/// base, the synchronized setter here never runs.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl _ucTab;
		internal virtual Infragistics.Win.UltraWinTabControl.UltraTabControl ucTab
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _ucTab;
			}
			// MethodImplOptions.Synchronized makes the setter hold a lock on the form instance
			// while it runs. The getter has no such attribute, so reads never take the lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_ucTab != null)
				{
				}
				_ucTab = value;
				if (_ucTab != null)
				{
				}
			}
		}
		
		/// <summary>
		/// Holds the tab control's shared-controls page. It follows the same virtual,
		/// synchronized-setter pattern as ucTab.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage _UltraTabSharedControlsPage1;
		internal virtual Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage UltraTabSharedControlsPage1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _UltraTabSharedControlsPage1;
			}
			// The lock is on this form instance, the same one the other Synchronized setters use,
			// so two of these setters cannot run at the same time on one form.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_UltraTabSharedControlsPage1 != null)
				{
				}
				_UltraTabSharedControlsPage1 = value;
				if (_UltraTabSharedControlsPage1 != null)
				{
				}
			}
		}
		
		/// <summary>
		/// First tab page control. Like ucTab it is virtual and its setter is synchronized, unlike
		/// UltraTabPageControl3 further down.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _UltraTabPageControl1;
		internal virtual Infragistics.Win.UltraWinTabControl.UltraTabPageControl UltraTabPageControl1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _UltraTabPageControl1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_UltraTabPageControl1 != null)
				{
				}
				_UltraTabPageControl1 = value;
				if (_UltraTabPageControl1 != null)
				{
				}
			}
		}
		
		/// <summary>
		/// Virtual. An override that does not call this setter loses the Click wiring below.
		/// </summary>
		private MyXPButton.MyXPButton _bnAll0;
		internal virtual MyXPButton.MyXPButton bnAll0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnAll0;
			}
			// The setter is serialized on the form instance, so the unhook, assign and hook
			// sequence is not interleaved with another synchronized setter on the same form.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The handler is removed from the outgoing button first, so that button stops
				// raising bnAll0_Click once this property no longer refers to it.
				if (_bnAll0 != null)
				{
					_bnAll0.Click -= bnAll0_Click;
				}
				_bnAll0 = value;
				// Worked case: assigning the same button twice runs -= and then +=, which leaves
				// exactly one subscription. Assigning null unhooks the old button and hooks
				// nothing.
				if (_bnAll0 != null)
				{
					_bnAll0.Click += bnAll0_Click;
				}
			}
		}
		
		/// <summary>
		/// Mirrors bnAll0 but routes Click to bnAllNo0_Click. The same virtual-override caveat
		/// applies.
		/// </summary>
		private MyXPButton.MyXPButton _bnAllNo0;
		internal virtual MyXPButton.MyXPButton bnAllNo0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnAllNo0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Without this removal, a replaced button would keep calling bnAllNo0_Click
				// alongside the new one.
				if (_bnAllNo0 != null)
				{
					_bnAllNo0.Click -= bnAllNo0_Click;
				}
				_bnAllNo0 = value;
				if (_bnAllNo0 != null)
				{
					// Hooked only when the new value is non-null, so clearing the property cannot
					// throw.
					_bnAllNo0.Click += bnAllNo0_Click;
				}
			}
		}
		
		/// <summary>
		/// Second DataGrid reference. Like DataGrid1, assignment does not carry over any data
		/// binding.
		/// </summary>
		private System.Windows.Forms.DataGrid _DataGrid5;
		internal System.Windows.Forms.DataGrid DataGrid5
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGrid5;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGrid5 = value;
			}
		}
		/// <summary>
		/// GroupBox holder. Replacing it does not move child controls from the old box to the new
		/// one.
		/// </summary>
		private System.Windows.Forms.GroupBox _GroupBox2;
		internal System.Windows.Forms.GroupBox GroupBox2
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _GroupBox2;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_GroupBox2 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label21;
		internal System.Windows.Forms.Label Label21
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label21;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label21 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label20;
		internal System.Windows.Forms.Label Label20
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label20;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label20 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label19;
		internal System.Windows.Forms.Label Label19
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label19;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label19 = value;
			}
		}
		
		/// <summary>
		/// 0-set lblDAMT label. It completes the 10 to 90 series together with lblDAMT10 and
		/// lblDAMT20.
		/// </summary>
		private System.Windows.Forms.Label _lblDAMT30;
		internal System.Windows.Forms.Label lblDAMT30
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT30;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT30 = value;
			}
		}
		
		private System.Windows.Forms.Label _lblDAMT20;
		internal System.Windows.Forms.Label lblDAMT20
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT20;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT20 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label61;
		internal System.Windows.Forms.Label Label61
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label61;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label61 = value;
			}
		}
		
		/// <summary>
		/// First label of the 0-set lblDAMT series.
		/// </summary>
		private System.Windows.Forms.Label _lblDAMT10;
		internal System.Windows.Forms.Label lblDAMT10
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _lblDAMT10;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_lblDAMT10 = value;
			}
		}
		
		/// <summary>
		/// Third and last 0-set department text box; cboDepNo30 is its ComboBox.
		/// </summary>
		private System.Windows.Forms.TextBox _txDepNo30;
		internal System.Windows.Forms.TextBox txDepNo30
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txDepNo30;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txDepNo30 = value;
			}
		}
		
		/// <summary>
		/// Last 0-set department ComboBox. The 0 set stops at 30, while the 1 set continues to 61.
		/// </summary>
		private System.Windows.Forms.ComboBox _cboDepNo30;
		internal System.Windows.Forms.ComboBox cboDepNo30
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboDepNo30;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboDepNo30 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label16;
		internal System.Windows.Forms.Label Label16
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label16;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label16 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txDepNo20;
		internal System.Windows.Forms.TextBox txDepNo20
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txDepNo20;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txDepNo20 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboDepNo20;
		internal System.Windows.Forms.ComboBox cboDepNo20
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboDepNo20;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboDepNo20 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label15;
		internal System.Windows.Forms.Label Label15
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label15;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label15 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label60;
		internal System.Windows.Forms.Label Label60
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label60;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label60 = value;
			}
		}
		
		/// <summary>
		/// Fourth 1-set item ComboBox. The 0 set has no 40-numbered item pair to match it.
		/// </summary>
		private System.Windows.Forms.ComboBox _cboItemID41;
		internal System.Windows.Forms.ComboBox cboItemID41
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboItemID41;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboItemID41 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txItemID41;
		internal System.Windows.Forms.TextBox txItemID41
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txItemID41;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txItemID41 = value;
			}
		}
		
		/// <summary>
		/// First 0-set department text box, paired with cboDepNo10.
		/// </summary>
		private System.Windows.Forms.TextBox _txDepNo10;
		internal System.Windows.Forms.TextBox txDepNo10
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txDepNo10;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txDepNo10 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboItemID51;
		internal System.Windows.Forms.ComboBox cboItemID51
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboItemID51;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboItemID51 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboDepNo10;
		internal System.Windows.Forms.ComboBox cboDepNo10
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboDepNo10;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboDepNo10 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txItemID51;
		internal System.Windows.Forms.TextBox txItemID51
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txItemID51;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txItemID51 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboItemID61;
		internal System.Windows.Forms.ComboBox cboItemID61
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboItemID61;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboItemID61 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txItemID61;
		internal System.Windows.Forms.TextBox txItemID61
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txItemID61;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txItemID61 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label59;
		internal System.Windows.Forms.Label Label59
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label59;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label59 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label58;
		internal System.Windows.Forms.Label Label58
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label58;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label58 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label57;
		internal System.Windows.Forms.Label Label57
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label57;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label57 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label56;
		internal System.Windows.Forms.Label Label56
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label56;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label56 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboDepNo41;
		internal System.Windows.Forms.ComboBox cboDepNo41
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboDepNo41;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboDepNo41 = value;
			}
		}
		
		/// <summary>
		/// Another of the thirteen column references. The property does not set MappingName or
		/// HeaderText.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn6;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn6
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn6;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn6 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txDepNo41;
		internal System.Windows.Forms.TextBox txDepNo41
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txDepNo41;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txDepNo41 = value;
			}
		}
		
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn5;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn5
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn5;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn5 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label55;
		internal System.Windows.Forms.Label Label55
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label55;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label55 = value;
			}
		}
		
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn4;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn4
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn4;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn4 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboDepNo51;
		internal System.Windows.Forms.ComboBox cboDepNo51
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboDepNo51;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboDepNo51 = value;
			}
		}
		
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn3;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn3
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn3;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn3 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txDepNo51;
		internal System.Windows.Forms.TextBox txDepNo51
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txDepNo51;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txDepNo51 = value;
			}
		}
		
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn2;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn2
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn2;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn2 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label54;
		internal System.Windows.Forms.Label Label54
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label54;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label54 = value;
			}
		}
		
		/// <summary>
		/// DataGridTextBoxColumn1 is the lowest-numbered column field. The numbering implies no
		/// order within a table style.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn1;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn1 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboDepNo61;
		internal System.Windows.Forms.ComboBox cboDepNo61
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboDepNo61;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboDepNo61 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txDepNo61;
		internal System.Windows.Forms.TextBox txDepNo61
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txDepNo61;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txDepNo61 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label50;
		internal System.Windows.Forms.Label Label50
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label50;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label50 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label49;
		internal System.Windows.Forms.Label Label49
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label49;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label49 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label48;
		internal System.Windows.Forms.Label Label48
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label48;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label48 = value;
			}
		}
		
		/// <summary>
		/// Voucher-date picker for the 1 set, the counterpart of TwVoucherDate0.
		/// </summary>
		private TWDateTimePicker _TwVoucherDate1;
		internal TWDateTimePicker TwVoucherDate1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _TwVoucherDate1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_TwVoucherDate1 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label14;
		internal System.Windows.Forms.Label Label14
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label14;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label14 = value;
			}
		}
		/// <summary>
		/// Third group box. A pass-through holder like GroupBox1, GroupBox2 and GroupBox4.
		/// </summary>
		private System.Windows.Forms.GroupBox _GroupBox3;
		internal System.Windows.Forms.GroupBox GroupBox3
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _GroupBox3;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_GroupBox3 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label13;
		internal System.Windows.Forms.Label Label13
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label13;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label13 = value;
			}
		}
		
		/// <summary>
		/// Third 0-set item text box. Together with cboItemID30 it is the last item pair in that
		/// set.
		/// </summary>
		private System.Windows.Forms.TextBox _txItemID30;
		internal System.Windows.Forms.TextBox txItemID30
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txItemID30;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txItemID30 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboItemID30;
		internal System.Windows.Forms.ComboBox cboItemID30
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboItemID30;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboItemID30 = value;
			}
		}
		
		private System.Windows.Forms.TextBox _txItemID20;
		internal System.Windows.Forms.TextBox txItemID20
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txItemID20;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txItemID20 = value;
			}
		}
		
		private System.Windows.Forms.ComboBox _cboItemID20;
		internal System.Windows.Forms.ComboBox cboItemID20
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboItemID20;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboItemID20 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label3;
		internal System.Windows.Forms.Label Label3
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label3;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label3 = value;
			}
		}
		
		/// <summary>
		/// First 0-set item text box, paired with cboItemID10.
		/// </summary>
		private System.Windows.Forms.TextBox _txItemID10;
		internal System.Windows.Forms.TextBox txItemID10
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txItemID10;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txItemID10 = value;
			}
		}
		
		/// <summary>
		/// The ComboBox and TextBox in each item pair are separate properties. Neither setter links
		/// one to the other.
		/// </summary>
		private System.Windows.Forms.ComboBox _cboItemID10;
		internal System.Windows.Forms.ComboBox cboItemID10
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboItemID10;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboItemID10 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label10;
		internal System.Windows.Forms.Label Label10
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label10;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label10 = value;
			}
		}
		
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn12;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn12
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn12;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn12 = value;
			}
		}
		
		/// <summary>
		/// bnYes0 is a pass-through like bnYes1. It does not share bnAll0's handler wiring.
		/// </summary>
		private MyXPButton.MyXPButton _bnYes0;
		internal MyXPButton.MyXPButton bnYes0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnYes0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_bnYes0 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label1;
		internal System.Windows.Forms.Label Label1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label1 = value;
			}
		}
		
		/// <summary>
		/// Voucher-date picker for the 0 set.
		/// </summary>
		private TWDateTimePicker _TwVoucherDate0;
		internal TWDateTimePicker TwVoucherDate0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _TwVoucherDate0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_TwVoucherDate0 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label5;
		internal System.Windows.Forms.Label Label5
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label5;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label5 = value;
			}
		}
		
		/// <summary>
		/// Voucher ID box of the 0 set; txVoucherID1 is its twin.
		/// </summary>
		private System.Windows.Forms.TextBox _txVoucherID0;
		internal System.Windows.Forms.TextBox txVoucherID0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txVoucherID0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txVoucherID0 = value;
			}
		}
		
		/// <summary>
		/// Notes box of the 0 set. The setter does not copy text from the control it replaces.
		/// </summary>
		private System.Windows.Forms.TextBox _txNotes0;
		internal System.Windows.Forms.TextBox txNotes0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txNotes0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txNotes0 = value;
			}
		}
		
		private System.Windows.Forms.GroupBox _GroupBox1;
		internal System.Windows.Forms.GroupBox GroupBox1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _GroupBox1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_GroupBox1 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label2;
		internal System.Windows.Forms.Label Label2
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label2;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label2 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label46;
		internal System.Windows.Forms.Label Label46
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label46;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label46 = value;
			}
		}
		
		/// <summary>
		/// Type selector of the 0 set, matching cboType1.
		/// </summary>
		private System.Windows.Forms.ComboBox _cboType0;
		internal System.Windows.Forms.ComboBox cboType0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboType0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboType0 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label4;
		internal System.Windows.Forms.Label Label4
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label4;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label4 = value;
			}
		}
		
		/// <summary>
		/// End-ID box of the 0 set. Its begin partner is txBegID0, and the properties enforce no
		/// ordering between them.
		/// </summary>
		private System.Windows.Forms.TextBox _txEndID0;
		internal System.Windows.Forms.TextBox txEndID0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txEndID0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txEndID0 = value;
			}
		}
		
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn11;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn11
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn11;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn11 = value;
			}
		}
		
		/// <summary>
		/// Begin-ID box of the 0 set.
		/// </summary>
		private System.Windows.Forms.TextBox _txBegID0;
		internal System.Windows.Forms.TextBox txBegID0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txBegID0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txBegID0 = value;
			}
		}
		
		/// <summary>
		/// The 0 set has both a txID0 text box and a cboID0 ComboBox. They are held independently.
		/// </summary>
		private System.Windows.Forms.TextBox _txID0;
		internal System.Windows.Forms.TextBox txID0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txID0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txID0 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label17;
		internal System.Windows.Forms.Label Label17
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label17;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label17 = value;
			}
		}
		
		/// <summary>
		/// ComboBox partner of txID0. Assigning it does not populate its items.
		/// </summary>
		private System.Windows.Forms.ComboBox _cboID0;
		internal System.Windows.Forms.ComboBox cboID0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboID0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboID0 = value;
			}
		}
		
		/// <summary>
		/// Print button of the 0 set. It is a pass-through with no handler wiring in its setter.
		/// </summary>
		private MyXPButton.MyXPButton _bnPrint0;
		internal MyXPButton.MyXPButton bnPrint0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnPrint0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_bnPrint0 = value;
			}
		}
		
		/// <summary>
		/// Query button of the 0 set, matching bnQuery1.
		/// </summary>
		private MyXPButton.MyXPButton _bnQuery0;
		internal MyXPButton.MyXPButton bnQuery0
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnQuery0;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_bnQuery0 = value;
			}
		}
		
		/// <summary>
		/// 1-set counterpart of butSupp0.
		/// </summary>
		private MyXPButton.MyXPButton _butSupp1;
		internal MyXPButton.MyXPButton butSupp1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _butSupp1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_butSupp1 = value;
			}
		}
		
		/// <summary>
		/// Not virtual, unlike UltraTabPageControl1, so derived forms cannot override it. Its
		/// setter is still synchronized on the form instance.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _UltraTabPageControl3;
		internal Infragistics.Win.UltraWinTabControl.UltraTabPageControl UltraTabPageControl3
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _UltraTabPageControl3;
			}
			// This takes the same instance lock as the ucTab and UltraTabPageControl1 setters.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_UltraTabPageControl3 != null)
				{
				}
				_UltraTabPageControl3 = value;
				if (_UltraTabPageControl3 != null)
				{
				}
			}
		}
		
		private MyXPButton.MyXPButton _bnAll1;
		/// <summary>
		/// bnAll1 and bnAllNo1 are wired like bnAll0 and bnAllNo0, to the same handlers, which
		/// switch on the button's name.
		/// </summary>
		internal MyXPButton.MyXPButton bnAll1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnAll1;
			}
			// Marked DebuggerStepThrough rather than Synchronized, so unlike the bnAll0 setter
			// this one takes no lock on the form.
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Unsubscribes bnAll0_Click before the swap, so a replaced button no longer calls
				// the handler it shares with bnAll0.
				if (_bnAll1 != null) _bnAll1.Click -= bnAll0_Click;
				_bnAll1 = value;
				// Re-assigning the same button leaves one subscription, and assigning null leaves
				// none.
				if (_bnAll1 != null) _bnAll1.Click += bnAll0_Click;
			}
		}
		
		private MyXPButton.MyXPButton _bnAllNo1;
		/// <summary>
		/// Not virtual, so its wiring cannot be bypassed by an override, unlike bnAllNo0.
		/// </summary>
		internal MyXPButton.MyXPButton bnAllNo1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnAllNo1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Removes bnAllNo0_Click from the outgoing button, which keeps at most one
				// subscription per button.
				if (_bnAllNo1 != null) _bnAllNo1.Click -= bnAllNo0_Click;
				_bnAllNo1 = value;
				// The new button raises bnAllNo0_Click, the same handler bnAllNo0 uses.
				if (_bnAllNo1 != null) _bnAllNo1.Click += bnAllNo0_Click;
			}
		}
		/// <summary>
		/// Fourth group box. It is a pass-through holder.
		/// </summary>
		private System.Windows.Forms.GroupBox _GroupBox4;
		internal System.Windows.Forms.GroupBox GroupBox4
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _GroupBox4;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_GroupBox4 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label40;
		internal System.Windows.Forms.Label Label40
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label40;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label40 = value;
			}
		}
		
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn10;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn10
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn10;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn10 = value;
			}
		}
		
		/// <summary>
		/// Type selector of the 1 set.
		/// </summary>
		private System.Windows.Forms.ComboBox _cboType1;
		internal System.Windows.Forms.ComboBox cboType1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboType1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboType1 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label42;
		internal System.Windows.Forms.Label Label42
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label42;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label42 = value;
			}
		}
		
		/// <summary>
		/// End-ID box of the 1 set, partnered with txBegID1.
		/// </summary>
		private System.Windows.Forms.TextBox _txEndID1;
		internal System.Windows.Forms.TextBox txEndID1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txEndID1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txEndID1 = value;
			}
		}
		
		/// <summary>
		/// Begin-ID box of the 1 set. No ordering with txEndID1 is enforced here.
		/// </summary>
		private System.Windows.Forms.TextBox _txBegID1;
		internal System.Windows.Forms.TextBox txBegID1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txBegID1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txBegID1 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label43;
		internal System.Windows.Forms.Label Label43
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label43;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label43 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label44;
		internal System.Windows.Forms.Label Label44
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label44;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label44 = value;
			}
		}
		
		/// <summary>
		/// ID text box of the 1 set; cboID1 is its ComboBox partner.
		/// </summary>
		private System.Windows.Forms.TextBox _txID1;
		internal System.Windows.Forms.TextBox txID1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _txID1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_txID1 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label45;
		internal System.Windows.Forms.Label Label45
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label45;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label45 = value;
			}
		}
		
		/// <summary>
		/// ComboBox of the 1 set's ID pair. Its selection is independent of txID1 as far as these
		/// properties go.
		/// </summary>
		private System.Windows.Forms.ComboBox _cboID1;
		internal System.Windows.Forms.ComboBox cboID1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _cboID1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_cboID1 = value;
			}
		}
		
		private System.Windows.Forms.Label _Label47;
		internal System.Windows.Forms.Label Label47
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _Label47;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_Label47 = value;
			}
		}
		
		/// <summary>
		/// Print button of the 1 set, with no event wiring in its setter.
		/// </summary>
		private MyXPButton.MyXPButton _bnPrint1;
		internal MyXPButton.MyXPButton bnPrint1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnPrint1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_bnPrint1 = value;
			}
		}
		
		/// <summary>
		/// Query button of the 1 set, matching bnQuery0.
		/// </summary>
		private MyXPButton.MyXPButton _bnQuery1;
		internal MyXPButton.MyXPButton bnQuery1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _bnQuery1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_bnQuery1 = value;
			}
		}
		
		/// <summary>
		/// Column reference. Replacing it does not remove the old column from any table style.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn9;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn9
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn9;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn9 = value;
			}
		}
		
		/// <summary>
		/// Second table style. Like DataGridTableStyle1, assigning it leaves each grid's
		/// TableStyles collection unchanged.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle _DataGridTableStyle2;
		internal System.Windows.Forms.DataGridTableStyle DataGridTableStyle2
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTableStyle2;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTableStyle2 = value;
			}
		}
		
		/// <summary>
		/// DataGridTextBoxColumn7 is held like the other columns, with a plain getter and setter.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn7;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn7
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn7;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn7 = value;
			}
		}
		
		/// <summary>
		/// The last column property in the class. It follows the same reference-only pattern as the
		/// others.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn _DataGridTextBoxColumn8;
		internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn8
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _DataGridTextBoxColumn8;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				_DataGridTextBoxColumn8 = value;
			}
		}
	}
}
