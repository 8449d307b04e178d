using UnityEngine;
using UnityEngine.UI;

public class EndWindow : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject TrueNum;
    public GameObject TextLV;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// text1 goes to the correct-count label, text2 to the level label.
    /// </summary>
    public void SetEndText(string text1,string text2)
    {
        TrueNum.GetComponent<Text>().text = text1;
        TextLV.GetComponent<Text>().text = text2;
    }
}
