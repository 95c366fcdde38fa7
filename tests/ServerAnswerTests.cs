/*
 * Checks the server answer parsers. Each one reads a JSON text into typed fields, including lists
 * sent either as nested arrays or as JSON text inside a string. On text that is not JSON, each
 * parser returns a failure code or an empty list instead of throwing. The last test checks that
 * Encrypt turns a known input into a fixed Base64 text and that decrypting that text gives the
 * input back.
 */
using Xunit;

public class ServerAnswerTests
{
    [Fact]
    public void ServerListParsesNestedArrayAndJsonString()
    {
        // Here svrinfo is a real nested array. JsonExtensions turns it into its JSON text, and the
        // parser reads that text again.
        var nested = ServersInfo.serversFromJson("""{"ret":1,"dsvrcode":3,"lsvrcode":"7","svrinfo":[{"svrname":"一区","jamesurl":"http://j","taitanurl":"http://t","socket":"s:1","flag":1,"svrcode":3,"maxcount":500,"ccount":42}]}""");
        Assert.Equal(1, nested.ret);
        Assert.Equal(3, nested.dsvrcode);
        // The JSON string "7" stays a string in lsvrcode.
        Assert.Equal("7", nested.lsvrcode);
        var server = Assert.Single(nested.servers);
        Assert.Equal("一区", server.svrname);
        Assert.Equal("http://j", server.jamesurl);
        Assert.Equal("http://t", server.taitanurl);
        Assert.Equal("s:1", server.socket);
        Assert.Equal((1, 3, 500, 42), (server.flag, server.svrcode, server.maxcount, server.ccount));

        // Here svrinfo arrives as an escaped JSON string. It parses the same way as the nested
        // array because both reach the parser as JSON text. With no "ret" key, ret stays 0 rather
        // than taking the failure code 1.
        var asText = ServersInfo.serversFromJson("""{"svrinfo":"[{\"svrname\":\"二区\",\"svrcode\":4},{\"svrcode\":5}]"}""");
        Assert.Equal(0, asText.ret);
        // An entry with no svrname gives null for that field, while its svrcode is still read: 5.
        Assert.Equal(new[] { "二区", null }, asText.servers.ConvertAll(s => s.svrname));
        Assert.Equal(new[] { 4, 5 }, asText.servers.ConvertAll(s => s.svrcode));
    }

    [Fact]
    public void ActivitiesParseTasksWithProgressAndFinishedFlags()
    {
        // The expected flags follow the digits of the two strings in task order: progress "110"
        // gives true, true, false and finished "100" gives true, false, false.
        var info = ActivitiesInfo.activitiesFromJson("""{"ret":0,"actions":[{"action":2,"title":"T","desc":"D","progress":"110","finished":"100","tasks":[{"taskno":1,"pay":6,"gain":"g1"},{"taskno":2,"pay":30,"gain":"g2"},{"taskno":3,"pay":98,"gain":"g3"}]}]}""");
        Assert.Equal(0, info.ret);
        var activity = Assert.Single(info.activities);
        Assert.Equal((2, "T", "D"), (activity.action, activity.title, activity.desc));
        // Tasks keep the order they have in the JSON array.
        Assert.Equal(new[] { 1, 2, 3 }, activity.tasks.ConvertAll(t => t.taskno));
        Assert.Equal(new[] { 6, 30, 98 }, activity.tasks.ConvertAll(t => t.pay));
        Assert.Equal(new[] { "g1", "g2", "g3" }, activity.tasks.ConvertAll(t => t.gain));
        Assert.Equal(new[] { true, true, false }, activity.tasks.ConvertAll(t => t.progress));
        Assert.Equal(new[] { true, false, false }, activity.tasks.ConvertAll(t => t.finished));
    }

    [Fact]
    public void ApkVersionInfoParses()
    {
        var apk = ApkVersionInfo.apkVersionInfoFromJson("""{"ret":0,"title":"新版本","content":"c","apkurl":"http://a/x.apk","newver":12,"vername":"1.2","utype":1}""");
        Assert.Equal((0, "新版本", "c", "http://a/x.apk"), (apk.ret, apk.title, apk.content, apk.apkurl));
        Assert.Equal((12, "1.2", 1), (apk.newver, apk.vername, apk.utype));
    }

