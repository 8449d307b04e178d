using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared confirm dialog. The caller sets EventID before opening it, and OnButton runs the matching
/// action.
/// </summary>
public class BoolWindowManager : MonoBehaviour
{
    public GameObject TextGameObject;//通用的文本组件
    public int EventID;//要进行的操作编号
    public GameObject TopBlackBg;//通用的TopWindown中的BlackBg窗口
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 执行当前EventID对应的操作，最后将EventID置零
    /// </summary>
    public void OnButton(GameObject gameObject)
    {
        // 1 clears the questions and closes the window, 2 checks answers on the passed StartTRP, 3
        // only closes; other values do nothing.
        switch (EventID)
        {
            case 1:
                gameObject.GetComponent<StartTRP>().CleanProblemObject();
                TopBlackBg.GetComponent<TopBlackBg>().CloseWin();
                break;
            case 2:
                gameObject.GetComponent<StartTRP>().IsTrueAnswer();
                break;
            case 3:
                TopBlackBg.GetComponent<TopBlackBg>().CloseWin();
                break;
            default:
                break;
        }
        // Reset so a second click cannot repeat the action.
        EventID = 0;
    }
}
