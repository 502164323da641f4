-- The tables the jobs use, in their plainest form (PostgreSQL stands in for SQL Server).
-- Schema dbo is the program's own database; each other SQL Server database it names
-- (SQL_UCTZDROJ = samo) is a schema of its own.
create schema if not exists dbo;
create schema if not exists samo;
set search_path = dbo, public;

-- payer register
create table evidpopl (
  rodcis integer primary key,
  priezv varchar(40) default '',
  meno varchar(30) default '',
  ulica varchar(40) default '',
  fax varchar(20) default ''
);
-- the waste fee table (G_FORMAT[0])
create table odpady (
  tmst serial primary key,
  rodcis integer not null,
  ulica varchar(40) default ''
);
-- flat leases (G_DBNAJOM) and the sub-lease table
create table najom (
  tmst integer primary key,
  rodcis integer,
  pov_ucel varchar(10) default '',
  cisbyt integer default 0,
  poschodie varchar(5) default ''
);
create table sub_najom (
  tmst integer primary key,
  rodcis integer,
  druh varchar(10) default '',
  splatka integer default 0,
  ulavaperc varchar(5) default ''
);
-- payer to payment code (G_DBESKRATKA)
create table eskratka (
  rodcis integer not null,
  ks varchar(2) not null,
  rozdel integer default 0
);

-- accounting database (SQL_UCTZDROJ): users and parameters
create table samo.a_user (
  uzivatel varchar(20) primary key,
  heslo varchar(50) default '',
  exe varchar(10) default ''
);
create table samo.paramsam (
  kod varchar(20) primary key,
  hodnota varchar(50) default ''
);
insert into samo.paramsam (kod, hodnota) values ('HASH_LOGIN', 'NIE'), ('KOHESDL', '6');
insert into samo.a_user (uzivatel, heslo) values ('SPRAVCA', 'Start2026');

-- vs (DMS and ÚPVS): the DMS register in the accounting database, the link from a submission
-- to its documents, and the submission columns of the fee table (G_FORMAT[0])
create table if not exists samo.dms_metadata (
  id integer primary key,
  subor_fs varchar(200) default '',
  cesta_fs varchar(254) default '',
  zar_uzivatel varchar(20) default ''
);
create table if not exists samo.dms_metadata_ext (
  iddms integer not null,
  id_podanie varchar(50) not null
);
-- the signatory of an official document (UradnyList) and the deputy for that row: each criterion (ks, rozdel,
-- kod, druhdokladu) null for any or a list of '<value>'; the dates dd/mm/yyyy text, datplatdo '' without end
create table if not exists cisveduci (
  id serial primary key, meno varchar(60) default '', funkcia varchar(60) default '', ks varchar(100), rozdel varchar(100),
  kod varchar(100), osobaprav varchar(3), druhdokladu varchar(100), datplatod varchar(10) default '', datplatdo varchar(10) default ''
);
create table if not exists cisveducizastupenie (
  id_cisveduci integer not null, meno varchar(60) default '', funkcia varchar(60) default '', ks varchar(100), rozdel varchar(100),
  kod varchar(100), osobaprav varchar(3), druhdokladu varchar(100), datplatod varchar(10) default '', datplatdo varchar(10) default ''
);
alter table odpady add column if not exists id_upvs varchar(50) default '';
alter table odpady add column if not exists typ_ws varchar(50) default '';
alter table odpady add column if not exists popis_ws varchar(254) default '';
alter table odpady add column if not exists datumpodania varchar(10);
alter table odpady add column if not exists caspodania varchar(8) default '';
alter table odpady add column if not exists datumprevzatia varchar(10);

-- 004 windows (okna): the fee table as the browse commands and the notification read it, the
-- payer's name and kind, the code lists and the registry (posta) the 004 dialogs fill from
alter table evidpopl add column if not exists priezvisko varchar(40) default '';
alter table evidpopl add column if not exists prav varchar(3) default '';
alter table odpady alter column tmst type varchar(24);
-- tmst is the text the program makes (ZistiTimeStamp), not an identity; the default only numbers rows added without one
alter table odpady alter column tmst set default nextval('odpady_tmst_seq')::text;
alter table odpady add column if not exists rodcis1 integer default 0;
alter table odpady add column if not exists priezvisko varchar(40) default '';
alter table odpady add column if not exists prav varchar(3) default '';
alter table odpady add column if not exists p_dan numeric(12,2) default 0;
create table if not exists cisverej (popis varchar(60) default '');
create table if not exists cisulic (
  id serial primary key,
  id_zaznam integer default 0,
  ulica varchar(40) default '',
  psc varchar(6) default '',
  posta varchar(30) default '',
  id_ulica integer default 0
);
create table if not exists kody (kod varchar(20) primary key);
alter table kody add column if not exists chkzobrazuvodneupozornenie varchar(1) default 'T';
-- a row per agenda code (CCODE: the format a Poplatky or Zmluvy item chooses)
insert into kody (kod) values ('ODPADY'), ('ODPADY_ZEMNE'), ('STOCNE'), ('HROBY'), ('VEREJ'), ('VEREJNE'), ('ALKOHOL'), ('VEREJZB'), ('BYT'), ('ZMLUVY')
  on conflict do nothing;
