// Stand-in for the water package's reflection and base: each records the tile and camera it was last
// told about.
using UnityEngine;

public class PlanarReflection : MonoBehaviour
{
	public Transform tile;
	public Camera cam;
	public void WaterTileBeingRendered(Transform tr, Camera currentCam) { tile = tr; cam = currentCam; }
}

public class WaterBase : MonoBehaviour
{
	public Transform tile;
	public Camera cam;
	public void WaterTileBeingRendered(Transform tr, Camera currentCam) { tile = tr; cam = currentCam; }
}
