// Stands in for the Unity player and the game's scene, which are not in the project: it builds the
// objects that the scripts' public fields name and sets those fields as the Inspector would, calls
// Start as Unity does, turns typed lines into the clicks of the scene's buttons, and prints the
// screen as the texts it shows. No art, layout or frames.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields are public so that Program and the tests can reach each script and label directly. The
/// constructor fills all of them, and buttons is read only by Click.
/// </summary>
public class Scene
{
    /// <summary>
    /// Root of everything Start and Screen visit. Anything not placed under it, such as the
    /// question prefab, is never started or printed.
    /// </summary>
    public GameObject Canvas;
    public StartTRP StartTRP;
    public TopBlackBg TopBlackBg;
    public BoolWindowManager BoolWindow;
    public EndWindow EndWindow;
    public SettingManager SettingManager;
    public Administrator Administrator;
    public GameObject AnswerLabel;        //管理员窗口中"显示答案"按钮的文本
    public PostManager PostManager;
    /// <summary>
    /// Maps a whole typed line to its handler. Click tries this before any other form, so a line
    /// must match a key exactly, spaces included.
    /// </summary>
    private Dictionary<string, Action> buttons;

    public Scene()
    {
        // Children are appended in creation order, which is the order in which Start calls scripts
        // and Screen prints texts. The three labels made first are why the screen opens with the
        // level, stage and credits lines.
        Canvas = new GameObject("Canvas");
        GameObject playerUIText = Label("PlayerUIText", Canvas, "LV:");
        GameObject titleText = Label("titleText", Canvas, "关卡数:");
        GameObject authorText = Label("AuthorText", Canvas, string.Empty);
        GameObject startButtonText = Label("StartButtonText", Canvas, "开始游戏");
        // StartTRP, SetHeight and the AudioSource share one active object, so each finds the
        // others with GetComponent and they size one RectTransform. Its Start runs at launch.
        GameObject listProblem = Add("ListProblem", Canvas, true);
        StartTRP = listProblem.AddComponent<StartTRP>();
        listProblem.AddComponent<SetHeight>();
        listProblem.AddComponent<AudioSource>();

        // The windows are made inactive. GetComponentsInChildren skips inactive subtrees, so
        // Scene.Start does not call Start on their scripts, and Screen prints none of their texts
        // until a handler activates them.
        GameObject topBlackBg = Add("TopBlackBg", Canvas, false);
        TopBlackBg = topBlackBg.AddComponent<TopBlackBg>();
        GameObject boolWindow = Add("BoolWindow", Canvas, false);
        BoolWindow = boolWindow.AddComponent<BoolWindowManager>();
        // Each window's labels sit inside it, so they appear on the screen only while that window
        // is active.
        BoolWindow.TextGameObject = Label("Text", boolWindow, string.Empty);
        BoolWindow.TopBlackBg = topBlackBg;
        GameObject endWindow = Add("EndWindow", Canvas, false);
        EndWindow = endWindow.AddComponent<EndWindow>();
        EndWindow.TrueNum = Label("TrueNum", endWindow, string.Empty);
        EndWindow.TextLV = Label("TextLV", endWindow, string.Empty);

        GameObject settingBg = Add("SettingBg", Canvas, false);
        SettingManager = settingBg.AddComponent<SettingManager>();
        SettingManager.LvIndexText = Label("LvIndexText", settingBg, string.Empty);
        SettingManager.ListProblem = listProblem;
        SettingManager.TitleText = titleText;
        GameObject administrator = Add("Administrator", Canvas, false);
        Administrator = administrator.AddComponent<Administrator>();
        Administrator.LvText = Label("LvText", administrator, string.Empty);
        AnswerLabel = Label("LookAnswerText", administrator, "显示答案");
        Administrator.ListProblem = listProblem;
        Administrator.PlayerUIText = playerUIText;
        Administrator.titleText = titleText;

        // PostManager's own object is active, so its Start runs, while the two windows that hold
        // its text fields start hidden.
        GameObject topWin = Add("TopWin", Canvas, false);
        GameObject setTopPost = Add("SetTopPost", Canvas, false);
        PostManager = Add("PostManager", Canvas, true).AddComponent<PostManager>();
        PostManager.TopText = Label("TopText", topWin, string.Empty);
        PostManager.InputText = Label("NameText", setTopPost, string.Empty);
        PostManager.tishiText = Label("tishiText", setTopPost, string.Empty);
        PostManager.BoolWindow = boolWindow;
        PostManager.TopBlackBg = topBlackBg;
        PostManager.TopWin = topWin;
        PostManager.SetTopPost = setTopPost;
        // The overlay is given these five windows; SetTopPost is not among them.
        TopBlackBg.GameObjectBg = new List<GameObject> { boolWindow, endWindow, settingBg, administrator, topWin };

        // 设置和管理员窗口共用的文本区域
        GameObject inputText = Label("InputText", Canvas, string.Empty);
        // One Text object serves both windows, so the last message written by either replaces the
        // other's. It sits directly under Canvas and is printed whenever it is not empty.
        SettingManager.InputText = inputText;
        Administrator.InputText = inputText;

        // The prefab is built without a parent, so it is never started or printed itself.
        // Instantiate makes the copy's fields point at the copy's own objects.
        StartTRP.ProblemPre = Prefab();
        StartTRP.TopBlackBg = topBlackBg;
        StartTRP.BoolWindow = boolWindow;
        StartTRP.EndWindow = endWindow;
        StartTRP.StartButtonText = startButtonText;
        StartTRP.PlayerUIText = playerUIText;
        StartTRP.titleText = titleText;
        StartTRP.SettingBg = settingBg;
        StartTRP.Administrator = administrator;
        StartTRP.AuthorText = authorText;
        StartTRP.SetPostTopScript = PostManager;

        // Each lambda supplies the argument that the button's OnClick entry would pass in the
        // Inspector, such as the list object for OnButton. Handlers are called whether or not the
        // window holding the button is active.
        buttons = new Dictionary<string, Action>
        {
            { "StartButton", StartTRP.StartButton },
            { "RefreshButton", StartTRP.RefreshButton },
            { "OpenSettingWin", () => StartTRP.OpenSettingWin(SettingManager.LvIndexText) },
            { "OpenAdministratorWin", () => StartTRP.OpenAdministratorWin(Administrator.LvText) },
            { "OnButton", () => BoolWindow.OnButton(listProblem) },
            { "CloseWin", TopBlackBg.CloseWin },
            { "TrueButton", StartTRP.TrueButton },
            { "DebugButton", SettingManager.DebugButton },
            { "AudioButton", SettingManager.AudioButton },
            { "RymerButton", SettingManager.RymerButton },
            { "GetProblemButton", SettingManager.GetProblemButton },
            { "LoveButton", SettingManager.LoveButton },
            { "EmailButton", SettingManager.EmailButton },
            { "MoneyButton", SettingManager.MoneyButton },
            { "WorkButton", SettingManager.WorkButton },
            { "OtherButton", SettingManager.OtherButton },
            { "RemLvIndex", SettingManager.RemLvIndex },
            { "AddLvIndex", SettingManager.AddLvIndex },
            { "RemLv", Administrator.RemLv },
            { "AddLv", Administrator.AddLv },
            { "CleanConfig", Administrator.CleanConfig },
            { "LookAnswer", () => Administrator.LookAnswer(AnswerLabel) },
            { "TextProblem", Administrator.TextProblem },
            { "UpdateTop", PostManager.UpdateTop },
            { "OpenPostWin", PostManager.OpenPostWin },
            { "ClosePostWin", PostManager.ClosePostWin },
            { "UpdateScore", PostManager.UpdateScore },
        };
    }

