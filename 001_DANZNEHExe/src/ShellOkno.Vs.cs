using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Utilities.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// The barcodes and QR codes and the DMS, ÚPVS, IRSP and identity services on the shell's
/// menu: each item asks for its values and calls the 004 function, which reaches the maker's
/// library through GOLEAutoObjectTrimel / GOLEAutoObjectFenrevia.
/// </summary>
public partial class ShellOkno
{
	partial void PridajMenuVs(Menu oMenu)
	{
		oMenu.AddPopup("Služby");
		oMenu.AddItem("Čiarový kód Code128C", "Kod128C");
		oMenu.AddItem("QR kód", "KodQR");
		oMenu.AddItem("Zápis súboru do DMS", "DmsZapis");
		oMenu.AddItem("Otvorenie dokumentu z DMS", "DmsOtvor");
		oMenu.AddItem("Príloha k záznamu registratúry (IRSP)", "IrspPriloha");
		oMenu.AddItem("Opis podania a jeho prílohy", "PodanieOpis");
		oMenu.AddItem("Formulár ÚPVS", "UpvsFormular");
		oMenu.AddItem("Elektronický úradný dokument", "UpvsUradnyDokument");
		oMenu.AddItem("Identita a schránka (IRSP)", "IrspIdentita");
	}

	/// <summary>One value asked through VstupOkno; null when cancelled.</summary>
	private string VsVstup(string cCaption, string cPopis)
	{
		VstupOkno oDlg = new VstupOkno(this, cCaption, cPopis);
		oDlg.Show();
		return oDlg.lPotvrdene ? oDlg.cHodnota : null;
	}

	/// <summary>A file chosen in the open dialog; null when cancelled.</summary>
	private string VsSubor()
	{
		OpenDialog oDlg = new OpenDialog(this, "*.*");
		return oDlg.Show() ? oDlg.FileName : null;
	}

	/// <summary>Asks for the 49 digits; tells the number with its check digit and the Code128C font text, and writes the number's barcode image (its path is returned).</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual Kod128C(params __Usual[] x)
	{
		string cCislo = VsVstup("Čiarový kód Code128C", "Číslo (49 číslic)");
		if (cCislo == null)
		{
			return __Usual._NIL;
		}
		__Usual cKod = Code128C(cCislo, true);
		__Usual cSubor = Save128Code(cKod, "500,120,10");
		OZT("Čiarový kód Code128C", "Číslo: " + cKod + "\r\nCode128C: " + Code128C(cCislo) + "\r\nObrázok: " + cSubor);
		return cSubor;
	}

	/// <summary>Asks for a text and writes its QR image; the image's path is returned.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual KodQR(params __Usual[] x)
	{
		string cText = VsVstup("QR kód", "Text");
		if (cText == null)
		{
			return __Usual._NIL;
		}
		__Usual cSubor = SaveQRCode(cText, "300,300,10");
		OZT("QR kód", cSubor);
		return cSubor;
	}

	/// <summary>Asks for the record and the file and files it in the DMS as a notification; the DMS id (-1 on error).</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual DmsZapis(params __Usual[] x)
	{
		return VsUlozSubor("Zápis do DMS", (cZaznam, cSubor) => WS_ZapisDoDMS("notifikácia", cZaznam, GEvcZaznamRok, G_KOD_POSTA, cSubor, __Usual._NIL, "ShellOkno"));
	}

	/// <summary>Asks for the registry record and the file, stores them through fUloz and tells the id it gives (NIL when cancelled).</summary>
	__Usual VsUlozSubor(string cNazov, System.Func<string, string, __Usual> fUloz)
	{
		string cZaznam = VsVstup(cNazov, "ID záznamu");
		string cSubor = cZaznam == null ? null : VsSubor();
		if (cSubor == null)
		{
			return __Usual._NIL;
		}
		__Usual uId = fUloz(cZaznam, cSubor);
		OZT(cNazov, cSubor + "\r\nID v DMS: " + RT.AsString(uId));
		return uId;
	}

