using VO;
using XSharp;
using Xunit;

namespace DANZNEH.Tests
{
	/// <summary>J10: the interest window from the shell's menu switches browse and form view on a double click.</summary>
	[Collection("Program")]
	public class J10_UrokOknoTests
	{
		[Fact]
		public void J10_DoubleClickSwitchesBrowseAndForm()
		{
			Sql.Prikaz("insert into urok (tmst, rodcis, urok) values ('J10A', 1001, 3.2)");
			UrokOkno oOkno = (UrokOkno)__Usual.ToObject(Program.Menu("OtvorUrok"));
			try
			{
				Assert.Equal("FORMVIEW", oOkno.CurrentView.Name);
				oOkno.MouseButtonDoubleClick(new MouseEvent());
				Assert.Equal("BROWSEVIEW", oOkno.CurrentView.Name);
				oOkno.MouseButtonDoubleClick(new MouseEvent());
				Assert.Equal("FORMVIEW", oOkno.CurrentView.Name);
			}
			finally
			{
				oOkno.EndWindow();
			}
		}
	}
}
