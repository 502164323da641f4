// Stand-in for the X# runtime and VO class libraries: the shared base of every VO class, so that
// a VO object converts implicitly to a __Usual (C# allows no conversion from object itself).
namespace XSharp
{
	public abstract class VObject
	{
	}
}
