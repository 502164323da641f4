/*
 * Assigns payment rows in the G_DBUHRADY table to a split group, for years from 2013 on and only
 * when G_DANZNEHN is set. G_ROZDEL picks the branch: 2 marks kspopl '02' rows and then hands over
 * to RozdelenieDzn2013, while 31, 23 and 24 each mark their own kspopl rows and then move the
 * whole suma into a single column (pes, aup or aun), zeroing the other amount columns. Every
 * statement goes through oShellOkno's StmtExec and is committed on its own before the next one
 * runs. Any failed statement is rolled back and ends the function with false; every other path
 * returns true.
 */
using System;
using static XSharp.RT.Functions;
using static Global.Functions;
using VO;
using XSharp;

namespace Utilities
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pBezOznamov" })]
        public static __Usual RozdelenieUhrad2013([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
        {
            // The optional first argument is NIL when omitted, and it is only passed on to
            // RozdelenieDzn2013 in the G_ROZDEL 2 branch.
            __Usual ceOznam = ((x == null || x.Length < 1) ? __Usual._NIL : x[0]);
            String cSql = "";
            // Val turns the year text into a number, so a G_ROK of "2012" skips all work but still
            // returns true.
            if (Val(G_ROK) >= (__Usual)2013 && G_DANZNEHN)
            {
                // A G_ROZDEL of 0, or any value other than 2, 31, 23 or 24, changes nothing and
                // reaches the true return.
                if (G_ROZDEL == 0)
                {
                }
                else if (G_ROZDEL == 2)
                {
                    // The rodcis1=0 filter touches only rows not yet assigned to a group, so a
                    // repeated run leaves rows marked earlier unchanged. Only druh '' or '6'
                    // qualify.
                    cSql = "update "+ G_DBUHRADY + " set rodcis1=1 where rodcis1=0 and  kspopl='02' and druh in ('','6')";
                    // Same pattern for every statement below: a false result from StmtExec
                    // triggers Rollback and an immediate false return, so later steps never run.
                    if (!(Boolean)Send(new __Usual(oShellOkno), "StmtExec", (__Usual)cSql))
                    {
                        Send(new __Usual(oShellOkno), "Rollback");
                        return (__Usual)false;
                    }
                    else
                    {
                        Send(new __Usual(oShellOkno), "Commit");
                    }

                    // Runs only after the marking update has been committed, so RozdelenieDzn2013
                    // sees the new rodcis1=1 values.
                    RozdelenieDzn2013(ceOznam);
                }
                else if (G_ROZDEL == 31)
                {
                    // The update runs only when SelectPocet reports a positive number for the same
                    // condition, which skips an empty statement and its commit.
                    int nPoc = (int)SelectPocet(G_DBUHRADY, "rodcis1=0 and  kspopl='31' and druh in ('','6')");
                    if (nPoc > 0)
                    {
                        cSql = "update "+ G_DBUHRADY + " set rodcis1=2 where rodcis1=0 and  kspopl='31' and druh in ('','6')";
                        if (!(Boolean)Send(new __Usual(oShellOkno), "StmtExec", (__Usual)cSql))
                        {
                            Send(new __Usual(oShellOkno), "Rollback");
                            return (__Usual)false;
                        }
                        else
                        {
                            Send(new __Usual(oShellOkno), "Commit");
                        }

                    }

                    nPoc = (int)SelectPocet(G_DBUHRADY, "kspopl='31' and pes<>suma");
                    if (nPoc > 0)
                    {
                        // For example, a kspopl '31' row with suma 50 and pes 20 ends with pes 50
                        // and byty, stavby, pozemky, aup and aun all 0. Rows whose pes already
                        // equals suma are left alone.
                        cSql = "update "+G_DBUHRADY + " set byty=0,stavby=0,pozemky=0,pes = suma,aup=0,aun=0 where kspopl='31' and pes<>suma";
                        if (!(Boolean)Send(new __Usual(oShellOkno), "StmtExec", (__Usual)cSql))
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
                else if (G_ROZDEL == 23)
                {
                    int nPoc = (int)SelectPocet(G_DBUHRADY, "rodcis1=0 and  kspopl='23' and druh in ('','6')");
                    if (nPoc > 0)
                    {
                        cSql = "update "+ G_DBUHRADY + " set rodcis1=3 where rodcis1=0 and  kspopl='23' and druh in ('','6')";
                        if (!(Boolean)Send(new __Usual(oShellOkno), "StmtExec", (__Usual)cSql))
                        {
                            Send(new __Usual(oShellOkno), "Rollback");
                            return (__Usual)false;
                        }
                        else
                        {
                            Send(new __Usual(oShellOkno), "Commit");
                        }

                    }

                    nPoc = (int)SelectPocet(G_DBUHRADY, "kspopl='23' and aup<>suma");
                    if (nPoc > 0)
                    {
                        // Same as branch 31 but the amount goes to aup, so aup becomes suma and
                        // pes and aun are zeroed.
                        cSql = "update "+G_DBUHRADY + " set byty=0,stavby=0,pozemky=0,pes = 0,aup=suma,aun=0 where kspopl='23' and aup<>suma";
                        if (!(Boolean)Send(new __Usual(oShellOkno), "StmtExec", (__Usual)cSql))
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
                else if (G_ROZDEL == 24)
                {
                    int nPoc = (int)SelectPocet(G_DBUHRADY, "rodcis1=0 and  kspopl='24' and druh in ('','6')");
                    if (nPoc > 0)
                    {
                        cSql = "update "+ G_DBUHRADY + " set rodcis1=4 where rodcis1=0 and  kspopl='24' and druh in ('','6')";
                        if (!(Boolean)Send(new __Usual(oShellOkno), "StmtExec", (__Usual)cSql))
                        {
                            Send(new __Usual(oShellOkno), "Rollback");
                            return (__Usual)false;
                        }
                        else
                        {
                            Send(new __Usual(oShellOkno), "Commit");
                        }

                    }

                    nPoc = (int)SelectPocet(G_DBUHRADY, "kspopl='24' and aun<>suma");
                    if (nPoc > 0)
                    {
                        // Here aun receives suma and pes and aup are zeroed.
                        cSql = "update "+G_DBUHRADY + " set byty=0,stavby=0,pozemky=0,pes = 0,aup=0,aun=suma where kspopl='24' and aun<>suma";
                        if (!(Boolean)Send(new __Usual(oShellOkno), "StmtExec", (__Usual)cSql))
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

            }

            return (__Usual)true;
        }
    }
}
