/*
 * Drives a Unity game's main menu. Button callbacks switch which UI panel is visible, lock icons
 * and coin totals are read from PlayerPrefs, and the chosen region, level, sound and sensitivity
 * are saved there. Choosing a level through level() stores a scene index, fills the level labels
 * and types the objective text one letter at a time with one of eleven coroutines. Shared flag
 * fields stop whichever coroutine was typing before. LoadLevel() then loads that scene in the
 * background, and Update() lets it activate once Unity holds the load at its ready point. Most
 * panel changes also request an ad through AdsManager.Instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Navigation methods only toggle panels and PlayerPrefs keys. LoadLevel uses whatever scene index
/// level() last stored, or 0 if the key was never set, since GetInt returns 0 for a missing key.
/// </summary>
public class MenuManager: MonoBehaviour
{

    #region Declare Variables
    /// <summary>
    /// Each navigation method sets its own subset of these panels, so a panel not named in a given
    /// method keeps its current state.
    /// </summary>
    public GameObject menupanel, exitpanel, levelpanelForest,levelpanelDesert,levelpanelSnow, SettingsPanel,CategoryPanel, storePanel, helpPanel, shopPanel;
    /// <summary>
    /// Lock overlays per region (this one, DesertLockImg and SnowLockImg), indexed from zero by
    /// level position. Start enables each entry at or beyond that region's stored unlock count and
    /// never disables any, so entries below the count keep the state set in the scene.
    /// </summary>
    public GameObject[] lockimg;
    public GameObject[] DesertLockImg;
    public GameObject[] SnowLockImg;
    private AudioSource Audio;
    /// <summary>
    /// Starts at 2, the value saved on first run. Start replaces it with the stored value, inc and
    /// dec change it by one, and Update writes it to the sensit key and to sensitivityText every
    /// frame.
    /// </summary>
    private int Sensitivity = 2;
    /// <summary>
    /// Update hides desertLockImg once either desert unlock key is 1; desertLock() shows
    /// DesrtLckDiag.
    /// </summary>
    public GameObject loadpanel0, desertLockImg, NoAdsAvailableImg, CoinsAwardImg, DesrtLckDiag;
    /// <summary>
    /// The six cash labels all show the same coins value, refreshed every frame; level() fills
    /// ObjTxt, LevelTxt and CashTxt.
    /// </summary>
    public Text sensitivityText, totalCash, TotalCashMain, TotalCashLevel,totalCashDesert,totalCashForest,totalCashSnow,ObjTxt,LevelTxt,CashTxt;
    /// <summary>
    /// Assigned in Awake, so it refers to the most recently awakened MenuManager.
    /// </summary>
    public static MenuManager instance;
    /// <summary>
    /// Objective sentence chosen by level(). A typing coroutine turns it into a char array once at
    /// start, so a later change to it does not reach a run already in progress.
    /// </summary>
    private string text;

    #region Bool For Description Types

    /// <summary>
    /// One stop flag per typing coroutine. level(n) sets every flag except brekN to true, and a
    /// running TypeTextK that sees brekK true resets it to false and ends before appending another
    /// letter; this is how choosing a new level cancels the old animation.
    /// </summary>
    bool brek1 = false;
    bool brek2 = false;
    bool brek3 = false;
    bool brek4 = false;
    bool brek5 = false;
    bool brek6 = false;
    bool brek7 = false;
    bool brek8 = false;
    bool brek9 = false;
    bool brek10 = false;
    bool brek11 = false;

    #endregion

    #region Bool For Levels Begin

    /// <summary>
    /// lvlN is true while level N is the current selection, so choosing the same level again
    /// neither clears ObjTxt nor restarts its typing. Each call to level() clears the other ten.
    /// </summary>
    bool lvl1 = false;
    bool lvl2 = false;
    bool lvl3 = false;
    bool lvl4 = false;
    bool lvl5 = false;
    bool lvl6 = false;
    bool lvl7 = false;
    bool lvl8 = false;
    bool lvl9 = false;
    bool lvl10 = false;
    bool lvl11 = false;

    #endregion

    /// <summary>
    /// Handle of the background scene load; LoadLevel replaces it and Update polls it while loadlvl
    /// is true.
    /// </summary>
    private AsyncOperation async = new AsyncOperation();
    /// <summary>
    /// Its size is set only once per load, to the progress value at which activation is allowed.
    /// </summary>
    public Scrollbar _loadingBar;
    /// <summary>
    /// True from LoadLevel until Update allows activation, so the activation step runs once per
    /// load.
    /// </summary>
    bool loadlvl = false;

    #endregion

    #region Awake
    void Awake()
    {
        instance = this;
    }
    #endregion

    #region Start
    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 for a missing key, so sen acts as a first-run marker. On the first run
        // the default Sensitivity of 2 is saved and sen set to 1; later runs skip this block.
        if (PlayerPrefs.GetInt("sen")==0)
        {
            PlayerPrefs.SetInt("sensit",Sensitivity);
            PlayerPrefs.SetInt("sen",1);
        }
        Sensitivity=PlayerPrefs.GetInt("sensit");
        menupanel.SetActive(true);
        exitpanel.SetActive(false);
        levelpanelForest.SetActive(false);
        levelpanelDesert.SetActive(false);

        // Example: with UnlockedLevel 3 and eleven images, indices 3 to 10 get locks and 0 to 2
        // are left as they are. A stored value at or past the array length shows no locks.
        for (int i = PlayerPrefs.GetInt("UnlockedLevel"); i < lockimg.Length; i++)
        {
            lockimg[i].SetActive(true);

        }
        // Same rule for desert levels, keyed by DesertUnlockedLevel.
        for (int i = PlayerPrefs.GetInt("DesertUnlockedLevel"); i < DesertLockImg.Length; i++)
        {
            DesertLockImg[i].SetActive(true);

        }
        // Same rule for snow levels; the key here is SnowUnlockedLevels.
        for (int i = PlayerPrefs.GetInt("SnowUnlockedLevels"); i < SnowLockImg.Length; i++)
        {
            SnowLockImg[i].SetActive(true);

        }

        AdsManager.Instance.ShowUnityAdd();
    }
    #endregion

    #region Update
    // Update is called once per frame
    void Update()
    {
        // LoadLevel disables activation, and Unity then holds progress at 0.9 once the scene data
        // is loaded. When that value is seen, the bar is filled to it, activation is allowed and
        // loadlvl cleared so this runs only once. Before LoadLevel runs, the && stops progress
        // from being read at all.
        if (loadlvl == true && async.progress ==  0.9f)
        {
            _loadingBar.size = async.progress ;
            async.allowSceneActivation = true;
            loadlvl = false;
        }

        // Coins are re-read and written into every label each frame, so any change to the coins
        // key shows within one frame. An unset key shows "0 $".
        totalCash.text = PlayerPrefs.GetInt("coins")+" $";
        TotalCashMain.text = PlayerPrefs.GetInt("coins")+" $";
        TotalCashLevel.text = PlayerPrefs.GetInt("coins")+" $";
        totalCashDesert.text= PlayerPrefs.GetInt("coins") + " $";
        totalCashForest.text= PlayerPrefs.GetInt("coins") + " $";
        totalCashSnow.text= PlayerPrefs.GetInt("coins") + " $";

        Debug.Log(PlayerPrefs.GetInt("UnlockedLevel"));

        // This per-frame write is what saves the changes made by inc and dec.
        PlayerPrefs.SetInt("sensit",Sensitivity );

        // Once either key is 1 the desert lock is hidden; nothing in this class shows it again.
        if (PlayerPrefs.GetInt("desertUnlockKey1") == 1 || PlayerPrefs.GetInt("desertUnlockKey2") == 1)
        {
            desertLockImg.SetActive(false);
        }
        Debug.Log(Sensitivity);
        sensitivityText.text = Sensitivity + "";
    }
    #endregion

    #region Exit Game
    /// <summary>
    /// Hides every navigable panel and the menu before showing the exit prompt, so it works from
    /// any screen; helpPanel and shopPanel are not touched.
    /// </summary>
    public void exit()
    {
        storePanel.SetActive(false);
        SettingsPanel.SetActive(false);
        CategoryPanel.SetActive(false);
        levelpanelDesert.SetActive(false);
        levelpanelForest.SetActive(false);
        levelpanelSnow.SetActive(false);
        menupanel.SetActive(false);
        exitpanel.SetActive(true);
        AdsManager.Instance.ShowHeyzappadd();
    }
    /// <summary>
    /// Restores only the menu and closes the prompt; the panels exit() hid stay hidden.
    /// </summary>
    public void no()
    {
        menupanel.SetActive(true);
        exitpanel.SetActive(false);
    }
    public void yes()
    {
        Application.Quit();
    }
    #endregion

    #region Level Panel Back
    /// <summary>
    /// Returns from any region's level list to the category list by hiding all three level panels
    /// at once.
    /// </summary>
    public void LevelPanelBack()
    {
        CategoryPanel.SetActive(true);
        levelpanelForest.SetActive(false);
        levelpanelDesert.SetActive(false);
        levelpanelSnow.SetActive(false);
    }
    #endregion

    #region Setting Panel Back
    public void SettingPanelBack()
    {
        menupanel.SetActive(true);
        SettingsPanel.SetActive(false);
    }
    #endregion

    #region Menu Play
    /// <summary>
    /// Opens the forest level list straight from the main menu without passing the category panel,
    /// and leaves the region keys as they were.
    /// </summary>
    public void Menuplaypressed()
    {
        levelpanelForest.SetActive(true);
        menupanel.SetActive(false);
        AdsManager.Instance.ShowInterstitial();
    }
    #endregion

    #region Categories Back
    public void CategBack()
    {
        menupanel.SetActive(true);
        CategoryPanel.SetActive(false);
    }
    #endregion

    #region Settings
    /// <summary>
    /// Like exit() and store(), it hides every navigable panel before showing its own, then
    /// requests an ad.
    /// </summary>
    public void Settings()
    {
        storePanel.SetActive(false);
        exitpanel.SetActive(false);
        CategoryPanel.SetActive(false);
        levelpanelDesert.SetActive(false);
        levelpanelForest.SetActive(false);
        levelpanelSnow.SetActive(false);
        menupanel.SetActive(false);
        SettingsPanel.SetActive(true);
        AdsManager.Instance.ShowInterstitial();

    }
    #endregion

    #region Level
    //load Level
    public void level(int level)
    {
        // Saved before any branch, so every value becomes the scene build index LoadLevel loads,
        // including values outside 1 to 11 that change no labels.
        PlayerPrefs.SetInt("levelSelection", level);

        #region Level-1
        // Each branch follows the same pattern, shown here for level 1. If level 1 is not already
        // current, the objective is cleared, every other typing coroutine is told to stop,
        // TypeText1 types the sentence and the labels are set. In every case the other ten lvl
        // flags are cleared. Choosing 1 then 1 types once; choosing 1, 2, then 1 types three
        // times.
        if (level == 1)
        {
            if(lvl1 == false)
            {
                // Cleared before the new coroutine starts, because StartCoroutine runs it up to
                // its first wait, so it appends the first letter at once.
                ObjTxt.text = null;

                // brek1 is false, so TypeText1 passes its first check; the true flags stop any
                // other TypeText coroutine on its next loop pass. A flag whose coroutine is not
                // running stays true until its own level is chosen and sets it false.
                brek1 = false;
                brek2 = true;
                brek3 = true;
                brek4 = true;
                brek5 = true;
                brek6 = true;
                brek7 = true;
                brek8 = true;
                brek9 = true;
                brek10 = true;
                brek11 = true;

                // 16 characters at 0.02 seconds a letter, so the sentence finishes in about a
                // third of a second.
                text = "First Take Down.";
                StartCoroutine(TypeText1());

                LevelTxt.text = "Level: 1";
                CashTxt.text = "250$";

                // Marks level 1 as current, so a repeat selection skips the block above.
                lvl1 = true;
            }

            // Clearing the others lets any of them restart its animation when it is next chosen.
            lvl2 = false;
            lvl3 = false;
            lvl4 = false;
            lvl5 = false;
            lvl6 = false;
            lvl7 = false;
            lvl8 = false;
            lvl9 = false;
            lvl10 = false;
            lvl11 = false;
        }

        #endregion

        #region Level-2
        else if (level == 2)
        {
            // Same pattern as level 1, using brek2 and TypeText2.
            if(lvl2 == false)
            {
                ObjTxt.text = null;

                brek1 = true;
                brek2 = false;
                brek3 = true;
                brek4 = true;
                brek5 = true;
                brek6 = true;
                brek7 = true;
                brek8 = true;
                brek9 = true;
                brek10 = true;
                brek11 = true;

                text = "Kill Enemies Nearby!";
                StartCoroutine(TypeText2());

                LevelTxt.text = "Level: 2";
                CashTxt.text = "300$";

                lvl2 = true;
            }

            lvl1 = false;
            lvl3 = false;
            lvl4 = false;
            lvl5 = false;
            lvl6 = false;
            lvl7 = false;
            lvl8 = false;
            lvl9 = false;
            lvl10 = false;
            lvl11 = false;

        }
        #endregion

        #region Level-3
        else if (level == 3)
        {
            // Same pattern, using brek3 and TypeText3.
            if(lvl3 == false)
            {
                ObjTxt.text = null;

                brek1 = true;
                brek2 = true;
                brek3 = false;
                brek4 = true;
                brek5 = true;
                brek6 = true;
                brek7 = true;
                brek8 = true;
                brek9 = true;
                brek10 = true;
                brek11 = true;

                text = "Silently kill All Enemies.";
                StartCoroutine(TypeText3());

                LevelTxt.text = "Level: 3";
                CashTxt.text = "350$";

                lvl3 = true;
            }

            lvl1 = false;
            lvl2 = false;
            lvl4 = false;
            lvl5 = false;
            lvl6 = false;
            lvl7 = false;
            lvl8 = false;
            lvl9 = false;
            lvl10 = false;
            lvl11 = false;
        }
        #endregion

        #region Level-4
        else if (level == 4)
        {
            // Same pattern, using brek4 and TypeText4.
            if(lvl4 == false)
            {
                ObjTxt.text = null;

                brek1 = true;
                brek2 = true;
                brek3 = true;
                brek4 = false;
                brek5 = true;
                brek6 = true;
                brek7 = true;
                brek8 = true;
                brek9 = true;
                brek10 = true;
                brek11 = true;

                text = "Eliminate The Nearby Terrorists.";
                StartCoroutine(TypeText4());

                LevelTxt.text = "Level: 4";
                CashTxt.text = "400$";

                lvl4 = true;
            }

            lvl1 = false;
            lvl2 = false;
            lvl3 = false;
            lvl5 = false;
            lvl6 = false;
            lvl7 = false;
            lvl8 = false;
            lvl9 = false;
            lvl10 = false;
            lvl11 = false;
        }
        #endregion

        #region Level-5
        else if (level == 5)
        {
            if(lvl5 == false)
            {
                ObjTxt.text = null;

                brek1 = true;
                brek2 = true;
                brek3 = true;
                brek4 = true;
                brek5 = false;
                brek6 = true;
                brek7 = true;
                brek8 = true;
                brek9 = true;
                brek10 = true;
                brek11 = true;

                text = "Use The Sniper Gun To Eliminate All the Enemies.";
                StartCoroutine(TypeText5());

                LevelTxt.text = "Level: 5";
                CashTxt.text = "450$";
                lvl5 = true;
            }

            lvl1 = false;
            lvl2 = false;
            lvl3 = false;
            lvl4 = false;
            lvl6 = false;
            lvl7 = false;
            lvl8 = false;
            lvl9 = false;
            lvl10 = false;
            lvl11 = false;

        }
        #endregion

        #region Level-6
        else if (level == 6)
        {
            // Same pattern, using brek6 and TypeText6.
            if(lvl6 == false)
            {
                ObjTxt.text = null;

                brek1 = true;
                brek2 = true;
                brek3 = true;
                brek4 = true;
                brek5 = true;
                brek6 = false;
                brek7 = true;
                brek8 = true;
                brek9 = true;
                brek10 = true;
                brek11 = true;

                text = "Snipe All the Enemies At The Boundary.";
                StartCoroutine(TypeText6());

                LevelTxt.text = "Level: 6";
                CashTxt.text = "500$";

                lvl6 = true;
            }

            lvl1 = false;
            lvl2 = false;
            lvl3 = false;
            lvl4 = false;
            lvl5 = false;
            lvl7 = false;
            lvl8 = false;
            lvl9 = false;
            lvl10 = false;
            lvl11 = false;

        }
        #endregion

        #region Level-7
        else if (level == 7)
        {
            if(lvl7 == false)
            {
                ObjTxt.text = null;

                brek1 = true;
                brek2 = true;
                brek3 = true;
                brek4 = true;
                brek5 = true;
                brek6 = true;
                brek7 = false;
                brek8 = true;
                brek9 = true;
                brek10 = true;
                brek11 = true;

                text = "Shoot in the Head For More Cash.";
                StartCoroutine(TypeText7());

                LevelTxt.text = "Level: 7";
                CashTxt.text = "550$";

                lvl7 = true;
            }

            lvl1 = false;
            lvl2 = false;
            lvl3 = false;
            lvl4 = false;
            lvl5 = false;
            lvl6 = false;
            lvl8 = false;
            lvl9 = false;
            lvl10 = false;
            lvl11 = false;

        }
        #endregion

        #region Level-8
        else if (level == 8)
        {
            // Same pattern, using brek8 and TypeText8.
            if(lvl8 == false)
            {
                ObjTxt.text = null;

                brek1 = true;
                brek2 = true;
                brek3 = true;
                brek4 = true;
                brek5 = true;
                brek6 = true;
                brek7 = true;
                brek8 = false;
                brek9 = true;
                brek10 = true;
                brek11 = true;

                text = "Fight Through the Pain.";
                StartCoroutine(TypeText8());

                LevelTxt.text = "Level: 8";
                CashTxt.text = "600$";

                lvl8 = true;
            }

            lvl1 = false;
            lvl2 = false;
            lvl3 = false;
            lvl4 = false;
            lvl5 = false;
            lvl6 = false;
            lvl7 = false;
            lvl9 = false;
            lvl10 = false;
            lvl11 = false;
        }
        #endregion

        #region Level-9
        else if (level == 9)
        {
            if(lvl9 == false)
            {
                ObjTxt.text = null;

                brek1 = true;
                brek2 = true;
                brek3 = true;
                brek4 = true;
                brek5 = true;
                brek6 = true;
                brek7 = true;
                brek8 = true;
                brek9 = false;
                brek10 = true;
                brek11 = true;

                text = "Eliminate All the Enemies.";
                StartCoroutine(TypeText9());

                LevelTxt.text = "Level: 9";
                CashTxt.text = "600$";

                lvl9 = true;
            }

            lvl1 = false;
            lvl2 = false;
            lvl3 = false;
            lvl4 = false;
            lvl5 = false;
            lvl6 = false;
            lvl7 = false;
            lvl8 = false;
            lvl10 = false;
            lvl11 = false;
        }
        #endregion

        #region Level-10
        else if (level == 10)
        {
            if(lvl10 == false)
            {
                ObjTxt.text = null;

                brek1 = true;
                brek2 = true;
                brek3 = true;
                brek4 = true;
                brek5 = true;
                brek6 = true;
                brek7 = true;
                brek8 = true;
                brek9 = true;
                brek10 = false;
                brek11 = true;

                text = "Kill All The Terrorists Or Die.";
                StartCoroutine(TypeText10());

                LevelTxt.text = "Level: 10";
                CashTxt.text = "600$";

                lvl10 = true;
            }

            lvl1 = false;
            lvl2 = false;
            lvl3 = false;
            lvl4 = false;
            lvl5 = false;
            lvl6 = false;
            lvl7 = false;
            lvl8 = false;
            lvl9 = false;
            lvl11 = false;
        }
        #endregion

        #region Level-11
        else if (level == 11)
        {
            // Same pattern, using brek11 and TypeText11; the objective sentence is the same as
            // level 7's.
            if(lvl11 == false)
            {
                ObjTxt.text = null;

                brek1 = true;
                brek2 = true;
                brek3 = true;
                brek4 = true;
                brek5 = true;
                brek6 = true;
                brek7 = true;
                brek8 = true;
                brek9 = true;
                brek10 = true;
                brek11 = false;

                text = "Shoot in the Head For More Cash.";
                StartCoroutine(TypeText11());

                LevelTxt.text = "Level: 11";
                CashTxt.text = "600$";

                lvl11 = true;
            }

            lvl1 = false;
            lvl2 = false;
            lvl3 = false;
            lvl4 = false;
            lvl5 = false;
            lvl6 = false;
            lvl7 = false;
            lvl8 = false;
            lvl9 = false;
            lvl10 = false;
        }
        #endregion
    }
    #endregion

    #region Store
    /// <summary>
    /// Hides every navigable panel and shows the store, then requests an ad.
    /// </summary>
    public void store()
    {
        exitpanel.SetActive(false);
        SettingsPanel.SetActive(false);
        CategoryPanel.SetActive(false);
        levelpanelDesert.SetActive(false);
        levelpanelForest.SetActive(false);
        levelpanelSnow.SetActive(false);
        menupanel.SetActive(false);
        storePanel.SetActive(true);
        AdsManager.Instance.ShowInterstitial();
    }

    #endregion

    #region LoadScene
    public void LoadLevel()
    {
        Time.timeScale = 1;
        loadpanel0.SetActive(true);

        // Loads by build index from levelSelection, the value level() stored; if it was never
        // stored, this is index 0.
        async = Application.LoadLevelAsync(PlayerPrefs.GetInt("levelSelection"));

        // With activation disabled, the load pauses at progress 0.9, and Update decides when the
        // scene takes over.
        async.allowSceneActivation = false;

        // Starts Update's polling; until this is set, the loading check in Update is skipped.
        loadlvl = true;
    }
    #endregion

    #region StoreBack
    public void storeBack()
    {
        storePanel.SetActive(false);
        menupanel.SetActive(true);
    }
    #endregion

    #region Forest
    /// <summary>
    /// Opens the forest level list and records forest as the region. After any of forest, desert,
    /// snow or night, exactly one of those four keys is 1 and the other three are 0.
    /// </summary>
    public void forest()
    {
        levelpanelForest.SetActive(true);
        CategoryPanel.SetActive(false);
        PlayerPrefs.SetInt("forest", 1);
        PlayerPrefs.SetInt("desert", 0);
        PlayerPrefs.SetInt("snow", 0);
        PlayerPrefs.SetInt("night", 0);
        AdsManager.Instance.ShowUnityAdd();
    }
    #endregion

    #region Desert
    /// <summary>
    /// Opens the desert level list and sets desert as the only region key at 1.
    /// </summary>
    public void desert()
    {
        CategoryPanel.SetActive(false);
        levelpanelDesert.SetActive(true);
        PlayerPrefs.SetInt("desert", 1);
        PlayerPrefs.SetInt("forest", 0);
        PlayerPrefs.SetInt("snow", 0);
        PlayerPrefs.SetInt("night", 0);
        AdsManager.Instance.ShowUnityAdd();
    }
    #endregion

    #region Snow
    /// <summary>
    /// Opens the snow level list and sets snow as the only region key at 1.
    /// </summary>
    public void snow ()
    {
         CategoryPanel.SetActive(false);
        levelpanelSnow.SetActive(true);
        PlayerPrefs.SetInt("snow", 1);
        PlayerPrefs.SetInt("night", 0);
        PlayerPrefs.SetInt("forest", 0);
        PlayerPrefs.SetInt("desert", 0);
        AdsManager.Instance.ShowUnityAdd();
    }
    #endregion

    #region Night
    /// <summary>
    /// Sets night as the region but shows the desert level panel, so night levels are picked from
    /// the same list as desert ones.
    /// </summary>
    public void night()
    {
        CategoryPanel.SetActive(false);
        levelpanelDesert.SetActive(true);
        PlayerPrefs.SetInt("snow", 0);
        PlayerPrefs.SetInt("night", 1);
        PlayerPrefs.SetInt("forest", 0);
        PlayerPrefs.SetInt("desert", 0);
        AdsManager.Instance.ShowUnityAdd();
    }
    #endregion

    #region Sound Off
    /// <summary>
    /// vol is 1 for off and 2 for on; a never-set key reads 0, which is neither value.
    /// </summary>
    public void soundoff()
    {
        PlayerPrefs.SetInt("vol", 1);
    }
    #endregion

    #region Sound On
    public void soundOn()
    {
        PlayerPrefs.SetInt("vol", 2);
    }
    #endregion

    #region Increase mouse Sensitivity

    /// <summary>
    /// Adds one; the next Update saves the new value and shows it.
    /// </summary>
    public void inc()
    {
        Sensitivity++;
    }
    #endregion

    #region Decrease mouse Sensitivity
    /// <summary>
    /// Subtracts one; the next Update saves the new value and shows it.
    /// </summary>
    public void dec()
    {
        Sensitivity--;
    }
    #endregion

    #region Store Methods

    #region  RewardedVideo
    /// <summary>
    /// Sets coinRew to 1 before asking AdsManager for a rewarded ad; this class never reads or
    /// clears that key.
    /// </summary>
    public void Coinsrewardedvideo()
    {
        PlayerPrefs.SetInt("coinRew",1);
        AdsManager.Instance.ShowRewardedAd();
    }
    #endregion

    #endregion end

    #region Help Back
    /// <summary>
    /// Closes only the help panel; other panels keep whatever state they had.
    /// </summary>
    public void HelpBack()
    {
        helpPanel.SetActive(false);
    }
    #endregion

    #region Help
    /// <summary>
    /// Shows help and hides the main menu, leaving other panels as they are.
    /// </summary>
    public void Help()
    {
        helpPanel.SetActive(true);
        menupanel.SetActive(false);
    }
    #endregion

    #region Shop
    /// <summary>
    /// Opens the shop over whatever is showing, without hiding other panels, then requests an ad.
    /// </summary>
    public void Shop()
    {
        shopPanel.SetActive(true);
        AdsManager.Instance.ShowInterstitial();
    }
    #endregion

    #region Back Shop
    public void ShopBack()
    {
        shopPanel.SetActive(false);
    }
    #endregion

    #region LockFor disert
    /// <summary>
    /// Shows the desert lock dialog; nothing in this class hides it.
    /// </summary>
    public void desertLock()
    {
        DesrtLckDiag.SetActive(true);
    }
    #endregion

    #region Links
    /// <summary>
    /// Passes the given string to Application.OpenURL unchanged.
    /// </summary>
    public void Links(string URL)
    {
        Application.OpenURL(URL);
    }
    #endregion


    #region back
    public void back()
    {
        // Back from the main menu opens the exit prompt. From anywhere else, it closes the exit
        // prompt and the other panels and shows the menu again.
        if (menupanel.activeInHierarchy)
        {
            exitpanel.SetActive(true);
            menupanel.SetActive(false);
            AdsManager.Instance.ShowHeyzappadd();
        }
        else
        {
            // This path resets navigation fully and also closes help, which exit() does not touch;
            // shopPanel is left as it is.
            exitpanel.SetActive(false);
            CategoryPanel.SetActive(false);
            SettingsPanel.SetActive(false);
            levelpanelForest.SetActive(false);
            levelpanelDesert.SetActive(false);
            levelpanelSnow.SetActive(false);
            storePanel.SetActive(false);
            helpPanel.SetActive(false);
            menupanel.SetActive(true);
        }
    }
    #endregion

    #region TypeTextAnimations

    #region TypeTextAnimation1

    /// <summary>
    /// Types text into ObjTxt one letter every 0.02 seconds. The stop flag is checked before each
    /// letter, so when level() chooses another level this run ends on its next pass without
    /// appending. It also resets brek1 so the flag does not stay set. The char array is built once,
    /// when the loop starts.
    /// </summary>
    IEnumerator TypeText1()
    {
        foreach (char letter in text.ToCharArray())
        {
            if(brek1 == true)
            {
                brek1 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }

    #endregion

    #region TypeTextAnimation2

    /// <summary>
    /// Same as TypeText1, watching brek2; only level 2 starts it.
    /// </summary>
    IEnumerator TypeText2()
    {
        foreach (char letter in text.ToCharArray())
        {
            if(brek2 == true)
            {
                brek2 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }

    #endregion

    #region TypeTextAnimation3

    /// <summary>
    /// Same as TypeText1, watching brek3; only level 3 starts it.
    /// </summary>
    IEnumerator TypeText3()
    {
        foreach (char letter in text.ToCharArray())
        {
            if (brek3 == true)
            {
                brek3 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }

    #endregion

    #region TypeTextAnimation4

    /// <summary>
    /// Same as TypeText1, watching brek4; only level 4 starts it.
    /// </summary>
    IEnumerator TypeText4()
    {
        foreach (char letter in text.ToCharArray())
        {
            if (brek4 == true)
            {
                brek4 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }

    #endregion

    #region TypeTextAnimation5

    /// <summary>
    /// Same as TypeText1, watching brek5; only level 5 starts it.
    /// </summary>
    IEnumerator TypeText5()
    {
        foreach (char letter in text.ToCharArray())
        {
            if (brek5 == true)
            {
                brek5 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }

    #endregion

    #region TypeTextAnimation6

    /// <summary>
    /// Same as TypeText1, watching brek6; only level 6 starts it.
    /// </summary>
    IEnumerator TypeText6()
    {
        foreach (char letter in text.ToCharArray())
        {
            if (brek6 == true)
            {
                brek6 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }

    #endregion

    #region TypeTextAnimation7

    /// <summary>
    /// Same as TypeText1, watching brek7; only level 7 starts it.
    /// </summary>
    IEnumerator TypeText7()
    {
        foreach (char letter in text.ToCharArray())
        {
            if (brek7 == true)
            {
                brek7 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }

    #endregion

    #region TypeTextAnimation8

    /// <summary>
    /// Same as TypeText1, watching brek8; only level 8 starts it.
    /// </summary>
    IEnumerator TypeText8()
    {
        foreach (char letter in text.ToCharArray())
        {
            if (brek8 == true)
            {
                brek8 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }


    #endregion

    #region TypeTextAnimation9

    /// <summary>
    /// Same as TypeText1, watching brek9; only level 9 starts it.
    /// </summary>
    IEnumerator TypeText9()
    {
        foreach (char letter in text.ToCharArray())
        {
            if (brek9 == true)
            {
                brek9 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }

    #endregion

    #region TypeTextAnimation10

    /// <summary>
    /// Same as TypeText1, watching brek10; only level 10 starts it.
    /// </summary>
    IEnumerator TypeText10()
    {
        foreach (char letter in text.ToCharArray())
        {
            if (brek10 == true)
            {
                brek10 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }

    #endregion

    #region TypeTextAnimation11

    /// <summary>
    /// Same as TypeText1, watching brek11; only level 11 starts it.
    /// </summary>
    IEnumerator TypeText11()
    {
        foreach (char letter in text.ToCharArray())
        {
            if (brek11 == true)
            {
                brek11 = false;
                break;
            }

            ObjTxt.text += letter;
            yield return new WaitForSeconds(0.02F);
        }
    }

    #endregion

    #endregion

    /// <summary>
    /// Only requests an interstitial ad; no panel or key changes.
    /// </summary>
    public void AdImg() {
        AdsManager.Instance.ShowInterstitial();
    }
}