create table if not exists preddef_posta (
  typzasielky varchar(60) default '',
  postovne numeric(10,2) default 0,
  druhmedia varchar(40) default ''
);
create table if not exists cispristup (reg_plan_id varchar(10), a_rok varchar(4), format varchar(20));
create schema if not exists posta;
create table if not exists posta.r_dorucovatel (id integer primary key, popis varchar(40) default '');
create table if not exists posta.druhmedia (value varchar(40) default '');
create table if not exists posta.typzasielky (
  value varchar(40) default '',
  value1 numeric(10,2) default 0,
  aktivny_dzn varchar(1) default 'A',
  skupina_ph integer default 0
);
create table if not exists posta.r_reg_plan (id varchar(10) primary key, popis varchar(60) default '', znacka varchar(20) default '');
create table if not exists posta.r_spis (reg_plan_id varchar(10), rok_dennik integer, zalozeny_popis varchar(60) default '', povodca_kto varchar(60) default '');
-- the registry's records and parameters (G_POSTA_DATABAZA): what WS_ZapisDoDMS, ZapisDatdorDoRegistratury
-- (its workflow copy in this column order) and the ÚPVS templates (kod 'TlacVzor') read
create table if not exists posta.r_zaznam (
  id_zaznam varchar(36) primary key, kod_dennik varchar(10) default '', rok_dennik integer default 0,
  evc_zaznam integer default 0, evc_zaznam_rok integer default 0, id_spis varchar(36) default '', poradie_spis integer default 0,
  smer_posty varchar(1) default '', druh_posty1 varchar(40) default '', druh_posty2 varchar(40) default '',
  druh_media varchar(40) default '', vec varchar(254) default '', evidovane_dna varchar(10) default '',
  evidovane_dna_cas varchar(8) default '', evidovane_orgstr1 varchar(40) default '', evidovane_orgstr2 varchar(40) default '',
  evidovane_kto varchar(40) default '', evidovane_popis varchar(100) default '', odoslane_znacka varchar(40) default '',
  odoslane_dna varchar(10) default '', odoslane_orgstr1 varchar(40) default '', odoslane_orgstr2 varchar(40) default '',
  odoslane_kto varchar(40) default '', odoslane_popis varchar(100) default '', pridelene_orgstr1 varchar(40) default '',
  pridelene_orgstr2 varchar(40) default '', pridelene_komu varchar(40) default '', pridelene_popis varchar(100) default '',
  pridelene_dna varchar(10) default '', pridelene_poznamka varchar(254) default '', odovzdane_dna varchar(10) default '',
  prevzate_dna varchar(10) default '', vybavuje_orgstr1 varchar(40) default '', vybavuje_orgstr2 varchar(40) default '',
  vybavuje_kto varchar(40) default '', vybavuje_popis varchar(100) default '', vybavenie_sposob varchar(40) default '',
  vybavenie_do_kedy varchar(10) default '', vybavenie_do_kedy_p varchar(10) default '', vybavene_kedy varchar(10) default '',
  vybavene_kedy_cas varchar(8) default '', vybavene_ako varchar(40) default '', vybavene_poznamka varchar(254) default '',
  dokument_umiestnenie varchar(100) default '', dokument_pocet_stran integer default 0, dokument_pocet_priloh integer default 0,
  dokument_typ varchar(40) default '', rekomando varchar(40) default '', postovne numeric(10,2) default 0,
  interna varchar(1) default '', stav_zaznamu varchar(10) default '', stav_podatelna varchar(1) default '',
  vybavuje_poznamka varchar(254) default '', id_ex_posta varchar(36) default '', evc_zaznam_dorucena varchar(40) default '',
  ex_app_kod varchar(20) default '', cislo_konania varchar(40) default '', ulica_bc varchar(60) default '',
  cislo_or varchar(10) default '', cislo_orz varchar(10) default '', cislo_su varchar(10) default '', psc varchar(6) default '',
  mesto varchar(40) default '', nazov varchar(100) default '', barcode varchar(40) default '', ex_app_eid varchar(40) default '',
  dorucene_dna varchar(10) default '', posta_dna varchar(10) default '', id1 varchar(36) default '',
  zaznam_poznamka text default '', skupina_ph integer default 0
);
create table if not exists posta.paramsam (kod varchar(20) primary key, hodnota varchar(254) default '');

-- 002_POMOCNE: the tables of the documents, penalty, instalment and interest windows
-- The first 40 columns in the order of the original table: InsertIntoDoklady (004) and the
-- W_Verej copy (005) write rows by position.
create table if not exists doklady (
  tmst varchar(30) primary key,
  rodcis integer default 0,
  priezv varchar(40) default '',
  ks varchar(10) default '',
  prav varchar(3) default '.F.',
  datum varchar(10) default '',
  datdor varchar(10) default '',
  popis varchar(60) default '',
  druhdokl varchar(30) default '',
  cisdokl varchar(20) default '',
  sumadokl numeric(12,2) default 0,
  a_rok varchar(4) default '',
  priezvisko varchar(40) default '',
  prijata varchar(3) default '.F.',
  cpodania varchar(20) default '',
  rodcis1 integer default 0,
  rodcis2 integer default 0,
  cisposta varchar(20) default '',
  datposta varchar(10) default '',
  datpredpis varchar(10) default '',
  datstorno varchar(10) default '',
  tlactyp varchar(10) default '',
  druhpredpisu varchar(10) default '',
  pov_rodcis integer default 0,
  id_mcasti integer default 0,
  datprav varchar(10) default '',
  typginis varchar(20) default '',
  pidginis varchar(30) default '',
  obalka varchar(20) default '',
  kodobalka integer default 0,
  datprav1 varchar(10) default '',
  byty numeric(14,3) default 0,
  stavby numeric(14,3) default 0,
  pozemky numeric(14,3) default 0,
  pes numeric(12,2) default 0,
  autpred numeric(12,2) default 0,
  autnevyh numeric(12,2) default 0,
  sumauhr numeric(12,2) default 0,
  sumazost numeric(12,2) default 0,
  stavregzaznamu varchar(20) default '',
  adresat varchar(60) default '',
  idplatobnymodul varchar(40) default ''
);
create table if not exists penale (
  tmst varchar(30) primary key,
  rodcis integer default 0,
  rodcis1 integer default 0,
  pov_rodcis integer default 0,
  priezvisko varchar(40) default '',
  ks varchar(10) default '',
  prav varchar(3) default '.F.',
  datprep varchar(10) default '',
  sumapen numeric(12,2) default 0,
  uhrady numeric(12,2) default 0,
  zvysok numeric(12,2) default 0,
  zuhrady numeric(12,2) default 0,
  pozn varchar(60) default ''
);
-- The ECB rates that the penalty window's panel PnlSadzbaECB lists, newest first.
create table if not exists sadzbaecb (platnaod date primary key, sadzba numeric(6,2) not null);
-- splatky: AktPocetSplatokDovyrub2013 writes its 66 columns by position (c03, c51-c55, c62, c66: no code names them)
create table if not exists splatky (
  tmst varchar(30) primary key,
  rodcis integer default 0,
  c03 varchar(10) default '',
  ks varchar(10) default '',
  rc varchar(12) default '',
  priezvisko varchar(40) default '',
  suma numeric(12,2) default 0,
  splzvysok numeric(12,2) default 0,
  pocet varchar(3) default '',
  spl1 numeric(12,2) default 0, spl2 numeric(12,2) default 0, spl3 numeric(12,2) default 0, spl4 numeric(12,2) default 0,
  spl5 numeric(12,2) default 0, spl6 numeric(12,2) default 0, spl7 numeric(12,2) default 0, spl8 numeric(12,2) default 0,
  spl9 numeric(12,2) default 0, spl10 numeric(12,2) default 0, spl11 numeric(12,2) default 0, spl12 numeric(12,2) default 0,
  spl13 numeric(12,2) default 0,
  splzvys1 numeric(12,2) default 0, splzvys2 numeric(12,2) default 0, splzvys3 numeric(12,2) default 0, splzvys4 numeric(12,2) default 0,
  splzvys5 numeric(12,2) default 0, splzvys6 numeric(12,2) default 0, splzvys7 numeric(12,2) default 0, splzvys8 numeric(12,2) default 0,
  splzvys9 numeric(12,2) default 0, splzvys10 numeric(12,2) default 0, splzvys11 numeric(12,2) default 0, splzvys12 numeric(12,2) default 0,
  splzvys13 numeric(12,2) default 0,
  datspl1 varchar(10) default '', datspl2 varchar(10) default '', datspl3 varchar(10) default '', datspl4 varchar(10) default '',
  datspl5 varchar(10) default '', datspl6 varchar(10) default '', datspl7 varchar(10) default '', datspl8 varchar(10) default '',
  datspl9 varchar(10) default '', datspl10 varchar(10) default '', datspl11 varchar(10) default '', datspl12 varchar(10) default '',
  datspl13 varchar(10) default '',
  a_rok varchar(4) default '',
  uhrady numeric(12,2) default 0,
  c51 numeric(12,2) default 0, c52 numeric(12,2) default 0, c53 numeric(12,2) default 0,
  c54 varchar(10) default '', c55 varchar(3) default '',
  pov_rodcis integer default 0,
  id_mcasti varchar(10) default '',
  sumabyty numeric(14,3) default 0, sumastavby numeric(14,3) default 0, sumapozemky numeric(14,3) default 0,
  sumabsp numeric(12,2) default 0, c62 numeric(12,2) default 0,
  suma_aup numeric(12,2) default 0, suma_auz numeric(12,2) default 0, suma_pes numeric(12,2) default 0,
  c66 varchar(10) default ''
);
create table if not exists urok (
  tmst varchar(30) primary key,
  rodcis integer default 0,
  rodcis1 integer default 0,
  priezvisko varchar(40) default '',
  ks varchar(10) default '',
  i_splatka numeric(12,2) default 0,
  datspl varchar(10) default '',
  uhrspl numeric(12,2) default 0,
  datuhr varchar(10) default '',
  dni integer default 0,
  urok numeric(12,2) default 0
);

