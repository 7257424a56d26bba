/*
 * Dialog for choosing accounting items. On load it fills a grid from the AccItem table and fills
 * four class combo boxes from the FirstClass to FourthClass tables. Picking a combo entry or
 * typing a class code fills the matching text box and derives the higher levels from the code's
 * leading characters. Each accepted change calls UpdateSearchType, which filters a copy of AccItem
 * by ItemID prefix and rebinds the grid. The search box instead filters the full AccItem table by
 * code or name, so a search never combines with the class filter. OK stores the grid's selected
 * rows in SelectedRows; Cancel or Escape closes without setting them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ACCBase;
using ACCDAL.ProcessDAL;
using ACCPub.VOU;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
	public partial class frmVOU100AddItem : FormBase
	{
		private IContainer components;

		protected internal PictureBox PictureBox1;

		private GroupBox groupBox2;

		private GroupBox groupBox1;

		private Label label4;

		private TextBox txFourthClass;

		private ComboBox cboFourthClass;

		private Label label3;

		private TextBox txThirdClass;

		private ComboBox cboThirdClass;

		private TextBox txSecClass;

		private ComboBox cboSecClass;

		private Label label1;

		private TextBox txFirstClass;

		private ComboBox cboFirstClass;

		private Label label2;

		private GroupBox groupBox3;

		private Button butSearch;

		private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton radioall;

		private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton radioPart;

		private TextBox txsearch;

		private ComboBox cbosearch;

		private Button butOK;

		private Button butCancel;

		/// <summary>
		/// Holds the AccItem table that the grid, UpdateSearchType and search_Click all read; Load
		/// replaces this initial empty DataSet.
		/// </summary>
		private DataSet dsSelectItem = new DataSet();

		/// <summary>
		/// Holds the FirstClass to FourthClass tables; Load fills the combo boxes from it, and the
		/// combo handler looks up parent classes in it.
		/// </summary>
		private DataSet dsClass = new DataSet();

		private SelectData objSelectData = new SelectData();

		private GetData objGetData = new GetData();

		private VOU100 objVou100 = new VOU100();

		/// <summary>
		/// Stays null unless OK is clicked.
		/// </summary>
		private DataGridViewSelectedRowCollection _selectedRows;

		private DataGridViewTextBoxColumn dItemID;

		private DataGridViewTextBoxColumn dItemChineseName;

		private DataGridViewTextBoxColumn dNotes;

		private DataGridViewTextBoxColumn d1;

		private com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;

		/// <summary>
		/// The caller reads this after the dialog returns OK; it is null otherwise.
		/// </summary>
		public DataGridViewSelectedRowCollection SelectedRows
		{
			get
			{
				return _selectedRows;
			}
			set
			{
				_selectedRows = value;
			}
		}

		public frmVOU100AddItem()
		{
			InitializeComponent();
		}

		private void frmVOU100AddItem_Load(object sender, EventArgs e)
		{
			SetPopFormBanner(PictureBox1);
			SetGridUIFormat(DataGrid1);
			// The grid first binds through the DataSet with DataMember "AccItem"; both filters
			// later replace DataSource with a table or a view.
			dsSelectItem = objSelectData.CreateDataSet("ItemID1");
			DataGrid1.AutoGenerateColumns = false;
			DataGrid1.DataSource = dsSelectItem;
			DataGrid1.DataMember = "AccItem";
			// Defaults to exact match on the name column, since index 1 of cbosearch is 科目名稱.
			radioall.Checked = true;
			cbosearch.SelectedIndex = 1;
			dsClass = objVou100.SelectfirstClass();
			// Each entry is column 0 and column 1 joined by a space, for example "1 name"; the
			// combo handler later cuts the class IDs from the start of this text.
			foreach (DataRow row in dsClass.Tables["FirstClass"].Rows)
			{
				cboFirstClass.Items.Add(row[0].ToString() + " " + row[1].ToString());
			}
			foreach (DataRow row2 in dsClass.Tables["SecondClass"].Rows)
			{
				cboSecClass.Items.Add(row2[0].ToString() + " " + row2[1].ToString());
			}
			foreach (DataRow row3 in dsClass.Tables["ThirdClass"].Rows)
			{
				cboThirdClass.Items.Add(row3[0].ToString() + " " + row3[1].ToString());
			}
			foreach (DataRow row4 in dsClass.Tables["FourthClass"].Rows)
			{
				cboFourthClass.Items.Add(row4[0].ToString() + " " + row4[1].ToString());
			}
		}

		/// <summary>
		/// Keeps AccItem rows whose ItemID starts with the first n characters of each filled
		/// level-n box. For example, a fourth-class entry "1101 …" gives the prefixes "1", "11",
		/// "110" and "1101". A filled box shorter than n characters is skipped.
		/// </summary>
		private void UpdateSearchType(object sender)
		{
			new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			// "1=1" is a seed that is always true, so each later condition can be appended
			// whatever boxes are filled.
			stringBuilder.Append("1=1");
			if (txFirstClass.Text != "")
			{
				stringBuilder.Append("And Substring (ItemID,1,1)= '" + txFirstClass.Text.Substring(0, 1) + "' ");
			}
			if (txSecClass.Text != "" & (txSecClass.Text.Length >= 2))
			{
				stringBuilder.Append("And Substring(ItemID,1,2)= '" + txSecClass.Text.Substring(0, 2) + "'");
			}
			// Here the length must exceed 3, so a third-class box holding exactly three characters
			// adds no condition.
			if (txThirdClass.Text != "" & (txThirdClass.Text.Length > 3))
			{
				stringBuilder.Append("And Substring(ItemID,1,3)= '" + txThirdClass.Text.Substring(0, 3) + "'");
			}
			if (txFourthClass.Text != "" & (txFourthClass.Text.Length >= 4))
			{
				stringBuilder.Append("And Substring(ItemID,1,4)= '" + txFourthClass.Text.Substring(0, 4) + "'");
			}
			// The filter runs on a copy, so the AccItem table itself stays unfiltered for
			// search_Click.
			DataView defaultView = dsSelectItem.Tables["AccItem"].Copy().DefaultView;
			defaultView.RowFilter = stringBuilder.ToString();
			defaultView.Sort = "ItemID";
			// The filtered, ItemID-sorted rows become a new table, and the grid binds to that
			// table.
			DataTable dataSource = CreateTable(defaultView);
			DataGrid1.DataSource = dataSource;
		}

		/// <summary>
		/// Copies the rows a view exposes, in its filter and sort order, into a new table with the
		/// same schema; for example, a view showing 3 of 10 rows gives a 3-row table. A null view
		/// throws ArgumentNullException.
		/// </summary>
		public DataTable CreateTable(DataView obDataView)
		{
			if (obDataView == null)
			{
				throw new ArgumentNullException("DataView", "Invalid DataView object specified");
			}
			DataTable dataTable = obDataView.Table.Clone();
			int num = 0;
			string[] array = new string[dataTable.Columns.Count];
			foreach (DataColumn column in dataTable.Columns)
			{
				array[num++] = column.ColumnName;
			}
			IEnumerator enumerator = obDataView.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRowView dataRowView = (DataRowView)enumerator.Current;
				DataRow dataRow = dataTable.NewRow();
				try
				{
					string[] array2 = array;
					foreach (string columnName in array2)
					{
						dataRow[columnName] = dataRowView[columnName];
					}
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
				dataTable.Rows.Add(dataRow);
			}
			return dataTable;
		}

		/// <summary>
		/// Shared by all four combo boxes and dispatched on the sender's name. Each branch sets its
		/// own box, fills the higher levels, clears the lower ones and then filters the grid.
		/// </summary>
		private void cboFirstClass_SelectedValueChanged(object sender, EventArgs e)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string name = ((Control)sender).Name;
			if (name == "cboFirstClass")
			{
				// Assigning Text raises TextChanged, handled by txSecClass_TextChanged; the boxes
				// cleared to "" are ignored there.
				txFirstClass.Text = cboFirstClass.SelectedItem.ToString();
				txSecClass.Text = "";
				txThirdClass.Text = "";
				txFourthClass.Text = "";
				UpdateSearchType(sender);
			}
			else if (name == "cboSecClass")
			{
				txSecClass.Text = cboSecClass.SelectedItem.ToString();
				// The first character of the chosen entry must be an existing FirstClassID,
				// because array[0] is read without checking that a row was found.
				text = txSecClass.Text.Substring(0, 1);
				DataRow[] array = dsClass.Tables["FirstClass"].Select("FirstClassID = '" + text + "'");
				txFirstClass.Text = array[0]["FirstClassID"].ToString() + array[0]["FirstClassChineseName"].ToString();
				txThirdClass.Text = "";
				txFourthClass.Text = "";
				UpdateSearchType(sender);
			}
			else if (name == "cboThirdClass")
			{
				txThirdClass.Text = cboThirdClass.SelectedItem.ToString();
				text = txThirdClass.Text.Substring(0, 1);
				text2 = txThirdClass.Text.Substring(0, 2);
				DataRow[] array3 = dsClass.Tables["FirstClass"].Select("FirstClassID = '" + text + "'");
				txFirstClass.Text = array3[0]["FirstClassID"].ToString() + array3[0]["FirstClassChineseName"].ToString();
				array3 = dsClass.Tables["SecondClass"].Select("SecondClassID = '" + text2 + "'");
				txSecClass.Text = array3[0]["SecondClassID"].ToString() + array3[0]["SecondClassChineseName"].ToString();
				txFourthClass.Text = "";
				UpdateSearchType(sender);
			}
			else if (name == "cboFourthClass")
			{
				txFourthClass.Text = cboFourthClass.SelectedItem.ToString();
				// For an entry "1101 X" the prefixes are "1", "11" and "110", each looked up in
				// its own level's table.
				text = txFourthClass.Text.Substring(0, 1);
				text2 = txFourthClass.Text.Substring(0, 2);
				text3 = txFourthClass.Text.Substring(0, 3);
				DataRow[] array2 = dsClass.Tables["FirstClass"].Select("FirstClassID = '" + text + "'");
				txFirstClass.Text = array2[0]["FirstClassID"].ToString() + array2[0]["FirstClassChineseName"].ToString();
				array2 = dsClass.Tables["SecondClass"].Select("SecondClassID = '" + text2 + "'");
				txSecClass.Text = array2[0]["SecondClassID"].ToString() + array2[0]["SecondClassChineseName"].ToString();
				array2 = dsClass.Tables["ThirdClass"].Select("ThirdClassID = '" + text3 + "'");
				txThirdClass.Text = array2[0]["ThirdClassID"].ToString() + array2[0]["ThirdClassChineseName"].ToString();
				UpdateSearchType(sender);
			}
		}

		/// <summary>
		/// Shared TextChanged handler for the four class text boxes. A level-n box is checked only
		/// once it holds more than n characters.
		/// </summary>
		private void txSecClass_TextChanged(object sender, EventArgs e)
		{
			string firstClassID = "";
			string text;
			string name = ((Control)sender).Name;
			if (name == "txFirstClass")
			{
				// A single typed digit does nothing; input such as "1 name" passes.
				if (!string.IsNullOrEmpty(txFirstClass.Text) && txFirstClass.Text.Length > 1)
				{
					firstClassID = txFirstClass.Text.Substring(0, 1);
					// An empty or null result counts as an unknown class: the handler shows a
					// message and clears the box.
					text = objGetData.GetDataValue(firstClassID, "FirstClassChineseName", "FirstClassID");
					if (!string.IsNullOrEmpty(text))
					{
						// The box is rewritten as ID and name with no space between them, and this
						// assignment raises TextChanged again.
						txFirstClass.Text = firstClassID + text;
						UpdateSearchType(sender);
					}
					else
					{
						IFMessage.Show("無此一級類別，請重新輸入");
						txFirstClass.Text = "";
					}
				}
			}
			else if (name == "txSecClass")
			{
				if (!string.IsNullOrEmpty(txSecClass.Text) && txSecClass.Text.Length > 2)
				{
					// The second and fourth levels also fetch the ID through GetDataValue; the
					// first and third levels take it straight from the text.
					firstClassID = objGetData.GetDataValue(txSecClass.Text.Substring(0, 2), "SecondClassID", "SecondClassID");
					text = objGetData.GetDataValue(txSecClass.Text.Substring(0, 2), "SecondClassChineseName", "SecondClassID");
					if (!string.IsNullOrEmpty(text))
					{
						txSecClass.Text = firstClassID + text;
						UpdateSearchType(sender);
					}
					else
					{
						IFMessage.Show("無此二級類別，請重新輸入");
						txSecClass.Text = "";
					}
				}
			}
			else if (name == "txThirdClass")
			{
				if (!string.IsNullOrEmpty(txThirdClass.Text) && txThirdClass.Text.Length > 3)
				{
					firstClassID = txThirdClass.Text.Substring(0, 3);
					text = objGetData.GetDataValue(txThirdClass.Text.Substring(0, 3), "ThirdClassChineseName", "ThirdClassID");
					if (!string.IsNullOrEmpty(text))
					{
						txThirdClass.Text = firstClassID + text;
						UpdateSearchType(sender);
					}
					else
					{
						IFMessage.Show("無此三級類別，請重新輸入");
						txThirdClass.Text = "";
					}
				}
			}
			else if (name == "txFourthClass")
			{
				if (!string.IsNullOrEmpty(txFourthClass.Text) && txFourthClass.Text.Length > 4)
				{
					firstClassID = objGetData.GetDataValue(txFourthClass.Text.Substring(0, 4), "FourthClassID", "FourthClassID");
					text = objGetData.GetDataValue(txFourthClass.Text.Substring(0, 4), "FourthClassChineseName", "FourthClassID");
					if (!string.IsNullOrEmpty(text))
					{
						txFourthClass.Text = firstClassID + text;
						UpdateSearchType(sender);
					}
					else
					{
						IFMessage.Show("無此四級類別，請重新輸入");
						txFourthClass.Text = "";
					}
				}
			}
		}

		private void search_Click(object sender, EventArgs e)
		{
			string text = txsearch.Text;
			DataView dataView = new DataView();
			dataView.Table = dsSelectItem.Tables["AccItem"];
			// Index 0 searches ItemID and index 1 searches ItemChineseName; any other index falls
			// to the final branch.
			if (cbosearch.SelectedIndex == 0)
			{
				// Partial match wraps the escaped text in %; exact match passes it with no
				// wildcards.
				if (radioPart.Checked && !string.IsNullOrEmpty(text))
				{
					dataView.RowFilter = "ItemID LIKE '%" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "%'";
				}
				else if (radioall.Checked && !string.IsNullOrEmpty(text))
				{
					dataView.RowFilter = "ItemID LIKE '" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "'";
				}
				else
				{
					// Empty text, or neither radio button checked, falls back to this fixed
					// pattern.
					dataView.RowFilter = "ItemID LIKE '%**%'";
				}
			}
			else if (cbosearch.SelectedIndex == 1)
			{
				if (radioPart.Checked && !string.IsNullOrEmpty(text))
				{
					dataView.RowFilter = "ItemChineseName LIKE '%" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "%'";
				}
				else if (radioall.Checked && !string.IsNullOrEmpty(text))
				{
					dataView.RowFilter = "ItemChineseName LIKE '" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "'";
				}
				else
				{
					dataView.RowFilter = "ItemChineseName LIKE '%**%'";
				}
			}
			else
			{
				dataView.RowFilter = "ItemID LIKE '%**%'";
			}
			DataGrid1.DataSource = dataView;
			txsearch.Focus();
			DataGrid1.AutoGenerateColumns = false;
		}

		/// <summary>
		/// Hands the selected rows to the caller; FullRowSelect in the grid makes each selection a
		/// whole row.
		/// </summary>
		private void butOK_Click(object sender, EventArgs e)
		{
			try
			{
				_selectedRows = DataGrid1.SelectedRows;
				// Setting DialogResult on a modally shown form closes it.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			// Closing a modal dialog this way returns DialogResult.Cancel and leaves SelectedRows
			// unset.
			Close();
		}

		private void txsearch_TextChanged(object sender, EventArgs e)
		{
			// Enter runs the search while the box has non-blank text; otherwise Enter acts as OK.
			if (!string.IsNullOrEmpty(txsearch.Text.Trim()))
			{
				AcceptButton = butSearch;
			}
			else
			{
				AcceptButton = butOK;
			}
		}

		/// <summary>
		/// KeyPreview is set on the form, so Escape reaches this handler even while a child control
		/// has focus.
		/// </summary>
		private void Esc_Exit_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}
	}
}
