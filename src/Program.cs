/*
 * Initialises lookup tables, then runs either the UCI loop, keeping a formless message loop alive,
 * or the main window.
 */
using System;
using System.Windows.Forms;

namespace EvveNix
{
	static class Program
	{
		/// <summary>
		/// Windows Forms requires the single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main(string[] p_args)
		{
			UlongExtention.Init();
			Mask.Init();
			Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);		

			if (Config.runMode == RunMode.UCI)
			{
				UCI.Run(new UCIPrinter());
      
        // Starten wir eine leere Anwendung
				Application.Run();
			}
			else
			{
				// Start the main form 
        Application.Run(new MainForm());
			}
    }
  }
}
