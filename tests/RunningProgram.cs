using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Tests
{
	/// <summary>
	/// A process started by a test; it collects what the process prints and is killed on Dispose.
	/// </summary>
	public sealed class RunningProgram : IDisposable
	{
		private readonly Process process = new Process();
		private readonly StringBuilder output = new StringBuilder();

		public RunningProgram(string file, string arguments)
		{
			process.StartInfo = new ProcessStartInfo(file, arguments) {
				UseShellExecute = false, RedirectStandardInput = true,
				RedirectStandardOutput = true, RedirectStandardError = true,
				StandardOutputEncoding = Encoding.UTF8, StandardErrorEncoding = Encoding.UTF8 };
			// Mono prints non-ASCII text as "?" unless the locale names UTF-8.
			process.StartInfo.Environment["LANG"] = "C.UTF-8";
			process.OutputDataReceived += Collect;
			process.ErrorDataReceived += Collect;
			process.Start();
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
		}

		/// <summary>
		/// One of the project's programs, from the test's output folder, under Mono.
		/// </summary>
		public static RunningProgram Mono(string exe)
		{
			return new RunningProgram("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe));
		}

		private void Collect(object sender, DataReceivedEventArgs e)
		{
			if (e.Data != null) lock (output) output.AppendLine(e.Data);
		}

		public string Output { get { lock (output) return output.ToString(); } }

		/// <summary>
		/// Waits until the process has printed the text, and returns all it printed so far.
		/// </summary>
		public string WaitFor(string text, int seconds = 30)
		{
			for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(100))
				if (Output.Contains(text)) return Output;
			throw new TimeoutException("\"" + text + "\" not printed; the process printed:\n" + Output);
		}

		public void WaitForExit() { process.StandardInput.Close(); process.WaitForExit(); }

		public void Dispose()
		{
			if (!process.HasExited) process.Kill();
			process.WaitForExit();
			process.Dispose();
		}
	}
}
