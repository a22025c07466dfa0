using UnityEngine;

/// <summary>
/// In-app purchases.
/// </summary>
public class InAppIntegration : MonoBehaviour
{
	private static InAppIntegration _instance = null;

	public static InAppIntegration SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(InAppIntegration)) as InAppIntegration;
			return _instance;
		}
	}

	public void PurchaseInAppProduct(string productId) { }
}
