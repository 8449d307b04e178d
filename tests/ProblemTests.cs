using System.Collections.Generic;
using Xunit;

// The scripts keep static state (StartTRP.MaxProblem, PlayerPrefs), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProblemTests
{
    [Fact]
    public void QuestionTextFillsItsSlotsAndOptionsJoinPairs()
    {
        Problem problem = new Problem(3, 15, 2);
        problem.Parameter = new List<string> { "1", "X", "相同", "4", "7", "不相邻" };
        problem.ArrAnswer = new string[] { "6", "2.5", "8", "9" };

        Assert.Equal("3.已知(1题与X题的答案值相同)与(4题与7题的答案值不相邻)的真假性相反，那么X为：", problem.ProblemToString());
        Assert.Equal("B、2和5", problem.AnswerToString(2));
        Assert.Equal("B", problem.ToAnswer());
    }
}
