/*
 * Projectile flies from one combatant toward the other. SetTarget must run before FixedUpdate,
 * because it picks the target opposite the source: the encounter if the player fired, otherwise
 * the player. FixedUpdate moves the projectile toward the target's head until it crosses an x
 * limit. On arrival the target reacts to damage, or is killed if its HP is already zero or less,
 * and then the projectile destroys itself.
 */
using UnityEngine;


public class Projectile : MonoBehaviour
{
	public Combatant target;
	private bool monsterTarget;
	public float speed = 10.0f;
	private GameManager manager;

	// Use this for initialization
	void Start ()
	{
		manager = GameManager.Instance;
	}

	public void SetTarget(Combatant pSource)
	{
		manager = GameManager.Instance;
		if(manager.Player.GetComponent<Combatant>() == pSource)
		{
			target = manager.Encounter.GetComponent<Combatant>();
			monsterTarget = true;
		}
		else
		{
			target = manager.Player.GetComponent<Combatant>();
			monsterTarget = false;
		}

	}

	void FixedUpdate ()
	{
		if(monsterTarget)
		{
			// Monster targets lie toward negative x, so flight stops once x drops below -1.5.
			// Player-bound shots stop at x 1.5.
			if(transform.position.x >= -1.5f)
			{
				// Within FixedUpdate, Time.deltaTime returns the fixed step, so the speed is in
				// units per second.
				transform.position = Vector3.MoveTowards(transform.position, target.GetHead(), Time.deltaTime * speed);
			}
			else
			{
				if(target.HPNow>0)
				{
					Debug.Log("dmgReaction forced by projectile");
					target.ReactToDamage(false, null, gameObject.GetComponent<Projectile>(), true,null);
				}
				else
				{
					Debug.Log ("death forced by projectile");
					target.Croak();
				}
				Destroy(gameObject);
			}
		}
		else
		{
			if(transform.position.x < 1.5f)
			{
				transform.position = Vector3.MoveTowards(transform.position, target.GetHead(), Time.deltaTime * speed);
				
			}
			else
			{
				if(target.HPNow>0)
				{
					Debug.Log("dmgReaction forced by projectile");
					target.ReactToDamage(false, null, gameObject.GetComponent<Projectile>(), true, null);
				}
				else
				{
					Debug.Log ("death forced by projectile");
					target.Croak();
				}
				Destroy(gameObject);
			}
		}
	}
}
