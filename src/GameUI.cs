/*
 * Runs the in-game user panel. Start restores the stored login from PlayerPrefs into
 * DataBase.instance.user, shows it in the label, and shows the settings button only for the
 * administrator name. It then reads the saved user list from disk. SwitchUser rebuilds one button
 * per listed user; a click stores that user's fields in PlayerPrefs and loads scene 1, while
 * SignOut blanks the stored fields and returns to scene 0.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Newtonsoft.Json;

public class GameUI : MonoBehaviour
{
    public GameObject settingBtn;
    public Button exitGameBtn;
    public Button switchUserBtn;
    public GameObject switchPanel;
    public GameObject UserPrefab;
    public Transform connect;

    public Text userName;

    public GameObject passwordPanel;

    // Start is called before the first frame update
    void Start()
    {
        // Each field is read only when its key exists, so a missing key keeps whatever DataBase
        // already holds for that field.
        if (PlayerPrefs.HasKey("UserName"))
        {
            DataBase.instance.user.userName = PlayerPrefs.GetString("UserName");
        }
        if (PlayerPrefs.HasKey("Unit"))
        {
            DataBase.instance.user.unit = PlayerPrefs.GetString("Unit");
        }
        if (PlayerPrefs.HasKey("Job"))
        {
            DataBase.instance.user.job = PlayerPrefs.GetString("Job");
        }

        exitGameBtn.onClick.AddListener(ScenesManager.instance.ExitGame);
        switchUserBtn.onClick.AddListener(SwitchUser);

        userName.text = "用戶名:" + DataBase.instance.user.userName + "\n單位:" + DataBase.instance.user.unit + "\n職稱:" + DataBase.instance.user.job;

        // Only the exact administrator name turns the settings button on; any other name,
        // including an empty one, hides it.
        if(DataBase.instance.user.userName == "管理者")
        {
            settingBtn.SetActive(true);
        }
        else
        {
            settingBtn.SetActive(false);
        }

        // Runs after the label is built, so it only affects the list that SwitchUser reads later.
        LoadUserList();
    }
    private void SwitchUser()
    {
        switchPanel.SetActive(true);

        // Destroy is deferred to the end of the frame, so childCount stays fixed while the old
        // buttons are removed here.
        for(int i = 0; i < connect.childCount; i++)
        {
            Destroy(connect.GetChild(i).gameObject);
        }

        for(int i = 0; i < DataBase.instance.userList.Count; i++)
        {
            // Neither the administrator nor the currently stored user gets a button.
            if(DataBase.instance.userList[i].userName == "管理者" || DataBase.instance.userList[i].userName == PlayerPrefs.GetString("UserName"))
            {
                Debug.Log("管理者不生成");
                continue;
            }

            GameObject userButton = Instantiate(UserPrefab, connect);
            userButton.GetComponent<UserData>().user.userName = DataBase.instance.userList[i].userName;
            userButton.GetComponent<UserData>().user.unit = DataBase.instance.userList[i].unit;
            userButton.GetComponent<UserData>().user.job = DataBase.instance.userList[i].job;

            // The lambda captures userButton, so each button switches to its own user, not the last
            // one in the loop.
            userButton.GetComponent<Button>().onClick.AddListener(() => {
                OnSwitchLoad(userButton.GetComponent<UserData>().user);
            });
            userButton.transform.GetChild(0).GetComponent<Text>().text = DataBase.instance.userList[i].userName;
        }
    }

    public void SignOut()
    {
        DataBase.instance.user.userName = "";
        // Keys are set to blank strings rather than deleted, so HasKey stays true and later
        // readers see empty values.
        PlayerPrefs.SetString("UserName", "");
        PlayerPrefs.SetString("Unit", "");
        PlayerPrefs.SetString("Job", "");
        ScenesManager.instance.LoadScene(0);
    }

    private void OnSwitchLoad(User user)
    {
        PlayerPrefs.SetString("UserName", user.userName);
        PlayerPrefs.SetString("Unit", user.unit);
        PlayerPrefs.SetString("Job", user.job);
        ScenesManager.instance.LoadScene(1);
    }

    private void LoadUserList()
    {
        // An empty file leaves userList unchanged, and a missing file is passed over without being
        // created.
        string path = Application.dataPath + "/UserData/UserList.txt";
        if (File.Exists(path))
        {
            StreamReader fs = new StreamReader(path);
            string JsonString = fs.ReadToEnd();
            if (JsonString == "")
            {
                fs.Close();
                return;
            }

            DataBase.instance.userList = JsonConvert.DeserializeObject<List<User>>(JsonString);
            Debug.Log("Load UserList");
            fs.Close();
        }
    }
}
