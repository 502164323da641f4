/*
 * Late-bound helpers for a data window (oOkno) and its Server. _Pokračuj continues a search from
 * the next record using a macro condition in PodmHladaj, with the current field value stored in
 * the memvar named by PodmMeno. _Suma totals the selected numeric column through an SQL SUM query,
 * or by walking every record when ShowSelError_xide returns false. _Tlač only clears G_TLACOPRAVA
 * and logs. Each entry point takes its window as the first Clipper-style argument and reaches the
 * server through Server and ServerVar.
 */
using System;
using XSharp.RT;
using XSharp;
using System.Linq;
using XSharp.VO;
using System.Runtime.CompilerServices;
using XSharp.Internal;
using XSharp.Core;
using Alias = Global.Functions;
using RT = XSharp.RT.Functions;
namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// Reads the window's Server property by name at run time. Each call reads it again, so the
        /// callers never hold a server reference.
        /// </summary>
        private static __Usual Server(__Usual oOkno)
        {
            return RT.IVarGet(__Usual.ToObject(oOkno), "Server");
        }

        /// <summary>
        /// Reads a named property, such as RecNo, EOF or name, from the window's current server.
        /// </summary>
        private static __Usual ServerVar(__Usual oOkno, string name)
        {
            return RT.IVarGet(__Usual.ToObject(Server(oOkno)), name);
        }

        [ClipperCallingConvention(new string[] { "oOkno" })]
        public static __Usual _Pokračuj([CompilerGenerated] params __Usual[] x)
        {
            __Usual uCurrEntity = default;
            int uCurrRec;
            if (x == null)
            {
                uCurrRec = 0;
            }
            else
            {
                uCurrRec = x.Length;
            }
            // With no arguments, PCount is 0 and oOkno becomes NIL.
            int PCount = uCurrRec;
            __Usual oOkno = PCount >= 1 ? x[0] : __Usual._NIL;
            // Remembered so the server can go back to this record when no later record matches.
            __Usual nakt_zaz = ServerVar(oOkno, "RecNo");
            bool lVetaOK = true;
            // At returns 0 when PodmMeno does not occur in PodmHladaj. For example, PodmMeno
            // "MENO" with PodmHladaj "MENO='X'" gives 1, so the search goes on. A blank condition
            // or a missing name only logs.
            if (XSharp.Core.Functions.AllTrim(Global.Functions.PodmHladaj).Length == 0 || XSharp.Core.Functions.At(Global.Functions.PodmMeno, Global.Functions.PodmHladaj) == 0)
            {
                LogMessage("Pokračuj v hľadaní", "Podmienka hľadania nie je nastavená");
            }
            else
            {
                // Skips first so the search starts after the current record and does not match it
                // again.
                RT.Send(Server(oOkno), "skip");
                if ((bool)ServerVar(oOkno, "EOF"))
                {
                    RT.Send(Global.Functions.oShellOkno, "WarningMessage", Global.Functions.PodmHladaj, "Ďaľšia veta sa nenašla");
                    RT.Send(Server(oOkno), "GoTo", nakt_zaz);
                }
                else
                {
                    try
                    {
                        try
                        {
                            // Only this first evaluation is inside BEGIN SEQUENCE. A macro error
                            // here is caught below, sets lVetaOK false and logs, so the loop never
                            // runs on a broken condition.
                            CompilerServices.EnterBeginSequence();
                            RT.MAssign(Global.Functions.PodmMeno, RT.Send(Server(oOkno), "FIELDGET", Global.Functions.PodmMeno));
                            uCurrEntity = RT.Evaluate(Global.Functions.PodmHladaj);
                        }
                        finally
                        {
                            CompilerServices.ExitBeginSequence();
                        }
                    }
                    catch (Exception)
                    {
                        lVetaOK = false;
                        LogMessage("Pokračuj v hľadaní", "Podmienka hľadania je chybne nastavená");
                    }

                    if (!lVetaOK)
                    {
                        return __Usual._NIL;
                    }
                    // The condition must yield a logical value ("L"). Anything else is logged and
                    // the search stops.
                    if (RT.ValType(uCurrEntity) != "L")
                    {
                        LogMessage("Pokračuj v hľadaní", "Podmienka hľadania je chybne nastavená");
                        return __Usual._NIL;
                    }
                    Global.Functions.oInfoOkno.info("Pokračuj", Global.Functions.PodmHladaj);
                    // Suspends server notifications while records are skipped, and resets them
                    // after the loop, so attached views are not updated on every record.
                    RT.Send(Server(oOkno), "SuspendNotification");
                    while (!(bool)ServerVar(oOkno, "EOF"))
                    {
                        // Loads the current record's field into the memvar before each evaluation,
                        // because the macro reads the memvar and not the field.
                        RT.MAssign(Global.Functions.PodmMeno, RT.Send(Server(oOkno), "FIELDGET", Global.Functions.PodmMeno));
                        if ((bool)RT.Evaluate(Global.Functions.PodmHladaj))
                        {
                            break;
                        }
                        RT.Send(Server(oOkno), "skip");
                    }

                    RT.Send(Server(oOkno), "ResetNotification");
                    ((VO.Window)Global.Functions.oInfoOkno).Hide();
                    // At EOF, no record after the start one matched, so a warning is shown and the
                    // server goes back to the remembered record.
                    if ((bool)ServerVar(oOkno, "EOF"))
                    {
                        RT.Send(Global.Functions.oShellOkno, "WarningMessage", Global.Functions.PodmHladaj, "Ďaľšia veta sa nenašla");
                        RT.Send(Server(oOkno), "GoTo", nakt_zaz);
                    }
                    // Steps back one record and forward again, so that with notifications restored
                    // the server moves onto the final record. At BOF the pair is reversed (skip,
                    // then skip -1) and the server ends on the first record.
                    RT.Send(Server(oOkno), "skip", -1);
                    if (!(bool)ServerVar(oOkno, "BOF"))
                    {
                        RT.Send(Server(oOkno), "skip");
                    }
                    else
                    {
                        RT.Send(Server(oOkno), "skip");
                        RT.Send(Server(oOkno), "skip", -1);
                    }
                    // Chooses whose StavRiadok is called from the server name: EVIDPOPL goes to
                    // oEvidOkno, the upper-cased G_VYMERC name goes to oVymerOkno, and any other
                    // name goes to the calling window itself.
                    if (__Usual.__InexactEquals(ServerVar(oOkno, "name"), "EVIDPOPL"))
                    {
                        RT.Send(Global.Functions.oEvidOkno, "StavRiadok");
                    }
                    else
                    {
                        if (__Usual.__InexactEquals(ServerVar(oOkno, "name"), XSharp.Core.Functions.Upper(Global.Functions.G_VYMERC)))
                        {
                            RT.Send(Global.Functions.oVymerOkno, "StavRiadok");
                        }
                        else
                        {
                            RT.Send(oOkno, "StavRiadok");
                        }
                    }
                }
            }
            return __Usual._NIL;
        }
        [ClipperCallingConvention(new string[] { "oOkno" })]
        public static __Usual _Suma([CompilerGenerated] params __Usual[] x)
        {
            int PCount = x == null ? 0 : x.Length;
            __Usual oOkno = PCount >= 1 ? x[0] : __Usual._NIL;
            // Starts at numeric 0 so the record-by-record fallback can add to it.
            __Usual posledna = 0;
            __Usual cPoleZoSuctu;
            object oSel;
            object oDlg;
            string cWhere = "";
            string cSelect = "";
            Global.Functions.PodmSuma = "";
            int nakt_zaz;
            // The column to total comes from the browser's current column in browse view, or from
            // pFokusMenoDBFPrem in form view. In any other view PodmSuma stays "".
            if ((__Symbol)RT.IVarGet(__Usual.ToObject(oOkno), "CurrentView") == DbColumnNames._browseview)
            {
                Global.Functions.PodmSuma = (string)RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oOkno), "Browser")), "CurrentColumn")), "Name");
            }
            else
            {
                if ((__Symbol)RT.IVarGet(__Usual.ToObject(oOkno), "CurrentView") == DbColumnNames._formview)
                {
                    Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
                }
            }
            cPoleZoSuctu = Global.Functions.PodmSuma;

            // Asks the server for the field's type and stops with a message unless it is "N".
            if (__Usual.__InexactNotEquals(RT.Send(Server(oOkno), "FIELDInfo", 2, Global.Functions.PodmSuma), "N"))
            {
                LogMessage("Upozornenie", "Nenumerické pole");
                return __Usual._NIL;
            }
            // For field CENA on server POPL with where clause X, this builds "select PoplSuma =
            // SUM(CENA) from POPL where X". The alias PoplSuma is read back below as a property of
            // oSel.
            cSelect = (string)("select PoplSuma = SUM(" + cPoleZoSuctu + ") from ");
            cSelect = (string)(cSelect + ServerVar(oOkno, "Name"));
            // The owner's ZistiWhere derives the where clause from the server's SQLString. An
            // empty result adds no where clause.
            cWhere = (string)RT.Send(RT.IVarGet(__Usual.ToObject(oOkno), "owner"), "ZistiWhere", ServerVar(oOkno, "SQLString"));
            if (cWhere.Length != 0)
            {
                cSelect += " where " + cWhere;
            }
            RT.Send(Global.Functions.oHodinyOkno, "info", "Suma", cPoleZoSuctu);
            oSel = new VO.SQLSelect(cSelect, Global.Functions.oSpojenie1);
            RT.Send(oSel, "execute");
            RT.Send(Global.Functions.oHodinyOkno, "hide");
            if ((bool)ShowSelError_xide(false, false, new __Usual(oSel)))
            {
                // A NIL sum, for example when no rows match, leaves posledna at 0.
                if (__Usual.__InexactNotEquals(RT.IVarGet(oSel, "PoplSuma"), __Usual._NIL))
                {
                    posledna = RT.IVarGet(oSel, "PoplSuma");
                }
            }
            else
            {
                // Fallback path: saves the record number, sums GetData over all records from the
                // top, then returns to the saved record.
                nakt_zaz = (int)ServerVar(oOkno, "REcNO");
                RT.Send(Server(oOkno), "gotop");
                RT.Send(Server(oOkno), "SuspendNotification");
                while (!(bool)ServerVar(oOkno, "EOF"))
                {
                    posledna = posledna + RT.Send(Server(oOkno), "GetData", cPoleZoSuctu);
                    RT.Send(Server(oOkno), "skip");
                }

                RT.Send(Server(oOkno), "goto", nakt_zaz);
                RT.Send(Server(oOkno), "ResetNotification");
            }
            RT.Send(oSel, "close");
            oSel = null;
            // Shows the total in a SumaDlg bound to the window, then refreshes the window's status
            // row.
            oDlg = new SumaDlg(oOkno);
            RT.Send(oDlg, "SetText", posledna); RT.Send(oDlg, "show"); RT.Send(oOkno, "StavRiadok");
            return oOkno;
        }
        [ClipperCallingConvention(new string[] { "oOkno" })]
        public static __Usual _Tlač([CompilerGenerated] params __Usual[] x)
        {
            int @as = x != null ? x.Length : 0;
            __Usual oOkno = @as >= 1 ? x[0] : __Usual._NIL;
            // Clears the global print flag, and only logs, before returning the window unchanged.
            Global.Functions.G_TLACOPRAVA = false;
            LogMessage("Hlavny _Tlač", "tlač pomocne alebo poplatok - nie je zapojené lebo v partial_ existuje method _Tlac ");
            return oOkno;
        }
    }
}
