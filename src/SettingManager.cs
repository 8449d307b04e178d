/*
 * Handles the settings menu buttons of a Unity UI. Each public handler first resizes and
 * repositions the InputText panel, then writes a message into its Text component. Problem data,
 * the audio source and the level limits come from components on the ListProblem object, chiefly
 * StartTRP, whose problem list and maximum problem count are read and set here. The current level
 * is kept in PlayerPrefs under "lvIndex", bounded below by 1 and above by the "lv" value. Changing
 * it clears the generated problems, updates the title and level labels, and sets the problem count
 * to level plus nine.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using UnityEngine.Networking;
using System.Net.Sockets;
using System.Net.Mime;

public class SettingManager : MonoBehaviour
{
    /// <summary>
    /// Base height for the text panel, 15 * 25 + 13 = 388. Single-message buttons use it as is,
    /// while the problem listing multiplies it by the problem count.
    /// </summary>
    static int ProblemTextHight = 15 * 25 + 13;

    public GameObject InputText;//显示文本区域
    public GameObject ListProblem;//储存题目的Object

    /// <summary>
    /// Label showing the current level number; it turns red when a level change hits a limit and is
    /// reset to white on the next attempt.
    /// </summary>
    public GameObject LvIndexText;
    /// <summary>
    /// Title label, rewritten with the level caption after each successful level change.
    /// </summary>
    public GameObject TitleText;

    // Start is called before the first frame update
    void Start()
    {
       
        

    }
    public void DebugButton()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);

        InputText.GetComponent<Text>().text = "您的此次生成的题目以打包发送给我们，我们会尽快审核并找出相关bug进行修改";

        InputText.GetComponent<Text>().text = "该功能暂未启用";
        string k = string.Empty;
        List<Problem> st = ListProblem.GetComponent<StartTRP>().listProblem;
        for (int i = 0; i < st.Count; i++)
        {

            k = k + st[i].ProblemToString() + "  " + ToEnAnswer(st[i].Answer) + "\n" +
                st[i].AnswerToString(1) + "\n" +
                st[i].AnswerToString(2) + "\n" +
                st[i].AnswerToString(3) + "\n" +
                st[i].AnswerToString(4) + "\n\n";

        }
        
    }
    /// <summary>
    /// Maps answer numbers 1 to 4 to the letters A to D; any other value matches no case and leaves
    /// k as string.Empty.
    /// </summary>
    string ToEnAnswer(int Answer)
    {
        string k = string.Empty;
        switch (Answer)
        {
            case 1: k = "A"; break;
            case 2: k = "B"; break;
            case 3: k = "C"; break;
            case 4: k = "D"; break;
        }

        return k;
    }
    public void AudioButton()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);
        // Toggles the AudioSource on ListProblem: it starts playback when stopped and stops it
        // when playing.
        if (!ListProblem.GetComponent<AudioSource>().isPlaying)
        {
            ListProblem.GetComponent<AudioSource>().Play();
            InputText.GetComponent<Text>().text = "音乐以开启";
        }
        else
        {
            ListProblem.GetComponent<AudioSource>().Stop();
            InputText.GetComponent<Text>().text = "音乐以关闭";
        }

        InputText.GetComponent<Text>().text = "暂时缺少音乐";

    }
    public void RymerButton()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);
        // Shows the text held in StartTRP's ElriraText field unchanged.
        InputText.GetComponent<Text>().text = ListProblem.GetComponent<StartTRP>().ElriraText;
        

    }
    public void GetProblemButton()
    {
        // Height grows with StartTRP's maximum problem count, e.g. 10 problems give 388 * 10 =
        // 3880, so the concatenated listing fits.
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight * ListProblem.GetComponent<StartTRP>().GetMaxProblem());
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);
        List<Problem> st = ListProblem.GetComponent<StartTRP>().listProblem;
        // Cleared first because the loop appends each problem to whatever text is already there.
        InputText.GetComponent<Text>().text = string.Empty;

        for (int i = 0; i < st.Count; i++)
        {

            // Each problem adds its statement, its four options numbered 1 to 4, and a blank line.
            InputText.GetComponent<Text>().text =InputText.GetComponent<Text>().text +st[i].ProblemToString() + "\n" +
                st[i].AnswerToString(1) + "\n" +
                st[i].AnswerToString(2) + "\n" +
                st[i].AnswerToString(3) + "\n" +
                st[i].AnswerToString(4) + "\n\n";

        }
        // With an empty list the loop adds nothing, so a prompt to generate problems first
        // replaces the empty text.
        if (st.Count == 0)
        {
            InputText.GetComponent<Text>().text = "请在生成题目后再点击转化为文本";
        }
    }
    public void LoveButton()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);

        InputText.GetComponent<Text>().text = "如果你跟我一样喜欢思考喜欢推理，并觉得这游戏很有意义，给个好评可否！！！";
    }
    public void EmailButton()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);

        InputText.GetComponent<Text>().text = "作者邮箱：author@mail.example";
    }
    public void MoneyButton()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);
        InputText.GetComponent<Text>().text = "正所谓不能氪金的游戏不是好游戏";

        InputText.GetComponent<Text>().text = "该功能暂未启用";
    }
    public void WorkButton()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);

        InputText.GetComponent<Text>().text = "成就系统？成就系统是不可能有的，这辈子都不可能有成就系统的emmmmm如果没什么人玩的话";

    }
    public void OtherButton()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);

        InputText.GetComponent<Text>().text = "退出游戏";
        // The exit message is written before quitting; Application.Quit is ignored when running
        // inside the Unity editor.
        Application.Quit();

    }
    public void RemLvIndex()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);

        // Generated problems are cleared whether or not the level actually changes.
        ListProblem.GetComponent<StartTRP>().CleanProblemObject();
        // Colour goes back to white so a red warning from an earlier press does not linger.
        LvIndexText.GetComponent<Text>().color = Color.white;
        InputText.GetComponent<Text>().text = "设置成功";
        // Level 1 is the lower bound; "lvIndex" reads as 1 when the key was never saved.
        if (PlayerPrefs.GetInt("lvIndex", 1) == 1)
        {
            InputText.GetComponent<Text>().text = "已到达关卡下限";
            LvIndexText.GetComponent<Text>().color = Color.red;

        }
        else
        {
            PlayerPrefs.SetInt("lvIndex", PlayerPrefs.GetInt("lvIndex", 1) - 1);
            TitleText.GetComponent<Text>().text = "关卡数:" + PlayerPrefs.GetInt("lvIndex", 1).ToString();
            // Problem count follows the new level, e.g. stepping from level 3 down to 2 sets 2 + 9
            // = 11 problems.
            ListProblem.GetComponent<StartTRP>().SetMaxProblem(PlayerPrefs.GetInt("lvIndex", 1) + 9);
        }
        // Refreshed in both branches so the label matches the stored level even after a refused
        // change.
        LvIndexText.GetComponent<Text>().text = PlayerPrefs.GetInt("lvIndex", 1).ToString();
    }
    public void AddLvIndex()
    {
        InputText.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ProblemTextHight);
        InputText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -10000);

        ListProblem.GetComponent<StartTRP>().CleanProblemObject();
        LvIndexText.GetComponent<Text>().color = Color.white;
        InputText.GetComponent<Text>().text = "设置成功";

        // The stored "lv" value caps the level: the level only advances while lvIndex differs from
        // lv, and both keys default to 1.
        if (PlayerPrefs.GetInt("lv", 1) == PlayerPrefs.GetInt("lvIndex", 1))
        {
            InputText.GetComponent<Text>().text = "已到达关卡上限，请提升等级，关卡根据等级而解锁";
            LvIndexText.GetComponent<Text>().color = Color.red;

        }
        else
        {
            PlayerPrefs.SetInt("lvIndex", PlayerPrefs.GetInt("lvIndex", 1) + 1);
            TitleText.GetComponent<Text>().text = "关卡数:" + PlayerPrefs.GetInt("lvIndex", 1).ToString();
            // e.g. with lv at 5 and lvIndex at 4, the level becomes 5 and the problem count 5 + 9
            // = 14.
            ListProblem.GetComponent<StartTRP>().SetMaxProblem(PlayerPrefs.GetInt("lvIndex", 1) + 9);
        }
        LvIndexText.GetComponent<Text>().text =PlayerPrefs.GetInt("lvIndex", 1).ToString();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
