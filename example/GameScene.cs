using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// "Game" (modes 1-3): twelve hidden sockets in four groups of three. "Placement" (mode 4): a 7 by 7
/// board of empty sockets with a start tile in the centre.
/// </summary>
public static class GameScene
{
    static readonly PlayerUI.ScreenPosition[] _sides =
    {
        PlayerUI.ScreenPosition.Bottom, PlayerUI.ScreenPosition.Left, PlayerUI.ScreenPosition.Top, PlayerUI.ScreenPosition.Right,
    };

    public static void Build(bool placement)
    {
        Scenes.Add("Camera", null, typeof(Camera)).transform.position = new Vector3(960, 540, -10);
        Scenes.Add("SFX", null, typeof(AudioSource));
        var tokens = Tokens();
        var gameManager = Scenes.Add<GameManager>("Board", null);
        gameManager.transform.position = new Vector3(600, 200);
        gameManager._avilableTokens = tokens;
        if (placement)
        {
            var start = Token("Start", "Start - kafelek startowy", null);
            for (int i = 0; i < 49; i++)
            {
                var socket = Socket<EmptySocket>(gameManager.transform);
                if (i == 24)
                {
                    socket.Info = start;
                }
            }
            var grid = gameManager.gameObject.AddComponent<GridLayoutTool>();
            grid._spacingX = grid._spacingY = 110;
            grid._collumns = grid._rows = 7;
            grid.ArrangeInGrid();
        }
        else
        {
            for (int i = 0; i < tokens.Length; i++)
            {
                Socket<TokenSocket>(gameManager.transform).With("_info", tokens[i]).transform.localPosition = new Vector3(i % 6 * 150, i / 6 * 200);
            }
        }

        var ghost = Engine.Prefab(new GameObject("Ghost", typeof(SpriteRenderer), typeof(DraggedGhost)));
        ghost.GetComponent<DraggedGhost>().With("_image", ghost.GetComponent<SpriteRenderer>());
        var token = Engine.Prefab(new GameObject("Token", typeof(RectTransform), typeof(Image), typeof(TokenUI)));
        token.GetComponent<TokenUI>().With("_image", token.GetComponent<Image>()).With("_draggedGhostPrefab", ghost)
            .With("_onBeginDrag", Scenes.Event(Scenes.Sound("drag", token.transform).Play));
        var reward = Engine.Prefab(new GameObject("Reward", typeof(RectTransform)));
        Scenes.Add("Art", Scenes.Add("Frame", reward.transform, typeof(RectTransform)).transform, typeof(RectTransform), typeof(Image));

        var boards = Scenes.Add<CanvasGroup>("PlayerBoards", null);
        gameManager._playerUIs = new PlayerUI[4];
        for (int i = 0; i < 4; i++)
        {
            var panel = Scenes.Add(_sides[i].ToString(), boards.transform, typeof(RectTransform), typeof(CanvasGroup));
            panel.GetComponent<CanvasGroup>().blocksRaycasts = false;
            var offset = i % 2 == 0 ? new Vector2(90, 0) : new Vector2(0, 90);
            Scenes.Add<Inventory>("Inventory", panel.transform).With("_tokenPrefab", token).With("_iconOffset", offset).With("_slideOffset", new Vector2(offset.y, offset.x) * 0.5f);
            var ui = panel.AddComponent<PlayerUI>().With("_tokenOrigin", Scenes.Add("Tokens", panel.transform, typeof(RectTransform)).transform);
            ui._screenPosition = _sides[i];
            ui._score = Scenes.Add<TextMeshProUGUI>("Score", panel.transform);
            ui._rewardTokenPrefab = reward;
            ui._rewardTokenOrigin = Scenes.Add("Rewards", panel.transform, typeof(RectTransform)).transform;
            ui._resultBarSprite = Scenes.Blank("Pasek " + (i + 1));
            ui._color = new Color(i % 2, i / 2, 1);
            gameManager._playerUIs[i] = ui;
        }

        var tooltip = Scenes.Add<CanvasGroup>("Tooltip", null);
        tooltip.alpha = 0;
        Scenes.Add<TextMeshProUGUI>("Text", tooltip.transform);
        var roller = Scenes.Add<Animator>("NameRoller", null);
        Scenes.Add<TextMeshProUGUI>("Text", roller.transform);

        var result = Scenes.Add<ResultScreen>("Result", null);
        result._winner = Scenes.Add<TextMeshProUGUI>("Winner", result.transform);
        result._screen = Scenes.Add<CanvasGroup>("Screen", result.transform);
        result._score = Scenes.Add<CanvasGroup>("Scores", result.transform);
        result._barParent = result._score.transform;
        result._barPrefab = Engine.Prefab(new GameObject("Bar", typeof(Image)));
        Scenes.Add<TextMeshProUGUI>("Text", result._barPrefab.transform);
        result._onWin = Scenes.Event(Scenes.Sound("fanfare", result.transform).Play);
        result.gameObject.SetActive(false);

        gameManager.With("_nameRoller", roller).With("_resultScreen", result).With("_tooltip", tooltip).With("_playerBoards", boards)
            .With("_tooltipOffset", new Vector2(120, 120))
            .With("_onCorrectMove", Scenes.Event(Scenes.Sound("correct", null).Play))
            .With("_onWrongMove", Scenes.Event(Scenes.Sound("wrong", null).Play));

        Codex(tokens, gameManager);
        Scenes.Loading();
        var loader = Scenes.Add<LoadScene>("Loader", null);
        Scenes.Button("menu", null, () => loader.Load("MainMenu"));
        var debug = Scenes.Add<DebugTools>("Debug", null);
        debug._scale = 0.2f;
        debug._duration = 0.5f;
    }

