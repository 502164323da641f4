/*
 * Edits rows of an assessment table in a VO.DataWindow that runs in one of two modes chosen in
 * PostInit: a list window over its own Server, or an editor. The editor is chosen when uExtra is
 * given and keeps uExtra in oAktBrowser; Rôzne_Oprava builds a new VyrubOkno with the list window
 * as its fourth argument. In the editor, NaplnVyrubOkno copies the browser server's current row
 * into the edit controls. PrepocetDane then derives the tax fields from those controls, and
 * SaveChanges writes every control back in one UPDATE keyed by tmst and commits through Owner.
 * BolaZmena, P_InsertTimestamp, buf and pockontr carry state between these calls, and the list
 * side adds navigation, search, filter, sums, bulk fill, batch recalculation and record copy.
 */
using System;
using System.Linq;
using XSharp;
using UTILDZN = Utilities;

public partial class VyrubOkno : VO.DataWindow
{

    protected VO.DataColumn RodCisColumn;
    protected VO.DataColumn oDBPriezvisko;
    protected VO.DataColumn KindColumn;
    protected VO.DataColumn oDBulica;
    protected VO.DataColumn oDBsupis;
    protected VO.DataColumn oDBparcela;
    protected VO.DataColumn TaxColumn;
    protected VO.DataColumn EpTaxColumn;
    protected VO.DataColumn oDBr15a;
    protected VO.DataColumn oDBr15b;
    protected VO.DataColumn oDBr16a;
    protected VO.DataColumn oDBr16b;
    protected VO.DataColumn oDBr18a;
    protected VO.DataColumn oDBr18b;
    protected VO.DataColumn oDBr23a;
    protected VO.DataColumn oDBdop_vym;
    /// <summary>
    /// The cadastral area pair. NaplnVyrubOkno fills it from cisku, cut to six characters, and from
    /// nazku, or from the first entries of G_CISNAZKU and G_NAZKU when the row has neither. OK
    /// refuses to save while oDCcisku is empty.
    /// </summary>
    protected VO.SingleLineEdit oDCcisku;
    protected VO.ComboBox NameKuCombo;
    protected VO.GroupBox oDCtheGroupBox1;
    /// <summary>
    /// Street entry exists in two forms: the single oDCulica edit, or the oDCulicac combo plus the
    /// oDCcisul edit for the trailing part. PostInit destroys whichever form G_CISULIC does not
    /// use, so code touching these controls must follow the same flag.
    /// </summary>
    protected VO.SingleLineEdit oDCulica;
    protected VO.ComboBox oDCulicac;
    protected VO.SingleLineEdit oDCcisul;
    protected VO.SingleLineEdit oDCsupis;
    protected VO.SingleLineEdit oDCdruh;
    /// <summary>
    /// The three parc edits show pieces of the numeric parcela column in a 5+3+1 character layout.
    /// NaplnVyrubOkno splits the column into them and SaveChanges joins them back, so the two
    /// layouts must change together.
    /// </summary>
    protected VO.SingleLineEdit oDCparc;
    protected VO.SingleLineEdit oDCparc1;
    protected VO.SingleLineEdit oDCparc2;
    protected VO.SingleLineEdit oDCparcela;
    protected VO.SingleLineEdit oDCdat_osl_od;
    protected VO.SingleLineEdit oDCpodielbyt1;
    protected VO.SingleLineEdit oDCpopis;
    protected VO.SingleLineEdit Row15aEdit;
    protected VO.SingleLineEdit oDCparcela1;
    protected VO.SingleLineEdit oDCpodielbyt;
    protected VO.SingleLineEdit oDCoslob;
    protected VO.SingleLineEdit Row15bEdit;
    protected VO.SingleLineEdit oDCCisBytu;
    protected VO.SingleLineEdit oDCdovulavy;
    protected VO.SingleLineEdit oDCrodcis1;
    protected VO.SingleLineEdit oDCosl_roky;
    protected VO.SingleLineEdit oDCdat_oslob;
    protected VO.SingleLineEdit oDCPocosl;
    protected VO.SingleLineEdit LvEdit;
    protected VO.SingleLineEdit oDCEL;
    protected VO.SingleLineEdit oDCroknadobud;
    protected VO.SingleLineEdit oDCexp_doba;
    protected VO.SingleLineEdit oDCpodielbytspoluvl;
    protected VO.SingleLineEdit ShareNonDwellingEdit1;
    protected VO.SingleLineEdit ShareNonDwellingEdit;
    protected VO.SingleLineEdit oDCpodielnebytspoluvl;
    protected VO.SingleLineEdit Row16aEdit;
    protected VO.SingleLineEdit oDCpoc_mesiacov;
    protected VO.SingleLineEdit oDCperc_znizenie;
    protected VO.SingleLineEdit Row23aEdit;
    protected VO.SingleLineEdit TaxEdit;
    protected VO.SingleLineEdit IncreasedTaxEdit;
    protected VO.SingleLineEdit PaidTaxEdit;
    protected VO.SingleLineEdit oDCspolu;
    protected VO.SingleLineEdit oDCRodCis;
    protected VO.CheckBox oDCPrav;
    protected VO.SingleLineEdit oDCPriezvisko;
    protected VO.SingleLineEdit TaxIdEdit;
    protected VO.FixedText oDCtheFixedText1;
    protected VO.FixedText oDCtheFixedText3;
    protected VO.FixedText oDCtheFixedText4;
    protected VO.FixedText oDCFixedText32;
    protected VO.FixedText oDCFixedText40;
    protected VO.FixedText oDCFixedText31;
    protected VO.FixedText oDCFixedText48;
    protected VO.FixedText oDCFixedText49;
    protected VO.FixedText oDCFixedText50;
    protected VO.FixedText oDCFixedText51;
    protected VO.FixedText oDCFixedText53;
    protected VO.FixedText oDCFixedText55;
    protected VO.FixedText oDCtheFixedText27;
    protected VO.FixedText oDCtheFixedText29;
    protected VO.FixedText oDCFixedText56;
    protected VO.FixedText oDCFixedText33;
    protected VO.FixedText oDCtheFixedText30;
    protected VO.FixedText oDCFixedText58;
    protected VO.FixedText oDCtheFixedText31;
    protected VO.FixedText oDCFixedText62;
    protected VO.MultiLineEdit NoteEdit;
    protected VO.FixedText oDCFixedText63;
    protected VO.FixedText oDCFixedText57;
    protected VO.FixedText oDCFixedText64;
    protected VO.FixedText oDCFixedText59;
    protected VO.FixedText oDCFixedText61;
    protected VO.FixedText oDCFixedText65;
    protected VO.FixedText oDCtheFixedText32;
    protected VO.GroupBox oDCGroupBox3;
    protected VO.GroupBox oDCGroupBox8;
    protected VO.GroupBox oDCGroupBox10;
    protected VO.GroupBox oDCGroupBox11;
    /// <summary>
    /// The window whose "server" holds the row being edited, taken from uExtra in PostInit.
    /// Navigation, OK, Opustiť, NaplnVyrubOkno and SaveChanges all reach the data through it, so in
    /// the editor it must be set before any of them run.
    /// </summary>
    protected object oAktBrowser = null;
    /// <summary>
    /// Marks unsaved edits. PreValidate in the editor and CelkPrepocet set it, and SaveChanges and
    /// OK clear it. While it is set, _Dopredu and _Späť save before moving, Opustiť asks before
    /// leaving, and SaveChanges writes a journal entry when the tax changed.
    /// </summary>
    protected bool BolaZmena = false;
    /// <summary>
    /// Report text built by CelkPrepocet and Kontrola: a title line, a column header, then one line
    /// per row whose tax differs. It ends with "$$$" and is written to a file under G_TEMP_TXT.
    /// </summary>
    protected string buf = null;
    /// <summary>
    /// Number of rows counted into the report. When it is zero after a run, the user gets the "Bez
    /// závad" message, and the file is written but not opened.
    /// </summary>
    protected int pockontr = 0;
    /// <summary>
    /// The tmst of a row just inserted by Rôzne_Nová_veta. Rôzne_Oprava hands it to the editor and
    /// clears its own copy. The editor's Opustiť deletes that row when the user leaves while its
    /// browser is still on it.
    /// </summary>
    public string P_InsertTimestamp;

