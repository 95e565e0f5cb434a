using UnityEngine;

public class WoodExplosionScript : MonoBehaviour {

	public bool alive;


	// Use this for initialization
	void Start () {
		
		if (alive)
		{
			// Only objects flagged alive remove themselves, 0.7 seconds after start.
			Invoke("destroy",.7f);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	void destroy()
	{
		Destroy(gameObject);
	}
}
