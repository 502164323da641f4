/*
 * Sums penalties, fines and fees from SQL tables over the shared connection oSpojenie1, building
 * each WHERE clause from global year, district and access settings plus optional identifiers.
 * Every query goes through the same cycle: build the SELECT text, execute an SQLSelect, check it
 * with ShowSelError_xide, and on failure send Rollback to oShellOkno and return the default
 * result. SumaPenale and SumaPokuty each run one aggregate query and return a two-element array.
 * SumaPoplatok runs one query per table from G_FORMAT and adds up the results. SumaPesAutomaty
 * walks the rows one by one, totals predpis, and can group the rows by sadzba into text that it
 * writes back through by-reference arguments.
 */
using System;
using System.Linq;
using XSharp;
using VO;


using Global;

namespace Utilities { 
	public static partial class Functions{
		
		#region Suma penale - pre rodCis 
		/// <summary>
		///   p_rodcis - NIL/Usual/String - ps.rodcis - be
		///   p_rodcis1 - NIL/Usual/String - ps.rodcis1 - be
		///   suma_pen - navrat: {suma penale, suma zvysku}
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "p_rodcis", "p_rodcis1" })]
		public static __Usual SumaPenale(params __Usual[] x) {
			// Under the Clipper calling convention, arguments that are not passed become NIL, so
			// both identifiers are optional.
			int nArgs = x == null ? 0 : x.Length;
			__Usual p_rodcis = nArgs < 1 ? __Usual._NIL : x[0];
			__Usual p_rodcis1 = nArgs < 2 ? __Usual._NIL : x[1];
			SQLSelect oSQL;
			string cSel;
			__Array suma_pen;

			cSel = "";

			// The {0, 0} default is what the caller gets when the query fails or when a sum field
			// comes back NIL.
			suma_pen = new __Array(new __Usual[] { 0, 0 });

			MONITOR("****SumaPenale(p_rodcis,p_rodcis1)", p_rodcis);

			// GPenale1 picks the table, and it also gates the ks1 filter added further down.
			cSel = "select PenaleSuma=sum(sumapen),PoplSuma=sum(zvysok) from " + (Global.Functions.GPenale1 ? "penale1" : "penale");
			cSel += " where " + Global.Functions.G_RokPodmienka + " and (";
			// The parentheses keep the condition from KSPodmienkaPoc as one term ahead of the ANDs
			// that follow.
			cSel = (string)((__Usual)cSel + KSPodmienkaPoc());
			cSel += ")";
			if (__Usual.__InexactNotEquals(p_rodcis1, __Usual._NIL)) {
				// Str followed by AllTrim gives bare number text with no quotes; for example,
				// 12345 becomes "12345".
				cSel += " and rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_rodcis1));
			}
			// With no p_rodcis, the sum covers every rodcis returned by the EvidStmt subquery.
			if (__Usual.__InexactEquals(p_rodcis, __Usual._NIL)) {
				cSel += " and rodcis IN  (" + Global.Functions.EvidStmt + ")";
			} else {
				cSel += " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_rodcis));
			}
			// The district filter applies only when the year is at least 2013, G_DANZNEHN is set,
			// G_ROZDEL is positive and penale1 is in use. A value of 2 or 31 selects both codes.
			// Any other value, such as 5, adds " and ks1=5".
			if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN && Global.Functions.G_ROZDEL > 0 && Global.Functions.GPenale1) {
				if (Global.Functions.G_ROZDEL == 2 || Global.Functions.G_ROZDEL == 31) {
					cSel += " and ks1  in (2,31)";
				} else {
					cSel += " and ks1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_ROZDEL));
				}
			}
			oSQL = new SQLSelect(cSel, new __Usual((object)Global.Functions.oSpojenie1));
			oSQL.Execute();

			if (!(bool)ShowSelError_xide(false, false, new __Usual((object)oSQL))) {
				XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
				return suma_pen;
			}

			// Each sum is copied only when it is not NIL, so the matching default zero stays
			// otherwise.
			if (__Usual.__InexactNotEquals(oSQL.FIELDGET(DbColumnNames._penalesuma), __Usual._NIL)) {
				suma_pen[0] = oSQL.FIELDGET(DbColumnNames._penalesuma);
			}
			if (__Usual.__InexactNotEquals(oSQL.FIELDGET(DbColumnNames._poplsuma), __Usual._NIL)) {
				suma_pen[1] = oSQL.FIELDGET(DbColumnNames._poplsuma);
			}
			oSQL.Close();
			return suma_pen;
		}
		#endregion

		//========= Suma PRE PES AUTOMATY - referencie
		/// <summary>
		///   aObjekt - usual, nie je NIL - objekt databazy
		///   pPodm    - usual, nie je NIL - podmienky
		///   Suma  - usual byReference
		///   aId  - je NIL, ak chcem posledn˙ verziu z referencie; inak je jednorozmerny array:  { "AH_001", 12452 }
		///	   	                 array{1} - obj
		///   		             array{2} - id
		///   pPocetPreVymer    - usual byReference
		///   pSadzbaPreVymer  - usual byReference, pokial je na vstupe NIL, nerata, ak je byRef vyratava
		///   pSumaPreVymer   - usual byReference
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "aObjekt", "pPodm", "Suma", "aId", "pPocetPreVymer", "pSadzbaPreVymer", "pSumaPreVymer" })]
		public static __Usual SumaPesAutomaty(params __Usual[] x) {
			// Slots x[2], x[4], x[5] and x[6] are written back in the finally block, so callers
			// read Suma and the three text outputs from their by-reference arguments.
			int nArgs = x == null ? 0 : x.Length;
			__Usual aObjekt = nArgs < 1 ? __Usual._NIL : x[0];
			__Usual pPodm = nArgs < 2 ? __Usual._NIL : x[1];
			__Usual Suma = nArgs < 3 ? __Usual._NIL : x[2];
			__Usual aId = nArgs < 4 ? __Usual._NIL : x[3];
			__Usual pPocetPreVymer = nArgs < 5 ? __Usual._NIL : x[4];
			__Usual pSadzbaPreVymer = nArgs < 6 ? __Usual._NIL : x[5];
			__Usual pSumaPreVymer = nArgs < 7 ? __Usual._NIL : x[6];
			ColumnFilter filter;
			SQLSelect oSQL;
			string cSel;
			__Float suma_bodov_pes;
			__Float sumByte;
			__Array aPredpisPoPolRoku;
			uint nInStrPom;
			uint j;
			try {
				filter = new ColumnFilter();
				cSel = "";
				suma_bodov_pes = 0;
				// Each element holds {count, sadzba, predpis total} for one distinct sadzba, in
				// the order the rates first appear.
				aPredpisPoPolRoku = new __Array(new __Usual[0]);

				// aObjekt and pPodm are pasted in unchanged as the table name and the WHERE text,
				// so the caller must supply SQL fragments that work there.
				cSel = (string)((__Usual)"select predpis,id,sadzba from " + aObjekt + " where " + pPodm);
				oSQL = new SQLSelect(cSel, new __Usual((object)Global.Functions.oSpojenie1));
				oSQL.Execute();
				if (!(bool)ShowSelError_xide(false, false, new __Usual((object)oSQL))) {
					XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
					return false;
				}

				// When the result is empty the function returns true and Suma keeps whatever value
				// the caller passed in.
				if ((bool)oSQL.EoF && (bool)oSQL.BoF) {
					oSQL.Close();
					return true;
				}

				while (!(bool)oSQL.EoF) {
					// Threshold is set before the AScan below, so the code block built from
					// filter.MatchesThreshold sees the current row's sadzba.
					filter.Threshold = (__Float)oSQL.FIELDGET(DbColumnNames._sadzba);
					sumByte = (__Float)oSQL.FIELDGET(DbColumnNames._predpis);
					suma_bodov_pes += sumByte;
					if (__Usual.__InexactNotEquals(aId, __Usual._NIL)) {
						// When aId is not NIL it must be an array; each row appends {aObjekt, id}
						// to it in place, so it needs no write-back.
						XSharp.RT.Functions.AAdd((__Array)aId, new __Array(new __Usual[] { aObjekt, oSQL.FIELDGET(DbColumnNames._id) }));
					}
					if (__Usual.__InexactNotEquals(pSadzbaPreVymer, __Usual._NIL)) {
						// AScan returns the 1-based position of the first match, or 0 when there
						// is none.
						nInStrPom = XSharp.RT.Functions.AScan(aPredpisPoPolRoku, new __Usual((object)new CodeBlock(new UsualFunction<__Usual, __Usual>(filter.MatchesThreshold), "{|x|x[2]=lsadzba}")));
						if (nInStrPom == 0) {
							// For example, rows with sadzba 10, 10, 20 and predpis 5, 7, 3 produce
							// {2, 10, 12} and {1, 20, 3}.
							XSharp.RT.Functions.AAdd(aPredpisPoPolRoku, new __Array(new __Usual[] { 1, filter.Threshold, sumByte }));
						} else {
							// The 1-based AScan position is shifted to the 0-based indexer here.
							__Array aPolozka = (__Array)aPredpisPoPolRoku[(int)nInStrPom - 1];
							aPolozka[0] = aPolozka[0] + 1;
							aPolozka[2] = (__Float)aPolozka[2] + sumByte;
						}
					}
					oSQL.Skip();
				}

				oSQL.Close();

				Suma = suma_bodov_pes;


				// The groups are joined with CRLF and appended to the values passed in. The count
				// is trimmed, the rate uses Str width 6 and the sum width 12, both with 2
				// decimals. With empty inputs, the example above gives a count text of "2\r\n1".
				if (__Usual.__InexactNotEquals(pSadzbaPreVymer, __Usual._NIL)) {

					for (j = 1; j <= XSharp.RT.Functions.ALen(aPredpisPoPolRoku); j++) {
						if (j > 1) {
							pPocetPreVymer = pPocetPreVymer + "\r\n";
							pSadzbaPreVymer = pSadzbaPreVymer + "\r\n";
							pSumaPreVymer = pSumaPreVymer + "\r\n";
						}

						pPocetPreVymer = pPocetPreVymer + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((__Array)aPredpisPoPolRoku[(int)j - 1])[0]));
						pSadzbaPreVymer = pSadzbaPreVymer + XSharp.RT.Functions.Str(((__Array)aPredpisPoPolRoku[(int)j - 1])[1], 6, 2);
						pSumaPreVymer = pSumaPreVymer + XSharp.RT.Functions.Str(((__Array)aPredpisPoPolRoku[(int)j - 1])[2], 12, 2);
					}
				}
				return true;
			} finally {
				// The finally block runs on every return, including the error and empty-result
				// paths. The nested checks avoid indexing slots that a shorter argument array does
				// not have.
				if (nArgs >= 3) {
					x[2] = Suma;
					if (nArgs >= 5) {
						x[4] = pPocetPreVymer;
						if (nArgs >= 6) {
							x[5] = pSadzbaPreVymer;
							if (nArgs >= 7) {
								x[6] = pSumaPreVymer;
							}
						}
					}
				}
			}
		}

		/// <summary>
		///   p_rodcis  - NIL/Usual/String - ps.rodcis - be
		///   p_rodcis1 - NIL/Usual/String - ps.rodcis1 - be
		///   suma_pok  - navrat: {suma pokut, suma zvysku}
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "p_rodcis", "p_rodcis1" })]
		public static __Usual SumaPokuty(params __Usual[] x) {
			// Works like SumaPenale, but reads the pokuty table and column pokuta, and filters on
			// id_mcasti.
			int nArgs = x == null ? 0 : x.Length;
			__Usual p_rodcis = nArgs < 1 ? __Usual._NIL : x[0];
			__Usual p_rodcis1 = nArgs < 2 ? __Usual._NIL : x[1];
			SQLSelect oSQL;
			string cSel;
			__Array suma_pok;

			cSel = "";

			suma_pok = new __Array(new __Usual[] { 0, 0 });

			MONITOR("****SumaPokuty(p_rodcis,p_rodcis1)", p_rodcis);

			cSel = "select PokutaSuma=sum(pokuta),PoplSuma=sum(zvysok) from pokuty ";
			cSel += " where " + Global.Functions.G_RokPodmienka + " and (";
			cSel = (string)((__Usual)cSel + KSPodmienkaPoc());
			cSel += ")";
			if (__Usual.__InexactNotEquals(p_rodcis1, __Usual._NIL)) {
				cSel += " and rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_rodcis1));
			}
			if (__Usual.__InexactEquals(p_rodcis, __Usual._NIL)) {
				cSel += " and rodcis IN  (" + Global.Functions.EvidStmt + ")";
			} else {
				cSel += " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_rodcis));
			}
			// Unlike the penalty query, this district filter does not depend on GPenale1.
			if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN && Global.Functions.G_ROZDEL > 0) {
				// For Velrifen, any district other than 2 or 31 uses the fixed list 2, 31, 23, 24
				// instead of the selected district.
				if (Global.Functions.G_VERSION == "Velrifen") {
					if (Global.Functions.G_ROZDEL == 2 || Global.Functions.G_ROZDEL == 31) {
						cSel += " and id_mcasti in (2,31)";
					} else {
						cSel += " and id_mcasti in (2,31,23,24)";
					}
				} else {
					if (Global.Functions.G_ROZDEL == 2 || Global.Functions.G_ROZDEL == 31) {
						cSel += " and id_mcasti  in (2,31)";
					} else {
						cSel += " and id_mcasti=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_ROZDEL));
					}
				}
			}
			oSQL = new SQLSelect(cSel, new __Usual((object)Global.Functions.oSpojenie1));
			oSQL.Execute();

			if (!(bool)ShowSelError_xide(false, false, new __Usual((object)oSQL))) {
				XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
				return suma_pok;
			}

			if (__Usual.__InexactNotEquals(oSQL.FIELDGET(DbColumnNames._pokutasuma), __Usual._NIL)) {
				suma_pok[0] = oSQL.FIELDGET(DbColumnNames._pokutasuma);
			}
			if (__Usual.__InexactNotEquals(oSQL.FIELDGET(DbColumnNames._poplsuma), __Usual._NIL)) {
				suma_pok[1] = oSQL.FIELDGET(DbColumnNames._poplsuma);
			}
			oSQL.Close();
			return suma_pok;
		}


		/// <summary>
		///   p_rodcis  - NIL/Usual/String - ps.rodcis - be
		///   p_rodcis1 - NIL/Usual/String - ps.rodcis1 - be
		///   p_ks - NIL/Usual/String - p.ks - be
		///   suma_pol  - navrat: {suma poplatku, presna suma}
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "p_rodcis", "p_rodcis1", "p_ks" })]
		public static __Usual SumaPoplatok(params __Usual[] x) {
			// p_ks is optional and is ignored when it is NIL or empty.
			int nArgs = x == null ? 0 : x.Length;
			__Usual p_rodcis = nArgs < 1 ? __Usual._NIL : x[0];
			__Usual p_rodcis1 = nArgs < 2 ? __Usual._NIL : x[1];
			__Usual p_ks = nArgs < 3 ? __Usual._NIL : x[2];
			string cTable;
			SQLSelect oSQL;
			__Array suma_pol;
			uint i;
			string cAddSel;

			cTable = "";

			// Both elements are running totals across every queried table.
			suma_pol = new __Array(new __Usual[] { 0, 0 });
			cAddSel = "";

			MONITOR("*****SumaPoplatok(p_rodcis)", p_rodcis);

			// G_FORMAT and G_INDKS are read at the same 1-based position as G_PRISTUP, so they
			// need at least as many entries.
			for (i = 1; i <= XSharp.RT.Functions.Len((__Usual)Global.Functions.G_PRISTUP); i++) {
				// From 2013 on, PES, AUP and AUN entries are skipped as well as STA, POZ and BYT.
				if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013) {
					if (__Usual.__InexactEquals(Global.Functions.G_PRISTUP[(int)i - 1], "STA") || __Usual.__InexactEquals(Global.Functions.G_PRISTUP[(int)i - 1], "POZ") ||
							__Usual.__InexactEquals(Global.Functions.G_PRISTUP[(int)i - 1], "BYT") || __Usual.__InexactEquals(Global.Functions.G_PRISTUP[(int)i - 1], "PES") ||
							__Usual.__InexactEquals(Global.Functions.G_PRISTUP[(int)i - 1], "AUP") || __Usual.__InexactEquals(Global.Functions.G_PRISTUP[(int)i - 1], "AUN")) {
						continue;
					}
				} else {
					if (__Usual.__InexactEquals(Global.Functions.G_PRISTUP[(int)i - 1], "STA") || __Usual.__InexactEquals(Global.Functions.G_PRISTUP[(int)i - 1], "POZ") ||
							__Usual.__InexactEquals(Global.Functions.G_PRISTUP[(int)i - 1], "BYT")) {
						continue;
					}
				}
				cTable = XSharp.Core.Functions.AllTrim((string)Global.Functions.G_FORMAT[(int)i - 1]);

				// An entry whose table name is blank after trimming adds nothing.
				if (XSharp.Core.Functions.SLen(cTable) == 0) {
					continue;
				}

				cAddSel = "select PoplSuma=SUM(p_dan),PresnaSuma=SUM(zvysp_dan) from " + cTable;
				if (__Usual.__InexactEquals(p_rodcis, __Usual._NIL)) {
					cAddSel = cAddSel + " where rodcis IN  (" + Global.Functions.EvidStmt + ")";
				} else {
					cAddSel = cAddSel + " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_rodcis));
				}

				if (__Usual.__InexactNotEquals(p_rodcis1, __Usual._NIL)) {
					cAddSel = cAddSel + " and rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_rodcis1));
				}
				if (__Usual.__InexactNotEquals(p_ks, __Usual._NIL) && !XSharp.RT.Functions.Empty(p_ks)) {
					// Single quotes in p_ks are doubled so the value stays inside its SQL string
					// literal.
					cAddSel += " and " + Global.Functions.G_KSPodmienkaIbaKS + "='" + XSharp.Core.Functions.AllTrim((string)p_ks).Replace("'", "''") + "'";
				}
				// This is independent of p_ks, so both conditions on the same column can appear in
				// one query.
				if (Global.Functions.G_KSPodsubor) {
					cAddSel = cAddSel + " and " + Global.Functions.G_KSPodmienkaIbaKS + "='" + XSharp.Core.Functions.AllTrim((string)Global.Functions.G_INDKS[(int)i - 1]) + "'";
				}

				oSQL = new SQLSelect(cAddSel, new __Usual((object)Global.Functions.oSpojenie1));

				oSQL.Execute();
				// A failure partway through the loop returns the totals gathered from the earlier
				// tables.
				if (!(bool)ShowSelError_xide(false, false, new __Usual((object)oSQL))) {
					XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
					return suma_pol;
				}

				if (__Usual.__InexactNotEquals(oSQL.FIELDGET(DbColumnNames._poplsuma), __Usual._NIL)) {
					// A NIL sum leaves the running total unchanged.
					suma_pol[0] = suma_pol[0] + oSQL.FIELDGET(DbColumnNames._poplsuma);
				}
				if (__Usual.__InexactNotEquals(oSQL.FIELDGET(DbColumnNames._presnasuma), __Usual._NIL)) {
					suma_pol[1] = suma_pol[1] + oSQL.FIELDGET(DbColumnNames._presnasuma);
				}
				oSQL.Close();
			}
			return suma_pol;
		}

		
	}
}
