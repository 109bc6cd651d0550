/// <summary>
/// Runs one wolf's behaviour each frame while Ana.game_b is set and expimp is true. Update draws
/// the overhead bars, freezes the rigidbody after the wolf sits offscreen and unfreezes it once it
/// is seen, and levels the body. Unless the wolf is dying (mode 0), it then updates its distance
/// band, idle/move switching, carried state, steering and movement, and finally animation, sound
/// and the carried-position pin. RotKontrol never turns the body itself: it queues a yaw turn
/// through a RotEmirVer method, Rot plays that turn out over the requested time, and the bk timer
/// blocks new decisions for a short while. Several wolves share state through static fields on Ana:
/// the transforms Ana.aaaaBas and Ana.yilannokta, an attack slot (saldiri_var_b, saldiran_go) that
/// a wolf claims only when it is free, and the carried and dying prey. Imp prepares a wolf from the
/// level table, SnakeBite drains its energy until mode 0 starts the death animation, and Exp then
/// retires it.
/// </summary>
public class wolf_sc : UnityEngine.MonoBehaviour
{
	private void Start()
	{
		// Update does nothing while this is false; Exp clears it and Imp sets it again.
		this.expimp = true;
		this.rende = base.gameObject.GetComponentInChildren<UnityEngine.Renderer>();
		this.rb = (base.gameObject.GetComponent("Rigidbody") as UnityEngine.Rigidbody);
		// This mass holds only until Imp, which replaces it with 0.5 times the x scale.
		this.rb.mass = 100f;
		this.cldr = base.gameObject.GetComponentInChildren<UnityEngine.Collider>();
		this.pos = base.transform.position;
		// At least two AudioSources are needed on this object. Au plays as_1 in band 2 and as_2 in
		// band 1.
		UnityEngine.AudioSource[] components = base.gameObject.GetComponents<UnityEngine.AudioSource>();
		this.as_1 = components[0];
		this.as_2 = components[1];
		// The first ParticleSystem found in the children is the landing effect that
		// OnCollisionEnter plays.
		UnityEngine.ParticleSystem[] componentsInChildren = base.gameObject.GetComponentsInChildren<UnityEngine.ParticleSystem>();
		this.patla_ps = componentsInChildren[0];
		// an4/an5 and an7/an8 name the same clips, so setting their speeds twice is harmless, and
		// Anim's bite variants 1 and 2 both test the "standBite" clip.
		this.an0 = "idleNormal";
		this.an1 = "idleLookAround";
		this.an2 = "walk";
		this.an3 = "run";
		this.an4 = "death";
		this.an5 = "death";
		this.an6 = "runBite";
		this.an7 = "standBite";
		this.an8 = "standBite";
		this.an9 = "getHit";
		// Anim sets idleNormal's speed to 0 to hold a pose while the wolf is carried, and later
		// resets it to 1 rather than this 0.9.
		base.animation[this.an0].speed = 0.9f;
		base.animation[this.an1].speed = 0.9f;
		base.animation[this.an2].speed = 0.5f;
		base.animation[this.an3].speed = 1f;
		base.animation[this.an4].speed = 0.5f;
		base.animation[this.an5].speed = 0.5f;
		base.animation[this.an6].speed = 2f;
		base.animation[this.an7].speed = 2f;
		base.animation[this.an8].speed = 2f;
		base.animation[this.an9].speed = 0.5f;
	}

	private void Update()
	{
		if (!Ana.game_b)
		{
			return;
		}
		if (!this.expimp)
		{
			return;
		}
		this.EngBar();
		// A frozen wolf is released when it becomes visible, or as soon as it is dying, so the
		// death fall and animation can proceed offscreen.
		if (this.don_b)
		{
			if (this.rende.isVisible)
			{
				this.DonCoz();
			}
			if (this.mode == 0)
			{
				this.DonCoz();
			}
		}
		else
		{
			// Offscreen freeze timer. Near the ground in band 0 or 3, c_don jumps to 10, so the
			// test below passes on this frame whenever Ana.donma_t is under 10. More than 0.7
			// above the terrain the timer restarts, so an airborne wolf is not frozen. In band 1
			// or 2 near the ground the timer just accumulates.
			if (!this.rende.isVisible)
			{
				if (base.transform.position.y - Ana.TerH(base.transform.position.x, base.transform.position.z) < 0.7f)
				{
					if (this.mode_yilana == 0 || this.mode_yilana == 3)
					{
						this.c_don = 10f;
					}
				}
				else
				{
					this.c_don = 0f;
				}
				this.c_don += UnityEngine.Time.deltaTime;
				if (this.c_don > Ana.donma_t)
				{
					this.c_don = 0f;
					this.Don();
					return;
				}
			}
			// This snapshot is the origin for the look-ahead probes in RotKontrol and MovCtrl.
			this.pos = base.transform.position;
			this.Duzeltme();
			// A dying wolf skips all decisions. Prey runs after IdleCtrl so that being carried can
			// force mode 1 over IdleCtrl's choice.
			if (this.mode != 0)
			{
				this.Yilana();
				this.IdleCtrl();
				this.Prey();
				if (this.mode == 2)
				{
					this.RotKontrol();
					this.Rot();
					this.MovCtrl();
					this.Mov();
				}
			}
			this.Anim();
			this.Au();
			// Anim may have called Exp, which clears expimp. Prey2 runs last, so its pin overrides
			// any movement made this frame.
			if (this.expimp)
			{
				this.Prey2();
			}
		}
	}

	private void Prey()
	{
		// The carried wolf is held in mode 1, and prey_b makes Anim freeze its idle pose. A wolf
		// already dying stays in mode 0.
		if (Ana.prey_go == base.gameObject)
		{
			if (this.mode != 0)
			{
				this.mode = 1;
			}
			this.prey_b = true;
		}
		else
		{
			this.prey_b = false;
			// Once mode is 0, Update stops calling Prey. The spin below is given only while the
			// shared Ana.dusus_b is clear; Anim clears it again near the end of the death clip.
			if (Ana.preyToDie_go == base.gameObject)
			{
				this.mode = 0;
				if (!Ana.dusus_b)
				{
					this.tekseferPatla_b = true;
					// A random spin around x and z and a small downward velocity start the drop.
					// tekseferPatla_b arms the one-shot landing effect in OnCollisionEnter.
					base.rigidbody.angularVelocity = new UnityEngine.Vector3(UnityEngine.Random.Range(100f, 1000f), 0f, UnityEngine.Random.Range(100f, 1000f));
					base.rigidbody.velocity = new UnityEngine.Vector3(base.rigidbody.velocity.x, -0.1f, base.rigidbody.velocity.z);
				}
				Ana.dusus_b = true;
				Ana.dusus_to_c = 0f;
			}
		}
	}

	private void Prey2()
	{
		if (Ana.prey_go == base.gameObject)
		{
			// The wolf hangs under Ana.kartal_ayak_go, lowered by 0.99 of its own height scale. At
			// lossyScale.y 1.2 it sits 1.188 below.
			base.transform.position = new UnityEngine.Vector3(Ana.kartal_ayak_go.transform.position.x, Ana.kartal_ayak_go.transform.position.y - base.transform.lossyScale.y * 0.99f, Ana.kartal_ayak_go.transform.position.z);
		}
	}

