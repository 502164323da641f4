using VO;
using XSharp;
using Xunit;

namespace DANZNEH.Tests
{
	/// <summary>J29: the version and info hooks of the 005 part, shown from the shell's menu.</summary>
	[Collection("Program")]
	public class J29_VerziaInfoTests
	{
		[Fact]
		public void J29_MenuShowsAllowedVersionsAndInfo()
		{
			GuiSeam.Messages.Clear();
			Assert.Equal("Severná,Južná,Východná,Západná,Horná,Dolná", (string)Program.Menu("KontrolaVerzieGardaFen"));
			Assert.StartsWith("Dolná-----", (string)Program.Menu("NaplnInfoGardaFen"));
			Assert.Equal(new[] { "Severná,Južná,Východná,Západná,Horná,Dolná", (string)GardaFen.Functions.NaplnInfo() }, GuiSeam.Messages.ToArray());
		}
	}
}
