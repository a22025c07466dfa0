using UnityEngine;

public class FadeIN : MonoBehaviour
{
	public GameObject fadePlane;
	private Color color;
	public float fadeSpeed = 32.5f;
	// Use this for initialization
	void Start()
	{
		color = this.GetComponent<Renderer>().material.color;
		// An alpha of 1 is the lerp target. The update stops as soon as the material alpha
		// reaches 0.56.
		color.a = 1f;
	}

	// Update is called once per frame
	void Update()
	{
		if (this.GetComponent<Renderer>().material.color.a < 0.56f)
		{
			// Each frame moves a fraction fadeSpeed*deltaTime toward the target, about 0.54 at 60
			// fps.
			this.GetComponent<Renderer>().material.color = Color.Lerp(this.GetComponent<Renderer>().material.color, color, fadeSpeed * Time.deltaTime);
		}

	}
}
