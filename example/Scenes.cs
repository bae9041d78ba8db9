/*
 * Builds the Menu, Default and GameOver scenes from code and drives them a frame at a time. Load,
 * Wait, Key and Touch feed Input and call PlayerLoop.RunFrame, and Screen reports what the active
 * scene holds. Each builder runs inside SceneManager.LoadPending after the old scene's lists are
 * cleared, and every GameObject it creates adds itself to the new scene. Components are added in a
 * fixed order, and that is the order in which the frame loop calls their Start and Update.
 */
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the Unity player's part: builds the scenes "Menu", "Default" and "GameOver" in code and
/// hands frames, keys and touches to the game.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The static constructor runs before any member of Scenes is first used, so all three builders
    /// are registered before the first Load. LoadScene throws ArgumentException for any name that
    /// was never registered.
    /// </summary>
    static Scenes()
    {
        SceneManager.Register("Menu", BuildMenu);
        SceneManager.Register("Default", BuildDefault);
        SceneManager.Register("GameOver", BuildGameOver);
    }

    /// <summary>Loads the scene named, between frames: at once.</summary>
    public static void Load(string name) => SceneManager.LoadScene(name);

    /// <summary>
    /// A count of zero or less runs no frame at all.
    /// </summary>
    public static void Wait(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            PlayerLoop.RunFrame();
        }
    }

    /// <summary>The key is down in one frame and up in the next.</summary>
    public static void Key(string name)
    {
        // Input is cleared at the end of every frame, so the press has to be followed by a frame
        // before the release is queued. GetKeyDown holds in the first frame and GetKeyUp holds in
        // the second.
        Input.PressKey(name);
        PlayerLoop.RunFrame();
        Input.ReleaseKey(name);
        PlayerLoop.RunFrame();
    }

    /// <summary>A touch at a screen pixel: Began in one frame, Ended in the next.</summary>
    public static void Touch(float x, float y)
    {
        // Only one touch is queued per frame, and Input.Clear discards it afterwards. A tap
        // therefore lasts two frames: the Began frame, then the Ended frame.
        foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Ended })
        {
            Input.AddTouch(new Touch { position = new Vector2(x, y), phase = phase });
            PlayerLoop.RunFrame();
        }
    }

    /// <summary>The scene's name, then each object: its name, position, and its text, sprite or texture offset.</summary>
    public static string Screen()
    {
        // Each object prints on one line, for example "PlayBtn 0.00 -1.89 -0.75 PlayBtn" for the
        // Menu button.
        var screen = new StringBuilder("scene " + SceneManager.GetActiveScene().name + "\n");
        foreach (var o in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            var at = o.transform.position;
            screen.Append(string.Format(CultureInfo.InvariantCulture, "{0} {1:0.00} {2:0.00} {3:0.00}", o.name, at.x, at.y, at.z));
            // The order of these checks matters because SpriteRenderer derives from Renderer. A
            // sprite object never gets a material here, so it has to be caught before the Renderer
            // branch reads renderer.material.
            if (o.GetComponent<TextMesh>() is TextMesh text)
            {
                screen.Append(" " + text.text);
            }
            else if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite)
            {
                screen.Append(" " + sprite.sprite.name);
            }
            else if (o.GetComponent<Renderer>() is Renderer renderer)
            {
                // Only PedrasLateral receives a MeshRenderer with a material, so it is the only
                // object whose texture offset appears.
                var offset = renderer.material.mainTextureOffset;
                screen.Append(string.Format(CultureInfo.InvariantCulture, " {0:0.00} {1:0.00}", offset.x, offset.y));
            }
            screen.Append('\n');
        }
        return screen.ToString();
    }

    /// <summary>
    /// The object joins whichever scene is current when it is made, so this is meant to be called
    /// from the builders.
    /// </summary>
    static GameObject Place(string name, float x = 0, float y = 0, float z = 0)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    /// <summary>
    /// The sprite is only a name, and that name is what Screen and the tests compare.
    /// </summary>
    static Sprite Placeholder(string name) => new Sprite { name = name };

    /// <summary>
    /// At z -10 the camera sits in front of every object, so rays from ScreenPointToRay run along
    /// +z through them. With orthographicSize 5, each pixel covers 10/800 = 0.0125 units.
    /// </summary>
    static void Camera() => Place("Main Camera", z: -10).AddComponent<Camera>();

    /// <summary>A touch target: the collider that a touch's ray must meet.</summary>
    static void Collider(GameObject o, float width, float height) => o.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);

    /// <summary>Shows the resting sprite, as a Play button does before it is pressed.</summary>
    static void Button(GameObject o, Sprite resting)
    {
        // The collider is 2 wide and 1 tall around the position. The Menu button at y -1.89
        // therefore answers touches whose world y lies between -2.39 and -1.39.
        o.AddComponent<SpriteRenderer>().sprite = resting;
        Collider(o, 2, 1);
    }

    static void BuildMenu()
    {
        Camera();
        Place("Agua", z: -0.2f).AddComponent<Menu_Agua>();
        // The two sprites are assigned before the first frame runs, so they are already in place
        // when Start is first called.
        var play = Place("PlayBtn", 0, -1.89f, -0.75f).AddComponent<Menu_PlayBtn>();
        play.PlayBtn = Placeholder("PlayBtn");
        play.PlayBtnPressionado = Placeholder("PlayBtnPressionado");
        Button(play.gameObject, play.PlayBtn);
    }

    static void BuildDefault()
    {
        Camera();
        var engine = Place("GameEngine");
        engine.AddComponent<DefaultLevel_Engine>();
        engine.AddComponent<AceleradorInteligente>();
        engine.AddComponent<Coin>();
        engine.AddComponent<ContadorAdsIntersticial>();
        var player = Place("Player", 0, 6, -0.36f);
        player.AddComponent<Controlador>();
        player.AddComponent<Rigidbody>();
        Place("PlayerClone", 0, 6, 1.8f).AddComponent<PlayerClone>();
        var centre = Place("PedraCentro");
        centre.AddComponent<PedraCentro>();
        centre.AddComponent<ObstaculosEngine_DefLev>();
        centre.AddComponent<Scoreboard>();
        Place("PedraDireita").AddComponent<PedraDireita>();
        Place("PedraEsquerda").AddComponent<PedraEsquerda>();
        // The two side colliders are 3 wide and centred at ±1.5, so they cover x 0..3 and -3..0.
        // Any touch on the right or left half of the screen lands on one of them; pixel x 380, for
        // example, maps to world x 1.75.
        var right = Place("LadoDireito", 1.5f);
        right.AddComponent<LadoDireito>();
        Collider(right, 3, 10);
        var left = Place("LadoEsquerdo", -1.5f);
        left.AddComponent<LadoEsquerdo>();
        Collider(left, 3, 10);
        Place("Agua", z: -0.2f).AddComponent<Agua_DefLev>();
        var sides = Place("PedrasLateral");
        sides.AddComponent<PedrasLateral_DefLev>();
        // The material is created here because Screen and the side-rock scroll both read
        // mainTextureOffset from it.
        sides.AddComponent<MeshRenderer>().material = new Material();
        Text("Score").AddComponent<Score>();
        Text("Score_Background").AddComponent<Score_Background>();
    }

    static void BuildGameOver()
    {
        Camera();
        Place("GameOver").AddComponent<GameOver>();
        Place("Agua", z: -0.2f).AddComponent<GameOver_Agua>();
        Text("Score").AddComponent<GameOver_Score>();
        Text("ScoreBackground").AddComponent<GameOver_ScoreBg>();
        Text("BestScore").AddComponent<GameOver_BestScore>();
        Text("BestScoreBackground").AddComponent<GameOver_BestScoreBg>();
        // Pixel (137, 290) maps to world (-1.2875, -1.375), which falls inside this button's 2 by
        // 1 box.
        var play = Place("PlayBtn", -1.29f, -1.37f).AddComponent<GameOver_PlayBtn>();
        play.PlayBtn = Placeholder("PlayBtn");
        play.PlayBtnPressionado = Placeholder("PlayBtnPressionado");
        Button(play.gameObject, play.PlayBtn);
        // The scoreboard button gets neither a collider nor a renderer here, so no touch ray can
        // hit it and Screen prints only its position.
        Place("ScoreboardBtn", 1.29f, -1.37f).AddComponent<GameOver_ScbBtn>();
    }

    /// <summary>
    /// A TextMesh starts with null text, which prints as nothing until a script sets it.
    /// </summary>
    static GameObject Text(string name)
    {
        var o = Place(name);
        o.AddComponent<TextMesh>();
        return o;
    }
}
