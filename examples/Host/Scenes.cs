/*
 * Builds the MainMenu, IntroCutScene and MainGame scenes in code and registers each builder under
 * the name that SceneManager.LoadScene takes, so a load clears the live objects and runs the
 * matching method. Each builder makes game objects, adds components and fills the script fields
 * that refer to other objects. MainGame also keeps a few objects out of the scene as prefabs
 * (ninjaStar, Dog, Car), which the scripts clone later. Place sets a world position and hands the
 * object back, so creation, placing and tagging fit in one expression.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the three scenes that the scripts load by name, with each script's fields set as the
/// editor would set them. There is no art: an object with no script is a blank placeholder.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // These names must match the strings the scripts and tests pass to LoadScene, since a load
        // looks its builder up by exact name.
        SceneManager.Register("MainMenu", MainMenu);
        SceneManager.Register("IntroCutScene", IntroCutScene);
        SceneManager.Register("MainGame", MainGame);
    }

    private static void MainMenu()
    {
        // The tests expect main enabled and instruction disabled once this scene has run its first
        // frame.
        StartMenuScript menu = new GameObject("StartMenu").AddComponent<StartMenuScript>();
        menu.main = new GameObject("main").AddComponent<Canvas>();
        menu.instruction = new GameObject("instruction").AddComponent<Canvas>();
    }

    private static void IntroCutScene()
    {
        IntroSequence intro = new GameObject("IntroSequence").AddComponent<IntroSequence>();
        intro.acceptanceText = new GameObject("acceptanceText").AddComponent<Text>();
        intro.bottomText = new GameObject("bottomText").AddComponent<Text>();
        // The intro test expects this exact text again when the letter's choice comes back round.
        intro.bottomText.text = "A to Accept \n D to Decline";
    }

    private static void MainGame()
    {
        var mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        // Only x and y are read for layout and overlap, so the z of -10 does not move the view.
        mainCamera.transform.position = new Vector3(0, 0, -10);
        Camera view = mainCamera.AddComponent<Camera>();
        CameraController cameraController = mainCamera.AddComponent<CameraController>();
        // One screen high and wide in world units.
        cameraController.yOffset = 2 * view.orthographicSize;
        // With orthographicSize 5 and a 1920 by 1080 screen, yOffset is 10 and xOffset is 10 *
        // 1920 / 1080, about 17.78.
        cameraController.xOffset = cameraController.yOffset * Screen.width / Screen.height;

        // The player starts between the car lanes at y = 1.63 and -0.61.
        GameObject player = Place(new GameObject("Player") { tag = "Player" }, 0, 0.5f);
        Player playerScript = player.AddComponent<Player>();
        playerScript.moveSpeed = 5;
        playerScript.xSize = 1;
        playerScript.ySize = 1;
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<SanityBar>();
        playerScript.firePoint = Place(new GameObject("firePoint"), 1, 0.5f).transform;
        // Parenting keeps the world point (1, 0.5), so with the player's scale of 1 the local
        // offset becomes (1, 0).
        playerScript.firePoint.parent = player.transform;

        // Being out of the scene, this object and its script get no Start or Update, and
        // FindObjectsOfType skips it; its clones are named "ninjaStar(Clone)".
        GameObject ninjaStar = GameObject.Prefab("ninjaStar");
        NinjaStarController star = ninjaStar.AddComponent<NinjaStarController>();
        star.speed = 15;
        star.enemyDeathEffect = GameObject.Prefab("enemyDeathEffect");
        star.impactEffect = GameObject.Prefab("impactEffect");
        ninjaStar.AddComponent<Rigidbody2D>();
        // Small enough to clear the player's box when fired from firePoint.
        ninjaStar.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
        playerScript.ninjaStar = ninjaStar;

        // The tests look for the clone by the name "Dog(Clone)".
        GameObject dog = GameObject.Prefab("Dog");
        dog.AddComponent<TouchDog>();
        dog.AddComponent<BoxCollider2D>();
        playerScript.Dog = dog.transform;

        var healthBar = new GameObject("HealthBar");
        // This is the scene's only Slider, so the tests can find the health bar with
        // FindObjectOfType<Slider>.
        healthBar.AddComponent<PlayerHealth>().healthBar = healthBar.AddComponent<Slider>();
        var healthLabel = new GameObject("HealthValues");
        healthLabel.AddComponent<HealthValues>().text = healthLabel.AddComponent<Text>();
        var clock = new GameObject("Clock");
        clock.AddComponent<Text>();
        // The Text goes on first, and the tests read the clock through GetComponent<Text> on this
        // object.
        clock.AddComponent<MeasureTime>();

        // The player at y 0.5 is 3.7 below; with unit boxes the two overlap once the gap in y
        // falls under 1.
        GameObject foodStop = Place(new GameObject("FoodStop"), 0, 4.2f);
        foodStop.AddComponent<BoxCollider2D>();
        var foodCanvas = new GameObject("FoodCanvas");
        foodStop.AddComponent<GetFood>().canvas = foodCanvas.AddComponent<Canvas>();
        foodCanvas.AddComponent<Text>();
        // The canvas object holds the message Text that FoodText drives, and foodTruck points back
        // at the stop.
        foodCanvas.AddComponent<FoodText>().foodTruck = foodStop;

        // Mirrors the food stop at y -4.2, so moving down from the start reaches the bed.
        GameObject bed = Place(new GameObject("Bed"), 0, -4.2f);
        bed.AddComponent<TouchBed>();
        bed.AddComponent<BoxCollider2D>();

        GameObject car = GameObject.Prefab("Car");
        car.AddComponent<CarMove>();
        car.AddComponent<Rigidbody2D>();
        car.AddComponent<BoxCollider2D>();
        // CarBehavior gets the transform of the prefab itself, not a clone.
        new GameObject("CarBehavior").AddComponent<CarBehavior>().Car = car.transform;

        var registration = new GameObject("StartMainGame");
        // The Text sits on the same object as StartMainGame and starts empty, as the registration
        // test expects.
        registration.AddComponent<StartMainGame>().bottomText = registration.AddComponent<Text>();

        GameObject nudge = Place(new GameObject("moving"), -6, -4.2f);
        // The script's go field refers to the very object that carries it.
        nudge.AddComponent<moving>().go = nudge;

        // Tagged Enemy with a box but no script, at x 6 level with the player, so a star fired to
        // the right can reach it.
        GameObject enemy = Place(new GameObject("Enemy") { tag = "Enemy" }, 6, 0.5f);
        enemy.AddComponent<BoxCollider2D>();
    }

    private static GameObject Place(GameObject gameObject, float x, float y)
    {
        // A new object has no parent, so this sets localPosition directly.
        gameObject.transform.position = new Vector3(x, y, 0);
        return gameObject;
    }
}