    /// <summary>
    /// The question prefab, outside the canvas: a header, the question text, four options (a Toggle
    /// with its Text) and the answer button with its cover, answer letter and blue and red markers.
    /// </summary>
    private static GameObject Prefab()
    {
        // Each question is 100 high, and the tests expect the list's height to reach 1000 after
        // ten questions.
        GameObject problemPre = new GameObject("ProblemPre");
        problemPre.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 100);
        ProblemManager problemManager = problemPre.AddComponent<ProblemManager>();
        problemManager.ProblemBg = Add("ProblemBg", problemPre, true);
        problemManager.problemText = Label("problemText", problemPre, string.Empty);
        // Each option label is a child of its Toggle object. Click and Screen rely on this when
        // they reach the Toggle through transform.parent.
        for (int i = 0; i < 4; i++)
        {
            GameObject toggle = Add("Toggle", problemPre, true);
            toggle.AddComponent<Toggle>();
            problemManager.ArrAnswerText[i] = Label("Label", toggle, string.Empty);
        }
        problemManager.problemButton = Add("problemButton", problemPre, true);
        ProblemButton problemButton = problemManager.problemButton.AddComponent<ProblemButton>();
        // The cover and the markers are images in the game; here they are placeholder texts.
        problemButton.player = Label("player", problemManager.problemButton, "[?]");
        problemButton.text = Label("AnswerText", problemManager.problemButton, string.Empty);
        // AnswerText and the button's text are the same object. Instantiate maps both fields to
        // one copy, so each question keeps them shared.
        problemManager.AnswerText = problemButton.text;
        problemButton.BuleBall = Label("BuleBall", problemManager.problemButton, "(蓝)");
        problemButton.RedBall = Label("RedBall", problemManager.problemButton, "(红)");
        // Only the blue marker starts visible, so exactly one of the two shows.
        problemButton.RedBall.SetActive(false);
        return problemPre;
    }

    /// <summary>
    /// Setting the parent appends the object as its parent's last child, which keeps hierarchy
    /// order equal to creation order.
    /// </summary>
    private static GameObject Add(string name, GameObject parent, bool active)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent.transform;
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// Labels are always active themselves; whether one shows depends on its ancestors. The Text
    /// starts black, which Screen prints without colour.
    /// </summary>
    private static GameObject Label(string name, GameObject parent, string text)
    {
        GameObject gameObject = Add(name, parent, true);
        gameObject.AddComponent<Text>().text = text;
        return gameObject;
    }

    /// <summary>
    /// Calls Start on every component of the active objects, as Unity does when the scene loads.
    /// </summary>
    public void Start()
    {
        // Visits Canvas's own components, then each active descendant depth first, so StartTRP and
        // SetHeight start before PostManager. Text, Transform and AudioSource are not
        // MonoBehaviours and are passed over.
        foreach (MonoBehaviour behaviour in Canvas.GetComponentsInChildren<MonoBehaviour>())
        {
            // NonPublic is included because scripts commonly declare Start private, and Unity
            // calls it either way.
            MethodInfo start = behaviour.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (start != null)
            {
                // An exception thrown inside Start reaches the caller wrapped in a
                // TargetInvocationException and stops the remaining Start calls.
                start.Invoke(behaviour, null);
            }
        }
    }

    /// <summary>
    /// One typed line: a button's name, "OnClick N" (question N's cover), "pick N X" (option X of
    /// question N, the others off) or "type TEXT" (the nickname field). False for an unknown line.
    /// </summary>
    public bool Click(string line)
    {
        // Splits on single spaces: "pick 3 B" gives three words, while a doubled space yields an
        // empty word that fails the checks below.
        string[] words = line.Split(' ');
        Action button;
        int number;
        if (buttons.TryGetValue(line, out button))
        {
            button();
            return true;
        }
        // Everything after "type " becomes the field's text: "type abc" sets "abc", and "type" or
        // "type " clears it.
        if (words[0] == "type")
        {
            PostManager.InputText.GetComponent<Text>().text = line.Length > 5 ? line.Substring(5) : string.Empty;
            return true;
        }
        // N is 1-based and must name a shown question. Before a level starts the list is empty, so
        // every OnClick or pick line is rejected here. The first word is checked only afterwards.
        if (words.Length < 2 || !int.TryParse(words[1], out number) || number < 1 || number > StartTRP.listProblem.Count)
        {
            return false;
        }
        ProblemManager problem = StartTRP.listProblem[number - 1].GameObject.GetComponent<ProblemManager>();
        if (words[0] == "OnClick" && words.Length == 2)
        {
            problem.problemButton.GetComponent<ProblemButton>().OnClick();
            return true;
        }
        // The length check matters because "ABCD".IndexOf of an empty string is 0, which would
        // read as A. "pick 2 C" gives option 2, and a lowercase letter gives -1.
        int option = words.Length == 3 && words[2].Length == 1 ? "ABCD".IndexOf(words[2]) : -1;
        if (words[0] != "pick" || option < 0)
        {
            return false;
        }
        // Sets all four toggles, so only the chosen one is on, as a toggle group would.
        for (int i = 0; i < 4; i++)
        {
            problem.ArrAnswerText[i].transform.parent.gameObject.GetComponent<Toggle>().isOn = i == option;
        }
        return true;
    }

    /// <summary>
    /// The text of every active Text under the canvas, in hierarchy order, one to a line; a chosen
    /// option is marked [x], and red text is printed red.
    /// </summary>
    public string Screen()
    {
        StringBuilder screen = new StringBuilder();
        foreach (Text text in Canvas.GetComponentsInChildren<Text>())
        {
            // Empty labels are skipped so they add no blank lines. Every Text found has a parent
            // because Canvas itself carries none.
            if (text.text != string.Empty)
            {
                Toggle toggle = text.transform.parent.gameObject.GetComponent<Toggle>();
                string line = (toggle != null && toggle.isOn ? "[x] " : string.Empty) + text.text;
                // Color compares by value, so only pure red (1, 0, 0) is wrapped in the ANSI red
                // and reset codes.
                screen.AppendLine(text.color.Equals(Color.red) ? "\u001b[31m" + line + "\u001b[0m" : line);
            }
        }
        return screen.ToString();
    }
}
