public partial class W_MesPredpisSub : VO.DataWindow
{
    protected VO.ListView oDCListViewUct1;

    protected VO.PushButton oCCbtnJanuar;

    protected VO.ListView oDCListViewDan1;

    protected VO.ListView oDCListViewUct6;

    protected VO.PushButton oCCbtnKvartal2;

    protected VO.PushButton oCCbtnJun;

    protected VO.ListView oDCListViewDan6;

    protected VO.ListView oDCListViewUct5;

    protected VO.PushButton oCCbtnMaj;

    protected VO.ListView oDCListViewDan5;

    protected VO.ListView oDCListViewUct4;

    protected VO.PushButton oCCbtnApril;

    protected VO.ListView oDCListViewDan4;

    protected VO.ListView oDCListViewUct3;

    protected VO.PushButton oCCbtnKvartal1;

    protected VO.PushButton oCCbtnMarec;

    protected VO.ListView oDCListViewDan3;

    protected VO.ListView oDCListViewUct2;

    protected VO.PushButton oCCbtnFebruar;

    protected VO.ListView oDCListViewDan2;

    protected VO.ListView oDCListViewDan7;

    protected VO.ListView oDCListViewDan9;

    protected VO.ListView oDCListViewDan11;

    protected VO.ListView oDCListViewDan8;

    protected VO.ListView oDCListViewDan10;

    protected VO.ListView oDCListViewDan12;

    protected VO.PushButton oCCbtnJul;

    protected VO.PushButton oCCbtnAug;

    protected VO.PushButton oCCbtnSep;

    protected VO.PushButton oCCbtnOkt;

    protected VO.PushButton oCCbtnNov;

    protected VO.PushButton oCCbtnDec;

    protected VO.ListView oDCListViewUct7;

    protected VO.ListView oDCListViewUct8;

    protected VO.ListView oDCListViewUct9;

    protected VO.ListView oDCListViewUct10;

    protected VO.ListView oDCListViewUct11;

    protected VO.ListView oDCListViewUct12;

    protected VO.PushButton oCCbtnKvartal3;

    protected VO.PushButton oCCbtnKvartal4;

    protected VO.SingleLineEdit oDCdec_rozdiel;

    protected VO.SingleLineEdit oDCnov_rozdiel;

    protected VO.SingleLineEdit oDCokt_rozdiel;

    protected VO.SingleLineEdit oDCsep_rozdiel;

    protected VO.SingleLineEdit oDCaug_rozdiel;

    protected VO.SingleLineEdit oDCjul_rozdiel;

    protected VO.SingleLineEdit oDCjun_rozdiel;

    protected VO.SingleLineEdit oDCmaj_rozdiel;

    protected VO.SingleLineEdit oDCapr_rozdiel;

    protected VO.SingleLineEdit oDCmar_rozdiel;

    protected VO.SingleLineEdit oDCfeb_rozdiel;

    protected VO.SingleLineEdit oDCjan_rozdiel;

    protected string P_FORMAT;

    protected string P_KSPOPL;

    protected string P_KS;

    protected string P_POPIS;

    protected XSharp.__Array P_A_KS;

    protected XSharp.__Array P_A_KSPOPL;

    protected XSharp.__Array P_A_POPIS;

    protected XSharp.__Array P_A_UDAL;

    protected XSharp.__Array P_A_UMD;

    protected XSharp.__Array P_A_HSDAL;

    protected XSharp.__Array P_A_EK;

    protected XSharp.__Array P_A_ZDROJ;

    protected XSharp.__Array P_A_PROG;

    protected XSharp.__Array P_A_HS;

    protected XSharp.__Array P_A_ANA;

    protected int P_POCC;

    protected XSharp.__Float POPL_SUMA1;

    protected XSharp.__Float UCT_SUMA1;

    protected XSharp.__Float POPL_SUMA2;

    protected XSharp.__Float UCT_SUMA2;

    protected XSharp.__Float POPL_SUMA3;

    protected XSharp.__Float UCT_SUMA3;

    protected XSharp.__Float POPL_SUMA4;

    protected XSharp.__Float UCT_SUMA4;

    protected XSharp.__Float POPL_SUMA5;

    protected XSharp.__Float UCT_SUMA5;

    protected XSharp.__Float POPL_SUMA6;

    protected XSharp.__Float UCT_SUMA6;

    protected XSharp.__Float POPL_SUMA7;

    protected XSharp.__Float UCT_SUMA7;

    protected XSharp.__Float POPL_SUMA8;

