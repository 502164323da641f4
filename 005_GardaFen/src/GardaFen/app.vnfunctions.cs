/*
 * Four static classes hold integer constants named after form controls such as labels, group
 * boxes, buttons, a check box and the fields of two tab pages, each giving the number under which
 * one control is known. No class has methods or state. Because a C# const is copied into every
 * place that uses it, a changed number takes effect only once the code that refers to it is
 * rebuilt. All four classes repeat one block for the two tab pages, plus W_STAVKY_CCC, with the
 * same values. Each class then adds a prefix group of its own whose numbers run without gaps
 * upward from 100. The same field name carries a different number in different classes, so code
 * must use the class that matches the window it works with.
 */
namespace GardaFen
{
    /// <summary>
    /// Its own W_ZMLUVYDEVIN_ group holds 85 constants that take each number from 100 to 184
    /// exactly once, so a new control in that group would take 185. Entries are sorted by name, not
    /// by value: the highest, 184, belongs to BTNINSERTUCTOZMLUVY near the top of the list. Besides
    /// that group it carries the shared tab-page block and a four-entry W_ZMLUVY_ group that class
    /// D also has.
    /// </summary>
    internal static class ContractFormControlsA
    {
        /// <summary>
        /// The PAGE1 block uses each number from 100 to 109 once. The same names and values appear
        /// in all four classes, so an edit here leaves the classes different unless it is copied to
        /// the other three.
        /// </summary>
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT1 = 105;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT2 = 106;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT3 = 107;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT4 = 108;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT5 = 109;
        internal const int TABCONTROL1_PAGE1_ICOM = 100;
        internal const int TABCONTROL1_PAGE1_PODNIK3M = 102;
        internal const int TABCONTROL1_PAGE1_PODNIK4M = 103;
        internal const int TABCONTROL1_PAGE1_PODNIKM = 101;
        internal const int TABCONTROL1_PAGE1_PODPPARTM = 104;
        /// <summary>
        /// PAGE2 reuses 100 to 109 with another layout than PAGE1. FIXEDTEXT1 is 104 here but 105
        /// on PAGE1, and 108 is PODPISALM here but FIXEDTEXT4 on PAGE1. A number therefore names a
        /// control only once its page is known. Only 100 to 103 and 109 have the same suffix on
        /// both pages.
        /// </summary>
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT1 = 104;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT2 = 105;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT3 = 106;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT4 = 107;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT5 = 109;
        internal const int TABCONTROL1_PAGE2_ICOM = 100;
        internal const int TABCONTROL1_PAGE2_PODNIK3M = 102;
        internal const int TABCONTROL1_PAGE2_PODNIK4M = 103;
        internal const int TABCONTROL1_PAGE2_PODNIKM = 101;
        internal const int TABCONTROL1_PAGE2_PODPISALM = 108;
        /// <summary>
        /// W_STAVKY_CCC is 136 in every class. Each prefix keeps its own numbering, so the same
        /// value can appear under two prefixes. In this class 136 is also W_ZMLUVYDEVIN_ZVYSPOK; in
        /// class B it is also W_ZMLUVYPB_FIXEDTEXT39.
        /// </summary>
        internal const int W_STAVKY_CCC = 136;
        /// <summary>
        /// These four take 176 to 179, the same numbers that TXTSADZBA, TXTSADZBA1, TXTVYMERA1 and
        /// TXTPOPLATOK1 hold in the W_ZMLUVYDEVIN_ group below. FIXEDTEXT48 is 179 although it is
        /// listed second. Class D holds the same four names with the same values.
        /// </summary>
        internal const int W_ZMLUVY_FIXEDTEXT44 = 176;
        internal const int W_ZMLUVY_FIXEDTEXT48 = 179;
        internal const int W_ZMLUVY_FIXEDTEXT52 = 177;
        internal const int W_ZMLUVY_FIXEDTEXT53 = 178;
        /// <summary>
        /// From 100 to 169 this group matches class D name for name, except for three fields. Here
        /// KATASTER is 105, SUPISNE 106 and PLATNOD 124, while D has SUPISNE at 105, PLATNOD at 106
        /// and KATASTER at 124. Copying a number from one class to the other is wrong for those
        /// three.
        /// </summary>
        internal const int W_ZMLUVYDEVIN_AKTDO = 112;
        internal const int W_ZMLUVYDEVIN_AKTOD = 111;
        internal const int W_ZMLUVYDEVIN_ATR7 = 126;
        internal const int W_ZMLUVYDEVIN_ATR8 = 127;
        /// <summary>
        /// From 170 upward, class D's numbers equal these minus 4, because this class puts ESPOLU,
        /// EUHRP_DAN, EP_DAN and TXTEUR at 170 to 173 and D has none of them. For example,
        /// GROUPBOX17 is 183 here and 179 in D, and this button is 184 here and 180 in D.
        /// </summary>
        internal const int W_ZMLUVYDEVIN_BTNINSERTUCTOZMLUVY = 184;
        /// <summary>
        /// The edit and create buttons sit at 159 and 158, the same as in class D. Class C has them
        /// at 156 and 155, and its create button has no trailing 1. Class B has only the create
        /// button, at 151.
        /// </summary>
        internal const int W_ZMLUVYDEVIN_BTNUPRAVSPLATKY = 159;
        internal const int W_ZMLUVYDEVIN_BTNVYTVORSPLATKU1 = 158;
        internal const int W_ZMLUVYDEVIN_DRUH = 104;
        internal const int W_ZMLUVYDEVIN_EP_DAN = 172;
        /// <summary>
        /// ESPOLU, EUHRP_DAN, EP_DAN and TXTEUR form a run of four consecutive numbers in every
        /// class that has them. They are 170 to 173 here, 152 to 155 in class B and 167 to 170 in
        /// class C, where the run closes the group.
        /// </summary>
        internal const int W_ZMLUVYDEVIN_ESPOLU = 170;
        internal const int W_ZMLUVYDEVIN_EUHRP_DAN = 171;
        internal const int W_ZMLUVYDEVIN_EVC = 100;
        internal const int W_ZMLUVYDEVIN_EVC1 = 101;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT15 = 148;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT16 = 149;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT26 = 138;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT27 = 141;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT28 = 160;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT33 = 142;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT34 = 143;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT36 = 144;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT38 = 145;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT39 = 146;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT40 = 155;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT41 = 156;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT42 = 161;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT43 = 175;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT45 = 162;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT46 = 163;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT47 = 174;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT49 = 151;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT50 = 164;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT51 = 165;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT54 = 180;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT55 = 181;
        internal const int W_ZMLUVYDEVIN_FIXEDTEXT56 = 182;
        internal const int W_ZMLUVYDEVIN_GROUPBOX10 = 152;
        internal const int W_ZMLUVYDEVIN_GROUPBOX16 = 147;
        internal const int W_ZMLUVYDEVIN_GROUPBOX17 = 183;
        internal const int W_ZMLUVYDEVIN_GROUPBOX5 = 154;
        internal const int W_ZMLUVYDEVIN_GROUPBOX6 = 150;
        internal const int W_ZMLUVYDEVIN_GROUPBOX7 = 169;
        /// <summary>
        /// CHK_NEURCITO is listed after the GROUPBOX entries although its value, 109, is among the
        /// lowest. The listing says nothing about value order, so finding a number means scanning
        /// the whole class.
        /// </summary>
        internal const int W_ZMLUVYDEVIN_CHK_NEURCITO = 109;
        internal const int W_ZMLUVYDEVIN_KATASTER = 105;
        internal const int W_ZMLUVYDEVIN_KOREKCIA = 153;
        internal const int W_ZMLUVYDEVIN_KS = 131;
        internal const int W_ZMLUVYDEVIN_NAZOV = 125;
        internal const int W_ZMLUVYDEVIN_P_DAN = 120;
        internal const int W_ZMLUVYDEVIN_PARCCISLO = 123;
        internal const int W_ZMLUVYDEVIN_PLATNDO = 107;
        internal const int W_ZMLUVYDEVIN_PLATNOD = 124;
        internal const int W_ZMLUVYDEVIN_POCET_ROK = 110;
        internal const int W_ZMLUVYDEVIN_POKUTY = 134;
        internal const int W_ZMLUVYDEVIN_POPIS = 128;
        internal const int W_ZMLUVYDEVIN_POPIS_SPLATKY = 157;
        internal const int W_ZMLUVYDEVIN_POPLATOK = 115;
        internal const int W_ZMLUVYDEVIN_POPLATOK1 = 118;
        internal const int W_ZMLUVYDEVIN_POV_UCEL = 166;
        internal const int W_ZMLUVYDEVIN_POZN = 129;
        internal const int W_ZMLUVYDEVIN_PRAV = 132;
        internal const int W_ZMLUVYDEVIN_PREDMET = 167;
        internal const int W_ZMLUVYDEVIN_PRIEZVISKO = 130;
        internal const int W_ZMLUVYDEVIN_ROCNASUMA = 108;
        internal const int W_ZMLUVYDEVIN_RODCIS = 103;
        internal const int W_ZMLUVYDEVIN_RODCIS1 = 102;
        /// <summary>
        /// SADZBA shows how far the classes drift apart: it is 114 here and in class D, 112 in
        /// class B and 110 in class C.
        /// </summary>
        internal const int W_ZMLUVYDEVIN_SADZBA = 114;
        internal const int W_ZMLUVYDEVIN_SADZBA1 = 117;
        internal const int W_ZMLUVYDEVIN_SC_NAZOV1 = 139;
        internal const int W_ZMLUVYDEVIN_SC_RODCIS1 = 140;
        internal const int W_ZMLUVYDEVIN_SPOLU = 137;
        internal const int W_ZMLUVYDEVIN_SUPISNE = 106;
        internal const int W_ZMLUVYDEVIN_TXTEUR = 173;
        internal const int W_ZMLUVYDEVIN_TXTPOPLATOK1 = 179;
        internal const int W_ZMLUVYDEVIN_TXTSADZBA = 176;
        internal const int W_ZMLUVYDEVIN_TXTSADZBA1 = 177;
        internal const int W_ZMLUVYDEVIN_TXTVS = 168;
        internal const int W_ZMLUVYDEVIN_TXTVYMERA1 = 178;
        internal const int W_ZMLUVYDEVIN_UHRP_DAN = 122;
        internal const int W_ZMLUVYDEVIN_UHRPOK = 135;
        internal const int W_ZMLUVYDEVIN_ULAVA = 121;
        internal const int W_ZMLUVYDEVIN_ULAVA_PERC = 119;
        internal const int W_ZMLUVYDEVIN_VYMERA = 113;
        internal const int W_ZMLUVYDEVIN_VYMERA1 = 116;
        internal const int W_ZMLUVYDEVIN_ZVYSP_DAN = 133;
        /// <summary>
        /// ZVYSPOK is 136 here and in class D, equal to W_STAVKY_CCC in both. In class B it is 123
        /// and in class C 130.
        /// </summary>
        internal const int W_ZMLUVYDEVIN_ZVYSPOK = 136;
    }