    [Fact]
    public void ServerResultParses()
    {
        // Any nonzero ret, 3 here, is read as given.
        var result = DordanorServerResult.resultFromJson("""{"ret":3,"desc":"busy"}""");
        Assert.Equal((3, "busy"), (result.ret, result.desc));
    }

    [Fact]
    public void LeaderboardsParseUnderResultAndRes()
    {
        // dcount, rcount and mcount are all compared as doubles, so the decimal 12.5, the integer
        // 3 and the exponent form 1e3 (read as 1000.0) all land in double fields.
        var byResult = LeaderboardResults.leaderboardsFromJson("""{"ret":0,"desc":"ok","result":[{"openid":"o1","rankid":1,"dcount":12.5,"rcount":3,"mcount":1e3,"rankv":"v","pname":"p","ppicurl":"http://p"}]}""");
        Assert.Equal((0, "ok"), (byResult.ret, byResult.desc));
        var first = Assert.Single(byResult.leaderboards);
        Assert.Equal(("o1", 1, "v", "p", "http://p"), (first.openid, first.rankid, first.rankv, first.pname, first.ppicurl));
        Assert.Equal((12.5, 3.0, 1000.0), (first.dcount, first.rcount, first.mcount));

        // A list under "res" is read just like one under "result"; fields missing from an entry
        // keep their defaults.
        var byRes = LeaderboardResults.leaderboardsFromJson("""{"ret":0,"res":[{"openid":"o2"},{"openid":"o3"}]}""");
        Assert.Equal(new[] { "o2", "o3" }, byRes.leaderboards.ConvertAll(l => l.openid));

        // The single-entry parser reads a bare object, not one wrapped in a ret/result envelope.
        var one = LeaderboardResult.leaderboardInfoFromJson("""{"openid":"o4","rankid":9}""");
        Assert.Equal(("o4", 9), (one.openid, one.rankid));
    }

    [Fact]
    public void PlayerActionScheduleParses()
    {
        // Each of the twelve strings goes into its own field; the assertion lists them in field
        // order.
        var action = PlayerAction.resultFromJson("""{"ret":0,"desc":"d","a1sd":"1s","a1ed":"1e","a2sd":"2s","a2ed":"2e","a3sd":"3s","a3ed":"3e","a4sd":"4s","a4ed":"4e","a5sd":"5s","a5ed":"5e","a6sd":"6s","a6ed":"6e","a3flag":1,"a21flag":2,"a22flag":3,"a23flag":4}""");
        Assert.Equal((0, "d"), (action.ret, action.desc));
        Assert.Equal(new[] { "1s", "1e", "2s", "2e", "3s", "3e", "4s", "4e", "5s", "5e", "6s", "6e" },
            new[] { action.a1sd, action.a1ed, action.a2sd, action.a2ed, action.a3sd, action.a3ed, action.a4sd, action.a4ed, action.a5sd, action.a5ed, action.a6sd, action.a6ed });
        Assert.Equal((1, 2, 3, 4), (action.a3flag, action.a21flag, action.a22flag, action.a23flag));
    }

    [Fact]
    public void BackendAwardsParse()
    {
        // The awards list is read from "res", in array order.
        var awards = PlayerBackendAwards.awardInfoFromJson("""{"ret":0,"res":[{"itype":1,"inum":100,"onum":"A1"},{"itype":2,"inum":5,"onum":"A2"}]}""");
        Assert.Equal(0, awards.ret);
        Assert.Equal(new[] { 1, 2 }, awards.awards.ConvertAll(a => a.itype));
        Assert.Equal(new[] { 100, 5 }, awards.awards.ConvertAll(a => a.inum));
        Assert.Equal(new[] { "A1", "A2" }, awards.awards.ConvertAll(a => a.onum));

        var one = PlayerBackendAward.awardInfoFromJson("""{"itype":3,"inum":7,"onum":"A3"}""");
        Assert.Equal((3, 7, "A3"), (one.itype, one.inum, one.onum));
    }

