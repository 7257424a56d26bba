using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace DecimalText
{
	/// <summary>
	/// Control that provide to input decimal value for use WindowsForms application.
	/// </summary>
	public class DecimalText : System.Windows.Forms.TextBox
	{
		private const int WM_PAINT = 0xF;
		private int decimalPlace = 0;
		private string oldText = "";
		private bool isEnterAnother = false;
		private System.ComponentModel.Container components = null;

		private bool IsBackColorSet
		{
			get
			{
				// ShouldSerializeValue is true only when BackColor was set explicitly. Otherwise
				// the copy uses the system colour for the read-only state.
				PropertyDescriptor descrip = TypeDescriptor.GetProperties(this)["BackColor"];
				return descrip != null && descrip.ShouldSerializeValue(this);
			}
		}

		/// <summary>
		/// Control to display the formatted decimal value.
		/// </summary>
		private TextBox displayBox = new TextBox();

		/// <summary>
		/// If ture, the turn on off of imitation display according to the read only.
		/// </summary>
		public bool SetVisibleByReadOnly = true;

		/// <summary>
		/// When this control is valid, it is make visible some setting of Imitation display
		/// </summary>
		public bool DisplayBoxDefaultVisible = true;

		/// <summary>
		/// When a text having null, It set latest value or 0
		/// </summary>
		public bool HasDefaultValue = true;

		#region constructor

		/// <summary>
		/// Initializes a new instance of DecimalText.
		/// </summary>
		public DecimalText()
		{
			InitializeComponent();

			this.displayBox.Enter += new EventHandler(displayBox_Enter);
		}

		/// <summary>
		/// Initializes a new instance of DecimalText for use a container.
		/// </summary>
		/// <param name="container">The container for this instance.</param>
		public DecimalText(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();

			this.displayBox.Enter += new EventHandler(displayBox_Enter);
		}

		#endregion

		#region Event Override

		/// <summary>
		/// Fires when controlreadonly value has change.
		/// </summary>
		protected override void OnReadOnlyChanged(EventArgs e)
		{
			base.OnReadOnlyChanged(e);

			this.displayBox.BackColor = this.IsBackColorSet ? BackColor :
				this.ReadOnly ? SystemColors.Control : SystemColors.Window;

			// If the display copy has focus when ReadOnly changes, the swap is retried so editing
			// can start at once.
			if (this.displayBox.Focused)
				displayBox_Enter(null, null);
		}

		/// <summary>
		/// Fires when system enter display control.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter (e);

			// Snapshot taken on entry, used by OnLostFocus when the edited text does not parse.
			oldText = this.Text;
		}

		/// <summary>
		/// Fires when control lost focus.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			// The flag stops the visibility swap from re-entering itself or displayBox_Enter while
			// focus moves between the two boxes.
			if (this.isEnterAnother == false)  
			{
				try
				{
					isEnterAnother = true;

					this.displayBox.Visible = true;
					this.Visible = false;
				}
				finally
				{
					isEnterAnother = false;
				}
			}

			decimal buf;
			// Fallback order: the typed text, then the text captured on entry, then zero or blank
			// per HasDefaultValue. With decimalPlace 2, "1234.5" becomes "1234.50" and the display
			// copy shows "1,234.50".
			if (Decimal.TryParse(this.Text, out buf))
			{
				this.Text = buf.ToString("0." + new string('0', decimalPlace));
			}
			else
			{
				if (Decimal.TryParse(oldText, out buf))
				{
					this.Text = buf.ToString("0." + new string('0', decimalPlace));
				}
				else
				{
					if (this.HasDefaultValue == true)
					{
						this.Text = 0.ToString("0." + new string('0', decimalPlace));
					}
					else
					{
						this.Text = "";
					}
				}
			}
		}

		/// <summary>
		/// Fires when the control text has change.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);

			this.displayBox.Text = GetDisplayText();
		}

		/// <summary>
		/// Fires when the control has been validated.
		/// </summary>
		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);

			this.displayBox.Text = GetDisplayText();
		}

		/// <summary>
		/// This function will run when Windows have any messages.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// Painting is the first point where a parent is sure to exist, so the display copy is
			// attached here rather than in the constructor.
			base.WndProc (ref m);

			switch (m.Msg)
			{
				case WM_PAINT:
					AddDisplayBoxToControl();
					break;
			}
		}
		/// <summary>
		/// When the control is disposed, It is also disposed of for the imitation mony display for using.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

			this.displayBox.Dispose();
		}
		#endregion
		#region Public Function

		/// <summary>
		/// Set a visible state of the imitation display.
		/// </summary>
		/// <param name="visible">The display value.</param>
		public void SetDisplayBoxVisible(bool visible)
		{
			this.displayBox.Visible = visible;
		}

		/// <summary>
		/// Set a decimal place
		/// </summary>
		/// <param name="decml">The decimal place.</param>
		public void SetDisplayText(int decml)
		{
			// decimalPlace must not be negative, or new string throws when the format is built.
			// Text that does not parse is left as it is.
			this.decimalPlace = decml;

			decimal buf;
			if (Decimal.TryParse(this.Text, out buf))
			{
				this.displayBox.Text = GetDisplayText();

				// A read-only control keeps its text and only its display is reformatted.
				if (this.ReadOnly == false)
				{
					this.Text = GetThisText();
				}
			}
		}

		#endregion
		#region Local Function

		private void CopyStyle()
		{
			this.displayBox.BackColor = this.IsBackColorSet ? BackColor :
				this.ReadOnly ? SystemColors.Control : SystemColors.Window;

			this.displayBox.BorderStyle = this.BorderStyle;
			this.displayBox.ForeColor = this.ForeColor;
			this.displayBox.TextAlign = this.TextAlign;
			this.displayBox.Location = this.Location;
			this.displayBox.Size = this.Size;
			// The display copy is always read-only, so typing only ever lands in this control.
			this.displayBox.ReadOnly = true;
			this.displayBox.Visible = this.DisplayBoxDefaultVisible;
		}

		/// <summary>
		/// Function to get the imitation display text.
		/// </summary>
		private string GetDisplayText()
		{
			string rtn = "";

			decimal buf;
			if (Decimal.TryParse(this.Text, out buf))
			{
				// Parsing and formatting follow the current culture. Unparseable text yields a
				// blank display.
				rtn = buf.ToString("##,##0." + new string('0', decimalPlace));
			}

			return rtn;
		}

		private string GetThisText()
		{
			string rtn = "";

			decimal buf;
			if (Decimal.TryParse(this.Text, out buf))
			{
				rtn = buf.ToString("0." + new string('0', decimalPlace));
			}

			return rtn;
		}

		/// <summary>
		/// The function will run when Windows receives WM_PAINT message.
		/// </summary>
		private void AddDisplayBoxToControl()
		{
			// Runs on every paint but attaches only once, because the display copy has no parent
			// after the first pass. Outside the designer the editor is then hidden, so the
			// read-only copy is what shows.
			if ((this.displayBox.Parent == null) && (this.Parent != null))
			{
				this.Parent.Controls.Add(this.displayBox);
				CopyStyle();

				if (this.DesignMode == false)
					this.Visible = false;
			}
		}

		/// <summary>
		/// Fires when system enter the display control.
		/// </summary>
		private void displayBox_Enter(object sender, EventArgs e)
		{
			if (this.isEnterAnother == false)
			{
				try
				{
					isEnterAnother = true;

					// With ReadOnly set, focus stays on the display copy. The finally block still
					// clears the flag.
					if (this.ReadOnly == true)
					{
						return;
					}

					this.displayBox.Visible = false;
					this.Visible = true;

					this.Focus();
				}
				finally
				{
					isEnterAnother = false;
					this.displayBox.ReadOnly = true;
				}
			}
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);

			this.displayBox.Location = new Point(this.Location.X, this.Location.Y);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			this.displayBox.Size = this.Size;
		}

		protected override void OnTextAlignChanged(EventArgs e)
		{
			base.OnTextAlignChanged(e);

			this.displayBox.TextAlign = this.TextAlign;
		}

		protected override void OnTabIndexChanged(EventArgs e)
		{
			base.OnTabIndexChanged(e);

			// The display copy shares the tab index, so tabbing reaches it and its Enter handler
			// passes focus to the editor.
			this.displayBox.TabIndex = this.TabIndex;
		}

		protected override void OnRightToLeftChanged(EventArgs e)
		{
			base.OnRightToLeftChanged(e);

			this.displayBox.RightToLeft = this.RightToLeft; 
		}

		protected override void OnBorderStyleChanged(EventArgs e)
		{
			base.OnBorderStyleChanged(e);

			this.displayBox.BorderStyle = this.BorderStyle;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);

			this.displayBox.Font = this.Font;
		}
		#endregion

		#region Component Designer

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
