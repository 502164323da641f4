using VO;
using XSharp;
using static Utilities.Functions;

/// <summary>
/// The browse menu of the fee windows (resource UPDATEMENU): each item calls the window's method of
/// its name, else its owner's; the ids are 004's IDM_UPDMENU_*.
/// </summary>
public class Z_UPDATEMENU : Menu
{
	public Z_UPDATEMENU(params __Usual[] x) : base(x)
	{
		AddPopup("Rôzne");
		AddItem(IDM_UPDMENU_Rôzne_Nová_veta_ID, "Nová veta", "Rôzne_Nová_veta");
		AddItem(IDM_UPDMENU_Rôzne_Vymaž_vetu_ID, "Vymaž vetu", "Rôzne_Vymaž_vetu");
		AddItem(IDM_UPDMENU_Rôzne_Späť_ID, "Späť", "Rôzne_Späť");
		AddItem(IDM_UPDMENU_Rôzne_Dopredu_ID, "Dopredu", "Rôzne_Dopredu");
		AddItem(IDM_UPDMENU_Rôzne_Začiatok_súboru_ID, "Začiatok súboru", "Rôzne_Začiatok_súboru");
		AddItem(IDM_UPDMENU_Rôzne_Koniec_súboru_ID, "Koniec súboru", "Rôzne_Koniec_súboru");
		AddItem(IDM_UPDMENU_Rôzne_Oprava_ID, "Oprava", "Rôzne_Oprava");
		AddItem(IDM_UPDMENU_Rôzne_Vyplň_ID, "Vyplň", "Rôzne_Vyplň");
		AddItem(IDM_UPDMENU_Rôzne_Info_ID, "Info", "Rôzne_Info");
		AddItem(IDM_UPDMENU_Rôzne_Žurnál_práce_ID, "Žurnál práce", "Rôzne_Žurnál_práce");
		AddItem(IDM_UPDMENU_Rôzne_Obraz_ID, "Obraz", "Rôzne_Obraz");
		AddItem(IDM_UPDMENU_Rôzne_Riadok_ID, "Riadok", "Rôzne_Riadok");
		AddItem(IDM_UPDMENU_Rôzne_Kópia_záznamu_ID, "Kópia záznamu", "KopiaZaznamu");
		AddPopup("");
		AddItem(IDM_UPDMENU_Hľadaj_ID, "Hľadaj", "_Hľadaj");
		AddItem(IDM_UPDMENU_Pokračuj_ID, "Pokračuj", "_Pokračuj");
		AddItem(IDM_UPDMENU_Index_ID, "Index", "_Index");
		AddItem(IDM_UPDMENU_Filter_ID, "Filter", "_Filter");
		AddItem(IDM_UPDMENU_Suma_ID, "Suma", "_Suma");
		AddItem(IDM_UPDMENU_Tlač_ID, "Tlač", "_Tlač");
		PridajUzivatela();
		AddPopup("");
		AddItem(IDM_UPDMENU_Help_ID, "Help", "HelpPreOkno");
		AddItem(IDM_UPDMENU_Návrat_ID, "Návrat", "_Návrat");
	}

	/// <summary>Of the "Užívateľ" items, a window shows those that it (or its owner) answers.</summary>
	protected override bool Offers(MenuItem it, Window w) => it.Popup != "Užívateľ" || w.Answers(it.Method);

	/// <summary>The "Užívateľ" popup: the window's own commands Užívateľ__1 … Užívateľ__11.</summary>
	protected virtual void PridajUzivatela()
	{
		AddPopup("Užívateľ");
		AddItem(IDM_UPDMENU_Užívateľ__1_ID, "Celkový prepočet", "Užívateľ__1");
		AddItem(IDM_UPDMENU_Užívateľ__2_ID, "Celkový prepočet - všetky", "Užívateľ__2");
		AddItem(IDM_UPDMENU_Užívateľ__6_ID, "Úhrady", "Užívateľ__6");
		AddItem(IDM_UPDMENU_Užívateľ__7_ID, "Zmena vlastníka", "Užívateľ__7");
		AddItem(IDM_UPDMENU_Užívateľ__9_ID, "Objekt nedaňový", "Užívateľ__9");
		AddItem(IDM_UPDMENU_Užívateľ__10_ID, "Objekt daňový", "Užívateľ__10");
	}
}

/// <summary>The browse menu of the property-tax window (resource UPDMENU): its user items are the bulk recalculation and the check.</summary>
public class Z3_UPDATEMENU : Z_UPDATEMENU
{
	public Z3_UPDATEMENU(params __Usual[] x) : base(x)
	{
	}

	protected override void PridajUzivatela()
	{
		AddPopup("Užívateľ");
		AddItem(IDM_UPDMENU_Užívateľ__1_ID, "Celkový prepočet", "Užívateľ__1");
		AddItem(IDM_UPDMENU_Užívateľ__2_ID, "Kontrola prepočtu", "Kontrola");
	}
}

/// <summary>The menu of an edit form (resource UHRMENU): back, forward, leave without saving, save.</summary>
public class UHRMENU : Menu
{
	public UHRMENU(params __Usual[] x) : base(x)
	{
		AddItem(IDM_UHRMENU_Späť_ID, "<< Späť", "_Späť");
		AddItem(IDM_UHRMENU_Dopredu_ID, "Dopredu >>", "_Dopredu");
		AddItem(IDM_UHRMENU_Návrat_ID, "Návrat", "Opustiť");
		AddItem(IDM_UHRMENU_OK_ID, "OK", "OK");
	}
}
