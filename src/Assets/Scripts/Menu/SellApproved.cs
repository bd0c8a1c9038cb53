/*
 * Button that passes its fixed approve or decline choice to the confirmation window.
 */
using UnityEngine;

public class SellApproved : MonoBehaviour
{
    public SellIfEquipped mWindowSIE;
    public bool mApproved;

    public void OnClick()
    {
        mWindowSIE.SellApproved(mApproved);
    }
}