	private void Yilana()
	{
		UnityEngine.Vector3 position = base.transform.position;
		// Distance is measured from a point 0.1 ahead of the wolf, not from its pivot.
		position += base.transform.TransformDirection(UnityEngine.Vector3.forward * 0.1f);
		float distance = UnityEngine.Vector3.Distance(position, Ana.yilannokta.transform.position);
		// Within 4 units, the wolf claims Ana.saldiran_go and sets zebra_var, but only while no
		// attack is under way. Moving out clears zebra_var only if this wolf is the recorded
		// claimant.
		if (distance < 4f)
		{
			if (!Ana.saldiri_var_b)
			{
				Ana.saldiran_go = base.gameObject;
				Ana.zebra_var = true;
			}
		}
		else if (Ana.saldiran_go == base.gameObject)
		{
			Ana.zebra_var = false;
		}
		// The bands are tested in this order and the first match wins. Band 0 covers whatever
		// distance none of the tests catch.
		if (distance < Ana.yakin_mesa)
		{
			this.mode_yilana = 1;
			this.bk_t = 0f;
		}
		else if (distance < Ana.kova_mesa)
		{
			this.mode_yilana = 2;
		}
		else if (distance > Ana.uzak_mesa)
		{
			this.mode_yilana = 3;
		}
		else
		{
			this.mode_yilana = 0;
		}
	}

	private void Au()
	{
		// Both sources are stopped every frame while the wolf is dying.
		if (this.mode == 0)
		{
			if (this.as_1.isPlaying)
			{
				this.as_1.Stop();
			}
			if (this.as_2.isPlaying)
			{
				this.as_2.Stop();
			}
			return;
		}
		this.as_1.volume = 0.9f * Ana.set_sound;
		this.as_2.volume = 0.9f * Ana.set_sound;
		// t_au starts at 0, so a sound choice is made on the first frame. Each later choice also
		// draws the next random interval.
		this.c_au += UnityEngine.Time.deltaTime;
		if (this.c_au > this.t_au)
		{
			this.c_au = 0f;
			int soundType = 0;
			// Band 1 maps to as_2, band 2 to as_1, and bands 0 and 3 to silence.
			if (this.mode_yilana == 0)
			{
				soundType = 0;
			}
			else if (this.mode_yilana == 1)
			{
				soundType = 2;
			}
			else if (this.mode_yilana == 2)
			{
				soundType = 1;
			}
			else if (this.mode_yilana == 3)
			{
				soundType = 0;
			}
			switch (soundType)
			{
			case 0:
				if (this.as_1.isPlaying)
				{
					this.as_1.Stop();
				}
				if (this.as_2.isPlaying)
				{
					this.as_2.Stop();
				}
				this.t_au = UnityEngine.Random.Range(0.5f, 1f);
				break;
			case 1:
				this.t_au = UnityEngine.Random.Range(0.5f, 1.5f);
				if (this.as_2.isPlaying)
				{
					this.as_2.Stop();
				}
				if (!this.as_1.isPlaying)
				{
					this.as_1.Play();
				}
				break;
			case 2:
				this.t_au = UnityEngine.Random.Range(0.3f, 0.9f);
				if (this.as_1.isPlaying)
				{
					this.as_1.Stop();
				}
				if (!this.as_2.isPlaying)
				{
					this.as_2.Play();
				}
				break;
			}
		}
	}

