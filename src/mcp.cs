/*
 * Runs one level's controller input, HUD, pause menu, Tucker's aiming mode and end-of-level saving
 * from a single component. Update polls the controller once per frame and stores button releases
 * in the pressed_ fields. OnGUI, which Unity may call several times per frame, reads those flags
 * and picks one mode from hideUI, paused, finished and firePaused, so a flag set or cleared in one
 * pass changes what later passes in that frame draw and accept. Tip screens, the pause menu and
 * aiming freeze play by setting Time.timeScale to 0, and each way out shown here sets it back to
 * 1. Results, bone totals and the last group and level go to PlayerPrefs before the level-complete
 * scene loads, and two helpers overwrite the saved progress keys.
 */
using UnityEngine;

[System.Serializable]
public class mcp : MonoBehaviour
{
    /// <summary>
    /// Holds the active character's waypoint object name, one of the three strings written by
    /// setPeter, setMilton and setTucker. healthGUI and the fire icon in OnGUI compare against
    /// these exact strings, so any other value makes healthGUI find health 0 and reload the level.
    /// </summary>
    public string currentPlayer = "waypointPeter";
    public GameObject particle;
    public int boneScore;
    /// <summary>
    /// Counted up one per animateBoneScore call toward boneScore, and set back to 0 by resetStuff
    /// on every pass of the play branch of OnGUI.
    /// </summary>
    public int currBoneScore;
    /// <summary>
    /// Refreshed every Update from the PlayerPrefs entry named after the current scene, which is 0
    /// when no entry exists. The finished branch of OnGUI overwrites it with 2, 3 or 4, and keeps
    /// the stored value when neither goal is met.
    /// </summary>
    public int winValue;
    public bool paused = false;
    public bool finished = false;
    public bool resultsSaved = false;
    /// <summary>
    /// True while Tucker's aiming mode is open. It selects the aiming branch of OnGUI, stops
    /// ouyaSwitch from switching characters, and stops Update from pausing on A.
    /// </summary>
    public bool firePaused = false;
    public bool sound = true;
    /// <summary>
    /// While true, Update clears playerChangeDown every frame.
    /// </summary>
    public bool move = true;
    public Texture2D up;
    public Texture2D down;
    public Texture2D left;
    public Texture2D right;
    /// <summary>
    /// Pixel offsets that place the 96 by 96 fire icon and the four arrows around Tucker's
    /// projected screen point. The arrows sit at whole multiples of these offsets, so together with
    /// the icon they form a cross.
    /// </summary>
    public int tuckerIconOffsetX = 96;
    public int tuckerIconOffsetY = 96;
    public string levelName = "";
    public GameObject music;
    public string nextLevel = "startMenu4";
    public bool fireEnabled = false;
    public GameObject projectile;
    /// <summary>
    /// Whatever this starts at, Update forces it to 0 for the first tWait + 1 frames. checkScores
    /// later compares it with perfectGoal.
    /// </summary>
    public int totalMoves = -3;
    /// <summary>
    /// Per-character health, lowered one point at a time by lowerHealth with no lower bound.
    /// healthGUI only reads the active character's value.
    /// </summary>
    public int peterHealth = 3;
    public int miltonHealth = 3;
    public int tuckerHealth = 3;
    /// <summary>
    /// Names a player object such as playerPeter, not a waypoint. It selects the health value that
    /// lowerHealth lowers, and any other value lowers none.
    /// </summary>
    public string hurtPlayer = "";
    public Texture2D pauseButton;
    public Texture2D playButton;
    public Texture2D restartButton;
    public Texture2D menuButton;
    public Texture2D soundOnButton;
    public Texture2D soundOffButton;
    public Texture2D boneIcon;
    public Texture2D movementIcon;
    public Texture2D fireActive;
    public Texture2D fireInactive;
    public Texture2D pauseMenuBackground;
    public Texture2D winMenuBackground;
    public Texture2D winBoneIconTrue;
    public Texture2D winBoneIconFalse;
    public Texture2D heartIcon;
    public Texture2D backButton;
    public Texture2D tipA1;
    public Texture2D tipA2;
    public Texture2D tipA3;
    public Texture2D tipA4;
    public Texture2D tipB1;
    public Texture2D tipB6;
    public Texture2D tipC2;
    public Texture2D tipC3;
    public Texture2D tipC4;
    public Texture2D tipD1;
    public Texture2D tipF3;
    public int scoreWidthOff = 32;
    public int scoreHeightOff = 32;
    /// <summary>
    /// Start overwrites pauseMenuSpacing2 with 150, so its inspector value has no effect once the
    /// scene runs. animateMenuSpread grows currMenuSpacing toward it.
    /// </summary>
    public int pauseMenuSpacing = 360;
    public int pauseMenuSpacing2 = 100;
    /// <summary>
    /// Horizontal distance of the back and restart icons from the screen centre in the pause menu.
    /// pauseGame resets it to 0, so the icons spread out again each time the menu opens.
    /// </summary>
    public int currMenuSpacing;
    public int winBoneHeightOff = -230;
    public bool winLevel = true;
    /// <summary>
    /// checkScores overwrites winBones and winPerfect before the finished branch reads them, so
    /// that branch never uses these true defaults.
    /// </summary>
    public bool winBones = true;
    public bool winPerfect = true;
    public Texture2D peterIconActive;
    public Texture2D peterIconInactive;
    public Texture2D miltonIconActive;
    public Texture2D miltonIconInactive;
    public Texture2D tuckerIconActive;
    public Texture2D tuckerIconInactive;
    /// <summary>
    /// Filled by Main with GameObject.Find, which gives null when no object has that name. A null
    /// here shows the character's inactive icon instead of a button and blocks switching to it in
    /// ouyaSwitch.
    /// </summary>
    public GameObject peterHere;
    public GameObject miltonHere;
    public GameObject tuckerHere;
    /// <summary>
    /// checkScores needs boneScore to reach bonesGoal, and totalMoves to stay at or below
    /// perfectGoal.
    /// </summary>
    public int bonesGoal;
    public int perfectGoal;
    public string mainMenu = "";
    public GUISkin guiSkin;
    public float fps;
    /// <summary>
    /// Set true by each character switch and cleared by the next Update while move is true. It
    /// therefore stays true only from the OnGUI pass that switched until the following Update.
    /// </summary>
    public bool playerChangeDown = false;
    public Event e;
    public bool hideUI = false;
    public int imageCount = 1;
    /// <summary>
    /// Update counts frames here and zeroes totalMoves while countMoves &lt;= tWait. With tWait at
    /// 10 that covers 11 frames, and they count even while timeScale is 0, because Update still
    /// runs.
    /// </summary>
    public int countMoves = 0;
    public int tWait = 10;
    public string hasKey = "";
    public AudioClip winSound;
    public bool winSoundPlayed = false;
    public AudioClip buttonSound;
    public float buttonVol = 0.75f;
    /// <summary>
    /// Frames left before A can pause the game. Update lowers it only while no tip is shown and
    /// aiming is off, so starting from 200 it reaches -1 after 201 such frames, and the first A
    /// that can pause comes on the 202nd.
    /// </summary>
    public int escapeCount = 200;
    /// <summary>
    /// Written to the gotSteak key as 1 or 0 when results are saved.
    /// </summary>
    public bool gotSteakOnThisLevel = false;

