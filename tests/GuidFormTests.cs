/*
 * Drives a GuidForm window through its named child controls and reads the results back from their
 * Text. Each test gets a new form, shown in the constructor and disposed after the test. Protected
 * key and mouse handlers and the private error provider are reached by reflection. Generated text
 * is checked with Guid.ParseExact, using the selected combo item's Value as the format.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GuidTools.Tests
{
	// 視窗測試：經由控制項操作
	public class GuidFormTests : IDisposable
	{
		private readonly GuidForm form = new GuidForm();

		public GuidFormTests() {
			// Showing creates the window before any test reads or drives its controls.
			form.Show();
		}

		public void Dispose() {
			form.Dispose();
		}

		/// <summary>
		/// Looks a control up by name among the form's direct children only.
		/// </summary>
		private T Get<T>( string name ) where T : Control {
			return (T)form.Controls[name];
		}

		private string Text( string name ) {
			return form.Controls[name].Text;
		}

		// 呼叫受保護的事件方法
		private static void Raise( Control control, string method, EventArgs e ) {
			// Picks the non-public overload whose single parameter matches the argument's runtime
			// type and invokes it as if the event had fired.
			control.GetType().GetMethod( method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null ).Invoke( control, new object[] { e } );
		}

		private string Format() {
			// The selected item's Value doubles as the format specifier for Guid.ParseExact.
			return ((GuidForm.ComboItem)Get<ComboBox>( "cboFormat" ).SelectedItem).Value;
		}

		[Fact]
		public void StartShowsFormatsGuidAndVersion() {
			ComboBox cbo = Get<ComboBox>( "cboFormat" );
			Assert.Equal( 4, cbo.Items.Count );
			Assert.Equal( 0, cbo.SelectedIndex );
			Guid.ParseExact( Text( "txtShow" ), Format() );
			Assert.Equal( "1", Text( "txtCount" ) );

			Assembly program = typeof( GuidForm ).Assembly;
			string configuration = program.GetCustomAttribute<AssemblyConfigurationAttribute>().Configuration;
			string version = program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
			Assert.StartsWith( configuration, Text( "lblDescription" ) );
			// The label must start with the build configuration and end with the informational
			// version as printed by Version.
			Assert.EndsWith( new Version( version ).ToString(), Text( "lblDescription" ) );
		}

		[Fact]
		public void NewButtonMakesNewGuidAndCopiesIt() {
			string before = Text( "txtShow" );
			Get<Button>( "btnNew" ).PerformClick();
			Assert.NotEqual( before, Text( "txtShow" ) );
			Guid.ParseExact( Text( "txtShow" ), Format() );
			Assert.Equal( Text( "txtShow" ), Clipboard.GetText() );
		}

		[Fact]
		public void ClipboardButtonCopiesShownText() {
			// Seeding another value shows that the click, and not earlier state, filled the
			// clipboard.
			Clipboard.SetText( "-" );
			Get<Button>( "btnClipboard" ).PerformClick();
			Assert.Equal( Text( "txtShow" ), Clipboard.GetText() );
		}

		[Fact]
		public void UppercaseFollowsCheckBox() {
			CheckBox chk = Get<CheckBox>( "chkUppercase" );
			chk.Checked = true;
			Assert.Equal( Text( "txtShow" ).ToUpperInvariant(), Text( "txtShow" ) );
			// Differing from the lowercase form shows that at least one letter was really
			// uppercased.
			Assert.NotEqual( Text( "txtShow" ).ToLowerInvariant(), Text( "txtShow" ) );
			chk.Checked = false;
			Assert.Equal( Text( "txtShow" ).ToLowerInvariant(), Text( "txtShow" ) );
		}

		[Fact]
		public void CtrlASelectsAll() {
			TextBox txt = Get<TextBox>( "txtShow" );
			// Clearing the selection first means any full selection comes from the key event.
			txt.Select( 0, 0 );
			Raise( txt, "OnKeyDown", new KeyEventArgs( Keys.Control | Keys.A ) );
			Assert.Equal( txt.Text, txt.SelectedText );
		}

		// 產生 12 個 GUID
		private void CreateTwelve() {
			form.Controls["txtAmount"].Text = "12";
			Get<Button>( "btnCreate" ).PerformClick();
		}

		// 每行一個所選格式的 GUID
		private void AssertTwelveGuids() {
			string[] lines = Get<TextBox>( "txtShow" ).Lines;
			Assert.Equal( 12, lines.Length );
			foreach ( string line in lines ) {
				Guid.ParseExact( line, Format() );
			}
		}

		[Fact]
		public void AmountMakesOneGuidALine() {
			CreateTwelve();
			AssertTwelveGuids();
			Assert.Equal( 12, Get<TextBox>( "txtCount" ).Lines.Length );
		}

		[Theory]
		[InlineData( "0" )]
		[InlineData( "x" )]
		public void WrongAmountSetsError( string amount ) {
			string before = Text( "txtShow" );
			form.Controls["txtAmount"].Text = amount;
			Get<Button>( "btnCreate" ).PerformClick();
			// Both "0" and non-numeric input must leave the shown text unchanged and put a
			// non-empty error on txtAmount.
			Assert.Equal( before, Text( "txtShow" ) );
			ErrorProvider erp = (ErrorProvider)typeof( GuidForm ).GetField( "erpError", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( form );
			Assert.NotEqual( "", erp.GetError( form.Controls["txtAmount"] ) );
		}

		[Fact]
		public void FormatChangesEveryLine() {
			CreateTwelve();
			ComboBox cbo = Get<ComboBox>( "cboFormat" );
			// Going from the last index down means each assignment changes the selection, because
			// the form starts at index 0.
			for ( int i = cbo.Items.Count - 1; i >= 0; i-- ) {
				cbo.SelectedIndex = i;
				AssertTwelveGuids();
			}
		}

		[Fact]
		public void RowBoxAndWheelSelectLine() {
			CreateTwelve();
			TextBox txt = Get<TextBox>( "txtShow" );
			NumericUpDown nud = Get<NumericUpDown>( "nudRowTo" );
			nud.Value = 5;
			// Row numbers are one-based, so the value 5 selects Lines[4].
			Assert.Equal( txt.Lines[4], txt.SelectedText );
			// A delta of -120 is one notch toward the user, which moves the row box from 5 to 6.
			Raise( txt, "OnMouseWheel", new MouseEventArgs( MouseButtons.None, 0, 0, 0, -120 ) );
			Assert.Equal( 6, nud.Value );
		}
	}
}