	/// <summary>Asks for the DMS id and opens that document.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual DmsOtvor(params __Usual[] x)
	{
		string cId = VsVstup("Dokument z DMS", "ID v DMS");
		return cId == null ? __Usual._NIL : WS_OtvorDMS(cId);
	}

	/// <summary>Asks for the registry record and the file and attaches it; the stored document's id ("" on error).</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual IrspPriloha(params __Usual[] x)
	{
		return VsUlozSubor("Príloha k záznamu", (cZaznam, cSubor) => PripojPrilohu_IRSP(cZaznam, cSubor, true));
	}

	/// <summary>Asks for the ÚPVS submission id and tells its description and attachments; the text shown.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual PodanieOpis(params __Usual[] x)
	{
		string cPodanie = VsVstup("Podanie", "ID podania (ÚPVS)");
		if (cPodanie == null)
		{
			return __Usual._NIL;
		}
		__Usual aOpis = OpisPodania(cPodanie);
		if (aOpis.IsNil)
		{
			return __Usual._NIL;
		}
		string cText = "Typ podania: " + RT.AsString(aOpis[0]) + "\r\nPopis podania: " + RT.AsString(aOpis[1]) +
			"\r\nDátum podania: " + RT.AsString(aOpis[2]) + "  Čas podania: " + RT.AsString(aOpis[3]) +
			"\r\nDátum prevzatia: " + RT.AsString(aOpis[4]) + "\r\nPrílohy:";
		__Usual aPrilohy = NaplnPrilohy(cPodanie);
		for (int i = 0; aPrilohy.IsArray && i < RT.Len(aPrilohy); i++)
		{
			cText += "\r\n" + RT.AsString(aPrilohy[i][0]) + "  " + RT.AsString(aPrilohy[i][1]);
		}
		OZT("Podanie " + cPodanie, cText);
		return cText;
	}

	/// <summary>Asks for the recipient and the subject and builds the configured ÚPVS form; {name, version, XML, title}.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual UpvsFormular(params __Usual[] x)
	{
		string cPrijemca = VsVstup("Formulár ÚPVS", "Adresát (URI schránky)");
		string cVec = cPrijemca == null ? null : VsVstup("Formulár ÚPVS", "Vec");
		if (cVec == null)
		{
			return __Usual._NIL;
		}
		__Usual aFormular = CreateSerialize(cPrijemca, cVec, "");
		if (aFormular.IsArray && RT.Len(aFormular) == 4)
		{
			OZT(aFormular[3], aFormular[2]);
		}
		return aFormular;
	}

	/// <summary>Asks for the proceedings number and the decision text and builds the electronic official document; its XML.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual UpvsUradnyDokument(params __Usual[] x)
	{
		string cKonanie = VsVstup("Elektronický úradný dokument", "Číslo konania");
		string cText = cKonanie == null ? null : VsVstup("Elektronický úradný dokument", "Rozhodnutie");
		if (cText == null)
		{
			return __Usual._NIL;
		}
		G_CISLO_KONANIA = cKonanie;
		__Usual cXml = UradnyDokument(cText, "ShellOkno");
		if (cXml.IsString)
		{
			OZT("Elektronický úradný dokument", cXml);
		}
		return cXml;
	}

	/// <summary>Asks for the birth number and the company id and tells the identity found: URI, delivery, name and street.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual IrspIdentita(params __Usual[] x)
	{
		string cRc = VsVstup("Identita", "Rodné číslo");
		string cIco = cRc == null ? null : VsVstup("Identita", "IČO");
		if (cIco == null)
		{
			return __Usual._NIL;
		}
		__Usual[] aArg = new __Usual[] { "", "", "", cRc, cIco, 0, false, "", "" };
		__Array aIdentita = (__Array)VratIdentitu(aArg);
		string cText = "URI: " + RT.AsString(aIdentita[0, 1]) + "\r\nDoručovanie: " + RT.AsString(aIdentita[1, 1]) +
			"\r\nNázov: " + RT.AsString(aArg[7]) + "\r\nUlica: " + RT.AsString(aArg[8]);
		OZT("Identita", cText);
		return cText;
	}
}
