/*
 * Builds the waste fee window. The constructor creates each control with a field name and an id
 * from WasteIds, fills the waste type combo from G_A_POPIS, clears both dates, passes the editable
 * set from Edity to Okno006.Zamkni and ends with PostInit. PostInit stores the browse that
 * Okno006.PostInit returns in oAktBrowser, and OK and Opustiť hand it back to Okno006, so PostInit
 * must have run before either of them. The other members pass this window, its combo value or its
 * list view to helpers of Okno006, Okno005, Utilities and Functions, and PrepocetDane picks the
 * fee rules by G_VERSION.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Z23_pelnevik.WasteIds;

namespace Z23_pelnevik
{
	/// <summary>The construction of the waste fee window (Evvaren, Selvolin) and the members its code calls.</summary>
	public partial class W_OdpadyEvvaren
	{
		protected SingleLineEdit oDCRODCIS, TimestampBox, FromDateBox, ToDateBox, KindBox, oDCpocet, QuantityBox, oDCstolicky, oDCPocetNadob;
		protected SingleLineEdit RateBox, SecondRateBox, oDCulava, oDCpoplatok, TaxBox, PaidTaxBox, IncreasedTaxBox, oDCspolu;
		protected ComboBox oDCtyp_odpad;
		protected CheckBox oDCkorekcia;
		protected ListView oDCZoznamView;
		/// <summary>
		/// Passed unchanged to Okno006.Opustit when the window is left.
		/// </summary>
		protected bool BolaZmena;
		/// <summary>The browse an edit form belongs to (uExtra).</summary>
		protected DataWindow oAktBrowser;

		/// <summary>(owner, resource id, server, uExtra): without uExtra the fee browse, with it the edit form of that browse.</summary>
		public W_OdpadyEvvaren(params __Usual[] x) : base(x)
		{
			Caption = "[Odpady]";
			oDCRODCIS = new SingleLineEdit(this, W_ODPADY_RODCIS, "RODCIS");
			TimestampBox = new SingleLineEdit(this, 0, "TMST");
			oDCtyp_odpad = new ComboBox(this, W_ODPADY_TYP_ODPAD, "TYP_ODPAD");
			FromDateBox = new SingleLineEdit(this, W_ODPADY_OD1, "OD1");
			ToDateBox = new SingleLineEdit(this, W_ODPADY_DO1, "DO1");
			KindBox = new SingleLineEdit(this, 0, "DRUH");
			oDCpocet = new SingleLineEdit(this, W_ODPADY_POCET, "POCET");
			QuantityBox = new SingleLineEdit(this, 0, "MNOZSTVO");
			oDCstolicky = new SingleLineEdit(this, W_ODPADY_STOLICKY, "STOLICKY");
			oDCPocetNadob = new SingleLineEdit(this, 0, "POCETNADOB");
			RateBox = new SingleLineEdit(this, W_ODPADY_SADZBA, "SADZBA");
			SecondRateBox = new SingleLineEdit(this, 0, "SADZBA1");
			oDCulava = new SingleLineEdit(this, W_ODPADY_ULAVA, "ULAVA");
			oDCkorekcia = new CheckBox(this, W_ODPADY_KOREKCIA, "KOREKCIA", "Ručná korekcia");
			oDCpoplatok = new SingleLineEdit(this, W_ODPADY_POPLATOK, "POPLATOK");
			TaxBox = new SingleLineEdit(this, W_ODPADY_P_DAN, "P_DAN");
			PaidTaxBox = new SingleLineEdit(this, W_ODPADY_UHRP_DAN, "UHRP_DAN");
			IncreasedTaxBox = new SingleLineEdit(this, W_ODPADY_ZVYSP_DAN, "ZVYSP_DAN");
			oDCspolu = new SingleLineEdit(this, W_ODPADY_SPOLU, "SPOLU");
			oDCZoznamView = new ListView(this, 0, "ZoznamView");
			// The combo is filled before Zamkni and PostInit run, so both already see its items,
			// and HideShow later reads its Value.
			oDCtyp_odpad.FillUsing(G_A_POPIS);
			// The chained assignment gives both date boxes the null date.
			FromDateBox.Value = ToDateBox.Value = __Date.NullDate();
			// Called with true here and with false in EnableOdpady, each time on the set from
			// Edity.
			Okno006.Zamkni(true, Edity());
			// Gets the constructor's whole argument list, so an uExtra given in the fourth place
			// reaches Okno006.PostInit.
			PostInit(x);
		}

		/// <summary>The fields an edit form lets the user change.</summary>
		Control[] Edity()
		{
			// The rate, fee, tax and total boxes are not in this set, so neither Zamkni call
			// touches them.
			return new Control[] { oDCtyp_odpad, FromDateBox, ToDateBox, QuantityBox, oDCstolicky, oDCPocetNadob, oDCulava, oDCkorekcia };
		}

		public override __Usual PostInit(params __Usual[] x)
		{
			oAktBrowser = Okno006.PostInit(this, x, "[Odpady-oprava]");
			return __Usual._NIL;
		}

		public override __Usual OK(params __Usual[] x)
		{
			return Okno006.OK(this, oAktBrowser);
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual Opustiť(params __Usual[] x)
		{
			return Okno006.Opustit(this, oAktBrowser, BolaZmena);
		}

		/// <summary>Celkový prepočet: the selection recalculated on an edit form of this browse.</summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual Užívateľ__1(params __Usual[] x)
		{
			// The fourth argument makes the new window an edit form of this browse, and its
			// resource id and server are NIL.
			return Okno006.CelkPrepocet(this, new W_OdpadyEvvaren(Owner, __Usual._NIL, __Usual._NIL, this));
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual EnableOdpady(params __Usual[] x)
		{
			Okno006.Zamkni(false, Edity());
			return __Usual._NIL;
		}

		/// <summary>The fee by the edition's rules: Selvolin's, else Evvaren's.</summary>
		[ClipperCallingConvention(new string[] { "BezZapisu" })]
		public virtual __Usual PrepocetDane(params __Usual[] x)
		{
			// A G_VERSION that starts with "Selvolin" selects Selvolin's rules. Any other value
			// selects Evvaren's, and so does null, which counts as "". Both get the same
			// arguments.
			return (G_VERSION ?? "").StartsWith("Selvolin") ? PrepocetDaneSelvolin(x) : PrepocetDaneEvvaren(x);
		}

		/// <summary>The person list of the record ptmst.</summary>
		[ClipperCallingConvention(new string[] { "ptmst" })]
		public virtual __Usual NaplnZoznam(params __Usual[] x)
		{
			// Without an argument NIL is passed as ptmst.
			return Functions.NaplnZoznam(x.Length >= 1 ? x[0] : __Usual._NIL, oDCZoznamView);
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual HideShow(params __Usual[] x)
		{
			return Okno006.HideShow(this, oDCtyp_odpad.Value, "ab");
		}

		[ClipperCallingConvention(new string[] { "ppointer" })]
		public virtual __Usual StavRiadok(params __Usual[] x)
		{
			return Okno005.StavRiadok(this, x);
		}

		[ClipperCallingConvention(new string[] { "pPocet" })]
		public virtual __Usual _Návrat(params __Usual[] x)
		{
			return Utilities.Functions.F_Návrat(x.Length >= 1 ? x[0] : __Usual._NIL, this);
		}
	}
}
