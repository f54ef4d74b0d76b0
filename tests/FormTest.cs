using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sel.Tests
{
	// Each test works in a fresh folder, as the program works in its own; the form is made and shown there.
	public abstract class FormTest : IDisposable
	{
		protected readonly string dir = Path.Combine(Path.GetTempPath(), "sel-test-" + Guid.NewGuid().ToString("N"));
		readonly string oldDir = Environment.CurrentDirectory;
		protected MainForm form;

		protected FormTest()
		{
			Directory.CreateDirectory(dir);
			Environment.CurrentDirectory = dir;
		}

		public virtual void Dispose()
		{
			if (form != null) form.Dispose();
			Environment.CurrentDirectory = oldDir;
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}

		protected void Show()
		{
			if (form == null) form = new MainForm();
			Cursor.Position = System.Drawing.Point.Empty;	// keeps the real pointer off the panels
			form.Show();
			Application.DoEvents();
		}

		protected T Field<T>(string name)
		{
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		protected void SetField(string name, object value)
		{
			typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
		}

		protected string Info => Field<Label>("infoLabel").Text;

		// Raises a panel's event through the form's own wiring, as a mouse would.
		protected void Raise(string panel, string onEvent)
		{
			typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Field<Control>(panel), new object[] { EventArgs.Empty });
		}

		// Runs action; the first dialog it opens is handed to answer. Returns the dialog's caption and texts, or null if none came.
		protected static string Answer(Action<Form> answer, Action action)
		{
			string seen = null;
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) => {
				foreach (Form f in Application.OpenForms) {
					if (f is MainForm || !f.Visible) continue;
					timer.Stop();
					seen = f.Text;
					foreach (var fi in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
						if (fi.FieldType == typeof(string)) seen += "\n" + fi.GetValue(f);
					answer(f);
					return;
				}
			};
			timer.Start();
			try { action(); } finally { timer.Stop(); }
			return seen;
		}

		protected static string Answer(DialogResult result, Action action)
		{
			return Answer(f => f.DialogResult = result, action);
		}

		// A package command: a script that leaves the file `leaves` behind when it runs.
		protected static void Script(string name, string leaves)
		{
			File.WriteAllText(name, "#!/bin/sh\ntouch " + leaves + "\n");
			Process.Start("chmod", "+x " + name).WaitForExit();
		}

		protected static bool Appears(string file, int ms = 10000)
		{
			for (var w = Stopwatch.StartNew(); w.ElapsedMilliseconds < ms; Thread.Sleep(50))
				if (File.Exists(file)) return true;
			return false;
		}
	}
}
