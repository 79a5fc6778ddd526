using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests : SceneTest
{
    [Theory]
    [InlineData(1, 300)]
    [InlineData(2, 130)]
    [InlineData(3, 150)]
    [InlineData(4, 90)]
    [InlineData(5, 150)]
    [InlineData(6, 200)]
    [InlineData(7, 90)]
    [InlineData(8, 60)]
    [InlineData(9, 50)]
    [InlineData(10, 120)]
    public void EachLevelStartsWithItsTimer(int level, float seconds)
    {
        Run("prefs Quest " + (level - 1), "load MainScene");
        Assert.Equal(level, GM.Level);
        Assert.InRange(GM.timer, seconds - 0.1f, seconds);
    }

    [Fact]
    public void LevelThreeStartsWithBroomAndCutscene()
    {
        Play(5);
        Assert.True(GM.Character[0].GetComponent<Person>().ChildPizza.activeSelf);
        GameManager.tutorialSeen = true;
        Run("prefs Quest 2", "load MainScene", "wait 7.9");
        Assert.True(GM.Character[0].GetComponent<Person>().ChildBroom.activeSelf);
        Assert.False(GM.Broom.activeSelf || GM.MainCamera.activeSelf);
        Assert.True(GM.CutCamera3.activeSelf);
        Run("wait 0.2");
        Assert.False(GM.CutCamera3.activeSelf);
        Assert.True(GM.MainCamera.activeSelf);
        Assert.Equal(GM.LevelPositions[2].transform.position, Character.position);
    }

    [Fact]
    public void InstructionPanelFreezesUntilStartOk()
    {
        GameManager.tutorialSeen = true;
        Run("prefs Quest 5", "load MainScene", "wait 2.1");
        float timer = GM.timer;
        Run("wait 5");
        Assert.Equal(timer, GM.timer);
        Assert.False(GM.JoyStick.activeSelf);
        Run("click startOk", "wait 1");
        Assert.True(GM.timer < timer - 0.9f);
    }

    [Fact]
    public void TimeUpFirstFailThenSkipOfferAndLevelTenWins()
    {
        Play(9);
        Run("wait 52");
        Assert.True(GM.timesupBackground.activeSelf);
        Assert.False(GM.SkipLevel.activeSelf);
        Run("click restart", "wait 2.1", "click startOk", "wait 52");
        Assert.True(GM.SkipLevel.activeSelf);
        Assert.False(GM.timesupBackground.activeSelf);
        Run("click NoSkip");
        Assert.False(GM.SkipLevel.activeSelf);
        Assert.True(GM.timesupBackground.activeSelf);
        Play(10);
        Run("wait 125");
        Assert.Equal("500", GM.ScoreText.text);
        Assert.True(GM.winGameImage.activeSelf);
        Assert.False(GM.SkipLevel.activeSelf || GM.timesupBackground.activeSelf);
    }

    [Fact]
    public void WinPosesAndUnlocks()
    {
        Play(5);
        Run("enter finishLine", "wait 7");
        Assert.True(Anim.GetBool("pick"));
        Play(3);
        Run("wait 4.1", "click noRate", "enter finishLine", "wait 9");
        Assert.Null(GM.MainCamera.GetComponent<VehicleCamera>().target);
        Assert.Equal(1, PlayerPrefs.GetInt("car1"));
        Play(6);
        Run("enter finishLine", "wait 9");
        Assert.Same(Character, GM.MainCamera.GetComponent<VehicleCamera>().target);
        Assert.Equal(1, PlayerPrefs.GetInt("car2"));
        Assert.Equal(1500, PlayerPrefs.GetInt("TotalScore"));
    }

    [Fact]
    public void BurgerWithOneDishIsDamageThenSkipOffer()
    {
        Play(4);
        Person person = GM.Character[0].GetComponent<Person>();
        Run("enter Pizza", "enter Plate", "wait 1.1", "enter Burger");
        Assert.False(person.ChildPlate.activeSelf || person.childPlate2.activeSelf);
        Run("wait 4.1");
        Assert.True(GM.carDamageBackground.activeSelf);
        Assert.False(GM.skipLevel2.activeSelf);
        Run("click restart", "wait 2.1", "click startOk", "enter Burger", "wait 4.1");
        Assert.True(GM.skipLevel2.activeSelf);
        Assert.False(GM.carDamageBackground.activeSelf);
        Run("click NoSkip");
        Assert.False(GM.skipLevel2.activeSelf);
        Assert.True(GM.carDamageBackground.activeSelf);
    }

    [Fact]
    public void ProgressAcrossLevels()
    {
        GameManager.failCounter = 2;
        Play(4);
        Run("click nextLevel", "wait 0.1");
        Assert.Equal(1, GameManager.failCounter);
        Play(7);
        Run("click HomeSuccess", "wait 0.1");
        Assert.Null(host.Scene);
        Assert.Equal(7, PlayerPrefs.GetInt("Quest"));
        Play(10);
        Run("click nextLevel", "click HomeSuccess", "wait 0.1");
        Assert.Equal(9, PlayerPrefs.GetInt("Quest"));
        Play(2);
        Run("click Home", "wait 0.1");
        Assert.Null(host.Scene);
        Play(2);
        Run("click restart", "wait 0.1");
        Assert.Equal(2, GM.Level);
        Assert.False(GM.info.activeSelf);
    }

    [Fact]
    public void VideoSkipsOnlyWhenWatchedToTheEnd()
    {
        Play(6);
        Run("click watchVideo", "wait 0.1");
        Advertisement.LoadTestVideo(ShowResult.Skipped);
        Run("click watchVideo", "wait 0.1");
        Assert.NotNull(host.Scene);
        Assert.Equal(5, PlayerPrefs.GetInt("Quest"));
    }

    [Fact]
    public void BusComingPlaysTheTutorialOnce()
    {
        Run("load MainScene", "click BusComing", "wait 6.1");
        Assert.True(GameManager.tutorialSeen);
        Assert.True(GM.TutorialPanel.activeSelf && GM.cameraAction.activeSelf);
        Assert.False(GM.levels[0].transform.GetChild(5).gameObject.activeSelf);
        Run("click BusComing", "click VideoCamera BusComing", "wait 6.1");
        Assert.True(GM.MainCamera.activeSelf);
        Assert.False(GM.cameraAction.activeSelf);
    }

    [Fact]
    public void PickUpsAndTriggersByLevel()
    {
        Play(4);
        Run("enter Broom");
        Assert.False(GM.PickBtn.activeSelf);
        Run("enter remove");
        Assert.False(GM.info.activeSelf);
        Run("enter door");
        Assert.True(host.Find("door").GetComponent<Animator>().GetBool("open"));
        Run("wait 2.1");
        Assert.False(host.Find("door").GetComponent<Animator>().GetBool("open"));
        Play(6);
        GameObject book = host.Find("book");
        Run("enter remove");
        Assert.True(GM.info.activeSelf && GM.InfoInstruction.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Run("click InfoOk", "enter book", "click PickBook");
        Assert.True(Anim.GetBool("downPick") && Marker(0));
        Run("wait 1.1");
        Assert.True(book == null);
        Run("enter Bottle", "wait 1.1");
        GM.levels[5].transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        Run("enter DropBottle", "wait 1.1");
        Assert.False(Marker());
        GameManager.tutorialSeen = true;
        Run("prefs Quest 0", "load MainScene", "enter door");
        Assert.False(host.Find("door").GetComponent<Animator>().GetBool("open"));
    }

    [Fact]
    public void EnemyHitsOnce()
    {
        Play(7);
        Run("enter Enemy");
        Vector3 moved = new Vector3(1, 0, 1);
        Character.position = moved;
        Run("enter Enemy");
        Assert.Equal(moved, Character.position);
    }

    [Fact]
    public void SitStandByLevel()
    {
        Play(2);
        Run("click SitButton", "wait 2.1");
        Assert.False(GM.standButton.activeSelf);
        Run("click TutorialTwo", "wait 2.1", "click TutorialTwo_End");
        Assert.True(GM.standButton.activeSelf);
        Play(9);
        Run("click SitButton", "wait 0.1");
        Assert.True(GM.f_image.gameObject.activeSelf);
        Run("click startButton");
        Assert.False(GM.startAlert.activeSelf);
    }
}
