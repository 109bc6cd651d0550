/*
 * Drives a camera in LateUpdate while Ana.game_b is false, using the field m as a step counter. In
 * step 0 it follows Ana.m. For 0 or 1 it enables the camera, moves this object to Cube1 and gives
 * Ana.play_cam a fixed tilt. For 7 it lifts Ana.play_cam to height 60 above Ana.aaaaBas, looking
 * down at a random heading. Steps 1 to 4 move this object forward toward Cube2, Cube3, Cube4 and
 * Cube5 in turn, then loop back to Cube2. Start finds the cubes by name, so they must exist in the
 * scene.
 */
using UnityEngine;

public class menu_mod : MonoBehaviour
{
	GameObject cu1;
	GameObject cu2;
	GameObject cu3;
	GameObject cu4;
	GameObject cu5;

	float angleA;
	float angleB;

	int m;

	/// <summary>
	/// Blocks repeat placement while Ana.m stays 7. Any other Ana.m value in step 0 clears it, so
	/// the next 7 picks a new heading.
	/// </summary>
	bool z_basarili;

	// Use this for initialization
	void Start ()
	{
		cu1 = GameObject.Find ("Cube1");
		cu2 = GameObject.Find ("Cube2");
		cu3 = GameObject.Find ("Cube3");
		cu4 = GameObject.Find ("Cube4");
		cu5 = GameObject.Find ("Cube5");

		angleA = 0;

		m = 0;
	}

	void LateUpdate ()
	{
		if (!Ana.game_b) {
						if (m == 0) {
								if (Ana.m == 0 || Ana.m == 1) {
										camera.enabled = true;
										transform.position = cu1.transform.position;
										Ana.play_cam.transform.rotation = Quaternion.Euler (9, 70, 0);

										m = 0;


										z_basarili = false;
								} else if (Ana.m == 7) {

										if(!z_basarili) {
												// The int overload gives a whole-number heading from
												// -180 to 179, because the upper bound is excluded.
												float randomAngle = Random.Range(-180,180);
										
												Ana.play_cam.transform.Rotate (0, 0, 0);
												Ana.play_cam.transform.rotation = Quaternion.Euler (80, randomAngle, 0);

												Ana.play_cam.transform.position = new Vector3(Ana.aaaaBas.transform.position.x,60,Ana.aaaaBas.transform.position.z);


										}
												
										z_basarili = true;
								}
								else {
										z_basarili = false;
								}
						
			
		} 
						else if (m == 1) {
								// camera.transform is this object's own transform, so LookAt also
								// points the forward moves below at the next cube. Coming within 1
								// unit of it counts as arrival.
								if (Vector3.Distance (			transform.position, cu2.transform.position) < 1) {
										camera.transform.LookAt (cu3.transform.position);
										m = 2;
								} else {
										transform.position = 		transform.position + transform.TransformDirection (Vector3.forward * 0.0001f);
								}
						} else if (m == 2) {
								if (Vector3.Distance (transform.position, cu3.transform.position) < 1) {
										camera.transform.LookAt (cu4.transform.position);
										m = 3;
								} else {
										transform.position = transform.position + transform.TransformDirection (Vector3.forward * 0.2f);
								}
						} else if (m == 3) {
								if (Vector3.Distance (transform.position, cu4.transform.position) < 1) {
										camera.transform.LookAt (cu5.transform.position);
										m = 4;
								} else {
										transform.position = transform.position + transform.TransformDirection (Vector3.forward * 0.2f);
								}
						} else if (m == 4) {
								if (Vector3.Distance (transform.position, cu5.transform.position) < 1) {
										camera.transform.LookAt (cu2.transform.position);
										m = 1;
								} else {
										transform.position = transform.position + transform.TransformDirection (Vector3.forward * 0.2f);
								}
						} else if (m == 11) { // zipla oyun bitince
								Ana.play_cam.transform.rotation = Quaternion.Euler (9, 70, 0);
						}
		} 
	}
}
