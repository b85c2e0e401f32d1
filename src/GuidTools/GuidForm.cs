/*
 * A single-window GUID generator. Main allows only one running instance. The Load handler fills
 * the format list and shows one GUID, and the buttons create one GUID or a batch of up to intTo,
 * change format or case, and copy to the clipboard. Every display change goes through ShowText,
 * which applies the case option and then asks SelectRow to highlight the chosen line. Setting
 * txtShow.Text fires TextChanged, so NumberLines rebuilds the line-number gutter and resets the
 * spinner maximum to the line count.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace GuidTools
{
	// GuidForm
	public class GuidForm : Form
	{
		/// <summary>
		/// Win32 call that Main uses to show the window of an instance that is already running.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int flags);
		/// <summary>
		/// Brings that instance's window to the front after it has been shown.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);
		private Button btnClipboard;
		private TextBox txtAmount;
		private ErrorProvider erpError;
		private ToolTip ttpShow;
		private Button btnNew;
		private Button btnCreate;
		private CheckBox chkUppercase;
		private Label lblAmount;
		private Label lblDescription;
		private ComboBox cboFormat;
		private Label lblFormat;
		private System.ComponentModel.IContainer components;
		private TextBox txtShow;
		private TextBox txtCount;
		private Label lblCount;
		private NumericUpDown nudRowTo;
		/// <summary>
		/// Display names for the format list, parallel to strFormats. Load indexes both arrays by
		/// strFormats.Length, so the two must stay the same length.
		/// </summary>
		private string[] strFormatNames = { StringDecoder.Decode("樨晡"), StringDecoder.Decode("旡"), StringDecoder.Decode("尌揮凶"), StringDecoder.Decode("夤揮凶") };
		private string[] strFormats = { StringDecoder.Decode("E"), StringDecoder.Decode("O"), StringDecoder.Decode("Q"), StringDecoder.Decode("C") };
		/// <summary>
		/// Format string passed to Guid.ToString, set by cboFormat_SelectedIndexChanged. Before the
		/// first selection it is null, which makes Guid.ToString use its default format.
		/// </summary>
		private string strHex;
		/// <summary>
		/// Largest batch size btnCreate_Click accepts. The MaxLength of 4 on txtAmount also keeps
		/// typed input to four digits.
		/// </summary>
		private int intTo = 9999;

		public GuidForm() {
			InitializeComponent();
		}

		//Dispose
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			this.btnCreate = new System.Windows.Forms.Button();
			this.txtShow = new System.Windows.Forms.TextBox();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.btnClipboard = new System.Windows.Forms.Button();
			this.erpError = new System.Windows.Forms.ErrorProvider();
			this.ttpShow = new System.Windows.Forms.ToolTip(this.components);
			this.btnNew = new System.Windows.Forms.Button();
			this.chkUppercase = new System.Windows.Forms.CheckBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.cboFormat = new System.Windows.Forms.ComboBox();
			this.lblFormat = new System.Windows.Forms.Label();
			this.txtCount = new System.Windows.Forms.TextBox();
			this.lblCount = new System.Windows.Forms.Label();
			this.nudRowTo = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nudRowTo)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCreate
			// 
			this.btnCreate.Font = new System.Drawing.Font(StringDecoder.Decode("安乒"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnCreate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.erpError.SetIconAlignment(this.btnCreate, System.Windows.Forms.ErrorIconAlignment.BottomLeft);
			this.btnCreate.Location = new System.Drawing.Point(304, 169);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(48, 23);
			this.btnCreate.TabIndex = 1;
			this.btnCreate.Text = StringDecoder.Decode("甝挑");
			this.ttpShow.SetToolTip(this.btnCreate, StringDecoder.Decode("炱僼眙愕уՖً݅"));
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// txtShow
			// 
			this.txtShow.BackColor = System.Drawing.Color.Beige;
			this.txtShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtShow.HideSelection = false;
			this.txtShow.Location = new System.Drawing.Point(40, 11);
			this.txtShow.Multiline = true;
			this.txtShow.Name = "txtShow";
			this.txtShow.ReadOnly = true;
			this.txtShow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtShow.Size = new System.Drawing.Size(250, 305);
			this.txtShow.TabIndex = 3;
			this.txtShow.Text = "";
			this.txtShow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEditKeyDown);
			this.txtShow.TextChanged += new System.EventHandler(this.txtShow_TextChanged);
			this.txtShow.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.txtShow_MouseWheel);
			// 
			// txtAmount
			// 
			this.txtAmount.BackColor = System.Drawing.Color.Cornsilk;
			this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAmount.Location = new System.Drawing.Point(296, 137);
			this.txtAmount.MaxLength = 4;
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(48, 21);
			this.txtAmount.TabIndex = 0;
			this.txtAmount.Text = StringDecoder.Decode("0");
			this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttpShow.SetToolTip(this.txtAmount, StringDecoder.Decode("甛挓杲鋎"));
			// 
			// btnClipboard
			// 
			this.btnClipboard.Font = new System.Drawing.Font(StringDecoder.Decode("安乒"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.erpError.SetIconAlignment(this.btnClipboard, System.Windows.Forms.ErrorIconAlignment.BottomLeft);
			this.btnClipboard.Location = new System.Drawing.Point(304, 200);
			this.btnClipboard.Name = "btnClipboard";
			this.btnClipboard.Size = new System.Drawing.Size(48, 23);
			this.btnClipboard.TabIndex = 2;
			this.btnClipboard.Text = StringDecoder.Decode("夏匷");
			this.ttpShow.SetToolTip(this.btnClipboard, "");
			this.btnClipboard.Click += new System.EventHandler(this.btnClipboard_Click);
			// 
			// erpError
			// 
			this.erpError.ContainerControl = this;
			// 
			// ttpShow
			// 
			this.ttpShow.ShowAlways = true;
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(304, 9);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(48, 23);
			this.btnNew.TabIndex = 4;
			this.btnNew.Text = StringDecoder.Decode("南晠");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// chkUppercase
			// 
			this.chkUppercase.Location = new System.Drawing.Point(304, 41);
			this.chkUppercase.Name = "chkUppercase";
			this.chkUppercase.Size = new System.Drawing.Size(48, 24);
			this.chkUppercase.TabIndex = 5;
			this.chkUppercase.Text = StringDecoder.Decode("夥傘");
			this.chkUppercase.CheckedChanged += new System.EventHandler(this.chkUppercase_CheckedChanged);
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(296, 121);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(48, 16);
			this.lblAmount.TabIndex = 6;
			this.lblAmount.Text = StringDecoder.Decode("敲郎");
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(304, 288);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(48, 40);
			this.lblDescription.TabIndex = 7;
			// 
			// cboFormat
			// 
			this.cboFormat.BackColor = System.Drawing.Color.Cornsilk;
			this.cboFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFormat.Location = new System.Drawing.Point(296, 89);
			this.cboFormat.Name = "cboFormat";
			this.cboFormat.Size = new System.Drawing.Size(56, 20);
			this.cboFormat.TabIndex = 8;
			this.cboFormat.SelectedIndexChanged += new System.EventHandler(this.cboFormat_SelectedIndexChanged);
			// 
			// lblFormat
			// 
			this.lblFormat.Location = new System.Drawing.Point(296, 73);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(48, 16);
			this.lblFormat.TabIndex = 9;
			this.lblFormat.Text = StringDecoder.Decode("栾帎");
			// 
			// txtCount
			// 
			this.txtCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCount.Cursor = System.Windows.Forms.Cursors.Cross;
			this.txtCount.Enabled = false;
			this.txtCount.HideSelection = false;
			this.txtCount.Location = new System.Drawing.Point(8, 13);
			this.txtCount.Multiline = true;
			this.txtCount.Name = "txtCount";
			this.txtCount.ReadOnly = true;
			this.txtCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtCount.Size = new System.Drawing.Size(24, 305);
			this.txtCount.TabIndex = 10;
			this.txtCount.Text = "";
			// 
			// lblCount
			// 
			this.lblCount.Location = new System.Drawing.Point(296, 232);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(48, 16);
			this.lblCount.TabIndex = 11;
			this.lblCount.Text = StringDecoder.Decode("衎勶");
			// 
			// nudRowTo
			// 
			this.nudRowTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudRowTo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nudRowTo.Location = new System.Drawing.Point(296, 248);
			this.nudRowTo.Maximum = new System.Decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
			this.nudRowTo.Minimum = new System.Decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
			this.nudRowTo.Name = "nudRowTo";
			this.nudRowTo.Size = new System.Drawing.Size(56, 21);
			this.nudRowTo.TabIndex = 12;
			this.nudRowTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudRowTo.Value = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.nudRowTo.Click += new System.EventHandler(this.nudRowTo_Click);
			this.nudRowTo.ValueChanged += new System.EventHandler(this.nudRowTo_Click);
			// 
			// GuidForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(358, 326);
			this.Controls.Add(this.nudRowTo);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.txtCount);
			this.Controls.Add(this.lblFormat);
			this.Controls.Add(this.cboFormat);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.chkUppercase);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnClipboard);
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.txtShow);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = StringDecoder.Decode("");
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringDecoder.Decode("");
			this.Load += new System.EventHandler(this.GuidppForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudRowTo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Run Project
		[STAThread]
		private static void Main() {
			bool createdNew;
			// The named mutex is created owned, and createdNew is false when another process
			// already holds the name; this is how a second launch is detected.
			Mutex m = new Mutex(true, "GuidPP", out createdNew);
			if (!createdNew) {
				Process tmpCurrentProcess = Process.GetCurrentProcess();
				// Each process with this executable's process name, other than the current one,
				// has its main window shown and brought forward.
				Process[] tmpProcessesList = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
				foreach (Process tmpProcess in tmpProcessesList) {
					try {
						if (tmpProcess.Id != tmpCurrentProcess.Id) {
							IntPtr tmpIntPrt = tmpProcess.MainWindowHandle;
							ShowWindowAsync(tmpIntPrt, 1);
							SetForegroundWindow(tmpIntPrt);
						}
					} catch(Exception err) {
						MessageBox.Show(err.Message);
					} finally {
						// Exit runs in finally, so the second instance closes whether or not
						// activating the first one failed.
						Application.Exit();
					}
				}
				return;
			}
			Application.EnableVisualStyles();
			Application.Run(new GuidForm());
			// The ownership taken at creation is released only after the message loop ends.
			m.ReleaseMutex();
		}
		#endregion
		
		// 載入設定
		private void GuidppForm_Load( object sender, EventArgs e ) {
			try {
				string strTitle = string.Empty;
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				object[] myAttributes = myAssembly.GetCustomAttributes(false);
				// If several configuration attributes are present, the last one seen wins; with
				// none, the title stays empty.
				foreach (object objAttribute in myAttributes) {
					AssemblyConfigurationAttribute mycon = objAttribute as AssemblyConfigurationAttribute;
					if (mycon != null) {
						strTitle = mycon.Configuration;
					}
				}
				Version myVersion = new Version(Application.ProductVersion);
				this.lblDescription.Text = strTitle + StringDecoder.Decode("!") + myVersion.ToString();

				int i=0;
				// Each ComboItem pairs a display name with its format string. Selecting index 0
				// afterwards fires cboFormat_SelectedIndexChanged, which sets strHex, finds
				// txtShow still empty and returns early.
				for( i = 0; i < (strFormats.Length); i++ ) {
					this.cboFormat.Items.Add( new ComboItem( strFormatNames[i], strFormats[i] ) );
				}
				this.cboFormat.DisplayMember=StringDecoder.Decode("Hŧɸ");
				this.cboFormat.ValueMember=StringDecoder.Decode("");
				this.cboFormat.SelectedIndex=0;
				// Setting the text fires TextChanged, so the gutter and the spinner maximum are
				// built for this first GUID.
				this.txtShow.Text = System.Guid.NewGuid().ToString();
			} catch(Exception err) {
				MessageBox.Show(err.Message);
			}
		}

		// 產生新 GUID 並複製到剪貼簿
		private void btnNew_Click( object sender, EventArgs e ) {
			// Generates a GUID in the current format, reapplies the case option through ShowText,
			// then copies the shown text. Passing true to SetDataObject keeps the text on the
			// clipboard after the program exits.
			this.txtShow.Text = System.Guid.NewGuid().ToString(strHex);
			ShowText( this.txtShow.Text );
			Clipboard.SetDataObject( this.txtShow.Text, true );
		}
		// 小寫／大寫選項
		private void chkUppercase_CheckedChanged( object sender, EventArgs e ) {
			ShowText( this.txtShow.Text );
		}
		// 建立 GUID
		private void btnCreate_Click( object sender, EventArgs e ) {
            int intInteger = 0; //用來轉型。
			// Non-numeric text leaves intInteger at 0, which then fails the range check below, as
			// 0 or a value above intTo would.
			bool IsNum = IsNumeric( this.txtAmount.Text.Trim() );
			while (IsNum) { //數字
				intInteger = Convert.ToInt32(this.txtAmount.Text.Trim()); //String強制轉型 Integer
				break;
			}
			// Valid counts run from 1 to intTo. For example, 0 or 10000 sets the error on
			// txtAmount and nothing is generated.
			if (intInteger < 1 || intInteger > this.intTo) { //錯誤處理
				erpError.Dispose(); //總是明示
				erpError.SetError( this.txtAmount, StringDecoder.Decode("數郈霟裪Хԣسܬ") + this.intTo ); //設定訊息
				return; //離開類別
			}
			erpError.SetError( this.txtAmount, string.Empty ); //清除訊息
			string stroutTxt = StringDecoder.Decode(""); //先清空
			// Builds a newline-separated list with no trailing newline; for 3 it appends three
			// GUIDs with two line breaks between them.
			while (intInteger > 0) {
				if (stroutTxt == StringDecoder.Decode("")) {
					stroutTxt = stroutTxt + System.Guid.NewGuid().ToString(this.strHex);
				} else {
					stroutTxt = stroutTxt + Environment.NewLine + System.Guid.NewGuid().ToString(this.strHex);
				}
				intInteger -= 1;
			}
			ShowText( stroutTxt );
		}
		//格式
		private void cboFormat_SelectedIndexChanged( object sender, EventArgs e ) {
			// Stores the chosen format before re-rendering, so later Create and New clicks use it
			// too.
			strHex = ((ComboItem)cboFormat.SelectedItem).Value;
			String[] tmpStr = this.txtShow.Lines;
			if ( tmpStr.Length < 1 ) {
				return;
			}
			string streTxt = StringDecoder.Decode("");
			// Each displayed line is parsed back into a Guid and written again in the new format.
			// Every line must hold a GUID the Guid constructor can read, or it throws.
			for ( int i = 0; i < tmpStr.Length; i++ ) {
				string tmpTxt = tmpStr[i];
				Guid tmpGuid = new Guid( tmpTxt.Replace( Environment.NewLine, StringDecoder.Decode("") ) );
                if (streTxt == StringDecoder.Decode(""))
                {
					streTxt = streTxt + tmpGuid.ToString(strHex);
                }
                else
                {
					streTxt = streTxt + Environment.NewLine + tmpGuid.ToString(strHex);
                }
			}
			ShowText ( streTxt );
		}

		// 複製到剪貼簿
		private void btnClipboard_Click( object sender, EventArgs e ) {
			bool isTF = this.txtShow.Text.Trim() != StringDecoder.Decode("");
			while(isTF){ //由真而假
				Clipboard.SetDataObject( this.txtShow.Text, true );
				erpError.Dispose(); //總是明示
				return;
			}
			//錯誤處理
			erpError.SetError( this.txtShow, StringDecoder.Decode("炱僼眙愕уՖً݅") ); //設定訊息
		}
		//按下特定按鍵
		private void OnEditKeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
			// Ctrl+A selects the whole display box; other keys, and A without Ctrl, do nothing
			// here.
			bool tmpClick = e.Control; //按下
			while( tmpClick ){ //由真而假
				if( e.KeyCode == Keys.A ){ //AKA:全選
                    this.txtShow.SelectionStart = 0;
					this.txtShow.SelectionLength = this.txtShow.Text.Length;
				}
				break;
			}
		}
		//滑鼠滾輪事件
		private void txtShow_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e) {
			int intEvent = e.Delta; //取得事件值
			// Wheel up moves the spinner one row back and wheel down one row forward, only while
			// the result stays within Minimum and Maximum. Changing Value fires nudRowTo_Click
			// through ValueChanged.
			if ( intEvent > 0 ) { //為正
				while ( this.nudRowTo.Value - 1 >= this.nudRowTo.Minimum ) { //扣１大於等於最小值
					this.nudRowTo.Value = this.nudRowTo.Value - 1; //後自減
					break;
				}
			} else { //為負
				while ( this.nudRowTo.Value + 1 <= this.nudRowTo.Maximum) { //加１小於等於最大值
					this.nudRowTo.Value = this.nudRowTo.Value + 1; //後遞增
					break;
				}
			}
		}
		//行數位變化
		private void txtShow_TextChanged(object sender, System.EventArgs e) {
			NumberLines ();
		}
		//選取行
		private void nudRowTo_Click(object sender, System.EventArgs e) {
			// Handles both Click and ValueChanged; passing true returns focus to the spinner after
			// the row is highlighted.
			SelectRow( true );
		}

		// 判斷是否為數字
		public static bool IsNumeric( string value ) {
			return Regex.IsMatch( value, StringDecoder.Decode("[Řɧ̩Х") );
		}
		// 依大小寫排列
		private void ShowText( string tmpStr ) {
			// Exactly one of the two loops runs, so the text is written fully in upper or lower
			// case. The assignment fires TextChanged before SelectRow runs.
			bool isCheck = this.chkUppercase.Checked;
			while( isCheck ){ //小寫轉大寫
				this.txtShow.Text = tmpStr.ToUpper();
				break;
			}
			while( !isCheck ){ //大寫轉小寫
				this.txtShow.Text = tmpStr.ToLower();
				break;
			}
			SelectRow ( false );
		}
		// 產生行號
		private void NumberLines() {
			// Builds the gutter text from 1 to n; with three lines it holds 1, 2 and 3 on separate
			// lines, and the spinner maximum becomes 3.
			int countLines = this.txtShow.Lines.Length;
			int tmpCount = 0;
			string tmpTxt = StringDecoder.Decode("");
			while( countLines > 0 ) {
				tmpCount ++;
				if( tmpTxt == StringDecoder.Decode("") ){
					tmpTxt = string.Concat( tmpTxt, tmpCount ); //string ＋ int
				} else {
					tmpTxt = string.Concat( tmpTxt, Environment.NewLine, tmpCount );
				}
				countLines--;
			}
			this.txtCount.Text = tmpTxt;
			this.nudRowTo.Maximum = tmpCount;
		}
		//判斷選取值
		private void SelectRow( bool tmpFocus ) {
			try {
				int intRow = 0;
				while(IsNumeric( this.nudRowTo.Value.ToString() )) { //數字
					// The spinner is 1-based and lines are 0-based, so value 1 selects the first
					// line.
					intRow = Convert.ToInt32( this.nudRowTo.Value.ToString() ) - 1; //String強制轉型 Integer
					break;
				}
				// Runs only for a row that exists in the display; out-of-range values select
				// nothing.
				while( intRow >= 0 && intRow < this.txtShow.Lines.Length ){ //錯誤處理
					// Each line is located with IndexOf on its text, which finds the first
					// occurrence. The same row is highlighted and scrolled into view in both the
					// gutter and the display.
					this.txtCount.SelectionStart = this.txtCount.Text.IndexOf( this.txtCount.Lines[intRow] );
					this.txtCount.SelectionLength = this.txtCount.Lines[intRow].Length;
					this.txtCount.ScrollToCaret();
					this.txtShow.SelectionStart = this.txtShow.Text.IndexOf( this.txtShow.Lines[intRow] );
					this.txtShow.SelectionLength = this.txtShow.Lines[intRow].Length;
					this.txtShow.ScrollToCaret();
					while( tmpFocus ) { //由真而假
						this.nudRowTo.Focus();
						break;
					}
					break;
				}
			} catch(Exception err) {
				// An exception while selecting is shown in a message box instead of leaving the
				// event handler.
				MessageBox.Show(err.Message);
			}
		}


		// GuidForm-下拉內容
		public class ComboItem {
			// 宣告／取得／設定
			private string tmpKey = string.Empty;
			private string tmpValue = string.Empty;

			// 實作
			public ComboItem( string key, string value ) {
				this.tmpKey = key;
				this.tmpValue = value;
			}

			// ToString()
			public override string ToString() {
				// Returns Value, the format string, not Key.
				return tmpValue;
			}

			// Key
			public string Key {
				get { return tmpKey; }
				set { tmpKey = value; }
			}
			// Value
			public string Value {
				get { return tmpValue; }
				set { tmpValue = value; }
			}
		}
	}
}
