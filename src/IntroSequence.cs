using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the acceptance-letter cutscene as a two-mode state machine. Mode 1 waits for A, which loads
/// MainGame, or for D, which shows the next narrator reaction and switches to mode 2. Mode 2 waits
/// for Return and then, depending on progression, does one of three things: returns to mode 1 with
/// a new prompt, steps through extra lines, or loads MainMenu. progression only ever grows, so each
/// decline moves the story one stage further on.
/// </summary>
public class IntroSequence : MonoBehaviour
{
    public Text acceptanceText;
    public Text bottomText;
    /// <summary>
    /// 1 means waiting for accept or decline, and 2 means waiting for Return after a narrator line.
    /// It starts at 1, so input is read from the first frame.
    /// </summary>
    private int mode = 1;
    /// <summary>
    /// Counts D presses. It starts at 0, so the first decline selects case 1.
    /// </summary>
    private int progression;
    /// <summary>
    /// Tracks the sub-step inside the second decline's Return handling. Start sets it to 1.
    /// </summary>
    private int seqCounter;
    private IEnumerator coroutine;

    // Start is called before the first frame update
    void Start()
    {
        seqCounter = 1;
    }

    // Update is called once per frame
    void Update()
    {
        
        if (mode == 1)
        {
            // progression is raised before the switch, so the first D shows case 1, the second
            // shows case 2, and so on.
            if (Input.GetKeyDown(KeyCode.D))
            {
                progression++;
                switch (progression)
                {
                    case 1:
                        // The letter is hidden while the narrator speaks. Its text is still
                        // replaced, so the letter reads differently when mode 1 shows it again.
                        acceptanceText.enabled = false;
                        acceptanceText.text = "Congratulations! We are pleased to inform you that you have been " +
                                              "accepted into ZALVENIX! With your outstanding credentials and untapped " +
                                              "potential, without a doubt you will flourish at ZALVENIX. Awaiting you is high" +
                                              "paying jobs, new experiences, intellectual challenges and a whole new " +
                                              "adventure! We hope you decide to join us!\n \n Sincerely,\n " +
                                              "ZALVENIX Adventure Scouts";
                        bottomText.text = "Hello! Nice to meet you! I’m the narrator and I’m just popping in. " +
                                          "You see, I think you must have made a mistake… I’m certain you meant to " +
                                          "say “accept” and not “decline” since this game is called Adventures " +
                                          "at ZALVENIX. I’ll just restart you at the beginning and let you try again!";
                        Debug.Log("Yes");
                        break;
                    case 2:
                        acceptanceText.enabled = false;
                        acceptanceText.text = "Congratulations! We are pleased to inform you that you have been accepted into ZALVENIX! With your outstanding credentials and untapped " +
                                              "potential, without a doubt you will flourish at ZALVENIX. Awaiting you is highpaying jobs, new experiences, intellectual " +
                                              "challenges and a whole new adventure! We hope you decide to join us!\n \n Sincerely,\n ZALVENIX Adventure Scouts";
                        bottomText.text = "Narrator here again… There must be some misunderstanding going on, for some reason it looks like you clicked decline. " +
                                          "Why would you do that? You’re supposed to accept going to ZALVENIX… ";
                        break;
                    case 3:
                        acceptanceText.enabled = false;
                        acceptanceText.text = "You have been accepted into ZALVENIX." +
                                              "Now press accept. \n Narrator";
                        bottomText.text = "Look, I know this might shock you, but this is a game. That means you " +
                                          "press accept and then go on a giant adventure and get a big " +
                                          "happy ending. So please, just do what you’re supposed to do and " +
                                          "press accept. This is your last chance otherwise…";
                        break;
                    case 4:
                        acceptanceText.enabled = false;
                        acceptanceText.text = string.Empty;
                        bottomText.text = "Hi, um it’s me, the apprentice. The narrator is kinda really angry at " +
                                          "you so the narrator doesn’t want to speak with you anymore. I’m just " +
                                          "here to let you know you kinda auto-failed the game… soooo yeah. " +
                                          "It was nice meeting you though! Bye!";
                        break;
                    // Covers a fifth or later decline by hiding the letter and clearing both
                    // texts.
                    default:
                        acceptanceText.enabled = false;
                        acceptanceText.text = string.Empty;
                        bottomText.text = string.Empty;
                        break;
                }
                // Every D press switches to mode 2, so further D presses are ignored until Return
                // is pressed.
                mode = 2;
            }
            else if (Input.GetKeyDown(KeyCode.A))
            {
                // A accepts at any stage of mode 1. The farewell line is set just before the scene
                // load replaces this scene.
                acceptanceText.enabled = false;
                bottomText.text = "Thank you for accepting our offer to come to ZALVENIX! " +
                                  "See you very soon!";
                // The name must match a scene in the build settings.
                SceneManager.LoadScene("MainGame");
            }
        }
        else if (mode == 2)
        {
            // Return only acts in mode 2 and is ignored in mode 1.
            if (Input.GetKeyDown(KeyCode.Return))
            {                
                switch (progression)
                {
                    case 1:
                        mode = 1;
                        // Brings the letter back and restores both choices.
                        acceptanceText.enabled = true;
                        bottomText.text = "A to Accept \n D to Decline";
                        break;
                    case 2:
                        // The checks run from 3 down to 1, so one Return moves seqCounter at most
                        // one step. If they ran in the order 1, 2, 3, the 1 block would raise the
                        // counter to 2 and the 2 block would fire in the same frame. Trace: the
                        // first Return shows the objection line and sets 2. The second shows the
                        // apprentice line and sets 3. The third returns to mode 1.
                        if (seqCounter == 3)
                        {
                            mode = 1;
                            acceptanceText.enabled = true;
                            bottomText.text = "A to ACCEPT \n D to Decline";
                        }
                        if (seqCounter == 2)
                        {
                            bottomText.text = "Shush, I didn’t ask for your opinion. Sorry, that was just my apprentice. Either " +
                                "way, I’ll just return you to the start and let you make the right choice this time since I told you what to press!";
                            seqCounter++;
                            Debug.Log(seqCounter);
                        }
                        if (seqCounter == 1)
                        {
                            bottomText.text = "Um… you did mention death and breakdowns and crippling debt in the letter… that’s not very promising…";
                            seqCounter++;
                            Debug.Log(seqCounter);
                        }
                        break;
                    case 3:
                        mode = 1;
                        acceptanceText.enabled = true;
                        // After the third decline, the prompt only offers A, although D is still
                        // read.
                        bottomText.text = "A to ACCEPT";
                        break;
                    case 4:
                        // The fourth decline ends the cutscene at the main menu.
                        SceneManager.LoadScene("MainMenu");
                        break;
                    default:
                        // Restores the first prompt after any later decline.
                        mode = 1;
                        acceptanceText.enabled = true;
                        bottomText.text = "A to Accept \n D to Decline";
                        break;
                }
            }

        }
    }
    IEnumerable ExecuteAfterTime(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        SceneManager.LoadScene("MainGame");
    }
}
