/*
 * A block that breaks in two taps or clicks. The first swaps the visible model from block1 to
 * block2. The second spawns the broken object at y -0.5 and destroys this one.
 */
using UnityEngine;

[System.Serializable]
public class breakableBlock : MonoBehaviour
{
	public GameObject block1;
	public GameObject block2;
	public GameObject broken;
	public int stage = 1;
	public bool ready = true;
	public virtual void Start()
	{
		block1.renderer.enabled = true;
		block2.renderer.enabled = false;
	}
	public virtual void shiftBlock()
	{
		if (stage == 1)
		{
			block1.renderer.enabled = false;
			block2.renderer.enabled = true;
			stage = 2;
		}
		else if (stage == 2)
		{
			block2.renderer.enabled = false;
			Instantiate(broken, new Vector3(transform.position.x, -0.5f, transform.position.z), transform.rotation);
			// Destroy takes effect after the frame, so stage still becomes 3.
			Destroy(gameObject);
			stage = 3;
		}
	}
	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			// ready allows one shift per touch press; it clears after a hit, and any finger
			// lifting sets it again.
			if (ready)
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					RaycastHit hit = new RaycastHit();
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					if (Physics.Raycast(ray, out hit))
					{
						if (hit.transform == transform)
						{
							shiftBlock();
							ready = false;
						}
					}
				}
			}
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				ready = true;
			}
		}
	}
	public virtual void OnMouseUp()
	{
		shiftBlock();
	}
    public virtual void Main () 
	{
		
	}
}
