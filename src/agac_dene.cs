/*
 * Exp disables the collider and moves the object away; Imp re-enables only the collider.
 */
using UnityEngine;
public class agac_dene : MonoBehaviour {

	int c;
	void Start ()
	{
	
	}
	
	void Update () 
	{

	}
void Exp()
	{
	collider.enabled=false;
	transform.position=new Vector3(0,1234567,0);
	}
	void Imp()
	{
	collider.enabled=true;	
	}
}
