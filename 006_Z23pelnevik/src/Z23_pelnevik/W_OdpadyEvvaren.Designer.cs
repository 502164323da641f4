using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using XSharp.RT;
using VO;

namespace Z23_pelnevik
{
    public partial class W_OdpadyEvvaren : DataWindow {
        
        [ClipperCallingConvention(new string[] { "BezZapisu" })]
        public virtual __Usual PrepocetDaneSelvolin(params __Usual[] x) {
            __Usual BezZapisu = ( x != null && x.Length >= 1 ) ? x[0] : __Usual._NIL;
            int rezerv;
            int stolicky;
            string druh;
            __Float sadzba;
            int pocet;
            __Float uhrn_dan;
            __Float uliava;
            __Float poplatok;
            __Float suma_dan;
            __Float spolu;
            __Float zvysp_dan;
            __Float dph = (__Float)0;
            int pocet_nadob;
            __Float param;
            __Date osoba_do;
            __Date osoba_od;
            string ftyp_odpad;
            rezerv =(int)( this.QuantityBox.Value) ;
            stolicky =(int)( this.oDCstolicky.Value) ;
            ftyp_odpad =(string)this.oDCtyp_odpad.Value;
            sadzba =(__Float)this.RateBox.Value;
            pocet =(int)( this.oDCpocet.Value) ;
            pocet_nadob =(int)( this.oDCPocetNadob.Value) ;
            uliava =(__Float)this.oDCulava.Value;
            suma_dan =(__Float)this.IncreasedTaxBox.Value;
            uhrn_dan =(__Float)this.PaidTaxBox.Value;
            spolu =(__Float)0;
            poplatok =(__Float)0;
            osoba_do =(__Date)this.ToDateBox.Value;
            osoba_od =(__Date)this.FromDateBox.Value;
            param = 0;
            HideShow();
            uint AD = XSharp.RT.Functions.AScan(Global.Functions.G_A_POPIS, ftyp_odpad);
            if ( ( XSharp.RT.Functions.Empty(ftyp_odpad) ) || ( AD == 0U ) )
            {
                Utilities.Functions.OZT(ftyp_odpad, "Nenašiel sa v číselníku");
                AD =1U;
                ftyp_odpad =(string)Global.Functions.G_A_POPIS[0];
            }
            druh =(string)Global.Functions.G_A_DRUH[Convert.ToInt32(AD) - 1];
            rezerv =(int)(Global.Functions.G_A_PARAM1[Convert.ToInt32(AD) - 1]) ;
            sadzba =(__Float)Global.Functions.G_A_ZAKL[Convert.ToInt32(AD) - 1];
            if ( (osoba_do == __Date.NullDate()) || (osoba_od == __Date.NullDate()) )
            {
                pocet =(int)0;
            }
            else
            {
                pocet =(osoba_do - osoba_od) + 1;
            }
            if ( XSharp.Core.Functions.Left(druh, 1) == "a" )
            {
                poplatok =(__Float)Utilities.Functions.EuroOdsekni(sadzba * (__Float)pocet_nadob * (__Float)pocet);
                spolu =poplatok;
            }
            else if ( XSharp.Core.Functions.Left(druh, 1) == "b" )
            {
                poplatok =(__Float)Utilities.Functions.EuroOdsekni(sadzba * (__Float)pocet_nadob * (__Float)pocet);
                spolu =poplatok;
            }
            else
            {
                Utilities.Functions.OZT(druh + "/" + Global.Functions.G_A_POPIS[ Convert.ToInt32(AD) - 1], "Neexistuje v KOEF");
                return __Usual._NIL;
            }
            if ( uliava != (__Float)0 )
            {
                if ( XSharp.RT.Functions.Abs( uliava) > XSharp.RT.Functions.Abs( poplatok) )
                {
                    Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                    uliava =(__Float)0;
                }
                else
                {
                    spolu =poplatok - uliava;
                }
            }
            zvysp_dan =spolu - uhrn_dan;
            if ( __Usual.__InexactEquals(BezZapisu, __Usual._NIL) )
            {
                this.oDCtyp_odpad.Value =(__Usual)ftyp_odpad;
                this.RateBox.Value =(__Usual)sadzba;
                if ( XSharp.Core.Functions.Left(druh, 1) == "c" )
                {
                    this.SecondRateBox.Value =(__Usual)param;
                }
                this.QuantityBox.Value =(__Usual)rezerv;
                this.oDCpocet.Value =(__Usual)pocet;
                this.oDCPocetNadob.Value =(__Usual)pocet_nadob;
                this.oDCstolicky.Value =(__Usual)stolicky;
                this.oDCulava.Value =(__Usual)uliava;
                if ( XSharp.Core.Functions.Left(druh, 1) == "c" )
                {
                    this.IncreasedTaxBox.Value =(__Usual)zvysp_dan;
                }
                else
                {
                    this.IncreasedTaxBox.Value =(__Usual)Utilities.Functions.EuroOdsekni(zvysp_dan);
                }
                this.PaidTaxBox.Value =(__Usual)uhrn_dan;
                this.oDCpoplatok.Value =(__Usual)poplatok;
                this.oDCspolu.Value =(__Usual)dph;
                this.TaxBox.Value =(__Usual)spolu;
                this.KindBox.Value =(__Usual)druh;
                return (__Usual)this.TaxBox.Value;
                
            }
            else
            {
                return (__Usual)spolu;
            }
        }
        