    protected XSharp.__Float UCT_SUMA8;

    protected XSharp.__Float POPL_SUMA9;

    protected XSharp.__Float UCT_SUMA9;

    protected XSharp.__Float POPL_SUMA10;

    protected XSharp.__Float UCT_SUMA10;

    protected XSharp.__Float POPL_SUMA11;

    protected XSharp.__Float UCT_SUMA11;

    protected XSharp.__Float POPL_SUMA12;

    protected XSharp.__Float UCT_SUMA12;

    protected XSharp.__Float UCT_SUMA_KV1;

    protected XSharp.__Float UCT_SUMA_KV2;

    protected XSharp.__Float UCT_SUMA_KV3;

    protected XSharp.__Float UCT_SUMA_KV4;

    protected XSharp.__Float UCT_POKUTA_KV1;

    protected XSharp.__Float UCT_POKUTA_KV2;

    protected XSharp.__Float UCT_POKUTA_KV3;

    protected XSharp.__Float UCT_POKUTA_KV4;

    protected XSharp.__Float UCT_POKUTA1;

    protected XSharp.__Float UCT_POKUTA2;

    protected XSharp.__Float UCT_POKUTA3;

    protected XSharp.__Float UCT_POKUTA4;

    protected XSharp.__Float UCT_POKUTA5;

    protected XSharp.__Float UCT_POKUTA6;

    protected XSharp.__Float UCT_POKUTA7;

    protected XSharp.__Float UCT_POKUTA8;

    protected XSharp.__Float UCT_POKUTA9;

    protected XSharp.__Float UCT_POKUTA10;

    protected XSharp.__Float UCT_POKUTA11;

    protected XSharp.__Float UCT_POKUTA12;

    protected XSharp.__Float UCT_PENALE_KV1;

    protected XSharp.__Float UCT_PENALE_KV2;

    protected XSharp.__Float UCT_PENALE_KV3;

    protected XSharp.__Float UCT_PENALE_KV4;

    protected XSharp.__Float UCT_PENALE1;

    protected XSharp.__Float UCT_PENALE2;

    protected XSharp.__Float UCT_PENALE3;

    protected XSharp.__Float UCT_PENALE4;

    protected XSharp.__Float UCT_PENALE5;

    protected XSharp.__Float UCT_PENALE6;

    protected XSharp.__Float UCT_PENALE7;

    protected XSharp.__Float UCT_PENALE8;

    protected XSharp.__Float UCT_PENALE9;

    protected XSharp.__Float UCT_PENALE10;

    protected XSharp.__Float UCT_PENALE11;

    protected XSharp.__Float UCT_PENALE12;

