/// <summary>
/// Holds 349 read-only static XSharp symbol values, one per field, each built once from an
/// upper-case string literal. Code in the assembly can refer to a symbol through a field instead of
/// building one from text where it is used. The class has no methods and no state beyond these
/// fields. The implicit type initializer constructs every symbol, top to bottom, at or before the
/// first read of any field, so reading one field builds all of them. Each literal equals its field
/// name with the leading underscore dropped and the rest upper-cased, and no initializer reads
/// another field.
/// </summary>
internal static class ControlSymbols
{
    /// <summary>
    /// POPIS is built first only because it is declared first. Each initializer calls the __Symbol
    /// constructor with its own literal and reads no other field, so declaration order sets when a
    /// symbol is built, never which value it gets.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _popis = new global::XSharp.__Symbol( "POPIS" );
    /// <summary>
    /// Like every entry, this one maps the field name to its literal by dropping the leading
    /// underscore and upper-casing the rest: _browseview gives "BROWSEVIEW". A new entry that
    /// breaks this pattern still compiles, but readers can no longer tell a field's symbol from its
    /// name alone.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _browseview = new global::XSharp.__Symbol( "BROWSEVIEW" );
    /// <summary>
    /// All 349 fields share one implicit type initializer. If any single __Symbol constructor
    /// threw, the initialization of the whole class would fail, and every later read of any field,
    /// not just the failing one, would throw TypeInitializationException for the rest of the
    /// process.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _formview = new global::XSharp.__Symbol( "FORMVIEW" );
    /// <summary>
    /// The DATSPL entries run 1, 10, 11, 12, then 2 to 9, which is the order the strings sort as
    /// text rather than as numbers. Since order has no effect on values, a new DATSPL entry can go
    /// anywhere in this run.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _datspl1 = new global::XSharp.__Symbol( "DATSPL1" );
    internal static readonly global::XSharp.__Symbol _datspl10 = new global::XSharp.__Symbol( "DATSPL10" );
    internal static readonly global::XSharp.__Symbol _datspl11 = new global::XSharp.__Symbol( "DATSPL11" );
    internal static readonly global::XSharp.__Symbol _datspl12 = new global::XSharp.__Symbol( "DATSPL12" );
    /// <summary>
    /// DATSPL1 and DATSPL10 through DATSPL12 share a prefix but are separate symbols: "DATSPL1" is
    /// a different literal from "DATSPL10", so a symbol built from one never stands for the other.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _datspl2 = new global::XSharp.__Symbol( "DATSPL2" );
    internal static readonly global::XSharp.__Symbol _datspl3 = new global::XSharp.__Symbol( "DATSPL3" );
    internal static readonly global::XSharp.__Symbol _datspl4 = new global::XSharp.__Symbol( "DATSPL4" );
    internal static readonly global::XSharp.__Symbol _datspl5 = new global::XSharp.__Symbol( "DATSPL5" );
    internal static readonly global::XSharp.__Symbol _datspl6 = new global::XSharp.__Symbol( "DATSPL6" );
    internal static readonly global::XSharp.__Symbol _datspl7 = new global::XSharp.__Symbol( "DATSPL7" );
    internal static readonly global::XSharp.__Symbol _datspl8 = new global::XSharp.__Symbol( "DATSPL8" );
    internal static readonly global::XSharp.__Symbol _datspl9 = new global::XSharp.__Symbol( "DATSPL9" );
    /// <summary>
    /// FIXEDTEXT1 through FIXEDTEXT13 are declared in numeric order here, but later FIXEDTEXT
    /// entries appear out of sequence, for example 17 after 16 only further down. Nothing in this
    /// class depends on their numbering or position.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _fixedtext1 = new global::XSharp.__Symbol( "FIXEDTEXT1" );
    internal static readonly global::XSharp.__Symbol _fixedtext2 = new global::XSharp.__Symbol( "FIXEDTEXT2" );
    internal static readonly global::XSharp.__Symbol _fixedtext3 = new global::XSharp.__Symbol( "FIXEDTEXT3" );
    internal static readonly global::XSharp.__Symbol _fixedtext4 = new global::XSharp.__Symbol( "FIXEDTEXT4" );
    internal static readonly global::XSharp.__Symbol _fixedtext5 = new global::XSharp.__Symbol( "FIXEDTEXT5" );
    internal static readonly global::XSharp.__Symbol _fixedtext6 = new global::XSharp.__Symbol( "FIXEDTEXT6" );
    internal static readonly global::XSharp.__Symbol _fixedtext7 = new global::XSharp.__Symbol( "FIXEDTEXT7" );
    internal static readonly global::XSharp.__Symbol _fixedtext8 = new global::XSharp.__Symbol( "FIXEDTEXT8" );
    internal static readonly global::XSharp.__Symbol _fixedtext9 = new global::XSharp.__Symbol( "FIXEDTEXT9" );
    internal static readonly global::XSharp.__Symbol _fixedtext10 = new global::XSharp.__Symbol( "FIXEDTEXT10" );
    internal static readonly global::XSharp.__Symbol _fixedtext11 = new global::XSharp.__Symbol( "FIXEDTEXT11" );
    internal static readonly global::XSharp.__Symbol _fixedtext12 = new global::XSharp.__Symbol( "FIXEDTEXT12" );
    internal static readonly global::XSharp.__Symbol _fixedtext13 = new global::XSharp.__Symbol( "FIXEDTEXT13" );
    /// <summary>
    /// Only the leading underscore of the field name is dropped; inner underscores stay. So
    /// _w_splatkovykalendar becomes "W_SPLATKOVYKALENDAR", not "WSPLATKOVYKALENDAR", and the same
    /// rule holds for every field with an underscore in the middle.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _w_splatkovykalendar = new global::XSharp.__Symbol( "W_SPLATKOVYKALENDAR" );
    internal static readonly global::XSharp.__Symbol _alk_10 = new global::XSharp.__Symbol( "ALK_10" );
    /// <summary>
    /// CIS_KON here and CISKON further down differ only by the inner underscore, so they are two
    /// distinct symbols. Choosing the wrong field compiles without complaint but yields the other
    /// value.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _cis_kon = new global::XSharp.__Symbol( "CIS_KON" );
    /// <summary>
    /// DATUHRADY and the later DATUHR start the same but are different literals and therefore
    /// different symbols. One is never a shortened form of the other as far as symbol comparison
    /// goes.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _datuhrady = new global::XSharp.__Symbol( "DATUHRADY" );
    internal static readonly global::XSharp.__Symbol _datumdo = new global::XSharp.__Symbol( "DATUMDO" );
    internal static readonly global::XSharp.__Symbol _datumod = new global::XSharp.__Symbol( "DATUMOD" );
    /// <summary>
    /// EP_DAN has a counterpart TXTEP_DAN further down. Like every other TXT-prefixed literal in
    /// this class, that one is a separate symbol, built from a separate literal, not derived from
    /// this field at run time.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _ep_dan = new global::XSharp.__Symbol( "EP_DAN" );
    internal static readonly global::XSharp.__Symbol _espolu = new global::XSharp.__Symbol( "ESPOLU" );
    internal static readonly global::XSharp.__Symbol _euhrp_dan = new global::XSharp.__Symbol( "EUHRP_DAN" );
    /// <summary>
    /// The SC_ entries are separate symbols from the unprefixed entries with the same stem.
    /// "SC_RODCIS" and "RODCIS" never compare as the same symbol, so code must pick the field that
    /// matches the exact name it looks up.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _sc_rodcis = new global::XSharp.__Symbol( "SC_RODCIS" );
    internal static readonly global::XSharp.__Symbol _sc_nazov1 = new global::XSharp.__Symbol( "SC_NAZOV1" );
    internal static readonly global::XSharp.__Symbol _sc_ekonom = new global::XSharp.__Symbol( "SC_EKONOM" );
    internal static readonly global::XSharp.__Symbol _sc_telefon = new global::XSharp.__Symbol( "SC_TELEFON" );
    internal static readonly global::XSharp.__Symbol _sc_od = new global::XSharp.__Symbol( "SC_OD" );
    internal static readonly global::XSharp.__Symbol _sc_do1 = new global::XSharp.__Symbol( "SC_DO1" );
    internal static readonly global::XSharp.__Symbol _sc_pozn = new global::XSharp.__Symbol( "SC_POZN" );
    /// <summary>
    /// RODCIS, RODCIS1, RODCIS2, SC_RODCIS and SC_RODCIS1 are five distinct literals spread through
    /// the class. Each field is initialized independently, so adding or removing one of them leaves
    /// the others unchanged.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _rodcis = new global::XSharp.__Symbol( "RODCIS" );
    internal static readonly global::XSharp.__Symbol _rodcis1 = new global::XSharp.__Symbol( "RODCIS1" );
    internal static readonly global::XSharp.__Symbol _priezvisko = new global::XSharp.__Symbol( "PRIEZVISKO" );
    internal static readonly global::XSharp.__Symbol _ks = new global::XSharp.__Symbol( "KS" );
    /// <summary>
    /// Because the field is static readonly, nothing can assign it after the type initializer runs.
    /// Every reader in the assembly therefore gets the symbol built from "PRAV" for the whole life
    /// of the process.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _prav = new global::XSharp.__Symbol( "PRAV" );
    internal static readonly global::XSharp.__Symbol _predcena = new global::XSharp.__Symbol( "PREDCENA" );
    internal static readonly global::XSharp.__Symbol _tabak = new global::XSharp.__Symbol( "TABAK" );
    internal static readonly global::XSharp.__Symbol _splatnost = new global::XSharp.__Symbol( "SPLATNOST" );
    internal static readonly global::XSharp.__Symbol _regal = new global::XSharp.__Symbol( "REGAL" );
    internal static readonly global::XSharp.__Symbol _telefon = new global::XSharp.__Symbol( "TELEFON" );
    internal static readonly global::XSharp.__Symbol _tabak_10 = new global::XSharp.__Symbol( "TABAK_10" );
    /// <summary>
    /// ULAVA_PERC here and ULAVAPERC further down differ only by an underscore. Both fields exist,
    /// so a lookup by one literal never matches a symbol made from the other.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _ulava_perc = new global::XSharp.__Symbol( "ULAVA_PERC" );
    internal static readonly global::XSharp.__Symbol _ulava = new global::XSharp.__Symbol( "ULAVA" );
    internal static readonly global::XSharp.__Symbol _zaloha = new global::XSharp.__Symbol( "ZALOHA" );
    internal static readonly global::XSharp.__Symbol _pokuty = new global::XSharp.__Symbol( "POKUTY" );
    /// <summary>
    /// NAZOV1, NAZOV2, NAZOV, SC_NAZOV and SC_NAZOV1 are all declared separately. Which one code
    /// needs depends only on the exact string it compares against, since each literal gives its own
    /// symbol.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _nazov1 = new global::XSharp.__Symbol( "NAZOV1" );
    internal static readonly global::XSharp.__Symbol _nazov2 = new global::XSharp.__Symbol( "NAZOV2" );
    internal static readonly global::XSharp.__Symbol _typ_lok = new global::XSharp.__Symbol( "TYP_LOK" );
    internal static readonly global::XSharp.__Symbol _ulica = new global::XSharp.__Symbol( "ULICA" );
    internal static readonly global::XSharp.__Symbol _psc = new global::XSharp.__Symbol( "PSC" );
    internal static readonly global::XSharp.__Symbol _pozn = new global::XSharp.__Symbol( "POZN" );
    /// <summary>
    /// GROUPBOX2 to GROUPBOX5 appear first, while GROUPBOX1 is declared much later and GROUPBOX9
    /// sits before GROUPBOX8. Declaration position carries no meaning, so these can be regrouped
    /// without changing any value.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _groupbox2 = new global::XSharp.__Symbol( "GROUPBOX2" );
    internal static readonly global::XSharp.__Symbol _groupbox3 = new global::XSharp.__Symbol( "GROUPBOX3" );
    internal static readonly global::XSharp.__Symbol _groupbox4 = new global::XSharp.__Symbol( "GROUPBOX4" );
    internal static readonly global::XSharp.__Symbol _groupbox5 = new global::XSharp.__Symbol( "GROUPBOX5" );
    /// <summary>
    /// Whatever their number, the FIXEDTEXT entries follow the same underscore-dropping,
    /// upper-casing rule as all other fields; "FIXEDTEXT14" comes from _fixedtext14.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _fixedtext14 = new global::XSharp.__Symbol( "FIXEDTEXT14" );
    internal static readonly global::XSharp.__Symbol _fixedtext15 = new global::XSharp.__Symbol( "FIXEDTEXT15" );
    internal static readonly global::XSharp.__Symbol _fixedtext16 = new global::XSharp.__Symbol( "FIXEDTEXT16" );
    internal static readonly global::XSharp.__Symbol _groupbox6 = new global::XSharp.__Symbol( "GROUPBOX6" );
    internal static readonly global::XSharp.__Symbol _fixedtext19 = new global::XSharp.__Symbol( "FIXEDTEXT19" );
    internal static readonly global::XSharp.__Symbol _groupbox7 = new global::XSharp.__Symbol( "GROUPBOX7" );
    internal static readonly global::XSharp.__Symbol _groupbox9 = new global::XSharp.__Symbol( "GROUPBOX9" );
    internal static readonly global::XSharp.__Symbol _groupbox8 = new global::XSharp.__Symbol( "GROUPBOX8" );
    /// <summary>
    /// ZVYSP_DAN and ZVYSPOK share a stem but are unrelated symbols. A symbol made from a shorter
    /// or longer string is never treated as equal to either of them.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _zvysp_dan = new global::XSharp.__Symbol( "ZVYSP_DAN" );
    internal static readonly global::XSharp.__Symbol _zvyspok = new global::XSharp.__Symbol( "ZVYSPOK" );
    internal static readonly global::XSharp.__Symbol _uhrpok = new global::XSharp.__Symbol( "UHRPOK" );
    internal static readonly global::XSharp.__Symbol _dat_uhr = new global::XSharp.__Symbol( "DAT_UHR" );
    internal static readonly global::XSharp.__Symbol _fixedtext17 = new global::XSharp.__Symbol( "FIXEDTEXT17" );
    internal static readonly global::XSharp.__Symbol _p_dan = new global::XSharp.__Symbol( "P_DAN" );
    /// <summary>
    /// TXTEP_DAN and TXTEUHRP_DAN pair with EP_DAN and EUHRP_DAN declared earlier. Neither symbol
    /// is computed from its pair: each literal is written out in full, so renaming one field does
    /// not rename the other.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _txtep_dan = new global::XSharp.__Symbol( "TXTEP_DAN" );
    internal static readonly global::XSharp.__Symbol _fixedtext21 = new global::XSharp.__Symbol( "FIXEDTEXT21" );
    internal static readonly global::XSharp.__Symbol _uhrp_dan = new global::XSharp.__Symbol( "UHRP_DAN" );
    internal static readonly global::XSharp.__Symbol _txteuhrp_dan = new global::XSharp.__Symbol( "TXTEUHRP_DAN" );
    /// <summary>
    /// SC_SALDO1, SC_SALDO, SALDO and SALDO1 are four separate fields. A change to one literal
    /// affects only that field's symbol and nothing else in the class.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _sc_saldo1 = new global::XSharp.__Symbol( "SC_SALDO1" );
    internal static readonly global::XSharp.__Symbol _spolu = new global::XSharp.__Symbol( "SPOLU" );
    internal static readonly global::XSharp.__Symbol _txtespolu = new global::XSharp.__Symbol( "TXTESPOLU" );
    internal static readonly global::XSharp.__Symbol _w_alkohol = new global::XSharp.__Symbol( "W_ALKOHOL" );
    internal static readonly global::XSharp.__Symbol _poplatok = new global::XSharp.__Symbol( "POPLATOK" );
    internal static readonly global::XSharp.__Symbol _tmst = new global::XSharp.__Symbol( "TMST" );
    internal static readonly global::XSharp.__Symbol _pocetviet = new global::XSharp.__Symbol( "POCETVIET" );
    internal static readonly global::XSharp.__Symbol _cena = new global::XSharp.__Symbol( "CENA" );
    /// <summary>
    /// CISKON is the underscore-free spelling next to the earlier CIS_KON. The field name sets the
    /// literal exactly, so each spelling keeps its own symbol.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _ciskon = new global::XSharp.__Symbol( "CISKON" );
    internal static readonly global::XSharp.__Symbol _sc_nazov = new global::XSharp.__Symbol( "SC_NAZOV" );
    internal static readonly global::XSharp.__Symbol _sc_podujatie = new global::XSharp.__Symbol( "SC_PODUJATIE" );
    internal static readonly global::XSharp.__Symbol _sc_miesto = new global::XSharp.__Symbol( "SC_MIESTO" );
    internal static readonly global::XSharp.__Symbol _sc_obdobie = new global::XSharp.__Symbol( "SC_OBDOBIE" );
    internal static readonly global::XSharp.__Symbol _sc_strata = new global::XSharp.__Symbol( "SC_STRATA" );
    internal static readonly global::XSharp.__Symbol _sc_popl5 = new global::XSharp.__Symbol( "SC_POPL5" );
    internal static readonly global::XSharp.__Symbol _sc_poplatok1 = new global::XSharp.__Symbol( "SC_POPLATOK1" );
    internal static readonly global::XSharp.__Symbol _sc_poplatok2 = new global::XSharp.__Symbol( "SC_POPLATOK2" );
    /// <summary>
    /// SC_SALDO is declared after SC_SALDO1. As with every entry, position only sets when the type
    /// initializer builds it, and all fields are built before any code outside the initializer can
    /// read them.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _sc_saldo = new global::XSharp.__Symbol( "SC_SALDO" );
    internal static readonly global::XSharp.__Symbol _podujatie = new global::XSharp.__Symbol( "PODUJATIE" );
    internal static readonly global::XSharp.__Symbol _miesto = new global::XSharp.__Symbol( "MIESTO" );
    internal static readonly global::XSharp.__Symbol _obdobie = new global::XSharp.__Symbol( "OBDOBIE" );
    internal static readonly global::XSharp.__Symbol _ziadzlav = new global::XSharp.__Symbol( "ZIADZLAV" );
    internal static readonly global::XSharp.__Symbol _pocet = new global::XSharp.__Symbol( "POCET" );
    internal static readonly global::XSharp.__Symbol _vstupne = new global::XSharp.__Symbol( "VSTUPNE" );
    internal static readonly global::XSharp.__Symbol _sadzba = new global::XSharp.__Symbol( "SADZBA" );
    internal static readonly global::XSharp.__Symbol _predpis = new global::XSharp.__Symbol( "PREDPIS" );
    /// <summary>
    /// ULAVAPERC pairs with the earlier ULAVA_PERC. Renaming either field to match the other would
    /// produce a duplicate member name, which the compiler rejects.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _ulavaperc = new global::XSharp.__Symbol( "ULAVAPERC" );
    /// <summary>
    /// GROUPBOX1 is declared after GROUPBOX2 to GROUPBOX9. Readers depend only on the field name,
    /// so its place in the list has no effect on them.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _groupbox1 = new global::XSharp.__Symbol( "GROUPBOX1" );
    internal static readonly global::XSharp.__Symbol _fixedtext18 = new global::XSharp.__Symbol( "FIXEDTEXT18" );
    internal static readonly global::XSharp.__Symbol _fixedtext20 = new global::XSharp.__Symbol( "FIXEDTEXT20" );
    internal static readonly global::XSharp.__Symbol _fixedtext22 = new global::XSharp.__Symbol( "FIXEDTEXT22" );
    internal static readonly global::XSharp.__Symbol _fixedtext23 = new global::XSharp.__Symbol( "FIXEDTEXT23" );
    internal static readonly global::XSharp.__Symbol _w_vstupne = new global::XSharp.__Symbol( "W_VSTUPNE" );
    internal static readonly global::XSharp.__Symbol _saldo = new global::XSharp.__Symbol( "SALDO" );
    internal static readonly global::XSharp.__Symbol _aktdo = new global::XSharp.__Symbol( "AKTDO" );
    internal static readonly global::XSharp.__Symbol _aktod = new global::XSharp.__Symbol( "AKTOD" );
    internal static readonly global::XSharp.__Symbol _druh = new global::XSharp.__Symbol( "DRUH" );
    internal static readonly global::XSharp.__Symbol _evc = new global::XSharp.__Symbol( "EVC" );
    internal static readonly global::XSharp.__Symbol _evc1 = new global::XSharp.__Symbol( "EVC1" );
    /// <summary>
    /// CHK_NEURCITO keeps an underscore after CHK, while the CHK entries near the end of the class
    /// have none. The literal follows the field name exactly in both styles, so "CHK_NEURCITO" and
    /// a hypothetical "CHKNEURCITO" would be distinct symbols.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _chk_neurcito = new global::XSharp.__Symbol( "CHK_NEURCITO" );
    internal static readonly global::XSharp.__Symbol _parccislo = new global::XSharp.__Symbol( "PARCCISLO" );
    internal static readonly global::XSharp.__Symbol _kataster = new global::XSharp.__Symbol( "KATASTER" );
    internal static readonly global::XSharp.__Symbol _supisne = new global::XSharp.__Symbol( "SUPISNE" );
    internal static readonly global::XSharp.__Symbol _platnod = new global::XSharp.__Symbol( "PLATNOD" );
    internal static readonly global::XSharp.__Symbol _platndo = new global::XSharp.__Symbol( "PLATNDO" );
    internal static readonly global::XSharp.__Symbol _pocet_rok = new global::XSharp.__Symbol( "POCET_ROK" );
    internal static readonly global::XSharp.__Symbol _vymera = new global::XSharp.__Symbol( "VYMERA" );
    internal static readonly global::XSharp.__Symbol _nazov = new global::XSharp.__Symbol( "NAZOV" );
    internal static readonly global::XSharp.__Symbol _fixedtext26 = new global::XSharp.__Symbol( "FIXEDTEXT26" );
    /// <summary>
    /// SC_RODCIS1 repeats the SC_ pattern for the numbered stem. It stays distinct from SC_RODCIS
    /// and from RODCIS1 because its full literal differs from both.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _sc_rodcis1 = new global::XSharp.__Symbol( "SC_RODCIS1" );
    internal static readonly global::XSharp.__Symbol _fixedtext27 = new global::XSharp.__Symbol( "FIXEDTEXT27" );
    internal static readonly global::XSharp.__Symbol _fixedtext33 = new global::XSharp.__Symbol( "FIXEDTEXT33" );
    /// <summary>
    /// GROUPBOX13 and GROUPBOX16 follow the same rule as the lower numbers. Numbers in these names
    /// are just part of the literal, never parsed or compared as numbers anywhere in this class.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _groupbox13 = new global::XSharp.__Symbol( "GROUPBOX13" );
    internal static readonly global::XSharp.__Symbol _fixedtext34 = new global::XSharp.__Symbol( "FIXEDTEXT34" );
    internal static readonly global::XSharp.__Symbol _fixedtext35 = new global::XSharp.__Symbol( "FIXEDTEXT35" );
    internal static readonly global::XSharp.__Symbol _fixedtext36 = new global::XSharp.__Symbol( "FIXEDTEXT36" );
    internal static readonly global::XSharp.__Symbol _fixedtext38 = new global::XSharp.__Symbol( "FIXEDTEXT38" );
    internal static readonly global::XSharp.__Symbol _fixedtext39 = new global::XSharp.__Symbol( "FIXEDTEXT39" );
    internal static readonly global::XSharp.__Symbol _groupbox16 = new global::XSharp.__Symbol( "GROUPBOX16" );
    internal static readonly global::XSharp.__Symbol _fixedtext49 = new global::XSharp.__Symbol( "FIXEDTEXT49" );
    internal static readonly global::XSharp.__Symbol _groupbox10 = new global::XSharp.__Symbol( "GROUPBOX10" );
    internal static readonly global::XSharp.__Symbol _korekcia = new global::XSharp.__Symbol( "KOREKCIA" );
    internal static readonly global::XSharp.__Symbol _fixedtext40 = new global::XSharp.__Symbol( "FIXEDTEXT40" );
    internal static readonly global::XSharp.__Symbol _fixedtext41 = new global::XSharp.__Symbol( "FIXEDTEXT41" );
    internal static readonly global::XSharp.__Symbol _popis_splatky = new global::XSharp.__Symbol( "POPIS_SPLATKY" );
    /// <summary>
    /// BTNVYTVORSPLATKU and the later BTNVYTVORSPLATKU1 differ only by the trailing digit. That is
    /// enough to make them different symbols, so each field must be used where its exact literal is
    /// meant.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _btnvytvorsplatku = new global::XSharp.__Symbol( "BTNVYTVORSPLATKU" );
    internal static readonly global::XSharp.__Symbol _btnupravsplatky = new global::XSharp.__Symbol( "BTNUPRAVSPLATKY" );
    internal static readonly global::XSharp.__Symbol _fixedtext28 = new global::XSharp.__Symbol( "FIXEDTEXT28" );
    internal static readonly global::XSharp.__Symbol _fixedtext42 = new global::XSharp.__Symbol( "FIXEDTEXT42" );
    internal static readonly global::XSharp.__Symbol _fixedtext45 = new global::XSharp.__Symbol( "FIXEDTEXT45" );
    internal static readonly global::XSharp.__Symbol _fixedtext46 = new global::XSharp.__Symbol( "FIXEDTEXT46" );
    internal static readonly global::XSharp.__Symbol _fixedtext50 = new global::XSharp.__Symbol( "FIXEDTEXT50" );
    internal static readonly global::XSharp.__Symbol _fixedtext51 = new global::XSharp.__Symbol( "FIXEDTEXT51" );
    internal static readonly global::XSharp.__Symbol _pov_ucel = new global::XSharp.__Symbol( "POV_UCEL" );
    internal static readonly global::XSharp.__Symbol _predmet = new global::XSharp.__Symbol( "PREDMET" );
    internal static readonly global::XSharp.__Symbol _txtvs = new global::XSharp.__Symbol( "TXTVS" );
    internal static readonly global::XSharp.__Symbol _txteur = new global::XSharp.__Symbol( "TXTEUR" );
    /// <summary>
    /// W_ZMLUVYQUALARIO is one of several W_ entries scattered through the list. Like the others,
    /// it keeps the underscore after W because only the leading underscore of the field name is
    /// removed.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _w_zmluvyqualario = new global::XSharp.__Symbol( "W_ZMLUVYQUALARIO" );
    internal static readonly global::XSharp.__Symbol _caspodania = new global::XSharp.__Symbol( "CASPODANIA" );
    internal static readonly global::XSharp.__Symbol _dat_roz = new global::XSharp.__Symbol( "DAT_ROZ" );
    internal static readonly global::XSharp.__Symbol _datumnotifikacie = new global::XSharp.__Symbol( "DATUMNOTIFIKACIE" );
    internal static readonly global::XSharp.__Symbol _datumpodania = new global::XSharp.__Symbol( "DATUMPODANIA" );
    internal static readonly global::XSharp.__Symbol _datumprevzatia = new global::XSharp.__Symbol( "DATUMPREVZATIA" );
    internal static readonly global::XSharp.__Symbol _dni = new global::XSharp.__Symbol( "DNI" );
    internal static readonly global::XSharp.__Symbol _formavystupu = new global::XSharp.__Symbol( "FORMAVYSTUPU" );
    internal static readonly global::XSharp.__Symbol _fyz_do = new global::XSharp.__Symbol( "FYZ_DO" );
    internal static readonly global::XSharp.__Symbol _fyz_ma_dat = new global::XSharp.__Symbol( "FYZ_MA_DAT" );
    internal static readonly global::XSharp.__Symbol _fyz_od = new global::XSharp.__Symbol( "FYZ_OD" );
    internal static readonly global::XSharp.__Symbol _fyz_sadzba = new global::XSharp.__Symbol( "FYZ_SADZBA" );
    internal static readonly global::XSharp.__Symbol _fyzpocbox = new global::XSharp.__Symbol( "FYZPOCBOX" );
    /// <summary>
    /// ID_UPVS and the later TXTID_UPVS are written as two full literals. The TXT form is not
    /// produced by prefixing this symbol at run time; both are fixed when the type initializer
    /// runs.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _id_upvs = new global::XSharp.__Symbol( "ID_UPVS" );
    internal static readonly global::XSharp.__Symbol _ztp = new global::XSharp.__Symbol( "ZTP" );
    internal static readonly global::XSharp.__Symbol _zrusenie = new global::XSharp.__Symbol( "ZRUSENIE" );
    internal static readonly global::XSharp.__Symbol _rozhodnutie = new global::XSharp.__Symbol( "ROZHODNUTIE" );
    /// <summary>
    /// R_Z and the later SC_R_Z both keep their inner underscores: _r_z gives "R_Z" and _sc_r_z
    /// gives "SC_R_Z", by the same drop-leading-underscore rule.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _r_z = new global::XSharp.__Symbol( "R_Z" );
    internal static readonly global::XSharp.__Symbol _ziadost = new global::XSharp.__Symbol( "ZIADOST" );
    internal static readonly global::XSharp.__Symbol _vyuzitie = new global::XSharp.__Symbol( "VYUZITIE" );
    internal static readonly global::XSharp.__Symbol _umiestnenie = new global::XSharp.__Symbol( "UMIESTNENIE" );
    internal static readonly global::XSharp.__Symbol _spz = new global::XSharp.__Symbol( "SPZ" );
    internal static readonly global::XSharp.__Symbol _ma_dat = new global::XSharp.__Symbol( "MA_DAT" );
    internal static readonly global::XSharp.__Symbol _perc = new global::XSharp.__Symbol( "PERC" );
    internal static readonly global::XSharp.__Symbol _sc_r_z = new global::XSharp.__Symbol( "SC_R_Z" );
    internal static readonly global::XSharp.__Symbol _sc_dat_roz = new global::XSharp.__Symbol( "SC_DAT_ROZ" );
    internal static readonly global::XSharp.__Symbol _sc_kto = new global::XSharp.__Symbol( "SC_KTO" );
    /// <summary>
    /// SC_UMISTNENIE is spelled differently from the unprefixed UMIESTNENIE above it. The literal
    /// copies the field name exactly, so the two spellings are distinct symbols, and matching one
    /// requires that exact spelling.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _sc_umistnenie = new global::XSharp.__Symbol( "SC_UMISTNENIE" );
    internal static readonly global::XSharp.__Symbol _sc_vymera = new global::XSharp.__Symbol( "SC_VYMERA" );
    internal static readonly global::XSharp.__Symbol _sc_sadzba = new global::XSharp.__Symbol( "SC_SADZBA" );
    internal static readonly global::XSharp.__Symbol _sc_ma_dat = new global::XSharp.__Symbol( "SC_MA_DAT" );
    internal static readonly global::XSharp.__Symbol _sc_dni = new global::XSharp.__Symbol( "SC_DNI" );
    internal static readonly global::XSharp.__Symbol _fixedtext24 = new global::XSharp.__Symbol( "FIXEDTEXT24" );
    internal static readonly global::XSharp.__Symbol _fixedtext25 = new global::XSharp.__Symbol( "FIXEDTEXT25" );
    /// <summary>
    /// CELKOM1 is built like every other field. If it were turned into a property that returns a
    /// new __Symbol each time, the type initializer would no longer build it, but a value made from
    /// the same literal would still be produced on each read.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _celkom1 = new global::XSharp.__Symbol( "CELKOM1" );
    internal static readonly global::XSharp.__Symbol _sc_ks = new global::XSharp.__Symbol( "SC_KS" );
    internal static readonly global::XSharp.__Symbol _popis_ws = new global::XSharp.__Symbol( "POPIS_WS" );
    internal static readonly global::XSharp.__Symbol _txtid_upvs = new global::XSharp.__Symbol( "TXTID_UPVS" );
    internal static readonly global::XSharp.__Symbol _typ_ws = new global::XSharp.__Symbol( "TYP_WS" );
    internal static readonly global::XSharp.__Symbol _txtformavystupu = new global::XSharp.__Symbol( "TXTFORMAVYSTUPU" );
    internal static readonly global::XSharp.__Symbol _txtcaspodania = new global::XSharp.__Symbol( "TXTCASPODANIA" );
    internal static readonly global::XSharp.__Symbol _txtdatumpodania = new global::XSharp.__Symbol( "TXTDATUMPODANIA" );
    /// <summary>
    /// GROUPUPVS has no number and does not follow the GROUPBOX pattern, but the mapping rule still
    /// applies: _groupupvs gives "GROUPUPVS".
    /// </summary>
    internal static readonly global::XSharp.__Symbol _groupupvs = new global::XSharp.__Symbol( "GROUPUPVS" );
    internal static readonly global::XSharp.__Symbol _pocetpriloh = new global::XSharp.__Symbol( "POCETPRILOH" );
    internal static readonly global::XSharp.__Symbol _txtpocetpriloh = new global::XSharp.__Symbol( "TXTPOCETPRILOH" );
    internal static readonly global::XSharp.__Symbol _txtdatumnotifikacie = new global::XSharp.__Symbol( "TXTDATUMNOTIFIKACIE" );
    internal static readonly global::XSharp.__Symbol _txtdatumprevzatia = new global::XSharp.__Symbol( "TXTDATUMPREVZATIA" );
    internal static readonly global::XSharp.__Symbol _btnzobrazprilohy = new global::XSharp.__Symbol( "BTNZOBRAZPRILOHY" );
    internal static readonly global::XSharp.__Symbol _txttyp_ws = new global::XSharp.__Symbol( "TXTTYP_WS" );
    internal static readonly global::XSharp.__Symbol _w_verej = new global::XSharp.__Symbol( "W_VEREJ" );
    internal static readonly global::XSharp.__Symbol _fixedtext37 = new global::XSharp.__Symbol( "FIXEDTEXT37" );
    internal static readonly global::XSharp.__Symbol _fixedtext43 = new global::XSharp.__Symbol( "FIXEDTEXT43" );
    internal static readonly global::XSharp.__Symbol _btnvytvorsplatku1 = new global::XSharp.__Symbol( "BTNVYTVORSPLATKU1" );
    internal static readonly global::XSharp.__Symbol _w_zmluvypb = new global::XSharp.__Symbol( "W_ZMLUVYPB" );
    /// <summary>
    /// MAXCIS starts a run of entries declared together. Grouping in the source is for reading
    /// only, because the type initializer treats each field on its own.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _maxcis = new global::XSharp.__Symbol( "MAXCIS" );
    internal static readonly global::XSharp.__Symbol _rodcis2 = new global::XSharp.__Symbol( "RODCIS2" );
    internal static readonly global::XSharp.__Symbol _meno = new global::XSharp.__Symbol( "MENO" );
    internal static readonly global::XSharp.__Symbol _titul = new global::XSharp.__Symbol( "TITUL" );
    internal static readonly global::XSharp.__Symbol _suma = new global::XSharp.__Symbol( "SUMA" );
    internal static readonly global::XSharp.__Symbol _datuhr = new global::XSharp.__Symbol( "DATUHR" );
    internal static readonly global::XSharp.__Symbol _rok = new global::XSharp.__Symbol( "ROK" );
    internal static readonly global::XSharp.__Symbol _nedopl = new global::XSharp.__Symbol( "NEDOPL" );
    internal static readonly global::XSharp.__Symbol _zvysok = new global::XSharp.__Symbol( "ZVYSOK" );
    internal static readonly global::XSharp.__Symbol _pokuta = new global::XSharp.__Symbol( "POKUTA" );
    internal static readonly global::XSharp.__Symbol _urokcelkom = new global::XSharp.__Symbol( "UROKCELKOM" );
    internal static readonly global::XSharp.__Symbol _dovpredpis = new global::XSharp.__Symbol( "DOVPREDPIS" );
    internal static readonly global::XSharp.__Symbol _saldo1 = new global::XSharp.__Symbol( "SALDO1" );
    internal static readonly global::XSharp.__Symbol _spos_uhrady = new global::XSharp.__Symbol( "SPOS_UHRADY" );
    internal static readonly global::XSharp.__Symbol _urokzvysok = new global::XSharp.__Symbol( "UROKZVYSOK" );
    internal static readonly global::XSharp.__Symbol _zvysok1 = new global::XSharp.__Symbol( "ZVYSOK1" );
    internal static readonly global::XSharp.__Symbol _nedoplsuma = new global::XSharp.__Symbol( "NEDOPLSUMA" );
    /// <summary>
    /// ATR7 and ATR8 are distinct literals that differ only in the final digit. Nothing in this
    /// class links them or orders them beyond their positions in the list.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _atr7 = new global::XSharp.__Symbol( "ATR7" );
    internal static readonly global::XSharp.__Symbol _atr8 = new global::XSharp.__Symbol( "ATR8" );
    internal static readonly global::XSharp.__Symbol _rocnasuma = new global::XSharp.__Symbol( "ROCNASUMA" );
    internal static readonly global::XSharp.__Symbol _vymera1 = new global::XSharp.__Symbol( "VYMERA1" );
    internal static readonly global::XSharp.__Symbol _sadzba1 = new global::XSharp.__Symbol( "SADZBA1" );
    internal static readonly global::XSharp.__Symbol _poplatok1 = new global::XSharp.__Symbol( "POPLATOK1" );
    internal static readonly global::XSharp.__Symbol _fixedtext47 = new global::XSharp.__Symbol( "FIXEDTEXT47" );
    internal static readonly global::XSharp.__Symbol _txtsadzba = new global::XSharp.__Symbol( "TXTSADZBA" );
    internal static readonly global::XSharp.__Symbol _txtsadzba1 = new global::XSharp.__Symbol( "TXTSADZBA1" );
    internal static readonly global::XSharp.__Symbol _txtvymera1 = new global::XSharp.__Symbol( "TXTVYMERA1" );
    internal static readonly global::XSharp.__Symbol _txtpoplatok1 = new global::XSharp.__Symbol( "TXTPOPLATOK1" );
    internal static readonly global::XSharp.__Symbol _fixedtext54 = new global::XSharp.__Symbol( "FIXEDTEXT54" );
    internal static readonly global::XSharp.__Symbol _fixedtext55 = new global::XSharp.__Symbol( "FIXEDTEXT55" );
    internal static readonly global::XSharp.__Symbol _fixedtext56 = new global::XSharp.__Symbol( "FIXEDTEXT56" );
    internal static readonly global::XSharp.__Symbol _groupbox17 = new global::XSharp.__Symbol( "GROUPBOX17" );
    internal static readonly global::XSharp.__Symbol _btninsertuctozmluvy = new global::XSharp.__Symbol( "BTNINSERTUCTOZMLUVY" );
    /// <summary>
    /// W_ZMLUVYDEVIN, like the other W_ entries, is a plain field of the same kind as the rest.
    /// Nothing in this class treats W_ fields differently from any other symbol.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _w_zmluvydevin = new global::XSharp.__Symbol( "W_ZMLUVYDEVIN" );
    internal static readonly global::XSharp.__Symbol _pc = new global::XSharp.__Symbol( "PC" );
    internal static readonly global::XSharp.__Symbol _dat_oslob = new global::XSharp.__Symbol( "DAT_OSLOB" );
    /// <summary>
    /// R16A and R16B, like R15A, R15B, R18A, R18B and R23A below, end in a letter that is part of
    /// the literal. "R16A" and "R16B" are therefore separate symbols.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _r16a = new global::XSharp.__Symbol( "R16A" );
    internal static readonly global::XSharp.__Symbol _r16b = new global::XSharp.__Symbol( "R16B" );
    internal static readonly global::XSharp.__Symbol _cisbytu = new global::XSharp.__Symbol( "CISBYTU" );
    internal static readonly global::XSharp.__Symbol _cisku = new global::XSharp.__Symbol( "CISKU" );
    internal static readonly global::XSharp.__Symbol _cisul = new global::XSharp.__Symbol( "CISUL" );
    internal static readonly global::XSharp.__Symbol _dat_osl_od = new global::XSharp.__Symbol( "DAT_OSL_OD" );
    internal static readonly global::XSharp.__Symbol _dop_vym = new global::XSharp.__Symbol( "DOP_VYM" );
    internal static readonly global::XSharp.__Symbol _dovulavy = new global::XSharp.__Symbol( "DOVULAVY" );
    internal static readonly global::XSharp.__Symbol _el = new global::XSharp.__Symbol( "EL" );
    internal static readonly global::XSharp.__Symbol _exp_doba = new global::XSharp.__Symbol( "EXP_DOBA" );
    internal static readonly global::XSharp.__Symbol _nazku = new global::XSharp.__Symbol( "NAZKU" );
    /// <summary>
    /// THEGROUPBOX1 and GROUPBOX1 are different literals, so they are different symbols. The THE
    /// prefix is part of the string and not stripped or added by any code here.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _thegroupbox1 = new global::XSharp.__Symbol( "THEGROUPBOX1" );
    internal static readonly global::XSharp.__Symbol _ulicac = new global::XSharp.__Symbol( "ULICAC" );
    internal static readonly global::XSharp.__Symbol _supis = new global::XSharp.__Symbol( "SUPIS" );
    internal static readonly global::XSharp.__Symbol _parc = new global::XSharp.__Symbol( "PARC" );
    internal static readonly global::XSharp.__Symbol _parc1 = new global::XSharp.__Symbol( "PARC1" );
    internal static readonly global::XSharp.__Symbol _parc2 = new global::XSharp.__Symbol( "PARC2" );
    internal static readonly global::XSharp.__Symbol _parcela = new global::XSharp.__Symbol( "PARCELA" );
    internal static readonly global::XSharp.__Symbol _podielbyt1 = new global::XSharp.__Symbol( "PODIELBYT1" );
    internal static readonly global::XSharp.__Symbol _r15a = new global::XSharp.__Symbol( "R15A" );
    internal static readonly global::XSharp.__Symbol _parcela1 = new global::XSharp.__Symbol( "PARCELA1" );
    internal static readonly global::XSharp.__Symbol _podielbyt = new global::XSharp.__Symbol( "PODIELBYT" );
    /// <summary>
    /// OSLOB, DAT_OSLOB and DAT_OSL_OD share a stem but are separate literals. A change to one
    /// leaves the other two unchanged.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _oslob = new global::XSharp.__Symbol( "OSLOB" );
    internal static readonly global::XSharp.__Symbol _r15b = new global::XSharp.__Symbol( "R15B" );
    internal static readonly global::XSharp.__Symbol _osl_roky = new global::XSharp.__Symbol( "OSL_ROKY" );
    internal static readonly global::XSharp.__Symbol _pocosl = new global::XSharp.__Symbol( "POCOSL" );
    internal static readonly global::XSharp.__Symbol _lv = new global::XSharp.__Symbol( "LV" );
    internal static readonly global::XSharp.__Symbol _roknadobud = new global::XSharp.__Symbol( "ROKNADOBUD" );
    /// <summary>
    /// PODIELBYTSPOLUVL, PODIELBYT and PODIELBYT1 are separate entries, as are the matching
    /// PODIELNEBYT ones below. Each field holds a symbol only for its own full literal.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _podielbytspoluvl = new global::XSharp.__Symbol( "PODIELBYTSPOLUVL" );
    internal static readonly global::XSharp.__Symbol _podielnebyt1 = new global::XSharp.__Symbol( "PODIELNEBYT1" );
    internal static readonly global::XSharp.__Symbol _podielnebyt = new global::XSharp.__Symbol( "PODIELNEBYT" );
    internal static readonly global::XSharp.__Symbol _podielnebytspoluvl = new global::XSharp.__Symbol( "PODIELNEBYTSPOLUVL" );
    internal static readonly global::XSharp.__Symbol _poc_mesiacov = new global::XSharp.__Symbol( "POC_MESIACOV" );
    internal static readonly global::XSharp.__Symbol _perc_znizenie = new global::XSharp.__Symbol( "PERC_ZNIZENIE" );
    internal static readonly global::XSharp.__Symbol _r23a = new global::XSharp.__Symbol( "R23A" );
    /// <summary>
    /// THEFIXEDTEXT1 and FIXEDTEXT1 differ by the THE prefix, so they never compare as the same
    /// symbol. The THEFIXEDTEXT numbers run independently of the FIXEDTEXT numbers.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _thefixedtext1 = new global::XSharp.__Symbol( "THEFIXEDTEXT1" );
    internal static readonly global::XSharp.__Symbol _thefixedtext3 = new global::XSharp.__Symbol( "THEFIXEDTEXT3" );
    internal static readonly global::XSharp.__Symbol _thefixedtext4 = new global::XSharp.__Symbol( "THEFIXEDTEXT4" );
    internal static readonly global::XSharp.__Symbol _fixedtext32 = new global::XSharp.__Symbol( "FIXEDTEXT32" );
    internal static readonly global::XSharp.__Symbol _fixedtext31 = new global::XSharp.__Symbol( "FIXEDTEXT31" );
    internal static readonly global::XSharp.__Symbol _fixedtext48 = new global::XSharp.__Symbol( "FIXEDTEXT48" );
    internal static readonly global::XSharp.__Symbol _fixedtext53 = new global::XSharp.__Symbol( "FIXEDTEXT53" );
    internal static readonly global::XSharp.__Symbol _thefixedtext27 = new global::XSharp.__Symbol( "THEFIXEDTEXT27" );
    internal static readonly global::XSharp.__Symbol _thefixedtext29 = new global::XSharp.__Symbol( "THEFIXEDTEXT29" );
    internal static readonly global::XSharp.__Symbol _thefixedtext30 = new global::XSharp.__Symbol( "THEFIXEDTEXT30" );
    internal static readonly global::XSharp.__Symbol _fixedtext58 = new global::XSharp.__Symbol( "FIXEDTEXT58" );
    internal static readonly global::XSharp.__Symbol _thefixedtext31 = new global::XSharp.__Symbol( "THEFIXEDTEXT31" );
    internal static readonly global::XSharp.__Symbol _fixedtext62 = new global::XSharp.__Symbol( "FIXEDTEXT62" );
    internal static readonly global::XSharp.__Symbol _fixedtext63 = new global::XSharp.__Symbol( "FIXEDTEXT63" );
    internal static readonly global::XSharp.__Symbol _fixedtext57 = new global::XSharp.__Symbol( "FIXEDTEXT57" );
    internal static readonly global::XSharp.__Symbol _fixedtext64 = new global::XSharp.__Symbol( "FIXEDTEXT64" );
    internal static readonly global::XSharp.__Symbol _fixedtext59 = new global::XSharp.__Symbol( "FIXEDTEXT59" );
    internal static readonly global::XSharp.__Symbol _fixedtext61 = new global::XSharp.__Symbol( "FIXEDTEXT61" );
    internal static readonly global::XSharp.__Symbol _fixedtext65 = new global::XSharp.__Symbol( "FIXEDTEXT65" );
    internal static readonly global::XSharp.__Symbol _thefixedtext32 = new global::XSharp.__Symbol( "THEFIXEDTEXT32" );
    /// <summary>
    /// GROUPBOX11 is declared near the end, well after GROUPBOX13 and GROUPBOX16. Since no field
    /// reads another, this late position has no effect on its value or on the others.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _groupbox11 = new global::XSharp.__Symbol( "GROUPBOX11" );
    internal static readonly global::XSharp.__Symbol _vyrubokno = new global::XSharp.__Symbol( "VYRUBOKNO" );
    internal static readonly global::XSharp.__Symbol _r18a = new global::XSharp.__Symbol( "R18A" );
    internal static readonly global::XSharp.__Symbol _r18b = new global::XSharp.__Symbol( "R18B" );
    internal static readonly global::XSharp.__Symbol _cislo = new global::XSharp.__Symbol( "CISLO" );
    internal static readonly global::XSharp.__Symbol _cispreukaz = new global::XSharp.__Symbol( "CISPREUKAZ" );
    internal static readonly global::XSharp.__Symbol _umiestnenie2 = new global::XSharp.__Symbol( "UMIESTNENIE2" );
    internal static readonly global::XSharp.__Symbol _parkzona = new global::XSharp.__Symbol( "PARKZONA" );
    internal static readonly global::XSharp.__Symbol _parkbox = new global::XSharp.__Symbol( "PARKBOX" );
    internal static readonly global::XSharp.__Symbol _tovznacka = new global::XSharp.__Symbol( "TOVZNACKA" );
    internal static readonly global::XSharp.__Symbol _txttovznacka = new global::XSharp.__Symbol( "TXTTOVZNACKA" );
    internal static readonly global::XSharp.__Symbol _txtcispreukaz = new global::XSharp.__Symbol( "TXTCISPREUKAZ" );
    internal static readonly global::XSharp.__Symbol _txtparkbox = new global::XSharp.__Symbol( "TXTPARKBOX" );
    /// <summary>
    /// PARKZONATEXT and UMIESTNENIE2TEXT put TEXT at the end of the name instead of TXT at the
    /// front. The literal copies whichever form the field name uses, so "PARKZONATEXT" is not the
    /// same symbol as "TXTPARKZONA".
    /// </summary>
    internal static readonly global::XSharp.__Symbol _parkzonatext = new global::XSharp.__Symbol( "PARKZONATEXT" );
    internal static readonly global::XSharp.__Symbol _umiestnenie2text = new global::XSharp.__Symbol( "UMIESTNENIE2TEXT" );
    internal static readonly global::XSharp.__Symbol _w_verejpb = new global::XSharp.__Symbol( "W_VEREJPB" );
    internal static readonly global::XSharp.__Symbol _zakaznik = new global::XSharp.__Symbol( "ZAKAZNIK" );
    internal static readonly global::XSharp.__Symbol _txtks = new global::XSharp.__Symbol( "TXTKS" );
    internal static readonly global::XSharp.__Symbol _w_zmluvyprivedor = new global::XSharp.__Symbol( "W_ZMLUVYPRIVEDOR" );
    internal static readonly global::XSharp.__Symbol _w_zmluvyzb = new global::XSharp.__Symbol( "W_ZMLUVYZB" );
    internal static readonly global::XSharp.__Symbol _w_verej_dk = new global::XSharp.__Symbol( "W_VEREJ_DK" );
    /// <summary>
    /// BTNOK is a short literal but is built the same way as the longer ones. Its value is fixed as
    /// the symbol for "BTNOK" once the type initializer finishes.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _btnok = new global::XSharp.__Symbol( "BTNOK" );
    internal static readonly global::XSharp.__Symbol _cmbtypzmluvy = new global::XSharp.__Symbol( "CMBTYPZMLUVY" );
    internal static readonly global::XSharp.__Symbol _txtod = new global::XSharp.__Symbol( "TXTOD" );
    internal static readonly global::XSharp.__Symbol _btnnavrat = new global::XSharp.__Symbol( "BTNNAVRAT" );
    /// <summary>
    /// The CHK entries from here on have no underscore after CHK, unlike the earlier CHK_NEURCITO.
    /// Each keeps exactly the spelling of its field name, so a lookup must use the same form.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _chknadoba = new global::XSharp.__Symbol( "CHKNADOBA" );
    internal static readonly global::XSharp.__Symbol _chksubjekt = new global::XSharp.__Symbol( "CHKSUBJEKT" );
    internal static readonly global::XSharp.__Symbol _chksubjektnehnutelnost = new global::XSharp.__Symbol( "CHKSUBJEKTNEHNUTELNOST" );
    internal static readonly global::XSharp.__Symbol _chkporovnaj = new global::XSharp.__Symbol( "CHKPOROVNAJ" );
    /// <summary>
    /// CHKBLOKUJIDNEHNUTELNOST and CHKBLOKUJIDNADOBA are among the longest literals in the class.
    /// Length plays no special role: each is passed whole to the __Symbol constructor like every
    /// other entry.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _chkblokujidnehnutelnost = new global::XSharp.__Symbol( "CHKBLOKUJIDNEHNUTELNOST" );
    internal static readonly global::XSharp.__Symbol _chkblokujidnadoba = new global::XSharp.__Symbol( "CHKBLOKUJIDNADOBA" );
    internal static readonly global::XSharp.__Symbol _chkblokujpredpis = new global::XSharp.__Symbol( "CHKBLOKUJPREDPIS" );
    internal static readonly global::XSharp.__Symbol _chkblokujsplatky = new global::XSharp.__Symbol( "CHKBLOKUJSPLATKY" );
    internal static readonly global::XSharp.__Symbol _chkblokujnedopl = new global::XSharp.__Symbol( "CHKBLOKUJNEDOPL" );
    internal static readonly global::XSharp.__Symbol _chkblokujdovpredpis = new global::XSharp.__Symbol( "CHKBLOKUJDOVPREDPIS" );
    internal static readonly global::XSharp.__Symbol _chkblokujpokutu = new global::XSharp.__Symbol( "CHKBLOKUJPOKUTU" );
    internal static readonly global::XSharp.__Symbol _chknehnutelnost = new global::XSharp.__Symbol( "CHKNEHNUTELNOST" );
    internal static readonly global::XSharp.__Symbol _chkrozhodnutie = new global::XSharp.__Symbol( "CHKROZHODNUTIE" );
    /// <summary>
    /// DIALOGESONA is built like every other entry. Reading it triggers type initialization of the
    /// whole class if that has not already happened, just as reading the first field would.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _dialogesona = new global::XSharp.__Symbol( "DIALOGESONA" );
    /// <summary>
    /// W_VEREJZB is the last field. A new entry added after it should use the same internal static
    /// readonly form with an upper-cased literal matching its name, so the same type initializer
    /// builds it along with the rest.
    /// </summary>
    internal static readonly global::XSharp.__Symbol _w_verejzb = new global::XSharp.__Symbol( "W_VEREJZB" );
}
