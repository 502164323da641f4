/*
 * Rebuilds the rozdel code on ks '02' rows of the G_DBESKRATKA table for one of three kinds (31,
 * 23 or 24), or hands kind 2 to Nastav_E_SKRATKA2013_Dzn. It first deletes rows of the kind's
 * table whose tmst is absent from the matching sub_ table. A chain of updates then sets rozdel on
 * existing rows found in that sub_ table, nedopl, the G_DBUHRADY table and doklady. Inserts add
 * new rows from those sources plus penale and urok, and a final delete drops rows left at rozdel
 * 0. Each statement runs through Send on oShellOkno with "StmtExec" and is committed on its own,
 * so earlier steps stay committed when a later one fails and returns false.
 */
using XSharp;
using XSharp.Internal;
using Global;
using VO;
using static Global.Functions;
using static XSharp.RT.Functions;
using VOSQLClasses;

#pragma warning disable CS0219

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// The attribute maps the single Clipper-style parameter prozdel to args[0].
        /// </summary>
        [ClipperCallingConvention(new string[] { "prozdel" })]
        public static __Usual Nastav_E_SKRATKA2013(params __Usual[] args)
        {
            // A missing or empty args array yields NIL, which is replaced by G_ROZDEL below.
            __Usual ar = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
            string cSQL = "";
            TestOznam oOkno;
            string cTab = "";
            string cZnmTab = "";
            string cTyp = "";
            string cPodm = "";
            // In read-only mode the call reports success without touching any table.
            if (G_IbaCitanie)
            {
                return true;
            }
            if (ar.IsNil)
            {
                ar = G_ROZDEL;
            }
            // Kind 2 is delegated before any window opens, and its usual result is cast to bool.
            if (ar == 2)   // dzn
            {
                return (bool)Nastav_E_SKRATKA2013_Dzn();
            }
            // The TestOznam window is opened here so that later info messages and EndWindow have a
            // target.
            oOkno = new TestOznam(oShellOkno);
            oOkno.Show();
            // Each kind sets the table to rebuild, its code as text for splicing into SQL, the
            // nedopl typ value and a doklady column condition.
            if (ar == 31)   // pes
            {
                cTab = G_DBPES;
                cZnmTab = "31";
                cTyp = "Pes";
                cPodm = " pes<>0";
            }
            else if (ar == 23)   // predajné
            {
                cTab = G_DBAUTPRED;
                cZnmTab = "23";
                cTyp = "Automaty predajné";
                cPodm = " autpred<>0";
            }
            else if (ar == 24)   // nevýherné
            {
                cTab = G_DBAUTNEVYH;
                cZnmTab = "24";
                cTyp = "Automaty nevýherné";
                cPodm = " autnevyh<>0";
            }
            else
            {
                // Any other value, for example 5, shows an error naming CCODE and returns false.
                OZT("Chyba", "Pre kód " + CCODE + " nie je v tabuľke kódy zadané správne rozdelenie (2,31,23,24)");
                return false;
            }
            //  Znovu doplním tabuľky  najprv zmažem

            oOkno.info("Upozornenie", "Nastavenie E_SKRATKA pre " + cTab);


            // With cTab X, rows of X whose tmst no longer appears in sub_X are removed.
            cSQL += "delete from " + cTab + " where tmst not in (select tmst from sub_" + cTab + ")" + "\r\n";
            // Send returns a usual that is cast to bool, and false triggers a rollback and exit.
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                Send(oShellOkno, "Rollback");
                oOkno.EndWindow();
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }


            // The not-in clause skips a rodcis that already has a ks '02' row with this code. For
            // example, a rodcis holding rows with rozdel 0 and 31 keeps its 0 row, which the final
            // delete removes.
            cSQL = "update " + G_DBESKRATKA + "  set rozdel=" + cZnmTab + " where ks='02' and rodcis in (select rodcis from sub_" + cTab + ")";
            cSQL += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + cZnmTab + ")";
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                oOkno.EndWindow();
                Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }


            // nedoplatky
            cSQL = "update " + G_DBESKRATKA + "  set rozdel=" + cZnmTab + " where ks='02' ";
            // Rows are matched on the year G_ROK and on cTyp, for example "Pes" for kind 31.
            cSQL += " and rodcis in (select rodcis from nedopl where a_rok='" + G_ROK + "' and ks='02' and typ='" + cTyp + "')";
            cSQL += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + cZnmTab + ")" + "\r\n";
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                oOkno.EndWindow();
                Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }
            // úhrady

            Send(oShellOkno, "Commit");

            // This update is sent with an extra false argument, and its result is not checked, so
            // it is followed by Commit whether or not it succeeds.
            cSQL = "update " + G_DBESKRATKA + "  set rozdel=" + cZnmTab + " where ks='02' ";
            cSQL += " and rodcis in (select rodcis from " + G_DBUHRADY + " where kspopl='" + cZnmTab + "')";
            cSQL += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + cZnmTab + ")";
            Send(oShellOkno, "StmtExec", cSQL, false);
            Send(oShellOkno, "Commit");
            //  penaležné

            cSQL = "update " + G_DBESKRATKA + "  set rozdel=" + cZnmTab + " where ks='02' ";
            // Because cPodm begins with a space, kind 23 produces "and  autpred<>0" inside the
            // subquery.
            cSQL += " and rodcis in (select rodcis from doklady  where a_rok='" + G_ROK + "' and ks='02'";
            cSQL += " and " + cPodm + ")";
            cSQL += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + cZnmTab + ")" + "\r\n";
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                oOkno.EndWindow();
                Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }
            //  vkladam
            cSQL = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02'," + cZnmTab + " from sub_" + cTab + "\r\n";
            cSQL += " where rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + cZnmTab + ")" + "\r\n";
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                oOkno.EndWindow();
                Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }

            // nedoplatky

            cSQL = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02'," + cZnmTab + " from nedopl where a_rok='" + G_ROK + "' and ks='02' and typ='" + cTyp + "'";
            cSQL += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + cZnmTab + ")";
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                oOkno.EndWindow();
                Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }
            // úhrady

            cSQL = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02'," + cZnmTab + " from " + G_DBUHRADY + " where kspopl='" + cZnmTab + "'";
            cSQL += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + cZnmTab + ")";
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                oOkno.EndWindow();
                Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }
            //  penaležné

            cSQL = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02'," + cZnmTab + " from doklady where a_rok='" + G_ROK + "' and ks='02'";
            cSQL += " and " + cPodm + "";
            cSQL += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + cZnmTab + ")";
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                oOkno.EndWindow();
                Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }

            // penale
            cSQL = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02'," + cZnmTab + " from " + (!GPenale1 ? "penale" : "penale1") + " where a_rok='" + G_ROK + "' and ks='02'";
            cSQL += GPenale1 ? " and ks1='" + cZnmTab + "'" : "";
            cSQL += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + cZnmTab + ")";
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                oOkno.EndWindow();
                Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }

            // urok
            cSQL = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02'," + cZnmTab + " from " + (!GUrok1 ? "urok" : "urok1") + " where a_rok='" + G_ROK + "' and ks='02'";
            cSQL += GUrok1 ? " and ks1='" + cZnmTab + "'" : "";
            cSQL += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + cZnmTab + ")";
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                oOkno.EndWindow();
                Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }

            // cizi
            cSQL = "delete from " + G_DBESKRATKA + "  where rozdel=0 and ks='02' ";
            if (!(bool)Send(oShellOkno, "StmtExec", cSQL))
            {
                Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(oShellOkno, "Commit");
            }

            // The window is closed only after all steps have committed, and then the call returns
            // true.
            oOkno.EndWindow();
            return true;
        }
    }
}