    public virtual XSharp.__Usual apr_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._apr_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._apr_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual aug_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._aug_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._aug_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual dec_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._dec_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._dec_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual feb_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._feb_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._feb_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual jan_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._jan_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._jan_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual jul_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._jul_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._jul_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual jun_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._jun_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._jun_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual maj_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._maj_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._maj_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual mar_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._mar_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._mar_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual nov_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._nov_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._nov_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual okt_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._okt_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._okt_rozdiel, __value);
        }
    }

    public virtual XSharp.__Usual sep_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._sep_rozdiel);
        }

        set
        {
            XSharp.__Usual __value = value;
            FIELDPUT(ListColumns._sep_rozdiel, __value);
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pocc", "oItem" })]
    public virtual XSharp.__Usual AddItemDan(params XSharp.__Usual[] a)
    {
        int PCount_ = a == null ? 0 : a.Length;
        XSharp.__Usual ARG_pocc = PCount_ < 1 ? XSharp.__Usual._NIL : a[0];
        XSharp.__Usual ARG_oItem = PCount_ < 2 ? XSharp.__Usual._NIL : a[1];
        if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)1))
        {
            oDCListViewDan1.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)2))
        {
            oDCListViewDan2.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)3))
        {
            oDCListViewDan3.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)4))
        {
            oDCListViewDan4.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)5))
        {
            oDCListViewDan5.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)6))
        {
            oDCListViewDan6.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)7))
        {
            oDCListViewDan7.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)8))
        {
            oDCListViewDan8.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)9))
        {
            oDCListViewDan9.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)10))
        {
            oDCListViewDan10.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)11))
        {
            oDCListViewDan11.AddItem(ARG_oItem);
        }
        else if (XSharp.__Usual.__InexactEquals(ARG_pocc, (XSharp.__Usual)12))
        {
            oDCListViewDan12.AddItem(ARG_oItem);
        }
        return new XSharp.__Usual((object)this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnApril(params XSharp.__Usual[] _)
    {
        XSharp.__Float P_SUMA;
        string P_KS = "";
        string P_POPIS = "";
        VO.ListViewItem oDataItem;
        if (XSharp.__Usual.__InexactEquals(oDCListViewDan4.ItemCount, (XSharp.__Usual)0))
        {
            Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre apríl");
            return XSharp.__Usual._NIL;
        }
        oDataItem = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan4.GetSelectedItem());
        if (oDataItem == null)
        {
            Utilities.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return XSharp.__Usual._NIL;
        }
        P_SUMA = (XSharp.__Float)oDataItem.GetValue(ListColumns._suma);
        P_KS = (string)oDataItem.GetValue(ListColumns._ks);
        P_POPIS = (string)oDataItem.GetValue(ListColumns._popis);
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(P_KS)) != 0u)
        {
            if (UCT_POKUTA4 != (XSharp.__Float)0)
            {
                if (P_SUMA != UCT_POKUTA4)
                {
                    P_SUMA = P_SUMA - UCT_POKUTA4;
                    string otazka = string.Concat(
                        "Suma dokladov dane/poplatku ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDataItem.GetValue(ListColumns._suma))),
                        " sa nerovná zaúčtovanej sume ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA4)),
                        ", chceš zaúčtovať rozdiel ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(P_SUMA)),
                        " ?");
                    if ((bool)!Utilities.Functions.OznamOtazka("Chceš pokračovať ?", otazka))
                    {
                        return new XSharp.__Usual((object)this);
                    }
                }
                else
                {
                    string oznam = string.Concat(
                        "Suma dokladov dane/poplatku ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDataItem.GetValue(ListColumns._suma))),
                        " sa rovná zaúčtovanej sume ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA4)),
                        ", zaúčtovanie je blokované.");
                    Utilities.Functions.OZT("Upozornenie", oznam);
                    return new XSharp.__Usual((object)this);
                }
            }
        }
        else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(P_KS)) != 0u)
        {
            if (UCT_PENALE4 != (XSharp.__Float)0)
            {
                if (P_SUMA != UCT_PENALE4)
                {
                    P_SUMA = P_SUMA - UCT_PENALE4;
                    string otazka = string.Concat(
                        "Suma dokladov dane/poplatku ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDataItem.GetValue(ListColumns._suma))),
                        " sa nerovná zaúčtovanej sume ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE4)),
                        ", chceš zaúčtovať rozdiel ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(P_SUMA)),
                        " ?");
                    if ((bool)!Utilities.Functions.OznamOtazka("Chceš pokračovať ?", otazka))
                    {
                        return new XSharp.__Usual((object)this);
                    }
                }
                else
                {
                    string oznam = string.Concat(
                        "Suma dokladov dane/poplatku ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDataItem.GetValue(ListColumns._suma))),
                        " sa rovná zaúčtovanej sume ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE4)),
                        ", zaúčtovanie je blokované.");
                    Utilities.Functions.OZT("Upozornenie", oznam);
                    return new XSharp.__Usual((object)this);
                }
            }
        }
        else
        {
            if (UCT_SUMA4 != (XSharp.__Float)0)
            {
                if (P_SUMA != UCT_SUMA4)
                {
                    P_SUMA = P_SUMA - UCT_SUMA4;
                    string otazka = string.Concat(
                        "Suma dokladov dane/poplatku ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDataItem.GetValue(ListColumns._suma))),
                        " sa nerovná zaúčtovanej sume ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA4)),
                        ", chceš zaúčtovať rozdiel ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(P_SUMA)),
                        " ?");
                    if ((bool)!Utilities.Functions.OznamOtazka("Chceš pokračovať ?", otazka))
                    {
                        return new XSharp.__Usual((object)this);
                    }
                }
                else
                {
                    string oznam = string.Concat(
                        "Suma dokladov dane/poplatku ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDataItem.GetValue(ListColumns._suma))),
                        " sa rovná zaúčtovanej sume ",
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA4)),
                        ", zaúčtovanie je blokované.");
                    Utilities.Functions.OZT("Upozornenie", oznam);
                    return new XSharp.__Usual((object)this);
                }
            }
        }
        if ((bool)!ExportPredpisuMes(4, P_SUMA, P_KS, P_POPIS))
        {
            XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback", new XSharp.__Usual[0]);
            return XSharp.__Usual._NIL;
        }
        NaplnListViewUct();
        return new XSharp.__Usual((object)this);
    }
}
