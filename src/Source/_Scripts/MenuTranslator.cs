/*
 * Replaces this object's UILabel text once, in Awake, with its MenuLoca translation.
 */
using UnityEngine;

public class MenuTranslator : MonoBehaviour
{
    void Awake()
    {
        UILabel label = GetComponent<UILabel>();
        MenuLoca menuLoca = gameObject.AddComponent<MenuLoca>();
        label.text = menuLoca.Loca(label.text);
    }
}
