#pragma warning disable CS0169, CS0649

using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XSharp;

namespace Utilities
{
	public class DialogPredmetDS : VO.DialogWindow
	{
		protected VO.ComboBox oDCcmbDovod;
		protected VO.PushButton oCCbtnOK;
		protected VO.PushButton oCCbtnNavrat;
		protected VO.SingleLineEdit oDCspis;
		protected VO.FixedText oDCtxtSpis;
		protected VO.FixedText oDCtxtPlan;
		public string P_EXTRA;
		public int P_SPIS;
		public string P_PLAN;

		public DialogPredmetDS(params XSharp.__Usual[] x) : base(x)
		{
			this.Caption = "Predmet";
			this.oDCtxtPlan = new VO.FixedText(this, SubjectDsDialogIds.DIALOGPREDMETDS_TXTPLAN, "txtPlan", "Reg. plán");
			this.oDCcmbDovod = new VO.ComboBox(this, SubjectDsDialogIds.DIALOGPREDMETDS_CMBDOVOD, "cmbDovod");
			this.oDCtxtSpis = new VO.FixedText(this, SubjectDsDialogIds.DIALOGPREDMETDS_TXTSPIS, "txtSpis", "Spis");
			this.oDCspis = new VO.SingleLineEdit(this, SubjectDsDialogIds.DIALOGPREDMETDS_SPIS, "spis");
			this.oCCbtnOK = new VO.PushButton(this, SubjectDsDialogIds.DIALOGPREDMETDS_BTNOK, "btnOK", "OK");
			this.oCCbtnNavrat = new VO.PushButton(this, SubjectDsDialogIds.DIALOGPREDMETDS_BTNNAVRAT, "btnNavrat", "Návrat");
			PostInit(x);
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual btnNavrat(params XSharp.__Usual[] x)
		{
			this.P_PLAN = "";
			this.P_SPIS = 0;
			EndDialog();
			return XSharp.__Usual._NIL;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual btnOK(params XSharp.__Usual[] x)
		{
			//.. predat hodnotu spisu
			this.P_PLAN = (string)this.oDCcmbDovod.CurrentText;
			this.P_SPIS = (int)this.oDCspis.Value;
			if (XSharp.RT.Functions.Empty(this.P_SPIS) && XSharp.RT.Functions.Empty(this.P_PLAN))
			{
				Utilities.Functions.OZT((XSharp.__Usual)"Upozornenie", (XSharp.__Usual)"Pre vytvorenie nového spisu (nezadaný spis) je nutné zadať reg.plán");
			}
			else
			{
				EndDialog();
			}
			return XSharp.__Usual._NIL;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual NaplnBox(params XSharp.__Usual[] x)
		{
			string cVsetky = "";

			cVsetky = "všetky";
			this.oDCcmbDovod.Clear();
			this.oDCcmbDovod.AddItem((XSharp.__Usual)cVsetky);

			//nacitanie prv zmluv
			XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), (XSharp.__Usual)"NaplnG_Zmluvy");

			for (uint i = 1; i <= XSharp.RT.Functions.Len((XSharp.__Usual)Global.Functions.G_ZMLUVY); i++)
			{
				this.oDCcmbDovod.AddItem(Global.Functions.G_ZMLUVY[(int)i - 1]);
			}

			this.oDCcmbDovod.Value = (XSharp.__Usual)cVsetky;
			return XSharp.__Usual._NIL;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "pkod_posta" })]
		public virtual XSharp.__Usual NaplnBoxSpis(params XSharp.__Usual[] x)
		{
			XSharp.__Usual pkod_posta = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
			VO.SQLSelect Server1;
			string cSQL = "";

			this.oDCcmbDovod.Clear();
			cSQL = "select * from " + Global.Functions.G_POSTA_DATABAZA + ".dbo.r_reg_plan where id in ";
			string cKodPosta = XSharp.RT.Functions.AsString(pkod_posta).Replace("'", "''");
			if (XSharp.__Usual.__InexactEquals(pkod_posta, (XSharp.__Usual)"kromko"))
			{
				cSQL += " (select reg_plan_id from " + Global.Functions.G_POSTA_DATABAZA + ".dbo.r_spis where rok_dennik=" + Global.Functions.G_ROK + " and zalozeny_popis like '%" + cKodPosta + "%')";
			}
			else
			{
				cSQL += " (select reg_plan_id from " + Global.Functions.G_POSTA_DATABAZA + ".dbo.r_spis where rok_dennik=" + Global.Functions.G_ROK + " and povodca_kto like '%" + cKodPosta + "%')";
			}
			Server1 = new VO.SQLSelect((XSharp.__Usual)cSQL, new XSharp.__Usual(Global.Functions.oSpojenie1));
			Server1.Execute();
			if ((bool)Utilities.Functions.ShowSelError_xide((XSharp.__Usual)false, (XSharp.__Usual)false, new XSharp.__Usual(Server1)))
			{
				this.oDCcmbDovod.Value = Utilities.Functions.leftJustify(Server1.FIELDGET((XSharp.__Usual)AssessmentColumns._id), (XSharp.__Usual)8) + (XSharp.__Usual)" " + (XSharp.__Usual)XSharp.Core.Functions.AllTrim((string)Server1.FIELDGET((XSharp.__Usual)AssessmentColumns._popis));
				while (!(bool)Server1.EoF)
				{
					this.oDCcmbDovod.AddItem(Utilities.Functions.leftJustify(Server1.FIELDGET((XSharp.__Usual)AssessmentColumns._id), (XSharp.__Usual)8) + (XSharp.__Usual)" " + (XSharp.__Usual)XSharp.Core.Functions.AllTrim((string)Server1.FIELDGET((XSharp.__Usual)AssessmentColumns._popis)));
					Server1.Skip();
				}

				Server1.Close();
			}
			return XSharp.__Usual._NIL;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
		public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
		{
			XSharp.__Usual uExtra = (x != null && x.Length >= 2) ? x[1] : XSharp.__Usual._NIL;

			if (XSharp.RT.Functions.IsNil(uExtra))
			{
				this.P_EXTRA = "";
			}
			else
			{
				this.P_EXTRA = (string)uExtra;
			}

			this.oDCspis.Value = (XSharp.__Usual)0;
			return XSharp.__Usual._NIL;
		}
	}
}
