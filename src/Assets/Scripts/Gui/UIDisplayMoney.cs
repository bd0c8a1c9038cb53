/*
 * Shows the player's gold and diamond counts in two labels, refreshing them on enable, on
 * ReDisplay and every frame.
 */
using UnityEngine;

public class UIDisplayMoney : MonoBehaviour
{
    public UILabel mGold;
    public UILabel mDiamond;

    public GameManager mGameManager;

    public void OnEnable()
    {
        mGold.text = GameManager.Instance.Player.Gold.ToString();
        mDiamond.text = GameManager.Instance.Player.Diamond.ToString();
    }

    public void ReDisplay() { OnEnable(); }

    public void Update() { OnEnable(); }

}
