using VO;
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Util = Utilities.Functions;
using Glob = Global.Functions;

namespace Uctovnictvo
{
	/// <summary>
	/// The functions of the monthly transfer of prescriptions to accounting (W_MesPredpisSub and
	/// W_MesPredpisSub2013): their controls, the lists of what is assessed and what is posted, the
	/// posting itself and the report of the monthly differences.
	/// </summary>
	public static partial class Functions
	{
		static readonly string[] Mesiace = { "Januar", "Februar", "Marec", "April", "Maj", "Jun", "Jul", "Aug", "Sep", "Okt", "Nov", "Dec" };
		static readonly string[] NazvyMesiacov = { "Január", "Február", "Marec", "Apríl", "Máj", "Jún", "Júl", "August", "September", "Október", "November", "December" };

		/// <summary>
		/// Writes a month's figure into the report of the transfer: the text file cSubor (else
		/// G_TEMP_TXT\PrenosDoUctovnictva.txt) holds a line per month, "cNazov (else the month's name): value cText";
		/// lNahrad replaces the month's line, else the line is added. False when the file can't be written.
		/// </summary>
		[ClipperCallingConvention(new string[] { "nMesiac", "uHodnota", "cSubor", "cNazov", "cText", "lNahrad" })]
		public static __Usual UpdateWord(params __Usual[] x)
		{
			int nMesiac = x.Length >= 1 ? (int)x[0] : 0;
			__Usual uHodnota = x.Length >= 2 ? x[1] : __Usual._NIL;
			string cSubor = x.Length >= 3 && !RT.Empty(x[2]) ? (string)x[2] : Glob.G_TEMP_TXT + "\\PrenosDoUctovnictva.txt";
			string cNazov = x.Length >= 4 && !RT.Empty(x[3]) ? (string)x[3] : nMesiac >= 1 && nMesiac <= 12 ? NazvyMesiacov[nMesiac - 1] : RT.Str(nMesiac);
			string cRiadok = cNazov + ": " + Core.AllTrim(RT.AsString(uHodnota)) + (x.Length >= 5 && !RT.Empty(x[4]) ? " " + RT.AsString(x[4]) : "");
			System.Collections.Generic.List<string> aRiadky = new System.Collections.Generic.List<string>(Core.MemoRead(cSubor).Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries));
			int nRiadok = x.Length >= 6 && (bool)x[5] ? aRiadky.FindIndex(c => c.StartsWith(cNazov + ": ")) : -1;
			if (nRiadok >= 0)
			{
				aRiadky[nRiadok] = cRiadok;
			}
			else
			{
				aRiadky.Add(cRiadok);
			}
			return Core.MemoWrit(cSubor, string.Join("\r\n", aRiadky) + "\r\n");
		}

		/// <summary>
		/// Creates the controls of a monthly transfer window, month by month: the month's list of assessed
		/// charges (ListViewDanN) and of postings (ListViewUctN), its button and its difference edit, hidden
		/// until a difference is shown; each quarter's button follows its third month.
		/// </summary>
		internal static void VytvorOvladace(DataWindow oOkno)
		{
			for (int i = 1; i <= 12; i++)
			{
				RT.IVarPut(oOkno, "oDCListViewDan" + i, new ListView(oOkno, __Usual._NIL, "ListViewDan" + i));
				RT.IVarPut(oOkno, "oDCListViewUct" + i, new ListView(oOkno, __Usual._NIL, "ListViewUct" + i));
				RT.IVarPut(oOkno, "oCCbtn" + Mesiace[i - 1], new PushButton(oOkno, __Usual._NIL, "btn" + Mesiace[i - 1], NazvyMesiacov[i - 1]));
				string cRozdiel = Core.Lower(Core.Left(Mesiace[i - 1], 3)) + "_rozdiel";
				SingleLineEdit oRozdiel = new SingleLineEdit(oOkno, __Usual._NIL, cRozdiel);
				oRozdiel.Hide();
				RT.IVarPut(oOkno, "oDC" + cRozdiel, oRozdiel);
				if (i % 3 == 0)
				{
					RT.IVarPut(oOkno, "oCCbtnKvartal" + i / 3, new PushButton(oOkno, __Usual._NIL, "btnKvartal" + i / 3, i / 3 + ". kvartál"));
				}
			}
		}