    static T Socket<T>(Transform board) where T : Component
    {
        var socket = Scenes.Add("Socket", board, typeof(BoxCollider));
        socket.GetComponent<BoxCollider>().size = new Vector3(100, 100, 1);
        var glow = Scenes.Add<SpriteRenderer>("Glow", socket.transform);
        glow.color.a = 0;
        return socket.AddComponent<T>().With("glow", glow).With("_portrait", Scenes.Add<SpriteRenderer>("Portrait", socket.transform));
    }

    /// <summary>Twelve tokens in four groups of three; the tokens of a group share one reward.</summary>
    static TokenInfo[] Tokens()
    {
        var back = Scenes.Blank("Rewers");
        var tokens = new TokenInfo[12];
        for (int i = 0; i < tokens.Length; i++)
        {
            tokens[i] = Token("Token" + (i + 1), $"Kafelek {i + 1} - grupa {(char)('A' + i / 3)}", back);
            tokens[i]._reward = i % 3 == 0 ? Scenes.Blank("Nagroda " + (char)('A' + i / 3)) : tokens[i - 1]._reward;
        }
        return tokens;
    }

    static TokenInfo Token(string assetName, string name, Sprite back)
    {
        var token = ScriptableObject.CreateInstance<TokenInfo>();
        token.name = assetName;
        token._name = name;
        token._front = Scenes.Blank(name);
        token._back = back;
        token._description = $"{name}.\r\nOpis kafelka.";
        return token;
    }

    /// <summary>
    /// The codex: one entry a token in a scroll view, and the page whose text lies three levels
    /// under it.
    /// </summary>
    static void Codex(TokenInfo[] tokens, GameManager gameManager)
    {
        var codex = Scenes.Add("Codex", null);
        Scenes.Button("codex", null, () => codex.SetActive(true));
        Scenes.Button("close-codex", codex.transform, () =>
        {
            codex.SetActive(false);
            gameManager.CloseCodex();
        });
        var scroll = Scenes.Add<ScrollRect_FixedSize>("ScrollView", codex.transform);
        scroll.verticalScrollbar = Scenes.Add<Scrollbar>("Scrollbar", scroll.transform);
        var content = Scenes.Add("Content", Scenes.Add("Viewport", scroll.transform).transform).transform;
        var text = Scenes.Add<TextMeshProUGUI>("Text", content);
        var portrait = Scenes.Add<Image>("Portrait", codex.transform);
        for (int i = 0; i < tokens.Length; i++)
        {
            CodexItem item = null;
            item = Scenes.Button("entry " + i, content, () => item.Load(true)).gameObject.AddComponent<CodexItem>();
            item._tokenInfo = tokens[i];
            item.With("_label", Scenes.Add<TextMeshProUGUI>("Label", item.transform)).With("_selectedLabel", Scenes.Add<TextMeshProUGUI>("Selected", item.transform))
                .With("_text", text).With("_portrait", portrait);
        }
        codex.AddComponent<OnEnableEvent>().onEnable = Scenes.Event(Scenes.Sound("page", codex.transform).Play);
        codex.SetActive(false);
    }
}
