/*
 * Drives the player through the game scene and checks what it prints and writes: switching user
 * and signing out, quitting, the six hazard files in StreamingAssets, each hazard's five sections,
 * export to a .doc file, the administrator's editor and the export tip. Screens are read from the
 * end of each run, so screens[^1] is the one printed for the last line. Every Play call in a test
 * shares that test's data folder, so a second call starts where the first left its files, like a
 * restart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Xunit;

public class GameTests : PlayerTest
{
    /// <summary>
    /// Files and Menus line up by index: Files[i] names the StreamingAssets file and Menus[i] the
    /// title shown for the same hazard. Sections are the five section buttons in the order of
    /// entries 0 to 4 in a hazard file.
    /// </summary>
    private static readonly string[] Files = { "Noise", "Fall", "Solvent", "HighTemperature", "Engineering", "Dust" };
    private static readonly string[] Menus = { "噪音危害", "高架作業對於勞工身心健康之危害", "有機溶劑中毒危害", "高氣溫戶外作業熱危害", "人因工程肌肉骨骼危害", "粉塵危害" };
    private static readonly string[] Sections = { "click illustrateBtn", "click measureBtn", "click protectionBtn", "click handleBtn", "click dataBtn" };
    /// <summary>
    /// Signs in as the administrator: the reserved name leads to the password field, 0000 is
    /// accepted, and the last line opens the settings.
    /// </summary>
    private static readonly string[] Admin = { "click startGameBtn", "type inputFieldName 管理者", "click generateUserBtn", "type inputField 0000", "click button", "click settingBtn" };

    private List<Hazard> HazardFile(string name)
    {
        // Reads the same JSON list the player keeps in StreamingAssets/<name>.txt, so assertions
        // compare screens against the file as it now stands.
        return JsonConvert.DeserializeObject<List<Hazard>>(File.ReadAllText(DataFile("StreamingAssets/" + name + ".txt")));
    }

    private static string OpenButton(int hazard)
    {
        // Lowers only the first letter and appends Btn: "HighTemperature" gives "click
        // highTemperatureBtn".
        return "click " + char.ToLower(Files[hazard][0]) + Files[hazard].Substring(1) + "Btn";
    }

    [Fact]
    public void SwitchingUserInGameReloadsItAsTheChosenUser()
    {
        string[] screens = Play(Register("甲", "單位甲", "職稱甲"), "click signOutBtn", Register("乙"), "click switchUserBtn", "click 甲");

        // screens[^2] is the switch-user list opened from the game scene while 乙 is signed in, and
        // it shows 甲 but not 乙.
        Assert.Contains("\n甲\n", screens[^2]);
        Assert.DoesNotContain("\n乙\n", screens[^2]);
        Assert.StartsWith("Game ==", screens[^1]);
        Assert.Contains("用戶名:甲\n單位:單位甲\n職稱:職稱甲", screens[^1]);
    }

    [Fact]
    public void SigningOutReturnsHomeWithNobodySignedIn()
    {
        string[] screens = Play(Register("甲"), "click signOutBtn", "click startGameBtn");

        Assert.StartsWith("Home ==", screens[^2]);
        Assert.Contains("inputFieldName:", screens[^1]);
    }

    [Fact]
    public void ExitInGameEndsTheProgram()
    {
        // Six screens are the opening Home screen and one for each of Register's five lines, so
        // neither the exit click nor the line after it prints a screen.
        string[] screens = Play(Register("甲"), "click exitGameBtn", "click signOutBtn");

        Assert.StartsWith("Game ==", screens[^1]);
        Assert.Equal(6, screens.Length);
    }

    [Fact]
    public void TheHazardFilesAreWrittenOnceAndLoadedOnEveryGameScene()
    {
        // The first run writes the hazard files; the edited Fall.txt must then survive the next
        // run and be what that run shows.
        Play(Register("甲"));
        foreach (string name in Files)
        {
            Assert.Equal(5, HazardFile(name).Count);
        }
        List<Hazard> fall = HazardFile("Fall");
        fall[0].hazard = "改過的說明";
        File.WriteAllText(DataFile("StreamingAssets/Fall.txt"), JsonConvert.SerializeObject(fall));

        Assert.Contains("改過的說明", Play("click startGameBtn", "click fallBtn", "click illustrateBtn")[^1]);
        Assert.Equal("改過的說明", HazardFile("Fall")[0].hazard);
    }

    [Fact]
    public void AnEmptyHazardFileKeepsTheListAsItWas()
    {
        string noise = null;
        // The action runs between lines in the same run, after registration and before signing
        // out, and empties Noise.txt; the noise section still shows the text read before.
        string last = Play(Register("甲"), (Action)(() =>
        {
            noise = HazardFile("Noise")[0].hazard;
            File.WriteAllText(DataFile("StreamingAssets/Noise.txt"), "");
        }), "click signOutBtn", Register("乙"), "click noiseBtn", "click illustrateBtn")[^1];

        Assert.Contains("用戶名:乙", last);
        Assert.Contains(noise, last);
    }

    [Fact]
    public void EachHazardShowsItsFiveSections()
    {
        Play(Register("甲"));
        for (int i = 0; i < Files.Length; i++)
        {
            string[] screens = Play("click startGameBtn", OpenButton(i), Sections);
            List<Hazard> sections = HazardFile(Files[i]);
            for (int s = 0; s < 5; s++)
            {
                // The last five screens belong to the five Sections clicks, so section s is at
                // screens.Length - 5 + s.
                string screen = screens[screens.Length - 5 + s];
                Assert.Contains(Menus[i] + "\n", screen);
                Assert.Contains(sections[s].introduce + "\n" + sections[s].hazard + "\n", screen);
            }
            // Index 1 is Fall, the one hazard whose protection section has its own title.
            string protection = i == 1 ? "防墜措施與防護具使用" : "防護措施與防護具使用";
            Assert.Equal(protection, sections[2].introduce);
            Assert.Contains("[protectionBtn]\n" + protection + "\n", screens[^1]);
        }
    }

    [Fact]
    public void ExportWritesTheHazardWithTheUserToADocFile()
    {
        string last = Play(Register("小明", "工地A", "工人"), "click noiseBtn", "click exportBtn")[^1];

        Assert.Contains("檔案已輸出", last);
        string file = Assert.Single(Directory.GetFiles(DataFile("UserData"), "小明-噪音危害-*.doc"));
        string text = File.ReadAllText(file);
        Assert.StartsWith("用戶名:小明\n單位:工地A\n職稱:工人\n輸出時間:", text);
        Assert.Contains("\n危害類型:噪音危害\n", text);
        foreach (Hazard section in HazardFile("Noise"))
        {
            Assert.Contains("\n" + section.introduce + "\n" + section.hazard + "\n", text);
        }
    }

    [Fact]
    public void TheAdministratorEditsASectionThatIsSavedShownAndKept()
    {
        List<string> steps = new List<string>(Admin);
        foreach (string name in Files)
        {
            steps.Add("click toggle" + name + "Btn");
        }
        steps.AddRange(new[] { "click toggleFallBtn", "choose dropdown 2", "type hazard 新的防墜措施", "click updataBtn", "click closeSettingBtn", "click fallBtn", "click protectionBtn" });
        string[] screens = Play(steps.ToArray());

        for (int i = 0; i < Files.Length; i++)
        {
            // After the six toggles come seven more lines, so toggle i is at screens.Length - 13 +
            // i: Noise at ^13, Dust at ^8.
            string screen = screens[screens.Length - 13 + i];
            Assert.Contains("\n" + Menus[i] + "\n", screen);
            Assert.Contains("hazard: " + HazardFile(Files[i])[0].hazard + "\n", screen);
        }
        // screens[^6] follows "choose dropdown 2", whose caption shows entry 2's title;
        // screens[^4] follows the update click.
        Assert.Contains("dropdown: 防墜措施與防護具使用\n", screens[^6]);
        Assert.Contains("更新成功", screens[^4]);
        List<Hazard> fall = HazardFile("Fall");
        Assert.Equal(5, fall.Count);
        Assert.Equal(("防墜措施與防護具使用", "新的防墜措施"), (fall[2].introduce, fall[2].hazard));
        Assert.Contains("新的防墜措施", screens[^1]);
        // A fresh run with another user reads the saved file and shows the edit.
        Assert.Contains("新的防墜措施", Play(Register("甲"), "click fallBtn", "click protectionBtn")[^1]);
    }

    [Fact]
    public void AfterSwitchingHazardsAnUpdateWritesOnlyTheChosenHazardsFile()
    {
        string noise = null;
        // The action reads Noise.txt inside the administrator's run; with the dropdown left alone,
        // the update goes to entry 0 of Dust.
        Play(Admin, (Action)(() => noise = File.ReadAllText(DataFile("StreamingAssets/Noise.txt"))),
            "click toggleDustBtn", "type hazard 新的粉塵說明", "click updataBtn");

        Assert.Equal(noise, File.ReadAllText(DataFile("StreamingAssets/Noise.txt")));
        Assert.Equal("新的粉塵說明", HazardFile("Dust")[0].hazard);
    }

    [Fact]
    public void PointingAtExportShowsItsTip()
    {
        // screens[^3] is the hazard screen before pointing, so the tip appears only between point
        // and leave.
        string[] screens = Play(Register("甲"), "click noiseBtn", "point exportBtn", "leave exportBtn");

        Assert.DoesNotContain("輸出為.doc檔案", screens[^3]);
        Assert.Contains("[exportBtn]\n輸出為.doc檔案\n", screens[^2]);
        Assert.DoesNotContain("輸出為.doc檔案", screens[^1]);
    }
}
