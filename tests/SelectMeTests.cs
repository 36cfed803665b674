using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SelectMeTests {
	/// <summary>
	/// SelectedCroc is static and Engine.Reset leaves it alone, so it is cleared here; otherwise a
	/// value left by an earlier test could satisfy a check.
	/// </summary>
	static SelectMe Open (int coins, int width = 1280, int height = 800) {
		SelectMe screen = Example.Build(width, height);
		SelectMe.SelectedCroc = null;
		PlayerPrefs.SetInt("totalscore", coins);
		Engine.Frame();
		return screen;
	}

	// Taps Next and waits until the step has landed and Next is enabled again.
	static void Step (int times) {
		for (int i = 0; i < times; i++) {
			Assert.Null(Example.Tap("NextButton"));
			// 3.5 seconds is Math.Round(3.5 / 0.02) = 175 frames.
			Engine.Run(3.5);
		}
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
	public void NextSlidesTheCreaturesInTurn () {
		SelectMe screen = Open(0);
		// Neither tap moves a creature: the checks below find dino1 still in place and dino2 still
		// waiting at x 12.
		Example.Tap("NextButton");
		Example.Tap("NextButton");
		Engine.Run(3.5);
		Assert.Equal(screen.dino1pos, screen.dino1.transform.position);
		Assert.Equal(new Vector3(12, 0, 0), screen.dino2.transform.position);
		Step(1);
		Assert.Equal(screen.dino2pos, screen.dino2.transform.position);
		Assert.Equal(screen.dino1outpos, screen.dino1.transform.position);
		// Next stops at the last creature, so one Prev brings the fourth back.
		Step(4);
		Example.Tap("PrevButton");
		Engine.Run(3.5);
		Assert.Equal(screen.dinopos4, screen.dino4.transform.position);
	}

	[Fact]
	public void PrevBringsTheLastCreatureBackFromItsStart () {
		SelectMe screen = Open(0);
		Step(2);
		Assert.Null(Example.Tap("PrevButton"));
		// Right after the tap, dino1 stands at its start (x 12), ready to slide in.
		Assert.Equal(new Vector3(12, 0, 0), screen.dino1.transform.position);
		Engine.Run(3.5);
		Assert.Equal(screen.dino1pos, screen.dino1.transform.position);
		Assert.Equal(screen.dino2outpos, screen.dino2.transform.position);
		// Prev stops at the first creature, so the next Next brings the second.
		Example.Tap("PrevButton");
		Step(1);
		Assert.Equal(screen.dino2pos, screen.dino2.transform.position);
	}

	[Fact]
	public void ContinueSelectsThroughLoading () {
		Open(0);
		Step(1);
		Example.Tap("NextButton");
		Engine.Run(2.1);
		// Back on dino1: the badge that Continue needs shows only once the step has landed.
		Example.Tap("PrevButton");
		// A Continue tapped before the step has landed leaves the scene unchanged.
		Assert.Null(Example.Tap("ContinueBtn"));
		Assert.Equal("SelectMe", Engine.ActiveScene);
		Engine.Run(2.1);
		Example.Tap("ContinueBtn");
		// Example's SceneLoaded handler builds Loading. On the next frame its Start calls
		// LoadScene(LevelToGo), which takes effect at the end of that same frame.
		Assert.Equal("Loading", Engine.ActiveScene);
		Engine.Frame();
		Assert.Equal("LevelSelection", Engine.ActiveScene);
		Assert.Equal("Croc1", SelectMe.SelectedCroc);
	}

	[Fact]
	public void ContinueBuysALockedCreatureOnlyWithEnoughCoins () {
		Open(30000);
		Step(2);
		Example.Tap("ContinueBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("Dino2Unlocked"));
		// 30000 coins become 5001, so the second creature cost 24999 here; with 20000 below, the
		// purchase does not happen.
		Assert.Equal(5001, PlayerPrefs.GetInt("totalscore"));
		Assert.Equal("Croc2", SelectMe.SelectedCroc);

		// Opening again resets the engine and the prefs, so Dino2Unlocked starts again from 0.
		Open(20000);
		Step(2);
		Example.Tap("ContinueBtn");
		Assert.Equal("SelectMe", Engine.ActiveScene);
		Assert.Equal(0, PlayerPrefs.GetInt("Dino2Unlocked"));
		Assert.Equal(20000, PlayerPrefs.GetInt("totalscore"));
	}

	[Fact]
	public void SelectWithTooFewCoinsOpensTheStoreAndItsBackButtonClosesIt () {
		SelectMe screen = Open(100);
		Step(2);
		Vector3 resting = screen.HomeStore.transform.position;
		GUITexture[] buttons = { screen.Back, screen.PrevButton, screen.NextButton, screen.Select, screen.ContinueBtn };
		Vector3[] places = System.Array.ConvertAll(buttons, button => button.transform.position);
		// HomeStore rests at viewport y -0.2, below the screen, so Tap refuses it.
		Assert.Equal("HomeStore is off the screen", Example.Tap("HomeStore"));
		Example.Tap("Select");
		Assert.True(screen.NotEnoufghCoins.gameObject.activeInHierarchy);
		Engine.Run(1);
		Assert.False(screen.NotEnoufghCoins.gameObject.activeInHierarchy);
		Engine.Run(2);
		// The store panels have risen one screen: HomeStore from -0.2 to 0.8 and NoAdds from -0.7
		// to 0.3.
		Assert.Equal(new Vector3(0.05f, 0.8f, 0), screen.HomeStore.transform.position);
		Assert.Equal(new Vector3(0.1f, 0.3f, 0), screen.NoAdds.transform.position);
		Assert.Equal(new Vector3(1.5f, 0.82f, 0), screen.NextButton.transform.position);
		Assert.Equal(new Vector3(0.04f, -1.82f, 0), screen.ContinueBtn.transform.position);
		Assert.Null(Example.Tap("HomeStore"));
		Engine.Run(2);
		Assert.Equal(resting, screen.HomeStore.transform.position);
		Assert.Equal(new Vector3(0.1f, -0.7f, 0), screen.NoAdds.transform.position);
		Assert.Equal(places, System.Array.ConvertAll(buttons, button => button.transform.position));
	}

	[Fact]
	public void MoveStartsAfterItsDelayKeepsUnnamedAxesAndIsReplacedByANewMove () {
		Engine.Reset("Moves");
		GameObject moved = new GameObject("moved");
		moved.transform.position = new Vector3(1, 2, 3);
		// "time" is a double, "delay" a float and "easetype" a name; Number converts each with
		// Convert.ToSingle, and Enum.Parse reads the name.
		iTween.MoveTo(moved, iTween.Hash("x", 5, "time", 1.0, "delay", 0.5f, "easetype", "spring"));
		Engine.Run(0.4);
		// The move only reads its start once its 0.5 s delay is over, so after 0.4 s this x of 3
		// becomes its from value.
		moved.transform.position = new Vector3(3, 2, 3);
		float lowest = 3, highest = 3;
		// These 60 frames take game time from 0.4 to 1.6 s, past the move's end at 1.5 s. The
		// spring ease never drops below 0, so x never goes under 3.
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
		// This raises moveNumber, which ends the first move's loop; the new move starts from the y
		// reached so far.
		iTween.MoveTo(moved, iTween.Hash("y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.easeInOutQuint));
		Engine.Run(3);
		Assert.Equal(new Vector3(5, 0, 3), moved.transform.position);
	}
}
