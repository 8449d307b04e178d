/*
 * Client for an online leaderboard. UpdateTop starts GetPostTop, which fetches the ranking and
 * shows at most 30 entries in TopWin. UpdateScore checks the nickname and then starts SetPostTop,
 * which posts it together with the saved "lv" value as the score. The server's JSON reply is an
 * array whose first element is a status code: "1" means success, while "0", "-1" and "-2" are
 * errors. Fetch results and errors go through tishi to the shared BoolWindow popup. Submit errors
 * are shown in red on tishiText inside the submit window.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class PostManager : MonoBehaviour
{
    public GameObject TopText;//显示排行榜的Text
    public GameObject tishiText;//提示文本
    public GameObject InputText;//输入文本
    public GameObject BoolWindow;
    public GameObject TopBlackBg;
    public GameObject TopWin;
    public GameObject SetTopPost;
    /// <summary>
    /// Base address; GetPostTop and SetPostTop append their endpoint paths to it.
    /// </summary>
    public string ServerUrl = "http://203.0.113.10";//排行榜服务器地址
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private IEnumerator GetPostTop()
    {
        // Disposed when the coroutine ends, like the one in SetPostTop.
        using UnityWebRequest www = UnityWebRequest.Get(ServerUrl + "/api/rank?key=YOUR_API_KEY");
        // Suspends the coroutine until the request finishes, so the checks below see the final
        // result.
        yield return www.SendWebRequest();
        if (www.isNetworkError || www.isHttpError)
        {
            tishi("网络链接失败，请检查网络");
        }
        else
        {
            // Expects a JSON array with the status at index 0 and the ranking list at index 2,
            // where each entry has "score" and "name".
            JsonData jsonData = JsonMapper.ToObject(www.downloadHandler.text);
            string TopValue = string.Empty;
            switch (jsonData[0].ToString())
            {
                case "1":       //当成功时
                    // The break comes after the line is appended at i = 29, so a list of 50
                    // entries shows Top1 to Top30.
                    for (int i = 0; i < jsonData[2].Count; i++)
                    {
                        TopValue = TopValue + "Top" + (i + 1).ToString() + "(" + jsonData[2][i]["score"] + "):" + jsonData[2][i]["name"] + "\n";
                        if (i >= 29) break;
                    }
                    TopText.GetComponent<Text>().text = TopValue;
                    // The ranking window opens only on success; every error path goes to the popup
                    // instead.
                    TopBlackBg.GetComponent<TopBlackBg>().OpenWin(TopWin);
                    break;
                case "0":       //参数错误
                    tishi("参数错误(0),请重启游戏");
                    break;
                case "-1":      //密钥错误
                    tishi("密钥错误(-1),请联系作者");
                    break;
                case "-2":      //名字错误
                    tishi("提交的名字以存在，请重新提交");
                    break;
                default:
                    break;
            }
        }

    }
    /// <summary>
    /// Sends the nickname typed into InputText and the saved level as the score, reading 1 if "lv"
    /// is missing.
    /// </summary>
    private IEnumerator SetPostTop()
    {
        WWWForm form = new WWWForm();
        form.AddField("key", "YOUR_API_KEY");
        form.AddField("name", InputText.GetComponent<Text>().text);
        form.AddField("score", PlayerPrefs.GetInt("lv", 1));
        using (UnityWebRequest www = UnityWebRequest.Post(ServerUrl + "/api/score", form))
        {
            yield return www.SendWebRequest();
            if (www.isNetworkError || www.isHttpError)
            {
                tishiText.GetComponent<Text>().color = Color.red;
                tishiText.GetComponent<Text>().text = "网络错误，请检查网络链接" + www.error;
            }
            else
            {
                JsonData jsonData = JsonMapper.ToObject(www.downloadHandler.text);
                switch (jsonData[0].ToString())
                {
                    case "1":       //当成功时
                        // Stores the accepted nickname so that OpenPostWin prefills it next time.
                        PlayerPrefs.SetString("name", InputText.GetComponent<Text>().text);
                        // Closes the submit window before the success popup opens.
                        ClosePostWin();
                        tishi("分数提交成功");
                        break;
                    case "0":       //参数错误
                        tishiText.GetComponent<Text>().color = Color.red;
                        tishiText.GetComponent<Text>().text = "参数错误(0),请重启游戏";
                        break;
                    case "-1":      //密钥错误
                        tishiText.GetComponent<Text>().color = Color.red;
                        tishiText.GetComponent<Text>().text = "密钥错误(-1),请联系作者";
                        break;
                    case "-2":      //名字错误
                        tishiText.GetComponent<Text>().color = Color.red;
                        tishiText.GetComponent<Text>().text = "提交的名字以存在，请重新提交";
                        break;
                    default:
                        break;
                }
            }
        }
    }
    public void ClosePostWin()
    {
        SetTopPost.SetActive(false);
    }
    /// <summary>
    /// Resets the hint to its black default text, because earlier submit errors may have left it
    /// red.
    /// </summary>
    public void OpenPostWin()
    {
        SetTopPost.SetActive(true);
        tishiText.GetComponent<Text>().color = Color.black;
        tishiText.GetComponent<Text>().text = "请输入昵称";
        InputText.GetComponent<Text>().text = PlayerPrefs.GetString("name", string.Empty);
    }
    public void UpdateTop()
    {
        StartCoroutine(GetPostTop());
    }

    /// <summary>
    /// Validates the nickname before sending: it must be non-empty and under 11 bytes, counting an
    /// ASCII character as one byte and any other as two, as a double-byte encoding such as GBK does.
    /// </summary>
    public void UpdateScore()
    {
        if (InputText.GetComponent<Text>().text == string.Empty)
        {
            tishiText.GetComponent<Text>().color = Color.red;
            tishiText.GetComponent<Text>().text = "请输入名字后再进行提交";
        }
        else if (System.Linq.Enumerable.Sum(InputText.GetComponent<Text>().text, c => c < 128 ? 1 : 2) >= 11)
        {
            tishiText.GetComponent<Text>().color = Color.red;
            tishiText.GetComponent<Text>().text = "名字不能大于五个字";
        }
        else
        {
            StartCoroutine(SetPostTop());
        }

    }
    /// <summary>
    /// EventID 3 makes BoolWindowManager.OnButton only close the window when confirmed.
    /// </summary>
    public void tishi(string Text)
    {
        BoolWindow.GetComponent<BoolWindowManager>().TextGameObject.GetComponent<Text>().text = Text;
        BoolWindow.GetComponent<BoolWindowManager>().EventID = 3;
        TopBlackBg.GetComponent<TopBlackBg>().OpenWin(BoolWindow);
    }
}
