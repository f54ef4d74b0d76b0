/*
 * Runs MainForm's message loop on a single-threaded apartment until it closes.
 */
using System;
using System.Windows.Forms;

namespace sel
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
