/*
 * Exercises MainForm through its own event wiring: the version and start panel at launch, hover
 * texts, the first-run consent question, and starting packages listed in packages.txt, either
 * directly or through the selection dialog. Each test runs in a fresh folder where the constructor
 * writes "no" to fingerprint.guid, so the welcome question only comes up in tests that delete that
 * file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace sel.Tests
{
	public class MainFormTests : FormTest
	{
		public MainFormTests()
		{
			// An existing fingerprint file keeps the form from asking the welcome question, as the
			// last step of FirstStartAsksAndStoresTheAnswer shows.
			File.WriteAllText("fingerprint.guid", "no");
		}

		[Fact]
		public void StartShowsVersionAndStartPanelOnlyWithPackages()
		{
			Show();
			Assert.Equal("v" + typeof(MainForm).Assembly.GetName().Version, Info);
			// With no packages.txt the start panel stays hidden, while an empty file is enough to
			// show it.
			Assert.False(Field<Panel>("startPanel").Visible);
			// The form is disposed and nulled so that Show builds a new one that reads the new
			// file.
			form.Dispose();

			File.WriteAllText("packages.txt", "");
			form = null;
			Show();
			Assert.True(Field<Panel>("startPanel").Visible);
		}

		[Fact]
		public void HoveringPanelsShowsTheirText()
		{
			File.WriteAllText("packages.txt", "");
			Show();
			var texts = new[] {
				new[] { "startPanel", "start a package" },
				new[] { "updatePanel", "update package data" },
				new[] { "exitPanel", "exit this application" },
				new[] { "logoPanel", "visit https://calsaro.com" },
				new[] { "donatePanel", "donate via PayPal" },
				new[] { "dortmundPanel", "visit https://www.dortmund-kreativ.de" },
			};
			foreach (var t in texts) {
				Raise(t[0], "OnMouseEnter");
				Assert.Equal(t[1], Info);
				Raise(t[0], "OnMouseLeave");
				// Leaving must clear the info label again, so each panel's text is checked on its
				// own.
				Assert.Equal("", Info);
			}
		}

		[Fact]
		public void FirstStartAsksAndStoresTheAnswer()
		{
			File.Delete("fingerprint.guid");
			Assert.Contains("Welcome!", Answer(DialogResult.Yes, () => form = new MainForm()));
			// Parse throws unless answering Yes stored a GUID, which fails the test.
			Guid.Parse(File.ReadAllText("fingerprint.guid"));
			form.Dispose();

			File.Delete("fingerprint.guid");
			Answer(DialogResult.No, () => form = new MainForm());
			Assert.Equal("no", File.ReadAllText("fingerprint.guid"));
			form.Dispose();

			// A stored "no" is not asked again: no dialog appears and the file keeps its value.
			Assert.Null(Answer(DialogResult.Yes, () => form = new MainForm()));
			Assert.Equal("no", File.ReadAllText("fingerprint.guid"));
		}

		[Fact]
		public void StartRunsTheOnlyPackage()
		{
			Script("a.sh", "ran_a");
			// The trailing blank lines must not count as packages, or a selection dialog would
			// block this click.
			File.WriteAllText("packages.txt", "Alpha;./a.sh;the first\n\n");
			Show();
			Raise("startPanel", "OnClick");
			Assert.True(Appears("ran_a"));
		}

		[Fact]
		public void StartWithSeveralPackagesRunsTheChosenOne()
		{
			Script("a.sh", "ran_a");
			Script("b.sh", "ran_b");
			File.WriteAllText("packages.txt", "Alpha;./a.sh;the first\nBeta;./b.sh;the second\n");
			Show();
			string[] names = null;
			var seen = Answer(f => {
				var list = f.Controls.OfType<ListBox>().Single();
				names = list.Items.Cast<string>().ToArray();
				// Choosing index 1 and clicking start must run b.sh and leave a.sh untouched.
				list.SelectedIndex = 1;
				f.Controls.OfType<Button>().Single(b => b.Text == "start").PerformClick();
			}, () => Raise("startPanel", "OnClick"));
			Assert.Equal(new[] { "Alpha", "Beta" }, names);
			Assert.True(Appears("ran_b"));
			Assert.False(File.Exists("ran_a"));

			File.Delete("ran_b");
			// ran_b was deleted first, so a run after Cancel would show up in either file.
			Answer(DialogResult.Cancel, () => Raise("startPanel", "OnClick"));
			Assert.False(Appears("ran_a", 1000) || File.Exists("ran_b"));
		}

		[Fact]
		public void StartSaysWhyNothingCanStart()
		{
			Show();
			Assert.Contains("Could not find the package-database", Answer(DialogResult.OK, () => Raise("startPanel", "OnClick")));

			// Lines with fewer than three fields are ignored, which leaves the database empty.
			File.WriteAllText("packages.txt", "no fields\nAlpha;./a.sh\n");
			Assert.Contains("package-database is empty", Answer(DialogResult.OK, () => Raise("startPanel", "OnClick")));

			// Setting update_running by reflection puts the form in its updating state without any
			// server.
			SetField("update_running", true);
			Assert.Contains("You can not start packages", Answer(DialogResult.No, () => Raise("startPanel", "OnClick")));
		}
	}
}
