using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J9: the instalments window from the shell's menu remembers the field that got the focus.</summary>
	[Collection("Program")]
	public class J09_SplatkyOknoTests
	{
		[Fact]
		public void J09_FocusedFieldIsRemembered()
		{
			Sql.Prikaz("insert into splatky (tmst, rodcis, suma) values ('J09A', 901, 40)");
			SplatkyOkno oOkno = (SplatkyOkno)__Usual.ToObject(Program.Menu("OtvorSplatky"));
			try
			{
				oOkno.GetControl("SUMA").UserInput(40);
				Assert.Equal("SUMA", pFokusMenoDBFPrem);
				oOkno.GetControl("UHRADY").UserInput(10);
				Assert.Equal("UHRADY", pFokusMenoDBFPrem);
			}
			finally
			{
				oOkno.EndWindow();
			}
		}
	}
}
