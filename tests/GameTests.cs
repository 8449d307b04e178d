/*
 * Plays the game through a Scene the way a player would, by clicking button names and typing
 * lines, then checks the labels and windows that result. NewGame wipes the saved preferences file
 * before building the scene, because PlayerPrefs keeps the level and name in the working directory
 * across scenes and tests. The helpers reach questions by their 1-based number and read texts
 * straight from labels. That file and Application.quitting are shared, so the tests depend on
 * xUnit running the tests of one class one after another.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing a player does, through the scene that host/ builds and the lines a player types.
/// </summary>
public class GameTests
{
    /// <summary>
    /// DeleteAll has to come before the scene is built and started, or a level saved by an earlier
    /// test would show at launch. Start fills the labels before any click.
    /// </summary>
    internal static Scene NewGame()
    {
        PlayerPrefs.DeleteAll();
        Scene scene = new Scene();
        scene.Start();
        return scene;
    }

    /// <summary>
    /// Assumes the object carries a Text, as every label built by Scene does.
    /// </summary>
    internal static string TextOf(GameObject gameObject)
    {
        return gameObject.GetComponent<Text>().text;
    }

    /// <summary>
    /// Uses the same 1-based numbering as the OnClick and pick lines.
    /// </summary>
    internal static ProblemManager Shown(Scene scene, int number)
    {
        return scene.StartTRP.listProblem[number - 1].GameObject.GetComponent<ProblemManager>();
    }

    internal static ProblemButton Cover(Scene scene, int number)
    {
        return Shown(scene, number).problemButton.GetComponent<ProblemButton>();
    }

    /// <summary>
    /// For each question, types the letter ToAnswer returns, through the same pick line a player
    /// would use. Assert.True fails here if that letter is not one of A to D. For example, if
    /// question 4's answer is C, it types "pick 4 C".
    /// </summary>
    internal static void PickRolledAnswers(Scene scene)
    {
        for (int i = 0; i < scene.StartTRP.listProblem.Count; i++)
        {
            Assert.True(scene.Click("pick " + (i + 1) + " " + scene.StartTRP.listProblem[i].ToAnswer()));
        }
    }

    /// <summary>
    /// StartButton on a running level opens the confirmation, and OnButton accepts it.
    /// </summary>
    internal static void Submit(Scene scene)
    {
        scene.Click("StartButton");
        scene.Click("OnButton");
    }

    /// <summary>
    /// GetComponentsInChildren counts the object's own RectTransform plus one for each active
    /// descendant, so a count of 1 means no question object remains under the list. Destroy
    /// detaches them, which is what removes them from this count.
    /// </summary>
    private static bool BoardIsEmpty(Scene scene)
    {
        return scene.StartTRP.listProblem.Count == 0 && scene.StartTRP.gameObject.GetComponentsInChildren<RectTransform>().Length == 1;
    }

    /// <summary>
    /// The settings and admin windows share this label, so reading it through SettingManager covers
    /// both.
    /// </summary>
    private static string ShownText(Scene scene)
    {
        return TextOf(scene.SettingManager.InputText);
    }

    /// <summary>
    /// At level 1 the screen opens with the level, stage and credit lines, in that order, because
    /// those labels are the first texts under Canvas.
    /// </summary>
    [Fact]
    public void LaunchShowsLevelStageAndCredits()
    {
        Scene scene = NewGame();

        Assert.Equal("LV:1", TextOf(scene.StartTRP.PlayerUIText));
        Assert.Equal("关卡数:1", TextOf(scene.StartTRP.titleText));
        Assert.StartsWith("团队:", TextOf(scene.StartTRP.AuthorText));
        Assert.StartsWith("LV:1" + Environment.NewLine + "关卡数:1" + Environment.NewLine + "团队:", scene.Screen());
    }

    /// <summary>
    /// Either button starts a level on a fresh game; the theory runs once for each.
    /// </summary>
    [Theory]
    [InlineData("StartButton")]
    [InlineData("RefreshButton")]
    public void StartingALevelShowsNumberedCoveredQuestions(string button)
    {
        Scene scene = NewGame();
        Assert.True(scene.Click(button));

        List<Problem> problems = scene.StartTRP.listProblem;
        // Level 1, stage 1 gives ten questions; stage 2 gives eleven, as later tests check.
        Assert.Equal(10, problems.Count);
        for (int i = 0; i < problems.Count; i++)
        {
            ProblemManager shown = Shown(scene, i + 1);
            Assert.StartsWith((i + 1) + ".", TextOf(shown.problemText));
            Assert.Equal(problems[i].ProblemToString(), TextOf(shown.problemText));
            for (int j = 0; j < 4; j++)
            {
                Assert.Equal(problems[i].AnswerToString(j + 1), TextOf(shown.ArrAnswerText[j]));
            }
            Assert.Equal(problems[i].ToAnswer(), TextOf(shown.AnswerText));
            // Every cover starts closed, with the answer hidden.
            Assert.False(Cover(scene, i + 1).GetAnswerButton());
        }
        Assert.Equal("提交答案", TextOf(scene.StartTRP.StartButtonText));
        // SetHeight: ten questions 100 high each.
        Assert.Equal(1000, scene.StartTRP.GetComponent<RectTransform>().sizeDelta.y);
    }

    /// <summary>
    /// The first five clicks on a cover only swap which marker shows, one at a time. The sixth
    /// opens the cover and shows the question's answer letter.
    /// </summary>
    [Fact]
    public void EveryClickFlipsTheMarkerAndTheSixthShowsTheAnswer()
    {
        Scene scene = NewGame();
        scene.Click("StartButton");
        ProblemButton cover = Cover(scene, 3);

        for (int click = 1; click <= 5; click++)
        {
            bool blue = cover.BuleBall.activeSelf;
            Assert.True(scene.Click("OnClick 3"));
            Assert.NotEqual(blue, cover.BuleBall.activeSelf);
            Assert.NotEqual(cover.BuleBall.activeSelf, cover.RedBall.activeSelf);
            Assert.False(cover.GetAnswerButton());
        }
        scene.Click("OnClick 3");
        Assert.True(cover.GetAnswerButton());
        Assert.Equal(scene.StartTRP.listProblem[2].ToAnswer(), TextOf(cover.text));
    }

    /// <summary>
    /// Full marks raise the level by one and switch the start button to its reset label. The new
    /// Scene below shares the saved file, so the level survives a restart and the next level has
    /// eleven questions.
    /// </summary>
    [Fact]
    public void SubmittingTheRolledAnswersScoresFullAndTheLevelStays()
    {
        Scene scene = NewGame();
        scene.Click("StartButton");
        PickRolledAnswers(scene);

        scene.Click("StartButton");
        Assert.Equal("是否提交答案？", TextOf(scene.BoolWindow.TextGameObject));
        Assert.True(scene.BoolWindow.gameObject.activeInHierarchy);
        scene.Click("OnButton");

        Assert.Equal("(10/10)", TextOf(scene.EndWindow.TrueNum));
        Assert.Equal("LV: +1", TextOf(scene.EndWindow.TextLV));
        Assert.True(scene.EndWindow.gameObject.activeInHierarchy);
        for (int i = 1; i <= 10; i++)
        {
            Assert.True(Cover(scene, i).GetAnswerButton());
            Assert.Equal(Color.white, Shown(scene, i).AnswerText.GetComponent<Text>().color);
        }
        Assert.Equal("LV:2", TextOf(scene.StartTRP.PlayerUIText));
        Assert.Equal("关卡数:2", TextOf(scene.StartTRP.titleText));
        Assert.Equal("重置游戏", TextOf(scene.StartTRP.StartButtonText));

        // Built without NewGame, so the preferences saved by this game are read again.
        Scene restarted = new Scene();
        restarted.Start();
        Assert.Equal("LV:2", TextOf(restarted.StartTRP.PlayerUIText));
        restarted.Click("StartButton");
        Assert.Equal(11, restarted.StartTRP.listProblem.Count);
    }

    /// <summary>
    /// A saved name is placed into the nickname field when the post window opens after the result,
    /// and the board is cleared at the same time.
    /// </summary>
    [Fact]
    public void AfterTheResultTheNicknameWindowOpensOnACleanBoard()
    {
        Scene scene = NewGame();
        PlayerPrefs.SetString("name", "青禾");
        scene.Click("StartButton");
        Submit(scene);

        scene.Click("TrueButton");

        Assert.False(scene.TopBlackBg.gameObject.activeSelf);
        Assert.False(scene.EndWindow.gameObject.activeSelf);
        Assert.True(scene.PostManager.SetTopPost.activeInHierarchy);
        Assert.Equal("青禾", TextOf(scene.PostManager.InputText));
        Assert.True(BoardIsEmpty(scene));
        Assert.Equal("开始游戏", TextOf(scene.StartTRP.StartButtonText));
    }

    /// <summary>
    /// On a running level, RefreshButton asks first and clears only on OnButton. Once a result is
    /// shown, StartButton clears the board at once.
    /// </summary>
    [Fact]
    public void RestartAsksBeforeClearingAndResetClearsAtOnce()
    {
        Scene scene = NewGame();
        scene.Click("StartButton");

        scene.Click("RefreshButton");
        Assert.Equal("是否清空题目后重新开始游戏？", TextOf(scene.BoolWindow.TextGameObject));
        Assert.False(BoardIsEmpty(scene));
        scene.Click("OnButton");
        Assert.True(BoardIsEmpty(scene));
        Assert.False(scene.TopBlackBg.gameObject.activeSelf);

        scene.Click("StartButton");
        Submit(scene);
        scene.Click("StartButton");
        Assert.True(BoardIsEmpty(scene));
        Assert.Equal("开始游戏", TextOf(scene.StartTRP.StartButtonText));
    }

    /// <summary>
    /// tishi opens the message window without a click. OnButton closes it along with the overlay,
    /// and CloseWin does the same for the settings window.
    /// </summary>
    [Fact]
    public void MessageButtonAndCloseWinCloseTheOverlay()
    {
        Scene scene = NewGame();
        scene.PostManager.tishi("分数提交成功");
        Assert.True(scene.BoolWindow.gameObject.activeInHierarchy);
        scene.Click("OnButton");
        Assert.False(scene.BoolWindow.gameObject.activeSelf);
        Assert.False(scene.TopBlackBg.gameObject.activeSelf);

        scene.Click("OpenSettingWin");
        Assert.True(scene.SettingManager.gameObject.activeSelf);
        scene.Click("CloseWin");
        Assert.False(scene.SettingManager.gameObject.activeSelf);
        Assert.False(scene.TopBlackBg.gameObject.activeSelf);
    }

    /// <summary>
    /// The stage stays between 1 and the level: at level 1 both arrows refuse and the stage turns
    /// red. AddLv takes level and stage to 2, so RemLvIndex then succeeds (2 to 1) and AddLvIndex
    /// goes back to 2, where GetMaxProblem gives 11. AddLv works although the admin window is
    /// closed, since Click calls handlers regardless.
    /// </summary>
    [Fact]
    public void TheStageMovesWithinOneToTheLevel()
    {
        Scene scene = NewGame();
        GameObject stage = scene.SettingManager.LvIndexText;
        scene.Click("OpenSettingWin");
        Assert.Equal("1", TextOf(stage));

        scene.Click("AddLvIndex");
        Assert.Equal("已到达关卡上限，请提升等级，关卡根据等级而解锁", ShownText(scene));
        Assert.Equal(Color.red, stage.GetComponent<Text>().color);
        scene.Click("RemLvIndex");
        Assert.Equal("已到达关卡下限", ShownText(scene));
        Assert.Equal("1", TextOf(stage));

        scene.Click("AddLv");
        scene.Click("RemLvIndex");
        Assert.Equal("设置成功", ShownText(scene));
        Assert.Equal(Color.white, stage.GetComponent<Text>().color);
        Assert.Equal("1", TextOf(stage));
        Assert.Equal("关卡数:1", TextOf(scene.StartTRP.titleText));
        scene.Click("AddLvIndex");
        Assert.Equal("2", TextOf(stage));
        Assert.Equal(11, scene.StartTRP.GetMaxProblem());
    }

    /// <summary>
    /// Each settings button writes its own message into the shared label, and each click replaces
    /// the previous message.
    /// </summary>
    [Fact]
    public void SettingsButtonsWriteTheirMessages()
    {
        Scene scene = NewGame();
        Dictionary<string, string> messages = new Dictionary<string, string>
        {
            { "DebugButton", "该功能暂未启用" },
            { "AudioButton", "暂时缺少音乐" },
            { "RymerButton", scene.StartTRP.ElriraText },
            { "LoveButton", "如果你跟我一样喜欢思考喜欢推理，并觉得这游戏很有意义，给个好评可否！！！" },
            { "EmailButton", "作者邮箱：author@mail.example" },
            { "MoneyButton", "该功能暂未启用" },
            { "WorkButton", "成就系统？成就系统是不可能有的，这辈子都不可能有成就系统的emmmmm如果没什么人玩的话" },
        };
        foreach (KeyValuePair<string, string> message in messages)
        {
            scene.Click(message.Key);
            Assert.Equal(message.Value, ShownText(scene));
        }
        Assert.StartsWith("团队:", scene.StartTRP.ElriraText);
    }

    [Fact]
    public void ExportWritesQuestionsAndOptionsWithoutAnswers()
    {
        Scene scene = NewGame();
        scene.Click("GetProblemButton");
        Assert.Equal("请在生成题目后再点击转化为文本", ShownText(scene));

        scene.Click("StartButton");
        scene.Click("GetProblemButton");
        string[] lines = ShownText(scene).Split('\n');
        for (int i = 0; i < 10; i++)
        {
            Problem problem = scene.StartTRP.listProblem[i];
            Assert.Equal(problem.ProblemToString(), lines[6 * i]);
            Assert.Equal(problem.AnswerToString(4), lines[6 * i + 4]);
            Assert.Equal(string.Empty, lines[6 * i + 5]);
        }
    }

    /// <summary>
    /// The handler is removed in finally because quitting is a static event and would otherwise
    /// outlive this test.
    /// </summary>
    [Fact]
    public void QuitWritesItsMessageAndEndsTheGame()
    {
        Scene scene = NewGame();
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        try
        {
            scene.Click("OtherButton");
        }
        finally
        {
            Application.quitting -= onQuit;
        }
        Assert.True(quit);
        Assert.Equal("退出游戏", ShownText(scene));
    }

    /// <summary>
    /// With no level running the admin window opens. Once questions are shown it stays shut until
    /// questions 2, 4, 6, 8 and 10 have each been opened with six clicks.
    /// </summary>
    [Fact]
    public void AdminWindowOpensOnlyOnTheAlternatingAnswers()
    {
        Scene scene = NewGame();
        GameObject admin = scene.Administrator.gameObject;
        scene.Click("OpenAdministratorWin");
        Assert.True(admin.activeInHierarchy);
        Assert.Equal("1", TextOf(scene.Administrator.LvText));
        scene.Click("CloseWin");

        scene.Click("StartButton");
        scene.Click("OpenAdministratorWin");
        Assert.False(admin.activeSelf);
        for (int number = 2; number <= 10; number += 2)
        {
            for (int click = 0; click < 6; click++)
            {
                scene.Click("OnClick " + number);
            }
        }
        scene.Click("OpenAdministratorWin");
        Assert.True(admin.activeInHierarchy);
    }

    /// <summary>
    /// Two RemLv from level 2 end at level 1, so the level does not drop below it. CleanConfig
    /// resets level and stage and deletes the saved name too.
    /// </summary>
    [Fact]
    public void AdminMovesLevelAndStageTogetherAndWipesSavedData()
    {
        Scene scene = NewGame();
        scene.Click("AddLv");
        Assert.Equal("LV:2", TextOf(scene.StartTRP.PlayerUIText));
        Assert.Equal("关卡数:2", TextOf(scene.StartTRP.titleText));
        Assert.Equal("2", TextOf(scene.Administrator.LvText));
        Assert.Equal(11, scene.StartTRP.GetMaxProblem());

        scene.Click("RemLv");
        scene.Click("RemLv");
        Assert.Equal("LV:1", TextOf(scene.StartTRP.PlayerUIText));
        Assert.Equal("关卡数:1", TextOf(scene.StartTRP.titleText));

        scene.Click("AddLv");
        PlayerPrefs.SetString("name", "青禾");
        scene.Click("CleanConfig");
        Assert.Equal("以清除所有缓存数据，等级和关卡已被重置", ShownText(scene));
        Assert.Equal("LV:1", TextOf(scene.StartTRP.PlayerUIText));
        Assert.Equal(string.Empty, PlayerPrefs.GetString("name", string.Empty));
    }

    /// <summary>
    /// LookAnswer opens or closes every cover together and swaps its label. TextProblem writes each
    /// question's first line followed by two spaces and its answer letter.
    /// </summary>
    [Fact]
    public void AdminShowsHidesAndWritesTheAnswers()
    {
        Scene scene = NewGame();
        scene.Click("StartButton");

        scene.Click("LookAnswer");
        Assert.Equal("隐藏答案", TextOf(scene.AnswerLabel));
        Assert.All(scene.StartTRP.listProblem, problem => Assert.True(problem.GameObject.GetComponent<ProblemManager>().problemButton.GetComponent<ProblemButton>().GetAnswerButton()));
        scene.Click("LookAnswer");
        Assert.Equal("显示答案", TextOf(scene.AnswerLabel));
        Assert.All(scene.StartTRP.listProblem, problem => Assert.False(problem.GameObject.GetComponent<ProblemManager>().problemButton.GetComponent<ProblemButton>().GetAnswerButton()));

        scene.Click("TextProblem");
        string[] lines = ShownText(scene).Split('\n');
        for (int i = 0; i < 10; i++)
        {
            Problem problem = scene.StartTRP.listProblem[i];
            Assert.Equal(problem.ProblemToString() + "  " + problem.ToAnswer(), lines[6 * i]);
        }
    }
}
