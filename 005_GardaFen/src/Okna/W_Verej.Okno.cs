/*
 * Builds the public-space fee window: it creates the bound controls and the update menu, then
 * calls PostInit. PreValidate first runs the base validation, then finds the position of the
 * chosen kind. It stops when that position is 0; otherwise it recalculates the fee with the
 * routine G_VERSION selects. Any version other than the two named ones uses ZBPrepocetDane.
 * StavRiadok passes this window to the shared status helper.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static GardaFen.PublicFormControls;

/// <summary>The construction of the public-space fee window and the members its code calls.</summary>
public partial class W_Verej
{
	protected CheckBox oDCkorekcia, oDCprav;
	protected SingleLineEdit oDCdruh, oDCVYUZITIE, oDCDATUMOD, oDCDATUMDO, oDCDNI, oDCVYMERA, oDCSADZBA, oDCMA_DAT, oDCFYZ_SADZBA, oDCFYZ_MA_DAT;
	protected SingleLineEdit oDCperc, oDCulava, oDCP_DAN, oDCuhrp_dan, oDCzvysp_dan, oDCPokuty, oDCuhrpok, oDCzvyspok, oDCspolu;

	/// <summary>(owner, resource id, server, uExtra): the fee browse with its form.</summary>
	public W_Verej(params __Usual[] x) : base(x)
	{
		Caption = "[Verejné priestranstvo]";
		oDCprav = new CheckBox(this, W_VEREJ_PRAV, "PRAV", "Právnická osoba");
		oDCdruh = new SingleLineEdit(this, W_VEREJ_DRUH, "DRUH");
		oDCVYUZITIE = new SingleLineEdit(this, W_VEREJ_VYUZITIE, "VYUZITIE");
		oDCDATUMOD = new SingleLineEdit(this, W_VEREJ_DATUMOD, "DATUMOD");
		oDCDATUMDO = new SingleLineEdit(this, W_VEREJ_DATUMDO, "DATUMDO");
		oDCkorekcia = new CheckBox(this, W_VEREJ_KOREKCIA, "KOREKCIA", "Korekcia");
		oDCDNI = new SingleLineEdit(this, W_VEREJ_DNI, "DNI");
		oDCVYMERA = new SingleLineEdit(this, W_VEREJ_VYMERA, "VYMERA");
		oDCSADZBA = new SingleLineEdit(this, W_VEREJ_SADZBA, "SADZBA");
		oDCMA_DAT = new SingleLineEdit(this, W_VEREJ_MA_DAT, "MA_DAT");
		oDCFYZ_SADZBA = new SingleLineEdit(this, W_VEREJ_FYZ_SADZBA, "FYZ_SADZBA");
		oDCFYZ_MA_DAT = new SingleLineEdit(this, W_VEREJ_FYZ_MA_DAT, "FYZ_MA_DAT");
		oDCperc = new SingleLineEdit(this, W_VEREJ_PERC, "PERC");
		oDCulava = new SingleLineEdit(this, W_VEREJ_ULAVA, "ULAVA");
		oDCP_DAN = new SingleLineEdit(this, W_VEREJ_P_DAN, "P_DAN");
		oDCuhrp_dan = new SingleLineEdit(this, W_VEREJ_UHRP_DAN, "UHRP_DAN");
		oDCzvysp_dan = new SingleLineEdit(this, W_VEREJ_ZVYSP_DAN, "ZVYSP_DAN");
		oDCPokuty = new SingleLineEdit(this, W_VEREJ_POKUTY, "POKUTY");
		oDCuhrpok = new SingleLineEdit(this, W_VEREJ_UHRPOK, "UHRPOK");
		oDCzvyspok = new SingleLineEdit(this, W_VEREJ_ZVYSPOK, "ZVYSPOK");
		oDCspolu = new SingleLineEdit(this, W_VEREJ_SPOLU, "SPOLU");
		// The menu is set before PostInit, so PostInit runs with it already in place.
		Menu = new Z_UPDATEMENU();
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		return Okno005.StavRiadok(this, x);
	}

	/// <summary>
	/// After an edit the fee is recalculated by the installation's rules, with the rates of the
	/// kind's row in the coefficient list (NaplnKoef "VER").
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual PreValidate(params __Usual[] x)
	{
		// The base validation runs before any recalculation, so the recalculation sees values the
		// base has already handled.
		base.PreValidate();
		__Usual poz = Okno005.Poradie(oDCdruh.Value);
		// A position of 0 returns NIL without recalculating, which leaves the fee fields as they
		// were entered.
		if (poz == 0)
		{
			return __Usual._NIL;
		}
		// Each routine gets NIL as its first argument and the kind's position as its second. The
		// version name is compared with __StringEquals, and each of the two names has its own
		// routine.
		if (__StringEquals(G_VERSION, "Obrovel"))
		{
			return ObrovelPrepocetDane(__Usual._NIL, poz);
		}
		if (__StringEquals(G_VERSION, "Qualario"))
		{
			return QualarioPrepocetDane(__Usual._NIL, poz);
		}
		return ZBPrepocetDane(__Usual._NIL, poz);
	}
}
