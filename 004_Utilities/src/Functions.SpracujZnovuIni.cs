/*
 * Loads a block of settings text through Vrat_Dap_ini and copies its keys into shared globals on
 * Global.Functions, picking each value out with VYB_PARAM. The order of steps matters because some
 * defaults are built from globals set just before them: TlacVzor feeds TlacVzorZakladneVzory and
 * AdresaCSV, and posta feeds ZAPISDATDORPOVOLENY. G_THINK is read in several places before the
 * BlokujTHINK step can change it. The method returns false when no settings text is found and NIL
 * after a full pass. A full pass can end by writing the raw text out to a per-code ini file.
 */
using XSharp.RT;
using Global;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

namespace Utilities {
public static partial class Functions
{
	public static __Usual SpracujZnovuIni(params __Usual[] x)
	{
		// The empty start value is replaced right away, and an empty result from Vrat_Dap_ini ends
		// the method early.
		var t = "";

		// Turns SQL printing on for every G_VERSION but one, before the settings text is checked.
		// It stays set even when the method returns false, and the TlacCezSQL key further down can
		// still override it.
		if (!__StringEquals(Global.Functions.G_VERSION, "Staré Mesto"))
		{
			Global.Functions.G_Tlac_cez_SQL = true;
		}

		// The whole settings text is kept in t, and every key below is looked up in it again with
		// VYB_PARAM rather than parsed once.
		t = (string) Vrat_Dap_ini("SpracujZnovuIni");
		if (Empty(t))
		{
			// Callers can tell this false apart from the NIL returned after a full pass.
			return false;
		}

		// Most keys follow this guard: an empty or missing value leaves the global as it already
		// was, so an earlier value survives a rerun.
		if (!Empty(VYB_PARAM("EmailStatus",t)))
		{
			Global.Functions.GEmailStatus = (string) VYB_PARAM("EmailStatus",t);
		}

		if (!Empty(VYB_PARAM("EmailName",t)))
		{
			Global.Functions.GEmailName = (string) VYB_PARAM("EmailName",t);
		}

		if (!Empty(VYB_PARAM("EmailPassword",t)))
		{
			Global.Functions.GEmailPassword = (string) VYB_PARAM("EmailPassword",t);
		}

		if (!Empty(VYB_PARAM("EmailSmtp",t)))
		{
			Global.Functions.GEmailSmtp = (string) VYB_PARAM("EmailSmtp",t);
		}

		if (!Empty(VYB_PARAM("EmailPort",t)))
		{
			Global.Functions.GEmailPort = (int) Val((string) VYB_PARAM("EmailPort",t));
		}

		if (!Empty(VYB_PARAM("EmailSSL",t)))
		{
			Global.Functions.GEmailSSL = (bool) VYB_PARAM("EmailSSL",t);
		}

		// Empty is also true for NIL, so this makes sure GEmailSSL is a real logical false when no
		// EmailSSL value was ever given.
		if (Empty(Global.Functions.GEmailSSL))
		{
			Global.Functions.GEmailSSL = false;
		}

		if (!Empty(VYB_PARAM("EmailFrom",t)))
		{
			Global.Functions.GEmailFrom = (string) VYB_PARAM("EmailFrom",t);
		}

		if (!Empty(VYB_PARAM("EmailTo",t)))
		{
			Global.Functions.GParamEmailTo = (string) VYB_PARAM("EmailTo",t);
		}

		if (!Empty(VYB_PARAM("Govis",t)))
		{
			// Yes/no keys are matched against "ano" with the runtime's inexact string equality;
			// any other non-empty value sets the flag false.
			Global.Functions.G_Govis=__Usual.__InexactEquals(VYB_PARAM("Govis",t),"ano");
		}

		if (!Empty(VYB_PARAM("Central address",t)))
		{
			Global.Functions.G_CA=(bool)VYB_PARAM("Central address",t);
		}

		if (!Empty(VYB_PARAM("WordReplace",t)))
		{
			Global.Functions.G_WordReplace=__Usual.__InexactEquals(VYB_PARAM("WordReplace",t),"ano");
		}

		if (!Empty(VYB_PARAM("Http",t)))
		{
			Global.Functions.GHttp=(string)VYB_PARAM("Http",t);
		}

		if (!Empty(VYB_PARAM("Http1",t)))
		{
			Global.Functions.GHttp1=(string)VYB_PARAM("Http1",t);
		}

		// TlacTest takes priority over TlacVzor and is logged so a test directory is not used
		// unnoticed; without TlacTest, TlacVzor is assigned even when it is blank.
		if (!Empty(VYB_PARAM("TlacTest",t)))
		{
			Global.Functions.G_TlacVzor=(string)VYB_PARAM("TlacTest",t);
			LogMessage(Global.Functions.G_TlacVzor,"G_TlacVzor v INI je nastavený na testovací adresár");
		}
		else
		{
			Global.Functions.G_TlacVzor=(string)VYB_PARAM("TlacVzor",t);
		}

		if (!Empty(VYB_PARAM("TlacDMS",t)))
		{
			Global.Functions.G_TlacDMS=(string)VYB_PARAM("TlacDMS",t);
			// In G_THINK mode any non-empty DMS path is replaced by a fixed local directory.
			// G_THINK here is the value before the BlokujTHINK step below.
			if (Global.Functions.G_THINK && !Empty(Global.Functions.G_TlacDMS))
			{
				Global.Functions.G_TlacDMS="c:\\dms";
			}
		}

		if (!Empty(VYB_PARAM("TlacVzorZakladneVzory",t)))
		{
			Global.Functions.G_TlacVzorZakladneVzory=(string)VYB_PARAM("TlacVzorZakladneVzory",t);
		}
		else
		{
			// Falls back to G_TlacVzor, which is why TlacVzor has to be assigned above this point.
			Global.Functions.G_TlacVzorZakladneVzory=Global.Functions.G_TlacVzor;
		}

        if (Global.Functions.G_THINK)
        {
            // In G_THINK mode the print program is cleared, so the file check below is skipped.
            Global.Functions.G_TlacProgram = "";
		}
		else
		{
			Global.Functions.G_TlacProgram=(string)VYB_PARAM("TlacProgram",t);
		}

		// A missing print program is only logged; the path is kept and the method goes on.
		if (!Empty(Global.Functions.G_TlacProgram) && !File(Global.Functions.G_TlacProgram))
		{
			LogMessage("Upozornenie","Zadaný tlačový program "+Global.Functions.G_TlacProgram+" neexistuje.");
		}

		// From here the values are assigned without an emptiness guard, so a rerun overwrites
		// earlier values with whatever the settings text holds now.
		Global.Functions.G_EditProgram=(string)VYB_PARAM("EditProgram",t);

		Global.Functions.G_KodObce=(string)VYB_PARAM("KodObce",t);

		Global.Functions.G_NazovUradu=(string)VYB_PARAM("NazovUradu",t);
		Global.Functions.G_UlicaUradu=(string)VYB_PARAM("UlicaUradu",t);
		Global.Functions.G_PscMestoUradu=(string)VYB_PARAM("PscMestoUradu",t);
		Global.Functions.G_IcoUradu=(string)VYB_PARAM("IcoUradu",t);
		Global.Functions.G_MENO_STAROSTU=(string)VYB_PARAM("MENO_STAROSTU",t);

		Global.Functions.G_DEBUGWRITE=(string)VYB_PARAM("DEBUGWRITE",t);

		// This flag is recomputed on every call, unlike the guarded flags further down.
		Global.Functions.G_Tlaclib1=__Usual.__InexactEquals(VYB_PARAM("Tlaclib1",t),"ano");

		Global.Functions.G_EuroDHM=(string)VYB_PARAM("EuroDHM",t);
		// A blank value defaults to "D". A non-blank value other than "D", "H" or "M", for example
		// "X", is logged and also replaced by "D".
		if (Empty(Global.Functions.G_EuroDHM))
		{
			Global.Functions.G_EuroDHM="D";
		}
		else
		{
			// Parameter je asi chybný, naplní sa to D
			if (!(Global.Functions.G_EuroDHM=="D" || Global.Functions.G_EuroDHM=="H" || Global.Functions.G_EuroDHM=="M"))
			{
				LogMessage("EuroDHM="+Global.Functions.G_EuroDHM,"Chybné EuroDHM v DaP.ini (nastaví sa automaticky na D)");
				Global.Functions.G_EuroDHM="D";
			}
		}

		// At returns 0 when the text "TempTxt=" is absent. An absent key gives the hard-coded
		// default, while a key that is present but blank gives "." instead.
		if (At((string)"TempTxt=",t)==0)
		{
			Global.Functions.G_TEMP_TXT="c:\\tlac\\hrmtlac";
		}
		else
		{
			Global.Functions.G_TEMP_TXT=(string)VYB_PARAM("TempTxt",t);
			if (Empty(Global.Functions.G_TEMP_TXT))
			{
				Global.Functions.G_TEMP_TXT=".";
			}

		}

		// Same rule as TempTxt: an absent key gives the fixed default and a blank one gives ".".
		if (At((string)"TempRpt=",t)==0)
		{
			Global.Functions.G_TEMP_RPT="c:\\tlac\\hrmtlac";
		}
		else
		{
			Global.Functions.G_TEMP_RPT=(string)VYB_PARAM("TempRpt",t);
			if (Empty(Global.Functions.G_TEMP_RPT))
			{
				Global.Functions.G_TEMP_RPT=".";
			}

		}

        // TempHrm is only assigned when its key text is present, even if the value is blank;
        // otherwise the previous value is kept.
        if (At((string)"TempHrm=", t) != 0)
        {
            Global.Functions.G_TEMP_HRM =(string) VYB_PARAM("TempHrm", t);
        }

        // Unlike TempTxt and TempRpt, both an absent and a blank TempTlac end up as the same fixed
        // directory.
        if (At((string)"TempTlac=",t)==0)
		{
			Global.Functions.G_TEMP_TLAC="c:\\tlac";
		}
		else
		{
			Global.Functions.G_TEMP_TLAC=(string)VYB_PARAM("TempTlac",t);
			if (Empty(Global.Functions.G_TEMP_TLAC))
			{
				Global.Functions.G_TEMP_TLAC="c:\\tlac";
			}

		}

		if (!Empty(VYB_PARAM("NextForm",t)))
		{
			Global.Functions.GNextForm=(string)VYB_PARAM("NextForm",t);
		}

		if (!Empty(VYB_PARAM("DBUhrady",t)))
		{
			Global.Functions.G_DBUHRADY = (string)VYB_PARAM("DBUhrady",t);
		}

		Global.Functions.G_NazovProgramu=(string)VYB_PARAM("NazovProgramu",t);

		Global.Functions.G_Zmena_poplatnika_pre_poplatok=__Usual.__InexactEquals(VYB_PARAM("Zmena_poplatnika_pre_poplatok",t),"ano");

		Global.Functions.G_BYT_DOVOD_OSL= (string) VYB_PARAM("BYT_DOVOD_OSL",t);

		Global.Functions.G_BlokujZoznam=__Usual.__InexactEquals(VYB_PARAM("BlokujZoznam",t),"ano");

		Global.Functions.G_SETTABSTOP_PODIEL=__Usual.__InexactEquals(VYB_PARAM("SETTABSTOP_PODIEL",t),"ano");

		if (!Empty(VYB_PARAM("MONITOR1",t)))
		{
			Global.Functions.G_MONITOR1=__Usual.__InexactEquals(VYB_PARAM("MONITOR1",t),"ano");
		}

		if (!Empty(VYB_PARAM("MONITOR",t)))
		{
			Global.Functions.G_MONITOR=__Usual.__InexactEquals(VYB_PARAM("MONITOR",t),"ano");
		}

		if (!Empty(VYB_PARAM("Farby",t)))
		{
			Global.Functions.GFarby=__Usual.__InexactEquals(VYB_PARAM("Farby",t),"ano");
		}

		// Any non-empty posta value both turns G_POSTA on and names its database. The
		// ZAPISDATDORPOVOLENY default below depends on G_POSTA.
		if (!Empty(VYB_PARAM("posta",t)))
		{
			Global.Functions.G_POSTA=true;
			Global.Functions.G_POSTA_DATABAZA=(string)VYB_PARAM("posta",t);
		}

		if (!Empty(VYB_PARAM("uctzdroj",t)))
		{
			Global.Functions.SQL_UCTZDROJ=(string)VYB_PARAM("uctzdroj",t);
		}

		if (!Empty(VYB_PARAM("Urok1",t)))
		{
			Global.Functions.GUrok1=__Usual.__InexactEquals(VYB_PARAM("Urok1",t),"ano");
		}

		if (!Empty(VYB_PARAM("Penale1",t)))
		{
			Global.Functions.GPenale1=__Usual.__InexactEquals(VYB_PARAM("Penale1",t),"ano");
		}

		if (!Empty(VYB_PARAM("AktualizujEvidpoplzEvidobyv",t)))
		{
			Global.Functions.GaktualizujEvidpoplzEvidobyv=__Usual.__InexactEquals(VYB_PARAM("AktualizujEvidpoplzEvidobyv",t),"ano");
		}

		if (!Empty(VYB_PARAM("ZapniOZTT",t)))
		{
			Global.Functions.GZapniOZTT=__Usual.__InexactEquals(VYB_PARAM("ZapniOZTT",t),"ano");
		}

		if (!Empty(VYB_PARAM("AutomatickeVytvorenieDokladu",t)))
		{
			Global.Functions.GAutomatickeVytvorenieDokladu=__Usual.__InexactEquals(VYB_PARAM("AutomatickeVytvorenieDokladu",t),"ano");
		}

		if (!Empty(VYB_PARAM("KontrolaSplatnosti",t)))
		{
			Global.Functions.GKontrolaSplatnosti=(string)VYB_PARAM("KontrolaSplatnosti",t);
		}

		if (!Empty(VYB_PARAM("PriamyZapisDoPosty",t)))
		{
			Global.Functions.GPriamyZapisDoPosty=(string)VYB_PARAM("PriamyZapisDoPosty",t);
		}

		if (!Empty(VYB_PARAM("PES_ZANIK",t)))
		{
			// PES_ZANIK is lower-cased and compared exactly, so "ANO" counts as yes here. The
			// other flags rely on inexact comparison instead.
			Global.Functions.GPesZanik=__StringEquals(Lower((string)VYB_PARAM("PES_ZANIK",t)),"ano");
		}

		if (!Empty(VYB_PARAM("TlacCezSQL",t)))
		{
			Global.Functions.G_Tlac_cez_SQL = __Usual.__InexactEquals(VYB_PARAM("TlacCezSQL",t),"ano");
		}

		// Val turns non-numeric text into 0, which the step below then treats as unset.
		if (!Empty(VYB_PARAM("MaxPocetDniPreUrok",t)))
		{
			Global.Functions.GMaxPocetDniPreUrok=(int) Val((string) VYB_PARAM("MaxPocetDniPreUrok",t));
		}

		// Zero, from a missing key or a non-numeric value, is replaced by one of two fixed
		// defaults chosen by G_VERSION.
		if (Empty(Global.Functions.GMaxPocetDniPreUrok))
		{
			if (__StringEquals(Global.Functions.G_VERSION,"Nové Mesto"))
			{
				Global.Functions.GMaxPocetDniPreUrok=(1461);
			}
			else
			{
				Global.Functions.GMaxPocetDniPreUrok=(1460);
			}
		}

		if (!Empty(VYB_PARAM("BlokujPotvrdeniePrevzatiaPodania",t)))
		{
			Global.Functions.GBlokujPotvrdeniePrevzatiaPodania=__Usual.__InexactEquals(VYB_PARAM("BlokujPotvrdeniePrevzatiaPodania",t),"ano");
		}

		if (!Empty(VYB_PARAM("TlacCezCopy",t)))
		{
			Global.Functions.GTlacCezCopy=(string)VYB_PARAM("TlacCezCopy",t);
		}

		if (!Empty(VYB_PARAM("Wait",t)))
		{
			// A value outside 0 to 9 is only logged and still kept. For example, "12" stores 12
			// and logs "Wait:12".
			Global.Functions.GWait=(int) Val((string) VYB_PARAM("Wait",t));
			if (!(Global.Functions.GWait>=0 && Global.Functions.GWait<10))
			{
				LogMessage("Wait:"+AllTrim(Str(Global.Functions.GWait)),"Nepovolená hodnota parametra Wait v INI");
			}

		}

		if (!Empty(VYB_PARAM("OPBK_Http",t)))
		{
			Global.Functions.GHttp_OPBK=(string)VYB_PARAM("OPBK_Http",t);
		}

		// G_THINK forces OPBK updates on, but a non-empty OpbkUpdate key below still overrides it.
		if (Global.Functions.G_THINK)
		{
			Global.Functions.G_OPBK_UPDATE=true;
		}

		// Here any non-empty value other than "ano" switches updates off.
		if (!Empty(VYB_PARAM("OpbkUpdate",t)))
		{
			if (__Usual.__InexactEquals(VYB_PARAM("OpbkUpdate",t),"ano"))
			{
				Global.Functions.G_OPBK_UPDATE=true;
			}
			else
			{
				Global.Functions.G_OPBK_UPDATE=false;
			}
		}

		// This key and the ones after it use three states: "ano" sets true, "nie" sets false, and
		// any other value leaves the global as it was.
		if (!Empty(VYB_PARAM("DocDoPDF",t)))
		{
			if (__Usual.__InexactEquals(VYB_PARAM("DocDoPDF",t),"ano"))
			{
				Global.Functions.G_DocDoPDF=true;
			}
			else if (__Usual.__InexactEquals(VYB_PARAM("DocDoPDF",t),"nie"))
			{
				Global.Functions.G_DocDoPDF=false;
			}

		}

		if (!Empty(VYB_PARAM("Vjazd5",t)))
		{
			if (__Usual.__InexactEquals(VYB_PARAM("Vjazd5",t),"ano"))
			{
				Global.Functions.GVjazd5=true;
			}
			else if (__Usual.__InexactEquals(VYB_PARAM("Vjazd5",t),"nie"))
			{
				Global.Functions.GVjazd5=false;
			}

		}

		if (!Empty(VYB_PARAM("DocDoPDF_Creator",t)))
		{
			if (__Usual.__InexactEquals(VYB_PARAM("DocDoPDF_Creator",t),"ano"))
			{
				Global.Functions.G_DocDoPDF_Creator=true;
			}
			else if (__Usual.__InexactEquals(VYB_PARAM("DocDoPDF_Creator",t),"nie"))
			{
				Global.Functions.G_DocDoPDF_Creator=false;
			}

		}

		if (!Empty(VYB_PARAM("DocDoPDF_dve_prilohy",t)))
		{
			if (__Usual.__InexactEquals(VYB_PARAM("DocDoPDF_dve_prilohy",t),"ano"))
			{
				Global.Functions.G_DocDoPDF_dve_prilohy=true;
			}
			else if (__Usual.__InexactEquals(VYB_PARAM("DocDoPDF_dve_prilohy",t),"nie"))
			{
				Global.Functions.G_DocDoPDF_dve_prilohy=false;
			}

		}

		if (!Empty(VYB_PARAM("Blokuj_DocDoPDF_dve_prilohy_tlac_bez_upvs",t)))
		{
			if (__Usual.__InexactEquals(VYB_PARAM("Blokuj_DocDoPDF_dve_prilohy_tlac_bez_upvs",t),"ano"))
			{
				Global.Functions.G_Blokuj_DocDoPDF_dve_prilohy_tlac_bez_upvs=true;
			}
			else if (__Usual.__InexactEquals(VYB_PARAM("Blokuj_DocDoPDF_dve_prilohy_tlac_bez_upvs",t),"nie"))
			{
				Global.Functions.G_Blokuj_DocDoPDF_dve_prilohy_tlac_bez_upvs=false;
			}

		}

		if (!Empty(VYB_PARAM("Blokuj_DocDoPDF_tlac_bez_upvs",t)))
		{
			if (__Usual.__InexactEquals(VYB_PARAM("Blokuj_DocDoPDF_tlac_bez_upvs",t),"ano"))
			{
				Global.Functions.G_Blokuj_DocDoPDF_tlac_bez_upvs=true;
			}
			else if (__Usual.__InexactEquals(VYB_PARAM("Blokuj_DocDoPDF_tlac_bez_upvs",t),"nie"))
			{
				Global.Functions.G_Blokuj_DocDoPDF_tlac_bez_upvs=false;
			}

		}

		// The CSV address falls back to G_TlacVzor both when the key text is absent and when it is
		// blank.
		if (At((string)"AdresaCSV=",t)==0)
		{
			Global.Functions.G_AdresaCSV=Global.Functions.G_TlacVzor;
		}
		else
		{
			Global.Functions.G_AdresaCSV=(string)VYB_PARAM("AdresaCSV",t);
			if (Empty(Global.Functions.G_AdresaCSV))
			{
				Global.Functions.G_AdresaCSV=Global.Functions.G_TlacVzor;
			}

		}

		if (__Usual.__InexactEquals(VYB_PARAM("DMSCEZSQL",t),"nie"))
		{
			Global.Functions.GDMSCezSQL=false;
		}
		else if (__Usual.__InexactEquals(VYB_PARAM("DMSCEZSQL",t),"ano"))
		{
			Global.Functions.GDMSCezSQL=true;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("EXCELCEZCSV",t),"nie"))
		{
			Global.Functions.GExcelCezCsv=false;
		}
		else if (__Usual.__InexactEquals(VYB_PARAM("EXCELCEZCSV",t),"ano"))
		{
			Global.Functions.GExcelCezCsv=true;
		}