    /// <summary>
    /// Its W_ZMLUVYPB_ group holds 56 constants on every number from 100 to 155, so the next free
    /// number there is 156. This is the smallest group. It has no W_ZMLUVY_ block and none of EVC1,
    /// KATASTER, SUPISNE, NAZOV, ULAVA, POPLATOK, CHK_NEURCITO or POCET_ROK, so a name taken from
    /// another class may have no counterpart here.
    /// </summary>
    internal static class ContractFormControlsB
    {
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT1 = 105;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT2 = 106;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT3 = 107;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT4 = 108;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT5 = 109;
        internal const int TABCONTROL1_PAGE1_ICOM = 100;
        internal const int TABCONTROL1_PAGE1_PODNIK3M = 102;
        internal const int TABCONTROL1_PAGE1_PODNIK4M = 103;
        internal const int TABCONTROL1_PAGE1_PODNIKM = 101;
        internal const int TABCONTROL1_PAGE1_PODPPARTM = 104;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT1 = 104;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT2 = 105;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT3 = 106;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT4 = 107;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT5 = 109;
        internal const int TABCONTROL1_PAGE2_ICOM = 100;
        internal const int TABCONTROL1_PAGE2_PODNIK3M = 102;
        internal const int TABCONTROL1_PAGE2_PODNIK4M = 103;
        internal const int TABCONTROL1_PAGE2_PODNIKM = 101;
        internal const int TABCONTROL1_PAGE2_PODPISALM = 108;
        internal const int W_STAVKY_CCC = 136;
        /// <summary>
        /// Here the OD member of each pair sits one below its DO member: PLATNOD 107, PLATNDO 108,
        /// AKTOD 109, AKTDO 110. In class A, PLATNOD is far from PLATNDO, at 124 against 107.
        /// </summary>
        internal const int W_ZMLUVYPB_AKTDO = 110;
        internal const int W_ZMLUVYPB_AKTOD = 109;
        internal const int W_ZMLUVYPB_BTNVYTVORSPLATKU1 = 151;
        /// <summary>
        /// DRUH 103 is followed by POV_UCEL 104 and PREDMET 105. The other classes put those two
        /// near the top of their groups instead: 166 and 167 in A and D, 163 and 164 in C.
        /// </summary>
        internal const int W_ZMLUVYPB_DRUH = 103;
        internal const int W_ZMLUVYPB_EP_DAN = 154;
        internal const int W_ZMLUVYPB_ESPOLU = 152;
        internal const int W_ZMLUVYPB_EUHRP_DAN = 153;
        internal const int W_ZMLUVYPB_EVC = 100;
        internal const int W_ZMLUVYPB_FIXEDTEXT15 = 138;
        internal const int W_ZMLUVYPB_FIXEDTEXT16 = 139;
        internal const int W_ZMLUVYPB_FIXEDTEXT26 = 125;
        internal const int W_ZMLUVYPB_FIXEDTEXT27 = 128;
        internal const int W_ZMLUVYPB_FIXEDTEXT33 = 129;
        internal const int W_ZMLUVYPB_FIXEDTEXT34 = 131;
        /// <summary>
        /// FIXEDTEXT35 occurs only here and in class C, where it is 139. FIXEDTEXT37 occurs only
        /// here and in class D, where it is 181.
        /// </summary>
        internal const int W_ZMLUVYPB_FIXEDTEXT35 = 132;
        internal const int W_ZMLUVYPB_FIXEDTEXT36 = 133;
        internal const int W_ZMLUVYPB_FIXEDTEXT37 = 134;
        internal const int W_ZMLUVYPB_FIXEDTEXT38 = 135;
        internal const int W_ZMLUVYPB_FIXEDTEXT39 = 136;
        internal const int W_ZMLUVYPB_FIXEDTEXT40 = 147;
        internal const int W_ZMLUVYPB_FIXEDTEXT41 = 148;
        internal const int W_ZMLUVYPB_FIXEDTEXT43 = 140;
        internal const int W_ZMLUVYPB_FIXEDTEXT49 = 143;
        internal const int W_ZMLUVYPB_FIXEDTEXT50 = 149;
        internal const int W_ZMLUVYPB_GROUPBOX10 = 144;
        /// <summary>
        /// GROUPBOX13 and GROUPBOX9 occur only in this class and class C: 130 and 141 here, 137 and
        /// 146 there.
        /// </summary>
        internal const int W_ZMLUVYPB_GROUPBOX13 = 130;
        internal const int W_ZMLUVYPB_GROUPBOX16 = 137;
        internal const int W_ZMLUVYPB_GROUPBOX5 = 146;
        internal const int W_ZMLUVYPB_GROUPBOX6 = 142;
        internal const int W_ZMLUVYPB_GROUPBOX9 = 141;
        internal const int W_ZMLUVYPB_KOREKCIA = 145;
        internal const int W_ZMLUVYPB_KS = 118;
        internal const int W_ZMLUVYPB_P_DAN = 113;
        internal const int W_ZMLUVYPB_PARCCISLO = 106;
        internal const int W_ZMLUVYPB_PLATNDO = 108;
        internal const int W_ZMLUVYPB_PLATNOD = 107;
        internal const int W_ZMLUVYPB_POKUTY = 121;
        internal const int W_ZMLUVYPB_POPIS = 115;
        internal const int W_ZMLUVYPB_POPIS_SPLATKY = 150;
        internal const int W_ZMLUVYPB_POV_UCEL = 104;
        internal const int W_ZMLUVYPB_POZN = 116;
        internal const int W_ZMLUVYPB_PRAV = 119;
        internal const int W_ZMLUVYPB_PREDMET = 105;
        internal const int W_ZMLUVYPB_PRIEZVISKO = 117;
        internal const int W_ZMLUVYPB_RODCIS = 102;
        internal const int W_ZMLUVYPB_RODCIS1 = 101;
        internal const int W_ZMLUVYPB_SADZBA = 112;
        internal const int W_ZMLUVYPB_SC_NAZOV1 = 126;
        internal const int W_ZMLUVYPB_SC_RODCIS1 = 127;
        internal const int W_ZMLUVYPB_SPOLU = 124;
        internal const int W_ZMLUVYPB_TXTEUR = 155;
        internal const int W_ZMLUVYPB_UHRP_DAN = 114;
        internal const int W_ZMLUVYPB_UHRPOK = 122;
        internal const int W_ZMLUVYPB_VYMERA = 111;
        internal const int W_ZMLUVYPB_ZVYSP_DAN = 120;
        internal const int W_ZMLUVYPB_ZVYSPOK = 123;
    }