-- 005_GardaFen: the overall contract reports and the NextForm import. The contract
-- table (G_FORMAT[0] of the contract agenda), its code lists (ciszml/cispredmet + G_INDKS[0]),
-- arrears, payments (G_DBUHRADY), fines, interest, later assessments, instalments, the
-- assessment table G_VYMERC and the report table zmluvyzost; zmluvyzost<KS> the reports make.
alter table evidpopl add column if not exists titul varchar(20) default '';
create table if not exists zmluvy (
  tmst varchar(30) primary key,
  rodcis integer not null,
  rodcis1 integer default 0,
  priezvisko varchar(40) default '',
  evc varchar(20) default '',
  predmet varchar(60) default '',
  spos_uhrady varchar(50) default '',
  p_dan numeric(12,2) default 0,
  spolu numeric(12,2) default 0,
  platnod varchar(10) default '',
  platndo varchar(10) default ''
);
create table if not exists ciszml05 (popis varchar(60) default '');
create table if not exists cispredmet05 (popis varchar(60) default '');
create table if not exists nedopl (
  tmst varchar(30) primary key,
  a_rok varchar(4) default '',
  rodcis integer default 0,
  rodcis1 integer default 0,
  rodcis2 integer,
  priezvisko varchar(40) default '',
  ks varchar(10) default '',
  nedopl numeric(12,2) default 0,
  rok varchar(4) default '',
  popis varchar(60) default '',
  zvysok numeric(12,2) default 0,
  chkdovyrub varchar(3) default '.F.'
);
create table if not exists pokuty (
  tmst varchar(30) primary key,
  a_rok varchar(4) default '',
  rodcis integer default 0,
  rodcis1 integer default 0,
  ks varchar(10) default '',
  pokuta numeric(12,2) default 0,
  datpok varchar(10) default '',
  zvysok numeric(12,2) default 0
);
alter table urok add column if not exists a_rok varchar(4) default '';
alter table urok add column if not exists urokcelkom numeric(12,2) default 0;
alter table urok add column if not exists datprep varchar(10) default '';
alter table urok add column if not exists urokzvysok numeric(12,2) default 0;
create table if not exists urok1 (
  tmst varchar(30) primary key,
  a_rok varchar(4) default '',
  rodcis integer default 0,
  ks varchar(10) default '',
  sumapen numeric(12,2) default 0,
  datprep varchar(10) default '',
  zvysok numeric(12,2) default 0
);
create table if not exists dovpredpis (
  tmst varchar(30) primary key,
  a_rok varchar(4) default '',
  rodcis integer default 0,
  rodcis1 integer default 0,
  rodcis2 varchar(10) default '',
  ks varchar(10) default '',
  dovpredpis numeric(12,2) default 0,
  rok varchar(4) default '',
  popis varchar(60) default '',
  zvysok numeric(12,2) default 0
);
alter table splatky add column if not exists a_rok varchar(4) default '';
alter table splatky add column if not exists pocet varchar(3) default '';
alter table splatky add column if not exists datspl1 varchar(10) default '';
alter table splatky add column if not exists datspl2 varchar(10) default '';
alter table splatky add column if not exists datspl3 varchar(10) default '';
alter table splatky add column if not exists datspl4 varchar(10) default '';
alter table splatky add column if not exists datspl5 varchar(10) default '';
alter table splatky add column if not exists datspl6 varchar(10) default '';
alter table splatky add column if not exists datspl7 varchar(10) default '';
alter table splatky add column if not exists datspl8 varchar(10) default '';
alter table splatky add column if not exists datspl9 varchar(10) default '';
alter table splatky add column if not exists datspl10 varchar(10) default '';
alter table splatky add column if not exists datspl11 varchar(10) default '';
alter table splatky add column if not exists datspl12 varchar(10) default '';
alter table splatky add column if not exists spl1 numeric(12,2) default 0;
alter table splatky add column if not exists spl2 numeric(12,2) default 0;
alter table splatky add column if not exists spl3 numeric(12,2) default 0;
alter table splatky add column if not exists spl4 numeric(12,2) default 0;
alter table splatky add column if not exists spl5 numeric(12,2) default 0;
alter table splatky add column if not exists spl6 numeric(12,2) default 0;
alter table splatky add column if not exists spl7 numeric(12,2) default 0;
alter table splatky add column if not exists spl8 numeric(12,2) default 0;
alter table splatky add column if not exists spl9 numeric(12,2) default 0;
alter table splatky add column if not exists spl10 numeric(12,2) default 0;
alter table splatky add column if not exists spl11 numeric(12,2) default 0;
alter table splatky add column if not exists spl12 numeric(12,2) default 0;
alter table doklady add column if not exists a_rok varchar(4) default '';
create table if not exists vymerc (rodcis integer default 0, saldo numeric(12,2) default 0);
alter table vymerc add column if not exists saldo numeric(12,2) default 0;
-- zmluvyzost: BuildContractStatement writes its 17 values by position (key, payer, varsym,
-- name, evc, blank, prescribed, payment, date, remainder, item, amount, item payment, date,
-- item remainder, balance as text, balance); ZmluvyZostavaPB the first 16 (no varsym), so the
-- columns where the two differ take text.
create table if not exists zmluvyzost (
  por_cis integer,
  rodcis integer,
  varsym varchar(100),
  poplatnik varchar(100),
  evc varchar(50),
  spos_uhrady varchar(50),
  predpis numeric(14,2),
  uhrada varchar(20),
  datuhr varchar(10),
  zvysok numeric(14,2),
  polozka varchar(10),
  suma_polozky numeric(14,2),
  uhrada_polozky numeric(14,2),
  datuhr_polozky varchar(10),
  zvysok_polozky varchar(14),
  saldo varchar(14),
  saldo1 numeric(14,2) default 0
);