		/// <summary>Fines, penalties or the rest: "pokuta", "penále" or "" by the text (a KS or a kind of document).</summary>
		static string Druh(__Usual cText)
		{
			string c = Core.Lower(RT.AsString(cText));
			return Core.At("pokuta", c) != 0 ? "pokuta" : Core.At("penále", c) != 0 ? "penále" : "";
		}

		/// <summary>
		/// Fills the twelve lists of assessed charges (through the window's AddItemDan) and the transfer table
		/// from the year's documents (doklady): for each month and each code of aKs (only those of the fee
		/// cKsPopl when it is given) the sum of the documents of its fee code (aKsPopl) and kind, fines and
		/// penalties apart.
		/// </summary>
		internal static void NaplnDan(DataWindow oOkno, __Array aKs, __Array aKsPopl, __Array aPopis, string cKsPopl)
		{
			int nKodov = (int)RT.ALen(aKs);
			__Float[,] aSumy = new __Float[13, nKodov];
			SQLSelect oSel = new SQLSelect("select ks, druhdokl, substring(datum,4,2) as mesiac, sum(sumadokl) as suma from doklady where " + Glob.G_RokPodmienka
				+ " and len(druhpredpisu)>0 and druhpredpisu<>'X' group by ks, druhdokl, substring(datum,4,2)", Glob.oSpojenie1);
			oSel.Execute();
			if (!(bool)Util.ShowSelError_xide(false, false, oSel))
			{
				return;
			}
			while (!oSel.EoF)
			{
				int nMes = (int)RT.Val(oSel.FIELDGET("MESIAC"));
				for (int j = 0; j < nKodov && nMes >= 1 && nMes <= 12; j++)
				{
					// A document counts once, under the first code of its fee code and kind.
					if (RT.__StringEquals(Core.AllTrim(aKsPopl[j]), Core.AllTrim(oSel.FIELDGET("KS"))) && Druh(aKs[j]) == Druh(oSel.FIELDGET("DRUHDOKL")))
					{
						aSumy[nMes, j] = aSumy[nMes, j] + (__Float)oSel.FIELDGET("SUMA");
						break;
					}
				}
				oSel.Skip();
			}
			oSel.Close();
			for (int i = 1; i <= 12; i++)
			{
				((ListView)oOkno.GetControl("ListViewDan" + i)).DeleteAll();
			}
			SQLSelect oPrenos = new SQLSelect("select * from dbo.PrenosDoUctovnictva where id=0", Glob.oSpojenie1);
			for (int i = 1; i <= 12; i++)
			{
				for (int j = 0; j < nKodov; j++)
				{
					if (aSumy[i, j] == 0 || cKsPopl != null && !RT.__StringEquals(Core.AllTrim(aKsPopl[j]), cKsPopl))
					{
						continue;
					}
					ListViewItem oItem = new ListViewItem();
					oItem.SetValue(aSumy[i, j], ListColumns.Amount);
					oItem.SetValue(aKs[j], ListColumns.ConstantSymbol);
					oItem.SetValue(aKsPopl[j], ListColumns._kspopl);
					oItem.SetValue(aPopis[j], ListColumns._popis);
					RT.Send(oOkno, "AddItemDan", i, oItem);
					oPrenos.Append();
					oPrenos.FIELDPUT("MESIAC", Core.AllTrim(RT.Str(i)));
					oPrenos.FIELDPUT("SUMA", aSumy[i, j]);
					oPrenos.FIELDPUT("KS", aKs[j]);
					oPrenos.FIELDPUT("KSPOPL", aKsPopl[j]);
					oPrenos.FIELDPUT("POPIS", aPopis[j]);
				}
			}
			if (!oPrenos.Update())
			{
				Util.OZT("Chyba SQL", RT.IVarGet(oPrenos.Status, "Description"));
			}
			RT.Send(Glob.oShellOkno, "Commit");
		}