    /// <summary>
    /// Identifiers for the third office's contract window, prefixed W_ZMLUVYQUALARIO_, running from
    /// 100 to 170. The order resembles class A, but most values are shifted, so an identifier
    /// cannot be carried over from one class to another.
    /// </summary>
    internal static class ContractFormControlsC
    {
        /// <summary>
        /// The shared tab-page block and W_STAVKY_CCC keep the same values as in the other classes.
        /// The W_ZMLUVYQUALARIO_ group holds 71 constants and uses each number in its range once,
        /// so a new entry would take 171. It lacks the W_ZMLUVY_ block and ATR7, ATR8, ROCNASUMA,
        /// SADZBA1, VYMERA1, POPLATOK1 and the TXT fields that class A has beside TXTEUR and TXTVS.
        /// </summary>
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT1 = 105;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT2 = 106;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT3 = 107;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT4 = 108;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT5 = 109;
        internal const int TABCONTROL1_PAGE1_ICOM = 100;
        internal const int TABCONTROL1_PAGE1_PODNIK3M = 102;
        internal const int TABCONTROL1_PAGE1_PODNIK4M = 103;
        internal const int TABCONTROL1_PAGE1_PODNIKM = 101;
        internal const int TABCONTROL1_PAGE1_PODPPARTM = 104;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT1 = 104;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT2 = 105;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT3 = 106;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT4 = 107;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT5 = 109;
        internal const int TABCONTROL1_PAGE2_ICOM = 100;
        internal const int TABCONTROL1_PAGE2_PODNIK3M = 102;
        internal const int TABCONTROL1_PAGE2_PODNIK4M = 103;
        internal const int TABCONTROL1_PAGE2_PODNIKM = 101;
        internal const int TABCONTROL1_PAGE2_PODPISALM = 108;
        internal const int W_STAVKY_CCC = 136;
        internal const int W_ZMLUVYQUALARIO_AKTDO = 114;
        internal const int W_ZMLUVYQUALARIO_AKTOD = 113;
        internal const int W_ZMLUVYQUALARIO_BTNUPRAVSPLATKY = 156;
        /// <summary>
        /// The create button is named without the trailing 1 used in classes A, B and D, so a name
        /// copied from those classes does not compile here.
        /// </summary>
        internal const int W_ZMLUVYQUALARIO_BTNVYTVORSPLATKU = 155;
        internal const int W_ZMLUVYQUALARIO_DRUH = 104;
        internal const int W_ZMLUVYQUALARIO_EP_DAN = 169;
        internal const int W_ZMLUVYQUALARIO_ESPOLU = 167;
        internal const int W_ZMLUVYQUALARIO_EUHRP_DAN = 168;
        internal const int W_ZMLUVYQUALARIO_EVC = 100;
        internal const int W_ZMLUVYQUALARIO_EVC1 = 101;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT15 = 144;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT16 = 145;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT26 = 132;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT27 = 135;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT28 = 157;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT33 = 136;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT34 = 138;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT35 = 139;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT36 = 140;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT38 = 141;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT39 = 142;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT40 = 152;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT41 = 153;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT42 = 158;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT45 = 159;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT46 = 160;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT49 = 148;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT50 = 161;
        internal const int W_ZMLUVYQUALARIO_FIXEDTEXT51 = 162;
        internal const int W_ZMLUVYQUALARIO_GROUPBOX10 = 149;
        internal const int W_ZMLUVYQUALARIO_GROUPBOX13 = 137;
        internal const int W_ZMLUVYQUALARIO_GROUPBOX16 = 143;
        internal const int W_ZMLUVYQUALARIO_GROUPBOX5 = 151;
        internal const int W_ZMLUVYQUALARIO_GROUPBOX6 = 147;
        internal const int W_ZMLUVYQUALARIO_GROUPBOX7 = 166;
        internal const int W_ZMLUVYQUALARIO_GROUPBOX9 = 146;
        internal const int W_ZMLUVYQUALARIO_CHK_NEURCITO = 111;
        internal const int W_ZMLUVYQUALARIO_KATASTER = 106;
        internal const int W_ZMLUVYQUALARIO_KOREKCIA = 150;
        internal const int W_ZMLUVYQUALARIO_KS = 125;
        internal const int W_ZMLUVYQUALARIO_NAZOV = 121;
        internal const int W_ZMLUVYQUALARIO_P_DAN = 117;
        /// <summary>
        /// PARCCISLO is 105 here, 106 in class B and 123 in classes A and D.
        /// </summary>
        internal const int W_ZMLUVYQUALARIO_PARCCISLO = 105;
        /// <summary>
        /// PLATNOD 108 and PLATNDO 109 sit side by side, as in class B, with the OD member lower.
        /// </summary>
        internal const int W_ZMLUVYQUALARIO_PLATNDO = 109;
        internal const int W_ZMLUVYQUALARIO_PLATNOD = 108;
        internal const int W_ZMLUVYQUALARIO_POCET_ROK = 112;
        internal const int W_ZMLUVYQUALARIO_POKUTY = 128;
        internal const int W_ZMLUVYQUALARIO_POPIS = 122;
        internal const int W_ZMLUVYQUALARIO_POPIS_SPLATKY = 154;
        internal const int W_ZMLUVYQUALARIO_POPLATOK = 115;
        internal const int W_ZMLUVYQUALARIO_POV_UCEL = 163;
        internal const int W_ZMLUVYQUALARIO_POZN = 123;
        internal const int W_ZMLUVYQUALARIO_PRAV = 126;
        internal const int W_ZMLUVYQUALARIO_PREDMET = 164;
        internal const int W_ZMLUVYQUALARIO_PRIEZVISKO = 124;
        internal const int W_ZMLUVYQUALARIO_RODCIS = 103;
        internal const int W_ZMLUVYQUALARIO_RODCIS1 = 102;
        internal const int W_ZMLUVYQUALARIO_SADZBA = 110;
        internal const int W_ZMLUVYQUALARIO_SC_NAZOV1 = 133;
        internal const int W_ZMLUVYQUALARIO_SC_RODCIS1 = 134;
        internal const int W_ZMLUVYQUALARIO_SPOLU = 131;
        internal const int W_ZMLUVYQUALARIO_SUPISNE = 107;
        internal const int W_ZMLUVYQUALARIO_TXTEUR = 170;
        internal const int W_ZMLUVYQUALARIO_TXTVS = 165;
        internal const int W_ZMLUVYQUALARIO_UHRP_DAN = 120;
        internal const int W_ZMLUVYQUALARIO_UHRPOK = 129;
        internal const int W_ZMLUVYQUALARIO_ULAVA = 119;
        internal const int W_ZMLUVYQUALARIO_ULAVA_PERC = 118;
        internal const int W_ZMLUVYQUALARIO_VYMERA = 116;
        internal const int W_ZMLUVYQUALARIO_ZVYSP_DAN = 127;
        internal const int W_ZMLUVYQUALARIO_ZVYSPOK = 130;
    }

