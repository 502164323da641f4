/*
 * Maintenance routines run SQL updates through late-bound StmtExec, Commit and Rollback calls on
 * the shell window held in oShellOkno, plus string helpers that pad values and build a date string
 * from a code. Each update routine returns false without touching data when G_IbaCitanie is set or
 * the year in G_ROK is too low. After that it commits only after its statements succeed, and it
 * rolls back and returns false on the first failure. IbaPreThink rewrites global temp paths and
 * the server name when G_THINK is set.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Utilities.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
#pragma warning disable 1591

namespace DANZNEH.Exe
{
	public static partial class Functions
	{
		/// <summary>
		/// Finds rows where the street in evidpopl differs from the street in the table named by
		/// G_FORMAT[0] for the same rodcis. It asks the user to confirm, then copies each evidpopl
		/// street over. It returns false on a missing or empty result, a refusal or a failed
		/// statement. Each row's update is committed on its own, so a later failure leaves earlier
		/// rows already changed.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual AktualizujUlicuZEvidpopl(params __Usual[] args)
		{
			int nEr;
			string cPrikaz = "", cUlica = "";
			VO.SQLSelect oServer;
			// The three lists are kept in step: index i in each belongs to the same result row.
			List<int> aRodCis;
			List<string> aUlOrig;
			List<string> aUlica;
			string cMsg = "";
			// Wrapped as a usual so RT.Send can make the late-bound StmtExec, Commit and Rollback
			// calls.
			__Usual uOkno = new __Usual((object)oShellOkno);

			if (G_IbaCitanie)
			{
				return false;
			}

			if (RT.Val(G_ROK) < 2012)
			{
				return false;
			}

			aRodCis = new List<int>();
			aUlOrig = new List<string>();
			aUlica = new List<string>();

			cPrikaz = "select a.rodcis as e_rodcis,a.ulica as ulica,b.ulica as o_ulica";
			cPrikaz += " from " + "evidpopl" + " a," + (string)G_FORMAT[0] + " b";
			cPrikaz += " where a.rodcis=b.rodcis";
			cPrikaz += " and ltrim(RTrim(a.ULICA))<>ltrim(RTrim(b.ulica))";
			oServer = (VO.SQLSelect)__Usual.ToObject(SQLSel(cPrikaz));

			if (oServer == null)
			{
				return false;
			}

			// EoF and BoF both true means the query returned no rows, so there is nothing to fix.
			if ((bool)oServer.EoF && (bool)oServer.BoF)
			{
				oServer.Close();
				return false;
			}
			cMsg = "";
			while (!(bool)oServer.EoF)
			{
				nEr = (int)oServer.FIELDGET(new __Symbol("E_RODCIS"));
				aRodCis.Add(nEr);
				aUlOrig.Add(Core.AllTrim((string)oServer.FIELDGET(new __Symbol("ULICA"))));
				aUlica.Add(Core.AllTrim((string)oServer.FIELDGET(new __Symbol("O_ULICA"))));
				// One report line per mismatch, with both streets passed through leftJustify at
				// width 30 so the columns line up.
				cMsg += "VS:" + RT.Str(nEr, 5) + " Trvalé bydl. " + (string)leftJustify(Core.AllTrim((string)oServer.FIELDGET(new __Symbol("ULICA"))), 30) + " Odpady:" + (string)leftJustify(Core.AllTrim((string)oServer.FIELDGET(new __Symbol("O_ULICA"))), 30) + "\r\n";

				oServer.Skip();
			}

			oServer.Close();

			// With more than 20 mismatches the list goes to a text file opened through the owner's
			// Run, and the backup table is prepared. With 20 or fewer the list is shown inside the
			// question dialog instead.
			if (aRodCis.Count > 20)
			{
				cMsg = "Nesúlad ulice v ODPADY s trvalým bydliskom v Evid.poplatníkov" + "\r\n" + "\r\n" + cMsg;
				Core.MemoWrit(G_TEMP_TXT + "\\opravaulice.txt", cMsg);
				cPrikaz = "write \"" + G_TEMP_TXT + "\\opravaulice.txt\"";
				int nVysledok = (int)RT.Send(RT.IVarGet(oShellOkno, "Owner"), "Run", cPrikaz);
				// A Run result from 1 to 32 is treated as failure; 0 or anything above 32 lets the
				// routine continue.
				if (nVysledok > 0 && nVysledok <= 32)
				{
					OZT(cPrikaz, "Chyba write");
					return false;
				}

				if (!(bool)OznamOtazka("Nesúlad ulice s trvalým bydliskom", "Chceš opraviť ulice v ODPADY ?"))
				{
					return false;
				}

				// The backup copy is made only if odpady2012_pred_ulica does not exist yet, so later
				// runs keep the first copy.
				cPrikaz = "if object_id('odpady2012_pred_ulica') is null select * into odpady2012_pred_ulica from odpady";

				if (!(bool)RT.Send(uOkno, "StmtExec", cPrikaz))
				{
					RT.Send(uOkno, "Rollback");
					return false;
				}
				RT.Send(uOkno, "Commit");
			}
			else
			{
				cMsg += "\r\n" + "Chceš opraviť ulice v ODPADY ?";
				if (!(bool)OznamOtazka("Nesúlad ulice s trvalým bydliskom", cMsg))
				{
					return false;
				}
			}

			for (int nPoc = 0; nPoc < aRodCis.Count; nPoc++)
			{
				cUlica = Core.AllTrim(aUlOrig[nPoc]);
				nEr = aRodCis[nPoc];
				// Single quotes are doubled so a street such as O'Neil becomes O''Neil inside the
				// SQL literal.
				cPrikaz = "update " + (string)G_FORMAT[0] + " set ulica='" + cUlica.Replace("'", "''") + "'";
				cPrikaz += " where rodcis=" + Core.AllTrim(RT.Str(nEr));

				if (!(bool)RT.Send(uOkno, "StmtExec", cPrikaz))
				{
					RT.Send(uOkno, "Rollback");
					return false;
				}
				RT.Send(uOkno, "Commit");
			}

			return true;
		}

		/// <summary>
		/// A single UPDATE fills druh, splatka, ulavaperc and rodcis of the sub_ table from
		/// pov_ucel, cisbyt, poschodie and rodcis of G_DBNAJOM, matched on tmst. The outer WHERE
		/// limits it to tmst values present in G_DBNAJOM, so matched rows never get NULL from an
		/// empty subquery.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual BytNajomDoSubNajom(params __Usual[] args)
		{
			string cPrikaz = "";
			__Usual uOkno = new __Usual((object)oShellOkno);

			if (G_IbaCitanie)
			{
				return false;
			}

			if (RT.Val(G_ROK) < 2013)
			{
				return false;
			}

			cPrikaz = " update sub_" + G_DBNAJOM + " set druh=(select pov_ucel from " + G_DBNAJOM + " where tmst=sub_" + G_DBNAJOM + ".tmst)";
			cPrikaz += " ,splatka=(select cisbyt from " + G_DBNAJOM + " where tmst=sub_" + G_DBNAJOM + ".tmst)";
			cPrikaz += " ,ulavaperc=(select poschodie from " + G_DBNAJOM + " where tmst=sub_" + G_DBNAJOM + ".tmst)";
			cPrikaz += " ,rodcis=(select rodcis from " + G_DBNAJOM + " where tmst=sub_" + G_DBNAJOM + ".tmst)";
			cPrikaz += " where tmst in (select tmst from " + G_DBNAJOM + ")";

			if (!(bool)RT.Send(uOkno, "StmtExec", cPrikaz))
			{
				RT.Send(uOkno, "Rollback");
				return false;
			}

			RT.Send(uOkno, "Commit");

			return true;
		}

		/// <summary>
		/// Two updates share one transaction and are committed together only after both succeed.
		/// The second marks with 'X' the rows whose rodcis is in G_DBESKRATKA under the ks from
		/// G_INDKS[0] and not in G_DBNAJOM, so it never overwrites the values set by the first.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual CisloBytuDoFaxp(params __Usual[] args)
		{
			string cPrikaz = "";
			__Usual uOkno = new __Usual((object)oShellOkno);

			if (G_IbaCitanie)
			{
				return false;
			}

			if (RT.Val(G_ROK) < 2013)
			{
				return false;
			}

			cPrikaz = "update evidpopl";
			// The flat number is left-padded to two characters between pov_ucel and poschodie. For
			// example, "B", 7 and "2" give "B 72". A flat number longer than two digits gets no
			// padding.
			cPrikaz += " set fax=(select rtrim(pov_ucel)+space(case when len(rtrim(ltrim(str(cisbyt))))<2 then 2-len(rtrim(ltrim(str(cisbyt)))) else 0 end)+rtrim(ltrim(str(cisbyt)))+rtrim(ltrim(poschodie)) ";
			cPrikaz += " from " + G_DBNAJOM + " where rodcis=evidpopl.rodcis)";
			cPrikaz += " where rodcis in (select rodcis from " + G_DBNAJOM + ")";

			if (!(bool)RT.Send(uOkno, "StmtExec", cPrikaz))
			{
				RT.Send(uOkno, "Rollback");
				return false;
			}

			// A null ks is compared as an empty string.
			string cKs = (string)G_INDKS[0];
			cPrikaz = "update evidpopl";
			cPrikaz += " set fax='X'";
			cPrikaz += " where rodcis in (select rodcis from " + G_DBESKRATKA + " where ks='" + (cKs ?? "").Replace("'", "''") + "')";
			cPrikaz += " and rodcis not in (select rodcis from " + G_DBNAJOM + ")";

			if (!(bool)RT.Send(uOkno, "StmtExec", cPrikaz))
			{
				RT.Send(uOkno, "Rollback");
				return false;
			}

			RT.Send(uOkno, "Commit");

			return true;
		}

		/// <summary>
		/// Builds a dotted date from pRC, using characters 5-6 as day, 3-4 as month (minus 50 when
		/// above 50) and 1-2 as year. For "855512/123": day "12", 55 gives month "5", year 85 &gt;
		/// 12 gives "12.5.1985". For "0503151234": "15", "03", and since 05 &lt;= 12 and the suffix
		/// has 4 characters, "15.03.2005". An exact month value of 50 adds no month part.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pRC" })]
		public static __Usual DatumNarodeniazRC(params __Usual[] args)
		{
			__Usual pRC = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			string cPom = "", cDen = "", cTmpRok = "";
			int nMesiac = 0, nPocRokNar = 0;

			cPom = Core.AllTrim((string)pRC);

			// A blank first six characters return an empty string.
			if (RT.Empty(RT.SubStr(cPom, 1, 6)))
			{
				return "";
			}

			cDen = "";
			if (RT.SubStr(cPom, 7, 1) == "/")
			{
				cDen = Core.AllTrim(RT.SubStr(cPom, 8));
			}
			else
			{
				cDen = Core.AllTrim(RT.SubStr(cPom, 7));
			}

			cTmpRok = RT.SubStr(cPom, 5, 2);

			if (RT.Val(RT.SubStr(cPom, 3, 2)) < 50)
			{
				cTmpRok = cTmpRok + "." + RT.SubStr(cPom, 3, 2);
			}

			if (RT.Val(RT.SubStr(cPom, 3, 2)) > 50)
			{
				nMesiac = (int)(RT.Val(RT.SubStr(cPom, 3, 2)) - 50);
				cTmpRok = cTmpRok + "." + Core.AllTrim(RT.Str(nMesiac));
			}

			nPocRokNar = (int)RT.Val(RT.SubStr(cPom, 1, 2));

			if (nPocRokNar <= 12)
			{
				// For year values up to 12, a three-character suffix after position 6 selects 19xx
				// and anything else selects 20xx.
				if (!RT.Empty(cDen) && cDen.Length == 3)
				{
					cTmpRok = cTmpRok + ".19" + RT.SubStr(cPom, 1, 2);
				}
				else
				{
					cTmpRok = cTmpRok + ".20" + RT.SubStr(cPom, 1, 2);
				}
			}
			else
			{
				cTmpRok = cTmpRok + ".19" + RT.SubStr(cPom, 1, 2);
			}

			return cTmpRok;
		}

		/// <summary>
		/// Cuts par1 to pocet characters or pads it on the right with spaces, e.g. "AB" and 5 give
		/// "AB   ".
		/// </summary>
		[ClipperCallingConvention(new string[] { "par1", "pocet" })]
		public static __Usual DoplnMedzery(params __Usual[] args)
		{
			__Usual par1 = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual pocet = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;

			if ((__Usual)RT.Len(par1) >= pocet)
			{
				return RT.SubStr(par1, 1, pocet);
			}

			return par1 + Core.Space((uint)(pocet - (__Usual)RT.Len(par1)));
		}

		/// <summary>
		/// Pads the trimmed value on the left with zeros, e.g. 42 and 5 give "00042". A longer
		/// value keeps its leftmost pocet characters, e.g. "123456" and 4 give "1234". NIL returns
		/// pocet spaces.
		/// </summary>
		[ClipperCallingConvention(new string[] { "par1", "pocet" })]
		public static __Usual DoplnNuly(params __Usual[] args)
		{
			__Usual par1 = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual pocet = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;

			if (par1.IsNil)
			{
				return Core.Replicate(" ", (uint)pocet);
			}

			if (RT.ValType(par1) == "N")
			{
				par1 = Core.AllTrim(RT.Str(par1));
			}
			else
			{
				par1 = Core.AllTrim((string)par1);
			}

			if ((__Usual)RT.Len(par1) == pocet)
			{
				return par1;
			}

			if ((__Usual)RT.Len(par1) > pocet)
			{
				return RT.SubStr(par1, 1, pocet);
			}

			return Core.Replicate("0", (uint)(pocet - (__Usual)RT.Len(par1))) + par1;
		}

		/// <summary>
		/// Runs only when G_THINK is set. It points both temp paths at a fixed folder and picks
		/// GServerName from the lowercased ODBC source name, using the first prefix that matches.
		/// Because the first match wins, longer prefixes such as "thinkserver2017" are tested
		/// before "thinkserver". No match leaves GServerName unchanged.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual IbaPreThink(params __Usual[] args)
		{
			if (G_THINK)
			{
				G_TEMP_HRM = "c:\\tlac\\hrmtlac";
				G_TEMP_TXT = "c:\\tlac\\hrmtlac";
				// A null source name becomes empty, so no prefix matches.
				string cZdroj = Core.Lower(SQL_ODBC_ZDROJ) ?? "";
				if (cZdroj.StartsWith("sqldev", StringComparison.Ordinal))
				{
					GServerName = "server\\sqldev";
				}
				else if (cZdroj.StartsWith("thinkserver2017", StringComparison.Ordinal))
				{
					GServerName = "THINKPAD";
				}
				else if (cZdroj.StartsWith("thinkserver2016", StringComparison.Ordinal))
				{
					GServerName = "THINKPAD\\THINK2016";
				}
				else if (cZdroj.StartsWith("thinkserver", StringComparison.Ordinal))
				{
					GServerName = "THINKPAD\\SQLEXPRESS";
				}
				else if (cZdroj.StartsWith("trimelserver2016", StringComparison.Ordinal))
				{
					GServerName = "server\\sql2016";
				}
				else if (cZdroj.StartsWith("trimelserver2017", StringComparison.Ordinal))
				{
					GServerName = "server\\sql2017";
				}
				else if (cZdroj.StartsWith("dap", StringComparison.Ordinal))
				{
					GServerName = "127.0.0.1";
				}
				else if (cZdroj.StartsWith("dap_cifer", StringComparison.Ordinal))
				{
					GServerName = "127.0.0.1";
				}
				else if (cZdroj.StartsWith("jur2011", StringComparison.Ordinal))
				{
					GServerName = "THINKPAD";
				}

				// G_BlokujTHINK clears G_THINK after this setup has been applied.
				if (G_BlokujTHINK)
				{
					G_THINK = false;
				}
			}
			return __Usual._NIL;
		}
	}
}
