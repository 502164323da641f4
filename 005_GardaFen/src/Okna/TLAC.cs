using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;

namespace TLAC
{
	public static class Functions
	{
		/// <summary>
		/// Prints the selection of a window: a text list headed by the caption, one line per record
		/// with its fields, written to G_TEMP_TXT\tlac.txt and opened in the text editor ("write").
		/// </summary>
		[ClipperCallingConvention(new string[] { "cNazov", "oOkno" })]
		public static __Usual OpenTlacSQL(params __Usual[] x)
		{
			object oServer = __Usual.ToObject(IVarGet(x.Length >= 2 ? x[1] : __Usual._NIL, "Server"));
			SQLSelect oSel = new SQLSelect(IVarGet(oServer, "SQLString"), oSpojenie1);
			oSel.Execute();
			if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, oSel))
			{
				return false;
			}
			string cBuf = AsString(x.Length >= 1 ? x[0] : __Usual._NIL) + "   " + DToC(Today()) + "   " + Time() + "\r\n\r\n";
			for (int i = 1; i <= oSel.FCount; i++)
			{
				cBuf += oSel.FieldName(i) + (i < oSel.FCount ? " | " : "\r\n");
			}
			while (!oSel.EoF)
			{
				for (int i = 1; i <= oSel.FCount; i++)
				{
					cBuf += AllTrim(AsString(oSel.FIELDGET(i))) + (i < oSel.FCount ? " | " : "\r\n");
				}
				oSel.Skip();
			}
			oSel.Close();
			MemoWrit(G_TEMP_TXT + "\\tlac.txt", cBuf);
			string cRun = "write " + G_TEMP_TXT + "\\tlac.txt";
			int nErr = (int)Send(IVarGet(oShellOkno, "Owner"), "run", cRun);
			if (nErr > 0 && nErr <= 32)
			{
				Utilities.Functions.OZT(cRun, "Chyba");
			}
			return true;
		}
	}
}
