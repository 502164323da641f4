#pragma warning disable CS0169, CS0649

using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XSharp;

namespace Utilities
{
	public class W_UvodneUpozornenie : VO.DialogWindow
	{
		protected VO.RichEdit oDCrtfUpozornenie;
		protected VO.CheckBox oDCchkNezobrazovat;

		public W_UvodneUpozornenie(params XSharp.__Usual[] x) : base(x)
		{
			this.Caption = "Upozornenie";
			this.oDCrtfUpozornenie = new VO.RichEdit(this, IntroWarningIds.W_UVODNEUPOZORNENIE_RTFUPOZORNENIE, "rtfUpozornenie");
			this.oDCchkNezobrazovat = new VO.CheckBox(this, IntroWarningIds.W_UVODNEUPOZORNENIE_CHKNEZOBRAZOVAT, "chkNezobrazovat", "Nezobrazovať");
			new VO.PushButton(this, 0, "btnOK", "OK");
			PostInit(x);
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual btnOK(params XSharp.__Usual[] x)
		{
			if ((bool)oDCchkNezobrazovat.Value)
			{
				Utilities.Functions.UpdateTable((XSharp.__Usual)"Kody", (XSharp.__Usual)"chkZobrazUvodneUpozornenie='F'", (XSharp.__Usual)("kod='" + Global.Functions.CCODE + "'"), (XSharp.__Usual)true);
			}

			EndDialog();
			return new XSharp.__Usual(this);
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
		public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] x)
		{
			XSharp.__Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;

			base.ButtonClick(oControlEvent);

			if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "name"), (XSharp.__Usual)"CHKNEZOBRAZOVAT"))
			{
				if ((bool)oDCchkNezobrazovat.Value)
				{
					Utilities.Functions.UpdateTable((XSharp.__Usual)"Kody", (XSharp.__Usual)"chkZobrazUvodneUpozornenie='F'", (XSharp.__Usual)("kod='" + Global.Functions.CCODE + "'"), (XSharp.__Usual)true);
				}
			}
			return XSharp.__Usual._NIL;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "pID_Upvs" })]
		public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
		{
			string cText = "";

			cText = "V novej verzii je aktivované rozdelenie evidencie daňovníkov podľa abecedy" + "\r\n" + "\r\n";
			cText += "  – Gui      Kováčová Mária" + "\r\n";
			cText += "Guj – Lh     Horváthová Zuzana" + "\r\n";
			cText += "Li – Ros     Bieliková Oľga" + "\r\n";
			cText += "Rös -        Tóthová Katarína" + "\r\n";

			oDCrtfUpozornenie.CurrentText = (XSharp.__Usual)cText;

			return XSharp.__Usual._NIL;
		}
	}
}
