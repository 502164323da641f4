/*
 * Builds SQL text and runs it through the shared oShellOkno object, and drives an edit form whose
 * inputs and buttons arrive as Clipper-style argument arrays. InsOdpadyZemne inserts one row,
 * keyed by a fresh timestamp, into the table named by G_FORMAT[0] and then journals it. The button
 * handlers insert or update rows in odpady_zoznam, commit or roll back, refill the list through
 * NaplnZoznam and clear the inputs through btnNuluj. btnUpravit copies the selected list item into
 * the inputs and switches the visible buttons to edit mode, and btnOK and btnOpustit switch them
 * back.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static Utilities.Functions;

namespace Z23_pelnevik
{
	public static partial class Functions
	{
		/// <summary>
		/// Returns the timestamp on success, or an empty string when no timestamp was obtained or
		/// the statement failed; a nil first argument is written as 0 in the fifth value.
		/// </summary>
		public static __Usual InsOdpadyZemne(params __Usual[] args)
		{
			__Usual maxrodcis1 = ClipperArg(args, 0);

			string retazec = "";

			__Usual cTS;

			if (IsNil(maxrodcis1))
			{
				maxrodcis1 = 0;
			}

			cTS = ZistiTimeStamp();

			// Stops before any SQL is built, because every row and its journal entry are keyed by
			// this timestamp.
			if (Len(cTS) == 0)
			{
				return retazec;
			}

			// The VALUES list is positional, so the order of the appends below must match the
			// column order of the target table exactly.
			retazec = (string)("insert into " + G_FORMAT[0] + " Values (");

			// TimeStamp
			retazec += "'" + (string)cTS + "',";

			// rodne cislo 5 znakov
			retazec += AllTrim(Str(G_RODCIS, 5)) + ",' ','";

			// ksymbol 750
			retazec += G_KSYMBOL + "','";

			// pravo 3
			retazec += G_PRAV + "',";

			// ulohy 5
			retazec += AllTrim(Str(maxrodcis1)) + ",'";

			// rok
			retazec += A_ROK + "','";

			// ulica

			retazec += SqlText(G_ULICA) + "',1,' ',0,";

			// obhluk
			retazec += "0,0,0,0,0,0,0" + ",'";

			retazec += SqlText(AllTrim(G_PRIEZV)) + "',' '";     // priezviskoo
			retazec += ",'" + DToC(Today()) + "',0,0";   // datum 
			retazec += ",'01.01." + G_ROK + "','31.12." + G_ROK + "'";    // k-dni
			retazec += ",0,0,' ',0,0,0";			// poles
			retazec += ",' ','.F.',0,0,0,0";			// poles
			retazec += ",''";						// poznamka
			retazec += ",'',''";						// poznamka
			retazec += ")";

			// On failure the caller gets an empty string and no journal entry is written.
			if (!(bool)Send(oShellOkno, "StmtExec", retazec))
			{
				retazec = "";
				return retazec;
			}

			// Runs only after the insert succeeded, under the same timestamp as the new row.
			Send(oShellOkno, "P_Zurnal", cTS, CCODE, G_RODCIS, "N", "M", "odpady", 0);

			return cTS;
		}

		/// <summary>
		/// The argument order is priezv, meno, datnar, ulica, rc, poznamka, and every caller must
		/// pass the inputs in this order.
		/// </summary>
		public static __Usual btnNuluj(params __Usual[] args)
		{
			__Usual oDCpriezv1 = ClipperArg(args, 0);
			__Usual oDCmeno1 = ClipperArg(args, 1);
			__Usual oDCdatnar1 = ClipperArg(args, 2);
			__Usual oDCulica1 = ClipperArg(args, 3);
			__Usual oDCrc = ClipperArg(args, 4);
			__Usual oDCpoznamka = ClipperArg(args, 5);

			PutIVar(oDCpriezv1, "value", "");
			PutIVar(oDCmeno1, "value", "");
			PutIVar(oDCdatnar1, "value", "");
			PutIVar(oDCulica1, "value", "");
			PutIVar(oDCrc, "value", "");
			PutIVar(oDCpoznamka, "value", "");
			return __Usual._NIL;
		}

		/// <summary>
		/// Saves the row whose idzoznam btnUpravit loaded into the form.
		/// </summary>
		public static __Usual btnOK(params __Usual[] args)
		{
			__Usual pzoznamview = ClipperArg(args, 0);
			__Usual oDCpriezv1 = ClipperArg(args, 1);
			__Usual oDCmeno1 = ClipperArg(args, 2);
			__Usual oDCdatnar1 = ClipperArg(args, 3);
			__Usual oDCulica1 = ClipperArg(args, 4);
			__Usual oDCrc = ClipperArg(args, 5);
			__Usual oDCpoznamka = ClipperArg(args, 6);
			__Usual oDCidzoznam = ClipperArg(args, 7);
			__Usual oDCtmst = ClipperArg(args, 8);
			__Usual oCCbtnPridat = ClipperArg(args, 9);
			__Usual oCCbtnVymazat = ClipperArg(args, 10);
			__Usual oCCbtnUpravit = ClipperArg(args, 11);
			__Usual oCCbtnOK = ClipperArg(args, 12);
			__Usual oCCbtnOpustit = ClipperArg(args, 13);

			string cS = "";

			bool l_ok;

			// The check fails only when both fields are empty, so either one alone is enough.
			if (Empty(GetIVar(oDCpriezv1, "value")) && Empty(GetIVar(oDCmeno1, "value")))
			{
				OZT("Chyba", "Nezadané údaje pre operáciu Upraviť - zadajte priezvisko a meno");
				return __Usual._NIL;
			}

			// With G_ROK "2012" the table is odpady_zoznam2012, and with "2011" it is plain
			// odpady_zoznam.
			cS = "update odpady_zoznam" + (G_ROK == "2011" ? "" : G_ROK) + " set ";
			cS += "priezv='" + SqlText((string)PrveVelke(GetIVar(oDCpriezv1, "value"))) + "'";
			cS += ",meno='" + SqlText((string)PrveVelke(GetIVar(oDCmeno1, "value"))) + "'";

			// Ordinal comparison of the first displayed character: a blank (0x20) sorts below "0"
			// (0x30), so an empty date becomes ten spaces, and a leading digit takes the date
			// value.
			if (string.CompareOrdinal((string)SubStr(GetIVar(oDCdatnar1, "CurrentText"), 1, 1), "0") < 0)
			{
				cS += ",datnar='" + Space(10) + "'";
			}
			else
			{
				cS += ",datnar='" + AllTrim(DToC((__Date)GetIVar(oDCdatnar1, "value"))) + "'";
			}
			cS += ",ulica='" + SqlText((string)PrveVelke(GetIVar(oDCulica1, "value"))) + "'";
			cS += ",rc='" + SqlText((string)GetIVar(oDCrc, "value")) + "'";
			cS += ",poznamka='" + SqlText((string)GetIVar(oDCpoznamka, "value")) + "'";

			// idzoznam is inserted as a bare number, not quoted text.
			cS += " where idzoznam=" + AllTrim(Str(GetIVar(oDCidzoznam, "value")));

			l_ok = (bool)Send(oShellOkno, "StmtExec", cS);

			if (!l_ok)
			{
				// The buttons and inputs are left unchanged, so the form stays in edit mode with
				// the user's values.
				Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			else
			{
				Send(oShellOkno, "Commit");

				// The list is refilled for the current tmst before the form is reset.
				NaplnZoznam(GetIVar(oDCtmst, "value"), pzoznamview);

				Send(oCCbtnPridat, "show");
				Send(oCCbtnVymazat, "show");
				Send(oCCbtnUpravit, "show");
				Send(oCCbtnOK, "hide");
				Send(oCCbtnOpustit, "hide");

				btnNuluj(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka);
				return __Usual._NIL;
			}
		}

		/// <summary>
		/// Cancels an edit without touching the database and restores the same button state that a
		/// successful btnOK leaves.
		/// </summary>
		public static __Usual btnOpustit(params __Usual[] args)
		{
			__Usual oDCpriezv1 = ClipperArg(args, 0);
			__Usual oDCmeno1 = ClipperArg(args, 1);
			__Usual oDCdatnar1 = ClipperArg(args, 2);
			__Usual oDCulica1 = ClipperArg(args, 3);
			__Usual oDCrc = ClipperArg(args, 4);
			__Usual oDCpoznamka = ClipperArg(args, 5);
			__Usual oCCbtnPridat = ClipperArg(args, 6);
			__Usual oCCbtnVymazat = ClipperArg(args, 7);
			__Usual oCCbtnUpravit = ClipperArg(args, 8);
			__Usual oCCbtnOK = ClipperArg(args, 9);
			__Usual oCCbtnOpustit = ClipperArg(args, 10);

			Send(oCCbtnPridat, "show");
			Send(oCCbtnVymazat, "show");
			Send(oCCbtnUpravit, "show");
			Send(oCCbtnOK, "hide");
			Send(oCCbtnOpustit, "hide");

			btnNuluj(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka);

			return __Usual._NIL;
		}

		/// <summary>
		/// Inserts a new row; the buttons are not toggled because adding happens outside edit mode.
		/// </summary>
		public static __Usual btnPridat(params __Usual[] args)
		{
			__Usual pZoznamview = ClipperArg(args, 0);
			__Usual oDCpriezv1 = ClipperArg(args, 1);
			__Usual oDCmeno1 = ClipperArg(args, 2);
			__Usual oDCdatnar1 = ClipperArg(args, 3);
			__Usual oDCulica1 = ClipperArg(args, 4);
			__Usual oDCrc = ClipperArg(args, 5);
			__Usual oDCpoznamka = ClipperArg(args, 6);
			__Usual oDCtmst = ClipperArg(args, 7);

			string cS = "";
			bool l_ok;
			__Usual cTS;

			cTS = ZistiTimeStamp();

			// Aborts with a message when ZistiTimeStamp returns NIL.
			if (IsNil(cTS))
			{
				OZT("Chyba", "Nulové TimeStamp");
				return __Usual._NIL;
			}

			if (Empty(GetIVar(oDCpriezv1, "value")) && Empty(GetIVar(oDCmeno1, "value")))
			{
				OZT("Chyba", "Nezadané údaje pre operáciu Pridať - zadajte priezvisko a meno");
				return __Usual._NIL;
			}

			// Column order is tmst, priezv, meno, datnar, rc, ulica, poznamka, so rc comes before
			// ulica here, unlike the argument order.
			cS = "insert into odpady_zoznam" + (G_ROK == "2011" ? "" : G_ROK) + " values(";
			cS += "'" + SqlText((string)GetIVar(oDCtmst, "value")) + "'";
			cS += ",'" + SqlText((string)PrveVelke(GetIVar(oDCpriezv1, "value"))) + "'";
			cS += ",'" + SqlText((string)PrveVelke(GetIVar(oDCmeno1, "value"))) + "'";

			if (string.CompareOrdinal((string)SubStr(GetIVar(oDCdatnar1, "CurrentText"), 1, 1), "0") < 0)
			{
				cS += ",'" + Space(10) + "'";
			}
			else
			{
				cS += ",'" + DToC((__Date)GetIVar(oDCdatnar1, "value")) + "'";
			}
			cS += ",'" + SqlText((string)GetIVar(oDCrc, "value")) + "'";
			cS += ",'" + SqlText((string)GetIVar(oDCulica1, "value")) + "'";
			cS += ",'" + SqlText((string)GetIVar(oDCpoznamka, "value")) + "'";
			cS += ")";

			l_ok = (bool)Send(oShellOkno, "StmtExec", cS);

			if (!l_ok)
			{
				Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			else
			{
				Send(oShellOkno, "Commit");

				NaplnZoznam(GetIVar(oDCtmst, "value"), pZoznamview);

				btnNuluj(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka);
				return __Usual._NIL;
			}
		}

		/// <summary>
		/// Arguments are ordered differently from btnOK: rc comes before datnar here.
		/// </summary>
		public static __Usual btnUpravit(params __Usual[] args)
		{
			__Usual oDCZoznamView = ClipperArg(args, 0);
			__Usual oDCidzoznam = ClipperArg(args, 1);
			__Usual oDCpriezv1 = ClipperArg(args, 2);
			__Usual oDCmeno1 = ClipperArg(args, 3);
			__Usual oDCrc = ClipperArg(args, 4);
			__Usual oDCdatnar1 = ClipperArg(args, 5);
			__Usual oDCulica1 = ClipperArg(args, 6);
			__Usual oDCpoznamka = ClipperArg(args, 7);
			__Usual oCCbtnPridat = ClipperArg(args, 8);
			__Usual oCCbtnVymazat = ClipperArg(args, 9);
			__Usual oCCbtnUpravit = ClipperArg(args, 10);
			__Usual oCCbtnOK = ClipperArg(args, 11);
			__Usual oCCbtnOpustit = ClipperArg(args, 12);

			ListViewItem oLVItem;
			// Controls

			oLVItem = (ListViewItem)__Usual.ToObject(Send(oDCZoznamView, "GetSelectedItem"));

			// GetSelectedItem yields null when no row is selected.
			if (oLVItem == null)
			{
				OZT("Chyba", "Neoznačená položka");
				return __Usual._NIL;
			}

			// Columns are read by the PocetVietRecord indexes, and idzoznam filled here is what
			// btnOK's where clause uses.
			PutIVar(oDCidzoznam, "value", oLVItem.GetText(PocetVietRecord._idzoznam));
			PutIVar(oDCpriezv1, "value", oLVItem.GetText(PocetVietRecord._priezv));
			PutIVar(oDCpriezv1, "value", oLVItem.GetText(PocetVietRecord._priezv));
			PutIVar(oDCmeno1, "value", oLVItem.GetText(PocetVietRecord._meno));
			PutIVar(oDCrc, "value", oLVItem.GetText(PocetVietRecord._rc));
			PutIVar(oDCdatnar1, "value", oLVItem.GetText(PocetVietRecord._datnar));
			PutIVar(oDCulica1, "value", oLVItem.GetText(PocetVietRecord._ulica));
			PutIVar(oDCpoznamka, "value", oLVItem.GetText(PocetVietRecord._poznamka));


			// Only OK and Opustit remain visible, so the user must finish or cancel the edit
			// before adding, deleting or editing another row.
			Send(oCCbtnPridat, "hide");
			Send(oCCbtnVymazat, "hide");
			Send(oCCbtnUpravit, "hide");
			Send(oCCbtnOK, "show");
			Send(oCCbtnOpustit, "show");

			return __Usual._NIL;
		}

		/// <summary>
		/// An omitted trailing argument comes back as NIL, the way Clipper treats missing
		/// parameters, so callers may pass fewer values.
		/// </summary>
		private static __Usual ClipperArg(__Usual[] args, int index)
		{
			if (args == null || args.Length <= index)
			{
				return __Usual._NIL;
			}
			return args[index];
		}

		private static __Usual GetIVar(__Usual control, string ivar)
		{
			// Late-bound read of a named property on the object inside the usual.
			return IVarGet(__Usual.ToObject(control), ivar);
		}

		private static void PutIVar(__Usual control, string ivar, __Usual value)
		{
			IVarPut(__Usual.ToObject(control), ivar, value);
		}

		/// <summary>
		/// Doubles each single quote so the text stays inside a quoted SQL literal, for example
		/// O'Neil becomes O''Neil; null becomes an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
	}
}
