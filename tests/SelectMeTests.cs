using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SelectMeTests {
	static SelectMe Open (int coins, int width = 1280, int height = 800) {
		SelectMe screen = Example.Build(width, height);
		SelectMe.SelectedCroc = null;
		PlayerPrefs.SetInt("totalscore", coins);
		Engine.Frame();
		return screen;
	}

	[Fact]
	public void OpeningSizesTheScreenAndShowsTheCoins () {
		SelectMe screen = Open(1234, 1920, 1200);
		Assert.Equal(126, screen.NextButton.pixelInset.width, 0.001);
		Assert.Equal(126, screen.NextButton.pixelInset.height, 0.001);
		Assert.Equal(48, screen.TotalScoreText.fontSize);
		Assert.Equal("1234", screen.TotalScoreText.text);
	}

	[Fact]
	public void BackEndsInTheMenu () {
		Open(0);
		Assert.Null(Example.Tap("Back"));
		Assert.Equal("Menu", Engine.ActiveScene);
		Assert.Equal("Menu", PlayerPrefs.GetString("ComeFrom"));
	}

	[Fact]
	public void MoveStartsAfterItsDelayKeepsUnnamedAxesAndIsReplacedByANewMove () {
		Engine.Reset("Moves");
		GameObject moved = new GameObject("moved");
		moved.transform.position = new Vector3(1, 2, 3);
		iTween.MoveTo(moved, iTween.Hash("x", 5, "time", 1.0, "delay", 0.5f, "easetype", "spring"));
		Engine.Run(0.4);
		moved.transform.position = new Vector3(3, 2, 3);
		float lowest = 3, highest = 3;
		for (int i = 0; i < 60; i++) {
			Engine.Frame();
			lowest = System.Math.Min(lowest, moved.transform.position.x);
			highest = System.Math.Max(highest, moved.transform.position.x);
		}
		Assert.Equal(3, lowest);
		Assert.True(highest > 5, "spring overshoots");
		Assert.Equal(new Vector3(5, 2, 3), moved.transform.position);

		iTween.MoveTo(moved, iTween.Hash("y", 10, "time", 2, "delay", 0, "easetype", iTween.EaseType.easeInOutQuint));
		Engine.Run(1);
		Assert.InRange(moved.transform.position.y, 2.1f, 9.9f);
		iTween.MoveTo(moved, iTween.Hash("y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.easeInOutQuint));
		Engine.Run(3);
		Assert.Equal(new Vector3(5, 0, 3), moved.transform.position);
	}
}
