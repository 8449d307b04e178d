/*
 * Starts a leaderboard server on a free loopback address with a given key, points a new game's
 * PostManager at that address, and then drives the game through clicks. Results are read back from
 * three places: the hint text in the post window, the message window, and the top list. Offline
 * cases point the game at a port where no server was started.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Listing the leaderboard and submitting a score, against the stand-in leaderboard server started
/// here on a free loopback port.
/// </summary>
public class LeaderboardTests
{
    private static string FreeAddress()
    {
        // Port 0 lets the OS choose a free port. The listener is stopped at once so that the port
        // can be bound later, or left unbound for the offline cases.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return "http://127.0.0.1:" + port;
    }

    private static Scene GameOn(string address)
    {
        Scene scene = GameTests.NewGame();
        scene.PostManager.ServerUrl = address;
        return scene;
    }

    private static string Hint(Scene scene)
    {
        return GameTests.TextOf(scene.PostManager.tishiText);
    }

    private static string Message(Scene scene)
    {
        return GameTests.TextOf(scene.BoolWindow.TextGameObject);
    }

    [Fact]
    public void TheLeaderboardListsSubmittedScoresBestFirst()
    {
        string address = FreeAddress();
        RankServer.Start(address + "/", "YOUR_API_KEY");
        Scene scene = GameOn(address);
        scene.Click("type 青禾");
        scene.Click("UpdateScore");
        scene.Click("AddLv");
        scene.Click("AddLv");
        scene.Click("type 小川");
        scene.Click("UpdateScore");

        scene.Click("UpdateTop");
        // Ranking goes by level, highest first. The first name is submitted at LV 1. Two AddLv
        // clicks then raise the level to 3 before the second name is submitted, so that name comes
        // first.
        Assert.Equal("Top1(3):小川\nTop2(1):青禾\n", GameTests.TextOf(scene.PostManager.TopText));
        Assert.True(scene.PostManager.TopWin.activeInHierarchy);

        string otherKey = FreeAddress();
        // This server holds a different key from the first one, and the game's request to it is
        // refused with the -1 message.
        RankServer.Start(otherKey + "/", "ANOTHER_KEY");
        Scene refused = GameOn(otherKey);
        refused.Click("UpdateTop");
        Assert.Equal("密钥错误(-1),请联系作者", Message(refused));

        // No server was started on this address, so the connection fails and the message window
        // opens.
        Scene offline = GameOn(FreeAddress());
        offline.Click("UpdateTop");
        Assert.Equal("网络链接失败，请检查网络", Message(offline));
        Assert.True(offline.BoolWindow.gameObject.activeInHierarchy);
    }

    [Fact]
    public void ASubmittedNameIsCheckedSavedAndRefusedTwice()
    {
        string address = FreeAddress();
        RankServer.Start(address + "/", "YOUR_API_KEY");
        Scene scene = GameOn(address);
        scene.Click("OpenPostWin");
        Assert.Equal("请输入昵称", Hint(scene));
        scene.Click("UpdateScore");
        Assert.Equal("请输入名字后再进行提交", Hint(scene));
        Assert.Equal(Color.red, scene.PostManager.tishiText.GetComponent<Text>().color);
        // Eleven characters is over the five-character name limit.
        scene.Click("type abcdefghijk");
        scene.Click("UpdateScore");
        Assert.Equal("名字不能大于五个字", Hint(scene));

        scene.Click("type 青禾");
        scene.Click("UpdateScore");
        Assert.False(scene.PostManager.SetTopPost.activeSelf);
        Assert.Equal("分数提交成功", Message(scene));
        Assert.Equal("青禾", PlayerPrefs.GetString("name", string.Empty));

        scene.Click("OnButton");
        scene.Click("OpenPostWin");
        Assert.Equal("青禾", GameTests.TextOf(scene.PostManager.InputText));
        // The same name sent a second time is refused, and the post window stays open.
        scene.Click("UpdateScore");
        Assert.Equal("提交的名字以存在，请重新提交", Hint(scene));
        Assert.Equal(Color.red, scene.PostManager.tishiText.GetComponent<Text>().color);
        Assert.True(scene.PostManager.SetTopPost.activeSelf);

        Scene offline = GameOn(FreeAddress());
        offline.Click("type 小川");
        offline.Click("UpdateScore");
        // Only the prefix is checked, so any text after it is allowed.
        Assert.StartsWith("网络错误，请检查网络链接", Hint(offline));
    }
}
