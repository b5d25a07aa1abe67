using UnityEngine;

public class textureScaleVertical : MonoBehaviour
{
	public float scrollSpeed = 0.15f;
	public float offset;

	// Update is called once per frame
	public virtual void Update ()
	{

		offset += (Time.deltaTime * scrollSpeed);

		// Reading renderer.material gives this object its own material copy. The offset grows
		// without bound, 0.15 per second by default.
		gameObject.renderer.material.mainTextureOffset = new Vector2(0, offset);

	}
}