    /// <summary>
    /// The W_ZMLUVYZB_ group holds 82 constants on every number from 100 to 181, so the next free
    /// number is 182. The W_ZMLUVY_ block matches class A value for value. This group's own
    /// FIXEDTEXT54, FIXEDTEXT55, FIXEDTEXT56 and GROUPBOX17 hold the same numbers, 176 to 179,
    /// under a different prefix.
    /// </summary>
    internal static class ContractFormControlsD
    {
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT1 = 105;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT2 = 106;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT3 = 107;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT4 = 108;
        internal const int TABCONTROL1_PAGE1_FIXEDTEXT5 = 109;
        internal const int TABCONTROL1_PAGE1_ICOM = 100;
        internal const int TABCONTROL1_PAGE1_PODNIK3M = 102;
        internal const int TABCONTROL1_PAGE1_PODNIK4M = 103;
        internal const int TABCONTROL1_PAGE1_PODNIKM = 101;
        internal const int TABCONTROL1_PAGE1_PODPPARTM = 104;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT1 = 104;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT2 = 105;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT3 = 106;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT4 = 107;
        internal const int TABCONTROL1_PAGE2_FIXEDTEXT5 = 109;
        internal const int TABCONTROL1_PAGE2_ICOM = 100;
        internal const int TABCONTROL1_PAGE2_PODNIK3M = 102;
        internal const int TABCONTROL1_PAGE2_PODNIK4M = 103;
        internal const int TABCONTROL1_PAGE2_PODNIKM = 101;
        internal const int TABCONTROL1_PAGE2_PODPISALM = 108;
        internal const int W_STAVKY_CCC = 136;
        internal const int W_ZMLUVY_FIXEDTEXT44 = 176;
        internal const int W_ZMLUVY_FIXEDTEXT48 = 179;
        internal const int W_ZMLUVY_FIXEDTEXT52 = 177;
        internal const int W_ZMLUVY_FIXEDTEXT53 = 178;
        internal const int W_ZMLUVYZB_AKTDO = 112;
        internal const int W_ZMLUVYZB_AKTOD = 111;
        internal const int W_ZMLUVYZB_ATR7 = 126;
        internal const int W_ZMLUVYZB_ATR8 = 127;
        /// <summary>
        /// BTNINSERTUCTOZMLUVY is 180 and FIXEDTEXT37 takes 181, the last number. FIXEDTEXT37 has
        /// no counterpart in class A, while the other FIXEDTEXT constants share their number with A
        /// up to 169.
        /// </summary>
        internal const int W_ZMLUVYZB_BTNINSERTUCTOZMLUVY = 180;
        internal const int W_ZMLUVYZB_BTNUPRAVSPLATKY = 159;
        internal const int W_ZMLUVYZB_BTNVYTVORSPLATKU1 = 158;
        internal const int W_ZMLUVYZB_DRUH = 104;
        internal const int W_ZMLUVYZB_EVC = 100;
        internal const int W_ZMLUVYZB_EVC1 = 101;
        internal const int W_ZMLUVYZB_FIXEDTEXT15 = 148;
        internal const int W_ZMLUVYZB_FIXEDTEXT16 = 149;
        internal const int W_ZMLUVYZB_FIXEDTEXT26 = 138;
        internal const int W_ZMLUVYZB_FIXEDTEXT27 = 141;
        internal const int W_ZMLUVYZB_FIXEDTEXT28 = 160;
        internal const int W_ZMLUVYZB_FIXEDTEXT33 = 142;
        internal const int W_ZMLUVYZB_FIXEDTEXT34 = 143;
        internal const int W_ZMLUVYZB_FIXEDTEXT36 = 144;
        internal const int W_ZMLUVYZB_FIXEDTEXT37 = 181;
        internal const int W_ZMLUVYZB_FIXEDTEXT38 = 145;
        internal const int W_ZMLUVYZB_FIXEDTEXT39 = 146;
        internal const int W_ZMLUVYZB_FIXEDTEXT40 = 155;
        internal const int W_ZMLUVYZB_FIXEDTEXT41 = 156;
        internal const int W_ZMLUVYZB_FIXEDTEXT42 = 161;
        internal const int W_ZMLUVYZB_FIXEDTEXT43 = 171;
        internal const int W_ZMLUVYZB_FIXEDTEXT45 = 162;
        internal const int W_ZMLUVYZB_FIXEDTEXT46 = 163;
        internal const int W_ZMLUVYZB_FIXEDTEXT47 = 170;
        internal const int W_ZMLUVYZB_FIXEDTEXT49 = 151;
        internal const int W_ZMLUVYZB_FIXEDTEXT50 = 164;
        internal const int W_ZMLUVYZB_FIXEDTEXT51 = 165;
        internal const int W_ZMLUVYZB_FIXEDTEXT54 = 176;
        internal const int W_ZMLUVYZB_FIXEDTEXT55 = 177;
        internal const int W_ZMLUVYZB_FIXEDTEXT56 = 178;
        internal const int W_ZMLUVYZB_GROUPBOX10 = 152;
        internal const int W_ZMLUVYZB_GROUPBOX16 = 147;
        internal const int W_ZMLUVYZB_GROUPBOX17 = 179;
        internal const int W_ZMLUVYZB_GROUPBOX5 = 154;
        internal const int W_ZMLUVYZB_GROUPBOX6 = 150;
        internal const int W_ZMLUVYZB_GROUPBOX7 = 169;
        internal const int W_ZMLUVYZB_CHK_NEURCITO = 109;
        /// <summary>
        /// KATASTER at 124 takes the number that PLATNOD has in class A, and SUPISNE and PLATNOD
        /// move down to 105 and 106.
        /// </summary>
        internal const int W_ZMLUVYZB_KATASTER = 124;
        internal const int W_ZMLUVYZB_KOREKCIA = 153;
        internal const int W_ZMLUVYZB_KS = 131;
        internal const int W_ZMLUVYZB_NAZOV = 125;
        internal const int W_ZMLUVYZB_P_DAN = 120;
        internal const int W_ZMLUVYZB_PARCCISLO = 123;
        internal const int W_ZMLUVYZB_PLATNDO = 107;
        internal const int W_ZMLUVYZB_PLATNOD = 106;
        internal const int W_ZMLUVYZB_POCET_ROK = 110;
        internal const int W_ZMLUVYZB_POKUTY = 134;
        internal const int W_ZMLUVYZB_POPIS = 128;
        internal const int W_ZMLUVYZB_POPIS_SPLATKY = 157;
        internal const int W_ZMLUVYZB_POPLATOK = 115;
        internal const int W_ZMLUVYZB_POPLATOK1 = 118;
        internal const int W_ZMLUVYZB_POV_UCEL = 166;
        internal const int W_ZMLUVYZB_POZN = 129;
        internal const int W_ZMLUVYZB_PRAV = 132;
        internal const int W_ZMLUVYZB_PREDMET = 167;
        internal const int W_ZMLUVYZB_PRIEZVISKO = 130;
        internal const int W_ZMLUVYZB_ROCNASUMA = 108;
        internal const int W_ZMLUVYZB_RODCIS = 103;
        internal const int W_ZMLUVYZB_RODCIS1 = 102;
        internal const int W_ZMLUVYZB_SADZBA = 114;
        internal const int W_ZMLUVYZB_SADZBA1 = 117;
        internal const int W_ZMLUVYZB_SC_NAZOV1 = 139;
        internal const int W_ZMLUVYZB_SC_RODCIS1 = 140;
        internal const int W_ZMLUVYZB_SPOLU = 137;
        internal const int W_ZMLUVYZB_SUPISNE = 105;
        /// <summary>
        /// The four TXT constants take 172 to 175, four below their class A values of 176 to 179.
        /// This matches the shift of 4 that holds for the whole range from 170 upward.
        /// </summary>
        internal const int W_ZMLUVYZB_TXTPOPLATOK1 = 175;
        internal const int W_ZMLUVYZB_TXTSADZBA = 172;
        internal const int W_ZMLUVYZB_TXTSADZBA1 = 173;
        internal const int W_ZMLUVYZB_TXTVS = 168;
        internal const int W_ZMLUVYZB_TXTVYMERA1 = 174;
        internal const int W_ZMLUVYZB_UHRP_DAN = 122;
        internal const int W_ZMLUVYZB_UHRPOK = 135;
        internal const int W_ZMLUVYZB_ULAVA = 121;
        internal const int W_ZMLUVYZB_ULAVA_PERC = 119;
        internal const int W_ZMLUVYZB_VYMERA = 113;
        internal const int W_ZMLUVYZB_VYMERA1 = 116;
        internal const int W_ZMLUVYZB_ZVYSP_DAN = 133;
        /// <summary>
        /// The group ends with ZVYSPOK at 136, which is also the value of W_STAVKY_CCC in this
        /// class.
        /// </summary>
        internal const int W_ZMLUVYZB_ZVYSPOK = 136;
    }
}
