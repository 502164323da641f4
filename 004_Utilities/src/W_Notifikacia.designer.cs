#pragma warning disable CS0169, CS0649

using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XSharp;

namespace Utilities
{
	public class W_Notifikacia : VO.DialogWindow
	{
		protected VO.RichEdit oDCrtfNotifikacia;
		protected VO.PushButton oCCbtnOK;
		protected VO.RichEdit oDCrtfOdmietnutie;
		protected VO.PushButton oCCbtnOdmietnutie;
		protected VO.CheckBox oDCchkEdesk;
		protected VO.CheckBox oDCchkEdesk1;
		protected VO.PushButton oCCbtnBezPotvrdenia;
		public string E_TextNotifikacie;
		public string E_Prijatie;
		public bool E_chkEdesk, E_chkEdesk1;

		public W_Notifikacia(params XSharp.__Usual[] x) : base(x)
		{
			this.Caption = "Notifikácia podania";
			this.oDCrtfNotifikacia = new VO.RichEdit(this, NotificationIds.W_NOTIFIKACIA_RTFNOTIFIKACIA, "rtfNotifikacia");
			this.oDCchkEdesk = new VO.CheckBox(this, NotificationIds.W_NOTIFIKACIA_CHKEDESK, "chkEdesk", "Do eDesku");
			this.oCCbtnOK = new VO.PushButton(this, NotificationIds.W_NOTIFIKACIA_BTNOK, "btnOK", "Prijatie");
			this.oDCrtfOdmietnutie = new VO.RichEdit(this, NotificationIds.W_NOTIFIKACIA_RTFODMIETNUTIE, "rtfOdmietnutie");
			this.oDCchkEdesk1 = new VO.CheckBox(this, NotificationIds.W_NOTIFIKACIA_CHKEDESK1, "chkEdesk1", "Do eDesku");
			this.oCCbtnOdmietnutie = new VO.PushButton(this, NotificationIds.W_NOTIFIKACIA_BTNODMIETNUTIE, "btnOdmietnutie", "Odmietnutie");
			this.oCCbtnBezPotvrdenia = new VO.PushButton(this, NotificationIds.W_NOTIFIKACIA_BTNBEZPOTVRDENIA, "btnBezPotvrdenia", "Bez potvrdenia");
			PostInit(x);
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual btnBezPotvrdenia(params XSharp.__Usual[] x)
		{
			if (!(bool)Utilities.Functions.OznamOtazka((XSharp.__Usual)"NOTIFIKÁCIA PODANIA", (XSharp.__Usual)"Naozaj chceš iba notifikovať toto podanie bez zaslania potvrdenia ?"))
			{
				return new XSharp.__Usual(this);
			}

			E_TextNotifikacie = "";
			E_Prijatie = "OK";
			E_chkEdesk = (bool)oDCchkEdesk.Value;

			EndDialog();
			return new XSharp.__Usual(this);
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual btnOdmietnutie(params XSharp.__Usual[] x)
		{
			if (!(bool)Utilities.Functions.OznamOtazka((XSharp.__Usual)"ODMIETNUTIE PODANIA", (XSharp.__Usual)"Naozaj chceš odmietnuť toto podanie ?"))
			{
				return new XSharp.__Usual(this);
			}

			E_TextNotifikacie = (string)oDCrtfOdmietnutie.CurrentText;
			E_Prijatie = "NOT";
			E_chkEdesk1 = (bool)oDCchkEdesk1.Value;

			EndDialog();
			return new XSharp.__Usual(this);
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual btnOK(params XSharp.__Usual[] x)
		{
			E_TextNotifikacie = (string)oDCrtfNotifikacia.CurrentText;
			E_Prijatie = "OK";
			E_chkEdesk = (bool)oDCchkEdesk.Value;
			EndDialog();
			return new XSharp.__Usual(this);
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "pID_Upvs" })]
		public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
		{
			XSharp.__Usual pID_Upvs = (x != null && x.Length >= 2) ? x[1] : XSharp.__Usual._NIL;
			XSharp.__Array aPodanie;
			string cText = "";
			string cOdmietnutie = "";
			string cOdmietLine = "";

			aPodanie = (XSharp.__Array)Utilities.Functions.OpisPodania(pID_Upvs);

			cOdmietLine = (string)((XSharp.__Usual)"Typ podania: " + aPodanie[0]);
			cOdmietLine = (string)((XSharp.__Usual)cOdmietLine + ((XSharp.__Usual)"\r\nPopis podania: " + aPodanie[1]));
			cOdmietLine = (string)((XSharp.__Usual)cOdmietLine + ((XSharp.__Usual)"\r\nDátum podania: " + aPodanie[2] + (XSharp.__Usual)"       Čas podania:" + aPodanie[3]));
			cOdmietLine = (string)((XSharp.__Usual)cOdmietLine + ((XSharp.__Usual)"\r\nDátum prevzatia: " + aPodanie[4]));

			cOdmietLine = cOdmietLine + "\r\nZodpovedná osoba: " + Global.Functions.G_IDMENO + "  telefón:" + Global.Functions.G_TELEFON;

			cText = cOdmietLine + "\r\n\r\nVaše podanie bolo prijaté a pridelené na ďalšie spracovanie.";
			oDCrtfNotifikacia.CurrentText = (XSharp.__Usual)cText;

			cOdmietnutie = cOdmietLine + "\r\n\r\nVaše podanie nie je prijaté na ďalšie konanie, dôvody odmietnutia podania sú nasl.: ";
			oDCrtfOdmietnutie.CurrentText = (XSharp.__Usual)cOdmietnutie;

			return XSharp.__Usual._NIL;
		}
	}
}
