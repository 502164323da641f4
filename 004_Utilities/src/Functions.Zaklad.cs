using System;
using System.IO;
using System.Linq;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

namespace Utilities
{
	// The 004 services the other files call and that were missing: the INI text and its keys,
	// the plain select on oSpojenie1, and the message boxes.
	public static partial class Functions
	{
		/// <summary>The text of DAP.INI from the working folder, else from the program's folder; "" when absent.</summary>
		[ClipperCallingConvention(new string[] { "cKto" })]
		public static __Usual Vrat_Dap_ini(params __Usual[] x)
		{
			foreach (string cDir in new[] { Directory.GetCurrentDirectory(), AppDomain.CurrentDomain.BaseDirectory })
			{
				string cSubor = Path.Combine(cDir, "DAP.INI");
				if (System.IO.File.Exists(cSubor))
				{
					return System.IO.File.ReadAllText(cSubor);
				}
			}
			return "";
		}

		/// <summary>The value of the line "cKey=value" in the INI text (key without regard to case), "" when absent.</summary>
		[ClipperCallingConvention(new string[] { "cKey", "cIni" })]
		public static __Usual VYB_PARAM(params __Usual[] x)
		{
			string cKey = x.Length >= 1 ? AsString(x[0]).Trim() : "";
			string cIni = x.Length >= 2 ? AsString(x[1]) : "";
			foreach (string cRiadok in cIni.Split('\n'))
			{
				int nRovnase = cRiadok.IndexOf('=');
				if (nRovnase > 0 && string.Equals(cRiadok.Substring(0, nRovnase).Trim(), cKey, StringComparison.OrdinalIgnoreCase))
				{
					return cRiadok.Substring(nRovnase + 1).Trim();
				}
			}
			return "";
		}

		/// <summary>Runs a select on oSpojenie1 with the values of its ? markers after the text: the executed SQLSelect, or NIL after the error is shown.</summary>
		[ClipperCallingConvention(new string[] { "cSql" })]
		public static __Usual SQLSel(params __Usual[] x)
		{
			__Usual cSql = x.Length >= 1 ? x[0] : __Usual._NIL;
			SQLSelect oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
			oSel.Execute(x.Skip(1).ToArray());
			if (oSel.Status != __Usual._NIL)
			{
				OZT("Chyba SQLSelect", IVarGet(__Usual.ToObject(oSel.Status), "description") + "\r\n" + "\r\n" + cSql);
				oSel.Close();
				return __Usual._NIL;
			}
			return oSel;
		}

		/// <summary>A message with a title and a text, both of any type.</summary>
		[ClipperCallingConvention(new string[] { "uTitul", "uText" })]
		public static __Usual OZT(params __Usual[] x)
		{
			__Usual uTitul = x.Length >= 1 ? x[0] : __Usual._NIL;
			__Usual uText = x.Length >= 2 ? x[1] : __Usual._NIL;
			new TextBox(Global.Functions.oShellOkno, AsString(uTitul), AsString(uText)).Show();
			return __Usual._NIL;
		}

		/// <summary>The OZT message for the INI trace (OZT_INI, when G_INI_OZTT is set).</summary>
		[ClipperCallingConvention(new string[] { "uTitul", "uText" })]
		public static __Usual OZTT(params __Usual[] x)
		{
			return OZT(x);
		}

