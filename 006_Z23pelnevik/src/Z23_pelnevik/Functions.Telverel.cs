/*
 * Holds the list and insert routines behind several record screens. btnVymazat deletes the row
 * selected in a list view and then calls NaplnZoznam to reload that view from the same
 * year-suffixed table. InsOdpadyTelvanex and InsHrobZemne each build a positional insert from the
 * shared Global values, run it through the shell window's StmtExec, log it with P_Zurnal, and
 * return the new timestamp, or an empty string on any abort. The W* functions send NaplnKoef with
 * a short code to the shell window before creating their window.
 */
namespace Z23_pelnevik
{
	using XSharp;

	public static partial class Functions
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oDCtmst", "pZoznamview" })]
		public static __Usual btnVymazat(params __Usual[] x)
		{
			// Arguments arrive positionally under the Clipper convention, so a missing or null
			// argument array leaves the parameter as NIL instead of throwing.
			__Usual oDCtmst = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
			__Usual pZoznamview = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;

			string _pTabulka = "odpady_zoznam";
			string _pCislo = "idzoznam";
			string cItem = "";
			string cPolozka = "";

			// The list view is reached by late-bound Send, so pZoznamview only needs to answer
			// GetSelectedItem. A null result means no row is selected.
			VO.ListViewItem oVybrana = (VO.ListViewItem)__Usual.ToObject(XSharp.RT.Functions.Send(pZoznamview, "GetSelectedItem"));
			if (oVybrana == null) // Nič nie je označené
			{
				Utilities.Functions.OZT("Chyba", "Neoznačená položka");
				return __Usual._NIL;
			}
			// The idzoznam column of the row is the key used in the delete below. The confirmation
			// prompt shows surname and first name.
			cPolozka = (string)oVybrana.GetText(PocetVietRecord._idzoznam);
			if (!(bool)Utilities.Functions.OznamOtazka("Skutocne chceš vymazať ?", oVybrana.GetText(PocetVietRecord._priezv) + " " + oVybrana.GetText(PocetVietRecord._meno)))
			{
				return __Usual._NIL;
			}

			// The year suffix picks the table. With G_ROK "2024" the statement targets
			// odpady_zoznam2024, while with "2011" it targets plain odpady_zoznam. NaplnZoznam
			// uses the same rule.
			cItem = "delete from " + _pTabulka + (Global.Functions.G_ROK != "2011" ? Global.Functions.G_ROK : "") + " where " + _pCislo + "=" + cPolozka;

			object oOkno = Global.Functions.oShellOkno;

			// A false StmtExec result is followed by Rollback and an early return, so the list is
			// not refreshed.
			if (!(bool)XSharp.RT.Functions.Send(oOkno, "StmtExec", cItem))
			{
				XSharp.RT.Functions.Send(oOkno, "Rollback");
				return __Usual._NIL;
			}
			else
			{
				// Commit comes before the refresh, so the reloaded list no longer contains the
				// deleted row. It is filtered by the current VALUE of oDCtmst.
				XSharp.RT.Functions.Send(oOkno, "Commit");
				//aktualizuj zoznam na obrazovke
				NaplnZoznam(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCtmst), "VALUE"), pZoznamview);
			}

			return __Usual._NIL;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "ptmst", "pZoznamView" })]
		public static __Usual NaplnZoznam(params __Usual[] x)
		{
			__Usual pTMST = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
			__Usual pZoznamView = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;

			VO.SQLSelect oSqlq;
			string citem = "";
			// The item count is read once. Deleting index 1 that many times empties the view,
			// because each removal shifts the rest up. With 3 items this gives three deletes of
			// item 1.
			int nPocet = (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(pZoznamView), "ItemCount");
			VO.ListViewItem oPolozka = new VO.ListViewItem();

			for (int i = 1; i <= nPocet; i++)
			{
				XSharp.RT.Functions.Send(pZoznamView, "DeleteItem", 1);
			}

			// pTMST is concatenated onto an empty string to force it to text before SqlText
			// processes it for the quoted literal.
			citem = "select * from  odpady_zoznam" + (Global.Functions.G_ROK != "2011" ? Global.Functions.G_ROK : "") + " where vla_tmst='" + SqlText((string)("" + pTMST)) + "'";
			citem = citem + " order by priezv";

			oSqlq = (VO.SQLSelect)__Usual.ToObject(Utilities.Functions.SQLSel(citem));
			// The view is already cleared at this point. A failed query or an empty result, where
			// EoF and BoF are both true, leaves it empty and returns false.
			if (oSqlq == null)
			{
				return false;
			}
			if ((bool)oSqlq.EoF && (bool)oSqlq.BoF)
			{
				return false;
			}

			while (!(bool)oSqlq.EoF)
			{
				oPolozka.SetText(XSharp.Core.Functions.AllTrim((string)oSqlq.FIELDGET(PocetVietRecord._priezv)), PocetVietRecord._priezv);
				oPolozka.SetText(XSharp.Core.Functions.AllTrim((string)oSqlq.FIELDGET(PocetVietRecord._meno)), PocetVietRecord._meno);
				oPolozka.SetText(XSharp.Core.Functions.AllTrim((string)oSqlq.FIELDGET(PocetVietRecord._datnar)), PocetVietRecord._datnar);
				oPolozka.SetText(XSharp.Core.Functions.AllTrim((string)oSqlq.FIELDGET(PocetVietRecord._rc)), PocetVietRecord._rc);
				oPolozka.SetText(XSharp.Core.Functions.AllTrim((string)oSqlq.FIELDGET(PocetVietRecord._ulica)), PocetVietRecord._ulica);
				oPolozka.SetText(XSharp.Core.Functions.AllTrim((string)oSqlq.FIELDGET(PocetVietRecord._poznamka)), PocetVietRecord._poznamka);
				// idzoznam is numeric, so Str converts it to text and AllTrim strips the padding
				// before it goes into its column.
				oPolozka.SetText(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oSqlq.FIELDGET(PocetVietRecord._idzoznam))), PocetVietRecord._idzoznam);
				XSharp.RT.Functions.Send(pZoznamView, "addItem", oPolozka);
				oSqlq.Skip();
			}
			oSqlq.Close();
			return true;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "maxrodcis1" })]
		public static __Usual InsOdpadyTelvanex(params __Usual[] x)
		{
			__Usual maxrodcis1 = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
			string cItem = "";
			__Usual mtimestamp = Utilities.Functions.ZistiTimeStamp();

			// A NIL maxrodcis1 is written as 0 in the insert.
			if (XSharp.RT.Functions.IsNil(maxrodcis1))
			{
				maxrodcis1 = 0;
			}

			// An empty timestamp aborts before any SQL runs. Callers see the same empty-string
			// result as a failed insert.
			if (XSharp.RT.Functions.Len(mtimestamp) == 0)
			{
				return "";
			}

			// The statement has no column list, so every value is matched to the table's columns
			// by position. Adding, removing or reordering any literal below shifts every following
			// value into the wrong column.
			cItem = (string)("insert into " + Global.Functions.G_FORMAT[0] + " Values (");

			cItem = (string)(cItem + ("'" + mtimestamp + "',"));
			// Str with width 5 right-aligns G_RODCIS in five characters, and AllTrim then drops
			// the leading spaces.
			cItem = cItem + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 5)) + ",'";
			cItem = cItem + SqlText(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "','";
			cItem = cItem + Global.Functions.G_KSYMBOL + "','";
			cItem = cItem + Global.Functions.G_PRAV + "',";
			cItem = cItem + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(maxrodcis1)) + ",'";
			cItem = cItem + Global.Functions.A_ROK + "','";
			cItem = cItem + SqlText(Global.Functions.G_ULICA) + "',''";
			cItem = cItem + ",'',0,0,'',0,'','',0,'','.F.',0";
			cItem = cItem + ",0,0,0,'',0,0,0";
			cItem = cItem + ",0";
			cItem = cItem + ",'',0";
			cItem = cItem + ")";

			bool lOK = (bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cItem);
			if (!lOK)
			{
				return "";
			}

			// The journal entry is written only after a successful insert. It carries the same
			// timestamp as the new row, which links the two.
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "P_Zurnal", mtimestamp,
				Global.Functions.CCODE,
				Global.Functions.G_RODCIS,
				"N",
				"M", Global.Functions.G_FORMAT[0], 0);

			return mtimestamp;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static __Usual WOdpadyTelvanex(params __Usual[] x)
		{
			// NaplnKoef runs before the window is constructed, so the window is created after the
			// SMK coefficients are loaded.
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "NaplnKoef", "SMK");
			__Usual oW = new W_OdpadyTelvanex(Global.Functions.oShellOkno);
			return oW;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static __Usual WHrobyZemne(params __Usual[] x)
		{
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "NaplnKoef", "HRO");
			__Usual oW = new W_HrobyZemne(Global.Functions.oShellOkno);
			return oW;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "maxrodcis1" })]
		public static __Usual InsHrobZemne(params __Usual[] x)
		{
			__Usual maxrodcis1 = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
			string cItem = "", cI = "", cPosta = "";
			__Usual mtimestamp;
			VO.SQLSelect oSqlq;
			int nMaxc;

			mtimestamp = Utilities.Functions.ZistiTimeStamp();

			if (XSharp.RT.Functions.IsNil(maxrodcis1))
			{
				maxrodcis1 = 0;
			}

			if (XSharp.RT.Functions.Len(mtimestamp) == 0)
			{
				return "";
			}

			// The dialog's P_DIALOG1 holds either the entered section or the _NAVRAT marker for
			// cancel. The inexact comparison treats the marker as a cancel and hides oHodinyOkno.
			object cDlg = new Dialog1(Global.Functions.oShellOkno);

			XSharp.RT.Functions.IVarPut(cDlg, "Caption", "Zadaj sekciu");
			XSharp.RT.Functions.Send(cDlg, "show");
			if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(cDlg, "P_DIALOG1"), "_NAVRAT"))
			{
				XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
				return "";
			}

			cPosta = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(cDlg, "P_DIALOG1"));

			// The next grave number is computed per section (rad), so numbering restarts in each
			// section.
			cI = (string)("select maxchrobu=max(c_hrobu) from " + Global.Functions.G_FORMAT[0] + " where rad='" + SqlText(cPosta) + "'");
			oSqlq = new VO.SQLSelect(cI, Global.Functions.oSpojenie1);
			oSqlq.Execute();

			if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, oSqlq))
			{
				XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
				return "";
			}

			if (!__Usual.__InexactEquals(oSqlq.FIELDGET(PocetVietRecord._maxchrobu), __Usual._NIL))
			{
				// A non-NIL maximum is incremented. A section whose highest c_hrobu is 41 gets 42.
				nMaxc = (int)(oSqlq.FIELDGET(PocetVietRecord._maxchrobu) + 1);
			}
			else
			{
				nMaxc = 1;
			} // prazdna tabulka
			oSqlq.Close();
			// The computed number is shown so the user can stop before anything is inserted.
			// Declining hides oHodinyOkno.
			if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Nové číslo hrobu pre sekciu " + cPosta +
				" je " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nMaxc))))
			{
				XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
				return "";
			}

			cItem = (string)("insert into " + Global.Functions.G_FORMAT[0] + " Values (");

			cItem = (string)(cItem + ("'" + mtimestamp + "',"));
			cItem = cItem + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 5)) + ",'";
			cItem = cItem + SqlText(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "','";
			cItem = cItem + Global.Functions.G_KSYMBOL + "','";
			cItem = cItem + Global.Functions.G_PRAV + "'," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(maxrodcis1)) + ",' ',' ',' ',' '";
			// The new grave number and the section go in the positions that follow the four blank
			// fields.
			cItem = cItem + "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nMaxc)) + ",'" + SqlText(cPosta) + "'"; // stlpec sekcia
			cItem = cItem + ",' ',' ',0,0,0,";
			cItem = cItem + "' ','" + Global.Functions.G_ROK + "',0,0,0,0,0,0,0,' ',' '";
			cItem = cItem + ",''";
			// The value count depends on G_UHRADA_BEZ_UHRADY, so the table layout must have one
			// more column when that flag is set.
			if (Global.Functions.G_UHRADA_BEZ_UHRADY)
			{
				cItem = cItem + ",0";
			}
			cItem = cItem + ")";

			bool lOK = (bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cItem);

			if (!lOK)
			{
				return "";
			}

			// Unlike InsOdpadyTelvanex, the journal entry names the literal "hroby" and not
			// G_FORMAT[0].
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "P_Zurnal", mtimestamp,
				Global.Functions.CCODE,
				Global.Functions.G_RODCIS,
				"N",
				"M",
				"hroby", 0);

			return mtimestamp;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "ptest", "pibaRodcis", "pTrimel" })]
		public static __Usual TELVEREL_Aktualizuj_Evidpopl(params __Usual[] x)
		{
			return true;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "ptest", "pibaRodcis", "pTrimel", "pVolaniezKontroly" })]
		public static __Usual TELVEREL_Aktualizuj_Nadoby(params __Usual[] x)
		{
			return true;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "ptest", "pibaRodcis", "pTrimel", "pVolaniezKontroly" })]
		public static __Usual TELVEREL_Aktualizuj_Nehnutelnosti(params __Usual[] x)
		{
			return true;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "ptest", "pibaRodcis", "pTrimel", "pVolaniezKontroly" })]
		public static __Usual TELVEREL_Aktualizuj_Rozhodnutia(params __Usual[] x)
		{
			return true;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static __Usual WStocneWeldator(params __Usual[] x)
		{
			// The order matches WOdpadyTelvanex, with STK coefficients loaded before the window is
			// created.
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "NaplnKoef", "STK");
			__Usual oW = new W_StocneWeldator(Global.Functions.oShellOkno);
			return oW;
		}
	}
}
