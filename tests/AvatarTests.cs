/*
 * Checks the avatar table after a fresh start with cleared prefs. The 28 names must be distinct
 * and localized, and textures must load from numbered paths. Access must follow each avatar's
 * quest: open, daily bonus, full build or a completed achievement.
 */
using System.Linq;
using GameData;
using UnityEngine;
using Xunit;

public class AvatarTests
{
    public AvatarTests()
    {
        PlayerPrefs.DeleteAll();
        Engine.Start();
    }

    [Fact]
    public void AvatarsHaveTheirOwnNamesAndTextures()
    {
        string[] names = Avatars.items.Select(avatar => avatar.Name).ToArray();
        Assert.Equal(28, names.Distinct().Count());
        Assert.DoesNotContain(names, name => name.StartsWith("lng_"));

        Avatar avatar = Avatars.items[4];
        Assert.Equal("ico/ico_5", avatar.Texture.name);
        Assert.Equal("chip/chip_5", avatar.ChipTexture.name);
        Assert.Equal("chip/chip_0", avatar.DefaultChipTexture.name);
    }

    [Fact]
    public void AccessFollowsTheQuest()
    {
        Assert.All(new[] { 0, 1, 2, 3, 5 }, id => Assert.True(Avatars.items[id].Access));
        // A quest that needs the full build is expected to stay locked in this build.
        Assert.False(new AvatarQuest { FullVersion = true }.Access);

        Avatar daily = Avatars.items[4];
        Assert.Equal("Daily bonus", daily.Conditions);
        Assert.False(daily.Access);
        daily.Access = true;
        Assert.True(daily.Access);

        // Only this test completes lng_achievement_1.
        Avatar quest = Avatars.items[9];
        Assert.Equal("Achievement: Win 10 games", quest.Conditions);
        Assert.False(quest.Access);
        // Ten wins of progress meet Target 10 of lng_achievement_1, which opens this avatar.
        Achievements.items.Single(item => item.Name == "lng_achievement_1").AddProgress(10);
        Assert.True(quest.Access);
    }
}
