/*
 * While a Player is assigned, raises its health, adventure points, gold, diamonds, strength and
 * intelligence every frame to fixed floors.
 */
using UnityEngine;

public class GodMode : MonoBehaviour 
{
	[SerializeField]
	private Player player;

	public Player Player
	{
		set {player = value;}
	}

	// Update is called once per frame
	void Update () 
	{
		if(player != null)
		{
			KeepHealthFull();
			KeepAdventurePointsFull();
			KeepCurrenciesFull();
			KeepSuperBuff();
		}
	}

	void KeepHealthFull()
	{
		// Refills only once HP drops below max, and then overshoots: with a max of 200 and HP at
		// 150, HP becomes 700.
		if(player.HPNow < player.GetMaxHP())
		{
			player.HPNow = player.GetMaxHP() + 500;
		}
	}

	void KeepAdventurePointsFull()
	{
		if(player.adventurePoints < 1000)
		{
			player.adventurePoints = 1000;
		}
	}

	void KeepCurrenciesFull()
	{
		if(player.Gold < 100000)
		{
			player.Gold = 100000;
		}

		if(player.Diamond < 500)
		{
			player.Diamond = 500;
		}
	}

	void KeepSuperBuff()
	{
		if(player.strength < 1000)
		{
			player.strength = 1000;
		}

		if(player.intelligence < 1000)
		{
			player.intelligence = 1000;
		}
	}
}
