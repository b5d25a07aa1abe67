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
				// Any collider hit loads the level; the hit object is not checked.
				if (Physics.Raycast(ray, out hit))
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
