using System;
using System.Windows.Forms;

namespace TraVerse
{
	static class Program
	{
		/// <summary>
		/// Starts the reader. The window stays in the tray until Exit is chosen from its menu.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainWindow());
		}
	}
}
