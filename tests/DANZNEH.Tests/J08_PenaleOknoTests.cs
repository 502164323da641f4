/*
 * Opens the penalty window from the shell menu and presses its ECB-rate button. The rate panel is
 * expected to become oMainWindow, placed at 50,50 without a control or minimize box. It should
 * list the sadzbaecb rows as a date then the rate, and hide on OK.
 */
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J8: the penalty window from the shell's menu and its ECB-rate panel.</summary>
	[Collection("Program")]
	public class J08_PenaleOknoTests
	{
		[Fact]
		public void J08_EcbRateButtonOpensThePanelOfTheRates()
		{
			Sql.Prikaz("insert into penale (tmst, rodcis, priezvisko, sumapen) values ('J08A', 801, 'Penálová', 12.5)");
			Sql.Prikaz("insert into sadzbaecb (platnaod, sadzba) values ('2025-06-11', 2.15), ('2023-09-20', 4.5)");
			PenaleOkno oOkno = (PenaleOkno)__Usual.ToObject(Program.Menu("OtvorPenale"));
			try
			{
				((PushButton)oOkno.GetControl("BTNSADZBAECB")).Click();
				PnlSadzbaECB oPanel = Assert.IsType<PnlSadzbaECB>(oMainWindow);
				Assert.True(oPanel.Form.Visible);
				Assert.Equal(new System.Drawing.Point(50, 50), oPanel.Form.Location);
				Assert.False(oPanel.Form.ControlBox);
				Assert.False(oPanel.Form.MinimizeBox);
				// Each item joins PLATNAOD, shown as day.month.year, with SADZBA shown with two
				// decimals, so 4.5 appears as 4.50.
				Assert.Equal(new[] { "11.06.2025 2.15", "20.09.2023 4.50" }, ((ListView)oPanel.GetControl("Sadzby")).GetAllItems()
					.Select(o => (ListViewItem)__Usual.ToObject(o)).Select(o => (string)o.GetText("PLATNAOD") + " " + (string)o.GetText("SADZBA")));
				((PushButton)oPanel.GetControl("OK")).Click();
				Assert.False(oPanel.Form.Visible);
			}
			finally
			{
				oOkno.EndWindow();
			}
		}
	}
}
