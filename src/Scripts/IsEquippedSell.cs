using UnityEngine;

public class IsEquippedSell : MonoBehaviour
{
	public SellIfEquipped mWindow;
	
	// SellIfEquipped zeigt die Frage, SellApproved fuehrt die Antwort aus
	public void AskFor(Item pItem, bool pThrow)
	{
		mWindow.ItemIsEquipped(pItem, pThrow);
	}
}
