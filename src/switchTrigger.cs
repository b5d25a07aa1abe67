using UnityEngine;

public class switchTrigger : MonoBehaviour
{

	public GameObject gate;
	public AudioClip openSound;

	public bool on = false;
	public int count = 0;

	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if ((other.tag == "Player") || (other.tag == "Boulder")) {
			count++;
			// The flag stops the open animation and sound from repeating while something is
			// already on the switch.
			if (on == false) {
				on = true;
				AudioSource.PlayClipAtPoint (openSound, Camera.main.transform.position, 0.5f);
				gate.animation.CrossFadeQueued ("open", 0.3f, QueueMode.CompleteOthers);
				// The gate's parent is retagged so tag checks see it as open.
				// tasuketeMobCollisions destroys anything tagged Block, and only a closed gate
				// carries that tag.
				gate.transform.parent.gameObject.tag = "EditorOnly";
			}
		}
	}

	public virtual void OnTriggerExit (Collider other)
	{
		// The last Player or Boulder to leave closes the gate.
		if ((other.tag == "Player") || (other.tag == "Boulder")) {
			count--;
			if (on && (count == 0)) {
				gate.animation.CrossFadeQueued ("close", 0.3f, QueueMode.CompleteOthers);
				gate.transform.parent.gameObject.tag = "Block";
				on = false;
			}
		}
	}
}
