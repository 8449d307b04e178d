/*
 * Keeps the saved level counters in PlayerPrefs and the labels that show them in step, and uses
 * the shared InputText panel for status messages and a plain-text dump of the generated questions.
 * RemLv, AddLv and CleanConfig each change the "lv" and "lvIndex" keys and then rewrite the same
 * labels from PlayerPrefs. Each of them also passes lvIndex + 9 to StartTRP.SetMaxProblem, so the
 * question count follows the level. LookAnswer and TextProblem both read StartTRP.listProblem,
 * which holds the Problem objects of the current round. Every public method moves InputText to the
 * same anchored position before writing into it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Administrator : MonoBehaviour
{
    /// <summary>
    /// Height of InputText when it holds one message; TextProblem multiplies it by the question
    /// count, so 10 questions give 3880.
    /// </summary>
    private static int ProblemTextHight = 388;
    public GameObject LvText;          //显示关卡数的PanelText
    public GameObject InputText;             //填写数据专用Text
    public GameObject ListProblem;           //题库控制器
    public GameObject PlayerUIText;
    public GameObject titleText;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// 将关卡数-1
    /// </summary>
    public void RemLv()
    {
        // Shrinks InputText back to one block, since an earlier TextProblem call may have left it
        // many blocks tall.
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);
        // Removes the generated question objects before the level changes, because the question
        // count changes with it.
        ListProblem.GetComponent<StartTRP>().CleanProblemObject();
        InputText.GetComponent<Text>().text = "设置成功";
        // A missing key reads as 1 and "lv" never drops below 1: 3 becomes 2, while 1 stays 1.
        // "lvIndex" is clamped the same way below.
        if (PlayerPrefs.GetInt("lv", 1) > 1)
        {
            PlayerPrefs.SetInt("lv", PlayerPrefs.GetInt("lv", 1) - 1);
        }
        if (PlayerPrefs.GetInt("lvIndex", 1) > 1)
        {
            PlayerPrefs.SetInt("lvIndex", PlayerPrefs.GetInt("lvIndex", 1) - 1);
        }
        PlayerUIText.GetComponent<Text>().text = "LV:" + PlayerPrefs.GetInt("lv", 1).ToString();
        titleText.GetComponent<Text>().text = "关卡数:" + PlayerPrefs.GetInt("lvIndex", 1).ToString();
        // The question count is lvIndex + 9, so lvIndex 1 gives 10 questions and lvIndex 2 gives
        // 11.
        ListProblem.GetComponent<StartTRP>().SetMaxProblem(PlayerPrefs.GetInt("lvIndex", 1) + 9);
        LvText.GetComponent<Text>().text = PlayerPrefs.GetInt("lv", 1).ToString();
    }

    /// <summary>
    /// 将关卡数+1
    /// </summary>
    public void AddLv()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);
        ListProblem.GetComponent<StartTRP>().CleanProblemObject();
        InputText.GetComponent<Text>().text = "设置成功";
        // There is no upper bound; a missing key reads as 1, so the first AddLv stores 2.
        PlayerPrefs.SetInt("lv", PlayerPrefs.GetInt("lv", 1) + 1);
        PlayerPrefs.SetInt("lvIndex", PlayerPrefs.GetInt("lvIndex", 1) + 1);
        PlayerUIText.GetComponent<Text>().text = "LV:" + PlayerPrefs.GetInt("lv", 1).ToString();
        titleText.GetComponent<Text>().text = "关卡数:" + PlayerPrefs.GetInt("lvIndex", 1).ToString();
        ListProblem.GetComponent<StartTRP>().SetMaxProblem(PlayerPrefs.GetInt("lvIndex", 1) + 9);
        LvText.GetComponent<Text>().text = PlayerPrefs.GetInt("lv", 1).ToString();
    }

    public void CleanConfig()
    {
        // Removes every PlayerPrefs key, including the "name" that PostManager saves. The reads
        // below then fall back to 1, showing LV:1 and setting 10 questions.
        PlayerPrefs.DeleteAll();
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);
        InputText.GetComponent<Text>().text = "以清除所有缓存数据，等级和关卡已被重置";
        PlayerUIText.GetComponent<Text>().text = "LV:" + PlayerPrefs.GetInt("lv", 1).ToString();
        titleText.GetComponent<Text>().text = "关卡数:" + PlayerPrefs.GetInt("lvIndex", 1).ToString();
        ListProblem.GetComponent<StartTRP>().SetMaxProblem(PlayerPrefs.GetInt("lvIndex", 1) + 9);
        LvText.GetComponent<Text>().text = PlayerPrefs.GetInt("lv", 1).ToString();
    }

    /// <summary>
    /// The button's own label holds the state and names the next action. On "显示答案" it flips to
    /// "隐藏答案" and the loop below then reveals every answer. The reverse label hides them. Any other
    /// label leaves everything unchanged. With no questions only the prompt is set, and the loop
    /// does nothing.
    /// </summary>
    public void LookAnswer(GameObject textProblemText)
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);
        List<Problem> listProblem = ListProblem.GetComponent<StartTRP>().listProblem;
        if (listProblem.Count == 0)
        {
            InputText.GetComponent<Text>().text = "请在生成题目后再点击转化为文本";
        }
        else if (textProblemText.GetComponent<Text>().text == "显示答案")
        {
            textProblemText.GetComponent<Text>().text = "隐藏答案";
            InputText.GetComponent<Text>().text = "以显示全部答案";
        }
        else if (textProblemText.GetComponent<Text>().text == "隐藏答案")
        {
            textProblemText.GetComponent<Text>().text = "显示答案";
            InputText.GetComponent<Text>().text = "以隐藏全部答案";
        }
        // The loop reads the label after the flip above, so it applies the newly chosen state to
        // every question.
        for (int i = 0; i < listProblem.Count; i++)
        {
            if (textProblemText.GetComponent<Text>().text == "显示答案")
            {
                // Reaches the ProblemButton on the parent of the card's AnswerText, so AnswerText
                // must sit directly under the object that carries ProblemButton.
                listProblem[i].GameObject.GetComponent<ProblemManager>().AnswerText.GetComponent<RectTransform>().parent.gameObject.GetComponent<ProblemButton>().SetAnswerButton(false);
            }
            else if (textProblemText.GetComponent<Text>().text == "隐藏答案")
            {
                listProblem[i].GameObject.GetComponent<ProblemManager>().AnswerText.GetComponent<RectTransform>().parent.gameObject.GetComponent<ProblemButton>().SetAnswerButton(true);
            }
        }
    }

    public void TextProblem()
    {
        // Sizes the panel for GetMaxProblem questions, not for listProblem.Count, with one
        // 388-high block per question.
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight * ListProblem.GetComponent<StartTRP>().GetMaxProblem());
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);
        List<Problem> listProblem = ListProblem.GetComponent<StartTRP>().listProblem;
        InputText.GetComponent<Text>().text = string.Empty;
        for (int i = 0; i < listProblem.Count; i++)
        {
            // Each question adds its numbered text, two spaces and its letter answer, then options
            // A to D on four lines, then a blank line.
            InputText.GetComponent<Text>().text = InputText.GetComponent<Text>().text +
            listProblem[i].ProblemToString() + "  " + ToEnAnswer(listProblem[i].Answer) + "\n" +
            listProblem[i].AnswerToString(1) + "\n" +
            listProblem[i].AnswerToString(2) + "\n" +
            listProblem[i].AnswerToString(3) + "\n" +
            listProblem[i].AnswerToString(4) + "\n\n";
        }
        // With no questions the loop appended nothing, so the empty text is replaced by a prompt.
        if (listProblem.Count == 0)
        {
            InputText.GetComponent<Text>().text = "请在生成题目后再点击转化为文本";
        }
    }

    /// <summary>
    /// Maps answer numbers 1 to 4 to the letters A to D; any other value gives an empty string.
    /// </summary>
    private string ToEnAnswer(int Answer)
    {
        string result = string.Empty;
        switch (Answer)
        {
            case 1:
                result = "A";
                break;
            case 2:
                result = "B";
                break;
            case 3:
                result = "C";
                break;
            case 4:
                result = "D";
                break;
        }
        return result;
    }
}
