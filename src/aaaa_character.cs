/*
 * Plays the animation matching the shared state code Ana.m_aaaa while Ana.game_b is set, and
 * applies the texture chosen by Ana.select_i. Anim tests the states with separate ifs in order, so
 * a change can be handled later in the same call: state 4 finishing moves to 12, then straight to
 * Ana.z_anim.
 */
using UnityEngine;

public class aaaa_character : MonoBehaviour {

	const float T_RUN=2f;
	/// <summary>
	/// Timers in seconds: c for states 10 and 11, c_run for state 1, c_fly for state 15.
	/// </summary>
	float c,c_run,c_fly;
	
	string anim_idle,anim_walk,anim_run,anim_jump,anim_fly,anim_fly2,anim_fly3;
	bool anim_suzul_b;
	public Texture[] tx;
	Renderer rende;
	// Use this for initialization
	void Start () 
	{
		anim_idle="idleFloor1";
		anim_walk="walk";
		anim_run="hop";
		anim_jump="flyNormal";
	    anim_fly= "flyNormal";
		anim_fly2="glideNormal";
		anim_fly3="flyPrey";
	    rende=gameObject.GetComponentInChildren<Renderer>();
	}

	void Update () 
	{
		if(Ana.game_b)
		{
		// Ana.select_i must be a valid index into tx.
		rende.material.mainTexture=tx[Ana.select_i];
		Anim();
		
		if(Ana.m_aaaa==10 || Ana.m_aaaa==11)
		{
		c+= Time.deltaTime;
		// c is zeroed whenever the state is not 10 or 11, so this fires 0.2 s after entering
		// either one.
		if(c>0.2f)
		{
		Ana.m_aaaa=0;	
		}
		}
		else{c=0;}
		}
	}
	void Anim()
	{
	Debug.Log(Ana.m_aaaa+"ammmm");

	if(Ana.m_aaaa==0)//idle or walk
	{
		if(Ana.aaaa_donuyor_b==false)
		{
	    if(animation.IsPlaying(anim_idle)==false){animation.Play(anim_idle);}	
		}
		else
		{
		if(animation.IsPlaying(anim_walk)==false){animation[anim_walk].speed=1f;animation.Play(anim_walk);}	
		}
	}


	if(Ana.m_aaaa==1)
	{
	c_run+= Time.deltaTime;
	// After T_RUN (2 s) in state 1, the state becomes 2 and the run block below plays in the same
	// call.
	if(c_run>T_RUN)
	{
	Ana.m_aaaa=2;	
	}
	if(animation.IsPlaying(anim_walk)==false){animation[anim_walk].speed=1f;animation.Play(anim_walk);}
	}
	else{c_run=0;}

	if(Ana.m_aaaa==2)
	{
		if(animation.IsPlaying(anim_run)==false)
		{animation.Play(anim_run);}
	}

	if(Ana.m_aaaa==4)//paw
	{
	if(animation.IsPlaying("Attack Paw")==false){animation.Play("Attack Paw");}	
	else{
	if(animation["Attack Paw"].normalizedTime>0.92f)
		{Ana.m_aaaa=12;}
	}
	}

	if(Ana.m_aaaa==5)//catch
	{
	if(animation.IsPlaying("catchPrey")==false){animation.Play("catchPrey");}	
	else{
	if(animation["catchPrey"].normalizedTime>0.82f)
		{Ana.m_aaaa=12;}
	}
	}

	if(Ana.m_aaaa==6)
	{
	if(animation.IsPlaying(anim_jump)==false){animation.Play(anim_jump);}	
	else{
		

		if(animation[anim_jump].normalizedTime>0.92f)
		{Ana.m_aaaa=Ana.z_anim;}	
	}
	}
	if(Ana.m_aaaa==7)//creep
	{
	if(animation.IsPlaying("Creep")==false){animation.Play("Creep");}	
	}
		

	
	if(Ana.m_aaaa==10)//yavas
	{
	// The speed is set only when walk is not already playing, so a walk kept from state 0 or 1
	// keeps its speed.
	if(animation.IsPlaying(anim_walk)==false){animation[anim_walk].normalizedSpeed=0.7f;animation.CrossFade(anim_walk,0.2f);}	
	else{
	if(animation[anim_walk].normalizedTime>0.62f)
		{Ana.m_aaaa=0;}
	}

	}

	if(Ana.m_aaaa==11)//hizli yuru
	{
	if(animation.IsPlaying(anim_walk)==false){animation[anim_walk].normalizedSpeed=0.8f;animation.CrossFade(anim_walk,0.2f);}	
	}

if(Ana.m_aaaa==12)
{
	Ana.m_aaaa=Ana.z_anim;
	Ana.ozelanim_b=false;
}

	if(Ana.m_aaaa==13)
	{
		if(Ana.mb_aaaa==0)
		{
		if(animation.IsPlaying(anim_fly)==false){animation[anim_fly].normalizedSpeed=1f;animation.Play(anim_fly);}
		}
		else
		{
		if(animation.IsPlaying(anim_fly)==false){animation[anim_fly].normalizedSpeed=2f;animation.Play(anim_fly);}
		}
		// c_fly is zeroed only here, so the 0.1 s wait in state 15 restarts only after state 13
		// has run.
		c_fly=0;
		anim_suzul_b=false;
	}

	if(Ana.m_aaaa==14)//fly2
	{
    if(animation.IsPlaying(anim_fly2)==false){animation.Play(anim_fly2);}	
	}


if(Ana.m_aaaa==55)
{
 if(animation.IsPlaying(anim_fly3)==false){animation.Play(anim_fly3);}	
}

	if(Ana.m_aaaa==15)
	{
	Debug.Log("aaa15");
	c_fly+=Time.deltaTime;	
	if(c_fly>0.1f)
	{
	Ana.m_aaaa=1;	
	}
	}
	}
}