		/// <summary>
		/// A row of the print protocol dbo.oztwrite that ZobrazOztWrite shows: pocc is the kind (2 the
		/// print protocol, 3 the error protocol), the key and the text go to txt1 and txt2, the
		/// event (DEF_OZT_TLAC, DEF_OZT_GETIDENTITY) to txt3. The table is made when it is missing.
		/// pOpakTlac (a repeated print) does not change the row. False when the row cannot be written.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pocc", "pDruh", "pOpakTlac", "ptxt1", "ptxt2" })]
		public static __Usual OztWrite(params __Usual[] x)
		{
			__Usual pocc = x.Length >= 1 ? x[0] : __Usual._NIL;
			__Usual pDruh = x.Length >= 2 ? x[1] : __Usual._NIL;
			__Usual ptxt1 = x.Length >= 4 ? x[3] : __Usual._NIL;
			__Usual ptxt2 = x.Length >= 5 ? x[4] : __Usual._NIL;
			if (__Usual.__InexactEquals(SelectPocet("sysobjects", "name='oztwrite'"), 0) &&
				!(bool)ShellOknoSend("StmtExec", "create table dbo.oztwrite (idoztwrite int identity,pocc int,txt1 char(150),txt2 char(150),txt3 char(150))"))
			{
				ShellOknoSend("Rollback");
				return false;
			}
			return PridajRiadok("dbo.oztwrite",
				new __Usual[] { "pocc", pocc.IsNil ? 0 : pocc, "txt1", Left(AsString(ptxt1), 150), "txt2", Left(AsString(ptxt2), 150), "txt3", Left(AsString(pDruh), 150) });
		}

		/// <summary>
		/// A monitor trace line (G_MONITOR1): each text left-justified to the width after it, the line
		/// added to monitor.txt in G_TEMP_TXT.
		/// </summary>
		[ClipperCallingConvention(new string[] { "t1", "n1", "t2", "n2", "t3", "n3" })]
		public static __Usual ozttwrite(params __Usual[] x)
		{
			string cRiadok = "";
			for (int i = 0; i + 1 < x.Length; i += 2)
			{
				cRiadok += (string)leftJustify(AsString(x[i]), x[i + 1]) + " ";
			}
			return ZapisMonitor(cRiadok.TrimEnd());
		}

		/// <summary>The select a G_MONITOR1 trace records, as a line of monitor.txt.</summary>
		[ClipperCallingConvention(new string[] { "pStmt" })]
		public static __Usual InsertWriteRecord(params __Usual[] x)
		{
			return ZapisMonitor(x.Length >= 1 ? AsString(x[0]) : "");
		}

		static bool ZapisMonitor(string cRiadok)
		{
			System.IO.File.AppendAllText(Path.Combine(Global.Functions.G_TEMP_TXT, "monitor.txt"), DToC(Today()) + " " + Time() + " " + cRiadok + "\r\n");
			return true;
		}

		/// <summary>update pTabulka set pSet where pWhere, committed when lCommit is true; false (rolled back) on error.</summary>
		[ClipperCallingConvention(new string[] { "pTabulka", "pSet", "pWhere", "lCommit" })]
		public static __Usual UpdateTable(params __Usual[] x)
		{
			__Usual lCommit = x.Length >= 4 ? x[3] : __Usual._NIL;
			if (!(bool)ShellOknoSend("StmtExec", "update " + AsString(x[0]) + " set " + AsString(x[1]) + " where " + AsString(x[2])))
			{
				ShellOknoSend("Rollback");
				return false;
			}
			if (!lCommit.IsNil && (bool)lCommit)
			{
				ShellOknoSend("Commit");
			}
			return true;
		}

		/// <summary>
		/// The counterpart of leftJustify: pvalue cut to dlzka characters, then padded on the left with
		/// znak (a space unless given). ("7", 2, "0") gives "07".
		/// </summary>
		[ClipperCallingConvention(new string[] { "pvalue", "dlzka", "znak" })]
		public static __Usual rightJustify(params __Usual[] x)
		{
			string cHodnota = x.Length >= 1 ? AsString(x[0]) : "";
			int nDlzka = x.Length >= 2 ? (int)x[1] : cHodnota.Length;
			string cZnak = x.Length >= 3 && !x[2].IsNil ? AsString(x[2]) : " ";
			return cHodnota.Length >= nDlzka ? cHodnota.Substring(0, nDlzka) : Replicate(cZnak, (uint)(nDlzka - cHodnota.Length)) + cHodnota;
		}

		/// <summary>The service type zero-padded on the left to nDlzka characters: (3, 2) gives "03".</summary>
		[ClipperCallingConvention(new string[] { "ptyp", "nDlzka" })]
		public static __Usual TransformTypWS(params __Usual[] x)
		{
			return rightJustify(AllTrim(AsString(x[0])), x.Length >= 2 ? x[1] : 2, "0");
		}

