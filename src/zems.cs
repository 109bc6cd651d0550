/*
 * Holds a public texture array that can be filled in the Unity inspector.
 */
using UnityEngine;

public class zems : MonoBehaviour {
	public Texture[] tx ;
}
