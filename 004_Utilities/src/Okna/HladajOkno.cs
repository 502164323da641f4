using VO;
using XSharp;
using XSharp.Internal;
using Utilities;
using static Global.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// The search dialog for the field in PodmHladaj: Hľadaj joins the field, the chosen operator and
/// the value into the condition PodmHladaj (HladajBUTTON "Hladaj", or "BAD" without an operator);
/// closing it leaves HladajBUTTON as the caller preset it ("END").
/// </summary>
public class HladajOkno : DialogWindow
{
	protected FixedText oDCtheFixedText1;
	protected ComboBox oDCtheComboBox1;
	protected SingleLineEdit oDCtheSingleLineEdit1;
	protected FixedText oDCtheFixedText2;
	protected PushButton oCCHladaj;

	public HladajOkno(params __Usual[] x) : base(x)
	{
		Caption = "Hľadaj";
		oDCtheFixedText1 = new FixedText(this, FormControlIds.HLADAJOKNO_THEFIXEDTEXT1, "theFixedText1", PodmMeno);
		oDCtheComboBox1 = new ComboBox(this, FormControlIds.HLADAJOKNO_THECOMBOBOX1, "theComboBox1");
		oDCtheSingleLineEdit1 = new SingleLineEdit(this, FormControlIds.HLADAJOKNO_THESINGLELINEEDIT1, "theSingleLineEdit1");
		oDCtheFixedText2 = new FixedText(this, FormControlIds.HLADAJOKNO_THEFIXEDTEXT2, "theFixedText2", "Typ poľa: " + SG_TYPE);
		oCCHladaj = new PushButton(this, FormControlIds.SearchWindowSearchButton, "Hladaj", "Hľadaj");
		Podmienka004.Operatory(oDCtheComboBox1);
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { "cValue" })]
	public virtual __Usual SetText(params __Usual[] x)
	{
		oDCtheSingleLineEdit1.Value = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Hladaj(params __Usual[] x)
	{
		string cOperator = Podmienka004.Text(oDCtheComboBox1);
		string cHodnota = Podmienka004.Text(oDCtheSingleLineEdit1);
		if (cOperator.Length == 0)
		{
			HladajBUTTON = "BAD";
		}
		else
		{
			// Text and logic fields compare with a quoted value, numbers with the number itself.
			PodmHladaj = PodmHladaj + " " + cOperator + " " + (SG_TYPE == "N" ? cHodnota : "\"" + cHodnota + "\"");
			HladajBUTTON = "Hladaj";
		}
		EndDialog();
		return this;
	}
}
