/*
 * Starts the program: enables visual styles, then runs the Main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace SView5
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new Main());
		}
	}
}