    /// <summary>
    /// Each property maps one column of the bound server through FIELDGET and FIELDPUT. Several
    /// property names differ from their column: this one reads cisbytu, Kind reads druh, Tax reads
    /// p_dan, TaxId reads ks, Note reads pozn. Trace a field by the column string, not by the
    /// property name.
    /// </summary>
    public virtual XSharp.__Usual HouseNumber
    {
        get
        {
            return FIELDGET("cisbytu");
        }
        set
        {
            FIELDPUT("cisbytu", value);
        }
    }
    public virtual XSharp.__Usual cisku
    {
        get
        {
            return FIELDGET("cisku");
        }
        set
        {
            FIELDPUT("cisku", value);
        }
    }
    public virtual XSharp.__Usual cisul
    {
        get
        {
            return FIELDGET("cisul");
        }
        set
        {
            FIELDPUT("cisul", value);
        }
    }
    /// <summary>
    /// Reads and writes dat_osl_od. The editor shows it in oDCdat_osl_od, and SaveChanges writes it
    /// back as a quoted string made by AsString.
    /// </summary>
    public virtual XSharp.__Usual ExemptionFromDate
    {
        get
        {
            return FIELDGET("dat_osl_od");
        }
        set
        {
            FIELDPUT("dat_osl_od", value);
        }
    }
    public virtual XSharp.__Usual dat_oslob
    {
        get
        {
            return FIELDGET("dat_oslob");
        }
        set
        {
            FIELDPUT("dat_oslob", value);
        }
    }
    /// <summary>
    /// Reads and writes dop_vym. None of the editor methods here fill or save this column; it is
    /// reached only through this property.
    /// </summary>
    public virtual XSharp.__Usual AdditionalMeasure
    {
        get
        {
            return FIELDGET("dop_vym");
        }
        set
        {
            FIELDPUT("dop_vym", value);
        }
    }
    public virtual XSharp.__Usual dovulavy
    {
        get
        {
            return FIELDGET("dovulavy");
        }
        set
        {
            FIELDPUT("dovulavy", value);
        }
    }
    public virtual XSharp.__Usual Kind
    {
        get
        {
            return FIELDGET("druh");
        }
        set
        {
            FIELDPUT("druh", value);
        }
    }
    public virtual XSharp.__Usual El
    {
        get
        {
            return FIELDGET("el");
        }
        set
        {
            FIELDPUT("el", value);
        }
    }
    /// <summary>
    /// Reads and writes ep_dan. PrepocetDane and SaveChanges do not touch this column, so it keeps
    /// whatever value the table holds.
    /// </summary>
    public virtual XSharp.__Usual EpTax
    {
        get
        {
            return FIELDGET("ep_dan");
        }
        set
        {
            FIELDPUT("ep_dan", value);
        }
    }
    public virtual XSharp.__Usual exp_doba
    {
        get
        {
            return FIELDGET("exp_doba");
        }
        set
        {
            FIELDPUT("exp_doba", value);
        }
    }
    public virtual XSharp.__Usual TaxId
    {
        get
        {
            return FIELDGET("ks");
        }
        set
        {
            FIELDPUT("ks", value);
        }
    }
    public virtual XSharp.__Usual Lv
    {
        get
        {
            return FIELDGET("lv");
        }
        set
        {
            FIELDPUT("lv", value);
        }
    }
    public virtual XSharp.__Usual NameKu
    {
        get
        {
            return FIELDGET("nazku");
        }
        set
        {
            FIELDPUT("nazku", value);
        }
    }
    public virtual XSharp.__Usual osl_roky
    {
        get
        {
            return FIELDGET("osl_roky");
        }
        set
        {
            FIELDPUT("osl_roky", value);
        }
    }
    public virtual XSharp.__Usual oslob
    {
        get
        {
            return FIELDGET("oslob");
        }
        set
        {
            FIELDPUT("oslob", value);
        }
    }
    /// <summary>
    /// Reads and writes p_dan. PrepocetDane recomputes this value into TaxEdit. SaveChanges
    /// compares the stored value with TaxEdit to decide whether a journal entry is written.
    /// </summary>
    public virtual XSharp.__Usual Tax
    {
        get
        {
            return FIELDGET("p_dan");
        }
        set
        {
            FIELDPUT("p_dan", value);
        }
    }
    /// <summary>
    /// Reads and writes the parc column directly. The editor's oDCparc control is instead filled
    /// from the first five characters of the parcela column.
    /// </summary>
    public virtual XSharp.__Usual ParcelPart1
    {
        get
        {
            return FIELDGET("parc");
        }
        set
        {
            FIELDPUT("parc", value);
        }
    }
    public virtual XSharp.__Usual parc1
    {
        get
        {
            return FIELDGET("parc1");
        }
        set
        {
            FIELDPUT("parc1", value);
        }
    }
    public virtual XSharp.__Usual parc2
    {
        get
        {
            return FIELDGET("parc2");
        }
        set
        {
            FIELDPUT("parc2", value);
        }
    }
    public virtual XSharp.__Usual parcela
    {
        get
        {
            return FIELDGET("parcela");
        }
        set
        {
            FIELDPUT("parcela", value);
        }
    }
    public virtual XSharp.__Usual parcela1
    {
        get
        {
            return FIELDGET("parcela1");
        }
        set
        {
            FIELDPUT("parcela1", value);
        }
    }
    public virtual XSharp.__Usual perc_znizenie
    {
        get
        {
            return FIELDGET("perc_znizenie");
        }
        set
        {
            FIELDPUT("perc_znizenie", value);
        }
    }
    public virtual XSharp.__Usual poc_mesiacov
    {
        get
        {
            return FIELDGET("poc_mesiacov");
        }
        set
        {
            FIELDPUT("poc_mesiacov", value);
        }
    }
    public virtual XSharp.__Usual Pocosl
    {
        get
        {
            return FIELDGET("pocosl");
        }
        set
        {
            FIELDPUT("pocosl", value);
        }
    }
    public virtual XSharp.__Usual podielbyt
    {
        get
        {
            return FIELDGET("podielbyt");
        }
        set
        {
            FIELDPUT("podielbyt", value);
        }
    }
    public virtual XSharp.__Usual podielbyt1
    {
        get
        {
            return FIELDGET("podielbyt1");
        }
        set
        {
            FIELDPUT("podielbyt1", value);
        }
    }
    public virtual XSharp.__Usual podielbytspoluvl
    {
        get
        {
            return FIELDGET("podielbytspoluvl");
        }
        set
        {
            FIELDPUT("podielbytspoluvl", value);
        }
    }
    public virtual XSharp.__Usual podielnebyt
    {
        get
        {
            return FIELDGET("podielnebyt");
        }
        set
        {
            FIELDPUT("podielnebyt", value);
        }
    }
    public virtual XSharp.__Usual podielnebyt1
    {
        get
        {
            return FIELDGET("podielnebyt1");
        }
        set
        {
            FIELDPUT("podielnebyt1", value);
        }
    }
    public virtual XSharp.__Usual podielnebytspoluvl
    {
        get
        {
            return FIELDGET("podielnebytspoluvl");
        }
        set
        {
            FIELDPUT("podielnebytspoluvl", value);
        }
    }
    public virtual XSharp.__Usual popis
    {
        get
        {
            return FIELDGET("popis");
        }
        set
        {
            FIELDPUT("popis", value);
        }
    }
    public virtual XSharp.__Usual Note
    {
        get
        {
            return FIELDGET("pozn");
        }
        set
        {
            FIELDPUT("pozn", value);
        }
    }
    public virtual XSharp.__Usual Prav
    {
        get
        {
            return FIELDGET("prav");
        }
        set
        {
            FIELDPUT("prav", value);
        }
    }
    public virtual XSharp.__Usual Priezvisko
    {
        get
        {
            return FIELDGET("priezvisko");
        }
        set
        {
            FIELDPUT("priezvisko", value);
        }
    }
    public virtual XSharp.__Usual Row15a
    {
        get
        {
            return FIELDGET("r15a");
        }
        set
        {
            FIELDPUT("r15a", value);
        }
    }
    public virtual XSharp.__Usual Row15b
    {
        get
        {
            return FIELDGET("r15b");
        }
        set
        {
            FIELDPUT("r15b", value);
        }
    }
    public virtual XSharp.__Usual Row16a
    {
        get
        {
            return FIELDGET("r16a");
        }
        set
        {
            FIELDPUT("r16a", value);
        }
    }
    public virtual XSharp.__Usual Row16b
    {
        get
        {
            return FIELDGET("r16b");
        }
        set
        {
            FIELDPUT("r16b", value);
        }
    }
    public virtual XSharp.__Usual Row18a
    {
        get
        {
            return FIELDGET("r18a");
        }
        set
        {
            FIELDPUT("r18a", value);
        }
    }
    public virtual XSharp.__Usual Row18b
    {
        get
        {
            return FIELDGET("r18b");
        }
        set
        {
            FIELDPUT("r18b", value);
        }
    }
    public virtual XSharp.__Usual Row23a
    {
        get
        {
            return FIELDGET("r23a");
        }
        set
        {
            FIELDPUT("r23a", value);
        }
    }
    /// <summary>
    /// Reads and writes rodcis, which the reports print as "VS". CelkPrepocet compares this column
    /// with oDCRodCis, and SaveChanges uses its sign to choose the journal flag.
    /// </summary>
    public virtual XSharp.__Usual BirthNumber
    {
        get
        {
            return FIELDGET("rodcis");
        }
        set
        {
            FIELDPUT("rodcis", value);
        }
    }
    public virtual XSharp.__Usual rodcis1
    {
        get
        {
            return FIELDGET("rodcis1");
        }
        set
        {
            FIELDPUT("rodcis1", value);
        }
    }
    public virtual XSharp.__Usual roknadobud
    {
        get
        {
            return FIELDGET("roknadobud");
        }
        set
        {
            FIELDPUT("roknadobud", value);
        }
    }
    public virtual XSharp.__Usual spolu
    {
        get
        {
            return FIELDGET("spolu");
        }
        set
        {
            FIELDPUT("spolu", value);
        }
    }
    public virtual XSharp.__Usual supis
    {
        get
        {
            return FIELDGET("supis");
        }
        set
        {
            FIELDPUT("supis", value);
        }
    }
    /// <summary>
    /// Reads and writes uhrp_dan. PrepocetDane subtracts it from the new tax to get the zvysp_dan
    /// value, which IncreasedTax below maps.
    /// </summary>
    public virtual XSharp.__Usual PaidTax
    {
        get
        {
            return FIELDGET("uhrp_dan");
        }
        set
        {
            FIELDPUT("uhrp_dan", value);
        }
    }
    public virtual XSharp.__Usual ulica
    {
        get
        {
            return FIELDGET("ulica");
        }
        set
        {
            FIELDPUT("ulica", value);
        }
    }
    public virtual XSharp.__Usual ulicac
    {
        get
        {
            return FIELDGET("ulicac");
        }
        set
        {
            FIELDPUT("ulicac", value);
        }
    }
    public virtual XSharp.__Usual IncreasedTax
    {
        get
        {
            return FIELDGET("zvysp_dan");
        }
        set
        {
            FIELDPUT("zvysp_dan", value);
        }
    }

    /// <summary>
    /// Doubles every single quote so the text stays inside a '...' SQL literal, for example a'b
    /// becomes a''b. Null becomes an empty string, so callers can pass control values without
    /// checking them. Numeric and date values in SaveChanges do not pass through here.
    /// </summary>
    private static string SqlText(string cText)
    {
        return cText == null ? "" : cText.Replace("'", "''");
    }

