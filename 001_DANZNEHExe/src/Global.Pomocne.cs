namespace Global
{
	/// <summary>The globals of 002_POMOCNE (documents, penalty, instalment and interest windows).</summary>
	public static partial class Functions
	{
		/// <summary>The registry record is written through the document (DokladOkno.btnExportDoReg).</summary>
		public static bool GRZaznamCezDoklad;
		/// <summary>The panel opened last from a window (PenaleOkno.btnSadzbaECB).</summary>
		public static object oMainWindow;
	}
}
