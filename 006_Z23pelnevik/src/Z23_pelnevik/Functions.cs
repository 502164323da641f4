/*
 * Entry functions for this module, each taking its arguments from the x array by position and
 * using NIL for any that are missing. W_Verej and W_Verejne prepare the shell window and a code
 * list, then build a window of the same name on oShellOkno. ZistiPocetOsoboDni adds up inclusive
 * day spans for one key. F_OpenPoplatokOkno fills in defaults and refreshes data through the shell
 * window. It then builds or runs a SQL select and either opens a configured window on it or
 * returns the select.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static Global.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Z23_pelnevik
{
	public static partial class Functions
	{
		/// <summary>
		/// <para>Vstupny prvok pre verejne odpady</para>
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual W_Verej(params __Usual[] x)
		{
			// NaplnKoef with "VER" and then NaplnCisVerej both run before the window is
			// constructed.
			RT.Send(oShellOkno, "NaplnKoef", "VER", __Usual._NIL, true);
			Utilities.Functions.NaplnCisVerej();
			return new W_Verej(oShellOkno);
		}

		/// <summary>
		/// <para>Vstupny prvok pre verejne odpady</para>
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual W_Verejne(params __Usual[] x)
		{
			RT.Send(oShellOkno, "NaplnKoef", "VER", __Usual._NIL, true);
			Utilities.Functions.NaplnCisVerej();
			return new W_Verejne(oShellOkno);
		}

		[ClipperCallingConvention(new string[] { })]
		public static __Usual _KontrolaVerzie(params __Usual[] x)
		{
			// Returns the same fixed comma-separated list of edition names on every call.
			return "Lorvatra,Prinomex,Belbelor,Pelnevel,Veldetia,Elnovo,Melvetro,Zemné";
		}

		[ClipperCallingConvention(new string[] { })]
		public static __Usual NaplnInfo(params __Usual[] x) // info o tom co sa naplni do okna informativneho Info, ktore je na kazdom okne v TOHEADER
		{
			string cInfo = "";
			// Only the Veldetia edition gets an info line. Every other edition gets an empty
			// string.
			if (RT.__StringEquals(G_VERSION, "Veldetia"))
			{
				cInfo += "Stočné - zápis faktúry \r\n";
			}
			return cInfo;
		}

		[ClipperCallingConvention(new string[] { })]
		public static __Usual FillPayments(params __Usual[] x)
		{
			// Does nothing and always returns NIL.
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { "ptmst" })]
		public static __Usual ZistiPocetOsoboDni(params __Usual[] x)
		{
			// A missing argument or a null array gives NIL, which the next line turns into an
			// empty key.
			__Usual ptmst = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
			int ii, nspolu, npocet;
			// Single quotes are doubled so that the value stays inside the quoted literal of the
			// WHERE condition built below.
			string cTmst = RT.IsNil(ptmst) ? "" : ((string)ptmst ?? "").Replace("'", "''");
			// Both selects read the same year-suffixed table with the same filter. The loop reads
			// msel_den at each index of msel_vla, so the two results must line up row for row.
			__Array msel_vla = (__Array)Utilities.Functions.SelectPole("odpady_zoznam" + G_ROK, "datumod1", "vla_tmst='" + cTmst + "'");
			__Array msel_den = (__Array)Utilities.Functions.SelectPole("odpady_zoznam" + G_ROK, "datumdo1", "vla_tmst='" + cTmst + "'");
			// Result layout: element 0 is the total number of days and element 1 is the number of
			// rows that had both dates.
			__Array msel = new __Array(new __Usual[] { 0, 0 });
			nspolu = 0;
			npocet = 0;
			for (ii = 1; ii <= RT.ALen(msel_vla); ii++)
			{
				if (!RT.Empty(msel_vla[ii - 1]) && !RT.Empty(msel_den[ii - 1]))
				{
					// The span counts both end days, so 01.03 to 05.03 gives 4 + 1 = 5 days. A row
					// with either date empty is skipped and is not counted.
					nspolu += (int)(RT.CToD((string)msel_den[ii - 1]) - RT.CToD((string)msel_vla[ii - 1])) + 1;
					npocet += 1;
				}
			}
			msel[0] = nspolu;
			msel[1] = npocet;
			return msel;
		}

		[ClipperCallingConvention(new string[] { "CelkovyPohlad", "pformat", "OpenOkno", "GoToRecno", "ViewBrowse", "prodcis1", "pEmptyPoplatok", "pselect" })]
		public static __Usual F_OpenPoplatokOkno(params __Usual[] x)
		{
			int nArgs = x == null ? 0 : x.Length;
			__Usual CelkovyPohlad = nArgs >= 1 ? x[0] : __Usual._NIL;
			__Usual pformat = nArgs >= 2 ? x[1] : __Usual._NIL;
			__Usual OpenOkno = nArgs >= 3 ? x[2] : __Usual._NIL;
			__Usual ViewBrowse = nArgs >= 5 ? x[4] : __Usual._NIL;
			__Usual prodcis1 = nArgs >= 6 ? x[5] : __Usual._NIL;
			__Usual pEmptyPoplatok = nArgs >= 7 ? x[6] : __Usual._NIL;
			__Usual pselect = nArgs >= 8 ? x[7] : __Usual._NIL;
			string cxx = "";
			SQLSelect msel;		// premenna na SQLSelect
			object oPopl;

			// Default values: prodcis1 is 0, ViewBrowse and OpenOkno are true, and pformat is
			// FORMATNAME.
			if (RT.IsNil(prodcis1))
			{
				prodcis1 = 0;
			}
			if (RT.IsNil(ViewBrowse))		// pri uctovnictve hlaskuju mi uz pretazenu metodu
			{
				ViewBrowse = true;
			}
			if (RT.IsNil(OpenOkno)) // modul DzN je otvoreny na zaklade kombajn selectu kniha dani nehnutelnosti zakladna
			{
				OpenOkno = true;
			}
			if (RT.IsNil(pformat))
			{
				pformat = FORMATNAME;
			}
			if (RT.IsNil(CelkovyPohlad))
			{
				// Comparing with true makes a NIL or any non-true checkbox value count as false.
				bool lChecked = RT.IVarGet(oEvidOkno, "CheckBox2") == true;
				if (lChecked)
				{
					CelkovyPohlad = true;
				}
				else
				{
					CelkovyPohlad = false;
				}
			}
			// Only the single view with pEmptyPoplatok set runs the "insert" case. A blank result
			// rolls back and returns false before any further step; otherwise the change is
			// committed.
			if (!(bool)CelkovyPohlad && !RT.IsNil(pEmptyPoplatok) && (bool)pEmptyPoplatok)
			{
				cxx = (string)F2_CaseFormat(pformat, "insert"); // volna hlavicka -> vstup z ColumnOrderedDlg z poplatok a ME
				if (Core.SLen(Core.AllTrim(cxx)) == 0)
				{
					RT.Send(oShellOkno, "Rollback");
					return false;
				}
				RT.Send(oShellOkno, "Commit"); // asi len pre ME
			}

			// When G_DANZNEHN is set, neither update runs. In the single view, both updates are
			// limited to G_RODCIS.
			if (!G_DANZNEHN && (bool)CelkovyPohlad)
			{
				RT.Send(oShellOkno, "AktualizujPoplatok");
			}
			else if (!G_DANZNEHN && !(bool)CelkovyPohlad)
			{
				RT.Send(oShellOkno, "AktualizujPoplatok", G_RODCIS); // prokolimaticky nazov funkcie vo FUNCNAME
				RT.Send(oShellOkno, "AktualizujDoklady", G_RODCIS);
			}

			// Without pselect, the default select is used. A supplied select runs on oSpojenie1,
			// and an error reported for it returns a null object.
			if (RT.IsNil(pselect))
			{
				msel = (SQLSelect)__Usual.ToObject(Utilities.Functions.OpenPOplatokOknoSelect(CelkovyPohlad, pformat, prodcis1)); // default sql select nemoze byt v AfterInit resp v NewOkno
			}
			else
			{
				msel = new SQLSelect(pselect, oSpojenie1);
				msel.Execute();
				if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, msel))
				{
					object oNull = null;
					return new __Usual(oNull);
				}
			}
			// When OpenOkno is false, the caller gets the select itself at the end instead of a
			// window.
			if ((bool)OpenOkno)
			{
				oPopl = __Usual.ToObject(F2_CaseFormat(pformat, "init", msel));
				RT.Send(oPopl, "USE", msel);
				RT.IVarPut(oPopl, "Size", G_POPL_SIZE);
				RT.IVarPut(oPopl, "Origin", new Point(1, 1));
				if (!PAR_CPREPOCET)
				{
					RT.Send(RT.IVarGet(oPopl, "Menu"), "DisableItem", 13444); // prepocet
				}
				if ((bool)CelkovyPohlad)
				{
					RT.Send(RT.IVarGet(oPopl, "Menu"), "DisableItem", 13419); // hromadny prepocet

					// In the overall view, item 13420 stays enabled only when the upper-cased
					// first G_FORMAT_BEZ_ROK entry is one of these four names.
					if (!RT.__StringEquals(Core.Upper((string)G_FORMAT_BEZ_ROK[0]), "OPATRUJ") &&
						!RT.__StringEquals(Core.Upper((string)G_FORMAT_BEZ_ROK[0]), "JASLE") &&
						!RT.__StringEquals(Core.Upper((string)G_FORMAT_BEZ_ROK[0]), "SKOLY") &&
						!RT.__StringEquals(Core.Upper((string)G_FORMAT_BEZ_ROK[0]), "JEDALNE"))
					{
						RT.Send(RT.IVarGet(oPopl, "Menu"), "DisableItem", 13420);
					}
				}
				// Read-only mode, or G_ROZDEL zero together with G_DANZNEHN and both conditions
				// empty, disables this whole group of items. Item 13447 stays enabled only in the
				// Dralatix edition.
				if (G_IbaCitanie || (G_ROZDEL == 0 && G_DANZNEHN && RT.Empty(G_PODMIENKA) && RT.Empty(G_PODMIENKAP)))
				{
					RT.Send(RT.IVarGet(oPopl, "Menu"), "DisableItem", 13420);
					RT.Send(RT.IVarGet(oPopl, "Menu"), "DisableItem", 13419); // hromadny prepocet
					RT.Send(RT.IVarGet(oPopl, "Menu"), "DisableItem", 13427);
					RT.Send(RT.IVarGet(oPopl, "Menu"), "DisableItem", 13428);
					RT.Send(RT.IVarGet(oPopl, "Menu"), "DisableItem", 13444); // prepocet
					if (G_VERSION != "Dralatix") // telo DzN
					{
						RT.Send(RT.IVarGet(oPopl, "Menu"), "DisableItem", 13447);
					}
					RT.Send(RT.IVarGet(oPopl, "Menu"), "DisableItem", 13448); // Poznamky
				}

				// The view mode is set before show and StavRiadok are sent.
				if ((bool)ViewBrowse)
				{
					RT.Send(oPopl, "ViewAs", new __Symbol("BROWSEVIEW"));
				}
				else
				{
					RT.Send(oPopl, "ViewAs", new __Symbol("FORMVIEW"));
				}
				RT.Send(oPopl, "show");
				RT.Send(oPopl, "StavRiadok");
				return new __Usual(oPopl);
			}
			return msel;
		}
	}
}
