/*
 * Rebuilds the user selection list each time its object is enabled. Old buttons are destroyed, and
 * one button is made for each listed user other than the administrator. A click stores that user's
 * fields in PlayerPrefs and loads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;

public class SwitchUI : MonoBehaviour
{
    public GameObject UserPrefab;
    public Transform connect;

    /// <summary>
    /// Running in OnEnable rather than Start refreshes the buttons every time the panel is shown,
    /// so users added since then appear.
    /// </summary>
    private void OnEnable()
    {
        SwitchUser();
    }

    private void SwitchUser()
    {
        for (int i = 0; i < connect.childCount; i++)
        {
            Destroy(connect.GetChild(i).gameObject);
        }

        // Unlike the list in GameUI, the currently stored user is not skipped here.
        for (int i = 0; i < DataBase.instance.userList.Count; i++)
        {
            if (DataBase.instance.userList[i].userName == "管理者")
            {
                Debug.Log("管理者不生成");
                continue;
            }

            GameObject userButton = Instantiate(UserPrefab, connect);
            userButton.GetComponent<UserData>().user.userName = DataBase.instance.userList[i].userName;
            userButton.GetComponent<UserData>().user.unit = DataBase.instance.userList[i].unit;
            userButton.GetComponent<UserData>().user.job = DataBase.instance.userList[i].job;

            // Capturing userButton ties each button to the user copied onto it.
            userButton.GetComponent<Button>().onClick.AddListener(() => {
                OnSwitchLoad(userButton.GetComponent<UserData>().user);
            });
            userButton.transform.GetChild(0).GetComponent<Text>().text = DataBase.instance.userList[i].userName;
        }
    }

    private void OnSwitchLoad(User user)
    {
        PlayerPrefs.SetString("UserName", user.userName);
        PlayerPrefs.SetString("Unit", user.unit);
        PlayerPrefs.SetString("Job", user.job);
        ScenesManager.instance.LoadScene(1);
    }
}
