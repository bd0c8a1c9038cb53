/*
 * Turns a dialogue or tutorial key into display text for the current language. Loca is the public
 * entry point: it calls the inherited GetLanguage and then passes the key to Tier2Loca. Tier2Loca
 * reads the inherited language field and picks a string through two nested switches, the outer one
 * on the exact key and the inner one on the language. The chosen text is returned exactly as
 * stored, with no formatting or substitution. An unknown key yields "Error!". A known key with no
 * text for the current language yields either a message naming the key or null, depending on the
 * block, and both cases write a line to the Unity log.
 */
using System;
using UnityEngine;

/// <summary>
/// Declares no fields of its own. The language value it reads and the GetLanguage call both come
/// from LocaHandler. Nothing is cached between calls: every Loca call repeats the whole lookup, so
/// a change to the language field shows up in the next result.
/// </summary>
public class DialogLoca : LocaHandler 
{
	/// <summary>
	/// Takes no arguments and adds nothing to construction. An instance is ready for Loca as soon
	/// as LocaHandler's own setup has run.
	/// </summary>
	public DialogLoca() {}
	
	/// <summary>
	/// Protected, so outside code reaches it only through Loca. A subclass that calls it directly
	/// skips GetLanguage and uses the language field as it currently stands. Keys match exactly, by
	/// ordinal and case-sensitive string equality, so "tutdialog1" or a key with a trailing space
	/// falls to the outer default. A null key also lands there, because a C# switch on a null
	/// string matches no string label.
	/// </summary>
	protected string Tier2Loca(string input)
	{
		// Stays null unless some case assigns it. Blocks whose inner default only logs leave it
		// untouched, and for those keys an unlisted language makes this method return null instead
		// of text.
		string output = null;
		
		// Every section has the same shape: an inner switch on the language assigns output, then a
		// break leaves this outer switch and control goes straight to the return. String case
		// labels must be distinct, so the order of the sections never changes which one matches.
		// The order only keeps related dialogue together for editing.
		switch(input)
		{
		// First of three introduction texts. Only Deutsch and English have a string here; every
		// other language value goes to the inner default. That default returns a message built
		// from the key, not null. For example, tutText1 with Dothraki sets output to 'tutText1'
		// not available in target language, logs that same string, and returns it.
		case "tutText1":
			// The language is read at call time, not captured when the object is built. When
			// called through Loca, this reads the field after GetLanguage has run; a direct call
			// uses whatever value was last stored.
			switch(this.language)
			{
			// Deutsch and English are the two language values that every key section in this
			// method handles. Adding a key means writing at least these two cases for it.
			case Language.Deutsch:
				output = "Die Mark Greifenfurt war in Aventurien als Bastion gegen düstere Gefahren bekannt, die aus der nordwestlich gelegenen Finsterkamm hervorkrochen. Einige Jahre konnte sich die Markgrafschaft von dem nicht enden wollenden Krieg gegen brutale Orkhorden erholen. Doch in letzter Zeit regte sich etwas. Reisende berichteten von Monsterüberfällen, Menschen verschwanden spurlos.";
				break;
			case Language.English:
				output = "The magravate Griffinsford was known in Aventuria as a bastion against dark forces threatening to descend from the nearby Shadowspires. After terrible war with the orcish horde, the margravate had precious years to recover and rebuild. But something is stirring in the Shadowspires. Travelers are whispering of monstrous attacks, and of people vanishing mysteriously.";
				break;
			// Catches every language value not listed above in this block, so a new enum value
			// never throws here; it just takes this path.
			default:
				// Both the assignment and the log happen on this one line. Because the message
				// becomes the return value, the player sees the key name where the dialogue would
				// be, rather than getting an empty or null result. Keys tutText1 through
				// tutDialog10 handle a missing language this way.
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			// This break ends the outer section; the break inside the inner switch ends only the
			// language switch. C# does not allow a switch section to fall through, so the method
			// would not compile without it.
			break;
		// Second introduction text. The German and English strings are independent literals:
		// editing one does not change the other, and a new language needs its own case in every
		// section where it should have text.
		case "tutText2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Die Stadt Greifenfurt traf es besonders hart. Die einstige Ruhe war nur ein Trugschluss und hatte sein wahres Gesicht enthüllt. Ein großangelegter Überfall des orkischen Heeres wurde auf die Stadt geführt. Doch dieses Mal hatten die Orks Verbündete... ";
				break;
			case Language.English:
				output = "Griffinsford was struck especially hard. The peace that was taken for granted was torn asunder and the forgotten danger unveiled. Scores of orcs swept into the city. And this time, they brought unexpected allies...";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// Third introduction text. It is handled the same way as the two before it, and an
		// unlisted language also gets the key message.
		case "tutText3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Berichten zufolge wurde Emily, die Tochter des Barons Tilldan Greifentreu, von einem Ritter in schwarzer Rüstung entführt. Die Greifenfurter sind panisch und verzweifelt, doch ein mutiger Mann nimmt die Verfolgung auf, fest entschlossen Emily zu retten und die Orks zurückzuschlagen.";
				break;
			case Language.English:
				output = "Witnesses speak of a knight in pitch black armor, disappearing into the night dragging a screaming Emily, the daughter of Baron Tilldan Griffontrue. The people of Griffinsford were in panic and fear. One brave man took up the chase, determined to save Emily and stave off the orc invaders.";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// Race prompt, the only key in the tutorial range with five language cases. Besides
		// Deutsch and English, it also answers Dothraki, Germanish and SwedishChef. Example:
		// tutRace with SwedishChef matches this section, takes the SwedishChef case, and returns
		// that string without writing anything to the log.
		case "tutRace":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wählt eure Rasse, Krieger!";
				break;
			case Language.English:
				output = "Name your race, hero!";
				break;
			// These three language values appear as cases only here and in the blocks from
			// TXT_EliteGegner_Dialog1 to TXT_Catacombs100_Dialog3. Everywhere else the same values
			// go to the inner default.
			case Language.Dothraki:
				output = "Okkae yer qoy qoyi, dothrak!";
				break;
			case Language.Germanish:
				output = "Picken whatis yer dood!";
				break;
			case Language.SwedishChef:
				output = "Neem yuur reece, hiruu!";
				break;
			// Reached only for a language value other than the five listed above. It still returns
			// the key message, because this block lies in the range whose default assigns output.
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// First numbered tutorial line. The digits are part of the string label and are never
		// parsed, so tutDialog1 and tutDialog10 are unrelated labels. A caller must pass the exact
		// text, including the number.
		case "tutDialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Was ist passiert? Wo bin ich?";
				break;
			case Language.English:
				output = "What happened? Where am I?";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// Handled like tutDialog1: two languages, and the message-returning default for anything
		// else.
		case "tutDialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				// Letters such as ü, ö and ß are literal characters in the source. The file must
				// stay in an encoding the compiler reads correctly, or these characters will
				// arrive changed in the returned text.
				output = "Ah gut, der Göttertrank hat gewirkt und Ihr seid am Leben. Ihr wurdet von einem Goblinspäher angegriffen und schwer verwundet! Praios sei Dank, dass ich Euch rechtzeitig gefunden habe, bevor der Scherge sein Werk vollenden konnte.";
				break;
			case Language.English:
				output = "Ah, good. The divine potion was effective, and you are yet alive. You were attacked and heavily wounded by a goblin! Praise Praios that I found you in time, before the beast could finish its foul work.";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// Two languages, each a separate literal. The speaker and wording can differ between the
		// German and English versions without any check tying them together.
		case "tutDialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Oh verdammt, der Goblin! Er hat die Tochter von Baron Greifentreu für seinen Meister entführt. Geht mir aus dem Weg, alter Mann! Ich muss ihm nach!";
				break;
			case Language.English:
				output = "Right, the goblin! He has taken the daughter of Baron Griffontrue hostage for his master. Step aside, old man! I must make haste!";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// Long strings like these are returned in one piece. Any wrapping or paging happens
		// wherever the caller displays them, not here.
		case "tutDialog4":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Nicht so schnell! Ich werde Euch nicht in den sicheren Tod laufen lassen. Ein Goblin kämpft niemals allein und seit dem Bündnis mit den Orks sind sie noch gefährlicher geworden. Wenn Ihr jetzt ohne Ausrüstung und Kampfausbildung losmarschiert, werden sie Euch einfach töten.";
				break;
			case Language.English:
				output = "Patience, young padded one. I will not allow you to run headlong into your own death. A goblin never moves alone. If you go on with no training or armor, then I will have revived you for naught.";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// The apostrophe inside the German text is an ordinary character in a double-quoted C#
		// string, so it needs no escaping.
		case "tutDialog5":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Und was soll ich Eurer Meinung nach machen? Ich sterbe lieber, als nur untätig herumzusitzen und Emily's Entführer entkommen zu lassen.";
				break;
			case Language.English:
				output = "Would you rather I sit idly by? I would rather die doing what is right than simply sit and allow that monster take Emily!";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// Two languages, with the message-returning default for the rest.
		case "tutDialog6":
			switch(this.language)
			{
			case Language.Deutsch:
				// Strings are returned verbatim, including the double space after the question
				// mark here and in the English line. Nothing in this method trims or normalises
				// whitespace.
				output = "Wie wäre es, wenn Ihr mein Schüler werdet?  Mir ist egal in welchem Stand Ihr geboren seid, wenn Ihr das Talent eines Ritters besitzt. Ich bilde Euch zu einem Elementarritter aus und wenn Ihr fleißig trainiert, werdet Ihr schon bald in der Lage sein, die Tochter des Barons zu befreien.";
				break;
			case Language.English:
				output = "Consider becoming my student. I care little for the standing of your birth, if you have the heart of a warrior. I will train you in the art of the elemental knights. If you are dutiful and pay attention,  you will be capable of saving the baron's daughter in no time.";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// Handled like the tutorial keys before it: German and English text, and otherwise the key
		// message.
		case "tutDialog7":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Elementarritter? Noch nie davon gehört. Ich weiß nicht, ob ich den Tugenden des Rittertums gewachsen bin, doch lasst uns gleich mit dem Training beginnen! Viel Zeit wird Emily nicht bleiben.";
				break;
			case Language.English:
				output = "Elemental knights? I've never heard of such an order. I do not know if I have what it takes for knighthood, but let us begin the training and see! Emily may have little time.";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// Gives the first menu instruction of the tutorial in both languages.
		case "tutDialog8":
			switch(this.language)
			{
			case Language.Deutsch:
				// The quoted 'Inventar' and its English counterpart are plain characters in the
				// sentence. No button label is looked up, so renaming a menu entry leaves this
				// text unchanged.
				output = "Die Elementarritter verbinden Astralmagie mit den Fähigkeiten eines Ritters. Nur wenige wissen über unsere mächtigen Kräfte. In dieser Notlage müssen wir schnell handeln und ein paar Jahre Knappschaft überspringen. Zuerst werden wir Euch mit der traditionellen Ausrüstung der Elementarritter ausstatten.  Wählt 'Inventar'!";
				break;
			case Language.English:
				output = "The Knights Elemental combine astral forces with the art of physical combat. It is a magic long forgotten by most. There is no time, and we must be fast. I fear we must skip several years of squirehood. First we will outfit you with the traditional armorments of the elemental knights. Choose your Inventory!";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// Still within the range whose default returns the key message, so an unlisted language
		// shows 'tutDialog9' not available in target language.
		case "tutDialog9":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Euer Schwert befindet sich bereits in der Auswahl. Auf der rechten Seite könnt Ihr Informationen über den ausgewählten Gegenstand erhalten. Rüstet die Waffe nun aus, indem Ihr 'Anlegen' wählt.";
				break;
			case Language.English:
				output = "Your sword is already selected. Above it, you can view information about the selected item. Equip your weapon, now, by choosing 'Equip'.";
				break;
			default:
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// Last key whose inner default stores the message in output. Keys after this one behave
		// differently when the language is not listed.
		case "tutDialog10":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Sehr gut! Das Abzeichen der Waffe befindet sich nun in dem Waffenslot. Jetzt legt die Rüstung an. Wählt dazu die Rüstung und zieht sie in die Mitte Eures Inventars, wo sich derzeitig Euer Schwert befindet.";
				break;
			case Language.English:
				output = "Well done! The weapon icon will now be displayed in your weapon slot. Now don the armor. Select it and drag it to the center of your inventory, where you sword is currently displayed.";
				break;
			default:
				// This is the final occurrence of the assign-and-log default; tutDialog11 switches
				// to a log-only default.
				output = "'"+input+"' not available in target language"; Debug.Log(output);
				break;
			}
			break;
		// From this key onward, the inner default only writes to the log and leaves output at its
		// initial null. Worked case: tutDialog11 with Germanish matches this section, finds no
		// Germanish case, logs 'tutDialog11' not available in target language, and Tier2Loca
		// returns null rather than that message.
		case "tutDialog11":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Habt Ihr bemerkt wie sich die Informationen im oberen Fenster geändert haben? Wie Ihr seht, erhöht der Brustpanzer sogar zwei Werte. Er erhöht Euren Rüstungswert gegen physische Angriffe und Eure Resistenz gegen Astralmagie.";
				break;
			case Language.English:
				output = "Did you notice the information in the upper area change? As you can see, the chest piece raises two attribues. It improves both your protection against physical attacks, as well as your resistance to astral magic.";
				break;
			default:
				// The log text is the same as in the earlier blocks, but the expression is passed
				// straight to Debug.Log and never stored, so it does not become the return value.
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// Two languages; any other language value logs and returns null.
		case "tutDialog12":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Kehrt zur Kampfvorbereitung zurück, indem Ihr den Pfeil oben links berührt.";
				break;
			case Language.English:
				output = "Return to the battle screen by touching the arrow in the upper corner.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// Same pattern: German and English text, and a log-only default.
		case "tutDialog13":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Bevor Ihr Euch in den Kampf stürzt, erhaltet Ihr eine magische Fähigkeit. Ihr werdet nun in die geheimen Techniken der Elementarritter eingeweiht. Um den Skill auszurüsten, wählt 'Fähigkeiten'.";
				break;
			case Language.English:
				output = "Before you lunge into battle, I will bestow on you a magical skill. With it, you may learn the secret arts of the Elementals. To equip it, choose 'Skills'.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// The two language versions are separate literals of different length. Their content is
		// not required to match sentence for sentence, and nothing here compares them.
		case "tutDialog14":
			switch(this.language)
			{
			case Language.Deutsch:
				// The German literal ends with a space, and that space is part of the returned
				// string, because nothing here trims the result.
				output = "Sehr gut. Beachtet, wie sich das Elementargeschoss nun im ersten Feld Eurer Skillliste befindet. Jedes Feld steht für einen Zug im Kampf. Da sich das Elementargeschoss im ersten Slot befindet, wird es im Kampf als erstes von sechs abwechselnden Zügen ausgeführt. ";
				break;
			case Language.English:
				output = "Very good. Notice that the Elemental Strike is now in the first of six skill slots. Each slot is one turn of combat. Since the skill is in this slot, it will be your first action once combat begins. Each round of combat consists of six turns of alternating attacks between you and your opponent.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// The number of areas appears as 30 in the German text and spelled out in the English
		// text. Both are literal text that this method never reads from game data, so changing the
		// area count means editing both strings by hand.
		case "tutDialog15":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ihr befindet Euch in der ersten Gegend des Waldes, indem es nur so von kleinen und angriffslustigen Kreaturen wimmelt. Euer Ziel wird es sein, Euch bis zur 30. Gegend durchzukämpfen.";
				break;
			case Language.English:
				output = "You are currently in the first area of the forest, which is crawling with little agressive creatures. Your objective will be to clear all thirty areas.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// Two languages and a log-only default, like the keys around it.
		case "tutDialog16":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Dort werde ich später die letzte Prüfung durchführen und Euch bei Erfolg feierlich zum Ritter schlagen. Jetzt aber zeigt mir, wie Ihr den ersten Gegner besiegt und wählt 'Kampf' aus.";
				break;
			case Language.English:
				output = "There, I will give you the final test and knight you upon your success. Now, show me how you best your first enemy. Choose 'Fight'!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// Short line handled like the longer ones: exact key match, then a language case,
		// otherwise null with a log entry.
		case "tutDialog17":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Das Elementargeschoss hat nicht funktioniert, Meister! Was habe ich falsch gemacht?";
				break;
			case Language.English:
				output = "The Elemental Strike did not work, Master! What went wrong?";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// The English and German versions give the explanation in different words. Each is
		// returned as written for its language.
		case "tutDialog18":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ihr seid noch nicht so geübt in Euren Fähigkeiten. Je mehr Abenteuerpunkte Ihr in Eure Fähigkeit investiert, desto wahrscheinlicher ist es, dass der Skill ausgeführt wird. Versucht es wieder, geht in Euch und beobachtet noch einmal genau Euren Skill!";
				break;
			case Language.English:
				output = "You are not yet practiced in it's use. The more adventure points you invest in a skill, the more likely it becomes, that the skill is successfull. I suggest you try again. This time, let go your conscious self, and act on instinct!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// German and English text; any other language logs and returns null.
		case "tutDialog19":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Sieg! Ich hab sogar etwas bei der toten Bestie gefunden!";
				break;
			case Language.English:
				output = "Victory! Look, I even found something of use on the body of the beast!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The blank line above this case is only layout. Case order does not affect matching.
		case "tutDialog20":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wie Ihr seht, macht Übung den Meister! Ihr findet Dukaten oder Gegenstände bei erledigten Feinden. Zusätzlich erhaltet Ihr Erfahrungspunkte, die Euch einem Stufenaufstieg näher bringen.";
				break;
			case Language.English:
				output = "As you see, practice makes perfect. You will often find ducats or items of use when defeating enemies. Additionally, you will earn experience to bring you closer to the next level.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// Two languages with the log-only default.
		case "tutDialog21":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Nach Eurem ersten Sieg habe ich Euch noch einmal geheilt, doch jetzt wird es richtig ernst. Ein Moskito, tückische Biester. Legt lieber zuerst Eure neue Ausrüstung an. Geht hierzu erneut in Euer Inventar.";
				break;
			case Language.English:
				output = "I have healed you just this once for your next encounter. Ah, a moskito. Pesky beasts! You had better equip yourself further. Return to the 'Inventory' menu.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// Same handling as tutDialog21: German or English text, otherwise null.
		case "tutDialog22":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Die Kapuze steigert Eure Klugheit. Klugheit erhöht den Schaden, den Ihr mit magischen Angriffen wie dem Elementargeschoss zufügt. Probiert es gleich an dem Moskito aus und verfolgt wie Euer Elementargeschoss mächtiger geworden ist.";
				break;
			case Language.English:
				output = "Your new hood raises your cleverness. Cleverness raises the damage you do with magical attacks, such as the Elemental Strike. Try it on, and witness the new might of your skill!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The trailing b is part of the label. Matching is exact, so tutDialog22b never answers a
		// request for tutDialog22, and tutDialog22 never answers this one.
		case "tutDialog22b":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Unten rechts könnt Ihr nun zwischen den Gegenständen auswählen, indem Ihr die Liste bewegt. Rüstet Euch erneut aus und stellt Euch noch einmal dem Gegner!";
				break;
			case Language.English:
				output = "To the bottom right you may scroll and select your items. Equip the hood and face your foe, youngling!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text; any other language logs and returns null.
		case "tutDialog23":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Uff, was war das? Das Vieh hat mich unterbrochen? Hey, das ist unfair!";
				break;
			case Language.English:
				output = "Ouch! What happened? It interrupted my skill! No fair!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two language cases and the log-only default.
		case "tutDialog24":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Tja, das war Pech. Der Moskito benutzt schon in der ersten Runde seinen Luftschuss und unterbricht damit magische Fähigkeiten. Aber nun habt Ihr die Gelegenheit Eure Strategie anzupassen, wählt dazu 'Fähigkeiten' aus.";
				break;
			case Language.English:
				output = "Remember this lesson. The moskito uses a windbreaker attack in its first turn, which interrupts magical attacks. You will have to adjust your strategy. Choose 'Skills'";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// Spelling differences between the two versions, such as Moskito in German, do not matter
		// here, because the key alone selects the section.
		case "tutDialog25":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Der Moskito konnte mit seinem Luftschuss magische Fähigkeiten unterbrechen. Deshalb wählt Ihr unten links den zweiten Slot aus, um das Elementargeschoss auf diesen Platz zuzuweisen.";
				break;
			case Language.English:
				output = "The Mosquito was able to interrupt your first skill using Windbreaker. This is why you must now select your second skill slot and assign Elemental Strike to it.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// Two languages; any other language logs and returns null.
		case "tutDialog26":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Das Elementargeschoss wird nun in der zweiten Runde ausgeführt. Der Slot für die erste Runde ist frei. Das bedeutet, dass Ihr in der ersten Runde einen einfachen Nahkampfangriff benutzen werdet. Greift nun den Moskito erneut an.";
				break;
			case Language.English:
				output = "The Elemental Strike will now be your second action of combat. Your first turn slot is empty, which means you will be performing a simple sword strike. Attack the mosquito once more!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// Returns the same German and English text as tutDialog39 further down. The two are
		// separate labels with their own literals, so editing this text does not change that case.
		case "tutDialog27":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Bei Praios, Ich fühle mich stärker! Was ist passiert?";
				break;
			case Language.English:
				output = "Praios! I feel stronger! What has happened?";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;	
			
		// The German string is character for character the same as the one under tutDialog40; the
		// English strings differ. Each key returns its own copy, so a change made here has to be
		// repeated there if both should stay the same.
		case "tutDialog28":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ihr hattet einen Stufenaufstieg, ich gratuliere! Alle Eure Attribute haben sich um einen Punkt verbessert, außerdem füllen sich eure Lebenspunkte und Astralpunkte (AsP) vollständig auf. Die Astralenergie nimmt bei jedem Einsatz einer Fähigkeit ab, also ist ein Stufenaufstieg sehr förderlich.";
				break;
			case Language.English:
				output = "You have received a level up. Congratulations! All of your attributes have increased by one, and your life and astral energy have been fully replenished. Your astral energy is used whenever you activate a skill. Increasing its pool is always beneficial.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text only; any other language logs and returns null.
		case "tutDialog29":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ihr habt nun mehr Gegenstände und Ihr könnt Euch durch die Liste unten rechts bewegen, um die neu gefundene Kapuze zu suchen. Stattdessen könnt Ihr aber auch einfach nach Kopfbedeckungen sortieren. Wählt jetzt einmal den Helmslot des Charakters aus.";
				break;
			case Language.English:
				output = "You have more items now, and can scroll through them using draggable icons on the bottom right. To narrow your search and find your hood, select the helm slot on your paperdoll.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Handled like the other tutorial keys in this range: two languages and a log-only
		// default.
		case "tutDialog31":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Gut, jetzt werden Euch nur die Gegenstände angezeigt, die in den Slot passen. Beachtet außerdem, dass Ihr die Veränderungen bei den Attributen farblich erkennen könnt. Entscheidet Euch für eine Kapuze und kehrt zur Kampfvorbereitung zurück.";
				break;
			case Language.English:
				output = "Now, only items that match the selected slot will be displayed. Also, note that the attribute changes done by new equipment are displayed in different colors to the right of the paperdoll. Now, choose a hood and return to the battle menu.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages; any other language logs and returns null.
		case "tutDialog32":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Eine große Spinne! Sie sind anfälliger gegen physischen Schaden als durch Magie. Die Biester tendieren außerdem dazu, sich eine Runde lang vor Euren physischen Angriffen zu schützen.";
				break;
			case Language.English:
				output = "A spider! They are more sensitive to physical damage than to magic. These beasts tend to pull themselves out of your reach for a turn to avoid your melee attacks.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The two versions explain the same mechanic in their own wording. Both are fixed text,
		// and nothing here reads enemy data.
		case "tutDialog33":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Habt Ihr Euch die Kampfrunde gemerkt? Die Monster wiederholen ihre Angriffsmuster, dass könnt Ihr zu Eurem Vorteil nutzen. Legt das Elementargeschoss auf den passenden Slot im Fähigkeitenfenster und durchbrecht die Verteidigung der Spinne.";
				break;
			case Language.English:
				output = "Did you note the turn of the spider's withdrawal? Monsters repeat their attack patterns. Use this to your advantage. Place your Elemental Strike in that skill slot of your skills menu to break through the spider's defenses.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text with the log-only default.
		case "tutDialog34":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Sehr gut, mein Schüler. Ihr habt schon viel gelernt. Es ist an der Zeit Euch das Verbessern Eurer Skills zu zeigen. Wählt dazu 'Fähigkeiten' aus.";
				break;
			case Language.English:
				output = "Well done, student. You have learned much in little time. You are ready to upgrade your skill crystal. To do this, choose 'Skills'.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The fourth skill level is mentioned only as text. This method does not check any skill
		// level.
		case "tutDialog35":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Sobald ein Skill die vierte und höchste Stufe erreicht hat, seht Ihr eine Auswahl an neuen Fähigkeiten, die Ihr aus dem Skilltree lernen könnt. Sucht Euch einen der mächtigeren Angriffe aus und wählt 'erlernen'.";
				break;
			case Language.English:
				output = "When a skill has reached the fourth and final level, you will see a selection of new available skills you can learn from the skill tree. Choose one of the mightier skills and select 'Learn'.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages; any other language logs and returns null.
		case "tutDialog36":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Mittels Abenteuerpunkten, die Ihr durch Stufenaufstiege steigert, lassen sich Eure Angriffe aufwerten. Verbessert jetzt Eure Fähigkeit!";
				break;
			case Language.English:
				output = "Using adventure points, which you receive on level up, you can improve your skills. Let's do that, now.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Same handling as the keys around it.
		case "tutDialog37":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Die weiteren Fähigkeiten, die Ihr erlernen könnt, verbleiben abgedunkelt in Eurem Skillinventar. Nach erneuten Stufenaufstiegen gewinnt Ihr weitere Abenteuerpunkte, die Ihr zum erlernen und verbessern der Fähigkeiten nutzen könnt.";
				break;
			case Language.English:
				output = "Further skills you can learn will be grayed out in your skill inventory. Upon level up you will receive more adventure points, with which you can improve existing skills and learn new ones.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text, and a log-only default.
		case "tutDialog38":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Beachtet, dass Ihr die Fähigkeiten nicht wahllos erwerben könnt. Wie sich ein Skill erlernen lässt, zeigt Euch der Skilltree, indem Ihr die Fähigkeiten anwählt und eine Vorschau begutachten könnt.";
				break;
			case Language.English:
				output = "Note that you cannot learn just any new skill. The skill tree maps the paths along which new skills can be acquired. You can select any item on the tree to get more information about it.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Like tutDialog22b, the b suffix is part of the exact label, and tutDialog38 and
		// tutDialog38b are matched independently.
		case "tutDialog38b":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Nun könnt Ihr Eure zwei Fähigkeiten beliebig auf die jeweiligen Slots setzen, bedenkt dabei aber die Konter der Gegner. Kehrt anschließend zur Kampfvorbereitung zurück.";
				break;
			case Language.English:
				output = "Now, you may assign your two skills to your combat turns. You are ready for full control of the skills menu. Return to the battle screen when you are ready.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Same German and English text as tutDialog27, stored separately under this key.
		case "tutDialog39":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Bei Praios, Ich fühle mich stärker! Was ist passiert?";
				break;
			case Language.English:
				output = "Praios! I feel stronger! What has happened?";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German text identical to tutDialog28 and English text slightly different; each key
		// returns only its own literal.
		case "tutDialog40":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ihr hattet einen Stufenaufstieg, ich gratuliere! Alle Eure Attribute haben sich um einen Punkt verbessert, außerdem füllen sich eure Lebenspunkte und Astralpunkte (AsP) vollständig auf. Die Astralenergie nimmt bei jedem Einsatz einer Fähigkeit ab, also ist ein Stufenaufstieg sehr förderlich.";
				break;
			case Language.English:
				output = "You have received a level up. Conga rats! All of your attributes have increased by one, and your life and astral energy have been fully replenished. Your astral energy is used wherever you activate a skill. Increasing its pool is always beneficial.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages; any other language logs and returns null.
		case "tutDialog41":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Oh und was ist das? Der Gegner hatte einen Diamanten bei sich!";
				break;
			case Language.English:
				output = "Hey, look at this! It dropped a diamond, too!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text with the log-only default.
		case "tutDialog42":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ihr habt Glück! Gegner lassen nur selten Diamanten fallen. Damit könnt Ihr mächtige Tränke auf dem Marktplatz erwerben. Hm, wir sollten uns für heute nach Greifenfurt zurückziehen. Ihr seht mitgenommen aus.";
				break;
			case Language.English:
				output = "You are very fortunate. Monsters do not carry these often. With diamonds, you can purchase mighty potions in the market. Hmm, we should return to Griffinsford. You look exhausted.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Short reply line, handled the same way as the longer texts.
		case "tutDialog43":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Aber Emily braucht mich... Ich kann sicher noch etwas weitermachen!";
				break;
			case Language.English:
				output = "But, Emily needs me... I'm sure I can go on!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The German and English versions state different details about what happens on defeat.
		// Each is returned unchanged for its own language.
		case "tutDialog44":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Habt Geduld, Bursche! Ein Rückzug ist keine Schande. Wenn Ihr jetzt weiterkämpft, würdet Ihr irgendwann besiegt werden. Doch in der Stadt werden Eure Lebenspunkte geheilt und auch Eure neuen Gegenstände gesichert.";
				break;
			case Language.English:
				output = "Nonsense! There is no shame in retreat, and you will do your Emily no service in your state. If you are defeated in a dungeon, you will lose anything you found and be forced to start anew. The city will heal your wounds, and the gear you have found will be safe.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Keys from here use a TXT_ prefix with _DialogN endings. They are matched exactly and by
		// case like the tut keys, so TXT_stadt_Dialog1 with a lower-case s would fall to the outer
		// default and return "Error!".
		case "TXT_Stadt_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Guten Morgen, Schüler. Bevor wir erneut aufbrechen, sollten wir uns zunächst ausrüsten. Lasst uns zum Marktplatz gehen.";
				break;
			case Language.English:
				output = "Good morning, young student. Before we set off again, you should see an outfitter. I advise you to seek out the market right away.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages; any other language logs and returns null.
		case "TXT_Stadt_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Uff... Ich hatte grausame Albträume, aber ich glaube, mir geht es schon besser. Ich sollte nun wirklich losziehen und die letzten Prüfungen schaffen, die Ihr mir aufgestellt habt.";
				break;
			case Language.English:
				output = "Argh... I had terrible nightmares, but I do feel better. I really should get going and work on passing that final test you mentioned.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text with the log-only default.
		case "TXT_Stadt_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ja, ich verstehe Eure Ungeduld. Wenn Ihr Euch auf dem Marktplatz ausrüstet, werde ich Euch noch einen Trank schenken. Zum Glück wurde der Handel in Greifenfurt nach dem Angriff der Schwarzpelze nicht gänzlich aufgegeben.";
				break;
			case Language.English:
				output = "Yes, yes. So young and hasty you are. When you are finished equipping yourself at the market, I will give you an additional potion. We are fortunate trade has not stopped entirely after the recent attack.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The note about travel costing ducats is text only. No cost is calculated or checked
		// here.
		case "TXT_Abenteuer_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Eure Freundin wird irgendwo in der Markgrafschaft verschleppt worden sein, vielleicht sogar bis in die Finsterkamm. Zuerst sollten wir jedoch die Prüfung zu Ende führen und wandern somit zurück in den Reichsforst. Wählt 'Aufbrechen'. Reisen kostet Euch dabei immer einige Dukaten.";
				break;
			case Language.English:
				output = "Your Emily will have been taken somewhere in the margravate, maybe even to the Shadowspires. First, you should focus on completing your trial and training. For that, you shall enter the Realmswood. Select 'Embark'. Be aware that travel will always cost you a few ducats.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages; any other language logs and returns null.
		case "TXT_Marktplatz_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Mit Dukaten könnt Ihr Ausrüstung von unterschiedlicher Qualität kaufen. Magische Tränke sind jedoch sehr begehrt und benötigen wertvolle Diamanten. Hier habt Ihr noch einige Diamanten, holt Euch davon einen großen Heiltrank. Wählt dazu den großen Heiltrank aus und kauft ihn.";
				break;
			case Language.English:
				output = "Ducats let you purchase equipment of varying quality. To obtain objects of true might, like potions, only diamonds will do. Take these diamonds and purchase for yourself a large healing potion. Go on.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The quoted 'Inventar' and 'Inventory' are part of the sentence, not references to menu
		// labels.
		case "TXT_Marktplatz_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wenn Ihr sonst noch etwas findet was Euch gefällt, könnt Ihr es direkt kaufen, sofern Ihr genug Dukaten oder Diamanten habt. Vergesst auch nicht Eure überflüssigen Gegenstände zu verkaufen. Wählt dazu 'Inventar' und verkauft den passenden Gegenstand.";
				break;
			case Language.English:
				output = "If you find anything else you like, you may purchase it directly while you carry enough ducats or diamonds. Do not forget to sell items you no longer need. To do this, choose 'Inventory' and use the 'Sell' option.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
		// German and English text with the log-only default.
		case "TXT_Ebene5_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wir sollten uns beeilen, Meister. Wer weiß, was sie Emily schon alles angetan haben. Dieser dunkle Ritter, der sie entführte, ist hoffentlich kein Barbar, wie die Orks...";
				break;
			case Language.English:
				output = "We should hurry, Master. Who knows what horrors Emily must burden at this very moment! The dark knight who took her might be worse than even the orcs he leads...";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages; any other language logs and returns null.
		case "TXT_Ebene5_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wir sollten davon ausgehen, dass sie Lösegeld bei Baron Greifentreu erpressen wollen. Ihr dürft jetzt nicht überhastet im Kampf sein. Es ist wichtig, dass Ihr die Prüfung bis zum Ende des Waldes durchführt.";
				break;
			case Language.English:
				output = "We should assume that a ransom will be demanded of Baron Griffontrue. It is vital that you do not act of haste. Proceed through the Realmswood and complete your trial.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Handled like the other TXT_ keys: exact key match, two languages, otherwise null.
		case "TXT_Diamantshop_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Für Diamanten müsst Ihr etwas Geld investieren, aber denkt daran: Wenn Ihr nur einen Kauf tätigt, egal welcher Art, dann werdet Ihr feierlich zum Goldmember ernannt.";
				break;
			case Language.English:
				output = "More diamonds require you to invest a little real money. But, remember: Even a single purchase elevates you to Gold Member status for all time!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Short reply with German and English cases only.
		case "TXT_Diamantshop_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Hört sich ja schon fast adelig an... Habe ich dadurch einen Vorteil?";
				break;
			case Language.English:
				output = "Sounds pretty noble! What do I get out of that?";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The promised benefit is described only as text. This method takes no part in any loot
		// calculation.
		case "TXT_Diamantshop_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Krieger mit dem Titel eines Goldmembers sind von den zwölf Göttern gesegnet und erhalten bessere Chancen auf hochwertige Ware, wenn Gegenstände von Monstern oder Schatzkisten geplündert werden.";
				break;
			case Language.English:
				output = "Knights with Gold Membership are blessed by the twelve gods and will always have a higher chance of higher-grade drops from monsters and random treasure chests.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages; any other language logs and returns null.
		case "TXT_Bossgegner1_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Da seid Ihr ja endlich. Das ist Euer erster Bossgegner, eine ekelhafte Riesenspinne. Sie wird Euch mit Giftattacken nur so bombadieren, also bleibt wachsam!";
				break;
			case Language.English:
				output = "You're finally here. This is your first boss opponent; a vile giant spider. It will strike you with poison, so be wary!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text with the log-only default.
		case "TXT_Bossgegner1_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Was passiert, wenn ich versagen sollte?";
				break;
			case Language.English:
				output = "What happens if I fail?";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The English version mentions diamonds where the German mentions only ducats. Each string
		// is returned as written for its language.
		case "TXT_Bossgegner1_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Solltet Ihr sterben, werdet Ihr Euch geheilt in der Stadt wiederfinden. Falls Ihr keine Goblinversicherung besitzt, verliert Ihr sämtliche Items, die Ihr in diesem Versuch geplündert habt. Gekaufte Gegenstände sind davon nicht betroffen, genauso wie geplünderte Dukaten.";
				break;
			case Language.English:
				output = "Should you suffer defeat, you will find yourself healed and well back in Griffinsford. If you do not have goblin insurance, you will lose all items you may have looted during your current dungeon excursion. Purchased items are unaffected, as well as looted ducats and diamonds.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages; any other language logs and returns null.
		case "TXT_Bossgegner1_Dialog4":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wenn Ihr euch noch nicht stark genug fühlt, dann selektiert die Flucht. So behaltet Ihr alle Gegenstände und könnt Euch in der Stadt ausrüsten. Wählt, doch wählt weise, Bursche!";
				break;
			case Language.English:
				output = "If you fear you are not strong enough, then retreat. You will keep all your spoils and have a chance to re-outfit in town. Choose, but choose well, young Elemental Knight.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text with the log-only default.
		case "TXT_Bossgegner1tot_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ich bin beeindruckt. Diese Riesenspinne war schon ein anderes Kaliber als so ein Moskito. Denkt daran Eure gewonnenen Abenteuerpunkte in verbesserte Fähigkeiten umzumünzen.";
				break;
			case Language.English:
				output = "I am impressed. Such a spider is much tougher game than a simple mosquito. You have come a long way, and have a new skill crystal to show for it. Remember to equip it, lest it be wasted.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages; any other language logs and returns null.
		case "TXT_Bossgegner1tot_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wird gemacht, Meister! So langsam bin ich den Kampf gewohnt. Rondra scheint mir wohlgesonnen zu sein.";
				break;
			case Language.English:
				output = "Count on it, Master. I'm starting to grow accustomed to battle. Rondra looks favorably upon me.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Handled like the other boss-related keys: two languages, otherwise null.
		case "TXT_Bossgegner1tot_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Nach jedem Bossgegner steigen jedoch die Kräfte der Monster deutlich an. Also seit gewappnet, geht zur Not zurück nach Greifenfurt und rüstet Euch aus!";
				break;
			case Language.English:
				output = "Know that after a boss, monsters become noticeably stronger. So, be prepared, and return to Griffinsford whenever you feel ill-equipped.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Area 30 is literal text, matching the area count given in tutDialog15 only because both
		// were written the same way.
		case "TXT_Bossgegner2_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wie ich sehe, seid Ihr stärker und erfahrender geworden. Ganz am Ende auf Ebene 30 wird die finale Prüfung auf Euch warten. Mal sehen ob Ihr es bis dahin schafft.";
				break;
			case Language.English:
				output = "I see you have become stronger and more experienced. At the end of area 30 your final trial awaits. Let us see if you make it that far!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text with the log-only default.
		case "TXT_Bossgegner3_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Endlich habe ich die letzte Ebene dieses Waldes erreicht. Ich bin bereit für die finale Prüfung.";
				break;
			case Language.English:
				output = "Finally! The last region of Realmswood. I am ready for the final trial!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages; any other language logs and returns null.
		case "TXT_Bossgegner3_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Seit gegrüßt, junger Schüler. Wenn ihr es schafft mich zu bezwingen, dann seid Ihr bereit für die gefählichsten Abenteuer und Ihr werdet zum Ritter geschlagen.";
				break;
			case Language.English:
				output = "Welcome, young student. If you can defeat me, then you are ready for truly dangerous adventures, and may officially call yourself Elemental Knight.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Short line handled the same way as the longer ones.
		case "TXT_Bossgegner3_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wie soll ich gegen Euch antreten? Kämpfen wir bis zum bitteren Ende?";
				break;
			case Language.English:
				output = "What will it be? To the death?";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text with the log-only default.
		case "TXT_Bossgegner3_Dialog4":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Keine Sorge, ich verkrafte ein paar harte Schläge. Doch wenn Ihr mich nicht bezwingt, denkt daran, dass Eure neuen geplünderten Gegenstände verloren sind. Noch habt Ihr die Möglichkeit umzukehren!";
				break;
			case Language.English:
				output = "Do not worry. I can handle a few sword strikes. Remember that, should I win, you will be returned to town and lose your current loot. You still have time to retreat.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Last key before the blocks that answer five languages. Here an unlisted language still
		// logs and returns null.
		case "TXT_Bossgegner3tot_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Bei Praios, Ihr konntet mich bezwingen. Damit habt Ihr die erteilte Prüfung erfolgreich absolviert. Hiermit ernenne ich Euch offiziell zu einem Elementarritter. Tragt diesen Titel mit Stolz und zeigt den Orks aus welchem Holz Ihr jetzt geschnitzt seid!";
				break;
			case Language.English:
				output = "Praise Praios! You were able to defeat me. Thus, you have completed your training. I hereby name you a true Elemental Knight. Wear your title proudly, and show those orcs what it means to face one of our order!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// From this key through TXT_Catacombs100_Dialog3, every section answers all five language
		// values named in this file. Dothraki, Germanish and SwedishChef each get one fixed short
		// string, the same in every such section. For example, TXT_EliteGegner_Dialog1 and
		// TXT_Cave_Dialog1 return the same text for Dothraki.
		case "TXT_EliteGegner_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Irgendwas ist an dem Gegner anders als sonst. Hm...";
				break;
			case Language.English:
				output = "Something is different about this monster.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				// Fixed string that does not depend on the key. The same literal is repeated in
				// each five-language section, so changing it means editing every copy.
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			// With five languages covered, only a language value other than those five reaches
			// this default, and it logs and returns null.
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Same five-language layout as the previous key. German and English carry the real text.
		case "TXT_EliteGegner_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Das ist ein Elite Gegner! Solche Feinde sind stärker und nutzen zahlreiche Fähigkeiten!";
				break;
			case Language.English:
				output = "Before you stands an elite monster. Elite enemies are stronger and have more skills than their usual counterparts.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The three extra languages return their fixed strings here too.
		case "TXT_EliteGegner_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Uff, das klingt nach einer Herausforderung. Hab ich auch irgendwas davon, wenn ich mich diesem mächtigen Gegner stelle?";
				break;
			case Language.English:
				output = "Sounds like a challenge. Are there advantages to facing this kind of enemy?";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English explain the retreat rule in different words. The extra languages get
		// the same fixed strings as before.
		case "TXT_EliteGegner_Dialog4":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "In der Tat! Elite Gegner lassen bessere Gegenstände zurück. Natürlich könnt Ihr auch flüchten, um Eure neue Ausrüstung in dem aktuellen Versuch zu schützen, doch dann müsst Ihr das Abenteuer auf Ebene 1 erneut beginnen.";
				break;
			case Language.English:
				output = "Indeed! Elite monsters carry loot of higher value. Getting your hands dirty here could very well pay off. Of course, you can always play it safe and retreat for now, but you will start at the beginning of the dungeon when you reenter.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Five languages. The quoted 'Rückzug' and 'Retreat' are part of the sentence and are not
		// checked against any button label.
		case "TXT_HP_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Erinnert Ihr Euch an den Trank, den ich Euch gegeben habe? Wenn Ihr ihn nicht unnötiger Weise verschwendet habt, wäre jetzt die Zeit gekommen, um den Trank zu benutzen. Ihr könnt natürlich auch in die Stadt zurückkehren, um Euch zu erholen und neu auszurüsten. Dazu wählt 'Rückzug' aus.";
				break;
			case Language.English:
				output = "Do you remember the potion I gave you? If you have not wasted it, this would be a good time to make us of it. You can also return to town to heal and prepare. To do this, choose 'Retreat'.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Five-language section; the quoted 'Handeln' and 'Trade' are plain text.
		case "TXT_Goblinhaendler_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ah, wenn Ihr auf Goblinhändler trefft, habt Ihr die einzigartige Möglichkeit, auch während eines Abenteuers, Ausrüstung zu kaufen und zu verkaufen. Wählt dazu einfach 'Handeln' aus.";
				break;
			case Language.English:
				output = "Meeting a goblin merchant allows you the opportunity to buy and sell items. To do so, choose 'Trade'.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English carry the text, and the three extra languages return their shared
		// fixed strings.
		case "TXT_Schatzkiste_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Das nenne ich einen stolzen Fund! Nur selten werdet Ihr Schatzkisten finden. Ähnlich wie bei Elite- und Bossgegnern lassen sich hier wertvollere Gegenstände und Tränke plündern.";
				break;
			case Language.English:
				output = "A proud find! You will find chests from time to time. Like elite monsters and bosses, they can yield valuable loot.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Saying that the player was healed is text only. This method performs no healing.
		case "TXT_Heilbrunnen_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Praios sei Dank! Nur selten lassen sich die Heilbrunnen auf den Ebenen finden. Doch heute ist Euer Glückstag, junger Schüler. Ihr seid vollständig geheilt worden.";
				break;
			case Language.English:
				output = "Praise Praios! It is rare to stumble upon such a relic of old magic. It seems to be your lucky day, young student. You have been fully healed!";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Five-language section. Its default is reached only by a language value outside the five
		// listed.
		case "TXT_tot_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Da habt Ihr Euch wohl ein wenig überschätzt. Denkt daran, auch so eine Situation ist kein Beinbruch. Immerhin bleiben Euch Eure Dukaten und Ihr seid mächtiger geworden. Ihr könnt auch eine Goblinversicherung auf dem Marktplatz kaufen, dann werden Eure Gegenstände für den aktuellen Versuch gesichert.";
				break;
			case Language.English:
				output = "It seems you have overestimated yourself. Now, you have lost every item you picked up on your trip. But, at least you still have the ducats, not to mention the experience you earned. Not a victory, yet not truly a setback. You could purchase goblin insurance from the market in town to prevent future item loss.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text, with the shared fixed strings for the other three languages.
		case "TXT_tot_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Indem Ihr weitere Stufen aufsteigt, neue Gegenstände kauft und Fähigkeiten verbessert, werdet Ihr immer tiefer in die Verliese und Höhlen von Aventurien eintauchen. Eines Tages werdet Ihr dann auch den Entführer Eurer Freundin bezwingen können.";
				break;
			case Language.English:
				output = "By gaining levels and acquiring and upgrading skills, you will be able to delve deeper into more dangerous territory. One day, you will be able to defeat even the mightiest of bosses and rescue your maiden!";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Five languages. Whether the cave is unlocked is decided elsewhere; this method only
		// returns the announcement text.
		case "TXT_Cave_Aktiv":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ihr habt genügend Erfahrung gesammelt, um nun auch die Kristallhöhle aufsuchen zu können. Denkt daran, dass Ihr in der Höhle auf wesentlich stärkere Gegner treffen werdet.";
				break;
			case Language.English:
				output = "You have earned enough experience to safely visit the Crystal Cavern. Keep in mind that the monsters you encounter there will be signifigantly stronger.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The count of 60 levels is literal text in both languages and is not read from any
		// dungeon data.
		case "TXT_Cave_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Die Kristallhöhle hat es in sich. Seid Ihr bereit für die 60 tiefen Ebenen? Ein langer Weg erwartet Euch.";
				break;
			case Language.English:
				output = "Crystal Cavern is a dungeon to be reckoned with. Are you prepared for 60 new zones of danger?";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Short reply with all five language cases.
		case "TXT_Cave_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ich denke schon. Die vielen Kämpfe haben mich zu einem versierten Krieger gemacht.";
				break;
			case Language.English:
				output = "I believe so. All this fighting has made me quite battle-hardened.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text, with the shared fixed strings for the other three.
		case "TXT_Cave_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Davon bin ich auch langsam überzeugt. Diese Höhlen werdet Ihr allein erforschen müssen. Also vergesst nie hin und wieder nach Greifenfurt zurückzukehren, wenn es zu brenzlig wird.";
				break;
			case Language.English:
				output = "Of this, I am convinced. Which is good, as you will have to explore the caves alone. Remember, student, to play it safe and return to Griffinsford before you are defeated.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Five-language section; the rewards mentioned are text only.
		case "TXT_Cave_Dialog4":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Gerüchte besagen, dass sich hier der Anführer der Goblins und enger Verbündeter des dunklen Ritters versteckt hält. Wenn Ihr ihn besiegen könnnt, warten sicher noch zusätzliche Diamanten auf Euch als Belohnung.";
				break;
			case Language.English:
				output = "Rumor has it that the leader of the goblins is a close ally to the black knight. Defeat him, and you will surely gain additional diamonds and be closer to saving Emily.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Five-language section. German and English carry the text.
		case "TXT_Cave60_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wer ist dieser Wurm, der es wagt meine Männer im Alleingang anzugreifen?";
				break;
			case Language.English:
				output = "Who is this worm, who dares challenge my men alone?";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Short line with all five language cases.
		case "TXT_Cave60_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Lasst Emily frei oder Euer Ende wird kommen!";
				break;
			case Language.English:
				output = "Release Emily, or this will be the end of you!";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Five languages; the named place appears as literal text in both main versions.
		case "TXT_Cave60_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Hah, mutiger, kleiner Wicht! Ich bin Sargul, der baldige Herrscher der Markgrafschaft Greifenfurt. Ich warte im dunklen Turm auf Dich, wenn Du es bis dahin schaffst. Deine Freundin ist solange in guten Händen. Hahaha!";
				break;
			case Language.English:
				output = "Hah! Brave little worm. I am Sargul, future lord of the magravate Griffinsford. I shall await your arrival in Dark Tower, if you even make it that far. Your little girlfriend will be in good hands until then. Hahaha!";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Last of the TXT_Cave60 keys, still with the shared fixed strings for the extra
		// languages.
		case "TXT_Cave60_Dialog4":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Argh, rührt sie ja nicht an! Verdammt seid Ihr! Ich werde euch holen, hört Ihr mich, Sargul?";
				break;
			case Language.English:
				output = "Argh! Do not dare touch her! Damn you! I will catch you, do you hear me, Sargul?";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;	
			
		// Five-language section. Whether the tower is unlocked is not checked here.
		case "TXT_Catacombsaktiv_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Bei den Zwölfen, Ihr habt Euch schön gemacht, Elementarritter. Ich wollte Euch nur Bescheid geben, dass Ihr jetzt genügend Erfahrung besitzt, um nun den dunklen Turm in der Finsterkamm besuchen zu können.";
				break;
			case Language.English:
				output = "By the Twelve! Truly, my pupil has come a long way. I have come to advise that you now have enough experience to venture into Dark Tower and hope to live.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text, with the shared fixed strings for the other three languages.
		case "TXT_Catacombsaktiv_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Ah Meister, gut, dass Ihr noch da seid! Werde ich dort Emily finden können? Ich bete dafür, dass sie noch lebt!";
				break;
			case Language.English:
				output = "Master! I am glad to see you well. Will I find Emily there? I pray she yet lives!";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The two main versions give different reasons in their text. Each is returned unchanged
		// for its language.
		case "TXT_Catacombsaktiv_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "In der Finsterkamm haben sich die Schwarzpelze versammelt, deshalb ist die Wahrscheinlichkeit hoch! Deshalb rüstet Euch mit qualitativ hochwertigen Waffen und Tränken aus. Ihr werdet sie benötigen!";
				break;
			case Language.English:
				output = "The orcs have gather in the Shadowspires. If she were dead, they could not group so closely. Equip your best gear and potions, for, you will need them!";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The count of 100 levels is literal text in both languages.
		case "TXT_Catacombs_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Die Legenden erzählen von einem Turm, der ganze 100 Ebenen hoch ist. Das wird ein hartes Stück Arbeit. Nur die stärksten Helden werden die höchsten Ebenen des Turms erreichen können.";
				break;
			case Language.English:
				output = "Legend tells of a tower a hundred stories high. This will be quite the challenge, and a long journey upward. Only the bravest and most diligent knight will make it to the top.";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Five-language section with German and English text.
		case "TXT_Catacombs_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Eine Herausforderung die mich nur noch mehr anspornt. Ich werde Sargul und seine feigen Orks herausfordern!";
				break;
			case Language.English:
				output = "Such challenge only goads me further. I will stand against Sargul and his minions, and be the victor!";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text, with the shared fixed strings for the other three.
		case "TXT_Catacombs_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Meine alten Knochen würden diese Kraftanstrengung nicht mehr mitmachen. Ihr seid auf Euch allein gestellt, Elementarritter. Bringt Eure Freundin gesund nach Greifenfurt zurück!";
				break;
			case Language.English:
				output = "I fear my old bones will not permit such a climb. You are on your own, once more. Bring the girl back in one piece!";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Five-language section; the short line is returned as written.
		case "TXT_Catacombs100_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Oh, bei den zwölf Göttern! Seid Ihr es wirklich, mein Held?";
				break;
			case Language.English:
				output = "By the twelve gods! Is that really you, my hero?";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English text, with the shared fixed strings for the other three languages.
		case "TXT_Catacombs100_Dialog2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Emily, Ihr lebt. Wie schön es ist Euer Gesicht zu erblicken. Was hat Euch Sargul angetan?";
				break;
			case Language.English:
				output = "Emily! You live, still! How relieved I am to see your face. What has Sargul done to you?";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Last key that answers all five language values. The key right after it goes back to two.
		case "TXT_Catacombs100_Dialog3":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Schweigt! Wie Ihr seht, habe ich mein Versprechen gehalten und auf Euch gewartet. Ihr habt euch den Respekt verdient, Elementarritter genannt zu werden. Vor vielen Jahren wurde auch mir die Ehre zuteil bis ich begriff, dass für mich ein anderer Weg mein Schicksal war. Wenn Ihr verliert, ist das junge Ding mein.";
				break;
			case Language.English:
				output = "Silence! As you see, I have kept my promise and awaited your arrival with diminishing patience. You are indeed worthy to call yourself Elemental Knight. Many years ago, that honor was mine, as well, until I realized fate had greater things in store for me. Lose to me, and the girl is mine!";
				break;
				
			/* Easter Eggs! */
			case Language.SwedishChef:
				output = "Errur!";
				break;
			case Language.Dothraki:
				output = "Ojil!";
				break;
			case Language.Germanish:
				output = "Duhmkoff!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Back to two languages. Dothraki, Germanish and SwedishChef log and return null here,
		// even though the section just before this one returns the fixed strings for them.
		case "TXT_Catacombs100_Dialog4":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Wenn ich verliere... Ich bin nicht hundert Stockwerke geklettert, um jetzt noch besiegt zu werden. Eure Schergen waren mächtig, doch mit jedem Sieg, bin ich stärker geworden!";
				break;
			case Language.English:
				output = "Lose to you? I did not climb a hundred levels just to be defeated now! Your minions were mighty, but every victory over them made me mightier.";
				break;
				
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// German and English only; any other language logs and returns null.
		case "TXT_Catacombs100_Bossdown1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Rondra sei gedankt, mein Held! Ihr habt es wirklich vollbracht. Ich bin so geschwächt und kann mich kaum auf den Beinen halten. Ich danke Euch für die Rettung, Liebster!";
				break;
			case Language.English:
				output = "My hero! You did it! You saved me! I can't believe how strong you've become. You became a mighty Knight, all for me! Help me home, darling! I am weak.";
				break;
				
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Two languages with the log-only default.
		case "TXT_Catacombs100_Bossdown2":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Dann trage ich Euch die hundert Stockwerke hinunter. Kommt in meine Arme, Emily. Ich bringe Euch zurück zu Eurem Vater, Baron Greifentreu! Gemeinsam werden wir Greifenfurt zu alter Pracht zurückführen.";
				break;
			case Language.English:
				output = "Then I will carry you down a hundred flights. Come into my arms, Emily. I'll take you back to your father, Baron Griffontrue! Together, we will work to restore Griffinsford.";
				break;
				
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// One of three race variants that share a sentence frame and differ in who is described. A
		// caller passes one of the three exact keys; any other suffix reaches the outer default
		// and returns "Error!".
		case "tut3b_human":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Der besagte Mensch, Einwohner von Greifenfurt, wanderte in die Gegend des Reichsforst, wo er die entführte Tochter des Barons vermutete. Doch plötzlich gerät er in einen Hinterhalt feiger Goblins.";
				break;
			case Language.English:
				output = "The young man, resident of Griffinsford, ventured into the Realmswood, where he suspected to find the Baron's daughter and her captors, when he was ambushed by goblins.";
				break;
				
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Same frame as tut3b_human, with its own German and English text.
		case "tut3b_elf":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Der besagte Elf, gern gesehender Jäger in Greifenfurt, wanderte in die Gegend des Reichsforst, wo er die entführte Tochter des Barons vermutete. Doch plötzlich gerät er in einen Hinterhalt feiger Goblins.";
				break;
			case Language.English:
				output = "The young elf, hunter and trader to Griffinsford, ventured into the Realmswood, where he suspected to find the Baron's daughter and her captors, when he was ambushed by goblins.";
				break;
				
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Both texts returned for this key describe a dwarf, despite the undead suffix. Only the
		// exact key string decides which section answers.
		case "tut3b_undead":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Der besagte Zwerg, gelernter Geode und Händler aus Greifenfurt, wanderte in die Gegend des Reichsforst, wo er die entführte Tochter des Barons vermutete. Doch plötzlich gerät er in einen Hinterhalt feiger Goblins.";
				break;
			case Language.English:
				output = "The young dwarf, learned geode and tradesman to Griffinsford, ventured into the Realmswood, where he suspected to find the Baron's daughter and her captors, when he was ambushed by goblins.";
				break;
				
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The potion and diamond details are text only. This method does not check astral energy
		// or prices.
		case "TXT_MP_Dialog1":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Eure Astralenergie ist sehr knapp geworden. Ihr werdet Probleme bekommen Skills ausführen zu können. Kauft Euch dringend neue Astraltränke beim Händler gegen Diamanten. Die Diamanten findet Ihr manchmal auf Reisen oder Ihr könnt sie durch das Meistern der Herausforderungen als Belohnung erhalten.";
				break;
			case Language.English:
				output = "You're low on astral power and you may not be able to use your skills. The marketplace has astral potions available to sell for diamonds, which can be found randomly in dungeons and be awarded for achievements.";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// The ten-level figure appears only in the text. No level comparison happens in this
		// method.
		case "TXT_ZuStark":
			switch(this.language)
			{
			case Language.Deutsch:
				output = "Schüler, ich sollte Euch sagen, dass Gegner, die 10 Stufen niedriger sind als Eure Level keine Erfahrung mehr bringen. Sucht Euch stärkere Herausforderungen!";
				break;
			case Language.English:
				output = "Student, I should tell you that opponents 10 levels below your own will not earn you any further experience. Seek more challenging combatants!";
				break;
			default:
				Debug.Log("'"+input+"' not available in target language");
				break;
			}
			break;
			
		// Handles every key with no label, including empty strings and null. This default always
		// assigns output. Example: input tutDialog99 returns "Error!" and logs No translation
		// available for 'tutDialog99'; a null key logs No translation available for '' because
		// null concatenates as an empty string.
		default:
			// The log message here differs from the inner defaults' message, so the log shows
			// whether a key was unknown or only lacked the current language.
			output = "Error!"; Debug.Log("No translation available for '"+input+"'");
			break;
		}
		
		// The result is one of four things: the stored text, "Error!", the not-available message
		// for keys tutText1 to tutDialog10, or null from the later sections' log-only defaults. No
		// exception is thrown for any input.
		return output;
	}
	
	/// <summary>
	/// Public lookup that takes a key such as tutDialog5 or TXT_Cave_Dialog1 and returns text for
	/// the current language. It runs GetLanguage first, so Tier2Loca, which reads only the language
	/// field, sees that field after GetLanguage has run.
	/// </summary>
	public string Loca(string input)
	{
		// Any value GetLanguage returns is ignored here; the lookup depends only on the language
		// field read afterwards.
		GetLanguage();
		
		// Passes the key on unchanged, so the exact-match, null and fallback rules of Tier2Loca
		// apply as they are. The result, which can be null, goes straight back to the caller.
		return Tier2Loca(input);
	}
}
