/*
 * Holds one generated multiple-choice question: its number, its type (1 to 16), its correct option
 * (1 to 4), four option texts and a list of text parameters. The constructor chooses a template
 * with |n| placeholders and an IsCopy flag by type. ProblemToString builds the displayed text from
 * its own copies of those sentences, with the number in front and Parameter values in place of the
 * placeholders, so any wording change must be made in both places. AnswerToString and ToAnswer
 * render an option and the answer with the letters A to D. The GameObject property links the
 * question to its card in the scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Problem : MonoBehaviour
{
    private int index;//题目顺序
    private int problemID;//题目类型
    private int answer;//题目答案
    private string problemText = string.Empty;//题目文本
    /// <summary>
    /// The four option texts, A to D in order; AnswerToString reads index AnswerID - 1.
    /// </summary>
    private string[] arrAnswer = new string[4];//选项文本
    /// <summary>
    /// ProblemToString reads Parameter[0] for types 3, 4, 5, 6, 7, 9, 10, 13 and 14, and
    /// Parameter[0] to [5] for types 15 and 16. Fewer entries make it throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    private List<string> paramater = new List<string>();//可变文本参数
    /// <summary>
    /// Starts as true and the constructor sets it to false only for types 1, 5, 6, 7, 15 and 16.
    /// </summary>
    private bool isCopy = true;//判断是否可以进行复制
    /// <summary>
    /// The question's card object; Administrator reaches the card's ProblemManager through the
    /// GameObject property.
    /// </summary>
    private GameObject gameObject;

    /// <param name="index">题号，自动标号</param>
    /// <param name="problemID">题目类型</param>
    /// <param name="answer">题目答案，1234.转换为ABCD</param>
    public Problem(int index, int problemID, int answer)
    {
        Index = index;
        ProblemID = problemID;
        Answer = answer;
        // Replaces the field's initial array with a fresh one, so the four option slots start as
        // null.
        ArrAnswer = new string[4];
        // An unknown type falls to default, leaving ProblemText empty and IsCopy at its initial
        // true.
        switch (ProblemID)
        {
            case 1:
                ProblemText = "以下选项中哪一题的答案与其他三项不同：";
                IsCopy = false;
                break;
            case 2:
                ProblemText = "以下选项中哪两题的答案相同：";
                IsCopy = true;
                break;
            case 3:
                ProblemText = "以下选项中哪道题的答案与第|1|题相同：";
                IsCopy = true;
                break;
            case 4:
                ProblemText = "以下选项中哪两道题的答案与第|1|题相同：";
                IsCopy = true;
                break;
            case 5:
                ProblemText = "在这|1|道题中，被选中次数最少的选项字母为：";
                IsCopy = false;
                break;
            case 6:
                ProblemText = "在这|1|道题中，被选中次数最多的选项字母为：";
                IsCopy = false;
                break;
            case 7:
                ProblemText = "在这|1|道题中，ABCD四个字母出现次数最多与最少值的差为：";
                IsCopy = false;
                break;
            case 8:
                ProblemText = "以下选项中哪两题的答案不相邻：";
                IsCopy = true;
                break;
            case 9:
                ProblemText = "以下选项中哪道题的答案与第|1|题的答案在字母上不相邻：";
                IsCopy = true;
                break;
            case 10:
                ProblemText = "以下选项中哪两道题的答案与第|1|题的答案在字母中不相邻：";
                IsCopy = true;
                break;
            case 11:
                ProblemText = "以下选项中哪一题的答案与其他三项相邻：";
                IsCopy = true;
                break;
            case 12:
                ProblemText = "以下选项中哪两题的答案相邻：";
                IsCopy = true;
                break;
            case 13:
                ProblemText = "以下选项中哪题的答案与第|1|题的答案在字母中相邻：";
                IsCopy = true;
                break;
            case 14:
                ProblemText = "以下选项中哪两道题的答案与第|1|题的答案在字母中相邻：";
                IsCopy = true;
                break;
            case 15:
                ProblemText = "已知(|1|题与|2|题的答案值|3|)与(|4|题与|5|题的答案值|6|)的真假性相反，那么X为：";
                IsCopy = false;
                break;
            case 16:
                ProblemText = "已知(|1|题与|2|题的答案值|3|)与(|4|题与|5|题的答案值|6|)的真假性相同，那么X为：";
                IsCopy = false;
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// Type 3 with index 3 and Parameter[0] "1" gives "3.以下选项中哪道题的答案与第1题相同：". An unknown type gives
    /// an empty string.
    /// </summary>
    public string ProblemToString()//获取格式化后的问题文本
    {
        string result = string.Empty;
        switch (problemID)
        {
            case 1:
                result = index.ToString() + ".以下选项中哪一题的答案与其他三项不同：";
                break;
            case 2:
                result = index.ToString() + ".以下选项中哪两题的答案相同：";
                break;
            case 3:
                result = index.ToString() + ".以下选项中哪道题的答案与第" + paramater[0] + "题相同：";
                break;
            case 4:
                result = index.ToString() + ".以下选项中哪两道题的答案与第" + paramater[0] + "题相同：";
                break;
            case 5:
                result = index.ToString() + ".在这" + paramater[0] + "道题中，被选中次数最少的选项字母为：";
                break;
            case 6:
                result = index.ToString() + ".在这" + paramater[0] + "道题中，被选中次数最多的选项字母为：";
                break;
            case 7:
                result = index.ToString() + ".在这" + paramater[0] + "道题中，ABCD四个字母出现次数最多与最少值的差为：";
                break;
            case 8:
                result = index.ToString() + ".以下选项中哪两题的答案不相邻：";
                break;
            case 9:
                result = index.ToString() + ".以下选项中哪道题的答案与第" + paramater[0] + "题的答案在字母上不相邻：";
                break;
            case 10:
                result = index.ToString() + ".以下选项中哪两道题的答案与第" + paramater[0] + "题的答案在字母中不相邻：";
                break;
            case 11:
                result = index.ToString() + ".以下选项中哪一题的答案与其他三项相邻：";
                break;
            case 12:
                result = index.ToString() + ".以下选项中哪两题的答案相邻：";
                break;
            case 13:
                result = index.ToString() + ".以下选项中哪题的答案与第" + paramater[0] + "题的答案在字母中相邻：";
                break;
            case 14:
                result = index.ToString() + ".以下选项中哪两道题的答案与第" + paramater[0] + "题的答案在字母中相邻：";
                break;
            case 15:
                result = index.ToString() + ".已知(" + paramater[0] + "题与" + paramater[1] + "题的答案值" + paramater[2] + ")与(" + paramater[3] + "题与" + paramater[4] + "题的答案值" + paramater[5] + ")的真假性相反，那么X为：";
                break;
            case 16:
                result = index.ToString() + ".已知(" + paramater[0] + "题与" + paramater[1] + "题的答案值" + paramater[2] + ")与(" + paramater[3] + "题与" + paramater[4] + "题的答案值" + paramater[5] + ")的真假性相同，那么X为：";
                break;
            default:
                break;
        }
        return result;
    }
    /// <summary>
    /// Prefixes the option letter and turns every "." into "和", so "2.5" in slot 2 becomes "B、2和5".
    /// An AnswerID outside 1 to 4 gives an empty string.
    /// </summary>
    public string AnswerToString(int AnswerID)//获取格式化后的选项文本
    {
        string result = string.Empty;
        switch (AnswerID)
        {
            case 1:
                result = "A、" + arrAnswer[AnswerID - 1].Replace(".", "和");
                break;
            case 2:
                result = "B、" + arrAnswer[AnswerID - 1].Replace(".", "和");
                break;
            case 3:
                result = "C、" + arrAnswer[AnswerID - 1].Replace(".", "和");
                break;
            case 4:
                result = "D、" + arrAnswer[AnswerID - 1].Replace(".", "和");
                break;
            default:
                break;
        }
        return result;
    }
    /// <summary>
    /// Same mapping as Administrator.ToEnAnswer: 1 to 4 become A to D, and anything else becomes an
    /// empty string.
    /// </summary>
    public string ToAnswer()//获取转换为ABCD类型的问题答案
    {
        string result = string.Empty;
        switch (answer)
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
            default:
                break;
        }
        return result;
    }
    #region 封装变量
    /// <summary>
    /// The properties below pass values straight through without checks; Parameter and ArrAnswer
    /// hand out the live list and array, not copies.
    /// </summary>
    public int Index
    {
        get
        {
            return index;
        }

        set
        {
            index = value;
        }
    }
    public int ProblemID
    {
        get
        {
            return problemID;
        }

        set
        {
            problemID = value;
        }
    }
    public int Answer
    {
        get
        {
            return answer;
        }

        set
        {
            answer = value;
        }
    }
    public string ProblemText
    {
        get
        {
            return problemText;
        }

        set
        {
            problemText = value;
        }
    }
    public string[] ArrAnswer
    {
        get
        {
            return arrAnswer;
        }

        set
        {
            arrAnswer = value;
        }
    }

    public List<string> Parameter
    {
        get
        {
            return paramater;
        }

        set
        {
            paramater = value;
        }
    }

    public bool IsCopy
    {
        get
        {
            return isCopy;
        }

        set
        {
            isCopy = value;
        }
    }

    public GameObject GameObject
    {
        get
        {
            return gameObject;
        }

        set
        {
            gameObject = value;
        }
    }
    #endregion
}