		/// <summary>
		/// Fills the twelve lists of postings and the transfer table from the prescriptions that the transfer
		/// wrote to accounting (predpisy of type P and kind PD, VARSYM the year and the month's or quarter's
		/// code) for the codes of aKs (only those of the fee cKsPopl when it is given), and sums them into the
		/// window's posted totals: fines into UCT_POKUTAn and UCT_POKUTA_KVq, penalties into UCT_PENALEn and
		/// UCT_PENALE_KVq unless l2013, the rest into UCT_SUMAn (l2013: UCT_SUMAn_02/31/23/24 by the fee code)
		/// and UCT_SUMA_KVq. A quarter's posting counts in its quarter only and is listed with its third month.
		/// </summary>
		internal static void NaplnUct(DataWindow oOkno, __Array aKs, string cKsPopl, bool l2013)
		{
			for (int i = 1; i <= 12; i++)
			{
				((ListView)oOkno.GetControl("ListViewUct" + i)).DeleteAll();
				foreach (string cKod in l2013 ? new[] { "_02", "_31", "_23", "_24" } : new[] { "" })
				{
					RT.IVarPut(oOkno, "UCT_SUMA" + i + cKod, 0);
				}
				RT.IVarPut(oOkno, "UCT_POKUTA" + i, 0);
				RT.IVarPut(oOkno, "UCT_PENALE" + i, 0);
				if (i <= 4)
				{
					RT.IVarPut(oOkno, "UCT_SUMA_KV" + i, 0);
					RT.IVarPut(oOkno, "UCT_POKUTA_KV" + i, 0);
					if (!l2013)
					{
						RT.IVarPut(oOkno, "UCT_PENALE_KV" + i, 0);
					}
				}
			}
			RT.Send(Glob.oShellOkno, "StmtExec", "delete from dbo.PrenosDoUctovnictva where suma is null");
			SQLSelect oSel = new SQLSelect("select * from " + Glob.SQL_UCTZDROJ + ".dbo.predpisy where typ='P' and dd='PD'", Glob.oSpojenie1);
			oSel.Execute();
			if (!(bool)Util.ShowSelError_xide(false, false, oSel))
			{
				return;
			}
			SQLSelect oPrenos = new SQLSelect("select * from dbo.PrenosDoUctovnictva where id=0", Glob.oSpojenie1);
			for (; !oSel.EoF; oSel.Skip())
			{
				string cVarSym = Core.AllTrim(oSel.FIELDGET("VARSYM"));
				int nMes = (int)RT.Val(RT.SubStr(cVarSym, 5));
				string cKs = Core.AllTrim(oSel.FIELDGET("KONSYM"));
				string cKod = Core.AllTrim(oSel.FIELDGET("OBJED"));
				if (!RT.__StringEquals(Core.Left(cVarSym, 4), Glob.G_ROK) || nMes < 1 || nMes > 16 || RT.AScanExact(aKs, cKs) == 0 || cKsPopl != null && !RT.__StringEquals(cKod, cKsPopl))
				{
					continue;
				}
				__Usual nSuma = oSel.FIELDGET("SK_TOTAL");
				ListViewItem oItem = new ListViewItem();
				oItem.SetValue(nSuma, ListColumns.Amount);
				oItem.SetValue(oSel.FIELDGET("TEXTFA"), ListColumns._popis);
				oItem.SetValue(oSel.FIELDGET("EVC"), ListColumns._evc);
				oItem.SetValue(oSel.FIELDGET("DAT_VYS"), ListColumns._datum);
				oItem.SetValue(oSel.FIELDGET("STAVUHR"), ListColumns._stav);
				((ListView)oOkno.GetControl("ListViewUct" + (nMes <= 12 ? nMes : (nMes - 12) * 3))).AddItem(oItem);
				oPrenos.Append();
				oPrenos.FIELDPUT("MESIAC", Core.AllTrim(RT.Str(nMes)));
				oPrenos.FIELDPUT("SUMAUCT", nSuma);
				oPrenos.FIELDPUT("KS", cKs);
				oPrenos.FIELDPUT("KSPOPL", cKod);
				oPrenos.FIELDPUT("EVC", oSel.FIELDGET("EVC"));
				oPrenos.FIELDPUT("DATUMUCT", oSel.FIELDGET("DAT_VYS"));
				oPrenos.FIELDPUT("POPISUCT", Core.Left(oSel.FIELDGET("TEXTFA"), 60));
				string cDruh = Druh(cKs);
				string cPole = cDruh == "pokuta" ? "UCT_POKUTA" : cDruh == "penále" && !l2013 ? "UCT_PENALE" : "UCT_SUMA";
				if (nMes <= 12 && (!l2013 || cPole != "UCT_SUMA" || RT.AScanExact(new __Array("02", "31", "23", "24"), cKod) != 0))
				{
					string cMesiac = cPole + nMes + (l2013 && cPole == "UCT_SUMA" ? "_" + cKod : "");
					RT.IVarPut(oOkno, cMesiac, RT.IVarGet(oOkno, cMesiac) + nSuma);
				}
				string cKvartal = cPole + "_KV" + (nMes <= 12 ? (nMes + 2) / 3 : nMes - 12);
				RT.IVarPut(oOkno, cKvartal, RT.IVarGet(oOkno, cKvartal) + nSuma);
			}
			oSel.Close();
			if (!oPrenos.Update())
			{
				Util.OZT("Chyba SQL", RT.IVarGet(oPrenos.Status, "Description"));
			}
			RT.Send(Glob.oShellOkno, "Commit");
		}

