using XSharp;
using XSharp.Internal;

using System.Runtime.CompilerServices;

public class CisUlicList : VO.DataWindow
{
	protected   VO.DataColumn oDBULICA ;
	protected   VO.DataColumn oDBPSC ;
	protected   VO.DataColumn oDBPOSTA ;
	protected   VO.DataColumn oDBID_ULICA ;
	protected   VO.DataColumn oDBID ;
	protected   VO.SingleLineEdit oDCUlica ;
	protected   VO.SingleLineEdit oDCpsc ;
	protected   VO.SingleLineEdit oDCposta ;
	protected   VO.SingleLineEdit oDCID_zaznam ;
	protected   VO.SingleLineEdit oDCid_ulica ;
	protected   VO.SingleLineEdit oDCid ;

	public CisUlicList(params __Usual[] x) : base(x)
	{
		oDCUlica = new VO.SingleLineEdit(this, Utilities.StreetLookupDialogIds.CISULICLIST_ULICA, "Ulica");
		oDCpsc = new VO.SingleLineEdit(this, Utilities.StreetLookupDialogIds.CISULICLIST_PSC, "psc");
		oDCposta = new VO.SingleLineEdit(this, Utilities.StreetLookupDialogIds.CISULICLIST_POSTA, "posta");
		oDCID_zaznam = new VO.SingleLineEdit(this, Utilities.StreetLookupDialogIds.CISULICLIST_ID_ZAZNAM, "ID_zaznam");
		oDCid_ulica = new VO.SingleLineEdit(this, Utilities.StreetLookupDialogIds.CISULICLIST_ID_ULICA, "id_ulica");
		oDCid = new VO.SingleLineEdit(this, Utilities.StreetLookupDialogIds.CISULICLIST_ID, "id");
		oDBULICA = new VO.DataColumn(this, "ULICA", "Ulica");
		oDBPSC = new VO.DataColumn(this, "PSC", "PSČ");
		oDBPOSTA = new VO.DataColumn(this, "POSTA", "Pošta");
		oDBID_ULICA = new VO.DataColumn(this, "ID_ULICA", "Id ulice");
		oDBID = new VO.DataColumn(this, "ID", "Id");
		PostInit(x);
	}

    public virtual __Usual id
    {
        get
        {
            return FIELDGET(AssessmentColumns._id);
        }
        set
        {
            __Usual val = value;
            FIELDPUT(AssessmentColumns._id, val);
            return;
        }
    }
    public virtual __Usual id_ulica
    {
        get
        {
            return FIELDGET(AssessmentColumns._id_ulica);
        }
        set
        {
            __Usual val = value;
            FIELDPUT(AssessmentColumns._id_ulica, val);
            return;
        }
    }
    public virtual __Usual ID_zaznam
    {
        get
        {
            return FIELDGET(AssessmentColumns._id_zaznam);
        }
        set
        {
            __Usual val = value;
            FIELDPUT(AssessmentColumns._id_zaznam, val);
            return;
        }
    }
    public virtual __Usual posta
    {
        get
        {
            return FIELDGET(AssessmentColumns._posta);
        }
        set
        {
            __Usual val = value;
            FIELDPUT(AssessmentColumns._posta, val);
            return;
        }
    }
    public virtual __Usual psc
    {
        get
        {
            return FIELDGET(AssessmentColumns._psc);
        }
        set
        {
            __Usual val = value;
            FIELDPUT(AssessmentColumns._psc, val);
            return;
        }
    }
    public virtual __Usual Ulica
    {
        get
        {
            return FIELDGET(AssessmentColumns._ulica);
        }
        set
        {
            __Usual val = value;
            FIELDPUT(AssessmentColumns._ulica, val);
            return;
        }
    }
	[ClipperCallingConvention(new string[] { "pTab" })]
	public virtual __Usual NastavCaption(params __Usual[] x)
	{
		__Usual pTab = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		if (__Usual.__InexactEquals(pTab, "rajon"))
			{
				oDBPSC.Caption =         "Číslo"   ;
				oDBPOSTA.Caption =       "Rajón"  ;
			}
		return this;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		return __Usual._NIL;
	}
}