-- 003_Uctovnictvo: the monthly transfer of prescriptions to accounting. Its work table
-- (the windows drop and create it again), the accounting database's fee codes of the year and the
-- prescriptions with their items that the transfer posts (zapisFAK writes 48 values by position,
-- zapPOLFAK 27; r31 and r39-r48 take the zero and the blanks zapisFAK writes without naming them).
create table if not exists dbo.PrenosDoUctovnictva (
  id integer generated by default as identity,
  mesiac char(10),
  suma numeric(10,2),
  ks char(10),
  kspopl integer,
  popis char(40),
  sumauct numeric(10,2),
  evc char(10),
  datumuct char(10),
  popisuct char(60)
);
create table if not exists samo.cispopl (
  rok varchar(4) default '',
  ks varchar(20) default '',
  kspopl varchar(2) default '',
  popis varchar(40) default '',
  p_udal varchar(10) default '',
  p_umd varchar(10) default '',
  pol varchar(10) default '',
  zdroj varchar(10) default '',
  prog varchar(10) default '',
  hsro varchar(10) default '',
  ana varchar(10) default ''
);
create table if not exists samo.predpisy (
  idvl varchar(30), typ varchar(2), dd varchar(10), stavuhr varchar(2), evc varchar(20), objed varchar(20),
  akcia varchar(20), varsym varchar(20), konsym varchar(20), dat_vys varchar(10), dat_spl varchar(10),
  dat_pln varchar(10), textfa varchar(100), poznfa varchar(100), podnik varchar(30), ico varchar(12),
  fu varchar(20), sk_total numeric(14,2), uhradene numeric(14,2), kuhrade numeric(14,2), bkod varchar(4),
  banka varchar(40), bucet varchar(34), spesym varchar(20), tefa varchar(20), hs varchar(20),
  dokuhr varchar(20), datuhr varchar(10), zal_total numeric(14,2), automat varchar(1), r31 numeric(14,2),
  typ_fpz varchar(10), dat_prij varchar(10), valuta numeric(12,2), mena varchar(3), atext varchar(100),
  neuct varchar(1), dat_hk varchar(10), r39 varchar(10), r40 varchar(10), r41 varchar(10), r42 varchar(10),
  r43 varchar(10), r44 varchar(10), r45 varchar(10), r46 varchar(10), r47 varchar(10), r48 varchar(10)
);
create table if not exists samo.polozky (
  typ varchar(2), idvl varchar(30), idpredp varchar(30), kod varchar(20), polozka varchar(40), dph varchar(5),
  mnozstvo numeric(8,2), mj varchar(5), jed_cena numeric(12,2), celkom numeric(12,2), umd varchar(10),
  udal varchar(10), poradie numeric(3), pozn varchar(60), suma_zret numeric(12,2), idpar varchar(30),
  par varchar(30), hs_md varchar(20), hs_dal varchar(20), pocs numeric(8), kons numeric(8),
  valuta numeric(12,2), mena varchar(3), akcia varchar(20), dphupl varchar(5), ico varchar(12), cispol varchar(20)
);

-- 004_Utilities: the services, street checks, address book, sums, register
-- maintenance, documents, exports and code lists. The year tables (<name><year>) are made for the
-- current year, the year the program starts in, and the year before.
alter table evidpopl add column if not exists obecp integer default 0;
alter table evidpopl add column if not exists pom_ind integer default 0;
alter table evidpopl add column if not exists psc varchar(6) default '';
alter table evidpopl add column if not exists mesto varchar(40) default '';
alter table evidpopl add column if not exists rc varchar(12) default '';
alter table odpady add column if not exists zvysp_dan numeric(12,2) default 0;
alter table cispristup add column if not exists program varchar(20) default '';
alter table cispristup add column if not exists popis varchar(60) default '';
alter table cispristup add column if not exists ksymbol varchar(2) default '';
alter table cispristup add column if not exists typ_ws varchar(10) default '';
alter table splatky add column if not exists id_mcasti varchar(10) default '';
alter table penale add column if not exists a_rok varchar(4) default '';
alter table nedopl add column if not exists uhrady numeric(12,2) default 0;
alter table nedopl add column if not exists preplatok numeric(12,2) default 0;
alter table nedopl add column if not exists id_mcasti integer default 0;
alter table pokuty add column if not exists uhrady numeric(12,2) default 0;
alter table dovpredpis add column if not exists uhrady numeric(12,2) default 0;
alter table dovpredpis add column if not exists preplatok numeric(12,2) default 0;
-- the overall assessment (G_VYMERC), as CreateVymer makes it
alter table vymerc add column if not exists urok numeric(14,2) default 0;
alter table vymerc add column if not exists dan numeric(14,2) default 0;
alter table vymerc add column if not exists pozemky numeric(14,2) default 0;
alter table vymerc add column if not exists stavby numeric(14,2) default 0;
alter table vymerc add column if not exists byty numeric(14,2) default 0;
alter table vymerc add column if not exists danpopl numeric(14,2) default 0;
alter table vymerc add column if not exists dodvymer numeric(14,2) default 0;
alter table vymerc add column if not exists penale numeric(14,2) default 0;
alter table vymerc add column if not exists nedopl numeric(14,2) default 0;
alter table vymerc add column if not exists nedopl_id_mcasti integer default 0;
alter table vymerc add column if not exists pokuta numeric(14,2) default 0;
alter table vymerc add column if not exists dovpredpis numeric(14,2) default 0;
alter table vymerc add column if not exists uhradene numeric(14,2) default 0;
alter table vymerc add column if not exists nedopl_sk numeric(14,2) default 0;
-- the debug trace (debugwrite), as its pocc 1 makes it
create table if not exists dbo.debugwrite (iddebug integer generated by default as identity, pocc integer, druhdebug char(20),
  txt1 char(150), txt2 char(150), txt3 char(150));
