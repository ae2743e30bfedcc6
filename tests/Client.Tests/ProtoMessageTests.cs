using System.IO;
using Xunit;

public class ProtoMessageTests
{
    [Fact]
    public void GuildListReplyWithItemsSurvivesTheWire()
    {
        var sent = new ProtoGuild.C1701_GuildListRespMessage { curPage = 2, maxPage = 5, guildWarName = "North" };
        sent.items.Add(new ProtoGuild.GuildListItem { id = "7", name = "Iron", level = 3, isally = true });
        sent.items.Add(new ProtoGuild.GuildListItem { id = "9", name = "Oak", curPeople = 12, maxPeople = 30 });

        var stream = new MemoryStream();
        ProtoBuf.Serializer.Serialize(stream, sent);
        stream.Position = 0;
        var got = ProtoBuf.Serializer.Deserialize<ProtoGuild.C1701_GuildListRespMessage>(stream);

        Assert.Equal(2, got.curPage);
        Assert.Equal(5, got.maxPage);
        Assert.Equal("North", got.guildWarName);
        Assert.Equal(2, got.items.Count);
        Assert.Equal("Iron", got.items[0].name);
        Assert.True(got.items[0].isally);
        Assert.Equal("9", got.items[1].id);
        Assert.Equal(30, got.items[1].maxPeople);
    }
}
