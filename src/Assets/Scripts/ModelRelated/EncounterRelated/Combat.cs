/*
 * Runs one fight between the player and the Monster on this object, moving it through CombatPhase
 * values. Start links the two fighters as mutual opponents and fills empty skill slots with each
 * fighter's basic attack. When Update sees initBattle, it makes a CombatRound and shares it with
 * both fighters. After that round ends, EndCombatRound either returns to skill assignment or
 * starts the post-fight flow. Each frame, the two shadow transforms slide toward their fighter's
 * head.
 */
using UnityEngine;
using System.Collections;

public class Combat : Encounter {
	
		/// <summary>
		/// Only initBattle and battle are acted on here; other code must set assignSkills or
		/// initBattle to move the fight on.
		/// </summary>
		public CombatPhase combatPhase = CombatPhase.preEncounter;
		public SkillMin[] fighterOneSkills;
		public SkillMin[] fighterTwoSkills;
		UnityEngine.Texture2D[] skillConcealer;
		private CombatRound combatRound;
		private Transform playerShadow;
		private Transform monsterShadow;
	
		public GameManager manager;
	
		public enum CombatPhase {
			preEncounter,
			assignSkills,
			initBattle,
			battle,
			aftermath
		};
	
		public Combatant FighterOne {
			get { return fighterOne; }
			set { fighterOne = value; }
		}
	
		public Combatant FighterTwo {
			get { return fighterTwo; }
			set { fighterTwo = value; }
		}
	
		void Start () {
			// Start must run before Update, because Update reads fighterOne, fighterTwo and both
			// shadows every frame.
			manager = GameManager.Instance;
			fighterOne = manager.Player;
			fighterOne.resetIdle();
			fighterOneSkills = fighterOne.SkillSet;
			if (GetComponent<Monster>()) {
				fighterTwo = GetComponent<Monster>();
			}
			fighterTwoSkills = fighterTwo.SkillSet;
			SetOpponents();
			// Runs after both skill arrays are read, so null slots in either set are replaced
			// before any round uses them.
			CompleteTheSet();
			playerShadow = manager.PlayerShadow;
			monsterShadow = manager.MonsterShadow;
		}
	
		public void SetFighterOneSkills(SkillMin[] skillList){
			fighterOneSkills = skillList;
		}
	
		public void SetFighterTwoSkills(SkillMin[] skillList){
			fighterTwoSkills = skillList;
		}
	
		void Update () {
		
			if (combatPhase == CombatPhase.preEncounter) {
			}
		
			if (combatPhase == CombatPhase.assignSkills) {
			}
		
			// Fight runs for a single frame only, because the phase switches to battle straight
			// after.
			if (combatPhase == CombatPhase.initBattle) {
				Fight();
				combatPhase = CombatPhase.battle;
			}
		
			if (combatPhase == CombatPhase.aftermath) {
			}
		
			// Each shadow moves 20 units per second toward its fighter's head x. At 60 fps that is
			// about 0.33 units per frame, so it can step past the head and flip direction the next
			// frame.
			if (fighterOne.GetHead ().x < playerShadow.position.x) {
				playerShadow.Translate (-Vector3.right * Time.deltaTime * 20f);
			} 
			if (fighterOne.GetHead ().x > playerShadow.position.x) {
				playerShadow.Translate (Vector3.right * Time.deltaTime * 20f);
			}
			if (fighterTwo.GetHead ().x < monsterShadow.position.x) {
				monsterShadow.Translate (-Vector3.right * Time.deltaTime * 20f);
			}
			if (fighterTwo.GetHead ().x > monsterShadow.position.x) {
				monsterShadow.Translate (Vector3.right * Time.deltaTime * 20f);
			}

		}
	
		void SetOpponents() {
			fighterOne.SetOpponent(fighterTwo);
			fighterTwo.SetOpponent(fighterOne);
		}
	
		public void Fight() {
			// The null check stops a second CombatRound from being made while one exists;
			// EndCombatRound destroys it so the next Fight can make a new one.
			if (combatRound == null) {
				combatRound = (CombatRound) Instantiate(Resources.Load("CombatRound", typeof(CombatRound)));
				combatRound.combat = this;
				fighterOne.SetCombatRound(combatRound);
				fighterTwo.SetCombatRound(combatRound);
			}
		}
	
		public void EndCombatRound() {
			if (combatRound != null) {
				GameManager manager = GameManager.Instance;
			
				// Buffs get their end-turn check before the counters, mana and buff list are
				// cleared, so the check sees this round's values.
				combatRound.GetBimbo().EndTurnBuffCheck(fighterOne);
				combatRound.GetBimbo().EndTurnBuffCheck(fighterTwo);
				fighterOne.ResetBuffCounters();
				fighterTwo.ResetBuffCounters();
				fighterOne.manaUsed = 0;
				fighterTwo.manaUsed = 0;
				combatRound.GetBimbo().RemoveAllBuffs();
				Destroy (combatRound.gameObject);
				Destroy(combatRound);
				// The fight goes on only while both fighters have HP and the player has no
				// StayDead; otherwise it moves to the post-fight flow.
				if(fighterOne.HPNow > 0 && fighterTwo.HPNow > 0 && !fighterOne.GetComponent<StayDead>()){
					fighterOne.resetIdle();
					fighterTwo.resetIdle();
					combatPhase = CombatPhase.assignSkills;
					manager.ShowPreFightMenu();
					manager.FillEncounterName(GetComponent<Monster>().level.ToString() + " " + fighterTwo.name);
				} else {
					StartCoroutine(GetBackUp());
					manager.PostFightState.state = UIPostfightState.PostFightState.AfterBattle;
					// If Goblin Fight is done, bring back PostFightMenu
					if(PlayerPrefs.HasKey("Profile"+GameManager.Profile+"GoblinFightDone")){
						manager.ShowPostfightMenu();
					}
				}
			}
		}

		IEnumerator GetBackUp () {
			// Sets the "First Death" global only the first time. It then waits three seconds,
			// removes StayDead so the player can act again and resets idle one frame later.
			if (!GameManager.Instance.Globals.HasGlobal ("First Death")) {
				GameManager.Instance.Globals.SetGlobal ("First Death", "true");
			}
			yield return new WaitForSeconds (3);
			Destroy (fighterOne.GetComponent<StayDead>());
			yield return null;
			fighterOne.resetIdle();
			yield return null;
		}

		// Fills empty skill slots with the fighter's basic attack
		public void CompleteTheSet() {
			// Each null slot gets that fighter's autoHit, so a set with no chosen skills becomes
			// all basic attacks.
			for (int i = 0; i < fighterOneSkills.Length; i++) {
				if (fighterOneSkills[i] == null) {
					fighterOneSkills[i] = fighterOne.autoHit;
				}
			}
			for (int i = 0; i < fighterTwoSkills.Length; i++) {
				if (fighterTwoSkills[i] == null) {
					fighterTwoSkills[i] = fighterTwo.autoHit;
				}
			}
		}

		public void MakeElite() {
			Debug.Log("Monster should be elite. Not coded yet");
		}

		public CombatRound GetCombatRound() {
			return combatRound;
		}
	}
