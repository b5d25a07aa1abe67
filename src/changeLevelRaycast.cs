/*
 * Loads the scene named level when this object is tapped or clicked. Touch taps are found by
 * raycasting from the main camera, and mouse releases arrive through OnMouseUp.
 */
using UnityEngine;

[System.Serializable]
public class changeLevelRaycast : MonoBehaviour
{
	public string level = string.Empty;
	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				RaycastHit hit = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				// Only a touch on this object loads the level.
				if (Physics.Raycast(ray, out hit) && hit.transform == transform)
				{
					Clicked();
				}
			}
		}
	}
	public virtual void OnMouseUp()
	{
		Clicked();
	}
	public virtual void Clicked()
	{
		Application.LoadLevel(level);
	}
    public virtual void Main () 
	{
		
	}
}
