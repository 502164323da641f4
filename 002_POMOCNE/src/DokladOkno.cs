public partial class DokladOkno : VO.DataWindow {
	protected VO.DataColumn oDBRODCIS;
	protected VO.DataColumn oDBrodcis1;
	protected VO.DataColumn oDBrodcis2;
	protected VO.DataColumn oDBDruhPredpisu;
	protected VO.DataColumn oDBPRIEZVISKO;
	protected VO.DataColumn oDBprijata;
	protected VO.DataColumn oDBDATUM;
	protected VO.DataColumn oDBDATDOR;
	protected VO.DataColumn oDBcisdokl;
	protected VO.DataColumn oDBcpodania;
	protected VO.DataColumn oDBsumadokl;
	protected VO.DataColumn oDBsumauhr;
	protected VO.DataColumn oDBsumazost;
	protected VO.DataColumn oDBpopis;
	protected VO.DataColumn oDBbyty;
	protected VO.DataColumn oDBstavby;
	protected VO.DataColumn oDBpozemky;
	protected VO.DataColumn oDBdatpredpis;
	protected VO.DataColumn oDBdatposta;
	protected VO.DataColumn oDBcisposta;
	protected VO.DataColumn oDBStavRegZaznamu;
	protected VO.DataColumn oDBPidGinis;
	protected VO.DataColumn oDBDATPRAV;
	protected VO.DataColumn oDBDATPRAV1;
	protected VO.DataColumn oDBdatstorno;
	protected VO.DataColumn oDBTypGinis;
	protected VO.DataColumn oDBPes;
	protected VO.DataColumn oDBautpred;
	protected VO.DataColumn oDBautnevyh;
	protected VO.FixedText oDCSC_RODCIS;
	protected VO.FixedText oDCSC_KS;
	protected VO.FixedText oDCSC_DATUM;
	protected VO.FixedText oDCSC_DATDOR;
	protected VO.SingleLineEdit oDCRODCIS;
	protected VO.SingleLineEdit oDCPRIEZVISKO;
	protected VO.SingleLineEdit oDCKS;
	protected VO.SingleLineEdit oDCrodcis1;
	protected VO.SingleLineEdit oDCrodcis2;
	protected VO.CheckBox oDCPRAV;
	protected VO.SingleLineEdit oDCDATUM;
	protected VO.SingleLineEdit oDCDATDOR;
	protected VO.SingleLineEdit oDCDATPRAV;
	protected VO.SingleLineEdit oDCDATPRAV1;
	protected VO.SingleLineEdit oDCcpodania;
	protected VO.SingleLineEdit oDCcisdokl;
	protected VO.SingleLineEdit oDCsumadokl;
	protected VO.ComboBox oDCdruhdokl;
	protected VO.FixedText oDCFixedText7;
	protected VO.FixedText oDCFixedText8;
	protected VO.FixedText oDCFixedText9;
	protected VO.GroupBox oDCGroupBox1;
	protected VO.SingleLineEdit oDCpopis;
	protected VO.GroupBox oDCGroupBox2;
	protected VO.CheckBox oDCprijata;
	protected VO.FixedText oDCFixedText10;
	protected VO.GroupBox oDCGroupBox3;
	protected VO.GroupBox oDCGroupBox4;
	protected VO.GroupBox oDCGroupBox5;
	protected VO.FixedText oDCFixedText11;
	protected VO.SingleLineEdit oDCdatposta;
	protected VO.SingleLineEdit oDCcisposta;
	protected VO.FixedText oDCtxtCisPosta;
	protected VO.PushButton oCCbtnPredpis;
	protected VO.FixedText oDCtxtDatposta;
	protected VO.SingleLineEdit oDCTlacTyp;
	protected VO.SingleLineEdit oDCDruhPredpisu;
	protected VO.FixedText oDCtxtPredpis;
	protected VO.FixedText oDCtxtPredpis1;
	protected VO.FixedText oDCtxtPredpis2;
	protected VO.SingleLineEdit oDCdatstorno;
	protected VO.PushButton oCCbtnStornoDokladu;
	protected VO.FixedText oDCtxtStorno;
	protected VO.PushButton oCCbtnDelLastPrint;
	protected VO.GroupBox oDCGroupBox7;
	protected VO.GroupBox oDCGroupBox8;
	protected VO.SingleLineEdit oDCbyty;
	protected VO.SingleLineEdit oDCstavby;
	protected VO.SingleLineEdit oDCpozemky;
	protected VO.SingleLineEdit oDCPes;
	protected VO.SingleLineEdit oDCautpred;
	protected VO.SingleLineEdit oDCautnevyh;
	protected VO.FixedText oDCtxtByty;
	protected VO.FixedText oDCtxtStavby;
	protected VO.FixedText oDCtxtPozemky;
	protected VO.FixedText oDCtxtPes;
	protected VO.FixedText oDCtxtAutpred;
	protected VO.FixedText oDCtxtAutnevyh;
	protected VO.PushButton oCCbtnRozdelBSP;
	protected VO.SingleLineEdit oDCadresat;
	protected VO.FixedText oDCtxtAdresat;
	protected VO.FixedText oDCSC_DATDOR1;
	protected VO.SingleLineEdit oDCTypGinis;
	protected VO.SingleLineEdit oDCobalka;
	protected VO.SingleLineEdit oDCdatpredpis;
	protected VO.FixedText oDCtxtTypGinis;
	protected VO.FixedText oDCtxtObalka;
	protected VO.SingleLineEdit oDCKodObalka;
	protected VO.SingleLineEdit oDCStavRegZaznamu;
	protected VO.SingleLineEdit oDCPidGinis;
	protected VO.FixedText oDCSC_DATDOR2;
	protected VO.FixedText oDCtxtcspisu;
	protected VO.FixedText oDCSC_KS1;
	protected VO.FixedText oDCFixedText14;
	protected VO.SingleLineEdit oDCsumauhr;
	protected VO.SingleLineEdit oDCsumazost;
	protected VO.FixedText oDCtxtSumaUhr;
	protected VO.FixedText oDCtxtSumaZost;
	protected VO.FixedText oDCtxtcisloDMS;
	protected VO.PushButton oCCbtnTlacDMS;
	protected VO.SingleLineEdit oDCpov_rodcis;
	protected VO.FixedText oDCtxtpov_rodcis;
	protected VO.SingleLineEdit oDCIDPlatobnyModul;
	protected VO.FixedText oDCtxtIDPlatobnyModul;
	protected VO.PushButton oCCbtnPlatobnyModul;
	protected VO.FixedText oDCsingle_vykonatelnost;
	protected VO.FixedText oDCtxtVykonatelnost;
	protected VO.FixedText oDCtxtDatumUlozenia;
	protected VO.FixedText oDCtxtStavRegZaznamu;
	protected VO.PushButton oCCbtnExportDoReg;
	/// <summary>
	/// Browser whose server _Dopredu and _Späť move through; it is reached late-bound through its
	/// "server" member, so it must refer to an object that has one before either navigation method
	/// runs.
	/// </summary>
	protected object oAktBrowser;
	/// <summary>
	/// When true, _Dopredu and _Späť first validate with KontrolyOk, then call UpdateOkno and
	/// commit through the owner before moving; when false they move without any of that.
	/// </summary>
	protected bool BolaZmena;
	public string P_InsertTimestamp;
	protected string P_BUF;
	protected XSharp.__Date P_DATDOR;
	/// <summary>
	/// Each property in this run reads and writes one field of the window's data through FIELDGET
	/// and FIELDPUT, keyed by a value such as c._adresat; the setter passes the key first and the
	/// value second. A new field needs a property of the same shape with its own key.
	/// </summary>
	public virtual XSharp.__Usual adresat {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._adresat) } );
		}
		set {
			XSharp.__Usual x = value;
			// The array order matters: FIELDPUT takes the field key first and the new value
			// second, the reverse of a plain assignment.
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._adresat), x } );
		}
	}
	public virtual XSharp.__Usual autnevyh {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._autnevyh) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._autnevyh), x } );
		}
	}
	public virtual XSharp.__Usual autpred {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._autpred) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._autpred), x } );
		}
	}
	public virtual XSharp.__Usual byty {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._byty) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._byty), x } );
		}
	}
	public virtual XSharp.__Usual cisdokl {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._cisdokl) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._cisdokl), x } );
		}
	}
	public virtual XSharp.__Usual cisposta {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._cisposta) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._cisposta), x } );
		}
	}
	public virtual XSharp.__Usual cpodania {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._cpodania) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._cpodania), x } );
		}
	}
	public virtual XSharp.__Usual DATDOR {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._datdor) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._datdor), x } );
		}
	}
	public virtual XSharp.__Usual datposta {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._datposta) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._datposta), x } );
		}
	}
	public virtual XSharp.__Usual DATPRAV {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._datprav) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._datprav), x } );
		}
	}
	public virtual XSharp.__Usual DATPRAV1 {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._datprav1) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._datprav1), x } );
		}
	}
	public virtual XSharp.__Usual datpredpis {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._datpredpis) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._datpredpis), x } );
		}
	}
	public virtual XSharp.__Usual datstorno {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._datstorno) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._datstorno), x } );
		}
	}
	public virtual XSharp.__Usual DATUM {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._datum) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._datum), x } );
		}
	}
	public virtual XSharp.__Usual druhdokl {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._druhdokl) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._druhdokl), x } );
		}
	}
	public virtual XSharp.__Usual DruhPredpisu {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._druhpredpisu) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._druhpredpisu), x } );
		}
	}
	public virtual XSharp.__Usual IDPlatobnyModul {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._idplatobnymodul) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._idplatobnymodul), x } );
		}
	}
	public virtual XSharp.__Usual KodObalka {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._kodobalka) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._kodobalka), x } );
		}
	}
	public virtual XSharp.__Usual KS {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._ks) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._ks), x } );
		}
	}
	public virtual XSharp.__Usual obalka {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._obalka) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._obalka), x } );
		}
	}
	public virtual XSharp.__Usual Pes {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._pes) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._pes), x } );
		}
	}
	public virtual XSharp.__Usual PidGinis {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._pidginis) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._pidginis), x } );
		}
	}
	public virtual XSharp.__Usual popis {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._popis) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._popis), x } );
		}
	}
	public virtual XSharp.__Usual pov_rodcis {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._pov_rodcis) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._pov_rodcis), x } );
		}
	}
	public virtual XSharp.__Usual pozemky {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._pozemky) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._pozemky), x } );
		}
	}
	public virtual XSharp.__Usual PRAV {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._prav) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._prav), x } );
		}
	}
	public virtual XSharp.__Usual PRIEZVISKO {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._priezvisko) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._priezvisko), x } );
		}
	}
	public virtual XSharp.__Usual prijata {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._prijata) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._prijata), x } );
		}
	}
	public virtual XSharp.__Usual RODCIS {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._rodcis) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._rodcis), x } );
		}
	}
	public virtual XSharp.__Usual rodcis1 {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._rodcis1) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._rodcis1), x } );
		}
	}
	public virtual XSharp.__Usual rodcis2 {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._rodcis2) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._rodcis2), x } );
		}
	}
	public virtual XSharp.__Usual stavby {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._stavby) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._stavby), x } );
		}
	}
	public virtual XSharp.__Usual StavRegZaznamu {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._stavregzaznamu) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._stavregzaznamu), x } );
		}
	}
	public virtual XSharp.__Usual sumadokl {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._sumadokl) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._sumadokl), x } );
		}
	}
	public virtual XSharp.__Usual sumauhr {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._sumauhr) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._sumauhr), x } );
		}
	}
	public virtual XSharp.__Usual sumazost {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._sumazost) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._sumazost), x } );
		}
	}
	public virtual XSharp.__Usual TlacTyp {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._tlactyp) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._tlactyp), x } );
		}
	}
	public virtual XSharp.__Usual TypGinis {
		get {
			return FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._typginis) } );
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(new XSharp.__Usual [] { (XSharp.__Usual)(c._typginis), x } );
		}
	}
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public virtual XSharp.__Usual _Dopredu(params XSharp.__Usual[] x) {
		// The global progress window is used both for the direction marker and for every hide call
		// in this method.
		XSharp.__Usual hodinyOkno = new XSharp.__Usual((object)(Global.Functions.oHodinyOkno));
		// The progress window shows a direction marker while the move runs. Every path hides it
		// again, the early return on failed checks too.
		XSharp.RT.Functions.__InternalSend(hodinyOkno, "Info", new XSharp.__Usual [] { (XSharp.__Usual)("     >>"), (XSharp.__Usual)(" ") });
		
		// With pending edits, the record is checked and saved before the cursor leaves it. When
		// KontrolyOk fails, the method returns with the cursor unmoved and nothing written.
		if (BolaZmena)
		{
			if (!(bool)KontrolyOk())
			{
				XSharp.RT.Functions.__InternalSend(hodinyOkno, "Hide", new XSharp.__Usual [0]);
				return XSharp.__Usual._NIL;
			}
			// This is reached only after KontrolyOk returns true. UpdateOkno, the menu change and
			// the owner's commit then run in that order, all before the skip below.
			UpdateOkno();
			XSharp.__Usual menu = this.Menu;
			XSharp.RT.Functions.__InternalSend(menu, "DisableItem", new XSharp.__Usual [] { (XSharp.__Usual)(14181) });
			
			XSharp.RT.Functions.__InternalSend(this.Owner, "commit", new XSharp.__Usual [0]);
			
		}
		// Moves the browser's server one record forward, since a skip with no argument moves by
		// one.
		XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", new XSharp.__Usual [0]);
		
		// The marker is hidden right after the move, before the end-of-data check, so the beep
		// below happens with the progress window already hidden.
		XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)(Global.Functions.oHodinyOkno)), "Hide", new XSharp.__Usual [0]);
		
		// The server is fetched again here rather than reused, and EOF is read from it after the
		// skip. EOF means the cursor passed the last record: the -1 skip puts it back on the last
		// one and a tone signals the end. The window keeps showing the record it already had,
		// because NaplnOkno is not reached.
		bool koniec = (bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "EOF");
		if (koniec)
		{
			XSharp.__Usual server = XSharp.RT.Functions.IVarGet(oAktBrowser, "server");
			XSharp.RT.Functions.__InternalSend(server, "skip", new XSharp.__Usual [] { (XSharp.__Usual)(-1) });
			
			XSharp.RT.Functions.Tone(100u, 3u);
			return XSharp.__Usual._NIL;
		}
		// Refills the form from the new current record, and only then passes the browser to
		// StavRiadok, so the two always see the same position.
		NaplnOkno();
		StavRiadok(new XSharp.__Usual(oAktBrowser));
		return XSharp.__Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public virtual XSharp.__Usual _Späť(params XSharp.__Usual[] x) {
		// Works like _Dopredu but goes backwards, with "<<" as the marker and menu item 14182
		// instead of 14181.
		XSharp.__Usual hodinyOkno = new XSharp.__Usual((object)(Global.Functions.oHodinyOkno));
		XSharp.RT.Functions.__InternalSend(hodinyOkno, "Info", new XSharp.__Usual [] { (XSharp.__Usual)("     <<"), (XSharp.__Usual)(" ") });
		
		// The same save-before-leave rule applies: a failed KontrolyOk hides the marker and
		// returns before any skip, so the cursor stays on the edited record.
		if (BolaZmena)
		{
			if (!(bool)KontrolyOk())
			{
				XSharp.RT.Functions.__InternalSend(hodinyOkno, "Hide", new XSharp.__Usual [0]);
				return XSharp.__Usual._NIL;
			}
			UpdateOkno();
			XSharp.__Usual menu = this.Menu;
			XSharp.RT.Functions.__InternalSend(menu, "DisableItem", new XSharp.__Usual [] { (XSharp.__Usual)(14182) });
			
			XSharp.RT.Functions.__InternalSend(this.Owner, "commit", new XSharp.__Usual [0]);
			
		}
		XSharp.__Usual server = XSharp.RT.Functions.IVarGet(oAktBrowser, "server");
		// The skip comes after the optional save, so a committed record is left only once its data
		// has been written.
		XSharp.RT.Functions.__InternalSend(server, "skip", new XSharp.__Usual [] { (XSharp.__Usual)(-1) });
		
		XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)(Global.Functions.oHodinyOkno)), "hide", new XSharp.__Usual [0]);
		
		// BOF after the -1 skip means there was no earlier record; the method beeps and returns
		// without refilling the window. Unlike the EOF branch of _Dopredu, no compensating skip is
		// made here.
		bool zaciatok = (bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "BOF");
		if (zaciatok)
		{
			XSharp.RT.Functions.Tone(100u, 3u);
			return XSharp.__Usual._NIL;
		}
		NaplnOkno();
		StavRiadok(new XSharp.__Usual(oAktBrowser));
		return XSharp.__Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public virtual XSharp.__Usual btnDelLastPrint(params XSharp.__Usual[] x) {
		return XSharp.__Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public virtual XSharp.__Usual btnExportDoReg(params XSharp.__Usual[] x) {
		string cSql = "";
		VO.SQLSelect oSelect;
		string cTimestamp = "";
		string cCisPosta = "";
		int nKodObalka;
		XSharp.__Array aZaznamy;
		object oOdpoved;
		// Runs only while the global GRZaznamCezDoklad flag is set; otherwise the button returns
		// at once.
		if (!Global.Functions.GRZaznamCezDoklad)
		{
			return XSharp.__Usual._NIL;
		}
		// The SQL text of the window's server is executed again on a new SQLSelect over the
		// oSpojenie1 connection. The export therefore works on a fresh result of the same query,
		// independent of where the window's own server is positioned.
		cSql = (string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "SQLString");
		oSelect = new VO.SQLSelect(new XSharp.__Usual [] { (XSharp.__Usual)(cSql), new XSharp.__Usual((object)(Global.Functions.oSpojenie1)) });
		oSelect.Execute();
		// ShowSelError_xide gets two false flags and the select. A false result is taken as a
		// failed select, and the message that follows also shows the SQL text that was run.
		bool chybaVyberu = !(bool)Utilities.Functions.ShowSelError_xide(new XSharp.__Usual [] { (XSharp.__Usual)(false), (XSharp.__Usual)(false), new XSharp.__Usual((object)(oSelect)) });
		if (chybaVyberu)
		{
			Utilities.Functions.OZT(new XSharp.__Usual [] { (XSharp.__Usual)("Chyba pri výbere dokumentov."), (XSharp.__Usual)(cSql) });
			return XSharp.__Usual._NIL;
		}
		// BoF and EoF both true right after execution means the query returned no rows, which is
		// reported as a notice rather than an error.
		bool prazdny = (bool)oSelect.BoF && (bool)oSelect.EoF;
		if (prazdny)
		{
			Utilities.Functions.OZT(new XSharp.__Usual [] { (XSharp.__Usual)("Oznam"), (XSharp.__Usual)("Žiadny dokument pre export.") });
			return XSharp.__Usual._NIL;
		}
		// Collects the trimmed tmst value of each qualifying row; it stays empty when no row
		// qualifies, and then no export call is made.
		aZaznamy = new XSharp.__Array(new XSharp.__Usual [0]);
		while (!(bool)oSelect.EoF)
		{
			cTimestamp = XSharp.Core.Functions.AllTrim((string)oSelect.FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._tmst) }));
			cCisPosta = XSharp.Core.Functions.AllTrim((string)oSelect.FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._cisposta) }));
			nKodObalka = (int)oSelect.FIELDGET(new XSharp.__Usual [] { (XSharp.__Usual)(c._kodobalka) });
			// A row qualifies when its cisposta is empty after trimming and its kodobalka is above
			// zero. Example: cisposta "   " with kodobalka 2 is added, while cisposta "123", or
			// kodobalka 0, is not.
			if (XSharp.RT.Functions.Len((XSharp.__Usual)cCisPosta) == 0u && nKodObalka > 0)
			{
				XSharp.RT.Functions.AAdd(aZaznamy, (XSharp.__Usual)cTimestamp);
			}
			// The check comes after the add, so the first row is always examined. When CheckBox2
			// of the global oEvidOkno is off, the loop stops after that first row; when it is on,
			// every row of the result is examined.
			if (!(bool)XSharp.RT.Functions.IVarGet((object)Global.Functions.oEvidOkno, "CheckBox2"))
			{
				break;
			}
			oSelect.Skip();
		}
		// The select is closed before any export call; from here on only the collected timestamps
		// are used.
		oSelect.Close();
		if (XSharp.RT.Functions.ALen(aZaznamy) != 0u)
		{
			// Uzivatel is set once, to SQL_KOD_LOGIN, on the O_DaP member of the global object
			// before the loop. O_DaP is then read again for each call.
			XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet((object)Global.Functions.GOLEAutoObjectFenrevia, "O_DaP")), "Uzivatel", (XSharp.__Usual)Global.Functions.SQL_KOD_LOGIN);
			// ALen counts from 1 while the array indexer is zero-based, hence nIndex - 1. With
			// three timestamps, nIndex runs from 1 to 3 and reads elements 0 to 2.
			for (int nIndex = 1; nIndex <= XSharp.RT.Functions.ALen(aZaznamy); nIndex++)
			{
				XSharp.__Usual oDaP = XSharp.RT.Functions.IVarGet((object)Global.Functions.GOLEAutoObjectFenrevia, "O_DaP");
				oOdpoved = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(oDaP, "CAVO_ZapisRegistraturnyZaznam_Doklad", new XSharp.__Usual [] { aZaznamy[nIndex - 1] }));
				// A nonzero ErrorCode only shows a message with the timestamp and the trimmed
				// ErrorMessage. The loop then continues with the next timestamp, so one failed
				// record does not stop the others.
				if (XSharp.RT.Functions.IVarGet(oOdpoved, "ErrorCode") != (XSharp.__Usual)0)
				{
					Utilities.Functions.OZT(new XSharp.__Usual [] { (XSharp.__Usual)"Chyba GOLEAutoObjectFenrevia:O_DaP:CAVO_ZapisRegistraturnyZaznam_Doklad(" + aZaznamy[nIndex - 1] + (XSharp.__Usual)")", (XSharp.__Usual)("oResponse:ErrorMessage:" + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(oOdpoved, "ErrorMessage"))) });
				}
				// The debug entry is written for every call, whether it failed or not.
				Utilities.Functions.debugwrite(new XSharp.__Usual [] { XSharp.__Usual._NIL, (XSharp.__Usual)("DEBUG_TLAČ"), (XSharp.__Usual)("btnExportReg()"), (XSharp.__Usual)"GOLEAutoObjectFenrevia:O_DaP:CAVO_ZapisRegistraturnyZaznam_Doklad(" + aZaznamy[nIndex - 1] + (XSharp.__Usual)")" });
			}
		}
		return XSharp.__Usual._NIL;
	}
}
