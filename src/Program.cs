/*
 * Starts the Windows Forms application with visual styles enabled and runs MainForm until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace orma_db_converter
{
	static class Program
	{
		/// <summary>
		/// Точка входа приложения
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
