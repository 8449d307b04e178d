/*
 * Generates, displays and grades a multiple-choice logic quiz in which the options refer to other
 * questions in the same set. Generation first draws each question's type and hidden letter,
 * repeating until all four letters appear. It then fills each question's options so the hidden
 * letter meets that type's rule, using shared shuffled index arrays and cursors that
 * CleanProblemObject has to reset first. Grading reads the player's toggles into InputListAnswer
 * and re-evaluates every rule against those picks, not the hidden key, so any self-consistent
 * sheet scores. Level and stage persist in the PlayerPrefs keys lv and lvIndex.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

/// <summary>
/// Sits on the container that holds the question objects. GetComponentsInChildren includes the
/// container's own RectTransform, so a count of one means no question prefab is on screen. The
/// generation and grading passes both look up questions by 1-based number through
/// listProblem[number - 1].
/// </summary>
public class StartTRP : MonoBehaviour
{
    //公共变量
    public GameObject ProblemPre;
    /// <summary>
    /// The TopBlackBg component on this object opens and closes the modal windows used here: the
    /// confirmation, end, settings and administrator windows.
    /// </summary>
    public GameObject TopBlackBg;
    public GameObject BoolWindow;
    public GameObject EndWindow;
    /// <summary>
    /// The label text also serves as the game state. It reads "开始游戏" after clearing, "提交答案" while a
    /// quiz is shown and "重置游戏" after grading, and StartButton and RefreshButton branch on it.
    /// </summary>
    public GameObject StartButtonText;
    public GameObject PlayerUIText;
    public GameObject titleText;
    public GameObject SettingBg;
    public GameObject Administrator;
    public GameObject AuthorText;
    public PostManager SetPostTopScript;
    /// <summary>
    /// Although public, Start overwrites it with fixed credit text and copies it into AuthorText,
    /// so a value set in the Inspector is not shown.
    /// </summary>
    public string ElriraText;

    /// <summary>
    /// Question n of the current set is at index n - 1. Option strings and Parameter entries store
    /// these 1-based numbers, and every lookup subtracts one.
    /// </summary>
    public List<Problem> listProblem = new List<Problem>();

    //私有变量
    //静态变量
    public static int MaxProblemID = 16; //最大题目类型
    /// <summary>
    /// Static, so all instances share it. Start and SetConfig set it to lvIndex + 9: stage 1 has 10
    /// questions and stage 4 has 13. CleanProblemObject sizes ArrListProblemIndex from it, and
    /// GetProblem_X writes one slot per question, so the value used for clearing and the one used
    /// for generating have to match.
    /// </summary>
    public static int MaxProblem = 10; //关卡内总题目数

    /// <summary>
    /// Position in ArrProblemID. A value of 0 means the shuffled type order has not been built
    /// since the last reset, and reaching MaxProblemID starts a new cycle.
    /// </summary>
    private int ProblemIDindex;
    /// <summary>
    /// Position in ArrListProblemIndex for lookups that ask for a specific letter. It persists
    /// between calls, so repeated requests for one letter move forward to the next matching
    /// question and only repeat once the cycle wraps.
    /// </summary>
    private int ListProblemindex_X;
    /// <summary>
    /// A separate position used by GetProblem_X(0), which just walks the shuffled order. It is 0
    /// before first use and 1..Count afterwards.
    /// </summary>
    private int ListProblemindex;
    /// <summary>
    /// Holds a shuffled permutation of the type numbers 1..16, which GetProblemID consumes.
    /// </summary>
    private int[] ArrProblemID = new int[MaxProblemID];
    /// <summary>
    /// Holds a shuffled permutation of the question numbers 1..Count. A 0 in slot 0 tells
    /// GetProblem_X to fill and shuffle it, which is why CleanProblemObject replaces it with a
    /// fresh zeroed array.
    /// </summary>
    private int[] ArrListProblemIndex = new int[MaxProblem];
    /// <summary>
    /// The player's picks as letters 1-4, one per question in listProblem order. AddInputListAnswer
    /// rebuilds it on each grading, and every Re* checker reads it instead of the generated
    /// letters.
    /// </summary>
    public List<int> InputListAnswer = new List<int>();


    /// <summary>
    /// Fills the labels and sets the question count before any button can generate a set. The
    /// PlayerPrefs defaults of 1 apply on first launch.
    /// </summary>
    private void Start()
    {
        ElriraText = "团队:peldalio\n算法:青禾\n主程:青禾\n美术UI:小川\n服务器:RendaNor";
        AuthorText.GetComponent<Text>().text = ElriraText;
        // lv and lvIndex both default to 1, and within this class only SetConfig writes them.
        PlayerUIText.GetComponent<Text>().text = "LV:" + PlayerPrefs.GetInt("lv", 1);
        titleText.GetComponent<Text>().text = "关卡数:" + PlayerPrefs.GetInt("lvIndex", 1);
        // The question count grows with the stage: lvIndex 1 gives 10 questions and lvIndex 6
        // gives 15.
        MaxProblem = PlayerPrefs.GetInt("lvIndex", 1) + 9;
    }

    private void Update()
    {

    }

    /// <summary>
    /// One button with three roles. After grading it clears the board. With no question children it
    /// generates a set. Otherwise it asks for confirmation before submitting.
    /// </summary>
    public void StartButton()
    {
        if (StartButtonText.GetComponent<Text>().text == "重置游戏")
        {
            // Grading has already run, so this press only tears the set down and relabels the
            // button; a new set needs another press.
            CleanProblemObject();
        }else if(this.gameObject.GetComponentsInChildren<RectTransform>().Length == 1)
        {
            AddProblemObject(StartButtonText);
        }
        else
        {
            // A quiz is on screen, so the submit prompt opens. EventID 2 tells this prompt apart
            // from RefreshButton's restart prompt, which uses 1.
            BoolWindow.GetComponent<BoolWindowManager>().TextGameObject.GetComponent<Text>().text = "是否提交答案？";
            BoolWindow.GetComponent<BoolWindowManager>().EventID = 2;
            TopBlackBg.GetComponent<TopBlackBg>().OpenWin(BoolWindow);
        }
    }

    /// <summary>
    /// Writes the stored stage number into the supplied label before opening the settings window,
    /// so the window shows the current lvIndex.
    /// </summary>
    public void OpenSettingWin(GameObject SettingLvIndexObj)
    {
        SettingLvIndexObj.GetComponent<Text>().text = PlayerPrefs.GetInt("lvIndex", 1).ToString();
        TopBlackBg.GetComponent<TopBlackBg>().OpenWin(SettingBg);
    }
    /// <summary>
    /// Opens the administrator window only when it is not already active and the answer buttons
    /// alternate. GetAnswerButton must be false at 0-based even positions and true at odd ones.
    /// </summary>
    public void OpenAdministratorWin(GameObject AdministratorLvObj)
    {
        // flag is a constant true. IsAnswer turns false at the first question that breaks the
        // pattern, and the loop still checks the rest.
        bool flag = true; bool IsAnswer = true;
        for (int i = 0; i < listProblem.Count; i++)
        {
            // Example with four questions: the states false, true, false, true pass. A true at
            // index 0 or 2, or a false at index 1 or 3, fails.
            if (i % 2 == 1)
            {
                if (!listProblem[i].GameObject.GetComponent<ProblemManager>().problemButton.GetComponent<ProblemButton>().GetAnswerButton())
                {
                    IsAnswer = false;
                }
            }
            else if (listProblem[i].GameObject.GetComponent<ProblemManager>().problemButton.GetComponent<ProblemButton>().GetAnswerButton())
            {
                IsAnswer = false;
            }
        }
        // With an empty listProblem the loop never runs and IsAnswer stays true, so the window
        // opens whenever it is inactive.
        if (Administrator.activeInHierarchy == false & IsAnswer == flag)
        {
            AdministratorLvObj.GetComponent<Text>().text = PlayerPrefs.GetInt("lv", 1).ToString();
            TopBlackBg.GetComponent<TopBlackBg>().OpenWin(Administrator);
        }
    }

    /// <summary>
    /// Grades the sheet. It reads the toggles, tests each question's chosen option against the
    /// player's own picks and colours each answer white or red. It then changes level and stage,
    /// shows the end window and relabels the button for a reset.
    /// </summary>
    public void IsTrueAnswer()
    {
        // This has to run first. Every ReSetAnswer method indexes InputListAnswer, which this call
        // rebuilds with one entry per question.
        AddInputListAnswer();
        int ProblemScore = 0;
        for (int i = 0; i < listProblem.Count; i++)
        {
            int ProblemInputAnswer = 1;
            bool isTrueAnswer = false;
            // The player's letter for question i picks which option's statement is tested. An
            // untouched question counts as A (see AddInputListAnswer).
            ProblemInputAnswer = InputListAnswer[i];
            // Dispatches on the question type. The Re* checkers judge the chosen option against
            // the whole sheet, so a wrong pick on another question can fail this one too. A type
            // outside 1..16 leaves isTrueAnswer false, and the question is marked red.
            switch (listProblem[i].ProblemID)
            {
                case 1: isTrueAnswer = ReSetAnswer1(ProblemInputAnswer, listProblem[i]); break;
                case 2: isTrueAnswer = ReSetAnswer2(ProblemInputAnswer, listProblem[i]); break;
                case 3: isTrueAnswer = ReSetAnswer3(ProblemInputAnswer, listProblem[i]); break;
                case 4: isTrueAnswer = ReSetAnswer4(ProblemInputAnswer, listProblem[i]); break;
                case 5: isTrueAnswer = ReSetAnswer5(ProblemInputAnswer, listProblem[i]); break;
                case 6: isTrueAnswer = ReSetAnswer6(ProblemInputAnswer, listProblem[i]); break;
                case 7: isTrueAnswer = ReSetAnswer7(ProblemInputAnswer, listProblem[i]); break;
                case 8: isTrueAnswer = ReSetAnswer8(ProblemInputAnswer, listProblem[i]); break;
                case 9: isTrueAnswer = ReSetAnswer9(ProblemInputAnswer, listProblem[i]); break;
                case 10: isTrueAnswer = ReSetAnswer10(ProblemInputAnswer, listProblem[i]); break;
                case 11: isTrueAnswer = ReSetAnswer11(ProblemInputAnswer, listProblem[i]); break;
                case 12: isTrueAnswer = ReSetAnswer12(ProblemInputAnswer, listProblem[i]); break;
                case 13: isTrueAnswer = ReSetAnswer13(ProblemInputAnswer, listProblem[i]); break;
                case 14: isTrueAnswer = ReSetAnswer14(ProblemInputAnswer, listProblem[i]); break;
                case 15: isTrueAnswer = ReSetAnswer15(ProblemInputAnswer, listProblem[i]); break;
                case 16: isTrueAnswer = ReSetAnswer16(ProblemInputAnswer, listProblem[i]); break;
            }

            if (isTrueAnswer)
            {
                ProblemScore++;
                listProblem[i].GameObject.GetComponent<ProblemManager>().AnswerText.GetComponent<Text>().color = Color.white;
            }
            else
            {
                listProblem[i].GameObject.GetComponent<ProblemManager>().AnswerText.GetComponent<Text>().color = Color.red;
            }
        }
        TopBlackBg.GetComponent<TopBlackBg>().CloseWin();
        string outlvtext = string.Empty;
        // Level changes only when the stage being played is the player's current level (lv equals
        // lvIndex); any other stage reports +0.
        if (PlayerPrefs.GetInt("lv", 1) == PlayerPrefs.GetInt("lvIndex", 1))
        {
            // A perfect score raises lv and lvIndex by one. SetConfig also recomputes MaxProblem,
            // which is why the total is shown as MaxProblem - 1. At stage 3 with 12 questions, 12
            // correct moves to stage 4 with MaxProblem 13, and the text reads (12/12).
            if (MaxProblem == ProblemScore)
            {
                outlvtext = "LV: +1";
                SetConfig(1, 1);
                EndWindow.GetComponent<EndWindow>().SetEndText("(" + ProblemScore.ToString() + "/" + (MaxProblem - 1).ToString() + ")",outlvtext);
            }
            else if (PlayerPrefs.GetInt("lvIndex", 1) == 1)
            {
                // Stage 1 never drops, so a miss here reports +0 with the unchanged total.
                outlvtext = "LV: +0";
                EndWindow.GetComponent<EndWindow>().SetEndText("(" + ProblemScore.ToString() + "/" + MaxProblem.ToString() + ")", outlvtext);
            }
            else
            {
                // Any miss on a later stage lowers lv and lvIndex by one. MaxProblem shrinks with
                // them, hence the + 1: at stage 3, 9 out of 12 moves to stage 2 and still shows
                // (9/12).
                outlvtext = "LV: -1";
                SetConfig(-1, -1);
                EndWindow.GetComponent<EndWindow>().SetEndText("(" + ProblemScore.ToString() + "/" + (MaxProblem + 1).ToString() + ")", outlvtext);
            }
        }
        else
        {
            outlvtext = "LV: +0";
            EndWindow.GetComponent<EndWindow>().SetEndText("(" + ProblemScore.ToString() + "/" + MaxProblem.ToString() + ")", outlvtext);
        }

        // Sets every question's answer button back to true, the reverse of the false applied in
        // PrintProblem.
        for (int i = 0; i < listProblem.Count; i++)
        {
            listProblem[i].GameObject.GetComponent<ProblemManager>().problemButton.GetComponent<ProblemButton>().SetAnswerButton(true);
        }
        TopBlackBg.GetComponent<TopBlackBg>().OpenWin(EndWindow);
        // From here on, StartButton and RefreshButton both treat the next press as a reset.
        StartButtonText.GetComponent<Text>().text = "重置游戏";
    }

    /// <summary>
    /// Adds the deltas to the stored lv and lvIndex, refreshes both labels and recomputes
    /// MaxProblem, so the next set uses the new count. IsTrueAnswer passes -1 only when lvIndex is
    /// not 1.
    /// </summary>
    private void SetConfig(int lv, int lvIndex)
    {
        PlayerPrefs.SetInt("lv", PlayerPrefs.GetInt("lv", 1) + lv);
        PlayerPrefs.SetInt("lvIndex", PlayerPrefs.GetInt("lvIndex", 1) + lvIndex);
        PlayerUIText.GetComponent<Text>().text = "LV:" + PlayerPrefs.GetInt("lv", 1);
        titleText.GetComponent<Text>().text = "关卡数:" + PlayerPrefs.GetInt("lvIndex", 1);
        MaxProblem = PlayerPrefs.GetInt("lvIndex", 1) + 9;
    }

    /// <summary>
    /// Closes the current modal, opens the PostManager window and clears the questions, which
    /// leaves the button labelled for a fresh start.
    /// </summary>
    public void TrueButton()
    {
        TopBlackBg.GetComponent<TopBlackBg>().CloseWin();
        SetPostTopScript.OpenPostWin();
        this.CleanProblemObject();
    }

    //刷新按钮
    public void RefreshButton()
    {
        // Checks the same three states as StartButton in a different order. With no question
        // children it generates; after grading it clears; otherwise it opens the restart prompt
        // with EventID 1.
        if (this.gameObject.GetComponentsInChildren<RectTransform>().Length == 1)
        {
            AddProblemObject(StartButtonText);
        }
        else if (StartButtonText.GetComponent<Text>().text == "重置游戏")
        {
            CleanProblemObject();
        }
        else
        {
            BoolWindow.GetComponent<BoolWindowManager>().TextGameObject.GetComponent<Text>().text = "是否清空题目后重新开始游戏？";
            BoolWindow.GetComponent<BoolWindowManager>().EventID = 1;
            TopBlackBg.GetComponent<TopBlackBg>().OpenWin(BoolWindow);
        }
    }

    //开始游戏
    public void AddProblemObject(GameObject StartButtonText)
    {
        // The order matters. Clearing resets the cursors and index arrays that generation relies
        // on. All questions and their hidden letters must exist before AddlistAnswer builds
        // options that point at them. PrintProblem then creates the UI. The parameter hides the
        // field of the same name, and callers pass that field.
        print("开始构造问题");
        CleanProblemObject();
        AddListProblem(listProblem, MaxProblem);
        AddlistAnswer(listProblem);
        PrintProblem();
        StartButtonText.GetComponent<Text>().text = "提交答案";
    }

    //清空问题
    public void CleanProblemObject()
    {
        // Resets both cursors and swaps in zeroed ArrProblemID and ArrListProblemIndex arrays, so
        // GetProblemID and GetProblem_X rebuild their shuffles on next use. The new
        // ArrListProblemIndex takes the current MaxProblem as its length.
        ProblemIDindex = 0; ArrProblemID = new int[MaxProblemID];
        ListProblemindex_X = 0; ListProblemindex = 0; ArrListProblemIndex = new int[MaxProblem];
        for (int i = 0; i < listProblem.Count; i++)
        {
            // Destroy removes each question's UI object. RemoveList below drops the list entries
            // themselves.
            Destroy(listProblem[i].GameObject);
        }
        StartButtonText.GetComponent<Text>().text = "开始游戏";
        RemoveList(listProblem);
    }

    //输出问题
    private void PrintProblem()
    {
        //问题输出
        for (int i = 0; i < listProblem.Count; i++)
        {
            // Debug output: the question text followed by ToAnswer, then the four option strings.
            print(listProblem[i].ProblemToString() + listProblem[i].ToAnswer());
            print(listProblem[i].AnswerToString(1) + "  " + listProblem[i].AnswerToString(2) + "  " + listProblem[i].AnswerToString(3) + "  " + listProblem[i].AnswerToString(4));


            // Creates one prefab instance per question and stores it in listProblem[i].GameObject,
            // so grading can read its toggles and recolour its answer text.
            GameObject ProblemObject = Instantiate(ProblemPre, new Vector3(0, 0, 0), Quaternion.identity);
            listProblem[i].GameObject = ProblemObject;
            // Assigning transform.parent keeps the world transform, so the local scale is set back
            // to 1 afterwards.
            ProblemObject.transform.parent = this.gameObject.transform;
            ProblemObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            ProblemManager ProblemObjectDate = ProblemObject.GetComponent<ProblemManager>();
            // The view receives the question text, the four option strings and the hidden letter.
            ProblemObjectDate.SetProblem(listProblem[i].ProblemToString(), new string[] { listProblem[i].AnswerToString(1), listProblem[i].AnswerToString(2), listProblem[i].AnswerToString(3), listProblem[i].AnswerToString(4) }, listProblem[i].Answer);
        }
        for (int i = 0; i < listProblem.Count; i++)
        {
            // Sets every answer button to false once all instances exist. IsTrueAnswer sets them
            // to true after grading, and OpenAdministratorWin reads their state.
            listProblem[i].GameObject.GetComponent<ProblemManager>().problemButton.GetComponent<ProblemButton>().SetAnswerButton(false);
        }
        // Heights are laid out only after all question children have been added.
        this.gameObject.GetComponent<SetHeight>().SetChildrenHeight();
    }

    //返回[min,max]中的一个等概率的整数
    private int Randint(int min, int max)
    {
        // The int overload of UnityEngine.Random.Range excludes the upper bound, hence max + 1:
        // Randint(1, 4) yields 1, 2, 3 or 4.
        return UnityEngine.Random.Range(min, max + 1);
    }

    //随机返回[randStr]中的一个等概率的字符
    private string RandString(string[] randStr)
    {
        // The upper bound is excluded again, so any index from 0 to Length - 1 can come up. An
        // empty array leaves no valid index.
        return randStr[UnityEngine.Random.Range(0, randStr.Length)];
    }

    //随机数组排列
    private void ArrRand(int[] arrnum)
    {
        // Shuffles in place by swapping a random position with position 0, Length times. Values
        // are only moved, so a permutation stays a permutation. Example on {1,2,3} with picks 2,
        // 0, 1: {3,2,1}, then {3,2,1}, then {2,3,1}.
        for (int i, j, step = 0; step < arrnum.Length; step++)
        {
            i = Randint(0, arrnum.Length - 1);
            j = arrnum[i];
            arrnum[i] = arrnum[0];
            arrnum[0] = j;
        }
    }

    //随机字符数组排列
    private void ArrRand(string[] arrstr)
    {
        // The same swap-with-first shuffle for string arrays.
        for (int i, step = 0; step < arrstr.Length; step++)
        {
            string j;
            i = Randint(0, arrstr.Length - 1);
            j = arrstr[i];
            arrstr[i] = arrstr[0];
            arrstr[0] = j;
        }
    }

    //清除链表
    private void RemoveList(List<Problem> list)
    {
        // Clears the list in place, so callers keep using the same list object: listProblem,
        // InputListAnswer or a question's Parameter.
        if (list.Count != 0) { list.RemoveRange(0, list.Count); }
    }

    //清除链表
    private void RemoveList(List<string> list)
    {
        if (list.Count != 0) { list.RemoveRange(0, list.Count); }
    }

    //清除链表
    private void RemoveList(List<int> list)
    {
        if (list.Count != 0) { list.RemoveRange(0, list.Count); }
    }

    //true相同 false不同
    private bool IsIden(int num1, int num2)
    {
        // Compares the generated letters of two questions given by 1-based number; the type 15 and
        // 16 generated-key checks use it.
        return listProblem[num1 - 1].Answer == listProblem[num2 - 1].Answer ? true : false;
    }

    //true相邻 false不相邻
    private bool IsAdjacent(int num1, int num2)
    {
        // Adjacent means letters exactly one apart (A-B, B-C, C-D). Equal letters and A-C are not
        // adjacent.
        return Math.Abs(listProblem[num1 - 1].Answer - listProblem[num2 - 1].Answer) == 1 ? true : false;
    }

    //返回对应的答案
    private int GetRelationship(string relationship, int Answer)
    {
        // Returns a letter 1-4 that stands in the named relation to Answer. The random cases can
        // give a different letter on each call.
        int Ans = 0;
        switch (relationship)
        {
            case "相同": Ans = Answer; break;
            // The end letters have one neighbour each, so A always maps to B and D to C. B and C
            // pick either side at random.
            case "相邻":
                if (Answer == 1) { Ans = 2; }
                else if (Answer == 4) { Ans = 3; }
                else { if(Randint(1,2) == 1){ Ans = Answer - 1; } else { Ans = Answer + 1; }} break; 
            // Redraws until the letter differs, so the result is one of the other three.
            case "不相同": do { Ans = Randint(1, 4); } while (Ans == Answer); break;
            // Only a distance of 1 is rejected, so the letter itself qualifies: for B the result
            // is B or D, and for A it is A, C or D.
            case "不相邻": do { Ans = Randint(1, 4); } while (Math.Abs(Ans - Answer) == 1); break;
        }
        // Ans stays 0 only when the relation string matches no case. Passing that 0 to
        // GetProblem_X would return a round-robin question instead of one with a chosen letter.
        if (Ans == 0) { print("取随机某只对应关系错误：" + relationship + "_" + Answer); }
        return Ans;
    }

    //返回拥有最少问题的答案
    private int MinAnswer()
    {
        // Returns the letter (1-4) that the generated answers use least. Strict comparisons keep
        // the lowest letter on ties: counts {3,2,2,3} give 2.
        int[] Arr = new int[4];
        GetAnswerCount(Arr);
        int Ans = Arr[0];
        int Answer = 1;

        if (Ans > Arr[1])
        {
            Ans = Arr[1];
            Answer = 2;
        }
        if (Ans > Arr[2])
        {
            Ans = Arr[2];
            Answer = 3;
        }
        if (Ans > Arr[3])
        {
            Ans = Arr[3];
            Answer = 4;
        }

        return Answer;
    }

    //返回拥有最多问题的答案
    private int MaxAnswer()
    {
        // Mirror of MinAnswer for the most used letter: counts {2,4,4,0} give 2.
        int[] Arr = new int[4];
        GetAnswerCount(Arr);
        int Ans = Arr[0];
        int Answer = 1;

        if (Ans < Arr[1])
        {
            Ans = Arr[1];
            Answer = 2;
        }
        if (Ans < Arr[2])
        {
            Ans = Arr[2];
            Answer = 3;
        }
        if (Ans < Arr[3])
        {
            Ans = Arr[3];
            Answer = 4;
        }

        return Answer;
    }

    //返回[Answer]选项被选择的次数
    private int GetAnswerNum(int Answer)
    {
        // Recounts from listProblem on every call. Answer must be 1-4 to index the count array.
        int[] Arr = new int[4];
        GetAnswerCount(Arr);
        return Arr[Answer - 1];
    }

    //将四个选项被选择的次数返回值数组
    private void GetAnswerCount(int[] arr)
    {
        // Overwrites the caller's array, which needs at least four slots. Letters outside 1-4 are
        // not counted.
        arr[0] = 0; arr[1] = 0; arr[2] = 0; arr[3] = 0;
        for (int i = 0; i < listProblem.Count; i++)
        {
            switch (listProblem[i].Answer)
            {
                case 1: arr[0]++; break;
                case 2: arr[1]++; break;
                case 3: arr[2]++; break;
                case 4: arr[3]++; break;
            }
        }
    }

    //返回关卡中题目数目
    public int GetMaxProblem()
    {
        // Plain accessors for the static count. A value set through SetMaxProblem is replaced the
        // next time Start or SetConfig runs.
        return MaxProblem;
    }
    //设置关卡中题目数目
    public void SetMaxProblem(int maxProblem)
    {
        MaxProblem = maxProblem;
    }

    //返回随机数组，如果Answer为0则返回编号没有重复的问题
    //Answer为选项编号，返回在所有对应答案中不重复的问题
    private int GetProblem_X(int Answer)
    {
        // Returns a 1-based question number. With Answer 0 it walks the shuffled order
        // round-robin. With Answer 1-4 it moves ListProblemindex_X forward, wrapping, until it
        // reaches a question with that generated letter. The search ends because AddListProblem
        // only accepts sets in which all four letters occur.
        int Ans;
        // Lazy setup: after CleanProblemObject slot 0 holds 0, so the numbers 1..Count are written
        // in and shuffled once per set.
        if (ArrListProblemIndex[0] == 0)
        {
            for (int i = 0; i < listProblem.Count; i++) { ArrListProblemIndex[i] = i + 1; } ArrRand(ArrListProblemIndex);
        }
        else if (ListProblemindex_X == listProblem.Count)
        {
            // Setting the position to 0 here has the same effect as the wrap inside the search
            // loop below, which would move it to 1.
            ListProblemindex_X = 0;
        }

        if (Answer == 0)
        {
            // Example with 10 questions and the order {4,9,1,...}: the first call returns 4 and
            // the next 9. After the tenth call it wraps to the first slot again.
            if (ListProblemindex == listProblem.Count) { ListProblemindex = 1; }
            else { ListProblemindex++; }
            Ans = ArrListProblemIndex[ListProblemindex - 1];
        }
        else
        {
            // The position advances before each test, so a call returns the slot it stopped on
            // last time only after a full cycle. This happens when that question is the only one
            // with the letter.
            do
            {
                if (ListProblemindex_X == listProblem.Count) { ListProblemindex_X = 1; }
                else { ListProblemindex_X++; }
            } while (Answer != listProblem[ArrListProblemIndex[ListProblemindex_X - 1] - 1].Answer);

            Ans = ArrListProblemIndex[ListProblemindex_X - 1];
        }
        return Ans;
    }

    //如果isSort为True重复答案前打乱，如果为False重复答案前不打乱
    private int GetProblem_X(int Answer,bool isSort)
    {
        // Works like the one-argument form, but when isSort is true the shared order is reshuffled
        // whenever either position wraps, so the next cycle visits questions in a new order.
        int Ans;
        if (ArrListProblemIndex[0] == 0)
        {
            for (int i = 0; i < listProblem.Count; i++) { ArrListProblemIndex[i] = i + 1; } ArrRand(ArrListProblemIndex);
        }
        else if (ListProblemindex_X == listProblem.Count)
        {
            ListProblemindex_X = 0;
        }

        if (Answer == 0)
        {

            if (ListProblemindex == listProblem.Count) { if(isSort) { ArrRand(ArrListProblemIndex); } ListProblemindex = 1; }
            else { ListProblemindex++; }
            Ans = ArrListProblemIndex[ListProblemindex - 1];
        }
        else
        {
            do
            {
                if (ListProblemindex_X == listProblem.Count) { if(isSort) { ArrRand(ArrListProblemIndex); } ListProblemindex_X = 1; }
                else { ListProblemindex_X++; }
            } while (Answer != listProblem[ArrListProblemIndex[ListProblemindex_X - 1] - 1].Answer);

            Ans = ArrListProblemIndex[ListProblemindex_X - 1];
        }
        return Ans;
    }

    //判断题目完全重复【类型编号，Parameter，和ArrAnswer重复即为重复】
    private bool IsIdenProblem()
    {
        // Returns false as soon as two different questions have the same type and equal Parameter
        // values, and IsIdenArrAnswer reports shared option strings. Otherwise, including for
        // empty or single-question lists, it returns true.
        for(int i = 0; i < listProblem.Count; i++)
        {
            for(int j = 0; j < listProblem.Count; j++)
            {
                if(i != j & listProblem[i].ProblemID == listProblem[j].ProblemID & listProblem[i].Parameter == listProblem[j].Parameter & IsIdenArrAnswer(listProblem[i].ArrAnswer,listProblem[j].ArrAnswer) == false)
                {
                    return false;
                }
            }
        }
        return true;
    }
    //判断两个数组是否没有相同的成员
    private bool IsIdenArrAnswer(string[] i, string[] j)
    {
        // Returns true when no string of i occurs in j, and false when any does or when either
        // array does not have 4 entries. ArrFlag[k] records that i[k] was found somewhere in j.
        bool flag = true;
        bool[] ArrFlag = new bool[4];
        if (i.Length == j.Length & j.Length == 4)
        {
            for (int k = 0; k < 4; k++)
            {
                for (int g = 0; g < 4; g++)
                {
                    if (i[k] == j[g]) { ArrFlag[k] = true; }
                }
            }
        }
        else { print("待判断的两个答案数组成员数不为4"); return false; }
        // Example: {"1","2","3","4"} against {"5","6","7","2"}: i[1] is found, so the result is
        // false.
        return ArrFlag[0] == flag | ArrFlag[1] == flag | (ArrFlag[2] == flag | ArrFlag[3] == flag) ? false : true;
    }
    //判断该数组里成员是否有相同的【如果有相同的则返回FALSE】
    private bool IsIdenAnswer(string[] ArrAnswer)
    {
        // True only when all four option strings differ, so {"3","7","3","9"} gives false. Every
        // option builder repeats until this holds.
        if(ArrAnswer.Length != 4) { print("答案是否重复传递的数组不为4"); return false; }
        return ArrAnswer[0] != ArrAnswer[1] & ArrAnswer[0] != ArrAnswer[2] & ArrAnswer[0] != ArrAnswer[3] & ArrAnswer[1] != ArrAnswer[2] & ArrAnswer[1] != ArrAnswer[3] & ArrAnswer[2] != ArrAnswer[3];
    }
    //判断答案的'.'左右两边是否有相同
    private bool IsIdenAnsPar(string StrAnswer)
    {
        // Splits "a.b" and reports whether the two numbers differ. The string needs one '.' to
        // produce a second part.
        string[] WStrAnswer = StrAnswer.Split('.');
        return WStrAnswer[0] != WStrAnswer[1];
    }
    //判断数组中的每个项是否有左右相同的
    private bool IsIdenAnsPar(string[] StrAnswer)
    {
        // True when every "a.b" option names two different questions; the pair builders use it to
        // reject options such as "5.5". The initial two-slot array is replaced by each Split
        // result.
        string[] StrAns = new string[2];
        for(int i = 0; i < StrAnswer.Length; i++ )
        {
            StrAns = StrAnswer[i].Split('.');
            if (StrAns[0] == StrAns[1]) { return false; }
        }
        return true;
    }

    //数字转字母答案
    private string ToEnAnswer(int Answer)
    {
        // Maps 1-4 to A-D; any other value leaves the result empty.
        string EnAnswer = string.Empty;
        switch (Answer)
        {
            case 1: EnAnswer = "A"; break;
            case 2: EnAnswer = "B"; break;
            case 3: EnAnswer = "C"; break;
            case 4: EnAnswer = "D"; break;
        }
        return EnAnswer;
    }
    //字母转数字答案
    private int ToIntAnswer(string Answer)
    {
        // The inverse of ToEnAnswer; anything other than A-D gives 0.
        int IntAnswer = 0;
        switch (Answer)
        {
            case "A": IntAnswer = 1; break;
            case "B": IntAnswer = 2; break;
            case "C": IntAnswer = 3; break;
            case "D": IntAnswer = 4; break;
        }
        return IntAnswer;
    }

    //添加列表问题
    private void AddListProblem(List<Problem> listProblem, int value)
    {
        // Builds value questions, taking each type from GetProblemID and drawing each hidden
        // letter at random. The whole set is rebuilt until each of A-D is some question's letter,
        // which lets GetProblem_X and the option builders find a question with any letter.
        // Example: 10 questions whose letters all fall in A-C are discarded and drawn again.
        bool[] isExistence = new bool[4]; //记录答案是否存在
        do
        {
            RemoveList(listProblem);
            isExistence[0] = false;
            isExistence[1] = false; 
            isExistence[2] = false; 
            isExistence[3] = false;
            // The type cycle restarts on every attempt, so each attempt draws its types from a
            // fresh shuffle.
            ProblemIDindex = 0; ArrProblemID = new int[MaxProblemID];

            for (int i = 0; i < value; i++)
            {
                int ProblemID; Problem problemTemp;
                do
                {
                    // Question number i + 1 gets its type and a random letter 1-4.
                    ProblemID = GetProblemID(true);
                    problemTemp = new Problem(i + 1, ProblemID, Randint(1, 4));
                }
                while (listProblem.Count >= value & problemTemp.IsCopy == false);
                listProblem.Add(problemTemp);
            }

            //对问题答案进行判断【A,B,C,D，必须要出现】
            listProblem.ForEach(delegate (Problem problem) { if (problem.Answer == 1) { isExistence[0] = true; } });
            // Four passes over the list set one flag per letter. Any flag left false sends the
            // outer loop round again, and the list is emptied at the start of the retry.
            listProblem.ForEach(delegate (Problem problem) { if (problem.Answer == 2) { isExistence[1] = true; } });
            listProblem.ForEach(delegate (Problem problem) { if (problem.Answer == 3) { isExistence[2] = true; } });
            listProblem.ForEach(delegate (Problem problem) { if (problem.Answer == 4) { isExistence[3] = true; } });

        } while (isExistence[0] == false | isExistence[1] == false | isExistence[2] == false | isExistence[3] == false);
    }
    //添加列表答案
    private void AddlistAnswer(List<Problem> listProblem)
    {
        // Fills options question by question in list order. The builders read only the hidden
        // letters fixed in AddListProblem and MaxProblem, never other questions' options. The
        // shared GetProblem_X positions mean the order still affects which numbers are chosen.
        // Types outside 1-16 get no options.
        for (int i = 0; i < listProblem.Count; i++)
        {
            switch (listProblem[i].ProblemID)
            {
                case 1: SetAnswer1(listProblem[i]); break;
                case 2: SetAnswer2(listProblem[i]); break;
                case 3: SetAnswer3(listProblem[i]); break;
                case 4: SetAnswer4(listProblem[i]); break;
                case 5: SetAnswer5(listProblem[i]); break;
                case 6: SetAnswer6(listProblem[i]); break;
                case 7: SetAnswer7(listProblem[i]); break;
                case 8: SetAnswer8(listProblem[i]); break;
                case 9: SetAnswer9(listProblem[i]); break;
                case 10: SetAnswer10(listProblem[i]); break;
                case 11: SetAnswer11(listProblem[i]); break;
                case 12: SetAnswer12(listProblem[i]); break;
                case 13: SetAnswer13(listProblem[i]); break;
                case 14: SetAnswer14(listProblem[i]); break;
                case 15: SetAnswer15(listProblem[i]); break;
                case 16: SetAnswer16(listProblem[i]); break;
            }
        }
    }

    //返回题目编号[基于关卡中题目个数，保证不重复且题目种类相同（当数量大于题目种类时）]
    //isSort为true时，表示可以连续打乱
    private int GetProblemID(bool isSort)
    {
        // Hands out type numbers from a shuffled 1..16 cycle. A set of up to 16 questions
        // therefore has no repeated type, and a larger set uses all 16 before any repeat. Example:
        // at stage 8 there are 17 questions, and the 17th draw starts a new cycle.
        if (ProblemIDindex == 0)
        {
            // First draw after a reset: fill in 1..16 and shuffle.
            for(int i = 0; i < MaxProblemID; i++) { ArrProblemID[i] = i + 1; } ArrRand(ArrProblemID);
        }
        else if (ProblemIDindex == MaxProblemID) 
        {
            // All 16 types have been used, so the cycle restarts. Without isSort the next cycle
            // repeats the same order.
            if (isSort) { ArrRand(ArrProblemID); }
            ProblemIDindex = 0;
        }

        ProblemIDindex++;
        return ArrProblemID[ProblemIDindex - 1];
    }

    //按问题类型设置答案
    private void SetAnswer(Problem problem)
    {
        // Single-question form of the dispatch in AddlistAnswer.
        switch (problem.ProblemID)
        {
            case 1: SetAnswer1(problem); break;
            case 2: SetAnswer2(problem); break;
            case 3: SetAnswer3(problem); break;
            case 4: SetAnswer4(problem); break;
            case 5: SetAnswer5(problem); break;
            case 6: SetAnswer6(problem); break;
            case 7: SetAnswer7(problem); break;
            case 8: SetAnswer8(problem); break;
            case 9: SetAnswer9(problem); break;
            case 10: SetAnswer10(problem); break;
            case 11: SetAnswer11(problem); break;
            case 12: SetAnswer12(problem); break;
            case 13: SetAnswer13(problem); break;
            case 14: SetAnswer14(problem); break;
            case 15: SetAnswer15(problem); break;
            case 16: SetAnswer16(problem); break;
        }
    }

    //选择题
    //设置答案
    //设置问题1答案
    private void SetAnswer1(Problem problem)
    {
        // Type 1: options are question numbers, and the right one is the question whose letter
        // differs from the other three. R1 and R2 are distinct letters. The correct slot gets a
        // question with letter R1 and the other slots get questions with letter R2. Example:
        // Answer 2, R1 = C, R2 = A gives options such as 6, 3, 9, 1, where question 3 is C and the
        // rest are A. If fewer than three questions have letter R2, duplicates appear and a new
        // R1, R2 pair is drawn.
        do
        {
            int R1, R2; 
            do { R1 = Randint(1, 4); R2 = Randint(1, 4); } while (R1 == R2);
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer) { problem.ArrAnswer[i - 1] = GetProblem_X(R1).ToString(); }
                else { problem.ArrAnswer[i - 1] = GetProblem_X(R2).ToString(); }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false);
    }
    //设置问题2答案
    private void SetAnswer2(Problem problem)
    {
        // Type 2: options are "a.b" pairs, and the right one is the pair whose two questions share
        // a letter. The correct pair takes two questions with letter R1, and each wrong pair takes
        // questions with two different letters. The lower number always comes first, so identical
        // pairs give identical strings for IsIdenAnswer to catch. IsIdenAnsPar rejects a question
        // paired with itself, as happens when only one question has letter R1.
        do
        {
            int R1 = Randint(1, 4); 
            for (int i = 1; i < 5; i++)
            {
                int W1,W2;
                int[] arrvalue;
                
                if (i == problem.Answer)
                {
                    W1 = GetProblem_X(R1);
                    W2 = GetProblem_X(R1);
                    if (W1 < W2)
                    {
                        problem.ArrAnswer[i - 1] = W1.ToString() + "." + W2.ToString();
                    }
                    else
                    {
                        problem.ArrAnswer[i - 1] = W2.ToString() + "." + W1.ToString();
                    }
                }
                else
                {
                    do
                    {
                        arrvalue = new int[] { Randint(1, 4), Randint(1, 4) };
                    } while (arrvalue[0] == arrvalue[1]);

                    W1 = GetProblem_X(arrvalue[0]);
                    W2 = GetProblem_X(arrvalue[1]);
                    if (W1 < W2)
                    {
                        problem.ArrAnswer[i - 1] = W1.ToString() + "." + W2.ToString();
                    }
                    else
                    {
                        problem.ArrAnswer[i - 1] = W2.ToString() + "." + W1.ToString();
                    }

                }
            }

        } while (IsIdenAnswer(problem.ArrAnswer) == false| IsIdenAnsPar(problem.ArrAnswer) == false);
    }
    //设置问题3答案
    private void SetAnswer3(Problem problem)
    {
        // Type 3: Parameter[0] holds a question R1, and the right option is another question with
        // the same letter R2. R1 is redrawn until at least two questions use R2, so such a
        // question exists. The correct slot retries until its number differs from R1. Each wrong
        // slot retries until its letter X1 is not R2.
        do
        {
            int R1,R2;

            do
            {
                R1 = GetProblem_X(0);
                R2 = listProblem[R1 - 1].Answer;
            } while (GetAnswerNum(R2) < 2);

            RemoveList(problem.Parameter);
            problem.Parameter.Add(R1.ToString());
            for (int i = 1; i < 5; i++)
            {

                
                if (i == problem.Answer)
                {
                    do { problem.ArrAnswer[i - 1] = GetProblem_X(R2).ToString(); } while (R1.ToString() == problem.ArrAnswer[i - 1]);
                }
                else
                {
                    int X1;
                    do { X1 = Randint(1, 4); problem.ArrAnswer[i - 1] = GetProblem_X(X1).ToString(); } while (X1 == R2);
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false);
    }
    //设置问题4答案
    private void SetAnswer4(Problem problem)
    {
        // Type 4: Parameter[0] holds question R1, and the right option is a pair whose two
        // questions both have R1's letter R2, which needs at least three questions. The correct
        // pair is redrawn only while both numbers equal R1, so R1 can be one member; IsIdenAnsPar
        // later rejects any pair that names one question twice. A wrong pair starts with a
        // question whose letter is not R2, so it cannot match.
        do
        {
            int R1,R2;

            do
            {
                R1 = GetProblem_X(0);
                R2 = listProblem[R1 - 1].Answer;
            } while (GetAnswerNum(R2) < 3);

            RemoveList(problem.Parameter);
            problem.Parameter.Add(R1.ToString());
            for (int i = 1; i < 5; i++)
            {
               
                if (i == problem.Answer)
                {
                    int W1, W2;
                    do 
                    {
                        W1 = GetProblem_X(R2);
                        W2 = GetProblem_X(R2);
                        if (W1 < W2)
                        {
                            problem.ArrAnswer[i - 1] = W1.ToString() + "." + W2.ToString();
                        }
                        else
                        {
                            problem.ArrAnswer[i - 1] = W2.ToString() + "." + W1.ToString();
                        }
                    } while (R1 == W1 & R1 == W2); 
                }
                else
                {
                    int X1;
                    int[] WX1;
                    do 
                    {
                        X1 = Randint(1, 4);
                        WX1 = new int[] { GetProblem_X(X1), GetProblem_X(Randint(1, 4)) };
                        if (WX1[0] < WX1[1])
                        {
                            problem.ArrAnswer[i - 1] =WX1[0].ToString() + "." + WX1[1].ToString();
                        }
                        else
                        {
                            problem.ArrAnswer[i - 1] = WX1[1].ToString() + "." + WX1[0].ToString();
                        }

                    } while (X1 == R2);
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false | IsIdenAnsPar(problem.ArrAnswer) == false);
    }
    //设置问题5答案
    private void SetAnswer5(Problem problem)
    {
        // Type 5: options are letters, and the right one is the letter the hidden key uses least;
        // Parameter holds the question count. The correct slot shows MinAnswer's letter. The wrong
        // slots take the other letters in the order of a shuffled key, skipping that letter once.
        // Example: key {3,1,4,2}, least letter A, Answer 2 gives C, A, D, B.
        RemoveList(problem.Parameter);
        problem.Parameter.Add(MaxProblem.ToString());

        do 
        {
            //随机乱序的数组
            int[] key = new int[] { 1, 2, 3, 4 }; 
            //key数组中位置寄存器
            int step = 0;
            ArrRand(key);
            //获取最少选项
            int index = MinAnswer();
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    problem.ArrAnswer[i - 1] = ToEnAnswer(index);
                }
                else
                {
                    //取到的值与正确选项相同则跳过
                    if (key[step] == index ) { step++; problem.ArrAnswer[i - 1] = ToEnAnswer(key[step]); step++; }
                    //否则直接取值
                    else { problem.ArrAnswer[i - 1] = ToEnAnswer(key[step]); step++; }
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false);
    }
    //设置问题6答案
    private void SetAnswer6(Problem problem)
    {
        // Type 6 mirrors type 5 using MaxAnswer: the right option is the letter the key uses most,
        // with ties going to the lowest letter.
        RemoveList(problem.Parameter);
        problem.Parameter.Add(MaxProblem.ToString());
        do
        {
            //随机乱序的数组
            int[] key = new int[] { 1, 2, 3, 4 };
            //key数组中位置寄存器
            int step = 0;
            ArrRand(key);
            //获取最多选项
            int index = MaxAnswer();
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    problem.ArrAnswer[i - 1] = ToEnAnswer(index);
                }
                else
                {
                    //取到的值与正确选项相同则跳过
                    if (key[step] == index) { step++; problem.ArrAnswer[i - 1] = ToEnAnswer(key[step]); step++; }
                    //否则直接取值
                    else { problem.ArrAnswer[i - 1] = ToEnAnswer(key[step]); step++; }
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false);
    }
    //设置问题7答案
    private void SetAnswer7(Problem problem)
    {
        // Type 7: options are numbers, and the right one is the gap between the most used and
        // least used letter counts. Wrong options are random from 1 to MaxProblem / 2 and are
        // redrawn until all four differ. Example: counts {3,2,4,1} in a 10-question set give 4 - 1
        // = 3, with wrong values drawn from 1-5.
        RemoveList(problem.Parameter);
        problem.Parameter.Add(MaxProblem.ToString());
        do
        {
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    // Recomputed on each retry. The value does not change between retries because
                    // no hidden letter changes here.
                    int val = GetAnswerNum(MaxAnswer()) - GetAnswerNum(MinAnswer());
                    problem.ArrAnswer[i - 1] = val.ToString();
                }
                else
                {
                    problem.ArrAnswer[i - 1] = Randint(1, MaxProblem / 2).ToString();
                }
            }  
        }while(IsIdenAnswer(problem.ArrAnswer) == false);
    }
    //设置问题8答案
    private void SetAnswer8(Problem problem)
    {
        // Type 8: options are pairs, and the right one is the pair whose letters are not adjacent.
        // The correct pair joins a question with one whose letter comes from the not-adjacent
        // relation, which can be the same letter: for B the partner is B or D. Each wrong pair
        // uses the adjacent relation, so its letters are one apart.
        int[] arr1 = new int[2]; int[] arr2 = new int[2];
        do
        {
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    //返回答案为随机选项的问题编号
                    arr1[0] = GetProblem_X(Randint(1, 4));
                    //返回与arr1[0]答案不相邻的问题编号
                    arr1[1] = GetProblem_X(GetRelationship("不相邻", listProblem[arr1[0] - 1].Answer));
                    if(arr1[0] < arr1[1])
                    {
                        problem.ArrAnswer[i - 1] = arr1[0].ToString() + "." + arr1[1].ToString();
                    }
                    else
                    {
                        problem.ArrAnswer[i - 1] = arr1[1].ToString() + "." + arr1[0].ToString();
                    }
                }
                else
                {
                    //返回答案为随机选项的问题编号
                    arr2[0] = GetProblem_X(Randint(1, 4));
                    //返回与arr2[0]答案相邻的问题编号
                    arr2[1] = GetProblem_X(GetRelationship("相邻", listProblem[arr2[0] - 1].Answer));
                    if (arr2[0] < arr2[1])
                    {
                        problem.ArrAnswer[i - 1] = arr2[0].ToString() + "." + arr2[1].ToString();
                    }
                    else
                    {
                        problem.ArrAnswer[i - 1] = arr2[1].ToString() + "." + arr2[0].ToString();
                    }
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false | IsIdenAnsPar(problem.ArrAnswer) == false);
    }
    //设置问题9答案
    private void SetAnswer9(Problem problem)
    {
        // Type 9: Parameter[0] holds question R1. The right option is a question whose letter is
        // not adjacent to R1's, and the wrong options are adjacent to it. Example: if R1 is B, the
        // correct option has letter B or D and the wrong ones have A or C. Every retry draws a new
        // R1.
        do
        {
            int R1 = GetProblem_X(0); RemoveList(problem.Parameter); problem.Parameter.Add(R1.ToString());
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    //随机选择一个与"R1"的问题值对应的问题
                    int B1 = GetProblem_X(GetRelationship("不相邻", listProblem[R1 - 1].Answer));
                    problem.ArrAnswer[i - 1] = B1.ToString();
                }
                else
                {
                    //随机选择一个与"R1"的问题值对应的问题
                    int B1 = GetProblem_X(GetRelationship("相邻", listProblem[R1 - 1].Answer));
                    problem.ArrAnswer[i - 1] = B1.ToString();
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false);
    }
    //设置问题10答案
    private void SetAnswer10(Problem problem)
    {
        // Type 10: Parameter[0] holds question R1, and the right option is a pair whose two
        // questions both have letters not adjacent to R1's. R1 is redrawn until a randomly chosen
        // non-adjacent letter has at least three questions. Each wrong pair starts with a question
        // adjacent to R1, so it fails whatever its second, round-robin, question is.
        int R1;
        int[] arr1 = new int[2];
        int[] arr2 = new int[2];
        do
        {
            do
            {
                R1 = GetProblem_X(0);
                RemoveList(problem.Parameter);
                problem.Parameter.Add(R1.ToString());
            } while (GetAnswerNum(GetRelationship("不相邻", listProblem[R1 - 1].Answer)) < 3);

            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    //随机选择一个与"R1"的问题值对应的问题
                    arr1[0] = GetProblem_X(GetRelationship("不相邻", listProblem[R1 - 1].Answer));
                    //随机选择一个与"R1"的问题值对应的问题
                    arr1[1] = GetProblem_X(GetRelationship("不相邻", listProblem[R1 - 1].Answer));
                    
                    if (arr1[0] < arr1[1])
                    {
                        problem.ArrAnswer[i - 1] = arr1[0].ToString() + "." + arr1[1].ToString();
                    }
                    else
                    {
                        problem.ArrAnswer[i - 1] = arr1[1].ToString() + "." + arr1[0].ToString();
                    }
                }
                else
                {
                    //随机选择一个与"R1"的问题值对应的问题
                    arr2[0] = GetProblem_X(GetRelationship("相邻", listProblem[R1 - 1].Answer));
                    //随机选择一个问题
                    arr2[1] = GetProblem_X(0);
                    if (arr2[0] < arr2[1])
                    {
                        problem.ArrAnswer[i - 1] = arr2[0].ToString() + "." + arr2[1].ToString();
                    }
                    else
                    {
                        problem.ArrAnswer[i - 1] = arr2[1].ToString() + "." + arr2[0].ToString();
                    }
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false | IsIdenAnsPar(problem.ArrAnswer) == false);
    }
    //设置问题11答案
    private void SetAnswer11(Problem problem)
    {
        // Type 11: options are questions, and the right one is the question whose letter is
        // adjacent to all three others. The correct slot gets letter R1, and each wrong slot gets
        // a letter adjacent to R1, chosen separately. Any two wrong letters are then 0 or 2 apart,
        // never 1, so no wrong option passes. Example: R1 = B with wrong letters A, C, A.
        do
        {
            //随机选择一个选项
            int R1 = Randint(1, 4);
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    //随机选择一个与"R1"的问题值对应的问题
                    string B1 = GetProblem_X(R1).ToString();
                    problem.ArrAnswer[i - 1] = B1;
                }
                else
                {
                    //随机选择一个与"R1"的问题值对应的相邻关系
                    int B2 = GetRelationship("相邻", R1);
                    //随机选择一个与"B2"的问题值对应的问题 
                    string B1 = GetProblem_X(B2).ToString();
                    problem.ArrAnswer[i - 1] = B1;
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false);
    }
    //设置问题12答案
    private void SetAnswer12(Problem problem)
    {
        // Type 12 is type 8 reversed: the correct pair uses the adjacent relation, and the wrong
        // pairs use the not-adjacent one, which can repeat the first letter.
        int[] arr1 = new int[2];
        int[] arr2 = new int[2];
        do
        {
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    //返回答案为随机选项的问题编号
                    arr1[0] = GetProblem_X(Randint(1, 4));
                    //返回与arr1[0]答案相邻的问题编号
                    arr1[1] = GetProblem_X(GetRelationship("相邻", listProblem[arr1[0] - 1].Answer));
                    if (arr1[0] < arr1[1])
                    {
                        problem.ArrAnswer[i - 1] = arr1[0].ToString() + "." + arr1[1].ToString();
                    }
                    else
                    {
                        problem.ArrAnswer[i - 1] = arr1[1].ToString() + "." + arr1[0].ToString();
                    }
                }
                else
                {
                    //返回答案为随机选项的问题编号
                    arr2[0] = GetProblem_X(Randint(1, 4));
                    //返回与arr2[0]答案不相邻的问题编号
                    arr2[1] = GetProblem_X(GetRelationship("不相邻", listProblem[arr2[0] - 1].Answer));
                    if (arr2[0] < arr2[1])
                    {
                        problem.ArrAnswer[i - 1] = arr2[0].ToString() + "." + arr2[1].ToString();
                    }
                    else
                    {
                        problem.ArrAnswer[i - 1] = arr2[1].ToString() + "." + arr2[0].ToString();
                    }
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false | IsIdenAnsPar(problem.ArrAnswer) == false);
    }
    //设置问题13答案
    private void SetAnswer13(Problem problem)
    {
        // Type 13 is type 9 reversed: with question R1 in Parameter[0], the right option's letter
        // is adjacent to R1's, and the wrong options use non-adjacent letters, R1's own letter
        // included.
        do
        {
            int R1 = GetProblem_X(0); RemoveList(problem.Parameter); problem.Parameter.Add(R1.ToString());
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    //随机选择一个与"R1"的问题值对应的问题
                    int B1 = GetProblem_X(GetRelationship("相邻", listProblem[R1 - 1].Answer));
                    problem.ArrAnswer[i - 1] = B1.ToString();
                }
                else
                {
                    //随机选择一个与"R1"的问题值对应的问题
                    int B1 = GetProblem_X(GetRelationship("不相邻", listProblem[R1 - 1].Answer));
                    problem.ArrAnswer[i - 1] = B1.ToString();
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false);
    }
    //设置问题14答案
    private void SetAnswer14(Problem problem)
    {
        // Type 14 is type 10 reversed. Both questions of the right pair are adjacent to R1. R1 is
        // redrawn until a random adjacent letter has at least three questions, and each wrong pair
        // starts with a question not adjacent to R1.
        int R1;
        int[] arr1 = new int[2];
        int[] arr2 = new int[2];
        do
        {
            do
            {
                R1 = GetProblem_X(0);
                RemoveList(problem.Parameter);
                problem.Parameter.Add(R1.ToString());
            } while (GetAnswerNum(GetRelationship("相邻", listProblem[R1 - 1].Answer)) < 3);

            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    //随机选择一个与"R1"的问题值对应的问题
                    arr1[0] = GetProblem_X(GetRelationship("相邻", listProblem[R1 - 1].Answer));
                    //随机选择一个与"R1"的问题值对应的问题
                    arr1[1] = GetProblem_X(GetRelationship("相邻", listProblem[R1 - 1].Answer));
                    if (arr1[0] < arr1[1])
                    {
                        problem.ArrAnswer[i - 1] = arr1[0].ToString() + "." + arr1[1].ToString();
                    }
                    else
                    {
                        problem.ArrAnswer[i - 1] = arr1[1].ToString() + "." + arr1[0].ToString();
                    }
                }
                else
                {
                    //随机选择一个与"R1"的问题值对应的问题
                    arr2[0] = GetProblem_X(GetRelationship("不相邻", listProblem[R1 - 1].Answer));
                    //随机选择一个问题
                    arr2[1] = GetProblem_X(0);
                    if (arr2[0] < arr2[1])
                    {
                        problem.ArrAnswer[i - 1] = arr2[0].ToString() + "." + arr2[1].ToString();
                    }
                    else
                    {
                        problem.ArrAnswer[i - 1] = arr2[1].ToString() + "." + arr2[0].ToString();
                    }
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false | IsIdenAnsPar(problem.ArrAnswer) == false);
    }
    //设置问题15答案
    private void SetAnswer15(Problem problem)
    {
        // Type 15: Parameter holds two clauses, a, b, relation and c, d, relation, with one of the
        // four numbers replaced by X; the right option is the removed number. The first clause is
        // built true and the second false, and DispRand 2 swaps their order. The grader therefore
        // passes a choice when exactly one clause holds. Wrong options are other round-robin
        // questions.
        int DispRand = Randint(1, 2);
        int R1 = 0;
        int R2 = 0;
        int R3 = 0;
        int R4 = 0;
        string Str1 = string.Empty;
        string Str2 = string.Empty;
        // Chooses which number slot becomes X: Parameter positions 0, 1, 3 or 4.
        int ArrIndex = Randint(1, 4);

        Str1 = RandString(new string[] { "相同", "不相同", "相邻", "不相邻" });
        Str2 = RandString(new string[] { "相同", "不相同", "相邻", "不相邻" });
        // R1's letter must have at least two questions so that the same relation can find a
        // partner other than R1 in the loop below.
        do { R1 = GetProblem_X(0); } while (GetAnswerNum(listProblem[R1 - 1].Answer) < 2);
        // Each branch retries until the partner differs from R1. The partner's letter stands in
        // relation Str1 to R1's, which makes the first clause true. Example: with Str1 adjacent
        // and R1's letter C, the partner has B or D.
        if (Str1 == "相同") { do { R2 = GetProblem_X(GetRelationship("相同", listProblem[R1 - 1].Answer)); } while (R2 == R1); }
        else if (Str1 == "不相同") { do { R2 = GetProblem_X(GetRelationship("不相同", listProblem[R1 - 1].Answer)); } while (R2 == R1); }
        else if (Str1 == "相邻") { do { R2 = GetProblem_X(GetRelationship("相邻", listProblem[R1 - 1].Answer)); } while (R2 == R1); }
        else if (Str1 == "不相邻") { do { R2 = GetProblem_X(GetRelationship("不相邻", listProblem[R1 - 1].Answer)); } while (R2 == R1); }

        do { R3 = GetProblem_X(0); } while (GetAnswerNum(listProblem[R3 - 1].Answer) < 2);
        // Each relation is swapped for its opposite, which makes the second clause false: for
        // same, a different letter is drawn, and for adjacent, a non-adjacent one. The reverse
        // case, different, needs a second question with R3's letter, which the check above
        // guarantees.
        if (Str2 == "相同") { do { R4 = GetProblem_X(GetRelationship("不相同", listProblem[R3 - 1].Answer)); } while (R4 == R3); }
        else if (Str2 == "不相同") { do { R4 = GetProblem_X(GetRelationship("相同", listProblem[R3 - 1].Answer)); } while (R4 == R3); }
        else if (Str2 == "相邻") { do { R4 = GetProblem_X(GetRelationship("不相邻", listProblem[R3 - 1].Answer)); } while (R4 == R3); }
        else if (Str2 == "不相邻") { do { R4 = GetProblem_X(GetRelationship("相邻", listProblem[R3 - 1].Answer)); } while (R4 == R3); }


        // Swaps the true and false clauses as whole triples, so the true one can appear second.
        if (DispRand == 2)
        {
            int Swap = R1; R1 = R3; R3 = Swap; Swap = R2; R2 = R4; R4 = Swap; string WStr1 = Str1; Str1 = Str2; Str2 = WStr1;
        }

        // Stores each clause with the lower number first and then its relation, giving Parameter
        // [a, b, rel1, c, d, rel2]. The graders read exactly these six positions.
        RemoveList(problem.Parameter);
        //保存第一段值
        if (R1 < R2) { problem.Parameter.Add(R1.ToString()); problem.Parameter.Add(R2.ToString()); problem.Parameter.Add(Str1); }
        else { problem.Parameter.Add(R2.ToString()); problem.Parameter.Add(R1.ToString()); problem.Parameter.Add(Str1); }
        //保存第二段值
        if (R3 < R4) { problem.Parameter.Add(R3.ToString()); problem.Parameter.Add(R4.ToString()); problem.Parameter.Add(Str2); }
        else { problem.Parameter.Add(R4.ToString()); problem.Parameter.Add(R3.ToString()); problem.Parameter.Add(Str2); }

        string ParRep = string.Empty;
        // Example: Parameter [3, 7, rel, 2, 9, rel] with ArrIndex 2 becomes [3, X, rel, 2, 9,
        // rel], and 7 is the correct option.
        switch (ArrIndex)
        {
            case 1: ParRep = problem.Parameter[0]; problem.Parameter[0] = "X"; break;
            case 2: ParRep = problem.Parameter[1]; problem.Parameter[1] = "X"; break;
            case 3: ParRep = problem.Parameter[3]; problem.Parameter[3] = "X"; break;
            case 4: ParRep = problem.Parameter[4]; problem.Parameter[4] = "X"; break;
        }

        // Each wrong option retries until it differs from the removed number, and the whole set is
        // redrawn until all four options differ.
        do
        {
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    problem.ArrAnswer[i - 1] = ParRep;
                }
                else
                {
                    do
                    {
                        problem.ArrAnswer[i - 1] = GetProblem_X(0).ToString();
                    } while (problem.ArrAnswer[i - 1] == ParRep);
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false);
    }
    //设置问题16答案
    private void SetAnswer16(Problem problem)
    {
        // Type 16 uses the same layout as type 15. Both clauses are built true when DispRand is 1
        // and both false when it is 2, with no swap. The grader passes a choice when the two
        // clauses agree.
        int DispRand = Randint(1, 2);
        int R1 = 0;
        int R2 = 0;
        int R3 = 0;
        int R4 = 0;
        string Str1 = string.Empty;
        string Str2 = string.Empty;
        int ArrIndex = Randint(1, 4);

        Str1 = RandString(new string[] { "相同", "不相同", "相邻", "不相邻" });
        Str2 = RandString(new string[] { "相同", "不相同", "相邻", "不相邻" });
        do{ R1 = GetProblem_X(0); } while (GetAnswerNum(listProblem[R1 - 1].Answer) < 2);
        // Each pair of branches uses the stated relation when DispRand is 1 and its opposite when
        // it is 2, so the first clause's truth follows DispRand.
        if (Str1 == "相同" & DispRand == 1) { do{R2 = GetProblem_X(GetRelationship("相同", listProblem[R1 - 1].Answer));} while (R2 == R1); }
        else if (Str1 == "相同" & DispRand == 2) { do { R2 = GetProblem_X(GetRelationship("不相同", listProblem[R1 - 1].Answer)); } while (R2 == R1); }
        else if (Str1 == "不相同" & DispRand == 1) { do { R2 = GetProblem_X(GetRelationship("不相同", listProblem[R1 - 1].Answer)); } while (R2 == R1); }
        else if (Str1 == "不相同" & DispRand == 2) { do { R2 = GetProblem_X(GetRelationship("相同", listProblem[R1 - 1].Answer)); } while (R2 == R1); }
        else if (Str1 == "相邻" & DispRand == 1) { do { R2 = GetProblem_X(GetRelationship("相邻", listProblem[R1 - 1].Answer)); } while (R2 == R1); }
        else if (Str1 == "相邻" & DispRand == 2) { do { R2 = GetProblem_X(GetRelationship("不相邻", listProblem[R1 - 1].Answer)); } while (R2 == R1); }
        else if (Str1 == "不相邻" & DispRand == 1) { do { R2 = GetProblem_X(GetRelationship("不相邻", listProblem[R1 - 1].Answer)); } while (R2 == R1); }
        else if (Str1 == "不相邻" & DispRand == 2) { do { R2 = GetProblem_X(GetRelationship("相邻", listProblem[R1 - 1].Answer)); } while (R2 == R1); }
        
        do{ R3 = GetProblem_X(0); } while (GetAnswerNum(listProblem[R3 - 1].Answer) < 2);
        // The second clause follows the same rule, so both clauses share one truth value.
        if (Str2 == "相同" & DispRand == 1) { do{R4 = GetProblem_X(GetRelationship("相同", listProblem[R3 - 1].Answer));} while (R4 == R3); }
        else if (Str2 == "相同" & DispRand == 2) { do { R4 = GetProblem_X(GetRelationship("不相同", listProblem[R3 - 1].Answer)); } while (R4 == R3); }
        else if (Str2 == "不相同" & DispRand == 1) { do { R4 = GetProblem_X(GetRelationship("不相同", listProblem[R3 - 1].Answer)); } while (R4 == R3); }
        else if (Str2 == "不相同" & DispRand == 2) { do { R4 = GetProblem_X(GetRelationship("相同", listProblem[R3 - 1].Answer)); } while (R4 == R3); }
        else if (Str2 == "相邻" & DispRand == 1) { do { R4 = GetProblem_X(GetRelationship("相邻", listProblem[R3 - 1].Answer)); } while (R4 == R3); }
        else if (Str2 == "相邻" & DispRand == 2) { do { R4 = GetProblem_X(GetRelationship("不相邻", listProblem[R3 - 1].Answer)); } while (R4 == R3); }
        else if (Str2 == "不相邻" & DispRand == 1) { do { R4 = GetProblem_X(GetRelationship("不相邻", listProblem[R3 - 1].Answer)); } while (R4 == R3); }
        else if (Str2 == "不相邻" & DispRand == 2) { do { R4 = GetProblem_X(GetRelationship("相邻", listProblem[R3 - 1].Answer)); } while (R4 == R3); }

        RemoveList(problem.Parameter);
        //保存第一段值
        if (R1 < R2) { problem.Parameter.Add(R1.ToString()); problem.Parameter.Add(R2.ToString()); problem.Parameter.Add(Str1); }
        else { problem.Parameter.Add(R2.ToString()); problem.Parameter.Add(R1.ToString()); problem.Parameter.Add(Str1); }
        //保存第二段值
        if (R3 < R4) { problem.Parameter.Add(R3.ToString()); problem.Parameter.Add(R4.ToString()); problem.Parameter.Add(Str2); }
        else { problem.Parameter.Add(R4.ToString()); problem.Parameter.Add(R3.ToString()); problem.Parameter.Add(Str2); }

        string ParRep = string.Empty;
        // X is placed as in type 15, and the hidden number becomes the correct option.
        switch (ArrIndex)
        {
            case 1: ParRep = problem.Parameter[0]; problem.Parameter[0] = "X"; break;
            case 2: ParRep = problem.Parameter[1]; problem.Parameter[1] = "X"; break;
            case 3: ParRep = problem.Parameter[3]; problem.Parameter[3] = "X"; break;
            case 4: ParRep = problem.Parameter[4]; problem.Parameter[4] = "X"; break;
        }

        do
        {
            for (int i = 1; i < 5; i++)
            {
                if (i == problem.Answer)
                {
                    problem.ArrAnswer[i - 1] = ParRep;
                }
                else
                {
                    do
                    {
                        problem.ArrAnswer[i - 1] = GetProblem_X(0).ToString();
                    } while (problem.ArrAnswer[i - 1] == ParRep );
                }
            }
        } while (IsIdenAnswer(problem.ArrAnswer) == false);
    }

    //检查答案
    //检查问题1回答是否正确
    private bool SetAnswer1(int Answer, Problem problem)
    {
        // Type 1 check against the generated letters rather than the player's. Option Answer
        // passes when its question's letter differs from those of the other three options; each
        // branch names the three remaining slots. The ReSetAnswer methods further down repeat
        // these checks on the player's sheet.
        bool isTrue = false;
        if (Answer == 1) { isTrue = listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[1]) - 1].Answer & listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[2]) - 1].Answer & listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[3]) - 1].Answer; }
        else if (Answer == 2) { isTrue = listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[0]) - 1].Answer & listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[2]) - 1].Answer & listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[3]) - 1].Answer; }
        else if (Answer == 3) { isTrue = listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[1]) - 1].Answer & listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[0]) - 1].Answer & listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[3]) - 1].Answer; }
        else if (Answer == 4) { isTrue = listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[1]) - 1].Answer & listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[2]) - 1].Answer & listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer != listProblem[int.Parse(problem.ArrAnswer[0]) - 1].Answer; }
        return isTrue;
    }
    //检查问题2回答是否正确
    private bool SetAnswer2(int Answer, Problem problem)
    {
        // Type 2: the chosen pair's two questions share a generated letter.
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        return listProblem[int.Parse(arrvalue[0]) - 1].Answer == listProblem[int.Parse(arrvalue[1]) - 1].Answer;
    }
    //检查问题3回答是否正确
    private bool SetAnswer3(int Answer, Problem problem)
    {
        // Type 3: the chosen question and Parameter[0] have the same generated letter.
        int x = listProblem[int.Parse(problem.ArrAnswer[Answer - 1]) - 1].Answer;
        int y = listProblem[int.Parse(problem.Parameter[0]) - 1].Answer;
        return x == y;
    }
    //检查问题4回答是否正确
    private bool SetAnswer4(int Answer, Problem problem)
    {
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        int y = listProblem[int.Parse(problem.Parameter[0]) - 1].Answer;

        // Type 4: both members of the pair have Parameter[0]'s letter. Comparing only the second
        // with y is enough because the first equality already ties the two together.
        return listProblem[int.Parse(arrvalue[0]) - 1].Answer == listProblem[int.Parse(arrvalue[1]) - 1].Answer & y == listProblem[int.Parse(arrvalue[1]) - 1].Answer;
    }
    //检查问题5回答是否正确
    private bool SetAnswer5(int Answer, Problem problem)
    {
        // Type 5 compares counts, not letters. The choice passes when its letter is used as often
        // as the letter in the correct slot, so a letter tied with it also passes.
        return GetAnswerNum(ToIntAnswer(problem.ArrAnswer[Answer - 1])) == GetAnswerNum(ToIntAnswer(problem.ArrAnswer[problem.Answer - 1]));
    }
    //检查问题6回答是否正确
    private bool SetAnswer6(int Answer, Problem problem)
    {
        // Type 6 uses the same count comparison.
        return GetAnswerNum(ToIntAnswer(problem.ArrAnswer[Answer - 1])) == GetAnswerNum(ToIntAnswer(problem.ArrAnswer[problem.Answer - 1]));
    }
    //检查问题7回答是否正确
    private bool SetAnswer7(int Answer, Problem problem)
    {
        // Type 7 compares strings, so the choice passes only when its text equals the correct
        // option's.
        return problem.ArrAnswer[Answer - 1] == problem.ArrAnswer[problem.Answer - 1];
    }
    //检查问题8回答是否正确
    private bool SetAnswer8(int Answer, Problem problem)
    {
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        // Type 8: the pair's generated letters are not adjacent.
        return IsAdjacent(int.Parse(arrvalue[0]), int.Parse(arrvalue[1])) == false ;
    }
    //检查问题9回答是否正确
    private bool SetAnswer9(int Answer, Problem problem)
    {
        int x = int.Parse(problem.ArrAnswer[Answer - 1]);
        int y = int.Parse(problem.Parameter[0]);
        // Type 9: the chosen question is not adjacent to Parameter[0].
        return  IsAdjacent(x,y) == false;
    }
    //检查问题10回答是否正确
    private bool SetAnswer10(int Answer, Problem problem)
    {
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        int y = int.Parse(problem.Parameter[0]);
        // Type 10: neither pair member is adjacent to Parameter[0].
        return IsAdjacent(int.Parse(arrvalue[0]), y) == false & IsAdjacent(int.Parse(arrvalue[1]),y) == false;
    }
    //检查问题11回答是否正确
    private bool SetAnswer11(int Answer, Problem problem)
    {
        bool isTrue = false;
        // Type 11: the chosen question is adjacent to each of the other three options; each branch
        // lists the remaining slots.
        if (Answer == 1) { isTrue = IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[1])) & IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[2])) & IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[3])); }
        else if (Answer == 2) { isTrue = IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[0])) & IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[2])) & IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[3])); }
        else if (Answer == 3) { isTrue = IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[0])) & IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[1])) & IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[3])); }
        else if (Answer == 4) { isTrue = IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[1])) & IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[2])) & IsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[0])); }
        return isTrue;
    }
    //检查问题12回答是否正确
    private bool SetAnswer12(int Answer, Problem problem)
    {
        // Types 12-14 are the adjacent forms of types 8-10; isTrue is just the constant true.
        bool isTrue = true;
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        return IsAdjacent(int.Parse(arrvalue[0]), int.Parse(arrvalue[1])) == isTrue;
    }
    //检查问题13回答是否正确
    private bool SetAnswer13(int Answer, Problem problem)
    {
        bool isTrue = true;
        int x = int.Parse(problem.ArrAnswer[Answer - 1]);
        int y = int.Parse(problem.Parameter[0]);
        return IsAdjacent(x, y) == isTrue;
    }
    //检查问题14回答是否正确
    private bool SetAnswer14(int Answer, Problem problem)
    {
        bool isTrue = true;
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        int y = int.Parse(problem.Parameter[0]);
        return IsAdjacent(int.Parse(arrvalue[0]), y) == isTrue & IsAdjacent(int.Parse(arrvalue[1]), y) == isTrue;
    }
    //检查问题15回答是否正确
    private bool SetAnswer15(int Answer, Problem problem)
    {
        // Type 15 check: substitutes the chosen option for X, evaluates both clauses on the
        // generated letters and passes when exactly one holds. Example: [3, X, same, 2, 9,
        // adjacent] with option 7 fails if questions 3 and 7 share a letter and 2 and 9 are
        // adjacent, because both clauses then hold.
        bool isTrue = true;
        //将答案替换进去
        string[] ArrList = new string[] {problem.Parameter[0], problem.Parameter[1], problem.Parameter[2],problem.Parameter[3],problem.Parameter[4],problem.Parameter[5]};
        // Only one entry is X, so exactly one substitution happens. A relation string that matches
        // no case leaves its clause false.
        for (int i = 0;i < ArrList.Length;i++)
        {
            if (ArrList[i] == "X")
            {
                ArrList[i] = problem.ArrAnswer[Answer - 1];
            }
        }

        //判断第一段值
        bool[] ArrIden = new bool[2];
        if(ArrList[2] == "相同")
        { ArrIden[0] = IsIden(int.Parse(ArrList[0]), int.Parse(ArrList[1])) == isTrue; }
        else if (ArrList[2] == "不相同")
        { ArrIden[0] = !IsIden(int.Parse(ArrList[0]), int.Parse(ArrList[1])); }
        else if (ArrList[2] == "相邻")
        { ArrIden[0] = IsAdjacent(int.Parse(ArrList[0]), int.Parse(ArrList[1])) == isTrue; }
        else if (ArrList[2] == "不相邻")
        { ArrIden[0] = !IsAdjacent(int.Parse(ArrList[0]), int.Parse(ArrList[1])); }
        //判断第二段值
        if (ArrList[5] == "相同")
        { ArrIden[1] = IsIden(int.Parse(ArrList[3]), int.Parse(ArrList[4])) == isTrue; }
        else if (ArrList[5] == "不相同")
        { ArrIden[1] = !IsIden(int.Parse(ArrList[3]), int.Parse(ArrList[4])); }
        else if (ArrList[5] == "相邻")
        { ArrIden[1] = IsAdjacent(int.Parse(ArrList[3]), int.Parse(ArrList[4])) == isTrue; }
        else if (ArrList[5] == "不相邻")
        { ArrIden[1] = !IsAdjacent(int.Parse(ArrList[3]), int.Parse(ArrList[4])); }
        //判断是否相反
        return ArrIden[0] != ArrIden[1] ? true : false;
    }
    //检查问题16回答是否正确
    private bool SetAnswer16(int Answer, Problem problem)
    {
        // Type 16 check: same substitution, but it passes when both clauses hold or both fail.
        bool isTrue = true;
        //将答案替换进去
        string[] ArrList = new string[] { problem.Parameter[0], problem.Parameter[1], problem.Parameter[2], problem.Parameter[3], problem.Parameter[4], problem.Parameter[5] };
        for (int i = 0; i < ArrList.Length; i++)
        {
            if (ArrList[i] == "X")
            {
                ArrList[i] = problem.ArrAnswer[Answer - 1];
            }
        }

        //判断第一段值
        bool[] ArrIden = new bool[2];
        if (ArrList[2] == "相同")
        { ArrIden[0] = IsIden(int.Parse(ArrList[0]), int.Parse(ArrList[1])) == isTrue; }
        else if (ArrList[2] == "不相同")
        { ArrIden[0] = !IsIden(int.Parse(ArrList[0]), int.Parse(ArrList[1])); }
        else if (ArrList[2] == "相邻")
        { ArrIden[0] = IsAdjacent(int.Parse(ArrList[0]), int.Parse(ArrList[1])) == isTrue; }
        else if (ArrList[2] == "不相邻")
        { ArrIden[0] = !IsAdjacent(int.Parse(ArrList[0]), int.Parse(ArrList[1])); }
        //判断第二段值
        if (ArrList[5] == "相同")
        { ArrIden[1] = IsIden(int.Parse(ArrList[3]), int.Parse(ArrList[4])) == isTrue; }
        else if (ArrList[5] == "不相同")
        { ArrIden[1] = !IsIden(int.Parse(ArrList[3]), int.Parse(ArrList[4])); }
        else if (ArrList[5] == "相邻")
        { ArrIden[1] = IsAdjacent(int.Parse(ArrList[3]), int.Parse(ArrList[4])) == isTrue; }
        else if (ArrList[5] == "不相邻")
        { ArrIden[1] = !IsAdjacent(int.Parse(ArrList[3]), int.Parse(ArrList[4])); }
        //判断是否相同
        return ArrIden[0] == ArrIden[1] ? true : false;
    }
    
    //填入用户选择的答案
    private void AddInputListAnswer()
    {
        // Rebuilds the player's sheet from each question's four option toggles. Each toggle is
        // found on the parent object of an option text. The first toggle that is on wins.
        RemoveList(InputListAnswer);
        for(int i = 0; i < listProblem.Count; i++)
        {
            if(listProblem[i].GameObject.GetComponent<ProblemManager>().ArrAnswerText[0].GetComponent<RectTransform>().parent.gameObject.GetComponent<Toggle>().isOn)
            {
                InputListAnswer.Add(1);
            }
            else if (listProblem[i].GameObject.GetComponent<ProblemManager>().ArrAnswerText[1].GetComponent<RectTransform>().parent.gameObject.GetComponent<Toggle>().isOn)
            {
                InputListAnswer.Add(2);
            }
            else if (listProblem[i].GameObject.GetComponent<ProblemManager>().ArrAnswerText[2].GetComponent<RectTransform>().parent.gameObject.GetComponent<Toggle>().isOn)
            {
                InputListAnswer.Add(3);
            }
            else if (listProblem[i].GameObject.GetComponent<ProblemManager>().ArrAnswerText[3].GetComponent<RectTransform>().parent.gameObject.GetComponent<Toggle>().isOn)
            {
                InputListAnswer.Add(4);
            }
            else
            {
                // A question with no toggle on is recorded as 1, so it is graded, and counted, as
                // if A had been picked.
                InputListAnswer.Add(1);
            }
        }
    }
    //按用户选择的答案检查
    //检查问题1回答是否正确
    private bool ReSetAnswer1(int Answer, Problem problem)
    {
        // Type 1 on the player's sheet: every referenced question is looked up in InputListAnswer,
        // so the verdict depends on the player's picks for those questions. Example: options 4, 6,
        // 2, 8 with picks B, A, A, A for those questions make choosing the first option pass.
        bool isTrue = false;
        if (Answer == 1) { isTrue = InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[1]) - 1] & InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[2]) - 1] & InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[3]) - 1]; }
        else if (Answer == 2) { isTrue = InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[0]) - 1] & InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[2]) - 1] & InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[3]) - 1]; }
        else if (Answer == 3) { isTrue = InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[1]) - 1] & InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[0]) - 1] & InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[3]) - 1]; }
        else if (Answer == 4) { isTrue = InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[1]) - 1] & InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[2]) - 1] & InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1] != InputListAnswer[int.Parse(problem.ArrAnswer[0]) - 1]; }
        return isTrue;
    }
    //检查问题2回答是否正确
    private bool ReSetAnswer2(int Answer, Problem problem)
    {
        // Type 2: the player gave both questions of the chosen pair the same letter.
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        return InputListAnswer[int.Parse(arrvalue[0]) - 1] == InputListAnswer[int.Parse(arrvalue[1]) - 1];
    }
    //检查问题3回答是否正确
    private bool ReSetAnswer3(int Answer, Problem problem)
    {
        // Type 3: the player gave the chosen question and Parameter[0] the same letter.
        int x = InputListAnswer[int.Parse(problem.ArrAnswer[Answer - 1]) - 1];
        int y = InputListAnswer[int.Parse(problem.Parameter[0]) - 1];
        return x == y;
    }
    //检查问题4回答是否正确
    private bool ReSetAnswer4(int Answer, Problem problem)
    {
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        int y = InputListAnswer[int.Parse(problem.Parameter[0]) - 1];

        // Type 4: the player gave both pair members Parameter[0]'s letter.
        return InputListAnswer[int.Parse(arrvalue[0]) - 1] == InputListAnswer[int.Parse(arrvalue[1]) - 1] & y == InputListAnswer[int.Parse(arrvalue[1]) - 1];
    }
    //检查问题5回答是否正确
    private bool ReSetAnswer5(int Answer, Problem problem)
    {
        // Type 5: finds the smallest count among the player's picks and passes when the chosen
        // letter was picked that many times, so every letter tied for least passes. Example: 10
        // picks counting A3 B2 C3 D2 accept B or D.
        int[] Arr = new int[4]; ReGetAnswerCount(Arr);
        int Ans = Arr[0];
        if (Ans > Arr[1]) { Ans = Arr[1]; } if (Ans > Arr[2]) { Ans = Arr[2]; } if (Ans > Arr[3]) { Ans = Arr[3]; }
        return ReGetAnswerNum(ToIntAnswer(problem.ArrAnswer[Answer - 1])) == Ans ;
    }
    //检查问题6回答是否正确
    private bool ReSetAnswer6(int Answer, Problem problem)
    {
        // Type 6: the same test with the largest count. Counts A4 B2 C4 D0 accept A or C.
        int[] Arr = new int[4]; ReGetAnswerCount(Arr);
        int Ans = Arr[0];
        if (Ans < Arr[1]) { Ans = Arr[1]; } if (Ans < Arr[2]) { Ans = Arr[2]; } if (Ans < Arr[3]) { Ans = Arr[3]; }
        return ReGetAnswerNum(ToIntAnswer(problem.ArrAnswer[Answer - 1])) == Ans;
    }
    //检查问题7回答是否正确
    private bool ReSetAnswer7(int Answer, Problem problem)
    {
        // Type 7: the chosen option must read as the gap between the most and least picked counts.
        // Example: counts A4 B3 C2 D1 need an option reading 3, and a letter never picked counts
        // as 0.
        int[] Arr = new int[4]; 
        ReGetAnswerCount(Arr);
        int Ans = Arr[0];
        if (Ans > Arr[1]) { Ans = Arr[1]; } if (Ans > Arr[2]) { Ans = Arr[2]; } if (Ans > Arr[3]) { Ans = Arr[3]; }
        int maxAns = Arr[0];
        if (maxAns < Arr[1]) { maxAns = Arr[1]; } if (maxAns < Arr[2]) { maxAns = Arr[2]; } if (maxAns < Arr[3]) { maxAns = Arr[3]; }

        int s = maxAns - Ans;
        return problem.ArrAnswer[Answer - 1] == s.ToString();
    }
    //检查问题8回答是否正确
    private bool ReSetAnswer8(int Answer, Problem problem)
    {
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        // Types 8-14 repeat the generated-key checks with ReIsAdjacent, which reads the player's
        // letters.
        return ReIsAdjacent(int.Parse(arrvalue[0]), int.Parse(arrvalue[1])) == false;
    }
    //检查问题9回答是否正确
    private bool ReSetAnswer9(int Answer, Problem problem)
    {
        int x = int.Parse(problem.ArrAnswer[Answer - 1]);
        int y = int.Parse(problem.Parameter[0]);
        return ReIsAdjacent(x, y) == false;
    }
    //检查问题10回答是否正确
    private bool ReSetAnswer10(int Answer, Problem problem)
    {
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        int y = int.Parse(problem.Parameter[0]);
        return ReIsAdjacent(int.Parse(arrvalue[0]), y) == false & ReIsAdjacent(int.Parse(arrvalue[1]), y) == false;
    }
    //检查问题11回答是否正确
    private bool ReSetAnswer11(int Answer, Problem problem)
    {
        // Type 11: by the player's letters, the chosen question must be adjacent to each of the
        // other three options.
        bool isTrue = false;
        if (Answer == 1) { isTrue = ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[1])) & ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[2])) & ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[3])); }
        else if (Answer == 2) { isTrue = ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[0])) & ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[2])) & ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[3])); }
        else if (Answer == 3) { isTrue = ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[0])) & ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[1])) & ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[3])); }
        else if (Answer == 4) { isTrue = ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[1])) & ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[2])) & ReIsAdjacent(int.Parse(problem.ArrAnswer[Answer - 1]), int.Parse(problem.ArrAnswer[0])); }
        return isTrue;
    }
    //检查问题12回答是否正确
    private bool ReSetAnswer12(int Answer, Problem problem)
    {
        bool isTrue = true;
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        return ReIsAdjacent(int.Parse(arrvalue[0]), int.Parse(arrvalue[1])) == isTrue;
    }
    //检查问题13回答是否正确
    private bool ReSetAnswer13(int Answer, Problem problem)
    {
        bool isTrue = true;
        int x = int.Parse(problem.ArrAnswer[Answer - 1]);
        int y = int.Parse(problem.Parameter[0]);
        return ReIsAdjacent(x, y) == isTrue;
    }
    //检查问题14回答是否正确
    private bool ReSetAnswer14(int Answer, Problem problem)
    {
        bool isTrue = true;
        string[] arrvalue = new string[2];
        arrvalue = problem.ArrAnswer[Answer - 1].Split('.');
        int y = int.Parse(problem.Parameter[0]);
        return ReIsAdjacent(int.Parse(arrvalue[0]), y) == isTrue & ReIsAdjacent(int.Parse(arrvalue[1]), y) == isTrue;
    }
    //检查问题15回答是否正确
    private bool ReSetAnswer15(int Answer, Problem problem)
    {
        // Type 15 on the player's sheet: substitutes the chosen number for X, evaluates both
        // clauses with ReIsIden and ReIsAdjacent, and passes when exactly one holds.
        bool isTrue = true;
        //将答案替换进去
        string[] ArrList = new string[] { problem.Parameter[0], problem.Parameter[1], problem.Parameter[2], problem.Parameter[3], problem.Parameter[4], problem.Parameter[5] };
        for (int i = 0; i < ArrList.Length; i++)
        {
            if (ArrList[i] == "X")
            {
                ArrList[i] = problem.ArrAnswer[Answer - 1];
            }
        }

        //判断第一段值
        bool[] ArrIden = new bool[2];
        if (ArrList[2] == "相同")
        { ArrIden[0] = ReIsIden(int.Parse(ArrList[0]), int.Parse(ArrList[1])) == isTrue; }
        else if (ArrList[2] == "不相同")
        { ArrIden[0] = !ReIsIden(int.Parse(ArrList[0]), int.Parse(ArrList[1])); }
        else if (ArrList[2] == "相邻")
        { ArrIden[0] = ReIsAdjacent(int.Parse(ArrList[0]), int.Parse(ArrList[1])) == isTrue; }
        else if (ArrList[2] == "不相邻")
        { ArrIden[0] = !ReIsAdjacent(int.Parse(ArrList[0]), int.Parse(ArrList[1])); }
        //判断第二段值
        if (ArrList[5] == "相同")
        { ArrIden[1] = ReIsIden(int.Parse(ArrList[3]), int.Parse(ArrList[4])) == isTrue; }
        else if (ArrList[5] == "不相同")
        { ArrIden[1] = !ReIsIden(int.Parse(ArrList[3]), int.Parse(ArrList[4])); }
        else if (ArrList[5] == "相邻")
        { ArrIden[1] = ReIsAdjacent(int.Parse(ArrList[3]), int.Parse(ArrList[4])) == isTrue; }
        else if (ArrList[5] == "不相邻")
        { ArrIden[1] = !ReIsAdjacent(int.Parse(ArrList[3]), int.Parse(ArrList[4])); }
        //判断是否相反
        return ArrIden[0] != ArrIden[1] ? true : false;
    }
    //检查问题16回答是否正确
    private bool ReSetAnswer16(int Answer, Problem problem)
    {
        // Type 16 on the player's sheet: passes when both clauses hold or both fail.
        bool isTrue = true;
        //将答案替换进去
        string[] ArrList = new string[] { problem.Parameter[0], problem.Parameter[1], problem.Parameter[2], problem.Parameter[3], problem.Parameter[4], problem.Parameter[5] };
        for (int i = 0; i < ArrList.Length; i++)
        {
            if (ArrList[i] == "X")
            {
                ArrList[i] = problem.ArrAnswer[Answer - 1];
            }
        }

        //判断第一段值
        bool[] ArrIden = new bool[2];
        if (ArrList[2] == "相同")
        { ArrIden[0] = ReIsIden(int.Parse(ArrList[0]), int.Parse(ArrList[1])) == isTrue; }
        else if (ArrList[2] == "不相同")
        { ArrIden[0] = !ReIsIden(int.Parse(ArrList[0]), int.Parse(ArrList[1])); }
        else if (ArrList[2] == "相邻")
        { ArrIden[0] = ReIsAdjacent(int.Parse(ArrList[0]), int.Parse(ArrList[1])) == isTrue; }
        else if (ArrList[2] == "不相邻")
        { ArrIden[0] = !ReIsAdjacent(int.Parse(ArrList[0]), int.Parse(ArrList[1])); }
        //判断第二段值
        if (ArrList[5] == "相同")
        { ArrIden[1] = ReIsIden(int.Parse(ArrList[3]), int.Parse(ArrList[4])) == isTrue; }
        else if (ArrList[5] == "不相同")
        { ArrIden[1] = !ReIsIden(int.Parse(ArrList[3]), int.Parse(ArrList[4])); }
        else if (ArrList[5] == "相邻")
        { ArrIden[1] = ReIsAdjacent(int.Parse(ArrList[3]), int.Parse(ArrList[4])) == isTrue; }
        else if (ArrList[5] == "不相邻")
        { ArrIden[1] = !ReIsAdjacent(int.Parse(ArrList[3]), int.Parse(ArrList[4])); }
        //判断是否相同
        return ArrIden[0] == ArrIden[1] ? true : false;
    }
    //返回用户选择中[Answer]选项被选择的次数
    private int ReGetAnswerNum(int Answer)
    {
        // Recounts from InputListAnswer on each call, so the result reflects the whole sheet built
        // by AddInputListAnswer.
        int[] Arr = new int[4];
        ReGetAnswerCount(Arr);
        return Arr[Answer - 1];
    }
    //将用户选择中四个选项被选择的次数返回值数组
    private void ReGetAnswerCount(int[] arr)
    {
        // Counts the same way as GetAnswerCount but over the player's picks. Unanswered questions
        // are stored as 1 and so add to A's count.
        arr[0] = 0; arr[1] = 0; arr[2] = 0; arr[3] = 0;
        for (int i = 0; i < InputListAnswer.Count; i++)
        {
            switch (InputListAnswer[i])
            {
                case 1: arr[0]++; break;
                case 2: arr[1]++; break;
                case 3: arr[2]++; break;
                case 4: arr[3]++; break;
            }
        }
    }
    //检查用户选择的问题序列x和y是否相邻
    private bool ReIsAdjacent(int num1, int num2)
    {
        // The same rule as IsAdjacent, applied to the player's letters for two 1-based question
        // numbers.
        return Math.Abs(InputListAnswer[num1 - 1] - InputListAnswer[num2 - 1]) == 1 ? true : false;
    }
    //检查用户选择的问题序列x和y是否相同
    private bool ReIsIden(int num1, int num2)
    {
        // Compares the player's letters for two 1-based question numbers.
        return InputListAnswer[num1 - 1] == InputListAnswer[num2 - 1] ? true : false;
    }
}
