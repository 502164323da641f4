/*
 * Loads rows from a SQL table into parallel arrays and keeps twelve monthly difference fields on a
 * data window in step with sums from the PrenosDoUctovnictva table. NaplnP_KS_Pre_DEF_TXT appends
 * one element per row to each of eleven arrays, so a given index points to the same row in every
 * array. PostInit calls PridajColumnListView, then CreatePrenosDoUctovnictva, then NastavRozdiel,
 * so NastavRozdiel only reads the table after CreatePrenosDoUctovnictva has run.
 */
using System.Runtime.CompilerServices;
using VO;
using XSharp;
using XSharp.Internal;

public partial class W_MesPredpisSub2013 : DataWindow
{
    [ClipperCallingConvention(new string[] { "pdef_txt" })]
    public virtual __Usual NaplnP_KS_Pre_DEF_TXT([CompilerGenerated] params __Usual[] g)
    {
        // The first argument is the search text. If no argument is passed, obj becomes NIL, which
        // is not a string, so the quote escaping below is skipped.
        int num = checked((g == null) ? 0 : g.Length);
        __Usual obj = (num >= 1) ? g[0] : __Usual._NIL;
        if (XSharp.RT.Functions.IsString(obj))
        {
            // Single quotes are doubled so that a quote in the search text cannot end the SQL
            // literal early. For example, O'K becomes O''K.
            obj = ((string)obj).Replace("'", "''");
        }
        string text = "";
        text = "select * from " + Global.Functions.SQL_UCTZDROJ + ".DBO.cispopl where rok='" + Global.Functions.G_ROK + "'";
        text += " and kspopl in ('02','31','23','24')";
        // The LIKE pattern matches ks values that contain the argument anywhere. The next line
        // keeps only six-character codes, so "12" matches "001200" but not "1200".
        text = (string)((__Usual)text + ((__Usual)" and ks like ('%" + obj + (__Usual)"%')"));
        text += " and len(ks)=6";
        text += " order by kspopl";
        SQLSelect objSQLSel = new SQLSelect(text, Global.Functions.oSpojenie1);
        objSQLSel.Execute();
        bool isNowrite = false;
        // If ShowSelError_xide reports a failed select, the method returns NIL and no array is
        // touched.
        if ((bool)!Utilities.Functions.ShowSelError_xide(isNowrite, false, objSQLSel))
        {
            return __Usual._NIL;
        }
        // When the result is empty, one blank entry is added to every array so each array still
        // has exactly one row. P_A_HSDAL gets a single space here, the same value it gets in the
        // loop below.
        if ((bool)objSQLSel.EoF && (bool)objSQLSel.EoF)
        {
            objSQLSel.Close();
            XSharp.RT.Functions.AAdd(KsValues, "");
            XSharp.RT.Functions.AAdd(P_A_KSPOPL, "");
            XSharp.RT.Functions.AAdd(P_A_POPIS, "");
            XSharp.RT.Functions.AAdd(P_A_UDAL, "");
            XSharp.RT.Functions.AAdd(UmdValues, "");
            XSharp.RT.Functions.AAdd(P_A_HSDAL, " ");
            XSharp.RT.Functions.AAdd(EkValues, "");
            XSharp.RT.Functions.AAdd(ZdrojValues, "");
            XSharp.RT.Functions.AAdd(P_A_PROG, "");
            XSharp.RT.Functions.AAdd(HsValues, "");
            XSharp.RT.Functions.AAdd(AnaValues, "");
            return __Usual._NIL;
        }
        // Each row adds one value to each array in the same order. The ks, kspopl and popis values
        // are trimmed, and the other columns are stored as they come from the row.
        while (!(bool)objSQLSel.EoF)
        {
            XSharp.RT.Functions.AAdd(KsValues, XSharp.Core.Functions.AllTrim((string)objSQLSel.FIELDGET(ListColumns._ks)));
            XSharp.RT.Functions.AAdd(P_A_KSPOPL, XSharp.Core.Functions.AllTrim((string)objSQLSel.FIELDGET(ListColumns._kspopl)));
            XSharp.RT.Functions.AAdd(P_A_POPIS, XSharp.Core.Functions.AllTrim((string)objSQLSel.FIELDGET(ListColumns._popis)));
            XSharp.RT.Functions.AAdd(P_A_UDAL, objSQLSel.FIELDGET(ListColumns._p_udal));
            XSharp.RT.Functions.AAdd(UmdValues, objSQLSel.FIELDGET(ListColumns._p_umd));
            XSharp.RT.Functions.AAdd(P_A_HSDAL, " ");
            XSharp.RT.Functions.AAdd(EkValues, objSQLSel.FIELDGET(ListColumns._pol));
            XSharp.RT.Functions.AAdd(ZdrojValues, objSQLSel.FIELDGET(ListColumns._zdroj));
            XSharp.RT.Functions.AAdd(P_A_PROG, objSQLSel.FIELDGET(ListColumns._prog));
            XSharp.RT.Functions.AAdd(HsValues, objSQLSel.FIELDGET(ListColumns._hsro));
            XSharp.RT.Functions.AAdd(AnaValues, objSQLSel.FIELDGET(ListColumns._ana));
            // Skip moves to the next row. Without it, EoF would never become true and the loop
            // would not end.
            objSQLSel.Skip();
        }
        // The method returns the window when rows were loaded, and NIL on a select error or an
        // empty result.
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NastavRozdiel([CompilerGenerated] params __Usual[] g)
    {
        // The owner's SumaRozdiel is set to its sumadan minus its sumauct. Both are read and
        // written by name through IVarGet and IVarPut, so the owner must have those three instance
        // variables.
        XSharp.RT.Functions.IVarPut(__Usual.ToObject(Owner), "SumaRozdiel", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Owner), "sumadan") - XSharp.RT.Functions.IVarGet(__Usual.ToObject(Owner), "sumauct"));
        checked
        {
            // The loop covers months 1 to 12. Str pads the number, and AllTrim removes the
            // padding, so month 3 becomes the filter mesiac='3'.
            for (int s = 1; s <= 12; ++s)
            {
                __Float obj = (__Float)Utilities.Functions.SelectValueNumeric(new __Usual[]
                {
                    "PrenosDoUctovnictva",
                    "sum(suma) as sumadan",
                    "mesiac='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(s)) + "'"
                });
                __Float obj2 = (__Float)Utilities.Functions.SelectValueNumeric(new __Usual[]
                {
                    "PrenosDoUctovnictva",
                    "sum(sumauct) as sumauct",
                    "mesiac='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(s)) + "'"
                });
                // The month's difference is the summed suma minus the summed sumauct for that
                // month. For example, 100 minus 80 gives 20.
                __Float val = obj - obj2;
                // The new value is compared, using inexact equality, with the field stored for the
                // same month. Only when they differ do UpdateWord, the field assignment and the
                // control refresh run, so months that have not changed are left alone.
                if ((s == 1) ? !__Usual.__InexactEquals(jan_rozdiel, (__Usual)val)
                    : (s == 2) ? !__Usual.__InexactEquals(feb_rozdiel, (__Usual)val)
                    : (s == 3) ? !__Usual.__InexactEquals(mar_rozdiel, (__Usual)val)
                    : (s == 4) ? !__Usual.__InexactEquals(apr_rozdiel, (__Usual)val)
                    : (s == 5) ? !__Usual.__InexactEquals(maj_rozdiel, (__Usual)val)
                    : (s == 6) ? !__Usual.__InexactEquals(jun_rozdiel, (__Usual)val)
                    : (s == 7) ? !__Usual.__InexactEquals(jul_rozdiel, (__Usual)val)
                    : (s == 8) ? !__Usual.__InexactEquals(aug_rozdiel, (__Usual)val)
                    : (s == 9) ? !__Usual.__InexactEquals(sep_rozdiel, (__Usual)val)
                    : (s == 10) ? !__Usual.__InexactEquals(okt_rozdiel, (__Usual)val)
                    : (s == 11) ? !__Usual.__InexactEquals(nov_rozdiel, (__Usual)val)
                    : (s == 12) ? !__Usual.__InexactEquals(dec_rozdiel, (__Usual)val)
                    : true)
                {
                    // UpdateWord receives the month number and its new difference before the
                    // matching field is overwritten.
                    Uctovnictvo.Functions.UpdateWord(s, (__Usual)val, "", "", "", true);
                    if (s == 1)
                    {
                        jan_rozdiel = (__Usual)val;
                        // Show is called on the month's control right after its field changes, so
                        // the new value is displayed.
                        oDCjan_rozdiel.Show();
                    }
                    else if (s == 2)
                    {
                        feb_rozdiel = (__Usual)val;
                        oDCfeb_rozdiel.Show();
                    }
                    else if (s == 3)
                    {
                        mar_rozdiel = (__Usual)val;
                        oDCmar_rozdiel.Show();
                    }
                    else if (s == 4)
                    {
                        apr_rozdiel = (__Usual)val;
                        oDCapr_rozdiel.Show();
                    }
                    else if (s == 5)
                    {
                        maj_rozdiel = (__Usual)val;
                        oDCmaj_rozdiel.Show();
                    }
                    else if (s == 6)
                    {
                        jun_rozdiel = (__Usual)val;
                        oDCjun_rozdiel.Show();
                    }
                    else if (s == 7)
                    {
                        jul_rozdiel = (__Usual)val;
                        oDCjul_rozdiel.Show();
                    }
                    else if (s == 8)
                    {
                        aug_rozdiel = (__Usual)val;
                        oDCaug_rozdiel.Show();
                    }
                    else if (s == 9)
                    {
                        sep_rozdiel = (__Usual)val;
                        oDCsep_rozdiel.Show();
                    }
                    else if (s == 10)
                    {
                        okt_rozdiel = (__Usual)val;
                        oDCokt_rozdiel.Show();
                    }
                    else if (s == 11)
                    {
                        nov_rozdiel = (__Usual)val;
                        oDCnov_rozdiel.Show();
                    }
                    else if (s == 12)
                    {
                        dec_rozdiel = (__Usual)val;
                        oDCdec_rozdiel.Show();
                    }
                }
            }
            return this;
        }
    }

    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public override __Usual PostInit([CompilerGenerated] params __Usual[] g)
    {
        checked
        {
            int num = (g == null) ? 0 : g.Length;
            __Usual oParent = (num >= 1) ? g[0] : __Usual._NIL;
            __Usual uExtra = (num >= 2) ? g[1] : __Usual._NIL;
            // The order matters: CreatePrenosDoUctovnictva runs before NastavRozdiel, which reads
            // its monthly sums from PrenosDoUctovnictva.
            PridajColumnListView();
            CreatePrenosDoUctovnictva();
            NastavRozdiel();
            return this;
        }
    }
}
