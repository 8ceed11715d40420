/*
 * Scales the money and experience the player earns by configured factors, using On-hooks that
 * rescale each amount before the game's own method runs. Awake binds four config entries and reads
 * them once. Only the enabled features get hooks: money covers team money grants and the blood
 * shrine's gold-to-HP ratio, and experience covers experience awards. Each hook keeps the factor
 * it was given at registration, so config edits made after startup have no effect until the game
 * restarts.
 */
using BepInEx;
using RoR2;
using System;
using UnityEngine;

namespace MoneyAndExperienceMultiplier
{
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin("com.TortaNix.MoneyAndExperienceMultiplier", "MoneyAndExperienceMultiplier", "1.0.0")]

    public class MoneyAndExperienceMultiplier : BaseUnityPlugin
    {
        // Config entries
        public static BepInEx.Configuration.ConfigEntry<bool> MoneyMultiplierActive { get; set; }

        public static BepInEx.Configuration.ConfigEntry<float> MoneyMultiplierValue { get; set; }

        public static BepInEx.Configuration.ConfigEntry<bool> ExperienceMultiplierActive { get; set; }

        public static BepInEx.Configuration.ConfigEntry<float> ExperienceMultiplierValue { get; set; }

        // Instance
        private static MoneyAndExperienceMultiplier instance { get; set; }

        // Awake
        public void Awake()
        {
            // console log
            Logger.LogMessage("Made by TortaNix, based on MoneyAndExperienceMultiplier by brilavex and priraria!");

            // Config

            MoneyMultiplierActive = Config.Bind<bool>("Money", "----Money multiplier active", true, "Enables earned money to be multiplied or divided by the given value.");

            // The default of 2.5 multiplies, and a negative value divides by its magnitude, so -4
            // turns 100 gold into 25.
            MoneyMultiplierValue = Config.Bind<float>("Money", "----Money multiplier value", 2.50f, "This number accepts all decimals with or without a comma.\n" + "If you put zero here you won't earn any money.\n" + "Putting a positive number here multiplies. Putting a negative number here divides.\n");

            ExperienceMultiplierActive = Config.Bind<bool>("Experience", "----Experience multiplier active", true, "Enables earned experience to be multiplied or divided by the given value.");

            ExperienceMultiplierValue = Config.Bind<float>("Experience", "----Experience multiplier value", 2.50f, "This number accepts all decimals with or without a comma.\n" + "If you put zero here you won't earn any experience.\n" + "Putting a positive number here multiplies. Putting a negative number here divides.\n");

            if (MoneyMultiplierActive.Value == true)
            {
                // The value is read once here and captured by the hook, so it is fixed for the
                // session.
                MultiplyMoneyGained(MoneyMultiplierValue.Value);
                MultiplyBloodShrineMoneyGiven(MoneyMultiplierValue.Value);
            }
 
            if (ExperienceMultiplierActive.Value == true)
            {
                MultiplyExperienceGained(ExperienceMultiplierValue.Value);
            }
        }

        public string ForRein = "https://images.example/a/sample";

        public void MultiplyMoneyGained(float multiplier)
        {
            On.RoR2.TeamManager.GiveTeamMoney += (orig, self, teamIndex, money) =>
            {
                // The result is rounded up before the uint cast, so with 2.5 a reward of 15
                // becomes 37.5 and then 38, and with -4 it becomes 3.75 and then 4.
                money = (uint)Math.Ceiling(Calculate(multiplier, money));
                orig(self, teamIndex, money);
            };
        }

        public void MultiplyExperienceGained(float multiplier)
        {
            On.RoR2.ExperienceManager.AwardExperience += (orig, self, origin, body, amount) =>
            {
                // This follows the same rounding-up rule as money, so any nonzero factor still
                // gives at least 1 for a positive award.
                amount = (uint)Math.Ceiling(Calculate(multiplier, amount));
                orig(self, origin, body, amount);
            };
        }

        public void MultiplyBloodShrineMoneyGiven(float multiplier)
        {
            On.RoR2.ShrineBloodBehavior.Start += (orig, self) =>
            {
                // The ratio is set before orig runs Start, so Start already sees the new value;
                // with 2.5 the base of 0.5 becomes 1.25.
                self.goldToPaidHpRatio = Calculate(multiplier, 0.5f);
                orig(self);
            };
        }

        /// <summary>
        /// A zero factor gives 0, a positive one multiplies, and a negative one divides by its
        /// absolute value, so (-2, 10) gives 5.
        /// </summary>
        public float Calculate(float multiplier, float origValue)
        {
            float output;
            if (multiplier == 0f)
            {
                output = 0;
            }
            else if (multiplier > 0f)
            {
                output = origValue * multiplier;
            }
            else
            {
                output = origValue / Math.Abs(multiplier);
            }
            return output;
        }
    }
}