    /// <summary>
    /// Passed to OuyaInput in Start before the first controller update.
    /// </summary>
    public bool continuousScan = true;
    public OuyaPlayer player = OuyaPlayer.player1;

    /// <summary>
    /// Button-release flags for the current frame, written in Update and read by every OnGUI pass
    /// in that frame. OnGUI clears some of them after use so that a later pass in the same frame
    /// does not act on the same release.
    /// </summary>
    public bool pressed_O;
    public bool pressed_U;
    public bool pressed_Y;

    public bool pressed_A;
    public bool pressed_LeftStick;

    /// <summary>
    /// Set only by the aiming cancel and cleared on every other pass of the aiming branch.
    /// </summary>
    public bool fireLastPressed;
    /// <summary>
    /// Countdown that must go below 0 before L3 can close aiming.
    /// </summary>
    public float fireTimer = 10f;



    /// <summary>
    /// Sets up controller scanning. For the scenes listed, it opens with a tip screen: hideUI makes
    /// OnGUI show the tip, and timeScale 0 freezes play until A or O dismisses it.
    /// </summary>
    public void Start()
    {
        OuyaInput.SetContinuousScanning(continuousScan);
        OuyaInput.UpdateControllers();

        // Fixes the pause-menu spread target at 150, whatever the inspector holds.
        pauseMenuSpacing2 = 150;
        if (
        Application.loadedLevelName == "levelA1"
        || Application.loadedLevelName == "levelA2"
        || Application.loadedLevelName == "levelA3"
        || Application.loadedLevelName == "levelA4"
        || Application.loadedLevelName == "levelB1"
        || Application.loadedLevelName == "levelB6"
        || Application.loadedLevelName == "levelC2"
        || Application.loadedLevelName == "levelC3"
        || Application.loadedLevelName == "levelC4"
        || Application.loadedLevelName == "levelD1"
        || Application.loadedLevelName == "levelF3"
        )
        {
            hideUI = true;
            Time.timeScale = 0;
        }
    }

    /// <summary>
    /// Makes Peter the active character. The flip animation starts at once and idle is queued to
    /// play after it, each with a 0.3 second cross-fade. setMilton and setTucker do the same for
    /// their own characters.
    /// </summary>
    public void setPeter()
    {
        currentPlayer = "waypointPeter";
        GameObject.Find("playerPeter").animation.CrossFadeQueued("flip", 0.3f,QueueMode.PlayNow);
        GameObject.Find("playerPeter").animation.CrossFadeQueued("idle", 0.3f,QueueMode.CompleteOthers);
        playerChangeDown = true;
    }

    public void setMilton()
    {
        currentPlayer = "waypointMilton";
        GameObject.Find("playerMilton").animation.CrossFadeQueued("flip", 0.3f,QueueMode.PlayNow);
        GameObject.Find("playerMilton").animation.CrossFadeQueued("idle", 0.3f,QueueMode.CompleteOthers);
        playerChangeDown = true;
    }

    public void setTucker()
    {
        currentPlayer = "waypointTucker";
        GameObject.Find("playerTucker").animation.CrossFadeQueued("flip", 0.3f,QueueMode.PlayNow);
        GameObject.Find("playerTucker").animation.CrossFadeQueued("idle", 0.3f,QueueMode.CompleteOthers);
        playerChangeDown = true;
    }

    /// <summary>
    /// Maps released face buttons to character switches: U to Peter, O to Milton and Y to Tucker,
    /// each only if Main found that character. The aiming branch uses the same buttons as
    /// directions, so nothing switches while firePaused is set. If several releases arrive in one
    /// frame, the last switch called wins, so Y beats O and O beats U.
    /// </summary>
    public void ouyaSwitch()
    {
        if (!firePaused)
        {
            if (pressed_U &&peterHere != null)
                setPeter();
            if (pressed_O && miltonHere != null)
                setMilton();
            if (pressed_Y && tuckerHere != null)
                setTucker();
        }
    }

    /// <summary>
    /// Reads Event.current, which Unity sets only during OnGUI, so this must be called from an
    /// OnGUI pass. isKey is true for both key-down and key-up events, so either edge of I, G, H or
    /// F loads nextLevel.
    /// </summary>
    public void ouyaButtons()
    {
        e = Event.current;

        if (e.isKey)
        {
            if (e.keyCode == KeyCode.I || e.keyCode == KeyCode.G)
                Application.LoadLevel(nextLevel);
            if (e.keyCode == KeyCode.H || e.keyCode == KeyCode.F)
                Application.LoadLevel(nextLevel);
        }
    }

