/*
 * Builds help text and SQL for the doklady table and loads a global lookup list. InsertIntoDoklady
 * fills missing arguments from globals and gets a timestamp key from ZistiTimeStamp. It then takes
 * the next per-person sequence number from a MAX query, assembles a positional INSERT and runs it
 * through oShellOkno. On failure it rolls back; on success it journals the new row.
 * HelpPreZapisDoPosty returns fixed help text, MYERROR moves error details into globals and
 * throws, and NaplnCisVerej reloads G_CIS_ROZNE from cisverej.
 */
using System;

using XSharp;
using XSharp.Internal;

using XSharp.RDD;

namespace Utilities
{
	/// <summary>
	/// The Functions class.
	/// </summary>
	public static partial class Functions
	{
		/// <summary>
		/// Ignores any arguments and returns one string built piece by piece; the SQL-looking lines
		/// are only text and nothing here runs them.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual HelpPreZapisDoPosty(params __Usual[] x)
		{
			string cAs;
			cAs = "";
			cAs = "\r\n" + "\tVšetky tlače" + "\r\n";
			cAs += "\r\n" + "Pokiaľ v DOKLADY neexistuje doklad pre tento výmer, zobrazí sa otázka\tChceš zápis do pošty ?" + "\r\n";
			cAs += "          Odpoveď ÁNO - okrem dokladu sa automaticky vytvorí aj reg.záznam, číslo konania sa zapíše do dokladu a poplatku." + "\r\n";
			cAs += "                        Vytvorený dokument DOC sa automaticky uloží do pošty." + "\r\n";
			cAs += "          Odpoveď NIE - vytvorí sa iba doklad" + "\r\n";
			cAs += "\r\n" + "\r\n" + "Upozornenie:Pokiaľ chcem pre konkrétny výmer vytvoriť záznam v pošte a záznam v dokladoch už existuje, " + "\r\n";
			cAs += "                      Je nutné záznam v dokladoch pred tlačou vymazať." + "\r\n";
			cAs += "\r\n" + "\r\n" + "Upozornenie:Pokiaľ pre konkrétny výmer existuje záznam v pošte, pri zobrazení resp. tlači sa zobrazí otázka: " + "\r\n";
			cAs += "Dokument už existuje - chceš zobraziť tento dokument ?" + "\r\n";
			cAs += "               Odpoveď ÁNO - zobrazí resp. vytlačí sa doklad z pošty." + "\r\n";
			cAs += "               Odpoveď NIE - vytvorí sa nový dokument." + "\r\n";
			cAs += "\r\n" + "Pozornenie" + "\r\n";
			cAs += "Select sum(sumadokl) as sumadokl" + "\r\n";
			// The sumadzn line appears in the text only when G_Telbetec is false, so the help
			// differs between configurations.
			if (!Global.Functions.G_Telbetec)
			{
				cAs += 
				",sum(convert(int,(byty+stavby+pozemky)*100)/100.00) as sumadzn"+"\r\n";
			}
			cAs += 
			",sum(pes) as sumpes,sum(autpred) as sumautpred,sum(autnevyh) as sumautnevyh "+"\r\n";
			// G_RokPodmienka is copied verbatim into the text, so the shown condition follows the
			// current global year filter.
			cAs = cAs + " from doklady where " + Global.Functions.G_RokPodmienka + " and ks='02'" + "\r\n";
			// From here several pieces are appended without "\r\n", so in the returned string they
			// run straight into each other.
			cAs += "DoplnDoPodmienkyDatum(pMesiac)";
			cAs += "if G_VERSION=Velrifen  .or. G_VERSION=Dralatix" + "\r\n";
			cAs += " and druhpredpisu in ('6','3','4')" + "\r\n";
			cAs += "else" + "\r\n";
			cAs += " and len(druhpredpisu)>0" + "\r\n";
			cAs += "endif";
			cAs += "STORNO";
			cAs += "--------";
			cAs += " Automatické storno nechá druhprnapr. v MAR suma=100, v Júni storno -100, marec zostane nezmenený, v júni sa suma zníži o 100";
			cAs += " and druhpredpisu<>'X'";
			return cAs;
		}

