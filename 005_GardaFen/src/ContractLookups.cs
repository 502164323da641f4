using XSharp;

// The codeblock {|x| x[1]=lrodcis} of the overall contract reports: AScan finds the lookup row
// {rodcis, value} of the payer lrodcis.

public class ContractState
{
	public int lrodcis;

	public __Usual IsSingleMatch(__Usual x)
	{
		return __Usual.__InexactEquals(((__Array)x)[0], lrodcis);
	}
}

public class RecordFilter
{
	public int lrodcis;

	public __Usual IsRecordMatch(__Usual x)
	{
		return __Usual.__InexactEquals(((__Array)x)[0], lrodcis);
	}
}

public class LookupState
{
	public int lrodcis;

	public __Usual IsTripleFirst(__Usual x)
	{
		return __Usual.__InexactEquals(((__Array)x)[0], lrodcis);
	}

	public __Usual IsTripleSecond(__Usual x)
	{
		return __Usual.__InexactEquals(((__Array)x)[0], lrodcis);
	}

	public __Usual IsTripleThird(__Usual x)
	{
		return __Usual.__InexactEquals(((__Array)x)[0], lrodcis);
	}
}
