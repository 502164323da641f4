/*
 * Gathers unrelated helpers that share one calling style: each takes a params array of __Usual,
 * reads arguments by position with NIL for any that are missing, and several copy changed
 * parameters back into the caller's array in a finally block. The street check looks a street and
 * house number up in the register tables under G_EVIDOBYV and in the local cisulic table through
 * SelectValueNumeric, asking the user before accepting an unknown address. Other members build an
 * OR filter from the G_INDKS codes, pad strings, transform strings character by character, write
 * debug lines, find a row in a list window and busy-wait. The shared oHodinyOkno window is hidden
 * before prompts and shown around the wait.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using static Global.Functions;

#pragma warning disable 1591

namespace Utilities
{
public static partial class Functions
{
/// <summary>
/// Returns true when no check applies, a street id when a lookup succeeds, -1 when the user
/// declines to continue after a failed lookup, and 0 when the user accepts an unknown street.
/// </summary>
public static __Usual KontrolaUliceCezEvidObyv_NovaDedinka(params __Usual[] x)
{
int xVar;
if ( x == null ) { xVar = 0; } else { xVar = x.Length; };
int nArgCount = xVar;
__Usual pulica = (nArgCount < 1 ? __Usual._NIL : x[0]);
__Usual pcis_ul = (nArgCount < 2 ? __Usual._NIL : x[1]);
__Usual pmesto = (nArgCount < 3 ? __Usual._NIL : x[2]);
var ldPorCislo = 0;
string pokracujem = "";
// No check is made when the street is empty. It is also skipped when a town is given, unless the
// version is DravaLin and the town text contains "DravaLin".
if (RT.Empty(pulica) || !RT.Empty(pmesto) && !((RT.__StringEquals(G_VERSION, "DravaLin")) && (Core.At("DravaLin", (string)pmesto) != 0)))
{
    return true;
}
// Outside the DravaLin version every street is accepted without a lookup.
if(!((RT.__StringEquals(G_VERSION, "DravaLin"))))
{
    return true;
}
// Without a separate house number, the street text itself is expected to carry the number, e.g.
// "Hlavna 12a", matched against name, or_cislo and or_cislo1 joined with a space.
if (RT.IsNil(pcis_ul))
{
    ldPorCislo = 0;
    // Core.At returns 0 when the text has no "/", so this first form is tried only for plain
    // numbers.
    if (Core.At("/", (string)pulica) == 0)
    {
        ldPorCislo = (int)SelectValueNumeric($"{G_EVIDOBYV}.dbo.eo_ulica","id_ulica","rtrim(ltrim(ulica))+' '+rtrim(ltrim(str(or_cislo)))+rtrim(ltrim(or_cislo1))='"+SqlText(pulica)+"'");
    }
    if (RT.Empty(ldPorCislo))
    {
        // A "/" in the text means the form sup_cislo/or_cislo, e.g. "Hlavna 5/12a".
        if (Core.At("/", (string)pulica) != 0)
        {
            ldPorCislo = (int)SelectValueNumeric($"{G_EVIDOBYV}.dbo.eo_ulica","id_ulica","rtrim(ltrim(ulica))+' '+rtrim(ltrim(str(sup_cislo)))+'/'+rtrim(ltrim(str(or_cislo)))+rtrim(ltrim(or_cislo1))='"+SqlText(pulica)+"'");
        }
        if (RT.Empty(ldPorCislo))
        {
            // Last fallback matches the whole text as a street name in the local cisulic table.
            ldPorCislo = (int)SelectValueNumeric("cisulic","id_ulica","ulica='"+SqlText(pulica)+"'");
            if (RT.Empty(ldPorCislo))
            {
                pokracujem = (string)("Zadaná ulica "+pulica+" neexistuje v číselníku ulíc evidencie obyvateľstva !"+"\r\n"+"\r\n");
                pokracujem += "Chceš napriek tomu pokracovat v zápise?";
                // The clock window is hidden first, presumably so it does not sit in front of the
                // question dialog.
                RT.__InternalSend(new __Usual((object)oHodinyOkno), "hide");
                if (!(bool)OznamOtazka("Upozornenie",pokracujem))
                {
                    return -1;
                }
            }
        }
    }
    return ldPorCislo;
}
// With a separate number, the register row must have a positive or_cislo and match name plus
// or_cislo and or_cislo1 joined without a space, e.g. "12" and "a" give "12a".
ldPorCislo = (int)SelectValueNumeric($"{G_EVIDOBYV}.dbo.eo_ulica","id_ulica","or_cislo>0 and ulica='"+SqlText(pulica)+"' and rtrim(ltrim(str(or_cislo)))+rtrim(ltrim(or_cislo1))='"+SqlText(pcis_ul)+"'");
if (RT.Empty(ldPorCislo))
{
    // Next the local table is searched for the street name and trimmed number joined by one space.
    ldPorCislo = (int)SelectValueNumeric("cisulic","id_ulica","ulica='"+SqlText(pulica)+" "+SqlText(Core.AllTrim((string)pcis_ul))+"'");
    if (RT.Empty(ldPorCislo))
    {
        // Only a number ending in a digit and without "/" is tried as a sup_cislo on rows whose
        // or_cislo is 0.
        if (Core.Right((string)pcis_ul, 1) == "0" || Core.Right((string)pcis_ul, 1) == "1" || Core.Right((string)pcis_ul, 1) == "2" || Core.Right((string)pcis_ul, 1) == "3" || Core.Right((string)pcis_ul, 1) == "4" || Core.Right((string)pcis_ul, 1) == "5" || Core.Right((string)pcis_ul, 1) == "6" || Core.Right((string)pcis_ul, 1) == "7" || Core.Right((string)pcis_ul, 1) == "8" || Core.Right((string)pcis_ul, 1) == "9")
        {
            if (Core.At("/", (string)pcis_ul) == 0)
            {
                ldPorCislo = (int)SelectValueNumeric($"{G_EVIDOBYV}.dbo.eo_ulica","id_ulica","or_cislo=0 and ulica='"+SqlText(pulica)+"' and sup_cislo='"+SqlText(pcis_ul)+"'");
            }
        }
        if (RT.Empty(ldPorCislo))
        {
            pokracujem = (string)("Zadaná ulica "+pulica+" "+pcis_ul+" neexistuje v číselníku ulíc evidencie obyvateľstva!"+"\r\n"+"\r\n");
            pokracujem += "Chceš napriek tomu pokracovat v zápise?";
            RT.__InternalSend(new __Usual((object)oHodinyOkno), "hide");
            if (!(bool)OznamOtazka("Upozornenie 1",pokracujem))
            {
                return -1;
            }
        }
    }
}
return ldPorCislo;
}
/// <summary>
/// Builds a filter text of conditions joined by " or ", one per code in G_INDKS; when pUhrady is
/// true the payment column condition G_KSPodmienkaIbaKSUhrady is used instead of
/// G_KSPodmienkaIbaKS.
/// </summary>
public static __Usual KSPodmienkaPoc(params __Usual[] x)
{
int xVar;
if ( x == null ) { xVar = 0; } else { xVar = x.Length; };
int nArgCount = xVar;
__Usual pUhrady = (nArgCount < 1 ? __Usual._NIL : x[0]);
try {
var ldKSpomrProg = "";
var i = 0;
ldKSpomrProg = "";
if (RT.IsNil(pUhrady))
{
    pUhrady = false;
}
// When G_KSHlavnySubor is set, the stored conditions are returned whole and G_INDKS is ignored.
if(G_KSHlavnySubor)
{
    if ((bool)pUhrady)
    {
        ldKSpomrProg = G_KSPodmienkaUhrady;
    }
    else
    {
        ldKSpomrProg = G_KSPodmienka;
    }
}
else
{
    // Here every element adds the same "in G_KSUHRADYDZN2013" clause for payments, so two codes
    // give that clause twice joined by " or ".
    if (RT.Val(G_ROK) >= 2013 && G_DANZNEHN)
    {
        for (i=1; i<=RT.Len(G_INDKS); i++)
        {
            if ((bool)pUhrady)
            {
                ldKSpomrProg += G_KSPodmienkaIbaKSUhrady+" in "+G_KSUHRADYDZN2013;
            }
            else
            {
                ldKSpomrProg += (string)(G_KSPodmienkaIbaKS+"='"+G_INDKS[i-1]+"'");
            }
            // The separator goes only between items, so an empty G_INDKS gives an empty string.
            if (i < RT.Len(G_INDKS))
            {
                ldKSpomrProg += " or ";
            }
        }
    }
    else
    {
        if (RT.Val(G_ROK) >= 2013 && !(G_DANZNEHN) && RT.Len(G_INDKS) > 1)
        {
            for (i=1; i<=RT.Len(G_INDKS); i++)
            {
                if ((bool)pUhrady)
                {
                    ldKSpomrProg += (string)(G_KSPodmienkaIbaKSUhrady+"='"+G_INDKS[i-1]+"'");
                    // Code "02" also admits payment codes 31, 23 and 24 when more than one code is
                    // listed.
                    if (__Usual.__InexactEquals(G_INDKS[i-1], "02"))
                    {
                        ldKSpomrProg += " or "+G_KSPodmienkaIbaKSUhrady+" in ('31','23','24')";
                    }
                }
                else
                {
                    ldKSpomrProg += (string)(G_KSPodmienkaIbaKS+"='"+G_INDKS[i-1]+"'");
                }
                if (i < RT.Len(G_INDKS))
                {
                    ldKSpomrProg += " or ";
                }
            }
        }
        else
        {
            for (i=1; i<=RT.Len(G_INDKS); i++)
            {
                if ((bool)pUhrady)
                {
                    ldKSpomrProg += (string)(G_KSPodmienkaIbaKSUhrady+"='"+G_INDKS[i-1]+"'");
                }
                else
                {
                    ldKSpomrProg += (string)(G_KSPodmienkaIbaKS+"='"+G_INDKS[i-1]+"'");
                }
                if (i < RT.Len(G_INDKS))
                {
                    ldKSpomrProg += " or ";
                }
            }
        }
    }
}
return ldKSpomrProg;
}
finally {
if (x != null) {
if (nArgCount >= 1) x[0] = pUhrady;
}
}}
/// <summary>
/// Truncates or pads pvalue to dlzka characters with znak (a space by default), e.g. "ab", 5, "*"
/// gives "ab***" and "abcdef", 3 gives "abc"; the result is also written back into x[0].
/// </summary>
public static __Usual leftJustify(params __Usual[] x)
{
int xVar;
if ( x == null ) { xVar = 0; } else { xVar = x.Length; };
int nArgCount = xVar;
__Usual pvalue = (nArgCount < 1 ? __Usual._NIL : x[0]);
__Usual dlzka = (nArgCount < 2 ? __Usual._NIL : x[1]);
__Usual znak = (nArgCount < 3 ? __Usual._NIL : x[2]);
try {
if (RT.IsNil(znak))
{
    znak = " ";
}
if (RT.Len(pvalue) > dlzka)
{
    pvalue = RT.SubStr(pvalue, 1, dlzka);
}
pvalue += Core.Replicate((string)znak, (uint)(dlzka-RT.Len(pvalue)));
return pvalue;
}
finally {
if (x != null) {
if (nArgCount >= 1) x[0] = pvalue;
if (nArgCount >= 3) x[2] = znak;
}
}}
/// <summary>
/// Transforms every character except the last by adding or subtracting key to its code plus 128,
/// wrapping into 0..255; the last character is appended unchanged after the loop.
/// </summary>
public static __Usual BelrodorCrypt(params __Usual[] x)
{
int xVar;
if ( x == null ) { xVar = 0; } else { xVar = x.Length; };
int nArgCount = xVar;
__Usual value = (nArgCount < 1 ? __Usual._NIL : x[0]);
__Usual key = (nArgCount < 2 ? __Usual._NIL : x[1]);
var dLen = 0U;
var i = 0U;
var x_byte = "";
var i_byte = 0U;
var i_modul = 0U;
var x_modul = 0U;
var itm = 0U;
var newvalue = "";
dLen = RT.Len(value);
i = 1;
newvalue = "";
itm = (uint)key;
while(i < dLen)
{
    x_byte = RT.SubStr(value, i, 1);
    i_byte = (uint)Core.Asc(x_byte)+128;
    i_modul = i%2;
    x_modul = i_byte%2;
    // The direction depends on whether the 1-based position and the shifted code have the same
    // parity, e.g. position 1 with shifted code 193 adds the key.
    if (i_modul == x_modul)
    {
        i_byte += itm;
    }
    else
    {
        i_byte -= itm;
    }
    // i_byte is unsigned, so a subtraction below zero wraps to a large value; the cast to int
    // makes it negative and the second loop brings it back into range.
    if ((int)i_byte > 255)
    {
        while((int)i_byte > 255)
        {
            i_byte -= 256;
        }
    }
    else
    {
        if ((int)i_byte < 0)
        {
            while((int)i_byte < 0)
            {
                i_byte += 256;
            }
        }
    }
    newvalue += Core.Chr(i_byte);
    // Each partial result is passed to OZT as it grows.
    OZT(RT.Len(newvalue), newvalue);
    i++;
}
newvalue += RT.SubStr(value, i, 1);
return newvalue;
}
/// <summary>
/// Turns each argument into text, tagging numbers with [N], dates with [D] and other types with
/// [?], and NIL becomes "NIL"; the pair is written by ozttwrite only when G_MONITOR1 is set, while
/// the converted texts are always copied back into the caller's array.
/// </summary>
public static void MONITOR(params __Usual[] x)
{
int xVar;
if ( x == null ) { xVar = 0; } else { xVar = x.Length; };
int nArgCount = xVar;
__Usual txt1 = (nArgCount < 1 ? __Usual._NIL : x[0]);
__Usual txt2 = (nArgCount < 2 ? __Usual._NIL : x[1]);
try {
if (RT.IsNil(txt1))
{
    txt1 = "NIL";
}
if (RT.IsNil(txt2))
{
    txt2 = "NIL";
}
if(RT.UsualType(txt1)==(uint)__UsualType.String)    {}
else
{
    if(RT.UsualType(txt1)==(uint)__UsualType.Float || RT.UsualType(txt1)==(uint)__UsualType.Long)    {
        txt1 = "[N]"+RT.Str(txt1);
    }
    else
    {
        if(RT.UsualType(txt1)==(uint)__UsualType.Date)        {
            txt1 = "[D]"+RT.DToC((__Date)txt1);
        }
        else
        {
            txt1 = "[?]"+txt1;
        }
    }
}
if(RT.UsualType(txt2)==(uint)__UsualType.String)    {}
else
{
    if(RT.UsualType(txt2)==(uint)__UsualType.Float || RT.UsualType(txt2)==(uint)__UsualType.Long)    {
        txt2 = "[N]"+RT.Str(txt2);
    }
    else
    {
        if(RT.UsualType(txt2)==(uint)__UsualType.Date)        {
            txt2 = "[D]"+RT.DToC((__Date)txt2);
        }
        else
        {
            txt2 = "[?]"+txt2;
        }
    }
}
if(G_MONITOR1)
{
    ozttwrite("----------",10,txt1,100,txt2,100);
}
}
finally {
if (x != null) {
if (nArgCount >= 1) x[0] = txt1;
if (nArgCount >= 2) x[1] = txt2;
}
}}
/// <summary>
/// A trailing character with code 96 ("`") marks text to decrypt; any other text is encrypted and
/// gets that marker appended, so the same call reverses its own output.
/// </summary>
public static __Usual MyCrypt(params __Usual[] x)
{
int xVar;
if ( x == null ) { xVar = 0; } else { xVar = x.Length; };
int nArgCount = xVar;
__Usual lsource = (nArgCount < 1 ? __Usual._NIL : x[0]);
try {
var newvalue = "";
var newfor = "";
var lornum = 0U;
var i = 0U;
var co = 0U;
if (Core.Asc(Core.Right((string)lsource, 1)) == 96)
{
    newfor = "decrypt";
    lsource = RT.SubStr(lsource, 1, RT.Len(lsource)-1);
}
else
{
    newfor = "crypt";
}
newvalue = "";
co = 0;
for (i=1; i<=RT.Len(lsource); i++)
{
    // co cycles 1, 2, 3, 4, 1, ... by position and is the amount subtracted when encrypting and
    // added back when decrypting; e.g. "A" (65) at position 1 becomes 64 and then 65 again.
    co++;
    if (co > 4)
    {
        co = 1;
    }
    if (RT.__StringEquals(newfor, "crypt"))
    {
        lornum = Core.Asc(RT.SubStr(lsource, (uint)i, 1));
        // Codes 32 to 35 get fixed replacements instead of the shift, and decryption maps them
        // back first.
        if (lornum == 32)
        {
            lornum = 174;
        }
        else
        {
            if (lornum == 33)
            {
                lornum = 254;
            }
            else
            {
                if (lornum == 34)
                {
                    lornum = 175;
                }
                else
                {
                    if (lornum == 35)
                    {
                        lornum = 176;
                    }
                    else
                    {
                        lornum = (uint)(Core.Asc(RT.SubStr(lsource, (uint)i, 1))-co);
                    }
                }
            }
        }
        // A shifted result of 39 is stored as 255; decryption turns 255 into 39+co, e.g. code 40
        // at co 1 gives 39, then 255, then 40.
        if (lornum == 39)
        {
            lornum = 255;
        }
    }
    else
    {
        lornum = Core.Asc(RT.SubStr(lsource, (uint)i, 1));
        if (lornum == 174)
        {
            lornum = 32;
        }
        else
        {
            if (lornum == 254)
            {
                lornum = 33;
            }
            else
            {
                if (lornum == 175)
                {
                    lornum = 34;
                }
                else
                {
                    if (lornum == 176)
                    {
                        lornum = 35;
                    }
                    else
                    {
                        if (lornum == 255)
                        {
                            lornum = 39+co;
                        }
                        else
                        {
                            lornum = (uint)(Core.Asc(RT.SubStr(lsource, (uint)i, 1))+co);
                        }
                    }
                }
            }
        }
    }
    newvalue += Core.Chr(lornum);
}
if (RT.__StringEquals(newfor, "crypt"))
{
    newvalue += "`";
}
return newvalue;
}
finally {
if (x != null) {
if (nArgCount >= 1) x[0] = lsource;
}
}}
/// <summary>
/// Walks a list window row by row from the first, comparing the text of column polozka (the row id
/// column by default) with pvalue, and returns the 1-based row position on a match.
/// </summary>
public static __Usual MySeek(params __Usual[] x)
{
int xVar;
if ( x == null ) { xVar = 0; } else { xVar = x.Length; };
int nArgCount = xVar;
__Usual pListWindow = (nArgCount < 1 ? __Usual._NIL : x[0]);
__Usual pvalue = (nArgCount < 2 ? __Usual._NIL : x[1]);
__Usual polozka = (nArgCount < 3 ? __Usual._NIL : x[2]);
try {
int i;
if (RT.IsNil(polozka))
{
    polozka = DbColumnNames._row_id;
}
// The window is hidden while the selection moves and shown again on every exit path.
RT.__InternalSend(pListWindow, "hide");
RT.__InternalSend(pListWindow, "SelectItem", 1);
for (i=1; i<=RT.IVarGet(__Usual.ToObject(pListWindow), "ItemCount"); i++)
{
    if (FGetItemText(pListWindow, polozka) == pvalue)
    {
        RT.__InternalSend(pListWindow, "show");
        return i;
    }
    else
    {
        // When the selection cannot advance, the search stops and 1 is returned, the same value as
        // for a missing value or a match on the first row.
        if (!(bool)RT.__InternalSend(pListWindow, "SelectNextItem"))
        {
            RT.__InternalSend(pListWindow, "show");
            OZT("MySeek", "Chyba SelectNextItem");
            return 1;
        }
    }
}
RT.__InternalSend(pListWindow, "show");
OZT(pvalue, "Zadaná hodnota sa nenašla");
return 1;
}
finally {
if (x != null) {
if (nArgCount >= 3) x[2] = polozka;
}
}}
/// <summary>
/// Shows a waiting message on the clock window and spins until more than pSeconds seconds have
/// passed; an empty pSeconds returns at once before the Hide call.
/// </summary>
public static __Usual MyWait(params __Usual[] x)
{
int xVar;
if ( x == null ) { xVar = 0; } else { xVar = x.Length; };
int nArgCount = xVar;
__Usual pSeconds = (nArgCount < 1 ? __Usual._NIL : x[0]);
RT.__InternalSend(new __Usual((object)oHodinyOkno), "Info", "", "Čakaj pracujem");
var start = 0.0;
var i = 0;
if(RT.Empty(pSeconds))
{
    return __Usual._NIL;
}
else
{
    // The loop compares against Seconds(), which counts from midnight, so a wait that crosses
    // midnight adds a full day to the count after it resets.
    start = Core.Seconds();
    for(;;)
    {
        i++;
        var now = Core.Seconds();
        if(now < start)
        {
            now += 86400;
        }
        // The loop polls without sleeping, so it keeps the thread busy for the whole wait.
        if(now > start + pSeconds)
        {
            break;
        }
    }
}
RT.__InternalSend(new __Usual((object)oHodinyOkno), "Hide");
return __Usual._NIL;
}
}
}
