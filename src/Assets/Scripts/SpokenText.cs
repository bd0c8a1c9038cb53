/*
 * Types dialogue text into a UI label one character at a time, wrapping at word boundaries, and
 * optionally plays a sound loaded from Resources/SFX. OnEnable picks the raw or localized text,
 * registers with the game's checker and resets the typing state. FixedUpdate then calls GetLetters
 * every `steps` ticks and pushes curText to the label, through IlluminatedLabel when one is
 * attached. Reset, Skip and IsCompleted let outside code restart typing, jump to the end or poll
 * progress.
 */
using UnityEngine;
using System;

public class SpokenText : MonoBehaviour
{

    public string text;
    private AudioSource audio;
    public string audioFile ;

    [SerializeField]
    string target;
    public UILabel targetLabel;

    public DialogList.TextNode textNode;
    public SpokenTextChecker checker;

    //for text
    private int index;
    private string origText;
    private string restText;
    private string curText;
    private string curLine;

    private bool show;

    /// <summary>
    /// Fixed-update ticks per typed character; with 1, a character is added on every tick.
    /// </summary>
    private int steps = 1;
    private int step;

    public bool autotype = true;
    private int letterWidth = 22;

    private int lineWidth;

    void Start()
    {
        if (this.targetLabel == null)
        {
            this.targetLabel = DialogLoader.Instance.GetTargetLabelByString(this.target);
        }
        if (audioFile != string.Empty)
        {
            this.audio = this.GetComponent<AudioSource>();
            if (!this.audio)
            {
                this.audio = this.gameObject.AddComponent<AudioSource>();
            }
            this.audio.clip = (AudioClip)Resources.Load("SFX/" + audioFile, typeof(AudioClip));

            // Uses the stored effect volume option, falling back to full volume.
            if (PlayerPrefs.HasKey("OptionEffectVolume"))
            {
                audio.volume = PlayerPrefs.GetFloat("OptionEffectVolume");
            }
            else
                audio.volume = 1;
            this.audio.Play();

        }
    }

    void OnEnable()
    {
        this.checker = GameManager.Instance.Checker;

        if (checker != null)
        {
            this.checker.SetText(this);
        }

        if (this.textNode == DialogList.TextNode.none)
        {
            this.origText = this.text;
        }
        else
        {
            this.origText = this.GetComponent<DialogLoca>().Loca(this.textNode.ToString());
        }

        if (!autotype)
        {
            if (targetLabel.GetComponent<IlluminatedLabel>() != null)
            {
                targetLabel.GetComponent<IlluminatedLabel>().SetText(origText);
            }
            else
            {
                this.targetLabel.text = this.origText;
            }
        }
        this.targetLabel.gameObject.SetActive(true);

        // OnEnable runs before Start, so on the first enable audio is still null and Start plays
        // the clip instead; later re-enables replay it here.
        if (this.audioFile != string.Empty && this.audio != null)
        {
            this.audio.Play();
        }

        this.curText = string.Empty;
        this.curLine = string.Empty;
        this.restText = this.origText;
        this.index = 1;
        this.step = 0;

        if (this.autotype)
        {
            this.show = true;
        }
        // Integer count of characters per line, e.g. a width of 440 gives 440 / 22 = 20.
        lineWidth = this.targetLabel.width / this.letterWidth;
    }

    void FixedUpdate()
    {
        if (this.show && this.autotype && index < this.origText.Length - 1)
        {
            this.step++;
            if (this.step >= this.steps)
            {
                this.step = 0;
                this.GetLetters();
                if (targetLabel.GetComponent<IlluminatedLabel>() != null)
                {
                    targetLabel.GetComponent<IlluminatedLabel>().SetText(curText);
                }
                else
                {
                    this.targetLabel.text = this.curText;
                }
            }
        }
    }

    public void GetLetters()
    {
        if (this.restText.Length > 0)
        {

            // Any exception from the substring arithmetic is swallowed, so that tick adds nothing.
            try
            {
                // The word runs from the typed position to the next space, so mid-text it starts
                // with that space. For "Hi there" with curText "Hi", no space follows index 3, so
                // index becomes 7 and nextWord is Substring(2, 6) = " there".
                int index = this.origText.IndexOf(" ", this.curText.Length + 1);
                string nextWord = string.Empty;

                if (index == -1)
                {
                    index = this.origText.Length - 1;
                    nextWord = this.origText.Substring(this.curText.Length, index - (curText.Length - 1));
                }
                else
                {
                    nextWord = this.origText.Substring(this.curText.Length, index - this.curText.Length);
                }

                // NeedNewLine?
                if (this.curLine.Length + nextWord.Length > this.lineWidth)
                {
                    this.curText += "\n";
                    this.restText += "#";
                    this.curLine = string.Empty;
                    if (nextWord.Length > 0)
                    {
                        nextWord = nextWord.Substring(1, nextWord.Length - 1); // remove Space from fist line
                    }
                }

                if (nextWord.Length > 0)
                {
                    this.curLine += nextWord.Substring(0, 1);
                    this.curText += nextWord.Substring(0, 1);
                }
                // restText is never displayed; it is a countdown that shrinks by one each call,
                // and GetLetters does nothing once it is empty.
                this.restText = this.restText.Substring(1, this.restText.Length - 1);
            }
            catch
            {
            }
        }
    }

    public void Reset()
    {
        if (this.textNode == DialogList.TextNode.none)
        {
            this.origText = this.text;
        }
        else
        {
            this.origText = this.GetComponent<DialogLoca>().Loca(this.textNode.ToString());
        }

        this.curText = string.Empty;
        this.curLine = string.Empty;
        this.restText = this.origText;
        this.index = 1;
        this.step = 0;
    }

    public bool IsCompleted()
    {
        // True after Skip, since curText then equals origText.
        return (this.curText.Length >= this.origText.Length);
    }

    public void Skip()
    {
        // With restText empty, GetLetters stops adding characters, and the next due FixedUpdate
        // tick writes the full text to the label.
        this.curText = this.origText;
        this.restText = string.Empty;
    }

    public void FillTargetLabel(UILabel pLabel)
    {
        this.targetLabel = pLabel;
    }
}
