/*
 * While Ana.game_b is set, bobs the object just above Ana.su_y, rising slowly and sinking three
 * times faster.
 */
using UnityEngine;

public class sudalga : MonoBehaviour {

	const float LIM = 0.05f;
	float f;
	bool yon;
	int c;
	Material mat;
	float b;


	void Start () {
	}
	
	void Update () {

		if(!Ana.game_b) return;

		// Integer Random.Range(0,1) returns 0, so this runs every frame.
		if( (++c) > Random.Range(0,1) ){ c =0;
		float FR = Random.Range(0.0001f,0.001f);
		if(yon) f += FR; else f -= FR * 3;

		if(f <=0) { yon = true;f=0;}
		if(f >= LIM) { yon = false;f=LIM;}
		transform.position = new Vector3(transform.position.x,Ana.su_y + f,transform.position.z );
		
		}
		IsikDegis(b+=0.01f);
	}

	void IsikDegis(float kk){
	}
}
