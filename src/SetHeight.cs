using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 按直接子物体高度之和设置自身高度的组件
/// </summary>
public class SetHeight : MonoBehaviour
{
    // Start is called before the first frame update
    private RectTransform[] UINun;//获取组件
    void Start()
    {
        SetChildrenHeight();
    }

    public void SetChildrenHeight()
    {
        // This array includes the object's own RectTransform and all its descendants; the name
        // check below keeps only the direct children.
        UINun = this.gameObject.GetComponentsInChildren<RectTransform>();//获取字物体的组件
        float HightValue = 0;
        for (int i = 0; i < UINun.Length; i++)
        {
            // Matching is by name, so a grandchild whose parent shares this object's name is
            // counted too.
            if (UINun[i].parent.name == this.gameObject.name)
            {
                HightValue += UINun[i].sizeDelta.y;
                print(UINun[i].name);
            }
        }
        // For example, children 100 and 50 high give a height of 150, and the object is then moved
        // down to y = -150.
        this.gameObject.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, HightValue);
        this.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-1* this.gameObject.GetComponent<RectTransform>().sizeDelta.y);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
