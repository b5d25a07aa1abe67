/*
 * Moves the active player's waypoint across a block grid. A key press or swipe sends it sliding
 * one unit at a time in one direction until the next cell holds a block. Update reads input only
 * while mcp allows movement, mcp's current player matches this object's name, and the object is
 * within dist of target. Keys go straight to checkCollision, while swipes go through touchMove.
 * checkCollision rebuilds the obstacle list, faces the player model with turn, and plays slideAnim
 * on each step.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class getBlockPositions : MonoBehaviour {
	public GameObject[] blocks;
	public GameObject[] blocksReg;
	public GameObject[] blocksWater;
	public GameObject target;
	/// <summary>
	/// Input is read only while this object is closer than 0.2 units to target.
	/// </summary>
	public float dist;
	public float distance;
	public Vector2 touchPosition;
	public Vector2 finalChange;
	public GameObject pointer;
	public float startTime;
	public Vector2 startPos;
	public bool couldBeSwipe;
	public float comfortZone;
	public float minSwipeDist;
	public float maxSwipeTime;
	/// <summary>
	/// A touch must travel more than this many pixels on either screen axis before a drag counts as
	/// a swipe.
	/// </summary>
	public float swipeDist;
	public float swipeDirectionX;
	public float swipeDirectionY;
	/// <summary>
	/// Cleared once a swipe triggers a move, so one drag moves only once. It is set again when the
	/// touch ends or no touches remain.
	/// </summary>
	public bool slide;
	public string mode;
	
	public getBlockPositions() {
		dist = 0.2f;
		minSwipeDist = 0.001f;
		maxSwipeTime = 100000f;
		swipeDist = 10f;
		slide = true;
		mode = "play";
	}
	public virtual void  Start () {
		blocks = GameObject.FindGameObjectsWithTag("Block");
	}
	
	public virtual int Update () {
		// In edit mode all movement input is ignored.
		if ((Equals(mode, "edit"))) {
			return 0;
		}
		GameObject mcpObject = GameObject.Find("/mcpPrefab");
		if (((mcp)mcpObject.GetComponent(typeof(mcp))).move && (((mcp)mcpObject.GetComponent(typeof(mcp))).currentPlayer == transform.name)) {
			float x = Input.GetAxis("Horizontal");
			float z = Input.GetAxis("Vertical");
			distance = Vector3.Distance(transform.position, target.transform.position);
			if ((distance < dist)) {
				// One axis must be above 0.15 and the other below it, so diagonal key input moves
				// nothing. For example, x = 1 and z = 0 calls checkCollision(1, 0).
				if ((Mathf.Abs(x) > Mathf.Abs(z))) {
					if ((Mathf.Abs(x) > 0.15f) && (Mathf.Abs(z) < 0.15f)) {
						if ((x < 0)) {
							this.checkCollision(-1f, 0);
						}
						else if ((x > 0)) {
							this.checkCollision(1f, 0);
						}
					}
				}
				else if ((Mathf.Abs(x) < 0.15f) && (Mathf.Abs(z) > 0.15f)) {
					if ((z < 0)) {
						this.checkCollision(0, -1f);
					}
					else if ((z > 0)) {
						this.checkCollision(0, 1f);
					}
				}
				if ((Input.touchCount == 0)) {
					slide = true;
				}
				if ((Input.touchCount > 0)) {
					Touch touch = Input.touches[0];
					TouchPhase phase = touch.phase;
					switch (phase) {
						case TouchPhase.Began:
						{
							couldBeSwipe = true;
							startPos = touch.position;
							startTime = Time.time;
							break;
						}
						case TouchPhase.Moved:
						{
							Vector2 position = touch.position;
							// Offsets are start minus current, so a drag to the right gives a
							// negative dx.
							float dx = startPos.x - position.x;
							float dy = startPos.y - position.y;
							if ((Mathf.Abs(dx) > swipeDist) || (Mathf.Abs(dy) > swipeDist)) {
								if ((slide)) {
									// Every branch below passes the same offsets to touchMove,
									// which picks the axis with the larger magnitude. For example,
									// a drag from (100,100) to (130,105) gives dx -30 and dy -5,
									// which reaches touchMove(-30, -5) and moves +1 on x. Equal
									// offsets call nothing.
									if ((dx > dy)) {
										if ((dx < 0)) {
											swipeDirectionX = startPos.x - touch.position.x;
											swipeDirectionY = startPos.y - touch.position.y;
											this.touchMove(swipeDirectionX, swipeDirectionY);
											slide = false;
										}
										else {
											if ((dx > 0)) {
												swipeDirectionX = startPos.x - touch.position.x;
												swipeDirectionY = startPos.y - touch.position.y;
												this.touchMove(swipeDirectionX, swipeDirectionY);
												slide = false;
											}
										}
									}
									else {
										if ((dx < dy)) {
											if ((dy < 0)) {
												swipeDirectionX = startPos.x - touch.position.x;
												swipeDirectionY = startPos.y - touch.position.y;
												this.touchMove(swipeDirectionX, swipeDirectionY);
												slide = false;
											}
											else {
												if ((dy > 0)) {
													swipeDirectionX = startPos.x - touch.position.x;
													swipeDirectionY = startPos.y - touch.position.y;
													this.touchMove(swipeDirectionX, swipeDirectionY);
													slide = false;
												}
											}
										}
									}
								}
							}
							break;
						}
						case TouchPhase.Ended:
						{
							slide = true;
							break;
						}
					}
				}
				// The check that opened this block used the position from before any move. This
				// therefore counts one move for each input that left the object at least dist from
				// target.
				if ((Vector3.Distance(transform.position, target.transform.position) >= dist)) {
					((mcp)mcpObject.GetComponent(typeof(mcp))).totalMoves++;
				}
			}
		}
		return 0;
	}
	
	/// <summary>
	/// Sets the pointer's yaw from a direction word: left is -90, right 90, up 0 and down 180. Any
	/// other word leaves the pointer unchanged.
	/// </summary>
	public virtual void  rotatePointer (string dir) {
		if ((Equals(dir, "left"))) {
			pointer.transform.eulerAngles = new Vector3(0, -90, 0);
		}
		if ((Equals(dir, "right"))) {
			pointer.transform.eulerAngles = new Vector3(0, 90, 0);
		}
		if ((Equals(dir, "up"))) {
			pointer.transform.eulerAngles = new Vector3(0, 0, 0);
		}
		if ((Equals(dir, "down"))) {
			pointer.transform.eulerAngles = new Vector3(0, 180, 0);
		}
	}
	
	public virtual void  touchMove (float x, float y) {
		// Undoes the start-minus-current sign: a negative x means the touch went right, so the
		// move is +1 on x. Because the comparisons are strict, equal magnitudes move nothing.
		if ((Mathf.Abs(x) > Mathf.Abs(y))) {
			if ((x < 0)) {
				this.checkCollision(1, 0);
			}
			else {
				if ((x > 0)) {
					this.checkCollision(-1, 0);
				}
			}
		}
		if ((Mathf.Abs(y) > Mathf.Abs(x))) {
			if ((y < 0)) {
				this.checkCollision(0, 1);
			}
			if ((y > 0)) {
				this.checkCollision(0, -1);
			}
		}
	}
	
	public virtual void  checkCollision (float x, float z) {
		// The obstacle list is rebuilt on every call, so blocks tagged since Start also count.
		// BlockWater and BlockNotPresent stop every player except waypointPeter.
		blocksReg = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), GameObject.FindGameObjectsWithTag("Block"), GameObject.FindGameObjectsWithTag("wpBlock"));
		blocks = blocksReg;
		string currentPlayer = ((mcp)GameObject.Find("/mcpPrefab").GetComponent(typeof(mcp))).currentPlayer;
		if (currentPlayer != "waypointPeter") {
			blocksWater = GameObject.FindGameObjectsWithTag("BlockWater");
			GameObject[] blocksNotPresent = GameObject.FindGameObjectsWithTag("BlockNotPresent");
			blocks = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), blocksReg, blocksWater), blocksNotPresent);
		}
		object checkX = null;
		object checkZ = null;
		bool isDone = false;
		// Faces the player model: left is -90, right 90, forward 0 and back 180.
		if ((x == -1)) {
			turn(-90);
		}
		else {
			if ((x == 1)) {
				turn(90);
			}
			else {
				if ((z == 1)) {
					turn(0);
				}
				else {
					if ((z == -1)) {
						turn(180);
					}
				}
			}
		}
		// Caps the slide: with no block in the way, it stops after 51 one-unit steps, once count
		// drops below zero.
		int count = 50;
		while (!(isDone)) {
			checkX = transform.position[0] + x;
			checkZ = transform.position[2] + z;
			foreach (GameObject currBlock in blocks) {
				// A block stops the slide only if its x and z equal the next cell exactly, so
				// blocks must sit whole steps along the path. Returning here leaves the object on
				// the cell just before the block.
				if ((RuntimeServices.EqualityOperator(checkX, currBlock.transform.position[0]))) {
					if ((RuntimeServices.EqualityOperator(checkZ, currBlock.transform.position[2]))) {
						isDone = true;
						return;
					}
				}
			}
			if ((count < 0)) {
				isDone = true;
			}
			if (!(isDone)) {
				// Translate moves along this object's local axes, and each step plays a slide
				// animation on the player model.
				transform.Translate(x, 0, z);
				this.slideAnim();
			}
			--count;
		}
	}
	
	public virtual void  turn (float rot) {
		// Only the three listed waypoint names rotate a model. Any other current player rotates
		// nothing.
		string player = ((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).currentPlayer;
		switch (player) {
			case "waypointPeter":
			{
				GameObject.Find("playerPeter").transform.eulerAngles = new Vector3(0, rot, 0);
				break;
			}
			case "waypointMilton":
			{
				GameObject.Find("playerMilton").transform.eulerAngles = new Vector3(0, rot, 0);
				break;
			}
			case "waypointTucker":
			{
				GameObject.Find("playerTucker").transform.eulerAngles = new Vector3(0, rot, 0);
				break;
			}
		}
	}
	
	public virtual void  slideAnim () {
		string player = ((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).currentPlayer;
		// Integer Range excludes 2, so each step plays slide or slide2 with equal odds.
		int animNum = UnityEngine.Random.Range(0, 2);
		string animName = String.Empty;
		if ((animNum == 0)) {
			animName = "slide";
		}
		else {
			if ((animNum == 1)) {
				animName = "slide2";
			}
		}
		switch (player) {
			case "waypointPeter":
			{
				GameObject.Find("playerPeter").animation.CrossFadeQueued(animName, 0.3f, QueueMode.PlayNow);
				break;
			}
			case "waypointMilton":
			{
				GameObject.Find("playerMilton").animation.CrossFadeQueued(animName, 0.3f, QueueMode.PlayNow);
				break;
			}
			case "waypointTucker":
			{
				GameObject.Find("playerTucker").animation.CrossFadeQueued(animName, 0.3f, QueueMode.PlayNow);
				break;
			}
		}
	}
	
	/// <summary>
	/// Checks for a swipe when the touch ends instead. It needs a recorded Began, under
	/// maxSwipeTime seconds of elapsed time and more than minSwipeDist pixels of travel, then
	/// passes the start-minus-end offsets to touchMove.
	/// </summary>
	public virtual void  touches () {
		if ((Input.touchCount > 0)) {
			Touch touch = Input.touches[0];
			TouchPhase phase = touch.phase;
			switch (phase) {
				case TouchPhase.Began:
				{
					couldBeSwipe = true;
					startPos = touch.position;
					startTime = Time.time;
					break;
				}
				case TouchPhase.Ended:
				{
					float elapsedTime = (Time.time - startTime);
					float dis = (touch.position - startPos).magnitude;
					if (couldBeSwipe && (elapsedTime < maxSwipeTime) && (dis > minSwipeDist)) {
						float dx = startPos.x - touch.position.x;
						float dy = startPos.y - touch.position.y;
						this.touchMove(dx, dy);
					}
					break;
				}
			}
		}
	}
	public virtual void  Main () {
	}
}
