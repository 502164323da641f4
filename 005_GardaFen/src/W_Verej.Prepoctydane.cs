/*
 * Recalculates a tax amount for the current record of a data window from the values in its form
 * controls. It also provides commands to move between records and to switch between form and
 * browse views. ZBPrepocetDane reads the area, dates, relief and three rate tables indexed by
 * position, then picks a formula from the leading one or two characters of the kind field. It
 * applies a percentage relief, subtracts the amount already paid, and either writes the results
 * back into the controls or just returns the tax. The navigation commands move the server's record
 * pointer and then refresh the window through StavRiadok.
 */
using XSharp;
using static XSharp.RT.Functions;
using static Utilities.Functions;

public partial class W_Verej : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu", "poz" })]
	public virtual __Usual ZBPrepocetDane(params __Usual[] args)
	{
		__Usual BezZapisu = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual poz = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		// Number of days in the year G_ROK, counted inclusively: 31.12 minus 01.01 gives 364 in a
		// common year, so 365, or 366 in a leap year.
		int CelyRok = CToD("31.12." + Global.Functions.G_ROK) - CToD("01.01." + Global.Functions.G_ROK) + 1;
		int DNI;
		__Float fyz_sadzbaZB = 0;
		__Float fyzSadzba = 0;
		__Float sadzba = 0;
		__Float ulava = 0;
		__Float dan = 0;
		__Float danvytah = 0;
		__Float cSPOLU;
		__Float vymera;
		string cVyuzitie;
		DNI = (int)oDCDNI.Value;
		ulava = (__Float)oDCulava.Value;
		danvytah = (__Float)oDCMA_DAT.Value;
		cSPOLU = (__Float)oDCspolu.Value;
		vymera = (__Float)oDCVYMERA.Value;
		cVyuzitie = (string)oDCVYUZITIE.Value;
		fyz_sadzbaZB = (__Float)oDCFYZ_MA_DAT.Value;

		// poz is 1-based: poz 3 reads element 2 of each of the three rate tables.
		__Float zakladnaSadzba = (__Float)Global.Functions.G_A_ZAKL[(int)poz - 1];
		__Float parameter1 = (__Float)Global.Functions.G_A_PARAM1[(int)poz - 1];
		__Float parameter2 = (__Float)Global.Functions.G_A_PARAM2[(int)poz - 1];
		// The day count is always derived from the dates, replacing the value read above. Two
		// empty dates give 0, so every day-based formula yields zero. Otherwise the count is
		// inclusive: 01.03 to 31.03 gives 31.
		if (oDCDATUMDO.Value == (__Usual)default(__Date) && oDCDATUMOD.Value == (__Usual)default(__Date))
		{
			DNI = 0;
		}
		else
		{
			DNI = (int)(oDCDATUMDO.Value - oDCDATUMOD.Value + 1);
		}
		// Unlocks rate and days for manual editing only while the correction box is ticked. A
		// recalculation with a NIL first argument still overwrites both fields below.
		if (!(bool)oDCkorekcia.Value)
		{
			oDCSADZBA.ReadOnly = true;
			oDCDNI.ReadOnly = true;
		}
		else
		{
			oDCSADZBA.ReadOnly = false;
			oDCDNI.ReadOnly = false;
		}
		// One-character tests match any kind starting with that letter. Codes such as c1 or k2 are
		// distinguished by their first two characters.
		if (SubStr(oDCdruh.Value, 1, 1) == "a")
		{
			sadzba = zakladnaSadzba;
			danvytah = (__Float)EuroOdsekni(vymera * (__Float)DNI * sadzba);
		}
		else if (SubStr(oDCdruh.Value, 1, 1) == "b")
		{
			sadzba = zakladnaSadzba;
			danvytah = (__Float)EuroOdsekni(EuroOdsekni(vymera * (__Float)DNI * sadzba));
		}
		else if (SubStr(oDCdruh.Value, 1, 2) == "c1")
		{
			// For a whole year, the first unit is taxed at the flat parameter1 and the remaining
			// area at parameter2, kept apart in fyz_sadzbaZB. Example: area 5, parameter1 10,
			// parameter2 2 gives 10 plus 8. A partial year uses area times days times the base
			// rate and no separate part.
			if (DNI == CelyRok)
			{
				sadzba = parameter1;
				fyzSadzba = parameter2;
				danvytah = (__Float)EuroOdsekni((__Float)1 * sadzba);
				fyz_sadzbaZB = (__Float)EuroOdsekni((vymera - (__Float)1) * fyzSadzba);
			}
			else
			{
				sadzba = zakladnaSadzba;
				danvytah = (__Float)EuroOdsekni(vymera * (__Float)DNI * sadzba);
				fyz_sadzbaZB = 0;
			}
		}
		else if (SubStr(oDCdruh.Value, 1, 2) == "c2")
		{
			// Unlike c1, the whole-year branch leaves fyz_sadzbaZB at the value read from its
			// control.
			if (DNI == CelyRok)
			{
				sadzba = parameter1;
				danvytah = (__Float)EuroOdsekni(sadzba);
			}
			else
			{
				sadzba = zakladnaSadzba;
				danvytah = (__Float)EuroOdsekni(vymera * (__Float)DNI * sadzba);
				fyz_sadzbaZB = 0;
			}
		}
		else if (SubStr(oDCdruh.Value, 1, 2) == "c3")
		{
			sadzba = zakladnaSadzba;
			// Ignores the area: days times rate only.
			danvytah = (__Float)EuroOdsekni((__Float)DNI * sadzba);
		}
		else if (SubStr(oDCdruh.Value, 1, 2) == "c4")
		{
			sadzba = zakladnaSadzba;
			danvytah = (__Float)EuroOdsekni(vymera * (__Float)DNI * sadzba);
		}
		else if (SubStr(oDCdruh.Value, 1, 2) == "c5")
		{
			sadzba = zakladnaSadzba;
			danvytah = (__Float)EuroOdsekni(vymera * (__Float)DNI * sadzba);
		}
		else if (SubStr(oDCdruh.Value, 1, 1) == "d")
		{
			sadzba = zakladnaSadzba;
			danvytah = (__Float)EuroOdsekni((vymera * (__Float)DNI * sadzba));
		}
		else if (SubStr(oDCdruh.Value, 1, 1) == "e")
		{
			sadzba = zakladnaSadzba;
			danvytah = (__Float)EuroOdsekni(vymera * (__Float)DNI * sadzba);
		}
		else if (SubStr(oDCdruh.Value, 1, 1) == "f")
		{
			sadzba = zakladnaSadzba;
			danvytah = (__Float)EuroOdsekni(vymera * (__Float)DNI * sadzba);
		}
		else if (SubStr(oDCdruh.Value, 1, 1) == "g")
		{
			// Under 60 days, the base rate is used and the product is not passed through
			// EuroOdsekni. From 60 days on, parameter1 is used with EuroOdsekni.
			if (DNI < 60)
			{
				sadzba = zakladnaSadzba;
				danvytah = vymera * (__Float)DNI * sadzba;
			}
			else
			{
				sadzba = parameter1;
				danvytah = (__Float)EuroOdsekni(vymera * (__Float)DNI * sadzba);
			}
		}
		else if (SubStr(oDCdruh.Value, 1, 1) == "h")
		{
			sadzba = zakladnaSadzba;
			// Days times rate, not passed through EuroOdsekni. Branch i below likewise skips it
			// but includes the area.
			danvytah = (__Float)DNI * sadzba;
		}
		else if (SubStr(oDCdruh.Value, 1, 1) == "i")
		{
			sadzba = zakladnaSadzba;
			danvytah = vymera * (__Float)DNI * sadzba;
		}
		else if (SubStr(oDCdruh.Value, 1, 1) == "j")
		{
			if (DNI == CelyRok)
			{
				sadzba = parameter1;
				fyzSadzba = parameter2;
				danvytah = (__Float)EuroOdsekni((__Float)1 * sadzba);
				fyz_sadzbaZB = (__Float)EuroOdsekni((vymera - (__Float)1) * fyzSadzba);
			}
			else
			{
				fyz_sadzbaZB = 0;
				sadzba = zakladnaSadzba;
				danvytah = (__Float)EuroOdsekni(vymera * (__Float)DNI * sadzba);
			}
		}
		else if (SubStr(oDCdruh.Value, 1, 2) == "k1")
		{
			// The usage format, compared in lower case, scales the base rate: a4 ×1, a3 ×2, a2 ×4,
			// a1 ×8, a0 or ao ×16. Example: base 0.5, "A2", 10 days gives rate 2 and amount 20.
			if (__StringEquals(XSharp.Core.Functions.Lower(cVyuzitie), "a4"))
			{
				sadzba = zakladnaSadzba;
				danvytah = (__Float)EuroOdsekni((__Float)DNI * sadzba);
			}
			else if (__StringEquals(XSharp.Core.Functions.Lower(cVyuzitie), "a3"))
			{
				sadzba = zakladnaSadzba * (__Float)2;
				danvytah = (__Float)EuroOdsekni((__Float)DNI * sadzba);
			}
			else if (__StringEquals(XSharp.Core.Functions.Lower(cVyuzitie), "a2"))
			{
				sadzba = zakladnaSadzba * (__Float)4;
				danvytah = (__Float)EuroOdsekni((__Float)DNI * sadzba);
			}
			else if (__StringEquals(XSharp.Core.Functions.Lower(cVyuzitie), "a1"))
			{
				sadzba = zakladnaSadzba * (__Float)8;
				danvytah = (__Float)EuroOdsekni((__Float)DNI * sadzba);
			}
			else if (__StringEquals(XSharp.Core.Functions.Lower(cVyuzitie), "ao") || __StringEquals(XSharp.Core.Functions.Lower(cVyuzitie), "a0"))
			{
				sadzba = zakladnaSadzba * (__Float)16;
				danvytah = (__Float)EuroOdsekni((__Float)DNI * sadzba);
			}
			else
			{
				// An unknown format shows a message and zeroes the amount, but the calculation and
				// write-back continue.
				OZT("Chyba", "Neexistujúci formát" + cVyuzitie + "\r\n\r\n" + "Formát sa zadáva v položke Účel");
				danvytah = 0;
			}
		}
		else if (SubStr(oDCdruh.Value, 1, 2) == "k2")
		{
			sadzba = zakladnaSadzba;
			// Flat base rate, independent of days and area.
			danvytah = (__Float)EuroOdsekni(sadzba);
		}
		else
		{
			OZT("Chyba", " Neexistujúci) druh " + oDCdruh.Value);
			danvytah = 0;
		}
		// A positive percentage replaces the relief read from the control. Example: amount 100,
		// separate part 20, 25 % gives relief 30 and tax 90. At zero or below, the control's
		// relief is kept.
		if (oDCperc.Value > 0)
		{
			ulava = (danvytah + fyz_sadzbaZB) / (__Float)100 * (__Float)oDCperc.Value;
		}
		dan = (__Float)EuroOdsekni((danvytah + fyz_sadzbaZB) - ulava);
		// Remaining balance: the computed tax minus the amount already paid.
		cSPOLU = (__Float)EuroOdsekni((__Float)((__Usual)dan - oDCuhrp_dan.Value));
		// A NIL first argument writes all results into the controls and returns the displayed tax.
		// Any other value returns the computed tax and leaves the values untouched; the read-only
		// changes above still apply.
		if (BezZapisu.IsNil)
		{
			oDCSADZBA.Value = sadzba;
			oDCDNI.Value = DNI;
			oDCulava.Value = ulava;
			oDCMA_DAT.Value = danvytah;
			oDCP_DAN.Value = dan;
			oDCspolu.Value = cSPOLU;
			oDCVYMERA.Value = vymera;
			oDCFYZ_MA_DAT.Value = fyz_sadzbaZB;
			oDCFYZ_SADZBA.Value = fyzSadzba;
			return oDCP_DAN.Value;
		}
		else
		{
			return dan;
		}
	}
	//----------------------------------------------------------------
	#region ZAZNAMY
	//----------------------------------------------------------------
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oMouseEvent" })]
	public override __Usual MouseButtonDoubleClick(params __Usual[] args)
	{
		__Usual oMouseEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		base.MouseButtonDoubleClick(oMouseEvent);
		bool jeBrowse = (__Symbol)CurrentView == ControlSymbols._browseview;
		// Double-click toggles the view only when the caption lacks "oprava" in any case, since At
		// returns 0 when the text is absent. Form view switches to browse, and browse switches to
		// form.
		if (XSharp.Core.Functions.At("oprava", XSharp.Core.Functions.Lower((string)Caption)) < 1)
		{
			if (!jeBrowse)
			{
				Rôzne_Riadok();
			}
			else
			{
				Rôzne_Obraz();
			}
		}
		return new __Usual(this);
	}
	#endregion
	//----------------------------------------------------------------
	#region BROWSER_FUNKCIE
	//----------------------------------------------------------------
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Obraz(params __Usual[] args)
	{
		ViewAs(ControlSymbols._formview);
		return new __Usual(this);
	}
	//----------------------------------------------------------------
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Riadok(params __Usual[] args)
	{
		// When G_DANZNEHN is set, the oBeldaRix window is hidden before the switch to browse view.
		if (Global.Functions.G_DANZNEHN)
		{
			Send(new __Usual(Global.Functions.oBeldaRix), "Hide");
		}
		ViewAs(ControlSymbols._browseview);
		return new __Usual(this);
	}
	//----------------------------------------------------------------
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Späť(params __Usual[] args)
	{
		// Steps back only when the pointer is not on record 1, then refreshes. In browse view,
		// focus returns to the browser so keyboard navigation continues.
		if (!(IVarGet(__Usual.ToObject(Server), "RECNO") == 1))
		{
			Send(Server, "Skip", -1);
		}
		StavRiadok();
		if ((__Symbol)CurrentView == ControlSymbols._browseview)
		{
			Send(Browser, "SetFocus");
		}
		return new __Usual(this);
	}
	//----------------------------------------------------------------
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] args)
	{
		Send(Server, "GoTop");
		StavRiadok();
		return new __Usual(this);
	}
	//----------------------------------------------------------------
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] args)
	{
		Send(Server, "GoBottom");
		StavRiadok();
		return new __Usual(this);
	}
	//----------------------------------------------------------------
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Dopredu(params __Usual[] args)
	{
		// On the last record, returns at once without skipping or refreshing.
		if (IVarGet(__Usual.ToObject(Server), "recno") == IVarGet(__Usual.ToObject(Server), "RECCOUNT"))
		{
			return new __Usual(this);
		}
		Send(Server, "Skip");
		StavRiadok();
		if ((__Symbol)CurrentView == ControlSymbols._browseview)
		{
			Send(Browser, "SetFocus");
		}
		return new __Usual(this);
	}
	//----------------------------------------------------------------
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Info(params __Usual[] args)
	{
		// In form view, passes the focused field's name. In browse view, passes the name of the
		// browser's current column.
		InfoSQL(new __Usual(this), new __Usual(Global.Functions.oShellOkno), __Usual._NIL, !((__Symbol)CurrentView == ControlSymbols._browseview) ? (__Usual)Global.Functions.pFokusMenoDBFPrem : IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name"));
		return new __Usual(this);
	}
	//----------------------------------------------------------------
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] args)
	{
		// For the payments table named in G_DBUHRADY, compared case-insensitively, the record is
		// identified by id; otherwise by tmst. The work is delegated to oEvidOkno's method of the
		// same name, and NIL is returned instead of the window.
		if (__StringEquals(XSharp.Core.Functions.Lower((string)IVarGet(__Usual.ToObject(Server), "name")), XSharp.Core.Functions.Lower(Global.Functions.G_DBUHRADY)))
		{
			Send(new __Usual(Global.Functions.oEvidOkno), "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "id"));
		}
		else
		{
			Send(new __Usual(Global.Functions.oEvidOkno), "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "tmst"));
		}
		return __Usual._NIL;
	}
	#endregion
	//----------------------------------------------------------------
}
