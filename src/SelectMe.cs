/*
 * Runs a creature-selection screen: Next and Prev step an index from 0 up to 5 and back down to 1,
 * tweening one creature into view and a neighbouring one out, while Continue either buys the
 * creature at the current index with stored score or, once it is owned, records it and loads the
 * Loading scene. The score and the per-creature unlock flags live in PlayerPrefs, so a purchase is
 * written straight to storage, and Update re-reads the total each frame for the label. Start must
 * run first, because it records the creatures' starting positions and the resting positions that
 * later taps return the store panels and buttons to. Timed Invoke calls re-enable each navigation
 * button two seconds after a step and show the Selected badge, which every Continue branch
 * requires. A Select tap without enough score starts a coroutine that slides the store panels into
 * view and the navigation buttons away, and a HomeStore tap slides them all back.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.iOS;
using System.Collections.Generic;
using UnityEngine.UI;

public class SelectMe : MonoBehaviour {
	public GUITexture unlockDinos;
	public GUITexture NextButton,PrevButton;
	public GUITexture ContinueBtn;
	public GUITexture Back,TotalScoreTexture;
	public Transform Pos1,Pos2,Pos3,Pos4,Pos5;
	/// <summary>
	/// Static, so the choice is still readable after SceneManager.LoadScene replaces this scene;
	/// Continue sets it to one of "Croc1" to "Croc5".
	/// </summary>
	public static string SelectedCroc;
	public Transform Target;
	public Camera MyCamera;
	/// <summary>
	/// Carousel position: 0 until the first Next, then 1 to 5. Next works only below 5 and Prev
	/// only above 1, so once stepped it never returns to 0.
	/// </summary>
	private int CurrentnIndex;
	public GameObject dino1,dino2,dino3,dino4,dino5,dino6,dino7,dino8,dino9,dino10,dino11,dino12,dino13,dino14,dino15,dino16;
	/// <summary>
	/// Local tween targets: the pos set is where the creature at the current index comes to rest,
	/// and the outpos set is where a neighbouring creature goes when another takes its place.
	/// </summary>
	public Vector3 dino1pos,dino2pos,dino3pos,dinopos4,dinopos5;
	public Vector3 dino1outpos,dino2outpos,dino3outpos,dino4outpos,dino5outpos;
	public GameObject dinoanim1,dinoanim2,dinoanim3,dinoanim4,dinoanim5;
	private Vector2 SoundSetPos = new Vector2(0.1f,0.060f);
	private Vector2 HomeStorePos = new Vector2(0.05f,0.8f);
	private Vector2 NoAddsPos = new Vector2(0.1f,0.3f);
	private Vector2 UnlockCrocsPos = new Vector2(0.4f,0.3f);
	private Vector2 UnlockCnLPos = new Vector2(0.7f,0.3f);
	/// <summary>
	/// Store panel targets used by DestroyTheText when the store opens, in the 0 to 1 viewport
	/// coordinates of a GUITexture.
	/// </summary>
	private Vector2 TitleStorePos = new Vector2(0.3f,0.3f);
	private Vector2 Buy1Pos = new Vector2(0.125f,0.12f);
	private Vector2 Buy2Pos = new Vector2(0.425f,0.12f);
	private Vector2 Buy3Pos = new Vector2(0.725f,0.12f);
	/// <summary>
	/// Navigation button targets when the store opens; an x of -0.5 or 1.5 and a y of -1.82 lie
	/// outside the 0 to 1 viewport range, so the buttons leave the screen.
	/// </summary>
	private Vector2 Dinobackpos = new Vector2(-0.5f,0.82f);
	private Vector2 Nextpos = new Vector2(1.5f,0.82f);
	private Vector2 Prevpos = new Vector2(-0.4f,0.82f);
	private Vector2 Coinspos = new Vector2(-0.4f,0.82f);
	private Vector2 Selectpos = new Vector2(-0.4f,0.82f);
	private Vector2 Playpos = new Vector2(0.04f,-1.82f);
	public GameObject dinoanim;
	public Vector3 dinobackpos;
	public GUIText TotalScoreText;
	public GUITexture Select,Selected,NotEnoufghCoins,Dino2Coins,Dino3Coins,Dino4Coins,Dino5Coins;
	public bool Dino1bool; 
	public bool TempDino1,TempDino2,TempDino3,TempDino4,TempDino5; 
	/// <summary>
	/// Cleared on each step and set again by ResetNext or ResetPrev two seconds later, so taps in
	/// that window are ignored.
	/// </summary>
	private bool NextActive,PrevActive;
	private bool playonce;
	public GameObject Storeobject;
	public GUITexture HomeStore,NoAdds,UnlockCrocs,UnlockCnL,Buy1,Buy2,Buy3,TitleStore;
	/// <summary>
	/// Resting positions read in Start; the HomeStore tap slides each element back to these.
	/// </summary>
	private Vector2 HomeStorePrePos;
	private Vector2 NoAddsPrePos;
	private Vector2 UnlockCrocsPrePos;
	private Vector2 UnlockCnLPrePos;
	private Vector2 TitleStorePrePos;
	private Vector2 Buy1PrePos;
	private Vector2 Buy2PrePos;
	private Vector2 Buy3PrePos;
	private Vector2 BackPrePos,PrevButtonPrePos,NextButtonPrePos,SelectPrePos,ContinueBtnPrePos;
	/// <summary>
	/// Reference layout size: GuiTextureSizer scales every pixel size given in these units to the
	/// current screen.
	/// </summary>
	float buildTexPageWidth = 1280; 
	float buildTexPageHeight = 800;
	public GUITexture SelectDino;
	private int countBit;
	/// <summary>
	/// World positions of the first five creatures as placed in the scene; MoveDinoBack snaps a
	/// creature back here before tweening it in again.
	/// </summary>
	private Vector3 actualDino1Pos,actualDino2Pos,actualDino3Pos,actualDino4Pos,actualDino5Pos;
	void Start () { 
		Debug.Log(PlayerPrefs.GetInt("totalscore"));
		// Captured before any tween can move the creatures.
		actualDino1Pos = dino1.transform.position;
		actualDino2Pos = dino2.transform.position;
		actualDino3Pos = dino3.transform.position;
		actualDino4Pos = dino4.transform.position;
		actualDino5Pos = dino5.transform.position;
		// Each size is given in 1280 by 800 layout pixels and scaled to the real screen.
		GuiTextureSizer(HomeStore,84,84);
		GuiTextureSizer(NoAdds,233,338);
		GuiTextureSizer(UnlockCnL,233,338);
		GuiTextureSizer(TitleStore,512,306);
		GuiTextureSizer(UnlockCrocs,233,338);
		GuiTextureSizer(Buy1,183,82);
		GuiTextureSizer(Buy2,183,82);
		GuiTextureSizer(Buy3,183,82);
		GuiTextureSizer(SelectDino,1280,56);
		// The store's resting positions are read after sizing, with the navigation buttons' places.
		// Closing the store returns the panels and the buttons to these values.
		HomeStorePrePos = HomeStore.transform.position;
		NoAddsPrePos = NoAdds.transform.position;
		UnlockCnLPrePos = UnlockCnL.transform.position;
		TitleStorePrePos = TitleStore.transform.position;
		UnlockCrocsPrePos = UnlockCrocs.transform.position;
		Buy1PrePos = Buy1.transform.position;
		Buy2PrePos = Buy2.transform.position;
		Buy3PrePos = Buy3.transform.position;
		BackPrePos = Back.transform.position;
		PrevButtonPrePos = PrevButton.transform.position;
		NextButtonPrePos = NextButton.transform.position;
		SelectPrePos = Select.transform.position;
		ContinueBtnPrePos = ContinueBtn.transform.position;
		// Both navigation buttons start enabled, while CurrentnIndex keeps its default of 0.
		NextActive = true;
		PrevActive = true;
		TempDino1 = false;
		TempDino2 = false;
		TempDino3 = false;
		TempDino4 = false;
		// Badges stay hidden until a step's CoinsDelay or a failed Select shows them.
		Select.gameObject.SetActive(false);
		Selected.gameObject.SetActive(false);
		NotEnoufghCoins.gameObject.SetActive(false);
		Dino2Coins.gameObject.SetActive(false);
		Dino3Coins.gameObject.SetActive(false);
		Dino4Coins.gameObject.SetActive(false);
		Dino5Coins.gameObject.SetActive(false);
		TotalScoreText.text = PlayerPrefs.GetInt("totalscore").ToString();
		TotalScoreText.enabled = true;
		// Font size follows screen width: 1920 pixels wide gives 1920 / 40 = 48.
		TotalScoreText.fontSize = Screen.width/40;
		GuiTextureSizer(unlockDinos,252,80);
		GuiTextureSizer(NextButton,84,84);
		GuiTextureSizer(PrevButton,84,84);
		GuiTextureSizer(ContinueBtn,256,57);
		GuiTextureSizer(Back,56,56);
		GuiTextureSizer(TotalScoreTexture,188,60);
		GuiTextureSizer(Dino2Coins,256,57);
		GuiTextureSizer(Dino3Coins,256,57);
		GuiTextureSizer(Dino4Coins,256,57);
		GuiTextureSizer(Dino5Coins,256,57);
		GuiTextureSizer(NotEnoufghCoins,256,57);
		GuiTextureSizer(Select,256,57);
	}
	void Update () {

		// Re-read every frame, so the label shows a purchase made by Continue.
		TotalScoreText.text = PlayerPrefs.GetInt("totalscore").ToString();
		// Stores where the player came from before returning to Menu; InputActions then sees the
		// same mouse-down on Back later in this frame.
		if((Back.GetScreenRect().Contains(Input.mousePosition))&&Input.GetMouseButtonDown(0))
		{
			PlayerPrefs.SetString("ComeFrom","Menu");
			PlayerPrefs.SetString("ComeFrom","Menu");
			SceneManager.LoadScene("Menu");
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		}
		if(Input.GetMouseButtonDown(0))
		{
			if(unlockDinos.GetScreenRect().Contains(Input.mousePosition))
			{
				print("unlockdino");
			}
		}
		InputActions();
	}
	/// <summary>
	/// Scheduled 0.45 s after each step to put countBit back to zero.
	/// </summary>
	private void InvokeBitcount()
	{
		countBit = 0;
	}
	/// <summary>
	/// Handles at most one mouse-down per frame. Each button rectangle is tested on its own, so
	/// overlapping rectangles would all respond to one tap.
	/// </summary>
	void InputActions () {
		
		if (Input.GetMouseButtonDown(0)) {
			if(unlockDinos.GetScreenRect().Contains(Input.mousePosition))
			{
				print("unlockdino");
			}
			// The index must be below 5, so the fifth creature is the last; a tap at index 4 moves
			// to 5.
			if (NextButton.GetScreenRect().Contains(Input.mousePosition) && NextActive && CurrentnIndex < 5) {
				print("nextbtn");
				AudioSource.PlayClipAtPoint(Resources.Load("Button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
				// Raised before MoveDino, which reads the new index to choose the creature to
				// bring in.
				CurrentnIndex++;
				MoveDino ();
				// Selected is hidden now and shown again by CoinsDelay two seconds later, so
				// Continue does nothing until the step settles.
				TempDino1 = false;
				Selected.gameObject.SetActive(false);
				Invoke ("CoinsDelay", 2);
				// Locks Next for two seconds, while the creature tween itself runs 3 s after a 0.2
				// s delay.
				NextActive = false;
				Invoke ("ResetNext", 2);
				playonce = false;
				Debug.Log("the bool value is"+playonce);
				Invoke("InvokeBitcount",0.45f);
			}
			// Prev stops at index 1, and from 5 it lands on 4, so MoveDinoBack only needs cases 1
			// to 4.
			if (PrevButton.GetScreenRect().Contains(Input.mousePosition) && PrevActive && CurrentnIndex > 1) {
				AudioSource.PlayClipAtPoint(Resources.Load("Button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
				// Lowered first; MoveDinoBack brings in the creature at the new index and sends
				// out the one above it.
				CurrentnIndex--;
				Debug.Log("current index in prev button"+CurrentnIndex);
				MoveDinoBack();
				TempDino1 = false;
				Selected.gameObject.SetActive(false);

				Invoke ("CoinsDelay", 2);

				PrevActive = false;
				Invoke ("ResetPrev", 2);
				playonce = false;
				Invoke("InvokeBitcount",0.45f);
				
			}
			// Purchase checks run before the selection checks in the same tap, so buying a
			// creature also selects it at once.
			if (ContinueBtn.GetScreenRect ().Contains (Input.mousePosition)) {
				// Example: with 30000 stored at index 2, the score is above 24999, Dino2Unlocked
				// becomes 1 and 30000 - 24999 = 5001 is stored; the Croc2 check below then finds
				// the flag and loads the scene.
				if(CurrentnIndex == 2 && PlayerPrefs.GetInt("Dino2Unlocked") == 0 && (PlayerPrefs.GetInt("totalscore") >24999) && Selected.gameObject.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Dino2Unlocked",1);
					PlayerPrefs.SetInt("totalscore",(PlayerPrefs.GetInt("totalscore")-24999));	
				}
				// Same pattern with higher prices: 49999, 99999 and 124999 for indexes 3, 4 and 5.
				if(CurrentnIndex == 3 && PlayerPrefs.GetInt("Dino3Unlocked") == 0 && (PlayerPrefs.GetInt("totalscore") >49999) && Selected.gameObject.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Dino3Unlocked",1);
					PlayerPrefs.SetInt("totalscore",(PlayerPrefs.GetInt("totalscore")-49999));	
				}
				if(CurrentnIndex == 4 && PlayerPrefs.GetInt("Dino4Unlocked") == 0 && (PlayerPrefs.GetInt("totalscore") >99999) && Selected.gameObject.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Dino4Unlocked",1);
					PlayerPrefs.SetInt("totalscore",(PlayerPrefs.GetInt("totalscore")-99999));	
				}
				if(CurrentnIndex == 5 && PlayerPrefs.GetInt("Dino5Unlocked") == 0 && (PlayerPrefs.GetInt("totalscore") >124999) && Selected.gameObject.activeInHierarchy)
				{
					PlayerPrefs.SetInt("Dino5Unlocked",1);
					PlayerPrefs.SetInt("totalscore",(PlayerPrefs.GetInt("totalscore")-124999));	
				}
				AudioSource.PlayClipAtPoint(Resources.Load("Button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
				// The first creature needs no unlock flag, only the Selected badge.
				if(CurrentnIndex == 1 && Selected.gameObject.activeInHierarchy)
				{
					SelectedCroc="Croc1"; 
					// LevelToGo is a static on the Loading class, so the value set here outlives
					// this scene.
					Loading.LevelToGo="LevelSelection";
					SceneManager.LoadScene("Loading");
				}
				// An owned creature needs its stored flag at 1, set either in an earlier session
				// or by the purchase just above.
				if (CurrentnIndex == 2 && (PlayerPrefs.GetInt ("Dino2Unlocked") == 1) && Selected.gameObject.activeInHierarchy) {
					SelectedCroc="Croc2";
					Debug.Log ("crocodile 2 is selected");
					
					Loading.LevelToGo="LevelSelection";
					SceneManager.LoadScene("Loading");
				
				}
				if (CurrentnIndex == 3 && (PlayerPrefs.GetInt ("Dino3Unlocked") == 1) && Selected.gameObject.activeInHierarchy) {
					SelectedCroc="Croc3";
					Debug.Log ("crocodile 5 is selected");
					Loading.LevelToGo="LevelSelection";
					SceneManager.LoadScene("Loading");
				}
				if(CurrentnIndex == 4 && (PlayerPrefs.GetInt("Dino4Unlocked") ==1) && Selected.gameObject.activeInHierarchy)
				{
					SelectedCroc="Croc4";
					Debug.Log ("crocodile 5 is selected");
					Loading.LevelToGo="LevelSelection";
					SceneManager.LoadScene("Loading");
				}
				if(CurrentnIndex == 5 && (PlayerPrefs.GetInt("Dino5Unlocked") == 1) && Selected.gameObject.activeInHierarchy)
				{
					SelectedCroc="Croc5";
					Debug.Log ("crocodile 5 is selected");
					Loading.LevelToGo="LevelSelection";
					SceneManager.LoadScene("Loading");
				}
			}
			if (Back.GetScreenRect ().Contains (Input.mousePosition)) {
				AudioSource.PlayClipAtPoint(Resources.Load("Button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
				SceneManager.LoadScene("Menu");
			}
			// Only a shortfall is handled here: each index compares the score with its price and,
			// when it is lower, shows the warning and starts DestroyTheText.
			if (Select.GetScreenRect ().Contains (Input.mousePosition))
			{
				// Example: at index 2 with 20000 stored, 20000 < 24999, so the warning shows for
				// one second and then the store opens.
				if(CurrentnIndex == 2 && PlayerPrefs.GetInt("totalscore") < 24999)
				{
					NotEnoufghCoins.gameObject.SetActive(true);
					StartCoroutine(DestroyTheText());
				}
				if(CurrentnIndex == 3 && PlayerPrefs.GetInt("totalscore") < 49999)
				{
					NotEnoufghCoins.gameObject.SetActive(true);
					StartCoroutine(DestroyTheText());
				}
				if(CurrentnIndex == 4 && PlayerPrefs.GetInt("totalscore") <99999)
				{
					NotEnoufghCoins.gameObject.SetActive(true);
					StartCoroutine(DestroyTheText());
				}
				if(CurrentnIndex == 5 && PlayerPrefs.GetInt("totalscore") < 124999)
				{
					NotEnoufghCoins.gameObject.SetActive(true);
					StartCoroutine(DestroyTheText());
				}
			}
			// Returns every store panel and navigation button to the position captured in Start, which
			// closes the store.
			if(HomeStore.GetScreenRect().Contains(Input.mousePosition))
			{
				Debug.Log("clicked on the store back button");
				iTween.MoveTo(HomeStore.gameObject, iTween.Hash("x",HomeStorePrePos.x,"y",HomeStorePrePos.y,"time",1.9,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(NoAdds.gameObject, iTween.Hash("x",NoAddsPrePos.x,"y",NoAddsPrePos.y,"time",1.9,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(UnlockCnL.gameObject, iTween.Hash("x",UnlockCnLPrePos.x,"y",UnlockCnLPrePos.y,"time",1.9,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(TitleStore.gameObject, iTween.Hash("x",TitleStorePrePos.x,"y",TitleStorePrePos.y,"time",1.9,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(UnlockCrocs.gameObject, iTween.Hash("x",UnlockCrocsPrePos.x,"y",UnlockCrocsPrePos.y,"time",1.9,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(Buy1.gameObject, iTween.Hash("x",Buy1PrePos.x,"y",Buy1PrePos.y,"time",1.9,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(Buy2.gameObject, iTween.Hash("x",Buy2PrePos.x,"y",Buy2PrePos.y,"time",1.9,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(Buy3.gameObject, iTween.Hash("x",Buy3PrePos.x,"y",Buy3PrePos.y,"time",1.9,"delay",0.1,"easetype","spring"));
				// Navigation buttons return in 0.2 s, while the store panels above take 1.9 s.
				iTween.MoveTo(Back.gameObject, iTween.Hash("x",BackPrePos.x,"y",BackPrePos.y,"time",0.2,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(PrevButton.gameObject, iTween.Hash("x",PrevButtonPrePos.x,"y",PrevButtonPrePos.y,"time",0.2,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(NextButton.gameObject, iTween.Hash("x",NextButtonPrePos.x,"y",NextButtonPrePos.y,"time",0.2,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(Select.gameObject, iTween.Hash("x",SelectPrePos.x,"y",SelectPrePos.y,"time",0.2,"delay",0.1,"easetype","spring"));
				iTween.MoveTo(ContinueBtn.gameObject, iTween.Hash("x",ContinueBtnPrePos.x,"y",ContinueBtnPrePos.y,"time",0.2,"delay",0.1,"easetype","spring"));
			}
			
		}
		
	}

	/// <summary>
	/// Runs two seconds after a step. It shows the Selected badge when the step has landed on a
	/// creature (index 1 to 5). At indexes 3 to 5 it clears the temporary flag of the
	/// creature before the current one.
	/// </summary>
	void CoinsDelay () {
		Debug.Log("coins text is destroyed");
		if(CurrentnIndex >= 1 && CurrentnIndex <= 5)
		{
			Selected.gameObject.SetActive(true);
		}
		if(CurrentnIndex == 2)
		{
			print("dino2"+PlayerPrefs.GetString("isDino2Lock"));
			if(PlayerPrefs.GetString("isDino2Lock") == "false")
			{
			}
		}
		if(CurrentnIndex == 3)
		{
			TempDino2 = false;
			if(PlayerPrefs.GetString("isDino3Lock") == "false")
			{
			}
		}
		if(CurrentnIndex == 4)
		{
			TempDino3 = false;
			if(PlayerPrefs.GetString("isDino4Lock") == "false")
			{
			}
		}
		if(CurrentnIndex == 5)
		{
			TempDino4 = false;
			if(PlayerPrefs.GetString("isDino5Lock") == "false")
			{
			}
		}
	}
	
	/// <summary>
	/// Coroutine started by a Select shortfall. After one second it hides the warning, then slides
	/// the store panels to their open positions and the navigation buttons to their off-screen
	/// targets; a HomeStore tap undoes this.
	/// </summary>
	IEnumerator DestroyTheText()
	{
		yield return new WaitForSeconds(1);
		Debug.Log("coins text is destroyed");
		NotEnoufghCoins.gameObject.SetActive(false);
		iTween.MoveTo(HomeStore.gameObject, iTween.Hash("x",HomeStorePos.x,"y",HomeStorePos.y,"time",1.9,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(NoAdds.gameObject, iTween.Hash("x",NoAddsPos.x,"y",NoAddsPos.y,"time",1.9,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(UnlockCnL.gameObject, iTween.Hash("x",UnlockCnLPos.x,"y",UnlockCnLPos.y,"time",1.9,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(TitleStore.gameObject, iTween.Hash("x",TitleStorePos.x,"y",TitleStorePos.y,"time",1.9,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(UnlockCrocs.gameObject, iTween.Hash("x",UnlockCrocsPos.x,"y",UnlockCrocsPos.y,"time",1.9,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(Buy1.gameObject, iTween.Hash("x",Buy1Pos.x,"y",Buy1Pos.y,"time",1.9,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(Buy2.gameObject, iTween.Hash("x",Buy2Pos.x,"y",Buy2Pos.y,"time",1.9,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(Buy3.gameObject, iTween.Hash("x",Buy3Pos.x,"y",Buy3Pos.y,"time",1.9,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(Back.gameObject, iTween.Hash("x",Dinobackpos.x,"y",Dinobackpos.y,"time",0.2,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(PrevButton.gameObject, iTween.Hash("x",Prevpos.x,"y",Prevpos.y,"time",0.2,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(NextButton.gameObject, iTween.Hash("x",Nextpos.x,"y",Nextpos.y,"time",0.2,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(Select.gameObject, iTween.Hash("x",Selectpos.x,"y",Selectpos.y,"time",0.2,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(ContinueBtn.gameObject, iTween.Hash("x",Playpos.x,"y",Playpos.y,"time",0.2,"delay",0.1,"easetype","spring"));
		// Disables only the Dino2Coins texture component, leaving its GameObject active.
		Dino2Coins.enabled = false;

	}
	/// <summary>
	/// Sets pixelInset to a size scaled from the 1280 by 800 layout: 84 by 84 on a 1920 by 1080
	/// screen gives 1920 * 84 / 1280 = 126 by 1080 * 84 / 800 = 113.4 pixels. The inset starts at
	/// 0,0, so the texture extends right and up from its transform position.
	/// </summary>
	void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight) {
		guitextureName.pixelInset = new Rect (0f, 0f, (Screen.width * (textureWidth/buildTexPageWidth)), (Screen.height * (textureHeight/buildTexPageHeight)));
	}

	/// <summary>
	/// Called after Next has raised the index to k: creature k tweens to its rest position and
	/// creature k-1 to its out position, in local space over 3 s after 0.2 s. At index 1 only the
	/// first creature moves, since nothing was brought in at index 0.
	/// </summary>
	private void MoveDino()
	{
		if(CurrentnIndex==1)
		{Debug.Log("current pos is 1");
			iTween.MoveTo(dino1.gameObject, iTween.Hash("x",dino1pos.x,"y",dino1pos.y,"z",dino1pos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
		}
		if(CurrentnIndex==2)
		{Debug.Log("current pos is 1");
			iTween.MoveTo(dino2.gameObject, iTween.Hash("x",dino2pos.x,"y",dino2pos.y,"z",dino2pos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
			iTween.MoveTo(dino1.gameObject, iTween.Hash("x",dino1outpos.x,"y",dino1outpos.y,"z",dino1outpos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
		}
		if(CurrentnIndex==3)
		{Debug.Log("current pos is 1");
			iTween.MoveTo(dino3.gameObject, iTween.Hash("x",dino3pos.x,"y",dino3pos.y,"z",dino3pos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
			iTween.MoveTo(dino2.gameObject, iTween.Hash("x",dino2outpos.x,"y",dino2outpos.y,"z",dino2outpos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
		}
		if(CurrentnIndex==4)
		{Debug.Log("current pos is 1");
			iTween.MoveTo(dino4.gameObject, iTween.Hash("x",dinopos4.x,"y",dinopos4.y,"z",dinopos4.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
			iTween.MoveTo(dino3.gameObject, iTween.Hash("x",dino3outpos.x,"y",dino3outpos.y,"z",dino3outpos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
		}
		if(CurrentnIndex==5)
		{Debug.Log("current pos is 1");
			iTween.MoveTo(dino5.gameObject, iTween.Hash("x",dinopos5.x,"y",dinopos5.y,"z",dinopos5.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
			iTween.MoveTo(dino4.gameObject, iTween.Hash("x",dino4outpos.x,"y",dino4outpos.y,"z",dino4outpos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
		}
	}
	/// <summary>
	/// Called after Prev has lowered the index to k: plays "run" on the matching animated object,
	/// snaps creature k to its Start position, tweens it to its rest place and sends creature k+1
	/// to its out position.
	/// </summary>
	private void MoveDinoBack()
	{
		if(CurrentnIndex == 4)
		{Debug.Log("current pos is 1");
			dinoanim4.GetComponent<Animation>().Play("run");
			// Without this snap the creature would start from the out position it was sent to on
			// the forward step.
			dino4.transform.position = actualDino4Pos;
			iTween.MoveTo(dino4.gameObject, iTween.Hash("x",dinopos4.x,"y",dinopos4.y,"z",dinopos4.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
			iTween.MoveTo(dino5.gameObject, iTween.Hash("x",dino5outpos.x,"y",dino5outpos.y,"z",dino5outpos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
		}
		if(CurrentnIndex==3)
		{   
			dino3.transform.position = actualDino3Pos;
			dinoanim3.GetComponent<Animation>().Play("run");
			Debug.Log("current pos is 1");
			iTween.MoveTo(dino3.gameObject, iTween.Hash("x",dino3pos.x,"y",dino3pos.y,"z",dino3pos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
			iTween.MoveTo(dino4.gameObject, iTween.Hash("x",dino4outpos.x,"y",dino4outpos.y,"z",dino4outpos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
		}
		if(CurrentnIndex==2)
		{
			dinoanim2.GetComponent<Animation>().Play("run");
			dino2.transform.position = actualDino2Pos;
			Debug.Log("current pos is 1");
			iTween.MoveTo(dino2.gameObject, iTween.Hash("x",dino2pos.x,"y",dino2pos.y,"z",dino2pos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
			iTween.MoveTo(dino3.gameObject, iTween.Hash("x",dino3outpos.x,"y",dino3outpos.y,"z",dino3outpos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
		}
		if(CurrentnIndex ==1)
		{
			dinoanim1.GetComponent<Animation>().Play("run");
			dino1.transform.position = actualDino1Pos;
			Debug.Log("current pos is 1");
			iTween.MoveTo(dino1.gameObject, iTween.Hash("x",dino1pos.x,"y",dino1pos.y,"z",dino1pos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
			iTween.MoveTo(dino2.gameObject, iTween.Hash("x",dino2outpos.x,"y",dino2outpos.y,"z",dino2outpos.z,"time",3,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint));
		}
	}
	/// <summary>
	/// Invoked two seconds after a Next step to accept Next taps again.
	/// </summary>
	void ResetNext()
	{
		NextActive = true;
	}
	/// <summary>
	/// Invoked two seconds after a Prev step to accept Prev taps again.
	/// </summary>
	void ResetPrev()
	{
		PrevActive = true;
	}
}
