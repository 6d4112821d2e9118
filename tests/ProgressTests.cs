/*
 * Drives the game's progress, stamina and payment scripts through scene loads and simulated
 * frames, then checks what they write to PlayerPrefs, which scene loads next and which order lines
 * get logged. Each fact builds its objects with Make, advances time with Host.Frame and reads the
 * results back. Shop and BuyPanel build the purchase setup that the payment facts share. The paid
 * and network fields of UnityPlayer.currentActivity decide how a purchase turns out. Stamina is
 * read from the currentIntents and infinite keys.
 */
using com.unity3d.player;
using MadLevelManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : GameTest
{
    /// <summary>
    /// The following frame is advanced because the facts only see loadedLevelName change after a
    /// frame.
    /// </summary>
    static void Load(string level)
    {
        Application.LoadLevel(level);
        Host.Frame();
    }

    /// <summary>
    /// Flags are stored as ints: a missing key reads as 0, and only exactly 1 counts as set.
    /// </summary>
    static bool Pref(string key) => PlayerPrefs.GetInt(key, 0) == 1;

    [Fact]
    public void CompletionMarksTheLevelAndLoadsItsSelection()
    {
        // Completing a level should unlock the next name in this list, so D unlocks E; E is last,
        // so nothing is written for a following level.
        MadLevel.configuration = new[] { "A", "B", "C", "D", "E" };
        Load("A");
        var goal = Make<complete>();
        Host.Frame();
        Assert.False(Pref("A:completed"));
        // Simulates the player reaching the goal; the component is gone at once, while the flag
        // and the scene load only show after the next frame.
        goal.gameObject.SendMessage("OnTriggerEnter", Make<Collider>());
        Assert.False(goal);
        Host.Frame();
        Assert.Equal((true, "Dirt Levels"), (Pref("A:completed"), Application.loadedLevelName));
        Load("B");
        Make<completetocity>();
        // These variants need two frames, where the trigger-driven goal needs one after its
        // trigger.
        Host.Frame(2);
        Assert.Equal((true, "City Levels"), (Pref("B:completed"), Application.loadedLevelName));
        Load("C");
        Make<completetomissions>();
        Host.Frame(2);
        Assert.Equal((true, "Missions Levels"), (Pref("C:completed"), Application.loadedLevelName));
        Load("D");
        Make<completetodirt>();
        Host.Frame(2);
        // The GetInt defaults of 1 and -1 tell written keys from absent ones: 0 here means
        // completing D unlocked E.
        Assert.Equal((true, 0, "Levels"), (Pref("D:completed"), PlayerPrefs.GetInt("E:locked", 1), Application.loadedLevelName));
        Load("E");
        Make<completetodirt>();
        Host.Frame(2);
        Assert.Equal((true, -1, "Levels"), (Pref("E:completed"), PlayerPrefs.GetInt(":locked", -1), Application.loadedLevelName));
    }

    [Fact]
    public void StarsRecordTheirFlagForTheLevelAndGo()
    {
        Load("Level1");
        // The three star scripts map in order to star_1, star_2 and star_3 of the loaded level.
        Component[] stars = { Make<starscript>(), Make<starscriptsecond>(), Make<starscriptthird>() };
        for (int i = 0; i < 3; i++)
        {
            // Each star removes itself and sets its flag on the trigger message, which is sent
            // here with no argument.
            stars[i].gameObject.SendMessage("OnTriggerEnter");
            Assert.False(stars[i]);
            Assert.True(Pref("Level1:star_" + (i + 1)));
        }
    }

    /// <summary>
    /// The tweens switch add and minu on and off, so both must be assigned before any tween runs.
    /// </summary>
    static anim_Controller Marker()
    {
        var marker = Make<anim_Controller>();
        marker.add = new GameObject("add");
        marker.minu = new GameObject("minu");
        return marker;
    }

    /// <summary>
    /// A stamina display wired to a Text and a marker, whose add indicator is expected to show on
    /// adds.
    /// </summary>
    static ShowIentens Counter()
    {
        var counter = Make<ShowIentens>();
        counter.textIntents = Make<Text>();
        counter.animController = Marker();
        return counter;
    }

    [Fact]
    public void StaminaCounterShowsAddsAndTurnsUnlimited()
    {
        var counter = Counter();
        Host.Frame();
        // With no stored value the counter starts at 10.
        Assert.Equal("10", counter.textIntents.text);
        counter.PlusCurrentIntent(1);
        // 10 + 1 + 20 gives the 31 shown after a frame.
        counter.PlusCurrentIntents(20, true);
        Host.Frame();
        Assert.Equal("31", counter.textIntents.text);
        Assert.True(counter.animController.add.activeSelf);
        counter.PlusInfinite();
        Host.Frame();
        Assert.Equal("无限", counter.textIntents.text);
    }

    [Fact]
    public void StaminaMarkersRiseHalfAScreenInRealTimeThenHide()
    {
        var marker = Marker();
        Host.Frame();
        // A time scale of 0 freezes scaled time, so the rise can only finish if the tween runs on
        // unscaled time.
        Time.timeScale = 0;
        marker.DoAddTween();
        // The marker rises from y 360 to 720; after 37 frames it sits between 530 and 545, about
        // halfway, and by 76 frames it reaches 720 and deactivates itself.
        Assert.Equal((true, false, 360f), (marker.add.activeSelf, marker.minu.activeSelf, marker.transform.position.y));
        Host.Frame(37);
        Assert.InRange(marker.transform.position.y, 530, 545);
        Host.Frame(39);
        Assert.Equal((720f, false), (marker.transform.position.y, marker.gameObject.activeSelf));
        marker.gameObject.SetActive(true);
        marker.DoMinuTween();
        Assert.Equal((false, true), (marker.add.activeSelf, marker.minu.activeSelf));
        Host.Frame(80);
        // With infinite set, DoAddTween still runs the rise but leaves the add indicator off.
        PlayerPrefs.SetInt("infinite", 1);
        marker.gameObject.SetActive(true);
        marker.DoAddTween();
        Host.Frame(80);
        Assert.Equal((false, true, 720f), (marker.add.activeSelf, marker.gameObject.activeSelf, marker.transform.position.y));
    }

    // A level with the purchase object, the stamina counter and the hidden success panel.
    static SuccessPanel Shop()
    {
        // Two levels, so a skip from Level1 has a next level and a skip from Level2 falls back to
        // Levels.
        MadLevel.configuration = new[] { "Level1", "Level2" };
        Load("Level1");
        Make<InAppPayments>("InAppPayments");
        Counter();
        var panel = Make<SuccessPanel>();
        // Hidden first, so that a paid purchase showing it can be detected.
        panel.HidePanel();
        return panel;
    }

    static BuyIentensManager BuyPanel()
    {
        var buy = Make<BuyIentensManager>();
        buy.textDes = Make<Text>();
        buy.ShopPanel = new GameObject("shop");
        // One frame lets the panel fill textDes from the purchase state before callers read it.
        Host.Frame();
        return buy;
    }

    [Fact]
    public void StaminaPanelOffersSixYuanUntilBoughtThenThirtyOrTenByNetwork()
    {
        // Each BuyPanel call builds a fresh panel: six yuan is offered until BuySixYuan is set,
        // then thirty with network and ten without it.
        Assert.Equal(EnumPayInfo.GetEnumDes(EnumPayInfo.PayType.PayType_Six), BuyPanel().textDes.text);
        PlayerPrefs.SetInt("BuySixYuan", 1);
        Assert.Equal(EnumPayInfo.GetEnumDes(EnumPayInfo.PayType.PayType_Thirty), BuyPanel().textDes.text);
        UnityPlayer.currentActivity.network = false;
        Assert.Equal(EnumPayInfo.GetEnumDes(EnumPayInfo.PayType.PayType_Ten), BuyPanel().textDes.text);
    }

    [Fact]
    public void BuyingWithoutStaminaUnpaidHidesThePanelAndLoadsLevels()
    {
        Shop();
        var buy = BuyPanel();
        // Unpaid by default: the order is logged, BuySixYuan is still set, the panel hides and
        // Levels loads on the next frame.
        buy.OnClickBuy();
        Assert.True(Logged("Device order3: 6 yuan"));
        Assert.Equal((1, false), (PlayerPrefs.GetInt("BuySixYuan"), buy.gameObject.activeSelf));
        Host.Frame();
        Assert.Equal("Levels", Application.loadedLevelName);
        buy.OnClik_JumpNextBtn();
        buy.OnClickBuy();
        Assert.True(Logged("Device order0: 20 yuan"));
    }

    [Fact]
    public void EachButtonAsksForItsOrderAndAPaidAnswerGrantsIt()
    {
        var panel = Shop();
        var buy = BuyPanel();
        buy.OnClickBuyInShopBy_SixYuan();
        buy.OnClickBuyInShopBy_TenYuan();
        buy.OnClickBuyInShopBy_TwentyYuan();
        buy.OnClickBuy_Revevie();
        // Every button logs its own order number and price; unpaid, stamina stays at the default
        // 10 and the success panel stays hidden.
        Assert.True(Logged("order3: 6") && Logged("order2: 10") && Logged("order1: 30") && Logged("order4: 2"));
        Assert.False(buy.ShopPanel.activeSelf);
        Assert.Equal((10, false), (PlayerPrefs.GetInt("currentIntents", 10), panel.gameObject.activeSelf));
        // Paid answers grant: six yuan adds 20 to 10 for 30, ten yuan adds 50 for 80, and the last
        // button sets infinite.
        UnityPlayer.currentActivity.paid = true;
        buy.OnClickBuyInShopBy_SixYuan();
        Assert.Equal((30, true), (PlayerPrefs.GetInt("currentIntents"), panel.gameObject.activeSelf));
        panel.OnClick_Back();
        Assert.False(panel.gameObject.activeSelf);
        buy.OnClickBuyInShopBy_TenYuan();
        Assert.Equal(80, PlayerPrefs.GetInt("currentIntents"));
        buy.OnClickBuyInShopBy_TwentyYuan();
        Assert.True(Pref("infinite"));
        Assert.True(Logged("Umeng pay 30 移动通信"));
        // This paid purchase reloads Level1, and the success panel survives the reload.
        Host.Frame();
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.True(panel);
    }

    [Fact]
    public void PaidStaminaBoughtWithoutStaminaReloadsTheLevel()
    {
        var panel = Shop();
        UnityPlayer.currentActivity.paid = true;
        BuyPanel().OnClickBuy();
        // The success panel shows at once; the next frame reloads Level1, which destroys it, and
        // stamina is 10 + 20 = 30.
        Assert.True(panel.gameObject.activeSelf);
        Host.Frame();
        Assert.False(panel);
        Assert.Equal(("Level1", 30), (Application.loadedLevelName, PlayerPrefs.GetInt("currentIntents")));
    }

    [Fact]
    public void PaidSkipCompletesUnlocksAndLoadsTheNextOrLevels()
    {
        Shop();
        UnityPlayer.currentActivity.paid = true;
        // With stamina at 0, a paid skip grants 1, completes Level1, unlocks Level2 and loads it.
        PlayerPrefs.SetInt("currentIntents", 0);
        BuyPanel().OnClickBuy_JumpLevel();
        Host.Frame();
        Assert.Equal((1, true, 0, "Level2"), (PlayerPrefs.GetInt("currentIntents"), Pref("Level1:completed"), PlayerPrefs.GetInt("Level2:locked", 1), Application.loadedLevelName));
        // The scene load removed the payment object and the counter, so both are made again;
        // Level2 has no next level, so the skip loads Levels.
        Make<InAppPayments>("InAppPayments");
        Counter();
        BuyPanel().OnClickBuy_JumpLevel();
        Host.Frame();
        Assert.Equal("Levels", Application.loadedLevelName);
    }

    [Fact]
    public void PaidReviveStandsTheBikeUpAfterTheCountdown()
    {
        Shop();
        var bike = Make<Motorcycle2D>("bike");
        bike.gameObject.tag = "2DMotorcycle";
        bike.daojishi = Make<daojishianima>().gameObject;
        bike.daojishi.SetActive(false);
        UnityPlayer.currentActivity.paid = true;
        // A paid revive shows the countdown, and its GoRevive then hides it and sets the tilted
        // bike upright.
        BuyPanel().OnClickBuy_Revevie();
        Assert.True(bike.daojishi.activeSelf);
        bike.transform.rotation = Quaternion.Euler(0, 0, 45);
        bike.daojishi.SendMessage("GoRevive");
        Assert.Equal((false, Quaternion.identity), (bike.daojishi.activeSelf, bike.transform.rotation));
    }

    [Fact]
    public void StaminaPanelCancelLoadsLevelsOnlyWithNoStaminaLeft()
    {
        // No scene was loaded, so loadedLevelName stays null while cancel only hides the panel;
        // Levels loads only once stamina is 0 and infinite is off.
        var buy = BuyPanel();
        buy.OnClickCancel();
        Host.Frame();
        Assert.Equal((false, null), (buy.gameObject.activeSelf, Application.loadedLevelName));
        PlayerPrefs.SetInt("currentIntents", 0);
        PlayerPrefs.SetInt("infinite", 1);
        buy.OnClickCancel();
        Host.Frame();
        Assert.Null(Application.loadedLevelName);
        PlayerPrefs.SetInt("infinite", 0);
        buy.OnClickCancel();
        Host.Frame();
        Assert.Equal("Levels", Application.loadedLevelName);
    }

    [Fact]
    public void UnknownResultsToastAndUmengHearsOnlyCarriers()
    {
        var pay = InAppPayments.GetInstance();
        // A result whose fields match no known answer only shows a toast.
        pay.GetJavaResulte("7|6|CONTENT_CMCC");
        Assert.True(Logged("Toast: 未知的支付结果"));
        // Report strings carry amount, order and carrier tag; the no-SIM tag is not reported,
        // while carrier tags are logged with their amount.
        pay.SendDataToUmeng("6|order3|CONTENT_NO_SIM_CARD");
        Assert.False(Logged("Umeng pay"));
        pay.SendDataToUmeng("10|order2|CONTENT_CUCC");
        pay.SendDataToUmeng("2|order4|CONTENT_CTCC");
        Assert.True(Logged("Umeng pay 10 联通通信") && Logged("Umeng pay 2 电信通信"));
        pay.ExitGame();
        Assert.True(Host.quit);
    }
}
