/*
 * Checks the example form by driving its controls and reading what the native driver writes to a
 * log file. xUnit builds a new instance for each test, so each test gets a fresh form and an empty
 * log, while Module1's static session carries over between tests unless Dispose closes it. Execute
 * clicks the form's Execute button and uses a timer to read and close any message box it raises.
 * Tests compare that text, or the log's contents, with what the window held.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share Module1's session and the stand-in's state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IVICExample.Tests
{
	public class IVICExampleFormTests : IDisposable
	{
		/// <summary>
		/// GetTempFileName creates an empty file, so Log returns "" until the driver writes
		/// something.
		/// </summary>
		private readonly string log = Path.GetTempFileName();
		private readonly IVICExampleForm form = new IVICExampleForm();

		public IVICExampleFormTests()
		{
			// The stand-in appends what reaches the instrument to this file.
			Environment.SetEnvironmentVariable("AG34980A_LOG", log);
			form.Show();
		}

		public void Dispose()
		{
			// Module1 is static, so a session left open would carry into the next test and skip
			// its init.
			if (Module1.connected)
			{
				Module1.ag34980a_close(Module1.vi);
				// Reset by hand because closing the session does not clear the flag.
				Module1.connected = false;
			}
			form.Dispose();
			File.Delete(log);
		}

		private T Get<T>(string name) where T : Control
		{
			// The true argument searches nested containers too; an unknown name throws an index
			// error rather than returning null.
			return (T)form.Controls.Find(name, true)[0];
		}

		private void Choose(string radio)
		{
			// PerformClick checks the button through a click, so the form's CheckedChanged
			// handlers run as they would for a user.
			Get<RadioButton>(radio).PerformClick();
		}

		/// <summary>
		/// Clicks Execute; returns the text of the message box it shows, which is closed here, or null.
		/// </summary>
		private string Execute()
		{
			string shown = null;
			// This Windows Forms timer ticks on the UI thread, and the message box's modal loop
			// keeps dispatching messages, so ticks fire while PerformClick is still blocked inside
			// the box.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					// Any window other than the main form is taken to be the message box.
					if (open != form)
					{
						// Mono's message box keeps its text in this field.
						shown = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
						// Stopping first keeps a later tick from reading a form that is already
						// closing.
						timer.Stop();
						open.Close();
						break;
					}
				}
			};
			timer.Start();
			// PerformClick returns only after the handler ends, which is after the box is closed;
			// with no box, shown stays null.
			Get<Button>("Execute").PerformClick();
			timer.Dispose();
			return shown;
		}

		private string Log()
		{
			return File.ReadAllText(log);
		}

		[Fact]
		public void OpensWithItsDefaults()
		{
			Assert.Equal("34951A IVI C Example", form.Text);
			Assert.True(Get<RadioButton>("GPIBType").Checked);
			Assert.Equal("GPIB0::9", Get<TextBox>("gpibaddr").Text);
			Assert.True(Get<RadioButton>("InternalClock").Checked);
			Assert.True(Get<TextBox>("Frequency").Visible);
			Assert.False(Get<TextBox>("ExtClkFreq").Visible);
			Assert.True(Get<ComboBox>("StandardWave").Visible);
			Assert.False(Get<TextBox>("PointsData").Visible);
			Assert.True(Get<Label>("ImmTrigLbl").Visible);
		}

		[Fact]
		public void ClockSourceShowsItsFields()
		{
			Choose("ExternalClock");
			Assert.True(Get<TextBox>("ExtClkFreq").Visible && Get<TextBox>("ExtClkDivisor").Visible);
			Assert.False(Get<TextBox>("Frequency").Visible || Get<Label>("StepLbl").Visible);
			Choose("StepClock");
			Assert.True(Get<Label>("StepLbl").Visible);
			Assert.False(Get<TextBox>("Frequency").Visible || Get<TextBox>("ExtClkFreq").Visible || Get<Label>("TraceFreqLbl").Visible);
			Choose("InternalClock");
			Assert.True(Get<TextBox>("Frequency").Visible);
			Assert.False(Get<Label>("StepLbl").Visible || Get<TextBox>("ExtClkDivisor").Visible);
		}

		[Fact]
		public void WaveformTypeShowsItsFields()
		{
			Choose("UserWaveform");
			Assert.True(Get<TextBox>("PointsData").Visible);
			Assert.False(Get<ComboBox>("StandardWave").Visible || Get<TextBox>("Points").Enabled);
			Choose("StandardWaveform");
			Assert.True(Get<ComboBox>("StandardWave").Visible && Get<TextBox>("Points").Enabled);
			Assert.False(Get<TextBox>("PointsData").Visible);
		}

		[Fact]
		public void TriggerShowsItsHint()
		{
			Choose("ManTrig");
			Assert.True(Get<Label>("ManTrigLbl").Visible);
			Assert.False(Get<Label>("ImmTrigLbl").Visible || Get<Label>("ExtTrigLbl").Visible);
			Choose("ExtTrig");
			Assert.True(Get<Label>("ExtTrigLbl").Visible);
			Assert.False(Get<Label>("ImmTrigLbl").Visible || Get<Label>("ManTrigLbl").Visible);
		}

		[Fact]
		public void ExecuteWithTheDefaultsStartsChannel1001()
		{
			// Null means Execute finished without showing any message.
			Assert.Null(Execute());
			Assert.Contains("init GPIB0::9: session", Log());
			Assert.Contains("channel 1001 started: clock INTernal 1000 Hz divisor 1, waveform SINusoid 100 points, trigger IMMediate, cycles 0, level 5 V, offset 0 V", Log());
		}

		[Fact]
		public void ExecuteSendsWhatTheWindowHolds()
		{
			Get<TextBox>("usbaddr").Text = "USB0::2391::1287::MY44000123";
			Choose("USBType");
			Choose("ExternalClock");
			Get<TextBox>("ExtClkDivisor").Text = "4";
			Choose("UserWaveform");
			Choose("ExtTrig");
			Get<TextBox>("TraceCycles").Text = "12";
			Get<TextBox>("ChanNum").Text = "3002";
			Assert.Null(Execute());
			Assert.Contains("init USB0::2391::1287::MY44000123: session", Log());
			// The four points come from PointsData's default text, which this test leaves
			// unchanged.
			Assert.Contains("channel 3002 waveform user, 4 points: 1 0 -1 0", Log());
			Assert.Contains("channel 3002 started: clock EXTernal 1e+07 Hz divisor 4, waveform user 4 points, trigger EXTernal, cycles 12", Log());
		}

		[Fact]
		public void ChangingTheAddressClosesTheSession()
		{
			Execute();
			Execute();
			// The second Execute reuses the session.
			Assert.Equal(Log().IndexOf("init "), Log().LastIndexOf("init "));
			// Only the text changes here; LAN is not yet the chosen type, yet the session still
			// closes.
			Get<TextBox>("lanaddr").Text = "TCPIP0::localhost";
			Assert.Contains("close session", Log());
			Assert.False(Module1.connected);
			Choose("LANType");
			Execute();
			Assert.Contains("init TCPIP0::localhost: session", Log());
			// Adding a single character counts as a change of address.
			Get<TextBox>("lanaddr").Text = "TCPIP0::localhost.";
			Assert.False(Module1.connected);
		}

		[Fact]
		public void RefusalsShowTheDriversText()
		{
			Choose("LANType");
			Assert.Contains("Resource not found", Execute());
			// A failed init leaves the form unconnected.
			Assert.False(Module1.connected);
			Choose("GPIBType");
			Get<TextBox>("Points").Text = "7";
			Assert.Contains("Number of points must be between 8 and 512,000", Execute());
			// The driver rejects 7 points before Initiate, so nothing is started.
			Assert.DoesNotContain("started", Log());
		}

		[Fact]
		public void ANumberThatDoesNotParseStopsBeforeTheDriver()
		{
			Get<TextBox>("Frequency").Text = "";
			Assert.Equal("Trace Frequency: \"\" is not a number.", Execute());
			// The empty log shows that parsing happens before init, the first driver call.
			Assert.Equal("", Log());
		}
	}
}
