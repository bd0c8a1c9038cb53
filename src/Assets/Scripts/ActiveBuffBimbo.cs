/*
 * Tracks the buffs on the two combatants of the CombatRound on the same GameObject and applies
 * them at each stage of a fight. Each fighter has its own slot array. AddActiveBuff and BuffSwap
 * fill the slots, and RemoveBuff, CountUpBuffs and TakeDamageBuffCheck empty them. The check
 * methods walk one fighter's array and let each buff's attached components change damage arrays,
 * attribute values, counters, healing or blocking. Action buffs run as coroutines that
 * BeginActionBuffCheck starts and reports through buffsDone, and ResetBuffBools has to clear the
 * round flags before the next check. Start must run before any other method, since it creates the
 * arrays and reads the fighters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActiveBuffBimbo : MonoBehaviour
{
	public bool mScreamForDebug;
	/// <summary>
	/// Slots for buffs on fighters[0]. Start replaces any Inspector contents with ten empty slots.
	/// When all ten are taken and no name matches, AddActiveBuff stores nothing.
	/// </summary>
	public SkillBuff[] fighterOneBuffs;
	public SkillBuff[] fighterTwoBuffs;

	/// <summary>
	/// Read from CombatRound.Fighters in Start. Index 0 pairs with every fighterOne array and flag,
	/// and index 1 with every fighterTwo one.
	/// </summary>
	private Combatant[] fighters;

	/// <summary>
	/// Only ReturnTrueWhenDone sets this to true, after its delay, and only ResetBuffBools clears
	/// it.
	/// </summary>
	public bool buffsDone;
	/// <summary>
	/// After the action coroutine it holds 0.5 times the number of action buffs fired, for example
	/// 1.5 for three buffs. When there are none it keeps its last value, which is 0 after
	/// ResetBuffBools.
	/// </summary>
	public float fighterOneBuffDelay;
	public float fighterTwoBuffDelay;
	public bool fighterOneActionBuffsDone;
	public bool fighterTwoActionBuffsDone;

	/// <summary>
	/// Stop BeginActionBuffCheck from starting the same fighter's action coroutine twice in one
	/// round. ResetBuffBools clears them.
	/// </summary>
	private bool checkedFighterOneActionBuffs;
	private bool checkedFighterTwoActionBuffs;

	/// <summary>
	/// Recomputed from the BuffOnAction block flags at the start of each action coroutine. A value
	/// set through the property only lasts until that recomputation.
	/// </summary>
	private bool fighterOneImpaired;
	private bool fighterTwoImpaired;

	private bool fighterOneBlinded;
	private bool fighterTwoBlinded;

	private bool fighterOneSilenced;
	private bool fighterTwoSilenced;

	public bool FighterOneImpaired
	{
		get { return fighterOneImpaired; }
		set { fighterOneImpaired = value; }
	}

	public bool FighterOneBlinded
	{
		get { return fighterOneBlinded; }
		set { fighterOneBlinded = value; }
	}

	public bool FighterOneSilenced
	{
		get { return fighterOneSilenced; }
		set { fighterOneSilenced = value; }
	}

	public bool FighterTwoImpaired
	{
		get { return fighterTwoImpaired; }
		set { fighterTwoImpaired = value; }
	}

	public bool FighterTwoBlinded
	{
		get { return fighterTwoBlinded; }
		set { fighterTwoBlinded = value; }
	}

	public bool FighterTwoSilenced
	{
		get { return fighterTwoSilenced; }
		set { fighterTwoSilenced = value; }
	}

	// Use this for initialization
	private void Start()
	{
		fighterOneBuffs = new SkillBuff[10];
		fighterTwoBuffs = new SkillBuff[10];

		// Requires a CombatRound on the same GameObject, and fighters must hold at least two
		// entries, because every method indexes [0] and [1].
		fighters = gameObject.GetComponent<CombatRound>().Fighters;

		// Ensures a BuffLoca component exists on this object, adding one only if it is missing.
		if (!GetComponent<BuffLoca>())
		{
			gameObject.AddComponent<BuffLoca>();
		}
	}

	/// <summary>
	/// Clears the per-round action state so BeginActionBuffCheck can start fresh coroutines and
	/// buffsDone waits again.
	/// </summary>
	public void ResetBuffBools()
	{
		fighterOneActionBuffsDone = false;
		fighterTwoActionBuffsDone = false;

		checkedFighterOneActionBuffs = false;
		checkedFighterTwoActionBuffs = false;
		buffsDone = false;

		fighterOneBuffDelay = 0.0f;
		fighterTwoBuffDelay = 0.0f;
	}

	/// <summary>
	/// Files the buff under whichever fighter GetTarget returns. The first pass replaces the first
	/// slot holding a buff of the same name, so a recast refreshes rather than stacks. Only if
	/// nothing matched does the second pass take the first empty slot. Example: with slots [Poison,
	/// null, Shield], a new Shield replaces slot 2 and a new Burn goes into slot 1. A buff aimed at
	/// neither fighter is not stored, but the GUI is still refreshed.
	/// </summary>
	public void AddActiveBuff(SkillBuff newBuff)
	{
		if (newBuff.GetTarget() == fighters[0])
		{
			bool done = false;
			for (int i = 0; i < fighterOneBuffs.Length; i++)
			{
				if (fighterOneBuffs[i] != null)
				{
					if (newBuff.name == fighterOneBuffs[i].name && !done)
					{
						fighterOneBuffs[i] = newBuff;
						done = true;
					}
				}
			}
			for (int i = 0; i < fighterOneBuffs.Length; i++)
			{
				if (fighterOneBuffs[i] == null && !done)
				{
					fighterOneBuffs[i] = newBuff;
					done = true;
				}
			}
		}

		if (newBuff.GetTarget() == fighters[1])
		{
			bool done = false;
			for (int i = 0; i < fighterTwoBuffs.Length; i++)
			{
				if (fighterTwoBuffs[i] != null)
				{
					if (newBuff.name == fighterTwoBuffs[i].name && !done)
					{
						fighterTwoBuffs[i] = newBuff;
						done = true;
					}
				}
			}
			for (int i = 0; i < fighterTwoBuffs.Length; i++)
			{
				if (fighterTwoBuffs[i] == null && !done)
				{
					fighterTwoBuffs[i] = newBuff;
					done = true;
				}
			}
		}

		// Runs the fight GUI refresh as a coroutine on the GameManager instance, not on this
		// component.
		GameManager.Instance.StartCoroutine(GameManager.Instance.UpdateFightGui());
	}

	private IEnumerator ReturnTrueWhenDone(float delay)
	{
		yield return new WaitForSeconds(delay);
		buffsDone = true;
	}
	
	/// <summary>
	/// Clears the three block flags first, so a buff removed since the last round no longer blocks.
	/// It then rebuilds the flags while collecting fighter one's action buffs.
	/// </summary>
	IEnumerator DoAllFighterOneActionBuffs()
	{
		fighterOneImpaired = false;
		fighterOneBlinded = false;
		fighterOneSilenced = false;

		//enable particles and wait for seconds
		float particleTime = 0.5f;
		int numberOfActionBuffs = 0;

		// Twenty entries leave room for every one of the ten slots, so j cannot run past the end.
		SkillBuff[] tempBuffArray = new SkillBuff[20];
		int j = 0;
		for (int i = 0; i < fighterOneBuffs.Length; i++)
		{
			if (fighterOneBuffs[i] != null)
			{
				if (fighterOneBuffs[i].mBuffOnAction)
				{
					numberOfActionBuffs++;
					tempBuffArray[j++] = fighterOneBuffs[i];

					BuffOnAction thisBuff = fighterOneBuffs[i].mBuffOnAction;
					if (thisBuff.mBlockMelee)
					{
						fighterOneImpaired = true;
					}
					if (thisBuff.mBlockRanged)
					{
						fighterOneBlinded = true;
					}
					if (thisBuff.mBlockMagic)
					{
						fighterOneSilenced = true;
					}
				}
			}
		}

		if (numberOfActionBuffs > 0)
		{
			for (int i = 0; i < numberOfActionBuffs; i++)
			{
				// Each wait is longer than the one before. For three buffs the waits are 0.5, 1.0
				// and 1.5 seconds, so the effects fire at 0.5, 1.5 and 3.0 seconds after the
				// start.
				yield return new WaitForSeconds(particleTime*(i + 1));
				fighterOneBuffDelay = particleTime*(i + 1);
				// The effect is given the CombatRound, so it may act on either fighter.
				tempBuffArray[i].GetComponent<BuffOnAction>().OnAction(GetComponent<CombatRound>());
				try
				{ } catch
				{
					Debug.Log("temporäres buff array ist ausgewildert/fehler bei BuffOnAction");
				}


				// The done flag is set only after the last buff's effect has run.
				if (i + 1 >= numberOfActionBuffs)
				{
					fighterOneActionBuffsDone = true;
				}
			}
			// Both fighters are checked for death because an action effect may have hurt either
			// one.
			GetComponent<CombatRound>().CheckForDeath(fighters[0], true);
			GetComponent<CombatRound>().CheckForDeath(fighters[1], true);
		}
		else
		{
			// With no action buffs the fighter is done at once, and its delay is left unchanged.
			fighterOneActionBuffsDone = true;
		}
	}

	/// <summary>
	/// Same sequence as fighter one's coroutine, but it reads fighterTwoBuffs and writes the
	/// fighter two flags and delay.
	/// </summary>
	IEnumerator DoAllFighterTwoActionBuffs()
	{
		fighterTwoImpaired = false;
		fighterTwoBlinded = false;
		fighterTwoSilenced = false;

		//enable particles and wait for seconds
		float particleTime = 0.5f;
		int numberOfActionBuffs = 0;

		SkillBuff[] tempBuffArray = new SkillBuff[20];
		int j = 0;
		for (int i = 0; i < fighterTwoBuffs.Length; i++)
		{
			if (fighterTwoBuffs[i] != null)
			{
				if (fighterTwoBuffs[i].mBuffOnAction)
				{
					numberOfActionBuffs++;
					tempBuffArray[j++] = fighterTwoBuffs[i];

					BuffOnAction thisBuff = fighterTwoBuffs[i].mBuffOnAction;
					if (thisBuff.mBlockMelee)
					{
						fighterTwoImpaired = true;
					}
					if (thisBuff.mBlockRanged)
					{
						fighterTwoBlinded = true;
					}
					if (thisBuff.mBlockMagic)
					{
						fighterTwoSilenced = true;
					}
				}
			}
		}

		if (numberOfActionBuffs > 0)
		{
			for (int i = 0; i < numberOfActionBuffs; i++)
			{
				yield return new WaitForSeconds(particleTime*(i + 1));
				fighterTwoBuffDelay = particleTime*(i + 1);
				tempBuffArray[i].GetComponent<BuffOnAction>().OnAction(GetComponent<CombatRound>());
				try
				{ } catch
				{ }

				if (i + 1 >= numberOfActionBuffs)
				{
					fighterTwoActionBuffsDone = true;
				}
			}
			GetComponent<CombatRound>().CheckForDeath(fighters[0], true);
			GetComponent<CombatRound>().CheckForDeath(fighters[1], true);
		}
		else
		{
			fighterTwoActionBuffsDone = true;
		}
	}

	/// <summary>
	/// Starts only the buffed fighter's coroutine and marks the other fighter as done, so only one
	/// side gates the round. When both done flags are true, it starts ReturnTrueWhenDone with the
	/// larger delay. It returns buffsDone as it stands at that moment, which is still false on the
	/// call that starts the wait.
	/// </summary>
	public bool BeginActionBuffCheck(Combatant buffed)
	{
		if (buffed == fighters[0] && !checkedFighterOneActionBuffs)
		{
			StartCoroutine(DoAllFighterOneActionBuffs());
			checkedFighterOneActionBuffs = true;
			fighterTwoActionBuffsDone = true;
		}
		if (buffed == fighters[1] && !checkedFighterTwoActionBuffs)
		{
			StartCoroutine(DoAllFighterTwoActionBuffs());
			fighterOneActionBuffsDone = true;
			checkedFighterTwoActionBuffs = true;
		}

		if (fighterOneActionBuffsDone && fighterTwoActionBuffsDone)
		{
			// Picks the larger delay. For example, 1.0 against 0 waits 1.0 seconds.
			float temp = fighterOneBuffDelay >= fighterTwoBuffDelay ? fighterOneBuffDelay : fighterTwoBuffDelay;
			StartCoroutine(ReturnTrueWhenDone(temp));
		}

		return buffsDone;
	}

	public void EndActionBuffCheck(Combatant buffed)
	{
	}

	/// <summary>
	/// Returns only the change to the attribute, not the new total. Each BuffOnAttribute result
	/// gives the value at [0] and a mode at [1]. Mode 0 scales unChanged, a positive mode adds the
	/// value flat, and a negative mode is ignored. Example: with unChanged 20, results {0.1, 0} and
	/// {5, 1} give 2 + 5 = 7. A fractional sum is truncated, so 7.9 becomes 7.
	/// </summary>
	public int AttributeBuffCheck(Combatant buffed, GuiList.Attrib attribute, int unChanged)
	{
		float tempInt = 0.0f;

		// Without this profile-specific PlayerPrefs key, no buff is read and the result is 0.
		if (PlayerPrefs.HasKey(("Profile" + GameManager.Profile) + "GoblinFightDone"))
		{
			if (buffed == fighters[0])
			{
				if (fighterOneBuffs.Length != 0)
				{
					foreach (SkillBuff thisSkillBuff in fighterOneBuffs)
					{
						if (thisSkillBuff != null)
						{
							if (thisSkillBuff.mBuffOnAttribute != null)
							{
								float thisTempInt = thisSkillBuff.GetComponent<BuffOnAttribute>().OnAttribute(attribute)[0];
								if (thisSkillBuff.GetComponent<BuffOnAttribute>().OnAttribute(attribute)[1] >= 0)
								{
									if (thisSkillBuff.GetComponent<BuffOnAttribute>().OnAttribute(attribute)[1] == 0)
									{
										tempInt = tempInt + (unChanged * thisTempInt);
									}
									else
									{
										tempInt = tempInt + thisTempInt;
									}
								}
							}
						}
					}
				}
			}
			
			if (buffed == fighters[1])
			{
				if (fighterTwoBuffs.Length != 0)
				{
					foreach (SkillBuff thisSkillBuff in fighterTwoBuffs)
					{
						if (thisSkillBuff != null)
						{
							if (thisSkillBuff.mBuffOnAttribute != null)
							{
								float thisTempInt = thisSkillBuff.GetComponent<BuffOnAttribute>().OnAttribute(attribute)[0];
								if (thisSkillBuff.GetComponent<BuffOnAttribute>().OnAttribute(attribute)[1] >= 0)
								{
									if (thisSkillBuff.GetComponent<BuffOnAttribute>().OnAttribute(attribute)[1] == 0)
									{
										tempInt = tempInt + (unChanged * thisTempInt);
									}
									else
									{
										tempInt = tempInt + thisTempInt;
									}
								}
							}
						}
					}
				}
			}
		}
		return (int)tempInt;
	}

	/// <summary>
	/// Has two effects. First it may fire one reflection back at the opponent. Then it reports
	/// whether any BuffOnRecDmg buff on the fighter carries a melee, ranged or magic counter flag,
	/// whatever the incoming attack type.
	/// </summary>
	public bool CheckForCounters(Combatant buffed)
	{
		if (buffed == fighters[0])
		{
			for (int i = 0; i < fighterOneBuffs.Length; i++)
			{
				if (fighterOneBuffs[i] != null)
				{
					if (fighterOneBuffs[i].mBuffOnRecDmg && fighterOneBuffs[i].GetComponent<BuffOnRecDmg>().mReflectRangedDamage)
					{
						// Uses the first skill type of the opponent's skill at the index given by
						// the CombatRound turn. The stored projectile is cleared after firing so
						// the same hit is not reflected again.
						if (fighters[1].SkillSet[GetComponent<CombatRound>().GetTurn()].mSkillType[0] == SkillList.SkillType.ranged && buffed.LastProjectile != null)
						{
							buffed.FireCounterProjectile();
							buffed.LastProjectile = null;
							// Break ends the first loop after one reflection. The second loop
							// still runs and decides the return value.
							break;
						}
						if (fighters[1].SkillSet[GetComponent<CombatRound>().GetTurn()].mSkillType[0] == SkillList.SkillType.magic && buffed.LastParticle != null)
						{
							buffed.FireCounterParticle();
							buffed.LastParticle = null;
							break;
						}
					}
				}
			}

			for (int i = 0; i < fighterOneBuffs.Length; i++)
			{
				if (fighterOneBuffs[i] != null)
				{
					if (fighterOneBuffs[i].mBuffOnRecDmg)
					{
						if (fighterOneBuffs[i].mBuffOnRecDmg.mMeleeCounter || fighterOneBuffs[i].mBuffOnRecDmg.mRangedCounter || fighterOneBuffs[i].mBuffOnRecDmg.mMagicCounter)
						{
							return true;
						}
					}
				}
			}
		}

		// Mirror of the fighter one branch, reading the opponent's skill from fighters[0].
		if (buffed == fighters[1])
		{
            for (int i = 0; i < fighterTwoBuffs.Length; i++)
			{
				if (fighterTwoBuffs[i] != null)
				{
					if (fighterTwoBuffs[i].mBuffOnRecDmg && fighterTwoBuffs[i].GetComponent<BuffOnRecDmg>().mReflectRangedDamage)
					{
						if (fighters[0].SkillSet[GetComponent<CombatRound>().GetTurn()].mSkillType[0] == SkillList.SkillType.ranged && buffed.LastProjectile != null)
						{
							buffed.FireCounterProjectile();
							buffed.LastProjectile = null;
							break;
						}
						if (fighters[0].SkillSet[GetComponent<CombatRound>().GetTurn()].mSkillType[0] == SkillList.SkillType.magic && buffed.LastParticle != null)
						{
							buffed.FireCounterParticle();
							buffed.LastParticle = null;
							break;
						}
					}
				}
			}

			for (int i = 0; i < fighterTwoBuffs.Length; i++)
			{
				if (fighterTwoBuffs[i] != null)
				{
					if (fighterTwoBuffs[i].mBuffOnRecDmg)
					{
						if (fighterTwoBuffs[i].mBuffOnRecDmg.mMeleeCounter || fighterTwoBuffs[i].mBuffOnRecDmg.mRangedCounter || fighterTwoBuffs[i].mBuffOnRecDmg.mMagicCounter)
						{
							return true;
						}
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Each BuffOnRecDmg buff receives the incoming ouch array, not the previous buff's output. The
	/// returned array is therefore the last matching buff's result, or ouch itself when no buff
	/// matches.
	/// </summary>
	public int[] TakeDamageBuffCheck(SkillList.SkillType type, Combatant buffed, Combatant pAttacker, int[] ouch)
	{
		int[] tempInt = ouch;

		if (buffed == fighters[0])
		{
			for (int i = 0; i < fighterOneBuffs.Length; i++)
			{
				if (fighterOneBuffs[i] != null)
				{
					if (fighterOneBuffs[i].mBuffOnRecDmg != null)
					{
						tempInt = fighterOneBuffs[i].GetComponent<BuffOnRecDmg>().OnRecDmg(type, ouch, buffed, pAttacker,
							GetComponent<CombatRound>());
						// Unless mStayActive is set, a buff is used up after one hit. It is
						// detached and destroyed, its slot is cleared, and HP and mana are
						// recomputed without it.
						if (fighterOneBuffs[i] != null && !fighterOneBuffs[i].GetComponent<BuffOnRecDmg>().mStayActive)
						{
							fighterOneBuffs[i].SetTarget(null);
							fighterOneBuffs[i].SetSource(null);
							fighterOneBuffs[i].OnDestroy();
							fighterOneBuffs[i] = null;
							fighters[0].UpdateHitPointsRelative();
							fighters[0].UpdateTotalManaPoints(false);
						}
					}
				}
			}
		}

		if (buffed == fighters[1])
		{
			for (int i = 0; i < fighterTwoBuffs.Length; i++)
			{
				if (fighterTwoBuffs[i] != null)
				{
					if (fighterTwoBuffs[i].mBuffOnRecDmg)
					{
						tempInt = fighterTwoBuffs[i].GetComponent<BuffOnRecDmg>().OnRecDmg(type, ouch, buffed, pAttacker,
							GetComponent<CombatRound>());
						if (fighterTwoBuffs[i] != null && !fighterTwoBuffs[i].GetComponent<BuffOnRecDmg>().mStayActive)
						{
							fighterTwoBuffs[i].SetTarget(null);
							fighterTwoBuffs[i].SetSource(null);
							fighterTwoBuffs[i].OnDestroy();
							fighterTwoBuffs[i] = null;
							fighters[1].UpdateHitPointsRelative();
							fighters[1].UpdateTotalManaPoints(false);
						}
					}
				}
			}
		}
		return tempInt;
	}

	/// <summary>
	/// Gives each BuffOnAtkDmg buff the original ouch and returns the last one's result, or ouch
	/// unchanged when the fighter has no such buff.
	/// </summary>
	public int[] AttackBuffCheck(Combatant buffed, int[] ouch)
	{
		int[] tempInt = ouch;

		if (buffed == fighters[0])
		{
			for (int i = 0; i < fighterOneBuffs.Length; i++)
			{
				if (fighterOneBuffs[i] != null)
				{
					if (fighterOneBuffs[i].mBuffOnAtkDmg)
					{
						tempInt = fighterOneBuffs[i].GetComponent<BuffOnAtkDmg>().OnAttackDamage(ouch);
					}
				}
			}
		}
		if (buffed == fighters[1])
		{
			for (int i = 0; i < fighterTwoBuffs.Length; i++)
			{
				if (fighterTwoBuffs[i] != null)
				{
					if (fighterTwoBuffs[i].mBuffOnAtkDmg)
					{
						tempInt = fighterTwoBuffs[i].GetComponent<BuffOnAtkDmg>().OnAttackDamage(ouch);
					}
				}
			}
		}
		return tempInt;
	}

	/// <summary>
	/// Applies every BuffOnTurn effect to the buffed fighter and calls OnDestroy on that buff. The
	/// slot itself is not cleared here.
	/// </summary>
	public void EndTurnBuffCheck(Combatant buffed)
	{
		if (buffed == fighters[0])
		{
			for (int i = 0; i < fighterOneBuffs.Length; i++)
			{
				if (fighterOneBuffs[i] != null)
				{
					if (fighterOneBuffs[i].mBuffOnTurn)
					{
						fighterOneBuffs[i].GetComponent<BuffOnTurn>().OnTurnEffect(buffed);
						fighterOneBuffs[i].OnDestroy();
						StartCoroutine(DoSpecialDelay(fighterOneBuffs[i].GetComponent<BuffOnTurn>().mDelay));
					}
				}
			}
		}
		if (buffed == fighters[1])
		{
			for (int i = 0; i < fighterTwoBuffs.Length; i++)
			{
				if (fighterTwoBuffs[i] != null)
				{
					if (fighterTwoBuffs[i].mBuffOnTurn)
					{
						fighterTwoBuffs[i].GetComponent<BuffOnTurn>().OnTurnEffect(buffed);
						fighterTwoBuffs[i].OnDestroy();
						StartCoroutine(DoSpecialDelay(fighterTwoBuffs[i].GetComponent<BuffOnTurn>().mDelay));
					}
				}
			}
		}
	}

	IEnumerator DoSpecialDelay(float pDelay)
	{
		yield return new WaitForSeconds(pDelay);
	}

	/// <summary>
	/// Finds the slot by reference. A null pBuff, as RemoveAllBuffs passes for empty slots, matches
	/// the first empty slot, and the truthiness check then skips it. On removal the buff is
	/// detached and destroyed before the slot is cleared, then HP and mana are recomputed so its
	/// stat changes drop out.
	/// </summary>
	public void RemoveBuff(Combatant pFighter, SkillBuff pBuff)
	{
		if (pFighter == fighters[0])
		{
			int buffIndex = -1;
			for (int i = 0; i < fighterOneBuffs.Length; i++)
			{
				if (fighterOneBuffs[i] == pBuff)
				{
					buffIndex = i;
					break;
				}
			}
			if (buffIndex >= 0 && fighterOneBuffs[buffIndex])
			{
				fighterOneBuffs[buffIndex].SetSource(null);
				fighterOneBuffs[buffIndex].SetTarget(null);
				fighterOneBuffs[buffIndex].OnDestroy();
				fighterOneBuffs[buffIndex] = null;
				fighters[0].UpdateHitPointsRelative();
				fighters[0].UpdateTotalManaPoints(false);
			}
		}
		else if (pFighter == fighters[1])
		{
			int buffIndex = -1;
			for (int i = 0; i < fighterTwoBuffs.Length; i++)
			{
				if (fighterTwoBuffs[i] == pBuff)
				{
					buffIndex = i;
					break;
				}
			}
			if (buffIndex >= 0 && fighterTwoBuffs[buffIndex])
			{
				fighterTwoBuffs[buffIndex].SetSource(null);
				fighterTwoBuffs[buffIndex].SetTarget(null);
				fighterTwoBuffs[buffIndex].OnDestroy();
				fighterTwoBuffs[buffIndex] = null;
				fighters[1].UpdateHitPointsRelative();
				fighters[1].UpdateTotalManaPoints(false);
			}
		}
		// The GUI refreshes on every call, including when nothing was removed.
		GameManager.Instance.StartCoroutine(GameManager.Instance.UpdateFightGui());
	}

	/// <summary>
	/// Goes through RemoveBuff once per slot, so the GUI refresh is queued for every slot in both
	/// arrays.
	/// </summary>
	public void RemoveAllBuffs()
	{
		foreach (SkillBuff thisBuff in fighterOneBuffs)
		{
			RemoveBuff(fighters[0], thisBuff);
		}
		foreach (SkillBuff thisBuff in fighterTwoBuffs)
		{
			RemoveBuff(fighters[1], thisBuff);
		}
	}

	/// <summary>
	/// Both arrays have ten slots after Start, so one index walks both. Only buffs cast by pSource
	/// with a positive duration age. Example: with mDuration 2, mActualRound goes 1, then 2, then
	/// 3; at 3 it exceeds the duration and the buff is removed on the third call. A duration of 0
	/// or less never expires here.
	/// </summary>
	public void CountUpBuffs(Combatant pSource)
	{
		for (int i = 0; i < (pSource == fighters[0] ? fighterOneBuffs.Length : fighterTwoBuffs.Length); i++)
		{ 
			if (fighterOneBuffs[i] != null)
			{
				if (fighterOneBuffs[i].mDuration > 0 && fighterOneBuffs[i].GetSource() == pSource)
				{
					fighterOneBuffs[i].mActualRound++;
					if (fighterOneBuffs[i].mActualRound > fighterOneBuffs[i].mDuration)
					{
						fighterOneBuffs[i].SetSource(null);
						fighterOneBuffs[i].SetTarget(null);
						fighterOneBuffs[i].OnDestroy();
						fighterOneBuffs[i] = null;
						fighters[0].UpdateHitPointsRelative();
						fighters[0].UpdateTotalManaPoints(false);
					}
				}
			}

			if (fighterTwoBuffs[i] != null)
			{
				if (fighterTwoBuffs[i].mDuration > 0 && fighterTwoBuffs[i].GetSource() == pSource)
				{

					fighterTwoBuffs[i].mActualRound++;
					if (fighterTwoBuffs[i].mActualRound > fighterTwoBuffs[i].mDuration)
					{
						fighterTwoBuffs[i].SetSource(null);
						fighterTwoBuffs[i].SetTarget(null);
						fighterTwoBuffs[i].OnDestroy();
						fighterTwoBuffs[i] = null;
						fighters[1].UpdateHitPointsRelative();
						fighters[1].UpdateTotalManaPoints(false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Moves the other fighter's buffs of the chosen polarity to the recipient, skipping those
	/// marked mNotSwapable. The target is reset before AddActiveBuff, because AddActiveBuff picks
	/// the array from GetTarget. Only then is the old slot cleared. If the recipient has no free
	/// slot and no name match, the buff ends up in neither array.
	/// </summary>
	public void BuffSwap(Combatant recipient, bool positive)
	{
		if (recipient == fighters[1])
		{
			for (int i = 0; i < fighterOneBuffs.Length; i++)
			{
				if (fighterOneBuffs[i] != null)
				{
					// The condition is true exactly when mPositive equals positive.
					if ((fighterOneBuffs[i].mPositive && positive) || (!fighterOneBuffs[i].mPositive && !positive))
					{
						if (!fighterOneBuffs[i].mNotSwapable)
						{
							fighterOneBuffs[i].SetTarget(fighters[1]);
							AddActiveBuff(fighterOneBuffs[i]);
							fighterOneBuffs[i].UpdateParticlePos();
							fighterOneBuffs[i] = null;
						}
					}
				}
			}
		}
		if (recipient == fighters[0])
		{
			for (int i = 0; i < fighterTwoBuffs.Length; i++)
			{
				if (fighterTwoBuffs[i] != null)
				{
					if ((fighterTwoBuffs[i].mPositive && positive) || (!fighterTwoBuffs[i].mPositive && !positive))
					{
						if (!fighterTwoBuffs[i].mNotSwapable)
						{
							fighterTwoBuffs[i].SetTarget(fighters[0]);
							AddActiveBuff(fighterTwoBuffs[i]);
							fighterTwoBuffs[i].UpdateParticlePos();
							fighterTwoBuffs[i] = null;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Sets idleNow back to the Idle clip. For the two named clips it plays that clip and queues
	/// Idle to follow. Any other current idle switches straight to Idle.
	/// </summary>
	void UndoAlternateIdle(Combatant owner)
	{
		Debug.Log ("Undoing alternate idle");
		switch (owner.idleNow.name) 
		{
		case "Oben":
			owner.idleNow = owner.animation.GetClip("Idle");
			owner.animation.Play("Oben");
			owner.animation.PlayQueued(owner.idleNow.name);
			break;
		case "Versteckt":
			owner.idleNow = owner.animation.GetClip("Idle");
			owner.animation.Play("Versteckt");
	        owner.animation.PlayQueued(owner.idleNow.name);
	    	break;
		default:
    		owner.idleNow = owner.animation.GetClip("Idle");
			owner.animation.Play("Idle");
    	break;
		}
	}

	/// <summary>
	/// Resets ActualRound on every stored buff, for both fighters.
	/// </summary>
	public void ResetAllBuffCounters()
	{
		if (fighterOneBuffs.Length > 0)
		{
			foreach (SkillBuff thisBuff in fighterOneBuffs)
			{
				if (thisBuff != null)
				{
					thisBuff.ActualRound = 0;
				}
			}
		}
		if (fighterTwoBuffs.Length > 0)
		{
			foreach (SkillBuff thisBuff in fighterTwoBuffs)
			{
				if (thisBuff != null)
				{
					thisBuff.ActualRound = 0;
				}
			}
		}
	}

	/// <summary>
	/// Any argument other than fighters[0], null included, counts fighter two's action buffs.
	/// </summary>
	public int CountFighterActionBuffs(Combatant thisFighter)
	{
		if (thisFighter == fighters[0])
		{
			int temp = 0;
			for (int i = 0; i < fighterOneBuffs.Length; i++) 
			{
				if (fighterOneBuffs[i] != null) 
				{
					if (fighterOneBuffs[i].mBuffOnAction) 
					{
						temp++;
					}
				}
			}
			return temp;
		}
		else
		{
			int temp = 0;
			for (int i = 0; i < fighterTwoBuffs.Length; i++) 
			{
				if (fighterTwoBuffs[i] != null) 
				{
					if (fighterTwoBuffs[i].mBuffOnAction) 
					{
						temp++;
					}
				}
			}
			return temp;
		}
	}

    /// <summary>
    /// Returns true as soon as one BuffOnHeal buff's OnHeal returns false. Any argument other than
    /// fighters[0] reads fighter two's array.
    /// </summary>
    public bool IsFighterHealingDenied(Combatant pFighter)
    {
        if (pFighter == fighters[0])
        {
            for (int i = 0; i < fighterOneBuffs.Length; i++)
            {
                if (fighterOneBuffs[i] != null)
                {
                    if (fighterOneBuffs[i].mBuffOnHeal)
                    {
                        if (!fighterOneBuffs[i].GetComponent<BuffOnHeal>().OnHeal())
                        {
                            return true;
                        }
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < fighterTwoBuffs.Length; i++)
            {
                if (fighterTwoBuffs[i] != null)
                {
                    if (fighterTwoBuffs[i].mBuffOnHeal)
                    {
                        if (!fighterTwoBuffs[i].GetComponent<BuffOnHeal>().OnHeal())
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

	/// <summary>
	/// Reads the BuffOnAction components directly rather than the cached Impaired, Blinded and
	/// Silenced flags, so it reflects the current buffs. Skill types other than melee, ranged and
	/// magic are never blocked. Any argument other than fighters[0] reads fighter two's array.
	/// </summary>
	public bool IsFighterBlocked(Combatant fighter, SkillList.SkillType type)
	{
		SkillBuff[] temp;

		if (fighter == fighters[0])
		{
			temp = fighterOneBuffs;
		}
		else
		{
			temp = fighterTwoBuffs;
		}

		foreach (SkillBuff thisBuff in temp)
		{
			if (thisBuff != null && thisBuff.GetComponent<BuffOnAction>())
			{
				if (type == SkillList.SkillType.melee && thisBuff.GetComponent<BuffOnAction>().mBlockMelee)
				{
					Debug.Log(fighter.name + " is blocked!!!!!!!!!!!!");
					return true;
				}
				if (type == SkillList.SkillType.ranged && thisBuff.GetComponent<BuffOnAction>().mBlockRanged)
				{
					Debug.Log(fighter.name + " is blocked!!!!!!!!!!!!");
					return true;
				}
				if (type == SkillList.SkillType.magic && thisBuff.GetComponent<BuffOnAction>().mBlockMagic)
				{
					Debug.Log(fighter.name + " is blocked!!!!!!!!!!!!");
					return true;
				}
			}
		}
		return false;
	}
}
