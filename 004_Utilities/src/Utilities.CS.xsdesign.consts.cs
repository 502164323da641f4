/*
 * Supplies fixed integer numbers as named constants and nothing else; no type here holds state or
 * runs code. Each static class groups constants, and inside a class the names share prefixes that
 * mark which ones go together. All values lie from 100 to 125, and the same number recurs across
 * prefixes and classes, so a number means something only together with the name holding it. The
 * same constant name can also sit in two classes with different values, so the class qualifier
 * decides which value a caller gets. The using directive is what lets the bare Int32 type name
 * resolve.
 */
using System;

namespace Utilities {
	
	/// <summary>
	/// Holds several prefixes in one class; numbering starts again near 100 for each prefix, so
	/// values repeat across prefixes within this class.
	/// </summary>
	internal static class FormControlIds
	{
		/// <summary>
		/// Because these are const fields, each use is compiled into the referring code as the
		/// literal number. A changed value takes effect only where that code is rebuilt, which for
		/// internal members means this assembly.
		/// </summary>
		internal const Int32 FILTEROKNO_BTNADDFILTER = 100;
		internal const Int32 FILTEROKNO_BTNFILTER = 106;
		internal const Int32 FILTEROKNO_BTNULOZ = 101;
		internal const Int32 FILTEROKNO_BTNVYBER = 102;
		internal const Int32 FILTEROKNO_BTNZRUS = 107;
		internal const Int32 FILTEROKNO_COLUMNAME1 = 105;
		internal const Int32 FILTEROKNO_COMBOBOX1 = 104;
		internal const Int32 FILTEROKNO_PUSHBUTTON3 = 103;
		internal const Int32 FILTEROKNO_SINGLELINEEDIT1 = 103;
		internal const Int32 FILTEROKNO_THEFIXEDTEXT2 = 108;
		/// <summary>
		/// Holds 103, the same value as the FILTEROKNO_PUSHBUTTON3 and FILTEROKNO_SINGLELINEEDIT1
		/// names, but has no prefix, so its name alone does not show which group it goes with.
		/// </summary>
		internal const Int32 SearchWindowSearchButton = 103;
		internal const Int32 HLADAJOKNO_THECOMBOBOX1 = 101;
		internal const Int32 HLADAJOKNO_THEFIXEDTEXT1 = 100;
		internal const Int32 HLADAJOKNO_THEFIXEDTEXT2 = 104;
		internal const Int32 HLADAJOKNO_THESINGLELINEEDIT1 = 102;
		internal const Int32 INDEXOKNO_BTNINDEX = 103;
		internal const Int32 INDEXOKNO_BTNPRIDAJINDEX = 100;
		internal const Int32 INDEXOKNO_BTNZRUSINDEX = 102;
		internal const Int32 INDEXOKNO_PUSHBUTTON2 = 102;
		internal const Int32 INDEXOKNO_PUSHBUTTON3 = 101;
		internal const Int32 INDEXOKNO_THEFIXEDTEXT1 = 104;
		internal const Int32 INDEXOKNO_THESINGLELINEEDIT1 = 101;
		/// <summary>
		/// The SQFILTER numbers interleave: FIXEDTEXTk is 99 + 2k and FILTERk is 102 + 2k. For
		/// example, FIXEDTEXT3 is 99 + 6 = 105 and FILTER3 is 102 + 6 = 108.
		/// </summary>
		internal const Int32 SQFILTER_BTNNAVRAT = 111;
		internal const Int32 SQFILTER_BTNOK = 110;
		internal const Int32 SQFILTER_CAPTION = 100;
		internal const Int32 SQFILTER_FILTER1 = 104;
		internal const Int32 SQFILTER_FILTER2 = 106;
		internal const Int32 SQFILTER_FILTER3 = 108;
		internal const Int32 SQFILTER_FIXEDTEXT1 = 101;
		internal const Int32 SQFILTER_FIXEDTEXT2 = 103;
		internal const Int32 SQFILTER_FIXEDTEXT3 = 105;
		internal const Int32 SQFILTER_FIXEDTEXT4 = 107;
		internal const Int32 SQFILTER_FIXEDTEXT5 = 109;
		internal const Int32 SQFILTER_POPIS = 102;
		internal const Int32 SUMADLG_BTNSUMA = 101;
		internal const Int32 SUMADLG_SUMA = 100;
		internal const Int32 SUMADLG_THEFIXEDTEXT1 = 100;
		internal const Int32 SUMADLG_THEFIXEDTEXT2 = 102;
		internal const Int32 SUMADLG_THEFIXEDTEXT4 = 105;
		internal const Int32 SUMADLG_THESINGLELINEEDIT1 = 101;
		internal const Int32 SUMADLG_THESINGLELINEEDIT2 = 103;
		internal const Int32 SUMADLG_THESINGLELINEEDIT3 = 106;
		/// <summary>
		/// The three Payment constants take 100, 110 and 111, which are exactly the numbers from
		/// 100 to 114 that the VYPLNOKNO names leave free.
		/// </summary>
		internal const Int32 PaymentRecalculateEuroButton = 100;
		internal const Int32 PaymentPayButton = 111;
		/// <summary>
		/// RADIOn equals 104 + n here. For example, RADIO4 is 104 + 4 = 108, directly after RADIOH
		/// at 104 and RADIOBUTTONGROUP2 at 105.
		/// </summary>
		internal const Int32 VYPLNOKNO_RADIO2 = 106;
		internal const Int32 VYPLNOKNO_RADIO3 = 107;
		internal const Int32 VYPLNOKNO_RADIO4 = 108;
		internal const Int32 VYPLNOKNO_RADIOBUTTONGROUP1 = 101;
		internal const Int32 VYPLNOKNO_RADIOBUTTONGROUP2 = 105;
		internal const Int32 VYPLNOKNO_RADIOD = 103;
		internal const Int32 VYPLNOKNO_RADIOH = 104;
		internal const Int32 VYPLNOKNO_RADIOM = 102;
		internal const Int32 VYPLNOKNO_THEFIXEDTEXT1 = 109;
		internal const Int32 VYPLNOKNO_THEFIXEDTEXT2 = 113;
		internal const Int32 VYPLNOKNO_THEFIXEDTEXT4 = 112;
		internal const Int32 VYPLNOKNO_THEFIXEDTEXT5 = 114;
		internal const Int32 PaymentExpressionEdit = 110;
	}
	