    [Fact]
    public void OfflineAwardParses()
    {
        var award = PlayerOfflineAward.personInfoFromJson("""{"ret":0,"diamonds":10,"relics":2,"gold":1.5e20,"consumeprice":0.5,"desc":"d"}""");
        // gold is compared as the double 1.5e20, and consumeprice as the float 0.5f, which float
        // holds exactly.
        Assert.Equal((0, 10, 2, 1.5e20, 0.5f, "d"), (award.ret, award.diamonds, award.relics, award.gold, award.consumeprice, award.desc));
    }

    [Fact]
    public void SyncResultParses()
    {
        var sync = PlayerSyncResult.resultFromJson("""{"ret":0,"desc":"d","aresult":1,"flag":2}""");
        Assert.Equal((0, "d", 1, 2), (sync.ret, sync.desc, sync.aresult, sync.flag));
    }

    [Fact]
    public void SensitiveDataParses()
    {
        // 12345678901 is larger than int's 2147483647, so LitJson reads it as a long; it still
        // compares equal to 12345678901.0 in leftgold.
        var data = SensitiveDataResponse.dataFromJson("""{"ret":0,"leftdiamonds":90,"leftrelics":3,"leftgold":12345678901,"consumeprice":6.5}""");
        Assert.Equal((0, 90, 3, 12345678901.0, 6.5f), (data.ret, data.leftdiamonds, data.leftrelics, data.leftgold, data.consumeprice));
    }

    [Fact]
    public void UnparseableTextGivesTheFailureCodes()
    {
        // Text such as an HTML error page is not JSON, so every parser below meets a parse
        // failure.
        const string bad = "<html>502</html>";
        var servers = ServersInfo.serversFromJson(bad);
        // On failure ret is 1, dsvrcode is 0 and the server list is null rather than empty.
        Assert.Equal((1, 0, null), (servers.ret, servers.dsvrcode, servers.servers));
        Assert.Empty(ServerInfo.serversInfoFromJson(bad));
        Assert.Equal(1, ActivitiesInfo.activitiesFromJson(bad).ret);
        Assert.Empty(ActivityInfo.activitiesInfoFromJson(bad));
        // The list parsers return an empty list, not null.
        Assert.Empty(ActivityTaskInfo.activityTasksInfoFromJson(bad, "1", "1"));
        Assert.Equal(1, ApkVersionInfo.apkVersionInfoFromJson(bad).ret);
        Assert.Equal(1, DordanorServerResult.resultFromJson(bad).ret);
        Assert.Equal(1, LeaderboardResults.leaderboardsFromJson(bad).ret);
        Assert.Empty(LeaderboardResult.leaderboardsInfoFromJson(bad));
        // This parser returns an object whose openid is null, rather than returning null.
        Assert.Null(LeaderboardResult.leaderboardInfoFromJson(bad).openid);
        Assert.Equal(1, PlayerAction.resultFromJson(bad).ret);
        Assert.Equal(1, PlayerBackendAwards.awardInfoFromJson(bad).ret);
        Assert.Empty(PlayerBackendAward.awardsInfoFromJson(bad));
        Assert.Equal(1, PlayerOfflineAward.personInfoFromJson(bad).ret);
        Assert.Equal(1, PlayerSyncResult.resultFromJson(bad).ret);
        // This parser reports failure with 2, where the others use 1.
        Assert.Equal(2, SensitiveDataResponse.dataFromJson(bad).ret);
    }

    [Fact]
    public void EncryptMatchesAes128EcbAndDecryptsBack()
    {
        var encrypt = new Encrypt();
        // The fixed expected text pins down Encrypt's exact output, so any change in how it builds
        // that output breaks this check.
        Assert.Equal("pGmrI9C0PIUnXfHhc03tBw==", encrypt.EncryptString("10000 diamonds"));
        // Decrypting the same Base64 text must give back the original input.
        Assert.Equal("10000 diamonds", encrypt.DecryptString("pGmrI9C0PIUnXfHhc03tBw=="));
    }
}
