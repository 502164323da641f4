/*
 * Fills one column of the table behind a window with a user-entered value by building and running
 * a single SQL UPDATE. The window arrives as the first argument: its server supplies the table
 * name, column type and SQL string, and its owner builds the WHERE clause, runs the statement and
 * commits or rolls back. Certain tables and columns are refused first. The user then sees an entry
 * dialog and a confirmation box, with a global flag and condition string carrying the dialog's
 * result back. After success the window is closed unless its caption passes a check.
 */
using System;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Utilities
{
    /// <summary>
    /// The F_Rôzne_Vyplň function.
    /// </summary>
    public static partial class Functions
    {
        #region Source

        [ClipperCallingConvention(new [] { "pSelf" })]
        public static __Usual F_Rôzne_Vyplň(params __Usual[] x) {
            // A missing or empty argument array leaves self as NIL.
            int cl = x == null ? 0 : x.Length;
            __Usual self = cl < 1 ? __Usual._NIL : x[0];

            string fieldName;
            string sql;
            string expression = "";
            string where;

            __Usual server = RT.IVarGet(__Usual.ToObject(self), "server");
            __Usual sqlString = RT.IVarGet(__Usual.ToObject(server), "SQLString");
            __Usual caption = RT.IVarGet(__Usual.ToObject(self), "caption");

            // The flag is reset to "END" before the dialog opens. The check after show proceeds
            // only if something set it to another value meanwhile, so a dialog closed without
            // doing so cancels the fill.
            Global.Functions.VyplnBUTTON = "END";
            fieldName = (string)ZistiMenoPola(self);

            __Usual tableName = RT.IVarGet(__Usual.ToObject(server), "Name");
            // Both names are uppercased, so this table is refused whatever its casing.
            if (RT.__StringEquals(Core.Upper((string)tableName), Core.Upper(Global.Functions.G_DBUHRADY))) {
                LogMessage(fieldName, (__Usual)"Tabuľku " + tableName + (__Usual)" nie je možné meniť príkazom Vyplň");
                return false;
            }

            if (fieldName == "RODCIS" || fieldName == "PRIEZVISKO" || fieldName == "KS" || fieldName == "POCET") {
                LogMessage(fieldName, "Položku nie je možné meniť príkazom Vyplň");
                return false;
            }

            if (fieldName == "P_DAN") {
                // Only this column asks for confirmation, and a negative answer cancels.
                if ((bool)!OznamOtazka(fieldName, "Položka obsahuje vypočítanú daň, chceš ju naozaj vyplniť zadaným výrazom?")) {
                    return false;
                }
            }

            // The column type is fetched here so it is known later when the value is quoted.
            __Usual fieldType = RT.Send(server, "FIELDInfo", 2, fieldName);

            object fillDialog = new VyplnOkno(Global.Functions.oShellOkno);
            RT.Send(fillDialog, "SetText", fieldName);
            RT.Send(fillDialog, "show");

            if (Global.Functions.VyplnBUTTON == "END") {
                return false;
            }

            // The entered condition takes one of three forms. An "&" prefix means the rest is
            // evaluated at runtime. A leading "(" means the text inside the parentheses is used.
            // Anything else is used literally.
            string condition = Global.Functions.PodmVypln;
            if (RT.SubStr(condition, 1, 1) == "&") {
                expression = (string)RT.Evaluate(RT.SubStr(condition, 2));
            } else if (RT.SubStr(condition, 1, 1) == "(") {
                uint closePos = Core.At(")", condition);
                // At is 1-based. For "(abc)x", closePos is 5, so length is 5-2=3 and SubStr from
                // position 2 gives "abc". Without a closing parenthesis the length is Length-1,
                // which takes everything after "(".
                __Usual length = closePos == 0 ? (uint)(condition.Length - 1) : checked(closePos - 2u);
                expression = RT.SubStr(condition, 2, length);
            } else {
                expression = condition;
            }

            __Usual confirmBox;
            // The literal "Euro" selects a conversion mode instead of an expression. The
            // confirmation then shows the rounding mode and number of places read from the dialog.
            if (RT.__StringEquals(Global.Functions.PodmVypln, "Euro")) {
                __Usual message = (__Usual)"Zaokrúhlenie:" + RT.IVarGet(fillDialog, "E_Zaokruhlenie") + (__Usual)" Počet miest:"
                    + (__Usual)Core.AllTrim(RT.Str(RT.IVarGet(fillDialog, "E_PocetMiest"))) + (__Usual)" - Pokračovať ?";
                confirmBox = new VO.TextBox(Global.Functions.oShellOkno, string.Concat("Prepočet pola ", fieldName, " na Euro"), message);
            } else {
                confirmBox = new VO.TextBox(Global.Functions.oShellOkno, string.Concat("Vyplnenie poľa výrazom ", expression), "Pokračovať ?");
            }
            RT.IVarPut(__Usual.ToObject(confirmBox), "Type", 36);

            // Any result other than 6 from the box cancels without touching data.
            if (__Usual.__InexactNotEquals(RT.Send(confirmBox, "show"), 6)) {
                return false;
            }

            sql = (string)((__Usual)"UPDATE " + RT.IVarGet(__Usual.ToObject(server), "NAME") + (__Usual)" set ");
            sql = string.Concat(sql, fieldName);
            sql = string.Concat(sql, "=");

            if (RT.__StringEquals(Global.Functions.PodmVypln, "Euro")) {
                __Usual rounding = RT.IVarGet(fillDialog, "E_Zaokruhlenie");
                __Usual places = RT.IVarGet(fillDialog, "E_PocetMiest");
                // Mode M uses SQL round to the given places. D truncates by scaling, casting to
                // int and dividing back: for value 100 and 2 places, 100/30.126≈3.3194, times 100
                // is 331.94, int gives 331, result 3.31. H adds 1 before truncating, giving 3.32.
                // D and H handle only 2, 3 or 4 places.
                if (__Usual.__InexactEquals(rounding, "M")) {
                    sql = string.Concat(sql, "round(", fieldName, "/30.126,", Core.AllTrim(RT.Str(places)), ")");
                } else if (__Usual.__InexactEquals(rounding, "D")) {
                    if (__Usual.__InexactEquals(places, 2)) {
                        sql = string.Concat(sql, "convert(int,(", fieldName, "/30.126)*100)/100.00");
                    } else if (__Usual.__InexactEquals(places, 3)) {
                        sql = string.Concat(sql, "convert(int,(", fieldName, "/30.126)*1000)/1000.00");
                    } else if (__Usual.__InexactEquals(places, 4)) {
                        sql = string.Concat(sql, "convert(int,(", fieldName, "/30.126)*10000)/10000.00");
                    }
                } else if (__Usual.__InexactEquals(rounding, "H")) {
                    if (__Usual.__InexactEquals(places, 2)) {
                        sql = string.Concat(sql, "convert(int,((", fieldName, "/30.126)*100)+1)/100.00");
                    } else if (__Usual.__InexactEquals(places, 3)) {
                        sql = string.Concat(sql, "convert(int,((", fieldName, "/30.126)*1000)+1)/1000.00");
                    } else if (__Usual.__InexactEquals(places, 4)) {
                        sql = string.Concat(sql, "convert(int,((", fieldName, "/30.126)*10000)+1)/10000.00");
                    }
                }
            } else {
                // Character columns get the expression in quotes with each single quote doubled,
                // so O'Neil becomes 'O''Neil'. Other types insert the expression unquoted.
                bool isCharacter = __Usual.__InexactEquals(fieldType, "C");
                if (isCharacter) {
                    sql = string.Concat(sql, "'");
                    sql = string.Concat(sql, expression == null ? null : expression.Replace("'", "''"));
                    sql = string.Concat(sql, "'");
                } else {
                    sql = string.Concat(sql, expression);
                }
            }
            sql = string.Concat(sql, " ");

            __Usual owner = RT.IVarGet(__Usual.ToObject(self), "owner");
            where = (string)RT.Send(owner, "ZistiWhere", sqlString);
            if (!string.IsNullOrEmpty(where)) {
                sql = string.Concat(sql, "where ", where);
            }

            // The info window is shown while the statement runs and hidden right after.
            Global.Functions.oInfoOkno.info(string.Concat("Vyplň:", fieldName), string.Concat("[", expression, "]"));
            bool executed = (bool)RT.Send(owner, "StmtExec", sql, false);
            ((VO.Window)Global.Functions.oInfoOkno).Hide();

            // On failure the warning shows the generated SQL, and the owner's transaction is
            // rolled back.
            if (!executed) {
                RT.Send(self, "Warningmessage", "Chybný výraz", sql);
                RT.Send(RT.IVarGet(__Usual.ToObject(self), "owner"), "Rollback");
                return false;
            }

            RT.Send(RT.IVarGet(__Usual.ToObject(self), "owner"), "Commit");
            ((VO.Window)Global.Functions.oInfoOkno).Hide();

            // When JePomocna returns a non-empty value for the caption, the window stays open.
            if (!RT.Empty(JePomocna(caption))) {
                return true;
            }

            // Otherwise the window is closed and the shell is sent JeObjekt with the lowercased
            // first entry of G_FORMAT.
            RT.Send(self, "EndWindow", true);
            RT.Send(Global.Functions.oShellOkno, "JeObjekt", Core.Lower((string)Global.Functions.G_FORMAT[0]));
            return true;
        }

        #endregion
    }
}
