/*
 * Checks the Home scene: the first screen, registration and its refusals, the administrator's
 * password, the login kept between runs, switching user and exit. UserList reads the users the
 * player saved in UserData/UserList.txt, so tests can check what registration stored. Each Play
 * call is one run in the test's own data folder, and later calls see what earlier ones wrote.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Xunit;

public class HomeTests : PlayerTest
{
    private static readonly string[] AdminName = { "click startGameBtn", "type inputFieldName 管理者", "click generateUserBtn" };

    private List<User> UserList()
    {
        // A file holding JSON null deserializes to null, so this gives an empty list in that case.
        return JsonConvert.DeserializeObject<List<User>>(File.ReadAllText(DataFile("UserData/UserList.txt"))) ?? new List<User>();
    }

    [Fact]
    public void TheProgramStartsOnTheHomeScene()
    {
        string[] screens = Play();

        Assert.Single(screens);
        Assert.StartsWith("Home ==", screens[0]);
        Assert.Contains("[startGameBtn]", screens[0]);
    }

    [Fact]
    public void RegisteringAddsTheUserAndShowsItInTheGameScene()
    {
        string last = Play(Register("小明", "工地A", "工人"))[^1];

        Assert.StartsWith("Game ==", last);
        Assert.Contains("用戶名:小明\n單位:工地A\n職稱:工人", last);
        Assert.DoesNotContain("[settingBtn]", last);
        User user = Assert.Single(UserList());
        Assert.Equal(("小明", "工地A", "工人"), (user.userName, user.unit, user.job));
    }

    [Fact]
    public void RegistrationRejectsAnEmptyOrRepeatedName()
    {
        // screens[^6] follows the click with an empty name; the repeated name then ends on Home
        // with its warning and leaves one stored user.
        string[] screens = Play(Register("小明"), "click signOutBtn", "click startGameBtn", "click generateUserBtn", Register("小明"));

        Assert.Contains("用戶名不能為空", screens[^6]);
        Assert.StartsWith("Home ==", screens[^1]);
        Assert.Contains("重複名稱", screens[^1]);
        Assert.Single(UserList());
    }

    [Fact]
    public void StartOpensRegistrationOrTheStoredUsersGameSceneAfterARestart()
    {
        // In a fresh folder Start opens registration; after a registering run, the next run's
        // Start goes straight to that user's game scene.
        Assert.Contains("inputFieldName:", Play("click startGameBtn")[^1]);
        Play(Register("小明"));

        string last = Play("click startGameBtn")[^1];

        Assert.StartsWith("Game ==", last);
        Assert.Contains("用戶名:小明", last);
    }

    [Fact]
    public void TheAdministratorEntersWithThePasswordOnly()
    {
        // screens[^6] follows the name click and shows the password field, and screens[^4] follows
        // the wrong password; the administrator gets the settings button but is never added to the
        // user list.
        string[] screens = Play(AdminName, "type inputField 1234", "click button", "click startGameBtn", "type inputField 0000", "click button");

        Assert.Contains("inputField: ", screens[^6]);
        Assert.Contains("密碼錯誤", screens[^4]);
        Assert.StartsWith("Home ==", screens[^3]);
        Assert.StartsWith("Game ==", screens[^1]);
        Assert.Contains("用戶名:管理者", screens[^1]);
        Assert.Contains("[settingBtn]", screens[^1]);
        Assert.Empty(UserList());
    }

    [Fact]
    public void TheStoredLoginIsDroppedWhenNoUserIsRegistered()
    {
        Play(AdminName, "type inputField 0000", "click button");

        // After an administrator run with nobody registered, the next run's Start asks for a name
        // again.
        Assert.Contains("inputFieldName:", Play("click startGameBtn")[^1]);
    }

    [Fact]
    public void SwitchingUserOnHomeSignsInTheChosenUser()
    {
        string[] screens = Play(Register("甲"), "click signOutBtn", Register("乙"), "click signOutBtn", "click switchUserBtn", "click 甲");

        // On Home, with nobody signed in, the list shows both users, unlike the in-game list.
        Assert.Contains("\n甲\n", screens[^2]);
        Assert.Contains("\n乙\n", screens[^2]);
        Assert.StartsWith("Game ==", screens[^1]);
        Assert.Contains("用戶名:甲", screens[^1]);
    }

    [Fact]
    public void ExitOnHomeEndsTheProgram()
    {
        // The exit click ends the run, so the later line prints nothing.
        Assert.Single(Play("click exitBtn", "click startGameBtn"));
    }
}
