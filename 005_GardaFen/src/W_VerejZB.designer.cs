using XSharp.RT;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Utilities.Functions;
using UTILDZN = Utilities;


public partial class W_VerejZB : DataWindow {
    [ClipperCallingConvention(new string[] {"BezZapisu","poz"})]
    public virtual __Usual ZBPrepocetDane2024([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        var BezZapisu = x.Length >= 1 ? x[0] : __Usual._NIL;
        var poz = x.Length >= 2 ? x[1] : __Usual._NIL;
        int dni;
        __Float Sad, Sads, ulava, vymera, Vymera, Dane, spolu, Pokuty, Sadzba, typPolDani;
        dni = (int)(__Usual)DayCountEdit.Value;
        ulava = (__Float)(__Usual)oDCulava.Value;
        Sad = (__Float)(__Usual)RateEdit.Value;
        vymera = (__Float)(__Usual)AmountEdit.Value;
        spolu = (__Float)(__Usual)oDCspolu.Value;
        Vymera = (__Float)(__Usual)AreaEdit.Value;
        Pokuty = (__Float)(__Usual)oDCPokuty.Value;
        Sadzba = (__Float)(__Usual)PhysicalAmountEdit.Value;
        Sads = (__Float)Global.Functions.G_A_ZAKL[(int)poz - 1];
        typPolDani = (__Float)Global.Functions.G_A_PARAM1[(int)poz - 1];
        if (DateToEdit.Value == (__Usual)__Date.NullDate() && oDCDATUMOD.Value == (__Usual)__Date.NullDate())
        { dni = 0; }
        else { dni = (int)(DateToEdit.Value - oDCDATUMOD.Value + (__Usual)1); }
        if (!(bool)oDCkorekcia.Value)
        {
            RateEdit.ReadOnly = true;
            DayCountEdit.ReadOnly = true;
        }
        else
        {
            RateEdit.ReadOnly = false;
            DayCountEdit.ReadOnly = false;
        }
        string prvyZnak = (string)SubStr(KindComboBox.Value, 1, 1);
        if (prvyZnak == "a")
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni(Vymera * (__Float)dni * Sad);
        }
        else if (prvyZnak == "b")
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni(EuroOdsekni(Vymera * (__Float)dni * Sad));
        }
        else if (prvyZnak == "c")
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni(Vymera * (__Float)dni * Sad);
        }
        else if (__Usual.__InexactEquals(KindComboBox.Value, "d1") || __Usual.__InexactEquals(KindComboBox.Value, "d2"))
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni(Vymera * (__Float)dni * Sad);
        }
        else if (__Usual.__InexactEquals(KindComboBox.Value, "d3") || __Usual.__InexactEquals(KindComboBox.Value, "d4") || __Usual.__InexactEquals(KindComboBox.Value, "d5"))
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni((__Float)dni * Sad);
        }
        else if (__Usual.__InexactEquals(KindComboBox.Value, "e1") || __Usual.__InexactEquals(KindComboBox.Value, "e2"))
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni(Vymera * (__Float)dni * Sad);
        }
        else if (__Usual.__InexactEquals(KindComboBox.Value, "e3") || __Usual.__InexactEquals(KindComboBox.Value, "e4") || __Usual.__InexactEquals(KindComboBox.Value, "e5"))
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni((__Float)dni * Sad);
        }
        else if (prvyZnak == "f")
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni((__Float)dni * Sad);
        }
        else if (__Usual.__InexactEquals(KindComboBox.Value, "g1") || __Usual.__InexactEquals(KindComboBox.Value, "g2") || __Usual.__InexactEquals(KindComboBox.Value, "g3"))
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni(Vymera * (__Float)dni * Sad);
        }
        else if (__Usual.__InexactEquals(KindComboBox.Value, "g4"))
        {
            Sad = Sads;
            vymera = Sad;
        }
        else if (prvyZnak == "h")
        {
            Sad = Sads;
            vymera = Vymera * (__Float)dni * Sad;
        }
        else if (prvyZnak == "i")
        {
            Sad = Sads;
            vymera = Vymera * (__Float)dni * Sad;
        }
        else if (prvyZnak == "j")
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni(Vymera * (__Float)dni * Sad);
        }
        else if (prvyZnak == "k")
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni(Vymera * (__Float)dni * Sad);
        }
        else if (prvyZnak == "l")
        {
            Sad = Sads;
            vymera = (__Float)EuroOdsekni((__Float)dni * Sad);
        }
        else
        {
            OZT(new __Usual[] { (__Usual)"Chyba", (__Usual)" Neexistujúci druh " + KindComboBox.Value });
            vymera = (__Float)0;
        }
        if (oDCperc.Value > (__Usual)0)
        {
            ulava = (vymera + Sadzba) / (__Float)100 * (__Float)oDCperc.Value;
        }
        Dane = (__Float)EuroOdsekni(vymera + Sadzba - ulava);
        spolu = (__Float)((__Usual)Dane - PaidTaxEdit.Value);
        spolu = (__Float)EuroOdsekni(spolu);
        if (__Usual.__InexactEquals(BezZapisu, __Usual._NIL))
        {
            RateEdit.Value = Sad;
            DayCountEdit.Value = dni;
            oDCulava.Value = ulava;
            AmountEdit.Value = vymera;
            TaxEdit.Value = Dane;
            oDCspolu.Value = spolu;
            AreaEdit.Value = Vymera;
            oDCPokuty.Value = Pokuty;
            PhysicalAmountEdit.Value = Sadzba;
            oDCFYZ_SADZBA.Value = typPolDani;
            return TaxEdit.Value;
        }
        return Dane;
    }
    [ClipperCallingConvention(new string[] {"oMouseEvent"})]
    public override __Usual MouseButtonDoubleClick([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        var oMouseEvent = x.Length >= 1 ? x[0] : __Usual._NIL;
        var jeRiadok = CurrentView == ControlSymbols._browseview;
        if (At("oprava", Caption) < 1)
        {
            var naRiadok = !jeRiadok;
            if (naRiadok)
            {
                Rôzne_Riadok();
            }
            else
            {
                Rôzne_Obraz();
            }
        }
        return this;
    }
    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual Rôzne_Obraz([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        ViewAs(ControlSymbols._formview);
        return this;
    }
    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual Rôzne_Riadok([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        if (Global.Functions.G_DANZNEHN)
        {
            Send(Global.Functions.oInfoKataster, "hide");
        }
        ViewAs(ControlSymbols._browseview);
        return this;
    }
    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual Rôzne_Späť([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        if (IVarGet(Server, "RECNO") == 1) { }
        else
        {
            Send(Server, "Skip", -1);
        }
        StavRiadok();
        if (CurrentView == ControlSymbols._browseview)
        {
            Send(Browser, "SetFocus");
        }
        return this;
    }
    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual Rôzne_Začiatok_súboru([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        Send(Server, "GoTop");
        StavRiadok();
        return this;
    }
    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual Rôzne_Koniec_súboru([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        Send(Server, "GoBottom");
        StavRiadok();
        return this;
    }
    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual Rôzne_Dopredu([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        if (IVarGet(Server, "recno") == IVarGet(Server, "RECCOUNT"))
        {
            return this;
        }
        else
        {
            Send(Server, "Skip");
            StavRiadok();
            if (CurrentView == ControlSymbols._browseview)
            {
                Send(Browser, "SetFocus");
            }
            return this;
        }
    }
    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual Rôzne_Info([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        UTILDZN.Functions.InfoSQL(this, Global.Functions.oShellOkno, __Usual._NIL, CurrentView == ControlSymbols._browseview ? IVarGet(IVarGet(Browser, "CurrentColumn"), "Name") : (__Usual)Global.Functions.pFokusMenoDBFPrem);
        return this;
    }
    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual Rôzne_Žurnál_práce([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        if (Lower((string)IVarGet(Server, "name")) == Lower(Global.Functions.G_DBUHRADY))
        {
            Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", IVarGet(Server, "id"));
        }
        else
        {
            Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", IVarGet(Server, "tmst"));
        }
        return __Usual._NIL;
    }
}
