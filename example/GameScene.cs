// The host's part: the game's one scene, built in code as Unity would load it from the scene file.
// Art is blank: objects have no mesh. Scripts are added in the order their comments need, since
// every Awake runs before any Start and Starts run in the order the scripts were added.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class GameScene
{
    /// <summary>
    /// Parents before it activates, so a child made under an inactive object is inactive in the
    /// hierarchy too; Engine.Wake skips scripts on such objects at Load, and they wake only once
    /// their object becomes active.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        if (tag != null) go.tag = tag;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Sets the world position and returns the same object, so it chains after Make.
    /// </summary>
    static GameObject At(this GameObject go, float x, float y, float z)
    {
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// A script added with enabled false still gets its Awake at Load, since Engine.Wake ignores
    /// enabled, but its Start and Updates wait until something enables it, because Engine.Runs
    /// requires enabled.
    /// </summary>
    static T Add<T>(this GameObject go, bool enabled = true) where T : Behaviour, new()
    {
        T c = go.AddComponent<T>();
        c.enabled = enabled;
        return c;
    }

    static Text Label(this GameObject go, string text = "")
    {
        Text t = go.AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// Adds a Button whose click calls the given method; enabled false leaves that Button itself
    /// off, apart from the script the method belongs to.
    /// </summary>
    static void Wire(this GameObject go, UnityAction call, bool enabled = true) => go.Add<Button>(enabled).onClick.AddListener(call);

    /// <summary>Builds the scene's objects; the host then loads them with Engine.Load.</summary>
    public static void Build()
    {
        // The board: the player hops on tiles 0 to 4; the hazards' prefabs place their parts two
        // tiles on from their root, so their spawners pick roots from -2 to 2.
        GameObject camera = Make("Main Camera").At(2f, 8f, -4f);
        Make("DirectionalLight");
        Make("Light");
        Make("Floor", tag: "Grindys").AddComponent<BoxCollider>();
        GameObject ground = Make("Ground");
        // Each block is named from the first letter of its tag and gets a collider: "Lcol" gives
        // BlockL tagged Lcol.
        foreach (string side in new[] { "Lcol", "Rcol", "Ucol", "Dcol" })
            Make("Block" + side[0], tag: side).AddComponent<BoxCollider>();
        GameObject vidinis = Make("Vidinis");
        vidinis.AddComponent<Renderer>();
        GameObject maps = Make("Maps");
        maps.Add<AudioSource>(false);

        // At x = 2, z = 2 the player stands on the middle tile of the 0 to 4 board.
        GameObject player = Make("Player").At(2f, 0f, 2f);
        GameObject model = Make("Žaidėjas", player, tag: "Žaidėjas");
        model.AddComponent<BoxCollider>();
        string[] outfits = { "default", "beach", "astronaut", "angel", "rocker", "spooky" };
        // Outfit objects under the model take a double s, as defaultss and beachss; the wardrobe's
        // own ones below take a single s.
        foreach (string o in outfits) Make(o + "ss", model);

        // The screen.
        GameObject title = Make("Title");
        GameObject pavad = Make("Pavad", title);
        GameObject buttonB = Make("ButtonB");
        GameObject buttons = Make("Buttons");
        GameObject count = Make("Count");
        GameObject scoreText = Make("scoreText");
        Make("Point");
        Text goldText = Make("GoldText").Label("0");
        GameObject levelNr = Make("LevelNr");
        Text levelTxt = levelNr.Label();
        Text levelTitle = Make("LevelTitle", levelNr).Label("LEVEL");
        // Levels and ExitLevl start inactive, so the three stage buttons under Levels do not wake
        // at Load; the LevelNr button opens them.
        GameObject levels = Make("Levels", active: false);
        GameObject[] stageButtons = { Make("Level1", levels), Make("Level2", levels), Make("Level3", levels) };
        GameObject exitLevl = Make("ExitLevl", active: false);
        GameObject lvlD = Make("LvlD"), lvlE = Make("LvlE"), mapB = Make("MapB"), mapCh = Make("MapCh");
        GameObject desimtT = Make("DesimtTask");
        Make("TrisdesimtTask");
        Make("NoInternet");
        Make("ADS");
        GameObject watchAd = Make("WatchAd");
        GameObject freeGold = Make("FreeGold");
        GameObject resetI = Make("ResetI");
        GameObject dead = Make("Dead");
        Text goldTextEnd = Make("GoldTextEnd", dead).Label("0");
        Text countEnd = Make("CountEnd", dead).Label("0");
        GameObject skins = Make("Skins", dead);
        GameObject wardrobe = Make("Wardrobe");
        GameObject skinRight = Make("SkinRight", wardrobe), skinLeft = Make("SkinLeft", wardrobe);
        foreach (string o in outfits) Make(o + "s", wardrobe);
        var skinButtons = new GameObject[outfits.Length];
        var skinPrices = new GameObject[outfits.Length];
        for (int i = 0; i < outfits.Length; i++)
        {
            // Capitalises the first letter: "beach" gives BeachB and its price Beach50; the
            // default outfit, at index 0, gets no price, so skinPrices[0] stays null.
            string n = char.ToUpper(outfits[i][0]) + outfits[i].Substring(1);
            skinButtons[i] = Make(n + "B", wardrobe);
            if (i > 0) skinPrices[i] = Make(n + "50", skinButtons[i]);
        }
        GameObject exitSkins = Make("ExitSkins", wardrobe);

        // The map carousel; a map's price sits on its button, so its purchase script starts when
        // the carousel first shows it.
        string[] worlds = { "Default", "Desert", "Space", "Winter", "Island", "Swamp", "Heaven", "Spooky" };
        GameObject shop = Make("MapShop");
        GameObject mapRight = Make("MapRight", shop), mapLeft = Make("MapLeft", shop);
        var mapButtons = new GameObject[worlds.Length];
        var mapPrices = new GameObject[worlds.Length];
        for (int i = 0; i < worlds.Length; i++)
        {
            mapButtons[i] = Make(worlds[i], shop);
            // Default, at index 0, has no price, so mapPrices[0] stays null; Desert's price is
            // Desert100 under the Desert button.
            if (i > 0) mapPrices[i] = Make(worlds[i] + "100", mapButtons[i]);
        }
        GameObject game = Make("Game");

        // Each world's scenery holds its music, its world script and its three stage objects.
        var scenery = new GameObject[8];
        var holders = new GameObject[8];
        // Indexed by stage number 1 to 24; index 0 stays null.
        var stages = new GameObject[25];
        // The first stage of each world, by world index; stages come in threes, so Island (index
        // 4) holds Lvl16 to Lvl18 and Swamp (index 5) holds Lvl13 to Lvl15, and the eight worlds
        // cover 1 to 24 once each.
        int[] firstStage = { 1, 4, 7, 10, 16, 13, 19, 22 };
        for (int w = 0; w < 8; w++)
        {
            // Scenery is named with an M, as DesertM, and its holder with World, as DesertWorld,
            // which is where the world scripts go.
            scenery[w] = Make(worlds[w] + "M");
            scenery[w].Add<AudioSource>();
            holders[w] = Make(worlds[w] + "World", scenery[w]);
            for (int s = firstStage[w]; s < firstStage[w] + 3; s++) stages[s] = Make("Lvl" + s, holders[w]);
        }
        // Level and VidinisSwamp belong to the swamp's scenery, SwampM; Level becomes the swamp's
        // stone spawner below.
        GameObject level = Make("Level", scenery[5]);
        Renderer vidinisS = Make("VidinisSwamp", scenery[5]).AddComponent<Renderer>();

        // Stage hazards that the first hop sets going.
        GameObject spike = Make("Spike", stages[5]);
        spike.AddComponent<BoxCollider>();
        Make("Laser", stages[8]).Add<Animator>(false);
        Make("Blade", stages[9]).Add<Animator>(false);
        Make("Blade1", stages[9]).Add<Animator>(false);
        Make("LandAnim", stages[11]).Add<Animator>(false);
        GameObject snowman = Make("Snowman", stages[12]);
        // The UFO starts inactive with its light and Blow under it, so their scripts wake only
        // when it is activated.
        GameObject ufo = Make("UFO", stages[12], active: false).At(0f, 3f, -2f);
        GameObject ufoLight = Make("UFOlight", ufo);
        ufoLight.AddComponent<BoxCollider>();
        Animator blow = Make("Blow", ufoLight).Add<Animator>(false);
        Make("Cannon", stages[16]).Add<Animator>(false);
        Make("GatesM", stages[20]).Add<Animator>(false);
        GameObject chicken = Make("Chicken", stages[21], active: false);

        // Prefabs: outside the scene until a spawner copies them.
        GameObject stone = Make("Stone").At(0f, 15f, 0f);
        stone.AddComponent<BoxCollider>();
        GameObject stoneShadow = Make("Shadow", stone), stoneMarker = Make("Marker", stone);
        GameObject stoneParticles = Make("Particles", stone, active: false);
        GameObject dust = Make("Dust", stoneParticles);
        GameObject gold = Make("Gold").At(0f, 0.6f, 0f);
        GameObject icicle = Make("Icicle").At(0f, 10f, 0f);
        Collider icicleCollider = icicle.AddComponent<BoxCollider>();
        Rigidbody icicleBody = icicle.AddComponent<Rigidbody>();
        icicle.Add<AudioSource>(false);
        icicle.Add<Animator>(false);
        GameObject icicleShadow = Make("Shadow", icicle), icicleParticles = Make("Particles", icicle, active: false);
        GameObject spider = Make("Spider").At(0f, 0f, 0f);
        Collider spiderCollider = spider.AddComponent<BoxCollider>();
        Animator walk = spider.Add<Animator>();
        Animator lift = Make("Lift", spider).Add<Animator>(false);
        GameObject trap = Make("Trap").At(0f, 0f, 0f);
        trap.AddComponent<Animation>();
        trap.AddComponent<BoxCollider>();
        GameObject plane = Make("Plane").At(0f, 5f, 0f);
        Animator planeBomb = Make("Drop", plane).Add<Animator>(false);
        var hazards = new GameObject[6];
        string[] hazardNames = { "Lightning", "Ball", "Asteroid", "Cloud", "Bomb", "Hands" };
        // Heights pair with hazardNames by index: Asteroid falls from 15, Ball sits at 0.5.
        float[] hazardHeights = { 0f, 0.5f, 15f, 4f, 12f, 0f };
        for (int i = 0; i < 6; i++)
        {
            hazards[i] = Make(hazardNames[i]).At(0f, hazardHeights[i], 0f);
            hazards[i].AddComponent<BoxCollider>();
        }
        // Engine.Prefab marks only the children that exist when it runs, so every part is built
        // first; marked objects are skipped by Load and by FindInScene.
        Engine.Prefab(stone);
        Engine.Prefab(gold);
        Engine.Prefab(icicle);
        Engine.Prefab(spider);
        Engine.Prefab(trap);
        Engine.Prefab(plane);
        foreach (GameObject h in hazards) Engine.Prefab(h);

        // Components that only hold state.
        camera.Add<Animator>(false);
        pavad.Add<Animator>();
        buttons.Add<Animator>(false);
        count.Add<Animator>();
        // The count text starts at 0 and goes to both stone spawners below.
        Text countText = count.Label("0");
        scoreText.Add<Animator>();
        player.Add<AudioSource>();
        model.Add<Animator>();
        spike.Add<Animator>(false);
        snowman.Add<Animator>(false);
        Animator ufoAnim = ufo.Add<Animator>(false);
        // The ?. skips index 0, where the default outfit has no price object; the same holds for
        // the Default map on the next line.
        foreach (GameObject p in skinPrices) p?.Add<Image>();
        foreach (GameObject p in mapPrices) p?.Add<Image>();

        // Scripts, in the order their comments need. Awake: the carousel's lookups before
        // KaireButton hides seven maps.
        mapRight.Wire(mapRight.Add<DesineButton>().Desine);
        mapButtons[5].Wire(mapButtons[5].Add<Swamp>().SwampM, false);
        mapLeft.Wire(mapLeft.Add<KaireButton>().Kaire);

        // Start: the world scripts hide their stages before anything hides the worlds.
        void Texts(dynamic script)
        {
            script.goldText = goldText;
            script.goldTextEnd = goldTextEnd;
        }
        void World<T>(int w) where T : MonoBehaviour, new()
        {
            // World scripts go on the World holders in world order 0 to 7, which is the order
            // their Starts run.
            dynamic script = holders[w].Add<T>();
            Texts(script);
            script.title = levelTitle;
            script.leveltxt = levelTxt;
            script.desimtT = desimtT;
        }
        World<DefLevel>(0);
        World<DesLevel>(1);
        World<SpaLevel>(2);
        World<WinLevel>(3);
        World<IslLevel>(4);
        World<SwaLevel>(5);
        World<HeaLevel>(6);
        World<SpoLevel>(7);
        // The price script is bound through dynamic, and the price object's own button calls
        // PirktiP on it; price objects sit under map or outfit buttons.
        void Price<T>(GameObject price) where T : MonoBehaviour, new()
        {
            dynamic script = price.Add<T>();
            Texts(script);
            price.Wire(() => script.PirktiP());
        }

        // AdManager finds ADS before PagrValdymas hides it; PagrValdymas finds the worlds' music
        // before MapPasirinkimas hides the worlds.
        AdManager ads = watchAd.Add<AdManager>();
        ads.goldText = goldText;
        watchAd.Wire(() => ads.ShowAd());
        game.Add<PagrValdymas>();
        game.Add<MapPasirinkimas>();

        // LvlE starts first and hides LvlD and itself; LvlD has found LvlE in Awake.
        LvlE toLevels = lvlE.Add<LvlE>();
        toLevels.mapB = mapB;
        toLevels.mapCh = mapCh;
        // Fill sets lvl1 to lvl8 to the eight World holders, so lvl1 is DefaultWorld and lvl8 is
        // SpookyWorld.
        Fill(toLevels, "lvl", holders);
        lvlE.Wire(toLevels.LevelEnable);
        LvlD toMap = lvlD.Add<LvlD>();
        // LvlD also gets the ground and the swamp's inner renderer, which LvlE does not.
        toMap.off = ground;
        toMap.mapB = mapB;
        toMap.mapCh = mapCh;
        toMap.vidinisS = vidinisS;
        Fill(toMap, "lvl", holders);
        lvlD.Wire(toMap.LevelDisable);

        // Kaire and the outfit purchases find the outfits before Desine hides them.
        skinLeft.Wire(skinLeft.Add<Kaire>().Kaires);
        Price<BeachSkinPirkti>(skinPrices[1]);
        Price<AstronautSkinPirkti>(skinPrices[2]);
        Price<AngelSkinPirkti>(skinPrices[3]);
        Price<RockerSkinPirkti>(skinPrices[4]);
        Price<SpookySkinPirkti>(skinPrices[5]);
        skinRight.Wire(skinRight.Add<Desine>().Desines);
        game.Add<SkinPasirinkimas>();
        skinButtons[0].Wire(skinButtons[0].Add<Defaultskin>().defaultB);
        // Only the default outfit's button starts on; the other five start off.
        skinButtons[1].Wire(skinButtons[1].Add<Beachskin>().beachB, false);
        skinButtons[2].Wire(skinButtons[2].Add<Astronautskin>().astronautB, false);
        skinButtons[3].Wire(skinButtons[3].Add<Angelskin>().angelB, false);
        skinButtons[4].Wire(skinButtons[4].Add<RockerSkin>().rockerB, false);
        skinButtons[5].Wire(skinButtons[5].Add<SpookySkin>().spookyB, false);
        exitSkins.Wire(exitSkins.Add<ExitSkins>().ExitSkinsB);
        FreeGold free = freeGold.Add<FreeGold>();
        free.goldText = goldText;
        freeGold.Wire(free.PressedGold);

        // The player; Pavadinimas then holds movement back for the title.
        JudejimasMobile move = player.Add<JudejimasMobile>();
        move.buttons = buttons.GetComponent<Animator>();
        // The bump sound is an empty AudioClip given only a name.
        move.bumb = new AudioClip { name = "Bump" };
        move.UFO = ufo;
        move.chicken = chicken;
        // PlayerUp starts off: once enabled, its Start disables JudejimasMobile and its Update
        // lifts the player toward y = 15.
        player.Add<PlayerUp>(false);
        model.Add<AnimatorControl>().thePlayer = player;
        title.Add<Pavadinimas>();
        // PerlinShake's Start keeps the camera's position as its rest, so the camera is placed
        // before the script is added.
        camera.Add<PerlinShake>();

        // Stone spawners, off until the first hop: "Vidinis" everywhere but the swamp's "Level".
        foreach (GameObject spawner in new[] { vidinis, level })
        {
            // Both spawners share the stone prefab for targetPirmas and targetAntras, the gold
            // prefab, the player as target, and the running and end count texts.
            KrentantysAkmenys k = spawner.Add<KrentantysAkmenys>(false);
            (k.targetPirmas, k.targetAntras, k.gold, k.target, k.countText, k.countTextEnd) = (stone, stone, gold, player, countText, countEnd);
        }

        // Hazards on their stages; the first hop enables the spawners.
        spike.Add<Spike>();
        stages[2].Add<Trap>().trap = trap;
        // Most stage spawners start off; once enabled, each one's Start begins an InvokeRepeating,
        // as Lighting's first strike after 3 s and then every 6 s. Trap, UpwaterLvl and Spike
        // start on.
        stages[3].Add<Lighting>(false).lightning = hazards[0];
        stages[4].Add<PlaneLvl>(false).plane = plane;
        stages[6].Add<Ball>(false).ball = hazards[1];
        stages[7].Add<Asteroidlvl>(false).asteroid = hazards[2];
        stages[10].Add<VarveklisLvl>(false).varveklis = icicle;
        stages[14].Add<CouldLvl>(false).cloud = hazards[3];
        stages[17].Add<UpwaterLvl>().off = ground;
        stages[18].Add<BombaLvl>(false).bomb = hazards[4];
        stages[23].Add<HandsLvl>(false).hands = hazards[5];
        stages[24].Add<SpiderLvl>(false).spider = spider;
        // The UFO script starts off and shares ufoAnim with the snowman's anims field.
        UFO saucer = ufo.Add<UFO>(false);
        saucer.anim = ufoAnim;
        ufoLight.Add<UFOlight>().blow = blow;
        Snowman sm = snowman.Add<Snowman>();
        (sm.anim, sm.anims, sm.UFO) = (snowman.GetComponent<Animator>(), ufoAnim, saucer);

        // The prefabs' own scripts.
        CollideAkmenys c = stone.Add<CollideAkmenys>();
        (c.plane, c.target, c.particles) = (stoneShadow, stoneMarker, stoneParticles);
        stoneParticles.Add<Susitraukti>();
        // Dust sits under the stone's Particles, so it is a prefab part too.
        dust.Add<PlayerCollide>().speed = 5f;
        Varveklis v = icicle.Add<Varveklis>();
        (v.coll, v.rigb, v.varv, v.plane, v.particles) = (icicleCollider, icicleBody, icicle, icicleShadow, icicleParticles);
        Spider sp = spider.Add<Spider>();
        (sp.zaid, sp.an1, sp.an2) = (spiderCollider, walk, lift);
        trap.Add<TrapDestroy>().trap = trap;
        Plane pl = plane.Add<Plane>();
        (pl.anim, pl.plane) = (planeBomb, plane);

        // The stage panel opens from LevelNr, which takes the control that ExitLevl gives back;
        // it shows all three buttons, and Level2 and Level3 hide again while their stage is locked.
        levelNr.Wire(() =>
        {
            levels.SetActive(true);
            foreach (GameObject b in stageButtons) b.SetActive(true);
            exitLevl.SetActive(true);
            // Opening the panel stops movement and the player model's animation control, and hides
            // the level number text.
            move.enabled = false;
            model.GetComponent<AnimatorControl>().enabled = false;
            levelTxt.enabled = false;
        });
        void Stage<T>(int i) where T : MonoBehaviour, new()
        {
            T script = stageButtons[i].Add<T>();
            // Fill sets m1 to m8 to the eight sceneries, DefaultM to SpookyM; resetI is set by
            // reflection, and GetField returns null for a missing field, so SetValue would then
            // throw.
            Fill(script, "m", scenery);
            typeof(T).GetField("resetI").SetValue(script, resetI);
            // Each click calls Changer through dynamic, bound at the time of the click.
            stageButtons[i].Wire(() => ((dynamic)script).Changer());
        }
        Stage<Level1>(0);
        Stage<Level2>(1);
        Stage<Level3>(2);
        ExitLevl exit = exitLevl.Add<ExitLevl>();
        (exit.off, exit.txt) = (levels, levelNr);
        exitLevl.Wire(exit.Changer);

        // The wardrobe opens from Dead, the reverse of ExitSkins.
        skins.Wire(() => { wardrobe.SetActive(true); dead.SetActive(false); });

        // The maps: Default is open; the others open once bought.
        void Choice<T>(int i, System.Func<T, UnityAction> choose) where T : MonoBehaviour, new()
        {
            T script = mapButtons[i].Add<T>();
            ((dynamic)script).mapCh = mapCh;
            // Only map 0, Default, gets its button on: Choice<Desert>(1, ...) leaves Desert's
            // button off until bought.
            mapButtons[i].Wire(choose(script), i == 0);
        }
        Choice<Default>(0, s => s.DefaultM);
        Choice<Desert>(1, s => s.DesertM);
        Choice<Space>(2, s => s.SpaceM);
        Choice<Winter>(3, s => s.WintertM);
        Choice<Island>(4, s => s.IslandM);
        // Swamp's script was added earlier for its Awake order, so only its mapCh is set here
        // rather than adding a second one through Choice.
        mapButtons[5].GetComponent<Swamp>().mapCh = mapCh;
        Choice<Heaven>(6, s => s.HeavenM);
        Choice<Spooky>(7, s => s.SpookyM);
        Price<DesertPirkti>(mapPrices[1]);
        Price<SpacePirkti>(mapPrices[2]);
        Price<WinterPirkti>(mapPrices[3]);
        Price<IslandPirkti>(mapPrices[4]);
        Price<SwampPirkti>(mapPrices[5]);
        Price<HeavenPirkti>(mapPrices[6]);
        Price<SpookyPirkti>(mapPrices[7]);
    }

    /// <summary>Sets the numbered fields prefix1 to prefix8 to the eight worlds' objects.</summary>
    static void Fill(object script, string prefix, GameObject[] worlds)
    {
        // Fields are looked up by name: prefix "lvl" with w = 0 gives lvl1. A missing field makes
        // GetField return null and SetValue throw NullReferenceException, and a longer array needs
        // prefix9 and beyond.
        for (int w = 0; w < worlds.Length; w++) script.GetType().GetField(prefix + (w + 1)).SetValue(script, worlds[w]);
    }
}
