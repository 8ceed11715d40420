using RoR2;
using System.IO;
using Xunit;

public class PluginTests
{
    private const string ConfigPath = "com.TortaNix.MoneyAndExperienceMultiplier.cfg";

    // Clears the hooks, writes the config (none for null) and loads the plug-in.
    private static void Load(string config)
    {
        // The hook fields are static and outlive each test, so they are reset before Awake sets
        // them again.
        On.RoR2.TeamManager.GiveTeamMoney = null;
        On.RoR2.ExperienceManager.AwardExperience = null;
        On.RoR2.ShrineBloodBehavior.Start = null;
        // Deleting the file means only the keys written here are read. Any other key gets its
        // default appended by Bind.
        File.Delete(ConfigPath);
        if (config != null)
        {
            File.WriteAllText(ConfigPath, config);
        }
        new MoneyAndExperienceMultiplier.MoneyAndExperienceMultiplier().Awake();
    }

    private static ulong Money()
    {
        TeamManager team = new TeamManager();
        team.GiveTeamMoney(TeamIndex.Player, 10);
        return team.money;
    }

    private static ulong Experience()
    {
        ExperienceManager manager = new ExperienceManager();
        manager.AwardExperience(new UnityEngine.Vector3(), null, 10);
        return manager.experience;
    }

    [Fact]
    public void Load_WritesDefaultsThatMultiply()
    {
        Load(null);
        string written = File.ReadAllText(ConfigPath);
        Assert.Contains("----Money multiplier active = True", written);
        Assert.Contains("----Experience multiplier value = 2.5", written);
        // With every default, 10 becomes 25.
        Assert.Equal(25UL, Money());
    }

    /// <summary>
    /// A negative factor divides and rounds up: -4 turns 10 into 10 / 4 = 2.5, which gives 3. A
    /// factor of 0 removes the money, and switching the multiplier off leaves 10.
    /// </summary>
    [Theory]
    [InlineData("----Money multiplier value = -4", 3)]
    [InlineData("----Money multiplier value = 0", 0)]
    [InlineData("----Money multiplier active = False", 10)]
    public void Money_IsDividedAndRoundedUp_RemovedByZero_OrLeftWhenOff(string config, ulong expected)
    {
        Load(config);
        Assert.Equal(expected, Money());
    }

    [Theory]
    [InlineData("----Experience multiplier value = -4", 3)]
    [InlineData("----Experience multiplier active = False", 10)]
    public void Experience_FollowsItsOwnSwitchAndFactor(string config, ulong expected)
    {
        Load(config);
        Assert.Equal(expected, Experience());
    }

    [Theory]
    [InlineData(null, 1.25f)]
    [InlineData("----Money multiplier active = False", 0.5f)]
    public void BloodShrine_FollowsMoneySwitchAndFactor(string config, float expected)
    {
        Load(config);
        ShrineBloodBehavior shrine = new ShrineBloodBehavior();
        shrine.Start();
        Assert.Equal(expected, shrine.goldToPaidHpRatio);
    }
}
