/*
 * Rebuilds global lookup lists of description and fee pairs from the SpravPop_cisel table for one
 * ks symbol. The table name gets G_ROK appended unless G_ROK is "2011". NaplnFillUsing clears the
 * list chosen by poc and refills it, and with poc 0 also refills G_PLIMIT in step with
 * A_FillUsing. NaplnFillUsing_A refills A_FillUsing with only the rows whose poplatok equals a
 * given value. Both write the final poc and ks back into the caller's argument array, in the
 * manner of Clipper by-reference parameters.
 */
using System;
using XSharp;
using VO;
using static Global.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "ppoc", "pKS" })]
        public static __Usual NaplnFillUsing(params __Usual[] x)
        {
            // Arguments that are not passed become NIL, so callers may omit either one.
            int gc = x == null ? 0 : x.Length;
            __Usual poc = gc < 1 ? __Usual._NIL : x[0];
            __Usual ks = gc < 2 ? __Usual._NIL : x[1];
            SQLSelect oSqlSel;
            try
            {
                if (poc.IsNil)
                {
                    poc = 0;
                }
                if (ks.IsNil)
                {
                    // Under the matching G_VERSION, a default symbol of "33" is mapped to "35",
                    // which sends the call down the two-part path below.
                    ks = G_KSYMBOL;
                    if (RT.__StringEquals(G_VERSION, "ElmeTia") && __Usual.__InexactEquals(ks, "33"))
                    {
                        ks = "35";
                    }
                }
                // poc picks which list is rebuilt: 0 for A_FillUsing, 1 for A_FillUsing1, 2 for
                // A_FillUsing2. Any other value is reported and nothing is loaded. G_PLIMIT holds
                // the limits of A_FillUsing, so only poc 0 rebuilds it.
                if (poc == 0)
                {
                    // Lists are emptied before querying, so a failed query leaves them empty
                    // rather than stale.
                    A_FillUsing = new __Array(new __Usual[0]);
                    G_PLIMIT = new __Array(new __Usual[0]);
                }
                else if (poc == 1)
                {
                    A_FillUsing1 = new __Array(new __Usual[0]);
                }
                else if (poc == 2)
                {
                    A_FillUsing2 = new __Array(new __Usual[0]);
                }
                else
                {
                    // Returns before any list is touched, so all three lists keep their previous
                    // contents.
                    OZT("Poc:" + Core.AllTrim(RT.Str(poc)), "NaplnFillUsing - poc<>0,1,2");
                    return __Usual._NIL;
                }

                if (RT.__StringEquals(G_VERSION, "ElmeTia") && __Usual.__InexactEquals(ks, "35"))
                {
                    // aZoznam refers to the same array object as the chosen global, so AAdd into
                    // it fills that global.
                    __Array aZoznam = poc == 0 ? A_FillUsing : poc == 1 ? A_FillUsing1 : A_FillUsing2;
                    // The table name follows the year: G_ROK "2012" gives SpravPop_cisel2012, and
                    // "2011" gives plain SpravPop_cisel.
                    oSqlSel = new SQLSelect("select * from SpravPop_cisel" + (!RT.__StringEquals(G_ROK, "2011") ? G_ROK : "") + " " +
                        "where left(popis,2)<>'§7' and left(popis1,1)<>'7' and ks='" +
                        SqlText((string)ks) + "' order by popis", oSpojenie1);

                    oSqlSel.Execute();

                    // On an error, the target list stays empty because nothing has been added yet.
                    if (!(bool)ShowSelError_xide(false, false, oSqlSel))
                    {
                        return __Usual._NIL;
                    }
                    while (!(bool)oSqlSel.EoF)
                    {
                        // Each entry is {popis, poplatok}. G_PLIMIT gets cspisu at the same index,
                        // so A_FillUsing[i] and G_PLIMIT[i] describe one row.
                        RT.AAdd(aZoznam, new __Array(new __Usual[] { oSqlSel.FIELDGET(DbColumnNames._popis), oSqlSel.FIELDGET(DbColumnNames._poplatok) }));
                        if (poc == 0)
                        {
                            RT.AAdd(G_PLIMIT, oSqlSel.FIELDGET(DbColumnNames._cspisu));
                        }
                        oSqlSel.Skip();
                    }
                    oSqlSel.Close();

                    // The section 7 entries go to the same list, after the others.
                    oSqlSel = new SQLSelect("select * from SpravPop_cisel" + (!RT.__StringEquals(G_ROK, "2011") ? G_ROK : "") + " " +
                        "where left(popis,2)='§7' and ks='" +
                        SqlText((string)ks) + "' order by popis", oSpojenie1);

                    oSqlSel.Execute();

                    // A failure here still leaves the first batch of rows in the list.
                    if (!(bool)ShowSelError_xide(false, false, oSqlSel))
                    {
                        return __Usual._NIL;
                    }
                    while (!(bool)oSqlSel.EoF)
                    {
                        RT.AAdd(aZoznam, new __Array(new __Usual[] { oSqlSel.FIELDGET(DbColumnNames._popis), oSqlSel.FIELDGET(DbColumnNames._poplatok) }));
                        if (poc == 0)
                        {
                            RT.AAdd(G_PLIMIT, oSqlSel.FIELDGET(DbColumnNames._cspisu));
                        }
                        oSqlSel.Skip();
                    }
                    oSqlSel.Close();
                    // Returning here keeps the general query below from adding the same rows a
                    // second time.
                    return __Usual._NIL;
                }

                // This general path loads every row for ks in tmst order, with no section split.
                oSqlSel = new SQLSelect("select * from SpravPop_cisel" + (!RT.__StringEquals(G_ROK, "2011") ? G_ROK : "") + " " +
                    "where ks='" +
                    SqlText((string)ks) + "' order by tmst", oSpojenie1);

                oSqlSel.Execute();

                if (!(bool)ShowSelError_xide(false, false, oSqlSel))
                {
                    return __Usual._NIL;
                }
                while (!(bool)oSqlSel.EoF)
                {
                    if (poc == 0)
                    {
                        RT.AAdd(A_FillUsing, new __Array(new __Usual[] { oSqlSel.FIELDGET(DbColumnNames._popis), oSqlSel.FIELDGET(DbColumnNames._poplatok) }));
                        RT.AAdd(G_PLIMIT, oSqlSel.FIELDGET(DbColumnNames._cspisu));
                    }
                    else if (poc == 1)
                    {
                        RT.AAdd(A_FillUsing1, new __Array(new __Usual[] { oSqlSel.FIELDGET(DbColumnNames._popis), oSqlSel.FIELDGET(DbColumnNames._poplatok) }));
                    }
                    else if (poc == 2)
                    {
                        RT.AAdd(A_FillUsing2, new __Array(new __Usual[] { oSqlSel.FIELDGET(DbColumnNames._popis), oSqlSel.FIELDGET(DbColumnNames._poplatok) }));
                    }
                    oSqlSel.Skip();
                }
                oSqlSel.Close();
                return __Usual._NIL;
            }
            finally
            {
                if (gc >= 1)
                {
                    // The finally block also runs on the early returns, so the caller always sees
                    // the defaulted poc and ks.
                    x[0] = poc;
                    if (gc >= 2)
                    {
                        x[1] = ks;
                    }
                }
            }
        }

        /// <summary>
        /// Loads rows of one fee value into A_FillUsing. Here poc is a poplatok value, not a list
        /// selector, and G_PLIMIT is left untouched.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "ppoc", "pKS", "pPopis" })]
        public static __Usual NaplnFillUsing_A(params __Usual[] x)
        {
            int gc = x == null ? 0 : x.Length;
            __Usual poc = gc < 1 ? __Usual._NIL : x[0];
            __Usual ks = gc < 2 ? __Usual._NIL : x[1];
            __Usual Popis = gc < 3 ? __Usual._NIL : x[2];
            SQLSelect oSqlSel;
            try
            {
                if (ks.IsNil)
                {
                    ks = G_KSYMBOL;
                }

                if (!Popis.IsNil)
                {
                    // If a description is given, poc is replaced by the poplatok of the VE1_2 row
                    // with that popis, overriding any poc that was passed.
                    poc = SelectValueNumeric("SpravPop_cisel" + (!RT.__StringEquals(G_ROK, "2011") ? G_ROK : ""),
                        "poplatok", "ks='VE1_2' and popis='" + SqlText(Core.AllTrim((string)Popis)) + "'");
                }

                // A_FillUsing is cleared before the query, so if the query fails the list is left
                // empty.
                A_FillUsing = new __Array(new __Usual[0]);
                oSqlSel = new SQLSelect("select * from SpravPop_cisel" + (!RT.__StringEquals(G_ROK, "2011") ? G_ROK : "") + " " +
                    "where ks='" + SqlText((string)ks) + "' and poplatok=" +
                    RT.StrTran(Core.AllTrim(RT.Str(poc)), ",", ".") +
                    " order by tmst", oSpojenie1);

                oSqlSel.Execute();

                if (!(bool)ShowSelError_xide(false, false, oSqlSel))
                {
                    return __Usual._NIL;
                }

                while (!(bool)oSqlSel.EoF)
                {
                    RT.AAdd(A_FillUsing, new __Array(new __Usual[] { oSqlSel.FIELDGET(DbColumnNames._popis), oSqlSel.FIELDGET(DbColumnNames._poplatok) }));
                    oSqlSel.Skip();
                }
                oSqlSel.Close();
                return __Usual._NIL;
            }
            finally
            {
                if (gc >= 1)
                {
                    // poc may now hold the looked-up fee value. Popis is not written back.
                    x[0] = poc;
                    if (gc >= 2)
                    {
                        x[1] = ks;
                    }
                }
            }
        }
    }
}
