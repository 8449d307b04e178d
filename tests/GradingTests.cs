using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules that grading rests on: the checks of each question type against the player's own
/// choices, and how the level moves after a submit.
/// </summary>
public class GradingTests
{
    private static bool Hit(Scene scene, int number)
    {
        return GameTests.Shown(scene, number).AnswerText.GetComponent<Text>().color.Equals(Color.white);
    }

    [Theory]
    [InlineData(10)]
    [InlineData(16)]
    [InlineData(23)]
    public void EveryLevelIsSolvedByItsRolledAnswers(int questions)
    {
        for (int level = 0; level < 20; level++)
        {
            Scene scene = GameTests.NewGame();
            scene.StartTRP.SetMaxProblem(questions);
            scene.Click("StartButton");
            GameTests.PickRolledAnswers(scene);
            GameTests.Submit(scene);
            for (int number = 1; number <= questions; number++)
            {
                Assert.True(Hit(scene, number), scene.StartTRP.listProblem[number - 1].ProblemToString());
            }
        }
    }

    /// <summary>
    /// Question 1 is rewritten to the given type, options and slots; choices holds the letter
    /// picked for questions 1 to 10, "-" for none (which counts as A).
    /// </summary>
    [Theory]
    [InlineData(1, "2,3,4,5", "", "ABAAAAAAAA", true)]      // the one that differs from the other three
    [InlineData(1, "2,3,4,5", "", "BBAAAAAAAA", false)]
    [InlineData(2, "2.3,4.5,6.7,8.9", "", "A--CDDDDDD", true)] // unpicked questions count as A
    [InlineData(4, "3.4,5.6,7.8,8.9", "2", "ABCCAAAAAA", false)] // the pair matches, question 2 does not
    [InlineData(5, "A,B,C,D", "10", "ABBBCCCDDD", true)]  // the least chosen letter
    [InlineData(7, "0,1,2,3", "10", "BAABBCCDDD", true)]  // most chosen less least chosen
    [InlineData(11, "2,3,4,5", "", "ABACAAAAAA", true)]   // next to the other three
    [InlineData(13, "3,4,5,6", "2", "AACAAAAAAA", false)] // next to question 2
    [InlineData(15, "3,6,7,8", "2,X,相同,4,5,相邻", "AAAAAAAAAA", true)] // one clause true, one false
    [InlineData(16, "3,6,7,8", "2,X,相同,4,5,相邻", "AAAAAAAAAA", false)]
    public void AQuestionScoresByThePlayersOwnChoices(int type, string options, string slots, string choices, bool hit)
    {
        Scene scene = GameTests.NewGame();
        scene.Click("StartButton");
        Problem problem = scene.StartTRP.listProblem[0];
        problem.ProblemID = type;
        problem.ArrAnswer = options.Split(',');
        problem.Parameter = new List<string>(slots.Split(','));
        for (int i = 0; i < choices.Length; i++)
        {
            if (choices[i] != '-')
            {
                scene.Click("pick " + (i + 1) + " " + choices[i]);
            }
        }

        GameTests.Submit(scene);

        Assert.Equal(hit, Hit(scene, 1));
    }

    /// <summary>
    /// Question 1 becomes "the one that differs from the other three" with nothing picked, so every
    /// choice counts as A and it misses.
    /// </summary>
    private static void SubmitWithAMiss(Scene scene)
    {
        scene.Click("StartButton");
        scene.StartTRP.listProblem[0].ProblemID = 1;
        scene.StartTRP.listProblem[0].ArrAnswer = new string[] { "2", "3", "4", "5" };
        GameTests.Submit(scene);
    }

    [Fact]
    public void AMissKeepsTheFirstStageAndCostsALevelAboveIt()
    {
        Scene scene = GameTests.NewGame();
        SubmitWithAMiss(scene);
        Assert.Matches(@"^\([0-9]/10\)$", GameTests.TextOf(scene.EndWindow.TrueNum));
        Assert.Equal("LV: +0", GameTests.TextOf(scene.EndWindow.TextLV));
        Assert.Equal("LV:1", GameTests.TextOf(scene.StartTRP.PlayerUIText));

        scene.Click("StartButton");
        scene.Click("AddLv");
        SubmitWithAMiss(scene);
        Assert.Matches(@"^\([0-9]+/11\)$", GameTests.TextOf(scene.EndWindow.TrueNum));
        Assert.Equal("LV: -1", GameTests.TextOf(scene.EndWindow.TextLV));
        Assert.Equal("LV:1", GameTests.TextOf(scene.StartTRP.PlayerUIText));
        Assert.Equal("关卡数:1", GameTests.TextOf(scene.StartTRP.titleText));
    }

    [Fact]
    public void BelowTheTopStageAFullScoreKeepsTheLevel()
    {
        Scene scene = GameTests.NewGame();
        scene.Click("AddLv");
        scene.Click("RemLvIndex");
        scene.Click("StartButton");
        GameTests.PickRolledAnswers(scene);
        GameTests.Submit(scene);

        Assert.Equal("(10/10)", GameTests.TextOf(scene.EndWindow.TrueNum));
        Assert.Equal("LV: +0", GameTests.TextOf(scene.EndWindow.TextLV));
        Assert.Equal("LV:2", GameTests.TextOf(scene.StartTRP.PlayerUIText));
    }
}
