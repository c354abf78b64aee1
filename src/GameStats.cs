/*
 * Runs both the menu scene and the rescue gameplay scenes from one component. In scene 0 it
 * handles menu navigation, the Escape key and the ship-sinking intro. In gameplay scenes it
 * activates the level stored in the "level" preference, counts down a timer, starts shark attacks,
 * and opens the pause, game-over and completion menus. Buttons call btnAction with a name, and
 * which branch runs also depends on which menu objects are active. Shared state lives in
 * PlayerPrefs ("level", "SelectScene", "sound", "sensitivity" and per-scene unlock keys), which
 * LevelSelection also reads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameStats : MonoBehaviour {

    public Text MyMsg;
    public GameObject sinking_Ship;
	/// <summary>
	/// The meaning of each index depends on the scene. In scene 0, index 0 is the main menu, 1 is
	/// scene selection and 2 is level selection. In gameplay, index 0 is pause, 1 is game over, 2
	/// is level complete and 3 is game complete.
	/// </summary>
	public GameObject[] menues;
	/// <summary>
	/// Indexed by the saved "level" value, so it needs one entry for every level that can be
	/// selected.
	/// </summary>
	public GameObject[] levels;
    public GameObject[] compcam1;
    public GameObject[] startCam;
    /// <summary>
    /// Spawn points indexed by "level" in assignLevelSetting, so it needs as many entries as
    /// levels.
    /// </summary>
    public GameObject[] playerpos;
    public GameObject[] PsngerBoat;
    public GameObject[] SpawnEnemy;
    public GameObject[] boardingcam1;
    public AudioClip clickSound;
    public GameObject Bg_gameplay;
    public GameObject Sharks;
    public GameObject Shark_cam;
    public GameObject Player_Control;
    public GameObject Player;
    public GameObject HUD;
    public GameObject StartPlayer;
	public GameObject Civilpkg_1;
	public GameObject Civilpkg_2;
	public GameObject Floating_Civils;
	public GameObject destinationboat;
    public GameObject Steer;
    public GameObject Control;
    public GameObject MainCam;
    public GameObject Slider;
    public GameObject SliderDialog;
    public GameObject SkipButton;
    public bool is_boarded;
    public GameObject ParkingSlider;
    /// <summary>
    /// Levels 0 to 4 read stoptimer from this reference before a shark attack.
    /// </summary>
    private trugger3 trugger3z;
    /// <summary>
    /// Levels 5 to 9 read stoptimer from this reference instead.
    /// </summary>
    private AI2Trigerz AI2Trigerz2;
    /// <summary>
    /// Seconds left in the level. Update counts it down only while it is above zero.
    /// </summary>
    public float TimeLeft;
    public Text Timer;
    float minutes;
    float seconds;
	public bool Msg_Box = true;
    public GameObject MyMsgBox;
    public Animator msgboxanim;
    public Animator boarding_msg;
    public GameObject boardingmsg;
   public GameObject Attack_msg;
   public GameObject NextPointMsg;
    /// <summary>
    /// Gates the shark-attack checks in Update. The intro-ending code sets it true, and SharActive
    /// clears it after its 5 second wait.
    /// </summary>
    public bool ChkTimer;
    /// <summary>
    /// Makes sure the timeout calls GameOver only once, even though TimeLeft stays negative on
    /// later frames.
    /// </summary>
    bool is_gameover=false;
    public GameObject SlectionMnager;

	void Start()
	{
        // Interstitial ads are requested only for the two gameplay scenes, matched by scene name.
        if (Application.loadedLevelName=="GamePlay" || Application.loadedLevelName=="GamePlay1")
            GameObject.Find("admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial(); //resetting ads validity on each level
       
        // Scene 0 is the menu. The selection manager and sinking ship stay hidden until the Play,
        // day or night buttons show them, and none of the level setup below applies there.
        if (Application.loadedLevel == 0)
        {
            SlectionMnager.SetActive(false);
            sinking_Ship.SetActive(false);
          return;
        }
        //activeing the current level
        for (int i = 0; i < levels.Length; i++)
        {

            // Only the level whose index equals the saved "level" stays active. For example,
            // "level" 3 activates levels[3] and deactivates every other entry.
            if (i == PlayerPrefs.GetInt("level"))
            {
                levels[i].SetActiveRecursively(true);
         }      
                    else
                {
                    levels[i].SetActiveRecursively(false);
                }
      
        }

        //--def
        trugger3z = GameObject.Find("Levels").GetComponentInChildren<trugger3>();
        // This must run after the activation loop. GetComponentInChildren skips inactive objects
        // by default, so both references come from the chosen level.
        AI2Trigerz2 = GameObject.Find("Levels").GetComponentInChildren<AI2Trigerz>();
        // Static fields survive scene loads, so the boarding count is reset here for every level
        // start.
        AI2Trigerz.board_Counter = 0;
        // Replaces any Animator assigned in the inspector with the one on the object named
        // "MsgBox".
        msgboxanim = GameObject.Find("MsgBox").GetComponent<Animator>();
        // Gameplay opens on the main camera with steering, controls and HUD hidden.
        // StartCameraWait or OnSkipPressed turns them on once the intro message is closed.
        MainCam.SetActive(true);
        Steer.SetActive(false);
        Control.SetActive(false);
        HUD.SetActive(false);
        StartPlayer.SetActive(false);
        Civilpkg_1.SetActive(false);
        Civilpkg_2.SetActive(false);
        Floating_Civils.SetActive(true);
        destinationboat.SetActive(false);
        boardingmsg.SetActive(false);
        Attack_msg.SetActive(false);
        NextPointMsg.SetActive(false);
        Sharks.SetActive(false);
		if (Msg_Box) {
			MyMsg.text = string.Empty;
		}
    
	}
	
	
	// Update is called once per frame
    void Update()
    {
        // Runs in every scene before the scene-0 return, so the sensitivity preference is saved
        // every frame whenever a slider is assigned.
        AdjustSliderValue();
       	if (Application.loadedLevel == 0)
		{
			// GameObject.Find returns only active objects, so each check shows which panel is
			// open. Escape steps back from level selection to scene selection, then from scene
			// selection to the main menu, and quits from the main menu.
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				if (GameObject.Find("LevelSelection"))
				{
					LoadMenu(1);
					UnLoadMenu(2);
				}
				else if (GameObject.Find("SceneSlct"))
				{
					LoadMenu(0);
					UnLoadMenu(1);
				}
				else
				{
					Application.Quit();
				}
			}
		   return; 
		}

        
        // Example: TimeLeft 75.4 gives minutes 1 and seconds 15, shown as "01:15" because both
        // values are padded to two digits.
        if(TimeLeft > 0)
        {
            TimeLeft -= Time.deltaTime;
            minutes = Mathf.Floor(TimeLeft / 60);
            seconds = Mathf.Floor(TimeLeft - minutes * 60);
            Timer.text = string.Format("{00:00}:{01:00}", minutes, seconds);
        }

        // The countdown block above stops once TimeLeft is not above zero, so the display is
        // forced to 00:00 here.
        if(TimeLeft<0 && !is_gameover)
        {
            Debug.Log("time GameOver");
            is_gameover = true;
            GameOver();
            minutes = 0; seconds = 0;
            Timer.text = string.Format("{00:00}:{01:00}", minutes, seconds);
            is_boarded = true;
        }

        // Each level has its own attack threshold, measured against the start time that
        // assignLevelSetting gives it. Level 0 starts at 210 s and attacks at 170 s, so sharks
        // come 40 s in. Level 5 starts at 300 s and attacks at 280 s, 20 s in.
        if(Application.loadedLevel==1 || Application.loadedLevel==2)
        {
        if(PlayerPrefs.GetInt("level")==0 && ChkTimer==true)
        {
                if(TimeLeft <= 170f  && trugger3z.stoptimer==false)
                {
                    Debug.Log("timer" + trugger3z.stoptimer);
                    StartCoroutine(SharActive());
                    Attack_msg.SetActive(true);
                }
        }
        else if(PlayerPrefs.GetInt("level")==1 && ChkTimer==true)
        {
                if(TimeLeft <= 180f && trugger3z.stoptimer==false)
                {
                    StartCoroutine(SharActive());
                    Attack_msg.SetActive(true);
                }
        }
        else if (PlayerPrefs.GetInt("level") == 2 && ChkTimer == true)
        {
                if(TimeLeft <= 175f  && trugger3z.stoptimer==false)
                {
                    StartCoroutine(SharActive());
                    Attack_msg.SetActive(true);
                }
        }


        else if (PlayerPrefs.GetInt("level") == 3 && ChkTimer == true)
        {
                if(TimeLeft <= 170f && trugger3z.stoptimer==false)
                {
                    StartCoroutine(SharActive());
                    Attack_msg.SetActive(true);
                }
        }
        else if (PlayerPrefs.GetInt("level") == 4 && ChkTimer == true)
        {
                if(TimeLeft <= 174f && trugger3z.stoptimer==false)
                {
                    StartCoroutine(SharActive());
                    Attack_msg.SetActive(true);
                }
        }
        else if (PlayerPrefs.GetInt("level") == 5 && ChkTimer == true )
        {
                // From level 5 on, the stop flag comes from the AI2Trigerz component, not
                // trugger3.
                if(TimeLeft <= 280f  && AI2Trigerz2.stoptimer==false  )
                {
                    StartCoroutine(SharActive());
                    Attack_msg.SetActive(true);
                }
        }
        else if (PlayerPrefs.GetInt("level") == 6 && ChkTimer == true)
        {
                if(TimeLeft <= 170f  && AI2Trigerz2.stoptimer==false)
                {
                    StartCoroutine(SharActive());
                    Attack_msg.SetActive(true);
                }
        }
        else if (PlayerPrefs.GetInt("level") == 7 && ChkTimer == true)
        {
                if(TimeLeft <= 180f && AI2Trigerz2.stoptimer==false)
                {
                    StartCoroutine(SharActive());
                    Attack_msg.SetActive(true);
                }
        }
        else if (PlayerPrefs.GetInt("level") == 8 && ChkTimer == true)
        {
                if(TimeLeft <= 190f  && AI2Trigerz2.stoptimer==false)
                {
                    StartCoroutine(SharActive());
                    Attack_msg.SetActive(true);
                }
        }
        else if (PlayerPrefs.GetInt("level") == 9 && ChkTimer == true)
        {
                if(TimeLeft <= 175f  && AI2Trigerz2.stoptimer==false)
                {
                    StartCoroutine(SharActive());
                    Attack_msg.SetActive(true);
                }
        }
     }
	}
  

	/// <summary>
	/// SetActiveRecursively switches the whole panel hierarchy, not just its root object.
	/// </summary>
	void LoadMenu(int index)
	{
		menues[index].SetActiveRecursively (true);	
	}
	void UnLoadMenu(int index)
	{
		
		menues[index].SetActiveRecursively (false);
	}
	void click()
	{
		// Plays only when the "sound" preference is exactly 1. It uses the legacy audio property,
		// so it needs an AudioSource on this object.
		if(PlayerPrefs.GetInt("sound") == 1)
		{
			audio.PlayOneShot(clickSound);
            Debug.Log("play sound");
		}
	}
	/// <summary>
	/// The groups below are separate if statements, not one else-if chain. One name can match
	/// several groups, and most groups are gated by which menu object GameObject.Find sees as
	/// active.
	/// </summary>
	public void btnAction(string name)
	{
        if(GameObject.Find("MainMenu"))
        {
            if (name == "Play")
            {
                click();
                Debug.Log("Button Clicked");
                // The sinking animation runs before the scene-selection menu appears.
                StartCoroutine(sinkShip());
            }
            else if (name == "More")
            {
                click();

                Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Games");
            }
            else if (name == "Rate")
            {
               
                click();
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplegames.titanic.life.survival");
            }
            
         }

        if(GameObject.Find("SceneSlct"))
        {
            if (name == "day")
            {
                click();
                UnLoadMenu(1);
                LoadMenu(2);
                // "SelectScene" 1 means day and 2 means night. It picks which loading scene Replay
                // and Next load, and it prefixes the unlock keys.
                PlayerPrefs.SetInt("SelectScene",1);  //day scene setting
                SlectionMnager.SetActive(true);          
            }
            else if (name == "night")
            {
               
                click();
                UnLoadMenu(1);
                LoadMenu(2);
                PlayerPrefs.SetInt("SelectScene", 2); //night scene settin
                SlectionMnager.SetActive(true);
            }
        }

        // Closes the intro message. Level 0 also plays the start camera with a skip button, and
        // StartCameraWait then finishes the intro on every level.
        if (name == "OK")
        {
            msgboxanim.SetBool("msgdown", true);//messagebox down animation

            click();
            if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
            {
                if (PlayerPrefs.GetInt("level") == 0)
                {
                    startCam[0].SetActive(true);
                    StartPlayer.SetActive(true);
                    MainCam.SetActive(false);
                    SkipButton.SetActive(true);
                }
                StartCoroutine(StartCameraWait());
            }
        }

        if(name=="boardingOK")
        {
            click();
            // The Animator is looked up by object name on each press, so the message object must
            // be active when its button is clicked.
            boarding_msg = GameObject.Find("BoardingMsg").GetComponent<Animator>();
            boarding_msg.SetBool("popup", true);//boading msg anim

        }

        if(name=="NextPointOK")
        {
            click();
            boarding_msg = GameObject.Find("GotoNextPoint_msg").GetComponent<Animator>();
            boarding_msg.SetBool("PopUp", true);
     
        }

        if (name == "activeok")
        {
            click();
            boarding_msg = GameObject.Find("AttackMsg").GetComponent<Animator>();
            boarding_msg.SetBool("attackpopup", true);
        }

        if (GameObject.Find("GameOverMenu") || GameObject.Find("GameComplete"))
        {
            if(name=="MainMenu")
            {        
                Bg_gameplay.SetActive(true);
                click();
                Application.LoadLevel(0);
                Time.timeScale = 1;
            }
            else if(name=="Replay")
            {
                click();
                Bg_gameplay.SetActive(true);
                // If "SelectScene" is neither 1 nor 2, no scene loads and only the background is
                // re-enabled.
                if (PlayerPrefs.GetInt("SelectScene") == 1)
                {
                    Application.LoadLevel("LoadingScene1");
                    HUD.SetActive(true);
                    Time.timeScale = 1;
                }
                else if (PlayerPrefs.GetInt("SelectScene") == 2) 
                {
                    Application.LoadLevel("LoadingScene2");
                    HUD.SetActive(true);
                    Time.timeScale = 1;
                }
              
            }
        }
		if(GameObject.Find("PauseMenu"))
		{
            click();
			if(name == "Resume")
			{
                // Reverses what the Pause branch turned off and restores normal time.
                Bg_gameplay.SetActive(true);
				UnLoadMenu(0);
                Player_Control.SetActive(true);
                HUD.SetActive(true);
                Time.timeScale = 1;
			}
			else if(name == "Replay")
			{
                //Replay the scene
                click();
                Bg_gameplay.SetActive(true);
                if (PlayerPrefs.GetInt("SelectScene") == 1)
                {
                    Application.LoadLevel("LoadingScene1");
                    Player_Control.SetActive(true);
                    HUD.SetActive(true);
                    Time.timeScale = 1;
                }
                else if (PlayerPrefs.GetInt("SelectScene") == 2)
                {
                    Application.LoadLevel("LoadingScene2");
                    Player_Control.SetActive(true);
                    HUD.SetActive(true);
                    Time.timeScale = 1;
                }
			}
			else if(name == "MainMenu")
			{
                click();
                Bg_gameplay.SetActive(true);
                Debug.Log("MainMEnu");
                Application.LoadLevel(0);
                Time.timeScale = 1;
			}
		}

		//start Pause menu
        if(name == "Pause")
        {
            click();
            Bg_gameplay.SetActive(false);

            //show interstitial
            GameObject.Find("admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

			LoadMenu(0);
            Player_Control.SetActive(false);
            HUD.SetActive(false);
            // With timeScale 0, the Time.deltaTime countdown and every WaitForSeconds coroutine
            // freeze until a menu button sets it back to 1.
            Time.timeScale = 0;
        }
		//end Pause Menu


        if(GameObject.Find("LevelComp"))
		{
            if(name == "next")
            {
                click();
                if (PlayerPrefs.GetInt("SelectScene") == 1)
                {
                    // Example: finishing level 2 stores 3, and the loading scene's GameStats.Start
                    // then activates levels[3].
                    PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
                    Application.LoadLevel("LoadingScene1");
                    HUD.SetActive(true);
                    Time.timeScale = 1;
                }
                else if (PlayerPrefs.GetInt("SelectScene") == 2)
                {
                    PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
                    Application.LoadLevel("LoadingScene2");
                    HUD.SetActive(true);
                    Time.timeScale = 1;
                }
            }
            if (name == "Replay")
            {
                click();
                Bg_gameplay.SetActive(true);

                if (PlayerPrefs.GetInt("SelectScene") == 1)
                {
                    Application.LoadLevel("LoadingScene1");
                    HUD.SetActive(true);
                    Time.timeScale = 1;
                }
                else if (PlayerPrefs.GetInt("SelectScene") == 2)
                {
                    Application.LoadLevel("LoadingScene2");
                    HUD.SetActive(true);
                    Time.timeScale = 1;
                }
            }
            else if (name == "MainMenu")
            {
                click();
                Bg_gameplay.SetActive(true);
                Application.LoadLevel(0);
                Time.timeScale = 1;
            }

        }
	}

  public void waitMenuDelay()
  {
      StartCoroutine(MenuDelay());
  }

    IEnumerator MenuDelay()
    {
        yield return new WaitForSeconds(2);
    }


    /// <summary>
    /// Called when the timer runs out and by trugger when an object tagged "Player1" enters it.
    /// Unlike the completion menus, it leaves timeScale unchanged.
    /// </summary>
    public void GameOver()
    {
        //Ads request
        GameObject.Find("admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

        //---------
        Bg_gameplay.SetActive(false);
        LoadMenu(1);
        Sharks.SetActive(false);
        Steer.SetActive(false);
        Player.SetActive(false);
        HUD.SetActive(false);
    }





    /// <summary>
    /// Plays the boarding sequence. The parking slider is shown and drained, then GameCompDelay
    /// swaps in the civilian packages.
    /// </summary>
    public void GameComp()
    {
        Sharks.SetActive(false);

        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
            is_boarded = true;
            Sharks.SetActive(false);
           
        }
        ParkingSlider.SetActive(true);
        // InvokeRepeating finds the method by its string name, so renaming DecreseSliderValue
        // silently stops the drain.
        InvokeRepeating("DecreseSliderValue", 0.0f, 0.5f);
        StartCoroutine(GameCompDelay());
       
    }


    public void DecreseSliderValue()
    {
       // Takes 0.15 every half second. Slider.value clamps at the slider's minimum, so the value
       // stops falling there.
       ParkingSlider.transform.GetComponent<Slider>().value -= 0.15f;
    }
	
	IEnumerator GameCompDelay()
	{
        // The slider shows for 2 s. The boarding camera then runs for 3 s in gameplay scenes
        // before the boarding message appears.
        yield return new WaitForSeconds(2);
        boardingcam1[0].SetActive(true);
        Floating_Civils.SetActive(false);
        
        Civilpkg_1.SetActive(true);
        Civilpkg_2.SetActive(true);
        ParkingSlider.SetActive(false);
        yield return new WaitForSeconds(3);
        ///---------------
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
            boardingcam1[0].SetActive(false);
        }
		boardingmsg.SetActive(true);
        Sharks.SetActive(false);
	}


	public void GameCompleteAnim()
	{
        // Level 9 is the last one, so it shows the game-complete menu instead of unlocking a
        // further level, and stops time as the level-complete menu does.
        if (PlayerPrefs.GetInt("level") == 9)
        {
            GameObject.Find("admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
            //GameComplete Show
            LoadMenu(3);
            //---
            Bg_gameplay.SetActive(false);
            Steer.SetActive(false);
            MainCam.SetActive(false);
            HUD.SetActive(false);
            Player.SetActive(false);
            Time.timeScale = 0;

        }
        else
        {
            // For levels below 9, the next level is unlocked before the 5 second outro ends in the
            // level-complete menu.
            Debug.Log("gamecomplete call");
            Bg_gameplay.SetActive(false);
            //----level unlock
            LevelUnlock();
            //---
            Steer.SetActive(false);
            HUD.SetActive(false);
            // Only scene 1 plays the enemy and passenger-boat cutscene camera here.
            if (Application.loadedLevel == 1)
            {
                SpawnEnemy[0].SetActive(true);
                PsngerBoat[0].SetActive(true);
                compcam1[0].SetActive(true);
            }
            StartCoroutine(GameCompleteAnimDelay());
        }
	}
	
	IEnumerator GameCompleteAnimDelay()
	{
        Player.SetActive(false);
        //----------
        destinationboat.SetActive(true);
        Civilpkg_1.SetActive(false);
        Civilpkg_2.SetActive(false);
		// The wait runs before timeScale is set to 0; the wait would never finish in the other
		// order.
		yield return new WaitForSeconds(5);
        GameObject.Find("admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
        
        LoadMenu(2);
        Time.timeScale = 0;
	}



    ////Next Distinition Point------
    public void Distinition_Point()
    {
        // Only levels 4 to 9 play the destination cutscene. Every level still runs
        // DestinitionAnimDelay, which after 3 s restores the main camera and player and shows the
        // next-point message.
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
         {
        if (PlayerPrefs.GetInt("level") == 4  ||   PlayerPrefs.GetInt("level") == 5  ||  PlayerPrefs.GetInt("level") == 6  ||  PlayerPrefs.GetInt("level") == 7  || PlayerPrefs.GetInt("level") == 8  || PlayerPrefs.GetInt("level") == 9)
        {
            SpawnEnemy[0].SetActive(true);
            PsngerBoat[0].SetActive(true);
            destinationboat.SetActive(true);
            Player.SetActive(false);
            MainCam.SetActive(false);
            compcam1[0].SetActive(true);
        }
          }
        StartCoroutine(DestinitionAnimDelay());
    }

    IEnumerator DestinitionAnimDelay()
    {
        yield return new WaitForSeconds(3);
        destinationboat.SetActive(false);
        MainCam.SetActive(true);
        NextPointMsg.SetActive(true);
        Player.SetActive(true);
        compcam1[0].SetActive(false);
        Civilpkg_1.SetActive(false);
        Civilpkg_2.SetActive(false);
    }
    ////-----------------------------------


	void LevelUnlock()
	{
		int levelNo;
		levelNo = PlayerPrefs.GetInt("level");	
        Debug.Log("levelNo_"+levelNo);
		// Example: on the night scene (2), finishing level 3 writes key "2_4" = 1, which
		// LevelSelection reads to enable button 4.
		levelNo += 1;
        Debug.Log("levelNo_" + levelNo);
		PlayerPrefs.SetInt(PlayerPrefs.GetInt("SelectScene")+"_"+levelNo,1); //saving level according with scene
        Debug.Log("LevelNo is_" + PlayerPrefs.GetInt("SelectScene") + "_" + levelNo + " _ " + PlayerPrefs.GetInt(PlayerPrefs.GetInt("SelectScene") + "_" + levelNo));
		
	}

    public void assignLevelSetting()
    {
        // Throws if playerpos has no entry for the saved level.
        Player.transform.position = playerpos[PlayerPrefs.GetInt("level")].transform.position;
        if(Application.loadedLevel==1 || Application.loadedLevel==2)
        {
        // Start times run from 210 s (level 0) down to 185 s (level 4), then from 300 s (level 5)
        // down to 250 s (level 9). Transform.Rotate is relative, so every call adds another 4
        // degrees around Y.
        if (PlayerPrefs.GetInt("level") == 0)
        {
            TimeLeft = 210;
            Player.transform.Rotate(0, 4, 0);
        }
        else if (PlayerPrefs.GetInt("level") == 1)
        {
            TimeLeft = 200;
            Player.transform.Rotate(0, 4, 0);
        }
        else if (PlayerPrefs.GetInt("level") == 2)
        {
            TimeLeft = 195;
            Player.transform.Rotate(0, 4, 0);
        }
        else if (PlayerPrefs.GetInt("level") == 3)
        {
            TimeLeft = 190;
            Player.transform.Rotate(0, 4, 0);
        }
        else if (PlayerPrefs.GetInt("level") == 4)
        {
            TimeLeft = 185;
            Player.transform.Rotate(0, 4, 0);
        }
            else if (PlayerPrefs.GetInt("level") == 5)
            {
                TimeLeft = 300;
                Player.transform.Rotate(0, 4, 0);
            }
            else if (PlayerPrefs.GetInt("level") == 6)
            {
                TimeLeft = 290;
                Player.transform.Rotate(0, 4, 0);
            }
            else if (PlayerPrefs.GetInt("level") == 7)
            {
                TimeLeft = 280;
                Player.transform.Rotate(0, 4, 0);
            }
            else if (PlayerPrefs.GetInt("level") == 8)
            {
                TimeLeft = 270;
                Player.transform.Rotate(0, 4, 0);
            }
            else if (PlayerPrefs.GetInt("level") == 9)
            {
                TimeLeft = 250;
                Player.transform.Rotate(0, 4, 0);
            }
          }

    }


 //start coroutine
    IEnumerator StartCameraWait()
   {
       // On level 0 the start camera plays for 13 s. The controls are enabled only if the skip
       // button is still showing, because OnSkipPressed hides it and this keeps the two paths from
       // both starting the level.
       MyMsgBox.SetActive(false);
       if(PlayerPrefs.GetInt("level")==0)
       {
       yield return new WaitForSeconds(13);
       
       startCam[0].SetActive(false);
       StartPlayer.SetActive(false);
       MainCam.SetActive(true);
       }
       if(SkipButton.activeSelf)
       {
           
           startCam[0].SetActive(false);
           StartPlayer.SetActive(false);
           MainCam.SetActive(true);
           Steer.SetActive(true);
           Control.SetActive(true);
           HUD.SetActive(true);
           assignLevelSetting();
           ChkTimer = true;
           SkipButton.SetActive(false);
       }

   }
   public void OnSkipPressed()
   {
       // Does the same setup as the end of StartCameraWait, so the timer and shark checks begin as
       // soon as skip is pressed.
       MyMsgBox.SetActive(false);
       if(PlayerPrefs.GetInt("level")==0)
       {
       
       startCam[0].SetActive(false);
       StartPlayer.SetActive(false);
       MainCam.SetActive(true);
           
       }
       else
       {
       startCam[0].SetActive(false);
       StartPlayer.SetActive(false);
       MainCam.SetActive(true);
          
       }
           Steer.SetActive(true);
           Control.SetActive(true);
           HUD.SetActive(true);
           assignLevelSetting();
           ChkTimer = true;
           SkipButton.SetActive(false);
           StopCoroutine("StartCameraWait");
   }

    //----shark----
    IEnumerator SharActive()
    {
        // The main camera is off for 5 s while the sharks appear. Clearing ChkTimer afterwards
        // stops Update from starting further attacks.
        Sharks.SetActive(true);
        MainCam.SetActive(false);
        yield return new WaitForSeconds(5);
        MainCam.SetActive(true);
        Shark_cam.SetActive(false);
        ChkTimer = false;
    }
    //----shark----

    public void BoardAI2()
    {
        StartCoroutine(BoardPoint_AI2());
    }
    //----shark----
    IEnumerator BoardPoint_AI2()
    {
        // Swaps floating civilians for boarded packages. After 3 s, scene 1 turns off the boarding
        // camera.
        Floating_Civils.SetActive(false);

        Civilpkg_1.SetActive(true);
        Civilpkg_2.SetActive(true);
        Sharks.SetActive(false);
        yield return new WaitForSeconds(3);

        ///---------------
        if (Application.loadedLevel == 1)
        {
            boardingcam1[0].SetActive(false);
        }
     
	}

    IEnumerator sinkShip()
    {
        // Hides the main menu, plays the sinking ship, and 5 s later opens scene selection (menu
        // 1).
        UnLoadMenu(0);
        sinking_Ship.SetActive(true);
        
        yield return new WaitForSeconds(5);
        LoadMenu(1);
        Time.timeScale = 1;
    }

    //------sensitivty adjust--------

    public void AdjustSliderValue()
    {
         // Slider is not assigned in every scene; it is skipped when null.
         if (Slider != null)
         {
            float val=Slider.GetComponent<Slider>().value;
            PlayerPrefs.SetFloat("sensitivity", val);
            Debug.Log(PlayerPrefs.GetFloat("sensitivity") + "val");
         }
    }

    public void OnSettingDialog()
    {
        SliderDialog.SetActive(true);
    }

    public void OnCloseSettingDialog()
    {
        SliderDialog.SetActive(false);
    }
}
