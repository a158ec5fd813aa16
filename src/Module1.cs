using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IVICExample
{
	/// <summary>
	/// The driver session that the form's handlers share, and the functions of the ag34980a IVI-C driver.
	/// Each function returns an IVI status: 0 or more is success, below 0 an error that
	/// ag34980a_error_message turns into text.
	/// </summary>
	public class Module1
	{
		public static int vi;
		public static bool connected;

		public static void exit(int code)
		{
			Environment.Exit(code);
		}

		[DllImport("ag34980a.dll")]
		public static extern int ag34980a_close(int vi);

		[DllImport("ag34980a.dll")]
		public static extern int ag34980a_init(string resourceName, ushort idQuery, ushort reset, ref int vi);

		// message must hold 256 characters.
		[DllImport("ag34980a.dll")]
		public static extern int ag34980a_error_message(int vi, int status, StringBuilder message);

		// source is INTernal (frequency is the trace frequency), EXTernal (frequency is the external
		// clock, divided by divisor) or STEP (neither is used).
		[DllImport("ag34980a.dll")]
		public static extern int ag34980a_ConfigureClock(int vi, string channelList, string source, double frequency, int divisor);

		[DllImport("ag34980a.dll")]
		public static extern int ag34980a_ConfigureStandardWaveform(int vi, string channelList, string shape, int points);

		[DllImport("ag34980a.dll")]
		public static extern int ag34980a_ConfigureUserWaveform(int vi, string channelList, int count, double[] points);

		[DllImport("ag34980a.dll")]
		public static extern int ag34980a_ConfigureTrigger(int vi, string channelList, string source);

		// cycles 0 is continuous.
		[DllImport("ag34980a.dll")]
		public static extern int ag34980a_ConfigureOutput(int vi, string channelList, int cycles, double level, double offset);

		// Starts the channel's output with its setup.
		[DllImport("ag34980a.dll")]
		public static extern int ag34980a_Initiate(int vi, string channelList);
	}
}
