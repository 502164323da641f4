using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace Utilities
{
	public static partial class Functions
	{
		/// <summary>
		/// InfoSQL(oOkno, oOwner, NIL, cPole): a panel on oOwner with the field cPole of the window's
		/// current record (type, length, decimals, value), the table and the window's select.
		/// </summary>
		[ClipperCallingConvention(new string[] { "oOkno", "oOwner", "uRezerva", "cPole" })]
		public static __Usual InfoSQL(params __Usual[] x)
		{
			object oServer = __Usual.ToObject(IVarGet(x[0], "Server"));
			string cPole = AsString(x.Length >= 4 ? x[3] : __Usual._NIL);
			string cText = "Pole: " + cPole + "  " + AsString(Send(oServer, "FieldInfo", 2, cPole)) + " " + AsString(Send(oServer, "FieldInfo", 3, cPole))
				+ "," + AsString(Send(oServer, "FieldInfo", 4, cPole)) + "\r\nHodnota: " + AsString(Send(oServer, "FIELDGET", cPole))
				+ "\r\nTabuľka: " + AsString(IVarGet(oServer, "Name")) + "\r\n\r\n" + AsString(IVarGet(oServer, "SQLString"));
			InfoPanel oPanel = new InfoPanel(x.Length >= 2 ? x[1] : __Usual._NIL);
			oPanel.napln("Info", cText);
			oPanel.Show();
			return oPanel;
		}
	}
}
