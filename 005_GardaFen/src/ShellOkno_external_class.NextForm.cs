/*
 * Lets the user pick an XML batch and gives the matching records in the doklady table a delivery
 * date. ImportNextForm fills two parallel arrays: identifiers in lai and date strings in laz. Each
 * identifier is looked up for year G_ROK with ks 13 or 02. Only records with an empty datdor are
 * updated and committed one at a time. Identifiers that are not found are reported together, and
 * then the batch file is moved into the GNextForm folder by copying and then erasing it.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static Global.Functions;
using static Utilities.Functions;
using static GardaFen.Functions;

public partial class ShellOkno_external_class : ShellOkno
{
	[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public ShellOkno_external_class(params __Usual[] x) : base(x)
	{
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NastavDatumDoruceniaNextForm(params __Usual[] x)
	{
		__Array lai = default;
		__Array laz = default;
		string lcTmst = "";
		string lcCond = "";
		string lcCMD = "";
		string lcPom = "";
		string lcMenonext = "";
		string lcPomStr = "";
		string ldOldDatDor = "";
		string lcPomStrCHYBY = "";
		int lnPom;
		uint lnmiesta;
		__Date ldNewDatDor, ldDatPr1;

		OpenDialog loDialog = new OpenDialog(new __Usual((object)this), "*.xml");
		loDialog.Show();
		lcMenonext = (string)loDialog.FileName;

		// The arrays are wrapped by reference so that ImportNextForm can fill them, and they are
		// read back afterwards.
		__Usual[] laImport = { new __Usual(lai, true), new __Usual(laz, true), lcMenonext };
		__Usual llImported = ImportNextForm(laImport);
		lai = (__Array)laImport[0];
		laz = (__Array)laImport[1];

		if (!(bool)llImported)
		{
			OZT("Upozornenie", "Načítanie dávky " + lcMenonext + " sa nevykonalo");
			return false;
		}
		else
		{
			lcPomStrCHYBY = "";

			// Arrays are 1-based in the loop but indexed 0-based here, and the same index pairs
			// lai with laz.
			for (lnPom = 1; lnPom <= Len(lai); lnPom++)
			{
				lcPom = (string)lai[lnPom - 1];
				// This keeps the text between the first and second "/": "A/123/x" gives "123/x",
				// At returns 4, and SubStr(…,1,3) gives "123".
				lnmiesta = XSharp.Core.Functions.At("/", lcPom);
				if (lnmiesta != 0)
				{
					lcPom = SubStr(lcPom, lnmiesta + 1);
				}
				lnmiesta = XSharp.Core.Functions.At("/", lcPom);
				lcPom = SubStr(lcPom, 1, lnmiesta - 1);
				lcCond = "a_rok='" + G_ROK + "'";
				lcCond += " and ks in ('13','02')";
				lcCond += " and cisposta='" + EscapeSql(lcPom) + "'";
				// Both lookups use the same condition, and tmst later identifies the row to
				// update.
				lcTmst = (string)SelectValueString("doklady", "tmst", lcCond);
				ldOldDatDor = (string)SelectValueString("doklady", "datdor", lcCond);

				if (!Empty(lcTmst))
				{
					if (Empty(ldOldDatDor))
					{
						// From 2018 the legal-effect date is the delivery date plus 30 days, and
						// before that plus 15. The result is then passed through
						// DatumPravoplatnostiPosuv.
						if (Val(G_ROK) >= 2018)
						{
							ldNewDatDor = CToD((string)laz[lnPom - 1]) + 30;
						}
						else
						{
							ldNewDatDor = CToD((string)laz[lnPom - 1]) + 15;
						}
						ldNewDatDor = (__Date)DatumPravoplatnostiPosuv(ldNewDatDor);
						ldDatPr1 = ldNewDatDor + 15;
						ldDatPr1 = (__Date)DatumPravoplatnostiPosuv(ldDatPr1);
						lcCMD = "update doklady set datdor='" + EscapeSql((string)laz[lnPom - 1]) + "',";
						lcCMD += "datprav1='" + DToC(ldDatPr1) + "',";
						lcCMD += "datprav='" + DToC(ldNewDatDor) + "'";
						lcCMD += " where tmst='" + EscapeSql(lcTmst) + "'";
						__Usual loShell = new __Usual((object)oShellOkno);
						// If one update fails, that row is rolled back and the batch stops, but
						// earlier rows stay committed.
						if (!(bool)Send(loShell, "StmtExec", lcCMD))
						{
							Send(loShell, "Rollback");
							return false;
						}
						else
						{
							Send(loShell, "Commit");
							ZapisDatdorDoSplatky(__Usual._NIL, __Usual._NIL, CToD((string)laz[lnPom - 1]), ldDatPr1, lcTmst);
							if (GZapisDatdorPovoleny) { ZapisDatdorDoRegistratury(CToD((string)laz[lnPom - 1]), lcTmst); }
						}
					}
				}
				else
				{
					lcPomStrCHYBY = lcPomStrCHYBY + "Číslo podania " + (string)lai[lnPom - 1] + " sa nenašlo" + "\r\n";
				}
			}
			if (!Empty(lcPomStrCHYBY))
			{
				OZT("Upozornenie", lcPomStrCHYBY);
			}
			lcPomStr = lcMenonext;
			// This strips at most ten directory levels, for example "C:\d\f.xml" becomes "f.xml".
			for (lnPom = 1; lnPom <= 10; lnPom++)
			{
				lnmiesta = XSharp.Core.Functions.At("\\", lcPomStr);
				if (lnmiesta != 0)
				{
					lcPomStr = SubStr(lcPomStr, lnmiesta + 1);
				}
				else
				{
					break;
				}
			}

			// The source file is erased only after the copy succeeds.
			if (!XSharp.Core.Functions.FCopy(lcMenonext, GNextForm + "\\" + lcPomStr))
			{
				OZT("Upozornenie", "Odloženie dávky " + lcMenonext + " do "
					+ GNextForm + "\\" + lcPomStr + " sa nevykonalo, vymazanie dávky sa nevykoná");
				return false;
			}
			else
			{
				if (!XSharp.Core.Functions.FErase(lcMenonext))
				{
					OZT("Upozornenie", "Vymazanie dávky " + lcMenonext + " sa nevykonalo");
				}
				else
				{
					OZT("Upozornenie", "Načítanie dávky " + lcPomStr + " je ukončené");
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Doubles single quotes for SQL literals and passes null through.
	/// </summary>
	private static string EscapeSql(string value)
	{
		return value == null ? null : value.Replace("'", "''");
	}
}
