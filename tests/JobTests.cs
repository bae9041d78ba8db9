/*
 * Runs xUnit tests against the real scenes by calling the Scenes helpers or PlayerLoop.RunFrame
 * directly. Results are read through GameObject.Find and the game scripts' static fields. Because
 * those statics and the PlayerPrefs.txt file outlive both scenes and tests, each test loads its
 * own scene first and resets the prefs it depends on. WaitFor bounds every wait by a frame count;
 * StartRound and PlayUntil build on it to reach the point where rocks rise and to dodge them.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts' static fields live across scenes, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job of ../shared/JOBS.md, then the rules they rest on, through the start's scenes.</summary>
public class JobTests
{
    /// <summary>
    /// GameObject.Find returns null when the active scene has no object of that name, so this then
    /// throws.
    /// </summary>
    static Transform Find(string name) => GameObject.Find(name).transform;

    static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;

    static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>Runs frames until the condition holds, within a bound.</summary>
    static void WaitFor(Func<bool> condition, int frames = 3000)
    {
        // The condition is checked before each frame, so a condition that already holds costs no
        // frames. The assertion fails once the bound is reached.
        for (int frame = 0; !condition(); frame++)
        {
            Assert.True(frame < frames, "not reached in " + frames + " frames");
            Scenes.Wait(1);
        }
    }

    /// <summary>A round whose opening descent is over, so the rocks rise.</summary>
    static void StartRound()
    {
        // The load takes effect at once, because no frame is running. The single frame then runs
        // every Start.
        Scenes.Load("Default");
        Scenes.Wait(1);
        WaitFor(() => PedraCentro.PodeSubir);
    }

    /// <summary>Plays on as a player would, stepping out of a lane that the next rocks block, until
    /// the condition holds.</summary>
    static void PlayUntil(Func<bool> condition)
    {
        // These transforms belong to the scene that is loaded now, so the condition must not
        // depend on the scene being reloaded.
        var player = Find("Player");
        var rocks = Find("PedraCentro");
        WaitFor(() =>
        {
            float x = player.position.x;
            // The lane is read from x: 0 is the centre lane, negative is the left lane and
            // positive is the right lane.
            bool blocked = x == 0 ? PedraCentro.Ativa : x < 0 ? PedraEsquerda.Ativa : PedraDireita.Ativa;
            // The player only steps aside while the centre rock is still below y 2.5, which is
            // before the heights at which a hit was seen to register.
            if (blocked && rocks.position.y < 2.5f)
            {
                // From the right lane the player moves left with "z", and from the left lane it
                // moves right with "x". From the centre it goes left unless the left lane is
                // blocked; for example, with C and L active it presses "x".
                Scenes.Key(x > 0 || (x == 0 && !PedraEsquerda.Ativa) ? "z" : "x");
            }
            return condition();
        });
    }

    /// <summary>
    /// The letters always come out in the order C, L, R, which is how the draw table writes them,
    /// for example "CL".
    /// </summary>
    static string ActiveLanes() => (PedraCentro.Ativa ? "C" : "") + (PedraEsquerda.Ativa ? "L" : "") + (PedraDireita.Ativa ? "R" : "");

    [Fact]
    public void MenuPlayShowsThePressedLookThenStartsARoundOnRelease()
    {
        Scenes.Load("Menu");
        var button = GameObject.Find("PlayBtn");
        // RunFrame is called by hand here so the button can be checked between the press frame and
        // the release frame.
        Input.PressKey("p");
        PlayerLoop.RunFrame();
        Assert.Equal(-2f, button.transform.position.y);
        Assert.Equal("PlayBtnPressionado", button.GetComponent<SpriteRenderer>().sprite.name);
        Input.ReleaseKey("p");
        PlayerLoop.RunFrame();
        Assert.Equal(-1.89f, button.transform.position.y);
        Assert.Equal("PlayBtn", button.GetComponent<SpriteRenderer>().sprite.name);
        // The scene asked for during the frame loads at the end of that same frame, so Default is
        // already active when RunFrame returns.
        Assert.Equal("Default", Scene);

        Scenes.Load("Menu");
        // Pixel (240, 249) maps to world (0, -1.8875), which lies inside the button's y range of
        // -2.39..-1.39.
        Scenes.Touch(240, 249);
        Assert.Equal("Default", Scene);
    }

    [Fact]
    public void ATouchThatHitsNothingRestoresTheRestingPlayButtonWithoutStarting()
    {
        Scenes.Load("Menu");
        var button = GameObject.Find("PlayBtn");
        Input.PressKey("p");
        PlayerLoop.RunFrame();
        // Pixel y 700 maps to world y 3.75, well above the button, so the touch hits nothing.
        Scenes.Touch(240, 700);
        Assert.Equal(-1.89f, button.transform.position.y);
        Assert.Equal("PlayBtn", button.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void BackQuitsOnAndroidFromTheMenuAndTheGameOverPlayButtonAndMGoesToTheMenu()
    {
        // The finally block restores the platform and the quit flag, which are static and would
        // otherwise carry into later tests.
        try
        {
            Application.platform = RuntimePlatform.Android;
            Scenes.Load("Menu");
            Scenes.Key("escape");
            Assert.True(Application.QuitRequested);
            Application.QuitRequested = false;
            Scenes.Load("GameOver");
            Scenes.Key("escape");
            Assert.True(Application.QuitRequested);
            Assert.Equal("Menu", Scene);
        }
        finally
        {
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.QuitRequested = false;
        }
        // On LinuxPlayer the same Escape press must not request a quit.
        Scenes.Load("Menu");
        Scenes.Key("escape");
        Assert.False(Application.QuitRequested);
        Scenes.Load("GameOver");
        Scenes.Key("m");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void TheRoundOpensWithTheDescentThenTheBobAndOnlyThenTheRocksRise()
    {
        Scenes.Load("Default");
        var player = Find("Player");
        var rock = Find("PedraCentro");
        Scenes.Wait(1);
        // One frame of 1/60 s lowers the player by 2/60, starting from y 6.
        Assert.Equal(6 - 2f / 60, player.position.y, 4);
        while (!PedraCentro.PodeSubir)
        {
            Assert.Equal(-5f, rock.position.y);
            Scenes.Wait(1);
        }
        Assert.InRange(player.position.y, 3.7f, 3.71f);
        // These 120 frames cover two seconds of the bob, and every height must stay within
        // 3.7..3.92.
        var heights = Enumerable.Range(0, 120).Select(_ => { Scenes.Wait(1); return player.position.y; }).ToList();
        Assert.All(heights, y => Assert.InRange(y, 3.7f, 3.92f));
        Assert.Equal(3.7f, heights.Min());
        Assert.True(heights.Max() > 3.9f);
        Assert.True(rock.position.y > -5f);
    }

    [Fact]
    public void LanesChangeByKeyAndTouchAndPastAnOuterLaneTheRunIsOver()
    {
        StartRound();
        var player = Find("Player");
        Scenes.Key("x");
        Assert.Equal(1.15f, player.position.x);
        Scenes.Key("z");
        Assert.Equal(0f, player.position.x);
        Scenes.Key("z");
        Assert.Equal(-1.15f, player.position.x);
        // Pixel x 380 maps to world x 1.75, which hits LadoDireito. Pixel x 100 maps to -1.75,
        // which hits LadoEsquerdo.
        Scenes.Touch(380, 400);
        Assert.Equal(0f, player.position.x);
        Scenes.Touch(100, 400);
        Assert.Equal(-1.15f, player.position.x);
        Assert.False(DefaultLevel_Engine.GameOver);
        Scenes.Key("z");
        Assert.Equal(-1.98f, player.position.x);
        Assert.True(DefaultLevel_Engine.GameOver);

        // The reload replaces every object, so the player has to be found again before it can be
        // checked.
        StartRound();
        player = Find("Player");
        Scenes.Key("x");
        Scenes.Key("x");
        Assert.Equal(1.98f, player.position.x);
        Assert.True(DefaultLevel_Engine.GameOver);
    }

    [Fact]
    public void AnActiveRockInThePlayersLaneEndsTheRun()
    {
        // A null key leaves the player in the centre lane.
        var lanes = new (string key, string rock, Func<bool> active, Func<bool> hit)[]
        {
            (null, "PedraCentro", () => PedraCentro.Ativa, () => Controlador.ColidiuPedraCentro),
            ("x", "PedraDireita", () => PedraDireita.Ativa, () => Controlador.ColidiuPedraDireita),
            ("z", "PedraEsquerda", () => PedraEsquerda.Ativa, () => Controlador.ColidiuPedraEsquerda),
        };
        foreach (var lane in lanes)
        {
            StartRound();
            if (lane.key != null)
            {
                Scenes.Key(lane.key);
            }
            var rock = Find(lane.rock);
            WaitFor(() =>
            {
                // The lanes are never all active at once, so the player always has a free lane.
                Assert.NotEqual("CLR", ActiveLanes());
                // At y -6, the rock's z shows whether it is active: -0.34 when it is and 0.34 when
                // it is not.
                if (rock.position.y == -6f)
                {
                    Assert.Equal(lane.active() ? -0.34f : 0.34f, rock.position.z);
                }
                return DefaultLevel_Engine.GameOver;
            }, 6000);
            Assert.True(lane.hit());
            Assert.True(lane.active());
            Assert.InRange(rock.position.y, 2.6f, 5f);
        }
    }

    [Fact]
    public void TheWholePartOfTheDrawPicksALanePatternAndBelowOneNothingChanges()
    {
        // Draws 1 to 30, as ObstaculosEngine_DefLev's table writes them; none is all three lanes.
        string[] table = "C L R CL LR CR C L R CL LR CR C L R CL LR CR C L R CL LR CR CL LR CR CL LR CR".Split(' ');
        Scenes.Load("Default");
        Scenes.Wait(1);
        var draw = GameObject.Find("PedraCentro").GetComponent<ObstaculosEngine_DefLev>();
        for (int whole = 1; whole <= 30; whole++)
        {
            // The whole numbers 1 to 29 are each tried with .0 and .99, and 30 only with .0. For
            // example, 13.99 is expected to give table[12], which is "C".
            foreach (float part in whole < 30 ? new[] { 0f, 0.99f } : new[] { 0f })
            {
                draw.Aleatorio = whole + part;
                Scenes.Wait(1);
                Assert.Equal(table[whole - 1], ActiveLanes());
            }
            // A draw below one must leave the previous pattern in place.
            draw.Aleatorio = 0.5f;
            Scenes.Wait(1);
            Assert.Equal(table[whole - 1], ActiveLanes());
        }
    }

    [Fact]
    public void EachPassScoresOneAndKeysAddShownTwoDigitsWideAndTheBestIsSavedOncePassed()
    {
        // Writing 0 to the file gives the test a known starting best.
        PlayerPrefs.SetInt("Best", 0);
        Scenes.Load("Default");
        Scenes.Wait(2);
        Assert.Equal("00", Text("Score"));
        WaitFor(() => Scoreboard.PontuacaoDaJogada == 0);
        Assert.InRange(Find("PedraCentro").position.y, 3.8f, 6f);
        Assert.Equal(0, PlayerPrefs.GetInt("Best"));
        Scenes.Key("u");
        Assert.Equal(1, PlayerPrefs.GetInt("Best"));
        Assert.Equal("01", Text("Score"));
        Assert.Equal("01", Text("Score_Background"));
        // Together with the point from "u", these keys bring the score to 1111. That shows the
        // display widens past two digits when the number needs it.
        foreach (string key in new[] { "d", "c", "m" })
        {
            Scenes.Key(key);
        }
        Scenes.Wait(1);
        Assert.Equal(1111, Scoreboard.PontuacaoDaJogada);
        Assert.Equal("1111", Text("Score"));
        Assert.Equal("1111", Text("Score_Background"));
        Assert.Equal(1111, Scoreboard.MelhorPontuacao);
        Assert.Equal(1111, PlayerPrefs.GetInt("Best"));
    }

    [Fact]
    public void TheFirstSpeedUpComesAtTheFifthPointAndTheNextRoundStartsTheWaterAtItsDefault()
    {
        Scenes.Load("Default");
        PlayUntil(() => Scoreboard.PontuacaoDaJogada == 4);
        // The speeds are recorded at four points so the change at the fifth point can be measured
        // against them.
        float rocks = ObstaculosEngine_DefLev.Velocidade, water = Agua_DefLev.Velocidade, sides = PedrasLateral_DefLev.Velocidade;
        PlayUntil(() => Scoreboard.PontuacaoDaJogada == 5);
        // The speed-up has not happened yet on the frame the fifth point arrives; it is applied in
        // the next frame.
        Assert.Equal(rocks, ObstaculosEngine_DefLev.Velocidade);
        Scenes.Wait(1);
        Assert.Equal(rocks + 0.625f, ObstaculosEngine_DefLev.Velocidade);
        Assert.Equal(water + 0.3125f, Agua_DefLev.Velocidade);
        Assert.Equal(sides - 0.0225f, PedrasLateral_DefLev.Velocidade);
        Assert.Equal(0, AceleradorInteligente.Conta5);
        // Reloading Default sets the water speed back to 3.75, even after it was raised.
        Scenes.Load("Default");
        Scenes.Wait(1);
        Assert.Equal(3.75f, Agua_DefLev.Velocidade);
    }

    [Fact]
    public void TheWaterScrollsAndWrapsAndTheSideRocksTextureScrolls()
    {
        foreach (string scene in new[] { "Menu", "GameOver" })
        {
            Scenes.Load(scene);
            var water = Find("Agua");
            // In Menu and GameOver, the water reaches y -5.5 after 22 frames and wraps to 7.7 on
            // the 23rd frame.
            Scenes.Wait(22);
            Assert.Equal(-5.5f, water.position.y, 3);
            Scenes.Wait(1);
            Assert.Equal(7.7f, water.position.y);
        }
        Scenes.Load("Default");
        Scenes.Wait(1);
        // After a single frame the water has moved by Velocidade/60, and the side texture has
        // moved by a negative offset of the same form.
        Assert.Equal(-Agua_DefLev.Velocidade / 60, Find("Agua").position.y, 1e-6);
        var offset = GameObject.Find("PedrasLateral").GetComponent<Renderer>().material.mainTextureOffset;
        Assert.Equal(PedrasLateral_DefLev.Velocidade / 60, offset.y, 1e-6);
        Assert.True(offset.y < 0);
    }

    [Fact]
    public void GameOverTellsEveryPartThenTheCentreRockStopsTheSpeedAndLoadsTheGameOverScene()
    {
        StartRound();
        Scenes.Key("x");
        // Two steps to the right put the player at x 1.98, which is past the outer lane and ends
        // the run.
        Scenes.Key("x");
        Assert.True(DefaultLevel_Engine.GameOver);
        Transform player = Find("Player"), clone = Find("PlayerClone"), centre = Find("PedraCentro"), right = Find("PedraDireita"), left = Find("PedraEsquerda");
        float playerY = player.position.y, cloneY = clone.position.y;
        Scenes.Wait(1);
        Assert.True(PlayerClone.GameOver && Scoreboard.GameOver && Controlador.GameOver && LadoDireito.GameOver && LadoEsquerdo.GameOver);
        Assert.True(PedraCentro.GameOver && PedraDireita.GameOver && PedraEsquerda.GameOver);
        Assert.Equal(RigidbodyConstraints.FreezePositionX, player.GetComponent<Rigidbody>().constraints);
        Assert.True(player.position.y > playerY);
        Assert.True(clone.position.y > cloneY);
        // The old objects leave SceneManager's lists, but the references held here still read
        // their last positions.
        WaitFor(() => Scene == "GameOver", 300);
        Assert.Equal(0f, ObstaculosEngine_DefLev.Velocidade);
        Assert.Equal(-5f, centre.position.y);
        Assert.Equal(-5f, right.position.y);
        Assert.Equal(-5f, left.position.y);
    }

    [Fact]
    public void TheGameOverScreenShowsTheScoreAndTheBestAndPlayStartsANewRound()
    {
        PlayerPrefs.SetInt("Best", 42);
        Scenes.Load("Default");
        for (int point = 0; point < 8; point++)
        {
            // After eight presses the screen is expected to show 07, with the saved best staying
            // at 42.
            Scenes.Key("u");
        }
        WaitFor(() => PedraCentro.PodeSubir);
        Scenes.Key("x");
        Scenes.Key("x");
        WaitFor(() => Scene == "GameOver", 300);
        Scenes.Wait(1);
        Assert.Equal(new[] { "07", "07", "42", "42" }, new[] { "Score", "ScoreBackground", "BestScore", "BestScoreBackground" }.Select(Text));
        Scenes.Touch(137, 290);
        Assert.Equal("Default", Scene);
        Scenes.Wait(1);
        Assert.Equal(7.5f, ObstaculosEngine_DefLev.Velocidade);

        Scenes.Load("GameOver");
        // The "p" key starts a new round from GameOver just as a touch does.
        Scenes.Key("p");
        Assert.Equal("Default", Scene);
    }

    [Fact]
    public void TheCoinCountWrapsAtFiveAndTheInterstitialCounterCountsRoundStarts()
    {
        Scenes.Load("Default");
        PlayUntil(() => Scoreboard.PontuacaoDaJogada == 4);
        // The coin count is 5 at four points and wraps to 0 in the next frame.
        Assert.Equal(5, Coin.ContadorMoeda);
        Scenes.Wait(1);
        Assert.Equal(0, Coin.ContadorMoeda);

        int rounds = ContadorAdsIntersticial.Counter;
        Scenes.Load("Default");
        Scenes.Wait(1);
        Assert.Equal(rounds + 1, ContadorAdsIntersticial.Counter);
        // Setting Reset is expected to zero the counter at the next round start and to clear the
        // flag itself.
        ContadorAdsIntersticial.Reset = true;
        Scenes.Load("Default");
        Scenes.Wait(1);
        Assert.Equal(0, ContadorAdsIntersticial.Counter);
        Assert.False(ContadorAdsIntersticial.Reset);
    }
}
