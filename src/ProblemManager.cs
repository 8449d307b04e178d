/*
 * Fills one question card: SetProblem writes the question and the four option texts into their
 * labels and the answer letter into AnswerText. The options go in A to D order, so ArrAnswer needs
 * at least four entries. Administrator reaches the ProblemButton on AnswerText's parent, so the
 * card's hierarchy must keep that layout.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProblemManager : MonoBehaviour
{
    public GameObject problemText;//题目文本组件
    public GameObject[] ArrAnswerText = new GameObject[4];//选项文本组件
    public GameObject AnswerText;//答案文本组件
    public GameObject ProblemBg;//表头组件
    public GameObject problemButton;//选项框
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 通过外部传递参数，在父题目框中设置显示的参数
    /// </summary>
    /// <param name="Problem">题目文本</param>
    /// <param name="ArrAnswer">答案文本数组，依次为ABCD</param>
    /// <param name="Answer">答案，1234表示第i+1个选项卡是正确的</param>
    public void SetProblem(string Problem, string[] ArrAnswer, int Answer)
    {
        problemText.GetComponent<Text>().text = Problem;
        ArrAnswerText[0].GetComponent<Text>().text = ArrAnswer[0];
        ArrAnswerText[1].GetComponent<Text>().text = ArrAnswer[1];
        ArrAnswerText[2].GetComponent<Text>().text = ArrAnswer[2];
        ArrAnswerText[3].GetComponent<Text>().text = ArrAnswer[3];
        // Answers outside 1 to 4 leave AnswerText's previous letter unchanged.
        switch (Answer)
        {
            case 1:
                AnswerText.GetComponent<Text>().text = "A";
                break;
            case 2:
                AnswerText.GetComponent<Text>().text = "B";
                break;
            case 3:
                AnswerText.GetComponent<Text>().text = "C";
                break;
            case 4:
                AnswerText.GetComponent<Text>().text = "D";
                break;
            default:

                break;
        }
    }
}
