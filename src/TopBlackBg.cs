using LitJson;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine;

/// <summary>
/// Overlay behind pop-ups; OpenWin shows one chosen window, CloseWin hides the overlay and every
/// window listed in GameObjectBg.
/// </summary>
public class TopBlackBg : MonoBehaviour {
    // Start is called before the first frame update
    void Start() {

    }
    public List<GameObject> GameObjectBg;
    // Update is called once per frame
    void Update() {

    }

    public void CloseWin() {
        print("隐藏所有子窗口");
        gameObject.SetActive(false);
        // A null or destroyed entry in the list stops the loop partway.
        for (int i = 0; i < GameObjectBg.Count; i++) {
            GameObjectBg[i].SetActive(false);
        }

    }

    public void OpenWin(GameObject OpenWinObject) {
        gameObject.SetActive(true);
        OpenWinObject.SetActive(true);

    }


}
