/*
 * An empty component; it adds no behaviour to its object.
 */
using UnityEngine;

public class UIAttributeDisplay : MonoBehaviour
{
}