do $$
declare c int := extract(year from current_date)::int; y int; r text; t text;
begin
  for y in c - 1 .. c loop
    r := y::text;
    -- the fee and tax tables of the year: waste (odpady), flats, buildings, land
    execute format('create table if not exists %I (tmst varchar(30) primary key, rodcis integer default 0, ulica varchar(60) default '''', id_ulica integer default 0)', 'odpady' || r);
    foreach t in array array['byt', 'stavby', 'pozemky'] loop
      execute format('create table if not exists %I (tmst varchar(30) primary key, rodcis integer default 0, ulica varchar(60) default '''', ' ||
        'id_ulica integer default 0, p_dan numeric(14,2) default 0, dop_vym varchar(3) default ''.F.'', pov_rodcis integer default 0, ' ||
        'id_mcasti integer default 0, id_upvs varchar(50) default '''')', t || r);
    end loop;
    -- the work journal (P_Zurnal) and the fee rates (NaplnFillUsing)
    execute format('create table if not exists %I (id serial primary key, tmst varchar(30) default '''', kod varchar(20) default '''', ' ||
      'rodcis integer default 0, akcia varchar(1) default '''', druh varchar(1) default '''', tabulka varchar(30) default '''', ' ||
      'suma numeric(14,2) default 0, suma_pred numeric(14,2) default 0, uzivatel varchar(20) default '''', datum timestamp)', 'p_zurnal' || r);
    execute format('create table if not exists %I (tmst varchar(30) primary key, popis varchar(80) default '''', popis1 varchar(80) default '''', ' ||
      'ks varchar(10) default '''', poplatok numeric(12,2) default 0, cspisu numeric(12,2) default 0)', 'spravpop_cisel' || r);
  end loop;
end $$;
-- the library calls of 004_Utilities: the register's row key, the population register's
-- streets (G_EVIDOBYV), the saved parameters of an agenda, the services, the cadastre's owners (G_IKNtext),
-- a document's split, the registry's workflow, and the year's dog and vending-machine tables with their
-- sub_ tables; e_skratka<year> is the payer-to-code table G_DBESKRATKA under the year's name
alter table evidpopl add column if not exists tmst varchar(30) default '';
alter table nedopl add column if not exists typ varchar(30) default '';
alter table pokuty add column if not exists id_mcasti integer default 0;
alter table dovpredpis add column if not exists id_mcasti integer default 0;
alter table kody add column if not exists genrpt varchar(3) default '', add column if not exists triedenie varchar(3) default '',
  add column if not exists priamy_zapis varchar(3) default '', add column if not exists euro varchar(3) default '',
  add column if not exists typvymeru varchar(3) default '', add column if not exists diakritika varchar(3) default '',
  add column if not exists prenosnedopl varchar(3) default '', add column if not exists ibajeden varchar(3) default '';