		/// <summary>
		/// Posts an amount to accounting for a month (code 1-12) or a quarter (13-16), x = {code, amount, KS,
		/// description}: a prescription in predpisy (type P, kind PD, VARSYM the year and the two-digit code,
		/// KONSYM the KS, OBJED its fee code) and its item in polozky with the code's accounts, centre and
		/// budget classification from cispopl; then commits. a = the window's parallel arrays of the codes:
		/// KS, KSPOPL, UDAL, UMD, HSDAL, EK, ZDROJ, PROG, HS, ANA. False when the KS is not a code of the year
		/// or a write fails.
		/// </summary>
		internal static __Usual ExportPredpisu(__Usual[] x, params __Array[] a)
		{
			__Usual nMes = x.Length >= 1 ? x[0] : __Usual._NIL, nSuma = x.Length >= 2 ? x[1] : __Usual._NIL;
			string cKs = Core.AllTrim(x.Length >= 3 ? x[2] : __Usual._NIL), cPopis = x.Length >= 4 ? (string)x[3] : "";
			int k = (int)RT.AScanExact(a[0], cKs) - 1;
			if (k < 0)
			{
				Util.OZT("Upozornenie", "KS " + cKs + " nie je v účtovnej tabuľke CISPOPL pre rok " + Glob.G_ROK);
				return false;
			}
			string cId = Util.ZistiTimeStamp();
			if (RT.Empty(cId))
			{
				return false;
			}
			string cKod = Core.Right("0" + Core.AllTrim(RT.Str(nMes)), 2);
			__Usual nEvc = Util.SelectValueNumeric(Glob.SQL_UCTZDROJ + ".dbo.predpisy", "count(*) as pocet", "typ='P'") + 1;
			__Date dDnes = RT.Today();
			if (!(bool)Util.zapisFAK(cId, "P", "PD", "N", Core.AllTrim(RT.Str(nEvc)), a[1][k], "", Glob.G_ROK + cKod, cKs, dDnes, dDnes, dDnes, cPopis,
				"Prenos predpisu " + cKod + "/" + Glob.G_ROK, "", "", "", nSuma, 0, nSuma, "", "", "", "", "", a[8][k], "", "", 0, "A", "", 0, "EUR", "", "", ""))
			{
				return false;
			}
			if (!(bool)Util.zapPOLFAK("P", cId, cId, a[6][k], cPopis, "", 1, "", nSuma, nSuma, a[3][k], a[2][k], 1, a[9][k], 0, "", "", a[8][k], a[4][k], 0, 0, 0, "EUR",
				a[7][k], "", __Usual._NIL, "", a[5][k]))
			{
				return false;
			}
			RT.Send(Glob.oShellOkno, "Commit");
			return true;
		}
	}
}
