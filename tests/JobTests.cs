using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>One test a job of shared/JOBS.md, started as the player starts it.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void StartLevelFromSavedProgress()
    {
        Run("prefs Quest 1", "load MainScene", "wait 0.1");
        Assert.True(GM.levels[1].activeSelf);
        Assert.Equal(GM.LevelPositions[1].transform.position, Character.position);
        Assert.Equal(GM.BikePos[1].transform.position, GM.playerCar[0].transform.position);
        Assert.Same(Character, GM.map.GetComponent<MapCanvasController>().playerTransform);
        Assert.Same(Character, GM.JoyStick.GetComponent<EasyJoystick>().XAxisTransform);
        Near(Character.position + new Vector3(0, 2, -10), GM.MainCamera.transform.position);
        Run("wait 1.8");
        Assert.False(GM.info.activeSelf);
        Run("wait 0.2");
        Assert.Equal("Make sure you clean the resrtaurant before Customers come...", GM.instructionText.text);
        Assert.True(GM.info.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Run("click startOk");
        Assert.Equal(1, Time.timeScale);
        Assert.False(GM.info.activeSelf);
        Assert.True(GM.JoyStick.activeSelf && GM.pauseButton.activeSelf && GM.timerBackImage.activeSelf && GM.map.activeSelf);
    }

    [Fact]
    public void LevelOneIntroAndTutorial()
    {
        Run("load MainScene");
        Assert.True(GM.CameraOne.activeSelf);
        Assert.False(GM.MainCamera.activeSelf);
        Run("wait 4.1");
        Assert.False(GM.CameraOne.activeSelf);
        Assert.True(GM.CameraTwo.activeSelf);
        Run("wait 4");
        Assert.True(GM.cameraAction.activeSelf && GM.TutorialPanel.activeSelf);
        Run("wait 2.1");
        Assert.True(GM.Tutorialtxt1.activeSelf);
        Run("click text2", "wait 2.1");
        Assert.True(GM.Tutorialtxt2.activeSelf && !GM.Tutorialtxt1.activeSelf);
        Run("click text3", "click text4", "click text5");
        Assert.True(GM.Tutorialtxt5.activeSelf && !GM.Tutorialtxt4.activeSelf && GM.JoyStick.activeSelf);
        Run("click tutorialEnd", "wait 1.1");
        Assert.False(GM.TutorialPanel.activeSelf || GM.cameraAction.activeSelf);
        Assert.True(GM.MainCamera.activeSelf);
        Run("wait 1");
        Assert.Equal("Go to the Restaurant and Open the door", GM.instructionText.text);
    }

    [Fact]
    public void InfoPanel()
    {
        Play(4);
        Run("click Info");
        Assert.True(GM.info.activeSelf && GM.InfoInstruction.activeSelf);
        Assert.Equal("Server these Customers what they want...", GM.InfoText.text);
        Assert.Equal(0, Time.timeScale);
        Run("click InfoOk");
        Assert.False(GM.info.activeSelf || GM.InfoInstruction.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CountdownAndTimeUp()
    {
        Play(9);
        Run("wait 3");
        Assert.Equal("00:44", GM.timeLeft.text);
        Run("wait 44.5");
        Assert.True(GM.timeUpImage.activeSelf);
        Assert.False(GM.timesupBackground.activeSelf);
        Run("wait 4.1");
        Assert.True(GM.timesupBackground.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void WinAddsToTheScore()
    {
        PlayerPrefs.SetInt("TotalScore", 100);
        Play(2);
        Run("enter finishLine", "wait 1.1");
        Assert.True(Anim.GetBool("clean"));
        Run("wait 1");
        Assert.Equal(0.5f, Time.timeScale);
        Assert.True(GM.MainCamera.GetComponent<SuccessCamera>().enabled);
        Run("wait 4");
        Assert.Equal("600", GM.ScoreText.text);
        Assert.Equal(600, PlayerPrefs.GetInt("TotalScore"));
        Assert.True(GM.winGameImage.activeSelf);
        Run("wait 2");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseAndResume()
    {
        Play(4);
        Run("key Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(GM.pauseImage.activeSelf);
        Assert.False(GM.JoyStick.activeSelf || GM.pauseButton.activeSelf || GM.map.activeSelf);
        Run("click resumeGame");
        Assert.Equal(1, Time.timeScale);
        Assert.False(GM.pauseImage.activeSelf);
        Assert.True(GM.JoyStick.activeSelf && GM.pauseButton.activeSelf && GM.map.activeSelf);
    }

    [Fact]
    public void NextLevelSavesProgress()
    {
        Play(4);
        Run("click nextLevel", "wait 0.1");
        Assert.Null(host.Scene);
        Run("load MainScene");
        Assert.Equal(5, GM.Level);
    }

    [Fact]
    public void CameraSettings()
    {
        Play(4);
        Run("click OpenCam", "click OpenCar");
        Assert.True(GM.CamPopUp.activeSelf && GM.ControlsPopUp.activeSelf);
        Run("click NearCam", "wait 0.1");
        Assert.False(GM.CamPopUp.activeSelf);
        Near(Character.position + new Vector3(0, 2, -1.11f), GM.MainCamera.transform.position);
        Run("click farCam", "wait 0.1");
        Near(Character.position + new Vector3(0, 2, -8), GM.MainCamera.transform.position);
        Run("click CloseSetting");
        Assert.False(GM.ControlsPopUp.activeSelf);
    }

    [Fact]
    public void RateTheGame()
    {
        Play(3);
        Run("wait 3.9");
        Assert.False(GM.rateUsPopup.activeSelf);
        Run("wait 0.2");
        Assert.True(GM.rateUsPopup.activeSelf);
        Assert.Equal(0, Time.timeScale);
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        Run("click rateUs");
        Assert.Contains("market://details?id=" + Adpack.PACKAGE_NAME, output.ToString());
        Assert.False(GM.rateUsPopup.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SkipByVideo()
    {
        Play(6);
        Advertisement.LoadTestVideo(ShowResult.Finished);
        Run("click watchVideo", "wait 0.1");
        Assert.Null(host.Scene);
        Assert.Equal(6, PlayerPrefs.GetInt("Quest"));
    }

    [Fact]
    public void BroomPickAndPutBack()
    {
        Play(2);
        GameObject broom = host.Find("Broom");
        Run("enter Broom");
        Assert.True(GM.PickBtn.activeSelf);
        Assert.False(GM.JoyStick.activeSelf);
        Run("click PickBook");
        Assert.True(Anim.GetBool("pick"));
        Run("wait 1.1");
        Assert.True(GM.Character[0].GetComponent<Person>().ChildBroom.activeSelf);
        Assert.True(broom == null);
        Run("enter BroomBack", "wait 1.1");
        Assert.True(GM.Broom.activeSelf);
        Assert.False(GM.Character[0].GetComponent<Person>().ChildBroom.activeSelf);
        Assert.True(Marker());
    }

    [Fact]
    public void CarryABottle()
    {
        Play(4);
        Person person = GM.Character[0].GetComponent<Person>();
        Run("enter Bottle", "wait 1.1");
        Assert.True(person.ChildBottle.activeSelf);
        Assert.False(GM.Bottle.activeSelf);
        Assert.True(Marker());
        Run("enter DropBottle", "wait 1.1");
        Assert.False(person.ChildBottle.activeSelf);
        Assert.True(GM.Bottle.activeSelf);
        Near(Character.position + new Vector3(0, 0.8f, -1), GM.Bottle.transform.position);
    }

    [Fact]
    public void ServeDishes()
    {
        Play(7);
        Person person = GM.Character[0].GetComponent<Person>();
        Run("enter PizzaOrder");
        Assert.True(GM.PizzaPopUp.activeSelf && GM.info.activeSelf);
        Run("click pizzaOk", "enter Plate", "wait 1.1");
        Assert.False(GM.PizzaPopUp.activeSelf || GM.plate.activeSelf);
        Assert.True(person.ChildPlate.activeSelf && GM.PizzaPick.activeSelf);
        Run("click BurgerOk", "enter DropPlate");
        Assert.False(person.ChildPlate.activeSelf || GM.PizzaPick.activeSelf);
        Assert.True(GM.plate.activeSelf);
        Run("enter Pizza");
        Assert.Equal(1, GameManager.dishCount);
        Run("enter Plate2", "wait 1.1");
        Assert.Equal(2, GameManager.dishCount);
        Assert.True(person.childPlate2.activeSelf);
        Run("enter BurgerOrder");
        Assert.True(GM.BurgerPopUp.activeSelf);
        Run("click BurgerOk", "enter Burger", "wait 0.1");
        Assert.Equal(0.5f, Time.timeScale);
        Assert.True(GM.MainCamera.GetComponent<SuccessCamera>().enabled);
        Play(6);
        Run("enter Plate", "wait 1.1");
        GM.levels[5].transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        Run("enter DropPlate", "enter Pizza");
        Assert.False(Marker());
    }

    [Fact]
    public void Damage()
    {
        Play(4);
        Run("enter Burger", "wait 1.1");
        Assert.True(GM.youLoose.activeSelf);
        Assert.True(Anim.GetBool("cry"));
        Assert.Equal(1, Time.timeScale);
        Run("wait 3");
        Assert.True(GM.carDamageBackground.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Run("key Escape", "click resumeGame", "wait 0.1");
        Assert.False(GM.skipLevel2.activeSelf);
    }

    [Fact]
    public void WashHandsAndOpenTheDoor()
    {
        Play(4);
        Run("enter WashScript");
        Assert.Equal(host.Scene.triggers["WashScript"].transform.position, Character.position);
        Assert.True(GM.HandBtn.activeSelf);
        Run("click hands");
        Assert.True(Anim.GetBool("wash"));
        Run("wait 2.1");
        Assert.False(Anim.GetBool("wash"));
        Assert.True(GM.JoyStick.activeSelf);
        Run("enter UnLock", "wait 2.1");
        Assert.Equal(GM.levels[3].transform.GetChild(1).position, Character.position);
        Assert.True(GM.cameraAction.activeSelf);
        Assert.False(GM.MainCamera.activeSelf);
        Run("wait 1");
        Assert.True(GM.washBtn.activeSelf);
        Animator door = host.Find("door").GetComponent<Animator>();
        Run("click WashHands", "wait 2.1");
        Assert.True(door.GetBool("open"));
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void RideTheBike()
    {
        Play(5);
        GameObject bike = GM.playerCar[0];
        Run("enter SitOnBike");
        Assert.Same(bike.transform, GM.map.GetComponent<MapCanvasController>().playerTransform);
        Assert.True(GM.BikeControls[0].activeSelf && Marker());
        Run("wait 1.1");
        Assert.False(GM.Character[0].activeSelf);
        Assert.True(bike.transform.GetChild(0).GetChild(0).gameObject.activeSelf);
        GM.levels[4].transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        Run("enter CheckPoint", "key Escape", "click resumeGame");
        Assert.True(Marker());
        Assert.False(GM.JoyStick.activeSelf);
        Run("enter BikeOff", "wait 1.1");
        Assert.Equal(5, bike.GetComponent<Rigidbody>().drag);
        Assert.False(GM.BikeControls[0].activeSelf);
        Assert.True(GM.Character[0].activeSelf);
        Near(bike.transform.position + new Vector3(-2, 0, 2), Character.position);
        Run("wait 1");
        Assert.True(GM.JoyStick.activeSelf && bike.GetComponent<Rigidbody>().isKinematic);
        GM.refresh.transform.position = new Vector3(7, 0, 7);
        Run("click refreshPos");
        Assert.Equal(new Vector3(7, 0, 7), bike.transform.position);
        int angle = BikeCamera.angle;
        Run("click CameraChange");
        Assert.NotEqual(angle, BikeCamera.angle);
    }

    [Fact]
    public void SitAndStand()
    {
        Play(4);
        Run("click SitButton");
        Assert.True(Anim.GetBool("sit"));
        Run("wait 2.1");
        Assert.True(GM.standButton.activeSelf);
        Run("click stand");
        Assert.False(Anim.GetBool("sit"));
        Assert.True(Anim.GetBool("idle") && GM.MainCamera.activeSelf);
        Run("click TutorialTwo", "wait 2.1");
        Assert.True(GM.tutorialbtn2.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Run("click TutorialTwo_End");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RaceEnemyAndKid()
    {
        Play(4);
        Transform level = GM.levels[3].transform;
        Run("click hitKid");
        Assert.True(level.GetChild(2).GetComponent<otherKids>().anim.GetBool("hurt"));
        Run("wait 1.6");
        Assert.True(level.GetChild(1).gameObject.activeSelf);
        Run("enter race");
        Assert.Equal(host.Scene.triggers["race"].transform.position, Character.position);
        Assert.True(level.GetChild(2).gameObject.activeSelf);
        Run("click LetsRace");
        Assert.True(GM.JoyStick.activeSelf);
        Run("enter Enemy");
        Assert.Equal(level.GetChild(5).position, Character.position);
        Assert.False(host.Scene.triggers["Enemy"].GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void CustomersAndStaff()
    {
        Play(4);
        Run("enter MaleSit L3_male", "enter FemaleSit L3_female", "enter Chef stop");
        Assert.Equal(host.Find("MaleSit").transform.position, GM.L3_male.transform.position);
        Assert.True(GM.L3_male.GetComponent<Animator>().GetBool("sit"));
        Assert.False(GM.L3_female.GetComponent<SWS.splineMove>().enabled);
        Assert.True(host.Find("Chef").GetComponent<Animator>().GetBool("cook"));
        Transform follower = host.Find("OtherPerson").transform;
        float distance = Vector3.Distance(follower.position, Character.position);
        Run("wait 1");
        Assert.True(Vector3.Distance(follower.position, Character.position) < distance - 4);
        Run("wait 7");
        Assert.True(follower.GetComponent<Animator>().GetBool("idle"));
    }

    [Fact]
    public void CutSceneCameras()
    {
        Play(4);
        Run("click VideoCamera CameraThree");
        Assert.True(host.Find("CamThree").activeSelf);
        Assert.False(GM.MainCamera.activeSelf || host.Find("CamOne").activeSelf);
        Run("click VideoCamera MainCamera");
        Assert.True(GM.MainCamera.activeSelf);
        Assert.False(host.Find("CamThree").activeSelf);
        Run("wait 13");
        Vector3 stopped = GM.bus.transform.position;
        Run("wait 2");
        Near(stopped, GM.bus.transform.position);
        Transform success = GM.MainCamera.transform;
        Run("enter finishLine", "wait 3");
        Near(success.position + success.forward * Vector3.Distance(success.position, Character.position), Character.position);
    }

    [Fact]
    public void ScreenFade()
    {
        Play(4);
        CanvasGroup fade = GM.f_image.GetComponent<CanvasGroup>();
        Run("click ImageFade", "wait 0.4");
        Assert.True(GM.f_image.enabled && GM.f_image.gameObject.activeSelf);
        Assert.True(fade.alpha >= 1);
        Run("wait 1.5");
        Assert.True(fade.alpha <= 0);
        Assert.False(GM.f_image.gameObject.activeSelf);
    }

    [Fact]
    public void TerrainPaint()
    {
        Play(4);
        TerrainData data = host.Find("Terrain").GetComponent<Terrain>().terrainData;
        Run("key P");
        Assert.Equal(1, data.GetAlphamaps(0, 0, 4, 4)[2, 3, 3]);
        Assert.Equal(0, data.GetAlphamaps(0, 0, 4, 4)[2, 3, 0]);
        Run("key O", "key Space");
        Assert.Equal(1, data.GetAlphamaps(0, 0, 4, 4)[0, 2, 3]);
        Run("key C");
        Assert.Equal(1, data.GetAlphamaps(0, 0, 4, 4)[1, 1, 0]);
    }
}