	internal static class HoursDialogIds
	{
		internal const Int32 HODINYOKNO_FIXEDTEXT1 = 100;
		internal const Int32 HODINYOKNO_FIXEDTEXT2 = 101;
	}
	
	/// <summary>
	/// The thirteen values cover 100 to 112 with no gaps and no repeats. The next free number in
	/// this class is 113.
	/// </summary>
	internal static class PenaltyDialogIds
	{
		internal const Int32 DIALOGPENALE_AKTUALIZOVANY = 102;
		internal const Int32 DIALOGPENALE_GROUPBOX1 = 103;
		internal const Int32 DIALOGPENALE_IBADAN = 101;
		internal const Int32 DIALOGPENALE_PUSHBUTTON1 = 111;
		internal const Int32 DIALOGPENALE_PUSHBUTTON2 = 112;
		internal const Int32 DIALOGPENALE_SPL1 = 100;
		internal const Int32 DIALOGPENALE_SPL2 = 104;
		internal const Int32 DIALOGPENALE_SPL3 = 105;
		internal const Int32 DIALOGPENALE_SPL4 = 106;
		internal const Int32 DIALOGPENALE_THEFIXEDTEXT1 = 108;
		internal const Int32 DIALOGPENALE_THEFIXEDTEXT2 = 109;
		internal const Int32 DIALOGPENALE_THESINGLELINEEDIT1 = 107;
		internal const Int32 DIALOGPENALE_THESINGLELINEEDIT2 = 110;
	}
	
	/// <summary>
	/// Three consecutive values from 100 to 102, one per name.
	/// </summary>
	internal static class InfoCadastreIds
	{
		internal const Int32 INFOKATASTER_LISTVIEWCS = 102;
		internal const Int32 INFOKATASTER_LISTVIEWPA = 101;
		internal const Int32 INFOKATASTER_TXTCAPTION = 100;
	}
	
	/// <summary>
	/// Five distinct values from 100 to 104, so 105 is the next free number in this class.
	/// </summary>
	internal static class InfoPanelIds
	{
		internal const Int32 INFOPANEL_BTNHELP = 102;
		internal const Int32 INFOPANEL_BTNNAVRAT = 104;
		internal const Int32 INFOPANEL_BTNOK = 101;
		internal const Int32 INFOPANEL_BTNZOBRAZCEZWRITE = 103;
		internal const Int32 INFOPANEL_MULTILINEEDIT1 = 100;
	}
	
