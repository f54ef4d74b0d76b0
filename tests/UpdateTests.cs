/*
 * Drives MainForm's update against a local Python HTTP server started from stubs/cdn.py, which
 * serves a per-test folder named after the working folder plus "-srv". The server's address
 * reaches the form through the SEL_CDN environment variable. Tests cover the package list and file
 * downloads from checksum lines, the visit log written only after consent, replacing sel.exe with
 * a verified new build, retrying after a failed run, and stopping on exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace sel.Tests
{
	// Updates against stubs/cdn.py, serving a folder that each test fills.
	public class UpdateTests : FormTest
	{
		readonly string srv;
		readonly int port;
		Process cdn;

		public UpdateTests()
		{
			srv = dir + "-srv";
			Directory.CreateDirectory(srv);
			// The running assembly is copied as sel.exe and its own checksum served, so by default
			// the update finds no new program version.
			File.Copy(typeof(MainForm).Assembly.Location, "sel.exe");
			File.WriteAllText("fingerprint.guid", "no");
			Serve("sel.md5", Md5("sel.exe") + "  sel.exe\n");
			// Binding port 0 asks the OS for a free port, then the listener is released so the
			// server can take it.
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			Environment.SetEnvironmentVariable("SEL_CDN", "http://127.0.0.1:" + port + "/");
		}

		public override void Dispose()
		{
			// The server is stopped before the base class deletes the working folder.
			if (cdn != null && !cdn.HasExited) cdn.Kill();
			base.Dispose();
			Directory.Delete(srv, true);
		}

		void StartServer()
		{
			var root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "stubs", "cdn.py"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
			cdn = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "cdn.py") + "\" \"" + srv + "\" " + port) { UseShellExecute = false });
			// Polls every 50 ms until a TCP connect succeeds, rethrowing the connection error once
			// 10 seconds have passed.
			for (var w = Stopwatch.StartNew(); ; Thread.Sleep(50)) {
				try { new TcpClient("127.0.0.1", port).Close(); return; }
				catch (SocketException) { if (w.ElapsedMilliseconds > 10000) throw; }
			}
		}

		static string Md5(string file)
		{
			using (var md5 = MD5.Create())
				return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file))).Replace("-", "").ToLowerInvariant();
		}

		// Puts a file on the server; returns its line in a package's checksum list.
		string Serve(string path, string content)
		{
			var file = Path.Combine(srv, path);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, content);
			// Hash and path are separated by two spaces, as in md5sum output.
			return Md5(file) + "  " + path + "\n";
		}

		// Clicks UPDATE and pumps messages until the update's timer has stopped; returns the dialog that came, answered OK.
		string Update()
		{
			return Answer(DialogResult.OK, () => {
				Raise("updatePanel", "OnClick");
				// Pumping messages here lets the form's timer ticks run on this thread; the
				// 60-second bound keeps a stuck update from hanging the test.
				for (var w = Stopwatch.StartNew(); Field<System.Windows.Forms.Timer>("updateTimer").Enabled && w.ElapsedMilliseconds < 60000; Thread.Sleep(10))
					Application.DoEvents();
			});
		}

		void ServeAlpha()
		{
			Serve("packages.txt", "Alpha;./a.sh;the first\n");
			// The third line points outside the working folder; UpdateFetchesListsAndChangedFiles
			// checks that nothing is written there.
			Serve("Alpha.pkg", Serve("pkg/old.txt", "new") + Serve("pkg/new.txt", "fresh") + "0123456789abcdef0123456789abcdef  ../outside.txt\n");
		}

		[Fact]
		public void UpdateFetchesListsAndChangedFiles()
		{
			ServeAlpha();
			Directory.CreateDirectory("pkg");
			File.WriteAllText("pkg/old.txt", "old");
			StartServer();
			Show();
			Assert.False(Field<Panel>("startPanel").Visible);

			Assert.Null(Update());
			Assert.Equal("update complete!", Info);
			Assert.True(Field<Panel>("startPanel").Visible);
			Assert.Equal("Alpha;./a.sh;the first\n", File.ReadAllText("packages.txt"));
			// The local list stores hash;path per line, unlike the served two-space form.
			Assert.StartsWith(Md5("pkg/old.txt") + ";pkg/old.txt\n", File.ReadAllText("Alpha.pkg"));
			// old.txt differed from the served hash, so it was replaced.
			Assert.Equal("new", File.ReadAllText("pkg/old.txt"));
			Assert.Equal("fresh", File.ReadAllText("pkg/new.txt"));
			Assert.False(File.Exists(Path.Combine(dir, "..", "outside.txt")));
		}

		[Fact]
		public void VisitIsCountedOnlyWhenAgreed()
		{
			ServeAlpha();
			StartServer();
			Show();
			Assert.Null(Update());
			// With the stored "no", the update reports no visit and the server writes no log.
			Assert.False(File.Exists(Path.Combine(srv, "feedback.log")));
			form.Dispose();

			File.Delete("fingerprint.guid");
			Answer(DialogResult.Yes, () => form = new MainForm());
			Show();
			Assert.Null(Update());
			// After agreeing, the log holds the stored GUID followed by a newline.
			Assert.Equal(File.ReadAllText("fingerprint.guid") + "\n", File.ReadAllText(Path.Combine(srv, "feedback.log")));
		}

		[Fact]
		public void NewProgramVersionReplacesSelExe()
		{
			// Any file that differs from the test build works as the new program, so xunit's
			// assembly is used.
			var library = typeof(FactAttribute).Assembly.Location;
			var served = Path.Combine(srv, "sel.exe");
			File.Copy(library, served);
			File.WriteAllText(Path.Combine(srv, "sel.md5"), Md5(library) + "  sel.exe\n");
			// Cutting the file to 5000 bytes makes the download disagree with sel.md5, so the
			// update must fail and keep sel.exe as it was.
			using (var cut = File.OpenWrite(served)) cut.SetLength(5000);	// as a download cut off
			StartServer();
			Show();
			Assert.Contains("Something went wrong!", Update());
			Assert.Equal(File.ReadAllBytes(typeof(MainForm).Assembly.Location), File.ReadAllBytes("sel.exe"));

			File.Copy(library, served, true);
			Assert.Contains("A new version", Update());
			// The previous program is kept as sel.exe.old.
			Assert.Equal(File.ReadAllBytes(typeof(MainForm).Assembly.Location), File.ReadAllBytes("sel.exe.old"));
			Assert.Equal(File.ReadAllBytes(library), File.ReadAllBytes("sel.exe"));
		}

		[Fact]
		public void FailedUpdateCanBeRetried()
		{
			ServeAlpha();
			Show();
			// No server runs yet, so this first update fails.
			Assert.Contains("Something went wrong!", Update());

			StartServer();
			// Same form, server now up: the second attempt must succeed.
			Assert.Null(Update());
			Assert.Equal("fresh", File.ReadAllText("pkg/new.txt"));
		}

		[Fact]
		public void ExitDuringUpdateStopsItAndRemovesThePartialFile()
		{
			Serve("packages.txt", "Big;./big.sh;large\n");
			Serve("Big.pkg", "0123456789abcdef0123456789abcdef  big.bin\n");
			// A 1 GiB file keeps the download going long enough to exit part-way through.
			using (var big = File.Create(Path.Combine(srv, "big.bin"))) big.SetLength(1L << 30);
			StartServer();
			Show();
			Raise("updatePanel", "OnClick");
			// The partial file appearing shows the download has begun.
			Assert.True(Appears("big.bin"));

			Assert.Contains("Do you really want to stop the update?", Answer(DialogResult.Yes, () => Raise("exitPanel", "OnClick")));
			// Answering Yes must end the upd thread and delete the partial big.bin.
			Assert.False(Field<Thread>("upd").IsAlive);
			Assert.False(File.Exists("big.bin"));
		}
	}
}
