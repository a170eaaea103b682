using UnityEngine;

/// <summary>
/// Buys heart packs through the billing plug-in. A purchase that succeeds adds the pack's hearts
/// and saves them; one that fails leaves everything as it was.
/// </summary>
public class InAppManager {
	private static InAppManager _instance;

	public static InAppManager SharedInstance
	{
		get
		{
			if(_instance == null)
			{
				_instance = new InAppManager();
				GoogleIAB.purchaseSucceededEvent += _instance.purchaseSucceeded;
			}
			return _instance;
		}
	}

	public void purchaseProduct(string productId)
	{
		GoogleIAB.purchaseProduct(productId);
	}

	void purchaseSucceeded(string productId)
	{
		switch(productId)
		{
		case "buy5hearts":
			DiamondScript.DiamondCounter += 5;
			break;
		case "15_hearts":
			DiamondScript.DiamondCounter += 15;
			break;
		case "30_hearts.":
			DiamondScript.DiamondCounter += 30;
			break;
		}
		PlayerPrefs.SetInt("DiamondKey", DiamondScript.DiamondCounter);
	}
}