create schema if not exists evidobyv;
create table if not exists evidobyv.eo_ulica (
  id_ulica integer default 0, ulica varchar(60) default '', or_cislo integer default 0, or_cislo1 varchar(10) default '',
  sup_cislo integer default 0, obec varchar(40) default '', psc varchar(6) default '', cast_obce varchar(40) default '',
  budova_charakter varchar(40) default ''
);
create table if not exists popissluzieb (typ varchar(10) default '', popis varchar(80) default '');
create table if not exists iknvl (crc integer default 0, crc1 integer default 0);
create table if not exists iknuz (crc integer default 0);
-- RozdelDokladNaBSP writes by position: the document, the tax of flats, buildings, land, then its split
create table if not exists predpisdodokladu (
  tmst varchar(30) default '', dan_byty numeric(16,3) default 0, dan_stavby numeric(16,3) default 0, dan_pozemky numeric(16,3) default 0,
  byty numeric(16,3) default 0, stavby numeric(16,3) default 0, pozemky numeric(16,3) default 0
);
-- ZapisDatdorDoRegistratury copies a posta.r_zaznam row here by position, with the action, time, user and date
create table if not exists posta.r_zaznam_workflow (
  id_zaznam varchar(250), kod_dennik varchar(250), rok_dennik varchar(250), evc_zaznam varchar(250), evc_zaznam_rok varchar(250),
  id_spis varchar(250), poradie_spis varchar(250), smer_posty varchar(250), druh_posty1 varchar(250), druh_posty2 varchar(250),
  druh_media varchar(250), vec varchar(250), evidovane_dna varchar(250), evidovane_dna_cas varchar(250), evidovane_orgstr1 varchar(250),
  evidovane_orgstr2 varchar(250), evidovane_kto varchar(250), evidovane_popis varchar(250), odoslane_znacka varchar(250),
  odoslane_dna varchar(250), odoslane_orgstr1 varchar(250), odoslane_orgstr2 varchar(250), odoslane_kto varchar(250),
  odoslane_popis varchar(250), pridelene_orgstr1 varchar(250), pridelene_orgstr2 varchar(250), pridelene_komu varchar(250),
  pridelene_popis varchar(250), pridelene_dna varchar(250), pridelene_poznamka varchar(250), odovzdane_dna varchar(250),
  prevzate_dna varchar(250), vybavuje_orgstr1 varchar(250), vybavuje_orgstr2 varchar(250), vybavuje_kto varchar(250),
  vybavuje_popis varchar(250), vybavenie_sposob varchar(250), vybavenie_do_kedy varchar(250), vybavenie_do_kedy_p varchar(250),
  vybavene_kedy varchar(250), vybavene_kedy_cas varchar(250), vybavene_ako varchar(250), vybavene_poznamka varchar(250),
  dokument_umiestnenie varchar(250), dokument_pocet_stran varchar(250), dokument_pocet_priloh varchar(250), dokument_typ varchar(250),
  rekomando varchar(250), postovne varchar(250), akcia varchar(250), interna varchar(250), stav_zaznamu varchar(250),
  stav_podatelna varchar(250), cas varchar(250), kto varchar(250), datum varchar(250), vybavuje_poznamka varchar(250),
  id_ex_posta varchar(250), evc_zaznam_dorucena varchar(250), ex_app_kod varchar(250), cislo_konania varchar(250), ulica_bc varchar(250),
  cislo_or varchar(250), cislo_orz varchar(250), cislo_su varchar(250), psc varchar(250), mesto varchar(250), nazov varchar(250),
  barcode varchar(250), ex_app_eid varchar(250), dorucene_dna varchar(250), posta_dna varchar(250), id1 varchar(250)
);
do $$
declare c int := extract(year from current_date)::int; y int; r text; t text;
begin
  for y in c - 1 .. c loop
    r := y::text;
    execute format('create or replace view %I as select * from eskratka', 'e_skratka' || r);
    foreach t in array array['pes', 'autpred', 'autnevyh'] loop
      execute format('create table if not exists %I (tmst varchar(30) primary key, rodcis integer default 0, p_dan numeric(14,2) default 0)', t || r);
    end loop;
    execute format('create table if not exists %I (id serial primary key, tmst varchar(30) default '''', rodcis integer default 0, ' ||
      'porcis integer default 0, znamka varchar(20) default '''', datumod varchar(10) default '''', datumdo varchar(10) default '''', ' ||
      'druh varchar(40) default '''', drzanie_od varchar(10) default '''', typ_majit varchar(20) default '''', datumodhl varchar(10) default '''', ' ||
      'sadzba numeric(12,2) default 0, ulava numeric(12,2) default 0, predpis numeric(12,2) default 0, chkdodvymer varchar(3) default ''.F.'', ' ||
      'splatka integer default 0, aktualny varchar(1) default '''')', 'sub_pes' || r);
    foreach t in array array['sub_autpred', 'sub_autnevyh'] loop
      execute format('create table if not exists %I (id serial primary key, tmst varchar(30) default '''', rodcis integer default 0, ' ||
        'porcis integer default 0, datumod varchar(10) default '''', datumdo varchar(10) default '''', druh varchar(40) default '''', ' ||
        'ident_cislo varchar(30) default '''', vyrob_cislo varchar(30) default '''', adresa_prev varchar(60) default '''', ' ||
        'sadzba numeric(12,2) default 0, ulava numeric(12,2) default 0, predpis numeric(12,2) default 0, chkdodvymer varchar(3) default ''.F.'', ' ||
        'splatka integer default 0, aktualny varchar(1) default '''')', t || r);
    end loop;
  end loop;
end $$;
-- the accounting address book: InsertAdresar writes its 52 columns by position
create table if not exists samo.adresar (
  id_adr integer primary key, druh varchar(1) default '', ico varchar(12) default '', stat varchar(3) default '',
  c05 varchar(10) default '', typ varchar(1) default '', c07 varchar(10) default '', nazfir1 varchar(60) default '',
  nazfir2 varchar(60) default '', ulica varchar(60) default '', pscmes varchar(60) default '', priezvisko varchar(40) default '',
  meno varchar(30) default '', c14 varchar(10) default '', rodcis varchar(12) default '', c16 varchar(10) default '',
  titul varchar(20) default '', c18 varchar(10) default '', ulica_nazov varchar(60) default '', or_cislo varchar(10) default '',
  c21 varchar(10) default '', c22 varchar(10) default '', psc varchar(6) default '', mesto varchar(40) default '',
  c25 varchar(10) default '', c26 varchar(10) default '', c27 varchar(10) default '', c28 varchar(10) default '',
  c29 varchar(10) default '', c30 varchar(10) default '', c31 varchar(10) default '', ico_org varchar(12) default '',
  dic varchar(14) default '', c34 varchar(10) default '', c35 varchar(10) default '', fax varchar(20) default '',
  tel varchar(20) default '', email varchar(60) default '', pozn varchar(80) default '', b_ucet varchar(34) default '',
  c41 varchar(10) default '', c42 varchar(10) default '', c43 varchar(10) default '', zdroj varchar(10) default '',
  doplnil varchar(20) default '', c46 varchar(10) default '', c47 varchar(10) default '', c48 varchar(10) default '',
  vs integer default 0, c50 integer default 0, c51 varchar(10) default '', c52 varchar(10) default ''
);
create table if not exists samo.kirt (kiri integer primary key, ulica varchar(60) default '', ulica_nazov varchar(60) default '');

-- 005_GardaFen windows (okna005): the alcohol and tobacco fee, the public-space fees (W_Verej,
-- W_VerejZB) and the property tax of flats (VyrubOkno on G_DBBYT = byt<year>). SQL Server reads the
-- program's 'dd.mm.yyyy' date texts day first (Slovak dateformat dmy); the database does the same.
do $$ begin execute format('alter database %I set datestyle = %L', current_database(), 'ISO, DMY'); end $$;
create table if not exists alkohol (
  tmst varchar(30) primary key,
  rodcis integer default 0, rodcis1 integer default 0, priezvisko varchar(40) default '', ks varchar(10) default '',
  prav varchar(3) default '.F.', datumod date, datumdo date, nazov1 varchar(60) default '', nazov2 varchar(60) default '',
  typ_lok varchar(40) default '', ulica varchar(60) default '', psc integer default 0, cis_kon varchar(20) default '',
  splatnost varchar(10) default '', datuhrady varchar(10) default '', regal varchar(20) default '', telefon varchar(20) default '',
  predcena numeric(14,2) default 0, alk_10 numeric(14,2) default 0, tabak numeric(14,2) default 0, tabak_10 numeric(14,2) default 0,
  ulava_perc integer default 0, ulava numeric(14,2) default 0, zaloha numeric(14,2) default 0, p_dan numeric(14,2) default 0,
  spolu numeric(14,2) default 0, pokuty numeric(14,2) default 0, uhrp_dan numeric(14,2) default 0, uhrpok numeric(14,2) default 0,
  zvysp_dan numeric(14,2) default 0, zvyspok numeric(14,2) default 0, pozn varchar(250) default ''
);
create table if not exists verej (
  tmst varchar(30) primary key,
  rodcis integer default 0, rodcis1 integer default 0, priezvisko varchar(40) default '', ks varchar(10) default '',
  prav varchar(3) default '.F.', korekcia varchar(3) default '.F.', druh varchar(60) default '', vyuzitie varchar(20) default '',
  datumod date, datumdo date, dni integer default 0, vymera numeric(12,2) default 0, sadzba numeric(12,4) default 0,
  ma_dat numeric(14,2) default 0, fyz_sadzba numeric(12,4) default 0, fyz_ma_dat numeric(14,2) default 0, perc numeric(6,2) default 0,
  ulava numeric(14,2) default 0, p_dan numeric(14,2) default 0, uhrp_dan numeric(14,2) default 0, zvysp_dan numeric(14,2) default 0,
  pokuty numeric(14,2) default 0, uhrpok numeric(14,2) default 0, zvyspok numeric(14,2) default 0, spolu numeric(14,2) default 0
);
create table if not exists verejzb (like verej including all);
do $$
declare c int := extract(year from current_date)::int; y int; r text;
begin
  for y in c - 1 .. c loop
    r := y::text;
    execute format('alter table %I add column if not exists rodcis1 integer default 0, add column if not exists priezvisko varchar(40) default '''', ' ||
      'add column if not exists ks varchar(10) default '''', add column if not exists prav varchar(3) default ''.F.'', ' ||
      'add column if not exists supis varchar(9) default '''', add column if not exists cisku varchar(6) default '''', ' ||
      'add column if not exists nazku varchar(40) default '''', add column if not exists parcela numeric(9) default 0, ' ||
      'add column if not exists cisbytu varchar(10) default '''', add column if not exists popis varchar(60) default '''', ' ||
      'add column if not exists parcela1 varchar(20) default '''', add column if not exists r15a numeric(12,2) default 0, ' ||
      'add column if not exists r15b numeric(12,2) default 0, add column if not exists r16a numeric(12,2) default 0, ' ||
      'add column if not exists r16b numeric(12,2) default 0, add column if not exists r23a numeric(14,2) default 0, ' ||
      'add column if not exists podielbyt integer default 0, add column if not exists podielbyt1 integer default 0, ' ||
      'add column if not exists podielbytspoluvl integer default 0, add column if not exists podielnebyt numeric(7) default 0, ' ||
      'add column if not exists podielnebyt1 numeric(7) default 0, add column if not exists podielnebytspoluvl numeric(7) default 0, ' ||
      'add column if not exists perc_znizenie numeric(6,2) default 0, add column if not exists poc_mesiacov integer default 0, ' ||
      'add column if not exists zvysp_dan numeric(14,2) default 0, add column if not exists uhrp_dan numeric(14,2) default 0, ' ||
      'add column if not exists spolu numeric(14,2) default 0, add column if not exists lv integer default 0, ' ||
      'add column if not exists el integer default 0, add column if not exists roknadobud integer default 0, ' ||
      'add column if not exists dovulavy varchar(20) default '''', add column if not exists dat_osl_od varchar(10) default '''', ' ||
      'add column if not exists oslob varchar(20) default '''', add column if not exists druh varchar(10) default '''', ' ||
      'add column if not exists osl_roky integer default 0, add column if not exists dat_oslob varchar(10) default '''', ' ||
      'add column if not exists pocosl integer default 0, add column if not exists exp_doba varchar(10) default '''', ' ||
      'add column if not exists pozn varchar(250) default '''', add column if not exists a_ins varchar(4) default ''''', 'byt' || r);
  end loop;
end $$;

-- 006_Z23pelnevik: the coefficient lists (NaplnKoef), the fee tables of waste (odpady in the
-- layout InsOdpadyTelvanex writes by position, odpady_zemne in InsOdpadyZemne's, odpady_zoznam the
-- person list) and graves (InsHrobZemne) of this year and the last, sewage of the year; for the transfer of sewage payments
-- (NaplnUhrady) the sewage and payment tables, the accounting database's payments and the work
-- journal of each year from 2012. Dates are dd.mm.yyyy text and logicals .T./.F., as the code writes them.
-- The person list has the seven columns btnPridat writes by position first, then the stay dates
-- datumod1/datumdo1 that ZistiPocetOsoboDni reads.
create table if not exists ciskoef (
  id serial primary key, skratka varchar(3) default '', popis varchar(60) default '', druh varchar(10) default '',
  pzakl numeric(14,5) default 0, param1 numeric(14,5) default 0, param2 numeric(14,5) default 0, pobyv numeric(14,5) default 0
);
do $$
declare r int := extract(year from current_date)::int; y int; t text;
begin
  for y in r - 1 .. r loop
    t := 'odpady' || y;
    -- a table of the year made without the columns of the waste windows gets their layout
    if to_regclass(t) is not null and not exists (select 1 from information_schema.columns where table_name = t and column_name = 'pocetnadob') then
      execute format('drop table %I', t);
    end if;
    execute format('create table if not exists %I (tmst varchar(30) primary key, rodcis integer default 0, priezvisko varchar(40) default '''', ' ||
      'ks varchar(10) default '''', prav varchar(3) default ''.F.'', rodcis1 integer default 0, a_rok varchar(4) default '''', ' ||
      'ulica varchar(60) default '''', datvyst varchar(10) default '''', typ_odpad varchar(60) default '''', supcis integer default 0, ' ||
      'pocet integer default 0, druh varchar(10) default '''', mnozstvo numeric(12,2) default 0, od1 varchar(10) default '''', ' ||
      'do1 varchar(10) default '''', stolicky numeric(12,2) default 0, pozn varchar(250) default '''', korekcia varchar(3) default ''.F.'', ' ||
      'sadzba numeric(14,5) default 0, sadzba1 numeric(12,4) default 0, p_dan numeric(14,2) default 0, uhrp_dan numeric(14,2) default 0, ' ||
      'datstorno varchar(10) default '''', zvysp_dan numeric(14,2) default 0, spolu numeric(14,2) default 0, ulava numeric(14,2) default 0, ' ||
      'poplatok numeric(14,2) default 0, cfaktury varchar(20) default '''', pocetnadob integer default 0, ' ||
      'poplatok_predch_rok numeric(14,2) default 0, vyuctovanie_predch_rok numeric(14,2) default 0, pocetosob numeric(14,2) default 0, ' ||
      'id_ulica integer default 0)', t);
    execute format('create table if not exists %I (idzoznam serial primary key, vla_tmst varchar(30) default '''', priezv varchar(40) default '''', ' ||
      'meno varchar(30) default '''', datnar varchar(10) default '''', rc varchar(12) default '''', ulica varchar(60) default '''', ' ||
      'poznamka varchar(100) default '''', datumod1 varchar(10) default '''', datumdo1 varchar(10) default '''')', 'odpady_zoznam' || y);
    execute format('create table if not exists %I (tmst varchar(30) primary key, rodcis integer default 0, meno varchar(30) default '''', ' ||
      'ks varchar(10) default '''', prav varchar(3) default ''.F.'', rodcis1 integer default 0, a_rok varchar(4) default '''', ' ||
      'ulica varchar(60) default '''', pocet integer default 0, typ_odpad varchar(60) default '''', supcis integer default 0, ' ||
      'mnozstvo numeric(12,2) default 0, stolicky numeric(12,2) default 0, sadzba numeric(14,5) default 0, sadzba1 numeric(12,4) default 0, ' ||
      'p_dan numeric(14,2) default 0, uhrp_dan numeric(14,2) default 0, zvysp_dan numeric(14,2) default 0, priezvisko varchar(40) default '''', ' ||
      'druh varchar(10) default '''', datvyst varchar(10) default '''', ulava numeric(14,2) default 0, poplatok numeric(14,2) default 0, ' ||
      'od1 varchar(10) default '''', do1 varchar(10) default '''', spolu numeric(14,2) default 0, pocetnadob integer default 0, ' ||
      'pozn varchar(250) default '''', pokuty numeric(14,2) default 0, uhrpok numeric(14,2) default 0, zvyspok numeric(14,2) default 0, ' ||
      'datstorno varchar(10) default '''', korekcia varchar(3) default ''.F.'', pocetosob numeric(14,2) default 0, osobodni integer default 0, ' ||
      'poplatok_predch_rok numeric(14,2) default 0, vyuctovanie_predch_rok numeric(14,2) default 0, poznamka varchar(100) default '''', ' ||
      'cfaktury varchar(20) default '''', id_upvs varchar(50) default '''')', 'odpady_zemne' || y);
    execute format('create table if not exists %I (tmst varchar(30) primary key, rodcis integer default 0, priezvisko varchar(40) default '''', ' ||
      'ks varchar(10) default '''', prav varchar(3) default ''.F.'', rodcis1 integer default 0, ulica varchar(60) default '''', ' ||
      'zosnuly varchar(60) default '''', datnar varchar(10) default '''', datumr varchar(10) default '''', c_hrobu integer default 0, ' ||
      'rad varchar(20) default '''', miesto varchar(20) default '''', typ_hrobu varchar(20) default '''', pocet integer default 0, ' ||
      'sadzba numeric(14,5) default 0, p_dan numeric(14,2) default 0, datvyst varchar(10) default '''', a_rok varchar(4) default '''', ' ||
      'uhrp_dan numeric(14,2) default 0, zvysp_dan numeric(14,2) default 0, ulava numeric(14,2) default 0, poplatok numeric(14,2) default 0, ' ||
      'spolu numeric(14,2) default 0, pokuty numeric(14,2) default 0, uhrpok numeric(14,2) default 0, pozn varchar(250) default '''', ' ||
      'korekcia varchar(3) default ''.F.'', datstorno varchar(10) default '''', zvyspok numeric(14,2) default 0)', 'hroby' || y);
  end loop;
  for y in 2012 .. r loop
    execute format('create table if not exists %I (tmst varchar(30) primary key, rodcis integer default 0, priezvisko varchar(40) default '''', ' ||
      'ks varchar(10) default '''', prav varchar(3) default ''.F.'', rodcis1 integer default 0, a_rok varchar(4) default '''', ' ||
      'pocstav numeric(12,2) default 0, konstav3 numeric(12,2) default 0, konstav2 numeric(12,2) default 0, konstav1 numeric(12,2) default 0, ' ||
      'konstav numeric(12,2) default 0, platvodne1 varchar(1) default ''A'', platvodne2 varchar(1) default ''A'', platvodne3 varchar(1) default ''A'', ' ||
      'platvodne4 varchar(1) default ''A'', platstocne1 varchar(1) default ''A'', platstocne2 varchar(1) default ''A'', ' ||
      'platstocne3 varchar(1) default ''A'', platstocne4 varchar(1) default ''A'', vodne3 numeric(14,2) default 0, vodne2 numeric(14,2) default 0, ' ||
      'vodne1 numeric(14,2) default 0, vodne numeric(14,2) default 0, stocne3 numeric(14,2) default 0, stocne2 numeric(14,2) default 0, ' ||
      'stocne1 numeric(14,2) default 0, stocne numeric(14,2) default 0, vodsto3 numeric(14,2) default 0, vodsto2 numeric(14,2) default 0, ' ||
      'vodsto1 numeric(14,2) default 0, vodsto numeric(14,2) default 0, korekcia varchar(3) default ''.F.'', sctk varchar(3) default ''.F.'', ' ||
      'p_dan numeric(14,2) default 0, uhrp_dan numeric(14,2) default 0, zvysp_dan numeric(14,2) default 0, pokuty numeric(14,2) default 0, ' ||
      'uhrpok numeric(14,2) default 0, zvyspok numeric(14,2) default 0, spolu numeric(14,2) default 0, cfaktury varchar(20) default '''', ' ||
      'cfaktury1 varchar(20) default '''', cfaktury2 varchar(20) default '''', cfaktury3 varchar(20) default '''')', 'stocne' || y);
    -- the payments (G_DBUHRADY) in the order NaplnUhrady writes them; from 2013 byty, stavby, pozemky, from
    -- 2015 id_upvs; then the shares of dogs and vehicles that RozdelenieUhrad2013 sets
    execute format('create table if not exists %I (id varchar(30) default '''', datuhr varchar(10) default '''', datprev varchar(10) default '''', ' ||
      'evc varchar(20) default '''', varsym varchar(20) default '''', ks varchar(10) default '''', suma numeric(12,2) default 0, ' ||
      'ico varchar(12) default '''', meno varchar(100) default '''', popis varchar(160) default '''', prav varchar(3) default '''', ' ||
      'ucet varchar(30) default '''', stav varchar(1) default '''', typ varchar(3) default '''', zdroj varchar(10) default '''', ' ||
      'druh char(1) default '' '', rodcis integer default 0, poznamka varchar(30) default '''', rodcis1 integer default 0, ' ||
      'urok numeric(12,2) default 0, penale numeric(12,2) default 0, pokuta numeric(12,2) default 0, kspopl varchar(10) default '''', ' ||
      'text varchar(30) default '''', byty numeric(14,3) default 0, stavby numeric(14,3) default 0, pozemky numeric(14,3) default 0, ' ||
      'id_upvs varchar(50) default '''', pes numeric(12,2) default 0, aup numeric(12,2) default 0, aun numeric(12,2) default 0)', 'uhrady' || y);
    execute format('create table if not exists samo.%I (idpar varchar(30) default '''', iddc varchar(30) default '''', ' ||
      'varsymdc varchar(20) default '''', datum varchar(10) default '''', evcdc varchar(20) default '''', suma numeric(12,2) default 0, ' ||
      'icodc varchar(12) default '''', menodc varchar(100) default '''', popisdc varchar(100) default '''')', 'trans_dc' || y);
    execute format('create table if not exists %I (like %I including all)', 'p_zurnal' || y, 'p_zurnal' || r);
  end loop;
end $$;
-- okna005: the year of a fee record, which the overall view of the fee windows selects (G_RokPodmienka)
alter table alkohol add column if not exists a_rok varchar(4) default '';
alter table verej add column if not exists a_rok varchar(4) default '';
alter table verejzb add column if not exists a_rok varchar(4) default '';
do $$
declare c int := extract(year from current_date)::int; y int;
begin
  for y in c - 1 .. c loop
    execute format('alter table %I add column if not exists a_rok varchar(4) default ''''', 'byt' || y);
  end loop;
end $$;
-- the submission (ÚPVS) columns of odpady, which Notifikácia reads from the agenda's table G_FORMAT[0], in the
-- fee tables that a Poplatky or Zmluvy item makes it: waste, flats, buildings, land, graves and waste of the
-- soil of this year and the last, sewage of each year from 2012, and the tables without a year
do $$
declare c int := extract(year from current_date)::int; t text;
begin
  for t in select unnest(array['alkohol', 'verej', 'verejzb', 'zmluvy'])
      union all select n || y from unnest(array['odpady', 'byt', 'stavby', 'pozemky', 'hroby', 'odpady_zemne']) n, generate_series(c - 1, c) y
      union all select 'stocne' || y from generate_series(2012, c) y loop
    execute format('alter table %I add column if not exists id_upvs varchar(50) default '''', add column if not exists typ_ws varchar(50) default '''', ' ||
      'add column if not exists popis_ws varchar(254) default '''', add column if not exists datumpodania varchar(10), ' ||
      'add column if not exists caspodania varchar(8) default '''', add column if not exists datumprevzatia varchar(10)', t);
  end loop;
end $$;
