/*
 * Prepares the window when it opens. It rebuilds the work table dbo.PrenosDoUctovnictva, gives
 * twenty-four list views their columns, and loads the current year's fee codes from cispopl into
 * eleven parallel arrays held in the P_A_* fields. While loading, it looks for the code whose
 * KSPOPL matches Glob.G_INDKS[0] and copies that code's details into P_FORMAT, P_KSPOPL, P_KS and
 * P_POPIS. Without such a row the window stops before anything is filled. Otherwise it calls
 * NaplnListViewDan and NaplnListViewUct, sets the owner's SumaRozdiel, and, for each month whose
 * two sums in the work table differ, stores the difference and shows that month's indicator.
 */
using XSharp;
using System.Linq;
using System.Runtime.CompilerServices;
using XSharp.RT;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Util = Utilities.Functions;
using Glob = Global.Functions;
using App = Uctovnictvo.Functions;
/// <summary>
/// The W_MesPredpisSub Window.
/// </summary>

public partial class W_MesPredpisSub : DataWindow
{
	/// <summary>
	/// The attribute maps the Clipper-style parameter names oParent and uExtra onto the params
	/// array, but PostInit reads neither of them. The method returns the window itself on success
	/// and also when the table create fails. It returns NIL when the fee-code query fails, when it
	/// finds no rows for the year, or when no row matches G_INDKS[0].
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public override __Usual PostInit(params __Usual[] uParams)
	{
		SQLSelect oSelect;
		string lcText = "";
		string excS = "";
		int i;
		int nCount;
		bool lNasiel;
		// These three values are reused by every pass of the month loop at the end, and each pass
		// overwrites them before reading them.
		__Float nSumadan, nSumauct, nRozdiel;
		
		Util.debugwrite(1, "DEBUG_CELKOVÝ_VÝMER", "W_MesPredpisSub:Postinit", "create table dbo.PrenosDoUctovnictva");
		
		// The result of the drop is not checked, so when the table does not exist yet the method
		// still goes on to create it.
		excS = "drop table dbo.PrenosDoUctovnictva";
		RT.Send(Glob.oShellOkno, "StmtExec", excS, false);
		
		// The table is rebuilt each time the window opens, so rows from an earlier session are
		// gone. The statement is built in two parts, and the second part must close the column
		// list that the first part opens.
		excS = "create table dbo.PrenosDoUctovnictva (id int identity,mesiac char(10),suma numeric(10,2),ks char(10),kspopl int,popis char(40)";
		excS = excS + ",sumauct numeric(10,2),evc char(10),datumuct char(10),popisuct char(60))";
		
		// If the create fails, the work is rolled back and the window is returned without list
		// view columns or loaded fee codes. On success the create is committed before any later
		// step reads the table.
		if (!RT.Send(Glob.oShellOkno, "StmtExec", excS))
		{
			RT.Send(Glob.oShellOkno, "Rollback");
			return this;
		}
		RT.Send(Glob.oShellOkno, "commit");
		
		// Each of the twelve ListViewDan controls gets the same four columns, in this order:
		// amount, KS, KSPOPL and description. Only the amount column passes the extra true
		// argument. Nothing loops over the controls, so a layout change has to be repeated for all
		// twelve.
		PridajColumn(oDCListViewDan1, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan1, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan1, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan1, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan2, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan2, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan2, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan2, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan3, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan3, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan3, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan3, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan4, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan4, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan4, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan4, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan5, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan5, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan5, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan5, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan6, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan6, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan6, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan6, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan7, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan7, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan7, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan7, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan8, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan8, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan8, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan8, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan9, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan9, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan9, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan9, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan10, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan10, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan10, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan10, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan11, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan11, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan11, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan11, ListColumns._popis, 15, "Popis");
		PridajColumn(oDCListViewDan12, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewDan12, ListColumns.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan12, ListColumns._kspopl, 6, "KSPOPL");
		PridajColumn(oDCListViewDan12, ListColumns._popis, 15, "Popis");
		
		// The twelve ListViewUct controls share a five-column layout of amount, description, EVC,
		// date and state, and again only the amount column passes true.
		PridajColumn(oDCListViewUct1, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct1, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct1, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct1, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct1, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct2, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct2, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct2, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct2, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct2, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct3, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct3, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct3, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct3, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct3, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct4, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct4, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct4, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct4, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct4, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct5, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct5, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct5, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct5, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct5, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct6, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct6, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct6, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct6, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct6, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct7, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct7, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct7, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct7, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct7, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct8, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct8, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct8, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct8, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct8, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct9, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct9, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct9, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct9, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct9, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct10, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct10, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct10, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct10, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct10, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct11, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct11, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct11, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct11, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct11, ListColumns._stav, 4, "Stav");
		PridajColumn(oDCListViewUct12, ListColumns.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct12, ListColumns._popis, 18, "Popis");
		PridajColumn(oDCListViewUct12, ListColumns._evc, 6, "EVC");
		PridajColumn(oDCListViewUct12, ListColumns._datum, 8, "Dátum");
		PridajColumn(oDCListViewUct12, ListColumns._stav, 4, "Stav");
		// These eleven arrays run in parallel: every fee code appends exactly one element to each
		// of them, so one index describes the same code in all eleven. A new array must also be
		// appended in every branch below, including the four added-entry blocks, or the indexes
		// drift apart.
		P_A_KS = new __Array();
		P_A_KSPOPL = new __Array();
		P_A_POPIS = new __Array();
		P_A_UDAL = new __Array();
		P_A_UMD = new __Array();
		P_A_HSDAL = new __Array();
		P_A_EK = new __Array();
		P_A_ZDROJ = new __Array();
		P_A_PROG = new __Array();
		P_A_HS = new __Array();
		P_A_ANA = new __Array();
		
		// Set to true once any row read below matches the fee code in Glob.G_INDKS[0]. If it stays
		// false, the method ends before filling anything.
		lNasiel = false;
		
		// Only fee codes of the current year are loaded. In the Melvetro setup, codes whose KS
		// contains 'min' are left out.
		lcText = "select * from " + Glob.SQL_UCTZDROJ + ".DBO.cispopl where rok='" + Glob.G_ROK + "'";
		if (RT.__StringEquals(Glob.G_VERSION, "Melvetro"))
		{
			lcText = lcText + " and ks not like ('%min%')";
		}
		
		oSelect = new SQLSelect(lcText, Glob.oSpojenie1);
		oSelect.Execute();
		
		// When ShowSelError_xide reports a failed query, the method returns NIL at this point, and
		// the list views keep their empty columns.
		if (!Util.ShowSelError_xide(false, false, oSelect))
		{
			return __Usual._NIL;
		}
		
		// An empty result for the year is reported through OZT together with the query text, and
		// the cursor is closed before NIL is returned.
		if (oSelect.EoF)
		{
			Util.OZT("Neexistujúci CISPOPL", lcText);
			oSelect.Close();
			return __Usual._NIL;
		}
		
		// Reads every row once. Skip at the end of the body is the only thing that moves the
		// cursor, so any path that loops back early must still call it.
		while (!oSelect.EoF)
		{
			// KS, KSPOPL and description are stored trimmed. The accounting fields, from P_A_UDAL
			// onward, are stored exactly as the cursor returns them.
			RT.AAdd(P_A_KS, Core.AllTrim(oSelect.FIELDGET(ListColumns.ConstantSymbol)));
			// In the Velrifen setup, fine, penalty and interest codes are grouped under KSPOPL
			// "02" whatever KSPOPL the row stores. The KS is lower-cased before the comparison, so
			// its capitalisation does not matter.
			if (RT.__StringEquals(Glob.G_VERSION, "Velrifen"))
			{
				if (RT.__StringEquals(Core.Lower(oSelect.FIELDGET(ListColumns.ConstantSymbol)), "pokuta") || RT.__StringEquals(Core.Lower(oSelect.FIELDGET(ListColumns.ConstantSymbol)), "penále") || RT.__StringEquals(Core.Lower(oSelect.FIELDGET(ListColumns.ConstantSymbol)), "úrok"))
				{
					RT.AAdd(P_A_KSPOPL, "02");
				}
				else
				{
					RT.AAdd(P_A_KSPOPL, Core.AllTrim(oSelect.FIELDGET(ListColumns._kspopl)));
				}
			}
			else
			{
				RT.AAdd(P_A_KSPOPL, Core.AllTrim(oSelect.FIELDGET(ListColumns._kspopl)));
			}
			
			RT.AAdd(P_A_POPIS, Core.AllTrim(oSelect.FIELDGET(ListColumns._popis)));
			// The untrimmed KSPOPL field is compared inexactly with Glob.G_INDKS[0], so the "02"
			// grouping above has no effect on this match. Every matching row overwrites the four
			// P_ fields, so with several matches the last row read decides them. P_KSPOPL is taken
			// from G_INDKS[0], not from the row.
			if (__Usual.__InexactEquals(oSelect.FIELDGET(ListColumns._kspopl), Glob.G_INDKS[0]))
			{
				lNasiel = true;
				P_FORMAT   = Glob.G_FORMAT[0];
				P_KSPOPL   = Core.AllTrim(Glob.G_INDKS[0]);
				P_KS       = Core.AllTrim(oSelect.FIELDGET(ListColumns.ConstantSymbol));
				P_POPIS    = Core.AllTrim(oSelect.FIELDGET(ListColumns._popis));
			}
			RT.AAdd(P_A_UDAL, oSelect.FIELDGET(ListColumns._p_udal));
			RT.AAdd(P_A_UMD, oSelect.FIELDGET(ListColumns._p_umd));
			// HSDAL has no source column, so a single space is stored to keep this array's indexes
			// in step with the others.
			RT.AAdd(P_A_HSDAL, " ");
			RT.AAdd(P_A_EK, oSelect.FIELDGET(ListColumns._pol));
			RT.AAdd(P_A_ZDROJ, oSelect.FIELDGET(ListColumns._zdroj));
			RT.AAdd(P_A_PROG, oSelect.FIELDGET(ListColumns._prog));
			RT.AAdd(P_A_HS, oSelect.FIELDGET(ListColumns._hsro));
			RT.AAdd(P_A_ANA, oSelect.FIELDGET(ListColumns._ana));
			
			// In the ElmeTia setup, a penalty entry and a fine entry are added after the base row
			// for KS 34 (format VEREJ) or KS 29 (format ROZVOJ). They reuse that row's KSPOPL and
			// accounting fields.
			if (RT.__StringEquals(Glob.G_VERSION, "ElmeTia"))
			{
				if (__Usual.__InexactEquals(Glob.G_FORMAT_BEZ_ROK[0], "VEREJ") && RT.__StringEquals(Core.AllTrim(oSelect.FIELDGET(ListColumns.ConstantSymbol)), "34"))
				{
					// The penalty entry is added only when SelectPocet finds no code for this year
					// with the same KSPOPL whose KS starts with 'penále'. For example, if a
					// 'penále 34' row already exists under that KSPOPL, no duplicate penalty entry
					// is created, and the existing row is loaded by the loop itself.
					nCount = (int)Util.SelectPocet(Glob.SQL_UCTZDROJ + ".DBO.cispopl", "rok='" + Glob.G_ROK + "' and kspopl=" + Core.AllTrim(oSelect.FIELDGET(ListColumns._kspopl)) + " and ks like ('penále%')");
					if (nCount == 0)
					{
						RT.AAdd(P_A_KS, "penále 34");
						RT.AAdd(P_A_KSPOPL, Core.AllTrim(oSelect.FIELDGET(ListColumns._kspopl)));
						RT.AAdd(P_A_POPIS, "Sankčný úrok za 34");
						RT.AAdd(P_A_UDAL, oSelect.FIELDGET(ListColumns._p_udal));
						RT.AAdd(P_A_UMD, oSelect.FIELDGET(ListColumns._p_umd));
						RT.AAdd(P_A_HSDAL, " ");
						RT.AAdd(P_A_EK, oSelect.FIELDGET(ListColumns._pol));
						RT.AAdd(P_A_ZDROJ, oSelect.FIELDGET(ListColumns._zdroj));
						RT.AAdd(P_A_PROG, oSelect.FIELDGET(ListColumns._prog));
						RT.AAdd(P_A_HS, oSelect.FIELDGET(ListColumns._hsro));
						RT.AAdd(P_A_ANA, oSelect.FIELDGET(ListColumns._ana));
					}
					// The fine check runs independently of the penalty check, so one base row can
					// gain both entries, either one of them, or neither.
					nCount = (int)Util.SelectPocet(Glob.SQL_UCTZDROJ + ".DBO.cispopl", "rok='" + Glob.G_ROK + "' and kspopl=" + Core.AllTrim(oSelect.FIELDGET(ListColumns._kspopl)) + " and ks like ('pokuta%')");
					if (nCount == 0)
					{
						RT.AAdd(P_A_KS, "pokuta 34");
						RT.AAdd(P_A_KSPOPL, Core.AllTrim(oSelect.FIELDGET(ListColumns._kspopl)));
						RT.AAdd(P_A_POPIS, "Pokuta za 34");
						RT.AAdd(P_A_UDAL, oSelect.FIELDGET(ListColumns._p_udal));
						RT.AAdd(P_A_UMD, oSelect.FIELDGET(ListColumns._p_umd));
						RT.AAdd(P_A_HSDAL, " ");
						RT.AAdd(P_A_EK, oSelect.FIELDGET(ListColumns._pol));
						RT.AAdd(P_A_ZDROJ, oSelect.FIELDGET(ListColumns._zdroj));
						RT.AAdd(P_A_PROG, oSelect.FIELDGET(ListColumns._prog));
						RT.AAdd(P_A_HS, oSelect.FIELDGET(ListColumns._hsro));
						RT.AAdd(P_A_ANA, oSelect.FIELDGET(ListColumns._ana));
					}
				}
				// The same pair of checks runs for KS 29 when the format without year is ROZVOJ.
				// Both branches compare the trimmed KS exactly, so a base row can meet at most one
				// of them.
				if (__Usual.__InexactEquals(Glob.G_FORMAT_BEZ_ROK[0], "ROZVOJ") && RT.__StringEquals(Core.AllTrim(oSelect.FIELDGET(ListColumns.ConstantSymbol)), "29"))
				{
					nCount = (int)Util.SelectPocet(Glob.SQL_UCTZDROJ + ".DBO.cispopl", "rok='" + Glob.G_ROK + "' and kspopl=" + Core.AllTrim(oSelect.FIELDGET(ListColumns._kspopl)) + " and ks like ('penále%')");
					if (nCount == 0)
					{
						RT.AAdd(P_A_KS, "penále 29");
						RT.AAdd(P_A_KSPOPL, Core.AllTrim(oSelect.FIELDGET(ListColumns._kspopl)));
						RT.AAdd(P_A_POPIS, "Sankčný úrok za 29");
						RT.AAdd(P_A_UDAL, oSelect.FIELDGET(ListColumns._p_udal));
						RT.AAdd(P_A_UMD, oSelect.FIELDGET(ListColumns._p_umd));
						RT.AAdd(P_A_HSDAL, " ");
						RT.AAdd(P_A_EK, oSelect.FIELDGET(ListColumns._pol));
						RT.AAdd(P_A_ZDROJ, oSelect.FIELDGET(ListColumns._zdroj));
						RT.AAdd(P_A_PROG, oSelect.FIELDGET(ListColumns._prog));
						RT.AAdd(P_A_HS, oSelect.FIELDGET(ListColumns._hsro));
						RT.AAdd(P_A_ANA, oSelect.FIELDGET(ListColumns._ana));
					}
					nCount = (int)Util.SelectPocet(Glob.SQL_UCTZDROJ + ".DBO.cispopl", "rok='" + Glob.G_ROK + "' and kspopl=" + Core.AllTrim(oSelect.FIELDGET(ListColumns._kspopl)) + " and ks like ('pokuta%')");
					if (nCount == 0)
					{
						RT.AAdd(P_A_KS, "pokuta 29");
						RT.AAdd(P_A_KSPOPL, Core.AllTrim(oSelect.FIELDGET(ListColumns._kspopl)));
						RT.AAdd(P_A_POPIS, "Pokuta za 29");
						RT.AAdd(P_A_UDAL, oSelect.FIELDGET(ListColumns._p_udal));
						RT.AAdd(P_A_UMD, oSelect.FIELDGET(ListColumns._p_umd));
						RT.AAdd(P_A_HSDAL, " ");
						RT.AAdd(P_A_EK, oSelect.FIELDGET(ListColumns._pol));
						RT.AAdd(P_A_ZDROJ, oSelect.FIELDGET(ListColumns._zdroj));
						RT.AAdd(P_A_PROG, oSelect.FIELDGET(ListColumns._prog));
						RT.AAdd(P_A_HS, oSelect.FIELDGET(ListColumns._hsro));
						RT.AAdd(P_A_ANA, oSelect.FIELDGET(ListColumns._ana));
					}
				}
			}
			
			oSelect.Skip();
		}
		
		// Reached only after every row has been read. The message names the fee format and KS that
		// were looked for, and NIL is returned before the list views are filled or any sums are
		// computed.
		if (!lNasiel)
		{
			Util.OZT("Poplatok=" + Glob.G_FORMAT[0] + "  KS=" + Glob.G_INDKS[0], "Poplatok neexistuje v účtovnej tabuľke CISPRISTUP");
			return __Usual._NIL;
		}
		
		// These run only when lNasiel is true, so by then P_FORMAT, P_KSPOPL, P_KS, P_POPIS and
		// all eleven arrays have been set.
		NaplnListViewDan();
		NaplnListViewUct();
		
		// The owner is accessed late-bound, so it must provide sumadan, sumauct and SumaRozdiel at
		// run time, and a missing one fails only at that point. For example, sumadan 150.00 and
		// sumauct 120.50 give a SumaRozdiel of 29.50.
		object oOwner = __Usual.ToObject(((Window)this).Owner);
		RT.IVarPut(oOwner, "SumaRozdiel", RT.IVarGet(oOwner, "sumadan") - RT.IVarGet(oOwner, "sumauct"));
		
		// Each month is checked separately against the work table. The table was recreated empty
		// at the start, so any rows found here were written after that point, by the calls above.
		for (i = 1; i <= 12; i++)
		{
			// Str pads the month number, so AllTrim is needed before it goes into the filter. For
			// i = 3 the condition becomes mesiac='3', which matches a char(10) value holding 3
			// because SQL Server ignores trailing spaces when comparing char values.
			nSumadan = (__Float)Util.SelectValueNumeric("PrenosDoUctovnictva", "sum(suma) as sumadan", "mesiac='" + Core.AllTrim(RT.Str(i)) + "'");
			nSumauct = (__Float)Util.SelectValueNumeric("PrenosDoUctovnictva", "sum(sumauct) as sumauct", "mesiac='" + Core.AllTrim(RT.Str(i)) + "'");
			
			// For example, a suma total of 200.00 and a sumauct total of 180.00 give 20.00, so
			// that month is flagged. Equal totals give 0, and this method then leaves that month's
			// field and indicator untouched.
			nRozdiel = nSumadan - nSumauct;
			
			if (nRozdiel != 0)
			{
				// UpdateWord receives the month number, its difference, three empty strings and
				// true. It is called before the month's own field is set.
				App.UpdateWord(i, nRozdiel, "", "", "", true);
				// The chain maps i to its month's field and indicator. For example, i = 2 sets
				// feb_rozdiel and shows oDCfeb_rozdiel.
				if (i == 1)
				{
					jan_rozdiel = nRozdiel;
					oDCjan_rozdiel.Show();
				}
				else if (i == 2)
				{
					feb_rozdiel = nRozdiel;
					oDCfeb_rozdiel.Show();
				}
				else if (i == 3)
				{
					mar_rozdiel = nRozdiel;
					oDCmar_rozdiel.Show();
				}
				else if (i == 4)
				{
					apr_rozdiel = nRozdiel;
					oDCapr_rozdiel.Show();
				}
				else if (i == 5)
				{
					maj_rozdiel = nRozdiel;
					oDCmaj_rozdiel.Show();
				}
				else if (i == 6)
				{
					jun_rozdiel = nRozdiel;
					oDCjun_rozdiel.Show();
				}
				else if (i == 7)
				{
					jul_rozdiel = nRozdiel;
					oDCjul_rozdiel.Show();
				}
				else if (i == 8)
				{
					aug_rozdiel = nRozdiel;
					oDCaug_rozdiel.Show();
				}
				else if (i == 9)
				{
					sep_rozdiel = nRozdiel;
					oDCsep_rozdiel.Show();
				}
				else if (i == 10)
				{
					okt_rozdiel = nRozdiel;
					oDCokt_rozdiel.Show();
				}
				else if (i == 11)
				{
					nov_rozdiel = nRozdiel;
					oDCnov_rozdiel.Show();
				}
				else if (i == 12)
				{
					dec_rozdiel = nRozdiel;
					oDCdec_rozdiel.Show();
				}
			}
		}
		
		return this;
	}
}