    /// <summary>
    /// Polls the controller once per frame and records which buttons were released. It then handles
    /// the A pause, the start-of-level move reset and the refresh of the saved rating, all before
    /// OnGUI runs for the frame.
    /// </summary>
    public void Update()
    {
        OuyaInput.UpdateControllers();

        pressed_O = OuyaInput.GetButtonUp(OuyaButton.O, player);
        pressed_U = OuyaInput.GetButtonUp(OuyaButton.U, player);
        pressed_Y = OuyaInput.GetButtonUp(OuyaButton.Y, player);

        pressed_A = OuyaInput.GetButtonUp(OuyaButton.A, player);
        pressed_LeftStick = OuyaInput.GetButtonUp(OuyaButton.L3, player);

        // A is ignored here while a tip or aiming is up, because in those modes OnGUI uses A to
        // dismiss the tip or to fire right. The escapeCount delay also counts down only in this
        // state.
        if (!hideUI && !firePaused)
        {
            if (escapeCount < 0)
            {
                // pauseGame toggles, so this same A release also closes an open menu. In the frame
                // that opens the menu, the paused branch of OnGUI clears pressed_A so that its own
                // back check does not toggle a second time.
                if (pressed_A)
                    pauseGame();
            }
            else
                escapeCount--;
        }

        if (countMoves <= tWait)
        {
            totalMoves = 0;
            countMoves++;
        }
        // winValue and levelName are re-read every frame. The finished branch of OnGUI writes its
        // result under levelName and keeps this winValue when no goal is met.
        winValue = PlayerPrefs.GetInt(Application.loadedLevelName);
        levelName = Application.loadedLevelName;

        if (move == true)
        {
            float fire1 = Input.GetAxis("Fire1");
            float fire2 = Input.GetAxis("Fire2");
            
            playerChangeDown = false;
            
            if (fire1 == 0 && fire2 == 0)
                playerChangeDown = false;
        }
    }

    /// <summary>
    /// Restarts idle on any of the three player objects whose Animation has stopped. It looks each
    /// object up by name twice per call, and it needs all three to exist, because GameObject.Find
    /// returns null for a missing one.
    /// </summary>
    public void keepPlayersIdling()
    {
        if(!GameObject.Find("playerPeter").animation.isPlaying)
            GameObject.Find("playerPeter").animation.Play("idle");
        if(!GameObject.Find("playerMilton").animation.isPlaying)
            GameObject.Find("playerMilton").animation.Play("idle");
        if(!GameObject.Find("playerTucker").animation.isPlaying)
            GameObject.Find("playerTucker").animation.Play("idle");
    }

    /// <summary>
    /// Draws the active character's hearts, each 64 pixels square, across the top centre at y 32.
    /// It reloads the scene once that character has no health left.
    /// </summary>
    public void healthGUI()
    {
        int health = 0;

        // currentPlayer holds waypoint names here, while lowerHealth matches player names through
        // hurtPlayer. An unmatched currentPlayer leaves health at 0, which reloads the level.
        if (currentPlayer == "waypointPeter")
            health = peterHealth;
        else if (currentPlayer == "waypointMilton")
            health = miltonHealth;
        else if (currentPlayer == "waypointTucker")
            health = tuckerHealth;

        // Three hearts are placed 64 pixels apart, and two sit 32 either side of centre. On a
        // 1280-wide screen, three hearts start at x 576, 640 and 704, and two start at 608 and
        // 672.
        if (health == 3)
        {
            GUI.Label(new Rect(Screen.width / 2, 32, 64, 64), heartIcon);
            GUI.Label(new Rect(Screen.width / 2 + 64, 32, 64, 64), heartIcon);
            GUI.Label(new Rect(Screen.width / 2 - 64, 32, 64, 64), heartIcon);
        }
        else if (health == 2)
        {
            GUI.Label(new Rect(Screen.width / 2 + 32, 32, 64, 64), heartIcon);
            GUI.Label(new Rect(Screen.width / 2 - 32, 32, 64, 64), heartIcon);
        }
        else if (health == 1)
            GUI.Label(new Rect(Screen.width / 2, 32, 64, 64), heartIcon);

        // Only the active character's value is tested. A character at 0 that is not selected does
        // not reload the level until it becomes active. Reloading rebuilds the scene's objects, so
        // health returns to its scene values.
        if (health < 1)
            Application.LoadLevel(Application.loadedLevelName);
    }

    /// <summary>
    /// Takes one point from the character named by hurtPlayer. Nothing stops the value going below
    /// 0, and healthGUI reloads the level once the active character's value drops below 1.
    /// </summary>
    public void lowerHealth()
    {
        if (hurtPlayer == "playerPeter")
            peterHealth--;
        else if (hurtPlayer == "playerMilton")
            miltonHealth--;
        else if (hurtPlayer == "playerTucker")
            tuckerHealth--;
    }

