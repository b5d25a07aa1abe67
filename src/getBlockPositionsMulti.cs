/*
 * Moves this object across a grid in whole-unit slides, driven by the keyboard axes or a
 * one-finger swipe, and stops each slide just before a tagged block. Update accepts input only
 * while the object is within dist of target. It turns the input into a unit direction and passes
 * it to checkCollision, which steps until the next cell is occupied. Swipes span frames: startPos,
 * startTime and couldBeSwipe are set when a touch begins and read when it ends.
 */
using UnityEngine;

public class getBlockPositionsMulti : MonoBehaviour {

	public GameObject[] blocks;
	public GameObject target;
	/// <summary>
	/// Input is ignored unless the distance from this object to target is below this value.
	/// </summary>
	public float dist = 0.2f;
	public float distance;
	public Vector2 touchPosition;
	public Vector2 finalChange;
	public GameObject pointer;
	public float startTime;
	public Vector2 startPos;
	public bool couldBeSwipe;
	public float comfortZone;
	public float minSwipeDist= 0.001f;
	public float maxSwipeTime = 100000.0f;
	public virtual 
	void Start () { // init
		// checkCollision fetches the blocks again on every call, so blocks added or removed after
		// Start still count.
		blocks = GameObject.FindGameObjectsWithTag("Block");
	}
	
	public virtual 
	void Update () {
		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");
		distance = Vector3.Distance (this.transform.position, target.transform.position);
		if (distance < dist){
			// Only a pure horizontal or pure vertical axis moves the object; a diagonal press with
			// both axes nonzero does nothing.
			if (horizontal != 0 && vertical == 0 ){
				if(horizontal < 0) checkCollision(-1,0);
				else if (horizontal > 0) checkCollision(1,0);
			}
			else if (horizontal == 0 && vertical != 0){
				if(vertical < 0) checkCollision(0,-1);
				else if (vertical > 0) checkCollision(0,1);
			}
			if (Input.touchCount > 0){
			    Touch touch = Input.touches[0];
		
			    // A swipe is measured from the Began phase to the Ended phase of the first touch;
			    // Moved and Stationary frames change nothing.
			    switch (touch.phase){
			    case TouchPhase.Began :
			 		couldBeSwipe = true;
			         startPos = touch.position;
			         startTime = Time.time;
			      break;
			    case TouchPhase.Ended :
			         float swipeTime = Time.time - startTime;
			         float swipeDist = (touch.position - startPos).magnitude;
			         
			         if ((couldBeSwipe) && (swipeTime < maxSwipeTime) && (swipeDist > minSwipeDist)) {
						// Start minus end is negative when the finger moved right or up, so
						// touchMove flips the sign to get the slide direction.
						float x = startPos.x - touch.position.x;
						float y = startPos.y - touch.position.y;
						touchMove (x,y);
			    	}
			      break;
			    }
			}
		}
	}
	public virtual 
	void  rotatePointer ( string dir ){
		// Any other string leaves the pointer's rotation unchanged.
		if (dir == "left") pointer.transform.eulerAngles = new Vector3(0, -90, 0);
		if (dir == "right") pointer.transform.eulerAngles = new Vector3(0, 90, 0);
		if (dir == "up") pointer.transform.eulerAngles = new Vector3(0,0, 0);
		if (dir == "down") pointer.transform.eulerAngles = new Vector3(0,180, 0);

	}

	public virtual 
	void  touchMove ( float x,  float y){

				// For example, start (100,200) and end (300,220) give x=-200 and y=-20, so |x|
				// wins and x<0 calls checkCollision(1,0), a slide along +x. Equal magnitudes fail
				// both tests, and nothing moves.
				if(Mathf.Abs(x) > Mathf.Abs(y)){
					if(x < 0) checkCollision(1,0);
					else if (x > 0) checkCollision(-1,0);
				}
				if(Mathf.Abs(y) > Mathf.Abs(x)){
					if(y < 0) checkCollision(0,1);
					if(y > 0) checkCollision(0,-1);
				}

	}

	public virtual 
	void  checkCollision ( float x,  float z){
		blocks = GameObject.FindGameObjectsWithTag("Block");
			float bx;   		
			float bz;
			bool check = false;
			// Each pass tests the next cell. A block stops the slide only when its x and z exactly
			// equal the next cell's, so blocks must sit on the same grid values as this object.
			// count caps the slide at 51 steps, as in getBlockPositions.
			int count = 50;
			while (!check){
				bx = transform.position[0] + x;
				bz = transform.position[2] + z;
				for (int i = 0; i < blocks.Length; i++) {		            
					if (bx == blocks[i].transform.position[0]){
						if (bz == blocks[i].transform.position[2]){
							check = true;
							break;
						}
					}
				}
				if (count-- < 0) check = true;
				if (!check) transform.Translate (x, 0, z);
			}
	}

	public virtual 
	void  touches (){
		if (Input.touchCount > 0){
			    Touch touch = Input.touches[0];
		
			    switch (touch.phase){
			    case TouchPhase.Began :
			 		couldBeSwipe = true;
			         startPos = touch.position;
			         startTime = Time.time;
			      break;
			    case TouchPhase.Ended :
			         float swipeTime = Time.time - startTime;
			         float swipeDist = (touch.position - startPos).magnitude;
			         
			         if ((couldBeSwipe) && (swipeTime < maxSwipeTime) && (swipeDist > minSwipeDist)) {
						float x = startPos.x - touch.position.x;
						float y = startPos.y - touch.position.y;
						touchMove (x,y);
			    	}
			      break;
			    }
			}
	}
}