		/// <summary>
		/// Arguments are positional in the order listed; it returns the new row's timestamp on
		/// success and "" on any failure.
		/// </summary>
		[ClipperCallingConvention(new string[] { "prodcis", "prodcis2", "pks", "pprav", "ppriezv", "prok", "psuma", "pdruhpredpisu", "pdatum", "ppopis", "pdruhdokl", "pcisdokl" })]
		public static __Usual InsertIntoDoklady(params __Usual[] x)
		{
			// _ai is the number of arguments actually passed; any position beyond it becomes NIL,
			// so the defaults below apply to it.
			int _ai = x == null?0:((System.Array)x).Length;
			__Usual prodcis = _ai >=1?x[0]:__Usual._NIL;
			__Usual prodcis2 = _ai >=2?x[1]:__Usual._NIL;
			__Usual pks = _ai >=3?x[2]:__Usual._NIL;
			__Usual pprav = _ai >=4?x[3]:__Usual._NIL;
			__Usual ppriezv = _ai >=5?x[4]:__Usual._NIL;
			__Usual prok = _ai >=6?x[5]:__Usual._NIL;
			__Usual psuma = _ai >=7?x[6]:__Usual._NIL;
			__Usual pdruhpredpisu = _ai >=8?x[7]:__Usual._NIL;
			__Usual pdatum = _ai >=9?x[8]:__Usual._NIL;
			__Usual ppopis = _ai >=10?x[9]:__Usual._NIL;
			__Usual pdruhdokl = _ai >=11?x[10]:__Usual._NIL;
			__Usual pcisdokl = _ai >=12?x[11]:__Usual._NIL;
			string cAs;
			string cInsert;
			int nCislo;
			string cTimeStamp;
			cInsert = "";
			cAs = "";
			cTimeStamp = "";
			cTimeStamp = (string) Utilities.Functions.ZistiTimeStamp();
			// With an empty timestamp it stops before any query, returning the same "" that a
			// failed insert returns.
			if (XSharp.RT.Functions.Len(cTimeStamp) == 0)
			{
				return "";
			}
			if (XSharp.RT.Functions.IsNil(prodcis))
			{
				prodcis = Global.Functions.G_RODCIS;
			}
			if (XSharp.RT.Functions.IsNil(prodcis2))
			{
				prodcis2 = 0;
			}
			if (XSharp.RT.Functions.IsNil(pks))
			{
				pks = Global.Functions.G_KSYMBOL;
			}
			if (XSharp.RT.Functions.IsNil(pprav))
			{
				pprav = Global.Functions.G_PRAV;
			}
			if (XSharp.RT.Functions.IsNil(ppriezv))
			{
				ppriezv = Global.Functions.G_PRIEZV;
			}
			if (XSharp.RT.Functions.IsNil(prok))
			{
				prok = "_INS";
			}
			if (XSharp.RT.Functions.IsNil(psuma))
			{
				psuma = 0;
			}
			if (XSharp.RT.Functions.IsNil(pdruhpredpisu))
			{
				pdruhpredpisu = "";
			}
			if (XSharp.RT.Functions.IsNil(pdatum))
			{
				pdatum = "";
			}
			if (XSharp.RT.Functions.IsNil(ppopis))
			{
				ppopis = "";
			}
			if (XSharp.RT.Functions.IsNil(pdruhdokl))
			{
				pdruhdokl = "";
			}
			// Str pads numbers with spaces, so AllTrim is needed to get a plain literal for
			// rodcis.
			cAs = Global.Functions.G_RokPodmienka + " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(prodcis));
			// G_KSPodsubor decides which symbol condition scopes the MAX query:
			// G_KSPodmienkaHlavny or G_KSPodmienka.
			if (Global.Functions.G_KSPodsubor)
			{
				cAs = cAs + " and " + Global.Functions.G_KSPodmienkaHlavny;
			}
			else
			{
				cAs = cAs + " and " + Global.Functions.G_KSPodmienka;
			}
			// The next sequence number is the highest rodcis1 in the current year and symbol scope
			// plus one; with no rows the max is 0 and numbering starts at 1, e.g. max 7 gives 8.
			// The scope uses prodcis, which defaults to G_RODCIS, so numbering follows the person
			// being inserted.
			nCislo = (int) Utilities.Functions.SelectValueNumeric("doklady", "Max(rodcis1) as maxrodcis1", cAs);
			if (nCislo == 0)
			{
				nCislo = 1;
			}
			else
			{
				nCislo ++;
			}
			// The INSERT has no column list, so the number and order of values must match the
			// table's columns exactly; adding or moving a value shifts every later column.
			cInsert = "insert into doklady Values (";
			// The timestamp is the first column and also the key passed to the journal and
			// returned to the caller.
			cInsert = cInsert + "'" + cTimeStamp + "'";
			cInsert = cInsert + "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(prodcis));
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",'" + SqlText(pks) + "'";
			cInsert = cInsert + ",'" + SqlText(pprav) + "'";
			cInsert = cInsert + ",'" + SqlText(pdatum) + "'";
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",'" + SqlText(ppopis) + "'";
			cInsert = cInsert + ",'" + SqlText(pdruhdokl) + "'";
			// pcisdokl has no default. NIL gives an empty string, and any other value is cast to
			// string, so the caller must pass text.
			if (!XSharp.RT.Functions.IsNil(pcisdokl))
			{
				cInsert = cInsert + ",'" + SqlText(XSharp.Core.Functions.AllTrim((string) pcisdokl)) + "'";
			}
			else
			{
				cInsert = cInsert + ",''";
			}
			// Two decimals are fixed and any comma becomes a dot, so the SQL number does not
			// depend on the decimal separator; for example 1234.5 becomes "1234,50" or "1234.50",
			// and both end as 1234.50.
			cInsert = cInsert + "," + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(psuma, 13, 2)), ",", ".");
			cInsert = cInsert + ",'" + SqlText(prok) + "'";
			cInsert = cInsert + ",'" + SqlText(ppriezv) + "'";
			// The logical false is stored as the quoted text '.F.'.
			cInsert = cInsert + ",'.F.'";
			// Composite reference of person and sequence number; for example prodcis 1523 and
			// nCislo 8 give '1523-8'.
			cInsert = cInsert + ",'" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(prodcis)) + "-" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nCislo)) + "'";
			cInsert = cInsert + "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nCislo));
			cInsert = cInsert + "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(prodcis2));
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",'" + SqlText(pdruhpredpisu) + "'";
			cInsert = cInsert + ",0";
			cInsert = cInsert + ",0";
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",''";
			cInsert = cInsert + ",0";
			cInsert = cInsert + ",''";
			// For this G_VERSION the two extra zeros go before the six zeros, otherwise after
			// them. The column count is the same either way, but the values land in different
			// columns.
			if (Global.Functions.G_VERSION == "Staré Mesto")
			{
				cInsert = cInsert + ",0";
				cInsert = cInsert + ",0";
			}
			cInsert = cInsert + ",0,0,0,0,0,0";
			if (Global.Functions.G_VERSION == "Staré Mesto")
			{
			}
			else
			{
				cInsert = cInsert + ",0";
				cInsert = cInsert + ",0";
			}
			cInsert = cInsert + ",''";
			cInsert = cInsert + ")";
			// StmtExec is called by name through late binding; a false result triggers Rollback
			// and returns "".
			if ((bool) XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cInsert) == false)
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
				return "";
			}
			// odlozu zaznam doklady do zurnalu
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "P_Zurnal", cTimeStamp, Global.Functions.CCODE, prodcis, "N", "M", "doklady", 0);
			return cTimeStamp;
		}

		/// <summary>
		/// Stores gencode and Description in globals before throwing, so a catching handler can
		/// read them; the method never returns normally.
		/// </summary>
		[ClipperCallingConvention(new string[] { "inf_err" })]
		public static __Usual MYERROR(params __Usual[] x)
		{
			int _ai = x == null?0:((System.Array)x).Length;
			__Usual inf_err = _ai >=1?x[0]:__Usual._NIL;
			Global.Functions.ErrGenCode = (int) XSharp.RT.Functions.IVarGet(__Usual.ToObject(inf_err), "gencode");
			Global.Functions.ErrDescription = (string) XSharp.RT.Functions.IVarGet(__Usual.ToObject(inf_err), "Description");
			throw new XSharp.Internal.WrappedException(null);
		}

		[ClipperCallingConvention(new string[] { })]
		public static __Usual NaplnCisVerej(params __Usual[] x)
		{
			// The list is replaced at the start, so old entries are gone even when the query then
			// fails. In that case the list stays empty, because the placeholder below is not
			// reached.
			Global.Functions.G_CIS_ROZNE = new __Array();
			VO.SQLSelect oCis = new VO.SQLSelect("Select popis from cisverej", Global.Functions.oSpojenie1);
			oCis.Execute();
			if (!(bool) Utilities.Functions.ShowSelError_xide(false, false, oCis))
			{
				return __Usual._NIL;
			}
			// Reads popis from each row in cursor order until EoF.
			while (!(bool)((VO.DataServer)oCis).EoF)
			{
				XSharp.RT.Functions.AAdd(Global.Functions.G_CIS_ROZNE, ((VO.DataServer)oCis).FIELDGET(DbColumnNames._popis));
				((VO.DataServer)oCis).Skip();
			}
			((VO.DataServer)oCis).Close();
			// After a successful query the list is never empty: a table with no rows yields this
			// single placeholder entry.
			if (XSharp.RT.Functions.Len(Global.Functions.G_CIS_ROZNE) == 0)
			{
				XSharp.RT.Functions.AAdd(Global.Functions.G_CIS_ROZNE, "Neexistuje CisVerej");
			}
			return __Usual._NIL;
		}
	}
}