	private void RotKontrol()
	{
		// While bk is set, no new steering is chosen until bk_c passes bk_t. An already queued
		// turn still plays out in Rot.
		if (this.bk)
		{
			this.bk_c += UnityEngine.Time.deltaTime;
			if (this.bk_c > this.bk_t)
			{
				this.bk_c = 0f;
				this.bk = false;
			}
			return;
		}
		bool outside = false;
		bool waterAhead = false;
		bool nearSnake = false;
		// The bounds check is a square of half-width Ana.TH in x and z.
		if (UnityEngine.Mathf.Abs(base.transform.position.x) > Ana.TH)
		{
			outside = true;
		}
		if (UnityEngine.Mathf.Abs(base.transform.position.z) > Ana.TH)
		{
			outside = true;
		}
		if (outside)
		{
			// rot_t is RotSerbest's interval, so the next free turn waits until rot_c passes 3 s.
			this.rot_t = 3f;
			int tries = 0;
			// Random.Range with int arguments yields 10 to 319. From there the probe steps 30
			// degrees at a time until a point 9 units ahead lies inside the square, giving up
			// after 11 steps and keeping the last heading tried.
			float turn = UnityEngine.Random.Range(10, 320);
			UnityEngine.Transform body = base.transform;
			UnityEngine.Quaternion firstRotation = body.rotation;
			body.Rotate(0f, turn, 0f);
			for (;;)
			{
				UnityEngine.Vector3 ahead = this.pos + body.TransformDirection(UnityEngine.Vector3.forward * 9f);
				if ((UnityEngine.Mathf.Abs(ahead.z) <= Ana.TH && UnityEngine.Mathf.Abs(ahead.x) <= Ana.TH) || tries >= 11)
				{
					break;
				}
				body.Rotate(0f, 30f, 0f);
				tries++;
			}
			// The loop rotated the transform to probe headings; it is turned back before
			// RotEmirVerEuler measures from its yaw to the chosen one.
			float heading = body.rotation.eulerAngles.y;
			body.rotation = firstRotation;
			// The turn to the chosen absolute yaw takes 0.3 s, and steering is then locked for 2
			// s.
			this.RotEmirVerEuler(heading, 0.3f);
			this.bk = true;
			this.bk_c = 0f;
			this.bk_t = 2f;
		}
		else
		{
			// Water check: the terrain height 7 units ahead is compared with Ana.su_y.
			UnityEngine.Vector3 ahead = this.pos + base.transform.TransformDirection(UnityEngine.Vector3.forward * 7f);
			float height = Ana.TerHLimitsiz(ahead.x, ahead.z);
			if (height < Ana.su_y)
			{
				waterAhead = true;
			}
			if (this.mode_yilana == 1 || this.mode_yilana == 2)
			{
				nearSnake = true;
			}
			// While attacking, collisions are ignored and the near-band handling is skipped, so
			// control falls to the attack steering below.
			if (this.saldiri_b)
			{
				nearSnake = false;
				this.carpma = false;
			}
			if (waterAhead)
			{
				// This lengthens the free-turn interval fivefold, delaying random turns after the
				// wolf steers away from water.
				this.rot_t *= 5f;
				int tries = 0;
				float turn = UnityEngine.Random.Range(10, 320);
				UnityEngine.Transform body = base.transform;
				UnityEngine.Quaternion firstRotation = body.rotation;
				body.Rotate(0f, turn, 0f);
				for (;;)
				{
					ahead = this.pos + body.TransformDirection(UnityEngine.Vector3.forward * 7f);
					height = Ana.TerHLimitsiz(ahead.x, ahead.z);
					// A heading is accepted only if the ground there is at least 0.1 above the
					// water level, a margin over the test that triggered the search.
					if (height >= Ana.su_y + 0.1f || tries >= 11)
					{
						break;
					}
					body.Rotate(0f, 30f, 0f);
					tries++;
				}
				float heading = body.rotation.eulerAngles.y;
				body.rotation = firstRotation;
				this.RotEmirVerEuler(heading, 0.3f);
				this.bk = true;
				this.bk_c = 0f;
				this.bk_t = 2f;
			}
			else if (!nearSnake && this.carpma)
			{
				this.carpma = false;
				// After a collision away from the near bands, the wolf turns 150 to 210 degrees
				// relative, roughly reversing, and is locked for 0.4 s.
				float turn = UnityEngine.Random.Range(150f, 210f);
				this.RotEmirVerSagaSola(turn, 0.3f);
				this.bk = true;
				this.bk_c = 0f;
				this.bk_t = 0.4f;
			}
			else if (nearSnake && this.carpma)
			{
				this.carpma = false;
				// Intersects two arcs: ±75 degrees around the head's yaw, and the yaw range 100 to
				// 260 degrees offset from the wolf's own heading. If the arcs do not overlap, it
				// picks inside the wolf's own arc only. The head's yaw is taken within 180 degrees
				// of the wolf's back, so neither arc wraps.
				float head = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y - base.transform.rotation.eulerAngles.y - 180f) + base.transform.rotation.eulerAngles.y + 180f;
				float headA = head + 75f;
				float headB = head - 75f;
				float headLow;
				float headHigh;
				if (headB < headA)
				{
					headLow = headB;
					headHigh = headA;
				}
				else
				{
					headLow = headA;
					headHigh = headB;
				}
				float selfA = base.transform.rotation.eulerAngles.y + 260f;
				float selfB = base.transform.rotation.eulerAngles.y + 100f;
				float selfLow;
				float selfHigh;
				if (selfB < selfA)
				{
					selfLow = selfB;
					selfHigh = selfA;
				}
				else
				{
					selfLow = selfA;
					selfHigh = selfB;
				}
				float low;
				if (headLow < selfLow)
				{
					low = selfLow;
				}
				else
				{
					low = headLow;
				}
				float high;
				if (headHigh < selfHigh)
				{
					high = headHigh;
				}
				else
				{
					high = selfHigh;
				}
				// Example: with own yaw 0 and head yaw 90, head is 90. The head arc is 15..165 and
				// the own arc 100..260, so the target is drawn from 100..165.
				float target;
				if (low < high)
				{
					target = UnityEngine.Random.Range(low, high);
				}
				else
				{
					target = UnityEngine.Random.Range(selfLow, selfHigh);
				}
				this.RotEmirVerEuler(target, 0.3f);
				this.bk = true;
				this.bk_c = 0f;
				this.bk_t = 1f;
			}
			else
			{
				// Saldiri updates saldiri_b here, so the test below uses this frame's decision.
				this.Saldiri();
				if (this.saldiri_b)
				{
					if (this.mode_yilana == 1)
					{
						// In band 1 while attacking, a wolf facing within 90 degrees of
						// Ana.aaaaBas's yaw veers off by 120 to 155 degrees on the side given by
						// the sign of diff. For example, own yaw 30 and head yaw 10 give diff 20,
						// so the turn is +120 to +155.
						float ownY = Ana.Aci180(base.transform.rotation.eulerAngles.y);
						float headY = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
						float diff = Ana.Aci180(ownY - headY);
						if (UnityEngine.Mathf.Abs(diff) < 90f)
						{
							diff = UnityEngine.Mathf.Sign(diff) * UnityEngine.Random.Range(120f, 155f);
							this.RotEmirVerSagaSola(diff, 0.4f);
							this.bk = true;
							this.bk_c = 0f;
							this.bk_t = 0.45f;
							return;
						}
					}
					UnityEngine.Vector3 snakePos = Ana.yilannokta.transform.position;
					snakePos += Ana.yilannokta.transform.TransformDirection(UnityEngine.Vector3.forward * -0f);
					UnityEngine.Vector3 ownPos = base.transform.position;
					ownPos += base.transform.TransformDirection(UnityEngine.Vector3.forward * -0f);
					// Otherwise the wolf faces Ana.yilannokta. RotEmirVerQuad turns the look
					// rotation's yaw into a relative turn.
					UnityEngine.Quaternion look = UnityEngine.Quaternion.LookRotation(snakePos - ownPos);
					this.RotEmirVerQuad(look, 0.4f);
					this.bk = true;
					this.bk_c = 0f;
					this.bk_t = 0.45f;
				}
				else if (nearSnake)
				{
					UnityEngine.Vector3 step = this.pos + base.transform.TransformDirection(UnityEngine.Vector3.forward * 0.2f);
					// The wolf compares its distance now with its distance 0.2 ahead. If stepping
					// forward brings it closer to Ana.aaaaBas, it turns to that object's yaw plus
					// an int offset from -75 to 74.
					if (UnityEngine.Vector3.Distance(step, Ana.aaaaBas.transform.position) < UnityEngine.Vector3.Distance(this.pos, Ana.aaaaBas.transform.position))
					{
						float target = Ana.aaaaBas.transform.rotation.eulerAngles.y;
						float offset = UnityEngine.Random.Range(-75, 75);
						target += offset;
						this.RotEmirVerEuler(target, 0.3f);
						this.bk = true;
						this.bk_c = 0f;
						this.bk_t = 0.2f;
					}
					else
					{
						this.RotSerbest();
					}
				}
				else
				{
					UnityEngine.Vector3 origin = new UnityEngine.Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z);
					UnityEngine.Vector3 direction = base.transform.TransformDirection(UnityEngine.Vector3.forward * 1f);
					UnityEngine.Ray ray = new UnityEngine.Ray(origin, direction);
					UnityEngine.Debug.DrawRay(origin, direction);
					UnityEngine.RaycastHit raycastHit;
					// A 5-unit forward ray checks for obstacles. Any hit whose name does not start
					// with "agac" causes a small right turn of 10 to 30 degrees over 0.1 s. A tree
					// hit or no hit falls through to free roaming.
					if (UnityEngine.Physics.Raycast(ray, out raycastHit, 5f))
					{
						// The padding keeps Substring(0, 4) from throwing on names shorter than 4
						// characters; for example "ab" becomes "ab12".
						string text = raycastHit.collider.name + "12345";
						if (text.Substring(0, 4) != "agac")
						{
							float turn = UnityEngine.Random.Range(10f, 30f);
							this.RotEmirVerSagaSola(turn, 0.1f);
							this.bk = true;
							this.bk_c = 0f;
							this.bk_t = 0.12f;
						}
						else
						{
							this.RotSerbest();
						}
					}
					else
					{
						this.RotSerbest();
					}
				}
			}
		}
	}

	private void RotSerbest()
	{
		this.rot_c += UnityEngine.Time.deltaTime;
		// On expiry a new interval is drawn from rot_min_t..rot_max_t. The turn lasts roty_sertlik
		// * 10, which from Imp's formula is 0.1 to 2 s; v = 0.5 gives 1.05 s. The angle is negated
		// when Ana.Sans(rot_denge_o) is true.
		if (this.rot_c > this.rot_t)
		{
			this.rot_c = 0f;
			this.rot_t = UnityEngine.Random.Range(this.rot_min_t, this.rot_max_t);
			float duration = this.roty_sertlik * 10f;
			float angle = UnityEngine.Random.Range(this.roty_genis_min, this.roty_genis_max);
			if (Ana.Sans(this.rot_denge_o))
			{
				angle *= -1f;
			}
			float turn = angle;
			this.RotEmirVerSagaSola(turn, duration);
		}
	}

	private void RotEmirVerSagaSola(float y, float t)
	{
		// Clearing rot_sureci_b aborts any turn in progress, so Rot starts this command on its
		// next call. y is a relative yaw passed through Ana.Aci180.
		this.rot_sureci_b = false;
		this.rot_nihai_y = Ana.Aci180(y);
		this.rot_hedef_t = t;
		this.rot_emir_b = true;
	}

	private void RotEmirVerQuad(UnityEngine.Quaternion q, float t)
	{
		this.rot_sureci_b = false;
		// The target rotation's yaw minus the current yaw becomes a relative turn.
		this.rot_nihai_y = Ana.Aci180(q.eulerAngles.y - base.transform.rotation.eulerAngles.y);
		this.rot_hedef_t = t;
		this.rot_emir_b = true;
	}

	private void RotEmirVerEuler(float y, float t)
	{
		this.rot_sureci_b = false;
		// y is an absolute yaw; the stored turn is its difference from the current yaw.
		this.rot_nihai_y = Ana.Aci180(y - base.transform.rotation.eulerAngles.y);
		this.rot_hedef_t = t;
		this.rot_emir_b = true;
	}

	private void Rot()
	{
		// A pending command starts only when no turn is running, and the accumulated angle
		// restarts at 0.
		if (!this.rot_sureci_b && this.rot_emir_b)
		{
			this.rot_emir_b = false;
			this.rot_sureci_b = true;
			this.rot_top_y = 0f;
		}
		if (this.rot_sureci_b)
		{
			// The rate is constant, so the turn takes about rot_hedef_t seconds. For example, 90
			// degrees over 0.3 s at a 0.02 s frame gives 6 degrees per frame, about 15 frames. The
			// last step is clamped to the remainder, which ends the turn.
			this.rot_dy = UnityEngine.Time.deltaTime * this.rot_nihai_y / this.rot_hedef_t;
			float remaining = UnityEngine.Mathf.Abs(this.rot_nihai_y) - UnityEngine.Mathf.Abs(this.rot_top_y);
			if (remaining < UnityEngine.Mathf.Abs(this.rot_dy))
			{
				this.rot_dy = UnityEngine.Mathf.Sign(this.rot_dy) * remaining;
				this.rot_sureci_b = false;
			}
			float currentY = base.transform.rotation.eulerAngles.y;
			// The rotation is rebuilt from yaw alone, so pitch and roll are reset to zero on every
			// turning frame.
			base.transform.rotation = UnityEngine.Quaternion.Euler(0f, currentY + this.rot_dy, 0f);
			this.rot_top_y += this.rot_dy;
		}
	}

	private void IdleCtrl()
	{
		if (this.mode == 1)
		{
			// Entering band 1 or 2 ends idling at once.
			if (this.mode_yilana == 1 || this.mode_yilana == 2)
			{
				this.mode = 2;
			}
			else
			{
				this.idle_c += UnityEngine.Time.deltaTime;
				if (this.idle_c <= this.idle_t)
				{
					return;
				}
				// When the idle timer expires, the wolf stays idle unless Ana.Sans(stayChance)
				// fails. Band 3 uses 0.95 in place of idle_o.
				float stayChance = this.idle_o;
				if (this.mode_yilana == 3)
				{
					stayChance = 0.95f;
				}
				this.idle_c = 0f;
				this.idle_t = UnityEngine.Random.Range(this.idle_min_t, this.idle_max_t);
				if (!Ana.Sans(stayChance))
				{
					this.mode = 2;
				}
			}
		}
		// This speed timer runs in both idle and moving modes. When it expires, the wolf either
		// goes idle or draws a new speed from hiz_min..hiz_max.
		this.hiz_c += UnityEngine.Time.deltaTime;
		if (this.hiz_c > this.hiz_t)
		{
			this.hiz_c = 0f;
			this.hiz_t = UnityEngine.Random.Range(this.hiz_min_t, this.hiz_max_t);
			float idleChance = this.idle_o;
			if (this.mode_yilana == 3)
			{
				idleChance = 0.95f;
			}
			else if (this.mode_yilana == 1 || this.mode_yilana == 2)
			{
				// In the near bands the timer is reset, but the speed and the mode stay unchanged.
				return;
			}
			if (Ana.Sans(idleChance))
			{
				this.mode = 1;
			}
			else
			{
				this.hiz = UnityEngine.Random.Range(this.hiz_min, this.hiz_max);
			}
		}
	}

	private void MovCtrl()
	{
		// mov_mode is recomputed each frame, starting from full-speed movement.
		this.mov_mode = 0;
		UnityEngine.Vector3 ahead = base.transform.position + base.transform.TransformDirection(UnityEngine.Vector3.forward * 7f);
		if (UnityEngine.Mathf.Abs(ahead.x) > Ana.THLIM || UnityEngine.Mathf.Abs(ahead.z) > Ana.THLIM)
		{
			this.mov_mode = 2;
			// The wolf stops when a point 7 units ahead leaves the Ana.THLIM square. Cutting bk_t
			// to 0.1 ends the current steering lock soon, so RotKontrol can turn it back.
			this.bk_t = 0.1f;
		}
		else if (this.mode_yilana == 1 && this.saldiri_b)
		{
			// Mode 3 is the charge, used only in band 1 while saldiri_b is set.
			this.mov_mode = 3;
		}
		else if (!Ana.saldiri_var_b)
		{
			// In the near bands, with no attack under way, the wolf halts rather than step closer
			// to the head.
			if (this.mode_yilana == 1 || this.mode_yilana == 2)
			{
				float distNow = UnityEngine.Vector3.Distance(Ana.aaaaBas.transform.position, this.pos);
				ahead = this.pos + base.transform.TransformDirection(UnityEngine.Vector3.forward * 0.1f);
				float distNext = UnityEngine.Vector3.Distance(Ana.aaaaBas.transform.position, ahead);
				if (distNext < distNow)
				{
					this.mov_mode = 2;
					return;
				}
			}
			// After a hit the wolf is slowed for 0.5 s.
			if (this.yavaslatma_b)
			{
				this.mov_mode = 1;
				this.yavaslatma_c += UnityEngine.Time.deltaTime;
				if (this.yavaslatma_c > 0.5f)
				{
					this.yavaslatma_b = false;
					this.yavaslatma_c = 0f;
				}
			}
		}
	}

	private void Mov()
	{
		switch (this.mov_mode)
		{
		case 0:
		{
			// Mode 0 moves forward at hiz, mode 1 at hiz_sinirli, and mode 2 stands still.
			UnityEngine.Vector3 position = base.transform.position + base.transform.TransformDirection(UnityEngine.Vector3.forward * this.hiz * UnityEngine.Time.deltaTime);
			base.transform.position = position;
			break;
		}
		case 1:
		{
			UnityEngine.Vector3 position = base.transform.position + base.transform.TransformDirection(UnityEngine.Vector3.forward * this.hiz_sinirli * UnityEngine.Time.deltaTime);
			base.transform.position = position;
			break;
		}
		case 2:
			break;
		case 3:
		{
			float distance = UnityEngine.Vector3.Distance(Ana.aaaaBas.transform.position, base.transform.position);
			// The charge runs at twice hiz_sinirli until the wolf is within 1 unit of Ana.aaaaBas.
			if (distance > 1f)
			{
				UnityEngine.Vector3 position = base.transform.position + base.transform.TransformDirection(UnityEngine.Vector3.forward * this.hiz_sinirli * 2f * UnityEngine.Time.deltaTime);
				base.transform.position = position;
			}
			break;
		}
		}
	}

	private void Don()
	{
		// Freezing turns off gravity, makes the collider a trigger and puts the body to sleep with
		// zero velocity, so an unseen wolf costs no physics work. DonCoz undoes the gravity and
		// trigger settings.
		base.gameObject.rigidbody.useGravity = false;
		this.cldr.isTrigger = true;
		base.rigidbody.velocity = new UnityEngine.Vector3(0f, 0f, 0f);
		base.rigidbody.angularVelocity = new UnityEngine.Vector3(0f, 0f, 0f);
		base.rigidbody.Sleep();
		this.don_b = true;
	}

	private void DonCoz()
	{
		this.cldr.isTrigger = false;
		base.gameObject.rigidbody.useGravity = true;
		this.don_b = false;
	}

	private void Saldiri()
	{
		if (this.MesafeLim())
		{
			this.saldiri_c += UnityEngine.Time.deltaTime;
			// While another attack is under way, the counter keeps growing. An overdue decision is
			// therefore taken on the first frame the slot is free.
			if (Ana.saldiri_var_b)
			{
				return;
			}
			if (this.saldiri_c > this.saldiri_t)
			{
				this.saldiri_c = 0f;
				// Random.Range with int arguments gives 2, 3 or 4 seconds between decisions.
				this.saldiri_t = UnityEngine.Random.Range(2, 5);
				if (this.saldiri_b)
				{
					// An attacking wolf stops when Ana.Sans(1 - courage) succeeds, and a calm one
					// starts when Ana.Sans(courage) succeeds. With courage 0.7, the stop value is
					// 0.3.
					float stopChance = 1f - this.courage;
					if (Ana.Sans(stopChance))
					{
						this.saldiri_b = false;
					}
				}
				else
				{
					float startChance = this.courage;
					if (Ana.Sans(startChance))
					{
						this.saldiri_b = true;
					}
				}
			}
		}
		else
		{
			// Out of range, the attack ends at once. The first decision after returning comes 1 s
			// later.
			this.saldiri_b = false;
			this.saldiri_c = 0f;
			this.saldiri_t = 1f;
		}
	}

	private bool MesafeLim()
	{
		float distance = UnityEngine.Vector3.Distance(base.transform.position, Ana.aaaaBas.transform.position);
		// The attack range is 5 units shorter than the band-3 threshold Ana.uzak_mesa.
		float limit = Ana.uzak_mesa - 5f;
		return distance < limit;
	}

	private float MesafeKac()
	{
		return UnityEngine.Vector3.Distance(base.transform.position, Ana.aaaaBas.transform.position);
	}

	private void EngBar()
	{
		// The bars are shown only when the wolf is visible and in band 1 or 2.
		if (!this.rende.isVisible || this.mode_yilana == 3 || this.mode_yilana == 0)
		{
			if (this.eng_sp != null)
			{
				NGUITools.SetActive(this.eng_sp.gameObject, false);
			}
			return;
		}
		if (this.eng_sp != null)
		{
			NGUITools.SetActive(this.eng_sp.gameObject, true);
		}
		// A tiny random amount is added to each slider value every frame. The anger slider shows
		// 2.6 - anger, so anger 0.7 displays as 1.9.
		this.ces_sp.GetComponent<UISlider>().value = this.courage + UnityEngine.Random.Range(0.0001f, 0.001f);
		this.kiz_sp.GetComponent<UISlider>().value = 2.6f - this.anger + UnityEngine.Random.Range(0.0001f, 0.001f);
		UnityEngine.Vector3 position = base.transform.position + base.transform.TransformDirection(UnityEngine.Vector3.up * 2f);
		// The anchor is 2 units above the wolf along its local up. The viewport point (0..1) is
		// mapped into a 1280x720-based UI space centred on zero.
		UnityEngine.Vector3 viewport = Ana.play_cam.WorldToViewportPoint(position);
		float height = UnityEngine.Screen.height;
		float width = UnityEngine.Screen.width;
		float aspect = height / width;
		float targetAspect = 0.5625f;
		float ratio = targetAspect / aspect;
		// If the screen is wider than 16:9, the height stays 720 and the width grows. For example,
		// 2560x1080 gives ratio 1.333 and a width of about 1706.7. A taller screen such as
		// 1024x768 keeps width 1280 and gets height 960.
		if (aspect <= targetAspect)
		{
			width = 1280f * ratio;
			height = 720f;
		}
		else
		{
			height = 720f * (1f / ratio);
			width = 1280f;
		}
		// Subtracting half the size moves the origin to the screen centre, so viewport 0.5 maps to
		// 0.
		viewport.x *= width;
		viewport.x -= width / 2f;
		viewport.y *= height;
		viewport.y -= height / 2f;
		this.eng_sp.transform.localPosition = viewport;
	}

	private void Anim()
	{
		if (this.mode == 0)
		{
			// The death clip is started, then followed until it passes 85%. At that point the wolf
			// adds 100 points, counts toward Ana.gorev_h, possibly completes the level, and is
			// retired by Exp.
			if (!base.animation.IsPlaying(this.an4))
			{
				base.animation.CrossFade(this.an4, 0.03f);
			}
			else if (base.animation[this.an4].normalizedTime > 0.85f)
			{
				Ana.dusus_b = false;
				Ana.PuanAdd(100u);
				Ana.gorev_c++;
				if (Ana.gorev_c >= Ana.gorev_h)
				{
					Ana.LevelOk();
				}
				this.Exp();
				return;
			}
		}
		// For 0.5 s after a bite, the getHit clip overrides all other clips.
		if (this.hit_b)
		{
			this.hit_c += UnityEngine.Time.deltaTime;
			if (this.hit_c > 0.5f)
			{
				this.hit_b = false;
			}
			else if (!base.animation.IsPlaying(this.an9))
			{
				base.animation.CrossFade(this.an9, 0.03f);
			}
		}
		else
		{
			if (this.mode == 2)
			{
				// mov_mode chooses the clip: 0 run, 1 walk, 2 look-around, 3 a bite variant picked
				// by saldiri_anim.
				if (this.mov_mode == 0)
				{
					if (!base.animation.IsPlaying(this.an3))
					{
						base.animation.CrossFade(this.an3, 0.05f);
					}
					return;
				}
				if (this.mov_mode == 1)
				{
					if (!base.animation.IsPlaying(this.an2))
					{
						base.animation.CrossFade(this.an2, 0.05f);
					}
					return;
				}
				if (this.mov_mode == 2)
				{
					if (!base.animation.IsPlaying(this.an1))
					{
						base.animation.CrossFade(this.an1, 0.1f);
					}
					return;
				}
				if (this.mov_mode == 3)
				{
					if (this.saldiri_anim == 0)
					{
						if (!base.animation.IsPlaying(this.an6))
						{
							// A bite starts only if the attack slot is free. It records this wolf
							// as the attacker, sets darbe_t to anger, and sets a 300-unit force
							// forward, left or right depending on the variant.
							if (!Ana.saldiri_var_b)
							{
								Ana.saldiran_go = base.gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = this.anger;
								Ana.darbe_kuvvet = UnityEngine.Vector3.up * 0f + base.transform.TransformDirection(UnityEngine.Vector3.forward * 300f);
								base.animation.CrossFade(this.an6, 0.1f);
							}
						}
						else if (base.animation[this.an6].normalizedTime > 0.85f)
						{
							base.animation.Stop(this.an6);
							if (!base.animation.IsPlaying(this.an2))
							{
								base.animation.CrossFade(this.an2, 0.05f);
							}
							// After a bite passes 85% it is stopped and the walk clip starts.
							// RandomRange(0, 3) picks the next variant, 0 to 2.
							this.saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
							UnityEngine.Debug.Log(this.saldiri_anim.ToString());
						}
					}
					else if (this.saldiri_anim == 1)
					{
						if (!base.animation.IsPlaying(this.an7))
						{
							if (!Ana.saldiri_var_b)
							{
								Ana.saldiran_go = base.gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = this.anger;
								Ana.darbe_kuvvet = UnityEngine.Vector3.up * 0f + base.transform.TransformDirection(UnityEngine.Vector3.left * 300f);
								base.animation.CrossFade(this.an7, 0.1f);
							}
						}
						else if (base.animation[this.an7].normalizedTime > 0.85f)
						{
							base.animation.Stop(this.an7);
							if (!base.animation.IsPlaying(this.an2))
							{
								base.animation.CrossFade(this.an2, 0.05f);
							}
							this.saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
							UnityEngine.Debug.Log(this.saldiri_anim.ToString());
						}
					}
					else if (this.saldiri_anim == 2)
					{
						if (!base.animation.IsPlaying(this.an8))
						{
							if (!Ana.saldiri_var_b)
							{
								Ana.saldiran_go = base.gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = this.anger;
								Ana.darbe_kuvvet = UnityEngine.Vector3.up * 0f + base.transform.TransformDirection(UnityEngine.Vector3.right * 300f);
								base.animation.CrossFade(this.an8, 0.1f);
							}
						}
						else if (base.animation[this.an8].normalizedTime > 0.85f)
						{
							base.animation.Stop(this.an8);
							if (!base.animation.IsPlaying(this.an2))
							{
								base.animation.CrossFade(this.an2, 0.05f);
							}
							this.saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
							UnityEngine.Debug.Log(this.saldiri_anim.ToString());
						}
					}
					return;
				}
			}
			else if (this.mode == 1)
			{
				if (this.prey_b)
				{
					// A carried wolf holds idleNormal at 10% with speed 0. That is why the branch
					// below restores the speed once it is released.
					if (!base.animation.IsPlaying(this.an0))
					{
						base.animation.Play(this.an0);
						base.animation[this.an0].normalizedTime = 0.1f;
						base.animation[this.an0].speed = 0f;
						return;
					}
				}
				else
				{
					if (base.animation[this.an0].speed == 0f)
					{
						base.animation[this.an0].speed = 1f;
					}
					// Ana.Sans(0.3f) is drawn every frame, but a new idle clip starts only when
					// neither idle clip is playing.
					if (Ana.Sans(0.3f))
					{
						if (!base.animation.IsPlaying(this.an0) && !base.animation.IsPlaying(this.an1))
						{
							base.animation.CrossFade(this.an1, 0.2f);
						}
					}
					else if (!base.animation.IsPlaying(this.an1) && !base.animation.IsPlaying(this.an0))
					{
						base.animation.CrossFade(this.an0, 0.2f);
					}
				}
			}
		}
	}

	private void Duzeltme()
	{
		// Pitch and roll pass through Ana.Aci180 before being compared with the 20-degree limit.
		// Beyond it, roll is eased back by 3 degrees and pitch by 0.5 degrees per frame.
		float angleX = Ana.Aci180(base.transform.rotation.eulerAngles.x);
		float angleZ = Ana.Aci180(base.transform.rotation.eulerAngles.z);
		float step = 3f;
		float limit = 20f;
		float stepX = 0.5f;
		if (angleZ > limit)
		{
			base.transform.Rotate(0f, 0f, -step);
		}
		if (angleZ < -limit)
		{
			base.transform.Rotate(0f, 0f, -step * -1f);
		}
		if (angleX > limit)
		{
			base.transform.Rotate(-stepX, 0f, 0f);
		}
		if (angleX < -limit)
		{
			base.transform.Rotate(-stepX * -1f / 1f, 0f, 0f);
		}
		// When idle, the wolf also snaps back by the full 20 degrees and physics rotation is
		// frozen. For example, a roll of 25 gets -3 and then -20, leaving about 2.
		if (this.mode == 1)
		{
			if (angleZ > limit)
			{
				base.transform.Rotate(0f, 0f, -limit);
			}
			if (angleZ < -limit)
			{
				base.transform.Rotate(0f, 0f, limit);
			}
			if (angleX > limit)
			{
				base.transform.Rotate(-limit, 0f, 0f);
			}
			if (angleX < -limit)
			{
				base.transform.Rotate(limit, 0f, 0f);
			}
			base.rigidbody.freezeRotation = true;
		}
		else
		{
			// In other modes the extra snap of 20 degrees applies only beyond 36 degrees, and
			// physics may rotate the body.
			limit = 36f;
			base.rigidbody.freezeRotation = false;
			if (angleZ > limit)
			{
				base.transform.Rotate(0f, 0f, -(limit - 16f));
			}
			if (angleZ < -limit)
			{
				base.transform.Rotate(0f, 0f, limit - 16f);
			}
			if (angleX > limit)
			{
				base.transform.Rotate(-(limit - 16f), 0f, 0f);
			}
			if (angleX < -limit)
			{
				base.transform.Rotate(limit - 16f, 0f, 0f);
			}
		}
		if (this.mode == 0)
		{
			// A dying wolf loses all horizontal velocity and keeps 98% of its vertical velocity
			// each frame.
			base.rigidbody.velocity = new UnityEngine.Vector3(0f, base.rigidbody.velocity.y * 0.98f, 0f);
		}
		base.rigidbody.angularVelocity = base.rigidbody.angularVelocity * 0.97f;
		// Damping is applied per frame. Upward speed is halved, so a hop dies out quickly, while
		// other axes keep 98%.
		if (base.rigidbody.velocity.y > 0f)
		{
			base.rigidbody.velocity = new UnityEngine.Vector3(base.rigidbody.velocity.x * 0.98f, base.rigidbody.velocity.y * 0.5f, base.rigidbody.velocity.z * 0.98f);
		}
		else
		{
			base.rigidbody.velocity = new UnityEngine.Vector3(base.rigidbody.velocity.x * 0.98f, base.rigidbody.velocity.y * 0.98f, base.rigidbody.velocity.z * 0.98f);
		}
		// More than 1.3 above the terrain, vertical speed is scaled by 1.1. A fall at -5 becomes
		// -4.9 after damping and then -5.39. A rise at 5 becomes 2.5 and then 2.75.
		if (base.transform.position.y - Ana.TerH(base.transform.position.x, base.transform.position.z) > 1.3f)
		{
			base.rigidbody.velocity = new UnityEngine.Vector3(base.rigidbody.velocity.x * 1f, base.rigidbody.velocity.y * 1.1f, base.rigidbody.velocity.z * 1f);
		}
	}

	private void OnCollisionEnter(UnityEngine.Collision co)
	{
		// Contact with a collider whose name starts with 'T' ends the check here. It plays the
		// drop sound and particles once, and only for the wolf that is currently dying while
		// Ana.dusus_b is set.
		if (co.collider.name[0] == 'T')
		{
			if (this.tekseferPatla_b && Ana.dusus_b && Ana.preyToDie_go == base.gameObject)
			{
				Ana.as_dustu.Play();
				this.patla_ps.Play();
				this.tekseferPatla_b = false;
			}
			return;
		}
		// The name is padded so that the 4-character prefix can always be taken.
		string prefix = co.collider.name + "12345";
		prefix = prefix.Substring(0, 4);
		if (prefix == "kaya")
		{
			this.carpma = true;
		}
		else if (prefix == "agac")
		{
			this.carpma = true;
		}
		// Rock and tree contact sets carpma, which RotKontrol consumes, and starts MovCtrl's 0.5 s
		// walk-speed slow-down.
		if (this.carpma)
		{
			this.yavaslatma_b = true;
		}
	}

	private void OnTriggerEnter(UnityEngine.Collider co)
	{
	}

	private void SnakeBite(float a)
	{
		// Bites on a dying wolf are ignored. Every other bite scores 10 points.
		if (this.mode == 0)
		{
			return;
		}
		this.eng -= a;
		if (this.mode != 0)
		{
			Ana.PuanAdd(10u);
		}
		// Energy is clamped at 0, and mode 0 starts the death sequence in Anim.
		if (this.eng <= 0f)
		{
			this.eng = 0f;
			this.mode = 0;
		}
		// The slider shows energy lost. For example, eng 1 and a 0.3 give eng 0.7 and a slider
		// value of 0.3.
		this.eng_sp.GetComponent<UISlider>().value = 1f - this.eng;
		if (this.mode != 0)
		{
			this.hit_b = true;
			this.hit_c = 0f;
		}
	}

	private void Exp()
	{
		// Clearing expimp stops Update. The wolf is moved to a fixed point far above the origin
		// with physics and collider turned off, until Imp brings it back.
		this.expimp = false;
		base.animation.Stop();
		base.gameObject.transform.position = new UnityEngine.Vector3(0f, 1234567f, 0f);
		base.gameObject.rigidbody.useGravity = false;
		this.cldr.isTrigger = true;
		this.cldr.enabled = false;
		base.rigidbody.velocity = new UnityEngine.Vector3(0f, 0f, 0f);
		base.rigidbody.angularVelocity = new UnityEngine.Vector3(0f, 0f, 0f);
		base.rigidbody.Sleep();
		if (this.eng_sp != null)
		{
			NGUITools.SetActive(this.eng_sp.gameObject, false);
		}
	}

	private void Imp(uint renk_zorluk)
	{
		// The argument packs level and prey, for example 2015 → level 2, prey 15. The UI slot is
		// prey % 100 + 1, here 16. A slot above 20 leaves the previous sprites in place.
		uint levelIndex = renk_zorluk / 1000u;
		uint preyIndex = renk_zorluk % 1000u;
		switch (preyIndex % 100u + 1u)
		{
		case 1u:
			this.eng_sp = Ana.sprite_en_01;
			this.ces_sp = Ana.cesaret_01;
			this.kiz_sp = Ana.kizginlik_01;
			break;
		case 2u:
			this.eng_sp = Ana.sprite_en_02;
			this.ces_sp = Ana.cesaret_02;
			this.kiz_sp = Ana.kizginlik_02;
			break;
		case 3u:
			this.eng_sp = Ana.sprite_en_03;
			this.ces_sp = Ana.cesaret_03;
			this.kiz_sp = Ana.kizginlik_03;
			break;
		case 4u:
			this.eng_sp = Ana.sprite_en_04;
			this.ces_sp = Ana.cesaret_04;
			this.kiz_sp = Ana.kizginlik_04;
			break;
		case 5u:
			this.eng_sp = Ana.sprite_en_05;
			this.ces_sp = Ana.cesaret_05;
			this.kiz_sp = Ana.kizginlik_05;
			break;
		case 6u:
			this.eng_sp = Ana.sprite_en_06;
			this.ces_sp = Ana.cesaret_06;
			this.kiz_sp = Ana.kizginlik_06;
			break;
		case 7u:
			this.eng_sp = Ana.sprite_en_07;
			this.ces_sp = Ana.cesaret_07;
			this.kiz_sp = Ana.kizginlik_07;
			break;
		case 8u:
			this.eng_sp = Ana.sprite_en_08;
			this.ces_sp = Ana.cesaret_08;
			this.kiz_sp = Ana.kizginlik_08;
			break;
		case 9u:
			this.eng_sp = Ana.sprite_en_09;
			this.ces_sp = Ana.cesaret_09;
			this.kiz_sp = Ana.kizginlik_09;
			break;
		case 10u:
			this.eng_sp = Ana.sprite_en_10;
			this.ces_sp = Ana.cesaret_10;
			this.kiz_sp = Ana.kizginlik_10;
			break;
		case 11u:
			this.eng_sp = Ana.sprite_en_11;
			this.ces_sp = Ana.cesaret_11;
			this.kiz_sp = Ana.kizginlik_11;
			break;
		case 12u:
			this.eng_sp = Ana.sprite_en_12;
			this.ces_sp = Ana.cesaret_12;
			this.kiz_sp = Ana.kizginlik_12;
			break;
		case 13u:
			this.eng_sp = Ana.sprite_en_13;
			this.ces_sp = Ana.cesaret_13;
			this.kiz_sp = Ana.kizginlik_13;
			break;
		case 14u:
			this.eng_sp = Ana.sprite_en_14;
			this.ces_sp = Ana.cesaret_14;
			this.kiz_sp = Ana.kizginlik_14;
			break;
		case 15u:
			this.eng_sp = Ana.sprite_en_15;
			this.ces_sp = Ana.cesaret_15;
			this.kiz_sp = Ana.kizginlik_15;
			break;
		case 16u:
			this.eng_sp = Ana.sprite_en_16;
			this.ces_sp = Ana.cesaret_16;
			this.kiz_sp = Ana.kizginlik_16;
			break;
		case 17u:
			this.eng_sp = Ana.sprite_en_17;
			this.ces_sp = Ana.cesaret_17;
			this.kiz_sp = Ana.kizginlik_17;
			break;
		case 18u:
			this.eng_sp = Ana.sprite_en_18;
			this.ces_sp = Ana.cesaret_18;
			this.kiz_sp = Ana.kizginlik_18;
			break;
		case 19u:
			this.eng_sp = Ana.sprite_en_19;
			this.ces_sp = Ana.cesaret_19;
			this.kiz_sp = Ana.kizginlik_19;
			break;
		case 20u:
			this.eng_sp = Ana.sprite_en_20;
			this.ces_sp = Ana.cesaret_20;
			this.kiz_sp = Ana.kizginlik_20;
			break;
		}
		// The wolf starts at full energy, in moving mode, with physics and its collider back on.
		this.eng = 1f;
		this.eng_sp.GetComponent<UISlider>().value = 0f;
		this.rende.material.mainTexture = this.tx[Ana.levs[levelIndex].avlar[preyIndex].renk];
		this.cldr.enabled = true;
		this.cldr.isTrigger = false;
		base.gameObject.rigidbody.useGravity = true;
		this.expimp = true;
		this.carpma = false;
		this.don_b = false;
		this.mode = 2;
		this.hiz_sinirli = 1f;
		this.mov_mode = 0;
		this.idle_o = 0.8f;
		this.idle_min_t = 0.5f;
		this.idle_max_t = 1f;
		// Each table parameter is multiplied by man_zorluk + 0.5 and capped at 1 to give v.
		float difficulty = Ana.man_zorluk + 0.5f;
		float param = Ana.levs[levelIndex].avlar[preyIndex].hiz_p;
		float value = difficulty * param;
		if (value > 1f)
		{
			value = 1f;
		}
		// A higher v means more frequent speed changes: v = 1 gives 0.5 to 2 s, and v = 0 gives
		// 2.5 to 10 s.
		this.hiz_min_t = 0.5f + 2f * (1f - value);
		this.hiz_max_t = this.hiz_min_t * 4f;
		this.hiz_t = 1f;
		param = Ana.levs[levelIndex].avlar[preyIndex].hiz_v;
		value = difficulty * param;
		if (value > 1f)
		{
			value = 1f;
		}
		// Speeds run from (0.4 + 0.7v) × speedrun to 1.5 times that. The starting speed is
		// speedrun itself.
		this.hiz_min = (0.4f + 0.7f * value) * Ana.speedrun;
		this.hiz_max = this.hiz_min * 1.5f;
		this.hiz = Ana.speedrun;
		param = Ana.levs[levelIndex].avlar[preyIndex].rot_p;
		value = difficulty * param;
		if (value > 1f)
		{
			value = 1f;
		}
		// Free-turn intervals run from 0.1 + 1.6(1 - v) to three times that.
		this.rot_min_t = 0.1f + 1.6f * (1f - value);
		this.rot_max_t = this.rot_min_t * 3f;
		this.rot_t = 1f;
		param = Ana.levs[levelIndex].avlar[preyIndex].rot_t;
		value = difficulty * param;
		if (value > 1f)
		{
			value = 1f;
		}
		// The stored value is a tenth of the turn duration, because RotSerbest multiplies it by
		// 10.
		this.roty_sertlik = 0.1f + 1.9f * (1f - value);
		this.roty_sertlik *= 0.1f;
		param = Ana.levs[levelIndex].avlar[preyIndex].rot_y;
		value = difficulty * param;
		if (value > 1f)
		{
			value = 1f;
		}
		// Free-turn widths run from 5 + 17v degrees to four times that; v = 1 gives 22 to 88
		// degrees.
		this.roty_genis_min = 5f + 17f * value;
		this.roty_genis_max = this.roty_genis_min * 4f;
		param = Ana.levs[levelIndex].avlar[preyIndex].rot_o;
		// rot_o is used unscaled and uncapped here; rot_o 0.5 gives 0.5.
		this.rot_denge_o = 0.1f + 0.8f * (1f - param);
		base.transform.rotation = UnityEngine.Quaternion.Euler(UnityEngine.Vector3.zero);
		// The rotation is reset and a -20 vertical velocity drops the wolf onto the terrain.
		base.rigidbody.velocity = new UnityEngine.Vector3(base.rigidbody.velocity.x, -20f, base.rigidbody.velocity.z);
		// anger is 0.7 when ekA is 1 and grows by 2 for each unit ekA falls below 1.
		this.anger = 0.7f + (1f - Ana.levs[levelIndex].avlar[preyIndex].ekA) * 2f;
		this.courage = Ana.levs[levelIndex].avlar[preyIndex].ekB;
		this.ces_sp.GetComponent<UISlider>().value = this.courage;
		this.kiz_sp.GetComponent<UISlider>().value = 2.6f - this.anger;
		this.rb.mass = 0.5f * base.transform.lossyScale.x;
	}

	private const float LIM_SU = 7f;

	private const float LIM_SU_RED = 7f;

	private const float LIM_SINIR = 9f;

	private const float AGAC_MESAFE = 5f;

	/// <summary>
	/// True while Rot is playing out a turn.
	/// </summary>
	private bool rot_sureci_b;

	/// <summary>
	/// True when a turn has been queued but not yet started.
	/// </summary>
	private bool rot_emir_b;

	/// <summary>
	/// The queued turn as a relative yaw in degrees.
	/// </summary>
	private float rot_nihai_y;

	private float rot_hedef_t;

	private float rot_dy;

	/// <summary>
	/// Degrees turned so far in the current turn, used to clamp the final step.
	/// </summary>
	private float rot_top_y;

	/// <summary>
	/// 0 run, 1 walk, 2 stand, 3 charge; recomputed by MovCtrl each frame.
	/// </summary>
	private int mov_mode;

	private float idle_o;

	private float idle_min_t;

	private float idle_max_t;

	private float idle_t;

	private float idle_c;

	private float hiz;

	private float hiz_c;

	private float hiz_t;

	private float hiz_min;

	private float hiz_max;

	private float hiz_min_t;

	private float hiz_max_t;

	/// <summary>
	/// Speed for the walk and charge modes; Imp sets it to 1.
	/// </summary>
	private float hiz_sinirli;

	private float rot_t;

	private float rot_c;

	private float rot_min_t;

	private float rot_max_t;

	/// <summary>
	/// Value passed to Ana.Sans to decide whether a free turn goes left.
	/// </summary>
	private float rot_denge_o;

	private float roty_sertlik;

	private float roty_genis_min;

	private float roty_genis_max;

	private UnityEngine.Renderer rende;

	public bool expimp;

	private float bk_c;

	private float bk_t;

	/// <summary>
	/// Steering lock set after each RotKontrol decision, lasting bk_t seconds.
	/// </summary>
	private bool bk;

	public UnityEngine.Rigidbody rb;

	public UnityEngine.Texture[] tx;

	private UnityEngine.Collider cldr;

	/// <summary>
	/// Distance band to Ana.yilannokta: 1 nearest, 2 next, 3 farthest, 0 otherwise.
	/// </summary>
	private int mode_yilana;

	private UnityEngine.Vector3 pos;

	/// <summary>
	/// True while the rigidbody is frozen offscreen.
	/// </summary>
	private bool don_b;

	/// <summary>
	/// 0 dying, 1 idle, 2 moving.
	/// </summary>
	private int mode;

	/// <summary>
	/// Set by rock or tree contact, cleared by RotKontrol once it has steered away.
	/// </summary>
	private bool carpma;

	private float c_don;

	private bool yavaslatma_b;

	private float yavaslatma_c;

	private bool carpzip;

	public bool sleep;

	private UnityEngine.AudioSource as_1;

	private UnityEngine.AudioSource as_2;

	private float c_au;

	private float t_au;

	private string an0;

	private string an1;

	private string an2;

	private string an3;

	private string an4;

	private string an5;

	private string an6;

	private string an7;

	private string an8;

	private string an9;

	/// <summary>
	/// True while this wolf has decided to attack; redrawn by Saldiri.
	/// </summary>
	private bool saldiri_b;

	private bool hit_b;

	private float saldiri_c;

	private float saldiri_t;

	private float hit_c;

	private int saldiri_anim;

	private UISprite eng_sp;

	private UISprite ces_sp;

	private UISprite kiz_sp;

	/// <summary>
	/// Energy from 1 down to 0; reaching 0 starts the death.
	/// </summary>
	private float eng;

	private float anger;

	/// <summary>
	/// Used by Saldiri as the start value for an attack and as 1 minus the stop value.
	/// </summary>
	private float courage;

	private UnityEngine.ParticleSystem patla_ps;

	private bool prey_b;

	/// <summary>
	/// Arms the one-shot drop sound and particles on landing.
	/// </summary>
	private bool tekseferPatla_b;
}
