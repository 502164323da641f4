/*
 * Recomputes the aktualny flag in the sub_ table selected by G_ROZDEL (23 or 24), either for one
 * rodcis or, when none is given, for the whole table. It first flags every row with 'A', then
 * reads the rows back so that within each rodcis and porcis pair only the row with the highest id
 * keeps 'A'. Rows whose datumdo is filled and differs from 31.12. of G_ROK are cleared as well in
 * a second pass. Each update is committed separately through oShellOkno, and any failure rolls
 * back and returns false.
 */
using System;
using System.Linq;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using VO;
using XSharp;

namespace Utilities
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pRodcis" })]
        public static __Usual Sub_Aut_NastavAktualny([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
        {
            __Usual nRodcis = ((x == null || x.Length < 1) ? __Usual._NIL : x[0]);
            String cSql = "";
            String cSqlUpd = "";
            String cRokOd = "";
            String cRokDo = "";
            String cTDBF = "";
            int ID;
            int AKRodcis;
            int LRodcis;
            int AKPoradieObd;
            int LPoradieObd;
            __Array aIDNulovat = new __Array(new __Usual[0]);
            try
            {
                // A missing argument means "all rows", so the later rodcis filters are added only
                // when the value is above zero.
                if (IsNil(nRodcis))
                {
                    nRodcis = (__Usual)0;
                }

                if (G_ROZDEL == 23)
                {
                    cTDBF = "sub_"+ G_DBAUTPRED;
                }
                else if (G_ROZDEL == 24)
                {
                    cTDBF = "sub_"+ G_DBAUTNEVYH;
                }

                // Setting every row to 'A' first means the passes below only need to clear flags.
                cSql = "update "+cTDBF + " set aktualny='A'";
                if (nRodcis > (__Usual)0)
                {
                    cSql += " where rodcis="+AllTrim(Str(nRodcis));
                }

                if (!(Boolean)Send(new __Usual(oShellOkno), "StmtExec", (__Usual)cSql))
                {
                    Send(new __Usual(oShellOkno), "Rollback");
                    return (__Usual)false;
                }
                else
                {
                    Send(new __Usual(oShellOkno), "Commit");
                }

                cSql = "select id,rodcis,porcis,datumod,datumdo from "+cTDBF;
                if (nRodcis > (__Usual)0)
                {
                    cSql += " where rodcis="+AllTrim(Str(nRodcis));
                }

                cSql += " order by rodcis,porcis,id";
                // The desc applies only to id, so rodcis and porcis stay ascending and, for
                // example, ids 10 and 7 in the same pair arrive as 10 then 7.
                cSql += " desc";
                VO.SQLSelect oSel1 = new VO.SQLSelect((__Usual)cSql,new __Usual(oSpojenie1));oSel1.Execute();
                if (!(Boolean)ShowSelError_xide((__Usual)false,(__Usual)false,new __Usual(oSel1)))
                {
                    OZT((__Usual)(cTDBF+"-NastavAktualny-Show SelError"),(__Usual)cSql);
                    return (__Usual)false;
                }

                // A result that is at both EoF and BoF holds no rows; this is logged through OZT
                // and treated as failure.
                if ((Boolean)oSel1.EoF && (Boolean)oSel1.BoF)
                {
                    OZT((__Usual)(cTDBF+"-NastavAktualny-žiaden záznam"),(__Usual)cSql);
                    oSel1.Close();
                    return (__Usual)false;
                }

                // The -1 starting values make the first row begin a new group unless its rodcis
                // and porcis are both -1.
                LPoradieObd = -1;
                LRodcis = -1;
                while (!(Boolean)oSel1.EoF)
                {
                    ID = (int)oSel1.FIELDGET((__Usual)DbColumnNames._id);
                    AKRodcis = (int)oSel1.FIELDGET((__Usual)DbColumnNames._rodcis);
                    AKPoradieObd = (int)oSel1.FIELDGET((__Usual)DbColumnNames._porcis);
                    cRokOd = AllTrim((String)oSel1.FIELDGET((__Usual)DbColumnNames._datumod));
                    cRokDo = AllTrim((String)oSel1.FIELDGET((__Usual)DbColumnNames._datumdo));
                    // Ids are collected here rather than updated at once so that the read loop is
                    // not mixed with these updates. A row with either date empty is never
                    // collected.
                    if (cRokDo != "31.12."+G_ROK && !Empty(cRokOd) && !Empty(cRokDo))
                    {
                        AAdd(aIDNulovat,(__Usual)ID);
                    }

                    // A row matching the previous pair has a lower id than the row kept, so its
                    // flag is cleared. The pair values need no update because they are equal
                    // already.
                    if (AKRodcis == LRodcis && AKPoradieObd == LPoradieObd)
                    {
                        cSqlUpd = "update "+ cTDBF + " set aktualny='' where id="+AllTrim(Str((__Usual)ID));
                        if (!(Boolean)Send(new __Usual(oShellOkno), "StmtExec", (__Usual)cSqlUpd))
                        {
                            Send(new __Usual(oShellOkno), "Rollback");
                            return (__Usual)false;
                        }
                        else
                        {
                            Send(new __Usual(oShellOkno), "Commit");
                        }

                        oSel1.Skip();
                        continue;
                    }

                    LPoradieObd = AKPoradieObd;
                    LRodcis = AKRodcis;
                    oSel1.Skip();
                }

                oSel1.Close();
                // The loop counts from 1 to ALen, and the index is shifted down by one to read the
                // zero-based array.
                for (uint nI = 1; nI <= ALen(aIDNulovat); nI++)
                {
                    cSqlUpd = "update "+ cTDBF + " set aktualny=' ' where id="+AllTrim(Str(aIDNulovat[(int)nI - 1]));
                    if (!(Boolean)Send(new __Usual(oShellOkno), "StmtExec", (__Usual)cSqlUpd))
                    {
                        Send(new __Usual(oShellOkno), "Rollback");
                        return (__Usual)false;
                    }
                    else
                    {
                        Send(new __Usual(oShellOkno), "Commit");
                    }

                }

            }
            finally
            {
                // Runs on every exit, including early returns, so the defaulted 0 is written back
                // into the argument array.
                if (x != null && x.Length >= 1)
                {
                    x[0] = nRodcis;
                }
            }

            return (__Usual)true;
        }
    }
}