        [ClipperCallingConvention(new string[] { "BezZapisu" })]
        public virtual __Usual PrepocetDaneEvvaren(params __Usual[] x) {
            __Usual BezZapisu = ( x != null && x.Length >= 1 ) ? x[0] : __Usual._NIL;
            int rezerv;
            int stolicky;
            string druh;
            __Float sadzba;
            int pocet;
            __Float uhrn_dan;
            __Float uliava;
            __Float poplatok;
            __Float suma_dan;
            __Float spolu;
            __Float zvysp_dan;
            __Float dph = (__Float)0;
            int pocet_nadob;
            __Float param;
            int PK = 0;
            __Date osoba_do;
            __Date osoba_od;
            string ftyp_odpad;
            rezerv =(int)( this.QuantityBox.Value) ;
            stolicky =(int)( this.oDCstolicky.Value) ;
            ftyp_odpad =(string)this.oDCtyp_odpad.Value;
            sadzba =(__Float)this.RateBox.Value;
            pocet =(int)( this.oDCpocet.Value) ;
            pocet_nadob =(int)( this.oDCPocetNadob.Value) ;
            uliava =(__Float)this.oDCulava.Value;
            suma_dan =(__Float)this.IncreasedTaxBox.Value;
            uhrn_dan =(__Float)this.PaidTaxBox.Value;
            spolu =(__Float)0;
            poplatok =(__Float)0;
            osoba_do =(__Date)this.ToDateBox.Value;
            osoba_od =(__Date)this.FromDateBox.Value;
            if ( (osoba_do == __Date.NullDate()) || (osoba_od == __Date.NullDate()) )
            {
            }
            else
            {
                PK=(int)Utilities.Functions.PeriodDayCount(this.oDCRODCIS.Value, osoba_od, osoba_do);
            }
            param = 0;HideShow();
            uint AD = XSharp.RT.Functions.AScan(Global.Functions.G_A_POPIS, ftyp_odpad);
            if ( ( XSharp.RT.Functions.Empty(ftyp_odpad) ) || ( AD == 0U ) )
            {
                Utilities.Functions.OZT(ftyp_odpad, "Nenašiel sa v číselníku");
                AD =1U;
                ftyp_odpad =(string)Global.Functions.G_A_POPIS[0];
            }
            druh =(string)Global.Functions.G_A_DRUH[Convert.ToInt32(AD) - 1];
            if ( XSharp.Core.Functions.Left(druh, 1) == "c" )
            {
                param =(__Float)Global.Functions.G_A_PARAM2[Convert.ToInt32(AD) - 1] ;
            }
            else
            {
                rezerv =(int)(Global.Functions.G_A_PARAM1[Convert.ToInt32(AD) - 1]) ;
            }
            sadzba =(__Float)Global.Functions.G_A_ZAKL[Convert.ToInt32(AD) - 1];
            if ( (osoba_do == __Date.NullDate()) || (osoba_od == __Date.NullDate()) )
            {
                pocet =(int)0;
            }
            else
            {
                pocet =(osoba_do - osoba_od) + 1;
            }
            if ( XSharp.Core.Functions.Left(druh, 1) == "a" )
            {
                if ( pocet == PK )
                {
                    poplatok =(__Float)Utilities.Functions.EuroOdsekni(sadzba * (__Float)pocet_nadob);
                }
                else
                {
                    poplatok =(__Float)Utilities.Functions.EuroOdsekni(((sadzba * (__Float)pocet_nadob) / (__Float)PK) * (__Float)pocet);
                }
                spolu =poplatok;
            }
            else if ( XSharp.Core.Functions.Left(druh, 1) == "b" )
            {
                if ( pocet == PK )
                {
                    poplatok =(__Float)Utilities.Functions.EuroOdsekni(sadzba * (__Float)pocet_nadob);
                }
                else
                {
                    poplatok =(__Float)Utilities.Functions.EuroOdsekni(((sadzba * (__Float)pocet_nadob) / (__Float)PK) * (__Float)pocet);
                }
                spolu =poplatok;
            }
            else if ( XSharp.Core.Functions.Left(druh, 1) == "c" )
            {
                if ( (Global.Functions.G_VERSION ?? "").StartsWith("Veldetia", StringComparison.Ordinal) )
                {
                    poplatok =(__Float)Utilities.Functions.EuroOdsekni((sadzba * (__Float)rezerv) * (__Float)stolicky * (__Float)pocet_nadob);
                    spolu =poplatok;
                }
                else
                {
                    poplatok =(sadzba / (__Float)1000 + param / (__Float)10) * (__Float)pocet_nadob;
                    dph =(param / (__Float)10) * (__Float)pocet_nadob * (__Float)0.20;
                    spolu =poplatok + dph;
                }
            }
            else
            {
                Utilities.Functions.OZT(druh + "/" + Global.Functions.G_A_POPIS[ Convert.ToInt32(AD) - 1], "Neexistuje v KOEF");
                return __Usual._NIL;
            }
            if ( uliava != (__Float)0 )
            {
                if ( XSharp.RT.Functions.Abs( uliava) > XSharp.RT.Functions.Abs( poplatok) )
                {
                    Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                    uliava =(__Float)0;
                }
                else
                {
                    spolu =poplatok - uliava;
                }
            }
            zvysp_dan =spolu - uhrn_dan;
            if ( __Usual.__InexactEquals(BezZapisu, __Usual._NIL) )
            {
                this.oDCtyp_odpad.Value =(__Usual)ftyp_odpad;
                this.RateBox.Value =(__Usual)sadzba;
                if ( XSharp.Core.Functions.Left(druh, 1) == "c" )
                {
                    this.SecondRateBox.Value =(__Usual)param;
                }
                this.QuantityBox.Value =(__Usual)rezerv;
                this.oDCpocet.Value =(__Usual)pocet;
                this.oDCPocetNadob.Value =(__Usual)pocet_nadob;
                this.oDCstolicky.Value =(__Usual)stolicky;
                this.oDCulava.Value =(__Usual)uliava;
                if ( XSharp.Core.Functions.Left(druh, 1) == "c" )
                {
                    this.IncreasedTaxBox.Value =(__Usual)zvysp_dan;
                }
                else
                {
                    this.IncreasedTaxBox.Value =(__Usual)Utilities.Functions.EuroOdsekni(zvysp_dan);
                }
                this.PaidTaxBox.Value =(__Usual)uhrn_dan;
                this.oDCpoplatok.Value =(__Usual)poplatok;
                this.oDCspolu.Value =(__Usual)dph;
                this.TaxBox.Value =(__Usual)spolu;
                this.KindBox.Value =(__Usual)druh;
                return (__Usual)this.TaxBox.Value;
                
            }
            else
            {
                return (__Usual)spolu;
            }
        }
        
