using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Each job runs through the example, as a game joins the classes; its output holds the
// native stand-in's lines and the Debug.Log lines in the order they came.
public class CrossPromoTests {
	static string Json(int level) {
		return "{\"__ADZONE__\":2,\"__RETENTION__\":7,\"__INSTALL_DAYS__\":3,\"__REACH_LEVEL_X__\":" + level + ",\"__IAP_COUNT__\":1}";
	}

	static (int code, string output) RunExample(params string[] args) {
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
		foreach (string arg in args) start.ArgumentList.Add(arg);
		using Process process = Process.Start(start);
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return (process.ExitCode, output);
	}

	// One run of the example serves every job's test: each reads its own lines from the output.
	static readonly Lazy<string> Output = new Lazy<string>(() => {
		(int code, string output) = RunExample("game42", "3", "7", "12", "2", "1", "600");
		Assert.Equal(0, code);
		return output;
	});

	static void InOrder(string output, params string[] lines) {
		int at = 0;
		foreach (string line in lines) {
			int found = output.IndexOf(line, at, StringComparison.Ordinal);
			Assert.True(found >= 0, $"'{line}' missing in order from:\n{output}");
			at = found + line.Length;
		}
	}

	[Fact]
	public void InitHandsTheAppIdAndParametersToTheSdk() {
		Assert.Contains("UnityWrapperInitCrossPromo(appName=CrossPromo, appVersion=1.0.0.0, gameCode=game42, store=GOOGLE, updateInterval=600, param="
			+ Json(12) + ")", Output.Value);
	}

	[Fact]
	public void BannerOpensThenCloses() {
		InOrder(Output.Value, "UnityWrapperShowBanner()", "bannerOpened Event : game42", "UnityWrapperHideBanner()", "bannerClosed Event");
	}

	[Fact]
	public void FetchAfterInitCompletes() {
		InOrder(Output.Value, "UnityWrapperInitCrossPromo(", "UnityWrapperDownloadData()", "downloadedCompletion Event Value : TRUE");
	}

	[Fact]
	public void InterstitialAndMoreGamesOpenAndClose() {
		InOrder(Output.Value, "UnityWrapperShowInterstitial()", "interstitialOpened Event", "interstitialClosed Event",
			"UnityWrapperShowMoreGames()", "moreGamesOpened Event : game42", "moreGamesClosed Event");
	}

	[Fact]
	public void UpdateSendsTheNextLevel() {
		string json = Json(13);
		InOrder(Output.Value, "new Param Value is : " + json, "UnityWrapperUpdateGameParam(param=" + json + ")");
	}

	[Fact]
	public void PauseAndResumeReachTheSdk() {
		InOrder(Output.Value, "UnityWrapperTriggerOnPause()", "UnityWrapperTriggerOnResume()");
	}

	[Theory]
	[InlineData("game42", "3", "7", "12", "2", "1")]
	[InlineData("game42", "3", "7", "twelve", "2", "1", "600")]
	public void ExampleRefusesWrongArguments(params string[] args) {
		(int code, string output) = RunExample(args);
		Assert.NotEqual(0, code);
		Assert.DoesNotContain("crossPromoUnity:", output);
	}

	static string Logged(Action<CrossPromo2Android> calls) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try {
			CrossPromo2Android android = new CrossPromo2Android();
			android.subscribeEvents();
			calls(android);
		} finally {
			Console.SetOut(console);
		}
		return log.ToString();
	}

	// In this process nothing has called init, so the SDK has no data to report.
	[Fact]
	public void FetchBeforeInitFails() {
		Assert.Contains("downloadedCompletion Event Value : FALSE", Logged(android => android.FetchDataManually()));
	}

	// The SDK still holds the registered delegates after the game unsubscribes: they must outlive a collection.
	[Fact]
	public void EventsAfterUnsubscribeReachLiveDelegates() {
		Assert.Contains("bannerOpened Event", Logged(android => {
			android.unsubscribeEvents();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			android.ShowBanner(true);
		}));
	}
}
