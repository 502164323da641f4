using XSharp;

/// <summary>The column-name symbols of the street register and the registry plan (CisUlicList, DialogPredmetDS).</summary>
public static class AssessmentColumns
{
	public static readonly __Symbol _id = new __Symbol("ID");
	public static readonly __Symbol _id_ulica = new __Symbol("ID_ULICA");
	public static readonly __Symbol _id_zaznam = new __Symbol("ID_ZAZNAM");
	public static readonly __Symbol _popis = new __Symbol("POPIS");
	public static readonly __Symbol _posta = new __Symbol("POSTA");
	public static readonly __Symbol _psc = new __Symbol("PSC");
	public static readonly __Symbol _ulica = new __Symbol("ULICA");
}

namespace Utilities
{
	/// <summary>The code block {|x|x[2]=lsadzba}: an array row whose second element equals Threshold.</summary>
	public class ColumnFilter
	{
		public __Float Threshold;

		public __Usual MatchesThreshold(__Usual x)
		{
			return __Usual.__InexactEquals(((__Array)x)[1], Threshold);
		}
	}

	/// <summary>The names and types of a select's columns, gathered by AEval over its DBStruct.</summary>
	public class ColumnInfo
	{
		public __Array StructName;
		public __Array StructTyp;

		public __Usual AddFieldName(__Usual aField)
		{
			XSharp.RT.Functions.AAdd(StructName, ((__Array)aField)[0]);
			return StructName;
		}

		public __Usual AddFieldType(__Usual aField)
		{
			XSharp.RT.Functions.AAdd(StructTyp, ((__Array)aField)[1]);
			return StructTyp;
		}
	}
}