        [ClipperCallingConvention(new string[] { })]
        public override __Usual PreValidate(params __Usual[] x) {
            base.PreValidate();
            if (
            __Usual.__InexactEquals(this.oDCRODCIS.Value,(__Usual)0) || __Usual.__InexactEquals(this.oDCRODCIS.Value,__Usual._NIL))
            {
                return this;
            }
            if ( __Usual.__InexactEquals(this.Caption, "[Odpady-oprava]") )
            {
                if ( (bool)this.oDCkorekcia.Value )
                {
                    this.oDCpoplatok.ReadOnly =(__Usual)false;
                }
                PrepocetDane();
                BolaZmena =true;
                return __Usual._NIL;
            }
            this.NaplnZoznam(this.TimestampBox.Value);
            HideShow();
            return __Usual._NIL;
        }
        
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) {
            int pocetviet;
            __Usual where1;
            string cislo_vety;
            VO.SQLSelect order1;
            where1 =XSharp.RT.Functions.Send(this.Owner, "ZistiWhere", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString"));
            order1 =new VO.SQLSelect("select PocetViet=Max(rodcis1) from "+Global.Functions.G_FORMAT[0]+" where "+where1,Global.Functions.oSpojenie1);
            order1.Execute();
            if ( !(bool)Utilities.Functions.ShowSelError_xide(false, false, order1) )
            {
                return __Usual._NIL;
            }
            pocetviet =(int)(order1.FIELDGET(PocetVietRecord._pocetviet) + 1);
            order1.Close();
            XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", "Odpady", "Nová veta");
            XSharp.RT.Functions.Send(this.Owner, "ZistiIdentUdaje", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "ks"));
            
            
            cislo_vety =(string)Z23_pelnevik.Functions.InsOdpadyEvvaren(pocetviet);
            if ( ( XSharp.RT.Functions.Len(cislo_vety) == 0 ) )
            {
                XSharp.RT.Functions.Send(this.Owner, "Rollback");
                return __Usual._NIL;
            }
            XSharp.RT.Functions.Send(this.Owner, "Commit");
            Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, 
            cislo_vety, 
            __Usual._NIL, 
            __Usual._NIL, 
            __Usual._NIL, 
            this);
            Rôzne_Oprava();
            XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
            return __Usual._NIL;
        }
        
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Rôzne_Oprava(params __Usual[] x) {
            if ( (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "BOF") && (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "EOF") )
            {
                Utilities.Functions.OZT("Oznam", "Prázdny výber");
                return __Usual._NIL;
            }
            W_OdpadyEvvaren okno = new W_OdpadyEvvaren(this.Owner, __Usual._NIL, __Usual._NIL, this);
            XSharp.RT.Functions.IVarPut(okno, "Size", Global.Functions.G_POPL_SIZE);
            XSharp.RT.Functions.IVarPut(okno, "Origin", new VO.Point(1, 1));
            XSharp.RT.Functions.Send(okno, "EnableOdpady");
            XSharp.RT.Functions.Send(okno, "show");
            XSharp.RT.Functions.Send(okno, "StavRiadok", this);
            return __Usual._NIL;
        }
    }
}