		/// <summary>
		/// The field under the cursor of a data window: the current browse column in the browse view,
		/// else the focused field pFokusMenoDBFPrem of the form view.
		/// </summary>
		[ClipperCallingConvention(new string[] { "oOkno" })]
		public static __Usual ZistiMenoPola(params __Usual[] x)
		{
			object oOkno = __Usual.ToObject(x[0]);
			if (IVarGet(oOkno, "CurrentView") == DbColumnNames._browseview)
			{
				return Upper(AsString(IVarGet(IVarGet(IVarGet(oOkno, "Browser"), "CurrentColumn"), "Name")));
			}
			return Upper(Global.Functions.pFokusMenoDBFPrem);
		}

		/// <summary>The filter the payer register is reopened with after a detail window: EvidFilter.</summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual Re_OpenEvidOkno(params __Usual[] x)
		{
			return AllTrim(Global.Functions.EvidFilter);
		}

		/// <summary>
		/// A row of the TELVEREL check log dbo.telverel_kontrola {rodcis, trieda, kluc, text} (the
		/// table is made when it is missing). False when the row cannot be written.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pRodcis", "pClass", "pKluc", "pText" })]
		public static __Usual ZapisDoTelverelKontrola(params __Usual[] x)
		{
			if (__Usual.__InexactEquals(SelectPocet("sysobjects", "name='telverel_kontrola'"), 0) &&
				!(bool)ShellOknoSend("StmtExec", "create table dbo.telverel_kontrola (id int identity,rodcis int,trieda varchar(50),kluc varchar(50),text varchar(250),datum datetime)"))
			{
				ShellOknoSend("Rollback");
				return false;
			}
			return PridajRiadok("dbo.telverel_kontrola", new __Usual[] { "rodcis", x[0], "trieda", Left(AsString(x[1]), 50),
				"kluc", Left(AsString(x[2]), 50), "text", Left(AsString(x[3]), 250), "datum", new __Usual(DateTime.Now) });
		}

		/// <summary>
		/// Makes the overall assessment table G_VYMERC when it is missing and fills it anew with a zero
		/// row for every payer of EvidStmt; AktualizujVymer then computes its columns. False on error.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual CreateVymer(params __Usual[] x)
		{
			string cTabulka = Global.Functions.G_VYMERC;
			string[] aPrikazy = {
				"create table " + cTabulka + " (rodcis int,urok numeric(14,2) default 0,dan numeric(14,2) default 0," +
					"pozemky numeric(14,2) default 0,stavby numeric(14,2) default 0,byty numeric(14,2) default 0,danpopl numeric(14,2) default 0," +
					"dodvymer numeric(14,2) default 0,penale numeric(14,2) default 0,nedopl numeric(14,2) default 0,nedopl_ID_MCASTI int default 0," +
					"pokuta numeric(14,2) default 0,dovpredpis numeric(14,2) default 0,uhradene numeric(14,2) default 0,nedopl_sk numeric(14,2) default 0," +
					"saldo numeric(14,2) default 0)",
				"delete from " + cTabulka,
				"insert into " + cTabulka + " (rodcis) select rodcis from evidpopl where rodcis in (" + Global.Functions.EvidStmt + ")" };
			SQLSelect oJe = new SQLSelect("select * from sysobjects where name=?", Global.Functions.oSpojenie1);
			bool lJe = oJe.Execute(Lower(cTabulka)) && !oJe.EoF;
			for (int i = lJe ? 1 : 0; i < aPrikazy.Length; i++)
			{
				if (!(bool)ShellOknoSend("StmtExec", aPrikazy[i]))
				{
					ShellOknoSend("Rollback");
					return false;
				}
			}
			ShellOknoSend("Commit");
			return true;
		}

