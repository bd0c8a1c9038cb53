/*
 * Runs a two-combatant fight one step per frame, over six pre-chosen skill slots indexed by round.
 * Start copies both skill sets from Combat, swaps unusable player skills for autoHit and fetches
 * ActiveBuffBimbo. Update then calls DoCombatRound, which picks who acts first and walks that
 * fighter, then the other, through buff checks, block checks, attack, buff application, mana cost,
 * hit roll and damage, all driven by per-round struck, buffed and ouch flags. When both have
 * struck, DoNextTurn clears those flags and advances round. A detected death latches deathCheck,
 * ReactToDeath plays it out, and Update hands off to SomeoneDied, which calls
 * combat.EndCombatRound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CombatRound: MonoBehaviour
{

    /// <summary>
    /// Index 0 is fighter one and index 1 is fighter two, filled in Start from combat.FighterOne
    /// and combat.FighterTwo. Most methods here compare against fighters[0] and treat any other
    /// combatant as fighter two.
    /// </summary>
    private Combatant[] fighters;               // will as determine pre initiative
    /// <summary>
    /// Replaced in Start by FillSkillSets with a fresh six-slot array, so an inspector value does
    /// not survive. Slots are read by round index, and a slot may be swapped for autoHit during the
    /// fight.
    /// </summary>
    public SkillMin[] fighterOneSkills;         // all nulls for each player's skills
    public SkillMin[] fighterTwoSkills;         // we want to precalc these so we can also bring in buffs
    /// <summary>
    /// Must be assigned before Start runs: FillSkillSets and Start read its skill arrays and
    /// fighters, and the end of the fight is reported through combat.EndCombatRound.
    /// </summary>
    public Combat combat;                       // we want access to skills

    /// <summary>
    /// Recomputed at the top of every DoCombatRound call, so it can change within a round when a
    /// skill slot is swapped for autoHit.
    /// </summary>
    private bool oneGoesFirst;                  // we figure this out every turn
    /// <summary>
    /// Indexes every per-round array here (both skill sets, playerSkillSuccess, playerSkillErrors).
    /// Only DoNextTurn increments it, and DoCombatRound ends the fight instead of advancing once it
    /// reaches the last slot.
    /// </summary>
    private int round;                          // we tick this after every turn
    /// <summary>
    /// Set by the block branch, by an interrupt or through the public SetFighterStruck. Cleared
    /// only by DoNextTurn. Until it is set, fighter one's step is re-entered every frame.
    /// </summary>
    private bool fighterOneStruck;              // boolean for legal hit by player 1, cannot be undone
    private bool fighterTwoStruck;              // boolean for legal hit by player 2, cannot be undone
    /// <summary>
    /// Stays false while BeginActionBuffCheck keeps returning false, so the attack part of the step
    /// cannot start until the buff check reports completion.
    /// </summary>
    private bool fighterOneBuffed;              // boolean to trigger player 1's buffs from his active buff state, cannot be undone
    private bool fighterTwoBuffed;              // boolean to trigger player 2's buffs from his active buff state, cannot be undone
    /// <summary>
    /// Set when fighter two's damage step resolves: from fighter one's TakeDamage result, on a miss
    /// or when fighter two is blocked. While true, fighter two's step skips the mana cost, hit roll
    /// and damage.
    /// </summary>
    private bool ouchOne;                       // toggles from false to true when player 1 takes damage. used to deactivate DoCombatRound
    /// <summary>
    /// Mirror of ouchOne for fighter one's step. It is written by fighter two's TakeDamage result,
    /// fighter one's miss or fighter one being blocked, and it gates fighter one's own mana cost,
    /// hit roll and damage.
    /// </summary>
    private bool ouchTwo;                       // toggles from false to true when player 2 takes damage. used to deactivate DoCombatRound
    /// <summary>
    /// Taken from the same GameObject in Start. Its per-fighter buff arrays fighterOneBuffs and
    /// fighterTwoBuffs are read directly here, slot by slot, with null slots skipped.
    /// </summary>
    private ActiveBuffBimbo bimbo;              // handles our buffs, steroid use reduced ;g

    /// <summary>
    /// Update stops running DoCombatRound once this is true. ReactToDeath sets it true after its
    /// delay; CheckForDeath itself returns false on every path.
    /// </summary>
    public bool deadFighter;                    // toggles when a fighter is dead. kills everything, returns summary
    /// <summary>
    /// Set through SetFighterRestrained and treated like a block by the fighter's step: the fighter
    /// is marked struck without attacking. Cleared by DoNextTurn.
    /// </summary>
    private bool fighterOneRestrained;          // for if a buff has stunned/silenced fighter 1 before he does his action buffs.
    private bool fighterTwoRestrained;          // for if a buff has stunned/silenced fighter 2 before he does his action buffs.
    /// <summary>
    /// Latched by the first CheckForDeath call that finds HP at or below zero. Every later call
    /// returns false at once, and nothing in this class clears it, so Update never resumes
    /// DoCombatRound afterwards.
    /// </summary>
    private bool deathCheck;                    // boolean so checkfornull doesnt go like 10 times....
    /// <summary>
    /// True right after fighter one's damage step starts, false after fighter two's.
    /// CheckForAttackOrder compares it with a fresh DetermineInitiative result.
    /// </summary>
    private bool lastTurnFirst;
    /// <summary>
    /// While true, neither fighter's attack part runs, although buff checks and the interrupt test
    /// still do. DelayAction sets it for a fixed time, CheckForDeath sets it on a death, and
    /// BreakAction exposes it.
    /// </summary>
    private bool stopThePresses;
    /// <summary>
    /// Holds fighter one's six starting skill references copied in FillSkillSets. Later autoHit
    /// swaps in fighterOneSkills do not reach this array.
    /// </summary>
    private SkillMin[] playerSkillTracking;     // for text summary, also not great. may delete.
    /// <summary>
    /// One flag per round slot, set after fighter one's first Attack of that round. While set, the
    /// low-mana check that swaps in autoHit and records error 1 is skipped for that slot.
    /// </summary>
    private bool[] playerSkillSuccess;          // we need to know if the player has a successful skill at the end, will kill.

    /// <summary>
    /// Makes CountUpBuffs run once per fighter per round, even though the step code is re-entered
    /// every frame. Both are cleared by DoNextTurn.
    /// </summary>
    private bool buffUpCountOne;
    private bool buffUpCountTwo;

    /// <summary>
    /// When ticked in the inspector, Debug.Break pauses the editor at each round change, so a
    /// single round can be inspected.
    /// </summary>
    public bool singleTurnDebug;

    /// <summary>
    /// Shared by both fighters: CheckSkillFailure writes codes for whichever fighters have a Player
    /// component. Only fighter one's step reads the codes, to choose a floater.
    /// </summary>
    private int[] playerSkillErrors; // set the index with 0 = no error, 1 = no MP, 2 = missed skills (usually due to no usage limit from pack)

    /// <summary>
    /// Keeps Update from starting SomeoneDied again while one is already waiting.
    /// </summary>
    private bool coroutineActive;

    /// <summary>
    /// Returns the same value as GetTurn.
    /// </summary>
    public int FightingRound
    {
        get { return round; }
    }

    /// <summary>
    /// Lets other components pause or resume the attack part of both fighters' steps; reading it
    /// also shows a pause set by DelayAction or by a death.
    /// </summary>
    public bool BreakAction
    {
        set { stopThePresses = value; }
        get { return stopThePresses; }
    }

    /// <summary>
    /// A replacement array must have at least round + 1 entries, since every step reads it at the
    /// current round index.
    /// </summary>
    public SkillMin[] FighterOneSkills
    {
        set { fighterOneSkills = value; }
        get { return fighterOneSkills; }
    }

    public SkillMin[] FighterTwoSkills
    {
        set { fighterTwoSkills = value; }
        get { return fighterTwoSkills; }
    }

    /// <summary>
    /// Replacing this after Start changes which combatant every fighters[0] comparison treats as
    /// fighter one.
    /// </summary>
    public Combatant[] Fighters
    {
        set { fighters = value; }
        get { return fighters; }
    }


    /// <summary>
    /// The order is needed: FillSkillSets copies combat's arrays into fresh ones, fighters must
    /// exist before CheckSkillFailure reads their Player components, and CheckSkillFailure's
    /// autoHit swaps land in the copies, not in combat's arrays.
    /// </summary>
    void Start()
    {
        FillSkillSets();
        fighters = new Combatant[2];
        fighters[0] = combat.FighterOne;
        fighters[1] = combat.FighterTwo;
        CheckSkillFailure();
        bimbo = gameObject.GetComponent<ActiveBuffBimbo>();          // this gets a buff coded component
    }

    /// <summary>
    /// Marks the given fighter's action as finished for this round and runs CheckForDeath. Anything
    /// other than fighters[0] counts as fighter two.
    /// </summary>
    public void SetFighterStruck(Combatant thisFighter)
    {
        if(thisFighter == fighters[0])
        {
            fighterOneStruck = true;
            deadFighter = CheckForDeath(fighters[0]);
        }
        else
        {
            fighterTwoStruck = true;
            deadFighter = CheckForDeath(fighters[0]);
        }
    }

    /// <summary>
    /// Any combatant other than fighters[0], null included, restrains fighter two. The flag takes
    /// effect the next time that fighter's step reaches its block check.
    /// </summary>
    public void SetFighterRestrained(Combatant thisFighter)
    {
        if(thisFighter == fighters[0])
        {
            fighterOneRestrained = true;
        }
        else
        {
            fighterTwoRestrained = true;
        }
    }

    /// <summary>
    /// Returns 0 only for fighters[0]; every other value, null included, gives 1.
    /// </summary>
    public int GetCombatantIndex(Combatant pFighter)
    {
        if (pFighter == fighters[0])
            return 0;
        else
            return 1;
    }

    public int GetTurn()
    {
        return round;
    }

    /// <summary>
    /// Runs DoCombatRound each frame until a death is latched. After that, SomeoneDied is started
    /// at most once at a time, guarded by coroutineActive.
    /// </summary>
    void Update()
    {
        if (!deadFighter && !deathCheck)
        {
            DoCombatRound();
        }
        else if (!coroutineActive)
        {
            coroutineActive = true;
            StartCoroutine(SomeoneDied());
        }
    }

    /// <summary>
    /// Waits for the loser's Die clip plus two seconds, then ends the combat round. The loser is
    /// fighter two if its HP is at or below zero, otherwise fighter one. Example: a 1.5 second Die
    /// clip gives a 3.5 second wait. A missing Die clip on the fighter's animation would fail here.
    /// </summary>
    private IEnumerator SomeoneDied()
    {
        float dieLength;
        if (fighters[1].HPNow <= 0)
            dieLength = fighters[1].animation.GetClip("Die").length;
        else dieLength = fighters[0].animation.GetClip("Die").length;

        yield return new WaitForSeconds(2f + dieLength);
        combat.EndCombatRound();
        // Clearing this lets Update start another SomeoneDied later if the death state is still
        // set.
        coroutineActive = false;
    }

    private void DoCombatRound()
    {
        // Initiative is taken from the current round's skills on every frame. A first-strike skill
        // replaced by autoHit partway through the round can therefore flip the order.
        oneGoesFirst = DetermineInitiative();

        // Both fighters have finished this round. With six slots, rounds 0 to 4 advance through
        // DoNextTurn, and once round 5 completes, EndCombatRound is called instead.
        if (fighterOneStruck && fighterTwoStruck)
        {
            if(round < fighterOneSkills.Length-1)
            {
                if(singleTurnDebug)
                {
                    // Debug.Break pauses play mode in the editor after this frame, so the new
                    // round starts paused.
                    Debug.Break();
                }
                
                DoNextTurn();
            }

            else
            {
                combat.EndCombatRound();
            }
        }
        else if (oneGoesFirst)
        {
            if (fighterTwoStruck && ouchOne)
            {
                deadFighter = CheckForDeath(fighters[1]);
            }

            // Counts fighter one's buffs once at the start of its step in this round, before the
            // action buff check below.
            if (!buffUpCountOne)
            {
                bimbo.CountUpBuffs(fighters[0]);
                buffUpCountOne = true;
            }

            if (!fighterOneStruck)
            {
                // Buff phase: BeginActionBuffCheck is called again on each frame until it returns
                // true. If fighter one is already at zero HP, the death check runs with buff =
                // true, so the projectile-based animation cancel in CheckForDeath is skipped.
                if (!fighterOneBuffed)
                {
                    if (fighters[0].HPNow > 0)
                    {
                        fighterOneBuffed = bimbo.BeginActionBuffCheck(fighters[0]);
                    }
                    else
                    {
                        deadFighter = CheckForDeath(fighters[0], true);
                    }
                }
                else
                {
                    // Nothing beyond the buff phase happens while the pause flag is set. The step
                    // simply resumes on a later frame.
                    if(!stopThePresses)
                    {
                        // Blocking is tested against the skill's first type only. A blocked or
                        // restrained fighter is marked struck without attacking, and ouchTwo is
                        // set so the damage part is skipped. Melee shows stunned and magic shows
                        // silenced; any other type shows neither, but the action is still lost.
                        if (bimbo.IsFighterBlocked(fighters[0], fighterOneSkills[round].mSkillType[0]) || fighterOneRestrained)       // we dont want this bastard attacking if he is restrained
                        {
                            if (fighterOneSkills[round].mSkillType[0] == SkillList.SkillType.melee)
                            {
                                fighters[0].DoStunned();
                            }
                            if (fighterOneSkills[round].mSkillType[0] == SkillList.SkillType.magic)
                            {
                                fighters[0].DoSilenced();
                            }

                            fighterOneStruck = true;                            // we want to stop any active attacking by player one (hasnt happened before)
                            ouchTwo = true;
                        }

                        else            // if he isnt restrained...
                        {
                            // Clears ActiveBuffBimbo's per-action state once its buffs report
                            // done, so the next action can trigger them again.
                            if (bimbo.buffsDone)                // do we want to do action buffs every time he attacks? This handles the clearance of buffs in between turns
                            {
                                bimbo.ResetBuffBools();
                            }

                            // Swaps the slot for autoHit when mana is short, but only before
                            // fighter one's first successful Attack this round. The swap persists
                            // for the rest of the round, and error 1 later selects the no-mana
                            // floater.
                            if(fighters[0].ManaNow < fighterOneSkills[round].mManaCost && !playerSkillSuccess[round])
                            {
                                fighterOneSkills[round] = fighters[0].autoHit;
                                playerSkillErrors[round] = 1;           // successive failures dont count, ONLY turn counts, this prevents fail skills in 2+ cycle
                            }

                            fighters[0].Attack(fighterOneSkills[round]);

                            if(!playerSkillSuccess[round])
                            {
                                playerSkillSuccess[round] = true;
                            }
                            // Records the attack type on the target. CheckForDeath reads lastOuch
                            // when that fighter dies.
                            fighters[1].lastOuch = fighterOneSkills[round].mSkillType[0];   // we want to keep track of ALL hits to player, just in case

                            // at this point, the player has selected a skill, reacted to stuns and has active buffs on his skills. we will handle self damage and self buffs here.

                            if (fighterOneStruck)               // we dont want to let this thing continue if he hits the interrupt limit wall.
                            {
                                // Skill effects and skill buffs apply only if fighter one is
                                // already marked struck at this point, after Attack.
                                DoSkillEffects(fighters[0]);
                                if (fighterOneSkills[round].mBuff.Length > 0)          // does this skill have an oth/1st/2nd buff?
                                {
                                    // Positive buffs go to the caster. Debuffs go to fighter two,
                                    // unless fighter two reflects debuffs, in which case they go
                                    // back to the caster. They are dropped when the skill has a
                                    // physical part and fighter two is immune to 0, or a magical
                                    // part and it is immune to 1. Example: mPhysicalPercent 50
                                    // with IsImmune(0) true means the debuff is not added.
                                    foreach (SkillBuff buffref in fighterOneSkills[round].mBuff)
                                    {
                                        bool applyBuff = true;
                                        if(buffref.mPositive)
                                        {
                                            buffref.SetTarget(fighters[0]);
                                        }
                                        else if(!IsReflectingDebuffs(fighters[1]))
                                        {
                                            if((fighterOneSkills[round].mPhysicalPercent > 0 && fighters[1].IsImmune(0)) || (fighterOneSkills[round].mMagicalPercent > 0 && fighters[1].IsImmune(1)))
                                            {
                                                applyBuff = false;
                                            }
                                            else
                                            {
                                                buffref.SetTarget(fighters[1]);
                                            }
                                        }
                                        else
                                        {
                                            buffref.SetTarget(fighters[0]);
                                        }

                                        if(applyBuff)
                                        {
                                            // Each added buff is followed by an HP and MP
                                            // recalculation for the caster, since an added buff
                                            // can change those totals.
                                            buffref.SetSource(fighters[0]);
                                            buffref.WatchParticle = fighterOneSkills[round].mParticle;              // fuck it, just do it.
                                            bimbo.AddActiveBuff(buffref);                                           // delegate constructor so we can loop fighter 1's chosen skill through and change parameters
                                            fighters[0].UpdateHitPointsRelative();                                  // batch calls all the HP/MP/etc
                                            fighters[0].UpdateTotalManaPoints(false);
                                        }
                                    }
                                }
                            }

                            // ouchTwo still false means fighter one's damage step has not resolved
                            // yet. The mana cost is taken here, after the buffs above were added.
                            if(!ouchTwo) // we didnt die or get interrupted
                            {
                                fighters[0].ManaNow -= fighterOneSkills[round].mManaCost;   // we want this to happen after buffs, we flag buffs for mana checking
                                lastTurnFirst = true;
                                // If initiative now names the other fighter than the one acting,
                                // DelayAction pauses both steps for one second.
                                CheckForAttackOrder();                                          // start a coroutine if the turn was decided to the last player (he is wasting a potential counter!)
                                // Error floaters appear only while fighter one is neither struck
                                // nor restrained. Code 1 comes from the low-mana swap above or
                                // from CheckSkillFailure, and code 2 only from CheckSkillFailure.
                                if(playerSkillErrors[round] == 1 && !fighterOneStruck && !fighterOneRestrained)
                                {
                                    StartCoroutine(DoNoManaFloater(fighters[0]));
                                }
                                else if(playerSkillErrors[round] == 2 && !fighterOneStruck && !fighterOneRestrained)
                                {
                                    StartCoroutine(DoSkillMissedFloater(fighters[0]));
                                }

                                // Starts from the skill's own hit chance. A skill with
                                // mHitOnMoveImp is raised to a certain hit when any of fighter
                                // two's buffs impairs movement.
                                int hitChoiceOne = fighterOneSkills[round].mHitChance;

                                // if the skill hits only on impared players...
                                if(fighterOneSkills[round].mHitOnMoveImp)                             // used for skills like bull rush now, straight percentile and forget, shouldnt use random.Range though.
                                {
                                    for(int i = 0; i < bimbo.fighterTwoBuffs.Length; i++)
                                    {
                                        if(bimbo.fighterTwoBuffs[i] != null && bimbo.fighterTwoBuffs[i].mMovementImpared)
                                        {
                                            hitChoiceOne = 100;
                                            break;
                                        }
                                    }
                                }


                                // Random.Range with int arguments excludes the upper bound, so the
                                // roll is 0 to 99. A chance of 75 hits on rolls 0 to 74, 100
                                // always hits and 0 never does.
                                int tryChanceOne = Random.Range(0, 100);                        // random check for skill accuracy

                                if (tryChanceOne < hitChoiceOne)                                // we hit!
                                {
                                    // Damage pipeline: the attacker's DealDamage, then
                                    // AttackBuffCheck for the attacker, then TakeDamageBuffCheck
                                    // for the target and skill type, then TakeDamage with the
                                    // skill's effect delay. Its return value resolves this damage
                                    // step in ouchTwo.
                                    ouchTwo = fighters[1].TakeDamage(bimbo.TakeDamageBuffCheck(fighterOneSkills[round].mSkillType[0], fighters[1], fighters[0], bimbo.AttackBuffCheck(fighters[0], fighters[0].DealDamage(fighterOneSkills[round]))), fighterOneSkills[round].mFXDelay);                   // do the damage and your little floater
                                    

                                    if(fighterOneSkills[round].mVampirePercent > 0)
                                    {

                                        // The stolen amount is computed again through
                                        // DealDiscreetDamage and the same buff checks, then
                                        // converted by the target's CalcDamage and scaled by
                                        // integer percent, multiplying first. Example: 37 damage
                                        // at 25 percent gives 925 / 100 = 9 HP healed.
                                        int vampiresteal = fighters[1].CalcDamage(bimbo.TakeDamageBuffCheck(fighterOneSkills[round].mSkillType[0], fighters[1], fighters[0], bimbo.AttackBuffCheck(fighters[0], fighters[0].DealDiscreetDamage(fighterOneSkills[round]))));
                                        vampiresteal *= fighterOneSkills[round].mVampirePercent;
                                        vampiresteal /= 100;

                                        Debug.Log("VAMPIRE EFFECT! " + fighters[0] + " steals " + vampiresteal + " HP from " + fighters[1]);
                                        fighters[0].Heal(vampiresteal);
                                    }

                                    // Self damage runs the full damage pipeline again, then scales
                                    // both array parts by the percent with integer division.
                                    // Example: [40, 20] at 50 percent becomes [20, 10]. It lands
                                    // after 0.4 seconds, and HP is clamped to 1, so this can never
                                    // kill the caster.
                                    if (fighterOneSkills[round].mSelfDamagePercent > 0)
                                    {
                                        int[] justincase = new int[2];

                                        if (fighterOneSkills[round].mSelfDmgAsMagic)
                                        {
                                            justincase = bimbo.TakeDamageBuffCheck(fighterOneSkills[round].mSkillType[0], fighters[1], fighters[0], bimbo.AttackBuffCheck(fighters[0], fighters[0].DealDamage(fighterOneSkills[round])));        // this is bad, method shouldnt change anything...
                                        }
                                        else justincase = bimbo.TakeDamageBuffCheck(fighterOneSkills[round].mSkillType[0], fighters[1], fighters[0], bimbo.AttackBuffCheck(fighters[0], fighters[0].DealDamage(fighterOneSkills[round])));
                                        
                                        
                                        justincase[0] *= fighterOneSkills[round].mSelfDamagePercent;
                                        justincase[0] /= 100;
                                        justincase[1] *= fighterOneSkills[round].mSelfDamagePercent;
                                        justincase[1] /= 100;

                                        Debug.Log(fighters[0] + " is damaging himself with: " + (justincase[0] + justincase[1]));

                                        fighters[0].TakeDamage(justincase, 0.4f);                                      // do the damage and your little floater

                                        if (fighters[0].HPNow < 1)
                                            fighters[0].HPNow = 1;                                               // keep at least 1 HP

                                    }


                                    // Death check on the target after the hit, vampire heal and
                                    // self damage have all been applied.
                                    deadFighter = CheckForDeath(fighters[1]);

                                }
                                else
                                {
                                    Debug.Log(fighters[0].name + " missed with attack: " + fighterOneSkills[round].name);
                                    // The miss floater is shown only for skills that could hit; a
                                    // zero hit chance skips it. Setting ouchTwo resolves the step
                                    // either way.
                                    if (fighterOneSkills[round].mHitChance > 0)     // if fighter intended to hit!
                                    {
                                        StartCoroutine(DoMissedFloater(fighters[0]));
                                    }

                                    ouchTwo = true;
                                }
                            }
                        }
                    }
                }
            }

            else
            {
                // skill interrupt check is in this section, it doesnt really do anything in main battle
                if (fighterOneSkills[round].mInterruptMelee && (fighterTwoSkills[round].mSkillType[0] == SkillList.SkillType.melee) ||
                    (fighterOneSkills[round].mInterruptRanged && fighterTwoSkills[round].mSkillType[0] == SkillList.SkillType.ranged) ||
                    (fighterOneSkills[round].mInterruptMagic && fighterTwoSkills[round].mSkillType[0] == SkillList.SkillType.magic))
                {
                    // Reached while fighter one has struck and fighter two has not. Because &&
                    // binds tighter than ||, each interrupt flag is tested only against its
                    // matching type of fighter two's skill. This test runs again on every frame of
                    // fighter two's step, so it can cut that step off partway.
                    Debug.Log(fighters[0].name + "'s " + fighterOneSkills[round] + " interrupts " + fighters[1].name + "'s " + fighterTwoSkills[round]);
                    // An interrupt finishes the round for both fighters. Fighter two's attack,
                    // buffs and damage this round are skipped entirely, and magic or ranged
                    // interrupts show silenced while melee shows stunned.
                    fighterOneStruck = true;
                    fighterTwoStruck = true;
                    fighters[1].DoInterruptedFloater();
                    if (fighterOneSkills[round].mInterruptMagic || fighterOneSkills[round].mInterruptRanged)
                    {
                        fighters[1].DoSilenced();
                    }
                    else
                    {
                        fighters[1].DoStunned();
                    }
                }
                
                // remainder of this section is same thing as the section for when second fighter goes first, look there for comments.
                else
                {
                    if (!buffUpCountTwo)
                    {
                        bimbo.CountUpBuffs(fighters[1]);
                        buffUpCountTwo = true;
                    }

                    // This step matches fighter two's step in the branch below, where fighter two
                    // goes first. Differences: no error codes, no error floaters and no miss log.
                    if (!fighterTwoStruck)      // this only ends on an interrupt, we will flag that and let stuff conclude naturally
                    {
                        if (!fighterTwoBuffed)
                        {
                            if (fighters[1].HPNow > 0)
                            {
                                fighterTwoBuffed = bimbo.BeginActionBuffCheck(fighters[1]);
                            }
                            else
                            {
                                deadFighter = CheckForDeath(fighters[1], true);
                            }
                            
                        }

                        else
                        {
                            if (!stopThePresses)
                            {
                                if (bimbo.IsFighterBlocked(fighters[1], fighterTwoSkills[round].mSkillType[0]) || fighterTwoRestrained)
                                {
                                    if (fighterTwoSkills[round].mSkillType[0] == SkillList.SkillType.melee)
                                    {
                                        fighters[1].DoStunned();
                                    }

                                    if (fighterTwoSkills[round].mSkillType[0] == SkillList.SkillType.magic)
                                    {
                                        fighters[1].DoSilenced();
                                    }

                                    fighterTwoStruck = true;
                                    ouchOne = true;
                                }

                                else
                                {

                                    if (bimbo.buffsDone)                // allow buffs to deplete ONE time in between calling this stuff
                                    {
                                        bimbo.ResetBuffBools();
                                    }
                                    
                                    // Unlike fighter one, fighter two's low-mana swap has no
                                    // per-round guard and records no error code. It is tested
                                    // again on every frame this part runs.
                                    if (fighters[1].ManaNow < fighterTwoSkills[round].mManaCost)
                                    {
                                        fighterTwoSkills[round] = fighters[1].autoHit;
                                    }

                                    fighters[1].Attack(fighterTwoSkills[round]);
                                    fighters[0].lastOuch = fighterTwoSkills[round].mSkillType[0];

                                    if(fighterTwoStruck)
                                    {
                                        DoSkillEffects(fighters[1]);
                                        if (fighterTwoSkills[round].mBuff.Length > 0)          // does this skill have an oth/1st/2nd buff?
                                        {
                                            foreach (SkillBuff buffref in fighterTwoSkills[round].mBuff)
                                            {
                                                bool applyBuff = true;
                                                if (buffref.mPositive)
                                                {
                                                    buffref.SetTarget(fighters[1]);
                                                }
                                                else if (!IsReflectingDebuffs(fighters[0]))
                                                {
                                                    if ((fighterTwoSkills[round].mPhysicalPercent > 0 && fighters[0].IsImmune(0)) || (fighterTwoSkills[round].mMagicalPercent > 0 && fighters[0].IsImmune(1)))
                                                    {
                                                        applyBuff = false;
                                                    }
                                                    else
                                                    {
                                                        buffref.SetTarget(fighters[0]);
                                                    }
                                                }
                                                else
                                                {
                                                    buffref.SetTarget(fighters[1]);
                                                }

                                                if (applyBuff)
                                                {
                                                    buffref.SetSource(fighters[1]);
                                                    buffref.WatchParticle = fighterTwoSkills[round].mParticle;
                                                    bimbo.AddActiveBuff(buffref);
                                                    fighters[1].UpdateHitPointsRelative();
                                                    fighters[1].UpdateTotalManaPoints(false);
                                                }
                                            }
                                        }
                                    }

                                    if(!ouchOne)
                                    {
                                        fighters[1].ManaNow -= fighterTwoSkills[round].mManaCost;   // we want this to happen after buffs, we flag buffs for mana checking
                                        lastTurnFirst = false;
                                        CheckForAttackOrder();

                                        int hitChoiceTwo = fighterTwoSkills[round].mHitChance;

                                        if(fighterTwoSkills[round].mHitOnMoveImp)
                                        {
                                            for (int i = 0; i < bimbo.fighterOneBuffs.Length; i++)
                                            {
                                                if (bimbo.fighterOneBuffs[i] != null && bimbo.fighterOneBuffs[i].mMovementImpared)
                                                {
                                                    hitChoiceTwo = 100;
                                                    break;
                                                }
                                            }
                                        }

                                        // Same 0 to 99 roll as fighter one: a hit when the roll is
                                        // below hitChoiceTwo.
                                        int tryChanceTwo = Random.Range(0, 100);

                                        if (tryChanceTwo < hitChoiceTwo)
                                        {
                                            // Same damage pipeline as fighter one, with the roles
                                            // swapped; the result resolves this step in ouchOne.
                                            ouchOne = fighters[0].TakeDamage(bimbo.TakeDamageBuffCheck(fighterTwoSkills[round].mSkillType[0], fighters[0], fighters[1], bimbo.AttackBuffCheck(fighters[1], fighters[1].DealDamage(fighterTwoSkills[round]))), fighterTwoSkills[round].mFXDelay);

                                            if (fighterTwoSkills[round].mVampirePercent > 0)
                                            {

                                                int vampiresteal = fighters[0].CalcDamage(bimbo.TakeDamageBuffCheck(fighterTwoSkills[round].mSkillType[0], fighters[0], fighters[1], bimbo.AttackBuffCheck(fighters[1], fighters[1].DealDiscreetDamage(fighterTwoSkills[round]))));
                                                vampiresteal *= fighterTwoSkills[round].mVampirePercent;
                                                vampiresteal /= 100;

                                                Debug.Log("VAMPIRE EFFECT! " + fighters[1] + " steals " + vampiresteal + " HP from " + fighters[0]);
                                                fighters[1].Heal(vampiresteal);
                                            }

                                            if (fighterTwoSkills[round].mSelfDamagePercent > 0)
                                            {
                                                int[] justincase = new int[2];

                                                if (fighterOneSkills[round].mSelfDmgAsMagic)
                                                {
                                                    justincase = bimbo.TakeDamageBuffCheck(fighterTwoSkills[round].mSkillType[0], fighters[0], fighters[1], bimbo.AttackBuffCheck(fighters[1], fighters[1].DealDamage(fighterTwoSkills[round])));        // this is bad, method shouldnt change anything...
                                                }
                                                else justincase = bimbo.TakeDamageBuffCheck(fighterTwoSkills[round].mSkillType[0], fighters[0], fighters[1], bimbo.AttackBuffCheck(fighters[1], fighters[1].DealDamage(fighterTwoSkills[round])));


                                                // Same integer scaling as fighter one's self damage.
                                                // Example: [30, 0] at 10 percent becomes [3, 0].
                                                justincase[0] *= fighterTwoSkills[round].mSelfDamagePercent;
                                                justincase[0] /= 100;
                                                justincase[1] *= fighterTwoSkills[round].mSelfDamagePercent;
                                                justincase[1] /= 100;

                                                Debug.Log(fighters[1] + " is damaging himself with: " + (justincase[0] + justincase[1]));

                                                fighters[1].TakeDamage(justincase, 0.4f);                                      // do the damage and your little floater

                                                if (fighters[1].HPNow < 1)
                                                    fighters[1].HPNow = 1;                                               // keep at least 1 HP

                                            }

                                            // Checks fighter one for death after fighter two's hit
                                            // and any vampire heal or self damage.
                                            deadFighter = CheckForDeath(fighters[0]);

                                        }
                                        else
                                        {
                                            if (fighterTwoSkills[round].mHitChance > 0) // wanted to hit
                                            {
                                                StartCoroutine(DoMissedFloater(fighters[1]));
                                            }

                                            ouchOne = true;
                                        }
                                    }

                                    

                                }
                            }
                        }
                    }
                }
            }

            
        }


        // all of the above assumes fighter one has a higher ini
        // all of below assumes fighter one has a lower ini

        else
        {
            // Fighter two acts first from here on. Fighter two's own step runs until it is struck,
            // then the else branch below runs fighter one's step and the interrupt test.
            if (fighterTwoStruck && ouchOne)
            {
                deadFighter = CheckForDeath(fighters[1]);
            }

            // Counts fighter two's buffs once per round, before its action buff check.
            if (!buffUpCountTwo)
            {
                bimbo.CountUpBuffs(fighters[1]);
                buffUpCountTwo = true;
            }

            if (!fighterTwoStruck)
            {
                // Fighter two's buff phase repeats on each frame until BeginActionBuffCheck
                // returns true. At zero HP it goes straight to a buff-style death check.
                if (!fighterTwoBuffed)
                {
                    if (fighters[1].HPNow > 0)
                    {
                        fighterTwoBuffed = bimbo.BeginActionBuffCheck(fighters[1]);
                    }
                    else
                    {
                        deadFighter = CheckForDeath(fighters[1], true);
                    }
                    

                    
                }
                else
                {
                    if(!stopThePresses)
                    {
                        // Blocked or restrained: fighter two loses its action, melee shows stunned
                        // and magic shows silenced, and ouchOne skips the damage part.
                        if (bimbo.IsFighterBlocked(fighters[1], fighterTwoSkills[round].mSkillType[0]) || fighterTwoRestrained)
                        {
                            if (fighterTwoSkills[round].mSkillType[0] == SkillList.SkillType.melee)
                            {
                                fighters[1].DoStunned();
                            }

                            if (fighterTwoSkills[round].mSkillType[0] == SkillList.SkillType.magic)
                            {
                                fighters[1].DoSilenced();
                            }

                            fighterTwoStruck = true;
                            ouchOne = true;
                        }

                        else
                        {
                            if (bimbo.buffsDone)                // allow buffs to deplete ONE time in between calling this stuff
                            {
                                bimbo.ResetBuffBools();
                            }

                            // The mana test reads a local copy; the actual mana cost is only taken
                            // from ManaNow further down, after buffs.
                            int fakeFighterTwoMana = fighters[1].ManaNow;
                            if (fakeFighterTwoMana < fighterTwoSkills[round].mManaCost)
                            {
                                fighterTwoSkills[round] = fighters[1].autoHit;
                            }

                            fighters[1].Attack(fighterTwoSkills[round]);
                            fighters[0].lastOuch = fighterTwoSkills[round].mSkillType[0];

                            // As for fighter one, skill effects and buffs apply only when fighter
                            // two is already struck right after Attack.
                            if(fighterTwoStruck)
                            {
                                DoSkillEffects(fighters[1]);
                                if (fighterTwoSkills[round].mBuff.Length > 0)          // does this skill have an oth/1st/2nd buff?
                                {
                                    // Same targeting as fighter one's buffs, mirrored: positive
                                    // buffs on fighter two, and debuffs on fighter one unless it
                                    // reflects (back to fighter two) or is immune to the skill's
                                    // physical or magical part (dropped).
                                    foreach (SkillBuff buffref in fighterTwoSkills[round].mBuff)
                                    {
                                        bool applyBuff = true;
                                        if (buffref.mPositive)
                                        {
                                            buffref.SetTarget(fighters[1]);
                                        }
                                        else if (!IsReflectingDebuffs(fighters[0]))
                                        {
                                            if ((fighterTwoSkills[round].mPhysicalPercent > 0 && fighters[0].IsImmune(0)) || (fighterTwoSkills[round].mMagicalPercent > 0 && fighters[0].IsImmune(1)))
                                            {
                                                applyBuff = false;
                                            }
                                            else
                                            {
                                                buffref.SetTarget(fighters[0]);
                                            }
                                        }
                                        else
                                        {
                                            buffref.SetTarget(fighters[1]);
                                        }

                                        if (applyBuff)
                                        {
                                            buffref.SetSource(fighters[1]);
                                            buffref.WatchParticle = fighterTwoSkills[round].mParticle;
                                            bimbo.AddActiveBuff(buffref);
                                            fighters[1].UpdateHitPointsRelative();
                                            fighters[1].UpdateTotalManaPoints(false);
                                        }
                                    }
                                }
                            }

                            if(!ouchOne)
                            {
                                // ouchOne still false means this damage step is unresolved. The
                                // mana cost is taken after the buffs, then the acting order is
                                // rechecked.
                                fighters[1].ManaNow -= fighterTwoSkills[round].mManaCost;   // we want this to happen after buffs, we flag buffs for mana checking
                                lastTurnFirst = false;
                                CheckForAttackOrder();

                                // Hit chance is raised to a certain hit for mHitOnMoveImp skills
                                // when any of fighter one's buffs impairs movement.
                                int hitChoiceTwo = fighterTwoSkills[round].mHitChance;
                                if (fighterTwoSkills[round].mHitOnMoveImp)
                                {
                                    for (int i = 0; i < bimbo.fighterOneBuffs.Length; i++)
                                    {
                                        if (bimbo.fighterOneBuffs[i] != null && bimbo.fighterOneBuffs[i].mMovementImpared)
                                        {
                                            hitChoiceTwo = 100;
                                            break;
                                        }
                                    }
                                }

                                // Roll of 0 to 99: with a hit chance of 60, rolls 0 to 59 hit.
                                int tryChanceTwo = Random.Range(0, 100);

                                if (tryChanceTwo < hitChoiceTwo)
                                {
                                    // Fighter two's damage to fighter one through both buff
                                    // checks, delayed by the skill's effect delay. The result
                                    // resolves this step.
                                    ouchOne = fighters[0].TakeDamage(bimbo.TakeDamageBuffCheck(fighterTwoSkills[round].mSkillType[0], fighters[0], fighters[1], bimbo.AttackBuffCheck(fighters[1], fighters[1].DealDamage(fighterTwoSkills[round]))), fighterTwoSkills[round].mFXDelay);

                                    if (fighterTwoSkills[round].mVampirePercent > 0)
                                    {

                                        // Example: 50 discreet damage after checks at 20 percent
                                        // heals fighter two 1000 / 100 = 10 HP.
                                        int vampiresteal = fighters[0].CalcDamage(bimbo.TakeDamageBuffCheck(fighterTwoSkills[round].mSkillType[0], fighters[0], fighters[1], bimbo.AttackBuffCheck(fighters[1], fighters[1].DealDiscreetDamage(fighterTwoSkills[round]))));
                                        vampiresteal *= fighterTwoSkills[round].mVampirePercent;
                                        vampiresteal /= 100;

                                        Debug.Log("VAMPIRE EFFECT! " + fighters[1] + " steals " + vampiresteal + " HP from " + fighters[0]);
                                        fighters[1].Heal(vampiresteal);
                                    }

                                    if (fighterTwoSkills[round].mSelfDamagePercent > 0)
                                    {
                                        int[] justincase = new int[2];

                                        if (fighterOneSkills[round].mSelfDmgAsMagic)
                                        {
                                            justincase = bimbo.TakeDamageBuffCheck(fighterTwoSkills[round].mSkillType[0], fighters[0], fighters[1], bimbo.AttackBuffCheck(fighters[1], fighters[1].DealDamage(fighterTwoSkills[round])));        // this is bad, method shouldnt change anything...
                                        }
                                        else justincase = bimbo.TakeDamageBuffCheck(fighterTwoSkills[round].mSkillType[0], fighters[0], fighters[1], bimbo.AttackBuffCheck(fighters[1], fighters[1].DealDamage(fighterTwoSkills[round])));


                                        // Example: [25, 15] at 40 percent becomes [1000 / 100, 600
                                        // / 100] = [10, 6]; fighter two is then held at no less
                                        // than 1 HP.
                                        justincase[0] *= fighterTwoSkills[round].mSelfDamagePercent;
                                        justincase[0] /= 100;
                                        justincase[1] *= fighterTwoSkills[round].mSelfDamagePercent;
                                        justincase[1] /= 100;

                                        Debug.Log(fighters[1] + " is damaging himself with: " + (justincase[0] + justincase[1]));

                                        fighters[1].TakeDamage(justincase, 0.4f);                                      // do the damage and your little floater

                                        if (fighters[1].HPNow < 1)
                                            fighters[1].HPNow = 1;                                               // keep at least 1 HP

                                    }

                                    // Fighter one is checked for death once fighter two's hit and
                                    // side effects are in.
                                    deadFighter = CheckForDeath(fighters[0]);

                                }
                                else
                                {
                                    // Misses on zero hit chance skills show no floater, but still
                                    // resolve the step through ouchOne.
                                    if (fighterTwoSkills[round].mHitChance > 0) // wanted to hit
                                    {
                                        StartCoroutine(DoMissedFloater(fighters[1]));
                                    }

                                    ouchOne = true;
                                }

                                
                            }
                        }
                    }
                }
            }

            else
            {
                if (fighterTwoSkills[round].mInterruptMelee && (fighterOneSkills[round].mSkillType[0] == SkillList.SkillType.melee) ||
                    (fighterTwoSkills[round].mInterruptRanged && fighterOneSkills[round].mSkillType[0] == SkillList.SkillType.ranged) ||
                    (fighterTwoSkills[round].mInterruptMagic && fighterOneSkills[round].mSkillType[0] == SkillList.SkillType.magic))
                {
                    // Runs while fighter two has struck and fighter one has not, on every frame of
                    // fighter one's step. A matching interrupt flag on fighter two's skill ends
                    // the round for both: fighter one gets the interrupted floater, silenced for
                    // magic or ranged and stunned for melee.
                    Debug.Log(fighters[1].name + "'s " + fighterTwoSkills[round] + " interrupts " + fighters[0].name + "'s " + fighterOneSkills[round]);
                    fighterOneStruck = true;
                    fighterTwoStruck = true;
                    fighters[0].DoInterruptedFloater();
                    if (fighterTwoSkills[round].mInterruptMagic || fighterTwoSkills[round].mInterruptRanged)
                    {
                        fighters[0].DoSilenced();
                    }
                    else
                    {
                        fighters[0].DoStunned();
                    }
                }

                else
                {
                    // From here fighter one acts second. The logic matches fighter one's
                    // first-acting step above, including the per-round low-mana guard and the
                    // error floaters.
                    if (!buffUpCountOne)
                    {
                        bimbo.CountUpBuffs(fighters[0]);
                        buffUpCountOne = true;
                    }

                    if (!fighterOneStruck)
                    {
                        if (!fighterOneBuffed)
                        {
                            if (fighters[0].HPNow > 0)
                            {
                                fighterOneBuffed = bimbo.BeginActionBuffCheck(fighters[0]);
                            }
                            else
                            {
                                deadFighter = CheckForDeath(fighters[0], true);
                            }
                            
                        }
                        else
                        {
                            if(!stopThePresses)
                            {
                                if (bimbo.IsFighterBlocked(fighters[0], fighterOneSkills[round].mSkillType[0]) || fighterOneRestrained)
                                {
                                    if (fighterOneSkills[round].mSkillType[0] == SkillList.SkillType.melee)
                                    {
                                        fighters[0].DoStunned();
                                    }
                                    if (fighterOneSkills[round].mSkillType[0] == SkillList.SkillType.magic)
                                    {
                                        fighters[0].DoSilenced();
                                    }

                                    fighterOneStruck = true;
                                    ouchTwo = true;
                                }

                                else
                                {
                                    if (bimbo.buffsDone)                // allow buffs to deplete ONE time in between calling this stuff
                                    {
                                        bimbo.ResetBuffBools();
                                    }

                                    // Fighter one keeps its per-round guard when acting second
                                    // too: once an Attack has gone through this round, low mana no
                                    // longer forces autoHit.
                                    if (fighters[0].ManaNow < fighterOneSkills[round].mManaCost && !playerSkillSuccess[round])
                                    {
                                        fighterOneSkills[round] = fighters[0].autoHit;
                                        playerSkillErrors[round] = 1;
                                    }

                                    fighters[0].Attack(fighterOneSkills[round]);

                                    if (!playerSkillSuccess[round])
                                    {
                                        playerSkillSuccess[round] = true;
                                    }
                                    fighters[1].lastOuch = fighterOneSkills[round].mSkillType[0];   // we want to keep track of ALL hits to player, just in case

                                    // Effects and buffs need fighter one to be struck already at
                                    // this point. Until then, only the damage part below can run.
                                    if (fighterOneStruck)               // DO NOT PROC EFFECTS IF WE WERE INTERRUPTED!
                                    {
                                        DoSkillEffects(fighters[0]);
                                        if (fighterOneSkills[round].mBuff.Length > 0)          // does this skill have an oth/1st/2nd buff?
                                        {
                                            // Positive buffs stay on fighter one. Debuffs go to
                                            // fighter two unless it reflects or is immune to the
                                            // skill's physical or magical part.
                                            foreach (SkillBuff buffref in fighterOneSkills[round].mBuff)
                                            {
                                                bool applyBuff = true;
                                                if (buffref.mPositive)
                                                {
                                                    buffref.SetTarget(fighters[0]);
                                                }
                                                else if (!IsReflectingDebuffs(fighters[1]))
                                                {
                                                    if ((fighterOneSkills[round].mPhysicalPercent > 0 && fighters[1].IsImmune(0)) || (fighterOneSkills[round].mMagicalPercent > 0 && fighters[1].IsImmune(1)))
                                                    {
                                                        applyBuff = false;
                                                    }
                                                    else
                                                    {
                                                        buffref.SetTarget(fighters[1]);
                                                    }
                                                }
                                                else
                                                {
                                                    buffref.SetTarget(fighters[0]);
                                                }

                                                if (applyBuff)
                                                {
                                                    buffref.SetSource(fighters[0]);
                                                    buffref.WatchParticle = fighterOneSkills[round].mParticle;
                                                    bimbo.AddActiveBuff(buffref);
                                                    fighters[0].UpdateHitPointsRelative();
                                                    fighters[0].UpdateTotalManaPoints(false);
                                                }
                                            }
                                        }
                                    }

                                    // Fighter one's damage step, gated by ouchTwo. The mana cost
                                    // is taken here, and lastTurnFirst is marked true before the
                                    // order recheck.
                                    if(!ouchTwo)
                                    {
                                        fighters[0].ManaNow -= fighterOneSkills[round].mManaCost;   // we want this to happen after buffs, we flag buffs for mana checking
                                        lastTurnFirst = true;
                                        CheckForAttackOrder();
                                        if (playerSkillErrors[round] == 1 && !fighterOneStruck && !fighterOneRestrained)
                                        {
                                            StartCoroutine(DoNoManaFloater(fighters[0]));
                                        }
                                        else if(playerSkillErrors[round] == 2 && !fighterOneStruck && !fighterOneRestrained)
                                        {
                                            StartCoroutine(DoSkillMissedFloater(fighters[0]));
                                        }

                                        // Despite its name, this holds fighter one's hit chance.
                                        // It is raised to a certain hit when any of fighter two's
                                        // buffs impairs movement.
                                        int hitChoiceTwo = fighterOneSkills[round].mHitChance;

                                        // if the skill hits only on impared players...
                                        if (fighterOneSkills[round].mHitOnMoveImp)                             // used for skills like bull rush now, straight percentile and forget, shouldnt use random.Range though.
                                        {
                                            for (int i = 0; i < bimbo.fighterTwoBuffs.Length; i++)
                                            {
                                                if (bimbo.fighterTwoBuffs[i] != null && bimbo.fighterTwoBuffs[i].mMovementImpared)
                                                {
                                                    hitChoiceTwo = 100;
                                                    break;
                                                }
                                            }
                                        }

                                        int tryChanceTwo = Random.Range(0, 100);

                                        if (tryChanceTwo < hitChoiceTwo)
                                        {
                                            // Fighter one's damage to fighter two through both
                                            // buff checks. The result resolves the step in
                                            // ouchTwo.
                                            ouchTwo = fighters[1].TakeDamage(bimbo.TakeDamageBuffCheck(fighterOneSkills[round].mSkillType[0], fighters[1], fighters[0], bimbo.AttackBuffCheck(fighters[0], fighters[0].DealDamage(fighterOneSkills[round]))), fighterOneSkills[round].mFXDelay);

                                            if (fighterOneSkills[round].mVampirePercent > 0)
                                            {

                                                // Vampire heal uses discreet damage through the buff
                                                // checks, then integer percent scaling. Example: 8
                                                // damage at 50 percent heals 4.
                                                int vampiresteal = fighters[1].CalcDamage(bimbo.TakeDamageBuffCheck(fighterOneSkills[round].mSkillType[0], fighters[1], fighters[0], bimbo.AttackBuffCheck(fighters[0], fighters[0].DealDiscreetDamage(fighterOneSkills[round]))));
                                                vampiresteal *= fighterOneSkills[round].mVampirePercent;
                                                vampiresteal /= 100;

                                                Debug.Log("VAMPIRE EFFECT! " + fighters[0] + " steals " + vampiresteal + " HP from " + fighters[1]);
                                                fighters[0].Heal(vampiresteal);
                                            }

                                            if (fighterOneSkills[round].mSelfDamagePercent > 0)
                                            {
                                                int[] justincase = new int[2];

                                                if (fighterOneSkills[round].mSelfDmgAsMagic)
                                                {
                                                    justincase = bimbo.TakeDamageBuffCheck(fighterOneSkills[round].mSkillType[0], fighters[1], fighters[0], bimbo.AttackBuffCheck(fighters[0], fighters[0].DealDamage(fighterOneSkills[round])));        // this is bad, method shouldnt change anything...
                                                }
                                                else justincase = bimbo.TakeDamageBuffCheck(fighterOneSkills[round].mSkillType[0], fighters[1], fighters[0], bimbo.AttackBuffCheck(fighters[0], fighters[0].DealDamage(fighterOneSkills[round])));


                                                // Self damage scaled per part by integer percent.
                                                // Example: [7, 3] at 50 percent becomes [3, 1],
                                                // since 350 / 100 and 150 / 100 truncate.
                                                justincase[0] *= fighterOneSkills[round].mSelfDamagePercent;
                                                justincase[0] /= 100;
                                                justincase[1] *= fighterOneSkills[round].mSelfDamagePercent;
                                                justincase[1] /= 100;

                                                Debug.Log(fighters[0] + " is damaging himself with: " + (justincase[0] + justincase[1]));

                                                fighters[0].TakeDamage(justincase, 0.4f);                                      // do the damage and your little floater

                                                if (fighters[0].HPNow < 1)
                                                    fighters[0].HPNow = 1;                                               // keep at least 1 HP

                                            }

                                            // Fighter two is checked for death once fighter one's
                                            // hit and side effects are applied.
                                            deadFighter = CheckForDeath(fighters[1]);

                                        }

                                        else
                                        {
                                            // A miss is logged for fighter one. ouchTwo is set
                                            // below, so the step does not roll again.
                                            Debug.Log(fighters[0].name + " missed with attack: " + fighterOneSkills[round].name);
                                            if (fighterOneSkills[round].mHitChance > 0) // wanted to hit
                                            {
                                                StartCoroutine(DoMissedFloater(fighters[0]));
                                            }

                                            ouchTwo = true;

                                        }

                                        
                                    }
                                    

                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Starts the next round: stops both fighters' movement, clears every per-round flag, resets
    /// ActiveBuffBimbo's per-action state and increments round. playerSkillSuccess and
    /// playerSkillErrors are indexed by round, so they are left as they are. stopThePresses and
    /// deathCheck are not touched.
    /// </summary>
    private void DoNextTurn()
    {
		fighters[0].StopMoving();
		fighters[1].StopMoving();
		fighterOneStruck = false;
        fighterTwoStruck = false;
        fighterOneBuffed = false;
        fighterTwoBuffed = false;
        fighterOneRestrained = false;
        fighterTwoRestrained = false;
        buffUpCountOne = false;
        buffUpCountTwo = false;
        ouchOne = false;
        ouchTwo = false;
        oneGoesFirst = false;
        bimbo.ResetBuffBools();
        round++;

        // The fight GUI refresh runs as a coroutine on the GameManager instance, not on this
        // component.
        GameManager GM = GameManager.Instance;
        GM.StartCoroutine(GM.UpdateFightGui());
    }

    /// <summary>
    /// Returns true when fighter one acts first. A first-strike skill beats one without it. When
    /// both or neither have it, the higher totalInitiative wins and ties go to fighter one.
    /// Example: 12 vs 12 gives true, while fighter two at 13 gives false.
    /// </summary>
    private bool DetermineInitiative()
    {
        if(fighterOneSkills[round].IsFirstStrike())
        {
            if(fighterTwoSkills[round].IsFirstStrike())
            {
                if (fighters[1].totalInitiative() > fighters[0].totalInitiative())          // ties go to the defender???
                {
                    return false;
                }
                else return true;
            }
            else return true;
        }

        else if(fighterTwoSkills[round].IsFirstStrike())
        {
            return false;
        }

        else if (fighters[1].totalInitiative() > fighters[0].totalInitiative())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// True when the given fighter holds a buff flagged mBuffOnRecDmg whose BuffOnRecDmg component
    /// has mReflectDebuffs set. Null slots in ActiveBuffBimbo's arrays are skipped. A combatant
    /// that is neither fighter gets false.
    /// </summary>
    private bool IsReflectingDebuffs(Combatant pFighter)
    {
        if(pFighter == fighters[0])
        {
            for(int i = 0; i < bimbo.fighterOneBuffs.Length; i++)
            {
                if(bimbo.fighterOneBuffs[i] != null && bimbo.fighterOneBuffs[i].mBuffOnRecDmg && bimbo.fighterOneBuffs[i].GetComponent<BuffOnRecDmg>().mReflectDebuffs)
                {
                    return true;
                }
            }
        }

        else if(pFighter == fighters[1])
        {
            for (int i = 0; i < bimbo.fighterTwoBuffs.Length; i++)
            {
                if (bimbo.fighterTwoBuffs[i] != null && bimbo.fighterTwoBuffs[i].mBuffOnRecDmg && bimbo.fighterTwoBuffs[i].GetComponent<BuffOnRecDmg>().mReflectDebuffs)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Applies the caster's current-round skill effects. Both checks are plain ifs, so a combatant
    /// matching neither fighter gets nothing. A suicide attack kills the caster and runs a
    /// buff-style death check; a buff swap hands this CombatRound to the skill's
    /// SkillEffectBuffSwap component.
    /// </summary>
    private void DoSkillEffects(Combatant caster)
    {
        if(caster == fighters[0])
        {
            if(fighterOneSkills[round].mSuicideAttack)
            {
                fighters[0].CommitSuicide();
                // The return value is discarded; the death is carried by deathCheck and
                // ReactToDeath.
                CheckForDeath(fighters[0], true);
            }

            if(fighterOneSkills[round].mSkillEffectBuffSwap)
            {
                Debug.Log(fighterOneSkills[round].name + " has a buff swap effect");
                fighterOneSkills[round].GetComponent<SkillEffectBuffSwap>().OnBuffSwap(this);
            }
        }

        if (caster == fighters[1])
        {
            if (fighterTwoSkills[round].mSuicideAttack)
            {
                fighters[1].CommitSuicide();
                CheckForDeath(fighters[1], true);
            }

            if(fighterTwoSkills[round].mSkillEffectBuffSwap)
            {
                Debug.Log(fighterTwoSkills[round].name + " has a buff swap effect");
                fighterTwoSkills[round].GetComponent<SkillEffectBuffSwap>().OnBuffSwap(this);
            }
        }
    }

    /// <summary>
    /// For each fighter with a Player component, tries every skill slot; a slot whose TryUse fails
    /// becomes autoHit. Error codes go into one shared six-slot array, so when both fighters are
    /// players, fighter two's codes overwrite fighter one's. Fighter one's loop runs over its array
    /// length, fighter two's over a fixed six.
    /// </summary>
    private void CheckSkillFailure()
    {
        playerSkillErrors = new int[6]{ 0, 0, 0, 0, 0, 0 };

        int skillError;
        if(fighters[0].GetComponent<Player>())
        {
            for (int i = 0; i < fighterOneSkills.Length; i++)
            {
                skillError = 0;
                if (!fighterOneSkills[i].TryUse(out skillError))
                {
                    fighterOneSkills[i] = fighters[0].autoHit;
                }
                playerSkillErrors[i] = skillError;
            }
        }
        if(fighters[1].GetComponent<Player>())
        {
            for(int i = 0; i < 6; i++)
            {
                skillError = 0;
                if(!fighterTwoSkills[i].TryUse(out skillError))
                {
                    fighterTwoSkills[i] = fighters[1].autoHit;
                }
                playerSkillErrors[i] = skillError;
            }
        }
    }

    /// <summary>
    /// Acts only on the first call that finds HP at or below zero. It then latches deathCheck,
    /// pauses all actions, awards XP if fighter two died and starts ReactToDeath. Every path
    /// returns false, so callers storing the result in deadFighter do not mark the death
    /// themselves; ReactToDeath does after its delay.
    /// </summary>
    public bool CheckForDeath(Combatant patient, bool buff = false)
    {
        if (!deathCheck)
        {
            if (patient.HPNow <= 0)
            {
                Debug.Log(patient.name + " has no more HP");
                stopThePresses = true;
                deathCheck = true;

                if (patient == fighters[1])
                {
                    // XP for beating fighter two: its base XP times 1.5 for an elite or 3.5 for a
                    // boss, with elite tested first. The float result is truncated. Example: 45 XP
                    // on an elite gives 67.5, stored as 67. This needs a Monster component on
                    // fighters[1] and a Player component on fighters[0].
                    float expMod = 1f;

                    if (fighters[1].GetComponent<Monster>().elite)
                    {
                        expMod = 1.5f;
                    }
                    else if (fighters[1].IsThisBoss())		// this for consistency (plus finale gives us squat for NPCs)
                    {
                        expMod = 3.5f;
                    }
                    fighters[0].GetComponent<Player>().GetExperience((int)((float)fighters[1].XpForVictory() * expMod));
                }

                bool okToReact = false;
                if (patient.lastOuch == SkillList.SkillType.melee)
                {
                    okToReact = true;
                }
                else if (patient.lastOuch == SkillList.SkillType.magic)
                {
                    okToReact = true;
                }
                else okToReact = true;

                // Checks whether the opponent's skill this round fires a projectile, using
                // SkillSet at the current turn.
                bool cancelAnim = false;
                if (patient == fighters[0])                     // we are going to cancel death animations if the terminal patient will fire a projectile in the opening animation.
                {
                    if(fighters[1].SkillSet[GetTurn()].mProjectile != null)
                    {
                        cancelAnim = true;
                    }
                }

                else if(fighters[0].SkillSet[GetTurn()].mProjectile != null)
                {
                    cancelAnim = true;
                }

                if(cancelAnim && !buff)                         // buff shit we are handling. buff do not occur on death. if we have an active buff killing us, we will explode in the buff state, not the combat round!
                {
                    okToReact = false;
                    Debug.Log("We dont want a reaction to death yet!");

                    Debug.Log("Why the hell not? ± M!");
                }

				// Both outcomes start ReactToDeath and return false.
				if(okToReact)
				{
					StartCoroutine(ReactToDeath(patient));
					return false;		    //  let the player die on his feet, and blow up the camera.
				}
                else
                {
                    StartCoroutine(ReactToDeath(patient));
                    return false;
                }
            }

            else return false;
        }

        else return false;
    }

    /// <summary>
    /// Compares who just acted with what initiative says now. Example: fighter one acted, so
    /// lastTurnFirst is true, but DetermineInitiative now returns false; DelayAction then pauses
    /// both steps for one second.
    /// </summary>
    private void CheckForAttackOrder()
    {
        if(lastTurnFirst != DetermineInitiative())                      // if we delayed our turn....
        {
            StartCoroutine(DelayAction(1f));
        }
    }

    /// <summary>
    /// Plays the death only if deadFighter is not yet set. It first waits 0.1 seconds plus the
    /// opponent's current skill effect delay (0.5 gives 0.6 seconds), so the death follows the hit
    /// effect. The wait comes before the try block because C# does not allow a yield inside a try
    /// that has a catch clause.
    /// </summary>
    private IEnumerator ReactToDeath(Combatant patient)
    {
        if(!deadFighter)
        {
            float myDelay = 0.1f + patient.GetOpponent().SkillSet[GetTurn()].mFXDelay;

            yield return new WaitForSeconds(myDelay);

            try
            {
                // Die is moved to animation layer 2, Hit1 is played and Die is queued after it
                // unless it is already playing. StayDead is added, HP is forced to -50 and
                // deadFighter is set. If any step throws, the name is logged and deadFighter stays
                // false, but deathCheck still keeps DoCombatRound stopped.
                patient.animation["Die"].layer = 2;
                patient.animation.Play("Hit1");
                if (!patient.animation.IsPlaying("Die"))
                {
                    patient.animation.PlayQueued("Die");
                }
                if (!patient.GetFX().Die().IsPlaying())
                {
                    patient.GetFX().Die().Play();
                }
                patient.gameObject.AddComponent<StayDead>();
                
                
                patient.HPNow = -50;
                deadFighter = true;
            }
            catch
            {
                Debug.Log(patient.name + " has no Die animation!");
            }
        }
        
    }

    private IEnumerator DelayDeath(Combatant patient)                     // we dont want to revert back to melee if the patient killed himself
    {
        yield return new WaitForSeconds(0.4f);                          // this also lets hurt anim play out a bit
        patient.lastOuch = SkillList.SkillType.melee;
        CheckForDeath(patient); 
    }

    /// <summary>
    /// After 0.3 seconds, spawns a FloatingNumber prefab from Resources. It goes at x 1.4 for
    /// fighter one or -1.4 otherwise, y 1.7, and 0.2 beyond the fighter's z. Its text comes from
    /// CombatantLoca for a fixed key, and that component is added to this object on first use.
    /// </summary>
    public IEnumerator DoMissedFloater(Combatant pFighter)
    {
        yield return new WaitForSeconds(0.3f);

        // Vector3 is a struct, and all three fields are assigned before newPos is used.
        Vector3 newPos;
        if (pFighter == fighters[0])
            newPos.x = 1.4f;
        else newPos.x = -1.4f;

        newPos.y = 1.7f;
        newPos.z = pFighter.transform.position.z + 0.2f;
        FloatingNumber floater = (FloatingNumber)Instantiate(Resources.Load("FloatingNumber", typeof(FloatingNumber)), newPos, Quaternion.identity);
        if (!this.GetComponent<CombatantLoca>())
        {
            this.gameObject.AddComponent<CombatantLoca>();
        }
        floater.SetValue(this.GetComponent<CombatantLoca>().Loca("Fehlgeschlagen"));
    }

    /// <summary>
    /// Same placement and timing as DoMissedFloater, differing only in the localization key passed
    /// to CombatantLoca.
    /// </summary>
    public IEnumerator DoSkillMissedFloater(Combatant pFighter)
    {
        yield return new WaitForSeconds(0.3f);

        Vector3 newPos;
        if (pFighter == fighters[0])
            newPos.x = 1.4f;
        else newPos.x = -1.4f;

        newPos.y = 1.7f;
        newPos.z = pFighter.transform.position.z + 0.2f;
        FloatingNumber floater = (FloatingNumber)Instantiate(Resources.Load("FloatingNumber", typeof(FloatingNumber)), newPos, Quaternion.identity);
        if (!this.GetComponent<CombatantLoca>())
        {
            this.gameObject.AddComponent<CombatantLoca>();
        }
        floater.SetValue(this.GetComponent<CombatantLoca>().Loca("Skill Fehlgeschlagen"));
    }
    /// <summary>
    /// Same placement and timing as the other floaters. Fighter one's step starts it for error code
    /// 1, the no-mana case.
    /// </summary>
    public IEnumerator DoNoManaFloater(Combatant pFighter)
    {
        yield return new WaitForSeconds(0.3f);

        Vector3 newPos;
        if (pFighter == fighters[0])
            newPos.x = 1.4f;
        else newPos.x = -1.4f;

        newPos.y = 1.7f;
        newPos.z = pFighter.transform.position.z + 0.2f;
        FloatingNumber floater = (FloatingNumber)Instantiate(Resources.Load("FloatingNumber", typeof(FloatingNumber)), newPos, Quaternion.identity);
        if (!this.GetComponent<CombatantLoca>())
        {
            this.gameObject.AddComponent<CombatantLoca>();
        }
        floater.SetValue(this.GetComponent<CombatantLoca>().Loca("Nicht Genug AsP"));
        
    }

    /// <summary>
    /// For each skill with a particle prefab, finds a scene object named after the prefab with
    /// Unity's "(Clone)" suffix and destroys it only if it carries TimedParticle. GameObject.Find
    /// returns a single active object, so one clone per skill slot is removed per call.
    /// </summary>
    public void DestroyAllLivingParticles()
    {
        for (int i = 0; i < fighterOneSkills.Length; i++)
        {
            if (fighterOneSkills[i].mParticle != null)
            {
                GameObject particlePresence = GameObject.Find(fighterOneSkills[i].mParticle.name + "(Clone)");
                if (particlePresence != null)
                {
                    if (particlePresence.GetComponent<TimedParticle>())
                    {
                        Destroy(particlePresence);
                    }
                }
            }
        }

        for (int i = 0; i < fighterTwoSkills.Length; i++)
        {
            if (fighterTwoSkills[i].mParticle != null)
            {
                GameObject particlePresence = GameObject.Find(fighterTwoSkills[i].mParticle.name + "(Clone)");
                if (particlePresence != null)
                {
                    if (particlePresence.GetComponent<TimedParticle>())
                    {
                        Destroy(particlePresence);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copies the six slot references into new arrays, so autoHit swaps made here do not replace
    /// entries in combat's arrays. Combat's arrays need at least six entries, and
    /// playerSkillSuccess starts all false.
    /// </summary>
    void FillSkillSets()                                    // we will manage the actual data change in Combat, this stuff is just a copy, so we dont cause infinite instances
    {
        fighterOneSkills = new SkillMin[6];
        fighterTwoSkills = new SkillMin[6];
        playerSkillTracking = new SkillMin[6];
        playerSkillSuccess = new bool[6];

        for(int i = 0; i < 6; i++)
        {
            playerSkillSuccess[i] = false;
            fighterOneSkills[i] = combat.fighterOneSkills[i];
            fighterTwoSkills[i] = combat.fighterTwoSkills[i];
            playerSkillTracking[i] = combat.fighterOneSkills[i];
        }
    }

    public ActiveBuffBimbo GetBimbo()
    {
        return bimbo;
    }

    /// <summary>
    /// Makes copyCat replay the opponent's skill for this round. With applyDamage, the opponent
    /// takes the copy's raw DealDamage result at once, without the ActiveBuffBimbo attack or
    /// defence checks.
    /// </summary>
    public void MimicOpponent(Combatant copyCat, bool applyDamage)
    {
        Debug.Log(copyCat.name + " is mimicking incoming skill.");
        if(copyCat == fighters[0])
        {
            fighters[0].Attack(fighterTwoSkills[round]);
            if(applyDamage)
            {
                fighters[1].TakeDamage(fighters[0].DealDamage(fighterTwoSkills[round]), 0f);
            }
        }

        else
        {
            fighters[1].Attack(fighterOneSkills[round]);
            if(applyDamage)
            {
                fighters[0].TakeDamage(fighters[1].DealDamage(fighterOneSkills[round]), 0f);
            }
        }
    }

    /// <summary>
    /// Pauses both fighters' attack steps for the given number of seconds. When the wait ends the
    /// flag is cleared, whatever else set it in the meantime.
    /// </summary>
    public IEnumerator DelayAction(float delay)
    {
        stopThePresses = true;
        yield return new WaitForSeconds(delay);
        stopThePresses = false;
    }
		
	/// <summary>
	/// Debug panel in the top-right corner, a quarter of the screen wide and a fifth high, shown
	/// only when GameManager enables it. In each row the left button acts on fighter one and the
	/// right on fighter two.
	/// </summary>
	private void OnGUI()
	{
        if (GameManager.Instance.ShowDebugGUI)
        {
            GUILayout.BeginArea(new Rect(Screen.width - Screen.width / 4, 5, Screen.width / 4, Screen.height / 5));
            GUILayout.BeginVertical();


            GUILayout.BeginHorizontal("box");

            if (GUILayout.Button("Heal"))
            {
                // Restores full HP by setting it to totalHitPoints.
                fighters[0].HPNow = fighters[0].totalHitPoints();
            }

            if (GUILayout.Button("Heal"))
            {
                fighters[1].HPNow = fighters[1].totalHitPoints();
            }

            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal("box");

            // Sets HP to 1 rather than 0, so the button triggers no death check itself; the next
            // hit that lands is fatal.
            if (GUILayout.Button("Kill"))
            {
                fighters[0].HPNow = 1;
            }

            if (GUILayout.Button("Kill"))
            {
                fighters[1].HPNow = 1;
            }

            GUILayout.EndHorizontal();


            GUILayout.EndVertical();
            GUILayout.EndArea();
        }

		
	}
	
} // end class CombatRound
