/*
 * Opens the Telverel options dialog from the shell's menu twice, answering it each time through a
 * handler enqueued before the menu call. The first answer ticks two boxes, picks contract type N,
 * enters an end date and presses OK. The returned dialog must then carry exactly those choices.
 * The second answer presses Návrat, which sets E_NAVRAT.
 */
using VO;
using XSharp;
using Xunit;

namespace DANZNEH.Tests
{
	/// <summary>J35: the Telverel options dialog from the shell's menu.</summary>
	[Collection("Program")]
	public class J35_DialogTelverelTests
	{
		[Fact]
		public void J35_OkTakesTheChoicesNavratDropsThem()
		{
			Program.Dialogy.Enqueue(oOkno =>
			{
				oOkno.GetControl("chkPorovnaj").UserInput(true);
				oOkno.GetControl("chkBlokujSplatky").UserInput(true);
				oOkno.GetControl("cmbTypZmluvy").UserInput("N");
				oOkno.GetControl("DatumDo").UserInput("30.06.2026");
				((PushButton)oOkno.GetControl("btnOK")).Click();
			});
			DialogTelverel oDlg = (DialogTelverel)__Usual.ToObject(Program.Menu("OknoTelverel"));
			Assert.False(oDlg.E_NAVRAT);
			Assert.True(oDlg.E_Porovnaj && oDlg.E_BlokujSplatky);
			// Boxes the handler did not touch stay false.
			Assert.False(oDlg.E_BlokujPokutu || oDlg.E_BlokujIDNadoba);
			Assert.Equal("N", oDlg.E_TypZmluvy);
			Assert.Equal("30.06.2026", XSharp.RT.Functions.DToC(oDlg.E_DATUMDO));

			Program.Dialogy.Enqueue(oOkno => ((PushButton)oOkno.GetControl("btnNavrat")).Click());
			Assert.True(((DialogTelverel)__Usual.ToObject(Program.Menu("OknoTelverel"))).E_NAVRAT);
		}
	}
}
