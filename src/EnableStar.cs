/*
 * On Awake, hides titleStar1 to titleStar3 under Lock in objects named 1 through 15.
 */
using UnityEngine;

public class EnableStar : MonoBehaviour
{
	void Awake()
	{
		for (int i = 1; i < 16; i++)
		{
			for (int j = 1; j <= 3; j++)
			{
				GameObject.Find("" + i).transform.Find("Lock").transform.Find("titleStar" + j).gameObject.SetActive(false);
			}
		}
	}
}
