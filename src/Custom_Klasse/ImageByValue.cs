/*
 * Holds an integer condition paired with a texture, as inspector data.
 */
using UnityEngine;

public class ImageByValue : MonoBehaviour {

	public int condition;
	public Texture bild;
}
