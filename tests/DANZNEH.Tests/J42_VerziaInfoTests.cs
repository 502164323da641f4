using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Job J42: the version and info hooks of the edition, from the shell's menu.</summary>
	[Collection("Program")]
	public class J42_VerziaInfoTests
	{
		[Fact]
		public void J42_EditionsInfoAndHooks()
		{
			using (new Agenda006())
			{
				Assert.Contains("Veldetia", (string)Program.Menu("KontrolaVerziePelnevik"));
				Assert.Equal("", (string)Program.Menu("NaplnInfoPelnevik"));
				G_VERSION = "Veldetia";
				Assert.StartsWith("Stočné - zápis faktúry", (string)Program.Menu("NaplnInfoPelnevik"));
				Assert.True((bool)Program.Menu("AktualizaciaPelnevik"));
			}
		}
	}
}
