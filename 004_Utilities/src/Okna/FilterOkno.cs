using VO;
using XSharp;
using XSharp.Internal;
using Utilities;
using static Global.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// The filter dialog for the field in PodmFilter (of type SG_TYPE): Filter replaces the filter by
/// the condition built from the field, the operator and the value (FilterBUTTON "_Filter"),
/// Pridaj filter adds it ("_Pridaj_filter"), Zruš filter cancels the filter (PodmFilter
/// "_Zrus_filter"); closing it leaves FilterBUTTON as the caller preset it ("END").
/// </summary>
public class FilterOkno : DialogWindow
{
	protected FixedText oDCColumName1;
	protected ComboBox oDCComboBox1;
	protected SingleLineEdit oDCSingleLineEdit1;
	protected PushButton oCCbtnFilter;
	protected PushButton oCCbtnAddFilter;
	protected PushButton oCCbtnZrus;
	protected PushButton oCCbtnNavrat;

	public FilterOkno(params __Usual[] x) : base(x)
	{
		Caption = "Filter " + XSharp.RT.Functions.AsString(x != null && x.Length > 1 ? x[1] : __Usual._NIL);
		oDCColumName1 = new FixedText(this, FilterWindowIds.FILTEROKNO_COLUMNAME1, "ColumName1", PodmFilter);
		oDCComboBox1 = new ComboBox(this, FilterWindowIds.FILTEROKNO_COMBOBOX1, "ComboBox1");
		oDCSingleLineEdit1 = new SingleLineEdit(this, FilterWindowIds.FILTEROKNO_SINGLELINEEDIT1, "SingleLineEdit1");
		oCCbtnFilter = new PushButton(this, FilterWindowIds.FILTEROKNO_BTNFILTER, "btnFilter", "Filter");
		oCCbtnAddFilter = new PushButton(this, FilterWindowIds.FILTEROKNO_BTNADDFILTER, "btnAddFilter", "Pridaj filter");
		oCCbtnZrus = new PushButton(this, FilterWindowIds.FILTEROKNO_BTNZRUS, "btnZrus", "Zruš filter");
		oCCbtnNavrat = new PushButton(this, FilterWindowIds.FILTEROKNO_BTNNAVRAT, "btnNavrat", "Návrat");
		Podmienka004.Operatory(oDCComboBox1, "like");
		PostInit(x);
	}

	/// <summary>The field is not set: only cancelling the filter is offered.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Hidebtn(params __Usual[] x)
	{
		oCCbtnFilter.Hide();
		oCCbtnAddFilter.Hide();
		return this;
	}

	[ClipperCallingConvention(new string[] { "cValue" })]
	public virtual __Usual SetText(params __Usual[] x)
	{
		oDCSingleLineEdit1.Value = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnFilter(params __Usual[] x)
	{
		return Podmienka("_Filter");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnAddFilter(params __Usual[] x)
	{
		return Podmienka("_Pridaj_filter");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnZrus(params __Usual[] x)
	{
		PodmFilter = "_Zrus_filter";
		FilterBUTTON = "_Zrus_filter";
		EndDialog();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		FilterBUTTON = "END";
		EndDialog();
		return this;
	}

	/// <summary>
	/// The condition in PodmFilter: for a count of rows (SG_TYPE "X") the operator and the number,
	/// else the field, the operator and the value as an SQL literal.
	/// </summary>
	__Usual Podmienka(string cButton)
	{
		string cOperator = Podmienka004.Text(oDCComboBox1);
		string cHodnota = Podmienka004.Text(oDCSingleLineEdit1);
		if (SG_TYPE == "X")
			PodmFilter = cOperator + cHodnota;
		else if (SG_TYPE == "N")
			PodmFilter = PodmFilter + " " + cOperator + " " + cHodnota;
		else if (SG_TYPE == "D")
			PodmFilter = PodmFilter + " " + cOperator + " convert(datetime,'" + cHodnota.Replace("'", "''") + "',103)";
		else
			PodmFilter = PodmFilter + " " + cOperator + " '" + cHodnota.Replace("'", "''") + "'";
		FilterBUTTON = cButton;
		EndDialog();
		return this;
	}
}
