using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Utilities.Functions;

public partial class W_Verej : DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ZmenaObjektuNaNedanovyPopl(params __Usual[] x)
    {
        const int MB_ICONQUESTION = 0x20;
        const int MB_YESNO = 0x04;
        const int IDYES = 6;
        int nRodcis;
        int nRecCount;
        int nRecNo;
        int nid;
        TextBox textbox1;
        bool br;
        bool lDoklad;
        string cTMST = "";
        string cSQLAl = "";
        string cSQLDok = "";
        __Float nPDan;
        SQLSelect sql;

        nRodcis = (int)Send(Server, "FIELDGET", String2Symbol("RODCIS"));
        nRecCount = (int)Send(Server, "FIELDGET", String2Symbol("RODCIS1"));
        nPDan = (__Float)Send(Server, "FIELDGET", String2Symbol("P_DAN"));
        nRecNo = (int)IVarGet(__Usual.ToObject(Server), "RECNO");
        if (nRodcis < 0)
        {
            OZT(nRodcis, "Objekt je už nastavený ako nedaňový");
            return __Usual._NIL;
        }
        textbox1 = new TextBox(Owner, "Varovanie", "Chceš skutočne nastaviť objekt ako nedaňový ?");
        textbox1.Type = MB_ICONQUESTION | MB_YESNO;
        if ((int)textbox1.Show() != IDYES)
        {
            return __Usual._NIL;
        }
        cSQLAl = "Select * from doklady where " + Global.Functions.G_RokPodmienka + " and KS='" + StrTran(Global.Functions.G_INDKS[0], "'", "''") + "' and rodcis=" + AllTrim(Str(Global.Functions.G_RODCIS));
        cSQLAl = cSQLAl + " and rodcis2=" + AllTrim(Str(nRecCount));
        cSQLAl = cSQLAl + " and sumadokl=" + StrTran(Str(nPDan, 12, 2), ",", ".");
        cSQLAl = cSQLAl + " and druhpredpisu='6'";
        // otestoval doklad
        sql = new SQLSelect(cSQLAl, new __Usual(Global.Functions.oSpojenie1));
        sql.Execute();
        if (!(bool)ShowSelError_xide(false, false, new __Usual(sql)))
        {
            return __Usual._NIL;
        }
        if ((bool)sql.EoF && (bool)sql.BoF)
        {
            lDoklad = false;
        }
        else
        {
            if (sql.RecCount > 1)
            {
                sql.Close();
                OZT("Upozornenie", "Pre objekt existuje viac dokladov,zmena na nedaňový objekt je blokovaná");
                return __Usual._NIL;
            }
            lDoklad = true;
        }
        sql.Close();
        if (lDoklad)
        {
            cTMST = (string)ZistiTimeStamp();
            nid = (int)SelectValueNumeric("doklady", "max(rodcis1) as rodcis1", Global.Functions.G_RokPodmienka + " and KS='" + StrTran(Global.Functions.G_INDKS[0], "'", "''") + "' and rodcis=" + AllTrim(Str(Global.Functions.G_RODCIS)));
            // insert
            cSQLDok = "insert into DOKLADY select ";
            cSQLDok = cSQLDok + "'" + cTMST + "'," + AllTrim(Str(Global.Functions.G_RODCIS));
            cSQLDok = cSQLDok + ",PRIEZV,KS,PRAV,DATUM,DATDOR,POPIS,DRUHDOKL,CISDOKL,-sumadokl,A_ROK,priezvisko";
            cSQLDok = cSQLDok + ",prijata,cpodania," + AllTrim(Str(nid + 1)) + ",rodcis2,cisposta,datposta,datpredpis,datstorno";
            cSQLDok = cSQLDok + ",TlacTyp,DruhPredpisu,POV_RODCIS,ID_MCASTI,DatPrav,TypGinis,PidGinis,Obalka,KodObalka,DatPrav1";
            if (Global.Functions.G_VERSION == "Staré Mesto")
            {
                cSQLDok = cSQLDok + ",0,-sumadokl";
            }
            cSQLDok = cSQLDok + ",byty,stavby,pozemky,pes,autpred,autnevyh";
            if (Global.Functions.G_VERSION == "Staré Mesto")
            {
            }
            else
            {
                cSQLDok = cSQLDok + ",0,-sumadokl";
            }
            cSQLDok = cSQLDok + ",StavRegZaznamu";
            cSQLDok = cSQLDok + " from DOKLADY where " + Global.Functions.G_RokPodmienka + " and rodcis=" + AllTrim(Str(Global.Functions.G_RODCIS));
            cSQLDok = cSQLDok + " and rodcis2=" + AllTrim(Str(nRecCount));
            cSQLDok = cSQLDok + " and sumadokl=" + StrTran(Str(nPDan, 12, 2), ",", ".");
            cSQLDok = cSQLDok + " and druhpredpisu='6'";
            br = (bool)Send(Owner, "StmtExec", cSQLDok);
            if (!br)
            {
                Send(Owner, "Rollback");
                return __Usual._NIL;
            }
        }
        cSQLAl = "update " + Global.Functions.FORMATNAME + " set rodcis=-" + AllTrim(Str(Global.Functions.G_RODCIS)) + " where tmst='" + StrTran(Send(Server, "FIELDGET", String2Symbol("TMST")), "'", "''") + "'";
        br = (bool)Send(Owner, "StmtExec", cSQLAl);
        if (!br)
        {
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        else
        {
            Send(Owner, "Commit");
            SP4_ReOpenPoplatokOkno(nRecNo, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "BezZapisu", "poz" })]
    public virtual __Usual ObrovelPrepocetDane(params __Usual[] x)
    {
        __Usual poz = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;
        if (!(bool)oDCkorekcia.Value)
        {
            oDCSADZBA.Value = Global.Functions.G_A_PARAM1[(int)poz - 1];
            if (__Usual.__InexactEquals(oDCDATUMDO.Value, __Date.NullDate()) && __Usual.__InexactEquals(oDCDATUMOD.Value, __Date.NullDate()))
            {
                oDCDNI.Value = 0;
            }
            else
            {
                oDCDNI.Value = oDCDATUMDO.Value - oDCDATUMOD.Value + 1;
            }
        }
        if (!(bool)oDCkorekcia.Value)
        {
            oDCSADZBA.ReadOnly = true;
            oDCDNI.ReadOnly = true;
        }
        else
        {
            oDCSADZBA.ReadOnly = false;
            oDCDNI.ReadOnly = false;
        }
        if (SubStr(oDCdruh.Value, 1, 1) == "a")
        {
            if (!(bool)oDCkorekcia.Value)
            {
                if ((bool)oDCprav.Value)
                {
                    oDCSADZBA.Value = Global.Functions.G_A_PARAM2[(int)poz - 1];
                }
            }
        }
        else if (SubStr(oDCdruh.Value, 1, 1) == "b")
        {
            if (!(bool)oDCkorekcia.Value)
            {
                if (oDCDNI.Value < 90)
                {
                    oDCSADZBA.Value = Global.Functions.G_A_PARAM1[(int)poz - 1];
                }
                else
                {
                    if (oDCDNI.Value >= 90 && oDCDNI.Value < 180)
                    {
                        oDCSADZBA.Value = Global.Functions.G_A_PARAM2[(int)poz - 1];
                    }
                    else
                    {
                        if (oDCDNI.Value >= 180)
                        {
                            oDCSADZBA.Value = Global.Functions.G_A_OBYV[(int)poz - 1];
                        }
                    }
                }
            }
        }
        else if (__Usual.__InexactEquals(oDCdruh.Value, "c"))
        {
            if (oDCDNI.Value > 3)
            {
                OZT("Oznam", "Poeet dní nie je menší ako 3");
                return __Usual._NIL;
            }
        }
        else if (SubStr(oDCdruh.Value, 1, 1) == "g")
        {
            if ((bool)oDCprav.Value)
            {
                oDCSADZBA.Value = Global.Functions.G_A_PARAM2[(int)poz - 1];
            }
        }
        oDCMA_DAT.Value = EuroOdsekni(oDCVYMERA.Value * oDCDNI.Value * oDCSADZBA.Value);
        if (oDCperc.Value > 0)
        {
            oDCulava.Value = oDCMA_DAT.Value / 100 * oDCperc.Value;
        }
        oDCP_DAN.Value = EuroOdsekni(oDCMA_DAT.Value - oDCulava.Value);
        oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;
        oDCzvyspok.Value = oDCPokuty.Value - oDCuhrpok.Value;
        oDCspolu.Value = EuroOdsekni(oDCzvysp_dan.Value + oDCzvyspok.Value);
        return oDCP_DAN.Value;
    }

    [ClipperCallingConvention(new string[] { "BezZapisu", "poz" })]
    public virtual __Usual QualarioPrepocetDane(params __Usual[] x)
    {
        __Usual poz = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;
        if (!(bool)oDCkorekcia.Value)
        {
            oDCSADZBA.Value = Global.Functions.G_A_PARAM1[(int)poz - 1];
            if (__Usual.__InexactEquals(oDCDATUMDO.Value, __Date.NullDate()) && __Usual.__InexactEquals(oDCDATUMOD.Value, __Date.NullDate()))
            {
                oDCDNI.Value = 0;
            }
            else
            {
                oDCDNI.Value = oDCDATUMDO.Value - oDCDATUMOD.Value + 1;
            }
        }
        if (!(bool)oDCkorekcia.Value)
        {
            oDCSADZBA.ReadOnly = true;
            oDCDNI.ReadOnly = true;
        }
        else
        {
            oDCSADZBA.ReadOnly = false;
            oDCDNI.ReadOnly = false;
        }
        if (SubStr(oDCdruh.Value, 1, 1) == "a")
        {
            if (!(bool)oDCkorekcia.Value)
            {
                if ((bool)oDCprav.Value)
                {
                    oDCSADZBA.Value = Global.Functions.G_A_PARAM2[(int)poz - 1];
                }
            }
        }
        else if (SubStr(oDCdruh.Value, 1, 1) == "b")
        {
            if (!(bool)oDCkorekcia.Value)
            {
                if (oDCDNI.Value < 90)
                {
                    oDCSADZBA.Value = Global.Functions.G_A_PARAM1[(int)poz - 1];
                }
                else
                {
                    if (oDCDNI.Value >= 90 && oDCDNI.Value < 180)
                    {
                        oDCSADZBA.Value = Global.Functions.G_A_PARAM2[(int)poz - 1];
                    }
                    else
                    {
                        if (oDCDNI.Value >= 180)
                        {
                            oDCSADZBA.Value = Global.Functions.G_A_OBYV[(int)poz - 1];
                        }
                    }
                }
            }
        }
        else if (__Usual.__InexactEquals(oDCdruh.Value, "c"))
        {
            if (oDCDNI.Value > 3)
            {
                OZT("Oznam", "Počet dní nie je menší ako 3");
                return __Usual._NIL;
            }
        }
        else if (SubStr(oDCdruh.Value, 1, 1) == "g")
        {
            if ((bool)oDCprav.Value)
            {
                oDCSADZBA.Value = Global.Functions.G_A_PARAM2[(int)poz - 1];
            }
        }
        oDCMA_DAT.Value = EuroOdsekni(oDCVYMERA.Value * oDCDNI.Value * oDCSADZBA.Value);
        if (oDCperc.Value > 0)
        {
            oDCulava.Value = oDCMA_DAT.Value / 100 * oDCperc.Value;
        }
        oDCP_DAN.Value = EuroOdsekni(oDCMA_DAT.Value - oDCulava.Value);
        oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;
        oDCzvyspok.Value = oDCPokuty.Value - oDCuhrpok.Value;
        oDCspolu.Value = EuroOdsekni(oDCzvysp_dan.Value + oDCzvyspok.Value);
        return oDCP_DAN.Value;
    }
}
