/*
 * Sets the current player's hit points to zero whenever this object is enabled.
 */
using UnityEngine;

public class NullPlayerHP : MonoBehaviour {

    void OnEnable()
    {
        GameManager manager = GameManager.Instance;
        manager.Player.HPNow = 0;
    }
}
