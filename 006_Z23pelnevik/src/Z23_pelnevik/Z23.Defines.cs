using XSharp;
using VO;
using System;
using System.Windows.Forms;
using Vulcan;
using Vulcan.IO;
using Vulcan.Data;
using Vulcan.Win32;
using Vulcan.XSharp;
using Global;

using Uctovnictvo;
using Utilities;

namespace Z23_pelnevik
{
/// <summary>
/// Control identifiers for the form W_OdpadyLeo, numbered from 100 to 179. They are const, so each
/// value is compiled into every place that uses it, and a change takes effect only when those
/// places are rebuilt.
/// </summary>
internal static class WasteLeoIds
{
    /// <summary>Form: W_OdpadyLeo, Control: btnFilter</summary>
    internal const Int32 W_ODPADYLEO_BTNFILTER = 172;
    /// <summary>Form: W_OdpadyLeo, Control: btnNuluj</summary>
    internal const Int32 ButtonNullify = 160;
    /// <summary>Form: W_OdpadyLeo, Control: btnOk</summary>
    internal const Int32 ButtonOk = 163;
    /// <summary>Form: W_OdpadyLeo, Control: btnOpustit</summary>
    internal const Int32 W_ODPADYLEO_BTNOPUSTIT = 164;
    /// <summary>Form: W_OdpadyLeo, Control: btnPridat</summary>
    internal const Int32 W_ODPADYLEO_BTNPRIDAT = 158;
    /// <summary>Form: W_OdpadyLeo, Control: btnSplatka</summary>
    internal const Int32 W_ODPADYLEO_BTNSPLATKA = 143;
    /// <summary>Form: W_OdpadyLeo, Control: btnStorno</summary>
    internal const Int32 W_ODPADYLEO_BTNSTORNO = 141;
    /// <summary>Form: W_OdpadyLeo, Control: btnUpravit</summary>
    internal const Int32 W_ODPADYLEO_BTNUPRAVIT = 161;
    /// <summary>Form: W_OdpadyLeo, Control: btnVymazat</summary>
    internal const Int32 ButtonDelete = 162;
    /// <summary>Form: W_OdpadyLeo, Control: btnVytvorSplatku1</summary>
    internal const Int32 ButtonCreatePayment1 = 143;
    /// <summary>Form: W_OdpadyLeo, Control: cIPNadoby</summary>
    internal const Int32 W_ODPADYLEO_CIPNADOBY = 177;
    /// <summary>Form: W_OdpadyLeo, Control: cisloNadoby</summary>
    internal const Int32 W_ODPADYLEO_CISLONADOBY = 174;
    /// <summary>Form: W_OdpadyLeo, Control: datNar1</summary>
    internal const Int32 W_ODPADYLEO_DATNAR1 = 156;
    /// <summary>Form: W_OdpadyLeo, Control: datStorno</summary>
    internal const Int32 W_ODPADYLEO_DATSTORNO = 135;
    /// <summary>Form: W_OdpadyLeo, Control: datVyst</summary>
    internal const Int32 W_ODPADYLEO_DATVYST = 112;
    /// <summary>Form: W_OdpadyLeo, Control: dO1</summary>
    internal const Int32 To1 = 114;
    /// <summary>Form: W_OdpadyLeo, Control: fixedText10</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXT10 = 121;
    /// <summary>Form: W_OdpadyLeo, Control: fixedText13</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXT13 = 150;
    /// <summary>Form: W_OdpadyLeo, Control: fixedText18</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXT18 = 131;
    /// <summary>Form: W_OdpadyLeo, Control: fixedText19</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXT19 = 132;
    /// <summary>Form: W_OdpadyLeo, Control: fixedText20</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXT20 = 137;
    /// <summary>Form: W_OdpadyLeo, Control: fixedText21</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXT21 = 139;
    /// <summary>Form: W_OdpadyLeo, Control: fixedText22</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXT22 = 140;
    /// <summary>Form: W_OdpadyLeo, Control: fixedText23</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXT23 = 149;
    /// <summary>Form: W_OdpadyLeo, Control: fixedText24</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXT24 = 142;
    /// <summary>Form: W_OdpadyLeo, Control: fixedText25</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXT25 = 144;
    /// <summary>Form: W_OdpadyLeo, Control: fixedTextDatNar</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXTDATNAR = 167;
    /// <summary>Form: W_OdpadyLeo, Control: fixedTextMeno</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXTMENO = 166;
    /// <summary>Form: W_OdpadyLeo, Control: fixedTextPriezv</summary>
    internal const Int32 W_ODPADYLEO_FIXEDTEXTPRIEZV = 165;
    /// <summary>Form: W_OdpadyLeo, Control: GroupBox1</summary>
    internal const Int32 W_ODPADYLEO_GROUPBOX1 = 120;
    /// <summary>Form: W_OdpadyLeo, Control: GroupBox3</summary>
    internal const Int32 W_ODPADYLEO_GROUPBOX3 = 126;
    /// <summary>Form: W_OdpadyLeo, Control: GroupBox4</summary>
    internal const Int32 W_ODPADYLEO_GROUPBOX4 = 138;
    /// <summary>Form: W_OdpadyLeo, Control: GroupBox5</summary>
    internal const Int32 W_ODPADYLEO_GROUPBOX5 = 130;
    /// <summary>Form: W_OdpadyLeo, Control: GroupBox6</summary>
    internal const Int32 W_ODPADYLEO_GROUPBOX6 = 179;
    /// <summary>Form: W_OdpadyLeo, Control: KS</summary>
    internal const Int32 ConstantSymbol = 117;
    /// <summary>Form: W_OdpadyLeo, Control: lozkoKap</summary>
    internal const Int32 BedCapacity = 110;
    /// <summary>Form: W_OdpadyLeo, Control: meno1</summary>
    internal const Int32 W_ODPADYLEO_MENO1 = 155;
    /// <summary>Form: W_OdpadyLeo, Control: mnozstvo</summary>
    internal const Int32 Quantity = 111;
    /// <summary>Form: W_OdpadyLeo, Control: oD1</summary>
    internal const Int32 From1 = 113;
    /// <summary>Form: W_OdpadyLeo, Control: P_DAN</summary>
    internal const Int32 IncomeTax = 152;
    /// <summary>Form: W_OdpadyLeo, Control: pocet</summary>
    internal const Int32 W_ODPADYLEO_POCET = 109;
    /// <summary>Form: W_OdpadyLeo, Control: Pokuty</summary>
    internal const Int32 W_ODPADYLEO_POKUTY = 123;
    /// <summary>Form: W_OdpadyLeo, Control: povPopl</summary>
    internal const Int32 W_ODPADYLEO_POVPOPL = 133;
    /// <summary>
    /// Form: W_OdpadyLeo. Its value of 136 sits between povPopl (133) and poznamka (157). It is a
    /// separate identifier from Remark (157), even though both names refer to a note.
    /// </summary>
    internal const Int32 Note = 136;
    /// <summary>Form: W_OdpadyLeo, Control: poznamka</summary>
    internal const Int32 Remark = 157;
    /// <summary>Form: W_OdpadyLeo, Control: praV</summary>
    internal const Int32 W_ODPADYLEO_PRAV = 118;
    /// <summary>Form: W_OdpadyLeo, Control: priezv1</summary>
    internal const Int32 Surname1 = 154;
    /// <summary>Form: W_OdpadyLeo, Control: priezvisko</summary>
    internal const Int32 W_ODPADYLEO_PRIEZVISKO = 116;
    /// <summary>Form: W_OdpadyLeo, Control: RC</summary>
    internal const Int32 PersonalId = 153;
    /// <summary>Form: W_OdpadyLeo, Control: rodcis</summary>
    internal const Int32 W_ODPADYLEO_RODCIS = 107;
    /// <summary>Form: W_OdpadyLeo, Control: rodcis1</summary>
    internal const Int32 W_ODPADYLEO_RODCIS1 = 108;
    /// <summary>Form: W_OdpadyLeo, Control: SADZBA</summary>
    internal const Int32 Rate = 115;
    /// <summary>Form: W_OdpadyLeo, Control: SC_KS</summary>
    internal const Int32 SecondaryConstantSymbol = 101;
    /// <summary>Form: W_OdpadyLeo, Control: sC_Nazov</summary>
    internal const Int32 SecondaryName = 103;
    /// <summary>Form: W_OdpadyLeo, Control: SC_OD1</summary>
    internal const Int32 SecondaryFrom1 = 105;
    /// <summary>Form: W_OdpadyLeo, Control: sC_Pozn</summary>
    internal const Int32 SecondaryNote = 106;
    /// <summary>Form: W_OdpadyLeo, Control: SC_RodCis</summary>
    internal const Int32 W_ODPADYLEO_SC_RODCIS = 102;
    /// <summary>Form: W_OdpadyLeo, Control: sC_RodCis1</summary>
    internal const Int32 W_ODPADYLEO_SC_RODCIS1 = 127;
    /// <summary>Form: W_OdpadyLeo, Control: SC_Saldo1</summary>
    internal const Int32 W_ODPADYLEO_SC_SALDO1 = 147;
    /// <summary>Form: W_OdpadyLeo, Control: splatkovyKalendar</summary>
    internal const Int32 W_ODPADYLEO_SPLATKOVYKALENDAR = 145;
    /// <summary>Form: W_OdpadyLeo, Control: spolu</summary>
    internal const Int32 W_ODPADYLEO_SPOLU = 148;
    /// <summary>Form: W_OdpadyLeo, Control: tmST</summary>
    internal const Int32 Stamp = 170;
    /// <summary>Form: W_OdpadyLeo, Control: tmSTUprav</summary>
    internal const Int32 W_ODPADYLEO_TMSTUPRAV = 171;
    /// <summary>Form: W_OdpadyLeo, Control: txtcIPNadoby</summary>
    internal const Int32 AcquisitionCodeText = 178;
    /// <summary>Form: W_OdpadyLeo, Control: txtcisloNadoby</summary>
    internal const Int32 W_ODPADYLEO_TXTCISLONADOBY = 176;
    /// <summary>Form: W_OdpadyLeo, Control: txtLozko</summary>
    internal const Int32 BedText = 128;
    /// <summary>Form: W_OdpadyLeo, Control: txtMnozstvo</summary>
    internal const Int32 QuantityText = 129;
    /// <summary>
    /// Form: W_OdpadyLeo. Its value of 104 falls in the low block (100–108) that this form gives to
    /// its secondary SC_ fields and rodcis fields.
    /// </summary>
    internal const Int32 W_ODPADYLEO_TXTPOCET = 104;
    /// <summary>Form: W_OdpadyLeo, Control: txtpoznamka</summary>
    internal const Int32 RemarkText = 169;
    /// <summary>Form: W_OdpadyLeo, Control: txtRC</summary>
    internal const Int32 PersonalIdText = 168;
    /// <summary>Form: W_OdpadyLeo, Control: txttypNadoby</summary>
    internal const Int32 W_ODPADYLEO_TXTTYPNADOBY = 175;
    /// <summary>Form: W_OdpadyLeo, Control: TYP_ODPAD</summary>
    internal const Int32 W_ODPADYLEO_TYP_ODPAD = 100;
    /// <summary>Form: W_OdpadyLeo, Control: typnadoby</summary>
    internal const Int32 W_ODPADYLEO_TYPNADOBY = 173;
    /// <summary>Form: W_OdpadyLeo, Control: UHRP_DAN</summary>
    internal const Int32 UhrpTax = 151;
    /// <summary>Form: W_OdpadyLeo, Control: UHRPOK</summary>
    internal const Int32 UhrpFlag = 124;
    /// <summary>Form: W_OdpadyLeo, Control: ULAVA</summary>
    internal const Int32 W_ODPADYLEO_ULAVA = 134;
    /// <summary>Form: W_OdpadyLeo, Control: ulica</summary>
    internal const Int32 W_ODPADYLEO_ULICA = 119;
    /// <summary>Form: W_OdpadyLeo, Control: UPRAV_CISELNIK</summary>
    internal const Int32 W_ODPADYLEO_UPRAV_CISELNIK = 146;
    /// <summary>Form: W_OdpadyLeo, Control: zoznamView</summary>
    internal const Int32 ListView = 159;
    /// <summary>Form: W_OdpadyLeo, Control: ZVYSP_DAN</summary>
    internal const Int32 SurchargeTax = 122;
    /// <summary>Form: W_OdpadyLeo, Control: ZVYSPOK</summary>
    internal const Int32 Surcharge = 125;
}
/// <summary>
/// Control identifiers for the form W_OdpadyVodeRady, numbered from 100 to 175. Many member names
/// are the same as in WasteLeoIds, but the numbers differ. For example, btnOk is 164 here and 163
/// there. Always take an identifier from the class of the form that owns the control.
/// </summary>
internal static class WasteWaterIds
{
    /// <summary>Form: W_OdpadyVodeRady, Control: btnAktualizuj</summary>
    internal const Int32 W_ODPADYVODERADY_BTNAKTUALIZUJ = 173;
    /// <summary>Form: W_OdpadyVodeRady, Control: btnNuluj</summary>
    internal const Int32 W_ODPADYVODERADY_BTNNULUJ = 161;
    /// <summary>Form: W_OdpadyVodeRady, Control: btnOk</summary>
    internal const Int32 W_ODPADYVODERADY_BTNOK = 164;
    /// <summary>Form: W_OdpadyVodeRady, Control: btnOpustit</summary>
    internal const Int32 W_ODPADYVODERADY_BTNOPUSTIT = 165;
    /// <summary>Form: W_OdpadyVodeRady, Control: btnPridat</summary>
    internal const Int32 W_ODPADYVODERADY_BTNPRIDAT = 159;
    /// <summary>Form: W_OdpadyVodeRady, Control: btnStorno</summary>
    internal const Int32 W_ODPADYVODERADY_BTNSTORNO = 120;
    /// <summary>Form: W_OdpadyVodeRady, Control: btnUpravit</summary>
    internal const Int32 W_ODPADYVODERADY_BTNUPRAVIT = 162;
    /// <summary>Form: W_OdpadyVodeRady, Control: btnVymazat</summary>
    internal const Int32 W_ODPADYVODERADY_BTNVYMAZAT = 163;
    /// <summary>Form: W_OdpadyVodeRady, Control: datNar1</summary>
    internal const Int32 W_ODPADYVODERADY_DATNAR1 = 156;
    /// <summary>Form: W_OdpadyVodeRady, Control: datStorno</summary>
    internal const Int32 W_ODPADYVODERADY_DATSTORNO = 118;
    /// <summary>Form: W_OdpadyVodeRady, Control: datVyst</summary>
    internal const Int32 W_ODPADYVODERADY_DATVYST = 111;
    /// <summary>Form: W_OdpadyVodeRady, Control: dO1</summary>
    internal const Int32 W_ODPADYVODERADY_DO1 = 113;
    /// <summary>Form: W_OdpadyVodeRady, Control: druhNadoby</summary>
    internal const Int32 W_ODPADYVODERADY_DRUHNADOBY = 114;
    /// <summary>Form: W_OdpadyVodeRady, Control: EP_DAN</summary>
    internal const Int32 W_ODPADYVODERADY_EP_DAN = 174;
    /// <summary>Form: W_OdpadyVodeRady, Control: eSpolu</summary>
    internal const Int32 W_ODPADYVODERADY_ESPOLU = 168;
    /// <summary>Form: W_OdpadyVodeRady, Control: eUHRP_DAN</summary>
    internal const Int32 W_ODPADYVODERADY_EUHRP_DAN = 171;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText10</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT10 = 136;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText13</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT13 = 137;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText18</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT18 = 142;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText19</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT19 = 143;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText20</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT20 = 144;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText21</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT21 = 145;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText22</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT22 = 146;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText23</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT23 = 147;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText24</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT24 = 148;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText27</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT27 = 151;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedText28</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXT28 = 152;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedTextDatNar</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXTDATNAR = 168;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedTextDatNar1</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXTDATNAR1 = 174;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedTextMeno</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXTMENO = 167;
    /// <summary>Form: W_OdpadyVodeRady, Control: fixedTextPriezv</summary>
    internal const Int32 W_ODPADYVODERADY_FIXEDTEXTPRIEZV = 166;
    /// <summary>Form: W_OdpadyVodeRady, Control: GroupBox1</summary>
    internal const Int32 W_ODPADYVODERADY_GROUPBOX1 = 135;
    /// <summary>Form: W_OdpadyVodeRady, Control: GroupBox3</summary>
    internal const Int32 W_ODPADYVODERADY_GROUPBOX3 = 138;
    /// <summary>Form: W_OdpadyVodeRady, Control: idZoznam</summary>
    internal const Int32 W_ODPADYVODERADY_IDZOZNAM = 175;
    /// <summary>Form: W_OdpadyVodeRady, Control: KOREKCIA</summary>
    internal const Int32 W_ODPADYVODERADY_KOREKCIA = 129;
    /// <summary>Form: W_OdpadyVodeRady, Control: KS</summary>
    internal const Int32 W_ODPADYVODERADY_KS = 132;
    /// <summary>Form: W_OdpadyVodeRady, Control: meno1</summary>
    internal const Int32 W_ODPADYVODERADY_MENO1 = 155;
    /// <summary>Form: W_OdpadyVodeRady, Control: OBDOBIE</summary>
    internal const Int32 W_ODPADYVODERADY_OBDOBIE = 141;
    /// <summary>Form: W_OdpadyVodeRady, Control: oD1</summary>
    internal const Int32 W_ODPADYVODERADY_OD1 = 112;
    /// <summary>Form: W_OdpadyVodeRady, Control: P_DAN</summary>
    internal const Int32 W_ODPADYVODERADY_P_DAN = 122;
    /// <summary>Form: W_OdpadyVodeRady, Control: pocet</summary>
    internal const Int32 W_ODPADYVODERADY_POCET = 109;
    /// <summary>Form: W_OdpadyVodeRady, Control: Pokuty</summary>
    internal const Int32 W_ODPADYVODERADY_POKUTY = 125;
    /// <summary>Form: W_OdpadyVodeRady, Control: poplatok</summary>
    internal const Int32 W_ODPADYVODERADY_POPLATOK = 119;
    /// <summary>Form: W_OdpadyVodeRady, Control: poplnadoba</summary>
    internal const Int32 W_ODPADYVODERADY_POPLNADOBA = 121;
    /// <summary>Form: W_OdpadyVodeRady, Control: povPopl</summary>
    internal const Int32 W_ODPADYVODERADY_POVPOPL = 116;
    /// <summary>Form: W_OdpadyVodeRady, Control: pozn</summary>
    internal const Int32 W_ODPADYVODERADY_POZN = 115;
    /// <summary>Form: W_OdpadyVodeRady, Control: poznamka</summary>
    internal const Int32 W_ODPADYVODERADY_POZNAMKA = 158;
    /// <summary>Form: W_OdpadyVodeRady, Control: PRAV</summary>
    internal const Int32 W_ODPADYVODERADY_PRAV = 133;
    /// <summary>Form: W_OdpadyVodeRady, Control: priezv1</summary>
    internal const Int32 W_ODPADYVODERADY_PRIEZV1 = 154;
    /// <summary>Form: W_OdpadyVodeRady, Control: priezvisko</summary>
    internal const Int32 W_ODPADYVODERADY_PRIEZVISKO = 131;
    /// <summary>Form: W_OdpadyVodeRady, Control: RC</summary>
    internal const Int32 W_ODPADYVODERADY_RC = 153;
    /// <summary>Form: W_OdpadyVodeRady, Control: rodcis</summary>
    internal const Int32 W_ODPADYVODERADY_RODCIS = 107;
    /// <summary>Form: W_OdpadyVodeRady, Control: rodcis1</summary>
    internal const Int32 W_ODPADYVODERADY_RODCIS1 = 108;
    /// <summary>Form: W_OdpadyVodeRady, Control: SADZBA</summary>
    internal const Int32 W_ODPADYVODERADY_SADZBA = 130;
    /// <summary>Form: W_OdpadyVodeRady, Control: SC_KS</summary>
    internal const Int32 W_ODPADYVODERADY_SC_KS = 101;
    /// <summary>Form: W_OdpadyVodeRady, Control: sC_Nazov</summary>
    internal const Int32 W_ODPADYVODERADY_SC_NAZOV = 102;
    /// <summary>Form: W_OdpadyVodeRady, Control: SC_OD1</summary>
    internal const Int32 W_ODPADYVODERADY_SC_OD1 = 104;
    /// <summary>Form: W_OdpadyVodeRady, Control: sC_Pozn</summary>
    internal const Int32 W_ODPADYVODERADY_SC_POZN = 106;
    /// <summary>Form: W_OdpadyVodeRady, Control: SC_RodCis</summary>
    internal const Int32 W_ODPADYVODERADY_SC_RODCIS = 101;
    /// <summary>Form: W_OdpadyVodeRady, Control: sC_RodCis1</summary>
    internal const Int32 W_ODPADYVODERADY_SC_RODCIS1 = 139;
    /// <summary>Form: W_OdpadyVodeRady, Control: SC_Saldo</summary>
    internal const Int32 W_ODPADYVODERADY_SC_SALDO = 105;
    /// <summary>Form: W_OdpadyVodeRady, Control: SPOLU</summary>
    internal const Int32 W_ODPADYVODERADY_SPOLU = 128;
    /// <summary>Form: W_OdpadyVodeRady, Control: stolicky</summary>
    internal const Int32 W_ODPADYVODERADY_STOLICKY = 110;
    /// <summary>Form: W_OdpadyVodeRady, Control: tmST</summary>
    internal const Int32 W_ODPADYVODERADY_TMST = 172;
    /// <summary>Form: W_OdpadyVodeRady, Control: tmSTUprav</summary>
    internal const Int32 W_ODPADYVODERADY_TMSTUPRAV = 171;
    /// <summary>Form: W_OdpadyVodeRady, Control: txtEP_DAN</summary>
    internal const Int32 W_ODPADYVODERADY_TXTEP_DAN = 158;
    /// <summary>Form: W_OdpadyVodeRady, Control: txteSpolu</summary>
    internal const Int32 W_ODPADYVODERADY_TXTESPOLU = 154;
    /// <summary>Form: W_OdpadyVodeRady, Control: txteUHRP_DAN</summary>
    internal const Int32 W_ODPADYVODERADY_TXTEUHRP_DAN = 156;
    /// <summary>Form: W_OdpadyVodeRady, Control: txtNadob</summary>
    internal const Int32 W_ODPADYVODERADY_TXTNADOB = 150;
    /// <summary>Form: W_OdpadyVodeRady, Control: txtObjem</summary>
    internal const Int32 W_ODPADYVODERADY_TXTOBJEM = 149;
    /// <summary>
    /// Form: W_OdpadyVodeRady. Its value of 140 comes right after sC_RodCis1 (139) and before
    /// fixedText18 (142).
    /// </summary>
    internal const Int32 W_ODPADYVODERADY_TXTPOCET = 140;
    /// <summary>Form: W_OdpadyVodeRady, Control: txtpoznamka</summary>
    internal const Int32 W_ODPADYVODERADY_TXTPOZNAMKA = 170;
    /// <summary>Form: W_OdpadyVodeRady, Control: txtRC</summary>
    internal const Int32 W_ODPADYVODERADY_TXTRC = 169;
    /// <summary>Form: W_OdpadyVodeRady, Control: txtVyvozov</summary>
    internal const Int32 W_ODPADYVODERADY_TXTVYVOZOV = 103;
    /// <summary>Form: W_OdpadyVodeRady, Control: TYP_ODPAD</summary>
    internal const Int32 W_ODPADYVODERADY_TYP_ODPAD = 100;
    /// <summary>Form: W_OdpadyVodeRady, Control: UHRP_DAN</summary>
    internal const Int32 W_ODPADYVODERADY_UHRP_DAN = 123;
    /// <summary>Form: W_OdpadyVodeRady, Control: UHRPOK</summary>
    internal const Int32 W_ODPADYVODERADY_UHRPOK = 126;
    /// <summary>Form: W_OdpadyVodeRady, Control: ULAVA</summary>
    internal const Int32 W_ODPADYVODERADY_ULAVA = 117;
    /// <summary>Form: W_OdpadyVodeRady, Control: ulica</summary>
    internal const Int32 W_ODPADYVODERADY_ULICA = 134;
    /// <summary>Form: W_OdpadyVodeRady, Control: ulica1</summary>
    internal const Int32 W_ODPADYVODERADY_ULICA1 = 157;
    /// <summary>Form: W_OdpadyVodeRady, Control: zoznamView</summary>
    internal const Int32 W_ODPADYVODERADY_ZOZNAMVIEW = 160;
    /// <summary>Form: W_OdpadyVodeRady, Control: ZVYSP_DAN</summary>
    internal const Int32 W_ODPADYVODERADY_ZVYSP_DAN = 124;
    /// <summary>Form: W_OdpadyVodeRady, Control: ZVYSPOK</summary>
    internal const Int32 W_ODPADYVODERADY_ZVYSPOK = 127;
}
/// <summary>
/// Control identifiers for the form W_Odpady, numbered from 100 to 159. This form defines no button
/// constants other than btnStorno (121).
/// </summary>
internal static class WasteIds
{
    /// <summary>Form: W_Odpady, Control: btnStorno</summary>
    internal const Int32 W_ODPADY_BTNSTORNO = 121;
    /// <summary>Form: W_Odpady, Control: datStorno</summary>
    internal const Int32 W_ODPADY_DATSTORNO = 119;
    /// <summary>Form: W_Odpady, Control: datVyst</summary>
    internal const Int32 W_ODPADY_DATVYST = 112;
    /// <summary>Form: W_Odpady, Control: dO1</summary>
    internal const Int32 W_ODPADY_DO1 = 114;
    /// <summary>Form: W_Odpady, Control: druhNadoby</summary>
    internal const Int32 W_ODPADY_DRUHNADOBY = 115;
    /// <summary>Form: W_Odpady, Control: EP_DAN</summary>
    internal const Int32 W_ODPADY_EP_DAN = 157;
    /// <summary>Form: W_Odpady, Control: eSpolu</summary>
    internal const Int32 W_ODPADY_ESPOLU = 155;
    /// <summary>Form: W_Odpady, Control: eUHRP_DAN</summary>
    internal const Int32 W_ODPADY_EUHRP_DAN = 156;
    /// <summary>Form: W_Odpady, Control: fixedText10</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT10 = 137;
    /// <summary>Form: W_Odpady, Control: fixedText13</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT13 = 138;
    /// <summary>Form: W_Odpady, Control: fixedText14</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT14 = 142;
    /// <summary>Form: W_Odpady, Control: fixedText15</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT15 = 143;
    /// <summary>Form: W_Odpady, Control: fixedText18</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT18 = 143;
    /// <summary>Form: W_Odpady, Control: fixedText19</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT19 = 144;
    /// <summary>Form: W_Odpady, Control: fixedText20</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT20 = 145;
    /// <summary>Form: W_Odpady, Control: fixedText21</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT21 = 147;
    /// <summary>Form: W_Odpady, Control: fixedText22</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT22 = 148;
    /// <summary>Form: W_Odpady, Control: fixedText23</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT23 = 149;
    /// <summary>Form: W_Odpady, Control: fixedText24</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT24 = 150;
    /// <summary>Form: W_Odpady, Control: fixedText25</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT25 = 151;
    /// <summary>Form: W_Odpady, Control: fixedText27</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT27 = 153;
    /// <summary>Form: W_Odpady, Control: fixedText28</summary>
    internal const Int32 W_ODPADY_FIXEDTEXT28 = 154;
    /// <summary>Form: W_Odpady, Control: GroupBox1</summary>
    internal const Int32 W_ODPADY_GROUPBOX1 = 136;
    /// <summary>Form: W_Odpady, Control: GroupBox3</summary>
    internal const Int32 W_ODPADY_GROUPBOX3 = 139;
    /// <summary>Form: W_Odpady, Control: GroupBox4</summary>
    internal const Int32 W_ODPADY_GROUPBOX4 = 146;
    /// <summary>Form: W_Odpady, Control: KOREKCIA</summary>
    internal const Int32 W_ODPADY_KOREKCIA = 130;
    /// <summary>Form: W_Odpady, Control: KS</summary>
    internal const Int32 W_ODPADY_KS = 133;
    /// <summary>Form: W_Odpady, Control: OBDOBIE</summary>
    internal const Int32 W_ODPADY_OBDOBIE = 142;
    /// <summary>Form: W_Odpady, Control: oD1</summary>
    internal const Int32 W_ODPADY_OD1 = 113;
    /// <summary>Form: W_Odpady, Control: P_DAN</summary>
    internal const Int32 W_ODPADY_P_DAN = 123;
    /// <summary>Form: W_Odpady, Control: pocet</summary>
    internal const Int32 W_ODPADY_POCET = 110;
    /// <summary>Form: W_Odpady, Control: Pokuty</summary>
    internal const Int32 W_ODPADY_POKUTY = 126;
    /// <summary>Form: W_Odpady, Control: poplatok</summary>
    internal const Int32 W_ODPADY_POPLATOK = 120;
    /// <summary>Form: W_Odpady, Control: poplnadoba</summary>
    internal const Int32 W_ODPADY_POPLNADOBA = 122;
    /// <summary>Form: W_Odpady, Control: povPopl</summary>
    internal const Int32 W_ODPADY_POVPOPL = 117;
    /// <summary>Form: W_Odpady, Control: pozn</summary>
    internal const Int32 W_ODPADY_POZN = 116;
    /// <summary>Form: W_Odpady, Control: PRAV</summary>
    internal const Int32 W_ODPADY_PRAV = 134;
    /// <summary>Form: W_Odpady, Control: priezvisko</summary>
    internal const Int32 W_ODPADY_PRIEZVISKO = 132;
    /// <summary>Form: W_Odpady, Control: rodcis</summary>
    internal const Int32 W_ODPADY_RODCIS = 108;
    /// <summary>Form: W_Odpady, Control: rodcis1</summary>
    internal const Int32 W_ODPADY_RODCIS1 = 109;
    /// <summary>Form: W_Odpady, Control: SADZBA</summary>
    internal const Int32 W_ODPADY_SADZBA = 131;
    /// <summary>Form: W_Odpady, Control: SC_KS</summary>
    internal const Int32 W_ODPADY_SC_KS = 101;
    /// <summary>Form: W_Odpady, Control: sC_Nazov</summary>
    internal const Int32 W_ODPADY_SC_NAZOV = 103;
    /// <summary>Form: W_Odpady, Control: SC_OD1</summary>
    internal const Int32 W_ODPADY_SC_OD1 = 105;
    /// <summary>Form: W_Odpady, Control: sC_Pozn</summary>
    internal const Int32 W_ODPADY_SC_POZN = 107;
    /// <summary>Form: W_Odpady, Control: SC_RodCis</summary>
    internal const Int32 W_ODPADY_SC_RODCIS = 102;
    /// <summary>Form: W_Odpady, Control: sC_RodCis1</summary>
    internal const Int32 W_ODPADY_SC_RODCIS1 = 140;
    /// <summary>Form: W_Odpady, Control: SC_Saldo</summary>
    internal const Int32 W_ODPADY_SC_SALDO = 106;
    /// <summary>Form: W_Odpady, Control: SPOLU</summary>
    internal const Int32 W_ODPADY_SPOLU = 129;
    /// <summary>Form: W_Odpady, Control: stolicky</summary>
    internal const Int32 W_ODPADY_STOLICKY = 111;
    /// <summary>Form: W_Odpady, Control: txtEP_DAN</summary>
    internal const Int32 W_ODPADY_TXTEP_DAN = 159;
    /// <summary>Form: W_Odpady, Control: txteSpolu</summary>
    internal const Int32 W_ODPADY_TXTESPOLU = 155;
    /// <summary>Form: W_Odpady, Control: txteUHRP_DAN</summary>
    internal const Int32 W_ODPADY_TXTEUHRP_DAN = 157;
    /// <summary>
    /// Form: W_Odpady. Its value of 141 comes right after sC_RodCis1 (140) and before fixedText14
    /// and OBDOBIE (both 142).
    /// </summary>
    internal const Int32 W_ODPADY_TXTPOCET = 141;
    /// <summary>Form: W_Odpady, Control: txtpoczam</summary>
    internal const Int32 W_ODPADY_TXTPOCZAM = 104;
    /// <summary>
    /// Form: W_Odpady. Its value of 152 lies between fixedText25 (151) and fixedText27 (153), in
    /// the label range 142–154.
    /// </summary>
    internal const Int32 W_ODPADY_TXTSTOLICIEK = 152;
    /// <summary>Form: W_Odpady, Control: TYP_ODPAD</summary>
    internal const Int32 W_ODPADY_TYP_ODPAD = 100;
    /// <summary>Form: W_Odpady, Control: UHRP_DAN</summary>
    internal const Int32 W_ODPADY_UHRP_DAN = 124;
    /// <summary>Form: W_Odpady, Control: UHRPOK</summary>
    internal const Int32 W_ODPADY_UHRPOK = 127;
    /// <summary>Form: W_Odpady, Control: ULAVA</summary>
    internal const Int32 W_ODPADY_ULAVA = 118;
    /// <summary>Form: W_Odpady, Control: ulica</summary>
    internal const Int32 W_ODPADY_ULICA = 135;
    /// <summary>Form: W_Odpady, Control: ZVYSP_DAN</summary>
    internal const Int32 W_ODPADY_ZVYSP_DAN = 125;
    /// <summary>Form: W_Odpady, Control: ZVYSPOK</summary>
    internal const Int32 W_ODPADY_ZVYSPOK = 128;
}
/// <summary>
/// Control identifiers for the form W_stocne, numbered from 100 to 188. The meter reading fields
/// come in rows of four consecutive numbers, and each row sits four below the row before it.
/// </summary>
internal static class StationaryIds
{
    /// <summary>Form: W_stocne, Control: btnVytvorSplatkuEvtaro</summary>
    internal const Int32 W_STOCNE_BTNVYTVORSPLATKUGAJARY = 160;
    /// <summary>
    /// Form: W_stocne. At 188 it is the highest identifier on this form, one above zapisFaktury
    /// (187).
    /// </summary>
    internal const Int32 W_STOCNE_CFAKTURY = 188;
    /// <summary>Form: W_stocne, Control: datMontaze</summary>
    internal const Int32 W_STOCNE_DATMONTAZE = 119;
    /// <summary>
    /// Form: W_stocne. This is the reading date for the first row, 136. That row is konstav 135,
    /// datOdcit 136, vodne 137 and stocne 138.
    /// </summary>
    internal const Int32 W_STOCNE_DATODCIT = 136;
    /// <summary>
    /// Form: W_stocne. This is the reading date for the second row, 132. It is four below datOdcit,
    /// in the same position within the row block 131–134 (konstav1, this field, vodne1, stocne1).
    /// </summary>
    internal const Int32 W_STOCNE_DATODCIT1 = 132;
    /// <summary>
    /// Form: W_stocne. This is the reading date for the third row, 128, in the row block 127–130
    /// (konstav2, this field, vodne2, stocne2).
    /// </summary>
    internal const Int32 W_STOCNE_DATODCIT2 = 128;
    /// <summary>
    /// Form: W_stocne. This is the reading date for the fourth row, 124, in the row block 123–126
    /// (konstav3, this field, vodne3, stocne3). A new row would follow the step and take 119–122,
    /// but those numbers are already used by datMontaze, datPripojky, POCSTAV and doklad.
    /// </summary>
    internal const Int32 W_STOCNE_DATODCIT3 = 124;
    /// <summary>Form: W_stocne, Control: datPripojky</summary>
    internal const Int32 W_STOCNE_DATPRIPOJKY = 120;
    /// <summary>Form: W_stocne, Control: datVyst</summary>
    internal const Int32 W_STOCNE_DATVYST = 183;
    /// <summary>Form: W_stocne, Control: dico</summary>
    internal const Int32 W_STOCNE_DICO = 103;
    /// <summary>Form: W_stocne, Control: doklad</summary>
    internal const Int32 W_STOCNE_DOKLAD = 122;
    /// <summary>Form: W_stocne, Control: fixedText10</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT10 = 159;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT27</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT27 = 153;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT30</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT30 = 161;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT31</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT31 = 162;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT32</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT32 = 163;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT33</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT33 = 164;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT34</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT34 = 168;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT35</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT35 = 165;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT36</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT36 = 166;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT37</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT37 = 167;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT38</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT38 = 169;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT39</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT39 = 170;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT40</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT40 = 171;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT41</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT41 = 172;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT42</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT42 = 173;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT43</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT43 = 179;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT44</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT44 = 180;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT45</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT45 = 186;
    /// <summary>Form: W_stocne, Control: FIXEDTEXT9</summary>
    internal const Int32 W_STOCNE_FIXEDTEXT9 = 150;
    /// <summary>Form: W_stocne, Control: GROUPBOX3</summary>
    internal const Int32 W_STOCNE_GROUPBOX3 = 147;
    /// <summary>Form: W_stocne, Control: GROUPBOX6</summary>
    internal const Int32 W_STOCNE_GROUPBOX6 = 151;
    /// <summary>Form: W_stocne, Control: jedCena</summary>
    internal const Int32 W_STOCNE_JEDCENA = 109;
    /// <summary>Form: W_stocne, Control: konstav</summary>
    internal const Int32 W_STOCNE_KONSTAV = 135;
    /// <summary>Form: W_stocne, Control: konstav1</summary>
    internal const Int32 W_STOCNE_KONSTAV1 = 131;
    /// <summary>Form: W_stocne, Control: konstav2</summary>
    internal const Int32 W_STOCNE_KONSTAV2 = 127;
    /// <summary>Form: W_stocne, Control: konstav3</summary>
    internal const Int32 W_STOCNE_KONSTAV3 = 123;
    /// <summary>Form: W_stocne, Control: KOREKCIA</summary>
    internal const Int32 W_STOCNE_KOREKCIA = 174;
    /// <summary>Form: W_stocne, Control: KS</summary>
    internal const Int32 W_STOCNE_KS = 106;
    /// <summary>Form: W_stocne, Control: mnozstvo</summary>
    internal const Int32 W_STOCNE_MNOZSTVO = 108;
    /// <summary>Form: W_stocne, Control: OBDOBIE</summary>
    internal const Int32 W_STOCNE_OBDOBIE = 182;
    /// <summary>
    /// Form: W_stocne. Its value of 104 sits between dico (103) and supcis (105).
    /// </summary>
    internal const Int32 W_STOCNE_ODBMIESTO = 104;
    /// <summary>Form: W_stocne, Control: P_DAN</summary>
    internal const Int32 W_STOCNE_P_DAN = 139;
    /// <summary>
    /// Form: W_stocne. This is the first of four consecutive identifiers, 114–117, numbered 1 to 4
    /// by suffix, so suffix n maps to 113 + n.
    /// </summary>
    internal const Int32 W_STOCNE_PLATSTOCNE1 = 114;
    /// <summary>
    /// Form: W_stocne. This is the second of the block 114–117, so it is 113 + 2.
    /// </summary>
    internal const Int32 W_STOCNE_PLATSTOCNE2 = 115;
    /// <summary>
    /// Form: W_stocne. This is the third of the block 114–117, so it is 113 + 3.
    /// </summary>
    internal const Int32 W_STOCNE_PLATSTOCNE3 = 116;
    /// <summary>
    /// Form: W_stocne. This is the fourth of the block 114–117, so it is 113 + 4. It directly
    /// precedes vyrCislo (118).
    /// </summary>
    internal const Int32 W_STOCNE_PLATSTOCNE4 = 117;
    /// <summary>
    /// Form: W_stocne. This is the first of four consecutive identifiers, 110–113, numbered by
    /// suffix, so suffix n maps to 109 + n. The block comes right after jedCena (109).
    /// </summary>
    internal const Int32 W_STOCNE_PLATVODNE1 = 110;
    /// <summary>
    /// Form: W_stocne. This is the second of the block 110–113, so it is 109 + 2.
    /// </summary>
    internal const Int32 W_STOCNE_PLATVODNE2 = 111;
    /// <summary>
    /// Form: W_stocne. This is the third of the block 110–113, so it is 109 + 3.
    /// </summary>
    internal const Int32 W_STOCNE_PLATVODNE3 = 112;
    /// <summary>
    /// Form: W_stocne. This is the fourth of the block 110–113, so it is 109 + 4. It directly
    /// precedes the block that starts at 114.
    /// </summary>
    internal const Int32 W_STOCNE_PLATVODNE4 = 113;
    /// <summary>
    /// Form: W_stocne. Its value of 121 sits between datPripojky (120) and doklad (122), just below
    /// the row blocks for the meter readings.
    /// </summary>
    internal const Int32 W_STOCNE_POCSTAV = 121;
    /// <summary>Form: W_stocne, Control: Pokuty</summary>
    internal const Int32 W_STOCNE_POKUTY = 158;
    /// <summary>Form: W_stocne, Control: pozn</summary>
    internal const Int32 W_STOCNE_POZN = 142;
    /// <summary>Form: W_stocne, Control: prav</summary>
    internal const Int32 W_STOCNE_PRAV = 107;
    /// <summary>Form: W_stocne, Control: priezvisko</summary>
    internal const Int32 W_STOCNE_PRIEZVISKO = 102;
    /// <summary>Form: W_stocne, Control: rodcis</summary>
    internal const Int32 W_STOCNE_RODCIS = 101;
    /// <summary>
    /// Form: W_stocne. Its value of 181 is separate from rodcis (101). It sits next to OBDOBIE
    /// (182), at the top of the range, far from the other fields for the person.
    /// </summary>
    internal const Int32 W_STOCNE_RODCIS1 = 181;
    /// <summary>Form: W_stocne, Control: SC_DO2</summary>
    internal const Int32 W_STOCNE_SC_DO2 = 148;
    /// <summary>Form: W_stocne, Control: SC_OD2</summary>
    internal const Int32 W_STOCNE_SC_OD2 = 149;
    /// <summary>Form: W_stocne, Control: SC_OD3</summary>
    internal const Int32 W_STOCNE_SC_OD3 = 152;
    /// <summary>Form: W_stocne, Control: SC_Pozn</summary>
    internal const Int32 W_STOCNE_SC_POZN = 100;
    /// <summary>Form: W_stocne, Control: SC_RodCis1</summary>
    internal const Int32 W_STOCNE_SC_RODCIS1 = 146;
    /// <summary>Form: W_stocne, Control: SC_RodCis2</summary>
    internal const Int32 W_STOCNE_SC_RODCIS2 = 145;
    /// <summary>Form: W_stocne, Control: SC_RodCis3</summary>
    internal const Int32 W_STOCNE_SC_RODCIS3 = 144;
    /// <summary>Form: W_stocne, Control: sC_Saldo1</summary>
    internal const Int32 W_STOCNE_SC_SALDO1 = 156;
    /// <summary>Form: W_stocne, Control: SCTK</summary>
    internal const Int32 W_STOCNE_SCTK = 185;
    /// <summary>Form: W_stocne, Control: splatnost</summary>
    internal const Int32 W_STOCNE_SPLATNOST = 184;
    /// <summary>Form: W_stocne, Control: SPOLU</summary>
    internal const Int32 W_STOCNE_SPOLU = 141;
    /// <summary>Form: W_stocne, Control: stocne</summary>
    internal const Int32 W_STOCNE_STOCNE = 138;
    /// <summary>Form: W_stocne, Control: stocne1</summary>
    internal const Int32 W_STOCNE_STOCNE1 = 134;
    /// <summary>Form: W_stocne, Control: stocne2</summary>
    internal const Int32 W_STOCNE_STOCNE2 = 130;
    /// <summary>Form: W_stocne, Control: stocne3</summary>
    internal const Int32 W_STOCNE_STOCNE3 = 126;
    /// <summary>Form: W_stocne, Control: supcis</summary>
    internal const Int32 W_STOCNE_SUPCIS = 105;
    /// <summary>Form: W_stocne, Control: THEGroupBox2</summary>
    internal const Int32 W_STOCNE_THEGROUPBOX2 = 143;
    /// <summary>Form: W_stocne, Control: txtEUR</summary>
    internal const Int32 W_STOCNE_TXTEUR = 161;
    /// <summary>Form: W_stocne, Control: UHRP_DAN</summary>
    internal const Int32 W_STOCNE_UHRP_DAN = 140;
    /// <summary>Form: W_stocne, Control: UHRPOK</summary>
    internal const Int32 W_STOCNE_UHRPOK = 157;
    /// <summary>Form: W_stocne, Control: vodne</summary>
    internal const Int32 W_STOCNE_VODNE = 137;
    /// <summary>Form: W_stocne, Control: vodne1</summary>
    internal const Int32 W_STOCNE_VODNE1 = 133;
    /// <summary>Form: W_stocne, Control: vodne2</summary>
    internal const Int32 W_STOCNE_VODNE2 = 129;
    /// <summary>Form: W_stocne, Control: vodne3</summary>
    internal const Int32 W_STOCNE_VODNE3 = 125;
    /// <summary>Form: W_stocne, Control: VODSTO</summary>
    internal const Int32 W_STOCNE_VODSTO = 175;
    /// <summary>Form: W_stocne, Control: VODSTO1</summary>
    internal const Int32 W_STOCNE_VODSTO1 = 176;
    /// <summary>Form: W_stocne, Control: VODSTO2</summary>
    internal const Int32 W_STOCNE_VODSTO2 = 177;
    /// <summary>Form: W_stocne, Control: VODSTO3</summary>
    internal const Int32 W_STOCNE_VODSTO3 = 178;
    /// <summary>Form: W_stocne, Control: vyrCislo</summary>
    internal const Int32 W_STOCNE_VYRCISLO = 118;
    /// <summary>Form: W_stocne, Control: zapisFaktury</summary>
    internal const Int32 W_STOCNE_ZAPISFAKTURY = 187;
    /// <summary>Form: W_stocne, Control: ZVYSP_DAN</summary>
    internal const Int32 W_STOCNE_ZVYSP_DAN = 154;
    /// <summary>Form: W_stocne, Control: ZVYSPOK</summary>
    internal const Int32 W_STOCNE_ZVYSPOK = 155;
}
}
