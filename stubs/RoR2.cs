// Stand-in for the game and its On.RoR2 hooks: a method runs the added hook with its plain body as orig.
using System;

namespace RoR2
{
    public enum TeamIndex
    {
        Player
    }

    public class CharacterBody
    {
    }

    public class TeamManager
    {
        public ulong money;

        public void GiveTeamMoney(TeamIndex teamIndex, uint money)
        {
            (On.RoR2.TeamManager.GiveTeamMoney ?? ((plain, self, index, amount) => plain(self, index, amount)))(
                (self, index, amount) => self.money += amount, this, teamIndex, money);
        }
    }

    public class ExperienceManager
    {
        public ulong experience;

        public void AwardExperience(UnityEngine.Vector3 origin, CharacterBody body, ulong amount)
        {
            (On.RoR2.ExperienceManager.AwardExperience ?? ((plain, self, from, to, given) => plain(self, from, to, given)))(
                (self, from, to, given) => self.experience += given, this, origin, body, amount);
        }
    }

    public class ShrineBloodBehavior
    {
        public float goldToPaidHpRatio = 0.5f;

        public void Start()
        {
            On.RoR2.ShrineBloodBehavior.Start?.Invoke(self => { }, this);
        }
    }
}

namespace On.RoR2
{
    public static class TeamManager
    {
        /// <summary>
        /// Each hook here is a single field, so setting it replaces any earlier hook. In MonoMod's
        /// On.RoR2 these are events, and hooks added to them chain.
        /// </summary>
        public static Action<Action<global::RoR2.TeamManager, global::RoR2.TeamIndex, uint>, global::RoR2.TeamManager, global::RoR2.TeamIndex, uint> GiveTeamMoney;
    }

    public static class ExperienceManager
    {
        public static Action<Action<global::RoR2.ExperienceManager, UnityEngine.Vector3, global::RoR2.CharacterBody, ulong>, global::RoR2.ExperienceManager, UnityEngine.Vector3, global::RoR2.CharacterBody, ulong> AwardExperience;
    }

    public static class ShrineBloodBehavior
    {
        public static Action<Action<global::RoR2.ShrineBloodBehavior>, global::RoR2.ShrineBloodBehavior> Start;
    }
}
