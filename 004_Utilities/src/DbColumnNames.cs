/*
 * Provides one read-only static symbol per column name, each built once on first use of the class
 * and then shared by every caller instead of making a new symbol per call. What counts is the
 * uppercase text in each symbol, not the lowercase field name with its leading underscore. Code
 * that looks up or compares a name by symbol must use exactly this spelling, so renaming a column
 * means changing the text here. Code that names its columns with plain strings does not depend on
 * these fields.
 */
using XSharp;

namespace Utilities
{
	/// <summary>The column-name symbols the 004 functions pass to FIELDGET and GetLookupTable.</summary>
	public static class DbColumnNames
	{
		/// <summary>
		/// The fields are kept in alphabetical order of their names, which makes a duplicate easy
		/// to spot when one is added.
		/// </summary>
		public static readonly __Symbol _bic = new __Symbol("BIC");
		/// <summary>
		/// ZistiMenoPola compares a window's CurrentView with this symbol. On a match it reads the
		/// browser's current column name, and any other view falls back to the focused form field,
		/// so changing this text would send every window down the form-view path.
		/// </summary>
		public static readonly __Symbol _browseview = new __Symbol("BROWSEVIEW");
		public static readonly __Symbol _caspodania = new __Symbol("CASPODANIA");
		public static readonly __Symbol _cesta_fs = new __Symbol("CESTA_FS");
		public static readonly __Symbol _cislo_konania = new __Symbol("CISLO_KONANIA");
		public static readonly __Symbol _cspisu = new __Symbol("CSPISU");
		public static readonly __Symbol _datumdo = new __Symbol("DATUMDO");
		public static readonly __Symbol _datumod = new __Symbol("DATUMOD");
		public static readonly __Symbol _datumodhl = new __Symbol("DATUMODHL");
		public static readonly __Symbol _datumpodania = new __Symbol("DATUMPODANIA");
		public static readonly __Symbol _datumprevzatia = new __Symbol("DATUMPREVZATIA");
		public static readonly __Symbol _druh = new __Symbol("DRUH");
		public static readonly __Symbol _druh_media = new __Symbol("DRUH_MEDIA");
		/// <summary>
		/// These two names differ only by their last digit, and each needs its own symbol because a
		/// symbol matches a whole name only.
		/// </summary>
		public static readonly __Symbol _druh_posty1 = new __Symbol("DRUH_POSTY1");
		public static readonly __Symbol _druh_posty2 = new __Symbol("DRUH_POSTY2");
		public static readonly __Symbol _drzanie_od = new __Symbol("DRZANIE_OD");
		public static readonly __Symbol _evc_zaznam_rok = new __Symbol("EVC_ZAZNAM_ROK");
		/// <summary>
		/// ZistiMenoPola never tests this symbol; any view that is not the browse view is handled
		/// as the form view.
		/// </summary>
		public static readonly __Symbol _formview = new __Symbol("FORMVIEW");
		public static readonly __Symbol _funkcia = new __Symbol("FUNKCIA");
		public static readonly __Symbol _hodn = new __Symbol("HODN");
		public static readonly __Symbol _iban = new __Symbol("IBAN");
		public static readonly __Symbol _id = new __Symbol("ID");
		public static readonly __Symbol _id_ulica = new __Symbol("ID_ULICA");
		public static readonly __Symbol _iddms = new __Symbol("IDDMS");
		public static readonly __Symbol _idzam = new __Symbol("IDZAM");
		public static readonly __Symbol _interna = new __Symbol("INTERNA");
		public static readonly __Symbol _konsym = new __Symbol("KONSYM");
		public static readonly __Symbol _meno = new __Symbol("MENO");
		public static readonly __Symbol _nedoplpreplatok = new __Symbol("NEDOPLPREPLATOK");
		public static readonly __Symbol _nedoplzvysok = new __Symbol("NEDOPLZVYSOK");
		public static readonly __Symbol _odoslane_kto = new __Symbol("ODOSLANE_KTO");
		public static readonly __Symbol _odoslane_popis = new __Symbol("ODOSLANE_POPIS");
		public static readonly __Symbol _p_dan = new __Symbol("P_DAN");
		public static readonly __Symbol _penalesuma = new __Symbol("PENALESUMA");
		/// <summary>
		/// OztWrite names its pocc column with the string "pocc", so this symbol does not affect
		/// the print protocol rows.
		/// </summary>
		public static readonly __Symbol _pocc = new __Symbol("POCC");
		public static readonly __Symbol _pokutasuma = new __Symbol("POKUTASUMA");
		public static readonly __Symbol _pom_ind = new __Symbol("POM_IND");
		/// <summary>
		/// This symbol and the one for POPIS_WS are unrelated; neither one stands for the other.
		/// </summary>
		public static readonly __Symbol _popis = new __Symbol("POPIS");
		public static readonly __Symbol _popis_ws = new __Symbol("POPIS_WS");
		public static readonly __Symbol _poplatok = new __Symbol("POPLATOK");
		public static readonly __Symbol _poplsuma = new __Symbol("POPLSUMA");
		public static readonly __Symbol _porcis = new __Symbol("PORCIS");
		public static readonly __Symbol _prav = new __Symbol("PRAV");
		public static readonly __Symbol _predpis = new __Symbol("PREDPIS");
		public static readonly __Symbol _presnasuma = new __Symbol("PRESNASUMA");
		public static readonly __Symbol _pridelene_komu = new __Symbol("PRIDELENE_KOMU");
		public static readonly __Symbol _pridelene_popis = new __Symbol("PRIDELENE_POPIS");
		public static readonly __Symbol _priezvisko = new __Symbol("PRIEZVISKO");
		/// <summary>
		/// RozdelenieDzn2013 reads rodcis with a string FIELDGET, and OztWrite's and
		/// ZapisDoTelverelKontrola's inserts also use strings, so none of them depends on this
		/// symbol.
		/// </summary>
		public static readonly __Symbol _rodcis = new __Symbol("RODCIS");
		public static readonly __Symbol _rok_dennik = new __Symbol("ROK_DENNIK");
		public static readonly __Symbol _row_id = new __Symbol("ROW_ID");
		public static readonly __Symbol _sadzba = new __Symbol("SADZBA");
		public static readonly __Symbol _selectchar = new __Symbol("SELECTCHAR");
		public static readonly __Symbol _servername = new __Symbol("SERVERNAME");
		public static readonly __Symbol _smer_posty = new __Symbol("SMER_POSTY");
		public static readonly __Symbol _sqlerrorinfo = new __Symbol("SQLERRORINFO");
		public static readonly __Symbol _subor_fs = new __Symbol("SUBOR_FS");
		public static readonly __Symbol _suma_aup = new __Symbol("SUMA_AUP");
		public static readonly __Symbol _sumabyty = new __Symbol("SUMABYTY");
		public static readonly __Symbol _sumadovpredpis = new __Symbol("SUMADOVPREDPIS");
		public static readonly __Symbol _sumanedopl = new __Symbol("SUMANEDOPL");
		public static readonly __Symbol _sumapozemky = new __Symbol("SUMAPOZEMKY");
		public static readonly __Symbol _sumastavby = new __Symbol("SUMASTAVBY");
		public static readonly __Symbol _tmst = new __Symbol("TMST");
		/// <summary>
		/// OztWrite fills txt1, txt2 and txt3 by string names, so changing these three symbols
		/// leaves that protocol unchanged.
		/// </summary>
		public static readonly __Symbol _txt1 = new __Symbol("TXT1");
		public static readonly __Symbol _txt2 = new __Symbol("TXT2");
		public static readonly __Symbol _txt3 = new __Symbol("TXT3");
		public static readonly __Symbol _typ_majit = new __Symbol("TYP_MAJIT");
		public static readonly __Symbol _typ_ws = new __Symbol("TYP_WS");
		public static readonly __Symbol _ulava = new __Symbol("ULAVA");
		/// <summary>
		/// The street lists order by ulica through literal SQL text, not through this symbol.
		/// </summary>
		public static readonly __Symbol _ulica = new __Symbol("ULICA");
		public static readonly __Symbol _urokcelkom = new __Symbol("UROKCELKOM");
		public static readonly __Symbol _urokzvysok = new __Symbol("UROKZVYSOK");
		public static readonly __Symbol _vec = new __Symbol("VEC");
		public static readonly __Symbol _znamka = new __Symbol("ZNAMKA");
	}
}
