using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// The payer register (evidpopl), the shell's oEvidOkno and oEvidOknoBr: the payers of EvidStmt
/// under the filter EvidFilter in the order SQL_EVIDORDER. CheckBox2 is the overall view: the fee
/// windows show all payers, not only the current one.
/// </summary>
public class EvidOkno : PrehladOkno
{
	protected CheckBox oDCCheckBox2;

	public EvidOkno(__Usual oOwner) : base(oOwner, "[Evid. poplatníkov]", EvidSelect(EvidFilter))
	{
		oDCCheckBox2 = new CheckBox(this, 101, "CheckBox2", "Celkový pohľad");
		// The box stands above the register's rows, which the window shows as a browse.
		System.Windows.Forms.Control oBox = Form.Controls.Find("CheckBox2", true)[0];
		oBox.Dock = System.Windows.Forms.DockStyle.Top;
		Form.Controls.Add(oBox);
	}

	/// <summary>The register's select under a filter.</summary>
	public static string EvidSelect(string cFilter)
	{
		string cSql = "select * from evidpopl where rodcis in (" + EvidStmt + ")";
		if (Core.AllTrim(cFilter).Length != 0)
		{
			cSql += " and " + cFilter;
		}
		return cSql + " order by " + (Core.AllTrim(SQL_EVIDORDER).Length != 0 ? SQL_EVIDORDER : "rodcis");
	}

	public bool CheckBox2 => (bool)oDCCheckBox2.Value;

	/// <summary>Puts the focus on the field of this name.</summary>
	[ClipperCallingConvention(new string[] { "cPole" })]
	public virtual __Usual NastavFocus(params __Usual[] x)
	{
		Control oControl = GetControl(RT.AsString(x != null && x.Length > 0 ? x[0] : __Usual._NIL));
		if (oControl != null)
		{
			oControl.SetFocus();
		}
		return this;
	}

	/// <summary>The rights: in read-only mode nothing in the register can be changed.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NastavPrav(params __Usual[] x)
	{
		oDCCheckBox2.ReadOnly = G_IbaCitanie;
		return this;
	}

	/// <summary>
	/// The payer's link to the agenda (G_DBESKRATKA, ks G_INDKS[0]) after the agenda's window closed
	/// with nPocet records of the current payer: a payer with records gets the link.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nPocet" })]
	public virtual __Usual NastavSkratka(params __Usual[] x)
	{
		__Usual nPocet = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		__Usual nRodcis = FIELDGET("rodcis");
		string cKs = RT.AsString(G_INDKS[0]);
		SQLSelect oSkratka = new SQLSelect("select * from " + G_DBESKRATKA + " where rodcis=? and ks=?", oSpojenie1);
		if (!nPocet.IsNil && (int)nPocet > 0 && (!oSkratka.Execute(nRodcis, cKs) || oSkratka.EoF))
		{
			if (oShellOkno.StmtExecPar("insert into " + G_DBESKRATKA + " (rodcis,ks,rozdel) values (?,?,?)", nRodcis, cKs, G_ROZDEL))
				RT.Send(oShellOkno, "Commit");
			else
				RT.Send(oShellOkno, "Rollback");
		}
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Žurnál_adries(params __Usual[] x)
	{
		return Zurnal("[Žurnál adries]", "e_zurnal");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] x)
	{
		return Zurnal("[Žurnál práce]", "p_zurnal" + (G_ROK != "2011" ? G_ROK : ""));
	}

	/// <summary>A journal of the payers under the filter UnicavoFilter in the order SQL_BYORDER.</summary>
	__Usual Zurnal(string cCaption, string cTabulka)
	{
		string cSql = "select * from " + cTabulka;
		if (Core.AllTrim(UnicavoFilter).Length != 0)
		{
			cSql += " where " + UnicavoFilter;
		}
		if (Core.AllTrim(SQL_BYORDER).Length != 0)
		{
			cSql += " order by " + SQL_BYORDER;
		}
		PrehladOkno oZurnal = new PrehladOkno(Owner, cCaption, cSql);
		oZurnal.Show();
		oZurnal.StavRiadok();
		return oZurnal;
	}

	/// <summary>Checks that every payment belongs to a payer of the register; false when some does not.</summary>
	[ClipperCallingConvention(new string[] { "lTicho" })]
	public virtual __Usual Rôzne_Kontrola_párovania(params __Usual[] x)
	{
		int nPocet = (int)Utilities.Functions.SelectPocet(G_DBUHRADY, "rodcis not in (select rodcis from evidpopl)");
		if (nPocet != 0)
		{
			Utilities.Functions.OZT("Kontrola párovania", "Úhrady bez poplatníka v evidencii: " + Core.AllTrim(RT.Str(nPocet)));
		}
		return nPocet == 0;
	}
}