    /// <summary>
    /// Unity calls this once per GUI event, often several times a frame, and each call takes at
    /// most one mode: the tip while hideUI is set, otherwise normal play, the pause menu, saving a
    /// finished level, or Tucker's aiming. Button flags come from Update and stay set for the whole
    /// frame unless a pass clears them.
    /// </summary>
    public void OnGUI()
    {
        int width = 0;
        int height = 0;

        // Tip sizes come from the screen width alone, which keeps a 2:1 shape. width and height,
        // about half the drawn size, offset the top-left corner from the centre. On a 1024 by 768
        // screen, width is 460, height 230, tempWidth 921.6 and tempHeight 460.8, so the tip is
        // drawn from 52, 154.
        width = (int)(Screen.width * 0.9f / 2);
        if (width > 1024)
            width = 1024;
        
        height = (int)(Screen.width * 0.9f / 4);
        if (height > 512)
            height = 512;

        float tempWidth = (Screen.width * 0.9f);
        if (tempWidth > 1024)
            tempWidth = 1024;
        
        float tempHeight = (Screen.width * 0.9f / 2);
        if (tempHeight > 512)
            tempHeight = 512;

        GUI.skin = guiSkin;

        if (hideUI)
        {

            // A dismisses any tip, whatever the level. It runs before the tip below is drawn, so
            // this pass still draws the tip and the next pass takes the play branch.
            if (pressed_A)
            {
                AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                Time.timeScale = 1.0f;
                hideUI = false;
            }

            // Each scene name picks its own tip texture and also accepts O to dismiss it. A scene
            // with no branch here draws no tip, yet it still waits for A.
            if (Application.loadedLevelName == "levelA1")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipA1);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelA2")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipA2);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelA3")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipA3);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelA4")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipA4);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelB1")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipB1);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelB6")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipB6);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelC2")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipC2);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelC3")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipC3);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelC4")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipC4);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelD1")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipD1);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelE1")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipC2);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            else if (Application.loadedLevelName == "levelF3")
            {
                GUI.Label(
                new Rect(
                Screen.width / 2f - width,
                Screen.height / 2f - height,
                tempWidth,
                tempHeight)
                , tipF3);

                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1.0f;
                    hideUI = false;
                }
            }
            // Later OnGUI passes this frame must not read the O that dismissed a tip as a switch.
            pressed_O = false;
        }
        else
        {

            // Normal play: controller switches, the three character buttons, the aiming trigger
            // when fire is enabled, and then the hearts.
            if (!paused && !finished && !firePaused)
            {
                ouyaSwitch();
                resetStuff();

                // The three buttons are stacked 128 pixels apart, 256 from the right edge: Tucker
                // on top at Screen.height / 2 - 192, Peter at - 64 and Milton at + 64. On a
                // 720-high screen they start at y 168, 296 and 424.
                if (peterHere != null)
                {
                    if (GUI.Button(new Rect(Screen.width - 256, Screen.height / 2f - 64, 128, 128), peterIconActive))
                    {
                        AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                        setPeter();
                    }
                }
                else
                    GUI.Label(new Rect(Screen.width - 256, Screen.height / 2f - 64, 128, 128), peterIconInactive);

                if (miltonHere != null)
                {
                    if (GUI.Button(new Rect(Screen.width - 256, Screen.height / 2f + 128 - 64, 128, 128), miltonIconActive))
                    {
                        AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                        setMilton();
                    }
                }
                else
                    GUI.Label(new Rect(Screen.width - 256, Screen.height / 2f + 128 - 64, 128, 128), miltonIconInactive);

                if (tuckerHere != null)
                {
                    if (GUI.Button(new Rect(Screen.width - 256, Screen.height / 2f - 128 - 64, 128, 128), tuckerIconActive))
                    {
                        AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                        setTucker();
                    }
                }
                else
                    GUI.Label(new Rect(Screen.width - 256, Screen.height / 2f - 128 - 64, 128, 128), tuckerIconInactive);
                
                if (fireEnabled)
                {
                    // WorldToScreenPoint measures y up from the bottom while GUI measures down
                    // from the top, hence Screen.height - screenPos[1]. With both offsets at 96,
                    // the icon's lower right corner lands on Tucker's screen point.
                    Vector3 pos = GameObject.Find("playerTucker").transform.position;
                    Vector3 screenPos = Camera.main.WorldToScreenPoint(pos);

                    if (currentPlayer == "waypointTucker")
                    {
                        GUI.Label(new Rect(screenPos[0] - tuckerIconOffsetX, Screen.height - screenPos[1] - tuckerIconOffsetY, 96, 96), fireActive);
                        
                        // L3 opens aiming only while Tucker is the active character. The aiming
                        // branch freezes time on its own first pass, which can come later in this
                        // same frame.
                        if (pressed_LeftStick)
                        {
                            AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                            firePaused = true;
                            fireTimer = 10;
                        }
                    }
                }

                healthGUI();
            }
            else if (paused && !finished)
            {
                // The A release that opened this menu in Update is still set in this frame, so it
                // is cleared first; otherwise the back check below would call pauseGame again and
                // close the menu at once. Closing with A is handled by Update.
                pressed_A = false;

                // Called on every pass, so the icons spread faster when there are more passes per
                // frame.
                animateMenuSpread();

                // The 1024 by 576 background is centred. Back sits currMenuSpacing right of
                // centre, the menu icon at the centre and restart currMenuSpacing to the left,
                // each 128 pixels square.
                GUI.Label(new Rect(Screen.width / 2f - 512, Screen.height / 2f - 288, 1024, 576), pauseMenuBackground);

                GUI.Label(new Rect(Screen.width / 2f + currMenuSpacing - 64, Screen.height / 2f - 32, 128, 128), backButton);
                if (pressed_A)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    pauseGame();
                }

                GUI.Label(new Rect(Screen.width / 2f - 64, Screen.height / 2f - 32, 128, 128), menuButton);
                // Y leaves for the group menu. pauseGame runs first to set timeScale back to 1,
                // because the time scale is global and carries over when a new scene loads.
                if (pressed_Y)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    pauseGame();
                    // lastGroup is the scene name with level swapped for group and its number cut
                    // off. Both words have five letters, so the original length still fits the new
                    // name. levelC10 becomes groupC10, and less two characters, groupC; levelB6
                    // becomes groupB. Any name containing 10 loses two characters.
                    if (Application.loadedLevelName.Contains("10"))
                        PlayerPrefs.SetString("lastGroup", Application.loadedLevelName.Replace("level", "group").Substring(0, Application.loadedLevelName.Length - 2));
                    else
                        PlayerPrefs.SetString("lastGroup", Application.loadedLevelName.Replace("level", "group").Substring(0, Application.loadedLevelName.Length - 1));
                    Application.LoadLevel("levelGroups");
                }

                GUI.Label(new Rect(Screen.width / 2f - currMenuSpacing - 64, Screen.height / 2f - 32, 128, 128), restartButton);
                // U restarts by reloading the scene, again after pauseGame restores the time
                // scale.
                if (pressed_U)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    pauseGame();
                    Application.LoadLevel(Application.loadedLevelName);
                }

            }
            else if (!paused && finished && !resultsSaved)
            {
                // Sets winBones and winPerfect from the final counts before they are mapped to a
                // rating.
                checkScores();
                
                // Both goals give a rating of 3, bones alone 2, and moves alone 4. With neither,
                // winValue keeps the value Update read from PlayerPrefs, so an earlier rating is
                // written back unchanged, or 0 for a level never rated.
                if (winBones && winPerfect)
                    winValue = 3;
                else if (winBones && !winPerfect)
                    winValue = 2;
                else if (!winBones && winPerfect)
                    winValue = 4;

                PlayerPrefs.SetInt(levelName, winValue);
                // Bones add to a running total across levels. GetInt gives 0 when the key has
                // never been written.
                int totalBones = PlayerPrefs.GetInt("totalBones");
                totalBones += boneScore;
                PlayerPrefs.SetInt("totalBones", totalBones);

                if (Application.loadedLevelName.Contains("10"))
                    PlayerPrefs.SetString("lastGroup", Application.loadedLevelName.Replace("level", "group").Substring(0, Application.loadedLevelName.Length - 2));
                else
                    PlayerPrefs.SetString("lastGroup", Application.loadedLevelName.Replace("level", "group").Substring(0, Application.loadedLevelName.Length - 1));

                // The complete scene receives both goal results as 0 or 1, plus the names of this
                // level and the next.
                int bonesWin = 0;
                int movesWin = 0;

                if (winBones)
                    bonesWin = 1;
                if (winPerfect)
                    movesWin = 1;

                PlayerPrefs.SetInt("lastBonesWin", bonesWin);
                PlayerPrefs.SetInt("lastMovesWin", movesWin);
                PlayerPrefs.SetString("lastLevelName", Application.loadedLevelName);
                PlayerPrefs.SetString("nextLevel", nextLevel);
                PlayerPrefs.SetInt("gotSteak", (gotSteakOnThisLevel == false) ? 0 : 1);

                // Every result key above must be written before this load. Once the scene changes,
                // they are the only record of this run.
                // OnGUI runs several passes before the load, and only the first saves.
                resultsSaved = true;
                Application.LoadLevel("levelComplete");
            }
            else if (firePaused && !finished)
            {
                // Set on each aiming pass, not only when aiming opens, so play stays frozen for as
                // long as this branch is taken.
                Time.timeScale = 0;

                Vector3 pos = GameObject.Find("playerTucker").transform.position;
                Vector3 screenPos = Camera.main.WorldToScreenPoint(pos);
                GUI.Label(new Rect(screenPos[0] - tuckerIconOffsetX, Screen.height - screenPos[1] - tuckerIconOffsetY, 96, 96), fireActive);

                // fireTimer starts at 10, so the L3 release that opened aiming cannot also close
                // it. On cancel the timer is reset to 10 for the next time aiming opens.
                // Opening aiming sets it to 10 too, and it counts real time, since deltaTime is 0
                // while timeScale is 0.
                if (pressed_LeftStick && fireLastPressed == false && fireTimer < 0)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    firePaused = false;
                    Time.timeScale = 1;
                    fireLastPressed = true;
                    fireTimer = 10;
                    // Cleared so that later passes this frame, which now take the play branch, do
                    // not read the same release as a request to open aiming again.
                    pressed_LeftStick = false;
                }
                else
                {
                    fireLastPressed = false;
                    // fireTimer falls on every OnGUI pass, not once per frame. With two passes a
                    // frame at 60 frames per second, it loses about 1/30 each frame and passes 0
                    // after about 5 seconds.
                    fireTimer -= Time.unscaledDeltaTime;
                }

                // The arrows surround the fire icon at whole offsets from it: up one offset
                // higher, down one lower, left one further left and right one further right. Y, O,
                // U and A choose up, down, left and right, and call turn with 0, 180, -90 and 90
                // before the shot.
                GUI.Label(new Rect(screenPos[0] - tuckerIconOffsetX, Screen.height - screenPos[1] - tuckerIconOffsetY * 2, 96, 96), up);
                if (pressed_Y)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1;
                    // timeScale returns to 1 before the turn and the shot, and clearing firePaused
                    // afterwards sends the next pass back to normal play.
                    GameObject.Find("waypointTucker").GetComponent<getBlockPositions>().turn(0);
                    fireProjectile();
                    firePaused = false;
                }

                GUI.Label(new Rect(screenPos[0] - tuckerIconOffsetX, Screen.height - screenPos[1] + tuckerIconOffsetY * 0, 96, 96), down);
                if (pressed_O)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1;
                    GameObject.Find("waypointTucker").GetComponent<getBlockPositions>().turn(180);
                    fireProjectile();
                    firePaused = false;
                    // Later OnGUI passes this frame must not read this release again.
                    pressed_O = false;
                }

                GUI.Label(new Rect(screenPos[0] - tuckerIconOffsetX * 2, Screen.height - screenPos[1] - tuckerIconOffsetY, 96, 96), left);
                if (pressed_U)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1;
                    GameObject.Find("waypointTucker").GetComponent<getBlockPositions>().turn(-90);
                    fireProjectile();
                    firePaused = false;
                    // Clearing U keeps a later pass this frame from reading it as the switch to
                    // Peter in ouyaSwitch.
                    pressed_U = false;
                }

                GUI.Label(new Rect(screenPos[0] - tuckerIconOffsetX * 0, Screen.height - screenPos[1] - tuckerIconOffsetY, 96, 96), right);
                if (pressed_A)
                {
                    AudioSource.PlayClipAtPoint(buttonSound, Camera.main.transform.position, buttonVol);
                    Time.timeScale = 1;
                    GameObject.Find("waypointTucker").GetComponent<getBlockPositions>().turn(90);
                    fireProjectile();
                    firePaused = false;
                }
            }
        }
    }

    /// <summary>
    /// winBones is set when boneScore reaches bonesGoal, and winPerfect when totalMoves is at or
    /// below perfectGoal. With bonesGoal 5, boneScore 5, perfectGoal 12 and totalMoves 13, winBones
    /// is true and winPerfect false, so the finished branch rates the level 2.
    /// </summary>
    public void checkScores()
    {
        if (boneScore >= bonesGoal)
        {
            winBones = true;
            if (winValue == 2 || winValue == 3)
                winBones = true;
        }
        else
            winBones = false;
        if (totalMoves <= perfectGoal)
        {
            winPerfect = true;
            if (winValue > 2)
                winPerfect = true;
        }
        else
            winPerfect = false;
    }

    /// <summary>
    /// Resets only the displayed bone count; boneScore itself is untouched.
    /// </summary>
    public void resetStuff()
    {
        currBoneScore = 0;
    }

    /// <summary>
    /// Steps the displayed count up by one per call toward boneScore, never past it. When
    /// currBoneScore is already at or above boneScore, it does nothing.
    /// </summary>
    public void animateBoneScore()
    {
        if (currBoneScore < boneScore)
        {
            currBoneScore++; 
            if (currBoneScore > boneScore)
                currBoneScore = boneScore;
        }
    }

    /// <summary>
    /// The step of 4 can overshoot the target by up to 3. Starting from 0 with a target of 150, it
    /// stops at 152 after 38 calls.
    /// </summary>
    public void animateMenuSpread()
    {
        if (currMenuSpacing < pauseMenuSpacing2)
            currMenuSpacing += 4;
    }

    /// <summary>
    /// Toggles between paused and running and sets timeScale to match, 0 or 1. currMenuSpacing goes
    /// to 0 either way, so the menu icons start together at the centre the next time it opens.
    /// Leaving the level from the menu calls this first so that play is not left frozen.
    /// </summary>
    public void pauseGame()
    {
        currMenuSpacing = 0;

        if (paused)
        {
            paused = false;
            Time.timeScale = 1;
        }
        else
        {
            paused = true;
            Time.timeScale = 0;
        }
    }

    /// <summary>
    /// Spawns the projectile at playerTucker's position and rotation as they are at the moment of
    /// the call. The aiming branch calls it right after turn on waypointTucker. The found object is
    /// also logged with print.
    /// </summary>
    public void fireProjectile()
    {
        GameObject tucker = GameObject.Find("playerTucker");
        print(tucker);
        Instantiate(projectile, tucker.transform.position, tucker.transform.rotation);
    }
    
    /// <summary>
    /// Writes the reset values to saved progress: the levelAFirst to levelJFirst flags, the menu
    /// and bone totals, steakosaurusCode set to an empty string, the ratings of all 100 levels from
    /// A1 to J10, and the ten gotSteak keys.
    /// </summary>
    public void resetPlayerPrefs()
    {
        PlayerPrefs.SetInt("levelAFirst", 0);
        PlayerPrefs.SetInt("levelBFirst", 0);
        PlayerPrefs.SetInt("levelCFirst", 0);
        PlayerPrefs.SetInt("levelDFirst", 0);
        PlayerPrefs.SetInt("levelEFirst", 0);
        PlayerPrefs.SetInt("levelFFirst", 0);
        PlayerPrefs.SetInt("levelGFirst", 0);
        PlayerPrefs.SetInt("levelHFirst", 0);
        PlayerPrefs.SetInt("levelIFirst", 0);
        PlayerPrefs.SetInt("levelJFirst", 0);

        PlayerPrefs.SetInt("totalMenu", 0);
        PlayerPrefs.SetInt("totalBones", 0);
        PlayerPrefs.SetString("steakosaurusCode", "");

        PlayerPrefs.SetInt("levelA1", 0);
        PlayerPrefs.SetInt("levelA2", 0);
        PlayerPrefs.SetInt("levelA3", 0);
        PlayerPrefs.SetInt("levelA4", 0);
        PlayerPrefs.SetInt("levelA5", 0);
        PlayerPrefs.SetInt("levelA6", 0);
        PlayerPrefs.SetInt("levelA7", 0);
        PlayerPrefs.SetInt("levelA8", 0);
        PlayerPrefs.SetInt("levelA9", 0);
        PlayerPrefs.SetInt("levelA10", 0);

        PlayerPrefs.SetInt("levelB1", 0);
        PlayerPrefs.SetInt("levelB2", 0);
        PlayerPrefs.SetInt("levelB3", 0);
        PlayerPrefs.SetInt("levelB4", 0);
        PlayerPrefs.SetInt("levelB5", 0);
        PlayerPrefs.SetInt("levelB6", 0);
        PlayerPrefs.SetInt("levelB7", 0);
        PlayerPrefs.SetInt("levelB8", 0);
        PlayerPrefs.SetInt("levelB9", 0);
        PlayerPrefs.SetInt("levelB10", 0);

        PlayerPrefs.SetInt("levelC1", 0);
        PlayerPrefs.SetInt("levelC2", 0);
        PlayerPrefs.SetInt("levelC3", 0);
        PlayerPrefs.SetInt("levelC4", 0);
        PlayerPrefs.SetInt("levelC5", 0);
        PlayerPrefs.SetInt("levelC6", 0);
        PlayerPrefs.SetInt("levelC7", 0);
        PlayerPrefs.SetInt("levelC8", 0);
        PlayerPrefs.SetInt("levelC9", 0);
        PlayerPrefs.SetInt("levelC10", 0);

        PlayerPrefs.SetInt("levelD1", 0);
        PlayerPrefs.SetInt("levelD2", 0);
        PlayerPrefs.SetInt("levelD3", 0);
        PlayerPrefs.SetInt("levelD4", 0);
        PlayerPrefs.SetInt("levelD5", 0);
        PlayerPrefs.SetInt("levelD6", 0);
        PlayerPrefs.SetInt("levelD7", 0);
        PlayerPrefs.SetInt("levelD8", 0);
        PlayerPrefs.SetInt("levelD9", 0);
        PlayerPrefs.SetInt("levelD10", 0);

        PlayerPrefs.SetInt("levelE1", 0);
        PlayerPrefs.SetInt("levelE2", 0);
        PlayerPrefs.SetInt("levelE3", 0);
        PlayerPrefs.SetInt("levelE4", 0);
        PlayerPrefs.SetInt("levelE5", 0);
        PlayerPrefs.SetInt("levelE6", 0);
        PlayerPrefs.SetInt("levelE7", 0);
        PlayerPrefs.SetInt("levelE8", 0);
        PlayerPrefs.SetInt("levelE9", 0);
        PlayerPrefs.SetInt("levelE10", 0);

        PlayerPrefs.SetInt("levelF1", 0);
        PlayerPrefs.SetInt("levelF2", 0);
        PlayerPrefs.SetInt("levelF3", 0);
        PlayerPrefs.SetInt("levelF4", 0);
        PlayerPrefs.SetInt("levelF5", 0);
        PlayerPrefs.SetInt("levelF6", 0);
        PlayerPrefs.SetInt("levelF7", 0);
        PlayerPrefs.SetInt("levelF8", 0);
        PlayerPrefs.SetInt("levelF9", 0);
        PlayerPrefs.SetInt("levelF10", 0);

        PlayerPrefs.SetInt("levelG1", 0);
        PlayerPrefs.SetInt("levelG2", 0);
        PlayerPrefs.SetInt("levelG3", 0);
        PlayerPrefs.SetInt("levelG4", 0);
        PlayerPrefs.SetInt("levelG5", 0);
        PlayerPrefs.SetInt("levelG6", 0);
        PlayerPrefs.SetInt("levelG7", 0);
        PlayerPrefs.SetInt("levelG8", 0);
        PlayerPrefs.SetInt("levelG9", 0);
        PlayerPrefs.SetInt("levelG10", 0);

        PlayerPrefs.SetInt("levelH1", 0);
        PlayerPrefs.SetInt("levelH2", 0);
        PlayerPrefs.SetInt("levelH3", 0);
        PlayerPrefs.SetInt("levelH4", 0);
        PlayerPrefs.SetInt("levelH5", 0);
        PlayerPrefs.SetInt("levelH6", 0);
        PlayerPrefs.SetInt("levelH7", 0);
        PlayerPrefs.SetInt("levelH8", 0);
        PlayerPrefs.SetInt("levelH9", 0);
        PlayerPrefs.SetInt("levelH10", 0);

        PlayerPrefs.SetInt("levelI1", 0);
        PlayerPrefs.SetInt("levelI2", 0);
        PlayerPrefs.SetInt("levelI3", 0);
        PlayerPrefs.SetInt("levelI4", 0);
        PlayerPrefs.SetInt("levelI5", 0);
        PlayerPrefs.SetInt("levelI6", 0);
        PlayerPrefs.SetInt("levelI7", 0);
        PlayerPrefs.SetInt("levelI8", 0);
        PlayerPrefs.SetInt("levelI9", 0);
        PlayerPrefs.SetInt("levelI10", 0);

        PlayerPrefs.SetInt("levelJ1", 0);
        PlayerPrefs.SetInt("levelJ2", 0);
        PlayerPrefs.SetInt("levelJ3", 0);
        PlayerPrefs.SetInt("levelJ4", 0);
        PlayerPrefs.SetInt("levelJ5", 0);
        PlayerPrefs.SetInt("levelJ6", 0);
        PlayerPrefs.SetInt("levelJ7", 0);
        PlayerPrefs.SetInt("levelJ8", 0);
        PlayerPrefs.SetInt("levelJ9", 0);
        PlayerPrefs.SetInt("levelJ10", 0);

        PlayerPrefs.SetInt("gotSteakA4", 0);
        PlayerPrefs.SetInt("gotSteakB8", 0);
        PlayerPrefs.SetInt("gotSteakC9", 0);
        PlayerPrefs.SetInt("gotSteakD9", 0);
        PlayerPrefs.SetInt("gotSteakE7", 0);
        PlayerPrefs.SetInt("gotSteakF3", 0);
        PlayerPrefs.SetInt("gotSteakG1", 0);
        PlayerPrefs.SetInt("gotSteakH1", 0);
        PlayerPrefs.SetInt("gotSteakI8", 0);
        PlayerPrefs.SetInt("gotSteakJ6", 0);
    }

    /// <summary>
    /// Sets every rating from A1 to J10 and each of the ten gotSteak keys to 1, while zeroing the
    /// menu and bone totals. Unlike resetPlayerPrefs, it leaves the levelAFirst to levelJFirst
    /// flags and steakosaurusCode as they are.
    /// </summary>
    public void fullPlayerPrefs()
    {
        PlayerPrefs.SetInt("totalMenu", 0);
        PlayerPrefs.SetInt("totalBones", 0);

        PlayerPrefs.SetInt("levelA1", 1);
        PlayerPrefs.SetInt("levelA2", 1);
        PlayerPrefs.SetInt("levelA3", 1);
        PlayerPrefs.SetInt("levelA4", 1);
        PlayerPrefs.SetInt("levelA5", 1);
        PlayerPrefs.SetInt("levelA6", 1);
        PlayerPrefs.SetInt("levelA7", 1);
        PlayerPrefs.SetInt("levelA8", 1);
        PlayerPrefs.SetInt("levelA9", 1);
        PlayerPrefs.SetInt("levelA10", 1);

        PlayerPrefs.SetInt("levelB1", 1);
        PlayerPrefs.SetInt("levelB2", 1);
        PlayerPrefs.SetInt("levelB3", 1);
        PlayerPrefs.SetInt("levelB4", 1);
        PlayerPrefs.SetInt("levelB5", 1);
        PlayerPrefs.SetInt("levelB6", 1);
        PlayerPrefs.SetInt("levelB7", 1);
        PlayerPrefs.SetInt("levelB8", 1);
        PlayerPrefs.SetInt("levelB9", 1);
        PlayerPrefs.SetInt("levelB10", 1);

        PlayerPrefs.SetInt("levelC1", 1);
        PlayerPrefs.SetInt("levelC2", 1);
        PlayerPrefs.SetInt("levelC3", 1);
        PlayerPrefs.SetInt("levelC4", 1);
        PlayerPrefs.SetInt("levelC5", 1);
        PlayerPrefs.SetInt("levelC6", 1);
        PlayerPrefs.SetInt("levelC7", 1);
        PlayerPrefs.SetInt("levelC8", 1);
        PlayerPrefs.SetInt("levelC9", 1);
        PlayerPrefs.SetInt("levelC10", 1);

        PlayerPrefs.SetInt("levelD1", 1);
        PlayerPrefs.SetInt("levelD2", 1);
        PlayerPrefs.SetInt("levelD3", 1);
        PlayerPrefs.SetInt("levelD4", 1);
        PlayerPrefs.SetInt("levelD5", 1);
        PlayerPrefs.SetInt("levelD6", 1);
        PlayerPrefs.SetInt("levelD7", 1);
        PlayerPrefs.SetInt("levelD8", 1);
        PlayerPrefs.SetInt("levelD9", 1);
        PlayerPrefs.SetInt("levelD10", 1);

        PlayerPrefs.SetInt("levelE1", 1);
        PlayerPrefs.SetInt("levelE2", 1);
        PlayerPrefs.SetInt("levelE3", 1);
        PlayerPrefs.SetInt("levelE4", 1);
        PlayerPrefs.SetInt("levelE5", 1);
        PlayerPrefs.SetInt("levelE6", 1);
        PlayerPrefs.SetInt("levelE7", 1);
        PlayerPrefs.SetInt("levelE8", 1);
        PlayerPrefs.SetInt("levelE9", 1);
        PlayerPrefs.SetInt("levelE10", 1);

        PlayerPrefs.SetInt("levelF1", 1);
        PlayerPrefs.SetInt("levelF2", 1);
        PlayerPrefs.SetInt("levelF3", 1);
        PlayerPrefs.SetInt("levelF4", 1);
        PlayerPrefs.SetInt("levelF5", 1);
        PlayerPrefs.SetInt("levelF6", 1);
        PlayerPrefs.SetInt("levelF7", 1);
        PlayerPrefs.SetInt("levelF8", 1);
        PlayerPrefs.SetInt("levelF9", 1);
        PlayerPrefs.SetInt("levelF10", 1);

        PlayerPrefs.SetInt("levelG1", 1);
        PlayerPrefs.SetInt("levelG2", 1);
        PlayerPrefs.SetInt("levelG3", 1);
        PlayerPrefs.SetInt("levelG4", 1);
        PlayerPrefs.SetInt("levelG5", 1);
        PlayerPrefs.SetInt("levelG6", 1);
        PlayerPrefs.SetInt("levelG7", 1);
        PlayerPrefs.SetInt("levelG8", 1);
        PlayerPrefs.SetInt("levelG9", 1);
        PlayerPrefs.SetInt("levelG10", 1);

        PlayerPrefs.SetInt("levelH1", 1);
        PlayerPrefs.SetInt("levelH2", 1);
        PlayerPrefs.SetInt("levelH3", 1);
        PlayerPrefs.SetInt("levelH4", 1);
        PlayerPrefs.SetInt("levelH5", 1);
        PlayerPrefs.SetInt("levelH6", 1);
        PlayerPrefs.SetInt("levelH7", 1);
        PlayerPrefs.SetInt("levelH8", 1);
        PlayerPrefs.SetInt("levelH9", 1);
        PlayerPrefs.SetInt("levelH10", 1);

        PlayerPrefs.SetInt("levelI1", 1);
        PlayerPrefs.SetInt("levelI2", 1);
        PlayerPrefs.SetInt("levelI3", 1);
        PlayerPrefs.SetInt("levelI4", 1);
        PlayerPrefs.SetInt("levelI5", 1);
        PlayerPrefs.SetInt("levelI6", 1);
        PlayerPrefs.SetInt("levelI7", 1);
        PlayerPrefs.SetInt("levelI8", 1);
        PlayerPrefs.SetInt("levelI9", 1);
        PlayerPrefs.SetInt("levelI10", 1);

        PlayerPrefs.SetInt("levelJ1", 1);
        PlayerPrefs.SetInt("levelJ2", 1);
        PlayerPrefs.SetInt("levelJ3", 1);
        PlayerPrefs.SetInt("levelJ4", 1);
        PlayerPrefs.SetInt("levelJ5", 1);
        PlayerPrefs.SetInt("levelJ6", 1);
        PlayerPrefs.SetInt("levelJ7", 1);
        PlayerPrefs.SetInt("levelJ8", 1);
        PlayerPrefs.SetInt("levelJ9", 1);
        PlayerPrefs.SetInt("levelJ10", 1);

        PlayerPrefs.SetInt("gotSteakA4", 1);
        PlayerPrefs.SetInt("gotSteakB8", 1);
        PlayerPrefs.SetInt("gotSteakC9", 1);
        PlayerPrefs.SetInt("gotSteakD9", 1);
        PlayerPrefs.SetInt("gotSteakE7", 1);
        PlayerPrefs.SetInt("gotSteakF3", 1);
        PlayerPrefs.SetInt("gotSteakG1", 1);
        PlayerPrefs.SetInt("gotSteakH1", 1);
        PlayerPrefs.SetInt("gotSteakI8", 1);
        PlayerPrefs.SetInt("gotSteakJ6", 1);
    }

    /// <summary>
    /// Looks up the three character prefab instances by name. Any that is absent stays null, which
    /// shows its inactive icon and blocks its switch.
    /// </summary>
    public void Main()
    {
        peterHere = GameObject.Find("playerPeterPrefab");
        miltonHere = GameObject.Find("playerMiltonPrefab");
        tuckerHere = GameObject.Find("playerTuckerPrefab");
    }
}
