#:project src/MoneyAndExperienceMultiplier.csproj
// Does the host's part: loads the plug-in, then plays the game's part.
using RoR2;

new MoneyAndExperienceMultiplier.MoneyAndExperienceMultiplier().Awake();
TeamManager team = new TeamManager();
team.GiveTeamMoney(TeamIndex.Player, uint.Parse(args[0]));
ExperienceManager manager = new ExperienceManager();
manager.AwardExperience(new UnityEngine.Vector3(), null, ulong.Parse(args[1]));
ShrineBloodBehavior shrine = new ShrineBloodBehavior();
shrine.Start();
System.Console.WriteLine("money " + team.money + ", experience " + manager.experience + ", goldToPaidHpRatio " + shrine.goldToPaidHpRatio);
