/*
 * Drives the main menu, the acceptance letter and the registration prompt through typed lines and
 * checks what the scripts show. Each test loads its scene through Game.Load, presses keys for one
 * frame at a time with Game.Play, and then reads canvases, texts or the active scene name. Keys
 * are released after each line, so a key on the next line counts as a new press.
 */
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The main menu, the acceptance letter and registration.
public class MenuTests
{
    [Fact]
    public void MainMenuSwapsToInstructionsAndReturnStartsTheIntro()
    {
        Game.Load("MainMenu");
        StartMenuScript menu = Object.FindObjectOfType<StartMenuScript>();
        Assert.True(menu.main.enabled);
        Assert.False(menu.instruction.enabled);
        Game.Play("I");
        Assert.False(menu.main.enabled);
        Assert.True(menu.instruction.enabled);
        Game.Play("Return");
        // LoadScene only marks the scene, and the load runs at the end of the same frame, so the
        // name has already changed here.
        Assert.Equal("IntroCutScene", Game.Scene);
    }

    [Fact]
    public void AcceptingTheLetterThanksAndLoadsTheGame()
    {
        Game.Load("IntroCutScene");
        Text bottomText = Object.FindObjectOfType<IntroSequence>().bottomText;
        // A single frame both sets the thank-you text and asks for MainGame, which loads at the
        // end of that frame.
        Game.Play("A");
        Assert.StartsWith("Thank you for accepting our offer", bottomText.text);
        Assert.Equal("MainGame", Game.Scene);
    }

    [Fact]
    public void FourDeclinesLeadBackToTheMainMenu()
    {
        Game.Load("IntroCutScene");
        IntroSequence intro = Object.FindObjectOfType<IntroSequence>();
        // The first decline hides the letter and starts the narrator's lines.
        Game.Play("D");
        Assert.False(intro.acceptanceText.enabled);
        Assert.StartsWith("Hello! Nice to meet you!", intro.bottomText.text);
        // A and D wait for Return while the narrator talks.
        Game.Play("A");
        Game.Play("D");
        Assert.Equal("IntroCutScene", Game.Scene);
        Assert.StartsWith("Hello! Nice to meet you!", intro.bottomText.text);
        Game.Play("Return");
        Assert.True(intro.acceptanceText.enabled);
        Assert.Equal("A to Accept \n D to Decline", intro.bottomText.text);

        // The second decline pages through two narrator lines, then brings the letter back with
        // ACCEPT in capitals.
        Game.Play("D");
        Game.Play("Return");
        Assert.StartsWith("Um…", intro.bottomText.text);
        Game.Play("Return");
        Assert.StartsWith("Shush", intro.bottomText.text);
        Assert.False(intro.acceptanceText.enabled);
        Game.Play("Return");
        Assert.True(intro.acceptanceText.enabled);
        Assert.Equal("A to ACCEPT \n D to Decline", intro.bottomText.text);

        // After the third decline only ACCEPT is offered, yet a fourth D still gets the
        // apprentice's message, and its Return leads back to MainMenu.
        Game.Play("D");
        Game.Play("Return");
        Assert.Equal("A to ACCEPT", intro.bottomText.text);
        Game.Play("D");
        Assert.StartsWith("Hi, um it’s me, the apprentice.", intro.bottomText.text);
        Game.Play("Return");
        Assert.Equal("MainMenu", Game.Scene);
    }

    [Fact]
    public void ChoosingMThenReturnRegistersThePlayer()
    {
        Game.Load("MainGame");
        Text bottomText = Object.FindObjectOfType<StartMainGame>().bottomText;
        // Return before M or F does nothing.
        Game.Play("Return");
        Assert.Equal("", bottomText.text);
        // Choosing M sets the text that Return then follows with the registration message.
        Game.Play("M");
        Assert.EndsWith("you'll just be John Smith. ", bottomText.text);
        Game.Play("Return");
        Assert.StartsWith("You are now been registered into ZALVENIX!", bottomText.text);
    }
}
