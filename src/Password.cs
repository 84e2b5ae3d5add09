using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Password : MonoBehaviour
{
    public Button button;
    public InputField inputField;
    public GameObject tips;
    public Text tipsText;
    // The administrator's password, set on the component in the scene.
    public string password = "0000";

    // Start is called before the first frame update
    void Start()
    {
        button.onClick.AddListener(RootStart);
    }

    /// <summary>
    /// On a match, the login is stored and the scene changes. Otherwise an error tip shows for 1.5
    /// seconds.
    /// </summary>
    private void RootStart()
    {
        if(inputField.text == password)
        {
            PlayerPrefs.SetString("UserName", DataBase.instance.user.userName);
            PlayerPrefs.SetString("Unit", DataBase.instance.user.unit);
            PlayerPrefs.SetString("Job", DataBase.instance.user.job);
            ScenesManager.instance.LoadScene(1);
        }
        else
        {
            StartCoroutine(ShowTips());
        }
    }

    private IEnumerator ShowTips()
    {
        tipsText.text = "密碼錯誤";
        tips.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        tips.SetActive(false);
    }
}