	/// <summary>
	/// Mixes two numbering runs: the dialog names use 100 to 123, while the CISKOEFPNL and
	/// CoefPanel names use 100 to 105 again. Values therefore repeat between the two runs.
	/// </summary>
	internal static class CoefficientDialogIds
	{
		internal const Int32 CoefDlgOkButton = 110;
		internal const Int32 CISKOEFDLG_BTNOPUSTIT = 111;
		internal const Int32 CoefDlgKindEdit = 101;
		internal const Int32 CISKOEFDLG_FIXEDTEXT1 = 112;
		internal const Int32 CISKOEFDLG_FIXEDTEXT10 = 123;
		internal const Int32 CISKOEFDLG_FIXEDTEXT2 = 113;
		internal const Int32 CISKOEFDLG_FIXEDTEXT3 = 114;
		/// <summary>
		/// Five of the dialog numbers from 103 to 107 each have a counterpart carrying an Sc or SC_
		/// mark, numbered from 115 to 119. The pairs are not in the same order: for example,
		/// CoefDlgPzaklEdit at 103 pairs with CoefDlgScPzaklEdit at 116, and CoefDlgP75Edit at 104
		/// pairs with CoefDlgScP75Edit at 115.
		/// </summary>
		internal const Int32 CISKOEFDLG_FIXEDTEXT8 = 120;
		internal const Int32 CISKOEFDLG_FIXEDTEXT9 = 121;
		internal const Int32 CISKOEFDLG_KATASTER = 122;
		internal const Int32 CoefDlgP75Edit = 104;
		internal const Int32 CISKOEFDLG_PARAM1 = 108;
		internal const Int32 CISKOEFDLG_PARAM2 = 109;
		internal const Int32 CoefDlgPobyvEdit = 106;
		internal const Int32 CISKOEFDLG_POPIS = 102;
		internal const Int32 CISKOEFDLG_PPERC = 107;
		internal const Int32 CISKOEFDLG_PPODN = 105;
		internal const Int32 CoefDlgPzaklEdit = 103;
		internal const Int32 CoefDlgScP75Edit = 115;
		internal const Int32 CoefDlgScPobyvEdit = 118;
		internal const Int32 CISKOEFDLG_SC_PPERC = 119;
		internal const Int32 CISKOEFDLG_SC_PPODN = 117;
		internal const Int32 CoefDlgScPzaklEdit = 116;
		internal const Int32 CoefDlgShortcutEdit = 100;
		/// <summary>
		/// The panel numbering starts again at 100 here, so a panel value such as 105 equals
		/// CISKOEFDLG_PPODN in the same class.
		/// </summary>
		internal const Int32 CISKOEFPNL_BTNENABLE = 105;
		internal const Int32 CISKOEFPNL_BTNOPUSTIT = 101;
		internal const Int32 CISKOEFPNL_BTNPRIDAT = 103;
		internal const Int32 CISKOEFPNL_BTNUPRAVIT = 100;
		internal const Int32 CoefPanelDeleteButton = 102;
		internal const Int32 CISKOEFPNL_CISKOEFLIST = 104;
	}
	
	internal static class ProgressBarIds
	{
		internal const Int32 PROGRESOKNO_PROGRESSBAR1 = 100;
	}
	
	/// <summary>
	/// Its one-letter-different name holds the same value, 100, as the constant in ProgressBarIds,
	/// so the class qualifier is what separates the two.
	/// </summary>
	internal static class ProgressWindowIds
	{
		internal const Int32 PROGRESSOKNO_PROGRESSBAR1 = 100;
		internal const Int32 PROGRESSOKNO_PUSHBUTTON1 = 101;
	}
	
	/// <summary>
	/// Two values, 100 and 101, with no prefix on the names.
	/// </summary>
	internal static class RtfHelpIds
	{
		internal const Int32 HelpOkButton = 101;
		internal const Int32 HelpRichText = 100;
	}
	