		/// <summary>
		/// Splits the real-estate tax payments (code 02, category 1) of G_DBUHRADY among flats,
		/// buildings and land in the shares of the payer's tax on each (SumaDanObjektuPreRodcis):
		/// byty and stavby rounded to cents, pozemky the rest. A payment of a payer without such tax
		/// stays unsplit. Unless pBezOznamov, the counts are shown. False (rolled back) when an update
		/// fails.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pBezOznamov" })]
		public static __Usual RozdelenieDzn2013(params __Usual[] x)
		{
			__Usual pBezOznamov = x.Length >= 1 ? x[0] : __Usual._NIL;
			string cTabulka = Global.Functions.G_DBUHRADY;
			SQLSelect oSel = (SQLSelect)__Usual.ToObject(SQLSel("select id,rodcis,suma from " + cTabulka + " where kspopl='02' and rodcis1=1"));
			if (oSel == null)
			{
				return false;
			}
			int nRozdelene = 0, nBezDane = 0;
			while (!oSel.EoF)
			{
				string cRodcis = AllTrim(AsString(oSel.FIELDGET("rodcis")));
				__Float nSuma = (__Float)oSel.FIELDGET("suma");
				__Float nByty = (__Float)ShellOknoSend("SumaDanObjektuPreRodcis", cRodcis, "BYT");
				__Float nStavby = (__Float)ShellOknoSend("SumaDanObjektuPreRodcis", cRodcis, "STAVBY");
				__Float nPozemky = (__Float)ShellOknoSend("SumaDanObjektuPreRodcis", cRodcis, "POZEMKY");
				__Float nSpolu = nByty + nStavby + nPozemky;
				if (nSpolu <= (__Float)0)
				{
					nBezDane++;
				}
				else
				{
					__Float nNaByty = (__Float)Round(nSuma * nByty / nSpolu, 2);
					__Float nNaStavby = (__Float)Round(nSuma * nStavby / nSpolu, 2);
					string cSql = "update " + cTabulka + " set byty=?,stavby=?,pozemky=? where id=?";
					if (!Global.Functions.oShellOkno.StmtExecPar(cSql, nNaByty, nNaStavby, nSuma - nNaByty - nNaStavby, oSel.FIELDGET("id")))
					{
						ShellOknoSend("Rollback");
						oSel.Close();
						return false;
					}
					nRozdelene++;
				}
				oSel.Skip();
			}
			oSel.Close();
			ShellOknoSend("Commit");
			if (pBezOznamov.IsNil || !(bool)pBezOznamov)
			{
				OZT("Rozdelenie úhrad DzN", "Rozdelené úhrady: " + nRozdelene.ToString() + "\r\nBez dane z objektov: " + nBezDane.ToString());
			}
			return true;
		}

		/// <summary>
		/// Adds a row to a table through an SQLSelect, so the values travel as parameters; aPolia holds
		/// field name, value pairs. Committed; false (rolled back, error shown) when it fails.
		/// </summary>
		internal static bool PridajRiadok(string cTabulka, __Usual[] aPolia)
		{
			SQLSelect oSel = new SQLSelect("select * from " + cTabulka + " where 1=0", Global.Functions.oSpojenie1);
			bool lOk = oSel.Execute() && oSel.Append();
			for (int i = 0; lOk && i + 1 < aPolia.Length; i += 2)
			{
				oSel.FIELDPUT(aPolia[i], aPolia[i + 1]);
			}
			lOk = lOk && oSel.Update();
			if (!lOk)
			{
				OZT("Chyba zápisu do " + cTabulka, IVarGet(oSel.ErrInfo, "ErrorMessage"));
				ShellOknoSend("Rollback");
			}
			else
			{
				ShellOknoSend("Commit");
			}
			oSel.Close();
			return lOk;
		}

		/// <summary>
		/// A value as text for a '...' SQL literal: single quotes doubled, NIL and null as "".
		/// </summary>
		private static string SqlText(__Usual value)
		{
			return value.IsNil ? "" : (AsString(value) ?? "").Replace("'", "''");
		}

		/// <summary>The same message as OZT.</summary>
		[ClipperCallingConvention(new string[] { "uTitul", "uText" })]
		public static __Usual LogMessage(params __Usual[] x)
		{
			return OZT(x);
		}
	}
}