    /// <summary>
    /// Rewrites a window's caption as its bracketed part, followed by "  Veta:" with the record
    /// number and record count, then any active filter and order. Everything after the closing
    /// bracket is dropped first, so repeated calls never stack old status text. For example, on
    /// record 5 of 120 the caption "[Vyrub-oprava]  Veta:3/120" becomes "[Vyrub-oprava]
    /// Veta:5/120".
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual XSharp.__Usual StavRiadok(params XSharp.__Usual[] x)
    {
        int an = x == null ? 0 : x.Length;
        XSharp.__Usual PtrBrowser = an < 1 ? XSharp.__Usual._NIL : x[0];
        // Without an argument the status goes to this window. Rôzne_Oprava passes the list window,
        // so that window's caption is the one rewritten.
        XSharp.__Usual uOkno = PtrBrowser == XSharp.__Usual._NIL ? new XSharp.__Usual((object) this) : PtrBrowser;
        // At gives 1-based positions, or 0 when the character is missing. For "[Vyrub-oprava]" the
        // bracket positions are 1 and 14.
        int nZaciatok = (int) XSharp.Core.Functions.At("[", (string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uOkno), "Caption"));
        int nKoniec = (int) XSharp.Core.Functions.At("]", (string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uOkno), "Caption"));
        // A caption without both brackets is left unchanged, and a warning naming the caption is
        // shown instead.
        if (nZaciatok == 0 || nKoniec == 0)
        {
            XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uOkno), "Caption") + "-caption nemá tvar [...]");
            return XSharp.__Usual._NIL;
        }
        // The length nKoniec - nZaciatok + 1 keeps both brackets: with positions 1 and 14 it takes
        // 14 characters, so the result is exactly "[Vyrub-oprava]".
        string cOut = XSharp.RT.Functions.SubStr(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uOkno), "Caption"), nZaciatok, nKoniec - nZaciatok + 1);
        if (uOkno == XSharp.__Usual._NIL)
        {
            cOut += "  Veta:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uOkno), "Server")), "RecNo"), 6));
        }
        else
        {
            cOut += "  Veta:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uOkno), "server")), "RecNo"), 6));
        }
        // RecNo and RecCount are each formatted with width 6 and trimmed, giving text like
        // "5/120".
        cOut += "/" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uOkno), "server")), "RecCount"), 6));
        // The global filter and order texts are appended only when they are non-empty, so an
        // unfiltered, unsorted list shows just the record position.
        if (XSharp.RT.Functions.Len(Global.Functions.UnicavoFilter) != 0u)
        {
            cOut += " Filter:" + Global.Functions.UnicavoFilter;
        }
        if (XSharp.RT.Functions.Len(Global.Functions.SQL_BYORDER) != 0u)
        {
            cOut += " Index:" + Global.Functions.SQL_BYORDER;
        }
        XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(uOkno), "Caption", cOut);
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Moves the editor to the next row of the browser's server. Nothing happens when RECNO already
    /// equals RECCOUNT, that is, on the last row.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Dopredu(params XSharp.__Usual[] x)
    {
        if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO"), XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECCOUNT")))
        {
            return XSharp.__Usual._NIL;
        }
        else
        {
            XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "Info", "     >>", " ");
            // Pending edits are saved before the skip, because SaveChanges reads the server's tmst
            // to choose the row; after the skip the edits would land on the next row.
            if (BolaZmena)
            {
                SaveChanges();
                XSharp.RT.Functions.__InternalSend(this.Menu, "DisableItem", 14181);
            }
            // The server moves first, and only then are the controls refilled and the caption
            // updated, so both show the new row.
            XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip");
            XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
            NaplnVyrubOkno();
            StavRiadok(new XSharp.__Usual(oAktBrowser));
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Moves the editor one row back. It only returns early when the server holds a single row.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Späť(params XSharp.__Usual[] x)
    {
        if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECCOUNT"), 1))
        {
            return XSharp.__Usual._NIL;
        }
        else
        {
            // Same order as _Dopredu: show the busy note, save pending edits against the current
            // row, skip by -1, then refill the controls and the caption.
            XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "Info", "     <<", " ");
            if (BolaZmena)
            {
                SaveChanges();
                XSharp.RT.Functions.__InternalSend(this.Menu, "DisableItem", 14182);
            }
            XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", -1);
            XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
            NaplnVyrubOkno();
            StavRiadok(new XSharp.__Usual(oAktBrowser));
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Hands the click to the base DataWindow. The control is read from the event only when an
    /// event was passed.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] x)
    {
        int an = x == null ? 0 : x.Length;
        XSharp.__Usual oControlEvent = an < 1 ? XSharp.__Usual._NIL : x[0];
        VO.Control oControl = (VO.Control) XSharp.__Usual.ToObject(oControlEvent == XSharp.__Usual._NIL ? default(XSharp.__Usual) : XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control"));
        base.ButtonClick(oControlEvent);
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Batch recalculation over every row that the browser's SQLString selects. For each row it
    /// loads the controls, reruns PrepocetDane, and saves the row when the tax changed or the
    /// dialog asked for all rows. Rows with a changed tax are logged into buf, and at the end
    /// prepVyrub.txt is written and opened when anything was listed.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual CelkPrepocet(params XSharp.__Usual[] x)
    {
        string cSqlString = "";
        string cNazov = "";
        int nVs;
        int nCount2;
        double rDanpov = 0;
        double rDanprep1 = 0;
        bool lEOF;
        // The browser's SQLString is copied before the dialog opens, so the run covers the same
        // selection the user sees.
        cSqlString = (string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "SQLString");
        cNazov = "Vyrub - celkový prepočet";
        pockontr = 0;
        buf = cNazov + "   " + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "   " + XSharp.Core.Functions.Time() + "\r\n\r\n";
        buf = buf + "   VS  Druh    Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";
        // The dialog answer is read from eDialogprepocet: "Navrat" cancels before any query runs,
        // and "Vsetky" forces a save of every row, changed or not.
        object oDialogPrepocet = new DialogPrepocet(new XSharp.__Usual((object) this), "Vyrub");
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oDialogPrepocet), "show");
        if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oDialogPrepocet, "eDialogprepocet"), "Navrat"))
        {
            return XSharp.__Usual._NIL;
        }
        // The rows are read through a separate SQLSelect, so skipping through oIndex leaves the
        // browser server's position alone. Each row is saved by tmst through oIndex.
        VO.SQLSelect oIndex = new VO.SQLSelect(cSqlString, new XSharp.__Usual((object) Global.Functions.oSpojenie1));
        oIndex.Execute();
        // When the select reports an error, the run stops here; no report is written and nothing
        // is saved.
        if (!(bool) UTILDZN.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object) oIndex)))
        {
            return XSharp.__Usual._NIL;
        }
        nCount2 = 0;
        int nMaxRec = (int) ((VO.DataServer) oIndex).RecCount;
        object oUhrad = new TestOznam(new XSharp.__Usual((object) Global.Functions.oShellOkno));
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oUhrad), "Info", XSharp.RT.Functions.Str(nCount2, 6) + "/" + XSharp.RT.Functions.Str(nMaxRec, 6), cNazov);
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oUhrad), "show");
        lEOF = (bool) ((VO.DataServer) oIndex).EoF;
        while (!lEOF)
        {
            nCount2 += 1;
            // The row's rodcis is kept aside so it can be checked against the controls after
            // NaplnVyrubOkno has filled them from the same row.
            nVs = (int) ((VO.DataServer) oIndex).FIELDGET(ControlSymbols._rodcis);
            NaplnVyrubOkno(new XSharp.__Usual((object) oIndex));
            // TaxEdit still holds the stored p_dan at this point. PrepocetDane then overwrites it
            // and returns the new value, so the two variables hold the old and the new tax.
            rDanpov = (double) ((VO.Control) TaxEdit).Value;
            rDanprep1 = (double) PrepocetDane(XSharp.__Usual._NIL, true);
            if (nCount2 % 20 == 0)
            {
                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oUhrad), "Info", XSharp.RT.Functions.Str(nCount2, 6) + "/" + XSharp.RT.Functions.Str(nMaxRec, 6), cNazov);
            }
            // Taxes are compared as Str(...,16,3) text, so only differences that show up at three
            // decimals count. For example 12.3454 and 12.3451 both print as 12.345 and are treated
            // as equal.
            if (XSharp.RT.Functions.Str(rDanpov, 16, 3) != XSharp.RT.Functions.Str(rDanprep1, 16, 3) || XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oDialogPrepocet, "eDialogprepocet"), "Vsetky"))
            {
                // If the controls hold a different rodcis than the row, the mismatch is reported,
                // counted and the whole loop stops. Rows after it are neither saved nor listed.
                if (XSharp.__Usual.__InexactNotEquals(nVs, ((VO.Control) oDCRodCis).Value))
                {
                    string cVyst = "VS databázy:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs)) + "  VS okna:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control) oDCRodCis).Value)) + "\n";
                    UTILDZN.Functions.OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", cVyst);
                    pockontr += 1;
                    break;
                }
                else
                {
                    // BolaZmena is raised just for this call so SaveChanges writes the journal
                    // entry when p_dan changed. It is lowered again so the next row starts clean.
                    BolaZmena = true;
                    SaveChanges(new XSharp.__Usual((object) oIndex));
                    BolaZmena = false;
                    // Only rows whose tax actually changed go into the report. Rows saved only
                    // because of "Vsetky" are written but not listed.
                    if (XSharp.RT.Functions.Str(rDanpov, 16, 3) != XSharp.RT.Functions.Str(rDanprep1, 16, 3))
                    {
                        pockontr += 1;
                        buf = buf + XSharp.RT.Functions.Str(((VO.DataServer) oIndex).FIELDGET(ControlSymbols._rodcis), 7) + " " + XSharp.Core.Functions.Left((string) ((VO.DataServer) oIndex).FIELDGET(ControlSymbols._druh), 2) + "  " + XSharp.RT.Functions.Str(rDanpov, 16, 3) + "  " + XSharp.RT.Functions.Str(rDanprep1, 16, 3) + "  " + XSharp.RT.Functions.Str(rDanpov - rDanprep1, 16, 3);
                        buf = (string) ((XSharp.__Usual) buf + ((XSharp.__Usual) "  " + ((VO.DataServer) oIndex).FIELDGET(ControlSymbols._dat_oslob) + "   " + XSharp.RT.Functions.Str(((VO.DataServer) oIndex).FIELDGET(ControlSymbols._r16a), 16, 3) + "/" + XSharp.RT.Functions.Str(((VO.DataServer) oIndex).FIELDGET(ControlSymbols._r16b), 16, 3)));
                        buf = buf + "\r\n";
                    }
                }
            }
            oIndex.Skip();
            lEOF = (bool) ((VO.DataServer) oIndex).EoF;
        }
        // The select is closed before the report is written; the progress window closes after it.
        oIndex.Close();
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oUhrad), "EndWindow", true);
        // The "$$$" end marker is added in both branches. Only when rows were listed is the file
        // then opened with the "write" command below.
        if (pockontr > 0)
        {
            buf = buf + "$$$";
            XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\prepVyrub.txt", buf);
        }
        else
        {
            buf = buf + "Bez závad $$$";
            UTILDZN.Functions.OZT("Kontrola", "Bez závad");
            XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\prepVyrub.txt", buf);
            return XSharp.__Usual._NIL;
        }
        string cRun = "write " + Global.Functions.G_TEMP_TXT + "\\prepVyrub.txt";
        // The shell owner's "run" returns a number; a value from 1 to 32 is shown as an error
        // together with the command text.
        int nErr = (int) XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(Global.Functions.oShellOkno, "Owner"), "run", cRun);
        if (nErr > 0 && nErr <= 32)
        {
            UTILDZN.Functions.OZT(cRun, "Chyba");
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Unlocks the editable controls of an editor window; Rôzne_Oprava sends this before showing
    /// the editor. The street edit is unlocked only without G_CISULIC, since PostInit destroys it
    /// otherwise. TaxEdit, IncreasedTaxEdit, PaidTaxEdit, oDCspolu, oDCRodCis, oDCPriezvisko,
    /// TaxIdEdit, oDCcisku, oDCPrav, oDCparcela, oDCulicac and oDCcisul are not touched here.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual EnableVyrub(params XSharp.__Usual[] x)
    {
        if (Global.Functions.G_CISULIC)
        {
        }
        else
        {
            ((VO.Control)oDCulica).ReadOnly = false;
        }
        ((VO.Control)oDCsupis).ReadOnly = false;
        ((VO.Control)NameKuCombo).Enable();
        ((VO.Control)oDCparc).ReadOnly = false;
        ((VO.Control)oDCparc1).ReadOnly = false;
        ((VO.Control)oDCparc2).ReadOnly = false;
        ((VO.Control)oDCCisBytu).ReadOnly = false;
        ((VO.Control)oDCpopis).ReadOnly = false;
        ((VO.Control)oDCparcela1).ReadOnly = false;
        ((VO.Control)oDCoslob).ReadOnly = false;
        ((VO.Control)Row15aEdit).ReadOnly = false;
        ((VO.Control)Row15bEdit).ReadOnly = false;
        ((VO.Control)Row16aEdit).ReadOnly = false;
        ((VO.Control)Row23aEdit).ReadOnly = false;
        ((VO.Control)oDCperc_znizenie).ReadOnly = false;
        ((VO.Control)oDCpoc_mesiacov).ReadOnly = false;
        ((VO.Control)LvEdit).ReadOnly = false;
        ((VO.Control)oDCEL).ReadOnly = false;
        ((VO.Control)oDCroknadobud).ReadOnly = false;
        ((VO.Control)oDCrodcis1).ReadOnly = false;
        ((VO.Control)oDCdovulavy).ReadOnly = false;
        ((VO.Control)oDCdat_osl_od).ReadOnly = false;
        ((VO.Control)oDCosl_roky).ReadOnly = false;
        ((VO.Control)oDCdat_oslob).ReadOnly = false;
        ((VO.Control)oDCPocosl).ReadOnly = false;
        ((VO.Control)oDCexp_doba).ReadOnly = false;
        ((VO.Control)NoteEdit).ReadOnly = false;
        ((VO.Control)oDCpodielbyt1).ReadOnly = false;
        ((VO.Control)oDCpodielbyt).ReadOnly = false;
        ((VO.Control)oDCpodielbytspoluvl).ReadOnly = false;
        ((VO.Control)ShareNonDwellingEdit1).ReadOnly = false;
        ((VO.Control)ShareNonDwellingEdit).ReadOnly = false;
        ((VO.Control)oDCpodielnebytspoluvl).ReadOnly = false;
        ((VO.Control)oDCdruh).ReadOnly = false;
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Check-only pass over this window's own Server. For each row it compares TaxEdit with what
    /// PrepocetDane computes and lists the differences in kontrVyrub.txt; nothing is saved. The
    /// loop starts at the server's current position and runs to EOF, and the server is set to GoTop
    /// afterwards.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Kontrola(params XSharp.__Usual[] x)
    {
        XSharp.__Usual cNazov = "Vyruby-kontrola prepočtu";
        string cRun = "";
        int nCount = 0;
        int nMaxRec = 0;
        double rDanpov = 0;
        double rDanprep1 = 0;
        object oUhrad;
        bool lastform = (XSharp.__Symbol) CurrentView == ControlSymbols._browseview;
        pockontr = 0;
        buf = (string) (cNazov + "   " + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "   " + XSharp.Core.Functions.Time() + "\r\n\r\n");
        buf = buf + "   VS  Druh    Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";
        buf = buf + "\r\n\r\n";
        object oDialogPrepocet = new DialogPrepocet(new XSharp.__Usual((object) this), "Vyrub");
        // The dialog is sent IbaKontrola before being shown; an answer of "Navrat" ends the check
        // at once.
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oDialogPrepocet), "IbaKontrola");
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oDialogPrepocet), "show");
        if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oDialogPrepocet, "eDialogprepocet"), "Navrat"))
        {
            return XSharp.__Usual._NIL;
        }
        ViewForm();
        nCount = 0;
        // The record count only feeds the "n/max" progress text; the loop itself is driven by EOF.
        nMaxRec = (int) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "RecCount");
        oUhrad = new TestOznam(new XSharp.__Usual((object) Global.Functions.oShellOkno));
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oUhrad), "show");
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oUhrad), "Info", XSharp.RT.Functions.Str(nCount, 6) + "/" + XSharp.RT.Functions.Str(nMaxRec, 6), cNazov);
        while (!(bool) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "EOF"))
        {
            nCount += 1;
            rDanpov = (double) ((VO.Control) TaxEdit).Value;
            rDanprep1 = (double) PrepocetDane(true);
            if (nCount % 20 == 0)
            {
                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oUhrad), "Info", XSharp.RT.Functions.Str(nCount, 6) + "/" + XSharp.RT.Functions.Str(nMaxRec, 6), cNazov);
            }
            // Same three-decimal text comparison as in CelkPrepocet, so sub-thousandth differences
            // are not reported.
            if (XSharp.RT.Functions.Str(rDanpov, 16, 3) != XSharp.RT.Functions.Str(rDanprep1, 16, 3))
            {
                pockontr += 1;
                buf = buf + XSharp.RT.Functions.Str(XSharp.RT.Functions.__InternalSend(Server, "FIELDGET", ControlSymbols._rodcis), 7) + " " + XSharp.Core.Functions.Left((string) XSharp.RT.Functions.__InternalSend(Server, "FIELDGET", ControlSymbols._druh), 2) + "  " + XSharp.RT.Functions.Str(rDanpov, 16, 3) + "  " + XSharp.RT.Functions.Str(rDanprep1, 16, 3) + "  " + XSharp.RT.Functions.Str(rDanpov - rDanprep1, 16, 3);
                buf = (string) ((XSharp.__Usual) buf + ((XSharp.__Usual) "  " + XSharp.RT.Functions.__InternalSend(Server, "FIELDGET", ControlSymbols._dat_oslob) + "   " + XSharp.RT.Functions.Str(XSharp.RT.Functions.__InternalSend(Server, "FIELDGET", ControlSymbols._r16a), 16, 3) + "/" + XSharp.RT.Functions.Str(XSharp.RT.Functions.__InternalSend(Server, "FIELDGET", ControlSymbols._r16b), 16, 3)));
                buf = buf + "\r\n";
            }
            XSharp.RT.Functions.__InternalSend(Server, "skip");
        }
        // After the loop the server is left on its first row, whatever row it was on before the
        // check.
        XSharp.RT.Functions.__InternalSend(Server, "GoTop");
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oUhrad), "Endwindow", true);
        if (lastform)
        {
            this.ViewAs(ControlSymbols._browseview);
        }
        else
        {
            this.ViewAs(ControlSymbols._formview);
        }
        // Same ending as CelkPrepocet: a "$$$" marker, the "Bez závad" message when nothing
        // differed, otherwise the file is opened with "write".
        if (pockontr > 0)
        {
            buf = buf + "$$$";
            XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrVyrub.txt", buf);
        }
        else
        {
            buf = buf + "Bez závad $$$";
            UTILDZN.Functions.OZT("Kontrola", "Bez závad");
            XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrVyrub.txt", buf);
            return XSharp.__Usual._NIL;
        }
        cRun = "write " + Global.Functions.G_TEMP_TXT + "\\kontrVyrub.txt";
        int nErr = (int) XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(Global.Functions.oShellOkno, "Owner"), "run", cRun);
        if (nErr > 0 && nErr <= 32)
        {
            UTILDZN.Functions.OZT(cRun, "Chyba");
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Hands list selection to the base DataWindow, reading the control only when an event was
    /// passed.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override XSharp.__Usual ListBoxSelect(params XSharp.__Usual[] x)
    {
        int an = x == null ? 0 : x.Length;
        XSharp.__Usual oControlEvent = an < 1 ? XSharp.__Usual._NIL : x[0];
        VO.Control oControl = (VO.Control) XSharp.__Usual.ToObject(oControlEvent == XSharp.__Usual._NIL ? default(XSharp.__Usual) : XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control"));
        base.ListBoxSelect(oControlEvent);
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Copies one row into the edit controls, with each control taking the column of the same stem.
    /// Most text values are trimmed, and the prav column is shown as checked only when it equals
    /// ".T.". Without an argument the row is the current one of the browser's server. The finally
    /// block writes the chosen server back into the argument array when one was passed.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pserver" })]
    public virtual XSharp.__Usual NaplnVyrubOkno(params XSharp.__Usual[] x)
    {
        int an = x == null ? 0 : x.Length;
        XSharp.__Usual pserver = an < 1 ? XSharp.__Usual._NIL : x[0];
        try
        {
            string cUlica = "";
            string ulica_c = "";
            string smerul = "";
            string sPoloha = "";
            if (XSharp.__Usual.__InexactEquals(pserver, XSharp.__Usual._NIL))
            {
                pserver = XSharp.RT.Functions.IVarGet(oAktBrowser, "server");
            }
            // With G_CISULIC, the stored street is split into a street name for the combo and a
            // trailing part for oDCcisul, the reverse of how SaveChanges joins them.
            if (Global.Functions.G_CISULIC)
            {
                cUlica = XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "ulica"));
                int nLenUlica = (int) XSharp.RT.Functions.Len(cUlica);
                // Scans back from the end for the last position whose character and the one before
                // it are both letters A-Z or a-z. For "Main Street 12a" the scan passes over a, 2,
                // 1 and the space, then stops at 11 on "t" after "e".
                while (true)
                {
                    string cZnak = XSharp.RT.Functions.SubStr(cUlica, nLenUlica, 1);
                    bool lPismeno = (XSharp.RT.Functions.__StringCompare(cZnak, "A") >= 0 && XSharp.RT.Functions.__StringCompare(cZnak, "Z") <= 0) || (XSharp.RT.Functions.__StringCompare(cZnak, "a") >= 0 && XSharp.RT.Functions.__StringCompare(cZnak, "z") <= 0);
                    if (lPismeno)
                    {
                        string cPredZnak = XSharp.RT.Functions.SubStr(cUlica, nLenUlica - 1, 1);
                        if ((XSharp.RT.Functions.__StringCompare(cPredZnak, "A") >= 0 && XSharp.RT.Functions.__StringCompare(cPredZnak, "Z") <= 0) || (XSharp.RT.Functions.__StringCompare(cPredZnak, "a") >= 0 && XSharp.RT.Functions.__StringCompare(cPredZnak, "z") <= 0))
                        {
                            break;
                        }
                    }
                    // An empty or letterless street reaches 0 and leaves the loop; the else branch
                    // then shows the whole text in the combo with an empty number.
                    if (nLenUlica == 0)
                    {
                        break;
                    }
                    nLenUlica -= 1;
                }
                if (nLenUlica > 0)
                {
                    // Continuing the example, ulica_c becomes "Main Street" and smerul becomes
                    // "12a".
                    ulica_c = XSharp.RT.Functions.SubStr(cUlica, 1, nLenUlica);
                    smerul = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.SubStr(cUlica, nLenUlica + 1));
                    // The split is used only when the street name is in the A_CISULIC list;
                    // otherwise the whole text goes to the combo and oDCcisul stays empty.
                    if (XSharp.RT.Functions.AScan(Global.Functions.A_CISULIC, ulica_c) != 0u)
                    {
                        ((VO.Control)oDCcisul).Value = smerul;
                        ((VO.Control)oDCulicac).Value = ulica_c;
                    }
                    else
                    {
                        ((VO.Control)oDCcisul).Value = "";
                        ((VO.Control)oDCulicac).Value = cUlica;
                    }
                }
                else
                {
                    ((VO.Control)oDCcisul).Value = "";
                    ((VO.Control)oDCulicac).Value = cUlica;
                }
            }
            else
            {
                ((VO.Control)oDCulica).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "ulica");
            }
            ((VO.Control)oDCRodCis).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "rodcis");
            ((VO.Control)oDCPriezvisko).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "priezvisko");
            ((VO.Control)TaxIdEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "ks");
            ((VO.Control)oDCPrav).Value = XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "prav"), ".T.");
            ((VO.Control)oDCdruh).Value = XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "druh"));
            ((VO.Control)oDCsupis).Value = XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "supis"));
            // Default cadastral values are used only when cisku and nazku are both NIL or both
            // blank after trimming. If just one of them is filled, the row's values are shown as
            // they are.
            if ((XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "cisku"), XSharp.__Usual._NIL) && XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "nazku"), XSharp.__Usual._NIL)) || (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "cisku"))) == 0u && XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "nazku"))) == 0u))
            {
                ((VO.Control)oDCcisku).Value = Global.Functions.G_CISNAZKU[0];
                ((VO.Control)NameKuCombo).Value = Global.Functions.G_NAZKU[0];
            }
            else
            {
                ((VO.Control)oDCcisku).Value = XSharp.RT.Functions.SubStr(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "cisku"), 1, 6);
                ((VO.Control)NameKuCombo).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "nazku");
            }
            // The parcela number is printed, trimmed and brought to 9 characters by rightJustify,
            // then cut into 5, 3 and 1 characters. A 9-digit value such as 123456789 gives 12345,
            // 678 and 9.
            sPoloha = (string) UTILDZN.Functions.rightJustify(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "parcela"))), 9);
            ((VO.Control)oDCparc).Value = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.SubStr(sPoloha, 1, 5));
            ((VO.Control)oDCparc1).Value = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.SubStr(sPoloha, 6, 3));
            ((VO.Control)oDCparc2).Value = XSharp.RT.Functions.SubStr(sPoloha, 9, 1);
            ((VO.Control)oDCCisBytu).Value = XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "cisbytu"));
            ((VO.Control)oDCpopis).Value = XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "popis"));
            ((VO.Control)oDCparcela1).Value = XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "parcela1"));
            ((VO.Control)Row15aEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "r15a");
            ((VO.Control)Row15bEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "r15b");
            ((VO.Control)Row16aEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "r16a");
            ((VO.Control)Row23aEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "r23a");
            ((VO.Control)oDCperc_znizenie).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "perc_znizenie");
            ((VO.Control)oDCpoc_mesiacov).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "poc_mesiacov");
            ((VO.Control)IncreasedTaxEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "zvysp_dan");
            ((VO.Control)PaidTaxEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "uhrp_dan");
            ((VO.Control)TaxEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "p_dan");
            ((VO.Control)TaxEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "p_dan");
            ((VO.Control)oDCspolu).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "spolu");
            ((VO.Control)LvEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "lv");
            ((VO.Control)oDCEL).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "el");
            ((VO.Control)oDCroknadobud).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "roknadobud");
            ((VO.Control)oDCrodcis1).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "rodcis1");
            ((VO.Control)oDCdovulavy).Value = XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "dovulavy"));
            ((VO.Control)oDCdat_osl_od).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "dat_osl_od");
            ((VO.Control)oDCosl_roky).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "osl_roky");
            ((VO.Control)oDCdat_oslob).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "dat_oslob");
            ((VO.Control)oDCPocosl).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "pocosl");
            ((VO.Control)oDCexp_doba).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "exp_doba");
            ((VO.Control)NoteEdit).Value = XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "pozn"));
            ((VO.Control)oDCpodielbyt1).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "podielbyt1");
            ((VO.Control)oDCpodielbyt).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "podielbyt");
            ((VO.Control)oDCpodielbytspoluvl).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "podielbytspoluvl");
            ((VO.Control)ShareNonDwellingEdit1).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "podielnebyt1");
            ((VO.Control)ShareNonDwellingEdit).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "podielnebyt");
            ((VO.Control)oDCpodielnebytspoluvl).Value = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "podielnebytspoluvl");
            ((VO.Control)oDCoslob).Value = XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "oslob"));
            return XSharp.__Usual._NIL;
        }
        finally
        {
            // Writes the possibly defaulted server back into the caller's argument array,
            // following the Clipper by-reference convention; this is skipped when no argument was
            // passed.
            if (!(an < 1))
                x[0] = pserver;
        }
    }

    /// <summary>
    /// Saves the editor row after validation, closes the window and reopens the browser at the same
    /// record. A date error or a missing area returns early and leaves the window open.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override XSharp.__Usual OK(params XSharp.__Usual[] x)
    {
        // The record number is captured before saving, because the browser is reopened at this
        // number after the window closes.
        XSharp.__Usual nRecnum = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO");
        string cCesta = "";
        string cSqlString = "";
        XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "Info", "OK", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "Name"));
        // An exemption date is rejected only when it is filled in and earlier than 01.01.1900, as
        // parsed by CToD in the current date format. An empty date passes.
        if (XSharp.__Usual.__InexactNotEquals(((VO.Control)oDCdat_oslob).Value, XSharp.RT.Functions.CToD("")) && ((XSharp.__Date) ((VO.Control)oDCdat_oslob).Value) < XSharp.RT.Functions.CToD("01.01.1900"))
        {
            XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
            UTILDZN.Functions.OZT(XSharp.RT.Functions.DToC((XSharp.__Date) ((VO.Control)oDCdat_oslob).Value), "Nesprávny dátum");
            return XSharp.__Usual._NIL;
        }
        else
        {
            if (XSharp.__Usual.__InexactNotEquals(((VO.Control)oDCexp_doba).Value, XSharp.RT.Functions.CToD("")) && ((XSharp.__Date) ((VO.Control)oDCexp_doba).Value) < XSharp.RT.Functions.CToD("01.01.1900"))
            {
                XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
                UTILDZN.Functions.OZT(XSharp.RT.Functions.DToC((XSharp.__Date) ((VO.Control)oDCexp_doba).Value), "Nesprávny dátum");
                return XSharp.__Usual._NIL;
            }
            else
            {
                // The cadastral area number must be present; both NIL and an empty value stop the
                // save.
                if (XSharp.__Usual.__InexactEquals(((VO.Control)oDCcisku).Value, XSharp.__Usual._NIL) || XSharp.RT.Functions.Empty(((VO.Control)oDCcisku).Value))
                {
                    XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
                    UTILDZN.Functions.OZT("Upozornenie", "Nezadané KÚ");
                    return XSharp.__Usual._NIL;
                }
                else
                {
                    cCesta = XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCulicac).Value);
                    if (Global.Functions.G_CISULIC && !XSharp.RT.Functions.Empty(cCesta) && XSharp.RT.Functions.AScan(Global.Functions.A_CISULIC, cCesta) == 0u)
                    {
                        cSqlString = "Zadaná ulica neexistuje v číselníku ulíc!\r\n";
                        cSqlString = cSqlString + "Ulicu je nutné vybrať z číselníka ulíc!";
                        XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
                        UTILDZN.Functions.OZT("Upozornenie", cSqlString);
                    }
                    // When the save fails, SaveChanges has already rolled back. The window is
                    // still closed, but the browser is not reopened.
                    if (!(bool) SaveChanges())
                    {
                        XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
                        this.EndWindow(true);
                        return XSharp.__Usual._NIL;
                    }
                    else
                    {
                        // After a successful save the clock window and oInfoKataster are hidden,
                        // and the browser reopens at the recorded record.
                        BolaZmena = false;
                        XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
                        XSharp.RT.Functions.__InternalSend(Global.Functions.oInfoKataster, "hide");
                        this.EndWindow(true);
                        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oAktBrowser), "ReOpenDzNOkno", nRecnum);
                        return XSharp.__Usual._NIL;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Closes the editor. It may ask to drop pending edits, and it deletes a row that
    /// Rôzne_Nová_veta inserted if the user leaves while the browser is still on it.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Opustiť(params XSharp.__Usual[] x)
    {
        XSharp.__Usual nRecnum = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO");
        VO.TextBox oMsgBox;
        string cSqlString = "";
        // With pending edits, the user must confirm; "yes" rolls back the Owner's transaction,
        // anything else keeps the window open.
        if (BolaZmena)
        {
            oMsgBox = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oMsgBox.Type = 36;
            if (oMsgBox.Show() == 6) // IDYES
            {
                XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback");
            }
            else
            {
                return XSharp.__Usual._NIL;
            }
        }
        XSharp.RT.Functions.__InternalSend(Global.Functions.oInfoKataster, "hide");
        // The delete applies only when a timestamp was handed over and the browser's current row
        // has that same tmst. It also requires A_INS='_INS', and SaveChanges sets A_INS to G_ROK,
        // so a row saved once is not removed here.
        if (!XSharp.RT.Functions.Empty(P_InsertTimestamp) && (XSharp.__Usual) P_InsertTimestamp == XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "tmst"))
        {
            cSqlString = "delete from " + Global.Functions.G_DBBYT + " where tmst='" + P_InsertTimestamp + "' and A_INS='_INS'";
            // If the delete fails, the shell rolls back and the editor stays open with
            // P_InsertTimestamp unchanged.
            if (!(bool) XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "StmtExec", cSqlString))
            {
                XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "Rollback");
                return XSharp.__Usual._NIL;
            }
            XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "Commit");
            // After the delete, the shell window's maximize, minimize and system-menu controls are
            // re-enabled, and the browser reopens at record 1.
            XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "EnableMaxBox", true);
            XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "EnableMinBox", true);
            XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "EnableSystemMenu", true);
            P_InsertTimestamp = "";
            BolaZmena = false;
            this.EndWindow(true);
            XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oAktBrowser), "ReOpenDzNOkno", 1);
        }
        else
        {
            this.EndWindow(true);
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Chooses the window's mode. Without uExtra it becomes a list: the street-split and
    /// parcel-piece controls are removed or hidden, the browser gets the standard style, and
    /// Z3_UPDATEMENU is used. With uExtra it becomes the editor over that window, with UHRMENU and
    /// the combined parcela hidden.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
    {
        int an = x == null ? 0 : x.Length;
        XSharp.__Usual oWindow = an < 1 ? XSharp.__Usual._NIL : x[0];
        XSharp.__Usual iCtlID = an < 2 ? XSharp.__Usual._NIL : x[1];
        XSharp.__Usual oServer = an < 3 ? XSharp.__Usual._NIL : x[2];
        XSharp.__Usual uExtra = an < 4 ? XSharp.__Usual._NIL : x[3];
        // The system menu is disabled in both modes, so the window is closed through its own menu
        // handlers such as OK and Opustiť.
        this.EnableSystemMenu(false);
        if (XSharp.__Usual.__InexactEquals(uExtra, XSharp.__Usual._NIL))
        {
            // In list mode both street-split controls are destroyed regardless of G_CISULIC. The
            // combined oDCparcela stays visible there.
            oDCcisul.Destroy();
            oDCulicac.Destroy();
            ((VO.Control)oDCparc).Hide();
            ((VO.Control)oDCparc1).Hide();
            ((VO.Control)oDCparc2).Hide();
            XSharp.RT.Functions.__InternalSend(Browser, "SetStandardStyle", 0);
            this.Menu = new XSharp.__Usual((object) new Z3_UPDATEMENU());
        }
        else
        {
            oAktBrowser = XSharp.__Usual.ToObject(uExtra);
            this.ViewAs(ControlSymbols._formview);
            this.Menu = new XSharp.__Usual((object) new UHRMENU());
            // Other methods depend on this exact caption. PreValidate compares it exactly,
            // MouseButtonDoubleClick looks for "oprava" in it, and StavRiadok keeps the bracketed
            // text.
            this.Caption = "[Vyrub-oprava]";
            // Only the street form matching G_CISULIC survives; NaplnVyrubOkno and SaveChanges
            // choose their controls by the same flag.
            if (Global.Functions.G_CISULIC)
            {
                oDCulica.Destroy();
            }
            else
            {
                oDCcisul.Destroy();
                oDCulicac.Destroy();
            }
            ((VO.Control)oDCparcela).Hide();
            // The controls are filled only after oAktBrowser is set, because NaplnVyrubOkno reads
            // its row from that browser's server.
            NaplnVyrubOkno();
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Recomputes the tax fields in the controls from r16a, perc_znizenie, r23a and uhrp_dan, and
    /// returns the new TaxEdit value. Nothing reaches the table until SaveChanges. For example,
    /// r16a 200, percent 25 and paid 50 give r23a 50, tax 150, increased 100 and spolu 100, leaving
    /// aside any change EuroOdsekni makes.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu", "CelkPrepocet" })]
    public virtual XSharp.__Usual PrepocetDane(params XSharp.__Usual[] x)
    {
        int an = x == null ? 0 : x.Length;
        XSharp.__Usual BezZapisu = an < 1 ? XSharp.__Usual._NIL : x[0];
        XSharp.__Usual CelkPrepocet = an < 2 ? XSharp.__Usual._NIL : x[1];
        ((VO.Control)Row16aEdit).Value = UTILDZN.Functions.EuroOdsekni(((VO.Control)Row16aEdit).Value);
        // r23a is derived only for a positive percentage. With 0, the r23a already in the control,
        // entered or loaded, is kept and subtracted.
        if (((VO.Control)oDCperc_znizenie).Value > 0)
        {
            ((VO.Control)Row23aEdit).Value = ((VO.Control)Row16aEdit).Value / 100 * ((VO.Control)oDCperc_znizenie).Value;
        }
        ((VO.Control)TaxEdit).Value = UTILDZN.Functions.EuroOdsekni(((VO.Control)Row16aEdit).Value - ((VO.Control)Row23aEdit).Value);
        ((VO.Control)IncreasedTaxEdit).Value = ((VO.Control)TaxEdit).Value - ((VO.Control)PaidTaxEdit).Value;
        ((VO.Control)oDCspolu).Value = UTILDZN.Functions.EuroOdsekni(((VO.Control)IncreasedTaxEdit).Value);
        // The returned value is the one CelkPrepocet and Kontrola compare with the stored tax.
        return ((VO.Control)TaxEdit).Value;
    }

    /// <summary>
    /// In the editor, each validation pass capitalizes the first character of the trimmed street
    /// text, recomputes the tax and marks the row changed. For example, "main street" becomes "Main
    /// street".
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override XSharp.__Usual PreValidate(params XSharp.__Usual[] x)
    {
        base.PreValidate();
        // A row with rodcis 0 or NIL is treated as having no taxpayer, and nothing is recomputed
        // for it.
        if (XSharp.__Usual.__InexactEquals(((VO.Control)oDCRodCis).Value, 0) || XSharp.__Usual.__InexactEquals(((VO.Control)oDCRodCis).Value, XSharp.__Usual._NIL))
        {
            return XSharp.__Usual._NIL;
        }
        // ak je to vyr-oprava, tak prva ulica je vzdy velkym pismenom
        if (XSharp.__Usual.__InexactEquals(this.Caption, "[Vyrub-oprava]"))
        {
            ((VO.TextControl)oDCulica).CurrentText = XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(XSharp.Core.Functions.AllTrim((string) ((VO.TextControl)oDCulica).CurrentText), 1, 1)) + XSharp.RT.Functions.SubStr(XSharp.Core.Functions.AllTrim((string) ((VO.TextControl)oDCulica).CurrentText), 2);
            // Because BolaZmena is set whenever this runs, any validation in the editor makes
            // later navigation and Opustiť treat the row as edited.
            PrepocetDane();
            BolaZmena = true;
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Inserts a new row and opens it in an editor. The next rodcis1 is 0 when the current
    /// selection is empty, otherwise its maximum plus one, so existing values 0, 1 and 2 give 3.
    /// InsVyrub returns the new row's timestamp, or empty on failure.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Nová_veta(params XSharp.__Usual[] x)
    {
        string cSql = "";
        XSharp.__Usual cParam;
        int nPocet;
        int nCisto;
        // Owner.ZistiWhere returns the WHERE part of the server's SQLString, so both the count and
        // the maximum are taken over the rows the list currently shows.
        cParam = XSharp.RT.Functions.__InternalSend(this.Owner, "ZistiWhere", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "SQLString"));
        XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "Info", "Vyrub", "Nová veta");
        XSharp.RT.Functions.__InternalSend(this.Owner, "ZistiIdentUdaje", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "ks"));
        nPocet = (int) UTILDZN.Functions.SelectPocet(Global.Functions.G_FORMAT[0], cParam);
        if (nPocet == 0)
        {
            nCisto = 0;
        }
        else
        {
            nCisto = (int) UTILDZN.Functions.SelectValueNumeric(Global.Functions.G_FORMAT[0], "Max(rodcis1) as maxrodc", cParam);
            nCisto = nCisto + 1;
        }
        cSql = (string) GardaFen.Functions.InsVyrub(nCisto);
        // The result is stored before the emptiness check; it is passed on to the editor by
        // Rôzne_Oprava and lets Opustiť remove the row again.
        P_InsertTimestamp = cSql;
        // An empty result means the insert did not happen; the Owner's transaction is rolled back
        // and no editor opens.
        if (XSharp.RT.Functions.Len(cSql) == 0u)
        {
            XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
            XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback");
        }
        else
        {
            XSharp.RT.Functions.__InternalSend(this.Owner, "Commit");
            // The list is reopened on the new timestamp before the editor is created, so the
            // editor's browser is positioned on the inserted row.
            UTILDZN.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, cSql, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual((object) this));
            Rôzne_Oprava();
            XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Opens an editor window for the current row of this list, unless the selection is empty (both
    /// BOF and EOF).
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Oprava(params XSharp.__Usual[] x)
    {
        if ((bool) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "BOF") && (bool) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "EOF"))
        {
            UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
            return XSharp.__Usual._NIL;
        }
        object oVyrubOkno = new VyrubOkno(this.Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual((object) this));
        // The pending insert timestamp moves to the editor and is cleared here, so only that
        // editor's Opustiť can delete the inserted row.
        XSharp.RT.Functions.IVarPut(oVyrubOkno, "P_InsertTimestamp", P_InsertTimestamp);
        P_InsertTimestamp = "";
        XSharp.RT.Functions.IVarPut(oVyrubOkno, "Size", new XSharp.__Usual((object) Global.Functions.G_POPL_SIZE));
        XSharp.RT.Functions.IVarPut(oVyrubOkno, "Origin", new XSharp.__Usual((object) new VO.Point(1, 1)));
        // The editor's controls are unlocked before it is shown. Its status call passes this list
        // window, so it is the list's caption that gets refreshed.
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oVyrubOkno), "EnableVyrub");
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oVyrubOkno), "show");
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oVyrubOkno), "StavRiadok", new XSharp.__Usual((object) this));
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Writes all editor controls into the row whose tmst the server reports, in one UPDATE on
    /// G_FORMAT[0] sent through Owner.StmtExec. On failure it rolls back and returns false.
    /// Otherwise it may log to the journal, commits and returns true.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual XSharp.__Usual SaveChanges(params XSharp.__Usual[] x)
    {
        int an = x == null ? 0 : x.Length;
        XSharp.__Usual pserver = an < 1 ? XSharp.__Usual._NIL : x[0];
        try
        {
            string cSqlString = "";
            if (XSharp.__Usual.__InexactEquals(pserver, XSharp.__Usual._NIL))
            {
                pserver = XSharp.RT.Functions.IVarGet(oAktBrowser, "server");
            }
            // Taken before the UPDATE: true when the server's stored p_dan differs from TaxEdit.
            // The stored value is also passed to P_Zurnal as the old amount.
            bool lPrepocet = !(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "p_dan") == ((VO.Control)TaxEdit).Value);
            cSqlString = "update " + (string) Global.Functions.G_FORMAT[0] + " set ";
            cSqlString = cSqlString + "rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCrodcis1).Value));
            // The street is rebuilt as the name and the number joined by one space, so "Main
            // Street" and "12a" give "Main Street 12a". An empty number leaves a trailing space.
            if (Global.Functions.G_CISULIC)
            {
                cSqlString = cSqlString + ",ulica='" + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCulicac).Value)) + " " + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCcisul).Value));
            }
            else
            {
                cSqlString = cSqlString + ",ulica='" + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCulica).Value));
            }
            // supis is written left-padded with spaces to 9 characters, so "12" is stored as seven
            // spaces followed by "12".
            cSqlString = cSqlString + "',supis='" + XSharp.Core.Functions.Space((uint) (9 - (int) XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCsupis).Value)))) + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCsupis).Value));
            cSqlString = cSqlString + "',cisku='" + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCcisku).Value));
            cSqlString = cSqlString + "',nazku='" + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)NameKuCombo).Value));
            // parcela is written unquoted from the three pieces in the same 5+3+1 layout that
            // NaplnVyrubOkno splits.
            cSqlString = (string) ((XSharp.__Usual) cSqlString + ((XSharp.__Usual) "',parcela=" + UTILDZN.Functions.rightJustify(((VO.Control)oDCparc).Value, 5) + UTILDZN.Functions.rightJustify(((VO.Control)oDCparc1).Value, 3, "0") + ((VO.Control)oDCparc2).Value));
            cSqlString = cSqlString + ",cisbytu='" + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCCisBytu).Value));
            cSqlString = cSqlString + "',popis='" + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCpopis).Value));
            cSqlString = cSqlString + "',parcela1='" + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCparcela1).Value));
            // Numbers are printed with Str at a fixed width and decimals, then trimmed, and any
            // comma becomes a dot so SQL sees a decimal point. For example "12,50" becomes 12.50.
            cSqlString = cSqlString + "',r15a=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)Row15aEdit).Value, 12, 2)), ",", ".");
            cSqlString = cSqlString + ",podielbyt=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCpodielbyt).Value));
            cSqlString = cSqlString + ",podielbyt1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCpodielbyt1).Value));
            cSqlString = cSqlString + ",podielbytspoluvl=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCpodielbytspoluvl).Value));
            cSqlString = cSqlString + ",r15b=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)Row15bEdit).Value, 12, 2)), ",", ".");
            // The three non-dwelling share fields are written with zero decimals; the dwelling
            // share fields use Str's default format.
            cSqlString = cSqlString + ",podielnebyt=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)ShareNonDwellingEdit).Value, 7, 0)), ",", ".");
            cSqlString = cSqlString + ",podielnebyt1=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)ShareNonDwellingEdit1).Value, 7, 0)), ",", ".");
            cSqlString = cSqlString + ",podielnebytspoluvl=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCpodielnebytspoluvl).Value, 7, 0)), ",", ".");
            cSqlString = cSqlString + ",r16a=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)Row16aEdit).Value, 12, 2)), ",", ".");
            cSqlString = cSqlString + ",perc_znizenie=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCperc_znizenie).Value, 6, 2)), ",", ".");
            cSqlString = cSqlString + ",poc_mesiacov=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCpoc_mesiacov).Value));
            cSqlString = cSqlString + ",r23a=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)Row23aEdit).Value, 14, 2)), ",", ".");
            cSqlString = cSqlString + ",p_dan=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)TaxEdit).Value, 14, 2)), ",", ".");
            cSqlString = cSqlString + ",zvysp_dan=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)IncreasedTaxEdit).Value, 14, 2)), ",", ".");
            cSqlString = cSqlString + ",uhrp_dan=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)PaidTaxEdit).Value, 14, 2)), ",", ".");
            cSqlString = cSqlString + ",spolu=" + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCspolu).Value, 14, 2)), ",", ".");
            cSqlString = cSqlString + ",lv=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)LvEdit).Value));
            cSqlString = cSqlString + ",el=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCEL).Value));
            cSqlString = cSqlString + ",roknadobud=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCroknadobud).Value));
            cSqlString = cSqlString + ",dovulavy='" + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)oDCdovulavy).Value));
            // dat_osl_od goes in as quoted text from AsString, while dat_oslob and exp_doba below
            // use DToC or blanks.
            cSqlString = cSqlString + "',dat_osl_od='" + SqlText(XSharp.RT.Functions.AsString(((VO.Control)oDCdat_osl_od).Value));
            cSqlString = cSqlString + "',oslob='" + SqlText((string) ((VO.Control)oDCoslob).Value);
            cSqlString = cSqlString + "',druh='" + SqlText((string) ((VO.Control)oDCdruh).Value);
            cSqlString = cSqlString + "',osl_roky=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCosl_roky).Value));
            // An empty exemption date is stored as ten spaces, not as NULL. Any other date uses
            // DToC in the current date format.
            if ((XSharp.__Date) ((VO.Control)oDCdat_oslob).Value == XSharp.__Date.NullDate())
            {
                cSqlString = cSqlString + ",dat_oslob='" + XSharp.Core.Functions.Space(10u);
            }
            else
            {
                cSqlString = cSqlString + ",dat_oslob='" + XSharp.RT.Functions.DToC((XSharp.__Date) ((VO.Control)oDCdat_oslob).Value);
            }
            cSqlString = cSqlString + "',pocosl=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.Control)oDCPocosl).Value));
            if ((XSharp.__Date) ((VO.Control)oDCexp_doba).Value == XSharp.__Date.NullDate())
            {
                cSqlString = cSqlString + ",exp_doba='" + XSharp.Core.Functions.Space(10u);
            }
            else
            {
                cSqlString = cSqlString + ",exp_doba='" + XSharp.RT.Functions.DToC((XSharp.__Date) ((VO.Control)oDCexp_doba).Value);
            }
            cSqlString = cSqlString + "',pozn='" + SqlText(XSharp.Core.Functions.AllTrim((string) ((VO.Control)NoteEdit).Value));
            // A_INS is set to G_ROK on every save. This is why Opustiť, which deletes only rows
            // with A_INS='_INS', no longer removes a row once it has been saved.
            cSqlString = cSqlString + "',A_INS='" + Global.Functions.G_ROK + "'";
            // The row is identified only by the server's tmst; the controls' rodcis is not part of
            // the condition.
            cSqlString = (string) ((XSharp.__Usual) cSqlString + ((XSharp.__Usual) " where tmst='" + XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "tmst") + "'"));
            bool lOk = (bool) XSharp.RT.Functions.__InternalSend(this.Owner, "StmtExec", cSqlString);
            if (!lOk)
            {
                XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback");
                return false;
            }
            // The journal is written only when the row was marked changed and the tax differs from
            // the stored value. A negative rodcis is logged with flag "*", others with "M",
            // together with the new and old tax.
            if (BolaZmena)
            {
                if (lPrepocet)
                {
                    if (((VO.Control)oDCRodCis).Value < 0)
                    {
                        XSharp.RT.Functions.__InternalSend(this.Owner, "P_Zurnal", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "tmst"), Global.Functions.CCODE, ((VO.Control)oDCRodCis).Value, "U", "*", "Vyrub", ((VO.Control)TaxEdit).Value, XSharp.__Usual._NIL, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "p_dan"));
                    }
                    else
                    {
                        XSharp.RT.Functions.__InternalSend(this.Owner, "P_Zurnal", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "tmst"), Global.Functions.CCODE, ((VO.Control)oDCRodCis).Value, "U", "M", "Vyrub", ((VO.Control)TaxEdit).Value, XSharp.__Usual._NIL, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pserver), "p_dan"));
                    }
                }
                BolaZmena = false;
            }
            // Commit follows both the UPDATE and the journal call, so the two are committed
            // together.
            XSharp.RT.Functions.__InternalSend(this.Owner, "Commit");
            return true;
        }
        finally
        {
            if (!(an < 1))
                x[0] = pserver;
        }
    }

    /// <summary>
    /// Outside the editor, whose caption contains "oprava", a double click switches between form
    /// and browse views. In the editor it does nothing.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oMouseEvent" })]
    public override XSharp.__Usual MouseButtonDoubleClick(params XSharp.__Usual[] x)
    {
        int an = x == null ? 0 : x.Length;
        XSharp.__Usual oMouseEvent = an < 1 ? XSharp.__Usual._NIL : x[0];
        bool lastform = (XSharp.__Symbol) CurrentView == ControlSymbols._browseview;
        if (XSharp.Core.Functions.At("oprava", (string) this.Caption) < 1u)
        {
            if (!lastform)
            {
                Rôzne_Riadok();
            }
            else
            {
                Rôzne_Obraz();
            }
        }
        return new XSharp.__Usual((object) this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Obraz(params XSharp.__Usual[] x)
    {
        this.ViewAs(ControlSymbols._formview);
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// Switches to browse view, first hiding oInfoKataster when G_DANZNEHN is set.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Riadok(params XSharp.__Usual[] x)
    {
        if (Global.Functions.G_DANZNEHN)
        {
            XSharp.RT.Functions.__InternalSend(Global.Functions.oInfoKataster, "hide");
        }
        this.ViewAs(ControlSymbols._browseview);
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// Steps back one row unless already on record 1, refreshes the caption, and puts focus back on
    /// the browser in browse view.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Späť(params XSharp.__Usual[] x)
    {
        if (!XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "RECNO"), 1))
        {
            XSharp.RT.Functions.__InternalSend(Server, "Skip", -1);
        }
        StavRiadok();
        if ((XSharp.__Symbol) CurrentView == ControlSymbols._browseview)
        {
            XSharp.RT.Functions.__InternalSend(Browser, "SetFocus");
        }
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// Moves to the first row and refreshes the caption's record position.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Začiatok_súboru(params XSharp.__Usual[] x)
    {
        XSharp.RT.Functions.__InternalSend(Server, "GoTop");
        StavRiadok();
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// Moves to the last row and refreshes the caption's record position.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Koniec_súboru(params XSharp.__Usual[] x)
    {
        XSharp.RT.Functions.__InternalSend(Server, "GoBottom");
        StavRiadok();
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// Steps forward unless recno equals the record count, then refreshes the caption and refocuses
    /// the browser in browse view.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Dopredu(params XSharp.__Usual[] x)
    {
        if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "recno"), XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "RECCOUNT")))
        {
            return new XSharp.__Usual((object) this);
        }
        else
        {
            XSharp.RT.Functions.__InternalSend(Server, "Skip");
            StavRiadok();
            if ((XSharp.__Symbol) CurrentView == ControlSymbols._browseview)
            {
                XSharp.RT.Functions.__InternalSend(Browser, "SetFocus");
            }
        }
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// Passes the field to describe: the browser's current column in browse view, otherwise the
    /// last field that got focus, as recorded by EditFocusChange.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Info(params XSharp.__Usual[] x)
    {
        UTILDZN.Functions.InfoSQL(new XSharp.__Usual((object) this), new XSharp.__Usual((object) Global.Functions.oShellOkno), XSharp.__Usual._NIL, (XSharp.__Symbol) CurrentView == ControlSymbols._browseview ? XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Browser), "CurrentColumn")), "Name") : (XSharp.__Usual) Global.Functions.pFokusMenoDBFPrem);
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// Opens the journal through oEvidOkno. The key is the id column for the G_DBUHRADY table and
    /// tmst for any other table; the table names are compared in lower case.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Žurnál_práce(params XSharp.__Usual[] x)
    {
        if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "name")), XSharp.Core.Functions.Lower(Global.Functions.G_DBUHRADY)))
        {
            XSharp.RT.Functions.__InternalSend(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "id"));
        }
        else
        {
            XSharp.RT.Functions.__InternalSend(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "tmst"));
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Fills one column with a value or expression for every row the list's WHERE selects, using a
    /// single SQL UPDATE. The column comes from the focused field or browser column. The user must
    /// confirm twice, and the list or window is reopened afterwards.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Vyplň(params XSharp.__Usual[] x)
    {
        string cMenoPola = "";
        string cPodmVypln = "";
        XSharp.__Usual _lastform = (XSharp.__Symbol) CurrentView == ControlSymbols._browseview;
        string cUpdate = "";
        XSharp.__Usual cSQLString = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "SQLString");
        string cWhere = "";
        XSharp.__Usual cNazov = this.Caption;
        // VyplnBUTTON is preset to "END", so if the fill dialog leaves it unchanged, the check
        // after show treats that as a cancel.
        Global.Functions.VyplnBUTTON = "END";
        cMenoPola = (string) UTILDZN.Functions.ZistiMenoPola(new XSharp.__Usual((object) this));
        // The G_DBUHRADY table and the RODCIS, PRIEZVISKO, KS and POCET columns are refused
        // outright. P_DAN needs an extra yes because it holds the computed tax.
        if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "Name")), XSharp.Core.Functions.Upper(Global.Functions.G_DBUHRADY)))
        {
            UTILDZN.Functions.OZT(cMenoPola, (XSharp.__Usual) "Tabuľku " + XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "Name") + " nie je možné meniť príkazom Vyplň");
            return XSharp.__Usual._NIL;
        }
        else if ((cMenoPola == "RODCIS") || (cMenoPola == "PRIEZVISKO") || (cMenoPola == "KS") || (cMenoPola == "POCET"))
        {
            UTILDZN.Functions.OZT(cMenoPola, "Položku nie je možné meniť príkazom Vyplň");
            return XSharp.__Usual._NIL;
        }
        else if ((cMenoPola == "P_DAN"))
        {
            if (!(bool) UTILDZN.Functions.OznamOtazka(cMenoPola, "Položka obsahuje vypočítanú daň, chceš ju naozaj vyplniť zadaným výrazom?"))
            {
                return XSharp.__Usual._NIL;
            }
        }
        // The field type is read before the dialog opens; a "C" type makes the value quoted in the
        // UPDATE.
        XSharp.__Usual cType = XSharp.RT.Functions.__InternalSend(Server, "FIELDInfo", 2, cMenoPola);
        object oVyplnOkno = new VyplnOkno(new XSharp.__Usual((object) Global.Functions.oShellOkno));
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oVyplnOkno), "SetText", cMenoPola);
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oVyplnOkno), "show");
        if (Global.Functions.VyplnBUTTON == "END")
        {
            return XSharp.__Usual._NIL;
        }
        // PodmVypln takes three forms. A leading "&" means the rest is evaluated at runtime and
        // its result used. A leading "(" means the text up to the first ")" is used, so "(abc)"
        // gives abc. Anything else is used as written.
        if (XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 1, 1) == "&")
        {
            cPodmVypln = (string) XSharp.RT.Functions.Evaluate(XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 2));
        }
        else if (XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 1, 1) == "(")
        {
            cPodmVypln = XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 2, (int) XSharp.Core.Functions.At(")", Global.Functions.PodmVypln) - 2);
        }
        else
        {
            cPodmVypln = Global.Functions.PodmVypln;
        }
        object oTextBox;
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.PodmVypln, "Euro"))
        {
            oTextBox = new VO.TextBox(new XSharp.__Usual((object) Global.Functions.oShellOkno), "Prepočet pola " + cMenoPola + " na Euro", (XSharp.__Usual) "Zaokrúhlenie:" + XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_Zaokruhlenie") + " Počet miest:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_PocetMiest"))) + " - Pokračovať ?");
        }
        else
        {
            oTextBox = new VO.TextBox(new XSharp.__Usual((object) Global.Functions.oShellOkno), "Vyplnenie poľa výrazom " + cPodmVypln, "Pokračovať ?");
        }
        // The confirmation box must return 6 to go on; any other answer leaves the table
        // untouched.
        XSharp.RT.Functions.IVarPut(oTextBox, "Type", 36);
        if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oTextBox), "show"), 6)) // IDYES
        {
            return XSharp.__Usual._NIL;
        }
        cUpdate = (string) ((XSharp.__Usual) "UPDATE " + XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "NAME") + " set ");
        cUpdate = cUpdate + cMenoPola + "=";
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.PodmVypln, "Euro"))
        {
            if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_Zaokruhlenie"), "M"))
            {
                // Rounding "M" uses SQL round with E_PocetMiest places. "D" and "H" scale by 100,
                // 1000 or 10000 for 2, 3 or 4 places.
                cUpdate = cUpdate + "round(" + cMenoPola + "/30.126," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_PocetMiest"))) + ")";
            }
            else if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_Zaokruhlenie"), "D"))
            {
                if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_PocetMiest"), 2))
                {
                    // "D" truncates: a value of 100 gives 100/30.126 ≈ 3.3194, which scales to
                    // 331.94, becomes 331 as an int and ends as 3.31.
                    cUpdate = cUpdate + "convert(int,(" + cMenoPola + "/30.126)*100)/100.00";
                }
                else if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_PocetMiest"), 3))
                {
                    cUpdate = cUpdate + "convert(int,(" + cMenoPola + "/30.126)*1000)/1000.00";
                }
                else if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_PocetMiest"), 4))
                {
                    cUpdate = cUpdate + "convert(int,(" + cMenoPola + "/30.126)*10000)/10000.00";
                }
            }
            else if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_Zaokruhlenie"), "H"))
            {
                if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_PocetMiest"), 2))
                {
                    // "H" adds 1 after scaling, then truncates: 331.94 becomes 332.94, then 332,
                    // then 3.32.
                    cUpdate = cUpdate + "convert(int,((" + cMenoPola + "/30.126)*100)+1)/100.00";
                }
                else if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_PocetMiest"), 3))
                {
                    cUpdate = cUpdate + "convert(int,((" + cMenoPola + "/30.126)*1000)+1)/1000.00";
                }
                else if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oVyplnOkno, "E_PocetMiest"), 4))
                {
                    cUpdate = cUpdate + "convert(int,((" + cMenoPola + "/30.126)*10000)+1)/10000.00";
                }
            }
        }
        else
        {
            // For a text column the fill expression is wrapped in quotes; numeric and other
            // columns take it as raw SQL.
            if (XSharp.__Usual.__InexactEquals(cType, "C"))
            {
                cUpdate = cUpdate + "'";
            }
            cUpdate = cUpdate + cPodmVypln;
            if (XSharp.__Usual.__InexactEquals(cType, "C"))
            {
                cUpdate = cUpdate + "'";
            }
        }
        cUpdate = cUpdate + " ";
        cWhere = (string) XSharp.RT.Functions.__InternalSend(this.Owner, "ZistiWhere", cSQLString);
        // Without a WHERE part from ZistiWhere, the UPDATE has no condition and changes every row
        // of the table.
        if (XSharp.RT.Functions.Len(cWhere) != 0u)
        {
            cUpdate = cUpdate + "where " + cWhere;
        }
        Global.Functions.oInfoOkno.info("Vyplň:" + cMenoPola, "[" + cPodmVypln + "]");
        bool lOk = (bool) XSharp.RT.Functions.__InternalSend(this.Owner, "StmtExec", cUpdate, false);
        ((VO.Window) Global.Functions.oInfoOkno).Hide();
        if (!lOk)
        {
            // A failed statement is shown in full to the user, then rolled back.
            this.WarningMessage("Chybný výraz", cUpdate);
            XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback");
            return XSharp.__Usual._NIL;
        }
        XSharp.RT.Functions.__InternalSend(this.Owner, "Commit");
        ((VO.Window) Global.Functions.oInfoOkno).Hide();
        // When JePomocna returns something for the caption, the Owner reopens this window at its
        // RODCIS. Otherwise the window closes and the list is reopened only if the shell has no
        // object for the lower-cased table name.
        if (!XSharp.RT.Functions.Empty(UTILDZN.Functions.JePomocna(cNazov)))
        {
            XSharp.RT.Functions.__InternalSend(this.Owner, "ReopenOkno", new XSharp.__Usual((object) this), XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "RODCIS"));
        }
        else
        {
            this.EndWindow(true);
            if (!(bool) XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "JeObjekt", XSharp.Core.Functions.Lower((string) Global.Functions.G_FORMAT[0])))
            {
                Z23_pelnevik.Functions.F_OpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, true, XSharp.__Usual._NIL, _lastform);
            }
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Searches through FindRecord. In form view, focus on one of the listed search helper fields,
    /// or on a field starting with "SINGLE_", stops the search with a hint; browse view always
    /// searches.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Hľadaj(params XSharp.__Usual[] x)
    {
        XSharp.__Usual _lastform = (XSharp.__Symbol) CurrentView == ControlSymbols._browseview;
        XSharp.__Usual laFields = new XSharp.__Array(new XSharp.__Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!(bool) _lastform && (XSharp.RT.Functions.AScanExact((XSharp.__Array) laFields, XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
        {
            UTILDZN.Functions.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
            return XSharp.__Usual._NIL;
        }
        else
        {
            XSharp.RT.Functions.__InternalSend(Browser, "SetFocus");
            UTILDZN.Functions.FindRecord(new XSharp.__Usual((object) this), Server);
        }
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// Filters through UTILDZN._Filter using the same focus check as _Hľadaj, but a bad field only
    /// sets the error flag passed along. On success, an open oVymerOkno is closed and the list
    /// reopened; the listview refresh runs either way.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Filter(params XSharp.__Usual[] x)
    {
        XSharp.__Usual _lastform = (XSharp.__Symbol) CurrentView == ControlSymbols._browseview;
        XSharp.__Usual laFields = new XSharp.__Array(new XSharp.__Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        bool ll_Chyba = false;
        if (!(bool) _lastform && (XSharp.RT.Functions.AScanExact((XSharp.__Array) laFields, XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
        {
            UTILDZN.Functions.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
            ll_Chyba = true;
        }
        XSharp.RT.Functions.__InternalSend(Browser, "SetFocus");
        if ((bool) UTILDZN.Functions._Filter(this.Caption, XSharp.__Usual._NIL, ll_Chyba, new XSharp.__Usual((object) this)))
        {
            if ((object) Global.Functions.oVymerOkno != null)
            {
                XSharp.RT.Functions.__InternalSend(Global.Functions.oVymerOkno, "EndWindow", true);
                Global.Functions.oVymerOkno = null;
            }
            Z23_pelnevik.Functions.F_OpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, true, XSharp.__Usual._NIL, _lastform);
        }
        UTILDZN.Functions.InfoDokladyListview(Global.Functions.G_RODCIS);
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Sums the focused numeric column over the list's current WHERE with SQL SUM and shows the
    /// total in SumaDlg. A non-numeric field stops with a notice.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Suma(params XSharp.__Usual[] x)
    {
        XSharp.__Usual nVratSuma = 0;
        XSharp.__Usual cMenoPola;
        string cParam = "";
        string cSqlString = "";
        object oIndex = null;
        int l1 = 0;
        Global.Functions.PodmSuma = "";
        // The field comes from the current browser column in browse view, or from the last focused
        // field in form view; it is also stored in PodmSuma.
        if ((XSharp.__Symbol) CurrentView == ControlSymbols._browseview)
        {
            Global.Functions.PodmSuma = (string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else if ((XSharp.__Symbol) CurrentView == ControlSymbols._formview)
        {
            Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
        }
        cMenoPola = Global.Functions.PodmSuma;
        if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(Server, "FIELDInfo", 2, Global.Functions.PodmSuma), "N"))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Nenumerické pole");
            return XSharp.__Usual._NIL;
        }
        cSqlString = (string) ((XSharp.__Usual) "select PoplSuma = SUM(" + cMenoPola + ") from ");
        cSqlString = (string) ((XSharp.__Usual) cSqlString + XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "NAME"));
        cParam = (string) XSharp.RT.Functions.__InternalSend(this.Owner, "ZistiWhere", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "SQLString"));
        if (XSharp.RT.Functions.Len(cParam) != 0u)
        {
            cSqlString = cSqlString + " where " + cParam;
        }
        XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "info", "Suma", cMenoPola);
        oIndex = new VO.SQLSelect(cSqlString, new XSharp.__Usual((object) Global.Functions.oSpojenie1));
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oIndex), "execute");
        XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide");
        if ((bool) UTILDZN.Functions.ShowSelError_xide(false, false, new XSharp.__Usual(oIndex)))
        {
            // A NIL PoplSuma, as SUM gives over no rows, leaves the total at 0.
            if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oIndex, "PoplSuma"), XSharp.__Usual._NIL))
            {
                nVratSuma = XSharp.RT.Functions.IVarGet(oIndex, "PoplSuma");
            }
        }
        else
        {
            // If the select fails, the rows of this window's server are added up one by one
            // instead. Notifications are suspended during the walk, and the original record is
            // restored afterwards.
            l1 = (int) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "REcNO");
            XSharp.RT.Functions.__InternalSend(Server, "gotop");
            XSharp.RT.Functions.__InternalSend(Server, "SuspendNotification");
            while (!(bool) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "EOF"))
            {
                nVratSuma = nVratSuma + XSharp.RT.Functions.__InternalSend(Server, "GetData", cMenoPola);
                XSharp.RT.Functions.__InternalSend(Server, "skip");
            }
            XSharp.RT.Functions.__InternalSend(Server, "goto", l1);
            XSharp.RT.Functions.__InternalSend(Server, "ResetNotification");
        }
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oIndex), "close");
        oIndex = null;
        object oSumaVyrub = new SumaDlg(new XSharp.__Usual((object) this));
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oSumaVyrub), "SetText", nVratSuma);
        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oSumaVyrub), "show");
        StavRiadok();
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// Sorts through F_Index and reopens the list when it succeeds. It returns false when the
    /// focused field cannot be used, using the same check as _Hľadaj, and true otherwise.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Index(params XSharp.__Usual[] x)
    {
        XSharp.__Usual _lastform = (XSharp.__Symbol) CurrentView == ControlSymbols._browseview;
        XSharp.__Usual laFields = new XSharp.__Array(new XSharp.__Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!(bool) _lastform && (XSharp.RT.Functions.AScanExact((XSharp.__Array) laFields, XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
        {
            UTILDZN.Functions.OZT("Nenastavená triediaca položka", "Nastav kurzor na položku, podľa ktorej chceš triediť!");
            return false;
        }
        else
        {
            XSharp.RT.Functions.__InternalSend(Browser, "SetFocus");
            if ((bool) UTILDZN.Functions.F_Index(this.Caption, new XSharp.__Usual((object) this)))
            {
                Z23_pelnevik.Functions.F_OpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, true, XSharp.__Usual._NIL, _lastform);
            }
        }
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Pokračuj(params XSharp.__Usual[] x)
    {
        UTILDZN.Functions._Pokračuj(new XSharp.__Usual((object) this));
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// G_TLACOPRAVA is cleared before printing starts, with the clock window shown during the call.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Tlač(params XSharp.__Usual[] x)
    {
        Global.Functions.G_TLACOPRAVA = false;
        XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "Info", "Tlač", "");
        TLAC.Functions.OpenTlacSQL(this.Caption, new XSharp.__Usual((object) this));
        XSharp.RT.Functions.__InternalSend(Global.Functions.oHodinyOkno, "Hide");
        return new XSharp.__Usual((object) this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pPocet" })]
    public virtual XSharp.__Usual _Návrat(params XSharp.__Usual[] x)
    {
        int an = x == null ? 0 : x.Length;
        XSharp.__Usual pPocet = an < 1 ? XSharp.__Usual._NIL : x[0];
        UTILDZN.Functions.F_Návrat(pPocet, new XSharp.__Usual((object) this));
        return new XSharp.__Usual((object) this);
    }

    /// <summary>
    /// Each time a control gains focus, its name is stored in pFokusMenoDBFPrem. _Suma, Rôzne_Info,
    /// _Hľadaj, _Filter and _Index read that name in form view.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override XSharp.__Usual EditFocusChange(params XSharp.__Usual[] x)
    {
        int an = x == null ? 0 : x.Length;
        XSharp.__Usual oEditFocusChangeEvent = an < 1 ? XSharp.__Usual._NIL : x[0];
        base.EditFocusChange(oEditFocusChangeEvent);
        if ((bool) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            Global.Functions.pFokusMenoDBFPrem = (string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "Name");
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Opens an InfoPanel titled "Help" showing the current table name, G_FORMAT[0], and replaces
    /// the global oInfoPanel with it.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual HelpPreOkno(params XSharp.__Usual[] x)
    {
        string cNapln = "";
        cNapln = (string) (Global.Functions.G_FORMAT[0] + "\r\n" + "\r\n");
        Global.Functions.oInfoPanel = new InfoPanel(new XSharp.__Usual((object) Global.Functions.oShellOkno));
        XSharp.RT.Functions.__InternalSend(Global.Functions.oInfoPanel, "napln", "Help", cNapln);
        XSharp.RT.Functions.__InternalSend(Global.Functions.oInfoPanel, "show");
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Copies the current row as a new row with a fresh timestamp, a positive rodcis and the next
    /// rodcis1. The copy goes through a scratch table &lt;table&gt;_KOPIA made by SELECT INTO,
    /// updated, inserted back and dropped. Any failed step rolls back and returns.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual KopiaZaznamu(params XSharp.__Usual[] x)
    {
        int nVs = 0;
        int nVs1 = 0;
        int nMaxi = 0;
        int nCountF = 0;
        string cRun = " ";
        string cSql = null;
        string cNewTmst = null;
        string cTmst = null;
        string cPriezvisko = null;
        string cPopis = " ";
        string cRok1 = Global.Functions.G_ROK_PREDCH;
        string cRok2 = Global.Functions.G_ROK_LAST;
        // The year pair shifts when G_ROK equals G_ROK_PREDCH: if both are N, cRok2 becomes N and
        // cRok1 becomes N-1.
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_ROK, cRok1))
        {
            cRok2 = cRok1;
            cRok1 = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Val(cRok1) - 1));
        }
        // rodcis is taken as an absolute value, so a negative source row is copied under the
        // positive number.
        nVs = (int) XSharp.RT.Functions.Abs(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "RODCIS"));
        nVs1 = (int) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "rodcis1");
        cTmst = (string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "tmst");
        cPriezvisko = XSharp.Core.Functions.AllTrim((string) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "priezvisko"));
        cPopis = cPriezvisko + ",VS=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs)) + ",VS1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs1));
        // For the one G_VERSION value tested here together with the VEREJDK table, the source row
        // comes from VEREJDK plus cRok1 for the same rodcis. If no such row exists, a notice is
        // shown and nothing changes.
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Vrakuňa") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            cTmst = (string) UTILDZN.Functions.SelectValueString("VEREJDK" + cRok1, "tmst", "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs)));
            if (XSharp.RT.Functions.Empty(cTmst))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Daňovník " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs)) + " nemá záznam v roku " + cRok1);
                return new XSharp.__Usual((object) this);
            }
            cPriezvisko = (string) UTILDZN.Functions.SelectValueString("VEREJDK" + cRok1, "priezvisko", "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs)));
            cPopis = cPriezvisko + ",VS=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs));
            if (!(bool) UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu z roku " + cRok1 + " - " + cPopis))
            {
                return XSharp.__Usual._NIL;
            }
            // In that mode, empty placeholder rows for the same rodcis are deleted and committed
            // first: rodcis1, p_dan, spolu and vymera all 0. This happens before the copy starts.
            cSql = "delete from " + (string) Global.Functions.G_FORMAT[0] + " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs)) + " and rodcis1=0 and  p_dan=0 and spolu=0 and vymera=0";
            if (!(bool) XSharp.RT.Functions.__InternalSend(this.Owner, "StmtExec", cSql))
            {
                XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback");
                return XSharp.__Usual._NIL;
            }
            XSharp.RT.Functions.__InternalSend(this.Owner, "commit");
        }
        else
        {
            if (!(bool) UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + cPopis))
            {
                return XSharp.__Usual._NIL;
            }
        }
        cNewTmst = (string) UTILDZN.Functions.ZistiTimeStamp();
        // The highest rodcis1 among rows with the same absolute rodcis is read; with a maximum of
        // 2 the copy gets rodcis1 3.
        nMaxi = (int) UTILDZN.Functions.SelectValueNumeric(Global.Functions.G_FORMAT[0], "max(rodcis1) as rodcis1", "abs(rodcis)=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs)));
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Vrakuňa") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // SELECT INTO creates the scratch table, so a <table>_KOPIA left over from an earlier
            // run makes this step fail and the copy stop.
            cRun = "select * into dbo." + (string) Global.Functions.G_FORMAT[0] + "_KOPIA from VEREJDK" + cRok1 + " where tmst='" + cTmst + "'";
            if (!(bool) XSharp.RT.Functions.__InternalSend(this.Owner, "StmtExec", cRun))
            {
                XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback");
                return XSharp.__Usual._NIL;
            }
        }
        else
        {
            cRun = "select * into dbo." + (string) Global.Functions.G_FORMAT[0] + "_KOPIA from " + (string) Global.Functions.G_FORMAT[0] + " where tmst='" + cTmst + "'";
            if (!(bool) XSharp.RT.Functions.__InternalSend(this.Owner, "StmtExec", cRun))
            {
                XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback");
                return XSharp.__Usual._NIL;
            }
        }
        cRun = "update dbo." + (string) Global.Functions.G_FORMAT[0] + "_KOPIA set tmst='" + cNewTmst + "'";
        cRun = cRun + ", rodcis=abs(rodcis)";
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Vrakuňa") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // In that special mode, rodcis1 becomes 0 when no row with that rodcis is left in the
            // current table after the placeholder delete.
            nCountF = (int) UTILDZN.Functions.SelectPocet(Global.Functions.G_FORMAT[0], "abs(rodcis)=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs)));
            if (nCountF == 0)
            {
                cRun = cRun + ", rodcis1=0";
            }
            else
            {
                cRun = cRun + ", rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nMaxi + 1));
            }
        }
        else
        {
            cRun = cRun + ", rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nMaxi + 1));
        }
        // The optional columns rodcis_dodv, pozn and poznamka are changed only when FIELDInfo
        // finds them in this window's server. rodcis_dodv gets the source rodcis1, and each note
        // gets a remark with it appended.
        if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(Server, "FIELDInfo", 1, "RODCIS_DODV"), XSharp.__Usual._NIL))
        {
            cRun = cRun + ", rodcis_dodv=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs1));
        }
        if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(Server, "FIELDInfo", 1, "POZN"), XSharp.__Usual._NIL))
        {
            cRun = cRun + ", pozn=rtrim(ltrim(pozn))+' kópia zaznamu VS1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs1)) + "'";
        }
        if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(Server, "FIELDInfo", 1, "POZNAMKA"), XSharp.__Usual._NIL))
        {
            cRun = cRun + ", poznamka=rtrim(ltrim(poznamka))+' kópia zaznamu VS1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nVs1)) + "'";
        }
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Vrakuňa") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // In that special mode the copy's validity runs from the first to the last day of year
            // cRok2.
            cRun = cRun + ",datumod='01.01." + cRok2 + "',datumdo='31.12." + cRok2 + "'";
        }
        if (!(bool) XSharp.RT.Functions.__InternalSend(this.Owner, "StmtExec", cRun))
        {
            XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback");
            return XSharp.__Usual._NIL;
        }
        // The updated copy is inserted into the real table, and the scratch table is dropped
        // before the single commit.
        cRun = "insert into " + (string) Global.Functions.G_FORMAT[0] + " select * from dbo." + (string) Global.Functions.G_FORMAT[0] + "_KOPIA";
        if (!(bool) XSharp.RT.Functions.__InternalSend(this.Owner, "StmtExec", cRun))
        {
            XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback");
            return XSharp.__Usual._NIL;
        }
        cRun = "drop table dbo." + (string) Global.Functions.G_FORMAT[0] + "_KOPIA";
        if (!(bool) XSharp.RT.Functions.__InternalSend(this.Owner, "StmtExec", cRun))
        {
            XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback");
            return XSharp.__Usual._NIL;
        }
        XSharp.RT.Functions.__InternalSend(this.Owner, "commit");
        // The list is reopened positioned on the new timestamp, so the copied row becomes the
        // current one.
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, cNewTmst, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual((object) this));
        return new XSharp.__Usual((object) this);
    }
}