	/// <summary>
	/// Several names match FormControlIds names but carry other values. For example,
	/// FILTEROKNO_BTNFILTER is 112 here but 106 there, and FILTEROKNO_COMBOBOX1 is 109 here but 104
	/// there. A reference without the right class qualifier picks up a different number.
	/// </summary>
	internal static class FilterWindowIds
	{
		internal const Int32 FILTEROKNO_BTNADDFILTER = 100;
		internal const Int32 FILTEROKNO_BTNFILTER = 112;
		internal const Int32 FILTEROKNO_BTNNAVRAT = 104;
		internal const Int32 FILTEROKNO_BTNOPRAVA = 103;
		internal const Int32 FILTEROKNO_BTNTMSTFILTER = 107;
		internal const Int32 FILTEROKNO_BTNULOZ = 101;
		internal const Int32 FILTEROKNO_BTNVYBER = 102;
		internal const Int32 FILTEROKNO_BTNZRUS = 111;
		internal const Int32 FILTEROKNO_COLUMNAME1 = 108;
		internal const Int32 FILTEROKNO_COMBOBOX1 = 109;
		internal const Int32 FILTEROKNO_GROUPBOX1 = 105;
		internal const Int32 FILTEROKNO_GROUPBOX2 = 106;
		internal const Int32 FILTEROKNO_SINGLELINEEDIT1 = 110;
		/// <summary>
		/// These SQFILTER values follow their own numbering, not the interleaved scheme in
		/// FormControlIds. For example, SQFILTER_FILTER1 is 106 here but 104 there.
		/// </summary>
		internal const Int32 SQFILTER_FILTER1 = 106;
		internal const Int32 SQFILTER_FILTER2 = 109;
		internal const Int32 SQFILTER_FIXEDTEXT1 = 101;
		internal const Int32 SQFILTER_FIXEDTEXT2 = 103;
		internal const Int32 SQFILTER_FIXEDTEXT3 = 104;
		internal const Int32 SQFILTER_FIXEDTEXT4 = 105;
		internal const Int32 SQFILTER_FIXEDTEXT6 = 108;
		internal const Int32 SQFILTER_KS = 107;
		internal const Int32 SQFILTER_OKNO = 100;
		internal const Int32 SQFILTER_POPIS = 102;
	}
	
	/// <summary>
	/// Names are listed in name order, not value order. The values follow simple formulas: DATSPLn
	/// is 101 + n for n from 1 to 12, giving 102 to 113, and FIXEDTEXTn is 112 + n for n from 2 to
	/// 13, giving 114 to 125. FIXEDTEXT1 at 101 and POPIS at 100 fill the two numbers below.
	/// </summary>
	internal static class PaymentCalendarIds
	{
		internal const Int32 SPLATKOVYKALENDAR_DATSPL1 = 102;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL10 = 111;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL11 = 112;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL12 = 113;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL2 = 103;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL3 = 104;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL4 = 105;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL5 = 106;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL6 = 107;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL7 = 108;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL8 = 109;
		internal const Int32 SPLATKOVYKALENDAR_DATSPL9 = 110;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT1 = 101;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT10 = 122;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT11 = 123;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT12 = 124;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT13 = 125;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT2 = 114;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT3 = 115;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT4 = 116;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT5 = 117;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT6 = 118;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT7 = 119;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT8 = 120;
		internal const Int32 SPLATKOVYKALENDAR_FIXEDTEXT9 = 121;
		internal const Int32 SPLATKOVYKALENDAR_POPIS = 100;
	}
	
	/// <summary>
	/// Two consecutive values, 100 and 101.
	/// </summary>
	internal static class TestLabelIds
	{
		internal const Int32 TESTOZNAM_TEXT1 = 100;
		internal const Int32 TESTOZNAM_TEXT2 = 101;
	}
	
	/// <summary>
	/// Seven distinct values from 100 to 106 with no gaps; the two RTF names hold 100 and 102.
	/// </summary>
	internal static class NotificationIds
	{
		internal const Int32 W_NOTIFIKACIA_BTNBEZPOTVRDENIA = 106;
		internal const Int32 W_NOTIFIKACIA_BTNODMIETNUTIE = 103;
		internal const Int32 W_NOTIFIKACIA_BTNOK = 101;
		internal const Int32 W_NOTIFIKACIA_CHKEDESK = 104;
		internal const Int32 W_NOTIFIKACIA_CHKEDESK1 = 105;
		internal const Int32 W_NOTIFIKACIA_RTFNOTIFIKACIA = 100;
		internal const Int32 W_NOTIFIKACIA_RTFODMIETNUTIE = 102;
	}
	
	/// <summary>
	/// Two values: the RTF name holds 100 and the CHK name holds 101.
	/// </summary>
	internal static class IntroWarningIds
	{
		internal const Int32 W_UVODNEUPOZORNENIE_CHKNEZOBRAZOVAT = 101;
		internal const Int32 W_UVODNEUPOZORNENIE_RTFUPOZORNENIE = 100;
	}
}
