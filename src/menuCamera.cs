/*
 * Drives a menu camera. On the main menu it updates saved visit and collectible state in
 * PlayerPrefs and paints the scene to match. Each frame it slides the camera toward a target on
 * the x and z axes and, when asked, counts down before loading a scene. setGroup reads ten
 * per-level ratings for a group and sets the rating and level-marker materials, with each marker
 * after the first unlocked by a positive rating on the one before. getNews and getSteak fetch an
 * image and put it on a plane when the request has no error.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class menuCamera : MonoBehaviour
{
/// <summary>
/// While true, Update steps the camera toward target each frame; OnTriggerEnter clears it on
/// arrival.
/// </summary>
public bool go;
/// <summary>
/// Movement reads only its position; OnTriggerEnter matches colliders against it by name, not by
/// reference.
/// </summary>
public GameObject target;
public float rotationSpeed = 3f;
/// <summary>
/// Units per second along x, scaled by Time.deltaTime in Update; zSpeed does the same for z.
/// </summary>
public float xSpeed = 10f;
public float zSpeed = 10f;
/// <summary>
/// Per-axis distance at or below which Update stops moving that axis; x and z are checked
/// separately, so one can settle before the other.
/// </summary>
public float threshold = 0.1f;
/// <summary>
/// bones0 to bones4 stand for stored ratings 0 to 4 in setGroup; any other rating leaves the rating
/// object's material as it was.
/// </summary>
public Material bones0;
public Material bones1;
public Material bones2;
public Material bones3;
public Material bones4;
/// <summary>
/// levelActive and levelInactive are used for markers 1 to 9; the boss pair is used only for marker
/// 10.
/// </summary>
public Material levelActive;
public Material levelInactive;
public Material bossActive;
public Material bossInactive;
/// <summary>
/// Set by setGroup to the group name with "group" replaced by "level", the prefix of every rating
/// key.
/// </summary>
public string currGroup = System.String.Empty;
public Material steakInactive;
/// <summary>
/// Hold the requests of getNews and getSteak until they finish; each call replaces the previous
/// request.
/// </summary>
public WWW www;
public WWW wwwSteak;
public string newsUrl = "https://www.google.com/images/srpr/logo4w.png";
public string steakUrl = "https://www.google.com/images/srpr/logo4w.png";
/// <summary>
/// Filled in Start only when no code is stored yet; otherwise it stays empty in this component.
/// </summary>
public string code = System.String.Empty;
/// <summary>
/// Gates all of Start's PlayerPrefs and scene setup except the controller setup.
/// </summary>
public bool mainMenu = true;
/// <summary>
/// Seconds left before a scene load; Update and goToLevel both subtract from it, and neither resets
/// it, so running both at once drains it twice as fast.
/// </summary>
public float counter = 3f;
/// <summary>
/// Scene name Update loads once levelLoad is set and counter drops below zero.
/// </summary>
public string levelGo = System.String.Empty;
public bool levelLoad;
public string backLevel = System.String.Empty;
public bool continuousScan = true;
public OuyaPlayer player = OuyaPlayer.P01;

public virtual void Start()
{
// Controller setup runs before the mainMenu check, so it happens in every scene using this
// component.
OuyaInput.SetContinuousScanning(continuousScan);
OuyaInput.UpdateControllers();
if(mainMenu)
{
// Counts main-menu visits across sessions; GetInt gives 0 for a missing key, so the first visit
// stores 1.
PlayerPrefs.SetInt("totalMenu", PlayerPrefs.GetInt("totalMenu")+1);
if(PlayerPrefs.GetString("steakosaurusCode") == System.String.Empty) 
{
// Random.Range with ints excludes its upper bound, so the first three random digits are 0 to 8 and
// the last 5 to 8; with draws 2, 7, 0, 6 the code becomes "1542y706stk".
code = (((((("154"+UnityEngine.Random.Range(0,9))+"y")+UnityEngine.Random.Range(0,9))+UnityEngine.Random.Range(0,9))+UnityEngine.Random.Range(5,9))+"stk");
PlayerPrefs.SetString("steakosaurusCode", code);
}
// A stored group makes the camera jump to the level list with selection on marker "1"; the key is
// then cleared so only the next menu load does this.
if(PlayerPrefs.GetString("lastGroup") != System.String.Empty) 
{
setGroup(PlayerPrefs.GetString("lastGroup"));
transform.position = GameObject.Find("wpLevels").transform.position;
((menuSelection)GameObject.Find("selectionSphere").GetComponent(typeof(menuSelection))).startObject = GameObject.Find("1");
((menuSelection)GameObject.Find("selectionSphere").GetComponent(typeof(menuSelection))).activeObject = GameObject.Find("1");
((menuSelection)GameObject.Find("selectionSphere").GetComponent(typeof(menuSelection))).UpdateInfo();
PlayerPrefs.SetString("lastGroup", System.String.Empty);
}
// Each of the ten collectible flags defaults to 0 when missing; icons are only ever switched to
// steakInactive here, so collected icons keep their scene material.
if(PlayerPrefs.GetInt("gotSteakA4", 0) == 0) 
{
GameObject.Find("steakosaurusIconA4").renderer.material = steakInactive;
}
if(PlayerPrefs.GetInt("gotSteakB8", 0) == 0) 
{
GameObject.Find("steakosaurusIconB8").renderer.material = steakInactive;
}
if(PlayerPrefs.GetInt("gotSteakC9", 0) == 0) 
{
GameObject.Find("steakosaurusIconC9").renderer.material = steakInactive;
}
if(PlayerPrefs.GetInt("gotSteakD9", 0) == 0) 
{
GameObject.Find("steakosaurusIconD9").renderer.material = steakInactive;
}
if(PlayerPrefs.GetInt("gotSteakE7", 0) == 0) 
{
GameObject.Find("steakosaurusIconE7").renderer.material = steakInactive;
}
if(PlayerPrefs.GetInt("gotSteakF3", 0) == 0) 
{
GameObject.Find("steakosaurusIconF3").renderer.material = steakInactive;
}
if(PlayerPrefs.GetInt("gotSteakG1", 0) == 0) 
{
GameObject.Find("steakosaurusIconG1").renderer.material = steakInactive;
}
if(PlayerPrefs.GetInt("gotSteakH1", 0) == 0) 
{
GameObject.Find("steakosaurusIconH1").renderer.material = steakInactive;
}
if(PlayerPrefs.GetInt("gotSteakI8", 0) == 0) 
{
GameObject.Find("steakosaurusIconI8").renderer.material = steakInactive;
}
if(PlayerPrefs.GetInt("gotSteakJ6", 0) == 0) 
{
GameObject.Find("steakosaurusIconJ6").renderer.material = steakInactive;
}
GameObject rewardMainAnimation = GameObject.Find("rewardMainAnimation");
// Only when all ten flags are exactly 1 does the reward animation move to z -8.6; otherwise it
// goes to z -14, both at x -10 and y 1.
if(PlayerPrefs.GetInt("gotSteakA4", 0) == 1 && PlayerPrefs.GetInt("gotSteakB8", 0) == 1 && PlayerPrefs.GetInt("gotSteakC9", 0) == 1 && PlayerPrefs.GetInt("gotSteakD9", 0) == 1 && PlayerPrefs.GetInt("gotSteakE7", 0) == 1 && PlayerPrefs.GetInt("gotSteakF3", 0) == 1 && PlayerPrefs.GetInt("gotSteakG1", 0) == 1 && PlayerPrefs.GetInt("gotSteakH1", 0) == 1 && PlayerPrefs.GetInt("gotSteakI8", 0) == 1 && PlayerPrefs.GetInt("gotSteakJ6", 0) == 1) 
{
rewardMainAnimation.transform.position = new Vector3(-10, 1, -8.6f);
}
else
{
rewardMainAnimation.transform.position = new Vector3(-10, 1, -14);
}
}
}

public virtual void Update()
{
// While levelLoad is set, counter drops by frame time and the load starts on the first frame it is
// below zero; with the default 3 at 60 fps that takes roughly 180 frames.
if(levelLoad) 
{
if(!(counter >= 0)) 
{
UnityEngine.Application.LoadLevel(levelGo);
}
else
{
counter = counter - Time.deltaTime;
}
}
// Each axis moves by a fixed step of speed times frame time toward the target's coordinate, not by
// a fraction of the gap; with xSpeed 10 and a 0.02 s frame the step is 0.2. The y position is
// never changed here.
if(go) 
{
if(!(System.Math.Abs(target.transform.position.x-transform.position.x) <= threshold)) 
{
if(!(target.transform.position.x <= transform.position.x)) 
{
float x = transform.position.x+xSpeed*Time.deltaTime;
Vector3 position = transform.position;
position.x = x;
transform.position = position;
}
else
{
float x = transform.position.x-xSpeed*Time.deltaTime;
Vector3 position = transform.position;
position.x = x;
transform.position = position;
}
}
if(!(System.Math.Abs(target.transform.position.z-transform.position.z) <= threshold)) 
{
if(!(target.transform.position.z <= transform.position.z)) 
{
float z = transform.position.z+zSpeed*Time.deltaTime;
Vector3 position = transform.position;
position.z = z;
transform.position = position;
}
else
{
float z = transform.position.z-zSpeed*Time.deltaTime;
Vector3 position = transform.position;
position.z = z;
transform.position = position;
}
}
}
}

/// <summary>
/// Arrival ends the move: the camera snaps to the collider's position, including y, and go is
/// cleared so Update stops stepping.
/// </summary>
public virtual void OnTriggerEnter(Collider other)
{
if(other.name == target.name) 
{
go = false;
transform.position = other.transform.position;
}
}

/// <summary>
/// Runs as a coroutine, one step a frame. Uses the same counter as the countdown in Update and
/// leaves it at zero or below.
/// </summary>
public virtual IEnumerator goToLevel(string level)
{
// Yields once per frame until counter reaches zero or below, then loads the scene passed in, not
// levelGo.
while(counter > 0) 
{
print(counter);
counter = counter - Time.deltaTime;
yield return null;
}
print("loading level");
Application.LoadLevel(level);
}

/// <summary>
/// Starts a download of newsUrl and resumes when it finishes; the texture goes on the object named
/// newsPlane only if error is null or empty, otherwise nothing changes.
/// </summary>
public virtual IEnumerator getNews()
{
www = new WWW(newsUrl);
yield return www;
if(string.IsNullOrEmpty(www.error)) 
{
GameObject.Find("newsPlane").renderer.material.mainTexture = www.texture;
}
}

/// <summary>
/// Same pattern as getNews, with steakUrl, wwwSteak and the steakPlane object.
/// </summary>
public virtual IEnumerator getSteak()
{
wwwSteak = new WWW(steakUrl);
yield return wwwSteak;
if(string.IsNullOrEmpty(wwwSteak.error)) 
{
GameObject.Find("steakPlane").renderer.material.mainTexture = wwwSteak.texture;
}
}

/// <summary>
/// For input "group3" the prefix becomes "level3", and a rating key is that prefix plus the level
/// number, so level 4's key is "level34".
/// </summary>
public virtual void setGroup(string level)
{
string lvlGroup = level.Replace("group", "level");
currGroup = lvlGroup;
// A missing rating reads as 0 and shows bones0.
if(PlayerPrefs.GetInt(lvlGroup+1, 0) == 0) 
{
GameObject.Find("boneRating1").renderer.material = bones0;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+1, 0) == 1) 
{
GameObject.Find("boneRating1").renderer.material = bones1;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+1, 0) == 2) 
{
GameObject.Find("boneRating1").renderer.material = bones2;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+1, 0) == 3) 
{
GameObject.Find("boneRating1").renderer.material = bones3;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+1, 0) == 4) 
{
GameObject.Find("boneRating1").renderer.material = bones4;
}
}
}
}
}
// Marker 1 uses greater than -1, so with the default 0 it is active unless a negative rating is
// stored.
if(PlayerPrefs.GetInt(lvlGroup+1, 0) > -1) 
{
GameObject.Find("1").renderer.material = levelActive;
}
else
{
GameObject.Find("1").renderer.material = levelInactive;
}
if(PlayerPrefs.GetInt(lvlGroup+2, 0) == 0) 
{
GameObject.Find("boneRating2").renderer.material = bones0;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+2, 0) == 1) 
{
GameObject.Find("boneRating2").renderer.material = bones1;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+2, 0) == 2) 
{
GameObject.Find("boneRating2").renderer.material = bones2;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+2, 0) == 3) 
{
GameObject.Find("boneRating2").renderer.material = bones3;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+2, 0) == 4) 
{
GameObject.Find("boneRating2").renderer.material = bones4;
}
}
}
}
}
// From marker 2 on, a marker is active only when the previous level's rating is above 0; a rating
// of 0 for level 1 leaves marker 2 inactive even if level 2 has its own rating.
if(PlayerPrefs.GetInt(lvlGroup+1, 0) > 0) 
{
GameObject.Find("2").renderer.material = levelActive;
}
else
{
GameObject.Find("2").renderer.material = levelInactive;
}
if(PlayerPrefs.GetInt(lvlGroup+3, 0) == 0) 
{
GameObject.Find("boneRating3").renderer.material = bones0;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+3, 0) == 1) 
{
GameObject.Find("boneRating3").renderer.material = bones1;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+3, 0) == 2) 
{
GameObject.Find("boneRating3").renderer.material = bones2;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+3, 0) == 3) 
{
GameObject.Find("boneRating3").renderer.material = bones3;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+3, 0) == 4) 
{
GameObject.Find("boneRating3").renderer.material = bones4;
}
}
}
}
}
if(PlayerPrefs.GetInt(lvlGroup+2, 0) > 0) 
{
GameObject.Find("3").renderer.material = levelActive;
}
else
{
GameObject.Find("3").renderer.material = levelInactive;
}
if(PlayerPrefs.GetInt(lvlGroup+4, 0) == 0) 
{
GameObject.Find("boneRating4").renderer.material = bones0;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+4, 0) == 1) 
{
GameObject.Find("boneRating4").renderer.material = bones1;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+4, 0) == 2) 
{
GameObject.Find("boneRating4").renderer.material = bones2;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+4, 0) == 3) 
{
GameObject.Find("boneRating4").renderer.material = bones3;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+4, 0) == 4) 
{
GameObject.Find("boneRating4").renderer.material = bones4;
}
}
}
}
}
if(PlayerPrefs.GetInt(lvlGroup+3, 0) > 0) 
{
GameObject.Find("4").renderer.material = levelActive;
}
else
{
GameObject.Find("4").renderer.material = levelInactive;
}
if(PlayerPrefs.GetInt(lvlGroup+5, 0) == 0) 
{
GameObject.Find("boneRating5").renderer.material = bones0;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+5, 0) == 1) 
{
GameObject.Find("boneRating5").renderer.material = bones1;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+5, 0) == 2) 
{
GameObject.Find("boneRating5").renderer.material = bones2;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+5, 0) == 3) 
{
GameObject.Find("boneRating5").renderer.material = bones3;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+5, 0) == 4) 
{
GameObject.Find("boneRating5").renderer.material = bones4;
}
}
}
}
}
if(PlayerPrefs.GetInt(lvlGroup+4, 0) > 0) 
{
GameObject.Find("5").renderer.material = levelActive;
}
else
{
GameObject.Find("5").renderer.material = levelInactive;
}
if(PlayerPrefs.GetInt(lvlGroup+6, 0) == 0) 
{
GameObject.Find("boneRating6").renderer.material = bones0;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+6, 0) == 1) 
{
GameObject.Find("boneRating6").renderer.material = bones1;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+6, 0) == 2) 
{
GameObject.Find("boneRating6").renderer.material = bones2;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+6, 0) == 3) 
{
GameObject.Find("boneRating6").renderer.material = bones3;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+6, 0) == 4) 
{
GameObject.Find("boneRating6").renderer.material = bones4;
}
}
}
}
}
if(PlayerPrefs.GetInt(lvlGroup+5, 0) > 0) 
{
GameObject.Find("6").renderer.material = levelActive;
}
else
{
GameObject.Find("6").renderer.material = levelInactive;
}
if(PlayerPrefs.GetInt(lvlGroup+7, 0) == 0) 
{
GameObject.Find("boneRating7").renderer.material = bones0;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+7, 0) == 1) 
{
GameObject.Find("boneRating7").renderer.material = bones1;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+7, 0) == 2) 
{
GameObject.Find("boneRating7").renderer.material = bones2;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+7, 0) == 3) 
{
GameObject.Find("boneRating7").renderer.material = bones3;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+7, 0) == 4) 
{
GameObject.Find("boneRating7").renderer.material = bones4;
}
}
}
}
}
if(PlayerPrefs.GetInt(lvlGroup+6, 0) > 0) 
{
GameObject.Find("7").renderer.material = levelActive;
}
else
{
GameObject.Find("7").renderer.material = levelInactive;
}
if(PlayerPrefs.GetInt(lvlGroup+8, 0) == 0) 
{
GameObject.Find("boneRating8").renderer.material = bones0;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+8, 0) == 1) 
{
GameObject.Find("boneRating8").renderer.material = bones1;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+8, 0) == 2) 
{
GameObject.Find("boneRating8").renderer.material = bones2;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+8, 0) == 3) 
{
GameObject.Find("boneRating8").renderer.material = bones3;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+8, 0) == 4) 
{
GameObject.Find("boneRating8").renderer.material = bones4;
}
}
}
}
}
if(PlayerPrefs.GetInt(lvlGroup+7, 0) > 0) 
{
GameObject.Find("8").renderer.material = levelActive;
}
else
{
GameObject.Find("8").renderer.material = levelInactive;
}
if(PlayerPrefs.GetInt(lvlGroup+9, 0) == 0) 
{
GameObject.Find("boneRating9").renderer.material = bones0;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+9, 0) == 1) 
{
GameObject.Find("boneRating9").renderer.material = bones1;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+9, 0) == 2) 
{
GameObject.Find("boneRating9").renderer.material = bones2;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+9, 0) == 3) 
{
GameObject.Find("boneRating9").renderer.material = bones3;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+9, 0) == 4) 
{
GameObject.Find("boneRating9").renderer.material = bones4;
}
}
}
}
}
if(PlayerPrefs.GetInt(lvlGroup+8, 0) > 0) 
{
GameObject.Find("9").renderer.material = levelActive;
}
else
{
GameObject.Find("9").renderer.material = levelInactive;
}
// Level 10's rating follows the same 0 to 4 mapping as the others.
if(PlayerPrefs.GetInt(lvlGroup+10, 0) == 0) 
{
GameObject.Find("boneRating10").renderer.material = bones0;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+10, 0) == 1) 
{
GameObject.Find("boneRating10").renderer.material = bones1;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+10, 0) == 2) 
{
GameObject.Find("boneRating10").renderer.material = bones2;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+10, 0) == 3) 
{
GameObject.Find("boneRating10").renderer.material = bones3;
}
else
{
if(PlayerPrefs.GetInt(lvlGroup+10, 0) == 4) 
{
GameObject.Find("boneRating10").renderer.material = bones4;
}
}
}
}
}
// Marker 10 uses the boss materials but still unlocks on level 9's rating being above 0.
if(PlayerPrefs.GetInt(lvlGroup+9, 0) > 0) 
{
GameObject.Find("10").renderer.material = bossActive;
}
else
{
GameObject.Find("10").renderer.material = bossInactive;
}
}
}