		// The default for GZaokrStavby2 depends on the numeric year in G_ROK, and the ZAOKRSTAVBY2
		// key can override it. For example, G_ROK "2018" gives false unless the key is "ano".
		if (Val(Global.Functions.G_ROK) >= 2019)
		{
			Global.Functions.GZaokrStavby2=true;
		}
		else
		{
			Global.Functions.GZaokrStavby2=false;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("ZAOKRSTAVBY2",t),"nie"))
		{
			Global.Functions.GZaokrStavby2=false;
		}
		else if (__Usual.__InexactEquals(VYB_PARAM("ZAOKRSTAVBY2",t),"ano"))
		{
			Global.Functions.GZaokrStavby2=true;
		}

		// This default can only switch the flag on. An earlier true value stays unless the key
		// below says "nie".
		if (Val(Global.Functions.G_ROK) >= 2018 && Global.Functions.G_POSTA)
		{
			Global.Functions.GZapisDatdorPovoleny=true;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("ZAPISDATDORPOVOLENY",t),"nie"))
		{
			Global.Functions.GZapisDatdorPovoleny=false;
		}
		else if (__Usual.__InexactEquals(VYB_PARAM("ZAPISDATDORPOVOLENY",t),"ano"))
		{
			Global.Functions.GZapisDatdorPovoleny=true;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("RB_TEAM",t),"nie"))
		{
			Global.Functions.G_RB_TEAM=false;
		}
		else if (__Usual.__InexactEquals(VYB_PARAM("RB_TEAM",t),"ano"))
		{
			Global.Functions.G_RB_TEAM=true;
		}

		if (!Empty(VYB_PARAM("IR_Work",t)))
		{
			Global.Functions.G_IR_Work=__Usual.__InexactEquals(VYB_PARAM("IR_Work",t),"ano");
		}

		if (__Usual.__InexactEquals(VYB_PARAM("IRSP2",t),"nie"))
		{
			Global.Functions.G_IRSP2=false;
		}
		else if (__Usual.__InexactEquals(VYB_PARAM("IRSP2",t),"ano"))
		{
			Global.Functions.G_IRSP2=true;
		}

		if (!Empty(VYB_PARAM("GDPR",t)))
		{
			Global.Functions.G_DAP_GDPR=(string)VYB_PARAM("GDPR",t);
		}

		// These keys can only turn their flags on; a later run without them does not reset an
		// earlier true value.
		if (__Usual.__InexactEquals(VYB_PARAM("TXTPREXML",t),"ano"))
		{
			Global.Functions.G_TXTPREXML=true;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("TXTPREXML_RANGE",t),"ano"))
		{
			Global.Functions.G_TXTPREXML_RANGE=true;
		}
		else if (__Usual.__InexactEquals(VYB_PARAM("TXTPREXML_RANGE",t),"nie"))
		{
			Global.Functions.G_TXTPREXML_RANGE=false;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("TelverelBlokujAktualizaciuCezWeb",t),"ano"))
		{
			Global.Functions.G_TelverelBlokujAktualizaciuCezWeb=true;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("WordVisible",t),"ano"))
		{
			Global.Functions.GWordVisible=true;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("Formular999",t),"ano"))
		{
			Global.Functions.GFormular999=true;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("Formular_UradnyList",t),"ano"))
		{
			Global.Functions.GFormular_UradnyList=true;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("PocetCezZoznam",t),"ano"))
		{
			Global.Functions.GPocetCezZoznam=true;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("VzorCezCopyDoTlac",t),"nie"))
		{
			Global.Functions.GVzorCezCopyDoTlac=false;
		}
		else if (__Usual.__InexactEquals(VYB_PARAM("VzorCezCopyDoTlac",t),"ano"))
		{
			Global.Functions.GVzorCezCopyDoTlac=true;
		}

		if (__Usual.__InexactEquals(VYB_PARAM("kontrolahesla_a_user",t),"nie"))
		{
			Global.Functions.Gkontrolahesla_a_user=false;
		}
		else if (__Usual.__InexactEquals(VYB_PARAM("kontrolahesla_a_user",t),"ano"))
		{
			Global.Functions.Gkontrolahesla_a_user=true;
		}

		// Only "ano" blocks G_THINK, and it is logged. Any other value present under the key,
		// together with an existing local marker file, switches G_THINK on instead. That new value
		// affects the write-back below and later calls, but not the earlier G_THINK checks in this
		// call.
		if (__Usual.__InexactEquals(VYB_PARAM("BlokujTHINK",t),"ano"))
		{
			Global.Functions.G_BlokujTHINK=true;
			LogMessage("Upozornenie","G_THINK je blokovaný");
		}
		else
		{
			Global.Functions.G_BlokujTHINK=false;
			if (At((string)"BlokujTHINK=",t)>0)
			{
				if (File("c:\\_fenrevia\\fenrevia.sql"))
				{
					Global.Functions.G_THINK=true;
				}

			}
		}

		// The raw settings text is written into the print template directory as an ini file named
		// after CCODE. This happens only outside G_THINK mode, for logins other than one excluded
		// value, and when G_PocetStartov is at most 1.
		if (!Global.Functions.G_THINK && !__StringEquals(Lower(Global.Functions.SQL_KOD_LOGIN),"welnozo") && Global.Functions.G_PocetStartov<=1)
		{
			MemoWrit(Global.Functions.G_TlacVzor+"\\"+Global.Functions.CCODE+".ini",t);
		}

        return __Usual._NIL;
    }
}
}
