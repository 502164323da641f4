using System.Linq;
using System.Reflection;
using VO;

namespace POMOCNE
{
	/// <summary>The construction of a window whose controls are known only by its *Ids class.</summary>
	internal static class Ovladace
	{
		static readonly string[] CheckBoxy = { "PRAV", "POVPENALE", "AUTPREPOCET", "MANPREPOCET", "NULUJPENALE", "DVOJ_SADZBA", "POL_SADZBA",
			"IBAUHRADENE", "HROMADNY", "CHKPENALE", "BOXEUR" };

		/// <summary>Creates a control for each constant of tIds, in the order of the ids, named like the constant without its prefix.</summary>
		internal static void Vytvor(Window oOkno, System.Type tIds, string cPredpona)
		{
			foreach (FieldInfo oId in tIds.GetFields(BindingFlags.Static | BindingFlags.NonPublic).OrderBy(f => (int)f.GetRawConstantValue()))
			{
				string cMeno = oId.Name.Substring(cPredpona.Length);
				int nId = (int)oId.GetRawConstantValue();
				if (cMeno.StartsWith("SC_") || cMeno.StartsWith("FIXEDTEXT") || cMeno.StartsWith("TXT")) new FixedText(oOkno, nId, cMeno);
				else if (cMeno.StartsWith("GROUPBOX")) new GroupBox(oOkno, nId, cMeno);
				else if (cMeno.StartsWith("BTN")) new PushButton(oOkno, nId, cMeno);
				else if (cMeno.EndsWith("VIEW") || cMeno.StartsWith("BBROWSER")) new ListView(oOkno, nId, cMeno);
				else if (CheckBoxy.Contains(cMeno)) new CheckBox(oOkno, nId, cMeno);
				else new SingleLineEdit(oOkno, nId, cMeno);
			}
		}
	}
}
